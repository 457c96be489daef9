using System;
using System.Data;
using System.Collections;
using System.ComponentModel;
using System.Xml.Serialization;

using System.Globalization;
using Obrefen.CWW.DiscoveryDb.Entities.Validation;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// Represents a single row of data in the 'ComputerDomainStatusStates' table.<br/>
	/// </summary>
	[Serializable]
	[System.ComponentModel.DataObject]
	[CLSCompliant(true)]
	public abstract class ComputerDomainStatusStatesBase : EntityBase, IEntityId<ComputerDomainStatusStatesKey>, IEntity, System.IComparable, System.ICloneable, IEditableObject, System.ComponentModel.IComponent, System.IDisposable, INotifyPropertyChanged
	{
		#region TableEntityData class
		/// <summary>
		/// This inner-class is used by the <see cref="System.ComponentModel.IEditableObject"/> interface to track
		/// entity-properties changes.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
        [Serializable]
		protected internal class ComputerDomainStatusStatesEntityData : ICloneable
		{
			/// <summary>
			/// Current Value of the <see cref="Ds_DomStatusCode"/> column.
			/// </summary>
			public int Ds_DomStatusCode;
			
			/// <summary>
			/// Current Value of the <see cref="Ds_DomStatusStr"/> column.
			/// </summary>
			public string Ds_DomStatusStr = string.Empty;

			#region OriginalData 

			/// <summary>
			/// Original Value of the <see cref="Ds_DomStatusCode"/> column.
			/// </summary>
			public int OriginalDs_DomStatusCode;

			#endregion OriginalData 

			/// <summary>
			/// Lazily created by ComputerDomainsCollection, so it stays null until first read;
			/// Clone shares it, so a cloned data object keeps the loaded child list.
			/// </summary>
			private TList<ComputerDomains> computerDomainsDo_DomStatusCode;

			/// <summary>
			/// Creates a new clone of the <see cref="entityData"/> object.
			/// </summary>
			public object Clone()
			{
				// The column values and the original key are copied and the child collection is
				// shared, so CancelEdit or CancelChanges swaps in data that keeps the loaded children.
				return new ComputerDomainStatusStatesEntityData
				{
					Ds_DomStatusCode = this.Ds_DomStatusCode,
					OriginalDs_DomStatusCode = this.OriginalDs_DomStatusCode,
					
					Ds_DomStatusStr = this.Ds_DomStatusStr,
					computerDomainsDo_DomStatusCode = this.computerDomainsDo_DomStatusCode,
				};
			}

			#region Data Properties

			#region ComputerDomainsCollection
			public TList<ComputerDomains> ComputerDomainsCollection
			{
				get
				{
					if (computerDomainsDo_DomStatusCode == null)
					{
						computerDomainsDo_DomStatusCode = new TList<ComputerDomains>();
					}
		
					return computerDomainsDo_DomStatusCode;
				}
				set {computerDomainsDo_DomStatusCode = value;}
			}
			#endregion

			#endregion //Data Properties
		}
		#endregion

		#region Variable Declarations

		/// <summary>
		/// Hold the value for this Entity
		/// </summary>
		private ComputerDomainStatusStatesEntityData entityData;

		/// <summary>
		/// Original Value for this Entity.
		/// </summary>
		private ComputerDomainStatusStatesEntityData _originalData;

		///<summary>
		/// This is a backup copy of the original entityData object and is used
		/// for nested transaction scenarios.
		///</summary>
		private ComputerDomainStatusStatesEntityData backupData;
		
		/// <summary>
		/// Generated string key, based on the current identiy value for this Entity.
		/// </summary>
		private string entityTrackingKey;

		/// <summary>
		/// A reference to the current Parent EntityCollection this object lives in.
		/// </summary>
		[NonSerializedAttribute]
		private TList<ComputerDomainStatusStates> parentCollection;
		private bool inTxn = false;
		private ISite _site = null;
		private ComputerDomainStatusStatesKey _entityId;
		#endregion Variable Declarations
		
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="ComputerDomainStatusStatesBase"/> class.
		/// </summary>
		public ComputerDomainStatusStatesBase()
		{
			entityData	= new ComputerDomainStatusStatesEntityData();
			backupData = null;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ComputerDomainStatusStatesBase"/> class.
		/// </summary>
		public ComputerDomainStatusStatesBase(int computerDomainStatusStatesDs_DomStatusCode, string computerDomainStatusStatesDs_DomStatusStr)
		{
			entityData = new ComputerDomainStatusStatesEntityData();
			backupData = null;
			Ds_DomStatusCode = computerDomainStatusStatesDs_DomStatusCode;
			Ds_DomStatusStr = computerDomainStatusStatesDs_DomStatusStr;
		}
		
		/// <summary>
		/// Creates an empty instance of the <see cref="ComputerDomainStatusStatesBase"/> class.
		/// </summary>
		public static ComputerDomainStatusStates CreateComputerDomainStatusStates(int computerDomainStatusStatesDs_DomStatusCode, string computerDomainStatusStatesDs_DomStatusStr)
		{
			return new ComputerDomainStatusStates{
				Ds_DomStatusCode = computerDomainStatusStatesDs_DomStatusCode, 
				Ds_DomStatusStr = computerDomainStatusStatesDs_DomStatusStr};
		}
		#endregion Constructors

		#region Events
		/// <summary>
		/// Raises the <see cref="ColumnChanging"/> event.
		/// </summary>
		/// <param name="column">The column being updated.</param>
		public void OnColumnChanging(ComputerDomainStatusStatesColumn column)
		{
			OnColumnChanging(column, null);
		}

		/// <summary>
		/// Raises the <see cref="ColumnChanged"/> event.
		/// </summary>
		/// <param name="column">The column being updated.</param>
		public void OnColumnChanged(ComputerDomainStatusStatesColumn column)
		{
			OnColumnChanged(column, null);
		}

		/// <summary>
		/// Raises the <see cref="ColumnChanging"/> event.
		/// </summary>
		/// <param name="column">The column being updated.</param>
		/// <param name="value">The new value.</param>
		public void OnColumnChanging(ComputerDomainStatusStatesColumn column, object value)
		{
			// A tracked entity that is already in the database stops being tracked on its first
			// change when the manager is not set to track changed entities; rows still in the
			// Added state keep their tracking.
			if (IsEntityTracked && EntityState != EntityState.Added && !EntityManager.TrackChangedEntities)
			{
				EntityManager.StopTracking(EntityTrackingKey);
			}

			if (!SuppressEntityEvents)
			{
				// The handler is copied to a local first, so a subscriber removed on another
				// thread between the null check and the call cannot cause a null reference.
				ComputerDomainStatusStatesEventHandler handler = this.ColumnChanging;
				if(handler != null)
				{
					handler(this, new ComputerDomainStatusStatesEventArgs(column, value));
				}
			}
		}

		/// <summary>
		/// Raises the <see cref="ColumnChanged"/> event.
		/// </summary>
		/// <param name="column">The column being updated.</param>
		/// <param name="value">The new value.</param>
		public void OnColumnChanged(ComputerDomainStatusStatesColumn column, object value)
		{
			if (!SuppressEntityEvents)
			{
				ComputerDomainStatusStatesEventHandler handler = this.ColumnChanged;
				if(handler != null)
				{
					handler(this, new ComputerDomainStatusStatesEventArgs(column, value));
				}
				// OnEntityChanged runs only while events are not suppressed, so with suppression
				// on, the parent collection is not told about the change either.
				OnEntityChanged();
			}
		}
		
		/// <summary>
		/// Occurs when a column value is changing.
		/// </summary>
		[field: NonSerializedAttribute()]
		public event ComputerDomainStatusStatesEventHandler ColumnChanging;
		
		/// <summary>
		/// Occurs when a column value has been changed.
		/// </summary>
		[field: NonSerializedAttribute()]
		public event ComputerDomainStatusStatesEventHandler ColumnChanged;

		#endregion Events

		#region Properties	
	
		#region Ds_DomStatusCode

		/// <value> This property is mapped to the 'Ds_DomStatusCode' column.</value>
		/// <remarks>
		///     This column is the primary key for this table.
		/// </remarks>
		[DataObjectField(true, false, false)]
		[Description("")]
		[Bindable(true)]
		public virtual int Ds_DomStatusCode 
		{
			get {return entityData.Ds_DomStatusCode; }
			set
			{
				// Setting the same value returns early: no events fire and the state does not move
				// from Unchanged to Changed.
				if (entityData.Ds_DomStatusCode == value)
					return;

				// The changing event carries the old value and the changed event carries the new
				// one, so handlers can see both sides of the edit.
				OnColumnChanging(ComputerDomainStatusStatesColumn.Ds_DomStatusCode, entityData.Ds_DomStatusCode);
				entityData.Ds_DomStatusCode = value;
				// The cached key is kept in step with the column. The key's own setter writes back
				// here, and the equality check above stops that round trip from recursing.
				this.EntityId.Ds_DomStatusCode = value;

				// Only Unchanged moves to Changed; an Added row stays Added, so it is still
				// inserted rather than updated.
				if (EntityState == EntityState.Unchanged)
				{
					EntityState = EntityState.Changed;
				}
				OnColumnChanged(ComputerDomainStatusStatesColumn.Ds_DomStatusCode, entityData.Ds_DomStatusCode);
				OnPropertyChanged("Ds_DomStatusCode");
			}
		}
		#endregion

		#region OriginalDs_DomStatusCode
		/// <summary>
		/// This property stores the value of the Original Value for this Entity.
		/// </summary>
		[Browsable(false)]
		public virtual int OriginalDs_DomStatusCode
		{
			get { return entityData.OriginalDs_DomStatusCode; }
			set { entityData.OriginalDs_DomStatusCode = value; }
		}
		#endregion

		#region Ds_DomStatusStr

		/// <value> This property is mapped to the 'Ds_DomStatusStr' column.</value>
		[DataObjectField(false, false, false, 255)]
		[Description("")]
		[Bindable(true)]
		public virtual string Ds_DomStatusStr 
		{
			get {return entityData.Ds_DomStatusStr; }
			set
			{
				// String comparison is by value, so assigning an equal string raises no events.
				if (entityData.Ds_DomStatusStr == value)
					return;

				OnColumnChanging(ComputerDomainStatusStatesColumn.Ds_DomStatusStr, entityData.Ds_DomStatusStr);
				entityData.Ds_DomStatusStr = value;

				if (EntityState == EntityState.Unchanged)
				{
					EntityState = EntityState.Changed;
				}
				OnColumnChanged(ComputerDomainStatusStatesColumn.Ds_DomStatusStr, entityData.Ds_DomStatusStr);
				OnPropertyChanged("Ds_DomStatusStr");
			}
		}
		#endregion

		#region Table Meta Data
		/// <summary>
		/// Gets the name of the underlying database table this Entity maps to.
		/// </summary>
		[XmlIgnore]
		[Browsable(false)]
		public override string EntityTableName
		{
			get	{ return "ComputerDomainStatusStates"; }
		}

		/// <summary>
		/// Gets the columns of the underlying database table.
		/// </summary>
		[XmlIgnore]
		[Browsable(false)]
		public override string[] TableColumns
		{
			get
			{
				return new string[] {"ds_DomStatusCode", "ds_DomStatusStr"};
			}
		}
		#endregion

		#region Child Collection Properties

		#region ComputerDomainsCollection
		[Bindable(true)]
		public TList<ComputerDomains> ComputerDomainsCollection
		{
			get
			{
				return entityData.ComputerDomainsCollection;
			}
			set {entityData.ComputerDomainsCollection = value;}
		}
		#endregion
		#endregion //Child Collections
		#endregion Properties
	
		#region Methods

		/// <summary>
		/// Represents the method that handles the CancelAddNew event.
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);

		/// <summary>
		/// Occurs when the entity is being cancelled from being added to the EntityCollection
		/// </summary>
		[field: NonSerializedAttribute()]
		public event CancelAddNewEventHandler CancelAddNew;

		/// <summary>
		/// Raises the CancelAddNew event.
		/// </summary>
		public void OnCancelAddNew()
		{
			if (!SuppressEntityEvents)
			{
				CancelAddNewEventHandler handler = CancelAddNew;
				if (handler != null)
				{
					handler(this, EventArgs.Empty);
				}
			}
		}

		#region IEditableObject

		void IEditableObject.BeginEdit()
		{
			// Nested BeginEdit calls from binding are ignored, so the backup keeps the state from
			// the first call rather than from the last one.
			if (inTxn)
			{
				return;
			}

			backupData = entityData.Clone() as ComputerDomainStatusStatesEntityData;
			inTxn = true;
		}
		void IEditableObject.CancelEdit()
		{
			if (inTxn)
			{
				// Restores the snapshot taken by BeginEdit. A row added through binding and then
				// cancelled is also removed from its parent list.
				entityData = backupData;
				backupData = null;
				inTxn = false;
				
				if (bindingIsNew)
				{
					if (this.parentCollection != null)
					{
						this.parentCollection.Remove((ComputerDomainStatusStates) this);
					}
				}
			}
		}
		void IEditableObject.EndEdit()
		{
			if (inTxn)
			{
				backupData = null;

				// A row new from binding becomes Added only if something was actually edited; in
				// every case the new flag is cleared when the edit ends.
				if (IsDirty)
				{
					if (bindingIsNew)
					{
						this.EntityState = EntityState.Added;
						bindingIsNew = false;
					}
					else if (this.EntityState == EntityState.Unchanged)
					{
						this.EntityState = EntityState.Changed;
					}
				}
				bindingIsNew = false;
				inTxn = false;
			}
		}

		[XmlIgnore]
		[Browsable(false)]
		public override object ParentCollection 
		{
			get { return parentCollection; }			
			set
			{
				parentCollection = value as TList<ComputerDomainStatusStates>;
			}			
		}
		private void OnEntityChanged()
		{
			// Parent notification is held back during an edit transaction, so a bound list does
			// not refresh on each keystroke before EndEdit.
			if (!SuppressEntityEvents && !inTxn && this.parentCollection != null)
			{
                parentCollection.EntityChanged(this as ComputerDomainStatusStates);
			}
		}

		#endregion IEditableObject

		#region Cancel/Accept Changes
		/// <summary>
		/// Cancels the current changes made to this Entity: restoring it back to initial data state.
		/// </summary>
		public override void CancelChanges()
		{
			((IEditableObject)this).CancelEdit();
			// Nothing to restore if AcceptChanges has never run, because _originalData is only set there.
			if (this._originalData == null)
				return;
			entityData = null;
			entityData = (ComputerDomainStatusStatesEntityData)this._originalData.Clone();
		}

		/// <summary>
		/// Accepts the current changes made to this Entity.
		/// </summary>
		public override void AcceptChanges()
		{
			base.AcceptChanges();
			this._originalData = null;
			// The snapshot taken here is the baseline that IsPropertyChanged, HasDataChanged and
			// CancelChanges compare against or restore.
			this._originalData = (ComputerDomainStatusStatesEntityData)this.entityData.Clone();
		}
		#endregion
		#region Set/Get Property Value
		/// <summary>
		/// Determine whether the specified column has been modified.
		/// </summary>
		/// <param name="column">The column.</param>
		/// <returns>
		/// 	<c>true</c> if the specified column has been modified; otherwise, <c>false</c>.
		/// </returns>
		public bool IsPropertyChanged(ComputerDomainStatusStatesColumn column)
		{
			switch(column)
			{
				case ComputerDomainStatusStatesColumn.Ds_DomStatusCode:
                    // _originalData must exist; on an entity that has never had AcceptChanges this
                    // throws a NullReferenceException.
                    return entityData.Ds_DomStatusCode != _originalData.Ds_DomStatusCode;
				case ComputerDomainStatusStatesColumn.Ds_DomStatusStr:
                    return entityData.Ds_DomStatusStr != _originalData.Ds_DomStatusStr;
				default:
					return false;
			}
		}

		/// <summary>
		/// Determine whether any data has changed in this Entity.
		/// </summary>
		public bool HasDataChanged()
		{
            return entityData.Ds_DomStatusCode != _originalData.Ds_DomStatusCode 
                || entityData.Ds_DomStatusStr != _originalData.Ds_DomStatusStr;
		}
		#endregion
		
		/// <summary>
		/// Performs a shallow copy of this Entity.
		/// </summary>
		/// <returns>A shallow copy of this Entity.</returns>
		public virtual ComputerDomainStatusStates Copy()
		{
			var newObj = new ComputerDomainStatusStates
			{
			Ds_DomStatusCode = this.Ds_DomStatusCode,
			OriginalDs_DomStatusCode = this.OriginalDs_DomStatusCode,
			Ds_DomStatusStr = this.Ds_DomStatusStr,
			};
			
			// The copy is marked as accepted, so its own change checks start from the copied
			// values.
			newObj.AcceptChanges();
			return newObj;
		}

		/// <summary>
		/// Returns a shallow copy of this Entity.
		/// </summary>
		public object Clone()
		{
			return Copy();
		}

		/// <summary>
		/// Returns a clone of this object.
		/// </summary>
		/// <returns>A clone of the object.</returns>
		/// <exception cref="System.NotSupportedException">If the object does not implement <see cref="System.ICloneable"/>.</exception>
		public static object MakeCopyOf(object x)
		{
			if (x is ICloneable)
				return ((ICloneable)x).Clone();

			throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}	
					
		/// <summary>
		/// Performs a deep copy (complete copies of all child propertes) of this Entity
		/// </summary>
		/// <returns>A deep copy of this Entity.</returns>
		public virtual ComputerDomainStatusStates DeepCopy()
		{
			return EntityHelper.Clone<ComputerDomainStatusStates>(this as ComputerDomainStatusStates);
		}
		#endregion
				
		#region Source Code Comparison Method; CompareSettings
		///<summary>
		/// This method compares the current object with the passed object.
		/// </summary>
		///<param name="toObject">object to be compared with the current object</param>
		///<returns>true if the objects are equal, otherwise false</returns>
		public virtual bool CompareSettings(ComputerDomainStatusStatesBase toObject)
		{
			if (toObject == null)
				return false;

			// Compares column values only, not the entity state or the child collections.
			return ComputerDomainStatusStatesBase.Equals(this, toObject);
		}

		/// <summary>
		/// Compares the current Entity to the specified Entity.
		/// </summary>
		/// <param name="Object1">The current Entity (this)</param>
		/// <param name="Object2">The Entity to compare 'this' to.</param>
		public static bool Equals(ComputerDomainStatusStatesBase Object1, ComputerDomainStatusStatesBase Object2)
		{
			if (Object1 == null && Object2 == null)
			{
				return true;
			}
			else if (Object1 == null && Object2 != null)
			{
				return false;
			}

			else if (Object1 != null && Object2 == null)
			{
				return false;
			}

			bool tmp = true;
			
			if (Object1.Ds_DomStatusCode != Object2.Ds_DomStatusCode)
			{
				tmp = false;
			}
			
			if (Object1.Ds_DomStatusStr != Object2.Ds_DomStatusStr)
			{
				tmp = false;
			}
			
			return tmp;
		}

		public virtual int CompareTo(object obj)
		{
			throw new NotImplementedException();
		}
		#endregion
		
		#region IComponent Members

		///<summary>
		/// Use this property to hook this object instance to a component.
		///</summary>
		///<example>
		//////
		/// TableNameComponent myComponent = new TableNameComponent();
		/// TableName table1 = new TableName();
		/// myComponent.Site = table1.Site;
		/// TableName table2 = new TableName();
		/// myComponent.Site = table2.Site;
		///</example>
		[XmlIgnore]
		[SoapIgnore]
		[Browsable(false)]
		public ISite Site
		{
			get { return _site; }

			set { _site = value; }
		}
		
		///<summary>
		/// Occurs when this object is removed from the component.
		///</summary>
		[field: NonSerializedAttribute()]
		public event System.EventHandler Disposed;

		/// <summary>
		/// Releases all resources used by this <see cref="EntityBase"/>.
		/// </summary>
		public void Dispose()
		{
			this.parentCollection = null;
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Invokes the <see cref="Dispose(Boolean)"/> method.
		/// </summary>
		/// <param name="disposing">When true, releases all resources.</param>
		protected virtual void Dispose(bool disposing) 
		{ 
			if (disposing)
			{
				EventHandler handler = Disposed;
				if (handler != null)
					handler(this, EventArgs.Empty);
			}
		}

		#endregion

		#region IEntityId<ComputerDomainStatusStatesKey> Members

		/// <summary>
		/// Property for the Entity primary key.
		/// </summary>
		/// <remarks>The Setter is used to update the singlular Entity Key. 
		/// Ex. EntityId.AccountId = 10;
		///</remarks>
		[XmlIgnore]
		public ComputerDomainStatusStatesKey EntityId
		{
			get
			{
				if(this._entityId == null)
				{
					// Created on first use from the current code. After that it changes only
					// through the Ds_DomStatusCode setter or through an assigned key.
					this._entityId = new ComputerDomainStatusStatesKey(this);
				}
				return this._entityId;
			}
			set 
			{
				// An assigned key is bound to this entity, so that later edits to the key flow
				// back into the column.
				if(value != null)
					value.Entity = this;
				
				this._entityId = value;
			}
		}

		#endregion

        [XmlIgnore]
        public override string EntityTrackingKey
        {
            get
            {
                if (this.entityTrackingKey == null)
                {
                    // The key is built once from the code at that moment, for example
                    // "ComputerDomainStatusStates" followed by 5 gives
                    // "ComputerDomainStatusStates5". A later code change does not rebuild it.
                    this.entityTrackingKey = string.Concat(@"ComputerDomainStatusStates", this.Ds_DomStatusCode);
                }
                return this.entityTrackingKey;
            }
            set
            {
                // A null value is ignored, so once the key exists it can be replaced but never
                // cleared.
                if(value != null)
                    this.entityTrackingKey = value;
            }
        } 

		/// <summary>
		/// Returns a string representation of the entity.
		/// </summary>
		/// <returns><see cref="System.String"/> representation of the object.</returns>
		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, @"{3}{2}- Ds_DomStatusCode: {0}{2}- Ds_DomStatusStr: {1}{2}",
			Ds_DomStatusCode, Ds_DomStatusStr, System.Environment.NewLine, this.GetType());
		}
		

		#region Validation Region

		protected override void AddValidationRules()
		{
			
			// The text column must not be null and is limited to 255 characters, which matches the
			// DataObjectField length on the property.
			ValidationRules.AddRule(CommonRules.NotNull, "Ds_DomStatusStr");
			
			ValidationRules.AddRule(CommonRules.StringMaxLength, new Obrefen.CWW.DiscoveryDb.Entities.Validation.CommonRules.MaxLengthRuleArgs("Ds_DomStatusStr", 255));
		}
		#endregion
	}
	
	#region ComputerDomainStatusStatesComparer

	/// <summary>
	/// Comparer used for the PropertyComparer
	/// </summary>
	public class ComputerDomainStatusStatesComparer : System.Collections.Generic.IComparer<ComputerDomainStatusStates>
	{
		ComputerDomainStatusStatesColumn whichComparison;
		
		public ComputerDomainStatusStatesComparer()
		{
			whichComparison = (ComputerDomainStatusStatesColumn)Enum.GetValues(typeof(ComputerDomainStatusStatesColumn)).GetValue(0);
		}
		
		public ComputerDomainStatusStatesComparer( ComputerDomainStatusStatesColumn column)
		{
			this.whichComparison = column;
		}
		
		public bool CompareSettings(ComputerDomainStatusStates a, ComputerDomainStatusStates b)
		{
			return (this.Compare(a, b) == 0);
		}

		public int CompareSettings(ComputerDomainStatusStates entity)
		{
			return entity.GetHashCode();
		}

		public int Compare(ComputerDomainStatusStates a, ComputerDomainStatusStates b)
		{
			// Compares by the property whose name equals the selected column's name; with the
			// default constructor that is the enum's first defined member.
			EntityPropertyComparer epc = new EntityPropertyComparer(this.whichComparison.ToString());
			return epc.Compare(a, b);
		}
		
		public ComputerDomainStatusStatesColumn WhichComparison
		{
			get{ return whichComparison; }
			set{ whichComparison = value; }
		}
	}
	#endregion
}
