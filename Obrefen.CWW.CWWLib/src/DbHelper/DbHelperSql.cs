using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace Obrefen.CWW.CWWLib.DbHelper
{
    /// <summary>
    /// Thin SQL Server form of IDbHelper that passes every call through to SqlHelper; OLE DB is
    /// handled the same way by DbHelperOleDb.
    /// </summary>
    public class DbHelperSql : IDbHelper
    {
        #region public Methods

        public DataSet ExecuteDataset(string connectionString, CommandType commandType, string commandText)
        {
            return SqlHelper.ExecuteDataset(connectionString, commandType, commandText);
        }
        /// <summary>
        /// The values fill the stored procedure's parameters by position, not by name.
        /// </summary>
        public DataSet ExecuteDataset(string connectionString, String spName, params object[] parameterValues)
        {
            return SqlHelper.ExecuteDataset(connectionString, spName, parameterValues);
        }
        public DataSet ExecuteDataset(string connectionString, CommandType commandType, string commandText, params KeyValuePair<String, Object>[] commandParameters)
        {
            return SqlHelper.ExecuteDataset(connectionString, commandType, commandText, GetSqlParameters(commandParameters));
        }
        public int ExecuteNonQuery(string connectionString, CommandType commandType, string commandText)
        {
            return SqlHelper.ExecuteNonQuery(connectionString, commandType, commandText);
        }
        public int ExecuteNonQuery(string connectionString, String spName, params object[] parameterValues)
        {
            return SqlHelper.ExecuteNonQuery(connectionString, spName, parameterValues);
        }
        public int ExecuteNonQuery(string connectionString, CommandType commandType, string commandText, params KeyValuePair<String, Object>[] commandParameters)
        {
            return SqlHelper.ExecuteNonQuery(connectionString, commandType, commandText, GetSqlParameters(commandParameters));
        }
        public IDataReader ExecuteReader(string connectionString, CommandType commandType, string commandText)
        {
            return SqlHelper.ExecuteReader(connectionString, commandType, commandText);
        }
        public IDataReader ExecuteReader(string connectionString, String spName, params object[] parameterValues)
        {
            return SqlHelper.ExecuteReader(connectionString, spName, parameterValues);
        }
        public IDataReader ExecuteReader(string connectionString, CommandType commandType, string commandText, params KeyValuePair<String, Object>[] commandParameters)
        {
            return SqlHelper.ExecuteReader(connectionString, commandType, commandText, GetSqlParameters(commandParameters));
        }
        public object ExecuteScalar(string connectionString, CommandType commandType, string commandText)
        {
            return SqlHelper.ExecuteScalar(connectionString, commandType, commandText);
        }
        public object ExecuteScalar(string connectionString, String spName, params object[] parameterValues)
        {
            return SqlHelper.ExecuteScalar(connectionString, spName, parameterValues);
        }
        public object ExecuteScalar(string connectionString, CommandType commandType, string commandText, params KeyValuePair<String, Object>[] commandParameters)
        {
            return SqlHelper.ExecuteScalar(connectionString, commandType, commandText, GetSqlParameters(commandParameters));
        }

        /// <summary>
        /// This method will execute query and return the record id.
        /// </summary>
        /// <param name="dsn">connection string</param>
        /// <param name="strCommand">command name</param>
        /// <param name="commandParameters">command parameters</param>
        /// <returns>int</returns>
        public int ExecuteNonQueryReturnRecordID(string dsn, string strCommand, params KeyValuePair<string, object>[] commandParameters)
        {
            string strSQL;
            strSQL = ";SELECT SCOPE_IDENTITY();";
	        strCommand = strCommand + strSQL;
	        Object oRet = SqlHelper.ExecuteScalar(dsn, CommandType.Text, strCommand, GetSqlParameters(commandParameters));
	        // Returns 0 when the command inserted no identity row, so 0 can't be read as a valid
	        // ID.
	        if (Convert.IsDBNull(oRet))
                return 0;
	        else
		        return Convert.ToInt32(oRet);
	}

        private SqlParameter[] GetSqlParameters(KeyValuePair<string, object>[] commandParameters)
        {
            SqlParameter[] retArray = new SqlParameter[commandParameters.Length];
            for (int i = 0; i < commandParameters.Length; i++)
                retArray[i] = new SqlParameter(commandParameters[i].Key, commandParameters[i].Value);
            return retArray;
        }
        #endregion
    }
}
