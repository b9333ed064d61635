/*
 * Logs out on quit.aspx?exit=q by blanking both session values, so the admin pages' login check
 * refuses this session afterwards; any other query string does nothing.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class admin_quit : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        String str=(Request.QueryString["exit"] ?? "").Trim();
        if(str.Equals("q"))
        {
            Session["login"] = "";
            Session["user"] = "";
            Response.Write("<script>alert('您已退出登陆！');window.close();</script>");
        }
    }
}
