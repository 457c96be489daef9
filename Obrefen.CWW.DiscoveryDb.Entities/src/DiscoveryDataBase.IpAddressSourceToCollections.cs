using System;
using System.ComponentModel;
using System.Data;
using System.Xml.Serialization;
using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	public abstract partial class DiscoveryDataBase : EntityBase, IEntityId<DiscoveryDataKey>
	{
		#region Properties

		/// <summary>
		/// Represents the column IpAddressSource in the DiscoveredDataTable table. 
		/// </summary>
		[DataObjectField(false, false, false)]
		[Description("")]
		[Bindable(true)]
		public virtual System.Int32 IpAddressSource
		{
			get 
			{ 
				return entityData.IpAddressSource;
			}
			set 
			{
			    // Returning early on an equal value keeps a no-op assignment from firing change
			    // events or moving the entity out of Unchanged, so rebinding the same value never
			    // triggers a save.
			    if (entityData.IpAddressSource == value)
			    {
			        return;
			    }

				// OnColumnChanging runs before the store and receives the value still held, so
				// listeners see the old value. Moving it below the assignment would hand them the
				// new value instead.
				OnColumnChanging(DiscoveryDataColumn.IpAddressSource, entityData.IpAddressSource);
				entityData.IpAddressSource = value;
				// Only Unchanged is promoted to Changed. Any other state is left alone, so a row
				// still waiting to be inserted or deleted keeps that pending operation when a
				// column is edited.
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				// OnColumnChanged runs after the store and the state update, so handlers read the
				// new value and the entity already counts as modified.
				this.OnColumnChanged(DiscoveryDataColumn.IpAddressSource, entityData.IpAddressSource);
				// The string passed here must match the property name exactly, or bound controls
				// listening for this property will not refresh.
				this.OnPropertyChanged("IpAddressSource");
			}
		}

	/// <summary>
		/// Represents the column OldMacAddress in the DiscoveredDataTable table. 
		/// </summary>
		[DataObjectField(false, false, false, 12)]
		[Description("")]
		[Bindable(true)]
		public virtual System.String OldMacAddress
		{
			get 
			{ 
				return entityData.OldMacAddress;
			}
			set 
			{
			    // String equality here is ordinal and case-sensitive. A change of letter case
			    // alone counts as a change. Null and the empty string are treated as different
			    // values.
			    if (entityData.OldMacAddress == value)
			    {
			        return;
			    }

				// The attribute gives this column a length of 12, but the setter does not check
				// length. Anything longer reaches the store as it is.
				OnColumnChanging(DiscoveryDataColumn.OldMacAddress, entityData.OldMacAddress);
				entityData.OldMacAddress = value;
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				this.OnColumnChanged(DiscoveryDataColumn.OldMacAddress, entityData.OldMacAddress);
				this.OnPropertyChanged("OldMacAddress");
			}
		}

	/// <summary>
		/// Represents the column MacAddressChanged in the DiscoveredDataTable table. 
		/// </summary>
		[DataObjectField(false, false, false)]
		[Description("")]
		[Bindable(true)]
		public virtual System.Boolean MacAddressChanged
		{
			get 
			{ 
				return entityData.MacAddressChanged;
			}
			set 
			{
			    if (entityData.MacAddressChanged == value)
			    {
			        return;
			    }

				// When the value really does change, OnColumnChanging receives the boolean as it
				// was before the assignment.
				OnColumnChanging(DiscoveryDataColumn.MacAddressChanged, entityData.MacAddressChanged);
				entityData.MacAddressChanged = value;
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				this.OnColumnChanged(DiscoveryDataColumn.MacAddressChanged, entityData.MacAddressChanged);
				this.OnPropertyChanged("MacAddressChanged");
			}
		}

	/// <summary>
		/// Represents the column PrinterUID in the DiscoveredDataTable table. 
		/// </summary>
		[DataObjectField(false, false, false)]
		[Description("")]
		[Bindable(true)]
		public virtual System.Guid PrinterUID
		{
			get 
			{ 
				return entityData.PrinterUID;
			}
			set 
			{
			    if (entityData.PrinterUID == value)
			    {
			        return;
			    }

				// Comparing Guids checks their value. Assigning Guid.Empty over a set id counts as
				// a change and marks the entity Changed.
				OnColumnChanging(DiscoveryDataColumn.PrinterUID, entityData.PrinterUID);
				entityData.PrinterUID = value;
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				this.OnColumnChanged(DiscoveryDataColumn.PrinterUID, entityData.PrinterUID);
				this.OnPropertyChanged("PrinterUID");
			}
		}

	/// <summary>
		/// Represents the column JBAConfigured in the DiscoveredDataTable table. 
		/// </summary>
		[DataObjectField(false, false, false)]
		[Description("")]
		[Bindable(true)]
		public virtual System.Int32 JBAConfigured
		{
			get 
			{ 
				return entityData.JBAConfigured;
			}
			set 
			{
			    if (entityData.JBAConfigured == value)
			    {
			        return;
			    }

				// The value is stored as an Int32 rather than a Boolean, so values other than 0
				// and 1 are stored without any check.
				OnColumnChanging(DiscoveryDataColumn.JBAConfigured, entityData.JBAConfigured);
				entityData.JBAConfigured = value;
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				this.OnColumnChanged(DiscoveryDataColumn.JBAConfigured, entityData.JBAConfigured);
				this.OnPropertyChanged("JBAConfigured");
			}
		}

	/// <summary>
		/// Represents the column TimeOutCount in the DiscoveredDataTable table. 
		/// </summary>
		[DataObjectField(false, false, false)]
		[Description("")]
		[Bindable(true)]
		public virtual System.Int64 TimeOutCount
		{
			get 
			{ 
				return entityData.TimeOutCount;
			}
			set 
			{
			    if (entityData.TimeOutCount == value)
			    {
			        return;
			    }

				// This is stored as an Int64. The setter applies no lower bound, so negative
				// counts are stored as given.
				OnColumnChanging(DiscoveryDataColumn.TimeOutCount, entityData.TimeOutCount);
				entityData.TimeOutCount = value;
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				this.OnColumnChanged(DiscoveryDataColumn.TimeOutCount, entityData.TimeOutCount);
				this.OnPropertyChanged("TimeOutCount");
			}
		}

	/// <summary>
		/// Represents the column NicFirmware in the DiscoveredDataTable table. 
		/// </summary>
		[DataObjectField(false, false, true, 255)]
		[Description("")]
		[Bindable(true)]
		public virtual System.String NicFirmware
		{
			get 
			{ 
				return entityData.NicFirmware;
			}
			set 
			{
			    if (entityData.NicFirmware == value)
			    {
			        return;
			    }

				// The attribute marks this column as nullable with a length of 255. The setter
				// applies neither rule itself.
				OnColumnChanging(DiscoveryDataColumn.NicFirmware, entityData.NicFirmware);
				entityData.NicFirmware = value;
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				this.OnColumnChanged(DiscoveryDataColumn.NicFirmware, entityData.NicFirmware);
				this.OnPropertyChanged("NicFirmware");
			}
		}

	/// <summary>
		/// Represents the column NicModel in the DiscoveredDataTable table. 
		/// </summary>
		[DataObjectField(false, false, true, 255)]
		[Description("")]
		[Bindable(true)]
		public virtual System.String NicModel
		{
			get 
			{ 
				return entityData.NicModel;
			}
			set 
			{
			    if (entityData.NicModel == value)
			    {
			        return;
			    }

				OnColumnChanging(DiscoveryDataColumn.NicModel, entityData.NicModel);
				entityData.NicModel = value;
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				this.OnColumnChanged(DiscoveryDataColumn.NicModel, entityData.NicModel);
				this.OnPropertyChanged("NicModel");
			}
		}

	/// <summary>
		/// Represents the column ActingAsRouter in the DiscoveredDataTable table. 
		/// </summary>
		[DataObjectField(false, false, true)]
		[Description("")]
		[Bindable(true)]
		public virtual System.Int32? ActingAsRouter
		{
			get 
			{ 
				return entityData.ActingAsRouter;
			}
			set 
			{
			    // Comparing two nullable ints is true when both are null or both hold the same
			    // number. Null against 0 is a change, so clearing the value still marks the entity
			    // Changed.
			    if (entityData.ActingAsRouter == value)
			    {
			        return;
			    }

				OnColumnChanging(DiscoveryDataColumn.ActingAsRouter, entityData.ActingAsRouter);
				entityData.ActingAsRouter = value;
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				this.OnColumnChanged(DiscoveryDataColumn.ActingAsRouter, entityData.ActingAsRouter);
				this.OnPropertyChanged("ActingAsRouter");
			}
		}

	/// <summary>
		/// Represents the column IPv4 in the DiscoveredDataTable table. 
		/// </summary>
		[DataObjectField(false, false, true, 15)]
		[Description("")]
		[Bindable(true)]
		public virtual System.String IPv4
		{
			get 
			{ 
				return entityData.IPv4;
			}
			set 
			{
			    if (entityData.IPv4 == value)
			    {
			        return;
			    }

				OnColumnChanging(DiscoveryDataColumn.IPv4, entityData.IPv4);
				entityData.IPv4 = value;
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				this.OnColumnChanged(DiscoveryDataColumn.IPv4, entityData.IPv4);
				this.OnPropertyChanged("IPv4");
			}
		}

	/// <summary>
		/// Represents the column LastKnownIPv4 in the DiscoveredDataTable table. 
		/// </summary>
		[DataObjectField(false, false, false, 15)]
		[Description("")]
		[Bindable(true)]
		public virtual System.String LastKnownIPv4
		{
			get 
			{ 
				return entityData.LastKnownIPv4;
			}
			set 
			{
			    // The attribute marks this column as not nullable, unlike IPv4. The setter still
			    // accepts null without any check.
			    if (entityData.LastKnownIPv4 == value)
			    {
			        return;
			    }

				OnColumnChanging(DiscoveryDataColumn.LastKnownIPv4, entityData.LastKnownIPv4);
				entityData.LastKnownIPv4 = value;
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				this.OnColumnChanged(DiscoveryDataColumn.LastKnownIPv4, entityData.LastKnownIPv4);
				this.OnPropertyChanged("LastKnownIPv4");
			}
		}

	/// <summary>
		/// Represents the column IPv6 in the DiscoveredDataTable table. 
		/// </summary>
		[DataObjectField(false, false, true, 39)]
		[Description("")]
		[Bindable(true)]
		public virtual System.String IPv6
		{
			get 
			{ 
				return entityData.IPv6;
			}
			set 
			{
			    // The attribute gives this column a length of 39, which is the width of a full
			    // eight-group IPv6 text such as "ffff:ffff:ffff:ffff:ffff:ffff:ffff:ffff". Nothing
			    // here enforces it.
			    if (entityData.IPv6 == value)
			    {
			        return;
			    }

				OnColumnChanging(DiscoveryDataColumn.IPv6, entityData.IPv6);
				entityData.IPv6 = value;
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				this.OnColumnChanged(DiscoveryDataColumn.IPv6, entityData.IPv6);
				this.OnPropertyChanged("IPv6");
			}
		}

	/// <summary>
		/// Represents the column LastKnownIPv6 in the DiscoveredDataTable table. 
		/// </summary>
		[DataObjectField(false, false, false, 39)]
		[Description("")]
		[Bindable(true)]
		public virtual System.String LastKnownIPv6
		{
			get 
			{ 
				return entityData.LastKnownIPv6;
			}
			set 
			{
			    if (entityData.LastKnownIPv6 == value)
			    {
			        return;
			    }

				OnColumnChanging(DiscoveryDataColumn.LastKnownIPv6, entityData.LastKnownIPv6);
				entityData.LastKnownIPv6 = value;
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				this.OnColumnChanged(DiscoveryDataColumn.LastKnownIPv6, entityData.LastKnownIPv6);
				this.OnPropertyChanged("LastKnownIPv6");
			}
		}

	/// <summary>
		/// Represents the column IPv6Prefix in the DiscoveredDataTable table. 
		/// </summary>
		[DataObjectField(false, false, false)]
		[Description("")]
		[Bindable(true)]
		public virtual System.Int32 IPv6Prefix
		{
			get 
			{ 
				return entityData.IPv6Prefix;
			}
			set 
			{
			    // This is stored as a plain Int32. The setter does not limit it to any range.
			    if (entityData.IPv6Prefix == value)
			    {
			        return;
			    }

				OnColumnChanging(DiscoveryDataColumn.IPv6Prefix, entityData.IPv6Prefix);
				entityData.IPv6Prefix = value;
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				this.OnColumnChanged(DiscoveryDataColumn.IPv6Prefix, entityData.IPv6Prefix);
				this.OnPropertyChanged("IPv6Prefix");
			}
		}

	/// <summary>
		/// Represents the column IPv6NetworkAddress in the DiscoveredDataTable table. 
		/// </summary>
		[DataObjectField(false, false, false, 39)]
		[Description("")]
		[Bindable(true)]
		public virtual System.String IPv6NetworkAddress
		{
			get 
			{ 
				return entityData.IPv6NetworkAddress;
			}
			set 
			{
			    // The attribute marks this column as not nullable with a length of 39. Null and
			    // longer text still reach the store unchecked.
			    if (entityData.IPv6NetworkAddress == value)
			    {
			        return;
			    }

				OnColumnChanging(DiscoveryDataColumn.IPv6NetworkAddress, entityData.IPv6NetworkAddress);
				entityData.IPv6NetworkAddress = value;
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				this.OnColumnChanged(DiscoveryDataColumn.IPv6NetworkAddress, entityData.IPv6NetworkAddress);
				this.OnPropertyChanged("IPv6NetworkAddress");
			}
		}

	/// <summary>
		/// Represents the column FirmWareUpgradeEnabled in the DiscoveredDataTable table. 
		/// </summary>
		[DataObjectField(false, false, false)]
		[Description("")]
		[Bindable(true)]
		public virtual System.Int32 FirmWareUpgradeEnabled
		{
			get 
			{ 
				return entityData.FirmWareUpgradeEnabled;
			}
			set 
			{
			    if (entityData.FirmWareUpgradeEnabled == value)
			    {
			        return;
			    }

				OnColumnChanging(DiscoveryDataColumn.FirmWareUpgradeEnabled, entityData.FirmWareUpgradeEnabled);
				entityData.FirmWareUpgradeEnabled = value;
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				this.OnColumnChanged(DiscoveryDataColumn.FirmWareUpgradeEnabled, entityData.FirmWareUpgradeEnabled);
				this.OnPropertyChanged("FirmWareUpgradeEnabled");
			}
		}

	/// <summary>
		/// Represents the column BasicMeterReadDate in the DiscoveredDataTable table. 
		/// </summary>
		[DataObjectField(false, false, true)]
		[Description("")]
		[Bindable(true)]
		public virtual System.DateTime? BasicMeterReadDate
		{
			get 
			{ 
				return entityData.BasicMeterReadDate;
			}
			set 
			{
			    // Comparing two nullable DateTime values checks both null-ness and the exact
			    // ticks. Two readings that differ by any amount mark the entity Changed.
			    // DateTimeKind is not part of DateTime equality, so a Kind change alone with the
			    // same ticks is treated as equal.
			    if (entityData.BasicMeterReadDate == value)
			    {
			        return;
			    }

				OnColumnChanging(DiscoveryDataColumn.BasicMeterReadDate, entityData.BasicMeterReadDate);
				entityData.BasicMeterReadDate = value;
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				this.OnColumnChanged(DiscoveryDataColumn.BasicMeterReadDate, entityData.BasicMeterReadDate);
				this.OnPropertyChanged("BasicMeterReadDate");
			}
		}

	/// <summary>
		/// Represents the column PagePackPINCapable in the DiscoveredDataTable table. 
		/// </summary>
		[DataObjectField(false, false, false)]
		[Description("")]
		[Bindable(true)]
		public virtual System.Int32 PagePackPINCapable
		{
			get 
			{ 
				return entityData.PagePackPINCapable;
			}
			set 
			{
			    if (entityData.PagePackPINCapable == value)
			    {
			        return;
			    }

				OnColumnChanging(DiscoveryDataColumn.PagePackPINCapable, entityData.PagePackPINCapable);
				entityData.PagePackPINCapable = value;
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				this.OnColumnChanged(DiscoveryDataColumn.PagePackPINCapable, entityData.PagePackPINCapable);
				this.OnPropertyChanged("PagePackPINCapable");
			}
		}

	/// <summary>
		/// Represents the column PagePackPINEnabled in the DiscoveredDataTable table. 
		/// </summary>
		[DataObjectField(false, false, false)]
		[Description("")]
		[Bindable(true)]
		public virtual System.Int32 PagePackPINEnabled
		{
			get 
			{ 
				return entityData.PagePackPINEnabled;
			}
			set 
			{
			    if (entityData.PagePackPINEnabled == value)
			    {
			        return;
			    }

				OnColumnChanging(DiscoveryDataColumn.PagePackPINEnabled, entityData.PagePackPINEnabled);
				entityData.PagePackPINEnabled = value;
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				this.OnColumnChanged(DiscoveryDataColumn.PagePackPINEnabled, entityData.PagePackPINEnabled);
				this.OnPropertyChanged("PagePackPINEnabled");
			}
		}

	/// <summary>
		/// Represents the column PagePackPINService in the DiscoveredDataTable table. 
		/// </summary>
		[DataObjectField(false, false, false)]
		[Description("")]
		[Bindable(true)]
		public virtual System.Int32 PagePackPINService
		{
			get 
			{ 
				return entityData.PagePackPINService;
			}
			set 
			{
			    if (entityData.PagePackPINService == value)
			    {
			        return;
			    }

				OnColumnChanging(DiscoveryDataColumn.PagePackPINService, entityData.PagePackPINService);
				entityData.PagePackPINService = value;
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				this.OnColumnChanged(DiscoveryDataColumn.PagePackPINService, entityData.PagePackPINService);
				this.OnPropertyChanged("PagePackPINService");
			}
		}

	/// <summary>
		/// Represents the column DnsReverseLookupSucceeded in the DiscoveredDataTable table. 
		/// Description: True=IP to DNS (reverse) lookup succeeded. False=Reverse failed. Null=Did not try reverse lookup.
		/// </summary>
		[DataObjectField(false, false, true)]
		[Description("True=IP to DNS (reverse) lookup succeeded. False=Reverse failed. Null=Did not try reverse lookup.")]
		[Bindable(true)]
		public virtual System.Boolean? DnsReverseLookupSucceeded
		{
			get 
			{ 
				return entityData.DnsReverseLookupSucceeded;
			}
			set 
			{
			    // This field has three states, as its description states. Going from null to false
			    // is a real change and is recorded, so a failed lookup can be told apart from one
			    // that was never tried.
			    if (entityData.DnsReverseLookupSucceeded == value)
			    {
			        return;
			    }

				OnColumnChanging(DiscoveryDataColumn.DnsReverseLookupSucceeded, entityData.DnsReverseLookupSucceeded);
				entityData.DnsReverseLookupSucceeded = value;
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				this.OnColumnChanged(DiscoveryDataColumn.DnsReverseLookupSucceeded, entityData.DnsReverseLookupSucceeded);
				this.OnPropertyChanged("DnsReverseLookupSucceeded");
			}
		}

	/// <summary>
		/// Represents the column FaxPhoneNumber2 in the DiscoveredDataTable table. 
		/// </summary>
		[DataObjectField(false, false, true, 255)]
		[Description("")]
		[Bindable(true)]
		public virtual System.String FaxPhoneNumber2
		{
			get 
			{ 
				return entityData.FaxPhoneNumber2;
			}
			set 
			{
			    if (entityData.FaxPhoneNumber2 == value)
			    {
			        return;
			    }

				OnColumnChanging(DiscoveryDataColumn.FaxPhoneNumber2, entityData.FaxPhoneNumber2);
				// The attribute allows null here, and any length over 255 passes through the
				// setter unchecked.
				entityData.FaxPhoneNumber2 = value;
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				this.OnColumnChanged(DiscoveryDataColumn.FaxPhoneNumber2, entityData.FaxPhoneNumber2);
				this.OnPropertyChanged("FaxPhoneNumber2");
			}
		}

	/// <summary>
		/// Represents the column PrtLUIKeyboardLang in the DiscoveredDataTable table. 
		/// </summary>
		[DataObjectField(false, false, true, 6)]
		[Description("")]
		[Bindable(true)]
		public virtual System.String PrtLUIKeyboardLang
		{
			get 
			{ 
				return entityData.PrtLUIKeyboardLang;
			}
			set 
			{
			    if (entityData.PrtLUIKeyboardLang == value)
			    {
			        return;
			    }

				OnColumnChanging(DiscoveryDataColumn.PrtLUIKeyboardLang, entityData.PrtLUIKeyboardLang);
				// The attribute gives this column a length of 6. The setter does not check length.
				entityData.PrtLUIKeyboardLang = value;
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				this.OnColumnChanged(DiscoveryDataColumn.PrtLUIKeyboardLang, entityData.PrtLUIKeyboardLang);
				this.OnPropertyChanged("PrtLUIKeyboardLang");
			}
		}

	/// <summary>
		/// Represents the column PrtAllowFeatureInstallationFile in the DiscoveredDataTable table. 
		/// </summary>
		[DataObjectField(false, false, false)]
		[Description("")]
		[Bindable(true)]
		public virtual System.Int32 PrtAllowFeatureInstallationFile
		{
			get 
			{ 
				return entityData.PrtAllowFeatureInstallationFile;
			}
			set 
			{
			    if (entityData.PrtAllowFeatureInstallationFile == value)
			    {
			        return;
			    }

				OnColumnChanging(DiscoveryDataColumn.PrtAllowFeatureInstallationFile, entityData.PrtAllowFeatureInstallationFile);
				entityData.PrtAllowFeatureInstallationFile = value;
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				this.OnColumnChanged(DiscoveryDataColumn.PrtAllowFeatureInstallationFile, entityData.PrtAllowFeatureInstallationFile);
				this.OnPropertyChanged("PrtAllowFeatureInstallationFile");
			}
		}

	/// <summary>
		/// Represents the column prtBillingConfiguration in the DiscoveredDataTable table. 
		/// </summary>
		[DataObjectField(false, false, false)]
		[Description("")]
		[Bindable(true)]
		public virtual System.Int32 prtBillingConfiguration
		{
			get 
			{ 
				return entityData.prtBillingConfiguration;
			}
			set 
			{
			    if (entityData.prtBillingConfiguration == value)
			    {
			        return;
			    }

				// Casing follows the column name as it stands, with a lowercase start. Renaming
				// the property would break the string passed to OnPropertyChanged and any lookup
				// by column name.
				OnColumnChanging(DiscoveryDataColumn.prtBillingConfiguration, entityData.prtBillingConfiguration);
				entityData.prtBillingConfiguration = value;
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				this.OnColumnChanged(DiscoveryDataColumn.prtBillingConfiguration, entityData.prtBillingConfiguration);
				this.OnPropertyChanged("prtBillingConfiguration");
			}
		}

	/// <summary>
		/// Represents the column prtBillingImpressions in the DiscoveredDataTable table. 
		/// </summary>
		[DataObjectField(false, false, false)]
		[Description("")]
		[Bindable(true)]
		public virtual System.Int32 prtBillingImpressions
		{
			get 
			{ 
				return entityData.prtBillingImpressions;
			}
			set 
			{
			    if (entityData.prtBillingImpressions == value)
			    {
			        return;
			    }

				OnColumnChanging(DiscoveryDataColumn.prtBillingImpressions, entityData.prtBillingImpressions);
				entityData.prtBillingImpressions = value;
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				this.OnColumnChanged(DiscoveryDataColumn.prtBillingImpressions, entityData.prtBillingImpressions);
				this.OnPropertyChanged("prtBillingImpressions");
			}
		}

	/// <summary>
		/// Represents the column RemoteConsolePanelValue in the DiscoveredDataTable table. 
		/// </summary>
		[DataObjectField(false, false, false)]
		[Description("")]
		[Bindable(true)]
		public virtual System.Int32 RemoteConsolePanelValue
		{
			get 
			{ 
				return entityData.RemoteConsolePanelValue;
			}
			set 
			{
			    if (entityData.RemoteConsolePanelValue == value)
			    {
			        return;
			    }

				OnColumnChanging(DiscoveryDataColumn.RemoteConsolePanelValue, entityData.RemoteConsolePanelValue);
				entityData.RemoteConsolePanelValue = value;
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				this.OnColumnChanged(DiscoveryDataColumn.RemoteConsolePanelValue, entityData.RemoteConsolePanelValue);
				this.OnPropertyChanged("RemoteConsolePanelValue");
			}
		}

	/// <summary>
		/// Represents the column CloneFileEnabled in the DiscoveredDataTable table. 
		/// </summary>
		[DataObjectField(false, false, false)]
		[Description("")]
		[Bindable(true)]
		public virtual System.Int32 CloneFileEnabled
		{
			get 
			{ 
				return entityData.CloneFileEnabled;
			}
			set 
			{
			    if (entityData.CloneFileEnabled == value)
			    {
			        return;
			    }

				OnColumnChanging(DiscoveryDataColumn.CloneFileEnabled, entityData.CloneFileEnabled);
				entityData.CloneFileEnabled = value;
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				this.OnColumnChanged(DiscoveryDataColumn.CloneFileEnabled, entityData.CloneFileEnabled);
				this.OnPropertyChanged("CloneFileEnabled");
			}
		}

	/// <summary>
		/// Represents the column FirmwarePatchVersion in the DiscoveredDataTable table. 
		/// </summary>
		[DataObjectField(false, false, true, 255)]
		[Description("")]
		[Bindable(true)]
		public virtual System.String FirmwarePatchVersion
		{
			get 
			{ 
				return entityData.FirmwarePatchVersion;
			}
			set 
			{
			    if (entityData.FirmwarePatchVersion == value)
			    {
			        return;
			    }

				OnColumnChanging(DiscoveryDataColumn.FirmwarePatchVersion, entityData.FirmwarePatchVersion);
				entityData.FirmwarePatchVersion = value;
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				this.OnColumnChanged(DiscoveryDataColumn.FirmwarePatchVersion, entityData.FirmwarePatchVersion);
				this.OnPropertyChanged("FirmwarePatchVersion");
			}
		}

		/// <summary>
		/// 	/// This is a reference property provided for the '<c>Manufacturer</c>' column.
		/// </summary>
		[XmlIgnore]
		[Browsable(false)]
		[Bindable(true)]
		public virtual Manufacturer ManufacturerSource
		{
			get
			{
				return _manufacturerSource;
			}
			set
			{
				// The plain field is set here. Nothing else runs, so assigning this reference does
				// not raise change events and does not change EntityState.
				_manufacturerSource = value;
			}
		}

		#endregion

		#region Index Names

		[XmlIgnore]
		[Browsable(false)]
		public override string EntityTableName
		{
			get
			{
				// This name differs from the DiscoveredDataTable named in the property comments.
				// Code that looks the table up by name gets this value.
				return "DiscoveryData";
			}
		}

		[XmlIgnore]
		[Browsable(false)]
		public override string[] TableColumns
		{
			get
			{
				// The names and their order come from the storage schema, not from the property
				// names. Some differ only in case, for example "ipAddressSource" and
				// IpAddressSource, or "nicFirmware" and NicFirmware. Keep any reordering or
				// renaming in step with whatever reads columns by position or by exact name.
				return new string[] { 
					"PrimKey","ipAddressInt","ipAddressDecimal","deviceType","MACAddress","sysDescr","sysObjectID","sysName",
					"sysLocation","sysContact","sysUptime","hrDeviceStatus","hrPrinterStatus","hrPrinterDetectedErrorState","hrDeviceDescr","hrDeviceIndex",
					"hrMemSize","fixedDiskPresent","fixedDiskSize","discoveryDate","lastCommunication","GetCommunityString","SetCommunityString","TrapCommunityString",
					"Subnet","HasBeenImported","importReason","postProcessReason","ColorSupport","PPM","pageCount","pageCountUnit",
					"Duplexsupport","prtMibLang","prtMibCountry","prtConsoleLang","prtConsoleCountry","prtPowerOnCnt","prtMarkerMarkTech","ifDescr",
					"IPXNetwork","IPXAddress","IPXServiceName","Manufacturer","Model","SerialNumber","ServiceTag","Firmware",
					"timeZone","DNSName","webEnabled","HttpsEnabled","advFinisherInstalled","advFinisherProperties","scanInstalled","scanFileCapable",
					"scanEmailCapable","scanLanFaxCapable","scanIFaxCapable","faxInstalled","faxCapable","faxDescr","faxPhoneNumber","faxStatus",
					"trapsInstalled","trapsCapable","trapsErrorCode","detailUsageCntSupported","lastDataRetrieval","ColorPPM","SubnetMask","SubnetMaskCalc",
					"GatewayAddress","CustomerAssetNumber","ObrefenAssetNumber","UseSnmpV3","DiscoveryProtocol","ScanStatus","ScanDescr","ipAddressSource",
					"OldMacAddress","MacAddressChanged","PrinterUID","JBAConfigured","TimeOutCount","nicFirmware","nicModel","actingAsRouter",
					"IPv4","LastKnownIPv4","IPv6","LastKnownIPv6","IPv6Prefix","IPv6NetworkAddress","FirmWareUpgradeEnabled","BasicMeterReadDate",
					"pagePackPINCapable","pagePackPINEnabled","pagePackPINService","DnsReverseLookupSucceeded","faxPhoneNumber2","prtLUIKeyboardLang","prtAllowFeatureInstallationFile","prtBillingConfiguration",
					"prtBillingImpressions","RemoteConsolePanelValue","CloneFileEnabled","FirmwarePatchVersion"
				};
			}
		}

		#endregion

		#region Source Foreign Key Property

        /// <summary>
        /// 	Represents the entity stored for the relationship named 'FK_PrinterAdmin_DiscoveryData'.
        /// </summary>
        /// <value>
        /// 	<see cref="Obrefen.CWW.DiscoveryDb.Entities.PrinterAdmin"/> stored Entity by 
        /// the relationship named 'FK_PrinterAdmin_DiscoveryData'
        /// </value>
        [Bindable(true)]
        public PrinterAdmin PrinterAdmin
        {
            // The related entity is read from entityData and written to it directly. Setting it
            // raises no column events and does not change EntityState.
            get { return entityData.PrinterAdmin; }
            set { entityData.PrinterAdmin = value; }
        }
        #endregion 
		
		#region Child/Associative Property
		
		/// <summary>
        /// 	Represents the child entity stored for the relationship named 'FK_OpenPorts_DiscoveryData'.
        /// </summary>
        /// <value>
        /// 	<see cref="Obrefen.CWW.DiscoveryDb.Entities.OpenPorts"/> stored list of related entities by 
        /// the relationship named 'FK_OpenPorts_DiscoveryData'.
        /// </value>
        [Bindable(true)]
        public TList<OpenPorts> OpenPortsCollection
        {
            // The setter replaces the whole list in entityData. No change event is raised and
            // EntityState is left as it was.
            get { return entityData.OpenPortsCollection; }
            set { entityData.OpenPortsCollection = value; }
        }
		
		/// <summary>
        /// 	Represents the child entity stored for the relationship named 'FK_DiscoveryData_ClientComputers'.
        /// </summary>
        /// <value>
        /// 	<see cref="Obrefen.CWW.DiscoveryDb.Entities.DiscoveredBy"/> stored list of related entities by 
        /// the relationship named 'FK_DiscoveryData_ClientComputers'.
        /// </value>
        [Bindable(true)]
        public TList<DiscoveredBy> DiscoveredByCollection
        {
            // The setter replaces the whole list without touching EntityState or raising events.
            // Any tracking of added or removed items is left to the list itself.
            get { return entityData.DiscoveredByCollection; }
            set { entityData.DiscoveredByCollection = value; }
        }
		
		/// <summary>
        /// 	Represents the child entity stored for the relationship named 'FK_XcmDetailTable_DiscoveryData'.
        /// </summary>
        /// <value>
        /// 	<see cref="Obrefen.CWW.DiscoveryDb.Entities.XcmDetailTable"/> stored list of related entities by 
        /// the relationship named 'FK_XcmDetailTable_DiscoveryData'.
        /// </value>
        [Bindable(true)]
        public TList<XcmDetailTable> XcmDetailTableCollection
        {
            // The assignment goes straight to entityData with no equality check and no change
            // notification. This is the same pattern as the other child collections.
            get { return entityData.XcmDetailTableCollection; }
            set { entityData.XcmDetailTableCollection = value; }
        }
		
		/// <summary>
        /// 	Represents the child entity stored for the relationship named 'FK_XcmDevDetailTable_DiscoveryData'.
        /// </summary>
        /// <value>
        /// 	<see cref="Obrefen.CWW.DiscoveryDb.Entities.XcmDevDetailTable"/> stored list of related entities by 
        /// the relationship named 'FK_XcmDevDetailTable_DiscoveryData'.
        /// </value>
        [Bindable(true)]
        public TList<XcmDevDetailTable> XcmDevDetailTableCollection
        {
            // The setter stores the given list reference in entityData as it is. No null check is
            // made here, so assigning null leaves this property null.
            get { return entityData.XcmDevDetailTableCollection; }
            set { entityData.XcmDevDetailTableCollection = value; }
        }
		
		/// <summary>
        /// 	Represents the child entity stored for the relationship named 'FK_XcmSvcMonServiceTable_DiscoveryDataKey'.
        /// </summary>
        /// <value>
        /// 	<see cref="Obrefen.CWW.DiscoveryDb.Entities.XcmSvcMonServiceTable"/> stored list of related entities by 
        /// the relationship named 'FK_XcmSvcMonServiceTable_DiscoveryDataKey'.
        /// </value>
        [Bindable(true)]
        public TList<XcmSvcMonServiceTable> XcmSvcMonServiceTableCollection
        {
            // The list is held in entityData, not in a field of this class. Whatever entityData
            // holds is what this property reads and writes.
            get { return entityData.XcmSvcMonServiceTableCollection; }
            set { entityData.XcmSvcMonServiceTableCollection = value; }
        }
		
		/// <summary>
        /// 	Represents the child entity stored for the relationship named 'FK_PrtMarkerColorantTable_DiscoveryData'.
        /// </summary>
        /// <value>
        /// 	<see cref="Obrefen.CWW.DiscoveryDb.Entities.PrtMarkerColorantTable"/> stored list of related entities by 
        /// the relationship named 'FK_PrtMarkerColorantTable_DiscoveryData'.
        /// </value>
        [Bindable(true)]
        public TList<PrtMarkerColorantTable> PrtMarkerColorantTableCollection
        {
            // The setter stores the list directly in entityData. It raises no change events, and
            // EntityState stays as it was.
            get { return entityData.PrtMarkerColorantTableCollection; }
            set { entityData.PrtMarkerColorantTableCollection = value; }
        }
		
		#endregion
	}
}
