// Written from their callers (CommonCommandInterPreter, the ConfigUtil factories and CaldaNex.Process):
// the action-log classes were not among the files.
using System;

namespace CaldaNex.Utilities
{
    /// <summary>
    /// Who started a logged action.
    /// </summary>
    public enum ActionLogSourceType
    {
        System = 0,
    }

    /// <summary>
    /// One logged action (a command, an export, an alert run): a row of [appActionLog].
    /// A date left at DateTime.MinValue is not set.
    /// </summary>
    [Serializable]
    public class ActionLogGroup
    {
        public string ID;
        public string Description;
        public DateTime ArrivalTime = DateTime.MinValue;
        public DateTime StartTime = DateTime.MinValue;
        public DateTime CompleteTime = DateTime.MinValue;
        public string Status;
        public int Source;

        private static IActionLogGroup Store
        {
            get { return ConfigUtilFactoryBuilder.GetDBFactory(DBUtils.DBConn).GetActionLogGroupUtil(); }
        }

        public static void Insert(ActionLogGroup group)
        {
            Store.Insert(group);
        }

        public static void Update(ActionLogGroup group)
        {
            Store.Update(group);
        }

        public static ActionLogGroup[] GetAll()
        {
            return Store.GetAll();
        }

        public static void DeleteAll()
        {
            Store.DeleteAll();
        }
    }

    /// <summary>
    /// One device's part of a logged action: a row of [appActionLogEntry] under its group.
    /// </summary>
    [Serializable]
    public class ActionLogEntry
    {
        public string ID;
        public int DeviceID;
        public DateTime StartTime = DateTime.MinValue;
        public DateTime CompleteTime = DateTime.MinValue;
        public string Status;

        public static void Insert(string groupID, ActionLogEntry entry)
        {
            ConfigUtilFactoryBuilder.GetDBFactory(DBUtils.DBConn).GetActionLogUtil().Insert(groupID, entry);
        }
    }
}
