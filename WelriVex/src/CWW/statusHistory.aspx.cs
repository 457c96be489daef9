using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Obrefen.CWW.CWWLib;

namespace Obrefen.CWW
{
    public class statusHistory : CWWBasePage
    {
        protected MasterPageTitleMainFrame MasterPage;
        protected dateRange ucDateRange;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btnRefresh;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btnBack;
        protected System.Web.UI.WebControls.TableRow noStatusRow;
        protected System.Web.UI.WebControls.TableRow statusRow;
        protected System.Web.UI.WebControls.Repeater statusRepeater;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note labelStatusHistNote;

        public statusHistory()
        {
            this.Page.Init += new System.EventHandler(Page_Init);
        }

        protected void btnRefresh_Click(object sender, EventArgs e)
        {
            // With invalid input the list is hidden and the empty-history row shown rather than
            // querying with a bad range.
            if (this.Page.IsValid)
            {
                Get_StatusHist(ucDateRange.startDate, ucDateRange.endDate);
            }
            else
            {
                noStatusRow.Visible = true;
                statusRow.Visible = false;
            }
        }

        protected void btnBack_Click(object sender, EventArgs e)
        {
            string returnURL = Request.QueryString["returnURL"];
            if (isLocalUrl(returnURL))
            {
                Response.Redirect(returnURL);
            }
            else
            {
                Response.Redirect("~/Devices/Printers/displayGroup.aspx");
            }
        }

        /// <summary>
        /// Accepts only a non-empty URL that is relative, or absolute http/https on the same host
        /// as this request; anything else sends the user to the group page instead.
        /// </summary>
        private bool isLocalUrl(string url)
        {
            if (string.IsNullOrEmpty(url))
            {
                return false;
            }
            // Control characters such as tab or newline are refused outright, since browsers may
            // strip them and turn a harmless-looking path into one that leaves the site.
            foreach (char c in url)
            {
                if (char.IsControl(c))
                {
                    return false;
                }
            }
            // Leading "//", "/\" or "\" would pass the relative check yet be read by browsers as a
            // link to another host, so they are rejected before parsing.
            if (url.StartsWith("//") || url.StartsWith("/\\") || url.StartsWith("\\"))
            {
                return false;
            }
            Uri uri;
            if (Uri.TryCreate(url, UriKind.Relative, out uri))
            {
                return true;
            }
            // Host comparison ignores case because host names are case-insensitive; a different
            // scheme such as javascript or ftp fails even on a matching host.
            return Uri.TryCreate(url, UriKind.Absolute, out uri)
                && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps)
                && string.Equals(uri.Host, Request.Url.Host, StringComparison.OrdinalIgnoreCase);
        }
        /// <summary>
        /// All four columns are strings; their names must match the fields the repeater template
        /// binds to.
        /// </summary>
        DataTable createStatusTable()
        {
            DataTable statusTable;
            statusTable = new DataTable("statusTable");

            for ( int i = 0; i < 4; i ++ )
            {
                DataColumn col = new DataColumn();
                col.DataType = System.Type.GetType("System.String");
                switch (i)
                {
                    case 0:
                        col.ColumnName = "pollDate";
                        break;
                    case 1:
                        col.ColumnName = "iconName";
                        break;
                    case 2:
                        col.ColumnName = "description";
                        break;
                    case 3:
                        col.ColumnName = "extendedWarnings";
                        break;
                    

                }
                statusTable.Columns.Add(col);
            }
            return (statusTable);
        }

        /// <summary>
        /// Shows the history table when the reader returns at least one row, otherwise the
        /// empty-history row; the two rows are always set to opposite visibility.
        /// </summary>
        private void Get_StatusHist(DateTime startDate, DateTime endDate)
        {
            PrinterStatusHistoryDB psh = new PrinterStatusHistoryDB(GS.Dsn);
            Device devController = new Device(GS);
            int stringID = 0;
            string iconName = "";
            
            DataTable tableTable;

            using (IDataReader rdrStatusHist = psh.getPageStatusHistoryByRangeAndPrinterID(this.PrinterID, startDate, endDate))
            {
                bool bContinue;
                // The first Read decides which row shows, and the table is built only when there
                // is data, so the repeater is never bound to an empty table.
                bContinue = rdrStatusHist.Read();
                if (bContinue)
                {
                    noStatusRow.Visible = false;
                    statusRow.Visible = true;

                    tableTable = createStatusTable();
                    
                    while (bContinue)
                    {
                        PrinterStatusIDType status;
                        DateTime pollDate;
                        ExtendedStatusMasks extendedStatus = new ExtendedStatusMasks();
                        
                        status = (PrinterStatusIDType)getDBInt64(rdrStatusHist, "psh_statusID");
                        pollDate = getDBDateTime(rdrStatusHist, "psh_pollDate");
                        extendedStatus.SuppliesMask = (ExtendedSuppliesStatus)getDBInt64(rdrStatusHist, "psh_suppliesStatusID");

                        // stringID and iconName are reused across rows and overwritten by each
                        // call through ref.
                        devController.getIconAndStatusStringID(PrinterType.Network, status, ref stringID, ref iconName);

                        DataRow rw = tableTable.NewRow();

                        //insert the rows into the table

                        rw["pollDate"] = string.Format("{0:G}" ,pollDate);
                        rw["iconName"] = iconName;
                        rw["description"] = Obrefen.CWW.CWWLib.errorCode.genStatus(PrinterType.Network, status, LangObject, this.LangID, this.GS);
                        rw["extendedWarnings"] = Obrefen.CWW.CWWLib.errorCode.genExtendedWarnings(PrinterType.Network, status, extendedStatus, LangObject, this.LangID,this.GS);
                        tableTable.Rows.Add(rw);

                        bContinue = rdrStatusHist.Read();
                    } // end while
                    statusRepeater.DataSource = tableTable;
                    statusRepeater.DataBind();
                    
                } // end if statusHist count
                else
                {
                    noStatusRow.Visible = true;
                    statusRow.Visible = false;
                }
            }
        }

        private void Setup_Page()
        {

            DateTime rangeStart, rangeStop;

            // The range ends at 23:59:59 today so polls taken later today are included; the start
            // is midnight one month back, e.g. 15 Mar 00:00 to 15 Apr 23:59:59.
            rangeStop = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, 23, 59, 59);
            rangeStart = DateTime.Today.AddMonths(-1);

            // %n in the note text is replaced by the configured number of days history is kept.
            ucDateRange.Note = getString("SDE_STATUS_HISTORY_DOES").Replace("%n", GS.gs_statusHistoryDaysToKeep.ToString());

            Get_StatusHist(rangeStart, rangeStop);
            labelStatusHistNote.Text = LangObject.getString(LangID,"SDE_STATUS_HISTORY_ONLY") + LangObject.getString(LangID, "SDE_STATUS_POLLING_ENABLED");

        }

        /// <summary>
        /// The page needs at least one non-empty group, server or directory ID; otherwise the first
        /// load redirects to the group page.
        /// </summary>
        private bool isValid()
        {
            bool valid = false;

            if ( (GroupID != null && GroupID.Length > 0) || 
                (ServerID != null && ServerID.Length > 0) || 
                (DirectoryID != null && DirectoryID.Length > 0)) 
            { 
                valid = true; 
            }

            return (valid);
        }

        protected void Page_Load(object sender, System.EventArgs e)
        {
            // Setup runs only on the first load; on postback the repeater is refilled only by the
            // refresh button.
            if ( !IsPostBack ) 
            {
                if (isValid() == true)
                {
                        Setup_Page();
                        Page.DataBind();
                }
                else
                {
                    Response.Redirect("~/Devices/Printers/displayGroup.aspx");
                }
            } // end if !IsPostBack

        }

        protected void Page_Init(object sender, EventArgs e)
        {
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            InitializeComponent();
        }

        #region Web Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        void InitializeComponent()
        {
        }
        #endregion

    }
}
