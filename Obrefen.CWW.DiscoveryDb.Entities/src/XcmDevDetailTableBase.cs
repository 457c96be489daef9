using System;
using System.Data;
using System.Globalization;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Diagnostics.CodeAnalysis;
using System.Collections.Generic;
using System.ComponentModel.Design.Serialization;

using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Entities.Validation;

namespace Obrefen.CWW.DiscoveryDb.Entities
{	
	///<summary>
	/// This class is the base class for any <see cref="XcmDevDetailTable"/> implementation.
	/// Encapsulates the 'XcmDevDetailTable' table 
	///</summary>
	/// <remarks>
	/// To override any of the current implementations, just override in the inheriting class.
	/// </remarks>
	[Serializable]
	[System.ComponentModel.DataObject]
	[CLSCompliant(true)]
	public abstract class XcmDevDetailTableBase : EntityBase, IEntityId<XcmDevDetailTableKey>, IEntity, System.ICloneable, System.ComponentModel.IEditableObject, System.ComponentModel.IComponent, System.IDisposable, System.ComponentModel.INotifyPropertyChanged
	{
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Serializable]
		protected internal class XcmDevDetailTableEntityData : ICloneable
		{
			public int XcmDevDetail_Id;
			public Int32 DiscoveryDataFK;
			public String XcmDevDetail_Desc;
			public Int64? XcmDevDetail_Max;
			public Int64? XcmDevDetail_Cur;
			public Int64? XcmDevDetail_Eol;
			public DateTime? XcmDevDetail_PollTime;
			public Int32? XcmDevDetail_Unit;
				
			#region ICloneable
			/// <summary>
			/// Field-by-field copy; Desc shares the same string instance, which is fine because
			/// strings are immutable.
			/// </summary>
			public object Clone() 
			{
				XcmDevDetailTableEntityData newData = new XcmDevDetailTableBase.XcmDevDetailTableEntityData();
				newData.XcmDevDetail_Id = this.XcmDevDetail_Id;
				newData.DiscoveryDataFK = this.DiscoveryDataFK;
				newData.XcmDevDetail_Desc = this.XcmDevDetail_Desc;
				newData.XcmDevDetail_Max = this.XcmDevDetail_Max;
				newData.XcmDevDetail_Cur = this.XcmDevDetail_Cur;
				newData.XcmDevDetail_Eol = this.XcmDevDetail_Eol;
				newData.XcmDevDetail_PollTime = this.XcmDevDetail_PollTime;
				newData.XcmDevDetail_Unit = this.XcmDevDetail_Unit;
				return newData;
			}
			#endregion
		}
		
		#region Variable Declarations
		
		private XcmDevDetailTableBase.XcmDevDetailTableEntityData entityData;
		private XcmDevDetailTableBase.XcmDevDetailTableEntityData _originalData;
		/// <summary>
		/// The parent list is not serialized, so a deserialized entity has no parent until it is
		/// set again.
		/// </summary>
		[NonSerialized] private TList<XcmDevDetailTable> parentCollection;
		private XcmDevDetailTableBase.XcmDevDetailTableEntityData backupData;
		private string entityTrackingKey;
		private bool inTxn = false;
					
        private DiscoveryData _discoveryDataFKSource;

		private XcmDevDetailTableKey _entityId;

		/// <summary>
		/// <para>This event is fires when a change is made to the entity.</para>
		/// <para>This event only fires once in any batch of changes made to the record. 
		/// To force the event to fire again, call the <see cref="Entity.AcceptChanges"/> method.</para>
		/// </summary>
		[field: NonSerialized]
		public event XcmDevDetailTableEventHandler ColumnChanging;
		
		/// <summary>
		/// <para>This event is fires when a change is made to the entity.</para>
		/// <para>This event only fires once in any batch of changes made to the record. 
		/// To force the event to fire again, call the <see cref="Entity.AcceptChanges"/> method.</para>
		/// </summary>
		[field: NonSerialized]
		public event XcmDevDetailTableEventHandler ColumnChanged;

		#endregion


		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="XcmDevDetailTableBase"/> class.
		/// </summary>
		public XcmDevDetailTableBase()
		{
			this.entityData = new XcmDevDetailTableBase.XcmDevDetailTableEntityData();
			this.backupData = null;
		}
        
        /// <summary>
        /// Values go through the property setters, so each one raises change events and tracking
        /// runs while the object is being built.
        /// </summary>
        public XcmDevDetailTableBase(int xcmDevDetailTableDiscoveryDataFK, 
			                         String xcmDevDetailTableXcmDevDetail_Desc, 
			                         Int64? xcmDevDetailTableXcmDevDetail_Max, 
			                         Int64? xcmDevDetailTableXcmDevDetail_Cur, 
			                         Int64? xcmDevDetailTableXcmDevDetail_Eol, 
			                         DateTime? xcmDevDetailTableXcmDevDetail_PollTime, 
			                         Int32? xcmDevDetailTableXcmDevDetail_Unit)
		{
			this.entityData = new XcmDevDetailTableBase.XcmDevDetailTableEntityData();
			this.backupData = null;
	
 			this.DiscoveryDataFK = xcmDevDetailTableDiscoveryDataFK;
 			this.XcmDevDetail_Desc = xcmDevDetailTableXcmDevDetail_Desc;
 			this.XcmDevDetail_Max = xcmDevDetailTableXcmDevDetail_Max;
 			this.XcmDevDetail_Cur = xcmDevDetailTableXcmDevDetail_Cur;
 			this.XcmDevDetail_Eol = xcmDevDetailTableXcmDevDetail_Eol;
 			this.XcmDevDetail_PollTime = xcmDevDetailTableXcmDevDetail_PollTime;
 			this.XcmDevDetail_Unit = xcmDevDetailTableXcmDevDetail_Unit;
		}

		/// <summary>
		/// Create a <see cref="XcmDevDetailTable"/> model that is populated with the given values.
		/// </summary>
		/// <returns>A <see cref="XcmDevDetailTable" />.</returns>
        public static XcmDevDetailTable CreateXcmDevDetailTable(int xcmDevDetailTableDiscoveryDataFK, String xcmDevDetailTableXcmDevDetail_Desc, Int64? xcmDevDetailTableXcmDevDetail_Max, Int64? xcmDevDetailTableXcmDevDetail_Cur, Int64? xcmDevDetailTableXcmDevDetail_Eol, DateTime? xcmDevDetailTableXcmDevDetail_PollTime, Int32? xcmDevDetailTableXcmDevDetail_Unit)
		{  
			// Built through the derived type so the result can be added to
			// TList<XcmDevDetailTable>.
			XcmDevDetailTable newInstance = new XcmDevDetailTable();

			newInstance.DiscoveryDataFK = xcmDevDetailTableDiscoveryDataFK;
			newInstance.XcmDevDetail_Desc = xcmDevDetailTableXcmDevDetail_Desc;
			newInstance.XcmDevDetail_Max = xcmDevDetailTableXcmDevDetail_Max;
			newInstance.XcmDevDetail_Cur = xcmDevDetailTableXcmDevDetail_Cur;
			newInstance.XcmDevDetail_Eol = xcmDevDetailTableXcmDevDetail_Eol;
			newInstance.XcmDevDetail_PollTime = xcmDevDetailTableXcmDevDetail_PollTime;
			newInstance.XcmDevDetail_Unit = xcmDevDetailTableXcmDevDetail_Unit;

			return newInstance;
		}
		
		#endregion

		#region Events

		/// <summary>
		/// Raises the <see cref="XcmDevDetailTableBase.ColumnChanging"/> event.
		/// </summary>
		/// <param name="column">The column.</param>
		/// <remarks>
		/// Fires before the actual update in memory.  Various pre=update concurreny/locking code runs in this function
		/// </remarks>
		public void OnColumnChanging(XcmDevDetailTableColumn column)
		{
			this.OnColumnChanging(column, null);
		}
		
		/// <summary>
		/// Raises the <see cref="XcmDevDetailTableBase.ColumnChanged"/> event.
		/// </summary>
		/// <param name="column">The column.</param>
		public void OnColumnChanged(XcmDevDetailTableColumn column)
		{
			this.OnColumnChanged(column, null);
		}


		/// <summary>
		/// Raises the <see cref="XcmDevDetailTableBase.ColumnChanging"/> event.
		/// </summary>
		/// <param name="column">The column being changed.</param>
		/// <param name="value">The value this column is being changed to.</param>
		/// <remarks>
		/// Fires before the actual update in memory.  Various pre-update concurrency/locking code runs in this function
		/// </remarks>
		public void OnColumnChanging(XcmDevDetailTableColumn column, object value)
		{
			// Once an entity that was not just added starts to change, it is dropped from the
			// tracking cache unless changed entities are set to stay tracked, so later lookups by
			// key do not return this changing instance.
			if (this.IsEntityTracked && this.EntityState != EntityState.Added && !EntityManager.TrackChangedEntities)
			{
				EntityManager.StopTracking(this.EntityTrackingKey);
			}

			if(!this.SuppressEntityEvents)
			{
				// The delegate is copied into a local first so a handler removed on another thread
				// between the null check and the call cannot cause a NullReferenceException.
				XcmDevDetailTableEventHandler handler = this.ColumnChanging;
				if(handler != null)
				{
					handler(this, new XcmDevDetailTableEventArgs(column, value));
				}
			}
		}

		/// <summary>
		/// Raises the <see cref="XcmDevDetailTableBase.ColumnChanged"/> event.
		/// </summary>
		/// <param name="column">The column that was changed.</param>
		/// <param name="value">The new value that the column was changed to.</param>
		/// <remarks>
		/// Fires after the actual change in memory.  
		/// </remarks>
		public void OnColumnChanged(XcmDevDetailTableColumn column, object value)
		{
			// notify anyone hooking up to just this entity
			if(!this.SuppressEntityEvents)
			{
				XcmDevDetailTableEventHandler handler = this.ColumnChanged;
				if(handler != null)		
				{
					handler(this, new XcmDevDetailTableEventArgs(column, value));
				}
				
				// notify anyone hooking up to the collection the entity is in
				OnEntityChanged();
			}
		}

		#endregion Events

		#region Properties	

		/// <summary>
		/// This property represents the underlying database field 'xcmDevDetail_Id' (Primary Key)
		/// </summary>
		[DataObjectField(true , true , false)]
		[Bindable(true)]
        [ReadOnly(false)]
        [Description("")]
        public virtual int XcmDevDetail_Id 
		{ 
			get
			{
				return entityData.XcmDevDetail_Id;
			}
			set
			{
				//don't make any changes if the value is the same as before
				if (entityData.XcmDevDetail_Id == value)
				{
					return;
				}

				// The value passed to ColumnChanging is the old one; ColumnChanged gets the new
				// one after the write.
				this.OnColumnChanging(XcmDevDetailTableColumn.XcmDevDetail_Id, entityData.XcmDevDetail_Id);
				entityData.XcmDevDetail_Id = value;
				// The key object is kept in step with the primary key. Reading EntityId creates
				// the key on first use, so this line may build it.
				this.EntityId.XcmDevDetail_Id = value;
				// Only Unchanged becomes Changed; an Added entity stays Added so it is still
				// inserted, not updated.
				if (this.EntityState == EntityState.Unchanged)
				{
				    this.EntityState = EntityState.Changed;
				}

				this.OnColumnChanged(XcmDevDetailTableColumn.XcmDevDetail_Id, entityData.XcmDevDetail_Id);
				this.OnPropertyChanged("XcmDevDetail_Id");
			}
		}

			
		/// <summary>
		/// This property represents the underlying database field 'DiscoveryDataFK'
		/// </summary>
		[DataObjectField(false , false , false)]
		[Bindable(true)]
        [Description("")]
        public virtual Int32 DiscoveryDataFK 
		{ 
			get
			{
				return entityData.DiscoveryDataFK;
			}
			set
			{
				//don't make any changes if the value is the same as before
				if (entityData.DiscoveryDataFK == value)
				{
					return;
				}

				this.OnColumnChanging(XcmDevDetailTableColumn.DiscoveryDataFK, entityData.DiscoveryDataFK);
				entityData.DiscoveryDataFK = value;
				if (this.EntityState == EntityState.Unchanged)
				{
				    this.EntityState = EntityState.Changed;
				}

				this.OnColumnChanged(XcmDevDetailTableColumn.DiscoveryDataFK, entityData.DiscoveryDataFK);
				this.OnPropertyChanged("DiscoveryDataFK");
			}
		}

			
		/// <summary>
		/// This property represents the underlying database field 'XcmDevDetail_Desc'
		/// </summary>
		[DataObjectField(false , false , true, 255)]
		[Bindable(true)]
        [Description("")]
        public virtual System.String XcmDevDetail_Desc 
		{ 
			get
			{
				return entityData.XcmDevDetail_Desc;
			}
			set
			{
				//don't make any changes if the value is the same as before
				if (entityData.XcmDevDetail_Desc == value)
				{
					return;
				}

				this.OnColumnChanging(XcmDevDetailTableColumn.XcmDevDetail_Desc, entityData.XcmDevDetail_Desc);
				entityData.XcmDevDetail_Desc = value;
				if (this.EntityState == EntityState.Unchanged)
				{
				    this.EntityState = EntityState.Changed;
				}

				this.OnColumnChanged(XcmDevDetailTableColumn.XcmDevDetail_Desc, entityData.XcmDevDetail_Desc);
				this.OnPropertyChanged("XcmDevDetail_Desc");
			}
		}

			
		/// <summary>
		/// This property represents the underlying database field 'xcmDevDetail_Max'
		/// </summary>
		[DataObjectField(false , false , true)]
		[Bindable(true)]
        [Description("")]
        public virtual System.Int64? XcmDevDetail_Max 
		{ 
			get
			{
				return entityData.XcmDevDetail_Max;
			}
			set
			{
				//don't make any changes if the value is the same as before
				if (entityData.XcmDevDetail_Max == value)
				{
					return;
				}

				this.OnColumnChanging(XcmDevDetailTableColumn.XcmDevDetail_Max, entityData.XcmDevDetail_Max);
				entityData.XcmDevDetail_Max = value;
				if (this.EntityState == EntityState.Unchanged)
				{
				    this.EntityState = EntityState.Changed;
				}

				this.OnColumnChanged(XcmDevDetailTableColumn.XcmDevDetail_Max, entityData.XcmDevDetail_Max);
				this.OnPropertyChanged("XcmDevDetail_Max");
			}
		}

			
		/// <summary>
		/// This property represents the underlying database field 'xcmDevDetail_Cur'
		/// </summary>
		[DataObjectField(false , false , true)]
		[Bindable(true)]
        [Description("")]
        public virtual System.Int64? XcmDevDetail_Cur 
		{ 
			get
			{
				return entityData.XcmDevDetail_Cur;
			}
			set
			{
				//don't make any changes if the value is the same as before
				if (entityData.XcmDevDetail_Cur == value)
				{
					return;
				}

				this.OnColumnChanging(XcmDevDetailTableColumn.XcmDevDetail_Cur, entityData.XcmDevDetail_Cur);
				entityData.XcmDevDetail_Cur = value;
				if (this.EntityState == EntityState.Unchanged)
				{
				    this.EntityState = EntityState.Changed;
				}

				this.OnColumnChanged(XcmDevDetailTableColumn.XcmDevDetail_Cur, entityData.XcmDevDetail_Cur);
				this.OnPropertyChanged("XcmDevDetail_Cur");
			}
		}

			
		/// <summary>
		/// This property represents the underlying database field 'xcmDevDetail_Eol'
		/// </summary>
		[DataObjectField(false , false , true)]
		[Bindable(true)]
        [Description("")]
        public virtual System.Int64? XcmDevDetail_Eol 
		{ 
			get
			{
				return entityData.XcmDevDetail_Eol;
			}
			set
			{
				//don't make any changes if the value is the same as before
				if (entityData.XcmDevDetail_Eol == value)
				{
					return;
				}

				this.OnColumnChanging(XcmDevDetailTableColumn.XcmDevDetail_Eol, entityData.XcmDevDetail_Eol);
				entityData.XcmDevDetail_Eol = value;
				if (this.EntityState == EntityState.Unchanged)
				{
				    this.EntityState = EntityState.Changed;
				}

				this.OnColumnChanged(XcmDevDetailTableColumn.XcmDevDetail_Eol, entityData.XcmDevDetail_Eol);
				this.OnPropertyChanged("XcmDevDetail_Eol");
			}
		}

			
		/// <summary>
		/// This property represents the underlying database field 'xcmDevDetail_PollTime'
		/// </summary>
		[DataObjectField(false , false , true)]
		[Bindable(true)]
        [Description("")]
        public virtual System.DateTime? XcmDevDetail_PollTime 
		{ 
			get
			{
				return entityData.XcmDevDetail_PollTime;
			}
			set
			{
				//don't make any changes if the value is the same as before
				if (entityData.XcmDevDetail_PollTime == value)
				{
					return;
				}

				this.OnColumnChanging(XcmDevDetailTableColumn.XcmDevDetail_PollTime, entityData.XcmDevDetail_PollTime);
				entityData.XcmDevDetail_PollTime = value;
				if (this.EntityState == EntityState.Unchanged)
				{
				    this.EntityState = EntityState.Changed;
				}

				this.OnColumnChanged(XcmDevDetailTableColumn.XcmDevDetail_PollTime, entityData.XcmDevDetail_PollTime);
				this.OnPropertyChanged("XcmDevDetail_PollTime");
			}
		}

			
		/// <summary>
		/// This property represents the underlying database field 'xcmDevDetail_Unit'
		/// </summary>
		[DataObjectField(false , false , true)]
		[Bindable(true)]
        [Description("")]
        public virtual System.Int32? XcmDevDetail_Unit 
		{ 
			get
			{
				return entityData.XcmDevDetail_Unit;
			}

			set
			{
				//don't make any changes if the value is the same as before
				if (entityData.XcmDevDetail_Unit == value)
				{
					return;
				}

				this.OnColumnChanging(XcmDevDetailTableColumn.XcmDevDetail_Unit, entityData.XcmDevDetail_Unit);
				entityData.XcmDevDetail_Unit = value;
				if (this.EntityState == EntityState.Unchanged)
				{
				    this.EntityState = EntityState.Changed;
				}

				this.OnColumnChanged(XcmDevDetailTableColumn.XcmDevDetail_Unit, entityData.XcmDevDetail_Unit);
				this.OnPropertyChanged("XcmDevDetail_Unit");
			}
		}
		
		
		/// <summary>
		/// Holds the <see cref="DiscoveryData"/> object for the 
		/// <see cref="DiscoveryDataFK"/> foreign key property. 
		/// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [Bindable(true)]
		public virtual DiscoveryData DiscoveryDataFKSource
		{
		    get { return this._discoveryDataFKSource; }
		    set { this._discoveryDataFKSource = value; }
		}
		
		#region Source Table Property, Full View Column Collection and Column Names Helpers
		
		/// <summary>
		/// Gets the source table on the database that this entity/object maps to.
		/// For the "None" set, this is just the 'XcmDevDetailTable' table.
		/// However, for all other sets the source table is a view. 
		/// </summary>
		[XmlIgnore]
		[Browsable(false)]
		public override string EntityTableName 
		{
			get
			{
				return @"XcmDevDetailTable";
			}
			
		}
		
		/// <summary>
		/// Gets the column names collection for the full view to database.  Even for the "None" sets.
		/// </summary>
		[XmlIgnore]
		[Browsable(false)]
		public override string[] TableColumns
		{
			get
			{
				return new string[] {
					@"xcmDevDetail_Id",
					@"DiscoveryDataFK",
					@"xcmDevDetail_Desc",
					@"xcmDevDetail_Max",
					@"xcmDevDetail_Cur",
					@"xcmDevDetail_Eol",
					@"xcmDevDetail_PollTime",
					@"xcmDevDetail_Unit"				};
			}
			
		}
		#endregion

		#endregion

		#region IEditableObject
		
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);
		[field:NonSerialized] 
		public event CancelAddNewEventHandler CancelAddNew;

		/// <summary>
		/// Notifies this instance that it should discard it's CancelAddNew
		/// delegate invocation list.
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

		void System.ComponentModel.IEditableObject.BeginEdit()
		{
			if (!this.inTxn)	
			{
				// The snapshot is taken only when no edit is open, so nested or repeated BeginEdit
				// calls from binding keep the state from the first call, and CancelEdit returns to
				// it.
				this.backupData = this.entityData.Clone() as XcmDevDetailTableBase.XcmDevDetailTableEntityData;
				// when the data binding adds a blank record, I do not want to
				// mark the collection dirty unless the user has played with the
				// data and is thus adding a new valid record.
				this.inTxn = true;
			}

		}

		void System.ComponentModel.IEditableObject.CancelEdit()
		{
			if (this.inTxn)
			{
				// Hands the entity back the snapshot object that BeginEdit cloned, so no further
				// copy is needed; the snapshot was made only on the first BeginEdit of the current
				// edit and later BeginEdit calls did not refresh it.
				this.entityData = this.backupData;
				this.backupData = null;
				this.inTxn = false;

				// if we are doing a cancelnew, remove
				// this item from the parent collection
				// as it is just a placeholder.
				if (this.bindingIsNew && parentCollection != null)
				{
					// The cast assumes every instance in a parent collection is really an
					// XcmDevDetailTable, which is what TList<XcmDevDetailTable> holds.
					this.parentCollection.Remove((XcmDevDetailTable)this);
				}
			}
		}

		void System.ComponentModel.IEditableObject.EndEdit()
		{
			if (this.inTxn)
			{			
				this.backupData = null;
				// Edits count only if IsDirty reports them; an opened-then-closed edit with no
				// change leaves EntityState as it was.
				if (this.IsDirty)
				{
					if(this.bindingIsNew)
					{
						// A row the binding added and then edited is marked Added rather than
						// Changed, so it is inserted as a new row and not updated.
						this.EntityState=EntityState.Added;
						//truth is this code does not do much at all
						//because if this collection is the DefaultView
						//then eventually columnchanged will also be
						//fired setting the EntityState. But it
						//does not hurt to add this code:
						bindingIsNew=false;
					}
					else if (this.EntityState == EntityState.Unchanged)
					{
					    this.EntityState = EntityState.Changed;
					}
				}
				// bindingIsNew and inTxn are cleared on every EndEdit, even with no changes, so a
				// later CancelEdit does not remove a row that has already been committed.
				this.bindingIsNew=false;
				this.inTxn = false;
			}
		}
		#endregion

		#region Delete, Copy/Deep Copy/Clone, Reset
	
		/// <summary>
		/// The parent collection that contains (owns) this entity
		/// </summary>
		[XmlIgnore]
		[Browsable(false)]
		public override object ParentCollection
		{
			get{return this.parentCollection;}
			// Anything that is not a TList<XcmDevDetailTable> is stored as null, which silently
			// drops the parent.
			set{this.parentCollection=value as TList<XcmDevDetailTable>;}
		}

		/// <summary>
		/// Call this when something changes, so that the collection
		/// can be marked as dirty,
		/// but only when we are not in a transaction and the entity is not new.
		/// </summary>
		private void OnEntityChanged()
		{
			if (!this.SuppressEntityEvents
				&& !inTxn
				&& parentCollection != null
				)
			{
				// The collection is told only outside a binding edit, and only when events are not
				// suppressed, so a grid editing a row marks the list dirty once, at EndEdit, not
				// on each keystroke.
				this.parentCollection.EntityChanged(this as XcmDevDetailTable);
			}
		}

		/// <summary>
		/// Cancels all current changes to this object by reverting back to the original values.
		/// If this call is made the entity data will be reset to the value prior to any changes.
		/// The collection(s) that this entity is a member of are NOT reverted.
		/// </summary>
		public override void CancelChanges()
		{
			((System.ComponentModel.IEditableObject)this).CancelEdit();
			
			//This causes a dependency on some of the generated code. Requires the _originalData variable
			if (this._originalData != null)
			{
				this.entityData = (XcmDevDetailTableBase.XcmDevDetailTableEntityData) this._originalData.Clone();
			}
		}

		/// <summary>
		/// Marks all values as unchanged.  Effectively resetting this entity.
		/// </summary>
		/// <seealso cref="Entity.AcceptChanges"/>
		public override void AcceptChanges()
		{
			base.AcceptChanges();
			
			//This causes a dependency on some of the generated code. Requires the _originalData variable
			this._originalData = (XcmDevDetailTableBase.XcmDevDetailTableEntityData) this.entityData.Clone();
		}
		
		/// <summary>
		/// Returns a boolean indicating if the property has been changed.
		/// Will return True if changed.  False if not changed.
		/// </summary>
		/// <returns>A <see cref="bool"/> instance.</returns>
		public bool IsPropertyChanged(XcmDevDetailTableColumn column)
		{
			switch(column)
			{
				case XcmDevDetailTableColumn.XcmDevDetail_Id:
					// Compares against the AcceptChanges snapshot, not against the BeginEdit
					// backup; a column value not in the switch returns false.
					return this.entityData.XcmDevDetail_Id != this._originalData.XcmDevDetail_Id;
				case XcmDevDetailTableColumn.DiscoveryDataFK:
					return this.entityData.DiscoveryDataFK != this._originalData.DiscoveryDataFK;
				case XcmDevDetailTableColumn.XcmDevDetail_Desc:
					return this.entityData.XcmDevDetail_Desc != this._originalData.XcmDevDetail_Desc;
				case XcmDevDetailTableColumn.XcmDevDetail_Max:
					return this.entityData.XcmDevDetail_Max != this._originalData.XcmDevDetail_Max;
				case XcmDevDetailTableColumn.XcmDevDetail_Cur:
					return this.entityData.XcmDevDetail_Cur != this._originalData.XcmDevDetail_Cur;
				case XcmDevDetailTableColumn.XcmDevDetail_Eol:
					return this.entityData.XcmDevDetail_Eol != this._originalData.XcmDevDetail_Eol;
				case XcmDevDetailTableColumn.XcmDevDetail_PollTime:
					return this.entityData.XcmDevDetail_PollTime != this._originalData.XcmDevDetail_PollTime;
				case XcmDevDetailTableColumn.XcmDevDetail_Unit:
					return this.entityData.XcmDevDetail_Unit != this._originalData.XcmDevDetail_Unit;
				default:
					return false;
			}
		}

		/// <summary>
		/// Returns a boolean indicating whether any value differs from the values
		/// recorded at the last call to <see cref="AcceptChanges"/>.
		/// </summary>
		/// <returns>true if any value has changed; otherwise, false.</returns>
		public bool HasDataChanged()
		{
			// The leading false only starts the chain. The || stops at the first field that
			// differs, and every comparison reads _originalData, so this throws if AcceptChanges
			// has never run.
			return (false || this.entityData.XcmDevDetail_Id != this._originalData.XcmDevDetail_Id
				|| this.entityData.DiscoveryDataFK != this._originalData.DiscoveryDataFK
				|| this.entityData.XcmDevDetail_Desc != this._originalData.XcmDevDetail_Desc
				|| this.entityData.XcmDevDetail_Max != this._originalData.XcmDevDetail_Max
				|| this.entityData.XcmDevDetail_Cur != this._originalData.XcmDevDetail_Cur
				|| this.entityData.XcmDevDetail_Eol != this._originalData.XcmDevDetail_Eol
				|| this.entityData.XcmDevDetail_PollTime != this._originalData.XcmDevDetail_PollTime
				|| this.entityData.XcmDevDetail_Unit != this._originalData.XcmDevDetail_Unit
			);
		}

		/// <summary>
		/// Creates a new instance of the <see cref="XcmDevDetailTable"/> class
		/// and performs a deep copy of the entity's current data. 
		/// This is equal to a new Entity that does not exist in the database.
		/// It is also useful when you need to copy an existing row into a new row.
		/// </summary>
		/// <returns>A copy of the <see cref="XcmDevDetailTable"/> instance</returns>
		public virtual XcmDevDetailTable Copy()
		{
			XcmDevDetailTable copy = new XcmDevDetailTable();
			// The Id is copied too, so the copy is not a new key; whoever inserts it as a new row
			// has to reset the key first.
			copy.XcmDevDetail_Id = this.XcmDevDetail_Id;
			copy.DiscoveryDataFK = this.DiscoveryDataFK;
			copy.XcmDevDetail_Desc = this.XcmDevDetail_Desc;
			copy.XcmDevDetail_Max = this.XcmDevDetail_Max;
			copy.XcmDevDetail_Cur = this.XcmDevDetail_Cur;
			copy.XcmDevDetail_Eol = this.XcmDevDetail_Eol;
			copy.XcmDevDetail_PollTime = this.XcmDevDetail_PollTime;
			copy.XcmDevDetail_Unit = this.XcmDevDetail_Unit;
			// AcceptChanges makes the copy's current values its baseline, so HasDataChanged on the
			// new copy returns false even though each setter above set EntityState along the way.
			copy.AcceptChanges();
			return copy;
		}

		///<summary>
		/// Creates a new object that is a copy of the current instance.
		///</summary>
		///<returns>A new object that is a copy of this instance.</returns>
		public object Clone()
		{
			return this.Copy();
		}

		/// <summary>
		/// Create a copy of the input object
		/// </summary>
		/// <param name="x">The instance.</param>
		/// <returns>An object.</returns>
		public static object MakeCopyOf(object x)
		{
			if (x is ICloneable)
				return ((ICloneable)x).Clone();
			else
				throw(new System.NotSupportedException("Object Does Not Implement the ICloneable Interface."));
		}

		/// <summary>
        /// Creates a new instance of the <see cref="XcmDevDetailTable"/> class
        /// and performs a deep copy of the entity's current data. 
        /// It is equal to a new Entity that does not exist in the database.
        /// It is also useful when you need to copy an existing row into a new row,
        /// in addition to copying any objects contained on this object.
        /// </summary>
        /// <returns>A copy of the <see cref="XcmDevDetailTable"/> instance</returns>
		public virtual XcmDevDetailTable DeepCopy()
		{
			// Unlike Copy, this also carries the objects held on this entity, such as
			// DiscoveryDataFKSource.
			return EntityHelper.Clone<XcmDevDetailTable>(this as XcmDevDetailTable);
		}

		/// <summary>
		/// Determines whether the specified <see cref="XcmDevDetailTable"/> is equal to the current <see cref="XcmDevDetailTable"/>.
		/// Data values are compared, not object instances.
		/// </summary>
		/// <param name="toObject">The <see cref="XcmDevDetailTable"/> is to compare with the current <see cref="XcmDevDetailTable"/>.</param>
		/// <returns>true if the specified <see cref="XcmDevDetailTable"/> is equal to the current <see cref="XcmDevDetailTable"/>; otherwise, false.</returns>
		public virtual bool CompareSettings(XcmDevDetailTableBase toObject)
		{	
			if (toObject == null)
			{
				return false;
			}
			// This calls the static Equals overload below, which compares field values, not
			// object.Equals.
			return XcmDevDetailTableBase.Equals(this, toObject);
		}

		/// <summary>
		/// Determines whether the specified <see cref="XcmDevDetailTable"/> is equal to the current <see cref="XcmDevDetailTable"/>.
		/// Data values are compared, not object instances.
		/// </summary>
		/// <param name="Object1">The first <see cref="XcmDevDetailTable"/> is to compare.</param>
		/// <param name="Object2">The second <see cref="XcmDevDetailTable"/> is to compare.</param>
		/// <returns>true if the specified <see cref="XcmDevDetailTable"/> is equal to the current 
		/// <see cref="XcmDevDetailTable"/>.; otherwise, false.</returns>
		public static bool Equals(XcmDevDetailTableBase Object1, XcmDevDetailTableBase Object2)
		{

			if (Object1 == null && Object2 == null)
			{
				return true;
			}
				
			//ok, if one is null but NOT both then return false.
			if ((Object1 == null) ^ (Object2 == null))
			{
				return false;
			}	

			// Every field is checked even after a mismatch; the result is the same as stopping at
			// the first one.
			bool equal = true;
				
			if (Object1.XcmDevDetail_Id != Object2.XcmDevDetail_Id)
			{equal = false;}
			if (Object1.DiscoveryDataFK != Object2.DiscoveryDataFK)
			{equal = false;}
			// Two nulls count as equal. Desc is compared with string ==, which is ordinal and
			// case-sensitive, so "A" and "a" differ.
			if (Object1.XcmDevDetail_Desc != null && Object2.XcmDevDetail_Desc != null)
			{
				if (Object1.XcmDevDetail_Desc != Object2.XcmDevDetail_Desc){equal = false;}
			}
			else if (Object1.XcmDevDetail_Desc == null ^ Object2.XcmDevDetail_Desc == null)
			{	equal = false;}
			if(Object1.XcmDevDetail_Max != null && Object2.XcmDevDetail_Max != null )
			{
				// The casts are safe here because both values were just checked as non-null.
				if ((System.Int64)Object1.XcmDevDetail_Max != (System.Int64)Object2.XcmDevDetail_Max)
				{equal = false;}
			}
			else if (Object1.XcmDevDetail_Max == null ^ Object2.XcmDevDetail_Max == null)
			{
				equal = false;
			}
						
			if(Object1.XcmDevDetail_Cur != null && Object2.XcmDevDetail_Cur != null )
			{
				if ((System.Int64)Object1.XcmDevDetail_Cur != (System.Int64)Object2.XcmDevDetail_Cur)
				{equal = false;}
			}
			else if (Object1.XcmDevDetail_Cur == null ^ Object2.XcmDevDetail_Cur == null)
			{
				equal = false;
			}
						
			if(Object1.XcmDevDetail_Eol != null && Object2.XcmDevDetail_Eol != null )
			{
				if ((System.Int64)Object1.XcmDevDetail_Eol != (System.Int64)Object2.XcmDevDetail_Eol)
				{equal = false;}
			}
			else if (Object1.XcmDevDetail_Eol == null ^ Object2.XcmDevDetail_Eol == null)
			{
				equal = false;
			}
						
			if(Object1.XcmDevDetail_PollTime != null && Object2.XcmDevDetail_PollTime != null )
			{
				// DateTime != compares ticks only, so two times with the same ticks but different
				// Kind count as equal.
				if ((System.DateTime)Object1.XcmDevDetail_PollTime != (System.DateTime)Object2.XcmDevDetail_PollTime)
				{equal = false;}
			}
			else if (Object1.XcmDevDetail_PollTime == null ^ Object2.XcmDevDetail_PollTime == null)
			{
				equal = false;
			}
						
			if(Object1.XcmDevDetail_Unit != null && Object2.XcmDevDetail_Unit != null )
			{
				if ((System.Int32)Object1.XcmDevDetail_Unit != (System.Int32)Object2.XcmDevDetail_Unit)
				{equal = false;}
			}
			else if (Object1.XcmDevDetail_Unit == null ^ Object2.XcmDevDetail_Unit == null)
			{
				equal = false;
			}
						
			return equal;
		}

        #endregion

        #region System.ComponentModel.IComponent Members

        /// <summary>
        /// Occurs when the component is disposed by a call to the 
        /// <see cref="M:Dispose"/> method.
        /// </summary>
        [field: NonSerialized]
        public event EventHandler Disposed;

        ISite _site;
        /// <summary>
        /// Gets or sets the site of the component.
        /// </summary>
        /// <value></value>
        /// <returns>The <see cref="T:System.ComponentModel.ISite"></see> object for the component or null if the component does not have a site.</returns>
        [XmlIgnore]
        [SoapIgnore]
        [Browsable(false)]
        public System.ComponentModel.ISite Site
        {
            get { return _site; }
            set { this._site = value; }
        }

        #endregion

        #region IDisposable Overloaded Implementation

        /// <summary>
        /// Performs application-defined tasks associated with freeing, 
        /// releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            // The link to the parent is cut before Disposed fires, so handlers cannot reach the
            // collection through ParentCollection.
            this.parentCollection = null;
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources
        /// </summary>
        /// <param name="disposing"><c>true</c> to release 
        /// both managed and unmanaged resources; <c>false</c> 
        /// to release only unmanaged resources.</param>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Disposed is raised only on the disposing path, never from a finalizer.
                EventHandler handler = Disposed;
                if (handler != null)
                {
                    handler(this, EventArgs.Empty);
                }
            }
        }

        #endregion

		#region GetEntityId Method
		
		/// <summary>
		/// Gets or sets an object that can represent this entire instance
		/// in very compact form. If the object is set to a whole Entity, this
		/// entity will unwrap that entity's key and throw it away.
		/// </summary>
		[XmlIgnore]
		public XcmDevDetailTableKey EntityId
		{
			get 
			{
				// The key is built on first read and cached; setting it to null makes the next
				// read build a fresh one from this entity.
				if(this._entityId==null)
				{
					this._entityId=new XcmDevDetailTableKey(this);
				}
				return this._entityId;
			}
			set
			{
				if(value != null)
				{
				    // A key assigned from outside is pointed back at this entity so the key and
				    // its entity stay linked.
				    value.Entity = this;
				}
			    this._entityId=value;
			}
		}
		#endregion

		#region GetName Method
		
		
		/// <summary>
		/// Gets or sets an entity tracking key that consists of this Entity's type name.
		/// This is a value that is used in the Entity Tracking System (if enabled) for this entity.
		/// </summary>
		[XmlIgnore]
		public override string EntityTrackingKey
		{
			get
			{
				// The key is cached on first read, so a later change to XcmDevDetail_Id does not
				// change it. With Id 0 the key is "XcmDevDetailTable0".
				if(this.entityTrackingKey==null)
				{
					this.entityTrackingKey="XcmDevDetailTable"+ this.XcmDevDetail_Id.ToString();
				}
				return this.entityTrackingKey;
			}
			set
			{
				// A null assignment is ignored, so once set, the key cannot be cleared through
				// this setter.
				if(value != null)
				{
					this.entityTrackingKey=value;
				}
			}
		}		
		/// <summary>
		/// Replies with an instance description.
		/// </summary>
		/// <returns>A <see cref="string"/> instance.</returns>
		public override string ToString()
		{
			// {9} is the runtime type and {8} a newline, so each field is printed on its own line
			// under the type name; null values print as empty.
			return string.Format(CultureInfo.InvariantCulture, @"{9}{8}- XcmDevDetail_Id: {0}{8}- DiscoveryDataFK: {1}{8}- XcmDevDetail_Desc: {2}{8}- XcmDevDetail_Max: {3}{8}- XcmDevDetail_Cur: {4}{8}- XcmDevDetail_Eol: {5}{8}- XcmDevDetail_PollTime: {6}{8}- XcmDevDetail_Unit: {7}{8}", 
				XcmDevDetail_Id,
				DiscoveryDataFK,
				XcmDevDetail_Desc == null ? string.Empty : XcmDevDetail_Desc.ToString(),
				XcmDevDetail_Max == null ? string.Empty : XcmDevDetail_Max.ToString(),
				XcmDevDetail_Cur == null ? string.Empty : XcmDevDetail_Cur.ToString(),
				XcmDevDetail_Eol == null ? string.Empty : XcmDevDetail_Eol.ToString(),
				XcmDevDetail_PollTime == null ? string.Empty : XcmDevDetail_PollTime.ToString(),
				XcmDevDetail_Unit == null ? string.Empty : XcmDevDetail_Unit.ToString(),
				Environment.NewLine, this.GetType()
				);
		}
		#endregion
		
		#region Validation Rules

		/// <summary>
		/// Adds the validation rules.
		/// </summary>
		protected override void AddValidationRules()
		{
			// The 255 here matches the length in the DataObjectField attribute on
			// XcmDevDetail_Desc; change both together.
			this.ValidationRules.AddRule(
				CommonRules.StringMaxLength,
				new CommonRules.MaxLengthRuleArgs(@"XcmDevDetail_Desc", 255));
			
		}
		
		#endregion
	}
}
