// Stand-in for the COM class XrxcPrintQueue (XRXCINSTALLPRINTERST3Lib): reads and changes the
// queues of the stand-in spooler table and spools jobs into them.
using System;
using System.IO;
using System.Linq;

namespace XRXCINSTALLPRINTERST3Lib
{
    public interface XrxcPrintQueue
    {
        void GetQueueInfo(string queueName, ref object title, ref object shareName, ref object shared, ref object driverName, ref object portName,
            ref object portMonitor, ref object location, ref object comment, ref object published, ref object error);
        void SetPrinterLocation(string queueName, string location, ref object error);
        void SetQueueDriver(string queueName, string driverName, ref object error);
        void SetQueueInfo(string queueName, string newQueueName, string shareName, string location, string comment, ref object error);
        void PrintDataViaQueue(string queueName, ref Array data, ref object dataLength, ref object error);
        void PrintFileViaQueue(string queueName, string fileName, ref object error);
        void DeleteCurrentPrintJob(string queueName, ref object error);
        void DeleteAllPrintJobs(string queueName, ref object error);
        void PausePrintQueue(string queueName, ref object error);
        void RestartPrintQueue(string queueName, ref object error);
        void PauseAllPrintQueues(string serverName, ref object error);
        void RestartAllPrintQueues(string serverName, ref object error);
        void RenamePrintQueue(string queueName, string newQueueName, ref object error);
        void DeletePrintQueue(string queueName, ref object error);
        void GetQueueDriverPreviousNames(string queueName, ref object driverNames, ref object error);
        void GetAllPrintJobsInfo(string queueName, ref object documentNames, ref object statuses, ref object owners, ref object sizes, ref object submissionDates, ref object error);
    }

    public class XrxcPrintQueueClass : XrxcPrintQueue
    {
        /// <summary>
        /// Runs the change on the named queue, or reports that it does not exist.
        /// </summary>
        private static void OnQueue(string queueName, ref object error, Func<SpoolerQueue, int> change)
        {
            lock (Spooler.Sync)
            {
                var queue = Spooler.Find(queueName);
                error = queue == null ? ErrorCodes.QueueNotFound : change(queue);
            }
        }

        private static void AddJob(SpoolerQueue queue, string documentName, int size)
        {
            queue.Jobs.Add(new SpooledJob
            {
                DocumentName = documentName,
                Owner = Environment.UserName,
                Size = size,
                Status = queue.Paused ? Spooler.JobStatusPaused : 0,
                Submitted = DateTime.Now
            });
        }

        public void GetQueueInfo(string queueName, ref object title, ref object shareName, ref object shared, ref object driverName, ref object portName,
            ref object portMonitor, ref object location, ref object comment, ref object published, ref object error)
        {
            lock (Spooler.Sync)
            {
                var queue = Spooler.Find(queueName);
                if (queue == null)
                {
                    error = ErrorCodes.QueueNotFound;
                    return;
                }
                title = queue.Title;
                shareName = queue.ShareName;
                shared = queue.Shared;
                driverName = queue.DriverName;
                portName = queue.PortName;
                portMonitor = queue.PortMonitor;
                location = queue.Location;
                comment = queue.Comment;
                published = queue.Published;
                error = ErrorCodes.Ok;
            }
        }

        public void SetPrinterLocation(string queueName, string location, ref object error)
        {
            OnQueue(queueName, ref error, q => { q.Location = location; return ErrorCodes.Ok; });
        }

        public void SetQueueDriver(string queueName, string driverName, ref object error)
        {
            OnQueue(queueName, ref error, q =>
            {
                if (!Spooler.Drivers.Contains(driverName ?? "")) return ErrorCodes.DriverNotInstalled;
                if (!string.IsNullOrEmpty(q.DriverName)) q.PreviousDrivers.Add(q.DriverName);
                q.DriverName = driverName;
                return ErrorCodes.Ok;
            });
        }

        public void SetQueueInfo(string queueName, string newQueueName, string shareName, string location, string comment, ref object error)
        {
            OnQueue(queueName, ref error, q =>
            {
                if (!string.IsNullOrEmpty(newQueueName) && !string.Equals(newQueueName, q.Name, StringComparison.OrdinalIgnoreCase)
                    && Spooler.Find(@"\\" + q.Server + @"\" + newQueueName) != null)
                {
                    return ErrorCodes.QueueExists;
                }
                if (!string.IsNullOrEmpty(newQueueName)) q.Name = newQueueName;
                q.ShareName = shareName;
                q.Shared = !string.IsNullOrEmpty(shareName);
                q.Location = location;
                q.Comment = comment;
                return ErrorCodes.Ok;
            });
        }

        public void PrintDataViaQueue(string queueName, ref Array data, ref object dataLength, ref object error)
        {
            int length = Convert.ToInt32(dataLength);
            OnQueue(queueName, ref error, q => { AddJob(q, "Data", length); return ErrorCodes.Ok; });
        }

        public void PrintFileViaQueue(string queueName, string fileName, ref object error)
        {
            OnQueue(queueName, ref error, q =>
            {
                if (!File.Exists(fileName)) return ErrorCodes.FileNotFound;
                AddJob(q, Path.GetFileName(fileName), (int)new FileInfo(fileName).Length);
                return ErrorCodes.Ok;
            });
        }

        public void DeleteCurrentPrintJob(string queueName, ref object error)
        {
            OnQueue(queueName, ref error, q =>
            {
                if (q.Jobs.Count == 0) return ErrorCodes.CannotFindJob;
                q.Jobs.RemoveAt(0);
                return ErrorCodes.Ok;
            });
        }

        public void DeleteAllPrintJobs(string queueName, ref object error)
        {
            OnQueue(queueName, ref error, q => { q.Jobs.Clear(); return ErrorCodes.Ok; });
        }

        public void PausePrintQueue(string queueName, ref object error)
        {
            OnQueue(queueName, ref error, q => { q.Paused = true; return ErrorCodes.Ok; });
        }

        public void RestartPrintQueue(string queueName, ref object error)
        {
            OnQueue(queueName, ref error, q => { q.Paused = false; return ErrorCodes.Ok; });
        }

        public void PauseAllPrintQueues(string serverName, ref object error)
        {
            lock (Spooler.Sync)
            {
                foreach (var q in Spooler.Queues.Where(q => Spooler.OnServer(q, serverName))) q.Paused = true;
                error = ErrorCodes.Ok;
            }
        }

        public void RestartAllPrintQueues(string serverName, ref object error)
        {
            lock (Spooler.Sync)
            {
                foreach (var q in Spooler.Queues.Where(q => Spooler.OnServer(q, serverName))) q.Paused = false;
                error = ErrorCodes.Ok;
            }
        }

        public void RenamePrintQueue(string queueName, string newQueueName, ref object error)
        {
            OnQueue(queueName, ref error, q =>
            {
                if (Spooler.Find(@"\\" + q.Server + @"\" + newQueueName) != null) return ErrorCodes.QueueExists;
                q.Name = newQueueName;
                return ErrorCodes.Ok;
            });
        }

        public void DeletePrintQueue(string queueName, ref object error)
        {
            OnQueue(queueName, ref error, q => { Spooler.Queues.Remove(q); return ErrorCodes.Ok; });
        }

        public void GetQueueDriverPreviousNames(string queueName, ref object driverNames, ref object error)
        {
            object names = null;
            OnQueue(queueName, ref error, q => { names = q.PreviousDrivers.Cast<object>().ToArray(); return ErrorCodes.Ok; });
            driverNames = names;
        }

        public void GetAllPrintJobsInfo(string queueName, ref object documentNames, ref object statuses, ref object owners, ref object sizes, ref object submissionDates, ref object error)
        {
            SpooledJob[] jobs = null;
            OnQueue(queueName, ref error, q => { jobs = q.Jobs.ToArray(); return ErrorCodes.Ok; });
            if (jobs == null) return;
            documentNames = jobs.Select(j => (object)j.DocumentName).ToArray();
            statuses = jobs.Select(j => (object)j.Status).ToArray();
            owners = jobs.Select(j => (object)j.Owner).ToArray();
            sizes = jobs.Select(j => (object)j.Size).ToArray();
            submissionDates = jobs.Select(j => (object)j.Submitted.ToString()).ToArray();
        }
    }
}
