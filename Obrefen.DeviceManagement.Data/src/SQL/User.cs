#pragma warning disable 1591

namespace Obrefen.DeviceManagement.Data.SQL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	/// <summary>
	/// Maps the dbo.[User] table. The name is bracketed because USER is a reserved word in T-SQL;
	/// without the brackets, generated queries against this table would not parse.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.[User]")]
	public class User : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance serves every change notification. The change tracker only needs to
		/// know that some member is about to change, so no property name is passed and nothing is
		/// allocated per call.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _FirstName;
		
		private string _LastName;
		
		private string _NetworkUserName;
		
		private string _AccountingUserName;
		
		private bool _IsEnabled;
		
		private System.Guid _UserID;
		
		private System.Nullable<System.Guid> _UID;
		
		private string _UserName;
		
		private string _Description;
		
		private string _Email;
		
		private string _PhonePrimary;
		
		private string _PhoneMobile;
		
		private string _PhoneFax;
		
		private string _PhonePager;
		
		private string _StreetAddress1;
		
		private string _StreetAddress2;
		
		private string _StreetAddress3;
		
		private string _City;
		
		private string _State;
		
		private string _PostalCode;
		
		private string _Country;
		
		private string _CountryCode;
		
		private string _FileStore;
		
		private bool _IsChargebackEntryRestricted;
		
		private System.DateTime _DateCreated;
		
		private System.DateTime _LastUpdate;
		
		private string _LastUpdateBy;
		
		private string _Language;
		
		private System.Nullable<int> _number;

		private EntitySet<CustomerChargebackEntryXref> _CustomerChargebackEntryXrefs;

		public User()
		{
			// The attach and detach callbacks run whenever an item is added to or removed from the
			// set. This keeps each child's User reference in step with this collection.
			this._CustomerChargebackEntryXrefs = new EntitySet<CustomerChargebackEntryXref>(new Action<CustomerChargebackEntryXref>(this.attach_CustomerChargebackEntryXrefs), new Action<CustomerChargebackEntryXref>(this.detach_CustomerChargebackEntryXrefs));
		}
		
		/// <summary>
		/// DbType lengths are not checked in code. A value longer than 50 characters is rejected
		/// only by the database when changes are submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FirstName", DbType="NVarChar(50)")]
		public string FirstName
		{
			get
			{
				return this._FirstName;
			}
			set
			{
				// Setters notify only when the value actually differs. C# string comparison is by
				// content, so assigning an equal string leaves the entity unmodified.
				if ((this._FirstName != value))
				{
					// PropertyChanging must be raised before the field is written so the change
					// tracker can capture the original value. Swapping these lines would make it
					// record the new value as the original.
					this.SendPropertyChanging();
					this._FirstName = value;
					this.SendPropertyChanged("FirstName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastName", DbType="NVarChar(50)")]
		public string LastName
		{
			get
			{
				return this._LastName;
			}
			set
			{
				if ((this._LastName != value))
				{
					this.SendPropertyChanging();
					this._LastName = value;
					this.SendPropertyChanged("LastName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NetworkUserName", DbType="NVarChar(100)")]
		public string NetworkUserName
		{
			get
			{
				return this._NetworkUserName;
			}
			set
			{
				if ((this._NetworkUserName != value))
				{
					this.SendPropertyChanging();
					this._NetworkUserName = value;
					this.SendPropertyChanged("NetworkUserName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingUserName", DbType="NVarChar(100)")]
		public string AccountingUserName
		{
			get
			{
				return this._AccountingUserName;
			}
			set
			{
				if ((this._AccountingUserName != value))
				{
					this.SendPropertyChanging();
					this._AccountingUserName = value;
					this.SendPropertyChanged("AccountingUserName");
				}
			}
		}
		
		/// <summary>
		/// A new instance holds false until this is set, and false is what gets inserted into the
		/// NOT NULL column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsEnabled", DbType="Bit NOT NULL")]
		public bool IsEnabled
		{
			get
			{
				return this._IsEnabled;
			}
			set
			{
				if ((this._IsEnabled != value))
				{
					this.SendPropertyChanging();
					this._IsEnabled = value;
					this.SendPropertyChanged("IsEnabled");
				}
			}
		}
		
		/// <summary>
		/// Primary key with no IsDbGenerated, so the caller must assign it before insert. LINQ to
		/// SQL identifies tracked instances by it, so changing it on an attached entity is rejected
		/// when changes are submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserID", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid UserID
		{
			get
			{
				return this._UserID;
			}
			set
			{
				if ((this._UserID != value))
				{
					this.SendPropertyChanging();
					this._UserID = value;
					this.SendPropertyChanged("UserID");
				}
			}
		}
		
		/// <summary>
		/// Nullable and separate from the key UserID. Assigning null over null raises no
		/// notification, because lifted != treats two nulls as equal.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UID", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> UID
		{
			get
			{
				return this._UID;
			}
			set
			{
				if ((this._UID != value))
				{
					this.SendPropertyChanging();
					this._UID = value;
					this.SendPropertyChanged("UID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserName", DbType="NVarChar(100)")]
		public string UserName
		{
			get
			{
				return this._UserName;
			}
			set
			{
				if ((this._UserName != value))
				{
					this.SendPropertyChanging();
					this._UserName = value;
					this.SendPropertyChanged("UserName");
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
					this.SendPropertyChanging();
					this._Description = value;
					this.SendPropertyChanged("Description");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Email", DbType="NVarChar(128)")]
		public string Email
		{
			get
			{
				return this._Email;
			}
			set
			{
				if ((this._Email != value))
				{
					this.SendPropertyChanging();
					this._Email = value;
					this.SendPropertyChanged("Email");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PhonePrimary", DbType="NVarChar(50)")]
		public string PhonePrimary
		{
			get
			{
				return this._PhonePrimary;
			}
			set
			{
				if ((this._PhonePrimary != value))
				{
					this.SendPropertyChanging();
					this._PhonePrimary = value;
					this.SendPropertyChanged("PhonePrimary");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PhoneMobile", DbType="NVarChar(50)")]
		public string PhoneMobile
		{
			get
			{
				return this._PhoneMobile;
			}
			set
			{
				if ((this._PhoneMobile != value))
				{
					this.SendPropertyChanging();
					this._PhoneMobile = value;
					this.SendPropertyChanged("PhoneMobile");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PhoneFax", DbType="NVarChar(50)")]
		public string PhoneFax
		{
			get
			{
				return this._PhoneFax;
			}
			set
			{
				if ((this._PhoneFax != value))
				{
					this.SendPropertyChanging();
					this._PhoneFax = value;
					this.SendPropertyChanged("PhoneFax");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PhonePager", DbType="NVarChar(50)")]
		public string PhonePager
		{
			get
			{
				return this._PhonePager;
			}
			set
			{
				if ((this._PhonePager != value))
				{
					this.SendPropertyChanging();
					this._PhonePager = value;
					this.SendPropertyChanged("PhonePager");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StreetAddress1", DbType="NVarChar(100)")]
		public string StreetAddress1
		{
			get
			{
				return this._StreetAddress1;
			}
			set
			{
				if ((this._StreetAddress1 != value))
				{
					this.SendPropertyChanging();
					this._StreetAddress1 = value;
					this.SendPropertyChanged("StreetAddress1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StreetAddress2", DbType="NVarChar(100)")]
		public string StreetAddress2
		{
			get
			{
				return this._StreetAddress2;
			}
			set
			{
				if ((this._StreetAddress2 != value))
				{
					this.SendPropertyChanging();
					this._StreetAddress2 = value;
					this.SendPropertyChanged("StreetAddress2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StreetAddress3", DbType="NVarChar(100)")]
		public string StreetAddress3
		{
			get
			{
				return this._StreetAddress3;
			}
			set
			{
				if ((this._StreetAddress3 != value))
				{
					this.SendPropertyChanging();
					this._StreetAddress3 = value;
					this.SendPropertyChanged("StreetAddress3");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_City", DbType="NVarChar(50)")]
		public string City
		{
			get
			{
				return this._City;
			}
			set
			{
				if ((this._City != value))
				{
					this.SendPropertyChanging();
					this._City = value;
					this.SendPropertyChanged("City");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_State", DbType="NVarChar(50)")]
		public string State
		{
			get
			{
				return this._State;
			}
			set
			{
				if ((this._State != value))
				{
					this.SendPropertyChanging();
					this._State = value;
					this.SendPropertyChanged("State");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PostalCode", DbType="NVarChar(50)")]
		public string PostalCode
		{
			get
			{
				return this._PostalCode;
			}
			set
			{
				if ((this._PostalCode != value))
				{
					this.SendPropertyChanging();
					this._PostalCode = value;
					this.SendPropertyChanged("PostalCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Country", DbType="NVarChar(50)")]
		public string Country
		{
			get
			{
				return this._Country;
			}
			set
			{
				if ((this._Country != value))
				{
					this.SendPropertyChanging();
					this._Country = value;
					this.SendPropertyChanged("Country");
				}
			}
		}
		
		/// <summary>
		/// Fixed-length NChar(2): a one-character value is stored padded with a space and reads
		/// back as two characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CountryCode", DbType="NChar(2)")]
		public string CountryCode
		{
			get
			{
				return this._CountryCode;
			}
			set
			{
				if ((this._CountryCode != value))
				{
					this.SendPropertyChanging();
					this._CountryCode = value;
					this.SendPropertyChanged("CountryCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FileStore", DbType="NVarChar(100)")]
		public string FileStore
		{
			get
			{
				return this._FileStore;
			}
			set
			{
				if ((this._FileStore != value))
				{
					this.SendPropertyChanging();
					this._FileStore = value;
					this.SendPropertyChanged("FileStore");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsChargebackEntryRestricted", DbType="Bit NOT NULL")]
		public bool IsChargebackEntryRestricted
		{
			get
			{
				return this._IsChargebackEntryRestricted;
			}
			set
			{
				if ((this._IsChargebackEntryRestricted != value))
				{
					this.SendPropertyChanging();
					this._IsChargebackEntryRestricted = value;
					this.SendPropertyChanged("IsChargebackEntryRestricted");
				}
			}
		}
		
		/// <summary>
		/// Must be set before insert. The default DateTime value falls before 1753, the lower limit
		/// of the SQL DateTime type, so the insert fails. The type also rounds to about 3 ms, so a
		/// value read back may not equal the one written.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DateCreated", DbType="DateTime NOT NULL")]
		public System.DateTime DateCreated
		{
			get
			{
				return this._DateCreated;
			}
			set
			{
				if ((this._DateCreated != value))
				{
					this.SendPropertyChanging();
					this._DateCreated = value;
					this.SendPropertyChanged("DateCreated");
				}
			}
		}
		
		/// <summary>
		/// Same rules as DateCreated: it must be set before insert and is rounded by the SQL
		/// DateTime type.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastUpdate", DbType="DateTime NOT NULL")]
		public System.DateTime LastUpdate
		{
			get
			{
				return this._LastUpdate;
			}
			set
			{
				if ((this._LastUpdate != value))
				{
					this.SendPropertyChanging();
					this._LastUpdate = value;
					this.SendPropertyChanged("LastUpdate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastUpdateBy", DbType="NVarChar(50)")]
		public string LastUpdateBy
		{
			get
			{
				return this._LastUpdateBy;
			}
			set
			{
				if ((this._LastUpdateBy != value))
				{
					this.SendPropertyChanging();
					this._LastUpdateBy = value;
					this.SendPropertyChanged("LastUpdateBy");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Language", DbType="NVarChar(5)")]
		public string Language
		{
			get
			{
				return this._Language;
			}
			set
			{
				if ((this._Language != value))
				{
					this.SendPropertyChanging();
					this._Language = value;
					this.SendPropertyChanged("Language");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_number", DbType="Int")]
		public System.Nullable<int> number
		{
			get
			{
				return this._number;
			}
			set
			{
				if ((this._number != value))
				{
					this.SendPropertyChanging();
					this._number = value;
					this.SendPropertyChanged("number");
				}
			}
		}

		/// <summary>
		/// Links the xref rows whose CustomerID equals this user's UserID. The key names differ, so
		/// renaming either column means updating ThisKey or OtherKey here.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="User_CustomerChargebackEntryXref", Storage="_CustomerChargebackEntryXrefs", ThisKey="UserID", OtherKey="CustomerID")]
		public EntitySet<CustomerChargebackEntryXref> CustomerChargebackEntryXrefs
		{
			get
			{
				return this._CustomerChargebackEntryXrefs;
			}
			set
			{
				// Assign replaces the contents of the existing set rather than the field itself,
				// so the attach and detach callbacks stay wired to this user.
				this._CustomerChargebackEntryXrefs.Assign(value);
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raised with an empty property name, so listeners cannot tell which member is about to
		/// change.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Raised after the field is written. The name is passed as a literal string and must match
		/// the property name exactly for bindings to react.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		private void attach_CustomerChargebackEntryXrefs(CustomerChargebackEntryXref entity)
		{
			// Notifying first marks this user as changing before the child's back-reference is
			// set.
			this.SendPropertyChanging();
			entity.User = this;
		}
		
		private void detach_CustomerChargebackEntryXrefs(CustomerChargebackEntryXref entity)
		{
			this.SendPropertyChanging();
			// This only clears the child's reference to this user; the child row itself is not
			// removed here.
			entity.User = null;
		}
	}
}
#pragma warning restore 1591
