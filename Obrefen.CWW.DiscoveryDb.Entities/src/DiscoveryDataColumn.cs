using System;
using System.Data;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// Enumerates all known columns in the
	/// DiscoveryData table.
	/// </summary>
	[Serializable]
	public enum DiscoveryDataColumn
	{
		/// <summary>
		/// Numbering starts at 1, and each later member takes the next value implicitly. Inserting
		/// or reordering members therefore shifts the numeric value of every member that follows,
		/// so new columns belong at the end. Each member repeats the column name in both
		/// attributes, and the two strings must stay identical, including case, as in
		/// "Duplexsupport" and "MACAddress". The CLR type and DbType in ColumnEnum must agree: int
		/// with Int32, long with Int64, bool with Boolean, byte[] with Binary.
		/// </summary>
		[EnumTextValue("PrimKey")]
		[ColumnEnum("PrimKey", typeof(int), DbType.Int32, true, true, false)]
		PrimKey = 1,

		/// <summary>
		/// This is the binary form of the address, kept next to the text form below. Unlike the
		/// string columns, it carries no size argument.
		/// </summary>
		[EnumTextValue("ipAddressInt")]
		[ColumnEnum("ipAddressInt", typeof(byte[]), DbType.Binary, false, false, true)]
		IpAddressInt,

		/// <summary>
		/// 39 characters fits the longest full IPv6 text form: 8 groups of 4 hex digits plus 7
		/// colons, 32 + 7 = 39. A dotted IPv4 address needs at most 15.
		/// </summary>
		[EnumTextValue("ipAddressDecimal")]
		[ColumnEnum("ipAddressDecimal", typeof(string), DbType.AnsiString, false, false, true, 39)]
		IpAddressDecimal,

		[EnumTextValue("deviceType" )]
		[ColumnEnum("deviceType", typeof(int), DbType.Int32, false, false, false)]
		DeviceType,

		/// <summary>
		/// 12 characters holds a 6-byte MAC as 12 hex digits with no separators. A colon- or
		/// dash-separated form (17 characters) would not fit.
		/// </summary>
		[EnumTextValue("MACAddress" )]
		[ColumnEnum("MACAddress", typeof(string), DbType.AnsiString, false, false, true, 12)]
		MACAddress,

		[EnumTextValue("sysDescr" )]
		[ColumnEnum("sysDescr", typeof(string), DbType.AnsiString, false, false, true, 255)]
		SysDescr,

		[EnumTextValue("sysObjectID" )]
		[ColumnEnum("sysObjectID", typeof(string), DbType.AnsiString, false, false, true, 255)]
		SysObjectID,

		/// <summary>
		/// sysName, sysLocation and sysContact use Unicode DbType.String, unlike sysDescr and
		/// sysObjectID above, which use AnsiString. The 255 limit counts characters either way.
		/// </summary>
		[EnumTextValue("sysName" )]
		[ColumnEnum("sysName", typeof(string), DbType.String, false, false, true, 255)]
		SysName,

		[EnumTextValue("sysLocation" )]
		[ColumnEnum("sysLocation", typeof(string), DbType.String, false, false, true, 255)]
		SysLocation,

		[EnumTextValue("sysContact" )]
		[ColumnEnum("sysContact", typeof(string), DbType.String, false, false, true, 255)]
		SysContact,

		[EnumTextValue("sysUptime" )]
		[ColumnEnum("sysUptime", typeof(DateTime), DbType.DateTime, false, false, true)]
		SysUptime,

		[EnumTextValue("hrDeviceStatus" )]
		[ColumnEnum("hrDeviceStatus", typeof(int), DbType.Int32, false, false, true)]
		HrDeviceStatus,

		[EnumTextValue("hrPrinterStatus" )]
		[ColumnEnum("hrPrinterStatus", typeof(int), DbType.Int32, false, false, true)]
		HrPrinterStatus,

		[EnumTextValue("hrPrinterDetectedErrorState" )]
		[ColumnEnum("hrPrinterDetectedErrorState", typeof(int), DbType.Int32, false, false, true)]
		HrPrinterDetectedErrorState,

		[EnumTextValue("hrDeviceDescr" )]
		[ColumnEnum("hrDeviceDescr", typeof(string), DbType.AnsiString, false, false, true, 255)]
		HrDeviceDescr,

		[EnumTextValue("hrDeviceIndex" )]
		[ColumnEnum("hrDeviceIndex", typeof(int), DbType.Int32, false, false, true)]
		HrDeviceIndex,

		[EnumTextValue("hrMemSize" )]
		[ColumnEnum("hrMemSize", typeof(int), DbType.Int32, false, false, false)]
		HrMemSize,

		[EnumTextValue("fixedDiskPresent" )]
		[ColumnEnum("fixedDiskPresent", typeof(int), DbType.Int32, false, false, false)]
		FixedDiskPresent,

		/// <summary>
		/// FixedDiskSize is Int64, so values above int.MaxValue (2,147,483,647) fit. It must be
		/// read as long, because unboxing the value as int throws.
		/// </summary>
		[EnumTextValue("fixedDiskSize" )]
		[ColumnEnum("fixedDiskSize", typeof(long), DbType.Int64, false, false, false )]
		FixedDiskSize,

		[EnumTextValue("discoveryDate" )]
		[ColumnEnum("discoveryDate", typeof(DateTime), DbType.DateTime, false, false, true)]
		DiscoveryDate,

		[EnumTextValue("lastCommunication" )]
		[ColumnEnum("lastCommunication", typeof(DateTime), DbType.DateTime, false, false, true)]
		LastCommunication,

		/// <summary>
		/// The SNMP community strings use Unicode DbType.String, up to 255 characters each.
		/// </summary>
		[EnumTextValue("GetCommunityString" )]
		[ColumnEnum("GetCommunityString", typeof(string), DbType.String, false, false, true, 255)]
		GetCommunityString,

		[EnumTextValue("SetCommunityString" )]
		[ColumnEnum("SetCommunityString", typeof(string), DbType.String, false, false, true, 255)]
		SetCommunityString,

		[EnumTextValue("TrapCommunityString" )]
		[ColumnEnum("TrapCommunityString", typeof(string), DbType.String, false, false, true, 255)]
		TrapCommunityString,

		/// <summary>
		/// 15 characters fits dotted IPv4 text: 4 octets of up to 3 digits plus 3 dots, 12 + 3 =
		/// 15. SubnetMask, GatewayAddress and IPv4 use the same width.
		/// </summary>
		[EnumTextValue("Subnet" )]
		[ColumnEnum("Subnet", typeof(string), DbType.AnsiString, false, false, true, 15)]
		Subnet,

		[EnumTextValue("HasBeenImported" )]
		[ColumnEnum("HasBeenImported", typeof(bool), DbType.Boolean, false, false, false)]
		HasBeenImported,

		[EnumTextValue("importReason" )]
		[ColumnEnum("importReason", typeof(int), DbType.Int32, false, false, false)]
		ImportReason,

		[EnumTextValue("postProcessReason" )]
		[ColumnEnum("postProcessReason", typeof(int), DbType.Int32, false, false, false)]
		PostProcessReason,

		[EnumTextValue("ColorSupport" )]
		[ColumnEnum("ColorSupport", typeof(int), DbType.Int32, false, false, false)]
		ColorSupport,

		[EnumTextValue("PPM" )]
		[ColumnEnum("PPM", typeof(int), DbType.Int32, false, false, false)]
		PPM,

		/// <summary>
		/// pageCount is Int64, like FixedDiskSize and prtPowerOnCnt, so it must be read as long.
		/// </summary>
		[EnumTextValue("pageCount" )]
		[ColumnEnum("pageCount", typeof(long), DbType.Int64, false, false, false)]
		PageCount,

		[EnumTextValue("pageCountUnit" )]
		[ColumnEnum("pageCountUnit", typeof(int), DbType.Int32, false, false, false)]
		PageCountUnit,

		[EnumTextValue("Duplexsupport" )]
		[ColumnEnum("Duplexsupport", typeof(int), DbType.Int32, false, false, false)]
		Duplexsupport,

		/// <summary>
		/// These four language and country columns allow only 4 characters each.
		/// </summary>
		[EnumTextValue("prtMibLang" )]
		[ColumnEnum("prtMibLang", typeof(string), DbType.AnsiString, false, false, true, 4)]
		PrtMibLang,

		[EnumTextValue("prtMibCountry" )]
		[ColumnEnum("prtMibCountry", typeof(string), DbType.AnsiString, false, false, true, 4)]
		PrtMibCountry,

		[EnumTextValue("prtConsoleLang" )]
		[ColumnEnum("prtConsoleLang", typeof(string), DbType.AnsiString, false, false, true, 4)]
		PrtConsoleLang,

		[EnumTextValue("prtConsoleCountry" )]
		[ColumnEnum("prtConsoleCountry", typeof(string), DbType.AnsiString, false, false, true, 4)]
		PrtConsoleCountry,

		[EnumTextValue("prtPowerOnCnt" )]
		[ColumnEnum("prtPowerOnCnt", typeof(long), DbType.Int64, false, false, false)]
		PrtPowerOnCnt,

		[EnumTextValue("prtMarkerMarkTech" )]
		[ColumnEnum("prtMarkerMarkTech", typeof(int), DbType.Int32, false, false, false)]
		PrtMarkerMarkTech,

		[EnumTextValue("ifDescr" )]
		[ColumnEnum("ifDescr", typeof(string), DbType.AnsiString, false, false, true, 255)]
		IfDescr,

		[EnumTextValue("IPXNetwork" )]
		[ColumnEnum("IPXNetwork", typeof(string), DbType.AnsiString, false, false, true, 8)]
		IPXNetwork,

		[EnumTextValue("IPXAddress" )]
		[ColumnEnum("IPXAddress", typeof(string), DbType.AnsiString, false, false, true, 12)]
		IPXAddress,

		[EnumTextValue("IPXServiceName" )]
		[ColumnEnum("IPXServiceName", typeof(string), DbType.AnsiString, false, false, true, 255)]
		IPXServiceName,

		/// <summary>
		/// Manufacturer is stored as an int, not as text like Model below.
		/// </summary>
		[EnumTextValue("Manufacturer" )]
		[ColumnEnum("Manufacturer", typeof(int), DbType.Int32, false, false, true)]
		Manufacturer,

		[EnumTextValue("Model" )]
		[ColumnEnum("Model", typeof(string), DbType.AnsiString, false, false, true, 255)]
		Model,

		[EnumTextValue("SerialNumber" )]
		[ColumnEnum("SerialNumber", typeof(string), DbType.AnsiString, false, false, true, 255)]
		SerialNumber,

		[EnumTextValue("Firmware" )]
		[ColumnEnum("Firmware", typeof(string), DbType.AnsiString, false, false, true, 255)]
		Firmware,

		[EnumTextValue("timeZone" )]
		[ColumnEnum("timeZone", typeof(string), DbType.AnsiString, false, false, true, 6)]
		TimeZone,

		[EnumTextValue("DNSName" )]
		[ColumnEnum("DNSName", typeof(string), DbType.AnsiString, false, false, true, 255)]
		DNSName,

		[EnumTextValue("webEnabled" )]
		[ColumnEnum("webEnabled", typeof(int), DbType.Int32, false, false, false)]
		WebEnabled,

		[EnumTextValue("HttpsEnabled" )]
		[ColumnEnum("HttpsEnabled", typeof(int), DbType.Int32, false, false, false)]
		HttpsEnabled,

		[EnumTextValue("advFinisherInstalled" )]
		[ColumnEnum("advFinisherInstalled", typeof(int), DbType.Int32, false, false, false)]
		AdvFinisherInstalled,

		[EnumTextValue("advFinisherProperties" )]
		[ColumnEnum("advFinisherProperties", typeof(int), DbType.Int32, false, false, true)]
		AdvFinisherProperties,

		[EnumTextValue("scanInstalled" )]
		[ColumnEnum("scanInstalled", typeof(int), DbType.Int32, false, false, false)]
		ScanInstalled,

		[EnumTextValue("scanFileCapable" )]
		[ColumnEnum("scanFileCapable", typeof(int), DbType.Int32, false, false, false)]
		ScanFileCapable,

		[EnumTextValue("scanEmailCapable" )]
		[ColumnEnum("scanEmailCapable", typeof(int), DbType.Int32, false, false, false)]
		ScanEmailCapable,

		[EnumTextValue("scanLanFaxCapable" )]
		[ColumnEnum("scanLanFaxCapable", typeof(int), DbType.Int32, false, false, false)]
		ScanLanFaxCapable,

		[EnumTextValue("scanIFaxCapable" )]
		[ColumnEnum("scanIFaxCapable", typeof(int), DbType.Int32, false, false, false)]
		ScanIFaxCapable,

		[EnumTextValue("faxInstalled" )]
		[ColumnEnum("faxInstalled", typeof(int), DbType.Int32, false, false, false)]
		FaxInstalled,

		[EnumTextValue("faxCapable" )]
		[ColumnEnum("faxCapable", typeof(int), DbType.Int32, false, false, false)]
		FaxCapable,

		[EnumTextValue("faxDescr" )]
		[ColumnEnum("faxDescr", typeof(string), DbType.AnsiString, false, false, true, 64)]
		FaxDescr,

		[EnumTextValue("faxPhoneNumber" )]
		[ColumnEnum("faxPhoneNumber", typeof(string), DbType.String, false, false, true, 255)]
		FaxPhoneNumber,

		[EnumTextValue("faxStatus" )]
		[ColumnEnum("faxStatus", typeof(int), DbType.Int32, false, false, true)]
		FaxStatus,

		[EnumTextValue("trapsInstalled" )]
		[ColumnEnum("trapsInstalled", typeof(int), DbType.Int32, false, false, false)]
		TrapsInstalled,

		[EnumTextValue("trapsCapable" )]
		[ColumnEnum("trapsCapable", typeof(int), DbType.Int32, false, false, false)]
		TrapsCapable,

		[EnumTextValue("trapsErrorCode" )]
		[ColumnEnum("trapsErrorCode", typeof(int), DbType.Int32, false, false, false)]
		TrapsErrorCode,

		[EnumTextValue("detailUsageCntSupported" )]
		[ColumnEnum("detailUsageCntSupported", typeof(int), DbType.Int32, false, false, false)]
		DetailUsageCntSupported,

		[EnumTextValue("lastDataRetrieval" )]
		[ColumnEnum("lastDataRetrieval", typeof(DateTime), DbType.DateTime, false, false, true)]
		LastDataRetrieval,

		[EnumTextValue("ColorPPM" )]
		[ColumnEnum("ColorPPM", typeof(int), DbType.Int32, false, false, true)]
		ColorPPM,

		[EnumTextValue("SubnetMask" )]
		[ColumnEnum("SubnetMask", typeof(string), DbType.AnsiString, false, false, true, 15)]
		SubnetMask,

		[EnumTextValue("SubnetMaskCalc" )]
		[ColumnEnum("SubnetMaskCalc", typeof(bool), DbType.Boolean, false, false, true)]
		SubnetMaskCalc,

		[EnumTextValue("GatewayAddress" )]
		[ColumnEnum("GatewayAddress", typeof(string), DbType.AnsiString, false, false, true, 15)]
		GatewayAddress,

		[EnumTextValue("CustomerAssetNumber" )]
		[ColumnEnum("CustomerAssetNumber", typeof(string), DbType.String, false, false, true, 32)]
		CustomerAssetNumber,

		[EnumTextValue("ObrefenAssetNumber" )]
		[ColumnEnum("ObrefenAssetNumber", typeof(string), DbType.String, false, false, true, 32)]
		ObrefenAssetNumber,

		[EnumTextValue("UseSnmpV3" )]
		[ColumnEnum("UseSnmpV3", typeof(bool), DbType.Boolean, false, false, true)]
		UseSnmpV3,

		[EnumTextValue("DiscoveryProtocol" )]
		[ColumnEnum("DiscoveryProtocol", typeof(int), DbType.Int32, false, false, true)]
		DiscoveryProtocol,

		[EnumTextValue("ScanStatus" )]
		[ColumnEnum("ScanStatus", typeof(int), DbType.Int32, false, false, true)]
		ScanStatus,

		[EnumTextValue("ScanDescr" )]
		[ColumnEnum("ScanDescr", typeof(string), DbType.AnsiString, false, false, true, 64)]
		ScanDescr,

		[EnumTextValue("ipAddressSource" )]
		[ColumnEnum("ipAddressSource", typeof(int), DbType.Int32, false, false, false)]
		IpAddressSource,

		[EnumTextValue("OldMacAddress" )]
		[ColumnEnum("OldMacAddress", typeof(string), DbType.AnsiString, false, false, false, 12)]
		OldMacAddress,

		[EnumTextValue("MacAddressChanged" )]
		[ColumnEnum("MacAddressChanged", typeof(bool), DbType.Boolean, false, false, false)]
		MacAddressChanged,

		/// <summary>
		/// PrinterUID maps to System.Guid, so DbType.Guid must stay paired with typeof(Guid).
		/// </summary>
		[EnumTextValue("PrinterUID" )]
		[ColumnEnum("PrinterUID", typeof(Guid), DbType.Guid, false, false, false)]
		PrinterUID,

		[EnumTextValue("JBAConfigured" )]
		[ColumnEnum("JBAConfigured", typeof(int), DbType.Int32, false, false, false)]
		JBAConfigured,

		[EnumTextValue("TimeOutCount" )]
		[ColumnEnum("TimeOutCount", typeof(long), DbType.Int64, false, false, false)]
		TimeOutCount,

		[EnumTextValue("nicFirmware" )]
		[ColumnEnum("nicFirmware", typeof(string), DbType.AnsiString, false, false, true, 255)]
		NicFirmware,

		[EnumTextValue("nicModel" )]
		[ColumnEnum("nicModel", typeof(string), DbType.AnsiString, false, false, true, 255)]
		NicModel,

		[EnumTextValue("actingAsRouter" )]
		[ColumnEnum("actingAsRouter", typeof(int), DbType.Int32, false, false, true)]
		ActingAsRouter,

		[EnumTextValue("IPv4" )]
		[ColumnEnum("IPv4", typeof(string), DbType.AnsiString, false, false, true, 15)]
		IPv4,

		[EnumTextValue("LastKnownIPv4" )]
		[ColumnEnum("LastKnownIPv4", typeof(string), DbType.AnsiString, false, false, false, 15)]
		LastKnownIPv4,

		/// <summary>
		/// IPv6, LastKnownIPv6 and IPv6NetworkAddress share the 39-character width of
		/// ipAddressDecimal. IPv6Prefix is kept separately as an int.
		/// </summary>
		[EnumTextValue("IPv6" )]
		[ColumnEnum("IPv6", typeof(string), DbType.AnsiString, false, false, true, 39)]
		IPv6,

		[EnumTextValue("LastKnownIPv6" )]
		[ColumnEnum("LastKnownIPv6", typeof(string), DbType.AnsiString, false, false, false, 39)]
		LastKnownIPv6,

		[EnumTextValue("IPv6Prefix" )]
		[ColumnEnum("IPv6Prefix", typeof(int), DbType.Int32, false, false, false)]
		IPv6Prefix,

		[EnumTextValue("IPv6NetworkAddress" )]
		[ColumnEnum("IPv6NetworkAddress", typeof(string), DbType.AnsiString, false, false, false, 39)]
		IPv6NetworkAddress,

		[EnumTextValue("FirmWareUpgradeEnabled" )]
		[ColumnEnum("FirmWareUpgradeEnabled", typeof(int), DbType.Int32, false, false, false)]
		FirmWareUpgradeEnabled,

		[EnumTextValue("BasicMeterReadDate" )]
		[ColumnEnum("BasicMeterReadDate", typeof(DateTime), DbType.DateTime, false, false, true)]
		BasicMeterReadDate,

		[EnumTextValue("pagePackPINCapable" )]
		[ColumnEnum("pagePackPINCapable", typeof(int), DbType.Int32, false, false, false)]
		PagePackPINCapable,

		[EnumTextValue("pagePackPINEnabled" )]
		[ColumnEnum("pagePackPINEnabled", typeof(int), DbType.Int32, false, false, false)]
		PagePackPINEnabled,

		[EnumTextValue("pagePackPINService" )]
		[ColumnEnum("pagePackPINService", typeof(int), DbType.Int32, false, false, false)]
		PagePackPINService,
		
		[EnumTextValue("DnsReverseLookupSucceeded" )]
		[ColumnEnum("DnsReverseLookupSucceeded", typeof(bool), DbType.Boolean, false, false, true)]
		DnsReverseLookupSucceeded,

		[EnumTextValue("faxPhoneNumber2" )]
		[ColumnEnum("faxPhoneNumber2", typeof(string), DbType.String, false, false, true, 255)]
		FaxPhoneNumber2,

		[EnumTextValue("prtLUIKeyboardLang" )]
		[ColumnEnum("prtLUIKeyboardLang", typeof(string), DbType.AnsiString, false, false, true, 6)]
		PrtLUIKeyboardLang,

		[EnumTextValue("prtAllowFeatureInstallationFile" )]
		[ColumnEnum("prtAllowFeatureInstallationFile", typeof(int), DbType.Int32, false, false, false)]
		PrtAllowFeatureInstallationFile,

		[EnumTextValue("ServiceTag" )]
		[ColumnEnum("ServiceTag", typeof(string), DbType.AnsiString, false, false, true, 255)]
		ServiceTag,

		[EnumTextValue("prtBillingConfiguration" )]
		[ColumnEnum("prtBillingConfiguration", typeof(int), DbType.Int32, false, false, true, 255)]
		prtBillingConfiguration,



		[EnumTextValue("prtBillingImpressions" )]
		[ColumnEnum("prtBillingImpressions", typeof(int), DbType.Int32, false, false, true, 255)]
		prtBillingImpressions,


		[EnumTextValue("RemoteConsolePanelValue" )]
		[ColumnEnum("RemoteConsolePanelValue", typeof(int), DbType.Int32, false, false, true, 255)]
		RemoteConsolePanelValue,

		[EnumTextValue("CloneFileEnabled" )]
		[ColumnEnum("CloneFileEnabled", typeof(int), DbType.Int32, false, false, false)]
		CloneFileEnabled,

		/// <summary>
		/// This is the last member, without a trailing comma. A column added after it takes the
		/// next value in sequence.
		/// </summary>
		[EnumTextValue("FirmwarePatchVersion" )]
		[ColumnEnum("FirmwarePatchVersion", typeof(string), DbType.AnsiString, false, false, true, 255)]
		FirmwarePatchVersion
	}
}
