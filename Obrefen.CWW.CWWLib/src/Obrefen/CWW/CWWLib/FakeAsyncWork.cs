using System;

using System.Threading;
using System.Diagnostics;

namespace Obrefen.CWW.CWWLib
{
    public class FakeAsyncWork
    {
        public FakeAsyncWork() { }

        public void DoWork(string dummy, int taskID, ref AsyncWorkerObject obj)
        {
            string Status;

            // The loop runs at most 1000 times and also stops as soon as ContinueTask returns
            // false, so cancellation is checked before every step.
            for (int i = 0; (i < 1000) && obj.ContinueTask(taskID); i++)
            {
                Thread.Sleep(100);
                if ((i >= 0) && (i <= 330))
                {
                    Status = "Just starting.";
                }
                else if (i > 330 && i <= 660)
                {
                    Status = "Somewhere in the middle.";
                }
                else
                {
                    Status = "Near Complete!";
                }
                // Progress is (i + 1) / 10 in integer math, so the last step (i = 999) reports 100
                // and i = 0 reports 0.
                obj.UpdateTaskStatus(taskID, (i + 1) / 10, Status);
            }

            // job done or cancelled?
            if (obj.ContinueTask(taskID))
                obj.UpdateTaskStatus(taskID, "Task has been completed.");
            // is this due to a shutdown?
            else
            {
                // Only an abort caused by shutdown is written to the event log; a plain
                // cancellation just updates the status.
                if (obj.ShutdownFlag)
                {
                    EventLog ev = new EventLog("Application");
                    ev.Source = "Obrefen CentreWare Web";
                    ev.WriteEntry(String.Format("Task [{0}]: {1}.{2} aborted by shutdown.", taskID, "FakeAsyncWork", "DoWork"), EventLogEntryType.Warning);
                }
                obj.UpdateTaskStatus(taskID, "Task has been aborted.");
            }
            // Marked complete on both the finished and the aborted path.
            obj.MarkTaskComplete(taskID);

        }
    }
}
