using System;
using System.Collections.Generic;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.OleDb;

namespace Obrefen.CWW.CWWLib.DbHelper
{
    /// <summary>
    /// Mirrors DbHelperSql for OLE DB, so both helpers can be swapped through IDbHelper.
    /// </summary>
    public class DbHelperOleDb : IDbHelper
    {
        #region public Methods

        public DataSet ExecuteDataset(string connectionString, CommandType commandType, string commandText)
        {
            return OleDbHelper.ExecuteDataset(connectionString, commandType, commandText);
        }
        public DataSet ExecuteDataset(string connectionString, String spName, params object[] parameterValues)
        {
            return OleDbHelper.ExecuteDataset(connectionString, spName, parameterValues);
        }
        public DataSet ExecuteDataset(string connectionString, CommandType commandType, string commandText, params KeyValuePair<String, Object>[] commandParameters)
        {
            return OleDbHelper.ExecuteDataset(connectionString, commandType, commandText, GetOleDbParameters(commandParameters));
        }
        public int ExecuteNonQuery(string connectionString, CommandType commandType, string commandText)
        {
            return OleDbHelper.ExecuteNonQuery(connectionString, commandType, commandText);
        }
        public int ExecuteNonQuery(string connectionString, String spName, params object[] parameterValues)
        {
            return OleDbHelper.ExecuteNonQuery(connectionString, spName, parameterValues);
        }
        public int ExecuteNonQuery(string connectionString, CommandType commandType, string commandText, params KeyValuePair<String, Object>[] commandParameters)
        {
            return OleDbHelper.ExecuteNonQuery(connectionString, commandType, commandText, GetOleDbParameters(commandParameters));
        }
        public IDataReader ExecuteReader(string connectionString, CommandType commandType, string commandText)
        {
            return OleDbHelper.ExecuteReader(connectionString, commandType, commandText);
        }
        public IDataReader ExecuteReader(string connectionString, String spName, params object[] parameterValues)
        {
            return OleDbHelper.ExecuteReader(connectionString, spName, parameterValues);
        }
        public IDataReader ExecuteReader(string connectionString, CommandType commandType, string commandText, params KeyValuePair<String, Object>[] commandParameters)
        {
            return OleDbHelper.ExecuteReader(connectionString, commandType, commandText, GetOleDbParameters(commandParameters));
        }
        public object ExecuteScalar(string connectionString, CommandType commandType, string commandText)
        {
            return OleDbHelper.ExecuteScalar(connectionString, commandType, commandText);
        }
        public object ExecuteScalar(string connectionString, String spName, params object[] parameterValues)
        {
            return OleDbHelper.ExecuteScalar(connectionString, spName, parameterValues);
        }

        /// <summary>
        /// Getting the new ID is left to OleDbHelper, since SCOPE_IDENTITY batching is specific to
        /// SQL Server.
        /// </summary>
        public int ExecuteNonQueryReturnRecordID(string dsn, string strCommand, params KeyValuePair<string, object>[] commandParameters)
        {
            return OleDbHelper.ExecuteNonQueryReturnRecordID(dsn, strCommand, GetOleDbParameters(commandParameters));
        }

        public object ExecuteScalar(string connectionString, CommandType commandType, string commandText, params KeyValuePair<String, Object>[] commandParameters)
        {
            return OleDbHelper.ExecuteScalar(connectionString, commandType, commandText, GetOleDbParameters(commandParameters));
        }

        /// <summary>
        /// OLE DB binds "?" placeholders by position, so the parameters have to come in the same
        /// order as they appear in the SQL text.
        /// </summary>
        private OleDbParameter[] GetOleDbParameters(KeyValuePair<string, object>[] commandParameters)
        {
            OleDbParameter[] retArray = new OleDbParameter[commandParameters.Length];
            for (int i = 0; i < commandParameters.Length; i++)
                retArray[i] = new OleDbParameter(commandParameters[i].Key, commandParameters[i].Value);
            return retArray;
        }
        #endregion


    }
}
