#region Using Directives

using System;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Text;
using System.Globalization;
using Obrefen.CWW.DiscoveryDb.Entities;

#endregion

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// This class is the base class for the MethodSettingsSweepSettings and MethodSettingsSweepSettingsData classes.
	/// </summary>
	/// <remarks>
	/// <para>Generated code. Changes to this file will be lost.</para>
	/// <para>If you need additional methods/functionality, then please add it to the MethodSettingsSweepSettings.  But do not add it here!</para>
	/// </remarks>
	/// <seealso cref="MethodSettingsSweepSettingsKey"/>
	
	[System.ComponentModel.DataObject]
	[Serializable()]
	[CLSCompliant(true)]
	public abstract class MethodSettingsSweepSettingsBase : EntityBase, IEntityId<MethodSettingsSweepSettingsKey>, IEntity, System.ICloneable, System.ComponentModel.IEditableObject, System.ComponentModel.IComponent, System.IDisposable, System.ComponentModel.INotifyPropertyChanged
	{
		#region Private Variables
		
		/// <summary>
		/// Holds the live column values; every property reads and writes through this object, so
		/// swapping it (CancelEdit, CancelChanges) replaces all values at once.
		/// </summary>
		private MethodSettingsSweepSettingsEntityData entityData;
		/// <summary>
		/// Snapshot taken by AcceptChanges; IsPropertyChanged and HasDataChanged dereference it,
		/// so they need AcceptChanges to have run at least once.
		/// </summary>
		private MethodSettingsSweepSettingsEntityData _originalData;
		/// <summary>
		/// Only non-null between BeginEdit and EndEdit or CancelEdit, while inTxn is true.
		/// </summary>
		private MethodSettingsSweepSettingsEntityData backupData;
		private string entityTrackingKey;
		/// <summary>
		/// Not serialized, so a deserialized entity has no parent collection until ParentCollection
		/// is set again.
		/// </summary>
		[NonSerialized] private TList<MethodSettingsSweepSettings> parentCollection;
		/// <summary>
		/// Guards BeginEdit against repeat calls, so nested BeginEdit calls keep the first backup
		/// rather than overwriting it.
		/// </summary>
		private bool inTxn = false;
		private MethodSettings _methodPKSource;
		private SweepSettings _sweepSettingPKSource;

		private System.ComponentModel.ISite _site;

		private MethodSettingsSweepSettingsKey _entityId;
		#endregion 
		
		#region Events
	
		/// <summary>	
		/// Occurs when a column value is being changed
		/// </summary>
		[field:NonSerialized] public event MethodSettingsSweepSettingsEventHandler ColumnChanging;
		
		/// <summary>
		/// Occurs when a column value has been changed
		/// </summary>
		[field:NonSerialized] public event MethodSettingsSweepSettingsEventHandler ColumnChanged;	
		
		#endregion
	
		#region Constructors
	
		/// <summary>
		/// Initializes a new instance of the MethodSettingsSweepSettingsBase class.
		/// </summary>
		public MethodSettingsSweepSettingsBase()
		{
			// Starts with all keys zero; backupData stays null until an edit begins.
			entityData = new MethodSettingsSweepSettingsEntityData();
			backupData = null;
		}
		
		/// <summary>
		/// Initializes a new instance of the MethodSettingsSweepSettingsBase class.
		/// </summary>
		/// <param name="methodSettingsSweepSettingsMethodPK"></param>
		/// <param name="methodSettingsSweepSettingsSweepSettingPK"></param>
		public MethodSettingsSweepSettingsBase(System.Int32 methodSettingsSweepSettingsMethodPK, System.Int32 methodSettingsSweepSettingsSweepSettingPK) : this()
		{
			// Goes through the property setters, so the change events fire and a zero value is
			// skipped because it equals the default.
			this.MethodPK = methodSettingsSweepSettingsMethodPK;
			this.SweepSettingPK = methodSettingsSweepSettingsSweepSettingPK;
		}
		
		#endregion
		
		#region Factory Methods

		/// <summary>
		///		Creates a new <see cref="MethodSettingsSweepSettings"/> instance.
		/// </summary>
		/// <remarks>Does not insert the entity in the datasource.</remarks>
		/// <param name="methodSettingsSweepSettingsMethodPK"></param>
		/// <param name="methodSettingsSweepSettingsSweepSettingPK"></param>		
		/// <returns>An instance of the <see cref="MethodSettingsSweepSettings"/> class.</returns>
		public static MethodSettingsSweepSettings CreateMethodSettingsSweepSettings(int methodSettingsSweepSettingsMethodPK, int methodSettingsSweepSettingsSweepSettingPK)
		{
			MethodSettingsSweepSettings newMethodSettingsSweepSettings = new MethodSettingsSweepSettings();
			newMethodSettingsSweepSettings.MethodPK = methodSettingsSweepSettingsMethodPK;
			newMethodSettingsSweepSettings.SweepSettingPK = methodSettingsSweepSettingsSweepSettingPK;
			return newMethodSettingsSweepSettings;
		}
		
		#endregion Factory Methods
	
		#region String Property Maximum Length Constants
	
	#endregion
		
		#region Event Firing Methods
		
		/// <summary>
		/// Fires the <see cref="ColumnChanging"/> event.
		/// </summary>
		/// <param name="column">One of the <see cref="MethodSettingsSweepSettingsColumn"/> enumeration values.</param>
		public void OnColumnChanging(MethodSettingsSweepSettingsColumn column)
		{
			this.OnColumnChanging(column, null);
		}

		/// <summary>
		/// Fires the <see cref="ColumnChanged"/> event.
		/// </summary>
		/// <param name="column">One of the <see cref="MethodSettingsSweepSettingsColumn"/> enumeration values.</param>
		public void OnColumnChanged(MethodSettingsSweepSettingsColumn column)
		{
			this.OnColumnChanged(column, null);
		}
		
		/// <summary>
		/// Fires the <see cref="ColumnChanging"/> event.
		/// </summary>
		/// <param name="column"><see cref="MethodSettingsSweepSettingsColumn"/> enum value.</param>
		/// <param name="value">The column's new value.</param>
		public void OnColumnChanging(MethodSettingsSweepSettingsColumn column, object value)
		{
			// Stops tracking before the value changes, because the tracking key is built from
			// PrimKey; entities in the Added state stay tracked.
			if (this.IsEntityTracked && this.EntityState != EntityState.Added && !EntityManager.TrackChangedEntities)
			{
				EntityManager.StopTracking(this.EntityTrackingKey);
			}
			
			// Tracking is dropped even when events are suppressed; only the event raising is
			// skipped.
			if (SuppressEntityEvents)
			{
				return;
			}
			// Copies the delegate to a local so a handler removed on another thread between the
			// check and the call cannot cause a null call.
			MethodSettingsSweepSettingsEventHandler handler = ColumnChanging;
			if(handler != null)
			{
				handler(this, new MethodSettingsSweepSettingsEventArgs(column, value));
			}
		}
		
		/// <summary>
		/// Fires the <see cref="ColumnChanged"/> event.
		/// </summary>
		/// <param name="column"><see cref="MethodSettingsSweepSettingsColumn"/> enum value.</param>
		/// <param name="value">The column's new value.</param>
		public void OnColumnChanged(MethodSettingsSweepSettingsColumn column, object value)
		{
			if (SuppressEntityEvents)
			{
				return;
			}
			
			MethodSettingsSweepSettingsEventHandler handler = ColumnChanged;
			if(handler != null)
			{
				handler(this, new MethodSettingsSweepSettingsEventArgs(column, value));			
			}
			// Re-sort notification runs after the ColumnChanged handlers, so a handler sees the
			// new value before the parent collection reorders.
			this.OnEntityChanged();	
		}
		#endregion
		
		#region Public Properties
		
		/// <summary>
		/// 	Gets or sets the value for PrimKey
		/// </summary>
		/// <value>This type is int.</value>

		[ReadOnly(false), DataObjectField(true, true, false)]
		[Bindable(true)]
		[Description("")]		
		public virtual System.Int32 PrimKey
		{
			get
			{
				return entityData.PrimKey;
			}

			set
			{
				// Setting the same value raises no events and leaves EntityState untouched.
				if (entityData.PrimKey == value)
				{
					return;
				}

				// The value passed to ColumnChanging is the old one, while ColumnChanged below
				// passes the new one.
				this.OnColumnChanging(MethodSettingsSweepSettingsColumn.PrimKey, entityData.PrimKey);
				entityData.PrimKey = value;
				// Keeps the cached key in step with the data; reading EntityId here creates the
				// key on first use.
				EntityId.PrimKey = value; 
				// Added and Deleted states are kept; only an Unchanged entity becomes Changed.
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}

				this.OnColumnChanged(MethodSettingsSweepSettingsColumn.PrimKey, entityData.PrimKey);
				this.OnPropertyChanged("PrimKey");
			}
		}

		/// <summary>
		/// 	Gets or sets the value for MethodPK
		/// </summary>
		/// <value>This type is int.</value>

		[DataObjectField(false, false, false)]
		[Bindable(true)]
		[Description("")]		
		public virtual System.Int32 MethodPK
		{
			get
			{
				return entityData.MethodPK;
			}

			set
			{
				if (entityData.MethodPK == value)
				{
					return;
				}

				this.OnColumnChanging(MethodSettingsSweepSettingsColumn.MethodPK, entityData.MethodPK);
				entityData.MethodPK = value;
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}

				this.OnColumnChanged(MethodSettingsSweepSettingsColumn.MethodPK, entityData.MethodPK);
				this.OnPropertyChanged("MethodPK");
			}
		}

		/// <summary>
		/// 	Gets or sets the value for SweepSettingPK
		/// </summary>
		/// <value>This type is int.</value>

		[DataObjectField(false, false, false)]
		[Bindable(true)]
		[Description("")]		
		public virtual System.Int32 SweepSettingPK
		{
			get
			{
				return entityData.SweepSettingPK;
			}

			set
			{
				if (entityData.SweepSettingPK == value)
				{
					return;
				}

				this.OnColumnChanging(MethodSettingsSweepSettingsColumn.SweepSettingPK, entityData.SweepSettingPK);
				entityData.SweepSettingPK = value;
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}

				this.OnColumnChanged(MethodSettingsSweepSettingsColumn.SweepSettingPK, entityData.SweepSettingPK);
				this.OnPropertyChanged("SweepSettingPK");
			}
		}
		#region Source Properties
		
		/// <summary>
		/// Stores an instance of the Obrefen.CWW.DiscoveryDb.Entities.MethodSettings class.
		/// </summary>
		[XmlIgnore]
		[Browsable(false)]
		[Bindable(true)]
		public virtual MethodSettings MethodPKSource
		{
			get
			{
				return _methodPKSource;
			}
			set
			{
				_methodPKSource = value;
			}
		}
		
		/// <summary>
		/// Stores an instance of the Obrefen.CWW.DiscoveryDb.Entities.SweepSettings class.
		/// </summary>
		[XmlIgnore]
		[Browsable(false)]
		[Bindable(true)]
		public virtual SweepSettings SweepSettingPKSource
		{
			get
			{
				return _sweepSettingPKSource;
			}
			set
			{
				_sweepSettingPKSource = value;
			}
		}
		#endregion Source Properties
		#endregion
		
		#region Skip Properties
		
		[XmlIgnore, System.ComponentModel.Browsable(false)]
		public override string EntityTableName
		{
			get { return "MethodSettingsSweepSettings"; }
		}
		
		[XmlIgnore, System.ComponentModel.Browsable(false)]		
		public override string[] TableColumns
		{
			get
			{
				return new string[] {"PrimKey", "MethodPK", "SweepSettingPK"};
			}
		}
		
		#endregion
		
		#region Cancel Event Handling
		
		/// <summary>
		/// Represents the method that handles the <see cref="CancelAddNew"/> event.
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, System.EventArgs e);
		
		/// <summary>
		/// Fires when the Cancel () method is called.
		/// </summary>
		[field: NonSerialized] public event CancelAddNewEventHandler CancelAddNew;
		
		/// <summary>
		/// Fires the <see cref="CancelAddNew"/> event.
		/// </summary>
		public void OnCancelAddNew()
		{
			if (SuppressEntityEvents)
			{
				return;
			}
			CancelAddNewEventHandler handler = CancelAddNew;
			if(handler != null)
			{
				handler(this, System.EventArgs.Empty);
			}	
		}
		
		#endregion
		
		#region TrackingState Event Handlers
		void System.ComponentModel.IEditableObject.BeginEdit()
		{
			if (!this.inTxn)
			{
				// Backs up a copy, not a reference, so later property writes do not change the
				// backup.
				this.backupData = this.entityData.Clone() as MethodSettingsSweepSettingsEntityData;
				this.inTxn = true;
			}
		}

		void System.ComponentModel.IEditableObject.CancelEdit()
		{
			if (this.inTxn)
			{
				// Restores the pre-edit values directly, so no change events fire for the
				// rollback.
				this.entityData = this.backupData;
				this.backupData = null;
				this.inTxn = false;
				
				
				// A row added through data binding and then cancelled is removed from its
				// collection.
				if (bindingIsNew)
				{
					if (this.parentCollection != null)
					{
						this.parentCollection.Remove((MethodSettingsSweepSettings)this);
					}
				}
			}
		}

		void System.ComponentModel.IEditableObject.EndEdit()
		{
			if (this.inTxn)
			{
				this.backupData = null;
				// bindingIsNew is cleared below even when nothing changed, so a later edit is not
				// treated as a new row.
				if (this.IsDirty)
				{
					if (bindingIsNew)
					{
						this.EntityState = EntityState.Added;
						bindingIsNew = false;
					}
					else
					{
						if (this.EntityState == EntityState.Unchanged)
						{
							this.EntityState = EntityState.Changed;
						}
					}
				}
				
				bindingIsNew = false;
				this.inTxn = false;
			}
		}
		#endregion
		
		#region Parent Property
	
		/// <summary>
		/// Gets the current parent of this entity.
		/// </summary>
		/// <value>The parent collection that this <see cref="MethodSettingsSweepSettings"/> belongs to.</value>
		[XmlIgnore]
		[Browsable(false)]
		public override object ParentCollection
		{
			get
			{
				return parentCollection;
			}
			set
			{
				this.parentCollection = value as TList<MethodSettingsSweepSettings>;
			}
		}
	
		/// <summary>
		/// Method called when the value of any property in this class has been changed.
		/// Notifies the parent collection that this entity should be re-sorted.		
		/// </summary>
		private void OnEntityChanged()
		{
			if (SuppressEntityEvents)
			{
				return;
			}
			if (inTxn)
			{
				// Sorting is postponed while an IEditableObject edit is open, so the row does not
				// move under the editor.
				return; //dont sort this entity in a TransactionManager scenario
			}
			if (parentCollection != null)
			{
				parentCollection.EntityChanged(this as MethodSettingsSweepSettings);
			}
		}
		#endregion
		
		#region ICloneable Members

		/// <summary>
		///Cancels all changes by replacing the data with the original data
		/// </summary>
		public override void CancelChanges()
		{
			((System.ComponentModel.IEditableObject) this).CancelEdit();
			
			// Without a prior AcceptChanges _originalData is null and the current data is kept.
			if (_originalData != null)
			{
				this.entityData = null;
				this.entityData = _originalData.Clone() as MethodSettingsSweepSettingsEntityData;
			}
		}
		
		/// <summary>
		/// 	Accepts the changes made to this object. 
		/// </summary>
		public override void AcceptChanges()
		{
			base.AcceptChanges();
			this._originalData = null;
			// Stores a copy, so later edits to entityData do not alter the baseline.
			this._originalData = (MethodSettingsSweepSettingsEntityData)this.entityData.Clone();
		}
		
		/// <summary>
		/// Used to determine whether a property has been changed.
		/// </summary>
		/// <param name="column">A valid <see cref="MethodSettingsSweepSettingsColumn"/> enumeration value.</param>
		/// <returns>True if the property is changed; false otherwise.</returns>
		public bool IsPropertyChanged(MethodSettingsSweepSettingsColumn column)
		{
			switch (column)
			{
				case MethodSettingsSweepSettingsColumn.PrimKey:
					return !(entityData.PrimKey == _originalData.PrimKey);
				case MethodSettingsSweepSettingsColumn.MethodPK:
					return !(entityData.MethodPK == _originalData.MethodPK);
				case MethodSettingsSweepSettingsColumn.SweepSettingPK:
					return !(entityData.SweepSettingPK == _originalData.SweepSettingPK);
				default:
					// Columns not listed here always report unchanged.
					return false;
			}
		}
		
		/// <summary>
		/// Determines wheter the object data has changed.
		/// </summary>
		/// <returns>true/false</returns>
		public bool HasDataChanged()
		{
			return (false 
				 || !(entityData.PrimKey == _originalData.PrimKey)
				 || !(entityData.MethodPK == _originalData.MethodPK)
				 || !(entityData.SweepSettingPK == _originalData.SweepSettingPK));
		}
	
		/// <summary>
		///		Creates a copy of this entity.
		/// </summary>
		/// <returns>A new <see cref="MethodSettingsSweepSettings"/> object.</returns>
		public virtual MethodSettingsSweepSettings Copy()
		{
			var newMethodSettingsSweepSettings = new MethodSettingsSweepSettings();
			newMethodSettingsSweepSettings.PrimKey = this.PrimKey;
			newMethodSettingsSweepSettings.MethodPK = this.MethodPK;
			newMethodSettingsSweepSettings.SweepSettingPK = this.SweepSettingPK;
			// Makes the copy's current values its baseline, so the copy reports no changes even
			// though its setters ran.
			newMethodSettingsSweepSettings.AcceptChanges();
			return newMethodSettingsSweepSettings;
		}

		public object Clone()
		{
			return this.Copy();
		}

		/// <summary>
		/// Returns a Clone of the specified object.
		/// </summary>
		/// <param name="x">An object that implements the ICloneable interface.</param>
		/// <returns>A clone of the object.</returns>
		public static object MakeCopyOf(object x)
		{
			if (x is ICloneable)
			{
				return ((ICloneable) x).Clone();
			}
			// Only ICloneable objects can be copied; anything else, including null, throws.
			throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}
		
		/// <summary>
		/// Creates a deep copy of this entity.
		/// </summary>
		/// <remarks>
		/// Child Properties are copied.
		/// </remarks>
		/// <returns>A new <see cref="MethodSettingsSweepSettings"/> object.</returns>
		public virtual MethodSettingsSweepSettings DeepCopy()
		{
			return EntityHelper.Clone<MethodSettingsSweepSettings>(this as MethodSettingsSweepSettings);
		}
		#endregion
		
		#region Comparison
		/// <summary>
		/// Provides a simple comparison of property values between two <see cref="MethodSettingsSweepSettings" /> objects.
		/// </summary>
		/// <param name="toObject">An <see cref="MethodSettingsSweepSettings" /> object to compare to this instance.</param>
		/// <returns>True if this instance is equal to the object provided; false otherwise.</returns>
		/// <remarks>
		/// <para>This does not include any properties of type <see cref="IEntity" />, <see cref="IList{T}" />, or <see cref="IEnumerable{T}" />.</para>
		/// </remarks>
		/// <remarks>
		/// <para>This overload does not compare the properties of any child <see cref="EntityBase" /> objects contained in either of the two entities.</para>
		/// <seealso cref="CompareSettings(MethodSettingsSweepSettings,MethodSettingsSweepSettings)"/>
		/// </remarks>
		public virtual bool CompareSettings(MethodSettingsSweepSettingsBase toObject)
		{
			if (toObject == null)
			{
				return false;
			}

			// Calls the static two-argument Equals below, which compares PrimKey, MethodPK and
			// SweepSettingPK and not the source objects.
			return Equals(this, toObject);
		}
		
		/// <summary>
		/// Provides a simple comparison of property values between two <see cref="MethodSettingsSweepSettings" /> objects.
		/// </summary>
		/// <param name="Object1">The first <see cref="MethodSettingsSweepSettings" /> object to compare.</param>
		/// <param name="Object2">The second <see cref="MethodSettingsSweepSettings" /> object to compare.</param>
		/// <returns>True if both EntityBase objects are of the same type and have the same values for all properties; false otherwise.</returns>
		/// <remarks>
		/// <para>This does not include any properties of type <see cref="IEntity" />, <see cref="IList{T}" />, or <see cref="IEnumerable{T}" />.</para>
		/// <seealso cref="CompareSettings(MethodSettingsSweepSettings)" />
		/// </remarks>
		/// <remarks><para>This method does not compare the properties of any child <see cref="EntityBase" /> objects contained in either of the two entities.</para></remarks>
		public static bool Equals(MethodSettingsSweepSettingsBase Object1, MethodSettingsSweepSettingsBase Object2)
		{
			// Two nulls compare equal; one null against a non-null does not.
			if(Object1 == null && Object2 == null)
				return true;
						
			if((Object1 == null && Object2 != null) || (Object1 != null && Object2 == null))
				return false;
				
			bool equal = true;
						

			if (Object1.PrimKey != Object2.PrimKey)
			{
				return false;
			}


			if (Object1.MethodPK != Object2.MethodPK)
			{
				return false;
			}


			if (Object1.SweepSettingPK != Object2.SweepSettingPK)
			{
				return false;
			}

			
			return equal;
		}
		
		#endregion
		
		#region Misc
		/// <summary>
		/// Gets or sets the <see cref="System.ComponentModel.ISite" /> associated with the IComponent.
		/// </summary>
		/// <value>The <see cref="System.ComponentModel.ISite" /> object associated with the component, or null.</value>
		[XmlIgnore, SoapIgnore, Browsable(false)]
		public System.ComponentModel.ISite Site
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

		/// <summary>
		/// Handling Dispose.
		/// </summary>
		public void Dispose()
		{
			// Drops the parent link before raising Disposed, so handlers see the entity already
			// detached.
			this.parentCollection = null;
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Handling Dispose.
		/// </summary>
		/// <param name="disposing">If True, calling Dispose</param>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				EventHandler handler = Disposed;
				if (handler != null) handler(this, System.EventArgs.Empty);
			}
		}
		
		/// <summary>
		/// Occurs when the component is disposed by a call to the System.ComponentModel.Component.Dispose() method.
		/// </summary>
		[field:NonSerialized] public event System.EventHandler Disposed;
		#endregion
		
		#region EntityId Property
		/// <summary>
		///  Gets a unique key for both new and persisted entity objects.
		/// </summary>
		[XmlIgnore]
		public MethodSettingsSweepSettingsKey EntityId
		{
			get
			{
				// Created lazily from the current PrimKey; the PrimKey setter keeps it in step
				// afterwards.
				if (_entityId == null)
					_entityId = new MethodSettingsSweepSettingsKey(this);
				return _entityId;
			}
			set
			{
				// Binds the assigned key back to this entity, so setting the key's PrimKey later
				// writes into this entity.
				if(value != null)
					value.Entity = this;
				this._entityId = value;
			}
		}
		
		#endregion
		
		#region EntityTrackingKey Property
		/// <summary>
		///  Gets/sets the key used to track this entity by the EntityManager.
		/// </summary>
		[XmlIgnore]
		public override string EntityTrackingKey
		{
			get
			{
				// Built once and cached; for example PrimKey 42 gives
				// "MethodSettingsSweepSettings42". A later PrimKey change does not rebuild it.
				if (entityTrackingKey == null) entityTrackingKey = "MethodSettingsSweepSettings" + PrimKey;
				return entityTrackingKey;
			}
			set
			{
				// Null is ignored, so the cached key cannot be cleared by assignment.
				if (value != null) entityTrackingKey = value;
			}
		}
		
		#endregion
		public override string ToString()
		{
			System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
			// Index 4 is the type name and index 3 the newline, so the output starts with the type
			// on its own line and puts each column on its own line.
			stringBuilder.AppendFormat(CultureInfo.InvariantCulture, "{4}{3}- PrimKey: {0}{3}- MethodPK: {1}{3}- SweepSettingPK: {2}{3}", this.PrimKey, this.MethodPK, this.SweepSettingPK, Environment.NewLine, this.GetType());
			return stringBuilder.ToString();
		}
	
		#region Validation Methods		
		/// <summary>
		/// Validates all DataBindable properties  
		/// </summary>
		protected override void AddValidationRules()
		{
		}
		#endregion
		
		#region EntityData Struct
		/// <summary>
		/// The object's Data
		/// </summary>
		[Serializable]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class MethodSettingsSweepSettingsEntityData : System.ICloneable
		{
			public int PrimKey;
			public int MethodPK;
			public int SweepSettingPK;
				
			#region Construction
			public object Clone()
			{
				MethodSettingsSweepSettingsEntityData newMethodSettingsSweepSettingsEntityData = new MethodSettingsSweepSettingsEntityData();
				newMethodSettingsSweepSettingsEntityData.PrimKey = this.PrimKey;
				newMethodSettingsSweepSettingsEntityData.MethodPK = this.MethodPK;
				newMethodSettingsSweepSettingsEntityData.SweepSettingPK = this.SweepSettingPK;
				return newMethodSettingsSweepSettingsEntityData;
			}
			#endregion Construction
		}
		#endregion
	}
}
