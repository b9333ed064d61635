<%@ Page Language="C#" Inherits="_Default" %>
<html>
<head><title>交通警察信息网</title></head>
<body>
<form method="post" action="search01.aspx">违法查询：<select name="select"><option>京</option><option>津</option><option>冀</option><option>沪</option><option>粤</option></select>
<input name="number" /> <input type="submit" value="查询" /></form>
<form method="post" action="search02.aspx">完整车牌号码：<input name="otherno" /> <input type="submit" value="查询" /></form>
<h3><a href="list.aspx?type=GG">公示公告</a></h3>
<asp:DataList ID="DataList1" runat="server"><ItemTemplate><a href='news.aspx?id=<%# Eval("id") %>&type=GG'><%# checklen(Eval("nc_title").ToString(), 24) %></a></ItemTemplate></asp:DataList>
<h3><a href="list.aspx?type=TZ">最新通知</a></h3>
<asp:DataList ID="DataList2" runat="server"><ItemTemplate><a href='news.aspx?id=<%# Eval("id") %>&type=TZ'><%# checklen(Eval("nc_title").ToString(), 24) %></a></ItemTemplate></asp:DataList>
<h3><a href="list.aspx?type=GS">网上公示</a></h3>
<asp:DataList ID="DataList3" runat="server"><ItemTemplate><a href='news.aspx?id=<%# Eval("id") %>&type=GS'><%# checklen(Eval("nc_title").ToString(), 24) %></a></ItemTemplate></asp:DataList>
<p><asp:Label ID="Label1" runat="server" /></p>
</body>
</html>
