using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Serialization;

using Obrefen.CWW.DiscoveryDb.Entities;
using System.ComponentModel;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// Represents a row in the 'dbo.DiscoveryData' table.
	/// </summary>
	/// <remarks>
	/// The <see cref="DiscoveryData"/> class is
	/// derived from the base <see cref="DiscoveryDataBase"/> class.
	/// The <see cref="DiscoveryData"/> class provides most of the
	/// implementation to represent the entity.
	/// The <b>ColumnAttribute</b> is set for properties that
	/// represents a column in the 'dbo.DiscoveryData' table.
	/// </remarks>
	[Serializable()]
	[DataObject()]
	[CLSCompliant(true)]
	public abstract partial class DiscoveryDataBase : EntityBase, IEntityId<DiscoveryDataKey>, IEntity, IComparable, ICloneable, IEditableObject, IComponent, IDisposable, INotifyPropertyChanged
	{
	
		#region Private Members
		
		/// <summary>
		/// Holds the current column values. Every property getter and setter reads and writes this
		/// object, and both constructors replace it with a new, empty one.
		/// </summary>
		DiscoveryDataBase.DiscoveryDataEntityData entityData;
		
		/// <summary>
		/// Kept apart from entityData so that the values as loaded can be held separately from the
		/// values being edited.
		/// </summary>
		DiscoveryDataBase.DiscoveryDataEntityData _originalData;
		
		/// <summary>
		/// A second copy of the entity data for the IEditableObject edit cycle. Both constructors
		/// set it to null, so a new record starts with no backup copy.
		/// </summary>
		DiscoveryDataBase.DiscoveryDataEntityData backupData;

		string entityTrackingKey;

		/// <summary>
		/// Marked NonSerialized, so a deserialized record comes back with no link to the collection
		/// it belonged to.
		/// </summary>
		[NonSerialized]
		TList<DiscoveryData> parentCollection;

		bool inTxn;
		
		Manufacturer _manufacturerSource;		
		
		ISite _site;
		
		/// <summary>
		/// The key object for this record. The PrimKey setter writes the new key into EntityId as
		/// well, so the two stay in step.
		/// </summary>
		DiscoveryDataKey _entityId;
		
		#endregion

		
		#region Events
		/// <summary>
		/// Event handler to notify changes when changing a <see cref="DiscoveryData"/> value
		/// </summary>
		/// <param name="sender">The event sender.</param>
		/// <param name="e">The Event Arguments, which includes the column that is changing, the proposed new value and the current value</param>
		/// <example>
		/// Upon execution, the column changing event is dissabled for the customer id, and this value is updated
		/// <code>
		/// <![CDATA[
		/// SqlDiscoveryDataProvider customerProvider = new SqlDiscoveryDataProvider(connectionString);
		/// DiscoveryData cust = customerProvider.GetByDiscoveryDataId("ALFKI");
		/// cust.ColumnChanging += new DiscoveryDataEventHandler(cust_ColumnChanging);
		/// cust.ColumnChanged += new DiscoveryDataEventHandler(cust_ColumnChanged);
		/// cust.RowsChanged += new DiscoveryDataChangedEventHandler(cust_RowsChanged);
		/// static void cust_ColumnChanging(object sender, DiscoveryDataEventArgs e)
		/// {
		/// 	if (e.Column == DiscoveryDataColumn.DiscoveryDataId)
		/// 	{
		/// 		e.Cancel = true;
		/// 		((DiscoveryData) sender).DiscoveryDataId = (string) e.NewValue;
		/// 	}
		/// }
		/// static void cust_ColumnChanged(object sender, DiscoveryDataEventArgs e)
		/// {
		/// 	// Column 'DiscoveryDataId' changed value.
		/// }
		/// static void cust_RowsChanged(object sender)
		/// {
		/// 	// Something in DiscoveryData changed.
		/// }
		/// ]]>
		/// </code>
		/// </example>
		[field:NonSerializedAttribute()]		
		public event DiscoveryDataEventHandler ColumnChanging;
		
		/// <summary>
		/// Event handler to notify when a <see cref="DiscoveryData"/> value has been changed
		/// </summary>
		/// <param name="sender">The event sender.</param>
		/// <param name="e">The Event Arguments, which includes the column that is changing, the proposed new value and the current value</param>
		/// <example>
		/// Upon execution, the column changed event is executed, and sets the IsDirty property for the object to true
		/// <code>
		/// <![CDATA[
		/// SqlDiscoveryDataProvider customerProvider = new SqlDiscoveryDataProvider(connectionString);
		/// DiscoveryData cust = customerProvider.GetByDiscoveryDataId("ALFKI");
		/// cust.ColumnChanging += new DiscoveryDataEventHandler(cust_ColumnChanging);
		/// cust.ColumnChanged += new DiscoveryDataEventHandler(cust_ColumnChanged);
		/// cust.RowsChanged += new DiscoveryDataChangedEventHandler(cust_RowsChanged);
		/// static void cust_ColumnChanging(object sender, DiscoveryDataEventArgs e)
		/// {
		/// 	if (e.Column == DiscoveryDataColumn.DiscoveryDataId)
		/// 	{
		/// 		e.Cancel = true;
		/// 		((DiscoveryData) sender).DiscoveryDataId = (string) e.NewValue;
		/// 	}
		/// }
		/// static void cust_ColumnChanged(object sender, DiscoveryDataEventArgs e)
		/// {
		/// 	// Column 'DiscoveryDataId' changed value.
		/// }
		/// static void cust_RowsChanged(object sender)
		/// {
		/// 	// Something in DiscoveryData changed.
		/// }
		/// ]]>
		/// </code>
		/// </example>
		[field:NonSerializedAttribute()]
		public event DiscoveryDataEventHandler ColumnChanged;
		
		#endregion
		
		#region Constructors
		
		/// <summary>
		/// Initializes a new instance of the <see cref="DiscoveryDataBase"/> class.
		/// </summary>
		public DiscoveryDataBase()
		{	
			// A new entity data object means every column starts at its type default until a
			// setter changes it.
			this.entityData = new DiscoveryDataBase.DiscoveryDataEntityData();
			// No backup exists until an edit begins.
			this.backupData = null;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DiscoveryDataBase"/> class.
		/// </summary>
        /// <param name="discoveryDataIpAddressInt">Initial value for the <see cref="IpAddressInt"/> property.</param>
        /// <param name="discoveryDataIpAddressDecimal">Initial value for the <see cref="IpAddressDecimal"/> property.</param>
        /// <param name="discoveryDataDeviceType">Initial value for the <see cref="DeviceType"/> property.</param>
        /// <param name="discoveryDataMACAddress">Initial value for the <see cref="MACAddress"/> property.</param>
        /// <param name="discoveryDataSysDescr">Initial value for the <see cref="SysDescr"/> property.</param>
        /// <param name="discoveryDataSysObjectID">Initial value for the <see cref="SysObjectID"/> property.</param>
        /// <param name="discoveryDataSysName">Initial value for the <see cref="SysName"/> property.</param>
        /// <param name="discoveryDataSysLocation">Initial value for the <see cref="SysLocation"/> property.</param>
        /// <param name="discoveryDataSysContact">Initial value for the <see cref="SysContact"/> property.</param>
        /// <param name="discoveryDataSysUptime">Initial value for the <see cref="SysUptime"/> property.</param>
        /// <param name="discoveryDataHrDeviceStatus">Initial value for the <see cref="HrDeviceStatus"/> property.</param>
        /// <param name="discoveryDataHrPrinterStatus">Initial value for the <see cref="HrPrinterStatus"/> property.</param>
        /// <param name="discoveryDataHrPrinterDetectedErrorState">Initial value for the <see cref="HrPrinterDetectedErrorState"/> property.</param>
        /// <param name="discoveryDataHrDeviceDescr">Initial value for the <see cref="HrDeviceDescr"/> property.</param>
        /// <param name="discoveryDataHrDeviceIndex">Initial value for the <see cref="HrDeviceIndex"/> property.</param>
        /// <param name="discoveryDataHrMemSize">Initial value for the <see cref="HrMemSize"/> property.</param>
        /// <param name="discoveryDataFixedDiskPresent">Initial value for the <see cref="FixedDiskPresent"/> property.</param>
        /// <param name="discoveryDataFixedDiskSize">Initial value for the <see cref="FixedDiskSize"/> property.</param>
        /// <param name="discoveryDataDiscoveryDate">Initial value for the <see cref="DiscoveryDate"/> property.</param>
        /// <param name="discoveryDataLastCommunication">Initial value for the <see cref="LastCommunication"/> property.</param>
        /// <param name="discoveryDataGetCommunityString">Initial value for the <see cref="GetCommunityString"/> property.</param>
        /// <param name="discoveryDataSetCommunityString">Initial value for the <see cref="SetCommunityString"/> property.</param>
        /// <param name="discoveryDataTrapCommunityString">Initial value for the <see cref="TrapCommunityString"/> property.</param>
        /// <param name="discoveryDataSubnet">Initial value for the <see cref="Subnet"/> property.</param>
        /// <param name="discoveryDataHasBeenImported">Initial value for the <see cref="HasBeenImported"/> property.</param>
        /// <param name="discoveryDataImportReason">Initial value for the <see cref="ImportReason"/> property.</param>
        /// <param name="discoveryDataPostProcessReason">Initial value for the <see cref="PostProcessReason"/> property.</param>
        /// <param name="discoveryDataColorSupport">Initial value for the <see cref="ColorSupport"/> property.</param>
        /// <param name="discoveryDataPPM">Initial value for the <see cref="PPM"/> property.</param>
        /// <param name="discoveryDataPageCount">Initial value for the <see cref="PageCount"/> property.</param>
        /// <param name="discoveryDataPageCountUnit">Initial value for the <see cref="PageCountUnit"/> property.</param>
        /// <param name="discoveryDataDuplexsupport">Initial value for the <see cref="Duplexsupport"/> property.</param>
        /// <param name="discoveryDataPrtMibLang">Initial value for the <see cref="PrtMibLang"/> property.</param>
        /// <param name="discoveryDataPrtMibCountry">Initial value for the <see cref="PrtMibCountry"/> property.</param>
        /// <param name="discoveryDataPrtConsoleLang">Initial value for the <see cref="PrtConsoleLang"/> property.</param>
        /// <param name="discoveryDataPrtConsoleCountry">Initial value for the <see cref="PrtConsoleCountry"/> property.</param>
        /// <param name="discoveryDataPrtPowerOnCnt">Initial value for the <see cref="PrtPowerOnCnt"/> property.</param>
        /// <param name="discoveryDataPrtMarkerMarkTech">Initial value for the <see cref="PrtMarkerMarkTech"/> property.</param>
        /// <param name="discoveryDataIfDescr">Initial value for the <see cref="IfDescr"/> property.</param>
        /// <param name="discoveryDataIPXNetwork">Initial value for the <see cref="IPXNetwork"/> property.</param>
        /// <param name="discoveryDataIPXAddress">Initial value for the <see cref="IPXAddress"/> property.</param>
        /// <param name="discoveryDataIPXServiceName">Initial value for the <see cref="IPXServiceName"/> property.</param>
        /// <param name="discoveryDataManufacturer">Initial value for the <see cref="Manufacturer"/> property.</param>
        /// <param name="discoveryDataModel">Initial value for the <see cref="Model"/> property.</param>
        /// <param name="discoveryDataSerialNumber">Initial value for the <see cref="SerialNumber"/> property.</param>
        /// <param name="discoveryDataServiceTag">Initial value for the <see cref="ServiceTag"/> property.</param>
        /// <param name="discoveryDataFirmware">Initial value for the <see cref="Firmware"/> property.</param>
        /// <param name="discoveryDataTimeZone">Initial value for the <see cref="TimeZone"/> property.</param>
        /// <param name="discoveryDataDNSName">Initial value for the <see cref="DNSName"/> property.</param>
        /// <param name="discoveryDataWebEnabled">Initial value for the <see cref="WebEnabled"/> property.</param>
        /// <param name="discoveryDataHttpsEnabled">Initial value for the <see cref="HttpsEnabled"/> property.</param>
        /// <param name="discoveryDataAdvFinisherInstalled">Initial value for the <see cref="AdvFinisherInstalled"/> property.</param>
        /// <param name="discoveryDataAdvFinisherProperties">Initial value for the <see cref="AdvFinisherProperties"/> property.</param>
        /// <param name="discoveryDataScanInstalled">Initial value for the <see cref="ScanInstalled"/> property.</param>
        /// <param name="discoveryDataScanFileCapable">Initial value for the <see cref="ScanFileCapable"/> property.</param>
        /// <param name="discoveryDataScanEmailCapable">Initial value for the <see cref="ScanEmailCapable"/> property.</param>
        /// <param name="discoveryDataScanLanFaxCapable">Initial value for the <see cref="ScanLanFaxCapable"/> property.</param>
        /// <param name="discoveryDataScanIFaxCapable">Initial value for the <see cref="ScanIFaxCapable"/> property.</param>
        /// <param name="discoveryDataFaxInstalled">Initial value for the <see cref="FaxInstalled"/> property.</param>
        /// <param name="discoveryDataFaxCapable">Initial value for the <see cref="FaxCapable"/> property.</param>
        /// <param name="discoveryDataFaxDescr">Initial value for the <see cref="FaxDescr"/> property.</param>
        /// <param name="discoveryDataFaxPhoneNumber">Initial value for the <see cref="FaxPhoneNumber"/> property.</param>
        /// <param name="discoveryDataFaxStatus">Initial value for the <see cref="FaxStatus"/> property.</param>
        /// <param name="discoveryDataTrapsInstalled">Initial value for the <see cref="TrapsInstalled"/> property.</param>
        /// <param name="discoveryDataTrapsCapable">Initial value for the <see cref="TrapsCapable"/> property.</param>
        /// <param name="discoveryDataTrapsErrorCode">Initial value for the <see cref="TrapsErrorCode"/> property.</param>
        /// <param name="discoveryDataDetailUsageCntSupported">Initial value for the <see cref="DetailUsageCntSupported"/> property.</param>
        /// <param name="discoveryDataLastDataRetrieval">Initial value for the <see cref="LastDataRetrieval"/> property.</param>
        /// <param name="discoveryDataColorPPM">Initial value for the <see cref="ColorPPM"/> property.</param>
        /// <param name="discoveryDataSubnetMask">Initial value for the <see cref="SubnetMask"/> property.</param>
        /// <param name="discoveryDataSubnetMaskCalc">Initial value for the <see cref="SubnetMaskCalc"/> property.</param>
        /// <param name="discoveryDataGatewayAddress">Initial value for the <see cref="GatewayAddress"/> property.</param>
        /// <param name="discoveryDataCustomerAssetNumber">Initial value for the <see cref="CustomerAssetNumber"/> property.</param>
        /// <param name="discoveryDataObrefenAssetNumber">Initial value for the <see cref="ObrefenAssetNumber"/> property.</param>
        /// <param name="discoveryDataUseSnmpV3">Initial value for the <see cref="UseSnmpV3"/> property.</param>
        /// <param name="discoveryDataDiscoveryProtocol">Initial value for the <see cref="DiscoveryProtocol"/> property.</param>
        /// <param name="discoveryDataScanStatus">Initial value for the <see cref="ScanStatus"/> property.</param>
        /// <param name="discoveryDataScanDescr">Initial value for the <see cref="ScanDescr"/> property.</param>
        /// <param name="discoveryDataIpAddressSource">Initial value for the <see cref="IpAddressSource"/> property.</param>
        /// <param name="discoveryDataOldMacAddress">Initial value for the <see cref="OldMacAddress"/> property.</param>
        /// <param name="discoveryDataMacAddressChanged">Initial value for the <see cref="MacAddressChanged"/> property.</param>
        /// <param name="discoveryDataPrinterUID">Initial value for the <see cref="PrinterUID"/> property.</param>
        /// <param name="discoveryDataJBAConfigured">Initial value for the <see cref="JBAConfigured"/> property.</param>
        /// <param name="discoveryDataTimeOutCount">Initial value for the <see cref="TimeOutCount"/> property.</param>
        /// <param name="discoveryDataNicFirmware">Initial value for the <see cref="NicFirmware"/> property.</param>
        /// <param name="discoveryDataNicModel">Initial value for the <see cref="NicModel"/> property.</param>
        /// <param name="discoveryDataActingAsRouter">Initial value for the <see cref="ActingAsRouter"/> property.</param>
        /// <param name="discoveryDataIPv4">Initial value for the <see cref="IPv4"/> property.</param>
        /// <param name="discoveryDataLastKnownIPv4">Initial value for the <see cref="LastKnownIPv4"/> property.</param>
        /// <param name="discoveryDataIPv6">Initial value for the <see cref="IPv6"/> property.</param>
        /// <param name="discoveryDataLastKnownIPv6">Initial value for the <see cref="LastKnownIPv6"/> property.</param>
        /// <param name="discoveryDataIPv6Prefix">Initial value for the <see cref="IPv6Prefix"/> property.</param>
        /// <param name="discoveryDataIPv6NetworkAddress">Initial value for the <see cref="IPv6NetworkAddress"/> property.</param>
        /// <param name="discoveryDataFirmWareUpgradeEnabled">Initial value for the <see cref="FirmWareUpgradeEnabled"/> property.</param>
        /// <param name="discoveryDataBasicMeterReadDate">Initial value for the <see cref="BasicMeterReadDate"/> property.</param>
        /// <param name="discoveryDataPagePackPINCapable">Initial value for the <see cref="PagePackPINCapable"/> property.</param>
        /// <param name="discoveryDataPagePackPINEnabled">Initial value for the <see cref="PagePackPINEnabled"/> property.</param>
        /// <param name="discoveryDataPagePackPINService">Initial value for the <see cref="PagePackPINService"/> property.</param>
        /// <param name="discoveryDataDnsReverseLookupSucceeded">Initial value for the <see cref="DnsReverseLookupSucceeded"/> property.</param>
        /// <param name="discoveryDataFaxPhoneNumber2">Initial value for the <see cref="FaxPhoneNumber2"/> property.</param>
        /// <param name="discoveryDataPrtLUIKeyboardLang">Initial value for the <see cref="PrtLUIKeyboardLang"/> property.</param>
        /// <param name="discoveryDataPrtAollowFeatureInstallationFile">Initial value for the <see cref="PrtAllowFeatureInstallationFile"/> property.</param>
        /// <param name="discoveryDeviceBillingConfiguration">Initial value for the <see cref="BillingConfiguration"/> property.</param>
        /// <param name="discoveryDeviceBillingImpressions">Initial value for the <see cref="BillingImpressions"/> property.</param>
        /// <param name="discoveryRemoteConsolePanelValue">Initial value for the <see cref="RemoteConsolePanelValue"/> property.</param>
        /// <param name="discoveryDataCloneFileEnabled">Initial value for the <see cref="CloneFileEnabled"/> property.</param>
        /// <param name="discoveryDataFirmwarePatchVersion">Initial value for the <see cref="FirmwarePatchVersion"/> property.</param>
		public DiscoveryDataBase(byte[] discoveryDataIpAddressInt, string discoveryDataIpAddressDecimal, int discoveryDataDeviceType, string discoveryDataMACAddress, string discoveryDataSysDescr, string discoveryDataSysObjectID, string discoveryDataSysName, string discoveryDataSysLocation, string discoveryDataSysContact, Nullable<DateTime> discoveryDataSysUptime, Nullable<int> discoveryDataHrDeviceStatus, Nullable<int> discoveryDataHrPrinterStatus, Nullable<int> discoveryDataHrPrinterDetectedErrorState, string discoveryDataHrDeviceDescr, Nullable<int> discoveryDataHrDeviceIndex, int discoveryDataHrMemSize, int discoveryDataFixedDiskPresent, long discoveryDataFixedDiskSize, Nullable<DateTime> discoveryDataDiscoveryDate, Nullable<DateTime> discoveryDataLastCommunication, string discoveryDataGetCommunityString, string discoveryDataSetCommunityString, string discoveryDataTrapCommunityString, string discoveryDataSubnet, bool discoveryDataHasBeenImported, int discoveryDataImportReason, int discoveryDataPostProcessReason, int discoveryDataColorSupport, int discoveryDataPPM, long discoveryDataPageCount, int discoveryDataPageCountUnit, int discoveryDataDuplexsupport, string discoveryDataPrtMibLang, string discoveryDataPrtMibCountry, string discoveryDataPrtConsoleLang, string discoveryDataPrtConsoleCountry, long discoveryDataPrtPowerOnCnt, int discoveryDataPrtMarkerMarkTech, string discoveryDataIfDescr, string discoveryDataIPXNetwork, string discoveryDataIPXAddress, string discoveryDataIPXServiceName, Nullable<int> discoveryDataManufacturer, string discoveryDataModel, string discoveryDataSerialNumber, string discoveryDataServiceTag, string discoveryDataFirmware, string discoveryDataTimeZone, string discoveryDataDNSName, int discoveryDataWebEnabled, int discoveryDataHttpsEnabled, int discoveryDataAdvFinisherInstalled, Nullable<int> discoveryDataAdvFinisherProperties, int discoveryDataScanInstalled, int discoveryDataScanFileCapable, int discoveryDataScanEmailCapable, int discoveryDataScanLanFaxCapable, int discoveryDataScanIFaxCapable, int discoveryDataFaxInstalled, int discoveryDataFaxCapable, string discoveryDataFaxDescr, string discoveryDataFaxPhoneNumber, Nullable<int> discoveryDataFaxStatus, int discoveryDataTrapsInstalled, int discoveryDataTrapsCapable, int discoveryDataTrapsErrorCode, int discoveryDataDetailUsageCntSupported, Nullable<DateTime> discoveryDataLastDataRetrieval, Nullable<int> discoveryDataColorPPM, string discoveryDataSubnetMask, Nullable<bool> discoveryDataSubnetMaskCalc, string discoveryDataGatewayAddress, string discoveryDataCustomerAssetNumber, string discoveryDataObrefenAssetNumber, Nullable<bool> discoveryDataUseSnmpV3, Nullable<int> discoveryDataDiscoveryProtocol, Nullable<int> discoveryDataScanStatus, string discoveryDataScanDescr, int discoveryDataIpAddressSource, string discoveryDataOldMacAddress, bool discoveryDataMacAddressChanged, Guid discoveryDataPrinterUID, int discoveryDataJBAConfigured, long discoveryDataTimeOutCount, string discoveryDataNicFirmware, string discoveryDataNicModel, Nullable<int> discoveryDataActingAsRouter, string discoveryDataIPv4, string discoveryDataLastKnownIPv4, string discoveryDataIPv6, string discoveryDataLastKnownIPv6, int discoveryDataIPv6Prefix, string discoveryDataIPv6NetworkAddress, int discoveryDataFirmWareUpgradeEnabled, Nullable<DateTime> discoveryDataBasicMeterReadDate, int discoveryDataPagePackPINCapable, int discoveryDataPagePackPINEnabled, int discoveryDataPagePackPINService, Nullable<bool> discoveryDataDnsReverseLookupSucceeded, string discoveryDataFaxPhoneNumber2, string discoveryDataPrtLUIKeyboardLang, int discoveryDataPrtAollowFeatureInstallationFile, int discoveryDeviceBillingConfiguration, int discoveryDeviceBillingImpressions, int discoveryRemoteConsolePanelValue, int discoveryDataCloneFileEnabled, string discoveryDataFirmwarePatchVersion)
		{
			// This is the same setup as the parameterless constructor, and it must run before the
			// assignments below, because every setter reads and writes entityData.
			this.entityData = new DiscoveryDataBase.DiscoveryDataEntityData();
			this.backupData = null;

			// Each value is assigned through its public property rather than written straight into
			// entityData. So each assignment runs the setter: the equality check, the
			// ColumnChanging and ColumnChanged events, the state update and PropertyChanged. An
			// argument equal to the current default, such as 0, false or null, hits the equality
			// check and raises nothing.
			this.IpAddressInt = discoveryDataIpAddressInt;
			this.IpAddressDecimal = discoveryDataIpAddressDecimal;
			this.DeviceType = discoveryDataDeviceType;
			this.MACAddress = discoveryDataMACAddress;
			this.SysDescr = discoveryDataSysDescr;
			this.SysObjectID = discoveryDataSysObjectID;
			this.SysName = discoveryDataSysName;
			this.SysLocation = discoveryDataSysLocation;
			this.SysContact = discoveryDataSysContact;
			this.SysUptime = discoveryDataSysUptime;
			this.HrDeviceStatus = discoveryDataHrDeviceStatus;
			this.HrPrinterStatus = discoveryDataHrPrinterStatus;
			this.HrPrinterDetectedErrorState = discoveryDataHrPrinterDetectedErrorState;
			this.HrDeviceDescr = discoveryDataHrDeviceDescr;
			this.HrDeviceIndex = discoveryDataHrDeviceIndex;
			this.HrMemSize = discoveryDataHrMemSize;
			this.FixedDiskPresent = discoveryDataFixedDiskPresent;
			this.FixedDiskSize = discoveryDataFixedDiskSize;
			this.DiscoveryDate = discoveryDataDiscoveryDate;
			this.LastCommunication = discoveryDataLastCommunication;
			this.GetCommunityString = discoveryDataGetCommunityString;
			this.SetCommunityString = discoveryDataSetCommunityString;
			this.TrapCommunityString = discoveryDataTrapCommunityString;
			this.Subnet = discoveryDataSubnet;
			this.HasBeenImported = discoveryDataHasBeenImported;
			this.ImportReason = discoveryDataImportReason;
			this.PostProcessReason = discoveryDataPostProcessReason;
			this.ColorSupport = discoveryDataColorSupport;
			this.PPM = discoveryDataPPM;
			this.PageCount = discoveryDataPageCount;
			this.PageCountUnit = discoveryDataPageCountUnit;
			this.Duplexsupport = discoveryDataDuplexsupport;
			this.PrtMibLang = discoveryDataPrtMibLang;
			this.PrtMibCountry = discoveryDataPrtMibCountry;
			this.PrtConsoleLang = discoveryDataPrtConsoleLang;
			this.PrtConsoleCountry = discoveryDataPrtConsoleCountry;
			this.PrtPowerOnCnt = discoveryDataPrtPowerOnCnt;
			this.PrtMarkerMarkTech = discoveryDataPrtMarkerMarkTech;
			this.IfDescr = discoveryDataIfDescr;
			this.IPXNetwork = discoveryDataIPXNetwork;
			this.IPXAddress = discoveryDataIPXAddress;
			this.IPXServiceName = discoveryDataIPXServiceName;
			this.Manufacturer = discoveryDataManufacturer;
			this.Model = discoveryDataModel;
			this.SerialNumber = discoveryDataSerialNumber;
			this.ServiceTag = discoveryDataServiceTag;
			this.Firmware = discoveryDataFirmware;
			this.TimeZone = discoveryDataTimeZone;
			this.DNSName = discoveryDataDNSName;
			this.WebEnabled = discoveryDataWebEnabled;
			this.HttpsEnabled = discoveryDataHttpsEnabled;
			this.AdvFinisherInstalled = discoveryDataAdvFinisherInstalled;
			this.AdvFinisherProperties = discoveryDataAdvFinisherProperties;
			this.ScanInstalled = discoveryDataScanInstalled;
			this.ScanFileCapable = discoveryDataScanFileCapable;
			this.ScanEmailCapable = discoveryDataScanEmailCapable;
			this.ScanLanFaxCapable = discoveryDataScanLanFaxCapable;
			this.ScanIFaxCapable = discoveryDataScanIFaxCapable;
			this.FaxInstalled = discoveryDataFaxInstalled;
			this.FaxCapable = discoveryDataFaxCapable;
			this.FaxDescr = discoveryDataFaxDescr;
			this.FaxPhoneNumber = discoveryDataFaxPhoneNumber;
			this.FaxStatus = discoveryDataFaxStatus;
			this.TrapsInstalled = discoveryDataTrapsInstalled;
			this.TrapsCapable = discoveryDataTrapsCapable;
			this.TrapsErrorCode = discoveryDataTrapsErrorCode;
			this.DetailUsageCntSupported = discoveryDataDetailUsageCntSupported;
			this.LastDataRetrieval = discoveryDataLastDataRetrieval;
			this.ColorPPM = discoveryDataColorPPM;
			this.SubnetMask = discoveryDataSubnetMask;
			this.SubnetMaskCalc = discoveryDataSubnetMaskCalc;
			this.GatewayAddress = discoveryDataGatewayAddress;
			this.CustomerAssetNumber = discoveryDataCustomerAssetNumber;
			this.ObrefenAssetNumber = discoveryDataObrefenAssetNumber;
			this.UseSnmpV3 = discoveryDataUseSnmpV3;
			this.DiscoveryProtocol = discoveryDataDiscoveryProtocol;
			this.ScanStatus = discoveryDataScanStatus;
			this.ScanDescr = discoveryDataScanDescr;
			this.IpAddressSource = discoveryDataIpAddressSource;
			this.OldMacAddress = discoveryDataOldMacAddress;
			this.MacAddressChanged = discoveryDataMacAddressChanged;
			this.PrinterUID = discoveryDataPrinterUID;
			this.JBAConfigured = discoveryDataJBAConfigured;
			this.TimeOutCount = discoveryDataTimeOutCount;
			this.NicFirmware = discoveryDataNicFirmware;
			this.NicModel = discoveryDataNicModel;
			this.ActingAsRouter = discoveryDataActingAsRouter;
			this.IPv4 = discoveryDataIPv4;
			this.LastKnownIPv4 = discoveryDataLastKnownIPv4;
			this.IPv6 = discoveryDataIPv6;
			this.LastKnownIPv6 = discoveryDataLastKnownIPv6;
			this.IPv6Prefix = discoveryDataIPv6Prefix;
			this.IPv6NetworkAddress = discoveryDataIPv6NetworkAddress;
			this.FirmWareUpgradeEnabled = discoveryDataFirmWareUpgradeEnabled;
			this.BasicMeterReadDate = discoveryDataBasicMeterReadDate;
			this.PagePackPINCapable = discoveryDataPagePackPINCapable;
			this.PagePackPINEnabled = discoveryDataPagePackPINEnabled;
			this.PagePackPINService = discoveryDataPagePackPINService;
			this.DnsReverseLookupSucceeded = discoveryDataDnsReverseLookupSucceeded;
			this.FaxPhoneNumber2 = discoveryDataFaxPhoneNumber2;
			this.PrtLUIKeyboardLang = discoveryDataPrtLUIKeyboardLang;
			this.PrtAllowFeatureInstallationFile = discoveryDataPrtAollowFeatureInstallationFile;
			// These two values are assigned to the prtBillingConfiguration and
			// prtBillingImpressions members, not to the BillingConfiguration and
			// BillingImpressions names used in the parameter documentation.
			this.prtBillingConfiguration = discoveryDeviceBillingConfiguration;
			this.prtBillingImpressions = discoveryDeviceBillingImpressions;
			this.RemoteConsolePanelValue = discoveryRemoteConsolePanelValue;
			this.CloneFileEnabled = discoveryDataCloneFileEnabled;
			this.FirmwarePatchVersion = discoveryDataFirmwarePatchVersion;
		}
		
		#endregion 
		
		#region Static Methods

/// <summary>
/// A static method to create a <see cref="DiscoveryDataBase"/> instance
/// </summary>
/// <param name="discoveryDataIpAddressInt">The <see cref="IpAddressInt"/> for the <see cref="DiscoveryData"/> instance</param>
/// <param name="discoveryDataIpAddressDecimal">The <see cref="IpAddressDecimal"/> for the <see cref="DiscoveryData"/> instance</param>
/// <param name="discoveryDataDeviceType">The <see cref="DeviceType"/> for the <see cref="DiscoveryData"/> instance</param>
/// <param name="discoveryDataMACAddress">The <see cref="MACAddress"/> for the <see cref="DiscoveryData"/> instance</param>
/// <param name="discoveryDataSysDescr">The <see cref="SysDescr"/> for the <see cref="DiscoveryData"/> instance</param>
/// <param name="discoveryDataSysObjectID">The <see cref="SysObjectID"/> for the <see cref="DiscoveryData"/> instance</param>
/// <param name="discoveryDataSysName">The <see cref="SysName"/> for the <see cref="DiscoveryData"/> instance</param>
/// <param name="discoveryDataSysLocation">The <see cref="SysLocation"/> for the <see cref="DiscoveryData"/> instance</param>
/// <param name="discoveryDataSysContact">The <see cref="SysContact"/> for the <see cref="DiscoveryData"/> instance</param>
/// <param name="discoveryDataSysUptime">The <see cref="SysUptime"/> for the <see cref="DiscoveryData"/> instance</param>
/// <param name="discoveryDataHrDeviceStatus">The <see cref="HrDeviceStatus"/> for the <see cref="DiscoveryData"/> instance</param>
/// <param name="discoveryDataHrPrinterStatus">The <see cref="HrPrinterStatus"/> for the <see cref="DiscoveryData"/> instance</param>
/// <param name="discoveryDataHrPrinterDetectedErrorState">The <see cref="HrPrinterDetectedErrorState"/> for the <see cref="DiscoveryData"/> instance</param>
/// <param name="discoveryDataHrDeviceDescr">The <see cref="HrDeviceDescr"/> for the <see cref="DiscoveryData"/> instance</param>
/// <param name="discoveryDataHrDeviceIndex">The <see cref="HrDeviceIndex"/> for the <see cref="DiscoveryData"/> instance</param>
/// <param name="discoveryDataHrMemSize">The <see cref="HrMemSize"/> for the <see cref="DiscoveryData"/> instance</param>
/// <param name="discoveryDataFixedDiskPresent">The <see cref="FixedDiskPresent"/> for the <see cref="DiscoveryData"/> instance</param>
/// <param name="discoveryDataFixedDiskSize">The <see cref="FixedDiskSize"/> for the <see cref="DiscoveryData"/> instance</param>
/// <param name="discoveryDataDiscoveryDate">The <see cref="DiscoveryDate"/> for the <see cref="DiscoveryData"/> instance</param>
/// <param name="discoveryDataLastCommunication">The <see cref="LastCommunication"/> for the <see cref="DiscoveryData"/> instance</param>
/// <param name="discoveryDataGetCommunityString">The <see cref="GetCommunityString"/> for the <see cref="DiscoveryData"/> instance</param>
/// <param name="discoveryDataSetCommunityString">The <see cref="SetCommunityString"/> for the <see cref="DiscoveryData"/> instance</param>
/// <param name="discoveryDataTrapCommunityString">The <see cref="TrapCommunityString"/> for the <see cref="DiscoveryData"/> instance</param>
/// <param name="discoveryDataSubnet">The <see cref="Subnet"/> for the <see cref="DiscoveryData"/> instance</param>
/// <param name="discoveryDataHasBeenImported">The <see cref="HasBeenImported"/> for the <see cref="DiscoveryData"/> instance</param>
/// <param name="discoveryDataImportReason">The <see cref="ImportReason"/> for the <see cref="DiscoveryData"/> instance</param>
/// <param name="discoveryDataPostProcessReason">The <see cref="PostProcessReason"/> for the <see cref="DiscoveryData"/> instance</param>
/// <param name="discoveryDataColorSupport">The <see cref="ColorSupport"/> for the <see cref="DiscoveryData"/> instance</param>
/// <param name="discoveryDataPPM">The <see cref="PPM"/> for the <see cref="DiscoveryData"/> instance</param>
/// <param name="discoveryDataPageCount">The <see cref="PageCount"/> for the <see cref="DiscoveryData"/> instance</param>
/// <param name="discoveryDataPageCountUnit">The <see cref="PageCountUnit"/> for the <see cref="DiscoveryData"/> instance</param>
/// <param name="discoveryDataDuplexsupport">The <see cref="Duplexsupport"/> for the <see cref="DiscoveryData"/> instance</param>
/// <param name="discoveryDataPrtMibLang">The <see cref="PrtMibLang"/> for the <see cref="DiscoveryData"/> instance</param>
/// <param name="discoveryDataPrtMibCountry">The <see cref="PrtMibCountry"/> for the <see cref="DiscoveryData"/> instance</param>
/// <param name="discoveryDataPrtConsoleLang">The <see cref="PrtConsoleLang"/> for the <see cref="DiscoveryData"/> instance</param>
/// <param name="discoveryDataPrtConsoleCountry">The <see cref="PrtConsoleCountry"/> for the <see cref="DiscoveryData"/> instance</param>
/// <param name="discoveryDataPrtPowerOnCnt">The <see cref="PrtPowerOnCnt"/> for the <see cref="DiscoveryData"/> instance</param>
/// <param name="discoveryDataPrtMarkerMarkTech">The <see cref="PrtMarkerMarkTech"/> for the <see cref="DiscoveryData"/> instance</param>
/// <param name="discoveryDataIfDescr">The <see cref="IfDescr"/> for the <see cref="DiscoveryData"/> instance</param>
/// <param name="discoveryDataIPXNetwork">The <see cref="IPXNetwork"/> for the <see cref="DiscoveryData"/> instance</param>
/// <param name="discoveryDataIPXAddress">The <see cref="IPXAddress"/> for the <see cref="DiscoveryData"/> instance</param>
/// <param name="discoveryDataIPXServiceName">The <see cref="IPXServiceName"/> for the <see cref="DiscoveryData"/> instance</param>
/// <param name="discoveryDataManufacturer">The <see cref="Manufacturer"/> for the <see cref="DiscoveryData"/> instance</param>
/// <param name="discoveryDataModel">The <see cref="Model"/> for the <see cref="DiscoveryData"/> instance</param>
/// <param name="discoveryDataSerialNumber">The <see cref="SerialNumber"/> for the <see cref="DiscoveryData"/> instance</param>
/// <param name="discoveryDataServiceTag">The <see cref="ServiceTag"/> for the <see cref="DiscoveryData"/> instance</param>
/// <param name="discoveryDataFirmware">The <see cref="Firmware"/> for the <see cref="DiscoveryData"/> instance</param>
/// <param name="discoveryDataTimeZone">The <see cref="TimeZone"/> for the <see cref="DiscoveryData"/> instance</param>
/// <param name="discoveryDataDNSName">The <see cref="DNSName"/> for the <see cref="DiscoveryData"/> instance</param>
/// <param name="discoveryDataWebEnabled">The <see cref="WebEnabled"/> for the <see cref="DiscoveryData"/> instance</param>
/// <param name="discoveryDataHttpsEnabled">The <see cref="HttpsEnabled"/> for the <see cref="DiscoveryData"/> instance</param>
/// <param name="discoveryDataAdvFinisherInstalled">The <see cref="AdvFinisherInstalled"/> for the <see cref="DiscoveryData"/> instance</param>
/// <param name="discoveryDataAdvFinisherProperties">The <see cref="AdvFinisherProperties"/> for the <see cref="DiscoveryData"/> instance</param>
/// <param name="discoveryDataScanInstalled">The <see cref="ScanInstalled"/> for the <see cref="DiscoveryData"/> instance</param>
/// <param name="discoveryDataScanFileCapable">The <see cref="ScanFileCapable"/> for the <see cref="DiscoveryData"/> instance</param>
/// <param name="discoveryDataScanEmailCapable">The <see cref="ScanEmailCapable"/> for the <see cref="DiscoveryData"/> instance</param>
/// <param name="discoveryDataScanLanFaxCapable">The <see cref="ScanLanFaxCapable"/> for the <see cref="DiscoveryData"/> instance</param>
/// <param name="discoveryDataScanIFaxCapable">The <see cref="ScanIFaxCapable"/> for the <see cref="DiscoveryData"/> instance</param>
/// <param name="discoveryDataFaxInstalled">The <see cref="FaxInstalled"/> for the <see cref="DiscoveryData"/> instance</param>
/// <param name="discoveryDataFaxCapable">The <see cref="FaxCapable"/> for the <see cref="DiscoveryData"/> instance</param>
/// <param name="discoveryDataFaxDescr">The <see cref="FaxDescr"/> for the <see cref="DiscoveryData"/> instance</param>
/// <param name="discoveryDataFaxPhoneNumber">The <see cref="FaxPhoneNumber"/> for the <see cref="DiscoveryData"/> instance</param>
/// <param name="discoveryDataFaxStatus">The <see cref="FaxStatus"/> for the <see cref="DiscoveryData"/> instance</param>
/// <param name="discoveryDataTrapsInstalled">The <see cref="TrapsInstalled"/> for the <see cref="DiscoveryData"/> instance</param>
/// <param name="discoveryDataTrapsCapable">The <see cref="TrapsCapable"/> for the <see cref="DiscoveryData"/> instance</param>
/// <param name="discoveryDataTrapsErrorCode">The <see cref="TrapsErrorCode"/> for the <see cref="DiscoveryData"/> instance</param>
/// <param name="discoveryDataDetailUsageCntSupported">The <see cref="DetailUsageCntSupported"/> for the <see cref="DiscoveryData"/> instance</param>
/// <param name="discoveryDataLastDataRetrieval">The <see cref="LastDataRetrieval"/> for the <see cref="DiscoveryData"/> instance</param>
/// <param name="discoveryDataColorPPM">The <see cref="ColorPPM"/> for the <see cref="DiscoveryData"/> instance</param>
/// <param name="discoveryDataSubnetMask">The <see cref="SubnetMask"/> for the <see cref="DiscoveryData"/> instance</param>
/// <param name="discoveryDataSubnetMaskCalc">The <see cref="SubnetMaskCalc"/> for the <see cref="DiscoveryData"/> instance</param>
/// <param name="discoveryDataGatewayAddress">The <see cref="GatewayAddress"/> for the <see cref="DiscoveryData"/> instance</param>
/// <param name="discoveryDataCustomerAssetNumber">The <see cref="CustomerAssetNumber"/> for the <see cref="DiscoveryData"/> instance</param>
/// <param name="discoveryDataObrefenAssetNumber">The <see cref="ObrefenAssetNumber"/> for the <see cref="DiscoveryData"/> instance</param>
/// <param name="discoveryDataUseSnmpV3">The <see cref="UseSnmpV3"/> for the <see cref="DiscoveryData"/> instance</param>
/// <param name="discoveryDataDiscoveryProtocol">The <see cref="DiscoveryProtocol"/> for the <see cref="DiscoveryData"/> instance</param>
/// <param name="discoveryDataScanStatus">The <see cref="ScanStatus"/> for the <see cref="DiscoveryData"/> instance</param>
/// <param name="discoveryDataScanDescr">The <see cref="ScanDescr"/> for the <see cref="DiscoveryData"/> instance</param>
/// <param name="discoveryDataIpAddressSource">The <see cref="IpAddressSource"/> for the <see cref="DiscoveryData"/> instance</param>
/// <param name="discoveryDataOldMacAddress">The <see cref="OldMacAddress"/> for the <see cref="DiscoveryData"/> instance</param>
/// <param name="discoveryDataMacAddressChanged">The <see cref="MacAddressChanged"/> for the <see cref="DiscoveryData"/> instance</param>
/// <param name="discoveryDataPrinterUID">The <see cref="PrinterUID"/> for the <see cref="DiscoveryData"/> instance</param>
/// <param name="discoveryDataJBAConfigured">The <see cref="JBAConfigured"/> for the <see cref="DiscoveryData"/> instance</param>
/// <param name="discoveryDataTimeOutCount">The <see cref="TimeOutCount"/> for the <see cref="DiscoveryData"/> instance</param>
/// <param name="discoveryDataNicFirmware">The <see cref="NicFirmware"/> for the <see cref="DiscoveryData"/> instance</param>
/// <param name="discoveryDataNicModel">The <see cref="NicModel"/> for the <see cref="DiscoveryData"/> instance</param>
/// <param name="discoveryDataActingAsRouter">The <see cref="ActingAsRouter"/> for the <see cref="DiscoveryData"/> instance</param>
/// <param name="discoveryDataIPv4">The <see cref="IPv4"/> for the <see cref="DiscoveryData"/> instance</param>
/// <param name="discoveryDataLastKnownIPv4">The <see cref="LastKnownIPv4"/> for the <see cref="DiscoveryData"/> instance</param>
/// <param name="discoveryDataIPv6">The <see cref="IPv6"/> for the <see cref="DiscoveryData"/> instance</param>
/// <param name="discoveryDataLastKnownIPv6">The <see cref="LastKnownIPv6"/> for the <see cref="DiscoveryData"/> instance</param>
/// <param name="discoveryDataIPv6Prefix">The <see cref="IPv6Prefix"/> for the <see cref="DiscoveryData"/> instance</param>
/// <param name="discoveryDataIPv6NetworkAddress">The <see cref="IPv6NetworkAddress"/> for the <see cref="DiscoveryData"/> instance</param>
/// <param name="discoveryDataFirmWareUpgradeEnabled">The <see cref="FirmWareUpgradeEnabled"/> for the <see cref="DiscoveryData"/> instance</param>
/// <param name="discoveryDataBasicMeterReadDate">The <see cref="BasicMeterReadDate"/> for the <see cref="DiscoveryData"/> instance</param>
/// <param name="discoveryDataPagePackPINCapable">The <see cref="PagePackPINCapable"/> for the <see cref="DiscoveryData"/> instance</param>
/// <param name="discoveryDataPagePackPINEnabled">The <see cref="PagePackPINEnabled"/> for the <see cref="DiscoveryData"/> instance</param>
/// <param name="discoveryDataPagePackPINService">The <see cref="PagePackPINService"/> for the <see cref="DiscoveryData"/> instance</param>
/// <param name="discoveryDataDnsReverseLookupSucceeded">The <see cref="DnsReverseLookupSucceeded"/> for the <see cref="DiscoveryData"/> instance</param>
/// <param name="discoveryDataFaxPhoneNumber2">The <see cref="FaxPhoneNumber2"/> for the <see cref="DiscoveryData"/> instance</param>
/// <param name="discoveryDataPrtLUIKeyboardLang">The <see cref="PrtLUIKeyboardLang"/> for the <see cref="DiscoveryData"/> instance</param>
/// <param name="discoveryDataPrtAollowFeatureInstallationFile">The <see cref="PrtAllowFeatureInstallationFile"/> for the <see cref="DiscoveryData"/> instance</param>
/// <param name="discoveryDeviceBillingConfiguration">The <see cref="BillingConfiguration"/> for the <see cref="DiscoveryData"/> instance</param>
/// <param name="discoveryDeviceBillingImpressions">The <see cref="BillingImpressions"/> for the <see cref="DiscoveryData"/> instance</param>
/// <param name="discoveryRemoteConsolePanelValue">The <see cref="RemoteConsolePanelValue"/> for the <see cref="DiscoveryData"/> instance</param>
/// <param name="discoveryDataCloneFileEnabled">The <see cref="CloneFileEnabled"/> for the <see cref="DiscoveryData"/> instance</param>
/// <param name="discoveryDataFirmwarePatchVersion">The <see cref="FirmwarePatchVersion"/> for the <see cref="DiscoveryData"/> instance</param>
/// <returns>An instance of <see cref="DiscoveryDataBase"/> class.</returns>
		public static DiscoveryData CreateDiscoveryData(byte[] discoveryDataIpAddressInt, string discoveryDataIpAddressDecimal, int discoveryDataDeviceType, string discoveryDataMACAddress, string discoveryDataSysDescr, string discoveryDataSysObjectID, string discoveryDataSysName, string discoveryDataSysLocation, string discoveryDataSysContact, Nullable<DateTime> discoveryDataSysUptime, Nullable<int> discoveryDataHrDeviceStatus, Nullable<int> discoveryDataHrPrinterStatus, Nullable<int> discoveryDataHrPrinterDetectedErrorState, string discoveryDataHrDeviceDescr, Nullable<int> discoveryDataHrDeviceIndex, int discoveryDataHrMemSize, int discoveryDataFixedDiskPresent, long discoveryDataFixedDiskSize, Nullable<DateTime> discoveryDataDiscoveryDate, Nullable<DateTime> discoveryDataLastCommunication, string discoveryDataGetCommunityString, string discoveryDataSetCommunityString, string discoveryDataTrapCommunityString, string discoveryDataSubnet, bool discoveryDataHasBeenImported, int discoveryDataImportReason, int discoveryDataPostProcessReason, int discoveryDataColorSupport, int discoveryDataPPM, long discoveryDataPageCount, int discoveryDataPageCountUnit, int discoveryDataDuplexsupport, string discoveryDataPrtMibLang, string discoveryDataPrtMibCountry, string discoveryDataPrtConsoleLang, string discoveryDataPrtConsoleCountry, long discoveryDataPrtPowerOnCnt, int discoveryDataPrtMarkerMarkTech, string discoveryDataIfDescr, string discoveryDataIPXNetwork, string discoveryDataIPXAddress, string discoveryDataIPXServiceName, Nullable<int> discoveryDataManufacturer, string discoveryDataModel, string discoveryDataSerialNumber, string discoveryDataServiceTag, string discoveryDataFirmware, string discoveryDataTimeZone, string discoveryDataDNSName, int discoveryDataWebEnabled, int discoveryDataHttpsEnabled, int discoveryDataAdvFinisherInstalled, Nullable<int> discoveryDataAdvFinisherProperties, int discoveryDataScanInstalled, int discoveryDataScanFileCapable, int discoveryDataScanEmailCapable, int discoveryDataScanLanFaxCapable, int discoveryDataScanIFaxCapable, int discoveryDataFaxInstalled, int discoveryDataFaxCapable, string discoveryDataFaxDescr, string discoveryDataFaxPhoneNumber, Nullable<int> discoveryDataFaxStatus, int discoveryDataTrapsInstalled, int discoveryDataTrapsCapable, int discoveryDataTrapsErrorCode, int discoveryDataDetailUsageCntSupported, Nullable<DateTime> discoveryDataLastDataRetrieval, Nullable<int> discoveryDataColorPPM, string discoveryDataSubnetMask, Nullable<bool> discoveryDataSubnetMaskCalc, string discoveryDataGatewayAddress, string discoveryDataCustomerAssetNumber, string discoveryDataObrefenAssetNumber, Nullable<bool> discoveryDataUseSnmpV3, Nullable<int> discoveryDataDiscoveryProtocol, Nullable<int> discoveryDataScanStatus, string discoveryDataScanDescr, int discoveryDataIpAddressSource, string discoveryDataOldMacAddress, bool discoveryDataMacAddressChanged, Guid discoveryDataPrinterUID, int discoveryDataJBAConfigured, long discoveryDataTimeOutCount, string discoveryDataNicFirmware, string discoveryDataNicModel, Nullable<int> discoveryDataActingAsRouter, string discoveryDataIPv4, string discoveryDataLastKnownIPv4, string discoveryDataIPv6, string discoveryDataLastKnownIPv6, int discoveryDataIPv6Prefix, string discoveryDataIPv6NetworkAddress, int discoveryDataFirmWareUpgradeEnabled, Nullable<DateTime> discoveryDataBasicMeterReadDate, int discoveryDataPagePackPINCapable, int discoveryDataPagePackPINEnabled, int discoveryDataPagePackPINService, Nullable<bool> discoveryDataDnsReverseLookupSucceeded, string discoveryDataFaxPhoneNumber2, string discoveryDataPrtLUIKeyboardLang, int discoveryDataPrtAollowFeatureInstallationFile, int discoveryDeviceBillingConfiguration, int discoveryDeviceBillingImpressions, int discoveryRemoteConsolePanelValue, int discoveryDataCloneFileEnabled, string discoveryDataFirmwarePatchVersion)
		{
			// The factory builds a DiscoveryData through its parameterless constructor, then sets
			// every value through the properties. Each assignment therefore runs the same setter
			// logic as the full constructor, and the caller gets back the derived type.
			DiscoveryData newDiscoveryData = new DiscoveryData();
			newDiscoveryData.IpAddressInt = discoveryDataIpAddressInt;
			newDiscoveryData.IpAddressDecimal = discoveryDataIpAddressDecimal;
			newDiscoveryData.DeviceType = discoveryDataDeviceType;
			newDiscoveryData.MACAddress = discoveryDataMACAddress;
			newDiscoveryData.SysDescr = discoveryDataSysDescr;
			newDiscoveryData.SysObjectID = discoveryDataSysObjectID;
			newDiscoveryData.SysName = discoveryDataSysName;
			newDiscoveryData.SysLocation = discoveryDataSysLocation;
			newDiscoveryData.SysContact = discoveryDataSysContact;
			newDiscoveryData.SysUptime = discoveryDataSysUptime;
			newDiscoveryData.HrDeviceStatus = discoveryDataHrDeviceStatus;
			newDiscoveryData.HrPrinterStatus = discoveryDataHrPrinterStatus;
			newDiscoveryData.HrPrinterDetectedErrorState = discoveryDataHrPrinterDetectedErrorState;
			newDiscoveryData.HrDeviceDescr = discoveryDataHrDeviceDescr;
			newDiscoveryData.HrDeviceIndex = discoveryDataHrDeviceIndex;
			newDiscoveryData.HrMemSize = discoveryDataHrMemSize;
			newDiscoveryData.FixedDiskPresent = discoveryDataFixedDiskPresent;
			newDiscoveryData.FixedDiskSize = discoveryDataFixedDiskSize;
			newDiscoveryData.DiscoveryDate = discoveryDataDiscoveryDate;
			newDiscoveryData.LastCommunication = discoveryDataLastCommunication;
			newDiscoveryData.GetCommunityString = discoveryDataGetCommunityString;
			newDiscoveryData.SetCommunityString = discoveryDataSetCommunityString;
			newDiscoveryData.TrapCommunityString = discoveryDataTrapCommunityString;
			newDiscoveryData.Subnet = discoveryDataSubnet;
			newDiscoveryData.HasBeenImported = discoveryDataHasBeenImported;
			newDiscoveryData.ImportReason = discoveryDataImportReason;
			newDiscoveryData.PostProcessReason = discoveryDataPostProcessReason;
			newDiscoveryData.ColorSupport = discoveryDataColorSupport;
			newDiscoveryData.PPM = discoveryDataPPM;
			newDiscoveryData.PageCount = discoveryDataPageCount;
			newDiscoveryData.PageCountUnit = discoveryDataPageCountUnit;
			newDiscoveryData.Duplexsupport = discoveryDataDuplexsupport;
			newDiscoveryData.PrtMibLang = discoveryDataPrtMibLang;
			newDiscoveryData.PrtMibCountry = discoveryDataPrtMibCountry;
			newDiscoveryData.PrtConsoleLang = discoveryDataPrtConsoleLang;
			newDiscoveryData.PrtConsoleCountry = discoveryDataPrtConsoleCountry;
			newDiscoveryData.PrtPowerOnCnt = discoveryDataPrtPowerOnCnt;
			newDiscoveryData.PrtMarkerMarkTech = discoveryDataPrtMarkerMarkTech;
			newDiscoveryData.IfDescr = discoveryDataIfDescr;
			newDiscoveryData.IPXNetwork = discoveryDataIPXNetwork;
			newDiscoveryData.IPXAddress = discoveryDataIPXAddress;
			newDiscoveryData.IPXServiceName = discoveryDataIPXServiceName;
			newDiscoveryData.Manufacturer = discoveryDataManufacturer;
			newDiscoveryData.Model = discoveryDataModel;
			newDiscoveryData.SerialNumber = discoveryDataSerialNumber;
			newDiscoveryData.ServiceTag = discoveryDataServiceTag;
			newDiscoveryData.Firmware = discoveryDataFirmware;
			newDiscoveryData.TimeZone = discoveryDataTimeZone;
			newDiscoveryData.DNSName = discoveryDataDNSName;
			newDiscoveryData.WebEnabled = discoveryDataWebEnabled;
			newDiscoveryData.HttpsEnabled = discoveryDataHttpsEnabled;
			newDiscoveryData.AdvFinisherInstalled = discoveryDataAdvFinisherInstalled;
			newDiscoveryData.AdvFinisherProperties = discoveryDataAdvFinisherProperties;
			newDiscoveryData.ScanInstalled = discoveryDataScanInstalled;
			newDiscoveryData.ScanFileCapable = discoveryDataScanFileCapable;
			newDiscoveryData.ScanEmailCapable = discoveryDataScanEmailCapable;
			newDiscoveryData.ScanLanFaxCapable = discoveryDataScanLanFaxCapable;
			newDiscoveryData.ScanIFaxCapable = discoveryDataScanIFaxCapable;
			newDiscoveryData.FaxInstalled = discoveryDataFaxInstalled;
			newDiscoveryData.FaxCapable = discoveryDataFaxCapable;
			newDiscoveryData.FaxDescr = discoveryDataFaxDescr;
			newDiscoveryData.FaxPhoneNumber = discoveryDataFaxPhoneNumber;
			newDiscoveryData.FaxStatus = discoveryDataFaxStatus;
			newDiscoveryData.TrapsInstalled = discoveryDataTrapsInstalled;
			newDiscoveryData.TrapsCapable = discoveryDataTrapsCapable;
			newDiscoveryData.TrapsErrorCode = discoveryDataTrapsErrorCode;
			newDiscoveryData.DetailUsageCntSupported = discoveryDataDetailUsageCntSupported;
			newDiscoveryData.LastDataRetrieval = discoveryDataLastDataRetrieval;
			newDiscoveryData.ColorPPM = discoveryDataColorPPM;
			newDiscoveryData.SubnetMask = discoveryDataSubnetMask;
			newDiscoveryData.SubnetMaskCalc = discoveryDataSubnetMaskCalc;
			newDiscoveryData.GatewayAddress = discoveryDataGatewayAddress;
			newDiscoveryData.CustomerAssetNumber = discoveryDataCustomerAssetNumber;
			newDiscoveryData.ObrefenAssetNumber = discoveryDataObrefenAssetNumber;
			newDiscoveryData.UseSnmpV3 = discoveryDataUseSnmpV3;
			newDiscoveryData.DiscoveryProtocol = discoveryDataDiscoveryProtocol;
			newDiscoveryData.ScanStatus = discoveryDataScanStatus;
			newDiscoveryData.ScanDescr = discoveryDataScanDescr;
			newDiscoveryData.IpAddressSource = discoveryDataIpAddressSource;
			newDiscoveryData.OldMacAddress = discoveryDataOldMacAddress;
			newDiscoveryData.MacAddressChanged = discoveryDataMacAddressChanged;
			newDiscoveryData.PrinterUID = discoveryDataPrinterUID;
			newDiscoveryData.JBAConfigured = discoveryDataJBAConfigured;
			newDiscoveryData.TimeOutCount = discoveryDataTimeOutCount;
			newDiscoveryData.NicFirmware = discoveryDataNicFirmware;
			newDiscoveryData.NicModel = discoveryDataNicModel;
			newDiscoveryData.ActingAsRouter = discoveryDataActingAsRouter;
			newDiscoveryData.IPv4 = discoveryDataIPv4;
			newDiscoveryData.LastKnownIPv4 = discoveryDataLastKnownIPv4;
			newDiscoveryData.IPv6 = discoveryDataIPv6;
			newDiscoveryData.LastKnownIPv6 = discoveryDataLastKnownIPv6;
			newDiscoveryData.IPv6Prefix = discoveryDataIPv6Prefix;
			newDiscoveryData.IPv6NetworkAddress = discoveryDataIPv6NetworkAddress;
			newDiscoveryData.FirmWareUpgradeEnabled = discoveryDataFirmWareUpgradeEnabled;
			newDiscoveryData.BasicMeterReadDate = discoveryDataBasicMeterReadDate;
			newDiscoveryData.PagePackPINCapable = discoveryDataPagePackPINCapable;
			newDiscoveryData.PagePackPINEnabled = discoveryDataPagePackPINEnabled;
			newDiscoveryData.PagePackPINService = discoveryDataPagePackPINService;
			newDiscoveryData.DnsReverseLookupSucceeded = discoveryDataDnsReverseLookupSucceeded;
			newDiscoveryData.FaxPhoneNumber2 = discoveryDataFaxPhoneNumber2;
			newDiscoveryData.PrtLUIKeyboardLang = discoveryDataPrtLUIKeyboardLang;
			newDiscoveryData.PrtAllowFeatureInstallationFile = discoveryDataPrtAollowFeatureInstallationFile;
			// As in the constructor, these two values go to the prtBilling members and not to the
			// properties named in the documentation.
			newDiscoveryData.prtBillingConfiguration = discoveryDeviceBillingConfiguration;
			newDiscoveryData.prtBillingImpressions = discoveryDeviceBillingImpressions;
			newDiscoveryData.RemoteConsolePanelValue = discoveryRemoteConsolePanelValue;
			newDiscoveryData.CloneFileEnabled = discoveryDataCloneFileEnabled;
			newDiscoveryData.FirmwarePatchVersion = discoveryDataFirmwarePatchVersion;
			return newDiscoveryData;
		}
		#endregion	
			
		#region Data Properites
		
		/// <summary>
		/// Fires the <see cref="ColumnChanging"/> event.
		/// </summary>
		/// <param name='column'>The column being changed</param>
		public void OnColumnChanging(DiscoveryDataColumn column)
		{
			// Raises ColumnChanging with a null value. Handlers that read the value from the event
			// arguments get null here, not the column's current value.
			this.OnColumnChanging(column, null);
		}
		
		/// <summary>
		/// Fires the <see cref="ColumnChanged"/> event.
		/// </summary>
		/// <param name='column'>The column that was changed</param>
		public void OnColumnChanged(DiscoveryDataColumn column)
		{
			// Raises ColumnChanged with a null value, so handlers cannot read the new value from
			// the arguments. OnEntityChanged still runs unless events are suppressed.
			this.OnColumnChanged(column, null);
		}
		
		/// <summary>
		/// Fires the <see cref="ColumnChanging"/> event.
		/// </summary>
		/// <param name='column'>The column being changed</param>
		/// <param name='value'>The current value of the column</param>
		public void OnColumnChanging(DiscoveryDataColumn column, object value)
		{
			// Stop tracking changes
			if (IsEntityTracked && EntityState != EntityState.Added && !EntityManager.TrackChangedEntities)
			{
				// This runs before the SuppressEntityEvents check. So a tracked record that is not
				// in the Added state leaves the EntityManager whenever a column is about to
				// change, even when events are suppressed. The only exception is when the manager
				// is set to track changed entities. Added records stay tracked.
				EntityManager.StopTracking(EntityTrackingKey);
			}
			
			// With events suppressed, no ColumnChanging handler runs. The tracking step above has
			// already happened by this point.
			if (SuppressEntityEvents)
			{
				return;
			}
			
			// handle event
			DiscoveryDataEventHandler handler = ColumnChanging;
			
			if (handler != null)
			{
				// The setters pass the column's current value here, before they overwrite it. In
				// the ColumnChanging event the value is therefore the old value, and in
				// ColumnChanged it is the new one.
				handler(this, new DiscoveryDataEventArgs(column, value));
			}
		}
		
		/// <summary>
		/// Fires the <see cref="ColumnChanged"/> event.
		/// </summary>
		/// <param name='column'>The column that was changed</param>
		/// <param name='value'>The value of the changed column</param>
		public void OnColumnChanged(DiscoveryDataColumn column, object value)
		{
			// Suppression skips both the ColumnChanged handlers and OnEntityChanged. A suppressed
			// change therefore does not raise the general change notification either. The state
			// change made by the setter still happens.
			if (SuppressEntityEvents)
			{
				return;
			}
			
			// The delegate is copied to a local for the same reason as in OnColumnChanging.
			DiscoveryDataEventHandler handler = ColumnChanged;
			if (handler != null)
			{
				handler(this, new DiscoveryDataEventArgs(column, value));
			}
			
			// OnEntityChanged runs after all ColumnChanged handlers have returned, so those
			// handlers see the new value before the general change notification goes out.
			this.OnEntityChanged();
		}

		
		/// <summary>
		/// Gets or sets the PrimKey property.
		/// </summary>
		/// <value>This type is int</value>
		[ReadOnlyAttribute(false)]
		[DescriptionAttribute("")]
		[BindableAttribute(BindableSupport.Yes)]
		[DataObjectField(true, true, false)]
		public virtual System.Int32 PrimKey
		{
		    // The getter returns the stored value directly and has no side effects.
		    get { return entityData.PrimKey; }
			set
			{	if (entityData.PrimKey == value)
					return;
			
                // The old key goes to ColumnChanging before anything is written. Handlers can
                // still read the previous PrimKey from the record at that point.
                this.OnColumnChanging(DiscoveryDataColumn.PrimKey, entityData.PrimKey);
				entityData.PrimKey = value;
				// The key object has to match the column. If this line were skipped, code that
				// looks the record up by its EntityId would still find the old key.
				this.EntityId.PrimKey = value;
				
                // Only Unchanged becomes Changed. A record in the Added state keeps that state, so
                // a new row is still saved as an insert after further edits.
                if (EntityState == EntityState.Unchanged)
                {
                    EntityState = EntityState.Changed;
                }
                // After the write, the value passed to ColumnChanged is the new value.
                this.OnColumnChanged(DiscoveryDataColumn.PrimKey, entityData.PrimKey);
				// PropertyChanged is raised outside the SuppressEntityEvents check in this class,
				// so data binding is notified even when the column events are suppressed.
				this.OnPropertyChanged("PrimKey");
			}
		}

		/// <summary>
		/// Gets or sets the IpAddressInt property.
		/// </summary>
		/// <value>This type is image.
		/// </value>
		[DescriptionAttribute("")]
		[BindableAttribute(BindableSupport.Yes)]
		[DataObjectField(false, false, true)]
		public virtual System.Byte[] IpAddressInt
		{
		    get { return entityData.IpAddressInt; }
			set
			{	if (entityData.IpAddressInt == value)
					return;
			
                // The old array reference goes to ColumnChanging before it is replaced.
                this.OnColumnChanging(DiscoveryDataColumn.IpAddressInt, entityData.IpAddressInt);
				entityData.IpAddressInt = value;
				
                // Only Unchanged becomes Changed, as in every setter, so Added and other states
                // are kept.
                if (EntityState == EntityState.Unchanged)
                {
                    EntityState = EntityState.Changed;
                }
                this.OnColumnChanged(DiscoveryDataColumn.IpAddressInt, entityData.IpAddressInt);
				this.OnPropertyChanged("IpAddressInt");
			}
		}

		/// <summary>
		/// Gets or sets the IpAddressDecimal property.
		/// </summary>
		/// <value>This type is nvarchar.
		/// The maximum length is 39.
		/// </value>
		[DescriptionAttribute("")]
		[BindableAttribute(BindableSupport.Yes)]
		[DataObjectField(false, false, true, 39)]
		public virtual System.String IpAddressDecimal
		{
		    get { return entityData.IpAddressDecimal; }
			set
			{	if (entityData.IpAddressDecimal == value)
					return;
			
                // The attribute declares a maximum length of 39, but the setter does not check it.
                // A longer string is stored in entityData as it is.
                this.OnColumnChanging(DiscoveryDataColumn.IpAddressDecimal, entityData.IpAddressDecimal);
				entityData.IpAddressDecimal = value;
				
                if (EntityState == EntityState.Unchanged)
                {
                    EntityState = EntityState.Changed;
                }
                this.OnColumnChanged(DiscoveryDataColumn.IpAddressDecimal, entityData.IpAddressDecimal);
				this.OnPropertyChanged("IpAddressDecimal");
			}
		}

		/// <summary>
		/// Gets or sets the DeviceType property.
		/// </summary>
		/// <value>This type is int</value>
		[DescriptionAttribute("")]
		[BindableAttribute(BindableSupport.Yes)]
		[DataObjectField(false, false, false)]
		public virtual System.Int32 DeviceType
		{
		    get { return entityData.DeviceType; }
			set
			{	if (entityData.DeviceType == value)
					return;
			
                // The current DeviceType is boxed into the event arguments as the old value.
                this.OnColumnChanging(DiscoveryDataColumn.DeviceType, entityData.DeviceType);
				entityData.DeviceType = value;
				
                if (EntityState == EntityState.Unchanged)
                {
                    EntityState = EntityState.Changed;
                }
                this.OnColumnChanged(DiscoveryDataColumn.DeviceType, entityData.DeviceType);
				this.OnPropertyChanged("DeviceType");
			}
		}

		/// <summary>
		/// Gets or sets the MACAddress property.
		/// </summary>
		/// <value>This type is nvarchar.
		/// The maximum length is 12.
		/// </value>
		[DescriptionAttribute("")]
		[BindableAttribute(BindableSupport.Yes)]
		[DataObjectField(false, false, true, 12)]
		public virtual System.String MACAddress
		{
		    get { return entityData.MACAddress; }
			set
			{	if (entityData.MACAddress == value)
					return;
			
                // The maximum length of 12 appears only in the DataObjectField attribute. This
                // setter does not enforce it.
                this.OnColumnChanging(DiscoveryDataColumn.MACAddress, entityData.MACAddress);
				entityData.MACAddress = value;
				
                if (EntityState == EntityState.Unchanged)
                {
                    EntityState = EntityState.Changed;
                }
                this.OnColumnChanged(DiscoveryDataColumn.MACAddress, entityData.MACAddress);
				this.OnPropertyChanged("MACAddress");
			}
		}

		/// <summary>
		/// Gets or sets the SysDescr property.
		/// </summary>
		/// <value>This type is nvarchar.
		/// The maximum length is 255.
		/// </value>
		[DescriptionAttribute("")]
		[BindableAttribute(BindableSupport.Yes)]
		[DataObjectField(false, false, true, 255)]
		public virtual System.String SysDescr
		{
		    get { return entityData.SysDescr; }
			set
			{	if (entityData.SysDescr == value)
					return;
			
                // ColumnChanging receives the previous SysDescr so that a handler can compare it
                // with the value being set.
                this.OnColumnChanging(DiscoveryDataColumn.SysDescr, entityData.SysDescr);
				entityData.SysDescr = value;
				
                if (EntityState == EntityState.Unchanged)
                {
                    EntityState = EntityState.Changed;
                }
                this.OnColumnChanged(DiscoveryDataColumn.SysDescr, entityData.SysDescr);
				this.OnPropertyChanged("SysDescr");
			}
		}

		/// <summary>
		/// Gets or sets the SysObjectID property.
		/// </summary>
		/// <value>This type is nvarchar.
		/// The maximum length is 255.
		/// </value>
		[DescriptionAttribute("")]
		[BindableAttribute(BindableSupport.Yes)]
		[DataObjectField(false, false, true, 255)]
		public virtual System.String SysObjectID
		{
		    get { return entityData.SysObjectID; }
			set
			{	if (entityData.SysObjectID == value)
					return;
			
                // The old value goes to ColumnChanging, and the new value goes to ColumnChanged
                // after the write.
                this.OnColumnChanging(DiscoveryDataColumn.SysObjectID, entityData.SysObjectID);
				entityData.SysObjectID = value;
				
                if (EntityState == EntityState.Unchanged)
                {
                    EntityState = EntityState.Changed;
                }
                this.OnColumnChanged(DiscoveryDataColumn.SysObjectID, entityData.SysObjectID);
				this.OnPropertyChanged("SysObjectID");
			}
		}

		/// <summary>
		/// Gets or sets the SysName property.
		/// </summary>
		/// <value>This type is nvarchar.
		/// The maximum length is 255.
		/// </value>
		[DescriptionAttribute("")]
		[BindableAttribute(BindableSupport.Yes)]
		[DataObjectField(false, false, true, 255)]
		public virtual System.String SysName
		{
		    get { return entityData.SysName; }
			set
			{	if (entityData.SysName == value)
					return;
			
                // The old SysName is passed before the write.
                this.OnColumnChanging(DiscoveryDataColumn.SysName, entityData.SysName);
				entityData.SysName = value;
				
                if (EntityState == EntityState.Unchanged)
                {
                    EntityState = EntityState.Changed;
                }
                this.OnColumnChanged(DiscoveryDataColumn.SysName, entityData.SysName);
				this.OnPropertyChanged("SysName");
			}
		}

		/// <summary>
		/// Gets or sets the SysLocation property.
		/// </summary>
		/// <value>This type is nvarchar.
		/// The maximum length is 255.
		/// </value>
		[DescriptionAttribute("")]
		[BindableAttribute(BindableSupport.Yes)]
		[DataObjectField(false, false, true, 255)]
		public virtual System.String SysLocation
		{
		    get { return entityData.SysLocation; }
			set
			{	if (entityData.SysLocation == value)
					return;
			
                // The old SysLocation is passed before the write. The state update and
                // notifications that follow match the other setters.
                this.OnColumnChanging(DiscoveryDataColumn.SysLocation, entityData.SysLocation);
				entityData.SysLocation = value;
				
                if (EntityState == EntityState.Unchanged)
                {
                    EntityState = EntityState.Changed;
                }
                // ColumnChanged carries the new SysLocation. OnPropertyChanged follows it,
                // regardless of suppression.
                this.OnColumnChanged(DiscoveryDataColumn.SysLocation, entityData.SysLocation);
				this.OnPropertyChanged("SysLocation");
			}
		}
		#endregion		
	}//End of class
} //End of namespace
