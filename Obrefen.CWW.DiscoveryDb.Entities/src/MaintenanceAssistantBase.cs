using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Collections;
using System.Collections.Generic;
using Obrefen.CWW.DiscoveryDb.Entities.Validation;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// This class represents the base entity class with strong types for the 'MaintenanceAssistant' table in the database.
	/// </summary>
	[Serializable, DataObject(), CLSCompliant(true)]
	public abstract class MaintenanceAssistantBase : 
	 EntityBase, IEntityId<MaintenanceAssistantKey>, IEntity, IComparable, ICloneable, IEditableObject, IComponent, IDisposable, INotifyPropertyChanged
	{		

		#region Events
	
		/// <summary>
		/// Occurs when a property value changes.
		/// </summary>
		[field:NonSerializedAttribute()]
		public event MaintenanceAssistantEventHandler ColumnChanging;

		/// <summary>
		/// Occurs after a property value changes.
		/// </summary>
		[field:NonSerializedAttribute()]
		public event MaintenanceAssistantEventHandler ColumnChanged;
		#endregion
		
		#region Variable Declarations
		
		// the data
		private MaintenanceAssistantEntityData entityData;
		
		// backup data
		private MaintenanceAssistantEntityData _originalData;
		/// <summary>
		/// Holds a snapshot of entityData taken by BeginEdit while a binding edit is open; it is
		/// null outside an edit, and CancelEdit swaps it back in as the live data.
		/// </summary>
		private MaintenanceAssistantEntityData backupData;

		// used in tracking change
		private string entityTrackingKey;
		
		/// <summary>
		/// Indicates the parent collection which this entity belongs to
		/// </summary>
		[NonSerialized]		
		private TList<MaintenanceAssistant> parentCollection;
		/// <summary>
		/// True between BeginEdit and EndEdit or CancelEdit, so a second BeginEdit does not
		/// overwrite the first snapshot and OnEntityChanged holds back collection notification
		/// until the edit ends.
		/// </summary>
		private bool inTxn;

		private DiscoveryData _discoveryDataFKSource;

		private ISite _site;
		#endregion
		
		#region Constructors
		
		/// <summary>
		/// Initializes a new instance of the <see cref="MaintenanceAssistantBase"></see> class.
		/// </summary>
		public MaintenanceAssistantBase()
		{
			entityData = new MaintenanceAssistantEntityData();
			// _originalData stays null until AcceptChanges runs, so IsPropertyChanged and
			// HasDataChanged need AcceptChanges to have been called first.
			backupData = null;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="MaintenanceAssistantBase"/> class.
		/// </summary>
		public MaintenanceAssistantBase(int maintenanceAssistantDiscoveryDataFK, int maintenanceAssistantMaintAssistServiceEnabled, string maintenanceAssistantFaultLogURI, string maintenanceAssistantUsageLogURI)
		{
			entityData = new MaintenanceAssistantEntityData();
			backupData = null;
			
			// These go through the property setters, so each assignment raises the column events
			// and keeps EntityId's key in step with the foreign key value.
			this.DiscoveryDataFK = maintenanceAssistantDiscoveryDataFK;
			this.MaintAssistServiceEnabled = maintenanceAssistantMaintAssistServiceEnabled;
			this.FaultLogURI = maintenanceAssistantFaultLogURI;
			this.UsageLogURI = maintenanceAssistantUsageLogURI;
		}
		
		/// <summary>
		/// Static create instance method
		/// </summary>
		public static MaintenanceAssistant CreateMaintenanceAssistant(int maintenanceAssistantDiscoveryDataFK, int maintenanceAssistantMaintAssistServiceEnabled, string maintenanceAssistantFaultLogURI, string maintenanceAssistantUsageLogURI)
		{
			MaintenanceAssistant newInstance = new MaintenanceAssistant();
			newInstance.DiscoveryDataFK = maintenanceAssistantDiscoveryDataFK;
			newInstance.MaintAssistServiceEnabled = maintenanceAssistantMaintAssistServiceEnabled;
			newInstance.FaultLogURI = maintenanceAssistantFaultLogURI;
			newInstance.UsageLogURI = maintenanceAssistantUsageLogURI;
			
			
			return newInstance;
		}
		
		#endregion Constructors
		
		#region Public Methods
		
		/// <summary>
		/// Called when a column value is about to be changed.
		/// </summary>		
		public void OnColumnChanging(MaintenanceAssistantColumn column)
		{
			OnColumnChanging(column, null );
		}
	

		/// <summary>
		/// Called when a column value has changed.
		/// </summary>
		public void OnColumnChanged(MaintenanceAssistantColumn column)
		{
			OnColumnChanged(column, null );
		}	
		
		/// <summary>
		/// Called when a column value is about to be changed.
		/// </summary>		
		public void OnColumnChanging(MaintenanceAssistantColumn column, object value)
		{
			// remove entity from entity manager if it no longer ties to the orginal database reference
			if(this.IsEntityTracked && this.EntityState != EntityState.Added && !EntityManager.TrackChangedEntities)
			{
				// An entity that is not newly added and is edited while the manager does not track
				// changed entities no longer matches the row it was tracked for, so it is dropped
				// from tracking before the value changes.
				EntityManager.StopTracking(this.EntityTrackingKey);
			}
			
			if (!this.SuppressEntityEvents)
			{
				MaintenanceAssistantEventHandler handler = this.ColumnChanging;
				if( handler != null )
				{
					// Handlers receive the value from before the change, since the setters call
					// this ahead of assigning.
					handler(this, new MaintenanceAssistantEventArgs( column, value ));
				}
			}
			
			
		}
		
		/// <summary>
		/// Called when a column value has changed.
		/// </summary>
		public void OnColumnChanged(MaintenanceAssistantColumn column, object value)
		{
			if (!this.SuppressEntityEvents)
			{
				MaintenanceAssistantEventHandler handler = this.ColumnChanged;
				if( handler != null )
				{
					handler(this, new MaintenanceAssistantEventArgs( column, value ));
				}			
				// The collection is notified only when events are not suppressed, the same
				// condition that gates the column events.
				OnEntityChanged();
			}
		}	
		#endregion
		
		#region Properties
			
		/// <summary>
		/// 
		///	The dev refers to this field as 'MaintenanceAssistant_DiscoveryDataFK'
		/// </summary>
		[Description(""), Bindable(BindableSupport.Yes), DataObjectField(true, false, false)]
		public virtual int DiscoveryDataFK
		{
			get
			{
				return entityData.DiscoveryDataFK;
			}
			
			set
			{
				// An equal value returns early, so no events fire and the entity state is not
				// marked Changed.
				if ( entityData.DiscoveryDataFK == value )
					return;
					
				OnColumnChanging(MaintenanceAssistantColumn.DiscoveryDataFK, entityData.DiscoveryDataFK);
				entityData.DiscoveryDataFK = value;
				// The cached key is updated alongside the field so EntityId keeps matching the
				// entity after the primary key changes.
				EntityId.DiscoveryDataFK = value;
				// Only Unchanged moves to Changed; an Added or Deleted entity keeps its state so
				// it is still saved as an insert or delete.
				if ( this.EntityState == EntityState.Unchanged )
					this.EntityState = EntityState.Changed;
				OnColumnChanged(MaintenanceAssistantColumn.DiscoveryDataFK, entityData.DiscoveryDataFK);
				OnPropertyChanged("DiscoveryDataFK");
			}
		}
			
		/// <summary>
		/// Gets or sets the original value of the 'DiscoveryDataFK' column as a int.
		/// </summary>
		/// <value>This property does not have an associated column in the database.</value>
		/// <remarks>This property is useful when saving an entity to update the PK value.</remarks>
		[Browsable(false)]
		public virtual int OriginalDiscoveryDataFK
		{
			get
			{
				return this.entityData.OriginalDiscoveryDataFK;
			}
			set
			{
				entityData.OriginalDiscoveryDataFK = value;
			}
		}

		/// <summary>
		/// 
		///	The dev refers to this field as 'MaintenanceAssistant_MaintAssistServiceEnabled'
		/// </summary>
		[Description(""), Bindable(BindableSupport.Yes), DataObjectField(false, false, false)]
		public virtual int MaintAssistServiceEnabled
		{
			get
			{
				return entityData.MaintAssistServiceEnabled;
			}
			
			set
			{
				if ( entityData.MaintAssistServiceEnabled == value )
					return;
					
				OnColumnChanging(MaintenanceAssistantColumn.MaintAssistServiceEnabled, entityData.MaintAssistServiceEnabled);
				entityData.MaintAssistServiceEnabled = value;
				if ( this.EntityState == EntityState.Unchanged )
					this.EntityState = EntityState.Changed;
				OnColumnChanged(MaintenanceAssistantColumn.MaintAssistServiceEnabled, entityData.MaintAssistServiceEnabled);
				OnPropertyChanged("MaintAssistServiceEnabled");
			}
		}
			
		/// <summary>
		/// 
		///	The dev refers to this field as 'MaintenanceAssistant_FaultLogURI'
		/// </summary>
		[Description(""), Bindable(BindableSupport.Yes), DataObjectField(false, false, false, 255)]
		public virtual string FaultLogURI
		{
			get
			{
				return entityData.FaultLogURI;
			}
			
			set
			{
				// This is an ordinal string comparison, so a change in letter case counts as a
				// change, and null differs from an empty string.
				if ( entityData.FaultLogURI == value )
					return;
					
				OnColumnChanging(MaintenanceAssistantColumn.FaultLogURI, entityData.FaultLogURI);
				entityData.FaultLogURI = value;
				if ( this.EntityState == EntityState.Unchanged )
					this.EntityState = EntityState.Changed;
				OnColumnChanged(MaintenanceAssistantColumn.FaultLogURI, entityData.FaultLogURI);
				OnPropertyChanged("FaultLogURI");
			}
		}
			
		/// <summary>
		/// 
		///	The dev refers to this field as 'MaintenanceAssistant_UsageLogURI'
		/// </summary>
		[Description(""), Bindable(BindableSupport.Yes), DataObjectField(false, false, false, 255)]
		public virtual string UsageLogURI
		{
			get
			{
				return entityData.UsageLogURI;
			}
			
			set
			{
				if ( entityData.UsageLogURI == value )
					return;
					
				OnColumnChanging(MaintenanceAssistantColumn.UsageLogURI, entityData.UsageLogURI);
				entityData.UsageLogURI = value;
				if ( this.EntityState == EntityState.Unchanged )
					this.EntityState = EntityState.Changed;
				OnColumnChanged(MaintenanceAssistantColumn.UsageLogURI, entityData.UsageLogURI);
				OnPropertyChanged("UsageLogURI");
			}
		}
		
		/// <summary>
		///  This Property holds the referenced <see cref="DiscoveryData"/> entity.
		/// </summary>
		[XmlIgnore, Browsable(false), Bindable(BindableSupport.Yes)]
		public virtual DiscoveryData DiscoveryDataFKSource
		{
			get{ return this._discoveryDataFKSource; }
			set{ this._discoveryDataFKSource = value; }
		}
		
				
		/// <summary>
		/// Gets the name of the underlying database table.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public override string EntityTableName
		{
			get
			{
				return "MaintenanceAssistant";
			}
		}

		/// <summary>
		/// Gets the name of the underlying database table columns.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public override string[] TableColumns
		{
			get
			{
				return new string[]{"DiscoveryDataFK", "MaintAssistServiceEnabled", "FaultLogURI", "UsageLogURI"};
			}
		}
		#endregion

		#region IEditableObject Members

		/// <summary>
		/// Represents the method that handles the cancellation of a newly added item.
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);

		/// <summary>
		/// Occurs when a new item is added in the underlying collection.
		/// </summary>
		[field:NonSerializedAttribute()]
		public event CancelAddNewEventHandler CancelAddNew;

		/// <summary>
		/// Called when [cancel add new].
		/// </summary>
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
		
		void IEditableObject.BeginEdit()
		{
			if (!inTxn)
			{
				// The snapshot is a separate copy, so setter changes during the edit do not reach
				// backupData.
				this.backupData = entityData.Clone() as MaintenanceAssistantEntityData;
				inTxn = true;
			}
		}

		void IEditableObject.CancelEdit()
		{
			if (inTxn)
			{
				// This restores the data without raising property or column events, so bound views
				// are not told of the rollback.
				this.entityData = this.backupData;
				this.backupData = null;
				inTxn = false;
				
				// check here if this was a new item that was added to the collection 
				// then force it to be removed from it on cancel edit
				if ( this.bindingIsNew )
				{
					if (this.parentCollection != null)
					{
						this.parentCollection.Remove((MaintenanceAssistant)this);
					}
				}
			}
		}

		void IEditableObject.EndEdit()
		{
			if (this.inTxn)
			{
				this.backupData = null;
				// A new row with no dirty changes is not marked Added, but bindingIsNew is still
				// cleared below, so a later cancel will not remove it.
				if (this.IsDirty)
				{
					if (this.bindingIsNew)
					{
						this.EntityState = EntityState.Added;
						this.bindingIsNew = false;
					}
					else
					{
						if (this.EntityState == EntityState.Unchanged)
						{
							this.EntityState = EntityState.Changed;
						}
					}
				}
				this.bindingIsNew = false;
				this.inTxn = false;
			}
		}

		/// <summary>
		/// Only used in binding scenario when a collection is bound to a grid and new
		/// rows are supported.  We need to handle a call to CancelNew where we 
		/// need to remove the item from the collection.
		/// </summary>
		[XmlIgnore, Browsable(false)]
		public override object ParentCollection
		{
			get
			{
				return this.parentCollection;
			}
			set
			{
				this.parentCollection = value as TList<MaintenanceAssistant>;
			}
		}
		
		private void OnEntityChanged()
		{
			// get out of here if entity events are suppressed
			if (this.SuppressEntityEvents)
				return;
 			// While an edit is open the collection is not told of each column change, and EndEdit
 			// does not send a catch-up notification.
 			if ( !this.inTxn && this.parentCollection != null )
 			{
 				this.parentCollection.EntityChanged(this as MaintenanceAssistant);
 			}	
		}

		#endregion
		#region ICloneable Members

		/// <summary>
		/// Cancel all changes to this object and return it to the original state
		/// by using the BackupData and BackupCollections public methods.
		/// </summary>
		public override void CancelChanges()
		{
			((IEditableObject)this).CancelEdit();
			// CancelEdit above is a no-op outside a binding edit; the data is then reset from the
			// AcceptChanges snapshot when one exists, and left as it is otherwise.
			if (_originalData == null)
				return;
			entityData = null;
			// A fresh clone is used so later edits do not alter the snapshot itself.
			entityData = _originalData.Clone() as MaintenanceAssistantEntityData;
		}

		/// <summary>
		/// Accepts all the changes made to this object and resets the database state.
		/// </summary>
		public override void AcceptChanges() 
		{
			base.AcceptChanges();
			// Clone the current data
			_originalData = null;
			// This is a copy, so later property sets never touch _originalData and the comparisons
			// below see only what changed since this call.
			_originalData = entityData.Clone() as MaintenanceAssistantEntityData;
		}

		/// <summary>
		/// Determines whether the specific property has changed.
		/// </summary>
		/// <param name="column">The column.</param>
		/// <returns>
		/// 	<c>true</c> if [is property changed] [the specified column]; otherwise, <c>false</c>.
		/// </returns>
		public bool IsPropertyChanged(MaintenanceAssistantColumn column)
		{		
			switch(column)
			{
				case MaintenanceAssistantColumn.DiscoveryDataFK:
					// This compares with the snapshot from the last AcceptChanges, not with the
					// value before the most recent set, so changing a value and then setting it
					// back reads as unchanged.
					return entityData.DiscoveryDataFK != _originalData.DiscoveryDataFK;
				case MaintenanceAssistantColumn.MaintAssistServiceEnabled:
					return entityData.MaintAssistServiceEnabled != _originalData.MaintAssistServiceEnabled;
				case MaintenanceAssistantColumn.FaultLogURI:
					return entityData.FaultLogURI != _originalData.FaultLogURI;
				case MaintenanceAssistantColumn.UsageLogURI:
					return entityData.UsageLogURI != _originalData.UsageLogURI;
				default: 
					return false;
			}
		}

		/// <summary>
		/// Determines whether this instance has been changed.
		/// </summary>
		/// <returns>
		/// 	<c>true</c> if this instance has data changed; otherwise, <c>false</c>.
		/// </returns>
		public bool HasDataChanged()
		{
			return 
				  !(entityData.DiscoveryDataFK == _originalData.DiscoveryDataFK) || 
				  !(entityData.MaintAssistServiceEnabled == _originalData.MaintAssistServiceEnabled) || 
				  !(entityData.FaultLogURI == _originalData.FaultLogURI) || 
				  !(entityData.UsageLogURI == _originalData.UsageLogURI);
		}
		
		/// <summary>
		/// Define Copy for this instance
		/// </summary>
		/// <returns>A copy of the current instance</returns>
		public virtual MaintenanceAssistant Copy()
		{	
			MaintenanceAssistant copy = new MaintenanceAssistant();
				copy.DiscoveryDataFK = this.DiscoveryDataFK;
				// The original key is copied after DiscoveryDataFK because setting DiscoveryDataFK
				// leaves the original value untouched, and the copy should keep the source's value
				// for updating the key.
				copy.OriginalDiscoveryDataFK = this.OriginalDiscoveryDataFK;
				copy.MaintAssistServiceEnabled = this.MaintAssistServiceEnabled;
				copy.FaultLogURI = this.FaultLogURI;
				copy.UsageLogURI = this.UsageLogURI;

			// The copy starts with its current values as its baseline, so HasDataChanged on it is
			// false until it is edited again.
			copy.AcceptChanges();
			return copy;
		}
		
		/// <summary>
		/// Gets a Clone of the current entity.
		/// </summary>
		/// <returns></returns>
		public object Clone()
		{
			return this.Copy();
		}

		/// <summary>
		/// Creates a copy of the specified object through its <see cref="ICloneable"/> implementation.
		/// </summary>
		/// <returns></returns>
		public static object MakeCopyOf(object x)
		{
			if (x is ICloneable)
				return ((ICloneable)x).Clone();
			else
				throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");
			
		}
		
		/// <summary>
		/// Performs a deep copy of the <see cref="MaintenanceAssistant"/>
		/// </summary>
		/// <returns></returns>
		public virtual MaintenanceAssistant DeepCopy()
		{
			return EntityHelper.Clone<MaintenanceAssistant>(this as MaintenanceAssistant);
		}

		#endregion
		#region IComparable Members

		/// <summary>
		/// Compares the current field settings values with the specified entity.
		/// </summary>
		/// <param name="toObject">The object to.</param>
		/// <returns>Result of the comparison logic.</returns>
		public virtual bool CompareSettings(MaintenanceAssistantBase toObject)
		{
			if (toObject == null)
			{
				return false;
			}
			
			// This calls the static two-argument overload below, not object.Equals, so the
			// comparison is field by field and does not depend on reference identity.
			return MaintenanceAssistantBase.Equals(this, toObject);
		}
		
		/// <summary>
		/// Determines if the field settings of the two objects are equal.
		/// </summary>
		/// <param name="Object1">The object1.</param>
		/// <param name="Object2">The object2.</param>
		/// <returns>
		/// 	<c>true</c> if the objects are equal; otherwise, <c>false</c>.
		/// </returns>
		public static bool Equals(MaintenanceAssistantBase Object1, MaintenanceAssistantBase Object2)
		{
			// If both are null, return true
			if (Object1 == null && Object2 == null)
			{
				return  true;
			}
			
			// If only one is null return false since we did not get to enter above block
			if (Object1 == null ^ Object2 == null)
			{
				return false;
			}
			
			bool equal = true;
			
			
			// Every field is checked, with no early return, and equal is true only when all four
			// match.
			if (Object1.DiscoveryDataFK != Object2.DiscoveryDataFK)
			{
				equal = false;			
			}
			
			if (Object1.MaintAssistServiceEnabled != Object2.MaintAssistServiceEnabled)
			{
				equal = false;			
			}
			
			if (Object1.FaultLogURI != Object2.FaultLogURI)
			{
				equal = false;			
			}
			
			if (Object1.UsageLogURI != Object2.UsageLogURI)
			{
				equal = false;			
			}
			
			return equal;
		}

		/// <summary>
		///    Compares the current instance with another object of the same type.
		/// </summary>
		/// <param name="obj">An object to compare with this instance.</param>
		/// <returns>
		///    This method returns an integer that indicates whether the current instance precedes,
		///    follows, or occurs in the same position in the sort order as the object parameter.
		/// </returns>
		/// <exception cref="System.NotImplementedException">all auto generated entities have to overwrite CompareTo method, this is the default behavior</exception>
		public virtual int CompareTo(object obj)
		{
			// all auto generated entities have to overwrite CompareTo method, this is the default behavior
			throw new NotImplementedException();
		}
		#endregion
		#region IComponent Members

		/// <summary>
		///  Gets the site.
		/// </summary>
		/// <value>The site.</value>
		[XmlIgnore, SoapIgnore, Browsable(false)]
		public ISite Site
		{
			get
			{
				return _site;
			}
			set
			{
				_site = value;
			}
		}
		#endregion
		#region IDisposable Members

		/// <summary>
		/// Occurs when the component is disposed by a call to the Dispose() method.
		/// </summary>
		[field:NonSerializedAttribute()]
		public event EventHandler Disposed;

		/// <summary>
		///  Releases all resources used by the Component. 
		/// </summary>
		public void Dispose()
		{
			// The parent link is cleared first, so a handler run by Disposed sees the entity
			// already detached from its collection.
			this.parentCollection = null;
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Releases all resources used by the Component.
		/// </summary>
		/// <param name="disposing"></param>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				EventHandler handler = this.Disposed;
				if (handler != null)
				{
					handler(this, EventArgs.Empty);
				}
			}
		}

		#endregion
		
		#region IEntityId Members
		[XmlIgnore]
		 public MaintenanceAssistantKey EntityId
		 {
			get
			{
				// The key is built lazily from the current DiscoveryDataFK; after that the
				// DiscoveryDataFK setter keeps it in step.
				if ( _entityId == null )
					_entityId = new MaintenanceAssistantKey( this );
				return _entityId;
			}
			set
			{
				// A key that is assigned is bound back to this entity, so a later change to the
				// key's DiscoveryDataFK also sets it here.
				if (value != null)
					value.Entity = this;
					
				_entityId = value;
			}
			
		 }	
		private MaintenanceAssistantKey _entityId;
		#endregion

		#region ITrackingKey Members
		/// <summary>
		/// Gets or sets the entity tracking key.
		/// </summary>
		/// <value>The entity tracking key.</value>
		[XmlIgnore]
		public override string EntityTrackingKey
		{
			get
			{
				if (this.entityTrackingKey == null)
				{
					// The key is cached on first read; a later change to DiscoveryDataFK does not
					// rebuild it. For DiscoveryDataFK 42 it reads "MaintenanceAssistant42".
					entityTrackingKey = "MaintenanceAssistant"
						 + this.DiscoveryDataFK;
				}

				return this.entityTrackingKey;
			}
			set
			{
				// A null assignment is ignored, so once set, the key can never be cleared back to
				// being recomputed.
				if (value != null)
					entityTrackingKey = value;
			}
		}
		#endregion

		#region 	ToString Method
		
		/// <summary>
		/// Returns the field settings, one per line.
		/// </summary>						
		public override string ToString()
		{
			return string.Format(System.Globalization.CultureInfo.InvariantCulture,
				"{5}{4}- DiscoveryDataFK: {0}{4}- MaintAssistServiceEnabled: {1}{4}- FaultLogURI: {2}{4}- UsageLogURI: {3}{4}",
	this.DiscoveryDataFK,
	this.MaintAssistServiceEnabled,
	this.FaultLogURI,
	this.UsageLogURI, 
Environment.NewLine, this.GetType());
		}
		#endregion
		
		#region Validation Rules

		/// <summary>		
		/// Adds validation rules.
		/// </summary>
		protected override void AddValidationRules()
		{ 			
			ValidationRules.AddRule(
				CommonRules.NotNull, 
				"FaultLogURI");
			
			ValidationRules.AddRule(
				CommonRules.StringMaxLength,
				new CommonRules.MaxLengthRuleArgs("FaultLogURI", 255));


			ValidationRules.AddRule(
				CommonRules.NotNull, 
				"UsageLogURI");
			
			ValidationRules.AddRule(
				CommonRules.StringMaxLength,
				new CommonRules.MaxLengthRuleArgs("UsageLogURI", 255));

		}
		#endregion
		
		#region Data Properties
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never), Serializable]
		protected internal class MaintenanceAssistantEntityData : ICloneable
		{
			public int DiscoveryDataFK;
			public int OriginalDiscoveryDataFK;
			/// <summary>
			/// A new entity starts with -1 here, not 0, so a record created without setting this
			/// field keeps that value.
			/// </summary>
			public int MaintAssistServiceEnabled = -1;
			public string FaultLogURI = String.Empty;
			public string UsageLogURI = String.Empty;
			
			#region ICloneable Members
			
			public object Clone()
			{
				MaintenanceAssistantEntityData _tmp = new MaintenanceAssistantEntityData();
				_tmp.DiscoveryDataFK = this.DiscoveryDataFK;
				_tmp.OriginalDiscoveryDataFK = this.OriginalDiscoveryDataFK;
				_tmp.MaintAssistServiceEnabled = this.MaintAssistServiceEnabled;
				_tmp.FaultLogURI = this.FaultLogURI;
				_tmp.UsageLogURI = this.UsageLogURI;
				return _tmp;			
			}
			
			#endregion
		} // end MaintenanceAssistantEntityData
		#endregion
	}
	
	#region MaintenanceAssistantComparer
	/// <summary>
	/// <para>Represents the method that compares two objects of type <see cref="MaintenanceAssistant"/> on specific properties values.</para>
	/// </summary>
	public class MaintenanceAssistantComparer : System.Collections.Generic.IComparer<MaintenanceAssistant>
	{
		private MaintenanceAssistantColumn whichComparison;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="MaintenanceAssistantComparer"/> class.
		/// </summary>
		public MaintenanceAssistantComparer(){ whichComparison = (MaintenanceAssistantColumn)Enum.GetValues(typeof(MaintenanceAssistantColumn)).GetValue(0); }
		
		/// <summary>
		/// Initializes a new instance of the <see cref="MaintenanceAssistantComparer"/> class.
		/// </summary>
		/// <param name="column">Column.</param>
		public MaintenanceAssistantComparer(MaintenanceAssistantColumn column)
		{
			whichComparison = column;
		}
			
			
		/// <summary>
		/// CompareSettings method
		/// </summary>
		public bool CompareSettings(MaintenanceAssistant a, MaintenanceAssistant b)
		{
			return (Compare(a,b) == 0);
		}
		
		/// <summary>
		/// CompareSettings method
		/// </summary>
		public int CompareSettings(MaintenanceAssistant entity)
		{
			// This returns the entity's hash code and does not depend on whichComparison.
			return entity.GetHashCode();
		}
		
		/// <summary>
		/// Compares two objects of type <see cref="MaintenanceAssistant"/> and returns
		/// an indication of their relative values.
		/// </summary>
		/// <param name="a">A <see cref="MaintenanceAssistant"/> to compare.</param>
		///<param name="b">A <see cref="MaintenanceAssistant"/> to compare.</param>
		///<returns>
		/// A signed number indicating the relative values of <em>a</em> and <em>b</em>.
		/// If the return value is less than zero, then <em>a</em> is smaller.  
		/// If the return value is zero, then <em>a</em> and <em>b</em> are equal.
		/// If the return value is greater than zero, then <em>a</em> is larger.
		///</returns>
		public int Compare(MaintenanceAssistant a, MaintenanceAssistant b)
		{
			// The comparison goes by property name through reflection, so the column enum names
			// must match property names; with the parameterless constructor the enum's first
			// defined column is used.
			EntityPropertyComparer s = new EntityPropertyComparer(whichComparison.ToString());
			return s.Compare(a, b);
		}
		
		/// <summary>
		/// Gets or sets the column to use as the comparison point.
		/// </summary>		
		public MaintenanceAssistantColumn WhichComparison
		{
			get
			{				
				return whichComparison; 
			}
			set
			{
				whichComparison = value;
			}
		}
	}
	#endregion
	
	#region MaintenanceAssistantKey
	/// <summary>
	///		Represents the unique identifier or primary key for a <see cref="MaintenanceAssistant"/> object.
	/// </summary>
	[Serializable, CLSCompliant(true)]
	public class MaintenanceAssistantKey : EntityKeyBase
	{	
		#region Private Members
		
		MaintenanceAssistantBase _entity = null;
		private Int32 discoveryDataFK;
		
		#endregion

		#region Constructors
	
		/// <summary>
		/// Initializes a new instance of the <see cref="MaintenanceAssistantKey"/> class.
		/// </summary>
		public MaintenanceAssistantKey()
		{
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="MaintenanceAssistantKey"/> class.
		/// </summary>
		/// <param name="entity">Instance of MaintenanceAssistant.</param>
		public MaintenanceAssistantKey(MaintenanceAssistantBase entity)
		{
			Entity = entity;
			
			if (entity != null)
			{
				this.discoveryDataFK = entity.DiscoveryDataFK;
			}
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="MaintenanceAssistantKey"/> class.
		/// </summary>
		/// <param name="discoveryDataFK">The DiscoveryDataFK key value.</param>
		public MaintenanceAssistantKey(Int32 discoveryDataFK)
		{
			this.discoveryDataFK = discoveryDataFK;
		}
		
		#endregion
		
		public MaintenanceAssistantBase Entity
		{
			get
			{
				return _entity;
			}
			set
			{
				_entity = value;
			}
		}

		#region Public Properties
		
		/// <summary>
		/// 
		///	The dev refers to this field as 'MaintenanceAssistant_DiscoveryDataFK'
		/// </summary>		
		public Int32 DiscoveryDataFK
		{
			get
			{
				return discoveryDataFK;
			}

			set
			{
				// Setting the key writes through to the bound entity, whose setter in turn updates
				// this key through EntityId, and unchanged values return early there.
				if (this.Entity != null)
					this.Entity.DiscoveryDataFK = value;
				
				discoveryDataFK = value;
			}
		}

		#endregion
	
		#region Load Values
			
		/// <summary>
		/// Loads safely typed values into this <see cref="MaintenanceAssistantKey"/> instance from the provided Dictionary object.
		/// </summary>
		/// <param name="values">
		/// Contains a dictionary value with members to be loaded
		/// into a MaintenanceAssistantKey instance.
		/// </param>
		public override void Load(IDictionary values)
		{
			if(values != null)
			{
				// A missing or null entry loads 0; any other value is converted to Int32 and may
				// throw if it cannot be converted.
				this.DiscoveryDataFK = values["DiscoveryDataFK"] != null ? 
					(System.Int32)EntityUtil.ChangeType(values["DiscoveryDataFK"], typeof(System.Int32)) : 0;
			}
		}
		
		#endregion	
		
		#region ToDictionary Method
		
		/// <summary>
		/// Returns a key/value pair collection of the sql columns and values
		/// that can be used to match this entity to a database record
		/// </summary>
		/// <returns>IDictionary collection</returns>
		public override IDictionary ToDictionary()
		{
			Hashtable hashTable = new Hashtable();
			
			hashTable.Add("DiscoveryDataFK", this.DiscoveryDataFK);
			
			return hashTable;
		}

		#endregion
		
		#region 	ToString Method
			
		/// <summary>
		/// Returns the key field settings.
		/// </summary>			
		public override string ToString()
		{
			return string.Format("DiscoveryDataFK: {0}{1}",
				this.DiscoveryDataFK, 
			System.Environment.NewLine);
		}

		#endregion
	}
	#endregion
}
