/*
 * Fills three DataLists with the four highest-id rows of nc_text_gonggao, nc_text_tongzhi and
 * nc_text_gongshi. It then records the caller's address in nc_ip and shows that table's row count
 * in Label1. checklen is public and is not called from this code.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public partial class _Default : System.Web.UI.Page
{
    protected DataList DataList1;
    protected DataList DataList2;
    protected DataList DataList3;
    protected Label Label1;

    /// <summary>
    /// Chars above 127 count as width 2 and others as 1. Once the running width passes length, the
    /// text is cut before the current char and "..." is appended. For example, "ab中文" with length 4
    /// has widths 1, 2, 4, 6, so result is 3 and the output is "ab中...".
    /// </summary>
    public string checklen(string str, int length)
    {
        int lstr = 0, result = 0;
        foreach (char c in str)
        {
            if (c > 127)
            {
                lstr += 2;
            }
            else
            {
                lstr++;
            }
            if (lstr > length)
            {
                str = str.Substring(0, result) + "...";
                break;
            }
            result += 1;

        }
        return str;
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        DataSet ds1 = Socut.Data.ExecuteDataSet("select top 4 * from nc_text_gonggao order by id desc");
        this.DataList1.DataSource = ds1;
        this.DataList1.DataBind();
        DataSet ds2 = Socut.Data.ExecuteDataSet("select top 4 * from nc_text_tongzhi order by id desc");
        this.DataList2.DataSource = ds2;
        this.DataList2.DataBind();
        DataSet ds3 = Socut.Data.ExecuteDataSet("select top 4 * from nc_text_gongshi order by id desc");
        this.DataList3.DataSource = ds3;
        this.DataList3.DataBind();
        // Single quotes are doubled because the address is spliced inside a quoted SQL literal.
        string ip = Request.UserHostAddress.Replace("'", "''");
        Socut.Data.ExecuteNonQuery("insert into nc_ip (nc_ip) values ('" + ip + "')");
        // Every load inserts a row first, so this counts page loads including this one, not
        // distinct visitors.
        int count = (int)Socut.Data.ExecuteScalar("select count(*) from nc_ip");
        Label1.Text = "访问量：当前共有" + count.ToString() + "人访问过本站";

    }
    protected void AspNetPager1_PageChanged(object sender, EventArgs e)
    {
    }
}
