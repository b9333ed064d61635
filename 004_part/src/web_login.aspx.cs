/*
 * Checks a user name and password against nc_admin_user and, on a match, marks the session as
 * logged in and hands the request to main.aspx. The other admin pages check and use the login
 * flag, name and row id it stores in the session.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class admin_login : System.Web.UI.Page
{
    protected TextBox user;
    protected TextBox pwd;

    private static string SqlText(string value)
    {
        return value == null ? null : value.Replace("'", "''");
    }

    protected void Page_Load(object sender, EventArgs e)
    {

    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        // If either field is empty, an alert is shown and no query runs.
        if (user.Text == "" || pwd.Text == "")
        {
            Response.Write("<script>alert('请填入完整信息！');history.back();</script>");
            return;
        }
        Socut.Reader re = new Socut.Reader("select * from nc_admin_user where nc_user='" + SqlText(user.Text) + "' and nc_pwd='" + SqlText(pwd.Text) + "'");
        if (re.Read())
        {

            // Session["id"] keeps the matched row's id so that the password page updates that same
            // row.
            Session["login"] = "login";
            Session["user"] = user.Text;
            Session["id"] = re["id"].ToString();
            // Server.Transfer runs main.aspx within the same request, so the address in the
            // browser does not change.
            Server.Transfer("main.aspx");

        }
        else
        {

            Response.Write("<script>alert('用户名或者密码错误，请重新输入！');history.back();</script>");
        }

    }

}
