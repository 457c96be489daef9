using System;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Globalization;

using System.Xml.Serialization;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Entities.Validation;

namespace Obrefen.CWW.DiscoveryDb.Entities
{	
	///<summary>
	/// An object representation of the 'Model' table.<br/>
	/// </summary>
	[Serializable, DataObject, CLSCompliant(true)]
	public abstract class ModelBase : EntityBase, IEntityId<ModelKey>, IEntity, ICloneable, IEditableObject, IComponent, IDisposable, INotifyPropertyChanged
	{	
		/// <summary>
		/// Live values, including the child collections. Replacing this object also replaces those
		/// collections.
		/// </summary>
		ModelEntityData entityData;
		/// <summary>
		/// Null until AcceptChanges first runs. The change checks need that call first; CancelChanges
		/// keeps the current data until then.
		/// </summary>
		ModelEntityData _originalData;
		ModelEntityData backupData;
		private string entityTrackingKey;
		/// <summary>
		/// Not serialized, so the parent link is lost across serialization.
		/// </summary>
		[NonSerialized]
		private TList<Model> parentCollection;
		private bool inTxn;
		private ModelKey _entityId;
		
		#region Definitions
		
		/// <summary>
		/// Fires when colulmn values is changing.
		/// See <see cref="ColumnChanging"/> for related information.
		/// <seealso cref="CancelEventArgs"/>
		/// <seealso cref="ModelEventHandler"/>
		/// </summary>
		[field:NonSerializedAttribute()]	
		public event ModelEventHandler ColumnChanging;
		
		/// <summary>
		/// Fires when column values is changed.
		/// See <see cref="ColumnChanged"/> for related information.
		/// <seealso cref="EventArgs"/>
		/// <seealso cref="ModelEventHandler"/>
		/// </summary>
		[field:NonSerializedAttribute()]	
		public event ModelEventHandler ColumnChanged;

		#endregion
		
		#region Constructors
		
		/// <summary>
		/// Creates a new <see cref="ModelBase"></see> instance.
		/// </summary>
		public ModelBase()
		{
			entityData = new ModelEntityData();
			backupData = null;
		}

		///<summary>
		/// Initializes a new instance of the <see cref="Model"></see> class.
		///</summary>		
		public ModelBase(string modelSysObjectID, string modelDescription)
		{
			entityData = new ModelEntityData();
			backupData = null;

			// Goes through the setters, so events and the state change fire during construction.
			this.SysObjectID = modelSysObjectID;
			this.Description = modelDescription;
		}

		public static Model CreateModel(string modelSysObjectID, string modelDescription)
		{
			Model newModel = new Model();
			newModel.SysObjectID = modelSysObjectID;
			newModel.Description = modelDescription;
			return newModel;
		}

		#endregion // End of Default ( Empty ) Class Constructor
		
		#region OnColumnChanging, OnColumnChanged
		
		///<summary>
		/// Raises the <see cref="ColumnChanging"/> event.
		///</summary>
		///<param name="column">The parameter is of type <see cref="ModelColumn"/></param>
		public void OnColumnChanging(ModelColumn column)
		{
			OnColumnChanging(column, null);
		}

		/// <summary>
		/// Raises the <see cref="ColumnChanged"/> event.
		/// </summary>
		/// <param name="column">The parameter is of type <see cref="ModelColumn"/> </param>
		public void OnColumnChanged(ModelColumn column)
		{
			OnColumnChanged(column, null);
		}
		
		/// <summary>
		/// Raises the <see cref="ColumnChanging"/> event. 
		/// </summary>
		/// <param name="column">The parameter is of type <see cref="ModelColumn"/></param>
		/// <param name="value">The parameter is of type Object</param>
		public void OnColumnChanging(ModelColumn column, object value)
		{
			// If changed entities are not tracked, an edit drops a tracked, non-Added entity from
			// the EntityManager cache.
			if(IsEntityTracked && this.EntityState != EntityState.Added && !EntityManager.TrackChangedEntities)
				EntityManager.StopTracking(this.EntityTrackingKey);
				
			if(!SuppressEntityEvents)
			{
				ModelEventHandler handler = ColumnChanging;
				if((handler != null))
				{
					handler(this, new ModelEventArgs(column, value));
				}
			}
		}
			
		/// <summary>
		/// Raises the <see cref="ColumnChanged"/> event.
		/// </summary>
		/// <param name="column">The parameter is of type <see cref="ModelColumn"/></param>
		/// <param name="value">The parameter is of type Object</param>
		public void OnColumnChanged(ModelColumn column, object value)
		{
			if(!SuppressEntityEvents)
			{
				ModelEventHandler handler = ColumnChanged;
				if((handler != null))
				{
					handler(this, new ModelEventArgs(column, value));
				}
				this.OnEntityChanged();
			}
		}
		
		#endregion

		#region Properties		

		#region ModelID
		[Description(""), ReadOnly(false)]
		[Bindable(true), DataObjectField(true, true, false)]
		public virtual System.Int32 ModelID
		{
			get
			{
				return entityData.ModelID;
			}
			
			set
			{
				// A write with the same value does nothing and does not make the entity dirty.
				if (entityData.ModelID == value)
					return;
					
				OnColumnChanging(ModelColumn.ModelID, this.entityData.ModelID);
				entityData.ModelID = value;
				// Keeps the cached key's ModelID in step. The key writing back ends at the
				// equality check above.
				this.EntityId.ModelID = value;
				// Added stays Added, so a new row is still inserted.
				if(this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				
				OnColumnChanged(ModelColumn.ModelID, this.entityData.ModelID);
				OnPropertyChanged("ModelID");
			}
		}	
		#endregion		
				
		#region SysObjectID
		[Description("")]
		[Bindable(true), DataObjectField(false, false, false, 255)]
		public virtual System.String SysObjectID
		{
			get
			{
				return entityData.SysObjectID;
			}
			
			set
			{
				if (entityData.SysObjectID == value)
					return;
					
				OnColumnChanging(ModelColumn.SysObjectID, this.entityData.SysObjectID);
				entityData.SysObjectID = value;
				if(this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				
				OnColumnChanged(ModelColumn.SysObjectID, this.entityData.SysObjectID);
				OnPropertyChanged("SysObjectID");
			}
		}	
		#endregion		
		
		#region Description
		[Description("")]
		[Bindable(true), DataObjectField(false, false, true, 255)]
		public virtual System.String Description
		{
			get
			{
				return entityData.Description;
			}
			
			set
			{
				// Description may be null. Null and empty are different values here.
				if (entityData.Description == value)
					return;
					
				OnColumnChanging(ModelColumn.Description, this.entityData.Description);
				entityData.Description = value;
				if(this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				
				OnColumnChanged(ModelColumn.Description, this.entityData.Description);
				OnPropertyChanged("Description");
			}
		}	
		#endregion		
		
		#endregion

		#region Source Table Information

		#region EntityTableName
		///<summary>
		///	The EntityTableName should be overridden by the Entity Generator for each Entity.
		///	This should actually be an abstract property so that the IEntity Interface can be
		///	more strongly enforced. There are problems with this on the Web Services version though.
		///</summary>
		[XmlIgnore, Browsable(false)]
		public override string EntityTableName
		{
			get { return "Model"; }
		}
		#endregion

		#region TableColumns

		/// <summary>
		/// The TableColumns should be overridden by the Entity Generator for each Entity.
		/// This should actually be an abstract property so that the IEntity Interface can be
		/// more strongly enforced. 
		/// </summary> 
		[XmlIgnore, Browsable(false)]
		public override string[] TableColumns
		{
			get 
			{
				return new string[]{"ModelID","SysObjectID","Description"};
			}
		}

		#endregion
		
		#endregion
		
		#region Hierarchical properties

		#region ModelCapabilityDataXferCollection_From_ModelCapabilityXref
		/// <summary>
		/// Represents the collection of ModelCapabilityDataXfer objects for the IDFromModelCapabilityXref relationship.
		/// </summary>
		[Bindable(true)]
		public TList<ModelCapabilityDataXfer> ModelCapabilityDataXferCollection_From_ModelCapabilityXref
		{
			// The getter creates an empty list on demand, so this never returns null.
			get { return entityData.ModelCapabilityDataXferCollection_From_ModelCapabilityXref; }
			set { entityData.ModelCapabilityDataXferCollection_From_ModelCapabilityXref = value; }
		}
		#endregion

		#region ModelCapabilityXrefCollection
		/// <summary>
		/// Represents the collection of ModelCapabilityXref objects for the modelCapabilityXrefModelID relationship.
		/// </summary>
		[Bindable(true)]
		public TList<ModelCapabilityXref> ModelCapabilityXrefCollection
		{
			get { return entityData.ModelCapabilityXrefCollection; }
			set { entityData.ModelCapabilityXrefCollection = value; }
		}
		#endregion

		#endregion

		#region Methods


		#region CancelAddNew

		///<summary>
		/// This event occurs when a call to CancelAddNew is done.
		///</summary>
		[field:NonSerializedAttribute()]	
		public event CancelAddNewEventHandler CancelAddNew;

		/// <summary>
		/// Raises the OnCancelAddNew event
		/// </summary>
		public void OnCancelAddNew()
		{
			if(!SuppressEntityEvents)
			{
				CancelAddNewEventHandler handler = CancelAddNew;
				if((handler != null))
				{
					handler(this, EventArgs.Empty);
				}			
			}
		}
		#endregion

		#region IEditableObject implemented methods

		void IEditableObject.BeginEdit()
		{
			if (!inTxn)
			{
				// Backup is taken once per edit. Nested BeginEdit calls keep the first snapshot.
				backupData = this.entityData.Clone() as ModelEntityData;
				inTxn = true;
			}
		}

		void IEditableObject.CancelEdit()
		{
			if (inTxn)
			{
				// The backup's Clone shares both child collections, so after a cancel the loaded
				// children are still there.
				this.entityData = backupData;
				backupData = null;
				inTxn = false;
				// Removes a row added by binding and then cancelled from its list.
				if ( bindingIsNew && parentCollection != null )
				{
					parentCollection.Remove((Model)(object)this);
				}
			}
		}

		void IEditableObject.EndEdit()
		{
			if (inTxn)
			{
				backupData = null;
				if (this.IsDirty)
				{
					if ( bindingIsNew )
					{
						this.EntityState = EntityState.Added;
						bindingIsNew = false;
					}
					else if (this.EntityState == EntityState.Unchanged)
					{
						this.EntityState = EntityState.Changed;
					}
				}
				// Cleared even when nothing changed, so a later cancel keeps a committed row.
				bindingIsNew = false;
				inTxn = false;
			}
		}

		/// <summary>
		/// Exposes its parent collection.
		/// </summary>
		[XmlIgnore, Browsable(false)]
		public override object ParentCollection
		{
			get {return parentCollection;}
			set {parentCollection = value as TList<Model>;}
		}

		/// <summary>
		/// Invoked when the entity is changed.
		/// </summary>
		private void OnEntityChanged()
		{
			// raise an event to tell the parent entity, if any, that a child has changed
			if (!SuppressEntityEvents && !inTxn && parentCollection != null)
				parentCollection.EntityChanged(this as Model);
		}

		#endregion

		#endregion
		
		#region Data Properties

		#region CancelChanges
		/// <summary>
		/// Cancels the changes made to this object since the last <see cref="AcceptChanges"/> was called.
		/// </summary>
		public override void CancelChanges()
		{
			((IEditableObject)this).CancelEdit();

			if (this._originalData == null)
				return;

			this.entityData = null;
			// Restores the data only once AcceptChanges has run. The clone shares the child collections.
			this.entityData = _originalData.Clone() as ModelEntityData;
		}
		#endregion
		
		#region AcceptChanges
		/// <summary>
		/// Accepts the changes made to this object.
		/// </summary>
		public override void AcceptChanges()
		{
			base.AcceptChanges();

			this._originalData = null;
			// The snapshot holds the scalar fields and shares the child collections.
			this._originalData = this.entityData.Clone() as ModelEntityData;
		}
		#endregion
		
		#region IsPropertyChanged
		/// <summary>
		/// Determines whether the specific property is changed from its original value.
		/// </summary>
		/// <param name="column">The column of the property as defined in the table.</param>
		/// <returns>True if is changed; False otherwise.</returns>
		public bool IsPropertyChanged(ModelColumn column)
		{
			switch(column)
			{
				case ModelColumn.ModelID:
					// Throws NullReferenceException if AcceptChanges has never run.
					return this.entityData.ModelID != this._originalData.ModelID;
				case ModelColumn.SysObjectID:
					return this.entityData.SysObjectID != this._originalData.SysObjectID;
				case ModelColumn.Description:
					return this.entityData.Description != this._originalData.Description;
				default:
					return false;
			}
		}
		#endregion

		#region HasDataChanged
		/// <summary>
		/// Determines whether the data is changed from its original, 
		/// and returns true if any of the property data has changed.
		/// </summary>
		/// <returns>True if data is changed; False otherwise.</returns>
		public bool HasDataChanged()
		{
			return (
					this.entityData.ModelID != this._originalData.ModelID ||
					this.entityData.SysObjectID != this._originalData.SysObjectID ||
					this.entityData.Description != this._originalData.Description
				);
		}
		#endregion
		
		#region ICloneable Members
		/// <summary>
		/// Returns a copy of the current entity.
		/// </summary>
		/// <returns>A new object that is a copy of the current instance.</returns>
		public virtual Model Copy()
		{
			//This is a shallow copy.
			
			Model copy = new Model();
			copy.ModelID = this.ModelID;
			copy.SysObjectID = this.SysObjectID;
			copy.Description = this.Description;
			// Makes the copy's values its baseline. The child collections are not copied.
			copy.AcceptChanges();
			return copy;
		}

		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		/// <returns>A new object that is a copy of this instance.</returns>
		public object Clone()
		{
			return this.Copy();
		}
		
		/// <summary>
		/// Performs shallow copy from the object passed on to this instance.
		/// This overload does not copy the child collections
		/// </summary>
		/// <param name="x">This is the original object</param>
		/// <returns>Copy of this object, including the changes made to the properties.</returns>
		public static object MakeCopyOf(object x)
		{
			if (x is ICloneable)
				return (x as ICloneable).Clone();
			else
				throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}

		#endregion

		#region DeepCopy Methods
		/// <summary>
		/// Returns a copy of the current entity performs a deep copy
		/// </summary>
		/// <returns>A new object that is a copy of the current instance.</returns>
		public virtual Model DeepCopy()
		{
			return EntityHelper.Clone<Model>(this as Model);
		}
		
		#endregion

		#region CompareSettings

		/// <summary>
		/// Compares data in an object against current object's data
		/// </summary>
		public virtual bool CompareSettings(ModelBase toObject)
		{
			if (toObject == null) return false;
			return Equals(this, toObject);
		}

		/// <summary>
		/// Compares data in two objects for equality
		/// </summary>
		/// <returns>true if all fields of the current instance are equal to the other instance; false otherwise.</returns>
		public static new bool Equals(ModelBase Object1, ModelBase Object2)
		{
			if (Object1 == null && Object2 == null)
				return true;
				
			if (Object1 == null ^ Object2 == null)
				return false;
				
			bool equal = true;
			if (Object1.ModelID != Object2.ModelID)
				equal = false;
			
			if (Object1.SysObjectID != Object2.SysObjectID)
				equal = false;
			
			// Null equals null. Null against any string, empty included, is unequal.
			if (Object1.Description != null && Object2.Description != null)
			{
				if (Object1.Description != Object2.Description)
					equal = false;
			}
			else if (Object1.Description == null ^ Object2.Description == null)
			{
				equal = false;
			}
			
			return equal;
		}

		#endregion
		
		#region ISite Members

		[XmlIgnore, SoapIgnore, Browsable(false)]
		public ISite Site
		{
			get {return _site;}
			set {_site = value;}
		}
		private ISite _site;
		#endregion
		
		#region IComponent Members

		/// <summary>
		/// Event to subscribe to for Disposed event
		/// </summary>
		[field:NonSerializedAttribute()]
		public event EventHandler Disposed;	
		
		/// <summary>
		/// Dispose Object.
		/// </summary>
		public void Dispose()
		{
			// Detaches from the parent before the Disposed handlers run.
			this.parentCollection = null;
			
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Dispose Instance method.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(Disposed != null)
				{
					Disposed(this, EventArgs.Empty);
				}
			}
		}

		#endregion
		
		#region IObjectState Members

		/// <summary>
		/// Entity Key
		/// </summary>
		[XmlIgnore]		
		public ModelKey EntityId
		{
			get 
			{ 
				if ( _entityId == null )
				{
					// Created on first use from the current ModelID.
					_entityId = new ModelKey(this);
				}
				
				return _entityId; 
			}
			set { if ( value != null ) value.Entity = this; _entityId = value;}
		}
		#endregion

		#region EntityTrackingKey Members

		/// <summary>
		/// A strong name key used to keep track of this instance for edit.
		/// </summary>
		[XmlIgnore]
		public override string EntityTrackingKey
		{
			get
			{
				// Built once, for example "Model5" for ModelID 5. It is not rebuilt if ModelID
				// changes.
				if (this.entityTrackingKey == null)
					this.entityTrackingKey = "Model" + this.ModelID.ToString();

				return this.entityTrackingKey;
			}
			set
			{
				if (value != null)
					this.entityTrackingKey = value;
			}
		}
		#endregion
						
		#region ToString Method
		/// <summary>
		/// Prints out the contents of this object.
		/// </summary>
		/// <returns>A string representation of the data contained in this object.</returns>
		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture,
				"{4}{3}- ModelID: {0}{3}- SysObjectID: {1}{3}- Description: {2}{3}",
				ModelID,
				SysObjectID,
				Description == null ? string.Empty : Description.ToString(),
				Environment.NewLine, GetType());
		}
		#endregion

		#region AddValidationRules
				
		/// <summary>
		/// Adds the validation rules for this object.
		/// </summary>
		/// <remarks>
		/// The validation rules are automatically generated
		/// based on the values of fields like required/not null in the database as well special rules for fields like
		/// email which are handled accordingly. These rules can easily be added or removed by overriding the <see cref="AddValidationRules"/>
		/// method. The validation occurs automatically upon modification of a row's data and can also be
		/// invoked explicitly by calling the <see cref="EntityBase.ValidateEntity()"/> method.
		/// </remarks>	
		protected override void AddValidationRules()
		{	
			// Column 'SysObjectID' is marked as NOT NULL in the database.
			ValidationRules.AddRule( Obrefen.CWW.DiscoveryDb.Entities.Validation.CommonRules.NotNull, 
									"SysObjectID" );
			
			// Column 'SysObjectID' has Max Length of '255'.
			ValidationRules.AddRule( Obrefen.CWW.DiscoveryDb.Entities.Validation.CommonRules.StringMaxLength, 
									new Obrefen.CWW.DiscoveryDb.Entities.Validation.CommonRules.MaxLengthRuleArgs("SysObjectID", 255) );

			// Column 'Description' has Max Length of '255'.
			ValidationRules.AddRule( Obrefen.CWW.DiscoveryDb.Entities.Validation.CommonRules.StringMaxLength, 
									new Obrefen.CWW.DiscoveryDb.Entities.Validation.CommonRules.MaxLengthRuleArgs("Description", 255) );

		}
		
		#endregion
		
		#endregion
	

		#region Nested type: ModelEntityData
	
		/// <summary>
		/// This type is more of an internal structure (for the lack of a better word) for the Business Object.
		/// Basically it is a package of the private members that are associated with the properties
		/// in the object. The object's get and set property accessors simply references the appropriate member
		/// in this type. This simplifies operations that act upon all the properties of the object 
		/// like the copy operations (shallow and deep copy) and CancelChanges. Additionally it makes the 
		/// entity object code easier to read and shorter, as we can see from all the other entity object types generated. 
		/// </summary>
		[Serializable, EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class ModelEntityData : ICloneable
		{
		
			#region Private Members
			
			public int ModelID;
			/// <summary>
			/// Left null by default, since the column allows nulls, unlike SysObjectID.
			/// </summary>
			public string Description;
			
			
			TList<ModelCapabilityDataXfer> IDFromModelCapabilityXref;			
			TList<ModelCapabilityXref> modelCapabilityXrefModelID;
			#endregion
		
			#region ICloneable Members
		
			public object Clone()
			{
				// Shares both child collections, so a clone keeps the loaded children.
				return new ModelEntityData()
				{
					ModelID = this.ModelID,
					SysObjectID = this.SysObjectID,
					Description = this.Description,
					IDFromModelCapabilityXref = this.IDFromModelCapabilityXref,
					modelCapabilityXrefModelID = this.modelCapabilityXrefModelID,
					
				};
			}
			#endregion
		
			#region Public Property Members
					
			/// <summary>
			/// Starts as empty, so the NotNull rule passes until SysObjectID is explicitly set to
			/// null.
			/// </summary>
			public string SysObjectID = string.Empty;
			#region ModelCapabilityDataXferCollection_From_ModelCapabilityXref
			public TList<ModelCapabilityDataXfer> ModelCapabilityDataXferCollection_From_ModelCapabilityXref
			{
				get 
				{
						// Created on first read, so callers can add children without a null check.
						if( IDFromModelCapabilityXref == null )
							{
							IDFromModelCapabilityXref = new TList<ModelCapabilityDataXfer>();
						}
						return IDFromModelCapabilityXref; 
				}
				set { IDFromModelCapabilityXref = value; }
			}
			#endregion

			#region ModelCapabilityXrefCollection
			public TList<ModelCapabilityXref> ModelCapabilityXrefCollection
			{
				get 
				{
						if( modelCapabilityXrefModelID == null )
							{
							modelCapabilityXrefModelID = new TList<ModelCapabilityXref>();
						}
						return modelCapabilityXrefModelID; 
				}
				set { modelCapabilityXrefModelID = value; }
			}
			#endregion

		#endregion

		}

		#endregion

		///<summary>
		/// Delegate for the <see cref="CancelAddNew"/> event.
		///</summary>
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);
		
	}
}
