#region Using Directives
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Globalization;
using System.Xml.Serialization;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Entities.Validation;
#endregion

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	#region MethodSettingsBase Base Class
	/// <summary>
	/// This class is the base class for MethodSettings.
	/// </summary>
	[Serializable]
	[System.ComponentModel.DataObject]
	[CLSCompliant(true)]
	public abstract class MethodSettingsBase: EntityBase , IEntityId<MethodSettingsKey>, IEntity, IComparable, ICloneable, System.ComponentModel.IEditableObject, System.ComponentModel.IComponent, IDisposable, System.ComponentModel.INotifyPropertyChanged
	{
	
		#region MethodSettingsEntityData class
		/// <summary>
		/// This class holds the Entity data for the MethodSettings table.
		/// </summary>
		[Serializable]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class MethodSettingsEntityData : System.ICloneable
		{
			#region Primary Key Data Members

			/// <summary>
			/// PrimKey starts at 0 and is also the number used in the tracking key.
			/// </summary>
			public int PrimKey = 0;

			#endregion Primary Key Data Members
				
			#region Data Properties

			public string MethodName = "";

			public int MethodType = 0;

			public string TypeName = string.Empty;

			/// <summary>
			/// A new entity starts Retry, Timeout, HopCount, ImportLinesRead and ImportErrorCode at
			/// -1. Copy and Equals treat -1 as an ordinary value.
			/// </summary>
			public int Retry = -1;

			public int Timeout = -1;

			public int HopCount = -1;

			public int PrintersAndComputers = 0;

			public bool DetailedCompProp = false;

			public bool RelyOnSnmpV1Only = true;

			public bool RelyOnIcmpOnly = true;

			public bool QueryAllComputerAddr = true;

			public bool AddAllComputers = true;

			public bool RegistryScan = false;

			public bool PortScan = false;

			public bool IsDiscoveryReadOnly = false;

			public string Comment = "";

			public bool AutoImport = false;

			public string ImportUNC = "";

			/// <summary>
			/// ImportDate starts as null and is the only nullable column besides AssociationID.
			/// </summary>
			public Nullable<DateTime> ImportDate = null;

			public int ImportLinesRead = -1;

			public int ImportErrorCode = -1;

			public string ImportErrorString = "";

			/// <summary>
			/// Only this text column starts as null. The other text columns start as "", which
			/// matches the NotNull rules.
			/// </summary>
			public string AssociationID = null;

			/// <summary>
			/// Skip ICMP ping to determine if a device is alive, use other techniques such as queue enum or WMI. Also see RelyOnIcmpOnly field.
			/// </summary>
			public bool SkipIcmpPing = false;
			#endregion Data Properties

			#region Source Foreign Key Property

			private TList<BroadcastSettings> broadcastSettingsMethodPK;
			private TList<DiscoveredBy> discoveredByMethodPK;
			private TList<PortScanSettings> portScanSettingsPss_MethodPk;
			private TList<DiscoveryStatistics> discoveryStatisticsMethodPK;
			private TList<MethodSettingsSweepSettings> methodSettingsSweepSettingsMethodPK;
			private TList<AppRequests> appRequestsMethodPK;
			private TList<ComputerDiscoveredBy> computerDiscoveredByCdb_MethodPK;
			
			#endregion Source Foreign Key Property
			
			#region Clone Method

			/// <summary>
			/// Creates a new object that is a copy of the current instance.
			/// </summary>
			/// <returns>A new object that is a copy of this instance.</returns>
			public object Clone()
			{
				// All 25 columns are copied, and the related collections are shared. Adding a
				// column means adding it here too, or BeginEdit and AcceptChanges will lose it.
				return new MethodSettingsEntityData()
				{
					PrimKey = PrimKey,
					MethodName = MethodName,
					MethodType = MethodType,
					TypeName = TypeName,
					Retry = Retry,
					Timeout = Timeout,
					HopCount = HopCount,
					PrintersAndComputers = PrintersAndComputers,
					DetailedCompProp = DetailedCompProp,
					RelyOnSnmpV1Only = RelyOnSnmpV1Only,
					RelyOnIcmpOnly = RelyOnIcmpOnly,
					QueryAllComputerAddr = QueryAllComputerAddr,
					AddAllComputers = AddAllComputers,
					RegistryScan = RegistryScan,
					PortScan = PortScan,
					IsDiscoveryReadOnly = IsDiscoveryReadOnly,
					Comment = Comment,
					AutoImport = AutoImport,
					ImportUNC = ImportUNC,
					ImportDate = ImportDate,
					ImportLinesRead = ImportLinesRead,
					ImportErrorCode = ImportErrorCode,
					ImportErrorString = ImportErrorString,
					AssociationID = AssociationID,
					SkipIcmpPing = SkipIcmpPing,
					broadcastSettingsMethodPK = broadcastSettingsMethodPK,
					discoveredByMethodPK = discoveredByMethodPK,
					portScanSettingsPss_MethodPk = portScanSettingsPss_MethodPk,
					discoveryStatisticsMethodPK = discoveryStatisticsMethodPK,
					methodSettingsSweepSettingsMethodPK = methodSettingsSweepSettingsMethodPK,
					appRequestsMethodPK = appRequestsMethodPK,
					computerDiscoveredByCdb_MethodPK = computerDiscoveredByCdb_MethodPK
				};
			}
			#endregion Clone Method
			
			
			#region BroadcastSettingsCollection

			/// <summary>
			/// Gets or sets the BroadcastSettingsCollection collection.
			/// This collection object holds related BroadcastSettings objects.
			/// </summary>
			/// <value>The BroadcastSettingsCollection collection.</value>
			public TList<BroadcastSettings> BroadcastSettingsCollection
			{
				get
				{
					// The collection is created on first read, so callers never get null.
					// Assigning null resets it to a new empty list on the next read.
					if (broadcastSettingsMethodPK is null)
					{	
						broadcastSettingsMethodPK = new TList<BroadcastSettings>();
					}
			
					return broadcastSettingsMethodPK;
				}
				set { broadcastSettingsMethodPK = value; }
			}

			#endregion BroadcastSettingsCollection
			
			#region DiscoveredByCollection

			/// <summary>
			/// Gets or sets the DiscoveredByCollection collection.
			/// This collection object holds related DiscoveredBy objects.
			/// </summary>
			/// <value>The DiscoveredByCollection collection.</value>
			public TList<DiscoveredBy> DiscoveredByCollection
			{
				get
				{
					if (discoveredByMethodPK is null)
					{	
						discoveredByMethodPK = new TList<DiscoveredBy>();
					}
			
					return discoveredByMethodPK;
				}
				set { discoveredByMethodPK = value; }
			}

			#endregion DiscoveredByCollection
			
			#region PortScanSettingsCollection

			/// <summary>
			/// Gets or sets the PortScanSettingsCollection collection.
			/// This collection object holds related PortScanSettings objects.
			/// </summary>
			/// <value>The PortScanSettingsCollection collection.</value>
			public TList<PortScanSettings> PortScanSettingsCollection
			{
				get
				{
					if (portScanSettingsPss_MethodPk is null)
					{	
						portScanSettingsPss_MethodPk = new TList<PortScanSettings>();
					}
			
					return portScanSettingsPss_MethodPk;
				}
				set { portScanSettingsPss_MethodPk = value; }
			}

			#endregion PortScanSettingsCollection
			
			#region DiscoveryStatisticsCollection

			/// <summary>
			/// Gets or sets the DiscoveryStatisticsCollection collection.
			/// This collection object holds related DiscoveryStatistics objects.
			/// </summary>
			/// <value>The DiscoveryStatisticsCollection collection.</value>
			public TList<DiscoveryStatistics> DiscoveryStatisticsCollection
			{
				get
				{
					if (discoveryStatisticsMethodPK is null)
					{	
						discoveryStatisticsMethodPK = new TList<DiscoveryStatistics>();
					}
			
					return discoveryStatisticsMethodPK;
				}
				set { discoveryStatisticsMethodPK = value; }
			}

			#endregion DiscoveryStatisticsCollection
			
			#region MethodSettingsSweepSettingsCollection

			/// <summary>
			/// Gets or sets the MethodSettingsSweepSettingsCollection collection.
			/// This collection object holds related MethodSettingsSweepSettings objects.
			/// </summary>
			/// <value>The MethodSettingsSweepSettingsCollection collection.</value>
			public TList<MethodSettingsSweepSettings> MethodSettingsSweepSettingsCollection
			{
				get
				{
					if (methodSettingsSweepSettingsMethodPK is null)
					{	
						methodSettingsSweepSettingsMethodPK = new TList<MethodSettingsSweepSettings>();
					}
			
					return methodSettingsSweepSettingsMethodPK;
				}
				set { methodSettingsSweepSettingsMethodPK = value; }
			}

			#endregion MethodSettingsSweepSettingsCollection
			
			#region AppRequestsCollection

			/// <summary>
			/// Gets or sets the AppRequestsCollection collection.
			/// This collection object holds related AppRequests objects.
			/// </summary>
			/// <value>The AppRequestsCollection collection.</value>
			public TList<AppRequests> AppRequestsCollection
			{
				get
				{
					if (appRequestsMethodPK is null)
					{	
						appRequestsMethodPK = new TList<AppRequests>();
					}
			
					return appRequestsMethodPK;
				}
				set { appRequestsMethodPK = value; }
			}

			#endregion AppRequestsCollection
			
			#region ComputerDiscoveredByCollection

			/// <summary>
			/// Gets or sets the ComputerDiscoveredByCollection collection.
			/// This collection object holds related ComputerDiscoveredBy objects.
			/// </summary>
			/// <value>The ComputerDiscoveredByCollection collection.</value>
			public TList<ComputerDiscoveredBy> ComputerDiscoveredByCollection
			{
				get
				{
					if (computerDiscoveredByCdb_MethodPK is null)
					{	
						computerDiscoveredByCdb_MethodPK = new TList<ComputerDiscoveredBy>();
					}
			
					return computerDiscoveredByCdb_MethodPK;
				}
				set { computerDiscoveredByCdb_MethodPK = value; }
			}

			#endregion ComputerDiscoveredByCollection
			
					
		}
		#endregion MethodSettingsEntityData class

		#region Constructors

		/// <summary>
		/// Creates a new <see cref="MethodSettingsBase"/> instance.
		/// </summary>
		public MethodSettingsBase()
		{
			// backupData is null until BeginEdit. _originalData stays null until AcceptChanges
			// runs.
			this.entityData = new MethodSettingsEntityData();
			this.backupData = null;
		}

		/// <summary>
		/// Creates a new <see cref="MethodSettingsBase"/> instance with the given column values.
		/// </summary>
		public MethodSettingsBase(string methodSettingsMethodName,  int methodSettingsMethodType, string methodSettingsTypeName,  int methodSettingsRetry,  int methodSettingsTimeout,  int methodSettingsHopCount,  int methodSettingsPrintersAndComputers,  bool methodSettingsDetailedCompProp,  bool methodSettingsRelyOnSnmpV1Only,  bool methodSettingsRelyOnIcmpOnly,  bool methodSettingsQueryAllComputerAddr,  bool methodSettingsAddAllComputers,  bool methodSettingsRegistryScan,  bool methodSettingsPortScan,  bool methodSettingsIsDiscoveryReadOnly, string methodSettingsComment,  bool methodSettingsAutoImport, string methodSettingsImportUNC, System.Nullable<DateTime> methodSettingsImportDate,  int methodSettingsImportLinesRead,  int methodSettingsImportErrorCode, string methodSettingsImportErrorString, string methodSettingsAssociationID, bool methodSettingsSkipIcmpPing)
		{
			this.entityData = new MethodSettingsEntityData();
			this.backupData = null;

			// The values go through the property setters, so events fire and the state rules apply
			// during construction.
			this.MethodName = methodSettingsMethodName;
			this.MethodType = methodSettingsMethodType;
			this.TypeName = methodSettingsTypeName;
			this.Retry = methodSettingsRetry;
			this.Timeout = methodSettingsTimeout;
			this.HopCount = methodSettingsHopCount;
			this.PrintersAndComputers = methodSettingsPrintersAndComputers;
			this.DetailedCompProp = methodSettingsDetailedCompProp;
			this.RelyOnSnmpV1Only = methodSettingsRelyOnSnmpV1Only;
			this.RelyOnIcmpOnly = methodSettingsRelyOnIcmpOnly;
			this.QueryAllComputerAddr = methodSettingsQueryAllComputerAddr;
			this.AddAllComputers = methodSettingsAddAllComputers;
			this.RegistryScan = methodSettingsRegistryScan;
			this.PortScan = methodSettingsPortScan;
			this.IsDiscoveryReadOnly = methodSettingsIsDiscoveryReadOnly;
			this.Comment = methodSettingsComment;
			this.AutoImport = methodSettingsAutoImport;
			this.ImportUNC = methodSettingsImportUNC;
			this.ImportDate = methodSettingsImportDate;
			this.ImportLinesRead = methodSettingsImportLinesRead;
			this.ImportErrorCode = methodSettingsImportErrorCode;
			this.ImportErrorString = methodSettingsImportErrorString;
			this.AssociationID = methodSettingsAssociationID;
			this.SkipIcmpPing = methodSettingsSkipIcmpPing;
		}

		#endregion Constructors

		#region Changed Event Handler
		
		/// <summary>
		/// Occurs when [column value is changing].
		/// </summary>
		[field:NonSerialized]
		public event MethodSettingsEventHandler ColumnChanging;
  
		/// <summary>
		/// Occurs when [column value has been changed].
		/// </summary>        
		[field:NonSerialized]
		public event MethodSettingsEventHandler ColumnChanged;
		
		/// <summary>
		/// Raises the <see cref="ColumnChanging"/>.
		/// event.
		///</summary>
		/// <param name="column">The column.</param>
		public void OnColumnChanging(MethodSettingsColumn column)
		{
			// A null value is passed on to the event args.
			OnColumnChanging(column, null);
		}
		  
		/// <summary>
		/// Raises the <see cref="ColumnChanged"/>.
		/// event.
		///</summary>
		/// <param name="column">The column.</param>
		public void OnColumnChanged(MethodSettingsColumn column)
		{
			OnColumnChanged(column, null);
		}
		  
		/// <summary>
		/// Raises the <see cref="ColumnChanging"/>.
		/// event.
		///</summary>
		/// <param name="column">The column.</param>
		///<param name="value">The value.</param>
		public void OnColumnChanging(MethodSettingsColumn column, object value)
		{
			// Tracking is dropped here, before the value changes, when the entity is tracked, is
			// not Added, and the manager is set not to keep changed entities. An edited entity
			// then no longer resolves to the shared tracked instance, while a newly added one
			// stays tracked.
			if (this.IsEntityTracked &&	this.EntityState != EntityState.Added && !EntityManager.TrackChangedEntities)
				EntityManager.StopTracking(EntityTrackingKey);
			// Suppressed events also skip the handlers, though the tracking check above still
			// runs.
			if (!this.SuppressEntityEvents)
			{
				MethodSettingsEventHandler handler = this.ColumnChanging;
				if ( handler != null)
				{
					handler(this, new MethodSettingsEventArgs(column, value)); 
				}
			}
		}
  
		/// <summary>
		/// Raises the <see cref="ColumnChanged"/>.
		/// event.
		///</summary>
		/// <param name="column">The column.</param>
		///<param name="value">The value.</param>
		public void OnColumnChanged(MethodSettingsColumn column, object value)
		{
			if (!this.SuppressEntityEvents)
			{
				MethodSettingsEventHandler handler = this.ColumnChanged;
				if ( handler != null)
				{
					handler(this, new MethodSettingsEventArgs(column, value)); 
				}
				// The parent collection is only notified when events are not suppressed.
				OnEntityChanged();
			}
		}
		#endregion
		
		#region Data Properties

		#region PrimKey

		/// <summary>
		/// Gets or sets the value for the PrimKey property.
		///
		/// </summary>
		///<value>
		///This type is int.
		///</value>
		[System.ComponentModel.ReadOnly(false)]
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Bindable(BindableSupport.Yes)]
		[System.ComponentModel.DataObjectField(true, true, false)]		
		public virtual int PrimKey
		{
			get 
			{
				return entityData.PrimKey;
			}

			set
			{
				
				// Assigning an equal value returns early. No events are raised and the state does
				// not change, so rebinding the same value does not mark the row dirty.
				if (entityData.PrimKey == value)
					return ;

				// The Changing event receives the old value and the Changed event the new one. The
				// order is: Changing, then assign, then state, then Changed, then PropertyChanged.
				// Handlers on ColumnChanged therefore see the stored value.
				OnColumnChanging(MethodSettingsColumn.PrimKey, entityData.PrimKey);
				entityData.PrimKey = value;
				// The key object is kept in step with the column, so EntityId always reports the
				// current PrimKey. EntityTrackingKey is not updated here.
				this.EntityId.PrimKey = value;
				// Only Unchanged moves to Changed. An Added row stays Added, so it is still
				// inserted rather than updated.
				if (this.EntityState == EntityState.Unchanged)
				    this.EntityState = EntityState.Changed;
				OnColumnChanged(MethodSettingsColumn.PrimKey, entityData.PrimKey);
				OnPropertyChanged("PrimKey");
			}
		}
		#endregion PrimKey
		

		#region MethodName

		/// <summary>
		/// Gets or sets the value for the MethodName property.
		///
		/// </summary>
		///<value>
		///This type is nvarchar(255).
		///</value>
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Bindable(BindableSupport.Yes)]
		[System.ComponentModel.DataObjectField(false, false, false, 255)]		
		public virtual string MethodName
		{
			get 
			{
				return entityData.MethodName; 
			}

			set
			{
				if (entityData.MethodName == value)
					return ;

				OnColumnChanging(MethodSettingsColumn.MethodName, entityData.MethodName);
				entityData.MethodName = value;
				if (this.EntityState == EntityState.Unchanged)
				    this.EntityState = EntityState.Changed;
				OnColumnChanged(MethodSettingsColumn.MethodName, entityData.MethodName);
				OnPropertyChanged("MethodName");
			}
		}
		#endregion MethodName
		

		#region MethodType

		/// <summary>
		/// Gets or sets the value for the MethodType property.
		///
		/// </summary>
		///<value>
		///This type is int.
		///</value>
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Bindable(BindableSupport.Yes)]
		[System.ComponentModel.DataObjectField(false, false, false)]		
		public virtual int MethodType
		{
			get 
			{
				return entityData.MethodType; 
			}

			set
			{
				if (entityData.MethodType == value)
					return ;

				OnColumnChanging(MethodSettingsColumn.MethodType, entityData.MethodType);
				entityData.MethodType = value;
				if (this.EntityState == EntityState.Unchanged)
				    this.EntityState = EntityState.Changed;
				OnColumnChanged(MethodSettingsColumn.MethodType, entityData.MethodType);
				OnPropertyChanged("MethodType");
			}
		}
		#endregion MethodType
		

		#region TypeName

		/// <summary>
		/// Gets or sets the value for the TypeName property.
		///
		/// </summary>
		///<value>
		///This type is nvarchar(255).
		///</value>
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Bindable(BindableSupport.Yes)]
		[System.ComponentModel.DataObjectField(false, false, false, 255)]		
		public virtual string TypeName
		{
			get 
			{
				return entityData.TypeName; 
			}

			set
			{
				if (entityData.TypeName == value)
					return ;

				OnColumnChanging(MethodSettingsColumn.TypeName, entityData.TypeName);
				entityData.TypeName = value;
				if (this.EntityState == EntityState.Unchanged)
				    this.EntityState = EntityState.Changed;
				OnColumnChanged(MethodSettingsColumn.TypeName, entityData.TypeName);
				OnPropertyChanged("TypeName");
			}
		}
		#endregion TypeName
		

		#region Retry

		/// <summary>
		/// Gets or sets the value for the Retry property.
		///
		/// </summary>
		///<value>
		///This type is int.
		///</value>
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Bindable(BindableSupport.Yes)]
		[System.ComponentModel.DataObjectField(false, false, false)]		
		public virtual int Retry
		{
			get 
			{
				return entityData.Retry; 
			}

			set
			{
				if (entityData.Retry == value)
					return ;

				OnColumnChanging(MethodSettingsColumn.Retry, entityData.Retry);
				entityData.Retry = value;
				if (this.EntityState == EntityState.Unchanged)
				    this.EntityState = EntityState.Changed;
				OnColumnChanged(MethodSettingsColumn.Retry, entityData.Retry);
				OnPropertyChanged("Retry");
			}
		}
		#endregion Retry
		

		#region Timeout

		/// <summary>
		/// Gets or sets the value for the Timeout property.
		///
		/// </summary>
		///<value>
		///This type is int.
		///</value>
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Bindable(BindableSupport.Yes)]
		[System.ComponentModel.DataObjectField(false, false, false)]		
		public virtual int Timeout
		{
			get 
			{
				return entityData.Timeout; 
			}

			set
			{
				if (entityData.Timeout == value)
					return ;

				OnColumnChanging(MethodSettingsColumn.Timeout, entityData.Timeout);
				entityData.Timeout = value;
				if (this.EntityState == EntityState.Unchanged)
				    this.EntityState = EntityState.Changed;
				OnColumnChanged(MethodSettingsColumn.Timeout, entityData.Timeout);
				OnPropertyChanged("Timeout");
			}
		}
		#endregion Timeout
		

		#region HopCount

		/// <summary>
		/// Gets or sets the value for the HopCount property.
		///
		/// </summary>
		///<value>
		///This type is int.
		///</value>
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Bindable(BindableSupport.Yes)]
		[System.ComponentModel.DataObjectField(false, false, false)]		
		public virtual int HopCount
		{
			get 
			{
				return entityData.HopCount; 
			}

			set
			{
				if (entityData.HopCount == value)
					return ;

				OnColumnChanging(MethodSettingsColumn.HopCount, entityData.HopCount);
				entityData.HopCount = value;
				if (this.EntityState == EntityState.Unchanged)
				    this.EntityState = EntityState.Changed;
				OnColumnChanged(MethodSettingsColumn.HopCount, entityData.HopCount);
				OnPropertyChanged("HopCount");
			}
		}
		#endregion HopCount
		

		#region PrintersAndComputers

		/// <summary>
		/// Gets or sets the value for the PrintersAndComputers property.
		///
		/// </summary>
		///<value>
		///This type is int.
		///</value>
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Bindable(BindableSupport.Yes)]
		[System.ComponentModel.DataObjectField(false, false, false)]		
		public virtual int PrintersAndComputers
		{
			get 
			{
				return entityData.PrintersAndComputers; 
			}

			set
			{
				if (entityData.PrintersAndComputers == value)
					return ;

				OnColumnChanging(MethodSettingsColumn.PrintersAndComputers, entityData.PrintersAndComputers);
				entityData.PrintersAndComputers = value;
				if (this.EntityState == EntityState.Unchanged)
				    this.EntityState = EntityState.Changed;
				OnColumnChanged(MethodSettingsColumn.PrintersAndComputers, entityData.PrintersAndComputers);
				OnPropertyChanged("PrintersAndComputers");
			}
		}
		#endregion PrintersAndComputers
		

		#region DetailedCompProp

		/// <summary>
		/// Gets or sets the value for the DetailedCompProp property.
		///
		/// </summary>
		///<value>
		///This type is bit.
		///</value>
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Bindable(BindableSupport.Yes)]
		[System.ComponentModel.DataObjectField(false, false, false)]		
		public virtual bool DetailedCompProp
		{
			get 
			{
				return entityData.DetailedCompProp; 
			}

			set
			{
				if (entityData.DetailedCompProp == value)
					return ;

				OnColumnChanging(MethodSettingsColumn.DetailedCompProp, entityData.DetailedCompProp);
				entityData.DetailedCompProp = value;
				if (this.EntityState == EntityState.Unchanged)
				    this.EntityState = EntityState.Changed;
				OnColumnChanged(MethodSettingsColumn.DetailedCompProp, entityData.DetailedCompProp);
				OnPropertyChanged("DetailedCompProp");
			}
		}
		#endregion DetailedCompProp
		

		#region RelyOnSnmpV1Only

		/// <summary>
		/// Gets or sets the value for the RelyOnSnmpV1Only property.
		///
		/// </summary>
		///<value>
		///This type is bit.
		///</value>
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Bindable(BindableSupport.Yes)]
		[System.ComponentModel.DataObjectField(false, false, false)]		
		public virtual bool RelyOnSnmpV1Only
		{
			get 
			{
				return entityData.RelyOnSnmpV1Only; 
			}

			set
			{
				if (entityData.RelyOnSnmpV1Only == value)
					return ;

				OnColumnChanging(MethodSettingsColumn.RelyOnSnmpV1Only, entityData.RelyOnSnmpV1Only);
				entityData.RelyOnSnmpV1Only = value;
				if (this.EntityState == EntityState.Unchanged)
				    this.EntityState = EntityState.Changed;
				OnColumnChanged(MethodSettingsColumn.RelyOnSnmpV1Only, entityData.RelyOnSnmpV1Only);
				OnPropertyChanged("RelyOnSnmpV1Only");
			}
		}
		#endregion RelyOnSnmpV1Only
		

		#region RelyOnIcmpOnly

		/// <summary>
		/// Gets or sets the value for the RelyOnIcmpOnly property.
		///
		/// </summary>
		///<value>
		///This type is bit.
		///</value>
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Bindable(BindableSupport.Yes)]
		[System.ComponentModel.DataObjectField(false, false, false)]		
		public virtual bool RelyOnIcmpOnly
		{
			get 
			{
				return entityData.RelyOnIcmpOnly; 
			}

			set
			{
				if (entityData.RelyOnIcmpOnly == value)
					return ;

				OnColumnChanging(MethodSettingsColumn.RelyOnIcmpOnly, entityData.RelyOnIcmpOnly);
				entityData.RelyOnIcmpOnly = value;
				if (this.EntityState == EntityState.Unchanged)
				    this.EntityState = EntityState.Changed;
				OnColumnChanged(MethodSettingsColumn.RelyOnIcmpOnly, entityData.RelyOnIcmpOnly);
				OnPropertyChanged("RelyOnIcmpOnly");
			}
		}
		#endregion RelyOnIcmpOnly
		

		#region QueryAllComputerAddr

		/// <summary>
		/// Gets or sets the value for the QueryAllComputerAddr property.
		///
		/// </summary>
		///<value>
		///This type is bit.
		///</value>
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Bindable(BindableSupport.Yes)]
		[System.ComponentModel.DataObjectField(false, false, false)]		
		public virtual bool QueryAllComputerAddr
		{
			get 
			{
				return entityData.QueryAllComputerAddr; 
			}

			set
			{
				if (entityData.QueryAllComputerAddr == value)
					return ;

				OnColumnChanging(MethodSettingsColumn.QueryAllComputerAddr, entityData.QueryAllComputerAddr);
				entityData.QueryAllComputerAddr = value;
				if (this.EntityState == EntityState.Unchanged)
				    this.EntityState = EntityState.Changed;
				OnColumnChanged(MethodSettingsColumn.QueryAllComputerAddr, entityData.QueryAllComputerAddr);
				OnPropertyChanged("QueryAllComputerAddr");
			}
		}
		#endregion QueryAllComputerAddr
		

		#region AddAllComputers

		/// <summary>
		/// Gets or sets the value for the AddAllComputers property.
		///
		/// </summary>
		///<value>
		///This type is bit.
		///</value>
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Bindable(BindableSupport.Yes)]
		[System.ComponentModel.DataObjectField(false, false, false)]		
		public virtual bool AddAllComputers
		{
			get 
			{
				return entityData.AddAllComputers; 
			}

			set
			{
				if (entityData.AddAllComputers == value)
					return ;

				OnColumnChanging(MethodSettingsColumn.AddAllComputers, entityData.AddAllComputers);
				entityData.AddAllComputers = value;
				if (this.EntityState == EntityState.Unchanged)
				    this.EntityState = EntityState.Changed;
				OnColumnChanged(MethodSettingsColumn.AddAllComputers, entityData.AddAllComputers);
				OnPropertyChanged("AddAllComputers");
			}
		}
		#endregion AddAllComputers
		

		#region RegistryScan

		/// <summary>
		/// Gets or sets the value for the RegistryScan property.
		///
		/// </summary>
		///<value>
		///This type is bit.
		///</value>
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Bindable(BindableSupport.Yes)]
		[System.ComponentModel.DataObjectField(false, false, false)]		
		public virtual bool RegistryScan
		{
			get 
			{
				return entityData.RegistryScan; 
			}

			set
			{
				if (entityData.RegistryScan == value)
					return ;

				OnColumnChanging(MethodSettingsColumn.RegistryScan, entityData.RegistryScan);
				entityData.RegistryScan = value;
				if (this.EntityState == EntityState.Unchanged)
				    this.EntityState = EntityState.Changed;
				OnColumnChanged(MethodSettingsColumn.RegistryScan, entityData.RegistryScan);
				OnPropertyChanged("RegistryScan");
			}
		}
		#endregion RegistryScan
		

		#region PortScan

		/// <summary>
		/// Gets or sets the value for the PortScan property.
		///
		/// </summary>
		///<value>
		///This type is bit.
		///</value>
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Bindable(BindableSupport.Yes)]
		[System.ComponentModel.DataObjectField(false, false, false)]		
		public virtual bool PortScan
		{
			get 
			{
				return entityData.PortScan; 
			}

			set
			{
				if (entityData.PortScan == value)
					return ;

				OnColumnChanging(MethodSettingsColumn.PortScan, entityData.PortScan);
				entityData.PortScan = value;
				if (this.EntityState == EntityState.Unchanged)
				    this.EntityState = EntityState.Changed;
				OnColumnChanged(MethodSettingsColumn.PortScan, entityData.PortScan);
				OnPropertyChanged("PortScan");
			}
		}
		#endregion PortScan
		

		#region IsDiscoveryReadOnly

		/// <summary>
		/// Gets or sets the value for the IsDiscoveryReadOnly property.
		///
		/// </summary>
		///<value>
		///This type is bit.
		///</value>
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Bindable(BindableSupport.Yes)]
		[System.ComponentModel.DataObjectField(false, false, false)]		
		public virtual bool IsDiscoveryReadOnly
		{
			get 
			{
				return entityData.IsDiscoveryReadOnly; 
			}

			set
			{
				if (entityData.IsDiscoveryReadOnly == value)
					return ;

				OnColumnChanging(MethodSettingsColumn.IsDiscoveryReadOnly, entityData.IsDiscoveryReadOnly);
				entityData.IsDiscoveryReadOnly = value;
				if (this.EntityState == EntityState.Unchanged)
				    this.EntityState = EntityState.Changed;
				OnColumnChanged(MethodSettingsColumn.IsDiscoveryReadOnly, entityData.IsDiscoveryReadOnly);
				OnPropertyChanged("IsDiscoveryReadOnly");
			}
		}
		#endregion IsDiscoveryReadOnly
		

		#region Comment

		/// <summary>
		/// Gets or sets the value for the Comment property.
		///
		/// </summary>
		///<value>
		///This type is nvarchar(255).
		///</value>
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Bindable(BindableSupport.Yes)]
		[System.ComponentModel.DataObjectField(false, false, false, 255)]		
		public virtual string Comment
		{
			get 
			{
				return entityData.Comment; 
			}

			set
			{
				if (entityData.Comment == value)
					return ;

				OnColumnChanging(MethodSettingsColumn.Comment, entityData.Comment);
				entityData.Comment = value;
				if (this.EntityState == EntityState.Unchanged)
				    this.EntityState = EntityState.Changed;
				OnColumnChanged(MethodSettingsColumn.Comment, entityData.Comment);
				OnPropertyChanged("Comment");
			}
		}
		#endregion Comment
		

		#region AutoImport

		/// <summary>
		/// Gets or sets the value for the AutoImport property.
		///
		/// </summary>
		///<value>
		///This type is bit.
		///</value>
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Bindable(BindableSupport.Yes)]
		[System.ComponentModel.DataObjectField(false, false, false)]		
		public virtual bool AutoImport
		{
			get 
			{
				return entityData.AutoImport; 
			}

			set
			{
				if (entityData.AutoImport == value)
					return ;

				OnColumnChanging(MethodSettingsColumn.AutoImport, entityData.AutoImport);
				entityData.AutoImport = value;
				if (this.EntityState == EntityState.Unchanged)
				    this.EntityState = EntityState.Changed;
				OnColumnChanged(MethodSettingsColumn.AutoImport, entityData.AutoImport);
				OnPropertyChanged("AutoImport");
			}
		}
		#endregion AutoImport
		

		#region ImportUNC

		/// <summary>
		/// Gets or sets the value for the ImportUNC property.
		///
		/// </summary>
		///<value>
		///This type is nvarchar(255).
		///</value>
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Bindable(BindableSupport.Yes)]
		[System.ComponentModel.DataObjectField(false, false, false, 255)]		
		public virtual string ImportUNC
		{
			get 
			{
				return entityData.ImportUNC; 
			}

			set
			{
				if (entityData.ImportUNC == value)
					return ;

				OnColumnChanging(MethodSettingsColumn.ImportUNC, entityData.ImportUNC);
				entityData.ImportUNC = value;
				if (this.EntityState == EntityState.Unchanged)
				    this.EntityState = EntityState.Changed;
				OnColumnChanged(MethodSettingsColumn.ImportUNC, entityData.ImportUNC);
				OnPropertyChanged("ImportUNC");
			}
		}
		#endregion ImportUNC
		

		#region ImportDate

		/// <summary>
		/// Gets or sets the value for the ImportDate property.
		///
		/// </summary>
		///<value>
		///This type is datetime.
		///</value>
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Bindable(BindableSupport.Yes)]
		[System.ComponentModel.DataObjectField(false, false, true)]		
		public virtual Nullable<DateTime> ImportDate
		{
			get 
			{
				return entityData.ImportDate; 
			}

			set
			{
				// The nullable comparison treats two nulls as equal. Null against any date counts
				// as a change.
				if (entityData.ImportDate == value)
					return ;

				OnColumnChanging(MethodSettingsColumn.ImportDate, entityData.ImportDate);
				entityData.ImportDate = value;
				if (this.EntityState == EntityState.Unchanged)
				    this.EntityState = EntityState.Changed;
				OnColumnChanged(MethodSettingsColumn.ImportDate, entityData.ImportDate);
				OnPropertyChanged("ImportDate");
			}
		}
		#endregion ImportDate
		

		#region ImportLinesRead

		/// <summary>
		/// Gets or sets the value for the ImportLinesRead property.
		///
		/// </summary>
		///<value>
		///This type is int.
		///</value>
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Bindable(BindableSupport.Yes)]
		[System.ComponentModel.DataObjectField(false, false, false)]		
		public virtual int ImportLinesRead
		{
			get 
			{
				return entityData.ImportLinesRead; 
			}

			set
			{
				if (entityData.ImportLinesRead == value)
					return ;

				OnColumnChanging(MethodSettingsColumn.ImportLinesRead, entityData.ImportLinesRead);
				entityData.ImportLinesRead = value;
				if (this.EntityState == EntityState.Unchanged)
				    this.EntityState = EntityState.Changed;
				OnColumnChanged(MethodSettingsColumn.ImportLinesRead, entityData.ImportLinesRead);
				OnPropertyChanged("ImportLinesRead");
			}
		}
		#endregion ImportLinesRead
		

		#region ImportErrorCode

		/// <summary>
		/// Gets or sets the value for the ImportErrorCode property.
		///
		/// </summary>
		///<value>
		///This type is int.
		///</value>
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Bindable(BindableSupport.Yes)]
		[System.ComponentModel.DataObjectField(false, false, false)]		
		public virtual int ImportErrorCode
		{
			get 
			{
				return entityData.ImportErrorCode; 
			}

			set
			{
				if (entityData.ImportErrorCode == value)
					return ;

				OnColumnChanging(MethodSettingsColumn.ImportErrorCode, entityData.ImportErrorCode);
				entityData.ImportErrorCode = value;
				if (this.EntityState == EntityState.Unchanged)
				    this.EntityState = EntityState.Changed;
				OnColumnChanged(MethodSettingsColumn.ImportErrorCode, entityData.ImportErrorCode);
				OnPropertyChanged("ImportErrorCode");
			}
		}
		#endregion ImportErrorCode
		

		#region ImportErrorString

		/// <summary>
		/// Gets or sets the value for the ImportErrorString property.
		///
		/// </summary>
		///<value>
		///This type is nvarchar(255).
		///</value>
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Bindable(BindableSupport.Yes)]
		[System.ComponentModel.DataObjectField(false, false, false, 255)]		
		public virtual string ImportErrorString
		{
			get 
			{
				return entityData.ImportErrorString; 
			}

			set
			{
				if (entityData.ImportErrorString == value)
					return ;

				OnColumnChanging(MethodSettingsColumn.ImportErrorString, entityData.ImportErrorString);
				entityData.ImportErrorString = value;
				if (this.EntityState == EntityState.Unchanged)
				    this.EntityState = EntityState.Changed;
				OnColumnChanged(MethodSettingsColumn.ImportErrorString, entityData.ImportErrorString);
				OnPropertyChanged("ImportErrorString");
			}
		}
		#endregion ImportErrorString
		

		#region AssociationID

		/// <summary>
		/// Gets or sets the value for the AssociationID property.
		///
		/// </summary>
		///<value>
		///This type is nvarchar(50).
		///</value>
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Bindable(BindableSupport.Yes)]
		[System.ComponentModel.DataObjectField(false, false, true, 50)]		
		public virtual string AssociationID
		{
			get 
			{
				return entityData.AssociationID; 
			}

			set
			{
				if (entityData.AssociationID == value)
					return ;

				OnColumnChanging(MethodSettingsColumn.AssociationID, entityData.AssociationID);
				entityData.AssociationID = value;
				if (this.EntityState == EntityState.Unchanged)
				    this.EntityState = EntityState.Changed;
				OnColumnChanged(MethodSettingsColumn.AssociationID, entityData.AssociationID);
				OnPropertyChanged("AssociationID");
			}
		}
		#endregion AssociationID
		

		#region SkipIcmpPing

		/// <summary>
		/// Gets or sets the value for the SkipIcmpPing property.
		///Skip ICMP ping to determine if a device is alive, use other techniques such as queue enum or WMI. Also see RelyOnIcmpOnly field.
		/// </summary>
		///<value>
		///This type is bit.
		///</value>
		/// <remarks>
        ///Skip ICMP ping to determine if a device is alive, use other techniques such as queue enum or WMI. Also see RelyOnIcmpOnly field. 
		/// </remarks>
		[System.ComponentModel.Description("Skip ICMP ping to determine if a device is alive, use other techniques such as queue enum or WMI. Also see RelyOnIcmpOnly field.")]
		[System.ComponentModel.Bindable(BindableSupport.Yes)]
		[System.ComponentModel.DataObjectField(false, false, false)]		
		public virtual bool SkipIcmpPing
		{
			get 
			{
				return entityData.SkipIcmpPing; 
			}

			set
			{
				if (entityData.SkipIcmpPing == value)
					return ;

				OnColumnChanging(MethodSettingsColumn.SkipIcmpPing, entityData.SkipIcmpPing);
				entityData.SkipIcmpPing = value;
				if (this.EntityState == EntityState.Unchanged)
				    this.EntityState = EntityState.Changed;
				OnColumnChanged(MethodSettingsColumn.SkipIcmpPing, entityData.SkipIcmpPing);
				OnPropertyChanged("SkipIcmpPing");
			}
		}
		#endregion SkipIcmpPing
		
		#endregion DataProperties
	
		#region Table Metadata
		/// <summary>
		/// Gets the name of the underlying database table
		/// this business object represents.
		/// </summary>
		/// <value>The name of the entity table.</value>
		[System.ComponentModel.Browsable(false)]
		[XmlIgnore]
		public override string EntityTableName 
		{
			// The table name is fixed and also forms the prefix of EntityTrackingKey.
			get { return "MethodSettings"; }
		}

		/// <summary>
		/// Returns the name of the table columns.
		/// </summary>
		/// <value>The table columns.</value>
		[System.ComponentModel.Browsable(false)]
		[XmlIgnore]
		public override string[] TableColumns 
		{
			get
			{
				// Each read returns a new array. The order follows the column enumeration and the
				// constructor parameters.
				return new string[] {"PrimKey", "MethodName", "MethodType", "TypeName", "Retry", "Timeout", "HopCount", "PrintersAndComputers", "DetailedCompProp", "RelyOnSnmpV1Only", "RelyOnIcmpOnly", "QueryAllComputerAddr", "AddAllComputers", "RegistryScan", "PortScan", "IsDiscoveryReadOnly", "Comment", "AutoImport", "ImportUNC", "ImportDate", "ImportLinesRead", "ImportErrorCode", "ImportErrorString", "AssociationID", "SkipIcmpPing"};
			}
		}

		#endregion
		
		#region Source Foreign Key Property
		/// <summary>
		/// Gets or sets the BroadcastSettingsCollection.
		/// </summary>
		/// <value>The BroadcastSettingsCollection.</value>
		[System.ComponentModel.Bindable(BindableSupport.Yes)]
		public TList<BroadcastSettings> BroadcastSettingsCollection
		{
			get { return entityData.BroadcastSettingsCollection; }
			set { entityData.BroadcastSettingsCollection = value; }
		}
		/// <summary>
		/// Gets or sets the DiscoveredByCollection.
		/// </summary>
		/// <value>The DiscoveredByCollection.</value>
		[System.ComponentModel.Bindable(BindableSupport.Yes)]
		public TList<DiscoveredBy> DiscoveredByCollection
		{
			get { return entityData.DiscoveredByCollection; }
			set { entityData.DiscoveredByCollection = value; }
		}
		/// <summary>
		/// Gets or sets the PortScanSettingsCollection.
		/// </summary>
		/// <value>The PortScanSettingsCollection.</value>
		[System.ComponentModel.Bindable(BindableSupport.Yes)]
		public TList<PortScanSettings> PortScanSettingsCollection
		{
			get { return entityData.PortScanSettingsCollection; }
			set { entityData.PortScanSettingsCollection = value; }
		}
		/// <summary>
		/// Gets or sets the DiscoveryStatisticsCollection.
		/// </summary>
		/// <value>The DiscoveryStatisticsCollection.</value>
		[System.ComponentModel.Bindable(BindableSupport.Yes)]
		public TList<DiscoveryStatistics> DiscoveryStatisticsCollection
		{
			get { return entityData.DiscoveryStatisticsCollection; }
			set { entityData.DiscoveryStatisticsCollection = value; }
		}
		/// <summary>
		/// Gets or sets the MethodSettingsSweepSettingsCollection.
		/// </summary>
		/// <value>The MethodSettingsSweepSettingsCollection.</value>
		[System.ComponentModel.Bindable(BindableSupport.Yes)]
		public TList<MethodSettingsSweepSettings> MethodSettingsSweepSettingsCollection
		{
			get { return entityData.MethodSettingsSweepSettingsCollection; }
			set { entityData.MethodSettingsSweepSettingsCollection = value; }
		}
		/// <summary>
		/// Gets or sets the AppRequestsCollection.
		/// </summary>
		/// <value>The AppRequestsCollection.</value>
		[System.ComponentModel.Bindable(BindableSupport.Yes)]
		public TList<AppRequests> AppRequestsCollection
		{
			get { return entityData.AppRequestsCollection; }
			set { entityData.AppRequestsCollection = value; }
		}
		/// <summary>
		/// Gets or sets the ComputerDiscoveredByCollection.
		/// </summary>
		/// <value>The ComputerDiscoveredByCollection.</value>
		[System.ComponentModel.Bindable(BindableSupport.Yes)]
		public TList<ComputerDiscoveredBy> ComputerDiscoveredByCollection
		{
			get { return entityData.ComputerDiscoveredByCollection; }
			set { entityData.ComputerDiscoveredByCollection = value; }
		}
		#endregion Source Foreign Key Property
	
		#region BindingCancelEvent
		/// <summary>
		///CancelAddNew EventHandler
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);
		/// <summary>
		/// Raises the CancelAddNew Event
		/// </summary>
		[field:NonSerialized]
		public event CancelAddNewEventHandler CancelAddNew;
		
		/// <summary>
		/// Raise the CancelAddNew event.
		/// </summary>
		public void OnCancelAddNew()
		{
		  
			// With events suppressed, no CancelAddNew handlers run.
			if (!this.SuppressEntityEvents)
			{
				CancelAddNewEventHandler handler = this.CancelAddNew;
				if ( handler != null)
				{
					handler(this, EventArgs.Empty); 
				}
			}
		}
		#endregion BindingCancelEvent
		
		#region IEditableObject Members

		/// <summary>
		///  Begins an edit on an object.
		///</summary>
		void System.ComponentModel.IEditableObject.BeginEdit()
		{
			// Nested BeginEdit calls are ignored while a transaction is open. The first snapshot
			// stays the one that CancelEdit restores.
			if (!inTxn)
			{
				// The snapshot copies the scalar columns. EntityData.Clone shares the related
				// collections, so a later CancelEdit restores a data object that still holds the
				// same lists.
				this.backupData = this.entityData.Clone() as MethodSettingsEntityData;
				inTxn = true;			
			}
		}
		
		/// <summary>
		/// Discards changes since the last <see cref="IEditableObject.BeginEdit"/>
		/// call.
		///</summary>
		void System.ComponentModel.IEditableObject.CancelEdit()
		{	
			if (this.inTxn) 
			{
				// The backup object itself becomes the live data rather than being copied back, so
				// backupData has to be cleared. It must not be reused by a later edit.
				this.entityData = this.backupData;
				backupData = null;
				this.inTxn = false;
				
				// A row created by a bound list's AddNew that is cancelled is taken back out of
				// its parent list. Otherwise an empty placeholder row would stay in the
				// collection.
				if (this.bindingIsNew)
				{
					if (this.parentCollection != null)
					{
						// Removal goes through the typed parent list, so this instance must be a
						// MethodSettings at runtime.
						this.parentCollection.Remove((MethodSettings)this);
					}
			}
			}
		}
		
		/// <summary>
		/// Pushes changes since the last <see cref="IEditableObject.BeginEdit"/> or
		/// <see cref="IBindingList.AddNew"/> call into the underlying object.
		///</summary>
		void System.ComponentModel.IEditableObject.EndEdit()
		{	
			if (this.inTxn) 
			{
				backupData = null;
				// State only moves when IsDirty is set. A new binding row that is dirty becomes
				// Added, and an Unchanged row becomes Changed. Added and Deleted states are left
				// as they are.
				if (this.IsDirty)
				{
					if (this.bindingIsNew)
					{					
						this.EntityState = EntityState.Added;
						this.bindingIsNew = false;
					}
					else
					if (this.EntityState == EntityState.Unchanged)
					{
						this.EntityState = EntityState.Changed;
					}
				}

				// bindingIsNew is cleared even when nothing was edited. After the first EndEdit, a
				// later CancelEdit no longer removes the row from its list.
				bindingIsNew = false;
				this.inTxn = false;
			}
		}
		#endregion
		
		#region ParentCollection
		/// <summary>
		/// This overridden property is used to set the internal member to the
		/// strongly typed collection.
		/// </summary>
		 /// <value>The parent collection.</value>
		[XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public override object ParentCollection
		{
			get { return parentCollection; }
			// Any object that is not a TList of MethodSettings leaves the parent as null, and
			// parent notifications stop.
			set { parentCollection = value as TList<MethodSettings>; }
		}

		#endregion ParentCollection
		#region EntityChanged

		/// <summary>
		/// Called after the OnColumnChanged methods have fired.
		/// This will pass the call to the Parent Entity Collection (if we have a reference).
		/// </summary>
		private void OnEntityChanged()
		{	
			// The parent collection is not told of changes while a BeginEdit transaction is open.
			// Binding edits stay quiet until EndEdit or CancelEdit, and suppressed events also
			// stop the notice.
			if (!this.SuppressEntityEvents && !inTxn && parentCollection != null)
			{
				// The parent list is told after the Changed event, so it sees the stored value.
				parentCollection.EntityChanged(this as MethodSettings);
			}
		}
		#endregion
		
		#region Entity/Data Accessor Members and Methods
		// member that holds our strongly typed data
		private MethodSettingsEntityData entityData;
		private MethodSettingsEntityData _originalData;
		
		private MethodSettingsEntityData backupData;
		
		// member used to track and index this entity
		private string entityTrackingKey;

		/// <summary>
		/// Use this member to hold a non-typed reference to the containing collection.
		/// </summary>
		[NonSerialized]
		private TList<MethodSettings> parentCollection;

		/// <summary>
		/// Member variable to track if we are within an
		///	Editable Transaction (<see cref="IEditableObject"/>)
		/// </summary>
		private bool inTxn;

		/// <summary>
		/// Cancels the current change to the entity and reverts back to original values
		/// <seealso cref="IEditableObject"/>
		/// </summary>
		public override void CancelChanges()
		{
			((IEditableObject)this).CancelEdit();
			// Without a prior AcceptChanges there is no baseline, so only the edit is undone.
			// _originalData is only set there. The restored data is a clone, so later edits do
			// not touch the baseline.
			if (_originalData != null)
			{
				entityData = null;
				entityData = _originalData.Clone() as MethodSettingsEntityData;
			}

		}
		
		/// <summary>
		/// Sets the initial value for the original data object.
		/// </summary>
		public override void AcceptChanges()
		{
			// The baseline is a clone taken after the base accept. Later edits to entityData leave
			// it unaffected, and IsPropertyChanged and HasDataChanged compare against it.
			base.AcceptChanges();
			_originalData = null;
			_originalData = this.entityData.Clone() as MethodSettingsEntityData;

		}
		#endregion

		/// <summary>
		/// Determines if the specific property of the object has been changed.
		/// </summary>
		/// <param name="column">column to be compared</param>
		/// <returns>returns true if the property value has been modified.</returns>
		public bool IsPropertyChanged(MethodSettingsColumn column)
		{
			// This compares against the AcceptChanges baseline, so it needs _originalData to be
			// set first. Columns not listed fall through to false.
			switch (column)
            {
                case MethodSettingsColumn.PrimKey:
					return this.entityData.PrimKey != this._originalData.PrimKey;

                case MethodSettingsColumn.MethodName:
					return this.entityData.MethodName != this._originalData.MethodName;

                case MethodSettingsColumn.MethodType:
					return this.entityData.MethodType != this._originalData.MethodType;

                case MethodSettingsColumn.TypeName:
					return this.entityData.TypeName != this._originalData.TypeName;

                case MethodSettingsColumn.Retry:
					return this.entityData.Retry != this._originalData.Retry;

                case MethodSettingsColumn.Timeout:
					return this.entityData.Timeout != this._originalData.Timeout;

                case MethodSettingsColumn.HopCount:
					return this.entityData.HopCount != this._originalData.HopCount;

                case MethodSettingsColumn.PrintersAndComputers:
					return this.entityData.PrintersAndComputers != this._originalData.PrintersAndComputers;

                case MethodSettingsColumn.DetailedCompProp:
					return this.entityData.DetailedCompProp != this._originalData.DetailedCompProp;

                case MethodSettingsColumn.RelyOnSnmpV1Only:
					return this.entityData.RelyOnSnmpV1Only != this._originalData.RelyOnSnmpV1Only;

                case MethodSettingsColumn.RelyOnIcmpOnly:
					return this.entityData.RelyOnIcmpOnly != this._originalData.RelyOnIcmpOnly;

                case MethodSettingsColumn.QueryAllComputerAddr:
					return this.entityData.QueryAllComputerAddr != this._originalData.QueryAllComputerAddr;

                case MethodSettingsColumn.AddAllComputers:
					return this.entityData.AddAllComputers != this._originalData.AddAllComputers;

                case MethodSettingsColumn.RegistryScan:
					return this.entityData.RegistryScan != this._originalData.RegistryScan;

                case MethodSettingsColumn.PortScan:
					return this.entityData.PortScan != this._originalData.PortScan;

                case MethodSettingsColumn.IsDiscoveryReadOnly:
					return this.entityData.IsDiscoveryReadOnly != this._originalData.IsDiscoveryReadOnly;

                case MethodSettingsColumn.Comment:
					return this.entityData.Comment != this._originalData.Comment;

                case MethodSettingsColumn.AutoImport:
					return this.entityData.AutoImport != this._originalData.AutoImport;

                case MethodSettingsColumn.ImportUNC:
					return this.entityData.ImportUNC != this._originalData.ImportUNC;

                case MethodSettingsColumn.ImportDate:
					return this.entityData.ImportDate != this._originalData.ImportDate;

                case MethodSettingsColumn.ImportLinesRead:
					return this.entityData.ImportLinesRead != this._originalData.ImportLinesRead;

                case MethodSettingsColumn.ImportErrorCode:
					return this.entityData.ImportErrorCode != this._originalData.ImportErrorCode;

                case MethodSettingsColumn.ImportErrorString:
					return this.entityData.ImportErrorString != this._originalData.ImportErrorString;

                case MethodSettingsColumn.AssociationID:
					return this.entityData.AssociationID != this._originalData.AssociationID;
				case MethodSettingsColumn.SkipIcmpPing:
					return this.entityData.SkipIcmpPing != this._originalData.SkipIcmpPing;
				default:
					 return false;

			}
		}

		/// <summary>
		/// Determines whether this instance has been modified.
		/// </summary>
		/// <returns>
		/// 	<c>true</c> if this instance has been modified; otherwise, <c>false</c>.
		/// </returns>
		public bool HasDataChanged()
		{
			// This is true if any column differs from the AcceptChanges baseline. Strings and the
			// nullable date compare by value, so null versus "" counts as a change.
			return
				  (false ||
					this.entityData.PrimKey != this._originalData.PrimKey ||
					this.entityData.MethodName != this._originalData.MethodName ||
					this.entityData.MethodType != this._originalData.MethodType ||
					this.entityData.TypeName != this._originalData.TypeName ||
					this.entityData.Retry != this._originalData.Retry ||
					this.entityData.Timeout != this._originalData.Timeout ||
					this.entityData.HopCount != this._originalData.HopCount ||
					this.entityData.PrintersAndComputers != this._originalData.PrintersAndComputers ||
					this.entityData.DetailedCompProp != this._originalData.DetailedCompProp ||
					this.entityData.RelyOnSnmpV1Only != this._originalData.RelyOnSnmpV1Only ||
					this.entityData.RelyOnIcmpOnly != this._originalData.RelyOnIcmpOnly ||
					this.entityData.QueryAllComputerAddr != this._originalData.QueryAllComputerAddr ||
					this.entityData.AddAllComputers != this._originalData.AddAllComputers ||
					this.entityData.RegistryScan != this._originalData.RegistryScan ||
					this.entityData.PortScan != this._originalData.PortScan ||
					this.entityData.IsDiscoveryReadOnly != this._originalData.IsDiscoveryReadOnly ||
					this.entityData.Comment != this._originalData.Comment ||
					this.entityData.AutoImport != this._originalData.AutoImport ||
					this.entityData.ImportUNC != this._originalData.ImportUNC ||
					this.entityData.ImportDate != this._originalData.ImportDate ||
					this.entityData.ImportLinesRead != this._originalData.ImportLinesRead ||
					this.entityData.ImportErrorCode != this._originalData.ImportErrorCode ||
					this.entityData.ImportErrorString != this._originalData.ImportErrorString ||
					this.entityData.AssociationID != this._originalData.AssociationID ||
					this.entityData.SkipIcmpPing != this._originalData.SkipIcmpPing
				  );
		}

		#region Copy Methods

		
		/// <summary>
		/// Makes a copy of this object.
		/// <br/>
		/// This is a shallow copy.  All value type properties are copied.
		/// Any referenced Entities are not copied - the references are copied.
		/// </summary>
		/// <returns>A copy of the MethodSettings instance.</returns>
		public virtual MethodSettings Copy()
		{		
			// The copy is assigned through the public setters, so its column events fire during
			// construction. The related collections and the EntityId object are not carried over.
			MethodSettings copy = new MethodSettings();
			copy.PrimKey = this.PrimKey;
			copy.MethodName = this.MethodName;
			copy.MethodType = this.MethodType;
			copy.TypeName = this.TypeName;
			copy.Retry = this.Retry;
			copy.Timeout = this.Timeout;
			copy.HopCount = this.HopCount;
			copy.PrintersAndComputers = this.PrintersAndComputers;
			copy.DetailedCompProp = this.DetailedCompProp;
			copy.RelyOnSnmpV1Only = this.RelyOnSnmpV1Only;
			copy.RelyOnIcmpOnly = this.RelyOnIcmpOnly;
			copy.QueryAllComputerAddr = this.QueryAllComputerAddr;
			copy.AddAllComputers = this.AddAllComputers;
			copy.RegistryScan = this.RegistryScan;
			copy.PortScan = this.PortScan;
			copy.IsDiscoveryReadOnly = this.IsDiscoveryReadOnly;
			copy.Comment = this.Comment;
			copy.AutoImport = this.AutoImport;
			copy.ImportUNC = this.ImportUNC;
			copy.ImportDate = this.ImportDate;
			copy.ImportLinesRead = this.ImportLinesRead;
			copy.ImportErrorCode = this.ImportErrorCode;
			copy.ImportErrorString = this.ImportErrorString;
			copy.AssociationID = this.AssociationID;
			copy.SkipIcmpPing = this.SkipIcmpPing;
			// The copy is accepted straight away. Its copied values become its baseline, so
			// HasDataChanged on the copy starts out false.
			copy.AcceptChanges();
			return copy;
		}
		
		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// <br/>
		/// Implements <see cref="ICloneable"/> by calling <see cref="Copy"/>.
		/// </summary>
		/// <returns>A new object that is a copy of this instance.</returns>
		public object Clone()
		{
			return this.Copy();
		}
		
		#endregion
		#region Static Factory methods

		/// <summary>
		/// Makes a copy of the object but doesn't copy the EntityId object.
		/// <br/>
		/// This is a shallow copy.  All value type properties are copied.
		/// </summary>
		/// <param name="x">Instance to copy.</param>
		/// <returns>A copy of the MethodSettings instance.</returns>
		public static object MakeCopyOf(object x)
		{
		// Anything that is not ICloneable is rejected with NotSupportedException instead of being
		// returned unchanged.
		if (x is ICloneable)
			return ((ICloneable)x).Clone();
	else
		throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");	
		}
		/// <summary>
		/// Returns a typed MethodSettings object.
		/// </summary>
		/// <returns>A new <see cref='MethodSettings'/> instance.</returns>
		public static MethodSettings CreateMethodSettings(string methodSettingsMethodName,  int methodSettingsMethodType, string methodSettingsTypeName,  int methodSettingsRetry,  int methodSettingsTimeout,  int methodSettingsHopCount,  int methodSettingsPrintersAndComputers,  bool methodSettingsDetailedCompProp,  bool methodSettingsRelyOnSnmpV1Only,  bool methodSettingsRelyOnIcmpOnly,  bool methodSettingsQueryAllComputerAddr,  bool methodSettingsAddAllComputers,  bool methodSettingsRegistryScan,  bool methodSettingsPortScan,  bool methodSettingsIsDiscoveryReadOnly, string methodSettingsComment,  bool methodSettingsAutoImport, string methodSettingsImportUNC, System.Nullable<DateTime> methodSettingsImportDate,  int methodSettingsImportLinesRead,  int methodSettingsImportErrorCode, string methodSettingsImportErrorString, string methodSettingsAssociationID, bool methodSettingsSkipIcmpPing)
		{
			// PrimKey is not set here and stays at its default of 0 until assigned.
			return new MethodSettings
			{
				MethodName = methodSettingsMethodName,
				MethodType = methodSettingsMethodType,
				TypeName = methodSettingsTypeName,
				Retry = methodSettingsRetry,
				Timeout = methodSettingsTimeout,
				HopCount = methodSettingsHopCount,
				PrintersAndComputers = methodSettingsPrintersAndComputers,
				DetailedCompProp = methodSettingsDetailedCompProp,
				RelyOnSnmpV1Only = methodSettingsRelyOnSnmpV1Only,
				RelyOnIcmpOnly = methodSettingsRelyOnIcmpOnly,
				QueryAllComputerAddr = methodSettingsQueryAllComputerAddr,
				AddAllComputers = methodSettingsAddAllComputers,
				RegistryScan = methodSettingsRegistryScan,
				PortScan = methodSettingsPortScan,
				IsDiscoveryReadOnly = methodSettingsIsDiscoveryReadOnly,
				Comment = methodSettingsComment,
				AutoImport = methodSettingsAutoImport,
				ImportUNC = methodSettingsImportUNC,
				ImportDate = methodSettingsImportDate,
				ImportLinesRead = methodSettingsImportLinesRead,
				ImportErrorCode = methodSettingsImportErrorCode,
				ImportErrorString = methodSettingsImportErrorString,
				AssociationID = methodSettingsAssociationID,
				SkipIcmpPing = methodSettingsSkipIcmpPing
			};
		}
		#endregion Static Factory methods
		
		#region DeepCopy Method
		
		/// <summary>
		/// Makes a deep copy of this object.
		/// </summary>
		/// <returns>A new MethodSettings instance.</returns>
		public virtual MethodSettings DeepCopy()
		{
			// A deep copy is left to EntityHelper. Copy, by contrast, shares nothing but the
			// scalar values.
			return EntityHelper.Clone(this as MethodSettings);
		}
		#endregion
		
		#region Methods
		/// <summary>
		/// Compares the current instance with another object of the same type.
		/// </summary>
		/// <param name="toObject">An object to compare with this instance.</param>
		/// <returns>
		/// 	<c>true</c> if [is equal to] [the specified to object]; otherwise, <c>false</c>.
		/// </returns>
		public virtual bool CompareSettings(MethodSettingsBase toObject)
		{
			// A null argument is reported as unequal here, although the static Equals treats two
			// nulls as equal.
			if (toObject == null)
				return false;
			
			return Equals(this, toObject);
		}
		
		/// <summary>
		/// Determines whether the specified Object instances are considered equal.
		/// </summary>
		/// <param name="Object1">The first object to compare.</param>
		/// <param name="Object2">The second object to compare.</param>
		/// <returns>
		/// 	<c>true</c> if [is equal to] [the specified Object1]; otherwise, <c>false</c>.
		/// </returns>
		public static bool Equals(MethodSettingsBase Object1, MethodSettingsBase Object2)
		{
			// both are null
			if (Object1 == null && Object2 == null)
				return true;
				
			// one or the other is null, but not both
			if (Object1 == null ^ Object2 == null)
				return false;
			
			// Every column is checked even after a mismatch is found. The result is true only when
			// all 25 columns match.
			bool ___equals = true;
			if (Object1.PrimKey != Object2.PrimKey)
			{
				___equals = false;
			}
			if (Object1.MethodName != Object2.MethodName)
			{
				___equals = false;
			}
			if (Object1.MethodType != Object2.MethodType)
			{
				___equals = false;
			}
			if (Object1.TypeName != Object2.TypeName)
			{
				___equals = false;
			}
			if (Object1.Retry != Object2.Retry)
			{
				___equals = false;
			}
			if (Object1.Timeout != Object2.Timeout)
			{
				___equals = false;
			}
			if (Object1.HopCount != Object2.HopCount)
			{
				___equals = false;
			}
			if (Object1.PrintersAndComputers != Object2.PrintersAndComputers)
			{
				___equals = false;
			}
			if (Object1.DetailedCompProp != Object2.DetailedCompProp)
			{
				___equals = false;
			}
			if (Object1.RelyOnSnmpV1Only != Object2.RelyOnSnmpV1Only)
			{
				___equals = false;
			}
			if (Object1.RelyOnIcmpOnly != Object2.RelyOnIcmpOnly)
			{
				___equals = false;
			}
			if (Object1.QueryAllComputerAddr != Object2.QueryAllComputerAddr)
			{
				___equals = false;
			}
			if (Object1.AddAllComputers != Object2.AddAllComputers)
			{
				___equals = false;
			}
			if (Object1.RegistryScan != Object2.RegistryScan)
			{
				___equals = false;
			}
			if (Object1.PortScan != Object2.PortScan)
			{
				___equals = false;
			}
			if (Object1.IsDiscoveryReadOnly != Object2.IsDiscoveryReadOnly)
			{
				___equals = false;
			}
			if (Object1.Comment != Object2.Comment)
			{
				___equals = false;
			}
			if (Object1.AutoImport != Object2.AutoImport)
			{
				___equals = false;
			}
			if (Object1.ImportUNC != Object2.ImportUNC)
			{
				___equals = false;
			}
			// The dates are unequal when exactly one is null, or when both have values that
			// differ. Two nulls count as equal.
			if (Object1.ImportDate == null ^ Object2.ImportDate == null ||
				Object1.ImportDate != null && Object2.ImportDate != null &&
				Object1.ImportDate.GetValueOrDefault() != Object2.ImportDate.GetValueOrDefault())
			{
				___equals = false;
			}
			if (Object1.ImportLinesRead != Object2.ImportLinesRead)
			{
				___equals = false;
			}
			if (Object1.ImportErrorCode != Object2.ImportErrorCode)
			{
				___equals = false;
			}
			if (Object1.ImportErrorString != Object2.ImportErrorString)
			{
				___equals = false;
			}
			// AssociationID is the only nullable string column. Two nulls match, and null against
			// any string, including "", does not.
			if (Object1.AssociationID != null && Object2.AssociationID != null)
			{
				if (Object1.AssociationID != Object2.AssociationID)
				{
					___equals = false;
				}
			}
			else if (Object1.AssociationID == null ^ Object2.AssociationID == null)
			{
				___equals = false;
			}
			if (Object1.SkipIcmpPing != Object2.SkipIcmpPing)
			{
				___equals = false;
			}
			return ___equals;
		}
		/// <summary>
		/// Comparison is not implemented for this entity.
		/// </summary>
		public virtual int CompareTo(object obj)
		{
			// Ordering is not supported. Sorting a list of these entities with the default
			// comparer will throw.
			throw new NotImplementedException();
		}
		#endregion Methods
		
		#region Component Member
		
		// we have to pass the implementation on to the actual member entity component
		#region Site Property
		/// <summary>
		/// Gets or sets the implementing <see cref="ISite"/> of the <see cref="IComponent"/>.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		[System.ComponentModel.Browsable(false)]
		public System.ComponentModel.ISite Site
		{
			get { return this._site;}
			set { this._site = value;}
		}
		
		/// <summary>
		/// Backing field for the <see cref="Site"/> property.
		/// </summary>
		private System.ComponentModel.ISite _site;

		#endregion
		
		#region Disposed Event

		/// <summary>
		/// Event handler to be associated with the Components <see cref="Component.Disposed"/> event.
		/// </summary>
		[field:NonSerialized]
		public event EventHandler Disposed;

		/// <summary>
		/// Releases all resources used by this entity.
		/// </summary>
		public void Dispose()
		{
			// The parent link is dropped before Disposed is raised. Handlers cannot reach the
			// collection through this entity.
			this.parentCollection = null;
			this.Dispose(true);
			GC.SuppressFinalize(this); 
		}
		
		/// <summary>
		/// Releases resources used by this instance.
		/// </summary>
		/// <param name="disposing">If true, is explicitly disposing...otherwise, via garbage collection process.</param>
		protected virtual void Dispose(bool disposing)
		{
			// Disposed is raised only on an explicit dispose. No unmanaged state is held here.
			if (disposing)
			{
				EventHandler handler = this.Disposed;
				if (handler != null)
				{
					handler(this, EventArgs.Empty);
				}
			}
		}
		#endregion
		
		#endregion Component Member
		
		#region Primary Key

		private MethodSettingsKey _entityId;

		/// <summary>
		/// Gets or sets the key object that identifies this entity.
		/// </summary>
		[XmlIgnore]
		public MethodSettingsKey EntityId
		{
			get
			{
				// The key is created lazily and refers back to this entity.
				if (_entityId == null)
				{
					// The key is created on demand and bound to this entity, so the getter never
					// returns null.
					_entityId = new MethodSettingsKey(this);
				}

				return _entityId;
			}
			set
			{
				// An assigned key is pointed back at this entity before it is stored. A null value
				// clears the key, and the next read builds a fresh one.
				if (value != null)
				{
					value.Entity = this;
				}

				_entityId = value;
			}
		}

		/// <summary>
		/// Gets or sets the key used to track and index this entity.
		/// </summary>
		[XmlIgnore]
		public override string EntityTrackingKey
		{
			get
			{
				// The tracking key is built once, from the PrimKey at first read, and then cached.
				// For example, PrimKey 42 gives "MethodSettings42". Changing PrimKey afterwards
				// leaves the cached key as it was.
				if (entityTrackingKey == null)
					entityTrackingKey = "MethodSettings" + this.PrimKey.ToString();

				return entityTrackingKey;
			}
			set
			{
				// A null assignment is ignored rather than clearing the key, so the getter never
				// has to rebuild a key that was set explicitly.
				if (value != null)
					entityTrackingKey = value;
			}
		}

		#endregion // End Primary Keys

		#region String representations of the Object

		/// <summary>
		/// Returns a String representing the value of all the fields of this instance.
		/// </summary>
		/// <returns>A string representing this instance.</returns>
		public override string ToString()
		{
			// Index 25 is the line break and 26 is the runtime type name, placed first. Adding a
			// column means shifting these two indexes and the argument list together.
			return string.Format
			( CultureInfo.InvariantCulture,
				@"{26}{25}- PrimKey: {0}{25}- MethodName: {1}{25}- MethodType: {2}{25}- TypeName: {3}{25}- Retry: {4}{25}- Timeout: {5}{25}- HopCount: {6}{25}- PrintersAndComputers: {7}{25}- DetailedCompProp: {8}{25}- RelyOnSnmpV1Only: {9}{25}- RelyOnIcmpOnly: {10}{25}- QueryAllComputerAddr: {11}{25}- AddAllComputers: {12}{25}- RegistryScan: {13}{25}- PortScan: {14}{25}- IsDiscoveryReadOnly: {15}{25}- Comment: {16}{25}- AutoImport: {17}{25}- ImportUNC: {18}{25}- ImportDate: {19}{25}- ImportLinesRead: {20}{25}- ImportErrorCode: {21}{25}- ImportErrorString: {22}{25}- AssociationID: {23}{25}- SkipIcmpPing: {24}{25}",PrimKey, MethodName, MethodType, TypeName, Retry, Timeout, HopCount, PrintersAndComputers, DetailedCompProp, RelyOnSnmpV1Only, RelyOnIcmpOnly, QueryAllComputerAddr, AddAllComputers, RegistryScan, PortScan, IsDiscoveryReadOnly, Comment, AutoImport, ImportUNC, !ImportDate.HasValue ? string.Empty : ImportDate.ToString(),ImportLinesRead, ImportErrorCode, ImportErrorString, AssociationID == null ? string.Empty : AssociationID.ToString(), SkipIcmpPing, Environment.NewLine, GetType());
		}
		#endregion String representations of the Object
		
       /// <summary>
        /// This method is called from the constructor to add validation rules to the ValidationRules collection.
        /// <br/>
        /// To use the default validation declarations placed in the partial class, override this method
        /// <br/>
        /// and call the base class implementation found in the Entity layer.
        /// </summary>
        protected override void AddValidationRules()
        {
			#region Validation Rules
		// The five non-nullable text columns must be non-null and at most 255 characters. Their ""
		// defaults pass NotNull.
		ValidationRules.AddRule(CommonRules.NotNull, "MethodName");
                ValidationRules.AddRule(CommonRules.StringMaxLength,
                                                new CommonRules.MaxLengthRuleArgs("MethodName", 255));
		ValidationRules.AddRule(CommonRules.NotNull, "TypeName");
                ValidationRules.AddRule(CommonRules.StringMaxLength,
                                                new CommonRules.MaxLengthRuleArgs("TypeName", 255));
		ValidationRules.AddRule(CommonRules.NotNull, "Comment");
                ValidationRules.AddRule(CommonRules.StringMaxLength,
                                                new CommonRules.MaxLengthRuleArgs("Comment", 255));
		ValidationRules.AddRule(CommonRules.NotNull, "ImportUNC");
                ValidationRules.AddRule(CommonRules.StringMaxLength,
                                                new CommonRules.MaxLengthRuleArgs("ImportUNC", 255));
		ValidationRules.AddRule(CommonRules.NotNull, "ImportErrorString");
                ValidationRules.AddRule(CommonRules.StringMaxLength,
                                                new CommonRules.MaxLengthRuleArgs("ImportErrorString", 255));
                // AssociationID may be null, so it has only a length rule, with a limit of 50
                // characters.
                ValidationRules.AddRule(CommonRules.StringMaxLength,
                                                new CommonRules.MaxLengthRuleArgs("AssociationID", 50));
			#endregion
		}
	}	
	#endregion MethodSettingsBase Base Class
}
