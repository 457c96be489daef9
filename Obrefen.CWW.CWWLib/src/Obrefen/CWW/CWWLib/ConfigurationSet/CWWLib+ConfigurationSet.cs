using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW.CWWLib.ConfigurationSet;

/// <summary>
/// Each value is tagged with a CwwEnumField key; NotAvailable is -1 so it stays apart from the 0/1
/// No/Yes values.
/// </summary>
public enum AcceptCookiesSettingModes
{
	[CwwEnumField("SDE_NOT_AVAILABLE")]
	NotAvailable = -1,
	[CwwEnumField("SDE_NO")]
	No = 0,
	[CwwEnumField("SDE_Yes")]
	Yes = 1,
	[CwwEnumField("SDE_WARN_USER_WHEN")]
	Warn = 2
}

public enum AccountSettingModes
{
	[CwwEnumField("SDE_NOT_AVAILABLE")]
	NotAvailable = -1,
	[CwwEnumField("SDE_NO")]
	No = 0,
	[CwwEnumField("SDE_Yes")]
	Yes = 1
}

/// <summary>
/// Values are explicit and contiguous from 0 to 40; a new category should take the next number
/// instead of renumbering existing ones, which may already be stored or exchanged.
/// </summary>
public enum ConfigSetType
{
	Asset_PrinterInfo = 0,
	Asset_UsageStatistic = 1,
	Asset_PrintControls = 2,
	Asset_EIP = 3,
	Asset_CustomProperties = 4,
	Default_FrontPanel = 5,
	Default_Time = 6,
	Default_Feature = 7,
	Default_Capability = 8,
	Default_Multinational = 9,
	Default_FeatureInstallation = 10, // 0x0000000A
	Default_PowerManagement = 11, // 0x0000000B
	Default_PaperManagement = 12, // 0x0000000C
	Default_AlertNotification = 13, // 0x0000000D
	Default_SMarteSolution = 14, // 0x0000000E
	Protocol_IPNetwork = 15, // 0x0000000F
	Protocol_OtherNetwork = 16, // 0x00000010
	Protocol_Print = 17, // 0x00000011
	Protocol_EmailExternalServers = 18, // 0x00000012
	Protocol_Traps = 19, // 0x00000013
	ScanService_ScanToFile = 20, // 0x00000014
	ScanService_ScanToFax = 21, // 0x00000015
	ScanService_ScanToEmail = 22, // 0x00000016
	ScanService_InternetFax = 23, // 0x00000017
	ScanService_ScanToMailbox = 24, // 0x00000018
	ScanService_ScanToHome = 25, // 0x00000019
	Security_DisableServices = 26, // 0x0000001A
	Security_Authentication = 27, // 0x0000001B
	Security_AccessControl = 28, // 0x0000001C
	Security_DiskOverwrite = 29, // 0x0000001D
	Security_DigitalCertificate = 30, // 0x0000001E
	JobAccounting_JobAccountingOpts = 31, // 0x0000001F
	JobAccounting_JobValidationOpts = 32, // 0x00000020
	Other_HPDefaults = 33, // 0x00000021
	ScanService_Defaults = 34, // 0x00000022
	ScanService_ScanToUSB = 35, // 0x00000023
	ScanService_EmbeddedFax = 36, // 0x00000024
	Security_SystemTimeOut = 37, // 0x00000025
	Security_McAfee = 38, // 0x00000026
	Security_USBPortSecurity = 39, // 0x00000027
	Security_AdminAccess = 40 // 0x00000028
}

/// <summary>
/// Values are fixed explicitly, so renumbering changes the meaning of any value already stored.
/// </summary>
public enum ConfigurationsetType
{
	Default = 0,
	Predefined = 1,
	BaseTemplate = 2
}

public enum ConnectionType
{
	/// <summary>
	/// Numbering starts at 4, so 0 names no connection type.
	/// </summary>
	Repository = 4,
	SMTP = 5,
	POP = 6,
	LDAP = 7,
	URL = 8,
	MobilePrintIncomingMailPop3 = 9,
	MobilePrintIncomingMailImap = 10, // 0x0000000A
	MobilePrintOutgoingMail = 11, // 0x0000000B
	SimplePortConnection = 12, // 0x0000000C
	DirectoryLocationRW = 13 // 0x0000000D
}

/// <summary>
/// Values are explicit and contiguous from 0 to 23; append new features at the end to keep existing
/// numbers unchanged.
/// </summary>
public enum DeviceFeature
{
	TCPIPValue = 0,
	SourceValue = 1,
	SubnetMaskValue = 2,
	IPDefaultGatewayValue = 3,
	TCPHostNameValue = 4,
	TCPIPAddressValue = 5,
	DNSDomainNameValue = 6,
	PreferredDNSServerValue = 7,
	AlternateDNSServer1Value = 8,
	AlternateDNSServer2Value = 9,
	HttpValue = 10, // 0x0000000A
	HttpPortValue = 11, // 0x0000000B
	SLPValue = 12, // 0x0000000C
	DirectoryAgentValue = 13, // 0x0000000D
	SLPPortValue = 14, // 0x0000000E
	Scope1Value = 15, // 0x0000000F
	Scope2Value = 16, // 0x00000010
	Scope3Value = 17, // 0x00000011
	MulticastValue = 18, // 0x00000012
	MulticastRadiusValue = 19, // 0x00000013
	MulticastMTUValue = 20, // 0x00000014
	UPnPValue = 21, // 0x00000015
	CacheControlValue = 22, // 0x00000016
	TimeToLiveValue = 23 // 0x00000017
}

/// <summary>
/// DataMember and XmlAttribute on interface members are not inherited by implementing classes; each
/// implementation must repeat them to be serialized the same way.
/// </summary>
public interface IConfigSet
{
	[DataMember]
	bool IsNew { get; set; }

	/// <summary>
	/// The Guid IDs are written as XML attributes, so they must keep a text form that fits in a
	/// single attribute.
	/// </summary>
	[XmlAttribute]
	[DataMember]
	Guid ConfigSetID { get; set; }

	[XmlAttribute]
	[DataMember]
	Guid IdentityID { get; set; }

	[XmlAttribute]
	[DataMember]
	Guid AssetID { get; set; }

	[XmlAttribute]
	[DataMember]
	Guid DefaultID { get; set; }

	[XmlAttribute]
	[DataMember]
	Guid ProtocolID { get; set; }

	[XmlAttribute]
	[DataMember]
	Guid ScanServicesID { get; set; }

	[XmlAttribute]
	[DataMember]
	Guid SecurityID { get; set; }

	[XmlAttribute]
	[DataMember]
	Guid JobAccountingID { get; set; }

	[XmlAttribute]
	[DataMember]
	Guid OtherID { get; set; }

	[XmlAttribute]
	[DataMember]
	bool cs_active { get; set; }

	/// <summary>
	/// cs_configsetID is an int key that sits alongside the Guid ConfigSetID; the two are separate
	/// values.
	/// </summary>
	[XmlAttribute]
	[DataMember]
	int cs_configsetID { get; set; }

	/// <summary>
	/// cs_types is an int, so ConfigSetType values fit in it directly.
	/// </summary>
	[XmlAttribute]
	[DataMember]
	int cs_types { get; set; }
}

public interface ICustomColumn
{
	int cc_id { get; set; }

	bool cc_filterEnabled { get; set; }

	bool cc_enforceUniqueness { get; set; }

	bool cc_enabled { get; set; }
}

/// <summary>
/// Every counter is a long with a separate int unit field, e.g. p_pageCount with p_pageCountUnit;
/// read or copy them as a pair.
/// </summary>
public interface IPrinter
{
	int p_printerID { get; set; }

	int p_type { get; set; }

	string p_macAddress { get; set; }

	string p_ipAddress { get; set; }

	/// <summary>
	/// p_ipSort and p_subnetSort are stored apart from the address text; keep each in step when its
	/// address changes.
	/// </summary>
	string p_ipSort { get; set; }

	string p_lastIPAddress { get; set; }

	bool p_ipAddressChanged { get; set; }

	string p_subnetAddress { get; set; }

	string p_subnetSort { get; set; }

	string p_ipxAddress { get; set; }

	string p_ipxNetwork { get; set; }

	string p_ipxServerName { get; set; }

	int p_manufacturerID { get; set; }

	string p_model { get; set; }

	string p_description { get; set; }

	string p_sysObjectID { get; set; }

	string p_printerName { get; set; }

	string p_dnsName { get; set; }

	string p_serialNumber { get; set; }

	/// <summary>
	/// The Override flags go with p_serialNumber and p_firmware; keep each flag paired with its
	/// value.
	/// </summary>
	bool p_serialNumberOverride { get; set; }

	string p_location { get; set; }

	/// <summary>
	/// Status IDs are long, so they can hold enumCombinedStatusCodes values and wider codes.
	/// </summary>
	long p_statusID { get; set; }

	long p_immediateStatusID { get; set; }

	int p_statusStringID { get; set; }

	string p_icon { get; set; }

	string p_assetTag { get; set; }

	long p_pageCount { get; set; }

	int p_pageCountUnit { get; set; }

	long p_pageCountMono { get; set; }

	int p_pageCountMonoUnit { get; set; }

	long p_pageCountColor { get; set; }

	int p_pageCountColorUnit { get; set; }

	DateTime p_discoveryDate { get; set; }

	int p_discoveryMethod { get; set; }

	DateTime p_lastComm { get; set; }

	DateTime p_lastCommAttempt { get; set; }

	string p_firmware { get; set; }

	bool p_firmwareOverride { get; set; }

	string p_getCommunityStr { get; set; }

	string p_setCommunityStr { get; set; }

	string p_trapCommunityStr { get; set; }

	int p_colorCapable { get; set; }

	int p_duplexCapable { get; set; }

	int p_finishingCap { get; set; }

	int p_advertisedPPM { get; set; }

	int p_utilizationRate { get; set; }

	int p_targetVolume { get; set; }

	long p_copyCount { get; set; }

	int p_copyCountUnit { get; set; }

	long p_copyCountMono { get; set; }

	int p_copyCountMonoUnit { get; set; }

	long p_copyCountColor { get; set; }

	int p_copyCountColorUnit { get; set; }

	long p_printCount { get; set; }

	int p_printCountUnit { get; set; }

	long p_printCountMono { get; set; }

	int p_printCountMonoUnit { get; set; }

	long p_printCountColor { get; set; }

	int p_printCountColorUnit { get; set; }

	long p_scanCount { get; set; }

	int p_scanCountUnit { get; set; }

	long p_scanToFileCount { get; set; }

	int p_scanToFileCountUnit { get; set; }

	long p_scanToEmailCount { get; set; }

	int p_scanToEmailCountUnit { get; set; }

	long p_scanToFaxCount { get; set; }

	int p_scanToFaxCountUnit { get; set; }

	long p_scanToIFaxCount { get; set; }

	int p_scanToIFaxCountUnit { get; set; }

	long p_faxCount { get; set; }

	int p_faxCountUnit { get; set; }

	long p_faxSentCount { get; set; }

	int p_faxSentCountUnit { get; set; }

	long p_faxRecvCount { get; set; }

	int p_faxRecvCountUnit { get; set; }

	string p_deviceLanguage { get; set; }

	string p_prtMibLang { get; set; }

	string p_prtMibCountry { get; set; }

	string p_prtConsoleLang { get; set; }

	string p_prtConsoleCountry { get; set; }

	int p_prtMarkerMarkTech { get; set; }

	int p_hrMemorySize { get; set; }

	int p_webEnabled { get; set; }

	int p_scanInstalled { get; set; }

	int p_advFinisherInstalled { get; set; }

	int p_faxInstalled { get; set; }

	int p_faxCapable { get; set; }

	int p_trapsInstalled { get; set; }

	int p_trapsCapable { get; set; }

	string p_sysContact { get; set; }

	DateTime p_sysUpTime { get; set; }

	long p_powerOnCount { get; set; }

	string p_deviceTimeZone { get; set; }

	int p_fixedDiskPresent { get; set; }

	long p_fixedDiskSize { get; set; }

	int p_scanFileCapable { get; set; }

	int p_scanEmailCapable { get; set; }

	int p_scanLanFaxCapable { get; set; }

	int p_scanIFaxCapable { get; set; }

	Guid p_uniqueID { get; set; }

	string p_ipGateway { get; set; }

	string p_subnetMask { get; set; }

	int p_colorPPM { get; set; }

	string p_faxDescr { get; set; }

	string p_faxPhoneNumber { get; set; }

	long p_faxStatusID { get; set; }

	int p_faxStatusStringID { get; set; }

	string p_faxIcon { get; set; }

	string p_scannerDescr { get; set; }

	long p_scannerStatusID { get; set; }

	int p_scannerStatusStringID { get; set; }

	string p_scannerIcon { get; set; }

	long p_printCountDuplex { get; set; }

	int p_printCountDuplexUnit { get; set; }

	long p_pageCountDuplex { get; set; }

	int p_pageCountDuplexUnit { get; set; }

	long p_copyCountDuplex { get; set; }

	int p_copyCountDuplexUnit { get; set; }

	int p_duplexPct { get; set; }

	string p_customerAssetNumber { get; set; }

	string p_obrefenAssetNumber { get; set; }

	int p_discoveryType { get; set; }

	long p_totalImpressionsCount { get; set; }

	int p_totalImpressionsCountUnit { get; set; }

	bool p_managed { get; set; }

	string p_associationID { get; set; }

	string p_serialNumberScrubbed { get; set; }

	DateTime p_lastModified { get; set; }

	DateTime p_basicMeterReadDate { get; set; }

	bool p_inBillingUnit { get; set; }

	bool p_lockdown { get; set; }

	int p_pagePackPINCapable { get; set; }

	int p_pagePackPINEnabled { get; set; }

	int p_pagePackPINService { get; set; }

	string p_ppPIN { get; set; }

	bool p_suppliesRetrieved { get; set; }

	string p_faxPhoneNumber2 { get; set; }

	string p_prtLUIKeyboardLang { get; set; }

	int p_prtAllowFeatureInstallationFile { get; set; }

	int p_accountEnabled { get; set; }

	string p_HttpCertificateName { get; set; }

	int p_LastCertificateOperation { get; set; }

	int p_HttpsConfigured { get; set; }

	int p_802Dot1xConfigured { get; set; }

	string p_802Dot1xCertificateName { get; set; }

	DateTime p_802Dot1xCertificateExpiratrion { get; set; }

	DateTime p_HttpsCertificateExpiratrion { get; set; }

	int p_Last802Dot1xCertificateOperation { get; set; }

	/// <summary>
	/// The p2_ prefix sets these apart from the p_ fields; keep the prefix on any member added to
	/// the same group.
	/// </summary>
	int p2_ServicePlanMode { get; set; }

	int p2_LowSupplyWarning { get; set; }

	int p2_DiscoveryProtocol { get; set; }
}
