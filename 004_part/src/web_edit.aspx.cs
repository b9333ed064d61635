/*
 * Lets a logged-in user edit an existing article. On first load it reads the row chosen by the id
 * and type query values into the title box, TextBox2 and the editor. On Button1 it writes those
 * three fields back with an UPDATE. Both handlers map type the same way: GG to nc_text_gonggao, TZ
 * to nc_text_tongzhi, and anything else to nc_text_gongshi. The page therefore needs the same
 * query string on the postback that it had on load.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class admin_web_edit : System.Web.UI.Page
{
    protected TextBox TextBox1;
    protected TextBox TextBox2;
    protected FredCK.FCKeditorV2.FCKeditor FCKeditor1;
    protected Label Label1;

    private static string SqlText(string value)
    {
        return value == null ? null : value.Replace("'", "''");
    }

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
            Response.End();
        }
        try
        {
            // Loading only on the first request keeps the user's edits from being replaced by the
            // stored values when Button1 posts back.
            if (!this.Page.IsPostBack)
            {

                string id = Request.QueryString["id"];
                string type = Request.QueryString["type"];
                if (type =="GG")
                {

                    DataSet ds = Socut.Data.ExecuteDataSet("select * from nc_text_gonggao where id=" + SqlId(id), "myds");
                    // Columns are read by position: 1 into the title box, 3 into TextBox2 and 2
                    // into the editor, so this relies on the table's column order. If no row
                    // matches, Rows[0] throws and the catch below shows the message.
                    TextBox1.Text = ds.Tables["myds"].Rows[0][1].ToString();
                    TextBox2.Text = ds.Tables["myds"].Rows[0][3].ToString();
                    FCKeditor1.Value = ds.Tables["myds"].Rows[0][2].ToString();

                }
                else if (type == "TZ")
                {
                    DataSet ds = Socut.Data.ExecuteDataSet("select * from nc_text_tongzhi where id=" + SqlId(id), "myds");
                    TextBox1.Text = ds.Tables["myds"].Rows[0][1].ToString();
                    TextBox2.Text = ds.Tables["myds"].Rows[0][3].ToString();
                    FCKeditor1.Value = ds.Tables["myds"].Rows[0][2].ToString();
                }
                else 
                {
                    DataSet ds = Socut.Data.ExecuteDataSet("select * from nc_text_gongshi where id=" + SqlId(id), "myds");
                    TextBox1.Text = ds.Tables["myds"].Rows[0][1].ToString();
                    TextBox2.Text = ds.Tables["myds"].Rows[0][3].ToString();
                    FCKeditor1.Value = ds.Tables["myds"].Rows[0][2].ToString();
                }
            }
        }
        catch (Exception ex)
        {
            // Any load failure, such as a missing row or a failed query, is shown in Label1 rather
            // than ending the page.
            Label1.Text = "错误原因：" + ex.Message;
        }
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        // The id and type are read again from the query string. An id that does not parse becomes
        // 0, and the update then targets the row with id 0, if there is one.
        string id = Request.QueryString["id"];
        string type = Request.QueryString["type"];
        if (type == "GG")
        {
            Socut.Data.ExecuteNonQuery("update nc_text_gonggao set nc_title='" + SqlText(TextBox1.Text) + "',nc_bumen='" + SqlText(TextBox2.Text) + "',nc_content='" + SqlText(this.FCKeditor1.Value) + "' where id=" + SqlId(id));
            Label1.Text = "更新完毕！";
        }
        else if (type == "TZ")
        {
            Socut.Data.ExecuteNonQuery("update nc_text_tongzhi set nc_title='" + SqlText(TextBox1.Text) + "',nc_bumen='" + SqlText(TextBox2.Text) + "',nc_content='" + SqlText(this.FCKeditor1.Value) + "' where id=" + SqlId(id));
            Label1.Text = "更新完毕！";
        }
        else
        {
            Socut.Data.ExecuteNonQuery("update nc_text_gongshi set nc_title='" + SqlText(TextBox1.Text) + "',nc_bumen='" + SqlText(TextBox2.Text) + "',nc_content='" + SqlText(this.FCKeditor1.Value) + "' where id=" + SqlId(id));
            Label1.Text = "更新完毕！";
        }
    }
}
