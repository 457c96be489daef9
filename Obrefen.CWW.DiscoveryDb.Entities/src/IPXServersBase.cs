using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Xml.Serialization;
using Obrefen.CWW.DiscoveryDb.Entities.Validation;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// This class is the base class for the IPXServers class.
	/// </summary>
	[Serializable]
	[System.ComponentModel.DataObject]
	[CLSCompliant(true)]
	public abstract class IPXServersBase
		: EntityBase,
		IEntityId<IPXServersKey>,
		IEntity,
		System.ICloneable,
		System.ComponentModel.IEditableObject,
		System.ComponentModel.IComponent,
		System.IDisposable,
		System.ComponentModel.INotifyPropertyChanged
	{
	
	

		#region IPXServersEntityData class
		
		/// <summary>
		/// This class is a data structure for the <see cref="IPXServers"/> entity's private fields.
		/// </summary>
		[Serializable]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class IPXServersEntityData :
			System.ICloneable
		{
			#region Private Fields
			public int PrimKey;
			public string ServerName;
			public string IPXNetwork;
			public string IPXNetworkInternal;
			public string IPXAddress;
			public int? HopCount;
			public bool AutoAdd;
			public bool ManualAdd;
			public bool SelectedSvr;
			public bool SelectedAdd;
			#endregion
			
			/// <summary>
			/// Copies field by field. Strings are immutable and the other fields are value types,
			/// so the copy shares nothing that can change.
			/// </summary>
			public object Clone()
			{
				IPXServersEntityData _tmp = new IPXServersEntityData();
				_tmp.PrimKey = PrimKey;
				_tmp.ServerName = ServerName;
				_tmp.IPXNetwork = IPXNetwork;
				_tmp.IPXNetworkInternal = IPXNetworkInternal;
				_tmp.IPXAddress = IPXAddress;
				_tmp.HopCount = HopCount;
				_tmp.AutoAdd = AutoAdd;
				_tmp.ManualAdd = ManualAdd;
				_tmp.SelectedSvr = SelectedSvr;
				_tmp.SelectedAdd = SelectedAdd;
				return _tmp;
			}
		}
		#endregion
	
		#region Variable Declarations
		/// <summary>
		/// entityData always starts non-null. _originalData stays null until AcceptChanges runs,
		/// and backupData is non-null only while an edit is open.
		/// </summary>
		private IPXServersEntityData entityData = new IPXServersEntityData();
		private IPXServersEntityData _originalData;
		private IPXServersEntityData backupData = null;

		/// <summary>
		/// Protected field used to track the unique identifier of the <see cref="IPXServers"/> object.
		/// </summary>
		private string entityTrackingKey;
		
		/// <summary>
		/// Used to track the parent <see cref="TList{T}"/> object.
		/// </summary>
		[NonSerialized]
		private TList<IPXServers> parentCollection;
		
		/// <summary>
		/// Internal property used to track the state of the current transaction.
		/// </summary>
		bool inTxn = false;

		/// <summary>
		/// The container of this object.
		/// </summary>
		private ISite _site;

		/// <summary>
		/// The primary key wrapper of this entity.
		/// </summary>
		private IPXServersKey _entityId;
        #endregion

		#region Events
		
		// event
		/// <summary>
		/// Occurs when a property is being changed.
		/// </summary>
		[field: NonSerialized]
		public event IPXServersEventHandler ColumnChanging;

		/// <summary>
		/// Occurs when a property has been changed.
		/// </summary>	
		[field: NonSerialized]
		public event IPXServersEventHandler ColumnChanged;
		#endregion
	
		#region Constructors
		/// <summary>
		/// Constructs a new instance of the <see cref="IPXServersBase"/> class.
		/// </summary>
		public IPXServersBase()
		{
		}

		/// <summary>
		/// Constructs a new instance of the <see cref="IPXServersBase"/> class.
		/// </summary>
		public IPXServersBase(string iPXServersServerName, string iPXServersIPXNetwork, string iPXServersIPXNetworkInternal, string iPXServersIPXAddress, int? iPXServersHopCount, bool iPXServersAutoAdd, bool iPXServersManualAdd, bool iPXServersSelectedSvr, bool iPXServersSelectedAdd)
		{
			// Assigns through the virtual setters, so events and state changes apply. An override
			// of a setter runs before the derived constructor body.
			this.ServerName = iPXServersServerName;
			this.IPXNetwork = iPXServersIPXNetwork;
			this.IPXNetworkInternal = iPXServersIPXNetworkInternal;
			this.IPXAddress = iPXServersIPXAddress;
			this.HopCount = iPXServersHopCount;
			this.AutoAdd = iPXServersAutoAdd;
			this.ManualAdd = iPXServersManualAdd;
			this.SelectedSvr = iPXServersSelectedSvr;
			this.SelectedAdd = iPXServersSelectedAdd;
		}
		
		/// <summary>
		/// Creates a <see cref="IPXServers"/> object using the given parameters.
		/// </summary>
		public static IPXServers CreateIPXServers(string iPXServersServerName, string iPXServersIPXNetwork, string iPXServersIPXNetworkInternal, string iPXServersIPXAddress, int? iPXServersHopCount, bool iPXServersAutoAdd, bool iPXServersManualAdd, bool iPXServersSelectedSvr, bool iPXServersSelectedAdd)
		{
			// The setters run on a fresh object that has no handlers yet. Arguments equal to the
			// defaults (null, false) are skipped by the setters' equality checks.
			IPXServers iPXServers = new IPXServers();
			iPXServers.ServerName = iPXServersServerName;
			iPXServers.IPXNetwork = iPXServersIPXNetwork;
			iPXServers.IPXNetworkInternal = iPXServersIPXNetworkInternal;
			iPXServers.IPXAddress = iPXServersIPXAddress;
			iPXServers.HopCount = iPXServersHopCount;
			iPXServers.AutoAdd = iPXServersAutoAdd;
			iPXServers.ManualAdd = iPXServersManualAdd;
			iPXServers.SelectedSvr = iPXServersSelectedSvr;
			iPXServers.SelectedAdd = iPXServersSelectedAdd;
			return iPXServers;
		}
		#endregion
		
		#region Events trigger
        /// <summary>
        ///	The OnColumnChanging event is raised before a column's property value is changed.
        /// <seealso cref="EntityBase.SuppressEntityEvents"/> 
        /// </summary>
        /// <remarks>
        ///	The OnColumnChanging event is raised whenever the application (or a Business Rule) 
        ///	attempts to assign a new value to a property. An event handler (Business Rule) has the 
        ///	option of evaluating the current property value and the new, proposed value and then 
        ///	cancelling the assignment. All <see cref="TransactionalEntity"/> objects also provide a 
        ///	<see cref="EntityBase.SuppressEntityEvents"/> property. If the <see cref="EntityBase.SuppressEntityEvents"/> 
        ///	property is set to <see langword="true"/>, all events are suppressed from the object.
        /// </remarks>
        /// <param name="column">The column being modified.</param>
        public void OnColumnChanging(IPXServersColumn column)
        {
			// Passes null as the value.
			OnColumnChanging(column, null);
        }

        /// <summary>
        ///	The OnColumnChanged event is raised after a column's value has been changed.
        /// <seealso cref="EntityBase.SuppressEntityEvents"/> 
        /// </summary>
        /// <remarks>
        ///	An event handler has the option of evaluating the current property value 
        ///	and raising business rule errors and warnings as needed (to enforce business rules).
        ///	All <see cref="EntityBase"/> objects also provide a <see cref="EntityBase.SuppressEntityEvents"/> 
        ///	property. If the <see cref="EntityBase.SuppressEntityEvents"/> property is set to 
        ///	<see langword="true"/>, all events are suppressed from the object.
        /// </remarks>
        /// <param name="column">The column being modified.</param>
        public void OnColumnChanged(IPXServersColumn column)
        {
			OnColumnChanged(column, null);
        }
		
		/// <summary>
        ///	The OnColumnChanging event is raised before a property value is changed.
        /// <seealso cref="EntityBase.SuppressEntityEvents"/> 
        /// </summary>        
        /// <remarks>
        ///	The OnColumnChanging event is raised whenever the application (or a Business Rule) 
        ///	attempts to assign a new value to a property. An event handler (Business Rule) has the 
        ///	option of evaluating the current property value and the new, proposed value and then 
        ///	cancelling the assignment. All <see cref="TransactionalEntity"/> objects also provide a 
        ///	<see cref="EntityBase.SuppressEntityEvents"/> property. If the <see cref="EntityBase.SuppressEntityEvents"/> 
        ///	property is set to <see langword="true"/>, all events are suppressed from the object.
        /// </remarks>
        /// <param name="column">The column being modified.</param>
		/// <param name="value">The property value being changed.</param>
        public void OnColumnChanging(IPXServersColumn column, object value)
        {
			// Before any change lands, an entity that is tracked and not newly added is dropped
			// from the EntityManager under its tracking key, unless the manager is set to keep
			// tracking changed entities. This step runs even when entity events are suppressed.
			if (IsEntityTracked && this.EntityState != EntityState.Added && !EntityManager.TrackChangedEntities)
			{
				EntityManager.StopTracking(this.EntityTrackingKey);
			}
			if (!SuppressEntityEvents)
			{
				// The delegate is copied to a local, so a handler removed between the null check
				// and the call cannot cause a null dereference.
				IPXServersEventHandler handler = ColumnChanging;
				if(handler != null)
				{
					handler(this, new IPXServersEventArgs(column, value));
				}
			}
        }

        /// <summary>
        ///	The OnColumnChanged event is raised after a property value has been changed.
        /// <seealso cref="EntityBase.SuppressEntityEvents"/> 
        /// </summary>
        /// <remarks>
        ///	An event handler has the option of evaluating the current property value 
        ///	and raising business rule errors and warnings as needed (to enforce business rules).
        ///	All <see cref="EntityBase"/> objects also provide a <see cref="EntityBase.SuppressEntityEvents"/> 
        ///	property. If the <see cref="EntityBase.SuppressEntityEvents"/> property is set to 
        ///	<see langword="true"/>, all events are suppressed from the object.
        /// </remarks>
        /// <param name="column">The column being modified.</param>
		/// <param name="value">The property value being changed.</param>
        public void OnColumnChanged(IPXServersColumn column, object value)      
        {
			if (!SuppressEntityEvents)
			{
				IPXServersEventHandler handler = ColumnChanged;
				if(handler != null)
				{
					handler(this, new IPXServersEventArgs(column, value));
				}
				// Reached only when events are not suppressed, so suppression also silences the
				// parent list notification.
				OnEntityChanged();
			}
        }
		#endregion
		
		/// <summary>
		/// Gets or sets the PrimKey property.
		/// </summary>
		/// <value> This type is int. </value>
		[System.ComponentModel.ReadOnly(false)] 
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Bindable(System.ComponentModel.BindableSupport.Yes)]		
		[System.ComponentModel.DataObjectField(true, true, false)]
		public virtual int PrimKey
		{
			get
			{
				return entityData.PrimKey;
			}
			set
			{
				// Assigning the current value raises no events and leaves EntityState as it is.
				if (entityData.PrimKey != value)
				{
					// The Changing event carries the old value. The Changed event below carries
					// the new one, because the field is assigned in between. Changing PrimKey from
					// 5 to 9 raises Changing with 5 and Changed with 9.
					OnColumnChanging(IPXServersColumn.PrimKey, this.entityData.PrimKey);
					this.entityData.PrimKey = value;
					// Keeps the key wrapper in step with the field. The key's PrimKey setter
					// writes back into this property, and the equality check above ends that loop
					// because the value already matches. Reading EntityId here also creates the
					// key if none exists yet.
					this.EntityId.PrimKey = value;
					// Only Unchanged moves to Changed. An entity in any other state, such as
					// Added, keeps that state.
					if (this.EntityState == EntityState.Unchanged)
					{
						this.EntityState = EntityState.Changed;
					}
					OnColumnChanged(IPXServersColumn.PrimKey, this.entityData.PrimKey);					
					OnPropertyChanged("PrimKey");
				}
			}
		}
		
		
		
		/// <summary>
		/// Gets or sets the ServerName property.
		/// </summary>
		/// <value> This type is string(64). </value>
		[System.ComponentModel.Description("")] 
		[System.ComponentModel.Bindable(System.ComponentModel.BindableSupport.Yes)]		
		[System.ComponentModel.DataObjectField(false, false, true, 64)]
		public virtual string ServerName
		{
			get
			{
				return entityData.ServerName;
			}
			set
			{
				// The string comparison is by value, and null differs from the empty string, so
				// replacing one with the other raises events.
				if (entityData.ServerName != value)
				{
					OnColumnChanging(IPXServersColumn.ServerName, this.entityData.ServerName);
					this.entityData.ServerName = value;
					if (this.EntityState == EntityState.Unchanged)
					{
						this.EntityState = EntityState.Changed;
					}
					OnColumnChanged(IPXServersColumn.ServerName, this.entityData.ServerName);					
					OnPropertyChanged("ServerName");
				}
			}
		}
		
		
		
		/// <summary>
		/// Gets or sets the IPXNetwork property.
		/// </summary>
		/// <value> This type is string(10). </value>
		[System.ComponentModel.Description("")] 
		[System.ComponentModel.Bindable(System.ComponentModel.BindableSupport.Yes)]		
		[System.ComponentModel.DataObjectField(false, false, true, 10)]
		public virtual string IPXNetwork
		{
			get
			{
				return entityData.IPXNetwork;
			}
			set
			{
				if (entityData.IPXNetwork != value)
				{
					OnColumnChanging(IPXServersColumn.IPXNetwork, this.entityData.IPXNetwork);
					this.entityData.IPXNetwork = value;
					if (this.EntityState == EntityState.Unchanged)
					{
						this.EntityState = EntityState.Changed;
					}
					OnColumnChanged(IPXServersColumn.IPXNetwork, this.entityData.IPXNetwork);					
					OnPropertyChanged("IPXNetwork");
				}
			}
		}
		
		
		
		/// <summary>
		/// Gets or sets the IPXNetworkInternal property.
		/// </summary>
		/// <value> This type is string(10). </value>
		[System.ComponentModel.Description("")] 
		[System.ComponentModel.Bindable(System.ComponentModel.BindableSupport.Yes)]		
		[System.ComponentModel.DataObjectField(false, false, true, 10)]
		public virtual string IPXNetworkInternal
		{
			get
			{
				return entityData.IPXNetworkInternal;
			}
			set
			{
				if (entityData.IPXNetworkInternal != value)
				{
					OnColumnChanging(IPXServersColumn.IPXNetworkInternal, this.entityData.IPXNetworkInternal);
					this.entityData.IPXNetworkInternal = value;
					if (this.EntityState == EntityState.Unchanged)
					{
						this.EntityState = EntityState.Changed;
					}
					OnColumnChanged(IPXServersColumn.IPXNetworkInternal, this.entityData.IPXNetworkInternal);					
					OnPropertyChanged("IPXNetworkInternal");
				}
			}
		}
		
		
		
		/// <summary>
		/// Gets or sets the IPXAddress property.
		/// </summary>
		/// <value> This type is string(16). </value>
		[System.ComponentModel.Description("")] 
		[System.ComponentModel.Bindable(System.ComponentModel.BindableSupport.Yes)]		
		[System.ComponentModel.DataObjectField(false, false, true, 16)]
		public virtual string IPXAddress
		{
			get
			{
				return entityData.IPXAddress;
			}
			set
			{
				if (entityData.IPXAddress != value)
				{
					OnColumnChanging(IPXServersColumn.IPXAddress, this.entityData.IPXAddress);
					this.entityData.IPXAddress = value;
					if (this.EntityState == EntityState.Unchanged)
					{
						this.EntityState = EntityState.Changed;
					}
					OnColumnChanged(IPXServersColumn.IPXAddress, this.entityData.IPXAddress);					
					OnPropertyChanged("IPXAddress");
				}
			}
		}
		
		
		
		/// <summary>
		/// Gets or sets the HopCount property.
		/// </summary>
		/// <value> This type is int. </value>
		[System.ComponentModel.Description("")] 
		[System.ComponentModel.Bindable(System.ComponentModel.BindableSupport.Yes)]		
		[System.ComponentModel.DataObjectField(false, false, true)]
		public virtual int? HopCount
		{
			get
			{
				return entityData.HopCount;
			}
			set
			{
				// Nullable comparison: changing null to 0, or 0 to null, counts as a change.
				if (entityData.HopCount != value)
				{
					OnColumnChanging(IPXServersColumn.HopCount, this.entityData.HopCount);
					this.entityData.HopCount = value;
					if (this.EntityState == EntityState.Unchanged)
					{
						this.EntityState = EntityState.Changed;
					}
					OnColumnChanged(IPXServersColumn.HopCount, this.entityData.HopCount);					
					OnPropertyChanged("HopCount");
				}
			}
		}
		
		
		
		/// <summary>
		/// Gets or sets the AutoAdd property.
		/// </summary>
		/// <value> This type is bool. </value>
		[System.ComponentModel.Description("")] 
		[System.ComponentModel.Bindable(System.ComponentModel.BindableSupport.Yes)]		
		[System.ComponentModel.DataObjectField(false, false, false)]
		public virtual bool AutoAdd
		{
			get
			{
				return entityData.AutoAdd;
			}
			set
			{
				if (entityData.AutoAdd != value)
				{
					OnColumnChanging(IPXServersColumn.AutoAdd, this.entityData.AutoAdd);
					this.entityData.AutoAdd = value;
					if (this.EntityState == EntityState.Unchanged)
					{
						this.EntityState = EntityState.Changed;
					}
					OnColumnChanged(IPXServersColumn.AutoAdd, this.entityData.AutoAdd);					
					OnPropertyChanged("AutoAdd");
				}
			}
		}
		
		
		
		/// <summary>
		/// Gets or sets the ManualAdd property.
		/// </summary>
		/// <value> This type is bool. </value>
		[System.ComponentModel.Description("")] 
		[System.ComponentModel.Bindable(System.ComponentModel.BindableSupport.Yes)]		
		[System.ComponentModel.DataObjectField(false, false, false)]
		public virtual bool ManualAdd
		{
			get
			{
				return entityData.ManualAdd;
			}
			set
			{
				if (entityData.ManualAdd != value)
				{
					OnColumnChanging(IPXServersColumn.ManualAdd, this.entityData.ManualAdd);
					this.entityData.ManualAdd = value;
					if (this.EntityState == EntityState.Unchanged)
					{
						this.EntityState = EntityState.Changed;
					}
					OnColumnChanged(IPXServersColumn.ManualAdd, this.entityData.ManualAdd);					
					OnPropertyChanged("ManualAdd");
				}
			}
		}
		
		
		
		/// <summary>
		/// Gets or sets the SelectedSvr property.
		/// </summary>
		/// <value> This type is bool. </value>
		[System.ComponentModel.Description("")] 
		[System.ComponentModel.Bindable(System.ComponentModel.BindableSupport.Yes)]		
		[System.ComponentModel.DataObjectField(false, false, false)]
		public virtual bool SelectedSvr
		{
			get
			{
				return entityData.SelectedSvr;
			}
			set
			{
				if (entityData.SelectedSvr != value)
				{
					OnColumnChanging(IPXServersColumn.SelectedSvr, this.entityData.SelectedSvr);
					this.entityData.SelectedSvr = value;
					if (this.EntityState == EntityState.Unchanged)
					{
						this.EntityState = EntityState.Changed;
					}
					OnColumnChanged(IPXServersColumn.SelectedSvr, this.entityData.SelectedSvr);					
					OnPropertyChanged("SelectedSvr");
				}
			}
		}
		
		
		
		/// <summary>
		/// Gets or sets the SelectedAdd property.
		/// </summary>
		/// <value> This type is bool. </value>
		[System.ComponentModel.Description("")] 
		[System.ComponentModel.Bindable(System.ComponentModel.BindableSupport.Yes)]		
		[System.ComponentModel.DataObjectField(false, false, false)]
		public virtual bool SelectedAdd
		{
			get
			{
				return entityData.SelectedAdd;
			}
			set
			{
				if (entityData.SelectedAdd != value)
				{
					OnColumnChanging(IPXServersColumn.SelectedAdd, this.entityData.SelectedAdd);
					this.entityData.SelectedAdd = value;
					if (this.EntityState == EntityState.Unchanged)
					{
						this.EntityState = EntityState.Changed;
					}
					OnColumnChanged(IPXServersColumn.SelectedAdd, this.entityData.SelectedAdd);					
					OnPropertyChanged("SelectedAdd");
				}
			}
		}
		
		
		/// <summary>
		/// Gets the name of the table in the database.
		/// </summary>
		/// <value>This property returns &quot;IPXServers&quot;</value>
		[Browsable(false)]
		[XmlIgnore]
		public override string EntityTableName
		{
			get { return "IPXServers"; }
		}
		
		/// <summary>
		/// Gets the list of table columns.
		/// </summary>
		/// <value>This property returns a list that corresponds to the columns in the database.
		/// This excludes Computed Columns, but includes both PK / FK columns.
		///</value>
		[Browsable(false)]
		[XmlIgnore]
		public override string[] TableColumns
		{
			get 
			{
				// Returns a new array on each read, so a caller can change it without affecting
				// anyone else.
				return  new string[]{
					"PrimKey"
					,"ServerName"
					,"IPXNetwork"
					,"IPXNetworkInternal"
					,"IPXAddress"
					,"HopCount"
					,"AutoAdd"
					,"ManualAdd"
					,"SelectedSvr"
					,"SelectedAdd"
				};
			}
		}
		
		#region Methods

		#region CancelAddNew event
		/// <summary>
		/// Represents the method that will handle a <see cref="CancelAddNew"/> event;
		/// </summary>
		/// <param name="sender">The <see cref="IPXServersBase"/> instance firing the event.</param>
		/// <param name="e">Empty event parameters.</param>
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);
		/// <summary>
		/// Occurs when the object is no longer added in the <see cref="TList{T}"/>.
		/// </summary>
		[field: NonSerialized]
		public event CancelAddNewEventHandler CancelAddNew;
		
		/// <summary>
		/// Raises the <see cref="CancelAddNew"/> event.
		/// </summary>
		public void OnCancelAddNew()
		{
			// This event is also silenced by SuppressEntityEvents.
			if (!SuppressEntityEvents)
			{
				CancelAddNewEventHandler handler = CancelAddNew;
				if(handler != null)
				{
					handler(this, EventArgs.Empty);
				}
			}
		}
		
		#endregion
		    
		#region IEditableObject
		/// <summary>
		/// Begins an edit on an object.
		/// </summary>
		void System.ComponentModel.IEditableObject.BeginEdit()
		{
			if (!inTxn)
			{
				// Nested BeginEdit calls are ignored, so CancelEdit returns to the values at the
				// first call. The clone holds only strings and value types, so later edits cannot
				// reach it.
				this.backupData = this.entityData.Clone() as IPXServersEntityData;
				inTxn = true;
			}
		}

		/// <summary>
		/// Discards changes since the last <c>BeginEdit</c> call.
		/// </summary>
		void System.ComponentModel.IEditableObject.CancelEdit()
		{
			if (inTxn)
			{
				// Restores the snapshot by replacing the data object. No column or property change
				// events are raised for the reverted values.
				this.entityData = backupData;
				backupData = null;
				inTxn = false;
				
				// A row still flagged as new by data binding is removed from its parent list when
				// its edit is cancelled.
				if (bindingIsNew && parentCollection != null)
				{
					parentCollection.Remove(this as IPXServers);
				}
			}
		}

		/// <summary>
		/// Pushes changes since the last <c>BeginEdit</c> or <c>IBindingList.AddNew</c> call into the underlying object.
		/// </summary>
		void System.ComponentModel.IEditableObject.EndEdit()
		{
			if (inTxn)
			{
				backupData = null;
				
				// A new binding row becomes Added only if it was actually edited. One committed
				// without edits keeps its current state but still loses the new flag below.
				if (IsDirty)
				{
					// Special processing for DataBinding
					if (bindingIsNew)
					{
						this.EntityState = Entities.EntityState.Added;
						bindingIsNew = false;
					}
					else
					{
						// only update if we've really been modified
						if (this.EntityState == EntityState.Unchanged)
						{
							this.EntityState = EntityState.Changed;
						}
					}
				}
				
				bindingIsNew = false;
				inTxn = false;
			}
		}
		
		#endregion

		/// <summary>
		/// Gets a reference to the parent collection where
		/// this entity is contained.
		/// </summary>
		/// <value>The members must be of type <see cref="TList{T}"/>.</value>
		[XmlIgnore]
		[Browsable(false)]
		public override object ParentCollection
		{
			get { return parentCollection; }
			// Any value that is not a TList<IPXServers> is stored as null without an error.
			set { parentCollection = value as TList<IPXServers>; }
		}
		
		/// <summary>
		/// Notifies the parent <see cref="TList{T}" /> that this <see cref="EntityBase"/>
		/// has changed.
		/// </summary>
		private void OnEntityChanged()
		{
			// The parent list is not notified while an edit transaction is open or while events
			// are suppressed.
			if (!SuppressEntityEvents && !inTxn && parentCollection != null)
			{
				parentCollection.EntityChanged(this as IPXServers);
			}
		}
		
		#region CancelChanges
		
		/// <summary>
		/// Cancels pending changes and reverts to original values.
		/// </summary>
		public override void CancelChanges()
		{
			((System.ComponentModel.IEditableObject)this).CancelEdit();
			if (_originalData != null)
			{
				entityData  = null;
				// _originalData is set only by AcceptChanges, so the current data is kept
				// if AcceptChanges has never run. The baseline is cloned so that later edits do not
				// alter it. CancelEdit runs first to close an open edit and to remove a new binding
				// row from its list.
				entityData = _originalData.Clone() as IPXServersEntityData;
			}
		}
		
		#endregion
		
		#region AcceptChanges
		
		/// <summary>
		/// Accept the pending changes and update the original values.
		/// </summary>
		public override void AcceptChanges()
		{
			base.AcceptChanges();
			
			// reset original data
			_originalData = null;
			// The baseline is a separate clone, so later edits to entityData leave it intact for
			// HasDataChanged, IsPropertyChanged and CancelChanges.
			_originalData = entityData.Clone() as IPXServersEntityData;
		}
		
		#endregion
		
		#region IsPropertyChanged
		/// <summary>
		/// Returns whether or not the object has changed from its original value.
		/// </summary>
		/// <param name="column">The column to check.</param>
		/// <returns>Whether or not the property has changed from its original value.</returns>
		public bool IsPropertyChanged(IPXServersColumn column)
		{
			// Needs _originalData, which only AcceptChanges sets; before that this throws. A
			// column value not listed returns false.
			switch (column)
			{
				case IPXServersColumn.PrimKey:
					return !(this.entityData.PrimKey == _originalData.PrimKey);
				case IPXServersColumn.ServerName:
					return this.entityData.ServerName != _originalData.ServerName;
				case IPXServersColumn.IPXNetwork:
					return this.entityData.IPXNetwork != _originalData.IPXNetwork;
				case IPXServersColumn.IPXNetworkInternal:
					return this.entityData.IPXNetworkInternal != _originalData.IPXNetworkInternal;
				case IPXServersColumn.IPXAddress:
					return this.entityData.IPXAddress != _originalData.IPXAddress;
				case IPXServersColumn.HopCount:
					return !object.Equals(this.entityData.HopCount, _originalData.HopCount);
				case IPXServersColumn.AutoAdd:
					return !(this.entityData.AutoAdd == _originalData.AutoAdd);
				case IPXServersColumn.ManualAdd:
					return !(this.entityData.ManualAdd == _originalData.ManualAdd);
				case IPXServersColumn.SelectedSvr:
					return !(this.entityData.SelectedSvr == _originalData.SelectedSvr);
				case IPXServersColumn.SelectedAdd:
					return !(this.entityData.SelectedAdd == _originalData.SelectedAdd);
				default:
					return false;
			}
		}
		
		/// <summary>
		/// Returns whether or not the property value has changed from its original value
		/// </summary>
		/// <returns>If any properties have changed from their original values, true; otherwise, false.</returns>
		public bool HasDataChanged()
		{
			// Needs _originalData, which only AcceptChanges sets; before that this throws.
			// HopCount uses object.Equals, so two nulls count as equal and null differs from 0.
			if (this.entityData.PrimKey != _originalData.PrimKey
				|| this.entityData.ServerName != _originalData.ServerName
				|| this.entityData.IPXNetwork != _originalData.IPXNetwork
				|| this.entityData.IPXNetworkInternal != _originalData.IPXNetworkInternal
				|| this.entityData.IPXAddress != _originalData.IPXAddress
				|| !object.Equals(this.entityData.HopCount, _originalData.HopCount)
				|| this.entityData.AutoAdd != _originalData.AutoAdd
				|| this.entityData.ManualAdd != _originalData.ManualAdd
				|| this.entityData.SelectedSvr != _originalData.SelectedSvr
				|| this.entityData.SelectedAdd != _originalData.SelectedAdd
				)
				return true;
			
			return false;
		}
		#endregion
		
		#region Copy Methods
		/// <summary>
		///     Create a copy of the <see cref="IPXServers"/> object.
		/// </summary>
		public virtual IPXServers Copy()
		{
			IPXServers copy = new IPXServers();
			copy.PrimKey = this.PrimKey;
			copy.ServerName = this.ServerName;
			copy.IPXNetwork = this.IPXNetwork;
			copy.IPXNetworkInternal = this.IPXNetworkInternal;
			copy.IPXAddress = this.IPXAddress;
			copy.HopCount = this.HopCount;
			copy.AutoAdd = this.AutoAdd;
			copy.ManualAdd = this.ManualAdd;
			copy.SelectedSvr = this.SelectedSvr;
			copy.SelectedAdd = this.SelectedAdd;
			// Makes the copied values the copy's baseline, so HasDataChanged on a fresh copy
			// returns false. The tracking key, parent list and event subscribers are not carried
			// over.
			copy.AcceptChanges();
			return copy;
		}
		#endregion
		
		#region Clone Method
		/// <summary>
		///		Clones this object, returning a new IPXServersBase object
		///		containing the same data.
		/// </summary>
		public object Clone()
		{
			// Returns the same result as Copy.
			return this.Copy();
		}

		/// <summary>
		///		Clones the object passed, returning a new object
		///		containing the same data.  This method calls the Clone
		///		method of the object passed.
		/// </summary>
		/// <param name="x">The original object.</param>
		/// <returns>A new object with the same data as the original.</returns>
		public static object MakeCopyOf(object x)
		{
			if (x is System.ICloneable)
			{
				return (x as System.ICloneable).Clone();
			}
			else
			{
				// Also reached when x is null, because a null reference fails the type test.
				throw new System.NotSupportedException("Object Does Not Implement the ICloneable Interface.");
			}				
		}
		#endregion
		
		#region Deep copy methods
		
		/// <summary>
		/// Deep copy of this <see cref="IPXServersBase"/> object
		/// </summary>
		/// <returns></returns>
		public virtual IPXServers DeepCopy()
		{
			return EntityHelper.Clone<IPXServers>(this as IPXServers);
		}
		
		#endregion DeepCopy

		#region CompareSettings

		/// <summary>
		/// This will allow you to compare the settings of this object to another object.
		/// </summary>
		/// <param name="toObject">The object that you want to compare this object to.</param>
		/// <returns>Returns true if all of the values are the same
		/// returns false even if one value is not the same. </returns>
		public virtual bool CompareSettings (IPXServersBase toObject)
		{
			if (toObject == null)
				return false;
			// Resolves to the static Equals(IPXServersBase, IPXServersBase) below rather than
			// object.Equals, so the comparison is by field values.
			return IPXServersBase.Equals(this, toObject);
		}
		#endregion

		#region Static Methods
		/// <summary>
		/// This will allow you to compare two IPXServersBase objects
		/// to see if the first one's properties are all the same as the
		/// second one's.
		/// </summary>
		/// <param name="Object1">The object of which all of its settings will be checked against the second parameter.</param>
		/// <param name="Object2">The object that all of its settings will be checked against.</param>
		/// <returns>
		/// Returns true if all of the values are the same
		/// returns false even if one value is not the same.
		/// </returns>
		public static bool Equals(IPXServersBase Object1, IPXServersBase Object2)
		{
			// Two nulls are equal, and exactly one null is unequal. Every field is checked even
			// after a mismatch has been found.
			if (Object1 == null && Object2 == null)
				return true;
			if ((Object1 == null && Object2 != null) || (Object1 != null && Object2 == null)) // one is null but not both
				return false;
			
			bool bEquals = true;

			if(Object1.PrimKey != Object2.PrimKey)
				bEquals = false;
			if(Object1.ServerName != null && Object2.ServerName != null)
			{
				if(Object1.ServerName != Object2.ServerName)
					bEquals = false;
			}
			else if((Object1.ServerName == null && Object2.ServerName != null) || (Object1.ServerName != null && Object2.ServerName == null))
			{
	      			bEquals = false;
			}
			if(Object1.IPXNetwork != null && Object2.IPXNetwork != null)
			{
				if(Object1.IPXNetwork != Object2.IPXNetwork)
					bEquals = false;
			}
			else if((Object1.IPXNetwork == null && Object2.IPXNetwork != null) || (Object1.IPXNetwork != null && Object2.IPXNetwork == null))
			{
	      			bEquals = false;
			}
			if(Object1.IPXNetworkInternal != null && Object2.IPXNetworkInternal != null)
			{
				if(Object1.IPXNetworkInternal != Object2.IPXNetworkInternal)
					bEquals = false;
			}
			else if((Object1.IPXNetworkInternal == null && Object2.IPXNetworkInternal != null) || (Object1.IPXNetworkInternal != null && Object2.IPXNetworkInternal == null))
			{
	      			bEquals = false;
			}
			if(Object1.IPXAddress != null && Object2.IPXAddress != null)
			{
				if(Object1.IPXAddress != Object2.IPXAddress)
					bEquals = false;
			}
			else if((Object1.IPXAddress == null && Object2.IPXAddress != null) || (Object1.IPXAddress != null && Object2.IPXAddress == null))
			{
	      			bEquals = false;
			}
			// Two null HopCount values count as equal. Null against any number, including 0,
			// counts as different.
			if(Object1.HopCount.HasValue && Object2.HopCount.HasValue)
			{
				if(Object1.HopCount != Object2.HopCount)
					bEquals = false;
			}
			else if((!Object1.HopCount.HasValue && Object2.HopCount.HasValue) || (Object1.HopCount.HasValue && !Object2.HopCount.HasValue))
			{
	      			bEquals = false;
			}
			if(Object1.AutoAdd != Object2.AutoAdd)
				bEquals = false;
			if(Object1.ManualAdd != Object2.ManualAdd)
				bEquals = false;
			if(Object1.SelectedSvr != Object2.SelectedSvr)
				bEquals = false;
			if(Object1.SelectedAdd != Object2.SelectedAdd)
				bEquals = false;
			return bEquals;
		}
		#endregion
		#endregion Methods

		#region IDisposable Members
		/// <summary>
		/// Gets or sets a reference to the <c>IComponent</c> that is the container of this object.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		[Browsable( false )]
		public ISite Site
		{
			get { return _site; }
			set { _site = value; }
		}
		
		/// <summary>
		/// Occurs when the component is disposed by a call to the <see cref="IPXServersBase.Dispose()"/> method.
		/// </summary>
		[field: NonSerialized]
		public event EventHandler Disposed;
				
		/// <summary>
		/// Releases all resources used by the <see cref="IPXServers"/> instance.
		/// </summary>
		public void Dispose()
		{
			// The parent list is dropped first, so neither Disposed handlers nor later changes
			// reach it.
			this.parentCollection = null;
			this.Dispose(true);
			// This class declares no finalizer. The call follows the dispose pattern for a
			// subclass that adds one.
			GC.SuppressFinalize(this);
		}
		
		/// <summary>
		/// Releases all resources used by the entity.
		/// </summary>
		/// <param name="disposing">If true, we want to explicity call dispose.</param>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				EventHandler handler = this.Disposed;
				// Disposed is raised only when disposing is true.
				if (handler != null) handler(this, EventArgs.Empty);
			}
		}
		#endregion

		#region IEntityId Members
		
		/// <summary>
		/// Gets or sets an instance of the Primary Key Wrapper Class for this entity which basically holds all the Primary Keys of this entity.
		/// </summary>
		/// <value>This type is <see cref="IPXServersKey">IPXServersKey</see></value>
		[XmlIgnore]
		public IPXServersKey EntityId
		{
			get
			{
				// Created on first read, from the PrimKey current at that moment.
				if (_entityId == null)
				{
					_entityId = new IPXServersKey(this);
				}
				return _entityId;
			}
			set
			{
				// Binding the key to this entity lets later key.PrimKey assignments write through
				// here. This assignment does not copy the key's own PrimKey into the entity.
				if ( value != null )
					value.Entity = this;
				_entityId = value;
			}
		}
		#endregion

		#region EntityTrackingKey
		
		/// <summary>
		/// Gets or sets a key used to track this Entity.
		/// </summary>		
		[XmlIgnore]
		public override string EntityTrackingKey
		{
			get
			{
				// build a specific key if one is not set
				if (this.entityTrackingKey == null)
					this.entityTrackingKey = "IPXServers" + PrimKey.ToString();
				return this.entityTrackingKey;
			}
			set
			{
				if (value != null)
					this.entityTrackingKey = value;
			}
		}
		#endregion
		
		#region ToString Methods
		/// <summary>
		/// Returns a String that represents the current <see cref="IPXServers"/> object.
		/// This is a single instance of the <see cref="IPXServersBase"/> class, and is a data source for the <see cref="IPXServers"/> object.
		/// </summary>
		/// <returns>A String that represents the current <see cref="IPXServers"/> object.</returns>
		public override string ToString()
		{
			// Index 11 is the runtime type, used as a heading, and index 10 is the line break
			// after each field. Null strings and a null HopCount print as empty text.
			// InvariantCulture keeps number formatting the same on every machine.
			return string.Format(
				CultureInfo.InvariantCulture,
				"{11}{10}- PrimKey: {0}{10}- ServerName: {1}{10}- IPXNetwork: {2}{10}- IPXNetworkInternal: {3}{10}- IPXAddress: {4}{10}- HopCount: {5}{10}- AutoAdd: {6}{10}- ManualAdd: {7}{10}- SelectedSvr: {8}{10}- SelectedAdd: {9}{10}"
				, this.PrimKey
				, (this.ServerName == null ? System.String.Empty : this.ServerName.ToString())
				, (this.IPXNetwork == null ? System.String.Empty : this.IPXNetwork.ToString())
				, (this.IPXNetworkInternal == null ? System.String.Empty : this.IPXNetworkInternal.ToString())
				, (this.IPXAddress == null ? System.String.Empty : this.IPXAddress.ToString())
				, (this.HopCount == null ? System.String.Empty : this.HopCount.ToString())
				, this.AutoAdd
				, this.ManualAdd
				, this.SelectedSvr
				, this.SelectedAdd
				, System.Environment.NewLine
				, this.GetType()
			);
		}		
		#endregion

		#region Validation
		
		protected override void AddValidationRules()
		{
			// These limits match the lengths in the DataObjectField attributes (64, 10, 10, 16),
			// so change both together.
			this.ValidationRules.AddRule(new ValidationRuleHandler(CommonRules.StringMaxLength), new CommonRules.MaxLengthRuleArgs("ServerName", 64));
			this.ValidationRules.AddRule(new ValidationRuleHandler(CommonRules.StringMaxLength), new CommonRules.MaxLengthRuleArgs("IPXNetwork", 10));
			this.ValidationRules.AddRule(new ValidationRuleHandler(CommonRules.StringMaxLength), new CommonRules.MaxLengthRuleArgs("IPXNetworkInternal", 10));
			this.ValidationRules.AddRule(new ValidationRuleHandler(CommonRules.StringMaxLength), new CommonRules.MaxLengthRuleArgs("IPXAddress", 16));
		}
		#endregion

		#region Deprecated

		#endregion		
	}	// End of Class
	
	#region IPXServersComparer

	/// <summary>
	/// Comparer class used to perform an Ordered Sort of <c>IPXServers</c> objects.
	/// </summary>
	public class IPXServersComparer : System.Collections.Generic.IComparer<IPXServers>
	{
		IPXServersColumn whichComparison;
	
		/// <summary>
		/// Default constructor.
		/// </summary>
		public IPXServersComparer() 
		{
			whichComparison = (IPXServersColumn)Enum.GetValues(typeof(IPXServersColumn)).GetValue(0);
		}
		
		/// <summary>
		/// Class constructor.
		/// </summary>
		/// <param name="column">The <see cref="IPXServersColumn"/> enum to sort on.</param>
		public IPXServersComparer(IPXServersColumn column) 
		{
			whichComparison = column;
		}

		/// <summary>
		/// Compares the settings of two entities.
		/// Returns true if the two entities compare as equal on the chosen column.
		/// </summary>
		/// <param name="a">An instance of <see cref="IPXServers"/>.</param>
		/// <param name="b">An instance of <see cref="IPXServers"/>.</param>
		/// <returns></returns>
		public bool CompareSettings(IPXServers a, IPXServers b)
		{
			return Compare(a, b) == 0;
		}
		
		/// <summary>
		/// Compares the settings of an entity.
		/// </summary>
		/// <param name="entity">An instance of <see cref="IPXServers"/>.</param>
		/// <returns></returns>
		public int CompareSettings(IPXServers entity)
		{
			return entity.GetHashCode();
		}
		
		/// <summary>
		/// Returns -1, 0, or 1 indicating the relative ordering of the two <see cref="IPXServers"/> objects.
		/// </summary>
		/// <param name="a">An instance of <see cref="IPXServers"/>.</param>
		/// <param name="b">An instance of <see cref="IPXServers"/>.</param>
		/// <returns></returns>
		public int Compare(IPXServers a, IPXServers b) {
			// The enum member name is used as the property name to compare, so each
			// IPXServersColumn name has to match a property of IPXServers. A comparer made with
			// the default constructor sorts on the enum's first defined column.
			EntityPropertyComparer epc = new EntityPropertyComparer(whichComparison.ToString());
			return epc.Compare(a, b);
		}
		#region Properties

		/// <summary>
		/// Gets or sets which column to perform the sort on.
		/// </summary>
		public IPXServersColumn WhichComparison
		{
			get { return whichComparison; }
			set { whichComparison = value; }
		}
		#endregion
	} // End of _IPXServersComparer	
	#endregion IPXServersComparer

	#region IPXServersKey
	/// <summary>
	/// Wraps the unique identifier values for the <see cref="IPXServers"/> object.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class IPXServersKey : EntityKeyBase
	{		
		#region Variable Declarations
		/// <summary>
		/// Internal key for the entity
		/// </summary>
		private IPXServersBase _entity = null;
		
		int primKey;
		#endregion
		
		/// <summary>
		/// Default constructor with no arguments.
		/// </summary>
		public IPXServersKey()
		{}
		
		/// <summary>
		///  A constructor that takes the IPXServersBase object.
		/// </summary>
		/// <param name="entity">The <see cref="IPXServers"/> object used to construct the class.</param>
		public IPXServersKey(IPXServersBase entity)
		{
			// With a null entity, primKey stays 0.
			this.Entity = entity;
			
			if (entity != null)
			{
				this.primKey = entity.PrimKey;
			}
		}
		
		/// <summary>
		/// A constructor that takes the primary key values(s).
		/// </summary>
		/// <param name="primKey">PrimKey</param>
		public IPXServersKey(int primKey)
		{
			this.primKey = primKey;
		}
		
		#region Properties
			
		/// <summary>
		/// Gets the associated entity for this Key class.
		/// </summary>
		/// <value>This type is <see cref="IPXServersBase">IPXServersBase</see></value>
		public IPXServersBase Entity
		{
			get
			{
				return _entity;
			}
			set
			{
				_entity = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the value for the PrimKey column.
		/// </summary>
		/// <value>This type is int.</value>
		public int PrimKey
		{
			get
			{
				return this.primKey;
			}
			set
			{
				// Writes through to the bound entity before storing the value here. The entity's
				// setter then sets EntityId.PrimKey again. When that key is this one, the nested
				// call finds the entity already holding the value and returns, so the chain stops
				// after one round.
				if (this.Entity != null)
				{
					this.Entity.PrimKey = value;
				}
				
				this.primKey = value;
			}
		}
		
		#endregion
		
		#region Misc Methods
		
		/// <summary>
		/// Loads values from a <see cref="IDictionary"></see>.
		/// The key/value pairs from the Hashtable are addded to the <see cref="EntityKeyBase.EntityColumnValues"/> collection.
		/// </summary>
		/// <param name="values"><see cref="IDictionary"></see> object that contains the PK values.</param>
		public override void Load(System.Collections.IDictionary values)
		{
			if (values != null)
			{
				// A missing or null PrimKey entry loads as 0. Other values are converted to int
				// before assignment, and the assignment also writes through to a bound entity.
				PrimKey = (values["PrimKey"] != null) ? ( (int)EntityUtil.ChangeType(values["PrimKey"], typeof(int)) ) : 0;
			}
		}
		
		/// <summary>
		/// Gets an <see cref="IDictionary">IDictionary</see> object that is loaded with the Primary Keys and their values.
		/// </summary>
		/// <returns></returns>
		public override System.Collections.IDictionary ToDictionary()
		{
			System.Collections.IDictionary values = new System.Collections.Hashtable();
			values.Add("PrimKey", this.PrimKey);
			return values;
		}
		
		/// <summary>
		/// Returns a String that represents the current <see cref="IPXServersKey"/> object.
		/// </summary>
		/// <returns>A String that represents the current <see cref="IPXServersKey"/> object.</returns>
		public override string ToString()
		{
			return string.Format("PrimKey: {0}{1}",
				this.PrimKey,
				System.Environment.NewLine);
		}
		#endregion
	} // End of _IPXServersKey
	#endregion
}
