using System;
using System.Data.SqlServerCe;

namespace Obrefen.CWW.CWWLib.SqlCe
{
    /// <summary>
    /// Per-printer task detail rows are not supported in this edition. Both members throw on every
    /// call.
    /// </summary>
    class ConfigSetTasksDetailDB : BaseDB, IConfigSetTasksDetailDB
    {
        public ConfigSetTasksDetailDB(string Dsn) : base(Dsn)
        {
        }

        public void Delete(int configSetsTaskID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public int Insert(int configSetsTaskID, int printerID)
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
