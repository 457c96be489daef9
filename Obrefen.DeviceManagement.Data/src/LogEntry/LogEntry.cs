using System;
using System.Data;
using System.Data.Common;
using System.Text;

namespace Obrefen.DeviceManagement.Data.LogEntry
{
    /// <summary>
    /// This object represents the properties and methods of a LogEntry.
    /// </summary>
    [global::System.Serializable]
    [System.Runtime.Serialization.DataContractAttribute(Name = "_DataLogEntry")]
    public class LogEntry : ILogEntry
    {
        public LogEntry()
        {
        }

        /// <summary>
        /// Loads immediately; if no row matches, the object keeps this id, IsNew stays true and the
        /// other fields keep their defaults.
        /// </summary>
        public LogEntry(Guid logentryid)
        {
            this._LogEntryID = logentryid;
            this.LoadFromDB();
        }

        /// <summary>
        /// Set by any property setter whose value differs from the current one; Save writes nothing
        /// while this is false.
        /// </summary>
        protected bool _Changed = false;

        /// <summary>
        /// True until a row has been read from the database; Save itself never reads or updates
        /// this flag.
        /// </summary>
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
        protected global::System.Guid _LogEntryID;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public virtual global::System.Guid LogEntryID
        {
            get
            {
                return this._LogEntryID;
            }
            set
            {
                // Once set, the flag stays true even if the value is set back to the original.
                this._Changed = (this._Changed ? true : !value.Equals(this._LogEntryID));
                this._LogEntryID = value;
            }
        }


        /// <summary>
        /// A value of -1 marks an id that has not been assigned or was not read, and it is saved as
        /// -1, not as NULL.
        /// </summary>
        protected int _LogEntryTypeID = -1;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public virtual int LogEntryTypeID
        {
            get
            {
                return this._LogEntryTypeID;
            }

            set
            {
                this._Changed = (this._Changed ? true : !value.Equals(this._LogEntryTypeID));
                this._LogEntryTypeID = value;
            }
        }

        protected int _LogEntryPriorityID = -1;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public virtual int LogEntryPriorityID
        {
            get
            {
                return this._LogEntryPriorityID;
            }

            set
            {
                this._Changed = (this._Changed ? true : !value.Equals(this._LogEntryPriorityID));
                this._LogEntryPriorityID = value;
            }
        }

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
                this._Changed = (this._Changed ? true : !value.Equals(this._LogEntryCategoryID));
                this._LogEntryCategoryID = value;
            }
        }

        protected int _LogEntrySubCategoryID = -1;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public virtual int LogEntrySubCategoryID
        {
            get
            {
                return this._LogEntrySubCategoryID;
            }

            set
            {
                this._Changed = (this._Changed ? true : !value.Equals(this._LogEntrySubCategoryID));
                this._LogEntrySubCategoryID = value;
            }
        }

        protected int _LogEntrySubSubCategoryID = -1;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public virtual int LogEntrySubSubCategoryID
        {
            get
            {
                return this._LogEntrySubSubCategoryID;
            }

            set
            {
                this._Changed = (this._Changed ? true : !value.Equals(this._LogEntrySubSubCategoryID));
                this._LogEntrySubSubCategoryID = value;
            }
        }

        protected string _LogEntryLiteralName = "";

        [System.Runtime.Serialization.DataMemberAttribute()]
        public virtual string LogEntryLiteralName
        {
            get
            {
                return this._LogEntryLiteralName;
            }

            set
            {
                this._Changed = (this._Changed ? true : !string.Equals(value, this._LogEntryLiteralName));
                this._LogEntryLiteralName = value;
            }
        }

        protected int _LogEntrySourceID = -1;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public virtual int LogEntrySourceID
        {
            get
            {
                return this._LogEntrySourceID;
            }

            set
            {
                this._Changed = (this._Changed ? true : !value.Equals(this._LogEntrySourceID));
                this._LogEntrySourceID = value;
            }
        }

        //---------------------------------------------------
        // OTHER COLUMNS
        //---------------------------------------------------
        protected global::System.DateTime _Created;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public virtual global::System.DateTime Created
        {
            get
            {
                return this._Created;
            }
            set
            {
                this._Changed = (this._Changed ? true : !value.Equals(this._Created));
                this._Created = value;
            }
        }

        protected string _Username = "";

        [System.Runtime.Serialization.DataMemberAttribute()]
        public virtual string Username
        {
            get
            {
                return this._Username;
            }
            set
            {
                this._Changed = (this._Changed ? true : !string.Equals(value, this._Username));
                this._Username = value;
            }
        }

        /// <summary>
        /// Copies straight into the fields, so _Changed stays false after a load.
        /// </summary>
        protected virtual void LoadFromDB()
        {
            // A missing row comes back as a new object that holds only the requested id.
            LogEntry tmp = LogEntry.GetByIdentity(this._LogEntryID);

            this._IsNew = tmp.IsNew;
            this._LogEntryID = tmp.LogEntryID;

            this._LogEntryTypeID = tmp.LogEntryTypeID;
            this._LogEntryPriorityID = tmp.LogEntryPriorityID;
            this._LogEntryCategoryID = tmp.LogEntryCategoryID;
            this._LogEntrySubCategoryID = tmp.LogEntrySubCategoryID;
            this._LogEntrySubSubCategoryID = tmp.LogEntrySubSubCategoryID;
            this._LogEntryLiteralName = tmp.LogEntryLiteralName;
            this._LogEntrySourceID = tmp.LogEntrySourceID;

            this._Created = tmp.Created;
            this._Username = tmp.Username;

        }

        /// <summary>
        /// A NULL column keeps the field's default (-1, empty string, Guid.Empty or
        /// DateTime.MinValue). Columns are read by name, so every one of them must be in the result
        /// set.
        /// </summary>
        protected internal static LogEntry SetFromDataReader(IDataReader dr)
        {
            LogEntry logentry = new LogEntry();

            //---------------------------------------------------
            // IDENTITY COLUMN
            //---------------------------------------------------
            if (dr["LogEntryID"] != DBNull.Value)
                logentry._LogEntryID = (global::System.Guid)dr["LogEntryID"];

            //---------------------------------------------------
            // OTHER COLUMNS
            //---------------------------------------------------
            if (dr["LogEntryTypeID"] != DBNull.Value)
                logentry._LogEntryTypeID = (int)dr["LogEntryTypeID"];
            if (dr["LogEntryPriorityID"] != DBNull.Value)
                logentry._LogEntryPriorityID = (int)dr["LogEntryPriorityID"];
            if (dr["LogEntryCategoryID"] != DBNull.Value)
                logentry._LogEntryCategoryID = (int)dr["LogEntryCategoryID"];
            if (dr["LogEntrySubCategoryID"] != DBNull.Value)
                logentry._LogEntrySubCategoryID = (int)dr["LogEntrySubCategoryID"];
            if (dr["LogEntrySubSubCategoryID"] != DBNull.Value)
                logentry._LogEntrySubSubCategoryID = (int)dr["LogEntrySubSubCategoryID"];
            if (dr["LogEntryLiteralName"] != DBNull.Value)
                logentry._LogEntryLiteralName = dr["LogEntryLiteralName"].ToString();
            if (dr["LogEntrySourceID"] != DBNull.Value)
                logentry._LogEntrySourceID = (int)dr["LogEntrySourceID"];
            if (dr["Created"] != DBNull.Value)
                logentry._Created = (global::System.DateTime)dr["Created"];
            if (dr["Username"] != DBNull.Value)
                logentry._Username = dr["Username"].ToString();

            return logentry;
        }

        /// <summary>
        /// Does nothing unless a property value has changed since construction or the last load,
        /// and it never resets _Changed.
        /// </summary>
        public virtual void Save()
        {
            if (this._Changed)
                LogEntry.SaveToDB(this);
        }

        /// <summary>
        /// This function checks id exists, if so updates otherwise created
        /// </summary>
        protected internal static void SaveToDB(LogEntry logentry)
        {
            // A row is inserted when its id is absent and updated when it is present. The id is
            // supplied by the caller, never generated here.
            DbProviderFactory factory = DBManager.Instance.ProviderFactory;
            string connString = DBManager.Instance.ConnectionString;

            bool exists = false;
            // SQL Server Compact does not run the T-SQL IF ... BEGIN ... END batch used below. For
            // that provider, existence is checked in a separate query first.
            if (factory.ToString() == "System.Data.SqlServerCe.SqlCeProviderFactory")
            {
                using (IDbConnection cnn = factory.CreateConnection())
                {
                    cnn.ConnectionString = connString;
                    using (IDbCommand cmd = cnn.CreateCommand())
                    {
                        cmd.CommandText = "select COUNT(LogEntryID) As CNT from " + "[LogEntry]" +
                            " where " + "LogEntryID" + " = @LogEntryID";
                        cmd.CommandType = CommandType.Text;
                        IDbDataParameter p;
                        p = cmd.CreateParameter();
                        p.ParameterName = "@LogEntryID";
                        p.Value = logentry.LogEntryID;
                        cmd.Parameters.Add(p);

                        cmd.Connection.Open();
                        using (IDataReader reader = cmd.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                // COUNT returns one row, so this loop runs once; any count above
                                // zero means an update.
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
            strInsert.AppendLine("INSERT INTO " + "[LogEntry]" + " (");
            //---------------------------------------------------
            // COLUMNS FOR INSERT
            //---------------------------------------------------
            strInsert.AppendLine("LogEntryID,");
            strInsert.AppendLine("LogEntryTypeID,");
            strInsert.AppendLine("LogEntryPriorityID,");
            strInsert.AppendLine("LogEntryCategoryID,");
            strInsert.AppendLine("LogEntrySubCategoryID,");
            strInsert.AppendLine("LogEntrySubSubCategoryID,");
            strInsert.AppendLine("LogEntryLiteralName,");
            strInsert.AppendLine("LogEntrySourceID,");
            strInsert.AppendLine("Created,");
            strInsert.AppendLine("Username");
            strInsert.AppendLine(") values (");
            //---------------------------------------------------
            // PlACE HOLDER FOR COLUMN VALUES
            //---------------------------------------------------
            strInsert.AppendLine("@LogEntryID,");
            strInsert.AppendLine("@LogEntryTypeID,");
            strInsert.AppendLine("@LogEntryPriorityID,");
            strInsert.AppendLine("@LogEntryCategoryID,");
            strInsert.AppendLine("@LogEntrySubCategoryID,");
            strInsert.AppendLine("@LogEntrySubSubCategoryID,");
            strInsert.AppendLine("@LogEntryLiteralName,");
            strInsert.AppendLine("@LogEntrySourceID,");
            strInsert.AppendLine("@Created,");
            strInsert.AppendLine("@Username");
            strInsert.AppendLine(")");

            //---------------------------------------------------
            // UPDATE STATEMENT
            //---------------------------------------------------
            strUpdate.AppendLine("UPDATE " + "[LogEntry]" + " SET ");
            //---------------------------------------------------
            // COLUMNS FOR UPDATE
            //---------------------------------------------------
            strUpdate.AppendLine("LogEntryID = @LogEntryID,");
            strUpdate.AppendLine("LogEntryTypeID = @LogEntryTypeID,");
            strUpdate.AppendLine("LogEntryPriorityID = @LogEntryPriorityID,");
            strUpdate.AppendLine("LogEntryCategoryID = @LogEntryCategoryID,");
            strUpdate.AppendLine("LogEntrySubCategoryID = @LogEntrySubCategoryID,");
            strUpdate.AppendLine("LogEntrySubSubCategoryID = @LogEntrySubSubCategoryID,");
            strUpdate.AppendLine("LogEntryLiteralName = @LogEntryLiteralName,");
            strUpdate.AppendLine("LogEntrySourceID = @LogEntrySourceID,");
            strUpdate.AppendLine("Created = @Created,");
            strUpdate.AppendLine("Username = @Username");
            //---------------------------------------------------
            // WHERE CLAUSE
            //---------------------------------------------------
            strUpdate.AppendLine("WHERE");
            strUpdate.AppendLine("LogEntryID = @LogEntryID");

            if (factory.ToString() == "System.Data.SqlServerCe.SqlCeProviderFactory")
            {
                if (exists)
                    strCommand.AppendLine(strUpdate.ToString());
                else
                    strCommand.AppendLine(strInsert.ToString());
            }
            else
            {
                // The check and the write happen in one batch, but nothing here locks the row. Two
                // concurrent saves of the same new id can both try the insert.
                strCommand.AppendLine("if not exists(select LogEntryID from [LogEntry] where LogEntryID = @LogEntryID)");
                strCommand.AppendLine("BEGIN");
                strCommand.AppendLine(strInsert.ToString());
                strCommand.AppendLine("END");
                strCommand.AppendLine("ELSE");
                strCommand.AppendLine("BEGIN");
                strCommand.AppendLine(strUpdate.ToString());
                strCommand.AppendLine("END");
            }

            string strCmd = "";
            // The command text passes through FormatString before it runs, so the SQL that
            // executes can differ from the text built above.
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
                    p.ParameterName = "@LogEntryID";
                    p.Value = logentry.LogEntryID;
                    cmd.Parameters.Add(p);
                    p = cmd.CreateParameter();
                    p.ParameterName = "@LogEntryTypeID";
                    p.Value = logentry.LogEntryTypeID;
                    cmd.Parameters.Add(p);
                    p = cmd.CreateParameter();
                    p.ParameterName = "@LogEntryPriorityID";
                    p.Value = logentry.LogEntryPriorityID;
                    cmd.Parameters.Add(p);
                    p = cmd.CreateParameter();
                    p.ParameterName = "@LogEntryCategoryID";
                    p.Value = logentry.LogEntryCategoryID;
                    cmd.Parameters.Add(p);
                    p = cmd.CreateParameter();
                    p.ParameterName = "@LogEntrySubCategoryID";
                    p.Value = logentry.LogEntrySubCategoryID;
                    cmd.Parameters.Add(p);
                    p = cmd.CreateParameter();
                    p.ParameterName = "@LogEntrySubSubCategoryID";
                    p.Value = logentry.LogEntrySubSubCategoryID;
                    cmd.Parameters.Add(p);
                    p = cmd.CreateParameter();
                    p.ParameterName = "@LogEntryLiteralName";
                    p.Value = logentry.LogEntryLiteralName;
                    cmd.Parameters.Add(p);
                    p = cmd.CreateParameter();
                    p.ParameterName = "@LogEntrySourceID";
                    p.Value = logentry.LogEntrySourceID;
                    cmd.Parameters.Add(p);
                    p = cmd.CreateParameter();
                    p.ParameterName = "@Created";
                    // SQL datetime cannot hold dates before 1753-01-01. An unset Created
                    // (DateTime.MinValue) is raised to that floor instead of failing the insert.
                    p.Value = logentry.Created >= System.Data.SqlTypes.SqlDateTime.MinValue.Value ? logentry.Created : System.Data.SqlTypes.SqlDateTime.MinValue.Value;
                    cmd.Parameters.Add(p);
                    p = cmd.CreateParameter();
                    p.ParameterName = "@Username";
                    p.Value = logentry.Username;
                    cmd.Parameters.Add(p);

                    cmd.Connection.Open();
                    // The affected-row count is not checked, so a write that changes no rows
                    // raises no error.
                    cmd.ExecuteNonQuery();
                    cmd.Connection.Close();
                }
            }
        }

        /// <summary>
        /// Every row returned is marked as not new; nothing filters or sorts the list.
        /// </summary>
        public static global::System.Collections.Generic.List<LogEntry> ListAll()
        {
            global::System.Collections.Generic.List<LogEntry> results = new global::System.Collections.Generic.List<LogEntry>();
            DbProviderFactory factory = DBManager.Instance.ProviderFactory;
            string connString = DBManager.Instance.ConnectionString;

            using (IDbConnection cnn = factory.CreateConnection())
            {
                cnn.ConnectionString = connString;
                using (IDbCommand cmd = cnn.CreateCommand())
                {
                    cmd.CommandText = "select * from " + "[LogEntry]";
                    cmd.CommandType = CommandType.Text;

                    cmd.Connection.Open();
                    using (IDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            LogEntry logentry = SetFromDataReader(reader);
                            logentry.IsNew = false;
                            results.Add(logentry);
                        }
                    }

                    cmd.Connection.Close();
                }
            }

            return results;
        }

        /// <summary>
        /// Returns a new object holding only the id when no row matches, never null. If several
        /// rows match, the last one read wins.
        /// </summary>
        public static LogEntry GetByIdentity(global::System.Guid logentryid)
        {
            DbProviderFactory factory = DBManager.Instance.ProviderFactory;
            string connString = DBManager.Instance.ConnectionString;

            LogEntry logentry = new LogEntry();
            // Goes through the setter, so _Changed becomes true for any id other than Guid.Empty.
            // An unmatched result can then be saved directly.
            logentry.LogEntryID = logentryid;

            using (IDbConnection cnn = factory.CreateConnection())
            {
                cnn.ConnectionString = connString;
                using (IDbCommand cmd = cnn.CreateCommand())
                {
                    //---------------------------------------------------
                    // SELECT CLAUSE
                    //---------------------------------------------------
                    cmd.CommandText = "select * from " + "[LogEntry]" +
                    //---------------------------------------------------
                    // WHERE CLAUSE
                    //---------------------------------------------------
                     " where " + "LogEntryID" + " = @LogEntryID";

                    cmd.CommandType = CommandType.Text;

                    IDbDataParameter p;
                    //---------------------------------------------------
                    // WHERE CLAUSE PARAMETERS
                    //---------------------------------------------------
                    p = cmd.CreateParameter();
                    p.ParameterName = "@LogEntryID";
                    p.Value = logentryid;
                    cmd.Parameters.Add(p);

                    cmd.Connection.Open();
                    using (IDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            logentry = SetFromDataReader(reader);
                            logentry.IsNew = false;
                        }
                    }

                    cmd.Connection.Close();
                }
            }

            return logentry;
        }


    }
}
