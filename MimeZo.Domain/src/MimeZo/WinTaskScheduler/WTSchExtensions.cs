using System;

namespace MimeZo.WinTaskScheduler
{
    /// <summary>
    /// Logon mode for a scheduled task; None is zero, so it is the enum's default value.
    /// </summary>
    public enum WTSTaskLogon
    {
        None = 0,
        ServiceAcct = 1,
        Interactive = 2
    }

    // Out of convention, only using Boolean for values of True/False, not as type of something.  
    //
    // Task parameters

    public static class WTSTaskStart
    {
        /// <summary>
        /// Start values are booleans: Enabled is true.
        /// </summary>
        public const Boolean Enabled = true;
        public const Boolean Disabled = false;
    }

    public static class WTSTaskWhenDone
    {
        /// <summary>
        /// These are inverted, so true means the task is deleted once done and false means it is
        /// kept.
        /// </summary>
        public const Boolean Keep = false;
        public const Boolean Delete = true;
    }
}
