/*
 * User control that binds three DataLists to the four highest-id rows of nc_text_gonggao,
 * nc_text_tongzhi and nc_text_gongshi on every load, postbacks included. It does not log visits
 * the way Default does.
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

public partial class newslist : System.Web.UI.UserControl
{
    protected DataList DataList1;
    protected DataList DataList2;
    protected DataList DataList3;

    /// <summary>
    /// Truncates by width: chars above 127 cost 2 and others cost 1. The text is cut before the
    /// char that pushes the total past length, then "..." is added. For example, "abcd" with length
    /// 3 reaches 4 at d, so result is 3 and the output is "abc...". Text within the budget is
    /// returned unchanged.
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
    }
}
