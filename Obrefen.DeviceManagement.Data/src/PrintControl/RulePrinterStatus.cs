using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;
using System.Text;

namespace Obrefen.DeviceManagement.Data.PrintControl
{
    #region RulePrinterStatus

    /// <summary>
    /// There are no comments for DataRulePrinterStatus in the schema.
    /// </summary>
    [Serializable]
    [DataContract(Name = "_DataRulePrinterStatus")]
    public class RulePrinterStatus : IRulePrinterStatus
    {
        #region Declarations

        /// <summary>
        /// Set only by the property setters, so objects built from a reader or by LoadFromDB start
        /// unchanged, and Save() does nothing until a property is assigned a different value.
        /// </summary>
        protected bool _IsNew = true;
        protected bool _Changed = false;

        /// <summary>
        /// There are no comments for PrintControlRuleID in the schema.
        /// </summary>
        protected int _PrintControlRuleID = -1;
        /// <summary>
        /// There are no comments for PrinterStatus in the schema.
        /// </summary>
        protected bool _PrinterStatus;
        /// <summary>
        /// There are no comments for PrinterStatusOffline in the schema.
        /// </summary>
        protected bool _PrinterStatusOffline;
        /// <summary>
        /// There are no comments for PrinterStatusNotReady in the schema.
        /// </summary>
        protected bool _PrinterStatusNotReady;
        /// <summary>
        /// There are no comments for PrinterStatusLowOnResources in the schema.
        /// </summary>
        protected bool _PrinterStatusLowOnResources;
        #endregion
        #region Constructors

        /// <summary>
        /// There are no comments for DataRulePrinterStatus in the schema.
        /// </summary>
        public RulePrinterStatus()
        {
        }
        /// <summary>
        /// There are no comments for DataRulePrinterStatus in the schema.
        /// </summary>
        public RulePrinterStatus(int printcontrolruleid)
        {
            // The id is written straight to the field, so loading does not mark the object as
            // changed.
            this._PrintControlRuleID = printcontrolruleid;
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
                // Once set, the flag stays set, even if the value is later changed back. Assigning
                // an equal value leaves it as it was.
                _Changed = _Changed || value.Equals(_PrintControlRuleID) == false;

                _PrintControlRuleID = value;
            }
        }
        /// <summary>
        /// There are no comments for PrinterStatus in the schema.
        /// </summary>
        [DataMember]
        public virtual bool PrinterStatus
        {
            get { return _PrinterStatus; }
            set
            {
                _Changed = _Changed || value.Equals(_PrinterStatus) == false;

                _PrinterStatus = value;
            }
        }
        /// <summary>
        /// There are no comments for PrinterStatusOffline in the schema.
        /// </summary>
        [DataMember]
        public virtual bool PrinterStatusOffline
        {
            get { return _PrinterStatusOffline; }
            set
            {
                _Changed = _Changed || value.Equals(_PrinterStatusOffline) == false;

                _PrinterStatusOffline = value;
            }
        }
        /// <summary>
        /// There are no comments for PrinterStatusNotReady in the schema.
        /// </summary>
        [DataMember]
        public virtual bool PrinterStatusNotReady
        {
            get { return _PrinterStatusNotReady; }
            set
            {
                _Changed = _Changed || value.Equals(_PrinterStatusNotReady) == false;

                _PrinterStatusNotReady = value;
            }
        }
        /// <summary>
        /// There are no comments for PrinterStatusLowOnResources in the schema.
        /// </summary>
        [DataMember]
        public virtual bool PrinterStatusLowOnResources
        {
            get { return _PrinterStatusLowOnResources; }
            set
            {
                _Changed = _Changed || value.Equals(_PrinterStatusLowOnResources) == false;

                _PrinterStatusLowOnResources = value;
            }
        }
        #endregion
        #region Data Methods
        /// <summary>
        /// Loads Data's properties from the database.
        /// </summary>
        protected virtual void LoadFromDB()
        {
            // When no row exists, GetByIdentity returns a new object that still has IsNew true and
            // all flags false. That is copied in here, and _Changed is never copied, so it keeps
            // its current value.
            RulePrinterStatus temp = RulePrinterStatus.GetByIdentity(_PrintControlRuleID);

            _IsNew = temp.IsNew;
            _PrintControlRuleID = temp.PrintControlRuleID;
            _PrinterStatus = temp.PrinterStatus;
            _PrinterStatusOffline = temp.PrinterStatusOffline;
            _PrinterStatusNotReady = temp.PrinterStatusNotReady;
            _PrinterStatusLowOnResources = temp.PrinterStatusLowOnResources;
        }
        /// <summary>
        /// Populates Data's properties from an IDataReader.
        /// </summary>
        /// <param name="dr">IDataReader Data Row</param>
        protected internal static RulePrinterStatus SetFromDataReader(IDataReader dr)
        {
            RulePrinterStatus rulePrinterStatus = new RulePrinterStatus();

            // A NULL column keeps the field default, -1 for the id and false for each flag. Fields
            // are written directly so that _Changed stays false.
            if (dr["PrintControlRuleID"] != DBNull.Value)
                rulePrinterStatus._PrintControlRuleID = (Int32)dr["PrintControlRuleID"];
            if (dr["PrinterStatus"] != DBNull.Value)
                rulePrinterStatus._PrinterStatus = (Boolean)dr["PrinterStatus"];
            if (dr["PrinterStatusOffline"] != DBNull.Value)
                rulePrinterStatus._PrinterStatusOffline = (Boolean)dr["PrinterStatusOffline"];
            if (dr["PrinterStatusNotReady"] != DBNull.Value)
                rulePrinterStatus._PrinterStatusNotReady = (Boolean)dr["PrinterStatusNotReady"];
            if (dr["PrinterStatusLowOnResources"] != DBNull.Value)
                rulePrinterStatus._PrinterStatusLowOnResources = (Boolean)dr["PrinterStatusLowOnResources"];

            return rulePrinterStatus;
        }
        /// <summary>
        /// Saves the Data to the database.
        /// </summary>
        public virtual void Save()
        {
            // Only values changed through the setters reach the database. A freshly loaded or
            // constructed object is not written.
            if (_Changed == true)
            {
                SaveToDB(this);
            }
        }

        /// <summary>
        /// Writes one row keyed by PrintControlRuleID, inserting it if none exists and otherwise
        /// updating it. The choice comes from the database, never from IsNew.
        /// </summary>
        protected internal static void SaveToDB(RulePrinterStatus ruleprinterstatus)
        {
            DbProviderFactory provider = Data.DBManager.Instance.ProviderFactory;
            string connection = Data.DBManager.Instance.ConnectionString;
            bool IsRecordInserted = false;

            // The compact edition cannot run the IF/BEGIN/END batch built below, so it first
            // counts the existing rows in a separate round trip and then sends one plain
            // statement. The provider is matched by its full type name, so any other provider
            // takes the batch path.
            if (provider.ToString() == "System.Data.SqlServerCe.SqlCeProviderFactory")
            {
                // For SQL CE
                using (IDbConnection checkRecordConnection = provider.CreateConnection())
                {
                    checkRecordConnection.ConnectionString = connection;
                    using (IDbCommand checkRecordTotalRules = checkRecordConnection.CreateCommand())
                    {
                        checkRecordTotalRules.CommandText = "select COUNT(PrintControlRuleID) As CNT from [PrintControlRulePrinterStatus] where PrintControlRuleID = @PrintControlRuleID";
                        checkRecordTotalRules.CommandType = CommandType.Text;

                        IDbDataParameter prmPrintControlRuleID_1 = checkRecordTotalRules.CreateParameter();
                        prmPrintControlRuleID_1.ParameterName = "@PrintControlRuleID";
                        prmPrintControlRuleID_1.Value = ruleprinterstatus.PrintControlRuleID;
                        checkRecordTotalRules.Parameters.Add(prmPrintControlRuleID_1);

                        checkRecordTotalRules.Connection.Open();
                        using (IDataReader dataReader = checkRecordTotalRules.ExecuteReader())
                        {
                            while (dataReader.Read())
                            {
                                // Any count above zero means a row already exists for this rule.
                                // The update is then used, and a second insert with the same key
                                // is avoided.
                                if (Convert.ToInt32(dataReader["CNT"]) > 0)
                                {
                                    IsRecordInserted = true;
                                }
                            }
                        }
                        checkRecordTotalRules.Connection.Close();
                    }
                }
            }
            // Insert Query
            StringBuilder insertCommand = new StringBuilder();
            insertCommand.AppendLine("INSERT INTO [PrintControlRulePrinterStatus] (");
            insertCommand.AppendLine("PrintControlRuleID,");
            insertCommand.AppendLine("PrinterStatus,");
            insertCommand.AppendLine("PrinterStatusOffline,");
            insertCommand.AppendLine("PrinterStatusNotReady,");
            insertCommand.AppendLine("PrinterStatusLowOnResources");
            insertCommand.AppendLine(") values (");
            insertCommand.AppendLine("@PrintControlRuleID,");
            insertCommand.AppendLine("@PrinterStatus,");
            insertCommand.AppendLine("@PrinterStatusOffline,");
            insertCommand.AppendLine("@PrinterStatusNotReady,");
            insertCommand.AppendLine("@PrinterStatusLowOnResources");
            insertCommand.AppendLine(")");

            // Update Query
            StringBuilder updateCommand = new StringBuilder();
            updateCommand.AppendLine("UPDATE [PrintControlRulePrinterStatus] SET ");
            // This sets the key column to the same value the WHERE clause matches on, so the key
            // never changes. All five parameters are bound below for either statement.
            updateCommand.AppendLine("PrintControlRuleID = @PrintControlRuleID,");
            updateCommand.AppendLine("PrinterStatus = @PrinterStatus,");
            updateCommand.AppendLine("PrinterStatusOffline = @PrinterStatusOffline,");
            updateCommand.AppendLine("PrinterStatusNotReady = @PrinterStatusNotReady,");
            updateCommand.AppendLine("PrinterStatusLowOnResources = @PrinterStatusLowOnResources");
            updateCommand.AppendLine("WHERE");
            updateCommand.AppendLine("PrintControlRuleID = @PrintControlRuleID");

            StringBuilder query = new StringBuilder();
            if (provider.ToString() == "System.Data.SqlServerCe.SqlCeProviderFactory")
            {
                // The choice rests on the count taken above on its own connection. A row added by
                // someone else in between is not seen here.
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
                // On full SQL Server, the existence check and the write run in one batch, so no
                // separate count is needed.
                query.AppendLine("if not exists(select PrintControlRuleID from [PrintControlRulePrinterStatus] where PrintControlRuleID = @PrintControlRuleID)");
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

                    // The same parameter names serve the existence test, the insert and the
                    // update. All five must always be added, whichever branch was built.
                    IDbDataParameter prmPrintControlRuleID = cmd_1.CreateParameter();
                    prmPrintControlRuleID.ParameterName = "@PrintControlRuleID";
                    prmPrintControlRuleID.Value = ruleprinterstatus.PrintControlRuleID;
                    cmd_1.Parameters.Add(prmPrintControlRuleID);

                    IDbDataParameter prmPrinterStatus = cmd_1.CreateParameter();
                    prmPrinterStatus.ParameterName = "@PrinterStatus";
                    prmPrinterStatus.Value = ruleprinterstatus.PrinterStatus;
                    cmd_1.Parameters.Add(prmPrinterStatus);

                    IDbDataParameter prmPrinterStatusOffline = cmd_1.CreateParameter();
                    prmPrinterStatusOffline.ParameterName = "@PrinterStatusOffline";
                    prmPrinterStatusOffline.Value = ruleprinterstatus.PrinterStatusOffline;
                    cmd_1.Parameters.Add(prmPrinterStatusOffline);

                    IDbDataParameter prmPrinterStatusNotReady = cmd_1.CreateParameter();
                    prmPrinterStatusNotReady.ParameterName = "@PrinterStatusNotReady";
                    prmPrinterStatusNotReady.Value = ruleprinterstatus.PrinterStatusNotReady;
                    cmd_1.Parameters.Add(prmPrinterStatusNotReady);

                    IDbDataParameter prmPrinterStatusLowOnResources = cmd_1.CreateParameter();
                    prmPrinterStatusLowOnResources.ParameterName = "@PrinterStatusLowOnResources";
                    prmPrinterStatusLowOnResources.Value = ruleprinterstatus.PrinterStatusLowOnResources;
                    cmd_1.Parameters.Add(prmPrinterStatusLowOnResources);

                    cmd_1.Connection.Open();
                    cmd_1.ExecuteNonQuery();
                    cmd_1.Connection.Close();
                }
            }
        }

        /// <summary>
        /// Loads and returns a List of RulePrinterStatus from the database.
        /// </summary>
        /// <param name="printcontrolruleid">Foreign Key</param>
        /// <returns>A list of RulePrinterStatus.</returns>
        public static List<RulePrinterStatus> GetListByPrintControlRuleID(int printcontrolruleid)
        {
            List<RulePrinterStatus> temp = new List<RulePrinterStatus>();

            DbProviderFactory provider = Data.DBManager.Instance.ProviderFactory;
            string connection = Data.DBManager.Instance.ConnectionString;

            using (IDbConnection conn = provider.CreateConnection())
            {
                conn.ConnectionString = connection;
                using (IDbCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = @"select * from [PrintControlRulePrinterStatus] where PrintControlRuleID = @PrintControlRuleID";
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
                            // Every row loaded from the table is marked as not new.
                            RulePrinterStatus ruleprinterstatus = SetFromDataReader(dr);
                            ruleprinterstatus._IsNew = false;
                            temp.Add(ruleprinterstatus);
                        }
                    }
                    cmd.Connection.Close();
                }
            }
            return temp;
        }
        /// <summary>
        /// Loads and returns an instance of RulePrinterStatus from the database using its Primary Key(s).
        /// </summary>
        /// <param name="printcontrolruleid">Primary Key</param>
        /// <returns>An instance of RulePrinterStatus.</returns>
        public static RulePrinterStatus GetByIdentity(int printcontrolruleid)
        {
            DbProviderFactory provider = Data.DBManager.Instance.ProviderFactory;
            string connection = Data.DBManager.Instance.ConnectionString;

            RulePrinterStatus temp = new RulePrinterStatus();
            // Setting this through the property marks the placeholder as changed. If a row is
            // found, the placeholder is replaced by an unchanged loaded object.
            temp.PrintControlRuleID = printcontrolruleid;

            using (IDbConnection conn = provider.CreateConnection())
            {
                conn.ConnectionString = connection;
                using (IDbCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = @"select * from [PrintControlRulePrinterStatus] where PrintControlRuleID= @PrintControlRuleID";
                    cmd.CommandType = CommandType.Text;

                    IDbDataParameter prmPrintControlRuleID = cmd.CreateParameter();
                    prmPrintControlRuleID.ParameterName = "@PrintControlRuleID";
                    prmPrintControlRuleID.Value = printcontrolruleid;
                    cmd.Parameters.Add(prmPrintControlRuleID);

                    cmd.Connection.Open();
                    using (IDataReader dr = cmd.ExecuteReader())
                    {
                        // If several rows share the key, the last one read wins. With no rows, the
                        // placeholder carrying only the id is returned.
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

        /// <summary>
        /// Runs the same query as GetByIdentity and returns the same result.
        /// </summary>
        public static RulePrinterStatus GetByPrintControlRuleID(int printcontrolruleid)
        {
            DbProviderFactory provider = Data.DBManager.Instance.ProviderFactory;
            string connection = Data.DBManager.Instance.ConnectionString;

            RulePrinterStatus temp = new RulePrinterStatus();
            temp.PrintControlRuleID = printcontrolruleid;

            using (IDbConnection conn = provider.CreateConnection())
            {
                conn.ConnectionString = connection;
                using (IDbCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = @"select * from [PrintControlRulePrinterStatus] where PrintControlRuleID= @PrintControlRuleID";
                    cmd.CommandType = CommandType.Text;

                    IDbDataParameter prmPrintControlRuleID = cmd.CreateParameter();
                    prmPrintControlRuleID.ParameterName = "@PrintControlRuleID";
                    prmPrintControlRuleID.Value = printcontrolruleid;
                    cmd.Parameters.Add(prmPrintControlRuleID);

                    cmd.Connection.Open();
                    using (IDataReader dr = cmd.ExecuteReader())
                    {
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
