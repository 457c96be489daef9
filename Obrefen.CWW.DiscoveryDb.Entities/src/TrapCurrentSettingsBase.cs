using System;
using System.Data;
using System.Data.SqlTypes;
using System.ComponentModel;
using System.Xml.Serialization;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Entities.Validation;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
    /// <summary>
    /// This represents the entity object for the 'TrapCurrentSettings' table.
    /// </summary>
    [Serializable]
    [DataObject]
    [CLSCompliant(true)]
    public abstract class TrapCurrentSettingsBase : EntityBase, IEntityId<TrapCurrentSettingsKey>, IEntity, IComparable, ICloneable, IEditableObject, IComponent, IDisposable, INotifyPropertyChanged
    {
        #region Private Members

        /// <summary>
        /// Holds the live field values; every property reads and writes through this object, so
        /// swapping it (as CancelEdit and CancelChanges do) replaces all values at once.
        /// </summary>
        private TrapCurrentSettingsEntityData entityData;
        /// <summary>
        /// Snapshot taken by AcceptChanges; IsPropertyChanged and HasDataChanged compare against
        /// it, so calling them before any AcceptChanges dereferences null. CancelChanges restores
        /// from it once it is set.
        /// </summary>
        private TrapCurrentSettingsEntityData _originalData;
        /// <summary>
        /// Set only between BeginEdit and the matching EndEdit or CancelEdit; null at all other
        /// times.
        /// </summary>
        private TrapCurrentSettingsEntityData backupData = null;

        private string entityTrackingKey;

        /// <summary>
        /// Kept out of serialization so a serialized entity does not drag its whole owning list
        /// along with it.
        /// </summary>
        [NonSerialized]
        private TList<TrapCurrentSettings> parentCollection;

        /// <summary>
        /// True while a data-binding edit is open; OnEntityChanged stays quiet during that time so
        /// the parent list is not told about half-finished edits.
        /// </summary>
        private bool inTxn = false;

        #endregion

        #region Events

        ///<summary>
        /// Occurs when a value is being changed for the specified column.
        ///</summary>
        [field:NonSerialized]
        public event TrapCurrentSettingsEventHandler ColumnChanging;

        ///<summary>
        /// Occurs after a value has been changed for the specified column.
        ///</summary>
        [field:NonSerialized]
        public event TrapCurrentSettingsEventHandler ColumnChanged;

        #endregion
        
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="TrapCurrentSettingsBase"/> class.
        /// </summary>
        public TrapCurrentSettingsBase()
        {
            // Field values start at their type defaults: zero ports and key, null strings.
            this.entityData = new TrapCurrentSettingsEntityData();
            backupData = null;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TrapCurrentSettingsBase"/> class.
        /// </summary>
		/// <param name="trapCurrentSettingsNewTrapPort">A <see cref="System.Int32"/> instance.</param>
		/// <param name="trapCurrentSettingsTrapPort">A <see cref="System.Int32"/> instance.</param>
		/// <param name="trapCurrentSettingsTrapCommunity">A <see cref="System.String"/> instance, must be 50 characters or less.  Cannot be null.</param>
		/// <param name="trapCurrentSettingsTrapIPAddress">A <see cref="System.String"/> instance, must be 16 characters or less.  Cannot be null.</param>
		/// <param name="trapCurrentSettingsTrapIPXAddress">A <see cref="System.String"/> instance, must be 32 characters or less.  Cannot be null.</param>
        public TrapCurrentSettingsBase(int trapCurrentSettingsNewTrapPort, int trapCurrentSettingsTrapPort, string trapCurrentSettingsTrapCommunity, string trapCurrentSettingsTrapIPAddress, string trapCurrentSettingsTrapIPXAddress)
        {
            // The property setters below run change events and state updates, unlike a direct fill
            // of entityData.
            this.entityData = new TrapCurrentSettingsEntityData();
            backupData = null;

		    // Each assignment here goes through its property setter, so a value equal to the
		    // default (for example a port of 0) is skipped by the no-change check.
		    this.NewTrapPort = trapCurrentSettingsNewTrapPort;
		    this.TrapPort = trapCurrentSettingsTrapPort;
		    this.TrapCommunity = trapCurrentSettingsTrapCommunity;
		    this.TrapIPAddress = trapCurrentSettingsTrapIPAddress;
		    this.TrapIPXAddress = trapCurrentSettingsTrapIPXAddress;
        }

		/// <summary>
		/// Creates a new <see cref="TrapCurrentSettings"/> instance.
		/// </summary>
		/// <param name="trapCurrentSettingsNewTrapPort">A <see cref="System.Int32"/> instance.</param>
		/// <param name="trapCurrentSettingsTrapPort">A <see cref="System.Int32"/> instance.</param>
		/// <param name="trapCurrentSettingsTrapCommunity">A <see cref="System.String"/> instance, must be 50 characters or less.  Cannot be null.</param>
		/// <param name="trapCurrentSettingsTrapIPAddress">A <see cref="System.String"/> instance, must be 16 characters or less.  Cannot be null.</param>
		/// <param name="trapCurrentSettingsTrapIPXAddress">A <see cref="System.String"/> instance, must be 32 characters or less.  Cannot be null.</param>
		/// <returns>A new <see cref="TrapCurrentSettings"/> instance.</returns>
		public static TrapCurrentSettings CreateTrapCurrentSettings(int trapCurrentSettingsNewTrapPort, int trapCurrentSettingsTrapPort, string trapCurrentSettingsTrapCommunity, string trapCurrentSettingsTrapIPAddress, string trapCurrentSettingsTrapIPXAddress)
        {
            // Builds the concrete subclass, because the base type is abstract.
            TrapCurrentSettings item = new TrapCurrentSettings();
            item.NewTrapPort = trapCurrentSettingsNewTrapPort;
            item.TrapPort = trapCurrentSettingsTrapPort;
            item.TrapCommunity = trapCurrentSettingsTrapCommunity;
            item.TrapIPAddress = trapCurrentSettingsTrapIPAddress;
            item.TrapIPXAddress = trapCurrentSettingsTrapIPXAddress;
            return item;
        }
        #endregion

        #region Change Property Methods

        /// <summary>
        /// Called when a value is being changed for the specified column.
        /// </summary>
        /// <param name="column"><see cref="TrapCurrentSettingsColumn"/> that is being changed.</param>
        public void OnColumnChanging(TrapCurrentSettingsColumn column)
        {
			OnColumnChanging(column, null);            
        }
        
        /// <summary>        
        /// Called after a value has been changed for the specified column.
        /// </summary>
        /// <param name="column"><see cref="TrapCurrentSettingsColumn"/> that changed.</param>
        public void OnColumnChanged(TrapCurrentSettingsColumn column)
        {
			OnColumnChanged(column, null);
        }
		
        /// <summary>
        /// Called when a value is being changed for the specified column.
        /// </summary>
        /// <param name="column"><see cref="TrapCurrentSettingsColumn"/> that is being changed.</param>
        /// <param name="value">Current column value.</param>
        public void OnColumnChanging(TrapCurrentSettingsColumn column, object value)
        {
            // For an already tracked entity that is not newly added, the first change removes it
            // from the entity manager when tracking of changed entities is off, so later lookups
            // do not return a modified shared instance.
            if (this.IsEntityTracked && this.EntityState != Entities.EntityState.Added && !EntityManager.TrackChangedEntities)
            {
                EntityManager.StopTracking(EntityTrackingKey);
            }
            
            // SuppressEntityEvents silences both the typed column events and the parent-list
            // notification, but not OnPropertyChanged in the setters.
            if (!SuppressEntityEvents)
            {
				// Copying the delegate to a local means an unsubscribe on another thread between
				// the null test and the call cannot cause a null reference.
				TrapCurrentSettingsEventHandler handler = ColumnChanging;
				if (handler != null)
				{
					handler(this, new TrapCurrentSettingsEventArgs(column, value));
				}
			}
			
        }
        
        /// <summary>        
        /// Called after a value has been changed for the specified column.
        /// </summary>
        /// <param name="column"><see cref="TrapCurrentSettingsColumn"/> that changed.</param>
        /// <param name="value">Current column value.</param>
        public void OnColumnChanged(TrapCurrentSettingsColumn column, object value)
        {
            if (!SuppressEntityEvents)
            {
				TrapCurrentSettingsEventHandler handler = ColumnChanged;
				if (handler != null)
				{
					handler(this, new TrapCurrentSettingsEventArgs(column, value));
				}

				// Runs after the ColumnChanged handlers, so the parent list sees the change only
				// once subscribers have reacted to it.
				this.OnEntityChanged();
			}
			
        }

        #endregion

        #region Properties
		
		/// <summary>
		///	This is the property for the PrimKey field.
		/// </summary>
		/// <remarks>
		///	Non Nullable
		/// </remarks>
		[ReadOnly(false)]  
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(true, true, false)]
		[Description("")]
		public virtual System.Int32 PrimKey
		{
			get
			{
				return this.entityData.PrimKey;
			}
			
			set
			{
				// An equal value returns early, so it raises no events and leaves EntityState
				// untouched.
				if (this.entityData.PrimKey == value)
				{
					return;
				}
				
				// The value passed to the changing event is the old one; the changed event further
				// down passes the new one.
				this.OnColumnChanging(TrapCurrentSettingsColumn.PrimKey, this.entityData.PrimKey);
				this.entityData.PrimKey = value;
				// Keeps the cached key object in step with the entity; reading EntityId here
				// creates the key on first use.
				this.EntityId.PrimKey = value;
				
				// Only Unchanged moves to Changed; Added and Deleted stay as they are, so a new
				// row is still inserted rather than updated.
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}

				this.OnColumnChanged(TrapCurrentSettingsColumn.PrimKey, this.entityData.PrimKey);
				OnPropertyChanged("PrimKey");
			}
		}
		
		/// <summary>
		///	This is the property for the NewTrapPort field.
		/// </summary>
		/// <remarks>
		///	Non Nullable
		/// </remarks>
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, false)]
		[Description("")]
		public virtual System.Int32 NewTrapPort
		{
			get
			{
				return this.entityData.NewTrapPort;
			}
			
			set
			{
				if (this.entityData.NewTrapPort == value)
				{
					return;
				}
				
				this.OnColumnChanging(TrapCurrentSettingsColumn.NewTrapPort, this.entityData.NewTrapPort);
				this.entityData.NewTrapPort = value;
				
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}

				this.OnColumnChanged(TrapCurrentSettingsColumn.NewTrapPort, this.entityData.NewTrapPort);
				OnPropertyChanged("NewTrapPort");
			}
		}
		
		/// <summary>
		///	This is the property for the TrapPort field.
		/// </summary>
		/// <remarks>
		///	Non Nullable
		/// </remarks>
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, false)]
		[Description("")]
		public virtual System.Int32 TrapPort
		{
			get
			{
				return this.entityData.TrapPort;
			}
			
			set
			{
				if (this.entityData.TrapPort == value)
				{
					return;
				}
				
				this.OnColumnChanging(TrapCurrentSettingsColumn.TrapPort, this.entityData.TrapPort);
				this.entityData.TrapPort = value;
				
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}

				this.OnColumnChanged(TrapCurrentSettingsColumn.TrapPort, this.entityData.TrapPort);
				OnPropertyChanged("TrapPort");
			}
		}
		
		/// <summary>
		///	This is the property for the TrapCommunity field.
		/// </summary>
		/// <value>This type is varchar.</value>
		/// <remarks>
		///	Non Nullable, 50 characters max
		/// </remarks>
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, true, 50)]
		[Description("")]
		public virtual System.String TrapCommunity
		{
			get
			{
				return this.entityData.TrapCommunity;
			}
			
			set
			{
				// Uses string value equality, so assigning an equal string in a different instance
				// counts as no change.
				if (this.entityData.TrapCommunity == value)
				{
					return;
				}
				
				this.OnColumnChanging(TrapCurrentSettingsColumn.TrapCommunity, this.entityData.TrapCommunity);
				this.entityData.TrapCommunity = value;
				
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}

				this.OnColumnChanged(TrapCurrentSettingsColumn.TrapCommunity, this.entityData.TrapCommunity);
				OnPropertyChanged("TrapCommunity");
			}
		}
		
		/// <summary>
		///	This is the property for the TrapIPAddress field.
		/// </summary>
		/// <value>This type is varchar.</value>
		/// <remarks>
		///	Non Nullable, 16 characters max
		/// </remarks>
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, true, 16)]
		[Description("")]
		public virtual System.String TrapIPAddress
		{
			get
			{
				return this.entityData.TrapIPAddress;
			}
			
			set
			{
				if (this.entityData.TrapIPAddress == value)
				{
					return;
				}
				
				this.OnColumnChanging(TrapCurrentSettingsColumn.TrapIPAddress, this.entityData.TrapIPAddress);
				this.entityData.TrapIPAddress = value;
				
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}

				this.OnColumnChanged(TrapCurrentSettingsColumn.TrapIPAddress, this.entityData.TrapIPAddress);
				OnPropertyChanged("TrapIPAddress");
			}
		}
		
		/// <summary>
		///	This is the property for the TrapIPXAddress field.
		/// </summary>
		/// <value>This type is varchar.</value>
		/// <remarks>
		///	Non Nullable, 32 characters max
		/// </remarks>
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, true, 32)]
		[Description("")]
		public virtual System.String TrapIPXAddress
		{
			get
			{
				return this.entityData.TrapIPXAddress;
			}
			
			set
			{
				if (this.entityData.TrapIPXAddress == value)
				{
					return;
				}
				
				this.OnColumnChanging(TrapCurrentSettingsColumn.TrapIPXAddress, this.entityData.TrapIPXAddress);
				this.entityData.TrapIPXAddress = value;
				
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}

				this.OnColumnChanged(TrapCurrentSettingsColumn.TrapIPXAddress, this.entityData.TrapIPXAddress);
				OnPropertyChanged("TrapIPXAddress");
			}
		}
		#endregion
		
		#region Source Table Properties
		
		[Browsable(false), XmlIgnore]
		public override string EntityTableName
		{
			get { return "TrapCurrentSettings"; }
		}
		
        /// <summary>
        /// Gets a collection of all the columns in this table.
        /// </summary>
		[Browsable(false), XmlIgnore]
		public override string[] TableColumns
		{
			get
			{
				// Order and casing follow the table columns, so apart from PrimKey these names
				// start lowercase and differ from the property names.
				return new string[]{"PrimKey", "newTrapPort", "trapPort", "trapCommunity", "trapIPAddress", "trapIPXAddress"};
			}
		}
		#endregion

        #region Events

        /// <summary>
		/// Occurs after the cancel add new is called.
        /// </summary>
        [field:NonSerialized]
        public event CancelAddNewEventHandler CancelAddNew;

        /// <summary>
        /// Called after the cancel add new is called.
        /// </summary>
        public void OnCancelAddNew()
        {
            if (!SuppressEntityEvents)
            {
                CancelAddNewEventHandler handler = CancelAddNew;
                if (handler != null)
                {
                    handler(this, EventArgs.Empty);
                }
            }
        }

        #endregion



        #region Parent Container Methods

        void IEditableObject.BeginEdit()
        {
            // A nested BeginEdit while an edit is open is ignored, so the backup always holds the
            // state from the first call.
            if (!inTxn)
            {
                // The backup copies each field's value; the strings are immutable, so the backup
                // cannot be changed through entityData.
                backupData = entityData.Clone() as TrapCurrentSettingsEntityData;
                inTxn = true;
            }
        }

        void IEditableObject.CancelEdit()
        {
            if (inTxn)
            {
                // Restores the values from before BeginEdit without running setters, so no column
                // or property change events fire and EntityState is left unchanged.
                entityData = backupData;
                backupData = null;
                inTxn = false;
                // A row added by the binding list and then cancelled is taken out of its parent
                // list again.
                if (this.bindingIsNew)
                {
                    if (parentCollection != null)
                    {
						parentCollection.Remove((TrapCurrentSettings)this);
					}
				}
			}
		}

        void IEditableObject.EndEdit()
        {
            if (inTxn)
            {
                backupData = null;
                
                // A new binding row becomes Added only if it was edited; an untouched new row just
                // loses its new flag.
                if (IsDirty)
                {
                    if (this.bindingIsNew)
                    {
                        EntityState = EntityState.Added;
                        this.bindingIsNew = false;
                    }
                    else
                    {
                        if (EntityState == EntityState.Unchanged)
                        {
                            EntityState = EntityState.Changed;
                        }
                    }
                }
                
                // Cleared on both paths, so a later CancelEdit never removes a row that has
                // already been committed.
                this.bindingIsNew = false;
                inTxn = false;
            }
        }

        /// <summary>
        /// This points to the parent table adapter to support direct update on the table.
        /// </summary>
        [XmlIgnore, Browsable(false)]
        public override object ParentCollection
        {
            get { return parentCollection; }
            // Any object that is not a TList of this type becomes null rather than throwing.
            set { parentCollection = value as TList<TrapCurrentSettings>; }
        }

        private void OnEntityChanged()
        {
            // Nothing is sent during an open binding edit; changes made inside the edit are not
            // reported again when EndEdit commits them.
            if (!SuppressEntityEvents && !inTxn)
            {
				if (parentCollection != null)
				{
					parentCollection.EntityChanged(this as TrapCurrentSettings);
				}
				
            }
        }

        #endregion

        #region Misc Methods


        /// <summary>
        /// Cancels any changes made.
        /// </summary>
        /// <remarks></remarks>		
        public override void CancelChanges()
        {
            ((IEditableObject)this).CancelEdit();
            
            // Restores the values saved by the last AcceptChanges, replacing whatever CancelEdit
            // just put back.
            if (_originalData != null)
            {
                entityData = null;
                entityData = _originalData.Clone() as TrapCurrentSettingsEntityData;
            }
        }

        /// <summary>
        /// Accepts all the changes made to this TrapCurrentSettings object.
        /// </summary>
        public override void AcceptChanges()
        {
            // The base call runs first; the snapshot is then taken from the data as it stands
            // after that call.
            base.AcceptChanges();

            _originalData = null;
            // Later comparisons and CancelChanges use this copy, which stays separate from
            // entityData.
            _originalData = entityData.Clone() as TrapCurrentSettingsEntityData;
        }

        /// <summary>
        /// Determines if a particular property has changed.
        /// </summary>
        /// <param name="column">TrapCurrentSettingsColumn</param>
        /// <returns>If the column property has changed, True, else False</returns>
        /// <remarks></remarks>
        public bool IsPropertyChanged(TrapCurrentSettingsColumn column)
        {
            switch (column)
            {
                case TrapCurrentSettingsColumn.PrimKey:
                    // Int32 values are boxed here, so Object.Equals compares values rather than
                    // references.
                    return !Object.Equals(this.entityData.PrimKey, this._originalData.PrimKey);
                case TrapCurrentSettingsColumn.NewTrapPort:
                    return !Object.Equals(this.entityData.NewTrapPort, this._originalData.NewTrapPort);
                case TrapCurrentSettingsColumn.TrapPort:
                    return !Object.Equals(this.entityData.TrapPort, this._originalData.TrapPort);
                case TrapCurrentSettingsColumn.TrapCommunity:
                    return !Object.Equals(this.entityData.TrapCommunity, this._originalData.TrapCommunity);
                case TrapCurrentSettingsColumn.TrapIPAddress:
                    return !Object.Equals(this.entityData.TrapIPAddress, this._originalData.TrapIPAddress);
                case TrapCurrentSettingsColumn.TrapIPXAddress:
                    return !Object.Equals(this.entityData.TrapIPXAddress, this._originalData.TrapIPXAddress);
                // A column without a case here is always reported as unchanged.
                default:
                    return false;
            }
        }

        /// <summary>
        /// Determines whether this instance has DataChanged.
        /// </summary>
        /// <returns>
        /// 	<c>true</c> if this instance has DataChanged; otherwise, <c>false</c>.
        /// </returns>
        public bool HasDataChanged()
        {
            // Same test as IsPropertyChanged applied to every column, stopping at the first
            // difference.
            return
                !Object.Equals(this.entityData.PrimKey, this._originalData.PrimKey) ||
                !Object.Equals(this.entityData.NewTrapPort, this._originalData.NewTrapPort) ||
                !Object.Equals(this.entityData.TrapPort, this._originalData.TrapPort) ||
                !Object.Equals(this.entityData.TrapCommunity, this._originalData.TrapCommunity) ||
                !Object.Equals(this.entityData.TrapIPAddress, this._originalData.TrapIPAddress) ||
                !Object.Equals(this.entityData.TrapIPXAddress, this._originalData.TrapIPXAddress);
        }

		/// <summary>
		/// Points to a copy of this instance.  Primarily used for databinding.
		/// </summary>
		public virtual TrapCurrentSettings Copy()
		{
			// Fields are copied through setters, so the copy's state passes through Changed before
			// AcceptChanges resets it and records these values as its original data.
			TrapCurrentSettings newCopy = new TrapCurrentSettings();
			newCopy.PrimKey = this.PrimKey;
			newCopy.NewTrapPort = this.NewTrapPort;
			newCopy.TrapPort = this.TrapPort;
			newCopy.TrapCommunity = this.TrapCommunity;
			newCopy.TrapIPAddress = this.TrapIPAddress;
			newCopy.TrapIPXAddress = this.TrapIPXAddress;
			// Marks the copy as clean; only the values carry over, while the source's state,
			// tracking key and parent list do not.
			newCopy.AcceptChanges();
			return newCopy;
		}		
  
		/// <summary>
		/// Gets a copy of the <see cref="TrapCurrentSettings"/> entity.
		/// </summary>
		/// <returns>A copy of this instance.</returns>
		public object Clone()
		{
			return this.Copy();
		}		
		
        /// <summary>
        /// Creates a New object that is a copy of the current instance.
        /// </summary>
        /// <returns>A new object that is a copy of this instance.</returns>
        public static object MakeCopyOf(object x)
        {
            // Anything that does not implement ICloneable throws NotSupportedException instead of
            // returning null.
            if (x is ICloneable)
                return (x as ICloneable).Clone();
            else
                throw new System.NotSupportedException("Object Does Not Implement the ICloneable Interface.");
        }

		/// <summary>
		/// Gets a new object that is a copy of the current instance.
		/// </summary>
		/// <returns>A new object that is a copy of this instance</returns>
		public virtual TrapCurrentSettings DeepCopy()
		{
			return EntityHelper.Clone<TrapCurrentSettings>(this as TrapCurrentSettings);
		}		
  
        /// <summary>
        /// Compares all of the properties of this object with another one
        /// </summary>
        /// <param name="toObject">The instance we want to compare the current TrapCurrentSettings object to.</param>
        public virtual bool CompareSettings(TrapCurrentSettingsBase toObject)
        {
            if (toObject == null)
                return false;

            // Compares every field, the key included, so two rows with equal settings but
            // different PrimKey are not equal.
            return TrapCurrentSettingsBase.Equals(this, toObject);
        }

        /// <summary>
        /// Determines whether the specified <see cref="T:Object"/> is equal to the current <see cref="T:Object"/>.
        /// </summary>
        /// <param name="Object1">The first TrapCurrentSettings object to compare.</param>
		/// <param name="Object2">The second TrapCurrentSettings object to compare.</param>
        public static bool Equals(TrapCurrentSettingsBase Object1,TrapCurrentSettingsBase Object2)
        {
            // Two nulls are equal, exactly one null is not; past this point both arguments are
            // non-null.
            if ( null == Object1 && null == Object2) return true;
            if ( null == Object1 ^ null == Object2) return false;
            // All fields are checked even after a difference is found; the result is the same as
            // stopping early.
            bool equalities = true;

            if (Object1.PrimKey != Object2.PrimKey)
            {
                equalities = false;
            }
            if (Object1.NewTrapPort != Object2.NewTrapPort)
            {
                equalities = false;
            }
            if (Object1.TrapPort != Object2.TrapPort)
            {
                equalities = false;
            }
            // Both-null counts as equal, one-null as different, otherwise ordinary string
            // comparison, which is ordinal and case-sensitive.
            if (Object1.TrapCommunity != null && Object2.TrapCommunity != null)
            {
                if (Object1.TrapCommunity != Object2.TrapCommunity)
                {
                    equalities = false;
                }
            }
            else if (Object1.TrapCommunity == null ^ Object2.TrapCommunity == null)
            {
                equalities = false;
            }

            if (Object1.TrapIPAddress != null && Object2.TrapIPAddress != null)
            {
                if (Object1.TrapIPAddress != Object2.TrapIPAddress)
                {
                    equalities = false;
                }
            }
            else if (Object1.TrapIPAddress == null ^ Object2.TrapIPAddress == null)
            {
                equalities = false;
            }

            if (Object1.TrapIPXAddress != null && Object2.TrapIPXAddress != null)
            {
                if (Object1.TrapIPXAddress != Object2.TrapIPXAddress)
                {
                    equalities = false;
                }
            }
            else if (Object1.TrapIPXAddress == null ^ Object2.TrapIPXAddress == null)
            {
                equalities = false;
            }

            return equalities;
        }

        #endregion

		#region IComparable Members

		/// <summary>
		/// Compares the specified obj.
		/// </summary>
		/// <param name="obj">The obj.</param>
		/// <returns></returns>
		/// <exception cref="NotImplementedException"></exception>
		public virtual int CompareTo(object obj)
		{
			// Always throws, so sorting through IComparable fails; TrapCurrentSettingsComparer
			// compares by a chosen column.
			throw new NotImplementedException();
		}

		#endregion

		#region Component Member
        private ISite _site;

        /// <summary>
        /// Gets or sets the site of the TrapCurrentSettingsBase.
        /// </summary>
        /// <value></value>
        [
        XmlIgnore,
        SoapIgnore,
        Browsable(false)
		]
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

        #region Component Disposed
		/// <summary>
		/// Disposed event handler
		/// </summary>
        [field: NonSerialized]
        public event EventHandler Disposed;

        /// <summary>
        /// Releases all resources used by the <see cref="TrapCurrentSettingsBase"/> object.
        /// </summary>
        /// <remarks>Call <see cref="Dispose"/> when you are finished using the.
        /// The <see cref="Dispose"/> method leaves the <see cref="TrapCurrentSettingsBase"/> in an unusable state.
        /// After calling <see cref="Dispose"/>, you must release all references to the
        /// <see cref="TrapCurrentSettingsBase"/> so the garbage collector can reclaim the memory that the
        /// <see cref="TrapCurrentSettingsBase"/> was occupying.</remarks>
        public void Dispose()
        {
			// unhook parent collections
    		parentCollection = null;
    		
			// The Disposed event fires after the parent list reference has already been cleared.
			Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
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

		#region IEntityId<TrapCurrentSettingsKey> Members

		private TrapCurrentSettingsKey _entityId;
		
        /// <summary>
        /// Gets or sets EntityId
        /// </summary>
        [XmlIgnore]
		public TrapCurrentSettingsKey EntityId
		{			
			get
			{			
			    // Created lazily from the entity's current PrimKey; the PrimKey setter keeps it
			    // current afterwards.
			    if (this._entityId == null)
                {
			        this._entityId = new TrapCurrentSettingsKey(this);
                }
			    
			    return this._entityId;
			}
			
			set
			{
			    // A key supplied from outside is tied back to this entity, so setting the key's
			    // PrimKey afterwards updates the entity as well.
			    if (value != null)
                {
			        value.Entity = this;
                }
			    this._entityId = value;
			}
		}
		
		#endregion

		
		#region IEntity Members

        /// <summary>
        /// Gets or sets the Entity Tracking Key, used internally for tracking Entities.
        /// </summary>
        [XmlIgnore]
		public override string EntityTrackingKey
		{
			get
			{
			    // Built once from the PrimKey at first read and then cached; a later PrimKey
			    // change does not update it. For example key 7 gives "TrapCurrentSettings7".
			    if (this.entityTrackingKey == null)
                {
			        this.entityTrackingKey = "TrapCurrentSettings" +	PrimKey.ToString();
                }
			    return this.entityTrackingKey;
			}
			set
			{
				// Null is ignored, so the key cannot be cleared and then rebuilt lazily.
				if (value != null)
				{
					this.entityTrackingKey = value; 
				}
			}
		}
        #endregion

		
		
        /// <summary>
        /// Returns a string that represent the current object.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.String"/> that represents the current <see cref="T:Object"/>.
        /// </returns>
        public override string ToString()
        {
            // Placeholder 7 is the runtime type name and 6 is the line break, so the output begins
            // with the type on its own line followed by one line per field.
            return string.Format(
                System.Globalization.CultureInfo.InvariantCulture,
                "{7}" +
                "{6}- PrimKey: {0}" +
                "{6}- NewTrapPort: {1}" +
                "{6}- TrapPort: {2}" +
                "{6}- TrapCommunity: {3}" +
                "{6}- TrapIPAddress: {4}" +
                "{6}- TrapIPXAddress: {5}" +
                "{6}",
                this.PrimKey,
                this.NewTrapPort,
                this.TrapPort,
                this.TrapCommunity == null ? string.Empty : this.TrapCommunity.ToString(),
                this.TrapIPAddress == null ? string.Empty : this.TrapIPAddress.ToString(),
                this.TrapIPXAddress == null ? string.Empty : this.TrapIPXAddress.ToString(),
                Environment.NewLine,
                this.GetType()
                );
        }
		
        /// <summary>
        /// Adds validation rules.
        /// </summary>
        protected override void AddValidationRules()
        {
            // These limits are the column widths: 50, 16 and 32 characters.
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("TrapCommunity", 50));
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("TrapIPAddress", 16));
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("TrapIPXAddress", 32));
        }

		#region TrapCurrentSettingsEntityData struct

        /// <summary>
        /// Named a struct in its comments but declared as a class, so assigning it shares the
        /// instance; Clone is what creates a separate copy.
        /// </summary>
        [Serializable, EditorBrowsable(EditorBrowsableState.Never)]
        protected internal class TrapCurrentSettingsEntityData : ICloneable
		{
			public System.Int32 PrimKey;
			public System.Int32 NewTrapPort;
			public System.Int32 TrapPort;
			public System.String TrapCommunity;
			public System.String TrapIPAddress;
			public System.String TrapIPXAddress;
		
            #region ICloneable Members

            public object Clone()
            {
                // A shallow field-by-field copy; enough here because every field is a value type
                // or an immutable string.
                TrapCurrentSettingsEntityData _tmp = new TrapCurrentSettingsEntityData();
			    _tmp.PrimKey = this.PrimKey;
			    _tmp.NewTrapPort = this.NewTrapPort;
			    _tmp.TrapPort = this.TrapPort;
			    _tmp.TrapCommunity = this.TrapCommunity;
			    _tmp.TrapIPAddress = this.TrapIPAddress;
			    _tmp.TrapIPXAddress = this.TrapIPXAddress;
			    return _tmp;
            }

            #endregion
        } // end of 'TrapCurrentSettingsEntityData' struct
        #endregion
        #region CancelAddNew delegate
        
		/// <summary>
		/// Represents the method that handles the CancelAddNew event of the <see cref="TrapCurrentSettings"/> class.
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, System.EventArgs e);		
        #endregion

	}//End of class
} // end of namespace
