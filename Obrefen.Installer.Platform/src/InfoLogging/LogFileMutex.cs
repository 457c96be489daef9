using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Permissions;
using System.Threading;

namespace Obrefen.Installer.Platform.InfoLogging
{
    /// <summary>
    /// Holds one named system mutex per log file path so that processes sharing a file take turns.
    /// Ownership lasts from construction until Dispose.
    /// </summary>
    public class LogFileMutex : IDisposable
    {
        private List<string> LogFilePaths;
        private List<System.Threading.Mutex> LogFileMutexes = new List<System.Threading.Mutex>();
        private int WaitTime = 15; //In seconds

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="logFilePaths"></param>
        public LogFileMutex(params string[] logFilePaths)
        {
 	        LogFilePaths = new List<string>(logFilePaths);
            // Throws unless every mutex is acquired, so the body of a using block never runs
            // without all the locks.
            if (WaitForMutexes() == false) { throw new Exception("Mutexes Not Aquired"); }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="waitTime">Seconds to wait to aquire mutex</param>
        /// <param name="logFilePaths"></param>
        public LogFileMutex(int waitTime, params string[] logFilePaths)
        {
            LogFilePaths = new List<string>(logFilePaths);
            WaitTime = waitTime;
            if (WaitForMutexes() == false) { throw new Exception("Mutexes Not Aquired"); }
        }

        /// <summary>
        /// Waits for all mutexes to be free to use
        /// </summary>
        private bool WaitForMutexes()
        {
            try
            {
                //Loop through the log files getting the mutexes
                foreach (string logFile in LogFilePaths)
                {
                    try
                    {
                        // Created unowned. Each mutex is added before the wait, so Dispose also
                        // tries to release one whose wait timed out; that release throws and is
                        // ignored.
                        System.Threading.Mutex mutex = new System.Threading.Mutex(false, GetMutexName(logFile));
                        LogFileMutexes.Add(mutex);
                        //Wait to get the mutex...
                        if (mutex.WaitOne(WaitTime * 1000) == false) { return false; }
                    }
                    catch (Exception) { return false; }
                }
                return true;
            }
            catch (Exception) { }
            return false; /*All mutexes not aquired*/
        }

        /// <summary>
        /// A mutex can only be released by the thread that acquired it. Releases from any other
        /// thread throw and are ignored.
        /// </summary>
        ~LogFileMutex() { this.Dispose(); }
        public void Dispose()
        {
            //Release (dispose - can't be accessed until object is destroyed)
            foreach (System.Threading.Mutex mutex in LogFileMutexes)
            {
                try { if (mutex != null) { mutex.ReleaseMutex(); } }
                catch { }
            }
        }

        /// <summary>
        /// Returns a MutexName given a file path
        /// </summary>
        /// <param name="filePath">The log file path</param>
        /// <returns></returns>
        private static string GetMutexName(string filePath)
        {
            // Backslash is reserved in kernel object names, so separators become '_'. For example,
            // C:\Logs\a.txt becomes ...InfoLogging.C:_Logs_a.txt. Paths that differ only in case,
            // or relative against absolute forms, get different mutexes.
            return "Obrefen.Installer.Platform.InfoLogging." + filePath.Replace(Path.DirectorySeparatorChar, '_');
        }
    }
}
