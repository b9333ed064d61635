/*
 * Changes the logged-in user's password. The load handler fills the user box from the session, and
 * Button1 checks that both password boxes are filled and equal. It then updates nc_admin_user for
 * the row id saved in the session at login.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class admin_pass : System.Web.UI.Page
{
    protected TextBox user;
    protected TextBox pwd;
    protected TextBox con_pwd;

    private static string SqlText(string value)
    {
        return value == null ? null : value.Replace("'", "''");
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["login"]!="login")
        {
            Response.Write("<script>alert('您还未登陆，请先登陆！');window.close();window.open('login.aspx');</script>");
            return;
        }
        // This runs on every load, postbacks included, so user.Text holds the session's name by
        // the time Button1_Click reads it.
        user.Text = Session["user"].ToString();
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        // Session["id"] is set only by the login page, from the id of the matched user row.
        string id = Session["id"].ToString();
        if (user.Text == "" || pwd.Text == "" || con_pwd.Text == "")
        {
            Response.Write("<script>alert('请输入完整信息！');history.back();</script>");
            return;
        }
        // The two entries must match exactly, e.g. abc and abC count as different and nothing is
        // saved.
        if (pwd.Text != con_pwd.Text)
        {
            Response.Write("<script>alert('密码不一致，请重新输入！');history.back();</script>");
        }
        else
        {
            Socut.Data.ExecuteNonQuery("UPDATE nc_admin_user SET nc_pwd='" + SqlText(pwd.Text) + "' where id="+SqlText(id));
            Response.Write("<script>alert('修改成功！');window.close();</script>");
        }
        
    }
}
