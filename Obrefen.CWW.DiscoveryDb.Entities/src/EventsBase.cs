using System;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Data.Common;
using System.Globalization;
using Obrefen.CWW.DiscoveryDb.Entities.Validation;
using Microsoft.Practices.EnterpriseLibrary.Caching;
using Microsoft.Practices.EnterpriseLibrary.Caching.Expirations;
using System.Security.Cryptography;

namespace Obrefen.CWW.DiscoveryDb.Entities
{		
	///<summary>
	/// This class is the base class for the EventsEntity class.
	///</summary>
	/// <seealso cref="EventsEntity"/>
    [Serializable, DataObject, CLSCompliant(true)]	
	public abstract class EventsBase : EntityBase, Obrefen.CWW.DiscoveryDb.Entities.IEntityId<EventsKey>, IEntity, System.ICloneable, System.ComponentModel.IEditableObject, System.ComponentModel.IComponent, System.IDisposable, System.ComponentModel.INotifyPropertyChanged
	{		
		#region Variable Declarations

		
		/// <summary>
		/// Current field values. Setters write here, and BeginEdit/CancelEdit swap this whole
		/// object for its backup instead of restoring fields one at a time.
		/// </summary>
		private EventsBase.EventsEntityData entityData;
		/// <summary>
		/// Snapshot taken by AcceptChanges. IsPropertyChanged and HasDataChanged read it, so they
		/// need AcceptChanges to have run once, or they hit a null reference.
		/// </summary>
		private EventsBase.EventsEntityData _originalData;
		/// <summary>
		/// Copy made by IEditableObject.BeginEdit. It is non-null only while inTxn is true, and
		/// EndEdit or CancelEdit clear it.
		/// </summary>
		private EventsBase.EventsEntityData backupData;
		/// <summary>
		/// Null until it is first read. After that the cached key stays fixed even when Ev_primKey
		/// changes later.
		/// </summary>
		private string entityTrackingKey;		
		/// <summary>
		/// The owning list is not serialized, so a deserialized entity has no parent until
		/// ParentCollection is set again.
		/// </summary>
		[NonSerialized]
		private TList<Events> parentCollection;
		/// <summary>
		/// True between BeginEdit and EndEdit/CancelEdit. It makes a nested BeginEdit a no-op and
		/// holds back the parent's EntityChanged notification.
		/// </summary>
		private bool inTxn = false;
		private EventsKey _entityId;
		
		#endregion
		#region Construction
		///<summary>
		/// Initializes a new instance of the <see cref="EventsBase"/> class.
		///</summary>
		public EventsBase()
        {
			// The default constructor leaves _originalData null. Call AcceptChanges before any
			// change check is used.
			entityData = new EventsBase.EventsEntityData();
            backupData = null;
		}

		///<summary>
		/// Initializes a new instance of the <see cref="EventsBase"/> class.
		///</summary>		
		public EventsBase(System.String eventsEv_Method, System.String eventsEv_Class, System.String eventsEv_Interface, System.String eventsEv_Assembly, System.String eventsEv_Applicability, System.Boolean eventsEv_Disabled, System.Boolean eventsEv_LiveDevicesOnly)
		{
			entityData = new EventsBase.EventsEntityData();
			backupData = null;

			// Each value goes through its property setter, so a value that differs from the
			// default fires change events and marks the entity Changed.
			this.Ev_Method = eventsEv_Method;
			this.Ev_Class = eventsEv_Class;
			this.Ev_Interface = eventsEv_Interface;
			this.Ev_Assembly = eventsEv_Assembly;
			this.Ev_Applicability = eventsEv_Applicability;
			this.Ev_Disabled = eventsEv_Disabled;
			this.Ev_LiveDevicesOnly = eventsEv_LiveDevicesOnly;
		}
	
		///<summary>
		///	Factory method to create an instance of Events
		///</summary>
		/// <returns>A new instance of Events class.</returns>
		public static Events CreateEvents(System.String eventsEv_Method, System.String eventsEv_Class, System.String eventsEv_Interface, System.String eventsEv_Assembly, System.String eventsEv_Applicability, System.Boolean eventsEv_Disabled, System.Boolean eventsEv_LiveDevicesOnly)
		{
			// This goes through Events rather than EventsBase, so any logic in the derived class's
			// constructor still runs.
			Events newEventsEntity = new Events();
	
			newEventsEntity.Ev_Method = eventsEv_Method;
			newEventsEntity.Ev_Class = eventsEv_Class;
			newEventsEntity.Ev_Interface = eventsEv_Interface;
			newEventsEntity.Ev_Assembly = eventsEv_Assembly;
			newEventsEntity.Ev_Applicability = eventsEv_Applicability;
			newEventsEntity.Ev_Disabled = eventsEv_Disabled;
			newEventsEntity.Ev_LiveDevicesOnly = eventsEv_LiveDevicesOnly;
			return newEventsEntity;
		}		
		
		#endregion Construction

		#region Events

		
		///<summary>
		/// This event is raised when a column is being changed. 
		///</summary>
		[field:NonSerialized]
		public event EventsEventHandler ColumnChanging;

		
		///<summary>
		/// This event is raised when a column has been changed. 
		///</summary>
		[field:NonSerialized]
		public event EventsEventHandler ColumnChanged;
		

		
		
		#endregion Events

		#region Event Triggers

		
		#region OnColumnChanging events

		/// <summary>
		/// Raises the ColumnChanging event to indicate that the value for a particular property is being changed.
		/// </summary>
		public void OnColumnChanging(EventsColumn column)
		{
			this.OnColumnChanging(column, null);
		}

		/// <summary>
		/// Raises the ColumnChanged event to indicate that the value for a particular property has been changed.
		/// </summary>
		public void OnColumnChanged(EventsColumn column)
		{
			this.OnColumnChanged(column, null);
		}

		/// <summary>
		/// Raises the ColumnChanging event to indicate that the value for a particular property is being changed.
		/// </summary>
		public void OnColumnChanging(EventsColumn column, object value )
		{
			// When changed entities should not be tracked, a tracked entity that is not newly
			// added is released from the EntityManager on its first edit. Added entities stay
			// tracked.
			if(this.IsEntityTracked && this.EntityState != Obrefen.CWW.DiscoveryDb.Entities.EntityState.Added && !Obrefen.CWW.DiscoveryDb.Entities.EntityManager.TrackChangedEntities)
			{
				EntityManager.StopTracking(EntityTrackingKey);
			}
			
			// SuppressEntityEvents silences the event but not the tracking step above.
			if( !SuppressEntityEvents)
			{
				// The delegate is copied to a local first, so a handler that unsubscribes between
				// the null check and the call cannot cause a null invocation.
				EventsEventHandler handler = ColumnChanging;
				if(handler != null)
				{
					handler(this, new EventsEventArgs(column, value));
				}
			}
		}

		/// <summary>
		/// Raises the ColumnChanged event to indicate that the value for a particular property has been changed.
		/// </summary>
		public void OnColumnChanged(EventsColumn column, object value)
		{
			if(!SuppressEntityEvents)
			{
				EventsEventHandler handler = ColumnChanged;
				if(handler != null)
				{
					handler(this, new EventsEventArgs(column, value));
				}
				// The parent list is told about the change only when events are not suppressed.
				// OnEntityChanged also skips it during an edit transaction.
				OnEntityChanged();
			}
		}
		
		#endregion
		
		#endregion Event Triggers

		#region Public Properties 
        
		[ReadOnly(false), Description(""), Bindable(true), DataObjectField(true, true, false)]
		public virtual System.Int32 Ev_primKey
		{
			get
			{
				return entityData.Ev_primKey;
			}
			
			set
			{
				// Assigning the same value is a no-op, with no events and no state change.
				if(entityData.Ev_primKey == value)
				{
					return;
				}
				
				// The value passed with ColumnChanging is the old value. ColumnChanged below
				// receives the new one.
				OnColumnChanging(EventsColumn.Ev_primKey, entityData.Ev_primKey);
				entityData.Ev_primKey = value;
                
			    
				// update the associated EntityIdBase of EntityId Type
				EntityId.Ev_primKey = value;
 
				// Only Unchanged becomes Changed. Added and Deleted states are left as they are,
				// so a new row is still inserted rather than updated.
				if (this.EntityState == Obrefen.CWW.DiscoveryDb.Entities.EntityState.Unchanged)
				{
					this.EntityState = Obrefen.CWW.DiscoveryDb.Entities.EntityState.Changed;
				}
				OnColumnChanged(EventsColumn.Ev_primKey, entityData.Ev_primKey);
				OnPropertyChanged("Ev_primKey");
			}
		}
	
		/// <summary>
		/// The 255 here matches the StringMaxLength rule added in AddValidationRules. Change both
		/// together.
		/// </summary>
		[Description(""), Bindable(true), DataObjectField(false, false, false, 255)]
		public virtual System.String Ev_Method
		{
			get
			{
				return entityData.Ev_Method;
			}
			
			set
			{
				if(entityData.Ev_Method == value)
				{
					return;
				}
				
				OnColumnChanging(EventsColumn.Ev_Method, entityData.Ev_Method);
				entityData.Ev_Method = value;
				if (this.EntityState == Obrefen.CWW.DiscoveryDb.Entities.EntityState.Unchanged)
				{
					this.EntityState = Obrefen.CWW.DiscoveryDb.Entities.EntityState.Changed;
				}
				OnColumnChanged(EventsColumn.Ev_Method, entityData.Ev_Method);
				OnPropertyChanged("Ev_Method");
			}
		}
	
		[Description(""), Bindable(true), DataObjectField(false, false, false, 255)]
		public virtual System.String Ev_Class
		{
			get
			{
				return entityData.Ev_Class;
			}
			
			set
			{
				if(entityData.Ev_Class == value)
				{
					return;
				}
				
				OnColumnChanging(EventsColumn.Ev_Class, entityData.Ev_Class);
				entityData.Ev_Class = value;
				if (this.EntityState == Obrefen.CWW.DiscoveryDb.Entities.EntityState.Unchanged)
				{
					this.EntityState = Obrefen.CWW.DiscoveryDb.Entities.EntityState.Changed;
				}
				OnColumnChanged(EventsColumn.Ev_Class, entityData.Ev_Class);
				OnPropertyChanged("Ev_Class");
			}
		}
	
		[Description(""), Bindable(true), DataObjectField(false, false, false, 255)]
		public virtual System.String Ev_Interface
		{
			get
			{
				return entityData.Ev_Interface;
			}
			
			set
			{
				if(entityData.Ev_Interface == value)
				{
					return;
				}
				
				OnColumnChanging(EventsColumn.Ev_Interface, entityData.Ev_Interface);
				entityData.Ev_Interface = value;
				if (this.EntityState == Obrefen.CWW.DiscoveryDb.Entities.EntityState.Unchanged)
				{
					this.EntityState = Obrefen.CWW.DiscoveryDb.Entities.EntityState.Changed;
				}
				OnColumnChanged(EventsColumn.Ev_Interface, entityData.Ev_Interface);
				OnPropertyChanged("Ev_Interface");
			}
		}
	
		[Description(""), Bindable(true), DataObjectField(false, false, false, 255)]
		public virtual System.String Ev_Assembly
		{
			get
			{
				return entityData.Ev_Assembly;
			}
			
			set
			{
				if(entityData.Ev_Assembly == value)
				{
					return;
				}
				
				OnColumnChanging(EventsColumn.Ev_Assembly, entityData.Ev_Assembly);
				entityData.Ev_Assembly = value;
				if (this.EntityState == Obrefen.CWW.DiscoveryDb.Entities.EntityState.Unchanged)
				{
					this.EntityState = Obrefen.CWW.DiscoveryDb.Entities.EntityState.Changed;
				}
				OnColumnChanged(EventsColumn.Ev_Assembly, entityData.Ev_Assembly);
				OnPropertyChanged("Ev_Assembly");
			}
		}
	
		[Description(""), Bindable(true), DataObjectField(false, false, false, 255)]
		public virtual System.String Ev_Applicability
		{
			get
			{
				return entityData.Ev_Applicability;
			}
			
			set
			{
				if(entityData.Ev_Applicability == value)
				{
					return;
				}
				
				OnColumnChanging(EventsColumn.Ev_Applicability, entityData.Ev_Applicability);
				entityData.Ev_Applicability = value;
				if (this.EntityState == Obrefen.CWW.DiscoveryDb.Entities.EntityState.Unchanged)
				{
					this.EntityState = Obrefen.CWW.DiscoveryDb.Entities.EntityState.Changed;
				}
				OnColumnChanged(EventsColumn.Ev_Applicability, entityData.Ev_Applicability);
				OnPropertyChanged("Ev_Applicability");
			}
		}
	
		[Description(""), Bindable(true), DataObjectField(false, false, false)]
		public virtual System.Boolean Ev_Disabled
		{
			get
			{
				return entityData.Ev_Disabled;
			}
			
			set
			{
				if(entityData.Ev_Disabled == value)
				{
					return;
				}
				
				OnColumnChanging(EventsColumn.Ev_Disabled, entityData.Ev_Disabled);
				entityData.Ev_Disabled = value;
				if (this.EntityState == Obrefen.CWW.DiscoveryDb.Entities.EntityState.Unchanged)
				{
					this.EntityState = Obrefen.CWW.DiscoveryDb.Entities.EntityState.Changed;
				}
				OnColumnChanged(EventsColumn.Ev_Disabled, entityData.Ev_Disabled);
				OnPropertyChanged("Ev_Disabled");
			}
		}
	
		[Description(""), Bindable(true), DataObjectField(false, false, false)]
		public virtual System.Boolean Ev_LiveDevicesOnly
		{
			get
			{
				return entityData.Ev_LiveDevicesOnly;
			}
			
			set
			{
				if(entityData.Ev_LiveDevicesOnly == value)
				{
					return;
				}
				
				OnColumnChanging(EventsColumn.Ev_LiveDevicesOnly, entityData.Ev_LiveDevicesOnly);
				entityData.Ev_LiveDevicesOnly = value;
				if (this.EntityState == Obrefen.CWW.DiscoveryDb.Entities.EntityState.Unchanged)
				{
					this.EntityState = Obrefen.CWW.DiscoveryDb.Entities.EntityState.Changed;
				}
				OnColumnChanged(EventsColumn.Ev_LiveDevicesOnly, entityData.Ev_LiveDevicesOnly);
				OnPropertyChanged("Ev_LiveDevicesOnly");
			}
		}
	
		
        #endregion Public Properties
		
		#region Source Table Properties

        /// <summary>
        ///  Returns the name of the Data Source.
        /// </summary>
        /// <seealso cref="Obrefen.CWW.DiscoveryDb.Entities.IEntity.EntityTableName"/>		
		[XmlIgnore, Browsable(false)]
		public override string EntityTableName
		{
			get
			{
				return "Events";
			}
		}
		
		#endregion

		#region Column Names
		/// <summary>
		/// This property returns a list of column names for this entity
		/// </summary>
		/// <remarks>
		/// This is useful for data binding and entity reflection activities. 
		/// </remarks>
		[XmlIgnore(), Browsable(false)]
		public override string[] TableColumns
		{
			get
			{
				// These are the database column names, which start with a lowercase "ev_". The
				// property names start with "Ev_".
				return new string[]
				{
					"ev_primKey",
					"ev_Method", 
					"ev_Class", 
					"ev_Interface", 
					"ev_Assembly", 
					"ev_Applicability", 
					"ev_Disabled", 
					"ev_LiveDevicesOnly" 
				};
			}
		}
		#endregion
		
		#region IEditableObject Members

        /// <summary>
        /// A delegate that used to handle cancel add new event.
        /// </summary>
        public delegate void CancelAddNewEventHandler(Object sender, EventArgs e);
        
		/// <summary>
		///  This event gets raised whenever the CancelEdit() method is called.
		/// </summary>
		[field:NonSerialized]
		public event CancelAddNewEventHandler CancelAddNew;
		
		/// <summary>
		///  This method is a trigger for logic to be executed in 
		/// response to the CancelEdit() method. 
		/// </summary>
		public void OnCancelAddNew()
		{
			if( !SuppressEntityEvents)
			{
				EventsBase.CancelAddNewEventHandler handler = CancelAddNew;
				if(handler != null)
				{
					handler(this, EventArgs.Empty);
				}
			}		
		}
		
		void IEditableObject.BeginEdit()
		{
		    if (!inTxn)
		    {
                // Only the first BeginEdit takes a snapshot. Repeated calls from a binding grid
                // keep the original backup.
                backupData = entityData.Clone() as EventsBase.EventsEntityData;
                inTxn = true;
            }
		}

		void IEditableObject.CancelEdit()
		{
			if (inTxn)
			{		
				// The backup object itself becomes the current data, with no property setters, so
				// no column or property-changed events are raised for the rollback.
				this.entityData = backupData;
				backupData = null;										
				inTxn = false;
				
				// A row that a binding list added and then cancelled is taken out of its parent
				// list again.
				if (bindingIsNew && parentCollection != null)
				{
					parentCollection.Remove((Events)this);
				}	
			}
		}

		void IEditableObject.EndEdit()
		{
			if (inTxn)
            {
				backupData = null;

				// This unbraced if covers the whole if/else-if that follows. A clean entity keeps
				// its state, but bindingIsNew is still cleared below.
				if (this.IsDirty)
					if (bindingIsNew)
					{
						// An edited row that a binding list added becomes Added, so it is inserted
						// instead of updated.
						this.EntityState = Obrefen.CWW.DiscoveryDb.Entities.EntityState.Added;
						bindingIsNew = false;
					}
					else if(this.EntityState == Obrefen.CWW.DiscoveryDb.Entities.EntityState.Unchanged)
					{
						this.EntityState = Obrefen.CWW.DiscoveryDb.Entities.EntityState.Changed;
					}
								      		
				bindingIsNew = false;
				inTxn = false;
			}				
		}
        #endregion

        #region ICustomEntity Members

        /// <summary>
        /// Gets or sets the parent entity collection associated with the entity.
        /// </summary>
        /// <remarks>
        /// This typically contains an instance of type EntityCollection
        /// </remarks>
        /// <seealso cref="Obrefen.CWW.DiscoveryDb.Entities.IEntity.ParentCollection"/>
        [XmlIgnore, Browsable(false)]
        public override object ParentCollection
        {
            get
            {
                return parentCollection;
            }
            set
            {
                parentCollection = value as TList<Events>;
            }
        }

		private void OnEntityChanged()
		{
			// Notifications are held back during an edit transaction. After EndEdit the parent
			// only hears of the next change.
			if (!this.SuppressEntityEvents && !this.inTxn && this.parentCollection != null)
			{
				parentCollection.EntityChanged(this as Events);
			}
		}

		#endregion
		
		#region Clone() Methods 

		/// <summary>
		/// Reverts the changes made to this instance of the Entity.
		/// </summary>
		public override void CancelChanges()
		{
			((IEditableObject)this).CancelEdit();
			// CancelEdit runs first so any open transaction is closed. The accepted snapshot then
			// replaces its result.
			if (_originalData != null)
			{
				entityData = null;
				// Assigning a clone, not the snapshot itself, lets the snapshot survive later edits,
				// so CancelChanges can be called more than once.
				entityData = _originalData.Clone() as EventsBase.EventsEntityData; 
			}
		}
 
       /// <summary>
        /// Accepts the changes made to the Entity object. 
        /// </summary>
        public override void AcceptChanges()
        {
            // The base call runs before the snapshot is taken. The snapshot then holds the data as
            // it stands after the base has accepted.
            base.AcceptChanges();
            _originalData = null;
            _originalData = entityData.Clone() as EventsBase.EventsEntityData; 
        }
      
        /// <summary>
        /// Checks to see if the given column has been changed
        /// </summary>
        /// <param name="column">EventsColumn</param>
        /// <returns>TRUE if Changed</returns>
        public bool IsPropertyChanged(EventsColumn column)
        {
			switch (column)
			{
				case EventsColumn.Ev_primKey:
					// This compares against the accepted snapshot, not the edit backup, so an edit
					// that is later set back to its old value reports false.
					return entityData.Ev_primKey != _originalData.Ev_primKey;
				case EventsColumn.Ev_Method:
					return entityData.Ev_Method != _originalData.Ev_Method;
				case EventsColumn.Ev_Class:
					return entityData.Ev_Class != _originalData.Ev_Class;
				case EventsColumn.Ev_Interface:
					return entityData.Ev_Interface != _originalData.Ev_Interface;
				case EventsColumn.Ev_Assembly:
					return entityData.Ev_Assembly != _originalData.Ev_Assembly;
				case EventsColumn.Ev_Applicability:
					return entityData.Ev_Applicability != _originalData.Ev_Applicability;
				case EventsColumn.Ev_Disabled:
					return entityData.Ev_Disabled != _originalData.Ev_Disabled;
				case EventsColumn.Ev_LiveDevicesOnly:
					return entityData.Ev_LiveDevicesOnly != _originalData.Ev_LiveDevicesOnly;
                // A column not listed here reports unchanged.
                default:
					return false;
			}
        }
      
        /// <summary>
        /// Determines whether the specific Events object have been changed.
        /// </summary>
        /// <returns>Returns true if the specific Events object has been changed; otherwise, false.</returns>
        public bool HasDataChanged()
        {
            // The leading false only lets every comparison line start with ||. String comparison
            // is ordinal, so "Abc" and "abc" count as a change.
            return false
			||	entityData.Ev_primKey != _originalData.Ev_primKey
			||	entityData.Ev_Method != _originalData.Ev_Method
			||	entityData.Ev_Class != _originalData.Ev_Class
			||	entityData.Ev_Interface != _originalData.Ev_Interface
			||	entityData.Ev_Assembly != _originalData.Ev_Assembly
			||	entityData.Ev_Applicability != _originalData.Ev_Applicability
			||	entityData.Ev_Disabled != _originalData.Ev_Disabled
			||	entityData.Ev_LiveDevicesOnly != _originalData.Ev_LiveDevicesOnly
			;
        }
		
        /// <summary>
        /// Create a copy of the Entity Object.
        /// </summary>
        /// <returns>A copy of the Entity Object.</returns>
        public virtual Events Copy()
        {
            // Values are copied through the setters, and then AcceptChanges makes the copy's
            // current values its baseline. Events, parent collection, tracking key and site are
            // not carried over.
            Events copy = new Events();
			copy.Ev_primKey = this.Ev_primKey;
			copy.Ev_Method = this.Ev_Method;
			copy.Ev_Class = this.Ev_Class;
			copy.Ev_Interface = this.Ev_Interface;
			copy.Ev_Assembly = this.Ev_Assembly;
			copy.Ev_Applicability = this.Ev_Applicability;
			copy.Ev_Disabled = this.Ev_Disabled;
			copy.Ev_LiveDevicesOnly = this.Ev_LiveDevicesOnly;
	        copy.AcceptChanges();
            return copy;                    
        }
        
		///<summary>
		/// Clone method.
		///</summary>
		/// <returns>Events</returns>	
		public object Clone()
		{
			return this.Copy();
		}
		
        /// <summary>
        /// MakeCopyOf method. You should override this method in a partial class to perform more deep cloning. 
        /// </summary>
        /// <param name="x">Events instance to copy</param>
        /// <returns>A copy of the object.</returns>        
        public new static object MakeCopyOf(object x)
        {
		    // Any ICloneable is accepted, not just Events. Anything else throws.
		    if (x is System.ICloneable)
			{
				return ((System.ICloneable)x).Clone();
			}
			
			throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");
        }
        
        /// <summary>
        /// Deep copy
        /// </summary>
        /// <returns>DeepCopy of Events</returns>        
        public virtual Events DeepCopy()
        {
	        // EntityHelper.Clone does the work for this copy. Copy above sets the fields by hand.
	        return Obrefen.CWW.DiscoveryDb.Entities.EntityHelper.Clone(this as Events);
        }
        #endregion
        
        #region Comparision Methods

        /// <summary>
        /// Determines if the Entity object is equal to the currrent Object. 
        /// You should override this method in a partial class to allow more performant comparison if needed.
        /// </summary>
        /// <param name="toObject">The Entity object you want to compare to self.</param>
        /// <returns>true if the Entity object is equal to the current instance; otherwise, false.</returns>
        public virtual bool CompareSettings(EventsBase toObject)
        {
            if(toObject == null)
            {
                return false;
            }
            // This resolves to the static Equals(EventsBase, EventsBase) below, which compares
            // field values, not references.
            return Equals(this, toObject);
        }
        
        /// <summary>
        /// Compares the Object1 to Object to determine if they are the same.
        /// You should override this method in a partial class to allow more performant comparison if needed.
        /// </summary>
        /// <param name="Object1">Object being compared.</param>
        /// <param name="Object2">Object being compared.</param>
        /// <returns>True or False indicating whether the 2 objects are the same.</returns>
        public static bool Equals(EventsBase Object1, EventsBase Object2)
        {
			// Both null, return true.
			if (Object1 == null && Object2 == null)
			{
				return true;
			}
			
			// If either are null, return false.
			if (Object1 == null ^ Object2 == null)
			{
				return false;
			}

			// Handle Comparison for each property
			bool result = true;
			// Every property is checked without stopping early. The result is false if any one of
			// them differs.
			if(Object1.Ev_primKey != Object2.Ev_primKey)
            {
				result = false;
            }			
			if(Object1.Ev_Method != Object2.Ev_Method)
            {
				result = false;
            }			
			if(Object1.Ev_Class != Object2.Ev_Class)
            {
				result = false;
            }			
			if(Object1.Ev_Interface != Object2.Ev_Interface)
            {
				result = false;
            }			
			if(Object1.Ev_Assembly != Object2.Ev_Assembly)
            {
				result = false;
            }			
			if(Object1.Ev_Applicability != Object2.Ev_Applicability)
            {
				result = false;
            }			
			if(Object1.Ev_Disabled != Object2.Ev_Disabled)
            {
				result = false;
            }			
			if(Object1.Ev_LiveDevicesOnly != Object2.Ev_LiveDevicesOnly)
            {
				result = false;
            }			
            return result;
        }
		#endregion

		#region IComponent members

		/// <summary>
		/// This backs IComponent.Site only and plays no part in entity data or state.
		/// </summary>
		ISite _site = null;
		
		#region Site		
		/// <summary>
		/// Gets or sets the site of the Events object.
		/// </summary>
		/// <value>ISite</value>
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
		#endregion Site

        /// <summary>
        /// Event that is raised when disposing of the instance.
        /// </summary>
        [field:NonSerialized]
        public event EventHandler Disposed;  
		
		///<summary>
		/// Releases all resources used by the Events object.
		///</summary>
		/// <remarks>Call Dispose when you are finished using the Events object. After calling Dispose, you must release all references to the 
		/// Events object so the garbage collector can reclaim the memory that it was occupying.</remarks>	
		public void Dispose()
		{
            // parentCollection is not owned, so remove reference only.
            parentCollection = null;

			// Dispose(true) raises Disposed after the parent reference has been cleared, so
			// handlers no longer see the owning list.
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		
        /// <summary>
        /// The override of Dispose.
        /// </summary>
        /// <param name="disposing"></param>
        /// <remarks>
        /// This is not a form of polymorphism; it is a way to make sure Dispose(false) is
        /// called during object finalization. Do not overload or override Dispose here.
        /// </remarks>
        protected virtual void Dispose(bool disposing)
        {
            // Disposed is raised only on an explicit Dispose. When disposing is false, nothing is
            // done.
            if (disposing)
            {
                EventHandler handler = Disposed;
                // raise event
                if (handler != null)
                {
                    handler(this, EventArgs.Empty);
                }
            }
        }
        #endregion IComponent members

        #region IEntityId<EventsKey> Members


        /// <summary>
        ///  Identity property.
        /// </summary>
        [XmlIgnore]
        public  EventsKey EntityId
        {
			get
			{
				// Created on first read from the entity's current key value. The Ev_primKey setter
				// then keeps it in step.
				if (_entityId == null)
                {
                    _entityId = new EventsKey(this);
                }
				return _entityId;
			}
			set
			{
				// A key assigned from outside is bound back to this entity, so setting the key's
				// Ev_primKey writes through to the entity.
				if (value != null)
				{
					value.Entity = this;
				}
				_entityId = value;
			}
		}
		
        /// <summary>
        /// Gets or sets the key used to track this entity.
        /// </summary>
        [XmlIgnore]
        public override string EntityTrackingKey
        {
			get
			{
				// Example: with Ev_primKey 42 the key is "Events42". It is built once, so a key
				// read while the row is still unsaved keeps that value.
				if (entityTrackingKey == null)
				{
					entityTrackingKey = "Events" 
						 + Ev_primKey.ToString();
				}
				return entityTrackingKey;
			}
			set
			{
				// Assigning null is ignored, so the cached key cannot be reset this way.
				if (value != null)
				{
					entityTrackingKey = value;
				}
			}
		}
		#endregion

        #region Source-based Properties

        /// <summary>
        /// Converts the value of this instance to its equivalent string representation.
        /// </summary>
        /// <returns>The string representation of the SQL row values in the Data Source represented by this Entity.</returns>
		public override string ToString()
		{
			// Argument {8} is the newline and {9} the runtime type name, so the output begins with
			// the type and has one property per line.
			return string.Format(System.Globalization.CultureInfo.InvariantCulture, @"{9}{8}- Ev_primKey: {0}{8}- Ev_Method: {1}{8}- Ev_Class: {2}{8}- Ev_Interface: {3}{8}- Ev_Assembly: {4}{8}- Ev_Applicability: {5}{8}- Ev_Disabled: {6}{8}- Ev_LiveDevicesOnly: {7}{8}", Ev_primKey, Ev_Method, Ev_Class, Ev_Interface, Ev_Assembly, Ev_Applicability, Ev_Disabled, Ev_LiveDevicesOnly, Environment.NewLine, GetType());
		}

		#endregion

		#region Validation
		
		/// <summary>
		/// Updates the rule set, by adding any new validation rules.
		/// </summary>
		protected override void AddValidationRules()
		{
			// Null is rejected by NotNull, and an empty string passes it. The data class defaults
			// every string to "".
			ValidationRules.AddRule(CommonRules.NotNull, "Ev_Method");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs( "Ev_Method", 255));
			ValidationRules.AddRule(CommonRules.NotNull, "Ev_Class");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs( "Ev_Class", 255));
			ValidationRules.AddRule(CommonRules.NotNull, "Ev_Interface");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs( "Ev_Interface", 255));
			ValidationRules.AddRule(CommonRules.NotNull, "Ev_Assembly");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs( "Ev_Assembly", 255));
			ValidationRules.AddRule(CommonRules.NotNull, "Ev_Applicability");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs( "Ev_Applicability", 255));
		}
		#endregion
        #region Nested Class - EventsEntityData
        
        /// <summary>
        /// This class is used to store all the actual properties/fields of data for an instance EventsEntity.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Serializable]
        protected internal class EventsEntityData : System.ICloneable
        {
            #region Variable Declarations
            /// <summary>
            /// Variable which stores the value for the Ev_primKey property.
            /// </summary>
            public System.Int32 Ev_primKey = 0;
            /// <summary>
            /// Variable which stores the value for the Ev_Method property.
            /// </summary>
            public System.String Ev_Method = "";
            /// <summary>
            /// Variable which stores the value for the Ev_Class property.
            /// </summary>
            public System.String Ev_Class = "";
            /// <summary>
            /// Variable which stores the value for the Ev_Interface property.
            /// </summary>
            public System.String Ev_Interface = "";
            /// <summary>
            /// Variable which stores the value for the Ev_Assembly property.
            /// </summary>
            public System.String Ev_Assembly = "";
            /// <summary>
            /// Variable which stores the value for the Ev_Applicability property.
            /// </summary>
            public System.String Ev_Applicability = "";
            /// <summary>
            /// Variable which stores the value for the Ev_Disabled property.
            /// </summary>
            public System.Boolean Ev_Disabled = false;
            /// <summary>
            /// Variable which stores the value for the Ev_LiveDevicesOnly property.
            /// </summary>
            public System.Boolean Ev_LiveDevicesOnly = true;

            #endregion Variable Declarations

            /// <summary>
            /// Clone Function required for transactions.
            /// </summary>
            /// <returns>EventsEntityData (Memberwise Clone)</returns>
            public object Clone()
            {
                 // Strings are immutable and the rest are value types, so a field-by-field copy is
                 // fully independent of the source.
                 return new EventsEntityData()
                 {
					Ev_primKey = this.Ev_primKey,
					Ev_Method = this.Ev_Method,
					Ev_Class = this.Ev_Class,
					Ev_Interface = this.Ev_Interface,
					Ev_Assembly = this.Ev_Assembly,
					Ev_Applicability = this.Ev_Applicability,
					Ev_Disabled = this.Ev_Disabled,
					Ev_LiveDevicesOnly = this.Ev_LiveDevicesOnly
                 };
            }
        }
        #endregion EventsEntityData
    }
}
