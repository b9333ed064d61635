<%@ Page Language="C#" Inherits="admin_add" ValidateRequest="false" %>
<html>
<head><title>发布文章</title></head>
<body>
<form id="form1" runat="server">
标题：<asp:TextBox ID="TextBox1" runat="server" /><br />
发布部门：<asp:TextBox ID="TextBox2" runat="server" /><br />
<FCKeditorV2:FCKeditor ID="FCKeditor1" runat="server" Rows="15" Columns="80" /><br />
<asp:Button ID="Button1" runat="server" Text="提交" OnClick="Button1_Click" />
<asp:Label ID="Label1" runat="server" />
</form>
</body>
</html>
