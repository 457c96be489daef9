/*
 * Shows the progress and outcome of one printer reset task, identified by the taskID query value.
 * Page_Load binds the per-printer status rows to the results repeater. It reads the task row for
 * status and start and end times, counts passed, failed and skipped printers, and sets the
 * progress bar and totals. While the task is in a non-final state, the page adds a meta refresh so
 * it reloads itself every 7 seconds. Once the task is Failed, Finished or ErrorTerminated, only
 * the Done button remains. Status text and icon names per printer come from protected helpers.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Obrefen.CWW.CWWLib;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW;

namespace Obrefen.CWW
{
	/// <summary>
	/// Summary description for resetPrintersResults.
	/// </summary>
	public class resetPrintersResults : CWWBasePage
	{
		protected MasterPageTitleMainFrame MasterPage;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox boxProgress;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head1;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body1;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel1;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel startDate;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel2;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel endDate;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel3;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel taskDuration;
		protected System.Web.UI.WebControls.Panel progressPanel;
		protected Obrefen.Gardetra.WidgetsServerControls.Spacer Spacer1;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel4;
		protected Obrefen.Gardetra.WidgetsServerControls.ProgressIndicator currentProgress;
		protected Obrefen.Gardetra.WidgetsServerControls.Spacer Spacer2;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel5;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel6;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel statusMessage;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel7;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel devicesPassed;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel9;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel devicesFailed;
		protected Obrefen.Gardetra.WidgetsServerControls.Spacer Spacer3;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel11;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel currentTotal;
		protected Obrefen.Gardetra.WidgetsServerControls.ButtonContainer ButtonContainer1;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledButton okButton;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledButton cancel_button;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox boxResults;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head2;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body2;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel18;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel13;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel8;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel10;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel12;
		protected System.Web.UI.WebControls.Repeater testResults;

		/// <summary>
		/// Task ID from the query string. It stays 0 when missing or not numeric, which leaves the
		/// page mostly empty.
		/// </summary>
		private int resetPrintersID = 0;


		protected void Page_Load(object sender, System.EventArgs e)
		{	
            // TryParse writes 0 on failure, so invalid input falls into the early return below,
            // with the results box and Done button hidden.
            int.TryParse(Request.QueryString["taskID"], out resetPrintersID);
			// Hidden by default; each is shown again only if status rows or a task record are
			// found.
			boxResults.Visible = false;
			okButton.Visible = false;

			if (resetPrintersID <= 0)
			{
				// Page not configured correctly
				return;
			}

            ResetPrintersTasksDB db = new ResetPrintersTasksDB(this.Dsn);           

            // Get current status and details
			DataTable dt = null;
            DataSet taskStatusDS = db.GetStatus(resetPrintersID);
            // Only the first table of the status set is used. A null or table-less result leaves
            // dt null and the repeater unbound.
            if ((taskStatusDS != null) && (taskStatusDS.Tables.Count > 0))
            {
                dt = taskStatusDS.Tables[0];
            }

            if (dt != null && dt.Rows.Count > 0)
			{
                testResults.DataSource = dt;
                testResults.DataBind();
				boxResults.Visible = true;
            }

            resetPrintersTaskStatus curStatus = resetPrintersTaskStatus.Inactive;
			// Disposing the reader closes it. If no task row exists, curStatus stays Inactive and
			// the status label is not set.
			using (IDataReader rdr = db.Get(resetPrintersID))
			{                
				if (rdr.Read())
				{
                    curStatus = (resetPrintersTaskStatus)getDBInt32(rdr, "prt_status");

                    // Do Start and Endtime's
                    DateTime startTime = getDBDateTime(rdr, "prt_startTime");
                    DateTime endTime = getDBDateTime(rdr, "prt_endTime");

					// Time Started
					if (startTime > System.Data.SqlTypes.SqlDateTime.MinValue.Value)
					{
						// hh is a 12-hour hour field, so a time of 14:05:09 prints as 02:05:09.
						startDate.Text = startTime.ToString("dd-MMM-yyyy hh:mm:ss");
					}
					// Time finished or kill time
					if (endTime > System.Data.SqlTypes.SqlDateTime.MinValue.Value)
					{
						endDate.Text = endTime.ToString("dd-MMM-yyyy hh:mm:ss");
					}
					else
					{
						// Else current time
						endTime = System.DateTime.Now;
					}
					// Total running time
					if (startTime > System.Data.SqlTypes.SqlDateTime.MinValue.Value && endTime >= startTime)
					{
						System.TimeSpan duration = endTime - startTime;
						// Hours are total hours, not wrapped at 24, and seconds are dropped. For
						// example, a run of 26h 5m 40s shows as "26 <hours> 5 <minutes>".
						taskDuration.Text = string.Format("{0} {1} {2} {3}", 
							((int)duration.TotalHours).ToString(),
							LangObject.getStringByEnumName(LangID, "SDE_HOURS1"),
							duration.Minutes.ToString(),
							LangObject.getStringByEnumName(LangID, "SDE_MINUTES1"));
					}
					
					if (curStatus == resetPrintersTaskStatus.Running)
					{
						// SHow Last Checked Time if we are running
						progressPanel.Visible = true;
					}

					// Always show
					ButtonContainer1.Visible = true;
					// Cancel is shown here but hidden again further down once the task reaches a
					// final state.
					cancel_button.Visible = true;
					okButton.Visible = true;

					SetStatus(curStatus);
					
					if (dt != null)
					{
						currentTotal.Text = string.Format("{0} / {1}", (0).ToString(), dt.Rows.Count.ToString());					
					}
				}
			}

			int passed = 0, failed = 0, skipped = 0;
			if (dt != null)
			{
				// Count device status
				foreach (DataRow dr in dt.Rows)
				{
					// The cast requires prts_status to be a non-null int column.
					int printerStatus = (int)dr["prts_status"];
					
					// Passed and failed come from the SchedResetPrinters icon classification. A
					// status whose icon is neither Okay nor Fault adds to neither count.
					IconType icon = icons.GetPrinterIcon(printerStatus);

					if (icon == IconType.Okay)
						passed++;
					else if (icon == IconType.Fault)
						failed++;

					// PrinterAlreadySet and CommunityStringNotSet count as skipped and are
					// subtracted from the processed total.
					if (printerStatus == (int)PrinterStatus.PrinterAlreadySet ||
						printerStatus == (int)PrinterStatus.CommunityStringNotSet)
					{
						skipped++;
					}
				}

				devicesPassed.Text = passed.ToString();
				devicesFailed.Text = failed.ToString();

				int total = dt.Rows.Count;
				// For example, 10 rows with 2 skipped gives "8 / 10", and while running the bar
				// shows 80%. A run of 2 of 3 gives 66.67, which Convert.ToInt32 rounds to 67.
				int processed = total - skipped;

				// Current Total Devices (Only ones that we attempted to Reset PCT)
				currentTotal.Text = string.Format("{0} / {1}", processed, total);
				 
				// Set Progress Indicator if we are running
				if (curStatus == resetPrintersTaskStatus.Running && total > 0)
					currentProgress.PercentComplete = Convert.ToInt32((((double)processed) / ((double)total)) * 100);
			}

			// Final states show only Done. Any other status, including Inactive and Stopped, keeps
			// Cancel and schedules a refresh.
			if (curStatus == resetPrintersTaskStatus.Failed || 
				curStatus == resetPrintersTaskStatus.Finished ||
				curStatus == resetPrintersTaskStatus.ErrorTerminated)
			{
				okButton.Visible = true;
				cancel_button.Visible = false;
			}
			else
			{
				// Set for auto refresh after 7 seconds if we are in progress or stopping
				int refreshSecs = 7;
				// The refresh URL is the current path and query, so the same taskID is reloaded.
				this.MasterPage.MetaContent = "<META HTTP-EQUIV=\"REFRESH\" CONTENT=\"" + refreshSecs + ";URL=" + Request.Url.PathAndQuery +  "\">";
			}

			// Bind If needed
			Page.DataBind();
		}

		/// <summary>
		/// Built with a new GlobalSettings as a field initialiser, so it already exists when
		/// Page_Load, GetPrinterStatusString and the icon count use it.
		/// </summary>
		private SchedResetPrinters icons = new SchedResetPrinters(new GlobalSettings());


		/// <summary>
		/// Statuses not listed in the switch leave statusMessage unchanged.
		/// </summary>
		private void SetStatus(resetPrintersTaskStatus Status)
		{
			// Set Status Translations
			switch (Status)
			{
				case resetPrintersTaskStatus.Finished:
					statusMessage.Text = LangObject.getStringByEnumName(LangID, "SDE_COMPLETED");
					break;
				case resetPrintersTaskStatus.Failed:
					statusMessage.Text = LangObject.getStringByEnumName(LangID, "SDE_COMPLETED_ERRORS1");
					break;
				case resetPrintersTaskStatus.Inactive:
					statusMessage.Text = LangObject.getStringByEnumName(LangID, "SDE_PENDING");
					break;
				case resetPrintersTaskStatus.Running:
					statusMessage.Text = LangObject.getStringByEnumName(LangID, "SDE_RUNNING");
					break;
				case resetPrintersTaskStatus.Stopped:
					statusMessage.Text = LangObject.getStringByEnumName(LangID, "SDE_STOPPED2");
					break;
				case resetPrintersTaskStatus.ErrorTerminated:
					statusMessage.Text = LangObject.getStringByEnumName(LangID, "SDE_UNKNOWN_ERROR");
					break;
			}
		} 

		protected string GetPrinterStatusString(int status)
		{	
			return icons.GetPrinterStatusString(status);
		}

		/// <summary>
		/// Maps a per-printer status to an icon file name. Any status not listed falls to the fault
		/// icon, the same as the explicit failure statuses.
		/// </summary>
		protected string GetIcon(int status)
		{
            switch (status)
            {
                // !!!!!!!!!!!!!!!!! FAULT ( ICON_RedX )
                case (int)PrinterStatus.NotConfigured:
                case (int)PrinterStatus.PingFailed:
                case (int)PrinterStatus.NotSupportedOid:
                case (int)PrinterStatus.WrongIP:
                case (int)PrinterStatus.WrongPort:
                case (int)PrinterStatus.NotValidSerialNumber:
                case (int)PrinterStatus.FailedToSetOIDs:
                case (int)PrinterStatus.SnmpCommunicationFailed:
                case (int)PrinterStatus.NoSupportedOIDs:
                case (int)PrinterStatus.NotEnoughResources:					
                case (int)PrinterStatus.UnknownError:
				case (int)PrinterStatus.OtherError:
					return "icon_Fault.gif";
					// !!!!!!!!!!!!!!!!! OKAY ( ICON_GreenCheck )                    
                case (int)PrinterStatus.PCTEnabled:
                    return "icon_Okay.gif";
                    // !!!!!!!!!!!!!!!!! Skipped ( Recheck ) or clock !!!!!!!!!!!!!!!!!                    
                case (int)PrinterStatus.PrinterAlreadySet:
                    return "icon_Clock.gif";
                    // !!!!!!!!!!!!!!!!! Skipped ( In Process ) or gear !!!!!!!!!!!!!!!!!                    
                case (int)PrinterStatus.CommunityStringNotSet:
                    return "icon_Gear.gif";
                default:                    				
                    return "icon_Fault.gif";
            }           
		}

		/// <summary>
		/// Event Handler for Done button - return to previous page
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public void okButton_Click(object sender, EventArgs e) 
		{
			// Goes to doneCancelUrl when IsLocalUrl accepts it, and otherwise to the application
			// root.
			string nextStep = Request.QueryString["doneCancelUrl"];
			// Redirect to the page we came from
			Response.Redirect(Page.ResolveUrl(GetLocalUrl(nextStep)));
		}

		private static string GetLocalUrl(string url)
		{
			return IsLocalUrl(url) ? url : "~/";
		}

		private static bool IsLocalUrl(string url)
		{
			if (string.IsNullOrEmpty(url))
				return false;
			string value = url.Trim();
			if (value.Any(char.IsControl))
				return false;
			if (value.StartsWith("~/"))
				value = value.Substring(1);
			if (value.StartsWith("//") || value.StartsWith("/\\") || value.StartsWith("\\"))
				return false;
			Uri parsed;
			return Uri.TryCreate(value, UriKind.Relative, out parsed);
		}


		/// <summary>
		/// Event Handler for Cancel button - return to previous page
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public void cancel_button_click(object sender, EventArgs e) 
		{
			// Same destination as Done. This handler only navigates away and does not change the
			// task.
			string nextStep = Request.QueryString["doneCancelUrl"];
			// Redirect to the page we came from
			Response.Redirect(Page.ResolveUrl(GetLocalUrl(nextStep)));
		}
		
	}
}
