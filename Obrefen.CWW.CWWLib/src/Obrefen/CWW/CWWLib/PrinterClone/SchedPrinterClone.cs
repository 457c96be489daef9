/*
 * Runs clone tasks as a scheduler event named "PrinterCloning". AddToCloneQueue stores a task row
 * and its device list, brings the next wake-up time forward, saves the event, and for immediate
 * jobs calls RunOnce. On each wake-up, wakeUp finds the earliest pending task and sets the next
 * run from that task's scheduled time, always at least one minute away. The wake-up handler resets
 * the shared PrinterCloneGlobals counters, runs start(), and reports the counters. start() sets
 * the chosen task to Running, stamps its start time and hands it to PrinterCloneTask.start.
 */
using System;
using Obrefen.Scheduler;
using Obrefen.CWW.CWWLib;

namespace Obrefen.CWW.CWWLib.PrinterClone
{
    public class SchedPrinterClone : SchedulerEvent
    {
        public static PrinterCloneTask m_currentTask = null;

        private SchedPrinterCloneDataAccess m_spcdda = null;
        /// <summary>
        /// Overwritten by both wakeUp and start; it holds whichever task id was looked up last.
        /// </summary>
        private int m_taskId = 0;

        /// <summary>
        /// Subscribing here means every client wake-up goes to the handler below.
        /// </summary>
        public SchedPrinterClone():base(GlobalSettings.getInstance(), "PrinterCloning", false)
        {
            m_spcdda = new SchedPrinterCloneDataAccess();

            // Handles when client wakes this up
            this.WakeUpEvent += new SchedulerEvent.wakeUpDelegate(this.SchedPrinterClone_WakeUpEvent);
        }

        /**
         * This handles the wake up event of this scheduler event. It resets the
         * device counters, starts the earliest pending task and reports the counters.
         */
        public void SchedPrinterClone_WakeUpEvent(String strParam, out Int32 devicesAttempted, out Int32 devicesAnswered, out Boolean success)
        {
            // The counters are static and reset here, so they cover only this run. start() returns
            // as soon as the devices are queued, so the counts are read while workers may still be
            // running; success is always reported as true.
            PrinterCloneGlobals.DevicesAnswered = 0;
            PrinterCloneGlobals.DevicesAttempted = 0;
            start();
            devicesAttempted = PrinterCloneGlobals.DevicesAttempted;
            devicesAnswered = PrinterCloneGlobals.DevicesAnswered;
            success = true;
        }

        public override void wakeUp(String strParam, String eventName)
        {
            // The base class handles the wake-up first; this override only sets when the event
            // runs next.
            base.wakeUp(strParam, eventName);
            // Get if we have a batch waiting to run.

            m_taskId = m_spcdda.getEarliestPendingTask();
            // -1 means no earliest pending task, and a lookup of any task by Pending status is
            // tried instead.
            if (m_taskId == -1)
            {
                m_taskId = m_spcdda.getTaskIdByStatus(PrinterCloneEnums.TaskStatus.Pending);
            }
            // Ids of 0 and above count as found here, while start() below acts only on ids above
            // 0.
            if (m_taskId >= 0)
            {
                PrinterCloneTaskDataAccess task = new PrinterCloneTaskDataAccess(m_taskId);
                NextScheduledTime = task.GetScheduledTime();
                // Minutes are truncated: 90 seconds ahead gives 1, so the interval is 1 minute; 30
                // seconds ahead or any time in the past gives 0, which forces a run one minute
                // from now.
                TimeSpan time = NextScheduledTime.Subtract(DateTime.Now);
                // Needs to have an interval of at least 1 minute
                if ((int)time.TotalMinutes <= 0)
                {
                    Interval = 1;
                    IntervalType = IntervalEnum.Minutes;
                    NextScheduledTime = DateTime.Now.AddMinutes(1);
                }
                else
                {
                    // Otherwise the interval is the number of whole minutes left, and IntervalType
                    // keeps its earlier value.
                    Interval = (int)time.TotalMinutes;
                }
                // Enabled and saved only when a task was found; with no task, the event settings
                // stay as they were.
                Disabled = false;
                Save();
            }
        }

        /*
         * This method begins the cloning process with the earliest pending
         * task found in the db.
         */
        public void start()
        {
            m_taskId = m_spcdda.getEarliestPendingTask();
            // With no pending task, the method does nothing.
            if (m_taskId > 0)
            {
                // makeChildren is true, so the task's user name, codeword and device-admin flag
                // are loaded.
                PrinterCloneTask pTask = new PrinterCloneTask(m_taskId, true);
                // Running and the start time are written before any device is queued, so readers
                // see the task as running while the work goes on.
                pTask.Status = PrinterCloneEnums.TaskStatus.Running;
                pTask.StartTime = DateTime.Now;
                pTask.start();
            }
        }

        // for accessing the printerclone processor for immediate scheduling
        /// <summary>
        /// This method Schedules a printer clone cycle either to run immediately or
        /// at some future time.
        /// </summary>
        /// 
        /// <param name="fileId">the id of the clone file</param>
        /// <param name="cloneNow">should the cloning occur immediately</param>
        /// <param name="nextSchedTime">if it isn't immediate... then when...</param>
        /// <param name="taskName">name of the clone task</param>
        /// <param name="isCustomerView">for logging the file stuff...</param>
        /// <param name="userName">the username for logging into the devices</param>
        /// <param name="codeword">password for logging into the devices</param>
        /// <param name="printerIdList">list of devices to clone</param>
        /// 
        /// <returns>the id of the task (if valid condition, -1 on failure)</returns>
        public int AddToCloneQueue(string fileId, bool cloneNow, DateTime nextSchedTime,
                string taskName, string userName, System.Security.SecureString codeword,
                string printerIdList, bool isCustomerView, bool deviceAdmin)
        {
            // The codeword is encrypted before it is stored; an immediate job uses the current
            // time as its scheduled time.
            try
            {
                // call method returns an index of the batch inserted into db
                PrinterCloneTaskDB pctDB = new PrinterCloneTaskDB(Dsn);
                PrinterCloneStatusDB pcsDB = new PrinterCloneStatusDB(Dsn);
                if (cloneNow)
                {
                    pctDB.addTask(taskName, int.Parse(fileId), DateTime.Now, isCustomerView, userName, Crypt.encryptString(MimeZo.SecurityProvider.SecurityCommon.ConvertToUnsecureString(codeword)), deviceAdmin);
                }
                else
                {
                    pctDB.addTask(taskName, int.Parse(fileId), nextSchedTime, isCustomerView, userName, Crypt.encryptString(MimeZo.SecurityProvider.SecurityCommon.ConvertToUnsecureString(codeword)), deviceAdmin);
                }

                // The new task is found again by its name, so this depends on task names being
                // unique.
                int taskId = pctDB.getTaskIdByTaskName(taskName);
                // The device id list is stored against the new task id as it is given.
                pcsDB.addClonePrinters(printerIdList, taskId);

                // Figure out when we should wake up next only if the nextSchedTime is 
                // earlier than NextScheduledTime.
                if (!cloneNow)
                {
                    // Moves the next wake-up earlier only: with the next run at 10:00 still ahead,
                    // a new time of 09:30 replaces it and 11:00 does not. A next run already past
                    // is always replaced.
                    if (this.NextScheduledTime < DateTime.Now || nextSchedTime < this.NextScheduledTime)
                    {
                        this.NextScheduledTime = nextSchedTime;
                    }
                }
                else
                {
                    this.NextScheduledTime = DateTime.Now;
                }
                // The task name becomes the event parameter, and the interval unit is set to
                // minutes before saving.
                this.Param = taskName;
                this.IntervalType = IntervalEnum.Minutes;
                // A failed save returns -1 even though the task and device rows are already
                // stored.
                if (!this.Save())
                {
                    Logger.logError("TaskManager.AddToCloneQueue failed");
                    return -1;
                }
                // Only an immediate job starts a run now; scheduled ones wait for the saved
                // wake-up time.
                if (cloneNow) RunOnce(true);
                return taskId;
            }
            catch (FormatException e)
            {
                // Each listed exception is logged and gives -1; exception types not listed here
                // pass up to the caller.
                Logger.logError(e);
                return -1;
            }
            catch (OverflowException e)
            {
                Logger.logError(e);
                return -1;
            }
            catch (System.Data.SqlClient.SqlException e)
            {
                Logger.logError(e);
                return -1;
            }
            catch (ArgumentNullException e)
            {
                Logger.logError(e);
                return -1;
            }
            catch (ArgumentOutOfRangeException e)
            {
                Logger.logError(e);
                return -1;
            }
            catch (ArgumentException e)
            {
                Logger.logError(e);
                return -1;
            }
            catch (NotSupportedException e)
            {
                Logger.logError(e);
                return -1;
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                Logger.logError(e);
                return -1;
            }
            catch (MethodAccessException e)
            {
                Logger.logError(e);
                return -1;
            }
            catch (System.Runtime.InteropServices.InvalidComObjectException e)
            {
                Logger.logError(e);
                return -1;
            }
            catch (System.MissingMethodException e)
            {
                Logger.logError(e);
                return -1;
            }
            catch (System.Runtime.InteropServices.COMException e)
            {
                Logger.logError(e);
                return -1;
            }
            catch (System.TypeLoadException e)
            {
                Logger.logError(e);
                return -1;
            }
        }

        /// <summary>
        /// The same flow as the overload above, but addTask gets no codeword, and a different set
        /// of exceptions is caught.
        /// </summary>
        public int AddToCloneQueue(string fileId, bool cloneNow, DateTime nextSchedTime,
                string taskName, string userName, string printerIdList, 
                bool isCustomerView, bool deviceAdmin)
        {

            try
            {
                // call method returns an index of the batch inserted into db
                PrinterCloneTaskDB pctDB = new PrinterCloneTaskDB(Dsn);
                PrinterCloneStatusDB pcsDB = new PrinterCloneStatusDB(Dsn);
                if (cloneNow)
                {
                    pctDB.addTask(taskName, int.Parse(fileId), DateTime.Now, isCustomerView, userName, deviceAdmin);
                }
                else
                {
                    pctDB.addTask(taskName, int.Parse(fileId), nextSchedTime, isCustomerView, userName, deviceAdmin);
                }

                // As above, the task is found again by name, so names must be unique.
                int taskId = pctDB.getTaskIdByTaskName(taskName);
                pcsDB.addClonePrinters(printerIdList, taskId);

                // Figure out when we should wake up next only if the nextSchedTime is 
                // earlier than NextScheduledTime.
                if (!cloneNow)
                {
                    // The same rule as above: only an earlier time or a next run already past
                    // changes the wake-up time.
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
                this.IntervalType = IntervalEnum.Minutes;
                // A failed save returns -1, and the inserted rows stay in place.
                if (!this.Save())
                {
                    Logger.logError("TaskManager.AddToCloneQueue failed");
                    return -1;
                }
                if (cloneNow) RunOnce(true);
                return taskId;
            }
            catch (InvalidCastException e)
            {
                Logger.logError(e);
                return -1;
            }
            catch (ObjectDisposedException e)
            {
                Logger.logError(e);
                return -1;
            }
            catch (FormatException e)
            {
                Logger.logError(e);
                return -1;
            }
            catch (OverflowException e)
            {
                Logger.logError(e);
                return -1;
            }
            catch (System.IO.IOException e)
            {
                Logger.logError(e);
                return -1;
            }
            catch (InvalidOperationException e)
            {
                Logger.logError(e);
                return -1;
            }
            catch (System.Data.SqlClient.SqlException e)
            {
                Logger.logError(e);
                return -1;
            }
            catch (System.Configuration.ConfigurationErrorsException e)
            {
                Logger.logError(e);
                return -1;
            }
            catch (ArgumentException e)
            {
                Logger.logError(e);
                return -1;
            }
        }
    }
}
