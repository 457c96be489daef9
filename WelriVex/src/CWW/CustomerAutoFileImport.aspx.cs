using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Obrefen.CWW.CWWLib;
using Obrefen.Scheduler;

namespace Obrefen.CWW
{
	public partial class CustomerAutoFileImport : CWWBasePage
	{
		protected Obrefen.CWW.MasterPageAdmin MasterPage;
		protected Panel importBusyPanel;
		protected HtmlGenericControl importBusyContent;
		protected ImportStatusControl importStatus;
		protected AutoFileImportSettingsSchedule importSettings;
		protected ChargebackFormat chargebackFormat;

		/// <summary>
		/// Lazily created once per request and then reused, so every status read in one request
		/// sees the same event object; LangID is set before first use so its status text is
		/// localized.
		/// </summary>
		private Obrefen.CWW.CWWLib.SchedCustomerAutoFileImport custSchedulerEvent;
		private Obrefen.CWW.CWWLib.SchedCustomerAutoFileImport CustomerSchedulerEvent
		{
			get
			{
				if (custSchedulerEvent == null)
				{
					custSchedulerEvent = new Obrefen.CWW.CWWLib.SchedCustomerAutoFileImport(this.GS);
					custSchedulerEvent.LangID = LangID;
				}
				return custSchedulerEvent;
			}
		}

		/// <summary>
		/// Save, Cancel and Import Now handlers are wired only on postback, while Apply is wired on
		/// every load. The import status panel is refreshed on both first load and postback.
		/// </summary>
		protected void Page_Load(object sender, System.EventArgs e)
		{
			this.MasterPage.ApplyButton = true;
			this.MasterPage.ApplyClick += new EventHandler(MasterPage_applyClick);

			if (this.Page.IsPostBack)
			{
				this.MasterPage.SaveClick += new EventHandler(MasterPage_SaveClick);
				this.MasterPage.CancelClick += new EventHandler(MasterPage_CancelClick);
				importSettings.ImportNowClick += new EventHandler(importSettings_ImportNowClick);
			}
			else
			{
				SetupPage();
			}
			SetupImportStatus();
		} 

		private void importSettings_ImportNowClick(object sender, System.EventArgs e)
		{
			// Only asks the scheduler event to run once; the status shown on this request was
			// already read in Page_Load, so a started run appears on a later load.
			CustomerSchedulerEvent.RunOnce();
		} 

		protected void MasterPage_SaveClick(object sender, System.EventArgs e)
		{
			Page.Validate();
			if (!Page.IsValid)
			{
				return;
			} // end if


			Customers customerManager = new Customers(GS);
			// Loaded twice on purpose: beforeSettings stays untouched for the audit comparison,
			// while settings receives the form values.
			CustomerImportFileSettings beforeSettings = customerManager.GetCustomerImportFileSettings();
			CustomerImportFileSettings settings = customerManager.GetCustomerImportFileSettings();
			settings.ImportDirectory = importSettings.ImportDirectory;
			settings.CreateNewCustomers = importSettings.RecordOptionCreate;
			settings.UpdateExistingCustomers = importSettings.RecordOptionUpdate;
			settings.ChargebackPinSeparator = chargebackFormat.PinSeparatorString;
			settings.MultipleChargebackCodeSeparator = chargebackFormat.MultipleSeparatorString;
			settings.EventLogUsername = getRemoteUserID();
			settings.EventLogSourceIPAddress = getRemoteUserAddress();
			customerManager.SaveCustomerImportFileSettings(settings);

			
			BradaVia scheduler = Common.getScheduler(GS);
			// Snapshots the scheduled event before it is changed so LogAudit can record the before
			// and after schedule.
			SchedulerEvent beforeCustomerImportEvent = new SchedulerEvent(GS, "CustomerAutoFileImport");

			// With no schedule control, or with Never checked, the event is switched to the Never
			// interval, so Save always leaves a definite schedule.
			if (importSettings?.ConfigStatusObj != null && !importSettings.ConfigStatusObj.IsNeverChecked)
			{
				scheduler.SetScheduleForEvent
				(
					"CustomerAutoFileImport",
					importSettings.ConfigStatusObj.IntervalType,
					importSettings.ConfigStatusObj.Interval,
					importSettings.ConfigStatusObj.ScheduleDateTime
				);
			}
			else
			{
				scheduler.SetEventIntervalType("CustomerAutoFileImport", IntervalEnum.Never);
			}

			SchedulerEvent afterCustomerImportEvent = new SchedulerEvent(GS, "CustomerAutoFileImport");
			LogAudit(beforeSettings, settings, beforeCustomerImportEvent, afterCustomerImportEvent);

			// The action log entry is written after the audit log, and the redirect comes last
			// because it ends the response.
			ActionLog.addActionLog(GS, "SDE_ADMINISTRATION", "SDE_USER_MANAGEMENT", "SDE_AUTO_CUSTOMER_FILE", getRemoteUserID(), DateTime.Now, getRemoteUserAddress(), new string[] {});

			ReturnToAdminPage();
		} 

		protected void MasterPage_applyClick(object sender, System.EventArgs e)
		{
			Page.Validate();
			if (!Page.IsValid)
			{
				return;
			} // end if


			Customers customerManager = new Customers(GS);
			CustomerImportFileSettings beforeSettings = customerManager.GetCustomerImportFileSettings();
			CustomerImportFileSettings settings = customerManager.GetCustomerImportFileSettings();
			settings.ImportDirectory = importSettings.ImportDirectory;
			settings.CreateNewCustomers = importSettings.RecordOptionCreate;
			settings.UpdateExistingCustomers = importSettings.RecordOptionUpdate;
			settings.ChargebackPinSeparator = chargebackFormat.PinSeparatorString;
			settings.MultipleChargebackCodeSeparator = chargebackFormat.MultipleSeparatorString;
			settings.EventLogUsername = getRemoteUserID();
			settings.EventLogSourceIPAddress = getRemoteUserAddress();
			customerManager.SaveCustomerImportFileSettings(settings);


			BradaVia scheduler = Common.getScheduler(GS);
			SchedulerEvent beforeCustomerImportEvent = new SchedulerEvent(GS, "CustomerAutoFileImport");

			// Unlike Save, Apply leaves the schedule untouched when any of interval, interval type
			// or start time is missing. Apply also stays on the page instead of redirecting.
			if (importSettings?.ConfigStatusObj?.Interval != null &&
				importSettings.ConfigStatusObj?.IntervalType != null &&
				importSettings.ConfigStatusObj?.ScheduleDateTime != null)
			{
				if (!importSettings.ConfigStatusObj.IsNeverChecked)
				{
					scheduler.SetScheduleForEvent
					(
						"CustomerAutoFileImport",
						importSettings.ConfigStatusObj.IntervalType,
						importSettings.ConfigStatusObj.Interval,
						importSettings.ConfigStatusObj.ScheduleDateTime
					);
				}
				else
				{
					scheduler.SetEventIntervalType("CustomerAutoFileImport", IntervalEnum.Never);
				}
			}

			SchedulerEvent afterCustomerImportEvent = new SchedulerEvent(GS, "CustomerAutoFileImport");
			LogAudit(beforeSettings, settings, beforeCustomerImportEvent, afterCustomerImportEvent);

			ActionLog.addActionLog(GS, "SDE_ADMINISTRATION", "SDE_USER_MANAGEMENT", "SDE_AUTO_CUSTOMER_FILE", getRemoteUserID(), DateTime.Now, getRemoteUserAddress(), new string[] {});
		} 

		/// <summary>
		/// Records the changed import settings and schedule in the audit log: one entry listing each value
		/// that differs between before and after (import folder, create/update options, separators,
		/// interval type, interval, next run); nothing is logged when nothing changed.
		/// </summary>
		private void LogAudit(CustomerImportFileSettings before, CustomerImportFileSettings after, SchedulerEvent beforeEvent, SchedulerEvent afterEvent)
		{
			System.Collections.Generic.List<Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange> changes = new System.Collections.Generic.List<Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange>();
			AddChange(changes, "SDE_IMPORT_DIRECTORY", before.ImportDirectory, after.ImportDirectory);
			AddChange(changes, "SDE_CREATE_NEW_CUSTOMERS", before.CreateNewCustomers.ToString(), after.CreateNewCustomers.ToString());
			AddChange(changes, "SDE_UPDATE_EXISTING_CUSTOMERS", before.UpdateExistingCustomers.ToString(), after.UpdateExistingCustomers.ToString());
			AddChange(changes, "SDE_CHARGEBACK_PIN_SEPARATOR", before.ChargebackPinSeparator, after.ChargebackPinSeparator);
			AddChange(changes, "SDE_MULTIPLE_CHARGEBACK_SEPARATOR", before.MultipleChargebackCodeSeparator, after.MultipleChargebackCodeSeparator);
			AddChange(changes, "SDE_INTERVAL", beforeEvent.IntervalType.ToString(), afterEvent.IntervalType.ToString());
			AddChange(changes, "SDE_INTERVAL", beforeEvent.Interval.ToString(), afterEvent.Interval.ToString());
			AddChange(changes, "SDE_NEXT_SCHEDULED", beforeEvent.NextScheduledTime.ToString(), afterEvent.NextScheduledTime.ToString());
			if (changes.Count > 0)
				Obrefen.CWW.CWWLib.Logging.LogAnActivity.LogCustomers(Obrefen.CWW.CWWLib.Entities.LogEntrySources.Admin, getRemoteUserID(), changes, getRemoteUserAddress(),
					"SDE_AUTO_CUSTOMER_FILE", 1200, string.Empty, Obrefen.CWW.CWWLib.Entities.LogEntryTypes.Change, Obrefen.CWW.CWWLib.Entities.LogEntrySubSubCategories.AutoImportCustomers);
		}

		private static void AddChange(System.Collections.Generic.List<Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange> changes, string name, string oldValue, string newValue)
		{
			if (!string.Equals(oldValue ?? string.Empty, newValue ?? string.Empty))
				changes.Add(Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange.CreateForStringLiteralValues(name, oldValue ?? string.Empty, newValue ?? string.Empty));
		}

		protected void MasterPage_CancelClick(object sender, System.EventArgs e)
		{
			ReturnToAdminPage();
		}

		private void ReturnToAdminPage()
		{
			// The incoming "page" query value is passed back so the admin page can reopen the same
			// tab.
			string redirectURL = this.Page.ResolveUrl("~/Administration/toolAdmin.aspx?fromDetail=true&page=" + Request.QueryString["page"]);
			Response.Redirect(redirectURL);
		}

		private void SetupPage()
		{
			Customers custMan = new Customers(GS);
			CustomerImportFileSettings settings = custMan.GetCustomerImportFileSettings();
			
			importSettings.ImportDirectory = settings.ImportDirectory;
			importSettings.RecordOptionCreate = settings.CreateNewCustomers;
			importSettings.RecordOptionUpdate = settings.UpdateExistingCustomers;
			importSettings.ExportTemplateButtonNavigateUrl = "~/Administration/JobTracking/usersExportDownload.aspx?template=true";

			ScheduledEvent scheduledEvent = Common.getScheduler(GS).GetEvent("CustomerAutoFileImport");

			// Import is shown as enabled whenever the interval is not Never, even if the event
			// itself is disabled; editing needs both conditions.
			importSettings.ImportEnabled = ((int)scheduledEvent.IntervalType != (int)IntervalEnum.Never);

			bool editControlsEnabled = !scheduledEvent.Disabled && ((int)scheduledEvent.IntervalType != (int)IntervalEnum.Never);
			if(importSettings?.ConfigStatusObj != null)
				importSettings.ConfigStatusObj.SetRadioButtons(editControlsEnabled);

			if (importSettings?.ConfigStatusObj?.Interval != null)
				importSettings.ConfigStatusObj.Interval = scheduledEvent.Interval;

			if (importSettings?.ConfigStatusObj?.IntervalType != null)
				importSettings.ConfigStatusObj.IntervalType = scheduledEvent.IntervalType;

			if (importSettings?.ConfigStatusObj?.ScheduleDateTime != null)
			{
				// A next run time already in the past is replaced with the next whole hour, so the
				// form never offers a start time that has already gone by.
				if (scheduledEvent.NextScheduledTime < DateTime.Now)
					importSettings.ConfigStatusObj.ScheduleDateTime = CreateDefaultDateTime();
				else
					importSettings.ConfigStatusObj.ScheduleDateTime = scheduledEvent.NextScheduledTime;
			}

			string importDirectory = importSettings.ImportDirectory;
			if (string.IsNullOrEmpty(importDirectory))
			{
				// When no folder is configured, a default import folder is created and shown.
				importDirectory = CWWLib.AutoFileImport.CreateDefaultImportDirectory(SchedCustomerAutoFileImport.IMPORT_DIR_NAME);
			}
			if (importDirectory != null)
			{
				importSettings.ImportDirectory = importDirectory;
				// Saves the settings loaded above, whose ImportDirectory has not been changed
				// here; only the control receives the default folder.
				custMan.SaveCustomerImportFileSettings(settings);
			}

			if (Customers.GetImportDestination(GS) == CustomerImportDestination.CommerceService)
			{
				importSettings.AdditionalFootnote = "SDE_IMPORTED_CUSTOMERS_SENT1";
			}

			chargebackFormat.PinSeparatorString = settings.ChargebackPinSeparator;
			chargebackFormat.MultipleSeparatorString = settings.MultipleChargebackCodeSeparator;

			if (MasterPage?.SaveButton?.CausesValidation != null)
				MasterPage.SaveButton.CausesValidation = true;

			if (MasterPage?.CancelButton?.CausesValidation != null)
				MasterPage.CancelButton.CausesValidation = false;
		}

		/// <summary>
		/// Rounds down to the hour after adding one hour, e.g. 14:37 becomes 15:00 and 23:20
		/// becomes 00:00 on the next day.
		/// </summary>
		public static DateTime CreateDefaultDateTime()
		{
			DateTime actualCurrentTime = DateTime.Now + TimeSpan.FromHours(1);
			return new DateTime(actualCurrentTime.Year, actualCurrentTime.Month, actualCurrentTime.Day, actualCurrentTime.Hour, 0, 0);
		}

		private void SetupImportStatus()
		{
			SchedCustomerAutoFileImport schedEvent = CustomerSchedulerEvent;
			importStatus.LastStartDate = schedEvent.LastStartTime;
			importStatus.LastEndDate = schedEvent.LastEndTime;
			// Attempted being zero is shown as "no files found" rather than the stored status
			// text.
			if (schedEvent.Attempted == 0)
			{
				importStatus.LastImportStatus = getString("SDE_NO_FILES_FOUND");
			}
			else
			{
				importStatus.LastImportStatus = schedEvent.Status;
			}
			// Record counts are shown only when importing into the database; for the commerce
			// service destination they stay hidden, and also when no statistics exist yet.
			importStatus.DisplayRecordStats = Customers.GetImportDestination(GS) == CustomerImportDestination.Database;
			if (importStatus.DisplayRecordStats)
			{
				if (schedEvent.LastCustomerImportStats != null)
				{
					importStatus.RecordsTotal = schedEvent.LastCustomerImportStats.CustomersTotal;
					importStatus.RecordsAdded = schedEvent.LastCustomerImportStats.CustomersAdded;
					importStatus.RecordsUpdated = schedEvent.LastCustomerImportStats.CustomersUpdated;
					importStatus.RecordsDeleted = schedEvent.LastCustomerImportStats.CustomersDeleted;
					importStatus.RecordsErrorCount = schedEvent.LastCustomerImportStats.ErrorCount;
				}
			}

			ShowImportBusy(schedEvent.IsRunning(), false);
		}

		/// <summary>
		/// importNowStarted picks the "started" message; otherwise the busy text depends on the
		/// import destination. Visibility depends only on isBusy.
		/// </summary>
		private void ShowImportBusy(bool isBusy, bool importNowStarted)
		{
			importBusyPanel.Visible = isBusy;
			if (importNowStarted)
			{
				importBusyContent.InnerHtml = Common.genErrorText(getString("SDE_IMPORT_STARTED"), IconType.Ok, this);
			}
			else
			{
				if (Customers.GetImportDestination(GS) == CustomerImportDestination.CommerceService)
				{
					importBusyContent.InnerHtml = Common.genErrorText(getString("SDE_IMPORT_BUSY_IMPORTED"), IconType.InProgress, this);
				}
				else
				{
					importBusyContent.InnerHtml = Common.genErrorText(getString("SDE_IMPORT_BUSY"), IconType.InProgress, this);
				}
			}
		}
	}
}
