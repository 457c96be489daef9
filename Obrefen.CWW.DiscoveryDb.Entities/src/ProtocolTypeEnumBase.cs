#region Using Directives
using System;
using System.Data;
using System.ComponentModel;
using System.Xml.Serialization;

using Obrefen.CWW.DiscoveryDb.Entities.Validation;
#endregion

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// This class is the base class for the ProtocolTypeEnum and ProtocolTypeEnumBase class.
	/// </summary>
	[Serializable, DataObject, CLSCompliant(true)]
	public abstract class ProtocolTypeEnumBase : EntityBase, IEntityId<ProtocolTypeEnumKey>, System.ICloneable, IEditableObject, IComponent
	{
		#region Variable Declarations

		/// <summary>
		/// The live field values; bindings and validation read through the properties into this
		/// object.
		/// </summary>
		private ProtocolTypeEnumEntityData entityData;
		/// <summary>
		/// Snapshot taken by AcceptChanges; IsPropertyChanged and HasDataChanged compare with it,
		/// so they need AcceptChanges to have run first. CancelChanges restores from it once set.
		/// </summary>
		private ProtocolTypeEnumEntityData _originalData;
		/// <summary>
		/// Copy held only between BeginEdit and EndEdit or CancelEdit; null outside an edit.
		/// </summary>
		private ProtocolTypeEnumEntityData backupData;
		private string entityTrackingKey;

		[NonSerialized]
		private TList<ProtocolTypeEnum> parentCollection;

		/// <summary>
		/// True while an IEditableObject edit is open; it stops BeginEdit from overwriting the
		/// backup and holds back parent-collection notifications.
		/// </summary>
		private bool inTxn;
		private System.ComponentModel.ISite _site;
		private ProtocolTypeEnumKey _entityId;

		#endregion Variable Declarations

		#region Class Factory

	    /// <summary>
		/// Initializes a new instance of the <see cref="ProtocolTypeEnumBase"/> class.
		/// </summary>
		public ProtocolTypeEnumBase() : base() {	this.entityData = new ProtocolTypeEnumEntityData(); this.backupData = null; }

		public ProtocolTypeEnumBase(System.String protocolTypeEnumName) : base() 
		{
			this.entityData = new ProtocolTypeEnumEntityData(); 
			this.backupData = null; 

			this.Name = protocolTypeEnumName;
		}
		
		/// <summary>
		/// Creates a new <see cref="ProtocolTypeEnum"/> object.
		/// </summary>
		/// <remarks>A new instance of the <see cref="ProtocolTypeEnum"/> is created.</remarks>
		public static ProtocolTypeEnum CreateProtocolTypeEnum(
            System.String protocolTypeEnumName)
        {
            ProtocolTypeEnum newProtocolTypeEnum = new ProtocolTypeEnum();
			
			
			newProtocolTypeEnum.Name = protocolTypeEnumName;
			
			return newProtocolTypeEnum;
        }

		#endregion Class Factory

		// Raises the ColumnChanging event
		public void OnColumnChanging(ProtocolTypeEnumColumn column)
		{
			this.OnColumnChanging(column, null);
		}
		
		// Raises the ColumnChanged event
		public void OnColumnChanged(ProtocolTypeEnumColumn column)
		{
			this.OnColumnChanged(column, null);
		}
		
		/// <summary>
		/// Raises the ColumnChanging event.
		/// </summary>
		public void OnColumnChanging(ProtocolTypeEnumColumn column, object value)
		{
			// A tracked entity that is not newly added leaves the entity manager on its first
			// change unless the manager is set to keep changed entities.
			if (this.IsEntityTracked
					&& this.EntityState != EntityState.Added
					&& !(EntityManager.TrackChangedEntities))
				{
				EntityManager.StopTracking(this.EntityTrackingKey);
				}
			if (!SuppressEntityEvents)
			{
				ProtocolTypeEnumEventHandler handler = this.ColumnChanging;
				if(handler!=null)
					handler(this, new ProtocolTypeEnumEventArgs(column, value));
			}
		}
		
		/// <summary>
		/// Raises the ColumnChanged event.
		/// </summary>
		public void OnColumnChanged(ProtocolTypeEnumColumn column, object value)
		{
			if (!SuppressEntityEvents)
			{
		    	ProtocolTypeEnumEventHandler handler = ColumnChanged;
				if(handler!=null) 
					handler(this, new ProtocolTypeEnumEventArgs(column, value));
				
				this.OnEntityChanged();
			}
		}

		#region Data Properties

		/// <summary>
		///		The database generated unique identifier.
		///		
		///	</summary>
		///	<value cref="T:System.Int32">
		///	This type is CLS-Compliant.
		///	</value>
		///	<remarks>
		///	 This property is not Nullable.
		///	</remarks>
		///	<seealso cref="T:ProtocolTypeEnum">System.Int32</seealso>
		[ReadOnly(false)]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(true, true, false)]
		public virtual int ProtocolTypeEnumID
		{
			get
			{
				return this.entityData.ProtocolTypeEnumID;
			}

			set
			{
				// Assigning the same value returns early, so no events fire and the state stays
				// Unchanged.
				if (this.entityData.ProtocolTypeEnumID == value)
				{
					return;
				}

				OnColumnChanging(ProtocolTypeEnumColumn.ProtocolTypeEnumID, this.entityData.ProtocolTypeEnumID);
				this.entityData.ProtocolTypeEnumID = value;
				// Keeps the cached key in step with the field; the key's setter writes back here,
				// and the equality check above ends that round trip.
				this.EntityId.ProtocolTypeEnumID = value;
				// Only Unchanged moves to Changed, so an Added or Deleted state is left as it is.
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				OnColumnChanged(ProtocolTypeEnumColumn.ProtocolTypeEnumID, this.entityData.ProtocolTypeEnumID);
				
				this.OnPropertyChanged("ProtocolTypeEnumID");
			}
		}
		
		/// <summary>
		///		
		///		
		///	</summary>
		///	<value cref="string">
		///	This type is CLS-Compliant.
		///	</value>
		///	<remarks>
		///	 The Name property has the following validation rules.
		///    NotNull	.	StringMaxLength:50
		///	This property is not Nullable.
		///	The database max length of this columns is 50.
		///	</remarks>
		///	<seealso cref="T:System.String">System.String</seealso>
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, false, 50)]
		public virtual string Name
		{
			get
			{
				return this.entityData.Name;
			}

			set
			{
				// Ordinal string equality, so a change of case alone still counts as a change.
				if (this.entityData.Name == value)
				{
					return;
				}

				OnColumnChanging(ProtocolTypeEnumColumn.Name, this.entityData.Name);
				this.entityData.Name = value;
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				OnColumnChanged(ProtocolTypeEnumColumn.Name, this.entityData.Name);
				
				this.OnPropertyChanged("Name");
			}
		}
		
		#endregion
		
		#region Source Based Properties
		/// <summary>
		///		Returns the name of the table in the data store.
		///	</summary>
		[Browsable(false), XmlIgnore()]
		public override string EntityTableName
		{
			get { return "ProtocolTypeEnum"; }
		}

        [Browsable(false), XmlIgnore()]
		public override string[] TableColumns
		{
			get {
				return new string[] {"ProtocolTypeEnumID", "Name"};
			}
		}
		#endregion Source Property Collections
		
		#region Child Property Collections
		    [Bindable(BindableSupport.Yes)]
			public TList<TrapSubscribers> TrapSubscribersCollection
			{
				get
				{
					return this.entityData.TrapSubscribersCollection;
				}
				set
				{
					this.entityData.TrapSubscribersCollection = value;
				}
			}

		#endregion
		
		#region Events declaration

		[field: NonSerialized]
		public event ProtocolTypeEnumEventHandler ColumnChanging;
		[field: NonSerialized]
		public event ProtocolTypeEnumEventHandler ColumnChanged;
		
		/// <summary>
		/// Occurs when <see cref="OnCancelAddNew" /> is called.
		/// </summary>
		[field: NonSerialized]
		public event CancelAddNewEventHandler CancelAddNew;
		
		/// <summary>
		/// Raises the CancelAddNew event.
		/// </summary>
		/// <exclude/>
		public void OnCancelAddNew()
		{
			if (!this.SuppressEntityEvents)
			{
			    CancelAddNewEventHandler handler = this.CancelAddNew;
				if(handler!=null) handler(this, System.EventArgs.Empty);
			}
		}
		
		#endregion
		
	    #region IEditableObject Members
		
		/// <summary>
		/// Begins an edit on an object.
		/// </summary>
		void IEditableObject.BeginEdit()
		{
			if (!inTxn)
			{
				// Snapshot of the fields; the child collection is shared, so CancelEdit restores
				// the values and keeps it.
				this.backupData = entityData.Clone() as ProtocolTypeEnumEntityData;
				inTxn=true;
			}
		}
	    
	    /// <summary>
	    /// Discards changes since the last <see cref="IEditableObject.BeginEdit"/> call.
	    /// </summary>
	    void IEditableObject.CancelEdit()
	    {
	        if (inTxn)
	        {
				this.entityData = backupData;
	            backupData = null;
	            inTxn = false;
	
				// A row made by the binding list's AddNew and then cancelled is taken back out of
				// its parent list.
				if (bindingIsNew && this.parentCollection != null)
				{
					this.parentCollection.Remove(this as ProtocolTypeEnum);
				}
	        }   
	    }
	    
	    /// <summary>
	    /// Pushes changes since the last <see cref="IEditableObject.BeginEdit"/> or
	    /// <see cref="IBindingList.AddNew"/> call into the underlying <see cref="TList{ProtocolTypeEnum}"/>.
	    /// </summary>
	    void IEditableObject.EndEdit()
	    {
	        if (inTxn)
	        {
				this.backupData = null;				
				
				// A new row is marked Added only if it was edited; if it was not, bindingIsNew is
				// still cleared below and the state stays as it was.
				if (this.IsDirty)
				{
					if (this.bindingIsNew)
					{
						this.EntityState = EntityState.Added;
						this.bindingIsNew = false;
					}
					else if (this.EntityState == EntityState.Unchanged)
					{
						this.EntityState = EntityState.Changed;
					}
				}

				this.bindingIsNew = false;
	            inTxn = false;
	        }
	    }
		#endregion
		
		#region Properties		
		/// <summary>
		/// Gets or sets a strongly-typed <see cref="TList{T}"/> of <see cref="ProtocolTypeEnum"/> objects.
		/// </summary>
		[Browsable(false), XmlIgnore()]
		public override object ParentCollection
		{
			get { return this.parentCollection; }
			set { this.parentCollection = value as TList<ProtocolTypeEnum>; }
		}

		/// <summary>
		/// Gets or sets the key of this entity.
		/// </summary>
		[XmlIgnore()]
		public ProtocolTypeEnumKey EntityId
		{
			get
			{
				if (this._entityId == null)
				{
					this._entityId = new ProtocolTypeEnumKey(this);
				}
				return this._entityId;
			}
			set
			{
				if (value != null)
				{
					value.Entity = this;
				}
				this._entityId = value;
			}
		}

		/// <summary>
		/// Gets or sets the key used to track this entity.
		/// </summary>
		[XmlIgnore()]
		public override string EntityTrackingKey
		{
			get
			{
				if (this.entityTrackingKey == null)
				{
					// Built once from the ID at first read and cached, so a later change of
					// ProtocolTypeEnumID leaves this key unchanged; for example, ID 7 gives
					// "ProtocolTypeEnum7".
					this.entityTrackingKey = "ProtocolTypeEnum" + this.ProtocolTypeEnumID.ToString();
				}
				return this.entityTrackingKey;
			}
			set
			{
				// Null is ignored, so once set the key can never be cleared back to its lazy form.
				if (value != null)
				{
					this.entityTrackingKey = value;
				}
			}
		}
		#endregion
		
		#region Methods

		private void OnEntityChanged()
		{
			// Changes made inside an edit do not reach the parent list until later.
			if (!this.SuppressEntityEvents && !inTxn && this.parentCollection != null)
		    {
		        this.parentCollection.EntityChanged(this as ProtocolTypeEnum);
		    }
		}
		
		/// <summary>
		/// reject changes made since the last call to AcceptChanges.
		/// </summary>
		/// <remarks>
		/// Implements <see cref="IEditableObject.CancelEdit()" />.
		/// </remarks>
		public override void CancelChanges()
		{
		    (this as IEditableObject).CancelEdit();
			
			// Any open edit is undone first, then the fields go back to the last AcceptChanges
			// snapshot; if AcceptChanges was never called, the current data is kept.
			if (_originalData == null)
				return;
			this.entityData = null;
			this.entityData = _originalData.Clone() as ProtocolTypeEnumEntityData;
		}

		/// <summary>
		/// Accepts changes made since the last call to AcceptChanges.
		/// </summary>
		public override void AcceptChanges()
		{
			// The base runs first, then the snapshot of the current fields becomes the new
			// baseline for change checks.
			base.AcceptChanges();
			this._originalData = null;
			this._originalData = entityData.Clone() as ProtocolTypeEnumEntityData;
		}

		/// <summary>
		/// Determines whether the specific property has been changed from its original state.
		/// </summary>
		/// <param name="column"><see cref="ProtocolTypeEnumColumn"/> value to check if changed.</param>
		/// <returns>True if the property has changed, false otherwise.</returns>
		public bool IsPropertyChanged(ProtocolTypeEnumColumn column)
		{
	    		switch (column)
	    		{
					case ProtocolTypeEnumColumn.ProtocolTypeEnumID:
						// _originalData is null until AcceptChanges runs, so calling this earlier
						// throws.
						return this.entityData.ProtocolTypeEnumID != this._originalData.ProtocolTypeEnumID;
					case ProtocolTypeEnumColumn.Name:
						return this.entityData.Name != this._originalData.Name;
	    			default:
	    				return false;
			}		
		}

		/// <summary>
		/// Determines whether the any property has been changed from its original state.
		/// </summary>
		/// <returns>True if the properties has changed, false otherwise.</returns>
		public bool HasDataChanged()
		{
			if (this.entityData.ProtocolTypeEnumID != this._originalData.ProtocolTypeEnumID) return true;
			else if (this.entityData.Name != this._originalData.Name) return true;
			return false;
		}
		
		/// <summary>
		/// Creates a new <see cref="ProtocolTypeEnum" /> object that is a copy of the current instance.
		/// </summary>
		/// <returns>A new <see cref="ProtocolTypeEnum" /> instance means any object whose modifications will not
		/// affect the original value.  This is a shallow copy.</returns>
		public virtual ProtocolTypeEnum Copy()
		{
			//shallow copy
			ProtocolTypeEnum copy = new ProtocolTypeEnum();
			// These assignments run the property setters and raise events on the copy;
			// AcceptChanges then resets its state and baseline, and the child collection is not
			// copied.
			copy.ProtocolTypeEnumID = this.ProtocolTypeEnumID;
			copy.Name = this.Name;
			copy.AcceptChanges();
			return copy;
		}
		
		/// <summary>
		/// Gets a copy of this instance.
		/// </summary>
		/// <returns>A copy of this instance.</returns>
		public object Clone()
		{
			return this.Copy();
		}
		

	    /// <summary>
		/// Gets a copy of this instance.
		/// </summary>
		/// <returns>A copy of this instance.</returns>
		public static object MakeCopyOf(object x)
		{
			if (x is ICloneable)
				return (x as ICloneable).Clone();
			else
				throw new System.NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}
		
		/// <summary>
		/// Creates a deep copy of this instance.
		/// </summary>
		/// <returns>A new <see cref="ProtocolTypeEnum"/> that is a deep copy of this instance.</returns>
		public virtual ProtocolTypeEnum DeepCopy()
		{		
		    return EntityHelper.Clone<ProtocolTypeEnum>(this as ProtocolTypeEnum);
		}

		/// <summary>
		/// Returns true if the passed <see cref="ProtocolTypeEnumBase"/> object is equal to this instance.
		/// </summary>
		/// <param name="toObject">The <see cref="ProtocolTypeEnumBase"/> instance to compare with this instance.</param>
		/// <returns>A value of true indicates the object's are equal. A value of false indicates they are not.</returns>
		public virtual bool CompareSettings(ProtocolTypeEnumBase toObject)
		{
			// A null argument gives false here, while the static Equals below treats two nulls as
			// equal.
			if( toObject == null) return false;
			
			return ProtocolTypeEnumBase.Equals(this, toObject);
		}
		
		/// <summary>
		/// Returns true if the passed <see cref="ProtocolTypeEnumBase"/> objects are equal.
		/// </summary>
		/// <param name="Object1">The first of the <see cref="ProtocolTypeEnumBase"/> objects to compare.</param>
		/// <param name="Object2">The second of the <see cref="ProtocolTypeEnumBase"/> objects to compare.</param>
		/// <returns>A value of true indicates the object's are equal. A value of false indicates they are not.</returns>
		public static bool Equals(ProtocolTypeEnumBase Object1, ProtocolTypeEnumBase Object2)
		{
			//Both NULL, they are equal
			if ((Object1 == null) && (Object2 == null)) return true;			
			//if only 1 is null, they are different
			if ((Object1 == null) ^ (Object2 == null)) return false;
	
			bool equal = true;
			
			
			// The two instances are equal when both ID and Name match; the child collection and
			// the state are not compared.
			if (Object1.ProtocolTypeEnumID != Object2.ProtocolTypeEnumID) {equal = false;}
			
			if (Object1.Name != Object2.Name) {equal = false;}
			
			return equal;
		}

		/// <summary>
		/// Returns a String that represents the current object.
		/// </summary>
		public override string ToString()
		{
			// Gives the type name, then one line for each field, each ending in
			// Environment.NewLine.
			return string.Format(System.Globalization.CultureInfo.InvariantCulture,
				"{3}{2}- ProtocolTypeEnumID: {0}{2}- Name: {1}{2}",
				this.ProtocolTypeEnumID,
				this.Name,
				System.Environment.NewLine,
				this.GetType());
		}

		/// <summary>
		/// Adds the validation rules of this entity.
		/// </summary>
		protected override void AddValidationRules()
		{
			// Name must be non-null and at most 50 characters, matching the column width.
			ValidationRules.AddRule(new ValidationRuleHandler(CommonRules.NotNull), "Name");
			ValidationRules.AddRule(new ValidationRuleHandler(CommonRules.StringMaxLength), new CommonRules.MaxLengthRuleArgs("Name", 50));
		}
			
		#endregion
		
		#region Component
		
		/// <summary>
		/// Gets or sets the site.
		/// </summary>
		/// <value>The site.</value>
		[Browsable(false), XmlIgnore(), SoapIgnore()]
		public System.ComponentModel.ISite Site
		{
			get { return this._site; }
			set { this._site = value; }
		}

		/// <exclude/>		
		[field: NonSerialized]
		public event EventHandler Disposed;

        /// <summary>
		/// A clean-up method. Implements <see cref="IDisposable"/>.
		/// </summary>		
		public void Dispose()
		{
			// The parent link is dropped before Disposed fires, so handlers no longer see the
			// owning list.
			this.parentCollection = null;
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Performs the Dispose action. Other classes can override this method.
		/// </summary>
		/// <param name="disposing">If true the Dispose() method has been called and not the destructor.</param>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
				if (this.Disposed != null) this.Disposed(this, System.EventArgs.Empty);
		}

		#endregion
		
		#region public class ProtocolTypeEnumEntityData
		/// <exclude/>
		[Serializable, EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class ProtocolTypeEnumEntityData : System.ICloneable
		{
			public int ProtocolTypeEnumID;


			/// <summary>
			/// Starts as empty rather than null, so a new entity passes the NotNull rule on Name.
			/// </summary>
			public String Name = String.Empty;
			
			#region Collection Properties
			
			private TList<TrapSubscribers> trapSubscribersProtocolTypeEnumID;
						
			#endregion
	
			/// <exclude/>
			public object Clone()
			{
				// Copies the scalar fields and shares the child collection.
				ProtocolTypeEnumEntityData _tmp = new ProtocolTypeEnumEntityData();
				_tmp.ProtocolTypeEnumID = this.ProtocolTypeEnumID;
				_tmp.Name = this.Name;
				_tmp.trapSubscribersProtocolTypeEnumID = this.trapSubscribersProtocolTypeEnumID;
				return _tmp;
			}
			
			public TList<TrapSubscribers> TrapSubscribersCollection
			{
				get {
					if (this.trapSubscribersProtocolTypeEnumID == null)
						this.trapSubscribersProtocolTypeEnumID = new TList<TrapSubscribers>();
					return this.trapSubscribersProtocolTypeEnumID;
				}
				set { this.trapSubscribersProtocolTypeEnumID = value; }
			}
		}
		#endregion
		
		#region Delegates

		/// <summary>
		/// Represents the method that handles the <see cref="CancelAddNew"/> event.
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, System.EventArgs e);

		#endregion
	}
}
