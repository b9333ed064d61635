<%@ Page Language="C#" Inherits="admin_pass" %>
<html>
<head><title>修改密码</title></head>
<body>
<form id="form1" runat="server">
用户名：<asp:TextBox ID="user" runat="server" /><br />
新密码：<asp:TextBox ID="pwd" runat="server" TextMode="Password" /><br />
确认密码：<asp:TextBox ID="con_pwd" runat="server" TextMode="Password" /><br />
<asp:Button ID="Button1" runat="server" Text="修改" OnClick="Button1_Click" />
</form>
</body>
</html>
