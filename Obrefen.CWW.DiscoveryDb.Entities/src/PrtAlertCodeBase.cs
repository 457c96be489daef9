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
	/// This abstract class expose PrtAlertCode properties.
	/// In addition, it contains helper methods to copy, clone the object.
	/// </summary>	
	[Serializable]
	[DataObject]
	[CLSCompliant(true)]
	public abstract class PrtAlertCodeBase : EntityBase, Obrefen.CWW.DiscoveryDb.Entities.IEntityId<PrtAlertCodeKey>, IEntity, IComparable, ICloneable, IEditableObject, IComponent, IDisposable, INotifyPropertyChanged
	{	
		#region Variable Declarations
		/// <summary>
		/// Three snapshots of the row are kept. entityData holds the live values, _originalData
		/// holds the values as of the last AcceptChanges, and backupData holds the values as of
		/// BeginEdit while an edit transaction is open.
		/// </summary>
		private PrtAlertCodeBase.PrtAlertCodeEntityData entityData;
		private PrtAlertCodeBase.PrtAlertCodeEntityData _originalData;
		private PrtAlertCodeBase.PrtAlertCodeEntityData backupData;
		private string entityTrackingKey;
		/// <summary>
		/// This field is not serialized, so a deserialized entity has no parent collection and
		/// raises no EntityChanged notification until one is assigned again.
		/// </summary>
		[NonSerialized]
		private TList<PrtAlertCode> parentCollection;
		private bool inTxn = false;
		private ISite _site;
		#endregion
		
		#region Public Events
		[field:NonSerialized]
		/// <summary>
		/// Occurs when a value is being changed for the specified column.
		/// </summary>
		public event PrtAlertCodeEventHandler ColumnChanging;
		[field:NonSerialized]
		/// <summary>
		/// Occurs after a value has been changed for the specified column.
		/// </summary>
		public event PrtAlertCodeEventHandler ColumnChanged;
		#endregion
	
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="PrtAlertCodeBase"/> class.
		/// </summary>
		public PrtAlertCodeBase()
		{
			// Each field of entityData starts at its default: PrtAlertCode is 0 and both strings
			// are null.
			entityData = new PrtAlertCodeEntityData();
			backupData = null;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="PrtAlertCodeBase"/> class.
		/// </summary>
		/// <param name="prtAlertCodePrtAlertCode"></param>
		/// <param name="prtAlertCodePrtAlertCodeType"></param>
		/// <param name="prtAlertCodePrtAlertCodeDesc"></param>
		public PrtAlertCodeBase(Int32 prtAlertCodePrtAlertCode, System.String prtAlertCodePrtAlertCodeType, System.String prtAlertCodePrtAlertCodeDesc)
		{
			entityData = new PrtAlertCodeEntityData();
			backupData = null;
	
			// These go through the property setters, so any value other than the default raises
			// the column events and updates the key. EntityState moves to Changed only when it was
			// Unchanged.
			this.PrtAlertCode = prtAlertCodePrtAlertCode;
			this.PrtAlertCodeType = prtAlertCodePrtAlertCodeType;
			this.PrtAlertCodeDesc = prtAlertCodePrtAlertCodeDesc;
		}

	    public static PrtAlertCode CreatePrtAlertCode(Int32 prtAlertCodePrtAlertCode, System.String prtAlertCodePrtAlertCodeType, System.String prtAlertCodePrtAlertCodeDesc)
		{
		    // The setters run on a new PrtAlertCode, so the values pass through the same change
		    // tracking that a user edit would trigger.
		    PrtAlertCode newPrtAlertCode = new PrtAlertCode();
			newPrtAlertCode.PrtAlertCode = prtAlertCodePrtAlertCode;
			newPrtAlertCode.PrtAlertCodeType = prtAlertCodePrtAlertCodeType;
			newPrtAlertCode.PrtAlertCodeDesc = prtAlertCodePrtAlertCodeDesc;
			
			return newPrtAlertCode;
		}
		#endregion Constructors
		
		#region Event Delegation Methods
		/// <summary>
		/// Occurs when a value is being changed for the specified column.
		/// </summary>
		/// <param name="column">String</param>
		public void OnColumnChanging(PrtAlertCodeColumn column)
		{
			this.OnColumnChanging(column, null);
		}
		
		/// <summary>
		///  Occurs after a value has been changed for the specified column.
		/// </summary>
		/// <param name="column">String</param>
		public void OnColumnChanged(PrtAlertCodeColumn column)
		{
			this.OnColumnChanged(column, null);
		}
		
		/// <summary>
		///  Occurs when a value is being changed for the specified column.
		/// </summary>
		/// <param name="column">String</param>
		/// <param name="value">Object</param>
		public void OnColumnChanging(PrtAlertCodeColumn column, Object value)
		{
			//We won't be able to serialize the EntityManager, so we just call the method to stop tracking while the entity is 
			//being tracked, and then it gets serialized
			if (this.IsEntityTracked && this.EntityState != Obrefen.CWW.DiscoveryDb.Entities.EntityState.Added && !EntityManager.TrackChangedEntities)
			{
				EntityManager.StopTracking(this.EntityTrackingKey);
			}

					
			// SuppressEntityEvents silences the handlers. The tracking check above still runs when
			// events are suppressed.
			if (!SuppressEntityEvents)
			{
				// The delegate is copied to a local first, so that a handler unsubscribing between
				// the null check and the call cannot cause a null invocation.
				PrtAlertCodeEventHandler handler = this.ColumnChanging;
				if(handler != null)
					handler(this, new PrtAlertCodeEventArgs(column, value));		
			}
		}
		
		/// <summary>
		///  Occurs after a value has been changed for the specified column.
		/// </summary>
		/// <param name="column">String</param>
		/// <param name="value">Object</param>
		public void OnColumnChanged(PrtAlertCodeColumn column, Object value)
		{
			if(!SuppressEntityEvents)
			{
				PrtAlertCodeEventHandler handler = this.ColumnChanged;
				if(handler != null)
					handler(this, new PrtAlertCodeEventArgs(column, value));
					
				// The parent collection is told about the change only after the ColumnChanged
				// handlers have run.
				this.OnEntityChanged();				
			}
		}
		#endregion
		
		
		#region Data Properties

		/// <summary>
		/// Gets or sets the PrtAlertCode property.
		/// 
		/// </summary>
		/// <value>This type is Int32.</value>
		[Description(""), Bindable(BindableSupport.Yes), DataObjectField(true, false, false)]
		public virtual int 
PrtAlertCode
		{
			get { return entityData.PrtAlertCode; }
			
			set
			{
			
				// Assigning an equal value returns here with no events and no state change, so
				// setting a field to its current value never marks the entity Changed.
				if (entityData.PrtAlertCode == value)
				{
					return;
				}
				
				// The value passed to ColumnChanging is the old value. ColumnChanged below
				// receives the new one.
				this.OnColumnChanging(PrtAlertCodeColumn.PrtAlertCode, this.entityData.PrtAlertCode);
				entityData.PrtAlertCode = value;
				// This column is the key, so the cached EntityId is kept in step with it. Reading
				// EntityId here creates the key if it does not exist yet.
				this.EntityId.PrtAlertCode = value;
				// Only Unchanged moves to Changed. Added and any other state are left as they are,
				// so a new entity stays Added however often it is edited.
				if (this.EntityState == Obrefen.CWW.DiscoveryDb.Entities.EntityState.Unchanged)
				{
					this.EntityState = Obrefen.CWW.DiscoveryDb.Entities.EntityState.Changed;				
				}
				
				this.OnColumnChanged(PrtAlertCodeColumn.PrtAlertCode, entityData.PrtAlertCode);
				
				this.OnPropertyChanged("PrtAlertCode");
			}
		}
		
		/// <summary>
		/// Gets or sets the original PrtAlertCode property.
		/// 
		/// </summary>
		/// <value>This type is Int32.</value>		
		[Browsable(false)]
		public virtual int 
OriginalPrtAlertCode
		{
			get { return entityData.OriginalPrtAlertCode; }
			
			
			// This setter writes straight to the field and raises no events. It does not touch
			// EntityState.
			set { entityData.OriginalPrtAlertCode = value; }
		}

		/// <summary>
		/// Gets or sets the PrtAlertCodeType property.
		/// 
		/// </summary>
		/// <value>This type is System.String.</value>
		[Description(""), Bindable(BindableSupport.Yes), DataObjectField(false, false, true, 50)]
		public virtual string 
PrtAlertCodeType
		{
			get { return entityData.PrtAlertCodeType; }
			
			set
			{
			
				// Strings are compared by value, and null equals only null. Going from null to an
				// empty string therefore counts as a change.
				if (entityData.PrtAlertCodeType == value)
				{
					return;
				}
				
				this.OnColumnChanging(PrtAlertCodeColumn.PrtAlertCodeType, this.entityData.PrtAlertCodeType);
				entityData.PrtAlertCodeType = value;
				if (this.EntityState == Obrefen.CWW.DiscoveryDb.Entities.EntityState.Unchanged)
				{
					this.EntityState = Obrefen.CWW.DiscoveryDb.Entities.EntityState.Changed;				
				}
				
				this.OnColumnChanged(PrtAlertCodeColumn.PrtAlertCodeType, entityData.PrtAlertCodeType);
				
				this.OnPropertyChanged("PrtAlertCodeType");
			}
		}

		/// <summary>
		/// Gets or sets the PrtAlertCodeDesc property.
		/// 
		/// </summary>
		/// <value>This type is System.String.</value>
		[Description(""), Bindable(BindableSupport.Yes), DataObjectField(false, false, true, 100)]
		public virtual string 
PrtAlertCodeDesc
		{
			get { return entityData.PrtAlertCodeDesc; }
			
			set
			{
			
				if (entityData.PrtAlertCodeDesc == value)
				{
					return;
				}
				
				this.OnColumnChanging(PrtAlertCodeColumn.PrtAlertCodeDesc, this.entityData.PrtAlertCodeDesc);
				entityData.PrtAlertCodeDesc = value;
				if (this.EntityState == Obrefen.CWW.DiscoveryDb.Entities.EntityState.Unchanged)
				{
					this.EntityState = Obrefen.CWW.DiscoveryDb.Entities.EntityState.Changed;				
				}
				
				this.OnColumnChanged(PrtAlertCodeColumn.PrtAlertCodeDesc, entityData.PrtAlertCodeDesc);
				
				this.OnPropertyChanged("PrtAlertCodeDesc");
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
			get{ return "PrtAlertCode"; }
		}
		
		/// <summary>
		/// Indicates the column names of the associated database table.
		/// </summary>
		[XmlIgnore, Browsable(false)]
		public override string[] TableColumns
		{
			// These names match the database column casing. They differ in case from the property
			// names.
			get{ return new string[] {"prtAlertCode", "prtAlertCodeType", "prtAlertCodeDesc"}; }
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
				PrtAlertCodeBase.CancelAddNewEventHandler handler = this.CancelAddNew;
				
				if(handler != null)
					handler(this, EventArgs.Empty);
			
			}
		}
		#endregion Custom Events
		
		#region IEditableObject Members
		void IEditableObject.BeginEdit()
		{
			// A nested BeginEdit is ignored, so the backup always reflects the state at the first
			// BeginEdit.
			if(!inTxn)
			{
				this.backupData = this.entityData.Clone() as PrtAlertCodeEntityData;
				inTxn = true;	
			}
		}

		void IEditableObject.CancelEdit()
		{
			if(inTxn)
			{
				// The live data is swapped for the backup object itself, not a copy of it. This
				// restores every field as it was at BeginEdit.
				this.entityData = this.backupData;
				this.backupData = null;
				inTxn = false;
				
				// An entity added through binding and then cancelled is removed from its parent
				// collection, which undoes the add.
				if (this.bindingIsNew)
				{
					if(this.parentCollection != null)
						parentCollection.Remove((PrtAlertCode)this);					
				}
			}
		}

		void IEditableObject.EndEdit()
		{
			if(inTxn)
			{
				this.backupData = null;
				
				//If the object was created by the DataRepository.PrtAlertCodeProvider.New()
				//method then this.bindingIsNew will be true and the EntityState == Obrefen.CWW.DiscoveryDb.Entities.EntityState.Added
				//next we need check if the object is dirty and need to save it.
				if(this.IsDirty)
				{
					// A new, dirty entity becomes Added the first time it ends an edit. An
					// existing Unchanged entity becomes Changed instead.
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
							
				// inTxn is cleared last. Changes made during the transaction were not forwarded to
				// the parent, because OnEntityChanged checks inTxn.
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
			    // Any object that is not a TList<PrtAlertCode> is stored as null. It is not
			    // rejected with an exception.
			    this.parentCollection = value as TList<PrtAlertCode>; 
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
				this.parentCollection.EntityChanged(this as PrtAlertCode);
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
			
            // The cancel above restores only the BeginEdit backup. This step then resets the data
            // to the snapshot from the last AcceptChanges. When no snapshot has been taken yet,
            // the data is left as it is.
            if (this._originalData != null)
            {
                this.entityData = null;
                this.entityData = this._originalData.Clone() as PrtAlertCodeEntityData;
            }
		}
		
		/// <summary>
		/// Accept changes to this entity
		/// </summary>
		public override void AcceptChanges()
		{
		    // The base class resets state first. The snapshot is then retaken from the current
		    // data, so after this call IsPropertyChanged and HasDataChanged report false until the
		    // next edit.
		    base.AcceptChanges();
		    this._originalData = null;
		    this._originalData = this.entityData.Clone() as PrtAlertCodeEntityData;
		}
		
		/// <summary>
		///  Returns true if the passed column has been changed since last IDataRecord (de-normalized derived data).
		/// </summary>
		/// <returns></returns>
		public bool IsPropertyChanged(PrtAlertCodeColumn column)
		{
			switch(column)
			{
				case PrtAlertCodeColumn.PrtAlertCode:
					// The comparison is against the last AcceptChanges snapshot, so _originalData
					// must be set first. Any column value not covered by the cases reports false.
					return (this.entityData.PrtAlertCode != this._originalData.PrtAlertCode);
				case PrtAlertCodeColumn.PrtAlertCodeType:
					return (this.entityData.PrtAlertCodeType != this._originalData.PrtAlertCodeType);
				case PrtAlertCodeColumn.PrtAlertCodeDesc:
					return (this.entityData.PrtAlertCodeDesc != this._originalData.PrtAlertCodeDesc);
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
				this.entityData.PrtAlertCode != this._originalData.PrtAlertCode ||
				this.entityData.PrtAlertCodeType != this._originalData.PrtAlertCodeType ||
				this.entityData.PrtAlertCodeDesc != this._originalData.PrtAlertCodeDesc
			);
		}
		#endregion
		
		#region Copy Methods
		/// <summary>
		/// Creates a new instance of the PrtAlertCode Class.
		/// </summary>
		public virtual PrtAlertCode Copy()
		{										
			PrtAlertCode copy = new PrtAlertCode();
			// Assigning through the setters marks the copy as edited. AcceptChanges below resets
			// that, so the copy starts out unchanged with itself as its original.
			copy.PrtAlertCode = this.PrtAlertCode;
			// OriginalPrtAlertCode is copied separately because the setters do not carry it over.
			copy.OriginalPrtAlertCode = this.OriginalPrtAlertCode;
			copy.PrtAlertCodeType = this.PrtAlertCodeType;
			copy.PrtAlertCodeDesc = this.PrtAlertCodeDesc;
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
		/// Creates a new instance of the PrtAlertCode Class.
		/// </summary>
		public virtual PrtAlertCode DeepCopy()
		{										
			return EntityHelper.Clone<PrtAlertCode>(this as PrtAlertCode);
		}
		
		#endregion
		#region Comparision Methods

        /// <summary>
		/// Deep compares this object with passed in object
        /// </summary> 
        public virtual bool CompareSettings(Obrefen.CWW.DiscoveryDb.Entities.PrtAlertCodeBase toObject)
        {
            if (toObject == null)
            {
                return false;
            }

            // This resolves to the static two-argument Equals below, which compares field values
            // rather than references.
            return Equals(this, toObject);
        }

		/// <summary>
		/// Deep compares two objects
		/// </summary>
		public static bool Equals(PrtAlertCodeBase Object1, PrtAlertCodeBase Object2)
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
			if (Object1.PrtAlertCode != Object2.PrtAlertCode)
			{
				return false;
			}
			
			// A null and a non-null string are unequal. Two nulls are equal and fall through.
			if ((Object1.PrtAlertCodeType == null) && (Object2.PrtAlertCodeType != null))
			{
				return false;
			}
			
			if ((Object1.PrtAlertCodeType != null) && (Object2.PrtAlertCodeType == null)) 
			{
				return false;
			}
			
			if (Object1.PrtAlertCodeType != null && Object2.PrtAlertCodeType != null)
			{
				if (Object1.PrtAlertCodeType != Object2.PrtAlertCodeType)
				{
					return false;
				}
			}
			
			if ((Object1.PrtAlertCodeDesc == null) && (Object2.PrtAlertCodeDesc != null))
			{
				return false;
			}
			
			if ((Object1.PrtAlertCodeDesc != null) && (Object2.PrtAlertCodeDesc == null)) 
			{
				return false;
			}
			
			if (Object1.PrtAlertCodeDesc != null && Object2.PrtAlertCodeDesc != null)
			{
				if (Object1.PrtAlertCodeDesc != Object2.PrtAlertCodeDesc)
				{
					return false;
				}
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
			// Sorting that depends on IComparable throws for this type. Use PrtAlertCodeComparer
			// to order these entities.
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
			// The parent link is cleared before the Disposed event runs, so handlers see the
			// entity already detached.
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
		
		/// <summary>
		/// The key is created lazily and stays bound to this entity. Setting it rebinds the key's
		/// Entity to this instance.
		/// </summary>
		private PrtAlertCodeKey _entityId;
		
		#region EntityId Property

		///<summary>
		///	EntityId selector for the current entity
		///</summary>
		///<value>This type is PrtAlertCodeKey</value>
		[XmlIgnore]
		public PrtAlertCodeKey EntityId
		{
			get
			{ 
				if (_entityId == null)
				{
					// The key takes the current PrtAlertCode at creation. The PrtAlertCode setter
					// keeps it up to date afterwards.
					_entityId = new PrtAlertCodeKey(this);					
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
					// The key is computed once and then cached. For example, code 42 gives
					// "PrtAlertCode42". A later change to PrtAlertCode does not update it.
					this.entityTrackingKey = "PrtAlertCode" + this.PrtAlertCode;
				}
				
				return this.entityTrackingKey; 
			}
			
			set
			{
				// A null assignment is ignored, so the key cannot be reset to force recomputation.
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
		protected internal class PrtAlertCodeEntityData : ICloneable
		{
			public int PrtAlertCode = 0;
			public int OriginalPrtAlertCode = 0;
			public string PrtAlertCodeType;
			public string PrtAlertCodeDesc;
			
			/// <summary>
			/// Creates a new copy of the underlying data for the entity
			/// </summary>
			public object Clone()
			{
				// All fields are value types or strings, so this field-by-field copy is fully
				// independent of the source.
				PrtAlertCodeEntityData _tmp = new PrtAlertCodeEntityData();
				
			_tmp.PrtAlertCode = this.PrtAlertCode;
			_tmp.OriginalPrtAlertCode = this.OriginalPrtAlertCode;
			_tmp.PrtAlertCodeType = this.PrtAlertCodeType;
			_tmp.PrtAlertCodeDesc = this.PrtAlertCodeDesc;
				return _tmp;
			}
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
			// The format places the type name first, then one line per field. Null strings print
			// as empty.
			return string.Format
			(
			System.Globalization.CultureInfo.InvariantCulture,
			@"{4}{3}- PrtAlertCode: {0}{3}- PrtAlertCodeType: {1}{3}- PrtAlertCodeDesc: {2}{3}",
			this.PrtAlertCode,
			(this.PrtAlertCodeType == null ? string.Empty : this.PrtAlertCodeType.ToString()),
			(this.PrtAlertCodeDesc == null ? string.Empty : this.PrtAlertCodeDesc.ToString()), Environment.NewLine, GetType()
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

			// The limits match the DataObjectField lengths: 50 characters for the type and 100 for
			// the description.
			ValidationRules.AddRule(
				new ValidationRuleHandler(CommonRules.StringMaxLength), 
				new CommonRules.MaxLengthRuleArgs("PrtAlertCodeType", 50));
			ValidationRules.AddRule(
				new ValidationRuleHandler(CommonRules.StringMaxLength), 
				new CommonRules.MaxLengthRuleArgs("PrtAlertCodeDesc", 100));
		}
		#endregion	

		/// <summary>
		/// Represents the method that handles the CancelAddNew event.
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);
	}//End Class
	
	#region PrtAlertCodeComparer
	/// <summary>
	/// PrtAlertCodeComparer is an IComparer implementation specific to the PrtAlertCode entity type.
	/// </summary>
	public class PrtAlertCodeComparer: IComparer<PrtAlertCode>
	{
		/// <summary>
		/// If no column is chosen, this holds the enum's first member.
		/// </summary>
		PrtAlertCodeColumn whichComparison;

		///<summary>
		/// the default comparer constructor. 
		/// </summary>
		public PrtAlertCodeComparer()
		{
			this.whichComparison = (PrtAlertCodeColumn)Enum.GetValues(typeof(PrtAlertCodeColumn)).GetValue(0);
		}

		///<summary>
		/// this contructor accepts a ColumnName enum type that allows you to pass in a custom
		/// sort per instance of this class.
		/// </summary>
		public PrtAlertCodeComparer(PrtAlertCodeColumn column)
		{
			this.whichComparison = column;
		}

	    /// <summary>
		/// Deep compares this object with another object
		/// </summary>
		public bool CompareSettings(PrtAlertCode a, PrtAlertCode b)
		{
			return (this.Compare(a, b) == 0);
		}

		/// <summary>
		/// Provides a hashcode for use in a dictionary.
		/// </summary>
		public int CompareSettings(PrtAlertCode entity)
		{
		    // The entity's own GetHashCode is used, not a value built from the selected column.
		    return entity.GetHashCode();
		}

        
		/// <summary>
		/// This method provides the IComparer implementation.
		/// </summary>
		public int Compare(PrtAlertCode a, PrtAlertCode b)
		{			
			// The column is passed by its enum name, so the enum member names must match the
			// property names.
			EntityPropertyComparer comparer = new EntityPropertyComparer(this.whichComparison.ToString());
			return comparer.Compare(a, b);		
		}

		/// <summary>
		/// Property for accessing the which comparison for this instance.
		/// </summary>
		public PrtAlertCodeColumn WhichComparison
		{
			get {return whichComparison;}
			set {whichComparison = value;}
		}
	} // End PrtAlertCode Comparer
	#endregion
} // End Namespace
