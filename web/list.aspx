<%@ Page Language="C#" Inherits="list" %>
<%@ Register Src="newslist.ascx" TagName="newslist" TagPrefix="uc1" %>
<html>
<head><title>交通警察信息网</title></head>
<body>
<form id="form1" runat="server">
<uc1:newslist ID="Newslist1" runat="server" />
<h3><asp:Label ID="Label1" runat="server" /></h3>
<asp:DataList ID="DataList1" runat="server"><ItemTemplate><a href='news.aspx?id=<%# Eval("id") %>&type=<%# Eval("nc_type") %>'><%# Eval("nc_title") %></a> <%# Eval("nc_time") %></ItemTemplate></asp:DataList>
<webdiyer:AspNetPager ID="AspNetPager1" runat="server" />
</form>
</body>
</html>
