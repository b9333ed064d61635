/*
 * Handles submitting a new article. It first checks the login flag in the session and that a title
 * was entered. It then picks a table from the type query value and inserts the title, the TextBox2
 * text, the editor content, today's date and the type. Each text value goes through SqlText before
 * it is joined into the INSERT statement, and on success the browser shows an alert and closes the
 * window.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class admin_add : System.Web.UI.Page
{
    protected TextBox TextBox1;
    protected TextBox TextBox2;
    protected FredCK.FCKeditorV2.FCKeditor FCKeditor1;
    protected Label Label1;

    /// <summary>
    /// Doubles each single quote so that a value such as O'Neil becomes O''Neil and is read as one
    /// literal inside its quoted SQL string; null passes through as null.
    /// </summary>
    private static string SqlText(string value)
    {
        return value == null ? null : value.Replace("'", "''");
    }

    protected void Page_Load(object sender, EventArgs e)
    {

    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        // Session["login"] holds "login" only after the login page accepted the user; without it
        // the user gets an alert and a new login window, and nothing is written.
        if (Session["login"] != "login")
        {
            Response.Write("<script>alert('您还未登陆，请先登陆！');window.close();window.open('login.aspx');</script>");
            return;
        }
        // An empty title stops here with a message in Label1 and no insert.
        if (string.IsNullOrEmpty(TextBox1.Text))
        {
            Label1.Text = "请输入文章标题！";
            return;
        }
        else
        {
            // Type GG writes to nc_text_gonggao, TZ to nc_text_tongzhi, and any other value,
            // including a missing one, to nc_text_gongshi.
            if ("GG".Equals(Request.QueryString["type"]))
            {
                string title = this.TextBox1.Text;

                string bumen = this.TextBox2.Text;
                string content = this.FCKeditor1.Value;
                // Only the day is stored, formatted year-month-day with no time part.
                string time = System.DateTime.Now.ToString("yyyy-MM-dd");
                string type = Request.QueryString["type"];
                Socut.Data.ExecuteNonQuery("INSERT INTO nc_text_gonggao (nc_title,nc_content,nc_bumen,nc_time,nc_type) VALUES ('" + SqlText(title) + "','" + SqlText(content) + "','" + SqlText(bumen) + "','" + time + "','" + SqlText(type) + "')");

                Response.Write("<script>alert('文章录入完毕！');window.close();</script>");
            }
            else if ("TZ".Equals(Request.QueryString["type"]))
            {
                string title = this.TextBox1.Text;

                string bumen = this.TextBox2.Text;
                string content = this.FCKeditor1.Value;
                string time = System.DateTime.Now.ToString("yyyy-MM-dd");
                string type = Request.QueryString["type"];
                Socut.Data.ExecuteNonQuery("INSERT INTO nc_text_tongzhi (nc_title,nc_content,nc_bumen,nc_time,nc_type) VALUES ('" + SqlText(title) + "','" + SqlText(content) + "','" + SqlText(bumen) + "','" + time + "','" + SqlText(type) + "')");

                Response.Write("<script>alert('文章录入完毕！');window.close();</script>");
            }
            else
            {
                string title = this.TextBox1.Text;

                string bumen = this.TextBox2.Text;
                string content = this.FCKeditor1.Value;
                string time = System.DateTime.Now.ToString("yyyy-MM-dd");
                // When type is absent, SqlText returns null and string concatenation turns it into
                // an empty literal, so nc_type is stored as ''.
                string type = Request.QueryString["type"];
                Socut.Data.ExecuteNonQuery("INSERT INTO nc_text_gongshi (nc_title,nc_content,nc_bumen,nc_time,nc_type) VALUES ('" + SqlText(title) + "','" + SqlText(content) + "','" + SqlText(bumen) + "','" + time + "','" + SqlText(type) + "')");

                Response.Write("<script>alert('文章录入完毕！');window.close();</script>");
            }
        }


    }
    protected void Button2_Click(object sender, EventArgs e)
    {

    }
}
