namespace MimeZo.Logging {
    /// <summary>
    ///     Enum of log types to choose from
    /// </summary>
    public enum LogNameType {
        General = 0,
        Application = 1,
        Scheduler = 2,
        Discovery = 3
    }

    /// <summary>
    ///     Enum to help with labeling the source feature that log entries are coming from
    /// </summary>
    public enum LogSource {
        /// <summary>
        /// Numbering starts at 1, so default(LogSource) is 0, which matches no named source.
        /// </summary>
        Firmware = 1,
        Import = 2,
        PasswordPolicy = 3,
        Certificate = 4,
        SecurityPolicy = 5,
        Supplies = 6,
        Meters = 7,
        DRA = 8,
        RemoteCommand = 9
    }

    /// <summary>
    ///     List of valid log types
    /// </summary>
    public enum Logtypes {
        /// <summary>
        /// Values are implicit (info = 0 to error = 3), so reordering changes stored numbers; the
        /// order is not severity order.
        /// </summary>
        info,
        warn,
        debug,
        error
    }
}
