using System;
using System.Runtime.InteropServices;

namespace Obrefen.CWW.CWWLib;

/// <summary>
/// Values start at 1; 0 (a default-initialised field) is Unknown, no status read from a device.
/// </summary>
public enum enumAMRDeviceRegistrationStatus
{
	Unknown = 0,
	DEV_NOT_REGISTERED = 1,
	DEV_REGISTERED_BILLSVC_OFF,
	DEV_REGISTERED_BILLSVC_ON,
	DEV_ALREADY_REGISTERED_DIRECT_OR_OTHERCWW,
	DEV_REJECTED,
	DEV_REGISTRATION_TRANSFERRED,
	// the metering pages' names
	enumAMRDeviceRegistered_Enabled = DEV_REGISTERED_BILLSVC_ON, enumAMRDeviceRegistered_Disabled = DEV_REGISTERED_BILLSVC_OFF
}

public enum enumAMRMode
{
	Enabled = 1,
	DisabledTemp,
	Disabled,
	// the metering pages' names
	GS_AUTOMATIC_METERING_ENABLED = Enabled, GS_AUTOMATIC_METERING_TEMPORARILY_DISABLED = DisabledTemp,
	GS_AUTOMATIC_METERING_DISABLED = Disabled
}

public enum enumBasicDataStatusCodes
{
	Unknown = 0,
	OK = 1,
	DNSUnableToResolveNameNoIPAddress = 2,
	PingFailed = 3,
	DNSReverseLookupFailed = 4,
	DNSForwardReverseNamesDiffer = 5
}

public enum enumBillingSvrLastCommAttemptStatus
{
	PASSED = 1,
	FAILED,
	// the metering page's names; undefined: no attempt yet (name from the web pages; number not among the files)
	GS_BILLING_SVR_TEST_COMM_SUCCESS = PASSED, GS_BILLING_SVR_TEST_COMM_FAILED = FAILED, GS_BILLING_SVR_UNDEFINED = 0
}

public enum enumBillingSvrRegStatus
{
	NOTREQUESTED = 1,
	REGISTERED,
	FAILED,
	// the metering page's names; pending activation: name from the web pages, number not among the files
	GS_BILLING_SVR_NOT_REGISTERED = NOTREQUESTED, GS_BILLING_SVR_REGISTERED = REGISTERED, GS_BILLING_SVR_PENDING_ACTIVATION = 4
}

/// <summary>
/// Codes 0 and 1 are shared with both status enums; the rest are spaced into separate ranges
/// (0xA-0xF and 0x14-0x17) so one field can carry either kind without collisions.
/// </summary>
public enum enumCombinedStatusCodes
{
	PendingDiscovery = 0,
	OK = 1,
	AccessDenied = 0xA,
	ClassNotRegistered = 0xB,
	RPCServerUnavailable = 0xC,
	WMIFailedToConnect = 0xD,
	/// <summary>
	/// Same name as the basic DNS reverse-lookup code, but a different number (0xE here, 4 there);
	/// convert by name, not by casting.
	/// </summary>
	DNSReverseLookupFailed = 0xE,
	WMICallWasRejectedByCallee = 0xF,
	/// <summary>
	/// Unknown is 0x14 here but 0 in the basic and detailed enums, so a cast from either maps it to
	/// PendingDiscovery.
	/// </summary>
	Unknown = 0x14,
	DNSUnableToResolveNameNoIPAddress = 0x15,
	PingFailed = 0x16,
	DNSForwardReverseNamesDiffer = 0x17
}

public enum enumComputerDiscoveryMethods
{
	Managed,
	Discovered,
	ADQueueEnumAdded,
	JTAAdded
}

public enum enumDetailedDataStatusCodes
{
	Unknown = 0,
	OK = 1,
	AccessDenied = 2,
	ClassNotRegistered = 3,
	RPCServerUnavailable = 4,
	WMIFailedToConnect = 5,
	WMICallWasRejectedByCallee = 6
}

public enum enumDomainDiscoveryMethods
{
	None,
	ManagedAD,
	ManagedDomain,
	IPDomainScan // scanning the domain's IP range (name from the web pages; number not among the files)
}

/// <summary>
/// Flag values are single bits so retrieval types can be OR-ed together, e.g. BasicStatus |
/// InputTray = 0x402.
/// </summary>
[Flags]
[ComVisible(false)]
public enum enumPollingRetrievalType : long
{
	GeneralInfo = 1,
	BasicStatus = 2,
	DetailedStatus = 4,
	BasicVolumeAndUsage = 8,
	DetailedVolumeAndUsage = 0x10,
	AlertTable = 0x20,
	DeviceTable = 0x40,
	SysLocation = 0x80,
	ConsoleDisplayBuffer = 0x100,
	MarkerSupply = 0x200,
	InputTray = 0x400,
	OutputTray = 0x800,
	ChannelInfo = 0x1000,
	LocalizationInfo = 0x2000,
	SetSysLocation = 0x4000,
	SetSysName = 0x8000,
	SetReset = 0x10000,
	SetLanguage = 0x20000,
	ServiceInfo = 0x40000,
	BasicStatusAndVolume = 0x80000,
	SetSysContact = 0x100000,
	LockConsole = 0x200000,
	NetworkInfo = 0x400000,
	TCPPortInfo = 0x800000,
	ConsoleLangLock = 0x1000000,
	/// <summary>
	/// Bits 0x2000000-0x8000000 and 0x20000000 are unassigned; a new member must take a free single
	/// bit.
	/// </summary>
	FaxScannerDescPhone = 0x10000000,
	FaxScannerStatus = 0x40000000,
	FinisherSuppliesInfo = 0x80000000L
}

public enum enumUserSelection
{
	UseParent,
	UseSysDefault,
	Never,
	UserEntered,
	NotApplicable,
	// the names the web pages' radio buttons use
	radioBtnNever = Never,
	radioBtnRegularInterval = UserEntered,
	// the names the server and scheduler pages use
	NEVER = Never, REGULARLY = UserEntered, USE_SYSTEM_DEFAULT = UseSysDefault, EveryX = UserEntered,
	// the names pages e-z use: the system default, the parent group's setting, a schedule the user
	// entered, never/disabled, and running at once instead of on a schedule
	UseSystemDefault = UseSysDefault, systemDefault = UseSysDefault, SystemDefault = UseSysDefault, useSys = UseSysDefault,
	USE_SYSTEM = UseSysDefault, GLOBAL = UseSysDefault, scheduleDefault = UseSysDefault,
	UseParentGroup = UseParent, USE_PARENT_GROUP = UseParent, Inherit = UseParent, useParent = UseParent,
	UseParentSetting = UseParent, USE_PARENT = UseParent, scheduleParent = UseParent,
	SPECIFIED = UserEntered, Custom = UserEntered, FollowThisSchedule = UserEntered, every = UserEntered,
	ScheduleEvery = UserEntered, Every = UserEntered, CustomSchedule = UserEntered, specific = UserEntered,
	scheduleCustom = UserEntered, SCHEDULED = UserEntered, Specify_Schedule = UserEntered, SCHEDULE = UserEntered,
	CUSTOM = UserEntered, USERSETTINGS = UserEntered, Continuous = UserEntered,
	Disabled = Never, never = Never, ScheduleNever = Never, DoNotRetrieveOrUpdate = Never, Never_Collect = Never,
	DISABLED = Never, scheduleDisable = Never,
	Immediately = NotApplicable + 1, IMMEDIATE = Immediately,
	// further page names: the system default, a schedule of the user's (or of the group itself:
	// its "<group>-GroupStatus" event), never, and the parent group's setting (devices web service)
	useSysDefault = UseSysDefault, apply_to_group = UseSysDefault,
	regularly = UserEntered, Enabled = UserEntered, USER_SELECTED = UserEntered, SetupEachTimeRun = UserEntered,
	IMPORT_ACTIONS_AND_USAGE = UserEntered, apply_to_group_and_all_child_groups = UserEntered,
	NOONE_SELECTED = Never, apply_to_group_and_use_same_settings_for_new_printers = UseParent
}

public enum resetPrintersTaskPrinterStatus
{
	NoResponse,
	OkResponse,
	MACAddrMismatch,
	UnknownGetCommStr,
	UnknownSetCommStr,
	RequestNotSupported,
	NoSysObjID,
	SetFailed,
	snmpV3WrongUserName,
	snmpV3InvalidAuthKey,
	snmpV3InvalidPrivacyKey,
	snmpV3InvalidContextName,
	snmpV3InternalError,
	/// <summary>
	/// Pending starts at 20, leaving room for more per-printer result codes below it.
	/// </summary>
	Pending = 20,
	Resetting,
	Stopped,
	RESETPRINT_PRINTER_STATUS_NORESPONSE = NoResponse,
	RESETPRINT_PRINTER_STATUS_RESETSENT = OkResponse,
	RESETPRINT_PRINTER_STATUS_ERROR = MACAddrMismatch,
	RESETPRINT_PRINTER_STATUS_UNKNOWNERROR = RequestNotSupported,
	RESETPRINT_PRINTER_STATUS_GENERICERROR = NoSysObjID,
	RESETPRINT_PRINTER_STATUS_VALIDSNMPGETING = UnknownGetCommStr,
	RESETPRINT_PRINTER_STATUS_VALIDSNMPSETING = UnknownSetCommStr,
	RESETPRINT_PRINTER_STATUS_VALIDSNMPSETING1 = SetFailed,
	RESETPRINT_PRINTER_STATUS_SNMPV3_ERROR = snmpV3InternalError,
	RESETPRINT_PRINTER_STATUS_SNMPV3_ERROR_INVALID_AU = snmpV3InvalidAuthKey,
	RESETPRINT_PRINTER_STATUS_SNMPV3_ERROR_INVALID_CONTE = snmpV3InvalidContextName,
	RESETPRINT_PRINTER_STATUS_SNMPV3_ERROR_INVALID_PR = snmpV3InvalidPrivacyKey,
	RESETPRINT_PRINTER_STATUS_SNMPV3_ERROR_UNKNOWN_USE = snmpV3WrongUserName,
	RESETPRINT_PRINTER_STATUS_PENDING = Pending,
	RESETPRINT_PRINTER_STATUS_RESETTING = Resetting,
	RESETPRINT_PRINTER_STATUS_STOPPED = Stopped
}

public enum resetPrintersTaskStatus
{
	Pending,
	Running,
	Completed,
	CompletedErrors,
	UnhandledError,
	Stopped,
	// the reset results page's names
	Inactive = Pending, Finished = Completed, Failed = CompletedErrors, ErrorTerminated = UnhandledError
}
