/*
 * Gives the scheduler a small set of task queries. Both DB helpers are made once in the
 * constructor on the global GS.Dsn and reused by every method, each of which makes one call and
 * returns its result unchanged.
 */
using System;
using Obrefen.Scheduler;
using System.Data.SqlClient;

using System.Transactions;

namespace Obrefen.CWW.CWWLib.PrinterClone
{
    public class SchedPrinterCloneDataAccess : PrinterCloneBase
    {
        private PrinterCloneTaskDB pctDB = null;
        private EventStatsDB eventStatsDB = null;

        public SchedPrinterCloneDataAccess()
        {
            // Both helpers live as long as this object, so all calls share the same connection
            // string.
            pctDB = new PrinterCloneTaskDB(PrinterCloneBase.GS.Dsn);
            eventStatsDB = new EventStatsDB(PrinterCloneBase.GS.Dsn);
        }

        /*
         * This Method checks to see if any task is currently running
         * in the db.
         * returns true or false
         */
        public bool isTaskRunning()
        {
            return pctDB.isTaskRunning();
        }

        /*
         * This method gets the earliest pending task from the db.
         * This returns the task id of the task first scheduled to run
         */
        public int getEarliestPendingTask()
        {
            // Used by both SchedPrinterClone.wakeUp and start; wakeUp treats -1 as meaning there
            // is no pending task.
            return pctDB.getEarliestPendingTask();
        }

        /*
         * This method gets the running task. If there are none running, -1
         * is returned.
         */
        public int getRunningTask()
        {
            return pctDB.getRunningTask();
        }

        /*
         * This method creates a row in the event stats table so that we can
         * associate devices with events.
         */
        public void createEventStatusRow(DateTime startTime, int status, int percentComplete)
        {
            // Every row is written with the same fixed event name, whichever task caused it.
            eventStatsDB.Insert("EVENTNAME", startTime, status, percentComplete);
        }

        /*
         * This method gets the taskId of the specified status.
         */
        public int getTaskIdByStatus(PrinterCloneEnums.TaskStatus status)
        {
            // The enum is cast to its integer value for the query; wakeUp uses this only when no
            // earliest pending task was found.
            return pctDB.getTaskIdByStatus((int)status);
        }
    }
}
