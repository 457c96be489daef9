using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;

using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.Logger;
using System.Diagnostics;

namespace Obrefen.CWW
{
	/// <summary>
	/// Summary description for adminAppEventLog.
	/// </summary>
    public class adminAppEventLog : CWWBasePage
	{
        protected MasterPageAdmin MasterPage;

        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel label_server_status;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btn_refresh;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btn_clear_log;

        protected System.Web.UI.WebControls.TableRow tr_no_log;
        protected System.Web.UI.WebControls.TableRow tr_log;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledHyperLink label_type;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledHyperLink label_date;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledHyperLink label_source;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledHyperLink label_category;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledHyperLink label_event;
        protected System.Web.UI.WebControls.Repeater rep_log;

        protected System.Web.UI.WebControls.TableRow tr_pager_separator;
        protected System.Web.UI.WebControls.TableRow tr_pager;
        protected System.Web.UI.WebControls.TableCell tc_pager;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton but_left_arrow;
        protected System.Web.UI.WebControls.DropDownList drop_current_page;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel label_total_pages;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton but_right_arrow;
        protected System.Web.UI.WebControls.Image Image9;
        protected System.Web.UI.WebControls.DropDownList drop_per_page;
        protected System.Web.UI.WebControls.Image Image10;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel label_total_number;

        /// <summary>
        /// Remembers the direction of the last sort click for SetSortIcon on this request only; it
        /// is not persisted, so getEventDataTable recovers it from the stored view's Sort string.
        /// </summary>
        protected bool _bSortAsc = false;
        /// <summary>
        /// Set as an out value by getEventLog; stays true when the log is served from session, so
        /// the "only most recent" notice shows only after a fresh fetch that was capped.
        /// </summary>
        protected bool boolGotAllEvents = true;

        public adminAppEventLog()
        {
            this.Page.Init += new System.EventHandler(Page_Init);
        }

        #region web event handlers
        protected void btn_clear_log_click(Object sender, EventArgs e)
        {
            Response.Redirect("adminAppEventLogClear.aspx");
        }

        protected void btn_refresh_click(Object sender, EventArgs e)
        {
            setupPage(true, true);
        }

        protected void but_left_arrow_click(Object sender, EventArgs e)
        {
            if (drop_current_page.SelectedIndex > 0)
            {
                drop_current_page.SelectedIndex--;
                setupPage(false, false);
            }
        }

        protected void but_right_arrow_click(Object sender, EventArgs e)
        {
            if (drop_current_page.SelectedIndex + 1 < drop_current_page.Items.Count)
            {
                drop_current_page.SelectedIndex++;
                setupPage(false, false);
            }
        }

        protected void drop_current_page_changed(Object sender, EventArgs e)
        {
            setupPage(false, false);
        }

        protected void sort_type_click(Object sender, EventArgs e)
        {
            sortLog("log_type");
            SetSortIcon(sender as StyledHyperLink);
        }

        protected void sort_date_click(Object sender, EventArgs e)
        {
            sortLog("log_date");
            SetSortIcon(sender as StyledHyperLink);
        }

        protected void sort_source_click(Object sender, EventArgs e)
        {
            sortLog("log_source");
            SetSortIcon(sender as StyledHyperLink);
        }

        protected void sort_category_click(Object sender, EventArgs e)
        {
            sortLog("log_category");
            SetSortIcon(sender as StyledHyperLink);
        }

        protected void sort_event_click(Object sender, EventArgs e)
        {
            sortLog("log_event");
            SetSortIcon(sender as StyledHyperLink);
        }

        /// <summary>
        /// Toggles the sort on the session-cached table: a new column starts ascending, except
        /// log_date which starts descending so the newest entries come first; clicking the same
        /// column again flips direction.
        /// </summary>
        protected void sortLog(string strSortColumn)
        {
            DataTable logTable = null;
            if (SecurityCommon.GetFromSessionContainer<DataTable>(Session["adminAppEventLogTable"]) != null)
            {
                logTable = SecurityCommon.GetFromSessionContainer<DataTable>(Session["adminAppEventLogTable"]);
            }
            else
            {
                // Redirect ends the request, so the code below never runs with a null table.
                Response.Redirect("adminAppEventLog.aspx");
            }

            if (logTable != null)
            {
                //log_date needs to reverse logic about descending vs ascending.
                if (logTable.DefaultView.Sort.IndexOf(strSortColumn) < 0)
                {
                    if (strSortColumn == "log_date")
                    {
                        logTable.DefaultView.Sort = strSortColumn + " DESC";
                        _bSortAsc = false;
                    }
                    else
                    {
                        logTable.DefaultView.Sort = strSortColumn + " ASC";
                        _bSortAsc = true;
                    }
                }
                else if (logTable.DefaultView.Sort.IndexOf(strSortColumn + " ASC") >= 0)
                {
                    logTable.DefaultView.Sort = strSortColumn + " DESC";
                    _bSortAsc = false;
                }
                else
                {
                    logTable.DefaultView.Sort = strSortColumn + " ASC";
                    _bSortAsc = true;
                }
            }

            // The DefaultView's Sort travels with the stored table; getEventDataTable reads it
            // back to restore the sort and its icon after a refresh.
            Session["adminAppEventLogTable"] = SecurityCommon.SaveToSessionContainer(logTable);
            
            // Rebuilds the page drop because a new order keeps the page count but the page
            // contents change.
            setupPage(false, true);
        }

        /// <summary>
        /// Turns the header link text into a format string with the original text as its argument,
        /// so the sort arrow image follows the localized title.
        /// </summary>
        protected void SetSortIcon(Obrefen.Gardetra.WidgetsServerControls.StyledHyperLink linkTitle)
        {
            if (linkTitle == null)
                return;
            StringBuilder sbLinkTitle = new StringBuilder("{0}<img border=\"0\" src=\"");
            if (_bSortAsc)
                sbLinkTitle.Append(this.ResolveUrl("~/images/icon_sort_up.gif"));
            else
                sbLinkTitle.Append(this.ResolveUrl("~/images/icon_sort_dn.gif"));
            sbLinkTitle.Append("\">");
            linkTitle.TextFormatArgs = linkTitle.Text;
            linkTitle.LocalizeTextFormatArgs = true;
            linkTitle.Text = sbLinkTitle.ToString();
        }

        protected void drop_per_page_changed(Object sender, EventArgs e)
        {
            string numEvents = drop_per_page.SelectedItem.Value;

            // The per-page value is remembered in a cookie so it survives across visits; it is
            // read back through getEventsPerPageFromCookie on the first load.
            HttpCookie cookieEventsPerPage = new HttpCookie(C_EVENTSPERPAGE, MimeZo.SecurityProvider.SecurityCommon.Escape(numEvents));
			// The 30-day expiry is set only when the session's HttpCookieSSL flag is false;
			// otherwise the cookie ends with the browser session.
			if (HttpContext.Current != null && !SecurityCommon.GetFromSessionContainer<bool>(HttpContext.Current.Session["HttpCookieSSL"])) {
				cookieEventsPerPage.Expires = DateTime.Now.AddDays(30);
			}
            cookieEventsPerPage.Secure = System.Web.HttpContext.Current.Request.IsSecureConnection;
            cookieEventsPerPage.HttpOnly = true;
            Response.Cookies.Add(cookieEventsPerPage);

            // Page numbering depends on the page size, so the old page list is dropped before
            // setupPage rebuilds it.
            drop_current_page.Items.Clear();
            setupPage(false, true);
        }
        #endregion


        #region helper functions
        /// <summary>
        /// Returns true when entries are ready to show. With a fresh fetch it reloads up to 1000
        /// entries and reapplies the sort stored with the previous session table; otherwise it
        /// returns the session table as is, which may be null.
        /// </summary>
        protected bool getEventDataTable(bool boolGetFreshEventLog, out DataTable logTable)
        {
            bool boolGotLockAndEventLogEntries = false; 

            logTable = null;
            if (boolGetFreshEventLog)
            {
                bool boolGotLock = false;
                
                string strSortAsc = LangObject.getString(LangID, "SDE_NONE");

                // Set the sort AFTER we have called getEventLog
                string sortString = "log_date DESC";
                string sortColumnUsedLast = "log_date";

                if (SecurityCommon.GetFromSessionContainer<DataTable>(Session["adminAppEventLogTable"]) != null)
                {
                    DataTable logTablePrevious = SecurityCommon.GetFromSessionContainer<DataTable>(Session["adminAppEventLogTable"]);

                    if (logTablePrevious != null)
                    {
                        //get previous sort for this page
                        sortString = logTablePrevious.DefaultView.Sort;
                        if (sortString.Length > 0)
                        {
                            //Strip off asc or desc to show the column that has been used to sort on the event log.
                            sortColumnUsedLast = sortString.Substring(0, sortString.IndexOf(" "));
                        }
                        else
                        {
                            _bSortAsc = false;
                            SetSortIcon(label_date);
                            sortString = "log_date DESC";
                        }

                        // Tested with > 0 because "ASC" never starts the string; the column name
                        // always comes first.
                        if (sortString.IndexOf("ASC") > 0)
                            _bSortAsc = true;
                        else
                            _bSortAsc = false;

                        if (sortColumnUsedLast == "log_type")
                            SetSortIcon(label_type);
                        else if (sortColumnUsedLast == "log_source")
                            SetSortIcon(label_source);
                        else if (sortColumnUsedLast == "log_category")
                            SetSortIcon(label_category);
                        else if (sortColumnUsedLast == "log_event")
                            SetSortIcon(label_event);
                        else
                            SetSortIcon(label_date);
                    }

                }
                else
                {
                    _bSortAsc = false;
                    SetSortIcon(label_date);
                    sortString = "log_date DESC";
                }

                try
                {
                    // Fetches from the local machine's Application log, capped at 1000 entries;
                    // the sort text passed here is the localized SDE_NONE string, and the wanted
                    // sort is applied afterwards.
                    Obrefen.CWW.CWWLib.Logger.RetrieveEventlogs.getEventLog(".", "Application", Obrefen.CWW.CWWLib.Common.appEventLogSourceNames(GS), strSortAsc, 1000, 0, out logTable, out boolGotLock, out boolGotAllEvents);

                    translateLog(logTable); // Translates the log types from the English names -> localized names
                }
                catch (Exception ex)
                {
                    try
                    {
                        ErrorLog.getInstance().logError("getEventDataTable recieved exception. ", ex);
                    }
                    catch
                    {
                        // Only if logging itself fails does the original exception propagate;
                        // otherwise the failure is treated as not getting the lock.
                        throw ex;
                    }
                    boolGotLock = false;
                }

                // Without the lock, the result stays false even if logTable was filled, and
                // setupPage shows the cannot-access message.
                if (boolGotLock)
                {
                    boolGotLockAndEventLogEntries = true;
                    if (logTable != null)
                    {
                        logTable.DefaultView.Sort = sortString;
                    }
                }
            }
            else
            {
                //ASSERT boolGetFreshEventLog will never equal true, because user may still need to timeout for some ammount of time between getting the lock, before the page is set up.
                logTable = SecurityCommon.GetFromSessionContainer<DataTable>(Session["adminAppEventLogTable"]);
                boolGotLockAndEventLogEntries = true;
            }
            
            return boolGotLockAndEventLogEntries;
        }

        private void translateLog(DataTable logTable)
        {
            foreach (DataRow logRow in logTable.Rows)
            {
                logRow["log_type"] = translateLogType(logRow["log_type"].ToString());
            }
        }

        private string translateLogType(string logEntryTypeString)
        {
            // Enum.Parse throws if the stored type text is not an EventLogEntryType name, which
            // sends the whole fetch into the catch above.
            EventLogEntryType logEntryType = (EventLogEntryType)Enum.Parse(typeof(EventLogEntryType), logEntryTypeString);
            string translationKey = "SDE_INFORMATION";
            switch (logEntryType)
            {
                case EventLogEntryType.Error:
                    translationKey = "SDE_ERROR";
                    break;
                case EventLogEntryType.Warning:
                    translationKey = "SDE_WARNING";
                    break;
                case EventLogEntryType.Information:
                    translationKey = "SDE_INFORMATION";
                    break;
                default:
                    translationKey = "SDE_INFORMATION";
                    break;
            }

            return LangObject.getString(LangID, translationKey);
        }


        /// <summary>
        /// boolGetFreshEventLog rereads the event log; boolClearCurrentPageDrop rebuilds the page
        /// list and may select the page given in the query string.
        /// </summary>
        private void setupPage(bool boolGetFreshEventLog, bool boolClearCurrentPageDrop)
        {
            //CR469390
            btn_clear_log.Visible = false;

            // Get the number of displayed events. We have cached this in a persistent cookie.
            //When the page is entered for the first time, the cookie value in null
            //
            int eventsPerPage = Int32.Parse("25");
            // On first load the page size comes from the cookie; if the cookie value is missing or
            // cannot be parsed, it falls back to 25.
            if (!this.Page.IsPostBack)
            {
                //check perpage cookie
                try
                {
                    eventsPerPage =
                        Convert.ToInt32(CWWBasePage.getEventsPerPageFromCookie());
                }
                catch (InvalidCastException)
                {
                    eventsPerPage = Convert.ToInt32("25");
                }
                catch (FormatException)
                {
                    eventsPerPage = Convert.ToInt32("25");
                }
                catch (OverflowException)
                {
                    eventsPerPage = Convert.ToInt32("25");
                }
                catch (ArgumentException)
                {
                    eventsPerPage = Convert.ToInt32("25");
                }
            }
            else
            {
                if (drop_per_page.SelectedIndex >= 0)
                {
                    //if the page was a postback - use the current perpage
                    eventsPerPage = Int32.Parse(drop_per_page.SelectedItem.Value);
                }
            }

            //select the drop for events per page
            for (int i = 0; i < drop_per_page.Items.Count; i++)
            {
                if (drop_per_page.Items[i].Value == eventsPerPage.ToString())
                {
                    drop_per_page.SelectedIndex = i;
                    break;
                }
            }

            // Get the event log
            //
            label_server_status.Visible = false;
            DataTable logTable;
            bool boolGotLockAndEventLogEntries = false;
            boolGotLockAndEventLogEntries = getEventDataTable(boolGetFreshEventLog, out logTable);
            
            // A missing session table, for example after a timeout, forces a fresh fetch.
            if(logTable == null)
            {
                boolGotLockAndEventLogEntries = getEventDataTable(true, out logTable);
            }

            int totalPage, i2, iPage;
            if (boolGotLockAndEventLogEntries && logTable != null && logTable.Rows != null)
            {
                // Set the total pages. 
                //
                totalPage = 1;
                if (logTable.Rows.Count > eventsPerPage)
                {
                    // Ceiling division, e.g. 101 rows at 25 per page gives 4 + 1 = 5 pages; 0 to
                    // 25 rows stay at 1 page.
                    totalPage = logTable.Rows.Count / eventsPerPage;

                    // Add a record for the remainder
                    //
                    if (logTable.Rows.Count % eventsPerPage != 0)
                        totalPage++;
                }
                label_total_pages.Text = totalPage.ToString();

                // SetUp the current page Drop
                //
                if (boolClearCurrentPageDrop)
                {
                    drop_current_page.Items.Clear();
                    for (i2 = 1; i2 <= totalPage; i2++)
                        drop_current_page.Items.Add(new ListItem(i2.ToString(), i2.ToString()));

                    // Get the current page from querystring
                    //
                    if (Request.QueryString["page"] != null &&
                        totalPage >= Convert.ToInt32(Request.QueryString["page"].ToString()))
                    {
                        drop_current_page.SelectedValue = Request.QueryString["page"];
                    }
                }

                // Enable/Disable the arrows as appropriate
                //
                but_left_arrow.Enabled = true;
                but_right_arrow.Enabled = true;
                iPage = 1;
                if (drop_current_page.SelectedIndex >= 0)
                {
                    iPage = Int32.Parse(drop_current_page.SelectedItem.Value);
                    if (iPage <= 1)
                        but_left_arrow.Enabled = false;
                    if (iPage >= totalPage)
                        but_right_arrow.Enabled = false;
                }

                // Total records
                //
                label_total_number.Text = logTable.Rows.Count.ToString();

                //	Save the table as a session object
                //
                Session["adminAppEventLogTable"] = SecurityCommon.SaveToSessionContainer(logTable);

                if (logTable.Rows.Count > 0)
                {
                    tr_no_log.Visible = false;
                    btn_clear_log.Enabled = true;     //if still alive then until told otherwise its enabled
                    tr_log.Visible = true;
                    tr_pager_separator.Visible = true;
                    tr_pager.Visible = true;

                    // Write out the events
                    rep_log.DataSource = GetPageData(logTable.DefaultView, iPage, eventsPerPage);
                    rep_log.DataBind();
                }
                else
                {
                    //No log entries.
                    tr_no_log.Visible = true;
                    btn_clear_log.Enabled = false;
                    tr_log.Visible = false;
                    tr_pager_separator.Visible = false;
                    tr_pager.Visible = false;
                }
                if (!boolGotAllEvents)
                {
                    //indicate only a subset of event log entries were returned to avoid excessive timeouts
                    label_server_status.Visible = true;
                    label_server_status.Text = "<br>" + genErrorText(LangObject.getString(LangID, "SDE_ONLY_MOST_RECENT"), IconType.Information);
                }
                else
                {
                    //did not need label_server_status
                    label_server_status.Visible = false;
                }
            }
            else if (logTable != null && logTable.Rows == null)
            {
                tr_no_log.Visible = true;
                btn_clear_log.Enabled = false;
                tr_log.Visible = false;
                tr_pager_separator.Visible = false;
                tr_pager.Visible = false;
            }
            else
            {
                tr_no_log.Visible = true;

                btn_clear_log.Enabled = false;
                tr_log.Visible = false;
                tr_pager_separator.Visible = false;
                tr_pager.Visible = false;

                label_server_status.Visible = true;
                 
                string cannotAcccessSystemEventLogMsg  = LangObject.getString(LangID, "SDE_CANNOT_ACCESS_SYSTEM");
                // Version 6.0 or later adds the extra hint string to the message.
                if (System.Environment.OSVersion.Version.CompareTo(new Version("6.0.0")) >= 0)
                {
                    cannotAcccessSystemEventLogMsg = cannotAcccessSystemEventLogMsg  + " " +  getString("SDE_ON_WINDOWS_VISTA");
                }
                label_server_status.Text = "<br>" + genErrorText(cannotAcccessSystemEventLogMsg, IconType.Error);
            }
        }
        #endregion


        #region misc property
        /// <summary>
        /// Falls back to 1 when the drop is empty or its value fails to parse; TryParse writes 0 on
        /// failure, which is then returned.
        /// </summary>
        protected int CurrentPage
        {
            get
            {
                int page = 1;
                if (drop_current_page.Items.Count > 0)
                    Int32.TryParse(drop_current_page.SelectedItem.Value, out page);
                return page;
            }
        }
        #endregion


        #region helper functions
        /// <summary>
        /// Walks the whole view to keep only the rows of one page; for page 3 at 25 per page that
        /// is view rows 50 to 74. The order follows the view's current Sort.
        /// </summary>
        private ArrayList GetPageData(DataView logView, int currentPage, int intNumEntriesPerPage)
        {
            ArrayList arrayListPageData = new ArrayList();

            // Find the range of items to return
            //
            IEnumerator itr = logView.GetEnumerator();
            int iLower = ((currentPage - 1) * intNumEntriesPerPage);
            int iUpper = iLower + intNumEntriesPerPage - 1;
            int iRow = 0;
            while (itr.MoveNext())
            {
                if (iRow >= iLower && iRow <= iUpper)
                    arrayListPageData.Add(itr.Current);
                iRow++;
            }
            return arrayListPageData;
        }
        #endregion


		#region Web Form Designer generated code
        /// <summary>
        /// Handles the Load event of the Page control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!CWWPro)
            {
                Response.Redirect(this.Page.ResolveUrl("~/home.aspx"));
            }

            if (!this.Page.IsPostBack)
            {
                // Returning from detail or cancel reuses the session table so the sort and page
                // position are kept; otherwise the log is fetched fresh.
                if (Request.QueryString["fromDetail"] == null)		// Not from the detail page
                    setupPage(true, true);
                else
                    setupPage(false, true);
            }

            this.Page.DataBind();
        }


        /// <summary>
        /// Handles the Init event of the Page control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void Page_Init(object sender, EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
        }


        /// <summary>
        /// Initializes the component.
        /// </summary>
        private void InitializeComponent()
        {
        }

		#endregion
    }
}
