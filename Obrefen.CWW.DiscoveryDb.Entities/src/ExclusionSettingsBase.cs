using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections.Generic;
using System.Globalization;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml.XPath;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Entities.Validation;

namespace Obrefen.CWW.DiscoveryDb.Entities
{	
	/// <summary>
	/// This class is the Base class for <see cref="ExclusionSettings"/> class.
	/// </summary>	
	/// <remarks>
	/// This is a Abstract class. The derived class <see cref="ExclusionSettings"/> is the final entity class. 
	/// Use <see cref="ExclusionSettings"/> class to access the data.
	///	This class deals with the data coming from the database;
	///	it is responsible for representing the record from the ExclusionSettings table with in the application domain.
	/// </remarks>	
	/// <seealso cref="ExclusionSettings"/>
	/// <seealso cref="ExclusionSettingsKey"/>	
	[Serializable, DataObject, CLSCompliant(true)]
	public abstract class ExclusionSettingsBase : EntityBase, IEntityId<ExclusionSettingsKey>, IEntity, System.ICloneable, System.ComponentModel.IEditableObject, System.ComponentModel.IComponent, System.IDisposable, System.ComponentModel.INotifyPropertyChanged
	{
		#region Variable Declarations
		/// <summary>
		/// Hold the inner data of the entity.
		/// </summary>
		private ExclusionSettingsEntityData entityData;
		/// <summary>
		/// Hold the original data of the entity, as loaded from the database.
		/// </summary>
		private ExclusionSettingsEntityData _originalData;
		
		/// <summary>
		/// Hold the backup data of the entity.
		/// </summary>
		private ExclusionSettingsEntityData backupData;

		/// <summary>
		/// Holds the value of the entityTrackingKey variable.
		/// </summary>
		private string entityTrackingKey;

		/// <summary>
		/// Represents the parent collection this entity belongs to.
		/// </summary>
		[NonSerialized]
		private TList<ExclusionSettings> parentCollection;
		
		/// <summary>
		/// Indicates whether the entity is in transaction 
		/// </summary>
		private bool inTxn = false;		
		/// <summary>
		/// The site
		/// </summary>
		private ISite _site = null;		

		/// <summary>
		/// Holds the key of the entity.
		/// </summary>
		private ExclusionSettingsKey _entityId;
		
		#endregion 
		
		#region Constructors
		/// <summary>
		///	Initializes a new instance of the ExclusionSettingsBase class.
		/// </summary>
		public ExclusionSettingsBase()
		{

			// The data record starts with its field defaults, so StartAddrInt is a zero-length
			// array, the strings are empty and IPv6Prefix is -1 until a setter runs.
			this.entityData = new ExclusionSettingsEntityData();
			// No BeginEdit is open yet; backupData is only set while inTxn is true.
			backupData = null;

		}
		
		/// <summary>
		///	Initializes a new instance of the ExclusionSettingsBase class.
		///	</summary>
		///	<param name="exclusionSettingsExcludeType"></param>
		///	<param name="exclusionSettingsStartAddrInt"></param>
		///	<param name="exclusionSettingsStartAddr"></param>
		///	<param name="exclusionSettingsEndAddr"></param>
		///	<param name="exclusionSettingsMask"></param>
		///	<param name="exclusionSettingsDnsName"></param>
		///	<param name="exclusionSettingsComment"></param>
		///	<param name="exclusionSettingsIPv6Prefix"></param>
		public ExclusionSettingsBase(System.Int32 exclusionSettingsExcludeType, System.Byte[] exclusionSettingsStartAddrInt, System.String exclusionSettingsStartAddr, System.String exclusionSettingsEndAddr, System.String exclusionSettingsMask, System.String exclusionSettingsDnsName, System.String exclusionSettingsComment, System.Int32 exclusionSettingsIPv6Prefix)
		{
			this.entityData = new ExclusionSettingsEntityData();
			backupData = null;

			// Each value goes through its property setter, so every change raises ColumnChanging
			// and ColumnChanged and can stop entity tracking. An argument equal to the default is
			// skipped, because each setter returns early when nothing changes.
			this.ExcludeType = exclusionSettingsExcludeType;
			this.StartAddrInt = exclusionSettingsStartAddrInt;
			this.StartAddr = exclusionSettingsStartAddr;
			this.EndAddr = exclusionSettingsEndAddr;
			this.Mask = exclusionSettingsMask;
			this.DnsName = exclusionSettingsDnsName;
			this.Comment = exclusionSettingsComment;
			this.IPv6Prefix = exclusionSettingsIPv6Prefix;				
		}
		
		/// <summary>
		///	Create a new <see cref="ExclusionSettings"/> object.
		///	</summary>		
		///	<param name="exclusionSettingsExcludeType"></param>		
		///	<param name="exclusionSettingsStartAddrInt"></param>		
		///	<param name="exclusionSettingsStartAddr"></param>		
		///	<param name="exclusionSettingsEndAddr"></param>		
		///	<param name="exclusionSettingsMask"></param>		
		///	<param name="exclusionSettingsDnsName"></param>		
		///	<param name="exclusionSettingsComment"></param>		
		///	<param name="exclusionSettingsIPv6Prefix"></param>
		public static ExclusionSettings CreateExclusionSettings(System.Int32 exclusionSettingsExcludeType, System.Byte[] exclusionSettingsStartAddrInt, System.String exclusionSettingsStartAddr, System.String exclusionSettingsEndAddr, System.String exclusionSettingsMask, System.String exclusionSettingsDnsName, System.String exclusionSettingsComment, System.Int32 exclusionSettingsIPv6Prefix)
		{
			// The values go through the public setters, so the new entity gets the same change
			// events and state handling as an edit from a binding.
			ExclusionSettings newExclusionSettings = new ExclusionSettings();
			
			newExclusionSettings.ExcludeType = exclusionSettingsExcludeType;

			newExclusionSettings.StartAddrInt = exclusionSettingsStartAddrInt;

			newExclusionSettings.StartAddr = exclusionSettingsStartAddr;

			newExclusionSettings.EndAddr = exclusionSettingsEndAddr;

			newExclusionSettings.Mask = exclusionSettingsMask;

			newExclusionSettings.DnsName = exclusionSettingsDnsName;

			newExclusionSettings.Comment = exclusionSettingsComment;

			newExclusionSettings.IPv6Prefix = exclusionSettingsIPv6Prefix;

			return newExclusionSettings;			
		}

		#endregion
	
		#region properties

		#region Events
		
		/// <summary>
		/// Fires when a Column gets Changed.
		/// </summary>
		[field: NonSerialized]
		public event ExclusionSettingsEventHandler ColumnChanging;
		
		/// <summary>
		/// Fires after a Column gets Changed.
		/// </summary>
		[field: NonSerialized]
		public event ExclusionSettingsEventHandler ColumnChanged;
		
		/// <summary>
		/// Fires when the Column is Changing.
		/// </summary>
		/// <param name="column">One of the <see cref="ExclusionSettingsColumn"/> fields.</param>
		public void OnColumnChanging(ExclusionSettingsColumn column)
		{
			this.OnColumnChanging(column, null);
		}
		
		/// <summary>
		/// Fires when the Column has Changed.
		/// </summary>
		/// <param name="column">One of the <see cref="ExclusionSettingsColumn"/> fields.</param>
		public void OnColumnChanged(ExclusionSettingsColumn column)
		{
			this.OnColumnChanged(column, null);
		}
		
		/// <summary>
		/// Fires when the Column is Changing.
		/// </summary>
		/// <param name="column">One of the <see cref="ExclusionSettingsColumn"/> fields.</param>
		/// <param name="value">value of column</param>
		public void OnColumnChanging(ExclusionSettingsColumn column, object value)
		{
			// a tracked entity that gets modified stops being tracked,
			// unless changed entities are tracked.
			if (IsEntityTracked == true && this.EntityState != EntityState.Added && !EntityManager.TrackChangedEntities)
			{
				// A tracked entity that is not Added leaves the EntityManager cache on its first
				// change, unless TrackChangedEntities is set. This runs even when entity events
				// are suppressed.
				EntityManager.StopTracking(EntityTrackingKey);
			}
			
			// With SuppressEntityEvents set, no handler runs, but the tracking step above has
			// already happened.
			if ( !SuppressEntityEvents )
			{
				// Copying the delegate to a local means a handler that unsubscribes on another
				// thread cannot leave a null between the check and the call.
				ExclusionSettingsEventHandler handler = this.ColumnChanging;
				if (handler != null)
					handler(this, new ExclusionSettingsEventArgs(column, value));
			}
		}

		/// <summary>
		/// Fires when the Column has Changed.
		/// </summary>
		/// <param name="column">One of the <see cref="ExclusionSettingsColumn"/> fields.</param>
		/// <param name="value">value of column</param>
		public new void OnColumnChanged(ExclusionSettingsColumn column, object value)
		{
			if ( !SuppressEntityEvents )
			{
				ExclusionSettingsEventHandler handler = this.ColumnChanged;
				if (handler != null)
					handler(this, new ExclusionSettingsEventArgs(column, value));
				// The parent collection hears about the change only after the ColumnChanged
				// handlers have run, and only when events are not suppressed.
				OnEntityChanged();
			}
		}
		#endregion
		
		#region Data Properties

		/// <summary>
		///		Gets or sets the PrimKey property. 
		/// </summary>
		/// <value>This type is int.</value>
		[ReadOnly(false), Description("")]
		[Bindable(true), DataObjectField(true, true, false)]		
		public virtual int PrimKey
		{
			get 
			{
				return entityData.PrimKey;
			}

			set 
			{
				// Returning here means that setting the same value raises no events and leaves
				// EntityState as it is.
				if (entityData.PrimKey == value)
					return;

				// The changing event carries the old value. The changed event further down carries
				// the new one.
				this.OnColumnChanging(ExclusionSettingsColumn.PrimKey, entityData.PrimKey);
				entityData.PrimKey = value;
				// The cached key is kept in step with the record. Reading EntityId creates the key
				// if none exists. The key's own PrimKey setter writes back to this property, and
				// the equality check above is what stops that from recursing.
				this.EntityId.PrimKey = value;
				
				// Indicate that this entity has been changed and should be updated
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				
				this.OnColumnChanged(ExclusionSettingsColumn.PrimKey, entityData.PrimKey);
				OnPropertyChanged("PrimKey");
			}
		}		
		
		/// <summary>
		///		Gets or sets the ExcludeType property. 
		/// </summary>
		/// <value>This type is int.</value>
		[Description("")]
		[Bindable(true), DataObjectField(false, false, false)]		
		public virtual int ExcludeType
		{
			get 
			{
				return entityData.ExcludeType;
			}

			set 
			{
				if (entityData.ExcludeType == value)
					return;

				this.OnColumnChanging(ExclusionSettingsColumn.ExcludeType, entityData.ExcludeType);
				entityData.ExcludeType = value;
				
				// Indicate that this entity has been changed and should be updated
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				
				this.OnColumnChanged(ExclusionSettingsColumn.ExcludeType, entityData.ExcludeType);
				OnPropertyChanged("ExcludeType");
			}
		}		
		
		/// <summary>
		///		Gets or sets the StartAddrInt property. 
		/// </summary>
		/// <value>This type is varbinary(10).</value>
		[Description("")]
		[Bindable(true), DataObjectField(false, false, false)]		
		public virtual byte[] StartAddrInt
		{
			get 
			{
				return entityData.StartAddrInt;
			}

			set 
			{
				// byte[] is compared by reference, so a new array with the same bytes still counts
				// as a change and raises events.
				if (entityData.StartAddrInt == value)
					return;

				this.OnColumnChanging(ExclusionSettingsColumn.StartAddrInt, entityData.StartAddrInt);
				entityData.StartAddrInt = value;
				
				// Indicate that this entity has been changed and should be updated
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				
				this.OnColumnChanged(ExclusionSettingsColumn.StartAddrInt, entityData.StartAddrInt);
				OnPropertyChanged("StartAddrInt");
			}
		}		
		
		/// <summary>
		///		Gets or sets the StartAddr property. 
		/// </summary>
		/// <value>This type is nvarchar(39).</value>
		[Description("")]
		[Bindable(true), DataObjectField(false, false, false, 39)]		
		public virtual string StartAddr
		{
			get 
			{
				return entityData.StartAddr;
			}

			set 
			{
				if (entityData.StartAddr == value)
					return;

				this.OnColumnChanging(ExclusionSettingsColumn.StartAddr, entityData.StartAddr);
				entityData.StartAddr = value;
				
				// Indicate that this entity has been changed and should be updated
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				
				this.OnColumnChanged(ExclusionSettingsColumn.StartAddr, entityData.StartAddr);
				OnPropertyChanged("StartAddr");
			}
		}		
		
		/// <summary>
		///		Gets or sets the EndAddr property. 
		/// </summary>
		/// <value>This type is nvarchar(39).</value>
		[Description("")]
		[Bindable(true), DataObjectField(false, false, false, 39)]		
		public virtual string EndAddr
		{
			get 
			{
				return entityData.EndAddr;
			}

			set 
			{
				if (entityData.EndAddr == value)
					return;

				this.OnColumnChanging(ExclusionSettingsColumn.EndAddr, entityData.EndAddr);
				entityData.EndAddr = value;
				
				// Indicate that this entity has been changed and should be updated
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				
				this.OnColumnChanged(ExclusionSettingsColumn.EndAddr, entityData.EndAddr);
				OnPropertyChanged("EndAddr");
			}
		}		
		
		/// <summary>
		///		Gets or sets the Mask property. 
		/// </summary>
		/// <value>This type is nvarchar(15).</value>
		[Description("")]
		[Bindable(true), DataObjectField(false, false, false, 15)]		
		public virtual string Mask
		{
			get 
			{
				return entityData.Mask;
			}

			set 
			{
				if (entityData.Mask == value)
					return;

				this.OnColumnChanging(ExclusionSettingsColumn.Mask, entityData.Mask);
				entityData.Mask = value;
				
				// Indicate that this entity has been changed and should be updated
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				
				this.OnColumnChanged(ExclusionSettingsColumn.Mask, entityData.Mask);
				OnPropertyChanged("Mask");
			}
		}		
		
		/// <summary>
		///		Gets or sets the DnsName property. 
		/// </summary>
		/// <value>This type is nvarchar(255).</value>
		[Description("")]
		[Bindable(true), DataObjectField(false, false, false, 255)]		
		public virtual string DnsName
		{
			get 
			{
				return entityData.DnsName;
			}

			set 
			{
				if (entityData.DnsName == value)
					return;

				this.OnColumnChanging(ExclusionSettingsColumn.DnsName, entityData.DnsName);
				entityData.DnsName = value;
				
				// Indicate that this entity has been changed and should be updated
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				
				this.OnColumnChanged(ExclusionSettingsColumn.DnsName, entityData.DnsName);
				OnPropertyChanged("DnsName");
			}
		}		
		
		/// <summary>
		///		Gets or sets the Comment property. 
		/// </summary>
		/// <value>This type is nvarchar(255).</value>
		[Description("")]
		[Bindable(true), DataObjectField(false, false, false, 255)]		
		public virtual string Comment
		{
			get 
			{
				return entityData.Comment;
			}

			set 
			{
				if (entityData.Comment == value)
					return;

				this.OnColumnChanging(ExclusionSettingsColumn.Comment, entityData.Comment);
				entityData.Comment = value;
				
				// Indicate that this entity has been changed and should be updated
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				
				this.OnColumnChanged(ExclusionSettingsColumn.Comment, entityData.Comment);
				OnPropertyChanged("Comment");
			}
		}		
		
		/// <summary>
		///		Gets or sets the IPv6Prefix property. 
		/// </summary>
		/// <value>This type is int.</value>
		[Description("")]
		[Bindable(true), DataObjectField(false, false, false)]		
		public virtual int IPv6Prefix
		{
			get 
			{
				return entityData.IPv6Prefix;
			}

			set 
			{
				if (entityData.IPv6Prefix == value)
					return;

				this.OnColumnChanging(ExclusionSettingsColumn.IPv6Prefix, entityData.IPv6Prefix);
				entityData.IPv6Prefix = value;
				
				// Indicate that this entity has been changed and should be updated
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				
				this.OnColumnChanged(ExclusionSettingsColumn.IPv6Prefix, entityData.IPv6Prefix);
				OnPropertyChanged("IPv6Prefix");
			}
		}
		#endregion
		
		#region Source Based Properties

		#region Derived Properties
		
		/// <summary>
		/// Represents the name of table for this entity.
		/// </summary>
		[Browsable(false)]		
		[XmlIgnore]	
		public override string EntityTableName 
		{
			get { return "ExclusionSettings"; }
		}
		
		/// <summary>
		/// Represents collection of column names for this entity.
		/// </summary>
		[Browsable(false)]				
		[XmlIgnore]			
		public override string[] TableColumns 
		{
			get 
			{
				// The names follow the order of the columns in the ExclusionSettings table. A new
				// array is built on every read, so callers may change the one they get.
				return new string[] 
				{
					"PrimKey",
					"ExcludeType",
					"StartAddrInt",
					"StartAddr",
					"EndAddr",
					"Mask",
					"DnsName",
					"Comment",
					"IPv6Prefix"};
			}
		}

		#endregion
		
		#endregion
		
		#region ICloneable Members
		
		#region CancelAddNew event
		/// <summary>
		/// Delegate declaration.
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, System.EventArgs e);
		
		/// <summary>
		/// Event declaration.
		/// </summary>
		[field: NonSerialized]
		public event CancelAddNewEventHandler CancelAddNew;
		
		// Raise the event.
		public void OnCancelAddNew()
		{
			if ( !SuppressEntityEvents )
			{
				CancelAddNewEventHandler handler = this.CancelAddNew;
				if (handler != null)
					handler(this, System.EventArgs.Empty);
			}
		}

		#endregion // CancelAddNew event

		#region IEditableObject Members
		/// <summary>
		/// Begin an edit on an object. 
		///	</summary>
		void System.ComponentModel.IEditableObject.BeginEdit()
		{
			// A nested BeginEdit is ignored, so the first snapshot is kept until EndEdit or
			// CancelEdit runs.
			if (!inTxn)
			{
				// The snapshot is shallow. StartAddrInt shares its array with the live data, so a
				// change made inside that array is not undone by CancelEdit.
				this.backupData = this.entityData.Clone() as ExclusionSettingsEntityData;
				inTxn = true; 
			}
		}

		/// <summary>
		/// Discards changes since the last BeginEdit call. 
		/// </summary>
		void System.ComponentModel.IEditableObject.CancelEdit()
		{
			if (this.inTxn)
			{
				// The snapshot is put back directly, without the property setters, so no column
				// events fire and EntityState is not reset.
				this.entityData = this.backupData;
				backupData = null;
				inTxn = false;
				
				// A row added through a binding and then cancelled is taken out of its parent
				// collection. This matches the IBindingList AddNew and CancelNew pattern.
				if(this.bindingIsNew && this.parentCollection != null)
				{
					this.parentCollection.Remove((ExclusionSettings) this);				
				} 
			}
		}

		/// <summary>
		/// Pushes changes since the last BeginEdit or IBindingList.AddNew call into the underlying object.
		/// </summary>
		void System.ComponentModel.IEditableObject.EndEdit()
		{
			if (inTxn) 
			{
				backupData = null;
				
				// They've already been accepted, but this resets the dirty Changed flags
				if (IsDirty)
				{
					// If new then leave in added state
					if (this.bindingIsNew)
					{
						// A row that was newly bound and then edited stays Added, so it is later
						// inserted and not updated.
						this.EntityState = EntityState.Added;
						bindingIsNew = false;
					}
					else if (this.EntityState == EntityState.Unchanged)
					{
						this.EntityState = EntityState.Changed;
					}								
				}
				
				// bindingIsNew is cleared on every EndEdit, whether or not the row was dirty.
				bindingIsNew = false;
				inTxn = false;
			}

		}
		#endregion // IEditableObject Members
				
		#endregion
		
		#region ICloneable Members
		
		
		/// <summary>
		/// Parent collection
		/// </summary>
		[XmlIgnore]
		[Browsable(false)]
		public override object ParentCollection
		{	
			set 
			{
				this.parentCollection = (value as TList<ExclusionSettings>);
			}
			
			get 
			{
				return this.parentCollection; 
			}	
		}
		
		private void OnEntityChanged()
		{
		    if (!SuppressEntityEvents)
		    {
		        // While a BeginEdit is open, the parent collection is not told about each change.
		        if ( !inTxn && parentCollection != null)
				{
		            parentCollection.EntityChanged(this as ExclusionSettings);
				}				
		    }
		}
		
		#endregion
		
		#region Add, Remove, Validate Validation Rules

		/// <summary>
		///A simple method that illustrates how to add simple business rules to your
		///business entities that rely on nothing more than a column value contained
		///within the entity. For more complex rules, you should encapsulate any
		///dependencies and validation behavior as part of the column Value type.
		///</summary>
		protected override void AddValidationRules()
		{
			ValidationRules.AddRule(CommonRules.NotNull, "StartAddrInt");
			ValidationRules.AddRule(CommonRules.NotNull, "StartAddr");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("StartAddr", 39));
			ValidationRules.AddRule(CommonRules.NotNull, "EndAddr");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("EndAddr", 39));
			ValidationRules.AddRule(CommonRules.NotNull, "Mask");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Mask", 15));
			ValidationRules.AddRule(CommonRules.NotNull, "DnsName");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("DnsName", 255));
			ValidationRules.AddRule(CommonRules.NotNull, "Comment");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Comment", 255));

		}
		
		#endregion
		
		#region Change History Methods
		/// <summary>
		///	The CancelChanges method rejects all the changes and revert back to original state.  
		/// </summary>
		public override void CancelChanges()
		{
			IEditableObject obj = this;
			obj.CancelEdit();
			// CancelEdit may have restored the backup first, but the original data then replaces
			// it. If AcceptChanges has never run, there is no original data and the current data is kept.
			if (_originalData != null)
			{
				this.entityData = null;
				this.entityData = _originalData.Clone() as ExclusionSettingsEntityData;
			}
		}
		
		/// <summary>
		///	The AcceptChanges method commits all the changes.  
		/// </summary>
		public override void AcceptChanges()
		{
			base.AcceptChanges();
			_originalData = null;
			// This is the baseline that IsPropertyChanged and HasDataChanged compare against.
			// Those methods throw if AcceptChanges has never been called.
			_originalData = this.entityData.Clone() as ExclusionSettingsEntityData;
		}

		/// <summary>
		///	Determine if the column property has changed.  
		/// </summary>
		///	<param name="column">One of the <see cref="ExclusionSettingsColumn"/> property.</param>
		/// <returns>Whether the column is changed.</returns>
		public bool IsPropertyChanged(ExclusionSettingsColumn column)
		{
			switch(column)
			{
				case ExclusionSettingsColumn.PrimKey: 
					return (this.entityData.PrimKey != this._originalData.PrimKey); 
				case ExclusionSettingsColumn.ExcludeType: 
					return (this.entityData.ExcludeType != this._originalData.ExcludeType); 
				case ExclusionSettingsColumn.StartAddrInt: 
					// This compares the two arrays by reference. The data Clone shares the array,
					// so this is only true when a different array has been assigned.
					return (this.entityData.StartAddrInt != this._originalData.StartAddrInt); 
				case ExclusionSettingsColumn.StartAddr: 
					return (this.entityData.StartAddr != this._originalData.StartAddr); 
				case ExclusionSettingsColumn.EndAddr: 
					return (this.entityData.EndAddr != this._originalData.EndAddr); 
				case ExclusionSettingsColumn.Mask: 
					return (this.entityData.Mask != this._originalData.Mask); 
				case ExclusionSettingsColumn.DnsName: 
					return (this.entityData.DnsName != this._originalData.DnsName); 
				case ExclusionSettingsColumn.Comment: 
					return (this.entityData.Comment != this._originalData.Comment); 
				case ExclusionSettingsColumn.IPv6Prefix: 
					return (this.entityData.IPv6Prefix != this._originalData.IPv6Prefix); 
				default: 
					return false; 
			}
		}
		
		/// <summary>
		///	Determine if any of the column has changed.  
		/// </summary>
		/// <returns>Returns true if any changes were made to the entity. Otherwise returns false.</returns>
		public bool HasDataChanged()
		{
		    return (
					false || (this.entityData.PrimKey != this._originalData.PrimKey)
					|| (this.entityData.ExcludeType != this._originalData.ExcludeType)
					|| (this.entityData.StartAddrInt != this._originalData.StartAddrInt)
					|| (this.entityData.StartAddr != this._originalData.StartAddr)
					|| (this.entityData.EndAddr != this._originalData.EndAddr)
					|| (this.entityData.Mask != this._originalData.Mask)
					|| (this.entityData.DnsName != this._originalData.DnsName)
					|| (this.entityData.Comment != this._originalData.Comment)
					|| (this.entityData.IPv6Prefix != this._originalData.IPv6Prefix)

				);
		}
		
		#endregion	
	
		#region ICloneable Members
		
		#region Copy Related Methods

		/// <summary>
		///		Returns a copy of the <see cref="ExclusionSettings"/> object.
		/// </summary>		
		/// <returns>A copy of the <see cref="ExclusionSettings"/> object.</returns>
		/// <remarks>
		/// <para>
		///	Returns a new instance of the Obrefen.CWW.DiscoveryDb.Entities.ExclusionSettings class with the same data.
		///	</para>
		///	<para>
		///		Unlike <see cref="DeepCopy()"/>, this method doesn't copies the referenced objects.
		///	</para>
		///	</remarks>
		///	<seealso cref="DeepCopy()"/>
		public virtual ExclusionSettings Copy()
		{
			//shallow copy
			ExclusionSettings copy = new ExclusionSettings();
			// Going through the setters leaves the copy dirty. AcceptChanges below makes the copy
			// count as unchanged, with these values as its original data.
			copy.PrimKey = this.PrimKey;
			copy.ExcludeType = this.ExcludeType;
			// The copy shares the same StartAddrInt array as this entity.
			copy.StartAddrInt = this.StartAddrInt;
			copy.StartAddr = this.StartAddr;
			copy.EndAddr = this.EndAddr;
			copy.Mask = this.Mask;
			copy.DnsName = this.DnsName;
			copy.Comment = this.Comment;
			copy.IPv6Prefix = this.IPv6Prefix;
			copy.AcceptChanges();
			return copy;
		}
		
		/// <summary>
		///     Returns a copy of the entity.
		/// </summary>		
		/// <remarks>
		/// <para>
		///	Returns a new instance of the Obrefen.CWW.DiscoveryDb.Entities.ExclusionSettings class with the same data.
		///	</para>
		///	<para>
		///		Unlike <see cref="DeepCopy()"/>, this method doesn't copies the referenced objects.
		///	</para>
		///	</remarks>
		/// <returns>A copy of the Entity.</returns>
		/// <seealso cref="DeepCopy()"/>
		public object Clone()
		{
			return this.Copy();
		}
		
		/// <summary>
		///		Returns a copy of the object that implements the <see cref="System.ICloneable"/> interface.
		///	</summary>		
		///	<param name="x"></param>
		///	<returns>A copy of the object.</returns>
		public static object MakeCopyOf(object x)
		{
			// Anything that does not implement ICloneable, including null, leads to
			// NotSupportedException.
			if (x is System.ICloneable) 
			{
				return ((System.ICloneable)(x)).Clone();
			} 
			else 
			{
				throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");
			}
		}
		
		/// <summary>
		///		Returns a Typed <see cref="ExclusionSettings"/> copy of the Entity.
		///	</summary>
		/// <remarks>
		/// <para>
		///		Calls the <see cref="EntityHelper.Clone{T}(T)"/>
		///		method. That makes a field-by-field copy. 
		///	</para>
		///	<para>
		///		This method will recursively copy all referenced objects.
		///	</para>
		///	</remarks>
		///	<returns>Returns a Typed <see cref="ExclusionSettings"/> copy of the Entity.</returns>		
		///	<seealso cref="EntityHelper.Clone{T}(T)"/>
		///	<seealso cref="MakeCopyOf(object)"/>
		///	<seealso cref="Copy()"/>
		public virtual ExclusionSettings DeepCopy()
		{
			return EntityHelper.Clone<ExclusionSettings>(this as ExclusionSettings);
		}
		#endregion	
		#endregion
		
		#region Comparison Methods
		/// <summary>
		///		Compares the current instance with another object of the same type.
		///	</summary>
		/// <param name="toObject">An object to compare with this instance.</param>
		/// <returns>Returns true if equal. Otherwise false.</returns>
		public virtual bool CompareSettings(ExclusionSettingsBase toObject)
		{
			if( toObject == null)
				return false; 
			
			// This calls the static two-argument overload declared below, not object.Equals.
			return ExclusionSettingsBase.Equals(this, toObject);
		}
		
		/// <summary>
		///	Compares two ExclusionSettingsBase objects for equality. 
		/// </summary>
		/// <param name="Object1">The ExclusionSettingsBase instance.</param>
		/// <param name="Object2">The ExclusionSettingsBase instance.</param>
		/// <returns>Returns true if both the instances are equal. Otherwise false.</returns>
		public static bool Equals(ExclusionSettingsBase Object1, ExclusionSettingsBase Object2)
		{
			// Both null, or both same instance?
			if (Object1 == null && Object2 == null)
			{
				// This is only true when both are null. Two separate instances fall through to the
				// field-by-field comparison.
				return true;
			}
			
			// Only one is null?
			if ( ( Object1 == null ) ^ ( Object2 == null ) )
			{
				return false;
			}
			
			// Every field is checked with no early exit. StartAddrInt is compared by reference, so
			// two equal byte arrays that are different objects make the entities unequal.
			bool equal = true;
			if (Object1.PrimKey != Object2.PrimKey)
			{
				equal = false;
			}	
			if (Object1.ExcludeType != Object2.ExcludeType)
			{
				equal = false;
			}	
			if (Object1.StartAddrInt != Object2.StartAddrInt)
			{
				equal = false;
			}	
			if (Object1.StartAddr != Object2.StartAddr)
			{
				equal = false;
			}	
			if (Object1.EndAddr != Object2.EndAddr)
			{
				equal = false;
			}	
			if (Object1.Mask != Object2.Mask)
			{
				equal = false;
			}	
			if (Object1.DnsName != Object2.DnsName)
			{
				equal = false;
			}	
			if (Object1.Comment != Object2.Comment)
			{
				equal = false;
			}	
			if (Object1.IPv6Prefix != Object2.IPv6Prefix)
			{
				equal = false;
			}	
			
			return equal;
		}

		#endregion
		
		
		#region System.ComponentModel.IComponent
		/// <summary>
		///	Gets or sets a value that represents the ISite. 
		/// </summary>
		/// <value>
		///	An object representing ISite. The default is null. 
		/// </value>
		[XmlIgnore]
		[SoapIgnore]
		[Browsable(false)]		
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
		
		#region Disposed event
		/// <summary>
		/// The Disposed event handler.
		/// </summary>
		[field:NonSerialized]
		public event System.EventHandler Disposed;
		
		/// <summary>
		///		Releases all resources used by the current instance. 
		/// </summary>
		public void Dispose()
		{
			// The parent link is dropped before Disposed is raised, so handlers see the entity
			// already cut off from its collection.
			this.parentCollection = null;
			this.Dispose(true); 
			GC.SuppressFinalize(this);
		}
		
		/// <summary>
		/// Releases the unmanaged resources used by the instance and optionally releases the managed resources.
		/// </summary>
		/// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				EventHandler handler = Disposed;
				if (handler != null)
					handler(this, EventArgs.Empty);
			}
		}
		#endregion // Disposed event
		
		#endregion //end of System.ComponentModel.IComponent
		
		#region IEntityId<ExclusionSettingsKey> Members

		/// <summary>
		/// The unique key used by the EntityState static collections to track changes to entities.
		/// </summary>
		[XmlIgnore]
		public ExclusionSettingsKey EntityId
		{
			get 
			{
				// The key is created lazily from the current PrimKey. After that the PrimKey
				// setter keeps it in step.
				if (_entityId == null)
					_entityId = new ExclusionSettingsKey(this);
				return _entityId; 
			}
			set 
			{
				// An assigned key is linked back to this entity, so changing its PrimKey also
				// updates the entity.
				if (value != null)
					value.Entity = this;
				_entityId = value;
			}
		}

		/// <summary>
		/// The unique key used by the EntityState static collections to track changes to entities.
		/// </summary>
		[XmlIgnore]
		public override string EntityTrackingKey
		{
			get 
			{
				// The key is built once from the PrimKey at the time of the first read and is not
				// rebuilt when PrimKey changes later. For example, PrimKey 7 gives
				// "ExclusionSettings7".
				if (entityTrackingKey == null)
					entityTrackingKey = "ExclusionSettings" + this.PrimKey.ToString(); 
			
				return entityTrackingKey; 
			}
			set 
			{ 
				// Null is ignored, so the key can never be cleared from outside.
				if (value != null)
					entityTrackingKey = value; 
			}
		}	
	
		#endregion // end of IEntityId<ExclusionSettingsKey> Members
		
		#region Source Based Code
		#region ToString
		/// <summary>
		/// Returns the current data of the ExclusionSettingsBase instance in string format.
		/// </summary>
		/// <returns>Returns the current data of the ExclusionSettingsBase instance in a string. </returns>
		public override string ToString()
		{
			// Argument {10} is the type name and {9} is the newline. StartAddrInt prints as the
			// array's type name, not its bytes.
			return string.Format(
									CultureInfo.InvariantCulture,
									"{10}" +
									"{9}- PrimKey: {0}" +
									"{9}- ExcludeType: {1}" +
									"{9}- StartAddrInt: {2}" +
									"{9}- StartAddr: {3}" +
									"{9}- EndAddr: {4}" +
									"{9}- Mask: {5}" +
									"{9}- DnsName: {6}" +
									"{9}- Comment: {7}" +
									"{9}- IPv6Prefix: {8}" +
									"{9}",
									this.PrimKey, this.ExcludeType, this.StartAddrInt, this.StartAddr, this.EndAddr, this.Mask, this.DnsName, this.Comment, this.IPv6Prefix, 
									Environment.NewLine, 
									this.GetType() ); 
		}
		#endregion
		#endregion Source Based Code

		#region Data Properties

		#region EntityData class
		/// <summary>
		/// This class holds the inner data of the ExclusionSettingsBase Entity, and is used 
		/// to make copies of the entity when necessary.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never), Serializable]
		protected internal class ExclusionSettingsEntityData : System.ICloneable
		{
		
			#region Variable Declarations
			/// <summary>
			/// Specifies the value of the PrimKey property.
			/// </summary>				
			public System.Int32 PrimKey;
			
			/// <summary>
			/// Specifies the value of the ExcludeType property.
			/// </summary>				
			public System.Int32 ExcludeType;
				
			/// <summary>
			/// Specifies the value of the StartAddrInt property.
			/// </summary>				
			public System.Byte[] StartAddrInt	= new byte[0];
				
			/// <summary>
			/// Specifies the value of the StartAddr property.
			/// </summary>				
			public System.String StartAddr = string.Empty;
				
			/// <summary>
			/// Specifies the value of the EndAddr property.
			/// </summary>				
			public System.String EndAddr = string.Empty;
			/// <summary>
			/// Specifies the value of the Mask property. This type is nvarchar(15).
			/// </summary>				
			public System.String Mask = "";				
				
			/// <summary>
			/// Specifies the value of the DnsName property.
			/// </summary>				
			public System.String DnsName = "";				
				
			/// <summary>
			/// Specifies the value of the Comment property.
			/// </summary>				
			public System.String Comment = "";				
				
			/// <summary>
			/// Specifies the value of the IPv6Prefix property.
			/// </summary>				
			public System.Int32 IPv6Prefix = -1;				
			#endregion Variable Declarations
			
			#region Clone() method
			/// <summary>
			/// Creates a new object that is a copy of the current instance.
			/// </summary>
			/// <returns>Returns A copy of the this instance.</returns>
			public object Clone()
			{
				// This is a shallow clone. The strings are immutable, but StartAddrInt is the same
				// array object.
				ExclusionSettingsEntityData _tmp = new ExclusionSettingsEntityData();
				
				_tmp.PrimKey = this.PrimKey;
				_tmp.ExcludeType = this.ExcludeType;
				_tmp.StartAddrInt = this.StartAddrInt;
				_tmp.StartAddr = this.StartAddr;
				_tmp.EndAddr = this.EndAddr;
				_tmp.Mask = this.Mask;
				_tmp.DnsName = this.DnsName;
				_tmp.Comment = this.Comment;
				_tmp.IPv6Prefix = this.IPv6Prefix;				
				return _tmp;
			}
			#endregion
		}
		#endregion	

		#endregion
	}
}
