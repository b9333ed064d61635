public partial class search01 : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected newslist Newslist1;
    protected System.Web.UI.WebControls.Repeater list;
    protected System.Web.UI.WebControls.Label Label1;
    protected Wuqi.Webdiyer.AspNetPager AspNetPager1;
    protected System.Web.UI.HtmlControls.HtmlForm form1;

    /// <summary>
    /// Doubles each single quote so the value stays inside the quoted SQL literal, for example O'K
    /// becomes O''K. A null value is returned as null, which the concatenation then renders as
    /// nothing.
    /// </summary>
    private static string SqlText(string value)
    {
        return value == null ? null : value.Replace("'", "''");
    }

    private void ShowData()
    {
        if (!IsPostBack)
        {
            // The plate is the posted select value followed by the number value. C# concatenation
            // turns a missing field into an empty string.
            string plateNumber = Request.Form["select"] + Request.Form["number"];
            // Later postbacks, such as paging, read the plate from Session rather than the form,
            // so it is stored here for the branch below.
            Session["num"] = plateNumber;
            System.Data.DataSet ds = Socut.Data.ExecuteDataSet("select * from nc_admin_car where nc_number='" + SqlText(plateNumber) + "' order by id desc", (AspNetPager1.PageSize * (AspNetPager1.CurrentPageIndex - 1)), AspNetPager1.PageSize);
            list.DataSource = ds;
            list.DataBind();
        }
        // A postback needs Session num to have been set by an earlier first load, or ToString
        // throws.
        string num = Session["num"].ToString();
        System.Data.DataSet dss = Socut.Data.ExecuteDataSet("select * from nc_admin_car where nc_number='" + SqlText(num) + "' order by id desc", (AspNetPager1.PageSize * (AspNetPager1.CurrentPageIndex - 1)), AspNetPager1.PageSize);
        list.DataSource = dss;
        list.DataBind();
    }
    protected void Page_Load(object sender, System.EventArgs e)
    {
        if (!IsPostBack)
        {
            string plateNumber = Request.Form["select"] + Request.Form["number"];
            int count = (int)Socut.Data.ExecuteScalar("select count(*) from nc_admin_car where nc_number='" + SqlText(plateNumber) + "'");
            if (count < 1)
            {
                Label1.Text = "(" + System.Web.HttpUtility.HtmlEncode(plateNumber) + ")此车牌号码无违法记录！";
            }
            else
            {
                AspNetPager1.RecordCount = (int)Socut.Data.ExecuteScalar("select count(*) from nc_admin_car where nc_number='" + SqlText(plateNumber) + "'");
                ShowData();
            }
        }
        // Runs on every request. When the count was zero, this is the call that fills Session num
        // before the next line reads it.
        ShowData();
        string num = Session["num"].ToString();
        AspNetPager1.RecordCount = (int)Socut.Data.ExecuteScalar("select count(*) from nc_admin_car where nc_number='" + SqlText(num) + "'");
    }
    protected void AspNetPager1_PageChanged(object sender, System.EventArgs e)
    {
        ShowData();
    }
}
