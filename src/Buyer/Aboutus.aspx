<%@ Page Language="C#" MasterPageFile="~/Buyer/Buyer.master" CodeFile="Aboutus.aspx.cs" Inherits="Buyer_Aboutus" Title="About us" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<h2>About us</h2>
<p>E-Tendering brings the tenders of companies and public bodies to one place. As a buyer you can browse the
open tenders, search them, and bid on them from your own account.</p>
</asp:Content>
