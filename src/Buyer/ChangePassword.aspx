<%@ Page Language="C#" MasterPageFile="~/Buyer/Buyer.master" CodeFile="ChangePassword.aspx.cs" Inherits="Buyer_ChangePassword" Title="Change Password" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<h2>Change Password</h2>
<p>Old password: <asp:TextBox ID="txtOldpwd" runat="server" TextMode="Password" /></p>
<p>New password: <asp:TextBox ID="txtNewpwd" runat="server" TextMode="Password" /></p>
<p>Confirm new password: <asp:TextBox ID="txtConfipwd" runat="server" TextMode="Password" /></p>
<asp:Button ID="btnCP" runat="server" Text="Change Password" OnClick="btnCP_Click" />
<asp:Button ID="btnCP1" runat="server" Text="Reset" OnClick="btnCP1_Click" />
<asp:Label ID="Label1" runat="server" />
</asp:Content>
