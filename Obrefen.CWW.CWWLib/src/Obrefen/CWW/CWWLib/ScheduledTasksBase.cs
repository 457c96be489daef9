using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Xml.XPath ;
using System.ServiceModel;
using System.Security.Principal;

using Microsoft.Win32;
using System.Web;
using System.Web.Services ;

using Obrefen.Scheduler;
using Obrefen.CWW.Discovery;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Contains functionality that is common to all task schedulers.
    /// </summary>
    public abstract class ScheduledTasksBase : SchedulerEvent
    {
        /// <summary>
        /// Abstract member that defines how tasks are actually performed.
        /// Inherited classes must define this method.
        /// </summary>
        public abstract PerformTasksResults PerformTasks(List<ScheduledPrinterTask> tasks, string eventParams);

        /// <summary>
        /// Parameterless path kept for callers that set EventName afterwards; it registers the same
        /// wake-up handler as the main constructor.
        /// </summary>
        [Obsolete("Don't use ScheduledTasksBase(); use ScheduledTasksBase( GlobalSettings GS ) instead")]
        public ScheduledTasksBase() : base(false)
        {
            WakeUpEvent += new wakeUpDelegate(ScheduledTasksBase_WakeUpEvent);
        }

        /// <summary>
        /// Every instance subscribes its own handler to WakeUpEvent, so each wake-up runs the due
        /// tasks for this EventID once.
        /// </summary>
        public ScheduledTasksBase(GlobalSettings GS, string eventName)
            : base(GS, eventName, false)
        {
            WakeUpEvent += new wakeUpDelegate(ScheduledTasksBase_WakeUpEvent);
        }

        /// <summary>
        /// Returns null when the event has no stored task for the printer; only the first matching
        /// row is read.
        /// </summary>
        public virtual ScheduledPrinterTask GetTask(int printerID)
        {
            ScheduledTasksBaseDB db = new ScheduledTasksBaseDB(GS.Dsn);
            using (System.Data.IDataReader reader = db.Get(EventID, printerID))
            {
                if (reader.Read())
                    return ScheduledPrinterTaskFromDataReader(reader);
            }

            return null;
        }

        /// <summary>
        /// Saving a task always reschedules the parent event, so its next wake-up follows the
        /// earliest pending task.
        /// </summary>
        public virtual void SaveTask(ScheduledPrinterTask task)
        {
            /** Save the task **/
            ScheduledTasksBaseDB db = new ScheduledTasksBaseDB(GS.Dsn);
            db.Save(task.EventID, task.PrinterID, task.ScheduledDateTime, task.StartDateTime, task.EndDateTime, task.Status);

            /** Update the parent schedule for the next time a task needs serviced **/
            UpdateEventSchedule();
        }

        public virtual void DeleteTask(int printerID)
        {
            ScheduledTasksBaseDB db = new ScheduledTasksBaseDB(GS.Dsn);
            db.Delete(EventID, printerID);
        }

        /// <summary>
        /// Wake-up handler: collects every task due at or before now for this EventID, hands them
        /// to PerformTasks as one batch, then reschedules. The outputs start as zero devices and
        /// success, and stay that way when the query yields no reader.
        /// </summary>
        private void ScheduledTasksBase_WakeUpEvent(string strParam, out int devicesAttempted, out int devicesAnswered, out bool success)
        {
            devicesAttempted = 0;
            devicesAnswered = 0;
            success = true;

            DateTime scheduledTime = DateTime.Now;

            /** Get pending tasks by schedule and convert to printer tasks **/
            ScheduledTasksBaseDB db = new ScheduledTasksBaseDB(Dsn);
            System.Data.IDataReader reader = db.GetPrinterTasksToRun(EventID, scheduledTime);
            if (reader == null) return;

            /** Create printer tasks **/
            List<ScheduledPrinterTask> printerTasks = new List<ScheduledPrinterTask>();
            while (reader.Read())
            {
                ScheduledPrinterTask printerTask = ScheduledPrinterTaskFromDataReader(reader);
                printerTasks.Add(printerTask);
            }
            // The reader is closed before PerformTasks runs, because each task's SaveTask opens
            // further database work on the same connection string.
            reader.Close();
            
            /** Perform the tasks **/
            PerformTasksResults results = PerformTasks(printerTasks, strParam);
            devicesAttempted = results.DevicesAttempted;
            devicesAnswered = results.DevicesAnswered;
            success = results.Success;

            /** Update the parent schedule for the next time a task needs serviced **/
            UpdateEventSchedule();
        }

        /// <summary>
        /// Should be called when task statuses have changed.
        /// </summary>
        protected void UpdateEventSchedule()
        {
            /** Update the parent schedule for the next time a task needs serviced **/
            ScheduledTasksBaseDB db = new ScheduledTasksBaseDB(Dsn);
            // When no pending task remains the event keeps its current schedule; it is neither
            // cleared nor saved.
            DateTime? nextTime = db.GetEarliestPendingTask( EventID );
            if (nextTime != null)
            {
                NextScheduledTime = (DateTime)nextTime;
                // The event runs once at the earliest pending task time; each run then sets the
                // next time again.
                IntervalType = IntervalEnum.OnceOnly;
                Save();
            }
        }

        private ScheduledPrinterTask ScheduledPrinterTaskFromDataReader(System.Data.IDataReader dReader)
        {
            ScheduledPrinterTask task = new ScheduledPrinterTask();
            task.ID = getDBInt32(dReader, "ScheduledTaskID" );
            task.EventID = getDBInt32(dReader, "EventID" );
            task.PrinterID = getDBInt32(dReader, "PrinterID" );
            task.ScheduledDateTime = getDBDateTime(dReader, "ScheduledDateTime" );
            // The column name is spelled "StartDateTme" here; it must match the column the reader
            // returns.
            task.StartDateTime = getDBDateTime(dReader, "StartDateTme" );
            task.EndDateTime = getDBDateTime(dReader, "EndDateTime" );
            task.Status = getDBInt32(dReader, "Status");
            return task;
        }

        /// <summary>
        /// The output fields of the PerformTasks abstract member 
        /// </summary>
        public struct PerformTasksResults
        {
            public bool Success;
            public int DevicesAttempted;
            public int DevicesAnswered;
        }
    }
}
