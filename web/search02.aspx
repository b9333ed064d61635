<%@ Page Language="C#" Inherits="search02" %>
<%@ Register Src="newslist.ascx" TagName="newslist" TagPrefix="uc1" %>
<html>
<head><title>交通警察信息网</title></head>
<body>
<form id="form1" runat="server">
<uc1:newslist ID="Newslist1" runat="server" />
<asp:Label ID="Label1" runat="server" />
<asp:Repeater ID="list" runat="server">
<HeaderTemplate><table><tr><th>车牌号码</th><th>违法地点</th><th>违法行为</th><th>违法时间</th><th>照片</th></tr></HeaderTemplate>
<ItemTemplate><tr><td><%# Eval("nc_number") %></td><td><%# Eval("nc_address") %></td><td><%# Eval("nc_action") %></td><td><%# Eval("nc_time") %></td><td><img src='pic/<%# Eval("nc_pic") %>' /></td></tr></ItemTemplate>
<FooterTemplate></table></FooterTemplate>
</asp:Repeater>
<webdiyer:AspNetPager ID="AspNetPager1" runat="server" OnPageChanged="AspNetPager1_PageChanged" />
</form>
</body>
</html>
