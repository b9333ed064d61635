<%@ Page Language="C#" %>
<%@ Register Src="left.ascx" TagName="left" TagPrefix="uc1" %>
<html>
<head><title>后台管理</title></head>
<body><uc1:left ID="Left1" runat="server" /></body>
</html>
