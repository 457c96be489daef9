#region Using Directives
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Xml.Serialization;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Entities.Validation;
#endregion

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// This type supports the framework's infrastructure and is not intended to be used directly from your code.
	/// This class is used as a base class for the SweepSettings type.
	/// </summary>
	[Serializable]
	[DataObject]
	[CLSCompliant(true)]
	public abstract class SweepSettingsBase : EntityBase, IEntityId<SweepSettingsKey>,  IEntity, IComparable, ICloneable, IEditableObject, IComponent, IDisposable, INotifyPropertyChanged
	{
		#region Variable Declarations
		/// <summary>
		/// Holds the current field values; every property reads and writes here, and CancelEdit,
		/// CancelChanges and the constructors replace the whole object.
		/// </summary>
		private SweepSettings.SweepSettingsEntityData entityData;
		/// <summary>
		/// Hold the original data from database
		/// </summary>
		private SweepSettings.SweepSettingsEntityData _originalData;
		/// <summary>
		/// Hold the previous version of entity while it is being edited
		/// </summary>
		private SweepSettings.SweepSettingsEntityData backupData;
		/// <summary>
		/// Hold the key that indicates whether this object is already tracked by the EntityManager.
		/// </summary>
		private string entityTrackingKey;
		/// <summary>
		/// Hold a reference to the parent EntityList this object is a child of.
		/// </summary>
		[NonSerialized]
		private TList<SweepSettings> parentCollection;
		
		/// <summary>
		/// Whether entity is in edit mode
		/// </summary>
		private bool inTxn;
		/// <summary>
		/// Only stored and returned through Site; nothing in this class reads it.
		/// </summary>
		private System.ComponentModel.ISite _site;
		/// <summary>
		/// Created lazily by EntityId and kept in step with PrimKey by that property's setter.
		/// </summary>
		private SweepSettingsKey _entityId;
		#endregion


#region Events
		/// <summary>
		/// Represents the method that will handle the <see cref="SweepSettings.ColumnChanging"/> event.
		/// </summary>
		[field:NonSerializedAttribute()]
		public event SweepSettingsEventHandler ColumnChanging;
		/// <summary>
		/// Represents the method that will handle the <see cref="SweepSettings.ColumnChanged"/> event.
		/// </summary>
		[field:NonSerializedAttribute()]
		public event SweepSettingsEventHandler ColumnChanged;

#endregion	

#region Constructors

#region SweepSettingsBase()
		/// <summary>
		/// Initializes a new instance of the <see cref="SweepSettingsBase"/> class.
		/// </summary>
		public SweepSettingsBase()
		{
			// A new entity starts with the defaults set in SweepSettingsEntityData, such as "-1"
			// for the address strings and -1 for IPv6Prefix.
			this.entityData = new SweepSettings.SweepSettingsEntityData();
			this.backupData = null;
		}
#endregion

#region SweepSettingsBase(...)
		/// <summary>
		/// Initializes a new instance of the <see cref="SweepSettingsBase"/> class.
		/// </summary>
		public SweepSettingsBase(System.Byte[] sweepSettingsSwpRanIPStartInt, System.String sweepSettingsSwpRanIPStart, System.String sweepSettingsSwpRanIPEnd, System.String sweepSettingsSwpRanIPMask, System.String sweepSettingsSwpDnsName, System.String sweepSettingsSwpComment, System.Int32 sweepSettingsIPv6Prefix)
		{
			this.entityData = new SweepSettings.SweepSettingsEntityData();
			this.backupData = null;

			// The values are assigned through the properties rather than the fields, so each one
			// raises the change events and the property notification.
			SwpRanIPStartInt = sweepSettingsSwpRanIPStartInt;
			SwpRanIPStart = sweepSettingsSwpRanIPStart;
			SwpRanIPEnd = sweepSettingsSwpRanIPEnd;
			SwpRanIPMask = sweepSettingsSwpRanIPMask;
			SwpDnsName = sweepSettingsSwpDnsName;
			SwpComment = sweepSettingsSwpComment;
			IPv6Prefix = sweepSettingsIPv6Prefix;
		}
#endregion

#endregion Constructors

#region Factory Methods
#region CreateSweepSettings
	/// <summary>
	/// Creates a new <see cref="SweepSettings"/> object.
	/// </summary>
	/// <param name="sweepSettingsSwpRanIPStartInt">A <see cref="T:System.Byte"/> instance.</param>
	/// <param name="sweepSettingsSwpRanIPStart">A <see cref="T:System.String"/> instance.</param>
	/// <param name="sweepSettingsSwpRanIPEnd">A <see cref="T:System.String"/> instance.</param>
	/// <param name="sweepSettingsSwpRanIPMask">A <see cref="T:System.String"/> instance.</param>
	/// <param name="sweepSettingsSwpDnsName">A <see cref="T:System.String"/> instance.</param>
	/// <param name="sweepSettingsSwpComment">A <see cref="T:System.String"/> instance.</param>
	/// <param name="sweepSettingsIPv6Prefix">A <see cref="T:System.Int32"/> instance.</param>
	/// <returns>A new <see cref="SweepSettings"/> instance.</returns>
	public static SweepSettings CreateSweepSettings(System.Byte[] sweepSettingsSwpRanIPStartInt, System.String sweepSettingsSwpRanIPStart, System.String sweepSettingsSwpRanIPEnd, System.String sweepSettingsSwpRanIPMask, System.String sweepSettingsSwpDnsName, System.String sweepSettingsSwpComment, System.Int32 sweepSettingsIPv6Prefix)
	{
		// The factory goes through the parameterless constructor and the property setters, so the
		// new object raises the same events as one filled by the other constructor.
		SweepSettings newSweepSettings = new SweepSettings();
		newSweepSettings.SwpRanIPStartInt = sweepSettingsSwpRanIPStartInt;
		newSweepSettings.SwpRanIPStart = sweepSettingsSwpRanIPStart;
		newSweepSettings.SwpRanIPEnd = sweepSettingsSwpRanIPEnd;
		newSweepSettings.SwpRanIPMask = sweepSettingsSwpRanIPMask;
		newSweepSettings.SwpDnsName = sweepSettingsSwpDnsName;
		newSweepSettings.SwpComment = sweepSettingsSwpComment;
		newSweepSettings.IPv6Prefix = sweepSettingsIPv6Prefix;
		return newSweepSettings;
	}
#endregion

#endregion  Factory Methods
	
#region Override Methods

		/// <summary>
		/// Called when a column is changing.
		/// </summary>
		/// <param name="column">Indicates which <see cref="SweepSettingsColumn"/> value.</param>
		public void OnColumnChanging(SweepSettingsColumn column)
		{
			// Passes a null value, so handlers cannot tell the old value from an explicit null.
			OnColumnChanging(column, null);
		}
		
		/// <summary>
		/// Called when a column has changed.
		/// Fire the 'ColumnChanged' event if the object is not in edit mode.
		/// </summary>
		/// <param name="column">Indicates which <see cref="SweepSettingsColumn"/> value.</param>
		public void OnColumnChanged(SweepSettingsColumn column)
		{
			OnColumnChanged(column, null);
		}
		
		/// <summary>
		/// Called when a column is changing.
		/// </summary>
		/// <param name="column">Indicates which <see cref="SweepSettingsColumn"/> value.</param>
		/// <param name="value">value being passed to the database</param>
		public void OnColumnChanging(SweepSettingsColumn column, object value)
		{
			// TrackChangedEntities is an expensive operation. Therefore, most of the time
			// Entity is cached and no longer relevant if TrackChangedEntities is turned off.
			// Moreover, there are scenarios where TrackChangedEntities is turned on for a brief 
			// period only.
			//
			// If the app doesn't need entity tracking at all, it can just have TrackChangedEntities
			// set as false. This can inoculate us from application code not written with knowledge of
			// the underlying framework and which may not call EndEdit.
			//
			if (this.IsEntityTracked &&
				this.EntityState != DiscoveryDb.Entities.EntityState.Added &&
				EntityManager.TrackChangedEntities == false)
			{
				// Stops tracking an already tracked entity that is not Added once global change
				// tracking is off, so the EntityManager cache does not hold an entity that is
				// being changed.
				EntityManager.StopTracking(EntityTrackingKey);
			}

			// 
			// Only raise the event if entity events are not suppressed.
			//
			if (!SuppressEntityEvents)
			{
				// The handler is copied to a local first, so an unsubscribe on another thread
				// between the null check and the call cannot cause a null reference.
				SweepSettingsEventHandler handler = ColumnChanging;
				if(handler!=null)
				{
					handler(this, new SweepSettingsEventArgs(column, value));
				}
			}
		}
		/// <summary>
		/// Called when a column has changed.
		/// Fire the 'ColumnChanged' event if the object is not in edit mode.
		/// </summary>
		/// <param name="column">Indicates which <see cref="SweepSettingsColumn"/> value.</param>
		/// <param name="value">value being passed to the database</param>
		public void OnColumnChanged(SweepSettingsColumn column, object value)
		{
			// 
			// Only raise the event if entity events are not suppressed.
			//
			if (!SuppressEntityEvents)
			{
				SweepSettingsEventHandler handler = ColumnChanged;
				if(handler!=null)
				{
					handler(this, new SweepSettingsEventArgs(column, value));
				}

				// Runs only when events are not suppressed; OnEntityChanged also does nothing
				// while an edit is in progress.
				OnEntityChanged();  // notify collection of changes
			}
		}
#endregion

#region Properties
#region PrimKey

		[System.ComponentModel.ReadOnly(false)]
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Bindable(System.ComponentModel.BindableSupport.Yes)]
		[System.ComponentModel.DataObjectField(true, true, false)]
		public virtual System.Int32 PrimKey
		{
			get
			{
				return this.entityData.PrimKey;
			}

			set
			{
				// Setting the same value again returns early, so no events fire and EntityState
				// stays as it is.
				if(this.entityData.PrimKey == value)
				{
					return;
				}
				// The value passed to ColumnChanging is the old value; ColumnChanged receives the
				// new one.
				this.OnColumnChanging(SweepSettingsColumn.PrimKey, this.entityData.PrimKey);
				this.entityData.PrimKey = value;
				// Keeps the cached key object in step with the entity. EntityId creates the key
				// here if it does not exist yet.
				this.EntityId.PrimKey = value;
				// Only Unchanged moves to Changed; an Added or Deleted state is left as it is, so
				// a new row is still inserted.
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				this.OnColumnChanged(SweepSettingsColumn.PrimKey, this.entityData.PrimKey);
				this.OnPropertyChanged("PrimKey");
			}
		}

#endregion
#region SwpRanIPStartInt

		[System.ComponentModel.Description("")]
		[System.ComponentModel.Bindable(System.ComponentModel.BindableSupport.Yes)]
		[System.ComponentModel.DataObjectField(false, false, false)]
		public virtual System.Byte[] SwpRanIPStartInt
		{
			get
			{
				return this.entityData.SwpRanIPStartInt;
			}

			set
			{
				// Arrays are compared by reference, so a new array with equal contents still
				// counts as a change and raises the events.
				if(this.entityData.SwpRanIPStartInt == value)
				{
					return;
				}
				this.OnColumnChanging(SweepSettingsColumn.SwpRanIPStartInt, this.entityData.SwpRanIPStartInt);
				this.entityData.SwpRanIPStartInt = value;
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				this.OnColumnChanged(SweepSettingsColumn.SwpRanIPStartInt, this.entityData.SwpRanIPStartInt);
				this.OnPropertyChanged("SwpRanIPStartInt");
			}
		}

#endregion
#region SwpRanIPStart

		[System.ComponentModel.Description("")]
		[System.ComponentModel.Bindable(System.ComponentModel.BindableSupport.Yes)]
		[System.ComponentModel.DataObjectField(false, false, false, 39)]
		public virtual System.String SwpRanIPStart
		{
			get
			{
				return this.entityData.SwpRanIPStart;
			}

			set
			{
				if(this.entityData.SwpRanIPStart == value)
				{
					return;
				}
				this.OnColumnChanging(SweepSettingsColumn.SwpRanIPStart, this.entityData.SwpRanIPStart);
				this.entityData.SwpRanIPStart = value;
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				this.OnColumnChanged(SweepSettingsColumn.SwpRanIPStart, this.entityData.SwpRanIPStart);
				this.OnPropertyChanged("SwpRanIPStart");
			}
		}

#endregion
#region SwpRanIPEnd

		[System.ComponentModel.Description("")]
		[System.ComponentModel.Bindable(System.ComponentModel.BindableSupport.Yes)]
		[System.ComponentModel.DataObjectField(false, false, false, 39)]
		public virtual System.String SwpRanIPEnd
		{
			get
			{
				return this.entityData.SwpRanIPEnd;
			}

			set
			{
				if(this.entityData.SwpRanIPEnd == value)
				{
					return;
				}
				this.OnColumnChanging(SweepSettingsColumn.SwpRanIPEnd, this.entityData.SwpRanIPEnd);
				this.entityData.SwpRanIPEnd = value;
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				this.OnColumnChanged(SweepSettingsColumn.SwpRanIPEnd, this.entityData.SwpRanIPEnd);
				this.OnPropertyChanged("SwpRanIPEnd");
			}
		}

#endregion
#region SwpRanIPMask

		/// <summary>
		/// The length of 15 matches the MaxLength validation rule for this field.
		/// </summary>
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Bindable(System.ComponentModel.BindableSupport.Yes)]
		[System.ComponentModel.DataObjectField(false, false, false, 15)]
		public virtual System.String SwpRanIPMask
		{
			get
			{
				return this.entityData.SwpRanIPMask;
			}

			set
			{
				if(this.entityData.SwpRanIPMask == value)
				{
					return;
				}
				this.OnColumnChanging(SweepSettingsColumn.SwpRanIPMask, this.entityData.SwpRanIPMask);
				this.entityData.SwpRanIPMask = value;
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				this.OnColumnChanged(SweepSettingsColumn.SwpRanIPMask, this.entityData.SwpRanIPMask);
				this.OnPropertyChanged("SwpRanIPMask");
			}
		}

#endregion
#region SwpDnsName

		[System.ComponentModel.Description("")]
		[System.ComponentModel.Bindable(System.ComponentModel.BindableSupport.Yes)]
		[System.ComponentModel.DataObjectField(false, false, false, 255)]
		public virtual System.String SwpDnsName
		{
			get
			{
				return this.entityData.SwpDnsName;
			}

			set
			{
				if(this.entityData.SwpDnsName == value)
				{
					return;
				}
				this.OnColumnChanging(SweepSettingsColumn.SwpDnsName, this.entityData.SwpDnsName);
				this.entityData.SwpDnsName = value;
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				this.OnColumnChanged(SweepSettingsColumn.SwpDnsName, this.entityData.SwpDnsName);
				this.OnPropertyChanged("SwpDnsName");
			}
		}

#endregion
#region SwpComment

		[System.ComponentModel.Description("")]
		[System.ComponentModel.Bindable(System.ComponentModel.BindableSupport.Yes)]
		[System.ComponentModel.DataObjectField(false, false, false, 255)]
		public virtual System.String SwpComment
		{
			get
			{
				return this.entityData.SwpComment;
			}

			set
			{
				if(this.entityData.SwpComment == value)
				{
					return;
				}
				this.OnColumnChanging(SweepSettingsColumn.SwpComment, this.entityData.SwpComment);
				this.entityData.SwpComment = value;
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				this.OnColumnChanged(SweepSettingsColumn.SwpComment, this.entityData.SwpComment);
				this.OnPropertyChanged("SwpComment");
			}
		}

#endregion
#region IPv6Prefix

		/// <summary>
		/// Not nullable and has no validation rule; new entities default to -1.
		/// </summary>
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Bindable(System.ComponentModel.BindableSupport.Yes)]
		[System.ComponentModel.DataObjectField(false, false, false)]
		public virtual System.Int32 IPv6Prefix
		{
			get
			{
				return this.entityData.IPv6Prefix;
			}

			set
			{
				if(this.entityData.IPv6Prefix == value)
				{
					return;
				}
				this.OnColumnChanging(SweepSettingsColumn.IPv6Prefix, this.entityData.IPv6Prefix);
				this.entityData.IPv6Prefix = value;
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				this.OnColumnChanged(SweepSettingsColumn.IPv6Prefix, this.entityData.IPv6Prefix);
				this.OnPropertyChanged("IPv6Prefix");
			}
		}

#endregion
#region Source

		/// <summary>
		/// Gets the name of the table 
		/// associated with this value
		/// </summary>
		[Browsable(false), XmlIgnore]
		public override System.String EntityTableName
		{
			get
			{
				return "SweepSettings";
			}
		}

		/// <summary>
		/// Gets the table columns included for insert/update context.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public override System.String[] TableColumns
		{
			get
			{
				// These names must match the property names and the column enum. A new array is
				// returned on every call, so a caller cannot change the shared list.
				return new string[]{"PrimKey", "SwpRanIPStartInt", "SwpRanIPStart", "SwpRanIPEnd", "SwpRanIPMask", "SwpDnsName", "SwpComment", "IPv6Prefix"};
			}
		}
#endregion
#endregion

#region Private Members

		/// <summary>
		/// A TList of MethodSettingsSweepSettings items
		/// </summary>
		[Bindable(BindableSupport.Yes)]
		public TList<MethodSettingsSweepSettings> MethodSettingsSweepSettingsCollection
		{
			// Goes through entityData, so CancelEdit or CancelChanges can replace the child list
			// along with the field values.
			get { return this.entityData.MethodSettingsSweepSettingsCollection; }
			set { this.entityData.MethodSettingsSweepSettingsCollection = value; }
		}


#endregion Private Members

#region Methods

#region Source Implementation

		/// <summary>
		/// Event is raised when adding a new row is cancelled.
		/// </summary>
		[field:NonSerializedAttribute()]
		public event CancelAddNewEventHandler CancelAddNew;

		/// <summary>
		/// Called when [cancel add new].
		/// </summary>
		public void OnCancelAddNew()
		{
			if (!SuppressEntityEvents)
			{
				CancelAddNewEventHandler handler = CancelAddNew;
				if(handler!=null)
				{
					handler(this,EventArgs.Empty);
				}
			}
		}
		#endregion

#region IEditableObject Members

		void System.ComponentModel.IEditableObject.BeginEdit()
		{
			// A second BeginEdit call while an edit is open keeps the first backup, so CancelEdit
			// always restores the state from when the edit began.
			if (!this.inTxn)
			{
				// The clone is shallow, so the SwpRanIPStartInt array and the child collection
				// are shared with the live data.
				this.backupData = this.entityData.Clone() as SweepSettings.SweepSettingsEntityData;
				this.inTxn = true;
			}
		}

		void System.ComponentModel.IEditableObject.CancelEdit()
		{
			if (this.inTxn)
			{
				// Restores the snapshot, which refers to the same child collection as the live
				// data did when the edit began.
				this.entityData = this.backupData;
				this.backupData = null;
				this.inTxn = false;
				
				// A row that data binding added and then cancelled is taken back out of its parent
				// list.
				if(this.bindingIsNew && this.parentCollection != null)
				{
					this.parentCollection.Remove((SweepSettings)this);
				}			
			}
		}

		void System.ComponentModel.IEditableObject.EndEdit()
		{
			if (this.inTxn)
			{
				this.backupData = null;

				// A binding-new row becomes Added only if it was actually changed; otherwise its
				// state stays as it was.
				if (this.IsDirty)
				{
					if (this.bindingIsNew)
					{
						this.EntityState = EntityState.Added;
						this.bindingIsNew = false;
					}
					else if (this.EntityState == EntityState.Unchanged)
					{
						this.EntityState = EntityState.Changed;
					}
				}

				// Cleared whether or not the row was dirty, so a later CancelEdit does not remove
				// it from the collection.
				this.bindingIsNew = false;
				this.inTxn = false;
			}
		}

#endregion

#region Parent Collection
		/// <summary>
		/// Gets or sets the reference to the parent collection entity for entity
		/// changed notification.
		/// </summary>
		[XmlIgnore]
		[Browsable(false)]
		public override object ParentCollection
		{
			get { return this.parentCollection; }
			// Any object that is not a TList<SweepSettings> is stored as null.
			set { this.parentCollection = value as TList<SweepSettings>; }
		}

		/// <summary>
		/// Notifies the parent collection and also the object data source that an entity has changed.
		/// </summary>
		/// <remarks>
		/// This method is used internally and you should not need to call it from your code.
		/// </remarks>
		private void OnEntityChanged()
		{
			// Change notice to the collection waits until the edit ends.
			if (!this.SuppressEntityEvents && !this.inTxn && this.parentCollection != null)
			{
				this.parentCollection.EntityChanged(this as SweepSettings);
			}
		}
#endregion
		/// <summary>
		/// You can make changes to data, then roll back the changes by calling <see cref="CancelChanges"/>
		/// any time before you call <see cref="AcceptChanges"/>, which ends the edit. Once changes are cancelled, you
		/// cannot restore them. This method resets data to the state it was directly after calling <see cref="AcceptChanges"/>.
		/// </summary>
		/// <remarks>
		/// </remarks>
		/// <seealso cref="AcceptChanges"/>
		public override void CancelChanges()
		{
			((IEditableObject)this).CancelEdit();

			// If AcceptChanges has never run, _originalData is null and the current data is kept.
			if (this._originalData != null)
			{
				this.entityData = null;
				this.entityData = _originalData.Clone() as SweepSettings.SweepSettingsEntityData;
			}
		}

		/// <summary>
		/// Resets <see cref="Entity.EntityState"/> to <c>Unchanged</c>, exits edit mode, and ends the current edit.
		/// </summary>
		public override void AcceptChanges()
		{
			base.AcceptChanges();
			this._originalData = null;
			// Takes the accepted baseline from the current values, as a shallow clone, for
			// CancelChanges and the change checks.
			this._originalData = this.entityData.Clone() as SweepSettings.SweepSettingsEntityData;
		}

		/// <summary>
		/// Determines whether the specified column has changed since it was last accepted.
		/// </summary>
		/// <param name="column">A <see cref="SweepSettingsColumn"/> in the entity.</param>
		/// <returns>
		/// True if the specified column has been changed; otherwise, false.
		/// </returns>
		public bool IsPropertyChanged(SweepSettingsColumn column)
		{
			switch (column)
			{
				case SweepSettingsColumn.PrimKey:
					// Every case reads _originalData, so these comparisons throw if AcceptChanges
					// has never been called.
					return !(this.entityData.PrimKey == this._originalData.PrimKey);
				case SweepSettingsColumn.SwpRanIPStartInt:
					// The arrays are compared by reference, not by content.
					return !(this.entityData.SwpRanIPStartInt == this._originalData.SwpRanIPStartInt);
				case SweepSettingsColumn.SwpRanIPStart:
					return !(this.entityData.SwpRanIPStart == this._originalData.SwpRanIPStart);
				case SweepSettingsColumn.SwpRanIPEnd:
					return !(this.entityData.SwpRanIPEnd == this._originalData.SwpRanIPEnd);
				case SweepSettingsColumn.SwpRanIPMask:
					return !(this.entityData.SwpRanIPMask == this._originalData.SwpRanIPMask);
				case SweepSettingsColumn.SwpDnsName:
					return !(this.entityData.SwpDnsName == this._originalData.SwpDnsName);
				case SweepSettingsColumn.SwpComment:
					return !(this.entityData.SwpComment == this._originalData.SwpComment);
				case SweepSettingsColumn.IPv6Prefix:
					return !(this.entityData.IPv6Prefix == this._originalData.IPv6Prefix);
				default:
					return false;
			}

		}
		/// <summary>
		/// Determines whether the data has changed from its original state.
		/// </summary>
		/// <returns>
		/// True if this instance has changed; otherwise, false.
		/// </returns>
		/// <remarks>
		/// This method DOES NOT recursively determine whether child members are dirty.
		/// </remarks>
		public bool HasDataChanged()
		{
			// Child collections are not compared, and the same null baseline rule as in
			// IsPropertyChanged applies.
			return false
			|| !(this.entityData.PrimKey == this._originalData.PrimKey)
			|| !(this.entityData.SwpRanIPStartInt == this._originalData.SwpRanIPStartInt)
			|| !(this.entityData.SwpRanIPStart == this._originalData.SwpRanIPStart)
			|| !(this.entityData.SwpRanIPEnd == this._originalData.SwpRanIPEnd)
			|| !(this.entityData.SwpRanIPMask == this._originalData.SwpRanIPMask)
			|| !(this.entityData.SwpDnsName == this._originalData.SwpDnsName)
			|| !(this.entityData.SwpComment == this._originalData.SwpComment)
			|| !(this.entityData.IPv6Prefix == this._originalData.IPv6Prefix)
			;
		}
		
		/// <summary>
		/// Creates a shallow copy of this entity.
		/// </summary>
		/// <returns>
		/// A shallow copy of the local entity with its changes accepted.
		/// </returns>
		public virtual SweepSettings Copy()
		{
			SweepSettings copy = new SweepSettings();
	// Copying through the setters raises events on the copy; AcceptChanges then makes it Unchanged
	// with these values as its baseline.
	copy.PrimKey = this.PrimKey;
			// The copy shares the same array instance as the source.
			copy.SwpRanIPStartInt = this.SwpRanIPStartInt;
			copy.SwpRanIPStart = this.SwpRanIPStart;
			copy.SwpRanIPEnd = this.SwpRanIPEnd;
			copy.SwpRanIPMask = this.SwpRanIPMask;
			copy.SwpDnsName = this.SwpDnsName;
			copy.SwpComment = this.SwpComment;
			copy.IPv6Prefix = this.IPv6Prefix;
			copy.AcceptChanges();
			return copy;
		}
		
		#region ICloneable Members
		/// <summary>
		/// Creates a shallow copy of this entity.
		/// </summary>
		/// <returns>
		/// A shallow copy of the local entity.
		/// </returns>
		/// <remarks>See <see cref="Copy()"/> for more details.</remarks>
		public object Clone()
		{
			return this.Copy();
		}
		
		/// <summary>
		/// Returns a copy of the specified object.
		/// </summary>
		/// <param name="x">The x.</param>
		/// <returns>An <see cref="System.Object"/> instance.</returns>
		public static System.Object MakeCopyOf(System.Object x)
		{
			if (x is ICloneable)
			{
				return ((ICloneable)(x)).Clone();
			}
			// Any object that does not implement ICloneable is rejected with this exception.
			throw new System.NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}
		#endregion

		/// <summary>
		/// Creates a "deep" copy of this entity; that is, it also copies the children of this entity,
		/// whether they are one-to-many, lookup, or whatever. If you only need a shallow
		/// copy, call the Copy() method or use the ICloneable interface.
		/// </summary>
		/// <returns>
		/// A deep copy of the original entity is a fully independent second 
		/// entity with its own 'EntityState'.
		/// </returns>
		public virtual SweepSettings DeepCopy()
		{
			return EntityHelper.Clone<SweepSettings>(this as SweepSettings);
		}

		// this is to allow comparison with another entity representing the same
		// information (such as one loaded from a different data source). Use
		// EntityComparer for actual sorting operations and generic collection tasks.
		/// <summary>
		/// Compares the settings of another SweepSettings object with the settings of the current object.
		/// </summary>
		/// <param name="toObject">SweepSettings object to compare against</param>
		/// <returns>Returns True if settings are identical, false if different, or nulls passed</returns>
		public virtual bool CompareSettings(SweepSettingsBase toObject)
		{
			if (toObject == null)
				return false;

			// This resolves to the static overload that compares field by field, not to
			// object.Equals.
			return (Equals(this, toObject));
		}
		
		/// <summary>
		/// Returns true if the specified objects are equivalent; otherwise false.
		/// </summary>
		/// <param name="Object1">The object1.</param>
		/// <param name="Object2">The object2.</param>
		/// <returns>A Boolean value.</returns>
		public static bool Equals(SweepSettingsBase Object1, SweepSettingsBase Object2)
		{
			// Two nulls count as equal; exactly one null counts as not equal.
			if (Object1 == null && Object2 == null)
				return true;
			else if (Object1 == null ^ Object2 == null)
				return false;
				
			bool _equals = true;
			if (Object1.PrimKey != Object2.PrimKey)
				_equals = false;
			// Compared by reference: two equal byte arrays in different instances make the objects
			// unequal.
			if (Object1.SwpRanIPStartInt != Object2.SwpRanIPStartInt)
				_equals = false;
			if (Object1.SwpRanIPStart != Object2.SwpRanIPStart)
				_equals = false;
			if (Object1.SwpRanIPEnd != Object2.SwpRanIPEnd)
				_equals = false;
			if (Object1.SwpRanIPMask != Object2.SwpRanIPMask)
				_equals = false;
			if (Object1.SwpDnsName != Object2.SwpDnsName)
				_equals = false;
			if (Object1.SwpComment != Object2.SwpComment)
				_equals = false;
			if (Object1.IPv6Prefix != Object2.IPv6Prefix)
				_equals = false;

			return _equals;
		}
		#region IComparable Members

		/// <summary>
		/// Compares the current instance with another object of the same type.
		/// </summary>
		/// <param name="obj">An object to compare with this instance.</param>
		/// <returns>
		/// A 32-bit signed integer that indicates the relative order of the objects being compared. 
		/// The return value has these meanings: Value Meaning Less than zero This instance precedes 
		/// <paramref name="obj"/> in the sort order. Zero This instance occurs in the same position 
		/// in the sort order as <paramref name="obj"/>. Greater than zero This instance follows 
		/// <paramref name="obj"/> in the sort order.
		/// </returns>
		/// <exception cref="NotImplementedException">if a CompareTo() method is not implemented.</exception>
		public virtual int CompareTo(Object obj)
		{
			// Sorting a list of these entities with the default comparer throws; use
			// SweepSettingsComparer instead.
			throw new System.NotImplementedException();
		}
		#endregion

#endregion
		#region ISite Members
		/// <summary>
		/// Gets or sets the site.
		/// </summary>
		/// <value></value>
		/// <returns>The <see cref="T:System.ComponentModel.ISite"></see> associated with the <see cref="T:System.ComponentModel.Component"></see>, or null if the <see cref="T:System.ComponentModel.Component"></see> is not encapsulated in an <see cref="T:System.ComponentModel.IContainer"></see>.</returns>
		[XmlIgnore, SoapIgnore, Browsable(false)]
		public System.ComponentModel.ISite Site
		{
			get { return _site; }
			set { _site = value;}
		}
		#endregion

		#region IDisposable Implementation
		/// <summary>
		/// Occurs when the object is disposed of by a call to its Dispose
		/// method. This is useful to know if you are holding onto objects that
		/// use unmanaged resources.
		/// </summary>
		[field:NonSerializedAttribute()]
		public event System.EventHandler Disposed;

		/// <summary>
		/// Releases all resources used by the <see cref="SweepSettingsBase"/> class.
		/// </summary>
		public void Dispose()
		{
			// The parent collection is dropped before the Disposed event fires, so handlers cannot
			// reach it through this entity.
			this.parentCollection = null;
			this.Dispose(true);
			// Take yourself off the Finalization queue
			// to prevent finalization code for this object
			// from executing a second time.
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Releases unmanaged and - optionally - managed resources
		/// </summary>
		/// <param name="disposing">Specifies whether managed objects should be released. Set to true to release managed objects, and set to false to release only unmanaged objects. </param>
		/// <remarks>
		/// This method is called by the public Dispose method with 
		/// the disposing parameter set to true.
		/// 
		/// When the disposing parameter is true, this method raises 
		/// the <see cref="Disposed"/> event.
		/// </remarks>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing == true)
			{
				// Release managed objects here...
				EventHandler disposeHandler = Disposed;
				if (disposeHandler != null) 
					disposeHandler(this, EventArgs.Empty);
			}
		}
		#endregion			

#region IEntityId<SweepSettingsKey> Members
		[XmlIgnore]
		public SweepSettingsKey EntityId
		{
			get 
			{
				// Created on first use from the current PrimKey, and linked back to this entity.
				if (_entityId == null)
					_entityId = new SweepSettingsKey(this);
				
				return _entityId;
			}
			set
			{
				// An assigned key is linked to this entity, so later changes to its PrimKey are
				// written back here.
				if( value != null )
					value.Entity = this;
				_entityId = value;
			}
		}
#endregion

		/// <summary>
		/// Gets the key.
		/// </summary>
		/// <value>The key.</value>
		[XmlIgnore]
		public override string EntityTrackingKey
		{
			get
			{
				// The key is built once and cached; for example, PrimKey 42 gives
				// "SweepSettings42". A later change to PrimKey does not update it.
				if (this.entityTrackingKey == null)
					this.entityTrackingKey = 
		"SweepSettings" + this.PrimKey.ToString();

				return this.entityTrackingKey;
			}
			set
			{
				// Assigning null is ignored, so the cached key cannot be reset this way.
				if (value != null)
					this.entityTrackingKey = value;
			}
		}
		/// <summary>
		/// Provides a friendly display of neccessary information about the current entity.
		/// </summary>
		/// <returns>A <see cref="System.String"/> instance.</returns>
		public override string ToString()
		{
			// Index 9 is the runtime type name and index 8 is the line break, so every field is
			// printed on its own line. The byte array prints only its type name.
			return string.Format(
            CultureInfo.InvariantCulture,
            "{9}{8}- PrimKey: {0}{8}- SwpRanIPStartInt: {1}{8}- SwpRanIPStart: {2}{8}- SwpRanIPEnd: {3}{8}- SwpRanIPMask: {4}{8}- SwpDnsName: {5}{8}- SwpComment: {6}{8}- IPv6Prefix: {7}{8}",
             this.PrimKey
             , this.SwpRanIPStartInt
             , this.SwpRanIPStart
             , this.SwpRanIPEnd
             , this.SwpRanIPMask
             , this.SwpDnsName
             , this.SwpComment
             , this.IPv6Prefix
             , Environment.NewLine, this.GetType());
		}
		#region Validation Methods
		/// <summary>
		/// Adds the validation rules for this instance.
		/// </summary>
		protected override void AddValidationRules()
		{
			// Only the null check applies to the byte array; an empty array passes.
			ValidationRules.AddRule
				(	CommonRules.NotNull, "SwpRanIPStartInt");
			ValidationRules.AddRule
				(	CommonRules.NotNull, "SwpRanIPStart");
			ValidationRules.AddRule
				(	CommonRules.StringMaxLength,
					new CommonRules.MaxLengthRuleArgs("SwpRanIPStart", 39));
			ValidationRules.AddRule
				(	CommonRules.NotNull, "SwpRanIPEnd");
			ValidationRules.AddRule
				(	CommonRules.StringMaxLength,
					new CommonRules.MaxLengthRuleArgs("SwpRanIPEnd", 39));
			ValidationRules.AddRule
				(	CommonRules.NotNull, "SwpRanIPMask");
			ValidationRules.AddRule
				(	CommonRules.StringMaxLength,
					new CommonRules.MaxLengthRuleArgs("SwpRanIPMask", 15));
			ValidationRules.AddRule
				(	CommonRules.NotNull, "SwpDnsName");
			ValidationRules.AddRule
				(	CommonRules.StringMaxLength,
					new CommonRules.MaxLengthRuleArgs("SwpDnsName", 255));
			ValidationRules.AddRule
				(	CommonRules.NotNull, "SwpComment");
			ValidationRules.AddRule
				(	CommonRules.StringMaxLength,
					new CommonRules.MaxLengthRuleArgs("SwpComment", 255));
		}
		#endregion
		/// <summary>
		/// Represents a strong typed entity with underlying fields matching the Sweep Settings table.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Serializable] protected internal class SweepSettingsEntityData : ICloneable
		{
			// Initialize Primary Key 
			public System.Int32 PrimKey = 0;
		/// <summary>
		/// Created lazily by the collection property; Clone shares it by reference.
		/// </summary>
		private TList<MethodSettingsSweepSettings> methodSettingsSweepSettingsSweepSettingPK;

		/// <summary>
		/// Performs a shallow copy of the SweepSettings entity.
		/// </summary>
		/// <returns>A shallow copy of the SweepSettings entity.</returns>
		public object Clone()
		{
			// Shares the child collection and the byte array with the source.
			return new SweepSettings.SweepSettingsEntityData() 
			{
				PrimKey = this.PrimKey
				, SwpRanIPStartInt = this.SwpRanIPStartInt
				, SwpRanIPStart = this.SwpRanIPStart
				, SwpRanIPEnd = this.SwpRanIPEnd
				, SwpRanIPMask = this.SwpRanIPMask
				, SwpDnsName = this.SwpDnsName
				, SwpComment = this.SwpComment
				, IPv6Prefix = this.IPv6Prefix
				, methodSettingsSweepSettingsSweepSettingPK = this.methodSettingsSweepSettingsSweepSettingPK
			};
		}
		#region WalkThru

		/// <summary>
		/// Gets or sets the  MethodSettingsSweepSettings collection.
		/// </summary>
		/// <value>The MethodSettingsSweepSettingsCollection.</value>
		public TList<MethodSettingsSweepSettings> MethodSettingsSweepSettingsCollection
		{
			get
			{
					if (methodSettingsSweepSettingsSweepSettingPK == null)
					{
					methodSettingsSweepSettingsSweepSettingPK = new TList<MethodSettingsSweepSettings>();
					}
				return methodSettingsSweepSettingsSweepSettingPK;
			}
			set { methodSettingsSweepSettingsSweepSettingPK = value; }
		}
			#endregion WalkThru

		/// <summary>
		/// New entities start with an empty array, so the NotNull rule passes without any input.
		/// </summary>
		public System.Byte[] SwpRanIPStartInt = new System.Byte[0];
		/// <summary>
		/// The default "-1" passes both the NotNull and the length rules.
		/// </summary>
		public System.String SwpRanIPStart = "-1";
		public System.String SwpRanIPEnd = "-1";
		public System.String SwpRanIPMask = "-1";
		public System.String SwpDnsName = "";
		public System.String SwpComment = "";
		public System.Int32 IPv6Prefix = -1;
		}

		/// <summary>
		/// Represents the method that will handle the <see cref="CancelAddNew"/> event.
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);
	}
}
