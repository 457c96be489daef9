using System;
using System.Data;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Microsoft.Practices.EnterpriseLibrary.Caching;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using Obrefen.CWW.DiscoveryDb.Entities.Validation;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	#region BroadcastSettingsBase Class

	/// <summary>
	/// Encapsulates the 'BroadcastSettings' table
	/// </summary>
	[Serializable]
	[DataObject]
	[CLSCompliant(true)]
	public abstract class BroadcastSettingsBase : EntityBase, IEntityId<BroadcastSettingsKey>, IEntity, ICloneable, IEditableObject, IComponent, IDisposable, INotifyPropertyChanged
	{
		#region Variable Declarations

		/// <summary>
		/// Holds the current column values; every property reads and writes here, and CancelEdit
		/// and CancelChanges swap in a different instance rather than editing this one.
		/// </summary>
		private BroadcastSettingsBase.BroadcastSettingsEntityData entityData;

		// keep a copy of original values
		private BroadcastSettingsBase.BroadcastSettingsEntityData _originalData = null;


		// copy of data when editing transaction is begun
		private BroadcastSettingsBase.BroadcastSettingsEntityData backupData = null;
		
		// column name/value pairs hashset
		private string entityTrackingKey = null;
		
		// reference to its parent list
		[NonSerialized] private TList<BroadcastSettings> parentCollection = null;

		/// <summary>
		/// indicates whether editing transaction has begun
		/// </summary>
		private bool inTxn = false;
	
		private MethodSettings _methodPKSource = null;

		#endregion

		#region Events


		/// <summary>
		/// Handlers are not serialized, so a deserialized entity starts with no ColumnChanging
		/// subscribers.
		/// </summary>
		[field: NonSerialized]
		public event BroadcastSettingsEventHandler ColumnChanging;

		[field: NonSerialized]
		public event BroadcastSettingsEventHandler ColumnChanged;
		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the BroadcastSettingsBase class.
		/// </summary>
		public BroadcastSettingsBase()
		{
			// A fresh record starts with empty strings for BCSubnet, BCSubnetMask and BCComment,
			// not nulls, and zero for the numeric columns.
			entityData = new BroadcastSettingsBase.BroadcastSettingsEntityData();
			backupData = null;
			
		}



		/// <summary>
		/// Initializes a new instance of the BroadcastSettingsBase class.
		/// </summary>
		public BroadcastSettingsBase(int broadcastSettingsMethodPK, long broadcastSettingsBCSubnetInt, string broadcastSettingsBCSubnet, string broadcastSettingsBCSubnetMask, string broadcastSettingsBCComment)
		{
			entityData = new BroadcastSettingsBase.BroadcastSettingsEntityData();
			backupData = null;

			// Assigning through the properties raises column events and moves the state from
			// Unchanged to Changed; a newly built entity has no subscribers yet, so only the state
			// change matters.
			this.MethodPK = broadcastSettingsMethodPK;
			this.BCSubnetInt = broadcastSettingsBCSubnetInt;
			this.BCSubnet = broadcastSettingsBCSubnet;
			this.BCSubnetMask = broadcastSettingsBCSubnetMask;
			this.BCComment = broadcastSettingsBCComment;
		}
		
	#endregion 
	
		#region CreateBroadcastSettings Factory Method
		
		/// <summary>
		/// Create a CreateBroadcastSettings
		/// </summary>
		/// <returns>BroadcastSettings</returns>
		public static BroadcastSettings CreateBroadcastSettings(int broadcastSettingsMethodPK, long broadcastSettingsBCSubnetInt, string broadcastSettingsBCSubnet, string broadcastSettingsBCSubnetMask, string broadcastSettingsBCComment)
		{
			// Fields are set through the properties, so the usual change events and state rules
			// apply; call AcceptChanges afterwards if the values should count as original.
			BroadcastSettings newInstance = new BroadcastSettings();		
			newInstance.MethodPK = broadcastSettingsMethodPK;
			newInstance.BCSubnetInt = broadcastSettingsBCSubnetInt;
			newInstance.BCSubnet = broadcastSettingsBCSubnet;
			newInstance.BCSubnetMask = broadcastSettingsBCSubnetMask;
			newInstance.BCComment = broadcastSettingsBCComment;
		
			return newInstance;
		}
		#endregion Factory Methods
		
		#region Convenience Event Delegators
		
		/// <summary>
		/// Provides a way for the collection object to be notified when an property of this object changes.  
		/// </summary>
		/// <param name="column">The BroadcastSettingsColumn enumeration member associated with the property being set</param>
		public void OnColumnChanging(BroadcastSettingsColumn column)
		{
			OnColumnChanging(column, null);
		}

		/// <summary>
		/// Provides a way for the collection object to be notified when an property of this object has changed.  
		/// </summary>
		/// <param name="column">The BroadcastSettingsColumn enumeration member associated with the property being set</param>
		public void OnColumnChanged(BroadcastSettingsColumn column)
		{
			OnColumnChanged(column, null);
		}
		
		/// <summary>
		/// Provides a way for the collection object to be notified when an property of this object changes.  
		/// </summary>
		/// <param name="column">The BroadcastSettingsColumn enumeration member associated with the property being set</param>
		/// <param name="value">The new value being inserted</param>
		public void OnColumnChanging(BroadcastSettingsColumn column, object value)
		{
			// When the manager is not tracking changed entities, a tracked entity that is not
			// newly added is dropped from tracking as soon as one of its columns starts to change,
			// so a cached copy never holds edited data.
			if ( this.IsEntityTracked &&
				 this.EntityState != EntityState.Added &&
				 !EntityManager.TrackChangedEntities )
			{
				EntityManager.StopTracking(EntityTrackingKey);
			}

			if (!SuppressEntityEvents)
			{
				// Copying the delegate to a local first means a handler removed on another thread
				// between the null check and the call cannot cause a null reference.
				BroadcastSettingsEventHandler handler = ColumnChanging;
				if((handler != null))
				{
					// Value here is the old column value, because the setters call this before
					// they assign.
					handler(this, new BroadcastSettingsEventArgs(column, value));
				}
			}
		}

		/// <summary>
		/// Provides a way for the collection object to be notified when an property of this object has changed.  
		/// </summary>
		/// <param name="column">The BroadcastSettingsColumn enumeration member associated with the property being set</param>
		/// <param name="value">The new value set</param>
		public void OnColumnChanged(BroadcastSettingsColumn column, object value)
		{
			// When events are suppressed, the parent collection is not notified either, because
			// OnEntityChanged sits inside the same check.
			if (!SuppressEntityEvents)
			{
				BroadcastSettingsEventHandler handler = ColumnChanged;
				if((handler != null))
				{
					handler(this, new BroadcastSettingsEventArgs(column, value));
				}

				// This runs after ColumnChanged handlers, so the collection is told of the change
				// only once subscribers have already reacted.
				OnEntityChanged();
			}
		}
		#endregion
		#region Public Properties
		
		/// <summary>
		///		Gets or sets the PrimKey property.
		///		
		/// </summary>
		/// <value>This type is int</value>
		[ReadOnly(false), Description(""), Bindable(true), DataObjectField(true, true, false)]
		public virtual System.Int32 PrimKey
		{
			get
			{
				return entityData.PrimKey;
				
			}
			set
			{
				// Setting the same value returns early with no events and no state change, so
				// re-binding unchanged data leaves an Unchanged entity clean.
				if ( entityData.PrimKey == value )
					return;
					
				OnColumnChanging(BroadcastSettingsColumn.PrimKey, entityData.PrimKey);
				entityData.PrimKey = value;
				// Keeps the cached key object in step with the column; setting it through EntityId
				// creates the key on first use.
				EntityId.PrimKey = value;
				// Only Unchanged moves to Changed; Added and Deleted are kept so a pending insert
				// is not turned into an update.
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				OnColumnChanged(BroadcastSettingsColumn.PrimKey, entityData.PrimKey);
				OnPropertyChanged("PrimKey");
			}
		}
		
		/// <summary>
		///		Gets or sets the MethodPK property.
		///		
		/// </summary>
		/// <value>This type is int</value>
		[Description(""), Bindable(true), DataObjectField(false, false, false)]
		public virtual System.Int32 MethodPK
		{
			get
			{
				return entityData.MethodPK;
				
			}
			set
			{
				if ( entityData.MethodPK == value )
					return;
					
				OnColumnChanging(BroadcastSettingsColumn.MethodPK, entityData.MethodPK);
				entityData.MethodPK = value;
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				OnColumnChanged(BroadcastSettingsColumn.MethodPK, entityData.MethodPK);
				OnPropertyChanged("MethodPK");
			}
		}
		
		/// <summary>
		///		Gets or sets the BCSubnetInt property.
		///		
		/// </summary>
		/// <value>This type is bigint</value>
		[Description(""), Bindable(true), DataObjectField(false, false, false)]
		public virtual System.Int64 BCSubnetInt
		{
			get
			{
				return entityData.BCSubnetInt;
				
			}
			set
			{
				if ( entityData.BCSubnetInt == value )
					return;
					
				OnColumnChanging(BroadcastSettingsColumn.BCSubnetInt, entityData.BCSubnetInt);
				entityData.BCSubnetInt = value;
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				OnColumnChanged(BroadcastSettingsColumn.BCSubnetInt, entityData.BCSubnetInt);
				OnPropertyChanged("BCSubnetInt");
			}
		}
		
		/// <summary>
		///		Gets or sets the BCSubnet property.
		///		
		/// </summary>
		/// <value>This type is string</value>
		[Description(""), Bindable(true), DataObjectField(false, false, false, 15)]
		public virtual System.String BCSubnet
		{
			get
			{
				return entityData.BCSubnet;
				
			}
			set
			{
				// The string comparison uses ordinal value equality, so an empty string and null
				// count as different and raise change events.
				if ( entityData.BCSubnet == value )
					return;
					
				OnColumnChanging(BroadcastSettingsColumn.BCSubnet, entityData.BCSubnet);
				entityData.BCSubnet = value;
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				OnColumnChanged(BroadcastSettingsColumn.BCSubnet, entityData.BCSubnet);
				OnPropertyChanged("BCSubnet");
			}
		}
		
		/// <summary>
		///		Gets or sets the BCSubnetMask property.
		///		
		/// </summary>
		/// <value>This type is string</value>
		[Description(""), Bindable(true), DataObjectField(false, false, false, 15)]
		public virtual System.String BCSubnetMask
		{
			get
			{
				return entityData.BCSubnetMask;
				
			}
			set
			{
				if ( entityData.BCSubnetMask == value )
					return;
					
				OnColumnChanging(BroadcastSettingsColumn.BCSubnetMask, entityData.BCSubnetMask);
				entityData.BCSubnetMask = value;
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				OnColumnChanged(BroadcastSettingsColumn.BCSubnetMask, entityData.BCSubnetMask);
				OnPropertyChanged("BCSubnetMask");
			}
		}
		
		/// <summary>
		///		Gets or sets the BCComment property.
		///		
		/// </summary>
		/// <value>This type is string</value>
		[Description(""), Bindable(true), DataObjectField(false, false, false, 255)]
		public virtual System.String BCComment
		{
			get
			{
				return entityData.BCComment;
				
			}
			set
			{
				if ( entityData.BCComment == value )
					return;
					
				OnColumnChanging(BroadcastSettingsColumn.BCComment, entityData.BCComment);
				entityData.BCComment = value;
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				OnColumnChanged(BroadcastSettingsColumn.BCComment, entityData.BCComment);
				OnPropertyChanged("BCComment");
			}
		}
		#endregion	
		
		#region Source Properties
		/// <summary>
		/// Gets or sets the MethodSettings property from Methods.
		/// </summary>
		/// <remarks>(related through <see cref="BroadcastSettingsBase.MethodPK" >BroadcastSettingsBase.MethodPK</see>)</remarks>
		[XmlIgnore]
		[Browsable(false)]
		[Bindable(true)]
		public virtual MethodSettings MethodPKSource
		{
			get { return this._methodPKSource; }
			set { this._methodPKSource = value; }
		}

		#endregion
		
		#region Entity Properties

		/// <summary>
		/// Get the Database table name
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public override string EntityTableName
		{
			get { return "BroadcastSettings"; }
		}

        // column property names array
		/// <summary>
		/// Get list of column names
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public override string[] TableColumns
		{
			get
			{
				return new string[] {"PrimKey",
				"MethodPK",
				"BCSubnetInt",
				"BCSubnet",
				"BCSubnetMask",
				"BCComment"
				};
				
			}
		}
		
		#endregion

		#region IEditable Interface


        /// <summary>
		/// The delegate declaration for the CancelAddNew event
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);

        /// <summary>
		/// Occurs when the m_collectionChanged event has to be canceled , 
		/// it fires when CancelEdit is called for a newly added entity 
		/// to inform the  collection class to remove this entity.
		/// </summary>
		[field: NonSerialized]
        public event CancelAddNewEventHandler CancelAddNew;
		
		/// <summary>
		/// Notify ChildCollection of CancelEdit if bindingIsNew
		/// </summary>
		public void OnCancelAddNew()
		{
			if (!SuppressEntityEvents)
			{
				CancelAddNewEventHandler handler = CancelAddNew;
				if(handler != null)
				{
					handler(this, EventArgs.Empty);
				}
			}
		}
	
		/// <summary>
		/// Begins an edit on an object.
		/// </summary>
		void IEditableObject.BeginEdit()
		{
			if (inTxn) return;
			// Values are copied field by field, so CancelEdit can restore the state from before
			// the edit; a second BeginEdit while editing is ignored so the first snapshot is kept.
			backupData = entityData.Clone() as BroadcastSettingsEntityData;
			inTxn = true;
			
		}

		/// <summary>
		/// Discards changes since the last BeginEdit call.
		/// </summary>	
		void IEditableObject.CancelEdit()
		{	
			if (!inTxn) return;
			// The backup is swapped in as the live data, and its reference is cleared so the next
			// BeginEdit takes a new snapshot.
			this.entityData = this.backupData;
			backupData = null;
			inTxn = false;
			// A row added by a binding list and then cancelled is removed from its parent
			// collection; with no parent it simply remains.
			if (bindingIsNew)
			{
				if (parentCollection != null)
				{
					parentCollection.Remove(this as BroadcastSettings);
				}
			}

		}

		/// <summary>
		/// Pushes changes since the last BeginEdit or IBindingList.AddNew call into the underlying object.
		/// </summary>
		void IEditableObject.EndEdit()
		{
			if (!inTxn) return;

			backupData = null;

			// A new binding row that was never modified is not marked Added; bindingIsNew is still
			// cleared below, so the row then counts as an existing one.
			if (this.IsDirty)
			{
				//See if we just added this item
				if (bindingIsNew)
				{
					this.EntityState = EntityState.Added;
					bindingIsNew = false;
				}
				else
				{
					if (this.EntityState == EntityState.Unchanged)
						this.EntityState = EntityState.Changed;
				}
			}

			bindingIsNew = false;
			inTxn = false;

		}
		
		#endregion
		
		#region Parent Properties

		/// <summary>
		/// Gets / sets the parent list of which object is contained in.
		/// </summary>
		[XmlIgnore]
		[Browsable(false)]
		public override object ParentCollection
		{
			get
			{
				return parentCollection;
			}
			set
			{
				// Anything other than a TList of BroadcastSettings is stored as null, so
				// ParentCollection can read back null after a non-null assignment.
				parentCollection = value as TList<BroadcastSettings>;
			}
		}

		/// <summary>
		/// Notifies the parent collection that this entity has changed.
		/// </summary>
		private void OnEntityChanged()
		{
			//See if this entity is being tracked, make updates notification on collection.
			if (!SuppressEntityEvents && !inTxn && parentCollection != null)
			{
				parentCollection.EntityChanged(this as BroadcastSettings);
			}
		}
		
		#endregion
		
		#region Change Tracking 
		
		/// <summary>
		/// Cancel all changes made to the object in memory.
		/// </summary>
		public override void CancelChanges()
		{
			((IEditableObject)this).CancelEdit();
			if (_originalData == null)
				return;
			this.entityData = null;
			// Restores the values saved by the last AcceptChanges; this needs _originalData to be
			// set and replaces any edit backup that CancelEdit restored.
			this.entityData = _originalData.Clone() as BroadcastSettingsEntityData;
		}

		/// <summary>
		///  Accept the current property values of the object as the original values.
		/// </summary>
		public override void AcceptChanges()
		{
			base.AcceptChanges();
			_originalData = null;
			// A field-by-field copy, so later changes to the live data do not change the saved
			// originals.
			_originalData = entityData.Clone() as BroadcastSettingsEntityData;
		}

		/// <summary>
		/// if the current property value is different than the original 
		/// value then it is ready to track the changes.
		/// </summary>
		/// <param name="column">The <see cref="BroadcastSettingsColumn" /> enumeration member which represents a column within the 'BroadcastSettings' table.</param>	
		/// <returns>true if the current property value is changed otherwise false</returns>
		public bool IsPropertyChanged(BroadcastSettingsColumn column)
		{
			switch(column)
			{
				case BroadcastSettingsColumn.PrimKey:
					// Strings are compared by value, so assigning an equal string does not count
					// as a change.
					return !(entityData.PrimKey == _originalData.PrimKey);
				case BroadcastSettingsColumn.MethodPK:
					return !(entityData.MethodPK == _originalData.MethodPK);
				case BroadcastSettingsColumn.BCSubnetInt:
					return !(entityData.BCSubnetInt == _originalData.BCSubnetInt);
				case BroadcastSettingsColumn.BCSubnet:
					return !(entityData.BCSubnet == _originalData.BCSubnet);
				case BroadcastSettingsColumn.BCSubnetMask:
					return !(entityData.BCSubnetMask == _originalData.BCSubnetMask);
				case BroadcastSettingsColumn.BCComment:
					return !(entityData.BCComment == _originalData.BCComment);
				default:
					return false;	
			}
		}
		
		/// <summary>
		/// if the property value of any attributes changed then it is ready to track the changes 
		/// and returns true or returns false if the original value is not changed .
		/// </summary>
		/// <returns>true if the current properties values is changed otherwise false</returns>
		public bool HasDataChanged()
		{
			// All six columns are compared; a new column must be added here and in
			// IsPropertyChanged, or its changes will be missed.
			return false
				|| !(entityData.PrimKey == _originalData.PrimKey)
				|| !(entityData.MethodPK == _originalData.MethodPK)
				|| !(entityData.BCSubnetInt == _originalData.BCSubnetInt)
				|| !(entityData.BCSubnet == _originalData.BCSubnet)
				|| !(entityData.BCSubnetMask == _originalData.BCSubnetMask)
				|| !(entityData.BCComment == _originalData.BCComment);
		}

		#endregion

		#region Copy Methods

		/// <summary>
		/// Returns a shallow copy of the current <see cref="BroadcastSettings" />.
		/// </summary>
		/// <returns>A new copy with its changes accepted.</returns>
		public virtual BroadcastSettings Copy()
		{
			BroadcastSettings newCopy = new BroadcastSettings();
			// Setting PrimKey also updates the copy's key object; AcceptChanges then makes these
			// values the copy's originals, so the copy starts clean.
			newCopy.PrimKey = this.PrimKey;
			newCopy.MethodPK = this.MethodPK;
			newCopy.BCSubnetInt = this.BCSubnetInt;
			newCopy.BCSubnet = this.BCSubnet;
			newCopy.BCSubnetMask = this.BCSubnetMask;
			newCopy.BCComment = this.BCComment;
			newCopy.AcceptChanges();
			return newCopy;
		}
		
		/// <summary>
		/// Create a clone of current <see cref="BroadcastSettings" /> entity object.
		/// It makes shallow copy operation
		/// and returns a new instance of entity object.
		/// </summary>
		/// <returns>new instance of a entity object.</returns>
		public object Clone()
		{
			return Copy();
		}

		/// <summary>
		/// Make a shallow copy of the given object; just copies all values ( except the object property value).
		/// </summary>
		/// <param name="x">An object to clone from.</param>
		/// <exception cref="NotSupportedException">The object does not implement ICloneable.</exception>
		/// <returns>new clone of the object.</returns>
		public static object MakeCopyOf(object x)
		{
			if (x is ICloneable)
			{
				return (x as ICloneable).Clone();
			}
			throw new System.NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}

		/// <summary>
		/// Returns a deep copy of the current <see cref="BroadcastSettings" />
		/// </summary>
		/// <returns>A new deep copy of this entity.</returns>
		public virtual BroadcastSettings DeepCopy()
		{
			// Unlike Copy, this goes through EntityHelper, so related objects such as
			// MethodPKSource may be copied as well.
			return EntityHelper.Clone<BroadcastSettings>(this as BroadcastSettings);
		}
		
		#endregion

		#region Misc Methods

		/// <summary>
		/// Compare the current Entity with input entity through each property. 
		/// </summary>
		/// <param name="toObject">An object that need to be compare with current object.</param>
		/// <returns>true if two object values are equal otherwise false.</returns>
		public virtual bool CompareSettings(BroadcastSettingsBase toObject)
		{
            if (toObject == null)
			{
				return false;
			}

			// Resolves to the static two-argument Equals below, which compares column values
			// rather than references.
			return Equals(this, toObject);
		}	
		
		///<summary>
		/// Compare two BroadcastSettingsBase instances for equality.
		///</summary>
		public static bool Equals(BroadcastSettingsBase Object1, BroadcastSettingsBase Object2)
		{
			#region Equals


			// if both are null references, then they are the same
            if( (Object1 as BroadcastSettingsBase == null) && (Object2 as BroadcastSettingsBase == null) ) return true;
			
			// if one is a null reference, then they are not the same
            if( Object1 as BroadcastSettingsBase == null ^ Object2 as BroadcastSettingsBase == null ) return false;
            

			// Each column is checked in turn, and one mismatch is enough to make the result false;
			// references such as MethodPKSource are not compared.
			bool result = true;
			
			if ( Object1.PrimKey != Object2.PrimKey ) 
				result = false;
			
			if ( Object1.MethodPK != Object2.MethodPK ) 
				result = false;
			
			if ( Object1.BCSubnetInt != Object2.BCSubnetInt ) 
				result = false;
			
			if ( Object1.BCSubnet != Object2.BCSubnet ) 
				result = false;
			
			if ( Object1.BCSubnetMask != Object2.BCSubnetMask ) 
				result = false;
			
			if ( Object1.BCComment != Object2.BCComment ) 
				result = false;
			return result;
			
			#endregion Equals
		}
		
		#endregion

		#region IComponent Members

		/// <summary>
		/// Gets or sets the site.
		/// </summary>
		/// <value>The site.</value>
		[XmlIgnore]
		[SoapIgnore]
		[Browsable(false)]
		public System.ComponentModel.ISite Site { get; set; }

		#endregion


		#region IDisposable Members
		
		/// <summary>
		/// The delegate declaration for the Disposed event
		/// </summary>
		[field: NonSerialized]
		public event EventHandler Disposed;

		/// <summary>
		/// Disposes this instance (non-virtual invocation)
		/// </summary>
		public void Dispose()
		{
			// The parent link is cleared before Disposed handlers run, so a handler sees the
			// entity already detached.
			this.parentCollection = null;
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Disposes this instance.
		/// </summary>
		/// <param name="disposing">true if called from the Dispose method</param>
		protected virtual void Dispose(bool disposing)
		{
			if(disposing)
			{
				EventHandler handler = this.Disposed;
				if(null != handler) handler(this, EventArgs.Empty);
			}
		}
		#endregion
		
		/// <summary>
        /// Gets the key object representing the unique id of this entity
        /// </summary>
        [XmlIgnore]
        public BroadcastSettingsKey EntityId
        {
            get
            {
                // The key is created lazily from the current PrimKey and then kept; the PrimKey
                // setter keeps it in step afterwards.
                if (this._entityId == null)
                    _entityId = new BroadcastSettingsKey(this);
				
                return _entityId; 
            }
            set
            {
            	// Links the assigned key back to this entity, so later writes to the key's PrimKey
            	// reach the entity.
            	if (value != null)
		            value.Entity = this;
                _entityId = value;
            }
        }
		private BroadcastSettingsKey _entityId = null;

		/// <summary>
		/// Gets the name-value pairs that is used for entity tracking purpose.
		/// </summary>
		[XmlIgnore]
		public override string EntityTrackingKey
		{
			get
			{
				// The tracking key is computed once and cached, so changing PrimKey later does not
				// change it; for example PrimKey 42 gives "BroadcastSettings42".
				if (entityTrackingKey == null)
				{
					entityTrackingKey = "BroadcastSettings" +
						this.PrimKey.ToString();
				}

				return entityTrackingKey;
			}
			set
			{
				// A null assignment is ignored, so the cached key cannot be cleared.
				if(value != null)
					entityTrackingKey = value;
			}
		}

		/// <summary>
		///		Returns a formatted representation of this object.
		/// </summary>
		/// <returns>A string that represents the value of this <see cref='BroadcastSettingsBase'/> instance.</returns>
		public override string ToString()
		{
			// Index 7 is the runtime type name and 6 is the line break; invariant culture keeps
			// the number formats stable across machines.
			return string.Format(CultureInfo.InvariantCulture,
				@"{7}{6}- PrimKey: {0}{6}- MethodPK: {1}{6}- BCSubnetInt: {2}{6}- BCSubnet: {3}{6}- BCSubnetMask: {4}{6}- BCComment: {5}{6}",
				this.PrimKey,
				this.MethodPK,
				this.BCSubnetInt,
				this.BCSubnet,
				this.BCSubnetMask,
				this.BCComment, Environment.NewLine, this.GetType());
		}
		
		/// <summary>
		/// Adds the validation rules for this object
		/// </summary>
		/// <remarks>
		/// The validation rules are attached to the ValidationRules property
		/// <para>Call IsObjectValid to fire the validation rules and determin if the object is currently in a valid state.</para>
		///</remarks>
		protected override void AddValidationRules()
		{
						
			// These limits of 15, 15 and 255 characters match the sizes declared on the
			// DataObjectField attributes of the properties.
			ValidationRules.AddRule(
			CommonRules.NotNull,
						"BCSubnet");
						
			ValidationRules.AddRule(
			CommonRules.StringMaxLength, 
						new CommonRules.MaxLengthRuleArgs("BCSubnet", 15));
						
			ValidationRules.AddRule(
			CommonRules.NotNull,
						"BCSubnetMask");
						
			ValidationRules.AddRule(
			CommonRules.StringMaxLength, 
						new CommonRules.MaxLengthRuleArgs("BCSubnetMask", 15));
						
			ValidationRules.AddRule(
			CommonRules.NotNull,
						"BCComment");
						
			ValidationRules.AddRule(
			CommonRules.StringMaxLength, 
						new CommonRules.MaxLengthRuleArgs("BCComment", 255));
			
		}
		#region BroadcastSettingsEntityData class

		/// <summary>
		/// This class is the core of the BroadcastSettingsBase class(represents the table). holds every property as it's class member 
		/// where each member type is exactly the same with table column and
		/// handles the values of each row within the 'BroadcastSettings' table.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Serializable] 
		protected internal class BroadcastSettingsEntityData : ICloneable
		{
			#region Public Members
			/// <summary>
			/// 
			/// </summary>
			public System.Int32 PrimKey;
		
			/// <summary>
			/// 
			/// </summary>
			public System.Int32 MethodPK;
		
			/// <summary>
			/// 
			/// </summary>
			public System.Int64 BCSubnetInt;
		
			/// <summary>
			/// 
			/// </summary>
			public System.String BCSubnet = string.Empty;
		
			/// <summary>
			/// 
			/// </summary>
			public System.String BCSubnetMask = string.Empty;
		
			/// <summary>
			/// 
			/// </summary>
			public System.String BCComment = "";
		
		
			#endregion
			
			#region Clone Method
			/// <summary>
			/// All fields are copied, and the strings are shared rather than duplicated because
			/// strings are immutable.
			/// </summary>
			public object Clone()
			{
				BroadcastSettingsEntityData _tmp = new BroadcastSettingsEntityData();
				
				_tmp.PrimKey = this.PrimKey;
				
				_tmp.MethodPK = this.MethodPK;
				
				_tmp.BCSubnetInt = this.BCSubnetInt;
				
				_tmp.BCSubnet = this.BCSubnet;
				
				_tmp.BCSubnetMask = this.BCSubnetMask;
				
				_tmp.BCComment = this.BCComment;
				
				return _tmp;
			}
			#endregion
		}
		#endregion
	}
	#endregion

	#region BroadcastSettings
	
	/// <summary>
	/// The BroadcastSettingsComparer class will allow strong typeing when sorting a BroadcastSettings array.
	/// </summary>
	/// <remarks>
	/// To use, create an array of a BroadcastSettings objects, create an instance of this class,
	/// and call <see cref="TList&lt;BroadcastSettings&gt;.Sort()"/>, passing it this class.
	/// </remarks>
	public class BroadcastSettingsComparer: IComparer<BroadcastSettings> {
		/// <summary>
		/// When the parameterless constructor is used, this holds the enum's first defined member.
		/// </summary>
		private BroadcastSettingsColumn whichComparison;
		#region Constructors
		
		/// <summary>
		/// Initializes an instance of the BroadcastSettingsComparer class.
		/// </summary>
		public BroadcastSettingsComparer()
		{
			whichComparison = (BroadcastSettingsColumn)Enum.GetValues(typeof(BroadcastSettingsColumn)).GetValue(0);
		}
		
		/// <summary>
		/// Initializes an instance of the BroadcastSettingsComparer class with a particular sorting member.
		/// </summary>
		/// <param name="column">The <see cref="T:BroadcastSettingsColumn"/> enumeration.</param>
		public BroadcastSettingsComparer(BroadcastSettingsColumn column)
		{
			this.whichComparison = column;
		}
		#endregion Constructors
		
		#region Comparison Methods
			
		/// <summary>
		/// Compares the specified BroadcastSettings instances.
		/// </summary>
		/// <returns>Returns true if they are the same or false if they are different.</returns>
		public bool CompareSettings(BroadcastSettings a, BroadcastSettings b)
		{
			return this.Compare(a, b) == 0;
		}
		
		/// <summary>
		/// Returns the hash code of the specified BroadcastSettings instance.
		/// </summary>
		/// <param name="entity">The BroadcastSettings instance.</param>
		/// <returns>The hash code of the instance.</returns>
		public int CompareSettings(BroadcastSettings entity)
		{
		    // Despite its name, this returns the entity's hash code and does no comparison.
		    return entity.GetHashCode();
		}
		
		#endregion Comparison Methods

		#region Legacy IComparer.Compare
		
		/// <summary>
		/// Compares the specified BroadcastSettings instances.
		/// </summary>
		/// <remarks>
		/// The invoking BroadcastSettings instance is compared to the specified one
		/// with a specific property for comparison.
		/// </remarks>
		/// <param name="a">The first BroadcastSettings instance for comparison.</param>
		/// <param name="b">The second BroadcastSettings instance for comparison.</param>
		/// <returns>Returns 0 if they are the same, -1 if the value or reference of the first instance is less
		/// than the second, and 1 if the value or reference of the first instance is greater than the second.</returns>
		public int Compare(BroadcastSettings a, BroadcastSettings b)
		{
			// Compares by the property whose name matches the enum member's name, so enum members
			// and property names must stay the same.
			EntityPropertyComparer companion = new EntityPropertyComparer(this.whichComparison.ToString());
            return companion.Compare(a, b);
		}
		
		#endregion
		
		#region Properties
		/// <summary>
		/// Gets or sets the column that will be compared.
		/// </summary>
		/// <value>The column that will be used for comparison.</value>
		public BroadcastSettingsColumn WhichComparison
		{
			get
			{
				return this.whichComparison;
			}
			set
			{
				this.whichComparison = value;
			}
		}
		#endregion Properties
	}
	#endregion BroadcastSettingsComparer

}
