#region Using Directives

using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Xml.Serialization;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Entities.Validation;

#endregion

#pragma warning disable 1591

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	#region AppRequestsBase Class

	/// <summary>
	/// Encapsulates the 'AppRequests' table, which ***no description available***
	/// </summary>
	[Serializable]
	[DataObject]
	[CLSCompliant(true)]
	public abstract class AppRequestsBase : EntityBase, IEntityId<AppRequestsKey>, System.IComparable, System.ICloneable, IEditableObject, IComponent, INotifyPropertyChanged
	{
		#region Variable Declarations

		/// <summary>
		/// The collection link is not serialized, so a deserialized entity has no parent until one
		/// is reassigned.
		/// </summary>
		[NonSerialized]
		private TList<AppRequests> parentCollection;

		private AppRequestsEntityData entityData;
		/// <summary>
		/// This holds the snapshot from the last AcceptChanges, and it stays null until that call.
		/// The change checks dereference it; CancelChanges keeps the current data while it is null.
		/// </summary>
		private AppRequestsEntityData _originalData;
		/// <summary>
		/// This holds the snapshot taken by BeginEdit, and it is non-null only while inTxn is true.
		/// </summary>
		private AppRequestsEntityData backupData;
		private bool inTxn = false;

		private MethodSettings _methodPKSource;
		#endregion
		
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="AppRequestsBase"/> class.
		/// </summary>
		public AppRequestsBase()
		{
			entityData = new AppRequestsEntityData();
			backupData = null;
		}
		
		public AppRequestsBase(int appRequestsMethodPK, int appRequestsRequestType, System.DateTime appRequestsRequestDate, string appRequestsRequestParam1, string appRequestsRequestParam2)
		{
			entityData = new AppRequestsEntityData();
			backupData = null;

			this.MethodPK = appRequestsMethodPK;
			this.RequestType = appRequestsRequestType;
			this.RequestDate = appRequestsRequestDate;
			this.RequestParam1 = appRequestsRequestParam1;
			this.RequestParam2 = appRequestsRequestParam2;
		}
		
		#endregion

		#region Factory Methods

		public static AppRequests CreateAppRequests(int appRequestsMethodPK, int appRequestsRequestType, DateTime appRequestsRequestDate, string appRequestsRequestParam1, string appRequestsRequestParam2)
		{
			AppRequests newAppRequests = new AppRequests();
			newAppRequests.MethodPK = appRequestsMethodPK;
			newAppRequests.RequestType = appRequestsRequestType;
			newAppRequests.RequestDate = appRequestsRequestDate;
			newAppRequests.RequestParam1 = appRequestsRequestParam1;
			newAppRequests.RequestParam2 = appRequestsRequestParam2;
			return newAppRequests;
		}
		#endregion

		#region Events triggers
		// Event delegate
		[field:NonSerialized]
		public event AppRequestsEventHandler ColumnChanging;
		[field:NonSerialized]
		public event AppRequestsEventHandler ColumnChanged;
		
		/// <summary>
		/// Raises the ColumnChanging event.
		/// </summary>
		/// <param name="column">The column that's changing.</param>
		public void OnColumnChanging(AppRequestsColumn column)
		{
			OnColumnChanging(column, null);
		}
		
		/// <summary>
		/// Raises the ColumnChanged event.
		/// </summary>
		/// <param name="column">The column that changed.</param>
		public void OnColumnChanged(AppRequestsColumn column)
		{
			OnColumnChanged(column, null);
		}
		
		/// <summary>
		/// Raises the ColumnChanging event.
		/// </summary>
		/// <param name="column">The column that's changing.</param>
		/// <param name="value">The new column value.</param>
		public void OnColumnChanging(AppRequestsColumn column, object value)
		{
			// A tracked entity that already exists in the store and is about to change is dropped
			// from tracking unless the manager is set to keep changed entities. Newly added
			// entities stay tracked.
			if (this.IsEntityTracked && this.EntityState != EntityState.Added && !Obrefen.CWW.DiscoveryDb.Entities.EntityManager.TrackChangedEntities)
			{
				Obrefen.CWW.DiscoveryDb.Entities.EntityManager.StopTracking(this.EntityTrackingKey);
			}

			if (!SuppressEntityEvents)
			{
				AppRequestsEventHandler handler = ColumnChanging;
				if(handler != null)
				{
                    handler(this, new AppRequestsEventArgs(column, value));
				}
			}
		}
		
		/// <summary>
		/// Raises the ColumnChanged event.
		/// </summary>
		/// <param name="column">The column that changed.</param>
		/// <param name="value">The new column value.</param>
		public void OnColumnChanged(AppRequestsColumn column, object value)
		{
			if (!SuppressEntityEvents)
			{
				AppRequestsEventHandler handler = ColumnChanged;
				if(handler != null)
				{
                    handler(this, new AppRequestsEventArgs(column, value));
				}
				
				this.OnEntityChanged();	
			}
		}
		#endregion
		
		#region Properties	
			
		[Browsable(false)]
		[XmlIgnore]
		[Bindable(BindableSupport.Yes)]
		public virtual MethodSettings MethodPKSource
		{
			get { return _methodPKSource; }
			set
			{ _methodPKSource = value; }	
		}

		/// <summary>
		/// Gets the name of the underlying table.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public override string EntityTableName
		{
			get { return "AppRequests"; }
		}

		/// <summary>
		/// Gets the column names of the underlying table.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public override string[] TableColumns
		{
			get
			{
				return new string[] {"PrimKey", "MethodPK", "RequestType", "RequestDate", "RequestParam1", "RequestParam2"};
			}
		}

		#endregion "Properties"
		
		#region Source Foreign Key Property
		
		#endregion
		
		#region Data Properties

		[ReadOnly(false)]
		[Description(@"")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(true, true, false)]
		public virtual long PrimKey
		{
			get { return entityData.PrimKey; }
			set
			{
				// An unchanged value returns early, so no events fire and the state does not flip
				// to Changed.
				if (entityData.PrimKey == value)
					return;

				// The changing event carries the old value, and the changed event further down
				// carries the new one.
				OnColumnChanging(AppRequestsColumn.PrimKey, entityData.PrimKey);
				entityData.PrimKey = value;
				// The cached key object is kept in step so that lookups by EntityId follow a
				// changed primary key.
				EntityId.PrimKey = value;
				// Only Unchanged moves to Changed. An Added or Deleted entity keeps its state when
				// a field is set.
				if (this.EntityState == EntityState.Unchanged)
				{
				    this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(AppRequestsColumn.PrimKey, entityData.PrimKey);
				OnPropertyChanged("PrimKey");
			}
		}

		[Description(@"")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, false)]
		public virtual int MethodPK
		{
			get { return entityData.MethodPK; }
			set
			{
				if (entityData.MethodPK == value)
					return;

				OnColumnChanging(AppRequestsColumn.MethodPK, entityData.MethodPK);
				entityData.MethodPK = value;
				if (this.EntityState == EntityState.Unchanged)
				{
				    this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(AppRequestsColumn.MethodPK, entityData.MethodPK);
				OnPropertyChanged("MethodPK");
			}
		}

		[Description(@"")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, false)]
		public virtual int RequestType
		{
			get { return entityData.RequestType; }
			set
			{
				if (entityData.RequestType == value)
					return;

				OnColumnChanging(AppRequestsColumn.RequestType, entityData.RequestType);
				entityData.RequestType = value;
				if (this.EntityState == EntityState.Unchanged)
				{
				    this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(AppRequestsColumn.RequestType, entityData.RequestType);
				OnPropertyChanged("RequestType");
			}
		}

		[Description(@"")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, false)]
		public virtual DateTime RequestDate
		{
			get { return entityData.RequestDate; }
			set
			{
				if (entityData.RequestDate == value)
					return;

				OnColumnChanging(AppRequestsColumn.RequestDate, entityData.RequestDate);
				entityData.RequestDate = value;
				if (this.EntityState == EntityState.Unchanged)
				{
				    this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(AppRequestsColumn.RequestDate, entityData.RequestDate);
				OnPropertyChanged("RequestDate");
			}
		}

		[Description(@"")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, true, 255)]
		public virtual string RequestParam1
		{
			get { return entityData.RequestParam1; }
			set
			{
				if (entityData.RequestParam1 == value)
					return;

				OnColumnChanging(AppRequestsColumn.RequestParam1, entityData.RequestParam1);
				entityData.RequestParam1 = value;
				if (this.EntityState == EntityState.Unchanged)
				{
				    this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(AppRequestsColumn.RequestParam1, entityData.RequestParam1);
				OnPropertyChanged("RequestParam1");
			}
		}

		[Description(@"")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, true, 255)]
		public virtual string RequestParam2
		{
			get { return entityData.RequestParam2; }
			set
			{
				if (entityData.RequestParam2 == value)
					return;

				OnColumnChanging(AppRequestsColumn.RequestParam2, entityData.RequestParam2);
				entityData.RequestParam2 = value;
				if (this.EntityState == EntityState.Unchanged)
				{
				    this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(AppRequestsColumn.RequestParam2, entityData.RequestParam2);
				OnPropertyChanged("RequestParam2");
			}
		}

		#endregion "Data Properties"

		#region IEditableObject Members

		/// <summary>
		/// Represents the method that handles the CancelAddNew event.
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);
		
		[field:NonSerialized]
		public event CancelAddNewEventHandler CancelAddNew;

		public void OnCancelAddNew()
		{
			if (!SuppressEntityEvents)
			{
				CancelAddNewEventHandler handler = CancelAddNew;
				if (handler != null)
				{
					handler(this, System.EventArgs.Empty);
				}
			}
		}
		
		void IEditableObject.BeginEdit()
		{
			// Nested BeginEdit calls keep the first snapshot. A single CancelEdit restores the
			// state from before the outermost edit.
			if (!inTxn)
			{
				backupData = entityData.Clone() as AppRequestsEntityData;
				inTxn = true;
			}
		}
		
		void IEditableObject.CancelEdit()
		{
			if (inTxn)
			{
                // The snapshot from BeginEdit becomes the live data directly rather than being
                // cloned. Nothing else holds a reference to it once backupData is cleared.
                entityData = backupData;
                backupData = null;
				inTxn = false;

                // A row that was added through binding and then cancelled is taken back out of its
                // collection, so an abandoned new row does not linger.
                if (bindingIsNew && parentCollection != null)
                {
                	parentCollection.Remove(this as AppRequests);
                }
			}
		}
		
		void IEditableObject.EndEdit()
		{
			if (inTxn)
			{
				backupData = null;

                // The state moves only when something was edited. A new bound row becomes Added,
                // and an existing unchanged row becomes Changed, while Added or Deleted states are
                // left as they are.
                if (this.IsDirty)
				{
					if (bindingIsNew)
					{
						this.EntityState = EntityState.Added;
						bindingIsNew = false;
					}
					else if (this.EntityState == EntityState.Unchanged)
					{
						this.EntityState = EntityState.Changed;
					}
				}

				// bindingIsNew is cleared even when nothing changed, so a later CancelEdit will no
				// longer remove the row from its collection.
				bindingIsNew = false;
				inTxn = false;
			}	
		}
		
		[Browsable(false)]
		[XmlIgnore]
		public override Object ParentCollection
		{
			get { return parentCollection; }
			set 
			{ 
				this.parentCollection = value as TList<AppRequests>;
			}
		}

		private void OnEntityChanged()
		{
			// The collection is not told about changes made inside an edit transaction, so it sees
			// no partial edits while a binding edit is open.
			if (!SuppressEntityEvents && !inTxn && parentCollection != null)
			    parentCollection.EntityChanged(this as AppRequests);
		}
		
		#endregion
				
		#region Cancel / Accept Changes Methods
			
		/// <summary>
		/// Cancels the changes.
		/// </summary>
		public override void CancelChanges()
		{
			((IEditableObject)this).CancelEdit();

			// undo changes made to object
			// If AcceptChanges has never run, _originalData is null, so the current data is kept.
			// Entities built through the constructors or the factory have no original snapshot
			// until then.
			if (_originalData == null)
				return;
			entityData = null;
			entityData = _originalData.Clone() as AppRequestsEntityData;
		}
		
		/// <summary>
		/// Accepts the changes.
		/// </summary>
		public override void AcceptChanges()
		{
			base.AcceptChanges();
			
			// replace current original object with currently data
			_originalData = null;
			_originalData = entityData.Clone() as AppRequestsEntityData;
		}
		
		/// <summary>
		/// Determines whether a property has changed since the last AcceptChanges call.
		/// </summary>
		/// <param name="column">The enumerated value corresponding to the property to check.</param>
		public bool IsPropertyChanged(AppRequestsColumn column)
		{
			switch (column)
			{
				case AppRequestsColumn.PrimKey:
					return !(entityData.PrimKey == _originalData.PrimKey);
				case AppRequestsColumn.MethodPK:
					return !(entityData.MethodPK == _originalData.MethodPK);
				case AppRequestsColumn.RequestType:
					return !(entityData.RequestType == _originalData.RequestType);
				case AppRequestsColumn.RequestDate:
					return !(entityData.RequestDate == _originalData.RequestDate);
				case AppRequestsColumn.RequestParam1:
					return !(entityData.RequestParam1 == _originalData.RequestParam1);
				case AppRequestsColumn.RequestParam2:
					return !(entityData.RequestParam2 == _originalData.RequestParam2);
				default: 
					return false;
			}
		}

		public bool HasDataChanged()
		{
			bool retVal;

			retVal = false;
			retVal = retVal || !(entityData.PrimKey == _originalData.PrimKey);
			retVal = retVal || !(entityData.MethodPK == _originalData.MethodPK);
			retVal = retVal || !(entityData.RequestType == _originalData.RequestType);
			retVal = retVal || !(entityData.RequestDate == _originalData.RequestDate);
			retVal = retVal || !(entityData.RequestParam1 == _originalData.RequestParam1);
			retVal = retVal || !(entityData.RequestParam2 == _originalData.RequestParam2);

			return retVal;
		}

		#endregion

		#region Copy Methods

		/// <summary>
		/// Performs a Shallow Copy of this Entity.
		/// </summary>
		/// <returns>AppRequests Shallow Copy</returns>
		public virtual AppRequests Copy()
		{
			AppRequests newEntity = new AppRequests();
			// Each setter raises events on the fresh copy. It has no parent collection yet, so
			// only its own handlers could see them.
			newEntity.PrimKey = this.PrimKey;
			newEntity.MethodPK = this.MethodPK;
			newEntity.RequestType = this.RequestType;
			newEntity.RequestDate = this.RequestDate;
			newEntity.RequestParam1 = this.RequestParam1;
			newEntity.RequestParam2 = this.RequestParam2;
			// The copy is marked as accepted so that its original snapshot exists and it reports
			// no changes against its own data.
			newEntity.AcceptChanges();
			return newEntity;
		}
		#endregion
		
		#region Clone Methods
		
		public object Clone()
		{
			// This is the shallow Copy, not DeepCopy.
			return this.Copy();
		}
		
		/// <summary>
		/// Returns a Typed AppRequests Entity
		/// </summary>
		public static object MakeCopyOf(object x)
		{
			if (x is ICloneable)
				return ((ICloneable)x).Clone();
			else
				throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}
		
		/// <summary>
		/// Performs a Deep Copy of the Object.
		/// </summary>
		/// <remarks>
		/// Deep Copy objects are not tracked by any Parent Collection and are a complete
		/// copy of the Entity including Child Associations.
		/// </remarks>
		/// <returns>AppRequests Full Copy</returns>
		public virtual AppRequests DeepCopy()
		{			
			return EntityHelper.Clone<AppRequests>(this as AppRequests);
		}
		#endregion
		
		#region Data Comparer Method

		/// <summary>
		/// Compares the data of the current and target AppRequests instances.
		/// </summary>
		/// <param name="toObject">The target AppRequests instance to be compared.</param>
		/// <returns>True if the data contained in the entities are identical, false otherwise.</returns>
		public virtual bool CompareSettings(AppRequestsBase toObject)
		{
			if (toObject == null)
				return false;
			return AppRequestsBase.Equals(this, toObject);
		}
		
		/// <summary>
		/// Compares the data of the two AppRequests instances.
		/// </summary>
		/// <param name="Object1">The first AppRequests instance to be compared.</param>
		/// <param name="Object2">The second AppRequests instance to be compared.</param>
		/// <returns>True if the data contained in the entities are identical, false otherwise.</returns>
		public static bool Equals(AppRequestsBase Object1, AppRequestsBase Object2)
		{
			// Two nulls are equal and one null alone is unequal; after this both sides can be
			// dereferenced.
			if (Object1 == null && Object2 == null)
				return true;
			if (Object1 == null ^ Object2 == null)
				return false;
			
			bool Equal = true;

			if (Object1.PrimKey != Object2.PrimKey)
				Equal = false;
			if (Object1.MethodPK != Object2.MethodPK)
				Equal = false;
			if (Object1.RequestType != Object2.RequestType)
				Equal = false;
			if (Object1.RequestDate != Object2.RequestDate)
				Equal = false;
			// Two null parameters count as equal, and a null against a non-null counts as
			// different. Comparison is ordinal, by string value.
			if (Object1.RequestParam1 != null && Object2.RequestParam1 != null)
			{
				if (Object1.RequestParam1 != Object2.RequestParam1)
					Equal = false;
			}
			else if (Object1.RequestParam1 == null ^ Object2.RequestParam1 == null)
			{
				Equal = false;
			}
			if (Object1.RequestParam2 != null && Object2.RequestParam2 != null)
			{
				if (Object1.RequestParam2 != Object2.RequestParam2)
					Equal = false;
			}
			else if (Object1.RequestParam2 == null ^ Object2.RequestParam2 == null)
			{
				Equal = false;
			}
			return Equal;
		}

		#endregion "DataComparer Method"

		#region IComparable Members

		/// <summary>
		/// Ordering of AppRequests instances is not supported.
		/// </summary>
		/// <param name="obj">An object to compare with this instance.</param>
		/// <exception cref="NotSupportedException">Always thrown.</exception>
		public virtual int CompareTo(object obj)
		{
			// Callers that need ordering must use AppRequestsComparer instead.
			throw new NotSupportedException();
		}
		#endregion	
		
		#region Source Parent Property Methods
		
		#endregion
		
		#region Child Property Methods	
					
		#endregion
		
		#region Methods
		
		#endregion Methods
		
		#region Extended Properties
		/// <summary>
		/// Provides access to the Site property of the underlying database object.
		/// </summary>
		[XmlIgnore()]
		[SoapIgnore()]
		[Browsable(false)]
		public System.ComponentModel.ISite Site
		{
			get { return _site; }
			set {_site = value;}
		}
		private ISite _site;
		
		/// <summary>
		/// This event needs to be manually raised in the generated property as the data
		/// is pulled from the underlying database object.
		/// </summary>
		[field:NonSerialized]
		public event EventHandler Disposed;
		
		/// <summary>
		/// Releases all base class held resources.
		/// </summary>
		public void Dispose() 
		{
			// Remove himself from his parent collection
			parentCollection = null;
			// parentCollection is cleared first, so the entity stops reporting changes to its old
			// collection even if a Disposed handler touches it.
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		
		/// <summary>
		/// Releases all class resources.
		/// </summary>
		protected virtual void Dispose(bool disposing) 
		{
			if (disposing) 
			{
				EventHandler handler = Disposed;
				if (handler != null) 
				{
					handler(this, EventArgs.Empty);
				}
			}
		}
		
        private AppRequestsKey _entityId = null;
        [XmlIgnore]
		public AppRequestsKey EntityId
		{
			get { 
			    // The key is created lazily and keeps a back reference to this entity, so setting
			    // the key's PrimKey writes through to the entity.
			    if (_entityId == null)
				{
				    _entityId = new AppRequestsKey(this); 
				}
				return _entityId; 
	    	}
			set 
			{ 
				// An assigned key is bound back to this entity so that the two stay linked.
				if (value != null)
				{
          			value.Entity = this;
				}
          		_entityId = value; 
			}
		}
        private string entityTrackingKey;

		/// <summary>
		/// Provides a unique tracking key for an instance of <see cref="AppRequests"/>.
		/// </summary>
		/// <seealso cref="Entities.AppRequestsKey"/>
        [XmlIgnore]
        public override string EntityTrackingKey
        {
            get 
            { 
                // The key is built once from PrimKey and then cached. A later PrimKey change does
                // not alter it; for example, PrimKey 42 gives "AppRequests42".
                if (entityTrackingKey == null)
                {
                    entityTrackingKey += "AppRequests";
                    entityTrackingKey += this.PrimKey.ToString();
                }
                return entityTrackingKey; 
            }
            set
            {
                // A null assignment is ignored, so the key can never be reset to be rebuilt.
                if (value != null)
                {
                    entityTrackingKey = value;
                }
			}
        }
		#endregion
		
		#region Misc Methods
		/// <summary>
		/// Creates a human readable string of the current object.
		/// </summary>
		/// <returns>String representation of object.</returns>
		public override String ToString() 
		{ 
				// Placeholder {7} is the runtime type and {6} the newline, so the output starts
				// with the type name followed by one line per column.
				return 
		    	String.Format(CultureInfo.InvariantCulture, "{7}{6}- PrimKey: {0}{6}- MethodPK: {1}{6}- RequestType: {2}{6}- RequestDate: {3}{6}- RequestParam1: {4}{6}- RequestParam2: {5}{6}", 
				PrimKey, 
				MethodPK, 
				RequestType, 
				RequestDate, 
				((RequestParam1 == null) ? String.Empty : RequestParam1.ToString()), 
				((RequestParam2 == null) ? String.Empty : RequestParam2.ToString()), Environment.NewLine, GetType());
	
		}
		#endregion
		
		#region Serialization Methods
		
		
		#endregion Serialization Methods

		#region Entity-specific Validation Rules

		/// <summary>
		/// Adds the validation rules for this entity.
		/// </summary>
		protected override void AddValidationRules()
		{
			// These limits match the 255-character size declared on the DataObjectField attributes
			// of both parameter columns.
			ValidationRules.AddRule(Obrefen.CWW.DiscoveryDb.Entities.Validation.CommonRules.StringMaxLength, new Obrefen.CWW.DiscoveryDb.Entities.Validation.CommonRules.MaxLengthRuleArgs("RequestParam1", 255));
			ValidationRules.AddRule(Obrefen.CWW.DiscoveryDb.Entities.Validation.CommonRules.StringMaxLength, new Obrefen.CWW.DiscoveryDb.Entities.Validation.CommonRules.MaxLengthRuleArgs("RequestParam2", 255));
		}
		#endregion

		/// <summary>
		/// Holds the column values of an <see cref="AppRequests"/> entity.
		/// </summary>
		[Serializable(), EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class AppRequestsEntityData : ICloneable
		{
			public object Clone()
			{
				AppRequestsEntityData _tmp = new AppRequestsEntityData();
				_tmp.PrimKey = this.PrimKey;
				_tmp.MethodPK = this.MethodPK;
				_tmp.RequestType = this.RequestType;
				_tmp.RequestDate = this.RequestDate;
				_tmp.RequestParam1 = this.RequestParam1;
				_tmp.RequestParam2 = this.RequestParam2;
			  	return _tmp;
			}
			
			// Default values for class properties
			public long PrimKey;
			public int MethodPK;
			public int RequestType;
			/// <summary>
			/// A new entity starts with RequestDate set to DateTime.MinValue rather than a real
			/// date.
			/// </summary>
			public DateTime RequestDate = System.DateTime.MinValue;
			public string RequestParam1;
			public string RequestParam2;
		}
	}
	#endregion
	public class AppRequestsComparer : System.Collections.Generic.IComparer<AppRequests>
	{
		AppRequestsColumn whichComparison;

		public AppRequestsComparer()
		{
			whichComparison = (AppRequestsColumn)Enum.GetValues(typeof(AppRequestsColumn)).GetValue(0);
		}

		public AppRequestsComparer(AppRequestsColumn column)
		{
			this.whichComparison = column;
		}

		public bool CompareSettings(AppRequests a, AppRequests b)
		{
			return this.Compare(a, b) == 0;
		}

		public int CompareSettings(AppRequests entity)
		{
			// This returns the hash code of the entity and does not compare anything.
			return entity.GetHashCode();
		}

		public int Compare(AppRequests a, AppRequests b)
		{
			// The comparison goes by property name reflected through the column enum. A comparer
			// built with the default constructor compares on the enum's first defined column.
			EntityPropertyComparer comparer = new EntityPropertyComparer(whichComparison.ToString());
			return comparer.Compare(a, b);
		}

		/// <summary>
		/// Property which provides the <see cref="AppRequestsColumn"/> value indicating
		/// which column to compare on.
		/// </summary>
		public AppRequestsColumn WhichComparison
		{
			get 
			{
				return this.whichComparison;
			}
			set
			{ 
				this.whichComparison = value;
			}
		}
	}	
	#region AppRequestsKey Class
	
	/// <summary>
	/// Wraps the unique identifier values for the <see cref="AppRequests"/> object.
	/// </summary>
	/// <seealso cref="Entities.AppRequests"/>
	[Serializable]
	[CLSCompliant(true)]
	public class AppRequestsKey : EntityKeyBase
	{
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the AppRequestsKey class.
		/// </summary>
		public AppRequestsKey()
		{}
		
		/// <summary>
		/// Initializes a new instance of the AppRequestsKey class.
		/// </summary>
		public AppRequestsKey(AppRequestsBase entity)
		{
			Entity = entity;
			if (entity != null)
			{
				primKey = entity.PrimKey;
			}
		}
		
		/// <summary>
		/// Initializes a new instance of the AppRequestsKey class.
		/// </summary>
		public AppRequestsKey(long primKey)
		{
			this.primKey = primKey;
		}
		

		#endregion Constructors
		
		#region Properties

		/// <summary>
		/// The underlying entity object to access the unique id from.
		/// </summary>		
		public AppRequestsBase Entity
		{
			get { return _entity; }
			set { _entity = value; }
		}
		
		public long PrimKey
		{
			get { return primKey; }
			set 
			{
				// The entity is updated first; its setter in turn refreshes its own EntityId.
				if (Entity != null)
				{
					Entity.PrimKey = value;
				}
				primKey = value; 
			}
		}
		#endregion Properties
		
		#region Methods
			
		// Methods
		/// <summary>
		/// Fills this object from values contained within a generic database dictionary.
		/// </summary>
		public override void Load(IDictionary values)
		{
			if (values != null)
			{
				// A missing or null PrimKey loads as 0. The setter also writes to the bound
				// entity, if there is one.
				PrimKey = (values["PrimKey"] != null) ? (long) EntityUtil.ChangeType(values["PrimKey"], typeof(long)) : 0;
			}
		}
		
		/// <summary>
		/// Converts this object to a dictionary.
		/// </summary>
		public override IDictionary ToDictionary()
		{
			Hashtable tmp = new Hashtable();
			((IDictionary) tmp).Add("PrimKey", PrimKey);
			return tmp;
		}
		
		/// <summary>
		/// Creates a human readable string of the current object.
		/// </summary>
		/// <returns>String representation of object.</returns>
		public override String ToString() 
		{ 
			return String.Format("PrimKey: {0}{1}", PrimKey, Environment.NewLine);
		}
		#endregion Methods
		
		private AppRequestsBase _entity;
		
		private long primKey;
	}

	#endregion
}
