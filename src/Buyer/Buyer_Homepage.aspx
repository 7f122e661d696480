<%@ Page Language="C#" MasterPageFile="~/Buyer/Buyer.master" AutoEventWireup="true" CodeFile="Buyer_Homepage.aspx.cs" Inherits="Buyer_Buyer_Homepage" Title="Buyer Home" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<h2>Welcome, buyer</h2>
<p>Browse the open tenders, search them by category, state, city, company or date, and place your bids.</p>
</asp:Content>
