<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Login.aspx.cs" Inherits="LoginPage" %>
<%@ Register Src="~/Controls/CreateUser.ascx" TagName="CreateUser" TagPrefix="uc1" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server">
    <title>Login</title>
    <link id="Link1" runat="server" rel="stylesheet" href="~/css/main.css" type="text/css" />
    <link id="Link2" runat="server" rel="stylesheet" href="~/css/footer2.css" type="text/css" />
    <link id="Link3" runat="server" rel="stylesheet" href="~/css/newCSS.css" type="text/css" />
</head>
<body>
    <form id="form1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <div class="center_provider_login" style="padding-top:20px;">
        <div  style="text-align:center;padding:30px 0px;">
            <img src="../img/logo.png" alt="logo" style="width:300px;" />
        </div>
        <div class="left">
			<uc1:CreateUser ID="login" runat="server" Type="Login" />
            <a id="A1" runat="server" href="~/providers/signup.aspx" class="enroll"></a>
            <a id="A2" runat="server" href="~/about.aspx">About Us</a>
            |
            <a id="A3" runat="server" href="~/contact.aspx">Contact</a>
            |
            <a id="A4" runat="server" href="~/vet.aspx">For Veterinarians & Service Providers</a>
         </div>
    </form>
</body>
</html>
