using System;

using Microsoft.Practices.ObjectBuilder;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	public abstract partial class DiscoveryDataBase : EntityBase, IEntityId<DiscoveryDataKey>
	{
		#region IEntity Members

		#region HasDataChanged

		/// <summary>
		/// Reports true if any stored field differs from the snapshot in _originalData. Each
		/// comparison uses the field's own != operator, so strings compare by content, and a null
		/// against an empty string counts as a change. Any field added to the record must also be
		/// added here and in Copy. Otherwise edits to that field go unnoticed, or are lost from
		/// copies.
		/// </summary>
		public bool HasDataChanged()
		{
			// Starts at false so an untouched record reports no change. Once one comparison sets
			// it to true, the || operator skips every comparison after it. Field order therefore
			// only affects how much work is done, never the result.
			bool changed = false;

			// The key is compared along with the data fields, so changing PrimKey alone marks the
			// record as changed.
			changed = changed || ( entityData.PrimKey != _originalData.PrimKey );
			changed = changed || ( entityData.IpAddressInt != _originalData.IpAddressInt );
			changed = changed || ( entityData.IpAddressDecimal != _originalData.IpAddressDecimal );
			changed = changed || ( entityData.DeviceType != _originalData.DeviceType );
			changed = changed || ( entityData.MACAddress != _originalData.MACAddress );
			changed = changed || ( entityData.SysDescr != _originalData.SysDescr );
			changed = changed || ( entityData.SysObjectID != _originalData.SysObjectID );
			changed = changed || ( entityData.SysName != _originalData.SysName );
			changed = changed || ( entityData.SysLocation != _originalData.SysLocation );
			changed = changed || ( entityData.SysContact != _originalData.SysContact );
			changed = changed || ( entityData.SysUptime != _originalData.SysUptime );
			changed = changed || ( entityData.HrDeviceStatus != _originalData.HrDeviceStatus );
			changed = changed || ( entityData.HrPrinterStatus != _originalData.HrPrinterStatus );
			changed = changed || ( entityData.HrPrinterDetectedErrorState != _originalData.HrPrinterDetectedErrorState );
			changed = changed || ( entityData.HrDeviceDescr != _originalData.HrDeviceDescr );
			changed = changed || ( entityData.HrDeviceIndex != _originalData.HrDeviceIndex );
			changed = changed || ( entityData.HrMemSize != _originalData.HrMemSize );
			changed = changed || ( entityData.FixedDiskPresent != _originalData.FixedDiskPresent );
			changed = changed || ( entityData.FixedDiskSize != _originalData.FixedDiskSize );
			changed = changed || ( entityData.DiscoveryDate != _originalData.DiscoveryDate );
			changed = changed || ( entityData.LastCommunication != _originalData.LastCommunication );
			changed = changed || ( entityData.GetCommunityString != _originalData.GetCommunityString );
			changed = changed || ( entityData.SetCommunityString != _originalData.SetCommunityString );
			changed = changed || ( entityData.TrapCommunityString != _originalData.TrapCommunityString );
			changed = changed || ( entityData.Subnet != _originalData.Subnet );
			changed = changed || ( entityData.HasBeenImported != _originalData.HasBeenImported );
			changed = changed || ( entityData.ImportReason != _originalData.ImportReason );
			changed = changed || ( entityData.PostProcessReason != _originalData.PostProcessReason );
			changed = changed || ( entityData.ColorSupport != _originalData.ColorSupport );
			changed = changed || ( entityData.PPM != _originalData.PPM );
			changed = changed || ( entityData.PageCount != _originalData.PageCount );
			changed = changed || ( entityData.PageCountUnit != _originalData.PageCountUnit );
			changed = changed || ( entityData.Duplexsupport != _originalData.Duplexsupport );
			changed = changed || ( entityData.PrtMibLang != _originalData.PrtMibLang );
			changed = changed || ( entityData.PrtMibCountry != _originalData.PrtMibCountry );
			changed = changed || ( entityData.PrtConsoleLang != _originalData.PrtConsoleLang );
			changed = changed || ( entityData.PrtConsoleCountry != _originalData.PrtConsoleCountry );
			changed = changed || ( entityData.PrtPowerOnCnt != _originalData.PrtPowerOnCnt );
			changed = changed || ( entityData.PrtMarkerMarkTech != _originalData.PrtMarkerMarkTech );
			changed = changed || ( entityData.IfDescr != _originalData.IfDescr );
			changed = changed || ( entityData.IPXNetwork != _originalData.IPXNetwork );
			changed = changed || ( entityData.IPXAddress != _originalData.IPXAddress );
			changed = changed || ( entityData.IPXServiceName != _originalData.IPXServiceName );
			changed = changed || ( entityData.Manufacturer != _originalData.Manufacturer );
			changed = changed || ( entityData.Model != _originalData.Model );
			changed = changed || ( entityData.SerialNumber != _originalData.SerialNumber );
			changed = changed || ( entityData.ServiceTag != _originalData.ServiceTag );
			changed = changed || ( entityData.Firmware != _originalData.Firmware );
			changed = changed || ( entityData.TimeZone != _originalData.TimeZone );
			changed = changed || ( entityData.DNSName != _originalData.DNSName );
			changed = changed || ( entityData.WebEnabled != _originalData.WebEnabled );
			changed = changed || ( entityData.HttpsEnabled != _originalData.HttpsEnabled );
			changed = changed || ( entityData.AdvFinisherInstalled != _originalData.AdvFinisherInstalled );
			changed = changed || ( entityData.AdvFinisherProperties != _originalData.AdvFinisherProperties );
			changed = changed || ( entityData.ScanInstalled != _originalData.ScanInstalled );
			changed = changed || ( entityData.ScanFileCapable != _originalData.ScanFileCapable );
			changed = changed || ( entityData.ScanEmailCapable != _originalData.ScanEmailCapable );
			changed = changed || ( entityData.ScanLanFaxCapable != _originalData.ScanLanFaxCapable );
			changed = changed || ( entityData.ScanIFaxCapable != _originalData.ScanIFaxCapable );
			changed = changed || ( entityData.FaxInstalled != _originalData.FaxInstalled );
			changed = changed || ( entityData.FaxCapable != _originalData.FaxCapable );
			changed = changed || ( entityData.FaxDescr != _originalData.FaxDescr );
			changed = changed || ( entityData.FaxPhoneNumber != _originalData.FaxPhoneNumber );
			changed = changed || ( entityData.FaxStatus != _originalData.FaxStatus );
			changed = changed || ( entityData.TrapsInstalled != _originalData.TrapsInstalled );
			changed = changed || ( entityData.TrapsCapable != _originalData.TrapsCapable );
			changed = changed || ( entityData.TrapsErrorCode != _originalData.TrapsErrorCode );
			changed = changed || ( entityData.DetailUsageCntSupported != _originalData.DetailUsageCntSupported );
			changed = changed || ( entityData.LastDataRetrieval != _originalData.LastDataRetrieval );
			changed = changed || ( entityData.ColorPPM != _originalData.ColorPPM );
			changed = changed || ( entityData.SubnetMask != _originalData.SubnetMask );
			changed = changed || ( entityData.SubnetMaskCalc != _originalData.SubnetMaskCalc );
			changed = changed || ( entityData.GatewayAddress != _originalData.GatewayAddress );
			changed = changed || ( entityData.CustomerAssetNumber != _originalData.CustomerAssetNumber );
			changed = changed || ( entityData.ObrefenAssetNumber != _originalData.ObrefenAssetNumber );
			changed = changed || ( entityData.UseSnmpV3 != _originalData.UseSnmpV3 );
			changed = changed || ( entityData.DiscoveryProtocol != _originalData.DiscoveryProtocol );
			changed = changed || ( entityData.ScanStatus != _originalData.ScanStatus );
			changed = changed || ( entityData.ScanDescr != _originalData.ScanDescr );
			changed = changed || ( entityData.IpAddressSource != _originalData.IpAddressSource );
			changed = changed || ( entityData.OldMacAddress != _originalData.OldMacAddress );
			changed = changed || ( entityData.MacAddressChanged != _originalData.MacAddressChanged );
			changed = changed || ( entityData.PrinterUID != _originalData.PrinterUID );
			changed = changed || ( entityData.JBAConfigured != _originalData.JBAConfigured );
			changed = changed || ( entityData.TimeOutCount != _originalData.TimeOutCount );
			changed = changed || ( entityData.NicFirmware != _originalData.NicFirmware );
			changed = changed || ( entityData.NicModel != _originalData.NicModel );
			changed = changed || ( entityData.ActingAsRouter != _originalData.ActingAsRouter );
			changed = changed || ( entityData.IPv4 != _originalData.IPv4 );
			changed = changed || ( entityData.LastKnownIPv4 != _originalData.LastKnownIPv4 );
			changed = changed || ( entityData.IPv6 != _originalData.IPv6 );
			changed = changed || ( entityData.LastKnownIPv6 != _originalData.LastKnownIPv6 );
			changed = changed || ( entityData.IPv6Prefix != _originalData.IPv6Prefix );
			changed = changed || ( entityData.IPv6NetworkAddress != _originalData.IPv6NetworkAddress );
			changed = changed || ( entityData.FirmWareUpgradeEnabled != _originalData.FirmWareUpgradeEnabled );
			changed = changed || ( entityData.BasicMeterReadDate != _originalData.BasicMeterReadDate );
			changed = changed || ( entityData.PagePackPINCapable != _originalData.PagePackPINCapable );
			changed = changed || ( entityData.PagePackPINEnabled != _originalData.PagePackPINEnabled );
			changed = changed || ( entityData.PagePackPINService != _originalData.PagePackPINService );
			changed = changed || ( entityData.DnsReverseLookupSucceeded != _originalData.DnsReverseLookupSucceeded );
			changed = changed || ( entityData.FaxPhoneNumber2 != _originalData.FaxPhoneNumber2 );
			changed = changed || ( entityData.PrtLUIKeyboardLang != _originalData.PrtLUIKeyboardLang );
			changed = changed || ( entityData.PrtAllowFeatureInstallationFile != _originalData.PrtAllowFeatureInstallationFile );
			changed = changed || ( entityData.prtBillingConfiguration != _originalData.prtBillingConfiguration );
			changed = changed || ( entityData.prtBillingImpressions != _originalData.prtBillingImpressions );
			changed = changed || ( entityData.RemoteConsolePanelValue != _originalData.RemoteConsolePanelValue );
			changed = changed || ( entityData.CloneFileEnabled != _originalData.CloneFileEnabled );
			changed = changed || ( entityData.FirmwarePatchVersion != _originalData.FirmwarePatchVersion );
			return changed;
		}

		#endregion HasDataChanged

		//Copy data from an existing DiscoveryData object into a new copy of the DiscoveryData instance
		public virtual DiscoveryData Copy()
		{
			// Makes a shallow, field-by-field copy through the public setters. It is not a clone
			// of the underlying storage, so only the fields listed below carry over.
			DiscoveryData instance = new DiscoveryData();
			
			// The copy keeps the same PrimKey. It identifies the same stored row, so it is not a
			// new entity with a key of its own.
			instance.PrimKey = this.PrimKey;
			instance.IpAddressInt = this.IpAddressInt;
			instance.IpAddressDecimal = this.IpAddressDecimal;
			instance.DeviceType = this.DeviceType;
			instance.MACAddress = this.MACAddress;
			instance.SysDescr = this.SysDescr;
			instance.SysObjectID = this.SysObjectID;
			instance.SysName = this.SysName;
			instance.SysLocation = this.SysLocation;
			instance.SysContact = this.SysContact;
			instance.SysUptime = this.SysUptime;
			instance.HrDeviceStatus = this.HrDeviceStatus;
			instance.HrPrinterStatus = this.HrPrinterStatus;
			instance.HrPrinterDetectedErrorState = this.HrPrinterDetectedErrorState;
			instance.HrDeviceDescr = this.HrDeviceDescr;
			instance.HrDeviceIndex = this.HrDeviceIndex;
			instance.HrMemSize = this.HrMemSize;
			instance.FixedDiskPresent = this.FixedDiskPresent;
			instance.FixedDiskSize = this.FixedDiskSize;
			instance.DiscoveryDate = this.DiscoveryDate;
			instance.LastCommunication = this.LastCommunication;
			instance.GetCommunityString = this.GetCommunityString;
			instance.SetCommunityString = this.SetCommunityString;
			instance.TrapCommunityString = this.TrapCommunityString;
			instance.Subnet = this.Subnet;
			instance.HasBeenImported = this.HasBeenImported;
			instance.ImportReason = this.ImportReason;
			instance.PostProcessReason = this.PostProcessReason;
			instance.ColorSupport = this.ColorSupport;
			instance.PPM = this.PPM;
			instance.PageCount = this.PageCount;
			instance.PageCountUnit = this.PageCountUnit;
			instance.Duplexsupport = this.Duplexsupport;
			instance.PrtMibLang = this.PrtMibLang;
			instance.PrtMibCountry = this.PrtMibCountry;
			instance.PrtConsoleLang = this.PrtConsoleLang;
			instance.PrtConsoleCountry = this.PrtConsoleCountry;
			instance.PrtPowerOnCnt = this.PrtPowerOnCnt;
			instance.PrtMarkerMarkTech = this.PrtMarkerMarkTech;
			instance.IfDescr = this.IfDescr;
			instance.IPXNetwork = this.IPXNetwork;
			instance.IPXAddress = this.IPXAddress;
			instance.IPXServiceName = this.IPXServiceName;
			instance.Manufacturer = this.Manufacturer;
			instance.Model = this.Model;
			instance.SerialNumber = this.SerialNumber;
			instance.ServiceTag = this.ServiceTag;
			instance.Firmware = this.Firmware;
			instance.TimeZone = this.TimeZone;
			instance.DNSName = this.DNSName;
			instance.WebEnabled = this.WebEnabled;
			instance.HttpsEnabled = this.HttpsEnabled;
			instance.AdvFinisherInstalled = this.AdvFinisherInstalled;
			instance.AdvFinisherProperties = this.AdvFinisherProperties;
			instance.ScanInstalled = this.ScanInstalled;
			instance.ScanFileCapable = this.ScanFileCapable;
			instance.ScanEmailCapable = this.ScanEmailCapable;
			instance.ScanLanFaxCapable = this.ScanLanFaxCapable;
			instance.ScanIFaxCapable = this.ScanIFaxCapable;
			instance.FaxInstalled = this.FaxInstalled;
			instance.FaxCapable = this.FaxCapable;
			instance.FaxDescr = this.FaxDescr;
			instance.FaxPhoneNumber = this.FaxPhoneNumber;
			instance.FaxStatus = this.FaxStatus;
			instance.TrapsInstalled = this.TrapsInstalled;
			instance.TrapsCapable = this.TrapsCapable;
			instance.TrapsErrorCode = this.TrapsErrorCode;
			instance.DetailUsageCntSupported = this.DetailUsageCntSupported;
			instance.LastDataRetrieval = this.LastDataRetrieval;
			instance.ColorPPM = this.ColorPPM;
			instance.SubnetMask = this.SubnetMask;
			instance.SubnetMaskCalc = this.SubnetMaskCalc;
			instance.GatewayAddress = this.GatewayAddress;
			instance.CustomerAssetNumber = this.CustomerAssetNumber;
			instance.ObrefenAssetNumber = this.ObrefenAssetNumber;
			instance.UseSnmpV3 = this.UseSnmpV3;
			instance.DiscoveryProtocol = this.DiscoveryProtocol;
			instance.ScanStatus = this.ScanStatus;
			instance.ScanDescr = this.ScanDescr;
			instance.IpAddressSource = this.IpAddressSource;
			instance.OldMacAddress = this.OldMacAddress;
			instance.MacAddressChanged = this.MacAddressChanged;
			instance.PrinterUID = this.PrinterUID;
			instance.JBAConfigured = this.JBAConfigured;
			instance.TimeOutCount = this.TimeOutCount;
			instance.NicFirmware = this.NicFirmware;
			instance.NicModel = this.NicModel;
			instance.ActingAsRouter = this.ActingAsRouter;
			instance.IPv4 = this.IPv4;
			instance.LastKnownIPv4 = this.LastKnownIPv4;
			instance.IPv6 = this.IPv6;
			instance.LastKnownIPv6 = this.LastKnownIPv6;
			instance.IPv6Prefix = this.IPv6Prefix;
			instance.IPv6NetworkAddress = this.IPv6NetworkAddress;
			instance.FirmWareUpgradeEnabled = this.FirmWareUpgradeEnabled;
			instance.BasicMeterReadDate = this.BasicMeterReadDate;
			instance.PagePackPINCapable = this.PagePackPINCapable;
			instance.PagePackPINEnabled = this.PagePackPINEnabled;
			instance.PagePackPINService = this.PagePackPINService;
			instance.DnsReverseLookupSucceeded = this.DnsReverseLookupSucceeded;
			instance.FaxPhoneNumber2 = this.FaxPhoneNumber2;
			instance.PrtLUIKeyboardLang = this.PrtLUIKeyboardLang;
			instance.PrtAllowFeatureInstallationFile = this.PrtAllowFeatureInstallationFile;
			instance.prtBillingConfiguration = this.prtBillingConfiguration;
			instance.prtBillingImpressions = this.prtBillingImpressions;
			instance.RemoteConsolePanelValue = this.RemoteConsolePanelValue;
			instance.CloneFileEnabled = this.CloneFileEnabled;
			instance.FirmwarePatchVersion = this.FirmwarePatchVersion;
			// Runs after every field has been assigned, so whatever AcceptChanges records covers
			// the full copied state. Moving it earlier would leave the fields set after it outside
			// that state.
			instance.AcceptChanges();
			return instance;
		}
		
		//Copy data from an existing DiscoveryData object into a new copy
		public object Clone()
		{
			// Satisfies ICloneable with the shallow Copy, not DeepCopy. Callers of Clone or
			// MakeCopyOf get the same result as calling Copy directly.
			return Copy();
		}
		
		/// <summary>
		/// Copies any object that implements ICloneable. A null argument fails the "is" test, so it
		/// throws NotSupportedException just like an object without the interface.
		/// </summary>
		public static object MakeCopyOf(object x)
		{
			// The "is" test rejects null, so a cast failure or a null reference error cannot
			// happen here.
			if (x is ICloneable)
			{
				return((ICloneable)x).Clone();
			}
			else
			{
				// This is the only failure path. Callers must be ready for NotSupportedException
				// rather than a null return.
				throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");
			}
		}

		//deep copy
		public virtual DiscoveryData DeepCopy()
		{
			// "this as DiscoveryData" gives null when the instance is some other subclass of
			// DiscoveryDataBase. In that case EntityHelper.Clone receives null instead of this
			// record.
			return EntityHelper.Clone<DiscoveryData>(this as DiscoveryData);
		}

		#region CompareSettings

		/// <summary>
		/// A null argument always gives false, even though the call is made on a non-null instance.
		/// </summary>
		public virtual bool CompareSettings(DiscoveryDataBase toObject)
		{
			if (toObject == null)
				return false;
			// This resolves to the static object.Equals(a, b). It returns true for the same
			// reference and otherwise calls this instance's virtual Equals. Whether settings are
			// compared field by field therefore depends on that override.
			return DiscoveryDataBase.Equals(this, toObject);

		} // end compare settings

		#endregion
		#endregion IEntity Members
	}
}
