using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text;

using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Serialization;

namespace Obrefen.DeviceManagement.Data.Users
{
	/// <summary>
	/// User account record with per-field change tracking. Properties serialize as XML attributes
	/// and as data-contract members. The static members load, save and bulk-import rows of the
	/// [User] table through the provider and connection string held by DBManager.Instance.
	/// </summary>
	[Serializable]
	[DataContract(Name="_DataUser")]
	[XmlRoot("User")]
	public class User : IUser
	{
		/// <summary>
		/// _Changed is only ever set here and in the property setters, never cleared. Once any
		/// setter flags a change, every later Save call writes the record again.
		/// </summary>
		protected bool _IsNew=true, _Changed, _IsEnabled;
		protected Guid _UserID, _UID;
		/// <summary>
		/// String fields start as "" rather than null. The bulk insert path relies on this when it
		/// reads the column types from a fresh User via GetType.
		/// </summary>
		protected string _FirstName="", _LastName="", _NetworkUserName="", _AccountingUserName="";
		protected string _UserName="", _Description="", _Email="", _PhonePrimary="", _PhoneMobile="", _PhoneFax="", _PhonePager="", _StreetAddress1="", _StreetAddress2="", _StreetAddress3="", _City="", _State="", _PostalCode="", _Country="", _CountryCode="", _FileStore="", _Groupname="";
		protected bool _IsChargebackEntryRestricted;
		protected DateTime _DateCreated, _LastUpdate;
		protected string _LastUpdateBy="", _Language="";
		protected int _MobilePrintSetting;
		protected bool _MobilePrintSettingValue;

		/// <summary>
		/// Shared across calls and created on first bulk update. It is built for List&lt;User&gt;,
		/// so the XML root is ArrayOfUser and each item is a User element whose properties are
		/// attributes. The OPENXML path 'ArrayOfUser/User' with flag 1 depends on exactly this
		/// shape.
		/// </summary>
		protected static XmlSerializer UserSerializer;
	
		public User()
		{
		}

		/// <summary>
		/// Fills the object from the database by UserID. If no row matches, the object keeps IsNew
		/// = true and default field values, and the requested id is kept.
		/// </summary>
		public User(Guid userid)
		{
			this._UserID = userid;
			LoadFromDB();
		}
		
		[DataMember]
		public virtual bool IsNew
		{
			get
			{
				return this._IsNew;
			}
			set
			{
				this._IsNew = value;
			}
		}

		[DataMember]
		[System.Xml.Serialization.XmlAttribute]
		public virtual string GroupName
		{
			get
			{
				return this._Groupname;
			}
			set
			{
				// A string change is flagged only when both the old and the new value are non-null
				// and they differ by ordinal Equals. Assigning null, or assigning over a null
				// field, leaves _Changed as it was, so Save may skip it. The same rule applies to
				// every string property below.
				this._Changed |= (((this._Groupname!=null) && (value !=null)) && !value.Equals(this._Groupname));
				this._Groupname=value;
			}
		}


		[DataMember]
		[System.Xml.Serialization.XmlAttribute]
		public virtual string FirstName
		{
			get
			{
				return this._FirstName;
			}
			set
			{
				this._Changed |= (((this._FirstName!=null) && (value != null)) && !value.Equals(this._FirstName));
				this._FirstName = value;
			}
		}

		[DataMember]
		[System.Xml.Serialization.XmlAttribute]
		public virtual string LastName
		{
			get
			{
				return this._LastName;
			}
			set
			{
				this._Changed |= (((this._LastName!=null) && (value != null)) && !value.Equals(this._LastName));
				this._LastName = value;
			}
		}

		[DataMember]
		[System.Xml.Serialization.XmlAttribute]
		public virtual string NetworkUserName
		{
			get
			{
				return this._NetworkUserName;
			}
			set
			{
				this._Changed |= (((this._NetworkUserName!=null) && (value != null)) && !value.Equals(this._NetworkUserName));
				this._NetworkUserName = value;
			}
		}
		
		[DataMember]
		[System.Xml.Serialization.XmlAttribute]
		public virtual string AccountingUserName
		{
			get
			{
				return this._AccountingUserName;
			}
			set
			{
				this._Changed |= (((this._AccountingUserName!=null) && (value != null)) && !value.Equals(this._AccountingUserName));
				this._AccountingUserName = value;
			}
		}

		[DataMember]
		[System.Xml.Serialization.XmlAttribute]
		public virtual bool IsEnabled
		{
			get
			{
				return this._IsEnabled;
			}
			set
			{
				// Value-type properties flag a change on any differing value. There is no null
				// case to skip here.
				this._Changed |= !value.Equals(this._IsEnabled);
				this._IsEnabled = value;
			}
		}

		[DataMember]
		[System.Xml.Serialization.XmlAttribute]
		public virtual System.Guid UserID
		{
			get
			{
				return this._UserID;
			}
			set
			{
				// Changing UserID flags the record as changed. SaveToDB then targets the row with
				// the new id, inserting one if none exists.
				this._Changed |= !value.Equals(this._UserID);
				this._UserID = value;
			}
		}

		[DataMember]
		[System.Xml.Serialization.XmlAttribute]
		public virtual System.Guid UID
		{
			get
			{
				return this._UID;
			}
			set
			{
				this._Changed |= !value.Equals(this._UID);
				this._UID = value;
			}
		}

		[DataMember]
		[System.Xml.Serialization.XmlAttribute]
		public virtual string UserName
		{
			get
			{
				return this._UserName;
			}
			set
			{
				this._Changed |= (((this._UserName!=null) && (value != null)) && !value.Equals(this._UserName));
				this._UserName = value;
			}
		}

		[DataMember]
		[System.Xml.Serialization.XmlAttribute]
		public virtual string Description
		{
			get
			{
				return this._Description;
			}
			set
			{
				this._Changed |= (((this._Description!=null) && (value != null)) && !value.Equals(this._Description));
				this._Description = value;
			}
		}

		[DataMember]
		[System.Xml.Serialization.XmlAttribute]
		public virtual string Email
		{
			get
			{
				return this._Email;
			}
			set
			{
				this._Changed |= (((this._Email!=null) && (value != null)) && !value.Equals(this._Email));
				this._Email = value;
			}
		}

		[DataMember]
		[System.Xml.Serialization.XmlAttribute]
		public virtual string PhonePrimary
		{
			get
			{
				return this._PhonePrimary;
			}
			set
			{
				this._Changed |= (((this._PhonePrimary!=null) && (value != null)) && !value.Equals(this._PhonePrimary));
				this._PhonePrimary = value;
			}
		}

		[DataMember]
		[System.Xml.Serialization.XmlAttribute]
		public virtual string PhoneMobile
		{
			get
			{
				return this._PhoneMobile;
			}
			set
			{
				this._Changed |= (((this._PhoneMobile!=null) && (value != null)) && !value.Equals(this._PhoneMobile));
				this._PhoneMobile = value;
			}
		}

		[DataMember]
		[System.Xml.Serialization.XmlAttribute]
		public virtual string PhoneFax
		{
			get
			{
				return this._PhoneFax;
			}
			set
			{
				this._Changed |= (((this._PhoneFax!=null) && (value != null)) && !value.Equals(this._PhoneFax));
				this._PhoneFax = value;
			}
		}

		[DataMember]
		[System.Xml.Serialization.XmlAttribute]
		public virtual string PhonePager
		{
			get
			{
				return this._PhonePager;
			}
			set
			{
				this._Changed |= (((this._PhonePager!=null) && (value != null)) && !value.Equals(this._PhonePager));
				this._PhonePager = value;
			}
		}

		[DataMember]
		[System.Xml.Serialization.XmlAttribute]
		public virtual string StreetAddress1
		{
			get
			{
				return this._StreetAddress1;
			}
			set
			{
				this._Changed |= (((this._StreetAddress1!=null) && (value != null)) && !value.Equals(this._StreetAddress1));
				this._StreetAddress1 = value;
			}
		}

		[DataMember]
		[System.Xml.Serialization.XmlAttribute]
		public virtual string StreetAddress2
		{
			get
			{
				return this._StreetAddress2;
			}
			set
			{
				this._Changed |= (((this._StreetAddress2!=null) && (value != null)) && !value.Equals(this._StreetAddress2));
				this._StreetAddress2 = value;
			}
		}

		[DataMember]
		[System.Xml.Serialization.XmlAttribute]
		public virtual string StreetAddress3
		{
			get
			{
				return this._StreetAddress3;
			}
			set
			{
				this._Changed |= (((this._StreetAddress3!=null) && (value != null)) && !value.Equals(this._StreetAddress3));
				this._StreetAddress3 = value;
			}
		}

		[DataMember]
		[System.Xml.Serialization.XmlAttribute]
		public virtual string City
		{
			get
			{
				return this._City;
			}
			set
			{
				this._Changed |= (((this._City!=null) && (value != null)) && !value.Equals(this._City));
				this._City = value;
			}
		}

		[DataMember]
		[System.Xml.Serialization.XmlAttribute]
		public virtual string State
		{
			get
			{
				return this._State;
			}
			set
			{
				this._Changed |= (((this._State!=null) && (value != null)) && !value.Equals(this._State));
				this._State = value;
			}
		}

		[DataMember]
		[System.Xml.Serialization.XmlAttribute]
		public virtual string PostalCode
		{
			get
			{
				return this._PostalCode;
			}
			set
			{
				this._Changed |= (((this._PostalCode!=null) && (value != null)) && !value.Equals(this._PostalCode));
				this._PostalCode = value;
			}
		}

		[DataMember]
		[System.Xml.Serialization.XmlAttribute]
		public virtual string Country
		{
			get
			{
				return this._Country;
			}
			set
			{
				this._Changed |= (((this._Country!=null) && (value != null)) && !value.Equals(this._Country));
				this._Country = value;
			}
		}

		[DataMember]
		[System.Xml.Serialization.XmlAttribute]
		public virtual string CountryCode
		{
			get
			{
				return this._CountryCode;
			}
			set
			{
				this._Changed |= (((this._CountryCode!=null) && (value != null)) && !value.Equals(this._CountryCode));
				this._CountryCode = value;
			}
		}

		[DataMember]
		[System.Xml.Serialization.XmlAttribute]
		public virtual string FileStore
		{
			get
			{
				return this._FileStore;
			}
			set
			{
				this._Changed |= (((this._FileStore!=null) && (value != null)) && !value.Equals(this._FileStore));
				this._FileStore = value;
			}
		}

		[DataMember]
		[System.Xml.Serialization.XmlAttribute]
		public virtual bool IsChargebackEntryRestricted
		{
			get
			{
				return this._IsChargebackEntryRestricted;
			}
			set
			{
				this._Changed |= !value.Equals(this._IsChargebackEntryRestricted);
				this._IsChargebackEntryRestricted = value;
			}
		}

		[DataMember]
		[System.Xml.Serialization.XmlAttribute]
		public virtual DateTime DateCreated
		{
			get
			{
				return this._DateCreated;
			}
			set
			{
				this._Changed |= !value.Equals(this._DateCreated);
				this._DateCreated = value;
			}
		}

		[DataMember]
		[System.Xml.Serialization.XmlAttribute]
		public virtual DateTime LastUpdate
		{
			get
			{
				return this._LastUpdate;
			}
			set
			{
				this._Changed |= !value.Equals(this._LastUpdate);
				this._LastUpdate = value;
			}
		}

		[DataMember]
		[System.Xml.Serialization.XmlAttribute]
		public virtual string LastUpdateBy
		{
			get
			{
				return this._LastUpdateBy;
			}
			set
			{
				this._Changed |= (((this._LastUpdateBy!=null) && (value != null)) && !value.Equals(this._LastUpdateBy));
				this._LastUpdateBy = value;
			}
		}

		[DataMember]
		[System.Xml.Serialization.XmlAttribute]
		public virtual string Language
		{
			get
			{
				return this._Language;
			}
			set
			{
				this._Changed |=  (((this._Language!=null) && (value != null)) && !value.Equals(this._Language));
				this._Language = value;
			}
		}

		[DataMember]
		[System.Xml.Serialization.XmlAttribute]
		public virtual int MobilePrintSetting
		{
			get
			{
				return this._MobilePrintSetting;
			}
			set
			{
				this._Changed |= !value.Equals(this._MobilePrintSetting);
				this._MobilePrintSetting = value;
			}
		}

		[DataMember]
		[System.Xml.Serialization.XmlAttribute]
		public virtual bool MobilePrintSettingValue
		{
			get
			{
				return this._MobilePrintSettingValue;
			}
			set
			{
				this._Changed |= !value.Equals(this._MobilePrintSettingValue);
				this._MobilePrintSettingValue = value;
			}
		}



		/// <summary>
		/// Copies into the private fields instead of going through the setters. Loading therefore
		/// never sets _Changed, and a freshly loaded object is not written by Save until a property
		/// is changed.
		/// </summary>
		protected virtual void LoadFromDB()
		{
			// GetByIdentity returns a blank User carrying only the id when no row matches. In that
			// case IsNew stays true.
			User o = User.GetByIdentity(this._UserID);
			this._IsNew = o.IsNew;
			this._FirstName = o.FirstName;
			this._LastName = o.LastName;
			this._NetworkUserName = o.NetworkUserName;
			this._AccountingUserName = o.AccountingUserName;
			this._IsEnabled = o.IsEnabled;
			this._UserID = o.UserID;
			this._UID = o.UID;
			this._UserName = o.UserName;
			this._Description = o.Description;
			this._Email = o.Email;
			this._PhonePrimary = o.PhonePrimary;
			this._PhoneMobile = o.PhoneMobile;
			this._PhoneFax = o.PhoneFax;
			this._PhonePager = o.PhonePager;
			this._StreetAddress1 = o.StreetAddress1;
			this._StreetAddress2 = o.StreetAddress2;
			this._StreetAddress3 = o.StreetAddress3;
			this._City = o.City;
			this._State = o.State;
			this._PostalCode = o.PostalCode;
			this._Country = o.Country;
			this._CountryCode = o.CountryCode;
			this._FileStore = o.FileStore;
			this._IsChargebackEntryRestricted = o.IsChargebackEntryRestricted;
			this._DateCreated = o.DateCreated;
			this._LastUpdate = o.LastUpdate;
			this._LastUpdateBy = o.LastUpdateBy;
			this._Language = o.Language;
			this._MobilePrintSetting = o.MobilePrintSetting;
			this._MobilePrintSettingValue = o.MobilePrintSettingValue;

			// Groupname comes from the dbo.GroupNameUser function column in the SELECT, not from a
			// [User] column.
			this._Groupname = o.GroupName;
		}		

		
		/// <summary>
		/// Builds a User from the current reader row. A DBNull column leaves the field at its
		/// initial value: "" for strings, false, 0, Guid.Empty or DateTime.MinValue. The reader
		/// must expose every column named here, including the computed "Groupname"; a missing
		/// column throws. The returned object has IsNew = true, and each caller sets it to false.
		/// </summary>
		internal protected static User SetFromDataReader( IDataReader dr )
		{
			User o = new User();
			if (dr["FirstName"] != DBNull.Value)
			{
				o._FirstName = dr["FirstName"].ToString();
			}
			if (dr["LastName"] != DBNull.Value)
			{
				o._LastName = dr["LastName"].ToString();
			}
			if (dr["NetworkUserName"] != DBNull.Value)
			{
				o._NetworkUserName = dr["NetworkUserName"].ToString();
			}
			if (dr["AccountingUserName"] != DBNull.Value)
			{
				o._AccountingUserName = dr["AccountingUserName"].ToString();
			}
			if (dr["IsEnabled"] != DBNull.Value)
			{
				o._IsEnabled = (bool)dr["IsEnabled"];
			}
			if (dr["UserID"] != DBNull.Value)
			{
				o._UserID = (System.Guid)dr["UserID"];
			}
			if (dr["UID"] != DBNull.Value)
			{
				o._UID = (System.Guid)dr["UID"];
			}
			if (dr["UserName"] != DBNull.Value)
			{
				o._UserName = dr["UserName"].ToString();
			}
			if (dr["Description"] != DBNull.Value)
			{
				o._Description = dr["Description"].ToString();
			}
			if (dr["Email"] != DBNull.Value)
			{
				o._Email = dr["Email"].ToString();
			}
			if (dr["PhonePrimary"] != DBNull.Value)
			{
				o._PhonePrimary = dr["PhonePrimary"].ToString();
			}
			if (dr["PhoneMobile"] != DBNull.Value)
			{
				o._PhoneMobile = dr["PhoneMobile"].ToString();
			}
			if (dr["PhoneFax"] != DBNull.Value)
			{
				o._PhoneFax = dr["PhoneFax"].ToString();
			}
			if (dr["PhonePager"] != DBNull.Value)
			{
				o._PhonePager = dr["PhonePager"].ToString();
			}
			if (dr["StreetAddress1"] != DBNull.Value)
			{
				o._StreetAddress1 = dr["StreetAddress1"].ToString();
			}
			if (dr["StreetAddress2"] != DBNull.Value)
			{
				o._StreetAddress2 = dr["StreetAddress2"].ToString();
			}
			if (dr["StreetAddress3"] != DBNull.Value)
			{
				o._StreetAddress3 = dr["StreetAddress3"].ToString();
			}
			if (dr["City"] != DBNull.Value)
			{
				o._City = dr["City"].ToString();
			}
			if (dr["State"] != DBNull.Value)
			{
				o._State = dr["State"].ToString();
			}
			if (dr["PostalCode"] != DBNull.Value)
			{
				o._PostalCode = dr["PostalCode"].ToString();
			}
			if (dr["Country"] != DBNull.Value)
			{
				o._Country = dr["Country"].ToString();
			}
			if (dr["CountryCode"] != DBNull.Value)
			{
				o._CountryCode = dr["CountryCode"].ToString();
			}
			if (dr["FileStore"] != DBNull.Value)
			{
				o._FileStore = dr["FileStore"].ToString();
			}
			if (dr["IsChargebackEntryRestricted"] != DBNull.Value)
			{
				o._IsChargebackEntryRestricted = (bool)dr["IsChargebackEntryRestricted"];
			}
			if (dr["DateCreated"] != DBNull.Value)
			{
				o._DateCreated = ((System.DateTime)dr["DateCreated"]);
			}
			if (dr["LastUpdate"] != DBNull.Value)
			{
				o._LastUpdate = (System.DateTime)dr["LastUpdate"];
			}
			if (dr["LastUpdateBy"] != DBNull.Value)
			{
				o._LastUpdateBy = dr["LastUpdateBy"].ToString();
			}
			if (dr["Language"] != DBNull.Value)
			{
				o._Language = dr["Language"].ToString();
			}
			if (dr["MobilePrintSetting"] != DBNull.Value)
			{
				// This is a direct unboxing cast, so the column must come back as a 32-bit int. A
				// bit column is likewise cast straight to bool.
				o._MobilePrintSetting = (int)dr["MobilePrintSetting"];
			}
			if (dr["MobilePrintSettingValue"] != DBNull.Value)
			{
				o._MobilePrintSettingValue = (bool)dr["MobilePrintSettingValue"];
			}
			if (dr["Groupname"] != DBNull.Value)
			{
				o._Groupname = dr["Groupname"].ToString();
			}
			
			return o;
		}

		/// <summary>
		/// Writes only when a setter has flagged a change since construction. IsNew plays no part
		/// in choosing between insert and update; SaveToDB decides that from the database.
		/// </summary>
		public virtual void Save()
		{
			if(this._Changed)
				User.SaveToDB(this);
		}


		/// <summary>
		/// Upserts one user keyed by UserID. DateCreated and LastUpdate are in neither column list,
		/// so this method never writes them. GroupName is not a [User] column and is not saved here
		/// either.
		/// </summary>
		internal static protected void SaveToDB(User user)
		{
			DbProviderFactory factory = DBManager.Instance.ProviderFactory;
			string connectionString = DBManager.Instance.ConnectionString;
			bool wasInserted = false;
			// The provider is detected by the factory's type name. For SQL Server Compact the
			// row's existence is checked in a separate query first, because the single IF/ELSE
			// batch used for SQL Server is not run on that provider.
			if (factory.ToString() == "System.Data.SqlServerCe.SqlCeProviderFactory")
			{
				using (IDbConnection conn = factory.CreateConnection())
				{
					conn.ConnectionString = connectionString;
					using (IDbCommand comm = conn.CreateCommand())
					{
						comm.CommandText = "SELECT COUNT([UserID]) AS CNT FROM [User] WHERE [UserID] = @UserID";
						comm.CommandType = CommandType.Text;

						IDataParameter paramUserID = comm.CreateParameter();
						paramUserID.ParameterName = "@UserID";
						paramUserID.Value = user.UserID;
						comm.Parameters.Add(paramUserID);

						comm.Connection.Open();
						using (IDataReader dr = comm.ExecuteReader())
						{
							while (dr.Read())
							{
								// wasInserted is true when a row with this UserID already exists.
								// Below, it selects UPDATE instead of INSERT.
								if (Convert.ToInt32(dr["CNT"]) > 0)
								{
									wasInserted = true;
								}
							}
						}
						comm.Connection.Close();
					}
				}
			}
			StringBuilder insertProc = new StringBuilder();
			StringBuilder updateProc = new StringBuilder();
			StringBuilder sqlCommand = new StringBuilder();
			insertProc.AppendLine("INSERT INTO [User] (");
			insertProc.AppendLine("[FirstName],");
			insertProc.AppendLine("[LastName],");
			insertProc.AppendLine("[NetworkUserName],");
			insertProc.AppendLine("[AccountingUserName],");
			insertProc.AppendLine("[IsEnabled],");
			insertProc.AppendLine("[UserID],");
			insertProc.AppendLine("[UID],");
			insertProc.AppendLine("[UserName],");
			insertProc.AppendLine("[Description],");
			insertProc.AppendLine("[Email],");
			insertProc.AppendLine("[PhonePrimary],");
			insertProc.AppendLine("[PhoneMobile],");
			insertProc.AppendLine("[PhoneFax],");
			insertProc.AppendLine("[PhonePager],");
			insertProc.AppendLine("[StreetAddress1],");
			insertProc.AppendLine("[StreetAddress2],");
			insertProc.AppendLine("[StreetAddress3],");
			insertProc.AppendLine("[City],");
			insertProc.AppendLine("[State],");
			insertProc.AppendLine("[PostalCode],");
			insertProc.AppendLine("[Country],");
			insertProc.AppendLine("[CountryCode],");
			insertProc.AppendLine("[FileStore],");
			insertProc.AppendLine("[IsChargebackEntryRestricted],");
			insertProc.AppendLine("[LastUpdateBy],");
			insertProc.AppendLine("[Language],");
			insertProc.AppendLine("[MobilePrintSetting],");
			insertProc.AppendLine("[MobilePrintSettingValue]");
			insertProc.AppendLine(") VALUES (");
			insertProc.AppendLine("@FirstName,");
			insertProc.AppendLine("@LastName,");
			insertProc.AppendLine("@NetworkUserName,");
			insertProc.AppendLine("@AccountingUserName,");
			insertProc.AppendLine("@IsEnabled,");
			insertProc.AppendLine("@UserID,");
			insertProc.AppendLine("@UID,");
			insertProc.AppendLine("@UserName,");
			insertProc.AppendLine("@Description,");
			insertProc.AppendLine("@Email,");
			insertProc.AppendLine("@PhonePrimary,");
			insertProc.AppendLine("@PhoneMobile,");
			insertProc.AppendLine("@PhoneFax,");
			insertProc.AppendLine("@PhonePager,");
			insertProc.AppendLine("@StreetAddress1,");
			insertProc.AppendLine("@StreetAddress2,");
			insertProc.AppendLine("@StreetAddress3,");
			insertProc.AppendLine("@City,");
			insertProc.AppendLine("@State,");
			insertProc.AppendLine("@PostalCode,");
			insertProc.AppendLine("@Country,");
			insertProc.AppendLine("@CountryCode,");
			insertProc.AppendLine("@FileStore,");
			insertProc.AppendLine("@IsChargebackEntryRestricted,");
			insertProc.AppendLine("@LastUpdateBy,");
			insertProc.AppendLine("@Language,");
			insertProc.AppendLine("@MobilePrintSetting,");
			insertProc.AppendLine("@MobilePrintSettingValue");
			insertProc.AppendLine(")");

			updateProc.AppendLine("UPDATE [User] SET ");
			updateProc.AppendLine("[FirstName] = @FirstName,");
			updateProc.AppendLine("[LastName] = @LastName,");
			updateProc.AppendLine("[NetworkUserName] = @NetworkUserName,");
			updateProc.AppendLine("[AccountingUserName] = @AccountingUserName,");
			updateProc.AppendLine("[IsEnabled] = @IsEnabled,");
			// UserID is also assigned in the SET list, to the same value the WHERE clause matches,
			// so the key never changes.
			updateProc.AppendLine("[UserID] = @UserID,");
			updateProc.AppendLine("[UID] = @UID,");
			updateProc.AppendLine("[UserName] = @UserName,");
			updateProc.AppendLine("[Description] = @Description,");
			updateProc.AppendLine("[Email] = @Email,");
			updateProc.AppendLine("[PhonePrimary] = @PhonePrimary,");
			updateProc.AppendLine("[PhoneMobile] = @PhoneMobile,");
			updateProc.AppendLine("[PhoneFax] = @PhoneFax,");
			updateProc.AppendLine("[PhonePager] = @PhonePager,");
			updateProc.AppendLine("[StreetAddress1] = @StreetAddress1,");
			updateProc.AppendLine("[StreetAddress2] = @StreetAddress2,");
			updateProc.AppendLine("[StreetAddress3] = @StreetAddress3,");
			updateProc.AppendLine("[City] = @City,");
			updateProc.AppendLine("[State] = @State,");
			updateProc.AppendLine("[PostalCode] = @PostalCode,");
			updateProc.AppendLine("[Country] = @Country,");
			updateProc.AppendLine("[CountryCode] = @CountryCode,");
			updateProc.AppendLine("[FileStore] = @FileStore,");
			updateProc.AppendLine("[IsChargebackEntryRestricted] = @IsChargebackEntryRestricted,");
			updateProc.AppendLine("[LastUpdateBy] = @LastUpdateBy,");
			updateProc.AppendLine("[Language] = @Language,");
			updateProc.AppendLine("[MobilePrintSetting] = @MobilePrintSetting,");
			updateProc.AppendLine("[MobilePrintSettingValue] = @MobilePrintSettingValue");
			updateProc.AppendLine("WHERE");
			updateProc.AppendLine("[UserID] = @UserID");
			if (factory.ToString() == "System.Data.SqlServerCe.SqlCeProviderFactory")
			{
				if (wasInserted)
				{
					sqlCommand.AppendLine(updateProc.ToString());
				}
				else
				{
					sqlCommand.AppendLine(insertProc.ToString());
				}
			}
			else
			{
				// On SQL Server the existence check and the write run in one batch on one
				// connection. A row inserted by another session between the check and the write
				// can still collide.
				sqlCommand.AppendLine("IF NOT EXISTS(SELECT [UserID] FROM [User] WHERE [UserID] = @UserID)");
				sqlCommand.AppendLine("BEGIN");
				sqlCommand.AppendLine(insertProc.ToString());
				sqlCommand.AppendLine("END");
				sqlCommand.AppendLine("ELSE");
				sqlCommand.AppendLine("BEGIN");
				sqlCommand.AppendLine(updateProc.ToString());
				sqlCommand.AppendLine("END");

			}

			String postFormattedString = "";
			// Every command text in this class passes through SecurityCommonDMData.FormatString
			// before it is executed, so all SQL built here takes that route.
			SecurityCommonDMData.FormatString(out postFormattedString, sqlCommand.ToString(), true);
			using (IDbConnection conn = factory.CreateConnection())
			{
				conn.ConnectionString = connectionString;
				using (IDbCommand comm = conn.CreateCommand())
				{
					comm.CommandText = postFormattedString;
					comm.CommandType = CommandType.Text;

					// Parameter names must match the @names in both the INSERT and UPDATE texts,
					// since one parameter set serves whichever branch runs.
					IDataParameter paramFirstName = comm.CreateParameter();
					paramFirstName.ParameterName = "@FirstName";
					paramFirstName.Value = user.FirstName;
					comm.Parameters.Add(paramFirstName);

					IDataParameter paramLastName = comm.CreateParameter();
					paramLastName.ParameterName = "@LastName";
					paramLastName.Value = user.LastName;
					comm.Parameters.Add(paramLastName);

					IDataParameter paramNetworkUserName = comm.CreateParameter();
					paramNetworkUserName.ParameterName = "@NetworkUserName";
					paramNetworkUserName.Value = user.NetworkUserName;
					comm.Parameters.Add(paramNetworkUserName);

					IDataParameter paramAccountingUserName = comm.CreateParameter();
					paramAccountingUserName.ParameterName = "@AccountingUserName";
					paramAccountingUserName.Value = user.AccountingUserName;
					comm.Parameters.Add(paramAccountingUserName);

					IDataParameter paramIsEnabled = comm.CreateParameter();
					paramIsEnabled.ParameterName = "@IsEnabled";
					paramIsEnabled.Value = user.IsEnabled;
					comm.Parameters.Add(paramIsEnabled);

					IDataParameter paramUserID = comm.CreateParameter();
					paramUserID.ParameterName = "@UserID";
					paramUserID.Value = user.UserID;
					comm.Parameters.Add(paramUserID);

					IDataParameter paramUID = comm.CreateParameter();
					paramUID.ParameterName = "@UID";
					paramUID.Value = user.UID;
					comm.Parameters.Add(paramUID);

					IDataParameter paramUserName = comm.CreateParameter();
					paramUserName.ParameterName = "@UserName";
					paramUserName.Value = user.UserName;
					comm.Parameters.Add(paramUserName);

					IDataParameter paramDescription = comm.CreateParameter();
					paramDescription.ParameterName = "@Description";
					paramDescription.Value = user.Description;
					comm.Parameters.Add(paramDescription);

					IDataParameter paramEmail = comm.CreateParameter();
					paramEmail.ParameterName = "@Email";
					paramEmail.Value = user.Email;
					comm.Parameters.Add(paramEmail);

					IDataParameter paramPhonePrimary = comm.CreateParameter();
					paramPhonePrimary.ParameterName = "@PhonePrimary";
					paramPhonePrimary.Value = user.PhonePrimary;
					comm.Parameters.Add(paramPhonePrimary);

					IDataParameter paramPhoneMobile = comm.CreateParameter();
					paramPhoneMobile.ParameterName = "@PhoneMobile";
					paramPhoneMobile.Value = user.PhoneMobile;
					comm.Parameters.Add(paramPhoneMobile);

					IDataParameter paramPhoneFax = comm.CreateParameter();
					paramPhoneFax.ParameterName = "@PhoneFax";
					paramPhoneFax.Value = user.PhoneFax;
					comm.Parameters.Add(paramPhoneFax);

					IDataParameter paramPhonePager = comm.CreateParameter();
					paramPhonePager.ParameterName = "@PhonePager";
					paramPhonePager.Value = user.PhonePager;
					comm.Parameters.Add(paramPhonePager);

					IDataParameter paramStreetAddress1 = comm.CreateParameter();
					paramStreetAddress1.ParameterName = "@StreetAddress1";
					paramStreetAddress1.Value = user.StreetAddress1;
					comm.Parameters.Add(paramStreetAddress1);

					IDataParameter paramStreetAddress2 = comm.CreateParameter();
					paramStreetAddress2.ParameterName = "@StreetAddress2";
					paramStreetAddress2.Value = user.StreetAddress2;
					comm.Parameters.Add(paramStreetAddress2);

					IDataParameter paramStreetAddress3 = comm.CreateParameter();
					paramStreetAddress3.ParameterName = "@StreetAddress3";
					paramStreetAddress3.Value = user.StreetAddress3;
					comm.Parameters.Add(paramStreetAddress3);

					IDataParameter paramCity = comm.CreateParameter();
					paramCity.ParameterName = "@City";
					paramCity.Value = user.City;
					comm.Parameters.Add(paramCity);

					IDataParameter paramState = comm.CreateParameter();
					paramState.ParameterName = "@State";
					paramState.Value = user.State;
					comm.Parameters.Add(paramState);

					IDataParameter paramPostalCode = comm.CreateParameter();
					paramPostalCode.ParameterName = "@PostalCode";
					paramPostalCode.Value = user.PostalCode;
					comm.Parameters.Add(paramPostalCode);

					IDataParameter paramCountry = comm.CreateParameter();
					paramCountry.ParameterName = "@Country";
					paramCountry.Value = user.Country;
					comm.Parameters.Add(paramCountry);

					IDataParameter paramCountryCode = comm.CreateParameter();
					paramCountryCode.ParameterName = "@CountryCode";
					paramCountryCode.Value = user.CountryCode;
					comm.Parameters.Add(paramCountryCode);

					IDataParameter paramFileStore = comm.CreateParameter();
					paramFileStore.ParameterName = "@FileStore";
					paramFileStore.Value = user.FileStore;
					comm.Parameters.Add(paramFileStore);

					IDataParameter paramIsChargebackEntryRestricted = comm.CreateParameter();
					paramIsChargebackEntryRestricted.ParameterName = "@IsChargebackEntryRestricted";
					paramIsChargebackEntryRestricted.Value = user.IsChargebackEntryRestricted;
					comm.Parameters.Add(paramIsChargebackEntryRestricted);

					IDataParameter paramLastUpdateBy = comm.CreateParameter();
					paramLastUpdateBy.ParameterName = "@LastUpdateBy";
					paramLastUpdateBy.Value = user.LastUpdateBy;
					comm.Parameters.Add(paramLastUpdateBy);

					IDataParameter paramLanguage = comm.CreateParameter();
					paramLanguage.ParameterName = "@Language";
					paramLanguage.Value = user.Language;
					comm.Parameters.Add(paramLanguage);

					IDataParameter paramMobilePrintSetting = comm.CreateParameter();
					paramMobilePrintSetting.ParameterName = "@MobilePrintSetting";
					paramMobilePrintSetting.Value = user.MobilePrintSetting;
					comm.Parameters.Add(paramMobilePrintSetting);

					IDataParameter paramMobilePrintSettingValue = comm.CreateParameter();
					paramMobilePrintSettingValue.ParameterName = "@MobilePrintSettingValue";
					paramMobilePrintSettingValue.Value = user.MobilePrintSettingValue;
					comm.Parameters.Add(paramMobilePrintSettingValue);


					comm.Connection.Open();
					comm.ExecuteNonQuery();
					comm.Connection.Close();
				}
			}
		}



		#region List Functions
		/// <summary>
		/// Returns the UserID of every row. Rows with a NULL UserID are skipped. The list is empty
		/// when the table is.
		/// </summary>
		public static List<Guid> ListAllIds()
		{
			List<Guid> guidList = new List<Guid>();
			DbProviderFactory factory = DBManager.Instance.ProviderFactory;
			String connectionString = DBManager.Instance.ConnectionString;

			using (IDbConnection conn = factory.CreateConnection())
			{
				conn.ConnectionString = connectionString;
				using (IDbCommand comm = conn.CreateCommand())
				{
					comm.CommandText = "SELECT UserID FROM [User]";
					comm.CommandType = CommandType.Text;

					comm.Connection.Open();
					using (IDataReader dr = comm.ExecuteReader())
					{
						while (dr.Read())
						{
							if(dr["UserID"] != DBNull.Value)
							{
								Guid outputGuid = (Guid)dr["UserID"];
								guidList.Add(outputGuid);
							}
						}
					}
					comm.Connection.Close();
				}
			}
			return guidList;
		}

		/// <summary>
		/// For updates the list is sent in chunks of 1000 users, each as one XML document. For
		/// example, 2500 users go as 1000, 1000 and 500. For inserts the whole list goes in one
		/// call, and SqlBulkCopy's BatchSize splits the rows instead. An empty list on the update
		/// path sends nothing.
		/// </summary>
		public static void BulkSave(List<IUser> iUserList, Boolean isUpdate)
        {
			if (isUpdate) {
				List<IUser> batchRequests = new List<IUser>();
				foreach (var item in iUserList)
				{
					batchRequests.Add(item);

					if (batchRequests.Count >= 1000)
					{
						DoBulkSave(batchRequests, isUpdate);
						batchRequests.Clear();
					}
				}

				if (batchRequests.Count > 0)
				{
					DoBulkSave(batchRequests, isUpdate);
				}
			} else {
				DoBulkSave(iUserList, isUpdate);
			}
        }

		/// <summary>
		/// isUpdate = true merges the users through OPENXML on SQL Server: it updates the existing
		/// UserIDs, inserts the rest, then clears chargeback cross-references. isUpdate = false
		/// bulk-copies every user as new rows with SqlBulkCopy, whatever the configured provider.
		/// </summary>
		private static void DoBulkSave(List<IUser> iUserList, Boolean isUpdate)
		{
			if (isUpdate)
			{
				List<User> userList = new List<User>();
				foreach (IUser iFace in iUserList)
				{
					User item = new User();
					// Each IUser is copied into a concrete User, because the serializer handles
					// only List<User>. Only properties declared on IUser that are both readable
					// and writable are copied; anything else keeps the User default. The copies go
					// through the setters, so _Changed is set, but nothing here reads it.
					Type t = typeof(IUser);
					System.Reflection.PropertyInfo[] pi = t.GetProperties();
					foreach (System.Reflection.PropertyInfo i in pi)
					{
						if (i.CanRead && i.CanWrite)
						{
							i.SetValue(item, i.GetValue(iFace, null), null);
						}
					}
					userList.Add(item);
				}

				DbProviderFactory factory = DBManager.Instance.ProviderFactory;
				String connectionString1 = DBManager.Instance.ConnectionString;

				StringBuilder updateProc = new StringBuilder();
				StringBuilder insertProc = new StringBuilder();
				StringBuilder sqlCommand = new StringBuilder();
				StringBuilder xmlStoreInput = new StringBuilder();

				// With XACT_ABORT OFF, a failing statement does not abort the rest of the batch.
				// sp_xml_removedocument can still run after an error in the UPDATE or INSERT.
				sqlCommand.AppendLine("SET XACT_ABORT OFF");
				sqlCommand.AppendLine("DECLARE @hDoc int");
				sqlCommand.AppendLine("exec sp_xml_preparedocument @hDoc OUTPUT,@XMLData");

				updateProc.AppendLine("Update [User] ");
				updateProc.AppendLine("SET ");
				updateProc.AppendLine("[User].[FirstName] = xmlUser.FirstName,");
				updateProc.AppendLine("[User].[LastName] = xmlUser.LastName,");
				updateProc.AppendLine("[User].[NetworkUserName] = xmlUser.NetworkUserName,");
				updateProc.AppendLine("[User].[AccountingUserName] = xmlUser.AccountingUserName,");
				updateProc.AppendLine("[User].[IsEnabled] = xmlUser.IsEnabled,");
				updateProc.AppendLine("[User].[UserID] = xmlUser.UserID,");
				updateProc.AppendLine("[User].[UID] = xmlUser.UID,");
				updateProc.AppendLine("[User].[UserName] = xmlUser.UserName,");
				updateProc.AppendLine("[User].[Description] = xmlUser.Description,");
				updateProc.AppendLine("[User].[Email] = xmlUser.Email,");
				updateProc.AppendLine("[User].[PhonePrimary] = xmlUser.PhonePrimary,");
				updateProc.AppendLine("[User].[PhoneMobile] = xmlUser.PhoneMobile,");
				updateProc.AppendLine("[User].[PhoneFax] = xmlUser.PhoneFax,");
				updateProc.AppendLine("[User].[PhonePager] = xmlUser.PhonePager,");
				updateProc.AppendLine("[User].[StreetAddress1] = xmlUser.StreetAddress1,");
				updateProc.AppendLine("[User].[StreetAddress2] = xmlUser.StreetAddress2,");
				updateProc.AppendLine("[User].[StreetAddress3] = xmlUser.StreetAddress3,");
				updateProc.AppendLine("[User].[City] = xmlUser.City,");
				updateProc.AppendLine("[User].[State] = xmlUser.State,");
				updateProc.AppendLine("[User].[PostalCode] = xmlUser.PostalCode,");
				updateProc.AppendLine("[User].[Country] = xmlUser.Country,");
				updateProc.AppendLine("[User].[CountryCode] = xmlUser.CountryCode,");
				updateProc.AppendLine("[User].[FileStore] = xmlUser.FileStore,");
				updateProc.AppendLine("[User].[IsChargebackEntryRestricted] = xmlUser.IsChargebackEntryRestricted,");
				updateProc.AppendLine("[User].[LastUpdateBy] = xmlUser.LastUpdateBy,");
				updateProc.AppendLine("[User].[Language] = xmlUser.Language,");
				updateProc.AppendLine("[User].[MobilePrintSetting] = xmlUser.MobilePrintSetting,");
				updateProc.AppendLine("[User].[MobilePrintSettingValue] = xmlUser.MobilePrintSettingValue");
				// The WITH column names and sizes must match the serialized attribute names and
				// the [User] column sizes. A value longer than its declared size is truncated
				// before it reaches the table. DateCreated and LastUpdate are not mapped, so the
				// merge leaves them unchanged.
				updateProc.AppendLine("FROM OPENXML(@hDoc, 'ArrayOfUser/User',1)");
				updateProc.AppendLine("WITH (");
				updateProc.AppendLine("FirstName nvarchar(50),");
				updateProc.AppendLine("LastName nvarchar(50),");
				updateProc.AppendLine("NetworkUserName nvarchar(100),");
				updateProc.AppendLine("AccountingUserName nvarchar(100),");
				updateProc.AppendLine("IsEnabled bit,");
				updateProc.AppendLine("UserID uniqueidentifier,");
				updateProc.AppendLine("UID uniqueidentifier,");
				updateProc.AppendLine("UserName nvarchar(100),");
				updateProc.AppendLine("Description nvarchar(255),");
				updateProc.AppendLine("Email nvarchar(128),");
				updateProc.AppendLine("PhonePrimary nvarchar(50),");
				updateProc.AppendLine("PhoneMobile nvarchar(50),");
				updateProc.AppendLine("PhoneFax nvarchar(50),");
				updateProc.AppendLine("PhonePager nvarchar(50),");
				updateProc.AppendLine("StreetAddress1 nvarchar(100),");
				updateProc.AppendLine("StreetAddress2 nvarchar(100),");
				updateProc.AppendLine("StreetAddress3 nvarchar(100),");
				updateProc.AppendLine("City nvarchar(50),");
				updateProc.AppendLine("State nvarchar(50),");
				updateProc.AppendLine("PostalCode nvarchar(50),");
				updateProc.AppendLine("Country nvarchar(50),");
				updateProc.AppendLine("CountryCode nchar(2),");
				updateProc.AppendLine("FileStore nvarchar(100),");
				updateProc.AppendLine("IsChargebackEntryRestricted bit,");
				updateProc.AppendLine("LastUpdateBy nvarchar(50),");
				updateProc.AppendLine("Language nvarchar(5),");
				updateProc.AppendLine("MobilePrintSetting int,");
				updateProc.AppendLine("MobilePrintSettingValue bit");
				updateProc.AppendLine(") xmlUser");
				updateProc.AppendLine("WHERE [User].[UserID] = xmlUser.UserID");
				// The UPDATE must run before the INSERT. The INSERT then skips every UserID that
				// now exists, so each user in the document is either updated or inserted, never
				// both.
				sqlCommand.AppendLine(updateProc.ToString());

				insertProc.AppendLine("Insert Into [User] (");
				insertProc.AppendLine("FirstName,");
				insertProc.AppendLine("LastName,");
				insertProc.AppendLine("NetworkUserName,");
				insertProc.AppendLine("AccountingUserName,");
				insertProc.AppendLine("IsEnabled,");
				insertProc.AppendLine("UserID,");
				insertProc.AppendLine("UID,");
				insertProc.AppendLine("UserName,");
				insertProc.AppendLine("Description,");
				insertProc.AppendLine("Email,");
				insertProc.AppendLine("PhonePrimary,");
				insertProc.AppendLine("PhoneMobile,");
				insertProc.AppendLine("PhoneFax,");
				insertProc.AppendLine("PhonePager,");
				insertProc.AppendLine("StreetAddress1,");
				insertProc.AppendLine("StreetAddress2,");
				insertProc.AppendLine("StreetAddress3,");
				insertProc.AppendLine("City,");
				insertProc.AppendLine("State,");
				insertProc.AppendLine("PostalCode,");
				insertProc.AppendLine("Country,");
				insertProc.AppendLine("CountryCode,");
				insertProc.AppendLine("FileStore,");
				insertProc.AppendLine("IsChargebackEntryRestricted,");
				insertProc.AppendLine("LastUpdateBy,");
				insertProc.AppendLine("Language,");
				insertProc.AppendLine("MobilePrintSetting,");
				insertProc.AppendLine("MobilePrintSettingValue");
				insertProc.AppendLine(")");
				insertProc.AppendLine("SELECT");
				insertProc.AppendLine("FirstName,");
				insertProc.AppendLine("LastName,");
				insertProc.AppendLine("NetworkUserName,");
				insertProc.AppendLine("AccountingUserName,");
				insertProc.AppendLine("IsEnabled,");
				insertProc.AppendLine("UserID,");
				insertProc.AppendLine("UID,");
				insertProc.AppendLine("UserName,");
				insertProc.AppendLine("Description,");
				insertProc.AppendLine("Email,");
				insertProc.AppendLine("PhonePrimary,");
				insertProc.AppendLine("PhoneMobile,");
				insertProc.AppendLine("PhoneFax,");
				insertProc.AppendLine("PhonePager,");
				insertProc.AppendLine("StreetAddress1,");
				insertProc.AppendLine("StreetAddress2,");
				insertProc.AppendLine("StreetAddress3,");
				insertProc.AppendLine("City,");
				insertProc.AppendLine("State,");
				insertProc.AppendLine("PostalCode,");
				insertProc.AppendLine("Country,");
				insertProc.AppendLine("CountryCode,");
				insertProc.AppendLine("FileStore,");
				insertProc.AppendLine("IsChargebackEntryRestricted,");
				insertProc.AppendLine("LastUpdateBy,");
				insertProc.AppendLine("Language,");
				insertProc.AppendLine("MobilePrintSetting,");
				insertProc.AppendLine("MobilePrintSettingValue");
				insertProc.AppendLine("FROM OPENXML (@hDoc, 'ArrayOfUser/User',1)");
				insertProc.AppendLine("WITH (");
				insertProc.AppendLine("FirstName nvarchar(50),");
				insertProc.AppendLine("LastName nvarchar(50),");
				insertProc.AppendLine("NetworkUserName nvarchar(100),");
				insertProc.AppendLine("AccountingUserName nvarchar(100),");
				insertProc.AppendLine("IsEnabled bit,");
				insertProc.AppendLine("UserID uniqueidentifier,");
				insertProc.AppendLine("UID uniqueidentifier,");
				insertProc.AppendLine("UserName nvarchar(100),");
				insertProc.AppendLine("Description nvarchar(255),");
				insertProc.AppendLine("Email nvarchar(128),");
				insertProc.AppendLine("PhonePrimary nvarchar(50),");
				insertProc.AppendLine("PhoneMobile nvarchar(50),");
				insertProc.AppendLine("PhoneFax nvarchar(50),");
				insertProc.AppendLine("PhonePager nvarchar(50),");
				insertProc.AppendLine("StreetAddress1 nvarchar(100),");
				insertProc.AppendLine("StreetAddress2 nvarchar(100),");
				insertProc.AppendLine("StreetAddress3 nvarchar(100),");
				insertProc.AppendLine("City nvarchar(50),");
				insertProc.AppendLine("State nvarchar(50),");
				insertProc.AppendLine("PostalCode nvarchar(50),");
				insertProc.AppendLine("Country nvarchar(50),");
				insertProc.AppendLine("CountryCode nchar(2),");
				insertProc.AppendLine("FileStore nvarchar(100),");
				insertProc.AppendLine("IsChargebackEntryRestricted bit,");
				insertProc.AppendLine("LastUpdateBy nvarchar(50),");
				insertProc.AppendLine("Language nvarchar(5),");
				insertProc.AppendLine("MobilePrintSetting int,");
				insertProc.AppendLine("MobilePrintSettingValue bit");
				insertProc.AppendLine(") xmlUser");
				// Duplicate UserIDs within one document are all inserted by this SELECT when the
				// id is not yet in the table.
				insertProc.AppendLine("WHERE xmlUser.UserID NOT IN (Select UserID from [User])");
				sqlCommand.AppendLine(insertProc.ToString());
				sqlCommand.AppendLine("EXEC sp_xml_removedocument @hDoc");
				XmlWriterSettings writerSettings = new XmlWriterSettings();
				writerSettings.Encoding = Encoding.UTF8;
				// Only the document element is written. The string is passed as an nvarchar
				// parameter, so an encoding declaration inside it would describe bytes the server
				// never sees.
				writerSettings.OmitXmlDeclaration = true;
				if (UserSerializer == null)
				{
					UserSerializer = new XmlSerializer(typeof(List<User>));
				}

				using (XmlWriter writer = XmlWriter.Create(xmlStoreInput, writerSettings))
				{
					UserSerializer.Serialize(writer, userList);
					writer.Flush();
					writer.Close();
				}
				String postFormattedString = "";
				SecurityCommonDMData.FormatString(out postFormattedString, sqlCommand.ToString(), true);
				using (IDbConnection conn = factory.CreateConnection())
				{
					conn.ConnectionString = connectionString1;
					using (IDbCommand comm = conn.CreateCommand())
					{
						comm.CommandText = postFormattedString;
						comm.CommandType = CommandType.Text;


						IDataParameter paramUserAddress = comm.CreateParameter();
						paramUserAddress.ParameterName = "@XMLData";
						paramUserAddress.Value = xmlStoreInput.ToString();
						comm.Parameters.Add(paramUserAddress);


						comm.Connection.Open();
						comm.ExecuteNonQuery();
						comm.Connection.Close();
					}
				}

				// A second connection and batch re-parses the same XML. It is not in a transaction
				// with the merge above, so a failure here leaves the merged user rows in place.
				using (IDbConnection conn = factory.CreateConnection())
				{


					StringBuilder deleteCheckBoxCommand = new StringBuilder();
					deleteCheckBoxCommand.AppendLine("SET XACT_ABORT OFF");
					deleteCheckBoxCommand.AppendLine("DECLARE @hDoc int");
					deleteCheckBoxCommand.AppendLine("exec sp_xml_preparedocument @hDoc OUTPUT,@XMLData ");
					// For every user in this chunk whose IsChargebackEntryRestricted is false (0),
					// all CustomerChargebackEntryXref rows keyed by that UserID as CustomerID are
					// removed. Restricted users keep their rows.
					deleteCheckBoxCommand.AppendLine("DELETE from [dbo].[CustomerChargebackEntryXref] WHERE [CustomerID] in ( ");
					deleteCheckBoxCommand.AppendLine("SELECT");
					deleteCheckBoxCommand.AppendLine("UserID");
					deleteCheckBoxCommand.AppendLine("FROM OPENXML (@hDoc, 'ArrayOfUser/User',1)");
					deleteCheckBoxCommand.AppendLine("WITH (");
					deleteCheckBoxCommand.AppendLine("FirstName nvarchar(50),");
					deleteCheckBoxCommand.AppendLine("LastName nvarchar(50),");
					deleteCheckBoxCommand.AppendLine("NetworkUserName nvarchar(100),");
					deleteCheckBoxCommand.AppendLine("AccountingUserName nvarchar(100),");
					deleteCheckBoxCommand.AppendLine("IsEnabled bit,");
					deleteCheckBoxCommand.AppendLine("UserID uniqueidentifier,");
					deleteCheckBoxCommand.AppendLine("UID uniqueidentifier,");
					deleteCheckBoxCommand.AppendLine("UserName nvarchar(100),");
					deleteCheckBoxCommand.AppendLine("Description nvarchar(255),");
					deleteCheckBoxCommand.AppendLine("Email nvarchar(128),");
					deleteCheckBoxCommand.AppendLine("PhonePrimary nvarchar(50),");
					deleteCheckBoxCommand.AppendLine("PhoneMobile nvarchar(50),");
					deleteCheckBoxCommand.AppendLine("PhoneFax nvarchar(50),");
					deleteCheckBoxCommand.AppendLine("PhonePager nvarchar(50),");
					deleteCheckBoxCommand.AppendLine("StreetAddress1 nvarchar(100),");
					deleteCheckBoxCommand.AppendLine("StreetAddress2 nvarchar(100),");
					deleteCheckBoxCommand.AppendLine("StreetAddress3 nvarchar(100),");
					deleteCheckBoxCommand.AppendLine("City nvarchar(50),");
					deleteCheckBoxCommand.AppendLine("State nvarchar(50),");
					deleteCheckBoxCommand.AppendLine("PostalCode nvarchar(50),");
					deleteCheckBoxCommand.AppendLine("Country nvarchar(50),");
					deleteCheckBoxCommand.AppendLine("CountryCode nchar(2),");
					deleteCheckBoxCommand.AppendLine("FileStore nvarchar(100),");
					deleteCheckBoxCommand.AppendLine("IsChargebackEntryRestricted bit,");
					deleteCheckBoxCommand.AppendLine("LastUpdateBy nvarchar(50),");
					deleteCheckBoxCommand.AppendLine("Language nvarchar(5),");
					deleteCheckBoxCommand.AppendLine("MobilePrintSetting int,");
					deleteCheckBoxCommand.AppendLine("MobilePrintSettingValue bit");
					deleteCheckBoxCommand.AppendLine(") xmlUser");
					deleteCheckBoxCommand.AppendLine("WHERE xmlUser.IsChargebackEntryRestricted = 0 )");
					deleteCheckBoxCommand.AppendLine("EXEC sp_xml_removedocument @hDoc");

					string v_deleteCheckBoxCommand_out = "";
					SecurityCommonDMData.FormatString(out v_deleteCheckBoxCommand_out, deleteCheckBoxCommand.ToString(), true);

					conn.ConnectionString = connectionString1;
					using (IDbCommand comm = conn.CreateCommand())
					{
						comm.CommandText = v_deleteCheckBoxCommand_out;
						comm.CommandType = CommandType.Text;


						IDataParameter paramUserAddress = comm.CreateParameter();
						paramUserAddress.ParameterName = "@XMLData";
						paramUserAddress.Value = xmlStoreInput.ToString();
						comm.Parameters.Add(paramUserAddress);


						comm.Connection.Open();
						comm.ExecuteNonQuery();
						comm.Connection.Close();
					}
				}

			}
			else
			{	
				String connectionString1 = DBManager.Instance.ConnectionString;

				// A default User supplies each column's CLR type: string from the "" initialisers,
				// and bool, Guid, DateTime or int from the value-type defaults. Making any of
				// those string fields null by default would make GetType throw here.
				User user = new User();
				using (DataTable dt = new DataTable())
				{
					DataColumn dc;
					

					dc = new DataColumn();
					dc.DataType = user.FirstName.GetType();
					dc.ColumnName = "FirstName";
					dt.Columns.Add(dc);

					dc = new DataColumn();
					dc.DataType = user.LastName.GetType();
					dc.ColumnName = "LastName";
					dt.Columns.Add(dc);

					dc = new DataColumn();
					dc.DataType = user.NetworkUserName.GetType();
					dc.ColumnName = "NetworkUserName";
					dt.Columns.Add(dc);

					dc = new DataColumn();
					dc.DataType = user.AccountingUserName.GetType();
					dc.ColumnName = "AccountingUserName";
					dt.Columns.Add(dc);

					dc = new DataColumn();
					dc.DataType = user.IsEnabled.GetType();
					dc.ColumnName = "IsEnabled";
					dt.Columns.Add(dc);

					dc = new DataColumn();
					dc.DataType = user.UserID.GetType();
					dc.ColumnName = "UserID";
					dt.Columns.Add(dc);

					dc = new DataColumn();
					dc.DataType = user.UID.GetType();
					dc.ColumnName = "UID";
					dt.Columns.Add(dc);

					dc = new DataColumn();
					dc.DataType = user.UserName.GetType();
					dc.ColumnName = "UserName";
					dt.Columns.Add(dc);

					dc = new DataColumn();
					dc.DataType = user.Description.GetType();
					dc.ColumnName = "Description";
					dt.Columns.Add(dc);

					dc = new DataColumn();
					dc.DataType = user.Email.GetType();
					dc.ColumnName = "Email";
					dt.Columns.Add(dc);

					dc = new DataColumn();
					dc.DataType = user.PhonePrimary.GetType();
					dc.ColumnName = "PhonePrimary";
					dt.Columns.Add(dc);

					dc = new DataColumn();
					dc.DataType = user.PhoneMobile.GetType();
					dc.ColumnName = "PhoneMobile";
					dt.Columns.Add(dc);

					dc = new DataColumn();
					dc.DataType = user.PhoneFax.GetType();
					dc.ColumnName = "PhoneFax";
					dt.Columns.Add(dc);

					dc = new DataColumn();
					dc.DataType = user.PhonePager.GetType();
					dc.ColumnName = "PhonePager";
					dt.Columns.Add(dc);

					dc = new DataColumn();
					dc.DataType = user.StreetAddress1.GetType();
					dc.ColumnName = "StreetAddress1";
					dt.Columns.Add(dc);

					dc = new DataColumn();
					dc.DataType = user.StreetAddress2.GetType();
					dc.ColumnName = "StreetAddress2";
					dt.Columns.Add(dc);

					dc = new DataColumn();
					dc.DataType = user.StreetAddress3.GetType();
					dc.ColumnName = "StreetAddress3";
					dt.Columns.Add(dc);

					dc = new DataColumn();
					dc.DataType = user.City.GetType();
					dc.ColumnName = "City";
					dt.Columns.Add(dc);

					dc = new DataColumn();
					dc.DataType = user.State.GetType();
					dc.ColumnName = "State";
					dt.Columns.Add(dc);

					dc = new DataColumn();
					dc.DataType = user.PostalCode.GetType();
					dc.ColumnName = "PostalCode";
					dt.Columns.Add(dc);

					dc = new DataColumn();
					dc.DataType = user.Country.GetType();
					dc.ColumnName = "Country";
					dt.Columns.Add(dc);

					dc = new DataColumn();
					dc.DataType = user.CountryCode.GetType();
					dc.ColumnName = "CountryCode";
					dt.Columns.Add(dc);

					dc = new DataColumn();
					dc.DataType = user.FileStore.GetType();
					dc.ColumnName = "FileStore";
					dt.Columns.Add(dc);

					dc = new DataColumn();
					dc.DataType = user.IsChargebackEntryRestricted.GetType();
					dc.ColumnName = "IsChargebackEntryRestricted";
					dt.Columns.Add(dc);

					// Unlike SaveToDB and the bulk update, the bulk insert also writes DateCreated
					// and LastUpdate. An unset value is DateTime.MinValue, which SQL Server's
					// datetime type cannot store.
					dc = new DataColumn();
					dc.DataType = user.DateCreated.GetType();
					dc.ColumnName = "DateCreated";
					dt.Columns.Add(dc);

					dc = new DataColumn();
					dc.DataType = user.LastUpdate.GetType();
					dc.ColumnName = "LastUpdate";
					dt.Columns.Add(dc);

					dc = new DataColumn();
					dc.DataType = user.LastUpdateBy.GetType();
					dc.ColumnName = "LastUpdateBy";
					dt.Columns.Add(dc);

					dc = new DataColumn();
					dc.DataType = user.Language.GetType();
					dc.ColumnName = "Language";
					dt.Columns.Add(dc);

					dc = new DataColumn();
					dc.DataType = user.MobilePrintSetting.GetType();
					dc.ColumnName = "MobilePrintSetting";
					dt.Columns.Add(dc);

					dc = new DataColumn();
					dc.DataType = user.MobilePrintSettingValue.GetType();
					dc.ColumnName = "MobilePrintSettingValue";
					dt.Columns.Add(dc);


					foreach (IUser item in iUserList)
					{
						DataRow row = dt.NewRow();
						// Item values are copied as they stand. A null string reference is stored
						// as a null in the DataRow.
						row["FirstName"] = item.FirstName;
						row["LastName"] = item.LastName;
						row["NetworkUserName"] = item.NetworkUserName;
						row["AccountingUserName"] = item.AccountingUserName;
						row["IsEnabled"] = item.IsEnabled;
						row["UserID"] = item.UserID;
						row["UID"] = item.UID;
						row["UserName"] = item.UserName;
						row["Description"] = item.Description;
						row["Email"] = item.Email;
						row["PhonePrimary"] = item.PhonePrimary;
						row["PhoneMobile"] = item.PhoneMobile;
						row["PhoneFax"] = item.PhoneFax;
						row["PhonePager"] = item.PhonePager;
						row["StreetAddress1"] = item.StreetAddress1;
						row["StreetAddress2"] = item.StreetAddress2;
						row["StreetAddress3"] = item.StreetAddress3;
						row["City"] = item.City;
						row["State"] = item.State;
						row["PostalCode"] = item.PostalCode;
						row["Country"] = item.Country;
						row["CountryCode"] = item.CountryCode;
						row["FileStore"] = item.FileStore;
						row["IsChargebackEntryRestricted"] = item.IsChargebackEntryRestricted;
						row["DateCreated"] = item.DateCreated;
						row["LastUpdate"] = item.LastUpdate;
						row["LastUpdateBy"] = item.LastUpdateBy;
						row["Language"] = item.Language;
						row["MobilePrintSetting"] = item.MobilePrintSetting;
						row["MobilePrintSettingValue"] = item.MobilePrintSettingValue;

						dt.Rows.Add(row);
					}
					using (System.Data.SqlClient.SqlBulkCopy bc = new System.Data.SqlClient.SqlBulkCopy(connectionString1))
					{
						// Columns are mapped by name, so each DataTable column name must exist in
						// [User]. No existence check is made, so a UserID already in the table
						// makes the copy fail on any unique key.
						foreach (DataColumn column in dt.Columns)
						{
							bc.ColumnMappings.Add(column.ColumnName, column.ColumnName);
						}

						bc.DestinationTableName = "[User]";
						// Rows are sent in batches of 1000. Without an internal transaction,
						// batches already written stay if a later batch fails.
						bc.BatchSize = 1000;
						bc.WriteToServer(dt);
						bc.Close();
					}
				}
			}
		}
		public static List<User> ListAll()
		{
			List<User> userList = new List<User>();
			DbProviderFactory factory = DBManager.Instance.ProviderFactory;
			String connectionString = DBManager.Instance.ConnectionString;

			using (IDbConnection conn = factory.CreateConnection())
			{
				conn.ConnectionString = connectionString;
				using (IDbCommand comm = conn.CreateCommand())
				{
					// Every query that feeds SetFromDataReader must also select the
					// dbo.GroupNameUser(UserID) column under the alias Groupname.
					comm.CommandText = "SELECT *, dbo.[GroupNameUser] (UserID)Groupname FROM [User]";
					comm.CommandType = CommandType.Text;

					comm.Connection.Open();
					using (IDataReader dr = comm.ExecuteReader())
					{
						while (dr.Read())
						{
							User u = User.SetFromDataReader(dr);
							u._IsNew = false;
							userList.Add(u);
						}
					}
					comm.Connection.Close();
				}
			}
			return userList;
		}

		/// <summary>
		/// Returns every user whose Email equals the argument, as compared by the database
		/// collation. The list is empty when none match.
		/// </summary>
		public static List<User> GetListByEmail(String email)
		{
			List<User> userList = new List<User>();
			DbProviderFactory factory = DBManager.Instance.ProviderFactory;
			String connectionString = DBManager.Instance.ConnectionString;

			using (IDbConnection conn = factory.CreateConnection())
			{
				conn.ConnectionString = connectionString;
				using (IDbCommand comm = conn.CreateCommand())
				{
					comm.CommandText = "SELECT *, dbo.[GroupNameUser] (UserID)Groupname FROM [User] WHERE [Email] = @Email";

					IDataParameter paramEmail = comm.CreateParameter();
					paramEmail.ParameterName = "@Email";
					paramEmail.Value = email;
					comm.Parameters.Add(paramEmail);

					comm.CommandType = CommandType.Text;
					
					comm.Connection.Open();
					using (IDataReader dr = comm.ExecuteReader())
					{
						while (dr.Read())
						{
							User u = User.SetFromDataReader(dr);
							u._IsNew = false;
							userList.Add(u);
						}
					}
					comm.Connection.Close();
				}
			}
			return userList;
		}

		#endregion


		#region Get By Functions
		/// <summary>
		/// Returns the matching user with IsNew = false. If no row matches, it returns a new User
		/// with only UserID set and IsNew = true, so callers test IsNew rather than null.
		/// </summary>
		public static User GetByIdentity(Guid userid)
		{
			DbProviderFactory factory = DBManager.Instance.ProviderFactory;
			String connectionString = DBManager.Instance.ConnectionString;

			User output = new User();
			output.UserID = userid;

			using (IDbConnection conn = factory.CreateConnection())
			{
				conn.ConnectionString = connectionString;
				using (IDbCommand comm = conn.CreateCommand())
				{
					comm.CommandText = "SELECT *, dbo.[GroupNameUser] (UserID)Groupname FROM [User] WHERE [UserID] = @UserID";
					comm.CommandType = CommandType.Text;

					IDataParameter paramUserID = comm.CreateParameter();
					paramUserID.ParameterName = "@UserID";
					paramUserID.Value = userid;
					comm.Parameters.Add(paramUserID);

					comm.Connection.Open();
					using (IDataReader dr = comm.ExecuteReader())
					{
						while (dr.Read())
						{
							// If several rows match, each replaces the previous one and the last
							// row read is returned.
							output = User.SetFromDataReader(dr);
							output._IsNew = false;
						}
					}
					comm.Connection.Close();
				}
			}
			return output;
		}

		/// <summary>
		/// Same contract as GetByIdentity, keyed by NetworkUserName. When nothing matches, the
		/// returned object carries the searched name and IsNew = true. It also has _Changed set by
		/// the setter, so Save would insert it.
		/// </summary>
		public static User GetByNetworkUserName(String networkusername)
		{
			DbProviderFactory factory = DBManager.Instance.ProviderFactory;
			String connectionString = DBManager.Instance.ConnectionString;

			User output = new User();
			output.NetworkUserName = networkusername;

			using (IDbConnection conn = factory.CreateConnection())
			{
				conn.ConnectionString = connectionString;
				using (IDbCommand comm = conn.CreateCommand())
				{
					comm.CommandText = "SELECT *, dbo.[GroupNameUser] (UserID)Groupname FROM [User] WHERE [NetworkUserName] = @NetworkUserName";
					comm.CommandType = CommandType.Text;

					IDataParameter paramNetworkUserName = comm.CreateParameter();
					paramNetworkUserName.ParameterName = "@NetworkUserName";
					paramNetworkUserName.Value = networkusername;
					comm.Parameters.Add(paramNetworkUserName);

					comm.Connection.Open();
					using (IDataReader dr = comm.ExecuteReader())
					{
						while (dr.Read())
						{
							output = User.SetFromDataReader(dr);
							output._IsNew = false;
						}
					}

					comm.Connection.Close();
				}
			}
			return output;
		}
		/// <summary>
		/// Same contract as GetByNetworkUserName, keyed by AccountingUserName. With duplicates, the
		/// last row read wins.
		/// </summary>
		public static User GetByAccountingUserName(String accountingusername)
		{
			DbProviderFactory factory = DBManager.Instance.ProviderFactory;
			String connectionString = DBManager.Instance.ConnectionString;

			User output = new User();
			output.AccountingUserName = accountingusername;

			using (IDbConnection conn = factory.CreateConnection())
			{
				conn.ConnectionString = connectionString;
				using (IDbCommand comm = conn.CreateCommand())
				{
					comm.CommandText = "select *, dbo.[GroupNameUser] (UserID)Groupname  from [User] where [AccountingUserName] = @AccountingUserName";
					comm.CommandType = CommandType.Text;

					IDataParameter paramAccountingUserName = comm.CreateParameter();
					paramAccountingUserName.ParameterName = "@AccountingUserName";
					paramAccountingUserName.Value = accountingusername;
					comm.Parameters.Add(paramAccountingUserName);

					comm.Connection.Open();
					using (IDataReader dr = comm.ExecuteReader())
					{
						while (dr.Read())
						{
							output = User.SetFromDataReader(dr);
							output._IsNew = false;
						}
					}
					comm.Connection.Close();
				}
			}
			return output;
		}
		/// <summary>
		/// Same query and result as GetByIdentity.
		/// </summary>
		public static User GetByUserID(Guid userid)
		{
			DbProviderFactory factory = DBManager.Instance.ProviderFactory;
			String connectionString = DBManager.Instance.ConnectionString;

			User output = new User();
			output.UserID = userid;

			using (IDbConnection conn = factory.CreateConnection())
			{
				conn.ConnectionString = connectionString;
				using (IDbCommand comm = conn.CreateCommand())
				{
					comm.CommandText = "SELECT *, dbo.[GroupNameUser] (UserID)Groupname FROM [User] WHERE [UserID] = @UserID";
					comm.CommandType = CommandType.Text;

					IDataParameter paramUserID = comm.CreateParameter();
					paramUserID.ParameterName = "@UserID";
					paramUserID.Value = userid;
					comm.Parameters.Add(paramUserID);

					comm.Connection.Open();
					using (IDataReader dr = comm.ExecuteReader())
					{
						while (dr.Read())
						{
							output = User.SetFromDataReader(dr);
							output._IsNew = false;
						}
					}
					comm.Connection.Close();
				}
			}
			return output;
		}

		/// <summary>
		/// Looks up by UID, not UserID. When nothing matches, the result has the searched UID, an
		/// empty UserID and IsNew = true.
		/// </summary>
		public static User GetByUID(Guid uid)
		{
			DbProviderFactory factory = DBManager.Instance.ProviderFactory;
			String connectionString = DBManager.Instance.ConnectionString;

			User output = new User();
			output.UID = uid;

			using (IDbConnection conn = factory.CreateConnection())
			{
				conn.ConnectionString = connectionString;
				using (IDbCommand comm = conn.CreateCommand())
				{
					comm.CommandText = "SELECT *, dbo.[GroupNameUser] (UserID)Groupname FROM [User] WHERE [UID] = @UID";
					comm.CommandType = CommandType.Text;

					IDataParameter paramUID = comm.CreateParameter();
					paramUID.ParameterName = "@UID";
					paramUID.Value = uid;
					comm.Parameters.Add(paramUID);

					comm.Connection.Open();
					using (IDataReader dr = comm.ExecuteReader())
					{
						while (dr.Read())
						{
							output = User.SetFromDataReader(dr);
							output._IsNew = false;
						}
					}
					comm.Connection.Close();
				}
			}
			return output;
		}

		/// <summary>
		/// Returns a single user by Email. When several users share the address, only the last row
		/// read is returned; GetListByEmail returns all of them.
		/// </summary>
		public static User GetByEmail(String email)
		{
			DbProviderFactory factory = DBManager.Instance.ProviderFactory;
			String connectionString = DBManager.Instance.ConnectionString;

			User output = new User();
			output.Email = email;

			using (IDbConnection conn = factory.CreateConnection())
			{
				conn.ConnectionString = connectionString;
				using (IDbCommand comm = conn.CreateCommand())
				{
					comm.CommandText = "SELECT *, dbo.[GroupNameUser] (UserID)Groupname FROM [User] WHERE [Email] = @Email";
					comm.CommandType = CommandType.Text;

					IDataParameter paramEmail = comm.CreateParameter();
					paramEmail.ParameterName = "@Email";
					paramEmail.Value = email;
					comm.Parameters.Add(paramEmail);

					comm.Connection.Open();
					using (IDataReader dr = comm.ExecuteReader())
					{
						while (dr.Read())
						{
							output = User.SetFromDataReader(dr);
							output._IsNew = false;
						}
					}
					comm.Connection.Close();
				}
			}
			return output;
		}

		#endregion

	}
}
