// Written from their callers (IAppConfigDBUtils and the ConfigUtil factories): the application
// settings stores were not among the files. Settings are the rows (SettingKey, SettingValue) of
// [appSettings], as CWWLib's ApplicationSettingsDb keeps them; the database version is the
// gs_version global setting.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;

namespace CaldaNex.Utilities
{
    public abstract class CommonAppConfigDBUtils : CommonActionLogStore, IAppConfigDBUtils
    {
        protected abstract object ExecuteScalar(string connectionStr, string command, params KeyValuePair<string, object>[] parameters);

        public virtual string GetValueForKey(string keyName)
        {
            object value = ExecuteScalar(DBUtils.DBConn, "SELECT [SettingValue] FROM [appSettings] WHERE [SettingKey]=" + Placeholder("SettingKey"), P("SettingKey", keyName));
            return (value == null || value == DBNull.Value) ? null : Convert.ToString(value);
        }

        public virtual NameValueCollection GetAll()
        {
            NameValueCollection all = new NameValueCollection();
            using (IDataReader reader = GetDataReader(DBUtils.DBConn, "SELECT [SettingKey],[SettingValue] FROM [appSettings]"))
            {
                while (reader.Read())
                    all.Add(DBUtils.getDBString(reader, "SettingKey"), DBUtils.getDBString(reader, "SettingValue"));
            }
            return all;
        }

        /// <summary>
        /// Writes the value, adding the setting when it is not there yet.
        /// </summary>
        public virtual void SetKeyValue(string key, string value)
        {
            if (SettingExists(key))
                UpdateValue(key, value);
            else
                ExecuteNonQuery(DBUtils.DBConn, "INSERT INTO [appSettings] ([SettingKey],[SettingValue]) VALUES (" + Placeholder("SettingKey") + "," + Placeholder("SettingValue") + ")",
                    P("SettingKey", key), P("SettingValue", DbValue(value)));
        }

        public virtual bool SettingExists(string key)
        {
            object count = ExecuteScalar(DBUtils.DBConn, "SELECT COUNT(*) FROM [appSettings] WHERE [SettingKey]=" + Placeholder("SettingKey"), P("SettingKey", key));
            return count != null && count != DBNull.Value && Convert.ToInt32(count) > 0;
        }

        public virtual void UpdateValue(string key, string value)
        {
            ExecuteNonQuery(DBUtils.DBConn, "UPDATE [appSettings] SET [SettingValue]=" + Placeholder("SettingValue") + " WHERE [SettingKey]=" + Placeholder("SettingKey"),
                P("SettingValue", DbValue(value)), P("SettingKey", key));
        }

        public virtual string GetDBVersion()
        {
            object value = ExecuteScalar(DBUtils.DBConn, "SELECT [gs_value] FROM [globalsettings] WHERE [gs_name]=" + Placeholder("Name"), P("Name", "gs_version"));
            return (value == null || value == DBNull.Value) ? null : Convert.ToString(value);
        }
    }

    public class AppConfigDBUtilsSql : CommonAppConfigDBUtils
    {
        protected override int ExecuteNonQuery(string connectionStr, string command, params KeyValuePair<string, object>[] parameters)
        {
            using (System.Data.SqlClient.SqlCommand cmd = ActionLogSqlRunner.Command(connectionStr, command, parameters))
            using (cmd.Connection)
                return cmd.ExecuteNonQuery();
        }

        protected override object ExecuteScalar(string connectionStr, string command, params KeyValuePair<string, object>[] parameters)
        {
            using (System.Data.SqlClient.SqlCommand cmd = ActionLogSqlRunner.Command(connectionStr, command, parameters))
            using (cmd.Connection)
                return cmd.ExecuteScalar();
        }

        protected override IDataReader GetDataReader(string connectionStr, string command, params KeyValuePair<string, object>[] parameters)
        {
            return ActionLogSqlRunner.Command(connectionStr, command, parameters).ExecuteReader(CommandBehavior.CloseConnection);
        }

        protected override string Placeholder(string name)
        {
            return "@" + name;
        }
    }

    public class AppConfigDBUtilsAccess : CommonAppConfigDBUtils
    {
        protected override int ExecuteNonQuery(string connectionStr, string command, params KeyValuePair<string, object>[] parameters)
        {
            return Microsoft.Practices.EnterpriseLibrary.Data.SqlCe.OleDbHelper.ExecuteNonQuery(connectionStr, CommandType.Text, command, ActionLogOleDbRunner.Parameters(parameters));
        }

        protected override object ExecuteScalar(string connectionStr, string command, params KeyValuePair<string, object>[] parameters)
        {
            return Microsoft.Practices.EnterpriseLibrary.Data.SqlCe.OleDbHelper.ExecuteScalar(connectionStr, CommandType.Text, command, ActionLogOleDbRunner.Parameters(parameters));
        }

        protected override IDataReader GetDataReader(string connectionStr, string command, params KeyValuePair<string, object>[] parameters)
        {
            return Microsoft.Practices.EnterpriseLibrary.Data.SqlCe.OleDbHelper.ExecuteReader(connectionStr, CommandType.Text, command, ActionLogOleDbRunner.Parameters(parameters));
        }

        protected override string Placeholder(string name)
        {
            return "?";
        }
    }
}
