using System.Data.SqlClient;
using Obrefen.Installer.Platform.InfoLogging;

namespace DBCreateNT.Business.WIX.CWW
{
    /// <summary>
    /// Takes a database into single-user mode (dropping other sessions) before it is changed,
    /// and back to multi-user afterwards. A database that does not exist yet is left alone.
    /// </summary>
    public class KickOffUsers
    {
        private readonly HTMLLogger logger;

        public KickOffUsers(HTMLLogger logger)
        {
            this.logger = logger;
        }

        public void KickAllDBUsersOff(SqlConnection dbConn, string databaseName)
        {
            logger.Output("[KickAllDBUsersOff] " + databaseName);
            SetUserAccess(dbConn, databaseName, "SINGLE_USER WITH ROLLBACK IMMEDIATE");
        }

        public void TakeOutOfSingleUser(SqlConnection dbConn, string databaseName)
        {
            logger.Output("[TakeOutOfSingleUser] " + databaseName);
            SetUserAccess(dbConn, databaseName, "MULTI_USER");
        }

        private void SetUserAccess(SqlConnection dbConn, string databaseName, string access)
        {
            using (SqlCommand cmd = new SqlCommand("", dbConn))
            {
                cmd.CommandTimeout = Database.COMMAND_TIMEOUT;
                cmd.CommandText = "SELECT COUNT(*) FROM master.sys.databases WHERE name = @name";
                cmd.Parameters.AddWithValue("@name", databaseName);
                if ((int)cmd.ExecuteScalar() == 0)
                {
                    logger.Output("Database " + databaseName + " does not exist yet");
                    return;
                }
                cmd.Parameters.Clear();
                cmd.CommandText = "ALTER DATABASE [" + databaseName.Replace("]", "]]") + "] SET " + access;
                cmd.ExecuteNonQuery();
            }
        }
    }
}
