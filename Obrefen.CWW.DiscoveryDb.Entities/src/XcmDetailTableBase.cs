#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Xml.Serialization;

using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Entities.Validation;

#endregion

namespace Obrefen.CWW.DiscoveryDb.Entities
{	
	/// <summary>
	///		Represents a 'row' in the 'XcmDetailTableBase' table
	/// </summary>
	/// <remarks>
	///		The base class for <see cref="XcmDetailTable"/> or any derived classes. Overide this class to modify the behaviour of the Entity Class.
	/// </remarks>
	[Serializable, DataObject, CLSCompliant(true)]
	public abstract class XcmDetailTableBase : EntityBase, IEntityId<XcmDetailTableKey>, IEntity, ICloneable, IEditableObject, IComponent, IDisposable, INotifyPropertyChanged
	{
	
		#region Variable Declarations

        /// <summary>
		/// Holds the data representing a row in the database
		/// </summary>
		private XcmDetailTableEntityData entityData;

		/// <summary>
		/// Holds the original data representing a row in the database
		/// </summary>
		private XcmDetailTableEntityData _originalData;
		
		/// <summary>
		/// Holds the backup of the entity data incase of changes made
		/// </summary>
		private XcmDetailTableEntityData backupData;
		
		/// <summary>
		/// Identifies the Entity in the cache.
		/// </summary>
		private string entityTrackingKey;
		
		/// <summary>
		/// Not serialized, because the owning list belongs to the live binding and is not part of
		/// the row's data.
		/// </summary>
		[NonSerialized]
		private TList<XcmDetailTable> parentCollection;
		/// <summary>
		/// True between IEditableObject.BeginEdit and EndEdit/CancelEdit; while it is set, the
		/// parent collection is not told about changes.
		/// </summary>
		private bool inTxn;
		#endregion

		#region Events
		/// <summary>
		/// Occurs before a value is changed.
		/// </summary>
		/// <remarks>
		/// This method is called before the value is changed.
		/// </remarks>
		[field: NonSerialized]
		public event XcmDetailTableEventHandler ColumnChanging;
		
		/// <summary>
		/// Occurs after a value has been changed.
		/// </summary>
		[field: NonSerialized]
		public event XcmDetailTableEventHandler ColumnChanged;
		#endregion
		
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="XcmDetailTableBase"/> class.
		/// </summary>
		public XcmDetailTableBase()
		{
		   // Each instance owns its own data block; backupData exists only while an edit is open.
		   entityData = new XcmDetailTableEntityData();
		   backupData = null;
		}

		/// <summary>
		///	Initializes a new instance of the <see cref="XcmDetailTableBase"/> class.
		/// </summary>
		/// <param name="xcmDetailTableDiscoveryDataFK"></param>
		/// <param name="xcmDetailTableXcmDetail_Desc"></param>
		/// <param name="xcmDetailTableXcmDetail_Max"></param>
		/// <param name="xcmDetailTableXcmDetail_Cur"></param>
		/// <param name="xcmDetailTableXcmDetail_Eol"></param>
		/// <param name="xcmDetailTableXcmDetail_PollTime"></param>
		/// <param name="xcmDetailTableXcmDetail_Unit"></param>
		public XcmDetailTableBase(int xcmDetailTableDiscoveryDataFK, string xcmDetailTableXcmDetail_Desc, long? xcmDetailTableXcmDetail_Max, long? xcmDetailTableXcmDetail_Cur, long? xcmDetailTableXcmDetail_Eol, DateTime? xcmDetailTableXcmDetail_PollTime, int? xcmDetailTableXcmDetail_Unit)
		{
		   entityData = new XcmDetailTableEntityData();
		   backupData = null;
			// These assignments go through the property setters, so change events and the state
			// change to Changed run for every value that differs from the default.
			this.DiscoveryDataFK = xcmDetailTableDiscoveryDataFK;
			this.XcmDetail_Desc = xcmDetailTableXcmDetail_Desc;
			this.XcmDetail_Max = xcmDetailTableXcmDetail_Max;
			this.XcmDetail_Cur = xcmDetailTableXcmDetail_Cur;
			this.XcmDetail_Eol = xcmDetailTableXcmDetail_Eol;
			this.XcmDetail_PollTime = xcmDetailTableXcmDetail_PollTime;
			this.XcmDetail_Unit = xcmDetailTableXcmDetail_Unit;
		}
		
		#region Static Helper Methods
		
		#region Static Create Interfaces
		
		/// <summary>
		/// Creates a new <see cref="XcmDetailTable"/> instance.
		/// </summary>
		/// <param name="xcmDetailTableDiscoveryDataFK"></param>
		/// <param name="xcmDetailTableXcmDetail_Desc"></param>
		/// <param name="xcmDetailTableXcmDetail_Max"></param>
		/// <param name="xcmDetailTableXcmDetail_Cur"></param>
		/// <param name="xcmDetailTableXcmDetail_Eol"></param>
		/// <param name="xcmDetailTableXcmDetail_PollTime"></param>
		/// <param name="xcmDetailTableXcmDetail_Unit"></param>
		public static XcmDetailTable CreateXcmDetailTable(int xcmDetailTableDiscoveryDataFK, string xcmDetailTableXcmDetail_Desc, long? xcmDetailTableXcmDetail_Max, long? xcmDetailTableXcmDetail_Cur, long? xcmDetailTableXcmDetail_Eol, DateTime? xcmDetailTableXcmDetail_PollTime, int? xcmDetailTableXcmDetail_Unit)
		{
			// Fills the row through the setters, the same way as the full constructor, so events
			// and EntityState follow the same rules.
			XcmDetailTable item = new XcmDetailTable();
			item.DiscoveryDataFK = xcmDetailTableDiscoveryDataFK;
			item.XcmDetail_Desc = xcmDetailTableXcmDetail_Desc;
			item.XcmDetail_Max = xcmDetailTableXcmDetail_Max;
			item.XcmDetail_Cur = xcmDetailTableXcmDetail_Cur;
			item.XcmDetail_Eol = xcmDetailTableXcmDetail_Eol;
			item.XcmDetail_PollTime = xcmDetailTableXcmDetail_PollTime;
			item.XcmDetail_Unit = xcmDetailTableXcmDetail_Unit;
			return item;
		}	
		#endregion 

		#endregion Constructors

		#region Events Triggers

        /// <summary>
		/// Method called when <see cref="IsDirty"/> is false and we are about to change content
		/// </summary>
		/// <param name="column">Column being changed</param>
		public void OnColumnChanging(XcmDetailTableColumn column)
		{
			OnColumnChanging(column, null);
		}

		/// <summary>
		/// Method called after change of content
		/// </summary>
		/// <param name="column">Column changed</param>
		public void OnColumnChanged(XcmDetailTableColumn column)
		{
			OnColumnChanged(column, null);
		}
		
		/// <summary>
		/// Method called when <see cref="IsDirty"/> is false and we are about to change content
		/// </summary>
		/// <param name="column">Column being changed</param>
		/// <param name="value">Value of column being changed</param>
		public void OnColumnChanging(XcmDetailTableColumn column, object value)
		{
			// Unless changed entities are to be tracked, a row that was loaded (not Added) is
			// removed from the tracking cache on its first edit, so later readers do not see the
			// edited copy as cached data. This happens even when events are suppressed.
			if (IsEntityTracked && this.EntityState != EntityState.Added && !EntityManager.TrackChangedEntities)
			{
				EntityManager.StopTracking(EntityTrackingKey);
			}
			if (SuppressEntityEvents)
			{
				return;
			}
			// The delegate is copied to a local first, so a handler removed on another thread
			// cannot make the call run on null.
			XcmDetailTableEventHandler handler = ColumnChanging;
			if(handler != null)
			{
				handler(this, new XcmDetailTableEventArgs(column, value));
			}
		}
		
		/// <summary>
		/// Method called after change of content
		/// </summary>
		/// <param name="column">Column changed</param>
		/// <param name="value">Value of column changed</param>
		public void OnColumnChanged(XcmDetailTableColumn column, object value)
		{
			if (SuppressEntityEvents)
			{
				return;
			}	
			XcmDetailTableEventHandler handler = ColumnChanged;
			if(handler != null)
			{
				handler(this, new XcmDetailTableEventArgs(column, value));
			}
		
			// The parent collection is notified only after the ColumnChanged handlers have run.
			OnEntityChanged();
		}
		#endregion Events Triggers
		#region Public Properties

		[ReadOnlyAttribute(false)]
		[DescriptionAttribute("")]
        [Bindable(BindableSupport.Yes)]
		[DataObjectFieldAttribute(true, true, false)]
		public virtual int XcmDetail_Id
		{
			get { return entityData.XcmDetail_Id; }
			
			set
			{
				// Setting the same value again is a no-op: no events are raised and the state does
				// not change.
				if (entityData.XcmDetail_Id == value)
				{
					return;
				}
				
				OnColumnChanging(XcmDetailTableColumn.XcmDetail_Id, entityData.XcmDetail_Id);
				entityData.XcmDetail_Id = value;
				// The primary key object is kept in step with the column; reading EntityId creates
				// the key object if it does not exist yet.
				EntityId.XcmDetail_Id = value;
				// Only Unchanged moves to Changed; Added and other states are left alone, so a new
				// row stays Added however often it is edited.
				if(this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				
				// The value passed on is the new one, because entityData has already been updated.
				OnColumnChanged(XcmDetailTableColumn.XcmDetail_Id, entityData.XcmDetail_Id);
				OnPropertyChanged("XcmDetail_Id");
			}
		}
		
		[DescriptionAttribute("")]
        [Bindable(BindableSupport.Yes)]
		[DataObjectFieldAttribute(false, false, false)]
		public virtual int DiscoveryDataFK
		{
			get { return entityData.DiscoveryDataFK; }
			
			set
			{
				if (entityData.DiscoveryDataFK == value)
				{
					return;
				}
				
				OnColumnChanging(XcmDetailTableColumn.DiscoveryDataFK, entityData.DiscoveryDataFK);
				entityData.DiscoveryDataFK = value;
				if(this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				
				OnColumnChanged(XcmDetailTableColumn.DiscoveryDataFK, entityData.DiscoveryDataFK);
				OnPropertyChanged("DiscoveryDataFK");
			}
		}
		
		[DescriptionAttribute("")]
        [Bindable(BindableSupport.Yes)]
		[DataObjectFieldAttribute(false, false, true, 255)]
		public virtual string XcmDetail_Desc
		{
			get { return entityData.XcmDetail_Desc; }
			
			set
			{
				// This is ordinal string equality, so a change in letter case counts as a change.
				if (entityData.XcmDetail_Desc == value)
				{
					return;
				}
				
				OnColumnChanging(XcmDetailTableColumn.XcmDetail_Desc, entityData.XcmDetail_Desc);
				entityData.XcmDetail_Desc = value;
				if(this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				
				OnColumnChanged(XcmDetailTableColumn.XcmDetail_Desc, entityData.XcmDetail_Desc);
				OnPropertyChanged("XcmDetail_Desc");
			}
		}
		
		[DescriptionAttribute("")]
        [Bindable(BindableSupport.Yes)]
		[DataObjectFieldAttribute(false, false, true)]
		public virtual long? XcmDetail_Max
		{
			get { return entityData.XcmDetail_Max; }
			
			set
			{
				// Nullable comparison: null equals null, and null never equals a value, so moving
				// between null and 0 raises the events.
				if (entityData.XcmDetail_Max == value)
				{
					return;
				}
				
				OnColumnChanging(XcmDetailTableColumn.XcmDetail_Max, entityData.XcmDetail_Max);
				entityData.XcmDetail_Max = value;
				if(this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				
				OnColumnChanged(XcmDetailTableColumn.XcmDetail_Max, entityData.XcmDetail_Max);
				OnPropertyChanged("XcmDetail_Max");
			}
		}
		
		[DescriptionAttribute("")]
        [Bindable(BindableSupport.Yes)]
		[DataObjectFieldAttribute(false, false, true)]
		public virtual long? XcmDetail_Cur
		{
			get { return entityData.XcmDetail_Cur; }
			
			set
			{
				if (entityData.XcmDetail_Cur == value)
				{
					return;
				}
				
				OnColumnChanging(XcmDetailTableColumn.XcmDetail_Cur, entityData.XcmDetail_Cur);
				entityData.XcmDetail_Cur = value;
				if(this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				
				OnColumnChanged(XcmDetailTableColumn.XcmDetail_Cur, entityData.XcmDetail_Cur);
				OnPropertyChanged("XcmDetail_Cur");
			}
		}
		
		[DescriptionAttribute("")]
        [Bindable(BindableSupport.Yes)]
		[DataObjectFieldAttribute(false, false, true)]
		public virtual long? XcmDetail_Eol
		{
			get { return entityData.XcmDetail_Eol; }
			
			set
			{
				if (entityData.XcmDetail_Eol == value)
				{
					return;
				}
				
				OnColumnChanging(XcmDetailTableColumn.XcmDetail_Eol, entityData.XcmDetail_Eol);
				entityData.XcmDetail_Eol = value;
				if(this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				
				OnColumnChanged(XcmDetailTableColumn.XcmDetail_Eol, entityData.XcmDetail_Eol);
				OnPropertyChanged("XcmDetail_Eol");
			}
		}
		
		[DescriptionAttribute("")]
        [Bindable(BindableSupport.Yes)]
		[DataObjectFieldAttribute(false, false, true)]
		public virtual DateTime? XcmDetail_PollTime
		{
			get { return entityData.XcmDetail_PollTime; }
			
			set
			{
				if (entityData.XcmDetail_PollTime == value)
				{
					return;
				}
				
				OnColumnChanging(XcmDetailTableColumn.XcmDetail_PollTime, entityData.XcmDetail_PollTime);
				entityData.XcmDetail_PollTime = value;
				if(this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				
				OnColumnChanged(XcmDetailTableColumn.XcmDetail_PollTime, entityData.XcmDetail_PollTime);
				OnPropertyChanged("XcmDetail_PollTime");
			}
		}
		
		[DescriptionAttribute("")]
        [Bindable(BindableSupport.Yes)]
		[DataObjectFieldAttribute(false, false, true)]
		public virtual int? XcmDetail_Unit
		{
			get { return entityData.XcmDetail_Unit; }
			
			set
			{
				if (entityData.XcmDetail_Unit == value)
				{
					return;
				}
				
				OnColumnChanging(XcmDetailTableColumn.XcmDetail_Unit, entityData.XcmDetail_Unit);
				entityData.XcmDetail_Unit = value;
				if(this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				
				OnColumnChanged(XcmDetailTableColumn.XcmDetail_Unit, entityData.XcmDetail_Unit);
				OnPropertyChanged("XcmDetail_Unit");
			}
		}
		
	
		#region Source Properties
		
		/// <summary>  
		/// DiscoveryData.
		/// </summary>
		/// <remarks>
		/// Represents the DiscoveryData row pointed to by this XcmDetailTable
		/// </remarks>
		[XmlIgnore, Browsable(false), Bindable(BindableSupport.Yes)]
		public virtual DiscoveryData DiscoveryDataFKSource
		{
			get {return _discoveryDataFKSource;	}
			set {_discoveryDataFKSource = value;}
		}
		private DiscoveryData _discoveryDataFKSource;
		#endregion
	
		#endregion

        #region Public Method

		/// <summary>
		/// Gets the name of the 'XcmDetailTable' table
		/// </summary>
		[Browsable(false), XmlIgnore]
		public override string EntityTableName
		{
			// Fixed name that is used in place of the class name.
			get {return "XcmDetailTable";}
		}

		/// <summary>
		/// Gets a string array of all the columns in this table
		/// </summary>
		[Browsable(false), XmlIgnore]
		public override string[] TableColumns
		{
			get {
					// The column spellings follow the database, not the property names: most start
					// with a lowercase "xcm".
					return new string[] {	
						"xcmDetail_Id",
						"DiscoveryDataFK",
						"xcmDetail_Desc",
						"xcmDetail_Max",
						"xcmDetail_Cur",
						"xcmDetail_Eol",
						"xcmDetail_PollTime",
						"xcmDetail_Unit"
					};
			}
		} 
		#endregion
		
		#region IEditableObject Members

		/// <summary>
		/// Represents the method that handles the <see cref="CancelAddNew"/> event.
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);

		[field: NonSerialized()]
		public event CancelAddNewEventHandler CancelAddNew;
		
		///<summary>
		/// Called when we need to indicate that it has deleted a row from the inner Table
		///</summary>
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
		
		/// <summary>
		/// A nested BeginEdit is ignored, so the backup always holds the state from the first call.
		/// </summary>
		void System.ComponentModel.IEditableObject.BeginEdit()
		{
			if (!inTxn)
			{
				backupData = entityData.Clone() as XcmDetailTableEntityData;
				inTxn = true;
			}				
		}
		
		void System.ComponentModel.IEditableObject.CancelEdit()
		{
			if (inTxn)
			{
				// Restores the snapshot object itself; no change events are raised for the columns
				// that revert.
				entityData = backupData;
				backupData = null;
				inTxn = false;
				// A row that was added through binding and then cancelled is taken out of its list
				// again.
				if (this.bindingIsNew && parentCollection != null)
					parentCollection.Remove(this as XcmDetailTable);
			}				
		}
		
		void System.ComponentModel.IEditableObject.EndEdit()
		{
			if (inTxn)
			{
				backupData = null;
				// When nothing is dirty, EndEdit only closes the edit without changing the state.
				if (IsDirty)
				{
					if (this.bindingIsNew)
					{
						// A new row from binding becomes Added, not Changed, when its first edit
						// is committed.
						this.EntityState = EntityState.Added;
						this.bindingIsNew = false;
					}
					else if(this.EntityState == EntityState.Unchanged)
					{
						this.EntityState = EntityState.Changed;
					}
				}
				this.bindingIsNew = false;
				inTxn = false;
			}						
		}
		
		///<summary>
		/// Gets or sets the parent collection of this entity.
		///</summary>
		[XmlIgnore, Browsable(false)]
		public override object ParentCollection
		{
			get {return parentCollection;}
			// Any object that is not a TList<XcmDetailTable> is stored as null.
			set { parentCollection = value as TList<XcmDetailTable>; }
		}
		
		private void OnEntityChanged()
		{
			if (SuppressEntityEvents)
			{
				return;
			}
			// Inside an edit the parent is not notified for each column; EndEdit decides the final
			// state.
			if (inTxn)
			{
				return;
			}
			
			if (this.parentCollection != null)
			{
				this.parentCollection.EntityChanged(this as XcmDetailTable);
			}
		}
		#endregion
		/// <summary>
		/// Cancels the changes made to this object.
		/// </summary>
		public override void CancelChanges()
		{
			((System.ComponentModel.IEditableObject)this).CancelEdit();
			if (_originalData == null)
			{
				return;
			}
			this.entityData = null;
			// Reverts to the data captured by the last AcceptChanges; until AcceptChanges has run,
			// _originalData is null and the current data is kept.
			this.entityData = _originalData.Clone() as XcmDetailTableEntityData;
		}
		
		/// <summary>
		/// Accepts the changes made to this object.
		/// </summary>
		public override void AcceptChanges()
		{
			base.AcceptChanges();

			this._originalData = null;
			// Takes a separate copy, so later edits to entityData do not change the baseline.
			this._originalData = this.entityData.Clone() as XcmDetailTableEntityData;
		}
		
		
		/// <summary>
		/// Indicates whether a specified property has changed.
		/// </summary>
		/// <param name="column">A <see cref="XcmDetailTableColumn" /> instance.</param>
		/// <returns>Returns a Boolean value.</returns>
		/// <remarks>
		/// This method is used to determine if any properties of the object have changed since it was instantiated.
		/// </remarks>
		public bool IsPropertyChanged(XcmDetailTableColumn column)
		{
			// Compares against the AcceptChanges baseline, not against the value before the last
			// setter call. A column that is unknown here returns false.
			switch (column)
			{
				case XcmDetailTableColumn.XcmDetail_Id:
					return entityData.XcmDetail_Id != _originalData.XcmDetail_Id;
					
				case XcmDetailTableColumn.DiscoveryDataFK:
					return entityData.DiscoveryDataFK != _originalData.DiscoveryDataFK;
					
				case XcmDetailTableColumn.XcmDetail_Desc:
					return entityData.XcmDetail_Desc != _originalData.XcmDetail_Desc;
					
				case XcmDetailTableColumn.XcmDetail_Max:
					return entityData.XcmDetail_Max != _originalData.XcmDetail_Max;
					
				case XcmDetailTableColumn.XcmDetail_Cur:
					return entityData.XcmDetail_Cur != _originalData.XcmDetail_Cur;
					
				case XcmDetailTableColumn.XcmDetail_Eol:
					return entityData.XcmDetail_Eol != _originalData.XcmDetail_Eol;
					
				case XcmDetailTableColumn.XcmDetail_PollTime:
					return entityData.XcmDetail_PollTime != _originalData.XcmDetail_PollTime;
					
				case XcmDetailTableColumn.XcmDetail_Unit:
					return entityData.XcmDetail_Unit != _originalData.XcmDetail_Unit;
				default:
					return false;
			}
		}
		
		/// <summary>
		/// Determines if the  current instance data is different than those in the database.
		/// </summary>
		/// <returns>True if the data has changed, False if the data remains unchanged.</returns>
		public bool HasDataChanged()
		{
			// Stops at the first column that differs; the order does not change the result.
			if (entityData.XcmDetail_Id != _originalData.XcmDetail_Id) return true;
			if (entityData.DiscoveryDataFK != _originalData.DiscoveryDataFK) return true;
			if (entityData.XcmDetail_Desc != _originalData.XcmDetail_Desc) return true;
			if (entityData.XcmDetail_Max != _originalData.XcmDetail_Max) return true;
			if (entityData.XcmDetail_Cur != _originalData.XcmDetail_Cur) return true;
			if (entityData.XcmDetail_Eol != _originalData.XcmDetail_Eol) return true;
			if (entityData.XcmDetail_PollTime != _originalData.XcmDetail_PollTime) return true;
			if (entityData.XcmDetail_Unit != _originalData.XcmDetail_Unit) return true;
			return false;
		}
	
		/// <summary>
		/// Creates a new <see cref="XcmDetailTable"/> instance and copies the current to the cloned value
		/// </summary>
		/// <returns>a cloned instance of <see cref="XcmDetailTable"/></returns>
		public virtual XcmDetailTable Copy()
		{
			XcmDetailTable newObject = new XcmDetailTable();
			newObject.XcmDetail_Id = this.XcmDetail_Id;
			newObject.DiscoveryDataFK = this.DiscoveryDataFK;
			newObject.XcmDetail_Desc = this.XcmDetail_Desc;
			newObject.XcmDetail_Max = this.XcmDetail_Max;
			newObject.XcmDetail_Cur = this.XcmDetail_Cur;
			newObject.XcmDetail_Eol = this.XcmDetail_Eol;
			newObject.XcmDetail_PollTime = this.XcmDetail_PollTime;
			newObject.XcmDetail_Unit = this.XcmDetail_Unit;
			// The copy starts as accepted, with its current values as the baseline, even though
			// the setters above marked it Changed.
			newObject.AcceptChanges();
			return newObject;
		}

		/// <summary>
		/// Creates a new <see cref="XcmDetailTable"/> instance and copies the current instance to the cloned value
		/// </summary>
		/// <returns>a cloned instance of <see cref="XcmDetailTable"/></returns>
		public object Clone()
		{	
			return Copy();
		}
		
		public static object MakeCopyOf(object x)
		{
			// Works on any ICloneable, not only rows of this table.
			if (x is System.ICloneable)
				return ((System.ICloneable)x).Clone();
			else
				throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}
		
		/// <summary>
		/// Creates a new <see cref="XcmDetailTable"/> instance and copies all its data
		/// </summary>
		/// <returns>a full (deep) copy of an <see cref="XcmDetailTable"/></returns>
		public virtual XcmDetailTable DeepCopy()
		{
			// Unlike Copy, this goes through EntityHelper to copy all the data.
			return EntityHelper.Clone<XcmDetailTable>(this as XcmDetailTable);
		}

		#region Some methods to Compare Objects

		/// <summary>
		/// Compares the current instance with another object of the same type.
		/// </summary>
		/// <param name="toObject">An object to compare with this instance.</param>
		/// <returns>true if toObject is same type and has the same properties, false if not same type or not same properties</returns>
        public virtual bool CompareSettings(XcmDetailTableBase toObject)
		{			
			if(toObject == null)
			{
				return false;
			}			
			// Calls the static Equals below, which compares values column by column, not
			// references.
			return Equals(this, toObject);
		}
		
		/// <summary>
		/// Compares the current instance with another object of the same type.
		/// </summary>
		/// <param name="Object1">An object to compare with Object2.</param>
		/// <param name="Object2">An object to compare with Object1.</param>
		/// <returns>true if toObject is same type and has the same properties, false if not same type or not same properties</returns>		
        public static bool Equals(XcmDetailTableBase Object1, XcmDetailTableBase Object2)
		{
			// Two nulls count as equal; exactly one null counts as unequal.
			if( Object1 == null && Object2 == null)
			{
				return true;
			}

			if( (Object1 == null && Object2 != null) || (Object1 != null && Object2 == null) )
			{
				return false;
			}
			
			// Every column is checked even after a difference is found; the result is only true
			// when all columns match.
			bool equal = true;

			if (Object1.XcmDetail_Id != Object2.XcmDetail_Id)
				equal = false;
			if (Object1.DiscoveryDataFK != Object2.DiscoveryDataFK)
				equal = false;
			if (Object1.XcmDetail_Desc != null && Object2.XcmDetail_Desc != null)
			{
				if (Object1.XcmDetail_Desc != Object2.XcmDetail_Desc)
					equal = false;
			}
			else if (Object1.XcmDetail_Desc == null && Object2.XcmDetail_Desc != null ||
				Object1.XcmDetail_Desc != null && Object2.XcmDetail_Desc == null)
				equal = false;
			// Both null counts as a match; one null and one value, or two different values, count
			// as a mismatch. For example, Max 5 against null is unequal.
			if ((Object1.XcmDetail_Max.HasValue && Object2.XcmDetail_Max.HasValue && Object1.XcmDetail_Max != Object2.XcmDetail_Max) ||
				(!Object1.XcmDetail_Max.HasValue && Object2.XcmDetail_Max.HasValue) ||
				(Object1.XcmDetail_Max.HasValue && !Object2.XcmDetail_Max.HasValue))
				equal = false;
			if ((Object1.XcmDetail_Cur.HasValue && Object2.XcmDetail_Cur.HasValue && Object1.XcmDetail_Cur != Object2.XcmDetail_Cur) ||
				(!Object1.XcmDetail_Cur.HasValue && Object2.XcmDetail_Cur.HasValue) ||
				(Object1.XcmDetail_Cur.HasValue && !Object2.XcmDetail_Cur.HasValue))
				equal = false;
			if ((Object1.XcmDetail_Eol.HasValue && Object2.XcmDetail_Eol.HasValue && Object1.XcmDetail_Eol != Object2.XcmDetail_Eol) ||
				(!Object1.XcmDetail_Eol.HasValue && Object2.XcmDetail_Eol.HasValue) ||
				(Object1.XcmDetail_Eol.HasValue && !Object2.XcmDetail_Eol.HasValue))
				equal = false;
			if ((Object1.XcmDetail_PollTime.HasValue && Object2.XcmDetail_PollTime.HasValue && Object1.XcmDetail_PollTime != Object2.XcmDetail_PollTime) ||
				(!Object1.XcmDetail_PollTime.HasValue && Object2.XcmDetail_PollTime.HasValue) ||
				(Object1.XcmDetail_PollTime.HasValue && !Object2.XcmDetail_PollTime.HasValue))
				equal = false;
			if ((Object1.XcmDetail_Unit.HasValue && Object2.XcmDetail_Unit.HasValue && Object1.XcmDetail_Unit != Object2.XcmDetail_Unit) ||
				(!Object1.XcmDetail_Unit.HasValue && Object2.XcmDetail_Unit.HasValue) ||
				(Object1.XcmDetail_Unit.HasValue && !Object2.XcmDetail_Unit.HasValue))
				equal = false;					
			return equal;
		}
		#endregion
		
		#endregion

			
		#region IComponent Members
		private System.ComponentModel.ISite _site = null;

		[XmlIgnore, SoapIgnore, Browsable(false)]
		public System.ComponentModel.ISite Site
		{
			get {return _site;}
			set {_site = value;}
		}
		
		[field: NonSerialized()]
		public event System.EventHandler Disposed;
		
		public void Dispose()
		{
			// The parent link is dropped before Disposed is raised, so handlers no longer see the
			// row as part of its list.
			this.parentCollection = null;
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing) 
			{
				// Disposed is raised only on an explicit Dispose, never from a finalizer.
				System.EventHandler handler = Disposed;
				if(handler != null)
				{
					handler(this, System.EventArgs.Empty);
				}
			}
		}
		#endregion
		
		#region Private Member Variables
        private XcmDetailTableKey _entityId;
		#endregion

	
		#region IEntityId Members
		/// <summary>
		/// Gets the Entity's PK Type.
		/// </summary>
		[XmlIgnore]
        public XcmDetailTableKey EntityId
		{
			get
			{
				// Created on first read and bound to this row, so later Id changes through the
				// property also reach the key.
				if ( _entityId == null )
					_entityId = new XcmDetailTableKey(this);
				return _entityId;
			}
			set
			{
				// A key assigned from outside is rebound to this row before it is stored.
				if (value != null)
					value.Entity = this as XcmDetailTable;
				_entityId = value;
			}
		}
		#endregion
		
		#region IIdentifiableEntity Members
		/// <summary>
		/// Gets or sets the entity tracking key which is used
		/// to track an Entity in the Entity Tracking Cache inside the cached DataRepository.
		/// </summary>
		[XmlIgnore]
		public override string EntityTrackingKey
		{
			get
			{
				// Built once from the Id at the time of first read, for example "XcmDetailTable42"
				// for Id 42; later Id changes do not rebuild it.
				if ( entityTrackingKey == null )
					entityTrackingKey = "XcmDetailTable" + XcmDetail_Id.ToString();
				return entityTrackingKey;
			}
			set
			{
				// A null value is ignored, so once a key has been set it cannot be cleared.
				if (value != null)
					entityTrackingKey = value;
			}
		}

		#endregion

	#region XcmDetailTableEntityData class
	/// <summary>
	/// Represents a row in the 'XcmDetailTable' table
	///	</summary>
	[Serializable, EditorBrowsable(EditorBrowsableState.Never)]
	protected internal class XcmDetailTableEntityData : System.ICloneable
	{
		#region Variable Declarations

		/// <summary>Holds the value for the <see cref="XcmDetail_Id"/> property</summary>
		public int XcmDetail_Id;
		/// <summary>Holds the value for the <see cref="DiscoveryDataFK"/> property</summary>
		public int DiscoveryDataFK;
		/// <summary>Holds the value for the <see cref="XcmDetail_Desc"/> property</summary>
		public string XcmDetail_Desc;
		/// <summary>Holds the value for the <see cref="XcmDetail_Max"/> property</summary>
		public long? XcmDetail_Max;
		/// <summary>Holds the value for the <see cref="XcmDetail_Cur"/> property</summary>
		public long? XcmDetail_Cur;
		/// <summary>Holds the value for the <see cref="XcmDetail_Eol"/> property</summary>
		public long? XcmDetail_Eol;
		/// <summary>Holds the value for the <see cref="XcmDetail_PollTime"/> property</summary>
		public DateTime? XcmDetail_PollTime;
		/// <summary>Holds the value for the <see cref="XcmDetail_Unit"/> property</summary>
		public int? XcmDetail_Unit;
		#endregion 

		/// <summary>
		/// Creates an exact copy of the XcmDetailTableEntityData instance.<br/>
		/// </summary>
		/// <returns>An exact copy of the XcmDetailTableEntityData instance.</returns>
		public object Clone()
		{
			// Every field is copied; the string and the nullables need no deeper copy for the copy
			// to stand apart from the original.
			XcmDetailTableEntityData _tmp = new XcmDetailTableEntityData();
			_tmp.XcmDetail_Id = this.XcmDetail_Id;
			_tmp.DiscoveryDataFK = this.DiscoveryDataFK;
			_tmp.XcmDetail_Desc = this.XcmDetail_Desc;
			_tmp.XcmDetail_Max = this.XcmDetail_Max;
			_tmp.XcmDetail_Cur = this.XcmDetail_Cur;
			_tmp.XcmDetail_Eol = this.XcmDetail_Eol;
			_tmp.XcmDetail_PollTime = this.XcmDetail_PollTime;
			_tmp.XcmDetail_Unit = this.XcmDetail_Unit;
			
			return _tmp;
		}
	}
	#endregion

		/// <summary>
		/// Returns a formatted <see cref="string"/> that represents the current <see cref="XcmDetailTableBase"/> instance.
		/// </summary>
		/// <returns>A formatted <see cref="string"/> that lists each property of an <see cref="XcmDetailTable"/> instance.</returns>
		public override string ToString()
		{
			// {9} is the runtime type and {8} the newline, so each property comes out on its own
			// line, with null values shown as empty.
			return string.Format(CultureInfo.InvariantCulture, "{9}{8}- XcmDetail_Id: {0}{8}- DiscoveryDataFK: {1}{8}- XcmDetail_Desc: {2}{8}- XcmDetail_Max: {3}{8}- XcmDetail_Cur: {4}{8}- XcmDetail_Eol: {5}{8}- XcmDetail_PollTime: {6}{8}- XcmDetail_Unit: {7}{8}",
					this.XcmDetail_Id,
					this.DiscoveryDataFK,
					(this.XcmDetail_Desc == null ? string.Empty: this.XcmDetail_Desc.ToString()),
					(!this.XcmDetail_Max.HasValue ? string.Empty: this.XcmDetail_Max.ToString()),
					(!this.XcmDetail_Cur.HasValue ? string.Empty: this.XcmDetail_Cur.ToString()),
					(!this.XcmDetail_Eol.HasValue ? string.Empty: this.XcmDetail_Eol.ToString()),
					(!this.XcmDetail_PollTime.HasValue ? string.Empty: this.XcmDetail_PollTime.ToString()),
					(!this.XcmDetail_Unit.HasValue ? string.Empty: this.XcmDetail_Unit.ToString()),
					Environment.NewLine,
					this.GetType()
				);
		}
		
		protected override void AddValidationRules()
		{
			// XcmDetail_Desc is limited to 255 characters, the same limit given in its
			// DataObjectField attribute.
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("XcmDetail_Desc", 255));
		}

	}
}
