using System;
using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// Unsupported is set to -1 explicitly. A new colour added after Magenta would still take the
	/// value 9, not 0.
	/// </summary>
	[Serializable]
	public enum CopyOutputColorMode
	{
		[CwwEnumField ( "SDE_AUTO_DETECT" )]
		AutoDetect = 0,
		[CwwEnumField ( "SDE_BLACK_WHITE" )]
		BlackWhite,
		[CwwEnumField ( "SDE_COLOR" )]
		Color,
		[CwwEnumField ( "SDE_SINGLE_COLOR_RED" )]
		Red,
		[CwwEnumField ( "SDE_SINGLE_COLOR_GREEN" )]
		Green,
		[CwwEnumField ( "SDE_SINGLE_COLOR_BLUE" )]
		Blue,
		[CwwEnumField ( "SDE_SINGLE_COLOR_CYAN" )]
		Cyan,
		[CwwEnumField ( "SDE_SINGLE_COLOR_YELLOW" )]
		Yellow,
		[CwwEnumField ( "SDE_SINGLE_COLOR_MAGENTA" )]
		Magenta,
		[CwwEnumField ( "SDE_UNSUPPORTED" )]
		Unsupported = -1
	}

	/// <summary>
	/// Auto and Normal are both 0, so they are the same value, and converting 0 back to a name or
	/// label may return either one. Decrease values are positive and increase values are negative,
	/// and the scale is symmetric: Decrease3 is 100 and Increase3 is -100.
	/// </summary>
	public enum ContrastLevels
	{
		[CwwEnumField ( "SDE_DECREASE_3" )]
		Decrease3 = 100,
		[CwwEnumField ( "SDE_DECREASE_2" )]
		Decrease2 = 67,
		[CwwEnumField ( "SDE_DECREASE1" )]
		Decrease1 = 33,
		/// <summary>
		/// Auto has the same value as Normal below, so no code can tell them apart once stored or
		/// compared.
		/// </summary>
		[CwwEnumField ( "SDE_AUTO" )]
		Auto = 0,
		[CwwEnumField ( "SDE_NORMAL" )]
		Normal = 0,
		[CwwEnumField ( "SDE_INCREASE_1" )]
		Increase1 = -33,
		[CwwEnumField ( "SDE_INCREASE_2" )]
		Increase2 = -67,
		[CwwEnumField ( "SDE_INCREASE_3" )]
		Increase3 = -100,
	}

	/// <summary>
	/// The values count up one at a time and are not bit flags, so they must not be combined with
	/// |.
	/// </summary>
	public enum AdvancedSettingIntervalEnum
	{
		[CwwEnumField ( "SDE_NONE" )]
		None = 0x00,
		[CwwEnumField ( "SDE_MINUTES1" )]
		Minutes = 0x01,
		[CwwEnumField ( "SDE_HOURS1" )]
		Hours = 0x02,
		[CwwEnumField ( "SDE_DAYS1" )]
		Days = 0x03,
		[CwwEnumField ( "SDE_WEEKS3" )]
		Weeks = 0x04,
		// the group pages' names: no interval (disabled), and the system default interval (name from the web pages; number not among the files)
		Disabled = None,
		GlobalSysDef = -1,
	}


	public enum ADDStatus
	{
		NotAvailable = -1,
		Error = 0,
		Successful = 1,
		ErrorComm = 2,
		ErrorDriverList = 3,
		ErrorDownload = 4,					  
		ErrorDecompress = 5,
		// the download status page's name for a finished download
		ADD_COMPLETED = Successful
	}

	/// <summary>
	/// New is -1 and All is 0, and they sit apart from the concrete set types, which run from 1 to
	/// 7.
	/// </summary>
	public enum ConfigSetTypeIDType : int
	{
		New = -1,
		All = 0,
		Protocol = 1,
		ScanServices = 2,
		ScanTemplates = 3,
		Security = 4,
		Asset = 5,
		PrinterDefaults = 6,
		JobAccounting = 7
	}

	public enum TCPAuthentication
	{
		None = 0,
		UserName = 1,
		UserNameAndPassword = 2
	}

	/// <summary>
	/// Anonymous is -1 and sits outside the range 0 to 10 that the stored roles use.
	/// </summary>
	[Serializable]
	public enum CWWUserType : int
	{
		[CwwEnumField ( "SDE_ANONYMOUS" )]
		Anonymous = -1,
		[CwwEnumField ( "SDE_CWW_ADMINISTRATORS" )]
		// do not delete members; only add new ones because the numbers here are in the Db 
		CWWAdministrator = 0,
		[CwwEnumField ( "SDE_CWW_POWER_USERS" )]
		CWWPowerUser = 1,
		[CwwEnumField ( "SDE_CWW_CONFIGURATION_SET" )]
		CWWConfigSetAdmin = 2,
		[CwwEnumField ( "SDE_CWW_EDIT_DEVICE" )]
		CWWEditDeviceAdmin = 3,
		[CwwEnumField ( "SDE_CWW_USERS" )]
		CWWUser = 4,
		[CwwEnumField ( "SDE_ADMINISTRATOR" )]
		Administrator = 5,
		[CwwEnumField ( "SDE_CWW_CUSTOMER" )]
		CWWCustomer = 6,
		[CwwEnumField ( "SDE_CWW_CUSTOMER_ADMINISTRATOR" )]
		CWWCustomerAdministrator = 7,
		[CwwEnumField ( "SDE_CWW_REPORT_ADMIN" )]
		CWWReportAdmin = 8,
		[CwwEnumField ( "SDE_CWW_REPOR_TUSER" )]
		CWWReportUser = 9,
		[CwwEnumField ( "SDE_CWW_SQL_USERS" )]
		CWWSQLUsers = 10,
		admin = CWWAdministrator,
		csr = Administrator,
		ccc = CWWPowerUser,
		// the menu and device action pages' names: customer, client servicer (csr)
		Customer = CWWCustomer, ClientServicer = Administrator,
		// roles the device actions restrict (names from the web pages; numbers not among the files)
		Auditor = 11, FleetManager = 12, QueueManager = 13
	}

	public enum ChargebackField
	{
		[CwwEnumField ( "SDE_CHARGEBACK_NAME" )]
		name = 0,
		[CwwEnumField ( "SDE_CHARGEBACK_PIN" )]
		pin = 1,
		[CwwEnumField ( "SDE_DESCRIPTION" )]
		description = 2,
		// the columns of the chargeback export (ChargebackExportDownload): the code, the time and the print job
		[CwwEnumField ( "SDE_CHARGEBACK_CODE" )]
		ChargebackSummary = 3,
		[CwwEnumField ( "SDE_TIME" )]
		Time = 4,
		[CwwEnumField ( "SDE_PRINT" )]
		Print = 5,
	}

	public enum ChargebackCodeFormat
	{
		None = 0,
		Separate = 1,
		Combined = 2
	}

	/// <summary>
	/// Failure codes are mostly the negatives of the matching success steps.
	/// DeleteOlderHTTPSCertificate is 16 and its failure is -16. NotStarted is 10; values 11 to 13 are not used, so a
	/// new member given one of them does not collide.
	/// </summary>
	public enum CertificateDeploymentStatus
	{
		// do not delete members; only add new ones because the numbers here are stored in the CWW Database
		[CwwEnumField ( "SDE_PENDING" )]
		Pending = 0, 
		[CwwEnumField ( "SDE_RUNNING" )]
		Running = 1,
		/// <summary>
		/// Stopped is -1, so it falls in the negative range with the failures. A test such as
		/// "status &lt; 0" counts Stopped along with them.
		/// </summary>
		[CwwEnumField ( "SDE_STOPPED1" )]
		Stopped = -1,
		[CwwEnumField ( "SDE_COMPLETED" )]
		Completed = 2,
		[CwwEnumField ( "SDE_AUTHENTICATED" )]
		Authenticated = 3,
		[CwwEnumField ( "SDE_REQUEST_SENT" )]
		RequestSent = 4,
		[CwwEnumField ( "SDE_SITE_DOWNLOADED_LOCALLY" )]
		Downloaded = 5,
		[CwwEnumField ( "SDE_CERTIFICATE_INSTALLED" )]
		Installed = 6,
        [CwwEnumField("SDE_HTTPS_CONFIGURED1")]
        Configured = 7,
        [CwwEnumField("SDE_CSR_GENERATED")]
        CSRGenerated = 8,
        [CwwEnumField("SDE_8021X_HTTPS_CONFIGURED")]
        Configured802Dot1x = 9,
        [CwwEnumField("SDE_NOT_STARTED")]
        NotStarted = 10,
        
        [CwwEnumField("SDE_DEVICE_CERTIFICATE_UP")]
        CertUpToDate = 14,
        [CwwEnumField("SDE_CURRENT_CERTIFICATE_WILL")]
        CurrCertWill = 15,
        [CwwEnumField("SDE_OLDER_HTTPS_CERTIFICATE")]
        DeleteOlderHTTPSCertificate = 16,
        [CwwEnumField("SDE_OLDER_8021X_CERTIFICATE")]
        DeleteOlder8021xCertificate = 17,

		[CwwEnumField ( "SDE_FAILED" )]
		Failed = -2,
		[CwwEnumField ( "SDE_AUTHENTICATION_FAILED" )]
		AuthenticationFailed = -3,
		[CwwEnumField ( "SDE_REQUEST_FAILED" )]
		RequestFailed = -4,
		[CwwEnumField ( "SDE_DOWNLOAD_FAILED" )]
		DownloadFailed = -5,
		[CwwEnumField ( "SDE_INSTALL_FAILED" )]
		InstallFailed = -6,
        [CwwEnumField("SDE_HTTPS_CONFIGURATION_FAILED")]
        ConfigurationFailed = -7,
        [CwwEnumField("SDE_REQUEST_CSR_FAILED")]
        CSRRequestFailed = -8,
        [CwwEnumField("SDE_8021X_CONFIGURATION_FAILED")]
        ConfigurationFailed802Dot1x = -9,
		[CwwEnumField ( "SDE_CERTIFICATE_SERVER_NOT" )]
		CertServerNotConfigured = -10,
		[CwwEnumField ( "SDE_CERTIFICATE_SERVER_NOT1" )]
		CertServerNotResponding = -11,
		[CwwEnumField ( "SDE_PRIVATE_KEY_NOT" )]
		PrivateKeyNotAccesible = -12,
		[CwwEnumField ( "SDE_DUPLICATE_CERTIFICATE" )]
		DuplicateCertificate = -13,
		[CwwEnumField ( "SDE_CERTIFICATE_TEMPLATE_NOT" )]
		CertificateTemplateNotAccessible = -14,
		[CwwEnumField ( "SDE_NO_ANSWER_FROM" )]
		NoAnswerFromDevice = -15,
        [CwwEnumField("SDE_OLDER_HTTPS_CERTIFICATE1")]
        DeleteOlderHTTPSCertificateFailed = -16,
        [CwwEnumField("SDE_OLDER_8021X_CERTIFICATE1")]
        DeleteOlder8021xCertificateFailed = -17,
        // a step that ended in an exception of its own: its status string is shown as it is
        [CwwEnumField("SDE_EXCEPTION")]
        OtherException = -18,
		/// <summary>
		/// This value sits far below the other failures and outside the Venafi range of -101 to
		/// -121.
		/// </summary>
		[CwwEnumField ( "SDE_AUTHENTICATION_URL_NOT" )]
		AuthenticationFailedMessage = -201,

		//VenafiExpress Response Code
		[CwwEnumField ( "SDE_SUCCESS" )]
		US001 = 100,
		[CwwEnumField ( "SDE_FAILURE_FROM_VENAFI" )]
		VEC001 = -101,
		[CwwEnumField ( "SDE_A_CERTIFICATE_METADATA" )]
		UEC002 = -102,
		[CwwEnumField ( "SDE_MESSAGE_EXCEPTION_IF" )]
		UEC003 = -103,
		[CwwEnumField ( "SDE_CERTIFICATE_TYPE_NOT" )]
		UEC004 = -104,
		[CwwEnumField ( "SDE_UNAUTHORIZED_ACCESS_REQUESTOR" )]
		UEC005 = -105,
		[CwwEnumField ( "SDE_CERTIFICATE_METADATA_VALIDATION" )]
		UEC006 = -106,
		[CwwEnumField ( "SDE_CERTIFICATE_METADATA_VALIDATION1" )]
		UEC007 = -107,
		[CwwEnumField ( "SDE_POLICY_DN_VALUE" )]
		UEC008 = -108,
		[CwwEnumField ( "SDE_PKCS10_VALUE_NOT" )]
		UEC009 = -109,
		[CwwEnumField ( "SDE_CERTIFICATE_DN_VALUE" )]
		UEC010 = -110,
		[CwwEnumField ( "SDE_EITHER_CERTIFICATE_FORMAT" )]
		UEC011 = -111,
		[CwwEnumField ( "SDE_EITHER_CERTIFICATE_DN" )]
		UEC012 = -112,
		[CwwEnumField ( "SDE_ATLEAST_ONE_METADATA" )]
		UEC013 = -113,
		[CwwEnumField ( "SDE_AUTHENTICATION_FAILED_SECURITY" )]
		UEC014 = -114,
		[CwwEnumField ( "SDE_CERTIFICATE_METADATA_VALIDATION2" )]
		UEC015 = -115,
		[CwwEnumField ( "SDE_AUTHENTICATION_FAILED_INVALID" )]
		UEC016 = -116,
		[CwwEnumField ( "SDE_META_DATA_NOT" )]
		UEC017 = -117,
		[CwwEnumField ( "SDE_DEVICE_WHERE_DEPLOYED" )]
		UEC018 = -118,
		[CwwEnumField ( "SDE_CERTIFICATE_METADATA_VALIDATION3" )]
		UEC019 = -119,
		[CwwEnumField ( "SDE_CERTIFICATE_METADATA_VALIDATION4" )]
		UEC020 = -120,
		[CwwEnumField ( "SDE_SUBJECT_NOT_PROVIDED" )]
		UEC021 = -121,
		Complete = Completed
	}

	/// <summary>
	/// These are bit flags over a ulong with one bit per member, so they can be combined with |.
	/// Https | E8021x is 0x30. A new member needs the next unused bit, 0x4000.
	/// </summary>
	public enum CertificateDeploymentTypes : ulong
	{
		AddCertificate = 0x0000000000000001,
		CerrtificateStatusAudit = 0x0000000000000002,
		SignedDeviceCerticate = 0x0000000000000004,
		RootCertificateFromFile = 0x0000000000000008,
		Https = 0x0000000000000010,
		E8021x = 0x0000000000000020,
		Device = 0x0000000000000040,
		CleanupCertificate = 0x0000000000000080,
		Enabled = 0x0000000000000100,
		Disabled = 0x0000000000000200,
		CanDeleteOldCert = 0x0000000000000400,
		CertificateStatusAuditAndAddCertificate = 0x0000000000000800,
        HttpsInstall = 0x0000000000001000,
        E8021xInstall = 0x0000000000002000,
	}

	/// <summary>
	/// The first member is 1, so the default value 0 is not a member. The members after it count up
	/// implicitly, which means reordering or inserting changes the numbers of the later ones.
	/// </summary>
	public enum CertificateDeploymentType
	{
		AddCertificate = 1,
		AddConfigure,
		AddCertConfig8021x,
		AddRootCertificate,
		AddCertConfigureHTTPS8021x,
		CerrtificateStatusAudit,
		CleanupCertificate
	}

	public enum CertificateDeploymentCategory
	{
		SignedDeviceCerticate = 1,
		RootCertificateFromFile
	}

	public enum CertificateCSRSource
	{
		Device = 1
	}

	public enum CertificateDeploymentPolicyType
	{
        AddCertificate = 1,
		CerrtificateStatusAudit,
		CleanupCertificate,
		CertificateStatusAuditAndAddCertificate
	}

    /// <summary>
    /// The first member is 1, so the default 0 is not a member. The members after it count up
    /// implicitly.
    /// </summary>
    public enum ADCSCertStatus
    {
        Idle = 1,
        Requested,
        Issued,
        Pending,
        Failed
    }

	/// <summary>
	/// Disabled is 0, so a default or uninitialised value reads as Disabled.
	/// </summary>
	public enum CertificateProvider
	{
        [CwwEnumField("SDE_DISABLED3")]
        Disabled,
        [CwwEnumField("SDE_VENAFI")]
        VenafiUUM,
        [CwwEnumField("SDE_MS_NDES")]
        MSNDES,
        [CwwEnumField("SDE_MS_ADCS")]
        MSADCS,
        [CwwEnumField("SDE_SELF_SIGNED")]
        SelfSigned,
        [CwwEnumField("SDE_INCOMMON_CERTIFICATE_MANAGER")]
        InCommon,
        [CwwEnumField("SDE_SECTIGO_CERTIFICATE_MANAGER")]
        Sectigo,
        EBAY,
        InHouse,
        EntrustCA,
        EntrustCAViaOpenXpki,
        MicrosoftEnterpriseCA,
        MicrosoftStandaloneCA,
        MicrosoftOnlineCA,
        None = Disabled,
        SELF_SIGNED = SelfSigned,
        MS_ADCS = MSADCS,
        MicrosoftActiveDirectoryCertificateServices = MSADCS,
        VenafiConnect = VenafiUUM,
        IncommonConnect = InCommon
    }

    /// <summary>
    /// The values 1, 2 and 4 are single bits, while Group is 0.
    /// </summary>
    public enum AlertThresholdType
	{
		Group		= 0,
		Server		= 1,
		Directory	= 2,
		System		= 4,
		// the queue e-mail alert page's name: status alerts on a print server's queues
		Status = Server,
		// a trap alert for one notify profile (directory e-mail alert page; name from the web pages, number not among the files)
		SPECIFIC_PROFILE_TRAP = 8
	}
 
	public enum ColumnType
	{
		Request = 1,
		Download,
		Authentication
	}

	/// <summary>
	/// Value 7 is not used. Stopped is 8 here and in ConfigSetTaskPrinterStatus, so a Stopped
	/// status has the same number at the task level and the printer level.
	/// </summary>
	public enum ConfigSetTaskStatus
	{
		ApplyConfigSet					= -2,
		Idle							= -1,
		Pending							= 0,
		Running							= 1,
		Verifying						= 2,
		Completed						= 3,
		CompletedErrors					= 4,
		Error							= 5,
		UnhandledError					= 6,
		Stopped							= 8,
		CompletedWarnings				= 9,
		// The names the task list of ConfigSetTask (VELVELIN/ValviVik) uses for the same states.
		SDE_IDLE						= Idle,
		SDE_PENDING						= Pending,
		SDE_RUNNING						= Running,
		SDE_VERIFYING					= Verifying,
		SDE_COMPLETED					= Completed,
		SDE_COMPLETED_ERRORS1			= CompletedErrors,
		SDE_ERROR						= Error,
		SDE_UNKNOWN_ERROR				= UnhandledError,
		SDE_STOPPED2					= Stopped,
		SDE_COMPLETED_WARNINGS			= CompletedWarnings
	}

	public enum ConfigSetTaskPrinterStatus
	{
		Pending							= 0,
		Running							= 1,
		Passed							= 2,
		Checked							= 3,
		Warning							= 4,
		Error							= 5,
		Unsupported						= 6,
		UnsupportedValue				= 7,
		Stopped							= 8
	}

	/// <summary>
	/// The values run from 0 to 255, which fits a byte, and Invalid is -1, outside that range.
	/// </summary>
	public enum CompressionQuality
	{
		[CwwEnumField ( "SDE_INVALID" )]
		Invalid = -1,
		[CwwEnumField ( "SDE_NORMAL_SMALL" )]
		Normal = 0,
		[CwwEnumField ( "SDE_HIGHER_LARGER" )]
		Higher = 128,
		[CwwEnumField ( "SDE_HIGHEST_LARGEST" )]
		Highest = 255
	}

	public enum AssignGroupField
	{
		[CwwEnumField ( "SDE_DNS_NAME" )]
		dnsName		= 0,
		[CwwEnumField ( "SDE_IP_ADDRESS" )]
		ipAddress	= 1,
		[CwwEnumField ( "SDE_SUBNET_MASK" )]
		subnetMask	= 2,
		[CwwEnumField ( "SDE_PREFIX" )]
		prefix		= 3,
		[CwwEnumField ( "SDE_SERIAL_NUMBER" )]
		serialNumber = 4,
		[CwwEnumField ( "SDE_GROUP_PATH" )]
		groupName	= 5,
		[CwwEnumField ( "SDE_NEW_RECORD" )]
		newRecord	= 6,
		[CwwEnumField ( "SDE_MANUFACTURER1" )]
		manufacturer = 7,
		[CwwEnumField ( "SDE_MODEL" )]
		model = 8,
		[CwwEnumField ( "SDE_MAC_ADDRESS" )]
		macAddress	= 9
	}

	/// <summary>
	/// Each value is taken from CertificateDeploymentPolicyType, so the two enums stay numerically
	/// equal and can be cast directly between each other. A new member belongs in both enums.
	/// </summary>
	public enum CertPolicyType
	{
		AddCertificate = CertificateDeploymentPolicyType.AddCertificate,
		CerrtificateStatusAudit = CertificateDeploymentPolicyType.CerrtificateStatusAudit,
		CleanupCertificate = CertificateDeploymentPolicyType.CleanupCertificate,
        CertificateStatusAuditAndAddCertificate = CertificateDeploymentPolicyType.CertificateStatusAuditAndAddCertificate
    }

	public enum CertificateTypes
	{
		AllDevice		= 1,
		Device			= 2,
		TrustedCA		= 3
	}

	public enum ClearSelection
	{
		Printers		= 1,
		Computers		= 2
	}

	public enum CertificateAuditNotificationSubject
	{
		Automatic		= 0,
		Custom			= 1
	}

	public enum BalloonAction
	{
		ShowNewPrinters			= 0,
		ShowTransactions		= 1,
		ShowInScopePrinters		= 2,
		ShowPopupQueue			= 3
	}

	/// <summary>
	/// The members are numbered implicitly from 0. Each one is one higher than its counterpart in
	/// XAMComputersGroupIDType: Servers is 2 here and 1 there. LastSpecial is 8, one past
	/// AgentFailures.
	/// </summary>
	public enum ComputersGroupIDType
	{
		All = 0,
		Workstations,
		Servers,
		AgentInstalled,
		AgentNotInstalled,
		AgentInstalledUnknown,
		AgentAnotherReportingServer,
		AgentFailures,
		LastSpecial
	}

	public enum AMMessageType
	{
		RemoteCommand = 1,
		XDMPingReply
	}

	public enum AgentBatchOperation
	{
		/// <summary>
		/// Remove is 0, so a default value of this type means Remove.
		/// </summary>
		Remove = 0,
		Install
	}

	public enum AgentBatchOperationCompletionStatus
	{
        /// <summary>
        /// Successfull operation.
        /// </summary>
		Completed = 0,
		Failed,
		Aborted
	}

	/// <summary>
	/// The first member is 1, so the default 0 is not a member.
	/// </summary>
	public enum ActionTaskMode
	{
		New = 1,
		Edit = 2,
		ViewResults = 3,
		Order = 4,
		StartIdle = 5,
		StopRunning = 6,
		ReStart = 7,
		ClearQueued = 8,
		Delete = 9
	}

	public enum AssessmentStatus
	{
		DeviceswithLatestFW = 1,
		DevicesRequringSPARorPatch = 2,
		DevicesNotonLatestFW = 3,
	}

	/// <summary>
	/// The members are numbered implicitly from 1. Inserting a member shifts the ids of every task
	/// after it.
	/// </summary>
	public enum AMTaskIDs
	{
		DeviceRefreshStatus = 1,
		DeviceRediscover,
		DeviceReboot,
		DeviceTestPrint,
		XDMSendPing,
		XDMRegister,
		XDMSchedExportPrinters,
		XDMSchedExportComputers,
		ExportJTAData
	}

	/// <summary>
	/// The members from NoCommandsProcessed onward are numbered implicitly from 0. Inserting or
	/// reordering one shifts every later value, and any value already stored or sent would then
	/// mean something else. The negative values are the same as in AMReportStatusStatus.
	/// </summary>
	public enum AMTaskStatus
	{
		XAMVersionIncompatible = -6,
		Started = -5,
		XAMPendingRegistration = -4,
		XAMNoComm = -3,
		Busy = -2,
		NotAvailable = -1,
		NoCommandsProcessed = 0,
		StatusFailed,
		StatusOkay,
		DiscoveryFailed,
		DiscoveryOkay,
		RebootFailed,
		RebootOkay,
		TestPrintFailed,
		TestPrintOkay,
		XDMStatusFailed,
		XDMStatusOkay,
		XDMManageDeviceSuccess,
		XDMManageDeviceFailure,
		XDMExportDataSuccess,
		XDMExportDataFailure,
		XDMApplicationStatusSendSuccess,
		XDMApplicationStatusSendFailure,
		XDMDiscoveryStopSuccess,
		XDMDiscoveryStopFailure,
		XDMTroubleShootSuccess,
		XDMTroubleShootFailed,
		XDMUpgradeDeviceSuccess,
		XDMUpgradeDevicefailure,
		RegistrationWithXSMAlreadyInProgress,
		XDMGetSettingsSuccess,
		XDMGetSettingsFailure,
		MoveAccountRegistrationSuccess,
		MoveAccountRegistrationFailure,
		SetLicenseSuccess,
        SetLicenseFailureError,
		SetLicenseFailureInvalidKey,
        DeleteDeviceError,
        DeleteDeviceSuccess,
        DMMigrationSuccess,
        DMMIgrationFailure,
		// name from the web pages; number not among the files
		FailedRegistration,
		ReportAppStatusSucceededNoChange,
		ReportAppStatusSucceededChanged,
		Downloadapplicationsettings,
		DownlaodAppSettingsFailedHttpError,
		DownlaodAppSettingsFailedReadError,
		// Names the web pages (assetManager) use for the same statuses.
		WrongXamVersion = XAMVersionIncompatible, XAMSiteNotRegistered = XAMPendingRegistration, FailedUnknown = XAMNoComm,
		AttemptingRegistration = Busy, StatusNoStatus = NotAvailable, RefreshPrinterStatusFailed = StatusFailed,
		RefreshPrinterStatusSucceeded = StatusOkay, RefreshPrinterListFailed = DiscoveryFailed, RefreshPrinterListSucceeded = DiscoveryOkay,
		RebootPrinterFailed = RebootFailed, RebootPrinterSucceeded = RebootOkay, TestPrintSheetFailed = TestPrintFailed,
		TestPrintSheetSucceeded = TestPrintOkay, ReportAppStatusFailed = XDMApplicationStatusSendFailure,
		ReportAppStatusSucceeded = XDMApplicationStatusSendSuccess, SuccessfulManagedUnmanaged = XDMManageDeviceSuccess,
		FailedManagedUnmanaged = XDMManageDeviceFailure, SuccessfulDataExport = XDMExportDataSuccess, FailedDataExport = XDMExportDataFailure,
		Downloadapplicationsettingssuscess = XDMGetSettingsSuccess, DownlaodAppSettingsFailed = XDMGetSettingsFailure,
		UpgradeDeviceSucceeded = XDMUpgradeDeviceSuccess, UpgradeDeviceFailed = XDMUpgradeDevicefailure,
		TroubleshootDeviceSucceeded = XDMTroubleShootSuccess, TroubleshootDeviceFailed = XDMTroubleShootFailed
    }

	/// <summary>
	/// The values from -6 to -1 match AMTaskStatus, so those results mean the same in both enums.
	/// From 0 upward the two differ: 0 is Failed here and NoCommandsProcessed there.
	/// </summary>
	public enum AMReportStatusStatus
	{
		XAMVersionIncompatible = -6,
		Started = -5,
		XAMPendingRegistration = -4,
		XAMNoComm = -3,
		Busy = -2,
		NotAvailable = -1,
		Failed = 0,
		WaitingOnXAM,
		Okay,
		// name from the web pages; number not among the files
		FailedRegistration,
		// names the asset manager page uses for the same statuses (as in AMTaskStatus)
		WrongXamVersion = XAMVersionIncompatible, XAMSiteNotRegistered = XAMPendingRegistration, FailedUnknown = XAMNoComm,
		AttemptingRegistration = Busy, StatusNoStatus = NotAvailable, ReturnStatusRequirement = WaitingOnXAM, Succeeded = Okay
	}

	public enum AMEventDrivenStatus
	{
		NotAvailable = -1,
		Failed,
		Okay,
		STATUS_NO_STATUS = NotAvailable // the asset manager page's name
	}

	public enum AMRegistrationStatus
	{
		/// <summary>
		/// XAM has connected to its server.
		/// </summary>
		REGISTERED = 1,
		/// <summary>
		/// Registration was started, and is now awaiting approval.
		/// </summary>
		REGISTRATION_PENDING = 2,
		/// <summary>
		/// XAM returned an unknown status.
		/// </summary>
		NOT_REGISTERED = 3,
        /// <summary>
        /// Duplicate registration request.
        /// </summary>
        DUPLICATE_REGISTRATION = 4,
        // The last status represents the status when we can no determine the state. This will happen
        // if the connection is not available.
		NotAvailable = 5,
		/// <summary>
		/// Rejected takes the implicit value 6, one after NotAvailable.
		/// </summary>
		Rejected,
		// Names used by the CaldaNex process and the XDM exporter for the same states.
		END = REGISTERED,
		WAITING = REGISTRATION_PENDING,
		INIT = NOT_REGISTERED,
		DUPLICATED_WITH_OTHER = DUPLICATE_REGISTRATION,
		REJECT = Rejected,
		CONFIGURED = REGISTERED,
		UNCONFIGURED = NOT_REGISTERED,
		// names the asset manager and operation log pages use
		Registered = REGISTERED, RegistrationPending = REGISTRATION_PENDING, NotRegistered = NOT_REGISTERED,
		Unregistered = NOT_REGISTERED, XdmAlreadyRegistered = DUPLICATE_REGISTRATION, AuthenticationFailed = Rejected
	}

	/// <summary>
	/// Defines the status codes returned by the _initialize method.
	/// </summary>
	public enum AMInitializeError
	{
		/// <summary>
		/// GENERAL_XAM_ERROR is 20 here, but it is 19 in AMPushError, where 20 is
		/// SITE_ID_NOT_SPECIFIED. The numbers of the two enums cannot be mapped into each other by
		/// value past 7.
		/// </summary>
		NO_ERROR = 0,
		COULD_NOT_COMMUNICATE = 2,
		INVALID_URL = 6,
		PENDING_REGISTRATION = 7,
		INVALID_COMPANY = 17,
		VERSION_INCOMPATIBLE = 18,
		GENERAL_XAM_ERROR = 20
	}

	/// <summary>
	/// Defines the status codes that can be returned by the _pushNow method.
	/// </summary>
	public enum AMPushError
	{
		/// <summary>
		/// Values 0 to 7 agree with AMInitializeError where the names match.
		/// NO_ERROR_SEND_VIA_WEBSERVICE and NO_ERROR_SEND_VIA_EMAIL are non-zero even though they
		/// report success, so "value != 0" does not always mean an error.
		/// </summary>
		NO_ERROR = 0,
		DEFAULT_ERROR = 1,
		COULD_NOT_COMMUNICATE = 2,
		NOT_REGISTERED = 3,
		COULD_NOT_INIT = 4,
		COULD_NOT_SEND = 5,
		INVALID_URL = 6,
		PENDING_REGISTRATION = 7,
		EXPORT_DB = 8,
		COMPRESS_DB_FILE = 9,
		EMAIL_SEND = 10,
		NO_ERROR_SEND_VIA_WEBSERVICE = 11,
		NO_ERROR_SEND_VIA_EMAIL = 12,
		EXPORT_BUSY = 13,
		EXPORT_STARTED = 14,
		ENCRYPT_EMAIL = 15,
		EMAIL_TOO_LARGE = 16,
		INVALID_COMPANY = 17,
		VERSION_INCOMPATIBLE = 18,
		GENERAL_XAM_ERROR = 19,
		SITE_ID_NOT_SPECIFIED = 20,
		AUTHENTICATION_ERROR = 21,
		DUPLICATE_REGISTRATION = 22,
		REGISTRATION_STARTED = 23,
		REGISTRATION_IN_PROGRESS = 24,
		REGISTRATION_ONLY_PROGRESS = 25,
		REGISTRATION_REJECTED = 26,
		REGISTRATION_SUCCESSFUL = 27,
		DECOMPRESS_PRINTERS = 28,
		COMPRESS_PRINTERS = 29,
		REGISTRATION_IN_PROGRESS_IN_HIGHSECURITY_MODE = 30,
		REGISTRATION_NULL_POLICYXML_RETURNED = 31,
		REGISTRATION_WRONG_CHARGEBACK_SPECIFIED = 32,
		// The local registration table (and its GMI/XM data) is expired or corrupt: it must be
		// synchronized with the XSM agent again.
		expired = 33,
		AMCTableTampered = 34,
		GMIExpired = 35,
		GMITampered = 36,
		InvalidGMIData = 37,
		InvalidXMData = 38,
		XMExpired = 39,
		XMTampered = 40,
		// Names used by the XDM exporter for the same errors.
		DATABASE_ERROR = EXPORT_DB,
		INVALID_ASSET_MANAGER_URL = INVALID_URL,
		CONNECTION_FAILURE_XAM = COULD_NOT_COMMUNICATE,
		// name from the web pages; number not among the files
		AM_PUSH_ERROR_TIMEOUT = 41,
		AM_PUSH_ERROR_PROXY = 42,
		AM_PUSH_ERROR_CERTIFICATE = 43,
		FailureAlreadyRegistered = 44,
		// Names the web pages use for the same errors (matched by the message each page shows,
		// as errorCode.GetXSMCommunicationError maps them).
		OK = NO_ERROR, Success = NO_ERROR, XAMData = DEFAULT_ERROR, CommunicatingReceiverXAM = COULD_NOT_COMMUNICATE,
		ApplicationConnectXamFailure = COULD_NOT_COMMUNICATE, ServerNotAccessible = COULD_NOT_COMMUNICATE,
		AM_PUSH_ERROR_CONNECTION = COULD_NOT_COMMUNICATE, NotRegisteredSuccessfully = NOT_REGISTERED,
		InitializingPackager = COULD_NOT_INIT, SendingDataXAM = COULD_NOT_SEND, ContactingXAM = INVALID_URL, Retry = INVALID_URL,
		IncorrectPath = INVALID_URL, AM_PUSH_ERROR_HOST = INVALID_URL, SiteNotRegistered = PENDING_REGISTRATION,
		FailureGetCustRegID = PENDING_REGISTRATION, ExportingData = EXPORT_DB, CompressingData = COMPRESS_DB_FILE,
		SendingEmailNotification = EMAIL_SEND, OkNoContent = NO_ERROR_SEND_VIA_WEBSERVICE, DataExportInProgress = EXPORT_BUSY,
		DataExportStarting = EXPORT_STARTED, EncryptingData = ENCRYPT_EMAIL, EmailExportTooManyFound = EMAIL_TOO_LARGE,
		AccountIdNotFound = INVALID_COMPANY, FailureAccountIdinXAM = INVALID_COMPANY, IncorrectFormat = INVALID_COMPANY,
		XAMVersionNotCompatible = VERSION_INCOMPATIBLE, XAMExperiencedInternalError = GENERAL_XAM_ERROR,
		FailureXSD_ExperiencedInternalError = GENERAL_XAM_ERROR, AM_PUSH_ERROR_SERVICE = GENERAL_XAM_ERROR,
		XDMSiteNotFound = SITE_ID_NOT_SPECIFIED, FailureXsd_CustomerAccountIdNotFound = SITE_ID_NOT_SPECIFIED,
		PushToInvalidPath = SITE_ID_NOT_SPECIFIED, InvalidXDMAuthentication = AUTHENTICATION_ERROR,
		FailureXsd_InvalidLogin = AUTHENTICATION_ERROR, AM_PUSH_ERROR_AUTHENTICATION = AUTHENTICATION_ERROR,
		XDMAlreadyRegistered = DUPLICATE_REGISTRATION, FailureXsd_AlreadyRegistered = DUPLICATE_REGISTRATION,
		XSMRegistrationStarting = REGISTRATION_STARTED, FailureXsd_AccessNotLicensed = REGISTRATION_STARTED,
		XSMRegistrationInProgress = REGISTRATION_IN_PROGRESS, FailureXsd_AccessNotEnabled = REGISTRATION_IN_PROGRESS,
		XSMRegistrationPending = REGISTRATION_ONLY_PROGRESS, FailureXsd_NotEnabled = REGISTRATION_ONLY_PROGRESS,
		FailureCustomerRegistrationStatusRejected = REGISTRATION_REJECTED, AM_PUSH_ERROR_REGISTRATION = REGISTRATION_REJECTED,
		NotEnabled = REGISTRATION_REJECTED, SuccessRegisterAndPush = REGISTRATION_SUCCESSFUL,
		XSMExportSecureSettings = REGISTRATION_IN_PROGRESS_IN_HIGHSECURITY_MODE
	}

	/// <summary>
	/// Defines the status codes that can be returned by the "AddComputers" and "AddPrinters" method.
	/// </summary>
	public enum AMCallStatus
	{
		/// <summary>
		/// Every failure is negative, ADDED_NOT_ACCEPTED is 0 and ADDED_ACCEPTED is 1.
		/// </summary>
		CWW_IMPORT_RUNNING		= -5,		// this site is currently in an import process, no changes are allowed
 		SITE_NO_LONGER_EXISTS	= -4,		// site referenced in the call was recently deleted
		INVALID_COMPANY			= -3,
		INVALID_VERSION			= -2,
		GENERAL_ERROR			= -1,
		ADDED_NOT_ACCEPTED		= 0,
		ADDED_ACCEPTED			= 1
	}

	/// <summary>
	/// Values for Registration status
	/// </summary>
	public enum RemoteRegistrationStatus
	{
		NotRegistered = 0,
		PendingRegistration = 1,
		Registered = 2
	}

    /// <summary>
    /// Enum for the status of a log entry.
    /// </summary>
	public enum UpdateStatus
	{
		Registered = 0,
		Pending = 1,
		Denied = 2,
		StatusUpdated = 3,
		AgentAdded = 4,
		AgentRemoved = 5,
		AgentFailure = 6,
		AgentActivity = 7,
		AgentReport = 8,
		AgentRestart = 9,
		DeviceRefreshStatus = 10,
		DeviceReboot = 11,
		DeviceTestPrint = 12,
		DeviceRediscover = 13,
        AMPingServerWaitingRespose = 15,
		AMSchedExportPrintersWaitingResponse = 16,
		AMSchedExportComputersWaitingResponse = 17,
        DeviceReset = 18

    }

    /// <summary>
    /// Information, Success, Failure
    /// </summary>
	public enum UpdateType
	{
        /// <summary>
        /// Information
        /// </summary>
		Information = 0,
        /// <summary>
        /// Success
        /// </summary>
		Success = 1,
        /// <summary>
        /// Failure
        /// </summary>
		Failure = 2,
        /// <summary>
        /// Warning
        /// </summary>
		Warning = 3,
        /// <summary>
        /// Error
        /// </summary>
		Error = 4
	}

    /// <summary>
    /// Values for Registration status
    /// </summary>
	public enum RemoteAgentRegistrationStatus
	{
		NotRegistered = 0,
		PendingRegistration = 1,
		Registered = 2
	}

	/// <summary>
	/// The type of a special group when searching for computers. The types that Obrefen Agent collects are starting
	/// at zero but XAM types start at -1. For a zero based index, add one to compensate for the new value.
	/// </summary>
	public enum XAMComputersGroupIDType
	{
		/// <summary>
		/// All is -1, so the members run from -1 to 6. Servers is 1, and in ComputersGroupIDType it
		/// is 2.
		/// </summary>
		All = -1,
		Workstations = 0,
		Servers = 1,
		AgentInstalled = 2,
		AgentNotInstalled = 3,
		AgentInstalledUnknown = 4,
		AgentAnotherReportingServer = 5,
		AgentFailures = 6
	}

	/// <summary>
	/// The type of a special group when searching for printers.
	/// </summary>
	public enum XAMPrintersGroupIDType
	{
		/// <summary>
		/// Value 6 is not used, and Validated is 7. A sequential index over these members would not
		/// line up with their values.
		/// </summary>
		All = -1,
		New = 0,
		NotValidated = 1,
		Disabled = 2,
		NotProcessed = 3,
		Processing = 4,
		ValidationFailed = 5,
		Validated = 7
	}

    /// <summary>
    /// This is a bit mask over a uint with one bit per chassis type, so several types can be
    /// combined with |. Desktop | Laptop is 0x104.
    /// </summary>
    public enum ChassisType : uint
    {
        Other = 0x00000001
      , Unknown = 0x00000002
      , Desktop = 0x00000004
      , LowProfileDesktop = 0x00000008
      , PizzaBox = 0x00000010
      , MiniTower = 0x00000020
      , Tower = 0x00000040
      , Portable = 0x00000080
      , Laptop = 0x00000100
      , Notebook = 0x00000200
      , HandHeld = 0x00000400
      , DockingStation = 0x00000800
      , AllInOne = 0x00001000
      , SubNotebook = 0x00002000
      , SpaceSaving = 0x00004000
      , LunchBox = 0x00008000
      , MainSystemChassis = 0x00010000
      , ExpansionChassis = 0x00020000
      , SubChassis = 0x00040000
      , BusExpansionChassis = 0x00080000
      , PeripheralChassis = 0x00100000
      , StorageChassis = 0x00200000
      , RackMountChassis = 0x00400000
      , SealedCasePC = 0x00800000
    }
}
