// Stand-in for Enterprise Library's Data Access block: OleDbHelper, the static helper that runs one
// command over OLE DB (the Access database) over a connection it opens from the connection string.
using System.Data;
using System.Data.OleDb;

namespace Microsoft.Practices.EnterpriseLibrary.Data.SqlCe
{
    public sealed class OleDbHelper
    {
        private OleDbHelper() { }

        private static OleDbCommand PrepareCommand(OleDbConnection connection, CommandType commandType, string commandText)
        {
            OleDbCommand command = new OleDbCommand(commandText, connection);
            command.CommandType = commandType;
            return command;
        }

        public static int ExecuteNonQuery(string connectionString, CommandType commandType, string commandText)
        {
            using (OleDbConnection connection = new OleDbConnection(connectionString))
            {
                connection.Open();
                using (OleDbCommand command = PrepareCommand(connection, commandType, commandText))
                    return command.ExecuteNonQuery();
            }
        }

        public static object ExecuteScalar(string connectionString, CommandType commandType, string commandText)
        {
            using (OleDbConnection connection = new OleDbConnection(connectionString))
            {
                connection.Open();
                using (OleDbCommand command = PrepareCommand(connection, commandType, commandText))
                    return command.ExecuteScalar();
            }
        }

        /// <summary>The reader closes the connection when it is closed.</summary>
        public static OleDbDataReader ExecuteReader(string connectionString, CommandType commandType, string commandText)
        {
            OleDbConnection connection = new OleDbConnection(connectionString);
            try
            {
                connection.Open();
                return PrepareCommand(connection, commandType, commandText).ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch
            {
                connection.Close();
                throw;
            }
        }
        // Overloads taking parameters (CWWLib's DbHelperOleDb and CaldaNex.Utilities call them).
        // OLE DB binds "?" placeholders by position, so parameters come in statement order.
        private static OleDbCommand PrepareCommand(OleDbConnection connection, CommandType commandType, string commandText, OleDbParameter[] commandParameters)
        {
            OleDbCommand command = PrepareCommand(connection, commandType, commandText);
            if (commandParameters != null)
            {
                foreach (OleDbParameter p in commandParameters)
                {
                    if (p.Value == null)
                        p.Value = System.DBNull.Value;
                    command.Parameters.Add(p);
                }
            }
            return command;
        }

        /// <summary>
        /// A stored procedure with its values by position: one unnamed parameter per value.
        /// </summary>
        private static OleDbParameter[] PositionalParameters(object[] parameterValues)
        {
            OleDbParameter[] result = new OleDbParameter[parameterValues == null ? 0 : parameterValues.Length];
            for (int i = 0; i < result.Length; i++)
                result[i] = new OleDbParameter("@p" + i, parameterValues[i] ?? System.DBNull.Value);
            return result;
        }

        public static int ExecuteNonQuery(string connectionString, CommandType commandType, string commandText, params OleDbParameter[] commandParameters)
        {
            using (OleDbConnection connection = new OleDbConnection(connectionString))
            {
                connection.Open();
                using (OleDbCommand command = PrepareCommand(connection, commandType, commandText, commandParameters))
                    return command.ExecuteNonQuery();
            }
        }

        public static int ExecuteNonQuery(string connectionString, string spName, params object[] parameterValues)
        {
            return ExecuteNonQuery(connectionString, CommandType.StoredProcedure, spName, PositionalParameters(parameterValues));
        }

        /// <summary>
        /// Runs an INSERT and returns the identity of the row it added (@@IDENTITY on the same connection).
        /// </summary>
        public static int ExecuteNonQueryReturnRecordID(string connectionString, string commandText, params OleDbParameter[] commandParameters)
        {
            using (OleDbConnection connection = new OleDbConnection(connectionString))
            {
                connection.Open();
                using (OleDbCommand command = PrepareCommand(connection, CommandType.Text, commandText, commandParameters))
                    command.ExecuteNonQuery();
                using (OleDbCommand identity = PrepareCommand(connection, CommandType.Text, "SELECT @@IDENTITY"))
                {
                    object id = identity.ExecuteScalar();
                    return (id == null || id == System.DBNull.Value) ? -1 : System.Convert.ToInt32(id);
                }
            }
        }

        public static object ExecuteScalar(string connectionString, CommandType commandType, string commandText, params OleDbParameter[] commandParameters)
        {
            using (OleDbConnection connection = new OleDbConnection(connectionString))
            {
                connection.Open();
                using (OleDbCommand command = PrepareCommand(connection, commandType, commandText, commandParameters))
                    return command.ExecuteScalar();
            }
        }

        public static object ExecuteScalar(string connectionString, string spName, params object[] parameterValues)
        {
            return ExecuteScalar(connectionString, CommandType.StoredProcedure, spName, PositionalParameters(parameterValues));
        }

        /// <summary>The reader closes the connection when it is closed.</summary>
        public static OleDbDataReader ExecuteReader(string connectionString, CommandType commandType, string commandText, params OleDbParameter[] commandParameters)
        {
            OleDbConnection connection = new OleDbConnection(connectionString);
            try
            {
                connection.Open();
                return PrepareCommand(connection, commandType, commandText, commandParameters).ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch
            {
                connection.Close();
                throw;
            }
        }

        public static OleDbDataReader ExecuteReader(string connectionString, string spName, params object[] parameterValues)
        {
            return ExecuteReader(connectionString, CommandType.StoredProcedure, spName, PositionalParameters(parameterValues));
        }

        public static DataSet ExecuteDataset(string connectionString, CommandType commandType, string commandText)
        {
            return ExecuteDataset(connectionString, commandType, commandText, (OleDbParameter[])null);
        }

        public static DataSet ExecuteDataset(string connectionString, CommandType commandType, string commandText, params OleDbParameter[] commandParameters)
        {
            using (OleDbConnection connection = new OleDbConnection(connectionString))
            {
                connection.Open();
                using (OleDbCommand command = PrepareCommand(connection, commandType, commandText, commandParameters))
                using (OleDbDataAdapter adapter = new OleDbDataAdapter(command))
                {
                    DataSet ds = new DataSet();
                    adapter.Fill(ds);
                    return ds;
                }
            }
        }

        public static DataSet ExecuteDataset(string connectionString, string spName, params object[] parameterValues)
        {
            return ExecuteDataset(connectionString, CommandType.StoredProcedure, spName, PositionalParameters(parameterValues));
        }
    }
}
