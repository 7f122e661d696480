<%@ Page Language="C#" MasterPageFile="~/Buyer/Buyer.master" CodeFile="TendersByCategory.aspx.cs" Inherits="Buyer_TendersByCategory" Title="Tenders by Category" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<h2>Tenders by Category</h2>
<p>Category: <asp:DropDownList ID="ddlCategory" runat="server" /> <asp:Button ID="btnSearch" runat="server" Text="Search" OnClick="btnSearch_Click" /></p>
<asp:GridView ID="grvCategory" runat="server" DataKeyNames="TenderId" AllowPaging="true" PageSize="5" EmptyDataText="No tenders found." OnPageIndexChanging="grvCategory_PageIndexChanging" OnRowCommand="grvCategory_RowCommand" OnDataBound="grvCategory_DataBound">
<Columns><asp:TemplateField><ItemTemplate>
<asp:Button ID="btnBid" runat="server" Text="Bid" CommandName="as" CommandArgument='<%# Eval("TenderId") %>' />
<asp:Label ID="lblBid" runat="server" Visible="false" />
</ItemTemplate></asp:TemplateField></Columns>
</asp:GridView>
</asp:Content>
