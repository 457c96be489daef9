#region Using Directives

using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Xml.Serialization;
using System.Globalization;
using Obrefen.CWW.DiscoveryDb.Entities;
#endregion

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// This class is the base class for the ModelCapabilityXref implementation.
	/// </summary>
	[Serializable]
	[System.ComponentModel.DataObject]
	[CLSCompliant(true)]
	public abstract class ModelCapabilityXrefBase : EntityBase, 
		System.ComponentModel.IEditableObject, System.ICloneable, IEntityId<ModelCapabilityXrefKey>,
		System.ComponentModel.IComponent

	{	
		
		#region Variable Declarations

		#region ModelCapabilityXrefEntityData class
		///<summary>
		/// Class to store (in memory) the Table fields 
		///</summary>		
		[Serializable]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class ModelCapabilityXrefEntityData : System.ICloneable
		{		
			#region Private Data Members			
			/// <summary>
			/// Both key columns start at 0, so a new entity reports ModelID 0 until one is
			/// assigned; the Original* fields hold the values last accepted, used by
			/// IsPropertyChanged and HasDataChanged.
			/// </summary>
			public int ModelID = 0;
			public int OriginalModelID = 0;
			
			public int ModelCapabilityDataXferID = 0;
			public int OriginalModelCapabilityDataXferID = 0;
			
			#endregion
			
			#region Public Members
			/// <summary>
			/// Makes a copy of the entity
			/// </summary>
			/// <returns></returns>
			public object Clone() 
			{
				// Field-by-field copy of the four ints; since they are value types the copy shares
				// nothing with this instance, which is what lets BeginEdit keep an independent
				// backup.
				ModelCapabilityXrefEntityData _tmp = new ModelCapabilityXrefEntityData();								
				
				_tmp.ModelID = this.ModelID;	
				_tmp.OriginalModelID = this.OriginalModelID;	
				
				_tmp.ModelCapabilityDataXferID = this.ModelCapabilityDataXferID;	
				_tmp.OriginalModelCapabilityDataXferID = this.OriginalModelCapabilityDataXferID;	
				
				return _tmp;	
			}
			#endregion
		}
		#endregion
		
		#region Data Members
		/// <summary>
		/// entityData is the live row, _originalData is the snapshot from the last AcceptChanges,
		/// and backupData exists only between BeginEdit and EndEdit or CancelEdit.
		/// </summary>
		private ModelCapabilityXrefEntityData entityData;
		private ModelCapabilityXrefEntityData _originalData;
		private ModelCapabilityXrefEntityData backupData;
		private string entityTrackingKey;
		[NonSerialized] 
		private TList<ModelCapabilityXref> parentCollection;
		/// <summary>
		/// True while an IEditableObject edit is open; it blocks a nested BeginEdit from
		/// overwriting the backup and keeps OnEntityChanged from notifying the parent collection.
		/// </summary>
		private bool inTxn;
		private Model _modelIDSource;
		private ModelCapabilityDataXfer _modelCapabilityDataXferIDSource;
		#endregion

		#region Events
		#pragma warning disable 0067
		///<summary>
		/// Occurs when the value of a property is changing.
		///</summary>				
		[field: NonSerialized]
		public event ModelCapabilityXrefEventHandler ColumnChanging;
		#pragma warning restore 0067
		#pragma warning disable 0067				
		///<summary>
		/// Occurs after the value of a property has changed.
		///</summary>		       
		[field: NonSerialized]
		public event ModelCapabilityXrefEventHandler ColumnChanged;		
		#pragma warning restore 0067

		#endregion		

		#endregion

		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="ModelCapabilityXrefBase"/> class.
		/// </summary>
		public ModelCapabilityXrefBase()
		{	
			// _originalData stays null here, so IsPropertyChanged and HasDataChanged throw and
			// CancelChanges only closes an open edit until AcceptChanges has run once.
			this.entityData = new ModelCapabilityXrefEntityData();
			this.backupData = null;
		}	
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ModelCapabilityXrefBase"/> class.
		/// </summary>
		/// <param name="modelCapabilityXrefModelID">ModelCapabilityXref's ModelID.</param>
		/// <param name="modelCapabilityXrefModelCapabilityDataXferID">ModelCapabilityXref's ModelCapabilityDataXferID.</param>
		public ModelCapabilityXrefBase(int modelCapabilityXrefModelID, int modelCapabilityXrefModelCapabilityDataXferID)
		{		
			this.entityData = new ModelCapabilityXrefEntityData();
			this.backupData = null;
			
			// Goes through the property setters, so this constructor raises the column events and
			// can move the state from Unchanged to Changed.
			this.ModelID = modelCapabilityXrefModelID;
			
			this.ModelCapabilityDataXferID = modelCapabilityXrefModelCapabilityDataXferID;
		}
		
		public static ModelCapabilityXref CreateModelCapabilityXref(int modelCapabilityXrefModelID, int modelCapabilityXrefModelCapabilityDataXferID)
		{
			// Built through the parameterless constructor and the setters, so the key fields and
			// EntityId stay in step with the row values.
			ModelCapabilityXref newModelCapabilityXref = new ModelCapabilityXref();
			
			newModelCapabilityXref.ModelID = modelCapabilityXrefModelID;
			
			newModelCapabilityXref.ModelCapabilityDataXferID = modelCapabilityXrefModelCapabilityDataXferID;
			
			return newModelCapabilityXref;
		}
		#endregion 
		
		#region Events Trigger

		/// <summary>
		/// Raises the <see cref="E:ColumnChanging"/> event.
		/// </summary>
		/// <param name="column">The <see cref="ModelCapabilityXrefColumn"/> that triggered the event.</param>
		public void OnColumnChanging(ModelCapabilityXrefColumn column)
		{
			this.OnColumnChanging(column, null);
		}
			
		/// <summary>
		/// Raises the <see cref="E:ColumnChanged"/> event.
		/// </summary>
		/// <param name="column">The <see cref="ModelCapabilityXrefColumn"/> that triggered the event.</param>
		public void OnColumnChanged(ModelCapabilityXrefColumn column)
		{
			this.OnColumnChanged(column, null);
		}
		
		/// <summary>
		/// Raises the <see cref="E:ColumnChanging"/> event.
		/// </summary>
		/// <param name="column">The <see cref="ModelCapabilityXrefColumn"/> that triggered the event.</param>
		/// <param name="value">The column's value.</param>		
		public void OnColumnChanging(ModelCapabilityXrefColumn column, object value)
		{
			// An entity that is already tracked, not newly added, and whose manager does not track
			// changed entities, is dropped from tracking before it changes, because its key can
			// change.
			if (this.IsEntityTracked && EntityState != EntityState.Added && !EntityManager.TrackChangedEntities)
			{
				EntityManager.StopTracking(EntityTrackingKey);
			}
		
			if (!SuppressEntityEvents)
			{
				// Copying the delegate to a local first means a handler removed on another thread
				// between the null check and the call cannot cause a null reference.
				ModelCapabilityXrefEventHandler handler = this.ColumnChanging;
				if(handler != null)
					handler(this, new ModelCapabilityXrefEventArgs(column, value));
			}
		}
		
		/// <summary>
		/// Raises the <see cref="E:ColumnChanged"/> event.
		/// </summary>
		/// <param name="column">The <see cref="ModelCapabilityXrefColumn"/> that triggered the event.</param>
		/// <param name="value">The column's value.</param>
		public void OnColumnChanged(ModelCapabilityXrefColumn column, object value)
		{				
			if(!SuppressEntityEvents)
			{
				ModelCapabilityXrefEventHandler handler = ColumnChanged;
				if (handler != null)
					handler(this, new ModelCapabilityXrefEventArgs(column, value));

                    // Runs whether or not a ColumnChanged handler is attached, as long as events
                    // are not suppressed.
                    OnEntityChanged();
			}
		}
		#endregion

		#region Public Properties 

        /// <summary>
        /// Model ID 
        /// </summary>
        /// <value>This property is the database equivalent of ModelID Column.</value>
        /// <remarks>			
		///           
        /// 			
		///            Holds all Obrefen assigned Hardware Models i.e. SN Endpoints.	
		/// 		
		/// </remarks>
		[Description("")]
		[Bindable(true)]
		[DataObjectField(true, false, false)]
		public virtual int ModelID
		{
			#region Getters
			
			get
			{
				return this.entityData.ModelID;	
			}
			
			#endregion
			
			#region Setters
    
			set
			{
				if (entityData.ModelID != value)
				{
					// The value passed is the old one, so ColumnChanging handlers see the value
					// before the change.
					this.OnColumnChanging(ModelCapabilityXrefColumn.ModelID, this.entityData.ModelID);
					this.entityData.ModelID = value;
					// Keeps the composite key in step with the column. The key's setter writes
					// back to this property, but the inequality check above ends that loop.
					this.EntityId.ModelID = value;
					// Added and Deleted states are left alone; only Unchanged moves to Changed.
					if ( EntityState == Obrefen.CWW.DiscoveryDb.Entities.EntityState.Unchanged )
					{
						EntityState = Obrefen.CWW.DiscoveryDb.Entities.EntityState.Changed;
					}
					// After the assignment, so ColumnChanged handlers get the new value.
					this.OnColumnChanged(ModelCapabilityXrefColumn.ModelID, this.entityData.ModelID);
					this.OnPropertyChanged("ModelID");
				}
			}
			#endregion
		}	
		
		/// <summary>
		/// Original ModelID 
		/// </summary>
		[Browsable(false)]
		public virtual int OriginalModelID
		{
			get
			{
				return this.entityData.OriginalModelID;	
			}
			
			// Setting this does not raise events or change the state.
			set
			{
				this.entityData.OriginalModelID = value;
			}
		}
				
		
		/// <summary>
        /// ModelCapabilityDataXfer ID 
        /// </summary>
        /// <value>This property is the database equivalent of ModelCapabilityDataXferID Column.</value>
        /// <remarks>			
		///           
        /// 			
		///            Model Capability Data Transfer object in context with the 
		/// 		   Capability Accounting transfer scripts and archive.	
		/// 		
		/// </remarks>
		[Description("")]
		[Bindable(true)]
		[DataObjectField(true, false, false)]
		public virtual int ModelCapabilityDataXferID
		{
			#region Getters
			
			get
			{
				return this.entityData.ModelCapabilityDataXferID;	
			}
			
			#endregion
			
			#region Setters
    
			set
			{
				if (entityData.ModelCapabilityDataXferID != value)
				{
					// Same order as ModelID: the changing event gets the old value, then the field
					// and key are updated, then the state, then the changed events get the new
					// value.
					this.OnColumnChanging(ModelCapabilityXrefColumn.ModelCapabilityDataXferID, this.entityData.ModelCapabilityDataXferID);
					this.entityData.ModelCapabilityDataXferID = value;
					this.EntityId.ModelCapabilityDataXferID = value;
					if ( EntityState == Obrefen.CWW.DiscoveryDb.Entities.EntityState.Unchanged )
					{
						EntityState = Obrefen.CWW.DiscoveryDb.Entities.EntityState.Changed;
					}
					this.OnColumnChanged(ModelCapabilityXrefColumn.ModelCapabilityDataXferID, this.entityData.ModelCapabilityDataXferID);
					this.OnPropertyChanged("ModelCapabilityDataXferID");
				}
			}
			#endregion
		}	
		
		/// <summary>
		/// Original ModelCapabilityDataXferID 
		/// </summary>
		[Browsable(false)]
		public virtual int OriginalModelCapabilityDataXferID
		{
			get
			{
				return this.entityData.OriginalModelCapabilityDataXferID;	
			}
			
			set
			{
				this.entityData.OriginalModelCapabilityDataXferID = value;
			}
		}
				
		#endregion	

        #region Source Properties

		/// <summary>
		/// ModelIDSource
		/// </summary>
		[XmlIgnore]		
		[Browsable(false)]
		[Bindable(true)]		
		public virtual Obrefen.CWW.DiscoveryDb.Entities.Model ModelIDSource
		{	
			get { return _modelIDSource; }
			set { _modelIDSource = value; }
		}

		/// <summary>
		/// ModelCapabilityDataXferIDSource
		/// </summary>
		[XmlIgnore]		
		[Browsable(false)]
		[Bindable(true)]		
		public virtual Obrefen.CWW.DiscoveryDb.Entities.ModelCapabilityDataXfer ModelCapabilityDataXferIDSource
		{	
			get { return _modelCapabilityDataXferIDSource; }
			set { _modelCapabilityDataXferIDSource = value; }
		}
		#endregion
		
		#region Table Meta Data	

	
		/// <summary>
		/// Table Name
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public override string EntityTableName
		{
			get { return @"ModelCapabilityXref"; }
		}

		/// <summary>
		/// Returns an array of the fields in the table 
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public override string[] TableColumns
		{
			// Both columns are key columns (see DataObjectField), in the same order as the
			// tracking key and ToString.
			get	{ return new string[] {@"ModelID", @"ModelCapabilityDataXferID"}; }
		}
					
		
		#endregion
		
		#region Methods
		
		#region CancelAddNew Event
		/// <summary>
		/// Delegate for CancelAddNew Event Handler
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);

        /// <summary> 	
        /// CancelAddNew Entity Event. Occurs when CancelAddNew has been called and entity creation has been cancelled	
        /// </summary>				
        [field: NonSerialized]
        public event CancelAddNewEventHandler CancelAddNew;
		
        /// <summary>
        /// Raises the <see cref="E:CancelAddNew"/> event.
        /// </summary>			
        public void OnCancelAddNew()		
        {			
            if(!SuppressEntityEvents)			
            {				
                CancelAddNewEventHandler handler = CancelAddNew;				
                if(handler != null)					
                    handler(this, EventArgs.Empty);			
            }		
        }		
		#endregion
		
		#region IEditableObject
		void IEditableObject.BeginEdit() 
		{
			if (!inTxn)
			{
				// The snapshot is a separate copy, so edits made during the transaction never
				// reach the backup.
				this.backupData = this.entityData.Clone() as ModelCapabilityXrefEntityData;
				inTxn = true;					
			}
		}
		
		void IEditableObject.CancelEdit() 
		{
			if(inTxn)
			{
				// Swaps in the backup object itself rather than copying it; after this, backupData
				// is null so a second CancelEdit does nothing.
				this.entityData = this.backupData;
				this.backupData = null;
				inTxn = false;

				// A row that a binding added and then cancelled is taken out of its list so it
				// does not stay as an empty record.
				if ( this.bindingIsNew && this.parentCollection != null)
				{
					this.parentCollection.Remove(this as ModelCapabilityXref);
				}
			}
		}
	
		void IEditableObject.EndEdit() 
		{
			if(inTxn)
			{				
				backupData = null;
				if (IsDirty)
				{
					// A row created through binding becomes Added only if it was edited; otherwise
					// it just stops being new at the end.
					if ( this.bindingIsNew )
					{
						EntityState = Obrefen.CWW.DiscoveryDb.Entities.EntityState.Added;
						bindingIsNew = false;
					}
					else if (EntityState == EntityState.Unchanged)
					{
						EntityState = Obrefen.CWW.DiscoveryDb.Entities.EntityState.Changed;
					}
				}
				// Cleared even when nothing was edited, so an untouched new row is not removed by
				// a later CancelEdit.
				bindingIsNew = false;				
				inTxn = false;					
			}
		}
		#endregion
		
		#region ICloneable
#pragma warning disable 0108
				
		/// <summary>
		/// Makes a memberwise copy of ModelCapabilityXref. Copies to ModelCapabilityXref child property of this instance.
		/// </summary>
		/// <returns>A new ModelCapabilityXref with the same values as this instance.</returns>
		public virtual ModelCapabilityXref Copy()
		{			
			ModelCapabilityXref newCopy = new ModelCapabilityXref();			

			newCopy.ModelID = this.ModelID;
			newCopy.OriginalModelID = this.OriginalModelID;
			newCopy.ModelCapabilityDataXferID = this.ModelCapabilityDataXferID;
			newCopy.OriginalModelCapabilityDataXferID = this.OriginalModelCapabilityDataXferID;
			// AcceptChanges makes the copied current values the copy's new originals and resets
			// its state; the Original* values set above are then overwritten by that snapshot.
			newCopy.AcceptChanges();
			return newCopy;
		}
		
		/// <summary>
		/// Makes a copy of this instance.
		/// </summary>
		public object Clone()		
		{			
			return this.Copy();		
		}
		
		/// <summary>
		/// Makes a memberwise copy of the collection. 
		/// </summary>
		/// <param name="x">The value that will be copied.</param>
		/// <returns>The cloned value.</returns>
		public static object MakeCopyOf(object x)	
		{
            if (x is System.ICloneable)
            {
                return ((System.ICloneable)x).Clone();            	
            }
            else
            {                
            	// Anything that is not ICloneable, null included, ends up here instead of being
            	// returned unchanged.
            	throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");
            }
        }
#pragma warning restore 0108
        #endregion
        
		#region Parent
		/// <summary>
		/// Gets or sets the parent collection.
		/// </summary>
		/// <value>The parent collection.</value>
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
				// Any object that is not a TList<ModelCapabilityXref> is stored as null without an
				// error.
				this.parentCollection = value as TList<ModelCapabilityXref>;
			}
		}
		
		private void OnEntityChanged()
		{					
			// Changes made during an open edit are not reported to the collection; the collection
			// hears only about changes made outside a transaction.
			if(!SuppressEntityEvents && !(inTxn) && (parentCollection != null))
			{
				this.parentCollection.EntityChanged(this as ModelCapabilityXref);
			}
		}		

		#endregion
		
		#region Original Data Handling	
        
		/// <summary>
		/// Cancel all Changes made and restore the values to the original values. 
		/// </summary>
		public override void CancelChanges()
		{			
			((IEditableObject)this).CancelEdit();
			// CancelEdit runs first so an open edit is closed before the values go back to the
			// last AcceptChanges snapshot; with no snapshot yet the values are kept.
			if (_originalData != null)
			{
				this.entityData = null;		
				this.entityData = _originalData.Clone() as ModelCapabilityXrefEntityData;
			}
		}

		
		/// <summary>
		/// Accepts all changes that have been made since the last time 
		/// AcceptChanges was called.
		/// </summary>
		public override void AcceptChanges()
		{
			base.AcceptChanges();
			this._originalData = null;
			// Takes a fresh copy so later edits to entityData cannot change the original values.
			this._originalData = this.entityData.Clone() as ModelCapabilityXrefEntityData; 			
		}
		
		
		/// <summary>
		/// Returns true indicating if the given column's value has been changed and has
		/// not been persisted to the database.		
		/// </summary>
		/// <param name="column">The column.</param>
		/// <returns>True if the column's value has been changed. False otherwise.</returns>
		public bool IsPropertyChanged(ModelCapabilityXrefColumn column)
		{			
			switch (column)
			{					
				case ModelCapabilityXrefColumn.ModelID:
					return this.entityData.ModelID != this._originalData.ModelID;
												
				case ModelCapabilityXrefColumn.ModelCapabilityDataXferID:
					return this.entityData.ModelCapabilityDataXferID != this._originalData.ModelCapabilityDataXferID;
												
				default:
					return false;
			}
		}
		
		/// <summary>
		/// Returns true if any of the columns have been changed and has not been persisted to the database.
		/// </summary>		
		public bool HasDataChanged()
		{
			// Only key columns are compared, so this gives the same result as checking both
			// columns with IsPropertyChanged.
			if (false 							|| (this.entityData.ModelID != this._originalData.ModelID)							|| (this.entityData.ModelCapabilityDataXferID != this._originalData.ModelCapabilityDataXferID)							)
				return true;
			else
				return false;
		}

		#endregion
		
		#region Compare To Original Data
		/// <summary>
		/// Creates a new <see cref="ModelCapabilityXref"/> object.
		/// </summary>		
		/// <remarks>This method will create an object from the original loaded data.</remarks>
		/// <returns>A new <see cref="Object"/> instance.</returns>	
	
		public virtual ModelCapabilityXref DeepCopy()
		{
			return Obrefen.CWW.DiscoveryDb.Entities.EntityHelper.Clone(this as ModelCapabilityXref);		
		}
				
		
#pragma warning disable 1591

		/// <summary>
		/// Compares the current instance with another object of the same type.
		/// </summary>
		/// <param name="toObject">The object to compare to.</param>
		/// <remarks>
		/// <para>The comparison is against the current object and the one that was retrieved from the database.</para>
		/// </remarks>
		public virtual bool CompareSettings(ModelCapabilityXrefBase toObject)
		{
			if (toObject == null)
			{
				return false;
			}
			
			// Compares the current column values only, not the original snapshots.
			return ModelCapabilityXrefBase.Equals(this, toObject);
		}		

		/// <summary>
		/// Compares T objects with another object of the same type.
		/// </summary>
		/// <param name="Object1">The left side object.</param>
		/// <param name="Object2">The right side object.</param>
		/// <remarks>
		/// <para>The comparison is against the objects passed in.</para>
		/// </remarks>
		public static bool Equals(ModelCapabilityXrefBase Object1, ModelCapabilityXrefBase Object2)
		{
			// Non-short-circuit & and ^ test the null cases: both null counts as equal, exactly
			// one null as not equal.
			if ((Object1 == null) & (Object2 == null))
			{
				return true;
			}

			if ((Object1 == null) ^ (Object2 == null))
			{
				return false;
			}
			
			// Equality is both key columns; Original* values and state are ignored.
			bool _equal = true;
				
			if (Object1.ModelID != Object2.ModelID)
			{
				_equal = false;
			}
			
											
			if (Object1.ModelCapabilityDataXferID != Object2.ModelCapabilityDataXferID)
			{
				_equal = false;
			}
			
			
			
			return _equal;
		}
#pragma warning restore 1591
		#endregion
				
		#region IDisposable Members
		
		private System.ComponentModel.ISite _site;
		
		/// <summary>
		/// Gets or sets the <see cref="T:System.ComponentModel.ISite"/> associated with the <see cref="T:System.ComponentModel.IComponent"/>.
		/// </summary>
		/// <value></value>
		/// <returns>The <see cref="T:System.ComponentModel.ISite"/> object associated with the component; or null, if the component does not have a site.</returns>
		[XmlIgnore]		
		[SoapIgnore]
		[Browsable(false)]
		public System.ComponentModel.ISite Site
		{
			get { return _site; }
			set { _site = value; }
		}
	
		/// <summary> 
		/// Occurs when the component is disposed.
		/// </summary>
		[field: NonSerializedAttribute()]		
		public event System.EventHandler Disposed;
		
		/// <summary>
		/// Releases all resources used by the <see cref="T:System.ComponentModel.MarshalByValueComponent"/>.
		/// </summary>
		public void Dispose()
		{		
			// The parent collection is dropped before Disposed fires, so handlers no longer see it
			// through ParentCollection.
			parentCollection = null;
			this.Dispose(true);
			// This object will be cleaned up by the Dispose method.
			// Therefore, you should call GC.SupressFinalize to
			// take this object off the finalization queue
			// and prevent finalization code for this object
			// from executing a second time.
			GC.SuppressFinalize(this);
		}
	
		/// <summary>
		/// Releases the unmanaged resources used by the <see cref="T:System.ComponentModel.MarshalByValueComponent"/> and optionally releases the managed resources.
		/// </summary>
		/// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				System.EventHandler handler = Disposed;
				if (handler != null)
					handler(this, System.EventArgs.Empty);
			}
		}
		#endregion
		#endregion


        #region EntityId Property

		///<summary>
		/// Holds the entities's Key information.
		///</summary>		
		[XmlIgnore]
		public ModelCapabilityXrefKey EntityId
		{
			get
			{
				// Created lazily from the current column values; the setters then keep it up to
				// date.
				if (this._entityId == null)
					this._entityId = new ModelCapabilityXrefKey(this);
				return this._entityId;
			}
			set
			{
				// Ties the assigned key back to this entity so the key's setters write through; a
				// null value clears the key and the next read builds a new one.
				if (value != null)
					value.Entity = this;
				this._entityId = value;
			}
		}
		private ModelCapabilityXrefKey _entityId;	
		#endregion

		#region IEntity Members

		/// <summary>
		/// Gets or sets a unique key to identify this entity during change tracking.
		/// </summary>
		/// <value>The entity tracking key.</value>
		[XmlIgnore]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override string EntityTrackingKey
		{
			get 
			{ 
				// Fixed the first time it is read, so later key changes do not alter it. The IDs
				// are joined with no separator: ModelID 12 with 3 and ModelID 1 with 23 both give
				// "ModelCapabilityXref123".
				if (this.entityTrackingKey == null)
				{
					this.entityTrackingKey = @"ModelCapabilityXref" + this.ModelID.ToString()
											 + this.ModelCapabilityDataXferID.ToString();
				}
				return this.entityTrackingKey;
			}
			set
			{
				// Null is ignored, so the generated key cannot be reset this way.
				if (value!=null)
					this.entityTrackingKey = value;

			}
		}
		#endregion
			
		#region ToString Method
		/// <summary>
		/// Returns the String representation of this instance.
		/// </summary>
		/// <returns>The string representation.</returns>
		public override string ToString()
		{
			// Placeholders run out of argument order: {3} is the runtime type as a header and {2}
			// is the newline after each line.
			return string.Format(System.Globalization.CultureInfo.InvariantCulture, 
				 @"{3}{2}- ModelID: {0}{2}- ModelCapabilityDataXferID: {1}{2}"
				, ModelID
				, ModelCapabilityDataXferID			
				, System.Environment.NewLine
				, this.GetType()
			);
		}
		#endregion
		
	    #region Validation Methods

		/// <summary>
		/// This method does nothing.
		/// </summary>
		protected override void AddValidationRules()
		{
		}
		#endregion
	}

#region ModelCapabilityXrefComparer class
/// <summary>
/// This Class is used to sort ModelCapabilityXref. To use, for example,
/// you can say: <code>
/// TList&lt;ModelCapabilityXref&gt; list = new TList&lt;ModelCapabilityXref&gt;();
/// int foo = list[0].Column1.CompareTo(list[1].Column1);
/// if (foo == 0)
/// {
///     //They're equal
/// }
/// else if (foo == -1)
/// {
///     //list[0] comes alphabetically before list[1]
/// }
/// else
/// {
///     //list[1] comes alphabetically before list[0]
/// }
/// return;
/// </code>
/// </summary>
public class ModelCapabilityXrefComparer : System.Collections.Generic.IComparer<ModelCapabilityXref>
{
    private ModelCapabilityXrefColumn whichComparison;

    /// <summary>
    /// Initializes a new instance of the <see cref="ModelCapabilityXrefComparer"/> class.
    /// </summary>
    public ModelCapabilityXrefComparer()
    {
        this.whichComparison = (ModelCapabilityXrefColumn)Enum.GetValues(typeof(ModelCapabilityXrefColumn)).GetValue(0);
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="ModelCapabilityXrefComparer"/> class.
    /// </summary>
    /// <param name="column">The <see cref="ModelCapabilityXrefColumn"/> enum value to sort on.</param>
    public ModelCapabilityXrefComparer(ModelCapabilityXrefColumn column)
    {
        this.whichComparison = column;
    }

    /// <summary>
    /// Compares settings of <see cref="ModelCapabilityXref"/> objects to determine their equality.
    /// </summary>
    /// <param name="a">The <see cref="ModelCapabilityXref"/> object to compare.</param>
    /// <param name="b">The <see cref="ModelCapabilityXref"/> object to compare.</param>
    /// <returns>True if configurations are equal, otherwise returns false.</returns>
    public bool CompareSettings(ModelCapabilityXref a, ModelCapabilityXref b)
    {    	
		// Equality here means equal on the chosen column only, not on the whole row.
		return this.Compare(a, b) == 0;	 
	}

    /// <summary>
    /// Computes the hash code for settings of the given <see cref="ModelCapabilityXref"/>.
    /// </summary>
    /// <param name="entity">The <see cref="ModelCapabilityXref"/> object to compute the hash code for.</param>
    public int CompareSettings(ModelCapabilityXref entity)
    {
        // Despite its name, this only returns the entity's hash code and throws when entity is
        // null.
        return entity.GetHashCode();
    }

	/// <summary>
	/// Simple comparison method which sorts by the <see cref="ModelCapabilityXref"/> property.
	/// </summary>
	public int Compare(ModelCapabilityXref a, ModelCapabilityXref b)
	{
		// Compares by the property whose name matches the enum value, so enum member names must
		// match property names; the parameterless constructor selects the enum's first member.
		EntityPropertyComparer c = new EntityPropertyComparer(this.whichComparison.ToString());
		return c.Compare(a, b);
	}

    /// <summary>
    /// This is a property of type <see cref="ModelCapabilityXrefColumn"/> that defines how equality comparisons will be performed.
    /// </summary>
    public ModelCapabilityXrefColumn WhichComparison
    {
        get { return this.whichComparison; }
        set { this.whichComparison = value; }
    }	
}
#endregion

#region ModelCapabilityXrefKey class
///<summary>
/// This entity represents the key of the ModelCapabilityXref class.
///</summary> 
[Serializable]
[CLSCompliant(true)]
public class ModelCapabilityXrefKey : EntityKeyBase
{  
	#region Private Member Variables
	private ModelCapabilityXrefBase _entity;
	private int modelID;
	private int modelCapabilityDataXferID;	
	#endregion

	#region Constructors
	/// <summary> 
	/// Initializes a new instance of the <see cref="ModelCapabilityXrefKey"/> class.
	/// </summary>
	public ModelCapabilityXrefKey()
	{
	}
	
	/// <summary> 
	/// Initializes a new instance of the <see cref="ModelCapabilityXrefKey"/> class.
	/// </summary>
	/// <param name="entity">The entity this key is based on.</param>
	public ModelCapabilityXrefKey(ModelCapabilityXrefBase entity)
	{
        // Set before the fields are copied; the fields are assigned directly, so building a key
        // never writes back into the entity.
        Entity = entity;
        
		// This class does not own any columns with Auto-Increment ability.
		if (entity != null)
		{
			
			this.modelID = entity.ModelID;
			this.modelCapabilityDataXferID = entity.ModelCapabilityDataXferID;
		}
	}	
	
	/// <summary> 
	/// Initializes a new instance of the <see cref="ModelCapabilityXrefKey"/> class.
	/// </summary>
		
	public ModelCapabilityXrefKey(int modelID, int modelCapabilityDataXferID)
	{
		this.modelID = modelID;
		this.modelCapabilityDataXferID = modelCapabilityDataXferID;
	}
	#endregion
	
	#region Public Properties
	/// <summary>
	/// Parent Entity
	/// </summary>
	public ModelCapabilityXrefBase Entity
	{
		get
		{
			return _entity;		
		}
		set
		{
			this._entity = value;
		}
	}
	
	/// <summary> 
	/// This property represents the value of the <see cref="ModelID"/> property.
	/// </summary>
	public int ModelID
	{
		get{ return modelID; }
		set 
		{
			if (this.Entity != null)
			{
				// The entity is updated before the local field; its setter writes to this key's
				// property again, and that returns at once because the value is now equal.
				this.Entity.ModelID = value;
			}
			modelID = value;
		}
	}

	/// <summary> 
	/// This property represents the value of the <see cref="ModelCapabilityDataXferID"/> property.
	/// </summary>
	public int ModelCapabilityDataXferID
	{
		get{ return modelCapabilityDataXferID; }
		set 
		{
			if (this.Entity != null)
			{
				this.Entity.ModelCapabilityDataXferID = value;
			}
			modelCapabilityDataXferID = value;
		}
	}
	#endregion
	
	#region IEntityKey Members
	
	/// <summary>
	/// Loads the values from the supplied System.Collections.IDictionary object.
	/// </summary>
	/// <param name="values">The System.Collections.IDictionary object that contains the values.</param>
	public override void Load(System.Collections.IDictionary values)
	{
		if (values != null)
		{
			
			// A missing or null entry becomes 0 rather than throwing; values that are present are
			// converted, so numeric strings or other numeric types work.
			ModelID = (values["ModelID"] != null)?(int)EntityUtil.ChangeType(values["ModelID"], typeof(int)): 0;
			ModelCapabilityDataXferID = (values["ModelCapabilityDataXferID"] != null)?(int)EntityUtil.ChangeType(values["ModelCapabilityDataXferID"], typeof(int)): 0;
		}
	}

	/// <summary>
	/// Returns the System.Collections.IDictionary representation of the key.
	/// </summary>
	/// <returns>The System.Collections.IDictionary representation of the key.</returns>
	public override System.Collections.IDictionary ToDictionary()
	{
		Hashtable values = new Hashtable();
		// The keys must match those read by Load so the two round-trip.
		values.Add("ModelID", ModelID);
		values.Add("ModelCapabilityDataXferID", ModelCapabilityDataXferID);
		return values;
	}

    /// <summary>
    /// Returns the String representation of this instance.
    /// </summary>
    /// <returns>The string representation.</returns>
    public override string ToString()
	{
		// Uses the current culture, unlike the entity's ToString, which uses the invariant
		// culture.
		return string.Format("ModelID: {0}{2}ModelCapabilityDataXferID: {1}{2}", 
				ModelID
				, ModelCapabilityDataXferID
				, System.Environment.NewLine			);
	}
	#endregion
}
#endregion
}
