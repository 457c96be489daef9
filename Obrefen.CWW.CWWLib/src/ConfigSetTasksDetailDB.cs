using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Obrefen.CWW.CWWLib.Sql;


namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Forwards to the engine-specific implementation chosen by BaseDB.
    /// </summary>
    public class ConfigSetTasksDetailDB : BaseDB, IConfigSetTasksDetailDB
    {
        IConfigSetTasksDetailDB configSetTasksDetailDB;
        public ConfigSetTasksDetailDB(string Dsn)
            : base(Dsn)
        {
            // The "as" cast leaves the field null if the created object does not implement the
            // interface, and Delete would then throw.
            configSetTasksDetailDB = CreateDatabaseObject(typeof(Obrefen.CWW.CWWLib.Sql.ConfigSetTasksDetailDB), typeof(Obrefen.CWW.CWWLib.SqlCe.ConfigSetTasksDetailDB), null) as IConfigSetTasksDetailDB;
        }

        public void Delete(int configSetsTaskID)
        {
            configSetTasksDetailDB.Delete(configSetsTaskID);
        }
    }
}
