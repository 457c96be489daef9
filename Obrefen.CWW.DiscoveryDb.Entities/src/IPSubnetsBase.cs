using System;
using System.Collections;
using System.Data;
using System.ComponentModel;
using System.Security.Permissions;
using System.Xml.Serialization;
using Obrefen.CWW.DiscoveryDb.Entities.Validation;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	///		Represents a Data Transfer Object (DTO) for the IPSubnets table.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	[DataObject]
	public abstract class IPSubnetsBase : EntityBase, Obrefen.CWW.DiscoveryDb.Entities.IEntityId<IPSubnetsKey>, IEntity, System.IComparable, System.ICloneable, IEditableObject, IComponent, IDisposable, INotifyPropertyChanged
	{
		#region Private Members
		private IPSubnetsEntityData entityData;
		private IPSubnetsEntityData _originalData;
		private IPSubnetsEntityData backupData;
		private string entityTrackingKey;
		[NonSerialized] private TList<IPSubnets> parentCollection;
		private bool inTxn;
		private System.ComponentModel.ISite _site;
		private IPSubnetsKey _entityId;
		
		#endregion
				
		#region Events
		[field:NonSerialized]
		public event IPSubnetsEventHandler ColumnChanging ;
		
		[field:NonSerialized]
		public event IPSubnetsEventHandler ColumnChanged ;
		#endregion
		
		#region Constructors

		/// <summary>
		/// Create and initialize a new instance of <see cref="IPSubnets"/>.
		/// </summary>
		public IPSubnetsBase()
		{
			entityData = new IPSubnetsEntityData();
			backupData = null;
		}
		
		/// <summary>
		/// Create and initialize a new instance of <see cref="IPSubnets"/>.
		/// </summary>
		public IPSubnetsBase(System.Int64 iPSubnetsAddressInt, System.String iPSubnetsAddress, System.String iPSubnetsMask, System.Int32 iPSubnetsHopcount)
		{
			entityData = new IPSubnetsEntityData();
			backupData = null;
			this.AddressInt = iPSubnetsAddressInt;
			this.Address = iPSubnetsAddress;
			this.Mask = iPSubnetsMask;
			this.Hopcount = iPSubnetsHopcount;
		}
		
		public static IPSubnets CreateIPSubnets(System.Int64 iPSubnetsAddressInt, System.String iPSubnetsAddress, System.String iPSubnetsMask, System.Int32 iPSubnetsHopcount)
		{
			IPSubnets newIPSubnets = new IPSubnets();
			newIPSubnets.AddressInt = iPSubnetsAddressInt;
			newIPSubnets.Address = iPSubnetsAddress;
			newIPSubnets.Mask = iPSubnetsMask;
			newIPSubnets.Hopcount = iPSubnetsHopcount;
			return newIPSubnets;
		}
		#endregion
		
		#region Event Methods
		// event method for firing ColumnChanging event
		public void OnColumnChanging(IPSubnetsColumn column)
		{
			OnColumnChanging(column, null);
		}
		// event method for firing ColumnChanged event
		public void OnColumnChanged(IPSubnetsColumn column)
		{
			OnColumnChanged(column, null);
		}
		// event method for firing ColumnChanging event
		public void OnColumnChanging(IPSubnetsColumn column, object value)
		{
			// An entity that is already tracked, not newly added, is dropped from the entity
			// manager on its first edit when changed entities are not tracked, so the cache never
			// holds an edited copy under its old key.
			if (this.IsEntityTracked && this.EntityState != EntityState.Added && !EntityManager.TrackChangedEntities)
			{
				EntityManager.StopTracking(this.EntityTrackingKey);
			}
			
			if ( !SuppressEntityEvents )
			{
				IPSubnetsEventHandler handler = this.ColumnChanging;
				if ( handler != null )
				{
					handler(this, new IPSubnetsEventArgs(column, value));
				}
			}
		}
		
		// event method for firing ColumnChanged event
		public void OnColumnChanged(IPSubnetsColumn column, object value)
		{
			if ( !SuppressEntityEvents )
			{
				IPSubnetsEventHandler handler = this.ColumnChanged;
				if ( handler != null )
				{
					handler(this, new IPSubnetsEventArgs(column, value));
				}
				
				OnEntityChanged();
			}
		}
		
		#endregion
		
		#region Properties	
			
		/// <summary>
		///	<para>
		/// 		CWW.SubNets.Key
		///		</para>
		/// </summary>
		/// <value>This property is the mapped PrimaryKey column of the IPSubnets table.</value>
		[System.ComponentModel.Description(@"")]
		[System.ComponentModel.Bindable(true)]
		[System.ComponentModel.ReadOnly(false)]
		[DataObjectField(true, true, false)]
		public virtual System.Int32 PrimKey
		{
			get
			{
				return entityData.PrimKey;
			}
			
			set
			{
				// Writing the same value returns early, so no events fire and the entity state
				// stays Unchanged.
				if (entityData.PrimKey == value)
					return;
				
				// Every setter raises ColumnChanging with the old value before the field is
				// written and ColumnChanged with the new value after it, so handlers see the value
				// on each side of the edit.
				OnColumnChanging(IPSubnetsColumn.PrimKey, entityData.PrimKey);
				entityData.PrimKey = value;
				// Update composite Key
				this.EntityId.PrimKey = value;	
				// Only Unchanged moves to Changed; an Added entity stays Added so it is still
				// inserted rather than updated.
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(IPSubnetsColumn.PrimKey, entityData.PrimKey);
				OnPropertyChanged("PrimKey");
			}
		}

		/// <summary>
		///	<para>
		/// 		CWW.SubNets.AddressInt
		///		</para>
		/// </summary>
		/// <value>This type is int8</value>
		[System.ComponentModel.Description(@"")]
		[System.ComponentModel.Bindable(true)]
		[DataObjectField(false, false, false)]
		public virtual System.Int64 AddressInt
		{
			get
			{
				return entityData.AddressInt;
			}
			
			set
			{
				if (entityData.AddressInt == value)
					return;
				
				OnColumnChanging(IPSubnetsColumn.AddressInt, entityData.AddressInt);
				entityData.AddressInt = value;
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(IPSubnetsColumn.AddressInt, entityData.AddressInt);
				OnPropertyChanged("AddressInt");
			}
		}

		/// <summary>
		///	<para>
		/// 		CWW.SubNets.Address
		///		</para>
		/// </summary>
		/// <value>This type is nvarchar</value>
		[System.ComponentModel.Description(@"")]
		[System.ComponentModel.Bindable(true)]
		[DataObjectField(false, false, false, 16)]
		public virtual System.String Address
		{
			get
			{
				return entityData.Address;
			}
			
			set
			{
				if (entityData.Address == value)
					return;
				
				OnColumnChanging(IPSubnetsColumn.Address, entityData.Address);
				entityData.Address = value;
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(IPSubnetsColumn.Address, entityData.Address);
				OnPropertyChanged("Address");
			}
		}

		/// <summary>
		///	<para>
		/// 		CWW.SubNets.Mask
		///		</para>
		/// </summary>
		/// <value>This type is nvarchar</value>
		[System.ComponentModel.Description(@"")]
		[System.ComponentModel.Bindable(true)]
		[DataObjectField(false, false, false, 16)]
		public virtual System.String Mask
		{
			get
			{
				return entityData.Mask;
			}
			
			set
			{
				if (entityData.Mask == value)
					return;
				
				OnColumnChanging(IPSubnetsColumn.Mask, entityData.Mask);
				entityData.Mask = value;
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(IPSubnetsColumn.Mask, entityData.Mask);
				OnPropertyChanged("Mask");
			}
		}

		/// <summary>
		///	<para>
		/// 		CWW.SubNets.Hopcount
		///		</para>
		/// </summary>
		/// <value>This type is int</value>
		[System.ComponentModel.Description(@"")]
		[System.ComponentModel.Bindable(true)]
		[DataObjectField(false, false, false)]
		public virtual System.Int32 Hopcount
		{
			get
			{
				return entityData.Hopcount;
			}
			
			set
			{
				if (entityData.Hopcount == value)
					return;
				
				OnColumnChanging(IPSubnetsColumn.Hopcount, entityData.Hopcount);
				entityData.Hopcount = value;
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(IPSubnetsColumn.Hopcount, entityData.Hopcount);
				OnPropertyChanged("Hopcount");
			}
		}
		
		/// <summary>
		/// Gets the name of the table that this class is mapped to.
		/// </summary>
		[XmlIgnore, Browsable(false)]
		public override string EntityTableName
		{
			get 
			{
				return @"IPSubnets";
			}  
		}

		/// <summary>
		/// Gets the names of all columns for this table.
		/// </summary>
		[XmlIgnore, Browsable(false)]
		public override string[] TableColumns
		{
			get 
			{
				return new string[] { "PrimKey", "AddressInt", "Address", "Mask", "Hopcount" };
			}  
		}		
		#endregion
		

		#region	Extended Properties and Methods
				
		/// <summary>
		/// For internal use... used to manage entity relationship navigation, tracking and caching.
		/// Returns the TList&lt;IPSubnets&gt; object where the current entity object is contained.
		/// </summary>
		[XmlIgnore, Browsable(false)]
		public override object ParentCollection 
		{
			get { return parentCollection; }
			set { parentCollection = value as TList<IPSubnets>; }
		}
		#endregion
		
		#region Implementation of IEditableObject
		
		/// <summary>
		/// Represents the method that handles the CancelAddNew event.
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);
		
		[field:NonSerialized] public event CancelAddNewEventHandler CancelAddNew  ;
		
		public void OnCancelAddNew()
		{
			if ( !SuppressEntityEvents )
			{
				CancelAddNewEventHandler handler = this.CancelAddNew;
				if ( handler != null )
				{
					handler( this, EventArgs.Empty );
				}				
			}
		}

		/// <summary>
		/// A second BeginEdit while an edit is open is ignored, so the backup always holds the
		/// values from before the first BeginEdit.
		/// </summary>
		void IEditableObject.BeginEdit()
		{
			if (!inTxn)
			{
				this.backupData = entityData.Clone() as IPSubnetsEntityData;
				inTxn = true;
			}
		}
		
		void IEditableObject.CancelEdit()
		{		
			if (inTxn)
			{
				// The backup snapshot replaces the live data outright, so every setter call since
				// BeginEdit is undone at once, without raising change events.
				this.entityData = this.backupData;
				this.backupData = null;
				inTxn = false;
				// A row that a binding list added and then cancelled is removed from its parent
				// list, so an abandoned new row does not linger.
				if (this.bindingIsNew && this.parentCollection != null)
				{
					this.parentCollection.Remove((IPSubnets)this);
				}
			}
		}
		
		void IEditableObject.EndEdit()
		{
			if (inTxn)
			{
				this.backupData = null;
				
				// The state is only promoted when the entity is dirty; a row that was edited and
				// then set back, or never changed, keeps its state.
				if (IsDirty)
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

				// The new-row flag is cleared even when nothing changed, so a later CancelEdit can
				// no longer remove this row from its list.
				bindingIsNew = false;
				inTxn = false;
			}		
		}
		#endregion

		private void OnEntityChanged()
		{
			if ( !SuppressEntityEvents )
			{
				// While an IEditableObject edit is open the parent list is not told of each column
				// change; it only hears about changes made outside such an edit.
				if (!inTxn && parentCollection != null)
				{
					this.parentCollection.EntityChanged( this as IPSubnets );		 
				}
			}
		}

		#region Data Properties

		/// <summary>
		/// Cancels any pending changes to this entity.
		/// </summary>
        public override void CancelChanges()
        {
			// reset object state
			((IEditableObject)this).CancelEdit();
			
			// refresh data
			if (_originalData != null)
			{
				entityData = null;
				// The live data is rebuilt from the snapshot taken by the last AcceptChanges, which
				// discards edits made outside an IEditableObject edit as well.
				entityData = _originalData.Clone() as IPSubnetsEntityData;
			}
		}		
		
		/// <summary>
		/// Accepts the changes made to this object.
		/// </summary>
		/// <remarks>
		/// <para>Additionally, this resets the EntityState and OriginalData in this object.</para>
		/// </remarks>
		public override void AcceptChanges()
		{
			// Default is to call the base class
			base.AcceptChanges();
			
			// Set Original Values
			_originalData = null;
			// The snapshot is a clone, not a shared reference, so later setter calls do not also
			// change the values that IsPropertyChanged and HasDataChanged compare against.
			_originalData = entityData.Clone() as IPSubnetsEntityData;
		}
	#endregion

		#region Comparision

		/// <summary>
		/// Determines whether the specified column has been Changed.
		/// </summary>
		public bool IsPropertyChanged(IPSubnetsColumn column)
		{
			switch ( column )
			{
				case IPSubnetsColumn.PrimKey:
					// Each column is compared with the snapshot taken at the last AcceptChanges; a
					// column that has been changed and then set back reports false.
					return entityData.PrimKey != _originalData.PrimKey;
				case IPSubnetsColumn.AddressInt:
					return entityData.AddressInt != _originalData.AddressInt;
				case IPSubnetsColumn.Address:
					return entityData.Address != _originalData.Address;
				case IPSubnetsColumn.Mask:
					return entityData.Mask != _originalData.Mask;
				case IPSubnetsColumn.Hopcount:
					return entityData.Hopcount != _originalData.Hopcount;
				// A column value outside the five mapped columns is reported as unchanged.
				default: 
					return false;
			}
		}
	
		/// <summary>
		/// Checks to see if any data has changed.
		/// </summary>
		/// <returns>A Boolean indicating whether any data has been changed.</returns>
		/// <remarks>
		/// Equivalent to doing an "or" test on the result of <see cref="IsPropertyChanged"/> for each column.
		/// </remarks>
		public bool HasDataChanged()
		{
			return false
			|| entityData.PrimKey != _originalData.PrimKey
			|| entityData.AddressInt != _originalData.AddressInt
			|| entityData.Address != _originalData.Address
			|| entityData.Mask != _originalData.Mask
			|| entityData.Hopcount != _originalData.Hopcount
			;
		}

		#endregion
		#region Copy Methods

		/// <summary>
		/// Returns a copy of the this instance.
		/// </summary>
		/// <remarks>
		/// The returned <see cref="IPSubnets"/> instance has its changes accepted.
		/// Properties that are not columns, e.g. EntityTrackingKey, are not copied.
		/// </remarks>
		public virtual IPSubnets Copy()
		{
			IPSubnets copy = new IPSubnets();		
			copy.PrimKey = this.PrimKey;
			copy.AddressInt = this.AddressInt;
			copy.Address = this.Address;
			copy.Mask = this.Mask;
			copy.Hopcount = this.Hopcount;
			// Accepting changes on the copy sets its snapshot to the copied values, so the copy
			// reports no changed columns even though its setters ran.
			copy.AcceptChanges();
			return copy;
		}

		/// <summary>
		/// Performs the same function as the Copy() method.
		/// </summary>
		/// <returns>Returns a copy of the <see cref="IPSubnets"/> object.</returns>
		public object Clone()
		{
			return this.Copy();
		}

		/// <summary>
		/// This method simply calls the Clone method and casts it to an object.
		/// </summary>
		public static object MakeCopyOf(object x)
		{
			if (x is ICloneable)
			{
				return ((ICloneable)x).Clone();
			}
			else
			{			
				throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");
			}
		}

		/// <summary>
		/// Returns a deep copy of the this instance.
		/// </summary>
		public virtual IPSubnets DeepCopy()
		{
			return EntityHelper.Clone<IPSubnets>(this as IPSubnets);
		}

		#endregion
		
		#region Comparison

		/// <summary>
		/// Returns a value indicating whether settings are equal for all properties of a given <see cref="IPSubnets"/> object.
		/// </summary>
		/// <returns>
		/// This method returns a Boolean value indicating whether property value settings are equal for all properties of the given objects.
		/// </returns>
		public virtual bool CompareSettings(IPSubnetsBase toObject)
		{
			// A null argument returns false here, whereas the static Equals returns true when both
			// sides are null.
			if (toObject == null)
				return false;
			
			return Equals( this, toObject );
		}

		/// <summary>
		/// Returns a value indicating whether settings are equal for all properties of the given objects.
		/// </summary>
		public static bool Equals(IPSubnetsBase Object1, IPSubnetsBase Object2)
		{
			bool equal;
			
			// both are null..
			if ((Object1 == null) && (Object2 == null))
				return true;
			
			// or exclusively one is null..
			if ((Object1 == null) ^ (Object2 == null))
				return false;
			
			equal = true;
			
			// Every column is checked with no early exit; the result is the same as stopping at
			// the first mismatch.
			if (Object1.PrimKey != Object2.PrimKey)
				equal = false;
			if (Object1.AddressInt != Object2.AddressInt)
				equal = false;
			if (Object1.Address != Object2.Address)
				equal = false;
			if (Object1.Mask != Object2.Mask)
				equal = false;
			if (Object1.Hopcount != Object2.Hopcount)
				equal = false;
			return equal;	
		}
		
		/// <summary>
		/// Compares the current instance with another object of the same type; not supported.
		/// </summary>
		public virtual int CompareTo(object obj)
		{
			throw new NotImplementedException();
		}

		#endregion
		
		#region IComponent Members

		/// <summary>
		/// <b>This property is not used in the DAL.</b>
		/// </summary>
		[XmlIgnore, SoapIgnore, Browsable(false)]
		public System.ComponentModel.ISite Site
		{
			get { return _site; }
			set { _site = value; }
		}
		#endregion
		#region IDisposable Members

		[field:NonSerialized()]
		public event EventHandler Disposed;		
		/// <summary>
		/// Releases allocated resources.
		/// </summary>
		public void Dispose()
		{			
			// do not remove this...
			parentCollection = null;

			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Releases allocated resources.
		/// </summary>
		/// <param name="disposing">If true, is explicitly disposing.</param>
		protected virtual void Dispose(bool disposing)
		{
			if ( disposing )
			{
				//
				// call event
				//
				EventHandler handler = Disposed;
				if( handler != null )
				{
					handler( this, EventArgs.Empty );
				}
			}
		}
		#endregion

		#region IEntityId Members

		#region EntityId Property

		/// <summary>
		/// Gets/Sets the object that uniquely identifies this <see cref="IPSubnetsBase"/> instance.
		/// </summary>
		[XmlIgnore]
		public IPSubnetsKey EntityId
		{
			get
			{
				// The key is created lazily from the entity's current PrimKey and bound back to
				// this entity, so key and entity share one PrimKey.
				if ( _entityId == null )
					_entityId = new IPSubnetsKey(this);
				return _entityId;
			}
			set
			{	
				// An assigned key is bound to this entity, so later PrimKey writes through the key
				// reach this entity.
				if (value != null)
					value.Entity = this;
			
				_entityId = value;
			}
		}
		
		#endregion

		#endregion

		#region IEntityTrackingKey Members

		/// <summary>
		/// Used for internal DAL Tracking Purposes.
		/// </summary>
		[XmlIgnore]
		public override string EntityTrackingKey
		{
			get	
			{
				if (this.entityTrackingKey == null)
				{
					// The key is built once from PrimKey, for example "IPSubnets" + 42 gives
					// "IPSubnets42"; it is cached, so a later PrimKey change does not alter it.
					this.entityTrackingKey = "IPSubnets" + this.PrimKey;
				}
					
				return entityTrackingKey;
			}
			set	
			{ 
				// A null value is ignored, so the key cannot be cleared through this setter.
				if (value != null)
				{
					entityTrackingKey = value;
				}
			}
		}
		#endregion
	
		#region Static

		/// <summary>
		/// Converts the value of this instance to its equivalent string representation.
		/// </summary>
		/// <returns>The string representation of the current <see cref="IPSubnets"/> object.</returns>
		public override string ToString()
		{
			// The invariant culture keeps the numbers culture-independent; index 6 puts the
			// runtime type name first and index 5 ends each line, for example "- Hopcount: 3"
			// followed by a newline.
			return string.Format(System.Globalization.CultureInfo.InvariantCulture, 
			                     @"{6}{5}- PrimKey: {0}{5}- AddressInt: {1}{5}- Address: {2}{5}- Mask: {3}{5}- Hopcount: {4}{5}", 
			                     this.PrimKey,
			                     this.AddressInt,
			                     this.Address,
			                     this.Mask,
			                     this.Hopcount, Environment.NewLine, this.GetType());
		}
		#endregion

		#region Data/Validation

		/// <summary>
		/// Add validation rules for this entity.
		/// </summary>
		protected override void AddValidationRules()
		{
			// Address and Mask must be non-null and at most 16 characters, the same length
			// declared on their DataObjectField attributes.
			ValidationRules.AddRule(CommonRules.NotNull,
				"Address");
				
			ValidationRules.AddRule(CommonRules.StringMaxLength,
				new CommonRules.MaxLengthRuleArgs("Address", 16));

			ValidationRules.AddRule(CommonRules.NotNull,
				"Mask");
				
			ValidationRules.AddRule(CommonRules.StringMaxLength,
				new CommonRules.MaxLengthRuleArgs("Mask", 16));

		}
		#endregion
		
		#region  IPSubnetsEntityData class 
		/// <summary>
		/// This class represents the base entity data structure that is contained within the <see cref="IPSubnets"/>
		/// class.
		/// </summary>
		[Serializable, EditorBrowsable( EditorBrowsableState.Never )]
		protected internal class IPSubnetsEntityData : ICloneable
		{		
			/// <summary>
			/// This member represents the _data.PrimKey: CWW.SubNets.Key.
			/// </summary>
			public System.Int32 PrimKey;
			
			/// <summary>
			/// This member represents the _data.AddressInt: CWW.SubNets.AddressInt.
			/// </summary>
			public System.Int64 AddressInt;
			
			/// <summary>
			/// This member represents the _data.Address: CWW.SubNets.Address.
			/// </summary>
			public System.String Address = String.Empty;
			
			/// <summary>
			/// This member represents the _data.Mask: CWW.SubNets.Mask.
			/// </summary>
			public System.String Mask = String.Empty;
			
			/// <summary>
			/// This member represents the _data.Hopcount: CWW.SubNets.Hopcount.
			/// </summary>
			public System.Int32 Hopcount;
			
			/// <summary>
			/// The clone method.
			/// </summary>
			/// <returns>The cloned data.</returns>
			public object Clone()
			{
				// The fields are copied one by one; strings are immutable, so this copy is enough
				// for a snapshot.
				IPSubnetsEntityData _tmp = new IPSubnetsEntityData();			
				_tmp.PrimKey = this.PrimKey;
				_tmp.AddressInt = this.AddressInt;
				_tmp.Address = this.Address;
				_tmp.Mask = this.Mask;
				_tmp.Hopcount = this.Hopcount;
				return _tmp;
			}
		}
		#endregion
	}
	
	#region IPSubnetsComparer
	
	/// <summary>
	/// Compares <see cref="IPSubnets"/> entities by a selected column.
	/// </summary>
	public class IPSubnetsComparer : System.Collections.Generic.IComparer<IPSubnets>
	{
		IPSubnetsColumn whichComparison;

		/// <summary>
		/// Initializes a new instance of the <see cref="IPSubnetsComparer"/> class.
		/// </summary>
		public IPSubnetsComparer() : base(){ whichComparison = (IPSubnetsColumn)Enum.GetValues(typeof(IPSubnetsColumn)).GetValue(0); }
		/// <summary>
		/// Initializes a new instance of the <see cref="IPSubnetsComparer"/> class.
		/// </summary>
		public IPSubnetsComparer(IPSubnetsColumn column)
		{
			whichComparison = column;
		}
		/// <summary>
		/// Determines whether the specified objects are equal.
		/// </summary>
		/// <returns>true if the specified objects are equal; otherwise, false.</returns>
		public bool CompareSettings(IPSubnets a, IPSubnets b)
		{
			return (Compare(a, b) == 0);
		}
		/// <summary>
		/// Returns a hash code for this instance.
		/// </summary>
		/// <returns>A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table.</returns>
		public int CompareSettings(IPSubnets entity)
		{
			// Despite the name, this returns the entity's hash code and compares nothing.
			return entity.GetHashCode();
		}
		/// <summary>
		/// Compares two Objects and returns a value indicating whether one is less than, equal to, or greater than the other.
		/// </summary>
		/// <returns>Value Condition Less than zero<c>a</c> is less than <c>b</c>. Zero<c>a</c> equals <c>b</c>. Greater than zero<c>a</c> is greater than <c>b</c>.</returns>
		public int Compare(IPSubnets a, IPSubnets b)
		{
			// The column enum's name is passed as the property name, so the enum member names must
			// match the property names.
			EntityPropertyComparer pc = new EntityPropertyComparer(whichComparison.ToString());
			return pc.Compare(a, b);
		}
		
		/// <summary>
		/// Gets/Sets the column comparison.
		/// </summary>
		public IPSubnetsColumn WhichComparison
		{
			get {return whichComparison;}
			set {whichComparison = value;}
		}

	}
	
	#endregion

	#region IPSubnetsKey Class

	/// <summary>
	/// Represents the unique key for an instance of the <see cref="Obrefen.CWW.DiscoveryDb.Entities.IPSubnets"/> class. 
	/// </summary>
	[Serializable, CLSCompliant(true)]
	public class IPSubnetsKey : EntityKeyBase
	{
		private System.Int32 primKey;
	
	#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="IPSubnetsKey"/> class.
		/// </summary>
		public IPSubnetsKey() : base (){}
		/// <summary>
		/// Initializes a new instance of the <see cref="IPSubnetsKey"/> class.
		/// </summary>
		public IPSubnetsKey(IPSubnetsBase entity)
		{
			this.Entity = entity;
			if ( entity != null )
				primKey = entity.PrimKey;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="IPSubnetsKey"/> class.
		/// </summary>
		public IPSubnetsKey(System.Int32 primKey)
		{
			this.primKey = primKey;
		}

	#endregion Constructors

	#region Properties

		/// <summary>
		/// Gets/Sets the 
		///<br>
		///CWW.SubNets.Key
		///</br>
		/// </summary>
		public System.Int32 PrimKey
		{
			get {return primKey;}
			set
			{
				// Apply Change to Entity
				if (this.Entity != null)
				{
					this.Entity.PrimKey = value;
				}
				// Apply Change to Key
				primKey = value;
			}
		}
		
	#endregion Properties

		#region ILoadData Members
			#region Load

		/// <summary>
		/// This method loads values from the specified IDictionary into the key's properties.
		/// </summary>
		/// <param name="values">IDictionary that contains the values to be loaded.</param>
		/// <exception cref="System.ArgumentException">If values contains invalid objects.</exception>
		/// <exception cref="InvalidCastException">If values contains invalid data types.</exception> 
		/// <exception cref="System.OverflowException">If values contains out of range values.</exception> 
		public override void Load(IDictionary values)
		{
			if (values != null)
			{
				// A missing or null "PrimKey" entry loads as 0; other values are converted and may
				// throw on a wrong type or an out-of-range value.
				PrimKey = values["PrimKey"] != null ? (System.Int32) EntityUtil.ChangeType(values["PrimKey"], typeof (System.Int32)) : 0;
			}
		}
			#endregion
			#region ToDictionary
		/// <summary>
		/// This method returns an IDictionary of name to value pairs for the data in this key.
		/// </summary>
		/// <returns>An IDictionary of name to value pairs for the data in this key. This method does not return null.</returns>
        public override IDictionary ToDictionary()
        {
            Hashtable values = new Hashtable();
            values.Add("PrimKey", PrimKey);
            return values;
        }
			#endregion
		#endregion

		#region IEntityKey Members

		#region Entity Property

		/// <summary>
		/// Gets/Sets the <see cref="IPSubnetsBase"/> referred to by this key.
		/// </summary>
		public IPSubnetsBase Entity
		{
			get { return _entity; }
			set { _entity = value; }
		}
		private IPSubnetsBase _entity;

		#endregion

		#endregion

		#region Overridden Methods
		/// <summary>
		/// Returns the string representation of the specified name/value pairs for this composite key.
		/// </summary>
		/// <returns>The string representation of the specified name/value pairs for this composite key.</returns>
		public override string ToString()
		{
			// Gives one "PrimKey: value" line followed by a newline, for example "PrimKey: 42".
			return string.Format("{1}: {0}{2}", 
				primKey,
				"PrimKey", System.Environment.NewLine);
		}
		#endregion
	}		

	#endregion	


}
