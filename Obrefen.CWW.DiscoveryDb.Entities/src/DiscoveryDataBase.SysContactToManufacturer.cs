using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Data;
using System.Data.Common;
using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	public abstract partial class DiscoveryDataBase : EntityBase, IEntityId<DiscoveryDataKey>
    {
        /// <exclude/>		
        [Description("")]
		[Bindable( true )]
		[DataObjectField( false, false, true, 255 )]
		public virtual string SysContact
		{
			get
			{
				// The getter reads the backing field directly and raises no events.
				return this.entityData.SysContact;
			}
			set
			{
				// An equal value returns here, before any event fires or the state changes.
				// Reassigning the current value therefore never marks the record as changed. For
				// strings, == compares contents, so a different instance with the same text counts
				// as equal, and null equals null.
				if ( this.entityData.SysContact == value ) return;
				// Listeners get the old value here because the field has not been overwritten yet.
				// Keep this call before the assignment, or they will see the new value twice.
				this.OnColumnChanging(DiscoveryDataColumn.SysContact, this.entityData.SysContact);
				this.entityData.SysContact = value;
				// The state moves only from Unchanged to Changed. Any other state is left as it
				// is, so a record in another state is not relabelled by an edit.
				if ( this.EntityState == EntityState.Unchanged )
				{
					this.EntityState = EntityState.Changed;
				}
				// This fires after the assignment and the state update. A listener reading
				// EntityState here already sees Changed.
				this.OnColumnChanged(DiscoveryDataColumn.SysContact, this.entityData.SysContact);
				// The name passed here must match the property name exactly. Binding clients match
				// on this string, so renaming the property without updating it stops refresh
				// notifications.
				this.OnPropertyChanged("SysContact");
			}
		}
		
		/// <exclude/>		
        [Description("")]
		[Bindable( true )]
		[DataObjectField( false, false, true )]
		public virtual DateTime? SysUptime
		{
			get
			{
				return this.entityData.SysUptime;
			}
			set
			{
				// The nullable == is lifted: two nulls are equal, and null never equals a value.
				// DateTime equality compares ticks only, so the same instant with a different Kind
				// counts as unchanged and raises no events.
				if ( this.entityData.SysUptime == value ) return;
				this.OnColumnChanging(DiscoveryDataColumn.SysUptime, this.entityData.SysUptime);
				this.entityData.SysUptime = value;
				// This uses the same state rule as the other setters: only Unchanged becomes
				// Changed.
				if ( this.EntityState == EntityState.Unchanged )
				{
					this.EntityState = EntityState.Changed;
				}
				this.OnColumnChanged(DiscoveryDataColumn.SysUptime, this.entityData.SysUptime);
				this.OnPropertyChanged("SysUptime");
			}
		}
		
		/// <exclude/>		
        [Description("")]
		[Bindable( true )]
		[DataObjectField( false, false, true )]
		public virtual int? HrDeviceStatus
		{
			get
			{
				return this.entityData.HrDeviceStatus;
			}
			set
			{
				// The lifted comparison treats null and 0 as different. Clearing a 0 to null, or
				// the reverse, counts as a change.
				if ( this.entityData.HrDeviceStatus == value ) return;
				this.OnColumnChanging(DiscoveryDataColumn.HrDeviceStatus, this.entityData.HrDeviceStatus);
				this.entityData.HrDeviceStatus = value;
				if ( this.EntityState == EntityState.Unchanged )
				{
					this.EntityState = EntityState.Changed;
				}
				this.OnColumnChanged(DiscoveryDataColumn.HrDeviceStatus, this.entityData.HrDeviceStatus);
				this.OnPropertyChanged("HrDeviceStatus");
			}
		}
		
		/// <exclude/>		
        [Description("")]
		[Bindable( true )]
		[DataObjectField( false, false, true )]
		public virtual int? HrPrinterStatus
		{
			get
			{
				return this.entityData.HrPrinterStatus;
			}
			set
			{
				if ( this.entityData.HrPrinterStatus == value ) return;
				this.OnColumnChanging(DiscoveryDataColumn.HrPrinterStatus, this.entityData.HrPrinterStatus);
				this.entityData.HrPrinterStatus = value;
				if ( this.EntityState == EntityState.Unchanged )
				{
					this.EntityState = EntityState.Changed;
				}
				this.OnColumnChanged(DiscoveryDataColumn.HrPrinterStatus, this.entityData.HrPrinterStatus);
				this.OnPropertyChanged("HrPrinterStatus");
			}
		}
		
		/// <exclude/>		
        [Description("")]
		[Bindable( true )]
		[DataObjectField( false, false, true )]
		public virtual int? HrPrinterDetectedErrorState
		{
			get
			{
				return this.entityData.HrPrinterDetectedErrorState;
			}
			set
			{
				if ( this.entityData.HrPrinterDetectedErrorState == value ) return;
				this.OnColumnChanging(DiscoveryDataColumn.HrPrinterDetectedErrorState, this.entityData.HrPrinterDetectedErrorState);
				this.entityData.HrPrinterDetectedErrorState = value;
				if ( this.EntityState == EntityState.Unchanged )
				{
					this.EntityState = EntityState.Changed;
				}
				this.OnColumnChanged(DiscoveryDataColumn.HrPrinterDetectedErrorState, this.entityData.HrPrinterDetectedErrorState);
				this.OnPropertyChanged("HrPrinterDetectedErrorState");
			}
		}
		
		/// <exclude/>		
        [Description("")]
		[Bindable( true )]
		[DataObjectField( false, false, true, 255 )]
		public virtual string HrDeviceDescr
		{
			get
			{
				return this.entityData.HrDeviceDescr;
			}
			set
			{
				if ( this.entityData.HrDeviceDescr == value ) return;
				this.OnColumnChanging(DiscoveryDataColumn.HrDeviceDescr, this.entityData.HrDeviceDescr);
				this.entityData.HrDeviceDescr = value;
				if ( this.EntityState == EntityState.Unchanged )
				{
					this.EntityState = EntityState.Changed;
				}
				this.OnColumnChanged(DiscoveryDataColumn.HrDeviceDescr, this.entityData.HrDeviceDescr);
				this.OnPropertyChanged("HrDeviceDescr");
			}
		}
		
		/// <exclude/>		
        [Description("")]
		[Bindable( true )]
		[DataObjectField( false, false, true )]
		public virtual int? HrDeviceIndex
		{
			get
			{
				return this.entityData.HrDeviceIndex;
			}
			set
			{
				if ( this.entityData.HrDeviceIndex == value ) return;
				this.OnColumnChanging(DiscoveryDataColumn.HrDeviceIndex, this.entityData.HrDeviceIndex);
				this.entityData.HrDeviceIndex = value;
				if ( this.EntityState == EntityState.Unchanged )
				{
					this.EntityState = EntityState.Changed;
				}
				this.OnColumnChanged(DiscoveryDataColumn.HrDeviceIndex, this.entityData.HrDeviceIndex);
				this.OnPropertyChanged("HrDeviceIndex");
			}
		}
		
		/// <exclude/>		
        [Description("")]
		[Bindable( true )]
		[DataObjectField( false, false, false )]
		public virtual int HrMemSize
		{
			get
			{
				return this.entityData.HrMemSize;
			}
			set
			{
				// The column is not nullable, so this property is a plain int and can never hold
				// null. Its unset value is 0.
				if ( this.entityData.HrMemSize == value ) return;
				this.OnColumnChanging(DiscoveryDataColumn.HrMemSize, this.entityData.HrMemSize);
				this.entityData.HrMemSize = value;
				if ( this.EntityState == EntityState.Unchanged )
				{
					this.EntityState = EntityState.Changed;
				}
				this.OnColumnChanged(DiscoveryDataColumn.HrMemSize, this.entityData.HrMemSize);
				this.OnPropertyChanged("HrMemSize");
			}
		}
		
		/// <exclude/>		
        [Description("")]
		[Bindable( true )]
		[DataObjectField( false, false, false )]
		public virtual int FixedDiskPresent
		{
			get
			{
				return this.entityData.FixedDiskPresent;
			}
			set
			{
				// The column is not nullable, so this is a plain int and 0 is a regular value, not
				// "missing".
				if ( this.entityData.FixedDiskPresent == value ) return;
				this.OnColumnChanging(DiscoveryDataColumn.FixedDiskPresent, this.entityData.FixedDiskPresent);
				this.entityData.FixedDiskPresent = value;
				if ( this.EntityState == EntityState.Unchanged )
				{
					this.EntityState = EntityState.Changed;
				}
				this.OnColumnChanged(DiscoveryDataColumn.FixedDiskPresent, this.entityData.FixedDiskPresent);
				this.OnPropertyChanged("FixedDiskPresent");
			}
		}
		
		/// <exclude/>		
        [Description("")]
		[Bindable( true )]
		[DataObjectField( false, false, false )]
		public virtual long FixedDiskSize
		{
			get
			{
				return this.entityData.FixedDiskSize;
			}
			set
			{
				// The column is not nullable, so this is a plain long and can never hold null. The
				// equality check is a direct numeric compare.
				if ( this.entityData.FixedDiskSize == value ) return;
				this.OnColumnChanging(DiscoveryDataColumn.FixedDiskSize, this.entityData.FixedDiskSize);
				this.entityData.FixedDiskSize = value;
				if ( this.EntityState == EntityState.Unchanged )
				{
					this.EntityState = EntityState.Changed;
				}
				this.OnColumnChanged(DiscoveryDataColumn.FixedDiskSize, this.entityData.FixedDiskSize);
				this.OnPropertyChanged("FixedDiskSize");
			}
		}
		
		/// <exclude/>		
        [Description("")]
		[Bindable( true )]
		[DataObjectField( false, false, true )]
		public virtual DateTime? DiscoveryDate
		{
			get
			{
				return this.entityData.DiscoveryDate;
			}
			set
			{
				if ( this.entityData.DiscoveryDate == value ) return;
				this.OnColumnChanging(DiscoveryDataColumn.DiscoveryDate, this.entityData.DiscoveryDate);
				this.entityData.DiscoveryDate = value;
				if ( this.EntityState == EntityState.Unchanged )
				{
					this.EntityState = EntityState.Changed;
				}
				this.OnColumnChanged(DiscoveryDataColumn.DiscoveryDate, this.entityData.DiscoveryDate);
				this.OnPropertyChanged("DiscoveryDate");
			}
		}
		
		/// <exclude/>		
        [Description("")]
		[Bindable( true )]
		[DataObjectField( false, false, true )]
		public virtual DateTime? LastCommunication
		{
			get
			{
				return this.entityData.LastCommunication;
			}
			set
			{
				if ( this.entityData.LastCommunication == value ) return;
				this.OnColumnChanging(DiscoveryDataColumn.LastCommunication, this.entityData.LastCommunication);
				this.entityData.LastCommunication = value;
				if ( this.EntityState == EntityState.Unchanged )
				{
					this.EntityState = EntityState.Changed;
				}
				this.OnColumnChanged(DiscoveryDataColumn.LastCommunication, this.entityData.LastCommunication);
				this.OnPropertyChanged("LastCommunication");
			}
		}
		
		/// <exclude/>		
        [Description("")]
		[Bindable( true )]
		[DataObjectField( false, false, true, 255 )]
		public virtual string GetCommunityString
		{
			get
			{
				return this.entityData.GetCommunityString;
			}
			set
			{
				// This is a nullable string column with a 255 length in the DataObjectField
				// metadata. The setter stores whatever it is given, and an empty string is not
				// equal to null here.
				if ( this.entityData.GetCommunityString == value ) return;
				this.OnColumnChanging(DiscoveryDataColumn.GetCommunityString, this.entityData.GetCommunityString);
				this.entityData.GetCommunityString = value;
				if ( this.EntityState == EntityState.Unchanged )
				{
					this.EntityState = EntityState.Changed;
				}
				this.OnColumnChanged(DiscoveryDataColumn.GetCommunityString, this.entityData.GetCommunityString);
				this.OnPropertyChanged("GetCommunityString");
			}
		}
		
		/// <exclude/>		
        [Description("")]
		[Bindable( true )]
		[DataObjectField( false, false, true, 255 )]
		public virtual string SetCommunityString
		{
			get
			{
				return this.entityData.SetCommunityString;
			}
			set
			{
				// This follows the same rules as GetCommunityString: a nullable column with 255
				// length metadata. Only a change in content raises events.
				if ( this.entityData.SetCommunityString == value ) return;
				this.OnColumnChanging(DiscoveryDataColumn.SetCommunityString, this.entityData.SetCommunityString);
				this.entityData.SetCommunityString = value;
				if ( this.EntityState == EntityState.Unchanged )
				{
					this.EntityState = EntityState.Changed;
				}
				this.OnColumnChanged(DiscoveryDataColumn.SetCommunityString, this.entityData.SetCommunityString);
				this.OnPropertyChanged("SetCommunityString");
			}
		}
		
		/// <exclude/>		
        [Description("")]
		[Bindable( true )]
		[DataObjectField( false, false, true, 255 )]
		public virtual string TrapCommunityString
		{
			get
			{
				return this.entityData.TrapCommunityString;
			}
			set
			{
				// This follows the same rules as the other community strings. Null and empty are
				// distinct values and switching between them is a change.
				if ( this.entityData.TrapCommunityString == value ) return;
				this.OnColumnChanging(DiscoveryDataColumn.TrapCommunityString, this.entityData.TrapCommunityString);
				this.entityData.TrapCommunityString = value;
				if ( this.EntityState == EntityState.Unchanged )
				{
					this.EntityState = EntityState.Changed;
				}
				this.OnColumnChanged(DiscoveryDataColumn.TrapCommunityString, this.entityData.TrapCommunityString);
				this.OnPropertyChanged("TrapCommunityString");
			}
		}
		
		/// <exclude/>		
        [Description("")]
		[Bindable( true )]
		[DataObjectField( false, false, true, 15 )]
		public virtual string Subnet
		{
			get
			{
				return this.entityData.Subnet;
			}
			set
			{
				// The field metadata gives this column a length of 15. The setter itself stores
				// the value as given.
				if ( this.entityData.Subnet == value ) return;
				this.OnColumnChanging(DiscoveryDataColumn.Subnet, this.entityData.Subnet);
				this.entityData.Subnet = value;
				if ( this.EntityState == EntityState.Unchanged )
				{
					this.EntityState = EntityState.Changed;
				}
				this.OnColumnChanged(DiscoveryDataColumn.Subnet, this.entityData.Subnet);
				this.OnPropertyChanged("Subnet");
			}
		}
		
		/// <exclude/>		
        [Description("")]
		[Bindable( true )]
		[DataObjectField( false, false, false )]
		public virtual bool HasBeenImported
		{
			get
			{
				return this.entityData.HasBeenImported;
			}
			set
			{
				// This is a non-nullable bool column, so it is always true or false. Only an
				// actual flip raises events and marks the record changed.
				if ( this.entityData.HasBeenImported == value ) return;
				this.OnColumnChanging(DiscoveryDataColumn.HasBeenImported, this.entityData.HasBeenImported);
				this.entityData.HasBeenImported = value;
				if ( this.EntityState == EntityState.Unchanged )
				{
					this.EntityState = EntityState.Changed;
				}
				this.OnColumnChanged(DiscoveryDataColumn.HasBeenImported, this.entityData.HasBeenImported);
				this.OnPropertyChanged("HasBeenImported");
			}
		}
		
		/// <exclude/>		
        [Description("")]
		[Bindable( true )]
		[DataObjectField( false, false, false )]
		public virtual int ImportReason
		{
			get
			{
				return this.entityData.ImportReason;
			}
			set
			{
				if ( this.entityData.ImportReason == value ) return;
				this.OnColumnChanging(DiscoveryDataColumn.ImportReason, this.entityData.ImportReason);
				this.entityData.ImportReason = value;
				if ( this.EntityState == EntityState.Unchanged )
				{
					this.EntityState = EntityState.Changed;
				}
				this.OnColumnChanged(DiscoveryDataColumn.ImportReason, this.entityData.ImportReason);
				this.OnPropertyChanged("ImportReason");
			}
		}
		
		/// <exclude/>		
        [Description("")]
		[Bindable( true )]
		[DataObjectField( false, false, false )]
		public virtual int PostProcessReason
		{
			get
			{
				return this.entityData.PostProcessReason;
			}
			set
			{
				// The column is not nullable. An equal value returns early, and any other value
				// goes through the changing, state and changed steps in that order.
				if ( this.entityData.PostProcessReason == value ) return;
				this.OnColumnChanging(DiscoveryDataColumn.PostProcessReason, this.entityData.PostProcessReason);
				this.entityData.PostProcessReason = value;
				if ( this.EntityState == EntityState.Unchanged )
				{
					this.EntityState = EntityState.Changed;
				}
				this.OnColumnChanged(DiscoveryDataColumn.PostProcessReason, this.entityData.PostProcessReason);
				this.OnPropertyChanged("PostProcessReason");
			}
		}
		
		/// <exclude/>		
        [Description("")]
		[Bindable( true )]
		[DataObjectField( false, false, false )]
		public virtual int ColorSupport
		{
			get
			{
				return this.entityData.ColorSupport;
			}
			set
			{
				if ( this.entityData.ColorSupport == value ) return;
				this.OnColumnChanging(DiscoveryDataColumn.ColorSupport, this.entityData.ColorSupport);
				this.entityData.ColorSupport = value;
				if ( this.EntityState == EntityState.Unchanged )
				{
					this.EntityState = EntityState.Changed;
				}
				this.OnColumnChanged(DiscoveryDataColumn.ColorSupport, this.entityData.ColorSupport);
				this.OnPropertyChanged("ColorSupport");
			}
		}
		
		/// <exclude/>		
        [Description("")]
		[Bindable( true )]
		[DataObjectField( false, false, false )]
		public virtual int PPM
		{
			get
			{
				return this.entityData.PPM;
			}
			set
			{
				if ( this.entityData.PPM == value ) return;
				this.OnColumnChanging(DiscoveryDataColumn.PPM, this.entityData.PPM);
				this.entityData.PPM = value;
				if ( this.EntityState == EntityState.Unchanged )
				{
					this.EntityState = EntityState.Changed;
				}
				this.OnColumnChanged(DiscoveryDataColumn.PPM, this.entityData.PPM);
				this.OnPropertyChanged("PPM");
			}
		}
		
		/// <exclude/>		
        [Description("")]
		[Bindable( true )]
		[DataObjectField( false, false, false )]
		public virtual long PageCount
		{
			get
			{
				return this.entityData.PageCount;
			}
			set
			{
				// This is a non-nullable long column. Equal counts raise no events, so repeatedly
				// writing the same reading leaves the record Unchanged.
				if ( this.entityData.PageCount == value ) return;
				this.OnColumnChanging(DiscoveryDataColumn.PageCount, this.entityData.PageCount);
				this.entityData.PageCount = value;
				if ( this.EntityState == EntityState.Unchanged )
				{
					this.EntityState = EntityState.Changed;
				}
				this.OnColumnChanged(DiscoveryDataColumn.PageCount, this.entityData.PageCount);
				this.OnPropertyChanged("PageCount");
			}
		}
		
		/// <exclude/>		
        [Description("")]
		[Bindable( true )]
		[DataObjectField( false, false, false )]
		public virtual int PageCountUnit
		{
			get
			{
				return this.entityData.PageCountUnit;
			}
			set
			{
				if ( this.entityData.PageCountUnit == value ) return;
				this.OnColumnChanging(DiscoveryDataColumn.PageCountUnit, this.entityData.PageCountUnit);
				this.entityData.PageCountUnit = value;
				if ( this.EntityState == EntityState.Unchanged )
				{
					this.EntityState = EntityState.Changed;
				}
				this.OnColumnChanged(DiscoveryDataColumn.PageCountUnit, this.entityData.PageCountUnit);
				this.OnPropertyChanged("PageCountUnit");
			}
		}
		
		/// <exclude/>		
        [Description("")]
		[Bindable( true )]
		[DataObjectField( false, false, false )]
		public virtual int Duplexsupport
		{
			get
			{
				return this.entityData.Duplexsupport;
			}
			set
			{
				if ( this.entityData.Duplexsupport == value ) return;
				this.OnColumnChanging(DiscoveryDataColumn.Duplexsupport, this.entityData.Duplexsupport);
				this.entityData.Duplexsupport = value;
				if ( this.EntityState == EntityState.Unchanged )
				{
					this.EntityState = EntityState.Changed;
				}
				this.OnColumnChanged(DiscoveryDataColumn.Duplexsupport, this.entityData.Duplexsupport);
				this.OnPropertyChanged("Duplexsupport");
			}
		}
		
		/// <exclude/>		
        [Description("")]
		[Bindable( true )]
		[DataObjectField( false, false, true, 4 )]
		public virtual string PrtMibLang
		{
			get
			{
				return this.entityData.PrtMibLang;
			}
			set
			{
				// The field metadata gives this column a length of 4, shared by the other PrtMib
				// and PrtConsole columns below.
				if ( this.entityData.PrtMibLang == value ) return;
				this.OnColumnChanging(DiscoveryDataColumn.PrtMibLang, this.entityData.PrtMibLang);
				this.entityData.PrtMibLang = value;
				if ( this.EntityState == EntityState.Unchanged )
				{
					this.EntityState = EntityState.Changed;
				}
				this.OnColumnChanged(DiscoveryDataColumn.PrtMibLang, this.entityData.PrtMibLang);
				this.OnPropertyChanged("PrtMibLang");
			}
		}
		
		/// <exclude/>		
        [Description("")]
		[Bindable( true )]
		[DataObjectField( false, false, true, 4 )]
		public virtual string PrtMibCountry
		{
			get
			{
				return this.entityData.PrtMibCountry;
			}
			set
			{
				if ( this.entityData.PrtMibCountry == value ) return;
				this.OnColumnChanging(DiscoveryDataColumn.PrtMibCountry, this.entityData.PrtMibCountry);
				this.entityData.PrtMibCountry = value;
				if ( this.EntityState == EntityState.Unchanged )
				{
					this.EntityState = EntityState.Changed;
				}
				this.OnColumnChanged(DiscoveryDataColumn.PrtMibCountry, this.entityData.PrtMibCountry);
				this.OnPropertyChanged("PrtMibCountry");
			}
		}
		
		/// <exclude/>		
        [Description("")]
		[Bindable( true )]
		[DataObjectField( false, false, true, 4 )]
		public virtual string PrtConsoleLang
		{
			get
			{
				return this.entityData.PrtConsoleLang;
			}
			set
			{
				if ( this.entityData.PrtConsoleLang == value ) return;
				this.OnColumnChanging(DiscoveryDataColumn.PrtConsoleLang, this.entityData.PrtConsoleLang);
				this.entityData.PrtConsoleLang = value;
				if ( this.EntityState == EntityState.Unchanged )
				{
					this.EntityState = EntityState.Changed;
				}
				this.OnColumnChanged(DiscoveryDataColumn.PrtConsoleLang, this.entityData.PrtConsoleLang);
				this.OnPropertyChanged("PrtConsoleLang");
			}
		}
		
		/// <exclude/>		
        [Description("")]
		[Bindable( true )]
		[DataObjectField( false, false, true, 4 )]
		public virtual string PrtConsoleCountry
		{
			get
			{
				return this.entityData.PrtConsoleCountry;
			}
			set
			{
				if ( this.entityData.PrtConsoleCountry == value ) return;
				this.OnColumnChanging(DiscoveryDataColumn.PrtConsoleCountry, this.entityData.PrtConsoleCountry);
				this.entityData.PrtConsoleCountry = value;
				if ( this.EntityState == EntityState.Unchanged )
				{
					this.EntityState = EntityState.Changed;
				}
				this.OnColumnChanged(DiscoveryDataColumn.PrtConsoleCountry, this.entityData.PrtConsoleCountry);
				this.OnPropertyChanged("PrtConsoleCountry");
			}
		}
		
		/// <exclude/>		
        [Description("")]
		[Bindable( true )]
		[DataObjectField( false, false, false )]
		public virtual long PrtPowerOnCnt
		{
			get
			{
				return this.entityData.PrtPowerOnCnt;
			}
			set
			{
				// The column is not nullable. The equality check is a direct numeric compare
				// before any notification.
				if ( this.entityData.PrtPowerOnCnt == value ) return;
				this.OnColumnChanging(DiscoveryDataColumn.PrtPowerOnCnt, this.entityData.PrtPowerOnCnt);
				this.entityData.PrtPowerOnCnt = value;
				if ( this.EntityState == EntityState.Unchanged )
				{
					this.EntityState = EntityState.Changed;
				}
				this.OnColumnChanged(DiscoveryDataColumn.PrtPowerOnCnt, this.entityData.PrtPowerOnCnt);
				this.OnPropertyChanged("PrtPowerOnCnt");
			}
		}
		
		/// <exclude/>		
        [Description("")]
		[Bindable( true )]
		[DataObjectField( false, false, false )]
		public virtual int PrtMarkerMarkTech
		{
			get
			{
				return this.entityData.PrtMarkerMarkTech;
			}
			set
			{
				if ( this.entityData.PrtMarkerMarkTech == value ) return;
				this.OnColumnChanging(DiscoveryDataColumn.PrtMarkerMarkTech, this.entityData.PrtMarkerMarkTech);
				this.entityData.PrtMarkerMarkTech = value;
				if ( this.EntityState == EntityState.Unchanged )
				{
					this.EntityState = EntityState.Changed;
				}
				this.OnColumnChanged(DiscoveryDataColumn.PrtMarkerMarkTech, this.entityData.PrtMarkerMarkTech);
				this.OnPropertyChanged("PrtMarkerMarkTech");
			}
		}
		
		/// <exclude/>		
        [Description("")]
		[Bindable( true )]
		[DataObjectField( false, false, true, 255 )]
		public virtual string IfDescr
		{
			get
			{
				return this.entityData.IfDescr;
			}
			set
			{
				if ( this.entityData.IfDescr == value ) return;
				this.OnColumnChanging(DiscoveryDataColumn.IfDescr, this.entityData.IfDescr);
				this.entityData.IfDescr = value;
				if ( this.EntityState == EntityState.Unchanged )
				{
					this.EntityState = EntityState.Changed;
				}
				this.OnColumnChanged(DiscoveryDataColumn.IfDescr, this.entityData.IfDescr);
				this.OnPropertyChanged("IfDescr");
			}
		}
		
		/// <exclude/>		
        [Description("")]
		[Bindable( true )]
		[DataObjectField( false, false, true, 8 )]
		public virtual string IPXNetwork
		{
			get
			{
				return this.entityData.IPXNetwork;
			}
			set
			{
				// The field metadata gives this column a length of 8. The setter stores the value
				// as given.
				if ( this.entityData.IPXNetwork == value ) return;
				this.OnColumnChanging(DiscoveryDataColumn.IPXNetwork, this.entityData.IPXNetwork);
				this.entityData.IPXNetwork = value;
				if ( this.EntityState == EntityState.Unchanged )
				{
					this.EntityState = EntityState.Changed;
				}
				this.OnColumnChanged(DiscoveryDataColumn.IPXNetwork, this.entityData.IPXNetwork);
				this.OnPropertyChanged("IPXNetwork");
			}
		}
		
		/// <exclude/>		
        [Description("")]
		[Bindable( true )]
		[DataObjectField( false, false, true, 12 )]
		public virtual string IPXAddress
		{
			get
			{
				return this.entityData.IPXAddress;
			}
			set
			{
				// The field metadata gives this column a length of 12. The setter stores the value
				// as given.
				if ( this.entityData.IPXAddress == value ) return;
				this.OnColumnChanging(DiscoveryDataColumn.IPXAddress, this.entityData.IPXAddress);
				this.entityData.IPXAddress = value;
				if ( this.EntityState == EntityState.Unchanged )
				{
					this.EntityState = EntityState.Changed;
				}
				this.OnColumnChanged(DiscoveryDataColumn.IPXAddress, this.entityData.IPXAddress);
				this.OnPropertyChanged("IPXAddress");
			}
		}
		
		/// <exclude/>		
        [Description("")]
		[Bindable( true )]
		[DataObjectField( false, false, true, 255 )]
		public virtual string IPXServiceName
		{
			get
			{
				return this.entityData.IPXServiceName;
			}
			set
			{
				if ( this.entityData.IPXServiceName == value ) return;
				this.OnColumnChanging(DiscoveryDataColumn.IPXServiceName, this.entityData.IPXServiceName);
				this.entityData.IPXServiceName = value;
				if ( this.EntityState == EntityState.Unchanged )
				{
					this.EntityState = EntityState.Changed;
				}
				this.OnColumnChanged(DiscoveryDataColumn.IPXServiceName, this.entityData.IPXServiceName);
				this.OnPropertyChanged("IPXServiceName");
			}
		}
		
		/// <exclude/>		
        [Description("")]
		[Bindable( true )]
		[DataObjectField( false, false, true )]
		public virtual int? Manufacturer
		{
			get
			{
				return this.entityData.Manufacturer;
			}
			set
			{
				// The column is nullable, so null is a valid stored value. Setting null over a
				// value, or a value over null, is a change.
				if ( this.entityData.Manufacturer == value ) return;
				this.OnColumnChanging(DiscoveryDataColumn.Manufacturer, this.entityData.Manufacturer);
				this.entityData.Manufacturer = value;
				if ( this.EntityState == EntityState.Unchanged )
				{
					this.EntityState = EntityState.Changed;
				}
				this.OnColumnChanged(DiscoveryDataColumn.Manufacturer, this.entityData.Manufacturer);
				this.OnPropertyChanged("Manufacturer");
			}
		}
		
	}
}
