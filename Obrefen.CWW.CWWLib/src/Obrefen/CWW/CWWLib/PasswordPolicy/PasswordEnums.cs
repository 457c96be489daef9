using System.ComponentModel;

namespace Obrefen.CWW.CWWLib.PasswordPolicy
{
    /// <summary>
    /// Several enums are cast straight from stored integers, so reordering members or adding
    /// members in the middle changes the meaning of existing rows.
    /// </summary>
    public class PasswordEnums
    {
        public enum PasswordPolicyStatus { Idle, Running, Error, Stopped }
        public enum PasswordPrinterStatus { Pending, Running, Passed, Failed, Stopped, NotSupported, DefaultPassword, OldPassword }
        public enum PasswordPolicyAction { AccessDevice, WriteDevice, WriteDeviceRandom }
        public enum IncrementPattern { IncrementByOne, Date }
        public enum PasswordFrequency { Every, Once }
        public enum UniquenessPattern { SerialNumber, MacAddress }
        public enum NotificationSubject { Automatic, Custom }
        public enum PolicyButtons { AuditNow, UpdateNow, AuditPolicy = AuditNow, UpdatePolicy = UpdateNow } // the second names: LibCommonService's
        public enum PasswordPolicyResultStatus { All, Success, Failure }
        public enum PasswordSource { SystemGenerated, UserGenerated }
        public enum PasswordComplexity { Low, Medium, High }
        /// <summary>
        /// Starts at -1, which puts Current at 0, Previous at 1 and SystemDefault at 2.
        /// </summary>
        public enum AuditPassType { NonApplicaple = -1, Current, Previous, SystemDefault }
        /// <summary>
        /// Explicit values 1 and 3 are what gets stored, so they must not be renumbered.
        /// </summary>
        public enum EmailNotificationAttachmentFormat { CSV = 1, HTML = 3 }
        public enum DefaultPolicyType { Regular, Base,
 Default = Regular // the password policy pages' name
 }
        public enum UniquePasswordPerDevice
        {
            /// <summary>
            /// The Description text is for display only; the stored value is the member's position,
            /// 0 to 4.
            /// </summary>
            [Description("Disabled")]
            Disabled,
            [Description("Serial Number")]
            SerialNumber,
            [Description("MAC Address")]
            MACAddress,
            [Description("Serial Number + Date")]
            SerialNumberPlusDate,
            [Description("MAC Address + Date")]
            MACAddressPlusDate
        }
    }
}
