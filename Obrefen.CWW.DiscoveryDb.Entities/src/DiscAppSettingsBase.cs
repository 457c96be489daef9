using System;
using System.Collections.Generic;
using Obrefen.CWW.DiscoveryDb.Entities;
using System.Globalization;
using System.Xml.Serialization;
using System.ComponentModel;
using Assembly = System.Reflection.Assembly;

namespace Obrefen.CWW.DiscoveryDb.Entities
{	
	///<summary>
	/// An object representation of the 'DISC_APP_SETTINGS' table.
	/// The <see cref="DiscAppSettings"/> class inherits from this object.
	///</summary>
	[Serializable]
	[DataObject]
	[CLSCompliant(true)]
	public abstract class DiscAppSettingsBase : EntityBase, IEntityId<DiscAppSettingsKey>, IEntity, System.ICloneable, IEditableObject, IComponent, IDisposable, INotifyPropertyChanged
	{			
		#region Private Members

		/// <summary>
		/// entityData holds the live values; _originalData is the snapshot from the last
		/// AcceptChanges, and backupData is the snapshot taken by BeginEdit, which stays null
		/// outside a binding edit.
		/// </summary>
		private DiscAppSettingsEntityData entityData;
		private DiscAppSettingsEntityData _originalData;
		private DiscAppSettingsEntityData backupData;
		private string entityTrackingKey;
		[NonSerialized]
		private TList<DiscAppSettings> parentCollection;
		/// <summary>
		/// Set only between BeginEdit and EndEdit or CancelEdit; while it is true, OnEntityChanged
		/// does not notify the parent collection.
		/// </summary>
		private bool inTxn = false;
		private System.ComponentModel.ISite _site = null;
		private DiscAppSettingsKey _entityId;

		#endregion Private Members

		#region Static Factory methods
		
		#region Create Methods

		/// <summary>
		/// 	Creates a new <see cref="DiscAppSettings"/> instance and prepopulates
		///		any Columns that have Default Values set, Identity columns will be set to the next available (primary) key in the database. 
		/// </summary>
		/// <param name="discAppSettingsDa_name"></param>
		///<param name="discAppSettingsDa_value"></param>
		///<param name="discAppSettingsDa_type"></param>
		public static DiscAppSettings CreateDiscAppSettings(System.String discAppSettingsDa_name, System.String discAppSettingsDa_value, System.String discAppSettingsDa_type)
		{		
			// The initializer runs the property setters, so the new object fires column events and
			// its EntityState moves from Unchanged to Changed for each value that differs from the
			// empty-string default.
			return new DiscAppSettings(){ Da_name = discAppSettingsDa_name, Da_value = discAppSettingsDa_value, Da_type = discAppSettingsDa_type };
		}

		#endregion Create Methods

		#endregion

		#region Constructors

		///<summary>
		/// Creates a new <see cref="DiscAppSettingsBase"/> instance.
		///</summary>
		public DiscAppSettingsBase()
		{
			entityData = new DiscAppSettingsEntityData();
			backupData = null;
		}
		
		
		///<summary>
		/// Create A Unique Instance of <see cref="DiscAppSettings"/> class.
		///</summary>	
		/// <param name="discAppSettingsDa_name"></param>		
		public DiscAppSettingsBase(System.String discAppSettingsDa_name, System.String discAppSettingsDa_value, System.String discAppSettingsDa_type)
		{
			entityData = new DiscAppSettingsEntityData();
			backupData = null;
			
			this.Da_name = discAppSettingsDa_name;
			
			this.Da_value = discAppSettingsDa_value;
			
			this.Da_type = discAppSettingsDa_type;
		}

		#endregion Constructors

		#region Events
		[field:NonSerialized]
		public event DiscAppSettingsEventHandler ColumnChanging;
		[field:NonSerialized]
		public event DiscAppSettingsEventHandler ColumnChanged;

		/// <summary>
		/// Passing a null value means handlers cannot tell what the old value was.
		/// </summary>
		public void OnColumnChanging(DiscAppSettingsColumn column)
		{
			OnColumnChanging(column, null);	
		}

		public void OnColumnChanged(DiscAppSettingsColumn column)
		{
			OnColumnChanged(column, null);
		}

		public void OnColumnChanging(DiscAppSettingsColumn column, object value)
		{
		
			// A tracked entity that is not newly added stops being tracked when it is about to
			// change, unless the manager is set to keep tracking changed entities.
			if( this.IsEntityTracked
				&& this.EntityState != Entities.EntityState.Added
				&& !EntityManager.TrackChangedEntities )
			{	
				EntityManager.StopTracking(EntityTrackingKey);
			}

			// SuppressEntityEvents silences the handlers but not the tracking step above.
			if( !SuppressEntityEvents )
			{
				DiscAppSettingsEventHandler handler = this.ColumnChanging;
				if ( handler != null)
				{
					handler(this, new DiscAppSettingsEventArgs(column, value));
				}
			}
		}
			
		public void OnColumnChanged(DiscAppSettingsColumn column, object value)
		{
			if( !SuppressEntityEvents )
			{
				DiscAppSettingsEventHandler handler = this.ColumnChanged;
				if ( handler != null)
				{
					handler(this, new DiscAppSettingsEventArgs(column, value));
				}	
				// Runs inside the suppression check, so suppressed changes never reach the parent
				// collection either.
				OnEntityChanged();		
			}
		}
		
		#endregion
		
		#region Properties
		[ReadOnly(false)]
		[DataObjectField(true, true, false)]	
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		public virtual System.Int32 Da_primKey
		{
			get { return entityData.Da_primKey; }
			
			set
			{
				// An unchanged value returns early, so no events fire and EntityState stays as it
				// was.
				if ( entityData.Da_primKey == value )
					return;//no change
				
				// ColumnChanging receives the old value and ColumnChanged receives the new one,
				// because entityData is updated between the two calls.
				OnColumnChanging(DiscAppSettingsColumn.Da_primKey, entityData.Da_primKey);
				entityData.Da_primKey = value;
				// The key object is kept in step with the column; its setter writes back to this
				// property, which then returns early because the value already matches.
				EntityId.Da_primKey = value;
				// Added and Deleted states are left alone, so only Unchanged becomes Changed.
				if ( this.EntityState == Entities.EntityState.Unchanged )
				{
					this.EntityState = Entities.EntityState.Changed;
				}
				
				OnColumnChanged(DiscAppSettingsColumn.Da_primKey, entityData.Da_primKey);
				OnPropertyChanged("Da_primKey");
			}
		}
		[DataObjectField(false, false, false, 255)]	
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		public virtual System.String Da_name
		{
			get { return entityData.Da_name; }
			
			set
			{
				// Strings compare by value, so assigning an equal string fires no events.
				if ( entityData.Da_name == value )
					return;//no change
				
				OnColumnChanging(DiscAppSettingsColumn.Da_name, entityData.Da_name);
				entityData.Da_name = value;
				if ( this.EntityState == Entities.EntityState.Unchanged )
				{
					this.EntityState = Entities.EntityState.Changed;
				}
				
				OnColumnChanged(DiscAppSettingsColumn.Da_name, entityData.Da_name);
				OnPropertyChanged("Da_name");
			}
		}
		[DataObjectField(false, false, false, 255)]	
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		public virtual System.String Da_value
		{
			get { return entityData.Da_value; }
			
			set
			{
				if ( entityData.Da_value == value )
					return;//no change
				
				OnColumnChanging(DiscAppSettingsColumn.Da_value, entityData.Da_value);
				entityData.Da_value = value;
				if ( this.EntityState == Entities.EntityState.Unchanged )
				{
					this.EntityState = Entities.EntityState.Changed;
				}
				
				OnColumnChanged(DiscAppSettingsColumn.Da_value, entityData.Da_value);
				OnPropertyChanged("Da_value");
			}
		}
		[DataObjectField(false, false, false, 50)]	
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		public virtual System.String Da_type
		{
			get { return entityData.Da_type; }
			
			set
			{
				if ( entityData.Da_type == value )
					return;//no change
				
				OnColumnChanging(DiscAppSettingsColumn.Da_type, entityData.Da_type);
				entityData.Da_type = value;
				if ( this.EntityState == Entities.EntityState.Unchanged )
				{
					this.EntityState = Entities.EntityState.Changed;
				}
				
				OnColumnChanged(DiscAppSettingsColumn.Da_type, entityData.Da_type);
				OnPropertyChanged("Da_type");
			}
		}

		#endregion

		#region TableMetadata Property

		/// <summary>
		/// 	Gets the table name.
		/// </summary>
		[XmlIgnore, Browsable(false)]
		public override string EntityTableName
		{
			get {return "DiscAppSettings";}
		}

		#region TableColumns		
		/// <summary>
		/// Gets the columns for the table 'DISC_APP_SETTINGS'
		/// </summary>
		[XmlIgnore, Browsable(false)]
		public override string[] TableColumns
		{
			get 
			{
				return new string[]
				{
					"da_primKey", "da_name", "da_value", "da_type"
				};
			}
		}		
		#endregion TableColumns

		#endregion
		
		#region IEditableObject Members

		/// <summary>
		/// Handler for the CancelAddNew event.
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);

		/// <summary>  
		///  Occurs when the EditableObject method CancelEvent is called. 
		/// </summary> 
		[field:NonSerialized]
		public event CancelAddNewEventHandler CancelAddNew;
		
		/// <summary>
		/// Provides an event invoker for the CancelAddNew event when called by the ObjectView class.
		/// This Event will occur when the End User cancels an AddNew operation i.e. from a Databound Grid, and hits the escape key.
		///</summary>
		public void OnCancelAddNew()
		{
			if( !SuppressEntityEvents )
			{
				CancelAddNewEventHandler handler = this.CancelAddNew;
				if ( handler != null)
				{
					handler(this, EventArgs.Empty);
				}
			}
		}
		
		/// <summary>
		/// Begins an edit on an object.
		///</summary>
		void IEditableObject.BeginEdit()
		{
			if(!inTxn)
			{
				// Nested BeginEdit calls keep the first snapshot, so CancelEdit rolls back to
				// where the outermost edit began.
				this.backupData = entityData.Clone() as DiscAppSettingsEntityData;
				inTxn = true;
			}
		}
		
		/// <summary>
		/// Discards changes since the last <see cref="IEditableObject.BeginEdit"/> call.
		///</summary>
		void IEditableObject.CancelEdit()
		{
			if(inTxn)
			{
				// The snapshot replaces the live data directly, so ColumnChanged and
				// PropertyChanged are not raised for the restored values.
				this.entityData = this.backupData;
				this.backupData = null;
				inTxn = false;
				// A row that a binding added and then cancelled is taken out of its collection.
				if(this.bindingIsNew)
				{
					if(this.parentCollection != null)
					{
						this.parentCollection.Remove((DiscAppSettings)this);
					}
				}
			}
		}

		/// <summary>
		/// Pushes changes since the last <see cref="IEditableObject.BeginEdit"/> or <see cref="IBindingList.AddNew"/> call into the underlying object.
		///</summary>
		void IEditableObject.EndEdit()
		{
			if(inTxn)
			{
				this.backupData = null;
				if(this.IsDirty)
				{
					// A row that a binding added becomes Added on commit, not Changed.
					if(this.bindingIsNew)
					{
						this.EntityState = EntityState.Added;
						this.bindingIsNew = false;
					}
					else
					{
						if( this.EntityState == Entities.EntityState.Unchanged )
						{
							this.EntityState = Entities.EntityState.Changed;
						}
					}
				}
				// Cleared even when nothing was changed, so a later CancelEdit no longer removes
				// the row.
				this.bindingIsNew = false;
				inTxn = false;
			}
		}
		
		#endregion
		
		#region Parent Composite Entity

		///<summary>
		/// The object is associated with a parent collection.
		///</summary>
		[XmlIgnore,Browsable(false)]
		public override object ParentCollection
		{
			get {return this.parentCollection;}
			// Anything that is not a TList<DiscAppSettings> is stored as null.
			set {this.parentCollection = value as TList<DiscAppSettings>;}
		}

		private void OnEntityChanged()
		{
			// If we're not in an Txn and the parent collection exists fire the EntityChanged method and let the parent know something changed
			if ( !SuppressEntityEvents && !inTxn && parentCollection != null)
			{
				parentCollection.EntityChanged(this as DiscAppSettings);
			}
		}
		#endregion
		
		#region Changed Methods
		/// <summary>
		/// Reverts to the snapshot taken at the last AcceptChanges; if AcceptChanges has not run,
		/// the live data is kept.
		/// </summary>
		public override void CancelChanges()
		{
			((IEditableObject)this).CancelEdit();
			if (_originalData != null)
			{
				entityData = null;
				// The clone is assigned directly, so no change events fire for the reverted values.
				entityData = _originalData.Clone() as DiscAppSettingsEntityData;
			}
		}
		
		public override void AcceptChanges()
		{
			// Call the base class EndEdit method
			base.AcceptChanges();
			
			this._originalData = null;
			// A copy, not the live instance, so later edits to entityData show up as differences.
			this._originalData = this.entityData.Clone() as DiscAppSettingsEntityData;
		}
		
		/// <summary>
		/// Compares against the AcceptChanges snapshot, not the BeginEdit one; it needs
		/// _originalData to be set.
		/// </summary>
		public bool IsPropertyChanged(DiscAppSettingsColumn column)
		{
			switch(column)
			{
				case DiscAppSettingsColumn.Da_primKey:
					return entityData.Da_primKey != _originalData.Da_primKey;
				case DiscAppSettingsColumn.Da_name:
					return entityData.Da_name != _originalData.Da_name;
				case DiscAppSettingsColumn.Da_value:
					return entityData.Da_value != _originalData.Da_value;
				case DiscAppSettingsColumn.Da_type:
					return entityData.Da_type != _originalData.Da_type;
				default:
					return false;
			}
		}

		public bool HasDataChanged()
		{
			return entityData.Da_primKey != _originalData.Da_primKey
				|| entityData.Da_name != _originalData.Da_name
				|| entityData.Da_value != _originalData.Da_value
				|| entityData.Da_type != _originalData.Da_type;
		}
		/// <summary>
		/// Create a clone of the DiscAppSettings Entity.
		/// </summary>
		public virtual DiscAppSettings Copy()
		{
			//create new object instance
			DiscAppSettings copy = new DiscAppSettings();
			
			//shallow copy entity data
			copy.Da_primKey = Da_primKey;
			copy.Da_name = Da_name;
			copy.Da_value = Da_value;
			copy.Da_type = Da_type;
			// The copy starts out with its current values as its original snapshot.
			copy.AcceptChanges();
			return copy;
		}
		
		public object Clone() 
		{
			return this.Copy();
		}
		
		/// <summary>
		/// 	Public static utility method that returns a clone of <paramref name="x"/>
		/// 	if it implements <see cref="ICloneable"/>; otherwise a
		/// 	<see cref="NotSupportedException"/> is thrown.
		/// </summary>
		/// <param name="x">A <see cref="Object"/> instance.</param>
		/// <returns>An instance of the <see cref="Object"/> class.</returns>
		public static object MakeCopyOf(object x)
		{
			if ( x is ICloneable )
			{
				return ((ICloneable)x).Clone();
			}
			else
			{
				throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");
			}
		}
		
		/// <summary>
		/// Create a deep clone of the DiscAppSettings Entity.
		///</summary>
		public virtual DiscAppSettings DeepCopy()
		{
			return EntityHelper.Clone<DiscAppSettings>(this as DiscAppSettings); 
		}

		/// <summary>
		/// Function to test whether or not to entities are equal
		///</summary>
		public virtual bool CompareSettings(DiscAppSettingsBase toObject)
		{			
			if( toObject == null )
				return false;
			// Calls the static two-argument Equals below, which compares all four columns by
			// value.
			return Equals( this, toObject );		
		}
		
		public static bool Equals(DiscAppSettingsBase Object1, DiscAppSettingsBase Object2)
		{
			//Both null, no need to cast or do more comparison
			if( null == Object1 && null == Object2 )
			{
				return true;
			}
			
			//Both values are not null and different, return false
			if( (null == Object1) ^ (null == Object2) )
			{//xor
				return false;
			}
			
			// Every column is checked even after a mismatch is found, so the result does not
			// depend on the order of the checks.
			bool methodResult = true;  // NOTE: assumes all the Objects match, disproves otherwise.

			if (Object1.Da_primKey != Object2.Da_primKey)
				methodResult = false;
			if (Object1.Da_name != Object2.Da_name)
				methodResult = false;
			if (Object1.Da_value != Object2.Da_value)
				methodResult = false;
			if (Object1.Da_type != Object2.Da_type)
				methodResult = false;
			return methodResult;
		}
		#endregion
		
		#region System.ComponentModel.ISite Implementation

		/// <summary>
		/// The site of this component.
		/// </summary>
		[XmlIgnore, SoapIgnore, Browsable(false)]
		public System.ComponentModel.ISite Site
		{
			get		{ return this._site; }
			set		{ this._site = value; }
		}
		
		///<summary>
		/// Occurs when the object is disposed.
		///</summary>
		[field:NonSerialized]
		public event EventHandler Disposed;
	
		///<summary>
		/// Releases the object and its parent reference.
		///</summary>
		public void Dispose()
		{
			// This object is being destroyed, remove all parent references
			parentCollection = null;	
			// The parent reference is cleared before the Disposed handlers run, so they see no
			// collection.
			this.Dispose(true);
			GC.SuppressFinalize(this);	   
		}
		
		///<summary>
		/// Raises the Disposed event when disposing.
		///</summary>
		protected virtual void Dispose(bool disposing)
		{
			if(disposing)
			{
				// Release Managed Resources
				EventHandler handler = Disposed;
				if (handler != null)
				{
					handler(this, EventArgs.Empty);
				}
			}
		}		
		
		#endregion

		#region Primary Key(s)
		/// <summary>
		/// An IEntityKey that defines the 'primary key' (PK) of the DiscAppSettings.
		/// </summary>
		/// <value>
		/// The <see cref="EntityKeyBase"/> of the 'original' DiscAppSettings object.
		/// Implements the <see cref="IEntityId.EntityId"/> property.
		/// </value>
		[XmlIgnore]
		public DiscAppSettingsKey EntityId
		{
			get
			{
				if ( _entityId == null )
				{
					// Created on first access from the current Da_primKey; later key changes reach
					// it through the Da_primKey setter.
					_entityId = new DiscAppSettingsKey(this);
				}
				return _entityId;
			}
			set
			{
				// Binds the assigned key back to this entity so that key writes go to the entity's
				// column.
				if ( value != null )
					value.Entity = this;
				_entityId = value;
			}
		}	
		#endregion

		#region EntityTrackingKey
		/// <summary>
		/// The key under which this entity is tracked.
		/// </summary>
		[XmlIgnore]
		public override string EntityTrackingKey
		{
			get
			{
				if ( entityTrackingKey == null )
				{
					// Cached on first read: if Da_primKey changes afterwards, the tracking key
					// still holds the old number. For example, a key of 7 gives
					// "DiscAppSettings7".
					entityTrackingKey = "DiscAppSettings" + this.Da_primKey.ToString();
				}
				return entityTrackingKey;
			}
			set
			{
				// A null value is ignored, so the cached key cannot be cleared this way.
				if ( value != null )
					entityTrackingKey = value;
			}
		}
		#endregion
		
		#region Properties Container Class

		/// <summary>
		/// Holds the real <see cref="DiscAppSettings"/> object data in a disconnected state.
		/// When in a 'Disconnected' state, the containing <see cref="DiscAppSettings"/> object 
		/// references an instance of this class.
		/// This inner class facilitates transactional (temporary) changes to the 
		/// the actual data of a <see cref="DiscAppSettings"/> object.
		///</summary>
		[Serializable]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class DiscAppSettingsEntityData : ICloneable			 
		{	
			public int Da_primKey;
			/// <summary>
			/// Strings default to empty rather than null, so a new entity passes the NotNull rules
			/// below.
			/// </summary>
			public string Da_name = string.Empty;
			public string Da_value = string.Empty;
			public string Da_type = string.Empty;

			///<summary>
			/// Creates a new <see cref="DiscAppSettingsEntityData"/> object.
			///</summary>		
			public DiscAppSettingsEntityData()
			{}			
	
			///<summary>
			/// Creates a clone of the current object.
			/// Implements the <see cref="ICloneable"/> class
			///</summary>
			/// <returns>An cloned copy of the DiscAppSettingsEntityData object.</returns>
			public object Clone()
			{ 
				DiscAppSettingsEntityData _tmp = new DiscAppSettingsEntityData();
				_tmp.Da_primKey = this.Da_primKey;
				_tmp.Da_name = this.Da_name;
				_tmp.Da_value = this.Da_value;
				_tmp.Da_type = this.Da_type;
				return _tmp;
			}
			
		}

		#endregion		
		
		#region String Property generator

		/// <summary>
		/// Returns the state of the entity fields in a human readable format e.g. useful for Debugging purposes.
		/// </summary>
		public override string ToString()
		{	
			return String.Format(CultureInfo.InvariantCulture, "{5}{4}- Da_primKey: {0}{4}- Da_name: {1}{4}- Da_value: {2}{4}- Da_type: {3}{4}", Da_primKey, Da_name, Da_value, Da_type, Environment.NewLine, GetType());
		}
		#endregion	
		#region Validation methods

		#region AddValidationRules
		///<summary>
		/// Adds validation rules for the current object.
		///</summary>
		protected override void AddValidationRules()
		{
			// The length limits match the DataObjectField sizes on the properties: 255, 255 and
			// 50.
			ValidationRules.AddRule(Obrefen.CWW.DiscoveryDb.Entities.Validation.CommonRules.NotNull, "Da_name");
			ValidationRules.AddRule(Obrefen.CWW.DiscoveryDb.Entities.Validation.CommonRules.StringMaxLength, new Obrefen.CWW.DiscoveryDb.Entities.Validation.CommonRules.MaxLengthRuleArgs("Da_name", 255));

			ValidationRules.AddRule(Obrefen.CWW.DiscoveryDb.Entities.Validation.CommonRules.NotNull, "Da_value");
			ValidationRules.AddRule(Obrefen.CWW.DiscoveryDb.Entities.Validation.CommonRules.StringMaxLength, new Obrefen.CWW.DiscoveryDb.Entities.Validation.CommonRules.MaxLengthRuleArgs("Da_value", 255));

			ValidationRules.AddRule(Obrefen.CWW.DiscoveryDb.Entities.Validation.CommonRules.NotNull, "Da_type");
			ValidationRules.AddRule(Obrefen.CWW.DiscoveryDb.Entities.Validation.CommonRules.StringMaxLength, new Obrefen.CWW.DiscoveryDb.Entities.Validation.CommonRules.MaxLengthRuleArgs("Da_type", 50));

		}
		#endregion
		#endregion
	}	
}
