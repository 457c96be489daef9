/*
 * Confirmation page that resets either every discovery method or every group to default settings,
 * then writes one audit entry listing the resulting values. The Mode query value picks the branch
 * in both Page_Load, which sets the title and warning text, and OnClick_Confirm, which runs the
 * matching restore. For groups, groupLogging builds one change list from the system timeout and
 * retries, the text of each schedule from DisplaySchedule and the location sync text from
 * DisplayLSyncSchedule. Both restores call Apply on the page and act only when it is valid, and
 * both confirm and cancel end by redirecting to networkTraffic.aspx.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Data.SqlClient;

using Obrefen.Scheduler;

using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.Entities;
using Obrefen.CWW.CWWLib.Logging;
using Obrefen.CWW.CWWLib.Services;

using Obrefen.CWW.Discovery;
using TalriraDiscoveryConst = Obrefen.CWW.TalriraDiscoveryConst;
using MimeZo.FeatureLicensing.Lib;
using System.Web;
using Widgets = Obrefen.Gardetra.WidgetsServerControls;
using LogEntryDetailChange = Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange;

namespace Obrefen.CWW
{
    public partial class Administration_Network_resetDefaults : CWWBasePage
    {
        /// <summary>
        /// Description key that the discovery branch passes to the audit log; the groups branch
        /// passes its own key with the same event id.
        /// </summary>
        private const string AUDIT_LOG_DESCRIPTION_RESET_DISCOVERIES="SDE_RESET_ALL_DISCOVERIES";
        private const Int16 AUDIT_LOG_RESET_DISCOVERY_EVENTID = 600; //this one shares the same eventid

        //Parameter for the mode
        private string strDefaultMode = "";
        /// <summary>
        /// Holds the Mode query value. It defaults to an empty string, so the Equals checks never
        /// see null, and an absent or unknown Mode matches no branch.
        /// </summary>
        public string resetDefaultMode
        {
            get { return strDefaultMode; }
            set { strDefaultMode = value; }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            //Getting the query string so we can properly set the object and header
            if (Request.QueryString["Mode"] != null)
            {
                // This is read on postbacks too, because the field is not kept between requests
                // and OnClick_Confirm needs the mode again. The postback has to carry the same
                // Mode value.
                resetDefaultMode = Request.QueryString["Mode"];
            }

            // Text is set only on the first request; the controls keep it across the postback.
            if (!IsPostBack)
            {
                // Any mode other than these two leaves the title and warning text as the markup
                // defines them.
                if (resetDefaultMode.Equals("Discoveries"))
                {
                    MasterPage.Title = "SDE_SET_ALL_DISCOVERIES";
                    label_warningText.Text = getString("SDE_CONFIRM_RESET_ALL2");
                }
                else if (resetDefaultMode.Equals("Groups"))
                {
                    MasterPage.Title = "SDE_SET_ALL_GROUPS";
                    label_warningText.Text = getString("SDE_CONFIRM_RESET_ALL3");
                }
            }
        }

        protected void OnClick_Confirm(object sender, EventArgs e)
        {
            // With a mode other than Discoveries or Groups, nothing is reset or logged and the
            // user is only redirected.
            if (resetDefaultMode.Equals("Discoveries"))
            {
                // The restore runs first, so the settings read and logged below are the values
                // after the reset.
                restoreDiscoveriesToDefault();

                // The audit entry lists the SNMP timeout and retries from the network usage
                // settings, each logged as a change from an empty old value to the current text.
                NetworkUsageSettings networkUsageSettings = new NetworkUsageSettingsService(GS).Get();

                string timeoutString = networkUsageSettings.SnmpSettingsTimeoutRetries.Timeout.ToString();
                string retriesString = networkUsageSettings.SnmpSettingsTimeoutRetries.Retries.ToString();

                List<LogEntryDetailChange> netChanges = new List<LogEntryDetailChange>();

                if (!string.IsNullOrEmpty(timeoutString))
                {
                    netChanges.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues(
                        "SDE_TIMEOUT",
                        string.Empty,
                        timeoutString));
                }
                if (!string.IsNullOrEmpty(retriesString))
                {
                    netChanges.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues(
                        "SDE_RETRIES",
                        string.Empty,
                        retriesString));
                }
                // One log call carries the whole list, and it is called even when the list is
                // empty.
                LogAnActivity
                    .LogNetworkUsageConfigurationChanges(LogEntrySources.MimeZo,
                        getRemoteUserID(),
                        netChanges,
                        getRemoteUserAddress(),
                        AUDIT_LOG_DESCRIPTION_RESET_DISCOVERIES,
                        AUDIT_LOG_RESET_DISCOVERY_EVENTID);
            }
            else if (resetDefaultMode.Equals("Groups"))
            {
                // As in the discovery branch, the groups are reset before groupLogging reads the
                // schedules, so the log shows the new values.
                restoreGroupsToDefault();
                
                groupLogging();
            }
            // Both branches reach this redirect. Under the usual ASP.NET behavior it ends the
            // response, so nothing after it runs.
            Response.Redirect("networkTraffic.aspx");
        }

        /// <summary>
        /// Builds the audit entry for a group reset. It adds the system timeout and retries, then
        /// selected fields of the status, extended data, extended security data and history
        /// schedules, then the location sync text. Each field is added only when its text is
        /// non-empty. The section key comes first and, where given, a field key second, and the old
        /// value is always empty.
        /// </summary>
        public void groupLogging()
        {
            List<LogEntryDetailChange> netChanges = new List<LogEntryDetailChange>();
            List<LogEntryDetailChange> netChanges2 = new List<LogEntryDetailChange>();
            int outTimeout;
            int outRetries;

            // The timeout and retries come from the discovery object's system defaults, not from
            // any single group.
            Common.getDiscovery().GetSystemDefaultTimeOutRetry(out outTimeout, out outRetries);

            // The string form of an int is never empty, so this check and the retries check always
            // pass and both entries are always added.
            if (!string.IsNullOrEmpty(outTimeout.ToString()))
            {
                netChanges.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues(
                    "SDE_TIMEOUT",
                    string.Empty,
                    outTimeout.ToString()));
            }
            if (!string.IsNullOrEmpty(outRetries.ToString()))
            {
                netChanges.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues(
                    "SDE_RETRIES",
                    string.Empty,
                    outRetries.ToString()));
            }

            // DisplaySchedule reads the polling settings as a bit mask for the status level, and
            // reads the history settings for the usage counter and alert history flags.
            int _nStatusSettings = GS.gs_pollingSettings;
            int _nHistorySettings = GS.gs_historySettings;

            string intervalStr = "";
            string nextSchedDateStr = "";
            string nextSchedTimeStr = "";
            string RepeatSettingStr = "";
            string StatusLevelStr = "";
            string alertHistory = "";
            string usageCounter = "";



            // The same out variables are reused for every call, but DisplaySchedule resets all of
            // them on entry, so nothing carries over from the previous event. Because interval
            // starts as "0", an interval entry is still added when the schedule is missing or set
            // to Never.
            DisplaySchedule(true, EventType.Status.ToString(), _nStatusSettings, out intervalStr, out nextSchedDateStr, out nextSchedTimeStr, out RepeatSettingStr, out StatusLevelStr, out usageCounter, out alertHistory);

            if (!string.IsNullOrEmpty(RepeatSettingStr))
            {
                netChanges.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues(
                    "SDE_STATUS_RETRIEVAL",
                    string.Empty,
                    RepeatSettingStr));
            }
            if (!string.IsNullOrEmpty(intervalStr))
            {
                // The four-argument form adds a second key that names the field within the
                // section.
                netChanges.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues(
                    "SDE_STATUS_RETRIEVAL",
                    "SDE_INTERVAL_MINUTES",
                    string.Empty,
                    intervalStr));
            }
            if (!string.IsNullOrEmpty(nextSchedDateStr))
            {
                netChanges.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues(
                    "SDE_STATUS_RETRIEVAL",
                    "SDE_NEXT_SCHEDULED_DATE1",
                    string.Empty,
                    nextSchedDateStr));
            }
            if (!string.IsNullOrEmpty(nextSchedTimeStr))
            {
                netChanges.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues(
                    "SDE_STATUS_RETRIEVAL",
                    "SDE_NEXT_SCHEDULED_TIME",
                    string.Empty,
                    nextSchedTimeStr));
            }
            if (!string.IsNullOrEmpty(StatusLevelStr))
            {
                netChanges.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues(
                    "SDE_STATUS_RETRIEVAL",
                    "SDE_STATUS_LEVEL",
                    string.Empty,
                    StatusLevelStr));
            }


            // Passing true makes minutes the unit and asks for a status level from the same
            // polling mask; only the repeat setting and interval are logged for this event.
            DisplaySchedule(true, EventType.PrinterExtendedDataGroup.ToString(), _nStatusSettings, out intervalStr, out nextSchedDateStr, out nextSchedTimeStr, out RepeatSettingStr, out StatusLevelStr, out usageCounter, out alertHistory);

            if (!string.IsNullOrEmpty(RepeatSettingStr))
            {
                netChanges.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues(
                    "SDE_EXTENDED_DATA_RETRIEVAL",
                    string.Empty,
                    RepeatSettingStr));
            }
            if (!string.IsNullOrEmpty(intervalStr))
            {
                netChanges.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues(
                    "SDE_EXTENDED_DATA_RETRIEVAL",
                    "SDE_INTERVAL_MINUTES",
                    string.Empty,
                    intervalStr));
            }

            // Passing false with a zero mask takes the unit from the schedule's own interval type
            // and produces no status level or history flags.
            DisplaySchedule(false, EventType.PrinterExtendedSecurityData.ToString(), 0, out intervalStr, out nextSchedDateStr, out nextSchedTimeStr, out RepeatSettingStr, out StatusLevelStr, out usageCounter, out alertHistory);

            if (!string.IsNullOrEmpty(RepeatSettingStr))
            {
                netChanges.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues(
                    "SDE_PRINTEREXTENDEDSECURITYDATA",
                    string.Empty,
                    RepeatSettingStr));
            }
            if (!string.IsNullOrEmpty(intervalStr))
            {
                netChanges.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues(
                    "SDE_PRINTEREXTENDEDSECURITYDATA",
                    "SDE_INTERVAL_DAYS",
                    string.Empty,
                    intervalStr));
            }
            if (!string.IsNullOrEmpty(nextSchedDateStr))
            {
                netChanges.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues(
                    "SDE_PRINTEREXTENDEDSECURITYDATA",
                    "SDE_NEXT_SCHEDULED_DATE1",
                    string.Empty,
                    nextSchedDateStr));
            }
            if (!string.IsNullOrEmpty(nextSchedTimeStr))
            {
                netChanges.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues(
                    "SDE_PRINTEREXTENDEDSECURITYDATA",
                    "SDE_NEXT_SCHEDULED_TIME",
                    string.Empty,
                    nextSchedTimeStr));
            }

            // History is the only event for which DisplaySchedule fills the usage counter and
            // alert history outputs, taken from bits 1 and 2 of the history mask.
            DisplaySchedule(false, EventType.History.ToString(), _nHistorySettings, out intervalStr, out nextSchedDateStr, out nextSchedTimeStr, out RepeatSettingStr, out StatusLevelStr, out usageCounter, out alertHistory);

            if (!string.IsNullOrEmpty(RepeatSettingStr))
            {
                netChanges.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues(
                    "SDE_HISTORY_RETRIEVAL",
                    string.Empty,
                    RepeatSettingStr));
            }
            if (!string.IsNullOrEmpty(intervalStr))
            {
                netChanges.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues(
                    "SDE_HISTORY_RETRIEVAL",
                    "SDE_INTERVAL_DAYS",
                    string.Empty,
                    intervalStr));
            }
            if (!string.IsNullOrEmpty(nextSchedDateStr))
            {
                netChanges.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues(
                    "SDE_HISTORY_RETRIEVAL",
                    "SDE_NEXT_SCHEDULED_DATE1",
                    string.Empty,
                    nextSchedDateStr));
            }
            if (!string.IsNullOrEmpty(nextSchedTimeStr))
            {
                netChanges.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues(
                    "SDE_HISTORY_RETRIEVAL",
                    "SDE_NEXT_SCHEDULED_TIME",
                    string.Empty,
                    nextSchedTimeStr));
            }
            if (!string.IsNullOrEmpty(usageCounter))
            {
                netChanges.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues(
                    "SDE_HISTORY_RETRIEVAL",
                    "SDE_COLLECT_USAGE_COUNTER",
                    string.Empty,
                    usageCounter));
            }
            if (!string.IsNullOrEmpty(alertHistory))
            {
                netChanges.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues(
                    "SDE_HISTORY_RETRIEVAL",
                    "SDE_COLLECT_ALERT_HISTORY",
                    string.Empty,
                    alertHistory));
            }


            // The sync text is empty only when no scheduler is available. A missing event yields a
            // localized message, and that message is logged.
            string lsyncStr = DisplayLSyncSchedule();
            if (!string.IsNullOrEmpty(lsyncStr))
            {
                netChanges.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues(
                    "SDE_DATA_SYNCHRONIZATION",
                    string.Empty,
                    lsyncStr));
            }


           
            // Groups reuse the discovery event id but pass their own description key.
            LogAnActivity.LogNetworkUsageConfigurationChanges(LogEntrySources.MimeZo,
                getRemoteUserID(),
                netChanges,
                getRemoteUserAddress(),
                "SDE_SET_ALL_GROUPS",
                AUDIT_LOG_RESET_DISCOVERY_EVENTID);

        }

        /// <summary>
        /// Returns one line describing the location sync schedule followed by the global sync
        /// settings, or an empty string when getScheduler returns null. For example, an hourly
        /// interval of 4 gives the schedule label, the every word, 4, the hours word, six spaces,
        /// the next-run label and time, and then the source and destination text.
        /// </summary>
        private string DisplayLSyncSchedule()
        {
            BradaVia scheduler = null;

            scheduler = getScheduler();

            if (scheduler == null)
                return("");

            string lsyncStr = "";

            try
            {

                // A missing event returns a different message key than a failed lookup, so the two
                // cases can be told apart. Only this existence check is guarded; the listed
                // exceptions become a message instead of propagating.
                if (!scheduler.EventExists("LSync"))
                {
                    lsyncStr = LangObject.getString(LangID, "SDE_UNABLE_RETRIEVE_SCHEDULE1");
                    return (lsyncStr);

                }
            }
            catch (ArgumentException e)
            {
                lsyncStr = LangObject.getString(LangID, "SDE_UNABLE_RETRIEVE_SCHEDULE");
                return (lsyncStr);

            }
            catch (SqlException e)
            {
                lsyncStr = LangObject.getString(LangID, "SDE_UNABLE_RETRIEVE_SCHEDULE");
                return (lsyncStr);

            }
            catch (FormatException e)
            {
                lsyncStr = LangObject.getString(LangID, "SDE_UNABLE_RETRIEVE_SCHEDULE");

                return (lsyncStr);

            }
            catch (TypeInitializationException e)
            {
                lsyncStr = LangObject.getString(LangID, "SDE_UNABLE_RETRIEVE_SCHEDULE");
                return (lsyncStr);
            }




            IntervalEnum intervalType = IntervalEnum.Never;
            // values of these two parameters are irrelevant for an interval of 'NEVER'
            long interval = 0;
            DateTime nextDateTime = DateTime.Now;

            // This call is outside the try block, so an exception thrown here reaches the caller.
            scheduler.GetScheduleForEvent("LSync", ref intervalType, ref interval, ref nextDateTime);
            lsyncStr = LangObject.getString(LangID, "SDE_SCHEDULE") + ": ";
            if (intervalType == IntervalEnum.Never)
            {
                lsyncStr = lsyncStr + LangObject.getString(LangID, "SDE_NEVER");
            }
            else
            {
                // interval is the raw count and the unit word follows from the type. A type not
                // listed here, such as Minutes, adds no unit word.
                lsyncStr = lsyncStr + LangObject.getString(LangID, "SDE_EVERY") + " " + interval + " ";
                switch (intervalType)
                {
                    case IntervalEnum.Hour:
                        lsyncStr += LangObject.getString(LangID, "SDE_HOURS");
                        break;
                    case IntervalEnum.Day:
                        lsyncStr += LangObject.getString(LangID, "SDE_DAYS");
                        break;
                    case IntervalEnum.Week:
                        lsyncStr += LangObject.getString(LangID, "SDE_WEEKS");
                        break;
                    case IntervalEnum.Month:
                        lsyncStr += LangObject.getString(LangID, "SDE_MONTHS");
                        break;
                    default:
                        break;
                }
                lsyncStr += "      ";
                // nextDateTime is formatted with DateTime's default string form for the current
                // culture.
                lsyncStr = lsyncStr + LangObject.getString(LangID, "SDE_NEXT_SCHEDULED") + " " + nextDateTime;

            }

            // The global settings are appended for both Never and repeating schedules.
            lsyncStr += GetGlobalLSyncSettings();

            return (lsyncStr);
        }

        /// <summary>
        /// Describes the global location sync settings. The source comes from gs_locSyncSource, the
        /// destinations from the bits of gs_locSyncDest, and an asset entry is added when
        /// gs_locSyncXANOnly is set. For example, source fromPrinter, destination 3 and the flag
        /// false give the source label with the printer sync text, then the destination label with
        /// printer followed by queue.
        /// </summary>
        public string GetGlobalLSyncSettings()
        {
            LocationSyncSourceType sourceId = (LocationSyncSourceType)GS.gs_locSyncSource;
            int destIndex = GS.gs_locSyncDest;
            bool xamOnly = GS.gs_locSyncXANOnly;


            string lsyncStr = "  " + LangObject.getString(LangID, "SDE_DATA_SOURCE") + ": ";
            lsyncStr = lsyncStr + "   ";
            // A source value outside the three cases leaves nothing after the source label.
            switch (sourceId)
            {
                case LocationSyncSourceType.Disable:
                    lsyncStr = lsyncStr + LangObject.getString(LangID, "SDE_DO_NOT_SYNCHRONIZE");
                    break;
                case LocationSyncSourceType.fromXAM:
                    lsyncStr = lsyncStr + LangObject.getString(LangID, "SDE_SYNCHRONIZE_FROM_XAM");
                    break;
                case LocationSyncSourceType.fromPrinter:
                    lsyncStr = lsyncStr + LangObject.getString(LangID, "SDE_SYNCHRONIZE_FROM_PRINTER");
                    break;
                default:
                    break;
            }


            lsyncStr = lsyncStr + "  " + LangObject.getString(LangID, "SDE_DATA_DESTINATION") + ": ";
            // Bit 1 of the destination index adds the printer and bit 2 adds the queue. Entries
            // always appear in the order printer, asset, queue.
            if ((destIndex & 1) > 0)
            {
                lsyncStr = lsyncStr + "           ";
                lsyncStr = lsyncStr + LangObject.getString(LangID, "SDE_PRINTER");
            }

            if (xamOnly)
            {
                lsyncStr = lsyncStr + "          ";
                lsyncStr = lsyncStr + LangObject.getString(LangID, "SDE_SYNCHRONIZE_OBREFEN_ASSET");

            }
            if ((destIndex & 2) > 0)
            {
                lsyncStr = lsyncStr + "             ";
                lsyncStr = lsyncStr + LangObject.getString(LangID, "SDE_QUEUE");
            }



            return (lsyncStr);
        }

        /// <summary>
        /// Returns one summary line for a scheduler event and fills the out fields that
        /// groupLogging logs separately. blStatus makes minutes the unit and turns on the status
        /// level, and iSettings is a bit mask read for the status level or the history flags. For
        /// example, a Day schedule of 2 with blStatus false gives interval "2" plus the days word,
        /// RepeatSetting as the every word, and the next run split into NextSchedDate and
        /// NextSchedTime.
        /// </summary>
        public string DisplaySchedule(bool blStatus, string strEventName, int iSettings, out string interval, out string NextSchedDate, out string NextSchedTime, out string RepeatSetting, out string StatusLevel, out string UsageCounter, out string AlertHistory)
        {
            // Every out parameter must be assigned before the early returns below. interval starts
            // as "0" and keeps that value on each of them.
            interval = "0";
            NextSchedDate = "";
            NextSchedTime = "";
            RepeatSetting = "";
            StatusLevel = "";
            AlertHistory = "";
            UsageCounter = "";
            Obrefen.Scheduler.BradaVia scheduler = null;

            scheduler = getScheduler();

            // With no scheduler, all outputs keep their initial values and the return value is
            // empty.
            if (scheduler == null)
                return("");

            string strStatus = "";

            //Check to see if events exist

            try
            {

                // A missing event, or an exception during the check, returns a message and leaves
                // RepeatSetting empty.
                if(!scheduler.EventExists(strEventName))
                {
                    strStatus = LangObject.getString(LangID, "SDE_UNABLE_RETRIEVE_SCHEDULE1");
                    return(strStatus);

                } 
            }
            catch (ArgumentException e)
            {
                strStatus = LangObject.getString(LangID, "SDE_UNABLE_RETRIEVE_SCHEDULE");
                return(strStatus);

            }
            catch (SqlException e)
            {
                strStatus = LangObject.getString(LangID, "SDE_UNABLE_RETRIEVE_SCHEDULE");
                return(strStatus);

            }
            catch (FormatException e)
            {
                strStatus = LangObject.getString(LangID, "SDE_UNABLE_RETRIEVE_SCHEDULE");

                return(strStatus);

            }
            catch (TypeInitializationException e)
            {
                strStatus = LangObject.getString(LangID, "SDE_UNABLE_RETRIEVE_SCHEDULE");
                return(strStatus);
            }


            IntervalEnum intervalType = IntervalEnum.Never;
            // values of these two parameters are irrelevant for an interval of 'NEVER'
            long interval1 = 0;
            DateTime nextDateTime = DateTime.Now;

            scheduler.GetScheduleForEvent(strEventName, ref intervalType, ref interval1, ref nextDateTime);
            // For Never, only RepeatSetting is filled; interval stays "0" and the date, time,
            // level and flags stay empty.
            if (intervalType == IntervalEnum.Never)
            {
                strStatus = LangObject.getString(LangID, "SDE_NEVER");
                RepeatSetting = strStatus;
                return (strStatus);
            }
            else
            {
                strStatus = LangObject.getString(LangID, "SDE_EVERY") + " " + interval1 + " ";
                // RepeatSetting holds only the every word; the count and unit are in interval.
                RepeatSetting = LangObject.getString(LangID, "SDE_EVERY");
                //Not fixing this with new margin->counter polling scheme, since xml was not even fixed back then
                bool pollingInMinutes = blStatus;
                interval = (interval1).ToString();
                // The event name's prefix is compared with the numeric value of History or LSync
                // written as text. A match makes the unit come from the schedule's own interval
                // type instead of minutes.
                if (strEventName.StartsWith(((int)EventType.History).ToString()) || strEventName.StartsWith(((int)EventType.LSync).ToString()))
                {
                    pollingInMinutes = false;
                }

                // When polling in minutes, the interval type is not consulted, so a count of 60
                // reads as 60 minutes whatever the schedule type is.
                if (pollingInMinutes)
                {
                    strStatus += LangObject.getString(LangID, "SDE_MINUTES");
                    interval += LangObject.getString(LangID, "SDE_MINUTES");
                }
                else
                {
                    // An interval type not listed here adds no unit to either string.
                    switch (intervalType)
                    {
                        case IntervalEnum.Hour:
                            strStatus += LangObject.getString(LangID, "SDE_HOURS");
                            interval += LangObject.getString(LangID, "SDE_HOURS");
                            break;
                        case IntervalEnum.Day:
                            strStatus += LangObject.getString(LangID, "SDE_DAYS");
                            interval += LangObject.getString(LangID, "SDE_DAYS");
                            break;
                        case IntervalEnum.Week:
                            strStatus += LangObject.getString(LangID, "SDE_WEEKS");
                            interval += LangObject.getString(LangID, "SDE_WEEKS");
                            break;
                        case IntervalEnum.Month:
                            interval += LangObject.getString(LangID, "SDE_HOURS");
                            strStatus += LangObject.getString(LangID, "SDE_HOURS");
                            break;
                        case IntervalEnum.Minutes:
                            strStatus += LangObject.getString(LangID, "SDE_MINUTES");
                            interval += LangObject.getString(LangID, "SDE_MINUTES");
                            break;
                        case IntervalEnum.Weekday:
                            strStatus += LangObject.getString(LangID, "SDE_MINUTES");
                            interval += LangObject.getString(LangID, "SDE_MINUTES");
                            break;
                        default:
                            break;
                    }
                }

                strStatus += " ";
                strStatus = strStatus + LangObject.getString(LangID, "SDE_NEXT_SCHEDULED") + " " + nextDateTime;

                // The date uses the current culture's short date form and the time is the
                // TimeOfDay value, for example 15:00:00 for a 3 PM run.
                NextSchedDate = nextDateTime.ToShortDateString();
                NextSchedTime = nextDateTime.TimeOfDay.ToString();

                // Bit 1024 or bit 0x10 of iSettings means full status. Otherwise only the Status
                // event gets a level, basic plus or basic, chosen by Common.IsBasicStatusPlus from
                // the global meter, supply and alert interval types. For example, iSettings 0x12
                // has bit 0x10 set and gives full status, while any other event with neither bit
                // gets an empty level.
                if (blStatus)
                {
                    string strStatusLevel = "";
                    if ((iSettings & 1024) > 0)
                    {
                        strStatusLevel = LangObject.getString(LangID, "SDE_FULL_STATUS");
                    }
                    else if ((iSettings & 0x10) > 0)
                    {
                        strStatusLevel = LangObject.getString(LangID, "SDE_FULL_STATUS");
                    }
                    else if (strEventName == EventType.Status.ToString()) // evpa
                    {
                        if (Common.IsBasicStatusPlus(0, false, (AdvancedSettingIntervalEnum)GS.gs_metersIntervalType, (AdvancedSettingIntervalEnum)GS.gs_suppliesIntervalType, (AdvancedSettingIntervalEnum)GS.gs_printerAlertsIntervalType))
                        {
                            strStatusLevel = LangObject.getString(LangID, "SDE_BASIC_PLUS");
                        }
                        else
                        {
                            strStatusLevel = LangObject.getString(LangID, "SDE_BASIC_STATUS");
                        }
                    }

                    strStatus += " ";
                    strStatus += strStatusLevel;

                    // An empty level still adds a trailing space to the summary, but groupLogging
                    // skips the empty StatusLevel.
                    StatusLevel = strStatusLevel;
                }
                else if (strEventName == EventType.History.ToString()) // evhi
                {
                    // This branch is reached only when blStatus is false. Bit 1 sets the usage
                    // counter text and bit 2 the alert history text, so iSettings 3 sets both.
                    if ((iSettings & 1) > 0)
                    {

                        strStatus += " ";
                        strStatus += LangObject.getString(LangID, "SDE_COLLECT_USAGE_COUNTER");
                        UsageCounter = LangObject.getString(LangID, "SDE_COLLECT_USAGE_COUNTER");
                    }
                    if ((iSettings & 0x2) > 0)
                    {
                        strStatus += " ";
                        strStatus += LangObject.getString(LangID, "SDE_COLLECT_ALERT_HISTORY");
                        AlertHistory = LangObject.getString(LangID, "SDE_COLLECT_ALERT_HISTORY");
                    }
                }

            }
            return (strStatus);



        }

        /// <summary>
        /// Cancel changes nothing and returns to the same page that confirm does.
        /// </summary>
        protected void OnClick_Cancel(object sender, EventArgs e)
        {
            Response.Redirect("networkTraffic.aspx");
        }

        //Call this function to restore the discoveries to default values
        protected void restoreDiscoveriesToDefault()
        {
            // Nothing is reset when page validation fails, and Apply on the page runs before the
            // discovery object is fetched.
            if (Page.IsValid)
            {
                ((CWWBasePage)Page).Apply();

                Obrefen.CWW.Discovery.IDiscovery discovery = Obrefen.CWW.Discovery.CxrxDiscovery.GetCxrxDiscovery(false);

                // Each visible method is reset in place. Timeout and retries are both set to -1,
                // and detailed computer properties are turned off for the address, subnet, DNS
                // name, sweep and subnet mask types. SNMP dependency is turned on for every type
                // except Subnet, Known and DomainNameServer, and every method gets applicability
                // All and ICMP dependency.
                foreach (int method in discovery.GetAllVisibleDiscoveryMethodPks())
                {
                    discovery.SetTimeOutRetry(method, -1, -1);
                    XrxDiscoveryConst.E_DiscoveryType methodType = discovery.GetMethodType(method);

                    if (methodType == XrxDiscoveryConst.E_DiscoveryType.NetAddress
                               || methodType == XrxDiscoveryConst.E_DiscoveryType.Subnet
                               || methodType == XrxDiscoveryConst.E_DiscoveryType.DNSName
                               || methodType == XrxDiscoveryConst.E_DiscoveryType.PingSweep
                               || methodType == XrxDiscoveryConst.E_DiscoveryType.SNMPSweep
                               || methodType == XrxDiscoveryConst.E_DiscoveryType.SubnetMask)
                    {
                        discovery.SetDetailedComputerProperties(method, false);
                    }
                    switch (methodType)
                    {
                        case XrxDiscoveryConst.E_DiscoveryType.Subnet:
                            //setting SNMP dependency no longer provides any new informationto the database and so it is never set.
                            break;

                        case XrxDiscoveryConst.E_DiscoveryType.Known:
                            //setting SNMP dependency no longer provides any new informationto the database and so it is never set.
                            break;

                        default:
                            // DomainNameServer is checked inside default because it has no case of
                            // its own.
                            if (methodType != XrxDiscoveryConst.E_DiscoveryType.DomainNameServer)
                                discovery.SetSnmpDependency(method, true);
                            break;
                    }

                    discovery.SetApplicability(method, Obrefen.CWW.Discovery.ComputerDiscovery.E_DISCOVERY_APPLICABILITY.All);
                    discovery.SetIcmpDependency(method, true);
                }
            }
        }

        //Call this function to restore the groups to default values
        protected void restoreGroupsToDefault()
        {

            // This uses the same validity check and Apply call as the discovery restore.
            if (Page.IsValid)
            {
                ((CWWBasePage)Page).Apply();

                Obrefen.CWW.CWWLib.GroupDB groups = new GroupDB(GS.Dsn);

                // One scheduler instance is shared by every SaveSchedule call in the loop.
                Obrefen.Scheduler.BradaVia scheduler = Common.getScheduler(GS);

                int nGroupID;
                IDataReader rs = groups.getAllGroups();
                try
                {
                    while (rs.Read())
                    {
                        nGroupID = Common.getDBInt32(rs, "g_groupID");
                        // When GS.ADR is set, group 12 is left untouched; otherwise every group is
                        // reset.
                        if (!(GS.ADR) || nGroupID != 12)
                        {
                            // Each group is reset in this order: communication settings, four
                            // schedules set to Inherit, polling, then the selection columns
                            // through RecordUpdater.
                            groups.updateGroupCommSettings(nGroupID, -1, -1, 1);

                            //everything down here is copied straight from ConfigureGroup

                            // status
                            Common.SaveSchedule(GS, nGroupID.ToString(), scheduler, EventType.Status, enumUserSelection.Inherit, 60, IntervalEnum.Minutes,
                                                                    new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, 0, 0).AddHours(1));
                            // The status schedule above runs every 60 minutes, starting at the top
                            // of the next hour. At 14:37 the first run is 15:00, and at 23:37
                            // AddHours rolls into the next day at 00:00. The remaining events run
                            // every minute starting now.
                            Common.SaveSchedule(GS, nGroupID.ToString(), scheduler, EventType.AlertsSuppliesScan, enumUserSelection.Inherit, 1, IntervalEnum.Minutes, DateTime.Now);
                            Common.SaveSchedule(GS, nGroupID.ToString(), scheduler, EventType.History, enumUserSelection.Inherit, 1, IntervalEnum.Minutes, DateTime.Now);
                            Common.SaveSchedule(GS, nGroupID.ToString(), scheduler, EventType.AlertsSuppliesScan, enumUserSelection.Inherit, 1, IntervalEnum.Minutes, DateTime.Now);

                            groups.updateGroupPolling(nGroupID, 0, 1);

                            //RecordUpdater here
                            RecordUpdater updateGroup = new RecordUpdater(
                                nGroupID,
                                "[group]",
                                GS.Dsn,
                                "g_groupID");

                            // These four columns are set to Inherit on the group row and written
                            // by Update. The table name is bracketed because GROUP is a reserved
                            // word in SQL.
                            updateGroup.Row["g_historySelection"] = (int)enumUserSelection.Inherit;
                            updateGroup.Row["g_extendedDataSelection"] = (int)enumUserSelection.Inherit;
                            updateGroup.Row["g_locationSyncSelection"] = (int)enumUserSelection.Inherit;
                            updateGroup.Row["g_extendedsecurityIntervalType"] = (int)enumUserSelection.Inherit;

                            updateGroup.Update();
                        }
                    }
                }
                finally
                {
                    // The reader is disposed even when a save or update in the loop throws.
                    if (rs != null) rs.Dispose();
                }


            }
        }

        #region Web Form Designer generated code

        /// <summary>
        /// Raise the Init event.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnInit(EventArgs e)
        {
            // The designer hook is empty; it runs before base.OnInit raises the Init event.
            InitializeComponent();
            base.OnInit(e);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {


        }

        #endregion


    }
}
