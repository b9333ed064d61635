<%@ Page Language="C#" Inherits="news" %>
<html>
<head><title>交通警察信息网</title></head>
<body>
<h2><asp:Label ID="Label1" runat="server" /></h2>
<p>发布部门：<asp:Label ID="Label2" runat="server" /> 发布时间：<asp:Label ID="Label4" runat="server" /></p>
<asp:Label ID="Label3" runat="server" />
</body>
</html>
