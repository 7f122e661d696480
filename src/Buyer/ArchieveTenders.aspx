<%@ Page Language="C#" MasterPageFile="~/Buyer/Buyer.master" CodeFile="ArchieveTenders.aspx.cs" Inherits="Buyer_ArchieveTenders" Title="Archived Tenders" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<h2>Archived Tenders</h2>
<asp:GridView ID="grvArchieveTenders" runat="server" DataKeyNames="TenderId" AllowPaging="true" PageSize="5" EmptyDataText="No tenders found." OnPageIndexChanging="grvArchieveTenders_PageIndexChanging" />
</asp:Content>
