/*
 * Deletes one nc_admin_car row named by the id query value once the login flag is present, then
 * sends the browser back to the previous page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class admin_del : System.Web.UI.Page
{
    /// <summary>
    /// Parses to an int and gives 0 when the text is null or not a number, e.g. "12" gives 12 and
    /// "abc" gives 0, so only an integer reaches the SQL.
    /// </summary>
    private static int SqlId(string value)
    {
        int result;
        int.TryParse(value, out result);
        return result;
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        //如果没有登陆不能打开此网页
        if (Session["login"] != "login")
        {
            Response.Write("<script>alert('您还未登陆，请先登陆！');window.close();window.open('login.aspx');</script>");
            // Ending the response keeps the delete below from running for a user who is not logged
            // in.
            Response.End();
        }
        string id = Request.QueryString["id"];
        Socut.Data.ExecuteNonQuery("delete from nc_admin_car where id="+SqlId(id));
        Response.Write("<script>history.back();</script>");
    }
}
