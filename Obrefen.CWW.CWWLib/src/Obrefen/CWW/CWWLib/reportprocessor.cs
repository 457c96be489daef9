using System.Xml.Xsl;
using System.Xml.XPath;
using System.Collections.Specialized;
using Obrefen.Security.Cryptography;

namespace Obrefen.CWW.CWWLib
{
#if false // left out: ReportType stands fuller in src/DynamicSqlGenerator/Enumerators.cs
    /// <summary>
    /// Each member has an explicit number, so existing numbers should stay fixed and new types
    /// should take new numbers.
    /// </summary>
    public enum ReportType
    {
        Unknown = 0,
        AuditLog = 1,
        DeviceSettings = 2,
        SMART = 3,
        ComputerSMART = 4,
        Attentions = 5,
        ConfigManagement = 6,
        SubnetAudit = 7,
        SubnetAnalytics = 8,
        ComputerAnalytics = 9,
        UserAnalytics = 10,
        PrinterAnalytics = 11,
        DiscoveryStatus = 12,
        UserAnalyticsZero = 13,
        SimpleAudit = 14,
        UserPrintSettingsUpdate = 15,
        DashboardUtilization = 16,
        AuditCheck = 17,
        ServerSettings = 18,
        DeviceSystemInfo = 19,
        DevicePolicies = 20,
        DevicesAudit = 21,
        PasswordAudit = 22,
        ChangePasswordAudit = 23,
        ChangePasswordManagementAudit = 24,
        ChangePasswordTaskAudit = 25,
        FSAAStatus = 26,
        GoPrintCodes = 27,
        GoPrintCodesAudit = 28,
        OptimizationSummary = 29,
        CAeTrainingAudit = 30,
        DFUGoPrintCodes = 31,
    }
#endif

    /// <summary>
    /// Result of producing a report: an error code, the output bytes and the file names.
    /// </summary>
    public class ReportInfor
    {
        public ReportError Error { get; set; }
        public byte[] Output { get; set; }
        public ListDictionary fileNames { get; set; }
    }

#if false // left out: ReportError stands fuller in Enum.cs
    /// <summary>
    /// Members have no explicit numbers, so their numbers follow declaration order. Inserting a
    /// member shifts every one after it.
    /// </summary>
    public enum ReportError
    {
        None,
        Empty,
        Unknown,
        Exceeds,
        InvalidRange,
        TooManyDevices
    }
#endif
}
