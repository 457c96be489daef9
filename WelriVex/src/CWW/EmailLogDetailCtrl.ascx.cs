/*
 * Pages through the email-failure log entries one grid page at a time, with Previous and Next
 * buttons and an "N of M" counter. OnInit reads the starting page from the index query value,
 * takes the entries from the application cache or a fresh query, and binds the grid. The button
 * and pager handlers change PageIndex and rebind, and OnPreRender then sets the counter and button
 * states from the final page. Each data row fills a nested grid with that entry's email details.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.Logging;
using Obrefen.CWW.CWWLib.Entities;
using Obrefen.CWW.Controls;
using LogEntry = Obrefen.CWW.CWWLib.Logging.LogEntry;
using LogEntryDetailEmail = Obrefen.CWW.CWWLib.Logging.LogEntryDetailEmail;

namespace Obrefen.CWW
{
    public partial class Administration_Advanced_EmailLog_EmailLogDetailCtrl : CWWBaseControl
    {
        #region controls

        protected BoundBox EntryBox;
        protected BoundBox_Head BoundBox_Head11;
        protected StyledLabel _LblTotalCount;
        protected StyledButton _BtnPrev;
        protected StyledButton _BtnNext;

        protected BoundBox_Body BoundBox_Body11;
        protected HiddenField _HidPage;
        protected GridView _EntryList;
		#endregion

		#region variables
        /// <summary>
        /// These are the entries bound to the grid, filled in OnInit from the cache or a database
        /// query.
        /// </summary>
        private List<LogEntry> _LogEntries = new List<LogEntry>();

        /// <summary>
        /// This is an application-wide cache key. The email log list page uses the same string, so
        /// both read and write one cached list.
        /// </summary>
        private const string _SessionCache = "EmailLOGENTRIES";
        /// <summary>
        /// Holds the starting page from the index query value and defaults to the first page.
        /// </summary>
        private int _LogEntryIndex = 0;
        #endregion
        
        #region event handlers

        protected override void OnPreRender(EventArgs e)
        {
            // Runs after all click and paging handlers, so it sees the final page. For example,
            // PageIndex 0 with PageCount 5 shows the localized form of 1 of 5, disables Prev and
            // enables Next.
            _LblTotalCount.Text = string.Format(getString("SDE_FMTSTR_OF_FMTSTR1"), (_EntryList.PageIndex + 1).ToString(), _EntryList.PageCount);
            _BtnNext.Enabled = _EntryList.PageIndex < _EntryList.PageCount - 1;
            _BtnPrev.Enabled = _EntryList.PageIndex > 0;

            base.OnPreRender(e);
        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            if (Request.QueryString["index"] != null)
            {
                // A non-numeric index throws here. The parsed number is used directly as the grid
                // page index.
                _LogEntryIndex = Int32.Parse((Request.QueryString["index"]));
            }

            // The query index is applied only on the first request. On postbacks the grid's own
            // saved page is used instead.
            if (!this.Page.IsPostBack)
            {
                _EntryList.PageIndex = _LogEntryIndex;
            }

            _BtnPrev.Click += new EventHandler(_BtnPrev_Click);
            _BtnNext.Click += new EventHandler(_BtnNext_Click);

            // The list is cached for three minutes with an absolute expiry and no sliding expiry.
            // Within that window every request reuses it instead of querying again.
            if (Cache[_SessionCache] == null)
            {
                //Get log entries only for email failures
                List<LogEntryTypes> entryTypes = new List<LogEntryTypes>();
                entryTypes.Add(LogEntryTypes.EmailFailure);
                _LogEntries = LogEntry.GetByLogEntryTypeIDs(entryTypes, Dsn);
                Cache.Insert(_SessionCache, _LogEntries, null, DateTime.Now.AddMinutes(3), TimeSpan.Zero);
            }
            else
            {
                _LogEntries = (List<LogEntry>)Cache[_SessionCache];
            }

            _EntryList.PageIndexChanging += new GridViewPageEventHandler(_EntryList_PageIndexChanging);
            _EntryList.PageIndexChanged += new EventHandler(_EntryList_PageIndexChanged);
            _EntryList.RowDataBound += new GridViewRowEventHandler(_EntryList_RowDataBound);
            // Binding on every request makes the rows and PageCount exist before the paging
            // handlers and OnPreRender read them.
            _EntryList.DataSource = _LogEntries;
            _EntryList.DataBind();



        }

        /// <summary>
        /// Next button event
        /// Show the page that is next of the current page. 
        /// If current page is the last page, then do nothing
        /// </summary>
        /// <param name="sender">
        /// A <see cref="System.Object"/> containing the event source
        /// </param>
        /// <param name="e">
        /// A <see cref="System.EventArgs"/> containing the event source
        /// </param>
        private void _BtnNext_Click(object sender, EventArgs e)
        {
            if (_EntryList.PageIndex < _EntryList.PageCount)
            {
                // The grid shows the new page only after the rebind that follows.
                _EntryList.PageIndex++;
                _EntryList.DataBind();
            }
        }



        /// <summary>
        /// Prev button event
        /// Show the page that is previous of the current page.
        /// If current page is the first page, then do nothing.
        /// </summary>
        /// <param name="sender">
        /// A <see cref="System.Object"/> containing the event source
        /// </param>
        /// <param name="e">
        /// A <see cref="System.EventArgs"/> containing the event source
        /// </param>
        private void _BtnPrev_Click(object sender, EventArgs e)
        {
            if (_EntryList.PageIndex > 0)
            {
                _EntryList.PageIndex--;
                _EntryList.DataBind();
            }

        }

        /// <summary>
        /// Page Index change event
        /// Recount the new index of the current page and refresh the view
        /// </summary>
        /// <param name="sender">
        /// A <see cref="System.Object"/> containing the event source
        /// </param>
        /// <param name="e">
        /// A <see cref="System.EventArgs"/> containing the event source
        /// </param>
        private void _EntryList_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // A GridView bound through DataSource, rather than through a data source control, must
            // handle this event. This handler applies the requested index and rebinds.
            _EntryList.PageIndex = e.NewPageIndex;
            _EntryList.DataBind();
        }

        /// <summary>
        ///  Page Index change event handled, we don't need to do more here
        /// </summary>
        /// <param name="sender">
        /// A <see cref="System.Object"/> containing the event source
        /// </param>
        /// <param name="e">
        /// A <see cref="System.EventArgs"/> containing the event source
        /// </param>
        void _EntryList_PageIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Row Data Bind Event
        /// Add data to the grid view for different page
        /// </summary>
        /// <param name="sender">
        /// A <see cref="System.Object"/> containing the event source
        /// </param>
        /// <param name="e">
        /// A <see cref="System.EventArgs"/> containing the event source
        /// </param>
        void _EntryList_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            // Header, footer and pager rows carry no LogEntry, so only data rows are handled.
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                LogEntry entry = (LogEntry)e.Row.DataItem;
                // The nested grid comes from the row template. If the template has no _Message
                // control, the row is left unchanged.
                GridView email = (GridView)e.Row.FindControl("_Message");
                if (email != null)
                {
                    // Each bound data row runs its own detail query, keyed by that entry's
                    // LogEntryID.
                    email.DataSource = LogEntryDetailEmail.GetByLogEntryID(entry.LogEntryID, Dsn);
                    email.DataBind();
                }
            }
        }

        #endregion
    }
}
