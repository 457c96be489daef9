using System;
using Obrefen.CWW.CWWLib.FeatureInstallation;
using MimeZo.Services.API.Client;
using Constants = MimeZo.Services.API.Client.Constants;

namespace Obrefen.CWW.CWWLib.FirmwareUpgrade
{
    /// <summary>
    /// Scheduler event named "PrinterUpgrade" that runs the earliest pending firmware upgrade task
    /// and reschedules itself for the next one.
    /// </summary>
    public class TaskManager : SchedulerEvent
    {
        public static Task m_currentTask;
        private TaskManagerDataAccess m_tmda = null;
        private int m_taskId = 0;

        public TaskManager() :
            base((IGlobalSettings)GlobalSettings.getInstance(), "PrinterUpgrade", false)
        {
            logSource = Constants.LogSource.FIRMWARE_UPGRADE;
            m_tmda = new TaskManagerDataAccess();
            base.WakeUpEvent += new wakeUpDelegate(this.TaskManager_WakeUpEvent);
        }

        /// <summary>
        /// Counters are zeroed before start() so the reported attempted and answered totals cover
        /// only this run; success is reported as true whatever start() did.
        /// </summary>
        private void TaskManager_WakeUpEvent(string strParam, out int devicesAttempted, out int devicesAnswered, out bool success)
        {
            FirmwareUpgradeGlobals.DevicesAnswered = 0;
            FirmwareUpgradeGlobals.DevicesAttempted = 0;

            VerboseLogger.logVerboseInfo("***************************************************************************************************************************", logSource);
            VerboseLogger.logVerboseInfo(String.Format("TaskManager -> TaskManager_WakeUpEvent - Firmware Upgrade Policy Starting"), logSource);
            start();
            VerboseLogger.logVerboseInfo(String.Format("TaskManager -> TaskManager_WakeUpEvent - Firmware Upgrade Policy Completed"), logSource);

            devicesAttempted = FirmwareUpgradeGlobals.DevicesAttempted;
            devicesAnswered = FirmwareUpgradeGlobals.DevicesAnswered;
            success = true;
        }

        /// <summary>
        /// If a task is still marked Running, its event stats are closed out and its printers are
        /// settled before the next task is looked up.
        /// </summary>
        public override void wakeUp(string strParam, string eventName)
        {
            if (this.m_tmda.isTaskRunning())
            {
                EventStatsDB tmpESDB = new EventStatsDB(base.GS.Dsn);
                EventDB tmpED = new EventDB(base.GS.Dsn);

                int runningTaskId = this.m_tmda.getTaskIdByStatus(FirmwareUpgradeEnums.TaskStatus.Running);
                Task abortingTask = new Task(runningTaskId, true);

                // The aborted run's stats are written with the run's start time and the counters
                // as they stood.
                tmpESDB.Update(tmpED.GetEventID("PrinterUpgrade"), abortingTask.StartTime, DateTime.Now, 0, 100, FirmwareUpgradeGlobals.DevicesAttempted, FirmwareUpgradeGlobals.DevicesAnswered);

                PrinterUpgradeCollection tmpPUCol = abortingTask.Collection;
                // Printers still Sending are marked Aborted with a general send error; printers in
                // Verifying trigger a polling pass instead.
                foreach (PrinterUpgrade pu in tmpPUCol)
                {
                    if (pu.OperationStatus == FirmwareUpgradeEnums.PrinterUpgradeStatus.Sending)
                    {
                        pu.OperationStatus = FirmwareUpgradeEnums.PrinterUpgradeStatus.Aborted;
                        pu.SendStatus = FirmwareUpgradeEnums.PrinterUpgradeSendStatus.GeneralError;
                    }
                    else if (pu.OperationStatus == FirmwareUpgradeEnums.PrinterUpgradeStatus.Verifying)
                    {
                        PollingManager tmpPM = new PollingManager();
                        tmpPM.RunOnce(true);
                    }
                }
            }
            // This call sits after the running task's loop, so the base wakeUp runs once whatever
            // the size of that task's collection, and once when no task is running.
            base.wakeUp(strParam, eventName);

            // A result of -1 means no scheduled task was found, so the Pending status lookup is
            // tried next.
            this.m_taskId = this.m_tmda.getEarliestPendingTask();

            //If no tasks are scheduled look for pending tasks
            if (-1 == this.m_taskId)
            {
                this.m_taskId = this.m_tmda.getTaskIdByStatus(FirmwareUpgradeEnums.TaskStatus.Pending);
            }

            // Any negative id means nothing to schedule, and the event is left as it was.
            if (!(this.m_taskId < 0))
            {
                TaskDataAccess task = new TaskDataAccess(this.m_taskId);
                this.NextScheduledTime = task.GetScheduledTime();

                TimeSpan span = this.NextScheduledTime.Subtract(DateTime.Now);
                // TimeSpan.TotalMinutes covers the whole span, truncated to whole minutes; a
                // task 2 hours 10 minutes away gives an interval of 130.
                if ((long)span.TotalMinutes > 0)
                {
                    this.Interval = (long)span.TotalMinutes;
                }
                else
                {
                    // Times already past, or under a minute away, get the smallest interval of 1
                    // minute.
                    this.Interval = 1;
                }
                this.IntervalType = Obrefen.Scheduler.IntervalEnum.Minute;

                this.Disabled = false;
                this.Save();
            }
        }

        public void start()
        {
            // Only an id greater than zero starts a run; -1 and 0 are both skipped.
            this.m_taskId = this.m_tmda.getEarliestPendingTask();

            if (this.m_taskId > 0)
            {
                // Reset the historical results data when the task has not been retried yet.
                PrinterUpgradeTaskDB task = new PrinterUpgradeTaskDB(this.Dsn);
                // A retry count of zero or less means this is the first attempt, so earlier
                // results are cleared; retries keep the history.
                if (task.getRetryCount(m_taskId) <= 0)
                {
                    task.ResetHistoricalResultsData(m_taskId);
                    VerboseLogger.logVerboseInfo(String.Format("TaskManager -> start - ResetHistoricalResultsData completed for the TaskID - {0}", m_taskId), logSource);
                }

                Task tmpTask = new Task(this.m_taskId, true);
                tmpTask.Status = FirmwareUpgradeEnums.TaskStatus.Running;
                tmpTask.StartTime = DateTime.Now;

                // The original start date is recorded only on non-CUPS platforms and only on the
                // first attempt, so retries keep the first attempt's date.
                if (ApplicationEntitlement.getInstance().PlatformFamily != FamilyType.CUPS)
                {
                    if (tmpTask.Retries <= 0)
                    {
                        tmpTask.OriginalStartDate = tmpTask.StartTime;
                    }
                }

                // For remote commands the command status is set to Running and reported before the
                // upgrade itself starts.
                if (tmpTask.IsRemoteCommand)
                {
                    VerboseLogger.logVerboseInfo(String.Format("TaskManager -> start - UpdateCommandStatus Starting for Remote command ID - {0} ", tmpTask == null ? "null" : Convert.ToString(tmpTask.RemoteCommandID)), logSource);
                    CaldaNex.Process.CommandInterpreterDB.UpdateCommandStatus(tmpTask.RemoteCommandID.ToString(), Obrefen.GALDELOR.RemoteDeviceManagement.CommandStatusDesc.Running);
                    VerboseLogger.logVerboseInfo(String.Format("TaskManager -> start - UpdateCommandStatus completed for Remote command ID - {0} ", tmpTask == null ? "null" : Convert.ToString(tmpTask.RemoteCommandID)), logSource);
                    CaldaNex.Process.CommandHandlerUpgradeDevice.ReportCommandStatusToXsm(tmpTask.RemoteCommandID);
                    VerboseLogger.logVerboseInfo(String.Format("TaskManager -> start - ReportCommandStatusToXsm completed for Remote command ID - {0} ", tmpTask == null ? "null" : Convert.ToString(tmpTask.RemoteCommandID)), logSource);
                }

                VerboseLogger.logVerboseInfo(string.Format("TaskManager -> start - Firmware Upgrade Starting"), logSource);
                tmpTask.start();
                VerboseLogger.logVerboseInfo(string.Format("TaskManager -> start - Firmware Upgrade Started"), logSource);

                // Progress numbers are set after tmpTask.start() returns.
                tmpTask.setProgressNumbers();
            }
        }

        /// <summary>
        /// Creates a task, its printer rows, retry settings and polling checkpoints, then schedules
        /// this event once. Returns the new task id, or -1 when an exception is caught or the save
        /// fails.
        /// </summary>
        public int AddToUpgradeQueue(
            string fileId,
            bool upgradeNow,
            DateTime nextSchedTime,
            string taskName,
            string userName,
            string codeword,
            string printerIdList,
            int checkEvery,
            int checkForUpTo,
            Guid remoteCommandID,
            bool isCustomerView,
            string createdByUser,
            bool retryEnabled,
            int retries,
            int hoursBeforeRetry,
            bool retryWindowEnabled,
            DateTime windowStart,
            DateTime windowEnd
            )
        {
            try
            {
                PrinterUpgradeTaskDB puDB = new PrinterUpgradeTaskDB(this.Dsn);
                PrinterUpgradeStatusDB puStatusDB = new PrinterUpgradeStatusDB(this.Dsn);
                PrinterUpgradeRetryDB puRetryDB = new PrinterUpgradeRetryDB(this.Dsn);
                if (upgradeNow)
                {
                    // int.Parse throws FormatException or OverflowException on a bad file id; both
                    // are caught below and give -1.
                    puDB.addTask(taskName, int.Parse(fileId), DateTime.Now, isCustomerView);
                }
                else
                {
                    puDB.addTask(taskName, int.Parse(fileId), nextSchedTime, isCustomerView);
                }
                // The id is looked up by name, so two tasks sharing a name could resolve to the
                // wrong task.
                int taskId = puDB.getTaskIdByTaskName(taskName);
                puDB.setUserName(userName, taskId);
                //PrinterUpgradeTaskDB
                puDB.setCodeword(codeword, taskId);
                puDB.SetStatusPolling(taskId, checkEvery, checkForUpTo);
                puDB.SetRemoteCommandID(remoteCommandID, taskId);
                puDB.SetCreatedByUser(createdByUser, taskId);

                //PrinterUpgradeStatusDB
                puStatusDB.addUpgradePrinters(printerIdList, taskId);

                // Retry settings are stored only on non-CUPS platforms.
                if (ApplicationEntitlement.getInstance().PlatformFamily != FamilyType.CUPS)
                {
                    puRetryDB.addRetry(taskId, retryEnabled, retries, hoursBeforeRetry, retryWindowEnabled, windowStart, windowEnd);
                }

                //Add Polling Information
                //Build Statuses for each device at each point they need to be verified

                System.Data.DataTable puDT = puStatusDB.getDataTableByTaskId(taskId);
                // A zero interval would never advance the loop below, so 0 falls back to every 5
                // minutes for up to 15 minutes.
                if (checkEvery == 0)
                {
                    checkEvery = 5;
                }
                if (checkForUpTo == 0)
                {
                    checkForUpTo = 15;
                }
                foreach (System.Data.DataRow item in puDT.Rows)
                {
                    // One checkpoint per multiple of checkEvery up to checkForUpTo; 5 and 15 give
                    // checkpoints at 5, 10 and 15. If checkEvery is larger than checkForUpTo, no
                    // checkpoints are added.
                    for (int count = checkEvery; count <= checkForUpTo; count += checkEvery)
                    {
                        puStatusDB.AddPrinterUpgradePostStatus((int)item["pus_id"], count, -1);
                    }
                }

                if (!upgradeNow)
                {
                    // A later task never pushes back an earlier pending run; the stored time is
                    // replaced only if it has already passed or the new time is sooner.
                    if (this.NextScheduledTime < DateTime.Now || nextSchedTime < this.NextScheduledTime)
                    {
                        this.NextScheduledTime = nextSchedTime;
                    }
                }
                else
                {
                    this.NextScheduledTime = DateTime.Now;
                }
                this.Param = taskName;
                this.IntervalType = Obrefen.Scheduler.IntervalEnum.Once;

                // RunOnce is called only after a successful save, so an immediate upgrade always
                // has its schedule stored.
                if (!this.Save())
                {
                    this.Logger.logError("TaskManager.AddToUpgradeQueue failed");
                    return -1;
                }
                else if (upgradeNow)
                    this.RunOnce(true);

                return taskId;
            }
            catch (System.FormatException fexc)
            {
                this.Logger.logError(fexc);
                return -1;
            }
            catch (System.OverflowException oexc)
            {
                this.Logger.logError(oexc);
                return -1;
            }
            catch (System.Data.SqlClient.SqlException sexc)
            {
                this.Logger.logError(sexc);
                return -1;
            }
            catch (System.ArgumentNullException anexc)
            {
                this.Logger.logError(anexc);
                return -1;
            }
            catch (System.ArgumentOutOfRangeException aoorexc)
            {
                this.Logger.logError(aoorexc);
                return -1;
            }
            catch (System.ArgumentException aexc)
            {
                this.Logger.logError(aexc);
                return -1;
            }
            catch (System.NotSupportedException nsexc)
            {
                this.Logger.logError(nsexc);
                return -1;
            }
            catch (System.Reflection.TargetInvocationException tiexc)
            {
                this.Logger.logError(tiexc);
                return -1;
            }
            catch (System.MethodAccessException maexc)
            {
                this.Logger.logError(maexc);
                return -1;
            }
            catch (System.Runtime.InteropServices.InvalidComObjectException icoexc)
            {
                this.Logger.logError(icoexc);
                return -1;
            }
            catch (System.MissingMethodException mmexc)
            {
                this.Logger.logError(mmexc);
                return -1;
            }
            catch (System.Runtime.InteropServices.COMException comexc)
            {
                this.Logger.logError(comexc);
                return -1;
            }
            catch (System.TypeLoadException tlexc)
            {
                this.Logger.logError(tlexc);
                return -1;
            }
        }

        /// <summary>
        /// Reschedules this event for a retry of the named task. Failures are only logged; no
        /// result is returned.
        /// </summary>
        public void AddRetryToUpgradeQueue(
            string taskName,
            DateTime nextScheuldedRetryTime,
            Obrefen.Scheduler.IntervalEnum intervalType
            )
        {
            try
            {
                this.NextScheduledTime = nextScheuldedRetryTime;

                this.Param = taskName;
                this.IntervalType = intervalType;
                if (!this.Save())
                {
                    this.Logger.logError("TaskManager.AddRetryToUpgradeQueue failed");
                }
            }
            catch (System.FormatException fexc)
            {
                this.Logger.logError(fexc);
            }
            catch (System.OverflowException oexc)
            {
                this.Logger.logError(oexc);
            }
            catch (System.ArgumentNullException anexc)
            {
                this.Logger.logError(anexc);
            }
            catch (System.ArgumentOutOfRangeException aoorexc)
            {
                this.Logger.logError(aoorexc);
            }
            catch (System.ArgumentException aexc)
            {
                this.Logger.logError(aexc);
            }
            catch (System.NotSupportedException nsexc)
            {
                this.Logger.logError(nsexc);
            }
            catch (System.Reflection.TargetInvocationException tiexc)
            {
                this.Logger.logError(tiexc);
            }
            catch (System.MethodAccessException maexc)
            {
                this.Logger.logError(maexc);
            }
            catch (System.Runtime.InteropServices.InvalidComObjectException icoexc)
            {
                this.Logger.logError(icoexc);
            }
            catch (System.MissingMethodException mmexc)
            {
                this.Logger.logError(mmexc);
            }
            catch (System.Runtime.InteropServices.COMException comexc)
            {
                this.Logger.logError(comexc);
            }
            catch (System.TypeLoadException tlexc)
            {
                this.Logger.logError(tlexc);
            }
        }
    }
}
