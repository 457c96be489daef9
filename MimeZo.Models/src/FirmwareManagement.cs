using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Configuration;
using System.Web.Mvc;
using Kendo.Mvc.UI;
using MimeZo.Internationalization;
using MimeZo.Models.Devices;
namespace MimeZo.Models
{
    /// <summary>
    /// Link row between a firmware upgrade task and a device group; a task can have several rows,
    /// one per group.
    /// </summary>
    public class TaskGroups
    {
        [Column("TaskGroupsId")]
        public int TaskGroupsId { get; set; }

        [Column("PrinterUpgradeFirmwareTaskId")]
        public int PrinterUpgradeFirmwareTaskId { get; set; }

        [Column("GroupId")]
        public int GroupId { get; set; }
    }

    public class FirmwareTaskViewModel
    {
        public FirmwareTaskViewModel()
        {
            // Every nested object and list except PrinterUpgradeStatusList is created up front so
            // views can bind without null checks; that one list stays null until it is assigned.
            FirmwareTask = new FirmwareTask();
            FirmwarePolicy = new FirmwarePolicy();
            PrinterUpgradeStatus = new PrinterUpgradeStatus();
            UpgradeFileList = new List<UpgradeFile>();
            TaskGroupsList = new List<ListItem>();
            TaskAuditCheckList = new List<AuditCheck>();

        }
        public FirmwareTask FirmwareTask { get; set; }
        public FirmwarePolicy FirmwarePolicy { get; set; }
        public PrinterUpgradeStatus PrinterUpgradeStatus { get; set; }
        public List<PrinterUpgradeStatus> PrinterUpgradeStatusList { get; set; }
        public List<UpgradeFile> UpgradeFileList { get; set; }
        public IList<AuditCheck> TaskAuditCheckList { get; set; }
        public List<ListItem> TaskGroupsList { get; set; }
    }

    public class TaskResultsViewModel
    {
        public TaskResultsViewModel()
        {
            // Defaults are created so an empty result page renders without null checks.
            FirmwareTaskResult = new FirmwareTaskResults(); 
            PrinterUpgradeStatusList = new List<PrinterUpgradeStatus>();
            ResultDetailsList = new List<ResultDetails>();
        }
        public FirmwareTaskResults FirmwareTaskResult { get; set; }
        public List<PrinterUpgradeStatus> PrinterUpgradeStatusList { get; set; }
        public List<ResultDetails> ResultDetailsList { get; set; }
    }

    public class FirmwareTaskResults
    {
        public int TaskId { get; set; }
        public string TaskName { get; set; }
        /// <summary>
        /// Read-only in effect; it exists so serializers and grids see a localized column alongside
        /// the raw TaskName.
        /// </summary>
        public string TaskNameText 
        { 
            get 
            {
                // TaskName is stored with "|" separators; they become spaces before the enum-name
                // lookup. A null TaskName throws here rather than yielding an empty label.
                return StringLocalizer.getAllStringsByEnumName(TaskName.Replace("|", " "));
            }
            // The setter discards its value, so the localized text is always recomputed from
            // TaskName and binding a posted value back cannot change it.
            set { }
        }
        public FirmwareEnums.FirmwareTaskStatus Status { get; set; }

        public string TaskStatusText
        {
            get
            {
                // The label follows Status: its Description() is looked up in the localizer on
                // every read.
                return StringLocalizer.getString(Status.Description());
            }
            // The empty setter ignores posted values; change Status to change this text.
            set { }
        }


        public DateTime? StartDate { get; set; }
        public DateTime? LastRunDate { get; set; }
        public DateTime? EndDate { get; set; }
        public int Progress { get; set; }
        public int Passed { get; set; }
        public int Failed { get; set; }
        public int Warning { get; set; }
        public string FileName { get; set; }
        public int Total { get; set; }
        public bool IsDFDTask { get; set; }
    }

    /// <summary>
    /// Copyright
    /// </summary>
    public class Footer
    {
        /// <summary>
        /// Application version
        /// </summary>
        public string AppVersion { get; set; }

        /// <summary>
        /// Copyright Year
        /// </summary>
        public string CopyrightYear { get; set; }
    }

    /// <summary>
    /// Header
    /// </summary>
    public class Header
    {
        /// <summary>
        /// Account
        /// </summary>
        public string Account { get; set; }

        /// <summary>
        /// Site Name
        /// </summary>
        public string Site { get; set; }

        /// <summary>
        /// XSM URL
        /// </summary>
        public string XSMUrl { get; set; }

        /// <summary>
        /// XSM URL Page Link Enabled True/False
        /// </summary>
        public bool XSMLinkEnabled { get; set; }
    }


    //Module Home Page..
    // Home Dashboard

    /// <summary>
    /// Configuration Assessment status information
    /// </summary>
    public class ConfigurationAssessment
    {
        /// <summary>
        /// Name of the Configuration Assessment Property
        /// </summary>
        public string Property { get; set; }

        /// <summary>
        /// Total printer count
        /// </summary>
        public double TotalPrinterCount { get; set; }

        /// <summary>
        /// Number of printers which are configured
        /// </summary>
        public double ConfiguredPrinterCount { get; set; }

        /// <summary>
        /// Number of printers which are not configured
        /// </summary>
        public double NotConfiguredPrinterCount { get; set; }

        /// <summary>
        /// Number of printers which are not supported. No Auth Configured
        /// </summary>
        public double NotSupportedPrinterCount { get; set; }

        /// <summary>
        /// Last assessment scheduled date time
        /// </summary>
        public DateTime? LastAssessmentSchedule { get; set; }

        /// <summary>
        /// Next assessment scheduled date time
        /// </summary>
        public DateTime? NextAssessmentSchedule { get; set; }

        /// <summary>
        /// To get the Next Assessment Date
        /// </summary>
        public string NextAssessment
        {
            get
            {
                // "-" is shown both when no next run is stored and when assessment is disabled, so
                // a stale schedule never appears for a disabled feature.
                if (NextAssessmentSchedule.HasValue && ConfigurationAssessmentEnabled)
                    return NextAssessmentSchedule.Value.ToString();
                return "-";
            }
        }

        /// <summary>
        ///  To get the Last Assessment Date
        /// </summary>
        public string LastAssessment
        {
            get
            {
                // Unlike NextAssessment, the last run is shown even when assessment is disabled,
                // because it reports history rather than a plan.
                if (LastAssessmentSchedule.HasValue)
                    return LastAssessmentSchedule.Value.ToString();
                return "-";
            }
        }

        /// <summary>
        /// Is Configuration Assessment Enabled?
        /// </summary>
        public bool ConfigurationAssessmentEnabled { get; set; }
    }


    /// <summary>
    /// Privacy status
    /// </summary>
    public class DeviceCommunication
    {
        /// <summary>
        /// Number of devices considered for the assessment
        /// </summary>
        public double DeviceCount { get; set; }

        /// <summary>
        /// Total number of devices considered for the assessment
        /// </summary>
        public double TotalDeviceCount { get; set; }

        /// <summary>
        /// Not supported devices
        /// </summary>
        public double NotSupportedDeviceCount { get; set; }

        /// <summary>
        /// Last assessment scheduled date time
        /// </summary>
        public DateTime? LastAssessmentSchedule { get; set; }

        /// <summary>
        /// Next assessment scheduled date time
        /// </summary>
        public DateTime? NextAssessmentSchedule { get; set; }


        /// <summary>
        /// To get the Next Assessment Date
        /// </summary>
        public string NextAssessmentDate
        {
            get
            {
                // Same rule as ConfigurationAssessment: a stored next date is hidden behind "-"
                // whenever SecurityAssessmentEnabled is false.
                if (NextAssessmentSchedule.HasValue && SecurityAssessmentEnabled)
                    return NextAssessmentSchedule.Value.ToString();
                return "-";
            }
        }


        /// <summary>
        ///  To get the Last Assessment Date
        /// </summary>
        public string LastAssessmentDate
        {
            get
            {
                // The last date is shown regardless of the enabled flag; only a missing value
                // gives "-".
                if (LastAssessmentSchedule.HasValue)
                    return LastAssessmentSchedule.Value.ToString();
                return "-";
            }
        }

        /// <summary>
        /// Is SPAR Assessment enabled
        /// </summary>
        public bool SecurityAssessmentEnabled { get; set; }
    }


    // Device Communication

    /// <summary>
    /// Configuration Model
    /// </summary>
    public class DeviceCommunicationAssessmentChart
    {
        /// <summary>
        /// Assessment Property
        /// </summary>
        public string Property { get; set; }

        /// <summary>
        /// Count Value
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// Trending color
        /// </summary>
        public string Color { get; set; }
    }

    /// <summary>
    /// Panels
    /// </summary>
    public class HomePagePanel
    {
        /// <summary>
        /// Panel ID
        /// </summary>
        public int PanelID { get; set; }

        /// <summary>
        /// Encrypted PanelID
        /// </summary>
        public string PanelIDString
        {
            // The client only ever sees the encrypted form of the numeric ID;
            // PanelPosition.PanelID decrypts it on the way back, so both sides must use the same
            // Common pair.
            get { return Obrefen.CWW.CWWLib.Common.Encrypt(PanelID.ToString()); }
        }

        /// <summary>
        /// Panel Name
        /// </summary>
        public string PanelName { get; set; }

        /// <summary>
        /// Panel Name Localized
        /// </summary>
        public string PanelNameLocalized
        {
            get { return StringLocalizer.getString(PanelName); }
        }

        /// <summary>
        /// Comma separated string values
        /// </summary>
        public string PanelRoles { get; set; }

        public int DefaultPosition { get; set; }

        public int DefaultWidth { get; set; }

        public int DefaultHeight { get; set; }

        public bool IsDefault { get; set; }


        /// <summary>
        /// Controller Action name
        /// </summary>
        public string ActionName
        {
            get
            {
                // PanelName is the localization key and also selects the controller action; a name
                // not listed here gives an empty action. ActionName, DefaultStyle and Icon must
                // list the same names.
                if (PanelName == "SDE_SYSTEM")
                    return "System";
                else if (PanelName == "SDE_ADMINISTRATOR")
                    return "Administrator";
                else if (PanelName == "SDE_OVERALL_DEVICE_HEALTH")
                    return "OverallDeviceHealth";
                else if (PanelName == "SDE_SECURITY_BULLETINS")
                    return "SecurityBulletin";
                else if (PanelName == "SDE_FIRMWARE_ASSESSMENT")
                    return "FirmwareAssessment";
                else if (PanelName == "SDE_SECURITY_ASSESSMENT_PASSWORD1")
                    return "PasswordAssessment";
                else if (PanelName == "SDE_SECURITY_ASSESSMENT_CONFIGURATION")
                    return "ConfigurationAssessment";
                else if (PanelName == "SDE_SECURITY_ASSESSMENT_DEVICE")
                    return "DeviceCommunication";
                else
                    return "";
            }
        }


        /// <summary>
        /// Panel Widget Name
        /// </summary>
        public string DefaultStyle
        {
            get
            {
                // Keep in step with ActionName and Icon; an unknown PanelName gives an empty
                // style.
                if (PanelName == "SDE_SYSTEM")
                    return "system";
                else if (PanelName == "SDE_ADMINISTRATOR")
                    return "admin";
                else if (PanelName == "SDE_OVERALL_DEVICE_HEALTH")
                    return "devicehealth";
                else if (PanelName == "SDE_SECURITY_BULLETINS")
                    return "bulletin";
                else if (PanelName == "SDE_FIRMWARE_ASSESSMENT")
                    return "firmwareassessment";
                else if (PanelName == "SDE_SECURITY_ASSESSMENT_PASSWORD1")
                    return "PasswordAssessment";
                else if (PanelName == "SDE_SECURITY_ASSESSMENT_CONFIGURATION")
                    return "ConfigurationAssessment";
                else if (PanelName == "SDE_SECURITY_ASSESSMENT_DEVICE")
                    return "DeviceCommunication";
                else
                    return "";
            }
        }


        /// <summary>
        /// Panel Icon
        /// </summary>
        public string Icon
        {
            get
            {
                // The configuration and device assessment panels share the same icon. Unknown
                // names give an empty class.
                if (PanelName == "SDE_SYSTEM")
                    return "fa fa-tv";
                else if (PanelName == "SDE_ADMINISTRATOR")
                    return "fa fa-user";
                else if (PanelName == "SDE_OVERALL_DEVICE_HEALTH")
                    return "fa fa-print"; 
                else if (PanelName == "SDE_SECURITY_BULLETINS")
                    return "fa fa-shield-alt"; 
                else if (PanelName == "SDE_FIRMWARE_ASSESSMENT")
                    return "fa fa-cogs"; 
                else if (PanelName == "SDE_SECURITY_ASSESSMENT_PASSWORD1")
                    return "fas fa-lock";
                else if (PanelName == "SDE_SECURITY_ASSESSMENT_CONFIGURATION")
                    return "fas fa-file-signature";
                else if (PanelName == "SDE_SECURITY_ASSESSMENT_DEVICE")
                    return "fas fa-file-signature";
                else
                    return "";
            }
        }

        public bool IsInUserPreference { get; set; }

        /// <summary>
        /// Icon classes for the add/remove toggle on a panel in the dashboard picker.
        /// </summary>
        public string PreferenceClass
        {
            get
            {
                // A panel already in the user's preference offers removal ("fa-times"), otherwise
                // addition ("fa-plus"). Default panels also get " disable", e.g. a default panel
                // in the preference yields "fa-times disable".
                string result = IsInUserPreference ? "fa-times" : "fa-plus";
                return result + (IsDefault ? " disable" : "");
            }
        }
    }


    /// <summary>
    /// Posted layout of one panel; PanelID arrives encrypted as produced by
    /// HomePagePanel.PanelIDString.
    /// </summary>
    public class PanelPosition
    {
        private string _panelID;

        public string PanelID
        {
            // Decryption happens on every read, not on assignment, so the field keeps the
            // encrypted text as posted. Whatever Decrypt does with bad input surfaces when PanelID
            // is read.
            get { return Obrefen.CWW.CWWLib.Common.Decrypt(_panelID); }
            set { _panelID = value; }
        }

        public int Position { get; set; }

        public int Width { get; set; }

        public int Height { get; set; }
    }

    public class SecurityBulletinHome
    {
        public int NewSecurityBulletins { get; set; }
        public int NewlyAddedSecurityBulletins { get; set; }
        public DeviceSecurityAssessment DeviceSecurityAssessment { get; set; }
        public bool IsException { get; set; }
    }

    /// <summary>
    /// Model class for System panel
    /// </summary>
    public class SystemModel
    {
        public string SiteName { get; set; }
        public string Account { get; set; }
        public string SoftwareVersion { get; set; }
        public string LicenseExpiration { get; set; }
        public string ServerName { get; set; }
        public string DNSName { get; set; }
        public string OS { get; set; }
    }

    /// <summary>
    /// Passwords
    /// </summary>
    public class PasswordAssessment
    {
        [Column("AssessmentStatus")]
        public string AssessmentStatus { get; set; }
        [Column("DeviceCount")]
        public double DeviceCount { get; set; }
        [Column("Color")]
        public string Color { get; set; }
    }

    public class SecurityBulletin
    {
        public bool IsSubscribed { get; set; }

        public bool SendEmailAlert { get; set; }

        public string EmailRecipients { get; set; }

        public bool IsSPARAssessmentEnabled { get; set; }
    }


    public class SecurityBulletinItem
    {
        /// <summary>
        /// Primary key
        /// </summary>
        public int ID { get; set; }

        public int SBID { get; set; }
        
        public string Title { get; set; }

        public DateTimeOffset PubDate { get; set; }

        public string PubDateForDisplay
        {
            // The format uses quoted ':' literals so the time separator stays a colon in every
            // culture. The result looks like "Mon, 03 Feb 2020 14:05:09 (3 days)" when BulletinAge
            // is 3 and the localized BulletinAgeType reads "days".
            get { return PubDate.ToString("ddd, dd MMM yyyy HH':'mm':'ss") + " (" + GetRelativeTime() + ")"; }
        }

        public string Category { get; set; }

        public string GUID { get; set; }

        public string ModelVersion { get; set; }

        public string PDFLink { get; set; }

        public bool IsNew { get; set; }

        public bool IsNotified { get; set; }

        public int BulletinAge { get; set; }

        public string BulletinAgeType { get; set; }

        private string GetRelativeTime()
        {
            // Age and unit are joined with one space; BulletinAgeType is a localization key, not
            // display text.
            return String.Join(" ", new string[] { Convert.ToString(BulletinAge), StringLocalizer.getString(BulletinAgeType) });
        }
    }
    /// <summary>
    /// McAfee audit status information
    /// </summary>
    public class AuditCompliance
    {
        public string StatusType { get; set; }
        public double Value { get; set; }
        public string Color { get; set; }
        public bool VisibleInLegend { get; set; }
        public string StatusTypeText { get; set; }
    }

    /// <summary>
    /// Audit Security By Policy
    /// </summary>
    public class SecurityAuditByPolicy
    {
        /// <summary>
        /// Total printers for a policy
        /// </summary>
        public int TotalDeviceCount { get; set; }

        /// <summary>
        /// Printers with Threat
        /// </summary>
        public double TotalThreatDevices { get; set; }

        /// <summary>
        /// Printers with No events
        /// </summary>
        public double TotalNoEventDevices { get; set; }

        /// <summary>
        /// Printers with Unknowns
        /// </summary>
        public double TotalNotAvailableDevices { get; set; }

        /// <summary>
        /// Policy name
        /// </summary>
        public string PolicyName { get; set; }

        /// <summary>
        /// Policy ID
        /// </summary>
        public int PolicyId { get; set; }

        /// <summary>
        /// Last run of policy.
        /// </summary>
        public string LastRun { get; set; }
    }

    public class AuditByPolicy
    {
        /// <summary>
        /// Total printers for a policy
        /// </summary>
        public int TotalDeviceCount { get; set; }

        /// <summary>
        /// Policy name
        /// </summary>
        public string PolicyName { get; set; }

        /// <summary>
        /// Policy ID
        /// </summary>
        public int PolicyId { get; set; }

        /// <summary>
        /// Last run of policy.
        /// </summary>
        public string LastRun { get; set; }
    }


    public class SecurityAuditComplianceTrend
    {
        /// <summary>
        /// Total printers for a policy
        /// </summary>
        public int TotalDeviceCount { get; set; }

        /// <summary>
        /// Printers with Threat
        /// </summary>
        public double TotalThreatDevices { get; set; }

        /// <summary>
        /// Printers with No event.
        /// </summary>
        public double TotalNoEventDevices { get; set; }

        /// <summary>
        /// Printers with unknowns.
        /// </summary>
        public double TotalNotAvailable { get; set; }

        /// <summary>
        /// Date of data process.
        /// </summary>
        public string ProcessMonth { get; set; }
    }

    public class AuditSecurityByModel
    {
        /// <summary>
        /// Printers with Threats
        /// </summary>
        public double TotalThreatDevices { get; set; }

        /// <summary>
        /// Printers without event
        /// </summary>
        public double TotalNoEventDevices { get; set; }

        /// <summary>
        /// Printer with not supported events
        /// </summary>
        public double TotalNotAvailableDevices { get; set; }

        /// <summary>
        /// Printer model
        /// </summary>
        public string PrinterModel { get; set; }
    }

    public class SIEMSecurityModel
    {
        public int SeverityID { get; set; }

        public string Severity { get; set; }

        public double TotalEvents { get; set; }

        public string Colour { get; set; }
    }

    public class SIEMSecurityTrend
    {

        public double EmergencyCount { get; set; }

        public double AlertCount { get; set; }

        public double CriticalCount { get; set; }

        public double ErrorCount { get; set; }

        public double WarningCount { get; set; }

        public double NoticeCount { get; set; }

        public double InformationalCount { get; set; }

        public double DebugCount { get; set; }

        public string ProcessMonth { get; set; }

    }

    public class McafeeSecurityCompliance
    {
        public string StatusType { get; set; }

        public double Value { get; set; }

        public string Color { get; set; }

        public bool VisibleInLegend { get; set; }

        public string StatusTypeText { get; set; }

        public string ResultType { get; set; }
    }

    public class McafeeSecurityComplianceTrend
    {

        public int TotalDeviceCount { get; set; }

        public double TotalThreatDevices { get; set; }

        public double TotalNoEventDevices { get; set; }

        public double TotalNotAvailable { get; set; }

        public string ProcessMonth { get; set; }
    }

    public class McaFeeSecurityEvent
    {
        public bool NoAnswerFromDevice { get; set; }

        public bool AccessDenied { get; set; }

        public bool McafeeNotSupported { get; set; }

        public bool AuditLogNotSupported { get; set; }

        public string MacAddress { get; set; }

        public string IPAddress { get; set; }

        public int ReadPrevented { get; set; }

        public int WritePrevented { get; set; }

        public int ChangePrevented { get; set; }

        public int ExecutePrevented { get; set; }

        public int McafeeAuditCount { get; set; }

        public int SecurityAuditCount { get; set; }

        public string ModelName { get; set; }

        public string DNSName { get; set; }

        public string SerialNumaber { get; set; }

        public int SoftwareUpdate { get; set; }

        public int SecuritySettings { get; set; }

        public int LoginError { get; set; }

        public int CommunicationError { get; set; }
    }

    public class SecurityEvent
    {
        public int EventId { get; set; }

        public String EventDate { get; set; }

        public String EventDescription { get; set; }

        public String EventType { get; set; }

        public int AuditDetermination { get; set; }

        public String AuditDeterminationText { get; set; }

        /// <summary>
        /// A blank audit description fails validation with the given localized message key.
        /// </summary>
        [XDMRequiredValidation("SDE_PROVIDE_DESCRIPTION_PROCEED")]
        public String AuditDescription { get; set; }

        public String Severity { get; set; }

        public String LogType { get; set; }

        public bool IsAudited { get; set; }

        public String MacAddress { get; set; }

        public String AuditedBy { get; set; }

        public DateTime AuditedDate { get; set; }

        public string IPAddress { get; set; }

        public int ReadPrevented { get; set; }

        public int WritePrevented { get; set; }

        public int ChangePrevented { get; set; }

        public int ExecutePrevented { get; set; }

        public int McafeeAuditedCount { get; set; }

        public int SecurityAuditedCount { get; set; }

        public string ModelName { get; set; }

        public string DNSName { get; set; }

        public string SerialNumber { get; set; }

        public string ComplianceType { get; set; }

        public int NoAnswer { get; set; }

        public int AccessDenied { get; set; }

        public int NotSupported { get; set; }

        public int SoftwareUpdate { get; set; }

        public int SecuritySettings { get; set; }

        public int LoginError { get; set; }

        public int CommunicationError { get; set; }

        public int AuditLogNotSupported { get; set; }

        public bool IsEventSelected { get; set; }
    }

    public class McafeeSecurityLastEvent
    {

        public DateTime LastEventDate { get; set; }
    }

    public class McAfeeSecurityByPolicy
    {
        /// <summary>
        /// Total printers for a policy
        /// </summary>
        public int TotalDeviceCount { get; set; }

        /// <summary>
        /// Printers with Threat
        /// </summary>
        public double TotalThreatDevices { get; set; }

        /// <summary>
        /// Printers with No events
        /// </summary>
        public double TotalNoEventDevices { get; set; }

        /// <summary>
        /// Printers with Unknowns
        /// </summary>
        public double TotalNotAvailableDevices { get; set; }

        /// <summary>
        /// Policy name
        /// </summary>
        public string PolicyName { get; set; }

        /// <summary>
        /// Policy ID
        /// </summary>
        public int PolicyId { get; set; }

        /// <summary>
        /// Last run of policy.
        /// </summary>
        public string LastRun { get; set; }
    }

    public class McAfeeSecurityByModel
    {
        /// <summary>
        /// Printers with Threats
        /// </summary>
        public double TotalThreatDevices { get; set; }

        /// <summary>
        /// Printers without event
        /// </summary>
        public double TotalNoEventDevices { get; set; }

        /// <summary>
        /// Printer with not supported events
        /// </summary>
        public double TotalNotAvailableDevices { get; set; }

        /// <summary>
        /// Printer model
        /// </summary>
        public string PrinterModel { get; set; }
    }

    public class SecurityMonitoringPolicy
    {
        public List<PolicyDeviceGroup> PolicyDeviceGroups;

        public SecurityMonitoringPolicy()
        {
            // Only PolicyGroupsList is created here. The public field PolicyDeviceGroups stays
            // null until it is assigned, and being a field it is not treated as a property by
            // model binding.
            PolicyGroupsList = new List<int>();
        }

        public int PolicyID { get; set; }

        /// <summary>
        /// PolicyName is required; the attribute argument is the localization key of the error
        /// text.
        /// </summary>
        [XDMRequiredValidation("SDE_POLICY_NAME_REQUIRED")]
        public string PolicyName { get; set; }

        public string Description { get; set; }

        public string Owner { get; set; }

        public bool McAfeeMonitoringEnabled { get; set; }

        public int SecurityLevelType { get; set; }

        public bool AuditMonitoringEnabled { get; set; }

        public int DeviceCount { get; set; }

        public string CreatedDate { get; set; }

        public string UpdatedDate { get; set; }

        public string CreatedBy { get; set; }

        public string UpdatedBy { get; set; }

        public string LastMcAfeeEventDate { get; set; }

        public string LastSuccessfulSendToSIEM { get; set; }

        public string LastAuditStartDate { get; set; }

        public string LastAuditEndDate { get; set; }

        public string LastRunStartDate { get; set; }

        public string LastRunEndDate { get; set; }

        /// <summary>
        /// Each new instance gets a fresh Guid unless binding or a caller overwrites it, so an
        /// unsaved policy still has a distinct ID.
        /// </summary>
        private Guid _AdminAccessID = Guid.NewGuid();

        public Guid AdminAccessID
        {
            get { return _AdminAccessID; }
            set { _AdminAccessID = value; }
        }

        /// <summary>
        /// AdminAccess starts as a new instance, so reads never see null unless null is assigned.
        /// </summary>
        private AdminAccess _AdminAccess = new AdminAccess();

        public AdminAccess AdminAccess
        {
            get { return _AdminAccess; }
            set { _AdminAccess = value; }
        }

        public List<int> PolicyGroupsList { get; set; }

        public bool IsChecked { get; set; }

        public string selectedPrinters { get; set; }

        public bool BindPolicyWithGroups { get; set; }

        public string RegisteredServer { get; set; }

        public int AutomaticSubject { get; set; }

        /// <summary>
        /// Subject and body share one required-message key.
        /// </summary>
        [XDMRequiredValidation("SDE_CONTENT_CANNOT_BE")]
        public string CustomSubject { get; set; }

        public int CustomBodyType { get; set; }

        /// <summary>
        /// AllowHtml lets the custom email body carry markup past MVC request validation; any HTML
        /// must be handled downstream wherever the body is rendered.
        /// </summary>
        [AllowHtml]
        [XDMRequiredValidation("SDE_CONTENT_CANNOT_BE")]
        [ConfigurationProperty("requestValidationMode", DefaultValue = "4.5")]
        public string CustomBodyText { get; set; }

        public bool EmailNotificationEnabled { get; set; }

        public string EmailAddresses { get; set; }

        public bool ResultAsAttachment { get; set; }

        public EmailNotificationAttachmentFormat AttachmentFormat { get; set; }

        public int mcAfeeAlertType { get; set; }

        public bool mcAfeeReadPrevented { get; set; }

        public bool mcAfeeWritePrevented { get; set; }

        public bool mcAfeeChangePrevented { get; set; }

        public bool mcAfeeExecutePrevented { get; set; }

        public int auditAlertType { get; set; }

        public bool auditSoftwareUpdated { get; set; }

        public bool auditSecuritySettingsChaged { get; set; }

        public bool auditLoginFailed { get; set; }

        public bool auditCommunicationFailed { get; set; }

        public IList<GroupFilter> PrinterExpressionGroupFilter { get; set; }

        public bool GroupsEnabled { get; set; }

        public bool FilterEnabled { get; set; }

        public SecurityPolicyStatus PolicyStatus { get; set; }

        public string PolicyStatusIcon { get; set; }

        public string PolicyStatusText { get; set; }

        public bool SIEMServerEnabled { get; set; }

        public int SIEMSolution { get; set; }

        public int ExportFormat { get; set; }

        public string ServerName { get; set; }

        public string Port { get; set; }

        public string Token { get; set; }

        public bool Enabled { get; set; }

        public int IntervalType { get; set; }

        public int Interval { get; set; }

        public string Schedule { get; set; }

        public string NextScheduledTime { get; set; }

        public DateTime ScheduleTimeInDate { get; set; }

        public string ScheduleTime { get; set; }

        public string DateTimePickerFormat { get; set; }
    }

    /// <summary>
    /// Schedule model for the email notification
    /// </summary>
    public class ScheduleModel
    {
        public int IntervalType { get; set; }

        public DateTime ScheduleTimeInDate { get; set; }

        public string ScheduleTime { get; set; }

        public string DateTimePickerFormat { get; set; }

        public int Interval { get; set; }
    }


    public class Menu
    {
        public int MenuItemId { get; set; }

        public string MenuItem { get; set; }

        public int ParentId { get; set; }

        public int DisplaySequence { get; set; }

        public string Controller { get; set; }

        public string Action { get; set; }

        /// <summary>
        /// Child items nest recursively; ParentId and DisplaySequence give the flat ordering from
        /// which the tree is built.
        /// </summary>
        public List<Menu> child { get; set; }

        public bool Removed { get; set; }
    }

    public class TreeMenu
    {
        public int MenuItemId { get; set; }

        public string MenuItem { get; set; }

        public int ParentId { get; set; }

        public int DisplaySequence { get; set; }

        public string Navigation { get; set; }

        public int TabId { get; set; }

        public int SubTabId { get; set; }

        public int SubTabGroupId { get; set; }

        /// <summary>
        /// Same recursive layout as Menu, with navigation carried as tab and sub-tab IDs instead of
        /// a controller and action.
        /// </summary>
        public List<TreeMenu> child { get; set; }

        public bool Removed { get; set; }
    }
}
