using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Principal;
using System.Web;
using CaldaNex.ConstantsLib;
using Obrefen.CWW.CWWLib.Logging;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Members of CWWLib's Common that its callers use but were not among the files: the naming of
    /// scheduler events between the remote (XSM/CIM) schedule names, the XDM CWW events and the DSC
    /// events (CaldaNex XDMBradaViaEvent, ScheduleService), the scheduler pool/interval names of
    /// group events (Group), path checks of the job import (SchedJobAcctDataImport), the
    /// administrator check of the pages and group tree, and small display helpers.
    /// </summary>
    public partial class Common
    {
        /// <summary>Return codes of the reconcile/stored procedure calls; 0 is success with nothing changed.</summary>
        public enum SQLRetCodes
        {
            OPERATION_SUCCESS = 0
        }

        /// <summary>gs_automaticMeteringMode values; the pages compare MISE mode as the stored 3.</summary>
        public enum eAutomaticMeteringMode
        {
            MISE = 3
        }

        /// <summary>Scheduler pool and interval names used when group events are created.</summary>
        public static class Scheduler
        {
            /// <summary>Scheduler pools; group status retrieval runs on the long-running pool 3 (see CreateSchedulerEvent in Common.SchedulesAndGroupHierarchy).</summary>
            public enum Pool
            {
                GroupStat = 3
            }

            public static class Interval
            {
                public const Obrefen.Scheduler.IntervalEnum Minute = Obrefen.Scheduler.IntervalEnum.Minutes;
            }
        }

        /// <summary>The capabilities (entitlement) of the installed application.</summary>
        public static ApplicationEntitlement AppCapabilities
        {
            get { return ApplicationEntitlement.getInstance(); }
        }

        // Remote schedule name -> { XDM CWW event name, DSC event name }.
        private static readonly Dictionary<string, string[]> scheduleEventNames = new Dictionary<string, string[]>
        {
            { SchedulerConstants.CmdCheckScheduleName, new[] { "AMRemoteCommands", "AMRemoteCommands" } },
            { SchedulerConstants.ManagedDataExportScheduleName, new[] { "15PushAM", "DataExport" } },
            { SchedulerConstants.UnmanagedDataExportScheduleName, new[] { "16PushAM", "DataExport-OutofScope" } },
            { SchedulerConstants.AppStatusExportScheduleName, new[] { "AMReportStatus", "AMReportStatus" } },
            { SchedulerConstants.ManagedStatusPollScheduleName, new[] { "15-GroupStatus", "DeviceStatus" } },
            { SchedulerConstants.UnmanagedStatusPollScheduleName, new[] { "16-GroupStatus", "DeviceStatus-OutofScope" } },
            { SchedulerConstants.BackupSettingsScheduleName, new[] { "ExportSiteSettings", "ExportSiteSettings" } }
        };

        /// <summary>
        /// The event name this application's scheduler keeps for a remote (XSM/CIM) schedule name:
        /// the DSC name on the DSC platform family, else the XDM CWW name; null when there is none.
        /// </summary>
        public static string GetDeviceManagerScheduleName(string scheduleName)
        {
            string[] names;
            if (scheduleName == null || !scheduleEventNames.TryGetValue(scheduleName, out names))
                return null;
            return ApplicationEntitlement.getInstance().PlatformFamily == FamilyType.DSC ? names[1] : names[0];
        }

        /// <summary>The DSC event name of an XDM CWW event name; names both share come back unchanged.</summary>
        public static string GetDSCScheduleNameFromXDMCWWEventName(string eventName)
        {
            foreach (string[] names in scheduleEventNames.Values)
                if (names[0] == eventName)
                    return names[1];
            return eventName;
        }

        /// <summary>The next date, after now, that falls on day at hour:minute.</summary>
        public static DateTime GetNextWeeklyScheduleDate(DayOfWeek day, int hour, int minute)
        {
            DateTime now = DateTime.Now;
            DateTime next = now.Date.AddDays(((int)day - (int)now.DayOfWeek + 7) % 7).AddHours(hour).AddMinutes(minute);
            return next > now ? next : next.AddDays(7);
        }

        /// <summary>The next date, after now, at hour:minute: today, or tomorrow when that time has passed.</summary>
        public static DateTime GetNextScheduleDate(int hour, int minute)
        {
            DateTime now = DateTime.Now;
            DateTime next = now.Date.AddHours(hour).AddMinutes(minute);
            return next > now ? next : next.AddDays(1);
        }

        /// <summary>The running .NET runtime version, formatted to follow the OS name.</summary>
        public static string GetNetFrameworkVersion()
        {
            return " (.NET Framework " + Environment.Version + ")";
        }

        /// <summary>
        /// True when the web user (outside a request, the process account) is in the CWW
        /// Administrators group (its localized name); unless cwwAdministratorsOnly, members of the
        /// machine's Administrators group count too.
        /// </summary>
        /// <summary>
        /// The current user's CWW user type: CWWAdministrator for the CWW Administrators group,
        /// Administrator for a Windows administrator, CWWPowerUser for the CWW Power Users group,
        /// else CWWUser.
        /// </summary>
        public static CWWUserType GetCurrentUserType(LanguageDictionary LangObject, string LangID)
        {
            if (IsAdministrator(LangObject, LangID, true))
                return CWWUserType.CWWAdministrator;
            if (IsAdministrator(LangObject, LangID, false))
                return CWWUserType.Administrator;
            IPrincipal user = HttpContext.Current != null ? HttpContext.Current.User : null;
            if (user != null && user.IsInRole(LangObject.getString(LangID, "SDE_CWW_POWER_USERS")))
                return CWWUserType.CWWPowerUser;
            return CWWUserType.CWWUser;
        }

        public static bool IsAdministrator(LanguageDictionary LangObject, string LangID, bool cwwAdministratorsOnly)
        {
            IPrincipal user = HttpContext.Current != null ? HttpContext.Current.User : null;
            WindowsPrincipal principal = user as WindowsPrincipal;
            if (principal == null)
            {
                WindowsIdentity identity = user != null ? user.Identity as WindowsIdentity : null;
                principal = new WindowsPrincipal(identity ?? WindowsIdentity.GetCurrent());
            }
            if (principal.IsInRole(LangObject.getString(LangID, "SDE_CWW_ADMINISTRATORS")))
                return true;
            return !cwwAdministratorsOnly && principal.IsInRole(WindowsBuiltInRole.Administrator);
        }

        /// <summary>Display text of a device's "display low toner warnings" setting (0, 1 or 2).</summary>
        public static string GetDisplayLowTonerWarningsMsgString(LanguageDictionary LangObject, string LangID, int value)
        {
            switch (value)
            {
                case 0: return LangObject.getString(LangID, "SDE_DO_NOT_SUPPRESS1");
                case 1: return LangObject.getString(LangID, "SDE_SUPPRESS_WARNINGS");
                case 2: return LangObject.getString(LangID, "SDE_SUPPRESS_TONER_ONLY");
                default: throw new ArgumentException("Unknown display low toner warnings value " + value, "value");
            }
        }

        /// <summary>Adds a change entry when the schedule (interval and next run) differs; a null old schedule counts as empty.</summary>
        public static void LogEntryAddChangeDetailSchedule(SchedulerEvent oldValue, SchedulerEvent newValue, ref List<LogEntryDetailChange> changes)
        {
            string oldText = GetScheduleText(oldValue);
            string newText = GetScheduleText(newValue);
            if (oldText != newText)
                changes.Add(LogEntryDetailChange.CreateForStringLiteralValues("SDE_SCHEDULE", oldText, newText));
        }

        private static string GetScheduleText(SchedulerEvent schedule)
        {
            if (schedule == null)
                return string.Empty;
            return schedule.IntervalType + " " + schedule.Interval + ", " + schedule.NextScheduledTime.ToString("yyyy/MM/dd HH:mm");
        }

        /// <summary>True when the path names no drive: relative, or rooted at the current drive ("\dir").</summary>
        public static bool IsDirectoryOnly(string path)
        {
            return !Path.IsPathRooted(path) || Path.GetPathRoot(path) == Path.DirectorySeparatorChar.ToString() && !path.StartsWith(@"\\");
        }

        /// <summary>True when the drive (or share) the path lies on is there and ready.</summary>
        public static bool IsDrivePresent(string path)
        {
            try
            {
                string root = Path.GetPathRoot(Path.GetFullPath(path));
                if (root.StartsWith(@"\\"))
                    return Directory.Exists(root);
                return new DriveInfo(root).IsReady;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>True when the path is a UNC share or lies on a mapped network drive.</summary>
        public static bool IsNetworkSharedPath(string path)
        {
            string root = Path.GetPathRoot(Path.GetFullPath(path));
            return root.StartsWith(@"\\") || new DriveInfo(root).DriveType == DriveType.Network;
        }
    }
}
