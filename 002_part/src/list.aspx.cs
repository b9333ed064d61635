public partial class list : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected newslist Newslist1;
    protected System.Web.UI.WebControls.Label Label1;
    protected System.Web.UI.WebControls.DataList DataList1;
    protected Wuqi.Webdiyer.AspNetPager AspNetPager1;
    protected System.Web.UI.HtmlControls.HtmlForm form1;

    /// <summary>
    /// Binds one page of rows from nc_text_gonggao. The second argument counts the rows before the
    /// current page: with PageSize 10 on page 3 it is 10 * (3 - 1) = 20, and the third argument
    /// asks for 10 rows.
    /// </summary>
    private void ShowGG()
    {
        System.Data.DataSet ds = Socut.Data.ExecuteDataSet("select * from nc_text_gonggao", (AspNetPager1.PageSize * (AspNetPager1.CurrentPageIndex - 1)), AspNetPager1.PageSize);
        DataList1.DataSource = ds;
        DataList1.DataBind();
    }

    /// <summary>
    /// Uses the same paging arithmetic as ShowGG, applied to nc_text_tongzhi.
    /// </summary>
    private void ShowTZ()
    {
        System.Data.DataSet ds = Socut.Data.ExecuteDataSet("select * from nc_text_tongzhi", (AspNetPager1.PageSize * (AspNetPager1.CurrentPageIndex - 1)), AspNetPager1.PageSize);
        DataList1.DataSource = ds;
        DataList1.DataBind();
    }

    private void ShowGS()
    {
        System.Data.DataSet ds = Socut.Data.ExecuteDataSet("select * from nc_text_gongshi", (AspNetPager1.PageSize * (AspNetPager1.CurrentPageIndex - 1)), AspNetPager1.PageSize);
        DataList1.DataSource = ds;
        DataList1.DataBind();
    }
    protected void Page_Load(object sender, System.EventArgs e)
    {
        // The literal is the receiver, so a missing type parameter compares with null and yields
        // false instead of throwing. Matching is case-sensitive, so gg falls through to the last
        // branch.
        if ("GG".Equals(Request.QueryString["type"]))
        {
            ShowGG();
            AspNetPager1.RecordCount = (int)Socut.Data.ExecuteScalar("select count(*) from nc_text_gonggao");
            Label1.Text = "公示公告";
        }
        else if ("TZ".Equals(Request.QueryString["type"]))
        {
            ShowTZ();
            AspNetPager1.RecordCount = (int)Socut.Data.ExecuteScalar("select count(*) from nc_text_tongzhi");
            Label1.Text = "最新通知";
        }
        else
        {
            // Any other or absent type shows nc_text_gongshi.
            ShowGS();
            AspNetPager1.RecordCount = (int)Socut.Data.ExecuteScalar("select count(*) from nc_text_gongshi");
            Label1.Text = "网上公示";
        }
    }
}
