#region using directives

using System;
using System.ComponentModel;
using System.Data;
using System.Xml.Serialization;

using System.ComponentModel;

using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Entities.Validation;
#endregion
namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	///  This class is the base class for the InvalidSerialNumbers class.
	/// </summary>
	[CLSCompliant( true )]
	[DataObject]
	[Serializable]
	public abstract class InvalidSerialNumbersBase
		: EntityBase, IEntityId<InvalidSerialNumbersKey>, ICloneable, IEditableObject, IComponent
	{
	
		#region InvalidSerialNumbersEntityData struct

		[Serializable]
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		protected internal class InvalidSerialNumbersEntityData : ICloneable
		{
			/// <summary>
			/// The first DataObjectField flag marks this as the primary key and the second as an
			/// identity column, so the database assigns it.
			/// </summary>
			public int Is_primKey;
			/// <summary>
			/// Starts empty rather than null, so a new record meets the NotNull rule.
			/// </summary>
			public string Is_serialNumber = string.Empty;
			
			#region ICloneable Members
			
			/// <summary>
			/// This performs a deep copy of the internal data for the class. Note this does not make a true deep copy of sub entities
			/// </summary>
			public object  Clone() 
			{
				InvalidSerialNumbersEntityData _tmp = new InvalidSerialNumbersEntityData();
				
				_tmp.Is_primKey = this.Is_primKey;
				_tmp.Is_serialNumber = this.Is_serialNumber;
				
				return _tmp;
			}
				
			#endregion
			
		}
		#endregion
		
		#region Private Members
		
		private InvalidSerialNumbersEntityData entityData;
		private InvalidSerialNumbersEntityData _originalData;
		private InvalidSerialNumbersEntityData backupData;
		
		private string entityTrackingKey;
		[NonSerialized]
		private TList<InvalidSerialNumbers> parentCollection;
		private bool inTxn;
		
		#endregion

		#region Event handlers, declarations and triggers

		[field:NonSerialized]
		public event InvalidSerialNumbersEventHandler ColumnChanging;
		[field:NonSerialized]
		public event InvalidSerialNumbersEventHandler ColumnChanged;

		public void OnColumnChanging(InvalidSerialNumbersColumn column)
		{
			this.OnColumnChanging(column, null);
		}
		
		public void OnColumnChanged(InvalidSerialNumbersColumn column)
		{
			this.OnColumnChanged(column, null);
		}
		
		public void OnColumnChanging(InvalidSerialNumbersColumn column, object value)
		{
			
			// A tracked record that is not newly added leaves the EntityManager cache on its first
			// change when changed entities are not to be tracked.
			if (this.IsEntityTracked
				&& this.EntityState != EntityState.Added
				&& !EntityManager.TrackChangedEntities)
			{
				// Untrack the entity, since it has changed (and we don't want to track changed entities)
				EntityManager.StopTracking(EntityTrackingKey);
			}
			if (!this.SuppressEntityEvents)
			{
				InvalidSerialNumbersEventHandler handler = this.ColumnChanging;
				if(handler != null) handler(this, new InvalidSerialNumbersEventArgs(column, value));
			}
		}
		
		public void OnColumnChanged(InvalidSerialNumbersColumn column, object value)
		{

			if (!this.SuppressEntityEvents)
			{
				InvalidSerialNumbersEventHandler handler = this.ColumnChanged;
				if(handler != null) 
					handler(this, new InvalidSerialNumbersEventArgs(column, value));

				this.OnEntityChanged();
			}
		}

		#endregion
		
		#region Construction

		public InvalidSerialNumbersBase()
		{
			this.entityData = new InvalidSerialNumbersEntityData();
			this.backupData = null;
		}

		public InvalidSerialNumbersBase(string invalidSerialNumbersIs_serialNumber)
		{
			this.entityData = new InvalidSerialNumbersEntityData();
			this.backupData = null;

			this.Is_serialNumber = invalidSerialNumbersIs_serialNumber;

		}
	
		public static InvalidSerialNumbers CreateInvalidSerialNumbers(string invalidSerialNumbersIs_serialNumber)
		{
				InvalidSerialNumbers newInvalidSerialNumbers = new InvalidSerialNumbers();
				newInvalidSerialNumbers.Is_serialNumber = invalidSerialNumbersIs_serialNumber;

			return newInvalidSerialNumbers;
		}
		
		#endregion

		#region Properties 
			
		///<summary>
		/// This property allows you to get/set the internal column is_primKey
		/// of type int in the InvalidSerialNumbers class.
		///</summary>
		[DescriptionAttribute("")]
		[BindableAttribute(BindableSupport.Yes)]
		[DataObjectField(true, true, false)]
		[ReadOnly(false)]
		public virtual int Is_primKey
		{
			get
			{
				
				return this.entityData.Is_primKey;
			}						
			set
			{
				if (this.entityData.Is_primKey == value)
					return;
					
				// The changing event carries the old value and the changed event carries the new
				// one.
				this.OnColumnChanging(InvalidSerialNumbersColumn.Is_primKey, this.entityData.Is_primKey);
				this.entityData.Is_primKey = value;
				// Keeps the key in step; the key's setter writes back here and stops at the
				// equality check.
				this.EntityId.Is_primKey = value;
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				this.OnColumnChanged(InvalidSerialNumbersColumn.Is_primKey, this.entityData.Is_primKey);
				OnPropertyChanged("Is_primKey");
			}
		}

		///<summary>
		/// This property allows you to get/set the internal column is_serialNumber
		/// of type string in the InvalidSerialNumbers class.
		///</summary>
		[DescriptionAttribute("")]
		[BindableAttribute(BindableSupport.Yes)]
		[DataObjectField(false, false, false, 255)]
		public virtual string Is_serialNumber
		{
			get
			{
				
				return this.entityData.Is_serialNumber;
			}						
			set
			{
				if (this.entityData.Is_serialNumber == value)
					return;
					
				this.OnColumnChanging(InvalidSerialNumbersColumn.Is_serialNumber, this.entityData.Is_serialNumber);
				this.entityData.Is_serialNumber = value;
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				this.OnColumnChanged(InvalidSerialNumbersColumn.Is_serialNumber, this.entityData.Is_serialNumber);
				OnPropertyChanged("Is_serialNumber");
			}
		}
		
		[Browsable(false)]
		[XmlIgnore]
		public override string EntityTableName
		{
			get { return "InvalidSerialNumbers"; }
		}

		[Browsable(false)]
		[XmlIgnore]
		public override string[] TableColumns
		{
			get
			{
				return new string[] 
					{
						"is_primKey"
						, "is_serialNumber"
					};
			}
		}
	
		#endregion

		#region Delegates

		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);

		[field:NonSerialized]
		public event CancelAddNewEventHandler CancelAddNew;

		#endregion

		#region OnCancelAddNew

		public void OnCancelAddNew()
		{
			if (!this.SuppressEntityEvents)
			{
				CancelAddNewEventHandler handler = this.CancelAddNew;
				if (handler != null)
				{
					handler(this, EventArgs.Empty);
				}
			}
		}
		
		#endregion
		#region IEditableObject Members

		void IEditableObject.BeginEdit()
		{			
			if (!inTxn)
			{
				// Nested BeginEdit calls keep the first snapshot, so cancel returns to the state
				// before the outermost edit began.
				backupData = this.entityData.Clone() as InvalidSerialNumbersEntityData;
				inTxn = true;
			}
		}

		void IEditableObject.CancelEdit()
		{
			if (inTxn)
			{
				this.entityData = this.backupData;
				this.backupData = null;
				inTxn = false;

				// A row added through binding and then cancelled is taken back out of its list.
				if (this.bindingIsNew && this.parentCollection != null)
				{
                    this.parentCollection.Remove(this as InvalidSerialNumbers);
				}
			}
		}

		void IEditableObject.EndEdit()
		{
			if (this.inTxn)
			{
				this.backupData = null;
				// A new bound row becomes Added only if something was edited.
				if (this.IsDirty)
				{
					if (this.bindingIsNew)
					{
						// this is set while we're binding
						this.EntityState = EntityState.Added;
						bindingIsNew = false;
					}
					else if (this.EntityState == EntityState.Unchanged)
						this.EntityState = EntityState.Changed;
				}

				// just in case...
				bindingIsNew = false;
				inTxn = false;
			}
		}
		#endregion

		#region Parent TList Member

		[XmlIgnore]
		[Browsable(false)]
		public override object ParentCollection
		{
			get { return this.parentCollection; }
			set { this.parentCollection = value as TList<InvalidSerialNumbers>; }
		}

		private void OnEntityChanged()
		{
			// if we're not supposed to suppress events
			// AND we're not in a transaction
			// AND we're bound, .. Notify the parent collection we've changed
			if ((!this.SuppressEntityEvents)
                && !this.inTxn
                && this.parentCollection != null)
			{
				this.parentCollection.EntityChanged(this as InvalidSerialNumbers);
			}
		}
		#endregion
		

		#region Changes, Accept, Cancel

		/// <summary>
		/// Cancels the current changes made to the entity.
		/// </summary>
		public override void CancelChanges()
		{
			// special logic binding
			((IEditableObject)this).CancelEdit();
			
			// reset data
			// Kept as it is if AcceptChanges has never run, because _originalData is then null.
			if (_originalData == null)
				return;
			this.entityData = null;
			this.entityData = _originalData.Clone() as InvalidSerialNumbersEntityData;
		}

		public override void AcceptChanges()
		{
			// The original snapshot is taken after the base class resets its state.
			base.AcceptChanges();
			
			// store the original data
			this._originalData = null;
			this._originalData = entityData.Clone() as InvalidSerialNumbersEntityData;
		}

		/// <summary>
		/// Returns true if the original value for the pkproperty and the Current value are not equal.
		/// </summary>
		/// <param name="column">The Column to check against.</param>
		/// <returns>True if the property changed from the original value, otherwise False.</returns>
		public bool IsPropertyChanged(InvalidSerialNumbersColumn column)
		{
			switch (column)
			{	
				case InvalidSerialNumbersColumn.Is_primKey:
					return this.entityData.Is_primKey != this._originalData.Is_primKey;
				case InvalidSerialNumbersColumn.Is_serialNumber:
					return this.entityData.Is_serialNumber != this._originalData.Is_serialNumber;
				default:
					return false;
			}
		}
	
		/// <summary>
		/// Returns true if the original data is not equal to the current data. This means the entity has been modified since it was loaded,
		/// deserialized, or saved.
		/// </summary>
		/// <returns></returns>
		public bool HasDataChanged()
		{
			return
			(
				false
				|| this.entityData.Is_primKey != this._originalData.Is_primKey
				|| this.entityData.Is_serialNumber != this._originalData.Is_serialNumber			
			);
		}

		#endregion

		#region Copy Methods

		public virtual InvalidSerialNumbers Copy()
		{
			InvalidSerialNumbers copy = new InvalidSerialNumbers();
			// The key is copied too, so the copy has the same identity value and tracking key.
			copy.Is_primKey = this.Is_primKey;
			copy.Is_serialNumber = this.Is_serialNumber;

			// Makes the copy Unchanged, with the copied values as its originals.
			copy.AcceptChanges();
			return copy;
		}

		public object Clone()
		{
			return Copy();
		}

		public static object MakeCopyOf(object x)
		{
			if (x is ICloneable)
			{
				return (x as ICloneable).Clone();
			}
			else
			{
				throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");
			}
		}
		
		/// <summary>
		/// Performs a deep copy of the entity. It queries the database to get 3rd level (or greater) sub entities
		/// </summary>
		/// <returns></returns>
		/// <remarks>
		/// This method queries the database to get 3rd level (or greater) sub entities. Use the regular 
		/// Copy method to copy this entity and any currently loaded sub entities.
		/// </remarks>
		public virtual InvalidSerialNumbers DeepCopy()
		{
			return EntityHelper.Clone<InvalidSerialNumbers>(this as InvalidSerialNumbers);
		}
		
		#endregion
		
		#region Compare Methods

		/// <summary>
		/// Compares the current instance with another object of the same type.
		/// </summary>
		/// <param name="toObject">An object to compare with this instance.</param>
		/// <returns></returns>
		public virtual bool CompareSettings(InvalidSerialNumbersBase toObject)
		{
			if (toObject == null) return false;
			
			return Equals(this, toObject);
		}
		
		/// <summary>
		/// Compares the two objects and check if they are equal. 
		/// </summary>
		/// <param name="Object1"></param>
		/// <param name="Object2"></param>
		/// <returns></returns>
		public static bool Equals(InvalidSerialNumbersBase Object1, InvalidSerialNumbersBase Object2)
		{
			if (Object1 == null && Object2 == null)
				return true;

			if (Object1 == null ^ Object2 == null)
				return false;

			bool result = true;

			if (Object1.Is_primKey != Object2.Is_primKey)
			{
				result = false;
			}			
			// The string operator == compares by value and treats null and null as equal, so no
			// separate null branch is needed.
			if (Object1.Is_serialNumber != Object2.Is_serialNumber)
			{
				result = false;
			}			

			return result;
		}

		#endregion
		
		#region IComponent Interface
		
		[XmlIgnore]
		[SoapIgnore]
		[Browsable(false)]
		public ISite Site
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

		[field: NonSerialized]
		public event EventHandler Disposed;

		/// <summary>
		/// When this method completes, the object must be in a state in which 
		/// a call to the ComponentWizard.Unwrap method will succeed. Cleanup operations that 
		/// affect other objects, such as removing an object from a container or breaking 
		/// links between objects, should be performed in the Dispose method. 
		/// </summary>
		public void Dispose()
		{
			// remove it from the parenTList so it can be garbage collected.
			// we don't want to be responsible for destorying
			// the parents collection
			this.parentCollection = null;
			this.Dispose(true);
            GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				EventHandler handler = this.Disposed;
				if (handler != null)
					handler(this, EventArgs.Empty);
			}
		}
		#endregion

		#region EntityId

		/// <summary>
		/// Gets the <see cref="InvalidSerialNumbersKey"/> key for this instance. Used to get or set the EntityId for the Entity.
		/// </summary>
		/// <value>The <see cref="InvalidSerialNumbersKey"/> key for this instance.</value>
		[XmlIgnore]
		public InvalidSerialNumbersKey EntityId
		{
			get { return _entityId ?? (_entityId = new InvalidSerialNumbersKey(this)); }
			set
			{
				if (value != null)
				{
					value.Entity = this;
				}
				_entityId = value;
			}
		}
		
		
		[XmlIgnore]
		public override string EntityTrackingKey
		{
			get
			{ 
				// Cached on first use, for example "InvalidSerialNumbers0" for an unsaved record,
				// and kept even after the identity value is assigned.
				return entityTrackingKey ?? (entityTrackingKey = new System.Text.StringBuilder()
										.Append("InvalidSerialNumbers")
										.Append(this.Is_primKey.ToString())
										.ToString()); 
			}
			set
			{
				if (value != null)
				{
					this.entityTrackingKey = value;
				}
			}
		}
		
		#endregion

		public override string ToString()
		{
			return string.Format(
				System.Globalization.CultureInfo.InvariantCulture, 
				"{3}{2}- Is_primKey: {0}{2}- Is_serialNumber: {1}{2}", 
				this.Is_primKey,
				this.Is_serialNumber,
				System.Environment.NewLine,
				GetType()
			);
		}
		
		protected override void AddValidationRules()
		{
			// NotNull runs before the 255-character limit, which matches the column size.
			ValidationRules.AddRule(CommonRules.NotNull, "Is_serialNumber");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Is_serialNumber", 255));
		}
		
		#region private members
 		private ISite _site = null;
 		private InvalidSerialNumbersKey _entityId;
		#endregion
	}
}
