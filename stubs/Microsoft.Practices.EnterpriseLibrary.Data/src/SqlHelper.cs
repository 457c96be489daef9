// Stand-in for Enterprise Library's Data Access block: SqlHelper, the static helper that runs one
// command against SQL Server over a connection it opens from the connection string.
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
}
