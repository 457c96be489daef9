using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Xml.Serialization;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Entities.Validation; // Business rule validation support

// This will be the location for the PrtMarkerColorantTableBase class
namespace Obrefen.CWW.DiscoveryDb.Entities
{
	#region PrtMarkerColorantTableBase Class

	/// <summary>
	/// Encapsulates the 'PrtMarkerColorantTable' table
	/// </summary>
	[Serializable]
	[DataObject]
	[CLSCompliant(true)]
	public abstract class PrtMarkerColorantTableBase : EntityBase, IEntityId<PrtMarkerColorantTableKey>, IEntity, System.IComparable, System.ICloneable, System.ComponentModel.IEditableObject, System.ComponentModel.IComponent, System.IDisposable, System.ComponentModel.INotifyPropertyChanged
	{
		#region Variable Declarations

		/// <summary>
		/// Live field values; every property getter and setter reads or writes this instance, and
		/// edits and cancels swap it wholesale.
		/// </summary>
		private PrtMarkerColorantTableEntityData entityData;
		/// <summary>
		/// Snapshot taken by AcceptChanges; IsPropertyChanged and HasDataChanged compare against it,
		/// so it must be set before they run. CancelChanges restores from it once it is set.
		/// </summary>
		private PrtMarkerColorantTableEntityData _originalData;
		/// <summary>
		/// Copy made by BeginEdit; non-null only while an edit session is open.
		/// </summary>
		private PrtMarkerColorantTableEntityData backupData;
		private string entityTrackingKey;
		[NonSerialized]
		private TList<PrtMarkerColorantTable> parentCollection;
		/// <summary>
		/// True between BeginEdit and EndEdit/CancelEdit; while set, OnEntityChanged does not
		/// notify the parent collection.
		/// </summary>
		private bool inTxn = false;
		private DiscoveryData _discoveryDataFKSource;

		#endregion

		#region Events

		/// <summary>
		/// Raised before a column value is changed.
		/// </summary>
		[field: NonSerialized]
		public event PrtMarkerColorantTableEventHandler ColumnChanging;

		/// <summary>
		/// Raised after a column value has been changed.
		/// </summary>
		[field: NonSerialized]
		public event PrtMarkerColorantTableEventHandler ColumnChanged;

		#endregion

		#region Constructors

		///<summary>
		/// Creates a new <see cref="PrtMarkerColorantTableBase"/> instance.
		///</summary>
		public PrtMarkerColorantTableBase()
		{
			entityData = new PrtMarkerColorantTableEntityData();
			backupData = null;
		}

		///<summary>
		/// Creates a new <see cref="PrtMarkerColorantTableBase"/> instance.
		///</summary>
		public PrtMarkerColorantTableBase(int prtMarkerColorantTableDiscoveryDataFK, int prtMarkerColorantTablePrtMarkerColorantIndex, string prtMarkerColorantTablePrtMarkerColorantValue)
		{
			entityData = new PrtMarkerColorantTableEntityData();
			backupData = null;
			this.DiscoveryDataFK = prtMarkerColorantTableDiscoveryDataFK;
			this.PrtMarkerColorantIndex = prtMarkerColorantTablePrtMarkerColorantIndex;
			this.PrtMarkerColorantValue = prtMarkerColorantTablePrtMarkerColorantValue;
		}

		/// <summary>
		/// Creates a new object with the specified initial value.
		/// </summary>
		public static PrtMarkerColorantTable CreatePrtMarkerColorantTable(int prtMarkerColorantTableDiscoveryDataFK, int prtMarkerColorantTablePrtMarkerColorantIndex, string prtMarkerColorantTablePrtMarkerColorantValue)
		{
			PrtMarkerColorantTable newPrtMarkerColorantTable = new PrtMarkerColorantTable();
			newPrtMarkerColorantTable.DiscoveryDataFK = prtMarkerColorantTableDiscoveryDataFK;
			newPrtMarkerColorantTable.PrtMarkerColorantIndex = prtMarkerColorantTablePrtMarkerColorantIndex;
			newPrtMarkerColorantTable.PrtMarkerColorantValue = prtMarkerColorantTablePrtMarkerColorantValue;
			return newPrtMarkerColorantTable;
		}

		#endregion // End of Default ( Empty ) Class Constructor
		
		#region OnChanged Methods
		
		/// <summary>
		///	This method is called before specified column value is going to be changed
		/// </summary>
		/// <param name="column">column enum value</param>
		public void OnColumnChanging(PrtMarkerColorantTableColumn column)
		{
			OnColumnChanging(column, null);
		}
		
		/// <summary>
		///	This method is called when specified column value has been changed
		/// </summary>
		/// <param name="column">column enum value</param>
		public void OnColumnChanged(PrtMarkerColorantTableColumn column)
		{
			OnColumnChanged(column, null);
		}
		
		/// <summary>
		///	This method is called before specified column value is going to be changed
		/// </summary>
		/// <param name="column">column enum value</param>
		/// <param name="value">column value</param>
		public void OnColumnChanging(PrtMarkerColorantTableColumn column, object value)
		{
			// Update the Entity tracking key if key columns have changed
			if (this.IsEntityTracked && this.EntityState != EntityState.Added && !EntityManager.TrackChangedEntities)
			{
				// A tracked entity's key is built from PrimKey, so tracking is dropped before a
				// column changes rather than left under a stale key; added entities keep theirs.
				EntityManager.StopTracking(this.EntityTrackingKey);
			}

			// Notify listener(s) that the value is being changed
			if (!SuppressEntityEvents)
			{
				// Copied to a local so a handler removed on another thread between the null check
				// and the call cannot cause a null dereference.
				PrtMarkerColorantTableEventHandler handler = this.ColumnChanging;
				if ( handler != null )
				{
					handler(this, new PrtMarkerColorantTableEventArgs(column, value));
				}
			}
		}
		
		/// <summary>
		///	This method is called after specified column value has been changed
		/// </summary>
		/// <param name="column">column enum value</param>
		/// <param name="value">column value</param>
		public void OnColumnChanged(PrtMarkerColorantTableColumn column, object value)
		{
			// Notify listener(s) that the value has been changed
			if (!SuppressEntityEvents)
			{
				PrtMarkerColorantTableEventHandler handler = this.ColumnChanged;
				if ( handler != null )
				{
					handler(this, new PrtMarkerColorantTableEventArgs(column, value));
				}

				// The parent collection is told only after the ColumnChanged handlers have run,
				// and only when events are not suppressed.
				this.OnEntityChanged();
			}

		} //End of event
		
		#endregion
	
	
		#region Public - Properties

		[ReadOnly(false)]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(true, true, false)]
		public virtual int PrimKey
		{
			get { return entityData.PrimKey; }
			set
			{
				// Assigning the current value returns early, so no events fire and the state does
				// not become Changed.
				if (entityData.PrimKey == value)
					return;

				OnColumnChanging(PrtMarkerColorantTableColumn.PrimKey, entityData.PrimKey);
				entityData.PrimKey = value;
				// Keeps the key object in step with the field; reading EntityId creates the key on
				// first use.
				EntityId.PrimKey = value;
				// Added and Deleted states are kept; only Unchanged moves to Changed.
				if (EntityState == EntityState.Unchanged)
				{
					EntityState = EntityState.Changed;
				}
				OnColumnChanged(PrtMarkerColorantTableColumn.PrimKey, entityData.PrimKey);
				OnPropertyChanged("PrimKey");
			}
		}
		/// <summary>
		/// Discovery Data Record this is a foreign key to.
		/// </summary>
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, false)]
		public virtual int DiscoveryDataFK
		{
			get { return entityData.DiscoveryDataFK; }
			set
			{
				if (entityData.DiscoveryDataFK == value)
					return;

				OnColumnChanging(PrtMarkerColorantTableColumn.DiscoveryDataFK, entityData.DiscoveryDataFK);
				entityData.DiscoveryDataFK = value;
				if (EntityState == EntityState.Unchanged)
				{
					EntityState = EntityState.Changed;
				}
				OnColumnChanged(PrtMarkerColorantTableColumn.DiscoveryDataFK, entityData.DiscoveryDataFK);
				OnPropertyChanged("DiscoveryDataFK");
			}
		}
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, false)]
		public virtual int PrtMarkerColorantIndex
		{
			get { return entityData.PrtMarkerColorantIndex; }
			set
			{
				if (entityData.PrtMarkerColorantIndex == value)
					return;

				OnColumnChanging(PrtMarkerColorantTableColumn.PrtMarkerColorantIndex, entityData.PrtMarkerColorantIndex);
				entityData.PrtMarkerColorantIndex = value;
				if (EntityState == EntityState.Unchanged)
				{
					EntityState = EntityState.Changed;
				}
				OnColumnChanged(PrtMarkerColorantTableColumn.PrtMarkerColorantIndex, entityData.PrtMarkerColorantIndex);
				OnPropertyChanged("PrtMarkerColorantIndex");
			}
		}
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, false, 255)]
		public virtual string PrtMarkerColorantValue
		{
			get { return entityData.PrtMarkerColorantValue; }
			set
			{
				// String compare by value; null and "" count as different, so switching between
				// them marks the entity changed.
				if (entityData.PrtMarkerColorantValue == value)
					return;

				OnColumnChanging(PrtMarkerColorantTableColumn.PrtMarkerColorantValue, entityData.PrtMarkerColorantValue);
				entityData.PrtMarkerColorantValue = value;
				if (EntityState == EntityState.Unchanged)
				{
					EntityState = EntityState.Changed;
				}
				OnColumnChanged(PrtMarkerColorantTableColumn.PrtMarkerColorantValue, entityData.PrtMarkerColorantValue);
				OnPropertyChanged("PrtMarkerColorantValue");
			}
		}
		#endregion
	
		#region Source Properties

		/// <summary>
		/// Get the <see cref="DiscoveryData"/> entity based on the DiscoveryDataFK relationship
		/// </summary>
		[XmlIgnore]
		[Browsable(false)]
		[Bindable(BindableSupport.Yes)]
		public virtual DiscoveryData DiscoveryDataFKSource
		{
			get
			{
				return _discoveryDataFKSource;
			}
			set { _discoveryDataFKSource = value; }
		}
		
		#endregion

		#region Public - Methods and Aux Properties
		
		/// <summary>
		/// Gets the name of the entity type. For collections, this is the name of the underlying type.
		/// </summary>
		[XmlIgnore]
		[Browsable(false)]
		public override string EntityTableName
		{
			get { return "PrtMarkerColorantTable"; }
		}
		
		/// <summary>
		/// Gets an ordered list of the columns in the entity
		/// </summary>
		[XmlIgnore]
		[Browsable(false)]
		public override string[] TableColumns
		{
			get
			{
				return new string[] { 
					"PrimKey", 
					"DiscoveryDataFK", 
					"PrtMarkerColorantIndex", 
					"PrtMarkerColorantValue"
				};
			}
		}
		
		/// <summary>
		/// Handler for the CancelAddNew event.
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, System.EventArgs e);

		[field: NonSerialized]
		public event CancelAddNewEventHandler CancelAddNew;

		public void OnCancelAddNew()
		{
			// notify the collection that this entities changes need to be cancelled
			if (!SuppressEntityEvents)
			{
				CancelAddNewEventHandler handler = CancelAddNew;
				if (handler != null)
				{
					handler(this, System.EventArgs.Empty);
				}
			}
		}

		#region IEditableObject members
		
		/// <summary>
		/// Nested BeginEdit calls are ignored, so the backup always holds the values from the first
		/// call.
		/// </summary>
		void System.ComponentModel.IEditableObject.BeginEdit()
		{
			if (!inTxn)
			{
				backupData = entityData.Clone() as PrtMarkerColorantTableEntityData;
				inTxn = true;
			}
		}

		void System.ComponentModel.IEditableObject.CancelEdit()
		{
			if (inTxn)
			{
				// Restores the data saved by BeginEdit without raising column or property events.
				this.entityData = backupData;
				backupData = null;
				inTxn = false;
				// A row added through binding that is cancelled is removed from its collection
				// rather than left behind.
				if (bindingIsNew && parentCollection != null)
				{
					parentCollection.Remove(this as PrtMarkerColorantTable);
				}
			}
		}

		void System.ComponentModel.IEditableObject.EndEdit()
		{
			if (inTxn)
			{
				backupData = null;

				// An edit session that changed nothing leaves the state as it was.
				if (IsDirty)
				{
					if (bindingIsNew)
					{
						EntityState = EntityState.Added;
						bindingIsNew = false;
					}
					else
					{
						if (EntityState == EntityState.Unchanged)
						{
							EntityState = EntityState.Changed;
						}
					}
				}
				// Cleared even when nothing changed, so a later CancelEdit cannot remove a row
				// that was already committed.
				bindingIsNew = false; //For the case where endedit is called multiple times in a row
				inTxn = false;
			}
		}
		
		/// <summary>
		/// Parent collection object
		/// </summary>
		[XmlIgnore]
		[Browsable(false)]
		public override object ParentCollection
		{
			get { return parentCollection; }
			// Any object that is not a TList of this type results in null here, which silences
			// collection notifications.
			set { parentCollection = value as TList<PrtMarkerColorantTable>; }
		}
		
		/// <summary>
		/// If the entity is in an ITransactionManager instance, calls EntityChanged for that instance.
		/// </summary>
		private void OnEntityChanged()
		{
			if (!SuppressEntityEvents && !inTxn && parentCollection != null)
			{
				// Lets the owning collection react to a committed change; skipped during an edit
				// session so it runs once on commit.
				parentCollection.EntityChanged(this as PrtMarkerColorantTable);
			}
		}

		#endregion

		/// <summary>
		/// Reverts all changes made since the last <see cref="AcceptChanges"></see> call.
		/// </summary>
		public override void CancelChanges()
		{
			(this as IEditableObject).CancelEdit();

			if (_originalData == null)
				return;
			this.entityData = null;
			// Without a snapshot from AcceptChanges only the edit session above is cancelled.
			entityData = _originalData.Clone() as PrtMarkerColorantTableEntityData;
		}
		
		/// <summary>
		/// Resets tracked changes.
		/// </summary>
		public override void AcceptChanges()
		{
			base.AcceptChanges();
			this._originalData = null;
			// Stores a copy, not a reference, so later edits to entityData do not change the
			// snapshot.
			this._originalData = entityData.Clone() as PrtMarkerColorantTableEntityData;
		}

		/// <summary>
		/// Determines whether the specified property has changed.
		/// </summary>
		public bool IsPropertyChanged(PrtMarkerColorantTableColumn column)
		{
			switch (column)
			{
				case PrtMarkerColorantTableColumn.PrimKey:
					return entityData.PrimKey != _originalData.PrimKey;
				case PrtMarkerColorantTableColumn.DiscoveryDataFK:
					return entityData.DiscoveryDataFK != _originalData.DiscoveryDataFK;
				case PrtMarkerColorantTableColumn.PrtMarkerColorantIndex:
					return entityData.PrtMarkerColorantIndex != _originalData.PrtMarkerColorantIndex;
				case PrtMarkerColorantTableColumn.PrtMarkerColorantValue:
					return entityData.PrtMarkerColorantValue != _originalData.PrtMarkerColorantValue;
			}
			// A column value that has no case here is reported as unchanged.
			return false;
		}

		/// <summary>
		/// Determines whether data has changed.
		/// </summary>
		public bool HasDataChanged()
		{
			bool retval = false;
			// Object.Equals compares the boxed ints by value, and strings by content.
			retval = Object.Equals(entityData.PrimKey, _originalData.PrimKey);
				if(retval == false )
				{
					return true;
				}
			retval = Object.Equals(entityData.DiscoveryDataFK, _originalData.DiscoveryDataFK);
				if(retval == false )
				{
					return true;
				}
			retval = Object.Equals(entityData.PrtMarkerColorantIndex, _originalData.PrtMarkerColorantIndex);
				if(retval == false )
				{
					return true;
				}
			retval = Object.Equals(entityData.PrtMarkerColorantValue, _originalData.PrtMarkerColorantValue);
				if(retval == false )
				{
					return true;
				}
			return false;
		}
		
		/// <summary>
		/// Copies the current entity object to a new instance.
		/// </summary>
		public virtual PrtMarkerColorantTable Copy()
		{
			PrtMarkerColorantTable newCopy = new PrtMarkerColorantTable();

			// These setters run the change events on the new copy; the AcceptChanges after them
			// sets the copy's baseline to the copied values.
			newCopy.PrimKey = this.PrimKey;
			newCopy.DiscoveryDataFK = this.DiscoveryDataFK;
			newCopy.PrtMarkerColorantIndex = this.PrtMarkerColorantIndex;
			newCopy.PrtMarkerColorantValue = this.PrtMarkerColorantValue;
			newCopy.AcceptChanges();
			return newCopy;
		}
		
		public object Clone()
		{
			return this.Copy();
		}
		
		/// <summary>
		/// Will make a copy of the passed object as well as all member object implmenting
		/// the ICloneable interface.
		/// </summary>
		public static object MakeCopyOf(System.Object x)
		{
			if (x is ICloneable)
			{
				return ((ICloneable)x).Clone();
			}
			else
			{
				{
					throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");
				}
			}
		}
		
		/// <summary>
		/// Deep copies the current entity object.
		/// </summary>
		public virtual PrtMarkerColorantTable DeepCopy()
		{
			// Unlike Copy, which only sets the four columns, this goes through EntityHelper.
			return EntityHelper.Clone<PrtMarkerColorantTable>(this as PrtMarkerColorantTable);
		}
		
		/// <summary>
		///	Compare current property values with another of the same type.
		/// </summary>
		/// <param name="toObject"></param>
		public virtual bool CompareSettings(PrtMarkerColorantTableBase toObject)
		{
			if(toObject == null)
				return false;
			return Equals(this, toObject);
		}

		public static bool Equals(PrtMarkerColorantTableBase Object1, PrtMarkerColorantTableBase Object2)
		{
			if (Object1 == null && Object2 == null)
				return true;

			// True when exactly one side is null.
			if( (Object1 == null) ^ (Object2 == null) )
				return false;
			bool retVal = true;
			if (!Object.Equals(Object1.PrimKey,Object2.PrimKey))
				retVal = false;
				
			if (!Object.Equals(Object1.DiscoveryDataFK,Object2.DiscoveryDataFK))
				retVal = false;
				
			if (!Object.Equals(Object1.PrtMarkerColorantIndex,Object2.PrtMarkerColorantIndex))
				retVal = false;
				
			if (!Object.Equals(Object1.PrtMarkerColorantValue,Object2.PrtMarkerColorantValue))
				retVal = false;
				
			return retVal;
		}
		
		/// <summary>
		///	Strongly-typed default comparer method. Override if needed.
		/// </summary>
		/// <param name="obj"></param>
		public virtual int CompareTo(object obj)
		{
			PrtMarkerColorantTableBase target = obj as PrtMarkerColorantTableBase;
			// A null or other type sorts as greater, so this instance comes first; otherwise
			// entities sort by PrimKey.
			return target == null ? -1 : this.PrimKey.CompareTo(target.PrimKey);
		}
		#endregion
		
		#region Nested type: PrtMarkerColorantTableEntityData
		
		/// <summary>
		/// This type encapsulates all the data fields for the PrtMarkerColorantTable object.
		/// </summary>
		[Serializable]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class PrtMarkerColorantTableEntityData : ICloneable
		{
			#region Variable Declarations

			public int PrimKey;
			public int DiscoveryDataFK;
			/// <summary>
			/// New records start with index -1 and an empty value, not 0 and null.
			/// </summary>
			public int PrtMarkerColorantIndex = -1;
			public string PrtMarkerColorantValue = "";
			#endregion
			
			#region ICloneable Members
			
			public object Clone()
			{
				// Copies field by field; the string is shared, which is harmless because strings
				// are immutable.
				PrtMarkerColorantTableEntityData _data = new PrtMarkerColorantTableEntityData();

				_data.PrimKey = this.PrimKey;
				_data.DiscoveryDataFK = this.DiscoveryDataFK;
				_data.PrtMarkerColorantIndex = this.PrtMarkerColorantIndex;
				_data.PrtMarkerColorantValue = this.PrtMarkerColorantValue;
				return _data;
			}
			
			#endregion
		}

		#endregion
		
		#region ISite Members
		
		private System.ComponentModel.ISite _site;
		
		[XmlIgnore]
		[SoapIgnore]
		[Browsable(false)]
		public System.ComponentModel.ISite Site { get { return _site; } set { _site = value; } }
		
		#endregion

		#region IComponent Members
		
		[field: NonSerialized]
		public event System.EventHandler Disposed;
		
		#endregion

		#region IDisposable Members

		public void Dispose()
		{
			// The collection is detached before Disposed fires, so handlers see an entity that no
			// longer belongs to it.
			this.parentCollection = null;
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}
		
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				System.EventHandler handler = Disposed;
				if (handler != null)
				{
					handler(this, System.EventArgs.Empty);
				}
			}
		}
		
		#endregion

		#region Entity Id
		
		private PrtMarkerColorantTableKey _entityId;
		
		/// <summary>
		///  Gets or sets the entity 'id' (primary key object). This is used to track added entities.
		/// </summary>
		[XmlIgnore]
		public PrtMarkerColorantTableKey EntityId 
		{ 
			get
			{
				if (_entityId == null)
				{
					// Created on first read and then reused; the key takes PrimKey at that moment.
					_entityId = new PrtMarkerColorantTableKey(this);
				}
				return _entityId; 
			}
			set
			{
				// Links the key back to this entity so that setting the key's PrimKey updates the
				// entity too.
				if (value != null)
				{
					value.Entity = this;
				}
				_entityId = value;
			}
		}
		
		#endregion Entity Id
		
		#region String Helper Methods

		/// <summary>
		/// The unique tracking GUID for this instance
		/// </summary>
		[XmlIgnore]
		public override string EntityTrackingKey
		{
			get
			{
				if (entityTrackingKey == null)
				{
					// Built once and cached; later PrimKey changes do not alter it. For example,
					// PrimKey 7 gives "PrtMarkerColorantTable7".
					entityTrackingKey = "PrtMarkerColorantTable" + this.PrimKey.ToString();
				}
				return entityTrackingKey;
			}
			set
			{
				//Only allow them to set it to a non-null value (only the EntityLocator and other internal code sets it)
				if (value != null)
					this.entityTrackingKey = value;
			}
		}
		
		/// <summary>
		///	Returns a <see cref="String">string</see> that represents the current object.
		/// </summary>
		/// <returns>A <see cref="String">string</see> that represents the current object.</returns>
		public override string ToString()
		{
			// {5} is the runtime type name, and {4} puts a new line after it and after each field.
			return string.Format(System.Globalization.CultureInfo.InvariantCulture, "{5}{4}- PrimKey: {0}{4}- DiscoveryDataFK: {1}{4}- PrtMarkerColorantIndex: {2}{4}- PrtMarkerColorantValue: {3}{4}", this.PrimKey, this.DiscoveryDataFK, this.PrtMarkerColorantIndex, this.PrtMarkerColorantValue, Environment.NewLine, this.GetType());
		}
		#endregion

		#region Source Based Validation Support
		
		/// <summary>
		/// Adds the validation rules.
		/// </summary>
		protected override void AddValidationRules()
		{
			this.ValidationRules.AddRule(CommonRules.NotNull, "PrtMarkerColorantValue");
			// 255 matches the length in the DataObjectField attribute on PrtMarkerColorantValue.
			this.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("PrtMarkerColorantValue", 255));
		}
		
		#endregion
	}//End of class
	#endregion
	/// <summary>
	/// Compares two PrtMarkerColorantTable objects and returns a value indicating whether one is 
	/// less than, equal to, or greater than the other.
	/// </summary>
	/// <remarks>
	/// The default comparer class to use with the collection sorting methods.
	/// </remarks>
	public class PrtMarkerColorantTableComparer : System.Collections.Generic.IComparer<PrtMarkerColorantTable>
	{
		PrtMarkerColorantTableColumn whichComparison;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="PrtMarkerColorantTableComparer"/> class.
		/// </summary>
		public PrtMarkerColorantTableComparer() 
		{
			this.whichComparison = (PrtMarkerColorantTableColumn)Enum.GetValues(typeof(PrtMarkerColorantTableColumn)).GetValue(0);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="PrtMarkerColorantTableComparer"/> class.
		/// </summary>
		/// <param name="column">The column.</param>
		public PrtMarkerColorantTableComparer(PrtMarkerColorantTableColumn column) 
		{
			this.whichComparison = column;
		}
		
		/// <summary>
		/// Compares to PrtMarkerColorantTable objects' properties based on the currently set 
		/// <see cref="WhichComparison" /> property
		/// </summary>
		/// <param name="a">A PrtMarkerColorantTable object to a</param>
		/// <param name="b">A PrtMarkerColorantTable object to b</param>
		/// <returns>true if a is equal to b; otherwise false.</returns>
		public bool CompareSettings(PrtMarkerColorantTable a, PrtMarkerColorantTable b)
		{
			return this.Compare(a, b) == 0;
		}
		
		/// <summary>
		/// Compares to PrtMarkerColorantTable objects' properties based on the currently set 
		/// <see cref="WhichComparison" /> property
		/// </summary>
		/// <returns>A hash code for the current PrtMarkerColorantTable.</returns>
		public int CompareSettings(PrtMarkerColorantTable entity) 
		{
			return entity.GetHashCode();
		}
		
		/// <summary>
		/// Compares two PrtMarkerColorantTable objects' properties based on the currently set 
		/// <see cref="WhichComparison" /> property
		/// </summary>
		/// <param name="a">A PrtMarkerColorantTable object to a</param>
		/// <param name="b">A PrtMarkerColorantTable object to b</param>
		/// <returns>The result of the comparison: 
		/// <para>1 if a is greater than b</para>
		/// <para>0 if a is equal to b, or</para>
		/// <para>-1 if a is less than b</para>
		/// </returns>
		public int Compare(PrtMarkerColorantTable a, PrtMarkerColorantTable b)
		{
			// With the default constructor the column is the enum's first value; compares by the
			// property whose name matches the enum member.
			EntityPropertyComparer c = new EntityPropertyComparer(this.whichComparison.ToString());
			return c.Compare(a, b);
		}		
		
		/// <summary>
		/// Gets or sets which PrtMarkerColorantTable property we will specifically compare.
		/// </summary>
		/// <value>The column.</value>
		public PrtMarkerColorantTableColumn WhichComparison 
		{ 
			get {return this.whichComparison;} 
			set {this.whichComparison = value;}
		}
	}//End of class

	#region PrtMarkerColorantTableKey Class
	 
	/// <summary>
	/// Wraps the unique identifier values for the <c>PrtMarkerColorantTable</c> table.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class PrtMarkerColorantTableKey : EntityKeyBase
	{
		#region Variable Declarations
		private PrtMarkerColorantTableBase _entity;
		private int primKey;
		#endregion Variable Declarations

		#region Constructors
		
		public PrtMarkerColorantTableKey()
		{}
		
		public PrtMarkerColorantTableKey(PrtMarkerColorantTableBase entity)
		{
			this.Entity = entity;
			if (entity != null)
			{
				this.primKey = entity.PrimKey;
			}
		}
		
		public PrtMarkerColorantTableKey(int primKey)
		{
			this.primKey = primKey;	
		}

		#endregion Constructors

		#region Public Properties
		
		/// <summary>
		/// Gets or sets the entity this key belongs to.
		/// </summary>
		public PrtMarkerColorantTableBase Entity
		{
			get { return this._entity; }
			set { this._entity = value; }
		}
		
		public int PrimKey
		{
			get 
			{ 
				return this.primKey; 
			}
			set 
			{
				if (this.Entity != null)
				{
					// Setting the key through its entity runs the entity's change events, and the
					// entity setter writes back into its EntityId.
					this.Entity.PrimKey = value;
				}
				this.primKey = value;
			}
		}

		#endregion Public Properties
		
		#region Source Util Methods
		
		public override void Load(System.Collections.IDictionary values)
		{
			if (values != null)
			{
				// A missing or null entry becomes 0; other values are converted to Int32 and fail
				// if they cannot be.
				this.PrimKey = values["PrimKey"] != null ? (System.Int32)EntityUtil.ChangeType(values["PrimKey"], typeof(System.Int32)) : 0;
			}
		}
		
		/// <summary>
		/// Converts this instance to a Dictionary instance.
		/// </summary>
		public override System.Collections.IDictionary ToDictionary()
		{
			System.Collections.Hashtable values = new System.Collections.Hashtable();
			values.Add("PrimKey", this.PrimKey);
			return values;
		} 
		#endregion

		#region ToString Method

		public override string ToString()
		{
			return string.Format("PrimKey: {0}{1}", this.PrimKey, Environment.NewLine);
		} 

		#endregion ToString Method
	}	
	#endregion PrtMarkerColorantTableKey Class
} // end namespace
