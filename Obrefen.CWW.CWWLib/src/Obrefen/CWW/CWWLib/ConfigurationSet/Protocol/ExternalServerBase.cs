using System;
using System.Data.SqlClient;
using System.Text;
using Obrefen.CWW.CWWLib.ConfigurationSet;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Protocol
{
	/// <summary>
	/// Holds one external-server settings record. Each setting is a pair: an Enabled flag and a
	/// Value. The LDAP alternate slots are gated by ServerCnt, and any setter that changes a value
	/// marks the object dirty for Save.
	/// </summary>
	public class ExternalServerBase : ConfigSetBase, IExternalServerBase
	{
		/// <summary>
		/// Set by the property setters and checked by Save. Loading from the database does not
		/// touch it.
		/// </summary>
		protected bool _Changed = false;

		protected Guid _ExternalServerID = Guid.Empty;
		protected Guid _LdapPrimaryServerID = Guid.Empty;
		protected Guid _LdapAlternateServer1ID = Guid.Empty;
		protected Guid _LdapAlternateServer2ID = Guid.Empty;
		protected Guid _LdapAlternateServer3ID = Guid.Empty;
		protected Guid _LdapAlternateServer4ID = Guid.Empty;
		protected Guid _LdapAlternateServer5ID = Guid.Empty;
		protected Guid _LdapAlternateServer6ID = Guid.Empty;
		protected Guid _LdapAlternateServer7ID = Guid.Empty;
		protected Guid _LdapAlternateServer8ID = Guid.Empty;
		protected Guid _ProxyEthernet1ID = Guid.Empty;
		protected Guid _ProxyWifiInfraID = Guid.Empty;

		protected bool _ProxyServerEnabled = false;
		protected bool _ProxyServerValue = false;

		protected bool _ProxyAutoDetectEnabled = false;
		protected bool _ProxyAutoDetectValue = false;

		protected bool _ProxyDNSNameEnabled = false;
		protected string _ProxyDNSNameValue = "";

		protected bool _ProxyPortEnabled = false;
		protected int _ProxyPortValue = -1;

		protected bool _ProxyLoginNameEnabled = false;
		protected string _ProxyLoginNameValue = "";

		protected bool _ProxyCodewordEnabled = false;
		protected string _ProxyCodewordValue = "";

		/// <summary>
		/// Number of alternate LDAP servers in use, from 0 to 8. The default -1 means no alternates
		/// are loaded.
		/// </summary>
		protected int _ServerCnt = -1;

		protected bool _EnableSASLBindstoLDAPEnabled = false;
		protected bool _EnableSASLBindstoLDAPValue = false;

		/// <summary>
		/// The connection string is fetched once per instance, when the field initialisers run,
		/// before any constructor body.
		/// </summary>
		protected string _ConnectionString = Common.getDSN();

		public ExternalServerBase()
		{
		}

		/// <summary>
		/// Loads the record with this ExternalServerID immediately. PolicyID is not set here, so
		/// the text query by GUID is used unless the base class already supplies a positive
		/// PolicyID.
		/// </summary>
		public ExternalServerBase(Guid id)
		{
			_ExternalServerID = id;
			LoadFromDB();
		}

		/// <summary>
		/// Loads through the policy stored procedure when policyID is positive. Otherwise it
		/// queries by _ExternalServerID, which is still Guid.Empty at this point.
		/// </summary>
		public ExternalServerBase(int policyID)
		{
			PolicyID = policyID;
			LoadFromDB();
		}

		public virtual Guid ExternalServerID
		{
			set 
			{ 
				// The dirty flag is sticky. Once any setter sees a different value it stays true,
				// and setting a value back to its original does not clear it. Writing the same
				// value never sets it.
				_Changed = (!_Changed) ? !value.Equals(_ExternalServerID) : _Changed;
				_ExternalServerID = value;
			}
			get {return _ExternalServerID;}
		}

		public virtual bool ProxyServerEnabled
		{
			set 
			{ 
				_Changed = (!_Changed) ? !value.Equals(_ProxyServerEnabled) : _Changed;
				_ProxyServerEnabled = value;
			}
			get {return _ProxyServerEnabled;}
		}

		public virtual bool ProxyServerValue
		{
			set 
			{ 
				_Changed = (!_Changed) ? !value.Equals(_ProxyServerValue) : _Changed;
				_ProxyServerValue = value;
			}
			get {return _ProxyServerValue;}
		}

		public virtual bool ProxyAutoDetectEnabled
		{
			set 
			{ 
				_Changed = (!_Changed) ? !value.Equals(_ProxyAutoDetectEnabled) : _Changed;
				_ProxyAutoDetectEnabled = value;
			}
			get {return _ProxyAutoDetectEnabled;}
		}

		public virtual bool ProxyAutoDetectValue
		{
			set 
			{ 
				_Changed = (!_Changed) ? !value.Equals(_ProxyAutoDetectValue) : _Changed;
				_ProxyAutoDetectValue = value;
			}
			get {return _ProxyAutoDetectValue;}
		}

		public virtual bool ProxyDNSNameEnabled
		{
			set 
			{ 
				_Changed = (!_Changed) ? !value.Equals(_ProxyDNSNameEnabled) : _Changed;
				_ProxyDNSNameEnabled = value;
			}
			get {return _ProxyDNSNameEnabled;}
		}

		public virtual string ProxyDNSNameValue
		{
			set 
			{ 
				// value.Equals is called on the incoming string, so assigning null throws
				// NullReferenceException before the field changes.
				_Changed = (!_Changed) ? !value.Equals(_ProxyDNSNameValue) : _Changed;
				_ProxyDNSNameValue = value;
			}
			get {return _ProxyDNSNameValue;}
		}

		public virtual bool ProxyPortEnabled
		{
			set 
			{ 
				_Changed = (!_Changed) ? !value.Equals(_ProxyPortEnabled) : _Changed;
				_ProxyPortEnabled = value;
			}
			get {return _ProxyPortEnabled;}
		}

		public virtual int ProxyPortValue
		{
			set 
			{ 
				_Changed = (!_Changed) ? !value.Equals(_ProxyPortValue) : _Changed;
				_ProxyPortValue = value;
			}
			get {return _ProxyPortValue;}
		}

		public virtual bool ProxyLoginNameEnabled
		{
			set 
			{ 
				_Changed = (!_Changed) ? !value.Equals(_ProxyLoginNameEnabled) : _Changed;
				_ProxyLoginNameEnabled = value;
			}
			get {return _ProxyLoginNameEnabled;}
		}

		public virtual string ProxyLoginNameValue
		{
			set 
			{ 
				_Changed = (!_Changed) ? !value.Equals(_ProxyLoginNameValue) : _Changed;
				_ProxyLoginNameValue = value;
			}
			get {return _ProxyLoginNameValue;}
		}

		public virtual bool ProxyCodewordEnabled
		{
			set 
			{ 
				_Changed = (!_Changed) ? !value.Equals(_ProxyCodewordEnabled) : _Changed;
				_ProxyCodewordEnabled = value;
			}
			get {return _ProxyCodewordEnabled;}
		}

		public virtual string ProxyCodewordValue
		{
			set 
			{ 
				_Changed = (!_Changed) ? !value.Equals(_ProxyCodewordValue) : _Changed;
				_ProxyCodewordValue = value;
			}
			get {return _ProxyCodewordValue;}
		}

		public virtual int ServerCnt
		{
			set 
			{ 
				_Changed = (!_Changed) ? !value.Equals(_ServerCnt) : _Changed;
				_ServerCnt = value;
			}
			get {return _ServerCnt;}
		}

		public virtual bool EnableSASLBindstoLDAPEnabled
		{
			set 
			{ 
				_Changed = (!_Changed) ? !value.Equals(_EnableSASLBindstoLDAPEnabled) : _Changed;
				_EnableSASLBindstoLDAPEnabled = value;
			}
			get {return _EnableSASLBindstoLDAPEnabled;}
		}

		public virtual bool EnableSASLBindstoLDAPValue
		{
			set 
			{ 
				_Changed = (!_Changed) ? !value.Equals(_EnableSASLBindstoLDAPValue) : _Changed;
				_EnableSASLBindstoLDAPValue = value;
			}
			get {return _EnableSASLBindstoLDAPValue;}
		}

		public virtual Guid LdapPrimaryServerID
		{
			set 
			{ 
				_Changed = (!_Changed) ? !value.Equals(_LdapPrimaryServerID) : _Changed;
				_LdapPrimaryServerID = value;
			}
			get {return _LdapPrimaryServerID;}
		}

		public virtual Guid LdapAlternateServer1ID
		{
			set 
			{ 
				_Changed = (!_Changed) ? !value.Equals(_LdapAlternateServer1ID) : _Changed;
				_LdapAlternateServer1ID = value;
			}
			get {return _LdapAlternateServer1ID;}
		}

		public virtual Guid LdapAlternateServer2ID
		{
			set 
			{ 
				_Changed = (!_Changed) ? !value.Equals(_LdapAlternateServer2ID) : _Changed;
				_LdapAlternateServer2ID = value;
			}
			get {return _LdapAlternateServer2ID;}
		}

		public virtual Guid LdapAlternateServer3ID
		{
			set 
			{ 
				_Changed = (!_Changed) ? !value.Equals(_LdapAlternateServer3ID) : _Changed;
				_LdapAlternateServer3ID = value;
			}
			get {return _LdapAlternateServer3ID;}
		}

		public virtual Guid LdapAlternateServer4ID
		{
			set 
			{ 
				_Changed = (!_Changed) ? !value.Equals(_LdapAlternateServer4ID) : _Changed;
				_LdapAlternateServer4ID = value;
			}
			get {return _LdapAlternateServer4ID;}
		}

		public virtual Guid LdapAlternateServer5ID
		{
			set 
			{ 
				_Changed = (!_Changed) ? !value.Equals(_LdapAlternateServer5ID) : _Changed;
				_LdapAlternateServer5ID = value;
			}
			get {return _LdapAlternateServer5ID;}
		}

		public virtual Guid LdapAlternateServer6ID
		{
			set 
			{ 
				_Changed = (!_Changed) ? !value.Equals(_LdapAlternateServer6ID) : _Changed;
				_LdapAlternateServer6ID = value;
			}
			get {return _LdapAlternateServer6ID;}
		}

		public virtual Guid LdapAlternateServer7ID
		{
			set 
			{ 
				_Changed = (!_Changed) ? !value.Equals(_LdapAlternateServer7ID) : _Changed;
				_LdapAlternateServer7ID = value;
			}
			get {return _LdapAlternateServer7ID;}
		}

		public virtual Guid LdapAlternateServer8ID
		{
			set 
			{ 
				_Changed = (!_Changed) ? !value.Equals(_LdapAlternateServer8ID) : _Changed;
				_LdapAlternateServer8ID = value;
			}
			get {return _LdapAlternateServer8ID;}
		}

		public virtual Guid ProxyEthernet1ID
		{
			set 
			{ 
				_Changed = (!_Changed) ? !value.Equals(_ProxyEthernet1ID) : _Changed;
				_ProxyEthernet1ID = value;
			}
			get {return _ProxyEthernet1ID;}
		}

		public virtual Guid ProxyWifiInfraID
		{
			set 
			{ 
				_Changed = (!_Changed) ? !value.Equals(_ProxyWifiInfraID) : _Changed;
				_ProxyWifiInfraID = value;
			}
			get {return _ProxyWifiInfraID;}
		}

        protected virtual void LoadFromDB()
		{
			//***************************************************************
			// Main Query
			string sSQL = "select * from NewCSProtocolExternalServer where ExternalServerID = @ExternalServerID";

			// if we have a policyID, we want to load from the right DB stored procedure
			if (PolicyID > 0)
				sSQL = "Policy_Get_NewCSProtocolExternalServerByPolicyID";

			// A positive PolicyID takes precedence over _ExternalServerID. The stored procedure is
			// called with only @PolicyID, and the GUID is ignored. Zero or a negative PolicyID
			// falls back to the text query by ExternalServerID.
			using (SqlConnection conn = new SqlConnection(_ConnectionString))
			using (SqlCommand cmd = new SqlCommand(sSQL, conn))
			{
				if (PolicyID > 0)
				{
					// if we have a policyID, we want to load from the right DB stored procedure
					cmd.CommandType = System.Data.CommandType.StoredProcedure;
					cmd.Parameters.Add("@PolicyID", System.Data.SqlDbType.Int).Value = PolicyID;
				}
				else
				{
					// if not, this is the standard select query
					cmd.CommandType = System.Data.CommandType.Text;

					// and we need the GUID Param
					cmd.Parameters.Add("@ExternalServerID", System.Data.SqlDbType.UniqueIdentifier).Value = _ExternalServerID;
				}

				cmd.Connection.Open();
				
				// The reader is disposed before the connection is closed on the next statement.
				using (SqlDataReader dataReader = cmd.ExecuteReader()) 
				{
					// Only the first row is used. If no row matches, every field keeps its
					// default: Guid.Empty, false, an empty string or -1.
					if (dataReader.Read()) 
					{
						SetFromDataReader(dataReader);
					}
				}

				cmd.Connection.Close();
			}
		}

		/// <summary>
		/// Each column is copied only when it is not DBNull, so a null column leaves the current
		/// field value in place. The direct casts require the columns to be uniqueidentifier, bit,
		/// int or string types, otherwise they throw InvalidCastException. Returns this so calls
		/// can be chained.
		/// </summary>
		protected virtual ExternalServerBase SetFromDataReader(SqlDataReader dr)
		{
			// Loading writes the backing fields directly, bypassing the setters, so a fresh load
			// does not mark the object as changed.
			if (dr["ExternalServerID"] != System.DBNull.Value)
				_ExternalServerID = (Guid)dr["ExternalServerID"];

			if (dr["ProxyServerEnabled"] != System.DBNull.Value)
				_ProxyServerEnabled = (bool)dr["ProxyServerEnabled"];

			if (dr["ProxyServerValue"] != System.DBNull.Value)
				_ProxyServerValue = (bool)dr["ProxyServerValue"];

			if (dr["ProxyAutoDetectEnabled"] != System.DBNull.Value)
				_ProxyAutoDetectEnabled = (bool)dr["ProxyAutoDetectEnabled"];

			if (dr["ProxyAutoDetectValue"] != System.DBNull.Value)
				_ProxyAutoDetectValue = (bool)dr["ProxyAutoDetectValue"];

			if (dr["ProxyDNSNameEnabled"] != System.DBNull.Value)
				_ProxyDNSNameEnabled = (bool)dr["ProxyDNSNameEnabled"];

			// ToString turns the column value into a string whatever its exact provider type.
			if (dr["ProxyDNSNameValue"] != System.DBNull.Value)
				_ProxyDNSNameValue = (string)dr["ProxyDNSNameValue"].ToString();

			if (dr["ProxyPortEnabled"] != System.DBNull.Value)
				_ProxyPortEnabled = (bool)dr["ProxyPortEnabled"];

			if (dr["ProxyPortValue"] != System.DBNull.Value)
				_ProxyPortValue = (int)dr["ProxyPortValue"];

			if (dr["ProxyLoginNameEnabled"] != System.DBNull.Value)
				_ProxyLoginNameEnabled = (bool)dr["ProxyLoginNameEnabled"];

			if (dr["ProxyLoginNameValue"] != System.DBNull.Value)
				_ProxyLoginNameValue = (string)dr["ProxyLoginNameValue"].ToString();

			// The database columns are named Password while the fields and properties are named
			// Codeword. Keep both sides of the mapping in step when renaming.
			if (dr["ProxyPasswordEnabled"] != System.DBNull.Value)
				_ProxyCodewordEnabled = (bool)dr["ProxyPasswordEnabled"];

			if (dr["ProxyPasswordValue"] != System.DBNull.Value)
				_ProxyCodewordValue = (string)dr["ProxyPasswordValue"].ToString();

			// This must stay before the alternate-server reads, because they compare against
			// _ServerCnt. If the column is null, the -1 default remains and every alternate is
			// skipped.
			if (dr["ServerCnt"] != System.DBNull.Value)
				_ServerCnt = (int)dr["ServerCnt"];

				if (dr["LdapPrimaryServerID"] != System.DBNull.Value)
				_LdapPrimaryServerID = (Guid)dr["LdapPrimaryServerID"];

			// Alternates load only up to ServerCnt, so this check relies on _ServerCnt having been
			// read above. For example, ServerCnt 3 fills alternates 1 to 3, and alternates 4 to 8
			// stay Guid.Empty even when their columns hold values. ServerCnt 0 or -1 loads no
			// alternates.
			if (dr["LdapAlternateServer1ID"] != System.DBNull.Value && _ServerCnt > 0)
				_LdapAlternateServer1ID = (Guid)dr["LdapAlternateServer1ID"];

			if (dr["LdapAlternateServer2ID"] != System.DBNull.Value && _ServerCnt > 1)
				_LdapAlternateServer2ID = (Guid)dr["LdapAlternateServer2ID"];

			if (dr["LdapAlternateServer3ID"] != System.DBNull.Value && _ServerCnt > 2)
				_LdapAlternateServer3ID = (Guid)dr["LdapAlternateServer3ID"];

			if (dr["LdapAlternateServer4ID"] != System.DBNull.Value && _ServerCnt > 3)
				_LdapAlternateServer4ID = (Guid)dr["LdapAlternateServer4ID"];

			if (dr["LdapAlternateServer5ID"] != System.DBNull.Value && _ServerCnt > 4)
				_LdapAlternateServer5ID = (Guid)dr["LdapAlternateServer5ID"];

			if (dr["LdapAlternateServer6ID"] != System.DBNull.Value && _ServerCnt > 5)
				_LdapAlternateServer6ID = (Guid)dr["LdapAlternateServer6ID"];

			if (dr["LdapAlternateServer7ID"] != System.DBNull.Value && _ServerCnt > 6)
				_LdapAlternateServer7ID = (Guid)dr["LdapAlternateServer7ID"];

			if (dr["LdapAlternateServer8ID"] != System.DBNull.Value && _ServerCnt > 7)
				_LdapAlternateServer8ID = (Guid)dr["LdapAlternateServer8ID"];

			if (dr["ProxyEthernet1ID"] != System.DBNull.Value)
				_ProxyEthernet1ID = (Guid)dr["ProxyEthernet1ID"];

			if (dr["ProxyWifiInfraID"] != System.DBNull.Value)
				_ProxyWifiInfraID = (Guid)dr["ProxyWifiInfraID"];

			if (dr["EnableSASLBindstoLDAPEnabled"] != System.DBNull.Value)
   				_EnableSASLBindstoLDAPEnabled = (bool)dr["EnableSASLBindstoLDAPEnabled"];

            if (dr["EnableSASLBindstoLDAPValue"] != System.DBNull.Value)
                _EnableSASLBindstoLDAPValue = (bool)dr["EnableSASLBindstoLDAPValue"];

            return this;
		}

		/// <summary>
		/// Nothing is written unless a setter changed a value since construction. IsPrinter chooses
		/// the device path instead of the database.
		/// </summary>
		public virtual void Save()
		{
			if (_Changed)
			{
				if (IsPrinter)
					SaveToDevice();
				else
					SaveToDB();
			}
		}

		protected virtual void SaveToDB()
		{
			//***************************************************************
			// build an insert-or-update batch
			StringBuilder sSP = new StringBuilder();

			// Insert-or-update keyed on ExternalServerID: a new ID inserts a row and an existing
			// ID overwrites every column. A Guid.Empty ID is treated like any other key.
			sSP.AppendLine("if not exists(select ExternalServerID from dbo.NewCSProtocolExternalServer where ExternalServerID = @ExternalServerID)");
			sSP.AppendLine("BEGIN");
			sSP.AppendLine("  INSERT INTO dbo.NewCSProtocolExternalServer (");
			sSP.AppendLine("ExternalServerID,");
			sSP.AppendLine("ProxyServerEnabled,");
			sSP.AppendLine("ProxyServerValue,");
			sSP.AppendLine("ProxyAutoDetectEnabled,");
			sSP.AppendLine("ProxyAutoDetectValue,");
			sSP.AppendLine("ProxyDNSNameEnabled,");
			sSP.AppendLine("ProxyDNSNameValue,");
			sSP.AppendLine("ProxyPortEnabled,");
			sSP.AppendLine("ProxyPortValue,");
			sSP.AppendLine("ProxyLoginNameEnabled,");
			sSP.AppendLine("ProxyLoginNameValue,");
			sSP.AppendLine("ProxyPasswordEnabled,");
			sSP.AppendLine("ProxyPasswordValue,");
			sSP.AppendLine("LdapPrimaryServerID,");
			sSP.AppendLine("LdapAlternateServer1ID,");
			sSP.AppendLine("LdapAlternateServer2ID,");
			sSP.AppendLine("LdapAlternateServer3ID,");
			sSP.AppendLine("LdapAlternateServer4ID,");
			sSP.AppendLine("LdapAlternateServer5ID,");
			sSP.AppendLine("LdapAlternateServer6ID,");
			sSP.AppendLine("LdapAlternateServer7ID,");
			sSP.AppendLine("LdapAlternateServer8ID,");
			sSP.AppendLine("ServerCnt,");
			sSP.AppendLine("ProxyEthernet1ID,");
			sSP.AppendLine("ProxyWifiInfraID,");
			sSP.AppendLine("EnableSASLBindstoLDAPEnabled,");
			sSP.AppendLine("EnableSASLBindstoLDAPValue");
			sSP.AppendLine(") values (");
			sSP.AppendLine("@ExternalServerID,");
			sSP.AppendLine("@ProxyServerEnabled,");
			sSP.AppendLine("@ProxyServerValue,");
			sSP.AppendLine("@ProxyAutoDetectEnabled,");
			sSP.AppendLine("@ProxyAutoDetectValue,");
			sSP.AppendLine("@ProxyDNSNameEnabled,");
			sSP.AppendLine("@ProxyDNSNameValue,");
			sSP.AppendLine("@ProxyPortEnabled,");
			sSP.AppendLine("@ProxyPortValue,");
			sSP.AppendLine("@ProxyLoginNameEnabled,");
			sSP.AppendLine("@ProxyLoginNameValue,");
			sSP.AppendLine("@ProxyPasswordEnabled,");
			sSP.AppendLine("@ProxyPasswordValue,");
			sSP.AppendLine("@LdapPrimaryServerID,");
			sSP.AppendLine("@LdapAlternateServer1ID,");
			sSP.AppendLine("@LdapAlternateServer2ID,");
			sSP.AppendLine("@LdapAlternateServer3ID,");
			sSP.AppendLine("@LdapAlternateServer4ID,");
			sSP.AppendLine("@LdapAlternateServer5ID,");
			sSP.AppendLine("@LdapAlternateServer6ID,");
			sSP.AppendLine("@LdapAlternateServer7ID,");
			sSP.AppendLine("@LdapAlternateServer8ID,");
			sSP.AppendLine("@ServerCnt,");
			sSP.AppendLine("@ProxyEthernet1ID,");
			sSP.AppendLine("@ProxyWifiInfraID,");
			sSP.AppendLine("@EnableSASLBindstoLDAPEnabled,");
			sSP.AppendLine("@EnableSASLBindstoLDAPValue");
			sSP.AppendLine(")");
			sSP.AppendLine("END");
			sSP.AppendLine("ELSE");
			sSP.AppendLine("BEGIN");
			sSP.AppendLine("UPDATE dbo.NewCSProtocolExternalServer SET ");
			// The key is set to the same value it is matched on in the WHERE clause, so the row
			// keeps its identity.
			sSP.AppendLine("ExternalServerID = @ExternalServerID,");
			sSP.AppendLine("ProxyServerEnabled = @ProxyServerEnabled,");
			sSP.AppendLine("ProxyServerValue = @ProxyServerValue,");
			sSP.AppendLine("ProxyAutoDetectEnabled = @ProxyAutoDetectEnabled,");
			sSP.AppendLine("ProxyAutoDetectValue = @ProxyAutoDetectValue,");
			sSP.AppendLine("ProxyDNSNameEnabled = @ProxyDNSNameEnabled,");
			sSP.AppendLine("ProxyDNSNameValue = @ProxyDNSNameValue,");
			sSP.AppendLine("ProxyPortEnabled = @ProxyPortEnabled,");
			sSP.AppendLine("ProxyPortValue = @ProxyPortValue,");
			sSP.AppendLine("ProxyLoginNameEnabled = @ProxyLoginNameEnabled,");
			sSP.AppendLine("ProxyLoginNameValue = @ProxyLoginNameValue,");
			sSP.AppendLine("ProxyPasswordEnabled = @ProxyPasswordEnabled,");
			sSP.AppendLine("ProxyPasswordValue = @ProxyPasswordValue,");
			sSP.AppendLine("LdapPrimaryServerID = @LdapPrimaryServerID,");
			sSP.AppendLine("LdapAlternateServer1ID = @LdapAlternateServer1ID,");
			sSP.AppendLine("LdapAlternateServer2ID = @LdapAlternateServer2ID,");
			sSP.AppendLine("LdapAlternateServer3ID = @LdapAlternateServer3ID,");
			sSP.AppendLine("LdapAlternateServer4ID = @LdapAlternateServer4ID,");
			sSP.AppendLine("LdapAlternateServer5ID = @LdapAlternateServer5ID,");
			sSP.AppendLine("LdapAlternateServer6ID = @LdapAlternateServer6ID,");
			sSP.AppendLine("LdapAlternateServer7ID = @LdapAlternateServer7ID,");
			sSP.AppendLine("LdapAlternateServer8ID = @LdapAlternateServer8ID,");
			sSP.AppendLine("ServerCnt = @ServerCnt,");
			sSP.AppendLine("ProxyEthernet1ID = @ProxyEthernet1ID,");
			sSP.AppendLine("ProxyWifiInfraID = @ProxyWifiInfraID,");
			sSP.AppendLine("EnableSASLBindstoLDAPEnabled = @EnableSASLBindstoLDAPEnabled,");
			sSP.AppendLine("EnableSASLBindstoLDAPValue = @EnableSASLBindstoLDAPValue");
			sSP.AppendLine("WHERE");
			sSP.AppendLine("	ExternalServerID = @ExternalServerID");
			sSP.AppendLine("END");

			// build a command object
			string SQL = "";
			// The command runs the text produced by FormatString into SQL, not the builder
			// contents directly.
			MimeZo.SecurityProvider.SecurityCommonDb.FormatString(out SQL, sSP.ToString(), true);
			using (SqlConnection conn = new SqlConnection(_ConnectionString))
			using (SqlCommand cmd = new SqlCommand(SQL, conn))
			{
				// setup the command to execute the batch as text
				cmd.CommandType = System.Data.CommandType.Text;

				// add all the params
				cmd.Parameters.Add("@ExternalServerID", System.Data.SqlDbType.UniqueIdentifier).Value = _ExternalServerID;
				// Parameter names must match the placeholders in the batch above. Each field is
				// sent as it stands, including the defaults: -1 for port and ServerCnt, Guid.Empty
				// for unset IDs, and empty strings.
				cmd.Parameters.Add("@ProxyServerEnabled", System.Data.SqlDbType.Bit).Value = _ProxyServerEnabled;
				cmd.Parameters.Add("@ProxyServerValue", System.Data.SqlDbType.Bit).Value = _ProxyServerValue;
				cmd.Parameters.Add("@ProxyAutoDetectEnabled", System.Data.SqlDbType.Bit).Value = _ProxyAutoDetectEnabled;
				cmd.Parameters.Add("@ProxyAutoDetectValue", System.Data.SqlDbType.Bit).Value = _ProxyAutoDetectValue;
				cmd.Parameters.Add("@ProxyDNSNameEnabled", System.Data.SqlDbType.Bit).Value = _ProxyDNSNameEnabled;
				cmd.Parameters.Add("@ProxyDNSNameValue", System.Data.SqlDbType.NVarChar).Value = _ProxyDNSNameValue;
				cmd.Parameters.Add("@ProxyPortEnabled", System.Data.SqlDbType.Bit).Value = _ProxyPortEnabled;
				cmd.Parameters.Add("@ProxyPortValue", System.Data.SqlDbType.Int).Value = _ProxyPortValue;
				cmd.Parameters.Add("@ProxyLoginNameEnabled", System.Data.SqlDbType.Bit).Value = _ProxyLoginNameEnabled;
				cmd.Parameters.Add("@ProxyLoginNameValue", System.Data.SqlDbType.NVarChar).Value = _ProxyLoginNameValue;
				// These parameters fill the Password columns from the Codeword fields, mirroring
				// the mapping used when loading.
				cmd.Parameters.Add("@ProxyPasswordEnabled", System.Data.SqlDbType.Bit).Value = _ProxyCodewordEnabled;
				cmd.Parameters.Add("@ProxyPasswordValue", System.Data.SqlDbType.NVarChar).Value = _ProxyCodewordValue;
				cmd.Parameters.Add("@LdapPrimaryServerID", System.Data.SqlDbType.UniqueIdentifier).Value = _LdapPrimaryServerID;
				cmd.Parameters.Add("@LdapAlternateServer1ID", System.Data.SqlDbType.UniqueIdentifier).Value = _LdapAlternateServer1ID;
				cmd.Parameters.Add("@LdapAlternateServer2ID", System.Data.SqlDbType.UniqueIdentifier).Value = _LdapAlternateServer2ID;
				cmd.Parameters.Add("@LdapAlternateServer3ID", System.Data.SqlDbType.UniqueIdentifier).Value = _LdapAlternateServer3ID;
				cmd.Parameters.Add("@LdapAlternateServer4ID", System.Data.SqlDbType.UniqueIdentifier).Value = _LdapAlternateServer4ID;
				cmd.Parameters.Add("@LdapAlternateServer5ID", System.Data.SqlDbType.UniqueIdentifier).Value = _LdapAlternateServer5ID;
				cmd.Parameters.Add("@LdapAlternateServer6ID", System.Data.SqlDbType.UniqueIdentifier).Value = _LdapAlternateServer6ID;
				cmd.Parameters.Add("@LdapAlternateServer7ID", System.Data.SqlDbType.UniqueIdentifier).Value = _LdapAlternateServer7ID;
				cmd.Parameters.Add("@LdapAlternateServer8ID", System.Data.SqlDbType.UniqueIdentifier).Value = _LdapAlternateServer8ID;
				// ServerCnt is stored even when alternates beyond it hold IDs. On the next load
				// those extra alternates come back as Guid.Empty.
				cmd.Parameters.Add("@ServerCnt", System.Data.SqlDbType.Int).Value = _ServerCnt;
				cmd.Parameters.Add("@ProxyEthernet1ID", System.Data.SqlDbType.UniqueIdentifier).Value = _ProxyEthernet1ID;
				cmd.Parameters.Add("@ProxyWifiInfraID", System.Data.SqlDbType.UniqueIdentifier).Value = _ProxyWifiInfraID;
				cmd.Parameters.Add("@EnableSASLBindstoLDAPEnabled", System.Data.SqlDbType.Bit).Value = _EnableSASLBindstoLDAPEnabled;
				cmd.Parameters.Add("@EnableSASLBindstoLDAPValue", System.Data.SqlDbType.Bit).Value = _EnableSASLBindstoLDAPValue;

				// execute the batch
				cmd.Connection.Open();
				// The batch returns no rows, so the affected-row count is not used.
				cmd.ExecuteNonQuery();
				cmd.Connection.Close();
			}
		}

		protected virtual void LoadFromDevice()
		{
		}

		protected virtual void SaveToDevice()
		{

		}
	}
}
