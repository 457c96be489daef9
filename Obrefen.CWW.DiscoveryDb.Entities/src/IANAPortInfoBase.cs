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
	///  This class is the base class for the IANAPortInfo class.
	/// </summary>
	[CLSCompliant( true )]
	[DataObject]
	[Serializable]
	public abstract class IANAPortInfoBase
		: EntityBase, IEntityId<IANAPortInfoKey>, ICloneable, IEditableObject, IComponent
	{
	
		#region IANAPortInfoEntityData struct

		/// <summary>
		/// Holds the raw field values apart from the entity so that a whole snapshot can be swapped
		/// in or out at once for edit backup, original values and cancel.
		/// </summary>
		[Serializable]
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		protected internal class IANAPortInfoEntityData : ICloneable
		{
			public int PortNumber;
			public int OriginalPortNumber;
			public string PortDescription = null;
			
			#region ICloneable Members
			
			/// <summary>
			/// This performs a deep copy of the internal data for the class. Note this does not make a true deep copy of sub entities
			/// </summary>
			public object  Clone() 
			{
				// Strings are immutable, so copying the reference gives an independent snapshot
				// here.
				IANAPortInfoEntityData _tmp = new IANAPortInfoEntityData();
				
				_tmp.PortNumber = this.PortNumber;
				_tmp.OriginalPortNumber = this.OriginalPortNumber;
				_tmp.PortDescription = this.PortDescription;
				
				return _tmp;
			}
				
			#endregion
			
		}
		#endregion
		
		#region Private Members
		
		/// <summary>
		/// Three snapshots: entityData is current, _originalData is the state at the last
		/// AcceptChanges, and backupData exists only during a BeginEdit/EndEdit pair.
		/// </summary>
		private IANAPortInfoEntityData entityData;
		private IANAPortInfoEntityData _originalData;
		private IANAPortInfoEntityData backupData;
		
		private string entityTrackingKey;
		[NonSerialized]
		private TList<IANAPortInfo> parentCollection;
		/// <summary>
		/// True between BeginEdit and EndEdit or CancelEdit; while set, OnEntityChanged does not
		/// notify the parent list.
		/// </summary>
		private bool inTxn;
		
		#endregion

		#region Event handlers, declarations and triggers

		[field:NonSerialized]
		public event IANAPortInfoEventHandler ColumnChanging;
		[field:NonSerialized]
		public event IANAPortInfoEventHandler ColumnChanged;

		public void OnColumnChanging(IANAPortInfoColumn column)
		{
			this.OnColumnChanging(column, null);
		}
		
		public void OnColumnChanged(IANAPortInfoColumn column)
		{
			this.OnColumnChanged(column, null);
		}
		
		public void OnColumnChanging(IANAPortInfoColumn column, object value)
		{
			
			// A tracked entity that is not newly added is dropped from the EntityManager cache on
			// its first change when changed entities are not to be tracked, so the cache does not
			// hold edited copies.
			if (this.IsEntityTracked
				&& this.EntityState != EntityState.Added
				&& !EntityManager.TrackChangedEntities)
			{
				// Untrack the entity, since it has changed (and we don't want to track changed entities)
				EntityManager.StopTracking(EntityTrackingKey);
			}
			if (!this.SuppressEntityEvents)
			{
				IANAPortInfoEventHandler handler = this.ColumnChanging;
				if(handler != null) handler(this, new IANAPortInfoEventArgs(column, value));
			}
		}
		
		public void OnColumnChanged(IANAPortInfoColumn column, object value)
		{

			if (!this.SuppressEntityEvents)
			{
				IANAPortInfoEventHandler handler = this.ColumnChanged;
				if(handler != null) 
					handler(this, new IANAPortInfoEventArgs(column, value));

				// Runs only when events are not suppressed, so suppressed edits never reach the
				// parent list either.
				this.OnEntityChanged();
			}
		}

		#endregion
		
		#region Construction

		public IANAPortInfoBase()
		{
			this.entityData = new IANAPortInfoEntityData();
			this.backupData = null;
		}

		public IANAPortInfoBase(int iANAPortInfoPortNumber, string iANAPortInfoPortDescription)
		{
			this.entityData = new IANAPortInfoEntityData();
			this.backupData = null;

			this.PortNumber = iANAPortInfoPortNumber;
			this.PortDescription = iANAPortInfoPortDescription;

		}
	
		public static IANAPortInfo CreateIANAPortInfo(int iANAPortInfoPortNumber, string iANAPortInfoPortDescription)
		{
				IANAPortInfo newIANAPortInfo = new IANAPortInfo();
				newIANAPortInfo.PortNumber = iANAPortInfoPortNumber;
				newIANAPortInfo.PortDescription = iANAPortInfoPortDescription;

			return newIANAPortInfo;
		}
		
		#endregion

		#region Properties 
			
		///<summary>
		/// This property allows you to get/set the internal column portNumber
		/// of type int in the IANAPortInfo class.
		///</summary>
		[DescriptionAttribute("")]
		[BindableAttribute(BindableSupport.Yes)]
		[DataObjectField(true, false, false)]
		public virtual int PortNumber
		{
			get
			{
				
				return this.entityData.PortNumber;
			}						
			set
			{
				// Assigning the same value raises no events and leaves the state Unchanged.
				if (this.entityData.PortNumber == value)
					return;
					
				// The changing event carries the old value and the changed event carries the new
				// one.
				this.OnColumnChanging(IANAPortInfoColumn.PortNumber, this.entityData.PortNumber);
				this.entityData.PortNumber = value;
				// The key is kept in step with the column; the key's setter writes back to this
				// property, which then returns early because the value already matches.
				this.EntityId.PortNumber = value;
				// Added and Deleted states are kept; only an Unchanged entity becomes Changed.
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				this.OnColumnChanged(IANAPortInfoColumn.PortNumber, this.entityData.PortNumber);
				OnPropertyChanged("PortNumber");
			}
		}

		///<summary>
		/// This property allows you to get/set the internal original value column portNumber
		/// of type int in the IANAPortInfo class.
		///</summary>
		[Browsable(false)]
		public virtual int OriginalPortNumber
		{
			get
			{
				return this.entityData.OriginalPortNumber;
			}						
			set
			{
				this.entityData.OriginalPortNumber = value;
			}
		}

		///<summary>
		/// This property allows you to get/set the internal column portDescription
		/// of type string in the IANAPortInfo class.
		///</summary>
		[DescriptionAttribute("")]
		[BindableAttribute(BindableSupport.Yes)]
		[DataObjectField(false, false, true, 64)]
		public virtual string PortDescription
		{
			get
			{
				
				return this.entityData.PortDescription;
			}						
			set
			{
				// The string operator == compares by value, so an equal string stops here; null to
				// null also counts as equal.
				if (this.entityData.PortDescription == value)
					return;
					
				this.OnColumnChanging(IANAPortInfoColumn.PortDescription, this.entityData.PortDescription);
				this.entityData.PortDescription = value;
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				this.OnColumnChanged(IANAPortInfoColumn.PortDescription, this.entityData.PortDescription);
				OnPropertyChanged("PortDescription");
			}
		}
		
		[Browsable(false)]
		[XmlIgnore]
		public override string EntityTableName
		{
			get { return "IANAPortInfo"; }
		}

		[Browsable(false)]
		[XmlIgnore]
		public override string[] TableColumns
		{
			get
			{
				return new string[] 
					{
						"portNumber"
						, "portDescription"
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
				// Nested BeginEdit calls keep the first snapshot, so CancelEdit goes back to the
				// state before the outermost edit began.
				backupData = this.entityData.Clone() as IANAPortInfoEntityData;
				inTxn = true;
			}
		}

		void IEditableObject.CancelEdit()
		{
			if (inTxn)
			{
				// The backup snapshot itself becomes the current data, so no copy is needed;
				// backupData is then cleared.
				this.entityData = this.backupData;
				this.backupData = null;
				inTxn = false;

				// A row added through binding and then cancelled is removed from its list, as
				// grids expect for a cancelled new row.
				if (this.bindingIsNew && this.parentCollection != null)
				{
                    this.parentCollection.Remove(this as IANAPortInfo);
				}
			}
		}

		void IEditableObject.EndEdit()
		{
			if (this.inTxn)
			{
				this.backupData = null;
				// A new bound row becomes Added only if it was actually edited.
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
			set { this.parentCollection = value as TList<IANAPortInfo>; }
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
				this.parentCollection.EntityChanged(this as IANAPortInfo);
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
			// _originalData is set only by AcceptChanges, so before any AcceptChanges the current
			// data is kept.
			if (this._originalData != null)
			{
				this.entityData = null;
				this.entityData = _originalData.Clone() as IANAPortInfoEntityData;
			}
		}

		public override void AcceptChanges()
		{
			// The snapshot is taken after the base call, so whatever state the base resets is in
			// place first.
			base.AcceptChanges();
			
			// store the original data
			this._originalData = null;
			this._originalData = entityData.Clone() as IANAPortInfoEntityData;
		}

		/// <summary>
		/// Returns true if the original value for the pkproperty and the Current value are not equal.
		/// </summary>
		/// <param name="column">The Column to check against.</param>
		/// <returns>True if the property changed from the original value, otherwise False.</returns>
		public bool IsPropertyChanged(IANAPortInfoColumn column)
		{
			switch (column)
			{	
				case IANAPortInfoColumn.PortNumber:
					// Like HasDataChanged, this needs _originalData, which exists only after
					// AcceptChanges.
					return this.entityData.PortNumber != this._originalData.PortNumber;
				case IANAPortInfoColumn.PortDescription:
					return this.entityData.PortDescription != this._originalData.PortDescription;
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
				|| this.entityData.PortNumber != this._originalData.PortNumber
				|| this.entityData.PortDescription != this._originalData.PortDescription			
			);
		}

		#endregion

		#region Copy Methods

		public virtual IANAPortInfo Copy()
		{
			IANAPortInfo copy = new IANAPortInfo();
			copy.PortNumber = this.PortNumber;
			// Set straight into the data, with no events; AcceptChanges below makes the copy start
			// Unchanged with these values as its originals.
			copy.OriginalPortNumber = this.OriginalPortNumber;
			copy.PortDescription = this.PortDescription;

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
		public virtual IANAPortInfo DeepCopy()
		{
			return EntityHelper.Clone<IANAPortInfo>(this as IANAPortInfo);
		}
		
		#endregion
		
		#region Compare Methods

		/// <summary>
		/// Compares the current instance with another object of the same type.
		/// </summary>
		/// <param name="toObject">An object to compare with this instance.</param>
		/// <returns></returns>
		public virtual bool CompareSettings(IANAPortInfoBase toObject)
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
		public static bool Equals(IANAPortInfoBase Object1, IANAPortInfoBase Object2)
		{
			if (Object1 == null && Object2 == null)
				return true;

			// Exactly one of the two is null.
			if (Object1 == null ^ Object2 == null)
				return false;

			bool result = true;

			if (Object1.PortNumber != Object2.PortNumber)
			{
				result = false;
			}			
			// Null and null count as equal, and null against non-null does not. For example null
			// and "ssh" differ.
			if (Object1.PortDescription != null && Object2.PortDescription != null)
			{
				if (Object1.PortDescription != Object2.PortDescription)
				{
					result = false;
				}
			}
			else if (Object1.PortDescription == null ^ Object2.PortDescription == null)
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
		/// Gets the <see cref="IANAPortInfoKey"/> key for this instance. Used to get or set the EntityId for the Entity.
		/// </summary>
		/// <value>The <see cref="IANAPortInfoKey"/> key for this instance.</value>
		[XmlIgnore]
		public IANAPortInfoKey EntityId
		{
			// Created lazily from the current PortNumber; later PortNumber changes are pushed in
			// through the setter.
			get { return _entityId ?? (_entityId = new IANAPortInfoKey(this)); }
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
				// Built once and cached, for example "IANAPortInfo80" for port 80. Later changes
				// to PortNumber do not change an already built key.
				return entityTrackingKey ?? (entityTrackingKey = new System.Text.StringBuilder()
										.Append("IANAPortInfo")
										.Append(this.PortNumber.ToString())
										.ToString()); 
			}
			set
			{
				// A null value is ignored, so the cached key cannot be reset to null and rebuilt
				// this way.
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
				"{3}{2}- PortNumber: {0}{2}- PortDescription: {1}{2}", 
				this.PortNumber,
				this.PortDescription == null ? string.Empty : this.PortDescription.ToString(),
				System.Environment.NewLine,
				GetType()
			);
		}
		
		protected override void AddValidationRules()
		{
			// Null passes this rule; only the 64-character limit is checked, which matches the
			// column size.
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("PortDescription", 64));
		}
		
		#region private members
 		private ISite _site = null;
 		private IANAPortInfoKey _entityId;
		#endregion
	}
}
