using System;
using System.Data;
using System.Web.UI.WebControls;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.FirmwareUpgrade;

namespace Obrefen.CWW.CustomerView
{
    /// <summary>
    ///		Summary description for taskStatusControl.
    /// </summary>
    public class taskStatusControl : CWWBaseControl
    {
        #region Private Variables

        protected Table myTable;
        protected Table statusTable;
        protected StyledLabel lbl_StartDate;
        protected StyledLabel lbl_StartTimeValue;
        protected StyledLabel lbl_EndTimeValue;
        protected StyledLabel lbl_Status;
        protected StyledLabel lbl_StatusValue;
        protected StyledLabel lbl_Progress;
        protected ProgressIndicator progressBar;
        protected StyledLabel lbl_Passed;
        protected StyledLabel lbl_PassedValue;
        protected StyledLabel lbl_Warnings;
        protected StyledLabel lbl_WarningsValue;
        protected StyledLabel lbl_Failed;
        protected StyledLabel lbl_FailedValue;
        protected Spacer prg_Spacer1;
        protected StyledLabel lbl_CurrentTotal;
        protected StyledLabel lbl_CurrentTotalValue;
        protected Spacer prg_Spacer2;
        protected StyledLabel lbl_Refresh;

        private DataTable m_data;
        /// <summary>
        /// This is created in the constructor from GS, before Init has run.
        /// </summary>
        protected PrinterUpgradeTask put;
        protected int number;
        private int totalUpgrades;
        #endregion

        public taskStatusControl()
        {
            Init += new System.EventHandler(Page_Init);
            put = new PrinterUpgradeTask(GS);
        }

        #region Page Event Handlers

        protected void Page_Load(object sender, System.EventArgs e)
        {
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Total number of upgrades for this task.
        /// Sets the total displayed in the progress indicator section.
        /// </summary>
        public int Total
        {
            // This must be set before SourceData, because the SourceData setter reads
            // totalUpgrades when it builds the "done / total" text.
            set
            {
                lbl_CurrentTotalValue.Text = value.ToString();
                totalUpgrades = value;
            }
        }

        /// <summary>
        /// This gets custom data over from the Task status page.
        /// Data has values we do not have access to from the database.
        /// The data being obtained here includes for example, status.
        /// </summary>
        public DataTable SourceData
        {
            get { return m_data; }
            set
            {
                m_data = value;

                // populate the controls with the data
                lbl_StartTimeValue.Text = m_data.Rows[0].ItemArray.GetValue(m_data.Columns.IndexOf("pt_startTime")).ToString();
                lbl_EndTimeValue.Text = m_data.Rows[0].ItemArray.GetValue(m_data.Columns.IndexOf("pt_endTime")).ToString();
                lbl_StatusValue.Text = getStatus(m_data.Rows[0].ItemArray.GetValue(m_data.Columns.IndexOf("pt_status")));
                lbl_FailedValue.Text = m_data.Rows[0].ItemArray.GetValue(m_data.Columns.IndexOf("pt_numFailed")).ToString();
                lbl_PassedValue.Text = m_data.Rows[0].ItemArray.GetValue(m_data.Columns.IndexOf("pt_numPassed")).ToString();
                lbl_WarningsValue.Text = m_data.Rows[0].ItemArray.GetValue(m_data.Columns.IndexOf("pt_numWarnings")).ToString();

                // This runs after the time labels are filled, so that Pending and running states
                // can replace the times with dashes.
                SetStatusState(m_data.Rows[0].ItemArray.GetValue(m_data.Columns.IndexOf("pt_status")));

                // The count is rebuilt from the label text, so all three count columns must hold
                // integer text. For example 2 failed, 5 passed and 1 warning with a total of 10
                // shows "8 / 10".
                int incoming = int.Parse(lbl_FailedValue.Text) +
                                int.Parse(lbl_PassedValue.Text) +
                                int.Parse(lbl_WarningsValue.Text);

                // This replaces the plain total that the Total setter wrote earlier.
                lbl_CurrentTotalValue.Text = incoming.ToString() + " / " + totalUpgrades;
            }
        }

        /// <summary>
        /// Percent done to be displayed in the progressbar widget
        /// </summary>
        public int PercentDone
        {
            set
            {
                progressBar.PercentComplete = value;
            }
        }

        /// <summary>
        /// This gets the status based on the enum, and if 
        /// aborted or error state, displays those as red font.
        /// </summary>
        /// <param name="key">current status</param>
        /// <returns>returns the language string to be placed in label</returns>
        protected string getStatus(object key)
        {
            // Unknown is the result when the value cannot be parsed and when no case matches.
            string message = LangObject.getString(LangID, "SDE_UNKNOWN");

            int intValue = -1;

            if (int.TryParse(key.ToString(), out intValue))
            {

                switch ((FirmwareUpgradeEnums.TaskStatus)intValue)
                {
                    case FirmwareUpgradeEnums.TaskStatus.Pending:
                        message = LangObject.getStringByEnumName(LangID, "SDE_PENDING");
                        break;

                    case FirmwareUpgradeEnums.TaskStatus.Instantiated:
                        message = LangObject.getStringByEnumName(LangID, "SDE_RUNNING");
                        break;

                    case FirmwareUpgradeEnums.TaskStatus.Completed:
                        message = LangObject.getStringByEnumName(LangID, "SDE_COMPLETED");
                        break;

                    case FirmwareUpgradeEnums.TaskStatus.Aborted:
                        // The returned markup carries HTML, so the label must render it without
                        // encoding for the red style to show.
                        message = "<span style=\"color: red; font-weight: bold;\">" + LangObject.getStringByEnumName(LangID, "SDE_STOPPED1") + "</span>";
                        break;

                    case FirmwareUpgradeEnums.TaskStatus.inProgress:
                        message = LangObject.getStringByEnumName(LangID, "SDE_VERIFYING");
                        break;

                    case FirmwareUpgradeEnums.TaskStatus.Error:
                        message = "<span style=\"color: red; font-weight: bold;\">" + LangObject.getStringByEnumName(LangID, "SDE_ERROR") + "</span>";
                        break;

                    case FirmwareUpgradeEnums.TaskStatus.CompletedWErrors:
                        message = "<span style=\"color: red; font-weight: bold;\">" + LangObject.getStringByEnumName(LangID, "SDE_COMPLETED_ERRORS1") + "</span>";
                        break;

                    case FirmwareUpgradeEnums.TaskStatus.WebServiceError:

                        message = "<span style=\"color: red; font-weight: bold;\">";
                        message += LangObject.getStringByEnumName(LangID, "SDE_GENERAL_ERROR_OCCURED");
                        message += ".  " + LangObject.getStringByEnumName(LangID, "SDE_SERVERS_EVENT_LOG");
                        message += "</span>";
                        break;
                }

            }
            else
            {
                var stackTrace = new System.Diagnostics.StackTrace(true);
                // A value that cannot be parsed is logged together with a stack trace rather than
                // thrown, so the page still renders with the unknown text.
                CWWLib.ErrorLog.getInstance().logWarning("Int32.TryParse(key.ToString(), out intValue) failed, stack=" + stackTrace.ToString());
            }
            return message;
        }

        #endregion
        #region Web Form Designer generated code
        /// <summary>
        /// This call is required by the Web Form Designer.
        /// </summary>

        protected void Page_Init(object sender, System.EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        }

        /// <summary>
        /// This will set the display state of the task based on the status 
        /// provided.  If the task is not running, we don't want to provide
        /// links to download the log or check for a new status.
        /// </summary>
        /// <param name="status"></param>
        private void SetStatusState(object status)
        {

            // A value that cannot be parsed changes nothing here; getStatus has logged it and shows
            // the unknown text.
            int statusValue;
            if (!int.TryParse(status.ToString(), out statusValue)) return;
            switch ((FirmwareUpgradeEnums.TaskStatus)statusValue)
            {
                // A pending task has no times yet, so both times show a dash and the progress area
                // is hidden.
                case FirmwareUpgradeEnums.TaskStatus.Pending:
                    lbl_StartTimeValue.Text = LangObject.getString(LangID, "SDE_DASH");
                    lbl_EndTimeValue.Text = LangObject.getString(LangID, "SDE_DASH");
                    ProgressVisible = false;
                    lbl_Refresh.Visible = true;
                    break;

                case FirmwareUpgradeEnums.TaskStatus.Instantiated:
                case FirmwareUpgradeEnums.TaskStatus.inProgress:
                    ProgressVisible = true;
                    lbl_EndTimeValue.Text = LangObject.getString(LangID, "SDE_DASH");
                    lbl_Refresh.Visible = true;
                    break;

                // Finished states keep the real start and end times and hide the refresh hint; any
                // state not listed changes nothing.
                case FirmwareUpgradeEnums.TaskStatus.Aborted:
                case FirmwareUpgradeEnums.TaskStatus.Error:
                case FirmwareUpgradeEnums.TaskStatus.Completed:
                case FirmwareUpgradeEnums.TaskStatus.CompletedWErrors:
                    ProgressVisible = true;
                    lbl_Refresh.Visible = false;
                    break;
            }

        }

        /// <summary>
        /// Return a boolean indicating whether or not downloadLog/refresh 
        /// should be enabled or disabled based on the status of the task.
        /// </summary>
        public bool EnableRefresh(FirmwareUpgradeEnums.TaskStatus tStatus)
        {
            // Returns true for the same three states in which SetStatusState shows the refresh
            // label.
            if (tStatus == FirmwareUpgradeEnums.TaskStatus.Pending
                || tStatus == FirmwareUpgradeEnums.TaskStatus.Instantiated
                || tStatus == FirmwareUpgradeEnums.TaskStatus.inProgress)
            {

                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// This hides/shows the area associated with progress of the task.
        /// We don't even show the progress area unless it's running...
        /// </summary>
        private bool ProgressVisible
        {
            set
            {
                // The chained assignment gives every progress control the same visibility, so a
                // control added to the progress area has to be added to this chain as well.
                lbl_Progress.Visible =
                progressBar.Visible =
                lbl_Failed.Visible =
                lbl_FailedValue.Visible =
                lbl_Passed.Visible =
                lbl_PassedValue.Visible =
                lbl_Warnings.Visible =
                lbl_WarningsValue.Visible =
                lbl_CurrentTotal.Visible =
                lbl_CurrentTotalValue.Visible =
                prg_Spacer1.Visible =
                prg_Spacer2.Visible = value;
            }
        }
        #endregion
    }
}
