<%@ Page Language="C#" MasterPageFile="~/Buyer/Buyer.master" CodeFile="TendersByEndingDate.aspx.cs" Inherits="Buyer_TendersByEndingDate" Title="Tenders by Ending Date" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<h2>Tenders by Ending Date</h2>
<p>Ending from <asp:TextBox ID="txtEndFrom" runat="server" TextMode="Date" /> to <asp:TextBox ID="txtEndTo" runat="server" TextMode="Date" /> <asp:Button ID="btnSearch" runat="server" Text="Search" OnClick="btnSearch_Click" /></p>
<asp:GridView ID="grvEndDate" runat="server" DataKeyNames="TenderId" AllowPaging="true" PageSize="5" EmptyDataText="No tenders found." OnPageIndexChanging="grvEndDate_PageIndexChanging" OnRowCommand="grvEndDate_RowCommand" OnDataBound="grvEndDate_DataBound">
<Columns><asp:TemplateField><ItemTemplate>
<asp:Button ID="btnBid" runat="server" Text="Bid" CommandName="as" CommandArgument='<%# Eval("TenderId") %>' />
<asp:Label ID="lblBid" runat="server" Visible="false" />
</ItemTemplate></asp:TemplateField></Columns>
</asp:GridView>
</asp:Content>
