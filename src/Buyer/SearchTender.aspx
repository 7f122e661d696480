<%@ Page Language="C#" MasterPageFile="~/Buyer/Buyer.master" CodeFile="SearchTender.aspx.cs" Inherits="Buyer_SearchTender" Title="Tenders by Title" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<h2>Tenders by Title</h2>
<asp:GridView ID="grvTitle" runat="server" DataKeyNames="TenderId" AllowPaging="true" PageSize="5" EmptyDataText="No tenders found." OnPageIndexChanging="grvTitle_PageIndexChanging" />
</asp:Content>
