#region Namespaces

#region Using directives

using System;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Caching;
using Microsoft.Practices.EnterpriseLibrary.Caching.Expirations;

using Obrefen.CWW.DiscoveryDb.Entities;

using Obrefen.CWW.DiscoveryDb.Entities.Validation;
#endregion

#endregion

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// This abstract class expose TypeEnum properties.
	/// In addition, it contains helper methods to copy, clone the object.
	/// </summary>	
	[Serializable]
	[DataObject]
	[CLSCompliant(true)]
	public abstract class TypeEnumBase : EntityBase, Obrefen.CWW.DiscoveryDb.Entities.IEntityId<TypeEnumKey>, IEntity, IComparable, ICloneable, IEditableObject, IComponent, IDisposable, INotifyPropertyChanged
	{	
		#region Variable Declarations
		/// <summary>
		/// Three snapshots are kept, as in the other entities: live data, the data as of the last
		/// AcceptChanges, and the data as of BeginEdit during an edit transaction.
		/// </summary>
		private TypeEnumBase.TypeEnumEntityData entityData;
		private TypeEnumBase.TypeEnumEntityData _originalData;
		private TypeEnumBase.TypeEnumEntityData backupData;
		private string entityTrackingKey;
		[NonSerialized]
		private TList<TypeEnum> parentCollection;
		private bool inTxn = false;
		private ISite _site;
		#endregion
		
		#region Public Events
		[field:NonSerialized]
		/// <summary>
		/// Occurs when a value is being changed for the specified column.
		/// </summary>
		public event TypeEnumEventHandler ColumnChanging;
		[field:NonSerialized]
		/// <summary>
		/// Occurs after a value has been changed for the specified column.
		/// </summary>
		public event TypeEnumEventHandler ColumnChanged;
		#endregion
	
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="TypeEnumBase"/> class.
		/// </summary>
		public TypeEnumBase()
		{
			entityData = new TypeEnumEntityData();
			backupData = null;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="TypeEnumBase"/> class.
		/// </summary>
		/// <param name="typeEnumName"></param>
		public TypeEnumBase(System.String typeEnumName)
		{
			entityData = new TypeEnumEntityData();
			backupData = null;
	
			// Name starts as an empty string, so passing an empty string is a no-op here and
			// raises no events.
			this.Name = typeEnumName;
		}

	    public static TypeEnum CreateTypeEnum(System.String typeEnumName)
		{
		    TypeEnum newTypeEnum = new TypeEnum();
			newTypeEnum.Name = typeEnumName;
			
			return newTypeEnum;
		}
		#endregion Constructors
		
		#region Event Delegation Methods
		/// <summary>
		/// Occurs when a value is being changed for the specified column.
		/// </summary>
		/// <param name="column">String</param>
		public void OnColumnChanging(TypeEnumColumn column)
		{
			this.OnColumnChanging(column, null);
		}
		
		/// <summary>
		///  Occurs after a value has been changed for the specified column.
		/// </summary>
		/// <param name="column">String</param>
		public void OnColumnChanged(TypeEnumColumn column)
		{
			this.OnColumnChanged(column, null);
		}
		
		/// <summary>
		///  Occurs when a value is being changed for the specified column.
		/// </summary>
		/// <param name="column">String</param>
		/// <param name="value">Object</param>
		public void OnColumnChanging(TypeEnumColumn column, Object value)
		{
			//We won't be able to serialize the EntityManager, so we just call the method to stop tracking while the entity is 
			//being tracked, and then it gets serialized
			if (this.IsEntityTracked && this.EntityState != Obrefen.CWW.DiscoveryDb.Entities.EntityState.Added && !EntityManager.TrackChangedEntities)
			{
				// A tracked entity that is not Added stops being tracked on its first edit, unless
				// the manager keeps changed entities.
				EntityManager.StopTracking(this.EntityTrackingKey);
			}

					
			if (!SuppressEntityEvents)
			{
				TypeEnumEventHandler handler = this.ColumnChanging;
				if(handler != null)
					handler(this, new TypeEnumEventArgs(column, value));		
			}
		}
		
		/// <summary>
		///  Occurs after a value has been changed for the specified column.
		/// </summary>
		/// <param name="column">String</param>
		/// <param name="value">Object</param>
		public void OnColumnChanged(TypeEnumColumn column, Object value)
		{
			if(!SuppressEntityEvents)
			{
				TypeEnumEventHandler handler = this.ColumnChanged;
				if(handler != null)
					handler(this, new TypeEnumEventArgs(column, value));
					
				this.OnEntityChanged();				
			}
		}
		#endregion
		
		
		#region Data Properties

		/// <summary>
		/// Primary Key.
		///
		/// </summary>
		/// <value>This type is int.</value>
		[ReadOnly(false)]
[Description(""), Bindable(BindableSupport.Yes), DataObjectField(true, true, false)]
		public virtual int 
TypeEnumID
		{
			get { return entityData.TypeEnumID; }
			
			set
			{
			
				if (entityData.TypeEnumID == value)
				{
					return;
				}
				
				this.OnColumnChanging(TypeEnumColumn.TypeEnumID, this.entityData.TypeEnumID);
				entityData.TypeEnumID = value;
				// The key column also updates the cached EntityId, creating it on first access.
				this.EntityId.TypeEnumID = value;
				// Only Unchanged moves to Changed. An Added entity stays Added.
				if (this.EntityState == Obrefen.CWW.DiscoveryDb.Entities.EntityState.Unchanged)
				{
					this.EntityState = Obrefen.CWW.DiscoveryDb.Entities.EntityState.Changed;				
				}
				
				this.OnColumnChanged(TypeEnumColumn.TypeEnumID, entityData.TypeEnumID);
				
				this.OnPropertyChanged("TypeEnumID");
			}
		}

		/// <summary>
		/// Name of the Enum.
		///
		/// </summary>
		/// <value>This type is string.</value>
		[Description(""), Bindable(BindableSupport.Yes), DataObjectField(false, false, false, 16)]
		public virtual string 
Name
		{
			get { return entityData.Name; }
			
			set
			{
			
				// Setting the current value returns early with no events and no change of state.
				if (entityData.Name == value)
				{
					return;
				}
				
				this.OnColumnChanging(TypeEnumColumn.Name, this.entityData.Name);
				entityData.Name = value;
				if (this.EntityState == Obrefen.CWW.DiscoveryDb.Entities.EntityState.Unchanged)
				{
					this.EntityState = Obrefen.CWW.DiscoveryDb.Entities.EntityState.Changed;				
				}
				
				this.OnColumnChanged(TypeEnumColumn.Name, entityData.Name);
				
				this.OnPropertyChanged("Name");
			}
		}
		#endregion
		#region Source Table Properties
			
		///<summary>
		/// Returns the name of the source table in the database.
		/// </summary>
		[XmlIgnore, Browsable(false)]
		public override string EntityTableName
		{		
			get{ return "TypeEnum"; }
		}
		
		/// <summary>
		/// Indicates the column names of the associated database table.
		/// </summary>
		[XmlIgnore, Browsable(false)]
		public override string[] TableColumns
		{
			get{ return new string[] {"TypeEnumID", "Name"}; }
		}

		#endregion
		#region Custom Events

		/// <summary>
		/// Occurs when the AddNew() method is called.
		/// This method was explicitly called by the user.
		/// </summary>		
		[field: NonSerialized] //Note: We need to do this on Framework 2.0 and above since EventHandler is Serializable
		public event CancelAddNewEventHandler CancelAddNew;
		
		/// <summary>
		/// This method was explicitly called by the user.
		/// </summary>
		public void OnCancelAddNew()
		{
			if(!SuppressEntityEvents)
			{
				TypeEnumBase.CancelAddNewEventHandler handler = this.CancelAddNew;
				
				if(handler != null)
					handler(this, EventArgs.Empty);
			
			}
		}
		#endregion Custom Events
		

		#region TList<ModelCapability>

		///<summary>
		/// Collection of Modelcapability instances.
		///</summary>
		[Bindable(BindableSupport.Yes)]
		public Obrefen.CWW.DiscoveryDb.Entities.TList<ModelCapability> ModelCapabilityCollection
		{
			// This collection lives in the entity data and is shared by its Clone, so CancelEdit
			// and CancelChanges keep it. Copy does not take it.
			get {return entityData.ModelCapabilityCollection;}
			set {entityData.ModelCapabilityCollection = value;}
		}

		#endregion TList<ModelCapability>



		#region Deep Load methods

		#endregion	

		#region IEditableObject Members
		void IEditableObject.BeginEdit()
		{
			// A nested BeginEdit is ignored, so the backup keeps the state from the first call.
			if(!inTxn)
			{
				this.backupData = this.entityData.Clone() as TypeEnumEntityData;
				inTxn = true;	
			}
		}

		void IEditableObject.CancelEdit()
		{
			if(inTxn)
			{
				// Restoring the backup keeps the ModelCapabilityCollection, because Clone shares
				// it.
				this.entityData = this.backupData;
				this.backupData = null;
				inTxn = false;
				
				// A cancelled entity that was added through binding is removed from its parent
				// collection.
				if (this.bindingIsNew)
				{
					if(this.parentCollection != null)
						parentCollection.Remove((TypeEnum)this);					
				}
			}
		}

		void IEditableObject.EndEdit()
		{
			if(inTxn)
			{
				this.backupData = null;
				
				//If the object was created by the DataRepository.TypeEnumProvider.New()
				//method then this.bindingIsNew will be true and the EntityState == Obrefen.CWW.DiscoveryDb.Entities.EntityState.Added
				//next we need check if the object is dirty and need to save it.
				if(this.IsDirty)
				{
					// The first dirty EndEdit on an entity added through binding marks it Added.
					// Otherwise, Unchanged becomes Changed.
					if (this.bindingIsNew)
					{
						this.EntityState = Obrefen.CWW.DiscoveryDb.Entities.EntityState.Added;	
						this.bindingIsNew = false;				
					}
					else if(this.EntityState == Obrefen.CWW.DiscoveryDb.Entities.EntityState.Unchanged)
					{
						this.EntityState = Obrefen.CWW.DiscoveryDb.Entities.EntityState.Changed;			
					}
				}

				//this is safe to call multiple times
				this.bindingIsNew = false;
							
				inTxn = false;		
			}
		}
		#endregion
		
		#region Parent Property

		/// <summary>
		/// Returns the parent instance of the collection within which this entity resides.
		/// </summary>
		[XmlIgnore, Browsable(false)]
		public override object ParentCollection
		{
			get{ return this.parentCollection; }
			
			set 
			{ 
			    // Any object that is not a TList<TypeEnum> is stored as null.
			    this.parentCollection = value as TList<TypeEnum>; 
			}
		}

		/// <summary>
		/// Raises the Entity Changed event.
		/// </summary>
		private void OnEntityChanged()
		{
			// if we aren't in the middle of a Txn and we have a parent, tell our parent that we have changed
			if(!SuppressEntityEvents  && !inTxn && this.parentCollection != null)
			{
				this.parentCollection.EntityChanged(this as TypeEnum);
			}
		}

		#endregion

		#region Changed Methods
		/// <summary>
		/// Reject Changes made to this entity
		/// </summary>
		public override void CancelChanges()
		{
			// Cancel Edit 
			((IEditableObject)this).CancelEdit();
			
            // This restores the data from the last AcceptChanges snapshot; until AcceptChanges
            // has run, _originalData is null and the current data is kept.
            if (this._originalData == null)
                return;
            this.entityData = null;
            // The related collection is kept, because Clone shares it.
            this.entityData = this._originalData.Clone() as TypeEnumEntityData;
		}
		
		/// <summary>
		/// Accept changes to this entity
		/// </summary>
		public override void AcceptChanges()
		{
		    // After this call, the current values become the baseline for IsPropertyChanged and
		    // HasDataChanged.
		    base.AcceptChanges();
		    this._originalData = null;
		    this._originalData = this.entityData.Clone() as TypeEnumEntityData;
		}
		
		/// <summary>
		///  Returns true if the passed column has been changed since last IDataRecord (de-normalized derived data).
		/// </summary>
		/// <returns></returns>
		public bool IsPropertyChanged(TypeEnumColumn column)
		{
			switch(column)
			{
				case TypeEnumColumn.TypeEnumID:
					return (this.entityData.TypeEnumID != this._originalData.TypeEnumID);
				case TypeEnumColumn.Name:
					return (this.entityData.Name != this._originalData.Name);
				default:
					return false;
			}
		}
		
		/// <summary>
		///  Returns true if the any of the columns changed since last IDataRecord.
		/// </summary>
		/// <returns></returns>
		public bool HasDataChanged()
		{
			return (	false ||
				this.entityData.TypeEnumID != this._originalData.TypeEnumID ||
				this.entityData.Name != this._originalData.Name
			);
		}
		#endregion
		
		#region Copy Methods
		/// <summary>
		/// Creates a new instance of the TypeEnum Class.
		/// </summary>
		public virtual TypeEnum Copy()
		{										
			TypeEnum copy = new TypeEnum();
			copy.TypeEnumID = this.TypeEnumID;
			copy.Name = this.Name;
			// AcceptChanges makes the copy start out unchanged. The related collection is not
			// copied.
			copy.AcceptChanges();
			return copy;
		}

		/// <summary>
		/// Creates a new instance of the underlying type
		/// </summary>
		public object Clone()
		{
			return this.Copy();
		}

		/// <summary>
		/// Shallow copies the souce object to the target object
		/// </summary>
		public static object MakeCopyOf(object x)
		{
			if (x is ICloneable)
			{
				return ((ICloneable)x).Clone();
			}

			throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}
		#endregion Copy Methods

		#region Deep Copy Methods

		/// <summary>
		/// Creates a new instance of the TypeEnum Class.
		/// </summary>
		public virtual TypeEnum DeepCopy()
		{										
			return EntityHelper.Clone<TypeEnum>(this as TypeEnum);
		}
		
		#endregion
		#region Comparision Methods

        /// <summary>
		/// Deep compares this object with passed in object
        /// </summary> 
        public virtual bool CompareSettings(Obrefen.CWW.DiscoveryDb.Entities.TypeEnumBase toObject)
        {
            if (toObject == null)
            {
                return false;
            }

            return Equals(this, toObject);
        }

		/// <summary>
		/// Deep compares two objects
		/// </summary>
		public static bool Equals(TypeEnumBase Object1, TypeEnumBase Object2)
		{
			//both objects are null
			if (Object1 == null && Object2 == null) 
			{
				return true;
			}
			
			//only one object is null
			if (Object1 == null ^ Object2 == null) 
			{
				return false;
			}
		
			bool result = true;
			if (Object1.TypeEnumID != Object2.TypeEnumID)
			{
				return false;
			}
			
			
			// This is the string operator, which compares by value, so a null Name differs from
			// any string, including an empty one.
			if (Object1.Name != Object2.Name)
			{
				return false;
			}
			
			return result;
		}
		#endregion

		#region IComparable Members
		///<summary>
		/// Compare this object to another object
		/// </summary>
		public virtual Int32 CompareTo(object obj)
		{
			// Sorting that depends on IComparable throws. Use TypeEnumComparer instead.
			throw new NotImplementedException();
		}
		#endregion
		#region IComponent Members

		/// <summary>
		/// The site associated with this entity.
		/// </summary>
		[XmlIgnore, SoapIgnore, Browsable(false)]		
		public ISite Site
		{
			get {return _site;}
			set {_site = value;}
		}

		[field: NonSerialized] //Note: We need to do this on Framework 2.0 and above since EventHandler is Serializable
		/// <summary>
		/// Occurs when this entity is disposed.
		/// </summary>		
		public event EventHandler Disposed;

		/// <summary>
		/// This method releases all the resources used by this instance.
		/// </summary>
		public void Dispose()
		{
			// The parent link is cleared before the Disposed handlers run.
			parentCollection = null;
			this.Dispose( true );
			System.GC.SuppressFinalize(this);
		}

		/// <summary>
		/// This method releases the unmanaged resources used by this entity.
		/// </summary>	
		protected virtual void Dispose(bool disposing)
		{
			if( disposing )
			{
				if(this.Disposed != null)
				{
					this.Disposed(this, EventArgs.Empty);
				}
			}
		}

		#endregion
		
		private TypeEnumKey _entityId;
		
		#region EntityId Property

		///<summary>
		///	EntityId selector for the current entity
		///</summary>
		///<value>This type is TypeEnumKey</value>
		[XmlIgnore]
		public TypeEnumKey EntityId
		{
			get
			{ 
				if (_entityId == null)
				{
					_entityId = new TypeEnumKey(this);					
				}
				
				return _entityId; 
			}
			
			set
			{
				if(value != null)
					value.Entity = this;
					
				_entityId = value;
			}
		}
		
		#endregion
		
		#region EntityTrackingKey Property

		///<summary>
		///	EntityTrackingKey selector for the current entity
		///</summary>
		///<value>This type is string</value>
		[XmlIgnore]
		public override string EntityTrackingKey
		{
			get
			{ 
				if (this.entityTrackingKey == null)
				{
					// The key is computed once and then cached. For example, ID 7 gives
					// "TypeEnum7". It is not refreshed when TypeEnumID changes.
					this.entityTrackingKey = "TypeEnum" + this.TypeEnumID;
				}
				
				return this.entityTrackingKey; 
			}
			
			set
			{
				if(value != null)
					this.entityTrackingKey = value;
			}
		}
		
		#endregion

		#region ICloneable Members
		
		/// <summary>
		/// The underlying data for the entity
		/// </summary>
		[Serializable, EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class TypeEnumEntityData : ICloneable
		{
			public int TypeEnumID = 0;
			
			/// <summary>
			/// Creates a new copy of the underlying data for the entity
			/// </summary>
			public object Clone()
			{
				TypeEnumEntityData _tmp = new TypeEnumEntityData();
				
			_tmp.TypeEnumID = this.TypeEnumID;
			_tmp.Name = this.Name;
			_tmp.modelCapabilityTypeEnumID = this.modelCapabilityTypeEnumID;
				return _tmp;
			}
			/// <summary>
			/// The collection is created lazily, so reading ModelCapabilityCollection never returns
			/// null unless null was explicitly assigned. After an explicit null assignment, the
			/// next read creates a new empty list.
			/// </summary>
			private TList<ModelCapability> modelCapabilityTypeEnumID =  null;
			public TList<ModelCapability> ModelCapabilityCollection
			{
				get
				{
					if (modelCapabilityTypeEnumID == null)
					{
						modelCapabilityTypeEnumID = new TList<ModelCapability>();
					}
					return modelCapabilityTypeEnumID;
				}
				set { modelCapabilityTypeEnumID = value; }
			}
			/// <summary>
			/// Name starts as an empty string rather than null, so a new entity passes the NotNull
			/// rule.
			/// </summary>
			public string Name = string.Empty;
		}

		#endregion ICloneable Members
		
		#region ToString
		///<summary>
		/// Returns a string that represents the current object.
		/// </summary>
		/// <remarks>
		/// Provides a simple string representation of this object
		/// </remarks>		
		public override string ToString()
		{
			return string.Format
			(
			System.Globalization.CultureInfo.InvariantCulture,
			@"{3}{2}- TypeEnumID: {0}{2}- Name: {1}{2}",
			this.TypeEnumID, this.Name, Environment.NewLine, GetType()
			);
		}
		#endregion ToString

		#region Validation
		/// <summary>
		/// The OnAddValidationRules method allows you do define validation rules for each
		/// property. These validation rules will be checked on calls to the IsValid method.
		/// </summary>
		protected override void AddValidationRules()
		{

			// Name must not be null and must be at most 16 characters, matching its
			// DataObjectField length.
			ValidationRules.AddRule(
				new ValidationRuleHandler(CommonRules.NotNull), 
				"Name");
			ValidationRules.AddRule(
				new ValidationRuleHandler(CommonRules.StringMaxLength), 
				new CommonRules.MaxLengthRuleArgs("Name", 16));
		}
		#endregion	

		/// <summary>
		/// Represents the method that handles the CancelAddNew event.
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);
	}//End Class
	
	#region TypeEnumComparer
	/// <summary>
	/// TypeEnumComparer is an IComparer implementation specific to the TypeEnum entity type.
	/// </summary>
	public class TypeEnumComparer: IComparer<TypeEnum>
	{
		TypeEnumColumn whichComparison;

		///<summary>
		/// the default comparer constructor. 
		/// </summary>
		public TypeEnumComparer()
		{
			this.whichComparison = (TypeEnumColumn)Enum.GetValues(typeof(TypeEnumColumn)).GetValue(0);
		}

		///<summary>
		/// this contructor accepts a ColumnName enum type that allows you to pass in a custom
		/// sort per instance of this class.
		/// </summary>
		public TypeEnumComparer(TypeEnumColumn column)
		{
			this.whichComparison = column;
		}

	    /// <summary>
		/// Deep compares this object with another object
		/// </summary>
		public bool CompareSettings(TypeEnum a, TypeEnum b)
		{
			return (this.Compare(a, b) == 0);
		}

		/// <summary>
		/// Provides a hashcode for use in a dictionary.
		/// </summary>
		public int CompareSettings(TypeEnum entity)
		{
		    return entity.GetHashCode();
		}

        
		/// <summary>
		/// This method provides the IComparer implementation.
		/// </summary>
		public int Compare(TypeEnum a, TypeEnum b)
		{			
			// The enum name selects the property to compare, so enum members must match property
			// names.
			EntityPropertyComparer comparer = new EntityPropertyComparer(this.whichComparison.ToString());
			return comparer.Compare(a, b);		
		}

		/// <summary>
		/// Property for accessing the which comparison for this instance.
		/// </summary>
		public TypeEnumColumn WhichComparison
		{
			get {return whichComparison;}
			set {whichComparison = value;}
		}
	} // End TypeEnum Comparer
	#endregion
} // End Namespace
