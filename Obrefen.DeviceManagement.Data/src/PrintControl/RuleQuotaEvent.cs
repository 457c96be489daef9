using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;
using System.Text;

namespace Obrefen.DeviceManagement.Data.PrintControl
{
    #region RuleQuotaEvent

    /// <summary>
    /// There are no comments for DataRuleQuotaEvent in the schema.
    /// </summary>
    [Serializable]
    [DataContract(Name = "_DataRuleQuotaEvent")]
    public class RuleQuotaEvent : IRuleQuotaEvent
    {
        #region Declarations

        /// <summary>
        /// Not read by Save(), which checks the table itself to decide between insert and update.
        /// </summary>
        protected bool _IsNew = true;
        /// <summary>
        /// Set only by the property setters, so loaded and constructed objects are not written by
        /// Save() until a property takes a different value.
        /// </summary>
        protected bool _Changed = false;

        /// <summary>
        /// There are no comments for PrintControlRuleID in the schema.
        /// </summary>
        protected int _PrintControlRuleID = -1;
        /// <summary>
        /// There are no comments for RuleQuotaEventID in the schema.
        /// </summary>
        protected int _RuleQuotaEventID = -1;
        /// <summary>
        /// There are no comments for ExceedQuotaPrecentage in the schema.
        /// </summary>
        protected int _ExceedQuotaPrecentage = -1;
        /// <summary>
        /// There are no comments for RemainingQuotaPrecentage in the schema.
        /// </summary>
        protected int _RemainingQuotaPrecentage = -1;
        /// <summary>
        /// There are no comments for QuotaRuleEventType in the schema.
        /// </summary>
        protected int _QuotaRuleEventType = -1;
        /// <summary>
        /// There are no comments for RuleQuotaEnabled in the schema.
        /// </summary>
        protected bool _RuleQuotaEnabled;
        #endregion
        #region Constructors

        /// <summary>
        /// There are no comments for DataRuleQuotaEvent in the schema.
        /// </summary>
        public RuleQuotaEvent()
        {
        }
        /// <summary>
        /// There are no comments for DataRuleQuotaEvent in the schema.
        /// </summary>
        public RuleQuotaEvent(int printcontrolruleid, int quotaruleeventtype)
        {
            // Both key parts are written straight to the fields before loading, so the object
            // starts unchanged.
            this._PrintControlRuleID = printcontrolruleid;
            this._QuotaRuleEventType = quotaruleeventtype;
            LoadFromDB();
        }

        #endregion
        #region Public Properties
        /// <summary>
        /// Whether or not this is a new Data, and should be inserted upon Save().
        /// </summary>
        [DataMember]
        public virtual bool IsNew
        {
            get { return this._IsNew; }
            set { this._IsNew = value; }
        }

        /// <summary>
        /// There are no comments for PrintControlRuleID in the schema.
        /// </summary>
        [DataMember]
        public virtual int PrintControlRuleID
        {
            get { return _PrintControlRuleID; }
            set
            {
                // Once set, the flag stays set, even if the value is later changed back.
                _Changed = _Changed || value.Equals(_PrintControlRuleID) == false;

                _PrintControlRuleID = value;
            }
        }
        /// <summary>
        /// There are no comments for RuleQuotaEventID in the schema.
        /// </summary>
        [DataMember]
        public virtual int RuleQuotaEventID
        {
            get { return _RuleQuotaEventID; }
            set
            {
                _Changed = _Changed || value.Equals(_RuleQuotaEventID) == false;

                _RuleQuotaEventID = value;
            }
        }
        /// <summary>
        /// There are no comments for ExceedQuotaPrecentage in the schema.
        /// </summary>
        [DataMember]
        public virtual int ExceedQuotaPrecentage
        {
            get { return _ExceedQuotaPrecentage; }
            set
            {
                _Changed = _Changed || value.Equals(_ExceedQuotaPrecentage) == false;

                _ExceedQuotaPrecentage = value;
            }
        }
        /// <summary>
        /// There are no comments for RemainingQuotaPrecentage in the schema.
        /// </summary>
        [DataMember]
        public virtual int RemainingQuotaPrecentage
        {
            get { return _RemainingQuotaPrecentage; }
            set
            {
                _Changed = _Changed || value.Equals(_RemainingQuotaPrecentage) == false;

                _RemainingQuotaPrecentage = value;
            }
        }
        /// <summary>
        /// There are no comments for QuotaRuleEventType in the schema.
        /// </summary>
        [DataMember]
        public virtual int QuotaRuleEventType
        {
            get { return _QuotaRuleEventType; }
            set
            {
                _Changed = _Changed || value.Equals(_QuotaRuleEventType) == false;

                _QuotaRuleEventType = value;
            }
        }
        /// <summary>
        /// There are no comments for RuleQuotaEnabled in the schema.
        /// </summary>
        [DataMember]
        public virtual bool RuleQuotaEnabled
        {
            get { return _RuleQuotaEnabled; }
            set
            {
                _Changed = _Changed || value.Equals(_RuleQuotaEnabled) == false;

                _RuleQuotaEnabled = value;
            }
        }
        #endregion
        #region Data Methods
        /// <summary>
        /// Loads Data's properties from the database.
        /// </summary>
        protected virtual void LoadFromDB()
        {
            // Both parts of the key are needed, because a rule can have several rows that differ
            // only by event type. If no row is found, IsNew stays true and the other values keep
            // their -1 or false defaults.
            RuleQuotaEvent temp = RuleQuotaEvent.GetByIdentities(_PrintControlRuleID, _QuotaRuleEventType);

            _IsNew = temp.IsNew;
            _PrintControlRuleID = temp.PrintControlRuleID;
            _RuleQuotaEventID = temp.RuleQuotaEventID;
            _ExceedQuotaPrecentage = temp.ExceedQuotaPrecentage;
            _RemainingQuotaPrecentage = temp.RemainingQuotaPrecentage;
            _QuotaRuleEventType = temp.QuotaRuleEventType;
            _RuleQuotaEnabled = temp.RuleQuotaEnabled;
        }
        /// <summary>
        /// Populates Data's properties from an IDataReader.
        /// </summary>
        /// <param name="dr">IDataReader Data Row</param>
        protected internal static RuleQuotaEvent SetFromDataReader(IDataReader dr)
        {
            RuleQuotaEvent ruleQuotaEvent = new RuleQuotaEvent();

            // A NULL column keeps the field default, -1 for the integers and false for
            // RuleQuotaEnabled. Fields are assigned directly so that _Changed stays false.
            if (dr["PrintControlRuleID"] != DBNull.Value)
                ruleQuotaEvent._PrintControlRuleID = (Int32)dr["PrintControlRuleID"];
            if (dr["RuleQuotaEventID"] != DBNull.Value)
                ruleQuotaEvent._RuleQuotaEventID = (Int32)dr["RuleQuotaEventID"];
            if (dr["ExceedQuotaPrecentage"] != DBNull.Value)
                ruleQuotaEvent._ExceedQuotaPrecentage = (Int32)dr["ExceedQuotaPrecentage"];
            if (dr["RemainingQuotaPrecentage"] != DBNull.Value)
                ruleQuotaEvent._RemainingQuotaPrecentage = (Int32)dr["RemainingQuotaPrecentage"];
            if (dr["QuotaRuleEventType"] != DBNull.Value)
                ruleQuotaEvent._QuotaRuleEventType = (Int32)dr["QuotaRuleEventType"];
            if (dr["RuleQuotaEnabled"] != DBNull.Value)
                ruleQuotaEvent._RuleQuotaEnabled = (Boolean)dr["RuleQuotaEnabled"];

            return ruleQuotaEvent;
        }
        /// <summary>
        /// Saves the Data to the database.
        /// </summary>
        public virtual void Save()
        {
            // Nothing is written unless a setter received a different value since the object was
            // created.
            if (_Changed == true)
            {
                SaveToDB(this);
            }
        }

        /// <summary>
        /// Upserts one row keyed by the pair PrintControlRuleID and QuotaRuleEventType. One rule
        /// can therefore hold one row per event type.
        /// </summary>
        protected internal static void SaveToDB(RuleQuotaEvent rulequotaevent)
        {
            DbProviderFactory provider = Data.DBManager.Instance.ProviderFactory;
            string connection = Data.DBManager.Instance.ConnectionString;

            bool IsRecordInserted = false;

            // The compact edition cannot run the IF/BEGIN/END batch, so existence is counted first
            // on its own connection. The match is on the provider's full type name.
            if (provider.ToString() == "System.Data.SqlServerCe.SqlCeProviderFactory")
            {
                // For SQL CE
                using (IDbConnection checkRecordConnection = provider.CreateConnection())
                {
                    checkRecordConnection.ConnectionString = connection;
                    using (IDbCommand checkRecordTotalRules = checkRecordConnection.CreateCommand())
                    {
                        // The count must use the same two-column key as the update's WHERE clause.
                        // Otherwise an existing row could be missed and inserted again.
                        checkRecordTotalRules.CommandText = "select COUNT(PrintControlRuleID) As CNT from [PrintControlRuleQuotaEvent] where PrintControlRuleID = @PrintControlRuleID and QuotaRuleEventType = @QuotaRuleEventType";
                        checkRecordTotalRules.CommandType = CommandType.Text;

                        IDbDataParameter prmPrintControlRuleID_1 = checkRecordTotalRules.CreateParameter();
                        prmPrintControlRuleID_1.ParameterName = "@PrintControlRuleID";
                        prmPrintControlRuleID_1.Value = rulequotaevent.PrintControlRuleID;
                        checkRecordTotalRules.Parameters.Add(prmPrintControlRuleID_1);

                        IDbDataParameter prmQuotaRuleEventType_1 = checkRecordTotalRules.CreateParameter();
                        prmQuotaRuleEventType_1.ParameterName = "@QuotaRuleEventType";
                        prmQuotaRuleEventType_1.Value = rulequotaevent.QuotaRuleEventType;
                        checkRecordTotalRules.Parameters.Add(prmQuotaRuleEventType_1);

                        checkRecordTotalRules.Connection.Open();
                        using (IDataReader dataReader = checkRecordTotalRules.ExecuteReader())
                        {
                            while (dataReader.Read())
                            {
                                // A count above zero selects the update. Zero selects the insert.
                                if (Convert.ToInt32(dataReader["CNT"]) > 0)
                                {
                                    IsRecordInserted = true;
                                }
                            }

                            checkRecordTotalRules.Connection.Close();
                        }
                    }
                }
            }
            // Insert Query
            StringBuilder insertCommand = new StringBuilder();
            insertCommand.AppendLine("INSERT INTO [PrintControlRuleQuotaEvent] (");
            insertCommand.AppendLine("PrintControlRuleID,");
            insertCommand.AppendLine("RuleQuotaEventID,");
            insertCommand.AppendLine("ExceedQuotaPrecentage,");
            insertCommand.AppendLine("RemainingQuotaPrecentage,");
            insertCommand.AppendLine("QuotaRuleEventType,");
            insertCommand.AppendLine("RuleQuotaEnabled");
            insertCommand.AppendLine(") values (");
            insertCommand.AppendLine("@PrintControlRuleID,");
            insertCommand.AppendLine("@RuleQuotaEventID,");
            insertCommand.AppendLine("@ExceedQuotaPrecentage,");
            insertCommand.AppendLine("@RemainingQuotaPrecentage,");
            insertCommand.AppendLine("@QuotaRuleEventType,");
            insertCommand.AppendLine("@RuleQuotaEnabled");
            insertCommand.AppendLine(")");

            // Update Query
            StringBuilder updateCommand = new StringBuilder();
            updateCommand.AppendLine("UPDATE [PrintControlRuleQuotaEvent] SET ");
            updateCommand.AppendLine("PrintControlRuleID = @PrintControlRuleID,");
            updateCommand.AppendLine("RuleQuotaEventID = @RuleQuotaEventID,");
            updateCommand.AppendLine("ExceedQuotaPrecentage = @ExceedQuotaPrecentage,");
            updateCommand.AppendLine("RemainingQuotaPrecentage = @RemainingQuotaPrecentage,");
            updateCommand.AppendLine("QuotaRuleEventType = @QuotaRuleEventType,");
            updateCommand.AppendLine("RuleQuotaEnabled = @RuleQuotaEnabled");
            updateCommand.AppendLine("WHERE");
            // Both key columns are matched here and also set to the same values, so the key of the
            // row is left unchanged.
            updateCommand.AppendLine("PrintControlRuleID = @PrintControlRuleID and ");
            updateCommand.AppendLine("QuotaRuleEventType = @QuotaRuleEventType");

            StringBuilder query = new StringBuilder();
            if (provider.ToString() == "System.Data.SqlServerCe.SqlCeProviderFactory")
            {
                if (IsRecordInserted)
                {
                    query.AppendLine(updateCommand.ToString());
                }
                else
                {
                    query.AppendLine(insertCommand.ToString());
                }
            }
            else
            {
                // On full SQL Server, the existence test and the write run together in one batch,
                // using the same two-column key.
                query.AppendLine("if not exists(select PrintControlRuleID from [PrintControlRuleQuotaEvent] where PrintControlRuleID = @PrintControlRuleID and QuotaRuleEventType = @QuotaRuleEventType)");
                query.AppendLine("BEGIN");
                query.AppendLine(insertCommand.ToString());
                query.AppendLine("END");
                query.AppendLine("ELSE");
                query.AppendLine("BEGIN");
                query.AppendLine(updateCommand.ToString());
                query.AppendLine("END");
            }

            string tpmQuery = "";
            // The command text is taken from FormatString's out value rather than straight from
            // the builder.
            Data.SecurityCommonDMData.FormatString(out tpmQuery, query.ToString(), true);
            using (IDbConnection connection_1 = provider.CreateConnection())
            {
                connection_1.ConnectionString = connection;
                using (IDbCommand cmd_1 = connection_1.CreateCommand())
                {

                    cmd_1.CommandText = tpmQuery;
                    cmd_1.CommandType = CommandType.Text;

                    // All six parameters are bound whichever statement was built. The names must
                    // match the ones used in the insert, the update and the existence test.
                    IDbDataParameter prmPrintControlRuleID = cmd_1.CreateParameter();
                    prmPrintControlRuleID.ParameterName = "@PrintControlRuleID";
                    prmPrintControlRuleID.Value = rulequotaevent.PrintControlRuleID;
                    cmd_1.Parameters.Add(prmPrintControlRuleID);

                    IDbDataParameter prmRuleQuotaEventID = cmd_1.CreateParameter();
                    prmRuleQuotaEventID.ParameterName = "@RuleQuotaEventID";
                    prmRuleQuotaEventID.Value = rulequotaevent.RuleQuotaEventID;
                    cmd_1.Parameters.Add(prmRuleQuotaEventID);

                    IDbDataParameter prmExceedQuotaPrecentage = cmd_1.CreateParameter();
                    prmExceedQuotaPrecentage.ParameterName = "@ExceedQuotaPrecentage";
                    prmExceedQuotaPrecentage.Value = rulequotaevent.ExceedQuotaPrecentage;
                    cmd_1.Parameters.Add(prmExceedQuotaPrecentage);

                    IDbDataParameter prmRemainingQuotaPrecentage = cmd_1.CreateParameter();
                    prmRemainingQuotaPrecentage.ParameterName = "@RemainingQuotaPrecentage";
                    prmRemainingQuotaPrecentage.Value = rulequotaevent.RemainingQuotaPrecentage;
                    cmd_1.Parameters.Add(prmRemainingQuotaPrecentage);

                    IDbDataParameter prmQuotaRuleEventType = cmd_1.CreateParameter();
                    prmQuotaRuleEventType.ParameterName = "@QuotaRuleEventType";
                    prmQuotaRuleEventType.Value = rulequotaevent.QuotaRuleEventType;
                    cmd_1.Parameters.Add(prmQuotaRuleEventType);

                    IDbDataParameter prmRuleQuotaEnabled = cmd_1.CreateParameter();
                    prmRuleQuotaEnabled.ParameterName = "@RuleQuotaEnabled";
                    prmRuleQuotaEnabled.Value = rulequotaevent.RuleQuotaEnabled;
                    cmd_1.Parameters.Add(prmRuleQuotaEnabled);

                    cmd_1.Connection.Open();
                    cmd_1.ExecuteNonQuery();
                    cmd_1.Connection.Close();
                }
            }
        }

        /// <summary>
        /// Loads and returns a List of RuleQuotaEvent from the database.
        /// </summary>
        /// <param name="printcontrolruleid">Foreign Key</param>
        /// <returns>A list of RuleQuotaEvent.</returns>
        public static List<RuleQuotaEvent> GetListByPrintControlRuleID(int printcontrolruleid)
        {
            List<RuleQuotaEvent> temp = new List<RuleQuotaEvent>();

            DbProviderFactory provider = Data.DBManager.Instance.ProviderFactory;
            string connection = Data.DBManager.Instance.ConnectionString;

            using (IDbConnection conn = provider.CreateConnection())
            {
                conn.ConnectionString = connection;
                using (IDbCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = @"select * from [PrintControlRuleQuotaEvent] where PrintControlRuleID = @PrintControlRuleID";
                    IDbDataParameter prmPrintControlRuleID = cmd.CreateParameter();
                    prmPrintControlRuleID.ParameterName = "@PrintControlRuleID";
                    prmPrintControlRuleID.Value = printcontrolruleid;
                    cmd.Parameters.Add(prmPrintControlRuleID);

                    cmd.CommandType = CommandType.Text;

                    cmd.Connection.Open();
                    using (IDataReader dr = cmd.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            // This returns every event-type row for the rule, each marked as not
                            // new.
                            RuleQuotaEvent rulequotaevent = SetFromDataReader(dr);
                            rulequotaevent._IsNew = false;
                            temp.Add(rulequotaevent);
                        }
                    }
                    cmd.Connection.Close();
                }
            }
            return temp;
        }
        /// <summary>
        /// Loads and returns an instance of RuleQuotaEvent from the database using its Primary Key(s).
        /// </summary>
        /// <param name="printcontrolruleid">Primary Key</param>
        /// <param name="quotaruleeventtype">Primary Key</param>
        /// <returns>An instance of RuleQuotaEvent.</returns>
        public static RuleQuotaEvent GetByIdentities(int printcontrolruleid, int quotaruleeventtype)
        {
            DbProviderFactory provider = Data.DBManager.Instance.ProviderFactory;
            string connection = Data.DBManager.Instance.ConnectionString;

            RuleQuotaEvent temp = new RuleQuotaEvent();
            // These setters mark the placeholder as changed. It is returned only when no row
            // matches, and in that case a later Save() will write it.
            temp.PrintControlRuleID = printcontrolruleid;
            temp.QuotaRuleEventType = quotaruleeventtype;

            using (IDbConnection conn = provider.CreateConnection())
            {
                conn.ConnectionString = connection;
                using (IDbCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = @"select * from [PrintControlRuleQuotaEvent] where PrintControlRuleID= @PrintControlRuleID AND QuotaRuleEventType= @QuotaRuleEventType";
                    cmd.CommandType = CommandType.Text;

                    IDbDataParameter prmPrintControlRuleID = cmd.CreateParameter();
                    prmPrintControlRuleID.ParameterName = "@PrintControlRuleID";
                    prmPrintControlRuleID.Value = printcontrolruleid;
                    cmd.Parameters.Add(prmPrintControlRuleID);

                    IDbDataParameter prmQuotaRuleEventType = cmd.CreateParameter();
                    prmQuotaRuleEventType.ParameterName = "@QuotaRuleEventType";
                    prmQuotaRuleEventType.Value = quotaruleeventtype;
                    cmd.Parameters.Add(prmQuotaRuleEventType);

                    cmd.Connection.Open();
                    using (IDataReader dr = cmd.ExecuteReader())
                    {
                        // If several rows match, the last one read is kept.
                        while (dr.Read())
                        {
                            temp = SetFromDataReader(dr);
                            temp._IsNew = false;
                        }
                    }
                    cmd.Connection.Close();
                }
            }
            return temp;
        }
        #endregion
    } // End of Data Class

    #endregion
}
