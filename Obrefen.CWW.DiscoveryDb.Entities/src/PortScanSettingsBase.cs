using System;
using System.ComponentModel;
using System.Collections;
using System.Globalization;
using System.Data;
using System.Xml.Serialization;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	///<summary>
	/// An object representation of the 'PortScanSettings' table.
	///</summary>
	[CLSCompliant(true)]
	[DataObject, Serializable]
	public abstract class PortScanSettingsBase
		: EntityBase, IEntityId<PortScanSettingsKey>, IEntity, System.IComparable, ICloneable, IEditableObject, IComponent, IDisposable, System.ComponentModel.INotifyPropertyChanged
	{
	
		/// <summary>
		/// Fires before a property value of the current PortScanSettings changes.
		/// </summary>
		/// <remarks>
		/// You can use ColumnChanged to get notified after a column has changed.
		/// </remarks>
		[field:NonSerializedAttribute]
        public event PortScanSettingsEventHandler ColumnChanging;
		
		/// <summary>
        /// Fires after any properties are changed on the current PortScanSettings object.
		/// </summary>
		/// <remarks>
		/// You can use ColumnChanging to get notified before a column is about to change.
		/// </remarks>
		[field:NonSerializedAttribute]
        public event PortScanSettingsEventHandler ColumnChanged;

		#region Constructors		
		public PortScanSettingsBase()
		{
			entityData = new PortScanSettingsEntityData();
			backupData = null;
		}
		
		/// <summary>
		/// Goes through the property setters, so any argument other than zero raises change events
		/// and marks a fresh entity as Changed. Example: (1, 0, 0) changes only Pss_MethodPk.
		/// </summary>
		public PortScanSettingsBase(int portScanSettingsPss_MethodPk, int portScanSettingsPss_Start, int portScanSettingsPss_End)
		{
			entityData = new PortScanSettingsEntityData();
			backupData = null;
			this.Pss_MethodPk = portScanSettingsPss_MethodPk;
			this.Pss_Start = portScanSettingsPss_Start;
			this.Pss_End = portScanSettingsPss_End;
		}
		
		/// <summary>
		/// Builds the concrete subclass through the setters; _originalData stays null, so
		/// IsPropertyChanged and HasDataChanged cannot be called until AcceptChanges has run.
		/// </summary>
		public static PortScanSettings CreatePortScanSettings(int portScanSettingsPss_MethodPk, int portScanSettingsPss_Start, int portScanSettingsPss_End)
		{
			PortScanSettings newPortScanSettings = new PortScanSettings();
			newPortScanSettings.Pss_MethodPk = portScanSettingsPss_MethodPk;
			newPortScanSettings.Pss_Start = portScanSettingsPss_Start;
			newPortScanSettings.Pss_End = portScanSettingsPss_End;
			return newPortScanSettings;
		}
		

		#endregion Constructors

		#region Events trigger
		/// <summary>
        /// Raises the ColumnChanging event. 
        /// </summary>
        /// <param name="column">One of the PortScanSettingsColumn values.</param>
		public void OnColumnChanging(PortScanSettingsColumn column)
		{
			OnColumnChanging(column, null);
		}

        /// <summary>
        /// Raises the ColumnChanged event. 
        /// </summary>
        /// <param name="column">One of the PortScanSettingsColumn values.</param>
        public void OnColumnChanged(PortScanSettingsColumn column)
		{
			OnColumnChanged(column, null);
		}
		

		///<summary>
		/// Raises the ColumnChanging event.
		/// </summary>
		/// <param name="column">One of the PortScanSettingsColumn values.</param>
		public void OnColumnChanging(PortScanSettingsColumn column, object value)
		{ 
				// reset tracking key if required
			if (IsEntityTracked && this.EntityState != EntityState.Added && !EntityManager.TrackChangedEntities)
			{
				EntityManager.StopTracking(EntityTrackingKey);
			}
			// Suppression skips only the event; the tracking step above still runs.
			if (!SuppressEntityEvents)
			{
				PortScanSettingsEventHandler handler = ColumnChanging;
				if(handler != null)
				{
					handler(this, new PortScanSettingsEventArgs(column, value));
				}
			}
		}
		
		
		///<summary>
		/// Raises the ColumnChanged event.
		/// </summary>
		/// <param name="column">One of the PortScanSettingsColumn values.</param>
		public void OnColumnChanged(PortScanSettingsColumn column, object value)
		{	
			// Raise specialized event first
			if (!SuppressEntityEvents)
			{
				PortScanSettingsEventHandler handler = ColumnChanged;
				if(handler != null)
				{
					handler(this, new PortScanSettingsEventArgs(column, value));
				}
			
				// Tells the parent collection about the change only while events are not
				// suppressed, and OnEntityChanged also does nothing during an edit transaction.
				OnEntityChanged();
			}
		}
		#endregion Events trigger

		#region Public Properties
			
		[ReadOnly(false)]
		[Description("")]
		[Bindable(true)]
		[DataObjectField(true, true, false)]
		public virtual int Pss_PrimKey
		{
			get { return entityData.Pss_PrimKey; }
			set
			{
				// Setting the same value returns early, with no events and no state change.
				if (entityData.Pss_PrimKey == value)
				{
					return;
				}
				
				// The changing event carries the old value; the changed event below carries the
				// new one.
				OnColumnChanging(PortScanSettingsColumn.Pss_PrimKey, entityData.Pss_PrimKey);
				entityData.Pss_PrimKey = value;
				
				// update key
				EntityId.Pss_PrimKey = value;						

				// Only Unchanged moves to Changed, so an Added entity stays Added.
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(PortScanSettingsColumn.Pss_PrimKey, entityData.Pss_PrimKey);
				OnPropertyChanged("Pss_PrimKey");
			}		
		}
		
		[Description("")]
		[Bindable(true)]
		[DataObjectField(false, false, false)]
		public virtual int Pss_MethodPk
		{
			get { return entityData.Pss_MethodPk; }
			set
			{
				if (entityData.Pss_MethodPk == value)
				{
					return;
				}
				
				OnColumnChanging(PortScanSettingsColumn.Pss_MethodPk, entityData.Pss_MethodPk);
				entityData.Pss_MethodPk = value;
				

				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(PortScanSettingsColumn.Pss_MethodPk, entityData.Pss_MethodPk);
				OnPropertyChanged("Pss_MethodPk");
			}		
		}
		
		[Description("")]
		[Bindable(true)]
		[DataObjectField(false, false, false)]
		public virtual int Pss_Start
		{
			get { return entityData.Pss_Start; }
			set
			{
				if (entityData.Pss_Start == value)
				{
					return;
				}
				
				OnColumnChanging(PortScanSettingsColumn.Pss_Start, entityData.Pss_Start);
				entityData.Pss_Start = value;
				

				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(PortScanSettingsColumn.Pss_Start, entityData.Pss_Start);
				OnPropertyChanged("Pss_Start");
			}		
		}
		
		[Description("")]
		[Bindable(true)]
		[DataObjectField(false, false, false)]
		public virtual int Pss_End
		{
			get { return entityData.Pss_End; }
			set
			{
				if (entityData.Pss_End == value)
				{
					return;
				}
				
				OnColumnChanging(PortScanSettingsColumn.Pss_End, entityData.Pss_End);
				entityData.Pss_End = value;
				

				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(PortScanSettingsColumn.Pss_End, entityData.Pss_End);
				OnPropertyChanged("Pss_End");
			}		
		}
		
		#endregion	Properties
		
		#region Source Foreign Key Property
		
		#region Pss_MethodPkSource (MethodSettings)

		[XmlIgnore]
		[Browsable(false)]
		[Bindable(true)]
		public virtual MethodSettings Pss_MethodPkSource
		{
			get { return _pss_MethodPkSource; }
			set { _pss_MethodPkSource = value; }
		}	
		
		private MethodSettings _pss_MethodPkSource;
				
		#endregion	
		#endregion

		#region Table Meta Data
	
		[XmlIgnore]
		[Browsable(false)]
		public override string EntityTableName
		{
			get { return "PortScanSettings"; }
		}

		#region TableColumns

		[XmlIgnore]
		[Browsable(false)]
		public override string[] TableColumns
		{
			get
			{
				return new string[] {
					"pss_PrimKey",
					"pss_MethodPk",
					"pss_Start",
					"pss_End" };
			}		
		}
		#endregion TableColumns
		#endregion Table Meta Data
		
		#region IEditableObject Members

		[field:NonSerializedAttribute]
        public event CancelAddNewEventHandler CancelAddNew;

        /// <summary>
        /// Raises the CancelAddNew event. 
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
			
		void IEditableObject.BeginEdit()
		{
			if (!inTxn) 
			{
				// A nested BeginEdit keeps the first snapshot, so CancelEdit restores the state
				// from before the outermost edit.
				this.backupData = entityData.Clone() as PortScanSettingsEntityData;
				inTxn = true;
			}
		}

		void IEditableObject.CancelEdit()
		{
			if (this.inTxn) 
			{
				// Restores the snapshot object itself rather than a copy of it.
				this.entityData = backupData;
				backupData = null;
				this.inTxn = false;

				// A row added through binding and then cancelled is taken out of its parent list.
				if (this.bindingIsNew) 
				{
					if (this.ParentCollection != null) 
					{
						((TList <PortScanSettings>)this.ParentCollection).Remove((PortScanSettings) this);
					}

                }
            }
		}

		void IEditableObject.EndEdit()
		{
			if (inTxn) 
			{	
				backupData = null;
				
				// An edit with no changes leaves the entity state as it was.
				if (IsDirty)
				{
                    if (bindingIsNew)
                    {
                        this.EntityState = EntityState.Added;
                        bindingIsNew = false;
						
					}
					else if (this.EntityState == EntityState.Unchanged) 
					{
						this.EntityState = EntityState.Changed;
					}
                    
				}
		
				// Cleared on every path, dirty or not, so later cancels no longer remove the row.
				this.bindingIsNew = false;
				this.inTxn = false;
			}
		}
		
		/// <summary>
		/// Gets or sets the parent collection associated with PortScanSettings.
		/// </summary>
		[XmlIgnore]
		[Browsable(false)]
		public override object ParentCollection
		{
			get {return this.parentCollection; }
			// Anything that is not a TList of PortScanSettings is stored as null.
			set { this.parentCollection = value as TList<PortScanSettings>; }
		}
		#endregion

		#region Entity Validation

		private void OnEntityChanged()
		{
			if (SuppressEntityEvents)
			{
				return;
			}
			// Collection notices are held back while an edit transaction is open.
			if (!this.inTxn)
			{
				if (this.parentCollection != null)
				{
					parentCollection.EntityChanged(this as PortScanSettings);
				}
			}
		}

		#endregion Entity Validation



		#region  Methods
		
		public override void CancelChanges()
		{
			((IEditableObject)this).CancelEdit();
			if (this._originalData != null)
			{
				entityData = null;
				entityData = this._originalData.Clone() as PortScanSettingsEntityData;
			}
			
		}
		
		public override void AcceptChanges()
		{
			base.AcceptChanges();
			this._originalData = null;
			// Stores a clone, so later edits to entityData do not touch the snapshot.
			this._originalData = entityData.Clone() as PortScanSettingsEntityData;
			
		}

        /// <summary>
		/// Determines whether the specific column was changed.
		/// </summary>
		/// <param name="column">The column name.</param>
		public bool IsPropertyChanged(PortScanSettingsColumn column)
		{
			// Columns not listed here count as unchanged.
			switch (column)
			{
				case PortScanSettingsColumn.Pss_PrimKey:
					return !(this.entityData.Pss_PrimKey == this._originalData.Pss_PrimKey);
					
				case PortScanSettingsColumn.Pss_MethodPk:
					return !(this.entityData.Pss_MethodPk == this._originalData.Pss_MethodPk);
					
				case PortScanSettingsColumn.Pss_Start:
					return !(this.entityData.Pss_Start == this._originalData.Pss_Start);
					
				case PortScanSettingsColumn.Pss_End:
					return !(this.entityData.Pss_End == this._originalData.Pss_End);
					
				default :
					return false;
			}
		}

        /// <summary>
		/// Determines whether the any data in the PortScanSettingsColumn has changed.
		/// </summary>
		public bool HasDataChanged()
		{
			return (
				!(this.entityData.Pss_PrimKey == this._originalData.Pss_PrimKey) ||
					
				!(this.entityData.Pss_MethodPk == this._originalData.Pss_MethodPk) ||
					
				!(this.entityData.Pss_Start == this._originalData.Pss_Start) ||
					
				!(this.entityData.Pss_End == this._originalData.Pss_End)
				);
		}
		
		/// <summary>
		/// Create a copy of PortScanSettings Entity.
		/// </summary>
		/// <returns>Returns copy of that instance in PortScanSettings Type.</returns>
		public virtual PortScanSettings Copy()
		{
			//shallow copy entity
			PortScanSettings newEntity = new PortScanSettings();
			// Assigning through the setters raises events on the new object; AcceptChanges below
			// then makes the copied values its baseline.
			newEntity.Pss_PrimKey = this.Pss_PrimKey;
			newEntity.Pss_MethodPk = this.Pss_MethodPk;
			newEntity.Pss_Start = this.Pss_Start;
			newEntity.Pss_End = this.Pss_End;
			newEntity.AcceptChanges();
			return newEntity;
		}
		
		#region ICloneable Members
		
		/// <summary>
		/// Create a clone of PortScanSettings Entity.
		/// </summary>
		/// <returns>Returns a copy of that instance.</returns>
		public object Clone()
		{
			return this.Copy();
		}
		
		#endregion
		
		/// <summary>
		/// Clones the given object through its ICloneable implementation.
		/// </summary>
		/// <returns>Returns the clone of the given object.</returns>
		public static object MakeCopyOf(object x)
		{
			if (x is ICloneable)
			{
				return ((ICloneable)x).Clone();
			}
			else
			{
				throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");
			}
		}
		
		/// <summary>
		/// Creates a deep copy of the current entity.
		/// </summary>
		/// <returns>Returns a new instance of the PortScanSettings type.</returns>
		public virtual PortScanSettings DeepCopy()
		{
			// complete deep copy with no references
			return EntityHelper.Clone<PortScanSettings>(this as PortScanSettings);
		}

        /// <summary>
		/// Compare this instance's property values to another instance's property values for the same type.
		/// </summary>
		/// <param name="toObject">The second (incoming) object to compare to the current instance.</param>
		public virtual bool CompareSettings(PortScanSettingsBase toObject)
		{
			if (toObject == null)
				{ return false; }
			// Compares field by field, not by reference; the null check above handles a null
			// argument.
			return Equals(this, toObject);
		}

        /// <summary>
		/// Compare two instances.
		/// </summary>
		/// <param name="Object1">The instance PortScanSettings to compare. </param>
		/// <param name="Object2">The incoming instance of PortScanSettings data type to compare against the first.</param>
		public static bool Equals(PortScanSettingsBase Object1, PortScanSettingsBase Object2)
		{
			// both null comparison valid equal. if one of them is null, then by default they're not equal.
			if (Object1 == null && Object2 == null)
				{ return true; }
			if (((Object1 == null) && !(Object2 == null)) || (!(Object1 == null) && (Object2 == null)))
				{ return false; }
			
			// All four columns are checked; no field is skipped once a difference is found.
			bool equal = true;
			if (Object1.Pss_PrimKey != Object2.Pss_PrimKey)
				{ equal = false;}
			if (Object1.Pss_MethodPk != Object2.Pss_MethodPk)
				{ equal = false;}
			if (Object1.Pss_Start != Object2.Pss_Start)
				{ equal = false;}
			if (Object1.Pss_End != Object2.Pss_End)
				{ equal = false;}
			
			return equal;
		}

        /// <summary>
        /// Compare this instance with a specified object and indicates 
        /// whether this instance precedes, follows, or appears in the same position in the sort order as the specified System.Object.
        /// </summary>
        /// <param name="obj">A System.Object that evaluates to an instance of PortScanSettings.</param>
        /// <returns>An int value indicates the relative order of the objects being compared.</returns>
        public virtual int CompareTo(object obj)
        {
			// Sorting through IComparable throws; use PortScanSettingsComparer instead.
			throw new NotImplementedException() ;
        }
		#endregion
		
		#region Data Properties

        [XmlIgnore]
        [SoapIgnore]
        [Browsable(false)]
        public ISite Site
        {
            get { return this._site; }
            set { this._site = value; }
        }

        [field:NonSerializedAttribute]
        public event EventHandler Disposed;

        public void Dispose()
        {
			// Drops the collection link before raising Disposed, so handlers see no parent.
			this.parentCollection = null;
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                EventHandler handler = Disposed;
				if (handler != null)
				{
					handler(this, EventArgs.Empty);
				}
            }
        }
		#endregion Data Properties
            
        #region Identity

        /// <summary>
        /// Represents the Primary Key of the entity to be helpful with generic key method implementations.
        /// </summary>
        [XmlIgnore]
        public PortScanSettingsKey EntityId 
        {
            get
            {         
                // Created lazily from the current Pss_PrimKey.
                if (_entityId == null)
                    _entityId = new PortScanSettingsKey(this);
                
                return _entityId;
            }              
            set
            {
                if( value != null)
                {
                    // Binds the assigned key back to this entity, so setting a key value updates
                    // this entity too.
                    value.Entity = this;                  
                }
                _entityId = value;
            }
        }
        #endregion Identity

        #region Runtime Data Members

		#region Private Members

		/// <summary>
		/// Data members for the PortScanSettings type.
		/// </summary>
        [Serializable]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected internal class PortScanSettingsEntityData : ICloneable 
        {		
			public System.Int32 Pss_PrimKey;
			public System.Int32 Pss_MethodPk;
			public System.Int32 Pss_Start;
			public System.Int32 Pss_End;
            public object Clone()
            {
                PortScanSettingsEntityData _data = new PortScanSettingsEntityData();
                
                _data.Pss_PrimKey = this.Pss_PrimKey;
                _data.Pss_MethodPk = this.Pss_MethodPk;
                _data.Pss_Start = this.Pss_Start;
                _data.Pss_End = this.Pss_End;
                    
                return _data;
            }
        }

        #endregion Private Members

        [XmlIgnore]
        public override string EntityTrackingKey
        {
            get
            {            
                // Built once from the key at first read; later key changes do not alter it.
                // Example: Pss_PrimKey 7 gives "PortScanSettings7".
                if(entityTrackingKey == null )            
                {
                    entityTrackingKey = "PortScanSettings"
                    + this.Pss_PrimKey.ToString();
                }
                return entityTrackingKey;
            }
            set
            {
                // A null assignment is ignored, so the key cannot be reset this way.
                if( value != null)
                {
                    entityTrackingKey = value;
                }
            }
        }
        #endregion Runtime Data Members
	
		#region ToString Method
		
		public override string ToString()
		{
			// The type name comes first, then one line per column.
			return string.Format(CultureInfo.InvariantCulture, "{5}{4}- Pss_PrimKey: {0}{4}- Pss_MethodPk: {1}{4}- Pss_Start: {2}{4}- Pss_End: {3}{4}", this.Pss_PrimKey, this.Pss_MethodPk, this.Pss_Start, this.Pss_End, Environment.NewLine, this.GetType());
		}
		#endregion ToString Method

        #region Private Variables
        private PortScanSettingsEntityData entityData;
		private PortScanSettingsEntityData _originalData;
        private PortScanSettingsEntityData backupData;
        private string entityTrackingKey;        
		[NonSerialized]
		private TList<PortScanSettings> parentCollection;
        private bool inTxn = false;
        private PortScanSettingsKey _entityId;
        private ISite _site;
        /// <summary>
        /// Represents the method that will handle the CancelAddNew event raised for the PortScanSettings class.
        /// </summary>
        public delegate void CancelAddNewEventHandler(object sender, EventArgs e);
        #endregion

		#region Validation

		/// <summary>
		/// Validation rules.
		/// </summary>
		/// <remarks>
		/// Override this method to add custom validation rules.
		/// </remarks>
		protected override void AddValidationRules()
		{
			
	
		}
		#endregion

    }	
    #region PortScanSettingsComparer

    /// <summary>
    /// This class is an implementation of the 'IComparer' interface.
    /// </summary>
    public class PortScanSettingsComparer : System.Collections.Generic.IComparer<PortScanSettings>
    {
        #region Private Variables
        private PortScanSettingsColumn whichComparison;
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="PortScanSettingsComparer"/> class.
        /// </summary>
        public PortScanSettingsComparer() { this.whichComparison = (PortScanSettingsColumn)Enum.GetValues(typeof(PortScanSettingsColumn)).GetValue(0); }

        /// <summary>
        /// Initializes a new instance of the <see cref="PortScanSettingsComparer"/> class.
        /// </summary>
        public PortScanSettingsComparer(PortScanSettingsColumn column)
        {
            this.whichComparison = column;
        }
        #endregion

        #region IComparer<PortScanSettings> Members

        /// <summary>
        /// Provides a method for boolean comparison of two <see cref='PortScanSettings'/> objects.
        /// </summary>
        /// <param name="a">The first object to compare.</param>
        /// <param name="b">The second object to compare.</param>
        /// <returns> A boolean value.  A true value indicates that there is a match; false indicates otherwise.</returns>
        public bool CompareSettings(PortScanSettings a, PortScanSettings b)
        {
            // True when the chosen column compares equal, not when every field matches.
            return ((this.Compare(a,b)) == 0);
        }

        /// <summary>
        /// Used to generate a HashCode for hashtables,etc. a collection of PortScanSettings objects.
        /// </summary>
        /// <param name="entity">The <see cref='PortScanSettings'/> object to create a HashCode for.</param>
        /// <returns>A Hashcode for use in Hashtables, etc.</returns>
        public int CompareSettings(PortScanSettings entity)
        {
            return entity.GetHashCode();
        }

        #endregion

        #region IComparer<PortScanSettings> Members
        /// <summary>
        /// Provides a method for int comparison of two <see cref='PortScanSettings'/> objects.
        /// </summary>
        /// <param name="a">The first object to compare.</param>
        /// <param name="b">The second object to compare.</param>
        /// <returns>An int value indicates the relative order of the objects being compared.</returns>
        public int Compare(PortScanSettings a, PortScanSettings b)
        {
            // Compares by the property whose name matches the enum member, so members must keep
            // the same names as the properties.
            EntityPropertyComparer c = new EntityPropertyComparer(this.whichComparison.ToString());
            return c.Compare(a, b);
        }
        #endregion IComparer<PortScanSettings> Members

        #region Public Properties
        /// <summary>
        /// Gets or sets an enum to indicate which column you want to compare.
        /// </summary>
        public PortScanSettingsColumn WhichComparison
        {
            get { return whichComparison; }
            set { whichComparison = value; }
        }
        #endregion Public Properties
    }
    #endregion
}
