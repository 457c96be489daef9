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
    [DataContractAttribute(Name = "_DataCustomerImportEventStats")]
    public class CustomerImportEventStats : ICustomerImportEventStats {

        #region local properties/objects
        /// <summary>
        /// Set by the property setters only when a value actually differs, and read by Save to
        /// decide whether to write at all. Fields assigned directly, as in LoadFromDB and
        /// SetFromDataReader, leave it false.
        /// </summary>
        protected bool _Changed;
        /// <summary>
        /// Starts true and is cleared only when a row is read back from the database. Save does not
        /// read it, so the upsert decides insert or update on its own.
        /// </summary>
        protected bool _IsNew = true;

        /// <summary>
        /// -1 marks "not set" for every int field here, and SetFromDataReader maps a database NULL
        /// back to -1. A stored -1 and a NULL therefore read back the same.
        /// </summary>
        protected int _CustomerImportEventStatsID = -1;
        protected int _EventStatsID = -1;
        protected int _CustomersAdded = -1;
        protected int _CustomersUpdated = -1;
        protected int _CustomersDeleted = -1;
        protected int _ErrorCount = -1;

        #endregion
        #region pkey ctor
        public CustomerImportEventStats() {
        }

        /// <summary>
        /// Loads the row with this ID at once. If no row exists, the object keeps the ID, stays
        /// IsNew, and leaves the other fields at -1.
        /// </summary>
        public CustomerImportEventStats(int customerimporteventstatsid) {
            _CustomerImportEventStatsID = customerimporteventstatsid;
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
        public virtual int CustomerImportEventStatsID {
            get { return _CustomerImportEventStatsID; }
            set {
                // The OR keeps a pending change flagged. Setting a field back to its old value
                // afterwards does not clear it.
                this._Changed |= !this._CustomerImportEventStatsID.Equals(value);
                this._CustomerImportEventStatsID = value;
            }
        }

        [DataMember]
        public virtual int EventStatsID {
            get { return _EventStatsID; }
            set {
                this._Changed |= !this._EventStatsID.Equals(value);
                this._EventStatsID = value;
            }
        }

        [DataMember]
        public virtual int CustomersAdded {
            get { return _CustomersAdded; }
            set {
                this._Changed |= !this._CustomersAdded.Equals(value);
                this._CustomersAdded = value;
            }
        }

        [DataMember]
        public virtual int CustomersUpdated {
            get { return _CustomersUpdated; }
            set {
                this._Changed |= !this._CustomersUpdated.Equals(value);
                this._CustomersUpdated = value;
            }
        }

        [DataMember]
        public virtual int CustomersDeleted {
            get { return _CustomersDeleted; }
            set {
                this._Changed |= !this._CustomersDeleted.Equals(value);
                this._CustomersDeleted = value;
            }
        }

        [DataMember]
        public virtual int ErrorCount {
            get { return _ErrorCount; }
            set {
                this._Changed |= !this._ErrorCount.Equals(value);
                this._ErrorCount = value;
            }
        }

        #endregion
        #region generated methods 

        /// <summary>
        /// Copies field by field into this instance because a constructor cannot replace itself
        /// with the object GetByIdentity returns. The fields are set directly, so _Changed stays as
        /// it was.
        /// </summary>
        protected virtual void LoadFromDB() {
            CustomerImportEventStats _tmp = GetByIdentity(_CustomerImportEventStatsID);
            _IsNew = _tmp.IsNew;
            _CustomerImportEventStatsID = _tmp.CustomerImportEventStatsID;
            _EventStatsID = _tmp.EventStatsID;
            _CustomersAdded = _tmp.CustomersAdded;
            _CustomersUpdated = _tmp.CustomersUpdated;
            _CustomersDeleted = _tmp.CustomersDeleted;
            _ErrorCount = _tmp.ErrorCount;
        }

        /// <summary>
        /// The columns are read by name, so a schema with a missing column throws here. A non-NULL
        /// value that is not a 32-bit int fails the cast.
        /// </summary>
        protected internal static CustomerImportEventStats SetFromDataReader(IDataReader dr) {
            CustomerImportEventStats _tmp = new CustomerImportEventStats
            {
                _CustomerImportEventStatsID = dr["CustomerImportEventStatsID"] == DBNull.Value ? -1 : (int)dr["CustomerImportEventStatsID"],
                _EventStatsID = dr["EventStatsID"] == DBNull.Value ? -1 : (int)dr["EventStatsID"],
                _CustomersAdded = dr["CustomersAdded"] == DBNull.Value ? -1 : (int)dr["CustomersAdded"],
                _CustomersUpdated = dr["CustomersUpdated"] == DBNull.Value ? -1 : (int)dr["CustomersUpdated"],
                _CustomersDeleted = dr["CustomersDeleted"] == DBNull.Value ? -1 : (int)dr["CustomersDeleted"],
                _ErrorCount = dr["ErrorCount"] == DBNull.Value ? -1 : (int)dr["ErrorCount"]
            };
            return _tmp;
        }

        /// <summary>
        /// Nothing is written unless a property setter saw a new value. A freshly constructed
        /// object with no setter calls is never saved, not even as an insert.
        /// </summary>
        public virtual void Save() {
            if (_Changed) {
                SaveToDB(this);
            }
        }

        protected internal static void SaveToDB(CustomerImportEventStats customerimporteventstats) {
            DbProviderFactory factory = DBManager.Instance.ProviderFactory;
            string connectionString = DBManager.Instance.ConnectionString;

            bool IsPresent = false;

            // The provider is recognised by its type name as text. Any other provider falls
            // through to the T-SQL IF EXISTS batch below.
            if (factory.ToString() == "System.Data.SqlServerCe.SqlCeProviderFactory") {
                using (IDbConnection _con = factory.CreateConnection()) {
                    _con.ConnectionString = connectionString;
                    using (IDbCommand _cmd = _con.CreateCommand()) {
                        // SQL Server Compact takes one statement per command and has no
                        // IF/BEGIN/END, so existence is checked in a separate round trip first.
                        _cmd.CommandText = "select COUNT(CustomerImportEventStatsID) As CNT from [CustomerImportEventStats] where CustomerImportEventStatsID = @CustomerImportEventStatsID";
                        _cmd.CommandType = CommandType.Text;
                        IDbDataParameter _paramCustomerImportEventStatsID = _cmd.CreateParameter();
                        _paramCustomerImportEventStatsID.ParameterName = "@CustomerImportEventStatsID";
                        _paramCustomerImportEventStatsID.Value = customerimporteventstats.CustomerImportEventStatsID;
                        _cmd.Parameters.Add(_paramCustomerImportEventStatsID);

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

            sbINSERT.AppendLine("INSERT INTO [CustomerImportEventStats] (");
            sbINSERT.AppendLine("CustomerImportEventStatsID,");
            sbINSERT.AppendLine("EventStatsID,");
            sbINSERT.AppendLine("CustomersAdded,");
            sbINSERT.AppendLine("CustomersUpdated,");
            sbINSERT.AppendLine("CustomersDeleted,");
            sbINSERT.AppendLine("ErrorCount");
            sbINSERT.AppendLine(") values (");
            sbINSERT.AppendLine("@CustomerImportEventStatsID,");
            sbINSERT.AppendLine("@EventStatsID,");
            sbINSERT.AppendLine("@CustomersAdded,");
            sbINSERT.AppendLine("@CustomersUpdated,");
            sbINSERT.AppendLine("@CustomersDeleted,");
            sbINSERT.AppendLine("@ErrorCount");
            sbINSERT.AppendLine(")");

            sbUPDATE.AppendLine("UPDATE [CustomerImportEventStats] SET ");
            // The key is also in the SET list. The WHERE clause uses the same parameter, so the
            // key never actually changes.
            sbUPDATE.AppendLine("CustomerImportEventStatsID = @CustomerImportEventStatsID,");
            sbUPDATE.AppendLine("EventStatsID = @EventStatsID,");
            sbUPDATE.AppendLine("CustomersAdded = @CustomersAdded,");
            sbUPDATE.AppendLine("CustomersUpdated = @CustomersUpdated,");
            sbUPDATE.AppendLine("CustomersDeleted = @CustomersDeleted,");
            sbUPDATE.AppendLine("ErrorCount = @ErrorCount");
            sbUPDATE.AppendLine("WHERE");
            sbUPDATE.AppendLine("CustomerImportEventStatsID = @CustomerImportEventStatsID");

            // if it's a SqlCe database then we don't do an UPSERT
            if (factory.ToString() == "System.Data.SqlServerCe.SqlCeProviderFactory") {
                if (IsPresent) {
                    sbSQLString.AppendLine(sbUPDATE.ToString());
                } else {
                    sbSQLString.AppendLine(sbINSERT.ToString());
                }
            } else {
                // On SQL Server the existence check and the write go as one batch in one round
                // trip. The two steps still run without a lock between them.
                sbSQLString.AppendLine("if not exists(select CustomerImportEventStatsID from [CustomerImportEventStats] where CustomerImportEventStatsID = @CustomerImportEventStatsID)");
                sbSQLString.AppendLine("BEGIN");
                sbSQLString.AppendLine(sbINSERT.ToString());
                sbSQLString.AppendLine("END");
                sbSQLString.AppendLine("ELSE");
                sbSQLString.AppendLine("BEGIN");
                sbSQLString.AppendLine(sbUPDATE.ToString());
                sbSQLString.AppendLine("END");
            }
            string strUpdatedSQL = "";
            // The built SQL goes through this helper before it runs. Only its output is executed,
            // so any rewriting it does applies to both the insert and the update.
            SecurityCommonDMData.FormatString(out strUpdatedSQL, sbSQLString.ToString(), true);

            using (IDbConnection _con = factory.CreateConnection()) {
                _con.ConnectionString = connectionString;
                using (IDbCommand _cmd = _con.CreateCommand()) {
                    _cmd.CommandText = strUpdatedSQL;
                    _cmd.CommandType = CommandType.Text;

                    IDbDataParameter _paramCustomerImportEventStatsID = _cmd.CreateParameter();
                    _paramCustomerImportEventStatsID.ParameterName = "@CustomerImportEventStatsID";
                    _paramCustomerImportEventStatsID.Value = customerimporteventstats.CustomerImportEventStatsID;
                    _cmd.Parameters.Add(_paramCustomerImportEventStatsID);

                    IDbDataParameter _paramEventStatsID = _cmd.CreateParameter();
                    _paramEventStatsID.ParameterName = "@EventStatsID";
                    _paramEventStatsID.Value = customerimporteventstats.EventStatsID;
                    _cmd.Parameters.Add(_paramEventStatsID);

                    IDbDataParameter _paramCustomersAdded = _cmd.CreateParameter();
                    _paramCustomersAdded.ParameterName = "@CustomersAdded";
                    _paramCustomersAdded.Value = customerimporteventstats.CustomersAdded;
                    _cmd.Parameters.Add(_paramCustomersAdded);

                    IDbDataParameter _paramCustomersUpdated = _cmd.CreateParameter();
                    _paramCustomersUpdated.ParameterName = "@CustomersUpdated";
                    _paramCustomersUpdated.Value = customerimporteventstats.CustomersUpdated;
                    _cmd.Parameters.Add(_paramCustomersUpdated);

                    IDbDataParameter _paramCustomersDeleted = _cmd.CreateParameter();
                    _paramCustomersDeleted.ParameterName = "@CustomersDeleted";
                    _paramCustomersDeleted.Value = customerimporteventstats.CustomersDeleted;
                    _cmd.Parameters.Add(_paramCustomersDeleted);

                    IDbDataParameter _paramErrorCount = _cmd.CreateParameter();
                    _paramErrorCount.ParameterName = "@ErrorCount";
                    _paramErrorCount.Value = customerimporteventstats.ErrorCount;
                    _cmd.Parameters.Add(_paramErrorCount);

                    _cmd.Connection.Open();
                    _cmd.ExecuteNonQuery();
                    _cmd.Connection.Close();

                }
            }
        }

        public static List<CustomerImportEventStats> ListAll() {
            List<CustomerImportEventStats> l = new List<CustomerImportEventStats>();

            DbProviderFactory factory = DBManager.Instance.ProviderFactory;
            string connectionString = DBManager.Instance.ConnectionString;

            using (IDbConnection _con = factory.CreateConnection()) {
                _con.ConnectionString = connectionString;
                using (IDbCommand _cmd = _con.CreateCommand()) {
                    _cmd.CommandText = "select * from [CustomerImportEventStats]";
                    _cmd.CommandType = CommandType.Text;

                    _cmd.Connection.Open();
                    using (IDataReader dr = _cmd.ExecuteReader()) {
                        while (dr.Read()) {
                            CustomerImportEventStats _tmp = SetFromDataReader(dr);
                            // Rows read from the table are marked as existing. _Changed stays
                            // false, so Save on an unmodified row does nothing.
                            _tmp._IsNew = false;
                            l.Add(_tmp);
                        }
                    }
                    _cmd.Connection.Close();
                }
            }
            return l;
        }

        public static List<CustomerImportEventStats> GetListByEventStatsID(int eventstatsid) {
            List<CustomerImportEventStats> l = new List<CustomerImportEventStats>();

            DbProviderFactory factory = DBManager.Instance.ProviderFactory;
            string connectionString = DBManager.Instance.ConnectionString;

            using (IDbConnection _con = factory.CreateConnection()) {
                _con.ConnectionString = connectionString;
                using (IDbCommand _cmd = _con.CreateCommand()) {
                    _cmd.CommandText = "select * from [CustomerImportEventStats] where EventStatsID = @EventStatsID";
                    IDbDataParameter _paramEventStatsID = _cmd.CreateParameter();
                    _paramEventStatsID.ParameterName = "@EventStatsID";
                    _paramEventStatsID.Value = eventstatsid;
                    _cmd.Parameters.Add(_paramEventStatsID);
                    _cmd.CommandType = CommandType.Text;

                    _cmd.Connection.Open();
                    using (IDataReader dr = _cmd.ExecuteReader()) {
                        while (dr.Read()) {
                            CustomerImportEventStats _tmp = SetFromDataReader(dr);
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
        /// A missing ID gives back a new, unsaved object with only the ID set. Because that ID goes
        /// through the setter, _Changed is true on the returned object, and calling Save would
        /// insert a row of -1 counts.
        /// </summary>
        public static CustomerImportEventStats GetByIdentity(int customerimporteventstatsid) {
            DbProviderFactory factory = DBManager.Instance.ProviderFactory;
            string connectionString = DBManager.Instance.ConnectionString;

            CustomerImportEventStats toReturn = new CustomerImportEventStats
            {
                CustomerImportEventStatsID = customerimporteventstatsid
            };

            using (IDbConnection _con = factory.CreateConnection()) {
                _con.ConnectionString = connectionString;
                using (IDbCommand _cmd = _con.CreateCommand()) {
                    _cmd.CommandText = "select * from [CustomerImportEventStats] where CustomerImportEventStatsID = @CustomerImportEventStatsID";
                    _cmd.CommandType = CommandType.Text;
                    IDbDataParameter _paramCustomerImportEventStatsID = _cmd.CreateParameter();
                    _paramCustomerImportEventStatsID.ParameterName = "@CustomerImportEventStatsID";
                    _paramCustomerImportEventStatsID.Value = customerimporteventstatsid;
                    _cmd.Parameters.Add(_paramCustomerImportEventStatsID);

                    _cmd.Connection.Open();
                    using (IDataReader dr = _cmd.ExecuteReader()) {
                        // The ID is the key, so at most one row is expected. If there were more,
                        // the last one read would win.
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
