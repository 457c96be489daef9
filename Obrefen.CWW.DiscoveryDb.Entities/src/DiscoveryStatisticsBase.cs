using System;
using System.Data;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Xml.Serialization;
using System.Data.SqlClient;
using System.Globalization;
using System.Resources;
using Obrefen.CWW.DiscoveryDb;
using Obrefen.CWW.DiscoveryDb.Entities;	
#region

using Obrefen.CWW.DiscoveryDb.Entities.Validation;

#endregion

namespace Obrefen.CWW.DiscoveryDb.Entities
{
#region DiscoveryStatisticsBase Class

/// <summary>
/// Encapsulates the 'DiscoveryStatistics' table
/// </summary>
///
[System.Serializable()]
	[DataObject, CLSCompliant(true)]
	public abstract class DiscoveryStatisticsBase : EntityBase, Obrefen.CWW.DiscoveryDb.Entities.IEntityId< DiscoveryStatisticsKey >, IEntity, System.IComparable, System.ICloneable, System.ComponentModel.IEditableObject, System.ComponentModel.IComponent, System.IDisposable, System.ComponentModel.INotifyPropertyChanged
	{  
		#region Variable Declarations
		private DiscoveryStatisticsEntityData entityData;
		private DiscoveryStatisticsEntityData _originalData;
		[NonSerialized] 
		private TList<DiscoveryStatistics> parentCollection;
		
		private DiscoveryStatisticsEntityData backupData;
		private string entityTrackingKey;
		
		
		
		
		private bool inTxn = false;
		private MethodSettings _methodPKSource;
		private ISite _site;
 
		#endregion
		
		#region Constructors

		public DiscoveryStatisticsBase()
		{
			this.entityData = new DiscoveryStatisticsEntityData();
			this.backupData = null;
		}

		/// <summary>
		/// Values go through the property setters, so each assignment raises change events and may
		/// alter EntityState; PrimKey is not among the arguments and stays 0 until it is set.
		/// </summary>
		public DiscoveryStatisticsBase(int discoveryStatisticsMethodPK, string discoveryStatisticsStatisticsName, bool discoveryStatisticsIsRunning, DateTime? discoveryStatisticsStartDate, DateTime? discoveryStatisticsEndDate, int discoveryStatisticsPercentComplete, int discoveryStatisticsStatusCode, int discoveryStatisticsCntAttempted, int discoveryStatisticsCntDevicesFound, int discoveryStatisticsCntNewDevices, int discoveryStatisticsCntDevicesChanged, int discoveryStatisticsCntPrintersFound, int discoveryStatisticsCntNewPrinters, int discoveryStatisticsCntPrinterChanged, int discoveryStatisticsCntNewComputers, int discoveryStatisticsCntComputersFound, int discoveryStatisticsCntBasicComputerFetches, int discoveryStatisticsCntDetailedComputerFetches, int discoveryStatisticsCntSubnetsFound, int discoveryStatisticsCntServersFound, long? discoveryStatisticsAppRequestPrimKey, int? discoveryStatisticsHopCount, int discoveryStatisticsCntMacChanges)
		{
			this.entityData = new DiscoveryStatisticsEntityData();
			this.backupData = null;

			this.MethodPK = discoveryStatisticsMethodPK;
			this.StatisticsName = discoveryStatisticsStatisticsName;
			this.IsRunning = discoveryStatisticsIsRunning;
			this.StartDate = discoveryStatisticsStartDate;
			this.EndDate = discoveryStatisticsEndDate;
			this.PercentComplete = discoveryStatisticsPercentComplete;
			this.StatusCode = discoveryStatisticsStatusCode;
			this.CntAttempted = discoveryStatisticsCntAttempted;
			this.CntDevicesFound = discoveryStatisticsCntDevicesFound;
			this.CntNewDevices = discoveryStatisticsCntNewDevices;
			this.CntDevicesChanged = discoveryStatisticsCntDevicesChanged;
			this.CntPrintersFound = discoveryStatisticsCntPrintersFound;
			this.CntNewPrinters = discoveryStatisticsCntNewPrinters;
			this.CntPrinterChanged = discoveryStatisticsCntPrinterChanged;
			this.CntNewComputers = discoveryStatisticsCntNewComputers;
			this.CntComputersFound = discoveryStatisticsCntComputersFound;
			this.CntBasicComputerFetches = discoveryStatisticsCntBasicComputerFetches;
			this.CntDetailedComputerFetches = discoveryStatisticsCntDetailedComputerFetches;
			this.CntSubnetsFound = discoveryStatisticsCntSubnetsFound;
			this.CntServersFound = discoveryStatisticsCntServersFound;
			this.AppRequestPrimKey = discoveryStatisticsAppRequestPrimKey;
			this.HopCount = discoveryStatisticsHopCount;
			this.CntMacChanges = discoveryStatisticsCntMacChanges;
		}
		
		public static DiscoveryStatistics CreateDiscoveryStatistics(int discoveryStatisticsMethodPK, string discoveryStatisticsStatisticsName, bool discoveryStatisticsIsRunning, DateTime? discoveryStatisticsStartDate, DateTime? discoveryStatisticsEndDate, int discoveryStatisticsPercentComplete, int discoveryStatisticsStatusCode, int discoveryStatisticsCntAttempted, int discoveryStatisticsCntDevicesFound, int discoveryStatisticsCntNewDevices, int discoveryStatisticsCntDevicesChanged, int discoveryStatisticsCntPrintersFound, int discoveryStatisticsCntNewPrinters, int discoveryStatisticsCntPrinterChanged, int discoveryStatisticsCntNewComputers, int discoveryStatisticsCntComputersFound, int discoveryStatisticsCntBasicComputerFetches, int discoveryStatisticsCntDetailedComputerFetches, int discoveryStatisticsCntSubnetsFound, int discoveryStatisticsCntServersFound, long? discoveryStatisticsAppRequestPrimKey, int? discoveryStatisticsHopCount, int discoveryStatisticsCntMacChanges)
		{	
			// Creates the concrete DiscoveryStatistics type through its setters; PrimKey is left
			// at its default, and AcceptChanges is not called, so no change snapshot exists yet.
			DiscoveryStatistics newDiscoveryStatistics = new DiscoveryStatistics();
			newDiscoveryStatistics.MethodPK = discoveryStatisticsMethodPK;
			newDiscoveryStatistics.StatisticsName = discoveryStatisticsStatisticsName;
			newDiscoveryStatistics.IsRunning = discoveryStatisticsIsRunning;
			newDiscoveryStatistics.StartDate = discoveryStatisticsStartDate;
			newDiscoveryStatistics.EndDate = discoveryStatisticsEndDate;
			newDiscoveryStatistics.PercentComplete = discoveryStatisticsPercentComplete;
			newDiscoveryStatistics.StatusCode = discoveryStatisticsStatusCode;
			newDiscoveryStatistics.CntAttempted = discoveryStatisticsCntAttempted;
			newDiscoveryStatistics.CntDevicesFound = discoveryStatisticsCntDevicesFound;
			newDiscoveryStatistics.CntNewDevices = discoveryStatisticsCntNewDevices;
			newDiscoveryStatistics.CntDevicesChanged = discoveryStatisticsCntDevicesChanged;
			newDiscoveryStatistics.CntPrintersFound = discoveryStatisticsCntPrintersFound;
			newDiscoveryStatistics.CntNewPrinters = discoveryStatisticsCntNewPrinters;
			newDiscoveryStatistics.CntPrinterChanged = discoveryStatisticsCntPrinterChanged;
			newDiscoveryStatistics.CntNewComputers = discoveryStatisticsCntNewComputers;
			newDiscoveryStatistics.CntComputersFound = discoveryStatisticsCntComputersFound;
			newDiscoveryStatistics.CntBasicComputerFetches = discoveryStatisticsCntBasicComputerFetches;
			newDiscoveryStatistics.CntDetailedComputerFetches = discoveryStatisticsCntDetailedComputerFetches;
			newDiscoveryStatistics.CntSubnetsFound = discoveryStatisticsCntSubnetsFound;
			newDiscoveryStatistics.CntServersFound = discoveryStatisticsCntServersFound;
			newDiscoveryStatistics.AppRequestPrimKey = discoveryStatisticsAppRequestPrimKey;
			newDiscoveryStatistics.HopCount = discoveryStatisticsHopCount;
			newDiscoveryStatistics.CntMacChanges = discoveryStatisticsCntMacChanges;
			return newDiscoveryStatistics;
		}
		#endregion 

		#region Events 
		public void OnColumnChanging(DiscoveryStatisticsColumn column)
		{
			OnColumnChanging(column, null);
		}
		public void OnColumnChanged(DiscoveryStatisticsColumn column)
		{
			OnColumnChanged(column, null);
		}
		
		public void OnColumnChanging(DiscoveryStatisticsColumn column, object value)
		{
			// Stop tracking a modified entity unless changed entities are tracked
			if(IsEntityTracked && EntityState != EntityState.Added && !EntityManager.TrackChangedEntities)
			{
				EntityManager.StopTracking(EntityTrackingKey);
			}
			
			// SuppressEntityEvents silences both column events and the collection-level
			// notification, but PropertyChanged is still raised by the setters regardless.
			if( !this.SuppressEntityEvents )
			{
				DiscoveryStatisticsEventHandler handler = this.ColumnChanging;
				if( handler != null )
					handler(this, new DiscoveryStatisticsEventArgs(column, value));
			}
		}

		public void OnColumnChanged(DiscoveryStatisticsColumn column, object value)
		{
			if( !SuppressEntityEvents )
			{
				DiscoveryStatisticsEventHandler handler = this.ColumnChanged;
				if( handler != null )
					handler(this, new DiscoveryStatisticsEventArgs(column, value));
				
				// fire event at the collection level
				OnEntityChanged();
			}
		}

		[field: NonSerialized]
		public event DiscoveryStatisticsEventHandler ColumnChanging;
		
		[field: NonSerialized]
		public event DiscoveryStatisticsEventHandler ColumnChanged;
		#endregion
		
		#region Properties
	
			#region PrimKey

		[ReadOnlyAttribute(false)]
		[DescriptionAttribute("")]
		[BindableAttribute(true)]
		[DataObjectField(true, true, false)]
		public virtual int PrimKey
		{
			get
			{
				return this.entityData.PrimKey; 
			}
			
			set
			{
				// The early return means that assigning an unchanged value fires no events and
				// does not move EntityState from Unchanged to Changed.
				if(this.entityData.PrimKey == value)
					return;
					
				// ColumnChanging receives the old value and ColumnChanged receives the new value,
				// because entityData is updated between the two calls.
				OnColumnChanging(DiscoveryStatisticsColumn.PrimKey, this.entityData.PrimKey);
				this.entityData.PrimKey = value;
				// The key object mirrors PrimKey so EntityId stays in step with the data. This
				// reads EntityId, which creates the key object on first use.
				this.EntityId.PrimKey = value;
					// Only Unchanged moves to Changed; Added and other states are kept, so a new
					// row that is edited still saves as an insert.
					if( EntityState == EntityState.Unchanged )
					{
						EntityState = EntityState.Changed;
					}
				OnColumnChanged(DiscoveryStatisticsColumn.PrimKey, this.entityData.PrimKey);
				OnPropertyChanged("PrimKey");
			}
		}	
		#endregion
		
		#region MethodPK

		[DescriptionAttribute("")]
		[BindableAttribute(true)]
		[DataObjectField(false, false, false)]
		public virtual int MethodPK
		{
			get
			{
				return this.entityData.MethodPK; 
			}
			
			set
			{
				if(this.entityData.MethodPK == value)
					return;
					
				OnColumnChanging(DiscoveryStatisticsColumn.MethodPK, this.entityData.MethodPK);
				this.entityData.MethodPK = value;
					if( EntityState == EntityState.Unchanged )
					{
						EntityState = EntityState.Changed;
					}
				OnColumnChanged(DiscoveryStatisticsColumn.MethodPK, this.entityData.MethodPK);
				OnPropertyChanged("MethodPK");
			}
		}	
		#endregion
		
		#region StatisticsName

		[DescriptionAttribute("")]
		[BindableAttribute(true)]
		[DataObjectField(false, false, false, 255)]
		public virtual string StatisticsName
		{
			get
			{
				return this.entityData.StatisticsName; 
			}
			
			set
			{
				if(this.entityData.StatisticsName == value)
					return;
					
				OnColumnChanging(DiscoveryStatisticsColumn.StatisticsName, this.entityData.StatisticsName);
				this.entityData.StatisticsName = value;
					if( EntityState == EntityState.Unchanged )
					{
						EntityState = EntityState.Changed;
					}
				OnColumnChanged(DiscoveryStatisticsColumn.StatisticsName, this.entityData.StatisticsName);
				OnPropertyChanged("StatisticsName");
			}
		}	
		#endregion
		
		#region IsRunning

		[DescriptionAttribute("")]
		[BindableAttribute(true)]
		[DataObjectField(false, false, false)]
		public virtual bool IsRunning
		{
			get
			{
				return this.entityData.IsRunning; 
			}
			
			set
			{
				if(this.entityData.IsRunning == value)
					return;
					
				OnColumnChanging(DiscoveryStatisticsColumn.IsRunning, this.entityData.IsRunning);
				this.entityData.IsRunning = value;
					if( EntityState == EntityState.Unchanged )
					{
						EntityState = EntityState.Changed;
					}
				OnColumnChanged(DiscoveryStatisticsColumn.IsRunning, this.entityData.IsRunning);
				OnPropertyChanged("IsRunning");
			}
		}	
		#endregion
		
		#region StartDate

		[DescriptionAttribute("")]
		[BindableAttribute(true)]
		[DataObjectField(false, false, true)]
		public virtual DateTime? StartDate
		{
			get
			{
				return this.entityData.StartDate; 
			}
			
			set
			{
				if(this.entityData.StartDate == value)
					return;
					
				OnColumnChanging(DiscoveryStatisticsColumn.StartDate, this.entityData.StartDate);
				this.entityData.StartDate = value;
					if( EntityState == EntityState.Unchanged )
					{
						EntityState = EntityState.Changed;
					}
				OnColumnChanged(DiscoveryStatisticsColumn.StartDate, this.entityData.StartDate);
				OnPropertyChanged("StartDate");
			}
		}	
		#endregion
		
		#region EndDate

		[DescriptionAttribute("")]
		[BindableAttribute(true)]
		[DataObjectField(false, false, true)]
		public virtual DateTime? EndDate
		{
			get
			{
				return this.entityData.EndDate; 
			}
			
			set
			{
				if(this.entityData.EndDate == value)
					return;
					
				OnColumnChanging(DiscoveryStatisticsColumn.EndDate, this.entityData.EndDate);
				this.entityData.EndDate = value;
					if( EntityState == EntityState.Unchanged )
					{
						EntityState = EntityState.Changed;
					}
				OnColumnChanged(DiscoveryStatisticsColumn.EndDate, this.entityData.EndDate);
				OnPropertyChanged("EndDate");
			}
		}	
		#endregion
		
		#region PercentComplete

		[DescriptionAttribute("")]
		[BindableAttribute(true)]
		[DataObjectField(false, false, false)]
		public virtual int PercentComplete
		{
			get
			{
				return this.entityData.PercentComplete; 
			}
			
			set
			{
				if(this.entityData.PercentComplete == value)
					return;
					
				OnColumnChanging(DiscoveryStatisticsColumn.PercentComplete, this.entityData.PercentComplete);
				this.entityData.PercentComplete = value;
					if( EntityState == EntityState.Unchanged )
					{
						EntityState = EntityState.Changed;
					}
				OnColumnChanged(DiscoveryStatisticsColumn.PercentComplete, this.entityData.PercentComplete);
				OnPropertyChanged("PercentComplete");
			}
		}	
		#endregion
		
		#region StatusCode

		[DescriptionAttribute("")]
		[BindableAttribute(true)]
		[DataObjectField(false, false, false)]
		public virtual int StatusCode
		{
			get
			{
				return this.entityData.StatusCode; 
			}
			
			set
			{
				if(this.entityData.StatusCode == value)
					return;
					
				OnColumnChanging(DiscoveryStatisticsColumn.StatusCode, this.entityData.StatusCode);
				this.entityData.StatusCode = value;
					if( EntityState == EntityState.Unchanged )
					{
						EntityState = EntityState.Changed;
					}
				OnColumnChanged(DiscoveryStatisticsColumn.StatusCode, this.entityData.StatusCode);
				OnPropertyChanged("StatusCode");
			}
		}	
		#endregion
		
		#region CntAttempted

		[DescriptionAttribute("")]
		[BindableAttribute(true)]
		[DataObjectField(false, false, false)]
		public virtual int CntAttempted
		{
			get
			{
				return this.entityData.CntAttempted; 
			}
			
			set
			{
				if(this.entityData.CntAttempted == value)
					return;
					
				OnColumnChanging(DiscoveryStatisticsColumn.CntAttempted, this.entityData.CntAttempted);
				this.entityData.CntAttempted = value;
					if( EntityState == EntityState.Unchanged )
					{
						EntityState = EntityState.Changed;
					}
				OnColumnChanged(DiscoveryStatisticsColumn.CntAttempted, this.entityData.CntAttempted);
				OnPropertyChanged("CntAttempted");
			}
		}	
		#endregion
		
		#region CntDevicesFound

		[DescriptionAttribute("")]
		[BindableAttribute(true)]
		[DataObjectField(false, false, false)]
		public virtual int CntDevicesFound
		{
			get
			{
				return this.entityData.CntDevicesFound; 
			}
			
			set
			{
				if(this.entityData.CntDevicesFound == value)
					return;
					
				OnColumnChanging(DiscoveryStatisticsColumn.CntDevicesFound, this.entityData.CntDevicesFound);
				this.entityData.CntDevicesFound = value;
					if( EntityState == EntityState.Unchanged )
					{
						EntityState = EntityState.Changed;
					}
				OnColumnChanged(DiscoveryStatisticsColumn.CntDevicesFound, this.entityData.CntDevicesFound);
				OnPropertyChanged("CntDevicesFound");
			}
		}	
		#endregion
		
		#region CntNewDevices

		[DescriptionAttribute("")]
		[BindableAttribute(true)]
		[DataObjectField(false, false, false)]
		public virtual int CntNewDevices
		{
			get
			{
				return this.entityData.CntNewDevices; 
			}
			
			set
			{
				if(this.entityData.CntNewDevices == value)
					return;
					
				OnColumnChanging(DiscoveryStatisticsColumn.CntNewDevices, this.entityData.CntNewDevices);
				this.entityData.CntNewDevices = value;
					if( EntityState == EntityState.Unchanged )
					{
						EntityState = EntityState.Changed;
					}
				OnColumnChanged(DiscoveryStatisticsColumn.CntNewDevices, this.entityData.CntNewDevices);
				OnPropertyChanged("CntNewDevices");
			}
		}	
		#endregion
		
		#region CntDevicesChanged

		[DescriptionAttribute("")]
		[BindableAttribute(true)]
		[DataObjectField(false, false, false)]
		public virtual int CntDevicesChanged
		{
			get
			{
				return this.entityData.CntDevicesChanged; 
			}
			
			set
			{
				if(this.entityData.CntDevicesChanged == value)
					return;
					
				OnColumnChanging(DiscoveryStatisticsColumn.CntDevicesChanged, this.entityData.CntDevicesChanged);
				this.entityData.CntDevicesChanged = value;
					if( EntityState == EntityState.Unchanged )
					{
						EntityState = EntityState.Changed;
					}
				OnColumnChanged(DiscoveryStatisticsColumn.CntDevicesChanged, this.entityData.CntDevicesChanged);
				OnPropertyChanged("CntDevicesChanged");
			}
		}	
		#endregion
		
		#region CntPrintersFound

		[DescriptionAttribute("")]
		[BindableAttribute(true)]
		[DataObjectField(false, false, false)]
		public virtual int CntPrintersFound
		{
			get
			{
				return this.entityData.CntPrintersFound; 
			}
			
			set
			{
				if(this.entityData.CntPrintersFound == value)
					return;
					
				OnColumnChanging(DiscoveryStatisticsColumn.CntPrintersFound, this.entityData.CntPrintersFound);
				this.entityData.CntPrintersFound = value;
					if( EntityState == EntityState.Unchanged )
					{
						EntityState = EntityState.Changed;
					}
				OnColumnChanged(DiscoveryStatisticsColumn.CntPrintersFound, this.entityData.CntPrintersFound);
				OnPropertyChanged("CntPrintersFound");
			}
		}	
		#endregion
		
		#region CntNewPrinters

		[DescriptionAttribute("")]
		[BindableAttribute(true)]
		[DataObjectField(false, false, false)]
		public virtual int CntNewPrinters
		{
			get
			{
				return this.entityData.CntNewPrinters; 
			}
			
			set
			{
				if(this.entityData.CntNewPrinters == value)
					return;
					
				OnColumnChanging(DiscoveryStatisticsColumn.CntNewPrinters, this.entityData.CntNewPrinters);
				this.entityData.CntNewPrinters = value;
					if( EntityState == EntityState.Unchanged )
					{
						EntityState = EntityState.Changed;
					}
				OnColumnChanged(DiscoveryStatisticsColumn.CntNewPrinters, this.entityData.CntNewPrinters);
				OnPropertyChanged("CntNewPrinters");
			}
		}	
		#endregion
		
		#region CntPrinterChanged

		[DescriptionAttribute("")]
		[BindableAttribute(true)]
		[DataObjectField(false, false, false)]
		public virtual int CntPrinterChanged
		{
			get
			{
				return this.entityData.CntPrinterChanged; 
			}
			
			set
			{
				if(this.entityData.CntPrinterChanged == value)
					return;
					
				OnColumnChanging(DiscoveryStatisticsColumn.CntPrinterChanged, this.entityData.CntPrinterChanged);
				this.entityData.CntPrinterChanged = value;
					if( EntityState == EntityState.Unchanged )
					{
						EntityState = EntityState.Changed;
					}
				OnColumnChanged(DiscoveryStatisticsColumn.CntPrinterChanged, this.entityData.CntPrinterChanged);
				OnPropertyChanged("CntPrinterChanged");
			}
		}	
		#endregion
		
		#region CntNewComputers

		[DescriptionAttribute("")]
		[BindableAttribute(true)]
		[DataObjectField(false, false, false)]
		public virtual int CntNewComputers
		{
			get
			{
				return this.entityData.CntNewComputers; 
			}
			
			set
			{
				if(this.entityData.CntNewComputers == value)
					return;
					
				OnColumnChanging(DiscoveryStatisticsColumn.CntNewComputers, this.entityData.CntNewComputers);
				this.entityData.CntNewComputers = value;
					if( EntityState == EntityState.Unchanged )
					{
						EntityState = EntityState.Changed;
					}
				OnColumnChanged(DiscoveryStatisticsColumn.CntNewComputers, this.entityData.CntNewComputers);
				OnPropertyChanged("CntNewComputers");
			}
		}	
		#endregion
		
		#region CntComputersFound

		[DescriptionAttribute("")]
		[BindableAttribute(true)]
		[DataObjectField(false, false, false)]
		public virtual int CntComputersFound
		{
			get
			{
				return this.entityData.CntComputersFound; 
			}
			
			set
			{
				if(this.entityData.CntComputersFound == value)
					return;
					
				OnColumnChanging(DiscoveryStatisticsColumn.CntComputersFound, this.entityData.CntComputersFound);
				this.entityData.CntComputersFound = value;
					if( EntityState == EntityState.Unchanged )
					{
						EntityState = EntityState.Changed;
					}
				OnColumnChanged(DiscoveryStatisticsColumn.CntComputersFound, this.entityData.CntComputersFound);
				OnPropertyChanged("CntComputersFound");
			}
		}	
		#endregion
		
		#region CntBasicComputerFetches

		[DescriptionAttribute("")]
		[BindableAttribute(true)]
		[DataObjectField(false, false, false)]
		public virtual int CntBasicComputerFetches
		{
			get
			{
				return this.entityData.CntBasicComputerFetches; 
			}
			
			set
			{
				if(this.entityData.CntBasicComputerFetches == value)
					return;
					
				OnColumnChanging(DiscoveryStatisticsColumn.CntBasicComputerFetches, this.entityData.CntBasicComputerFetches);
				this.entityData.CntBasicComputerFetches = value;
					if( EntityState == EntityState.Unchanged )
					{
						EntityState = EntityState.Changed;
					}
				OnColumnChanged(DiscoveryStatisticsColumn.CntBasicComputerFetches, this.entityData.CntBasicComputerFetches);
				OnPropertyChanged("CntBasicComputerFetches");
			}
		}	
		#endregion
		
		#region CntDetailedComputerFetches

		[DescriptionAttribute("")]
		[BindableAttribute(true)]
		[DataObjectField(false, false, false)]
		public virtual int CntDetailedComputerFetches
		{
			get
			{
				return this.entityData.CntDetailedComputerFetches; 
			}
			
			set
			{
				if(this.entityData.CntDetailedComputerFetches == value)
					return;
					
				OnColumnChanging(DiscoveryStatisticsColumn.CntDetailedComputerFetches, this.entityData.CntDetailedComputerFetches);
				this.entityData.CntDetailedComputerFetches = value;
					if( EntityState == EntityState.Unchanged )
					{
						EntityState = EntityState.Changed;
					}
				OnColumnChanged(DiscoveryStatisticsColumn.CntDetailedComputerFetches, this.entityData.CntDetailedComputerFetches);
				OnPropertyChanged("CntDetailedComputerFetches");
			}
		}	
		#endregion
		
		#region CntSubnetsFound

		[DescriptionAttribute("")]
		[BindableAttribute(true)]
		[DataObjectField(false, false, false)]
		public virtual int CntSubnetsFound
		{
			get
			{
				return this.entityData.CntSubnetsFound; 
			}
			
			set
			{
				if(this.entityData.CntSubnetsFound == value)
					return;
					
				OnColumnChanging(DiscoveryStatisticsColumn.CntSubnetsFound, this.entityData.CntSubnetsFound);
				this.entityData.CntSubnetsFound = value;
					if( EntityState == EntityState.Unchanged )
					{
						EntityState = EntityState.Changed;
					}
				OnColumnChanged(DiscoveryStatisticsColumn.CntSubnetsFound, this.entityData.CntSubnetsFound);
				OnPropertyChanged("CntSubnetsFound");
			}
		}	
		#endregion
		
		#region CntServersFound

		[DescriptionAttribute("")]
		[BindableAttribute(true)]
		[DataObjectField(false, false, false)]
		public virtual int CntServersFound
		{
			get
			{
				return this.entityData.CntServersFound; 
			}
			
			set
			{
				if(this.entityData.CntServersFound == value)
					return;
					
				OnColumnChanging(DiscoveryStatisticsColumn.CntServersFound, this.entityData.CntServersFound);
				this.entityData.CntServersFound = value;
					if( EntityState == EntityState.Unchanged )
					{
						EntityState = EntityState.Changed;
					}
				OnColumnChanged(DiscoveryStatisticsColumn.CntServersFound, this.entityData.CntServersFound);
				OnPropertyChanged("CntServersFound");
			}
		}	
		#endregion
		
		#region AppRequestPrimKey

		[DescriptionAttribute("")]
		[BindableAttribute(true)]
		[DataObjectField(false, false, true)]
		public virtual long? AppRequestPrimKey
		{
			get
			{
				return this.entityData.AppRequestPrimKey; 
			}
			
			set
			{
				if(this.entityData.AppRequestPrimKey == value)
					return;
					
				OnColumnChanging(DiscoveryStatisticsColumn.AppRequestPrimKey, this.entityData.AppRequestPrimKey);
				this.entityData.AppRequestPrimKey = value;
					if( EntityState == EntityState.Unchanged )
					{
						EntityState = EntityState.Changed;
					}
				OnColumnChanged(DiscoveryStatisticsColumn.AppRequestPrimKey, this.entityData.AppRequestPrimKey);
				OnPropertyChanged("AppRequestPrimKey");
			}
		}	
		#endregion
		
		#region HopCount

		[DescriptionAttribute("")]
		[BindableAttribute(true)]
		[DataObjectField(false, false, true)]
		public virtual int? HopCount
		{
			get
			{
				return this.entityData.HopCount; 
			}
			
			set
			{
				if(this.entityData.HopCount == value)
					return;
					
				OnColumnChanging(DiscoveryStatisticsColumn.HopCount, this.entityData.HopCount);
				this.entityData.HopCount = value;
					if( EntityState == EntityState.Unchanged )
					{
						EntityState = EntityState.Changed;
					}
				OnColumnChanged(DiscoveryStatisticsColumn.HopCount, this.entityData.HopCount);
				OnPropertyChanged("HopCount");
			}
		}	
		#endregion
		
		#region CntMacChanges

		/// <summary>
		/// number of mac address changes detected
		/// </summary>
		[DescriptionAttribute("number of mac address changes detected")]
		[BindableAttribute(true)]
		[DataObjectField(false, false, false)]
		public virtual int CntMacChanges
		{
			get
			{
				return this.entityData.CntMacChanges; 
			}
			
			set
			{
				if(this.entityData.CntMacChanges == value)
					return;
					
				OnColumnChanging(DiscoveryStatisticsColumn.CntMacChanges, this.entityData.CntMacChanges);
				this.entityData.CntMacChanges = value;
					if( EntityState == EntityState.Unchanged )
					{
						EntityState = EntityState.Changed;
					}
				OnColumnChanged(DiscoveryStatisticsColumn.CntMacChanges, this.entityData.CntMacChanges);
				OnPropertyChanged("CntMacChanges");
			}
		}	
		#endregion
		
		#region Source
		
		/// <summary>
		/// Holds the 'source' foreign key object.
		/// </summary>
		[XmlIgnore,
        BindableAttribute(true),
		Browsable(false)]
		public virtual MethodSettings MethodPKSource
		{
			// The related MethodSettings object is held separately and is not kept in step with
			// MethodPK, so changing one does not change the other.
			get { return _methodPKSource; }
			set { _methodPKSource = value; }
		}

		#endregion
		#endregion
		
		#region Properties / Methods Not Stored In DB
		
			#region EntityTableName 
		/// <summary>
		/// Used for infrastructure to communicate with data layer
		/// For instance, in AfterUpdate, to make sure a separate query
		/// is performed to grab the entire object
		/// </summary>
		[Browsable(false), XmlIgnore]
		public override string EntityTableName
		{
			get
			{
				return "DiscoveryStatistics";
			}
		}
		#endregion

			#region TableColumns
		/// <summary>
		/// Used for infrastructure to communicate with data layer
		/// For instance, in AfterUpdate, to make sure a separate query
		/// is performed to grab the entire object
		/// </summary>
		[Browsable(false), XmlIgnore]
		public override string[] TableColumns
		{
			get
			{
				// Column names must match the table's spelling, including the lower-case "cnt"
				// prefix, not the property names; the order follows the column enum and the
				// constructor argument order.
				return new string[]{ "PrimKey", "MethodPK", "StatisticsName", "IsRunning", "StartDate", "EndDate", "PercentComplete", "StatusCode", "cntAttempted", "cntDevicesFound", "cntNewDevices", "cntDevicesChanged", "cntPrintersFound", "cntNewPrinters", "cntPrinterChanged", "cntNewComputers", "cntComputersFound", "cntBasicComputerFetches", "cntDetailedComputerFetches", "cntSubnetsFound", "cntServersFound", "AppRequestPrimKey", "HopCount", "cntMacChanges"};
			}
		}
		#endregion
		#endregion

		#region IEditableObject Members

		#region CancelAddNewEventHandler Event Handler

		public delegate void CancelAddNewEventHandler(object sender, System.EventArgs e);

		[field: NonSerialized] 
		public event CancelAddNewEventHandler CancelAddNew;

		public void OnCancelAddNew()
		{
			if( !this.SuppressEntityEvents ) {
				CancelAddNewEventHandler handler = this.CancelAddNew;
				if( handler != null )
					handler(this, System.EventArgs.Empty);
			}
		}
		

		#endregion
		
		void IEditableObject.BeginEdit()
		{
			// be sure it's not in a txn before starting one
			if (!inTxn )
			{
				// The backup is a field-by-field clone of entityData, so CancelEdit can swap it
				// back in wholesale. A second BeginEdit while already editing keeps the first
				// backup, which makes nested BeginEdit calls collapse into one edit.
				backupData = (this.entityData.Clone() as DiscoveryStatisticsEntityData);
				inTxn = true;
			}
		}

        void IEditableObject.CancelEdit()
		{
			// only cancel when inside txn
			if( inTxn )
			{
				// The whole data object is replaced rather than copied back field by field, so no
				// ColumnChanged or PropertyChanged events fire for the reverted values, and
				// EntityState is left as the setters set it during the edit.
				this.entityData = backupData;
				backupData = null;
				inTxn = false;
				
				// if this was a New item that was cancelled, just remove it from the list
				if( this.bindingIsNew && parentCollection != null ) 
					parentCollection.Remove((DiscoveryStatistics)this);
			}
		}

        void IEditableObject.EndEdit()
		{
			if( inTxn )
			{
				backupData = null;
				
				// IsDirty is checked only after the backup is dropped; if nothing was dirtied, the
				// entity state is left untouched and only the edit flags are reset.
				if( this.IsDirty )
				{
					// if this was a New item...
					if( this.bindingIsNew )
					{
						//...restore it to Add state so the save will work					
						this.EntityState = EntityState.Added;
						bindingIsNew = false;
					}
					else if( this.EntityState == EntityState.Unchanged ) 
					{
						this.EntityState = EntityState.Changed;
					}
				}
				
                // bindingIsNew is cleared on every EndEdit, dirty or not, so a row committed once
                // is never again removed from its collection by a later CancelEdit.
                bindingIsNew = false;
				inTxn = false;
			}
		}
		
		#region ParentCollection

	    /// <summary>
	    /// Holds a reference to the 'parent' collection (if any).
	    /// </summary>
	    [XmlIgnore,
	    Browsable(false)]
	    public override object ParentCollection
	    {
            get
            {
                return parentCollection;
            }
            set
            {
                // Anything that is not a TList of DiscoveryStatistics is stored as null, which
                // quietly disables the collection notifications and the removal on cancelled adds.
                parentCollection = value as TList<DiscoveryStatistics>;
            }
	    }

		private void OnEntityChanged()
		{
			// No collection notification is sent while an IEditableObject edit is open, so bound
			// collections see a batch of edits only through later changes, not once per property
			// during the edit.
			if(!SuppressEntityEvents && !inTxn && parentCollection != null )
			{
				parentCollection.EntityChanged(this as DiscoveryStatistics);
			}
		}
		#endregion

		public override void CancelChanges()
		{			
            ((IEditableObject)this).CancelEdit();
			if (this._originalData == null)
				return;
			this.entityData = null;
			// CancelChanges rolls back to the snapshot taken by the last AcceptChanges, not to the
			// BeginEdit backup; _originalData is only assigned in AcceptChanges, so on an entity
			// that was never accepted the current data is kept.
			this.entityData = (this._originalData.Clone() as DiscoveryStatisticsEntityData);
		}
		
		public override void AcceptChanges()
		{
			base.AcceptChanges();

			// replace the original data with the updated data
			this._originalData = null;
			this._originalData = (this.entityData.Clone() as DiscoveryStatisticsEntityData);
		}
		#endregion
		
		#region Data Properties

        /// <summary>
		/// Determines if a specific propery has changed to a new value.
		/// </summary>
		/// <param name="column">The Enum name.</param>
		/// <returns>A boolean value that indicates if a specific propery has changed.</returns>
		public bool IsPropertyChanged(DiscoveryStatisticsColumn column)
		{
			switch(column)
			{
				case DiscoveryStatisticsColumn.PrimKey:
					// IsPropertyChanged and HasDataChanged compare against _originalData, which is
					// only set by AcceptChanges; before the first AcceptChanges both methods
					// dereference a null snapshot.
					return this.entityData.PrimKey != this._originalData.PrimKey;
				case DiscoveryStatisticsColumn.MethodPK:
					return this.entityData.MethodPK != this._originalData.MethodPK;
				case DiscoveryStatisticsColumn.StatisticsName:
					return this.entityData.StatisticsName != this._originalData.StatisticsName;
				case DiscoveryStatisticsColumn.IsRunning:
					return this.entityData.IsRunning != this._originalData.IsRunning;
				case DiscoveryStatisticsColumn.StartDate:
					return this.entityData.StartDate != this._originalData.StartDate;
				case DiscoveryStatisticsColumn.EndDate:
					return this.entityData.EndDate != this._originalData.EndDate;
				case DiscoveryStatisticsColumn.PercentComplete:
					return this.entityData.PercentComplete != this._originalData.PercentComplete;
				case DiscoveryStatisticsColumn.StatusCode:
					return this.entityData.StatusCode != this._originalData.StatusCode;
				case DiscoveryStatisticsColumn.CntAttempted:
					return this.entityData.CntAttempted != this._originalData.CntAttempted;
				case DiscoveryStatisticsColumn.CntDevicesFound:
					return this.entityData.CntDevicesFound != this._originalData.CntDevicesFound;
				case DiscoveryStatisticsColumn.CntNewDevices:
					return this.entityData.CntNewDevices != this._originalData.CntNewDevices;
				case DiscoveryStatisticsColumn.CntDevicesChanged:
					return this.entityData.CntDevicesChanged != this._originalData.CntDevicesChanged;
				case DiscoveryStatisticsColumn.CntPrintersFound:
					return this.entityData.CntPrintersFound != this._originalData.CntPrintersFound;
				case DiscoveryStatisticsColumn.CntNewPrinters:
					return this.entityData.CntNewPrinters != this._originalData.CntNewPrinters;
				case DiscoveryStatisticsColumn.CntPrinterChanged:
					return this.entityData.CntPrinterChanged != this._originalData.CntPrinterChanged;
				case DiscoveryStatisticsColumn.CntNewComputers:
					return this.entityData.CntNewComputers != this._originalData.CntNewComputers;
				case DiscoveryStatisticsColumn.CntComputersFound:
					return this.entityData.CntComputersFound != this._originalData.CntComputersFound;
				case DiscoveryStatisticsColumn.CntBasicComputerFetches:
					return this.entityData.CntBasicComputerFetches != this._originalData.CntBasicComputerFetches;
				case DiscoveryStatisticsColumn.CntDetailedComputerFetches:
					return this.entityData.CntDetailedComputerFetches != this._originalData.CntDetailedComputerFetches;
				case DiscoveryStatisticsColumn.CntSubnetsFound:
					return this.entityData.CntSubnetsFound != this._originalData.CntSubnetsFound;
				case DiscoveryStatisticsColumn.CntServersFound:
					return this.entityData.CntServersFound != this._originalData.CntServersFound;
				case DiscoveryStatisticsColumn.AppRequestPrimKey:
					return this.entityData.AppRequestPrimKey != this._originalData.AppRequestPrimKey;
				case DiscoveryStatisticsColumn.HopCount:
					return this.entityData.HopCount != this._originalData.HopCount;
				case DiscoveryStatisticsColumn.CntMacChanges:
					return this.entityData.CntMacChanges != this._originalData.CntMacChanges;
				default:
					return false;
			}
		}
		
		public bool HasDataChanged()
		{
			// Nullable fields compare with lifted != here, so null versus null counts as unchanged
			// and null versus a value counts as changed. StatisticsName uses string equality, not
			// reference equality.
			return (
				this.entityData.PrimKey != this._originalData.PrimKey
				 || this.entityData.MethodPK != this._originalData.MethodPK
				 || this.entityData.StatisticsName != this._originalData.StatisticsName
				 || this.entityData.IsRunning != this._originalData.IsRunning
				 || this.entityData.StartDate != this._originalData.StartDate
				 || this.entityData.EndDate != this._originalData.EndDate
				 || this.entityData.PercentComplete != this._originalData.PercentComplete
				 || this.entityData.StatusCode != this._originalData.StatusCode
				 || this.entityData.CntAttempted != this._originalData.CntAttempted
				 || this.entityData.CntDevicesFound != this._originalData.CntDevicesFound
				 || this.entityData.CntNewDevices != this._originalData.CntNewDevices
				 || this.entityData.CntDevicesChanged != this._originalData.CntDevicesChanged
				 || this.entityData.CntPrintersFound != this._originalData.CntPrintersFound
				 || this.entityData.CntNewPrinters != this._originalData.CntNewPrinters
				 || this.entityData.CntPrinterChanged != this._originalData.CntPrinterChanged
				 || this.entityData.CntNewComputers != this._originalData.CntNewComputers
				 || this.entityData.CntComputersFound != this._originalData.CntComputersFound
				 || this.entityData.CntBasicComputerFetches != this._originalData.CntBasicComputerFetches
				 || this.entityData.CntDetailedComputerFetches != this._originalData.CntDetailedComputerFetches
				 || this.entityData.CntSubnetsFound != this._originalData.CntSubnetsFound
				 || this.entityData.CntServersFound != this._originalData.CntServersFound
				 || this.entityData.AppRequestPrimKey != this._originalData.AppRequestPrimKey
				 || this.entityData.HopCount != this._originalData.HopCount
				 || this.entityData.CntMacChanges != this._originalData.CntMacChanges
			);
		}
		#endregion
		
		#region ICloneable Members
        /// <summary>
        /// Performs a shallow copy of the DiscoveryStatistics object.
        /// </summary>
        /// <returns>A new DiscoveryStatistics object.</returns>
		public virtual DiscoveryStatistics Copy()
		{
			// Every property is assigned through its public setter, so each one raises
			// ColumnChanging, ColumnChanged and PropertyChanged on the new object, and the key
			// setter also updates the copy's EntityId.
			DiscoveryStatistics copy = new DiscoveryStatistics();
			copy.PrimKey = this.PrimKey;
			copy.MethodPK = this.MethodPK;
			copy.StatisticsName = this.StatisticsName;
			copy.IsRunning = this.IsRunning;
			copy.StartDate = this.StartDate;
			copy.EndDate = this.EndDate;
			copy.PercentComplete = this.PercentComplete;
			copy.StatusCode = this.StatusCode;
			copy.CntAttempted = this.CntAttempted;
			copy.CntDevicesFound = this.CntDevicesFound;
			copy.CntNewDevices = this.CntNewDevices;
			copy.CntDevicesChanged = this.CntDevicesChanged;
			copy.CntPrintersFound = this.CntPrintersFound;
			copy.CntNewPrinters = this.CntNewPrinters;
			copy.CntPrinterChanged = this.CntPrinterChanged;
			copy.CntNewComputers = this.CntNewComputers;
			copy.CntComputersFound = this.CntComputersFound;
			copy.CntBasicComputerFetches = this.CntBasicComputerFetches;
			copy.CntDetailedComputerFetches = this.CntDetailedComputerFetches;
			copy.CntSubnetsFound = this.CntSubnetsFound;
			copy.CntServersFound = this.CntServersFound;
			copy.AppRequestPrimKey = this.AppRequestPrimKey;
			copy.HopCount = this.HopCount;
			copy.CntMacChanges = this.CntMacChanges;
			// AcceptChanges makes the copy's _originalData a snapshot of the copied values, so the
			// copy starts with no pending property changes relative to itself, even though each
			// setter above fired change events and may have marked it Changed.
			copy.AcceptChanges();
			return copy;
		}
		
		/// <summary>
		/// Creates a shallow copy of the DiscoveryStatistics object.
		/// </summary>
        /// <returns>A new DiscoveryStatistics object.</returns>
		public object Clone() 
		{ 
			return this.Copy(); 
		}
		
		/// <summary>
		/// Clone 'obj' if it is ICloneable.
		/// </summary>
		/// <param name="x">The object to clone.</param>
		public static object MakeCopyOf(object x) 
		{
			// Anything not implementing ICloneable throws NotSupportedException rather than
			// returning null or the original reference.
			if( x is ICloneable ) 
				return ((ICloneable)x).Clone();
			else 
				throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}
		#endregion
		
		#region Deep Copy Methods
		
		/// <summary>
		/// Create a 'deep' copy of this DiscoveryStatistics object.
		/// </summary>
        /// <returns>A new DiscoveryStatistics object.</returns>
		public virtual DiscoveryStatistics DeepCopy()
		{
			// Unlike Copy, this delegates the whole object graph to EntityHelper.Clone, so the
			// result's tracking state is whatever that helper produces.
			return EntityHelper.Clone<DiscoveryStatistics>(this as DiscoveryStatistics);
		}
		#endregion
		
		#region Methods

		#region Comparision Methods
		/// <summary>
		/// Compares all properties of this object with another DiscoveryStatisticsBase object.
		/// </summary>
        /// <param name="toObject">The DiscoveryStatistics object to compare.</param>
		/// <returns>A boolean indicating whether all properties of the objects are equal.</returns>
		public virtual bool CompareSettings(DiscoveryStatisticsBase toObject)
		{
			// A null argument yields false here, whereas the static Equals treats two nulls as
			// equal; this instance is never null, so that case cannot arise.
			if(toObject == null) return false;
			return Equals(this, toObject);
		}
		#endregion

		#region Equals Methods

		/// <summary>
		/// Equals
		/// </summary>
		/// <param name="Object1">Is the 1st <see cref="DiscoveryStatisticsBase"/>.</param>
		/// <param name="Object2">Is the 2nd <see cref="DiscoveryStatisticsBase"/>.</param>
		/// <returns>Returns a <see cref="System.Boolean"/> value indicating whether the two objects are equal.</returns>
		public static bool Equals(DiscoveryStatisticsBase Object1, DiscoveryStatisticsBase Object2)
		{
			// Two nulls are equal, and exactly one null is unequal; the XOR on the next line
			// catches the one-null case before any property is read.
			if ( Object1 == null && Object2 == null ) return true;
            if ((Object1 == null) ^ (Object2 == null)) return false;
            // Every field is checked even after a mismatch is found; the result only says whether
            // all fields match, not which one differs.
            var areEqual = true; 
			// compare all the properties for equality		    
			if(Object1.PrimKey != Object2.PrimKey) areEqual = false;
			if(Object1.MethodPK != Object2.MethodPK) areEqual = false;
			if(Object1.StatisticsName != Object2.StatisticsName) areEqual = false;
			if(Object1.IsRunning != Object2.IsRunning) areEqual = false;
			// Nullable fields count as equal when both are null or both hold equal values; only
			// one side being null counts as different.
			if (Object1.StartDate.HasValue && Object2.StartDate.HasValue)
			{
				if(Object1.StartDate.GetValueOrDefault() != Object2.StartDate.GetValueOrDefault()) areEqual = false;
			}
			else if(Object1.StartDate.HasValue != Object2.StartDate.HasValue) areEqual = false;

			if (Object1.EndDate.HasValue && Object2.EndDate.HasValue)
			{
				if(Object1.EndDate.GetValueOrDefault() != Object2.EndDate.GetValueOrDefault()) areEqual = false;
			}
			else if(Object1.EndDate.HasValue != Object2.EndDate.HasValue) areEqual = false;

			if(Object1.PercentComplete != Object2.PercentComplete) areEqual = false;
			if(Object1.StatusCode != Object2.StatusCode) areEqual = false;
			if(Object1.CntAttempted != Object2.CntAttempted) areEqual = false;
			if(Object1.CntDevicesFound != Object2.CntDevicesFound) areEqual = false;
			if(Object1.CntNewDevices != Object2.CntNewDevices) areEqual = false;
			if(Object1.CntDevicesChanged != Object2.CntDevicesChanged) areEqual = false;
			if(Object1.CntPrintersFound != Object2.CntPrintersFound) areEqual = false;
			if(Object1.CntNewPrinters != Object2.CntNewPrinters) areEqual = false;
			if(Object1.CntPrinterChanged != Object2.CntPrinterChanged) areEqual = false;
			if(Object1.CntNewComputers != Object2.CntNewComputers) areEqual = false;
			if(Object1.CntComputersFound != Object2.CntComputersFound) areEqual = false;
			if(Object1.CntBasicComputerFetches != Object2.CntBasicComputerFetches) areEqual = false;
			if(Object1.CntDetailedComputerFetches != Object2.CntDetailedComputerFetches) areEqual = false;
			if(Object1.CntSubnetsFound != Object2.CntSubnetsFound) areEqual = false;
			if(Object1.CntServersFound != Object2.CntServersFound) areEqual = false;
			if (Object1.AppRequestPrimKey.HasValue && Object2.AppRequestPrimKey.HasValue)
			{
				if(Object1.AppRequestPrimKey.GetValueOrDefault() != Object2.AppRequestPrimKey.GetValueOrDefault()) areEqual = false;
			}
			else if(Object1.AppRequestPrimKey.HasValue != Object2.AppRequestPrimKey.HasValue) areEqual = false;

			if (Object1.HopCount.HasValue && Object2.HopCount.HasValue)
			{
				if(Object1.HopCount.GetValueOrDefault() != Object2.HopCount.GetValueOrDefault()) areEqual = false;
			}
			else if(Object1.HopCount.HasValue != Object2.HopCount.HasValue) areEqual = false;

			if(Object1.CntMacChanges != Object2.CntMacChanges) areEqual = false;
			return areEqual;
		}
		#endregion


		#region CompareTo Method

		/// <summary>
		/// Compares this instance to a specified object and returns an indication of their relative values. 
        /// THIS METHOD IS NOT SUPPORTED.
		/// </summary>
		/// <param name="obj">An DiscoveryStatistics instance or null. </param>
        /// <returns>A signed number indicating the relative values of this instance and value.</returns>
		public virtual int CompareTo(object obj)
		{
            // Ordering is not supported, so sorting a list of these entities with the default
            // comparer throws.
            throw new NotSupportedException();
		}
		#endregion

		#endregion

		#region Source Properties
		#endregion
	

		#region IComponent Members

		[XmlIgnore]
		[SoapIgnore]
		[Browsable(false)]
		public ISite Site
		{
			get { return _site; }
            set { _site = value; }
		}
		#endregion
		
		#region IDisposable Members

		[field: NonSerialized]
		public event EventHandler Disposed;

		public void Dispose()
		{
			// The parent collection link is cut before Disposed fires, so handlers of Disposed see
			// the entity already detached from its collection and any later change does not notify
			// it.
			this.parentCollection = null;
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				// The handler is read into a local first so a subscriber leaving between the null
				// check and the call cannot cause a NullReferenceException.
				EventHandler handler = this.Disposed;
				if (handler != null)
					handler(this, EventArgs.Empty);
			}
		}
		#endregion
		
		#region IEntity<DiscoveryStatisticsKey> Members

		private DiscoveryStatisticsKey _entityId;

        /// <summary>
        /// Gets/Sets the Entity Id for this entity.
        /// </summary>
		[XmlIgnore]
		public DiscoveryStatisticsKey EntityId
		{
			get 
			{
				if( _entityId == null ) 
				{
                    _entityId = new DiscoveryStatisticsKey(this); 
				}
				
				return _entityId;
			}
			set 
			{
				// The key's back reference is pointed at this entity before the key is stored; a
				// null value is stored as is, and the next get then builds a fresh key from this
				// entity.
				if ( value != null ) 
					value.Entity = this; 
				_entityId = value;
			}
		}

		[XmlIgnore]
		public override string EntityTrackingKey
		{
			get
			{
				if(entityTrackingKey == null)
				{
                    // The tracking key is built from PrimKey the first time it is read and cached,
                    // so a later PrimKey change does not update it. For example, with PrimKey 42
                    // the key is "DiscoveryStatistics42". If it is read before the key is
                    // assigned, it is cached as "DiscoveryStatistics0".
                    entityTrackingKey = "DiscoveryStatistics" + PrimKey;
				}
				
				return entityTrackingKey;
			}
			set
			{
				// A null value is ignored, so the key cannot be cleared to force it to be rebuilt
				// from PrimKey.
				if( value != null )
					entityTrackingKey = value;
			}
		}

		#endregion
		
		#region ToString

        /// <summary>
        /// A one line summarization of the DiscoveryStatistics object.
        /// </summary>
        /// <returns>String</returns>
        public override string ToString()
        {
            // Slot 24 is the line break and slot 25 the runtime type name, so the output starts
            // with the type and puts each field on its own line. Nullable fields print as empty
            // text when they hold no value, and their dates use the current culture because
            // DateTime.ToString is called before the invariant format applies.
            return string.Format(CultureInfo.InvariantCulture, "{25}{24}- PrimKey: {0}{24}- MethodPK: {1}{24}- StatisticsName: {2}{24}- IsRunning: {3}{24}- StartDate: {4}{24}- EndDate: {5}{24}- PercentComplete: {6}{24}- StatusCode: {7}{24}- CntAttempted: {8}{24}- CntDevicesFound: {9}{24}- CntNewDevices: {10}{24}- CntDevicesChanged: {11}{24}- CntPrintersFound: {12}{24}- CntNewPrinters: {13}{24}- CntPrinterChanged: {14}{24}- CntNewComputers: {15}{24}- CntComputersFound: {16}{24}- CntBasicComputerFetches: {17}{24}- CntDetailedComputerFetches: {18}{24}- CntSubnetsFound: {19}{24}- CntServersFound: {20}{24}- AppRequestPrimKey: {21}{24}- HopCount: {22}{24}- CntMacChanges: {23}{24}", 
					 PrimKey, MethodPK, StatisticsName, IsRunning, !StartDate.HasValue? string.Empty: StartDate.ToString(), !EndDate.HasValue? string.Empty: EndDate.ToString(), PercentComplete, StatusCode, CntAttempted, CntDevicesFound, CntNewDevices, CntDevicesChanged, CntPrintersFound, CntNewPrinters, CntPrinterChanged, CntNewComputers, CntComputersFound, CntBasicComputerFetches, CntDetailedComputerFetches, CntSubnetsFound, CntServersFound, !AppRequestPrimKey.HasValue? string.Empty: AppRequestPrimKey.ToString(), !HopCount.HasValue? string.Empty: HopCount.ToString(), CntMacChanges, Environment.NewLine, this.GetType()); 
		}
		#endregion



		protected override void AddValidationRules()
		{
            // StatisticsName is required and capped at 255 characters, which matches the length
            // declared in its DataObjectField attribute.
            this.ValidationRules.AddRule(CommonRules.NotNull, "StatisticsName");
			this.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("StatisticsName",255));
		}

		#region DiscoveryStatisticsEntityData class
		
		[System.Serializable()]
		[EditorBrowsable(EditorBrowsableState.Never)]	
		protected internal class DiscoveryStatisticsEntityData : ICloneable 
		{	
			public DiscoveryStatisticsEntityData() {}
			public int PrimKey = 0;
			public int MethodPK = 0;
			/// <summary>
			/// StatisticsName defaults to an empty string, so a new entity passes the NotNull rule
			/// until a null is assigned.
			/// </summary>
			public string StatisticsName = string.Empty;
			public bool IsRunning = false;
			public DateTime? StartDate = null;
			public DateTime? EndDate = null;
			public int PercentComplete = 0;
			/// <summary>
			/// New rows default to StatusCode 3 rather than 0, so a freshly created entity differs
			/// from one with every field zeroed.
			/// </summary>
			public int StatusCode = 3;
			public int CntAttempted = 0;
			public int CntDevicesFound = 0;
			public int CntNewDevices = 0;
			public int CntDevicesChanged = 0;
			public int CntPrintersFound = 0;
			public int CntNewPrinters = 0;
			public int CntPrinterChanged = 0;
			public int CntNewComputers = 0;
			public int CntComputersFound = 0;
			public int CntBasicComputerFetches = 0;
			public int CntDetailedComputerFetches = 0;
			public int CntSubnetsFound = 0;
			public int CntServersFound = 0;
			public long? AppRequestPrimKey = null;
			public int? HopCount = null;
			public int CntMacChanges = 0;
			public object Clone()
			{
				// Every field is a value type or a string, so this member-wise copy fully
				// separates the backup and snapshot from the live data.
				return new DiscoveryStatisticsEntityData()
				{
					PrimKey = this.PrimKey,
					MethodPK = this.MethodPK,
					StatisticsName = this.StatisticsName,
					IsRunning = this.IsRunning,
					StartDate = this.StartDate,
					EndDate = this.EndDate,
					PercentComplete = this.PercentComplete,
					StatusCode = this.StatusCode,
					CntAttempted = this.CntAttempted,
					CntDevicesFound = this.CntDevicesFound,
					CntNewDevices = this.CntNewDevices,
					CntDevicesChanged = this.CntDevicesChanged,
					CntPrintersFound = this.CntPrintersFound,
					CntNewPrinters = this.CntNewPrinters,
					CntPrinterChanged = this.CntPrinterChanged,
					CntNewComputers = this.CntNewComputers,
					CntComputersFound = this.CntComputersFound,
					CntBasicComputerFetches = this.CntBasicComputerFetches,
					CntDetailedComputerFetches = this.CntDetailedComputerFetches,
					CntSubnetsFound = this.CntSubnetsFound,
					CntServersFound = this.CntServersFound,
					AppRequestPrimKey = this.AppRequestPrimKey,
					HopCount = this.HopCount,
					CntMacChanges = this.CntMacChanges
				};
			}
		} 
		#endregion 
	}
	#endregion
}
