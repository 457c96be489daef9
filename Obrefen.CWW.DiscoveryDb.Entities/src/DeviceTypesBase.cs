using System;
using System.Data;
using System.ComponentModel;
using System.Xml.Serialization;
using Obrefen.CWW.DiscoveryDb.Entities.Validation;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	///		This is a base class that is used to represent a entity type for the
	///     DeviceTypes object.
	/// </summary>
	[DataObject]
    [CLSCompliant(true)]
    [Serializable]
	public abstract class DeviceTypesBase :
		EntityBase , IEntityId<DeviceTypesKey>, IEntity, System.ICloneable, System.ComponentModel.IEditableObject, System.ComponentModel.IComponent, System.IDisposable, System.ComponentModel.INotifyPropertyChanged
	{
		#region Variable Declarations
		private DeviceTypesEntityData entityData;
		private DeviceTypesEntityData _originalData;
		private DeviceTypesEntityData backupData;
		private string entityTrackingKey;

		[NonSerialized]
		private TList<DeviceTypes> parentCollection;
		private bool inTxn;
		private DeviceTypesKey _entityId;
		
		#endregion
		#region Event Handlers 
 		/// <summary>
		/// Occurs before a value is changed.
		/// </summary>
		[field: NonSerialized]
		public event DeviceTypesEventHandler ColumnChanging;
		
		/// <summary>
		/// Occurs after a value has been changed.
		/// </summary>	
		[field: NonSerialized]
		public event DeviceTypesEventHandler ColumnChanged;

		#endregion

		#region Constructors

		/// <summary>
		/// Creates a new <see cref="DeviceTypesBase"/> instance.
		/// </summary>
		public DeviceTypesBase()
		{
			entityData = new DeviceTypesEntityData();
			backupData = null;
		}

		/// <summary>
		/// Creates a new <see cref="DeviceTypesBase"/> instance.
		/// </summary>
		/// <param name="deviceTypesDt_DevType"></param>
		/// <param name="deviceTypesDt_DevTypeStr"></param>
		public DeviceTypesBase(System.Int32 deviceTypesDt_DevType, System.String deviceTypesDt_DevTypeStr)
		{
			entityData = new DeviceTypesEntityData();
			backupData = null;
			
			this.Dt_DevType = deviceTypesDt_DevType;
			this.Dt_DevTypeStr = deviceTypesDt_DevTypeStr;
		}

		/// <summary>
		/// Creates a new <see cref="DeviceTypesBase"/> instance.
		/// </summary>
		/// <param name="deviceTypesDt_DevType"></param>
		/// <param name="deviceTypesDt_DevTypeStr"></param>
		public static DeviceTypes CreateDeviceTypes(System.Int32 deviceTypesDt_DevType, System.String deviceTypesDt_DevTypeStr)
		{
			DeviceTypes newDeviceTypes = new DeviceTypes();
			newDeviceTypes.Dt_DevType = deviceTypesDt_DevType;
			newDeviceTypes.Dt_DevTypeStr = deviceTypesDt_DevTypeStr;
			return newDeviceTypes;
		}

		#endregion		
		
		#region Event Methods
		/// <summary>
		/// Raises the ColumnChanging event.
		/// </summary>
		public void OnColumnChanging(DeviceTypesColumn column)
		{
			OnColumnChanging(column, null);
		}
		
		/// <summary>
		/// Raises the ColumnChanged event.
		/// </summary>
		public void OnColumnChanged(DeviceTypesColumn column)
		{			
			OnColumnChanged(column, null);
		}

        /// <summary>
        /// Raises the ColumnChanging event.
        /// </summary>
        public void OnColumnChanging(DeviceTypesColumn column, object value)
        {
            // A tracked entity that is not newly added stops being tracked once it is edited,
            // unless the manager is set to track changed entities.
            if (IsEntityTracked && this.EntityState != EntityState.Added && !EntityManager.TrackChangedEntities)
            {
                EntityManager.StopTracking(EntityTrackingKey);
            }

            // SuppressEntityEvents silences the event only; the tracking check above still runs.
            if (!SuppressEntityEvents)
            {
                DeviceTypesEventHandler handler = ColumnChanging;
                if (handler != null)
                {
                    handler(this, new DeviceTypesEventArgs(column, value));
                }
            }
        }

        /// <summary>
        /// Raises the ColumnChanged event.
        /// </summary>
        public void OnColumnChanged(DeviceTypesColumn column, object value)
        {
            // OnEntityChanged is reached only from here, so suppressing events also stops the
            // parent collection from hearing of the change.
            if (!SuppressEntityEvents)
            {
                DeviceTypesEventHandler handler = ColumnChanged;
                if (handler != null)
                {
                    handler(this, new DeviceTypesEventArgs(column, value));
                }

                OnEntityChanged();
            }
        }
		#endregion		
		
		#region Dt_DevType
		/// <summary>
		///		The primary key for the DeviceTypes data.
		/// </summary>
		/// <value>This type is System.Int32.</value>
		[Bindable(true), Description("")]
		[DataObjectField(true, false, false)]
		public virtual System.Int32 Dt_DevType
		{
			get { return entityData.Dt_DevType; }
			set
			{
				// Assigning the same value raises no events and leaves EntityState as it was.
				if (entityData.Dt_DevType == value) return; //no changes
				OnColumnChanging(DeviceTypesColumn.Dt_DevType, entityData.Dt_DevType);
				entityData.Dt_DevType = value;
				// The cached key is kept equal to the primary key; reading EntityId creates the
				// key on first use.
				EntityId.Dt_DevType = value;
				// Only Unchanged moves to Changed, so an Added entity stays Added after edits.
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(DeviceTypesColumn.Dt_DevType, entityData.Dt_DevType);
				OnPropertyChanged("Dt_DevType");
			}
		}
		
		/// <summary>
		///		Hold the original value the DeviceTypes.
		/// </summary>
        /// <value>This type is System.Int32.</value>
        [Browsable(false)]
		public virtual System.Int32 OriginalDt_DevType
		{
			get { return entityData.OriginalDt_DevType; }
		    set { entityData.OriginalDt_DevType = value; }
		}				
		#endregion

		#region Dt_DevTypeStr
		/// <summary>
		///		Device type string.
		/// </summary>
		/// <value>This type is System.String.</value>
		[Bindable(true), Description("")]
		[DataObjectField(false, false, false, 255)]
		public virtual System.String Dt_DevTypeStr
		{
			get { return entityData.Dt_DevTypeStr; }
			set
			{
				// Uses string equality, so null and an empty string count as different values.
				if (entityData.Dt_DevTypeStr == value) return; //no changes
				OnColumnChanging(DeviceTypesColumn.Dt_DevTypeStr, entityData.Dt_DevTypeStr);
				entityData.Dt_DevTypeStr = value;
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(DeviceTypesColumn.Dt_DevTypeStr, entityData.Dt_DevTypeStr);
				OnPropertyChanged("Dt_DevTypeStr");
			}
		}
		#endregion
		
		#region Base Method

		#region Table Name

		/// <summary>
		/// /// Gets the name of the underlying database table.
		/// </summary>
		/// <value>The name of the table.</value>
		[Browsable(false), XmlIgnore]
		public override string EntityTableName { get { return "DeviceTypes"; } }
		#endregion

		#region Table Columns

		
		/// <summary>
		/// GetColumns returns an array of columns names in the Table
		/// </summary>
		/// <returns>array of strings</returns>
		[Browsable(false), XmlIgnore]
		public override string[] TableColumns
		{
			get
			{
				// These are the database column names, which differ in case from the property
				// names.
				return new string[]{"dt_DevType", "dt_DevTypeStr"};
			}	
		}
		#endregion
		#region DiscoveryComputersCo_DevTypeCollection
		/// <summary>
		/// Gets the DiscoveryComputersCo_DevTypeCollection collection.
		/// </summary>
		[Bindable(true)]		
		public TList<DiscoveryComputers> DiscoveryComputersCollection
		{
			get { return entityData.DiscoveryComputersCollection; }
			set { entityData.DiscoveryComputersCollection = value; }
		}
		#endregion
		

		#endregion
		
		#region IEditableObject Members

		/// <summary>
		/// Represents the method that handles the CancelAddNew event.
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, System.EventArgs e);
			
		/// <summary>
		/// Occurs when the cancel command is sent to an entity
		/// </summary>
		[field: NonSerialized]
		public event CancelAddNewEventHandler CancelAddNew;
				
		/// <summary>
		/// Raises the CancelAddNew event
		/// </summary>
		public void OnCancelAddNew()
		{
			if (!SuppressEntityEvents)
			{
				CancelAddNewEventHandler handler = CancelAddNew;
				if (handler != null)
				{
					handler(this, System.EventArgs.Empty);
				}
			}
		}
									
		/// <summary>
		/// Start an edit on an entity.
		/// </summary>
		void System.ComponentModel.IEditableObject.BeginEdit()
		{
			if (!inTxn)
			{
				// Only the first BeginEdit takes a snapshot; nested calls keep the original
				// backup.
				backupData = entityData.Clone() as DeviceTypesEntityData;
				inTxn = true;
			}
		}
				
		/// <summary>
		/// To Cancel the edit.
		/// </summary>
		void System.ComponentModel.IEditableObject.CancelEdit()
		{
			if (inTxn)
			{
				// The snapshot is restored as a whole, so every field edited since BeginEdit is
				// rolled back.
				this.entityData = backupData;
				backupData = null;
				inTxn = false;

				// A row added through binding and then cancelled is removed from its parent
				// collection.
				if (this.bindingIsNew)
				{
					if (this.parentCollection != null)
					{
						this.parentCollection.Remove((DeviceTypes)this);
					}
				}
			}
		}
				
		/// <summary>
		/// To end the edit.
		/// </summary>
		void System.ComponentModel.IEditableObject.EndEdit()
		{
			if (inTxn)
			{
				backupData = null;
				
				// IsDirty decides the state: a new bound row becomes Added, an unchanged one
				// becomes Changed.
				if (this.IsDirty)
				{
					if (this.bindingIsNew)
					{
						this.EntityState = EntityState.Added;
						bindingIsNew = false;
					}
					else if (this.EntityState == EntityState.Unchanged)
					{
						this.EntityState = EntityState.Changed;
					}
				}
				
				// Cleared even when nothing changed, so a later cancel no longer removes the row.
				bindingIsNew = false;			
				inTxn = false;
			}	
		}
		
		#endregion
		#region ParentCollection

		/// <summary>
		/// 	Gets or sets a strongly typed parentCollection for the 
		/// 		<see cref="DeviceTypes" /> object.
		/// </summary>
		[XmlIgnore, Browsable(false)]
		public override object ParentCollection
		{
			get { return parentCollection; }
			set { parentCollection = value as TList<DeviceTypes>; }
		}
		#endregion
		#region EntityChanged
		
		private void OnEntityChanged()
		{
			if (!SuppressEntityEvents)
			{
				// Inside an edit the collection is not notified; grid edits are reported only
				// after EndEdit.
				if (!inTxn && this.parentCollection != null)
				{
					this.parentCollection.EntityChanged(this as DeviceTypes);
				}
			}
		}

		#endregion

		#region CancelChanges
		/// <summary>
		/// Cancels the changes made to this instance.
		/// </summary>
		public override void CancelChanges()
		{
			((System.ComponentModel.IEditableObject) this).CancelEdit();
			if (_originalData != null)
			{
            // The edit is cancelled first, then the data is reset to the snapshot taken by the
            // last AcceptChanges.
            this.entityData = null;
			// _originalData is set only by AcceptChanges; without it the current data is kept.
			this.entityData = _originalData.Clone() as DeviceTypesEntityData;
			}
		}
		
		#endregion

		#region AcceptChanges
		/// <summary>
	    /// Accepts the changes made to this instance.
	    /// </summary>
		public override void AcceptChanges()
		{
	        base.AcceptChanges();
	
	        _originalData = null;
		    // Takes a fresh copy so that later edits to entityData do not alter the baseline.
		    _originalData = entityData.Clone() as DeviceTypesEntityData;
		}
		#endregion
		
		#region Changed Properties
		/// <summary>
		/// Determines whether a specified column value has been changed.
		/// </summary>
		/// <returns>true if the specified column value has been changed; otherwise false.</returns>
		public bool IsPropertyChanged(DeviceTypesColumn column)
		{
			switch(column)
			{
				case DeviceTypesColumn.Dt_DevType:
					// Like HasDataChanged, this compares against the AcceptChanges snapshot and
					// needs it to be set.
					return entityData.Dt_DevType != _originalData.Dt_DevType;
				case DeviceTypesColumn.Dt_DevTypeStr:
					return entityData.Dt_DevTypeStr != _originalData.Dt_DevTypeStr;
				default:
					return false;
			}
		}
		
		/// <summary>
		/// Determines whether one or more column values have been changed.
		/// </summary>
		/// <returns>true if one or more column values have been changed; otherwise false.</returns>
		public bool HasDataChanged()
		{
			// The leading false has no effect; the result is true if any column differs from the
			// snapshot.
			return false || entityData.Dt_DevType != _originalData.Dt_DevType|| entityData.Dt_DevTypeStr != _originalData.Dt_DevTypeStr;
		}

		#endregion

		#region Copy
        /// <summary>
        /// Returns a Typed DeviceTypes Entity
        /// </summary>
		public virtual DeviceTypes Copy()
		{
			DeviceTypes copy = new DeviceTypes();
			copy.Dt_DevType = this.Dt_DevType;
			// OriginalDt_DevType is copied as stored, not reset to the current value.
			copy.OriginalDt_DevType = this.OriginalDt_DevType;
			copy.Dt_DevTypeStr = this.Dt_DevTypeStr;
			// The copy starts with its own baseline, so HasDataChanged is false on it straight
			// away.
			copy.AcceptChanges();
			return copy;
		}
        #endregion	
		
			

		#region ICloneable members

		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		/// <returns>A new object that is a copy of this instance.</returns>
		public object Clone()
		{
			return Copy();
		}
		
		/// <summary>
		/// Creates a clone of the object supplied.
		/// </summary>
		/// <param name="x">The object to make a copy of.</param>
		/// <returns>A clone of the object supplied.</returns>
		public static object MakeCopyOf(object x)
		{
			if (x is System.ICloneable)
				return ((System.ICloneable)x).Clone();
			else
				throw new System.NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}
		#endregion
	
		#region DeepCopy
		/// <summary>
		/// Creates a deep copy of the current instance.
		/// </summary>
		public virtual DeviceTypes DeepCopy()
		{
			return EntityHelper.Clone(this as DeviceTypes);
		}
		#endregion	
		
		#region CompareTo
		/// <summary>
		/// Compares to another instance of this class.
		/// </summary>
		/// <param name="toObject">To object.</param>
		/// <returns>boolean indicating no difference was found</returns>
		public virtual bool CompareSettings(DeviceTypesBase toObject)
		{
			if (toObject == null)
				return false;
			
			// Compares column values only; state, collections and tracking key are ignored.
			return Equals(this, toObject);		
		}
		
		/// <summary>
		/// Compares the two objects to each other
		/// </summary>
		/// <param name="Object1">The base object to compare.</param>
		/// <param name="Object2">The other object to compare.</param>
		/// <returns>boolean indicating no difference was found</returns>
		public static bool Equals(DeviceTypesBase Object1, DeviceTypesBase Object2)
		{
			if (Object1 == null && Object2 == null) 
			{ 
				return true;
			}
			
			// XOR catches exactly one null; both null returns true above.
			if (Object1 == null ^ Object2 == null) 
			{ 
				return false; 
			}
			
			bool eq = true;;
			
			if (Object1.Dt_DevType != Object2.Dt_DevType)
			{
				eq = false;
			}
			
			if (Object1.Dt_DevTypeStr != Object2.Dt_DevTypeStr)
			{
				eq = false;
			}
	
			return eq;
		}
		#endregion
								
		#region Component Members

        /// <summary>
        /// Gets or sets the System.ComponentModel.ISite associated with the System.ComponentModel.Component.
        /// </summary>
        [XmlIgnore, SoapIgnore, Browsable(false)]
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
        
        private ISite _site;

        /// <summary>
        /// Occurs when the System.ComponentModel.Component is disposed by a call
        /// to the System.ComponentModel.Component.Dispose() method.
        /// </summary>
        [field: NonSerialized]
        public event EventHandler Disposed;
        #endregion

		#region Disposable Members	
		/// <summary>
		/// Releases all resources used by this instance.
		/// </summary>
		public void Dispose()
		{
			// The parent link is dropped before Disposed is raised, so handlers see no collection.
			this.parentCollection = null;		
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Releases resources used by this entity.
		/// </summary>
		/// <param name="disposing">If true, called from the Dispose method.</param>
		protected virtual void Dispose(bool disposing)
		{
		 	if (disposing)
		 	{ 
				EventHandler handler = Disposed;
				if (handler != null)
				{
					handler(this, System.EventArgs.Empty);
				}
			}
		}
		#endregion	

		#region EntityId
		
		[XmlIgnore]
		/// <summary>
		/// Gets the EntityId for the DeviceTypes instance of the entity.
		/// </summary>
		public DeviceTypesKey EntityId
		{
			get
			{
				if(_entityId == null)
                {
                    // The key is created from the current Dt_DevType and linked back to this
                    // entity.
                    _entityId = new Obrefen.CWW.DiscoveryDb.Entities.DeviceTypesKey(this);
                }
				
				return _entityId;
			}
			// A key assigned here is bound to this entity, so its setter writes back into it.
			set{	if( value != null ) value.Entity = this; _entityId = value;}
		}
		#endregion

		#region EntityTrackingKey

        /// <summary>
        /// Gets the <see cref="Obrefen.CWW.DiscoveryDb.Entities.DeviceTypesBase"/> EntityTrackingKey so it can be tracked in the <see cref="Obrefen.CWW.DiscoveryDb.Entities.EntityManager"/>.
        /// </summary>
        [XmlIgnore]
        public override string EntityTrackingKey
        {
            get
            {
                if (entityTrackingKey == null)
                {
                    // Built once on first read, e.g. Dt_DevType 7 gives "DeviceTypes7"; later key
                    // changes do not update it.
                    entityTrackingKey = "DeviceTypes";

                    entityTrackingKey += this.Dt_DevType.ToString();
                }

                return entityTrackingKey;
            }
            set
            {
                // A null assignment is ignored, keeping the existing key.
                if (value != null)
                {
                    entityTrackingKey = value;
                }
            }
        }

		#endregion



		#region Object Level Methods

		/// <summary>
		///		Returns a string representation of the DeviceTypes object.
		/// </summary>
		/// <returns>A string representation of the DeviceTypes object.</returns>
		public override string ToString()
		{
			// GetType prints the runtime type, so subclasses show their own name.
			return string.Format(System.Globalization.CultureInfo.InvariantCulture, "{3}{2}- Dt_DevType: {0}{2}- Dt_DevTypeStr: {1}{2}", Dt_DevType, Dt_DevTypeStr, Environment.NewLine, this.GetType());
		}
		#endregion

		#region AddValidationRules
		
		/// <summary>
		/// Adds validation rules for this Entity
		/// </summary>
		protected override void AddValidationRules()
		{
				// Dt_DevTypeStr must be non-null and at most 255 characters, matching the column
				// length.
				this.ValidationRules.AddRule(CommonRules.NotNull, "Dt_DevTypeStr");
				this.ValidationRules.AddRule
				(
					CommonRules.StringMaxLength,
					new CommonRules.MaxLengthRuleArgs("Dt_DevTypeStr", 255)
				);
		}
		#endregion	
		#region Nested type: DeviceTypesEntityData

		/// <summary>
		/// Holds the current object data in a serializable class.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Serializable]
		protected internal class DeviceTypesEntityData : System.ICloneable
		{
			#region Variable Declarations
			
			/// <summary>
			/// 	The <see cref="Dt_DevType"/> property value within the instance.
			/// </summary>
			public System.Int32 Dt_DevType;
			/// <summary>
			/// 	The original <see cref="Dt_DevType"/> property value when this instance loaded.
			/// </summary>
			public System.Int32 OriginalDt_DevType;
			/// <summary>
			/// 	The <see cref="Dt_DevTypeStr"/> property value within the instance.
			/// </summary>
			public System.String Dt_DevTypeStr = string.Empty;
			#endregion
			#region Clone

			/// <summary>
			/// Creates a new <see cref="DeviceTypesBase.DeviceTypesEntityData"/> instance and assigns all the
			/// properties to the new DeviceTypes instance.
			/// </summary>
			public object Clone()
			{
				DeviceTypesEntityData _tmp = new DeviceTypesEntityData();
				_tmp.Dt_DevType = this.Dt_DevType;
				_tmp.OriginalDt_DevType = this.OriginalDt_DevType;
				// The scalar fields are copied; the DiscoveryComputers collection is shared with
				// the snapshot.
				_tmp.Dt_DevTypeStr = this.Dt_DevTypeStr;
				_tmp.discoveryComputersCo_DevType = this.discoveryComputersCo_DevType;
				
				return _tmp;
			}
			#endregion
			#region DiscoveryComputersCollection
			private TList<DiscoveryComputers> discoveryComputersCo_DevType;
			
			/// <summary>
			/// Gets the DiscoveryComputersCo_DevTypeCollection collection.
			/// </summary>
			public TList<DiscoveryComputers> DiscoveryComputersCollection
			{
				get
				{ 
					// Created on first read, so the getter never returns null unless null was set.
					if (this.discoveryComputersCo_DevType == null)
					{
						this.discoveryComputersCo_DevType = new TList<DiscoveryComputers>();
					}
					
					return this.discoveryComputersCo_DevType;
				}
				set {this.discoveryComputersCo_DevType = value;}
			}			
			
			#endregion
		}
		#endregion		
	}
}
