#pragma warning disable 1591

namespace Obrefen.DeviceManagement.Data.SQL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="TalriraDBCWWNew")]
	public partial class XDMDataObjectsDataContext : System.Data.Linq.DataContext
	{
		
		/// <summary>
		/// Shared by every context created through the constructors without a mapping source, so
		/// the attribute mapping is built once and reused.
		/// </summary>
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();
		
    #region Extensibility Method Definitions
    /// <summary>
    /// Partial method: if no other part of the class implements it, the compiler removes every
    /// call.
    /// </summary>
    partial void OnCreated();
    #endregion
		
		/// <summary>
		/// Connects with the built-in connection string. Use another overload to reach a different
		/// database.
		/// </summary>
		public XDMDataObjectsDataContext() : 
				base("Data Source=sqlserver.example;Initial Catalog=TalriraDBCWWNew;Integrated Security=True", mappingSource)
		{
			OnCreated();
		}
		
		public XDMDataObjectsDataContext(string connection) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		public XDMDataObjectsDataContext(System.Data.IDbConnection connection) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		/// <summary>
		/// Overloads that take a mappingSource use the one passed instead of the shared static.
		/// </summary>
		public XDMDataObjectsDataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		public XDMDataObjectsDataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		/// <summary>
		/// GetTable returns this context's table for the type. A query against it runs only when
		/// enumerated. The same holds for every table property below.
		/// </summary>
		public System.Data.Linq.Table<CustomerChargebackEntryXref> CustomerChargebackEntryXrefs
		{
			get
			{
				return this.GetTable<CustomerChargebackEntryXref>();
			}
		}
		
		public System.Data.Linq.Table<CustomerChargebackEntry> CustomerChargebackEntries
		{
			get
			{
				return this.GetTable<CustomerChargebackEntry>();
			}
		}
		
		public System.Data.Linq.Table<User> Users
		{
			get
			{
				return this.GetTable<User>();
			}
		}
		
		public System.Data.Linq.Table<MobilePrintUser> MobilePrintUsers
		{
			get
			{
				return this.GetTable<MobilePrintUser>();
			}
		}
		
		public System.Data.Linq.Table<MobilePrintEmailRestrict> MobilePrintEmailRestricts
		{
			get
			{
				return this.GetTable<MobilePrintEmailRestrict>();
			}
		}
		
		public System.Data.Linq.Table<MobilePrintAdmin> MobilePrintAdmins
		{
			get
			{
				return this.GetTable<MobilePrintAdmin>();
			}
		}
		
		public System.Data.Linq.Table<PrinterCustomColumn> PrinterCustomColumns
		{
			get
			{
				return this.GetTable<PrinterCustomColumn>();
			}
		}
		
		public System.Data.Linq.Table<EmailNotification> EmailNotifications
		{
			get
			{
				return this.GetTable<EmailNotification>();
			}
		}

        public System.Data.Linq.Table<BreachNotifyItem> BreachNotifyItems
        {
            get
            {
                return this.GetTable<BreachNotifyItem>();
            }
        }

        public System.Data.Linq.Table<NewCSSecurityMcAfee> NewCSSecurityMcAfees
		{
			get
			{
				return this.GetTable<NewCSSecurityMcAfee>();
			}
		}
		
		public System.Data.Linq.Table<AuditLogDownload> AuditLogDownloads
		{
			get
			{
				return this.GetTable<AuditLogDownload>();
			}
		}
		
		public System.Data.Linq.Table<PrinterSnmp> PrinterSnmps
		{
			get
			{
				return this.GetTable<PrinterSnmp>();
			}
		}
		
		public System.Data.Linq.Table<MethodSettingsSecurity> MethodSettingsSecurities
		{
			get
			{
				return this.GetTable<MethodSettingsSecurity>();
			}
		}
		
		public System.Data.Linq.Table<SweepSetting> SweepSettings
		{
			get
			{
				return this.GetTable<SweepSetting>();
			}
		}
		
		public System.Data.Linq.Table<MethodSettingsSweepSetting> MethodSettingsSweepSettings
		{
			get
			{
				return this.GetTable<MethodSettingsSweepSetting>();
			}
		}
		
		public System.Data.Linq.Table<printer> printers
		{
			get
			{
				return this.GetTable<printer>();
			}
		}
		
		public System.Data.Linq.Table<Country> Countries
		{
			get
			{
				return this.GetTable<Country>();
			}
		}
	}
}
namespace Obrefen.DeviceManagement.Data.SQL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.CustomerChargebackEntryXref")]
	public partial class CustomerChargebackEntryXref : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Changing events carry no property name here, so one shared args object serves every
		/// raise.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _CustomerID;
		
		private System.Guid _CustomerChargebackEntryID;
		
		private EntityRef<CustomerChargebackEntry> _CustomerChargebackEntry;

		private EntityRef<User> _User;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnCustomerIDChanging(System.Guid value);
    partial void OnCustomerIDChanged();
    partial void OnCustomerChargebackEntryIDChanging(System.Guid value);
    partial void OnCustomerChargebackEntryIDChanged();
    #endregion
		
		/// <summary>
		/// default(EntityRef) leaves both references neither loaded nor assigned. The key setters
		/// work only while that lasts.
		/// </summary>
		public CustomerChargebackEntryXref()
		{
			this._CustomerChargebackEntry = default(EntityRef<CustomerChargebackEntry>);
			this._User = default(EntityRef<User>);
			OnCreated();
		}
		
		/// <summary>
		/// CustomerID and CustomerChargebackEntryID together form the primary key.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerID", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid CustomerID
		{
			get
			{
				return this._CustomerID;
			}
			set
			{
				// Assigning the same value raises no events, so the entity is not marked changed.
				if ((this._CustomerID != value))
				{
					// Once User is loaded or assigned, the key must change through User; changing
					// it here throws.
					if (this._User.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnCustomerIDChanging(value);
					// Changing is raised before the field is written so the context can record the
					// original values first.
					this.SendPropertyChanging();
					this._CustomerID = value;
					this.SendPropertyChanged("CustomerID");
					this.OnCustomerIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerChargebackEntryID", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid CustomerChargebackEntryID
		{
			get
			{
				return this._CustomerChargebackEntryID;
			}
			set
			{
				if ((this._CustomerChargebackEntryID != value))
				{
					if (this._CustomerChargebackEntry.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnCustomerChargebackEntryIDChanging(value);
					this.SendPropertyChanging();
					this._CustomerChargebackEntryID = value;
					this.SendPropertyChanged("CustomerChargebackEntryID");
					this.OnCustomerChargebackEntryIDChanged();
				}
			}
		}
		
		/// <summary>
		/// DeleteOnNull: setting this to null makes SubmitChanges delete this cross-reference row.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="CustomerChargebackEntry_CustomerChargebackEntryXref", Storage="_CustomerChargebackEntry", ThisKey="CustomerChargebackEntryID", OtherKey="CustomerChargebackEntryID", IsForeignKey=true, DeleteRule="CASCADE", DeleteOnNull=true)]
		public CustomerChargebackEntry CustomerChargebackEntry
		{
			get
			{
				return this._CustomerChargebackEntry.Entity;
			}
			set
			{
				CustomerChargebackEntry previousValue = this._CustomerChargebackEntry.Entity;
				// The body also runs when the values match but the reference was never loaded or
				// assigned, so a first assignment is still recorded.
				if (((previousValue != value) 
							|| (this._CustomerChargebackEntry.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before Remove. The detach callback sets this
						// property to null, so it finds nothing to change and does not recurse.
						this._CustomerChargebackEntry.Entity = null;
						previousValue.CustomerChargebackEntryXrefs.Remove(this);
					}
					this._CustomerChargebackEntry.Entity = value;
					if ((value != null))
					{
						// Add runs the parent's attach callback, which sets this property to value
						// again. That call does nothing, because the reference already holds
						// value.
						value.CustomerChargebackEntryXrefs.Add(this);
						this._CustomerChargebackEntryID = value.CustomerChargebackEntryID;
					}
					else
					{
						// With no parent, the key falls back to Guid.Empty until a new one is set.
						this._CustomerChargebackEntryID = default(System.Guid);
					}
					this.SendPropertyChanged("CustomerChargebackEntry");
				}
			}
		}
		
		/// <summary>
		/// Same rules as CustomerChargebackEntry, with CustomerID bound to User.UserID.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="User_CustomerChargebackEntryXref", Storage="_User", ThisKey="CustomerID", OtherKey="UserID", IsForeignKey=true, DeleteRule="CASCADE", DeleteOnNull=true)]
		public User User
		{
			get
			{
				return this._User.Entity;
			}
			set
			{
				User previousValue = this._User.Entity;
				if (((previousValue != value) 
							|| (this._User.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._User.Entity = null;
						previousValue.CustomerChargebackEntryXrefs.Remove(this);
					}
					this._User.Entity = value;
					if ((value != null))
					{
						value.CustomerChargebackEntryXrefs.Add(this);
						this._CustomerID = value.UserID;
					}
					else
					{
						this._CustomerID = default(System.Guid);
					}
					this.SendPropertyChanged("User");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
namespace Obrefen.DeviceManagement.Data.SQL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.CustomerChargebackEntry")]
	public partial class CustomerChargebackEntry : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _CustomerChargebackEntryID;
		
		private string _ChargebackPIN;
		
		private string _Description;
		
		private string _Name;
		
		private EntitySet<CustomerChargebackEntryXref> _CustomerChargebackEntryXrefs;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnCustomerChargebackEntryIDChanging(System.Guid value);
    partial void OnCustomerChargebackEntryIDChanged();
    partial void OnChargebackPINChanging(string value);
    partial void OnChargebackPINChanged();
    partial void OnDescriptionChanging(string value);
    partial void OnDescriptionChanged();
    partial void OnNameChanging(string value);
    partial void OnNameChanged();
    #endregion
		
		public CustomerChargebackEntry()
		{
			// The attach and detach callbacks keep each xref's CustomerChargebackEntry in step as
			// items enter or leave this set.
			this._CustomerChargebackEntryXrefs = new EntitySet<CustomerChargebackEntryXref>(new Action<CustomerChargebackEntryXref>(this.attach_CustomerChargebackEntryXrefs), new Action<CustomerChargebackEntryXref>(this.detach_CustomerChargebackEntryXrefs));
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerChargebackEntryID", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid CustomerChargebackEntryID
		{
			get
			{
				return this._CustomerChargebackEntryID;
			}
			set
			{
				if ((this._CustomerChargebackEntryID != value))
				{
					this.OnCustomerChargebackEntryIDChanging(value);
					this.SendPropertyChanging();
					this._CustomerChargebackEntryID = value;
					this.SendPropertyChanged("CustomerChargebackEntryID");
					this.OnCustomerChargebackEntryIDChanged();
				}
			}
		}
		
		/// <summary>
		/// The column is NOT NULL, so ChargebackPIN must be set before the entry is submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChargebackPIN", DbType="NVarChar(32) NOT NULL", CanBeNull=false)]
		public string ChargebackPIN
		{
			get
			{
				return this._ChargebackPIN;
			}
			set
			{
				if ((this._ChargebackPIN != value))
				{
					this.OnChargebackPINChanging(value);
					this.SendPropertyChanging();
					this._ChargebackPIN = value;
					this.SendPropertyChanged("ChargebackPIN");
					this.OnChargebackPINChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Description", DbType="NVarChar(255)")]
		public string Description
		{
			get
			{
				return this._Description;
			}
			set
			{
				if ((this._Description != value))
				{
					this.OnDescriptionChanging(value);
					this.SendPropertyChanging();
					this._Description = value;
					this.SendPropertyChanged("Description");
					this.OnDescriptionChanged();
				}
			}
		}
		
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Name", DbType = "NVarChar(545)")]
        public string Name
		{
			get
			{
				return this._Name;
			}
			set
			{
				if ((this._Name != value))
				{
					this.OnNameChanging(value);
					this.SendPropertyChanging();
					this._Name = value;
					this.SendPropertyChanged("Name");
					this.OnNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="CustomerChargebackEntry_CustomerChargebackEntryXref", Storage="_CustomerChargebackEntryXrefs", ThisKey="CustomerChargebackEntryID", OtherKey="CustomerChargebackEntryID")]
		public EntitySet<CustomerChargebackEntryXref> CustomerChargebackEntryXrefs
		{
			get
			{
				return this._CustomerChargebackEntryXrefs;
			}
			set
			{
				// Assign replaces the contents but keeps the same EntitySet, so the attach and
				// detach callbacks stay wired.
				this._CustomerChargebackEntryXrefs.Assign(value);
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Runs when an xref is added. The setter it calls also removes the xref from any previous
		/// entry's set.
		/// </summary>
		private void attach_CustomerChargebackEntryXrefs(CustomerChargebackEntryXref entity)
		{
			this.SendPropertyChanging();
			entity.CustomerChargebackEntry = this;
		}
		
		private void detach_CustomerChargebackEntryXrefs(CustomerChargebackEntryXref entity)
		{
			this.SendPropertyChanging();
			entity.CustomerChargebackEntry = null;
		}
	}
}
#pragma warning restore 1591
