using System;
using System.Linq;
using System.Text;
using System.Data;
using Obrefen.CWW.CWWLib.DbHelper;
using System.Data.Common;
using System.Data.SqlServerCe;
using System.Data.SqlClient;
using Obrefen.GARDETRA.XDM.Utils;

namespace Obrefen.CWW.CWWLib.SqlCe
{
    /// <summary>
    /// TableUpdater class.
    /// Class to dynamically update a SQL CE table.
    /// </summary>
    internal class TableUpdater : ITableUpdater
    {
        #region Fields
        private DataTable m_dt;
        private string m_tableName;
        private string m_primarykey;
        private IDbHelper m_XDADbHelper = null;
        private String Dsn = "";
        #endregion

        #region Methods

        /// <summary>
        /// Gets a datarow at the specified row Id.
        /// </summary>
        /// <param name="rowID"></param>
        /// <returns></returns>
        public DataRow Row(int rowID)
        {
            if (this.m_dt == null || this.m_dt.Rows.Count < 1)
            {
                return null;
            }

            
            try
            {
                return this.m_dt.Rows.Find(rowID);
            }
            catch (MissingPrimaryKeyException ex)
            {
                throw new DMException(ex.Message);
            }
        }

        private void DataBaseHelper(string connectionString)
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            builder.ConnectionString = connectionString.ToLower();

            if (builder.ContainsKey("server"))
            {
                this.m_XDADbHelper = new DbHelperSql();
            }
            else
            {
                this.m_XDADbHelper = new DbHelperOleDb();
            }

        }

        internal IDbHelper XDADbHelper
        {
            get
            {
                return this.m_XDADbHelper;
            }
        }

        /// <summary>
        /// Gets a datarows the in the table.
        /// </summary>
        public DataRowCollection Rows
        {
            get
            {
                if (this.m_dt != null)
                {
                    return this.m_dt.Rows;
                }
                else
                {
                    return null;
                }
            }
        }

        #endregion

        #region Constructors /Destructors

        /// <summary>
        /// TableUpdater standard constructor.
        /// </summary>
        /// <param name="tableName">datatable name</param>
        /// <param name="connectionString">connection string</param>
        public TableUpdater(string tableName, string connectionString)
        {
            Initialize(tableName, -1, connectionString, GetPrimaryKey(tableName, connectionString));
        }

        /// <summary>
        /// Initializes the TableUpdater class.
        /// </summary>
        /// <param name="tableName">Table Name</param>
        /// <param name="rowID">Row Id to be loaded.</param>
        /// <param name="connectionString"></param>
        public TableUpdater(string tableName, int rowID, string connectionString)
        {
            Initialize(tableName, rowID, connectionString, GetPrimaryKey(tableName, connectionString));

        }

        /// <summary>
        /// TableUpdater standard constructor.
        /// </summary>
        /// <param name="tableName">datatable name</param>
        /// <param name="connectionString">connection string</param>
        public TableUpdater(string tableName, string connectionString, string primaryKey)
        {
            Initialize(tableName, -1, connectionString, primaryKey);
        }

        /// <summary>
        /// Initializes the TableUpdater class.
        /// </summary>
        /// <param name="tableName">Table Name</param>
        /// <param name="rowID">Row Id to be loaded.</param>
        /// <param name="connectionString"></param>
        public TableUpdater(string tableName, int rowID, string connectionString, string primaryKey)
        {
            Initialize(tableName, rowID, connectionString, primaryKey);

        }

        #endregion

        /// <summary>
        /// Initializes the tableUpdater class.
        /// </summary>
        /// <param name="tableName">Table Name to initialize</param>
        /// <param name="rowID">RowId to load.</param>
        /// <param name="connectionString"></param>
        private void Initialize(string tableName, int rowID, string connectionString, string primaryKey)
        {
            this.m_tableName = tableName;
            this.m_primarykey = primaryKey;
            this.Dsn = connectionString;
            DataBaseHelper(connectionString);

            string query = null;

            if (rowID < 0)
            {
                query = "select * from " + tableName;
            }
            else
            {
                query = "select * from " + tableName + " where " + this.m_primarykey + " = " + rowID.ToString();
            }

            try
            {
                DataSet ds = this.XDADbHelper.ExecuteDataset(connectionString, CommandType.Text, query);
                if (ds.Tables.Count > 0)
                {
                    this.m_dt = ds.Tables[0];
                    this.m_dt.TableName = tableName;
                    this.m_dt.PrimaryKey = new DataColumn[] { this.m_dt.Columns[this.m_primarykey] };
                }
            }
            catch (System.Data.SqlServerCe.SqlCeException ex)
            {
                throw new DMException(ex.Message);
            }
            catch (SqlException ex)
            {
                throw new DMException(ex.Message);
            }

        }

        /// <summary>
        /// Gets the Primary Key for the table passed.
        /// </summary>
        /// <param name="tableName">Table to get Primary Key</param>
        /// <returns>Primary key.</returns>
        private string GetPrimaryKeySqlCe(string tableName, string connectionString)
        {
            string primaryKey = null;

            string strQuery = "select COLUMN_NAME from INFORMATION_SCHEMA.INDEXES where TABLE_NAME='" + (tableName ?? string.Empty).Replace("'", "''") +
                                     "' and PRIMARY_KEY=1";
            try
            {
                using (IDataReader reader = this.XDADbHelper.ExecuteReader(connectionString, CommandType.Text, strQuery))
                {
                    if (reader.Read())
                    {
                        primaryKey = (string)reader["COLUMN_NAME"];
                    }
                }
            }
            catch (System.Data.SqlServerCe.SqlCeException ex)
            {
                throw new DMException(ex.Message);
            }
            catch (SqlException ex)
            {
                throw new DMException(ex.Message);
            }
            return primaryKey;
        }


        private string GetPrimaryKey(string tableName, string connectionString)
        {
            DataBaseHelper(connectionString);
            return this.GetPrimaryKeySqlCe(tableName, connectionString);

        }

        /// <summary>
        /// Updates the data in the table.  
        /// </summary>
        public void Update()
        {
            if (null == m_dt || m_dt.Rows.Count == 0)
            {
                return;
            }

            Update(m_primarykey);

        }

        /// <summary>
        /// Updates the table using user defined key.
        /// </summary>
        /// <param name="keyName"></param>
        public void Update(string keyName)
        {
            if (null == m_dt || m_dt.Rows.Count == 0)
            {
                throw new DataException("DataSet null or no records to update.");
            }

            try
            {
                //
                //Iterate through the rows. 
                //
                foreach (DataRow row in m_dt.Rows)
                {
                    if (row.RowState != DataRowState.Modified) continue;        // Nothing to update
                    bool fFirst = true;
                    StringBuilder sqlStatement = new StringBuilder(string.Format("UPDATE {0} SET \n", m_tableName));
                    string newValue, originalValue;
                    foreach (DataColumn dataColumn in m_dt.Columns)
                    {
                        newValue = row[dataColumn, DataRowVersion.Current].ToString().Replace("\0", "");
                        originalValue = row[dataColumn, DataRowVersion.Original].ToString();
                        if ((newValue != originalValue))
                        {
                            if (!fFirst)
                            {
                                sqlStatement.Append(", \n");
                            }
                            else
                            {
                                fFirst = false;
                            }
                            string dataType = row[dataColumn].GetType().Name;

                            switch (dataType)
                            {
                                case "Boolean":
                                    sqlStatement.Append(string.Format("{0} = {1}", dataColumn.ColumnName,
                                                                                   Convert.ToInt16(row[dataColumn, DataRowVersion.Current])));
                                    break;
                                case "String":
                                    sqlStatement.Append(string.Format("{0} = '{1}'", dataColumn.ColumnName,
                                                                              newValue.Replace("'", "''")));
                                    break;
                                case "Int32":
                                case "Int64":
                                case "Decimal":
                                case "Double":
                                case "Single":
                                    sqlStatement.Append(string.Format("{0} = {1}", dataColumn.ColumnName,
                                                                              Convert.ToString(row[dataColumn, DataRowVersion.Current], System.Globalization.CultureInfo.InvariantCulture)));
                                    break;
                                case "DateTime":
                                    DateTime tmpVal = (DateTime)row[dataColumn];
                                    sqlStatement.Append(string.Concat(string.Format("{0} = '", dataColumn.ColumnName), BaseDB.formatCanonicalDate(tmpVal), "'"));
                                    break;
                                case "DBNull":
                                    sqlStatement.Append(string.Format("{0} = null", dataColumn.ColumnName));
                                    break;
                                default:
                                    sqlStatement.Append(string.Format("{0} = {1}", dataColumn.ColumnName, newValue));
                                    break;
                            }
                        }
                    }

                    sqlStatement.Append(string.Format(" \nWHERE {0} = {1}", keyName, row[keyName]));

                    if (!fFirst)
                    {
                        XDADbHelper.ExecuteNonQuery(this.Dsn, CommandType.Text, sqlStatement.ToString());
                    }
                }
            }
            catch (SqlCeException ex)
            {
                throw new DMException(ex.Message);
            }
            catch (SqlException ex)
            {
                throw new DMException(ex.Message);
            }
        }
    }
}
