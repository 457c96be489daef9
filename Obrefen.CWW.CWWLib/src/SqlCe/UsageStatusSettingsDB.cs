using System;
using System.Collections.Generic;
using Obrefen.CWW.CWWLib.Entities;
using System.Data;

namespace Obrefen.CWW.CWWLib.SqlCe
{
    class UsageStatusSettingsDB : BaseDB, Obrefen.CWW.CWWLib.IUsageStatusSettingsDB
    {
        /// <summary>
        /// Constructor takes the dataase connection string.
        /// </summary>
        /// <param name="DSN"></param>
        public UsageStatusSettingsDB(string DSN)
            : base(DSN)
        { }

        /// <summary>
        /// Tries an update first, then inserts if no row matched. Returns false only if the insert
        /// also affects no rows. A null value is stored as a database null.
        /// </summary>
        public bool UpdateValue(String name, String value)
        {
            #region Initialization
            String update_query = "UPDATE [UsageStatusSettings] SET us_value = @Value WHERE us_name = @Name";
            String insert_query = "INSERT INTO [UsageStatusSettings] (us_value, us_name) VALUES (@Value, @Name)";

            object val = value;
            if (value == null)
            {
                val = DBNull.Value;
            }
            #endregion
            // The update must come first so an existing name is never inserted twice.
            if (XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, update_query, new KeyValuePair<String, object>("@Name", name), new KeyValuePair<String, object>("@Value", val)) < 1)
            {
                // No rows updated, let's insert
                if (XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, insert_query, new KeyValuePair<String, object>("@Name", name), new KeyValuePair<String, object>("@Value", val)) < 1)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Returns whatever ExecuteScalar yields for the name, which may be a missing value or a
        /// database null.
        /// </summary>
        public object GetValueByName(String name)
        {
            // string.Format has no placeholders here; the name is bound as a parameter.
            String query = string.Format("SELECT us_value FROM UsageStatusSettings WHERE us_name = @Name");
            return XDADbHelper.ExecuteScalar(Dsn, CommandType.Text, query, new KeyValuePair<String, object>("@Name", name));
        }
        

      

    }
}
