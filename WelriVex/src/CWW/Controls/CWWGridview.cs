using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Web;
using System.Web.UI.WebControls;
using Obrefen.CWW.CWWLib;
using MimeZo.SecurityProvider;
using Common = Obrefen.CWW.CWWLib.Common;

namespace Obrefen.CWW.Controls
{
    /// <summary>
    /// GridView with a custom pager template whose page size per grid is kept in a cookie named
    /// after the grid's ClientID.
    /// </summary>
    public class CWWGridview:GridView
    {
        private PagerCtrl _PagerCtrl = new PagerCtrl();
        public bool ShowTopPager { set; get; }
        public bool ShowBottomPager { set; get; }
        public int TotalCount { get; set; }

        private void setup()
        {
            this.AllowPaging = true;
            this.GridLines = System.Web.UI.WebControls.GridLines.None;
            this.PagerTemplate = _PagerCtrl;
            this.PageIndexChanged += new EventHandler(CWWGridview_PageIndexChanged);
            #region Styles
            HeaderStyle.HorizontalAlign = HorizontalAlign.Left;
            HeaderStyle.CssClass = "bodyBold";
            RowStyle.HorizontalAlign = HorizontalAlign.Left;
            RowStyle.CssClass = "bodyReg"; 
            #endregion
	}

        protected override void OnInit(EventArgs e)
        {
            setup();

            // The first check repeats the one below; only the second branch also writes a default
            // cookie when none was sent.
            if (this.Page.Request.Cookies[ClientID + "_PageSize"] != null)
            {
                // A cookie value that is not an integer makes int.Parse throw during init.
                PageSize = int.Parse(this.Page.Request.Cookies[ClientID + "_PageSize"].Value);
            }
            if (this.Page.Request.Cookies[ClientID + "_PageSize"] != null)
            {
                PageSize = int.Parse(this.Page.Request.Cookies[ClientID + "_PageSize"].Value);
            }
            else
            {
                HttpCookie httpCookie = new HttpCookie(ClientID + "_PageSize", MimeZo.SecurityProvider.SecurityCommon.Escape(PageSize.ToString()));
                if (HttpContext.Current != null)
                {
                    // The cookie is persistent for 30 days unless the session flag marks it as
                    // SSL-only, in which case it lasts for the browser session.
                    if (!Obrefen.CWW.CWWLib.SecurityCommon.GetFromSessionContainer<bool>(HttpContext.Current.Session["HttpCookieSSL"]))
                    {
                        httpCookie.Expires = DateTime.Now.AddDays(30d);
                    }
                }
                // HttpContext.Current is used here without the null check applied above.
                httpCookie.Secure = HttpContext.Current.Request.IsSecureConnection;
                httpCookie.HttpOnly = true;
                Page.Response.Cookies.Add(httpCookie);
            }

            // Header texts are treated as resource keys, translated and escaped; this runs on each
            // init, so the keys must come from markup each request.
            foreach (DataControlField f in this.Columns)
            {
                f.HeaderText = MimeZo.SecurityProvider.SecurityCommon.Escape(CWWLib.GlobalSettings.getInstance().LangObject.getString(Common.LangID, f.HeaderText));
            }

            base.OnInit(e);
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
        }

        protected override void OnDataBound(EventArgs e)
        {
            // The pager row exists only after data binding, so the pager's handlers and counts are
            // attached here rather than at init.
            if (ShowBottomPager)
            {
                GridViewRow r = this.BottomPagerRow;
                if (r != null)
                {
                    foreach (System.Web.UI.Control c in r.Cells[0].Controls)
                    {
                        if (c is PagerCtrl)
                        {
                            (c as PagerCtrl).TotalCount = this.TotalCount;
                            (c as PagerCtrl).ItemsPerPageChangedHandler += new EventHandler(CWWGridview_ItemsPerPageChangedHandler);
                            (c as PagerCtrl).NextClickedHandler += new EventHandler(CWWGridview_NextClickedHandler);
                            (c as PagerCtrl).PrevClickedHandler += new EventHandler(CWWGridview_PrevClickedHandler);
                            (c as PagerCtrl).CurrentPageChangedHandler += new EventHandler(CWWGridview_CurrentPageChangedHandler);
                            (c as PagerCtrl).CurrentPage = PageIndex + 1;
                            (c as PagerCtrl).ListPerPage = this.PageSize;
                            (c as PagerCtrl).PageCount = this.PageCount;
                        }
                    }

                    r.Visible = true;
                }
            }
            base.OnDataBound(e);
        }

        void CWWGridview_ItemsPerPageChangedHandler(object sender, EventArgs e)
        {
            PageSize = (sender as PagerCtrl).ListPerPage;
            // Returning to the first page avoids an index beyond the new page count after the page
            // size grows.
            PageIndex = 0;
            if (this.Page.Request.Cookies[ClientID + "_PageSize"] != null)
            {
                // Removing the request cookie keeps later reads in this request from seeing the
                // old size; the response cookie stores the new one.
                this.Page.Request.Cookies.Remove(ClientID + "_PageSize");
            }
            HttpCookie httpCookie = new HttpCookie(ClientID + "_PageSize", MimeZo.SecurityProvider.SecurityCommon.Escape(PageSize.ToString()));
            if (HttpContext.Current != null)
            {
                if (!Obrefen.CWW.CWWLib.SecurityCommon.GetFromSessionContainer<bool>(HttpContext.Current.Session["HttpCookieSSL"]))
                {
                    httpCookie.Expires = DateTime.Now.AddDays(30d);
                }
            }
            httpCookie.Secure = HttpContext.Current.Request.IsSecureConnection;
            httpCookie.HttpOnly = true;
            Page.Response.Cookies.Add(httpCookie);

            this.DataBind();
        }

        void CWWGridview_PrevClickedHandler(object sender, EventArgs e)
        {
            CWWGridview_PageIndexChanged(sender, e);
        }

        void CWWGridview_NextClickedHandler(object sender, EventArgs e)
        {
            CWWGridview_PageIndexChanged(sender, e);
        }

        void CWWGridview_CurrentPageChangedHandler(object sender, EventArgs e)
        {
            CWWGridview_PageIndexChanged(sender, e);
        }

        void CWWGridview_PageIndexChanged(object sender, EventArgs e)
        {
            // A page number of zero or less leaves PageIndex unchanged but still rebinds.
            if ((sender as PagerCtrl).CurrentPage > 0)
            {
                PageIndex = (sender as PagerCtrl).CurrentPage - 1;
            }
            this.DataBind();
        }

    }

    public static class GridviewHelper
    {
        /// <summary>
        /// sortExpression is "Property" or "Property Descending"; any other second word sorts
        /// ascending.
        /// </summary>
        public static IEnumerable<T> Sort<T>(this IEnumerable<T> source, string sortExpression)
        {
            string[] arrSortExpression = sortExpression.Split(' ');
            var param = Expression.Parameter(typeof(T), string.Empty);
            try
            {
                var sortLambda = Expression.Lambda<Func<T, object>>(Expression.Convert(Expression.Property(param, arrSortExpression[0]), typeof(object)), param);

                if (arrSortExpression.Length > 1 &&
                    arrSortExpression[1].Equals("Descending", StringComparison.OrdinalIgnoreCase))
                    return source.AsQueryable<T>().OrderByDescending<T, object>(sortLambda);
                else
                    return source.AsQueryable<T>().OrderBy<T, object>(sortLambda);
                
            }
            catch (ArgumentException)
            {
                // An unknown property name throws ArgumentException, and the source is then
                // returned unsorted.
                return source;
            }
        }
    }
}
