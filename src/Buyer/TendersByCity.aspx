<%@ Page Language="C#" MasterPageFile="~/Buyer/Buyer.master" CodeFile="TendersByCity.aspx.cs" Inherits="Buyer_TendersByCity" Title="Tenders by City" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<h2>Tenders by City</h2>
<p>City: <asp:DropDownList ID="ddlCity" runat="server" /> <asp:Button ID="btnSearch" runat="server" Text="Search" OnClick="btnSearch_Click" /></p>
<asp:GridView ID="grvCity" runat="server" DataKeyNames="TenderId" AllowPaging="true" PageSize="5" EmptyDataText="No tenders found." OnPageIndexChanging="grvCity_PageIndexChanging" OnRowCommand="grvCity_RowCommand" OnDataBound="grvCity_DataBound" OnSelectedIndexChanged="grvCity_SelectedIndexChanged">
<Columns><asp:TemplateField><ItemTemplate>
<asp:Button ID="btnBid" runat="server" Text="Bid" CommandName="as" CommandArgument='<%# Eval("TenderId") %>' />
<asp:Label ID="lblBid" runat="server" Visible="false" />
</ItemTemplate></asp:TemplateField></Columns>
</asp:GridView>
</asp:Content>
