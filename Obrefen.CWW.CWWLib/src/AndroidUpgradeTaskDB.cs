using System.Data;
using System.Collections.Specialized;
using Obrefen.CWW.CWWLib.interfaces;
using Obrefen.CWW.CWWLib.Entities;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Wrapper for Android upgrade tasks; the nested enum describes printer upgrade state.
    /// </summary>
    public class AndroidUpgradeTaskDB : BaseDB, IAndroidUpgradeTaskDB
    {
        #region PRIVATE FIELDS

        private IAndroidUpgradeTaskDB androidUpgradeTaskDB;

        #endregion

        #region CONSTRUCTORS
        public AndroidUpgradeTaskDB(string Dsn)
            : base(Dsn)
        {
            androidUpgradeTaskDB = CreateDatabaseObject(
                typeof(CWWLib.Sql.AndroidUpgradeTaskDB),
                typeof(CWWLib.SqlCe.AndroidUpgradeTaskDB),
                null) as IAndroidUpgradeTaskDB;
        }
        #endregion

        #region INTERFACE METHODS

        /// <summary>
        /// The values are 0 to 4 in declaration order, so inserting or reordering members changes
        /// any stored number.
        /// </summary>
        public enum PrinterUpgradeStatus
        {
            Scheduled,
            Running,
            Queued,
            Completed,
            Stopped
        }

        /// <summary>
        /// get percent done from taskId
        /// </summary>
        /// <param name="taskId"></param>
        /// <returns></returns>

        public int getPercentDone(int taskId)
        {
            return androidUpgradeTaskDB.getPercentDone(taskId);
        }

        /// <summary>
        /// gets the name of a task by its ID
        /// </summary>
        /// <param name="taskId"></param>
        /// <returns></returns>
        public string getTaskNameById(int taskId)
        {
            return androidUpgradeTaskDB.getTaskNameById(taskId);
        }

        /// <summary>
        /// get upgrade task table by id
        /// </summary>
        /// <param name="taskId"></param>
        /// <returns></returns>
        public DataTable getTaskTable(int taskId)
        {
           return androidUpgradeTaskDB.getTaskTable(taskId);
        }

        /// <summary>
        /// Function to save the Android Upgrade Task details.
        /// </summary>
        /// <param name="androidTask"></param>
        /// <returns></returns>
        public int InsertNewAndroidUpgradeTask(UpgradeAndroidTaskData androidTask)
        {
            return androidUpgradeTaskDB.InsertNewAndroidUpgradeTask(androidTask);
        }

        /// <summary>
        ///get task name from fileId
        /// </summary>
        /// <param name="fileId"></param>
        /// <returns></returns>
        public StringCollection GetTaskNamessByFileId(int fileId)
        {
            // Returns every task name that refers to the file, so a file in use by several tasks
            // yields several names.
            return androidUpgradeTaskDB.GetTaskNamessByFileId(fileId);
        }

        /// <summary>
        ///delete fileAttributes by Id
        /// </summary>
        /// <param name="id"></param>
        public void deleteFileById(int id)
        {
            androidUpgradeTaskDB.deleteFileById(id);
        }

        public UpgradeAndroidTaskData GetTaskDataByName(string taskName)
        {
            return androidUpgradeTaskDB.GetTaskDataByName(taskName);
        }
        /// <summary>
        /// delete task by id
        /// </summary>
        /// <param name="taskId"></param>
        public void deleteTaskById(int taskId)
        {
            androidUpgradeTaskDB.deleteTaskById(taskId);
        }

        public int GetAndroidUpgradeStatus(int taskId)
        {
            return androidUpgradeTaskDB.GetAndroidUpgradeStatus(taskId);
        }

        public int GetUpgradeType(int taskId)
        {
            return androidUpgradeTaskDB.GetUpgradeType(taskId);
        }

        public bool StopSelectedUpgradeTask(int taskId)
        {
            return androidUpgradeTaskDB.StopSelectedUpgradeTask(taskId);
        }

        public bool RestartSelectedUpgradeTask(int taskId)
        {
            return androidUpgradeTaskDB.RestartSelectedUpgradeTask(taskId);
        }

        #endregion

    }
}
