using System;
using System.ComponentModel;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	///<summary>
	/// This class is the base class for the ComputerNamesInDomain and ComputerNamesInDomain_Query Entity classes.
	/// Child classes inherit from this class.
	///</summary>
	#region ComputerNamesInDomainBase Class
	[Serializable]
	[System.ComponentModel.DataObject]
	[CLSCompliant(true)]
	public abstract class ComputerNamesInDomainBase : EntityBase, IEntityId<ComputerNamesInDomainKey>, IEntity, System.IComparable, System.ICloneable, IEditableObject, IComponent, IDisposable, INotifyPropertyChanged
	{
	
		#region Variable Declarations
		/// <summary>
		/// Holds the live column values; every property getter and setter reads and writes this
		/// snapshot.
		/// </summary>
		private ComputerNamesInDomainBase.ComputerNamesInDomainEntityData entityData;
		/// <summary>
		/// Snapshot taken at AcceptChanges; IsPropertyChanged and HasDataChanged compare against it,
		/// so they need AcceptChanges to have run first. CancelChanges restores from it when set.
		/// </summary>
		private ComputerNamesInDomainBase.ComputerNamesInDomainEntityData _originalData;
		/// <summary>
		/// Holds the copy made by BeginEdit; non-null only while an edit is open.
		/// </summary>
		private ComputerNamesInDomainBase.ComputerNamesInDomainEntityData backupData;
		private string entityTrackingKey;
		[NonSerialized]
		private TList<ComputerNamesInDomain> parentCollection;
		/// <summary>
		/// True between BeginEdit and EndEdit or CancelEdit; while set, OnEntityChanged does not
		/// notify the parent collection.
		/// </summary>
		private bool inTxn = false;

		// Foreign Key Property - [ComputerNamesInDomain.Cnd_DomainPk -> ComputerDomains.ComputerDomains_Pk]
		private ComputerDomains _cnd_DomainPkSource;
		private System.ComponentModel.ISite _site;
		private ComputerNamesInDomainKey _entityId;
	#endregion
		
		#region Events
		/// <summary>
		/// ColumnChanging Event
		/// </summary>
		 [field:NonSerialized]
		public event ComputerNamesInDomainEventHandler ColumnChanging;
		
		/// <summary>
		/// ColumnChanged Event
		/// </summary>
		 [field:NonSerialized]
		public event ComputerNamesInDomainEventHandler ColumnChanged;

		#endregion
	
		#region Constructors		
		///<summary>
		/// Creates a new <see cref="ComputerNamesInDomain"/> instance.
		///</summary>
		public ComputerNamesInDomainBase()
		{
			entityData = new ComputerNamesInDomainBase.ComputerNamesInDomainEntityData();
			backupData = null;
		}
		
		///<summary>
		/// Creates a new <see cref="ComputerNamesInDomain"/> instance.
		///</summary>
		///<param name="computerNamesInDomainCnd_DomainPk">The key of the domain.</param>
		///<param name="computerNamesInDomainCnd_CompName">The computer name.</param>
		public ComputerNamesInDomainBase(int computerNamesInDomainCnd_DomainPk, string computerNamesInDomainCnd_CompName)
		{
			entityData = new ComputerNamesInDomainBase.ComputerNamesInDomainEntityData();
			backupData = null;

			this.Cnd_DomainPk = computerNamesInDomainCnd_DomainPk;
			this.Cnd_CompName = computerNamesInDomainCnd_CompName;
		}
		
		public static ComputerNamesInDomain CreateComputerNamesInDomain(int computerNamesInDomainCnd_DomainPk, string computerNamesInDomainCnd_CompName)
		{
			ComputerNamesInDomain newObj = new ComputerNamesInDomain();
			newObj.Cnd_DomainPk = computerNamesInDomainCnd_DomainPk;
			newObj.Cnd_CompName = computerNamesInDomainCnd_CompName;
			return newObj;
		}
		#endregion Constructors
		
		#region Event Methods		
		///<summary>
		/// Method called when the value of a column is changing.
		///</summary>
		///<param name="column">The ComputerNamesInDomainColumn that is changing.</param> 
		public void OnColumnChanging(ComputerNamesInDomainColumn column)
		{
			OnColumnChanging(column, null);
		}
		
		///<summary>
		/// Method called when the value of a column has changed.
		///</summary>
		///<param name="column">The ComputerNamesInDomainColumn that has changed.</param> 
		public void OnColumnChanged(ComputerNamesInDomainColumn column)
		{
			OnColumnChanged(column, null);
		}

		///<summary>
		/// Method called when the value of a column is changing.
		///</summary>
		///<param name="column">The ComputerNamesInDomainColumn that is changing.</param>
 		///<param name="value">The new value the column is being set to.</param>
		public void OnColumnChanging(ComputerNamesInDomainColumn column, object value)
		{
			// A tracked entity that is not newly added drops out of tracking on its first change
			// when changed entities are not tracked, so later lookups by tracking key will not
			// find it.
			if( this.IsEntityTracked && this.EntityState != EntityState.Added && !EntityManager.TrackChangedEntities)
			{
				EntityManager.StopTracking(this.EntityTrackingKey);
			}
			if(!SuppressEntityEvents)
			{
				var handler = ColumnChanging;
				if(handler != null)
				{
					handler(this, new ComputerNamesInDomainEventArgs(column, value));
				}
			}
		}
		
		///<summary>
		/// Method called when the value of a column has changed.
		///</summary>
		///<param name="column">The ComputerNamesInDomainColumn that has changed.</param> 
		///<param name="value">The new value the column was set to.</param>
		public void OnColumnChanged(ComputerNamesInDomainColumn column, object value)
		{
			if(!SuppressEntityEvents)
			{
				var handler = ColumnChanged;
				if(handler != null)
				{
					handler(this, new ComputerNamesInDomainEventArgs(column, value));
				}
				
				// Runs only when events are not suppressed, so suppressed edits never reach the
				// parent collection.
				OnEntityChanged();
			}
		}
		
		#endregion Event Methods
		
		#region Entity Data Properties
				
		/// <summary>
		/// Gets or sets the 'Cnd_PrimKey'.
		/// </summary>
		[System.ComponentModel.ReadOnly(false)]
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Bindable(System.ComponentModel.BindableSupport.Yes)]
		[System.ComponentModel.DataObjectField(true, true, false)]
		public virtual System.Int32 Cnd_PrimKey
		{
			get	{ return entityData.Cnd_PrimKey; }
			
			set
			{
				// Setting the same value returns early, so no events fire and the state stays
				// Unchanged.
				if(entityData.Cnd_PrimKey == value)
				{
					return;
				}
				
				// The old value is passed here, while ColumnChanged below receives the new one.
				this.OnColumnChanging(ComputerNamesInDomainColumn.Cnd_PrimKey, entityData.Cnd_PrimKey);
				entityData.Cnd_PrimKey = value;
				// Keeps the cached key in step with the column. The key setter writes back into
				// this property, which then returns early because the value is already equal.
				this.EntityId.Cnd_PrimKey = value;
				
				// Only Unchanged moves to Changed; Added or Deleted entities keep their state.
				if(this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				
				this.OnColumnChanged(ComputerNamesInDomainColumn.Cnd_PrimKey, entityData.Cnd_PrimKey);
				
				OnPropertyChanged("Cnd_PrimKey");
			}
		}

		/// <summary>
		/// Gets or sets the 'Cnd_DomainPk'.
		/// </summary>
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Bindable(System.ComponentModel.BindableSupport.Yes)]
		[System.ComponentModel.DataObjectField(false, false, false)]
		public virtual System.Int32 Cnd_DomainPk
		{
			get	{ return entityData.Cnd_DomainPk; }
			
			set
			{
				if(entityData.Cnd_DomainPk == value)
				{
					return;
				}
				
				this.OnColumnChanging(ComputerNamesInDomainColumn.Cnd_DomainPk, entityData.Cnd_DomainPk);
				entityData.Cnd_DomainPk = value;
				
				if(this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				
				this.OnColumnChanged(ComputerNamesInDomainColumn.Cnd_DomainPk, entityData.Cnd_DomainPk);
				
				OnPropertyChanged("Cnd_DomainPk");
			}
		}

		/// <summary>
		/// Gets or sets the 'Cnd_CompName'.
		/// </summary>
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Bindable(System.ComponentModel.BindableSupport.Yes)]
		[System.ComponentModel.DataObjectField(false, false, false, 255)]
		public virtual System.String Cnd_CompName
		{
			get	{ return entityData.Cnd_CompName; }
			
			set
			{
				if(entityData.Cnd_CompName == value)
				{
					return;
				}
				
				this.OnColumnChanging(ComputerNamesInDomainColumn.Cnd_CompName, entityData.Cnd_CompName);
				entityData.Cnd_CompName = value;
				
				if(this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				
				this.OnColumnChanged(ComputerNamesInDomainColumn.Cnd_CompName, entityData.Cnd_CompName);
				
				OnPropertyChanged("Cnd_CompName");
			}
		}
		
		/// <summary>
		/// Gets or sets the ComputerDomains for the cnd_DomainPk column.
		/// A Foreign Key value.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Bindable(System.ComponentModel.BindableSupport.Yes)]
		public virtual ComputerDomains Cnd_DomainPkSource
		{
			get { return this._cnd_DomainPkSource; }
			set	{ this._cnd_DomainPkSource = value; }
		}

		#endregion 
		#region Entity Data Source

		/// <summary>
		/// Gets the name of the Schema associated with the underlying data source.
		/// </summary>
		/// <value>The name of the Schema associated with the underlying data source.</value>
		[System.ComponentModel.Browsable(false)]
		[System.Xml.Serialization.XmlIgnore]
		public override string EntityTableName
		{
			get { return "ComputerNamesInDomain"; }
		}
		
		/// <summary>
		/// Gets a list of the Columns associated with the underlying data source.
		/// </summary>
		/// <value>Returns an array of strings that represent the Columns associated with the underlying data source.</value>
		[System.ComponentModel.Browsable(false)]
		[System.Xml.Serialization.XmlIgnore]
		public override string[] TableColumns
		{
			get
			{
				string[] tableColumns = null;
				tableColumns = new string[]{	"cnd_PrimKey"
					, "cnd_DomainPk"
					, "cnd_CompName"
					};
				return tableColumns;
			}
		}
		#endregion
		
		#region Cancel Events
		/// <summary>
		/// Cancel AddNew Event
		/// </summary>
		[field:NonSerialized]
		public event CancelAddNewEventHandler CancelAddNew;
		
		///<summary>
		/// Method called when the entity add new or edit is Canceled.
		///</summary>
		public void OnCancelAddNew()
		{
			if(!SuppressEntityEvents)
			{
				var handler = CancelAddNew;
				if(handler != null)
				{
					handler(this, EventArgs.Empty);
				}
			}
		}
		#endregion Cancel Events
		
		#region Edit Copy and Paste Logic
		void IEditableObject.BeginEdit()
		{
			if(!inTxn)
			{
				// A second BeginEdit before EndEdit keeps the first backup, so nested edits roll
				// back to the outermost start.
				backupData = entityData.Clone() as ComputerNamesInDomainEntityData;
				inTxn = true;
			}
		}

		void IEditableObject.CancelEdit()
		{
			if(inTxn)
			{
				// Restores the backup object itself rather than a copy; backupData is cleared so
				// it is not shared.
				entityData = backupData;
				backupData = null;
				inTxn = false;
				// A row that was added through binding and then cancelled is removed from its
				// collection, undoing the AddNew.
				if(bindingIsNew)
				{
					if(parentCollection != null)
					{
						parentCollection.Remove(this as ComputerNamesInDomain);
					}
				}
			}
		}

		void IEditableObject.EndEdit()
		{
			if(inTxn)
			{
				backupData = null;
				// An edit that left nothing dirty keeps the current state. bindingIsNew is still
				// cleared below, so a later cancel no longer removes the row.
				if(IsDirty)
				{
					if(bindingIsNew)
					{
						EntityState = EntityState.Added;
						bindingIsNew = false;
					}
					else if(this.EntityState == EntityState.Unchanged)
					{
						EntityState = EntityState.Changed;
					}
				}
				
				bindingIsNew = false;
				inTxn = false;
			}
		}
		
		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public override object ParentCollection
		{
			get
			{
				return parentCollection;
			}
			
			set
			{
				parentCollection = value as TList<ComputerNamesInDomain>;
			}
		}
		
		private void OnEntityChanged()
		{
			if(!SuppressEntityEvents && !inTxn && parentCollection != null)
			{
				parentCollection.EntityChanged(this as ComputerNamesInDomain);
			}
		}
		
		public override void CancelChanges()
		{
			((IEditableObject)this).CancelEdit();
			// Without a prior AcceptChanges there is no snapshot, so the working data is kept.
			if(_originalData == null)
			{
				return;
			}
			this.entityData = null;
			// The working data is rebuilt from a clone of the original snapshot, so later edits
			// cannot alter the snapshot.
			entityData = _originalData.Clone() as ComputerNamesInDomainEntityData;
		}
		
		public override void AcceptChanges()
		{
			base.AcceptChanges();
			this._originalData = null;
			// The snapshot is a clone, so later edits to entityData do not alter it.
			_originalData = this.entityData.Clone() as ComputerNamesInDomainEntityData;
		}
		
		public bool IsPropertyChanged(ComputerNamesInDomainColumn column)
		{
		    switch(column)
		    {
				case ComputerNamesInDomainColumn.Cnd_PrimKey:
					return entityData.Cnd_PrimKey != _originalData.Cnd_PrimKey;
				case ComputerNamesInDomainColumn.Cnd_DomainPk:
					return entityData.Cnd_DomainPk != _originalData.Cnd_DomainPk;
				case ComputerNamesInDomainColumn.Cnd_CompName:
					return entityData.Cnd_CompName != _originalData.Cnd_CompName;
				default:
					return false;
			}
		
		}
		
		public bool HasDataChanged()
		{
			// The leading false only lets each column sit on its own line; the result is true if
			// any column differs from the snapshot.
			return false
				|| entityData.Cnd_PrimKey != _originalData.Cnd_PrimKey
				|| entityData.Cnd_DomainPk != _originalData.Cnd_DomainPk
				|| entityData.Cnd_CompName != _originalData.Cnd_CompName
				;
		}
		
		/// <summary>
		/// Creates a deep copy of the current entity.
		/// </summary>
		public virtual ComputerNamesInDomain Copy()
		{
			ComputerNamesInDomain copy = new ComputerNamesInDomain();
			// Each assignment raises column events on the new object. AcceptChanges then makes the
			// copy's current values its original snapshot.
			copy.Cnd_PrimKey = this.Cnd_PrimKey;
			copy.Cnd_DomainPk = this.Cnd_DomainPk;
			copy.Cnd_CompName = this.Cnd_CompName;
			copy.AcceptChanges();
			return copy;
		}
		
		///<summary>
		/// Creates a new object that is a copy of the current instance.
		///</summary>
		///<returns>A new object that is a copy of this instance.</returns>
		public object Clone()
		{
			return this.Copy();
		}
		
		///<summary>
		/// Creates a new object that is a copy of the current instance.
		///</summary>
		///<returns>A new object that is a copy of this instance.</returns>
		public static object MakeCopyOf(object x)
		{
			if(x is ICloneable)
				return (x as ICloneable).Clone();
				
			// Not Cloneable
			throw (new System.NotSupportedException("Object Does Not Implement the ICloneable Interface."));
		}
		
		/// <summary>
		/// Creates a deep copy of the current entity.  This method is identical
		/// to the Copy method since all IEntity objects are currently typed and it does
		/// not have any complex object references.
		/// </summary>
		/// <returns>A new <see cref="ComputerNamesInDomain"/> instance.</returns>
		public virtual ComputerNamesInDomain DeepCopy()
		{
		   return EntityHelper.Clone<ComputerNamesInDomain>(this as ComputerNamesInDomain);
		}
		
		// this type does not contain any collections
		// this type does not contain any child entities
		#endregion

		#region Comparision Methods

		///<summary>
		/// Compares the current instance with another object of the same type and returns a value that indicates
		/// whether the Entity (or any of its child objects) have been modified.
		///</summary>
		///<returns>true if the Entity or its Entity children are Dirty (has been modified) from the back-end data store; false otherwise.</returns>
		///<param name="toObject">An object to compare with this instance.</param>
		public virtual bool CompareSettings(ComputerNamesInDomainBase toObject)
		{
			// A null argument gives false here, while the static Equals treats two nulls as equal.
			if (toObject == null) return false;
			// Entity does not contain child entity types

			return ComputerNamesInDomainBase.Equals(this, toObject);
		}
		
		/// <summary>
		/// Compares two unique objects to see if anything is different 
		/// </summary>
		/// <param name="Object1">The first entity to compare.</param>
		/// <param name="Object2">The second entity to compare.</param>
		/// <returns><c>true</c> if both are null or all their values are equal; otherwise <c>false</c>.</returns>
		public static bool Equals(ComputerNamesInDomainBase Object1, ComputerNamesInDomainBase Object2) 
		{
			if ((Object1 == null) && (Object2 == null))
			{
				return true;
			}
			else if ((Object1 == null) ^ (Object2 == null))
			{
				return false;
			}
		
			bool equal = true;
			// Compares column values only; entity state and tracking keys are ignored.
			if (Object1.Cnd_PrimKey != Object2.Cnd_PrimKey) equal = false;
			if (Object1.Cnd_DomainPk != Object2.Cnd_DomainPk) equal = false;
			if (Object1.Cnd_CompName != Object2.Cnd_CompName) equal = false;
			// Entity does not contain child entity types

			return equal;
		}
		#endregion
	
		#region IComparable Members
		/// <summary>
		/// Comparing this entity with another object is not supported.
		/// </summary>
		/// <param name="obj">An object to compare with this instance.</param>
		/// <exception cref="System.NotImplementedException">Always thrown.</exception>
		public virtual int CompareTo(object obj)
		{
			throw (new System.NotImplementedException());
		}
		
		#endregion
				
		#region Object Member Properties
		/// <summary>
		/// Gets or sets the component site.
		/// </summary>
		/// <value>The component site.</value>
		[System.Xml.Serialization.XmlIgnore]
		[System.Xml.Serialization.SoapIgnore]
		[System.ComponentModel.Browsable(false)]
		public System.ComponentModel.ISite Site
		{
			get { return _site; }
			set { _site = value; }
		}
		
		///<summary>
		/// Occurs when the entity is disposed.
		///</summary>
		[field:NonSerialized]
		public event System.EventHandler Disposed;
		
		/// <summary>
		/// Disposes of resources used by this entity.
		/// </summary>
		public void Dispose()
		{
			// Detaches the entity before Disposed is raised, so handlers never see it still in its
			// collection.
			this.parentCollection = null;
			Dispose(true);
			System.GC.SuppressFinalize(this); // this object no longer needs to be finalized
		}
	
		/// <summary>
		/// Releases unmanaged and - optionally - managed resources
		/// </summary>
		/// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
		protected virtual void Dispose(bool disposing)
		{
			if(disposing)
			{
				var handler = Disposed;
				if(handler != null)
				{
					handler(this, EventArgs.Empty);
				}
			}
		}
		#endregion
		
		#region IEntityKey<ComputerNamesInDomainKey> Members
		
		/// <summary>
		/// Gets or sets the key that identifies this entity.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public ComputerNamesInDomainKey EntityId
		{
			get
			{
				// The key is created lazily and holds a back-reference to this entity.
				if(_entityId == null)
				{
					_entityId = new ComputerNamesInDomainKey(this);
				}
				
				return _entityId;
			}
			set
			{
				if(value != null)
				{
					// An assigned key is rebound to this entity, so later key edits write through
					// to it.
					value.Entity = this;
				}
				
				_entityId = value;
			}
		}
		
		#endregion
		
		#region EntityTrackingKey
		
		/// <summary>
		/// Gets or sets the key used to track this entity.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public override string EntityTrackingKey
		{
			get
			{
				// Built once from the key at first read, e.g. Cnd_PrimKey 42 gives
				// "ComputerNamesInDomain42"; a later key change does not update it.
				if(entityTrackingKey == null)
					entityTrackingKey = "ComputerNamesInDomain" + this.Cnd_PrimKey.ToString();
				return entityTrackingKey;
			}
			set
			{
				// A null value is ignored, so the cached key cannot be reset this way.
				if(value != null)
					entityTrackingKey = value;
			}
		}
		
		#endregion
		
		#region ToString Methods
		
		///<summary>
		/// Converts the value of this instance to a <see cref="string"/>.
		///</summary>
		///<returns>A <see cref="string"/> that represents this instance.</returns>
		public override string ToString()
		{
			return string.Format(System.Globalization.CultureInfo.InvariantCulture, "{4}{3}- Cnd_PrimKey: {0}{3}- Cnd_DomainPk: {1}{3}- Cnd_CompName: {2}{3}", this.Cnd_PrimKey, this.Cnd_DomainPk, this.Cnd_CompName, Environment.NewLine, this.GetType());
		}
		
		#endregion
		#region IValidation Methods

		/// <summary>
		/// Adds the validation rules for the properties of the current Entity.
		/// </summary>
		protected override void AddValidationRules()
		{
				// The computer name must be non-null and at most 255 characters, matching the
				// column size declared on the property.
				ValidationRules.AddRule(
				Obrefen.CWW.DiscoveryDb.Entities.Validation.CommonRules.NotNull,
				"Cnd_CompName");
				
			ValidationRules.AddRule(
				Obrefen.CWW.DiscoveryDb.Entities.Validation.CommonRules.StringMaxLength,
				new Obrefen.CWW.DiscoveryDb.Entities.Validation.CommonRules.MaxLengthRuleArgs("Cnd_CompName", 255));
		}		
		#endregion

		#region Nested type: EntityData
		
		/// <summary>
		/// This type represents a snapshot of the state of a <see cref="ComputerNamesInDomain"/>.
		/// </summary>
		[Serializable]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class ComputerNamesInDomainEntityData : System.ICloneable
		{
			#region Variable Declarations
			/// <summary>Field maps to the 'Cnd_PrimKey' column.</summary>
			public System.Int32 Cnd_PrimKey;
			/// <summary>Field maps to the 'Cnd_DomainPk' column.</summary>
			public System.Int32 Cnd_DomainPk;
			/// <summary>Field maps to the 'Cnd_CompName' column.</summary>
			public string Cnd_CompName = string.Empty;
			#endregion
			#region IClonable Members
			public object Clone()
			{
				var newData = new ComputerNamesInDomainEntityData();
				newData.Cnd_PrimKey = this.Cnd_PrimKey;
				newData.Cnd_DomainPk = this.Cnd_DomainPk;
				newData.Cnd_CompName = this.Cnd_CompName;
				return newData;
			}
			#endregion
		} 
		#endregion Nested type: EntityData
		
		/// <summary>
		/// Represents the method that handles the CancelAddNew event.
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);
	}
	#endregion
}
