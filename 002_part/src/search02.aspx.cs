public partial class search02 : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected newslist Newslist1;
    protected System.Web.UI.WebControls.Repeater list;
    protected System.Web.UI.WebControls.Label Label1;
    protected Wuqi.Webdiyer.AspNetPager AspNetPager1;
    protected System.Web.UI.HtmlControls.HtmlForm form1;

    private static string SqlText(string value)
    {
        return value == null ? null : value.Replace("'", "''");
    }

    /// <summary>
    /// On a first load it records the posted plate in Session and binds. On every call it then
    /// rebinds the page the pager points to, using the plate in Session.
    /// </summary>
    private void ShowData()
    {
        if (!IsPostBack)
        {
            // On the first request the plate comes from the posted otherno field. A page opened
            // without it searches for an empty plate.
            string otherno = Request.Form["otherno"] ?? "";
            Session["num"] = otherno;
            System.Data.DataSet ds = Socut.Data.ExecuteDataSet("select * from nc_admin_car where nc_number='" + SqlText(otherno) + "' order by id desc", (AspNetPager1.PageSize * (AspNetPager1.CurrentPageIndex - 1)), AspNetPager1.PageSize);
            list.DataSource = ds;
            list.DataBind();
        }
        string num = Session["num"].ToString();
        System.Data.DataSet dss = Socut.Data.ExecuteDataSet("select * from nc_admin_car where nc_number='" + SqlText(num) + "' order by id desc", (AspNetPager1.PageSize * (AspNetPager1.CurrentPageIndex - 1)), AspNetPager1.PageSize);
        list.DataSource = dss;
        list.DataBind();
    }
    protected void Page_Load(object sender, System.EventArgs e)
    {
        if (!IsPostBack)
        {
            // Unlike ShowData, there is no ?? fallback here. A missing otherno stays null, SqlText
            // returns null, and the query compares nc_number with an empty literal.
            string otherno = Request.Form["otherno"];
            int count = (int)Socut.Data.ExecuteScalar("select count(*) from nc_admin_car where nc_number='" + SqlText(otherno) + "'");
            if (count < 1)
            {
                // The plate is HTML-encoded before it is placed in the label text.
                Label1.Text = "(" + System.Web.HttpUtility.HtmlEncode(otherno) + ")此车牌号码无违法记录！";
            }
            else
            {
                AspNetPager1.RecordCount = (int)Socut.Data.ExecuteScalar("select count(*) from nc_admin_car where nc_number='" + SqlText(otherno) + "'");
                ShowData();
            }
        }
        // Runs on every request, so on a first load with no records it still stores the plate in
        // Session before the next line reads it.
        ShowData();
        string num = Session["num"].ToString();
        // Setting RecordCount from the stored plate on each request lets the pager size itself on
        // postbacks, where the plate comes from Session rather than the form.
        AspNetPager1.RecordCount = (int)Socut.Data.ExecuteScalar("select count(*) from nc_admin_car where nc_number='" + SqlText(num) + "'");
    }
    protected void AspNetPager1_PageChanged(object sender, System.EventArgs e)
    {
        ShowData();
    }
}
