using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Obrefen.CWW.DiscoveryDb.Entities.Validation;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	///<summary>
	/// An object representation of the 'PrinterAdmin' table. The <see cref="PrinterAdmin"/> class inherits
	/// from this object. Its key is the key of the DiscoveryData row it belongs to.
	///</summary>
	[Serializable, DataObject, CLSCompliant(true)]
	public abstract class PrinterAdminBase : EntityBase, IEntityId<PrinterAdminKey>, IEntity, ICloneable, IEditableObject, IComponent, IDisposable, INotifyPropertyChanged
	{
		PrinterAdminEntityData entityData;
		PrinterAdminEntityData _originalData;
		PrinterAdminEntityData backupData;
		private string entityTrackingKey;
		[NonSerialized]
		private TList<PrinterAdmin> parentCollection;
		private bool inTxn;
		private PrinterAdminKey _entityId;
		private DiscoveryData _primaryKeySource;

		[field:NonSerialized]
		public event PrinterAdminEventHandler ColumnChanging;

		[field:NonSerialized]
		public event PrinterAdminEventHandler ColumnChanged;

		public PrinterAdminBase()
		{
			entityData = new PrinterAdminEntityData();
			backupData = null;
		}

		public void OnColumnChanging(PrinterAdminColumn column, object value)
		{
			if(IsEntityTracked && this.EntityState != EntityState.Added && !EntityManager.TrackChangedEntities)
				EntityManager.StopTracking(this.EntityTrackingKey);

			if(!SuppressEntityEvents)
			{
				PrinterAdminEventHandler handler = ColumnChanging;
				if(handler != null)
					handler(this, new PrinterAdminEventArgs(column, value));
			}
		}

		public void OnColumnChanged(PrinterAdminColumn column, object value)
		{
			if(!SuppressEntityEvents)
			{
				PrinterAdminEventHandler handler = ColumnChanged;
				if(handler != null)
					handler(this, new PrinterAdminEventArgs(column, value));
				this.OnEntityChanged();
			}
		}

		[Description(""), Bindable(true), DataObjectField(true, false, false)]
		public virtual System.Int32 PrimaryKey
		{
			get { return entityData.PrimaryKey; }
			set
			{
				if (entityData.PrimaryKey == value)
					return;

				OnColumnChanging(PrinterAdminColumn.PrimaryKey, this.entityData.PrimaryKey);
				entityData.PrimaryKey = value;
				this.EntityId.PrimaryKey = value;
				if(this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;

				OnColumnChanged(PrinterAdminColumn.PrimaryKey, this.entityData.PrimaryKey);
				OnPropertyChanged("PrimaryKey");
			}
		}

		/// <summary>The key the row was read with, for updates that change the key.</summary>
		[Browsable(false)]
		public virtual System.Int32 OriginalPrimaryKey
		{
			get { return this.entityData.OriginalPrimaryKey; }
			set { this.entityData.OriginalPrimaryKey = value; }
		}

		[Description(""), Bindable(true), DataObjectField(false, false, false, 255)]
		public virtual System.String AdminName
		{
			get { return entityData.AdminName; }
			set
			{
				if (entityData.AdminName == value)
					return;

				OnColumnChanging(PrinterAdminColumn.AdminName, this.entityData.AdminName);
				entityData.AdminName = value;
				if(this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;

				OnColumnChanged(PrinterAdminColumn.AdminName, this.entityData.AdminName);
				OnPropertyChanged("AdminName");
			}
		}

		[Description(""), Bindable(true), DataObjectField(false, false, false, 255)]
		public virtual System.String AdminPassword
		{
			get { return entityData.AdminPassword; }
			set
			{
				if (entityData.AdminPassword == value)
					return;

				OnColumnChanging(PrinterAdminColumn.AdminPassword, this.entityData.AdminPassword);
				entityData.AdminPassword = value;
				if(this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;

				OnColumnChanged(PrinterAdminColumn.AdminPassword, this.entityData.AdminPassword);
				OnPropertyChanged("AdminPassword");
			}
		}

		/// <summary>The DiscoveryData row this row belongs to, filled by a deep load.</summary>
		[XmlIgnore, Browsable(false), Bindable(BindableSupport.Yes)]
		public virtual DiscoveryData PrimaryKeySource
		{
			get { return this._primaryKeySource; }
			set { this._primaryKeySource = value; }
		}

		[XmlIgnore, Browsable(false)]
		public override string EntityTableName
		{
			get { return "PrinterAdmin"; }
		}

		[XmlIgnore, Browsable(false)]
		public override string[] TableColumns
		{
			get { return new string[] {"primaryKey", "AdminName", "AdminPassword"}; }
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
				backupData = this.entityData.Clone() as PrinterAdminEntityData;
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
					parentCollection.Remove((PrinterAdmin)this);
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
			set { parentCollection = value as TList<PrinterAdmin>; }
		}

		private void OnEntityChanged()
		{
			if (!SuppressEntityEvents && !inTxn && parentCollection != null)
				parentCollection.EntityChanged(this as PrinterAdmin);
		}

		public override void CancelChanges()
		{
			((IEditableObject)this).CancelEdit();
			if (_originalData == null)
				return;
			this.entityData = null;
			this.entityData = _originalData.Clone() as PrinterAdminEntityData;
		}

		public override void AcceptChanges()
		{
			base.AcceptChanges();
			this._originalData = null;
			this._originalData = this.entityData.Clone() as PrinterAdminEntityData;
		}

		public bool IsPropertyChanged(PrinterAdminColumn column)
		{
			switch(column)
			{
				case PrinterAdminColumn.PrimaryKey:
					return this.entityData.PrimaryKey != this._originalData.PrimaryKey;
				case PrinterAdminColumn.AdminName:
					return this.entityData.AdminName != this._originalData.AdminName;
				case PrinterAdminColumn.AdminPassword:
					return this.entityData.AdminPassword != this._originalData.AdminPassword;
				default:
					return false;
			}
		}

		public bool HasDataChanged()
		{
			return this.entityData.PrimaryKey != this._originalData.PrimaryKey || this.entityData.AdminName != this._originalData.AdminName || this.entityData.AdminPassword != this._originalData.AdminPassword;
		}

		public virtual PrinterAdmin Copy()
		{
			PrinterAdmin copy = new PrinterAdmin();
			copy.PrimaryKey = this.PrimaryKey;
			copy.OriginalPrimaryKey = this.OriginalPrimaryKey;
			copy.AdminName = this.AdminName;
			copy.AdminPassword = this.AdminPassword;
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

		public virtual PrinterAdmin DeepCopy()
		{
			return EntityHelper.Clone<PrinterAdmin>(this as PrinterAdmin);
		}

		public virtual bool CompareSettings(PrinterAdminBase toObject)
		{
			if (toObject == null) return false;
			return Equals(this, toObject);
		}

		public static bool Equals(PrinterAdminBase Object1, PrinterAdminBase Object2)
		{
			if (Object1 == null && Object2 == null)
				return true;
			if (Object1 == null ^ Object2 == null)
				return false;
			return object.Equals(Object1.PrimaryKey, Object2.PrimaryKey) && object.Equals(Object1.AdminName, Object2.AdminName) && object.Equals(Object1.AdminPassword, Object2.AdminPassword);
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
		public PrinterAdminKey EntityId
		{
			get
			{
				if (_entityId == null)
					_entityId = new PrinterAdminKey(this);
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
					this.entityTrackingKey = "PrinterAdmin" + this.PrimaryKey.ToString();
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
				"{4}{3}- PrimaryKey: {0}{3}- AdminName: {1}{3}- AdminPassword: {2}{3}",
				this.PrimaryKey, this.AdminName, this.AdminPassword, Environment.NewLine, GetType());
		}

		protected override void AddValidationRules()
		{
			ValidationRules.AddRule(CommonRules.NotNull, "AdminName");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("AdminName", 255));
			ValidationRules.AddRule(CommonRules.NotNull, "AdminPassword");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("AdminPassword", 255));
		}

		[Serializable, EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class PrinterAdminEntityData : ICloneable
		{
			public System.Int32 PrimaryKey;
			public System.Int32 OriginalPrimaryKey;
			public System.String AdminName = string.Empty;
			public System.String AdminPassword = string.Empty;

			public object Clone()
			{
				PrinterAdminEntityData copy = new PrinterAdminEntityData();
				copy.PrimaryKey = this.PrimaryKey;
				copy.OriginalPrimaryKey = this.OriginalPrimaryKey;
				copy.AdminName = this.AdminName;
				copy.AdminPassword = this.AdminPassword;
				return copy;
			}
		}

		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);
	}
}
