using System.Collections.Generic;
using System.Data;

namespace Obrefen.CWW.CWWLib.DbHelper
{
    /// <summary>
    /// ADO.NET helper. Every call takes the connection string, so no connection is held between
    /// calls.
    /// </summary>
    public interface IDbHelper
    {
        DataSet ExecuteDataset(string connectionString, CommandType commandType, string commandText);

        /// <summary>
        /// Parameter values bind to the stored procedure by position, so their order must match the
        /// procedure.
        /// </summary>
        DataSet ExecuteDataset(string connectionString, string spName, params object[] parameterValues);

        /// <summary>
        /// Named parameters as key-value pairs, so order does not matter.
        /// </summary>
        DataSet ExecuteDataset(string connectionString, CommandType commandType, string commandText, params KeyValuePair<string, object>[] commandParameters);

        int ExecuteNonQuery(string connectionString, CommandType commandType, string commandText);

        int ExecuteNonQuery(string connectionString, string spName, params object[] parameterValues);

        int ExecuteNonQuery(string connectionString, CommandType commandType, string commandText, params KeyValuePair<string, object>[] commandParameters);

        /// <summary>
        /// The caller owns the returned reader and must dispose it.
        /// </summary>
        IDataReader ExecuteReader(string connectionString, CommandType commandType, string commandText);

        IDataReader ExecuteReader(string connectionString, string spName, params object[] parameterValues);

        IDataReader ExecuteReader(string connectionString, CommandType commandType, string commandText, params KeyValuePair<string, object>[] commandParameters);

        object ExecuteScalar(string connectionString, CommandType commandType, string commandText);

        object ExecuteScalar(string connectionString, string spName, params object[] parameterValues);

        object ExecuteScalar(string connectionString, CommandType commandType, string commandText, params KeyValuePair<string, object>[] commandParameters);

        /// <summary>
        /// Returns the ID of the inserted record instead of a count of affected rows.
        /// </summary>
        int ExecuteNonQueryReturnRecordID(string dsn, string strCommand, params KeyValuePair<string, object>[] commandParameters);
    }
}
