using System;
using System.ComponentModel;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	///		This is the Entity Base class which other business entity classes should
	///		inherit from. 
	///		An entity class is associated with a database table and 
	///		one entity object represents a row in the database table.
	///		This class represents a record in the 'DiscoveryData' table.
	/// </summary>
	public abstract partial class DiscoveryDataBase : EntityBase, Obrefen.CWW.DiscoveryDb.Entities.IEntityId<DiscoveryDataKey>, IEditableObject
	{
		#region Lazy Loaded Properties
		/// <summary>
		/// Gets or sets the collection of TrapSubscribers objects.
		/// </summary>
		[Bindable(BindableSupport.Yes)]
		public TList<TrapSubscribers> TrapSubscribersCollection
		{
			// These properties pass through to entityData, so after CancelEdit or CancelChanges
			// replaces entityData they return whatever the restored data holds, not the objects
			// set during the edit.
			get { return entityData.TrapSubscribersCollection; }
			set { entityData.TrapSubscribersCollection = value; }
		}

		/// <summary>
		/// Gets or sets the SNMPv3Settings object.
		/// </summary>
		[Bindable(BindableSupport.Yes)]
		public SNMPv3Settings SNMPv3Settings
		{
			get { return entityData.SNMPv3Settings; }
			set { entityData.SNMPv3Settings = value; }
		}

		/// <summary>
		/// Gets or sets the MaintenanceAssistant object.
		/// </summary>
		[Bindable(BindableSupport.Yes)]
		public MaintenanceAssistant MaintenanceAssistant
		{
			get { return entityData.MaintenanceAssistant; }
			set { entityData.MaintenanceAssistant = value; }
		}
		#endregion
		
		#region Events handling

		/// <summary>
		/// Occurs when cancelling edit using the <see cref="AddNew()" /> method.
		/// </summary>
		[field:NonSerialized]
		public event DiscoveryDataBase.CancelAddNewEventHandler CancelAddNew;
		
		/// <summary>
		/// Raises the <see cref="CancelAddNew"/> event.
		/// </summary>
		public void OnCancelAddNew()
		{
			// if hooked up to events, let them see this..
			if (!SuppressEntityEvents)
			{
				// The delegate is copied to a local so that a handler removed on another thread
				// between the null check and the call cannot cause a null reference.
				DiscoveryDataBase.CancelAddNewEventHandler handler = CancelAddNew;
				if ( handler != null )
				{
					handler(this, EventArgs.Empty);
				}
			} // if
		}

		#endregion
				
		
		#region IEditableObject Members
		/// <summary>
		/// Begins an edit on an object.
		/// </summary>
		void IEditableObject.BeginEdit()
		{
			// only take snapshot before changes 
			// when not during Transaction (InTxn)
			if (!inTxn)
			{
				// The snapshot is taken only on the first BeginEdit of an edit session; a second
				// BeginEdit while inTxn is set keeps the earlier snapshot, so CancelEdit always
				// rolls back to the state before the first BeginEdit, not the latest one.
				backupData = this.entityData.Clone() as DiscoveryDataEntityData;
				inTxn = true;
			}
		}
		
		/// <summary>
		/// Discards changes since the last <see cref="BeginEdit"/> call.
		/// </summary>
		void IEditableObject.CancelEdit()
		{
			// CancelEdit outside an edit session does nothing, which lets CancelChanges call it
			// unconditionally.
			if (inTxn)
			{
				// Swaps the live data for the snapshot taken in BeginEdit rather than copying
				// fields back, so any reference a caller held to the old entityData no longer
				// reflects this entity after a cancel.
				entityData = backupData;
				backupData = null;
				inTxn = false;
				
				// A row created by the grid's AddNew and cancelled before its first EndEdit is
				// removed from its collection, so an abandoned new row does not remain in the
				// list.
				if ( bindingIsNew )
				{
					if (parentCollection != null)
					{
						// The cast assumes the concrete instance is a DiscoveryData;
						// ParentCollection only ever holds a TList<DiscoveryData>, so removal uses
						// that element type.
						parentCollection.Remove((DiscoveryData)this);
					}
				}
			}
		}

		/// <summary>
		/// Pushes changes since the last <see cref="BeginEdit"/> or <see cref="IBindingList.AddNew"/> call into the underlying object.
		/// </summary>
		void IEditableObject.EndEdit()
		{
			if (inTxn)
			{
				// The snapshot is dropped first because the edits are being kept; after EndEdit a
				// later CancelEdit can no longer restore it.
				backupData = null;
				if (this.IsDirty)
				{
					// A new row committed with changes becomes Added and stops being treated as a
					// binding-new row, so a later CancelEdit will not remove it from the
					// collection.
					if ( bindingIsNew )
					{
						this.EntityState = EntityState.Added;
						bindingIsNew = false;
					}
					else if ( this.EntityState == EntityState.Unchanged )
					{
						this.EntityState = EntityState.Changed;
					}
				}
				// Cleared even when nothing was dirty, so a new row committed without edits is
				// also no longer removed by a later CancelEdit.
				bindingIsNew = false;
				inTxn = false;
			}
		}
		#endregion
		
		#region Parent Property
		/// <summary>
		/// Gets the parent collection.
		/// The reference to the parent collection. Useful for two-way data binding on collection views.
		/// </summary>
		/// <value>The parent collection.</value>
		[System.Xml.Serialization.XmlIgnore, Browsable(false)]
		public override object ParentCollection
		{
			get { return parentCollection; }
			// The "as" cast means any value that is not a TList<DiscoveryData>, including null,
			// leaves the entity with no parent collection, which turns off collection removal and
			// change notification.
			set { parentCollection = value as TList<DiscoveryData>; }
		}
		#endregion
		
		/// <summary>
		/// Method called when IsDirty is set to true.
		/// </summary>
		private void OnEntityChanged()
		{
			// if hooked up to events, let them see this..
			if (!SuppressEntityEvents && !inTxn && (this.parentCollection != null))
			{
				this.parentCollection.EntityChanged(this as DiscoveryData);
			}
		}
		
		#region IEntity Members
		/// <summary>
		/// Resets <see cref="IsDirty"/> on this instance and all children 
		/// by re-setting the original values to the current values.
		/// </summary>
		public override void CancelChanges()
		{
			// Overrides Cancel behaviour to handle IEditableObject.
			((IEditableObject)this).CancelEdit();

			// Wipe Current Entity Data with Original Data
			// Before the first AcceptChanges, _originalData is null and the current data is kept.
			if (this._originalData == null)
				return;
			entityData = null;
			// Works on a clone of the original data so that editing the restored values cannot
			// alter _originalData.
			entityData = this._originalData.Clone() as DiscoveryDataEntityData;
		}

		/// <summary>
		/// Accepts the changes made to this object.
		/// </summary>
		/// <remarks>After calling this method, properties and fields are changed to 
		/// reflect the current values of the object and <see cref="IsDirty"/> property is reset.
		/// </remarks>
		public override void AcceptChanges() 
		{
			// The base class resets its own state first; the new baseline is captured only after
			// that, so the snapshot matches the accepted values.
			base.AcceptChanges();
			
			this._originalData = null;
			// A clone is stored rather than a shared reference so that later edits to entityData
			// do not also change the baseline used by IsPropertyChanged and CancelChanges.
			this._originalData = this.entityData.Clone() as DiscoveryDataEntityData;
		}
		#endregion
		
		#region IsPropertyChanged method
 		/// <summary>
		/// Returns true if the value of the specified column has been changed since the
		/// last call to <see cref="BeginEdit"/> method.
		/// </summary>
		/// <param name="column">The column.</param>
		/// <returns>true if the value of the specified column has been changed, false otherwise.</returns>
		/// <remarks>If not in txn then return value is always false.</remarks>
		public bool IsPropertyChanged(DiscoveryDataColumn column)
		{
			// Compares the live data with the state captured at the last AcceptChanges, not with
			// the BeginEdit snapshot, so a value changed and then reset to its original counts as
			// unchanged; _originalData must already be set or every case throws.
			switch (column)
			{
				case DiscoveryDataColumn.PrimKey:
					// Plain != is used for value-typed and string columns; for strings it compares
					// content, so two equal strings from different sources count as unchanged.
					return this.entityData.PrimKey != this._originalData.PrimKey;
				case DiscoveryDataColumn.IpAddressInt:
					return this.entityData.IpAddressInt != this._originalData.IpAddressInt;
				case DiscoveryDataColumn.IpAddressDecimal:
					return (this.entityData.IpAddressDecimal != this._originalData.IpAddressDecimal);
				case DiscoveryDataColumn.DeviceType:
					return this.entityData.DeviceType != this._originalData.DeviceType;
				case DiscoveryDataColumn.MACAddress:
					return (this.entityData.MACAddress != this._originalData.MACAddress);
				case DiscoveryDataColumn.SysDescr:
					return (this.entityData.SysDescr != this._originalData.SysDescr);
				case DiscoveryDataColumn.SysObjectID:
					return (this.entityData.SysObjectID != this._originalData.SysObjectID);
				case DiscoveryDataColumn.SysName:
					return (this.entityData.SysName != this._originalData.SysName);
				case DiscoveryDataColumn.SysLocation:
					return (this.entityData.SysLocation != this._originalData.SysLocation);
				case DiscoveryDataColumn.SysContact:
					return (this.entityData.SysContact != this._originalData.SysContact);
				case DiscoveryDataColumn.SysUptime:
					return this.entityData.SysUptime != this._originalData.SysUptime;
				case DiscoveryDataColumn.HrDeviceStatus:
					// For nullable columns the first test already covers every case: lifted != is
					// true when exactly one side is null or both values differ. The second clause
					// adds nothing; with values 3 and 5 the first test alone returns true, and
					// with null and null both tests return false.
					return this.entityData.HrDeviceStatus!=this._originalData.HrDeviceStatus || (this.entityData.HrDeviceStatus.HasValue && this._originalData.HrDeviceStatus.HasValue && this.entityData.HrDeviceStatus.Value != this._originalData.HrDeviceStatus.Value);
				case DiscoveryDataColumn.HrPrinterStatus:
					return this.entityData.HrPrinterStatus!=this._originalData.HrPrinterStatus || (this.entityData.HrPrinterStatus.HasValue && this._originalData.HrPrinterStatus.HasValue && this.entityData.HrPrinterStatus.Value != this._originalData.HrPrinterStatus.Value);
				case DiscoveryDataColumn.HrPrinterDetectedErrorState:
					return this.entityData.HrPrinterDetectedErrorState!=this._originalData.HrPrinterDetectedErrorState || (this.entityData.HrPrinterDetectedErrorState.HasValue && this._originalData.HrPrinterDetectedErrorState.HasValue && this.entityData.HrPrinterDetectedErrorState.Value != this._originalData.HrPrinterDetectedErrorState.Value);
				case DiscoveryDataColumn.HrDeviceDescr:
					return (this.entityData.HrDeviceDescr != this._originalData.HrDeviceDescr);
				case DiscoveryDataColumn.HrDeviceIndex:
					return this.entityData.HrDeviceIndex!=this._originalData.HrDeviceIndex || (this.entityData.HrDeviceIndex.HasValue && this._originalData.HrDeviceIndex.HasValue && this.entityData.HrDeviceIndex.Value != this._originalData.HrDeviceIndex.Value);
				case DiscoveryDataColumn.HrMemSize:
					return this.entityData.HrMemSize != this._originalData.HrMemSize;
				case DiscoveryDataColumn.FixedDiskPresent:
					return this.entityData.FixedDiskPresent != this._originalData.FixedDiskPresent;
				case DiscoveryDataColumn.FixedDiskSize:
					return this.entityData.FixedDiskSize != this._originalData.FixedDiskSize;
				case DiscoveryDataColumn.DiscoveryDate:
					return this.entityData.DiscoveryDate != this._originalData.DiscoveryDate;
				case DiscoveryDataColumn.LastCommunication:
					return this.entityData.LastCommunication != this._originalData.LastCommunication;
				case DiscoveryDataColumn.GetCommunityString:
					return (this.entityData.GetCommunityString != this._originalData.GetCommunityString);
				case DiscoveryDataColumn.SetCommunityString:
					return (this.entityData.SetCommunityString != this._originalData.SetCommunityString);
				case DiscoveryDataColumn.TrapCommunityString:
					return (this.entityData.TrapCommunityString != this._originalData.TrapCommunityString);
				case DiscoveryDataColumn.Subnet:
					return (this.entityData.Subnet != this._originalData.Subnet);
				case DiscoveryDataColumn.HasBeenImported:
					return this.entityData.HasBeenImported != this._originalData.HasBeenImported;
				case DiscoveryDataColumn.ImportReason:
					return this.entityData.ImportReason != this._originalData.ImportReason;
				case DiscoveryDataColumn.PostProcessReason:
					return this.entityData.PostProcessReason != this._originalData.PostProcessReason;
				case DiscoveryDataColumn.ColorSupport:
					return this.entityData.ColorSupport != this._originalData.ColorSupport;
				case DiscoveryDataColumn.PPM:
					return this.entityData.PPM != this._originalData.PPM;
				case DiscoveryDataColumn.PageCount:
					return this.entityData.PageCount != this._originalData.PageCount;
				case DiscoveryDataColumn.PageCountUnit:
					return this.entityData.PageCountUnit != this._originalData.PageCountUnit;
				case DiscoveryDataColumn.Duplexsupport:
					return this.entityData.Duplexsupport != this._originalData.Duplexsupport;
				case DiscoveryDataColumn.PrtMibLang:
					return (this.entityData.PrtMibLang != this._originalData.PrtMibLang);
				case DiscoveryDataColumn.PrtMibCountry:
					return (this.entityData.PrtMibCountry != this._originalData.PrtMibCountry);
				case DiscoveryDataColumn.PrtConsoleLang:
					return (this.entityData.PrtConsoleLang != this._originalData.PrtConsoleLang);
				case DiscoveryDataColumn.PrtConsoleCountry:
					return (this.entityData.PrtConsoleCountry != this._originalData.PrtConsoleCountry);
				case DiscoveryDataColumn.PrtPowerOnCnt:
					return this.entityData.PrtPowerOnCnt != this._originalData.PrtPowerOnCnt;
				case DiscoveryDataColumn.PrtMarkerMarkTech:
					return this.entityData.PrtMarkerMarkTech != this._originalData.PrtMarkerMarkTech;
				case DiscoveryDataColumn.IfDescr:
					return (this.entityData.IfDescr != this._originalData.IfDescr);
				case DiscoveryDataColumn.IPXNetwork:
					return (this.entityData.IPXNetwork != this._originalData.IPXNetwork);
				case DiscoveryDataColumn.IPXAddress:
					return (this.entityData.IPXAddress != this._originalData.IPXAddress);
				case DiscoveryDataColumn.IPXServiceName:
					return (this.entityData.IPXServiceName != this._originalData.IPXServiceName);
				case DiscoveryDataColumn.Manufacturer:
					return this.entityData.Manufacturer!=this._originalData.Manufacturer || (this.entityData.Manufacturer.HasValue && this._originalData.Manufacturer.HasValue && this.entityData.Manufacturer.Value != this._originalData.Manufacturer.Value);
				case DiscoveryDataColumn.Model:
					return (this.entityData.Model != this._originalData.Model);
				case DiscoveryDataColumn.SerialNumber:
					return (this.entityData.SerialNumber != this._originalData.SerialNumber);
				case DiscoveryDataColumn.ServiceTag:
					return (this.entityData.ServiceTag != this._originalData.ServiceTag);
				case DiscoveryDataColumn.Firmware:
					return (this.entityData.Firmware != this._originalData.Firmware);
				case DiscoveryDataColumn.TimeZone:
					return (this.entityData.TimeZone != this._originalData.TimeZone);
				case DiscoveryDataColumn.DNSName:
					return (this.entityData.DNSName != this._originalData.DNSName);
				case DiscoveryDataColumn.WebEnabled:
					return this.entityData.WebEnabled != this._originalData.WebEnabled;
				case DiscoveryDataColumn.HttpsEnabled:
					return this.entityData.HttpsEnabled != this._originalData.HttpsEnabled;
				case DiscoveryDataColumn.AdvFinisherInstalled:
					return this.entityData.AdvFinisherInstalled != this._originalData.AdvFinisherInstalled;
				case DiscoveryDataColumn.AdvFinisherProperties:
					return this.entityData.AdvFinisherProperties!=this._originalData.AdvFinisherProperties || (this.entityData.AdvFinisherProperties.HasValue && this._originalData.AdvFinisherProperties.HasValue && this.entityData.AdvFinisherProperties.Value != this._originalData.AdvFinisherProperties.Value);
				case DiscoveryDataColumn.ScanInstalled:
					return this.entityData.ScanInstalled != this._originalData.ScanInstalled;
				case DiscoveryDataColumn.ScanFileCapable:
					return this.entityData.ScanFileCapable != this._originalData.ScanFileCapable;
				case DiscoveryDataColumn.ScanEmailCapable:
					return this.entityData.ScanEmailCapable != this._originalData.ScanEmailCapable;
				case DiscoveryDataColumn.ScanLanFaxCapable:
					return this.entityData.ScanLanFaxCapable != this._originalData.ScanLanFaxCapable;
				case DiscoveryDataColumn.ScanIFaxCapable:
					return this.entityData.ScanIFaxCapable != this._originalData.ScanIFaxCapable;
				case DiscoveryDataColumn.FaxInstalled:
					return this.entityData.FaxInstalled != this._originalData.FaxInstalled;
				case DiscoveryDataColumn.FaxCapable:
					return this.entityData.FaxCapable != this._originalData.FaxCapable;
				case DiscoveryDataColumn.FaxDescr:
					return (this.entityData.FaxDescr != this._originalData.FaxDescr);
				case DiscoveryDataColumn.FaxPhoneNumber:
					return (this.entityData.FaxPhoneNumber != this._originalData.FaxPhoneNumber);
				case DiscoveryDataColumn.FaxStatus:
					return this.entityData.FaxStatus!=this._originalData.FaxStatus || (this.entityData.FaxStatus.HasValue && this._originalData.FaxStatus.HasValue && this.entityData.FaxStatus.Value != this._originalData.FaxStatus.Value);
				case DiscoveryDataColumn.TrapsInstalled:
					return this.entityData.TrapsInstalled != this._originalData.TrapsInstalled;
				case DiscoveryDataColumn.TrapsCapable:
					return this.entityData.TrapsCapable != this._originalData.TrapsCapable;
				case DiscoveryDataColumn.TrapsErrorCode:
					return this.entityData.TrapsErrorCode != this._originalData.TrapsErrorCode;
				case DiscoveryDataColumn.DetailUsageCntSupported:
					return this.entityData.DetailUsageCntSupported != this._originalData.DetailUsageCntSupported;
				case DiscoveryDataColumn.LastDataRetrieval:
					return this.entityData.LastDataRetrieval != this._originalData.LastDataRetrieval;
				case DiscoveryDataColumn.ColorPPM:
					return this.entityData.ColorPPM!=this._originalData.ColorPPM || (this.entityData.ColorPPM.HasValue && this._originalData.ColorPPM.HasValue && this.entityData.ColorPPM.Value != this._originalData.ColorPPM.Value);
				case DiscoveryDataColumn.SubnetMask:
					return (this.entityData.SubnetMask != this._originalData.SubnetMask);
				case DiscoveryDataColumn.SubnetMaskCalc:
					return this.entityData.SubnetMaskCalc!=this._originalData.SubnetMaskCalc || (this.entityData.SubnetMaskCalc.HasValue && this._originalData.SubnetMaskCalc.HasValue && this.entityData.SubnetMaskCalc.Value != this._originalData.SubnetMaskCalc.Value);
				case DiscoveryDataColumn.GatewayAddress:
					return (this.entityData.GatewayAddress != this._originalData.GatewayAddress);
				case DiscoveryDataColumn.CustomerAssetNumber:
					return (this.entityData.CustomerAssetNumber != this._originalData.CustomerAssetNumber);
				case DiscoveryDataColumn.ObrefenAssetNumber:
					return (this.entityData.ObrefenAssetNumber != this._originalData.ObrefenAssetNumber);
				case DiscoveryDataColumn.UseSnmpV3:
					return this.entityData.UseSnmpV3!=this._originalData.UseSnmpV3 || (this.entityData.UseSnmpV3.HasValue && this._originalData.UseSnmpV3.HasValue && this.entityData.UseSnmpV3.Value != this._originalData.UseSnmpV3.Value);
				case DiscoveryDataColumn.DiscoveryProtocol:
					return this.entityData.DiscoveryProtocol!=this._originalData.DiscoveryProtocol || (this.entityData.DiscoveryProtocol.HasValue && this._originalData.DiscoveryProtocol.HasValue && this.entityData.DiscoveryProtocol.Value != this._originalData.DiscoveryProtocol.Value);
				case DiscoveryDataColumn.ScanStatus:
					return this.entityData.ScanStatus!=this._originalData.ScanStatus || (this.entityData.ScanStatus.HasValue && this._originalData.ScanStatus.HasValue && this.entityData.ScanStatus.Value != this._originalData.ScanStatus.Value);
				case DiscoveryDataColumn.ScanDescr:
					return (this.entityData.ScanDescr != this._originalData.ScanDescr);
				case DiscoveryDataColumn.IpAddressSource:
					return this.entityData.IpAddressSource != this._originalData.IpAddressSource;
				case DiscoveryDataColumn.OldMacAddress:
					return (this.entityData.OldMacAddress != this._originalData.OldMacAddress);
				case DiscoveryDataColumn.MacAddressChanged:
					return this.entityData.MacAddressChanged != this._originalData.MacAddressChanged;
				case DiscoveryDataColumn.PrinterUID:
					return this.entityData.PrinterUID != this._originalData.PrinterUID;
				case DiscoveryDataColumn.JBAConfigured:
					return this.entityData.JBAConfigured != this._originalData.JBAConfigured;
				case DiscoveryDataColumn.TimeOutCount:
					return this.entityData.TimeOutCount != this._originalData.TimeOutCount;
				case DiscoveryDataColumn.NicFirmware:
					return (this.entityData.NicFirmware != this._originalData.NicFirmware);
				case DiscoveryDataColumn.NicModel:
					return (this.entityData.NicModel != this._originalData.NicModel);
				case DiscoveryDataColumn.ActingAsRouter:
					return this.entityData.ActingAsRouter!=this._originalData.ActingAsRouter || (this.entityData.ActingAsRouter.HasValue && this._originalData.ActingAsRouter.HasValue && this.entityData.ActingAsRouter.Value != this._originalData.ActingAsRouter.Value);
				case DiscoveryDataColumn.IPv4:
					return (this.entityData.IPv4 != this._originalData.IPv4);
				case DiscoveryDataColumn.LastKnownIPv4:
					return (this.entityData.LastKnownIPv4 != this._originalData.LastKnownIPv4);
				case DiscoveryDataColumn.IPv6:
					return (this.entityData.IPv6 != this._originalData.IPv6);
				case DiscoveryDataColumn.LastKnownIPv6:
					return (this.entityData.LastKnownIPv6 != this._originalData.LastKnownIPv6);
				case DiscoveryDataColumn.IPv6Prefix:
					return this.entityData.IPv6Prefix != this._originalData.IPv6Prefix;
				case DiscoveryDataColumn.IPv6NetworkAddress:
					return (this.entityData.IPv6NetworkAddress != this._originalData.IPv6NetworkAddress);
				case DiscoveryDataColumn.FirmWareUpgradeEnabled:
					return this.entityData.FirmWareUpgradeEnabled != this._originalData.FirmWareUpgradeEnabled;
				case DiscoveryDataColumn.BasicMeterReadDate:
					return this.entityData.BasicMeterReadDate != this._originalData.BasicMeterReadDate;
				case DiscoveryDataColumn.PagePackPINCapable:
					return this.entityData.PagePackPINCapable != this._originalData.PagePackPINCapable;
				case DiscoveryDataColumn.PagePackPINEnabled:
					return this.entityData.PagePackPINEnabled != this._originalData.PagePackPINEnabled;
				case DiscoveryDataColumn.PagePackPINService:
					return this.entityData.PagePackPINService != this._originalData.PagePackPINService;
				case DiscoveryDataColumn.DnsReverseLookupSucceeded:
					return this.entityData.DnsReverseLookupSucceeded!=this._originalData.DnsReverseLookupSucceeded || (this.entityData.DnsReverseLookupSucceeded.HasValue && this._originalData.DnsReverseLookupSucceeded.HasValue && this.entityData.DnsReverseLookupSucceeded.Value != this._originalData.DnsReverseLookupSucceeded.Value);
				case DiscoveryDataColumn.FaxPhoneNumber2:
					return (this.entityData.FaxPhoneNumber2 != this._originalData.FaxPhoneNumber2);
				case DiscoveryDataColumn.PrtLUIKeyboardLang:
					return (this.entityData.PrtLUIKeyboardLang != this._originalData.PrtLUIKeyboardLang);
				case DiscoveryDataColumn.PrtAllowFeatureInstallationFile:
					return this.entityData.PrtAllowFeatureInstallationFile != this._originalData.PrtAllowFeatureInstallationFile;
				case DiscoveryDataColumn.prtBillingConfiguration:
					return this.entityData.prtBillingConfiguration != this._originalData.prtBillingConfiguration;
				case DiscoveryDataColumn.prtBillingImpressions:
					return this.entityData.prtBillingImpressions != this._originalData.prtBillingImpressions;
				case DiscoveryDataColumn.RemoteConsolePanelValue:
					return this.entityData.RemoteConsolePanelValue != this._originalData.RemoteConsolePanelValue;
				case DiscoveryDataColumn.CloneFileEnabled:
					return this.entityData.CloneFileEnabled != this._originalData.CloneFileEnabled;
				case DiscoveryDataColumn.FirmwarePatchVersion:
					return this.entityData.FirmwarePatchVersion != this._originalData.FirmwarePatchVersion;
				// A column with no case here, including any added to the enum later, always
				// reports unchanged, so each new column needs its own case.
				default:
					return false;
			}
		}
		#endregion

	}
}
