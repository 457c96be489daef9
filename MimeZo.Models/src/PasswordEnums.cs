using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Web;
using MimeZo.Core;
using MimeZo.Internationalization;

namespace MimeZo.Models
{
    /// <summary>
    /// Holds the enums behind the password policy screens and a helper that turns any of them into
    /// a localized select list.
    /// </summary>
    public class PasswordEnums
    {

        public enum UpdatePasswordFrequency
        {
            [CwwEnumFieldAttribute("SDE_EVERY")]
            Every = 0,
            [CwwEnumFieldAttribute("SDE_ONCE")]
            Once,
            Days = 2,
            Weeks = 3
        }
        public enum MonitorPasswordFrequency
        {
            [CwwEnumFieldAttribute("SDE_DAILY")]
            Daily = 0,
            [CwwEnumFieldAttribute("SDE_ONCE")]
            Once,
            Weekly = 2
        }
        
        /// <summary>
        /// Date stamps the pattern as month, day, year per the key name; IncrementByOne adds one
        /// per update.
        /// </summary>
        public enum IncrementPattern
        {
            [CwwEnumFieldAttribute("SDE_INCREMENT_BY_1")]
            IncrementByOne = 0,
            [CwwEnumFieldAttribute("SDE_DATE_MMDDYYYY")]
            Date
        }
        public enum PasswordComplexity
        {
            [CwwEnumFieldAttribute("SDE_LOW_NUMERIC_PASSWORD")]
            Simple = 0,
            [CwwEnumFieldAttribute("SDE_MEDIUM_ALPHANUMERIC_PASSWORD")]
            Medium,
            [CwwEnumFieldAttribute("SDE_HIGH_ALPHANUMERIC_SPECIAL")]
            High,
        }
        public enum PasswordSource
        {
            [CwwEnumFieldAttribute("SDE_SYSTEMGENERATED_PASSWORD")]
            RANDOMLYGENERATED = 0,
            [CwwEnumFieldAttribute("SDE_USERGENERATED_PASSWORD")]
            UserGenerated,
        }
        /// <summary>
        /// Uses DescriptionAttribute rather than CwwEnumFieldAttribute, so any lookup must read the
        /// attribute type these members carry.
        /// </summary>
        public enum PasswordPolicyAction
        {
            [Description("SDE_USE_ACCESS_DEVICE")]
            AccessDevice = 0,
            [Description("SDE_WRITE_TO_DEVICE")]
            WriteDevice,
            [Description("SDE_NEW_RANDOM_PASSWORD1")]
            WriteDeviceRandom
        }

        /// <summary>
        /// Has no localization keys, so it never feeds EnumToSelectList for display text.
        /// </summary>
        public enum DefaultPolicyType
        {
            Regular = 0,
            Base,
            PWAUDIT = 2,
            SeedFile = 3,
            Default = Base,
            PWPOLICY = Regular
        }

        public enum UniquePasswordPerDevice
        {
            [CwwEnumFieldAttribute("SDE_DISABLED")]
            Disabled = 0,
            [CwwEnumFieldAttribute("SDE_PASSWORD_SERIAL_NUMBER")]
            SERIAL_NUMBER,
            [CwwEnumFieldAttribute("SDE_PASSWORD_MAC_ADDRESS")]
            MACAddress,
            [CwwEnumFieldAttribute("SDE_PASSWORD_SERIAL_NUMBER1")]
            SerialNumberPlusDate,
            [CwwEnumFieldAttribute("SDE_PASSWORD_MAC_ADDRESS1")]
            MACAddressPlusDate,
        }
        public enum UniquenessPattern
        {
            [CwwEnumFieldAttribute("SDE_SERIAL_NUMBER")]
            SerialNumber = 0,
            [CwwEnumFieldAttribute("SDE_MAC_ADDRESS")]
            MacAddress
        }
        public enum PolicyButtons
        {
            AuditNow = 0,
            UpdateNow,
            Audit = AuditNow,
            Update = UpdateNow
        }
        /// <summary>
        /// Values are stored as integers; renumbering breaks saved per-device results read into
        /// PWPrinterDetails.PrinterResult.
        /// </summary>
        public enum PasswordPrinterStatus
        {
            Pending = 0,
            Running = 1,
            Passed = 2,
            Failed = 3,
            Stopped = 4,
            NotSupported = 5,
            DefaultPassword = 6,
            OldPassword = 7
        }
        public enum ObjectDataType
        {
            String = 0,
            PasswordString = 1,
            FileStoreString = 2,
            EmailString = 3,
            URLString = 4,
            CSVString = 5,
            UserString = 6,
            IpAddress = 7,
            StringAndPlus = 8,
            IntergetWithPipe = 9,
            GuidWithPipe = 10,
            MACAddress = 11,
            SessionID = 12,
            IPAddressOrDNS = 13,
            DSNString = 14,
            StringWithHyphenTab = 15,
            StringWithCarriageReturn = 16,
            SerialNumberOrMACAddress = 17,
            ImportCustomer = 18,
            XDMConnection = 19,
            LDAPString = 20,
            EmailBody = 21,
            AlphaNumeric = 22,
            AlphaNumericUnderScore = 23,
            AlphaNumericSpecialChar = 24,
            EMailAddress = 25,
            URL = 26,
            URLWithLDAP = 27,
            AlphaNumericWithSpaceAndSpecilChar = 28,
            AlphaNumericWithSpaceAndSpecilCharAndAtsign = 29,
            AlphaNumericSpacialCharWithBackslash = 30,
            IPAddressWithSpaceSpecialChar = 31,
            AlphaNumericWithSpace = 32,
            SettingsWithAtAndSlash = 33,
            IntPipe = 34,
            GuidPipe = 35,
            ObjectId = 36,
            PolicyTestPrinterAddress = 37,
            SolutionProperties = 38,
            SolutionPropertiesMultiLine = 39,
            BarrisleDate = 40
        };
        public enum PrinterIdType
        {
            [CwwEnumFieldAttribute("SDE_ALL_DEVICES")]
            AllDevices = 0,
            [CwwEnumFieldAttribute("SDE_IPV4_ADDRESS")]
            IPv4Address,
            [CwwEnumFieldAttribute("SDE_IPV6_ADDRESS")]
            IPv6Address,
            [CwwEnumFieldAttribute("SDE_DNS_NAME")]
            DNSName,
            [CwwEnumFieldAttribute("SDE_IP_RANGE")]
            IPRange,
            Host_Name = 5,
            Serial_Number = 6,
            IPv4 = IPv4Address,
            IPv6 = IPv6Address,
            DNS = DNSName
        };
        /// <summary>
        /// Success is 1 and Failure is 0, the reverse of declaration order, so stored values must
        /// keep these explicit numbers.
        /// </summary>
        public enum PasswordPolicyResultStatus
        {
            [CwwEnumFieldAttribute("SDE_SUCCESS")]
            Success = 1,
            [CwwEnumFieldAttribute("SDE_FAILURE")]
            Failure = 0
        };
        /// <summary>
        /// Matches the integer codes GetResultStatusStringEnum and GetStatusIcon switch on in
        /// PasswordPolicyResult.
        /// </summary>
        public enum PasswordPolicyStatus
        {
            Idle = 0,
            Running = 1,
            Error = 2,
            Stopped = 3
        };
        /// <summary>Running state of a password policy as stored in pp_status; the same numbers as PasswordPolicyStatus.</summary>
        public enum PasswordRunningTypes
        {
            Stopped = PasswordPolicyStatus.Stopped
        }
        /// <summary>What PasswordPolicyDB.Save returns when no policy id came back.</summary>
        public enum AddPolicyResults
        {
            ADD_POLICY_FAILED = 0
        }
        public enum FileImportStatus
        {
            Unknown = 0,
            InProgress,
            Failed,
            Successful,
            SuccessfulWithErrors,
            NoFilesFound,
        }

        /// <summary>
        /// Builds one item per enum member in declaration order, with the integer value and the
        /// text localized from the member's description key.
        /// </summary>
        public static List<ListItem> EnumToSelectList(Type enumType)
        {

            List<ListItem> list = (from System.Enum i in Enum.GetValues(enumType).OfType<System.Enum>()
                                   select new ListItem
                                   {
                                       // Convert.ToInt32 on a boxed enum yields its underlying
                                       // number, so Success gives 1 though declared first.
                                       Value = Convert.ToInt32(i),
                                       Text = StringLocalizer.getString(i.Description(), 0)
                                   }).ToList();
            return list;
        }
    }
}
