using System;
using System.Collections;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.Entities;
using Obrefen.CWW.CWWLib.Services;
using Obrefen.Scheduler;

namespace Obrefen.CWW
{
    /// <summary>
    /// Edits network usage settings: SNMP timeout and retries, extended data, power usage and
    /// plug-in retrieval schedules. Save and Apply both write the settings and log an audit entry,
    /// and only Save redirects afterwards.
    /// </summary>
    public class Migrated_networkTraffic : networkTraffic
    {

        protected MasterPageAdmin MasterPage;
        protected uc_actions_generic uc_actions_generic1;
        protected networkTrafficSwitches networkTrafficSwitches;
        protected Spacer Spacer1;
        protected JobAccountingOptionalProperties mJobAccountingProperties;
        protected Spacer Spacer7;
        protected uc_actions_generic Uc_actions_generic2;
        protected Spacer Spacer3;
        protected hoursOfOperation hoursOfOperation;
        protected Spacer Spacer2;
        protected uc_commSettings uc_commSettings;
        protected Spacer Spacer4;
        protected uc_config_status uc_config_status1;
        protected Spacer Spacer5;
        protected uc_SchedulerEvent PrinterExtendedDataSchedule;
        protected Spacer PrinterExtendedDataScheduleSpacer;
        protected Networkuc_config_statistics uc_econfig_statistics1;
        protected uc_PowerUsageSchedulerEvent PrinterPowerUsage;
        protected Spacer PrinterPowerUsageSpacer;
        protected uc_PlugInDataRetrieval PlugInDataRetrieval;
        protected discoveryManufacturer discoveryManufacturer;
        protected Spacer Spacer6;
        protected networkDnsResolution networkDnsResolution;
        protected System.Web.UI.WebControls.Table tableAdvanced;
        private const string AUDIT_LOG_DESCRIPTION_SAVE = "SDE_NETWORK_USAGE_CONFIGURATION";
        /// <summary>
        /// Audit log event ID used with AUDIT_LOG_DESCRIPTION_SAVE for both Save and Apply.
        /// </summary>
        private const short AUDIT_LOG_NETWORKUSAGECONFIG_EVENTID = 600;

        protected void Page_Load(object sender, System.EventArgs e)
        {

            if (!Page.IsPostBack)
            {

                //After logging out and returning to this page, the old settings appear. 
                //To prevent this, refresh the settings using the webconfigGlobalSettings class.
                GS.Refresh();

                //Show Extended Data Retrieval parameters for Pro Edition only
                if (CWWPro)
                {
                    // These two controls are only made visible for Pro; for other users the saved
                    // schedule is forced to Disabled on Save and Apply.
                    PrinterExtendedDataSchedule.Visible = true;
                    PrinterExtendedDataScheduleSpacer.Visible = true;
                }

                //Get Settings from database
                CWWLib.Entities.NetworkUsageSettings settings = new CWWLib.Services.NetworkUsageSettingsService(GS).Get();

                uc_commSettings.UserSelection = CWWLib.Services.SnmpSettingsTimeoutRetriesService.GetUserSelection(settings.SnmpSettingsTimeoutRetries.Source);
                uc_commSettings.Timeout = settings.SnmpSettingsTimeoutRetries.Timeout;
                uc_commSettings.Retries = settings.SnmpSettingsTimeoutRetries.Retries;

                //Setup Extended Data Retrieval parameters.
                PrinterExtendedDataSchedule.ScheduleType = ScheduleService.GetUserSelection(settings.PrinterExtendedDataSchedule.ScheduleType);
                PrinterExtendedDataSchedule.IntervalType = ScheduleService.GetIntervalEnum(settings.PrinterExtendedDataSchedule.IntervalType);
                PrinterExtendedDataSchedule.Interval = settings.PrinterExtendedDataSchedule.IntervalValue;

                //MessageLabel
                PrinterExtendedDataSchedule.FootNote = getString("SDE_DEFAULT_APPLIES_GROUP") + "<br/><br/>"
                                                       + getString("SDE_EXTENDED_DATA_SETTINGS");

                //ConfigSettingsLabel
                uc_config_status1.pollInterval = 1;
                // Displayed schedule is fixed at every hour; the next run shown is the start of
                // the next hour, for example 14:37 becomes 15:00.
                uc_config_status1.pollIntervalType = IntervalEnum.Hourly;

                uc_config_status1.nextScheduledDateTime = new DateTime(DateTime.Now.Year,
                                                      DateTime.Now.Month,
                                                      DateTime.Now.Day,
                                                      DateTime.Now.Hour, 0, 0);
                uc_config_status1.nextScheduledDateTime = uc_config_status1.nextScheduledDateTime.AddHours(1);

                //Setup Power Settings parameters
                PrinterPowerUsage.ScheduleType = ScheduleService.GetUserSelection(settings.PrinterPowerUsageSchedule.ScheduleType);
                PrinterPowerUsage.IntervalType = ScheduleService.GetIntervalEnum(settings.PrinterPowerUsageSchedule.IntervalType);
                PrinterPowerUsage.IntervalDropDownValuesDays = GetDaysInWeek();
                // The selected weekday comes from GS rather than from the stored schedule; Save
                // and Apply write it back to GS after saving.
                PrinterPowerUsage.Interval = GS.gs_powerUsageSelectedDay;
                PrinterPowerUsage.IntervalTypeLabel = "";

                // For Immediately the date shown is one hour from now, because no stored date
                // applies.
                if (PrinterPowerUsage.ScheduleType == enumUserSelection.Immediately)
                {
                    PrinterPowerUsage.ScheduleDateTime = DateTime.Now.AddHours(1);
                    PrinterPowerUsage.NextScheduledDateTimeLabel = getString("SDE_NEXT_SCHEDULED_RETRIEVAL1");
                }
                else
                {
                    PrinterPowerUsage.ScheduleDateTime = settings.PrinterPowerUsageSchedule.NextScheduledDateTime;
                    PrinterPowerUsage.NextScheduledDateTimeLabel = getString("SDE_NEXT_SCHEDULED_RETRIEVAL") + " " + PrinterPowerUsage.ScheduleDateTime.ToString("MM/dd/yyyy");
                }

                //MessageLabel
                PrinterPowerUsage.FootNote = "";

                PlugInDataRetrieval.ScheduleType = ScheduleService.GetUserSelection(settings.PlugInDataRetrieval.ScheduleType);
                PlugInDataRetrieval.IntervalType = ScheduleService.GetIntervalEnum(settings.PlugInDataRetrieval.IntervalType);
                PlugInDataRetrieval.IntervalDropDownValuesDays = GetDaysInWeek();
                PlugInDataRetrieval.Interval = settings.PlugInDataRetrieval.IntervalValue;
                PlugInDataRetrieval.ScheduleDateTime = settings.PlugInDataRetrieval.NextScheduledDateTime;

                // Unlike power usage, the stored next date is always loaded into the control, even
                // for Immediately.
                if (PlugInDataRetrieval.ScheduleType == enumUserSelection.Immediately)
                {
                    PlugInDataRetrieval.NextScheduledDateTimeLabel = getString("SDE_NEXT_SCHEDULED_RETRIEVAL1");
                }
                else
                {
                    PlugInDataRetrieval.NextScheduledDateTimeLabel = getString("SDE_NEXT_SCHEDULED_RETRIEVAL") + " " + PlugInDataRetrieval.ScheduleDateTime.ToString("MM/dd/yyyy");
                }


                PrinterPowerUsage.FootNote = "";

            }

            //Register save and apply commands
            MasterPage.SaveClick += new EventHandler(MasterPage_SaveClick);
            MasterPage.ApplyButton = true;
            MasterPage.ApplyClick += new EventHandler(MasterPage_ApplyClick);

            // Runs on every request, postbacks included, so the statistics control always reflects
            // the scheduler's current state.
            Read_FromDB();
        }

        protected override void OnInit(EventArgs e)
        {
            InitializeComponent();
            base.OnInit(e);
        }

        private void InitializeComponent()
        {
        }

        private void MasterPage_SaveClick(object sender, EventArgs e)
        {
            //Disable SmartNavigation so 'focus' can be set to the validation summary control 
            this.MasterPage.DisableSmartNav = true;

            // These validators are called directly with a fresh args object before Page.IsValid is
            // read.
            PrinterExtendedDataSchedule.ValidIntervalForExtendedData(sender, new ServerValidateEventArgs("", true));
            PrinterPowerUsage.ValidNextTime(sender, new ServerValidateEventArgs("", true));

            //make sure nothing is invalid
            if (Page.IsValid && uc_config_status1.isValid())
            {
                CWWLib.Services.NetworkUsageSettingsService service = new CWWLib.Services.NetworkUsageSettingsService(GS);

                //Get original settings for logging, and all selections on the page. (By "Apply" for paging)
                CWWLib.Entities.NetworkUsageSettings originalSettings = service.Get();
                ((CWWBasePage)Page).Apply();
                CWWLib.Entities.NetworkUsageSettings newSetttings = service.Get();

                newSetttings.SnmpSettingsTimeoutRetries.Source = CWWLib.Services.SnmpSettingsTimeoutRetriesService.GetSnmpSettingsTimeoutRetriesSource(this.uc_commSettings.UserSelection);
                newSetttings.SnmpSettingsTimeoutRetries.Timeout = this.uc_commSettings.Timeout;
                newSetttings.SnmpSettingsTimeoutRetries.Retries = this.uc_commSettings.Retries;


                if (CWWPro)
                {
                    newSetttings.PrinterExtendedDataSchedule.ScheduleType = CWWLib.Services.ScheduleService.GetScheduleType(PrinterExtendedDataSchedule.ScheduleType);

                    // Only Continuous keeps the user's interval, read as minutes; the next run is
                    // now plus that many minutes, for example 30 gives now + 30 minutes.
                    if (newSetttings.PrinterExtendedDataSchedule.ScheduleType == ScheduleTypes.Continuous)
                    {
                        //Every X minutes
                        newSetttings.PrinterExtendedDataSchedule.IntervalType = ScheduleIntervalTypes.FixedIntervalMinutes;
                        newSetttings.PrinterExtendedDataSchedule.IntervalValue = PrinterExtendedDataSchedule.Interval;
                        newSetttings.PrinterExtendedDataSchedule.NextScheduledDateTime = DateTime.Now.AddMinutes(newSetttings.PrinterExtendedDataSchedule.IntervalValue);
                    }
                    else
                    {
                        //Immediate/Disabled
                        newSetttings.PrinterExtendedDataSchedule.IntervalType = ScheduleIntervalTypes.Immediate;
                        // When not Continuous, the previously saved interval is kept so it is not
                        // lost if Continuous is chosen again later.
                        newSetttings.PrinterExtendedDataSchedule.IntervalValue = originalSettings.PrinterExtendedDataSchedule.IntervalValue;
                        newSetttings.PrinterExtendedDataSchedule.NextScheduledDateTime = DateTime.Now;
                    }
                }
                else
                {
                    //Default to disabled
                    newSetttings.PrinterExtendedDataSchedule.ScheduleType = ScheduleTypes.Disabled;
                    newSetttings.PrinterExtendedDataSchedule.IntervalType = ScheduleIntervalTypes.Immediate;
                    // For non-Pro users the schedule is always written as Disabled with an
                    // interval of 360, whatever the controls hold.
                    newSetttings.PrinterExtendedDataSchedule.IntervalValue = 360;
                    newSetttings.PrinterExtendedDataSchedule.NextScheduledDateTime = DateTime.Now;
                }

                newSetttings.PrinterPowerUsageSchedule.ScheduleType = CWWLib.Services.ScheduleService.GetScheduleType(PrinterPowerUsage.ScheduleType);
                newSetttings.PrinterPowerUsageSchedule.IntervalType = CWWLib.Services.ScheduleService.GetScheduleIntervalType(PrinterPowerUsage.IntervalType);
                newSetttings.PrinterPowerUsageSchedule.IntervalValue = 1;//Editing this value without fixing up the NextScheduledDateTime logic would result in unknown Results.
                // The stored next date is the next occurrence of the chosen weekday at the hour
                // and minute of the control's time drop-downs, which is why IntervalValue stays at 1.
                newSetttings.PrinterPowerUsageSchedule.NextScheduledDateTime = PrinterPowerUsage.CalculateNextScheduledDatetIme();

                SavePlugInDataRetrieval(newSetttings);

                service.Save(newSetttings);
                GS.gs_powerUsageSelectedDay = PrinterPowerUsage.Interval;
                // Plug-in retrieval counts as enabled whenever its interval type is anything other
                // than Immediate.
                GS.gs_pluginDataRetrievalEnabled = newSetttings.PlugInDataRetrieval.IntervalType != ScheduleIntervalTypes.Immediate;
                
                service.LogChanges(LogEntrySources.WebApp, this.getRemoteUserID(), originalSettings, newSetttings, getRemoteUserAddress(), AUDIT_LOG_DESCRIPTION_SAVE, AUDIT_LOG_NETWORKUSAGECONFIG_EVENTID);

                // Redirect comes after the save and the audit log entry, because it ends the
                // request.
                Response.Redirect(MasterPage.ReturnURL);

            }/*if isValid*/
        }

        /// <summary>
        /// Writes the plug-in retrieval schedule into newSettings; its next run date comes from the
        /// control.
        /// </summary>
        private void SavePlugInDataRetrieval(Obrefen.CWW.CWWLib.Entities.NetworkUsageSettings newSettings)
        {
            newSettings.PlugInDataRetrieval.ScheduleType = CWWLib.Services.ScheduleService.GetScheduleType(PlugInDataRetrieval.ScheduleType);
            newSettings.PlugInDataRetrieval.IntervalType = CWWLib.Services.ScheduleService.GetScheduleIntervalType(PlugInDataRetrieval.IntervalType);
            newSettings.PlugInDataRetrieval.IntervalValue = 1;//Editing this value without fixing up the NextScheduledDateTime logic would result in unknown Results.

            newSettings.PlugInDataRetrieval.NextScheduledDateTime = PlugInDataRetrieval.CalculateNextScheduledDatetIme();
        }

        private void Read_FromDB()
        {
            // If no scheduler is available, the defaults below are used: Once, an interval of 0,
            // and the current time.
            BradaVia _Scheduler = getScheduler();
            IntervalEnum scheduleInterval = IntervalEnum.Once;
            long iInterval = 0;
            DateTime datetime = DateTime.Now;

            if (_Scheduler != null)
            {
                _Scheduler.GetScheduleForEvent("PrinterExtendedSecurityData"
                                                , ref scheduleInterval, ref iInterval, ref datetime);
            }

            // The interval is set here first, but the Immediate branch below replaces it with 1.
            uc_econfig_statistics1.pollInterval = System.Convert.ToInt32(iInterval);

            // Immediate is shown as an hourly schedule starting at the next whole hour; anything
            // else shows the scheduler's interval type and stored date.
            if (scheduleInterval == IntervalEnum.Immediate)
            {
                uc_econfig_statistics1.scheduleType = enumUserSelection.Immediately;
                uc_econfig_statistics1.pollInterval = 1;
                uc_econfig_statistics1.pollIntervalType = IntervalEnum.Hourly;

                uc_econfig_statistics1.nextScheduledDateTime = new DateTime(DateTime.Now.Year,
                                                     DateTime.Now.Month,
                                                     DateTime.Now.Day,
                                                     DateTime.Now.Hour, 0, 0);
                uc_econfig_statistics1.nextScheduledDateTime = uc_econfig_statistics1.nextScheduledDateTime.AddHours(1);
            }
            else
            {
                uc_econfig_statistics1.scheduleType = enumUserSelection.Continuous;
                uc_econfig_statistics1.pollIntervalType = scheduleInterval;
                uc_econfig_statistics1.nextScheduledDateTime = datetime;
            }

        }

        /// <summary>
        /// Same steps as Save, but it only checks the extended data interval (not the power usage
        /// time) and stays on the page instead of redirecting.
        /// </summary>
        private void MasterPage_ApplyClick(object sender, EventArgs e)
        {
            //Disable SmartNavigation so 'focus' can be set to the validation summary control 
            this.MasterPage.DisableSmartNav = true;

            PrinterExtendedDataSchedule.ValidIntervalForExtendedData(sender, new ServerValidateEventArgs("", true));
            //make sure nothing is invalid
            if (Page.IsValid && uc_config_status1.isValid())
            {
                CWWLib.Services.NetworkUsageSettingsService service = new CWWLib.Services.NetworkUsageSettingsService(GS);

                //Get original settings for logging, and all selections on the page. (By "Apply" for paging)
                CWWLib.Entities.NetworkUsageSettings originalSettings = service.Get();
                ((CWWBasePage)Page).Apply();
                CWWLib.Entities.NetworkUsageSettings newSetttings = service.Get();

                newSetttings.SnmpSettingsTimeoutRetries.Source = CWWLib.Services.SnmpSettingsTimeoutRetriesService.GetSnmpSettingsTimeoutRetriesSource(this.uc_commSettings.UserSelection);
                newSetttings.SnmpSettingsTimeoutRetries.Timeout = this.uc_commSettings.Timeout;
                newSetttings.SnmpSettingsTimeoutRetries.Retries = this.uc_commSettings.Retries;

                //Pro only
                if (CWWPro)
                {
                    newSetttings.PrinterExtendedDataSchedule.ScheduleType = CWWLib.Services.ScheduleService.GetScheduleType(PrinterExtendedDataSchedule.ScheduleType);

                    if (newSetttings.PrinterExtendedDataSchedule.ScheduleType == ScheduleTypes.Continuous)
                    {
                        //Every X minutes
                        newSetttings.PrinterExtendedDataSchedule.IntervalType = ScheduleIntervalTypes.FixedIntervalMinutes;
                        newSetttings.PrinterExtendedDataSchedule.IntervalValue = PrinterExtendedDataSchedule.Interval;
                        newSetttings.PrinterExtendedDataSchedule.NextScheduledDateTime = DateTime.Now.AddMinutes(newSetttings.PrinterExtendedDataSchedule.IntervalValue);
                    }
                    else
                    {
                        //Immediate/Disabled
                        newSetttings.PrinterExtendedDataSchedule.IntervalType = ScheduleIntervalTypes.Immediate;
                        newSetttings.PrinterExtendedDataSchedule.IntervalValue = originalSettings.PrinterExtendedDataSchedule.IntervalValue;
                        newSetttings.PrinterExtendedDataSchedule.NextScheduledDateTime = DateTime.Now;
                    }
                }
                else
                {
                    //Default to disabled for Express
                    newSetttings.PrinterExtendedDataSchedule.ScheduleType = ScheduleTypes.Disabled;
                    newSetttings.PrinterExtendedDataSchedule.IntervalType = ScheduleIntervalTypes.Immediate;
                    newSetttings.PrinterExtendedDataSchedule.IntervalValue = 360;
                    newSetttings.PrinterExtendedDataSchedule.NextScheduledDateTime = DateTime.Now;
                }

                newSetttings.PrinterPowerUsageSchedule.ScheduleType = CWWLib.Services.ScheduleService.GetScheduleType(PrinterPowerUsage.ScheduleType);
                newSetttings.PrinterPowerUsageSchedule.IntervalType = CWWLib.Services.ScheduleService.GetScheduleIntervalType(PrinterPowerUsage.IntervalType);
                newSetttings.PrinterPowerUsageSchedule.IntervalValue = 1;//Editing this value without fixing up the NextScheduledDateTime logic would result in unknown Results.
                newSetttings.PrinterPowerUsageSchedule.NextScheduledDateTime = PrinterPowerUsage.CalculateNextScheduledDatetIme();

                SavePlugInDataRetrieval(newSetttings);
                service.Save(newSetttings);

                GS.gs_powerUsageSelectedDay = PrinterPowerUsage.Interval;
                GS.gs_pluginDataRetrievalEnabled = newSetttings.PlugInDataRetrieval.IntervalType != ScheduleIntervalTypes.Immediate;
                service.LogChanges(LogEntrySources.WebApp, this.getRemoteUserID(), originalSettings, newSetttings, getRemoteUserAddress(), AUDIT_LOG_DESCRIPTION_SAVE, AUDIT_LOG_NETWORKUSAGECONFIG_EVENTID);
            }
        }

        /// <summary>
        /// The value of each item is the integer of its PowerUsageDayofWeek, which is read back as
        /// Interval and cast to that enum when saving.
        /// </summary>
        private ListItem[] GetDaysInWeek()
        {
            return (ListItem[])new System.Collections.ArrayList(){
                                          new ListItem(getString("SDE_SUNDAY"),((int)PowerUsageDayofWeek.Sunday).ToString()),
                                          new ListItem(getString("SDE_MONDAY"), ((int)PowerUsageDayofWeek.Monday).ToString()),
                                          new ListItem(getString("SDE_TUESDAY"), ((int)PowerUsageDayofWeek.Tuesday).ToString()),
                                          new ListItem(getString("SDE_WEDNESDAY"), ((int)PowerUsageDayofWeek.Wednesday).ToString()),
                                          new ListItem(getString("SDE_THURSDAY"), ((int)PowerUsageDayofWeek.Thursday).ToString()),
                                          new ListItem(getString("SDE_FRIDAY"), ((int)PowerUsageDayofWeek.Friday).ToString()),
                                          new ListItem(getString("SDE_SATURDAY"), ((int)PowerUsageDayofWeek.Saturday).ToString())
                                      }.ToArray(typeof(ListItem));
        }


        /// <summary>
        /// Maps the page's weekday enum onto System.DayOfWeek; any value not listed becomes Sunday.
        /// </summary>
        public static DayOfWeek GetDaysOfWeek(PowerUsageDayofWeek dayOfWeekType)
        {
            switch (dayOfWeekType)
            {
                case PowerUsageDayofWeek.Sunday:
                    return System.DayOfWeek.Sunday;
                case PowerUsageDayofWeek.Monday:
                    return System.DayOfWeek.Monday;
                case PowerUsageDayofWeek.Tuesday:
                    return System.DayOfWeek.Tuesday;
                case PowerUsageDayofWeek.Wednesday:
                    return System.DayOfWeek.Wednesday;
                case PowerUsageDayofWeek.Thursday:
                    return System.DayOfWeek.Thursday;
                case PowerUsageDayofWeek.Friday:
                    return System.DayOfWeek.Friday;
                case PowerUsageDayofWeek.Saturday:
                    return System.DayOfWeek.Saturday;
                default:
                    return System.DayOfWeek.Sunday;
            }
        }
    }
}
