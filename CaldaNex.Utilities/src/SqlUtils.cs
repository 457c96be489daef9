// Written from its callers (the Sql back ends of this folder): SqlUtils was not among the files.
// Statements run through sp_executesql, as CWWLib's SqlUtils runs them.
using System;
using System.Data;
using System.Data.SqlClient;

namespace CaldaNex.Utilities
{
    public class SqlUtils
    {
        private const int CommandTimeout = 50;

        private static SqlCommand CreateCommand(SqlConnection conn, CommandType commType, string sqlString)
        {
            SqlCommand comm = new SqlCommand("sp_executesql", conn);
            comm.CommandTimeout = CommandTimeout;
            // Text is passed as @stmt; anything else as @param.
            comm.Parameters.AddWithValue(commType == CommandType.Text ? "@stmt" : "@param", sqlString);
            comm.CommandType = CommandType.StoredProcedure;
            return comm;
        }

        /// <summary>
        /// Returns the affected row count; 0 for a null statement.
        /// </summary>
        public static int ExecuteSQLNonQuery(string dsn, CommandType commType, string sqlString)
        {
            if (sqlString == null)
                return 0;
            using (SqlConnection conn = new SqlConnection(dsn))
            {
                conn.Open();
                using (SqlCommand comm = CreateCommand(conn, commType, sqlString))
                    return comm.ExecuteNonQuery();
            }
        }

        public static Object ExecuteScaler(string dsn, CommandType commType, string sqlString)
        {
            if (sqlString == null)
                return null;
            using (SqlConnection conn = new SqlConnection(dsn))
            {
                conn.Open();
                using (SqlCommand comm = CreateCommand(conn, commType, sqlString))
                    return comm.ExecuteScalar();
            }
        }

        /// <summary>
        /// The caller owns the reader, and closing it closes the connection opened here.
        /// </summary>
        public static SqlDataReader GetSQLDataReader(string dsn, CommandType commType, string sqlString)
        {
            SqlConnection conn = new SqlConnection(dsn);
            SqlCommand comm = CreateCommand(conn, commType, sqlString);
            conn.Open();
            return comm.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// Appends one SQL literal followed by a trailing comma: N'text' with quotes doubled,
        /// 'date', Null, or the value as is.
        /// </summary>
        public static void ConvertStringIntoColumnValue(ref System.Text.StringBuilder strCommand, object value)
        {
            if (value is string)
                strCommand.AppendFormat("N'{0}',", ((string)value).Replace("'", "''"));
            else if (value is DateTime)
                strCommand.AppendFormat("'{0}',", value);
            else if (value == null)
                strCommand.Append("Null,");
            else
                strCommand.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, "{0},", value);
        }
    }
}
