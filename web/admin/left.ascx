<%@ Control Language="C#" Inherits="admin_left" %>
<ul>
<li><a href="index.aspx">录入违法记录</a></li>
<li><a href="add.aspx?type=GG">发布公示公告</a></li>
<li><a href="add.aspx?type=TZ">发布最新通知</a></li>
<li><a href="add.aspx?type=GS">发布网上公示</a></li>
<li><a href="pass.aspx">修改密码</a></li>
<li><a href="quit.aspx?exit=q">退出登录</a></li>
</ul>
