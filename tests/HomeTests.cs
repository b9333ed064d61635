/*
 * Checks the home page: the newest titles of each category, long titles cut short, links to the
 * news page, both search forms, and a visit counter that rises by one for each new client.
 */
using System.Text.RegularExpressions;
using Xunit;

[Collection("site")]
public class HomeTests(Site site)
{
    [Fact]
    public void HomePageListsNewestTitlesOfEachCategoryAndCountsVisits()
    {
        for (int i = 1; i <= 5; i++)
            site.Sql("insert into nc_text_gonggao (nc_title, nc_type) values (@p0, 'GG')", "公告" + i);
        site.Sql("insert into nc_text_tongzhi (nc_title, nc_type) values (@p0, 'TZ')", "通知：道路施工期间请绕行东三环辅路");
        long gs = (long)site.Sql("insert into nc_text_gongshi (nc_title, nc_type) values (@p0, 'GS') returning id", "公示一");

        string html = new Client(site).Get("");
        Assert.Contains(">公告5<", html);
        Assert.Contains(">公告2<", html);
        // Of the five notices added, 公告1 is the oldest and is pushed out of the home list.
        Assert.DoesNotContain(">公告1<", html);
        // A long title is cut short and ends with three dots.
        Assert.Contains(">通知：道路施工期间请绕行...<", html);
        Assert.Contains($"news.aspx?id={gs}&type=GS'>公示一<", html);
        Assert.Matches("action=\"search01.aspx\".*name=\"select\".*name=\"number\".*action=\"search02.aspx\".*name=\"otherno\"", html.ReplaceLineEndings(""));
        int count = int.Parse(Regex.Match(html, @"当前共有(\d+)人").Groups[1].Value);
        // A new Client is a new session, so the counter must be one more than the number just
        // read.
        Assert.Contains($"当前共有{count + 1}人", new Client(site).Get("Default.aspx"));
    }
}
