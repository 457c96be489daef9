#region Using Directives
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Text;
using System.Xml.Serialization;

using Obrefen.CWW.DiscoveryDb.Entities;

using System.ComponentModel.Design;



#endregion

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	#region OpenPortsBase Class
	/// <summary>
	/// This class is the base class for the OpenPorts class that represents a record in the OpenPorts table.
	/// You should override this class if you want to add custom logic to the
	/// OpenPorts class.
	/// </summary>	
	[Serializable, DataObject, CLSCompliant(true)]
	public abstract class OpenPortsBase : EntityBase, IEntityId<OpenPortsKey>, IEntity, System.ICloneable, IEditableObject, IComponent, INotifyPropertyChanged
	{
		#region Variable Declarations
		/// <summary>
		/// Current values plus the Original* snapshot fields; property setters read and write only
		/// this instance.
		/// </summary>
		private OpenPortsEntityData entityData;
		/// <summary>
		/// Snapshot taken by AcceptChanges; IsPropertyChanged and HasDataChanged read it, so they
		/// fail with a null reference until AcceptChanges has run at least once.
		/// </summary>
		private OpenPortsEntityData _originalData;
		/// <summary>
		/// Copy of entityData taken by BeginEdit so CancelEdit can restore it; null outside an
		/// edit.
		/// </summary>
		private OpenPortsEntityData backupData;
		private string entityTrackingKey;
		
		/// <summary>
		/// Not serialized, so a deserialized entity has no parent collection until ParentCollection
		/// is set again.
		/// </summary>
		[NonSerialized]
		private TList<OpenPorts> parentCollection;
		
		/// <summary>
		/// True between BeginEdit and EndEdit/CancelEdit; while set, OnEntityChanged does not
		/// notify the parent collection.
		/// </summary>
		private bool inTxn;
		
		
		//ForeignKey property
		private DiscoveryData _discoveryDataIDSource;	
		
		//ForeignKey property
		private PortTypeEnum _portTypeEnumIDSource;	
		
		private ISite _site;
		
		private OpenPortsKey _entityId;
		
		#endregion

		#region Events
		///<summary>
		/// Occurs when a column value is changing.
		///</summary>
		[field:NonSerialized]
		public event OpenPortsEventHandler ColumnChanging;
			
		///<summary>
		/// Occurs when a column value has changed.
		///</summary>
		[field:NonSerialized]
		public event OpenPortsEventHandler ColumnChanged;	
			
		#endregion		
		
		#region Constructors

		///<summary>
		/// Initializes a new instance of the <see cref="OpenPortsBase"/> class.
		///</summary>
		public OpenPortsBase()
		{
			this.entityData = new OpenPortsEntityData();
			this.backupData = null;
		}

		///<summary>
		/// Initializes a new instance of the <see cref="OpenPortsBase"/> class.
		/// This call takes all non-null properties.
		/// </summary>
		/// <param name="openPortsDiscoveryDataID">DiscoveryDataID</param> 
		/// <param name="openPortsPortNumber">PortNumber</param> 
		/// <param name="openPortsPortTypeEnumID">PortTypeEnumID</param> 
		public OpenPortsBase(System.Int32 openPortsDiscoveryDataID, System.Int32 openPortsPortNumber, System.Int32 openPortsPortTypeEnumID)
		{
			this.entityData = new OpenPortsEntityData();
			this.backupData = null;

			this.DiscoveryDataID = openPortsDiscoveryDataID;
			this.PortNumber = openPortsPortNumber;
			this.PortTypeEnumID = openPortsPortTypeEnumID;
		}

		///<summary>
		/// Creates a new OpenPorts object with the given values.
		///</summary>
		public static OpenPorts CreateOpenPorts(System.Int32 openPortsDiscoveryDataID, System.Int32 openPortsPortNumber, System.Int32 openPortsPortTypeEnumID)		{
			OpenPorts temp = new OpenPorts();
			temp.DiscoveryDataID = openPortsDiscoveryDataID;
			temp.PortNumber = openPortsPortNumber;
			temp.PortTypeEnumID = openPortsPortTypeEnumID;
			return temp;
		}
		
		#endregion
			
		#region Event Invocators
		///<summary>
		/// Called when a column value is changing.
		///</summary>
		public void OnColumnChanging(OpenPortsColumn column)
		{
			this.OnColumnChanging(column, null);
		}

		///<summary>
		/// Called when a column value has changed.
		///</summary>
		public void OnColumnChanged(OpenPortsColumn column)
		{
			this.OnColumnChanged(column, null);
		}
		
		///<summary>
		/// Called when a column value is changing.
		///</summary>
		public void OnColumnChanging(OpenPortsColumn column, object value)
		{
			// Once a tracked entity that is not newly added starts changing, it is dropped from
			// the entity manager unless changed entities are tracked, because its tracking key is
			// built from key values that may now differ.
			if (this.IsEntityTracked && this.EntityState != EntityState.Added && !EntityManager.TrackChangedEntities)
			{
				EntityManager.StopTracking(this.EntityTrackingKey);
			}

			if (!SuppressEntityEvents)
			{
				OpenPortsEventHandler handler = this.ColumnChanging;
				if( handler != null ) 
					handler(this, new OpenPortsEventArgs(column, value));
			}
		}

		///<summary>
		/// Called when a column value is changed.
		///</summary>
		public void OnColumnChanged(OpenPortsColumn column, object value)
		{
			if (!SuppressEntityEvents)
			{
				OpenPortsEventHandler handler = this.ColumnChanged;
				if( handler != null ) 
					handler(this, new OpenPortsEventArgs(column, value));
			}
			
			// Runs even when entity events are suppressed; OnEntityChanged checks the suppression
			// flag itself.
			this.OnEntityChanged();
		}		
		#endregion

		#region Properties

		[DataObjectField(true, false, false), Description(""), Bindable(BindableSupport.Yes)]
		public virtual System.Int32 DiscoveryDataID
		{
			get
			{
				return entityData.DiscoveryDataID;
			}
			set
			{
				// Assigning the same value raises no events and leaves EntityState unchanged.
				if(entityData.DiscoveryDataID == value)
					return;

				this.OnColumnChanging(OpenPortsColumn.DiscoveryDataID, entityData.DiscoveryDataID);
				entityData.DiscoveryDataID = value;
					
				// Keeps the cached key in step; the key setter writes back to this entity, which
				// is stopped by the equality check above.
				this.EntityId.DiscoveryDataID = value;

				// Only Unchanged moves to Changed, so an Added or Deleted state is kept.
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
			
				this.OnColumnChanged(OpenPortsColumn.DiscoveryDataID, entityData.DiscoveryDataID);
				this.OnPropertyChanged("DiscoveryDataID");
			}
		}
		
		[Browsable(false)]
		public virtual System.Int32 OriginalDiscoveryDataID
		{
			get
			{
				return this.entityData.OriginalDiscoveryDataID;
			}
			set
			{
				this.entityData.OriginalDiscoveryDataID = value;
			}
		}

		[DataObjectField(true, false, false), Description(""), Bindable(BindableSupport.Yes)]
		public virtual System.Int32 PortNumber
		{
			get
			{
				return entityData.PortNumber;
			}
			set
			{
				if(entityData.PortNumber == value)
					return;

				this.OnColumnChanging(OpenPortsColumn.PortNumber, entityData.PortNumber);
				entityData.PortNumber = value;
					
				this.EntityId.PortNumber = value;

				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
			
				this.OnColumnChanged(OpenPortsColumn.PortNumber, entityData.PortNumber);
				this.OnPropertyChanged("PortNumber");
			}
		}
		
		[Browsable(false)]
		public virtual System.Int32 OriginalPortNumber
		{
			get
			{
				return this.entityData.OriginalPortNumber;
			}
			set
			{
				this.entityData.OriginalPortNumber = value;
			}
		}

		[DataObjectField(true, false, false), Description(""), Bindable(BindableSupport.Yes)]
		public virtual System.Int32 PortTypeEnumID
		{
			get
			{
				return entityData.PortTypeEnumID;
			}
			set
			{
				if(entityData.PortTypeEnumID == value)
					return;

				this.OnColumnChanging(OpenPortsColumn.PortTypeEnumID, entityData.PortTypeEnumID);
				entityData.PortTypeEnumID = value;
					
				this.EntityId.PortTypeEnumID = value;

				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
			
				this.OnColumnChanged(OpenPortsColumn.PortTypeEnumID, entityData.PortTypeEnumID);
				this.OnPropertyChanged("PortTypeEnumID");
			}
		}
		
		[Browsable(false)]
		public virtual System.Int32 OriginalPortTypeEnumID
		{
			get
			{
				return this.entityData.OriginalPortTypeEnumID;
			}
			set
			{
				this.entityData.OriginalPortTypeEnumID = value;
			}
		}
		
		[XmlIgnore()]
		[Bindable(BindableSupport.Yes), Browsable(false)]
		public virtual DiscoveryData DiscoveryDataIDSource
		{
			get { return this._discoveryDataIDSource; }
			set { this._discoveryDataIDSource = value; }
		}
		
		[XmlIgnore()]
		[Bindable(BindableSupport.Yes), Browsable(false)]
		public virtual PortTypeEnum PortTypeEnumIDSource
		{
			get { return this._portTypeEnumIDSource; }
			set { this._portTypeEnumIDSource = value; }
		}
				
		#endregion

		#region IEntity Members
		
		/// <summary>
		/// Returns the name of the underlying database table.
		/// </summary>
		[Browsable(false), XmlIgnore()]
		public override string EntityTableName
		{
			get { return "OpenPorts"; }
		}

		/// <summary>
		/// This is a list columns that the Save method checks before performing an update in the database.
		/// If a value of a column in this list is different than the original value, the column will be used.
		/// </summary>
		[Browsable(false), XmlIgnore()]
		public override string[] TableColumns
		{
			get
			{ return new string[]{"DiscoveryDataID", "PortNumber", "PortTypeEnumID"};}
		} 
		
		#endregion
		
		#region Data Methods (Load, Save, Insert, Delete, etc)
		#region Add New Columns
		///<summary>		
		/// Occurs just before the AddNew method is called.  AddNew creates a new instance
		/// of the entity object and adds it to the collection.
		///</summary>
		[field:NonSerialized]
		public event CancelAddNewEventHandler CancelAddNew;
				
		///<summary>
		/// Cancels the new item creation by calling the CancelAddNew event handler method.
		///</summary>
		public void OnCancelAddNew()
		{	
			if (!SuppressEntityEvents)
			{
				CancelAddNewEventHandler handler = this.CancelAddNew;
 			
				if( handler != null )
					handler(this, EventArgs.Empty);
			}
		}
		
		///<summary>
		/// Represents the method that handles the CancelAddNew event.
		///</summary>
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);
		#endregion	

		#region Batch Insert/Update Methods		
		#endregion	
	
		#region Batch (BeginEdit, CancelEdit, EndEdit) Methods
		/// <summary>
		/// A second BeginEdit during an edit is ignored, so the backup always holds the values from
		/// before the first call.
		/// </summary>
		void IEditableObject.BeginEdit()
		{
			if (!this.inTxn)
			{
				this.backupData = this.entityData.Clone() as OpenPortsEntityData;
				this.inTxn = true;
			}
		}

		void IEditableObject.CancelEdit()
		{
			if (this.inTxn)
			{
				// Restores the whole data block, including the Original* values, from before
				// BeginEdit.
				this.entityData = this.backupData;
				this.backupData = null;
				this.inTxn = false;

				// A row added by data binding and then cancelled is removed from its collection.
				if (this.bindingIsNew)
				{
					if (this.parentCollection != null)
					{
						this.parentCollection.Remove((OpenPorts)this);
					}
				}
			}
		}

		void IEditableObject.EndEdit()
		{
			if (this.inTxn)
			{
				this.backupData = null;
				
				// When the entity is not dirty, EntityState stays as it is and only the edit flags
				// are cleared.
				if (this.IsDirty)
				{
					if (this.bindingIsNew)
					{
						this.EntityState = EntityState.Added;
						this.bindingIsNew = false;
					}
					else
					{
						if (EntityState == EntityState.Unchanged)
							this.EntityState = EntityState.Changed;
					}
				}
				
				this.bindingIsNew = false;
				this.inTxn = false;			
			}
		}

		#endregion
		
		#endregion	
		
		#region Parent Property
		
		/// <summary>
		/// Gets the owner collection that this entity belongs to.
		/// </summary>
		/// <value>The parent collection.</value>
		[XmlIgnore()]
		[Browsable(false)]
		public override object ParentCollection
		{
			get { return this.parentCollection; }
			// Anything other than a TList<OpenPorts> is stored as null.
			set { this.parentCollection = value as TList<OpenPorts>; }
		}			
			
		
		#region OnEntityChanged Method
		/// <summary>
		/// This is called when any properties, child properties, collections or child collections change.
		/// </summary>
		private void OnEntityChanged()
		{
			if (!SuppressEntityEvents)
			{
				// Collection notifications wait until the edit ends, so one edit of several
				// columns does not notify the collection per column.
				if(!this.inTxn && this.parentCollection != null)
				{
					this.parentCollection.EntityChanged(this as OpenPorts);
				}
			}
		}
		#endregion	
	
		#endregion
		
		#region Copy Methods

		///<summary>
		/// Creates a new <see cref="OpenPorts"/> object and copies the items over.
		/// This method executes faster than the DeepCopy method
		/// because it does not copy the collections or any child entities.
		///</summary>
		public virtual OpenPorts Copy()
		{
			//shallow copy entity
			OpenPorts newCopy = new OpenPorts();
			newCopy.DiscoveryDataID = this.DiscoveryDataID;
			newCopy.OriginalDiscoveryDataID = this.OriginalDiscoveryDataID;
			newCopy.PortNumber = this.PortNumber;
			newCopy.OriginalPortNumber = this.OriginalPortNumber;
			newCopy.PortTypeEnumID = this.PortTypeEnumID;
			newCopy.OriginalPortTypeEnumID = this.OriginalPortTypeEnumID;
			// Marks the copy as unchanged and takes its snapshot, so a copy starts clean whatever
			// the source's state.
			newCopy.AcceptChanges();
			return newCopy;
		}
		
		#region ICloneable Members
		
		/// <summary>
		/// Creates a shallow copy of this entity.
		/// </summary>
		public object Clone()
		{
			return this.Copy();
		}		
		
		
		/// <summary>
		/// Clones the given object when it implements ICloneable.
		/// </summary>
		public static object MakeCopyOf(object x)
		{
			// Any other type, null included, throws NotSupportedException.
			if (x is ICloneable)
				return (x as ICloneable).Clone();
			else
				throw(new System.NotSupportedException("Object Does Not Implement the ICloneable Interface."));
		}
		
		#endregion


		#region Deep Copy Methods

		///<summary>
		/// Creates a new <see cref="OpenPorts"/> object and makes a copy
		/// of all it's child property collections.
		/// The deep copy method executes more time than the Copy method.
		///</summary>
		public virtual OpenPorts DeepCopy()
		{
			return EntityHelper.Clone<OpenPorts>(this as OpenPorts);
		}
		
		#endregion
				#endregion
		
		#region Comparison Methods
		///<summary>
		/// Compares the current instance with another object compared toObject.
		/// Returns true if all property values are equivalent.
		/// </summary>
		/// <param name="toObject">An System.Object to compare with this instance.</param>
		/// <returns>true if all property values are equivalent. Otherwise, false.</returns>
		public virtual bool CompareSettings(OpenPortsBase toObject)
		{
			if (toObject == null)
				return false;
			
			// Compares key values only; both null gives true, one null gives false.
			return Equals(this, toObject);
		}

		///<summary>
		/// Compares two objects Object1 and Object2.
		/// Returns true if all property values are equivalent.
		/// </summary>
		/// <returns>true if all property values are equivalent. Otherwise, false.</returns>
		public static bool Equals(OpenPortsBase Object1, OpenPortsBase Object2)
		{
		    //early out if either are null
		    if (Object1 == null && Object2 == null)
		        return true;
		    
			//early out. if one is null and the other is not
		    if (Object1 == null ^ Object2 == null)
		        return false;

			bool equal = true;
			if (Object1.DiscoveryDataID != Object2.DiscoveryDataID)
				equal = false;

			if (Object1.PortNumber != Object2.PortNumber)
				equal = false;

			if (Object1.PortTypeEnumID != Object2.PortTypeEnumID)
				equal = false;

			return equal;
		}		

		#endregion

		#region System.ComponentModel

		#region ISite Members
		[XmlIgnore(), SoapIgnore()]
		[Browsable(false)]
	    public ISite Site
		{
			get { return this._site; }
			set { this._site = value; }
		}
		#endregion

		#region IDisposable Members

		/// <summary>
		/// Occurs when the component is disposed by a call to the Dispose method.
		/// </summary>
		[field:NonSerialized]
		public event System.EventHandler Disposed;

		/// <summary>
		/// Disposes of the resources (other than memory) used by the module that implements IComponent.
		/// </summary>
		public void Dispose()
		{
			// Drops the collection reference before the Disposed event, so handlers no longer find
			// the entity in a parent.
			parentCollection = null;	
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}
		
		
		/// <summary>
		/// Releases all resources used by this entity.
		/// </summary>
		/// <param name="disposing">If true, this is being called by the Dispose method,
		/// otherwise this is being called by the finalizer.</param>
		/// <remarks>Always call <c>base.Dispose(disposing)</c>
		/// when you do override Dispose()</remarks>
		protected virtual void Dispose(bool disposing)
		{
            if (disposing)
            {
				System.EventHandler handler = this.Disposed;
				if (handler != null) 
				{
					handler(this, EventArgs.Empty);
				}
            }
		}

		#endregion	
		#endregion
		
		#region Misc

		///<summary>
		/// Gets the _entityId
		///</summary>
		[XmlIgnore()]
		public OpenPortsKey EntityId
		{
			get
			{
				// Created lazily from the current values of the entity, and then linked back to
				// it.
				if (_entityId == null)
					_entityId = new OpenPortsKey(this);
				
				return _entityId;
			}
			set
			{
				// Links the key back to this entity, so setting values on the key later also
				// changes the entity.
				if (value != null)
					value.Entity = this;
					
				_entityId = value;			
			}
		}
		
		/// <summary>
		/// Gets or sets the tracking key.
		/// </summary>
		/// <value>The tracking key.</value>
		[XmlIgnore()]
		public override string EntityTrackingKey
		{
			get
			{
            	// Built once and cached; later key changes do not rebuild it. Parts are joined
            	// with no separator, so IDs 1, 23, 4 and 12, 3, 4 both give "OpenPorts1234".
            	if( this.entityTrackingKey == null )
				{
            	    this.entityTrackingKey = "OpenPorts";
            	    this.entityTrackingKey += this.DiscoveryDataID.ToString();
					this.entityTrackingKey += this.PortNumber.ToString();
					this.entityTrackingKey += this.PortTypeEnumID.ToString();
				}

        	    return this.entityTrackingKey;
			}
			set
			{
			    // Null is ignored, so a cached key cannot be cleared through this setter.
			    if(value != null)
				    this.entityTrackingKey = value;
			}
		}
		
		/// <summary>
        /// Determines if the current property on the entity has been changed since it was last loaded or the last AcceptChanges method was called.
        /// </summary>
        /// <returns>
        /// Returns <c>true</c> if the value was changed; otherwise <c>false</c>.
        /// </returns>
        public bool IsPropertyChanged(OpenPortsColumn column)
        {
			switch (column)
			{
				case OpenPortsColumn.DiscoveryDataID:
					return (this.entityData.DiscoveryDataID != this._originalData.DiscoveryDataID);
				case OpenPortsColumn.PortNumber:
					return (this.entityData.PortNumber != this._originalData.PortNumber);
				case OpenPortsColumn.PortTypeEnumID:
					return (this.entityData.PortTypeEnumID != this._originalData.PortTypeEnumID);
			}

            // Columns not listed above count as unchanged.
            return false;
		}

		/// <summary>
        /// Determines if any data on the entity has been changed since it was last loaded or the last AcceptData method was called.
        /// </summary>
        /// <returns>
        /// Returns <c>true</c> if any values on the entity are changed; otherwise, <c>false</c>.
        /// </returns>
        public bool HasDataChanged()
        {
            return (
				false
			
				|| (this.entityData.DiscoveryDataID != this._originalData.DiscoveryDataID)
			
				|| (this.entityData.PortNumber != this._originalData.PortNumber)
			
				|| (this.entityData.PortTypeEnumID != this._originalData.PortTypeEnumID)
			);
		}
				
		/// <summary>
		/// Cancels the current edit and restores the values that were last accepted.
		/// </summary>
		public override void CancelChanges()
		{
			((IEditableObject)this).CancelEdit();
			// Runs after CancelEdit, so the last accepted snapshot wins over the backup from
			// BeginEdit.
			if (this._originalData != null)
				this.entityData = this._originalData.Clone() as OpenPortsEntityData;
		}
				
		/// <summary>
		/// Accepts the changes made to this object and child objects.
		/// </summary>
		/// <remarks>When called this is method sets all the OriginalValues of the entity to the current values of
		/// the object's properties. These original values are used by the dynamic data access engine to test for changes
		/// to the values when performing an update.</remarks>
		public override void AcceptChanges()
		{			
			// Base bookkeeping runs first; the snapshot is then a separate clone, so later edits
			// do not change it.
			base.AcceptChanges();
			this._originalData = this.entityData.Clone() as OpenPortsEntityData;
		}
		#endregion	
		#region ToString Method
		#region System.Object Members

		/// <summary>
		/// Returns the value of this object instance with it's DataSource properties in a friendly format.
		/// </summary>		
		public override string ToString()
		{
			StringBuilder data = new StringBuilder();			
			// Index 4 is the runtime type name, written first; invariant culture gives the same
			// number format on every machine.
			data.AppendFormat(CultureInfo.InvariantCulture, "{4}{3}- DiscoveryDataID: {0}{3}- PortNumber: {1}{3}- PortTypeEnumID: {2}{3}", DiscoveryDataID, PortNumber, PortTypeEnumID, Environment.NewLine, this.GetType());
			
			return data.ToString();
		}
		
		#endregion	
		#endregion

		#region ValidationRules
		
		
		/// <summary>
		/// Adds the validation rules for this object
		/// </summary>
		protected override void AddValidationRules()
		{
		}

		#endregion

		#region OpenPortsEntityData class

		///<summary>
		/// Holds the entity's data.
		///</summary>
		[Serializable, EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class OpenPortsEntityData : System.ICloneable
		{
			/// <summary>
			/// Original* fields are written only through the Original* properties, not by the
			/// column setters.
			/// </summary>
			public System.Int32 DiscoveryDataID;
			public System.Int32 OriginalDiscoveryDataID;
			public System.Int32 PortNumber;
			public System.Int32 OriginalPortNumber;
			public System.Int32 PortTypeEnumID;
			public System.Int32 OriginalPortTypeEnumID;
			///<summary>
			/// Creates a new <see cref="OpenPortsEntityData"/> object.
			///</summary>
			public object Clone()
			{
				OpenPortsEntityData myClone = new OpenPortsEntityData();
				myClone.DiscoveryDataID = this.DiscoveryDataID;
				myClone.OriginalDiscoveryDataID = this.OriginalDiscoveryDataID;
				myClone.PortNumber = this.PortNumber;
				myClone.OriginalPortNumber = this.OriginalPortNumber;
				myClone.PortTypeEnumID = this.PortTypeEnumID;
				myClone.OriginalPortTypeEnumID = this.OriginalPortTypeEnumID;
				return myClone;
			}
		}
		#endregion
	} // end class
	#endregion
}
