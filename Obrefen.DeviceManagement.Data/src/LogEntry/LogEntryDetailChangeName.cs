using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Obrefen.DeviceManagement.Data;
using System.Runtime.Serialization;
using System.Data.Common;
using System.Data;
using System.Data.SqlClient;

namespace Obrefen.DeviceManagement.Data.LogEntry
{
    /// <summary>
    /// Persisted named value belonging to one change record, ordered by OrderIndex and typed by
    /// ValueType.
    /// </summary>
    [Serializable]
    [DataContract(Name = "_DataLogEntryDetailChangeName")]
    public class LogEntryDetailChangeName : ILogEntryDetailChangeName
    {
        /// <summary>
        /// Becomes true on the first differing assignment and stays true for the object's lifetime.
        /// </summary>
        protected bool _Changed;
        protected bool _IsNew = true;
        protected Guid _LogEntryDetailChangeNameID;
        protected Guid _LogEntryDetailChangeID;
        /// <summary>
        /// -1 for both integers means unset or loaded from a null column.
        /// </summary>
        protected int _OrderIndex = -1;
        protected int _ValueType = -1;
        protected string _Value = "";

        #region Constructors

        public LogEntryDetailChangeName()
        {
        }

        /// <summary>
        /// Loads at once; a missing row leaves the given ID with default values and IsNew true.
        /// </summary>
        public LogEntryDetailChangeName(Guid logentrydetailchangenameid)
        {
            _LogEntryDetailChangeNameID = logentrydetailchangenameid;

            LoadFromDB();
        }

        #endregion

        #region Public Properties

        [DataMember]
        public virtual bool IsNew
        {
            get { return _IsNew; }
            // Excluded from change tracking, so it never triggers a write.
            set { _IsNew = value; }
        }

        [DataMember]
        public virtual Guid LogEntryDetailChangeNameID
        {
            get { return _LogEntryDetailChangeNameID; }
            set
            {
                _Changed = _Changed || !value.Equals(_LogEntryDetailChangeNameID);
                _LogEntryDetailChangeNameID = value;
            }
        }

        [DataMember]
        public virtual Guid LogEntryDetailChangeID
        {
            get { return _LogEntryDetailChangeID; }
            set
            {
                _Changed = _Changed || !value.Equals(_LogEntryDetailChangeID);
                _LogEntryDetailChangeID = value;
            }
        }

        [DataMember]
        public virtual int OrderIndex
        {
            get { return _OrderIndex; }
            set
            {
                _Changed = _Changed || !value.Equals(_OrderIndex);
                _OrderIndex = value;
            }
        }

        [DataMember]
        public virtual int ValueType
        {
            get { return _ValueType; }
            set
            {
                _Changed = _Changed || !value.Equals(_ValueType);
                _ValueType = value;
            }
        }

        [DataMember]
        public virtual string Value
        {
            get { return _Value; }
            set
            {
                // string.Equals compares safely, so null may be assigned.
                _Changed = _Changed || !string.Equals(value, _Value);
                _Value = value;
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Writes fields directly so loading from the database does not mark the object as changed.
        /// </summary>
        protected virtual void LoadFromDB()
        {
            LogEntryDetailChangeName logentrydetailchangename = LogEntryDetailChangeName.GetByIdentity(_LogEntryDetailChangeNameID);
            _IsNew = logentrydetailchangename.IsNew;
            _LogEntryDetailChangeNameID = logentrydetailchangename.LogEntryDetailChangeNameID;
            _LogEntryDetailChangeID = logentrydetailchangename.LogEntryDetailChangeID;
            _OrderIndex = logentrydetailchangename.OrderIndex;
            _ValueType = logentrydetailchangename.ValueType;
            _Value = logentrydetailchangename.Value;
        }


        /// <summary>
        /// Null columns keep the defaults: -1 for OrderIndex and ValueType, empty string for Value.
        /// </summary>
        protected internal static LogEntryDetailChangeName SetFromDataReader(IDataReader dr)
        {
            LogEntryDetailChangeName logentrydetailchangename = new LogEntryDetailChangeName();
            if (dr["LogEntryDetailChangeNameID"] != DBNull.Value)
                logentrydetailchangename._LogEntryDetailChangeNameID = (Guid)dr["LogEntryDetailChangeNameID"];
            if (dr["LogEntryDetailChangeID"] != DBNull.Value)
                logentrydetailchangename._LogEntryDetailChangeID = (Guid)dr["LogEntryDetailChangeID"];
            if (dr["OrderIndex"] != DBNull.Value)
                logentrydetailchangename._OrderIndex = (int)dr["OrderIndex"];
            if (dr["ValueType"] != DBNull.Value)
                logentrydetailchangename._ValueType = (int)dr["ValueType"];
            if (dr["Value"] != DBNull.Value)
                logentrydetailchangename._Value = dr["Value"].ToString();
            return logentrydetailchangename;
        }


        #endregion

        #region Public Methods
        /// <summary>
        /// Skipped entirely when nothing was assigned a different value, including for brand-new
        /// default objects.
        /// </summary>
        public virtual void Save()
        {
            if (this._Changed)
                LogEntryDetailChangeName.SaveToDB(this);
        }


        /// <summary>
        /// Upserts on LogEntryDetailChangeNameID; IsNew plays no part in choosing insert or update.
        /// </summary>
        protected internal static void SaveToDB(LogEntryDetailChangeName logentrydetailchangename)
        {
            DbProviderFactory factory = DBManager.Instance.ProviderFactory;
            string connectionString = DBManager.Instance.ConnectionString;
            bool isUpdate = false;
            // The compact provider gets a count query first because it cannot execute the
            // conditional batch.
            if (factory.ToString() == "System.Data.SqlServerCe.SqlCeProviderFactory")
            {
                using (IDbConnection dbConnection = factory.CreateConnection())
                {
                    dbConnection.ConnectionString = connectionString;
                    using (IDbCommand dbCommand = dbConnection.CreateCommand())
                    {
                        dbCommand.CommandText = "select COUNT(LogEntryDetailChangeNameID) As CNT from [LogEntryDetailChangeName] where LogEntryDetailChangeNameID = @LogEntryDetailChangeNameID";
                        dbCommand.CommandType = CommandType.Text;
                        IDbDataParameter LogEntryDetailChangeNameID_dbparam = dbCommand.CreateParameter();
                        LogEntryDetailChangeNameID_dbparam.ParameterName = "@LogEntryDetailChangeNameID";
                        LogEntryDetailChangeNameID_dbparam.Value = logentrydetailchangename.LogEntryDetailChangeNameID;
                        dbCommand.Parameters.Add(LogEntryDetailChangeNameID_dbparam);
                        dbCommand.Connection.Open();
                        using (IDataReader dr = dbCommand.ExecuteReader())
                        {
                            while (dr.Read())
                            {
                                // A non-zero count selects the update statement.
                                if (Convert.ToInt32(dr["CNT"]) > 0)
                                    isUpdate = true;
                            }
                        }
                        dbCommand.Connection.Close();
                    }
                }
            }
            StringBuilder sb_CMD_Insert = new StringBuilder();
            StringBuilder sb_CMD_Update = new StringBuilder();
            StringBuilder sb_Sql = new StringBuilder();

            sb_CMD_Insert.AppendLine("INSERT INTO [LogEntryDetailChangeName] (");
            sb_CMD_Insert.AppendLine("LogEntryDetailChangeNameID,");
            sb_CMD_Insert.AppendLine("LogEntryDetailChangeID,");
            sb_CMD_Insert.AppendLine("OrderIndex,");
            sb_CMD_Insert.AppendLine("ValueType,");
            sb_CMD_Insert.AppendLine("Value");
            sb_CMD_Insert.AppendLine(") values (");
            sb_CMD_Insert.AppendLine("@LogEntryDetailChangeNameID,");
            sb_CMD_Insert.AppendLine("@LogEntryDetailChangeID,");
            sb_CMD_Insert.AppendLine("@OrderIndex,");
            sb_CMD_Insert.AppendLine("@ValueType,");
            sb_CMD_Insert.AppendLine("@Value");
            sb_CMD_Insert.AppendLine(")");

            sb_CMD_Update.AppendLine("UPDATE [LogEntryDetailChangeName] SET ");
            // The key is set to itself so the update and insert use the same parameter list.
            sb_CMD_Update.AppendLine("LogEntryDetailChangeNameID = @LogEntryDetailChangeNameID,");
            sb_CMD_Update.AppendLine("LogEntryDetailChangeID = @LogEntryDetailChangeID,");
            sb_CMD_Update.AppendLine("OrderIndex = @OrderIndex,");
            sb_CMD_Update.AppendLine("ValueType = @ValueType,");
            sb_CMD_Update.AppendLine("Value = @Value");
            sb_CMD_Update.AppendLine("WHERE");
            sb_CMD_Update.AppendLine("LogEntryDetailChangeNameID = @LogEntryDetailChangeNameID");
            if(factory.ToString() == "System.Data.SqlServerCe.SqlCeProviderFactory")
            {
                if(isUpdate)
                {
                    sb_Sql.AppendLine(sb_CMD_Update.ToString());
                }
                else
                {
                    sb_Sql.AppendLine(sb_CMD_Insert.ToString());
                }                
            }
            else
            {
                // On the full server one conditional batch decides between insert and update.
                sb_Sql.AppendLine("if not exists(select LogEntryDetailChangeNameID from [LogEntryDetailChangeName] where LogEntryDetailChangeNameID = @LogEntryDetailChangeNameID)");
                sb_Sql.AppendLine("BEGIN");
                sb_Sql.AppendLine(sb_CMD_Insert.ToString());
                sb_Sql.AppendLine("END");
                sb_Sql.AppendLine("ELSE");
                sb_Sql.AppendLine("BEGIN");
                sb_Sql.AppendLine(sb_CMD_Update.ToString());
                sb_Sql.AppendLine("END");
            }
            string sp_formatted = "";
            // The formatted text is what runs; the record values are still bound as parameters
            // below.
            SecurityCommonDMData.FormatString(out sp_formatted, sb_Sql.ToString(), true);
            using (IDbConnection dbConnection = factory.CreateConnection())
            {
                dbConnection.ConnectionString = connectionString;
                using (IDbCommand dbCommand = dbConnection.CreateCommand())
                {
                    dbCommand.CommandText = sp_formatted;
                    dbCommand.CommandType = CommandType.Text;

                    IDbDataParameter LogEntryDetailChangeNameID_dbparam = dbCommand.CreateParameter();
                    LogEntryDetailChangeNameID_dbparam.ParameterName = "@LogEntryDetailChangeNameID";
                    LogEntryDetailChangeNameID_dbparam.Value = logentrydetailchangename.LogEntryDetailChangeNameID;
                    dbCommand.Parameters.Add(LogEntryDetailChangeNameID_dbparam);

                    IDbDataParameter LogEntryDetailChangeID_dbparam = dbCommand.CreateParameter();
                    LogEntryDetailChangeID_dbparam.ParameterName = "@LogEntryDetailChangeID";
                    LogEntryDetailChangeID_dbparam.Value = logentrydetailchangename.LogEntryDetailChangeID;
                    dbCommand.Parameters.Add(LogEntryDetailChangeID_dbparam);

                    IDbDataParameter OrderIndex_dbparam = dbCommand.CreateParameter();
                    OrderIndex_dbparam.ParameterName = "@OrderIndex";
                    OrderIndex_dbparam.Value = logentrydetailchangename.OrderIndex;
                    dbCommand.Parameters.Add(OrderIndex_dbparam);

                    IDbDataParameter ValueType_dbparam = dbCommand.CreateParameter();
                    ValueType_dbparam.ParameterName = "@ValueType";
                    ValueType_dbparam.Value = logentrydetailchangename.ValueType;
                    dbCommand.Parameters.Add(ValueType_dbparam);

                    IDbDataParameter Value_dbparam = dbCommand.CreateParameter();
                    Value_dbparam.ParameterName = "@Value";
                    Value_dbparam.Value = logentrydetailchangename.Value;
                    dbCommand.Parameters.Add(Value_dbparam);

                    dbCommand.Connection.Open();
                    dbCommand.ExecuteNonQuery();
                    dbCommand.Connection.Close();// - Closing explicitly to avoid any Connection leaks/ catch
                }
            }
        }




        /// <summary>
        /// Reads every row and marks each as existing; no rows gives an empty list.
        /// </summary>
        public static List<LogEntryDetailChangeName> ListAll()
        {
            List<LogEntryDetailChangeName> logEntryDetailChangeNameList = new List<LogEntryDetailChangeName>();
            DbProviderFactory factory = DBManager.Instance.ProviderFactory;
            string connectionString = DBManager.Instance.ConnectionString;

            using (IDbConnection dbConnection = factory.CreateConnection())
            {
                dbConnection.ConnectionString = connectionString;
                using (IDbCommand dbCommand = dbConnection.CreateCommand())
                {
                    dbCommand.CommandText = "select * from [LogEntryDetailChangeName]";
                    dbCommand.CommandType = CommandType.Text;
                    dbCommand.Connection.Open();
                    using (IDataReader dr = dbCommand.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            LogEntryDetailChangeName logentrydetailchangename = LogEntryDetailChangeName.SetFromDataReader(dr);
                            logentrydetailchangename._IsNew = false;
                            logEntryDetailChangeNameList.Add(logentrydetailchangename);
                        }
                    }
                    dbCommand.Connection.Close();
                }
            }
            return logEntryDetailChangeNameList;
        }




        /// <summary>
        /// Always returns an object: with no match it has the requested ID, defaults, IsNew true
        /// and is already flagged as changed.
        /// </summary>
        public static LogEntryDetailChangeName GetByIdentity(Guid logentrydetailchangenameid)
        {
            DbProviderFactory factory = DBManager.Instance.ProviderFactory;
            string connectionString = DBManager.Instance.ConnectionString;
            LogEntryDetailChangeName logentrydetailchangename = new LogEntryDetailChangeName();
            logentrydetailchangename.LogEntryDetailChangeNameID = logentrydetailchangenameid;
            using (IDbConnection dbConnection = factory.CreateConnection())
            {
                dbConnection.ConnectionString = connectionString;
                using (IDbCommand dbCommand = dbConnection.CreateCommand())
                {
                    dbCommand.CommandText = "select * from [LogEntryDetailChangeName] where LogEntryDetailChangeNameID = @LogEntryDetailChangeNameID";
                    dbCommand.CommandType = CommandType.Text;

                    IDbDataParameter LogEntryDetailChangeNameID_dbparam = dbCommand.CreateParameter();
                    LogEntryDetailChangeNameID_dbparam.ParameterName = "@LogEntryDetailChangeNameID";
                    LogEntryDetailChangeNameID_dbparam.Value = logentrydetailchangenameid;
                    dbCommand.Parameters.Add(LogEntryDetailChangeNameID_dbparam);

                    dbCommand.Connection.Open();
                    using (IDataReader dr = dbCommand.ExecuteReader())
                    {
                        // Should more than one row match, only the last one is returned.
                        while (dr.Read())
                        {
                            logentrydetailchangename = LogEntryDetailChangeName.SetFromDataReader(dr);
                            logentrydetailchangename._IsNew = false;
                        }
                    }
                    dbCommand.Connection.Close();
                }
            }
            return logentrydetailchangename;
        }

        #endregion
    }


}
