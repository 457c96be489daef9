#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI.WebControls;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.Entities;
using Obrefen.CWW.CWWLib.Logging;
using Obrefen.CWW.Controls;
using LogEntry = Obrefen.CWW.CWWLib.Logging.LogEntry;

#endregion

namespace Obrefen.CWW
{
    public partial class Administration_Advanced_data_auditLog : CWWBasePage
    {
        private List<LogEntry> _LogEntries = new List<LogEntry>();

        #region "Page init, load,..."

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            // add page control eventhandelers here.
            _BtnBack.Click += _BtnBack_Click;
            _AuditLog.HeaderStyle.CssClass = "EmailAuditGridHeader";
            (Master as MasterPages_MasterContent).SelectedTopButton = "Admin";
            (Master as MasterPages_MasterContent).SelectedLeftNodeData = "AuditLog";
            (Master as MasterPages_MasterContent).SelectedLeftItem = Request.Path;
            // The shared "LOGENTRIES" cache entry is refetched on every first visit, so a fresh
            // page load always shows current entries; postbacks reuse the cached list for up to
            // three minutes.
            if (Cache["LOGENTRIES"] == null || !Page.IsPostBack)
            {
                List<LogEntryTypes> lg = new List<LogEntryTypes>();
                lg.Add(LogEntryTypes.AddedPrinter);
                lg.Add(LogEntryTypes.DeletedPrinter);
                lg.Add(LogEntryTypes.ModifiedPrinter);
                lg.Add(LogEntryTypes.ModifiedPrinterDetails);
                lg.Add(LogEntryTypes.ModifiedPrinterLogical);

                // Only printer add, delete and modify entry types are loaded; the detail control
                // builds the same list and both must stay in step, since they share one cache key.
                _LogEntries = LogEntry.GetByLogEntryTypeIDs(lg, GlobalSettings.getInstance().Dsn);
                // Absolute three-minute expiry with no sliding window; the detail control reads
                // this same entry, so its row indexes refer to this list's order.
                Cache.Insert("LOGENTRIES", _LogEntries, null, DateTime.Now.AddMinutes(3), TimeSpan.Zero);
            }
            else
                _LogEntries = (List<LogEntry>)Cache["LOGENTRIES"];

            _AuditLog.Sorting += _AuditLog_Sorting;

            // Binding happens in OnInit on every request, before view state is loaded, so the grid
            // always shows the unsorted list until a Sorting event rebinds it.
            _AuditLog.TotalCount = _LogEntries.Count;
            _AuditLog.DataSource = _LogEntries;
            _AuditLog.DataBind();

            // This runs on every request, postbacks included, so a click on "Created" is always
            // treated as the second click on the current column and flips to Ascending first.
            ViewState["SortExpression"] = "Created";
            ViewState["SortDirection"] = SortDirection.Descending.ToString();
        }

        #endregion

        public string returnURL
        {
            get { return MimeZo.SecurityProvider.SecurityCommon.Escape( Request.Url.LocalPath); }
        }

        #region "Control eventhandlers "

        private void _BtnBack_Click(object sender, EventArgs e)
        {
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
            // Backslashes and control characters are refused because browsers may read them as
            // part of a host, turning a path into an off-site redirect.
            if (string.IsNullOrEmpty(url) || url.IndexOf('\\') >= 0 || url.Any(char.IsControl))
                return false;
            if (url.StartsWith("~/"))
                url = url.Substring(1);
            // A single leading slash means a same-site path; "//" is protocol-relative and would
            // leave the site.
            return url.StartsWith("/") && !url.StartsWith("//");
        }

        private void _AuditLog_Sorting(object sender, GridViewSortEventArgs e)
        {
            // Clicking the column already sorted reverses its direction; a new column keeps the
            // direction the grid supplies.
            if (!string.IsNullOrEmpty((string)ViewState["SortExpression"]) &&
                 (string)ViewState["SortExpression"] == e.SortExpression &&
                 !string.IsNullOrEmpty((string)ViewState["SortDirection"]))
            {
                if ((string)ViewState["SortDirection"] == SortDirection.Ascending.ToString())
                    e.SortDirection = SortDirection.Descending;
                else
                    e.SortDirection = SortDirection.Ascending;
            }
            // Sorts the list already loaded, not the database, so the result is as fresh as the
            // cache entry.
            _AuditLog.DataSource = GridviewHelper.Sort<LogEntry>(_LogEntries, e.SortExpression + " " + e.SortDirection).ToList();
            _AuditLog.DataBind();

            ViewState["SortExpression"] = e.SortExpression;
            ViewState["SortDirection"] = e.SortDirection.ToString();
        }

        #endregion
    }
}
