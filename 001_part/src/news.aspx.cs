/*
 * Shows one record, chosen by the id and type query values, in four labels: nc_title, nc_bumen,
 * nc_content and nc_time. type picks one of three tables with the same columns. Each branch opens
 * a reader, copies the row and closes the reader.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public partial class news : System.Web.UI.Page
{
    protected Label Label1;
    protected Label Label2;
    protected Label Label3;
    protected Label Label4;

    protected void Page_Load(object sender, EventArgs e)
    {
        string id = Request.QueryString["id"];
        string type = Request.QueryString["type"];
        int newsId;
        // A missing or non-numeric id leaves newsId at 0, so the query asks for id=0. The SQL
        // receives only the parsed integer, never the raw text.
        int.TryParse(id, out newsId);

        Socut.Reader reader;
        // Equals is case-sensitive, so any type other than exactly "GG" or "TZ", or none, reads
        // nc_text_gongshi.
        if ("GG".Equals(type))
        {
            reader = new Socut.Reader("select * from nc_text_gonggao where id=" + newsId.ToString());
            // If no row matches, the labels keep their markup values; if several rows match, the
            // last row read wins.
            while (reader.Read())
            {
                Label1.Text = reader["nc_title"].ToString();
                Label2.Text = reader["nc_bumen"].ToString();
                Label3.Text = reader["nc_content"].ToString();
                Label4.Text = reader["nc_time"].ToString();
            }
            reader.Close();
        }
        else if ("TZ".Equals(type))
        {
            reader = new Socut.Reader("select * from nc_text_tongzhi where id=" + newsId.ToString());
            while (reader.Read())
            {
                Label1.Text = reader["nc_title"].ToString();
                Label2.Text = reader["nc_bumen"].ToString();
                Label3.Text = reader["nc_content"].ToString();
                Label4.Text = reader["nc_time"].ToString();
            }
            reader.Close();
        }
        else
        {
            reader = new Socut.Reader("select * from nc_text_gongshi where id=" + newsId.ToString());
            while (reader.Read())
            {
                Label1.Text = reader["nc_title"].ToString();
                Label2.Text = reader["nc_bumen"].ToString();
                Label3.Text = reader["nc_content"].ToString();
                Label4.Text = reader["nc_time"].ToString();
            }
            reader.Close();
        }
    }
}
