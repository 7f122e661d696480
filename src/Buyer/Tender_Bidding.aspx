<%@ Page Language="C#" MasterPageFile="~/Buyer/Buyer.master" CodeFile="Tender_Bidding.aspx.cs" Inherits="Buyer_Tender_Bidding" Title="Place a Bid" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<h2>Place a Bid</h2>
<p>Company: <asp:Label ID="lblCompany" runat="server" /></p>
<p>Bid cost: <asp:TextBox ID="txtBid_Cost" runat="server" /></p>
<asp:Button ID="btnAddBid" runat="server" Text="Add Bid" OnClick="btnAddBid_Click" />
<asp:Button ID="btnCancelBid" runat="server" Text="Cancel" OnClick="btnCancelBid_Click" />
<asp:Label ID="Label4" runat="server" />
</asp:Content>
