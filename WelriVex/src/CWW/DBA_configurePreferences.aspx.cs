using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.CWWLib;

namespace Obrefen.CWW
{
    public partial class AdminJobTrackingDbaConfigurePreferences : CWWBasePage
    {
        /// <summary>
        /// Controls are filled only on the first request, so a postback keeps what the user
        /// entered. The save handler is attached on every request so that it fires on postback.
        /// </summary>
        protected void Page_Init(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                SetValidationPolicyControls();
                SetupDataRetrievalScheduleControls();
            }

            MasterPage.SaveClick += new System.EventHandler(MasterPage_SaveClick);
        }

        /// <summary>
        /// Running state is read on every request: while retrieval runs, the note is shown and
        /// Retrieve Now is disabled.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            SchedDeviceAccounting schedDeviceAccountingEvent = new SchedDeviceAccounting(GS);
            var isSchedDevAccountingEventRunning = schedDeviceAccountingEvent.getScheduler().IsEventRunning(schedDeviceAccountingEvent.EventName);

            dataRetrievalNoteSection.Visible = isSchedDevAccountingEventRunning;
            retrieveNowButton.Enabled = !isSchedDevAccountingEventRunning;

            retrieveNowButton.Click += new EventHandler(RetrieveNowButton_Click);
        }

        /// <summary>
        /// Save button click handler.  Commit changes to GS.
        /// </summary>
        public void MasterPage_SaveClick(Object sender, EventArgs e)
        {
            // Schedule changes are saved only when page validation passes, but the settings below
            // are written either way.
            if (dataRetrievalSched.Page.IsValid)
            {
                SchedulerEvent schedDA = new SchedDeviceAccounting(GS);
                dataRetrievalSched.UpdateSchedulerEventFromUI(ref schedDA);
                schedDA.Save();
            }


            GS.gs_useDNSForJBAOffboxValidation = this.serverAddrUseDNS.Checked;

            var objJbaDeviceDefaultSettings = new JbaDeviceDefaultSettingsDB(this.Dsn);
            var jbaDeviceSettings = objJbaDeviceDefaultSettings.Get();

            jbaDeviceSettings.AuthorizationFailurePolicyAcceptJob = this.commPolicyAccess.Checked;
            jbaDeviceSettings.PrintAuthorizationBypass = this.authScopeWalkupOnly.Checked;

            objJbaDeviceDefaultSettings.Update(jbaDeviceSettings);

            // The master page save runs only for a valid page.
            if (dataRetrievalSched.Page.IsValid)
            {
                MasterPage.save_button_Click(sender, e);
            }
        }

        protected void RetrieveNowButton_Click(object sender, System.EventArgs e)
        {
            dataRetrievalNoteSection.Visible = true;

            SchedDeviceAccounting schedDeviceAccountingEvent = new SchedDeviceAccounting(GS);
            // This check stops a second run from starting while one is already in progress.
            if (!schedDeviceAccountingEvent.getScheduler().IsEventRunning(schedDeviceAccountingEvent.EventName))
            {
                schedDeviceAccountingEvent.RunOnce();

                retrieveNowButton.Enabled = false;
                dataRetrievalNoteSection.Visible = true;
            }
        }

        protected void SetValidationPolicyControls()
        {
            if (GS.gs_useDNSForJBAOffboxValidation)
                this.serverAddrUseDNS.Checked = true;
            else
                this.serverAddrUseIP.Checked = true;

            var ds = new JbaDeviceDefaultSettingsDB(this.Dsn);
            var defaults = ds.Get();

            if(defaults.AuthorizationFailurePolicyAcceptJob)
                this.commPolicyAccess.Checked = true;
            else
                this.commPolicyNoAccess.Checked = true;

            if(defaults.PrintAuthorizationBypass) 
                this.authScopeWalkupOnly.Checked = true;
            else
                this.authScopeBoth.Checked = true;

        }

        protected void SetupDataRetrievalScheduleControls()
        {
            var schedDeviceAccountingEvent = new SchedDeviceAccounting(GS);
            // A disabled event shows as "Never" with no next time. Otherwise it shows as a regular
            // interval.
            if (schedDeviceAccountingEvent.Disabled)
            {
                dataRetrievalSched.ScheduleType = enumUserSelection.radioBtnNever;
                lblDateNextFetchAttempt.Text = "";
            }
            else
            {
                dataRetrievalSched.ScheduleType = enumUserSelection.radioBtnRegularInterval;
                lblDateNextFetchAttempt.Text = String.Format("{0:G}", schedDeviceAccountingEvent.NextScheduledTime);
            }

            // The last attempt is the event's last end time, as on the device-based accounting page.
            lblDateLastFetchAttempt.Text = String.Format("{0:G}", schedDeviceAccountingEvent.LastEndTime);

            // The interval choices are in hours, so the SDE_HOURS1 label applies to them.
            dataRetrievalSched.IntervalDropDownValues = new string[] { "6", "12", "24" };
            dataRetrievalSched.UpdateUIFromSchedulerEvent(schedDeviceAccountingEvent);
            dataRetrievalSched.IntervalTypeLabel = "SDE_HOURS1";
        }
    }
}
