using System;
using System.Data;
using System.ComponentModel;
using System.Globalization;
using System.Xml.Serialization;
using Obrefen.CWW.DiscoveryDb.Entities.Validation;
namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// This is an Entity base class which provides translated data
	/// from the 'Manufacturer' table.
	/// </summary>
	[Serializable]
	[DataObject, CLSCompliant(true)]
	public abstract class ManufacturerBase : EntityBase, IEntityId<ManufacturerKey>, IEntity, ICloneable, IEditableObject, IComponent, IDisposable, INotifyPropertyChanged
	{
		#region Variable Declarations
		/// <summary>
		/// The data structure representing the current entity
		/// </summary>
		private ManufacturerEntityData entityData;

		/// <summary>
		/// The data structure representing the original data from the data source
		/// </summary>
		private ManufacturerEntityData _originalData;

		/// <summary>
		/// The data structure representing the row before inline editing has begun.
		/// This structure is preserved for Cancel processing
		/// </summary>
		private ManufacturerEntityData backupData;

		/// <summary>
		/// The unique tracking key of this entity.
		/// </summary>
		private string entityTrackingKey;

		/// <summary>
		/// The collection this entity belongs to.
		/// </summary>
		[NonSerialized]
		private TList<Manufacturer> parentCollection;

		/// <summary>
		/// Whether an inline edit is in progress.
		/// </summary>
		private bool inTxn;

		/// <summary>
		/// The site of the component.
		/// </summary>
		private System.ComponentModel.ISite _site;

		/// <summary>
		/// The key of this entity.
		/// </summary>
		private ManufacturerKey _entityId;

		#endregion

		#region Event Handlers

		/// <summary>
		/// The EventHandler that clients can use to be notified when the
		/// properties on an entity change.
		/// </summary>
		[field: NonSerializedAttribute()]
		public event ManufacturerEventHandler ColumnChanging;

		/// <summary>
		/// The EventHandler that clients can use to be notified when the
		/// properties on an entity change.
		/// </summary>
		[field: NonSerializedAttribute()]
		public event ManufacturerEventHandler ColumnChanged;
		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="ManufacturerBase"/> class.
		/// </summary>
		public ManufacturerBase()
		{
			this.entityData = new ManufacturerEntityData();
			this.backupData = null;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ManufacturerBase"/> class.
		/// </summary>
		public ManufacturerBase(int manufacturerM_manufacturerID, string manufacturerM_manufacturerName, string manufacturerM_ref1Name, string manufacturerM_ref1URL, string manufacturerM_ref1Desc, string manufacturerM_ref2Name, string manufacturerM_ref2URL, string manufacturerM_ref2Desc, string manufacturerM_ref3Name, string manufacturerM_ref3URL, string manufacturerM_ref3Desc, string manufacturerM_ref4Name, string manufacturerM_ref4URL, string manufacturerM_ref4Desc, string manufacturerM_ref5Name, string manufacturerM_ref5URL, string manufacturerM_ref5Desc, string manufacturerM_siteURL)
		{
			this.entityData = new ManufacturerEntityData();
			this.backupData = null;

			this.M_manufacturerID = manufacturerM_manufacturerID;
			this.M_manufacturerName = manufacturerM_manufacturerName;
			this.M_ref1Name = manufacturerM_ref1Name;
			this.M_ref1URL = manufacturerM_ref1URL;
			this.M_ref1Desc = manufacturerM_ref1Desc;
			this.M_ref2Name = manufacturerM_ref2Name;
			this.M_ref2URL = manufacturerM_ref2URL;
			this.M_ref2Desc = manufacturerM_ref2Desc;
			this.M_ref3Name = manufacturerM_ref3Name;
			this.M_ref3URL = manufacturerM_ref3URL;
			this.M_ref3Desc = manufacturerM_ref3Desc;
			this.M_ref4Name = manufacturerM_ref4Name;
			this.M_ref4URL = manufacturerM_ref4URL;
			this.M_ref4Desc = manufacturerM_ref4Desc;
			this.M_ref5Name = manufacturerM_ref5Name;
			this.M_ref5URL = manufacturerM_ref5URL;
			this.M_ref5Desc = manufacturerM_ref5Desc;
			this.M_siteURL = manufacturerM_siteURL;
		}

		#endregion

		#region Static Factory methods

		/// <summary>
		/// Method to create a new instance of the Manufacturer class.
		/// </summary>
		public static Manufacturer CreateManufacturer(int manufacturerM_manufacturerID, string manufacturerM_manufacturerName, string manufacturerM_ref1Name, string manufacturerM_ref1URL, string manufacturerM_ref1Desc, string manufacturerM_ref2Name, string manufacturerM_ref2URL, string manufacturerM_ref2Desc, string manufacturerM_ref3Name, string manufacturerM_ref3URL, string manufacturerM_ref3Desc, string manufacturerM_ref4Name, string manufacturerM_ref4URL, string manufacturerM_ref4Desc, string manufacturerM_ref5Name, string manufacturerM_ref5URL, string manufacturerM_ref5Desc, string manufacturerM_siteURL)
		{
			Manufacturer newManufacturer = new Manufacturer();
			newManufacturer.M_manufacturerID = manufacturerM_manufacturerID;
			newManufacturer.M_manufacturerName = manufacturerM_manufacturerName;
			newManufacturer.M_ref1Name = manufacturerM_ref1Name;
			newManufacturer.M_ref1URL = manufacturerM_ref1URL;
			newManufacturer.M_ref1Desc = manufacturerM_ref1Desc;
			newManufacturer.M_ref2Name = manufacturerM_ref2Name;
			newManufacturer.M_ref2URL = manufacturerM_ref2URL;
			newManufacturer.M_ref2Desc = manufacturerM_ref2Desc;
			newManufacturer.M_ref3Name = manufacturerM_ref3Name;
			newManufacturer.M_ref3URL = manufacturerM_ref3URL;
			newManufacturer.M_ref3Desc = manufacturerM_ref3Desc;
			newManufacturer.M_ref4Name = manufacturerM_ref4Name;
			newManufacturer.M_ref4URL = manufacturerM_ref4URL;
			newManufacturer.M_ref4Desc = manufacturerM_ref4Desc;
			newManufacturer.M_ref5Name = manufacturerM_ref5Name;
			newManufacturer.M_ref5URL = manufacturerM_ref5URL;
			newManufacturer.M_ref5Desc = manufacturerM_ref5Desc;
			newManufacturer.M_siteURL = manufacturerM_siteURL;
			return newManufacturer;
		}

		#endregion

		#region Change Property Methods

		/// <summary>
		/// Method called when a column value in the current row is about to change
		/// </summary>
		public void OnColumnChanging(ManufacturerColumn column)
		{
			this.OnColumnChanging(column, null);
		}

		/// <summary>
		/// Method called when a column value in the current row has changed
		/// </summary>
		public void OnColumnChanged(ManufacturerColumn column)
		{
			this.OnColumnChanged(column, null);
		}

		/// <summary>
		/// Method called when a column value in the current row is about to change
		/// </summary>
		public void OnColumnChanging(ManufacturerColumn column, object value)
		{
			// A tracked entity that is not newly added is dropped from the EntityManager's
			// tracking as soon as one of its columns starts to change, unless the manager is set
			// to keep changed entities. This runs before the events, so handlers already see the
			// entity untracked.
			if ( this.IsEntityTracked && this.EntityState != EntityState.Added && !EntityManager.TrackChangedEntities )
			{
				// Stop tracking the current Entity, since it is being changed
				EntityManager.StopTracking(this.EntityTrackingKey);
			}

			// SuppressEntityEvents silences only the ColumnChanging handlers here. The tracking
			// step above still runs.
			if (!SuppressEntityEvents )
			{
				ManufacturerEventHandler handler = this.ColumnChanging;
				if ( handler != null )
				{
					handler(this, new ManufacturerEventArgs(column, value));
				}
			}
		}

		/// <summary>
		/// Method called when a column value in the current row has changed
		/// </summary>
		public void OnColumnChanged(ManufacturerColumn column, object value)
		{
			// When events are suppressed, both the ColumnChanged handlers and the parent
			// collection notification are skipped.
			if (!SuppressEntityEvents)
			{
				ManufacturerEventHandler handler = this.ColumnChanged;
				if ( handler != null )
				{
					handler(this, new ManufacturerEventArgs(column, value));
				}

				// notify collection of property change for data-binding
				this.OnEntityChanged();
			}
		}
		#endregion

		#region Entity Properties

		[ DataObjectField(true, false, false), Bindable(true), Description(@"") ]
		public virtual System.Int32 M_manufacturerID
		{
			get
			{
				return this.entityData.M_manufacturerID;
			}
			set
			{
				// Setting the value the field already holds returns at once: no events, no state
				// change and no tracking change. For strings, == compares by value, and two nulls
				// count as equal.
				if (this.entityData.M_manufacturerID == value)
					return;

				// ColumnChanging receives the old value; ColumnChanged below receives the new one.
				this.OnColumnChanging(ManufacturerColumn.M_manufacturerID, this.entityData.M_manufacturerID);
				this.entityData.M_manufacturerID = value;
				// The cached key object is kept in step with the ID, so a key read earlier
				// reflects later ID changes. Reading EntityId here creates the key if none exists
				// yet.
				EntityId.M_manufacturerID = value;
				// Only an Unchanged entity moves to Changed. Added and any other state are left as
				// they are, so a new row stays Added however often it is edited.
				if ( this.EntityState == EntityState.Unchanged )
				{
					this.EntityState = EntityState.Changed;
				}
				this.OnColumnChanged(ManufacturerColumn.M_manufacturerID, this.entityData.M_manufacturerID);
				this.OnPropertyChanged("M_manufacturerID");
			}
		}
 
		/// <summary>
		/// This holds the key value as last loaded. It is set directly and raises no events and
		/// changes no state.
		/// </summary>
		[ Browsable(false) ] 
		public virtual System.Int32 OriginalM_manufacturerID
		{
			get
			{
				return this.entityData.OriginalM_manufacturerID;
			}
			set
			{
				this.entityData.OriginalM_manufacturerID = value;
			}
		}
 
		/// <summary>
		/// The name is the one non-nullable string column, limited to 255 characters. Its data
		/// field starts as an empty string rather than null.
		/// </summary>
		[ DataObjectField(false, false, false, 255), Bindable(true), Description(@"") ]
		public virtual System.String M_manufacturerName
		{
			get
			{
				return this.entityData.M_manufacturerName;
			}
			set
			{
				if (this.entityData.M_manufacturerName == value)
					return;

				this.OnColumnChanging(ManufacturerColumn.M_manufacturerName, this.entityData.M_manufacturerName);
				this.entityData.M_manufacturerName = value;
				if ( this.EntityState == EntityState.Unchanged )
				{
					this.EntityState = EntityState.Changed;
				}
				this.OnColumnChanged(ManufacturerColumn.M_manufacturerName, this.entityData.M_manufacturerName);
				this.OnPropertyChanged("M_manufacturerName");
			}
		}
 
		/// <summary>
		/// The five reference slots share the same limits: name 32, URL 128, description 256. All
		/// of them are nullable.
		/// </summary>
		[ DataObjectField(false, false, true, 32), Bindable(true), Description(@"") ]
		public virtual System.String M_ref1Name
		{
			get
			{
				return this.entityData.M_ref1Name;
			}
			set
			{
				if (this.entityData.M_ref1Name == value)
					return;

				this.OnColumnChanging(ManufacturerColumn.M_ref1Name, this.entityData.M_ref1Name);
				this.entityData.M_ref1Name = value;
				if ( this.EntityState == EntityState.Unchanged )
				{
					this.EntityState = EntityState.Changed;
				}
				this.OnColumnChanged(ManufacturerColumn.M_ref1Name, this.entityData.M_ref1Name);
				this.OnPropertyChanged("M_ref1Name");
			}
		}
 
		[ DataObjectField(false, false, true, 128), Bindable(true), Description(@"") ]
		public virtual System.String M_ref1URL
		{
			get
			{
				return this.entityData.M_ref1URL;
			}
			set
			{
				if (this.entityData.M_ref1URL == value)
					return;

				this.OnColumnChanging(ManufacturerColumn.M_ref1URL, this.entityData.M_ref1URL);
				this.entityData.M_ref1URL = value;
				if ( this.EntityState == EntityState.Unchanged )
				{
					this.EntityState = EntityState.Changed;
				}
				this.OnColumnChanged(ManufacturerColumn.M_ref1URL, this.entityData.M_ref1URL);
				this.OnPropertyChanged("M_ref1URL");
			}
		}
 
		[ DataObjectField(false, false, true, 256), Bindable(true), Description(@"") ]
		public virtual System.String M_ref1Desc
		{
			get
			{
				return this.entityData.M_ref1Desc;
			}
			set
			{
				if (this.entityData.M_ref1Desc == value)
					return;

				this.OnColumnChanging(ManufacturerColumn.M_ref1Desc, this.entityData.M_ref1Desc);
				this.entityData.M_ref1Desc = value;
				if ( this.EntityState == EntityState.Unchanged )
				{
					this.EntityState = EntityState.Changed;
				}
				this.OnColumnChanged(ManufacturerColumn.M_ref1Desc, this.entityData.M_ref1Desc);
				this.OnPropertyChanged("M_ref1Desc");
			}
		}
 
		[ DataObjectField(false, false, true, 32), Bindable(true), Description(@"") ]
		public virtual System.String M_ref2Name
		{
			get
			{
				return this.entityData.M_ref2Name;
			}
			set
			{
				if (this.entityData.M_ref2Name == value)
					return;

				this.OnColumnChanging(ManufacturerColumn.M_ref2Name, this.entityData.M_ref2Name);
				this.entityData.M_ref2Name = value;
				if ( this.EntityState == EntityState.Unchanged )
				{
					this.EntityState = EntityState.Changed;
				}
				this.OnColumnChanged(ManufacturerColumn.M_ref2Name, this.entityData.M_ref2Name);
				this.OnPropertyChanged("M_ref2Name");
			}
		}
 
		[ DataObjectField(false, false, true, 128), Bindable(true), Description(@"") ]
		public virtual System.String M_ref2URL
		{
			get
			{
				return this.entityData.M_ref2URL;
			}
			set
			{
				if (this.entityData.M_ref2URL == value)
					return;

				this.OnColumnChanging(ManufacturerColumn.M_ref2URL, this.entityData.M_ref2URL);
				this.entityData.M_ref2URL = value;
				if ( this.EntityState == EntityState.Unchanged )
				{
					this.EntityState = EntityState.Changed;
				}
				this.OnColumnChanged(ManufacturerColumn.M_ref2URL, this.entityData.M_ref2URL);
				this.OnPropertyChanged("M_ref2URL");
			}
		}
 
		[ DataObjectField(false, false, true, 256), Bindable(true), Description(@"") ]
		public virtual System.String M_ref2Desc
		{
			get
			{
				return this.entityData.M_ref2Desc;
			}
			set
			{
				if (this.entityData.M_ref2Desc == value)
					return;

				this.OnColumnChanging(ManufacturerColumn.M_ref2Desc, this.entityData.M_ref2Desc);
				this.entityData.M_ref2Desc = value;
				if ( this.EntityState == EntityState.Unchanged )
				{
					this.EntityState = EntityState.Changed;
				}
				this.OnColumnChanged(ManufacturerColumn.M_ref2Desc, this.entityData.M_ref2Desc);
				this.OnPropertyChanged("M_ref2Desc");
			}
		}
 
		[ DataObjectField(false, false, true, 32), Bindable(true), Description(@"") ]
		public virtual System.String M_ref3Name
		{
			get
			{
				return this.entityData.M_ref3Name;
			}
			set
			{
				if (this.entityData.M_ref3Name == value)
					return;

				this.OnColumnChanging(ManufacturerColumn.M_ref3Name, this.entityData.M_ref3Name);
				this.entityData.M_ref3Name = value;
				if ( this.EntityState == EntityState.Unchanged )
				{
					this.EntityState = EntityState.Changed;
				}
				this.OnColumnChanged(ManufacturerColumn.M_ref3Name, this.entityData.M_ref3Name);
				this.OnPropertyChanged("M_ref3Name");
			}
		}
 
		[ DataObjectField(false, false, true, 128), Bindable(true), Description(@"") ]
		public virtual System.String M_ref3URL
		{
			get
			{
				return this.entityData.M_ref3URL;
			}
			set
			{
				if (this.entityData.M_ref3URL == value)
					return;

				this.OnColumnChanging(ManufacturerColumn.M_ref3URL, this.entityData.M_ref3URL);
				this.entityData.M_ref3URL = value;
				if ( this.EntityState == EntityState.Unchanged )
				{
					this.EntityState = EntityState.Changed;
				}
				this.OnColumnChanged(ManufacturerColumn.M_ref3URL, this.entityData.M_ref3URL);
				this.OnPropertyChanged("M_ref3URL");
			}
		}
 
		[ DataObjectField(false, false, true, 256), Bindable(true), Description(@"") ]
		public virtual System.String M_ref3Desc
		{
			get
			{
				return this.entityData.M_ref3Desc;
			}
			set
			{
				if (this.entityData.M_ref3Desc == value)
					return;

				this.OnColumnChanging(ManufacturerColumn.M_ref3Desc, this.entityData.M_ref3Desc);
				this.entityData.M_ref3Desc = value;
				if ( this.EntityState == EntityState.Unchanged )
				{
					this.EntityState = EntityState.Changed;
				}
				this.OnColumnChanged(ManufacturerColumn.M_ref3Desc, this.entityData.M_ref3Desc);
				this.OnPropertyChanged("M_ref3Desc");
			}
		}
 
		[ DataObjectField(false, false, true, 32), Bindable(true), Description(@"") ]
		public virtual System.String M_ref4Name
		{
			get
			{
				return this.entityData.M_ref4Name;
			}
			set
			{
				if (this.entityData.M_ref4Name == value)
					return;

				this.OnColumnChanging(ManufacturerColumn.M_ref4Name, this.entityData.M_ref4Name);
				this.entityData.M_ref4Name = value;
				if ( this.EntityState == EntityState.Unchanged )
				{
					this.EntityState = EntityState.Changed;
				}
				this.OnColumnChanged(ManufacturerColumn.M_ref4Name, this.entityData.M_ref4Name);
				this.OnPropertyChanged("M_ref4Name");
			}
		}
 
		[ DataObjectField(false, false, true, 128), Bindable(true), Description(@"") ]
		public virtual System.String M_ref4URL
		{
			get
			{
				return this.entityData.M_ref4URL;
			}
			set
			{
				if (this.entityData.M_ref4URL == value)
					return;

				this.OnColumnChanging(ManufacturerColumn.M_ref4URL, this.entityData.M_ref4URL);
				this.entityData.M_ref4URL = value;
				if ( this.EntityState == EntityState.Unchanged )
				{
					this.EntityState = EntityState.Changed;
				}
				this.OnColumnChanged(ManufacturerColumn.M_ref4URL, this.entityData.M_ref4URL);
				this.OnPropertyChanged("M_ref4URL");
			}
		}
 
		[ DataObjectField(false, false, true, 256), Bindable(true), Description(@"") ]
		public virtual System.String M_ref4Desc
		{
			get
			{
				return this.entityData.M_ref4Desc;
			}
			set
			{
				if (this.entityData.M_ref4Desc == value)
					return;

				this.OnColumnChanging(ManufacturerColumn.M_ref4Desc, this.entityData.M_ref4Desc);
				this.entityData.M_ref4Desc = value;
				if ( this.EntityState == EntityState.Unchanged )
				{
					this.EntityState = EntityState.Changed;
				}
				this.OnColumnChanged(ManufacturerColumn.M_ref4Desc, this.entityData.M_ref4Desc);
				this.OnPropertyChanged("M_ref4Desc");
			}
		}
 
		[ DataObjectField(false, false, true, 32), Bindable(true), Description(@"") ]
		public virtual System.String M_ref5Name
		{
			get
			{
				return this.entityData.M_ref5Name;
			}
			set
			{
				if (this.entityData.M_ref5Name == value)
					return;

				this.OnColumnChanging(ManufacturerColumn.M_ref5Name, this.entityData.M_ref5Name);
				this.entityData.M_ref5Name = value;
				if ( this.EntityState == EntityState.Unchanged )
				{
					this.EntityState = EntityState.Changed;
				}
				this.OnColumnChanged(ManufacturerColumn.M_ref5Name, this.entityData.M_ref5Name);
				this.OnPropertyChanged("M_ref5Name");
			}
		}
 
		[ DataObjectField(false, false, true, 128), Bindable(true), Description(@"") ]
		public virtual System.String M_ref5URL
		{
			get
			{
				return this.entityData.M_ref5URL;
			}
			set
			{
				if (this.entityData.M_ref5URL == value)
					return;

				this.OnColumnChanging(ManufacturerColumn.M_ref5URL, this.entityData.M_ref5URL);
				this.entityData.M_ref5URL = value;
				if ( this.EntityState == EntityState.Unchanged )
				{
					this.EntityState = EntityState.Changed;
				}
				this.OnColumnChanged(ManufacturerColumn.M_ref5URL, this.entityData.M_ref5URL);
				this.OnPropertyChanged("M_ref5URL");
			}
		}
 
		[ DataObjectField(false, false, true, 256), Bindable(true), Description(@"") ]
		public virtual System.String M_ref5Desc
		{
			get
			{
				return this.entityData.M_ref5Desc;
			}
			set
			{
				if (this.entityData.M_ref5Desc == value)
					return;

				this.OnColumnChanging(ManufacturerColumn.M_ref5Desc, this.entityData.M_ref5Desc);
				this.entityData.M_ref5Desc = value;
				if ( this.EntityState == EntityState.Unchanged )
				{
					this.EntityState = EntityState.Changed;
				}
				this.OnColumnChanged(ManufacturerColumn.M_ref5Desc, this.entityData.M_ref5Desc);
				this.OnPropertyChanged("M_ref5Desc");
			}
		}
 
		/// <summary>
		/// The site URL is nullable and allows up to 256 characters.
		/// </summary>
		[ DataObjectField(false, false, true, 256), Bindable(true), Description(@"") ]
		public virtual System.String M_siteURL
		{
			get
			{
				return this.entityData.M_siteURL;
			}
			set
			{
				if (this.entityData.M_siteURL == value)
					return;

				this.OnColumnChanging(ManufacturerColumn.M_siteURL, this.entityData.M_siteURL);
				this.entityData.M_siteURL = value;
				if ( this.EntityState == EntityState.Unchanged )
				{
					this.EntityState = EntityState.Changed;
				}
				this.OnColumnChanged(ManufacturerColumn.M_siteURL, this.entityData.M_siteURL);
				this.OnPropertyChanged("M_siteURL");
			}
		}
 

		/// <summary>
		/// Gets the underlying table name for this Entity.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public override string EntityTableName
		{
			get { return "manufacturer"; }
		}

		/// <summary>
		/// Gets the array of underlying table column names for this Entity.
		/// </summary>
		[Browsable(false), XmlIgnore()]
		public override string[] TableColumns
		{
            // A new array is built on every read, so callers may change it. The names follow the
            // order of the constructor parameters.
            get { return new string[] { "m_manufacturerID", "m_manufacturerName", "m_ref1Name", "m_ref1URL", "m_ref1Desc", "m_ref2Name", "m_ref2URL", "m_ref2Desc", "m_ref3Name", "m_ref3URL", "m_ref3Desc", "m_ref4Name", "m_ref4URL", "m_ref4Desc", "m_ref5Name", "m_ref5URL", "m_ref5Desc", "m_siteURL" }; }
		}


		/// <summary>
		/// This list is held in the data structure, and the data structure's Clone shares it. A
		/// CancelEdit or CancelChanges therefore swaps in data that still holds the same list.
		/// </summary>
		[Bindable(true)]
		public TList<DiscoveryData> DiscoveryDataCollection
		{
 
			get { return entityData.DiscoveryDataCollection; }
			set { entityData.DiscoveryDataCollection = value; }
		}
 

		#endregion

		#region Events

		/// <summary>
		/// The EventHandler that clients can use to be notified when
		/// call is made to cancel the New Pending mode
		/// </summary>
		[field: NonSerializedAttribute()]
		public event CancelAddNewEventHandler CancelAddNew;
	
		/// <summary>
		///  Raises the CancelAddNew Event
		/// </summary>
		public void OnCancelAddNew()
		{
			if (!SuppressEntityEvents)
			{
				CancelAddNewEventHandler handler = this.CancelAddNew;
				if( handler != null)
				{
					handler(this, EventArgs.Empty);
				}
			}	
		}



		#endregion

		#region IEditable, IBindingList Interface Implementation

		#region IEditableObject Members

		/// <summary>
		/// Begins an edit on an object.
		/// </summary>
		void IEditableObject.BeginEdit()
		{
			// A BeginEdit while an edit is already open is ignored, so the snapshot stays the one
			// taken at the first call.
			if (!inTxn)
			{
				this.backupData = this.entityData.Clone() as ManufacturerEntityData;
				inTxn = true;
			}
		}

		/// <summary>
		/// Discards changes since the last BeginEdit call.
		/// </summary>
		void IEditableObject.CancelEdit()
		{
			if (inTxn)
			{
				// The snapshot replaces the live data wholesale. No column events fire for the
				// restored values, and EntityState is left untouched.
				this.entityData = this.backupData;
				this.backupData = null;
				inTxn = false;

				// An entity added through the binding list that is cancelled before its first
				// EndEdit is removed from its collection again.
				if (this.bindingIsNew && this.parentCollection != null)
				{
					this.parentCollection.Remove((Manufacturer)this);
				}
			}
		}

		/// <summary>
		/// Pushes changes since the last BeginEdit or 
		/// IBindingList.AddNew call into the underlying object.
		/// </summary>
		void IEditableObject.EndEdit()
		{
			if (inTxn)
			{
				// The snapshot is dropped whether or not anything changed.
				this.backupData = null;
				if ( this.IsDirty )
				{
					// A binding-new entity with changes becomes Added. Otherwise an Unchanged
					// entity becomes Changed.
					if (this.bindingIsNew)
					{
						EntityState = EntityState.Added;
						this.bindingIsNew = false;
					}
					else if ( this.EntityState == EntityState.Unchanged )
					{
						this.EntityState = EntityState.Changed;
					}
				}
				// Cleared even when nothing was dirty, so a later CancelEdit no longer removes the
				// entity from its collection.
				this.bindingIsNew = false;
				inTxn = false;
			}
		}
		#endregion

		#region IEntity Members

		/// <summary>
		/// Gets or sets the parent collection this entity is a part of.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public override object ParentCollection
		{
			get{return parentCollection;}
			// Any value that is not a TList<Manufacturer> is stored as null.
			set{parentCollection = value as TList<Manufacturer>;}
		}

		private void OnEntityChanged()
		{
			// While an inline edit is open, collection notices are held back. Bound lists learn of
			// the change only through later edits made outside the transaction.
			if (!SuppressEntityEvents && !inTxn && parentCollection != null)
			{
				parentCollection.EntityChanged(this as Manufacturer);
			}
		}

		#endregion

		#endregion

		#region CancelChanges
		/// <summary>
		/// Cancel all the changes made to this object
		/// </summary>
		public override void CancelChanges()
		{
			((IEditableObject)this).CancelEdit();
			// Any open inline edit is rolled back first. If a state was accepted before, the data is
			// then replaced by a copy of it, so the two never share one instance.
			if (this._originalData != null)
			{
				this.entityData = null;
				this.entityData = this._originalData.Clone() as ManufacturerEntityData;
			}
		}
		#endregion

		#region AcceptChanges
		/// <summary>
		/// Accepts the changes made to this object.
		/// </summary>
		public override void AcceptChanges()
		{
			// The base class runs first. After that, the current values become the new baseline
			// for IsPropertyChanged and HasDataChanged.
			base.AcceptChanges();

			this._originalData = null;
			// A copy is stored so that later edits to the live data leave the baseline untouched.
			this._originalData = this.entityData.Clone() as ManufacturerEntityData;
		}
		#endregion

		#region PropertyChanged
		/// <summary>
		/// Determines whether the specified column differs from its original value.
		/// </summary>
		public bool IsPropertyChanged(ManufacturerColumn column)
		{
			// Each column is compared with the baseline stored by AcceptChanges. Strings are
			// compared by value, and null equals null. A column outside the list reports no
			// change.
			switch (column)
			{
				case ManufacturerColumn.M_manufacturerID:
					return !(entityData.M_manufacturerID == _originalData.M_manufacturerID);
				case ManufacturerColumn.M_manufacturerName:
					return !(entityData.M_manufacturerName == _originalData.M_manufacturerName);
				case ManufacturerColumn.M_ref1Name:
					return !(entityData.M_ref1Name == _originalData.M_ref1Name);
				case ManufacturerColumn.M_ref1URL:
					return !(entityData.M_ref1URL == _originalData.M_ref1URL);
				case ManufacturerColumn.M_ref1Desc:
					return !(entityData.M_ref1Desc == _originalData.M_ref1Desc);
				case ManufacturerColumn.M_ref2Name:
					return !(entityData.M_ref2Name == _originalData.M_ref2Name);
				case ManufacturerColumn.M_ref2URL:
					return !(entityData.M_ref2URL == _originalData.M_ref2URL);
				case ManufacturerColumn.M_ref2Desc:
					return !(entityData.M_ref2Desc == _originalData.M_ref2Desc);
				case ManufacturerColumn.M_ref3Name:
					return !(entityData.M_ref3Name == _originalData.M_ref3Name);
				case ManufacturerColumn.M_ref3URL:
					return !(entityData.M_ref3URL == _originalData.M_ref3URL);
				case ManufacturerColumn.M_ref3Desc:
					return !(entityData.M_ref3Desc == _originalData.M_ref3Desc);
				case ManufacturerColumn.M_ref4Name:
					return !(entityData.M_ref4Name == _originalData.M_ref4Name);
				case ManufacturerColumn.M_ref4URL:
					return !(entityData.M_ref4URL == _originalData.M_ref4URL);
				case ManufacturerColumn.M_ref4Desc:
					return !(entityData.M_ref4Desc == _originalData.M_ref4Desc);
				case ManufacturerColumn.M_ref5Name:
					return !(entityData.M_ref5Name == _originalData.M_ref5Name);
				case ManufacturerColumn.M_ref5URL:
					return !(entityData.M_ref5URL == _originalData.M_ref5URL);
				case ManufacturerColumn.M_ref5Desc:
					return !(entityData.M_ref5Desc == _originalData.M_ref5Desc);
				case ManufacturerColumn.M_siteURL:
					return !(entityData.M_siteURL == _originalData.M_siteURL);
				default:
					return false;
			}
		}
		#endregion
		#region HasDataChanged
		/// <summary>
		/// Determines whether any column differs from its original value.
		/// </summary>
		public bool HasDataChanged()
		{
			// This compares every column with the accepted baseline, so setting a field back to
			// its accepted value counts as unchanged here. EntityState, by contrast, stays
			// Changed.
			return (false 
									|| this.entityData.M_manufacturerID != this._originalData.M_manufacturerID
									|| this.entityData.M_manufacturerName != this._originalData.M_manufacturerName
									|| this.entityData.M_ref1Name != this._originalData.M_ref1Name
									|| this.entityData.M_ref1URL != this._originalData.M_ref1URL
									|| this.entityData.M_ref1Desc != this._originalData.M_ref1Desc
									|| this.entityData.M_ref2Name != this._originalData.M_ref2Name
									|| this.entityData.M_ref2URL != this._originalData.M_ref2URL
									|| this.entityData.M_ref2Desc != this._originalData.M_ref2Desc
									|| this.entityData.M_ref3Name != this._originalData.M_ref3Name
									|| this.entityData.M_ref3URL != this._originalData.M_ref3URL
									|| this.entityData.M_ref3Desc != this._originalData.M_ref3Desc
									|| this.entityData.M_ref4Name != this._originalData.M_ref4Name
									|| this.entityData.M_ref4URL != this._originalData.M_ref4URL
									|| this.entityData.M_ref4Desc != this._originalData.M_ref4Desc
									|| this.entityData.M_ref5Name != this._originalData.M_ref5Name
									|| this.entityData.M_ref5URL != this._originalData.M_ref5URL
									|| this.entityData.M_ref5Desc != this._originalData.M_ref5Desc
									|| this.entityData.M_siteURL != this._originalData.M_siteURL
				);
		}
		#endregion

	
		#region Copy Method
		
		/// <summary>
		/// Returns a copy of this entity object.
		/// </summary>
		public virtual Manufacturer Copy()
		{ 
			// The copy is filled through the properties, so its setters and events run on the new
			// object. The related DiscoveryData list is not carried over.
			Manufacturer newManufacturer = new Manufacturer();
			newManufacturer.M_manufacturerID = this.M_manufacturerID; 
			// The original key is copied as well, so the copy still points at the same stored row.
			newManufacturer.OriginalM_manufacturerID = this.OriginalM_manufacturerID; 
			newManufacturer.M_manufacturerName = this.M_manufacturerName; 
			newManufacturer.M_ref1Name = this.M_ref1Name; 
			newManufacturer.M_ref1URL = this.M_ref1URL; 
			newManufacturer.M_ref1Desc = this.M_ref1Desc; 
			newManufacturer.M_ref2Name = this.M_ref2Name; 
			newManufacturer.M_ref2URL = this.M_ref2URL; 
			newManufacturer.M_ref2Desc = this.M_ref2Desc; 
			newManufacturer.M_ref3Name = this.M_ref3Name; 
			newManufacturer.M_ref3URL = this.M_ref3URL; 
			newManufacturer.M_ref3Desc = this.M_ref3Desc; 
			newManufacturer.M_ref4Name = this.M_ref4Name; 
			newManufacturer.M_ref4URL = this.M_ref4URL; 
			newManufacturer.M_ref4Desc = this.M_ref4Desc; 
			newManufacturer.M_ref5Name = this.M_ref5Name; 
			newManufacturer.M_ref5URL = this.M_ref5URL; 
			newManufacturer.M_ref5Desc = this.M_ref5Desc; 
			newManufacturer.M_siteURL = this.M_siteURL; 
			// The copy's current values become its baseline, so it reports no data changes right
			// after copying.
			newManufacturer.AcceptChanges();
			return newManufacturer;
		}
		#endregion Copy Method
		
		#region Clone Method

		/// <summary>
		/// Returns a copy of this entity object.
		/// </summary>
		public object Clone()
		{
			// This is a shallow field copy made through Copy. Use DeepCopy for a full clone.
			return this.Copy();
		}
        /// <summary>
        /// A simple wrapper to view any object as a copy
        /// </summary>
        public static object MakeCopyOf(object x)
        {
            // Objects that do not implement ICloneable cause a NotSupportedException instead of
            // being returned as they are.
            if (x is ICloneable)
            {
                return (x as ICloneable).Clone();
            }

            throw new System.NotSupportedException("Object Does Not Implement the ICloneable Interface.");
        }
        #endregion

        #region DeepCopy Method

        /// <summary>
        /// Returns a copy of this entity object.
        /// </summary>
        public virtual Manufacturer DeepCopy()
		{
			// Cloning is left to EntityHelper rather than the field-by-field Copy.
			return EntityHelper.Clone<Manufacturer>(this as Manufacturer);
		}
		#endregion
		
		#region CompareSettings Method

		/// <summary>
		/// Compares the settings of this instance.
		/// </summary>
		/// <param name="toObject">To object.</param>
		/// <returns>
		/// 	<c>true</c> if the current instance is equals to the specified instance; otherwise, <c>false</c>.
		/// </returns>
		public virtual bool CompareSettings(ManufacturerBase toObject)
		{
			// A null argument gives false. The static Equals would return false in that case too.
			if (toObject == null) return false;
			
			// This calls the static field-by-field Equals below, not object.Equals.
			return ManufacturerBase.Equals(this, toObject);
		}
		#endregion

		#region Static Equals Method
		/// <summary>
		/// Compares the settings of this instance.
		/// </summary>
		/// <param name="Object1">The first object.</param>
		/// <param name="Object2">The second object.</param>
		/// <returns>
		/// 	<c>true</c> if these instances are equal; otherwise, <c>false</c>.
		/// </returns>
		public static bool Equals(ManufacturerBase Object1, ManufacturerBase Object2)
		{
            // Two nulls are equal. Exactly one null is unequal, which is checked with XOR before
            // any field is read.
            if (object.ReferenceEquals(Object1, null) && object.ReferenceEquals(Object2, null))
				return true;
			else if (Object1 == null ^ Object2 == null)
				return false;

			// Every field is checked even after a mismatch. The result depends only on the values,
			// not on how many differ.
			bool equal = true;
			
			if (Object1.M_manufacturerID != Object2.M_manufacturerID)
			{
				equal = false;	
			}
			
			if (Object1.M_manufacturerName != Object2.M_manufacturerName)
			{
				equal = false;	
			}
			
			// For nullable strings, both-null counts as equal and one-null as unequal. Two
			// non-null values are compared by content.
			if (Object1.M_ref1Name != null && Object2.M_ref1Name != null)
			{
				if (Object1.M_ref1Name != Object2.M_ref1Name)
				{
					equal = false;
				}
			}
			else if (Object1.M_ref1Name == null ^ Object2.M_ref1Name == null)
			{
				equal = false;
			}
			
			if (Object1.M_ref1URL != null && Object2.M_ref1URL != null)
			{
				if (Object1.M_ref1URL != Object2.M_ref1URL)
				{
					equal = false;
				}
			}
			else if (Object1.M_ref1URL == null ^ Object2.M_ref1URL == null)
			{
				equal = false;
			}
			
			if (Object1.M_ref1Desc != null && Object2.M_ref1Desc != null)
			{
				if (Object1.M_ref1Desc != Object2.M_ref1Desc)
				{
					equal = false;
				}
			}
			else if (Object1.M_ref1Desc == null ^ Object2.M_ref1Desc == null)
			{
				equal = false;
			}
			
			if (Object1.M_ref2Name != null && Object2.M_ref2Name != null)
			{
				if (Object1.M_ref2Name != Object2.M_ref2Name)
				{
					equal = false;
				}
			}
			else if (Object1.M_ref2Name == null ^ Object2.M_ref2Name == null)
			{
				equal = false;
			}
			
			if (Object1.M_ref2URL != null && Object2.M_ref2URL != null)
			{
				if (Object1.M_ref2URL != Object2.M_ref2URL)
				{
					equal = false;
				}
			}
			else if (Object1.M_ref2URL == null ^ Object2.M_ref2URL == null)
			{
				equal = false;
			}
			
			if (Object1.M_ref2Desc != null && Object2.M_ref2Desc != null)
			{
				if (Object1.M_ref2Desc != Object2.M_ref2Desc)
				{
					equal = false;
				}
			}
			else if (Object1.M_ref2Desc == null ^ Object2.M_ref2Desc == null)
			{
				equal = false;
			}
			
			if (Object1.M_ref3Name != null && Object2.M_ref3Name != null)
			{
				if (Object1.M_ref3Name != Object2.M_ref3Name)
				{
					equal = false;
				}
			}
			else if (Object1.M_ref3Name == null ^ Object2.M_ref3Name == null)
			{
				equal = false;
			}
			
			if (Object1.M_ref3URL != null && Object2.M_ref3URL != null)
			{
				if (Object1.M_ref3URL != Object2.M_ref3URL)
				{
					equal = false;
				}
			}
			else if (Object1.M_ref3URL == null ^ Object2.M_ref3URL == null)
			{
				equal = false;
			}
			
			if (Object1.M_ref3Desc != null && Object2.M_ref3Desc != null)
			{
				if (Object1.M_ref3Desc != Object2.M_ref3Desc)
				{
					equal = false;
				}
			}
			else if (Object1.M_ref3Desc == null ^ Object2.M_ref3Desc == null)
			{
				equal = false;
			}
			
			if (Object1.M_ref4Name != null && Object2.M_ref4Name != null)
			{
				if (Object1.M_ref4Name != Object2.M_ref4Name)
				{
					equal = false;
				}
			}
			else if (Object1.M_ref4Name == null ^ Object2.M_ref4Name == null)
			{
				equal = false;
			}
			
			if (Object1.M_ref4URL != null && Object2.M_ref4URL != null)
			{
				if (Object1.M_ref4URL != Object2.M_ref4URL)
				{
					equal = false;
				}
			}
			else if (Object1.M_ref4URL == null ^ Object2.M_ref4URL == null)
			{
				equal = false;
			}
			
			if (Object1.M_ref4Desc != null && Object2.M_ref4Desc != null)
			{
				if (Object1.M_ref4Desc != Object2.M_ref4Desc)
				{
					equal = false;
				}
			}
			else if (Object1.M_ref4Desc == null ^ Object2.M_ref4Desc == null)
			{
				equal = false;
			}
			
			if (Object1.M_ref5Name != null && Object2.M_ref5Name != null)
			{
				if (Object1.M_ref5Name != Object2.M_ref5Name)
				{
					equal = false;
				}
			}
			else if (Object1.M_ref5Name == null ^ Object2.M_ref5Name == null)
			{
				equal = false;
			}
			
			if (Object1.M_ref5URL != null && Object2.M_ref5URL != null)
			{
				if (Object1.M_ref5URL != Object2.M_ref5URL)
				{
					equal = false;
				}
			}
			else if (Object1.M_ref5URL == null ^ Object2.M_ref5URL == null)
			{
				equal = false;
			}
			
			if (Object1.M_ref5Desc != null && Object2.M_ref5Desc != null)
			{
				if (Object1.M_ref5Desc != Object2.M_ref5Desc)
				{
					equal = false;
				}
			}
			else if (Object1.M_ref5Desc == null ^ Object2.M_ref5Desc == null)
			{
				equal = false;
			}
			
			if (Object1.M_siteURL != null && Object2.M_siteURL != null)
			{
				if (Object1.M_siteURL != Object2.M_siteURL)
				{
					equal = false;
				}
			}
			else if (Object1.M_siteURL == null ^ Object2.M_siteURL == null)
			{
				equal = false;
			}
			

			return equal;
		}
		#endregion

		#region ISite

		/// <summary>
		/// Gets or sets the site of the component.
		/// </summary>
		[XmlIgnore, SoapIgnore]
		[Browsable(false)]
		public System.ComponentModel.ISite Site
		{
			get {return this._site;}
			set {this._site = value;}
		}
		#endregion
		
		#region Dispose methods
		/// <summary>
		/// The EventHandler that clients can use to be notified when the
		/// entity is disposed.
		/// </summary>
		[field: NonSerializedAttribute()]
		public event System.EventHandler Disposed;

		/// <summary>
		/// Releases all resources used by the component.
		/// </summary>
		public void Dispose()
		{
			// The link to the collection is dropped before the Disposed handlers run, so handlers
			// see the entity already detached.
			this.parentCollection = null; 
			Dispose(true); 
			// There is no finalizer here, but this keeps subclasses that add one from running it a
			// second time.
			GC.SuppressFinalize(this);
		}
	
		/// <summary>
		/// Releases the unmanaged resources used by the component, and optionally releases the managed resources.
		/// </summary>
		/// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
		protected virtual void Dispose(bool disposing)
		{
			// The Disposed event is raised only on an explicit Dispose, never from a finalizer
			// path.
			if (disposing)
			{
				System.EventHandler handler = this.Disposed;
				if( handler != null)
				{
					handler(this, EventArgs.Empty);
				}
			}
		}
		#endregion


		/// <summary>
		/// Gets and sets the EntityId.
		/// </summary>
		[XmlIgnore]
		public ManufacturerKey EntityId
		{
			get
			{
				// The key is created lazily from this entity on first read, so it is never
				// returned as null.
				if (_entityId == null)
				{
					_entityId = new ManufacturerKey(this);
				}

				return _entityId;
			}
			set
			{
				// An assigned key is pointed back at this entity. Assigning null clears it, and
				// the next read builds a new one.
				if (value != null)
					value.Entity = this;
				
				_entityId = value;
			}
		}

		/// <summary>
		/// Gets the unique Entity identifier for this entity.
		/// </summary>
		[XmlIgnore()]
		public override string EntityTrackingKey
		{
			get
			{
				// The key is built once and cached. For example, ID 42 gives "Manufacturer42", and
				// it keeps that text even if the ID changes later.
				if (this.entityTrackingKey == null)
					this.entityTrackingKey = "Manufacturer" + this.M_manufacturerID.ToString();

				return this.entityTrackingKey; 
			}
			set
			{
				// A null assignment is ignored, so the key can never be reset to be rebuilt.
				if (value != null)
					this.entityTrackingKey = value;
			}
		}

		/// <summary>
		/// Gets string text that represents this object's current state.
		/// </summary>
		public override string ToString()
		{
			// Placeholder {18} is the line break and {19} the runtime type name. Null optional
			// fields print as empty.
			return string.Format(CultureInfo.InvariantCulture,
				@"{19}{18}- M_manufacturerID: {0}{18}- M_manufacturerName: {1}{18}- M_ref1Name: {2}{18}- M_ref1URL: {3}{18}- M_ref1Desc: {4}{18}- M_ref2Name: {5}{18}- M_ref2URL: {6}{18}- M_ref2Desc: {7}{18}- M_ref3Name: {8}{18}- M_ref3URL: {9}{18}- M_ref3Desc: {10}{18}- M_ref4Name: {11}{18}- M_ref4URL: {12}{18}- M_ref4Desc: {13}{18}- M_ref5Name: {14}{18}- M_ref5URL: {15}{18}- M_ref5Desc: {16}{18}- M_siteURL: {17}{18}", this.M_manufacturerID, this.M_manufacturerName, (this.M_ref1Name == null) ? string.Empty : this.M_ref1Name.ToString(), (this.M_ref1URL == null) ? string.Empty : this.M_ref1URL.ToString(), (this.M_ref1Desc == null) ? string.Empty : this.M_ref1Desc.ToString(), (this.M_ref2Name == null) ? string.Empty : this.M_ref2Name.ToString(), (this.M_ref2URL == null) ? string.Empty : this.M_ref2URL.ToString(), (this.M_ref2Desc == null) ? string.Empty : this.M_ref2Desc.ToString(), (this.M_ref3Name == null) ? string.Empty : this.M_ref3Name.ToString(), (this.M_ref3URL == null) ? string.Empty : this.M_ref3URL.ToString(), (this.M_ref3Desc == null) ? string.Empty : this.M_ref3Desc.ToString(), (this.M_ref4Name == null) ? string.Empty : this.M_ref4Name.ToString(), (this.M_ref4URL == null) ? string.Empty : this.M_ref4URL.ToString(), (this.M_ref4Desc == null) ? string.Empty : this.M_ref4Desc.ToString(), (this.M_ref5Name == null) ? string.Empty : this.M_ref5Name.ToString(), (this.M_ref5URL == null) ? string.Empty : this.M_ref5URL.ToString(), (this.M_ref5Desc == null) ? string.Empty : this.M_ref5Desc.ToString(), (this.M_siteURL == null) ? string.Empty : this.M_siteURL.ToString(), System.Environment.NewLine, this.GetType());
		}

		// Rules Management
		#region AddValidationRules
		
		/// <summary>
		/// Adds the validation rules for this object.
		/// </summary>
			
		protected override void AddValidationRules()
		{
			// Only the name is required. The length limits repeat the sizes in the DataObjectField
			// attributes and must be kept in step with them.
			this.ValidationRules.AddRule(CommonRules.NotNull, "M_manufacturerName");
			this.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("M_manufacturerName", 255));
			this.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("M_ref1Name", 32));
			this.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("M_ref1URL", 128));
			this.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("M_ref1Desc", 256));
			this.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("M_ref2Name", 32));
			this.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("M_ref2URL", 128));
			this.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("M_ref2Desc", 256));
			this.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("M_ref3Name", 32));
			this.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("M_ref3URL", 128));
			this.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("M_ref3Desc", 256));
			this.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("M_ref4Name", 32));
			this.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("M_ref4URL", 128));
			this.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("M_ref4Desc", 256));
			this.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("M_ref5Name", 32));
			this.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("M_ref5URL", 128));
			this.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("M_ref5Desc", 256));
			this.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("M_siteURL", 256));
		}
		#endregion

		#region ManufacturerEntityData class
	
		/// <summary>
		/// This class represents the strongly typed datastructure
		/// that is representative of a row from the 'Manufacturer' table.
		/// </summary>
		[Serializable]
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class ManufacturerEntityData : System.ICloneable
		{
			#region Variable Declarations
			/// <summary>
			/// m_manufacturerID
			/// </summary>
			public System.Int32 M_manufacturerID = 0;
			/// <summary>
			/// m_manufacturerID
			/// </summary>
			public System.Int32 OriginalM_manufacturerID = 0;
			/// <summary>
			/// m_manufacturerName
			/// </summary>
			public System.String M_manufacturerName = string.Empty;
			/// <summary>
			/// m_ref1Name
			/// </summary>
			public System.String M_ref1Name = null;
			/// <summary>
			/// m_ref1URL
			/// </summary>
			public System.String M_ref1URL = null;
			/// <summary>
			/// m_ref1Desc
			/// </summary>
			public System.String M_ref1Desc = null;
			/// <summary>
			/// m_ref2Name
			/// </summary>
			public System.String M_ref2Name = null;
			/// <summary>
			/// m_ref2URL
			/// </summary>
			public System.String M_ref2URL = null;
			/// <summary>
			/// m_ref2Desc
			/// </summary>
			public System.String M_ref2Desc = null;
			/// <summary>
			/// m_ref3Name
			/// </summary>
			public System.String M_ref3Name = null;
			/// <summary>
			/// m_ref3URL
			/// </summary>
			public System.String M_ref3URL = null;
			/// <summary>
			/// m_ref3Desc
			/// </summary>
			public System.String M_ref3Desc = null;
			/// <summary>
			/// m_ref4Name
			/// </summary>
			public System.String M_ref4Name = null;
			/// <summary>
			/// m_ref4URL
			/// </summary>
			public System.String M_ref4URL = null;
			/// <summary>
			/// m_ref4Desc
			/// </summary>
			public System.String M_ref4Desc = null;
			/// <summary>
			/// m_ref5Name
			/// </summary>
			public System.String M_ref5Name = null;
			/// <summary>
			/// m_ref5URL
			/// </summary>
			public System.String M_ref5URL = null;
			/// <summary>
			/// m_ref5Desc
			/// </summary>
			public System.String M_ref5Desc = null;
			/// <summary>
			/// m_siteURL
			/// </summary>
			public System.String M_siteURL = null;
            private TList<DiscoveryData> discoveryDataManufacturer;

            #endregion

            #region Clone

            /// <summary>
            /// Makes a copy of this object.
            /// </summary>
            public object Clone()
			{
				// Strings are shared, which is harmless because they are immutable. The
				// DiscoveryData list is shared as well, so the clone keeps the loaded children.
				ManufacturerEntityData _tmp = new ManufacturerEntityData();
				_tmp.M_manufacturerID = this.M_manufacturerID;
				_tmp.OriginalM_manufacturerID = this.OriginalM_manufacturerID;
				_tmp.M_manufacturerName = this.M_manufacturerName;
				_tmp.M_ref1Name = this.M_ref1Name;
				_tmp.M_ref1URL = this.M_ref1URL;
				_tmp.M_ref1Desc = this.M_ref1Desc;
				_tmp.M_ref2Name = this.M_ref2Name;
				_tmp.M_ref2URL = this.M_ref2URL;
				_tmp.M_ref2Desc = this.M_ref2Desc;
				_tmp.M_ref3Name = this.M_ref3Name;
				_tmp.M_ref3URL = this.M_ref3URL;
				_tmp.M_ref3Desc = this.M_ref3Desc;
				_tmp.M_ref4Name = this.M_ref4Name;
				_tmp.M_ref4URL = this.M_ref4URL;
				_tmp.M_ref4Desc = this.M_ref4Desc;
				_tmp.M_ref5Name = this.M_ref5Name;
				_tmp.M_ref5URL = this.M_ref5URL;
				_tmp.M_ref5Desc = this.M_ref5Desc;
				_tmp.M_siteURL = this.M_siteURL;
				_tmp.discoveryDataManufacturer = this.discoveryDataManufacturer;
				return _tmp;
			}
			#endregion
            #region Private Children

			#region DiscoveryDataCollection
			public TList<DiscoveryData> DiscoveryDataCollection
			{
				get
				{
					// The list is created on first read, so the getter never returns null, even
					// after a null was assigned.
					if( discoveryDataManufacturer == null )
					{
						discoveryDataManufacturer = new TList<DiscoveryData>();
					}
					return discoveryDataManufacturer; 
				}
				set 
				{
					discoveryDataManufacturer = value;
				}
			}
			#endregion


            #endregion
        }
		#endregion

		/// <summary>
		/// Represents the method that handles the CancelAddNew event.
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);

	}
}
