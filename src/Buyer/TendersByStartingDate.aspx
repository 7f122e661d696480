<%@ Page Language="C#" MasterPageFile="~/Buyer/Buyer.master" CodeFile="TendersByStartingDate.aspx.cs" Inherits="Buyer_TendersByStartingDate" Title="Tenders by Starting Date" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<h2>Tenders by Starting Date</h2>
<p>Starting from <asp:TextBox ID="txtStartFrom" runat="server" TextMode="Date" /> to <asp:TextBox ID="txtStartTo" runat="server" TextMode="Date" /> <asp:Button ID="btnSearch" runat="server" Text="Search" OnClick="btnSearch_Click" /></p>
<asp:GridView ID="grvStartDate" runat="server" DataKeyNames="TenderId" AllowPaging="true" PageSize="5" EmptyDataText="No tenders found." OnPageIndexChanging="grvStartDate_PageIndexChanging" OnRowCommand="grvStartDate_RowCommand" OnDataBound="grvStartDate_DataBound">
<Columns><asp:TemplateField><ItemTemplate>
<asp:Button ID="btnBid" runat="server" Text="Bid" CommandName="as" CommandArgument='<%# Eval("TenderId") %>' />
<asp:Label ID="lblBid" runat="server" Visible="false" />
</ItemTemplate></asp:TemplateField></Columns>
</asp:GridView>
</asp:Content>
