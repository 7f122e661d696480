<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Home.aspx.cs" Inherits="Home" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>E-Tendering: Sign in</title></head>
<body>
<form id="form1" runat="server">
<h1>E-Tendering</h1>
<h2>Buyer sign in</h2>
<p>Email: <asp:TextBox ID="txtEmail" runat="server" /></p>
<p>Password: <asp:TextBox ID="txtPassword" runat="server" TextMode="Password" /></p>
<asp:Button ID="btnLogin" runat="server" Text="Sign in" OnClick="btnLogin_Click" />
<asp:Label ID="lblMsg" runat="server" ForeColor="Red" />
</form>
</body>
</html>
