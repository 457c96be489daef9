namespace Obrefen.CWW.CWWLib
{
    #region PrinterUpgradeStatus

    /// <summary>
    ///     <para>
    ///         Printer upgrade status
    ///     </para>
    /// </summary>
    public enum PrinterUpgradeStatus
    {
        /// <summary>
        ///     Waiting for printer upgrade to resume
        /// </summary>
        Pending = 0,

        /// <summary>
        ///     Currently upgrading printer
        /// </summary>
        Running = 1,

        /// <summary>
        ///     Job has ran, and is waiting to complete
        /// </summary>
        Verifying = 2,

        #region Terminating statuses

        /// <summary>
        ///     Upgraded printer successfully
        /// </summary>
        Completed = 3,

        /// <summary>
        ///     Stopped printer upgrade before it could complete
        /// </summary>
        Stopped = 4,

        /// <summary>
        ///     Encountered an error during printer upgrade
        /// </summary>
        Error = 5,

        /// <summary>
        ///     Completed the printer upgrade, but not all files downloaded successfully
        /// </summary>
        CompletedErrors = 6,

        /// <summary>
        ///     There was an exception during the printer upgrade
        /// </summary>
        UnhandledError = 7,

        #endregion

        // the names the Android task results control uses
        STATUS_PENDING = Pending,
        STATUS_SENDING_UPGRADE = Running,
        STATUS_VERIFYING = Verifying,
        STATUS_PASSED = Completed,
        STATUS_STOPPED = Stopped,
        STATUS_FAILED = Error,
        STATUS_WARNING = CompletedErrors,
        STATUS_ABORTED = UnhandledError,
    }

    #endregion
}
