<%@ Page Language="C#" MasterPageFile="~/Buyer/Buyer.master" CodeFile="TendersByCompany.aspx.cs" Inherits="Buyer_TendersByCompany" Title="Tenders by Company" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<h2>Tenders by Company</h2>
<p>Company name: <asp:TextBox ID="txtCompanyName" runat="server" /> <asp:Button ID="btnSearch" runat="server" Text="Search" OnClick="btnSearch_Click" /></p>
<asp:GridView ID="grvCompany" runat="server" DataKeyNames="TenderId" AllowPaging="true" PageSize="5" EmptyDataText="No tenders found." OnPageIndexChanging="grvCompany_PageIndexChanging" OnRowCommand="grvCompany_RowCommand" OnDataBound="grvCompany_DataBound">
<Columns><asp:TemplateField><ItemTemplate>
<asp:Button ID="btnBid" runat="server" Text="Bid" CommandName="as" CommandArgument='<%# Eval("TenderId") %>' />
<asp:Label ID="lblBid" runat="server" Visible="false" />
</ItemTemplate></asp:TemplateField></Columns>
</asp:GridView>
</asp:Content>
