namespace CaldaNex.ConstantsLib
{
    /// <summary>
    /// Event and schedule names are plain strings that can be compared against stored schedules, so
    /// renaming one can orphan existing entries.
    /// </summary>
    public class SchedulerConstants
    {
        /// <summary>
        /// ImportEventName
        /// </summary>
        public static string ImportEventName = "Import";

        /// <summary>
        /// ImportSchduleName
        /// </summary>
        public static string ImportSchduleName = "Import Schedule";

        /// <summary>
        /// DiscoveryEventName
        /// </summary>
        public static string DiscoveryEventName = "Discovery";

        /// <summary>
        /// ReDiscoveryScheduleName
        /// </summary>
        public static string ReDiscoveryScheduleName = "ReDiscovery Schedule";

        /// <summary>
        /// DiscoveryScheduleName
        /// </summary>
        public static string DiscoveryScheduleName = "Discovery -- IP SWEEP Schedule";

        /// <summary>
        /// CmdCheckEventName
        /// </summary>
        public static string CmdCheckEventName = "Remote Command Check";

        /// <summary>
        /// CmdCheckScheduleName
        /// </summary>
        public static string CmdCheckScheduleName = "Remote Command Check Schedule";

        /// <summary>
        /// DataExportEventName
        /// </summary>
        public static string DataExportEventName = "Data Export";

        /// <summary>
        /// ManagedDataExportScheduleName
        /// </summary>
        public static string ManagedDataExportScheduleName = "Managed Data Export Schedule";

        /// <summary>
        /// UnmanagedDataExportScheduleName
        /// </summary>
        public static string UnmanagedDataExportScheduleName = "Unmanaged Data Export Schedule";

        /// <summary>
        /// AppStatusExportEventName
        /// </summary>
        public static string AppStatusExportEventName = "App Status Export";

        /// <summary>
        /// AppStatusExportScheduleName
        /// </summary>
        public static string AppStatusExportScheduleName = "App Status Export Schedule";

        /// <summary>
        /// StatusPollEventName
        /// </summary>
        public static string StatusPollEventName = "Device Status Collection";

        /// <summary>
        /// UnmanagedStatusPollScheduleName
        /// </summary>
        public static string UnmanagedStatusPollScheduleName = "Device Status Collection - Unmanaged";

        /// <summary>
        /// ManagedStatusPollScheduleName
        /// </summary>
        public static string ManagedStatusPollScheduleName = "Device Status Collection - Managed";

        /// <summary>
        /// SystemSettingsEventName
        /// </summary>
        public static string SystemSettingsEventName = "System Settings Operation";

        /// <summary>
        /// Backup SystemSettings Schedule Name
        /// </summary>
        public static string BackupSettingsScheduleName = "System Settings Backup Schedule";

        /// <summary>
        /// SystemAlertCheckEventName
        /// </summary>
        public static string SystemAlertCheckEventName = "System Alert Check";

        /// <summary>
        /// SystemAlertCheckScheduleName
        /// </summary>
        public static string SystemAlertCheckScheduleName = "System Alert Check Schedule";

        /// <summary>
        /// Scheduling units; None is zero and the rest count up in order from Seconds.
        /// </summary>
        public enum IntervalEnum
        {
            None = 0,
            Seconds,
            Minutes,
            Hourly,
            Daily,
            Weekly,
            Monthly,
            Years
        }

    }
}
