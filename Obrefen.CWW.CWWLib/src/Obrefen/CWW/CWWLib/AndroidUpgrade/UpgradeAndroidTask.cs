/*
 * Creates and reads Android upgrade tasks and turns task status codes into localized text.
 * Creating a task is a two-step write. The task row is inserted first through
 * AndroidUpgradeTaskDB, and the ID it returns is what allows the per-printer status rows to be
 * inserted through AndroidUpgradeStatusDB. The other methods forward straight to a DB helper built
 * from GS.Dsn on each call.
 */
using System;
using Obrefen.CWW.CWWLib.Entities;

namespace Obrefen.CWW.CWWLib.AndroidUpgrade
{
    public class UpgradeAndroidTask : Base
    {
        public UpgradeAndroidTask(IGlobalSettings GS) : base(GS) { }

        /// <summary>
        /// Returns the new task ID. When the ID is 0 or negative, no status rows are written and
        /// that value goes back to the caller as is.
        /// </summary>
        public int InsertNewAndroidUpgradeTask(UpgradeAndroidTaskData androidTask) // XD1-5982
        {
            AndroidUpgradeTaskDB upgradeAndroidTaskDB = new AndroidUpgradeTaskDB(GS.Dsn);
            int taskId = upgradeAndroidTaskDB.InsertNewAndroidUpgradeTask(androidTask);
            if (taskId > 0)
            {
                AndroidUpgradeStatusDB upgradeAndroidStatusDB = new AndroidUpgradeStatusDB(GS.Dsn);
                // Status rows must follow the task insert because each one needs the task ID. The
                // loop sets TaskID on the caller's own status objects, so after a positive ID such
                // as 42, every entry in androidTask.PrinterStatusList carries 42. A null list
                // throws at this point, after the task row has already been written.
                foreach (UpgradeAndroidStatusData printerStatus in androidTask.PrinterStatusList)
                {
                    printerStatus.TaskID = taskId;
                    upgradeAndroidStatusDB.InsertNewUpgradeTaskStatus(printerStatus);
                } 
            }
            return taskId;
        }

        /// <summary>
        /// Casts the code to AndroidTaskStatusType and looks up the matching language string. A
        /// code that matches no case returns string.Empty.
        /// </summary>
        static public string TaskStatusToString(int intStatus, LanguageDictionary LangObject, string LangID) // XD1-5982
        {
            string strStatus = string.Empty;
            switch ((AndroidTaskStatusType)intStatus)
            {
                case AndroidTaskStatusType.Pending:
                    strStatus = LangObject.getStringByEnumName(LangID, "SDE_PENDING");
                    break;
                case AndroidTaskStatusType.Running:
                    strStatus = LangObject.getStringByEnumName(LangID, "SDE_RUNNING");
                    break;
                case AndroidTaskStatusType.Completed:
                    strStatus = LangObject.getStringByEnumName(LangID, "SDE_COMPLETED");
                    break;
                case AndroidTaskStatusType.CompletedWithError:
                    strStatus = LangObject.getStringByEnumName(LangID, "SDE_COMPLETED_ERRORS1");//hijack upgrade completed with errors
                    break;
                case AndroidTaskStatusType.Stopped:
                    strStatus = LangObject.getStringByEnumName(LangID, "SDE_STOPPED1");//hijack upgrade stopped by user
                    break;
                case AndroidTaskStatusType.Error:
                    strStatus = LangObject.getStringByEnumName(LangID, "SDE_ERROR");
                    break;
                default:
                    // invalid string
                    break;
            }

            return strStatus;

        }

        public bool UpdateScheduledAndroidUpgradeStatus(string fileName, int printerId, DateTime dateTime, int upgradeStatus, string failureReason, string softwarelevel, int upgradeType) // XD1-5982
        {
            AndroidUpgradeStatusDB upgradeAndroidStatusDB = new AndroidUpgradeStatusDB(GS.Dsn);
            return upgradeAndroidStatusDB.UpdateScheduledAndroidUpgradeStatus(fileName, printerId, dateTime, upgradeStatus, failureReason, softwarelevel, upgradeType);
        }
        public UpgradeAndroidTaskData GetTaskDataByName(string taskName) // XD1-7268
        {
            AndroidUpgradeTaskDB upgradeAndroidTaskDB = new AndroidUpgradeTaskDB(GS.Dsn);
            UpgradeAndroidTaskData taskObj = upgradeAndroidTaskDB.GetTaskDataByName(taskName);
            return taskObj;
        }
    }
}
