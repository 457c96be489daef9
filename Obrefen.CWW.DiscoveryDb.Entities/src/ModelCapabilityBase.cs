using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// This class represents the 'ModelCapability' table.
	/// </summary>
	[Serializable]
	[DataObject]
	[System.CLSCompliant(true)]
	public abstract class ModelCapabilityBase : EntityBase, IEntityId<ModelCapabilityKey>, IEntity, System.ICloneable, IEditableObject, IComponent, IDisposable, INotifyPropertyChanged
	{ 
		#region Private Members

		/// <summary>
		/// entityData is the live row, _originalData the last accepted copy used by
		/// IsPropertyChanged, and backupData the snapshot taken by BeginEdit for CancelEdit.
		/// </summary>
		private ModelCapabilityEntityData entityData;
		/// <summary>
		/// Stays null until AcceptChanges runs, so IsPropertyChanged and HasDataChanged need
		/// AcceptChanges first, and CancelChanges keeps the current data until then.
		/// </summary>
		private ModelCapabilityEntityData _originalData;
		private ModelCapabilityEntityData backupData;
		
		private string entityTrackingKey;
		/// <summary>
		/// The parent list is not serialized, so a deserialized entity no longer notifies or
		/// removes itself from any collection.
		/// </summary>
		[NonSerialized]
		private TList<ModelCapability> parentCollection;

		/// <summary>
		/// True between BeginEdit and EndEdit or CancelEdit; while set, OnEntityChanged does not
		/// notify the parent collection.
		/// </summary>
		private bool inTxn;

		private TypeEnum _typeEnumIDSource;
		
		#endregion
		
		#region Event Handlers
		/// <summary>
		/// Occurs before a column value is being changed in the entity.
		/// </summary>
		[field:NonSerialized()] public event ModelCapabilityEventHandler ColumnChanging;
		/// <summary>
		/// Occurs after a column value has been changed in the entity.
		/// </summary>
		[field:NonSerialized()] public event ModelCapabilityEventHandler ColumnChanged;
		
		#endregion
		
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="ModelCapabilityBase"/> class.
		/// </summary>
		public ModelCapabilityBase()
		{
			entityData = new ModelCapabilityEntityData();
			backupData = null;
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ModelCapabilityBase"/> class.
		/// </summary>
		public ModelCapabilityBase(string modelCapabilityName, int modelCapabilityTypeEnumID) : this()
		{
			this.Name = modelCapabilityName;
			this.TypeEnumID = modelCapabilityTypeEnumID;
		}
		
		/// <summary>
		/// Creates a new <c>ModelCapability</c> instance.
		/// </summary>
		/// <returns>ModelCapability</returns>
		public static ModelCapability CreateModelCapability(string modelCapabilityName, int modelCapabilityTypeEnumID)
		{
			ModelCapability newModelCapability = new ModelCapability();
			newModelCapability.Name = modelCapabilityName;
			newModelCapability.TypeEnumID = modelCapabilityTypeEnumID;
			return newModelCapability;
		}
		
		#endregion Constructors
		
		#region String Property Maximum Length Constants			
		/// <summary>
		/// Represents the maximum length of the 'Name' column.
		/// </summary>
		public const int NameMaxLength = 128;
		#endregion
		
		#region Events
		/// <summary>
		/// Fires the <see cref="ColumnChanging"/> event before a value is being changed for a column.
		/// </summary>
		/// <param name="column">The column being changed.</param>
		public void OnColumnChanging(ModelCapabilityColumn column)
		{
			this.OnColumnChanging(column, null);
		}
		/// <summary>
		/// Fires the <see cref="ColumnChanged"/> event after a value has been changed for a column.
		/// </summary>
		/// <param name="column">The column that was changed.</param>
		public void OnColumnChanged(ModelCapabilityColumn column)
		{
			this.OnColumnChanged(column, null);
		}
		/// <summary>
		/// Fires the <see cref="ColumnChanging"/> event before a value is being changed for a column.
		/// </summary>
		/// <param name="column">The column being changed.</param>
		/// <param name="value">The new value being set for the column.</param>
		public void OnColumnChanging(ModelCapabilityColumn column, object value)
		{
			// A tracked entity that is not newly added leaves the entity manager's cache on its
			// first change when changed entities are not tracked, so a stale cached copy is not
			// handed out.
			if(this.IsEntityTracked && this.EntityState != Obrefen.CWW.DiscoveryDb.Entities.EntityState.Added && !EntityManager.TrackChangedEntities)
			{
				EntityManager.StopTracking(this.EntityTrackingKey);
			}
		
			// Untracking happens before this check, so it still occurs while events are
			// suppressed.
			if (SuppressEntityEvents) return;
			// Copying the delegate to a local keeps a handler removed on another thread from
			// causing a null call.
			ModelCapabilityEventHandler handler = ColumnChanging;
			if(handler != null)
				handler(this, new ModelCapabilityEventArgs(column, value));
		}
		/// <summary>
		/// Fires the <see cref="ColumnChanged"/> event after the value has been changed for a column.
		/// </summary>
		/// <param name="column">The column that was changed.</param>
		/// <param name="value">The new value being set for the column.</param>
		public void OnColumnChanged(ModelCapabilityColumn column, object value)
		{
			if (SuppressEntityEvents) return;
			ModelCapabilityEventHandler handler = ColumnChanged;
			if(handler != null)
				handler(this, new ModelCapabilityEventArgs(column, value));
			
			// The parent collection is told only after ColumnChanged handlers have run.
			this.OnEntityChanged();
		}
		#endregion
		
		#region Properties			
	
		/// <summary>
		/// Gets or sets the ModelCapabilityID property. 
		/// </summary>
		[Description("")]
		[Bindable(true)]
		[DataObjectField(true, true, false)]
		[ReadOnly(false)]
		public virtual int ModelCapabilityID
		{
			get { return entityData.ModelCapabilityID; }
			set
			{
				// Assigning the same value is a no-op: no events and no change of EntityState.
				if (entityData.ModelCapabilityID == value)
					return;
					
				OnColumnChanging(ModelCapabilityColumn.ModelCapabilityID, entityData.ModelCapabilityID);
				entityData.ModelCapabilityID = value;
                // Keeps the cached key in step; EntityId creates the key on first use, and the
                // key's own setter writes back into this property, which then returns early
                // because the values already match.
                EntityId.ModelCapabilityID = value;
				// Only Unchanged moves to Changed, so an Added or Deleted state is kept.
				if (this.EntityState == Obrefen.CWW.DiscoveryDb.Entities.EntityState.Unchanged)
				{
					this.EntityState = Obrefen.CWW.DiscoveryDb.Entities.EntityState.Changed;
				}
				OnColumnChanged(ModelCapabilityColumn.ModelCapabilityID, entityData.ModelCapabilityID);
				OnPropertyChanged("ModelCapabilityID");
			}
		}
	
		/// <summary>
		/// Gets or sets the Name property. 
		/// </summary>
		[Description("")]
		[Bindable(true)]
		[DataObjectField(false, false, false, 128)]
		public virtual string Name
		{
			get { return entityData.Name; }
			set
			{
				// Ordinal string comparison; null and empty string count as different, so
				// switching between them raises the change events.
				if (entityData.Name == value)
					return;
					
				OnColumnChanging(ModelCapabilityColumn.Name, entityData.Name);
				entityData.Name = value;
				if (this.EntityState == Obrefen.CWW.DiscoveryDb.Entities.EntityState.Unchanged)
				{
					this.EntityState = Obrefen.CWW.DiscoveryDb.Entities.EntityState.Changed;
				}
				OnColumnChanged(ModelCapabilityColumn.Name, entityData.Name);
				OnPropertyChanged("Name");
			}
		}
	
		/// <summary>
		/// Gets or sets the TypeEnumID property. 
		/// </summary>
		[Description("")]
		[Bindable(true)]
		[DataObjectField(false, false, false)]
		public virtual int TypeEnumID
		{
			get { return entityData.TypeEnumID; }
			set
			{
				if (entityData.TypeEnumID == value)
					return;
					
				OnColumnChanging(ModelCapabilityColumn.TypeEnumID, entityData.TypeEnumID);
				entityData.TypeEnumID = value;
				if (this.EntityState == Obrefen.CWW.DiscoveryDb.Entities.EntityState.Unchanged)
				{
					this.EntityState = Obrefen.CWW.DiscoveryDb.Entities.EntityState.Changed;
				}
				OnColumnChanged(ModelCapabilityColumn.TypeEnumID, entityData.TypeEnumID);
				OnPropertyChanged("TypeEnumID");
			}
		}
				
		/// <summary>
		/// Gets or Sets TypeEnumIDSource property.
		/// </summary>
		[XmlIgnore]
		[Bindable(true)]
		[Browsable(false)]
		public virtual TypeEnum TypeEnumIDSource
		{
			get { return _typeEnumIDSource; }
			set { _typeEnumIDSource = value; }
		}
		
		/// <summary>
		/// Gets the name of the current table.
		/// </summary>
		/// <returns>The name of the current table: 'ModelCapability'.</returns>
		[XmlIgnore]
        [Browsable(false)]
		public override string EntityTableName
		{
			get { return "ModelCapability";}
		}
		
		/// <summary>
		/// Returns all the columns being used in this object.
		/// </summary>
		/// <returns>One, Some or All columns.</returns>
		[XmlIgnore]
        [Browsable(false)]
		public override string[] TableColumns
		{
			get {return new string[] {"ModelCapabilityID", "Name", "TypeEnumID"};}
		}
		
		/// <summary>
		/// Gets or sets the ModelCapabilityDataXferCollection.
		/// </summary>
		[Bindable(true)]
		public TList<ModelCapabilityDataXfer> ModelCapabilityDataXferCollection
		{
			get 
			{
				return entityData.ModelCapabilityDataXferCollection;
			}
			set 
			{
				entityData.ModelCapabilityDataXferCollection = value;
			}
		}
		#endregion 
		
		#region Events

		/// <summary>
		/// Occurs after CancelEdit on the row is executed with the EntityState => Added, and allows you to resync your model
		/// </summary>
		[field:NonSerialized()] public event CancelAddNewEventHandler CancelAddNew;

		/// <summary>
		/// Fire the CancelAddNew event
		/// </summary>
		public void OnCancelAddNew()
		{
			if (SuppressEntityEvents) return;
			
			CancelAddNewEventHandler handler = this.CancelAddNew;
			if(handler != null)                                          
				handler(this, System.EventArgs.Empty);
		}
		#endregion

#region Additional Methods

		/// <summary>
		/// A second BeginEdit while an edit is open is ignored, so the first snapshot is what
		/// CancelEdit restores.
		/// </summary>
		void IEditableObject.BeginEdit()
		{
			if (this.inTxn) return;
			
	
			// The snapshot copies the scalar fields and shares the ModelCapabilityDataXferCollection,
			// so a cancel keeps the loaded list.
			backupData = entityData.Clone() as ModelCapabilityEntityData;
			inTxn = true;
			
		}

		void IEditableObject.CancelEdit()
		{
			if (!this.inTxn) return;
			
	
			// Restoring the data does not reset EntityState, so an entity marked Changed during
			// the edit stays Changed.
			this.entityData = backupData;
			backupData = null;

			inTxn = false;

			// Remove from Parent Collection if it was added
			if (this.bindingIsNew)
			{
				if (this.parentCollection != null)
				{
					// A row added through list binding and then cancelled is removed from its
					// list.
					this.parentCollection.Remove(this as ModelCapability);
				}
			}
		}

		void IEditableObject.EndEdit()
		{
			if (this.inTxn)
			{
				// Discard Backup
				this.backupData = null;
				
				// Only if dirty
				if (this.IsDirty)
				{
					if (this.bindingIsNew)
					{
						// A new bound row that was edited becomes Added only when the edit ends,
						// not on creation.
						this.EntityState = Obrefen.CWW.DiscoveryDb.Entities.EntityState.Added;
						bindingIsNew = false;
					}
					else if (this.EntityState == Obrefen.CWW.DiscoveryDb.Entities.EntityState.Unchanged)
					{
						this.EntityState = Obrefen.CWW.DiscoveryDb.Entities.EntityState.Changed;
					}
				}

				// Cleared even when not dirty, so a new row left untouched is no longer treated as
				// new.
				this.bindingIsNew = false;
				this.inTxn = false;
			}
		}
		#endregion	
		
		#region Parent Properties	
		
		/// <summary>
		/// Gets or sets the parent collection of this object
		/// </summary>
		[XmlIgnore]
        [Browsable(false)]
		public override object ParentCollection
		{
			get { return this.parentCollection; }
			set
			{
				// Anything that is not a TList<ModelCapability> is stored as null.
				this.parentCollection = value as TList<ModelCapability>;
			}
		}

		#endregion

	
		/// <summary>
		/// Notifies the parent collection that this entity has changed,
		/// unless events are suppressed or an edit is in progress.
		/// </summary>
		private void OnEntityChanged()
		{
			if (SuppressEntityEvents) return;
			// Collection notification is held back while an edit is open; EndEdit does not send it
			// afterwards.
			if(inTxn) return; // Not valid if currently in EditMode
			
			if(this.parentCollection != null)
			{
				this.parentCollection.EntityChanged(this as ModelCapability);
			}
		}
		
		#region Index Methods

		/// <summary>
		/// Discards all the changes made in the entity
		/// </summary>
		public override void CancelChanges()
		{			
			((System.ComponentModel.IEditableObject) this).CancelEdit();
			// Keeps the current data if AcceptChanges has never run, because _originalData is still null.
			if (_originalData == null) return;
			this.entityData = null;
			this.entityData = _originalData.Clone() as ModelCapabilityEntityData;	
		}
		
		/// <summary>
		/// Accepts all the changes made in the entity
		/// </summary>
		public override void AcceptChanges()
		{
			// base.AcceptChanges runs before the new original snapshot is taken from the current
			// data.
			base.AcceptChanges();
			_originalData = null;
			_originalData = entityData.Clone() as ModelCapabilityEntityData;		
		}

		/// <summary>
		/// Returns true if the spedified field is changed from the source database copy
		/// </summary>
		/// <param name="column">A <see cref="ModelCapabilityColumn"/> instance that
		/// specifies which column values to be checked for modification.</param>
		public bool IsPropertyChanged(ModelCapabilityColumn column)
		{
			switch (column)
			{
				case ModelCapabilityColumn.ModelCapabilityID:
					return this.entityData.ModelCapabilityID != this._originalData.ModelCapabilityID;
				case ModelCapabilityColumn.Name:
					return this.entityData.Name != this._originalData.Name;
				case ModelCapabilityColumn.TypeEnumID:
					return this.entityData.TypeEnumID != this._originalData.TypeEnumID;
				default:
					// Unknown columns report unchanged.
					return false;
			}
		}

		/// <summary>
		/// Returns true if this row have changed any of the column values from the source database copy
		/// </summary>
		public bool HasDataChanged()
		{
			return this.entityData.ModelCapabilityID != this._originalData.ModelCapabilityID
				|| this.entityData.Name != this._originalData.Name
				|| this.entityData.TypeEnumID != this._originalData.TypeEnumID;
		}

		
		/// <summary>
		/// Makes a copy of this object.
		/// </summary>
		public virtual ModelCapability Copy()
		{	
			ModelCapability copy = new ModelCapability();
			copy.ModelCapabilityID = this.ModelCapabilityID;
			copy.Name = this.Name;
			copy.TypeEnumID = this.TypeEnumID;
			// The copy starts as an accepted row, so it has an original snapshot and reports no
			// changes.
			copy.AcceptChanges();
			return copy;
		}
	
		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		public object Clone()
		{
			return Copy();
		}

		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		/// <param name="x">The instance to be cloned</param>
		/// <returns>A new object that is a copy of this instance.</returns>
		public static object MakeCopyOf(object x)
		{
			if (x is System.ICloneable)
				return ((System.ICloneable) x).Clone();
				
			throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}

		/// <summary>
		/// Creates a deep copy of the current entity. Note that unlike Copy(),
		/// this method returns an entity with all the properties and collections set
		/// for the complete hierarchy, recursively traversed.
		/// </summary>
		/// <returns>ModelCapability Instance</returns>
		public virtual ModelCapability DeepCopy()
		{
			return EntityHelper.Clone<ModelCapability>(this as ModelCapability);
		}

		/// <summary>
		/// Returns whether or not the ModelCapability Current Instance has the same settings as the given one
		/// </summary>
		/// <param name="toObject">ModelCapability instance</param>
		/// <returns>Whether or not both instances have the same settings</returns>
		public virtual bool CompareSettings(ModelCapabilityBase toObject)
		{
			if (toObject == null)
				return false;
			
			return ModelCapabilityBase.Equals(this, toObject);
		}

		/// <summary>
		/// Compares the current instance with another object of the same type.
		/// </summary>
		/// <param name="Object1">ModelCapability Instance</param>
		/// <param name="Object2">ModelCapability Instance</param>
		/// <returns>Boolean</returns>
		public static bool Equals(ModelCapabilityBase Object1, ModelCapabilityBase Object2)
		{
			if (Object1 == null && Object2 == null) { return true; }
			// Exactly one null gives false; both null gives true.
			if (Object1 == null ^ Object2 == null) { return false; }
			
			bool equal = true;
			
			// Every field is compared rather than stopping at the first mismatch; the result is
			// the same.
			if (Object1.ModelCapabilityID != Object2.ModelCapabilityID) { equal = false; }
			if (Object1.Name != Object2.Name) { equal = false; }
			if (Object1.TypeEnumID != Object2.TypeEnumID) { equal = false; }

			return equal;
		}
		#endregion Index Methods

		#region Component Model
		
		private System.ComponentModel.ISite _site;

		[XmlIgnore]
		[Browsable(false)]
		[SoapIgnore]
		public System.ComponentModel.ISite Site 
		{ 
			get { return _site; } 
			set { _site = value; } 
		}

		[field:NonSerialized()] 
		public event System.EventHandler Disposed;
		
		public void Dispose()
		{
			// The parent link is cleared before Disposed handlers run.
			this.parentCollection = null;
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				EventHandler handler = Disposed;
				if(handler != null)
					handler(this, System.EventArgs.Empty);
			}		
		}

		#endregion
		
		#region Strongly Typed EntityId Property
		/// <summary>
		/// EntityId
		/// </summary>
		[XmlIgnore]
		public ModelCapabilityKey EntityId
		{
			get
			{
                if (this._entityId == null)
                {
                    // Created lazily from the current ID, so it reflects the ID at first access
                    // and is kept in step by the ModelCapabilityID setter afterwards.
                    this._entityId = new ModelCapabilityKey(this);
                }
                return this._entityId;
			}
			set 
			{
                if (value != null)
                {
                    // An assigned key is bound back to this entity so later ID writes through the
                    // key reach it.
                    value.Entity = this;
                }
                this._entityId = value;
			}
		}
		private ModelCapabilityKey _entityId;
		#endregion

		#region IEntity Members

		/// <summary>
		/// Gets or sets the EntityTrackingKey.
		/// </summary>
		/// <value>The EntityTrackingKey.</value>
		[XmlIgnore]
		public override string EntityTrackingKey
		{
			get 
			{
				// Computed once and cached; a later ModelCapabilityID change does not update it.
				// For ID 7 it is "ModelCapability7".
				if (this.entityTrackingKey == null)
				{
					this.entityTrackingKey = @"ModelCapability" + this.ModelCapabilityID;
				}
				
				return this.entityTrackingKey; 
			}					
			set 
			{
				// Null is ignored, so the key cannot be reset to be recomputed.
				if (value != null)
				{
					this.entityTrackingKey = value; 
				}
			}
			
		}
		
		#endregion
				
		#region ToString Method
		/// <summary>
		/// Returns a String that represents the current object.
		/// </summary>
		public override string ToString()
		{
			// Type name first, then one field per line, each ending in a newline.
			return string.Format(System.Globalization.CultureInfo.InvariantCulture, "{4}{3}- ModelCapabilityID: {0}{3}- Name: {1}{3}- TypeEnumID: {2}{3}", ModelCapabilityID, Name, TypeEnumID, System.Environment.NewLine, this.GetType());
		}
		#endregion

		#region Validation
		/// <summary>
		/// Add Validation Rules
		/// </summary>
		protected override void AddValidationRules()
		{
			this.ValidationRules.AddRule(Obrefen.CWW.DiscoveryDb.Entities.Validation.CommonRules.NotNull, "Name");
			// The limit of 128 matches NameMaxLength and the column attribute; changing one means
			// changing all three.
			this.ValidationRules.AddRule(Obrefen.CWW.DiscoveryDb.Entities.Validation.CommonRules.StringMaxLength, new Obrefen.CWW.DiscoveryDb.Entities.Validation.CommonRules.MaxLengthRuleArgs("Name", 128));
		}
		#endregion
    
		#region Data Properties
		
		#region ModelCapabilityEntityData class
		[Serializable, EditorBrowsableAttribute(EditorBrowsableState.Never)]
		protected internal class ModelCapabilityEntityData : ICloneable
		{
			public int ModelCapabilityID;
			public string Name = string.Empty;
			/// <summary>
			/// New rows start with TypeEnumID 1, not 0.
			/// </summary>
			public int TypeEnumID = 1;
			private TList<ModelCapabilityDataXfer> modelCapabilityDataXferModelCapabilityID;
			
			#region ICloneable Members
			public object Clone()
			{
				// Shallow copy; the child collection is shared with the source.
				ModelCapabilityEntityData newInstance = new ModelCapabilityEntityData();
				newInstance.ModelCapabilityID = this.ModelCapabilityID;
				newInstance.Name = this.Name;
				newInstance.TypeEnumID = this.TypeEnumID;
				newInstance.modelCapabilityDataXferModelCapabilityID = this.modelCapabilityDataXferModelCapabilityID;
				
				return newInstance;
			}
			#endregion 
			
			public TList<ModelCapabilityDataXfer> ModelCapabilityDataXferCollection
			{
				get
				{
					// Created on first read, so the getter never returns null unless null is
					// assigned.
					if (modelCapabilityDataXferModelCapabilityID == null)
						modelCapabilityDataXferModelCapabilityID = new TList<ModelCapabilityDataXfer>();
						
					return modelCapabilityDataXferModelCapabilityID; 
				}
				
				set
				{
					modelCapabilityDataXferModelCapabilityID = value;
				}
			}
			
		}
		#endregion
		#endregion

		/// <summary>
		/// 	Define CancelAddNew event handler.
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, System.EventArgs e);
	}
}
