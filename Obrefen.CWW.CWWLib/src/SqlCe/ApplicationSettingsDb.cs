using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace Obrefen.CWW.CWWLib.SqlCe
{
    /// <summary>
    /// Key/value store for application settings in the appSettings table.
    /// </summary>
    class ApplicationSettingsDb : BaseDB, IApplicationSettingsDb
    {
        public ApplicationSettingsDb(string DSN)
            : base(DSN)
        {
        }

        /// <summary>
        /// Upsert: tries an update first and inserts only if no row matched, so a new key costs two
        /// statements.
        /// </summary>
        public bool UpdateValue(string name, string value)
        {
            string SQL_UPDATE = "UPDATE [appSettings] SET SettingValue = @SettingValue WHERE SettingKey = @SettingKey";
            {
                var db = this.Dsn;
                object settingValue = value;
                // A null value is stored as database NULL, not as an empty string.
                if (value == null)
                {
                    settingValue = Convert.DBNull;
                }
                // Update and insert are separate calls, so two writers with a new key at once can
                // both insert.
                if (XDADbHelper.ExecuteNonQuery(db, CommandType.Text, SQL_UPDATE, new KeyValuePair<string, object>("@SettingKey", name), new KeyValuePair<string, object>("@SettingValue", settingValue)) < 1)
                {
                    string SQL_INSERT = "INSERT INTO [appSettings] (SettingValue, SettingKey) VALUES (@SettingValue, @SettingKey)";
                    if (XDADbHelper.ExecuteNonQuery(db, CommandType.Text, SQL_INSERT, new KeyValuePair<string, object>("@SettingKey", name), new KeyValuePair<string, object>("@SettingValue", settingValue)) < 1)
                    {
                        // False only when both the update and the insert changed no rows.
                        return false;
                    }
                }

                return true;
            }
        }

        /// <summary>
        /// Returns the first matching value; a missing key and a NULL stored value cannot be told
        /// apart here.
        /// </summary>
        public object GetValueByName(string name)
        {
            string SQL_SELECT = "SELECT SettingValue FROM [appSettings] WHERE SettingKey = @SettingKey";
            {
                var db = this.Dsn;
                return XDADbHelper.ExecuteScalar(db, CommandType.Text, SQL_SELECT, new KeyValuePair<string, object>("@SettingKey", name));
            }
        }

        /// <summary>
        /// Always returns an empty string.
        /// </summary>
        public String GetDatabaseType()
        {
            { return ""; }
        }
    }
}
