/*
 * Static pass-through to the application-configuration store. Each call resolves the backend
 * factory from DBUtils.DBConn and forwards the key or key/value pair to that backend's
 * IAppConfigDBUtils, so nothing is cached here. GetAll is an instance method, so callers need an
 * AppConfigDBUtils object to reach it.
 */
using System.Collections.Specialized;

namespace CaldaNex.Utilities
{
    public class AppConfigDBUtils
    {
        public static string GetValueForKey(string keyName)
        {
            return ConfigUtilFactoryBuilder.GetDBFactory(DBUtils.DBConn).GetAppConfigDBUtils().GetValueForKey(keyName);
        }
        public NameValueCollection GetAll()
        {
            return ConfigUtilFactoryBuilder.GetDBFactory(DBUtils.DBConn).GetAppConfigDBUtils().GetAll();
        }
        public static void SetKeyValue(string key, string value)
        {
            ConfigUtilFactoryBuilder.GetDBFactory(DBUtils.DBConn).GetAppConfigDBUtils().SetKeyValue(key, value);
        }
        public static void UpdateValue(string key, string value)
        {
            ConfigUtilFactoryBuilder.GetDBFactory(DBUtils.DBConn).GetAppConfigDBUtils().UpdateValue(key, value);
        }

    }
}
