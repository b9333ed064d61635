<%@ Page Language="C#" Inherits="admin_index" %>
<%@ Register Src="left.ascx" TagName="left" TagPrefix="uc1" %>
<html>
<head><title>录入违法记录</title></head>
<body>
<form id="form1" runat="server">
<uc1:left ID="Left1" runat="server" />
车牌号码：<asp:TextBox ID="nc_number" runat="server" /><br />
违法地点：<asp:TextBox ID="nc_address" runat="server" />
<asp:DropDownList ID="DropDownList1" runat="server" AutoPostBack="true" OnSelectedIndexChanged="DropDownList1_SelectedIndexChanged">
<asp:ListItem Value="">请选择</asp:ListItem><asp:ListItem>人民路口</asp:ListItem><asp:ListItem>环城高速</asp:ListItem><asp:ListItem>火车站广场</asp:ListItem>
</asp:DropDownList><br />
违法行为：<asp:TextBox ID="nc_action" runat="server" />
<asp:DropDownList ID="DropDownList2" runat="server" AutoPostBack="true" OnSelectedIndexChanged="DropDownList2_SelectedIndexChanged">
<asp:ListItem Value="">请选择</asp:ListItem><asp:ListItem>闯红灯</asp:ListItem><asp:ListItem>超速行驶</asp:ListItem><asp:ListItem>违法停车</asp:ListItem>
</asp:DropDownList><br />
违法时间：<asp:TextBox ID="nc_time" runat="server" />
<asp:LinkButton ID="LinkButton1" runat="server" OnClick="LinkButton1_Click">选择日期</asp:LinkButton>
<asp:LinkButton ID="LinkButton2" runat="server" OnClick="LinkButton2_Click">关闭</asp:LinkButton>
<asp:Calendar ID="Calendar1" runat="server" Visible="false" OnSelectionChanged="Calendar1_SelectionChanged" /><br />
照片：<asp:FileUpload ID="FileUpload1" runat="server" /><br />
<asp:Button ID="Button1" runat="server" Text="添加" OnClick="Button1_Click" />
<asp:Label ID="Label1" runat="server" />
</form>
</body>
</html>
