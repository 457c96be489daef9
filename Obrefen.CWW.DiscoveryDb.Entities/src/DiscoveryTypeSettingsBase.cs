#region Using Directives
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Obrefen.CWW.DiscoveryDb.Entities.Validation;
#endregion

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	///<summary>
	/// This class is the base class for any <see cref="DiscoveryTypeSettings"/> implementation.
    /// It exists to provide a simple way for extenders to completely replace 
    /// the DiscoveryTypeSettings class.
	///</summary>	
	[Serializable, DataObject, CLSCompliant(true)]
	public abstract class DiscoveryTypeSettingsBase : EntityBase, Obrefen.CWW.DiscoveryDb.Entities.IEntityId<DiscoveryTypeSettingsKey>, IEntity, System.ICloneable, System.ComponentModel.IEditableObject, System.ComponentModel.IComponent, System.IDisposable, System.ComponentModel.INotifyPropertyChanged
	{	
	#region DiscoveryTypeSettingsEntityData class

    /// <summary>
	/// This class is a strongly typed class that stores all entity's fields. 
	/// Simplifies database operations mapping fields to stored procedures parameters or inline sql query parameters.
	/// Added as an inner class to the Entity in order to increase cohesion and encapsulate all entity logic in one place.
	/// Useful for create methods that take an instance of the entity data class as an argument </summary>
	[ Serializable ]
	[EditorBrowsable(EditorBrowsableState.Never)]
	protected internal class DiscoveryTypeSettingsEntityData : System.ICloneable
	{
		#region Variables
		
		/// <summary>
		/// Primary key value; the setter also copies it into EntityId, so the key object and this
		/// field stay equal.
		/// </summary>
		public int Dt_DiscoveryType;
		/// <summary>
		/// Stays unset by the Dt_DiscoveryType setter, so it keeps whatever value was assigned to
		/// it or copied in by Clone.
		/// </summary>
		public int OriginalDt_DiscoveryType;
		/// <summary>
		/// Starts as an empty string rather than null, so a new entity passes the NotNull rule on
		/// the name until a caller assigns null.
		/// </summary>
		public string Dt_DiscoveryTypeName = string.Empty;
		public int Dt_DiscoveryTypeMaxAvailable;
		#endregion
		
		#region Clone Method
		
		public object Clone()
		{
		    // Field-by-field copy; all fields are an int or an immutable string, so the copy
		    // shares nothing that can change under the original.
		    DiscoveryTypeSettingsEntityData _tmp = new DiscoveryTypeSettingsEntityData();
			_tmp.Dt_DiscoveryType = this.Dt_DiscoveryType;
			_tmp.OriginalDt_DiscoveryType = this.OriginalDt_DiscoveryType;
			_tmp.Dt_DiscoveryTypeName = this.Dt_DiscoveryTypeName;
			_tmp.Dt_DiscoveryTypeMaxAvailable = this.Dt_DiscoveryTypeMaxAvailable;
			return _tmp;
		}
		
		#endregion Clone Method
	}//End class EntityData
	
	#endregion
		/// <summary>
		/// Current values, read and written by every data property.
		/// </summary>
		private DiscoveryTypeSettingsEntityData entityData;
		/// <summary>
		/// Snapshot taken by AcceptChanges; IsPropertyChanged and HasDataChanged dereference it,
		/// so they throw until AcceptChanges has run at least once.
		/// </summary>
		private DiscoveryTypeSettingsEntityData _originalData;
		/// <summary>
		/// Copy made by BeginEdit and restored by CancelEdit; null outside an edit session.
		/// </summary>
		private DiscoveryTypeSettingsEntityData backupData;
		/// <summary>
		/// Cached tracking key, built on first read from the key value at that moment and not
		/// rebuilt when the key later changes.
		/// </summary>
		private string _uniqueKey;

        /// <summary>
        /// Not serialized, so a deserialized entity has no parent collection until ParentCollection
        /// is set again.
        /// </summary>
        [NonSerialized]
		private TList<DiscoveryTypeSettings> parentCollection;

		/// <summary>
		/// True between BeginEdit and EndEdit or CancelEdit; while true, changes are not reported
		/// to the parent collection.
		/// </summary>
		private bool inTxn;

		private DiscoveryTypeSettingsKey _entityId;
		
		#region Data Properties

		/// <summary>
		///		Dt_DiscoveryType : 
		/// </summary>
		[Bindable(BindableSupport.Yes)]
		[Description(@"")]
		[DataObjectField(true, false, false)]
		public virtual int Dt_DiscoveryType
		{
			get {return entityData.Dt_DiscoveryType; }
			set
			{
				// Assigning the same value does nothing: no events fire and the state does not
				// change.
				if (entityData.Dt_DiscoveryType == value)
					return;
					
				// The changing event receives the old value, the changed event below receives the
				// new one.
				OnColumnChanging(DiscoveryTypeSettingsColumn.Dt_DiscoveryType, this.entityData.Dt_DiscoveryType);
				entityData.Dt_DiscoveryType = value;
				// Keeps the key object in step with the property. The key setter writes back here,
				// but the equality check above stops the loop.
				EntityId.Dt_DiscoveryType = value;
				
					
				// Only Unchanged moves to Changed, so an entity in the Added state stays Added
				// after edits.
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(DiscoveryTypeSettingsColumn.Dt_DiscoveryType, entityData.Dt_DiscoveryType);
				OnPropertyChanged("Dt_DiscoveryType");
			}
		}

		///<summary>
		/// Original value of Dt_DiscoveryType.
		/// During updates, the original Dt_DiscoveryType
		/// value is used in the Where clause of the 
		/// stored procedure to check  for concurrency violations.
		///</summary>
		[Browsable(false)]
		public virtual int OriginalDt_DiscoveryType
		{
			get { return entityData.OriginalDt_DiscoveryType; }
			set { entityData.OriginalDt_DiscoveryType = value; }
		}
		
		/// <summary>
		///		Dt_DiscoveryTypeName : 
		/// </summary>
		[Bindable(true)]
		[Description(@"")]
		[DataObjectField(false, false, false, 50)]
		public virtual string Dt_DiscoveryTypeName
		{
			get {return entityData.Dt_DiscoveryTypeName; }
			set
			{
				// Ordinal string comparison; a change only in letter case still counts as a
				// change.
				if (entityData.Dt_DiscoveryTypeName == value)
					return;
					
				OnColumnChanging(DiscoveryTypeSettingsColumn.Dt_DiscoveryTypeName, this.entityData.Dt_DiscoveryTypeName);
				entityData.Dt_DiscoveryTypeName = value;
				
					
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(DiscoveryTypeSettingsColumn.Dt_DiscoveryTypeName, entityData.Dt_DiscoveryTypeName);
				OnPropertyChanged("Dt_DiscoveryTypeName");
			}
		}

		/// <summary>
		///		Dt_DiscoveryTypeMaxAvailable : 
		/// </summary>
		[Bindable(true)]
		[Description(@"")]
		[DataObjectField(false, false)]
		public virtual int Dt_DiscoveryTypeMaxAvailable
		{
			get {return entityData.Dt_DiscoveryTypeMaxAvailable; }
			set
			{
				if (entityData.Dt_DiscoveryTypeMaxAvailable == value)
					return;
				OnColumnChanging(DiscoveryTypeSettingsColumn.Dt_DiscoveryTypeMaxAvailable, this.entityData.Dt_DiscoveryTypeMaxAvailable);
				entityData.Dt_DiscoveryTypeMaxAvailable = value;
					
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(DiscoveryTypeSettingsColumn.Dt_DiscoveryTypeMaxAvailable, entityData.Dt_DiscoveryTypeMaxAvailable);
				OnPropertyChanged("Dt_DiscoveryTypeMaxAvailable");
			}
		}
		
		#endregion

    	#region Source Table Definition
		[Browsable(false)]
		[XmlIgnore]
		public override string EntityTableName
		{
			// Table name used by the data layer; it has to match the database table.
			get { return @"DiscoveryTypeSettings"; }
		}

		[Browsable(false)]
		[XmlIgnore]
		public override string[] TableColumns
		{
			get
			{
				// Column names as stored in the table, with a lower-case prefix that differs from
				// the property names.
				return new string[] {
					@"dt_DiscoveryType", 
					@"dt_DiscoveryTypeName", 
					@"dt_DiscoveryTypeMaxAvailable"};
			}
		}

		
		#endregion
	
	#region Constructors
		
	/// <summary>
		///  Initializes a new instance of the DiscoveryTypeSettingsBase class.
		/// </summary>
		public DiscoveryTypeSettingsBase()
		{
			// backupData is null until BeginEdit, so CancelEdit outside a session has nothing to
			// restore.
			entityData = new DiscoveryTypeSettingsEntityData();
			backupData = null;
		}

		/// <summary>
		///  Initializes a new instance of the DiscoveryTypeSettingsBase class.
		///  Allows you to initialize required properties in the constructor 
		/// </summary>		
		/// 
		public DiscoveryTypeSettingsBase(int discoveryTypeSettingsDt_DiscoveryType,
 string discoveryTypeSettingsDt_DiscoveryTypeName, int discoveryTypeSettingsDt_DiscoveryTypeMaxAvailable)
		{
			entityData = new DiscoveryTypeSettingsEntityData();
			backupData = null;

			// Goes through the property setters, so the entity ends up Changed and events fire for
			// any value that differs from the defaults.
			this.Dt_DiscoveryType = discoveryTypeSettingsDt_DiscoveryType;
			this.Dt_DiscoveryTypeName = discoveryTypeSettingsDt_DiscoveryTypeName;
			this.Dt_DiscoveryTypeMaxAvailable = discoveryTypeSettingsDt_DiscoveryTypeMaxAvailable;
		}

		public static DiscoveryTypeSettings CreateDiscoveryTypeSettings(int discoveryTypeSettingsDt_DiscoveryType,
 string discoveryTypeSettingsDt_DiscoveryTypeName, int discoveryTypeSettingsDt_DiscoveryTypeMaxAvailable)
	    {
			// Unlike Copy, this does not call AcceptChanges, so the original snapshot stays null.
			DiscoveryTypeSettings newDiscoveryTypeSettings = new DiscoveryTypeSettings();
			newDiscoveryTypeSettings.Dt_DiscoveryType = discoveryTypeSettingsDt_DiscoveryType;
			newDiscoveryTypeSettings.Dt_DiscoveryTypeName = discoveryTypeSettingsDt_DiscoveryTypeName;
			newDiscoveryTypeSettings.Dt_DiscoveryTypeMaxAvailable = discoveryTypeSettingsDt_DiscoveryTypeMaxAvailable;
		    return newDiscoveryTypeSettings;
		}

		#endregion Constructors
		
		#region Events........
		/// <summary>
		/// Event invoked when a column value is being changed.  Subscribe to this event
		/// if you need to perform custom logic BEFORE changes to a property's value occurs.
		/// </summary>
		[field:NonSerialized]
		public event DiscoveryTypeSettingsEventHandler ColumnChanging;

        /// <summary>
        /// Event invoked when a column value has changed. Subscribe to this event
        /// if you need to perform custom logic AFTER changes to a property's value occurs.
        /// </summary>
		[field:NonSerialized]
		public event DiscoveryTypeSettingsEventHandler ColumnChanged;

		public void OnColumnChanging(DiscoveryTypeSettingsColumn column)
		{
			this.OnColumnChanging(column, null);
		}
		
		public void OnColumnChanged(DiscoveryTypeSettingsColumn column)
		{
			this.OnColumnChanged(column, null);
		}

		public void OnColumnChanging(DiscoveryTypeSettingsColumn column, object value)
		{
			// Once a tracked, non-Added entity is modified and the manager does not track changed
			// entities, it is removed from tracking before the change is applied.
			if (IsEntityTracked
				&& EntityState != EntityState.Added
				&& !EntityManager.TrackChangedEntities) 
			{   
			    EntityManager.StopTracking(EntityTrackingKey);
			}
			
			// SuppressEntityEvents silences both handlers, but it does not stop the tracking step
			// above.
			if( !SuppressEntityEvents )
			{
				// Copies the handler first so an unsubscribe made on another thread between the
				// check and the call does not cause a null call.
				DiscoveryTypeSettingsEventHandler handler = this.ColumnChanging;
				if (handler != null)
					handler(this, new DiscoveryTypeSettingsEventArgs(column, value));
			}
		}
	
		public void OnColumnChanged(DiscoveryTypeSettingsColumn column, object value)
		{
			if( !SuppressEntityEvents )
			{
				DiscoveryTypeSettingsEventHandler handler = this.ColumnChanged;
				if (handler != null)
					handler(this, new DiscoveryTypeSettingsEventArgs(column, value));
					
				// The parent collection is notified only when events are not suppressed.
				OnEntityChanged();
			}
		}

		#endregion

		#region IEditableObject Members

		/// <summary>
		/// Represents the method that handles the CancelAddNew event.
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);

		[field:NonSerialized]
		public event CancelAddNewEventHandler CancelAddNew;
		
		public void OnCancelAddNew()
		{
			if(!SuppressEntityEvents)
			{
				CancelAddNewEventHandler local = this.CancelAddNew;

				if (local != null)
					local(this, EventArgs.Empty);
			}
		}

		void System.ComponentModel.IEditableObject.BeginEdit()
		{
			// Nested BeginEdit calls keep the first snapshot, so CancelEdit restores the state
			// from before the outermost call.
			if (!inTxn)
			{
				this.backupData = entityData.Clone() as DiscoveryTypeSettingsEntityData;
				inTxn = true;
			}
		}

		void System.ComponentModel.IEditableObject.CancelEdit()
		{
			if (inTxn)
			{
				// Restores the snapshot as one object; edits made during the session are dropped
				// without raising change events.
				this.entityData = this.backupData;
				this.backupData = null;
				inTxn = false;

			// A row that data binding added and then cancelled is removed from its parent list.
			if (this.bindingIsNew)
			{
				if (this.parentCollection != null)
				{
					this.parentCollection.Remove((DiscoveryTypeSettings)this);
				}
			}
			}
		}

		void System.ComponentModel.IEditableObject.EndEdit()
		{
			if (inTxn)
			{
				this.backupData = null;
				 // IsDirty, not inTxn, decides whether the state changes; an edit session that
				 // changed nothing leaves the state as it was.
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
				// Cleared even when nothing changed, so a later CancelEdit will not remove the
				// row.
				this.bindingIsNew = false;
				inTxn = false;
			}
		}
		#endregion
	#region Parent Properties
		/// <summary>
		/// Parent collection of the entity
		/// <seealso cref="Obrefen.CWW.DiscoveryDb.Entities.TList"/>
		/// </summary>
		[XmlIgnore]
		[Browsable(false)]
		public override object ParentCollection
		{
			get { return parentCollection; }
	        // Any object other than a TList of this type is stored as null.
	        set { parentCollection = value as TList<DiscoveryTypeSettings>; }
		}

        /// <summary>
        /// Called when the entity has changed.
        /// </summary>
        private void OnEntityChanged()
        {
            if (!SuppressEntityEvents)
            {
            // Suppressed during edit sessions so the parent collection is only told once the edit
            // ends.
            if (!inTxn && this.parentCollection != null)
            {
                this.parentCollection.EntityChanged(this as DiscoveryTypeSettings);
            }
            }
        }
		
		#endregion

    	#region Changed Properties Accessors
		/// <summary>
		/// Cancels current changes in the entity.
		/// <seealso cref="Obrefen.CWW.DiscoveryDb.Entities.EntityBase.CancelChanges"/>
		/// </summary>
		public override void CancelChanges()
		{
			((System.ComponentModel.IEditableObject)this).CancelEdit();
			// Runs after CancelEdit and replaces its restored data with the last accepted
			// snapshot; if AcceptChanges was never called, the current data is kept.
			if (this._originalData != null)
			{
				entityData = null;
				entityData = this._originalData.Clone() as DiscoveryTypeSettingsEntityData;
			}
		}
		/// <summary>
		/// Commits all changes made to the entity since it was loaded, or the last time AcceptChanges was called.
		/// <seealso cref="Obrefen.CWW.DiscoveryDb.Entities.EntityBase.AcceptChanges"/>
		/// </summary>
		public override void AcceptChanges()
		{
			base.AcceptChanges();
			this._originalData = null;
			// Stores a copy, so later edits to entityData do not reach the snapshot.
			this._originalData = this.entityData.Clone() as DiscoveryTypeSettingsEntityData;
		}

        /// <summary>
        /// Determines whether the specific <see cref="DiscoveryTypeSettingsColumn"/> property be changed.
        /// <seealso cref="Obrefen.CWW.DiscoveryDb.Entities.EntityBase.ChangedProperties"/>
        /// </summary>
        /// <param name="column">The value to check.</param>
        /// <returns>
        /// 	<c>true</c> if the specified property has been changed; otherwise, <c>false</c>.
        /// </returns>
        public bool IsPropertyChanged(DiscoveryTypeSettingsColumn column)
        {
			switch (column)
			{
                case DiscoveryTypeSettingsColumn.Dt_DiscoveryType:
                // Each case compares current data with the last accepted snapshot, not with the
                // backup from an edit session.
                return this.entityData.Dt_DiscoveryType != this._originalData.Dt_DiscoveryType;
                case DiscoveryTypeSettingsColumn.Dt_DiscoveryTypeName:
                return this.entityData.Dt_DiscoveryTypeName != this._originalData.Dt_DiscoveryTypeName;
                case DiscoveryTypeSettingsColumn.Dt_DiscoveryTypeMaxAvailable:
                return this.entityData.Dt_DiscoveryTypeMaxAvailable != this._originalData.Dt_DiscoveryTypeMaxAvailable;
				// Columns that are not listed are reported as unchanged.
				default:
					return false;
			}
        }

        /// <summary>
        /// Determines if any current properties be changed.
        /// </summary>
        /// <returns></returns>
        public bool HasDataChanged() 
        {
			// Same comparison as IsPropertyChanged, across every column at once.
			return false 
			|| this.entityData.Dt_DiscoveryType != this._originalData.Dt_DiscoveryType
            || this.entityData.Dt_DiscoveryTypeName != this._originalData.Dt_DiscoveryTypeName
            || this.entityData.Dt_DiscoveryTypeMaxAvailable != this._originalData.Dt_DiscoveryTypeMaxAvailable;
        }
		#endregion

		#region ICloneable Members
		/// <summary>
		/// Deep copy of entity.
		/// <seealso cref="Obrefen.CWW.DiscoveryDb.Entities.EntityBase.ICloneable#Clone"/>
		/// </summary>
		public virtual DiscoveryTypeSettings Copy()
		{
			DiscoveryTypeSettings newInstance = new DiscoveryTypeSettings();
			// Assigning through the setters marks the new instance Changed; AcceptChanges below
			// then takes its snapshot.
			newInstance.Dt_DiscoveryType = this.Dt_DiscoveryType;
			newInstance.OriginalDt_DiscoveryType = this.OriginalDt_DiscoveryType;
			newInstance.Dt_DiscoveryTypeName = this.Dt_DiscoveryTypeName;
			newInstance.Dt_DiscoveryTypeMaxAvailable = this.Dt_DiscoveryTypeMaxAvailable;
			// Makes the current values the copy's original snapshot, so change checks on the copy
			// work right away.
			newInstance.AcceptChanges();
			return newInstance;
		}

        /// <summary>
        /// Returns a deep copy of the entity.
        /// <seealso cref="Obrefen.CWW.DiscoveryDb.Entities.EntityBase.ICloneable#Clone"/>
        /// </summary>				
		public object Clone()
		{
			return this.Copy();
		}
		
		/// <summary>
		/// Creates a new instance of the object. 
        /// <see cref="System.ICloneable"/>
		/// </summary>
		public static object MakeCopyOf(object x) 
		{ 
			// Anything that does not implement ICloneable gets NotSupportedException instead of a
			// null result.
			if (x is System.ICloneable) 
				return ((System.ICloneable)x).Clone(); 
			else 
				throw new System.NotSupportedException("Object Does Not Implement the ICloneable Interface."); 
		}
		
		/// <summary>
		/// Performs a deep copy of the object.
		/// <see cref="Obrefen.CWW.DiscoveryDb.Entities.EntityHelper"/>		
		/// </summary>
		public virtual DiscoveryTypeSettings DeepCopy()
		{		
			return EntityHelper.Clone(this as DiscoveryTypeSettings);
		}
		#endregion

		#region Comparison Methods
        
        /// <summary>
        /// CompareSettings method compares two entities.
        /// </summary>
        /// <param name="toObject">The object value to check that this entity be identical to.</param>
        public virtual bool CompareSettings(DiscoveryTypeSettingsBase toObject)
        {
            if(toObject == null)
                return false;
             // Calls the static field comparison below, not object.Equals.
             return DiscoveryTypeSettingsBase.Equals(this, toObject);
        }

        /// <summary>
        /// Compares field values only; the entity state, the original values and the parent
        /// collection are ignored.
        /// </summary>
        public static bool Equals(DiscoveryTypeSettingsBase Object1, DiscoveryTypeSettingsBase Object2)
        {
            if (Object1 == null && Object2 == null)
                return true;

            // XOR: exactly one argument is null.
            if (Object1 == null ^ Object2 == null)
                return false;
				bool Equal = true;
            if (Object1.Dt_DiscoveryType != Object2.Dt_DiscoveryType)
            { 	
                Equal = false;
            }
            if (Object1.Dt_DiscoveryTypeName != Object2.Dt_DiscoveryTypeName)
            { 	
                Equal = false;
            }
            if (Object1.Dt_DiscoveryTypeMaxAvailable != Object2.Dt_DiscoveryTypeMaxAvailable)
            { 	
                Equal = false;
            }
            return Equal;
        }
		
		#endregion
		
		#region IComponent Members

		private ISite _site;
		
		/// <summary>
		/// The ISite associated with the IComponent.
		/// </summary>
		[XmlIgnore, SoapIgnore, Browsable(false)]
		public ISite Site
		{
			get { return _site; }
			set 
			{
				_site = value;
			} 
		}
		
		/// <summary>
		/// The Disposed event is fired when this entity is disposed.
		/// </summary>
		[field:NonSerialized]
		public event EventHandler Disposed;

		///  <summary>
        /// Disposes the entity.
		///  </summary>
		public void Dispose()
		{
		    // Drops the parent link before the Disposed event is raised.
		    this.parentCollection = null;
			this.Dispose(true);
			System.GC.SuppressFinalize(this);
		}
		
        /// <summary>
        /// Dispose(bool disposing) executes in two distinct scenarios.
        /// </summary>
        /// <param name="disposing">
        /// If disposing equals true, the method has been called directly
        /// or indirectly by a user's code and the Disposed event is raised.
        /// </param>
        protected virtual void Dispose(bool disposing)
		{
			// Disposed is raised only on the explicit Dispose path.
			if (disposing) 
			{
				EventHandler handler = this.Disposed;
				if (handler != null)
                    handler(this, System.EventArgs.Empty);
			}
		}
		
		#endregion
		
		#region Entity Implementation
		[XmlIgnore]
		public DiscoveryTypeSettingsKey EntityId
		{
			get 
			{
                // Created lazily from the current key value and linked back to this entity.
                if(_entityId == null)
                    _entityId = new DiscoveryTypeSettingsKey(this);
					
				return this._entityId; 
			}
	        set
			{
			    // Links a key that is assigned to this entity; a null value clears the key, and
			    // the next read rebuilds it.
			    if(value != null)
			        value.Entity = this;
					    
				this._entityId = value; 
			}
		}
		
		[XmlIgnore]
		public override string EntityTrackingKey
		{
			get
			{
				// Example: key 7 gives "DiscoveryTypeSettings7".
				if(this._uniqueKey == null)
					this._uniqueKey = @"DiscoveryTypeSettings" + @Dt_DiscoveryType.ToString();
				
				return this._uniqueKey;
			}
			set
			{
			    // Setting null leaves the existing key in place.
			    if(value != null)
				    this._uniqueKey = value;
			}
		}
		
        /// <summary>
        /// Returns a textual summmary of this entity using the Property Name and Value.
        /// </summary>
        /// <returns></returns>
        /// 
        public override string ToString()
        {
            // Index 4 is the runtime type name and 3 is the newline, so the output starts with the
            // type name and puts each field on its own line.
            return String.Format(System.Globalization.CultureInfo.InvariantCulture, 
               @"{4}{3}- Dt_DiscoveryType: {0}{3}- Dt_DiscoveryTypeName: {1}{3}- Dt_DiscoveryTypeMaxAvailable: {2}{3}", 
            	Dt_DiscoveryType, 
				Dt_DiscoveryTypeName, 
				Dt_DiscoveryTypeMaxAvailable, 
				System.Environment.NewLine, 
				this.GetType());
        }
		#endregion
		
		protected override void AddValidationRules()
		{
			// Must stay in line with the 50 in the DataObjectField attribute on the name property.
			ValidationRules.AddRule(CommonRules.NotNull,"Dt_DiscoveryTypeName");
			ValidationRules.AddRule(CommonRules.StringMaxLength,  new CommonRules.MaxLengthRuleArgs("Dt_DiscoveryTypeName",50));
		}
	}//End Class
    #region Comparer
    public class DiscoveryTypeSettingsComparer : System.Collections.Generic.IComparer<DiscoveryTypeSettings>
    {
        /// <summary>
        /// When the default constructor is used, this is the enum's first defined column, and that
        /// value picks the property compared.
        /// </summary>
        DiscoveryTypeSettingsColumn whichComparison;

        public DiscoveryTypeSettingsComparer()
        { whichComparison = (DiscoveryTypeSettingsColumn)Enum.GetValues(typeof(DiscoveryTypeSettingsColumn)).GetValue(0); }

        public DiscoveryTypeSettingsComparer(DiscoveryTypeSettingsColumn column)
        {
            this.whichComparison = column;
        }

        public bool CompareSettings(DiscoveryTypeSettings a, DiscoveryTypeSettings b)
        {
            return (0 == Compare(a, b));
        }

        public int CompareSettings(DiscoveryTypeSettings entity)
        {
            // Returns the hash code; it does not compare anything.
            return entity.GetHashCode();
        }

        public int Compare(DiscoveryTypeSettings a, DiscoveryTypeSettings b)
        {
            // The comparison goes by property name, so each enum member's name has to match a
            // property name.
            EntityPropertyComparer comparer = new EntityPropertyComparer(this.whichComparison.ToString());
            return comparer.Compare(a, b);
        }

        public DiscoveryTypeSettingsColumn WhichComparison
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
    }
    #endregion Comparer
}//End NameSpace
