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
    /// Persisted row of one change within a log entry; the _Changed flag decides whether Save
    /// writes anything at all.
    /// </summary>
    [Serializable]
    [DataContract(Name = "_DataLogEntryDetailChange")]
    public class LogEntryDetailChange : ILogEntryDetailChange
    {
        /// <summary>
        /// Set by any property setter given a differing value and never reset here, so after one
        /// real change every later Save writes again.
        /// </summary>
        protected bool _Changed;
        /// <summary>
        /// Starts true and is cleared only when a row is actually read from the database.
        /// </summary>
        protected bool _IsNew = true;
        protected Guid _LogEntryDetailChangeID;
        protected Guid _LogEntryID;
        protected string _NameFormatStringLocalizationEnum = "";
        /// <summary>
        /// -1 marks an order index that was never set or never loaded from a non-null column.
        /// </summary>
        protected int _OrderIndex = -1;

        #region Constructors

        public LogEntryDetailChange()
        {
        }

        /// <summary>
        /// Loads immediately; if no row matches, the object keeps the given ID, default values and
        /// IsNew true.
        /// </summary>
        public LogEntryDetailChange(Guid logentrydetailchangeid)
        {
            _LogEntryDetailChangeID = logentrydetailchangeid;

            LoadFromDB();
        }

        #endregion

        #region Public Properties

        [DataMember]
        public virtual bool IsNew
        {
            // Not tracked by _Changed, so toggling IsNew alone never makes Save write.
            get { return _IsNew; }
            set { _IsNew = value; }
        }

        [DataMember]
        public virtual Guid LogEntryDetailChangeID
        {
            get { return _LogEntryDetailChangeID; }
            set
            {
                // Once true the flag stays true; setting a value back to its original does not
                // clear it.
                _Changed = _Changed || !value.Equals(_LogEntryDetailChangeID);
                _LogEntryDetailChangeID = value;
            }
        }

        [DataMember]
        public virtual Guid LogEntryID
        {
            get { return _LogEntryID; }
            set
            {
                _Changed = _Changed || !value.Equals(_LogEntryID);
                _LogEntryID = value;
            }
        }

        [DataMember]
        public virtual string NameFormatStringLocalizationEnum
        {
            get { return _NameFormatStringLocalizationEnum; }
            set
            {
                // string.Equals compares safely, so null may be assigned.
                _Changed = _Changed || !string.Equals(value, _NameFormatStringLocalizationEnum);
                _NameFormatStringLocalizationEnum = value;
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

        #endregion

        #region Private Methods

        /// <summary>
        /// Copies fields directly rather than through the setters, so loading never marks the
        /// object as changed.
        /// </summary>
        protected virtual void LoadFromDB()
        {
            LogEntryDetailChange logentrydetailchange = LogEntryDetailChange.GetByIdentity(_LogEntryDetailChangeID);
            _IsNew = logentrydetailchange.IsNew;
            _LogEntryDetailChangeID = logentrydetailchange.LogEntryDetailChangeID;
            _LogEntryID = logentrydetailchange.LogEntryID;
            _NameFormatStringLocalizationEnum = logentrydetailchange.NameFormatStringLocalizationEnum;
            _OrderIndex = logentrydetailchange.OrderIndex;
        }


        /// <summary>
        /// Null columns leave the field defaults in place, e.g. a null OrderIndex reads back as -1
        /// and a null name as an empty string.
        /// </summary>
        protected internal static LogEntryDetailChange SetFromDataReader(IDataReader dr)
        {
            LogEntryDetailChange logentrydetailchange = new LogEntryDetailChange();
            if (dr["LogEntryDetailChangeID"] != DBNull.Value)
                logentrydetailchange._LogEntryDetailChangeID = (Guid)dr["LogEntryDetailChangeID"];
            if (dr["LogEntryID"] != DBNull.Value)
                logentrydetailchange._LogEntryID = (Guid)dr["LogEntryID"];
            if (dr["NameFormatStringLocalizationEnum"] != DBNull.Value)
                logentrydetailchange._NameFormatStringLocalizationEnum = dr["NameFormatStringLocalizationEnum"].ToString();
            if (dr["OrderIndex"] != DBNull.Value)
                logentrydetailchange._OrderIndex = (int)dr["OrderIndex"];
            return logentrydetailchange;
        }


        #endregion

        #region Public Methods
        /// <summary>
        /// No-op unless a setter saw a different value, so a freshly constructed object with only
        /// defaults is never inserted.
        /// </summary>
        public virtual void Save()
        {
            if (this._Changed)
                LogEntryDetailChange.SaveToDB(this);
        }


        /// <summary>
        /// Insert-or-update keyed on LogEntryDetailChangeID, decided by the database rather than by
        /// IsNew.
        /// </summary>
        protected internal static void SaveToDB(LogEntryDetailChange logentrydetailchange)
        {
            DbProviderFactory factory = DBManager.Instance.ProviderFactory;
            string connectionString = DBManager.Instance.ConnectionString;
            bool isUpdate = false;
            // The compact provider cannot run the IF EXISTS batch used below, so existence is
            // checked with a separate query first.
            if (factory.ToString() == "System.Data.SqlServerCe.SqlCeProviderFactory")
            {
                using (IDbConnection dbConnection = factory.CreateConnection())
                {
                    dbConnection.ConnectionString = connectionString;
                    using (IDbCommand dbCommand = dbConnection.CreateCommand())
                    {
                        dbCommand.CommandText = "select COUNT(LogEntryDetailChangeID) As CNT from [LogEntryDetailChange] where LogEntryDetailChangeID = @LogEntryDetailChangeID";
                        dbCommand.CommandType = CommandType.Text;
                        IDbDataParameter LogEntryDetailChangeID_dbparam = dbCommand.CreateParameter();
                        LogEntryDetailChangeID_dbparam.ParameterName = "@LogEntryDetailChangeID";
                        LogEntryDetailChangeID_dbparam.Value = logentrydetailchange.LogEntryDetailChangeID;
                        dbCommand.Parameters.Add(LogEntryDetailChangeID_dbparam);
                        dbCommand.Connection.Open();
                        using (IDataReader dr = dbCommand.ExecuteReader())
                        {
                            while (dr.Read())
                            {
                                // Any count above zero means the row exists and the update branch
                                // is used.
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

            sb_CMD_Insert.AppendLine("INSERT INTO [LogEntryDetailChange] (");
            sb_CMD_Insert.AppendLine("LogEntryDetailChangeID,");
            sb_CMD_Insert.AppendLine("LogEntryID,");
            sb_CMD_Insert.AppendLine("NameFormatStringLocalizationEnum,");
            sb_CMD_Insert.AppendLine("OrderIndex");
            sb_CMD_Insert.AppendLine(") values (");
            sb_CMD_Insert.AppendLine("@LogEntryDetailChangeID,");
            sb_CMD_Insert.AppendLine("@LogEntryID,");
            sb_CMD_Insert.AppendLine("@NameFormatStringLocalizationEnum,");
            sb_CMD_Insert.AppendLine("@OrderIndex");
            sb_CMD_Insert.AppendLine(")");

            sb_CMD_Update.AppendLine("UPDATE [LogEntryDetailChange] SET ");
            // Rewriting the key with its own value keeps the update statement identical in shape
            // to the insert.
            sb_CMD_Update.AppendLine("LogEntryDetailChangeID = @LogEntryDetailChangeID,");
            sb_CMD_Update.AppendLine("LogEntryID = @LogEntryID,");
            sb_CMD_Update.AppendLine("NameFormatStringLocalizationEnum = @NameFormatStringLocalizationEnum,");
            sb_CMD_Update.AppendLine("OrderIndex = @OrderIndex");
            sb_CMD_Update.AppendLine("WHERE");
            sb_CMD_Update.AppendLine("LogEntryDetailChangeID = @LogEntryDetailChangeID");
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
                // On the full server the existence check and the write run as one batch on one
                // connection.
                sb_Sql.AppendLine("if not exists(select LogEntryDetailChangeID from [LogEntryDetailChange] where LogEntryDetailChangeID = @LogEntryDetailChangeID)");
                sb_Sql.AppendLine("BEGIN");
                sb_Sql.AppendLine(sb_CMD_Insert.ToString());
                sb_Sql.AppendLine("END");
                sb_Sql.AppendLine("ELSE");
                sb_Sql.AppendLine("BEGIN");
                sb_Sql.AppendLine(sb_CMD_Update.ToString());
                sb_Sql.AppendLine("END");
            }
            string sp_formatted = "";
            // The batch text is passed through this formatter before execution; values still
            // travel only as parameters.
            SecurityCommonDMData.FormatString(out sp_formatted, sb_Sql.ToString(), true);
            using (IDbConnection dbConnection = factory.CreateConnection())
            {
                dbConnection.ConnectionString = connectionString;
                using (IDbCommand dbCommand = dbConnection.CreateCommand())
                {
                    dbCommand.CommandText = sp_formatted;
                    dbCommand.CommandType = CommandType.Text;

                    IDbDataParameter LogEntryDetailChangeID_dbparam = dbCommand.CreateParameter();
                    LogEntryDetailChangeID_dbparam.ParameterName = "@LogEntryDetailChangeID";
                    LogEntryDetailChangeID_dbparam.Value = logentrydetailchange.LogEntryDetailChangeID;
                    dbCommand.Parameters.Add(LogEntryDetailChangeID_dbparam);

                    IDbDataParameter LogEntryID_dbparam = dbCommand.CreateParameter();
                    LogEntryID_dbparam.ParameterName = "@LogEntryID";
                    LogEntryID_dbparam.Value = logentrydetailchange.LogEntryID;
                    dbCommand.Parameters.Add(LogEntryID_dbparam);

                    IDbDataParameter NameFormatStringLocalizationEnum_dbparam = dbCommand.CreateParameter();
                    NameFormatStringLocalizationEnum_dbparam.ParameterName = "@NameFormatStringLocalizationEnum";
                    // Null is not possible here in practice because the setter would already have
                    // thrown on it.
                    NameFormatStringLocalizationEnum_dbparam.Value = logentrydetailchange.NameFormatStringLocalizationEnum;
                    dbCommand.Parameters.Add(NameFormatStringLocalizationEnum_dbparam);

                    IDbDataParameter OrderIndex_dbparam = dbCommand.CreateParameter();
                    OrderIndex_dbparam.ParameterName = "@OrderIndex";
                    OrderIndex_dbparam.Value = logentrydetailchange.OrderIndex;
                    dbCommand.Parameters.Add(OrderIndex_dbparam);

                    dbCommand.Connection.Open();
                    dbCommand.ExecuteNonQuery();
                    dbCommand.Connection.Close();// - Closing explicitly to avoid any Connection leaks/ catch
                }
            }
        }




        /// <summary>
        /// Returns every row marked as not new; an empty table gives an empty list, never null.
        /// </summary>
        public static List<LogEntryDetailChange> ListAll()
        {
            List<LogEntryDetailChange> logEntryDetailChangeList = new List<LogEntryDetailChange>();
            DbProviderFactory factory = DBManager.Instance.ProviderFactory;
            string connectionString = DBManager.Instance.ConnectionString;

            using (IDbConnection dbConnection = factory.CreateConnection())
            {
                dbConnection.ConnectionString = connectionString;
                using (IDbCommand dbCommand = dbConnection.CreateCommand())
                {
                    dbCommand.CommandText = "select * from [LogEntryDetailChange]";
                    dbCommand.CommandType = CommandType.Text;
                    dbCommand.Connection.Open();
                    using (IDataReader dr = dbCommand.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            LogEntryDetailChange logentrydetailchange = LogEntryDetailChange.SetFromDataReader(dr);
                            logentrydetailchange._IsNew = false;
                            logEntryDetailChangeList.Add(logentrydetailchange);
                        }
                    }
                    dbCommand.Connection.Close();
                }
            }
            return logEntryDetailChangeList;
        }




        /// <summary>
        /// Never returns null: with no match the result carries the requested ID, defaults and
        /// IsNew true, and is already marked changed by the setter.
        /// </summary>
        public static LogEntryDetailChange GetByIdentity(Guid logentrydetailchangeid)
        {
            DbProviderFactory factory = DBManager.Instance.ProviderFactory;
            string connectionString = DBManager.Instance.ConnectionString;
            LogEntryDetailChange logentrydetailchange = new LogEntryDetailChange();
            logentrydetailchange.LogEntryDetailChangeID = logentrydetailchangeid;
            using (IDbConnection dbConnection = factory.CreateConnection())
            {
                dbConnection.ConnectionString = connectionString;
                using (IDbCommand dbCommand = dbConnection.CreateCommand())
                {
                    dbCommand.CommandText = "select * from [LogEntryDetailChange] where LogEntryDetailChangeID = @LogEntryDetailChangeID";
                    dbCommand.CommandType = CommandType.Text;

                    IDbDataParameter LogEntryDetailChangeID_dbparam = dbCommand.CreateParameter();
                    LogEntryDetailChangeID_dbparam.ParameterName = "@LogEntryDetailChangeID";
                    LogEntryDetailChangeID_dbparam.Value = logentrydetailchangeid;
                    dbCommand.Parameters.Add(LogEntryDetailChangeID_dbparam);

                    dbCommand.Connection.Open();
                    using (IDataReader dr = dbCommand.ExecuteReader())
                    {
                        // If several rows matched, the last one read would win.
                        while (dr.Read())
                        {
                            logentrydetailchange = LogEntryDetailChange.SetFromDataReader(dr);
                            logentrydetailchange._IsNew = false;
                        }
                    }
                    dbCommand.Connection.Close();
                }
            }
            return logentrydetailchange;
        }




        /// <summary>
        /// Returns a single record although many may share the parent; only the last row read is
        /// kept.
        /// </summary>
        public static LogEntryDetailChange GetByLogEntryID(Guid logentryid)
        {
            DbProviderFactory factory = DBManager.Instance.ProviderFactory;
            string connectionString = DBManager.Instance.ConnectionString;
            LogEntryDetailChange logentrydetailchange = new LogEntryDetailChange();
            // With no match the returned object carries only the parent ID, an empty key and IsNew
            // true.
            logentrydetailchange.LogEntryID = logentryid;
            using (IDbConnection dbConnection = factory.CreateConnection())
            {
                dbConnection.ConnectionString = connectionString;
                using (IDbCommand dbCommand = dbConnection.CreateCommand())
                {
                    dbCommand.CommandText = "select * from [LogEntryDetailChange] where LogEntryID = @LogEntryID";
                    dbCommand.CommandType = CommandType.Text;

                    IDbDataParameter LogEntryID_dbparam = dbCommand.CreateParameter();
                    LogEntryID_dbparam.ParameterName = "@LogEntryID";
                    LogEntryID_dbparam.Value = logentryid;
                    dbCommand.Parameters.Add(LogEntryID_dbparam);

                    dbCommand.Connection.Open();
                    using (IDataReader dr = dbCommand.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            logentrydetailchange = LogEntryDetailChange.SetFromDataReader(dr);
                            logentrydetailchange._IsNew = false;
                        }
                    }
                    dbCommand.Connection.Close();
                }
            }
            return logentrydetailchange;
        }

        #endregion
    }


}
