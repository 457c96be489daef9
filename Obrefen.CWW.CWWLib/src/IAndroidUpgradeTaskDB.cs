using System;
using System.Collections.Specialized;
using System.Data;
using System.Data.SqlClient;
using Obrefen.CWW.CWWLib.Entities;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Internal contract for Android upgrade tasks, keyed by an int taskId. Tasks can also be
    /// looked up by name or by file.
    /// </summary>
    interface IAndroidUpgradeTaskDB
    {
        /// <summary>
        /// Percent done for the task, meant as 0 to 100.
        /// </summary>
        int getPercentDone(int taskId);
        String getTaskNameById(int taskId);
        DataTable getTaskTable(int taskId);
        int InsertNewAndroidUpgradeTask(UpgradeAndroidTaskData androidTask);
        StringCollection GetTaskNamessByFileId(int fileId);
        void deleteFileById(int id);
        UpgradeAndroidTaskData GetTaskDataByName(String taskName);
        int GetAndroidUpgradeStatus(int taskId);
        int GetUpgradeType(int taskId);
        bool StopSelectedUpgradeTask(int taskId);
        bool RestartSelectedUpgradeTask(int taskId);
        void deleteTaskById(int taskId);

    }
}
