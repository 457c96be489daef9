using System;
using System.Data;
using System.Data.Common;
using System.Text;

namespace Obrefen.DeviceManagement.Data.LogEntry
{
    /// <summary>
    /// This object represents the properties and methods of a LogEntryCategory.
    /// </summary>
    [global::System.Serializable]
    [System.Runtime.Serialization.DataContractAttribute(Name = "_DataLogEntryCategory")]
    public class LogEntryCategory : ILogEntryCategory
    {
        public LogEntryCategory()
        {
        }

        /// <summary>
        /// Loads immediately; an unmatched id leaves an object with this id, IsNew true and empty
        /// names.
        /// </summary>
        public LogEntryCategory(int logentrycategoryid)
        {
            this._LogEntryCategoryID = logentrycategoryid;
            this.LoadFromDB();
        }

        protected bool _Changed = false;

        protected bool _IsNew = true;

        [System.Runtime.Serialization.DataMemberAttribute()]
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

        //---------------------------------------------------
        // IDENTITY COLUMN
        //---------------------------------------------------
        protected int _LogEntryCategoryID = -1;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public virtual int LogEntryCategoryID
        {
            get
            {
                return this._LogEntryCategoryID;
            }
            set
            {
                // Save also writes the returned identity through this setter, so _Changed stays
                // true after a save.
                this._Changed = (this._Changed ? true : !value.Equals(this._LogEntryCategoryID));
                this._LogEntryCategoryID = value;
            }
        }


        protected string _EnumName = "";

        [System.Runtime.Serialization.DataMemberAttribute()]
        public virtual string EnumName
        {
            get
            {
                return this._EnumName;
            }

            set
            {
                // string.Equals compares safely, so null may be assigned.
                this._Changed = (this._Changed ? true : !string.Equals(value, this._EnumName));
                this._EnumName = value;
            }
        }

        protected string _LocalizationEnumName = "";

        [System.Runtime.Serialization.DataMemberAttribute()]
        public virtual string LocalizationEnumName
        {
            get
            {
                return this._LocalizationEnumName;
            }

            set
            {
                this._Changed = (this._Changed ? true : !string.Equals(value, this._LocalizationEnumName));
                this._LocalizationEnumName = value;
            }
        }

        protected virtual void LoadFromDB()
        {
            LogEntryCategory tmp = LogEntryCategory.GetByIdentity(this._LogEntryCategoryID);

            this._IsNew = tmp.IsNew;
            this._LogEntryCategoryID = tmp.LogEntryCategoryID;

            this._EnumName = tmp.EnumName;
            this._LocalizationEnumName = tmp.LocalizationEnumName;

        }

        /// <summary>
        /// A NULL column keeps the default: -1 for the id or an empty string for the names.
        /// </summary>
        protected internal static LogEntryCategory SetFromDataReader(IDataReader dr)
        {
            LogEntryCategory logentrycategory = new LogEntryCategory();

            //---------------------------------------------------
            // IDENTITY COLUMN
            //---------------------------------------------------
            if (dr["LogEntryCategoryID"] != DBNull.Value)
                logentrycategory._LogEntryCategoryID = (int)dr["LogEntryCategoryID"];

            //---------------------------------------------------
            // OTHER COLUMNS
            //---------------------------------------------------
            if (dr["EnumName"] != DBNull.Value)
                logentrycategory._EnumName = dr["EnumName"].ToString();
            if (dr["LocalizationEnumName"] != DBNull.Value)
                logentrycategory._LocalizationEnumName = dr["LocalizationEnumName"].ToString();

            return logentrycategory;
        }

        /// <summary>
        /// Runs only when a property has changed. Because saving sets the id through the setter,
        /// later calls save again.
        /// </summary>
        public virtual void Save()
        {
            if (this._Changed)
                LogEntryCategory.SaveToDB(this);
        }

        /// <summary>
        /// This function checks id exists, if so updates otherwise created
        /// </summary>
        protected internal static void SaveToDB(LogEntryCategory logentrycategory)
        {
            // Unlike LogEntry, the key is not inserted; the database assigns it, and the new value
            // is read back afterwards.
            DbProviderFactory factory = DBManager.Instance.ProviderFactory;
            string connString = DBManager.Instance.ConnectionString;

            bool exists = false;
            // SQL Server Compact cannot run the IF EXISTS batch, so existence is checked with a
            // separate COUNT query first.
            if (factory.ToString() == "System.Data.SqlServerCe.SqlCeProviderFactory")
            {
                using (IDbConnection cnn = factory.CreateConnection())
                {
                    cnn.ConnectionString = connString;
                    using (IDbCommand cmd = cnn.CreateCommand())
                    {
                        cmd.CommandText = "select COUNT(LogEntryCategoryID) As CNT from " + "[LogEntryCategory]" +
                            " where " + "LogEntryCategoryID" + " = @LogEntryCategoryID";
                        cmd.CommandType = CommandType.Text;
                        IDbDataParameter p;
                        p = cmd.CreateParameter();
                        p.ParameterName = "@LogEntryCategoryID";
                        p.Value = logentrycategory.LogEntryCategoryID;
                        cmd.Parameters.Add(p);

                        cmd.Connection.Open();
                        using (IDataReader reader = cmd.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                if (Convert.ToInt32(reader["CNT"]) > 0)
                                    exists = true;
                            }
                        }
                        cmd.Connection.Close();
                    }
                }
            }

            StringBuilder strCommand = new StringBuilder();
            StringBuilder strUpdate = new StringBuilder();
            StringBuilder strInsert = new StringBuilder();

            //---------------------------------------------------
            // INSERT CLAUSE
            //---------------------------------------------------
            strInsert.AppendLine("INSERT INTO " + "[LogEntryCategory]" + " (");
            //---------------------------------------------------
            // COLUMNS FOR INSERT
            //---------------------------------------------------
            strInsert.AppendLine("EnumName,");
            strInsert.AppendLine("LocalizationEnumName");
            strInsert.AppendLine(") values (");
            //---------------------------------------------------
            // PlACE HOLDER FOR COLUMN VALUES
            //---------------------------------------------------
            strInsert.AppendLine("@EnumName,");
            strInsert.AppendLine("@LocalizationEnumName");
            strInsert.AppendLine(")");

            //---------------------------------------------------
            // UPDATE STATEMENT
            //---------------------------------------------------
            strUpdate.AppendLine("UPDATE " + "[LogEntryCategory]" + " SET ");
            //---------------------------------------------------
            // COLUMNS FOR UPDATE
            //---------------------------------------------------
            strUpdate.AppendLine("EnumName = @EnumName,");
            strUpdate.AppendLine("LocalizationEnumName = @LocalizationEnumName");
            //---------------------------------------------------
            // WHERE CLAUSE
            //---------------------------------------------------
            strUpdate.AppendLine("WHERE");
            strUpdate.AppendLine("LogEntryCategoryID = @LogEntryCategoryID");

            // On SQL Server Compact the existence check is not done in the same statement as the
            // write, and SELECT @@Identity runs as a command of its own.
            if (factory.ToString() == "System.Data.SqlServerCe.SqlCeProviderFactory")
            {
                if (exists)
                    strCommand.AppendLine(strUpdate.ToString());
                else
                    strCommand.AppendLine(strInsert.ToString());
            }
            else
            {
                // Under concurrency, two saves can both see no row, and each inserts its own new
                // id.
                strCommand.AppendLine("if not exists(select LogEntryCategoryID from [LogEntryCategory] where LogEntryCategoryID = @LogEntryCategoryID)");
                strCommand.AppendLine("BEGIN");
                strCommand.AppendLine(strInsert.ToString());
                strCommand.AppendLine("END");
                strCommand.AppendLine("ELSE");
                strCommand.AppendLine("BEGIN");
                strCommand.AppendLine(strUpdate.ToString());
                strCommand.AppendLine("END");
            }

            // After an update, @@Identity gives the last identity made on this connection, which
            // here can be NULL. That value comes back as DBNull, and its empty string leaves the
            // id unchanged.
            if (factory.ToString() != "System.Data.SqlServerCe.SqlCeProviderFactory")
                strCommand.AppendLine("Select @@Identity");

            string strCmd = "";
            SecurityCommonDMData.FormatString(out strCmd, strCommand.ToString(), true);

            using (IDbConnection cnn = factory.CreateConnection())
            {
                cnn.ConnectionString = connString;
                using (IDbCommand cmd = cnn.CreateCommand())
                {
                    cmd.CommandText = strCmd;
                    cmd.CommandType = CommandType.Text;
                    IDbDataParameter p;
                    //---------------------------------------------------
                    // COLUMNS FOR UPDATE
                    //---------------------------------------------------
                    p = cmd.CreateParameter();
                    p.ParameterName = "@LogEntryCategoryID";
                    p.Value = logentrycategory.LogEntryCategoryID;
                    cmd.Parameters.Add(p);
                    p = cmd.CreateParameter();
                    p.ParameterName = "@EnumName";
                    p.Value = logentrycategory.EnumName;
                    cmd.Parameters.Add(p);
                    p = cmd.CreateParameter();
                    p.ParameterName = "@LocalizationEnumName";
                    p.Value = logentrycategory.LocalizationEnumName;
                    cmd.Parameters.Add(p);

                    cmd.Connection.Open();
                    // ExecuteScalar returns the first column of the first result row, which here
                    // is the identity value from the final SELECT.
                    object id = cmd.ExecuteScalar();
                    if (factory.ToString() == "System.Data.SqlServerCe.SqlCeProviderFactory")
                    {
                        cmd.CommandText = "Select @@Identity";
                        cmd.Parameters.Clear();
                        id = cmd.ExecuteScalar();
                    }

                    // DBNull turns into an empty string, so an update keeps the current id. A real
                    // value such as "12" replaces it with 12.
                    if (id.ToString().Length > 0)
                    {
                        // int.Parse throws if the identity is not a whole number in int range, and
                        // an identity from a bigint or decimal column such as "12.0" would fail
                        // here.
                        logentrycategory.LogEntryCategoryID = int.Parse(id.ToString());
                    }

                    cmd.Connection.Close();
                }
            }
        }

        /// <summary>
        /// Every row returned is marked as not new, in the order the database returns them.
        /// </summary>
        public static global::System.Collections.Generic.List<LogEntryCategory> ListAll()
        {
            global::System.Collections.Generic.List<LogEntryCategory> results = new global::System.Collections.Generic.List<LogEntryCategory>();
            DbProviderFactory factory = DBManager.Instance.ProviderFactory;
            string connString = DBManager.Instance.ConnectionString;

            using (IDbConnection cnn = factory.CreateConnection())
            {
                cnn.ConnectionString = connString;
                using (IDbCommand cmd = cnn.CreateCommand())
                {
                    cmd.CommandText = "select * from " + "[LogEntryCategory]";
                    cmd.CommandType = CommandType.Text;

                    cmd.Connection.Open();
                    using (IDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            LogEntryCategory logentrycategory = SetFromDataReader(reader);
                            logentrycategory.IsNew = false;
                            results.Add(logentrycategory);
                        }
                    }

                    cmd.Connection.Close();
                }
            }

            return results;
        }

        /// <summary>
        /// Never returns null; when no row matches, the id is set through the property, which marks
        /// the object changed for any id other than -1.
        /// </summary>
        public static LogEntryCategory GetByIdentity(int logentrycategoryid)
        {
            DbProviderFactory factory = DBManager.Instance.ProviderFactory;
            string connString = DBManager.Instance.ConnectionString;

            LogEntryCategory logentrycategory = new LogEntryCategory();
            logentrycategory.LogEntryCategoryID = logentrycategoryid;

            using (IDbConnection cnn = factory.CreateConnection())
            {
                cnn.ConnectionString = connString;
                using (IDbCommand cmd = cnn.CreateCommand())
                {
                    //---------------------------------------------------
                    // SELECT CLAUSE
                    //---------------------------------------------------
                    cmd.CommandText = "select * from " + "[LogEntryCategory]" +
                    //---------------------------------------------------
                    // WHERE CLAUSE
                    //---------------------------------------------------
                     " where " + "LogEntryCategoryID" + " = @LogEntryCategoryID";

                    cmd.CommandType = CommandType.Text;

                    IDbDataParameter p;
                    //---------------------------------------------------
                    // WHERE CLAUSE PARAMETERS
                    //---------------------------------------------------
                    p = cmd.CreateParameter();
                    p.ParameterName = "@LogEntryCategoryID";
                    p.Value = logentrycategoryid;
                    cmd.Parameters.Add(p);

                    cmd.Connection.Open();
                    using (IDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // When several rows match, only the last one read is kept.
                            logentrycategory = SetFromDataReader(reader);
                            logentrycategory.IsNew = false;
                        }
                    }

                    cmd.Connection.Close();
                }
            }

            return logentrycategory;
        }


    }
}
