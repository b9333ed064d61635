// Stand-in for the Wuqi.Webdiyer AspNetPager paging control, which is not to be had: a link for each
// page that posts back. The clicked page is already CurrentPageIndex when the page's Load runs, and
// PageChanged follows.
using System;
using System.Collections.Specialized;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Wuqi.Webdiyer
{
    public class AspNetPager : WebControl, IPostBackDataHandler
    {
        public event EventHandler PageChanged;

        public int PageSize
        {
            get { return ViewState["PageSize"] == null ? 10 : (int)ViewState["PageSize"]; }
            set { ViewState["PageSize"] = value; }
        }

        public int CurrentPageIndex
        {
            get { return ViewState["CurrentPageIndex"] == null ? 1 : (int)ViewState["CurrentPageIndex"]; }
            set { ViewState["CurrentPageIndex"] = value; }
        }

        public int RecordCount
        {
            get { return ViewState["RecordCount"] == null ? 0 : (int)ViewState["RecordCount"]; }
            set { ViewState["RecordCount"] = value; }
        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            Page.RegisterRequiresPostBack(this);
        }

        public bool LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            if (postCollection["__EVENTTARGET"] != UniqueID)
                return false;
            CurrentPageIndex = int.Parse(postCollection["__EVENTARGUMENT"]);
            return true;
        }

        public void RaisePostDataChangedEvent()
        {
            if (PageChanged != null)
                PageChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// This stub draws only the numbered page links, while the Wuqi AspNetPager also draws
        /// first, previous, next and last links by default.
        /// </summary>
        protected override void RenderContents(HtmlTextWriter writer)
        {
            int pageCount = (RecordCount + PageSize - 1) / PageSize;
            for (int i = 1; i <= pageCount; i++)
            {
                if (i == CurrentPageIndex)
                    writer.Write("<span>" + i + "</span> ");
                else
                    writer.Write("<a href=\"" + Page.ClientScript.GetPostBackClientHyperlink(this, i.ToString()) + "\">" + i + "</a> ");
            }
        }
    }
}
