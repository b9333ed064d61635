<%@ Page Language="C#" Inherits="Default2" %>
<html>
<head><title>交通警察信息网</title></head>
<body><asp:Label ID="Label1" runat="server" /></body>
</html>
