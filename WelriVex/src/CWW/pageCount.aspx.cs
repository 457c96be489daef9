namespace Obrefen.CWW {
    using System;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;

    using Obrefen.CWW.CWWLib;
    using System.IO;
    using Obrefen.Gardetra.WidgetsServerControls;
    using System.Data.SqlClient;

    public class pageCount : CWWBasePage
    {
        protected MasterPageTitleMainFrame MasterPageTabSwitcher;

        protected displayDeviceTitle Displaydevicetitle1;
        protected dateRange dateRange1;
        protected Spacer Spacer1;
        protected ButtonContainer Buttoncontainer1;
        protected Spacer Spacer2;
        protected TableControl tableControlPMH;
        protected Spacer Spacer3;
        protected System.Web.UI.WebControls.Table pageCountNoteTable;
        protected System.Web.UI.WebControls.Label labelPageCountHistNote;


        public pageCount()
        {
            Page.Init += new System.EventHandler(Page_Init);
        }

        #region Events

        protected void btnRefresh_Click(object sender, System.EventArgs e)
        {           

            string startDate = formatCanonicalDate(dateRange1.startDate);
            string endDate = formatCanonicalDate(dateRange1.endDate);
            if (Page.IsValid)
            {
                // The bounds are inclusive on both ends and spliced into the SQL fragment as
                // quoted text, so they must stay in the canonical form formatCanonicalDate
                // produces.
                tableControlPMH.AdditionalSql = " pmh_pollDate >= '" + startDate  + "' AND pmh_pollDate <=  '" + endDate + "' ";
            }
            else
            {
                // A condition that is never true keeps the table empty while the date range fails
                // validation, instead of showing an unfiltered history.
                tableControlPMH.AdditionalSql = " 1 <> 1";
            }

        }

        protected void btnBack_Click(object sender, System.EventArgs e)
        {
            string returnUrl = Request.QueryString["returnURL"];
            if (!isLocalUrl(returnUrl))
            {
                returnUrl = "~/Devices/Printers/displayGroup.aspx";
            }
            Response.Redirect(returnUrl);
        }

        /// <summary>
        /// Accepts only relative targets: a leading backslash, "//" or "/\" is rejected, and so is
        /// any colon before the first '?' or '#', which would mark a scheme such as "http:". A
        /// colon inside the query, as in "a.aspx?t=1:2", is still allowed.
        /// </summary>
        private static bool isLocalUrl(string url)
        {
            if (string.IsNullOrEmpty(url))
                return false;
            string trimmed = url.Trim();
            if (trimmed.Length == 0 || trimmed[0] == '\\')
                return false;
            if (trimmed[0] == '/' && trimmed.Length > 1 && (trimmed[1] == '/' || trimmed[1] == '\\'))
                return false;
            int end = trimmed.IndexOfAny(new char[] { '?', '#' });
            string path = end >= 0 ? trimmed.Substring(0, end) : trimmed;
            return path.IndexOf(':') < 0;
        }

        #endregion

        #region Private Method(s)

        private void Setup_Page()
        {

            string startDate = formatCanonicalDate(DateTime.Now.AddMonths(-1));
            string endDate = formatCanonicalDate(DateTime.Now);
            // On the first visit the range defaults to the last month up to now; the filter is
            // only blanked if validation has already run and failed.
            if (IsValidated && !this.Page.IsValid)
            {
                tableControlPMH.AdditionalSql = " 1 <> 1";
            }
            else
            {
                tableControlPMH.AdditionalSql = " pmh_pollDate >= '" + startDate + "' AND pmh_pollDate <= '" + endDate + "' ";
            }

            tableControlPMH.TableTitle = LangObject.getString(LangID, "SDE_HISTORY");
            tableControlPMH.SortOption = false;
            tableControlPMH.CheckBoxOption = false;
            tableControlPMH.RadioButtonOption = false;
            tableControlPMH.DetailsOption = false;
            tableControlPMH.EditOption = false;
            tableControlPMH.SearchOption = false;
            tableControlPMH.Mode = GridModes.Embed;
            string historicalDatalink = "<a href=\"../../Administration/Network/statData.aspx\" rel=\"noopener noreferrer\">" +

           LangObject.getString(LangID, "SDE_HISTORICAL_DATA") + "</a>";
            // The translated note carries a {HistoricalData} placeholder that is replaced with a
            // link to the historical data page.
            labelPageCountHistNote.Text = LangObject.getString(LangID, "SDE_USAGE_COUNTER_HISTORY7").Replace("{HistoricalData}", historicalDatalink);
        }

        bool isValid()
        {
            // The page needs at least one of a group, server or directory ID; without any of them
            // the first load redirects to the group list.
            if ((GroupID != null && GroupID.Length > 0) || ((ServerID != null && ServerID.Length > 0)) || (DirectoryID != null && DirectoryID.Length > 0))
            {
                return true;
            }
            else
            {
                return false;
            }

        }

        protected void Page_Load(object sender, System.EventArgs e)
        {
            string urlString = Request.QueryString.ToString();
            if (!Page.IsPostBack)
            {
                
                if (isValid())
                {
                    Setup_Page();
                    
                }
                else
                {
                    Response.Redirect("~/Devices/Printers/displayGroup.aspx");
                }
            }
            else
            {
                // On postback the return URL is rebuilt from the query string with the six date
                // keys dropped and re-added from the current date picker, so the table returns to
                // the range now shown and never carries duplicate sd/sm/sy/ed/em/ey pairs.
                urlString = "";

                foreach (string var in Request.QueryString)
                {
                    if (var != "sd" && var != "sm" && var != "sy" && var != "ed" && var != "em" && var != "ey")
                    {
                        urlString += var + "=" + Server.UrlEncode(Request.QueryString[var]) + "&";
                    }
                }
                DateTime sDate = dateRange1.startDate;
                DateTime eDate = dateRange1.endDate;

                urlString = urlString + "sd=" + sDate.Day.ToString();
                urlString = urlString + "&sm=" + sDate.Month.ToString();
                urlString = urlString + "&sy=" + sDate.Year.ToString();
                urlString = urlString + "&ed=" + eDate.Day.ToString();
                urlString = urlString + "&em=" + eDate.Month.ToString();
                urlString = urlString + "&ey=" + eDate.Year.ToString();

               
                string startDate = formatCanonicalDate(dateRange1.startDate);
                string endDate = formatCanonicalDate(dateRange1.endDate);
                if (IsValidated && !this.Page.IsValid)
                {
                    tableControlPMH.AdditionalSql = " 1 <> 1";
                }
                else
                {
                    tableControlPMH.AdditionalSql = " pmh_pollDate >= '" + startDate + "' AND pmh_pollDate <=  '" + endDate + "' ";
                }
            }
            // On the first load this is the raw incoming query string; on postback it is the
            // rebuilt one.
            tableControlPMH.ReturnURL = "pageCount.aspx?" + urlString;
         }

		

		#region web form designer generated code
		/// <summary>
		/// OnInit
		/// </summary>
		/// <param name="e"></param>
		protected void Page_Init(object sender, System.EventArgs e)
		{
			InitializeComponent();
		}

		private void InitializeComponent() {	}

		#endregion
        protected void Page_PreRender(object sender, System.EventArgs e)
        {

         
        }
        #endregion
    }
}
