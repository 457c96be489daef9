using System;
using System.Data;
using System.Data.Common;
using CommunicationSystem = Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem;

namespace Obrefen.CWW.CWWLib.ConfigurationSet
{
    /// <summary>
    /// What the configuration task pages ask of the stored configuration sets: how many there are,
    /// and a placeholder set for a printer reset task that has none.
    /// </summary>
    public static partial class ConfigSetManager
    {
        public static int GetNumConfigSets()
        {
            DbProviderFactory dbFactory = Common.GetFactoryProvider();
            using (IDbConnection conn = dbFactory.CreateConnection())
            {
                conn.ConnectionString = Common.getDSN();
                using (IDbCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = "select count(*) from [NewConfigurationSet]";
                    cmd.CommandType = CommandType.Text;
                    conn.Open();
                    return Convert.ToInt32(cmd.ExecuteScalar());
                }
            }
        }

        /// <summary>
        /// Saves a new, empty configuration set and returns it read back, so that its ConfigSet
        /// carries the number (cs_configsetID) the database gave it.
        /// </summary>
        public static SmartConfigSet CreateDummyConfigSet(CommunicationSystem comm)
        {
            SmartConfigSet dummy = new SmartConfigSet(Guid.NewGuid(), comm);
            dummy.Save();
            dummy.ConfigSet = ConfigSet.GetByIdentity(dummy.ConfigSet.ConfigSetID);
            return dummy;
        }
    }
}
