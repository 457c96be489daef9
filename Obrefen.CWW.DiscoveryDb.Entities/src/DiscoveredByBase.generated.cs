using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Globalization;
using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	///		Base class for DiscoveredBy.
	/// </summary>
	[Serializable]
	[DataObject]
	[CLSCompliant(true)]
	public abstract class DiscoveredByBase:  EntityBase, IEntityId<DiscoveredByKey>, IEntity, System.ComponentModel.IEditableObject, System.ComponentModel.IComponent, System.IDisposable, System.ComponentModel.INotifyPropertyChanged, System.ICloneable, IComparable
	{
		#region Variable Declarations
		private DiscoveredByEntityData entityData;
		/// <summary>
		/// Baseline snapshot, set by AcceptChanges and read by the change checks and CancelChanges.
		/// </summary>
		private DiscoveredByEntityData _originalData;
		
		/// <summary>
		/// Non-null only between BeginEdit and the matching EndEdit or CancelEdit.
		/// </summary>
		DiscoveredByEntityData backupData;
		private string entityTrackingKey;
		[NonSerialized]
		private TList<DiscoveredBy> parentCollection;
		bool inTxn = false;
		
		// Variable for 'DeviceDataPK'
		private DiscoveryData _deviceDataPKSource;
		// Variable for 'MethodPK'
		private MethodSettings _methodPKSource;
		private ISite _site;
		#endregion
		
		#region Events
		[field:NonSerialized()]
		public event DiscoveredByEventHandler ColumnChanging;
		[field:NonSerialized()]
		public event DiscoveredByEventHandler ColumnChanged;

		
		#endregion
		#region Constructors
		
		/// <summary>
		///		Initializes a new instance of the <see cref="DiscoveredByBase"/> class.
		/// </summary>
		public DiscoveredByBase()
		{
			entityData = new DiscoveredByEntityData();
			backupData = null;
		}

		/// <summary>
		///		Initializes a new instance of the <see cref="DiscoveredByBase"/> class.
		/// </summary>
		public DiscoveredByBase(int discoveredByMethodPK, int discoveredByDeviceDataPK, bool discoveredByCurrentFound, DateTime? discoveredByLastDateFoundByMethod)
		{
			entityData = new DiscoveredByEntityData();
			backupData = null;

			this.MethodPK = discoveredByMethodPK;
			this.DeviceDataPK = discoveredByDeviceDataPK;
			this.CurrentFound = discoveredByCurrentFound;
			this.LastDateFoundByMethod = discoveredByLastDateFoundByMethod;
		}				
		/// <summary>
		/// PrimKey is not set here and keeps its default of 0.
		/// </summary>
		public static DiscoveredBy CreateDiscoveredBy(int discoveredByMethodPK, int discoveredByDeviceDataPK, bool discoveredByCurrentFound, DateTime? discoveredByLastDateFoundByMethod)
		{
			DiscoveredBy newDiscoveredBy = new DiscoveredBy();
			newDiscoveredBy.MethodPK = discoveredByMethodPK;			
			newDiscoveredBy.DeviceDataPK = discoveredByDeviceDataPK;			
			newDiscoveredBy.CurrentFound = discoveredByCurrentFound;			
			newDiscoveredBy.LastDateFoundByMethod = discoveredByLastDateFoundByMethod;			
			return newDiscoveredBy;
		}
		
		#endregion Constructors
	
		#region OnColumnChanging/OnColumnChanged
		
		/// <summary>
		///		Raises the <see cref="ColumnChanging" /> event.
		/// </summary>
		/// <param name="column">The column.</param>
		public void OnColumnChanging(DiscoveredByColumn column)
		{
			OnColumnChanging(column, null);
		}	
		
		/// <summary>
		///		Raises the <see cref="ColumnChanged" /> event
		/// </summary>
		/// <param name="column">The column.</param>
		public void OnColumnChanged(DiscoveredByColumn column)
		{
			OnColumnChanged(column, null);
		}


		/// <summary>
		///		Raises the <see cref="ColumnChanging" /> event.
		/// </summary>
		/// <param name="column">The column.</param>
		public void OnColumnChanging(DiscoveredByColumn column, object value)
		{
			// A tracked entity that is not newly added is passed to EntityManager.StopTracking
			// before any column value changes, unless EntityManager.TrackChangedEntities is set.
			// The key used is the cached EntityTrackingKey.
			if (this.IsEntityTracked 
				&& this.EntityState != EntityState.Added 
				&& !EntityManager.TrackChangedEntities)
			{
				EntityManager.StopTracking(EntityTrackingKey);
			}
			if (!this.SuppressEntityEvents)
			{			
				DiscoveredByEventHandler handler = ColumnChanging;
				if(handler != null)
				{
					// Create the event args, and raise the event.
					handler(this, new DiscoveredByEventArgs(column, value));
				}
			}
		}
		
		/// <summary>
		///		Raises the <see cref="ColumnChanged" /> event.
		/// </summary>
		/// <param name="column">The column.</param>
		public void OnColumnChanged(DiscoveredByColumn column, object value)
		{
			if (!this.SuppressEntityEvents)
			{
				DiscoveredByEventHandler handler = ColumnChanged;
				if(handler != null)
				{
					// Create the event args, and raise the event.
					handler(this, new DiscoveredByEventArgs(column, value));
				}
				// Runs only when entity events are not suppressed, and always after the Changed
				// handlers.
				OnEntityChanged();
			}
		}
		#endregion

		#region Properties	
	
			
		/// <summary>
		/// Indexer property for the <see cref="DiscoveredByColumn.PrimKey"/> property.
		/// </summary>
		[ReadOnly(false)]
		[Bindable(BindableSupport.Yes)]
		[Description("")]
		[DataObjectField(true, true, false)]
		public virtual int PrimKey
		{
			get
			{
				return entityData.PrimKey;
			}
			set
			{
				// Assigning the current value raises no events and leaves EntityState as it is.
				// Because of this, constructor arguments equal to the field defaults (0, false,
				// null) raise no events either.
				if (entityData.PrimKey == value)
					return;

				// The Changing event carries the old value; the Changed event further down carries
				// the new one.
				OnColumnChanging(DiscoveredByColumn.PrimKey, entityData.PrimKey);
				entityData.PrimKey = value;
				// Update the Entity ID because it uses the entity's values
				EntityId.PrimKey = value;
				// Only Unchanged moves to Changed. An Added entity stays Added, so it is still
				// inserted rather than updated.
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(DiscoveredByColumn.PrimKey, entityData.PrimKey);
				OnPropertyChanged("PrimKey");
			}
		}
			
		/// <summary>
		/// Indexer property for the <see cref="DiscoveredByColumn.MethodPK"/> property.
		/// </summary>
		[Bindable(BindableSupport.Yes)]
		[Description("")]
		[DataObjectField(false, false, false)]
		public virtual int MethodPK
		{
			get
			{
				return entityData.MethodPK;
			}
			set
			{
				if (entityData.MethodPK == value)
					return;

				OnColumnChanging(DiscoveredByColumn.MethodPK, entityData.MethodPK);
				entityData.MethodPK = value;
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(DiscoveredByColumn.MethodPK, entityData.MethodPK);
				OnPropertyChanged("MethodPK");
			}
		}
			
		/// <summary>
		/// Indexer property for the <see cref="DiscoveredByColumn.DeviceDataPK"/> property.
		/// </summary>
		[Bindable(BindableSupport.Yes)]
		[Description("")]
		[DataObjectField(false, false, false)]
		public virtual int DeviceDataPK
		{
			get
			{
				return entityData.DeviceDataPK;
			}
			set
			{
				if (entityData.DeviceDataPK == value)
					return;

				OnColumnChanging(DiscoveredByColumn.DeviceDataPK, entityData.DeviceDataPK);
				entityData.DeviceDataPK = value;
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(DiscoveredByColumn.DeviceDataPK, entityData.DeviceDataPK);
				OnPropertyChanged("DeviceDataPK");
			}
		}
			
		/// <summary>
		/// Indexer property for the <see cref="DiscoveredByColumn.CurrentFound"/> property.
		/// </summary>
		[Bindable(BindableSupport.Yes)]
		[Description("")]
		[DataObjectField(false, false, false)]
		public virtual bool CurrentFound
		{
			get
			{
				return entityData.CurrentFound;
			}
			set
			{
				if (entityData.CurrentFound == value)
					return;

				OnColumnChanging(DiscoveredByColumn.CurrentFound, entityData.CurrentFound);
				entityData.CurrentFound = value;
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(DiscoveredByColumn.CurrentFound, entityData.CurrentFound);
				OnPropertyChanged("CurrentFound");
			}
		}
			
		/// <summary>
		/// Indexer property for the <see cref="DiscoveredByColumn.LastDateFoundByMethod"/> property.
		/// </summary>
		[Bindable(BindableSupport.Yes)]
		[Description("")]
		[DataObjectField(false, false, true)]
		public virtual DateTime? LastDateFoundByMethod
		{
			get
			{
				return entityData.LastDateFoundByMethod;
			}
			set
			{
				if (entityData.LastDateFoundByMethod == value)
					return;

				OnColumnChanging(DiscoveredByColumn.LastDateFoundByMethod, entityData.LastDateFoundByMethod);
				entityData.LastDateFoundByMethod = value;
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(DiscoveredByColumn.LastDateFoundByMethod, entityData.LastDateFoundByMethod);
				OnPropertyChanged("LastDateFoundByMethod");
			}
		}
		
		/// <summary>
		/// Gets or sets the source (parent) behind the DeviceDataPK property.
		/// </summary>
		/// <value>The DeviceDataPKSource.</value>
		[XmlIgnore()]
		[Bindable(BindableSupport.Yes)]
		[Browsable(false)]
		public virtual DiscoveryData DeviceDataPKSource
		{
			get
			{
				return _deviceDataPKSource;
			}
			set
			{
				_deviceDataPKSource = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the source (parent) behind the MethodPK property.
		/// </summary>
		/// <value>The MethodPKSource.</value>
		[XmlIgnore()]
		[Bindable(BindableSupport.Yes)]
		[Browsable(false)]
		public virtual MethodSettings MethodPKSource
		{
			get
			{
				return _methodPKSource;
			}
			set
			{
				_methodPKSource = value;
			}
		}

		/// <summary>
		///	Gets the name of the table the data is associated with
		/// </summary>
		[XmlIgnore]
		[Browsable(false)]
		public override string EntityTableName
		{
			get {return "DiscoveredBy";}
		}


		/// <summary>
		///	Gets the list of columns the data is associated with
		/// </summary>
		[XmlIgnore()]
		[Browsable(false)]
		public override string[] TableColumns
		{
			get
			{
				return new string[] {				
					"PrimKey",
					"MethodPK",
					"DeviceDataPK",
					"CurrentFound",
					"LastDateFoundByMethod"
					};
			}
		}

		#endregion
		
		#region Event Handlers
		[field:NonSerialized()]
		public event CancelAddNewEventHandler CancelAddNew;
		/// <summary>
		/// Occurs before the entity is chancelled
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);
		/// <summary>
		/// Raises the <see cref="CancelAddNew" /> event.
		/// </summary>
		public void OnCancelAddNew()
		{
			if (!this.SuppressEntityEvents)
			{
				CancelAddNewEventHandler handler = CancelAddNew;
				if (handler != null)
					handler(this, EventArgs.Empty);
			}
		}
		#endregion

		#region IEditableObject Interface
		//Summary:
		//    Begins an edit on an object.
		void System.ComponentModel.IEditableObject.BeginEdit()
		{
			// Nested BeginEdit calls are ignored, so the backup always holds the values from
			// before the first call.
			if (!inTxn)
			{
				this.backupData = entityData.Clone() as DiscoveredByEntityData;				
				inTxn = true;
			}
		}
		
		//
		//Summary:
		//    Discards changes since the last System.ComponentModel.IEditableObject.BeginEdit
		//    call
		void System.ComponentModel.IEditableObject.CancelEdit()
		{
			if (this.inTxn)
			{				
				// This restores the backup by swapping the whole data object. No column or
				// property-changed events are raised for the restored values.
				this.entityData = this.backupData;
				this.backupData = null;
				inTxn = false;				
				
				// A row added through binding and then cancelled is also removed from its parent
				// collection.
				if(this.bindingIsNew)
				{
					if(this.parentCollection != null)
					{
						this.parentCollection.Remove(this as DiscoveredBy);
					}
				}				
			}
		}
		
		//
		//Summary:
		//    Pushes changes since the last System.ComponentModel.IEditableObject.BeginEdit
		//    or System.ComponentModel.IBindingList.AddNew call into the underlying object.
		void System.ComponentModel.IEditableObject.EndEdit()
		{
			if (this.inTxn)
			{
				this.backupData = null;
				// A dirty row added through binding becomes Added. Otherwise an Unchanged row
				// becomes Changed.
				if (this.IsDirty)
				{
					if(this.bindingIsNew)
					{
						this.EntityState = EntityState.Added;
						this.bindingIsNew = false;
					}
					else if (this.EntityState == EntityState.Unchanged)
					{
						this.EntityState = EntityState.Changed;
					}
				}				
				// This is cleared even when nothing changed, so a later CancelEdit never removes
				// the row from its collection.
				this.bindingIsNew = false;
				inTxn = false;
			}
		}
		#endregion
	
		#region ParentCollection (used by BusinessLists)
		/// <summary>
		/// Gets or sets the parent collection.
		/// </summary>
		/// <value>The parent collection behind this entity.</value>
		[XmlIgnore()]
		[Browsable(false)]
		public override object ParentCollection
		{
			get
			{
				return this.parentCollection;
			}
			set
			{				
				// Any value that is not a TList<DiscoveredBy> stores null.
				parentCollection = value as TList<DiscoveredBy>; 
			}
		}
		#endregion

		/// <summary>
		/// Called when [entity changed].
		/// </summary>
		private void OnEntityChanged()
		{
			if (this.SuppressEntityEvents)
			{
				return;
			}
			// While an IEditableObject edit is open, column changes are not reported to the parent
			// collection.
			if (inTxn)
			{
				return;
			}
			if (parentCollection != null)
			{
				this.parentCollection.EntityChanged(this as DiscoveredBy);
			}
		}

		#region Misc
		/// <summary>
		/// Cancels any changes made to the data.
		/// </summary>
		public override void CancelChanges()
		{
			((System.ComponentModel.IEditableObject)this).CancelEdit();
			if (_originalData == null)
				return;
			entityData = null;
			// Runs after CancelEdit, so it overrides whatever the edit backup restored. The result
			// is the snapshot from the last AcceptChanges call. A clone is taken so later edits
			// cannot alter the snapshot.
			entityData = _originalData.Clone() as DiscoveredByEntityData;
		}
		
		public override void AcceptChanges()
		{
			// The base class runs first, then the current values become the new baseline for
			// IsPropertyChanged, HasDataChanged and CancelChanges.
			base.AcceptChanges();
			_originalData = null;
			_originalData = entityData.Clone() as DiscoveredByEntityData;
		}
		
		/// <summary>
		/// Determines whether the specified column has changed.
		/// </summary>
		/// <param name="column">The column to check.</param>
		/// <returns>
		/// 	<c>true</c> if the specified column has changed; otherwise, <c>false</c>.
		/// </returns>
		public bool IsPropertyChanged(DiscoveredByColumn column)
		{
			switch(column)
			{
				case DiscoveredByColumn.PrimKey:
					return entityData.PrimKey != _originalData.PrimKey;
				case DiscoveredByColumn.MethodPK:
					return entityData.MethodPK != _originalData.MethodPK;
				case DiscoveredByColumn.DeviceDataPK:
					return entityData.DeviceDataPK != _originalData.DeviceDataPK;
				case DiscoveredByColumn.CurrentFound:
					return entityData.CurrentFound != _originalData.CurrentFound;
				case DiscoveredByColumn.LastDateFoundByMethod:
					// If exactly one side is null the value counts as changed. If both are null it
					// counts as unchanged, and only two non-null dates are compared by value.
					if (entityData.LastDateFoundByMethod == null ^ _originalData.LastDateFoundByMethod == null)
					{
						return true;
					}
					if (entityData.LastDateFoundByMethod == null)
					{
						return false;
					}
					return entityData.LastDateFoundByMethod.Value != _originalData.LastDateFoundByMethod.Value;
				default:
					return false;
			}
		}
		
		/// <summary>
		/// Determines whether this entity has been modified.
		/// </summary>
		/// <returns>
		/// 	<c>true</c> if the specified entity has changed; otherwise, <c>false</c>.
		/// </returns>
		public  bool HasDataChanged()
		{
			// This uses the same per-column rules as IsPropertyChanged, including the null
			// handling for LastDateFoundByMethod.
			return 
					 entityData.PrimKey != _originalData.PrimKey										 	
					|| entityData.MethodPK != _originalData.MethodPK											
					|| entityData.DeviceDataPK != _originalData.DeviceDataPK										|| entityData.CurrentFound != _originalData.CurrentFound													 	
					|| (entityData.LastDateFoundByMethod == null ^ _originalData.LastDateFoundByMethod == null) || (entityData.LastDateFoundByMethod != null && entityData.LastDateFoundByMethod.Value != _originalData.LastDateFoundByMethod.Value)										
					;
		}
		#endregion

		#region ICloneable
		/// <summary>
		/// Creates a new entity that is a copy of the current instance.
		/// </summary>
		/// <returns>A new entity that is a copy of this instance.</returns>
		public virtual DiscoveredBy Copy()
		{
			DiscoveredBy copy = new DiscoveredBy();			
				copy.PrimKey = this.PrimKey;
				copy.MethodPK = this.MethodPK;
				copy.DeviceDataPK = this.DeviceDataPK;
				copy.CurrentFound = this.CurrentFound;
				copy.LastDateFoundByMethod = this.LastDateFoundByMethod;
			// The values are written through the property setters and then accepted, so the copy
			// starts with itself as its baseline. Parent collection, source objects, tracking key
			// and event handlers are not copied.
			copy.AcceptChanges();
			return copy;
		}

		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		/// <returns>
		/// A new object that is a copy of this instance.
		/// </returns>
		public object Clone()
		{
			return this.Copy();
		}		

		/// <summary>
		/// Support for Cloning of the entity.
		/// </summary>
		/// <returns>
		/// A new object that is copy of current instance.
		/// </returns>
		public static object MakeCopyOf(object x)
		{
			if (x is ICloneable)
				return ((ICloneable)x).Clone();
			else
				throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}
		#endregion ICloneable

		/// <summary>
		///  Returns a Typed Copy of the Entity
		/// </summary>
		public virtual DiscoveredBy DeepCopy()
		{
			return EntityHelper.Clone<DiscoveredBy>(this as DiscoveredBy);
		}
		
		#region	Compare
		/// <summary>
		/// Determines whether the specified entity holds the same values as this instance.
		/// </summary>
		/// <param name="toObject">The entity to compare with this instance.</param>
		/// <returns>
		/// 	<c>true</c> if all values are equal; otherwise, <c>false</c>.
		/// </returns>
		public virtual bool CompareSettings(DiscoveredByBase toObject)
		{			
			if (toObject == null)
				return false;
			// A null argument returns false; otherwise the result is value equality from the
			// static Equals.
			return DiscoveredByBase.Equals(this, toObject);
		}

		/// <summary>
		/// This compares all five stored values, PrimKey included. Two null arguments are equal;
		/// exactly one null argument is unequal.
		/// </summary>
		public static bool Equals(DiscoveredByBase Object1, DiscoveredByBase Object2)
		{
			if (Object1 == null && Object2 == null)
				return true;
			if (Object1 == null ^ Object2 == null)
				return false;
			bool eq = true;
			if (Object1.PrimKey != Object2.PrimKey)
				eq = false;
			if (Object1.MethodPK != Object2.MethodPK)
				eq = false;
			if (Object1.DeviceDataPK != Object2.DeviceDataPK)
				eq = false;
			if (Object1.CurrentFound != Object2.CurrentFound)
				eq = false;
			// Both dates null counts as equal. Exactly one null counts as unequal.
			if (Object1.LastDateFoundByMethod != null && Object2.LastDateFoundByMethod != null)
			{
				if (Object1.LastDateFoundByMethod != Object2.LastDateFoundByMethod)
					eq = false;
			}
			else if (Object1.LastDateFoundByMethod != null ^ Object2.LastDateFoundByMethod != null)
			{
				eq = false;
			}
			return eq;
		}

		/// <summary>
		/// Compares the current instance with another object of the same type and returns an integer that indicates whether the current instance precedes, follows, or occurs in the same position in the sort order as the other object.
		/// </summary>
		/// <remarks>
		/// Not Implemented.  Override in Concrete Class to implement.
		/// </remarks>
		/// <param name="obj">An object to compare with this instance.</param>
		/// <returns>
		/// Value Condition Less than zero This instance is less than <paramref name="obj"/>.
		///  Zero This instance is equal to <paramref name="obj"/>. 
		///  Greater than zero This instance is greater than <paramref name="obj"/>.
		/// </returns>
		public virtual int CompareTo(object obj)
		{		
			throw new NotImplementedException();
		}

		#endregion Compare
		
		#region SiteProperty
		[XmlIgnore()]
		[SoapIgnore()]
		[Browsable(false)]
		public ISite Site
		{
			get
			{
				return _site;
			}
			set
			{
				_site = value;
			}
		}		
		#endregion

#region IDisposable
		[field:NonSerialized()]
		public event EventHandler Disposed;

		public void Dispose()
		{
			// The parent collection is detached before Disposed is raised.
			if (parentCollection != null)
			{
				parentCollection = null;
			}
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{				
				// Disposed is raised only on the disposing path.
				if (Disposed != null)
					Disposed(this, EventArgs.Empty);
			}			
		}
#endregion
		
		#region EntityId and EntityTrackingKey

		/// <summary>
		/// Gets/Sets the Track Key for the Entity
		/// </summary>
		[XmlIgnore]
		public DiscoveredByKey EntityId
		{
			get 
			{ 
				// Created on first read from the PrimKey at that moment. The PrimKey setter keeps
				// it in step afterwards.
				if (_entityId == null)
				{
					_entityId = new DiscoveredByKey(this);
				}
				return _entityId;
			}
			set 
			{
 				// An assigned key is bound to this entity. Assigning null makes the next read
 				// build a fresh key.
 				if (value != null)
				{
					value.Entity = this;
				}
				_entityId = value;
			}
		}
		private DiscoveredByKey _entityId;

		/// <summary>
		/// Gets/Sets the Track Key for the Entity
		/// </summary>
		[XmlIgnore]
		public override string EntityTrackingKey
		{
			get
			{
				// Built once and then cached, so later PrimKey changes do not alter it. For
				// example, PrimKey 42 gives "DiscoveredBy42". Assigning null is ignored.
				if ( this.entityTrackingKey == null )
				{
					this.entityTrackingKey = "DiscoveredBy"
						+ this.PrimKey.ToString()
						;
				}
				return this.entityTrackingKey;
			}
			set
			{
				if (value != null)
				{
					this.entityTrackingKey = value;
				}
			}
		}
		#endregion EntityId and EntityTrackingKey

		/// <summary>
		/// Returns a System.String that represents the current entity.
		/// </summary>
		/// <returns>String</returns>
		public override string ToString()
		{
			// The text starts with the runtime type name, and each field goes on its own line. A
			// null date is printed as empty text.
			return System.String.Format(CultureInfo.InvariantCulture, "{6}{5}- PrimKey: {0}{5}- MethodPK: {1}{5}- DeviceDataPK: {2}{5}- CurrentFound: {3}{5}- LastDateFoundByMethod: {4}{5}", PrimKey, MethodPK, DeviceDataPK, CurrentFound, ((LastDateFoundByMethod == null) ? String.Empty : LastDateFoundByMethod.ToString()), Environment.NewLine, this.GetType());
		}

		#region AddValidationRules
		///<summary>
		/// Adds the Entity Validation rules for this entity object.
		///</summary>
		///<remarks>
		/// This methods overrides the default empty implementation in the EntityBase class.
		///</remarks>
	    protected override void AddValidationRules()
	    {
	    }
		#endregion

		#region EntityData	
		
		/// <summary>
		///	DiscoveredByEntityData
		/// </summary>
		[Serializable]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class DiscoveredByEntityData : System.ICloneable
		{
			public int PrimKey;
			public int MethodPK;
			public int DeviceDataPK;
			public bool CurrentFound;
			public DateTime? LastDateFoundByMethod;

			/// <summary>
			/// Implementation of the ICloneable Interface
			/// </summary>
			public object Clone()
			{
				// Every field is a value type or a nullable value type, so this copy shares no
				// state with the source.
				return new DiscoveredByEntityData()
				{
					PrimKey = this.PrimKey,
					MethodPK = this.MethodPK,
					DeviceDataPK = this.DeviceDataPK,
					CurrentFound = this.CurrentFound,
					LastDateFoundByMethod = this.LastDateFoundByMethod,
				};
			}		
		}
		#endregion
	}	
}
