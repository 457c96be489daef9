using System;
using System.Data;
using System.Globalization;
using System.Xml;
using System.Xml.Serialization;

using Obrefen.CWW.DiscoveryDb.Entities.Validation;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// Represents one row in the 'AddDeviceAsync' table
	/// </summary>
	[Serializable]
	[System.ComponentModel.DataObjectAttribute()]
	[CLSCompliant(true)]
	public abstract class AddDeviceAsyncBase : EntityBase, IEntityId<AddDeviceAsyncKey>, IEntity, System.ICloneable, System.ComponentModel.IEditableObject, System.ComponentModel.IComponent, System.IDisposable, System.ComponentModel.INotifyPropertyChanged
	{
		#region Variable Declarations
		/// <summary>
		/// entityData holds current values, _originalData the last accepted values, and backupData
		/// the snapshot taken by BeginEdit.
		/// </summary>
		private AddDeviceAsyncEntityData entityData;
		/// <summary>
		/// _originalData is only set by AcceptChanges; until then IsPropertyChanged and HasDataChanged
		/// dereference it and need it to be set first, and CancelChanges keeps the current data.
		/// </summary>
		private AddDeviceAsyncEntityData _originalData;
		private AddDeviceAsyncEntityData backupData;
		private String entityTrackingKey;
		[NonSerialized] private TList<AddDeviceAsync> parentCollection;
		/// <summary>
		/// True between BeginEdit and EndEdit or CancelEdit; while set, changes do not notify the
		/// parent collection.
		/// </summary>
		private bool inTxn = false;
		#endregion

		#region Events
		/// <summary>
		/// Fires before a new value is assigned.
		/// </summary>
		[field:NonSerialized]
		public event AddDeviceAsyncEventHandler ColumnChanging;

		/// <summary>
		/// Fires after a new value is assigned.
		/// </summary>
		[field:NonSerialized]
		public event AddDeviceAsyncEventHandler ColumnChanged;
		#endregion

		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="AddDeviceAsyncBase"/> class.
		/// </summary>
		public AddDeviceAsyncBase()
		{
			this.entityData = new AddDeviceAsyncEntityData();
			this.backupData = null;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="AddDeviceAsyncBase"/> class.
		/// </summary>
		/// <param name="addDeviceAsyncAsyncType">Initial value of the <see cref="AsyncType"/> property.</param>
		/// <param name="addDeviceAsyncIpAddressDecimal">Initial value of the <see cref="IpAddressDecimal"/> property.</param>
		/// <param name="addDeviceAsyncSubnetMask">Initial value of the <see cref="SubnetMask"/> property.</param>
		/// <param name="addDeviceAsyncDeviceIdentifier1">Initial value of the <see cref="DeviceIdentifier1"/> property.</param>
		/// <param name="addDeviceAsyncDeviceIdentifier2">Initial value of the <see cref="DeviceIdentifier2"/> property.</param>
		/// <param name="addDeviceAsyncDiscoveryParam1">Initial value of the <see cref="DiscoveryParam1"/> property.</param>
		/// <param name="addDeviceAsyncDiscoveryParam2">Initial value of the <see cref="DiscoveryParam2"/> property.</param>
		/// <param name="addDeviceAsyncIPv6Prefix">Initial value of the <see cref="IPv6Prefix"/> property.</param>
		/// <remarks>
		///	Initializes a new instance of the <see cref="AddDeviceAsyncBase"/> class.
		/// </remarks>/// 
		/// <remarks>
		/// Only the non-nullable columns and any primary keys are listed here when using this constructor.
		/// </remarks>
		public AddDeviceAsyncBase(int addDeviceAsyncAsyncType, string addDeviceAsyncIpAddressDecimal, string addDeviceAsyncSubnetMask, string addDeviceAsyncDeviceIdentifier1, string addDeviceAsyncDeviceIdentifier2, string addDeviceAsyncDiscoveryParam1, string addDeviceAsyncDiscoveryParam2, int? addDeviceAsyncIPv6Prefix)
		{
			this.entityData = new AddDeviceAsyncEntityData();
			this.backupData = null;

			this.AsyncType = addDeviceAsyncAsyncType;
			this.IpAddressDecimal = addDeviceAsyncIpAddressDecimal;
			this.SubnetMask = addDeviceAsyncSubnetMask;
			this.DeviceIdentifier1 = addDeviceAsyncDeviceIdentifier1;
			this.DeviceIdentifier2 = addDeviceAsyncDeviceIdentifier2;
			this.DiscoveryParam1 = addDeviceAsyncDiscoveryParam1;
			this.DiscoveryParam2 = addDeviceAsyncDiscoveryParam2;
			this.IPv6Prefix = addDeviceAsyncIPv6Prefix;
		}

		/// <summary>
		///	Create a <see cref="AddDeviceAsync"/> object.
		/// </summary>
		/// <param name="addDeviceAsyncAsyncType"></param>
		/// <param name="addDeviceAsyncIpAddressDecimal"></param>
		/// <param name="addDeviceAsyncSubnetMask"></param>
		/// <param name="addDeviceAsyncDeviceIdentifier1"></param>
		/// <param name="addDeviceAsyncDeviceIdentifier2"></param>
		/// <param name="addDeviceAsyncDiscoveryParam1"></param>
		/// <param name="addDeviceAsyncDiscoveryParam2"></param>
		/// <param name="addDeviceAsyncIPv6Prefix"></param>
		/// <returns></returns>
		public static AddDeviceAsync CreateAddDeviceAsync(int addDeviceAsyncAsyncType, string addDeviceAsyncIpAddressDecimal, string addDeviceAsyncSubnetMask, string addDeviceAsyncDeviceIdentifier1, string addDeviceAsyncDeviceIdentifier2, string addDeviceAsyncDiscoveryParam1, string addDeviceAsyncDiscoveryParam2, int? addDeviceAsyncIPv6Prefix)
		{
			AddDeviceAsync newAddDeviceAsync = new AddDeviceAsync();
			newAddDeviceAsync.AsyncType = addDeviceAsyncAsyncType;
			newAddDeviceAsync.IpAddressDecimal = addDeviceAsyncIpAddressDecimal;
			newAddDeviceAsync.SubnetMask = addDeviceAsyncSubnetMask;
			newAddDeviceAsync.DeviceIdentifier1 = addDeviceAsyncDeviceIdentifier1;
			newAddDeviceAsync.DeviceIdentifier2 = addDeviceAsyncDeviceIdentifier2;
			newAddDeviceAsync.DiscoveryParam1 = addDeviceAsyncDiscoveryParam1;
			newAddDeviceAsync.DiscoveryParam2 = addDeviceAsyncDiscoveryParam2;
			newAddDeviceAsync.IPv6Prefix = addDeviceAsyncIPv6Prefix;
			return newAddDeviceAsync;
		}

		#endregion Constructors

		#region Event Methods
		/// <summary>
		///		Raises the <see cref="ColumnChanging"/> event.
		/// </summary>
		/// <param name="column"><see cref="AddDeviceAsyncColumn">Column</see> being changed.</param>
		public void OnColumnChanging(AddDeviceAsyncColumn column)
		{
			this.OnColumnChanging(column, null);
		}

		/// <summary>
		///		Raises the <see cref="ColumnChanged"/> event.
		/// </summary>
		/// <param name="column"><see cref="AddDeviceAsyncColumn">Column</see> being changed.</param>
		public void OnColumnChanged(AddDeviceAsyncColumn column)
		{
			this.OnColumnChanged(column, null);
		}

		/// <summary>
		///		Raises the <see cref="ColumnChanging"/> event.
		/// </summary>
		/// <param name="column"><see cref="AddDeviceAsyncColumn">Column</see> being changed.</param>
		/// <param name="value">The new value being assigned.</param>
		public void OnColumnChanging(AddDeviceAsyncColumn column, object value)
		{
			// An already-tracked entity that is not newly added stops being tracked on its first
			// change unless changed entities are tracked globally.
			if ((this.IsEntityTracked) && this.EntityState != EntityState.Added && !(EntityManager.TrackChangedEntities))
			{
				EntityManager.StopTracking(this.EntityTrackingKey);
			}
			
			// The tracking step above runs even when events are suppressed.
			if (!SuppressEntityEvents)
			{
				// The handler is copied to a local so an unsubscribe between the test and the call
				// cannot cause a null call.
				AddDeviceAsyncEventHandler handler = this.ColumnChanging;
				if(handler != null)
					handler(this, new AddDeviceAsyncEventArgs(column, value));
			}
		}

		/// <summary>
		///		Raises the <see cref="ColumnChanged"/> event.
		/// </summary>
		/// <param name="column"><see cref="AddDeviceAsyncColumn">Column</see> being changed.</param>
		/// <param name="value">The new value being assigned.</param>
		public void OnColumnChanged(AddDeviceAsyncColumn column, object value)
		{	
			if(!SuppressEntityEvents)
			{
				AddDeviceAsyncEventHandler handler = this.ColumnChanged;
				if(handler != null)
				 handler(this,new AddDeviceAsyncEventArgs(column, value));
			 
				// Fire change on owner object
				OnEntityChanged();
			}
			
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// </summary>
		[System.ComponentModel.DataObjectField(true,true,false)]
		[System.ComponentModel.ReadOnlyAttribute(false)]
		[System.ComponentModel.BindableAttribute(true)]
		[System.ComponentModel.DescriptionAttribute("")]
		public virtual System.Int32 PrimKey
		{
			get
			{
				return entityData.PrimKey;
			}
			set
			{
				if (entityData.PrimKey != value)
				{
					// Changing and changed events both receive the old and new values
					// respectively, read from entityData around the assignment.
					OnColumnChanging(AddDeviceAsyncColumn.PrimKey, entityData.PrimKey);
					entityData.PrimKey = value;
					// The cached key is kept in step with the primary key; reading EntityId here
					// creates the key if none exists yet.
					this.EntityId.PrimKey = value;
					// Added or Deleted states are left alone so a new row is not downgraded to
					// Changed.
					if (EntityState == EntityState.Unchanged) { EntityState = EntityState.Changed; }
					OnColumnChanged(AddDeviceAsyncColumn.PrimKey, entityData.PrimKey);
                    OnPropertyChanged("PrimKey");
				}
			}
		}
		/// <summary>
		/// </summary>
		[System.ComponentModel.DataObjectField(false,false,false)]
		[System.ComponentModel.BindableAttribute(true)]
		[System.ComponentModel.DescriptionAttribute("")]
		public virtual System.Int32 AsyncType
		{
			get
			{
				return entityData.AsyncType;
			}
			set
			{
				if (entityData.AsyncType != value)
				{
					OnColumnChanging(AddDeviceAsyncColumn.AsyncType, entityData.AsyncType);
					entityData.AsyncType = value;
					if (EntityState == EntityState.Unchanged) { EntityState = EntityState.Changed; }
					OnColumnChanged(AddDeviceAsyncColumn.AsyncType, entityData.AsyncType);
                    OnPropertyChanged("AsyncType");
				}
			}
		}
		/// <summary>
		/// </summary>
		[System.ComponentModel.DataObjectField(false,false,true,39)]
		[System.ComponentModel.BindableAttribute(true)]
		[System.ComponentModel.DescriptionAttribute("")]
		public virtual System.String IpAddressDecimal
		{
			get
			{
				return entityData.IpAddressDecimal;
			}
			set
			{
				// String comparison is by value, so assigning an equal string raises no events and
				// leaves the state unchanged.
				if (entityData.IpAddressDecimal != value)
				{
					OnColumnChanging(AddDeviceAsyncColumn.IpAddressDecimal, entityData.IpAddressDecimal);
					entityData.IpAddressDecimal = value;
					if (EntityState == EntityState.Unchanged) { EntityState = EntityState.Changed; }
					OnColumnChanged(AddDeviceAsyncColumn.IpAddressDecimal, entityData.IpAddressDecimal);
                    OnPropertyChanged("IpAddressDecimal");
				}
			}
		}
		/// <summary>
		/// </summary>
		[System.ComponentModel.DataObjectField(false,false,true,15)]
		[System.ComponentModel.BindableAttribute(true)]
		[System.ComponentModel.DescriptionAttribute("")]
		public virtual System.String SubnetMask
		{
			get
			{
				return entityData.SubnetMask;
			}
			set
			{
				if (entityData.SubnetMask != value)
				{
					OnColumnChanging(AddDeviceAsyncColumn.SubnetMask, entityData.SubnetMask);
					entityData.SubnetMask = value;
					if (EntityState == EntityState.Unchanged) { EntityState = EntityState.Changed; }
					OnColumnChanged(AddDeviceAsyncColumn.SubnetMask, entityData.SubnetMask);
                    OnPropertyChanged("SubnetMask");
				}
			}
		}
		/// <summary>
		/// </summary>
		[System.ComponentModel.DataObjectField(false,false,true,255)]
		[System.ComponentModel.BindableAttribute(true)]
		[System.ComponentModel.DescriptionAttribute("")]
		public virtual System.String DeviceIdentifier1
		{
			get
			{
				return entityData.DeviceIdentifier1;
			}
			set
			{
				if (entityData.DeviceIdentifier1 != value)
				{
					OnColumnChanging(AddDeviceAsyncColumn.DeviceIdentifier1, entityData.DeviceIdentifier1);
					entityData.DeviceIdentifier1 = value;
					if (EntityState == EntityState.Unchanged) { EntityState = EntityState.Changed; }
					OnColumnChanged(AddDeviceAsyncColumn.DeviceIdentifier1, entityData.DeviceIdentifier1);
                    OnPropertyChanged("DeviceIdentifier1");
				}
			}
		}
		/// <summary>
		/// </summary>
		[System.ComponentModel.DataObjectField(false,false,true,255)]
		[System.ComponentModel.BindableAttribute(true)]
		[System.ComponentModel.DescriptionAttribute("")]
		public virtual System.String DeviceIdentifier2
		{
			get
			{
				return entityData.DeviceIdentifier2;
			}
			set
			{
				if (entityData.DeviceIdentifier2 != value)
				{
					OnColumnChanging(AddDeviceAsyncColumn.DeviceIdentifier2, entityData.DeviceIdentifier2);
					entityData.DeviceIdentifier2 = value;
					if (EntityState == EntityState.Unchanged) { EntityState = EntityState.Changed; }
					OnColumnChanged(AddDeviceAsyncColumn.DeviceIdentifier2, entityData.DeviceIdentifier2);
                    OnPropertyChanged("DeviceIdentifier2");
				}
			}
		}
		/// <summary>
		/// </summary>
		[System.ComponentModel.DataObjectField(false,false,true,255)]
		[System.ComponentModel.BindableAttribute(true)]
		[System.ComponentModel.DescriptionAttribute("")]
		public virtual System.String DiscoveryParam1
		{
			get
			{
				return entityData.DiscoveryParam1;
			}
			set
			{
				if (entityData.DiscoveryParam1 != value)
				{
					OnColumnChanging(AddDeviceAsyncColumn.DiscoveryParam1, entityData.DiscoveryParam1);
					entityData.DiscoveryParam1 = value;
					if (EntityState == EntityState.Unchanged) { EntityState = EntityState.Changed; }
					OnColumnChanged(AddDeviceAsyncColumn.DiscoveryParam1, entityData.DiscoveryParam1);
                    OnPropertyChanged("DiscoveryParam1");
				}
			}
		}
		/// <summary>
		/// </summary>
		[System.ComponentModel.DataObjectField(false,false,true,255)]
		[System.ComponentModel.BindableAttribute(true)]
		[System.ComponentModel.DescriptionAttribute("")]
		public virtual System.String DiscoveryParam2
		{
			get
			{
				return entityData.DiscoveryParam2;
			}
			set
			{
				if (entityData.DiscoveryParam2 != value)
				{
					OnColumnChanging(AddDeviceAsyncColumn.DiscoveryParam2, entityData.DiscoveryParam2);
					entityData.DiscoveryParam2 = value;
					if (EntityState == EntityState.Unchanged) { EntityState = EntityState.Changed; }
					OnColumnChanged(AddDeviceAsyncColumn.DiscoveryParam2, entityData.DiscoveryParam2);
                    OnPropertyChanged("DiscoveryParam2");
				}
			}
		}
		/// <summary>
		/// </summary>
		[System.ComponentModel.DataObjectField(false,false,true)]
		[System.ComponentModel.BindableAttribute(true)]
		[System.ComponentModel.DescriptionAttribute("")]
		public virtual System.Int32? IPv6Prefix
		{
			get
			{
				return entityData.IPv6Prefix;
			}
			set
			{
				// Nullable comparison treats null and a value as different, and two nulls as
				// equal.
				if (entityData.IPv6Prefix != value)
				{
					OnColumnChanging(AddDeviceAsyncColumn.IPv6Prefix, entityData.IPv6Prefix);
					entityData.IPv6Prefix = value;
					if (EntityState == EntityState.Unchanged) { EntityState = EntityState.Changed; }
					OnColumnChanged(AddDeviceAsyncColumn.IPv6Prefix, entityData.IPv6Prefix);
                    OnPropertyChanged("IPv6Prefix");
				}
			}
		}
		#endregion
		
		#region Table Meta Data
			
		/// <summary> 
		/// Returns the schema Table name used to persist this instance.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[System.Xml.Serialization.XmlIgnore]
		public override string EntityTableName { get { return "AddDeviceAsync"; } }

		/// <summary>
		/// Gets an array of all the columns used in this instance.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[System.Xml.Serialization.XmlIgnore]
		public override string[] TableColumns
		{
			get
			{
				// The order here follows the column order of the table; the third name's casing
				// differs from the property name.
				return new string[]
				{
					"PrimKey",
					"AsyncType",
					"ipAddressDecimal",
					"SubnetMask",
					"DeviceIdentifier1",
					"DeviceIdentifier2",
					"DiscoveryParam1",
					"DiscoveryParam2",
					"IPv6Prefix",
				};
			}
		}
		#endregion
		#region CancelAddNewEventHandler
		
		[field:NonSerialized]
		public event CancelAddNewEventHandler CancelAddNew;

		public void OnCancelAddNew()
		{
			if(!SuppressEntityEvents)
			{
				CancelAddNewEventHandler handler = CancelAddNew;
				if(handler != null)
					handler(this, EventArgs.Empty);
			}
		}
		
		public delegate void CancelAddNewEventHandler(object sender,EventArgs e);
		#endregion

		#region Changed Methods
		#region IEditableObject

		void System.ComponentModel.IEditableObject.BeginEdit()
		{
			if (!inTxn) {
				// A second BeginEdit while already editing keeps the first snapshot, so nested
				// calls do not overwrite it.
				this.backupData = this.entityData.Clone() as AddDeviceAsyncEntityData;
				this.inTxn = true;
			}
		}

		void System.ComponentModel.IEditableObject.CancelEdit()
		{
			if (this.inTxn) {
				// Restores the snapshot object itself, not a copy.
				this.entityData = this.backupData;
				this.backupData = null;
				this.inTxn = false;

				// A row added through binding and then cancelled is removed from its collection.
				if (this.bindingIsNew && this.parentCollection != null)
				{
					this.parentCollection.Remove((AddDeviceAsync)this);
				}
			}

		}

		void System.ComponentModel.IEditableObject.EndEdit()
		{
			if (this.inTxn) {
				this.backupData = null;
				// State changes only when something differs; a bound new row becomes Added,
				// otherwise Unchanged becomes Changed.
				if (this.IsDirty)
				{
					if (this.bindingIsNew)
					{
						this.EntityState = EntityState.Added;
						this.bindingIsNew = false;
					}
					else if (EntityState == EntityState.Unchanged) { EntityState = EntityState.Changed; }
				}
				// bindingIsNew is cleared even when nothing changed, so a later cancel no longer
				// removes the row.
				this.bindingIsNew = false;
				this.inTxn = false;
			}
		}

		#endregion

		#region Entity Changed Methods

		/// <summary>
		/// Gets or sets the entities parent entity collection.
		/// </summary>
		/// <remarks>
		/// The value of this property is <see cref="TList{AddDeviceAsync}"/>.
		///	</remarks>
		[System.Xml.Serialization.XmlIgnore()]
		[System.ComponentModel.Browsable(false)]
		public override object ParentCollection
		{
			get { return this.parentCollection; }
			set { this.parentCollection = value as TList<AddDeviceAsync>; }
		}

		private void OnEntityChanged()
		{
			if(!SuppressEntityEvents && !inTxn)
			{
				if (this.parentCollection != null)
				{
					this.parentCollection.EntityChanged(this as AddDeviceAsync);
				}
			}
		}

		#endregion Entity Changed Methods
		#endregion Changed Methods

		#region Data Properties

		public override void CancelChanges()
		{
			((System.ComponentModel.IEditableObject)this).CancelEdit();
			if (_originalData == null) return;
			this.entityData = null;
			// Restores a copy so further edits do not alter the accepted values.
			this.entityData = _originalData.Clone() as AddDeviceAsyncEntityData;
		}

		public override void AcceptChanges()
		{
			base.AcceptChanges();
			_originalData = null;
			// A copy is stored so later edits to entityData leave the accepted values intact.
			_originalData = this.entityData.Clone() as AddDeviceAsyncEntityData;
		}

		/// <summary>
		///		Determines whether the specific <see cref="AddDeviceAsyncColumn">AddDeviceAsyncColumn</see> column value has been changed.
		/// </summary>
		/// <param name="column">The <see cref="AddDeviceAsyncColumn">AddDeviceAsyncColumn</see> column to be checked for modifications.</param>
		/// <returns>true if the specific <see cref="AddDeviceAsyncColumn">AddDeviceAsyncColumn</see> column value is modified; false if it has not been modified.</returns>
		public bool IsPropertyChanged(AddDeviceAsyncColumn column)
		{
			switch (column)
			{
				case AddDeviceAsyncColumn.PrimKey:
					// Each case compares current values against the last accepted values, not
					// against the edit snapshot.
					return !(entityData.PrimKey == _originalData.PrimKey);
				case AddDeviceAsyncColumn.AsyncType:
					return !(entityData.AsyncType == _originalData.AsyncType);
				case AddDeviceAsyncColumn.IpAddressDecimal:
					return !(entityData.IpAddressDecimal == _originalData.IpAddressDecimal);
				case AddDeviceAsyncColumn.SubnetMask:
					return !(entityData.SubnetMask == _originalData.SubnetMask);
				case AddDeviceAsyncColumn.DeviceIdentifier1:
					return !(entityData.DeviceIdentifier1 == _originalData.DeviceIdentifier1);
				case AddDeviceAsyncColumn.DeviceIdentifier2:
					return !(entityData.DeviceIdentifier2 == _originalData.DeviceIdentifier2);
				case AddDeviceAsyncColumn.DiscoveryParam1:
					return !(entityData.DiscoveryParam1 == _originalData.DiscoveryParam1);
				case AddDeviceAsyncColumn.DiscoveryParam2:
					return !(entityData.DiscoveryParam2 == _originalData.DiscoveryParam2);
				case AddDeviceAsyncColumn.IPv6Prefix:
					return !(entityData.IPv6Prefix == _originalData.IPv6Prefix);
				default:
					// Columns not listed report no change.
					return false;
			}
		}

		/// <summary>
		///		Determines whether ANY of the <see cref="AddDeviceAsync">AddDeviceAsync</see> columns values have been changed.
		/// </summary>
		/// <returns>true if ANY column modifications are detected; false otherwise, if an identical copy of the original values.</returns>
		public bool HasDataChanged()
		{
			return ((false)
				|| (!(entityData.PrimKey == _originalData.PrimKey))
				|| (!(entityData.AsyncType == _originalData.AsyncType))
				|| (!(entityData.IpAddressDecimal == _originalData.IpAddressDecimal))
				|| (!(entityData.SubnetMask == _originalData.SubnetMask))
				|| (!(entityData.DeviceIdentifier1 == _originalData.DeviceIdentifier1))
				|| (!(entityData.DeviceIdentifier2 == _originalData.DeviceIdentifier2))
				|| (!(entityData.DiscoveryParam1 == _originalData.DiscoveryParam1))
				|| (!(entityData.DiscoveryParam2 == _originalData.DiscoveryParam2))
				|| (!(entityData.IPv6Prefix == _originalData.IPv6Prefix))
			);
		}
		#endregion Data Properties


		#region ICloneable Members

		/// <summary>
		///		Create a clone of this <see cref="AddDeviceAsync">AddDeviceAsync Entity</see> by performing
		///		MemberWiseClone.  The new object will not be associated to any <see cref="Entity">Entity</see> or
		///		collection.  If needed, it must be explicitly added.
		/// </summary>
		/// <returns>A new <see cref="AddDeviceAsync">AddDeviceAsync Entity</see> object.</returns>
		public virtual AddDeviceAsync Copy()
		{
			var newCopy = new AddDeviceAsync();
			// Each assignment goes through the property setters and so raises the change events on
			// the new copy.
			newCopy.PrimKey = this.PrimKey;
			newCopy.AsyncType = this.AsyncType;
			newCopy.IpAddressDecimal = this.IpAddressDecimal;
			newCopy.SubnetMask = this.SubnetMask;
			newCopy.DeviceIdentifier1 = this.DeviceIdentifier1;
			newCopy.DeviceIdentifier2 = this.DeviceIdentifier2;
			newCopy.DiscoveryParam1 = this.DiscoveryParam1;
			newCopy.DiscoveryParam2 = this.DiscoveryParam2;
			newCopy.IPv6Prefix = this.IPv6Prefix;
			// The copy is then marked accepted, so it starts with its own original values and no
			// pending changes.
			newCopy.AcceptChanges();
			return newCopy;
		}

		/// <summary>
		/// Create a clone of this <see cref="Entity"/>.
		/// </summary>
		/// <returns>A new copy of this entity.</returns>
		/// <remarks>
		/// This member implements <see cref="ICloneable.Clone"/>.
		/// </remarks>
		public object Clone()
		{
			return this.Copy();
		}

        /// <summary>
        /// Performs a MemberwiseClone on the given object.
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        public static object MakeCopyOf(object x)
        {
            // returns copy if the implementation of ICloneable 
            if (x is ICloneable)
                return ((ICloneable)x).Clone();

            // if this object doesn't implement it, throw exception
            throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");
        }

        /// <summary>
        /// Returns a Deep Copy of <see cref="AddDeviceAsync"/>.
        /// </summary>
        /// <returns>A new <see cref="AddDeviceAsync"/>.</returns>
        public virtual AddDeviceAsync DeepCopy()
        {
            #region DeepCopy Code
            // Unlike Copy, this goes through EntityHelper rather than the property setters.
            return EntityHelper.Clone<AddDeviceAsync>(this as AddDeviceAsync);
            #endregion

        }

		#endregion ICloneable Members

		#region Comparison

		public virtual bool CompareSettings(AddDeviceAsyncBase toObject)
		{
			if (toObject == null)
				return false;
			else
				return Equals(this, toObject);
		}

		public static bool Equals(AddDeviceAsyncBase Object1, AddDeviceAsyncBase Object2)
		{
			#region Quick Compare
			if (Object1 == null && Object2 == null)
				return true;
			// The XOR is true when exactly one side is null.
			if (Object1 == null ^ Object2 == null)
				return false;
			#endregion
			// Every column is checked even after a mismatch; the result is false if any column
			// differs.
			bool Equal = true; //default

			if(Object1.PrimKey != Object2.PrimKey)
				Equal = false;
			if(Object1.AsyncType != Object2.AsyncType)
				Equal = false;
			if (Object1.IpAddressDecimal != null && Object2.IpAddressDecimal != null)
			{
				if(Object1.IpAddressDecimal != Object2.IpAddressDecimal)
					Equal = false;
			} else if (!(Object1.IpAddressDecimal == null && Object2.IpAddressDecimal == null)) //if either is null, and the other isnt, then they arent equal...
			{
				Equal = false;
			}
			if (Object1.SubnetMask != null && Object2.SubnetMask != null)
			{
				if(Object1.SubnetMask != Object2.SubnetMask)
					Equal = false;
			} else if (!(Object1.SubnetMask == null && Object2.SubnetMask == null)) //if either is null, and the other isnt, then they arent equal...
			{
				Equal = false;
			}
			if (Object1.DeviceIdentifier1 != null && Object2.DeviceIdentifier1 != null)
			{
				if(Object1.DeviceIdentifier1 != Object2.DeviceIdentifier1)
					Equal = false;
			} else if (!(Object1.DeviceIdentifier1 == null && Object2.DeviceIdentifier1 == null)) //if either is null, and the other isnt, then they arent equal...
			{
				Equal = false;
			}
			if (Object1.DeviceIdentifier2 != null && Object2.DeviceIdentifier2 != null)
			{
				if(Object1.DeviceIdentifier2 != Object2.DeviceIdentifier2)
					Equal = false;
			} else if (!(Object1.DeviceIdentifier2 == null && Object2.DeviceIdentifier2 == null)) //if either is null, and the other isnt, then they arent equal...
			{
				Equal = false;
			}
			if (Object1.DiscoveryParam1 != null && Object2.DiscoveryParam1 != null)
			{
				if(Object1.DiscoveryParam1 != Object2.DiscoveryParam1)
					Equal = false;
			} else if (!(Object1.DiscoveryParam1 == null && Object2.DiscoveryParam1 == null)) //if either is null, and the other isnt, then they arent equal...
			{
				Equal = false;
			}
			if (Object1.DiscoveryParam2 != null && Object2.DiscoveryParam2 != null)
			{
				if(Object1.DiscoveryParam2 != Object2.DiscoveryParam2)
					Equal = false;
			} else if (!(Object1.DiscoveryParam2 == null && Object2.DiscoveryParam2 == null)) //if either is null, and the other isnt, then they arent equal...
			{
				Equal = false;
			}
			// Unequal when both have different values or when only one is null; two nulls count as
			// equal.
			if((!(Object1.IPv6Prefix == null) && !(Object2.IPv6Prefix == null) && !(Object1.IPv6Prefix == Object2.IPv6Prefix)) || ((Object1.IPv6Prefix == null) ^ (Object2.IPv6Prefix == null)))
				Equal = false;

			return Equal;
		}

		#endregion Comparison

		#region IComponent Members

		private System.ComponentModel.ISite _site;

		/// <summary>
		/// Gets or sets the <see cref="T:IComponent"/> associated with this interface.
		/// </summary>
		/// <remarks>
		/// The value of this property is a <see cref="ISite"/>
		///	</remarks>
		[System.Xml.Serialization.XmlIgnore]
		[System.Xml.Serialization.SoapIgnore]
		[System.ComponentModel.Browsable(false)]
		public System.ComponentModel.ISite Site
		{
			get { return _site; }
			set { _site = value; }
		}

		#endregion IComponent Members
		#region IDisposable Members

		[field:NonSerialized]
		public event EventHandler Disposed;

		/// <summary>
		/// Releases all resources used by the component.
		/// </summary>
	    public void Dispose()
	    {
			// The collection link is dropped before the Disposed event runs.
			this.parentCollection = null;
			Dispose(true);
			GC.SuppressFinalize(this);
	    }

		/// <summary>
		/// Disposes.
		/// </summary>
		/// <param name="disposing"></param>
		protected virtual void Dispose(bool disposing)
		{
	        if (disposing)
	        {
	            if (Disposed != null) Disposed(this, EventArgs.Empty);
	        }
		}
		#endregion
		#region IEntityId Members

		private AddDeviceAsyncKey _entityId;

		/// <summary>
		/// Gets or sets an unique identifier for this entity.
		/// </summary>
		/// <value>The entity id.</value>
		[System.Xml.Serialization.XmlIgnore]
		public AddDeviceAsyncKey EntityId
		{
			get
			{
				if (_entityId == null)
				{
					// The key is created lazily from the current values, so its id is a snapshot
					// taken on first access.
					_entityId = new AddDeviceAsyncKey(this);
				}
				return _entityId;
			}
			set
			{
				// An assigned key is bound back to this entity so key writes reach it.
				if (value != null) { value.Entity = this; }

				_entityId = value;
			}
		}
		#endregion IEntityId Members
		#region EntityTrackingKey

		/// <summary>
		/// Gets or sets the value used to track this instance.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public override string EntityTrackingKey
		{
			get
			{
				if (this.entityTrackingKey == null)
				{
					// The tracking key is built once from the primary key and cached; a later
					// PrimKey change does not update it.
					this.entityTrackingKey = "AddDeviceAsync";
					this.entityTrackingKey += this.PrimKey.ToString();
				}
				return this.entityTrackingKey;
			}
			set
			{
				// A null assignment is ignored so the key is never cleared once set.
				if (value != null)
				{
					this.entityTrackingKey = value;
				}
			}
		}
		#endregion

		#region ToString Methods
		public override string ToString()
		{
			// Index 10 is the type name on the first line and 9 is the line break between fields;
			// nulls print as empty text.
			return string.Format(
				CultureInfo.InvariantCulture,
				"{10}{9}- PrimKey: {0}{9}- AsyncType: {1}{9}- IpAddressDecimal: {2}{9}- SubnetMask: {3}{9}- DeviceIdentifier1: {4}{9}- DeviceIdentifier2: {5}{9}- DiscoveryParam1: {6}{9}- DiscoveryParam2: {7}{9}- IPv6Prefix: {8}{9}"
				, this.PrimKey
				, this.AsyncType
				, (this.IpAddressDecimal == null ? string.Empty : this.IpAddressDecimal.ToString())
				, (this.SubnetMask == null ? string.Empty : this.SubnetMask.ToString())
				, (this.DeviceIdentifier1 == null ? string.Empty : this.DeviceIdentifier1.ToString())
				, (this.DeviceIdentifier2 == null ? string.Empty : this.DeviceIdentifier2.ToString())
				, (this.DiscoveryParam1 == null ? string.Empty : this.DiscoveryParam1.ToString())
				, (this.DiscoveryParam2 == null ? string.Empty : this.DiscoveryParam2.ToString())
				, (!this.IPv6Prefix.HasValue ? string.Empty : this.IPv6Prefix.ToString())
				, Environment.NewLine // 9 
				, this.GetType()
				);
		}

		#endregion

		#region Validation Rules
		/// <summary>
		///  Associates specific validation rules to specific columns.
		/// </summary>
		protected override void AddValidationRules()
		{
			// These limits match the lengths declared on the DataObjectField attributes of each
			// property.
			this.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("IpAddressDecimal", 39));
			this.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("SubnetMask", 15));
			this.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("DeviceIdentifier1", 255));
			this.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("DeviceIdentifier2", 255));
			this.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("DiscoveryParam1", 255));
			this.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("DiscoveryParam2", 255));
		}
		#endregion

		#region AddDeviceAsyncEntityData class

		/// <summary>
		/// 	<para> Represents the entity object. </para>
		/// </summary>
		[Serializable]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		protected internal class AddDeviceAsyncEntityData : ICloneable
		{
			#region Variable Declarations
			/// <summary>
			/// : PrimKey
			/// </summary>
			public System.Int32 PrimKey;
			/// <summary>
			/// : AsyncType
			/// </summary>
			public System.Int32 AsyncType;
			/// <summary>
			/// : IpAddressDecimal
			/// </summary>
			public System.String IpAddressDecimal;
			/// <summary>
			/// : SubnetMask
			/// </summary>
			public System.String SubnetMask;
			/// <summary>
			/// : DeviceIdentifier1
			/// </summary>
			public System.String DeviceIdentifier1;
			/// <summary>
			/// : DeviceIdentifier2
			/// </summary>
			public System.String DeviceIdentifier2;
			/// <summary>
			/// : DiscoveryParam1
			/// </summary>
			public System.String DiscoveryParam1;
			/// <summary>
			/// : DiscoveryParam2
			/// </summary>
			public System.String DiscoveryParam2;
			/// <summary>
			/// : IPv6Prefix
			/// </summary>
			public System.Int32? IPv6Prefix;
			#endregion

			#region ICloneable Members
			/// <summary>
			/// Fields are copied one by one; strings are shared, which is harmless since strings
			/// are immutable.
			/// </summary>
			public object Clone()
			{
				var retValue = new AddDeviceAsyncEntityData();
				retValue.PrimKey = this.PrimKey;
				retValue.AsyncType = this.AsyncType;
				retValue.IpAddressDecimal = this.IpAddressDecimal;
				retValue.SubnetMask = this.SubnetMask;
				retValue.DeviceIdentifier1 = this.DeviceIdentifier1;
				retValue.DeviceIdentifier2 = this.DeviceIdentifier2;
				retValue.DiscoveryParam1 = this.DiscoveryParam1;
				retValue.DiscoveryParam2 = this.DiscoveryParam2;
				retValue.IPv6Prefix = this.IPv6Prefix;
				return retValue;
			}
			#endregion
		}	
		#endregion AddDeviceAsyncEntityData
	}
}
