<%@ Page Language="C#" MasterPageFile="~/Buyer/Buyer.master" CodeFile="ActiveTenders.aspx.cs" Inherits="Buyer_ActiveTenders" Title="Active Tenders" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<h2>Active Tenders</h2>
<asp:GridView ID="grvActiveTenders" runat="server" DataKeyNames="TenderId" AllowPaging="true" PageSize="5" EmptyDataText="No tenders found." OnPageIndexChanging="grvActiveTenders_PageIndexChanging" OnRowCommand="grvActiveTenders_RowCommand" OnDataBound="grvActiveTenders_DataBound">
<Columns><asp:TemplateField><ItemTemplate>
<asp:Button ID="btnBid" runat="server" Text="Bid" CommandName="as" CommandArgument='<%# Eval("TenderId") %>' />
<asp:Label ID="lblBid" runat="server" Visible="false" />
</ItemTemplate></asp:TemplateField></Columns>
</asp:GridView>
</asp:Content>
