#region Using Directives


using System;
using System.Globalization;
using System.ComponentModel;
using System.Xml.Serialization;
using Microsoft.Practices.EnterpriseLibrary.Caching;

using Obrefen.CWW.DiscoveryDb.Entities.Validation;
using EventArgs=System.EventArgs;

#endregion

namespace Obrefen.CWW.DiscoveryDb.Entities
{	
	///<summary>
	/// An object representation of the 'ProtocolSupportedSysObjectIDs' table. [No description found]<br/>
	/// Primary Key: None
	///</summary>
	[Serializable, DataObject, CLSCompliant(true)]
	public abstract class ProtocolSupportedSysObjectIDsBase : EntityBase, IEntityId<ProtocolSupportedSysObjectIDsKey>, IEntity, System.ComponentModel.IEditableObject, System.ICloneable, System.ComponentModel.IComponent, System.IDisposable, System.ComponentModel.INotifyPropertyChanged
	{
		#region Variable Declarations
		
		// serializable class that holds all the data for this entity 
		private ProtocolSupportedSysObjectIDsEntityData entityData;
		// copy of the original data for this entity 
		private ProtocolSupportedSysObjectIDsEntityData _originalData;
		//	backup of entityData field for cancel edit support
		private ProtocolSupportedSysObjectIDsEntityData backupData = null;		
		/// <summary>
		/// Internal key used for comparing entities in collections
		/// </summary>
		private string entityTrackingKey;
		
		/// <summary>
		/// The parent collection is not serialized, so a deserialized entity starts out detached
		/// from any list.
		/// </summary>
		[NonSerialized]
		private TList<ProtocolSupportedSysObjectIDs> parentCollection;
		/// <summary>
		/// This is true from BeginEdit until EndEdit or CancelEdit, and it holds back collection
		/// notifications during that time.
		/// </summary>
		private bool inTxn = false;	
		
		private System.ComponentModel.ISite _site = null;		
		
		private ProtocolSupportedSysObjectIDsKey _entityId;
		
		/// <summary>
		/// Initializes a new instance of the ProtocolSupportedSysObjectIDsBase class.
		/// </summary>
		public ProtocolSupportedSysObjectIDsBase()
		{
			// There is no backup until BeginEdit runs.
			this.entityData = new ProtocolSupportedSysObjectIDsEntityData();
			this.backupData = null;
		}

		/// <summary>
		/// Initializes a new instance of the ProtocolSupportedSysObjectIDsBase class and sets the values for the fields that do not accept null values.
		/// </summary>
		public ProtocolSupportedSysObjectIDsBase(string protocolSupportedSysObjectIDsSysObjectID, string protocolSupportedSysObjectIDsImplementationType, int protocolSupportedSysObjectIDsSupported, string protocolSupportedSysObjectIDsDescription, string protocolSupportedSysObjectIDsSWVersion, int protocolSupportedSysObjectIDsDevAdminSupported, bool protocolSupportedSysObjectIDsJBASupported, int protocolSupportedSysObjectIDsJBAValidationServerAttributeSyntax, string protocolSupportedSysObjectIDsImageFileURL, int protocolSupportedSysObjectIDsPhaserAccountingDataRetrieveMode, bool protocolSupportedSysObjectIDsJBAOnBoxSupported, bool protocolSupportedSysObjectIDsJBAOffBoxSupported, bool protocolSupportedSysObjectIDsIsEFIDevice, bool protocolSupportedSysObjectIDsIsDocuSPDevice, int? protocolSupportedSysObjectIDsPCLCommand, int? protocolSupportedSysObjectIDsPostScriptCommand)
		{
			this.entityData = new ProtocolSupportedSysObjectIDsEntityData();
			this.backupData = null;

			// Values are assigned through the setters, so this constructor raises column events
			// and may change EntityState.
			this.SysObjectID = protocolSupportedSysObjectIDsSysObjectID;
			this.ImplementationType = protocolSupportedSysObjectIDsImplementationType;
			this.Supported = protocolSupportedSysObjectIDsSupported;
			this.Description = protocolSupportedSysObjectIDsDescription;
			this.SWVersion = protocolSupportedSysObjectIDsSWVersion;
			this.DevAdminSupported = protocolSupportedSysObjectIDsDevAdminSupported;
			this.JBASupported = protocolSupportedSysObjectIDsJBASupported;
			this.JBAValidationServerAttributeSyntax = protocolSupportedSysObjectIDsJBAValidationServerAttributeSyntax;
			this.ImageFileURL = protocolSupportedSysObjectIDsImageFileURL;
			this.PhaserAccountingDataRetrieveMode = protocolSupportedSysObjectIDsPhaserAccountingDataRetrieveMode;
			this.JBAOnBoxSupported = protocolSupportedSysObjectIDsJBAOnBoxSupported;
			this.JBAOffBoxSupported = protocolSupportedSysObjectIDsJBAOffBoxSupported;
			this.IsEFIDevice = protocolSupportedSysObjectIDsIsEFIDevice;
			this.IsDocuSPDevice = protocolSupportedSysObjectIDsIsDocuSPDevice;
			this.PCLCommand = protocolSupportedSysObjectIDsPCLCommand;
			this.PostScriptCommand = protocolSupportedSysObjectIDsPostScriptCommand;
		}

		/// <summary>
		/// Static create method that sets the values for the fields that do not accept null values.
		/// </summary>
		public static ProtocolSupportedSysObjectIDs CreateProtocolSupportedSysObjectIDs(string protocolSupportedSysObjectIDsSysObjectID, string protocolSupportedSysObjectIDsImplementationType, int protocolSupportedSysObjectIDsSupported, string protocolSupportedSysObjectIDsDescription, string protocolSupportedSysObjectIDsSWVersion, int protocolSupportedSysObjectIDsDevAdminSupported, bool protocolSupportedSysObjectIDsJBASupported, int protocolSupportedSysObjectIDsJBAValidationServerAttributeSyntax, string protocolSupportedSysObjectIDsImageFileURL, int protocolSupportedSysObjectIDsPhaserAccountingDataRetrieveMode, bool protocolSupportedSysObjectIDsJBAOnBoxSupported, bool protocolSupportedSysObjectIDsJBAOffBoxSupported, bool protocolSupportedSysObjectIDsIsEFIDevice, bool protocolSupportedSysObjectIDsIsDocuSPDevice, int? protocolSupportedSysObjectIDsPCLCommand, int? protocolSupportedSysObjectIDsPostScriptCommand)
		{
			// The factory builds the concrete derived type and fills it through the setters, as
			// the constructor does.
			ProtocolSupportedSysObjectIDs newInstance = new ProtocolSupportedSysObjectIDs();
			newInstance.SysObjectID = protocolSupportedSysObjectIDsSysObjectID;
			newInstance.ImplementationType = protocolSupportedSysObjectIDsImplementationType;
			newInstance.Supported = protocolSupportedSysObjectIDsSupported;
			newInstance.Description = protocolSupportedSysObjectIDsDescription;
			newInstance.SWVersion = protocolSupportedSysObjectIDsSWVersion;
			newInstance.DevAdminSupported = protocolSupportedSysObjectIDsDevAdminSupported;
			newInstance.JBASupported = protocolSupportedSysObjectIDsJBASupported;
			newInstance.JBAValidationServerAttributeSyntax = protocolSupportedSysObjectIDsJBAValidationServerAttributeSyntax;
			newInstance.ImageFileURL = protocolSupportedSysObjectIDsImageFileURL;
			newInstance.PhaserAccountingDataRetrieveMode = protocolSupportedSysObjectIDsPhaserAccountingDataRetrieveMode;
			newInstance.JBAOnBoxSupported = protocolSupportedSysObjectIDsJBAOnBoxSupported;
			newInstance.JBAOffBoxSupported = protocolSupportedSysObjectIDsJBAOffBoxSupported;
			newInstance.IsEFIDevice = protocolSupportedSysObjectIDsIsEFIDevice;
			newInstance.IsDocuSPDevice = protocolSupportedSysObjectIDsIsDocuSPDevice;
			newInstance.PCLCommand = protocolSupportedSysObjectIDsPCLCommand;
			newInstance.PostScriptCommand = protocolSupportedSysObjectIDsPostScriptCommand;
			return newInstance;
		}
		#endregion Variable Declarations
		
		#region Events triggers
		///<summary>
		/// Raises the ColumnChanging event.
		///</summary>		
		public void OnColumnChanging(ProtocolSupportedSysObjectIDsColumn column)
		{
			// This overload passes null as the value in the event arguments.
			OnColumnChanging(column, null);
		}
		
		///<summary>
		/// Raises the ColumnChanged event.
		///</summary>		
		public void OnColumnChanged(ProtocolSupportedSysObjectIDsColumn column)
		{
			OnColumnChanged(column, null);
		}

		///<summary>
		/// Raises the ColumnChanging event.
		///</summary>		
		public void OnColumnChanging(ProtocolSupportedSysObjectIDsColumn column, object value)
		{
			//	 no need to track the entity, we are changing the whole entity
			if ( IsEntityTracked && EntityState != EntityState.Added && !EntityManager.TrackChangedEntities)
			{
				EntityManager.StopTracking(EntityTrackingKey);	
			}
			// Suppressing entity events skips only the handlers. The tracking step above still
			// runs.
			if(!SuppressEntityEvents)
			{
				ProtocolSupportedSysObjectIDsEventHandler handler = ColumnChanging;
				if (handler != null)
				{
					handler(this, new ProtocolSupportedSysObjectIDsEventArgs(column, value));
				}
			}
		}
		
		///<summary>
		/// Raises the ColumnChanged event.
		///</summary>		
		public void OnColumnChanged(ProtocolSupportedSysObjectIDsColumn column, object value)
		{
			if(!SuppressEntityEvents)
			{
				ProtocolSupportedSysObjectIDsEventHandler handler = ColumnChanged;
				if (handler != null)
				{
					handler(this, new ProtocolSupportedSysObjectIDsEventArgs(column, value));
				}
				// The parent collection is notified only when events are not suppressed, and only
				// after the ColumnChanged handlers have run.
				OnEntityChanged();
			}
		}
		
		/// <summary>
		/// Occurs when the specified ProtocolSupportedSysObjectIDs column value is changing
		/// </summary>
		[field:NonSerialized]
		public event ProtocolSupportedSysObjectIDsEventHandler ColumnChanging;
			
		/// <summary>
		/// Occurs when the specified ProtocolSupportedSysObjectIDs column value has changed
		/// </summary>
		[field:NonSerialized]
		public event ProtocolSupportedSysObjectIDsEventHandler ColumnChanged;		
		#endregion
		
		
		#region Properties
	
		/// <summary>
		/// Gets or sets the PrimKey property.
		///<summary>
		/// <remarks>Remarks</remarks>		
		[System.ComponentModel.Bindable(BindableSupport.Yes), DataObjectField(true, true, false)]
		[ReadOnly(false)]
		[System.ComponentModel.Description(""), ]
		public virtual int PrimKey
		{
			get
			{
				return entityData.PrimKey;
			}
			
			set
			{
				// Assigning the current value raises no events and leaves EntityState as it is.
				if (entityData.PrimKey == value)
					return;
				
				// ColumnChanging is raised before the assignment with the old value. ColumnChanged
				// is raised after it with the new value. Handlers depend on this order.
				OnColumnChanging(ProtocolSupportedSysObjectIDsColumn.PrimKey, this.entityData.PrimKey);
				entityData.PrimKey = value;
				// update the entity's key
				EntityId.PrimKey = value; 

				// Only Unchanged moves to Changed. Added and other states are kept, so a new row
				// is not turned into an update.
				if (EntityState == EntityState.Unchanged)
					EntityState = EntityState.Changed;
				
				OnColumnChanged(ProtocolSupportedSysObjectIDsColumn.PrimKey, this.entityData.PrimKey);
				OnPropertyChanged("PrimKey");
			}
		}
		
		/// <summary>
		/// Gets or sets the SysObjectID property.
		///<summary>
		/// <remarks>Remarks</remarks>		
		[System.ComponentModel.Bindable(BindableSupport.Yes), DataObjectField(false, false, false, 255)]
		[System.ComponentModel.Description("A device's model or family sysObjectID identifier. This is order dependent, sql search is LIKE sysObjectID.% order by sysObjectID DESC"), ]
		public virtual string SysObjectID
		{
			get
			{
				return entityData.SysObjectID;
			}
			
			set
			{
				if (entityData.SysObjectID == value)
					return;
				
				OnColumnChanging(ProtocolSupportedSysObjectIDsColumn.SysObjectID, this.entityData.SysObjectID);
				entityData.SysObjectID = value;
				
				if (EntityState == EntityState.Unchanged)
					EntityState = EntityState.Changed;
				
				OnColumnChanged(ProtocolSupportedSysObjectIDsColumn.SysObjectID, this.entityData.SysObjectID);
				OnPropertyChanged("SysObjectID");
			}
		}
		
		/// <summary>
		/// Gets or sets the ImplementationType property.
		///<summary>
		/// <remarks>Remarks</remarks>		
		[System.ComponentModel.Bindable(BindableSupport.Yes), DataObjectField(false, false, false, 255)]
		[System.ComponentModel.Description("Implementation type used to communicate with the device for get/set protocol config sets, use empty string if device does not support protocol config sets."), ]
		public virtual string ImplementationType
		{
			get
			{
				return entityData.ImplementationType;
			}
			
			set
			{
				if (entityData.ImplementationType == value)
					return;
				
				OnColumnChanging(ProtocolSupportedSysObjectIDsColumn.ImplementationType, this.entityData.ImplementationType);
				entityData.ImplementationType = value;
				
				if (EntityState == EntityState.Unchanged)
					EntityState = EntityState.Changed;
				
				OnColumnChanged(ProtocolSupportedSysObjectIDsColumn.ImplementationType, this.entityData.ImplementationType);
				OnPropertyChanged("ImplementationType");
			}
		}
		
		/// <summary>
		/// Gets or sets the Supported property.
		///<summary>
		/// <remarks>Remarks</remarks>		
		[System.ComponentModel.Bindable(BindableSupport.Yes), DataObjectField(false, false, false)]
		[System.ComponentModel.Description("0 =device does NOT support protocol config sets, 1=device DOES support protocol config sets.")]
		public virtual int Supported
		{
			get
			{
				return entityData.Supported;
			}
			
			set
			{
				if (entityData.Supported == value)
					return;
				
				OnColumnChanging(ProtocolSupportedSysObjectIDsColumn.Supported, this.entityData.Supported);
				entityData.Supported = value;
				
				if (EntityState == EntityState.Unchanged)
					EntityState = EntityState.Changed;
				
				OnColumnChanged(ProtocolSupportedSysObjectIDsColumn.Supported, this.entityData.Supported);
				OnPropertyChanged("Supported");
			}
		}
		
		/// <summary>
		/// Gets or sets the Description property.
		///<summary>
		/// <remarks>Remarks</remarks>		
		[System.ComponentModel.Bindable(BindableSupport.Yes), DataObjectField(false, false, true, 255)]
		[System.ComponentModel.Description("For documentation only")]
		public virtual string Description
		{
			get
			{
				return entityData.Description;
			}
			
			set
			{
				if (entityData.Description == value)
					return;
				
				OnColumnChanging(ProtocolSupportedSysObjectIDsColumn.Description, this.entityData.Description);
				entityData.Description = value;
				
				if (EntityState == EntityState.Unchanged)
					EntityState = EntityState.Changed;
				
				OnColumnChanged(ProtocolSupportedSysObjectIDsColumn.Description, this.entityData.Description);
				OnPropertyChanged("Description");
			}
		}
		
		/// <summary>
		/// Gets or sets the SWVersion property.
		///<summary>
		/// <remarks>Remarks</remarks>		
		[System.ComponentModel.Bindable(BindableSupport.Yes), DataObjectField(false, false, true, 255)]
		[System.ComponentModel.Description("Obsolete, to be deleted, do not use.")]
		public virtual string SWVersion
		{
			get
			{
				return entityData.SWVersion;
			}
			
			set
			{
				if (entityData.SWVersion == value)
					return;
				
				OnColumnChanging(ProtocolSupportedSysObjectIDsColumn.SWVersion, this.entityData.SWVersion);
				entityData.SWVersion = value;
				
				if (EntityState == EntityState.Unchanged)
					EntityState = EntityState.Changed;
				
				OnColumnChanged(ProtocolSupportedSysObjectIDsColumn.SWVersion, this.entityData.SWVersion);
				OnPropertyChanged("SWVersion");
			}
		}
		
		/// <summary>
		/// Gets or sets the DevAdminSupported property.
		///<summary>
		/// <remarks>Remarks</remarks>		
		[System.ComponentModel.Bindable(BindableSupport.Yes), DataObjectField(false, false, false)]
		[System.ComponentModel.Description("0=device admin password can NOT be set, 1=device admin password CAN be set, 2=FX device admin password CAN be set"), ]
		public virtual int DevAdminSupported
		{
			get
			{
				return entityData.DevAdminSupported;
			}
			
			set
			{
				if (entityData.DevAdminSupported == value)
					return;
				
				OnColumnChanging(ProtocolSupportedSysObjectIDsColumn.DevAdminSupported, this.entityData.DevAdminSupported);
				entityData.DevAdminSupported = value;
				
				if (EntityState == EntityState.Unchanged)
					EntityState = EntityState.Changed;
				
				OnColumnChanged(ProtocolSupportedSysObjectIDsColumn.DevAdminSupported, this.entityData.DevAdminSupported);
				OnPropertyChanged("DevAdminSupported");
			}
		}
		
		/// <summary>
		/// Gets or sets the JBASupported property.
		///<summary>
		/// <remarks>Remarks</remarks>		
		[System.ComponentModel.Bindable(BindableSupport.Yes), DataObjectField(false, false, false)]
		[System.ComponentModel.Description("True if the device support Job Based Accounting")]
		public virtual bool JBASupported
		{
			get
			{
				return entityData.JBASupported;
			}
			
			set
			{
				if (entityData.JBASupported == value)
					return;
				
				OnColumnChanging(ProtocolSupportedSysObjectIDsColumn.JBASupported, this.entityData.JBASupported);
				entityData.JBASupported = value;
				
				if (EntityState == EntityState.Unchanged)
					EntityState = EntityState.Changed;
				
				OnColumnChanged(ProtocolSupportedSysObjectIDsColumn.JBASupported, this.entityData.JBASupported);
				OnPropertyChanged("JBASupported");
			}
		}
		
		/// <summary>
		/// Gets or sets the JBAValidationServerAttributeSyntax property.
		///<summary>
		/// <remarks>Remarks</remarks>		
		[System.ComponentModel.Bindable(BindableSupport.Yes), DataObjectField(false, false, false)]
		[System.ComponentModel.Description("LegacySyntax = 0, NewSyntax = 1"), ]
		public virtual int JBAValidationServerAttributeSyntax
		{
			get
			{
				return entityData.JBAValidationServerAttributeSyntax;
			}
			
			set
			{
				if (entityData.JBAValidationServerAttributeSyntax == value)
					return;
				
				OnColumnChanging(ProtocolSupportedSysObjectIDsColumn.JBAValidationServerAttributeSyntax, this.entityData.JBAValidationServerAttributeSyntax);
				entityData.JBAValidationServerAttributeSyntax = value;
				
				if (EntityState == EntityState.Unchanged)
					EntityState = EntityState.Changed;
				
				OnColumnChanged(ProtocolSupportedSysObjectIDsColumn.JBAValidationServerAttributeSyntax, this.entityData.JBAValidationServerAttributeSyntax);
				OnPropertyChanged("JBAValidationServerAttributeSyntax");
			}
		}
		
		/// <summary>
		/// Gets or sets the ImageFileURL property.
		///<summary>
		/// <remarks>Remarks</remarks>		
		[System.ComponentModel.Bindable(BindableSupport.Yes), DataObjectField(false, false, true, 255)]
		[System.ComponentModel.Description("URL where the printer holds its image to display")]
		public virtual string ImageFileURL
		{
			get
			{
				return entityData.ImageFileURL;
			}
			
			set
			{
				if (entityData.ImageFileURL == value)
					return;
				
				OnColumnChanging(ProtocolSupportedSysObjectIDsColumn.ImageFileURL, this.entityData.ImageFileURL);
				entityData.ImageFileURL = value;
				
				if (EntityState == EntityState.Unchanged)
					EntityState = EntityState.Changed;
				
				OnColumnChanged(ProtocolSupportedSysObjectIDsColumn.ImageFileURL, this.entityData.ImageFileURL);
				OnPropertyChanged("ImageFileURL");
			}
		}
		
		/// <summary>
		/// Gets or sets the PhaserAccountingDataRetrieveMode property.
		///<summary>
		/// <remarks>Remarks</remarks>		
		[System.ComponentModel.Bindable(BindableSupport.Yes), DataObjectField(false, false, false)]
		[System.ComponentModel.Description("None = 0, SNMP = 1, XML = 2"), ]
		public virtual int PhaserAccountingDataRetrieveMode
		{
			get
			{
				return entityData.PhaserAccountingDataRetrieveMode;
			}
			
			set
			{
				if (entityData.PhaserAccountingDataRetrieveMode == value)
					return;
				
				OnColumnChanging(ProtocolSupportedSysObjectIDsColumn.PhaserAccountingDataRetrieveMode, this.entityData.PhaserAccountingDataRetrieveMode);
				entityData.PhaserAccountingDataRetrieveMode = value;
				
				if (EntityState == EntityState.Unchanged)
					EntityState = EntityState.Changed;
				
				OnColumnChanged(ProtocolSupportedSysObjectIDsColumn.PhaserAccountingDataRetrieveMode, this.entityData.PhaserAccountingDataRetrieveMode);
				OnPropertyChanged("PhaserAccountingDataRetrieveMode");
			}
		}
		
		/// <summary>
		/// Gets or sets the JBAOnBoxSupported property.
		///<summary>
		/// <remarks>Remarks</remarks>		
		[System.ComponentModel.Bindable(BindableSupport.Yes), DataObjectField(false, false, false)]
		[System.ComponentModel.Description("True device supports Job Based Accounting on Box"), ]
		public virtual bool JBAOnBoxSupported
		{
			get
			{
				return entityData.JBAOnBoxSupported;
			}
			
			set
			{
				if (entityData.JBAOnBoxSupported == value)
					return;
				
				OnColumnChanging(ProtocolSupportedSysObjectIDsColumn.JBAOnBoxSupported, this.entityData.JBAOnBoxSupported);
				entityData.JBAOnBoxSupported = value;
				
				if (EntityState == EntityState.Unchanged)
					EntityState = EntityState.Changed;
				
				OnColumnChanged(ProtocolSupportedSysObjectIDsColumn.JBAOnBoxSupported, this.entityData.JBAOnBoxSupported);
				OnPropertyChanged("JBAOnBoxSupported");
			}
		}
		
		/// <summary>
		/// Gets or sets the JBAOffBoxSupported property.
		///<summary>
		/// <remarks>Remarks</remarks>		
		[System.ComponentModel.Bindable(BindableSupport.Yes), DataObjectField(false, false, false)]
		[System.ComponentModel.Description("")]
		public virtual bool JBAOffBoxSupported
		{
			get
			{
				return entityData.JBAOffBoxSupported;
			}
			
			set
			{
				if (entityData.JBAOffBoxSupported == value)
					return;
				
				OnColumnChanging(ProtocolSupportedSysObjectIDsColumn.JBAOffBoxSupported, this.entityData.JBAOffBoxSupported);
				entityData.JBAOffBoxSupported = value;
				
				if (EntityState == EntityState.Unchanged)
					EntityState = EntityState.Changed;
				
				OnColumnChanged(ProtocolSupportedSysObjectIDsColumn.JBAOffBoxSupported, this.entityData.JBAOffBoxSupported);
				OnPropertyChanged("JBAOffBoxSupported");
			}
		}
		
		/// <summary>
		/// Gets or sets the IsEFIDevice property.
		///<summary>
		/// <remarks>Remarks</remarks>		
		[System.ComponentModel.Bindable(BindableSupport.Yes), DataObjectField(false, false, false)]
		[System.ComponentModel.Description("")]
		public virtual bool IsEFIDevice
		{
			get
			{
				return entityData.IsEFIDevice;
			}
			
			set
			{
				if (entityData.IsEFIDevice == value)
					return;
				
				OnColumnChanging(ProtocolSupportedSysObjectIDsColumn.IsEFIDevice, this.entityData.IsEFIDevice);
				entityData.IsEFIDevice = value;
				
				if (EntityState == EntityState.Unchanged)
					EntityState = EntityState.Changed;
				
				OnColumnChanged(ProtocolSupportedSysObjectIDsColumn.IsEFIDevice, this.entityData.IsEFIDevice);
				OnPropertyChanged("IsEFIDevice");
			}
		}
		
		/// <summary>
		/// Gets or sets the IsDocuSPDevice property.
		///<summary>
		/// <remarks>Remarks</remarks>		
		[System.ComponentModel.Bindable(BindableSupport.Yes), DataObjectField(false, false, false)]
		[System.ComponentModel.Description("True = The device is a DocuSP DFE device; False = The Device is not a DocuSP DFE device.")]
		public virtual bool IsDocuSPDevice
		{
			get
			{
				return entityData.IsDocuSPDevice;
			}
			
			set
			{
				if (entityData.IsDocuSPDevice == value)
					return;
				
				OnColumnChanging(ProtocolSupportedSysObjectIDsColumn.IsDocuSPDevice, this.entityData.IsDocuSPDevice);
				entityData.IsDocuSPDevice = value;
				
				if (EntityState == EntityState.Unchanged)
					EntityState = EntityState.Changed;
				
				OnColumnChanged(ProtocolSupportedSysObjectIDsColumn.IsDocuSPDevice, this.entityData.IsDocuSPDevice);
				OnPropertyChanged("IsDocuSPDevice");
			}
		}
		
		/// <summary>
		/// Gets or sets the PCLCommand property.
		///<summary>
		/// <remarks>Remarks</remarks>		
		[System.ComponentModel.Bindable(BindableSupport.Yes), DataObjectField(false, false, true)]
		[System.ComponentModel.Description("")]
		public virtual int? PCLCommand
		{
			get
			{
				return entityData.PCLCommand;
			}
			
			set
			{
				if (entityData.PCLCommand == value)
					return;
				
				OnColumnChanging(ProtocolSupportedSysObjectIDsColumn.PCLCommand, this.entityData.PCLCommand);
				entityData.PCLCommand = value;
				
				if (EntityState == EntityState.Unchanged)
					EntityState = EntityState.Changed;
				
				OnColumnChanged(ProtocolSupportedSysObjectIDsColumn.PCLCommand, this.entityData.PCLCommand);
				OnPropertyChanged("PCLCommand");
			}
		}
		
		/// <summary>
		/// Gets or sets the PostScriptCommand property.
		///<summary>
		/// <remarks>Remarks</remarks>		
		[System.ComponentModel.Bindable(BindableSupport.Yes), DataObjectField(false, false, true)]
		[System.ComponentModel.Description("")]
		public virtual int? PostScriptCommand
		{
			get
			{
				return entityData.PostScriptCommand;
			}
			
			set
			{
				if (entityData.PostScriptCommand == value)
					return;
				
				OnColumnChanging(ProtocolSupportedSysObjectIDsColumn.PostScriptCommand, this.entityData.PostScriptCommand);
				entityData.PostScriptCommand = value;
				
				if (EntityState == EntityState.Unchanged)
					EntityState = EntityState.Changed;
				
				OnColumnChanged(ProtocolSupportedSysObjectIDsColumn.PostScriptCommand, this.entityData.PostScriptCommand);
				OnPropertyChanged("PostScriptCommand");
			}
		}
		
		#endregion
		
		#region Source Foreign Key Property
		#endregion
	
		#region Views Methods

		#endregion
		
		#region Table Meta Data

		#endregion Table Meta Data

		#region EntityBase overrides

		///<summary>
		/// Gets the name of the underlying data source table associated with this entity.
		///</summary>
		[Browsable(false), XmlIgnore]
		public override string EntityTableName
		{
			get
			{
				return "ProtocolSupportedSysObjectIDs";
			}
		}

		/// <summary>
		/// Gets a list of column names that are being tracked by the current data entity.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public override string[] TableColumns
		{
			get
			{
				// The column names are listed in the same order as the properties and the ToString
				// fields.
				return new string[] {"PrimKey", "SysObjectID", "ImplementationType", "Supported", "Description", "SWVersion", "DevAdminSupported", "JBASupported", "JBAValidationServerAttributeSyntax", "ImageFileURL", "PhaserAccountingDataRetrieveMode", "JBAOnBoxSupported", "JBAOffBoxSupported", "IsEFIDevice", "IsDocuSPDevice", "PCLCommand", "PostScriptCommand"};
			}
		}

		#endregion EntityBase overrides

		#region IEditableObject Members
		
		/// <summary>
		/// Occurs when adding a new entity using the ProtocolSupportedSysObjectIDsTList.AddNew() method.
		/// This event is used internally.
		/// </summary>
		[field:NonSerialized]
		public event CancelAddNewEventHandler CancelAddNew;		
		
		/// <summary>
		/// Represents the method that handles the CancelAddNew event.
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);
		
		/// <summary>
		/// Raises the CancelAddNew event.
		/// </summary>
		public void OnCancelAddNew()
		{
			if(!SuppressEntityEvents)
			{
				ProtocolSupportedSysObjectIDsBase.CancelAddNewEventHandler handler = CancelAddNew;
				if (handler != null)
				{
					handler(this, EventArgs.Empty);
				}
			}
		}
		
		
		void IEditableObject.BeginEdit()
		{
			if (!inTxn)
			{
				// Only the first BeginEdit takes a snapshot. Nested calls are ignored, so
				// CancelEdit always rolls back to the state before the outermost edit began.
				this.backupData = this.entityData.Clone() as ProtocolSupportedSysObjectIDsEntityData;
				inTxn = true;
			}
		}

		void IEditableObject.CancelEdit()
		{
			if (inTxn)
			{
				// The backup was cloned in BeginEdit, so it can become the live data directly
				// without another clone.
				this.entityData = this.backupData;
				this.backupData = null;
				inTxn = false;
				
				// A row that data binding added and then cancelled is taken back out of its parent
				// list, so an abandoned new row does not stay in the collection.
				if( bindingIsNew )
				{
					if( this.parentCollection != null )
					{
						this.parentCollection.Remove((ProtocolSupportedSysObjectIDs)this);
					}
				}
			}
		}

		void IEditableObject.EndEdit()
		{
			if (inTxn)
			{				
				// Committing an edit just drops the snapshot. The changed values are already in
				// entityData.
				this.backupData = null;
				
				if (this.IsDirty)
				{
					// A row created through binding stays Added after its first commit, so the
					// change does not turn it into an update of an existing row.
					if ( bindingIsNew )
					{
						// if entity is new don't change the state
						this.EntityState = EntityState.Added;
						bindingIsNew = false;
					}
					else if (EntityState == EntityState.Unchanged)
					{
						this.EntityState = EntityState.Changed;
					}
					
				}
				// The new-row flag is cleared even when nothing was changed, so a later CancelEdit
				// never removes a row that has already been committed.
				this.bindingIsNew = false;	
				inTxn = false;
			}
		}
		
		/// <summary>
		/// Gets or sets the list of ProtocolSupportedSysObjectIDs objects to be notified of changes to the underlying data.
		/// </summary>
		[XmlIgnore, Browsable(false)]
		public override object ParentCollection
		{
			get
			{
				return this.parentCollection;
			}
			
			set
			{
				// Anything other than a list of this entity type leaves the entity without a
				// parent collection.
				this.parentCollection = value as TList<ProtocolSupportedSysObjectIDs>;				
			}
		}

		void OnEntityChanged()
		{
			if (!SuppressEntityEvents)
			{
				// While an IEditableObject edit is open, the parent list is not told about each
				// column change. EndEdit itself does not notify the list either.
				if ( !inTxn && parentCollection != null )
				{
					this.parentCollection.EntityChanged(this as ProtocolSupportedSysObjectIDs);									
				}
				
				
			}
		}
		#endregion
		
		#region ICloneable members

		/// <summary>
		/// <para>Restores all uncommitted data changes to its original state.</para>
		/// </summary>
		public override void CancelChanges()
		{
			((System.ComponentModel.IEditableObject)this).CancelEdit();	// cancel editing (if any)
			if (this._originalData == null)
				return;	// no AcceptChanges yet: the current data is kept
			this.entityData = null;
			// The data is restored from a clone of the original snapshot, so later edits never
			// alter that snapshot.
			this.entityData = this._originalData.Clone() as ProtocolSupportedSysObjectIDsEntityData;
		}
		
		/// <summary>
		/// <para>Commits all pending data changes to the data source.</para>
		/// </summary>
		public override void AcceptChanges()
		{
			// The base class commits first, and then the current values become the new baseline
			// for change checks.
			base.AcceptChanges();
			this._originalData = null;
			// The baseline is a clone, so edits to entityData after this point still show up as
			// changes.
			this._originalData = (ProtocolSupportedSysObjectIDsEntityData)entityData.Clone();
		}
		
		/// <summary>
		/// Returns true if the specified column has changed
		/// </summary>
		public bool IsPropertyChanged(ProtocolSupportedSysObjectIDsColumn column)
		{
			// Each case compares the current value against the baseline saved by AcceptChanges.
			switch(column)
			{
				case ProtocolSupportedSysObjectIDsColumn.PrimKey:
					return (entityData.PrimKey != _originalData.PrimKey);
				case ProtocolSupportedSysObjectIDsColumn.SysObjectID:
					return (entityData.SysObjectID != _originalData.SysObjectID);
				case ProtocolSupportedSysObjectIDsColumn.ImplementationType:
					return (entityData.ImplementationType != _originalData.ImplementationType);
				case ProtocolSupportedSysObjectIDsColumn.Supported:
					return (entityData.Supported != _originalData.Supported);
				case ProtocolSupportedSysObjectIDsColumn.Description:
					return (entityData.Description != _originalData.Description);
				case ProtocolSupportedSysObjectIDsColumn.SWVersion:
					return (entityData.SWVersion != _originalData.SWVersion);
				case ProtocolSupportedSysObjectIDsColumn.DevAdminSupported:
					return (entityData.DevAdminSupported != _originalData.DevAdminSupported);
				case ProtocolSupportedSysObjectIDsColumn.JBASupported:
					return (entityData.JBASupported != _originalData.JBASupported);
				case ProtocolSupportedSysObjectIDsColumn.JBAValidationServerAttributeSyntax:
					return (entityData.JBAValidationServerAttributeSyntax != _originalData.JBAValidationServerAttributeSyntax);
				case ProtocolSupportedSysObjectIDsColumn.ImageFileURL:
					return (entityData.ImageFileURL != _originalData.ImageFileURL);
				case ProtocolSupportedSysObjectIDsColumn.PhaserAccountingDataRetrieveMode:
					return (entityData.PhaserAccountingDataRetrieveMode != _originalData.PhaserAccountingDataRetrieveMode);
				case ProtocolSupportedSysObjectIDsColumn.JBAOnBoxSupported:
					return (entityData.JBAOnBoxSupported != _originalData.JBAOnBoxSupported);
				case ProtocolSupportedSysObjectIDsColumn.JBAOffBoxSupported:
					return (entityData.JBAOffBoxSupported != _originalData.JBAOffBoxSupported);
				case ProtocolSupportedSysObjectIDsColumn.IsEFIDevice:
					return (entityData.IsEFIDevice != _originalData.IsEFIDevice);
				case ProtocolSupportedSysObjectIDsColumn.IsDocuSPDevice:
					return (entityData.IsDocuSPDevice != _originalData.IsDocuSPDevice);
				case ProtocolSupportedSysObjectIDsColumn.PCLCommand:
					return (entityData.PCLCommand != _originalData.PCLCommand);
				case ProtocolSupportedSysObjectIDsColumn.PostScriptCommand:
					return (entityData.PostScriptCommand != _originalData.PostScriptCommand);
				default:
					// A column not listed here is reported as unchanged.
					return false;
			}
		}
		
		/// <summary>
		/// Returns true if any property value in the underlying data structure has changed from its original value.
		/// </summary>
		public bool HasDataChanged()
		{
			   // Returns true if any single column differs from the baseline. The column list
			   // matches IsPropertyChanged.
			   if(entityData.PrimKey != _originalData.PrimKey ||
			   entityData.SysObjectID != _originalData.SysObjectID ||
			   entityData.ImplementationType != _originalData.ImplementationType ||
			   entityData.Supported != _originalData.Supported ||
			   entityData.Description != _originalData.Description ||
			   entityData.SWVersion != _originalData.SWVersion ||
			   entityData.DevAdminSupported != _originalData.DevAdminSupported ||
			   entityData.JBASupported != _originalData.JBASupported ||
			   entityData.JBAValidationServerAttributeSyntax != _originalData.JBAValidationServerAttributeSyntax ||
			   entityData.ImageFileURL != _originalData.ImageFileURL ||
			   entityData.PhaserAccountingDataRetrieveMode != _originalData.PhaserAccountingDataRetrieveMode ||
			   entityData.JBAOnBoxSupported != _originalData.JBAOnBoxSupported ||
			   entityData.JBAOffBoxSupported != _originalData.JBAOffBoxSupported ||
			   entityData.IsEFIDevice != _originalData.IsEFIDevice ||
			   entityData.IsDocuSPDevice != _originalData.IsDocuSPDevice ||
			   entityData.PCLCommand != _originalData.PCLCommand ||
			   entityData.PostScriptCommand != _originalData.PostScriptCommand)
			{
				return true;			
			}
			return false;
		}
	
		/// <summary>
		/// Creates a new ProtocolSupportedSysObjectIDs object that is a copy of the current instance.
		/// <remarks>Implements ICloneable interface.</remarks>
		/// </summary>
		/// <returns>A new ProtocolSupportedSysObjectIDs object that is a copy of this instance.</returns>
		public virtual ProtocolSupportedSysObjectIDs Copy()
		{
			// The copy is filled through its setters, so it raises its own change events and moves
			// out of its initial state. AcceptChanges below resets its baseline.
			ProtocolSupportedSysObjectIDs copy = new ProtocolSupportedSysObjectIDs();
			copy.PrimKey = this.PrimKey;
			copy.SysObjectID = this.SysObjectID;
			copy.ImplementationType = this.ImplementationType;
			copy.Supported = this.Supported;
			copy.Description = this.Description;
			copy.SWVersion = this.SWVersion;
			copy.DevAdminSupported = this.DevAdminSupported;
			copy.JBASupported = this.JBASupported;
			copy.JBAValidationServerAttributeSyntax = this.JBAValidationServerAttributeSyntax;
			copy.ImageFileURL = this.ImageFileURL;
			copy.PhaserAccountingDataRetrieveMode = this.PhaserAccountingDataRetrieveMode;
			copy.JBAOnBoxSupported = this.JBAOnBoxSupported;
			copy.JBAOffBoxSupported = this.JBAOffBoxSupported;
			copy.IsEFIDevice = this.IsEFIDevice;
			copy.IsDocuSPDevice = this.IsDocuSPDevice;
			copy.PCLCommand = this.PCLCommand;
			copy.PostScriptCommand = this.PostScriptCommand;
			// The copy's original values are set to its current values, so HasDataChanged on the
			// fresh copy reports no changes. The parent collection, event handlers and site are
			// not carried over.
			copy.AcceptChanges();
			return copy;
		}
	
		/// <summary>
		/// Creates a new ProtocolSupportedSysObjectIDs object that is a copy of the current instance.
		/// <remarks>Implements ICloneable interface.</remarks>
		/// </summary>
		/// <returns>A new ProtocolSupportedSysObjectIDs object that is a copy of this instance.</returns>
		public object Clone()
		{
			return this.Copy();
		}

		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// <remarks>Implements ICloneable interface.</remarks>
		/// </summary>
		/// <returns>A new object that is a copy of this instance.</returns>
		public static object MakeCopyOf(object x)
		{
			// Anything that is not ICloneable throws NotSupportedException, never returns null.
			if (x is System.ICloneable)
				return ((System.ICloneable)x).Clone();

			throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}
		
		/// <summary>
		/// Creates a new ProtocolSupportedSysObjectIDs object that is a deep copy of the current instance.
		/// </summary>
		/// <returns>A new ProtocolSupportedSysObjectIDs object that is a deep copy of this instance.</returns>
		public virtual ProtocolSupportedSysObjectIDs DeepCopy()
		{
			// Unlike Copy, this goes through EntityHelper rather than copying property by
			// property.
			return EntityHelper.Clone<ProtocolSupportedSysObjectIDs>(this as ProtocolSupportedSysObjectIDs);
		}
		#endregion

		#region Data Properties

		/// <summary>
		/// Compares the current instance with another object.
		/// </summary>
		/// <param name="toObject">An object to compare with this ProtocolSupportedSysObjectIDs instance.</param>
		public virtual bool CompareSettings(ProtocolSupportedSysObjectIDsBase toObject)
		{
			// A null argument gives false here, whereas the static Equals treats two nulls as
			// equal.
			if (toObject == null)
			{
				return false;
			}
			return ProtocolSupportedSysObjectIDsBase.Equals(this, toObject);
		}
		
		/// <summary>
		/// Compares the specified ProtocolSupportedSysObjectIDs objects for equality.
		/// </summary>
		/// <param name="Object1">The first object to compare.</param>
		/// <param name="Object2">The second object to compare.</param>
		public static bool Equals(ProtocolSupportedSysObjectIDsBase Object1, ProtocolSupportedSysObjectIDsBase Object2)
		{
			if ((Object1 == null) && (Object2 == null))
			{
				return true;
			}
			// Exactly one side is null, so the two objects differ. The case where both are null
			// returned true above.
			if ((Object1 == null) ^ (Object2 == null))
			{
				return false;
			}
			// Every field is checked, even after a difference is found. The result is true only
			// when all fields match.
			bool equal = true;
			if (Object1.PrimKey != Object2.PrimKey)
			{
				equal = false;
			}
			if (Object1.SysObjectID != Object2.SysObjectID)
			{
				equal = false;
			}
			if (Object1.ImplementationType != Object2.ImplementationType)
			{
				equal = false;
			}
			if (Object1.Supported != Object2.Supported)
			{
				equal = false;
			}
			// For the nullable strings, null counts as equal only to null. Two nulls compare
			// equal, and null against any value compares unequal.
			if (Object1.Description != null && Object2.Description != null)
			{
				if (Object1.Description != Object2.Description)
				{
					equal = false;
				}
			}
			else if (Object1.Description == null ^ Object2.Description == null)
			{
				equal = false;
			}
			if (Object1.SWVersion != null && Object2.SWVersion != null)
			{
				if (Object1.SWVersion != Object2.SWVersion)
				{
					equal = false;
				}
			}
			else if (Object1.SWVersion == null ^ Object2.SWVersion == null)
			{
				equal = false;
			}
			if (Object1.DevAdminSupported != Object2.DevAdminSupported)
			{
				equal = false;
			}
			if (Object1.JBASupported != Object2.JBASupported)
			{
				equal = false;
			}
			if (Object1.JBAValidationServerAttributeSyntax != Object2.JBAValidationServerAttributeSyntax)
			{
				equal = false;
			}
			if (Object1.ImageFileURL != null && Object2.ImageFileURL != null)
			{
				if (Object1.ImageFileURL != Object2.ImageFileURL)
				{
					equal = false;
				}
			}
			else if (Object1.ImageFileURL == null ^ Object2.ImageFileURL == null)
			{
				equal = false;
			}
			if (Object1.PhaserAccountingDataRetrieveMode != Object2.PhaserAccountingDataRetrieveMode)
			{
				equal = false;
			}
			if (Object1.JBAOnBoxSupported != Object2.JBAOnBoxSupported)
			{
				equal = false;
			}
			if (Object1.JBAOffBoxSupported != Object2.JBAOffBoxSupported)
			{
				equal = false;
			}
			if (Object1.IsEFIDevice != Object2.IsEFIDevice)
			{
				equal = false;
			}
			if (Object1.IsDocuSPDevice != Object2.IsDocuSPDevice)
			{
				equal = false;
			}
			// Nullable ints follow the same rule: two nulls are equal, and null against a value is
			// unequal.
			if (Object1.PCLCommand != null && Object2.PCLCommand != null)
			{
				if (Object1.PCLCommand != Object2.PCLCommand)
				{
					equal = false;
				}
			}
			else if (Object1.PCLCommand == null ^ Object2.PCLCommand == null)
			{
				equal = false;
			}
			if (Object1.PostScriptCommand != null && Object2.PostScriptCommand != null)
			{
				if (Object1.PostScriptCommand != Object2.PostScriptCommand)
				{
					equal = false;
				}
			}
			else if (Object1.PostScriptCommand == null ^ Object2.PostScriptCommand == null)
			{
				equal = false;
			}
			return equal;
		}
		#endregion Data Properties

		#region Extended Properties

		/// <summary>
		/// Gets or sets the Site.
		/// </summary>
		/// <value>The site.</value>
		[XmlIgnore, SoapIgnore, Browsable(false)]
		public System.ComponentModel.ISite Site
		{
			get{ return _site; }
			set{ _site = value; }
		}
	
		[field:NonSerialized]
		public event System.EventHandler Disposed;

		/// <summary>
		/// Releases all resources used by this ProtocolSupportedSysObjectIDs.
		/// </summary>
		public void Dispose()
		{
			// The entity is detached from its list before Disposed is raised, so handlers see it
			// already removed.
			this.parentCollection = null;
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Dispose
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			// Disposed is raised only on an explicit Dispose, never from a finalizer path.
			if(disposing)
			{
				EventHandler handler = this.Disposed;
				if (handler != null)
				{
					handler(this, EventArgs.Empty);
				}
			}
		}

		#endregion

		#region IEntityId Members

        /// <summary> 
		/// Gets or sets the entity id. This is a unique key for this entity based on primary key values.
		/// <para><b>NOTE:</b> Updates to any of the primary key properties will also update the entity id.</para>
        /// </summary>
        /// <value>The entity id.</value>
        [XmlIgnore]
        public ProtocolSupportedSysObjectIDsKey EntityId
        {
			get 
			{ 
				// The key object is created lazily on first access and bound to this entity.
				if (this._entityId == null)
					this._entityId = new ProtocolSupportedSysObjectIDsKey(this);
				
				return _entityId;
			}

            set 
            { 
                // Assigning a key points its Entity back at this instance, so the key and the
                // entity refer to each other.
                if (value != null)
					value.Entity = this;

                _entityId = value; 
            }
        }

		/// <summary>
		/// Gets a string value that represents the current object.
		/// </summary>
		[XmlIgnore]
		public override string EntityTrackingKey
		{
			get
			{
				if ( this.entityTrackingKey == null )
				{
					// The tracking key is built once from PrimKey and cached. For example, PrimKey
					// 42 gives "ProtocolSupportedSysObjectIDs42". Changing PrimKey later does not
					// rebuild the key.
					this.entityTrackingKey = new System.Text.StringBuilder("ProtocolSupportedSysObjectIDs")
					.Append( this.PrimKey.ToString() ).ToString();
				}
			
				return this.entityTrackingKey;
			}
			
			set
			{
				// A null assignment is ignored, so once a key has been built or set, the getter
				// keeps returning a non-null key.
				if ( value != null )
					this.entityTrackingKey = value;
			}
		}
		#endregion
		
		#region ToString Methods

		/// <summary>
		/// Gets a string representing the current instance.
		/// </summary>
		/// <returns>A string that represents the properties of the current ProtocolSupportedSysObjectIDs instance.</returns>
		public override string ToString()
		{
			// Argument {17} is the line break and {18} is the runtime type name, which heads the
			// text. Null strings and null nullable ints are printed as empty text.
			return string.Format(CultureInfo.InvariantCulture, "{18}" + 
			     "{17}" + "- PrimKey: {0}" + "{17}" +
			     "- SysObjectID: {1}" + "{17}" +
			     "- ImplementationType: {2}" + "{17}" +
			     "- Supported: {3}" + "{17}" +
			     "- Description: {4}" + "{17}" +
			     "- SWVersion: {5}" + "{17}" +
			     "- DevAdminSupported: {6}" + "{17}" +
			     "- JBASupported: {7}" + "{17}" +
			     "- JBAValidationServerAttributeSyntax: {8}" + "{17}" +
			     "- ImageFileURL: {9}" + "{17}" +
			     "- PhaserAccountingDataRetrieveMode: {10}" + "{17}" +
			     "- JBAOnBoxSupported: {11}" + "{17}" +
			     "- JBAOffBoxSupported: {12}" + "{17}" +
			     "- IsEFIDevice: {13}" + "{17}" +
			     "- IsDocuSPDevice: {14}" + "{17}" +
			     "- PCLCommand: {15}" + "{17}" +
			     "- PostScriptCommand: {16}" + "{17}"			     
			     , PrimKey , SysObjectID , ImplementationType , Supported , ((Description == null) ? string.Empty : Description.ToString()) , ((SWVersion == null) ? string.Empty : SWVersion.ToString()) , DevAdminSupported , JBASupported , JBAValidationServerAttributeSyntax , ((ImageFileURL == null) ? string.Empty : ImageFileURL.ToString()) , PhaserAccountingDataRetrieveMode , JBAOnBoxSupported , JBAOffBoxSupported , IsEFIDevice , IsDocuSPDevice , ((PCLCommand == null) ? string.Empty : PCLCommand.ToString()) , ((PostScriptCommand == null) ? string.Empty : PostScriptCommand.ToString())
			     , Environment.NewLine
				, GetType());
		}
		#endregion
		
		#region Validation Methods

		/// <summary>
		/// Adds the validation rules for this object.
		/// </summary>
		protected override void AddValidationRules()
		{
			// NotNull and a 255 maximum apply to the two required strings. The nullable strings
			// are limited only in length, which matches the DataObjectField sizes on the
			// properties.
			this.ValidationRules.AddRule(Obrefen.CWW.DiscoveryDb.Entities.Validation.CommonRules.NotNull, "SysObjectID");
			this.ValidationRules.AddRule(Obrefen.CWW.DiscoveryDb.Entities.Validation.CommonRules.StringMaxLength, new Obrefen.CWW.DiscoveryDb.Entities.Validation.CommonRules.MaxLengthRuleArgs("SysObjectID", 255));
			this.ValidationRules.AddRule(Obrefen.CWW.DiscoveryDb.Entities.Validation.CommonRules.NotNull, "ImplementationType");
			this.ValidationRules.AddRule(Obrefen.CWW.DiscoveryDb.Entities.Validation.CommonRules.StringMaxLength, new Obrefen.CWW.DiscoveryDb.Entities.Validation.CommonRules.MaxLengthRuleArgs("ImplementationType", 255));
			this.ValidationRules.AddRule(Obrefen.CWW.DiscoveryDb.Entities.Validation.CommonRules.StringMaxLength, new Obrefen.CWW.DiscoveryDb.Entities.Validation.CommonRules.MaxLengthRuleArgs("Description", 255));
			this.ValidationRules.AddRule(Obrefen.CWW.DiscoveryDb.Entities.Validation.CommonRules.StringMaxLength, new Obrefen.CWW.DiscoveryDb.Entities.Validation.CommonRules.MaxLengthRuleArgs("SWVersion", 255));
			this.ValidationRules.AddRule(Obrefen.CWW.DiscoveryDb.Entities.Validation.CommonRules.StringMaxLength, new Obrefen.CWW.DiscoveryDb.Entities.Validation.CommonRules.MaxLengthRuleArgs("ImageFileURL", 255));
		}
		
		#endregion
		
		#region Inner Data Structure class

		/// <summary>
		/// This class represents the underlying data structure for the ProtocolSupportedSysObjectIDs class.
		/// </summary>
		[Serializable, EditorBrowsableAttribute(EditorBrowsableState.Never)]
		protected internal class ProtocolSupportedSysObjectIDsEntityData : ICloneable
		{
			/// <summary>
			/// Required strings start as empty strings, and the optional strings and nullable ints
			/// start as null. This way a new entity passes the NotNull rules until a value is
			/// assigned.
			/// </summary>
			public int PrimKey = new int();			
			public string SysObjectID = string.Empty;			
			public string ImplementationType = string.Empty;			
			public int Supported = new int();			
			public string Description = null;			
			public string SWVersion = null;			
			public int DevAdminSupported = new int();			
			public bool JBASupported = new bool();			
			public int JBAValidationServerAttributeSyntax = new int();			
			public string ImageFileURL = null;			
			public int PhaserAccountingDataRetrieveMode = new int();			
			public bool JBAOnBoxSupported = new bool();			
			public bool JBAOffBoxSupported = new bool();			
			public bool IsEFIDevice = new bool();			
			public bool IsDocuSPDevice = new bool();			
			public int? PCLCommand = null;			
			public int? PostScriptCommand = null;
	
			/// <summary>
			/// Creates a new ProtocolSupportedSysObjectIDsEntityData object that is a copy of the current instance.
			/// <remarks>Implements the ICloneable interface.</remarks>
			/// </summary>
			/// <returns>A new ProtocolSupportedSysObjectIDsEntityData object that is a copy of this instance.</returns>
			public object Clone()
			{
				// Every field is a value type or an immutable string, so a field-by-field copy
				// fully separates the clone from the source.
				ProtocolSupportedSysObjectIDsEntityData entityData = new ProtocolSupportedSysObjectIDsEntityData();
				entityData.PrimKey = this.PrimKey;
				entityData.SysObjectID = this.SysObjectID;
				entityData.ImplementationType = this.ImplementationType;
				entityData.Supported = this.Supported;
				entityData.Description = this.Description;
				entityData.SWVersion = this.SWVersion;
				entityData.DevAdminSupported = this.DevAdminSupported;
				entityData.JBASupported = this.JBASupported;
				entityData.JBAValidationServerAttributeSyntax = this.JBAValidationServerAttributeSyntax;
				entityData.ImageFileURL = this.ImageFileURL;
				entityData.PhaserAccountingDataRetrieveMode = this.PhaserAccountingDataRetrieveMode;
				entityData.JBAOnBoxSupported = this.JBAOnBoxSupported;
				entityData.JBAOffBoxSupported = this.JBAOffBoxSupported;
				entityData.IsEFIDevice = this.IsEFIDevice;
				entityData.IsDocuSPDevice = this.IsDocuSPDevice;
				entityData.PCLCommand = this.PCLCommand;
				entityData.PostScriptCommand = this.PostScriptCommand;
				return entityData;
			}
		}
		#endregion
	}
}
