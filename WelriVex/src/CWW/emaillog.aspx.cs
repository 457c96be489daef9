/*
 * Lists email-failure log entries in a sortable grid and offers a Back button. OnInit queries the
 * database on a first request, and on postbacks reuses the shared application cache while it
 * lasts. It then binds the entries and seeds the sort state in view state. The Sorting handler
 * flips the direction when the same column is clicked again, sorts the list through GridviewHelper
 * and rebinds. Back goes to a local ReturnUrl or else to the tool administration page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Caching;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Obrefen.CWW.CWWLib;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.Controls;
using Obrefen.CWW.CWWLib.Logging;
using Obrefen.CWW.CWWLib.Entities;
using LogEntry = Obrefen.CWW.CWWLib.Logging.LogEntry;

namespace Obrefen.CWW
{
    public partial class Administration_Advanced_EmailLog : CWWBasePage
    {
        #region controls

        protected StyledLabel _Header;
        protected BoundBox BoundBox1;
        protected BoundBox_Head BoundBox_Head1;
        protected BoundBox_Body BoundBox_Body1;
        protected CWWGridview _EmailLog;
        protected ButtonContainer ButtonContainer1;
        protected StyledButton _BtnBack;
        #endregion

		#region variables
		private List<LogEntry> _LogEntries = new List<LogEntry>();

		/// <summary>
		/// This key string is shared with the email log detail control, so a fresh load here also
		/// replaces the list that control reads.
		/// </summary>
		private const string _SessionCache = "EmailLOGENTRIES";
        #endregion

        #region properties
        /// <summary>
        /// Get current URL escaped
        /// </summary>
        public string returnURL
        {
            get
            {
                // Only the path is used; the query string of the current request is left out.
                return MimeZo.SecurityProvider.SecurityCommon.Escape(Request.Url.LocalPath);
            }
        }
        #endregion

        #region event handlers

        /// <summary>
        /// Add event and initiate layout
        /// </summary>
        /// <param name="e">
        /// A <see cref="System.EventArgs"/> containing the event source
        /// </param>
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            _BtnBack.Click += new EventHandler(_BtnBack_Click);
            _EmailLog.HeaderStyle.CssClass = "EmailAuditGridHeader";
            ((MasterPages_MasterContent)(Master)).SelectedTopButton = "Admin";
            ((MasterPages_MasterContent)(Master)).SelectedLeftNodeData = "EmailLog";
            ((MasterPages_MasterContent)(Master)).SelectedLeftItem = System.Web.HttpContext.Current.Request.Path.ToString();
            
            // A first request always queries, so opening the page shows current entries. Postbacks
            // reuse the cached list unless its three-minute absolute lifetime has ended.
            if ((Cache[_SessionCache] == null) || !Page.IsPostBack)
            {
                List<LogEntryTypes> entryTypes = new List<LogEntryTypes>();
                entryTypes.Add(LogEntryTypes.EmailFailure);
                _LogEntries = LogEntry.GetByLogEntryTypeIDs(entryTypes, Dsn);
                Cache.Insert(_SessionCache, _LogEntries, null, DateTime.Now.AddMinutes(3), TimeSpan.Zero);
            }
            else
            {
                _LogEntries = (List<LogEntry>)Cache[_SessionCache];
            }

            _EmailLog.Sorting += new GridViewSortEventHandler(_EmailLog_Sorting);
            // The count comes from the full list, not from the rows on the current page.
            _EmailLog.TotalCount = _LogEntries.Count;

            _EmailLog.DataSource = _LogEntries;
            _EmailLog.DataBind();
            // Starting sort state that the Sorting handler compares against when a column header
            // is clicked.
            ViewState["SortExpression"] = "Created";
            ViewState["SortDirection"] = SortDirection.Descending.ToString();
        }

        /// <summary>
        /// Back Button event, go back to the page that user enter this page.
        /// </summary>
        /// <param name="sender">
        /// A <see cref="System.Object"/> containing the event source
        /// </param>
        /// <param name="e">
        /// A <see cref="System.EventArgs"/> containing the event target
        /// </param>
        private void _BtnBack_Click(object sender, EventArgs e)
        {
            // A ReturnUrl that fails the local check falls back to the tool administration page.
            if (Request.QueryString["ReturnUrl"] != null && IsLocalUrl(Request.QueryString["ReturnUrl"]))
            {
                Response.Redirect(Request.QueryString["ReturnUrl"]);
            }
            else
            {
                Response.Redirect(Page.ResolveUrl("~/Administration/toolAdmin.aspx"));
            }
        }

        private static bool IsLocalUrl(string url)
        {
            if (String.IsNullOrEmpty(url) || url.StartsWith("//") || url.StartsWith("/\\") || url.StartsWith("\\"))
            {
                return false;
            }
            Uri absolute;
            return !Uri.TryCreate(url, UriKind.Absolute, out absolute);
        }

        /// <summary>
        /// Sorting Event for the list
        /// </summary>
        /// <param name="sender">
        /// A <see cref="System.Object"/> containing the event source
        /// </param>
        /// <param name="e">
        /// A <see cref="System.Web.UI.WebControls.GridViewSortEventArgs"/> containing the event target
        /// </param>
        void _EmailLog_Sorting(object sender, GridViewSortEventArgs e)
        {
            // Are we changing sort directions?
            if (!String.IsNullOrEmpty((string)ViewState["SortExpression"]) && (string)ViewState["SortExpression"] == e.SortExpression
                && !String.IsNullOrEmpty((string)ViewState["SortDirection"]))
            {
                // Clicking the same column again flips the stored direction: Created stored as
                // Ascending becomes Descending, and the reverse. A different column keeps the
                // direction the grid supplied.
                if ((string)ViewState["SortDirection"] == SortDirection.Ascending.ToString())
                {
                    e.SortDirection = SortDirection.Descending;
                }
                else
                {
                    e.SortDirection = SortDirection.Ascending;
                }
            }
            //Rebind the grid to use the newly sorted entities, 
            _EmailLog.DataSource = GridviewHelper.Sort(_LogEntries, e.SortExpression + " " + e.SortDirection.ToString()).ToList();
            // Binds the list sorted by column and direction joined with a space, such as Created
            // Descending.
            _EmailLog.DataBind();
            // Update the indicators to reflect this sort
            ViewState["SortExpression"] = e.SortExpression;
            // Stored after the sort, so the next click on the same column flips from this
            // direction.
            ViewState["SortDirection"] = e.SortDirection.ToString();
        }
        #endregion

    }
}
