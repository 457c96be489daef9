/*
 * Shows the progress of the firmware upgrade task named by the taskId request value and lets the
 * user stop it. Every load reads the percent done, the task row and its status. The total count
 * and the note are filled only on first load. Stop is hidden once the task has ended, and a meta
 * refresh tag goes into the master page while either status control wants updates. Stop marks the
 * task canceled, reports remote commands, logs the change for running or pending tasks, then
 * returns to the start page.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.FirmwareUpgrade;
using Obrefen.CWW.CWWLib.Logging;
using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.CWW.CustomerView
{
	public class xupgradeTaskStatus : CustomerViewCwwBasePage
	{

		protected MasterPage m;

		protected taskStatusControl taskStatus;
		protected CustomValidator noTask;
		protected taskResultsControl results;

		protected StyledButton btn_OK;
		protected StyledButton btn_Stop;
		protected StyledLabel lbl_note;



		public xupgradeTaskStatus()
		{
			Page.Init += new System.EventHandler(Page_Init);
		}

		protected void Page_Load(object sender, System.EventArgs e)
		{
			try
			{
				TaskManager tm = new TaskManager();
				PrinterUpgradeTaskDB puTDB = new PrinterUpgradeTaskDB(Dsn);
				PrinterUpgradeTask puT = new PrinterUpgradeTask(GS);
				PrinterUpgradeStatusDB puSDB = new PrinterUpgradeStatusDB(Dsn);

				String sTaskId = Request.Params["taskId"];
				// A missing or non-numeric taskId throws here, and the catch below shows the
				// message through the noTask validator instead of the status.
				int iTaskId = Int32.Parse(sTaskId);			
				taskStatus.PercentDone = puTDB.getPercentDone(iTaskId);
				results.TaskId = iTaskId;

				Obrefen.CWW.CWWLib.FirmwareUpgrade.FirmwareUpgradeEnums.TaskStatus ts;

				if (!Page.IsPostBack)
				{
					taskStatus.Total = puSDB.getTotalUpgrades(iTaskId);
					string upgradeWizardsLinkHtml = "<a href=\"xupgradeStart.aspx\" rel=\"noopener noreferrer\">" + LangObject.getStringByEnumName(LangID, "SDE_UPGRADE_WIZARDS") + "</a>" ;
					string processWillBeReflectedMsg = LangObject.getStringByEnumName(LangID, "SDE_UPGRADE_PROCESS_WILL");
					processWillBeReflectedMsg = processWillBeReflectedMsg.Replace("%UPGRADE_WIZARDS%", upgradeWizardsLinkHtml);
					// The same link replaces both the English and the French placeholder, so
					// either translation of the message gets the clickable wizards link.
					processWillBeReflectedMsg = processWillBeReflectedMsg.Replace("%METTRE À NIVEAU_ASSISTANTS%", upgradeWizardsLinkHtml);
					lbl_note.Text=processWillBeReflectedMsg;

					String taskName = puTDB.getTaskNameById(iTaskId);
				}
				taskStatus.SourceData = puT.getTask(int.Parse(sTaskId));

				// Status comes from pt_status in the first row. A task with no rows throws and
				// ends in the same validator error.
				ts = (Obrefen.CWW.CWWLib.FirmwareUpgrade.FirmwareUpgradeEnums.TaskStatus)int.Parse( taskStatus.SourceData.Rows[0]["pt_status"].ToString() );

				if ( Obrefen.CWW.CWWLib.FirmwareUpgrade.FirmwareUpgradeEnums.IsStatusError(ts) 
					|| ts == Obrefen.CWW.CWWLib.FirmwareUpgrade.FirmwareUpgradeEnums.TaskStatus.STATUS_CANCELED 
					|| ts == Obrefen.CWW.CWWLib.FirmwareUpgrade.FirmwareUpgradeEnums.TaskStatus.STATUS_FINISHED 
				)
				{
					btn_Stop.Visible=false;
				}

				if (taskStatus.EnableRefresh (ts) || results.EnableRefresh())
				{
					// While refreshing, the page reloads itself every 15 seconds. When neither
					// control asks for updates, the meta content is cleared, so reloading stops.
					m.MetaContent = GetAutoRefreshString();
				}
				else
				{
					m.MetaContent = "";
				}
			}
			catch (Exception exc)
			{
				noTask.ErrorMessage = genErrorText(exc.Message);
				noTask.IsValid = false;
			}
		}


		public string GetAutoRefreshString()
		{
			// Builds a tag that reloads the current path and query. For example, 15 and
			// /x.aspx?taskId=7 give CONTENT="15;URL=/x.aspx?taskId=7". Caching is turned off so
			// each reload fetches fresh status.
			int refreshInterval = 15;

			string refreshMetaTag = String.Format("<META HTTP-EQUIV=\"REFRESH\" CONTENT=\"{0};URL={1}\">", refreshInterval, 
				Request.Url.PathAndQuery);

			Response.Cache.SetCacheability(HttpCacheability.NoCache);

			return refreshMetaTag;
		}

		protected void Page_Init(object sender, System.EventArgs e)
		{
			InitializeComponent();
		}

		protected void btnOK_Click(object sender, EventArgs e)
		{
			Response.Redirect("~/Devices/CustomerView/Upgrade/xupgradeStart.aspx?tab=wizards");
		}

		protected void btnStop_Click(object sender, EventArgs e)
		{
			try
			{
				int taskId = -1;
				if (Int32.TryParse(Request.Params["taskId"], out taskId) == true)
				{
					Task task = new Task(taskId, true);

					// The old status is kept before setting canceled because both the decision to
					// log and the logged before value depend on it.
					var beforeUpdateTaskStatus = task.Status;
					task.Status = FirmwareUpgradeEnums.TaskStatus.STATUS_CANCELED;

					if (task != null && task.IsRemoteCommand == true)
					{
						CaldaNex.Process.CommandHandlerUpgradeDevice.ReportCommandStatusToXsm(task.RemoteCommandID);
					}

					// Only stopping an upgrading or scheduled task is logged, as Running or
					// Pending changed to Stopped. Other statuses are canceled without a log entry.
					if (beforeUpdateTaskStatus == FirmwareUpgradeEnums.TaskStatus.STATUS_UPGRADING ||
						beforeUpdateTaskStatus == FirmwareUpgradeEnums.TaskStatus.STATUS_SCHEDULED)
					{
						var puTDB = new PrinterUpgradeTaskDB(Dsn);
						var taskName = puTDB.getTaskNameById(taskId);
						var logEntryDetailChangeList = new List<LogEntryDetailChange>();

						logEntryDetailChangeList.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_STATUS",
							beforeUpdateTaskStatus == FirmwareUpgradeEnums.TaskStatus.STATUS_UPGRADING ? "SDE_RUNNING" : "SDE_PENDING",
							"SDE_STOPPED1"));

						LogAnActivity.LogUpgradePrinters(CWWLib.Entities.LogEntrySources.WebPages, this.getRemoteUserID(),
							logEntryDetailChangeList, this.getRemoteUserAddress(), this.getString("SDE_PRINTER_UPGRADE_TASK"), 2300, taskName, CWWLib.Entities.LogEntryTypes.Info);
					}
				}
				else
				{
					ErrorLog.getInstance().logWarning("Request.Params[taskId] not found");
				}
			}
			catch (Exception exc)
			{
				ErrorLog.getInstance().logError(String.Format("Unable to create Task object: {0}", exc.ToString()));
			}

			// This runs after the try/catch, so the user returns to the start page whether or not
			// the stop succeeded.
			Response.Redirect("~/Devices/CustomerView/Upgrade/xupgradeStart.aspx?tab=wizards");
		}

		#region Web Form Designer generated code
		private void InitializeComponent()
		{
		}
		#endregion
	}
}
