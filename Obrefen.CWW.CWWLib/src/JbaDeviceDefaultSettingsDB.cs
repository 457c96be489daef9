using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Obrefen.CWW.Discovery.ConfigSet.JobAccounting;
using Obrefen.CWW.CWWLib.interfaces;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// db access for the JBA device default settings
    /// </summary>
    public class JbaDeviceDefaultSettingsDB : BaseDB, IJbaDeviceDefaultSettingsDB
    {
        IJbaDeviceDefaultSettingsDB jbaDeviceDefaultSettingsDB;

        public JbaDeviceDefaultSettingsDB(string Dsn) : base(Dsn)
        {
            // The default settings are read and written as one JbaDeviceSettings object.
            this.jbaDeviceDefaultSettingsDB = CreateDatabaseObject( typeof(Obrefen.CWW.CWWLib.Sql.JbaDeviceDefaultSettingsDB), typeof(Obrefen.CWW.CWWLib.SqlCe.JbaDeviceDefaultSettingsDB), null) as IJbaDeviceDefaultSettingsDB;
        }
        public JbaDeviceSettings Get()
        {
            return this.jbaDeviceDefaultSettingsDB.Get();
        }
        public bool Update(JbaDeviceSettings defaultSettings)
        {
            return this.jbaDeviceDefaultSettingsDB.Update(defaultSettings);
        }
    }
}
