using System;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.FirmwareUpgrade;

namespace Obrefen.VELVELIN
{
	/// <summary>
	/// User control that shows one upgrade task's times, status, progress and pass, warning and
	/// fail counts; the page fills it by setting Total and PercentDone, then SourceData.
	/// </summary>
	public class taskStatusControl : CWW.CWWBaseControl 
	{	
        protected Table myTable;
        protected Table statusTable;
        protected StyledLabel lbl_OrginalStartDate;
        protected StyledLabel lbl_OriginalStartTimeValue;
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

		#region Private member variables
		private System.Data.DataTable m_data;
		#endregion

		#region Protected member variables

		protected Obrefen.CWW.CWWLib.PrinterUpgradeTask put;
		protected int number;

		#endregion

		#region Constructor

		public taskStatusControl()
		{
			this.Init += new EventHandler(Page_Init);
			// The task object is built with GS when the control is constructed, before Init and
			// Load have run.
			put = new PrinterUpgradeTask( GS );
		}

		#endregion

		#region Page Handlers

		protected void Page_Load(object sender, System.EventArgs e)
		{
		}
		#endregion

		#region Public Functions/Properties

		int totalUpgrades;
		/// <summary>
		/// Total must be set before SourceData, because the SourceData setter writes the "done /
		/// total" text from totalUpgrades and overwrites the label set here.
		/// </summary>
		public int Total
		{
			set 
			{
                ((WidgetWithSkin_Text)lbl_CurrentTotalValue).Text = value.ToString();
				totalUpgrades = value;
			}
		}

		public DataTable SourceData
		{
			get
			{
				return m_data;
			}
			set
			{
				// Only the first row of the table is read; an empty table throws, and a missing
				// column gives IndexOf -1, which makes GetValue throw.
				m_data = value;
                ((WidgetWithSkin_Text)lbl_OriginalStartTimeValue).Text = m_data.Rows[0].ItemArray.GetValue(m_data.Columns.IndexOf("pt_startTime")).ToString();
                ((WidgetWithSkin_Text)lbl_StartTimeValue).Text = m_data.Rows[0].ItemArray.GetValue(m_data.Columns.IndexOf("pt_startTime")).ToString();
                ((WidgetWithSkin_Text)lbl_EndTimeValue).Text = m_data.Rows[0].ItemArray.GetValue(m_data.Columns.IndexOf("pt_endTime")).ToString();
                ((WidgetWithSkin_Text)lbl_StatusValue).Text = getStatus(m_data.Rows[0].ItemArray.GetValue(m_data.Columns.IndexOf("pt_status")));
                ((WidgetWithSkin_Text)lbl_FailedValue).Text = m_data.Rows[0].ItemArray.GetValue(m_data.Columns.IndexOf("pt_numFailed")).ToString();
                ((WidgetWithSkin_Text)lbl_PassedValue).Text = m_data.Rows[0].ItemArray.GetValue(m_data.Columns.IndexOf("pt_numPassed")).ToString();
                ((WidgetWithSkin_Text)lbl_WarningsValue).Text = m_data.Rows[0].ItemArray.GetValue(m_data.Columns.IndexOf("pt_numWarnings")).ToString();
				// This runs after the time labels are filled, so a Pending task can replace both
				// times with a dash and a Running task its end time.
				SetStatusState(m_data.Rows[0].ItemArray.GetValue(m_data.Columns.IndexOf("pt_status")));
				// The count labels are parsed back from their text, so each count column must hold
				// a plain integer or int.Parse throws. Example: 2 failed, 5 passed, 1 warning with
				// Total 10 shows "8 / 10".
				int total = int.Parse(((WidgetWithSkin_Text)lbl_FailedValue).Text) +
					int.Parse(((WidgetWithSkin_Text)lbl_PassedValue).Text) +
					int.Parse(((WidgetWithSkin_Text)lbl_WarningsValue).Text);
                ((WidgetWithSkin_Text)lbl_CurrentTotalValue).Text = total.ToString() + " / " + totalUpgrades;

			}
		}

		public int PercentDone
		{
			set 
			{
				progressBar.PercentComplete = value;
			}
		}

		#endregion

		#region Private/Protected Functions

        /// <summary>
        /// Turns the numeric status value into display text, defaulting to the unknown string; some
        /// results carry inline HTML, so the label has to render markup unencoded.
        /// </summary>
        protected string getStatus(object key)
		{

            string status = LangObject.getString(LangID, "SDE_UNKNOWN");
            int intValue = -1;
            // TryParse keeps a non-numeric value from throwing here; it is logged with a stack
            // trace and the unknown text is returned. A null key still throws on ToString.
            if (Int32.TryParse(key.ToString(), out intValue))
			{
                // A number with no matching case keeps the unknown text.
                switch ((FirmwareUpgradeEnums.TaskStatus)intValue)
				{
                    case FirmwareUpgradeEnums.TaskStatus.Pending:
                        status = LangObject.getStringByEnumName(LangID, "SDE_PENDING");
						break;
					case FirmwareUpgradeEnums.TaskStatus.Running:
						status = LangObject.getStringByEnumName(LangID, "SDE_RUNNING");
						break;
					case FirmwareUpgradeEnums.TaskStatus.Complete:
						status = LangObject.getStringByEnumName(LangID, "SDE_COMPLETED");
						break;
					case FirmwareUpgradeEnums.TaskStatus.Stopped:
						status = "<span style=\"color: red; font-weight: bold;\">" + LangObject.getStringByEnumName(LangID,"SDE_STOPPED1") + "</span>";
						break;
					case FirmwareUpgradeEnums.TaskStatus.Verify:
						status = LangObject.getStringByEnumName(LangID, "SDE_VERIFYING");
						break;
					case FirmwareUpgradeEnums.TaskStatus.Error:
						status = "<span style=\"color: red; font-weight: bold;\">" + LangObject.getStringByEnumName(LangID, "SDE_ERROR") + "</span>";
						break;
					case FirmwareUpgradeEnums.TaskStatus.CompletedWithWarnings:
						status = "<span style=\"color: red; font-weight: bold;\">" + LangObject.getStringByEnumName(LangID, "SDE_COMPLETED_WARNINGS") + "</span>";
						break;
					case FirmwareUpgradeEnums.TaskStatus.General_Error:
                        status = "<span style=\"color: red; font-weight: bold;\">";
                        status += LangObject.getStringByEnumName(LangID, "SDE_GENERAL_ERROR_OCCURED");
                        status += ".  " + LangObject.getStringByEnumName(LangID, "SDE_SERVERS_EVENT_LOG");
                        status += "</span>";
						break;
				}
			}
            else
            {
                System.Diagnostics.StackTrace stackTrace = new System.Diagnostics.StackTrace(true);
                ErrorLog.getInstance().logWarning("Int32.TryParse(key.ToString(), out intValue) failed, stack=" + stackTrace.ToString());
            }
			return status;

		}

		#endregion

		#region Web Form Designer generated code
		protected void Page_Init(object sender, EventArgs e)
		{
			// 
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
		}
		
		/// <summary>
		///		Required method for Designer support - do not modify
		///		the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
		}
		#endregion

		/// <summary>
		/// Unlike getStatus, this parses with int.Parse, so a non-numeric status throws.
		/// General_Error and unlisted values match no case and change no visibility.
		/// </summary>
		private void SetStatusState( Object status )
		{
            switch ((FirmwareUpgradeEnums.TaskStatus)int.Parse(status.ToString()))
			{
                case FirmwareUpgradeEnums.TaskStatus.Pending:
					// A pending task has no progress yet, so the progress block is hidden and both
					// times show a dash.
					ProgressVisible = false;
                    ((WidgetWithSkin_Text)lbl_StartTimeValue).Text = LangObject.getString(LangID, "SDE_DASH");
                    ((WidgetWithSkin_Text)lbl_EndTimeValue).Text = LangObject.getString(LangID, "SDE_DASH");
					lbl_Refresh.Visible = true;
					break;
                case FirmwareUpgradeEnums.TaskStatus.Running:
                case FirmwareUpgradeEnums.TaskStatus.Verify:
					// Running and Verify are still in progress, so the end time shows a dash and
					// the refresh hint stays visible.
					ProgressVisible = true;
                    ((WidgetWithSkin_Text)lbl_EndTimeValue).Text = LangObject.getString(LangID, "SDE_DASH");
					lbl_Refresh.Visible = true;
					break;
					
                case FirmwareUpgradeEnums.TaskStatus.Complete:
                case FirmwareUpgradeEnums.TaskStatus.Stopped:
                case FirmwareUpgradeEnums.TaskStatus.Error:
                case FirmwareUpgradeEnums.TaskStatus.CompletedWithWarnings:
					// Finished states keep the final counts visible and hide the refresh hint.
					ProgressVisible = true;
					lbl_Refresh.Visible = false;
					break;

			}
		}
        /// <summary>
        /// Returns true for the same three states that leave the refresh hint visible in
        /// SetStatusState.
        /// </summary>
        public bool EnableRefresh(FirmwareUpgradeEnums.TaskStatus tStatus)
        {
            if (tStatus == FirmwareUpgradeEnums.TaskStatus.Running || tStatus == FirmwareUpgradeEnums.TaskStatus.Verify || tStatus == FirmwareUpgradeEnums.TaskStatus.Pending)
            {
                 return true;
            }
            else return false;
        }

		/// <summary>
		/// Shows or hides the whole progress block together, labels and spacers alike.
		/// </summary>
		private bool ProgressVisible
		{
			set
			{
				lbl_Progress.Visible = value;
				progressBar.Visible = value;
				lbl_Failed.Visible = value;
				lbl_FailedValue.Visible = value;
				lbl_Passed.Visible = value;
				lbl_PassedValue.Visible = value;
				lbl_Warnings.Visible = value;
				lbl_WarningsValue.Visible = value;
				lbl_CurrentTotal.Visible = value;
				lbl_CurrentTotalValue.Visible = value;
				prg_Spacer1.Visible = value;
				prg_Spacer2.Visible = value;
			}
		}
    }
}
