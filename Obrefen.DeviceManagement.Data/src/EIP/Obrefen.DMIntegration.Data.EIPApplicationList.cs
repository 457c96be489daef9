/*
 * Maps rows of the EIPApplicationList table to objects and writes them back through DBManager's
 * provider and connection string, opening and closing a new connection in every method. The load
 * paths (the ID constructor through LoadFromDB and GetByIdentity, ListAll and
 * GetByApplicationName) all build objects with SetFromDataReader and clear IsNew only for rows
 * actually read. Property setters raise _Changed when a value really changes, and Save writes only
 * then. SaveToDB upserts by ID, with a separate count query on SQL Server CE and an IF NOT EXISTS
 * batch elsewhere, then reads back an identity value into the ID.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;
using System.Text;

using Obrefen.Security.Cryptography;

namespace Obrefen.DeviceManagement.Data.EIP
{
    /// <summary>
    /// This object represents the properties and methods of a EIPApplicationList.
    ///</summary>
    [Serializable]
    [DataContract(Name = "_DataEIPApplicationList")]
    public class EIPApplicationList : IEIPApplicationList
    {
        #region Declarations
        /// <summary>
        /// Raised only by property setters. The load paths write backing fields directly, so a
        /// freshly loaded object leaves it false and Save does nothing until a setter changes a
        /// value.
        /// </summary>
        protected bool _Changed;

        /// <summary>
        /// Cleared by the load paths only when a row was read. Save does not look at it, because
        /// SaveToDB decides between insert and update by the ID alone.
        /// </summary>
        protected bool _IsNew = true;
        /// <summary>
        /// -1 means no row has been assigned yet. Save's existence check finds no row with this ID,
        /// so it inserts.
        /// </summary>
        protected int _EIPApplicationListID = -1;
        /// <summary>
        /// -1 until a row or a setter supplies a value. Save binds whatever is here, -1 included.
        /// </summary>
        protected int _DeviceID = -1;
        protected DateTime _DateInserted = System.DateTime.MinValue;
        protected String _ApplicationName = String.Empty;

        #endregion

        #region Constructors

        public EIPApplicationList()
        { }

        /// <summary>
        /// Loads the row with this ID. On a miss the ID is kept and the object stays IsNew.
        /// </summary>
        public EIPApplicationList(int eipApplicationListID)
        {
            // The ID must be set before LoadFromDB, because LoadFromDB looks the row up by this
            // field.
            this._EIPApplicationListID = eipApplicationListID;
            LoadFromDB();
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// The setter does not touch _Changed, so changing IsNew alone never makes Save write.
        /// </summary>
        [DataMember]
        public virtual bool IsNew
        {
            get { return _IsNew; }
            set { _IsNew = value; }
        }

        [DataMember]
        public virtual int EIPApplicationListID
        {
            get { return _EIPApplicationListID; }
            // Object.Equals compares the boxed ints by value, so assigning 5 over 5 adds nothing.
            // Because of the |=, once _Changed is true no later setter clears it.
            set { _Changed |= !Object.Equals(_EIPApplicationListID, value); _EIPApplicationListID = value; }
        }

        [DataMember]
        public virtual int DeviceID
        {
            get { return _DeviceID; }
            set { _Changed |= !Object.Equals(_DeviceID, value); _DeviceID = value; }
        }

        [DataMember]
        public virtual System.DateTime DateInserted
        {
            get { return _DateInserted; }
            set { _Changed |= !Object.Equals(_DateInserted, value); _DateInserted = value; }
        }

        [DataMember]
        public virtual string ApplicationName
        {
            get { return _ApplicationName; }
            // Setting a name to or from null also raises _Changed, so Save writes it.
            set { _Changed |= !Object.Equals(_ApplicationName, value); _ApplicationName = value; }
        }


        #endregion

        #region Data Management

        //Load single object
        protected virtual void LoadFromDB()
        {
            // GetByIdentity never returns null, so the copies below need no null check.
            EIPApplicationList eipApplicationList = EIPApplicationList.GetByIdentity(_EIPApplicationListID);
            // Copying into fields rather than properties keeps _Changed false after a load.
            _IsNew = eipApplicationList.IsNew;
            _EIPApplicationListID = eipApplicationList.EIPApplicationListID;
            _DeviceID = eipApplicationList.DeviceID;
            _DateInserted = eipApplicationList.DateInserted;
            _ApplicationName = eipApplicationList.ApplicationName;
        }

        /// <summary>
        /// The ID and DeviceID columns are cast straight to int and throw if the column holds a
        /// different type. DateInserted is parsed from its string form, so it depends on the
        /// current culture's date format.
        /// </summary>
        public static EIPApplicationList SetFromDataReader(IDataReader dr)
        {
            // Each field keeps its constructor default when its column is DBNull. For example, a
            // NULL DeviceID leaves -1 and a NULL ApplicationName leaves the empty string.
            EIPApplicationList eipApplicationList = new EIPApplicationList();
            if (dr["EIPApplicationListID"] != DBNull.Value)
            {
                eipApplicationList._EIPApplicationListID = (int)dr["EIPApplicationListID"];
            }
            if (dr["DeviceID"] != DBNull.Value)
            {
                eipApplicationList._DeviceID = (int)dr["DeviceID"];
            }
            if (dr["DateInserted"] != DBNull.Value)
            {
                eipApplicationList._DateInserted = Convert.ToDateTime(dr["DateInserted"].ToString());
            }
            if (dr["ApplicationName"] != DBNull.Value)
            {
                eipApplicationList._ApplicationName = dr["ApplicationName"].ToString();
            }
            // IsNew is still true here; ListAll and the Get methods set it to false after the
            // call.
            return eipApplicationList;
        }


        public virtual void Save()
        {
            // An object built with the parameterless constructor and never assigned through a
            // setter is not written at all.
            if (_Changed)
            {
                EIPApplicationList.SaveToDB(this);
            }
        }


        protected internal static void SaveToDB(EIPApplicationList eipApplicationList)
        {
            // Both values are fetched again on every call, so a change in DBManager applies to the
            // next save.
            DbProviderFactory factory = DBManager.Instance.ProviderFactory;
            string connectionString = DBManager.Instance.ConnectionString;

            #region SQL Server CE existence check
            // Stays false on every other provider, where the batch text makes the decision on the
            // server instead.
            bool exists = false;
            // SQL Server CE runs only single plain statements here, so the existence check is a
            // separate query on CE and inside the batch on other providers.
            if (factory.ToString() == "System.Data.SqlServerCe.SqlCeProviderFactory")
            {
                using (IDbConnection connection = factory.CreateConnection())
                {
                    connection.ConnectionString = connectionString;
                    using (IDbCommand command = connection.CreateCommand())
                    {
                        command.CommandText = @"SELECT COUNT(EIPApplicationListID) AS CNT FROM [EIPApplicationList] WHERE EIPApplicationListID = @EIPApplicationListID";
                        command.CommandType = CommandType.Text;

                        IDbDataParameter dbParamEIPApplicationListID_Query = command.CreateParameter();
                        dbParamEIPApplicationListID_Query.ParameterName = "@EIPApplicationListID";
                        dbParamEIPApplicationListID_Query.Value = eipApplicationList.EIPApplicationListID;
                        command.Parameters.Add(dbParamEIPApplicationListID_Query);
                        command.Connection.Open();
                        using (IDataReader reader = command.ExecuteReader())
                        {
                            // COUNT yields a single row, and any count above zero selects the
                            // UPDATE text.
                            while (reader.Read())
                            {
                                if (Convert.ToInt32(reader["CNT"]) > 0)
                                {
                                    exists = true;
                                }
                            }
                        }
                        // This connection closes before the write below opens its own, so the
                        // check and the write are separate round trips.
                        command.Connection.Close();
                    }
                }
            }
            #endregion

            StringBuilder sbInsert = new StringBuilder();
            StringBuilder sbUpdate = new StringBuilder();
            StringBuilder sbConditions = new StringBuilder();

            // The column list has no EIPApplicationListID, so the database supplies the new ID and
            // it is read back after execution.
            sbInsert.AppendLine("INSERT INTO [EIPApplicationList] (");
            sbInsert.AppendLine("DeviceID,");
            sbInsert.AppendLine("DateInserted,");
            sbInsert.AppendLine("ApplicationName");
            sbInsert.AppendLine(") VALUES (");
            sbInsert.AppendLine("@DeviceID,");
            sbInsert.AppendLine("@DateInserted,");
            sbInsert.AppendLine("@ApplicationName");
            sbInsert.AppendLine(")");

            // Matches by the current ID, so an object still holding -1 updates nothing and the
            // batch takes its INSERT branch instead.
            sbUpdate.AppendLine("UPDATE [EIPApplicationList] SET ");
            sbUpdate.AppendLine("DeviceID = @DeviceID,");
            sbUpdate.AppendLine("DateInserted = @DateInserted,");
            sbUpdate.AppendLine("ApplicationName = @ApplicationName");
            sbUpdate.AppendLine("WHERE");
            sbUpdate.AppendLine("EIPApplicationListID = @EIPApplicationListID");

            if (factory.ToString() == "System.Data.SqlServerCe.SqlCeProviderFactory")
            {
                if (exists)
                {
                    // The CE path sends exactly one of the two statements, chosen by the count
                    // query above.
                    sbConditions.AppendLine(sbUpdate.ToString());
                }
                else
                {
                    sbConditions.AppendLine(sbInsert.ToString());
                }
            }
            else
            {
                // With ID 7 and a row 7 already present, the ELSE branch runs the UPDATE. With no
                // row 7, the INSERT runs and the new row gets a database-assigned ID.
                sbConditions.AppendLine("IF NOT EXISTS(SELECT EIPApplicationListID FROM [EIPApplicationList] WHERE EIPApplicationListID = @EIPApplicationListID)");
                sbConditions.AppendLine("BEGIN");
                sbConditions.AppendLine(sbInsert.ToString());
                sbConditions.AppendLine("END");
                sbConditions.AppendLine("ELSE");
                sbConditions.AppendLine("BEGIN");
                sbConditions.AppendLine(sbUpdate.ToString());
                sbConditions.AppendLine("END");
            }

            // @@IDENTITY is scoped to the connection, not the table, so a trigger that inserts
            // into another table can change the value returned. After an UPDATE it returns the
            // last identity this connection produced, which can be empty.
            if (factory.ToString() != "System.Data.SqlServerCe.SqlCeProviderFactory")
                sbConditions.AppendLine("SELECT @@IDENTITY");
            String sqlCommand = String.Empty;
            // The command runs the text that FormatString writes into sqlCommand, not sbConditions
            // directly.
            SecurityCommonDMData.FormatString(out sqlCommand, sbConditions.ToString(), true);
            using (IDbConnection connection = factory.CreateConnection())
            {
                connection.ConnectionString = connectionString;
                using (IDbCommand command = connection.CreateCommand())
                {

                    command.CommandText = sqlCommand;
                    command.CommandType = CommandType.Text;
                    // All four parameters are bound whichever branch runs, since on SQL Server the
                    // branch is chosen only at execution time.
                    IDbDataParameter dbParamEIPApplicationListID_Query = command.CreateParameter();
                    dbParamEIPApplicationListID_Query.ParameterName = "@EIPApplicationListID";
                    dbParamEIPApplicationListID_Query.Value = eipApplicationList.EIPApplicationListID;
                    command.Parameters.Add(dbParamEIPApplicationListID_Query);
                    IDbDataParameter dbParamDeviceID_Query = command.CreateParameter();
                    dbParamDeviceID_Query.ParameterName = "@DeviceID";
                    dbParamDeviceID_Query.Value = eipApplicationList.DeviceID;
                    command.Parameters.Add(dbParamDeviceID_Query);
                    IDbDataParameter dbParamDateInserted_Query = command.CreateParameter();
                    dbParamDateInserted_Query.ParameterName = "@DateInserted";
                    dbParamDateInserted_Query.Value = eipApplicationList.DateInserted;
                    command.Parameters.Add(dbParamDateInserted_Query);
                    IDbDataParameter dbParamApplicationName_Query = command.CreateParameter();
                    dbParamApplicationName_Query.ParameterName = "@ApplicationName";
                    dbParamApplicationName_Query.Value = eipApplicationList.ApplicationName;
                    command.Parameters.Add(dbParamApplicationName_Query);

                    command.Connection.Open();
                    // On SQL Server the INSERT or UPDATE returns no rows, so the scalar is the
                    // value of the trailing SELECT @@IDENTITY. On CE this first call only executes
                    // the single statement.
                    Object identity = command.ExecuteScalar();
                    if (factory.ToString() == "System.Data.SqlServerCe.SqlCeProviderFactory")
                    {
                        // Compact runs one statement per command; the identity is read on the
                        // same connection.
                        command.CommandText = "SELECT @@IDENTITY";
                        // The identity query has no placeholders, so the earlier parameters are
                        // removed before it runs.
                        command.Parameters.Clear();
                        identity = command.ExecuteScalar();
                    }
                    // An empty scalar result leaves the ID unchanged, which can happen after an
                    // update. Setting the ID through the property raises _Changed, so the next
                    // Save writes again even when nothing else changed.
                    if (identity.ToString().Length > 0)
                    {
                        // For example, an identity result of "42" sets the ID to 42 through the
                        // property, so the object now points at the row just inserted.
                        eipApplicationList.EIPApplicationListID = int.Parse(identity.ToString());
                    }
                    // Closed explicitly here; the using blocks also dispose the connection and
                    // command.
                    command.Connection.Close();
                }
            }
        }

        /// <summary>
        /// Returns one object per row, every one with IsNew false, or an empty list when the table
        /// is empty. Row order is whatever the database returns, since the query has no ORDER BY.
        /// </summary>
        public static List<EIPApplicationList> ListAll()
        {
            List<EIPApplicationList> lEIPApplicationLists = new List<EIPApplicationList>();
            DbProviderFactory factory = DBManager.Instance.ProviderFactory;
            string connectionString = DBManager.Instance.ConnectionString;
            using (IDbConnection conn = factory.CreateConnection())
            {
                conn.ConnectionString = connectionString;
                using (IDbCommand command = conn.CreateCommand())
                {
                    command.CommandText = "SELECT * FROM [EIPApplicationList]";
                    command.CommandType = CommandType.Text;
                    command.Connection.Open();
                    using (IDataReader dr = command.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            EIPApplicationList eipApplicationList = EIPApplicationList.SetFromDataReader(dr);
                            // Must follow SetFromDataReader, which leaves IsNew true.
                            eipApplicationList._IsNew = false;
                            lEIPApplicationLists.Add(eipApplicationList);
                        }
                    }
                    command.Connection.Close();
                }
            }
            return lEIPApplicationLists;
        }

        /// <summary>
        /// Never returns null. On a miss it returns a new object with the requested ID and IsNew
        /// true.
        /// </summary>
        public static EIPApplicationList GetByIdentity(int eipApplicationListID)
        {
            DbProviderFactory factory = DBManager.Instance.ProviderFactory;
            string connectionString = DBManager.Instance.ConnectionString;
            // This placeholder is returned only when the query reads no row; otherwise it is
            // replaced inside the loop.
            EIPApplicationList _objEIPApplicationList = new EIPApplicationList();
            // Unless the ID is -1, this raises _Changed on the placeholder, so saving a miss
            // result inserts a default row.
            _objEIPApplicationList.EIPApplicationListID = eipApplicationListID;

            using (IDbConnection conn = factory.CreateConnection())
            {
                conn.ConnectionString = connectionString;

                using (IDbCommand command = conn.CreateCommand())
                {
                    command.CommandText = "SELECT * FROM [EIPApplicationList] WHERE EIPApplicationListID = @EIPApplicationListID";
                    command.CommandType = CommandType.Text;
                    IDbDataParameter dbParamEIPApplicationListID_Query = command.CreateParameter();
                    dbParamEIPApplicationListID_Query.ParameterName = "@EIPApplicationListID";
                    dbParamEIPApplicationListID_Query.Value = eipApplicationListID;
                    command.Parameters.Add(dbParamEIPApplicationListID_Query);
                    command.Connection.Open();
                    using (IDataReader dr = command.ExecuteReader())
                    {
                        // Each row read replaces the result, so after the loop it holds the last
                        // row.
                        while (dr.Read())
                        {
                            _objEIPApplicationList = EIPApplicationList.SetFromDataReader(dr);
                            _objEIPApplicationList._IsNew = false;
                        }
                    }
                    command.Connection.Close();
                }
            }
            return _objEIPApplicationList;
        }
        /// <summary>
        /// ApplicationName is not the key. When names repeat, the last row read wins, and the order
        /// is not fixed. On a miss the result carries the requested name and IsNew is true.
        /// </summary>
        public static EIPApplicationList GetByApplicationName(string applicationName)
        {
            DbProviderFactory factory = DBManager.Instance.ProviderFactory;
            string connectionString = DBManager.Instance.ConnectionString;
            EIPApplicationList _objEIPApplicationList = new EIPApplicationList();
            // Setting the name through the property raises _Changed unless the name equals the
            // empty-string default. A null name also raises it.
            _objEIPApplicationList.ApplicationName = applicationName;

            using (IDbConnection conn = factory.CreateConnection())
            {
                conn.ConnectionString = connectionString;

                using (IDbCommand command = conn.CreateCommand())
                {
                    // Equality is tested by the database, so its own string comparison rules
                    // decide which names match.
                    command.CommandText = "SELECT * FROM [EIPApplicationList] WHERE ApplicationName = @ApplicationName";
                    command.CommandType = CommandType.Text;
                    IDbDataParameter dbParamApplicationName_Query = command.CreateParameter();
                    dbParamApplicationName_Query.ParameterName = "@ApplicationName";
                    dbParamApplicationName_Query.Value = applicationName;
                    command.Parameters.Add(dbParamApplicationName_Query);
                    command.Connection.Open();
                    using (IDataReader dr = command.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            _objEIPApplicationList = EIPApplicationList.SetFromDataReader(dr);
                            // Set only for rows actually read, so a miss keeps IsNew true.
                            _objEIPApplicationList._IsNew = false;
                        }
                    }
                    command.Connection.Close();
                }
            }
            // Never null: either the last matching row or the placeholder carrying the requested
            // name.
            return _objEIPApplicationList;
        }

        #endregion
    }
}
