using System;
using System.ComponentModel;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	public abstract partial class DiscoveryDataBase
	{
		/// <summary>
		/// Orders discovery data rows by their primary key.
		/// </summary>
		public int CompareTo(object obj)
		{
			DiscoveryDataBase other = obj as DiscoveryDataBase;
			if (other == null)
				return 1;
			return this.PrimKey.CompareTo(other.PrimKey);
		}

		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);

		/// <summary>
		/// The private members behind the DiscoveryData properties, kept together so that copies,
		/// edits and CancelChanges act on all the values at once. The NOT NULL text columns start
		/// empty; a clone shares the child collections, and the one-to-one rows are not part of it.
		/// </summary>
		[Serializable, EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class DiscoveryDataEntityData : ICloneable
		{
			public System.Int32 PrimKey;
			public System.Byte[] IpAddressInt;
			public System.String IpAddressDecimal;
			public System.Int32 DeviceType;
			public System.String MACAddress;
			public System.String SysDescr;
			public System.String SysObjectID;
			public System.String SysName;
			public System.String SysLocation;
			public string SysContact;
			public DateTime? SysUptime;
			public int? HrDeviceStatus;
			public int? HrPrinterStatus;
			public int? HrPrinterDetectedErrorState;
			public string HrDeviceDescr;
			public int? HrDeviceIndex;
			public int HrMemSize;
			public int FixedDiskPresent;
			public long FixedDiskSize;
			public DateTime? DiscoveryDate;
			public DateTime? LastCommunication;
			public string GetCommunityString;
			public string SetCommunityString;
			public string TrapCommunityString;
			public string Subnet;
			public bool HasBeenImported;
			public int ImportReason;
			public int PostProcessReason;
			public int ColorSupport;
			public int PPM;
			public long PageCount;
			public int PageCountUnit;
			public int Duplexsupport;
			public string PrtMibLang;
			public string PrtMibCountry;
			public string PrtConsoleLang;
			public string PrtConsoleCountry;
			public long PrtPowerOnCnt;
			public int PrtMarkerMarkTech;
			public string IfDescr;
			public string IPXNetwork;
			public string IPXAddress;
			public string IPXServiceName;
			public int? Manufacturer;
			public System.String Model;
			public System.String SerialNumber;
			public System.String ServiceTag;
			public System.String Firmware;
			public System.String TimeZone;
			public System.String DNSName;
			public System.Int32 WebEnabled;
			public System.Int32 HttpsEnabled;
			public System.Int32 AdvFinisherInstalled;
			public System.Int32? AdvFinisherProperties;
			public System.Int32 ScanInstalled;
			public System.Int32 ScanFileCapable;
			public System.Int32 ScanEmailCapable;
			public System.Int32 ScanLanFaxCapable;
			public System.Int32 ScanIFaxCapable;
			public System.Int32 FaxInstalled;
			public System.Int32 FaxCapable;
			public System.String FaxDescr;
			public System.String FaxPhoneNumber;
			public System.Int32? FaxStatus;
			public System.Int32 TrapsInstalled;
			public System.Int32 TrapsCapable;
			public System.Int32 TrapsErrorCode;
			public System.Int32 DetailUsageCntSupported;
			public System.DateTime? LastDataRetrieval;
			public System.Int32? ColorPPM;
			public System.String SubnetMask;
			public System.Boolean? SubnetMaskCalc;
			public System.String GatewayAddress;
			public System.String CustomerAssetNumber;
			public System.String ObrefenAssetNumber;
			public System.Boolean? UseSnmpV3;
			public System.Int32? DiscoveryProtocol;
			public System.Int32? ScanStatus;
			public System.String ScanDescr;
			public System.Int32 IpAddressSource;
			public System.String OldMacAddress = string.Empty;
			public System.Boolean MacAddressChanged;
			public System.Guid PrinterUID;
			public System.Int32 JBAConfigured;
			public System.Int64 TimeOutCount;
			public System.String NicFirmware;
			public System.String NicModel;
			public System.Int32? ActingAsRouter;
			public System.String IPv4;
			public System.String LastKnownIPv4 = string.Empty;
			public System.String IPv6;
			public System.String LastKnownIPv6 = string.Empty;
			public System.Int32 IPv6Prefix;
			public System.String IPv6NetworkAddress = string.Empty;
			public System.Int32 FirmWareUpgradeEnabled;
			public System.DateTime? BasicMeterReadDate;
			public System.Int32 PagePackPINCapable;
			public System.Int32 PagePackPINEnabled;
			public System.Int32 PagePackPINService;
			public System.Boolean? DnsReverseLookupSucceeded;
			public System.String FaxPhoneNumber2;
			public System.String PrtLUIKeyboardLang;
			public System.Int32 PrtAllowFeatureInstallationFile;
			public System.Int32 prtBillingConfiguration;
			public System.Int32 prtBillingImpressions;
			public System.Int32 RemoteConsolePanelValue;
			public System.Int32 CloneFileEnabled;
			public System.String FirmwarePatchVersion;
			public PrinterAdmin PrinterAdmin;
			public SNMPv3Settings SNMPv3Settings;
			public MaintenanceAssistant MaintenanceAssistant;
			TList<OpenPorts> openPortsCollection_;
			TList<DiscoveredBy> discoveredByCollection_;
			TList<XcmDetailTable> xcmDetailTableCollection_;
			TList<XcmDevDetailTable> xcmDevDetailTableCollection_;
			TList<XcmSvcMonServiceTable> xcmSvcMonServiceTableCollection_;
			TList<PrtMarkerColorantTable> prtMarkerColorantTableCollection_;
			TList<TrapSubscribers> trapSubscribersCollection_;

			public TList<OpenPorts> OpenPortsCollection
			{
				get
				{
					// Created on first read, so callers can add children without a null check.
					if (openPortsCollection_ == null)
						openPortsCollection_ = new TList<OpenPorts>();
					return openPortsCollection_;
				}
				set { openPortsCollection_ = value; }
			}

			public TList<DiscoveredBy> DiscoveredByCollection
			{
				get
				{
					// Created on first read, so callers can add children without a null check.
					if (discoveredByCollection_ == null)
						discoveredByCollection_ = new TList<DiscoveredBy>();
					return discoveredByCollection_;
				}
				set { discoveredByCollection_ = value; }
			}

			public TList<XcmDetailTable> XcmDetailTableCollection
			{
				get
				{
					// Created on first read, so callers can add children without a null check.
					if (xcmDetailTableCollection_ == null)
						xcmDetailTableCollection_ = new TList<XcmDetailTable>();
					return xcmDetailTableCollection_;
				}
				set { xcmDetailTableCollection_ = value; }
			}

			public TList<XcmDevDetailTable> XcmDevDetailTableCollection
			{
				get
				{
					// Created on first read, so callers can add children without a null check.
					if (xcmDevDetailTableCollection_ == null)
						xcmDevDetailTableCollection_ = new TList<XcmDevDetailTable>();
					return xcmDevDetailTableCollection_;
				}
				set { xcmDevDetailTableCollection_ = value; }
			}

			public TList<XcmSvcMonServiceTable> XcmSvcMonServiceTableCollection
			{
				get
				{
					// Created on first read, so callers can add children without a null check.
					if (xcmSvcMonServiceTableCollection_ == null)
						xcmSvcMonServiceTableCollection_ = new TList<XcmSvcMonServiceTable>();
					return xcmSvcMonServiceTableCollection_;
				}
				set { xcmSvcMonServiceTableCollection_ = value; }
			}

			public TList<PrtMarkerColorantTable> PrtMarkerColorantTableCollection
			{
				get
				{
					// Created on first read, so callers can add children without a null check.
					if (prtMarkerColorantTableCollection_ == null)
						prtMarkerColorantTableCollection_ = new TList<PrtMarkerColorantTable>();
					return prtMarkerColorantTableCollection_;
				}
				set { prtMarkerColorantTableCollection_ = value; }
			}

			public TList<TrapSubscribers> TrapSubscribersCollection
			{
				get
				{
					// Created on first read, so callers can add children without a null check.
					if (trapSubscribersCollection_ == null)
						trapSubscribersCollection_ = new TList<TrapSubscribers>();
					return trapSubscribersCollection_;
				}
				set { trapSubscribersCollection_ = value; }
			}

			public object Clone()
			{
				DiscoveryDataEntityData copy = new DiscoveryDataEntityData();
				copy.PrimKey = this.PrimKey;
				copy.IpAddressInt = this.IpAddressInt;
				copy.IpAddressDecimal = this.IpAddressDecimal;
				copy.DeviceType = this.DeviceType;
				copy.MACAddress = this.MACAddress;
				copy.SysDescr = this.SysDescr;
				copy.SysObjectID = this.SysObjectID;
				copy.SysName = this.SysName;
				copy.SysLocation = this.SysLocation;
				copy.SysContact = this.SysContact;
				copy.SysUptime = this.SysUptime;
				copy.HrDeviceStatus = this.HrDeviceStatus;
				copy.HrPrinterStatus = this.HrPrinterStatus;
				copy.HrPrinterDetectedErrorState = this.HrPrinterDetectedErrorState;
				copy.HrDeviceDescr = this.HrDeviceDescr;
				copy.HrDeviceIndex = this.HrDeviceIndex;
				copy.HrMemSize = this.HrMemSize;
				copy.FixedDiskPresent = this.FixedDiskPresent;
				copy.FixedDiskSize = this.FixedDiskSize;
				copy.DiscoveryDate = this.DiscoveryDate;
				copy.LastCommunication = this.LastCommunication;
				copy.GetCommunityString = this.GetCommunityString;
				copy.SetCommunityString = this.SetCommunityString;
				copy.TrapCommunityString = this.TrapCommunityString;
				copy.Subnet = this.Subnet;
				copy.HasBeenImported = this.HasBeenImported;
				copy.ImportReason = this.ImportReason;
				copy.PostProcessReason = this.PostProcessReason;
				copy.ColorSupport = this.ColorSupport;
				copy.PPM = this.PPM;
				copy.PageCount = this.PageCount;
				copy.PageCountUnit = this.PageCountUnit;
				copy.Duplexsupport = this.Duplexsupport;
				copy.PrtMibLang = this.PrtMibLang;
				copy.PrtMibCountry = this.PrtMibCountry;
				copy.PrtConsoleLang = this.PrtConsoleLang;
				copy.PrtConsoleCountry = this.PrtConsoleCountry;
				copy.PrtPowerOnCnt = this.PrtPowerOnCnt;
				copy.PrtMarkerMarkTech = this.PrtMarkerMarkTech;
				copy.IfDescr = this.IfDescr;
				copy.IPXNetwork = this.IPXNetwork;
				copy.IPXAddress = this.IPXAddress;
				copy.IPXServiceName = this.IPXServiceName;
				copy.Manufacturer = this.Manufacturer;
				copy.Model = this.Model;
				copy.SerialNumber = this.SerialNumber;
				copy.ServiceTag = this.ServiceTag;
				copy.Firmware = this.Firmware;
				copy.TimeZone = this.TimeZone;
				copy.DNSName = this.DNSName;
				copy.WebEnabled = this.WebEnabled;
				copy.HttpsEnabled = this.HttpsEnabled;
				copy.AdvFinisherInstalled = this.AdvFinisherInstalled;
				copy.AdvFinisherProperties = this.AdvFinisherProperties;
				copy.ScanInstalled = this.ScanInstalled;
				copy.ScanFileCapable = this.ScanFileCapable;
				copy.ScanEmailCapable = this.ScanEmailCapable;
				copy.ScanLanFaxCapable = this.ScanLanFaxCapable;
				copy.ScanIFaxCapable = this.ScanIFaxCapable;
				copy.FaxInstalled = this.FaxInstalled;
				copy.FaxCapable = this.FaxCapable;
				copy.FaxDescr = this.FaxDescr;
				copy.FaxPhoneNumber = this.FaxPhoneNumber;
				copy.FaxStatus = this.FaxStatus;
				copy.TrapsInstalled = this.TrapsInstalled;
				copy.TrapsCapable = this.TrapsCapable;
				copy.TrapsErrorCode = this.TrapsErrorCode;
				copy.DetailUsageCntSupported = this.DetailUsageCntSupported;
				copy.LastDataRetrieval = this.LastDataRetrieval;
				copy.ColorPPM = this.ColorPPM;
				copy.SubnetMask = this.SubnetMask;
				copy.SubnetMaskCalc = this.SubnetMaskCalc;
				copy.GatewayAddress = this.GatewayAddress;
				copy.CustomerAssetNumber = this.CustomerAssetNumber;
				copy.ObrefenAssetNumber = this.ObrefenAssetNumber;
				copy.UseSnmpV3 = this.UseSnmpV3;
				copy.DiscoveryProtocol = this.DiscoveryProtocol;
				copy.ScanStatus = this.ScanStatus;
				copy.ScanDescr = this.ScanDescr;
				copy.IpAddressSource = this.IpAddressSource;
				copy.OldMacAddress = this.OldMacAddress;
				copy.MacAddressChanged = this.MacAddressChanged;
				copy.PrinterUID = this.PrinterUID;
				copy.JBAConfigured = this.JBAConfigured;
				copy.TimeOutCount = this.TimeOutCount;
				copy.NicFirmware = this.NicFirmware;
				copy.NicModel = this.NicModel;
				copy.ActingAsRouter = this.ActingAsRouter;
				copy.IPv4 = this.IPv4;
				copy.LastKnownIPv4 = this.LastKnownIPv4;
				copy.IPv6 = this.IPv6;
				copy.LastKnownIPv6 = this.LastKnownIPv6;
				copy.IPv6Prefix = this.IPv6Prefix;
				copy.IPv6NetworkAddress = this.IPv6NetworkAddress;
				copy.FirmWareUpgradeEnabled = this.FirmWareUpgradeEnabled;
				copy.BasicMeterReadDate = this.BasicMeterReadDate;
				copy.PagePackPINCapable = this.PagePackPINCapable;
				copy.PagePackPINEnabled = this.PagePackPINEnabled;
				copy.PagePackPINService = this.PagePackPINService;
				copy.DnsReverseLookupSucceeded = this.DnsReverseLookupSucceeded;
				copy.FaxPhoneNumber2 = this.FaxPhoneNumber2;
				copy.PrtLUIKeyboardLang = this.PrtLUIKeyboardLang;
				copy.PrtAllowFeatureInstallationFile = this.PrtAllowFeatureInstallationFile;
				copy.prtBillingConfiguration = this.prtBillingConfiguration;
				copy.prtBillingImpressions = this.prtBillingImpressions;
				copy.RemoteConsolePanelValue = this.RemoteConsolePanelValue;
				copy.CloneFileEnabled = this.CloneFileEnabled;
				copy.FirmwarePatchVersion = this.FirmwarePatchVersion;
				copy.openPortsCollection_ = this.openPortsCollection_;
				copy.discoveredByCollection_ = this.discoveredByCollection_;
				copy.xcmDetailTableCollection_ = this.xcmDetailTableCollection_;
				copy.xcmDevDetailTableCollection_ = this.xcmDevDetailTableCollection_;
				copy.xcmSvcMonServiceTableCollection_ = this.xcmSvcMonServiceTableCollection_;
				copy.prtMarkerColorantTableCollection_ = this.prtMarkerColorantTableCollection_;
				copy.trapSubscribersCollection_ = this.trapSubscribersCollection_;
				return copy;
			}
		}
	}
}
