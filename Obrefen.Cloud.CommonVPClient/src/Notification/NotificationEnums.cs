namespace Obrefen.Cloud.CommonVPClient.Notification
{
    /// <summary>
    /// Action taken on a job while offline
    /// </summary>
    public enum JobOfflineActionEnum
    {
        /// <summary>
        /// Plain values, not bit flags. The home worker cases are separate members.
        /// </summary>
        None = 0,
        Upload = 1,
        DirectPrint = 2,
        Ignore = 3,
        UploadJobInformationForHomeWorker = 4,
        IgnoreForHomeWorker = 5,
        PrintReportAndError = 6
    }

    /// <summary>
    /// Action offered by a notification
    /// </summary>
    public enum VPNotificationAction
    {
        /// <summary>
        /// None is 0 in each of these enums, the default of an unset value.
        /// </summary>
        None = 0,
        Upload = 1,
        Print = 2,
        Show = 3,
        OfflinePrinting = 4,
        Ignored = 5
    }

    /// <summary>
    /// Icon of a notification
    /// </summary>
    public enum VPNotificationIcon
    {
        None = 0,
        Info = 1,
        Warning = 2,
        Error = 3
    }
}
