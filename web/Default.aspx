<%@ Page Language="C#" Inherits="_Default" %>
<html>
<head><title>交通警察信息网</title></head>
<body>
<h3><a href="list.aspx?type=GG">公示公告</a></h3>
<asp:DataList ID="DataList1" runat="server"><ItemTemplate><a href='news.aspx?id=<%# Eval("id") %>&type=GG'><%# checklen(Eval("nc_title").ToString(), 24) %></a></ItemTemplate></asp:DataList>
<h3><a href="list.aspx?type=TZ">最新通知</a></h3>
<asp:DataList ID="DataList2" runat="server"><ItemTemplate><a href='news.aspx?id=<%# Eval("id") %>&type=TZ'><%# checklen(Eval("nc_title").ToString(), 24) %></a></ItemTemplate></asp:DataList>
<h3><a href="list.aspx?type=GS">网上公示</a></h3>
<asp:DataList ID="DataList3" runat="server"><ItemTemplate><a href='news.aspx?id=<%# Eval("id") %>&type=GS'><%# checklen(Eval("nc_title").ToString(), 24) %></a></ItemTemplate></asp:DataList>
<p><asp:Label ID="Label1" runat="server" /></p>
</body>
</html>
