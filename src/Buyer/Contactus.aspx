<%@ Page Language="C#" MasterPageFile="~/Buyer/Buyer.master" CodeFile="Contactus.aspx.cs" Inherits="Buyer_Contactus" Title="Contact us" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<h2>Contact us</h2>
<p>E-Tendering help desk<br />Email: help@example.com<br />Open Monday to Friday, 10:00 to 18:00.</p>
</asp:Content>
