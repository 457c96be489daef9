using System;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Globalization;
using System.Xml.Serialization;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Entities.Validation;

namespace Obrefen.CWW.DiscoveryDb.Entities
{	
	///<summary>
	/// An object representation of the 'NonCompliantPrinterSysObjectIDs' table. [No description found]<br/>
	/// </summary>
	[Serializable, DataObject, CLSCompliant(true)]
	public abstract class NonCompliantPrinterSysObjectIDsBase : EntityBase, IEntityId<NonCompliantPrinterSysObjectIDsKey>, IEntity, ICloneable, IEditableObject, IComponent, IDisposable, INotifyPropertyChanged
	{	
		/// <summary>
		/// Live field values. Every property getter and setter goes through this object, so
		/// swapping it restores all fields at once.
		/// </summary>
		NonCompliantPrinterSysObjectIDsEntityData entityData;
		/// <summary>
		/// Snapshot taken by AcceptChanges. It is null until AcceptChanges first runs, so
		/// IsPropertyChanged and HasDataChanged need that call first.
		/// </summary>
		NonCompliantPrinterSysObjectIDsEntityData _originalData;
		/// <summary>
		/// Copy taken by BeginEdit. It is non-null only while inTxn is true.
		/// </summary>
		NonCompliantPrinterSysObjectIDsEntityData backupData;
		private string entityTrackingKey;
		/// <summary>
		/// Kept out of serialization, so a deserialized entity has no parent collection until one
		/// is assigned again.
		/// </summary>
		[NonSerialized]
		private TList<NonCompliantPrinterSysObjectIDs> parentCollection;
		/// <summary>
		/// True between BeginEdit and EndEdit or CancelEdit. While it is set, OnEntityChanged does
		/// not notify the parent collection.
		/// </summary>
		private bool inTxn;
		private NonCompliantPrinterSysObjectIDsKey _entityId;
		
		#region Definitions
		
		/// <summary>
		/// Fires when colulmn values is changing.
		/// See <see cref="ColumnChanging"/> for related information.
		/// <seealso cref="CancelEventArgs"/>
		/// <seealso cref="NonCompliantPrinterSysObjectIDsEventHandler"/>
		/// </summary>
		[field:NonSerializedAttribute()]	
		public event NonCompliantPrinterSysObjectIDsEventHandler ColumnChanging;
		
		/// <summary>
		/// Fires when column values is changed.
		/// See <see cref="ColumnChanged"/> for related information.
		/// <seealso cref="EventArgs"/>
		/// <seealso cref="NonCompliantPrinterSysObjectIDsEventHandler"/>
		/// </summary>
		[field:NonSerializedAttribute()]	
		public event NonCompliantPrinterSysObjectIDsEventHandler ColumnChanged;

		#endregion
		
		#region Constructors
		
		/// <summary>
		/// Creates a new <see cref="NonCompliantPrinterSysObjectIDsBase"></see> instance.
		/// </summary>
		public NonCompliantPrinterSysObjectIDsBase()
		{
			entityData = new NonCompliantPrinterSysObjectIDsEntityData();
			backupData = null;
		}

		///<summary>
		/// Initializes a new instance of the <see cref="NonCompliantPrinterSysObjectIDs"></see> class.
		///</summary>		
		public NonCompliantPrinterSysObjectIDsBase(string nonCompliantPrinterSysObjectIDsSysObjectID)
		{
			entityData = new NonCompliantPrinterSysObjectIDsEntityData();
			backupData = null;

			// Goes through the property setter, so column events and the state change run even
			// while the object is still being constructed.
			this.SysObjectID = nonCompliantPrinterSysObjectIDsSysObjectID;
		}

		public static NonCompliantPrinterSysObjectIDs CreateNonCompliantPrinterSysObjectIDs(string nonCompliantPrinterSysObjectIDsSysObjectID)
		{
			NonCompliantPrinterSysObjectIDs newNonCompliantPrinterSysObjectIDs = new NonCompliantPrinterSysObjectIDs();
			newNonCompliantPrinterSysObjectIDs.SysObjectID = nonCompliantPrinterSysObjectIDsSysObjectID;
			return newNonCompliantPrinterSysObjectIDs;
		}

		#endregion // End of Default ( Empty ) Class Constructor
		
		#region OnColumnChanging, OnColumnChanged
		
		///<summary>
		/// Raises the <see cref="ColumnChanging"/> event.
		///</summary>
		///<param name="column">The parameter is of type <see cref="NonCompliantPrinterSysObjectIDsColumn"/></param>
		public void OnColumnChanging(NonCompliantPrinterSysObjectIDsColumn column)
		{
			OnColumnChanging(column, null);
		}

		/// <summary>
		/// Raises the <see cref="ColumnChanged"/> event.
		/// </summary>
		/// <param name="column">The parameter is of type <see cref="NonCompliantPrinterSysObjectIDsColumn"/> </param>
		public void OnColumnChanged(NonCompliantPrinterSysObjectIDsColumn column)
		{
			OnColumnChanged(column, null);
		}
		
		/// <summary>
		/// Raises the <see cref="ColumnChanging"/> event. 
		/// </summary>
		/// <param name="column">The parameter is of type <see cref="NonCompliantPrinterSysObjectIDsColumn"/></param>
		/// <param name="value">The parameter is of type Object</param>
		public void OnColumnChanging(NonCompliantPrinterSysObjectIDsColumn column, object value)
		{
			// Unless changed entities are tracked, the first edit to a tracked entity that is not
			// Added drops it from the EntityManager cache. Otherwise other lookups would get the
			// edited instance back.
			if(IsEntityTracked && this.EntityState != EntityState.Added && !EntityManager.TrackChangedEntities)
				EntityManager.StopTracking(this.EntityTrackingKey);
				
			if(!SuppressEntityEvents)
			{
				NonCompliantPrinterSysObjectIDsEventHandler handler = ColumnChanging;
				if((handler != null))
				{
					handler(this, new NonCompliantPrinterSysObjectIDsEventArgs(column, value));
				}
			}
		}
			
		/// <summary>
		/// Raises the <see cref="ColumnChanged"/> event.
		/// </summary>
		/// <param name="column">The parameter is of type <see cref="NonCompliantPrinterSysObjectIDsColumn"/></param>
		/// <param name="value">The parameter is of type Object</param>
		public void OnColumnChanged(NonCompliantPrinterSysObjectIDsColumn column, object value)
		{
			if(!SuppressEntityEvents)
			{
				NonCompliantPrinterSysObjectIDsEventHandler handler = ColumnChanged;
				if((handler != null))
				{
					handler(this, new NonCompliantPrinterSysObjectIDsEventArgs(column, value));
				}
				// Runs only when events are not suppressed, so suppression also hides the change
				// from the parent collection.
				this.OnEntityChanged();
			}
		}
		
		#endregion

		#region Properties		

		#region PrimKey
		[Description(""), ReadOnly(false)]
		[Bindable(true), DataObjectField(true, true, false)]
		public virtual System.Int32 PrimKey
		{
			get
			{
				return entityData.PrimKey;
			}
			
			set
			{
				// Assigning the current value does nothing: no events fire and the state stays as
				// it is.
				if (entityData.PrimKey == value)
					return;
					
				OnColumnChanging(NonCompliantPrinterSysObjectIDsColumn.PrimKey, this.entityData.PrimKey);
				entityData.PrimKey = value;
				// Keeps the key object in step with the entity. The key's setter writes back here,
				// but the equality check above ends that round trip.
				this.EntityId.PrimKey = value;
				// Only Unchanged moves to Changed. Added stays Added, so a new row is still
				// inserted rather than updated.
				if(this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				
				OnColumnChanged(NonCompliantPrinterSysObjectIDsColumn.PrimKey, this.entityData.PrimKey);
				OnPropertyChanged("PrimKey");
			}
		}	
		#endregion		
				
		#region SysObjectID
		/// <summary>
		/// Full sysObjectID of printers that do not support prtGeneralReset but are actually noncompliant printers	
		/// </summary>
		[Description("Full sysObjectID of printers that do not support prtGeneralReset but are actually noncompliant printers")]
		[Bindable(true), DataObjectField(false, false, false, 255)]
		public virtual System.String SysObjectID
		{
			get
			{
				return entityData.SysObjectID;
			}
			
			set
			{
				// Plain string equality, so null to null is a no-op, but null to empty counts as a
				// change.
				if (entityData.SysObjectID == value)
					return;
					
				OnColumnChanging(NonCompliantPrinterSysObjectIDsColumn.SysObjectID, this.entityData.SysObjectID);
				entityData.SysObjectID = value;
				if(this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				
				OnColumnChanged(NonCompliantPrinterSysObjectIDsColumn.SysObjectID, this.entityData.SysObjectID);
				OnPropertyChanged("SysObjectID");
			}
		}	
		#endregion		
		
		#endregion

		#region EntityTableName
		///<summary>
		///	The EntityTableName should be overridden by the Entity Generator for each Entity.
		///	This should actually be an abstract property so that the IEntity Interface can be
		///	more strongly enforced. There are problems with this on the Web Services version though.
		///</summary>
		[XmlIgnore, Browsable(false)]
		public override string EntityTableName
		{
			get { return "NonCompliantPrinterSysObjectIDs"; }
		}
		#endregion

		#region TableColumns

		/// <summary>
		/// The TableColumns should be overridden by the Entity Generator for each Entity.
		/// This should actually be an abstract property so that the IEntity Interface can be
		/// more strongly enforced. 
		/// </summary> 
		[XmlIgnore, Browsable(false)]
		public override string[] TableColumns
		{
			get 
			{
				return new string[]{"PrimKey","SysObjectID"};
			}
		}

		#endregion

		#region Methods


		#region CancelAddNew

		///<summary>
		/// This event occurs when a call to CancelAddNew is done.
		///</summary>
		[field:NonSerializedAttribute()]	
		public event CancelAddNewEventHandler CancelAddNew;

		/// <summary>
		/// Raises the OnCancelAddNew event
		/// </summary>
		public void OnCancelAddNew()
		{
			if(!SuppressEntityEvents)
			{
				CancelAddNewEventHandler handler = CancelAddNew;
				if((handler != null))
				{
					handler(this, EventArgs.Empty);
				}			
			}
		}
		#endregion

		#region IEditableObject implemented methods

		void IEditableObject.BeginEdit()
		{
			if (!inTxn)
			{
				// Only the first BeginEdit takes the backup. Nested calls do not overwrite it, so
				// CancelEdit always returns to the state before the outermost edit.
				backupData = this.entityData.Clone() as NonCompliantPrinterSysObjectIDsEntityData;
				inTxn = true;
			}
		}

		void IEditableObject.CancelEdit()
		{
			if (inTxn)
			{
				// Restores the backup object itself, not a copy of it.
				this.entityData = backupData;
				backupData = null;
				inTxn = false;
				// A row that binding created and then cancelled is taken out of its list. Without
				// this, an abandoned new row would stay in the collection.
				if ( bindingIsNew && parentCollection != null )
				{
					parentCollection.Remove((NonCompliantPrinterSysObjectIDs)(object)this);
				}
			}
		}

		void IEditableObject.EndEdit()
		{
			if (inTxn)
			{
				backupData = null;
				// Leaving an edit without changes keeps the entity's state. A new binding row with
				// changes becomes Added.
				if (this.IsDirty)
				{
					if ( bindingIsNew )
					{
						this.EntityState = EntityState.Added;
						bindingIsNew = false;
					}
					else if (this.EntityState == EntityState.Unchanged)
					{
						this.EntityState = EntityState.Changed;
					}
				}
				// Cleared even when nothing changed, so a later CancelEdit does not remove a row
				// that was already committed.
				bindingIsNew = false;
				inTxn = false;
			}
		}

		/// <summary>
		/// Exposes its parent collection.
		/// </summary>
		[XmlIgnore, Browsable(false)]
		public override object ParentCollection
		{
			get {return parentCollection;}
			set {parentCollection = value as TList<NonCompliantPrinterSysObjectIDs>;}
		}

		/// <summary>
		/// Invoked when the entity is changed.
		/// </summary>
		private void OnEntityChanged()
		{
			// raise an event to tell the parent entity, if any, that a child has changed
			if (!SuppressEntityEvents && !inTxn && parentCollection != null)
				parentCollection.EntityChanged(this as NonCompliantPrinterSysObjectIDs);
		}

		#endregion

		#endregion
		
		#region Data Properties

		#region CancelChanges
		/// <summary>
		/// Cancels the changes made to this object since the last <see cref="AcceptChanges"/> was called.
		/// </summary>
		public override void CancelChanges()
		{
			((IEditableObject)this).CancelEdit();

			// If AcceptChanges has not run, _originalData is null and the current data is kept.
			if (this._originalData == null)
				return;
			this.entityData = null;
			this.entityData = _originalData.Clone() as NonCompliantPrinterSysObjectIDsEntityData;
		}
		#endregion
		
		#region AcceptChanges
		/// <summary>
		/// Accepts the changes made to this object.
		/// </summary>
		public override void AcceptChanges()
		{
			base.AcceptChanges();

			this._originalData = null;
			// Stores a clone, so later edits to entityData do not change the snapshot.
			this._originalData = this.entityData.Clone() as NonCompliantPrinterSysObjectIDsEntityData;
		}
		#endregion
		
		#region IsPropertyChanged
		/// <summary>
		/// Determines whether the specific property is changed from its original value.
		/// </summary>
		/// <param name="column">The column of the property as defined in the table.</param>
		/// <returns>True if is changed; False otherwise.</returns>
		public bool IsPropertyChanged(NonCompliantPrinterSysObjectIDsColumn column)
		{
			switch(column)
			{
				case NonCompliantPrinterSysObjectIDsColumn.PrimKey:
					// Throws NullReferenceException if AcceptChanges has never run.
					return this.entityData.PrimKey != this._originalData.PrimKey;
				case NonCompliantPrinterSysObjectIDsColumn.SysObjectID:
					return this.entityData.SysObjectID != this._originalData.SysObjectID;
				default:
					return false;
			}
		}
		#endregion

		#region HasDataChanged
		/// <summary>
		/// Determines whether the data is changed from its original, 
		/// and returns true if any of the property data has changed.
		/// </summary>
		/// <returns>True if data is changed; False otherwise.</returns>
		public bool HasDataChanged()
		{
			return (
					this.entityData.PrimKey != this._originalData.PrimKey ||
					this.entityData.SysObjectID != this._originalData.SysObjectID
				);
		}
		#endregion
		
		#region ICloneable Members
		/// <summary>
		/// Returns a copy of the current entity.
		/// </summary>
		/// <returns>A new object that is a copy of the current instance.</returns>
		public virtual NonCompliantPrinterSysObjectIDs Copy()
		{
			//This is a shallow copy.
			
			NonCompliantPrinterSysObjectIDs copy = new NonCompliantPrinterSysObjectIDs();
			copy.PrimKey = this.PrimKey;
			copy.SysObjectID = this.SysObjectID;
			// Marks the copy as its own baseline, so it starts unchanged and can be cancelled back
			// to the copied values.
			copy.AcceptChanges();
			return copy;
		}

		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		/// <returns>A new object that is a copy of this instance.</returns>
		public object Clone()
		{
			return this.Copy();
		}
		
		/// <summary>
		/// Performs shallow copy from the object passed on to this instance.
		/// This overload does not copy the child collections
		/// </summary>
		/// <param name="x">This is the original object</param>
		/// <returns>Copy of this object, including the changes made to the properties.</returns>
		public static object MakeCopyOf(object x)
		{
			if (x is ICloneable)
				return (x as ICloneable).Clone();
			else
				throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}

		#endregion

		#region DeepCopy Methods
		/// <summary>
		/// Returns a copy of the current entity performs a deep copy
		/// </summary>
		/// <returns>A new object that is a copy of the current instance.</returns>
		public virtual NonCompliantPrinterSysObjectIDs DeepCopy()
		{
			return EntityHelper.Clone<NonCompliantPrinterSysObjectIDs>(this as NonCompliantPrinterSysObjectIDs);
		}
		
		#endregion

		#region CompareSettings

		/// <summary>
		/// Compares data in an object against current object's data
		/// </summary>
		public virtual bool CompareSettings(NonCompliantPrinterSysObjectIDsBase toObject)
		{
			if (toObject == null) return false;
			// Compares field values only. The state, parent collection and event handlers are
			// ignored.
			return Equals(this, toObject);
		}

		/// <summary>
		/// Compares data in two objects for equality
		/// </summary>
		/// <returns>true if all fields of the current instance are equal to the other instance; false otherwise.</returns>
		public static new bool Equals(NonCompliantPrinterSysObjectIDsBase Object1, NonCompliantPrinterSysObjectIDsBase Object2)
		{
			if (Object1 == null && Object2 == null)
				return true;
				
			// Exactly one side is null.
			if (Object1 == null ^ Object2 == null)
				return false;
				
			bool equal = true;
			if (Object1.PrimKey != Object2.PrimKey)
				equal = false;
			
			if (Object1.SysObjectID != Object2.SysObjectID)
				equal = false;
			
			return equal;
		}

		#endregion
		
		#region ISite Members

		[XmlIgnore, SoapIgnore, Browsable(false)]
		public ISite Site
		{
			get {return _site;}
			set {_site = value;}
		}
		private ISite _site;
		#endregion
		
		#region IComponent Members

		/// <summary>
		/// Event to subscribe to for Disposed event
		/// </summary>
		[field:NonSerializedAttribute()]
		public event EventHandler Disposed;	
		
		/// <summary>
		/// Dispose Object.
		/// </summary>
		public void Dispose()
		{
			// Detaches from the parent first, so nothing the Disposed handlers do is reported to
			// the collection.
			this.parentCollection = null;
			
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Dispose Instance method.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(Disposed != null)
				{
					Disposed(this, EventArgs.Empty);
				}
			}
		}

		#endregion
		
		#region IObjectState Members

		/// <summary>
		/// Entity Key
		/// </summary>
		[XmlIgnore]		
		public NonCompliantPrinterSysObjectIDsKey EntityId
		{
			get 
			{ 
				if ( _entityId == null )
				{
					// Created on first use from the current PrimKey. After that it is updated only
					// through the PrimKey setter.
					_entityId = new NonCompliantPrinterSysObjectIDsKey(this);
				}
				
				return _entityId; 
			}
			// Re-links the new key to this entity, so setting the key's PrimKey updates this
			// entity as well.
			set { if ( value != null ) value.Entity = this; _entityId = value;}
		}
		#endregion

		#region EntityTrackingKey Members

		/// <summary>
		/// A strong name key used to keep track of this instance for edit.
		/// </summary>
		[XmlIgnore]
		public override string EntityTrackingKey
		{
			get
			{
				// Built once from the PrimKey value at that moment, for example
				// "NonCompliantPrinterSysObjectIDs42" for PrimKey 42. It is not rebuilt if PrimKey
				// changes later.
				if (this.entityTrackingKey == null)
					this.entityTrackingKey = "NonCompliantPrinterSysObjectIDs" + this.PrimKey.ToString();

				return this.entityTrackingKey;
			}
			set
			{
				// Null is ignored, so the key can never be reset to be rebuilt.
				if (value != null)
					this.entityTrackingKey = value;
			}
		}
		#endregion
						
		#region ToString Method
		/// <summary>
		/// Prints out the contents of this object.
		/// </summary>
		/// <returns>A string representation of the data contained in this object.</returns>
		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture,
				"{3}{2}- PrimKey: {0}{2}- SysObjectID: {1}{2}",
				PrimKey,
				SysObjectID,
				Environment.NewLine, GetType());
		}
		#endregion

		#region AddValidationRules
				
		/// <summary>
		/// Adds the validation rules for this object.
		/// </summary>
		/// <remarks>
		/// The validation rules are automatically generated
		/// based on the values of fields like required/not null in the database as well special rules for fields like
		/// email which are handled accordingly. These rules can easily be added or removed by overriding the <see cref="AddValidationRules"/>
		/// method. The validation occurs automatically upon modification of a row's data and can also be
		/// invoked explicitly by calling the <see cref="EntityBase.ValidateEntity()"/> method.
		/// </remarks>	
		protected override void AddValidationRules()
		{	
			// Column 'SysObjectID' is marked as NOT NULL in the database.
			ValidationRules.AddRule( Obrefen.CWW.DiscoveryDb.Entities.Validation.CommonRules.NotNull, 
									"SysObjectID" );
			
			// Column 'SysObjectID' has Max Length of '255'.
			ValidationRules.AddRule( Obrefen.CWW.DiscoveryDb.Entities.Validation.CommonRules.StringMaxLength, 
									new Obrefen.CWW.DiscoveryDb.Entities.Validation.CommonRules.MaxLengthRuleArgs("SysObjectID", 255) );

		}
		
		#endregion
		
		#endregion

		#region Nested type: NonCompliantPrinterSysObjectIDsEntityData
	
		/// <summary>
		/// Package of the values behind the properties of the Business Object, so that
		/// copy operations and CancelChanges can act upon all of them at once.
		/// </summary>
		[Serializable, EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class NonCompliantPrinterSysObjectIDsEntityData : ICloneable
		{
		
			#region Members
			
			public int PrimKey;
			#endregion
		
			#region ICloneable Members
		
			public object Clone()
			{
				// Copies only scalar fields, and the string is shared, which is fine because
				// strings are immutable.
				return new NonCompliantPrinterSysObjectIDsEntityData()
				{
					PrimKey = this.PrimKey,
					SysObjectID = this.SysObjectID,
				};
			}
			#endregion
		
			#region Public Property Members
					
			/// <summary>
			/// Starts as empty rather than null, so a new entity passes the NotNull rule until
			/// SysObjectID is explicitly set to null.
			/// </summary>
			public string SysObjectID = string.Empty;
			#endregion

		}

		#endregion

		///<summary>
		/// Delegate for the <see cref="CancelAddNew"/> event.
		///</summary>
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);
	}
}
