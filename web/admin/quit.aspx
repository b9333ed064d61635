<%@ Page Language="C#" Inherits="admin_quit" %>
<html>
<head><title>退出登录</title></head>
<body></body>
</html>
