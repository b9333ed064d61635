/*
 * Checks the two plate searches: search01 joins a region prefix to a number, search02 takes a
 * whole plate, and both list a plate's records newest first, ten to a page.
 */
using System.Text.RegularExpressions;
using Xunit;

[Collection("site")]
public class SearchTests(Site site)
{
    /// <summary>
    /// Every row gets the same action and time, and its place also names its picture, so the place
    /// tells the rows apart.
    /// </summary>
    void Record(string plate, string place) =>
        site.Sql("insert into nc_admin_car (nc_number, nc_address, nc_action, nc_time, nc_pic) values (@p0, @p1, '超速', '2026-12-01', @p2)", plate, place, place + ".gif");

    [Fact]
    public void Search01FindsThePlateOfRegionAndNumber()
    {
        Record("津B10001", "南门路口");
        var client = new Client(site);
        string html = client.Post("search01.aspx", ("select", "津"), ("number", "B10001"));
        Assert.Contains("<td>津B10001</td><td>南门路口</td><td>超速</td>", html);
        Assert.Contains("<img src='pic/南门路口.gif'", html);
        html = client.Post("search01.aspx", ("select", "津"), ("number", "B&9"));
        // The ampersand comes back HTML-encoded in the no-record message.
        Assert.Contains("(津B&amp;9)此车牌号码无违法记录！", html);
    }

    [Fact]
    public void Search02FindsAWholePlate()
    {
        Record("沪C20002", "北环高架");
        var client = new Client(site);
        Assert.Contains("<td>沪C20002</td><td>北环高架</td>", client.Post("search02.aspx", ("otherno", "沪C20002")));
        Assert.Contains("(沪C20003)此车牌号码无违法记录！", client.Post("search02.aspx", ("otherno", "沪C20003")));
    }

    [Fact]
    public void SearchPagesShowTheSamePlateNewestFirst()
    {
        for (int i = 1; i <= 12; i++)
            Record("粤D30003", $"地点{i:00}");
        Record("粤D30004", "别的车");
        var client = new Client(site);
        var page1 = Places(client.Post("search02.aspx", ("otherno", "粤D30003")));
        // The twelve rows come newest first, ten to a page, so page one holds places 12 down to
        // 03.
        Assert.Equal(Enumerable.Range(3, 10).Reverse().Select(i => $"地点{i:00}"), page1);
        var page2 = Places(client.PostBack("search02.aspx", [("__EVENTTARGET", "AspNetPager1"), ("__EVENTARGUMENT", "2")]));
        // The second page holds the last two, 02 and 01; 粤D30004 appears on neither page.
        Assert.Equal(["地点02", "地点01"], page2);
    }

    /// <summary>
    /// The pattern matches either plate, so a row of the other plate would show up as a wrong
    /// place.
    /// </summary>
    static IEnumerable<string> Places(string html) =>
        Regex.Matches(html, "<td>粤D3000\\d</td><td>([^<]*)</td>").Select(m => m.Groups[1].Value).ToList();
}
