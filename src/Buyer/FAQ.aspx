<%@ Page Language="C#" MasterPageFile="~/Buyer/Buyer.master" CodeFile="FAQ.aspx.cs" Inherits="Buyer_FAQ" Title="FAQ" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<h2>FAQ</h2>
<h3>How do I bid on a tender?</h3>
<p>Open Active Tenders or Bid on Tender, press Bid on the tender, enter your cost and press Add Bid.</p>
<h3>Why can't I bid on some tenders?</h3>
<p>A tender marked "Tender Assigned" has already been given to a bidder.</p>
<h3>How do I find a tender?</h3>
<p>Search by title or starting date at the top of each page, or by category, state, city, company or dates.</p>
</asp:Content>
