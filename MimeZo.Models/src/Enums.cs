using MimeZo.Core;
using System;
using System.Linq;

namespace MimeZo.Models
{
    /// <summary>
    /// interval
    /// </summary>
    public enum Interval
    {
        /// <summary>
        /// Each CwwEnumField attribute names the label key shown for that member. Value 2 is unused
        /// in both interval enums, which share the numbers 0, 1, 3, 4 and 5.
        /// </summary>
        [CwwEnumField("SDE_RUN_MANUALLY")]
		/// <summary>
        /// Manual.
        /// </summary>
        Manual = 0,

        [CwwEnumField("SDE_ONCE")]
        /// <summary>
        /// Once.
        /// </summary>
        ONCE = 1,

        [CwwEnumField("SDE_HOURS")]
        /// <summary>
        /// Hours.
        /// </summary>
        Hours = 3,

        [CwwEnumField("SDE_DAYS")]
        /// <summary>
        /// Days.
        /// </summary>
        DAILY = 4,

        [CwwEnumField("SDE_WEEKS")]
        /// <summary>
        /// Weeks.
        /// </summary>
        Weeks = 5,
    }

    /// <summary>
    /// interval Enum
    /// </summary>
    public enum IntervalEnum
    {
        /// <summary>
        /// Uses the same numbers as Interval, with None in place of Manual at 0.
        /// </summary>
        [CwwEnumField("SDE_NONE")]
        /// <summary>
        /// None.
        /// </summary>
        None = 0,

        [CwwEnumField("SDE_ONCE")]
        /// <summary>
        /// Once.
        /// </summary>
        Once = 1,

        [CwwEnumField("SDE_HOURLY")]
        /// <summary>
        /// Hourly.
        /// </summary>
        Hourly = 3,

        [CwwEnumField("SDE_DAILY")]
        /// <summary>
        /// Daily.
        /// </summary>
        Daily = 4,

        [CwwEnumField("SDE_WEEKLY")]
        /// <summary>
        /// Weekly.
        /// </summary>
        Weekly = 5,
        hourly = Hourly,
        daily = Daily,
        Day = Daily,
        weekly = Weekly
    }

    /// <summary>
    /// group id
    /// </summary>
    public enum GroupIDType
    {
        /// <summary>
        /// NoParent, Error and LastSpecial all use the SDE_ERROR label, so the shown text cannot
        /// tell them apart. The numbers must stay equal to the backend group IDs noted beside them.
        /// </summary>
        [CwwEnumField("SDE_ERROR")]
        NoParent = -1, // MUST be Backend.CWW.ProductInfo.ECP_NO_GROUP_ID
        [CwwEnumField("SDE_NEW")]
        New = 0, // MUST be Backend.CWW.ProductInfo.ECP_NEW_DEVS_GROUP_ID
        [CwwEnumField("SDE_ERROR")]
        Error = 1, // MUST be Backend.CWW.ProductInfo.ECP_ERR_NOCONFIG_DEVS_GROUP_ID
        [CwwEnumField("SDE_UNCONFIGURED")]
        Unconfigured = 2, // 2 for All Needs Configuring
        [CwwEnumField("SDE_ALL1")]
        All = 3, // MUST be Backend.CWW.ProductInfo.ECP_ALL_DEVS_GROUP_ID
        [CwwEnumField("SDE_NEWLY_DISCOVERED")]
        NewlyDiscovered = 4, // MUST be ECP_GROUP_NEW_DEVS_ID
        [CwwEnumField("SDE_OBREFEN_SERVICES_GROUPS")]
        ObrefenServicesGroups = 5,   // to show all devices manageable by services
        [CwwEnumField("SDE_POSSIBLE_DISPATCH")]
        PossibleDispatch = 6,  // to show all devices that need dispatch
        [CwwEnumField("SDE_SUPPLIES_REPLENISHMENT")]
        SuppliesReplenishment = 7,
        [CwwEnumField("SDE_COMMUNICATION_ERRORS")]
        CommunicationErrors = 8, // MUST be Backend.CWW.ProductInfo.ECP_ERR_COMM_DEVS_GROUP_ID
        [CwwEnumField("SDE_NONCOMPLIANT")]
        NonCompliant = 9,
        [CwwEnumField("SDE_AUTOMATIC_METER_READ")]
        AutomaticMeterRead = 12, // to show all devices which have a configured AMR Device Protocol Class
        [CwwEnumField("SDE_REMOTE_MANAGEMENT")]
        RemoteManagement = 14,
        /// <summary>
        /// InScope and OutOfScope are told apart by the parent value given in their notes:
        /// undefined versus -1.
        /// </summary>
        [CwwEnumField("SDE_MANAGED_DEVICES")]
        InScope = 15, // devs are in scope (parent is undefined)
        [CwwEnumField("SDE_UNMANAGED_DEVICES")]
        OutOfScope = 16, // devs are out of scope (parent = -1)
        [CwwEnumField("SDE_WARNING")]
        Warning = 17,
        [CwwEnumField("SDE_TRELLIX_EMBEDDED_CONTROL")]
        McAfeeEnhancedSecurity = 18,
        [CwwEnumField("SDE_OBREFEN_DEVICES")]
        ObrefenDevices = 23,
        /// <summary>
        /// The values 10, 11, 13 and 19 to 22 have no member here.
        /// </summary>
        [CwwEnumField("SDE_ERROR")]
        LastSpecial = 24,
        ALL_PRINTERS = 25,
        PRODUCTION_PRINTERS = 26,
        AIO = 27,
        PRODUCTION_COPIER = 28,
        PRODUCTION_PUBLISHER = 29,
        LARGE_MFP = 30,
        OBREFEN_PLAIN_PAPER_PRINTERS = 31,
        OBREFEN_COLOR_PRINTERS = 32,
        OBREFEN_MONO_PRINTERS = 33,
        WIDE_FORMAT_PRINTERS = 34,
        SOLID_INK_PRINTERS = 35,
        OTHER_PRINTERS = 36,
        eStatusUpRunning = 19,
        eStatusCritical = 21,
        eStatusWarning = 22,
        Printers = ALL_PRINTERS,
        eAllDevices = All,
        eStatusNonCompliant = NonCompliant
    }
    /// <summary>
    /// The numbering starts at 1, so default(DEVCertificateType), which is 0, names no member.
    /// </summary>
    public enum DEVCertificateType
    {
        [CwwEnumField("SDE_STANDARD_SSL_ICA")]
        Standard_SSL_iCA = 1,
        [CwwEnumField("SDE_STANDARD_SSL_SYMANTEC")]
        Standard_SSL_Symantec =2,
        [CwwEnumField("SDE_EV_SSL_SYMANTEC")]
        EV_SSL_Symantec=3,
        [CwwEnumField("SDE_SERVER_MANAGEMENTILO_CA")]
        Server_Management_iLO_CA=4
    }
    public enum InstallCertificateIn
    {
        AllDevices = 1,
        DevicecertificateExpireIn = 2
    }
    /// <summary>
    /// Auto is 0, so an unset value means Auto.
    /// </summary>
    public enum CredentialType
    {
        Auto=0,
        Specified=1,
        None = 2,
        Public = 3
    }
    public enum CSRCommonName
    {
        [CwwEnumField("SDE_MAC_ADDRESS")]
        MACAddress =1,
        [CwwEnumField("SDE_SERIAL_NUMBER")]
        SerialNumber=2
    }
    public enum EncryptionAlgorithm
    {
        [CwwEnumField("SDE_RSA")]
        RSA=1,
        [CwwEnumField("SDE_ECDSA")]
        ECDSA = 2 
    }
    /// <summary>
    /// The member names match EncryptionAlgorithm, but the label keys are for hash algorithms. Code
    /// should go by the number or the label, not the name.
    /// </summary>
    public enum HashAlgorithm
    {
        [CwwEnumField("SDE_SHA256")]
        RSA = 1,
        [CwwEnumField("SDE_SHA1")]
        ECDSA = 2
    }

    public enum DeplyomentEnvironment
    {
        [CwwEnumField("SDE_PRODUCTION")]
        Production=1,
        [CwwEnumField("SDE_NONPRODUCTION")]
        NonProduction=2
    }
    public enum CSRSource
    {
        [CwwEnumField("SDE_DEVICE")]
        Device=1,
        AuthToken = 2
    }
    #region Config Set
    /// <summary>
    /// Use the values in ConfigurationValue.ConfigStatusCode
    /// The enum values below are values mapped to Group_Ids in the database
    /// </summary>
    public enum ConfigurationResult
    {
        /// <summary>
        /// Values are stored as group IDs in the database, so renumbering breaks stored data.
        /// </summary>
        NotApplied = 0,
        Success = 1,
        SuccesWithErrors = 2,
        Failed = 3,
        NonCompliant = 4
    }

    /// <summary>
    /// Use the values in ConfigurationValue.ConfigurationValue.ConfigStatusCode
    /// The enum values below are values mapped to Group_Ids in the database
    /// </summary>
    public enum ConfigSetTaskStatus
    {
        /// <summary>
        /// Every value except ApplyConfigSet must equal the task constant named beside it. 7 is
        /// unused, so Stopped is 8.
        /// </summary>
        ApplyConfigSet = -2,  // Used to display a nicer message
        Idle = -1,             // MUST be same as DEVTASK_CONNECTING
        Pending = 0,           // MUST be same as DEVTASK_PENDING
        Running = 1,           // MUST be same as TSKST_RUNNING
        Verifying = 2,         // MUST be same as DEVTASK_VERIFYING
        Completed = 3,         // MUST be same as DEVTASK_COMPLETED
        CompletedErrors = 4,   // MUST be same as DEVTASK_COMPLETED_ERRORS
        Error = 5,             // MUST be same as DEVTASK_ERROR
        UnhandledError = 6,    // MUST be same as TSKST_ERROR
        Stopped = 8,          // MUST be same as DEVTASK_STOPPED
        CompletedWarnings = 9  // MUST be same as DEVTASK_COMPLETED_WARNINGS 
    }
    #endregion Config Set

    /// <summary> JTAG responses (JTAGResponse) (JS/NET common enumeration values)
    public enum CommunicationResponse
    {
        /// <summary>
        /// Shared with client script. Every number must match the server constant named beside it.
        /// 66 and 69 are unused, so keep the gaps.
        /// </summary>
        okResponse = 0,   // No error - Must also match ECP_OK
        noResponse = 1,  // Must also match ECP_NO_RESPONSE,
        invalidSetCommunity = 2, // Must also match ECP_INVALID_SET_COMMUNITY,
        invalidGetCommunity = 3,  // Must also match ECP_INVALID_GET_COMMUNITY,
        snmpV3WrongUserName = 4,  // Must also match ECP_SNMPV3_WRONG_USER_NAME,
        snmpV3InvalidAuthKey = 5, // Must also match ECP_SNMPV3_INVALID_AUTH_KEY,
        snmpV3InvalidPrivacyKey = 6, // Must also match ECP_SNMPV3_INVALID_PRIVACY_KEY,
        snmpV3InvalidContextName = 7, // Must also match ECP_SNMPV3_INVALID_CONTEXT_NAME,
        snmpV3InternalError = 8,  // Must also match ECP_SNMPV3_INTERNAL_ERROR,
        internalError = 9,    // Must also match ECP_INTERNAL_ERROR,
        protocolConfNotSupportedInConfigSetMode = 10, // Must also match ECP_PROTOCOL_CONF_NOT_SUPPORTED_IN_CONFIGSET_MODE,
        accessDenied = 11, // Must also match ECP_ACCESS_DENIED,
        webServiceError = 12, // Must also match ECP_WEBSERVICE_ERROR
        IsNotSupported = 13, // Must also match ECP_IS_NOT_SUPPORTED        
        IsReadOnly = 14, // Must also match ECP_IS_READ_ONLY
        IsNotCompliant = 15, // Must also match ECP_IS_NOT_COMPLIANT
        WrongPassword = 16, // Must match password is wrong for web services authentication
        trapRegistered = 17, // Trap registered successfully
        trapNotRegistered = 18, // Trap registration failed
        trapClientTableFull = 19,
        trapDeregistered = 20, // Trap Deregistered Successfully
        trapSupportedOnlyFromLocalUI = 21, // Traps supported only from Local UI
        trapNotSupportedByCWW = 22, // Trap not supported by CWW device
        scanServiceNotSupported = 23, // ePKI Scan service is not supported
        protocolConfNotSupported = 24, // Must also match ECP_PROTOCOL_CONF_NOT_SUPPORTED
        serviceNotSupported = 25, // Must also match ECP_SERVICE_NOT_SUPPORTED
        DirectoryDoesNotExists = 26,
        TrustFailure = 27,
        // Folder cannot be created because user account is required
        UserAccountIsRequired = 28,
        // The Specified Share name in this <URI> already exists
        InValidShareName = 29,
        // The device supports only SMB filing
        SMBFilingNotSupported = 30,
        EIP_DuplicateRegistration = 31,
        EIP_RegistrationRejected = 32,
        EIP_RegistrationNotFound = 33,
        EIP_InvalidArguementsSpecified = 34,
        EIP_AuthenticationFailed = 35,
        EIP_UnSupportedArguements = 36,
        EIP_OperationNotSupportedOnNativeApps = 37,
        Apeos_NotAvailable = 38,
        Apeos_AuthenticationFailed = 39,
        Apeos_RemoveSuccess = 40,
        Apeos_RemoveFailure = 41,
        Apeos_NewSuccess = 42,
        Apeos_NewFailure = 43,
        Apeos_ComplianceCheckNotSupported = 44,
        Apeos_RemoveByNameSuccess = 45,
        Apeos_RemoveByNameFailure =46,
        Apeos_NewFailureFull =47, // Apeos QweRemoteEToEAPI icon is maximum limit reached.
        Service_Is_Disabled = 48,
        Device_Lockout_User = 49,
        DevicePasswordDontMatch = 50,
        DevicePasswordSameAsPrevious = 51,
        General_ComplianceCheckNotSupported = 52,
        EIP_ComplianceCheckNotSupported = 53,
        ScanTemplate_ComplianceCheckNotSupported = 54,
        DisplayShowHide_Service_Is_Disabled = 55,
        ServiceCanNotBeHide = 56,
        ServiceNotRegistered = 57,
        ServiceCanNotBeSet = 58,
        ServiceCanNotBeSet_NoSMTP_Email = 59,
        ServiceCanNotBeSet_NoSMTP_IFax = 60,
        DevicePasswordSettingToBeDone = 61,
        SkippedNotSupported = 62, // Version with XBP Scan
        SkippedCannotSetbyXDM = 63, // Apeos Special
        Http_SetFailed = 64, // Apeos Special -> More Info Required
        DisableInstallWizardFailure = 65, //APEOS HTTP 
        AuditOnly = 67, // Dungeness Method 
        IsRemoteWebletEnabled = 68,
        //Self Diagnostic Failures
        PasswordIssue = 70,
        CANNOT_BE_SET_AS_READ_ONLY = 71,
        CANNOT_BE_SET_AS_WRITE_ONLY = 72,
        CANNOT_BE_SET_AS_RANGE_AND_ENUM = 73,
        MODEL_NOT_SUPPORTED = 74,
        DEVICE_NOT_COMPATIBLE = 75,
        SZM_OPERATION_CANNOT_BE_COMPLETED_DUE = 76,
        SZM_PLUS_APPLICATION_IS_INSTALLED_AND = 77,
        SZM_ALL_SPECIFIED_APEOS_VERSION_APPLICATIONS_HAVE = 78,
        SZM_DEACTIVATE_FAILED_DEVICES_APEOS_REGISTRY_INFORMATION_CORRUPTED = 79,
        SZM_FOLLOWING_APEOS_APPLICATIONS_ARE3 = 80,
        SZM_APEOS_DOES_NOT_CONTAIN_ANY_APPLICATIONS = 81,
        SZM_ALL_SPECIFIED_APEOS_VERSION_APPLICATIONS_ARE4 = 82,
        SZM_FOLLOWING_PLUS_APPLICATIONS_ARE11 = 83,
        SZM_FOLLOWING_APEOS_APPLICATIONS_ARE4 = 84,
        SZM_AUTHENTICATION_FAILED = 85,
        SZM_PLEASE_SPECIFY_DEVICE_IP_ADDRESS = 86,
        SZM_MAX_JOBS_WEB = 87,
        SZM_PASSCODE_SETTING_MAY_NOT_BE_CHANGED_USING = 88,
        SZM_AUDIT_LOG_MANUAL_ENABLE_AUDIT_LOG_IS_NOT_SUPPORTED = 89,
        SZM_EIP_APPLICATION_DOES_NOT_EXIST = 90,
        SZM_SCAN_TEMPLATE_MANAGEMENT_DOES_NOT_EXIST = 91,
        SZM_SERVICE_CANNOT_BE_STARTED = 92,
        SZM_SSO_SETTING_FAILED_ERROR1 = 93,
        SZM_SSO_SETTING_FAILED_ERROR2 = 94,
        SZM_SSO_SETTING_FAILED_ERROR3 = 95,
        SKIPPED_CANNOT_BE_READ = 96,
        FAILED_SOME_ERRORS = 97,
        FEATURE_MUST_BE_ENABLED_OR_DISABLE = 98,
        SETTING_READ_ONLY = 99,
        REMOTE_WEBLET_SETTING_FAILED = 100,
        PASSWORD_LENGTH_MUST_BE_4_12 = 101,
        OK = okResponse,
        SOAP_ERROR_NO_RESPONSE_FROM_DEVICE = noResponse,
        SOAP_ERROR_VALID_SNMP_SET_OPERATION = invalidSetCommunity,
        SOAP_ERROR_VALID_SNMP_GET_OPERATION = invalidGetCommunity,
        SOAP_ERROR_INTERNAL_ERROR = internalError,
        SOAP_ERROR_ACCESS_DENIED = accessDenied,
        SOAP_ERROR_WEB_SERVICE_CALL_FAILED = webServiceError,
        SOAP_ERROR_NOT_SUPPORTED_BY_DEVICE = IsNotSupported,
        IS_READONLY = IsReadOnly,
        TRAP_REGISTRATION_FAILED = trapNotRegistered,
        SZM_REGISTRATION_REJECTED_ALREADY_NOTIFYING = EIP_DuplicateRegistration,
        SZM_REGISTRATION_REJECTED_REGISTRY_FULL = EIP_RegistrationRejected,
        SZM_APPLICATION_NOT_FOUND = EIP_RegistrationNotFound,
        SZM_ONE_MORE_ARGUMENTS_SPECIFIED_FOR = EIP_InvalidArguementsSpecified,
        SZM_AUTHENTICATION_FAILED_PLEASE_PROVIDE = EIP_AuthenticationFailed,
        SZM_SELECTED_COMMAND_IS_NOT_APPLICABLE = EIP_OperationNotSupportedOnNativeApps,
        SZM_APEOS_IS_NOT_SETTING_TO = Apeos_NotAvailable,
        SZM_ACCOUNT_IS_LOCKED_OUT = Device_Lockout_User,
        SZM_NEW_PASSCODE_AND_COMPARE_DOES_NOT_MATCH = DevicePasswordDontMatch,
        SZM_NEW_VALUE_PASSCODE_IS_THE_SAME = DevicePasswordSameAsPrevious,
        SZM_SERVICE_NOT_REGISTERED = ServiceNotRegistered,
        SKIPPED_NOT_SUPPORTED = SkippedNotSupported
    }

    #region Config Set
    /// <summary>
    /// Config Policy Action (JS/NET common enumeration values)
    /// The enum values below are values mapped to Group_Ids in the database
    /// </summary>
    public enum ConfigPolicyAction
    {
        /// <summary>
        /// Stored as database group IDs. Value 2 is unused.
        /// </summary>
        [CwwEnumField("SDE_AUDIT")]
        Audit = 1,

        [CwwEnumField("SDE_ENFORCE")]
        Enforce = 3,

        [CwwEnumField("SDE_REBOOT_DEVICES_ONLY")]
        RebootDevicesOnly = 4,
        VERIFY_NODELETE = 2
    }
    #endregion Config Set
    #region Common Policy Enums

    /// <summary>
    /// The trailing commas here and below are allowed in C# and do not add a member.
    /// </summary>
    public enum CertificatesToBeDeletedCategory
    {
        [CwwEnumField("SDE_ALL_DEVICE_CERTIFICATES")]
        AllDevice = 1,

        [CwwEnumField("SDE_CA_SIGNED_CERTIFICATES")]
        CASigned =2,

        [CwwEnumField("SDE_TRUSTED_ROOTINTERMEDIATE_CERTIFICATES")]
        TrustedRootOrIntermediate = 3,
        Existing = 4
    }
    public enum CertificateAuthorityActions
    {
        [CwwEnumField("SDE_ADD")]
        New = 1,

        [CwwEnumField("SDE_DELETE")]
        Delete = 2,
    }
    public enum CertificateCategory
    {
        [CwwEnumField("SDE_SIGNED_DEVICE_CERTIFICATE")]
        DeviceCertificate = 1,

        [CwwEnumField("SDE_ROOT_CERTIFICATE_FROM")]
        RootCertificate = 2,
        Demo = 3,
        Client = 4,
    }
    public enum CertificateCommonName
    {
        [CwwEnumField("SDE_AUTO_DEFAULT_CN")]
        AutoCN = 1,

        [CwwEnumField("SDE_SPECIFY_CN")]
        SpecifyCN = 2,
    }
    public enum CertificateFormat
    {
        [CwwEnumField("SDE_DER")]
        DER = 1,
    }
    public enum CertificateFriendlyNameType
    {
        [CwwEnumField("SDE_NONE1")]
        None = 0,

        [CwwEnumField("SDE_AUTO_DEFAULT_CN")]
        Auto = 1,

        [CwwEnumField("SDE_SPECIFY_CN")]
        Manual = 2,
        FriendlyName = 3,
        PrinterIP = 4,
    }
    public enum CertificateName
    {
        [CwwEnumField("SDE_DEVICE_SERIAL_NUMBER")]
        DeviceSerialNumber = 1,

        [CwwEnumField("SDE_DEVICE_DNS_NAME")]
        DeviceDNSName = 2,
    }
    public enum CertificatePolicyActions
    {
        [CwwEnumField("SDE_NEW")]
        New = 1,

        [CwwEnumField("SDE_DELETE")]
        Delete = 2,

        [CwwEnumField("SDE_RESTART1")]
        Restart = 3,
        /// <summary>
        /// The label keys SDE_Stop, SDE_Enable and SDE_Disable differ in case from keys such as
        /// SDE_STOP used elsewhere, so they are separate keys.
        /// </summary>
        [CwwEnumField("SDE_Stop")]
        stop = 4,
        [CwwEnumField("SDE_Enable")]
        enable = 5,
        [CwwEnumField("SDE_Disable")]
        disable=6
    }
    public enum CertificatePolicyType
    {
        [CwwEnumField("SDE_ADD_CERTIFICATE")]
        Install = 1,

        [CwwEnumField("SDE_CERTIFICATE_STATUS_AUDIT")]
        ConfigureAudit = 2,

        [CwwEnumField("SDE_CLEANUP_CERTIFICATE")]
        DeleteCertificate = 3,

        /// <summary>
        /// No value is given, so C# assigns 4, one more than CleanupCertificate.
        /// </summary>
        [CwwEnumField("SDE_CERTIFICATE_STATUS_AUDIT1")]
        CertificateStatusAuditAndAddCertificate,
        LoadApp = 5,
        PowerOnApply = 6,
        RenewDevice = 7,
        TaskBundle = 8,
    }
    public enum CertificateType
    {
        [CwwEnumField("SDE_ADD_CERTIFICATE")]
        AddCertificate = 1,

        [CwwEnumField("SDE_ADD_CONFIGURE")]
        AddConfigure = 2,

        [CwwEnumField("SDE_ADD_CERT_CONFIGURE")]
        AddCertConfig8021x = 3,

        [CwwEnumField("SDE_ADD_CERT_CONFIGURE1")]
        AddRootCertificate = 4,

        [CwwEnumField("SDE_ADD_CERTIFICATE_CONFIGURE1")]
        AddCertConfigureHTTPS8021x = 5,

        [CwwEnumField("SDE_CERTIFICATE_STATUS_AUDIT")]
        CerrtificateStatusAudit = 6,

        [CwwEnumField("SDE_CLEANUP_CERTIFICATE")]
        CleanupCertificate = 7,

        /// <summary>
        /// The same three policy types as CertificatePolicyType, but with different numbers: 6, 7
        /// and 8 here against 2, 3 and 4 there.
        /// </summary>
        [CwwEnumField("SDE_CERTIFICATE_STATUS_AUDIT1")]
        CertificateStatusAuditAndAddCertificate = 8,
        None = 0,
        DemoInstallation = 9,
        Demo_HTTPS = 10,
        Demo_802_1x = 11,
        Demo_HTTPS_802_1X = 12,
        ClientInstallation = 13,
        IFCSOnGoing = 14,
        PowerOnApply = 15,
        DemoRenewal = 16,
        INSTALL_CERT = AddCertificate,
        ROOT_CERT = AddRootCertificate,
        STAUS_AUDIT = CerrtificateStatusAudit,
        CONFIGURE_AUDIT = AddConfigure,
        CONFIGURE_AUDIT_802_1x = AddCertConfig8021x,
        CONFIGURE_AUDIT_HTTPS_802_1x = AddCertConfigureHTTPS8021x
    }
    public enum ConfigPolicyActions
    {
        [CwwEnumField("SDE_NEW")]
        New = 1,

        [CwwEnumField("SDE_DELETE")]
        Delete = 2,

        /// <summary>
        /// Enforce has the same value, 3, as ConfigPolicyAction.Enforce, but here it uses the
        /// SDE_RUN label.
        /// </summary>
        [CwwEnumField("SDE_RUN")]
        Enforce = 3,

        [CwwEnumField("SDE_Stop")]
        stop = 4,
        [CwwEnumField("SDE_Enable")]
        enable = 5,
        [CwwEnumField("SDE_Disable")]
        disable=6,

}
    public enum ConfigSetActions
    {
        [CwwEnumField("SDE_NEW1")]
        New = 1,

        [CwwEnumField("SDE_DELETE_SETS")]
        Delete = 2,

        [CwwEnumField("SDE_COPY_SET")]
        Copyset = 3,
    }
    public enum ConfigSetPolicyType
    {
        Default = 0,
        Basic = 1
    }
    public enum DeviceGroups
    {
        All = 1,
        Selected = 2
    }
    public enum DeviceStatus
    {
        [CwwEnumField("SDE_NONCOMPLIANT")]
        NonCompliant = 1,

        [CwwEnumField("SDE_CRITICAL1")]
        Critical = 2,

        [CwwEnumField("SDE_WARNING")]
        Warning = 3,

        [CwwEnumField("SDE_UP_AND_RUNNING")]
        UpandRunning = 4
    }
    public enum FileRepositoryActions
    {
        [CwwEnumField("SDE_ADD_FILE")]
        Addfile = 1,

        [CwwEnumField("SDE_DELETE_FILE")]
        DeleteFile = 2,

        [CwwEnumField("SDE_QUALIFY")]
        Qualify = 3
    }

    public enum FirmwareDeploymentTaskActions
    {
        [CwwEnumField("SDE_RESTART1")]
        Restart = 1,

        [CwwEnumField("SDE_RESTART_FAILED")]
        RestartFailed = 2,

        [CwwEnumField("SDE_STOP")]
        Stop = 3
    }
    public enum FirmwarePolicyActions
    {
        [CwwEnumField("SDE_NEW")]
        New = 1,

        [CwwEnumField("SDE_DELETE")]
        Delete = 2,

        [CwwEnumField("SDE_RELEASE_UPGRADE")]
        ReleaseUpgrade = 3,
        [CwwEnumField("SDE_STOP")]
        Stop = 4,
        [CwwEnumField("SDE_Enable")]
        enable = 5,
        [CwwEnumField("SDE_Disable")]
        disable=6
    }

    /// <summary>
    /// Tells which kind of policy owns a record.
    /// </summary>
    public enum OwnerType
    {
        ConfigPolicy = 1,
        FirmwarePolicy = 2,
        PasswordPolicy = 3
    }

    #endregion Common Policy Enums

    #region Device Authentication Manager
    #region MCAfee Security
    /// <summary>
    /// Mcafee security status
    /// </summary>
    public enum McafeeSecurityStatus
    {
        NoEvents = 0,
        Threat = 1,
        DeviceNotAvailable = 2,
        SDE_NO_EVENTS = NoEvents,
        SDE_SECURITY_EVENT_DETECTED = Threat,
        SecurityEventDetected = Threat,
        SDE_NOT_AVAILABLE = DeviceNotAvailable,
        NotAvailable = DeviceNotAvailable
    }
    public enum CertProvider
    {
       
        /// <summary>
        /// Disabled is 0, so an unset provider reads as Disabled. RequiredIfAttribute compares the
        /// licensed provider's ToString text against a property name.
        /// </summary>
        [CwwEnumField("SDE_DISABLED3")]
        None = 0,

        [CwwEnumField("SDE_VENAFI")]
        Venafi = 1,

        [CwwEnumField("SDE_MS_NDES")]
        NDES = 2,

        [CwwEnumField("SDE_MS_ADCS")]
        MsCertAuth = 3,

        [CwwEnumField("SDE_SELF_SIGNED")]
        SelfSigned = 4,

        [CwwEnumField("SDE_INCOMMON_CERTIFICATE_MANAGER")]
        InCommon = 5,
        EBAY = 7,
    }
    /// <summary>
    /// Mcafee Security Alert Type
    /// </summary>
    public enum McAfeeSecurityAlertType
    {
        [CwwEnumField("Any")]
        Any = 1,

        [CwwEnumField("Specified")]
        Specified = 2
    }
    #endregion
    #endregion

    #region Configuration sync
    #region email notification
    /// <summary>
    /// EmailNotificationConfigurationFileType
    /// </summary>
    public enum EmailNotificationAttachmentFormat
    {
        /// <summary>
        /// Value 2 is unused, so HTML is 3.
        /// </summary>
        [CwwEnumField("SDE_CSV")]
        CSVFormat = 1,
        [CwwEnumField("SDE_HTML")]
        HTML = 3,
    }
    /// <summary>
    /// Email Custom Note Type
    /// </summary>
    public enum EmailCustomNoteType
    {
        /// <summary>
        /// There are no explicit values, so the members are 0 to 3 in the order written. Reordering
        /// them changes stored numbers.
        /// </summary>
        [CwwEnumField("SDE_NONE_STANDARD_MESSAGE")]
        DoNotInclude,

        [CwwEnumField("SDE_FRONT_STANDARD_MESSAGE")]
        CustomNote,

        [CwwEnumField("SDE_BACK_STANDARD_MESSAGE")]
        Back,

        [CwwEnumField("SDE_REPLACE_STANDARD_MESSAGE")]
        Replace,
    }
    /// <summary>
    /// Notification Subject
    /// </summary>
    public enum NotificationSubject
    {
        [CwwEnumField("SDE_AUTOMATIC")]
        Automatic = 0,

        [CwwEnumField("SDE_CUSTOM")]
        Custom = 1,
    }
    /// <summary>
    /// EmailNotificationResultTypeInclusion
    /// </summary>
    public enum EmailNotificationResultTypeInclusion
    {
        [CwwEnumField("SDE_ERRORS")]
        Errors = 1,
        [CwwEnumField("SDE_WARNINGS1")]
        Warnings = 2,
        [CwwEnumField("SDE_SUCCESS3")]
        Successes = 3,
    }
    #endregion
    #region config set 
    /// <summary>
    /// Export Format Types
    /// </summary>
    public enum ExportFormat
    {
        /// <summary>
        /// File Pull export format
        /// </summary>
        [CwwEnumField("SDE_SEF_STANDARD_EVENT")]
        SEF = 1,

        /// <summary>
        /// Event Push export format
        /// </summary>
        [CwwEnumField("SDE_CEF_COMMON_EVENT")]
        CEF = 2,
    }
    #endregion
    #endregion Configuration sync

    #region Assessment
    public enum AuditAlertType
    {
        [CwwEnumField("Any")]
        Any = 1,

        [CwwEnumField("Specified")]
        Specified = 2
    }
    public enum AuditDetermination
    {
        /// <summary>
        /// Select has no label attribute and is the default, 0.
        /// </summary>
        Select = 0,

        [CwwEnumField("SDE_RESOLVED")]
        Resolved = 1,

        [CwwEnumField("SDE_NOT_AN_ISSUE")]
        NotAnIssue = 2
    }
    public enum DeviceFirmwareAssessmentStatus
    {
        [CwwEnumField("SDE_FIRMWARE_CURRENT")]
        FirmwareCurrent = 1,

        [CwwEnumField("SDE_FIRMWARE_OUTDATED")]
        FirmwareOutdated = 2,

        [CwwEnumField("SDE_NOT_ASSESSED")]
        NotAssessed = 3
    }
    public enum DevicePasswordAssessmentStatus
    {
        [CwwEnumField("SDE_CONFIGURED")]
        Configured = 1,

        /// <summary>
        /// NotConfigured is 0, so an unset status reads as NotConfigured even though it is listed
        /// second.
        /// </summary>
        [CwwEnumField("SDE_NOT_CONFIGURED")]
        NotConfigured = 0
    }
    #endregion

    #region Charts
    public enum ChartDimensionUnit
    {
        Percentage = 0,
        Count = 1
    }
    public enum ChartType
    {
        All = 0,
        ConfigSet = 1,
        Firmware = 2,
        Password = 3,
        Certificate = 4,
        overall = All,
        ConfigSetCompliance = ConfigSet,
        configurationPol = ConfigSet,
        FirmwareCompliance = Firmware,
        firmwarePol = Firmware,
        PasswordCompliance = Password,
        passwordPol = Password,
        CertificateCompliance = Certificate
    }
    #endregion

    public enum BulletinView
    {
        All = 1,
        New = 2,
        Unread = 3
    }

    public enum E_DiscoveryType
    {
        /// <summary>
        /// The only negative discovery type. It sorts below BROADCAST.
        /// </summary>
        SNMP_V3_IP_SWEEP = -1,
        BROADCAST = 0,
        PINGSWEEP = 1,
        IPX_SERVER = 2,
        IPX_ADDRESS = 3,
        IPX_NETSCAN = 4,
        IP_ARP = 5,
        IP_SUBNET = 6,
        SWP_REFRESH = 7,
        COMPUTER = 8,
        EASY_SUBNET = 9,
        /// <summary>
        /// This member marks the boundary between visible and non-visible discovery types, so the
        /// numbers on each side of 10 matter.
        /// </summary>
        DELIMITER_FOR_VISIBLE_OR_NON_VISIBLE_DISCOVERY_TYPES = 10,
        QUEUE_ENUM = 11,
        MANUALLY = 12,
        TRAPDEREG_FORTRAPCHG = 13,
        DNS_SNMP = 14,
        ALL_DISC = 15,
        COMPUTER_DOMAIN_DISCOVERY = 16,
        ADD_COMPUTERS_ASYNC = 17,
        TRAP_REG = 18,
        TRAP_UNREG = 19,
        ASYNCHRONOUS_DISCOVERYDATA = 20,
        TRAP_UNREGALL = 21,
        TRAP_REGCHG = 22,
        UPGRADE_SNMP = 23,
        UNDEFINED = 24,
        ADD_DEVICES = 25,
        SLP_LISTENER_STATE_CHANGE = 26,
        ADD_COMPUTERS_ASYNC_JTA_WEB_SERVICE = 27,
        ADD_PRINTER_SYNC_JTA_WEB_SERVICE = 28
    }
}
