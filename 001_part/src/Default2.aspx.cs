/*
 * Adds a row to nc_ip only while the caller's address has at most three rows, because count > 3
 * refuses. This allows up to four rows per address: count 3 inserts and count 4 refuses. Rows
 * inserted by Default also count toward the limit.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Default2 : System.Web.UI.Page
{
    protected Label Label1;

    protected void Page_Load(object sender, EventArgs e)
    {
        string ip = Request.UserHostAddress.Replace("'", "''");
        int count = (int)Socut.Data.ExecuteScalar("select count(*) from nc_ip where nc_ip='" + ip + "'");
        if (count > 3)
        {
            Label1.Text = "已经超过3次！";
        }
        else
        {
            Socut.Data.ExecuteNonQuery("insert into nc_ip (nc_ip) values ('" + ip + "')");
            Label1.Text = "成功！";
        }  
    }
}
