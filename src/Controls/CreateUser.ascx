<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="CreateUser.ascx.cs" Inherits="Controls_CreateUser" %>
<asp:Panel ID="loginPanel" runat="server">
    Email <asp:TextBox ID="email" runat="server" />
    Password <asp:TextBox ID="password" runat="server" TextMode="Password" />
    <asp:Button ID="loginButton" runat="server" Text="Login" OnClick="loginButton_Click" />
    <asp:Label ID="message" runat="server" />
</asp:Panel>
