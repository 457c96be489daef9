namespace Obrefen.Scheduler
{
    /// <summary>
    /// Types of logs
    /// </summary>
    public enum LogTypeEnum
    {
        Application = 0,
        /// <summary>
        /// Values are explicit and not contiguous, so keep existing numbers when adding members.
        /// </summary>
        SchedulerCOM = 3,
        SchedulerNonCOM = 4,
        GenericLogCom = 6,
        /// <summary>
        /// GenericLogNonCom is 5, below GenericLogCom.
        /// </summary>
        GenericLogNonCom = 5,
        DSC = 7,
        Discovery = 8
    }

    public enum LogSource
    {
        /// <summary>
        /// Starts at 1, so the default value 0 names no member.
        /// </summary>
        Firmware = 1,
        Import,
        PasswordPolicy,
        Certificate,
        SecurityPolicy,
        Supplies,
        Meters,
        DRA,
        RemoteCommand
    }

    public enum LogNameType
    {
        General = 0,
        Application,
        Scheduler,
        Discovery
    }
}
