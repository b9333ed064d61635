/*
 * Checks admin login, password change and logout against the one running site shared through the
 * site collection. Each test makes a new Client, which starts a new cookie session. Login fetches
 * the login page first, so the client holds that page's hidden fields. It then posts them back
 * together with the user, the password and the button value.
 */
using Xunit;

[Collection("site")]
public class AdminSessionTests(Site site)
{
    /// <summary>
    /// Returns the page answering the login post; the GET before it matters because PostBack takes
    /// its hidden fields from the last page this client got.
    /// </summary>
    public static string Login(Client client, string user, string pwd)
    {
        client.Get("admin/login.aspx");
        return client.PostBack("admin/login.aspx", [("user", user), ("pwd", pwd), ("Button1", "登录")]);
    }

    [Fact]
    public void LoginChecksTheFieldsAndThePair()
    {
        Assert.Contains("alert('请填入完整信息！')", Login(new Client(site), "admin", ""));
        Assert.Contains("alert('用户名或者密码错误", Login(new Client(site), "admin", "wrong"));
        string main = Login(new Client(site), "admin", "admin");
        foreach (string link in new[] { "index.aspx", "add.aspx?type=GG", "add.aspx?type=TZ", "add.aspx?type=GS", "pass.aspx", "quit.aspx?exit=q" })
            Assert.Contains($"href=\"{link}\"", main);
    }

    [Fact]
    public void PassChangesThePasswordOnlyWhenBothBoxesAgree()
    {
        // A separate user is added so that changing its password leaves admin/admin working for
        // the other tests.
        site.Sql("insert into nc_admin_user (nc_user, nc_pwd) values ('tester', 'old-pass')");
        var client = new Client(site);
        Login(client, "tester", "old-pass");
        Assert.Contains("value=\"tester\"", client.Get("admin/pass.aspx"));
        Assert.Contains("alert('密码不一致", client.PostBack("admin/pass.aspx", [("pwd", "new-pass"), ("con_pwd", "other"), ("Button1", "修改")]));
        Assert.Contains("alert('修改成功！')", client.PostBack("admin/pass.aspx", [("pwd", "new-pass"), ("con_pwd", "new-pass"), ("Button1", "修改")]));
        Assert.Contains("quit.aspx?exit=q", Login(new Client(site), "tester", "new-pass"));
        // After the change the old password must fail, which shows the row was updated rather than
        // a second row being added.
        Assert.Contains("alert('用户名或者密码错误", Login(new Client(site), "tester", "old-pass"));
    }

    [Fact]
    public void QuitEndsTheSession()
    {
        var client = new Client(site);
        Login(client, "admin", "admin");
        Assert.DoesNotContain("您还未登陆", client.Get("admin/pass.aspx"));
        Assert.Contains("alert('您已退出登陆！')", client.Get("admin/quit.aspx?exit=q"));
        // The same client, with its cookie still set, is refused after quitting, so the logout
        // works through the cleared session values.
        Assert.Contains("alert('您还未登陆，请先登陆！')", client.Get("admin/pass.aspx"));
    }
}
