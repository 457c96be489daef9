/*
 * Stores and reads named settings in the globalsettings table, one row per gs_name, with the value
 * kept as text. Both UpdateValue overloads work as an upsert: they first update gs_value for the
 * name and insert a new restorable row only when that update touches no row. The two overloads
 * differ only in what they write to gs_type on that insert. GetValueByName reads the stored value
 * back as a raw object for the caller to convert.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace Obrefen.CWW.CWWLib.SqlCe
{
    /// <summary>
    /// Data accessor layer for the 'globalsettings' table in the OBREFEN-NET database.
    /// </summary>
    class GlobalSettingsDB : BaseDB, IGlobalSettingsDB
    {
        public GlobalSettingsDB(string DSN) : base(DSN)
        {
        }

        /// <summary>
        /// A null value is stored as DBNull. Returns false only when the name is missing and the
        /// insert also affects no row. An existing row keeps its gs_type and gs_restorable, because
        /// only gs_value is updated.
        /// </summary>
        public bool UpdateValue(string name, string value)
        {
            string sqlCmd = "UPDATE [globalsettings] SET gs_value = @Value WHERE gs_name = @Name";
            object objValue = value;
            if (value == null) objValue = System.DBNull.Value;

            if (XDADbHelper.ExecuteNonQuery(base.Dsn, CommandType.Text, sqlCmd,
                new KeyValuePair<String, Object>("@Name", name),
                new KeyValuePair<String, Object>("@Value", objValue)) < 1)
            {
                // New rows get an empty gs_type and gs_restorable set to "1".
                sqlCmd = "INSERT INTO [globalsettings] (gs_value, gs_name,gs_type,gs_restorable) VALUES (@Value, @Name, @TypeToSave, @Restorable)";
                if (XDADbHelper.ExecuteNonQuery(base.Dsn, CommandType.Text, sqlCmd,
                    new KeyValuePair<String, Object>("@Name", name),
                    new KeyValuePair<String, Object>("@Value", objValue),
                    new KeyValuePair<String, Object>("@TypeToSave", string.Empty),
                    new KeyValuePair<String, Object>("@Restorable", "1")) < 1) 
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Follows the same update-then-insert flow, but a newly inserted row records
        /// type.ToString() in gs_type; for example, typeof(int) gives "System.Int32", and a null
        /// type leaves it empty. When the name already exists, the type argument is ignored.
        /// </summary>
        public bool UpdateValue(string name, string value, System.Type type)
        {
            string sqlCmd = "UPDATE [globalsettings] SET gs_value = @Value WHERE gs_name = @Name";
            object objValue = value;
            if (value == null) objValue = System.DBNull.Value;

            if (XDADbHelper.ExecuteNonQuery(base.Dsn, CommandType.Text, sqlCmd,
                new KeyValuePair<String, Object>("@Name", name),
                new KeyValuePair<String, Object>("@Value", objValue)) < 1)
            {
                string stypeString = "";
                if (type != null)
                    stypeString = type.ToString();

                sqlCmd = "INSERT INTO [globalsettings] (gs_value, gs_name, gs_type,gs_restorable) VALUES (@Value, @Name, @TypeToSave, @Restorable)";

                if (XDADbHelper.ExecuteNonQuery(base.Dsn, CommandType.Text, sqlCmd,
                    new KeyValuePair<String, Object>("@Name", name),
                    new KeyValuePair<String, Object>("@Value", objValue),
                    new KeyValuePair<String, Object>("@TypeToSave", stypeString),
                    new KeyValuePair<String, Object>("@Restorable", "1")) < 1)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Returns gs_value for the name as the data layer hands it back, so a stored null arrives
        /// as DBNull and the caller must cast or convert the object itself.
        /// </summary>
        public object GetValueByName(string name)
        {
            return XDADbHelper.ExecuteScalar(base.Dsn, CommandType.Text,
                "SELECT gs_value FROM [globalsettings] WHERE gs_name = @Name",
                new KeyValuePair<String, Object>("@Name", name));
        }

    }
}
