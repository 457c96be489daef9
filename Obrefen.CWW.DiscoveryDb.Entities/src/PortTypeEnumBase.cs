#region Using Directives
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Xml.Serialization;

using Obrefen.CWW.DiscoveryDb.Entities.Validation;
using Obrefen.CWW.DiscoveryDb.Entities;
#endregion

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	#region PortTypeEnumBase	
	/// <summary>
	/// This object represents the properties and methods of a <see cref="PortTypeEnum"/> object.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	[System.ComponentModel.DataObject]
	public abstract class PortTypeEnumBase : EntityBase, IEntityId<PortTypeEnumKey>, System.IComparable, ICloneable, IEditableObject
	{
		#region Private Variables
		
		private PortTypeEnumEntityData entityData;	
		private PortTypeEnumEntityData _originalData;
		private PortTypeEnumEntityData backupData;
		private string entityTrackingKey;
		
		[NonSerialized]
		private TList<PortTypeEnum> parentCollection;
		
		private bool inTxn = false; 
		
		private ISite _site;
		
		// Variable which holds Primary Key
		private PortTypeEnumKey _entityId;
		#endregion
		
		#region Event Handlers
		[field: NonSerialized]
		/// <summary>
		/// Occurs when a column value is about to change.
		/// </summary>
		public event PortTypeEnumEventHandler ColumnChanging;
		
		[field: NonSerialized]
		/// <summary>
		/// Occurs when a column value has changed.
		/// </summary>
		public event PortTypeEnumEventHandler ColumnChanged;
		#endregion Events
		
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="PortTypeEnumBase"/> class.
		/// </summary>
		public PortTypeEnumBase()
		{
			entityData = new PortTypeEnumEntityData();
			backupData = null;
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="PortTypeEnumBase"/> class.
		/// </summary>
		/// <param name="portTypeEnumName">Name of the port type enum.</param>
		public PortTypeEnumBase(System.String portTypeEnumName)
		{
			entityData = new PortTypeEnumEntityData();
			backupData = null;

			this.Name = portTypeEnumName;
		}
		#endregion

        #region Static Factory methods
		/// <summary>
		/// Creates a new <see cref="PortTypeEnum"/> object.
		/// </summary>
		/// <param name="portTypeEnumName">Name of the port type enum.</param>
		public static PortTypeEnum CreatePortTypeEnum(System.String portTypeEnumName)
		{
			PortTypeEnum newPortTypeEnum = new PortTypeEnum();
			newPortTypeEnum.Name = portTypeEnumName;
			return newPortTypeEnum;
		}
		#endregion

		#region Events Triggers
		/// <summary>
		/// Raises the <see cref="PortTypeEnum.ColumnChanging"/> event.
		/// </summary>
		/// <param name="column">The column being changed.</param>
		public void OnColumnChanging(PortTypeEnumColumn column)
		{
			OnColumnChanging(column, null);
		}
			
		/// <summary>
		/// Raises the <see cref="PortTypeEnum.ColumnChanged"/> event.
		/// </summary>
		/// <param name="column">The column that changed.</param>
		public void OnColumnChanged(PortTypeEnumColumn column)
		{
			OnColumnChanged(column, null);
		}
			
		/// <summary>
		/// Raises the <see cref="PortTypeEnum.ColumnChanging"/> event.
		/// </summary>
		/// <param name="column">The column being changed.</param>
		/// <param name="value">The new value of the field that is changing.</param>
		public void OnColumnChanging(PortTypeEnumColumn column, object value)
		{
			// A tracked entity that is not newly added is dropped from the entity manager on its
			// first edit when change tracking is off, so a shared cached instance is not altered
			// for other users.
			if(this.IsEntityTracked && EntityState != EntityState.Added && !EntityManager.TrackChangedEntities)
			{
				EntityManager.StopTracking(EntityTrackingKey);
			}
			if(!SuppressEntityEvents)
			{
				// Copying the delegate first keeps a handler removed on another thread from
				// causing a null call between the check and the invoke.
				PortTypeEnumEventHandler handler = ColumnChanging;
				if(handler != null)
					handler(this, new PortTypeEnumEventArgs(column, value));
			}
		}
		
		/// <summary>
		/// Raises the <see cref="PortTypeEnum.ColumnChanged"/> event.
		/// </summary>
		/// <param name="column">The column that changed.</param>
		/// <param name="value">The new value of the field that is changing.</param>
		public void OnColumnChanged(PortTypeEnumColumn column, object value)
		{			
			if(!SuppressEntityEvents)
			{
				PortTypeEnumEventHandler handler = ColumnChanged;
				if(handler != null)
					handler(this, new PortTypeEnumEventArgs(column, value));
					
				// now notify the parent list that this object has changed
				OnEntityChanged();
			}
		}
		#endregion Events Triggers

		#region Entity Properties
		/// <summary>
		/// Gets or sets the PortTypeID property.
		/// </summary>
		/// <value>This type is <see cref="System.Int32"/>.</value>
		[ReadOnlyAttribute(false)]
		[DescriptionAttribute("")]
		[BindableAttribute(true)]
        [DataObjectField(true, true, false)]
		public virtual System.Int32 PortTypeID
		{
			get
			{
				return entityData.PortTypeID;
			}
			set
			{
				// Assigning the current value returns early, so no events fire and the state stays
				// Unchanged.
				if(entityData.PortTypeID == value)
				 	return;
				
				
				OnColumnChanging(PortTypeEnumColumn.PortTypeID, this.entityData.PortTypeID);
				entityData.PortTypeID = value;
				// Keeps the primary key object in step with the data; the EntityId getter creates
				// the key on first use.
				this.EntityId.PortTypeID = value;
				// Added and Deleted states are kept; only an Unchanged entity moves to Changed.
				if(this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;			
				OnColumnChanged(PortTypeEnumColumn.PortTypeID, this.entityData.PortTypeID);
				OnPropertyChanged("PortTypeID");
			}
		}

		/// <summary>
		/// Gets or sets the Name property.
		/// </summary>
		/// <value>This type is <see cref="System.String"/>. The maximum length is 50 characters.</value>
		[DescriptionAttribute("")]
		[BindableAttribute(true)]
        [DataObjectField(false, false, false, 50)]
		public virtual System.String Name
		{
			get
			{
				return entityData.Name;
			}
			set
			{
				if(entityData.Name == value)
				 	return;
				
				
				OnColumnChanging(PortTypeEnumColumn.Name, this.entityData.Name);
				entityData.Name = value;
				if(this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;			
				OnColumnChanged(PortTypeEnumColumn.Name, this.entityData.Name);
				OnPropertyChanged("Name");
			}
		}

		
		/// <summary>
		/// Gets the name of the table that this object is mapped to.
		/// </summary>
		[BrowsableAttribute(false), XmlIgnoreAttribute()]
		public override System.String EntityTableName
		{
			get
			{
				return "PortTypeEnum";
			}
		}
		
		/// <summary>
		/// Gets the name of the columns in this table.
		/// </summary>
		[BrowsableAttribute(false), XmlIgnoreAttribute()]
		public override System.String[] TableColumns
		{
			get
			{
				return new System.String[] {"PortTypeID", "Name"};
			}
		}
		
		/// <summary>
		/// One -> Many
		/// </summary>
		[BindableAttribute(true)]
		public TList<OpenPorts> OpenPortsCollection
		{
			get
			{
				return this.entityData.OpenPortsCollection;
			}
			set
			{
				this.entityData.OpenPortsCollection = value;
			}
		}
		#endregion Entity Properties

		[field: NonSerialized]
		/// <summary>
		/// Occurs when the AddNew method is called.
		/// </summary>
		public event CancelAddNewEventHandler CancelAddNew;

		/// <summary>
		/// Raises the <see cref="PortTypeEnum.CancelAddNew"/> event.
		/// </summary>
		public void OnCancelAddNew()
		{
			if(!SuppressEntityEvents)
			{
				CancelAddNewEventHandler handler = CancelAddNew;
				if(handler != null)
					handler(this, System.EventArgs.Empty);
			}
		}
		#region IEditableObject Members

		/// <summary>
		/// Begin an edit on an object.
		/// </summary>
		void IEditableObject.BeginEdit()
		{
			// does not support multi-level undo
			if(!inTxn)
			{
				// A second BeginEdit while an edit is open is ignored, so CancelEdit always
				// returns to the state at the first BeginEdit.
				backupData = entityData.Clone() as PortTypeEnumEntityData;
				inTxn = true; 
			}
		}

		/// <summary>
		/// Discards changes since the last BeginEdit call.
		/// </summary>
		void IEditableObject.CancelEdit()
		{
			if(inTxn)
			{
				this.entityData = backupData;
				backupData = null;
				inTxn = false; 
				
				// An item created through the binding list's AddNew and then cancelled is removed
				// from its parent list again.
				if(this.bindingIsNew)
				{
					if(parentCollection != null)
						parentCollection.Remove(this as PortTypeEnum);
				}
			}
		}

		/// <summary>
		/// Pushes changes since the last BeginEdit or IBindingList.AddNew call into the underlying object.
		/// </summary>
		void IEditableObject.EndEdit()
		{
			if(inTxn)
			{
				backupData = null;
				
				// EndEdit with no changes leaves the state alone; a dirty new binding item becomes
				// Added.
				if(IsDirty)
				{
					if(this.bindingIsNew)
					{
						this.EntityState = EntityState.Added;
						this.bindingIsNew = false;
					}
					else
						if(this.EntityState == EntityState.Unchanged)
							this.EntityState = EntityState.Changed;
				}
					
				// Cleared even when nothing changed, so a later CancelEdit no longer removes the
				// item from its list.
				this.bindingIsNew = false;
				inTxn = false; 
			}
		}	
		#endregion
		
		#region Parent Property
		/// <summary>
		/// Gets a reference to the parent collection, if present
		/// </summary>
		[XmlIgnoreAttribute()]
		[BrowsableAttribute(false)]
		public override object ParentCollection
		{
			get { return parentCollection; }
			set { parentCollection = value as TList<PortTypeEnum>; }
		}
		#endregion
		
		#region Parent
		private void OnEntityChanged()
		{
			if(!SuppressEntityEvents)
			{
				// The parent list is not notified during an open edit, which keeps it from
				// reacting to half-finished edits.
				if(!inTxn && parentCollection != null)	
					parentCollection.EntityChanged(this as PortTypeEnum);
			}
		}
		#endregion

		#region CancelChanges
		/// <summary>
		/// Discards the current edit and restores the original values.
		/// </summary>
		public override void CancelChanges()
		{
			((IEditableObject) this).CancelEdit();
			
			// If AcceptChanges has never run, _originalData is null and the current data is kept.
			if (this._originalData == null)
				return;
			this.entityData = null;
			this.entityData = this._originalData.Clone() as PortTypeEnumEntityData;
		}
		#endregion

		#region IEntity Implementation		
		#region AcceptChanges
		/// <summary>
		/// Accepts the changes made to this object.
		/// </summary>
		/// <remarks>
		///<para>
		/// When overridden in a derived class, copies the current values to the original values and sets the row state to Unchanged.
		/// </para>
		/// </remarks>
		public override void AcceptChanges()
		{
			base.AcceptChanges();
			
			this._originalData = null;
			// Takes a fresh snapshot so later IsPropertyChanged and HasDataChanged calls compare
			// against the accepted values.
			this._originalData = this.entityData.Clone() as PortTypeEnumEntityData;
		}
		#endregion
		
		#region IsPropertyChanged
		/// <summary>
		/// Determines whether the specified property is different from the original "fetched" version. 
		/// </summary>
		public bool IsPropertyChanged(PortTypeEnumColumn column)
		{
			bool _isChanged = false;
			
			switch(column)
			{
				case PortTypeEnumColumn.PortTypeID:
					// Like HasDataChanged, this reads _originalData, which is null until
					// AcceptChanges has been called.
					_isChanged = !(this.entityData.PortTypeID == this._originalData.PortTypeID);
					break;
				case PortTypeEnumColumn.Name:
					_isChanged = !(this.entityData.Name == this._originalData.Name);
					break;
			}
			return _isChanged;
		}
		#endregion
		
		#region HasDataChanged
		/// <summary>
		/// Determines whether the specified object contains changed or unsaved property values.
		/// </summary>
		public bool HasDataChanged()
		{
			return 
				false || (this.entityData.PortTypeID != this._originalData.PortTypeID)
				||(this.entityData.Name != this._originalData.Name);
		}
		#endregion
		#endregion
		
		#region Copy Methods
		/// <summary>
		/// Creates a new <see cref="PortTypeEnum"/> object with the same values as the current object.
		/// </summary>
		/// <returns>A new object, with the same values as the current object</returns>
		public virtual PortTypeEnum Copy()
		{
			// Assigning through the properties raises change events on the new object;
			// AcceptChanges then marks it as its own baseline.
			PortTypeEnum copy = new PortTypeEnum();
			copy.PortTypeID = this.PortTypeID;
			copy.Name = this.Name;
			// The copy does not take OpenPortsCollection; only the columns are copied.
			copy.AcceptChanges();
			return copy;
		}
		
		/// <summary>
		/// Creates a clone of this object.
		/// </summary>
		/// <returns>
		/// A new object, typed as "object", that is a Copy of this instance.
		/// </returns>
		public object Clone()
		{
			return this.Copy();
		}
		
		/// <summary>
		///  Returns a clone, deep copy, of an object passed.
		/// </summary>
		/// <returns>
		/// A new object, deep copy, of the object passed.
		/// </returns>
		public static object MakeCopyOf(object x)
		{
			if (x is ICloneable)
				return ((ICloneable) x).Clone();
			throw new System.NotSupportedException(
				"Object Does Not Implement the ICloneable Interface.");
		}
		
		/// <summary>
		/// Creates a detached deep copy object with copies of all child Collection objects, if loaded.
		/// </summary>
		/// <returns>PortTypeEnum</returns>
		public virtual PortTypeEnum DeepCopy()
		{
			return EntityHelper.Clone<PortTypeEnum>(this as PortTypeEnum);
		}
		#endregion
			
		#region CompareSettings
		/// <summary>
		/// Compares the settings of two PortTypeEnum objects.
		/// </summary>
		/// <param name="toObject">The object to compare to.</param>
		/// <returns>True if objects are the same, false if they are different.</returns>
		public virtual bool CompareSettings(PortTypeEnumBase toObject)
		{
			if(toObject == null)
				return false;
			// Calls the static two-argument overload below, which compares values, not
			// object.Equals.
			return PortTypeEnumBase.Equals(this, toObject);
		}
		
		/// <summary>
		/// Returns a value indicating whether two PortTypeEnum objects are equal.
		/// </summary>
		/// <param name="Object1">The first object to compare.</param>
		/// <param name="Object2">The second object to compare.</param>
		/// <returns>True if the objects are equal, false otherwise.</returns>
		public static bool Equals(PortTypeEnumBase Object1, PortTypeEnumBase Object2)
		{
			// if both null, then return true
			if (Object1 == null && Object2 == null)
			{
				return true;
			}
			// if one is null and one contains a value, return false
			else if (Object1 == null ^ Object2 == null)
			{
				return false;
			}

			bool equal = true;
			if(Object1.PortTypeID != Object2.PortTypeID)
			{
				equal = false;
			}
			if(Object1.Name != Object2.Name)
			{
				equal = false;
			}
			return equal;
		}
		#endregion
		
		#region CompareTo
		/// <summary>
		/// Ordering of port type entries is not supported.
		/// </summary>
		/// <param name="obj">An object to compare with this instance.</param>
		/// <returns>Never returns; always throws.</returns>
		public virtual int CompareTo(object obj)
		{
			// Sorting a list of these with the default comparer throws; use PortTypeEnumComparer
			// with a chosen column instead.
			throw new System.NotSupportedException();
		}
		#endregion
		
		#region ISite Members
		/// <summary>
		/// Gets or sets the site of this component.
		/// </summary>
		/// <value></value>
		[BrowsableAttribute(false), SoapIgnoreAttribute(), XmlIgnoreAttribute()]
		public ISite Site
		{
			get
			{
				return this._site;
			}
			set
			{
				this._site = value;
			}
		}
		#endregion ISite Members

		#region IDisposable Members
		[field: NonSerialized]
		/// <summary>
		/// Occurs when this object is disposed.
		/// </summary>
		public event EventHandler Disposed;

		/// <summary>
		/// Releases all resources used by this <see cref="PortTypeEnumBase"/>.
		/// </summary>
		public void Dispose()
		{
			// Drops the list reference before raising Disposed so the disposed entity no longer
			// calls back into its list.
			this.parentCollection = null;
			
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		/// <summary>
		/// Releases all resources used by this <see cref="PortTypeEnumBase"/>.
		/// </summary>
		/// <param name="disposing">If true, raises the <see cref="Disposed"/> event.</param>
		protected virtual void Dispose(bool disposing)
		{
			if(disposing)
			{ 
				EventHandler handler = Disposed;
				if (handler != null)
					handler(this, EventArgs.Empty);
			}
		}
		#endregion
		
		#region EntityId Property
		/// <summary>
		/// Gets the Id (PK) for this PortTypeEnum.
		/// </summary>
		/// <value>An object of type <see cref="PortTypeEnumKey"/> that represents the Id (PK).</value>
        [XmlIgnore]
		public PortTypeEnumKey EntityId
		{
			get
			{
				// Created lazily and tied to this entity, so setting the key's PortTypeID also
				// updates this entity.
				if(_entityId == null)
				{
					_entityId = new PortTypeEnumKey(this);
				}
				return _entityId;
			}
			
			set {if(value != null)value.Entity = this; _entityId = value;}
		}
		#endregion

		#region Source Identifier
		/// <summary>
		/// Gets the Source Identifier for this Entity.
		/// </summary>
		/// <value>A string value representing the source identifier.</value>
        [XmlIgnore]
		public override string EntityTrackingKey
		{
			get
			{
				// Cached on first read, so a later PortTypeID change does not alter the key; for
				// example, ID 7 gives "PortTypeEnum7".
				if(entityTrackingKey == null)
					entityTrackingKey = "PortTypeEnum" + this.PortTypeID.ToString();
				return entityTrackingKey;
			}
			
			// A null value is ignored, keeping the existing key.
			set {if(value != null) entityTrackingKey = value;}
		}
		#endregion

		#region Object Overrides
		/// <summary>
		/// Represents the <see cref="PortTypeEnum"/> object's data elements as a string.
		/// </summary>
		public override string ToString()
		{
			// The format string lists the type name first, then each field on its own line.
			return string.Format(CultureInfo.InvariantCulture,  "{3}{2}- PortTypeID: {0}{2}- Name: {1}{2}", this.PortTypeID, this.Name, Environment.NewLine, this.GetType());
		}
		#endregion
		
        #region AddValidationRules
        /// <summary>
        /// Adds validation rules for this object.		
        /// </summary>
        protected override void AddValidationRules()
        {
		
            // These rules cover only Name; PortTypeID is not validated here.
            this.ValidationRules.AddRule(CommonRules.NotNull, "Name");
            this.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Name", 50));
        }
        #endregion
        
        #region PortTypeEnumEntityData class
        /// <summary>
        /// Strongly-Typed PortTypeEnum Entity Binding Data Structure that will be used in
        /// updating the underlying data store.
        /// </summary>
        [Serializable]
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        protected internal class PortTypeEnumEntityData : ICloneable
        {
			public System.Int32 PortTypeID;
			/// <summary>
			/// Starts empty, not null, so a new entity passes the NotNull rule on Name.
			/// </summary>
			public System.String Name = string.Empty;
            private TList<OpenPorts> openPortsPortTypeEnumID;
            public object Clone()
            {
                // The clone shares the child collection, so an undo or an accepted snapshot
                // keeps the OpenPorts list.
                PortTypeEnumEntityData clone = new PortTypeEnumEntityData();
				clone.PortTypeID = this.PortTypeID;
				clone.Name = this.Name;
				clone.openPortsPortTypeEnumID = this.openPortsPortTypeEnumID;
                return clone;
            }
            /// <summary>
            /// One -> Many
            /// </summary>
            public TList<OpenPorts> OpenPortsCollection
            {
                get
                {
                    // Created on first access, so callers always get a non-null list.
                    if(openPortsPortTypeEnumID == null)
                        openPortsPortTypeEnumID = new TList<OpenPorts>();
                    return openPortsPortTypeEnumID;
                }
                set { openPortsPortTypeEnumID = value; }
            }

        }
        #endregion

		/// <summary>
		/// Represents the method that handles the <see cref="CancelAddNew"/> event.
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);

	}
	#endregion
}
