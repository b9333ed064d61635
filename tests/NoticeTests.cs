/*
 * Checks Default2's limit on records per address, the news page's fields and the category list
 * with its pager. Every class shares one site and database, so tests either clear a table or look
 * only for rows they just added.
 */
using System.Text.RegularExpressions;
using Xunit;

[Collection("site")]
public class NoticeTests(Site site)
{
    [Fact]
    public void Default2RefusesAnAddressAfterItsFourthRecord()
    {
        // nc_ip is emptied so the count starts at zero, whatever earlier tests stored.
        site.Sql("delete from nc_ip");
        var client = new Client(site);
        // The first four requests from the same address each add a record.
        for (int i = 0; i < 4; i++)
            Assert.Contains("成功！", client.Get("Default2.aspx"));
        // The fifth is refused, and the count of four below shows it stored nothing.
        Assert.Contains("已经超过3次！", client.Get("Default2.aspx"));
        Assert.Equal(4L, site.Sql("select count(*) from nc_ip"));
    }

    [Fact]
    public void NewsShowsTheFieldsOfItsRow()
    {
        long id = (long)site.Sql("insert into nc_text_tongzhi (nc_title, nc_content, nc_bumen, nc_time, nc_type) values (@p0, @p1, @p2, @p3, 'TZ') returning id",
            "冬季行车提示", "<p>注意<b>路面结冰</b></p>", "宣传科", "2026-12-01");
        string html = new Client(site).Get($"news.aspx?id={id}&type=TZ");
        Assert.Contains(">冬季行车提示<", html);
        Assert.Contains(">宣传科<", html);
        // Content stored as HTML is written out as is, not escaped.
        Assert.Contains("<p>注意<b>路面结冰</b></p>", html);
        Assert.Contains(">2026-12-01<", html);
    }

    [Fact]
    public void ListShowsOneCategoryPageByPageBesideTheSideList()
    {
        site.Sql("insert into nc_text_gonggao (nc_title, nc_type) values ('限行公告', 'GG')");
        site.Sql("insert into nc_text_gongshi (nc_title, nc_type) values ('驾驶证公示', 'GS')");
        // Twelve rows of one type make two pages at ten rows a page.
        for (int i = 0; i < 12; i++)
            site.Sql("insert into nc_text_tongzhi (nc_title, nc_type) values (@p0, 'TZ')", "分页通知" + i);
        var client = new Client(site);
        string first = client.Get("list.aspx?type=TZ");
        Assert.Contains(">最新通知<", first);
        // The side list renders inside the page as well as the main list.
        Assert.Contains("Newslist1_DataList3", first);
        Assert.Contains(">驾驶证公示<", first);
        var page1 = Rows(first);
        Assert.Equal(10, page1.Count);
        Assert.DoesNotContain(page1, row => row.Contains("限行公告") || row.Contains("驾驶证公示"));

        // A postback targeting AspNetPager1 with argument 2 asks for the second page of the same
        // type.
        var page2 = Rows(client.PostBack("list.aspx?type=TZ", [("__EVENTTARGET", "AspNetPager1"), ("__EVENTARGUMENT", "2")]));
        Assert.NotEmpty(page2);
        // No link on the second page repeats one from the first.
        Assert.Empty(page1.Intersect(page2));
        Assert.All(page2, row => Assert.Contains("type=TZ", row));
    }

    /// <summary>
    /// Only news links inside the DataList1 table are taken, so the side lists don't count; each
    /// match runs to the next tag.
    /// </summary>
    static List<string> Rows(string html) =>
        Regex.Matches(Regex.Match(html, "<table id=\"DataList1\".*?</table>", RegexOptions.Singleline).Value, "<a href='news[^<]*<")
            .Select(m => m.Value).ToList();
}
