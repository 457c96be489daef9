using System.Data.SqlClient;
using System.Data.SqlServerCe;
using Obrefen.CWW.CWWLib.Sql;
using Obrefen.CWW.CWWLib.SqlCe;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Facade over the SQL or SQL CE settings store. Its behaviour depends entirely on the backend
    /// chosen here.
    /// </summary>
    public class ApplicationSettingsDB:BaseDB,IApplicationSettingsDb
    {
        private IApplicationSettingsDb devDB;

        public ApplicationSettingsDB(string Dsn) : base(Dsn)
        {
            // If the cast yields null, all three methods throw NullReferenceException.
            devDB = CreateDatabaseObject(typeof(Obrefen.CWW.CWWLib.Sql.ApplicationSettingsDb), typeof(Obrefen.CWW.CWWLib.SqlCe.ApplicationSettingsDb), null) as IApplicationSettingsDb;
        }

        public bool UpdateValue(string name, string value)
        {
            return devDB.UpdateValue(name, value);
        }

        public object GetValueByName(string name)
        {
            return devDB.GetValueByName(name);
        }

        public string GetDatabaseType()
        {
            return devDB.GetDatabaseType();
        }
    }
}
