namespace Obrefen.Cloud.CommonVPClient
{
    /// <summary>
    /// Log level of the client
    /// </summary>
    public enum ClientLogLevel
    {
        /// <summary>
        /// Values rise with verbosity, from Error at 1 to Debug at 5.
        /// </summary>
        Error = 1,
        Warning = 2,
        Information = 3,
        Trace = 4,
        Debug = 5
    }

    /// <summary>
    /// Print mode used to send jobs to a device
    /// </summary>
    public enum DevicePrintMode
    {
        /// <summary>
        /// Auto is 0, so it is the default value of an unset field.
        /// </summary>
        Auto = 0,
        Raw = 1,
        LPR = 2,
        IPP = 3
    }

    /// <summary>
    /// Prefixes used in log entries
    /// </summary>
    public enum LoggerPrefixes
    {
        AutoInstallDevice = 0,
        SystemConfiguration = 1,
        ScheduleTask = 2,
        ClientService = 3,
        AzureIotHub = 4
    }

    /// <summary>
    /// Offline state of the client
    /// </summary>
    public enum OfflineExceptionState
    {
        /// <summary>
        /// None is 0, the default of an unset field.
        /// </summary>
        None = 0,
        OfflineCloud = 1,
        OfflineWeb = 2,
        OfflineExpired = 3
    }

    /// <summary>
    /// Result of a direct print
    /// </summary>
    public enum PrintDirectError
    {
        OK = 0,
        General = 1,
        Refused = 2,
        Timeout = 3,
        FileIO = 4,
        PrinterError = 5,
        /// <summary>
        /// 101 lies outside the 0 to 5 range of the other results.
        /// </summary>
        JobHasAlreadyCompleted = 101
    }
}
