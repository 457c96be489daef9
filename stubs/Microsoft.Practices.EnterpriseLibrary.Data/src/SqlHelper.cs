// Stand-in for Enterprise Library's Data Access block: SqlHelper, the static helper that runs one
// command against SQL Server over a connection it opens from the connection string, and
// SqlHelperParameterCache, which asks the server for a stored procedure's parameters once and
// hands out copies.
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace Microsoft.Practices.EnterpriseLibrary.Data.Sql
{
    public sealed class SqlHelper
    {
        private SqlHelper() { }

        private static SqlCommand PrepareCommand(SqlConnection connection, CommandType commandType, string commandText, SqlParameter[] commandParameters)
        {
            SqlCommand command = new SqlCommand(commandText, connection);
            command.CommandType = commandType;
            if (commandParameters != null)
            {
                foreach (SqlParameter parameter in commandParameters)
                {
                    if (parameter == null)
                        continue;
                    // Null input values are sent as DBNull.
                    if ((parameter.Direction == ParameterDirection.Input || parameter.Direction == ParameterDirection.InputOutput) && parameter.Value == null)
                        parameter.Value = System.DBNull.Value;
                    command.Parameters.Add(parameter);
                }
            }
            return command;
        }

        public static int ExecuteNonQuery(string connectionString, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                connection.Open();
                using (SqlCommand command = PrepareCommand(connection, commandType, commandText, commandParameters))
                {
                    int rows = command.ExecuteNonQuery();
                    // Output parameters keep their values after the parameters are detached.
                    command.Parameters.Clear();
                    return rows;
                }
            }
        }

        /// <summary>The reader closes the connection when it is closed.</summary>
        public static SqlDataReader ExecuteReader(string connectionString, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            SqlConnection connection = new SqlConnection(connectionString);
            try
            {
                connection.Open();
                SqlCommand command = PrepareCommand(connection, commandType, commandText, commandParameters);
                SqlDataReader reader = command.ExecuteReader(CommandBehavior.CloseConnection);
                command.Parameters.Clear();
                return reader;
            }
            catch
            {
                connection.Close();
                throw;
            }
        }

        /// <summary>Runs a stored procedure, its parameters (as the server declares them) taking the values in order.</summary>
        private static SqlParameter[] SpParameters(string connectionString, string spName, object[] parameterValues)
        {
            if (parameterValues == null || parameterValues.Length == 0)
                return null;
            SqlParameter[] parameters = SqlHelperParameterCache.GetSpParameterSet(connectionString, spName);
            if (parameters.Length != parameterValues.Length)
                throw new System.ArgumentException("Parameter count does not match Parameter Value count.");
            for (int i = 0; i < parameters.Length; i++)
            {
                IDbDataParameter value = parameterValues[i] as IDbDataParameter;
                parameters[i].Value = value != null ? value.Value : parameterValues[i];
            }
            return parameters;
        }

        public static int ExecuteNonQuery(string connectionString, string spName, params object[] parameterValues)
        {
            return ExecuteNonQuery(connectionString, CommandType.StoredProcedure, spName, SpParameters(connectionString, spName, parameterValues));
        }

        public static SqlDataReader ExecuteReader(string connectionString, string spName, params object[] parameterValues)
        {
            return ExecuteReader(connectionString, CommandType.StoredProcedure, spName, SpParameters(connectionString, spName, parameterValues));
        }

        public static object ExecuteScalar(string connectionString, string spName, params object[] parameterValues)
        {
            return ExecuteScalar(connectionString, CommandType.StoredProcedure, spName, SpParameters(connectionString, spName, parameterValues));
        }

        public static DataSet ExecuteDataset(string connectionString, string spName, params object[] parameterValues)
        {
            return ExecuteDataset(connectionString, CommandType.StoredProcedure, spName, SpParameters(connectionString, spName, parameterValues));
        }

        public static DataSet ExecuteDataset(string connectionString, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                connection.Open();
                using (SqlCommand command = PrepareCommand(connection, commandType, commandText, commandParameters))
                using (SqlDataAdapter adapter = new SqlDataAdapter(command))
                {
                    DataSet dataSet = new DataSet();
                    adapter.Fill(dataSet);
                    command.Parameters.Clear();
                    return dataSet;
                }
            }
        }

        public static object ExecuteScalar(string connectionString, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                connection.Open();
                using (SqlCommand command = PrepareCommand(connection, commandType, commandText, commandParameters))
                {
                    object value = command.ExecuteScalar();
                    command.Parameters.Clear();
                    return value;
                }
            }
        }
    }

    public sealed class SqlHelperParameterCache
    {
        private static readonly Hashtable cache = Hashtable.Synchronized(new Hashtable());

        private SqlHelperParameterCache() { }

        public static SqlParameter[] GetSpParameterSet(string connectionString, string spName)
        {
            return GetSpParameterSet(connectionString, spName, false);
        }

        /// <summary>The procedure's parameters as the server declares them (the return value first when asked for), as fresh copies.</summary>
        public static SqlParameter[] GetSpParameterSet(string connectionString, string spName, bool includeReturnValueParameter)
        {
            string key = connectionString + ":" + spName + (includeReturnValueParameter ? ":include ReturnValue Parameter" : "");
            SqlParameter[] cached = (SqlParameter[])cache[key];
            if (cached == null)
            {
                using (SqlConnection connection = new SqlConnection(connectionString))
                using (SqlCommand command = new SqlCommand(spName, connection))
                {
                    command.CommandType = CommandType.StoredProcedure;
                    connection.Open();
                    SqlCommandBuilder.DeriveParameters(command);
                    if (!includeReturnValueParameter && command.Parameters.Count > 0 && command.Parameters[0].Direction == ParameterDirection.ReturnValue)
                        command.Parameters.RemoveAt(0);
                    cached = new SqlParameter[command.Parameters.Count];
                    command.Parameters.CopyTo(cached, 0);
                    foreach (SqlParameter parameter in cached)
                        parameter.Value = System.DBNull.Value;
                }
                cache[key] = cached;
            }
            SqlParameter[] copies = new SqlParameter[cached.Length];
            for (int i = 0; i < cached.Length; i++)
                copies[i] = (SqlParameter)((System.ICloneable)cached[i]).Clone();
            return copies;
        }
    }
}
