/*
 * Drives the admin pages as a logged-in client and checks both the rows they leave and what the
 * public pages then show. Admin() logs in a fresh client, so every call has a session of its own.
 * Most steps rely on client.Html holding the last page, because PostBack sends that page's hidden
 * fields back. Rows are put in directly through site.Sql where a test needs a known id.
 */
using Xunit;

[Collection("site")]
public class AdminWorkTests(Site site)
{
    /// <summary>
    /// Fixed bytes that are uploaded and later compared byte for byte with the file the site serves
    /// back.
    /// </summary>
    static readonly byte[] Gif = [.. "GIF89a"u8, 1, 0, 1, 0, 0, 0, 0, (byte)';'];

    Client Admin()
    {
        var client = new Client(site);
        AdminSessionTests.Login(client, "admin", "admin");
        return client;
    }

    [Fact]
    public void IndexRecordsAViolationWithAGifPhoto()
    {
        var client = Admin();
        client.Get("admin/index.aspx");
        // Naming DropDownList1 as the event target makes the page run its change handler, which
        // copies the value into nc_address.
        Assert.Contains("value=\"火车站广场\" name=\"nc_address\"", client.PostBack("admin/index.aspx", [("__EVENTTARGET", "DropDownList1"), ("DropDownList1", "火车站广场")]));
        Assert.Contains("id=\"Calendar1\"", client.PostBack("admin/index.aspx", [("__EVENTTARGET", "LinkButton1")]));
        // The Calendar posts a chosen day as the number of days since the start of 2000, so the
        // test computes that count for the day it wants.
        string day = (new DateTime(2026, 12, 2) - new DateTime(2000, 1, 1)).Days.ToString();
        // Only the year is matched because nc_time gets the full DateTime string, whose format
        // depends on the server culture.
        Assert.Matches("value=\"[^\"]*2026[^\"]*\" name=\"nc_time\"", client.PostBack("admin/index.aspx", [("__EVENTTARGET", "Calendar1"), ("__EVENTARGUMENT", day)]));
        Assert.DoesNotContain("id=\"Calendar1\"", client.PostBack("admin/index.aspx", [("__EVENTTARGET", "LinkButton2")]));
        (string, string)[] fields = [("nc_number", "冀E50005"), ("nc_action", "违法停车"), ("nc_time", "2026-12-02"), ("Button1", "添加")];
        // The first car.gif is saved; the same name is then refused, and an .aspx name is refused
        // despite its image type. car.jpg with image/jpeg passes, since only the type and the
        // extension are checked, so two rows result.
        Assert.Contains("添加记录成功！", client.PostBack("admin/index.aspx", fields, ("car.gif", "image/gif", Gif)));
        Assert.Contains("文件已经存在", client.PostBack("admin/index.aspx", fields, ("car.gif", "image/gif", Gif)));
        Assert.Contains("文件类型不符", client.PostBack("admin/index.aspx", fields, ("car.aspx", "image/gif", Gif)));
        Assert.Contains("添加记录成功！", client.PostBack("admin/index.aspx", fields, ("car.jpg", "image/jpeg", Gif)));

        Assert.Contains("<td>冀E50005</td><td>火车站广场</td><td>违法停车</td><td>2026-12-02</td><td><img src='pic/car.gif'", client.Post("search02.aspx", ("otherno", "冀E50005")));
        // A new HttpClient without cookies fetches the picture, so the saved file is served
        // without a login.
        Assert.Equal(Gif, new HttpClient().GetByteArrayAsync(new Uri(site.Address, "pic/car.gif")).Result);
        // Two rows confirm that the two refused uploads wrote nothing.
        Assert.Equal(2L, site.Sql("select count(*) from nc_admin_car where nc_number = '冀E50005'"));
    }

    [Fact]
    public void AdminPagesRefuseWithoutALogin()
    {
        Assert.Contains("alert('您还未登陆，请先登陆！')", new Client(site).Get("admin/index.aspx"));
        var client = new Client(site);
        client.Get("admin/add.aspx?type=GS");
        // The post carries a title but still gets the refusal, and the count below proves no row
        // was written.
        Assert.Contains("alert('您还未登陆，请先登陆！')", client.PostBack("admin/add.aspx?type=GS", [("TextBox1", "未登录的文章"), ("Button1", "提交")]));
        Assert.Equal(0L, site.Sql("select count(*) from nc_text_gongshi where nc_title = '未登录的文章'"));

        long car = (long)site.Sql("insert into nc_admin_car (nc_number) values ('鲁G70007') returning id");
        Assert.Contains("alert('您还未登陆，请先登陆！')", new Client(site).Get($"admin/del.aspx?id={car}"));
        // The row survives, so del.aspx deletes nothing before its login check.
        Assert.Equal(1L, site.Sql("select count(*) from nc_admin_car where id = @p0", car));

        long id = (long)site.Sql("insert into nc_text_gonggao (nc_title, nc_content, nc_bumen, nc_type) values ('原标题', '内容', '秩序科', 'GG') returning id");
        Assert.DoesNotContain("原标题", new Client(site).Get($"admin/web_edit.aspx?id={id}&type=GG"));
        client = Admin();
        string form = client.Get($"admin/web_edit.aspx?id={id}&type=GG");
        // Quitting replaces client.Html, so the edit form fetched while logged in is put back
        // before posting it.
        client.Get("admin/quit.aspx?exit=q");
        client.Html = form;
        client.PostBack($"admin/web_edit.aspx?id={id}&type=GG", [("TextBox1", "退出后的标题"), ("Button1", "更新")]);
        // The title is unchanged because the login is checked on the posting request, not when the
        // form was fetched.
        Assert.Equal("原标题", site.Sql("select nc_title from nc_text_gonggao where id = @p0", id));
    }

    [Fact]
    public void AddPublishesANoticeIntoTheTablesOfItsType()
    {
        var client = Admin();
        client.Get("admin/add.aspx?type=GS");
        Assert.Contains("请输入文章标题！", client.PostBack("admin/add.aspx?type=GS", [("TextBox1", ""), ("Button1", "提交")]));
        Assert.Contains("alert('文章录入完毕！')", client.PostBack("admin/add.aspx?type=GS",
            [("TextBox1", "年检公示"), ("TextBox2", "车管所"), ("FCKeditor1", "<p>名单</p>"), ("Button1", "提交")]));
        Assert.Equal("<p>名单</p>", site.Sql("select nc_content from nc_text_gongshi where nc_title = '年检公示' and nc_bumen = '车管所' and nc_type = 'GS'"));
        // The list shows the new title followed by today's date in yyyy-MM-dd form.
        Assert.Contains(">年检公示</a> " + DateTime.Now.ToString("yyyy-MM-dd"), client.Get("list.aspx?type=GS"));
    }

    [Fact]
    public void WebEditOpensTheRowAndSavesIt()
    {
        long id = (long)site.Sql("insert into nc_text_gonggao (nc_title, nc_content, nc_bumen, nc_type) values ('旧标题', '旧内容', '秩序科', 'GG') returning id");
        var client = Admin();
        string form = client.Get($"admin/web_edit.aspx?id={id}&type=GG");
        Assert.Contains("value=\"旧标题\"", form);
        Assert.Contains("value=\"秩序科\"", form);
        Assert.Contains("旧内容</textarea>", form);
        Assert.Contains("更新完毕！", client.PostBack($"admin/web_edit.aspx?id={id}&type=GG", [("TextBox1", "新标题"), ("Button1", "更新")]));
        Assert.Equal("新标题", site.Sql("select nc_title from nc_text_gonggao where id = @p0", id));
    }

    [Fact]
    public void DelRemovesTheRecord()
    {
        long id = (long)site.Sql("insert into nc_admin_car (nc_number) values ('晋F60006') returning id");
        // del.aspx answers with a script that goes back a page, and the row is gone from the
        // table.
        Assert.Contains("history.back()", Admin().Get($"admin/del.aspx?id={id}"));
        Assert.Equal(0L, site.Sql("select count(*) from nc_admin_car where id = @p0", id));
    }
}
