namespace Obrefen.Scheduler
{
    public enum LogType
    {
        Application = 0,
        SchedulerCOM = 3,
        /// <summary>
        /// Implicit value is 4, one after SchedulerCOM; GenericLogNonCom is 5 and GenericLogCom is
        /// 6, so the declaration order doesn't match the numeric order.
        /// </summary>
        SchedulerNonCOM,
        GenericLogCom = 6,
        GenericLogNonCom = 5,
        DSC = 7,
        /// <summary>
        /// Implicit value is 8, following DSC.
        /// </summary>
        Discovery
    };
    public enum Logtypes
    {
        info = 0,
        warn,
        debug,
        error
    }
    public enum LogSource
    {
        Firmware = 1,
        /// <summary>
        /// Values count up from Firmware, so inserting a member shifts every later number.
        /// </summary>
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
        General,
        Application,
        Scheduler,
        Discovery
    };
}
