<%@ Control Language="C#" Inherits="newslist" %>
<h4>公示公告</h4>
<asp:DataList ID="DataList1" runat="server"><ItemTemplate><a href='news.aspx?id=<%# Eval("id") %>&type=GG'><%# checklen(Eval("nc_title").ToString(), 20) %></a></ItemTemplate></asp:DataList>
<h4>最新通知</h4>
<asp:DataList ID="DataList2" runat="server"><ItemTemplate><a href='news.aspx?id=<%# Eval("id") %>&type=TZ'><%# checklen(Eval("nc_title").ToString(), 20) %></a></ItemTemplate></asp:DataList>
<h4>网上公示</h4>
<asp:DataList ID="DataList3" runat="server"><ItemTemplate><a href='news.aspx?id=<%# Eval("id") %>&type=GS'><%# checklen(Eval("nc_title").ToString(), 20) %></a></ItemTemplate></asp:DataList>
