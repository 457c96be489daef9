namespace Obrefen.CWW.DiscoveryDb.Entities
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Data;
	using System.Globalization;
	using System.Xml.Serialization;

	using Obrefen.CWW.DiscoveryDb.Entities.Validation;
	
	/// <summary>
	///		Represents a row in the 'ModelCapabilityData' table.
	/// </summary>
	[Serializable(), DataObject(), CLSCompliant(true )]
	public abstract class ModelCapabilityDataBase : EntityBase, IEntityId<ModelCapabilityDataKey>, IEntity, ICloneable, IEditableObject, IComponent, IDisposable, INotifyPropertyChanged
	{                
		/// <summary>
		/// Provides a strongly-typed structure for this entity instance.
		/// </summary>		
		[Serializable(),EditorBrowsable(EditorBrowsableState.Never)]
        protected internal class ModelCapabilityDataEntityData: ICloneable
        {
			public int ModelCapabilityDataID;
			public int OriginalModelCapabilityDataID;
			public Nullable<int> ModelCapabilityDataXferID;
			public String Value;

			#region ICloneable Members
			public object Clone()
			{
				// A field-by-field copy; every field added to this class must also be copied here,
				// or undo and original tracking will miss it.
				var theCopy = new ModelCapabilityDataBase.ModelCapabilityDataEntityData();
				theCopy.ModelCapabilityDataID = this.ModelCapabilityDataID;
				theCopy.OriginalModelCapabilityDataID = this.OriginalModelCapabilityDataID;
				theCopy.ModelCapabilityDataXferID = this.ModelCapabilityDataXferID;
				theCopy.Value = this.Value;
				return theCopy;
			}
			#endregion
		}

		#region Variable Declarations
		private ModelCapabilityDataBase.ModelCapabilityDataEntityData entityData;
		/// <summary>
		/// Snapshot taken at AcceptChanges; CancelChanges restores from it and IsPropertyChanged
		/// compares against it, so it is null until AcceptChanges has run.
		/// </summary>
		private ModelCapabilityDataBase.ModelCapabilityDataEntityData _originalData;
		/// <summary>
		/// Holds the pre-edit copy only while an IEditableObject edit is open; otherwise it is
		/// null.
		/// </summary>
		private ModelCapabilityDataBase.ModelCapabilityDataEntityData backupData;
		
		/// <summary>
		/// This token helps in keeping track of cascaded saves
		/// Entities always gets saved from bottom up; ie: from the deepest child up to the root parent
		/// </summary>
		private string entityTrackingKey;
		
		/// <summary>
		/// Hold the parent of this instance in a one-to-many relationship
		/// </summary>
		[NonSerialized]
		private TList<ModelCapabilityData> parentCollection;
		

		/// <summary>
		/// Indicates if this class is inside a transaction right now
		/// </summary>
		private bool inTxn = false;
		
		private ModelCapabilityDataXfer _modelCapabilityDataXferIDSource;
		private System.ComponentModel.ISite _site;
		private ModelCapabilityDataKey _entityId;
		#endregion
		
		#region Constructors

		/// <summary>
		/// Creates a new <see cref="ModelCapabilityDataBase"/> instance.
		/// </summary>
		public ModelCapabilityDataBase()
		{
			// Only the current data is created here; the original snapshot stays null until
			// AcceptChanges.
			this.entityData = new ModelCapabilityDataBase.ModelCapabilityDataEntityData();
			this.backupData = null;
		}

		/// <summary>
		/// Creates a new <see cref="ModelCapabilityDataBase"/> instance.
		/// </summary>
		public ModelCapabilityDataBase(int modelCapabilityDataModelCapabilityDataID, Nullable<int> modelCapabilityDataModelCapabilityDataXferID, String modelCapabilityDataValue)
		{
			this.entityData = new ModelCapabilityDataBase.ModelCapabilityDataEntityData();
			this.backupData = null;

			this.ModelCapabilityDataID = modelCapabilityDataModelCapabilityDataID;
			this.ModelCapabilityDataXferID = modelCapabilityDataModelCapabilityDataXferID;
			this.Value = modelCapabilityDataValue;
		}

		/// <summary>
		/// A simple factory method to create a new <see cref="ModelCapabilityData"/> instance.
		/// </summary>
		public static ModelCapabilityData CreateModelCapabilityData(int modelCapabilityDataModelCapabilityDataID, Nullable<int> modelCapabilityDataModelCapabilityDataXferID, String modelCapabilityDataValue)
		{
			ModelCapabilityData newModelCapabilityData = new ModelCapabilityData();
			newModelCapabilityData.ModelCapabilityDataID = modelCapabilityDataModelCapabilityDataID;
			newModelCapabilityData.ModelCapabilityDataXferID = modelCapabilityDataModelCapabilityDataXferID;
			newModelCapabilityData.Value = modelCapabilityDataValue;
			return newModelCapabilityData;
		}

		#endregion Constructors
	
	
		#region Xfer45 Added to track events

		/// <summary>
		/// OnColumnValueChanging event handler
		/// </summary>
        [field: NonSerialized()]
		public event ModelCapabilityDataEventHandler ColumnChanging;

		/// <summary>
		/// OnColumnValueChanged event handler
		/// </summary>
		[field: NonSerialized()]
		public event ModelCapabilityDataEventHandler ColumnChanged;

		/// <summary>
		///	Raises the ColumnChanging event
		/// </summary>
		public void OnColumnChanging(ModelCapabilityDataColumn column)
		{
			// With no value given, handlers receive null as the old value.
			this.OnColumnChanging(column, null);
		}
		
		/// <summary>
		/// Raises the ColumnChanged event
		/// </summary>
		public void OnColumnChanged(ModelCapabilityDataColumn column)
		{
			this.OnColumnChanged(column, null);
		}
		
		/// <summary>
		///	Raises the ColumnChanging event
		/// </summary>
		public void OnColumnChanging(ModelCapabilityDataColumn column, object value)
		{
			// if this instance is being tracked by EntityManager then
			// stop tracking instance before firing event
			if (this.IsEntityTracked && this.EntityState != EntityState.Added 
				&& !EntityManager.TrackChangedEntities ) // being tracked now...
			{
				// Tracking stops before the event fires, so an entity that is already stored and
				// being changed is no longer served from the tracker.
				EntityManager.StopTracking(EntityTrackingKey);
			}
			
			if(!SuppressEntityEvents)
			{
				ModelCapabilityDataEventHandler handler = this.ColumnChanging;
				if (handler != null)
				{
					handler(this, new ModelCapabilityDataEventArgs(column, value));
				}
			}
		}
		
		/// <summary>
		/// Raises the ColumnChanged event
		/// </summary>
		public void OnColumnChanged(ModelCapabilityDataColumn column, object value)
		{
			if(!SuppressEntityEvents)
			{
				ModelCapabilityDataEventHandler handler = this.ColumnChanged;
				if (handler != null)
				{
					handler(this, new ModelCapabilityDataEventArgs(column, value));
				}
				// Parent notification runs only when events are not suppressed, the same as the
				// handlers.
				OnEntityChanged();
			}
		}
		
		#endregion
		#region Column_Properties
		[Description(@""),Bindable(BindableSupport.Yes),DataObjectField(true,false,false)]		
		public virtual int ModelCapabilityDataID
		{
			get
			{
				return this.entityData.ModelCapabilityDataID;
			}
			
			set
			{
				// Setting the same value returns early, so no events fire and the state stays
				// unchanged.
				if (this.entityData.ModelCapabilityDataID == value)
				{
					return;
				}
				
				OnColumnChanging(ModelCapabilityDataColumn.ModelCapabilityDataID, this.entityData.ModelCapabilityDataID);
				this.entityData.ModelCapabilityDataID = value;
					// The key is updated too, which creates it if needed; the key's setter writes
					// back to this entity, where the equality check stops the loop.
					this.EntityId.ModelCapabilityDataID = value;
					
				// Added and Deleted states are kept; only Unchanged moves to Changed.
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				
				// Last
				OnColumnChanged(ModelCapabilityDataColumn.ModelCapabilityDataID, this.entityData.ModelCapabilityDataID);
				OnPropertyChanged("ModelCapabilityDataID");
			}
		}
		
		[Browsable(false)]
		public virtual int OriginalModelCapabilityDataID
		{
			get
			{
				return this.entityData.OriginalModelCapabilityDataID;
			}
			
			set
			{
				// Unlike the column setters, this raises no events and does not change
				// EntityState.
				this.entityData.OriginalModelCapabilityDataID = value;
			}
		}

		[Description(@""),Bindable(BindableSupport.Yes),DataObjectField(false,false,true)]		
		public virtual Nullable<int> ModelCapabilityDataXferID
		{
			get
			{
				return this.entityData.ModelCapabilityDataXferID;
			}
			
			set
			{
				if (this.entityData.ModelCapabilityDataXferID == value)
				{
					return;
				}
				
				OnColumnChanging(ModelCapabilityDataColumn.ModelCapabilityDataXferID, this.entityData.ModelCapabilityDataXferID);
				this.entityData.ModelCapabilityDataXferID = value;
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				
				// Last
				OnColumnChanged(ModelCapabilityDataColumn.ModelCapabilityDataXferID, this.entityData.ModelCapabilityDataXferID);
				OnPropertyChanged("ModelCapabilityDataXferID");
			}
		}

		[Description(@""),Bindable(BindableSupport.Yes),DataObjectField(false,false,true,255 )]		
		public virtual String Value
		{
			get
			{
				return this.entityData.Value;
			}
			
			set
			{
				if (this.entityData.Value == value)
				{
					return;
				}
				
				OnColumnChanging(ModelCapabilityDataColumn.Value, this.entityData.Value);
				this.entityData.Value = value;
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				
				// Last
				OnColumnChanged(ModelCapabilityDataColumn.Value, this.entityData.Value);
				OnPropertyChanged("Value");
			}
		}		
		
		#endregion Column_Properties
		#region Source Properties

		// ManyToOne
		///<summary>
		/// This property represents the related 'ModelCapabilityDataXferID' object by the 'ModelCapabilityDataXferID' column.
		///</summary> 
		[XmlIgnore(), Browsable(false), Bindable(BindableSupport.Yes)]
		public virtual ModelCapabilityDataXfer ModelCapabilityDataXferIDSource
		{
			get
			{
				return this._modelCapabilityDataXferIDSource;
			}
			
			set
			{
				this._modelCapabilityDataXferIDSource = value;
			}
		}
		
		#endregion Source Properties

		#region Table Meta Data
		/// <summary>
		///		The name of the underlying database table.
		/// </summary>
		[Browsable(false), XmlIgnore()]
		public override string EntityTableName
		{
			get
			{
				return "ModelCapabilityData";
			}
		}

		/// <summary>
		///		The name of the underlying database table's columns.
		/// </summary>
		[Browsable(false), XmlIgnore()]
		public override string[] TableColumns
		{
			get
			{
				return new string[] {"ModelCapabilityDataID", "ModelCapabilityDataXferID", "Value"};
			}
		}
		#endregion Table Meta Data


		#region EntityState Handling
        public delegate void CancelAddNewEventHandler(object sender, EventArgs e);
		
        [field: NonSerialized()]
        public event CancelAddNewEventHandler CancelAddNew;
		
        public void OnCancelAddNew()
        {
            if (!SuppressEntityEvents)
            {
                CancelAddNewEventHandler handler = this.CancelAddNew;
                if (handler != null)
                {
                    handler(this, EventArgs.Empty);
                }
            }
        }
        
        /// <summary>
        /// Begin a transaction
        /// </summary>
		void IEditableObject.BeginEdit()
		{
			if (inTxn == false)
			{
				// Nested BeginEdit calls keep the first backup, so CancelEdit rolls back to the
				// state before the outermost edit.
				backupData = entityData.Clone() as ModelCapabilityDataBase.ModelCapabilityDataEntityData;
				inTxn = true;
			}
		}
		
		/// <summary>
		/// Rollback a transaction
		/// </summary>
		void IEditableObject.CancelEdit()
		{
			if (inTxn == true)
			{
				// The backup becomes the live data, so the rollback does not raise any column
				// events.
				entityData = backupData;
				backupData = null;
				inTxn = false;
				
				if (this.bindingIsNew)
				{
					if (this.parentCollection != null)
					{
						// A row added by binding and then cancelled is removed from its
						// collection, so a blank new row does not stay behind.
						this.parentCollection.Remove((ModelCapabilityData)this);
					}
				}
			}
		}
		
		/// <summary>
		/// Saves a transaction
		/// </summary>
		void IEditableObject.EndEdit()
		{
			if (inTxn == true)
			{
				backupData = null;
				
				if (IsDirty)
				{
					if (this.bindingIsNew)
					{
						this.EntityState = EntityState.Added;
						this.bindingIsNew = false;
					}
					else if ( this.EntityState == EntityState.Unchanged )
					{
						this.EntityState = EntityState.Changed;
					}
				}
				// Cleared even when nothing changed, so an unchanged new row is never marked Added
				// later.
				bindingIsNew = false;
				inTxn = false;
				
			}
		}
		#endregion
		#region Parent
		/// <summary>
		/// Gets the parent collection.
		/// </summary>
		[XmlIgnore(), Browsable(false)]
		public override object ParentCollection
		{
			get
			{
				return parentCollection;
			}
			
			set
			{
				this.parentCollection = value as TList<ModelCapabilityData>;
			}
		}
		
		#endregion
		#region Navigation Methods
		/// <summary>
		/// Raise Event
		/// </summary>
		private void OnEntityChanged()
		{
			// Changes made inside an edit are not pushed to the parent; a row in an open edit
			// stays quiet until it is committed.
			if (!this.SuppressEntityEvents && !inTxn && parentCollection != null)
			{
				// push this entity back into the parent collection
				// so that parent collection can raise entityDataContainer
				this.parentCollection.EntityChanged(this as ModelCapabilityData);
			}
		}
		
		#endregion
		
		
		#region CancelChanges Method

		/// <summary>
		/// Cancels all changes made to this instance.
		/// </summary>
		public override void CancelChanges()
		{
		    // Reset the modified fields to their original values
		    ((IEditableObject)this).CancelEdit();
		    
		    // Throw out the current data and make a copy of the original
		    // The current data is kept if AcceptChanges has never run, because the snapshot is still null.
		    if (_originalData != null)
		    {
		        this.entityData = null;
		        this.entityData = _originalData.Clone() as ModelCapabilityDataBase.ModelCapabilityDataEntityData;
		    }
		}
		#endregion

		
		#region AcceptChanges Method (commit original data)
		/// <summary>
		/// This is called e.g. after an update to reset the original values.
		/// </summary>
		public override void AcceptChanges()
		{
			base.AcceptChanges();
			
			// Free old, and copy new
			this._originalData = null;
			// A copy is stored, so later edits to the current data cannot change the snapshot.
			this._originalData = this.entityData.Clone() as ModelCapabilityDataBase.ModelCapabilityDataEntityData;
		}
		#endregion AcceptChanges(commit original data)
		
		#region IsPropertyChanged Method
		/// <summary>
		/// Indicates whether a particular property has been changed since the last save.
		/// </summary>
		public bool IsPropertyChanged(ModelCapabilityDataColumn column)
		{
			switch(column)
			{
				case ModelCapabilityDataColumn.ModelCapabilityDataID:
					// Throws if AcceptChanges has never run, because the snapshot is still null.
					return this.entityData.ModelCapabilityDataID != _originalData.ModelCapabilityDataID;
				case ModelCapabilityDataColumn.ModelCapabilityDataXferID:
					return this.entityData.ModelCapabilityDataXferID != _originalData.ModelCapabilityDataXferID;
				case ModelCapabilityDataColumn.Value:
					return this.entityData.Value != _originalData.Value;
				default: return false;
			}
		}
		#endregion IsPropertyChanged Method
		#region HasDataChanged Method
		/// <summary>
		/// Indicates whether any property has been changed since the last save.
		/// </summary>
		public bool HasDataChanged()
		{
			if(this.entityData.ModelCapabilityDataID != _originalData.ModelCapabilityDataID ) return true;
			if(this.entityData.ModelCapabilityDataXferID != _originalData.ModelCapabilityDataXferID ) return true;
			if(this.entityData.Value != _originalData.Value ) return true;
		
			else return false;
		}
		#endregion HasDataChanged Method
		#region Copy Method
		
		/// <summary>
		/// Create a copy of ModelCapabilityData
		/// </summary>
		public virtual ModelCapabilityData Copy()
		{
			ModelCapabilityData copy = new ModelCapabilityData();
			copy.ModelCapabilityDataID = this.ModelCapabilityDataID;
			copy.OriginalModelCapabilityDataID = this.OriginalModelCapabilityDataID;
			copy.ModelCapabilityDataXferID = this.ModelCapabilityDataXferID;
			copy.Value = this.Value;
			// Accepting the copy makes its current values the new original, so the copy starts
			// with no changes recorded against its source.
			copy.AcceptChanges();
			return copy;
		}
		#endregion Copy Method
		#region Clone Method

		/// <summary>
		/// Creates a new <see cref="ModelCapabilityData"/> object that is a copy of the current instance.
		/// </summary>
		/// <returns>A new <see cref="ModelCapabilityData"/> object that is a copy of this instance.</returns>		
		public object Clone()
		{
			return this.Copy();
		}
		#endregion Clone Method

        #region Static Make Copy Methods

        /// <summary>
        /// Returns a cloned copy of the specified entity.
        /// </summary>
        public static object MakeCopyOf(object x)
        {
            // Calls the object's own Clone; for this class that runs Copy, so the result has its
            // changes already accepted.
            if (x is ICloneable)
                return ((ICloneable) x).Clone();
            else
                throw new System.NotSupportedException("Object Does Not Implement the ICloneable Interface.");
        }
		
		#endregion
		
		#region DeepCopy Method
		/// <summary>
        /// Create a Deep Copy of ModelCapabilityData
        /// </summary>
        public virtual ModelCapabilityData DeepCopy()
        {
            return EntityHelper.Clone<ModelCapabilityData>(this as ModelCapabilityData);
		}
		#endregion
		
	#region Comparison Methods
		
        #region CompareSettings
        /// <summary>
        /// Determines whether the specified ModelCapabilityData settings are equal.
        /// </summary>
        /// <param name="toObject">To object.</param>
        /// <returns>
        /// 	<c>true</c> if the specified ModelCapabilityData setting parameter is equal to this instance; otherwise, <c>false</c>.
        /// </returns>		
		public virtual bool CompareSettings(ModelCapabilityDataBase toObject)
        {
            if (toObject == null)
                return false;
				
            // Calls the static helper below, which compares column values rather than references.
            return ModelCapabilityDataBase.Equals(this, toObject);
        }
        #endregion
        public static bool Equals(ModelCapabilityDataBase Object1, ModelCapabilityDataBase Object2)
        {
            // Both are null - return true
            if(Object1 == null && Object2 == null)
            {
                return true;
            }
            
            // one is null and the other is not - return false
            if( (Object1 == null && Object2 != null) ||
                (Object1 != null && Object2 == null))
            {
	            return false;
            }

            var result = true;
            if (Object1.ModelCapabilityDataID != Object2.ModelCapabilityDataID) 
			{
				result = false;
				
			}
            if (Object1.ModelCapabilityDataXferID != Object2.ModelCapabilityDataXferID) 
			{
				result = false;
				
			}
            // String values are compared with ordinal, case-sensitive equality; two null values
            // count as equal.
            if(Object1.Value != null  && Object2.Value != null)
            {
                if (Object1.Value != Object2.Value) 
				{
					result = false;
					
				}
            }
            else if((Object1.Value == null  && Object2.Value != null)||(Object1.Value != null  && Object2.Value == null) )
            {
	            // one is null and the other is not - return false
	            result = false;
				
            }
		    return result;
        }

    #region IComponent Members

		/// <summary>
		/// Gets or sets the site.
		/// </summary>
        [XmlIgnore(),  SoapIgnore(), Browsable(false)]
        public System.ComponentModel.ISite Site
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
        #endregion

	    #region IDisposable Members
		
        [field: NonSerialized()]
        public event System.EventHandler Disposed;

        public void Dispose()
        {
            this.parentCollection = null;
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.Disposed != null)
                {
                    this.Disposed(this, EventArgs.Empty);
                }
            }
        }

		#endregion
		
		#endregion Comparison Methods

		/// <summary>
		/// Gets or sets the entity id.
		/// </summary>		
		[XmlIgnore]
		public ModelCapabilityDataKey EntityId
		{
			get
			{
				if (_entityId == null)
				{
					// Created on first use from the current ID; later ID changes reach it through
					// the ModelCapabilityDataID setter.
					_entityId = new ModelCapabilityDataKey(this);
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
		
		#region Properties
			
		/// <summary>
		/// This token helps in keeping track of cascaded saves
		/// Entities always gets saved from bottom up; ie: from the deepest child up to the root parent
		/// </summary>
		[XmlIgnore()]
		public override string EntityTrackingKey
		{
			get
			{
				if(entityTrackingKey == null)
				{				
					// Built once from the ID at first read; an ID change later does not update the
					// key.
					entityTrackingKey = "ModelCapabilityData" + this.ModelCapabilityDataID.ToString();
					
				}
				return entityTrackingKey;
			}
			set
			{
				// A null value is ignored, so the key can never be set back to being rebuilt.
				if(value != null)
					entityTrackingKey = value;
			}
		}
		#endregion	
		///<summary>
		///Returns a string that represents the current object.
		///</summary>
		public override string ToString()
		{
    	   // Argument {4} is the type name, which leads the text; a null value prints as empty
    	   // text.
    	   return string.Format(System.Globalization.CultureInfo.InvariantCulture, "{4}{3}- ModelCapabilityDataID: {0}{3}- ModelCapabilityDataXferID: {1}{3}- Value: {2}{3}", this.ModelCapabilityDataID			, this.ModelCapabilityDataXferID == null ? string.Empty : this.ModelCapabilityDataXferID.ToString()			, this.Value == null ? string.Empty : this.Value.ToString()			, System.Environment.NewLine,this.GetType());
		}

        #region EntityValidation
        
        /// <summary>
        ///  Adds entityrules to validate the property based on maxLength
        /// </summary>
        protected override void AddValidationRules()
        {
            //Validation for Value
            base.ValidationRules.AddRule(
				Obrefen.CWW.DiscoveryDb.Entities.Validation.CommonRules.StringMaxLength,
				new Obrefen.CWW.DiscoveryDb.Entities.Validation.CommonRules.MaxLengthRuleArgs("Value", 255));
        }
        
        #endregion
		
	} // End Class

	/// <summary>
	/// Supports Entity Style programming.
	/// </summary>
	public class ModelCapabilityDataComparer : System.Collections.Generic.IComparer<ModelCapabilityData>
	{
		///<summary>
		///Column to compare
		///</summary>
		private ModelCapabilityDataColumn whichComparison;

		/// <summary>
		///constructor
		/// </summary>
		public ModelCapabilityDataComparer()
		{
			this.whichComparison = (ModelCapabilityDataColumn)System.Enum.GetValues(typeof(ModelCapabilityDataColumn)).GetValue(0);
		}

		/// <summary>
		///constructor
		/// </summary>
		public ModelCapabilityDataComparer(ModelCapabilityDataColumn column)
		{
			this.whichComparison = column;
		}

		/// <summary>
		///Compares the specified entities settings.
		/// </summary>
		public bool CompareSettings(ModelCapabilityData a, ModelCapabilityData b)
		{
			// Equality here means only that the single chosen column compares equal.
			return Compare(a, b) == 0;
		}

		///<summary>
		///Compares the specified entities settings.
		///</summary>
		public int CompareSettings(ModelCapabilityData entity)
		{
			return entity.GetHashCode();
		}

		///<summary>
		///Perform the comparison 
		///</summary>
		public int Compare(ModelCapabilityData a, ModelCapabilityData b)
		{
			// Use default within EntityPropertyComparer
			EntityPropertyComparer compare = new EntityPropertyComparer(whichComparison.ToString());
			return compare.Compare(a, b);
		}

		///<summary>
		///Gets or sets the column.
		///</summary>
		public ModelCapabilityDataColumn WhichComparison
		{
			get { return whichComparison; }
			set { whichComparison = value; }
		}
	} // End class

	/// <summary>
	/// ModelCapabilityDataKey Class.
	/// </summary>
	[Serializable, CLSCompliant(true )]
	public class ModelCapabilityDataKey: EntityKeyBase
	{
		#region Private/Protected Variables
		private ModelCapabilityDataBase _entity;
		private int modelCapabilityDataID = 0;
		#endregion
		
		#region Constructors
		/// <summary>
		///constructor
		/// </summary>
		public ModelCapabilityDataKey() : base()
		{
		}

		///<summary>
		///constructor
		///</summary>
		public ModelCapabilityDataKey(ModelCapabilityDataBase entity):base()
		{
			this.Entity = entity;
			if(entity != null){
				// The ID is copied once; edits made on the entity reach this key through the
				// entity's setter.
				this.modelCapabilityDataID = entity.ModelCapabilityDataID;
			}
		}
		///<summary>
		///Create ModelCapabilityDataKey from ModelCapabilityDataID
		///</summary>
		public ModelCapabilityDataKey(int modelCapabilityDataID) : base()
		{
			this.modelCapabilityDataID = modelCapabilityDataID;
		}
				
		#endregion Constructors
		
        #region Public Properties
		
		///<summary>
		///Entity This EntityId refers to 
		///</summary>		
		public ModelCapabilityDataBase Entity
		{
			get
			{
				return this._entity;
			}
			
			set
			{
				this._entity = value;
			}
			
		}
		///<summary>
		///ModelCapabilityDataID.
		///</summary>
		public int ModelCapabilityDataID
		{
			get
			{
				return modelCapabilityDataID;
			}
			
			set
			{		
				if(this.Entity != null)
				{
					// Writes through so the row and key match; the entity's setter returns early
					// when the value is already equal.
					this.Entity.ModelCapabilityDataID = value;
				}
				modelCapabilityDataID = value;
			}
		}
	
	#endregion

	#region Public Methods
	
	#region Load
	///<summary>
	///Sets Primary key values of this instance from IDictionary.
	///</summary>
    public override void Load(IDictionary values)
    {
		
  		if (values != null)
		{
			// A missing or null entry loads as 0 and is also written into any bound entity.
			ModelCapabilityDataID = (values["ModelCapabilityDataID"] != null) ? (int)EntityUtil.ChangeType(values["ModelCapabilityDataID"], typeof(int)) : 0;
			
		}
		
    }

#endregion Load

#region ToDictionary
	///<summary>
	///Returns this instance as IDictionary.
	///</summary>
	public override IDictionary ToDictionary()
	{
		IDictionary values = new Hashtable();
		
		values.Add("ModelCapabilityDataID", ModelCapabilityDataID);
		
		return values;
	}
#endregion ToDictionary

#region ToString
	///<summary>
	///Returns a string that represents the current object.
	///</summary>
	public override string ToString()
	{
	   return String.Format ("ModelCapabilityDataID: {0}{1}", ModelCapabilityDataID, System.Environment.NewLine );
	}
#endregion  ToString

#endregion Public Methods

	
} // End Class
} // End Namespace
