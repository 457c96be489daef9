using System;
using System.Data;
using System.Globalization;
using System.ComponentModel;
using System.Collections.Generic;
using System.Xml.Serialization;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Entities.Validation;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// This class is the base class for any <see cref="ModelCapabilityDataXfer"/> class.
	/// <seealso cref="ModelCapabilityDataXfer"/>
	/// </summary>
	[Serializable, DataObject]
	[CLSCompliant(true)]
	public abstract class ModelCapabilityDataXferBase : EntityBase, IEntityId<ModelCapabilityDataXferKey>, IEntity, ICloneable, IEditableObject, IComponent, IDisposable, INotifyPropertyChanged
	{
		#region ModelCapabilityDataXferEntityData struct

		/// <summary>
		/// Holds the column values and related collections as one unit, so that editing, cancelling
		/// and change tracking can swap or clone the whole record at once.
		/// </summary>
		[Serializable, EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class ModelCapabilityDataXferEntityData : ICloneable
		{
			public Int32 ModelCapabilityDataXferID;
			public Int32 ModelCapabilityID;
			public String Operation;
			public String SNMPOperation;

			private TList<ModelCapabilityXref> modelCapabilityXrefModelCapabilityDataXferID;
			private TList<Model> CapabilityDataXferIDFromModelCapabilityXref;
			private TList<ModelCapabilityData> modelCapabilityDataModelCapabilityDataXferID;

			#region ICloneable Members
			/// <summary>
			/// Copies the four column values. The three related collections are shared, so a clone
			/// keeps the loaded lists.
			/// </summary>
			public object Clone()
			{
				ModelCapabilityDataXferBase.ModelCapabilityDataXferEntityData _data = new ModelCapabilityDataXferBase.ModelCapabilityDataXferEntityData();
				_data.ModelCapabilityDataXferID = this.ModelCapabilityDataXferID;
				_data.ModelCapabilityID = this.ModelCapabilityID;
				_data.Operation = this.Operation;
				_data.SNMPOperation = this.SNMPOperation;
				_data.modelCapabilityXrefModelCapabilityDataXferID = this.modelCapabilityXrefModelCapabilityDataXferID;
				_data.CapabilityDataXferIDFromModelCapabilityXref = this.CapabilityDataXferIDFromModelCapabilityXref;
				_data.modelCapabilityDataModelCapabilityDataXferID = this.modelCapabilityDataModelCapabilityDataXferID;
				return _data;
			}
			#endregion

			#region Properties
			/// <summary>
			/// Created lazily, so the getter never returns null. Assigning null is allowed, and the
			/// next read then replaces it with a new empty list.
			/// </summary>
			public TList<ModelCapabilityXref> ModelCapabilityXrefCollection
			{
				get
				{
					if (modelCapabilityXrefModelCapabilityDataXferID == null)
					{
						modelCapabilityXrefModelCapabilityDataXferID = new TList<ModelCapabilityXref>();
					}
					return modelCapabilityXrefModelCapabilityDataXferID;
				}

				set { modelCapabilityXrefModelCapabilityDataXferID = value; }
			}

			public TList<Model> ModelCollection_From_ModelCapabilityXref
			{
				get
				{
					if (CapabilityDataXferIDFromModelCapabilityXref == null)
					{
						CapabilityDataXferIDFromModelCapabilityXref = new TList<Model>();
					}
					return CapabilityDataXferIDFromModelCapabilityXref;
				}

				set { CapabilityDataXferIDFromModelCapabilityXref = value; }
			}

			public TList<ModelCapabilityData> ModelCapabilityDataCollection
			{
				get
				{
					if (modelCapabilityDataModelCapabilityDataXferID == null)
					{
						modelCapabilityDataModelCapabilityDataXferID = new TList<ModelCapabilityData>();
					}
					return modelCapabilityDataModelCapabilityDataXferID;
				}

				set { modelCapabilityDataModelCapabilityDataXferID = value; }
			}
			#endregion
		}
		#endregion

		#region Variable Declarations
		/// <summary>
		/// entityData is the live record, _originalData is the copy from the last AcceptChanges,
		/// and backupData holds the state saved by BeginEdit until EndEdit or CancelEdit.
		/// </summary>
		private ModelCapabilityDataXferBase.ModelCapabilityDataXferEntityData entityData;
		private ModelCapabilityDataXferBase.ModelCapabilityDataXferEntityData _originalData;
		private ModelCapabilityDataXferBase.ModelCapabilityDataXferEntityData backupData;
		private string entityTrackingKey;

		/// <summary>
		/// Kept out of serialization so that a serialized entity does not drag its whole owning
		/// list along with it.
		/// </summary>
		[NonSerialized]
		private TList<ModelCapabilityDataXfer> parentCollection;
		/// <summary>
		/// True between IEditableObject.BeginEdit and EndEdit or CancelEdit. While it is set,
		/// OnEntityChanged does not notify the parent list.
		/// </summary>
		private bool inTxn;
		#endregion

		#region Column Changed/Changing events
		/// <summary>
		/// Occurs when a value is being changed for the specified column.
		/// </summary>
		[field:NonSerialized] public event ModelCapabilityDataXferEventHandler ColumnChanging;
		
		/// <summary>
		/// Occurs after a value has been changed for the specified column.
		/// </summary>
		[field:NonSerialized] public event ModelCapabilityDataXferEventHandler ColumnChanged;
		#endregion

		#region Constructors
		public ModelCapabilityDataXferBase()
		{
			this.entityData = new ModelCapabilityDataXferBase.ModelCapabilityDataXferEntityData();
			backupData = null;
		}
		
		/// <summary>
		/// Goes through the property setters, so column events fire and EntityState is updated just
		/// as for a later edit. Values equal to the defaults are skipped by each setter's early
		/// return.
		/// </summary>
		public ModelCapabilityDataXferBase(int modelCapabilityDataXferModelCapabilityID, String modelCapabilityDataXferOperation, String modelCapabilityDataXferSNMPOperation)
		{
			this.entityData = new ModelCapabilityDataXferBase.ModelCapabilityDataXferEntityData();
			backupData = null;

			this.ModelCapabilityID = modelCapabilityDataXferModelCapabilityID;
			this.Operation = modelCapabilityDataXferOperation;
			this.SNMPOperation = modelCapabilityDataXferSNMPOperation;
		}

		/// <summary>
		/// Builds the concrete type instead of this abstract base, so the setters and events run on
		/// a ModelCapabilityDataXfer.
		/// </summary>
		public static ModelCapabilityDataXfer CreateModelCapabilityDataXfer(int modelCapabilityDataXferModelCapabilityID, String modelCapabilityDataXferOperation, String modelCapabilityDataXferSNMPOperation)
		{
		    ModelCapabilityDataXfer newModelCapabilityDataXfer = new ModelCapabilityDataXfer();
			newModelCapabilityDataXfer.ModelCapabilityID = modelCapabilityDataXferModelCapabilityID;
			newModelCapabilityDataXfer.Operation = modelCapabilityDataXferOperation;
			newModelCapabilityDataXfer.SNMPOperation = modelCapabilityDataXferSNMPOperation;
			return newModelCapabilityDataXfer;
		}
		#endregion
		
		#region Methods
		
		/// <summary>
		/// Occurs when the value is being changed for the specified column.
		/// </summary>
		/// <param name="column">The column being changed.</param>
		public void OnColumnChanging(ModelCapabilityDataXferColumn column)
		{
			OnColumnChanging(column, null);
		}
		
		/// <summary>
		///  Raises the ColumnChanged event. 
		/// </summary>
		/// <param name="column">The column changed.</param>
		public void OnColumnChanged(ModelCapabilityDataXferColumn column)
		{
			OnColumnChanged(column, null);
		}
		
			
		/// <summary>
		/// Occurs when the value is being changed for the specified column and allows
		/// passing the proposed value through the event arguments.
		/// </summary>
		/// <param name="column">The column being changed.</param>
		/// <param name="value">The proposed value.</param>
		public void OnColumnChanging(ModelCapabilityDataXferColumn column, object value)
		{
			// When change tracking is turned off in EntityManager, the first edit to a tracked
			// entity that is not newly added removes it from tracking, so the cache does not keep
			// a modified copy.
			if (IsEntityTracked && EntityState != EntityState.Added && !EntityManager.TrackChangedEntities)
			{
				EntityManager.StopTracking(EntityTrackingKey);
			}
			if(!SuppressEntityEvents)
			{
				ModelCapabilityDataXferEventHandler handler = ColumnChanging;
				if(handler != null)
				{
					handler(this, new ModelCapabilityDataXferEventArgs(column, value));
				}
			}
		}
			
		/// <summary>
		/// Called when [column changed].
		/// </summary>
		/// <param name="column">The column.</param>
		/// <param name="value">The column value.</param>
		public void OnColumnChanged(ModelCapabilityDataXferColumn column, object value)
		{
				
			if(!this.SuppressEntityEvents)
			{
				ModelCapabilityDataXferEventHandler handler = ColumnChanged;
				if(handler != null)
				{
					handler(this, new ModelCapabilityDataXferEventArgs(column, value));
				}
				// Called only when events are not suppressed, so a suppressed change also skips
				// the parent list notification.
				this.OnEntityChanged();
			}
		}
		#endregion
		
		#region Properties	

		[Description(@""), ReadOnly(false)]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(true, true, false)]
		public virtual System.Int32 ModelCapabilityDataXferID
		{
			get
			{
				return entityData.ModelCapabilityDataXferID;
			}
			
			set
			{
				// Returns early on an unchanged value, so setting the same ID raises no events and
				// leaves EntityState alone.
				if(entityData.ModelCapabilityDataXferID == value)
					return;
					
				// The changing event receives the old value, while ColumnChanged below receives
				// the new one.
				OnColumnChanging(ModelCapabilityDataXferColumn.ModelCapabilityDataXferID, entityData.ModelCapabilityDataXferID);
				entityData.ModelCapabilityDataXferID = value;
                // Keeps the primary-key wrapper in step with the record. The EntityId getter
                // creates the key on first use.
                this.EntityId.ModelCapabilityDataXferID = value;
				// Only Unchanged moves to Changed. Added and Deleted states are kept, so editing a
				// new row still inserts it.
				if (this.EntityState == EntityState.Unchanged)
                    this.EntityState = EntityState.Changed;
				OnColumnChanged(ModelCapabilityDataXferColumn.ModelCapabilityDataXferID, entityData.ModelCapabilityDataXferID);
				OnPropertyChanged("ModelCapabilityDataXferID");
			}
		}
		
		#endregion	

		#region Source Foreign Key Property

		[Description("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, false)]
		public virtual System.Int32 ModelCapabilityID
		{
			get
			{
				return entityData.ModelCapabilityID;
			}
			
			set
			{
				if(entityData.ModelCapabilityID == value)
					return;
					
				OnColumnChanging(ModelCapabilityDataXferColumn.ModelCapabilityID, entityData.ModelCapabilityID);
				entityData.ModelCapabilityID = value;
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				OnColumnChanged(ModelCapabilityDataXferColumn.ModelCapabilityID, entityData.ModelCapabilityID);
				OnPropertyChanged("ModelCapabilityID");
			}
		}
		#endregion
		
		#region Source Foreign Key Property

		[Description("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, true, 50)]
		public virtual System.String Operation
		{
			get
			{
				return entityData.Operation;
			}
			
			set
			{
				// Uses string equality, so two equal strings or two nulls count as no change.
				if(entityData.Operation == value)
					return;
					
				OnColumnChanging(ModelCapabilityDataXferColumn.Operation, entityData.Operation);
				entityData.Operation = value;
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				OnColumnChanged(ModelCapabilityDataXferColumn.Operation, entityData.Operation);
				OnPropertyChanged("Operation");
			}
		}
		#endregion
		
		#region Source Foreign Key Property

		[Description("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, true, 50)]
		public virtual System.String SNMPOperation
		{
			get
			{
				return entityData.SNMPOperation;
			}
			
			set
			{
				if(entityData.SNMPOperation == value)
					return;
					
				OnColumnChanging(ModelCapabilityDataXferColumn.SNMPOperation, entityData.SNMPOperation);
				entityData.SNMPOperation = value;
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				OnColumnChanged(ModelCapabilityDataXferColumn.SNMPOperation, entityData.SNMPOperation);
				OnPropertyChanged("SNMPOperation");
			}
		}
		#endregion

		#region Source Foreign Keys

		/// <summary>
		/// Holds the related ModelCapability object. Nothing here keeps it in step with
		/// ModelCapabilityID, so the two can differ.
		/// </summary>
		private ModelCapability _modelCapabilityIDSource;
		
		/// <summary>
		/// Gets the source ModelCapability object associated with this
		/// ModelCapabilityDataXferFK foreign key via Foreign Key Name FK_ModelCapabilityDataXfer_ModelCapability
		/// </summary>
		[XmlIgnore]
		[Browsable(false)]
		[Bindable(BindableSupport.Yes)]
		public virtual ModelCapability ModelCapabilityIDSource
		{
			get
			{
				return _modelCapabilityIDSource;
			}
			set
			{
                _modelCapabilityIDSource = value;
			}
		}
		#endregion
		
		#region Table Meta Data Properties

		[Browsable(false), XmlIgnore]
		public override string EntityTableName
		{
			get { 
				return "ModelCapabilityDataXfer";
			}
		}
		
		[Browsable(false), XmlIgnore]
		public override string[] TableColumns
		{
			get { 
				// The names and their order match the database columns and the
				// ModelCapabilityDataXferColumn members used elsewhere.
				return new string[] {"ModelCapabilityDataXferID", "ModelCapabilityID", "Operation", "SNMPOperation"}; 
			}
		}
		
		#endregion
		
		#region Collections

        [Bindable(BindableSupport.Yes)]
        public Obrefen.CWW.DiscoveryDb.Entities.TList<ModelCapabilityXref> ModelCapabilityXrefCollection
        {
            get { return entityData.ModelCapabilityXrefCollection; }
            set { entityData.ModelCapabilityXrefCollection = value; }
        }

        [Bindable(BindableSupport.Yes)]
        public Obrefen.CWW.DiscoveryDb.Entities.TList<Model> ModelCollection_From_ModelCapabilityXref
        {
            get { return entityData.ModelCollection_From_ModelCapabilityXref; }
            set { entityData.ModelCollection_From_ModelCapabilityXref = value; }
        }

        [Bindable(BindableSupport.Yes)]
        public Obrefen.CWW.DiscoveryDb.Entities.TList<ModelCapabilityData> ModelCapabilityDataCollection
        {
            get { return entityData.ModelCapabilityDataCollection; }
            set { entityData.ModelCapabilityDataCollection = value; }
        }
		#endregion

		#region CancelAddNewEventHandler
		
		/// <summary>
		/// Represents the method that will handle the <see cref="CancelAddNew"/> event
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);
		
		/// <summary>
		/// Occurs after the item is added to collection and user canceled the new item.
		/// </summary>
		[field:NonSerialized] public event CancelAddNewEventHandler CancelAddNew;
		
		/// <summary>
		/// Raises the <see cref="CancelAddNew"/> event.
		/// </summary>
		public void OnCancelAddNew()
		{
			if(!SuppressEntityEvents)
			{
				CancelAddNewEventHandler handler = CancelAddNew;
				if(handler != null)
				{
					handler(this, EventArgs.Empty);
				}
			}
		}
		#endregion	
		
		/// <summary> 
		///		Starts an edit on a business object.
		///		Instead of setting the object's properties use the
		/// 	BeginEdit, (propertyname) = , .... , EndEdit convention
		/// 	to suppress entity events until EndEdit is called.
		/// </summary>
		void IEditableObject.BeginEdit()
		{
			// A second BeginEdit while an edit is open does nothing, so the backup still holds the
			// state from the first call.
			if (!inTxn)
			{
                this.backupData = this.entityData.Clone() as ModelCapabilityDataXferBase.ModelCapabilityDataXferEntityData;
				inTxn = true;
			}
		}
		
		/// <summary>
		/// 		Discards changes made since the last <see cref="O:BeginEdit"/> was issued.
		/// </summary>
		void IEditableObject.CancelEdit()
		{
			if (inTxn)
			{
				// Restores the record as it was at BeginEdit; the clone shares the related
				// collections, so the loaded lists are kept.
				this.entityData = this.backupData;
				this.backupData = null;
				inTxn = false;
				// For an item that a binding list has just added, cancelling removes it from its
				// parent list again.
				if (bindingIsNew)
				{
					if (this.parentCollection != null)
					{
						this.parentCollection.Remove((ModelCapabilityDataXfer)this);
					}
				}
			}
		}
		
		/// <summary>
		/// Pushes changes since the last <see cref="O:BeginEdit"/> or <see cref="O:IBindingList.AddNew"/> 
		/// call into the underlying object.
		/// </summary>
		void IEditableObject.EndEdit()
		{
			if (inTxn)
			{
				this.backupData = null;
				// Sets EntityState from IsDirty only. A new binding item becomes Added, and an
				// existing unchanged item becomes Changed.
				if (this.IsDirty)
				{
					if (bindingIsNew)
					{
						EntityState = EntityState.Added;
						bindingIsNew = false;
					}
					else if (EntityState == EntityState.Unchanged)
					{
						EntityState = EntityState.Changed;
					}
				}
				// Reset even when nothing changed, so a later CancelEdit will not remove an item
				// that has already been committed.
				bindingIsNew = false;
				inTxn = false;
			}
		}
		
		/// <summary>
		/// Sets or gets the collection that this type is related to. (ModelCapabilityDataXfer)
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
				// Anything that is not a TList of ModelCapabilityDataXfer is stored as null.
				this.parentCollection = value as TList<ModelCapabilityDataXfer>;
			}
		}
		
		/// <summary>
		/// Called when the entity has changed. This calls the collection's
		/// OnListChanged method which happens to be the TList.EntityChanged method.
		/// </summary>
		private void OnEntityChanged()
		{
			// Not raised during an edit transaction, so a bound list sees one change at EndEdit
			// rather than one per property.
			if (!this.SuppressEntityEvents && !inTxn && this.parentCollection != null)
			{
				parentCollection.EntityChanged(this as ModelCapabilityDataXfer);
			}
		}
		
		///<summary>
		///Reject changes made to the object since last Accepted / loaded status
		///</summary>
		public override void CancelChanges()
		{
			((IEditableObject)this).CancelEdit();
			// Before AcceptChanges has been called at least once, _originalData is null and the
			// current data is kept.
			if (_originalData != null)
			{
				entityData = null;
				entityData = _originalData.Clone() as ModelCapabilityDataXferBase.ModelCapabilityDataXferEntityData;
			}
		}
		
		///<summary>
		///Accept all changes to the object and store it as originally loaded data
		///</summary>
		public override void AcceptChanges()
		{
			base.AcceptChanges();
			_originalData = null;
			// Takes a snapshot so that later edits cannot change the original values used by
			// IsPropertyChanged and HasDataChanged.
			_originalData = entityData.Clone() as ModelCapabilityDataXferBase.ModelCapabilityDataXferEntityData;
		}
		
		/// <summary>
		/// Determine if Property has changed
		/// </summary>
		public bool IsPropertyChanged(ModelCapabilityDataXferColumn column)
		{
			switch(column)
			{
				case ModelCapabilityDataXferColumn.ModelCapabilityDataXferID:
					// These comparisons read _originalData, so they need AcceptChanges to have
					// been called first.
					return this.entityData.ModelCapabilityDataXferID != this._originalData.ModelCapabilityDataXferID;
				case ModelCapabilityDataXferColumn.ModelCapabilityID:
					return this.entityData.ModelCapabilityID != this._originalData.ModelCapabilityID;
				case ModelCapabilityDataXferColumn.Operation:
					return this.entityData.Operation != this._originalData.Operation;
				case ModelCapabilityDataXferColumn.SNMPOperation:
					return this.entityData.SNMPOperation != this._originalData.SNMPOperation;
				default:
					return false;
			}
		}
		
		/// <summary>
		/// Determine if the object has changed and needs to be saved by comparing it to the original data.
		/// Note that this function does not check for IsNew and IsDeleted. Therefore, if the object IsNew
		/// with default values (for example empty strings) or the object was loaded as deleted (IsDelete would
		/// be true) this function can still return false.
		/// </summary>
		/// <returns>True if the object has changed and needs to be saved.</returns>
		public bool HasDataChanged()
		{
			
			if (this.entityData.ModelCapabilityDataXferID != this._originalData.ModelCapabilityDataXferID ||
				this.entityData.ModelCapabilityID != this._originalData.ModelCapabilityID ||
				this.entityData.Operation != this._originalData.Operation ||
				this.entityData.SNMPOperation != this._originalData.SNMPOperation
			)
			{
				return true;
			}
			return false;

		}
		
		/// <summary>
		/// Creates a new <see cref="ModelCapabilityDataXferBase"/> instance and copies the property values
		/// from the current <see cref="ModelCapabilityDataXferBase"/>.
		/// </summary>
		/// <returns>ModelCapabilityDataXferBase</returns>
		public virtual ModelCapabilityDataXfer Copy()
		{
			ModelCapabilityDataXfer copy = new ModelCapabilityDataXfer();
			copy.ModelCapabilityDataXferID = this.ModelCapabilityDataXferID;
			copy.ModelCapabilityID = this.ModelCapabilityID;
			copy.Operation = this.Operation;
			copy.SNMPOperation = this.SNMPOperation;
			// Marks the copy as accepted, so its original data equals the copied values and
			// HasDataChanged returns false for it.
			copy.AcceptChanges();
			return copy;
		}

		#region ICloneable Members
		public object Clone()
		{
			return this.Copy();
		}
		#endregion

		#region ICloneable Utility Methods
		/// <summary>
		/// Creates a new copy of a ModelCapabilityDataXfer object
		/// If the Object provided does not implement ICloneable, the results are unpredictable.
		/// </summary>
		/// <param name="x">Object to create the copy of.</param>
		/// <returns>Copy of the Object provided or NotSupportedException.</returns>
		/// <exception cref="NotSupportedException">This object does not implement ICloneable.</exception>
		public static object MakeCopyOf(object x)
		{
			if (x is ICloneable)
				return ((ICloneable) x).Clone();

			throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}
		#endregion

		/// <summary>
		/// Performs a deep copy of the object, making copies of all child objects as well.
		/// Warning!!! This method must be called before any data is changed, right after the object is created with all PK's, otherwise it will not work properly.
		/// </summary>
		/// <returns>ModelCapabilityDataXfer</returns>
		public virtual ModelCapabilityDataXfer DeepCopy()
		{
			// Goes through EntityHelper, so child objects are copied as well, unlike Copy, which
			// copies only the four column values.
			return EntityHelper.Clone<ModelCapabilityDataXfer>(this as ModelCapabilityDataXfer);
		}

		#region Comparision
		/// <summary>
		/// Compares this instance to a specified <seealso cref="ModelCapabilityDataXferBase"/> object.
		/// The comparison is based on the comparison of all property values that make up this type (<see cref="ModelCapabilityDataXfer"/>).
		/// </summary>
		/// <param name="toObject">A <seealso cref="ModelCapabilityDataXferBase"/> instance to compare to.</param>
		/// <returns>true if equal; false otherwise.</returns>
		public virtual bool CompareSettings(ModelCapabilityDataXferBase toObject)
		{
			if (toObject == null)
				return false;

			// This resolves to the static two-argument Equals below, so the result depends on the
			// field values and not on reference identity.
			return Equals(this, toObject);
		}
		#endregion

		#region Equals

		/// <summary>
		/// Returns true if Object1 and Object2 are both null of have the same value
		/// </summary>
		/// <param name="Object1">A <seealso cref="ModelCapabilityDataXferBase"/> instance to compare.</param>
		/// <param name="Object2">A <seealso cref="ModelCapabilityDataXferBase"/> instance to compare with this instance.</param>
		/// <returns>true if Object1 and Object2 are both null of have the same value, false otherwise.</returns>
		public static bool Equals(ModelCapabilityDataXferBase Object1, ModelCapabilityDataXferBase Object2)
		{
			if (Object1 == null && Object2 == null)
				return true;

			// Exactly one of the two is null, which means the objects are not equal.
			if (Object1 == null ^ Object2 == null)
				return false;
					
			bool _equals = true;

			if (Object1.ModelCapabilityDataXferID != Object2.ModelCapabilityDataXferID)
				_equals = false;

			if (Object1.ModelCapabilityID != Object2.ModelCapabilityID)
				_equals = false;

			// When both strings are null, neither branch sets _equals to false, so two nulls
			// compare as equal.
			if (Object1.Operation != null && Object2.Operation != null)
			{
				if (Object1.Operation != Object2.Operation)
					_equals = false;
			}
			else if (Object1.Operation == null ^ Object2.Operation == null)
			{
				_equals = false;
			}
	
			if (Object1.SNMPOperation != null && Object2.SNMPOperation != null)
			{
				if (Object1.SNMPOperation != Object2.SNMPOperation)
					_equals = false;
			}
			else if (Object1.SNMPOperation == null ^ Object2.SNMPOperation == null)
			{
				_equals = false;
			}
	

			return _equals;
		}
		
		#endregion
		
		#region IComponent Members
		/// <summary>
		/// Represents the <see cref="ModelCapabilityDataXferBase"/>'s <see cref="ISite"/>.
		/// </summary>
		private ISite _site = null;

		/// <summary>
		/// Gets or sets the site of the <see cref="ModelCapabilityDataXferBase"/>.
		/// </summary>
		[XmlIgnore, SoapIgnore, Browsable(false)]
		public ISite Site
		{
			get { return _site; }
			set	{ _site = value; }
		}
		
		/// <summary>
		/// Occurs when the <see cref="ModelCapabilityDataXferBase"/> component is disposed by a call to the <see cref="IDisposable.Dispose()"/> method.
		/// </summary>
		[field:NonSerialized] public event EventHandler Disposed;
		
		/// <summary>
		/// Releases all resources used by the <see cref="ModelCapabilityDataXferBase"/>.
		/// </summary>
		public void Dispose()
		{
		    // Breaks the link to the owning list before the Disposed handlers run.
		    this.parentCollection = null;
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		
		/// <summary>
		/// Releases the unmanaged resources used by the <see cref="ModelCapabilityDataXferBase"/> and optionally releases the managed resources.
		/// </summary>
		/// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				//Free other state (managed objects).
				EventHandler handler = Disposed;
				if (handler != null) handler(this, EventArgs.Empty);
			}
		}
		#endregion
		
		#region IEntityId Members
		
		private ModelCapabilityDataXferKey _entityId;	
		
		/// <summary>
		/// Represents the entity unique identity. 
		/// </summary>
		[XmlIgnore]
		public ModelCapabilityDataXferKey EntityId
		{
			get
			{
				// Created lazily and bound to this entity, so the key takes the current ID at that
				// moment.
				if(_entityId == null)
					_entityId = new ModelCapabilityDataXferKey(this);
				return _entityId;
			}
			
			set
			{
				// Binds the assigned key to this entity, so that setting its ID updates this
				// entity as well.
				if(value != null)
					value.Entity = this;
				_entityId = value;
			}
		}
		#endregion
		
		#region IEntityTrackingKey Members
		
		/// <summary>
		/// Represents the entity tracking key. 
		/// </summary>
		[XmlIgnore]
		public override string EntityTrackingKey
		{
			get
			{
				// Built once and cached. For example, ID 42 gives "ModelCapabilityDataXfer42". A
				// later change to the ID does not update the cached key.
				if (entityTrackingKey == null)
                    entityTrackingKey = "ModelCapabilityDataXfer" + this.ModelCapabilityDataXferID.ToString();
				
				return entityTrackingKey;
			}
			set
			{
				// A null value is ignored, so the key cannot be cleared back to the computed
				// default.
				if(value != null)
					entityTrackingKey = value;
			}
		}
		#endregion
		
		#region ToString Methods
		public override string ToString()
		{
			// Argument {5} is the type name and {4} is the line break. Null strings are printed as
			// empty.
			return String.Format(CultureInfo.InvariantCulture, @"{5}{4}- ModelCapabilityDataXferID: {0}{4}- ModelCapabilityID: {1}{4}- Operation: {2}{4}- SNMPOperation: {3}{4}",
				this.ModelCapabilityDataXferID, this.ModelCapabilityID, (this.Operation == null) ? string.Empty : this.Operation.ToString(), (this.SNMPOperation == null) ? string.Empty : this.SNMPOperation.ToString(), Environment.NewLine, this.GetType());
		}
		#endregion

		/// <summary>
		/// Validates the current entity.
		/// </summary>
		protected override void AddValidationRules()
		{
			// Limits both strings to 50 characters, matching the column length declared in
			// DataObjectField.
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Operation", 50));
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("SNMPOperation", 50));
		}
	}
}
