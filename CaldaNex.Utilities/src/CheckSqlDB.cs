// Written from its caller (ConfigUtilClassFactorySql) and its sibling CheckSqlCeDB: the SQL
// Server database check was not among the files.
namespace CaldaNex.Utilities
{
    using System;
    using System.Data.SqlClient;

    public class CheckSqlDB : ICheckDB
    {
        /// <summary>
        /// Both the CWW and the discovery databases must open; either failing gives CONNECTION_FAILED.
        /// </summary>
        public DB_CHECK_RESULT_NEW PerformCWWDBCheck()
        {
            if (CheckSqlConnection(DBUtils.DBConn) && CheckSqlConnection(DBUtils.DBConnDisco))
                return DB_CHECK_RESULT_NEW.OK;
            return DB_CHECK_RESULT_NEW.CONNECTION_FAILED;
        }

        public static bool CheckSqlConnection(string connStr)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(connStr))
                {
                    conn.Open();
                }
                return true;
            }
            catch (SqlException)
            {
                return false;
            }
            catch (ArgumentException)
            {
                return false;
            }
            catch (InvalidOperationException)
            {
                return false;
            }
        }

        /// <summary>
        /// Size in MB of the database's files (pages of 8 KB).
        /// </summary>
        public double GetDataBaseSize(string connection)
        {
            using (SqlConnection conn = new SqlConnection(connection))
            {
                conn.Open();
                using (SqlCommand comm = new SqlCommand("SELECT SUM(CAST([size] AS bigint)) FROM sys.database_files", conn))
                {
                    object pages = comm.ExecuteScalar();
                    if (pages == null || pages == DBNull.Value)
                        return 0;
                    return Convert.ToInt64(pages) * 8.0 / 1024.0;
                }
            }
        }
    }
}
