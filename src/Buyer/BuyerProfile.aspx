<%@ Page Language="C#" MasterPageFile="~/Buyer/Buyer.master" CodeFile="BuyerProfile.aspx.cs" Inherits="Buyer_BuyerProfile" Title="My Profile" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<h2>My Profile</h2>
<asp:FormView ID="frmBuyerProfile" runat="server" DataKeyNames="ProfileId" OnModeChanging="frmBuyerProfile_ModeChanging" OnItemUpdating="frmBuyerProfile_ItemUpdating" OnPageIndexChanging="frmBuyerProfile_PageIndexChanging" OnItemCommand="frmBuyerProfile_ItemCommand">
<ItemTemplate>
<asp:Image ID="imgUser" runat="server" ImageUrl='<%# Eval("UserImage") %>' Width="100" />
<p>Company: <%# Eval("CompanyName") %><br />
Name: <%# Eval("FirstName") %> <%# Eval("LastName") %><br />
Gender: <asp:Label ID="lblGender" runat="server" Text='<%# Eval("Gender") %>' /><br />
Address: <%# Eval("Address") %><br />
State: <asp:Label ID="lblState" runat="server" Text='<%# Eval("StateName") %>' /><br />
City: <asp:Label ID="lblCity" runat="server" Text='<%# Eval("CityName") %>' /><br />
Mobile: <%# Eval("MobileNo") %><br />
Business status: <asp:Label ID="lblHQ" runat="server" Text='<%# Eval("HQ") %>' /><br />
In business since: <%# Eval("HA") %></p>
<asp:Button ID="btnEdit" runat="server" Text="Edit" CommandName="Edit" />
</ItemTemplate>
<EditItemTemplate>
<p>Company: <asp:TextBox ID="txtCompanyName" runat="server" Text='<%# Eval("CompanyName") %>' /><br />
First name: <asp:TextBox ID="txtFname" runat="server" Text='<%# Eval("FirstName") %>' /><br />
Last name: <asp:TextBox ID="txtLname" runat="server" Text='<%# Eval("LastName") %>' /><br />
Gender: <asp:RadioButtonList ID="rblGender" runat="server" RepeatLayout="Flow" RepeatDirection="Horizontal"><asp:ListItem>Male</asp:ListItem><asp:ListItem>Female</asp:ListItem></asp:RadioButtonList><br />
Address: <asp:TextBox ID="txtAddress" runat="server" Text='<%# Eval("Address") %>' /><br />
State: <asp:DropDownList ID="ddlState" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlState_SelectedIndexChanged" /><br />
City: <asp:DropDownList ID="ddlCity" runat="server" /><br />
Mobile: <asp:TextBox ID="txtMobileno" runat="server" Text='<%# Eval("MobileNo") %>' /><br />
Picture: <asp:Image ID="imgUser1" runat="server" ImageUrl='<%# Eval("UserImage") %>' Width="100" />
<asp:TextBox ID="txtImage" runat="server" Text='<%# Eval("UserImage") %>' Visible="false" />
<asp:FileUpload ID="fuImage" runat="server" /> (.jpg)<br />
Business status: <asp:DropDownList ID="ddlHQ" runat="server"><asp:ListItem>Proprietorship</asp:ListItem><asp:ListItem>Partnership</asp:ListItem><asp:ListItem>Private Limited</asp:ListItem><asp:ListItem>Public Limited</asp:ListItem></asp:DropDownList><br />
In business since (year): <asp:TextBox ID="txtHA" runat="server" Text='<%# Eval("HA") %>' /></p>
<asp:Button ID="btnUpdate" runat="server" Text="Update" CommandName="Update" />
<asp:Button ID="btnCancel" runat="server" Text="Cancel" CommandName="cancel" />
</EditItemTemplate>
</asp:FormView>
<p><asp:Label ID="Label1" runat="server" /></p>
</asp:Content>
