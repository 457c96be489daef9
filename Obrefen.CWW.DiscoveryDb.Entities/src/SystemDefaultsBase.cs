#region Using Directives
using System;
using System.ComponentModel;
using System.Xml.Serialization;
 
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Entities.Validation;
#endregion

namespace Obrefen.CWW.DiscoveryDb.Entities
{

	#region SystemDefaultsBase Class
	/// <summary>
	/// This is the base class that provides the entity functionality for the SystemDefaults table.
	/// </summary>
    [Serializable]
    [CLSCompliant(true)]
    [DataObject]
	public abstract class SystemDefaultsBase : 
			EntityBase,
			ICloneable,
			System.ComponentModel.IEditableObject,
			System.ComponentModel.IComponent,
			Obrefen.CWW.DiscoveryDb.Entities.IEntityId<SystemDefaultsKey>
	{
		#region SystemDefaultsEntityData Struct
		/// <summary>
		/// Data structure holding actual SystemDefaults data.
		/// </summary>
		[Serializable]
        [EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class SystemDefaultsEntityData : ICloneable 
		{
			// Column Variables			
			public int Sd_id = 0;

			public string Sd_name = string.Empty;

			/// <summary>
			/// Sd_value has no default, so it starts as null; it is the only nullable column (see
			/// its DataObjectField and the null-aware check in Equals).
			/// </summary>
			public string Sd_value;

			public string Sd_type = string.Empty;
						
			#region ICloneable Members

			/// <summary>
			/// Deep copy the SystemDefaults data.
			/// </summary>
			/// <returns></returns>
			public object Clone()
			{
				// Each field is a value type or an immutable string, so copying the fields gives
				// an independent copy that later edits to either side cannot affect.
				SystemDefaultsEntityData c = new SystemDefaultsEntityData();
				c.Sd_id = this.Sd_id;
				c.Sd_name = this.Sd_name;
				c.Sd_value = this.Sd_value;
				c.Sd_type = this.Sd_type;
				return c;
			}
			
			#endregion	
			
		}
		#endregion SystemDefaultsEntityData Struct		

		// Variable declarations
		private SystemDefaultsEntityData entityData;
        /// <summary>
        /// This is null until AcceptChanges runs, so IsPropertyChanged and HasDataChanged
        /// dereference it and throw if AcceptChanges has never been called.
        /// </summary>
        private SystemDefaultsEntityData _originalData = null;
		/// <summary>
		/// This holds the snapshot taken by BeginEdit; it is non-null only while inTxn is true.
		/// </summary>
		private SystemDefaultsEntityData backupData;
		private string entityTrackingKey;
		
		/// <summary>
		/// Hold a reference to the parent collection object.
		/// </summary>
		[NonSerialized]
		private TList<SystemDefaults> parentCollection;
		
		/// <summary>
		/// This is true between BeginEdit and EndEdit or CancelEdit; while it is set,
		/// OnEntityChanged does not notify the parent collection.
		/// </summary>
		private bool inTxn;
        System.ComponentModel.ISite _site;
		private SystemDefaultsKey _entityId;
		
		#region Events
		/// <summary>
		/// Occurs before the value of any properties exposed by the class changes
		/// </summary>
		[field:NonSerialized]
        public event SystemDefaultsEventHandler ColumnChanging;
		
		/// <summary>
		/// Occurs after the value of any properties exposed by the class changes.
		/// </summary>
		[field:NonSerialized]
        public event SystemDefaultsEventHandler ColumnChanged;


		#endregion Events
		
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the SystemDefaultsBase class.
		/// </summary>
		public SystemDefaultsBase()
		{
			this.entityData = new SystemDefaultsEntityData();
			this.backupData = null;
		}

		/// <summary>
		/// Initializes a new instance of the SystemDefaultsBase class.
		/// </summary>
		public SystemDefaultsBase(System.String systemDefaultsSd_name, System.String systemDefaultsSd_value, System.String systemDefaultsSd_type)
		{
			// The setters below raise change events and move the state from Unchanged to Changed,
			// unlike assigning entityData directly.
			this.entityData = new SystemDefaultsEntityData();
			this.backupData = null;

			this.Sd_name = systemDefaultsSd_name;
			this.Sd_value = systemDefaultsSd_value;
			this.Sd_type = systemDefaultsSd_type;
		}		
		
		/// <summary>
		/// Initializes a new instance of the SystemDefaults object.
		/// </summary>
		/// <returns></returns>
		public static Obrefen.CWW.DiscoveryDb.Entities.SystemDefaults CreateSystemDefaults(System.String systemDefaultsSd_name, System.String systemDefaultsSd_value, System.String systemDefaultsSd_type)
		{
			// This uses the parameterless constructor and the setters, so the new entity's
			// originals stay unset until AcceptChanges runs.
			Obrefen.CWW.DiscoveryDb.Entities.SystemDefaults entSystemDefaults = new Obrefen.CWW.DiscoveryDb.Entities.SystemDefaults();
			entSystemDefaults.Sd_name = systemDefaultsSd_name;
			entSystemDefaults.Sd_value = systemDefaultsSd_value;
			entSystemDefaults.Sd_type = systemDefaultsSd_type;
			return entSystemDefaults;
		}
		#endregion Constructors
		
		#region Support Methods
		/// <summary>
		/// Raises the ColumnChanging event.
		/// </summary>
		/// <param name="column"><see cref="SystemDefaultsColumn"/>value.</param>		
		public void OnColumnChanging(SystemDefaultsColumn column)
		{
			this.OnColumnChanging(column, null);
		}		

		/// <summary>
		/// Raises the ColumnChanged event.
		/// </summary>
		/// <param name="column">Name of the column whose value has been changed.</param>
		public void OnColumnChanged(SystemDefaultsColumn column)
		{
			this.OnColumnChanged(column, null);
		}

		/// <summary>
		/// Raises the ColumnChanging event.
		/// </summary>
		/// <param name="column"><see cref="SystemDefaultsColumn"/> value.</param>
		/// <param name="value">The new value for the column being changed.</param>
		public void OnColumnChanging(SystemDefaultsColumn column, object value)
		{
            // Editing a tracked entity that is not newly added stops tracking it when the manager
            // is set not to track changed entities. This runs before the suppression check, so it
            // happens even when events are suppressed.
            if (this.IsEntityTracked &&
                this.EntityState != EntityState.Added &&
                !EntityManager.TrackChangedEntities)
            {
                EntityManager.StopTracking(this.EntityTrackingKey);
            }

            if (SuppressEntityEvents)
                return;
                
			SystemDefaultsEventHandler handler = this.ColumnChanging;
			
			if(handler != null)
				handler(this, new SystemDefaultsEventArgs(column, value));
		}

		/// <summary>
		/// Raises the ColumnChanged event.
		/// </summary>
		/// <param name="column"><see cref="SystemDefaultsColumn"/> value.</param>
		/// <param name="value">The old value of the column being changed.</param>
		public void OnColumnChanged(SystemDefaultsColumn column, object value)
		{
            if (SuppressEntityEvents)
                return;

            SystemDefaultsEventHandler handler = this.ColumnChanged;
			
			if(handler != null)
				handler(this, new SystemDefaultsEventArgs(column, value));
			
			// The parent collection is notified only after the ColumnChanged handlers have run, so
			// they see the new value first.
			OnEntityChanged();
		}		
		#endregion Support Methods		
		
		#region Public Properties		
		/// <summary>
		///	All Sd_id values must be unique.
		/// </summary>
		[ReadOnly(false)]
		[Description(@"")]
        [Bindable(BindableSupport.Yes)]
        [DataObjectField(true, true, false)]
		public virtual System.Int32 Sd_id
		{
			get 
			{ 
				return this.entityData.Sd_id; 
			}
			
			set
			{
				// Setting the same value is a no-op: no events fire and the state does not change.
				if (this.entityData.Sd_id == value)
					return;

				// ColumnChanging receives the old value, and ColumnChanged receives the value
				// after assignment, despite the parameter docs on those methods.
				this.OnColumnChanging(SystemDefaultsColumn.Sd_id, this.entityData.Sd_id);
				this.entityData.Sd_id = value;
				// Replicate in the ID for the EntityId property
                this.EntityId.Sd_id = value;
                // Added and Deleted states are kept, so a new row stays an insert even after it is
                // edited.
                if (this.EntityState == EntityState.Unchanged)
                {
                    this.EntityState = EntityState.Changed;
                }

				this.OnColumnChanged(SystemDefaultsColumn.Sd_id, this.entityData.Sd_id);
				this.OnPropertyChanged("Sd_id");
			}			
		}

		[Description(@"")]
        [Bindable(BindableSupport.Yes)]
        [DataObjectField(false, false, false, 255)]
		public virtual System.String Sd_name
		{
			get 
			{ 
				return this.entityData.Sd_name; 
			}
			
			set
			{
				// Strings are compared by value, and null equals only null; going from null to an
				// empty string counts as a change.
				if (this.entityData.Sd_name == value)
					return;

				this.OnColumnChanging(SystemDefaultsColumn.Sd_name, this.entityData.Sd_name);
				this.entityData.Sd_name = value;
                if (this.EntityState == EntityState.Unchanged)
                {
                    this.EntityState = EntityState.Changed;
                }
				this.OnColumnChanged(SystemDefaultsColumn.Sd_name, this.entityData.Sd_name);
				this.OnPropertyChanged("Sd_name");
			}			
		}

		[Description(@"")]
        [Bindable(BindableSupport.Yes)]
        [DataObjectField(false, false, true, 255)]
		public virtual System.String Sd_value
		{
			get 
			{ 
				return this.entityData.Sd_value; 
			}
			
			set
			{
				if (this.entityData.Sd_value == value)
					return;

				this.OnColumnChanging(SystemDefaultsColumn.Sd_value, this.entityData.Sd_value);
				this.entityData.Sd_value = value;
                if (this.EntityState == EntityState.Unchanged)
                {
                    this.EntityState = EntityState.Changed;
                }
				this.OnColumnChanged(SystemDefaultsColumn.Sd_value, this.entityData.Sd_value);
				this.OnPropertyChanged("Sd_value");
			}			
		}

		[Description(@"")]
        [Bindable(BindableSupport.Yes)]
        [DataObjectField(false, false, false, 255)]
		public virtual System.String Sd_type
		{
			get 
			{ 
				return this.entityData.Sd_type; 
			}
			
			set
			{
				if (this.entityData.Sd_type == value)
					return;

				this.OnColumnChanging(SystemDefaultsColumn.Sd_type, this.entityData.Sd_type);
				this.entityData.Sd_type = value;
                if (this.EntityState == EntityState.Unchanged)
                {
                    this.EntityState = EntityState.Changed;
                }
				this.OnColumnChanged(SystemDefaultsColumn.Sd_type, this.entityData.Sd_type);
				this.OnPropertyChanged("Sd_type");
			}			
		}
		#endregion Public Properties

		/// <summary>
		/// Gets the name of the database table the column belongs to.
		/// </summary>
		/// <value>The name of the database table this entity and column belong to.</value>
		[Browsable(false)]
        [XmlIgnore]
        public override string EntityTableName
		{
			get { return "SystemDefaults"; }
		}
		
		/// <summary>
		/// Gets the name of the table columns available for this entity.
		/// </summary>
		/// <value>The list of columns this entity is mapped to.</value>
        [Browsable(false)]
        [XmlIgnore]
        public override string[] TableColumns
        {
			get
			{
				return new string[] { "sd_id", "sd_name", "sd_value", "sd_type" };
			}

        }
		
		#region Cancel Add New

		/// <summary>
		/// Represents the method that handles the CancelAddNew event.
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);

		/// <summary>
		/// Notifies that AddNew operation has been canceled 
		/// </summary>
		[field:NonSerialized]
        public event CancelAddNewEventHandler CancelAddNew;

		/// <summary>
		/// Raises the CancelAddNew event.
		/// </summary>
		public void OnCancelAddNew()
		{
            if (SuppressEntityEvents)
                return;

            CancelAddNewEventHandler handler = this.CancelAddNew;

            if (handler != null)
				handler(this, EventArgs.Empty);
		}
		#endregion

		#region IEditableObject Members

        void System.ComponentModel.IEditableObject.BeginEdit()
		{
			if (!inTxn)
			{
				// A second BeginEdit during an edit is ignored, so the first snapshot is the one
				// CancelEdit restores. Data binding can call BeginEdit more than once.
				this.backupData = this.entityData.Clone() as SystemDefaultsEntityData;
				inTxn = true;
			}
		}
        void System.ComponentModel.IEditableObject.CancelEdit()
		{
			if (inTxn)
			{
                // This restores the snapshot wholesale without raising column events, so bound
                // controls get no per-property notice of the rollback.
                this.entityData = this.backupData;
                this.backupData = null;
                inTxn = false;

                // A row added through binding and then cancelled is taken out of its parent
                // collection, so no empty row is left behind.
                if (this.bindingIsNew)
                {
                    if (this.parentCollection != null)
                    {
                        this.parentCollection.Remove(this as SystemDefaults);
                    }
                }
			}
		}
        void System.ComponentModel.IEditableObject.EndEdit()
		{
			if (inTxn)
			{
				this.backupData = null;

                // Only a dirty edit changes the state: a new binding row becomes Added, and an
                // existing Unchanged row becomes Changed.
                if (this.IsDirty)
                {
                    if (this.bindingIsNew)
                    {
                        this.EntityState = EntityState.Added;
                        this.bindingIsNew = false;
                    }
                    else
                    {
                        if (this.EntityState == EntityState.Unchanged)
                        {
                            this.EntityState = EntityState.Changed;
                        }
                    }
                }

				// This clears the new-row flag even when nothing was changed, so a later
				// CancelEdit will not remove the row.
				this.bindingIsNew = false;
				inTxn = false;
			}
		}
		#endregion
		
		#region Parent Methods
		/// <summary>
		/// The parent collection that contains this entity
		/// </summary>
		[XmlIgnore]
		[Browsable(false)]
		public override object ParentCollection
		{
			get
			{
				return this.parentCollection;
			}
			set
			{
				// A collection of any other type is stored as null, with no exception.
				this.parentCollection = value as TList<SystemDefaults>;
			}
		}


		private void OnEntityChanged()
		{
            if (SuppressEntityEvents)
                return;

			// During an edit, the notice is delayed, so the collection is not told about every
			// keystroke.
			if (!inTxn && this.parentCollection != null)
			{
				this.parentCollection.EntityChanged(this as SystemDefaults);
			}
		}
		#endregion
		
		#region ChangeTracking methods
		
		/// <summary>
		/// Resets the entity so it appears untouched
		/// </summary>
		public override void CancelChanges()
		{
			((IEditableObject)this).CancelEdit();
            if (_originalData == null)
                return;
            this.entityData = null;
            // This copies the data so later edits do not change the saved originals, and it is
            // skipped until AcceptChanges has run.
            this.entityData = _originalData.Clone() as SystemDefaultsEntityData;
		}

		/// <summary>
		/// Accepts the changes made to this object
		/// </summary>
		public override void AcceptChanges()
		{
            // The base call runs first, then the current values are snapshotted as the new
            // baseline for change detection.
            base.AcceptChanges();
            _originalData = null;
            _originalData = entityData.Clone() as SystemDefaultsEntityData;
		}

		/// <summary>
		/// Determines whether a specific column value has changed.
		/// </summary>
		public bool IsPropertyChanged(SystemDefaultsColumn column)
		{
			switch(column)
			{
				case SystemDefaultsColumn.Sd_id:
					return (this.entityData.Sd_id != this._originalData.Sd_id);

				case SystemDefaultsColumn.Sd_name:
					return (this.entityData.Sd_name != this._originalData.Sd_name);

				case SystemDefaultsColumn.Sd_value:
					return (this.entityData.Sd_value != this._originalData.Sd_value);

				case SystemDefaultsColumn.Sd_type:
					return (this.entityData.Sd_type != this._originalData.Sd_type);
				default:
					return false;
			}
		}
		
		/// <summary>
		/// Determines whether this instance has changed.
		/// </summary>
		public bool HasDataChanged()
		{
			if (this.entityData.Sd_id != this._originalData.Sd_id) return true;
			if (this.entityData.Sd_name != this._originalData.Sd_name) return true;
			if (this.entityData.Sd_value != this._originalData.Sd_value) return true;
			if (this.entityData.Sd_type != this._originalData.Sd_type) return true;
			return false;
		}

		/// <summary>
		/// Makes a copy of this object.
		/// </summary>
		public virtual SystemDefaults Copy()
		{	
			var copy = new SystemDefaults();
			copy.Sd_id = this.Sd_id;
			copy.Sd_name = this.Sd_name;
			copy.Sd_value = this.Sd_value;
			copy.Sd_type = this.Sd_type;
			// The copy is marked as accepted, so it starts with itself as its originals. It does
			// not copy the source's state or originals.
			copy.AcceptChanges();
			return copy;
        }
        #endregion
	
		#region ICloneable Members

		/// <summary>
		/// Returns a deep copy of the object.
		/// </summary>
		public object Clone()
		{	
			return this.Copy();
		}

		/// <summary>
		/// returns a deep copy of the specified object.
		/// </summary>
		public static object MakeCopyOf(object x)
		{	
			if (x is System.ICloneable) 
				return (x as ICloneable).Clone();
			else
				throw new System.NotSupportedException("Object Does Not Implement the ICloneable Interface.");
			
		}

        /// <summary>
        /// Create a deep copy of this instance of <see cref="SystemDefaults"/>.
        /// </summary>
		public virtual SystemDefaults DeepCopy() 
		{
			return EntityHelper.Clone<SystemDefaults>(this as SystemDefaults);
		}
		#endregion ICloneable Members

		#region CompareSettings Methods
		/// <summary>
		/// Compares the current instance with other instance of the same type and returns an integer that
		/// indicates whether the property values of the current instance precedes, follows, or occurs in the same 
		/// position in the sort order as the property values of the other instance.
		/// </summary>
		/// <param name="toObject">The object to compare with this instance.</param>
		/// <returns></returns>
		public virtual bool CompareSettings(SystemDefaultsBase toObject)
		{
			if (toObject == null)
				return false;

            return SystemDefaultsBase.Equals(this, toObject);
		}

		/// <summary>
		/// Compares property values of the current type.
		/// </summary>
		/// <param name="Object1">Current type instance whose property values need to be compared.</param>
		/// <param name="Object2">The object to compare with this instance.</param>
		/// <returns></returns>
		public static bool Equals(SystemDefaultsBase Object1, SystemDefaultsBase Object2)
		{
			// Two nulls count as equal, and a single null does not.
			if ((Object1 == null) &&
				(Object2 == null))
				return true;
			else if ((Object1 == null && Object2 != null)||
					(Object1 != null && Object2 == null))
				return false;

			// true will signal that equal...sd_id must be equal, but we check anyway
			bool equal = true;

			//Check column value = Sd_id
			if (Object1.Sd_id != Object2.Sd_id)
				equal = false;

			//Check column value = Sd_name
			if (Object1.Sd_name != Object2.Sd_name)
				equal = false;

			//Check column value = Sd_value
			if (Object1.Sd_value != null && Object2.Sd_value != null)
			{
				if (Object1.Sd_value != Object2.Sd_value)
					equal = false;
			}
			else if ((Object1.Sd_value == null && Object2.Sd_value != null)||
					(Object1.Sd_value != null && Object2.Sd_value == null))
				equal = false;

			//Check column value = Sd_type
			if (Object1.Sd_type != Object2.Sd_type)
				equal = false;

			return equal;
		}
		#endregion CompareSettings Methods

		#region IComponent Members

		/// <summary>
		/// Gets or sets the site of the component.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		[Browsable(false)]
		public System.ComponentModel.ISite Site
		{
			get
			{
				return _site;
			}

			set
			{
				this._site = value;
			}
		}

		/// <summary>
		/// Releases all resources used by this instance of SystemDefaults.
		/// </summary>
		[field:NonSerialized]
        public event System.EventHandler Disposed;

		#endregion	

		#region IDisposable Members
		
		/// <summary>
		/// Releases all resources used by this instance of SystemDefaults.
		/// </summary>
		public void Dispose()
		{
			this.parentCollection = null;
			this.Dispose(true);
			System.GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Releases all resources used by this instance of SystemDefaults.
		/// </summary>
		/// <param name="disposing">
		/// A Boolean value indicating whether the object is disposing or finalizing.
		/// </param>
		protected virtual void Dispose(bool disposing)
		{
			if ( disposing ) 
			{
				// Release Managed Resources
				if (Disposed != null)
					Disposed(this, System.EventArgs.Empty);
			}
		}
		#endregion

		#region IEntityId<SystemDefaultsKey> Members

		/// <summary>
		/// Gets or sets the EntityId that uniquely identifies this entity.
		/// </summary>
		[XmlIgnore]
        public SystemDefaultsKey EntityId
		{
			get
			{
				if (_entityId == null)
				{
					_entityId = new SystemDefaultsKey(this);
				}
				return _entityId;
			}
			set
			{
				if (value != null)
					value.Entity = this;

				_entityId = value;
			}
		}
		#endregion

		#region IEntityTrackingKey Members
		/// <summary>
		/// Gets the entity tracking key that uniquely identifies this entity when it is being tracked.
		/// </summary>
        [XmlIgnore]
        public override System.String EntityTrackingKey
        {
            get
            {
                if (this.entityTrackingKey == null)
                {
                    // The key is built once from Sd_id and then cached. For example, Sd_id 42
                    // gives "SystemDefaults42". Changing Sd_id later does not update it.
                    this.entityTrackingKey = "SystemDefaults" + this.Sd_id;
                }
                return this.entityTrackingKey;
            }
            set
            {
                // Assigning null is ignored, so it cannot clear the cached key.
                if (value != null)
                {
                    this.entityTrackingKey = value;
                }
            }
        }

		#endregion
		#region Misc Override

		/// <summary>
		/// Provides a string representation of this object.
		/// </summary>
		/// <returns>A string representation of the SystemDefaults object.</returns>
		public override String ToString()
		{
			// Index 5 is the runtime type, so the text begins with the type name and each field
			// follows on its own line.
			return String.Format(System.Globalization.CultureInfo.InvariantCulture,
				@"{5}{4}- Sd_id: {0}{4}- Sd_name: {1}{4}- Sd_value: {2}{4}- Sd_type: {3}{4}", this.Sd_id, this.Sd_name, 
				this.Sd_value == null ? string.Empty : this.Sd_value.ToString(),
				this.Sd_type, Environment.NewLine, 
				this.GetType());
		}
		#endregion

		#region Validation - Business Rule Methods

		/// <summary>
		/// Adds the validation rules.
		/// </summary>
		protected override void AddValidationRules()
		{
            // Sd_value has no NotNull rule because the column is nullable. All three strings are
            // capped at 255, matching the DataObjectField lengths.
            this.ValidationRules.AddRule(CommonRules.NotNull, "Sd_name");
            this.ValidationRules.AddRule( CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Sd_name", 255));
            this.ValidationRules.AddRule( CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Sd_value", 255));
            this.ValidationRules.AddRule(CommonRules.NotNull, "Sd_type");
            this.ValidationRules.AddRule( CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Sd_type", 255));
		}

		#endregion
	}
	#endregion SystemDefaultsBase Class

} // end namespace
