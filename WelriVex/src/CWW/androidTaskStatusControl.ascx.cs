namespace Obrefen.CWW
{
    using System;
    using System.Diagnostics;
    using System.Data;
    using System.Web.UI.HtmlControls;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using Obrefen.Gardetra.WidgetsServerControls;
    using System.Web.UI.WebControls.WebParts;
    using Obrefen.CWW.CWWLib;
    using Obrefen.CWW.CWWLib.Entities;

    /// <summary>
	///	Abstract:
	///		Class for android task status control.
	/// </summary> 
    public class androidTaskStatusControl : CWWBaseControl
    {
        private DataTable m_data;

        /// <summary>
        /// progress number
        /// </summary>
        protected int number;
        
        /// <summary>
        /// Set through Total and used when SourceData builds the "processed / total" text, so Total
        /// has to be set first or the total shows 0.
        /// </summary>
        private int totalUpgrades;

        protected System.Web.UI.WebControls.Table myTable;

        protected System.Web.UI.WebControls.Table statusTable;

        protected StyledLabel lbl_StartDate;

        protected StyledLabel lbl_StartTimeValue;

        protected StyledLabel lbl_EndTimeValue;

        protected StyledLabel lbl_Status;

        protected StyledLabel lbl_StatusValue;

        protected StyledLabel lbl_Progress;

        protected ProgressIndicator progressBar;

        protected StyledLabel lbl_Passed;

        protected StyledLabel lbl_PassedValue;

        protected StyledLabel lbl_Failed;

        protected StyledLabel lbl_FailedValue;

        protected Obrefen.Gardetra.WidgetsServerControls.Spacer prg_Spacer1;

        protected StyledLabel lbl_CurrentTotal;

        protected StyledLabel lbl_CurrentTotalValue;

        protected Obrefen.Gardetra.WidgetsServerControls.Spacer prg_Spacer2;

        protected StyledLabel lbl_Refresh;

        public androidTaskStatusControl()
        {
            // register page init event
            this.Init += new System.EventHandler(this.Page_Init);
        }

        /// <summary>
		///	Page load event.
        /// </summary> 
        protected void Page_Load(object sender, System.EventArgs e)
        {
        }

        public int Total
        {
            set
            {
                // Shows the total alone until SourceData is set, which replaces this text with
                // "processed / total".
                this.lbl_CurrentTotalValue.Text = value.ToString();
                this.totalUpgrades = value;
            }
        }

        public DataTable SourceData
        {
            set
            {
                this.m_data = value;
                // Reads only the first row, so the table must have at least one row; an empty
                // table throws. A missing column gives index -1, which throws too.
                this.lbl_StartTimeValue.Text = m_data.Rows[0].ItemArray.GetValue(m_data.Columns.IndexOf("SAUT_upgradeStartTime")).ToString();
                this.lbl_EndTimeValue.Text = m_data.Rows[0].ItemArray.GetValue(m_data.Columns.IndexOf("SAUT_upgradeEndTime")).ToString();
                // Status is put through getStatus, which may return HTML span markup for stopped,
                // error and completed-with-errors states.
                this.lbl_StatusValue.Text = getStatus(m_data.Rows[0].ItemArray.GetValue(m_data.Columns.IndexOf("SAUT_upgradeStatus")));
                this.lbl_FailedValue.Text = this.m_data.Rows[0].ItemArray.GetValue(m_data.Columns.IndexOf("num_Failed")).ToString();
                this.lbl_PassedValue.Text = this.m_data.Rows[0].ItemArray.GetValue(m_data.Columns.IndexOf("num_Passed")).ToString();
                // Runs after the time labels are set because for pending and running it overwrites
                // them with dashes.
                SetStatusState(this.m_data.Rows[0].ItemArray.GetValue(m_data.Columns.IndexOf("SAUT_upgradeStatus")));
                // Parses the label text that was just set from num_Failed and num_Passed, so both
                // columns must hold integers; for example 3 failed and 5 passed with a total of 10
                // show "8 / 10".
                int totalProcessed = int.Parse(this.lbl_FailedValue.Text) + int.Parse(this.lbl_PassedValue.Text);
                this.lbl_CurrentTotalValue.Text = totalProcessed + " / " + this.totalUpgrades;
            }

            get
            {
                return m_data;
            }
        }

        public int PercentDone
        {
            set
            {
                this.progressBar.PercentComplete = value;
            }
        }

        protected string getStatus(object key)
        {
            string st = LangObject.getString(LangID, LangEnums.SDE_UNKNOWN);
            int intValue = -1;

            // A value that does not parse is logged as a warning with the stack trace, and the
            // "unknown" text is kept.
            if (Int32.TryParse(key.ToString(), out intValue)) {

            switch ((AndroidTaskStatusType)(intValue))
            {
                case AndroidTaskStatusType.TASK_STATUS_PENDING:
                    st = LangObject.getStringByEnumName(LangID, LangEnums.SDE_PENDING);
                    break;
                case AndroidTaskStatusType.TASK_STATUS_RUNNING:
                    st = LangObject.getStringByEnumName(LangID, LangEnums.SDE_RUNNING);
                    break;
                case AndroidTaskStatusType.TASK_STATUS_COMPLETED:
                    st = LangObject.getStringByEnumName(LangID, LangEnums.SDE_COMPLETED);
                    break;
                case AndroidTaskStatusType.TASK_STATUS_STOPPED:
                    // The returned string has HTML markup and is placed in the label as is.
                    st = "<span style=\"color: red; font-weight: bold;\">" +
                        LangObject.getStringByEnumName(LangID, LangEnums.SDE_STOPPED1) + "</span>";
                    break;
                case AndroidTaskStatusType.TASK_STATUS_ERROR:
                    st = "<span style=\"color: red; font-weight: bold;\">" +
                        LangObject.getStringByEnumName(LangID, LangEnums.SDE_ERROR) + "</span>";
                    break;
                case AndroidTaskStatusType.TASK_STATUS_COMPLETEDWITHERRORS:
                    st = "<span style=\"color: red; font-weight: bold;\">" +
                        LangObject.getStringByEnumName(LangID, LangEnums.SDE_COMPLETED_ERRORS1) + "</span>";
                    break;
            }
            }
            else
            {
                StackTrace stackTrace = new StackTrace(true);
                ErrorLog.getInstance().logWarning("Int32.TryParse(key.ToString(), out intValue) failed, stack=" + stackTrace.ToString());
            }
            
            return st;
        }

        /// <summary>
        /// Page init event.
        /// </summary>
        protected void Page_Init(object sender, System.EventArgs e)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Required method for Designer support - do not modify the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        }

        private void SetStatusState(object status)
        {
            // int.Parse throws if the value is not numeric, unlike getStatus, which checks first.
            switch ((AndroidTaskStatusType)(int.Parse(status.ToString())))
            {
                case AndroidTaskStatusType.TASK_STATUS_PENDING:
                    this.lbl_StartTimeValue.Text = LangObject.getString(LangID, LangEnums.SDE_DASH);
                    this.lbl_EndTimeValue.Text = LangObject.getString(LangID, LangEnums.SDE_DASH);
                    this.ProgressVisible = false;
                    this.lbl_Refresh.Visible = true;
                    break;
                case AndroidTaskStatusType.TASK_STATUS_RUNNING:
                    this.ProgressVisible = true;
                    this.lbl_EndTimeValue.Text = LangObject.getString(LangID, LangEnums.SDE_DASH);
                    this.lbl_Refresh.Visible = true;
                    break;
                // These end states show progress and hide the refresh hint; completed-with-errors
                // and any other value have no case and leave visibility unchanged.
                case AndroidTaskStatusType.TASK_STATUS_COMPLETED:
                case AndroidTaskStatusType.TASK_STATUS_STOPPED:
                case AndroidTaskStatusType.TASK_STATUS_ERROR:
                    this.ProgressVisible = true;
                    this.lbl_Refresh.Visible = false;
                    break;
            }
        }

        /// <summary>
        /// Only pending and running count as active tasks that need refreshing.
        /// </summary>
        public bool EnableRefresh(AndroidTaskStatusType tStatus)
        {
            if (tStatus == AndroidTaskStatusType.TASK_STATUS_PENDING ||
                tStatus == AndroidTaskStatusType.TASK_STATUS_RUNNING)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Turns every progress-related label, bar and spacer on or off together.
        /// </summary>
        private bool ProgressVisible
        {
            set
            {
                this.lbl_Progress.Visible = value;
                this.progressBar.Visible = value;
                this.lbl_Failed.Visible = value;
                this.lbl_FailedValue.Visible = value;
                this.lbl_Passed.Visible = value;
                this.lbl_PassedValue.Visible = value;
                this.lbl_CurrentTotal.Visible = value;
                this.lbl_CurrentTotalValue.Visible = value;
                this.prg_Spacer1.Visible = value;
                this.prg_Spacer2.Visible = value;
            }
        }
    }
}
