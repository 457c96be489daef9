using System;
using System.Linq;
using System.Data.SqlClient;

using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Protocol
{
    /// <summary>
    /// Proxy settings held as pairs: an Enabled flag and a Value for each option. Values come from
    /// the database or from setters, and Save writes them back.
    /// </summary>
    public class ProxyServerBase : ConfigSetBase
    {
        /// <summary>
        /// Dirty flag read by Save. Setters raise it, but SetFromDataReader writes the fields
        /// directly, so loading from the database leaves it as it was.
        /// </summary>
        protected bool _Changed = false;

        public ProxyServerBase()
        {
        }

        /// <summary>
        /// The id is stored before loading because the text query binds _ProxyServerID. The id
        /// lookup is used only when PolicyID is not positive.
        /// </summary>
        public ProxyServerBase(Guid id)
        {
            _ProxyServerID = id;
            LoadFromDB();
        }

        /// <summary>
        /// A positive PolicyID switches the load to the policy stored procedure in place of the id
        /// query.
        /// </summary>
        public ProxyServerBase(int policyID)
        {
            PolicyID = policyID;
            LoadFromDB();
        }
        
        /// <summary>
        /// The mode must be set before LoadFromDB runs, because it chooses which policy procedure
        /// is called. The other constructors load with the Ethernet1 default.
        /// </summary>
        public ProxyServerBase(int policyID, ProxyConnectionMode mode)
        {
            this.PolicyID = policyID;
            this._ConnectionMode = mode;
            LoadFromDB();
        }

        protected Guid _ProxyServerID = new Guid();
        public virtual Guid ProxyServerID
        {
            get { return _ProxyServerID; }
            // Every setter uses the same rule: _Changed becomes true when a new value differs from
            // the stored one, and once true it stays true, because no setter ever clears it.
            // Setting a field back to its old value does not undo an earlier change.
            set { _Changed = (!(_Changed) ? (!(value.Equals(_ProxyServerID))) : _Changed); _ProxyServerID = value; } 
        }

        protected Guid _EntityID = new Guid();
        public virtual Guid EntityID
        {
            get { return _EntityID; }
            set { _Changed = (!(_Changed) ? (!(value.Equals(_EntityID))) : _Changed); _EntityID = value; } 
        }
        
        protected bool _ProxyIsConfigurationScriptEnabled = false;
        public virtual bool ProxyIsConfigurationScriptEnabled
        {
            get { return _ProxyIsConfigurationScriptEnabled; }
            set { _Changed = (!(_Changed) ? (!(value.Equals(_ProxyIsConfigurationScriptEnabled))) : _Changed); _ProxyIsConfigurationScriptEnabled = value; }
        }
        
        protected bool _ProxyIsConfigurationScriptValue = false;
        public virtual bool ProxyIsConfigurationScriptValue
        {
            get { return _ProxyIsConfigurationScriptValue; }
            set { _Changed = (!(_Changed) ? (!(value.Equals(_ProxyIsConfigurationScriptValue))) : _Changed); _ProxyIsConfigurationScriptValue = value; }
        }
        
        protected bool _ProxyApplyConfigurationScriptEnabled = false;
        public virtual bool ProxyApplyConfigurationScriptEnabled
        {
            get { return _ProxyApplyConfigurationScriptEnabled; }
            set { _Changed = (!(_Changed) ? (!(value.Equals(_ProxyApplyConfigurationScriptEnabled))) : _Changed); _ProxyApplyConfigurationScriptEnabled = value; }
        }
        
        protected string _ProxyApplyConfigurationScriptValue = "";
        public virtual string ProxyApplyConfigurationScriptValue
        {
            get { return _ProxyApplyConfigurationScriptValue; }
            set { _Changed = (!(_Changed) ? (!(value.Equals(_ProxyApplyConfigurationScriptValue))) : _Changed); _ProxyApplyConfigurationScriptValue = value; }
        }
        
        protected bool _ProxyShareSettingsEnabled = false;
        public virtual bool ProxyShareSettingsEnabled
        {
            get { return _ProxyShareSettingsEnabled; }
            set { _Changed = (!(_Changed) ? (!(value.Equals(_ProxyShareSettingsEnabled))) : _Changed); _ProxyShareSettingsEnabled = value; }
        }
        
        protected bool _ProxyShareSettingsValue = false;
        public virtual bool ProxyShareSettingsValue
        {
            get { return _ProxyShareSettingsValue; }
            set { _Changed = (!(_Changed) ? (!(value.Equals(_ProxyShareSettingsValue))) : _Changed); _ProxyShareSettingsValue = value; }
        }
        
        protected bool _HTTPProxyEnabled = false;
        public virtual bool HTTPProxyEnabled
        {
            get { return _HTTPProxyEnabled; }
            set { _Changed = (!(_Changed) ? (!(value.Equals(_HTTPProxyEnabled))) : _Changed); _HTTPProxyEnabled = value; }
        }
        
        protected bool _HTTPProxyValue = false;
        public virtual bool HTTPProxyValue
        {
            get { return _HTTPProxyValue; }
            set { _Changed = (!(_Changed) ? (!(value.Equals(_HTTPProxyValue))) : _Changed); _HTTPProxyValue = value; }
        }
        
        protected bool _HTTPProxyServerNameOrIPEnabled = false;
        public virtual bool HTTPProxyServerNameOrIPEnabled
        {
            get { return _HTTPProxyServerNameOrIPEnabled; }
            set { _Changed = (!(_Changed) ? (!(value.Equals(_HTTPProxyServerNameOrIPEnabled))) : _Changed); _HTTPProxyServerNameOrIPEnabled = value; }
        }
        
        protected string _HTTPProxyServerNameOrIPValue = "";
        public virtual string HTTPProxyServerNameOrIPValue
        {
            get { return _HTTPProxyServerNameOrIPValue; }
            // The string setters call value.Equals, so assigning null throws
            // NullReferenceException before the field changes.
            set { _Changed = (!(_Changed) ? (!(value.Equals(_HTTPProxyServerNameOrIPValue))) : _Changed); _HTTPProxyServerNameOrIPValue = value; }
        }
        
        protected bool _HTTPProxyPortNumberEnabled = false;
        public virtual bool HTTPProxyPortNumberEnabled
        {
            get { return _HTTPProxyPortNumberEnabled; }
            set { _Changed = (!(_Changed) ? (!(value.Equals(_HTTPProxyPortNumberEnabled))) : _Changed); _HTTPProxyPortNumberEnabled = value; }
        }
        
        /// <summary>
        /// -1 is the starting value and stays until a row or setter supplies a port. It is written
        /// to the database as is.
        /// </summary>
        protected int _HTTPProxyPortNumberValue = -1;
        public virtual int HTTPProxyPortNumberValue
        {
            get { return _HTTPProxyPortNumberValue; }
            set { _Changed = (!(_Changed) ? (!(value.Equals(_HTTPProxyPortNumberValue))) : _Changed); _HTTPProxyPortNumberValue = value; }
        }
        
        protected bool _HTTPProxyEnableAuthenticationEnabled = false;
        public virtual bool HTTPProxyEnableAuthenticationEnabled
        {
            get { return _HTTPProxyEnableAuthenticationEnabled; }
            set { _Changed = (!(_Changed) ? (!(value.Equals(_HTTPProxyEnableAuthenticationEnabled))) : _Changed); _HTTPProxyEnableAuthenticationEnabled = value; }
        }
        
        protected bool _HTTPProxyEnableAuthenticationValue = false;
        public virtual bool HTTPProxyEnableAuthenticationValue
        {
            get { return _HTTPProxyEnableAuthenticationValue; }
            set { _Changed = (!(_Changed) ? (!(value.Equals(_HTTPProxyEnableAuthenticationValue))) : _Changed); _HTTPProxyEnableAuthenticationValue = value; }
        }
        
        protected bool _HTTPProxyUserNameEnabled = false;
        public virtual bool HTTPProxyUserNameEnabled
        {
            get { return _HTTPProxyUserNameEnabled; }
            set { _Changed = (!(_Changed) ? (!(value.Equals(_HTTPProxyUserNameEnabled))) : _Changed); _HTTPProxyUserNameEnabled = value; }
        }
        
        protected string _HTTPProxyUserNameValue = "";
        public virtual string HTTPProxyUserNameValue
        {
            get { return _HTTPProxyUserNameValue; }
            set { _Changed = (!(_Changed) ? (!(value.Equals(_HTTPProxyUserNameValue))) : _Changed); _HTTPProxyUserNameValue = value; }
        }

        protected bool _HTTPProxyPasswordEnabled = false;
        public virtual bool HTTPProxyPasswordEnabled
        {
            get { return _HTTPProxyPasswordEnabled; }
            set { _Changed = (!(_Changed) ? (!(value.Equals(_HTTPProxyPasswordEnabled))) : _Changed); _HTTPProxyPasswordEnabled = value; }
        }

        protected string _HTTPProxyMagicWordValue = "";
        /// <summary>
        /// The stored value is always the encrypted form, and the getter returns it as is. Callers
        /// never get the plain text back from this property.
        /// </summary>
        public virtual string HTTPProxyMagicWordValue
        {
            get { return _HTTPProxyMagicWordValue; }
            set
            {
                // An empty string or PwPlaceholder is ignored and the stored password is kept.
                // This lets a form send back the placeholder it showed without wiping the saved
                // password.
                if (value != "" && value != PwPlaceholder)
                {
                    string encryptedPasswordString = Crypt.encryptString(value);
                    // The comparison is made on the encrypted result. The change flag is raised
                    // only when the new encrypted string differs from the stored one.
                    _Changed = (!(_Changed) ? (!(encryptedPasswordString.Equals(_HTTPProxyMagicWordValue))) : _Changed); _HTTPProxyMagicWordValue = encryptedPasswordString;
                }
            }
        }

        protected bool _HTTPSProxyServerNameOrIPEnabled = false;
        public virtual bool HTTPSProxyServerNameOrIPEnabled
        {
            get { return _HTTPSProxyServerNameOrIPEnabled; }
            set { _Changed = (!(_Changed) ? (!(value.Equals(_HTTPSProxyServerNameOrIPEnabled))) : _Changed); _HTTPSProxyServerNameOrIPEnabled = value; }
        }
        
        protected string _HTTPSProxyServerNameOrIPValue = "";
        public virtual string HTTPSProxyServerNameOrIPValue
        {
            get { return _HTTPSProxyServerNameOrIPValue; }
            set { _Changed = (!(_Changed) ? (!(value.Equals(_HTTPSProxyServerNameOrIPValue))) : _Changed); _HTTPSProxyServerNameOrIPValue = value; }
        }
        
        protected bool _HTTPSProxyPortNumberEnabled = false;
        public virtual bool HTTPSProxyPortNumberEnabled
        {
            get { return _HTTPSProxyPortNumberEnabled; }
            set { _Changed = (!(_Changed) ? (!(value.Equals(_HTTPSProxyPortNumberEnabled))) : _Changed); _HTTPSProxyPortNumberEnabled = value; }
        }
        
        protected int _HTTPSProxyPortNumberValue = -1;
        public virtual int HTTPSProxyPortNumberValue
        {
            get { return _HTTPSProxyPortNumberValue; }
            set { _Changed = (!(_Changed) ? (!(value.Equals(_HTTPSProxyPortNumberValue))) : _Changed); _HTTPSProxyPortNumberValue = value; }
        }
        
        protected bool _HTTPSProxyEnableAuthenticationEnabled = false;
        public virtual bool HTTPSProxyEnableAuthenticationEnabled
        {
            get { return _HTTPSProxyEnableAuthenticationEnabled; }
            set { _Changed = (!(_Changed) ? (!(value.Equals(_HTTPSProxyEnableAuthenticationEnabled))) : _Changed); _HTTPSProxyEnableAuthenticationEnabled = value; }
        }
        
        protected bool _HTTPSProxyEnableAuthenticationValue = false;
        public virtual bool HTTPSProxyEnableAuthenticationValue
        {
            get { return _HTTPSProxyEnableAuthenticationValue; }
            set { _Changed = (!(_Changed) ? (!(value.Equals(_HTTPSProxyEnableAuthenticationValue))) : _Changed); _HTTPSProxyEnableAuthenticationValue = value; }
        }
        
        protected bool _HTTPSProxyUserNameEnabled = false;
        public virtual bool HTTPSProxyUserNameEnabled
        {
            get { return _HTTPSProxyUserNameEnabled; }
            set { _Changed = (!(_Changed) ? (!(value.Equals(_HTTPSProxyUserNameEnabled))) : _Changed); _HTTPSProxyUserNameEnabled = value; }
        }
        
        protected string _HTTPSProxyUserNameValue = "";
        public virtual string HTTPSProxyUserNameValue
        {
            get { return _HTTPSProxyUserNameValue; }
            set { _Changed = (!(_Changed) ? (!(value.Equals(_HTTPSProxyUserNameValue))) : _Changed); _HTTPSProxyUserNameValue = value; }
        }

        /// <summary>
        /// These flags have no setters here. They stay false unless a derived class sets the
        /// fields.
        /// </summary>
        protected bool _HTTPSProxyPasswordSupported = false;
        protected bool _HTTPProxyPasswordSupported = false;
        public bool HTTPProxyPasswordSupported
        {
            get { return _HTTPProxyPasswordSupported; }
        }
        public bool HTTPSProxyPasswordSupported
        {
            get { return _HTTPSProxyPasswordSupported; }
        }

        protected bool _HTTPSProxyPasswordEnabled = false;
        public virtual bool HTTPSProxyPasswordEnabled
        {
            get { return _HTTPSProxyPasswordEnabled; }
            set { _Changed = (!(_Changed) ? (!(value.Equals(_HTTPSProxyPasswordEnabled))) : _Changed); _HTTPSProxyPasswordEnabled = value; }
        }

        protected string _HTTPSProxyMagicWordValue = "";
        public virtual string HTTPSProxyMagicWordValue
        {
            get { return _HTTPSProxyMagicWordValue; }
            set
            {
                // Same rule as the HTTP password: an empty string or PwPlaceholder leaves the
                // stored encrypted value untouched.
                if (value != "" && value != PwPlaceholder)
                {
                    string encryptedPasswordString = Crypt.encryptString(value);
                    _Changed = (!(_Changed) ? (!(encryptedPasswordString.Equals(_HTTPSProxyMagicWordValue))) : _Changed); _HTTPSProxyMagicWordValue = encryptedPasswordString;
                }
            }
        }
        
        protected bool _ProxyExceptionsListEnabled = false;
        public virtual bool ProxyExceptionsListEnabled
        {
            get { return _ProxyExceptionsListEnabled; }
            set { _Changed = (!(_Changed) ? (!(value.Equals(_ProxyExceptionsListEnabled))) : _Changed); _ProxyExceptionsListEnabled = value; }
        }
        
        protected string _ProxyExceptionsListValue = "";
        public virtual string ProxyExceptionsListValue
        {
            get { return _ProxyExceptionsListValue; }
            set { _Changed = (!(_Changed) ? (!(value.Equals(_ProxyExceptionsListValue))) : _Changed); _ProxyExceptionsListValue = value; }
        }

        /// <summary>
        /// Default mode used by every constructor that does not pass one.
        /// </summary>
        protected ProxyConnectionMode _ConnectionMode = ProxyConnectionMode.Ethernet1;

        /// <summary>
        /// Does nothing unless a setter has flagged a change. IsPrinter chooses between the device
        /// and the database; in this class SaveToDevice is empty, so a printer target persists only
        /// through an override.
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

        /// <summary>
        /// Only Ethernet1 and WifiInfra load anything. Any other mode leaves every field at its
        /// default.
        /// </summary>
        protected virtual void LoadFromDB()
        {
            if (_ConnectionMode ==  ProxyConnectionMode.Ethernet1)
                LoadEthernet1ProxyPolicy();
            if (_ConnectionMode == ProxyConnectionMode.WifiInfra)
                LoadWifiInfraProxyPolicy();
        }

        protected void LoadEthernet1ProxyPolicy()
        {
            string commandString = "select * from NewCSProtocolExternalServerProxies where ProxyServerID = @ProxyServerID";
            // A positive PolicyID takes priority over ProxyServerID. Zero or a negative value
            // falls back to the direct table query by id.
            if (PolicyID > 0)
                commandString = "Policy_Get_NewCSProtocolExternalServerEthernet1ProxyByPolicyID";

            using (SqlCommand myCommand = new SqlCommand(commandString, new SqlConnection(CWWLib.Common.getDSN())))
            {
                if (PolicyID > 0)
                {
                    myCommand.CommandType = System.Data.CommandType.StoredProcedure;
                    myCommand.Parameters.Add("@PolicyID", System.Data.SqlDbType.Int).Value = PolicyID;
                }
                else
                {
                    myCommand.CommandType = System.Data.CommandType.Text;
                    myCommand.Parameters.Add("@ProxyServerID", System.Data.SqlDbType.UniqueIdentifier).Value = _ProxyServerID;
                }
                myCommand.Connection.Open();

                using (SqlDataReader myReader = myCommand.ExecuteReader())
                {
                    // Only the first row is read. If no row is found, the fields keep their
                    // defaults and nothing is flagged as changed.
                    if (myReader.Read())
                    {
                        SetFromDataReader(myReader);
                    }
                }
                myCommand.Connection.Close();
            }
        }

        protected void LoadWifiInfraProxyPolicy()
        {
            // The text query is the same as the Ethernet1 path. Only the policy procedure differs
            // by connection mode.
            string commandString = "select * from NewCSProtocolExternalServerProxies where ProxyServerID = @ProxyServerID";
            if (PolicyID > 0)
                commandString = "Policy_Get_NewCSProtocolExternalServerWifiInfraProxyByPolicyID";

            using (SqlCommand myCommand = new SqlCommand(commandString, new SqlConnection(CWWLib.Common.getDSN())))
            {
                if (PolicyID > 0)
                {
                    myCommand.CommandType = System.Data.CommandType.StoredProcedure;
                    myCommand.Parameters.Add("@PolicyID", System.Data.SqlDbType.Int).Value = PolicyID;
                }
                else
                {
                    myCommand.CommandType = System.Data.CommandType.Text;
                    myCommand.Parameters.Add("@ProxyServerID", System.Data.SqlDbType.UniqueIdentifier).Value = _ProxyServerID;
                }
                myCommand.Connection.Open();

                using (SqlDataReader myReader = myCommand.ExecuteReader())
                {
                    if (myReader.Read())
                    {
                        SetFromDataReader(myReader);
                    }
                }
                myCommand.Connection.Close();
            }

        }

        /// <summary>
        /// Fills fields straight from the current row. A DBNull column keeps the current or default
        /// value. Each named column must exist in the result set, or the indexer throws. The bool,
        /// int and Guid casts throw InvalidCastException if the column's type differs.
        /// </summary>
        protected virtual ProxyServerBase SetFromDataReader(SqlDataReader dr)
        {
            // The Guid read here replaces the one the lookup used. After a policy-based load,
            // ProxyServerID is the key that SaveToDB will upsert against.
            if (dr["ProxyServerID"] != System.DBNull.Value) _ProxyServerID = (Guid)(dr["ProxyServerID"]);
            if (dr["EntityID"] != System.DBNull.Value) _EntityID = (Guid)(dr["EntityID"]);
            if (dr["ProxyIsConfigurationScriptEnabled"] != System.DBNull.Value) _ProxyIsConfigurationScriptEnabled = (bool)(dr["ProxyIsConfigurationScriptEnabled"]);
            if (dr["ProxyIsConfigurationScriptValue"] != System.DBNull.Value) _ProxyIsConfigurationScriptValue = (bool)(dr["ProxyIsConfigurationScriptValue"]);
            if (dr["ProxyApplyConfigurationScriptEnabled"] != System.DBNull.Value) _ProxyApplyConfigurationScriptEnabled = (bool)(dr["ProxyApplyConfigurationScriptEnabled"]);
            if (dr["ProxyApplyConfigurationScriptValue"] != System.DBNull.Value) _ProxyApplyConfigurationScriptValue = dr["ProxyApplyConfigurationScriptValue"].ToString();
            if (dr["ProxyShareSettingsEnabled"] != System.DBNull.Value) _ProxyShareSettingsEnabled = (bool)(dr["ProxyShareSettingsEnabled"]);
            if (dr["ProxyShareSettingsValue"] != System.DBNull.Value) _ProxyShareSettingsValue = (bool)(dr["ProxyShareSettingsValue"]);
            if (dr["HTTPProxyEnabled"] != System.DBNull.Value) _HTTPProxyEnabled = (bool)(dr["HTTPProxyEnabled"]);
            if (dr["HTTPProxyValue"] != System.DBNull.Value) _HTTPProxyValue = (bool)(dr["HTTPProxyValue"]);
            if (dr["HTTPProxyServerNameOrIPEnabled"] != System.DBNull.Value) _HTTPProxyServerNameOrIPEnabled = (bool)(dr["HTTPProxyServerNameOrIPEnabled"]);
            if (dr["HTTPProxyServerNameOrIPValue"] != System.DBNull.Value) _HTTPProxyServerNameOrIPValue = dr["HTTPProxyServerNameOrIPValue"].ToString();
            if (dr["HTTPProxyPortNumberEnabled"] != System.DBNull.Value) _HTTPProxyPortNumberEnabled = (bool)(dr["HTTPProxyPortNumberEnabled"]);
            if (dr["HTTPProxyPortNumberValue"] != System.DBNull.Value) _HTTPProxyPortNumberValue = (int)(dr["HTTPProxyPortNumberValue"]);
            if (dr["HTTPProxyEnableAuthenticationEnabled"] != System.DBNull.Value) _HTTPProxyEnableAuthenticationEnabled = (bool)(dr["HTTPProxyEnableAuthenticationEnabled"]);
            if (dr["HTTPProxyEnableAuthenticationValue"] != System.DBNull.Value) _HTTPProxyEnableAuthenticationValue = (bool)(dr["HTTPProxyEnableAuthenticationValue"]);
            if (dr["HTTPProxyUserNameEnabled"] != System.DBNull.Value) _HTTPProxyUserNameEnabled = (bool)(dr["HTTPProxyUserNameEnabled"]);
            if (dr["HTTPProxyUserNameValue"] != System.DBNull.Value) _HTTPProxyUserNameValue = dr["HTTPProxyUserNameValue"].ToString();
            if (dr["HTTPProxyPasswordEnabled"] != System.DBNull.Value) _HTTPProxyPasswordEnabled = (bool)(dr["HTTPProxyPasswordEnabled"]);
            // The column already holds the encrypted form, so it is copied into the field without
            // going through the setter. Passing it through the setter would encrypt it a second
            // time.
            if (dr["HTTPProxyPasswordValue"] != System.DBNull.Value) _HTTPProxyMagicWordValue = dr["HTTPProxyPasswordValue"].ToString();
            if (dr["HTTPSProxyServerNameOrIPEnabled"] != System.DBNull.Value) _HTTPSProxyServerNameOrIPEnabled = (bool)(dr["HTTPSProxyServerNameOrIPEnabled"]);
            if (dr["HTTPSProxyServerNameOrIPValue"] != System.DBNull.Value) _HTTPSProxyServerNameOrIPValue = dr["HTTPSProxyServerNameOrIPValue"].ToString();
            if (dr["HTTPSProxyPortNumberEnabled"] != System.DBNull.Value) _HTTPSProxyPortNumberEnabled = (bool)(dr["HTTPSProxyPortNumberEnabled"]);
            if (dr["HTTPSProxyPortNumberValue"] != System.DBNull.Value) _HTTPSProxyPortNumberValue = (int)(dr["HTTPSProxyPortNumberValue"]);
            if (dr["HTTPSProxyEnableAuthenticationEnabled"] != System.DBNull.Value) _HTTPSProxyEnableAuthenticationEnabled = (bool)(dr["HTTPSProxyEnableAuthenticationEnabled"]);
            if (dr["HTTPSProxyEnableAuthenticationValue"] != System.DBNull.Value) _HTTPSProxyEnableAuthenticationValue = (bool)(dr["HTTPSProxyEnableAuthenticationValue"]);
            if (dr["HTTPSProxyUserNameEnabled"] != System.DBNull.Value) _HTTPSProxyUserNameEnabled = (bool)(dr["HTTPSProxyUserNameEnabled"]);
            if (dr["HTTPSProxyUserNameValue"] != System.DBNull.Value) _HTTPSProxyUserNameValue = dr["HTTPSProxyUserNameValue"].ToString();
            if (dr["HTTPSProxyPasswordEnabled"] != System.DBNull.Value) _HTTPSProxyPasswordEnabled = (bool)(dr["HTTPSProxyPasswordEnabled"]);
            // Copied in its stored encrypted form, for the same reason as the HTTP password.
            if (dr["HTTPSProxyPasswordValue"] != System.DBNull.Value) _HTTPSProxyMagicWordValue = dr["HTTPSProxyPasswordValue"].ToString();
            if (dr["ProxyExceptionsListEnabled"] != System.DBNull.Value) _ProxyExceptionsListEnabled = (bool)(dr["ProxyExceptionsListEnabled"]);
            if (dr["ProxyExceptionsListValue"] != System.DBNull.Value) _ProxyExceptionsListValue = dr["ProxyExceptionsListValue"].ToString();
            return this;

        }

        /// <summary>
        /// Insert or update keyed by ProxyServerID. The same key always updates one row and never
        /// adds a second. Every field is written, not only the changed ones.
        /// </summary>
        protected virtual void SaveToDB()
        {
            String commandString = @"IF NOT EXISTS(SELECT ProxyServerID FROM dbo.NewCSProtocolExternalServerProxies WHERE ProxyServerID = @ProxyServerID)
 BEGIN 
   INSERT INTO dbo.NewCSProtocolExternalServerProxies (ProxyServerID, EntityID, ProxyIsConfigurationScriptEnabled, ProxyIsConfigurationScriptValue, ProxyApplyConfigurationScriptEnabled, ProxyApplyConfigurationScriptValue, ProxyShareSettingsEnabled, ProxyShareSettingsValue, HTTPProxyEnabled, HTTPProxyValue, HTTPProxyServerNameOrIPEnabled, HTTPProxyServerNameOrIPValue, HTTPProxyPortNumberEnabled, HTTPProxyPortNumberValue, HTTPProxyEnableAuthenticationEnabled, HTTPProxyEnableAuthenticationValue, HTTPProxyUserNameEnabled, HTTPProxyUserNameValue, HTTPProxyPasswordEnabled, HTTPProxyPasswordValue, HTTPSProxyServerNameOrIPEnabled, HTTPSProxyServerNameOrIPValue, HTTPSProxyPortNumberEnabled, HTTPSProxyPortNumberValue, HTTPSProxyEnableAuthenticationEnabled, HTTPSProxyEnableAuthenticationValue, HTTPSProxyUserNameEnabled, HTTPSProxyUserNameValue, HTTPSProxyPasswordEnabled, HTTPSProxyPasswordValue, ProxyExceptionsListEnabled, ProxyExceptionsListValue) VALUES (@ProxyServerID, @EntityID, @ProxyIsConfigurationScriptEnabled, @ProxyIsConfigurationScriptValue, @ProxyApplyConfigurationScriptEnabled, @ProxyApplyConfigurationScriptValue, @ProxyShareSettingsEnabled, @ProxyShareSettingsValue, @HTTPProxyEnabled, @HTTPProxyValue, @HTTPProxyServerNameOrIPEnabled, @HTTPProxyServerNameOrIPValue, @HTTPProxyPortNumberEnabled, @HTTPProxyPortNumberValue, @HTTPProxyEnableAuthenticationEnabled, @HTTPProxyEnableAuthenticationValue, @HTTPProxyUserNameEnabled, @HTTPProxyUserNameValue, @HTTPProxyPasswordEnabled, @HTTPProxyPasswordValue, @HTTPSProxyServerNameOrIPEnabled, @HTTPSProxyServerNameOrIPValue, @HTTPSProxyPortNumberEnabled, @HTTPSProxyPortNumberValue, @HTTPSProxyEnableAuthenticationEnabled, @HTTPSProxyEnableAuthenticationValue, @HTTPSProxyUserNameEnabled, @HTTPSProxyUserNameValue, @HTTPSProxyPasswordEnabled, @HTTPSProxyPasswordValue, @ProxyExceptionsListEnabled, @ProxyExceptionsListValue)
 END 
 ELSE 
 BEGIN 
   UPDATE dbo.NewCSProtocolExternalServerProxies SET ProxyServerID = @ProxyServerID, EntityID = @EntityID, ProxyIsConfigurationScriptEnabled = @ProxyIsConfigurationScriptEnabled, ProxyIsConfigurationScriptValue = @ProxyIsConfigurationScriptValue,ProxyApplyConfigurationScriptEnabled = @ProxyApplyConfigurationScriptEnabled, ProxyApplyConfigurationScriptValue = @ProxyApplyConfigurationScriptValue, ProxyShareSettingsEnabled = @ProxyShareSettingsEnabled, ProxyShareSettingsValue = @ProxyShareSettingsValue, HTTPProxyEnabled = @HTTPProxyEnabled,HTTPProxyValue = @HTTPProxyValue, HTTPProxyServerNameOrIPEnabled = @HTTPProxyServerNameOrIPEnabled, HTTPProxyServerNameOrIPValue = @HTTPProxyServerNameOrIPValue, HTTPProxyPortNumberEnabled = @HTTPProxyPortNumberEnabled, HTTPProxyPortNumberValue = @HTTPProxyPortNumberValue,HTTPProxyEnableAuthenticationEnabled = @HTTPProxyEnableAuthenticationEnabled, HTTPProxyEnableAuthenticationValue = @HTTPProxyEnableAuthenticationValue, HTTPProxyUserNameEnabled = @HTTPProxyUserNameEnabled, HTTPProxyUserNameValue = @HTTPProxyUserNameValue,HTTPProxyPasswordEnabled = @HTTPProxyPasswordEnabled, HTTPProxyPasswordValue=@HTTPProxyPasswordValue, HTTPSProxyServerNameOrIPEnabled = @HTTPSProxyServerNameOrIPEnabled, HTTPSProxyServerNameOrIPValue = @HTTPSProxyServerNameOrIPValue, HTTPSProxyPortNumberEnabled = @HTTPSProxyPortNumberEnabled, HTTPSProxyPortNumberValue = @HTTPSProxyPortNumberValue, HTTPSProxyEnableAuthenticationEnabled = @HTTPSProxyEnableAuthenticationEnabled, HTTPSProxyEnableAuthenticationValue = @HTTPSProxyEnableAuthenticationValue, HTTPSProxyUserNameEnabled = @HTTPSProxyUserNameEnabled, HTTPSProxyUserNameValue = @HTTPSProxyUserNameValue, HTTPSProxyPasswordEnabled = @HTTPSProxyPasswordEnabled, HTTPSProxyPasswordValue = @HTTPSProxyPasswordValue, ProxyExceptionsListEnabled = @ProxyExceptionsListEnabled, ProxyExceptionsListValue = @ProxyExceptionsListValue WHERE ProxyServerID = @ProxyServerID
 END 
 SELECT @@Identity";

            using (SqlCommand myCommand = new SqlCommand(commandString, new SqlConnection(Obrefen.CWW.CWWLib.Common.getDSN())))
            {
                myCommand.CommandType = System.Data.CommandType.Text;
                // Parameter names must match the @names in the SQL text exactly. Each column in
                // the INSERT list and the UPDATE set needs one.
                myCommand.Parameters.Add("@ProxyServerID", System.Data.SqlDbType.UniqueIdentifier).Value = _ProxyServerID;
                myCommand.Parameters.Add("@EntityID", System.Data.SqlDbType.UniqueIdentifier).Value = _EntityID;
                myCommand.Parameters.Add("@ProxyIsConfigurationScriptEnabled", System.Data.SqlDbType.Bit).Value = _ProxyIsConfigurationScriptEnabled;
                myCommand.Parameters.Add("@ProxyIsConfigurationScriptValue", System.Data.SqlDbType.Bit).Value = _ProxyIsConfigurationScriptValue;
                myCommand.Parameters.Add("@ProxyApplyConfigurationScriptEnabled", System.Data.SqlDbType.Bit).Value = _ProxyApplyConfigurationScriptEnabled;
                // NVarChar is given without a size, so the parameter size is taken from the
                // value's length.
                myCommand.Parameters.Add("@ProxyApplyConfigurationScriptValue", System.Data.SqlDbType.NVarChar).Value = _ProxyApplyConfigurationScriptValue;
                myCommand.Parameters.Add("@ProxyShareSettingsEnabled", System.Data.SqlDbType.Bit).Value = _ProxyShareSettingsEnabled;
                myCommand.Parameters.Add("@ProxyShareSettingsValue", System.Data.SqlDbType.Bit).Value = _ProxyShareSettingsValue;
                myCommand.Parameters.Add("@HTTPProxyEnabled", System.Data.SqlDbType.Bit).Value = _HTTPProxyEnabled;
                myCommand.Parameters.Add("@HTTPProxyValue", System.Data.SqlDbType.Bit).Value = _HTTPProxyValue;
                myCommand.Parameters.Add("@HTTPProxyServerNameOrIPEnabled", System.Data.SqlDbType.Bit).Value = _HTTPProxyServerNameOrIPEnabled;
                myCommand.Parameters.Add("@HTTPProxyServerNameOrIPValue", System.Data.SqlDbType.NVarChar).Value = _HTTPProxyServerNameOrIPValue;
                myCommand.Parameters.Add("@HTTPProxyPortNumberEnabled", System.Data.SqlDbType.Bit).Value = _HTTPProxyPortNumberEnabled;
                myCommand.Parameters.Add("@HTTPProxyPortNumberValue", System.Data.SqlDbType.Int).Value = _HTTPProxyPortNumberValue;
                myCommand.Parameters.Add("@HTTPProxyEnableAuthenticationEnabled", System.Data.SqlDbType.Bit).Value = _HTTPProxyEnableAuthenticationEnabled;
                myCommand.Parameters.Add("@HTTPProxyEnableAuthenticationValue", System.Data.SqlDbType.Bit).Value = _HTTPProxyEnableAuthenticationValue;
                myCommand.Parameters.Add("@HTTPProxyUserNameEnabled", System.Data.SqlDbType.Bit).Value = _HTTPProxyUserNameEnabled;
                myCommand.Parameters.Add("@HTTPProxyUserNameValue", System.Data.SqlDbType.NVarChar).Value = _HTTPProxyUserNameValue;
                myCommand.Parameters.Add("@HTTPProxyPasswordEnabled", System.Data.SqlDbType.Bit).Value = _HTTPProxyPasswordEnabled;
                // Saved in encrypted form, as held by the field.
                myCommand.Parameters.Add("@HTTPProxyPasswordValue", System.Data.SqlDbType.NVarChar).Value = _HTTPProxyMagicWordValue;
                myCommand.Parameters.Add("@HTTPSProxyServerNameOrIPEnabled", System.Data.SqlDbType.Bit).Value = _HTTPSProxyServerNameOrIPEnabled;
                myCommand.Parameters.Add("@HTTPSProxyServerNameOrIPValue", System.Data.SqlDbType.NVarChar).Value = _HTTPSProxyServerNameOrIPValue;
                myCommand.Parameters.Add("@HTTPSProxyPortNumberEnabled", System.Data.SqlDbType.Bit).Value = _HTTPSProxyPortNumberEnabled;
                myCommand.Parameters.Add("@HTTPSProxyPortNumberValue", System.Data.SqlDbType.Int).Value = _HTTPSProxyPortNumberValue;
                myCommand.Parameters.Add("@HTTPSProxyEnableAuthenticationEnabled", System.Data.SqlDbType.Bit).Value = _HTTPSProxyEnableAuthenticationEnabled;
                myCommand.Parameters.Add("@HTTPSProxyEnableAuthenticationValue", System.Data.SqlDbType.Bit).Value = _HTTPSProxyEnableAuthenticationValue;
                myCommand.Parameters.Add("@HTTPSProxyUserNameEnabled", System.Data.SqlDbType.Bit).Value = _HTTPSProxyUserNameEnabled;
                myCommand.Parameters.Add("@HTTPSProxyUserNameValue", System.Data.SqlDbType.NVarChar).Value = _HTTPSProxyUserNameValue;
                myCommand.Parameters.Add("@HTTPSProxyPasswordEnabled", System.Data.SqlDbType.Bit).Value = _HTTPSProxyPasswordEnabled;
                myCommand.Parameters.Add("@HTTPSProxyPasswordValue", System.Data.SqlDbType.NVarChar).Value = _HTTPSProxyMagicWordValue;
                myCommand.Parameters.Add("@ProxyExceptionsListEnabled", System.Data.SqlDbType.Bit).Value = _ProxyExceptionsListEnabled;
                myCommand.Parameters.Add("@ProxyExceptionsListValue", System.Data.SqlDbType.NVarChar).Value = _ProxyExceptionsListValue;
                myCommand.Connection.Open();
                myCommand.ExecuteNonQuery();
                myCommand.Connection.Close();
            }
        }

        /// <summary>
        /// Empty here; derived types supply device access.
        /// </summary>
        protected virtual void LoadFromDevice()
        {
        }

        protected virtual void SaveToDevice()
        {
        }
    }
}
