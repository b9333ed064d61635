<%@ Page Language="C#" Inherits="admin_login" %>
<html>
<head><title>管理员登录</title></head>
<body>
<form id="form1" runat="server">
用户名：<asp:TextBox ID="user" runat="server" /><br />
密　码：<asp:TextBox ID="pwd" runat="server" TextMode="Password" /><br />
<asp:Button ID="Button1" runat="server" Text="登录" OnClick="Button1_Click" />
</form>
</body>
</html>
