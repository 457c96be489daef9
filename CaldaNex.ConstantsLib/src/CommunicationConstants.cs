namespace CaldaNex.ConstantsLib
{
    /// <summary>
    /// Process-wide registration flags held in mutable statics, not in stored settings.
    /// </summary>
    public class CommunicationConstants
    {            
        public const string BackupFileURLRequest = "BackupFileURLRequest";
        public static bool IsRegistered;
        public static bool ServicesRegistered;
        /// <summary>
        /// Defaults to NotRegistered because that member is 0.
        /// </summary>
        public static RegistrationStatus CurrentStatus;

        public enum RegistrationStatus
        {
            NotRegistered = 0,
            Pending = 1,
            Approved = 2,
        }
    }

}
