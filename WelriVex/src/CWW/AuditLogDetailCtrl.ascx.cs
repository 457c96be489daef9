using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using Obrefen.CWW;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.Entities;
using Obrefen.CWW.CWWLib.Logging;
using Obrefen.CWW.Controls;
using Obrefen.Gardetra.WidgetsServerControls;
using LogEntry = Obrefen.CWW.CWWLib.Logging.LogEntry;
using LogEntryDetailChange = Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange;

namespace Obrefen.CWW
{
    public partial class Administration_Advanced_AuditLog_AuditLogDetailCtrl : CWWBaseControl
    {
        private List<LogEntry> _LogEntries = new List<LogEntry>();
        private int _LogEntryIndex = 0;

        #region "Page init, load,..."

        protected override void OnPreRender(EventArgs e)
        {
            // PageIndex is zero-based; the label shows it one-based, e.g. index 0 of 5 pages reads
            // "1 of 5".
            _LblTotalCount.Text = string.Format(getString("SDE_FMTSTR_OF_FMTSTR1"), (_EntryList.PageIndex + 1).ToString(), _EntryList.PageCount);
            _BtnNext.Enabled = _EntryList.PageIndex < (_EntryList.PageCount - 1);
            _BtnPrev.Enabled = _EntryList.PageIndex > 0;
            base.OnPreRender(e);
        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            if (Request.QueryString["index"] != null)
            {
                // "index" selects which entry to show first; int.Parse throws on a non-numeric
                // value.
                _LogEntryIndex = int.Parse(Request.QueryString["index"]);
            }

            // The query index is applied only on the first load; afterwards the grid's own page
            // index carries over postbacks.
            if (!Page.IsPostBack)
            {
                _EntryList.PageIndex = _LogEntryIndex;

            }
           

            // add control eventhandlers here.           
            _BtnPrev.Click += _BtnPrev_Click;
            _BtnNext.Click += _BtnNext_Click;
            // Unlike the list page this reuses any cached list even on a first visit, so the index
            // passed in matches the list the user clicked in, as long as it hasn't expired.
            if (Cache["LOGENTRIES"] == null)
            {
                // Must match the type list on AuditLog.aspx, since both write the shared
                // "LOGENTRIES" entry.
                List<LogEntryTypes> lg = new List<LogEntryTypes>();
                lg.Add(LogEntryTypes.AddedPrinter);
                lg.Add(LogEntryTypes.DeletedPrinter);
                lg.Add(LogEntryTypes.ModifiedPrinter);
                lg.Add(LogEntryTypes.ModifiedPrinterDetails);
                lg.Add(LogEntryTypes.ModifiedPrinterLogical);

                _LogEntries = LogEntry.GetByLogEntryTypeIDs(lg, GlobalSettings.getInstance().Dsn);
                Cache.Insert("LOGENTRIES", _LogEntries, null, DateTime.Now.AddMinutes(3), TimeSpan.Zero);
            }
            else
                _LogEntries = (List<LogEntry>)Cache["LOGENTRIES"];

            _EntryList.PageIndexChanging += _EntryList_PageIndexChanging;
            _EntryList.PageIndexChanged += _EntryList_PageIndexChanged;
            _EntryList.RowDataBound += _EntryList_RowDataBound;
            _EntryList.DataSource = _LogEntries;
            _EntryList.DataBind();
        }

        #endregion

        #region "Control eventhandlers "

        private void _BtnNext_Click(object sender, EventArgs e)
        {
            // PageIndex can equal PageCount - 1 here and still step past the last page; the Next
            // button is disabled in OnPreRender at that point.
            if (_EntryList.PageIndex < _EntryList.PageCount)
            {
                _EntryList.PageIndex = _EntryList.PageIndex + 1;
                _EntryList.DataBind();
            }
        }

        private void _BtnPrev_Click(object sender, EventArgs e)
        {
            if (_EntryList.PageIndex > 0)
            {
                _EntryList.PageIndex = _EntryList.PageIndex - 1;
                _EntryList.DataBind();
            }
        }

        private void _EntryList_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            _EntryList.PageIndex = e.NewPageIndex;            
            _EntryList.DataBind();
        }

        private void _EntryList_PageIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Change rows are fetched per bound entry, one database call for each data row on the
        /// page.
        /// </summary>
        private void _EntryList_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                LogEntry rowData = (LogEntry)e.Row.DataItem;
                CWWGridview _EntryDetailGrid = (CWWGridview)e.Row.FindControl("_EntryDetailGrid");
                if (_EntryDetailGrid != null)
                {
                    // Fetched by the entry's id through Common.getDSN() rather than the cached
                    // list, so field changes are always current.
                    List<LogEntryDetailChange> changes = LogEntryDetailChange.GetByLogEntryID(rowData.LogEntryID, Common.getDSN());
                    _EntryDetailGrid.TotalCount = changes.Count;
                    _EntryDetailGrid.DataSource = changes;
                    _EntryDetailGrid.DataBind();

                }
            }
        }

        #endregion
    }
}
