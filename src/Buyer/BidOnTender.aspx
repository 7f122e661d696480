<%@ Page Language="C#" MasterPageFile="~/Buyer/Buyer.master" CodeFile="BidOnTender.aspx.cs" Inherits="Buyer_BidOnTender" Title="Bid on Tender" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<h2>Bid on Tender</h2>
<asp:DataList ID="TenderDetails" runat="server" DataKeyField="TenderId" OnItemCommand="TenderDetails_ItemCommand" OnItemDataBound="TenderDetails_ItemDataBound">
<ItemTemplate>
<h3><%# Eval("Title") %></h3>
<p><%# Eval("Description") %></p>
<p>Company: <%# Eval("Company") %><br />Category: <%# Eval("Category") %><br />Place: <%# Eval("City") %>, <%# Eval("State") %><br />
Open from <%# Eval("StartDate") %> to <%# Eval("EndDate") %><br />Amount: <%# Eval("Amount") %></p>
<asp:ImageButton ID="ImageButton1" runat="server" CommandName="as" ImageUrl="~/Images/bid.png" AlternateText="Bid on this tender" />
<asp:Label ID="lblBid" runat="server" Visible="false" />
</ItemTemplate>
</asp:DataList>
<p><asp:LinkButton ID="lbtnFirst" runat="server" Text="First" OnClick="lbtnFirst_Click" />
<asp:LinkButton ID="lbtnPrevious" runat="server" Text="Previous" OnClick="lbtnPrevious_Click" />
<asp:LinkButton ID="lbtnNext" runat="server" Text="Next" OnClick="lbtnNext_Click" />
<asp:LinkButton ID="lbtnLast" runat="server" Text="Last" OnClick="lbtnLast_Click" />
<asp:Label ID="lblmsg" runat="server" /></p>
</asp:Content>
