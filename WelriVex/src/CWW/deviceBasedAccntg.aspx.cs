using System;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.CWWLib;

namespace Obrefen.CWW
{
    public partial class Administration_JobTracking_deviceBasedAccntg : CWWBasePage
    {
        /// <summary>
        /// Schedule controls are filled on every request, postbacks included, before the handlers
        /// are attached.
        /// </summary>
        protected void Page_Init(object sender, EventArgs e)
        {
            SetupDataRetrievalScheduleControls(true);
            MasterPage.SaveClick += new System.EventHandler(MasterPage_SaveClick);
            MasterPage.ApplyButton = true;
            MasterPage.ApplyClick += new System.EventHandler(MasterPage_applyClick);
        }

        private const string AUDIT_LOG_DESCRIPTION = "Job Accounting-Device Based Changed";

        protected void Page_Load(object sender, EventArgs e)
        {
            // This runs on every load so the button state and the polling script follow the
            // scheduler's current state.
            DisplayStatus(null, false);
            if (!Page.IsPostBack)
            {
                ShowEmailAlertsData();
            }
            //Display the warning banner when the SMTP server settings have not been configured.
            if (((GS.gs_smtpServer == null) || (GS.gs_smtpServer.Length == 0)) ||
                ((GS.gs_smtpFromAddress == null) || (GS.gs_smtpFromAddress.Length == 0)))
            {
                // The %s in the localized string is replaced with a link to the network settings
                // page.
                lbl_DisabledWarning.Text = genErrorText(getString("SDE_SMTP_SETTINGS_CONFIGURED1").Replace("%s", "<a href=\"" + Page.ResolveUrl("~/Administration/Network/toolSettings.aspx") + "\" rel=\"noopener noreferrer\">" + getString("SDE_NETWORK_CONNECTIVITY") + "</a>"), IconType.Error);
                disabledAlertsWarning.Visible = true;
            }
            else
                if (disabledAlertsWarning.Visible == true)
                {
                    disabledAlertsWarning.Visible = false;
                }
            // Registers the polling functions. ReSubmit clicks the hidden submitButton, and that
            // postback refreshes the status labels.
            System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "deviceBasedAccntg_GetClientJavascript", GetClientJavascript_GetStatus(), true);
            retrieveNowButton.Click += new EventHandler(RetrieveNowButton_Click);
        }

        /// <summary>
        /// Save button click handler.  Commit changes to GS.
        /// </summary>
        private void MasterPage_SaveClick(Object sender, EventArgs e)
        {
            // Read before saving, so LogActivity can compare it with the stored recipients.
            string EmailRecipients = GetRecipientsList();
            if (dataRetrievalSched.Page.IsValid)
            {
                SchedulerEvent schedDA = new SchedDeviceAccounting(GS);
                dataRetrievalSched.UpdateSchedulerEventFromUI(ref schedDA);
                schedDA.Save();
                // LogActivity must run before gs_JBAEmailAlertRecipients is set below, because it
                // compares the old and new lists.
                LogActivity();
            }
            // Recipients are stored even when validation fails.
            GS.gs_JBAEmailAlertRecipients = EmailRecipients;
            if (dataRetrievalSched.Page.IsValid)
            {
                this.MasterPage.save_button_Click(sender, e);
            }
        }

        /// <summary>
        /// Same steps as Save, but ends with the master page's apply action.
        /// </summary>
        private void MasterPage_applyClick(Object sender, EventArgs e)
        {
            string EmailRecipients = GetRecipientsList();
            if (dataRetrievalSched.Page.IsValid)
            {
                SchedulerEvent schedDA = new SchedDeviceAccounting(GS);
                dataRetrievalSched.UpdateSchedulerEventFromUI(ref schedDA);
                schedDA.Save();
                LogActivity();
            }
            GS.gs_JBAEmailAlertRecipients = EmailRecipients;
            if (dataRetrievalSched.Page.IsValid)
            {
                this.MasterPage.apply_button_Click(sender, e);
            }
        }

        protected void RetrieveNowButton_Click(object sender, System.EventArgs e)
        {
            SchedDeviceAccounting schedDeviceAccountingEvent = new SchedDeviceAccounting(GS);
            // No running check here; the in-progress state is forced so the UI switches to polling
            // at once.
            schedDeviceAccountingEvent.RunOnce();

            DisplayStatus(schedDeviceAccountingEvent, true);

            ActionLog.addActionLog
            (GS, "SDE_ADMINISTRATION", "SDE_DEVICE_BASED_ACCOUNTING", "SDE_JOBS_RETRIEVED", getRemoteUserID(), DateTime.Now, getRemoteUserAddress());
        }

        /// <summary>
        /// Posted back by the client polling script once the event finishes or the status call
        /// fails. The schedule inputs are left as they are.
        /// </summary>
        protected void submitButton_Click(object sender, System.EventArgs e)
        {
            SetupDataRetrievalScheduleControls(false);
        }

        private void DisplayStatus(SchedDeviceAccounting sched, Boolean forceDataRetrievalInProgress)
        {
            if (sched == null)
            {
                sched = new SchedDeviceAccounting(GS);
            }
            // If forced is true, the scheduler query is skipped.
            var isSchedDevAccountingEventRunning = forceDataRetrievalInProgress || sched.getScheduler().IsEventRunning(sched.EventName);

            dataRetrievalNoteSection.Visible = isSchedDevAccountingEventRunning;
            retrieveNowButton.Enabled = !isSchedDevAccountingEventRunning;

            if (isSchedDevAccountingEventRunning)
            {
                // Starts client polling right away. WSCallbackFunction(true) sets the first
                // 5-second check.
                System.Web.UI.ScriptManager.RegisterStartupScript(this, this.GetType(), "StartCheckingEventStatus", "WSCallbackFunction(true)", true);
            }
        }

        protected void SetupDataRetrievalScheduleControls(bool updateScheduleUI)
        {
            // ask the Scheduler information about our Event.
            SchedDeviceAccounting schedDA = new SchedDeviceAccounting(GS);

            // A schedule with no repeat counts as "Never", the same as a disabled one.
            if (schedDA.Disabled != true && schedDA.IntervalType != Scheduler.IntervalEnum.eNoRepeat)
            {
                dataRetrievalSched.ScheduleType = enumUserSelection.radioBtnRegularInterval;
                ((WidgetWithSkin_Text)lblDateNextFetchAttempt).Text = string.Format("{0:G}", schedDA.NextScheduledTime);
            }
            else
            {
                dataRetrievalSched.ScheduleType = enumUserSelection.radioBtnNever;
                ((WidgetWithSkin_Text)lblDateNextFetchAttempt).Text = "";
            }

            if (updateScheduleUI)
            {
                dataRetrievalSched.IntervalDropDownValues = new string[] { "1", "3", "6", "12", "24" };
                dataRetrievalSched.UpdateUIFromSchedulerEvent(schedDA);
                dataRetrievalSched.IntervalTypeLabel = "SDE_HOURS1";
            }

            // Both the .NET minimum and the SQL minimum date mean the event never finished, so "-"
            // is shown.
            if (schedDA.LastEndTime != System.DateTime.MinValue &&
                schedDA.LastEndTime != System.Data.SqlTypes.SqlDateTime.MinValue)
            {
                ((WidgetWithSkin_Text)lblDateLastFetchAttempt).Text = string.Format("{0:G}", schedDA.LastEndTime);
            }
            else
            {
                ((WidgetWithSkin_Text)lblDateLastFetchAttempt).Text = "-";
            }

            switch (schedDA.StatusCode)
            {
                case SchedulerEvent.StatusResults.Unknown:
                    imgFetchStatus.ImageUrl = "";
                    break;
                case SchedulerEvent.StatusResults.CompletedWithWarnings:
                    imgFetchStatus.ImageUrl = "~/images/2warning.gif";
                    break;
                case SchedulerEvent.StatusResults.Failure:
                    imgFetchStatus.ImageUrl = "~/images/1error.gif";
                    break;
                case SchedulerEvent.StatusResults.Stopped:
                    imgFetchStatus.ImageUrl = "";
                    break;
                case SchedulerEvent.StatusResults.Success:
                    imgFetchStatus.ImageUrl = "~/images/3okay.gif";
                    break;
            }
            // Unknown and Stopped get no icon, so the image is hidden for them.
            imgFetchStatus.Visible = (schedDA.StatusCode != SchedulerEvent.StatusResults.Unknown) && (schedDA.StatusCode != SchedulerEvent.StatusResults.Stopped);

            // This overwrites the next-attempt text set above and shows "-" when no valid time is
            // set.
            if (schedDA.NextScheduledTime != System.DateTime.MinValue &&
                schedDA.Disabled != true &&
                schedDA.IntervalType != Scheduler.IntervalEnum.eNoRepeat)
            {
                ((WidgetWithSkin_Text)lblDateNextFetchAttempt).Text = string.Format("{0:G}", schedDA.NextScheduledTime);
            }
            else
            {
                ((WidgetWithSkin_Text)lblDateNextFetchAttempt).Text = "-";
            }
        }

        /// <summary>
        /// Joins the recipients with commas, for example "a,b". An empty list gives "".
        /// </summary>
        public string GetRecipientsList()
        {
            string strEmailRecipients = "";
            if (ctrlEmailRecipients.Recipients.Count > 0)
            {
                System.Collections.ArrayList alEmailRecipients = ctrlEmailRecipients.Recipients;
                foreach (string name in alEmailRecipients)
                {
                    strEmailRecipients = strEmailRecipients + name + ",";
                }
                // chop the trailing comma
                strEmailRecipients = strEmailRecipients.Remove(strEmailRecipients.Length - 1);
            }
            return strEmailRecipients;
        }

        public void ShowEmailAlertsData()
        {
            System.Collections.ArrayList arrlsEMAIL = new System.Collections.ArrayList();
            string mails = "";
            if (GS.gs_JBAEmailAlertRecipients != null)
                mails = GS.gs_JBAEmailAlertRecipients.Trim();
            // The text form of DBNull is also treated as no recipients.
            if ((mails != "") && (mails != System.DBNull.Value.ToString()))
            {
                // Split with no trimming, so any spaces after commas stay in the names.
                string[] arrMails = mails.Split(',');
                for (int i = 0; i < arrMails.Length; i++)
                {
                    arrlsEMAIL.Add(arrMails[i]);
                }
            }
            ctrlEmailRecipients.Recipients = arrlsEMAIL;
        }

        

        /// <summary>
        /// The event name 'DeviceAccountingPoll' must match the name the scheduler uses for this
        /// event.
        /// </summary>
        private string GetClientJavascript_GetStatus()
        {
            string result = @"function IsSchedulerEventRunning() {
		            Obrefen.CWW.ClientWebService.IsSchedulerEventRunning('DeviceAccountingPoll', WSCallbackFunction, WSFailedCallbackFunction);
		        }		    
		        function WSCallbackFunction(eventIsRunning) {
		            // Is the sched event complete?
                    // If so, do partial post-back to update UI, else check again in 5 seconds
                    if (eventIsRunning) {		                
                        setTimeout('IsSchedulerEventRunning()', 5000);
                    }
		            else {
                        ReSubmit();
                    }
		        }
                function WSFailedCallbackFunction(){ ReSubmit(); }
                function ReSubmit(){ $get('" + submitButton.ClientID + @"').click(); }";

            return result;
        }

        private void LogActivity()
        {
            // Logs only when at least one side is non-empty and the old and new lists differ.
            if (!string.IsNullOrEmpty(GS.gs_JBAEmailAlertRecipients) || !string.IsNullOrEmpty(GetRecipientsList()))
            {
                if (GS.gs_JBAEmailAlertRecipients != GetRecipientsList())
                {
                    var listOfLogValueLists
                        = new System.Collections.Generic.List<Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange>();

                    listOfLogValueLists.Add(Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange.CreateForStringLiteralValues(
                        "SDE_EMAIL_RECIPIENTS", GS.gs_JBAEmailAlertRecipients, GetRecipientsList()));

                    Obrefen.CWW.CWWLib.Logging.LogAnActivity.LogDeviceBasedJobAccountingChanges(
                        Obrefen.CWW.CWWLib.Entities.LogEntrySources.CWW,
                        getRemoteUserID(),
                        listOfLogValueLists,
                        getRemoteUserAddress(),
                        AUDIT_LOG_DESCRIPTION, 0);
                }
            }
        }
    }
}
