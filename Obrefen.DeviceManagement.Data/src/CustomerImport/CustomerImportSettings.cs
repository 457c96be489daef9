namespace Obrefen.DeviceManagement.Data.CustomerImport {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.Data.Common;
    using System.Data;
    using System.Security;
    using System.Runtime.Serialization;
    using System.Data.Linq;

    [Serializable()]
    [DataContractAttribute(Name = "_DataCustomerImportSettings")]
    public class CustomerImportSettings : ICustomerImportSettings {

        #region local properties/objects
        protected bool _Changed;
        protected bool _IsNew = true;

        /// <summary>
        /// A Guid key starts as Guid.Empty. Nothing here generates one, so the caller must assign
        /// it before saving, or every new record shares the empty key.
        /// </summary>
        protected Guid _CustomerImportSettingsID;
        /// <summary>
        /// Starts as an empty string rather than null.
        /// </summary>
        protected string _LdapServer = "";
        /// <summary>
        /// -1 means "no port set". A NULL column also reads back as -1.
        /// </summary>
        protected int _LdapServerPort = -1;
        protected bool _CreateNewCustomers;
        protected bool _UpdateExistingCustomers;
        protected bool _PrependDomainNameToUserName;
        protected bool _PrependDomainNameToNetworkUserName;
        protected bool _PrependDomainNameToAccountingUserName;

        #endregion
        #region pkey ctor
        public CustomerImportSettings() {
        }
        
        /// <summary>
        /// If no row has this ID, the object keeps the ID, stays IsNew, and keeps its defaults:
        /// empty server, port -1, all flags false.
        /// </summary>
        public CustomerImportSettings(Guid customerimportsettingsid) {
            _CustomerImportSettingsID = customerimportsettingsid;
            LoadFromDB();
        }
        #endregion
        #region interface properties
        [DataMember]
        public virtual bool IsNew {
            get { return _IsNew; }
            set { this._IsNew = value; }
        }

        [DataMember]
        public virtual Guid CustomerImportSettingsID {
            get { return _CustomerImportSettingsID; }
            set {
                this._Changed |= !this._CustomerImportSettingsID.Equals(value);
				this._CustomerImportSettingsID = value;
            }
        }

        [DataMember]
        public virtual string LdapServer {
            get { return _LdapServer; }
            set {
                // string.Equals compares safely, so null may be assigned.
                this._Changed = this._Changed || !string.Equals(value, this._LdapServer);
				this._LdapServer = value;
            }
        }

        [DataMember]
        public virtual int LdapServerPort {
            get { return _LdapServerPort; }
            set {
                this._Changed |= !this._LdapServerPort.Equals(value);
				this._LdapServerPort = value;
            }
        }

        [DataMember]
        public virtual bool CreateNewCustomers {
            get { return _CreateNewCustomers; }
            set {
                this._Changed |= !this._CreateNewCustomers.Equals(value);
				this._CreateNewCustomers = value;
            }
        }

        [DataMember]
        public virtual bool UpdateExistingCustomers {
            get { return _UpdateExistingCustomers; }
            set {
                this._Changed |= !this._UpdateExistingCustomers.Equals(value);
				this._UpdateExistingCustomers = value;
            }
        }

        [DataMember]
        public virtual bool PrependDomainNameToUserName {
            get { return _PrependDomainNameToUserName; }
            set {
                this._Changed |= !this._PrependDomainNameToUserName.Equals(value);
				this._PrependDomainNameToUserName = value;
            }
        }

        [DataMember]
        public virtual bool PrependDomainNameToNetworkUserName {
            get { return _PrependDomainNameToNetworkUserName; }
            set {
                this._Changed |= !this._PrependDomainNameToNetworkUserName.Equals(value);
				this._PrependDomainNameToNetworkUserName = value;
            }
        }

        [DataMember]
        public virtual bool PrependDomainNameToAccountingUserName {
            get { return _PrependDomainNameToAccountingUserName; }
            set {
                this._Changed |= !this._PrependDomainNameToAccountingUserName.Equals(value);
				this._PrependDomainNameToAccountingUserName = value;
            }
        }

        #endregion
        #region generated methods 

        /// <summary>
        /// Copies into this instance from a separate loaded object. The fields are set directly, so
        /// _Changed is not raised.
        /// </summary>
        protected virtual void LoadFromDB() {
            CustomerImportSettings _tmp = GetByIdentity(_CustomerImportSettingsID);
            _IsNew = _tmp.IsNew;
            _CustomerImportSettingsID = _tmp.CustomerImportSettingsID;
            _LdapServer = _tmp.LdapServer;
            _LdapServerPort = _tmp.LdapServerPort;
            _CreateNewCustomers = _tmp.CreateNewCustomers;
            _UpdateExistingCustomers = _tmp.UpdateExistingCustomers;
            _PrependDomainNameToUserName = _tmp.PrependDomainNameToUserName;
            _PrependDomainNameToNetworkUserName = _tmp.PrependDomainNameToNetworkUserName;
            _PrependDomainNameToAccountingUserName = _tmp.PrependDomainNameToAccountingUserName;
        }

        /// <summary>
        /// A NULL string becomes String.Empty and a NULL flag becomes false, so a NULL cannot be
        /// told apart from an explicit empty or false after loading.
        /// </summary>
        protected internal static CustomerImportSettings SetFromDataReader(IDataReader dr) {
            CustomerImportSettings _tmp = new CustomerImportSettings
            {
                _CustomerImportSettingsID = dr["CustomerImportSettingsID"] == DBNull.Value ? Guid.Empty : (Guid)dr["CustomerImportSettingsID"],
                _LdapServer = dr["LdapServer"] == DBNull.Value ? String.Empty : dr["LdapServer"].ToString(),
                _LdapServerPort = dr["LdapServerPort"] == DBNull.Value ? -1 : (int)dr["LdapServerPort"],
                _CreateNewCustomers = dr["CreateNewCustomers"] == DBNull.Value ? false : (bool)dr["CreateNewCustomers"],
                _UpdateExistingCustomers = dr["UpdateExistingCustomers"] == DBNull.Value ? false : (bool)dr["UpdateExistingCustomers"],
                _PrependDomainNameToUserName = dr["PrependDomainNameToUserName"] == DBNull.Value ? false : (bool)dr["PrependDomainNameToUserName"],
                _PrependDomainNameToNetworkUserName = dr["PrependDomainNameToNetworkUserName"] == DBNull.Value ? false : (bool)dr["PrependDomainNameToNetworkUserName"],
                _PrependDomainNameToAccountingUserName = dr["PrependDomainNameToAccountingUserName"] == DBNull.Value ? false : (bool)dr["PrependDomainNameToAccountingUserName"]
            };
            return _tmp;
        }

        /// <summary>
        /// Skipped when no setter saw a change. Setting CustomerImportSettingsID on a new object
        /// counts as a change, because the default is Guid.Empty.
        /// </summary>
        public virtual void Save() {
            if (_Changed) {
                SaveToDB(this);
            }
        }

        protected internal static void SaveToDB(CustomerImportSettings customerimportsettings) {
            DbProviderFactory factory = DBManager.Instance.ProviderFactory;
            string connectionString = DBManager.Instance.ConnectionString;

            bool IsPresent = false;

            // Only SQL Server Compact is recognised, by type name. It needs a separate existence
            // query because it cannot run the IF EXISTS batch.
            if (factory.ToString() == "System.Data.SqlServerCe.SqlCeProviderFactory") {
                using (IDbConnection _con = factory.CreateConnection()) {
                    _con.ConnectionString = connectionString;
                    using (IDbCommand _cmd = _con.CreateCommand()) {
                        _cmd.CommandText = "select COUNT(CustomerImportSettingsID) As CNT from [CustomerImportSettings] where CustomerImportSettingsID = @CustomerImportSettingsID";
                        _cmd.CommandType = CommandType.Text;
                        IDbDataParameter _paramCustomerImportSettingsID = _cmd.CreateParameter();
                        _paramCustomerImportSettingsID.ParameterName = "@CustomerImportSettingsID";
                        _paramCustomerImportSettingsID.Value = customerimportsettings.CustomerImportSettingsID;
                        _cmd.Parameters.Add(_paramCustomerImportSettingsID);

                        _cmd.Connection.Open();
                        using (IDataReader dr = _cmd.ExecuteReader()) {
                            while (dr.Read()) {
                                if (Convert.ToInt32(dr["CNT"]) > 0) {
                                    IsPresent = true;
                                }
                            }
                        }
                        _cmd.Connection.Close();
                    }
                }
            }

            StringBuilder sbINSERT = new StringBuilder();
            StringBuilder sbUPDATE = new StringBuilder();

            StringBuilder sbSQLString = new StringBuilder();

            sbINSERT.AppendLine("INSERT INTO [CustomerImportSettings] (");
            sbINSERT.AppendLine("CustomerImportSettingsID,");
            sbINSERT.AppendLine("LdapServer,");
            sbINSERT.AppendLine("LdapServerPort,");
            sbINSERT.AppendLine("CreateNewCustomers,");
            sbINSERT.AppendLine("UpdateExistingCustomers,");
            sbINSERT.AppendLine("PrependDomainNameToUserName,");
            sbINSERT.AppendLine("PrependDomainNameToNetworkUserName,");
            sbINSERT.AppendLine("PrependDomainNameToAccountingUserName");
            sbINSERT.AppendLine(") values (");
            sbINSERT.AppendLine("@CustomerImportSettingsID,");
            sbINSERT.AppendLine("@LdapServer,");
            sbINSERT.AppendLine("@LdapServerPort,");
            sbINSERT.AppendLine("@CreateNewCustomers,");
            sbINSERT.AppendLine("@UpdateExistingCustomers,");
            sbINSERT.AppendLine("@PrependDomainNameToUserName,");
            sbINSERT.AppendLine("@PrependDomainNameToNetworkUserName,");
            sbINSERT.AppendLine("@PrependDomainNameToAccountingUserName");
            sbINSERT.AppendLine(")");

            sbUPDATE.AppendLine("UPDATE [CustomerImportSettings] SET ");
            // The key is rewritten with its own value because the WHERE clause matches on the same
            // parameter.
            sbUPDATE.AppendLine("CustomerImportSettingsID = @CustomerImportSettingsID,");
            sbUPDATE.AppendLine("LdapServer = @LdapServer,");
            sbUPDATE.AppendLine("LdapServerPort = @LdapServerPort,");
            sbUPDATE.AppendLine("CreateNewCustomers = @CreateNewCustomers,");
            sbUPDATE.AppendLine("UpdateExistingCustomers = @UpdateExistingCustomers,");
            sbUPDATE.AppendLine("PrependDomainNameToUserName = @PrependDomainNameToUserName,");
            sbUPDATE.AppendLine("PrependDomainNameToNetworkUserName = @PrependDomainNameToNetworkUserName,");
            sbUPDATE.AppendLine("PrependDomainNameToAccountingUserName = @PrependDomainNameToAccountingUserName");
            sbUPDATE.AppendLine("WHERE");
            sbUPDATE.AppendLine("CustomerImportSettingsID = @CustomerImportSettingsID");

            // if it's a SqlCe database then we don't do an UPSERT
            if (factory.ToString() == "System.Data.SqlServerCe.SqlCeProviderFactory") {
                if (IsPresent) {
                    sbSQLString.AppendLine(sbUPDATE.ToString());
                } else {
                    sbSQLString.AppendLine(sbINSERT.ToString());
                }
            } else {
                // A single batch picks insert or update on the server. Two concurrent saves of a
                // new ID can both see "not exists" and both try to insert.
                sbSQLString.AppendLine("if not exists(select CustomerImportSettingsID from [CustomerImportSettings] where CustomerImportSettingsID = @CustomerImportSettingsID)");
                sbSQLString.AppendLine("BEGIN");
                sbSQLString.AppendLine(sbINSERT.ToString());
                sbSQLString.AppendLine("END");
                sbSQLString.AppendLine("ELSE");
                sbSQLString.AppendLine("BEGIN");
                sbSQLString.AppendLine(sbUPDATE.ToString());
                sbSQLString.AppendLine("END");
            }
            string strUpdatedSQL = "";
            // Only the string this helper returns is executed, not sbSQLString itself.
            SecurityCommonDMData.FormatString(out strUpdatedSQL, sbSQLString.ToString(), true);

            using (IDbConnection _con = factory.CreateConnection()) {
                _con.ConnectionString = connectionString;
                using (IDbCommand _cmd = _con.CreateCommand()) {
                    _cmd.CommandText = strUpdatedSQL;
                    _cmd.CommandType = CommandType.Text;
                    
                    IDbDataParameter _paramCustomerImportSettingsID = _cmd.CreateParameter();
                    _paramCustomerImportSettingsID.ParameterName = "@CustomerImportSettingsID";
                    _paramCustomerImportSettingsID.Value = customerimportsettings.CustomerImportSettingsID;
                    _cmd.Parameters.Add(_paramCustomerImportSettingsID);

                    IDbDataParameter _paramLdapServer = _cmd.CreateParameter();
                    _paramLdapServer.ParameterName = "@LdapServer";
                    // A string parameter is passed straight through. An empty server name is
                    // stored as an empty string, not as NULL.
                    _paramLdapServer.Value = customerimportsettings.LdapServer;
                    _cmd.Parameters.Add(_paramLdapServer);

                    IDbDataParameter _paramLdapServerPort = _cmd.CreateParameter();
                    _paramLdapServerPort.ParameterName = "@LdapServerPort";
                    _paramLdapServerPort.Value = customerimportsettings.LdapServerPort;
                    _cmd.Parameters.Add(_paramLdapServerPort);

                    IDbDataParameter _paramCreateNewCustomers = _cmd.CreateParameter();
                    _paramCreateNewCustomers.ParameterName = "@CreateNewCustomers";
                    _paramCreateNewCustomers.Value = customerimportsettings.CreateNewCustomers;
                    _cmd.Parameters.Add(_paramCreateNewCustomers);
       
                    IDbDataParameter _paramUpdateExistingCustomers = _cmd.CreateParameter();
                    _paramUpdateExistingCustomers.ParameterName = "@UpdateExistingCustomers";
                    _paramUpdateExistingCustomers.Value = customerimportsettings.UpdateExistingCustomers;
                    _cmd.Parameters.Add(_paramUpdateExistingCustomers);
       
                    IDbDataParameter _paramPrependDomainNameToUserName = _cmd.CreateParameter();
                    _paramPrependDomainNameToUserName.ParameterName = "@PrependDomainNameToUserName";
                    _paramPrependDomainNameToUserName.Value = customerimportsettings.PrependDomainNameToUserName;
                    _cmd.Parameters.Add(_paramPrependDomainNameToUserName);
       
                    IDbDataParameter _paramPrependDomainNameToNetworkUserName = _cmd.CreateParameter();
                    _paramPrependDomainNameToNetworkUserName.ParameterName = "@PrependDomainNameToNetworkUserName";
                    _paramPrependDomainNameToNetworkUserName.Value = customerimportsettings.PrependDomainNameToNetworkUserName;
                    _cmd.Parameters.Add(_paramPrependDomainNameToNetworkUserName);
       
                    IDbDataParameter _paramPrependDomainNameToAccountingUserName = _cmd.CreateParameter();
                    _paramPrependDomainNameToAccountingUserName.ParameterName = "@PrependDomainNameToAccountingUserName";
                    _paramPrependDomainNameToAccountingUserName.Value = customerimportsettings.PrependDomainNameToAccountingUserName;
                    _cmd.Parameters.Add(_paramPrependDomainNameToAccountingUserName);

                    _cmd.Connection.Open();
                    _cmd.ExecuteNonQuery();
                    _cmd.Connection.Close();

                }
            }
        }

        public static List<CustomerImportSettings> ListAll() {
            List<CustomerImportSettings> l = new List<CustomerImportSettings>();

            DbProviderFactory factory = DBManager.Instance.ProviderFactory;
            string connectionString = DBManager.Instance.ConnectionString;

            using (IDbConnection _con = factory.CreateConnection()) {
                _con.ConnectionString = connectionString;
                using (IDbCommand _cmd = _con.CreateCommand()) {
                    _cmd.CommandText = "select * from [CustomerImportSettings]";
                    _cmd.CommandType = CommandType.Text;

                    _cmd.Connection.Open();
                    using (IDataReader dr = _cmd.ExecuteReader()) {
                        while (dr.Read()) {
                            CustomerImportSettings _tmp = SetFromDataReader(dr);
                            // The flag is cleared because the object came from a stored row. Save
                            // still depends only on _Changed.
                            _tmp._IsNew = false;
                            l.Add(_tmp);
                        }
                    }
                    _cmd.Connection.Close();
                }
            }
            return l;
        }

        /// <summary>
        /// When the ID is not found, this returns an unsaved object. Its ID was assigned through
        /// the setter, so _Changed is already true, and Save would insert a row with default
        /// settings under that ID.
        /// </summary>
        public static CustomerImportSettings GetByIdentity(Guid customerimportsettingsid) {
            DbProviderFactory factory = DBManager.Instance.ProviderFactory;
            string connectionString = DBManager.Instance.ConnectionString;

            CustomerImportSettings toReturn = new CustomerImportSettings();
            // This goes through the property, not the field, which is what marks the placeholder
            // as changed when the passed ID is not Guid.Empty.
            toReturn.CustomerImportSettingsID = customerimportsettingsid;

            using (IDbConnection _con = factory.CreateConnection()) {
                _con.ConnectionString = connectionString;
                using (IDbCommand _cmd = _con.CreateCommand()) {
                    _cmd.CommandText = "select * from [CustomerImportSettings] where CustomerImportSettingsID = @CustomerImportSettingsID";
                    _cmd.CommandType = CommandType.Text;
                    IDbDataParameter _paramCustomerImportSettingsID = _cmd.CreateParameter();
                    _paramCustomerImportSettingsID.ParameterName = "@CustomerImportSettingsID";
                    _paramCustomerImportSettingsID.Value = customerimportsettingsid;
                    _cmd.Parameters.Add(_paramCustomerImportSettingsID);

                    _cmd.Connection.Open();
                    using (IDataReader dr = _cmd.ExecuteReader()) {
                        // The ID is the key, so one row at most is expected. Each row read
                        // replaces toReturn, so the last one wins.
                        while (dr.Read()) {
                            toReturn = SetFromDataReader(dr);
                            toReturn._IsNew = false;
                        }
                    }
                    _cmd.Connection.Close();
                }
            }
            return toReturn;
        }
        #endregion
        #region public Methods
        #endregion
    }
}
