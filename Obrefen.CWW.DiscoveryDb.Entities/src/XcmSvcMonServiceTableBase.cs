#region Using Directives

using System;
using System.Text;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Globalization;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;

using Obrefen.CWW.DiscoveryDb;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Entities.Validation;

#endregion

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	///<summary>
	/// An object representation of the 'XcmSvcMonServiceTable' table.
	///</summary>
	[Serializable, DataObject, CLSCompliant(true)]
	public abstract partial class XcmSvcMonServiceTableBase : EntityBase, Obrefen.CWW.DiscoveryDb.Entities.IEntityId<XcmSvcMonServiceTableKey>, IComparable, ICloneable, IEditableObject, IComponent, INotifyPropertyChanged
	{
		#region Variable Declarations

		private XcmSvcMonServiceTableEntityData entityData;
		private XcmSvcMonServiceTableEntityData _originalData;
		private XcmSvcMonServiceTableEntityData backupData;
		private string entityTrackingKey;

		/// <summary>
		/// The collection link is not serialized, so a deserialized entity belongs to no collection
		/// until ParentCollection is set again.
		/// </summary>
		[NonSerialized]
		private TList<XcmSvcMonServiceTable> parentCollection;

		/// <summary>
		/// This is true between BeginEdit and EndEdit or CancelEdit. While it is true, backupData
		/// holds the snapshot to restore.
		/// </summary>
		private bool inTxn;

		/// <summary>
		/// Indicates whether the specified column was changed since the last AcceptChanges call.
		/// </summary>
		/// <param name="column">The column to test.</param>
		/// <returns>True if the property was changed, false otherwise.</returns>
		public bool IsPropertyChanged(XcmSvcMonServiceTableColumn column)
		{
			// Each case compares the current data with the snapshot taken at the last
			// AcceptChanges. A column with no case here reports false.
			switch ( column )
			{
				case XcmSvcMonServiceTableColumn.PrimKey:
					return (entityData.PrimKey != _originalData.PrimKey);
				case XcmSvcMonServiceTableColumn.DiscoveryDataFK:
					return (entityData.DiscoveryDataFK != _originalData.DiscoveryDataFK);
			case XcmSvcMonServiceTableColumn.XcmSvcMonServiceIndex:
					return (entityData.XcmSvcMonServiceIndex != _originalData.XcmSvcMonServiceIndex);
			case XcmSvcMonServiceTableColumn.XcmSvcMonServiceRowStatus:
					return (entityData.XcmSvcMonServiceRowStatus != _originalData.XcmSvcMonServiceRowStatus);
			case XcmSvcMonServiceTableColumn.XcmSvcMonServiceName:
					return (entityData.XcmSvcMonServiceName != _originalData.XcmSvcMonServiceName);
			case XcmSvcMonServiceTableColumn.XcmSvcMonServiceCurrentState:
					return (entityData.XcmSvcMonServiceCurrentState != _originalData.XcmSvcMonServiceCurrentState);
			case XcmSvcMonServiceTableColumn.XcmSvcMonServicePreviousState:
					return (entityData.XcmSvcMonServicePreviousState != _originalData.XcmSvcMonServicePreviousState);
			case XcmSvcMonServiceTableColumn.XcmSvcMonServiceConditions:
					return (entityData.XcmSvcMonServiceConditions != _originalData.XcmSvcMonServiceConditions);
			case XcmSvcMonServiceTableColumn.XcmSvcMonServiceAvailability:
					return (entityData.XcmSvcMonServiceAvailability != _originalData.XcmSvcMonServiceAvailability);
			case XcmSvcMonServiceTableColumn.XcmSvcMonServiceType:
					return (entityData.XcmSvcMonServiceType != _originalData.XcmSvcMonServiceType);
			case XcmSvcMonServiceTableColumn.XcmSvcMonServiceStateDetail:
					return (entityData.XcmSvcMonServiceStateDetail != _originalData.XcmSvcMonServiceStateDetail);
			case XcmSvcMonServiceTableColumn.ServiceStatus:
					return (entityData.ServiceStatus != _originalData.ServiceStatus);
			case XcmSvcMonServiceTableColumn.RetrievalDate:
					return (entityData.RetrievalDate != _originalData.RetrievalDate);
				default:
					return false;
			}
		}
		
		/// <summary>
		/// Indicates whether any of the fields in the entity was changed since the last AcceptChanges call.
		/// </summary>
		/// <returns>True if any properties for the entity was changed, false otherwise.</returns>
		public bool HasDataChanged()
		{
			// Same comparison as IsPropertyChanged, over every column. The leading false only lets
			// each column sit on its own line. A new column has to be added both here and in
			// IsPropertyChanged.
			return false
					|| (entityData.PrimKey != _originalData.PrimKey)
					|| (entityData.DiscoveryDataFK != _originalData.DiscoveryDataFK)
					|| (entityData.XcmSvcMonServiceIndex != _originalData.XcmSvcMonServiceIndex)
					|| (entityData.XcmSvcMonServiceRowStatus != _originalData.XcmSvcMonServiceRowStatus)
					|| (entityData.XcmSvcMonServiceName != _originalData.XcmSvcMonServiceName)
					|| (entityData.XcmSvcMonServiceCurrentState != _originalData.XcmSvcMonServiceCurrentState)
					|| (entityData.XcmSvcMonServicePreviousState != _originalData.XcmSvcMonServicePreviousState)
					|| (entityData.XcmSvcMonServiceConditions != _originalData.XcmSvcMonServiceConditions)
					|| (entityData.XcmSvcMonServiceAvailability != _originalData.XcmSvcMonServiceAvailability)
					|| (entityData.XcmSvcMonServiceType != _originalData.XcmSvcMonServiceType)
					|| (entityData.XcmSvcMonServiceStateDetail != _originalData.XcmSvcMonServiceStateDetail)
					|| (entityData.ServiceStatus != _originalData.ServiceStatus)
					|| (entityData.RetrievalDate != _originalData.RetrievalDate)
			;
		}
		
		/// <summary>
		/// Creates a new <see cref="XcmSvcMonServiceTableBase"/> instance.
		/// </summary>
		public XcmSvcMonServiceTableBase()
		{
			// backupData stays null until BeginEdit. Only entityData is created here, so
			// _originalData is first set by AcceptChanges.
			this.entityData = new XcmSvcMonServiceTableEntityData();
			this.backupData = null;
		}
		
		/// <summary>
		/// Creates a new <see cref="XcmSvcMonServiceTableBase"/> instance.
		/// </summary>
		public XcmSvcMonServiceTableBase(int xcmSvcMonServiceTableDiscoveryDataFK, int xcmSvcMonServiceTableXcmSvcMonServiceIndex, int xcmSvcMonServiceTableXcmSvcMonServiceRowStatus, string xcmSvcMonServiceTableXcmSvcMonServiceName, int xcmSvcMonServiceTableXcmSvcMonServiceCurrentState, int xcmSvcMonServiceTableXcmSvcMonServicePreviousState, int xcmSvcMonServiceTableXcmSvcMonServiceConditions, int xcmSvcMonServiceTableXcmSvcMonServiceAvailability, int xcmSvcMonServiceTableXcmSvcMonServiceType, long? xcmSvcMonServiceTableXcmSvcMonServiceStateDetail, int xcmSvcMonServiceTableServiceStatus, DateTime? xcmSvcMonServiceTableRetrievalDate)
		{
			this.entityData = new XcmSvcMonServiceTableEntityData();
			this.backupData = null;
			
			// Values go through the property setters, so each one raises the column and property
			// change events and follows the setters' state rules. PrimKey is not among the
			// parameters and stays 0.
			this.DiscoveryDataFK = xcmSvcMonServiceTableDiscoveryDataFK;
			this.XcmSvcMonServiceIndex = xcmSvcMonServiceTableXcmSvcMonServiceIndex;
			this.XcmSvcMonServiceRowStatus = xcmSvcMonServiceTableXcmSvcMonServiceRowStatus;
			this.XcmSvcMonServiceName = xcmSvcMonServiceTableXcmSvcMonServiceName;
			this.XcmSvcMonServiceCurrentState = xcmSvcMonServiceTableXcmSvcMonServiceCurrentState;
			this.XcmSvcMonServicePreviousState = xcmSvcMonServiceTableXcmSvcMonServicePreviousState;
			this.XcmSvcMonServiceConditions = xcmSvcMonServiceTableXcmSvcMonServiceConditions;
			this.XcmSvcMonServiceAvailability = xcmSvcMonServiceTableXcmSvcMonServiceAvailability;
			this.XcmSvcMonServiceType = xcmSvcMonServiceTableXcmSvcMonServiceType;
			this.XcmSvcMonServiceStateDetail = xcmSvcMonServiceTableXcmSvcMonServiceStateDetail;
			this.ServiceStatus = xcmSvcMonServiceTableServiceStatus;
			this.RetrievalDate = xcmSvcMonServiceTableRetrievalDate;
		}
		
		/// <summary>
		/// Creates a new <see cref="XcmSvcMonServiceTable"/> instance.
		/// </summary>
		public static XcmSvcMonServiceTable CreateXcmSvcMonServiceTable(int xcmSvcMonServiceTableDiscoveryDataFK, int xcmSvcMonServiceTableXcmSvcMonServiceIndex, int xcmSvcMonServiceTableXcmSvcMonServiceRowStatus, string xcmSvcMonServiceTableXcmSvcMonServiceName, int xcmSvcMonServiceTableXcmSvcMonServiceCurrentState, int xcmSvcMonServiceTableXcmSvcMonServicePreviousState, int xcmSvcMonServiceTableXcmSvcMonServiceConditions, int xcmSvcMonServiceTableXcmSvcMonServiceAvailability, int xcmSvcMonServiceTableXcmSvcMonServiceType, long? xcmSvcMonServiceTableXcmSvcMonServiceStateDetail, int xcmSvcMonServiceTableServiceStatus, DateTime? xcmSvcMonServiceTableRetrievalDate)
		{
			// Unlike Copy, the result is not accepted. Its baseline is unset and it keeps whatever
			// state the setters left.
			XcmSvcMonServiceTable newXcmSvcMonServiceTable = new XcmSvcMonServiceTable();
			newXcmSvcMonServiceTable.DiscoveryDataFK = xcmSvcMonServiceTableDiscoveryDataFK;
			newXcmSvcMonServiceTable.XcmSvcMonServiceIndex = xcmSvcMonServiceTableXcmSvcMonServiceIndex;
			newXcmSvcMonServiceTable.XcmSvcMonServiceRowStatus = xcmSvcMonServiceTableXcmSvcMonServiceRowStatus;
			newXcmSvcMonServiceTable.XcmSvcMonServiceName = xcmSvcMonServiceTableXcmSvcMonServiceName;
			newXcmSvcMonServiceTable.XcmSvcMonServiceCurrentState = xcmSvcMonServiceTableXcmSvcMonServiceCurrentState;
			newXcmSvcMonServiceTable.XcmSvcMonServicePreviousState = xcmSvcMonServiceTableXcmSvcMonServicePreviousState;
			newXcmSvcMonServiceTable.XcmSvcMonServiceConditions = xcmSvcMonServiceTableXcmSvcMonServiceConditions;
			newXcmSvcMonServiceTable.XcmSvcMonServiceAvailability = xcmSvcMonServiceTableXcmSvcMonServiceAvailability;
			newXcmSvcMonServiceTable.XcmSvcMonServiceType = xcmSvcMonServiceTableXcmSvcMonServiceType;
			newXcmSvcMonServiceTable.XcmSvcMonServiceStateDetail = xcmSvcMonServiceTableXcmSvcMonServiceStateDetail;
			newXcmSvcMonServiceTable.ServiceStatus = xcmSvcMonServiceTableServiceStatus;
			newXcmSvcMonServiceTable.RetrievalDate = xcmSvcMonServiceTableRetrievalDate;			
			
			return newXcmSvcMonServiceTable;
		}
		
		/// <summary>
		/// Method called when ColumnChanging event is fired.
		/// </summary>
		public void OnColumnChanging(XcmSvcMonServiceTableColumn column)
		{
			OnColumnChanging(column, null);
		}
		
		/// <summary>
		/// Method called when ColumnChanged event is fired.
		/// </summary>
		public void OnColumnChanged(XcmSvcMonServiceTableColumn column)
		{
			OnColumnChanged(column, null);
		}		

		/// <summary>
		/// Method called when ColumnChanging event is fired.
		/// </summary>
		public void OnColumnChanging(XcmSvcMonServiceTableColumn column, object value)
		{
			// if the change tracking is enabled, 
			// we don't need to handle the Entity tracking anymore
			// because now we will be able to control the Sql Transaction
			if (this.IsEntityTracked
				&& this.EntityState != EntityState.Added
				&& !EntityManager.TrackChangedEntities)
			{
				EntityManager.StopTracking(this.EntityTrackingKey);
			}
			
			if ( SuppressEntityEvents ) return;
			XcmSvcMonServiceTableEventHandler handler = this.ColumnChanging;
			if ( handler != null )
				handler(this, new XcmSvcMonServiceTableEventArgs(column, value));
		}

		/// <summary>
		/// Method called when ColumnChanged event is fired.
		/// </summary>
		public void OnColumnChanged(XcmSvcMonServiceTableColumn column, object value)
		{
			if ( SuppressEntityEvents ) return;
			XcmSvcMonServiceTableEventHandler handler = this.ColumnChanged;
			if ( handler != null )
				handler(this, new XcmSvcMonServiceTableEventArgs( column, value));
			
			// OnEntityChanged runs after the ColumnChanged handlers, and it is skipped together
			// with them when events are suppressed.
			OnEntityChanged();
		}
		#endregion
		
		#region Properties	
	
		[ReadOnly(false), Description(""), Bindable(true), DataObjectField(true, true, false)]
		public virtual int PrimKey
		{
			get
			{
				return entityData.PrimKey; 
			}
			
			set
			{
				// Assigning an equal value returns early. No events fire and EntityState stays
				// Unchanged, so re-binding the same value does not make the row dirty.
				if ( entityData.PrimKey == value )
					return;
				
				// The changing event receives the old value and the changed event receives the new
				// one. Handlers can compare the two.
				this.OnColumnChanging(XcmSvcMonServiceTableColumn.PrimKey, entityData.PrimKey);
				entityData.PrimKey = value;
				// The key object is kept in step with the column, so EntityId always reflects the
				// current PrimKey. EntityTrackingKey, however, stays as it was when first built.
				this.EntityId.PrimKey = value;
				// Only an Unchanged row moves to Changed. An Added or Deleted state is kept, so a
				// pending insert is still inserted rather than updated. The same rule applies in
				// every setter below.
				if (EntityState == EntityState.Unchanged) EntityState = EntityState.Changed;
				this.OnColumnChanged(XcmSvcMonServiceTableColumn.PrimKey, entityData.PrimKey);
				OnPropertyChanged("PrimKey");
			}
		}

		[Description(""), Bindable(true), DataObjectField(false, false, false)]
		public virtual int DiscoveryDataFK
		{
			get
			{
				return entityData.DiscoveryDataFK; 
			}
			
			set
			{
				if ( entityData.DiscoveryDataFK == value )
					return;
				
				this.OnColumnChanging(XcmSvcMonServiceTableColumn.DiscoveryDataFK, entityData.DiscoveryDataFK);
				entityData.DiscoveryDataFK = value;
				if (EntityState == EntityState.Unchanged) EntityState = EntityState.Changed;
				this.OnColumnChanged(XcmSvcMonServiceTableColumn.DiscoveryDataFK, entityData.DiscoveryDataFK);
				OnPropertyChanged("DiscoveryDataFK");
			}
		}

		[Description(""), Bindable(true), DataObjectField(false, false, false)]
		public virtual int XcmSvcMonServiceIndex
		{
			get
			{
				return entityData.XcmSvcMonServiceIndex; 
			}
			
			set
			{
				if ( entityData.XcmSvcMonServiceIndex == value )
					return;
				
				this.OnColumnChanging(XcmSvcMonServiceTableColumn.XcmSvcMonServiceIndex, entityData.XcmSvcMonServiceIndex);
				entityData.XcmSvcMonServiceIndex = value;
				if (EntityState == EntityState.Unchanged) EntityState = EntityState.Changed;
				this.OnColumnChanged(XcmSvcMonServiceTableColumn.XcmSvcMonServiceIndex, entityData.XcmSvcMonServiceIndex);
				OnPropertyChanged("XcmSvcMonServiceIndex");
			}
		}

		[Description(""), Bindable(true), DataObjectField(false, false, false)]
		public virtual int XcmSvcMonServiceRowStatus
		{
			get
			{
				return entityData.XcmSvcMonServiceRowStatus; 
			}
			
			set
			{
				if ( entityData.XcmSvcMonServiceRowStatus == value )
					return;
				
				this.OnColumnChanging(XcmSvcMonServiceTableColumn.XcmSvcMonServiceRowStatus, entityData.XcmSvcMonServiceRowStatus);
				entityData.XcmSvcMonServiceRowStatus = value;
				if (EntityState == EntityState.Unchanged) EntityState = EntityState.Changed;
				this.OnColumnChanged(XcmSvcMonServiceTableColumn.XcmSvcMonServiceRowStatus, entityData.XcmSvcMonServiceRowStatus);
				OnPropertyChanged("XcmSvcMonServiceRowStatus");
			}
		}

		[Description(""), Bindable(true), DataObjectField(false, false, false, 255)]
		public virtual string XcmSvcMonServiceName
		{
			get
			{
				return entityData.XcmSvcMonServiceName; 
			}
			
			set
			{
				// String equality here is by value. Setting null when the current value is ""
				// counts as a change and raises the events.
				if ( entityData.XcmSvcMonServiceName == value )
					return;
				
				this.OnColumnChanging(XcmSvcMonServiceTableColumn.XcmSvcMonServiceName, entityData.XcmSvcMonServiceName);
				entityData.XcmSvcMonServiceName = value;
				if (EntityState == EntityState.Unchanged) EntityState = EntityState.Changed;
				this.OnColumnChanged(XcmSvcMonServiceTableColumn.XcmSvcMonServiceName, entityData.XcmSvcMonServiceName);
				OnPropertyChanged("XcmSvcMonServiceName");
			}
		}

		[Description(""), Bindable(true), DataObjectField(false, false, false)]
		public virtual int XcmSvcMonServiceCurrentState
		{
			get
			{
				return entityData.XcmSvcMonServiceCurrentState; 
			}
			
			set
			{
				if ( entityData.XcmSvcMonServiceCurrentState == value )
					return;
				
				this.OnColumnChanging(XcmSvcMonServiceTableColumn.XcmSvcMonServiceCurrentState, entityData.XcmSvcMonServiceCurrentState);
				entityData.XcmSvcMonServiceCurrentState = value;
				if (EntityState == EntityState.Unchanged) EntityState = EntityState.Changed;
				this.OnColumnChanged(XcmSvcMonServiceTableColumn.XcmSvcMonServiceCurrentState, entityData.XcmSvcMonServiceCurrentState);
				OnPropertyChanged("XcmSvcMonServiceCurrentState");
			}
		}

		[Description(""), Bindable(true), DataObjectField(false, false, false)]
		public virtual int XcmSvcMonServicePreviousState
		{
			get
			{
				return entityData.XcmSvcMonServicePreviousState; 
			}
			
			set
			{
				if ( entityData.XcmSvcMonServicePreviousState == value )
					return;
				
				this.OnColumnChanging(XcmSvcMonServiceTableColumn.XcmSvcMonServicePreviousState, entityData.XcmSvcMonServicePreviousState);
				entityData.XcmSvcMonServicePreviousState = value;
				if (EntityState == EntityState.Unchanged) EntityState = EntityState.Changed;
				this.OnColumnChanged(XcmSvcMonServiceTableColumn.XcmSvcMonServicePreviousState, entityData.XcmSvcMonServicePreviousState);
				OnPropertyChanged("XcmSvcMonServicePreviousState");
			}
		}

		[Description(""), Bindable(true), DataObjectField(false, false, false)]
		public virtual int XcmSvcMonServiceConditions
		{
			get
			{
				return entityData.XcmSvcMonServiceConditions; 
			}
			
			set
			{
				if ( entityData.XcmSvcMonServiceConditions == value )
					return;
				
				this.OnColumnChanging(XcmSvcMonServiceTableColumn.XcmSvcMonServiceConditions, entityData.XcmSvcMonServiceConditions);
				entityData.XcmSvcMonServiceConditions = value;
				if (EntityState == EntityState.Unchanged) EntityState = EntityState.Changed;
				this.OnColumnChanged(XcmSvcMonServiceTableColumn.XcmSvcMonServiceConditions, entityData.XcmSvcMonServiceConditions);
				OnPropertyChanged("XcmSvcMonServiceConditions");
			}
		}

		[Description(""), Bindable(true), DataObjectField(false, false, false)]
		public virtual int XcmSvcMonServiceAvailability
		{
			get
			{
				return entityData.XcmSvcMonServiceAvailability; 
			}
			
			set
			{
				if ( entityData.XcmSvcMonServiceAvailability == value )
					return;
				
				this.OnColumnChanging(XcmSvcMonServiceTableColumn.XcmSvcMonServiceAvailability, entityData.XcmSvcMonServiceAvailability);
				entityData.XcmSvcMonServiceAvailability = value;
				if (EntityState == EntityState.Unchanged) EntityState = EntityState.Changed;
				this.OnColumnChanged(XcmSvcMonServiceTableColumn.XcmSvcMonServiceAvailability, entityData.XcmSvcMonServiceAvailability);
				OnPropertyChanged("XcmSvcMonServiceAvailability");
			}
		}

		[Description(""), Bindable(true), DataObjectField(false, false, false)]
		public virtual int XcmSvcMonServiceType
		{
			get
			{
				return entityData.XcmSvcMonServiceType; 
			}
			
			set
			{
				if ( entityData.XcmSvcMonServiceType == value )
					return;
				
				this.OnColumnChanging(XcmSvcMonServiceTableColumn.XcmSvcMonServiceType, entityData.XcmSvcMonServiceType);
				entityData.XcmSvcMonServiceType = value;
				if (EntityState == EntityState.Unchanged) EntityState = EntityState.Changed;
				this.OnColumnChanged(XcmSvcMonServiceTableColumn.XcmSvcMonServiceType, entityData.XcmSvcMonServiceType);
				OnPropertyChanged("XcmSvcMonServiceType");
			}
		}

		[Description(""), Bindable(true), DataObjectField(false, false, true)]
		public virtual long? XcmSvcMonServiceStateDetail
		{
			get
			{
				return entityData.XcmSvcMonServiceStateDetail; 
			}
			
			set
			{
				// Nullable comparison: null equals null, and null never equals a value, so going
				// from null to 0 counts as a change.
				if ( entityData.XcmSvcMonServiceStateDetail == value )
					return;
				
				this.OnColumnChanging(XcmSvcMonServiceTableColumn.XcmSvcMonServiceStateDetail, entityData.XcmSvcMonServiceStateDetail);
				entityData.XcmSvcMonServiceStateDetail = value;
				if (EntityState == EntityState.Unchanged) EntityState = EntityState.Changed;
				this.OnColumnChanged(XcmSvcMonServiceTableColumn.XcmSvcMonServiceStateDetail, entityData.XcmSvcMonServiceStateDetail);
				OnPropertyChanged("XcmSvcMonServiceStateDetail");
			}
		}

		[Description(""), Bindable(true), DataObjectField(false, false, false)]
		public virtual int ServiceStatus
		{
			get
			{
				return entityData.ServiceStatus; 
			}
			
			set
			{
				if ( entityData.ServiceStatus == value )
					return;
				
				this.OnColumnChanging(XcmSvcMonServiceTableColumn.ServiceStatus, entityData.ServiceStatus);
				entityData.ServiceStatus = value;
				if (EntityState == EntityState.Unchanged) EntityState = EntityState.Changed;
				this.OnColumnChanged(XcmSvcMonServiceTableColumn.ServiceStatus, entityData.ServiceStatus);
				OnPropertyChanged("ServiceStatus");
			}
		}

		[Description(""), Bindable(true), DataObjectField(false, false, true)]
		public virtual DateTime? RetrievalDate
		{
			get
			{
				return entityData.RetrievalDate; 
			}
			
			set
			{
				if ( entityData.RetrievalDate == value )
					return;
				
				this.OnColumnChanging(XcmSvcMonServiceTableColumn.RetrievalDate, entityData.RetrievalDate);
				entityData.RetrievalDate = value;
				if (EntityState == EntityState.Unchanged) EntityState = EntityState.Changed;
				this.OnColumnChanged(XcmSvcMonServiceTableColumn.RetrievalDate, entityData.RetrievalDate);
				OnPropertyChanged("RetrievalDate");
			}
		}
		#endregion
	
		#region Source Foreign Key Property
		
		[XmlIgnore, Browsable(false), Bindable(true)]
		public virtual Obrefen.CWW.DiscoveryDb.Entities.DiscoveryData DiscoveryDataFKSource
		{
			get { return _discoveryDataFKSource; }
			set { _discoveryDataFKSource = value; }
		}
		
		
		private Obrefen.CWW.DiscoveryDb.Entities.DiscoveryData _discoveryDataFKSource;
		#endregion
	
		#region Properties (non column)
		
		/// <summary>
		/// The name the entity reports for its table. TableColumns below lists the columns in the
		/// same order as the XcmSvcMonServiceTableColumn cases.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public override string EntityTableName { get { return "XcmSvcMonServiceTable"; } }

		[Browsable(false), XmlIgnore]
		public override string[] TableColumns
		{
			get
			{
				// A new array is built on each call, so callers can change it without affecting
				// the entity.
				return new string[] 
				{
					"PrimKey",
					"DiscoveryDataFK",
					"XcmSvcMonServiceIndex",
					"XcmSvcMonServiceRowStatus",
					"XcmSvcMonServiceName",
					"XcmSvcMonServiceCurrentState",
					"XcmSvcMonServicePreviousState",
					"XcmSvcMonServiceConditions",
					"XcmSvcMonServiceAvailability",
					"XcmSvcMonServiceType",
					"XcmSvcMonServiceStateDetail",
					"ServiceStatus",
					"RetrievalDate"
				};
			}
		}
		
		#endregion

		#region Events Code
		
		///<summary>
		/// Occurs when changes are made to the property value of an Entity Object/Row.
		///</summary>
		[field:NonSerialized]
		public event XcmSvcMonServiceTableEventHandler ColumnChanging;
		
		///<summary>
		/// Occurs after changes are made to the property value of an Entity Object/Row.
		///</summary>
		[field:NonSerialized]
		public event XcmSvcMonServiceTableEventHandler ColumnChanged;

		///<summary>
		/// The delegate used for De-Normalization of a record ( Control notification when record is cancelled  )
		///</summary>
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);
		
		///<summary>
		/// The event raised when cancelling a new record (  De-Normalization, Control subscribe to the event  then we notify them when cancel happens )
		///</summary>
		[field:NonSerialized] 
		public event CancelAddNewEventHandler CancelAddNew;
		
		/// <summary>
		/// Method called within CancelEdit allowing de-normalization of tables 
		///</summary>
		public void OnCancelAddNew()
		{
			if (this.SuppressEntityEvents) return; 
			CancelAddNewEventHandler handler = this.CancelAddNew;
			if (handler != null)
				handler(this, EventArgs.Empty);
		}
		#endregion
		
		#region IEditableObject Members
		
		/// <summary>
		/// Begin an edit on an object.
		/// </summary>
		void IEditableObject.BeginEdit()
		{
			// A nested BeginEdit, which data binding can send more than once for the same row,
			// does nothing. The first snapshot is kept, so CancelEdit goes back to the state from
			// before the first BeginEdit.
			if (!this.inTxn)
			{
				//
				// Begin the Edit on the object and clone the current data 
				// ( will be used if CancelEdit is called )
				//
				backupData = entityData.Clone() as XcmSvcMonServiceTableEntityData;
				this.inTxn = true;
			}
		}
		
		/// <summary>
		/// Discards changes since the last BeginEdit call.
		/// </summary>
		void IEditableObject.CancelEdit()
		{
			if ( inTxn  )
			{
				// backupData is the clone taken in BeginEdit, so this swaps back the whole data
				// object at once instead of restoring field by field. Property setters are not
				// called here, so no ColumnChanging, ColumnChanged or PropertyChanged events are
				// raised and EntityState is left as it is.
				entityData = backupData;
				backupData = null;
				inTxn = false;
				
				// A row created through the binding list's AddNew and then cancelled is taken out
				// of its collection, so a cancelled new row does not stay behind as an empty
				// record. The cast assumes this instance is an XcmSvcMonServiceTable, the only
				// type the collection holds.
				if ( bindingIsNew && parentCollection != null )
					parentCollection.Remove((XcmSvcMonServiceTable)this);
			}
		}
				
		/// <summary>
		/// Pushes changes since the last BeginEdit or IBindingList.AddNew call into the underlying object.
		/// </summary>
		void IEditableObject.EndEdit()
		{
			if ( inTxn  )
			{
				backupData = null;
				
				// EntityState only changes when the entity reports itself dirty. An edit that is
				// opened and closed with no change leaves the state alone, and a new row with no
				// edits is not marked Added.
				if ( this.IsDirty )
				{
					if ( bindingIsNew )
					{
						// Mark this item as new
						this.EntityState = EntityState.Added;
						bindingIsNew = false;
					}
					else if (this.EntityState == EntityState.Unchanged)
					{
						// Mark this items EntityState as Changed
						this.EntityState = EntityState.Changed;
					}
				}
				
				// bindingIsNew is cleared on every EndEdit, dirty or not. A later CancelEdit then
				// never removes a row that has already been committed once.
				bindingIsNew = false;
				inTxn = false;
			}
		}
		#endregion

		#region Parent/Child Methods
		
		[XmlIgnore, Browsable(false)]
		public override object ParentCollection
		{
			get { return this.parentCollection; }
			// Any other collection type is stored as null, and the removal and change
			// notifications above are then skipped.
			set { parentCollection = value as TList<XcmSvcMonServiceTable>; }
		}

		private void OnEntityChanged()
		{
			// The parent collection is not notified while an IEditableObject edit is open, so a
			// grid does not see half-finished rows. It is also skipped when events are suppressed
			// or when the row is in no collection.
			if (!this.SuppressEntityEvents && !this.inTxn && this.parentCollection != null)
				this.parentCollection.EntityChanged((XcmSvcMonServiceTable) this);
		}
		#endregion
		
		#region Misc

		/// <summary>
		/// Overridden to deal with Parent/Child collections.
		///</summary>
		public override void CancelChanges()
		{
			((IEditableObject)this).CancelEdit();
			// The in-progress edit is cancelled first. Otherwise a pending backup would still be
			// around and a later CancelEdit could overwrite the values restored here. A clone is
			// assigned rather than _originalData itself, so later edits cannot change the baseline
			// that IsPropertyChanged and HasDataChanged compare against.
			if (_originalData != null)
			{
				this.entityData = null;
				this.entityData = _originalData.Clone() as XcmSvcMonServiceTableEntityData;
			}
		}

		/// <summary>
		/// Resets the <see cref="EntityState"/> property of this object to <see cref="EntityState.Unchanged"/> and accepts all changes made since the last time <see cref="AcceptChanges"/> was called.
		/// </summary>
		public override void AcceptChanges()
		{
			base.AcceptChanges();	// reset the EntityState to unchanged
			_originalData = null;
			// The baseline is a clone, not a shared reference. If both fields pointed at the same
			// object, every later edit would change the baseline too and IsPropertyChanged would
			// always return false.
			_originalData = entityData.Clone() as XcmSvcMonServiceTableEntityData;
		}

		/// <summary>
		/// Copies the current object to a new instance.
		///</summary>
		public virtual Obrefen.CWW.DiscoveryDb.Entities.XcmSvcMonServiceTable Copy()
		{
			XcmSvcMonServiceTable copy = new XcmSvcMonServiceTable();
			copy.PrimKey = this.PrimKey;
			copy.DiscoveryDataFK = this.DiscoveryDataFK;
			copy.XcmSvcMonServiceIndex = this.XcmSvcMonServiceIndex;
			copy.XcmSvcMonServiceRowStatus = this.XcmSvcMonServiceRowStatus;
			copy.XcmSvcMonServiceName = this.XcmSvcMonServiceName;
			copy.XcmSvcMonServiceCurrentState = this.XcmSvcMonServiceCurrentState;
			copy.XcmSvcMonServicePreviousState = this.XcmSvcMonServicePreviousState;
			copy.XcmSvcMonServiceConditions = this.XcmSvcMonServiceConditions;
			copy.XcmSvcMonServiceAvailability = this.XcmSvcMonServiceAvailability;
			copy.XcmSvcMonServiceType = this.XcmSvcMonServiceType;
			copy.XcmSvcMonServiceStateDetail = this.XcmSvcMonServiceStateDetail;
			copy.ServiceStatus = this.ServiceStatus;
			copy.RetrievalDate = this.RetrievalDate;
			// The copy's setters marked it Changed and left its baseline unset. Accepting here
			// makes the copy start out Unchanged, with its current values as the baseline for
			// change tracking.
			copy.AcceptChanges();
			return copy;
		}

        /// <summary>
        /// Copies the current object to a new instance.  Needed by ICloneable.
        ///</summary>
        public object Clone()
        {
            return Copy();
        }

        /// <summary>
		/// Makes a copy of the object.
		///</summary>
		public static object MakeCopyOf(object x)
		{
			// Works on any ICloneable, not only this entity. Anything else throws
			// NotSupportedException instead of returning null.
			if (x is ICloneable)
				return ((ICloneable) x).Clone();

			throw new System.NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}

		/// <summary>
		/// Copies the current object to a new instance.
		///</summary>
		public virtual XcmSvcMonServiceTable DeepCopy()
		{
			// EntityHelper.Clone is used for a full copy, as opposed to Copy, which only assigns
			// the column values through the setters.
			return EntityHelper.Clone<XcmSvcMonServiceTable>(this as XcmSvcMonServiceTable);
		}

		/// <summary>
		/// Determines whether the specified XcmSvcMonServiceTableBase object is equal to the current XcmSvcMonServiceTableBase.
		///</summary>
		public virtual bool CompareSettings(XcmSvcMonServiceTableBase toObject)
		{
			if (toObject == null)
				return false;

			// This is the static column-by-column Equals below, not object.Equals. Two records
			// count as equal when every column matches, whatever their EntityState or collection.
			return XcmSvcMonServiceTableBase.Equals(this, toObject);
		}

		/// <summary>
		/// Determines whether the specified XcmSvcMonServiceTableBase instances are equal.
		///</summary>
		/// <param name="Object1">The first XcmSvcMonServiceTableBase to compare.</param>
		/// <param name="Object2">The second XcmSvcMonServiceTableBase to compare.</param>
		public static bool Equals(XcmSvcMonServiceTableBase Object1, XcmSvcMonServiceTableBase Object2)
		{
			// both are null
			if (Object1 == null && Object2 == null)
				return true;

			// one or the other is null, but not both
			if (Object1 == null ^ Object2 == null)
				return false;

		    // Every column is compared even after a mismatch has been found. The result is the
		    // same as returning at the first difference.
		    bool equal = true;
		    if (Object1.PrimKey != Object2.PrimKey)
            {
                    equal = false;
            }

		    if (Object1.DiscoveryDataFK != Object2.DiscoveryDataFK)
            {
                    equal = false;
            }

		    if (Object1.XcmSvcMonServiceIndex != Object2.XcmSvcMonServiceIndex)
            {
                    equal = false;
            }

		    if (Object1.XcmSvcMonServiceRowStatus != Object2.XcmSvcMonServiceRowStatus)
            {
                    equal = false;
            }

		    // Ordinal string comparison: case differs means not equal, and null is not equal to
		    // "".
		    if (Object1.XcmSvcMonServiceName != Object2.XcmSvcMonServiceName)
            {
                    equal = false;
            }

		    if (Object1.XcmSvcMonServiceCurrentState != Object2.XcmSvcMonServiceCurrentState)
            {
                    equal = false;
            }

		    if (Object1.XcmSvcMonServicePreviousState != Object2.XcmSvcMonServicePreviousState)
            {
                    equal = false;
            }

		    if (Object1.XcmSvcMonServiceConditions != Object2.XcmSvcMonServiceConditions)
            {
                    equal = false;
            }

		    if (Object1.XcmSvcMonServiceAvailability != Object2.XcmSvcMonServiceAvailability)
            {
                    equal = false;
            }

		    if (Object1.XcmSvcMonServiceType != Object2.XcmSvcMonServiceType)
            {
                    equal = false;
            }

		    if (Object1.XcmSvcMonServiceStateDetail != Object2.XcmSvcMonServiceStateDetail)
            {
                    equal = false;
            }

		    if (Object1.ServiceStatus != Object2.ServiceStatus)
            {
                    equal = false;
            }

		    // Two rows with a null date are equal. A null date and any set date are not.
		    if (Object1.RetrievalDate != Object2.RetrievalDate)
            {
                    equal = false;
            }

			return equal;
		}
		#endregion
		#region Table Metadata

				
		#endregion Table Metadata

		#region IComponent Members
		
		private ISite _site;
		
		/// <summary>
		/// Gets or sets the site.
		///</summary>
		[XmlIgnore, SoapIgnore, Browsable(false)]
		public ISite Site
		{
			get { return _site; }
			set { _site = value; }
		}

		///<summary>
		/// Occurs when the entity is disposed.
		///</summary>
		[field:NonSerialized]
		public event EventHandler Disposed;

		/// <summary>
		/// Disposes this instance.
		///</summary>
		public void Dispose()
		{
			// The parent collection link is dropped before the Disposed event fires, so handlers
			// see a detached entity.
			this.parentCollection = null;
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Disposes the object.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				EventHandler handler = Disposed;
				if (handler != null)
					handler(this, EventArgs.Empty);
			}
		}

		#endregion
		
		#region Data Properties
		
		private XcmSvcMonServiceTableKey _entityId;
		
		[XmlIgnore]
		public XcmSvcMonServiceTableKey EntityId
		{
			get
			{
				// The key object is created on first access and bound to this entity. Code that
				// reads EntityId therefore never gets null unless null was assigned directly.
				if (_entityId == null)
				{
					this._entityId = new XcmSvcMonServiceTableKey(this);
				}
				return _entityId;
			}
			set 
			{
				// Assigning a key binds that key back to this entity, so the key and the entity
				// refer to each other.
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
				// The key is built lazily and cached. With PrimKey 42 it is
				// "XcmSvcMonServiceTable42". A new row whose PrimKey is still 0 caches
				// "XcmSvcMonServiceTable0", and that value is kept even after PrimKey changes.
				if ( this.entityTrackingKey == null)
				{
					this.entityTrackingKey = new StringBuilder("XcmSvcMonServiceTable")
					.Append( this.PrimKey.ToString() ).ToString();
				}
				return this.entityTrackingKey;
			}
			set
			{
				// A null assignment is ignored, so the cached key can be replaced but never
				// cleared back to the lazily built value.
				if (value != null) this.entityTrackingKey = value;
			}
		}
		

		#endregion
		#region String Property Maximum Length Constants
			
		#endregion
		#region Enumerated Types
			
		#endregion
		

		#region ToString Method
		
		/// <summary>
		/// <see cref="object.ToString"/>
		/// </summary>
		public override string ToString()
		{
			// Argument 13 is the line break put before each field, and argument 14 is the runtime
			// type name at the start. Null nullable fields print as empty text. InvariantCulture
			// keeps the numbers and dates the same on every machine.
			return string.Format(CultureInfo.InvariantCulture, "{14}{13}- PrimKey: {0}{13}- DiscoveryDataFK: {1}{13}- XcmSvcMonServiceIndex: {2}{13}- XcmSvcMonServiceRowStatus: {3}{13}- XcmSvcMonServiceName: {4}{13}- XcmSvcMonServiceCurrentState: {5}{13}- XcmSvcMonServicePreviousState: {6}{13}- XcmSvcMonServiceConditions: {7}{13}- XcmSvcMonServiceAvailability: {8}{13}- XcmSvcMonServiceType: {9}{13}- XcmSvcMonServiceStateDetail: {10}{13}- ServiceStatus: {11}{13}- RetrievalDate: {12}{13}", PrimKey, DiscoveryDataFK, XcmSvcMonServiceIndex, XcmSvcMonServiceRowStatus, XcmSvcMonServiceName, XcmSvcMonServiceCurrentState, XcmSvcMonServicePreviousState, XcmSvcMonServiceConditions, XcmSvcMonServiceAvailability, XcmSvcMonServiceType, !XcmSvcMonServiceStateDetail.HasValue ? string.Empty : XcmSvcMonServiceStateDetail.ToString(), ServiceStatus, !RetrievalDate.HasValue ? string.Empty : RetrievalDate.ToString(), Environment.NewLine, GetType());
		}		
		#endregion
		
		#region Validation Methods

		/// <summary>
		/// Adds the validation rules.
		/// </summary>
		protected override void AddValidationRules()
		{
			// Name must be non-null and at most 255 characters, matching the 255 length in the
			// property's DataObjectField.
			this.ValidationRules.AddRule(CommonRules.NotNull, "XcmSvcMonServiceName");
			this.ValidationRules.AddRule(CommonRules.StringMaxLength, 
				new Obrefen.CWW.DiscoveryDb.Entities.Validation.CommonRules.MaxLengthRuleArgs("XcmSvcMonServiceName", 255));

		}
		#endregion
		
		#region Private Entity Data Properties
		[Serializable, EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class XcmSvcMonServiceTableEntityData : ICloneable
		{
			#pragma warning disable 1591
			public int PrimKey;
			public int DiscoveryDataFK;
			/// <summary>
			/// -1 is the default for these int columns, so a new row can be told apart from one
			/// that read 0. PrimKey and DiscoveryDataFK start at 0.
			/// </summary>
			public int XcmSvcMonServiceIndex = -1;
			public int XcmSvcMonServiceRowStatus = -1;
			/// <summary>
			/// Name starts as "" rather than null, so a new row passes the NotNull rule until null
			/// is assigned.
			/// </summary>
			public string XcmSvcMonServiceName = "";
			public int XcmSvcMonServiceCurrentState = -1;
			public int XcmSvcMonServicePreviousState = -1;
			public int XcmSvcMonServiceConditions = -1;
			public int XcmSvcMonServiceAvailability = -1;
			public int XcmSvcMonServiceType = -1;
			public long? XcmSvcMonServiceStateDetail;
			public int ServiceStatus = -1;
			public DateTime? RetrievalDate;
			#pragma warning restore 1591
			
			/// <summary>
			/// A shallow field copy is enough because every field is a value type or an immutable
			/// string. Snapshots taken for BeginEdit and AcceptChanges therefore share no mutable
			/// state.
			/// </summary>
			public object Clone()
			{
				return new XcmSvcMonServiceTableEntityData()
				{
					PrimKey = this.PrimKey,
					DiscoveryDataFK = this.DiscoveryDataFK,
					XcmSvcMonServiceIndex = this.XcmSvcMonServiceIndex,
					XcmSvcMonServiceRowStatus = this.XcmSvcMonServiceRowStatus,
					XcmSvcMonServiceName = this.XcmSvcMonServiceName,
					XcmSvcMonServiceCurrentState = this.XcmSvcMonServiceCurrentState,
					XcmSvcMonServicePreviousState = this.XcmSvcMonServicePreviousState,
					XcmSvcMonServiceConditions = this.XcmSvcMonServiceConditions,
					XcmSvcMonServiceAvailability = this.XcmSvcMonServiceAvailability,
					XcmSvcMonServiceType = this.XcmSvcMonServiceType,
					XcmSvcMonServiceStateDetail = this.XcmSvcMonServiceStateDetail,
					ServiceStatus = this.ServiceStatus,
					RetrievalDate = this.RetrievalDate,
				};
			}
		}
		#endregion

		/// <summary>
		/// Orders the rows by their primary key.
		/// </summary>
		public int CompareTo(object obj)
		{
			XcmSvcMonServiceTableBase other = obj as XcmSvcMonServiceTableBase;
			if (other == null)
				return 1;
			return this.PrimKey.CompareTo(other.PrimKey);
		}
	}
}
