/*
 * Chooses the backend factory from the shape of a connection string. Any semicolon-separated part
 * that contains ".sdf" selects the Access factory, and every other string selects the Sql factory.
 * The instance comes from CommonFactoryCreator's shared slot.
 */
namespace CaldaNex.Utilities
{
    public class ConfigUtilFactoryBuilder
    {
        public static bool IsConnectionStringForSqlCe(string conn)
        {
            bool bSqlCeConn = false;

            if (conn != null)
            {
                string[] strTokens = conn.Split(';');
                for (int i = 0; i < strTokens.Length; i++)
                {
                    // The match is case-sensitive and may fall anywhere in a part: "Data
                    // Source=C:\data\app.sdf;Persist Security Info=False" returns true at the
                    // first part, while ".SDF" or a null string returns false.
                    if (strTokens[i].TrimEnd().Contains(".sdf"))
                    {
                        bSqlCeConn = true;
                        break;
                    }
                }
            }

            return bSqlCeConn;
        }

        public static ConfigUtilClassFactoryInterface GetDBFactory(string dsn)
        {
            if (IsConnectionStringForSqlCe(dsn))
            {
                return (ConfigUtilClassFactoryInterface)CommonFactoryCreator.GetInstance(typeof(ConfigUtilClassFactoryAccess), dsn);
            }
            else
            {
                return (ConfigUtilClassFactoryInterface)CommonFactoryCreator.GetInstance(typeof(ConfigUtilClassFactorySql), dsn);
            }
        }
    }
    
}
