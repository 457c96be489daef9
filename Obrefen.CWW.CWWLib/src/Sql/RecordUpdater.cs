using System;
using System.Collections.Generic;
using System.Text;

using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;

using MimeZo.SecurityProvider;

namespace Obrefen.CWW.CWWLib.Sql
{
    /// <summary>
    /// Summary description for RecordUpdater.
    /// </summary>
    internal class RecordUpdater : Obrefen.CWW.CWWLib.IRecordUpdater
    {
        #region Member variables

        /// <summary>
        /// data adapter
        /// </summary>
        private SqlDataAdapter m_da;

        /// <summary>
        /// This is the (presumably one row) to update
        /// </summary>
        private DataTable m_dt;

        /// <summary>
        /// This is the primary key of the row to update
        /// </summary>
        private int m_rowID;

        /// <summary>
        /// This is the table the row is in.  Just used for error messages.
        /// </summary>
        private string m_tableName;

        private string m_primarykey;

        #endregion // Member variables.

        #region Constructors

        [Obsolete("Obsolete, this is much less efficient than providing the primary key in the other constructor.")]
        public RecordUpdater(int rowID, string tableName, string connectionString)
        {
            // This determines the primary key for the dataset and then calls Initialize.
            Initialize(rowID, tableName, connectionString, GetPrimaryKey(tableName, connectionString));
        }

        public RecordUpdater(int rowID, string tableName, string connectionString, string primaryKey)
        {
            Initialize(rowID, tableName, connectionString, primaryKey);
        }

        void Initialize(int rowID, string tableName, string connectionString, string primaryKey)
        {
            // Table and key names are spliced into SQL text below, so both must pass these checks
            // before anything is built from them.
            if (!SecurityCommonDb.ValidateTable(tableName))
            {
                throw new ArgumentException("RecordUpdater.Initialize: Invalid table name - " + tableName);
            }
            if (!SecurityCommonDb.ValidatePrimaryKey(primaryKey))
            {
                throw new ArgumentException("RecordUpdater.Initialize: Invalid primary key name - " + primaryKey);
            }

            m_rowID = rowID;
            m_tableName = tableName;
            m_primarykey = primaryKey;
            SqlConnection sqlConnection = new SqlConnection(connectionString);

            // set select command
            string commandText = "";

            // Only the names are formatted into the text; the row ID travels as the @rowID
            // parameter.
            SecurityCommonDb.FormatString(out commandText, "select * from {0} where {1} = @rowID", true, new string[] { tableName, m_primarykey });
            SqlCommand selectCommand = new SqlCommand(commandText, sqlConnection);
            // The ID is sent as a string, so the server converts it to the key column's type.
            selectCommand.Parameters.AddWithValue("@rowID", rowID.ToString());

            // set data adapter command and builder
            m_da = new SqlDataAdapter(selectCommand);
            // The builder is kept alive through the adapter so Update() can generate INSERT,
            // UPDATE and DELETE commands from this select.
            SqlCommandBuilder builder = new SqlCommandBuilder(m_da);

            // Initialize data table for updates
            m_dt = new DataTable();
            m_dt.TableName = tableName;

            try
            {
                // guard from errors
                m_dt.BeginLoadData();
                // Fill opens and closes the connection itself when it finds it closed, so no
                // explicit Open is needed here.
                m_da.Fill(m_dt);
                m_dt.EndLoadData();
            }
            catch (InvalidOperationException e)
            {
                throw e;
            }
            finally
            {
                // Close is safe to call on a connection that was never opened.
                sqlConnection.Close();
            }
        }

        private string GetPrimaryKey(string tableName, string connectionString)
        {
            string primarykey;

            // The SqlClient connection string is reused for OleDb by appending the SQLOLEDB
            // provider.
            using (OleDbConnection oleDBConnection = new OleDbConnection(connectionString + ";Provider=SQLOLEDB;"))
            {
                oleDBConnection.Open();

                try
                {
                    // Takes the first primary key row and its fourth column. A table with no
                    // primary key gives no rows, and indexing Rows[0] then throws; with a
                    // composite key only the first row's column is used.
                    primarykey = oleDBConnection.GetOleDbSchemaTable(
                        OleDbSchemaGuid.Primary_Keys, new object[] { null, null, tableName }).Rows[0].ItemArray[3].ToString();
                }
                catch (ArgumentException args)
                {
                    if (oleDBConnection != null)
                        oleDBConnection.Close();
                    throw args;
                }
                catch (OleDbException eo)
                {
                    if (oleDBConnection != null)
                        oleDBConnection.Close();
                    throw eo;
                }
                catch (System.InvalidCastException ic)
                {
                    if (oleDBConnection != null)
                        oleDBConnection.Close();
                    throw ic;
                }
                catch (InvalidOperationException io)
                {
                    if (oleDBConnection != null)
                        oleDBConnection.Close();
                    throw io;
                }
                catch (ConstraintException cone)
                {
                    if (oleDBConnection != null)
                        oleDBConnection.Close();
                    throw cone;
                }
                catch (ReadOnlyException re)
                {
                    if (oleDBConnection != null)
                        oleDBConnection.Close();
                    throw re;
                }
                catch (NoNullAllowedException ne)
                {
                    if (oleDBConnection != null)
                        oleDBConnection.Close();
                    throw ne;
                }
                catch (DeletedRowInaccessibleException dne)
                {
                    if (oleDBConnection != null)
                        oleDBConnection.Close();
                    throw dne;
                }
                finally
                {
                    // Runs after every catch above as well, so each connection is closed at least
                    // once whichever path is taken.
                    if (oleDBConnection != null)
                        oleDBConnection.Close();
                }
            }

            return primarykey;
        }

        #endregion // Constructors.

        #region Update

        /// <summary>
        /// Update the record.
        /// </summary>
        public void Update()
        {
            // Checks that at least one row was loaded; Row and UpdateRecord both read the first
            // row.
            if (m_dt == null || m_dt.Rows.Count == 0)
            {
                throw new DataException("DataSet null or no records to update.");
            }

            try
            {
                // The adapter writes only rows whose state is changed, and it checks the original
                // values against the database.
                m_da.Update(m_dt);
            }
            catch (ArgumentException)
            {
                // Every failure listed here is retried through UpdateRecord, which reloads the row
                // and copies over only the changed columns.
                UpdateRecord();
            }
            catch (InvalidOperationException)
            {
                UpdateRecord();
            }
            catch (DBConcurrencyException)
            {
                UpdateRecord();
            }
            catch (DataException)
            {
                UpdateRecord();
            }
            catch (FormatException)
            {
                UpdateRecord();
            }
            catch (SqlException)
            {
                UpdateRecord();
            }
        }

        private void UpdateRecord()
        {
            DataTable dt = new DataTable();
            // Reuses the original select, so the fresh table holds the row as it is in the
            // database now.
            SqlDataAdapter sqlDA = new SqlDataAdapter(m_da.SelectCommand);
            SqlCommandBuilder builder = new SqlCommandBuilder(sqlDA);
            sqlDA.Fill(dt);

            // If the row was deleted after loading, dt is empty and dt.Rows[0] below throws out of
            // this method.
            DataRow myRow = m_dt.Rows[0];

            // Copy each column value from the update row.
            foreach (DataColumn column in m_dt.Columns)
            {
                string currentValue = myRow[column, DataRowVersion.Current].ToString();
                // Reading the Original version throws for a newly added row, which has no
                // original.
                string originalValue = myRow[column, DataRowVersion.Original].ToString();

                // Values are compared as text, so a change that gives the same string, such as a
                // different type with the same text, is treated as unchanged.
                if (currentValue != originalValue)
                {
                    dt.Rows[0][column.Ordinal] = myRow[column];
                }
            }

            try
            {
                dt.BeginLoadData();
                // After these catches the failure is logged as a warning and passed on to the
                // caller of Update.
                sqlDA.Update(dt);
                dt.EndLoadData();
            }
            catch (DBConcurrencyException dbe)
            {
                System.Diagnostics.StackTrace st = new System.Diagnostics.StackTrace(true);
                ErrorLog.getInstance().logWarning(string.Format("Unable to update table {0} with ID {1}.\n{2}\nStack:{3}", m_tableName, m_rowID, 
                    dbe.ToString(), st.ToString()));
                throw;
            }
            catch (InvalidOperationException io)
            {
                System.Diagnostics.StackTrace st = new System.Diagnostics.StackTrace(true);
                ErrorLog.getInstance().logWarning(string.Format("Unable to update table {0} with ID {1}.\n{2}\nStack:{3}", m_tableName, m_rowID, 
                    io.ToString(), st.ToString()));
                throw;
            }
            catch (ArgumentNullException ane)
            {
                System.Diagnostics.StackTrace st = new System.Diagnostics.StackTrace(true);
                ErrorLog.getInstance().logWarning(string.Format("Unable to update table {0} with ID {1}.\n{2}\nStack:{3}", m_tableName, m_rowID,
                    ane.ToString(), st.ToString()));
                throw;
            }
            catch (SqlException sqle)
            {
                System.Diagnostics.StackTrace st = new System.Diagnostics.StackTrace(true);
                ErrorLog.getInstance().logWarning(string.Format("Unable to update table {0} with ID {1}.\n{2}\nStack:{3}", m_tableName, m_rowID,
                    sqle.ToString(), st.ToString()));
                throw;
            }
            catch (FormatException fe)
            {
                System.Diagnostics.StackTrace st = new System.Diagnostics.StackTrace(true);
                ErrorLog.getInstance().logWarning(string.Format("Unable to update table {0} with ID {1}.\n{2}\nStack:{3}", m_tableName, m_rowID,
                    fe.ToString(), st.ToString()));
                throw;
            }
        }

        /// <summary>
        /// Update
        /// </summary>
        /// <param name="keyName"></param>
        public void Update(string keyName)
        {
            if (m_dt == null || m_dt.Rows.Count == 0)
            {
                throw new DataException("DataSet null or no records to update.");
            }

            bool blsInsert = true;
            StringBuilder strSQLCmd = new StringBuilder(string.Format("UPDATE {0} SET \n", m_tableName));
            string currentValue;
            List<SqlParameter> parameters = new List<SqlParameter>();
            SqlParameter param;

            // Copy each column value from the update row.
            foreach (DataColumn column in m_dt.Columns)
            {
                // Row is null unless exactly one row was loaded, so this throws for tables that
                // returned several rows.
                currentValue = Row[column, DataRowVersion.Current].ToString();
                string originalValue = Row[column, DataRowVersion.Original].ToString();

                if (currentValue != originalValue)
                {
                    // The first changed column gets no leading comma; each later one is preceded
                    // by one.
                    if (!blsInsert)
                    {
                        strSQLCmd.Append(", \n");
                    }
                    else
                    {
                        blsInsert = false;
                    }

                    // Column names are written into the SQL text, while values go in as @column
                    // parameters.
                    strSQLCmd.Append(string.Format("{0} = @{0}", column.ColumnName));
                    param = new SqlParameter(string.Format("@{0}", column.ColumnName), Row[column, DataRowVersion.Current]);
                    parameters.Add(param);
                }
            }

            // The key column is named by the caller, while the value is always the row ID given at
            // construction.
            if (!SecurityCommonDb.ValidatePrimaryKey(keyName))
            {
                throw new ArgumentException("RecordUpdater.Update: Invalid primary key name - " + keyName);
            }
            strSQLCmd.Append(string.Format(" \nWHERE {0} = @{0}", keyName));

            param = new SqlParameter(string.Format("@{0}", keyName), m_rowID);

            parameters.Add(param);

            // When no column changed, no statement runs and nothing is written.
            if (!blsInsert)
            {
                string commandText = "";
                // The finished statement is run through the shared formatter before being
                // executed.
                SecurityCommonDb.FormatString(out commandText, strSQLCmd.ToString(), true);
                SqlCommand cmd = new SqlCommand(commandText, m_da.SelectCommand.Connection);
                try
                {
                    // The select's connection is shared here; Fill left it closed, so it is opened
                    // explicitly for this command.
                    cmd.Connection.Open();

                    if (parameters != null && parameters.Count > 0)
                    {
                        cmd.Parameters.AddRange(parameters.ToArray());
                    }

                    cmd.ExecuteNonQuery();

                    cmd.Connection.Close();
                }
                catch (InvalidOperationException io)
                {
                    m_da.SelectCommand.Connection.Close();
                    System.Diagnostics.StackTrace st = new System.Diagnostics.StackTrace(true);
                    ErrorLog.getInstance().logWarning(string.Format("Unable to update table {0} with ID {1}.\n{2}\n{3}\nStack:{4}", 
                        m_tableName, m_rowID, strSQLCmd.ToString(), 
                        io.ToString(), st.ToString()));
                    throw;
                }
                catch (InvalidCastException ice)
                {
                    m_da.SelectCommand.Connection.Close();
                    System.Diagnostics.StackTrace st = new System.Diagnostics.StackTrace(true);
                    ErrorLog.getInstance().logWarning(string.Format("Unable to update table {0} with ID {1}.\n{2}\n{3}\nStack:{4}", 
                        m_tableName, m_rowID, strSQLCmd.ToString(), 
                        ice.ToString(), st.ToString()));
                    throw;
                }
                catch (SqlException sqle)
                {
                    m_da.SelectCommand.Connection.Close();
                    System.Diagnostics.StackTrace st = new System.Diagnostics.StackTrace(true);
                    ErrorLog.getInstance().logWarning(string.Format("Unable to update table {0} with ID {1}.\n{2}\n{3}\nStack:{4}", 
                        m_tableName, m_rowID, strSQLCmd.ToString(), 
                        sqle.ToString(), st.ToString()));
                    throw;
                }
                finally
                {
                    // Makes sure the shared connection is closed even after a logged failure or
                    // one that is not caught.
                    if (cmd.Connection.State != ConnectionState.Closed)
                    {
                        cmd.Connection.Close();
                    }
                }
            }
        }
        #endregion

        #region IRecordUpdater Members

        public DataRow Row
        {
            get
            {
                // Returns a row only when exactly one was loaded; zero or several rows give null.
                if (m_dt != null && m_dt.Rows.Count == 1)
                {
                    return m_dt.Rows[0];
                }
                else
                {
                    return null;
                }
            }
        }

        #endregion
    }
}
