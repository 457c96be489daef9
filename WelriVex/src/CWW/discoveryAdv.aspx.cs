using System;
using System.Web.UI.HtmlControls;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.Entities;
using Obrefen.CWW.CWWLib.Services;

namespace Obrefen.CWW
{
    /// <summary>
    /// Admin page for discovery methods, SNMP timeout and retries, and the extended-data schedule.
    /// Save and Apply write the same settings, but only Save redirects afterwards.
    /// </summary>
    public class discoveryAdv : CWWBasePage
    {
        protected MasterPageAdmin MasterPage;
        protected uc_commSettings uc_commSettings;
        protected uc_config_status uc_config_status1;
        protected uc_SchedulerEvent PrinterExtendedDataSchedule;
        protected HtmlGenericControl PrinterExtendedDataScheduleSpacer;
        protected uc_actions_generic uc_actions_generic1;
        protected TableControl tableControl1;

        protected void Page_Load(object sender, EventArgs e)
        {
            tableControl1.Mode = GridModes.DiscoveryMethods;
            tableControl1.TableTitle = LangObject.getString(LangID, "SDE_DISCOVERIES");
            tableControl1.Dsn = GS.DiscoDsn;

            MasterPage.SaveClick += Masterpageadmin_SaveClick;
            MasterPage.ApplyClick += Masterpageadmin_ApplyClick;
            MasterPage.ApplyButton = true;
            // The return URL is used only when it passes the alphanumeric check, and it is escaped
            // before use. Otherwise the master page keeps its own ReturnURL.
            if (Request.QueryString["returnUrl"] != null && MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(Request.QueryString["returnUrl"], MimeZo.SecurityProvider.SecurityCommon.ObjectDataType.AlphaNumeric))
            {
                MasterPage.ReturnURL = MimeZo.SecurityProvider.SecurityCommon.Escape(Request.QueryString["returnUrl"]);
            }
            uc_actions_generic1.SelectedItems = SelectedItems;

            // Controls are filled only on first load, so that posted-back user edits are not
            // overwritten by the stored settings.
            if (!Page.IsPostBack)
            {
                // The extended-data schedule is shown only for CWWPro. Save and Apply write a
                // disabled schedule when CWWPro is off.
                if (CWWPro)
                {
                    PrinterExtendedDataSchedule.Visible = true;
                    PrinterExtendedDataScheduleSpacer.Visible = true;
                }

                var networkUsageSettings = new NetworkUsageSettingsService(GS).Get();

                uc_commSettings.UserSelection = SnmpSettingsTimeoutRetriesService.GetUserSelection(networkUsageSettings.SnmpSettingsTimeoutRetries.Source);
                uc_commSettings.Timeout = networkUsageSettings.SnmpSettingsTimeoutRetries.Timeout;
                uc_commSettings.Retries = networkUsageSettings.SnmpSettingsTimeoutRetries.Retries;

                PrinterExtendedDataSchedule.ScheduleType = ScheduleService.GetUserSelection(networkUsageSettings.PrinterExtendedDataSchedule.ScheduleType);
                PrinterExtendedDataSchedule.IntervalType = ScheduleService.GetIntervalEnum(networkUsageSettings.PrinterExtendedDataSchedule.IntervalType);
                PrinterExtendedDataSchedule.Interval = networkUsageSettings.PrinterExtendedDataSchedule.IntervalValue;
                PrinterExtendedDataSchedule.FootNote = getString("SDE_DEFAULT_APPLIES_GROUP") + "<br/><br/>" + getString("SDE_EXTENDED_DATA_SETTINGS");

                uc_config_status1.pollInterval = 1;
                uc_config_status1.pollIntervalType = Obrefen.Scheduler.IntervalEnum.Hours;
                // Rounds the current time down to the hour and then adds one hour. For example,
                // 14:37 becomes 14:00 and then 15:00, which is the next hourly status poll.
                uc_config_status1.nextScheduledDateTime = new DateTime(
                    DateTime.Now.Year,
                    DateTime.Now.Month,
                    DateTime.Now.Day,
                    DateTime.Now.Hour,
                    0,
                    0);
                uc_config_status1.nextScheduledDateTime = uc_config_status1.nextScheduledDateTime.AddHours(1);
            }
        }

        #region Web Form Designer generated code
        protected override void OnInit(EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
            base.OnInit(e);
        }

        /// <summary>
        ///        Required method for Designer support - do not modify
        ///        the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        }
        #endregion

        private void Masterpageadmin_SaveClick(object sender, EventArgs e)
        {
            MasterPage.DisableSmartNav = true;
            Validate();
            // The schedule control's interval check is run explicitly after Validate(), so the
            // IsValid test below also covers the interval.
            PrinterExtendedDataSchedule.ValidInterval(sender, new System.Web.UI.WebControls.ServerValidateEventArgs("", true));
            if (Page.IsValid)
            {
                Apply();
                // Mode 2 makes the simple-setup page warn that the system was already configured
                // through the advanced page.
                GS.gs_quickConfigMode = 2;

                NetworkUsageSettingsService networkUsageSettingsService = new NetworkUsageSettingsService(GS);
                // Two separate reads are needed. The first stays unchanged as the "before" state
                // for LogChanges and for keeping the old interval, and the second is edited and
                // saved.
                var oldNetworkUsageSettings = networkUsageSettingsService.Get();
                var networkUsageSettings = networkUsageSettingsService.Get();

                networkUsageSettings.SnmpSettingsTimeoutRetries.Source = SnmpSettingsTimeoutRetriesService.GetSnmpSettingsTimeoutRetriesSource(uc_commSettings.UserSelection);
                networkUsageSettings.SnmpSettingsTimeoutRetries.Timeout = uc_commSettings.Timeout;
                networkUsageSettings.SnmpSettingsTimeoutRetries.Retries = uc_commSettings.Retries;
                if (CWWPro)
                {
                    networkUsageSettings.PrinterExtendedDataSchedule.ScheduleType = ScheduleService.GetScheduleType(PrinterExtendedDataSchedule.ScheduleType);
                    // Schedule mode stores the user's interval in hours. Other modes store minutes
                    // but keep the previously saved interval value, so it survives a later switch
                    // back.
                    if (networkUsageSettings.PrinterExtendedDataSchedule.ScheduleType == ScheduleTypes.Schedule)
                    {
                        networkUsageSettings.PrinterExtendedDataSchedule.IntervalType = ScheduleIntervalTypes.Hours;
                        networkUsageSettings.PrinterExtendedDataSchedule.IntervalValue = PrinterExtendedDataSchedule.Interval;
                    }
                    else
                    {
                        networkUsageSettings.PrinterExtendedDataSchedule.IntervalType = ScheduleIntervalTypes.Minutes;
                        networkUsageSettings.PrinterExtendedDataSchedule.IntervalValue = oldNetworkUsageSettings.PrinterExtendedDataSchedule.IntervalValue;
                    }
                }
                else
                {
                    // Without CWWPro the schedule is forced to disabled with a 360-minute
                    // interval, whatever the hidden control holds.
                    networkUsageSettings.PrinterExtendedDataSchedule.ScheduleType = ScheduleTypes.Disabled;
                    networkUsageSettings.PrinterExtendedDataSchedule.IntervalType = ScheduleIntervalTypes.Minutes;
                    networkUsageSettings.PrinterExtendedDataSchedule.IntervalValue = 360;
                }

                networkUsageSettingsService.Save(networkUsageSettings);

                // The log is written after Save and compares the untouched first read against what
                // was saved.
                networkUsageSettingsService.LogChanges(LogEntrySources.WEB, getRemoteUserID(), oldNetworkUsageSettings, networkUsageSettings, string.Empty, string.Empty, 0);

                Response.Redirect(MasterPage.ReturnURL);
            }
        }
        private void Masterpageadmin_ApplyClick(object sender, EventArgs e)
        {
            MasterPage.DisableSmartNav = true;
            Validate();
            PrinterExtendedDataSchedule.ValidInterval(sender, new System.Web.UI.WebControls.ServerValidateEventArgs("", true));
            if (Page.IsValid)
            {
                // Kept identical to the Save handler apart from the redirect. Change both
                // together.
                Apply();
                GS.gs_quickConfigMode = 2;

                var networkUsageSettingsService = new NetworkUsageSettingsService(GS);
                var oldNetworkUsageSettings = networkUsageSettingsService.Get();
                var networkUsageSettings = networkUsageSettingsService.Get();
                networkUsageSettings.SnmpSettingsTimeoutRetries.Source = SnmpSettingsTimeoutRetriesService.GetSnmpSettingsTimeoutRetriesSource(uc_commSettings.UserSelection);
                networkUsageSettings.SnmpSettingsTimeoutRetries.Timeout = uc_commSettings.Timeout;
                networkUsageSettings.SnmpSettingsTimeoutRetries.Retries = uc_commSettings.Retries;
                if (CWWPro)
                {
                    networkUsageSettings.PrinterExtendedDataSchedule.ScheduleType = ScheduleService.GetScheduleType(PrinterExtendedDataSchedule.ScheduleType);
                    if (networkUsageSettings.PrinterExtendedDataSchedule.ScheduleType == ScheduleTypes.Schedule)
                    {
                        networkUsageSettings.PrinterExtendedDataSchedule.IntervalType = ScheduleIntervalTypes.Hours;
                        networkUsageSettings.PrinterExtendedDataSchedule.IntervalValue = PrinterExtendedDataSchedule.Interval;
                    }
                    else
                    {
                        networkUsageSettings.PrinterExtendedDataSchedule.IntervalType = ScheduleIntervalTypes.Minutes;
                        networkUsageSettings.PrinterExtendedDataSchedule.IntervalValue = oldNetworkUsageSettings.PrinterExtendedDataSchedule.IntervalValue;
                    }
                }
                else
                {
                    networkUsageSettings.PrinterExtendedDataSchedule.ScheduleType = ScheduleTypes.Disabled;
                    networkUsageSettings.PrinterExtendedDataSchedule.IntervalType = ScheduleIntervalTypes.Minutes;
                    networkUsageSettings.PrinterExtendedDataSchedule.IntervalValue = 360;
                }

                networkUsageSettingsService.Save(networkUsageSettings);

                networkUsageSettingsService.LogChanges(LogEntrySources.WEB, getRemoteUserID(), oldNetworkUsageSettings, networkUsageSettings, string.Empty, string.Empty, 0);
            }
        }

        public string SelectedItems
        {
            get
            {
                return tableControl1.SelectedItems;
            }
        }
    }
}
