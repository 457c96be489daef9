using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Entities.Validation;
namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// Represents the [dbo].[ComputerDiscoveredBy] table.
	/// This is the base class for the <see cref="ComputerDiscoveredBy"/> class.
	/// </summary>
	[Serializable()]	
	[DataObject]
	[CLSCompliant(true)]
	public abstract class ComputerDiscoveredByBase
		: EntityBase, IEntityId<ComputerDiscoveredByKey>, IEntity, ICloneable, IEditableObject, IComponent, IDisposable, INotifyPropertyChanged
	{
	
		#region ComputerDiscoveredByEntityData class
		/// <summary>
		/// Class to hold all members in the <see cref="ComputerDiscoveredBy"/> class that are not defined in the base
		/// <see cref="EntityBase"/> class.
		/// Public properties will be added to the <see cref="ComputerDiscoveredBy"/> class which use the instance variables defined
		/// in this class.
		/// This class is used for backup, cancel, accept changes, etc.
		/// </summary>
		[Serializable()]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class ComputerDiscoveredByEntityData : ICloneable
		{
			/// <summary>
			/// These four fields are the whole editable state; Clone, IsPropertyChanged,
			/// HasDataChanged, Equals and Copy each list them, so a new column must be added to all
			/// of them.
			/// </summary>
			public int Cdb_primKey;

			public int Cdb_MethodPK;

			public int Cdb_CompRowID;

			public bool Cdb_CurrentlyFound;

			#region ICloneable members
				
			/// <summary>
			/// Creates and returns a clone of the <see cref="ComputerDiscoveredByEntityData"/> class.
			/// </summary>
			/// <returns>A clone of the current <see cref="ComputerDiscoveredByEntityData"/>.</returns>
			public object Clone()
			{
				// A field-by-field copy keeps the backup and original snapshots independent of
				// later edits to the live data.
				ComputerDiscoveredByEntityData clon = new ComputerDiscoveredByEntityData();
				clon.Cdb_primKey = this.Cdb_primKey;
				clon.Cdb_MethodPK = this.Cdb_MethodPK;
				clon.Cdb_CompRowID = this.Cdb_CompRowID;
				clon.Cdb_CurrentlyFound = this.Cdb_CurrentlyFound;
				return clon;
			}

			#endregion


		}
		#endregion
		
		#region Variable Declarations
		
		/// <summary>
		/// Holds all the members associated with this class.
		/// </summary>
		private ComputerDiscoveredByEntityData entityData = new ComputerDiscoveredByEntityData();
		
		/// <summary>
		/// Holds members of this class for use in CancelChanges.
		/// </summary>
		private ComputerDiscoveredByEntityData _originalData;
		
		/// <summary>
		/// Holds members from the subclass for use in CancelEdit.
		/// </summary>
		private ComputerDiscoveredByEntityData backupData = null;
		
		/// <summary>
		/// Built lazily from the key value on first read and kept afterwards, so later key changes
		/// do not change it.
		/// </summary>
		private string entityTrackingKey;
		[NonSerializedAttribute]
		private TList<ComputerDiscoveredBy> parentCollection;
		/// <summary>
		/// Occurs when a column value is changing.
		/// </summary>
		[field: NonSerialized]
		public event ComputerDiscoveredByEventHandler ColumnChanging;
		
		/// <summary>
		/// Occurs when a column value has changed.
		/// </summary>
		[field: NonSerialized]
		public event ComputerDiscoveredByEventHandler ColumnChanged;
			
		/// <summary>
		/// True between BeginEdit and EndEdit or CancelEdit; it keeps the backup from being
		/// replaced by a nested BeginEdit and stops change notices to the parent list.
		/// </summary>
		private bool inTxn = false;
		
		private DiscoveryComputers _cdb_CompRowIDSource;
		
		private MethodSettings _cdb_MethodPKSource;
		
		private System.ComponentModel.ISite _site;
		
		private ComputerDiscoveredByKey _entityId;
		
		#endregion
		
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="ComputerDiscoveredByBase"/> class.
		/// </summary>
		public ComputerDiscoveredByBase()
		{
			this.entityData = new ComputerDiscoveredByEntityData();
			this.backupData = null;
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ComputerDiscoveredByBase"/> class.
		/// </summary>
		/// <param name="computerDiscoveredByCdb_MethodPK">Value for Cdb_MethodPK in the [dbo].[ComputerDiscoveredBy] table property.</param>
		/// <param name="computerDiscoveredByCdb_CompRowID">Value for Cdb_CompRowID in the [dbo].[ComputerDiscoveredBy] table property.</param>
		/// <param name="computerDiscoveredByCdb_CurrentlyFound">Value for Cdb_CurrentlyFound in the [dbo].[ComputerDiscoveredBy] table property.</param>
		public ComputerDiscoveredByBase(System.Int32 computerDiscoveredByCdb_MethodPK, System.Int32 computerDiscoveredByCdb_CompRowID, System.Boolean computerDiscoveredByCdb_CurrentlyFound)
		{
			this.entityData = new ComputerDiscoveredByEntityData();
			this.backupData = null;

			// Going through the property setters raises change events and moves the state from
			// Unchanged to Changed.
			this.Cdb_MethodPK = computerDiscoveredByCdb_MethodPK;
			this.Cdb_CompRowID = computerDiscoveredByCdb_CompRowID;
			this.Cdb_CurrentlyFound = computerDiscoveredByCdb_CurrentlyFound;
		}
		
		/// <summary>
		/// Create a <see cref="ComputerDiscoveredBy"/> object using the default constructor.
		/// </summary>
		/// <param name="computerDiscoveredByCdb_MethodPK">Value for Cdb_MethodPK in the [dbo].[ComputerDiscoveredBy] table property.</param>
		/// <param name="computerDiscoveredByCdb_CompRowID">Value for Cdb_CompRowID in the [dbo].[ComputerDiscoveredBy] table property.</param>
		/// <param name="computerDiscoveredByCdb_CurrentlyFound">Value for Cdb_CurrentlyFound in the [dbo].[ComputerDiscoveredBy] table property.</param>
		public static ComputerDiscoveredBy CreateComputerDiscoveredBy(System.Int32 computerDiscoveredByCdb_MethodPK, System.Int32 computerDiscoveredByCdb_CompRowID, System.Boolean computerDiscoveredByCdb_CurrentlyFound)
		{
			ComputerDiscoveredBy newComputerDiscoveredBy = new ComputerDiscoveredBy();
			newComputerDiscoveredBy.Cdb_MethodPK = computerDiscoveredByCdb_MethodPK;
			newComputerDiscoveredBy.Cdb_CompRowID = computerDiscoveredByCdb_CompRowID;
			newComputerDiscoveredBy.Cdb_CurrentlyFound = computerDiscoveredByCdb_CurrentlyFound;
			return newComputerDiscoveredBy;
		}
		#endregion Constructors
		
		#region Events code for the ComputerDiscoveredBy Entity.
		/// <summary>
		/// Called when [column changing].
		/// </summary>
		/// <param name="column">The column.</param>
		public void OnColumnChanging(ComputerDiscoveredByColumn column)
		{
			this.OnColumnChanging(column, null);
		}

		/// <summary>
		/// Called when [column changed].
		/// </summary>
		/// <param name="column">The column.</param>
		public void OnColumnChanged(ComputerDiscoveredByColumn column)
		{
			this.OnColumnChanged(column, null);
		}

		/// <summary>
		/// Called when [column changing].
		/// </summary>
		/// <param name="column">The column.</param>
		/// <param name="value">The value.</param>
		public void OnColumnChanging(ComputerDiscoveredByColumn column, object value)
		{
			// Once a tracked entity that is not newly added starts changing, it is taken out of
			// the tracking service unless changed entities are set to be tracked.
			if (this.IsEntityTracked && this.EntityState != EntityState.Added && !EntityManager.TrackChangedEntities)
			{
				EntityManager.StopTracking(this.EntityTrackingKey);
			}

			if (!SuppressEntityEvents)
			{
				// The delegate is copied to a local so a handler removed on another thread between
				// the null check and the call cannot cause a null reference.
				ComputerDiscoveredByEventHandler handler = this.ColumnChanging;
				if (handler != null)
					handler(this, new ComputerDiscoveredByEventArgs(column, value));
			}
		}

		/// <summary>
		/// Called when [column changed].
		/// </summary>
		/// <param name="column">The column.</param>
		/// <param name="value">The value.</param>
		public void OnColumnChanged(ComputerDiscoveredByColumn column, object value)
		{
			if (!SuppressEntityEvents)
			{
				ComputerDiscoveredByEventHandler handler = this.ColumnChanged;
				if (handler != null)
					handler(this, new ComputerDiscoveredByEventArgs(column, value));
					
				// The parent list is told only after the column handlers have run, and only while
				// events are not suppressed.
				OnEntityChanged();
			}
		}

		#endregion
		
		#region Column Handling Methods
		/// <summary>
		/// Gets or sets the Cdb_primKey property. 
		/// </summary>
		/// <value>This type is <see cref="System.Int32"/>.</value>
		[DataObjectField(true, true, false)]
		[Description("")]
		[ReadOnly(false)]
		[Bindable(BindableSupport.Yes)]
		public virtual System.Int32 Cdb_primKey
		{
			get
			{
				return entityData.Cdb_primKey;
			}
			
			set
			{
				// Setting the same value is a no-op, so it raises no events and makes no state
				// change.
				if (entityData.Cdb_primKey == value)
					return;
				
				// The old value goes to the changing event; the new one goes to the changed event
				// further down.
				this.OnColumnChanging(ComputerDiscoveredByColumn.Cdb_primKey, entityData.Cdb_primKey);
				entityData.Cdb_primKey = value;
				// Keeps the cached key in step with the column; reading EntityId here creates the
				// key if it does not exist yet.
				this.EntityId.Cdb_primKey = value;
				// Added and Deleted states are left as they are; only Unchanged moves to Changed.
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}

				this.OnColumnChanged(ComputerDiscoveredByColumn.Cdb_primKey, entityData.Cdb_primKey);
				this.OnPropertyChanged("Cdb_primKey");
			}
		}

		/// <summary>
		/// Gets or sets the Cdb_MethodPK property. 
		/// </summary>
		/// <value>This type is <see cref="System.Int32"/>.</value>
		[DataObjectField(false, false, false)]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		public virtual System.Int32 Cdb_MethodPK
		{
			get
			{
				return entityData.Cdb_MethodPK;
			}
			
			set
			{
				if (entityData.Cdb_MethodPK == value)
					return;
				
				this.OnColumnChanging(ComputerDiscoveredByColumn.Cdb_MethodPK, entityData.Cdb_MethodPK);
				entityData.Cdb_MethodPK = value;
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}

				this.OnColumnChanged(ComputerDiscoveredByColumn.Cdb_MethodPK, entityData.Cdb_MethodPK);
				this.OnPropertyChanged("Cdb_MethodPK");
			}
		}

		/// <summary>
		/// Gets or sets the Cdb_CompRowID property. 
		/// </summary>
		/// <value>This type is <see cref="System.Int32"/>.</value>
		[DataObjectField(false, false, false)]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		public virtual System.Int32 Cdb_CompRowID
		{
			get
			{
				return entityData.Cdb_CompRowID;
			}
			
			set
			{
				if (entityData.Cdb_CompRowID == value)
					return;
				
				this.OnColumnChanging(ComputerDiscoveredByColumn.Cdb_CompRowID, entityData.Cdb_CompRowID);
				entityData.Cdb_CompRowID = value;
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}

				this.OnColumnChanged(ComputerDiscoveredByColumn.Cdb_CompRowID, entityData.Cdb_CompRowID);
				this.OnPropertyChanged("Cdb_CompRowID");
			}
		}

		/// <summary>
		/// Gets or sets the Cdb_CurrentlyFound property. 
		/// </summary>
		/// <value>This type is <see cref="System.Boolean"/>.</value>
		[DataObjectField(false, false, false)]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		public virtual System.Boolean Cdb_CurrentlyFound
		{
			get
			{
				return entityData.Cdb_CurrentlyFound;
			}
			
			set
			{
				if (entityData.Cdb_CurrentlyFound == value)
					return;
				
				this.OnColumnChanging(ComputerDiscoveredByColumn.Cdb_CurrentlyFound, entityData.Cdb_CurrentlyFound);
				entityData.Cdb_CurrentlyFound = value;
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}

				this.OnColumnChanged(ComputerDiscoveredByColumn.Cdb_CurrentlyFound, entityData.Cdb_CurrentlyFound);
				this.OnPropertyChanged("Cdb_CurrentlyFound");
			}
		}

		/// <summary>
		/// Gets or sets the Cdb_CompRowIDSource property. 
		/// </summary>
		/// <value>This type is <see cref="DiscoveryComputers"/>.</value>
		[XmlIgnore]
		[Browsable(false)]
		[Bindable(BindableSupport.Yes)]
		public virtual DiscoveryComputers Cdb_CompRowIDSource
		{
			get
			{
				return _cdb_CompRowIDSource;
			}
			set
			{
				_cdb_CompRowIDSource = value;
			}
		}
				
		/// <summary>
		/// Gets or sets the Cdb_MethodPKSource property. 
		/// </summary>
		/// <value>This type is <see cref="MethodSettings"/>.</value>
		[XmlIgnore]
		[Browsable(false)]
		[Bindable(BindableSupport.Yes)]
		public virtual MethodSettings Cdb_MethodPKSource
		{
			get
			{
				return _cdb_MethodPKSource;
			}
			set
			{
				_cdb_MethodPKSource = value;
			}
		}
		
		#endregion

		#region Table Meta Data
		
		/// <summary>
		/// Gets the name of the base database table in which this entity is stored.
		/// </summary>
		[XmlIgnore]
		[Browsable(false)]
		public override string EntityTableName
		{
			get
			{
				return "ComputerDiscoveredBy";
			}
		}

		///<summary>
		///Returns the table column names.
		///</summary>
		[XmlIgnore]
		[Browsable(false)]
		public override string[] TableColumns
		{
			get
			{
				// These are the database column names, spelled with a lower-case first letter
				// unlike the property names.
				return new string[] {"cdb_primKey","cdb_MethodPK","cdb_CompRowID","cdb_CurrentlyFound"};
			}
		}
		#endregion
		
		#region Events

		
		/// <summary>
		/// Represents the method that will handle the <see cref="CancelAddNew"/> event.
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);
		
		/// <summary>
		/// Occurs as part of the EditableObject implementation
		/// </summary>
		[field: NonSerialized]
		public event CancelAddNewEventHandler CancelAddNew;
		
		/// <summary>
		/// Raises the <see cref="CancelAddNew"/> event.
		/// </summary>
		public void OnCancelAddNew()
		{
			if (!SuppressEntityEvents)
			{
				CancelAddNewEventHandler handler = this.CancelAddNew;
				if (handler != null)
					handler(this, EventArgs.Empty);
			}
		}
		
		/// <summary>
		/// Starts an edit on the object.
		/// </summary>
		void IEditableObject.BeginEdit()
		{
			if (!inTxn)
			{
				// A snapshot is taken only on the first BeginEdit; repeated calls while editing
				// keep the first snapshot.
				this.backupData = entityData.Clone() as ComputerDiscoveredByEntityData;
				this.inTxn = true;
			}
		}

		/// <summary>
		/// Discards changes since the last <c>IEditableObject.BeginEdit()</c> call.
		/// </summary>
		void IEditableObject.CancelEdit()
		{
			if (this.inTxn)
			{
				// Restores the snapshot taken by BeginEdit, dropping every edit made since then.
				this.entityData = this.backupData;
				this.backupData = null;
				this.inTxn = false;
				
				//unhook from parent if the current state is "IsNew"
				if (bindingIsNew && parentCollection != null)
				{
					// A row added through binding and then cancelled is taken out of its list so
					// it does not remain as an empty row.
					this.parentCollection.Remove((ComputerDiscoveredBy) this);
				}
				
			}
		}

		/// <summary>
		/// Pushes changes since the last BeginEdit or IBindingList.AddNew call into the underlying object.
		/// </summary>
		void IEditableObject.EndEdit()
		{
			if (inTxn)
			{
				this.backupData = null;
				
				// if anything has been changed, mark the object
				if (this.IsDirty)
				{
					// because we are in a binding scenario and they did not call AddNew()
					// we are going to assume that this is a new object and not just some property changed
					// Example: dataGridView1.Rows.Add() case
					if (bindingIsNew)
					{
						// A binding-created row that was edited is marked Added so it will be
						// inserted rather than updated.
						this.EntityState = EntityState.Added;
						bindingIsNew = false;
					}
					else if (EntityState == EntityState.Unchanged)
					{
						this.EntityState = EntityState.Changed;
					}
				}
				// Cleared whether or not anything changed, so a later edit is not taken for a new
				// row.
				bindingIsNew = false;
				this.inTxn = false;
			}
		}

		/// <summary>
		/// Entity Parent Accessor
		/// </summary>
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
				// Anything that is not a TList of this type is stored as null.
				parentCollection = value as TList<ComputerDiscoveredBy>;
			}
		}
		
		private void OnEntityChanged()
		{
			// Notices are held back while an edit is open so the list sees one change at EndEdit
			// instead of one per column.
			if (!SuppressEntityEvents && !inTxn && parentCollection != null) 
			{
				parentCollection.EntityChanged(this as Obrefen.CWW.DiscoveryDb.Entities.ComputerDiscoveredBy);
			}			
		}

		#endregion

		#region ICloneable Members

		/// <summary>
		/// Cancels the changes made since the last call to <see cref="AcceptChanges"/>.
		/// </summary>
		public override void CancelChanges()
		{
			((IEditableObject)this).CancelEdit();
			// Any open edit is cancelled first, then the data goes back to the snapshot from the
			// last AcceptChanges.
			// _originalData is set only in AcceptChanges; until then the current data is kept.
			if (_originalData != null)
			{
				this.entityData = null;
				this.entityData =  _originalData.Clone() as ComputerDiscoveredByEntityData;
			}
		}
	
		/// <summary>
		/// Accepts the current values as the original data.
		/// </summary>
		public override void AcceptChanges()
		{
			// The new baseline snapshot is taken after the base class has accepted its own state.
			base.AcceptChanges();
			this._originalData = null;
			this._originalData = entityData.Clone() as ComputerDiscoveredByEntityData;			
		}

		/// <summary>
		/// Determines whether the specific property has been changed.
		/// </summary>
		/// <param name="column">The column.</param>
		/// <returns><c>true</c> if the specific property has been changed; otherwise, <c>false</c>.</returns>
		public bool IsPropertyChanged(ComputerDiscoveredByColumn column)
		{
			switch (column)
			{
				case ComputerDiscoveredByColumn.Cdb_primKey:
					// Compares against the AcceptChanges snapshot, so it needs AcceptChanges to
					// have been called before.
					return !( this.entityData.Cdb_primKey == _originalData.Cdb_primKey );
				case ComputerDiscoveredByColumn.Cdb_MethodPK:
					return !( this.entityData.Cdb_MethodPK == _originalData.Cdb_MethodPK );
				case ComputerDiscoveredByColumn.Cdb_CompRowID:
					return !( this.entityData.Cdb_CompRowID == _originalData.Cdb_CompRowID );
				case ComputerDiscoveredByColumn.Cdb_CurrentlyFound:
					return !( this.entityData.Cdb_CurrentlyFound == _originalData.Cdb_CurrentlyFound );
				default:
					// An unknown column counts as unchanged.
					return false;
			}
		}
		
		/// <summary>
		/// Has the data changed?
		/// </summary>
		public bool HasDataChanged()
		{
			if (!(this.entityData.Cdb_primKey == _originalData.Cdb_primKey)) return true;
			if (!(this.entityData.Cdb_MethodPK == _originalData.Cdb_MethodPK)) return true;
			if (!(this.entityData.Cdb_CompRowID == _originalData.Cdb_CompRowID)) return true;
			if (!(this.entityData.Cdb_CurrentlyFound == _originalData.Cdb_CurrentlyFound)) return true;
			
			return false;
		}

		/// <summary>
		///		This is a strongly-typed member that unlike it's untyped counterpart 
		///		returns a deep copy of the inner-properties of a typed entity. The 
		///		concept is similar to a structure which is a value type and meant to be copied
		///		and not passed by reference.
		/// </summary>
		/// <returns>An exact but distinct copy of the original entity.</returns>
		public virtual ComputerDiscoveredBy Copy()
		{
			ComputerDiscoveredBy copy = new ComputerDiscoveredBy();
			copy.Cdb_primKey = this.Cdb_primKey;
			copy.Cdb_MethodPK = this.Cdb_MethodPK;
			copy.Cdb_CompRowID = this.Cdb_CompRowID;
			copy.Cdb_CurrentlyFound = this.Cdb_CurrentlyFound;
			// Accepting makes the copy start out Unchanged, with its own values as the baseline.
			copy.AcceptChanges();
			return copy;
		}
		
		/// <summary>
		/// Returns a copy of the current instance
		/// </summary>
		/// <returns>An exact but distinct copy of the original entity.</returns>
		public object Clone()
		{
			return this.Copy();
		}
		
		/// <summary>
		/// Provides a copy of the object supplied.
		/// </summary>
		public static object MakeCopyOf(object x)
		{
			// Works for any ICloneable object; any other type throws NotSupportedException.
			if (x is ICloneable)
				return ((ICloneable)x).Clone();
			else
				throw new System.NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}

		#endregion

		#region DeepCopy
		/// <summary>
		/// This is a strongly-typed member that unlike it's untyped counterpart returns a 
		/// deep copy of the inner-properties of a typed entity. The concept is similar to a structure which
		/// is a value type and meant to be copied and not passed by reference.
		/// </summary>
		/// <returns>An exact but distinct copy of the original entity and all its children <see cref="EntityBase"/> object properties.</returns>
		/// <remarks>
		/// Expands foreign-key, one-to-one and many-to-many relationships.
		/// </remarks>
		public virtual ComputerDiscoveredBy DeepCopy()
		{
			return EntityHelper.Clone<ComputerDiscoveredBy>(this as ComputerDiscoveredBy);
		}
		#endregion
		
		#region Comparison Methods
		/// <summary>
		/// Compares two <see cref="ComputerDiscoveredBy"/> objects by comparing their column values.
		/// </summary>
		/// <param name="toObject"><see cref="ComputerDiscoveredBy"/> object to compare to.</param>
		/// <returns><c>true</c> if the two <see cref="ComputerDiscoveredBy"/> objects are equal, <c>false</c> otherwise.</returns>
		public virtual bool CompareSettings(ComputerDiscoveredByBase toObject)
		{
			if (toObject == null)
				return false;
				
			// Compares all four columns, not only the key.
			return Equals(this, toObject);
		}

		/// <summary>
		/// Determines whether the two specified <see cref="ComputerDiscoveredByBase"/> objects are equal.
		/// </summary>
		/// <param name="Object1">The first <see cref="ComputerDiscoveredByBase"/>.</param>
		/// <param name="Object2">The second <see cref="ComputerDiscoveredByBase"/>.</param>
		/// <returns>
		/// 	<c>true</c> if the two <see cref="ComputerDiscoveredByBase"/> objects are equal; otherwise, <c>false</c>.
		/// </returns>
		public static bool Equals(ComputerDiscoveredByBase Object1, ComputerDiscoveredByBase Object2)
		{
			// Two nulls count as equal, and a null never equals a non-null.
			if (Object1 == null && Object2 == null)
				return true;
			if ((Object1 == null && Object2 != null) || (Object1 != null && Object2 == null))
				return false;
			bool equal = true;
			
			if (Object1.Cdb_primKey != Object2.Cdb_primKey)
				equal = false;
			
			if (Object1.Cdb_MethodPK != Object2.Cdb_MethodPK)
				equal = false;
			
			if (Object1.Cdb_CompRowID != Object2.Cdb_CompRowID)
				equal = false;
			
			if (Object1.Cdb_CurrentlyFound != Object2.Cdb_CurrentlyFound)
				equal = false;
			
			return equal;
		}

		#endregion		
	
		#region IComponent members
		/// <summary>
		/// The site associated with this object.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		[Browsable(false)]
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
		#endregion

		#region IDisposable members
		
		/// <summary>
		/// Occurs when this instance is disposed.
		/// </summary>		
		[field: NonSerialized]
		public event System.EventHandler Disposed;

		/// <summary>
		/// Disposes this instance.
		/// </summary>
		public void Dispose()
		{
			// The parent list is released before the Disposed event is raised.
			parentCollection = null;
			this.Dispose(true);
			System.GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Releases unmanaged and - optionally - managed resources
		/// </summary>
		/// <param name="disposing">
		/// <c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.
		/// </param>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				Disposed?.Invoke(this, EventArgs.Empty);
			}
		}
		#endregion
		
		#region Key Properties
		
		/// <summary>
		/// Gets or sets the entity key that uniquely identifies the entity.
		/// </summary>
		[XmlIgnore]
		public ComputerDiscoveredByKey EntityId
		{
			get
			{ 		
				if (_entityId == null)
				{
					// Made on first use from the current key value, and the key keeps a link back
					// to this entity.
					_entityId = new ComputerDiscoveredByKey(this);
				}
				return _entityId; 
			}
			
			set
			{
				// The key is linked to this entity so that later key edits are written back into
				// the entity.
				if (value != null)
					value.Entity = this;
					
				_entityId = value; 
			}
		}

		/// <summary>
		/// Gets the entity tracking key that uniquely identifies the instance of the entity for use in the Entity Tracking Service.
		/// </summary>
		[XmlIgnore]
		public override string EntityTrackingKey
		{
			get
			{
				if (entityTrackingKey == null)
					entityTrackingKey = "ComputerDiscoveredBy" + this.Cdb_primKey.ToString();
				return entityTrackingKey;
			}
			set
			{
				// A null is ignored, so once built the tracking key cannot be cleared.
				if( value != null )
				{
					this.entityTrackingKey = value;
				}
			}
		}
		
		#endregion
		
		#region Misc Methods
		/// <summary>
		/// Returns a string value describing this object. The string consists of the 
		/// column names and their corresponding values for this object.
		/// </summary>
		/// <returns>A string describing this object, i.e. the column names and their corresponding values.</returns>
		public override string ToString()
		{
			// Invariant culture keeps the output the same on every machine; the type name is
			// printed first, followed by one line per column.
			return string.Format(System.Globalization.CultureInfo.InvariantCulture,
				"{5}{4}" + 
				"- Cdb_primKey: {0}{4}" +
				"- Cdb_MethodPK: {1}{4}" +
				"- Cdb_CompRowID: {2}{4}" +
				"- Cdb_CurrentlyFound: {3}{4}",
				this.Cdb_primKey,
				this.Cdb_MethodPK,
				this.Cdb_CompRowID,
				this.Cdb_CurrentlyFound,
				System.Environment.NewLine,
				this.GetType());
		}
		#endregion
	
		#region Validation
		
		/// <summary>
		/// Adds Validation rules.
		/// </summary>
		protected override void AddValidationRules()
		{
		}
		#endregion
	}	
}
