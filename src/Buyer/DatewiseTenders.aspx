<%@ Page Language="C#" MasterPageFile="~/Buyer/Buyer.master" CodeFile="DatewiseTenders.aspx.cs" Inherits="Buyer_DatewiseTenders" Title="Tenders Starting on the Date" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<h2>Tenders Starting on the Date</h2>
<asp:GridView ID="grvDate" runat="server" DataKeyNames="TenderId" AllowPaging="true" PageSize="5" EmptyDataText="No tenders found." OnPageIndexChanging="grvDate_PageIndexChanging" />
</asp:Content>
