using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;

namespace Obrefen.CWW.CWWLib.Sql
{
    /// <summary>
    /// Reads and writes single key/value rows in the appSettings table; the table is treated as at
    /// most one row per SettingKey.
    /// </summary>
    class ApplicationSettingsDb : BaseDB, IApplicationSettingsDb
    {
        public ApplicationSettingsDb(string DSN) : base(DSN) { }

        public bool UpdateValue(string name, string value)
        {
            string sql = "UPDATE [appSettings] SET SettingValue = @SettingValue " +
                                     " WHERE SettingKey = @SettingKey";
            List<SqlParameter> lstParams = new List<SqlParameter>();
            lstParams.Add(new SqlParameter("@SettingValue", value));
            lstParams.Add(new SqlParameter("@SettingKey", name));

            // Update first, insert only when no row matched, so an existing key is overwritten
            // rather than duplicated. The same parameter list is reused for the insert because the
            // names match.
            if (SqlUtils.ExecuteSQLNonQuery(Dsn, CommandType.Text, sql, lstParams) < 1)
            {
                sql = "INSERT INTO [appSettings] ( SettingKey, SettingValue) " +
                                            "VALUES (@SettingKey, @SettingValue)";

                if (SqlUtils.ExecuteSQLNonQuery(Dsn, CommandType.Text, sql, lstParams) < 1)
                    return false;
            }

            return true;
        }

        public object GetValueByName(string name)
        {
            StringBuilder sb = new StringBuilder("SELECT SettingValue FROM [appSettings] WHERE SettingKey =");
            SqlUtils.ConvertStringIntoColumnValue(ref sb, name);
            // Drops the last character that ConvertStringIntoColumnValue appends after the quoted
            // value, so the statement ends on the closing quote.
            sb = sb.Remove(sb.Length-1,1);
            // Returns null when no row has this key.
            return SqlUtils.ExecuteScaler(Dsn, CommandType.Text, sb.ToString());
        }

        public string GetDatabaseType()
        {
            // Truncates @@VERSION to 25 characters and appends a space and the product version,
            // giving one short display string.
            string sql = "SELECT CONVERT(VARCHAR(25),@@VERSION)+SPACE(1) " +
                            "+CONVERT(VARCHAR(50),SERVERPROPERTY('ProductVersion')) AS 'SQL Server'";
            Object res = SqlUtils.ExecuteScaler(Dsn, CommandType.Text, sql);
            if (res == null) return "";
            return res.ToString();
        }
    }
}
