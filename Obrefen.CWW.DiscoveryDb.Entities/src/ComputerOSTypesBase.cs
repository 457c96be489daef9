#region Using Directives
using System;
using System.Data;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Globalization;

using Obrefen.CWW.DiscoveryDb.Entities.Validation;
#endregion

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// This class represents a ComputerOSTypes entity.
	/// </summary>
	/// <remarks>
	/// This is a business entity that is a Data Transfer Object.
	/// The implementation provides basic functionality like constructors, property accessors, methods and events.
	/// The implementation supports change tracking, input data validation, in-place editing and cloning.
	/// </remarks>
	/// <example>
	/// This sample shows how to create an instance of <see cref="ComputerOSTypes"/>.
	/// <code>
	/// ComputerOSTypes entityComputerOSTypes = new ComputerOSTypes();
	/// entityComputerOSTypes.Os_OSTypeID = 123; //type of property Os_OSTypeID is System.Int32
	/// entityComputerOSTypes.Os_OSTypeStr = "my_Os_OSTypeStr"; //type of property Os_OSTypeStr is System.String
	/// entityComputerOSTypes.Os_OSTypeStr = "The property can't be null"; //not null property
	/// </code>
	/// </example>

	[Serializable]
	[CLSCompliant(true)]
	[DataObject]
	public abstract class ComputerOSTypesBase : Obrefen.CWW.DiscoveryDb.Entities.EntityBase, Obrefen.CWW.DiscoveryDb.Entities.IEntityId<ComputerOSTypesKey>, System.ICloneable, System.ComponentModel.IEditableObject, System.ComponentModel.IComponent, System.IDisposable
	{			
		#region Variables
		private ComputerOSTypesBase.ComputerOSTypesEntityData entityData;
		private ComputerOSTypesBase.ComputerOSTypesEntityData _originalData;
		private ComputerOSTypesBase.ComputerOSTypesEntityData backupData = null;	
		private string entityTrackingKey;
		[NonSerialized]
		private TList<ComputerOSTypes> parentCollection;
		private bool inTxn = false;

        private ISite _site = null;
        
		private ComputerOSTypesKey _entityId = null;
		#endregion
		
		#region Events
		/// <summary>
		/// Occurs when the value for any property changes.
		/// </summary>
		[field: NonSerialized]
		public event ComputerOSTypesEventHandler ColumnChanging;
		
		/// <summary>
		/// Occurs after the value for any property has changed.
		/// </summary>
		[field: NonSerialized]
		public event ComputerOSTypesEventHandler ColumnChanged;

			#endregion
		
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="ComputerOSTypes"/> class.
		/// </summary>

		public ComputerOSTypesBase()
		{
			this.entityData = new ComputerOSTypesEntityData();
			this.backupData = null;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ComputerOSTypes"/> class.
		/// </summary>
		public ComputerOSTypesBase(System.Int32 computerOSTypesOs_OSTypeID, System.String computerOSTypesOs_OSTypeStr)
		{
			this.entityData = new ComputerOSTypesEntityData();
			this.backupData = null;
			this.Os_OSTypeID = computerOSTypesOs_OSTypeID;
			this.Os_OSTypeStr = computerOSTypesOs_OSTypeStr;
		}
		
		#endregion

		#region CreateComputerOSTypes Method
		/// <summary>
		/// Create a new instance of <see cref="ComputerOSTypes"/> class  and accepts all properties that needs to be set.
		/// </summary>		
		public static ComputerOSTypes CreateComputerOSTypes(System.Int32 computerOSTypesOs_OSTypeID, System.String computerOSTypesOs_OSTypeStr)
		{
			ComputerOSTypes newComputerOSTypes = new ComputerOSTypes();
			newComputerOSTypes.Os_OSTypeID = computerOSTypesOs_OSTypeID;
			newComputerOSTypes.Os_OSTypeStr = computerOSTypesOs_OSTypeStr;
			return newComputerOSTypes;
		}
		
		#endregion
		
		#region OnColumnChanging, OnColumnChanged
		///
		/// <summary>
		/// Raises the ColumnChanging event.
		/// </summary>
		/// <param name="column">Column</param>
		public void OnColumnChanging(ComputerOSTypesColumn column)
		{
			this.OnColumnChanging(column, null);									
		}

		/// <summary>
		/// Raises the ColumnChanged event.
		/// </summary>
		/// <param name="column">Column</param>
		public void OnColumnChanged(ComputerOSTypesColumn column)
		{
			this.OnColumnChanged(column, null);					
		}

		
		/// <summary>
		/// Raises the ColumnChanging event.
		/// </summary>
		/// <param name="column">Column that is being updated.</param>
		/// <param name="value">value of the column that is changing.</param>
		public void OnColumnChanging (ComputerOSTypesColumn column, System.Object value)
		{
			// An entity already saved stops being tracked on its first change when changed
			// entities are not to be tracked; newly added entities stay tracked.
			if (this.IsEntityTracked && this.EntityState != EntityState.Added && !EntityManager.TrackChangedEntities)
			{
				EntityManager.StopTracking(EntityTrackingKey);
			}
			
			if (!this.SuppressEntityEvents)
			{
				// Copying the delegate first keeps a handler removed on another thread from
				// causing a null call.
				ComputerOSTypesEventHandler handler = this.ColumnChanging;
				if (handler != null)
				{
					handler(this, new ComputerOSTypesEventArgs(column, value));
				}			
			}
		}
		
		/// <summary>
		/// Raises the ColumnChanged event.
		/// </summary>
		/// <param name="column">Column that was updated.</param>
		/// <param name="value">value of the column that is changed.</param>
		public void OnColumnChanged (ComputerOSTypesColumn column, System.Object value)
		{
			if (!this.SuppressEntityEvents)
			{
				ComputerOSTypesEventHandler handler = this.ColumnChanged;
				if (handler != null)
				{
					handler(this, new ComputerOSTypesEventArgs(column, value));
				}
				
				// Only raised when events are not suppressed, so suppressed edits never reach the
				// parent collection.
				this.OnEntityChanged();
			}
		}
		#endregion
		
		#region Properties
		
			
		///<summary>
		///	Holds the value of column 'os_OSTypeID'
		///<summary>
		[Description("")]		
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(true, false, false)]
		public virtual System.Int32 Os_OSTypeID
		{
			get
			{
				return this.entityData.Os_OSTypeID;
			}
			set
			{
				// Setting the same value is a no-op: no events, no state change.
				if(this.entityData.Os_OSTypeID == value)
					return;

				// The changing event carries the old value, raised before the field is
				// overwritten.
				OnColumnChanging(ComputerOSTypesColumn.Os_OSTypeID, this.entityData.Os_OSTypeID);
				this.entityData.Os_OSTypeID = value;				
				// Keeps the key object in step; the key's setter writes back here, but the
				// equality check above stops the loop.
				this.EntityId.Os_OSTypeID = value;
				// Added or Deleted states are kept; only an unchanged entity becomes Changed.
				if(this.EntityState == EntityState.Unchanged)
					  this.EntityState = EntityState.Changed;
				OnColumnChanged(ComputerOSTypesColumn.Os_OSTypeID, this.entityData.Os_OSTypeID);
				OnPropertyChanged("Os_OSTypeID");				
			}
		}
		/// <summary>
		/// Privately maintains OriginalOs_OSTypeID property.
		/// </summary>
		/// <remarks>
		/// This property that will be used by the DataRepository when it performs the updates.
		/// Upon updates, EntityPrimaryKeyField value will be transfered to OriginalMyEntityPropertyName.
		/// When end users update the EntityPrimaryKeyField, then the DataRepository will be able to locate the record that should be updated.
		/// </remarks>
		[Browsable(false)]
		public virtual System.Int32 OriginalOs_OSTypeID
		{
			get { return this.entityData.OriginalOs_OSTypeID; }
			set { this.entityData.OriginalOs_OSTypeID = value; }
		}
			
		///<summary>
		///	Holds the value of column 'os_OSTypeStr'
		///<summary>
		[Description("")]		
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, false, 50)]
		public virtual System.String Os_OSTypeStr
		{
			get
			{
				return this.entityData.Os_OSTypeStr;
			}
			set
			{
				// Ordinal string comparison; null and empty count as different values.
				if(this.entityData.Os_OSTypeStr == value)
					return;

				OnColumnChanging(ComputerOSTypesColumn.Os_OSTypeStr, this.entityData.Os_OSTypeStr);
				this.entityData.Os_OSTypeStr = value;				
				if(this.EntityState == EntityState.Unchanged)
					  this.EntityState = EntityState.Changed;
				OnColumnChanged(ComputerOSTypesColumn.Os_OSTypeStr, this.entityData.Os_OSTypeStr);
				OnPropertyChanged("Os_OSTypeStr");				
			}
		}
		
		#endregion
		
		#region Source Filtering Properties
		
		/// <summary>
		/// Returns the table name
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public override string EntityTableName
		{
			get { return "ComputerOSTypes"; }
		}
		
		/// <summary>
		/// Returns Table columns in an array
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public override string[] TableColumns
		{
			get 
			{
				// Database column names, which differ in case from the property names.
				string[] arr = 
				{
					"os_OSTypeID",
						"os_OSTypeStr"
				};
				return arr;
			}
		}
		
		#endregion Source Filtering Properties
		
		#region Children Collections
		
		/// <summary>
		/// Gets or sets the collection of DiscoveryComputers object where ComputerOSTypesOs_OSTypeID
		/// is the primary key column.
		/// </summary>
		/// <remarks>Gets a collection of DiscoveryComputers object where ComputerOSTypesOs_OSTypeID is the primary key column.
		/// Controls who can see this property in the DropDown, set this to BindableSupport.No to hide it from the end user</remarks>
		[Bindable(BindableSupport.Yes)]
		public TList<DiscoveryComputers> DiscoveryComputersCollection
		{
			get { return this.entityData.DiscoveryComputersCollection; }
			set { this.entityData.DiscoveryComputersCollection = value; }
		}

		#endregion Children Collections
		
				
		#region Cancel Event
		/// <summary>
		/// Occurs when CancelEdit is called and inTxn is false.
		/// </summary>
		[field: NonSerialized]
		public event ComputerOSTypesBase.CancelAddNewEventHandler CancelAddNew;
        
		/// <summary>
		/// Raises the CancelAddNew event. 
		/// </summary>            
		public void OnCancelAddNew()
		{
			if (!this.SuppressEntityEvents)
			{
				ComputerOSTypesBase.CancelAddNewEventHandler handler = this.CancelAddNew;
				if (handler != null)
				{
					handler(this, System.EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Represents the method that will handle the CancelAddNew event.
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, System.EventArgs e); 
        #endregion

		///<summary>
		/// Begin, in-place editing.
		///</summary>
		void IEditableObject.BeginEdit()
		{
			if (!this.inTxn)
			{
				// Only the first BeginEdit takes a snapshot, so nested calls from binding keep the
				// original backup.
				this.backupData = this.entityData.Clone() as ComputerOSTypesEntityData;
				this.inTxn = true;
			}
		}
		
		/// <summary>
		/// Discards changes since the last checkpoint.
		/// </summary>
		void IEditableObject.CancelEdit()
		{
			if (this.inTxn)
			{
				// Restores the snapshot taken by BeginEdit, dropping every change made since.
				this.entityData = this.backupData;
				this.backupData = null;
				this.inTxn = false;

				// A row added through binding and then cancelled is taken out of its collection.
				if (this.bindingIsNew)
				{
                    if (this.parentCollection != null)
                    {
						this.parentCollection.Remove(this as ComputerOSTypes);
                    }
				}
			}
		}
		
		/// <summary>
		/// Pushes changes since the last BeginEdit or IBindingList.AddNew call into the underlying object.
		/// </summary>
		void IEditableObject.EndEdit()
		{
			if (this.inTxn)
			{
				this.backupData = null;
				
				// State only moves when the edit actually changed something.
				if (this.IsDirty)
				{
					if (this.bindingIsNew)
					{
						this.EntityState = EntityState.Added;
                        this.bindingIsNew = false;
					}
					else if(this.EntityState == EntityState.Unchanged)
						this.EntityState = EntityState.Changed;
				}
				
				// Cleared even when nothing changed, so a later cancel will not remove the row.
				this.bindingIsNew = false;
				this.inTxn = false;
			}
		}

		#region ParentCollection
		/// <summary>
		/// Gets or sets the collection that this entity belongs
		/// to if its part of a collection.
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
				this.parentCollection = value as TList<ComputerOSTypes>;
			}
		}
		
		private void OnEntityChanged()
		{
			// if we are in the middle of a BeginEdit/EndEdit block, suppressed, or not in a collection, return
			if (this.SuppressEntityEvents || this.inTxn || this.parentCollection == null)
				return;
		
			this.parentCollection.EntityChanged(this as ComputerOSTypes);
		}
		#endregion
		
		#region Changed and CancelChanges Members
		/// <summary>
		/// Cancels entity changes 
		/// </summary>
		public override void CancelChanges()
		{
			(this as IEditableObject).CancelEdit();
			// Before AcceptChanges has run there is no original snapshot, so the data is kept.
			if (this._originalData == null)
				return;
			this.entityData = null;
			this.entityData = this._originalData.Clone() as ComputerOSTypesEntityData;
		}
		
		/// <summary>
		/// Sets the IsDirty property to False.
		/// </summary>
		/// <remarks>
		/// You use this method after changes to the underlying data source have been saved to 
		/// indicate that the BusinessEntity have not been changed since that time.
		///</remarks>
		public override void AcceptChanges()
		{
			base.AcceptChanges();
			this._originalData = null;
			// The snapshot becomes the baseline for IsPropertyChanged, HasDataChanged and
			// CancelChanges.
			this._originalData = this.entityData.Clone() as ComputerOSTypesEntityData;
		}
		#endregion
		
		#region IsPropertyChanged
		/// <summary>
		/// Returns whether the current column value is changed
		/// </summary>
		public bool IsPropertyChanged(ComputerOSTypesColumn column)
		{		
			switch(column)
			{		
				case ComputerOSTypesColumn.Os_OSTypeID:
					// Both change checks need a prior AcceptChanges; before it the original
					// snapshot is null.
					return !(this.entityData.Os_OSTypeID == _originalData.Os_OSTypeID);
				case ComputerOSTypesColumn.Os_OSTypeStr:
					return this.entityData.Os_OSTypeStr != _originalData.Os_OSTypeStr;
				default:
					return false;
			}
		}
		#endregion
				
		#region HasDataChanged Method
		/// <summary>
		/// Returns true if the any column value in entity is changed
		/// </summary>
		public bool HasDataChanged()
		{	
			
if (false
	|| !(this.entityData.Os_OSTypeID == _originalData.Os_OSTypeID)	|| this.entityData.Os_OSTypeStr != _originalData.Os_OSTypeStr			)
				return true;
			else
				return false;
		}
		#endregion
		
		#region ICloneable Members
		

		/// <summary>
		/// Creates a new <see cref="ComputerOSTypes"/> object that is a copy of the current instance.
		/// </summary>
		/// <returns>A new <see cref="ComputerOSTypes"/> object that is a copy of this instance.</returns>
		public virtual ComputerOSTypes Copy()
		{
			ComputerOSTypes newComputerOSTypes = new ComputerOSTypes();
			newComputerOSTypes.Os_OSTypeID = this.Os_OSTypeID;			
			newComputerOSTypes.OriginalOs_OSTypeID = this.OriginalOs_OSTypeID;
			newComputerOSTypes.Os_OSTypeStr = this.Os_OSTypeStr;
			
			// Marks the copy as unchanged with the copied values as its baseline.
			newComputerOSTypes.AcceptChanges();
			return newComputerOSTypes;
		}

		///<summary>
		///Copy for implementing Icloneable interface
		///</summary>
		public object Clone()
		{
			return Copy();
		}
		
		/// <summary>
		/// Returns a copy of the input object.
		/// </summary>
		/// <param name="x">the actual object to copy.</param>
		public static Object MakeCopyOf(Object x)
		{
			if(x is System.ICloneable)
				return ((System.ICloneable)x).Clone();
			else
				throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}
		
		/// <summary>
		/// Returns a Deep Copy of the entity.
		/// </summary>
		public virtual ComputerOSTypes DeepCopy()
		{
			return EntityHelper.Clone<ComputerOSTypes>(this as ComputerOSTypes);
		}

		#endregion
		
		#region Extended Properties
		
		/// <summary>
		/// Method allows you to compare all values from one object to another.
		/// </summary>
		/// <param name="toObject">The object to compare to?</param>
		/// <returns>True if the objects are the same, False otherwise.</returns>
		public virtual bool CompareSettings(ComputerOSTypesBase toObject)
		{
			if (toObject == null)
				return false;

			// Compares field values only, not state or children.
			return Equals(this, toObject);
		}
		
		/// <summary>
		/// Static Compare method to allow you to check if two objects are equal.
		/// </summary>
		/// <param name="Object1">Instance of a EntityBase object.</param>
		/// <param name="Object2">Instance of a EntityBase object.</param>
		/// <returns>boolean</returns>
		public static bool Equals(Obrefen.CWW.DiscoveryDb.Entities.ComputerOSTypesBase Object1, 
			Obrefen.CWW.DiscoveryDb.Entities.ComputerOSTypesBase Object2)
		{
			if (Object1 == null && Object2 == null) return true;
			// Exactly one side null means unequal.
			if ((Object1 == null) ^ (Object2 == null)) return false;

			bool equal = true;
			
			
			if (Object1.Os_OSTypeID != Object2.Os_OSTypeID)
				equal = false;

			
			if (Object1.Os_OSTypeStr != Object2.Os_OSTypeStr)
				equal = false;
			
			return equal;
		}
		#endregion
		
		#region IComponent Members
		/// <summary>
		/// Gets or sets the site of the component.
		/// </summary>
		/// <value>
		/// An ISite value that represents the component's site.
		/// </value>
		[Browsable(false), XmlIgnore, SoapIgnore]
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
		#endregion

		#region IDisposable Members

		/// <summary>
		/// Occurs when the component is disposed by a call to the <see cref="Dispose()"/> method.
		/// </summary>
		[field: NonSerialized]
		public event System.EventHandler Disposed;

		/// <summary>
		/// Performs application-defined tasks associated with freeing, 
		/// releasing, or resetting unmanaged resources.
		/// </summary>
		public void Dispose()
		{
			if (this.parentCollection != null)
			{
				this.parentCollection = null;
			}
			
			this.Dispose(true);
			
			// Take yourself off the Finalization queue 
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Releases the unmanaged resources used and optionally releases the managed resources.
		/// </summary>
		/// <remarks>
		/// This method is called by the public <see cref="Dispose()"/> method.
		/// <b>Dispose()</b> invokes the protected <b>Dispose(Boolean)</b> method with the <i>disposing</i> 
		/// parameter set to <b>true</b>.
		/// </remarks>
		/// <param name="disposing">
		/// <b>true</b> to release both managed and unmanaged resources; <b>false</b> to release only unmanaged resources.
		/// </param>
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

		#region EntityId Property

		/// <summary>
		/// Gets or sets the tracking key of the business entity.
		/// </summary>
		/// <value>Object that represents the primary keys.</value>
		[XmlIgnore]
		public ComputerOSTypesKey EntityId
		{
			get
			{
				// Created lazily from the current id, so it reflects the id at first access.
				if (_entityId == null)
				{
					_entityId = new ComputerOSTypesKey(this);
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
		#endregion     
		
		#region Misc
		/// <summary>
		/// Gets or sets the tracking key of the business entity.
		/// </summary>
		/// <value>Value that represents the tracking key.</value>
		[XmlIgnore]
		public override string EntityTrackingKey
		{
			get
			{
				if (this.entityTrackingKey == null)
				{
					// Built once; changing the id later does not change the tracking key. Example:
					// id 7 gives "ComputerOSTypes7".
					this.entityTrackingKey = "ComputerOSTypes" +
						this.Os_OSTypeID.ToString();
				}
				return this.entityTrackingKey; 
			}
			set
			{
				// Null is ignored, so the key can never be reset to rebuild from the id.
				if( value !=  null )
				{
					this.entityTrackingKey = value;
				}
			}
		}
		
		/// <summary>
        /// Returns the aggregate values of the entity
        /// as a String.
        /// </summary>
        public override string ToString()
        {
        
			// Invariant culture keeps the numbers the same whatever the thread's culture.
			return string.Format(CultureInfo.InvariantCulture, "{3}{2}- Os_OSTypeID: {0}{2}- Os_OSTypeStr: {1}{2}", this.Os_OSTypeID, this.Os_OSTypeStr, Environment.NewLine,  this.GetType());}

		#endregion

		/// <summary>
		/// Generates the entity validation rules.
		/// </summary>
		protected override void AddValidationRules()
		{		
			this.ValidationRules.AddRule(CommonRules.NotNull, "Os_OSTypeStr");
			// Matches the 50-character length given to the column's data-object attribute.
			this.ValidationRules.AddRule(CommonRules.StringMaxLength,
				new CommonRules.MaxLengthRuleArgs("Os_OSTypeStr", 50));
		}
		#region ComputerOSTypesEntityData class

		/// <summary>
		/// Strongly Typed ComputerOSTypesEntityData class.
		/// </summary>		
		[Serializable]			
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class ComputerOSTypesEntityData : System.ICloneable	
		{			
			#region Variables
			public System.Int32 Os_OSTypeID;

			public System.Int32 OriginalOs_OSTypeID;
			/// <summary>
			/// Starts empty rather than null so a new entity passes the not-null rule.
			/// </summary>
			public System.String Os_OSTypeStr = string.Empty;

			#region DiscoveryComputersCollection
			private TList<DiscoveryComputers> discoveryComputersCo_OSTypeID;
			#endregion

			#endregion
			#region Clone Method

			public object Clone()
			{
				// The child collection is shared, so restoring a backup keeps the collection that
				// was loaded when the backup was taken.
				ComputerOSTypesEntityData _tmp = new ComputerOSTypesEntityData();				
				_tmp.Os_OSTypeID = this.Os_OSTypeID;
				_tmp.OriginalOs_OSTypeID = this.OriginalOs_OSTypeID;
				_tmp.Os_OSTypeStr = this.Os_OSTypeStr;
				_tmp.discoveryComputersCo_OSTypeID = this.discoveryComputersCo_OSTypeID;
				return _tmp;
			}
			
			#endregion Clone Method
			#region Properties
			#region DiscoveryComputersCollection
			public TList<DiscoveryComputers> DiscoveryComputersCollection
			{
				get
				{
					if (this.discoveryComputersCo_OSTypeID == null)
					{
						// Created on first read, so the getter never returns null.
						this.discoveryComputersCo_OSTypeID = new TList<DiscoveryComputers>();
					}
					return this.discoveryComputersCo_OSTypeID;
				}
				set{ this.discoveryComputersCo_OSTypeID = value;}
			}
			#endregion
			#endregion Properties
		}
		#endregion ComputerOSTypesEntityData class
	} // End BusinessEntity Class
} // End namespace
