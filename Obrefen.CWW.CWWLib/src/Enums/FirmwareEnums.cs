using System;
using System.ComponentModel;

namespace Obrefen.CWW.CWWLib.Enums
{
    public class FirmwareEnums
    {
        /// <summary>
        /// Gives the first Description value, or the member name when there isn't one; a value that
        /// isn't a defined member makes GetField return null and throws.
        /// </summary>
        public static string GetEnumDescription(Enum enumValue)
        {
            DescriptionAttribute[] attributes = (DescriptionAttribute[])enumValue.GetType().
            GetField(enumValue.ToString()).GetCustomAttributes(typeof(DescriptionAttribute), false);

            if (attributes.Length == 0)
                return enumValue.ToString();
            else
                return attributes[0].Description;
        }

        /// <summary>
        /// The Description strings are resource keys, not display text.
        /// </summary>
        public enum FirmwarePolicyMatchType
        {
            [Description("SDE_EXACT_FIRMWARE_LEVEL")]
            FirmwareLevelExact = 0,
            [Description("SDE_EXACT_SYSTEM_SOFTWARE")]
            SystemSoftwareExact = 1,
            [Description("SDE_FULL_FIRMWARE_LEVEL")]
            FirmwareLevelContains = 2,
            [Description("SDE_SYSTEM_SOFTWARE_CONTAINS")]
            SystemSoftwareContains = 3
        }

        public enum FirmwarePolicyType
        {
            [Description("SDE_MONITOR_ONLY")]
            Monitor = 0,
            [Description("SDE_SCHEDULE_UPGRADE_ONLY")]
            Upgrade = 1,
            [Description("SDE_MONITOR_AUTOMATICALLY_UPGRADE1")]
            MonitorAndUpgrade = 2
        }

        public enum PrinterUpgradePreStatus
        {
            [Description("SDE_PENDING")]
            Pending = 0,
            [Description("SDE_READY")]
            Ready = 1,
            [Description("SDE_FAILED1")]
            Failed = 2
        }

        public enum PrinterUpgradeSendStatus
        {
            [Description("SDE_PENDING")]
            Pending = 0,
            [Description("SDE_SENDING2")]
            Sending = 1,
            [Description("SDE_REFUSED")]
            Refused = 2,
            [Description("SDE_LOGIN_FAILED")]
            LoginFailed = 3,
            [Description("SDE_SOCKET_CONNECTION_ERROR")]
            SocketConnectionError = 4,
            [Description("SDE_COMMUNICATION_ERROR")]
            CommunicationsError = 5,
            [Description("SDE_FILE_IO_ERROR2")]
            FileIOError = 6,
            /// <summary>
            /// Shares its key with FileIOError, so both show the same text.
            /// </summary>
            [Description("SDE_FILE_IO_ERROR2")]
            GeneralError = 7,
            [Description("SDE_COMPLETED")]
            Completed = 8
        }

        public enum PrinterUpgradeStatus
        {
            [Description("SDE_PENDING")]
            Pending = 0,
            [Description("SDE_SENDING2")]
            Sending = 1,
            [Description("SDE_VERIFYING")]
            Verifying = 2,
            [Description("SDE_STOPPED1")]
            Stopped = 3,
            [Description("SDE_WARNING")]
            Warning = 4,
            [Description("SDE_PASSED")]
            Passed = 5,
            [Description("SDE_FAILED1")]
            Failed = 6,
            [Description("SDE_ABORTED")]
            Aborted = 7,
            [Description("SDE_RESULT_PENDING")]
            ResultPending = 8
        }
    }
}
