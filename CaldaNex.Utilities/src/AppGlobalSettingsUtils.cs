/*
 * Static pass-through to the global-settings store. Every call picks the backend from
 * DBUtils.DBConn and hands the key, value and restorable flag, unchanged, to that backend's
 * IGlobalSettingsDBUtils. Values travel as object, so callers cast what comes back.
 */
namespace CaldaNex.Utilities
{
    public class AppGlobalSettingsUtils
    {
        public static object GetValueForKey(string keyName)
        {
            return ConfigUtilFactoryBuilder.GetDBFactory(DBUtils.DBConn).GetGlobalSettingsDBUtil().GetValueForKey(keyName);
        }

        public static void SetKeyValue(string key, object value, bool restorable)
        {
            ConfigUtilFactoryBuilder.GetDBFactory(DBUtils.DBConn).GetGlobalSettingsDBUtil().SetKeyValue(key, value, restorable);
        }

        public static void UpdateValue(string key, object value)
        {
            ConfigUtilFactoryBuilder.GetDBFactory(DBUtils.DBConn).GetGlobalSettingsDBUtil().UpdateValue(key, value);
        }




    }
}
