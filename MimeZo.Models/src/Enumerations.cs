using System;
using MimeZo.Core;

namespace MimeZo.Models
{
	#region Enums

	/// <summary>
	/// Values 0 to 18 follow the standard SNMP error-status numbering, so they must not be
	/// renumbered. Values 21, 22, 23 and 28 lie outside that range, and 19, 20 and 24 to 27 are
	/// left undefined.
	/// </summary>
	public enum SnmpResponse
    {
		NO_ERROR = 0,
		TooBig = 1,
		NoSuchName = 2,
		BadValue = 3,
		ReadOnly = 4,
		GenErr = 5,
		NoAccess = 6,
		WrongType = 7,
		WrongLength = 8,
		WrongEncoding = 9,
		WrongValue = 10,
		NoCreation = 11,
		InconsistentValue = 12,
		ResourceUnavailable = 13,
		CommitFailed = 14,
		UndoFailed = 15,
		AuthorizationError = 16,
		NotWritable = 17,
		InconsistentName = 18,
		ActivityInProgress = 21,
		XERRORCodeGeneralError = 22,
        XERRORCodeInvalidValue = 23,
		XERRORCodeNoAgentAccessControlMatch = 28,
	}

	public enum PRODCertificateType
	{
        [CwwEnumField("SDE_MIDDLEWARE_SHA2_ICA_G3")]
		Middleware_SHA2_iCA_G3 = 1,

        [CwwEnumField("SDE_TI_ICA_G3_SHA2")]
		TI_iCA_G3_SHA2 = 2,

        [CwwEnumField("SDE_SYMANTEC_TELVIMEX_CARD_SERVICES")]
		Symantec_TELVIMEX_Card_Services = 3,

        [CwwEnumField("SDE_SYMANTEC_ZALNETOR_LYNCH")]
		Symantec_Zalnetor_Lynch = 4
	}

    public enum ScheduledTaskType
    {
        [CwwEnumField("SDE_CONFIGSETPOLICY")]
        ConfigSetPolicy = 1,

        [CwwEnumField("SDE_FIRMWAREPOLICY")]
        FirmwarePolicy = 2,

        [CwwEnumField("SDE_PASSWORD_POLICY")]
        PasswordPolicy = 3,
        Policy = ConfigSetPolicy,
        Firmware = FirmwarePolicy,
        Password = PasswordPolicy
    }

	public enum ScheduledType
	{
        [CwwEnumField("SDE_AUDIT")]
        Audit = 1,

        [CwwEnumField("SDE_AUDIT_APPLY")]
        Apply = 2,

        [CwwEnumField("SDE_UPGRADE")]
        Upgrade = 3,

        [CwwEnumField("SDE_MONITOR_AUTOMATICALLY_UPGRADE1")]
        MonitorAndUpgrade = 4,

        [CwwEnumField("SDE_MONITOR_ONLY")]
        MonitorOnly = 5,

        [CwwEnumField("SDE_SCHEDULE_UPGRADE_ONLY")]
        ScheduledUpgrade = 6,

        [CwwEnumField("SDE_UPDATE")]
        Update = 7
	}

	public enum SecurityMonitoryActions
	{
        [CwwEnumField("SDE_NEW")]
        New = 1,

        [CwwEnumField("SDE_DELETE")]
        Delete = 2,

        /// <summary>
        /// 3 is skipped here, while PwdPolicyActions assigns 3 to Auditnow. The two enums share
        /// numbers only for 1, 2 and 4 to 7.
        /// </summary>
        [CwwEnumField("SDE_IMPORT_NOW")]
        Import = 4,

        [CwwEnumField("SDE_Stop")]
        stop = 5,

        [CwwEnumField("SDE_ENABLE")]
        Enable = 6,

        [CwwEnumField("SDE_DISABLE")]
        Disable = 7
	}

    public enum PolicyResultFilter
    {
        /// <summary>
        /// -1 is a sentinel meaning "no filter", so it must never be used as a real result code.
        /// There is no member for 2.
        /// </summary>
        All = -1,
        Success = 1,
        Failure = 3,
        Failed = Failure
    }

    public enum SecurityLevelType
    {
        [CwwEnumField("SDE_ENHANCED_SECURITY")]
        EnhancedSecurity = 1,

        [CwwEnumField("SDE_INTEGRITY_CONTROL")]
        IntegrityControl = 2
    }

    public enum PolicyEnforcementTrigger
    {
        ComplyWithCompliantThreshold = 1,
        ManulEnforcement = 4, // the policy setting is invoked manually
        Audit = ComplyWithCompliantThreshold, // audited, and enforced by the compliance threshold
        Enforce = ManulEnforcement
    }

    public enum PolicyConflictStatus
    {
        hasConflict = 1,
        /// <summary>
        /// noConflict is 0, so a default-initialised status reads as no conflict.
        /// </summary>
        noConflict = 0,
        unAvailable = 2,
        NotChecked = unAvailable,
        ConflictsDetected = hasConflict,
        NoConflicts = noConflict,
        CONFLICT = hasConflict,
        OK = noConflict
    }

    public enum PolicySaveErrorType
    {
        ExpressionLength = 1,
        RuntimeError = 2
    }

	#endregion

    public enum SecurityAuditStatus
    {
        /// <summary>
        /// NoEvents is 0, so a default-initialised status reads as no events.
        /// </summary>
        NoEvents = 0,
        Threat = 1,
        DeviceNotAvailable = 2,
        SDE_NO_EVENTS = NoEvents,
        SDE_AUDIT_EVENT_DETECTED = Threat,
        SDE_NOT_AVAILABLE = DeviceNotAvailable
    }

    public enum SecurityPolicyStatus
    {
        [CwwEnumField("Idle")]
        Idle = 0,
        [CwwEnumField("Running")]
        Running = 1,
        [CwwEnumField("Stopped")]
        Stopped = 2
    }

    public enum SecurityPolicyPrinterStatus
    {
        [CwwEnumField("NoAnswer")]
        NoAnswer = 1,
        [CwwEnumField("AccessDenied")]
        AccessDenied = 2,
        [CwwEnumField("NotSupported")]
        NotSupported = 3
    }

    #region Enums for web and api controllers

    public enum YesNo
    {
        [CwwEnumField("SDE_YES")]
        Yes = 1,
        [CwwEnumField("SDE_NO")]
        No = 2
    }

    public enum ThreeLetterMonthName
    {
        /// <summary>
        /// Members run 1 to 12 like DateTime.Month, so a month number casts directly. For example,
        /// (ThreeLetterMonthName)3 is MAR.
        /// </summary>
        [CwwEnumField("SDE_JAN")]
        Jan = 1,
        [CwwEnumField("SDE_FEB")]
        Feb = 2,
        [CwwEnumField("SDE_MAR")]
        MAR = 3,
        [CwwEnumField("SDE_APR")]
        Apr = 4,
        [CwwEnumField("SDE_MAY")]
        May = 5,
        [CwwEnumField("SDE_JUN")]
        Jun = 6,
        [CwwEnumField("SDE_JUL")]
        Jul = 7,
        [CwwEnumField("SDE_AUG")]
        Aug = 8,
        [CwwEnumField("SDE_SEP1")]
        Sep = 9,
        [CwwEnumField("SDE_OCT")]
        Oct = 10,
        [CwwEnumField("SDE_NOV")]
        Nov = 11,
        [CwwEnumField("SDE_DEC")]
        Dec = 12
    }

    // Enum of SIEM Solution Type.
    public enum SIEMSolutionType
    {
        [CwwEnumField("SDE_TRELLIX")]
        McAfee = 1,
        [CwwEnumField("SDE_LOGRHYTHM")]
        LogRhythm = 2,
        [CwwEnumField("SDE_SPLUNK")]
        Splunk = 3,
        ArcSightLogger = 4,
        NSPHPEIMC = 5
    }

    // Enum of SIEM Format Type.
    public enum SIEMFormat
    {
        SEF = 1,
        CEF = 2
    }

    // Enum of SIEM Facility Code.
    public enum SIEMFacilityCode
    {
        Use_level_messages = 1
    }

    // Enum of SIEM Security.
    public enum SIEMSecurity
    {
        /// <summary>
        /// Only Emergency has an explicit value, so the rest follow as 0 to 7, the syslog severity
        /// order. Inserting or reordering a member shifts every later value.
        /// </summary>
        [CwwEnumField("SDE_EMERGENCY")]
        Emergency = 0,
        [CwwEnumField("SDE_ALERT")]
        Alert,
        [CwwEnumField("SDE_CRITICAL")]
        Critical,
        [CwwEnumField("SDE_ERROR")]
        Error,
        [CwwEnumField("SDE_WARNING")]
        Warning,
        [CwwEnumField("SDE_NOTICE")]
        Notice,
        [CwwEnumField("SDE_INFORMATIONAL")]
        Informational,
        [CwwEnumField("SDE_DEBUG")]
        Debug
    }

    public enum ValidationServerUsernames
    {
        [CwwEnumField("SDE_HOSTHOSTNAME")]
        HostHostName = 1,
        /// <summary>
        /// Implicit values continue from 1, so this is 2 and the next member is 3. Reordering
        /// changes stored numbers.
        /// </summary>
        [CwwEnumField("SDE_HOSTHOSTNAMEDOMAINNAME")]
        HostHostNameDomainName,
        [CwwEnumField("SDE_HOSTHOSTNAMELOCAL")]
        HostHostNameLocal
    }

    public enum SecurityIntervalEnum
    {
        [CwwEnumField("SDE_ONCE")]
        Once = 1,
        [CwwEnumField("SDE_DAYS")]
        Daily = 4,
        [CwwEnumField("SDE_WEEKS")]
        Weekly = 5,
        /// <summary>
        /// Manual is 0, so an unassigned or default SecurityIntervalEnum reads as Manual, not Once.
        /// </summary>
        [CwwEnumField("SDE_RUN_MANUALLY")]
        Manual = 0,
    }

    public enum PwdPolicyActions
    {
        [CwwEnumField("SDE_NEW")]
        New = 1,
        [CwwEnumField("SDE_DELETE")]
        Delete = 2,
        [CwwEnumField("SDE_AUDIT_NOW")]
        Auditnow = 3,
        [CwwEnumField("SDE_UPDATE_NOW_1")]
        Updatenow = 4,
        [CwwEnumField("SDE_STOP")]
        stop = 5,
        [CwwEnumField("SDE_Enable")]
        enable = 6,
        [CwwEnumField("SDE_Disable")]
        disable = 7
    }

    #endregion
}
