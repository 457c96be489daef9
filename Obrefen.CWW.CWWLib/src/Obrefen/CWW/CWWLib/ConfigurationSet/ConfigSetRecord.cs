using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;

namespace Obrefen.CWW.CWWLib.ConfigurationSet
{
    /// <summary>
    /// Reads and writes the stored row of a generated config-set base (ScanDefaultsBase, SystemTimeOutBase,
    /// PrintBase, SmartSecurityConfigSetBase, SmartScanServiceConfigSetBase) the way the hand-written bases do
    /// it column by column: each column is the backing field of the same name ("_" + column) that the base
    /// declares with a plain type; the row is upserted on its key column.
    /// </summary>
    internal static class ConfigSetRecord
    {
        private static bool IsColumnType(Type t)
        {
            return t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(Guid) || t == typeof(DateTime);
        }

        private static FieldInfo Column(Type type, string name)
        {
            FieldInfo field = type.GetField("_" + name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
            return field != null && IsColumnType(field.FieldType) && name != "Changed" && name != "IsNew" ? field : null;
        }

        /// <summary>Fills target's fields from the row(s) read (the last row wins); false when there is none.</summary>
        internal static bool Load(object target, Type type, string commandText, CommandType commandType, string parameterName, object value)
        {
            bool found = false;
            using (SqlCommand cmd = new SqlCommand(commandText, new SqlConnection(Common.getDSN())))
            {
                cmd.CommandType = commandType;
                cmd.Parameters.AddWithValue(parameterName, value);
                cmd.Connection.Open();
                using (SqlDataReader dr = cmd.ExecuteReader(CommandBehavior.CloseConnection))
                {
                    while (dr.Read())
                    {
                        for (int i = 0; i < dr.FieldCount; i++)
                        {
                            FieldInfo field = Column(type, dr.GetName(i));
                            if (field == null || dr.IsDBNull(i))
                                continue;
                            object v = dr.GetValue(i);
                            if (!field.FieldType.IsInstanceOfType(v))
                                v = field.FieldType.IsEnum ? Enum.ToObject(field.FieldType, v) : Convert.ChangeType(v, field.FieldType);
                            field.SetValue(target, v);
                        }
                        found = true;
                    }
                }
            }
            return found;
        }

        /// <summary>
        /// Inserts the row of source into table, or updates it when a row with its key is there. With identityKey the
        /// key is an identity column: a record without one (key below 1) is inserted and gets the new key.
        /// </summary>
        internal static void Save(object source, Type type, string table, string keyColumn, bool identityKey = false)
        {
            FieldInfo key = Column(type, keyColumn);
            bool insertIdentity = identityKey && Convert.ToInt64(key.GetValue(source)) < 1;
            List<string> names = type.GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                .Where(f => f.Name.StartsWith("_") && Column(type, f.Name.Substring(1)) != null).Select(f => f.Name.Substring(1))
                .Where(n => !(identityKey && n == keyColumn)).ToList();
            string columns = string.Join(",", names.Select(n => "[" + n + "]")), values = string.Join(",", names.Select(n => "@" + n));
            string update = string.Format("UPDATE dbo.[{0}] SET {2} WHERE [{1}] = @{1}", table, keyColumn,
                string.Join(",", names.Where(n => n != keyColumn).Select(n => "[" + n + "] = @" + n)));
            string sql = insertIdentity ? string.Format("INSERT INTO dbo.[{0}] ({1}) values ({2}); select SCOPE_IDENTITY()", table, columns, values)
                : identityKey ? update
                : string.Format("if not exists(select [{1}] from dbo.[{0}] where [{1}] = @{1})\r\n INSERT INTO dbo.[{0}] ({2}) values ({3})\r\nELSE\r\n {4}", table, keyColumn, columns, values, update);
            using (SqlCommand cmd = new SqlCommand(sql, new SqlConnection(Common.getDSN())))
            {
                foreach (string n in names)
                {
                    object v = Column(type, n).GetValue(source);
                    // Enums are stored as ints; an unset date is raised to the earliest date SQL Server takes.
                    if (v is DateTime && (DateTime)v < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
                        v = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
                    cmd.Parameters.AddWithValue("@" + n, v == null ? DBNull.Value : v is Enum ? (object)Convert.ToInt32(v) : v);
                }
                if (identityKey && !insertIdentity)
                    cmd.Parameters.AddWithValue("@" + keyColumn, key.GetValue(source));
                cmd.Connection.Open();
                object newKey = cmd.ExecuteScalar();
                cmd.Connection.Close();
                if (insertIdentity)
                    key.SetValue(source, Convert.ChangeType(newKey, key.FieldType));
            }
        }
    }
}
