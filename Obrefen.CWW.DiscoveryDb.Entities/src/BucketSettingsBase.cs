using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Obrefen.CWW.DiscoveryDb.Entities.Validation;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	///<summary>
	/// An object representation of the 'BucketSettings' table. The <see cref="BucketSettings"/> class inherits
	/// from this object. Each bucket is keyed by its name.
	///</summary>
	[Serializable, DataObject, CLSCompliant(true)]
	public abstract class BucketSettingsBase : EntityBase, IEntityId<BucketSettingsKey>, IEntity, ICloneable, IEditableObject, IComponent, IDisposable, INotifyPropertyChanged
	{
		BucketSettingsEntityData entityData;
		BucketSettingsEntityData _originalData;
		BucketSettingsEntityData backupData;
		private string entityTrackingKey;
		[NonSerialized]
		private TList<BucketSettings> parentCollection;
		private bool inTxn;
		private BucketSettingsKey _entityId;

		[field:NonSerialized]
		public event BucketSettingsEventHandler ColumnChanging;

		[field:NonSerialized]
		public event BucketSettingsEventHandler ColumnChanged;

		public BucketSettingsBase()
		{
			entityData = new BucketSettingsEntityData();
			backupData = null;
		}

		public void OnColumnChanging(BucketSettingsColumn column, object value)
		{
			if(IsEntityTracked && this.EntityState != EntityState.Added && !EntityManager.TrackChangedEntities)
				EntityManager.StopTracking(this.EntityTrackingKey);

			if(!SuppressEntityEvents)
			{
				BucketSettingsEventHandler handler = ColumnChanging;
				if(handler != null)
					handler(this, new BucketSettingsEventArgs(column, value));
			}
		}

		public void OnColumnChanged(BucketSettingsColumn column, object value)
		{
			if(!SuppressEntityEvents)
			{
				BucketSettingsEventHandler handler = ColumnChanged;
				if(handler != null)
					handler(this, new BucketSettingsEventArgs(column, value));
				this.OnEntityChanged();
			}
		}

		[Description(""), Bindable(true), DataObjectField(true, false, false, 255)]
		public virtual System.String Name
		{
			get { return entityData.Name; }
			set
			{
				if (entityData.Name == value)
					return;

				OnColumnChanging(BucketSettingsColumn.Name, this.entityData.Name);
				entityData.Name = value;
				this.EntityId.Name = value;
				if(this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;

				OnColumnChanged(BucketSettingsColumn.Name, this.entityData.Name);
				OnPropertyChanged("Name");
			}
		}

		/// <summary>The key the row was read with, for updates that change the key.</summary>
		[Browsable(false)]
		public virtual System.String OriginalName
		{
			get { return this.entityData.OriginalName; }
			set { this.entityData.OriginalName = value; }
		}

		[Description(""), Bindable(true), DataObjectField(false, false, false)]
		public virtual System.Int32 MaxGlobalThreads
		{
			get { return entityData.MaxGlobalThreads; }
			set
			{
				if (entityData.MaxGlobalThreads == value)
					return;

				OnColumnChanging(BucketSettingsColumn.MaxGlobalThreads, this.entityData.MaxGlobalThreads);
				entityData.MaxGlobalThreads = value;
				if(this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;

				OnColumnChanged(BucketSettingsColumn.MaxGlobalThreads, this.entityData.MaxGlobalThreads);
				OnPropertyChanged("MaxGlobalThreads");
			}
		}

		[Description(""), Bindable(true), DataObjectField(false, false, false)]
		public virtual System.Int32 MaxDiscThreads
		{
			get { return entityData.MaxDiscThreads; }
			set
			{
				if (entityData.MaxDiscThreads == value)
					return;

				OnColumnChanging(BucketSettingsColumn.MaxDiscThreads, this.entityData.MaxDiscThreads);
				entityData.MaxDiscThreads = value;
				if(this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;

				OnColumnChanged(BucketSettingsColumn.MaxDiscThreads, this.entityData.MaxDiscThreads);
				OnPropertyChanged("MaxDiscThreads");
			}
		}

		[Description(""), Bindable(true), DataObjectField(false, false, false)]
		public virtual System.Int32 MinDiscThreads
		{
			get { return entityData.MinDiscThreads; }
			set
			{
				if (entityData.MinDiscThreads == value)
					return;

				OnColumnChanging(BucketSettingsColumn.MinDiscThreads, this.entityData.MinDiscThreads);
				entityData.MinDiscThreads = value;
				if(this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;

				OnColumnChanged(BucketSettingsColumn.MinDiscThreads, this.entityData.MinDiscThreads);
				OnPropertyChanged("MinDiscThreads");
			}
		}

		[Description(""), Bindable(true), DataObjectField(false, false, false)]
		public virtual System.Int32 Weight
		{
			get { return entityData.Weight; }
			set
			{
				if (entityData.Weight == value)
					return;

				OnColumnChanging(BucketSettingsColumn.Weight, this.entityData.Weight);
				entityData.Weight = value;
				if(this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;

				OnColumnChanged(BucketSettingsColumn.Weight, this.entityData.Weight);
				OnPropertyChanged("Weight");
			}
		}

		[Description(""), Bindable(true), DataObjectField(false, false, false)]
		public virtual System.Int32 MaxItemsPerThread
		{
			get { return entityData.MaxItemsPerThread; }
			set
			{
				if (entityData.MaxItemsPerThread == value)
					return;

				OnColumnChanging(BucketSettingsColumn.MaxItemsPerThread, this.entityData.MaxItemsPerThread);
				entityData.MaxItemsPerThread = value;
				if(this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;

				OnColumnChanged(BucketSettingsColumn.MaxItemsPerThread, this.entityData.MaxItemsPerThread);
				OnPropertyChanged("MaxItemsPerThread");
			}
		}

		[Description(""), Bindable(true), DataObjectField(false, false, false)]
		public virtual System.Int32 MaxGlobalItems
		{
			get { return entityData.MaxGlobalItems; }
			set
			{
				if (entityData.MaxGlobalItems == value)
					return;

				OnColumnChanging(BucketSettingsColumn.MaxGlobalItems, this.entityData.MaxGlobalItems);
				entityData.MaxGlobalItems = value;
				if(this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;

				OnColumnChanged(BucketSettingsColumn.MaxGlobalItems, this.entityData.MaxGlobalItems);
				OnPropertyChanged("MaxGlobalItems");
			}
		}

		[Description(""), Bindable(true), DataObjectField(false, false, false)]
		public virtual System.Int32 MinItemsPerThread
		{
			get { return entityData.MinItemsPerThread; }
			set
			{
				if (entityData.MinItemsPerThread == value)
					return;

				OnColumnChanging(BucketSettingsColumn.MinItemsPerThread, this.entityData.MinItemsPerThread);
				entityData.MinItemsPerThread = value;
				if(this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;

				OnColumnChanged(BucketSettingsColumn.MinItemsPerThread, this.entityData.MinItemsPerThread);
				OnPropertyChanged("MinItemsPerThread");
			}
		}

		[XmlIgnore, Browsable(false)]
		public override string EntityTableName
		{
			get { return "BucketSettings"; }
		}

		[XmlIgnore, Browsable(false)]
		public override string[] TableColumns
		{
			get { return new string[] {"Name", "MaxGlobalThreads", "MaxDiscThreads", "MinDiscThreads", "Weight", "MaxItemsPerThread", "MaxGlobalItems", "MinItemsPerThread"}; }
		}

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

		void IEditableObject.BeginEdit()
		{
			if (!inTxn)
			{
				backupData = this.entityData.Clone() as BucketSettingsEntityData;
				inTxn = true;
			}
		}

		void IEditableObject.CancelEdit()
		{
			if (inTxn)
			{
				this.entityData = backupData;
				backupData = null;
				inTxn = false;
				if (bindingIsNew && parentCollection != null)
					parentCollection.Remove((BucketSettings)this);
			}
		}

		void IEditableObject.EndEdit()
		{
			if (inTxn)
			{
				backupData = null;
				if (this.IsDirty)
				{
					if (bindingIsNew)
					{
						this.EntityState = EntityState.Added;
						bindingIsNew = false;
					}
					else if (this.EntityState == EntityState.Unchanged)
						this.EntityState = EntityState.Changed;
				}
				bindingIsNew = false;
				inTxn = false;
			}
		}

		[XmlIgnore, Browsable(false)]
		public override object ParentCollection
		{
			get { return parentCollection; }
			set { parentCollection = value as TList<BucketSettings>; }
		}

		private void OnEntityChanged()
		{
			if (!SuppressEntityEvents && !inTxn && parentCollection != null)
				parentCollection.EntityChanged(this as BucketSettings);
		}

		public override void CancelChanges()
		{
			((IEditableObject)this).CancelEdit();
			if (_originalData == null)
				return;
			this.entityData = null;
			this.entityData = _originalData.Clone() as BucketSettingsEntityData;
		}

		public override void AcceptChanges()
		{
			base.AcceptChanges();
			this._originalData = null;
			this._originalData = this.entityData.Clone() as BucketSettingsEntityData;
		}

		public bool IsPropertyChanged(BucketSettingsColumn column)
		{
			switch(column)
			{
				case BucketSettingsColumn.Name:
					return this.entityData.Name != this._originalData.Name;
				case BucketSettingsColumn.MaxGlobalThreads:
					return this.entityData.MaxGlobalThreads != this._originalData.MaxGlobalThreads;
				case BucketSettingsColumn.MaxDiscThreads:
					return this.entityData.MaxDiscThreads != this._originalData.MaxDiscThreads;
				case BucketSettingsColumn.MinDiscThreads:
					return this.entityData.MinDiscThreads != this._originalData.MinDiscThreads;
				case BucketSettingsColumn.Weight:
					return this.entityData.Weight != this._originalData.Weight;
				case BucketSettingsColumn.MaxItemsPerThread:
					return this.entityData.MaxItemsPerThread != this._originalData.MaxItemsPerThread;
				case BucketSettingsColumn.MaxGlobalItems:
					return this.entityData.MaxGlobalItems != this._originalData.MaxGlobalItems;
				case BucketSettingsColumn.MinItemsPerThread:
					return this.entityData.MinItemsPerThread != this._originalData.MinItemsPerThread;
				default:
					return false;
			}
		}

		public bool HasDataChanged()
		{
			return this.entityData.Name != this._originalData.Name || this.entityData.MaxGlobalThreads != this._originalData.MaxGlobalThreads || this.entityData.MaxDiscThreads != this._originalData.MaxDiscThreads || this.entityData.MinDiscThreads != this._originalData.MinDiscThreads || this.entityData.Weight != this._originalData.Weight || this.entityData.MaxItemsPerThread != this._originalData.MaxItemsPerThread || this.entityData.MaxGlobalItems != this._originalData.MaxGlobalItems || this.entityData.MinItemsPerThread != this._originalData.MinItemsPerThread;
		}

		public virtual BucketSettings Copy()
		{
			BucketSettings copy = new BucketSettings();
			copy.Name = this.Name;
			copy.OriginalName = this.OriginalName;
			copy.MaxGlobalThreads = this.MaxGlobalThreads;
			copy.MaxDiscThreads = this.MaxDiscThreads;
			copy.MinDiscThreads = this.MinDiscThreads;
			copy.Weight = this.Weight;
			copy.MaxItemsPerThread = this.MaxItemsPerThread;
			copy.MaxGlobalItems = this.MaxGlobalItems;
			copy.MinItemsPerThread = this.MinItemsPerThread;
			copy.AcceptChanges();
			return copy;
		}

		public object Clone()
		{
			return this.Copy();
		}

		public static object MakeCopyOf(object x)
		{
			if (x is ICloneable)
				return (x as ICloneable).Clone();
			else
				throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}

		public virtual BucketSettings DeepCopy()
		{
			return EntityHelper.Clone<BucketSettings>(this as BucketSettings);
		}

		public virtual bool CompareSettings(BucketSettingsBase toObject)
		{
			if (toObject == null) return false;
			return Equals(this, toObject);
		}

		public static bool Equals(BucketSettingsBase Object1, BucketSettingsBase Object2)
		{
			if (Object1 == null && Object2 == null)
				return true;
			if (Object1 == null ^ Object2 == null)
				return false;
			return object.Equals(Object1.Name, Object2.Name) && object.Equals(Object1.MaxGlobalThreads, Object2.MaxGlobalThreads) && object.Equals(Object1.MaxDiscThreads, Object2.MaxDiscThreads) && object.Equals(Object1.MinDiscThreads, Object2.MinDiscThreads) && object.Equals(Object1.Weight, Object2.Weight) && object.Equals(Object1.MaxItemsPerThread, Object2.MaxItemsPerThread) && object.Equals(Object1.MaxGlobalItems, Object2.MaxGlobalItems) && object.Equals(Object1.MinItemsPerThread, Object2.MinItemsPerThread);
		}

		[XmlIgnore, SoapIgnore, Browsable(false)]
		public ISite Site
		{
			get { return _site; }
			set { _site = value; }
		}
		private ISite _site;

		[field:NonSerialized]
		public event EventHandler Disposed;

		public void Dispose()
		{
			this.parentCollection = null;
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing && Disposed != null)
				Disposed(this, EventArgs.Empty);
		}

		[XmlIgnore]
		public BucketSettingsKey EntityId
		{
			get
			{
				if (_entityId == null)
					_entityId = new BucketSettingsKey(this);
				return _entityId;
			}
			set
			{
				if (value != null) value.Entity = this;
				_entityId = value;
			}
		}

		[XmlIgnore]
		public override string EntityTrackingKey
		{
			get
			{
				if (this.entityTrackingKey == null)
					this.entityTrackingKey = "BucketSettings" + this.Name.ToString();
				return this.entityTrackingKey;
			}
			set
			{
				if (value != null)
					this.entityTrackingKey = value;
			}
		}

		public override string ToString()
		{
			return string.Format(System.Globalization.CultureInfo.InvariantCulture,
				"{9}{8}- Name: {0}{8}- MaxGlobalThreads: {1}{8}- MaxDiscThreads: {2}{8}- MinDiscThreads: {3}{8}- Weight: {4}{8}- MaxItemsPerThread: {5}{8}- MaxGlobalItems: {6}{8}- MinItemsPerThread: {7}{8}",
				this.Name, this.MaxGlobalThreads, this.MaxDiscThreads, this.MinDiscThreads, this.Weight, this.MaxItemsPerThread, this.MaxGlobalItems, this.MinItemsPerThread, Environment.NewLine, GetType());
		}

		protected override void AddValidationRules()
		{
			ValidationRules.AddRule(CommonRules.NotNull, "Name");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Name", 255));
		}

		[Serializable, EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class BucketSettingsEntityData : ICloneable
		{
			public System.String Name = string.Empty;
			public System.String OriginalName;
			public System.Int32 MaxGlobalThreads;
			public System.Int32 MaxDiscThreads;
			public System.Int32 MinDiscThreads;
			public System.Int32 Weight;
			public System.Int32 MaxItemsPerThread;
			public System.Int32 MaxGlobalItems;
			public System.Int32 MinItemsPerThread;

			public object Clone()
			{
				BucketSettingsEntityData copy = new BucketSettingsEntityData();
				copy.Name = this.Name;
				copy.OriginalName = this.OriginalName;
				copy.MaxGlobalThreads = this.MaxGlobalThreads;
				copy.MaxDiscThreads = this.MaxDiscThreads;
				copy.MinDiscThreads = this.MinDiscThreads;
				copy.Weight = this.Weight;
				copy.MaxItemsPerThread = this.MaxItemsPerThread;
				copy.MaxGlobalItems = this.MaxGlobalItems;
				copy.MinItemsPerThread = this.MinItemsPerThread;
				return copy;
			}
		}

		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);
	}
}
