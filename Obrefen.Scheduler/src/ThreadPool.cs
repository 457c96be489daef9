using System;
using System.Collections;
using System.Diagnostics;
using System.Reflection;
using System.Security;
using System.Threading;

namespace Obrefen.Scheduler
{
    /// <summary>
    /// One scheduler pool: its own thread watches the pool's events and starts each one that is due,
    /// at most NumThreads at a time, either in this process (the task class's wakeUp) or through
    /// GarveVia.exe. The thread sleeps until the earliest next time, the time-change event (an event
    /// was added, changed or the clock moved) or the terminate event.
    /// </summary>
    public class ThreadPool
    {
        /// <summary>The longest the pool sleeps before looking at its events again.</summary>
        private static readonly TimeSpan MaxSleep = TimeSpan.FromMinutes(1);

        private readonly AutoResetEvent termEvent;
        private readonly AutoResetEvent timeChangeEvent;
        private readonly bool verbose;
        private readonly bool runOutOfProcess;
        private Thread poolThread;
        private volatile bool isRunning;
        private int runningCount;

        public int PoolID;
        public string Name = string.Empty;
        public int NumThreads = 1;
        public ScheduledEvents eventList = new ScheduledEvents();

        public ThreadPool(AutoResetEvent termEvent, AutoResetEvent timeChangeEvent, bool verbose, bool runOutOfProcess)
        {
            this.termEvent = termEvent;
            this.timeChangeEvent = timeChangeEvent;
            this.verbose = verbose;
            this.runOutOfProcess = runOutOfProcess;
        }

        /// <summary>True once the pool thread has started watching its events, until it ends.</summary>
        public bool IsRunning
        {
            get { return isRunning; }
        }

        public bool IsAlive
        {
            get { return poolThread != null && poolThread.IsAlive; }
        }

        public void Start()
        {
            poolThread = new Thread(new ThreadStart(Run));
            poolThread.Name = "Pool " + PoolID + " " + Name;
            poolThread.IsBackground = true;
            poolThread.Start();
        }

        public void Abort()
        {
            if (poolThread != null)
                poolThread.Abort();
        }

        /// <summary>Makes the pool look at its events again at once.</summary>
        public void SignalTimeChange()
        {
            timeChangeEvent.Set();
        }

        private void Run()
        {
            try
            {
                // Missed runs while the scheduler was down: events that invoke on restart stay due
                // and run now; the others move on to their next interval.
                DateTime now = DateTime.Now;
                foreach (ScheduledEvent sEvent in Snapshot())
                {
                    if (!sEvent.InvokeOnRestart && sEvent.NextScheduledTime < now && IsRepeating(sEvent.IntervalType))
                        sEvent.CalculateNextWakeTime(verbose);
                }

                isRunning = true;
                WaitHandle[] handles = new WaitHandle[] { termEvent, timeChangeEvent };
                while (true)
                {
                    TimeSpan sleep = LaunchDueEvents();
                    if (WaitHandle.WaitAny(handles, sleep, false) == 0)
                        break;
                }
            }
            catch (ThreadAbortException)
            {
                // the scheduler is shutting down
            }
            finally
            {
                isRunning = false;
            }
        }

        private ScheduledEvent[] Snapshot()
        {
            lock (eventList.SyncRoot)
            {
                return (ScheduledEvent[])eventList.ToArray(typeof(ScheduledEvent));
            }
        }

        private static bool IsRepeating(IntervalEnum intervalType)
        {
            return intervalType != IntervalEnum.None && intervalType != IntervalEnum.Once && intervalType != IntervalEnum.Now;
        }

        /// <summary>Starts the events that are due and returns how long to sleep until the next one.</summary>
        private TimeSpan LaunchDueEvents()
        {
            DateTime now = DateTime.Now;
            DateTime wake = now + MaxSleep;

            foreach (ScheduledEvent sEvent in Snapshot())
            {
                if (sEvent.IsRunning)
                    continue;

                bool due = sEvent.RunOnceWithoutSchedule || (sEvent.IntervalType != IntervalEnum.None && sEvent.NextScheduledTime <= now);
                if (!due)
                {
                    if (sEvent.IntervalType != IntervalEnum.None && sEvent.NextScheduledTime < wake)
                        wake = sEvent.NextScheduledTime;
                    continue;
                }

                if (sEvent.Disabled && !sEvent.RunOnceWithoutSchedule)
                {
                    // A disabled event is skipped: its time moves on without a run.
                    if (IsRepeating(sEvent.IntervalType))
                        sEvent.CalculateNextWakeTime(verbose);
                    continue;
                }

                if (Interlocked.CompareExchange(ref runningCount, 0, 0) >= NumThreads || !EnoughMemory())
                {
                    // Looked at again when a running event ends (it signals) or after a short wait.
                    TimeSpan retry = TimeSpan.FromSeconds(5);
                    if (now + retry < wake)
                        wake = now + retry;
                    continue;
                }

                sEvent.IsRunning = true;
                Interlocked.Increment(ref runningCount);
                Thread worker = new Thread(new ParameterizedThreadStart(RunEvent));
                worker.Name = sEvent.Name;
                worker.IsBackground = true;
                worker.Start(sEvent);
            }

            TimeSpan sleep = wake - DateTime.Now;
            return sleep < TimeSpan.Zero ? TimeSpan.Zero : sleep;
        }

        /// <summary>Checks the available memory against the configured minimum (MB) where the counter can be read.</summary>
        private static bool EnoughMemory()
        {
            try
            {
                using (PerformanceCounter available = new PerformanceCounter("Memory", "Available MBytes", true))
                {
                    float mb = available.NextValue();
                    if (mb > 0 && mb < BradaVia.minimumAvailableMemory)
                    {
                        XErrorLog.Initialize().LogWarning("Available memory " + mb + " MB is below the minimum of " + BradaVia.minimumAvailableMemory + " MB; events wait.");
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                if (ex is InvalidOperationException || ex is UnauthorizedAccessException || ex is PlatformNotSupportedException || ex is NotImplementedException || ex is System.ComponentModel.Win32Exception)
                    return true;
                throw;
            }
            return true;
        }

        private void RunEvent(object state)
        {
            ScheduledEvent sEvent = (ScheduledEvent)state;
            bool runOnce = sEvent.RunOnceWithoutSchedule;
            try
            {
                XErrorLog.Initialize().LogInfoVerbose(sEvent.Name, "Starting event " + sEvent.Name);
                // Minute events count their interval from the start of a run; sleep-minute events
                // from its end.
                if (!runOnce && sEvent.IntervalType == IntervalEnum.Minutes)
                    sEvent.CalculateNextWakeTime(verbose);

                if (runOutOfProcess || sEvent.RunOutOfProc)
                    RunOutOfProcess(sEvent);
                else
                    RunInProcess(sEvent);
            }
            catch (ThreadAbortException)
            {
            }
            catch (Exception ex)
            {
                XErrorLog.Initialize().LogError(sEvent.Name, string.Format("Exception\nClass Name = {0}\nError = {1}\n", sEvent.ClassName, ex));
            }
            finally
            {
                try
                {
                    if (runOnce)
                    {
                        // A run without schedule leaves the schedule as it was.
                        sEvent.RunOnceWithoutSchedule = false;
                    }
                    else if (sEvent.IntervalType == IntervalEnum.Once || sEvent.IntervalType == IntervalEnum.Now)
                    {
                        sEvent.TurnEventOff();
                    }
                    else if (sEvent.IntervalType != IntervalEnum.Minutes)
                    {
                        sEvent.CalculateNextWakeTime(verbose);
                    }
                    XErrorLog.Initialize().LogInfoVerbose(sEvent.Name, "Finished event " + sEvent.Name + ", next run " + sEvent.NextScheduledTime);
                }
                finally
                {
                    sEvent.IsRunning = false;
                    Interlocked.Decrement(ref runningCount);
                    SignalTimeChange();
                }
            }
        }

        /// <summary>Creates the task class and calls its wakeUp method on a thread of its own, as GarveVia does.</summary>
        private void RunInProcess(ScheduledEvent sEvent)
        {
            Exception failure = null;
            Thread task = new Thread(delegate ()
            {
                try
                {
                    object o = Activator.CreateInstance(sEvent.AssemblyName, sEvent.ClassName).Unwrap();
                    MethodInfo meth = o.GetType().GetMethod("wakeUp");
                    object[] wakeupArgs = new object[meth.GetParameters().Length];
                    if (sEvent.WakeupParam != null && wakeupArgs.Length != 0)
                        wakeupArgs[0] = sEvent.WakeupParam;
                    if (wakeupArgs.Length > 1)
                        wakeupArgs[1] = sEvent.Name;
                    meth.Invoke(o, wakeupArgs);
                }
                catch (ThreadInterruptedException)
                {
                }
                catch (ThreadAbortException)
                {
                }
                catch (Exception ex)
                {
                    failure = ex;
                }
            });
            task.Name = sEvent.Name + " task";
            task.IsBackground = true;
            task.SetApartmentState(ApartmentState.STA);
            task.Start();

            if (!WaitForTask(sEvent, task))
            {
                // Past its timeout: interrupted first, aborted if it goes on.
                XErrorLog.Initialize().LogWarning(sEvent.Name, "Event " + sEvent.Name + " ran longer than " + sEvent.TimeoutMinutes + " minutes and is stopped.");
                task.Interrupt();
                if (!task.Join(TimeSpan.FromSeconds(30)))
                    task.Abort();
            }
            if (failure != null)
                throw failure;
        }

        private static bool WaitForTask(ScheduledEvent sEvent, Thread task)
        {
            if (sEvent.TimeoutMinutes <= 0)
            {
                task.Join();
                return true;
            }
            return task.Join(TimeSpan.FromMinutes(sEvent.TimeoutMinutes));
        }

        /// <summary>
        /// Runs the event through GarveVia.exe, under the event's own account when it has one.
        /// Spaces in the event name and parameter are passed as "_" and underscores as "0x00", which
        /// GarveVia turns back; the assembly and class names go as they are.
        /// </summary>
        private void RunOutOfProcess(ScheduledEvent sEvent)
        {
            string args = Encode(sEvent.Name) + " " + sEvent.AssemblyName + " " + sEvent.ClassName;
            if (!string.IsNullOrEmpty(sEvent.WakeupParam))
                args += " " + Encode(sEvent.WakeupParam);

            ProcessStartInfo psi = new ProcessStartInfo(BradaVia.pathGarveVia, args);
            psi.UseShellExecute = false;
            psi.CreateNoWindow = true;
            psi.WorkingDirectory = System.IO.Path.GetDirectoryName(BradaVia.pathGarveVia);
            if (sEvent.RunOutOfProc && !string.IsNullOrEmpty(sEvent.UserName))
            {
                psi.UserName = sEvent.UserName;
                psi.Domain = sEvent.UserDomain;
                SecureString password = new SecureString();
                foreach (char c in sEvent.UserCodeword ?? string.Empty)
                    password.AppendChar(c);
                psi.Password = password;
                psi.LoadUserProfile = true;
            }

            using (Process process = Process.Start(psi))
            {
                bool exited = sEvent.TimeoutMinutes <= 0 ? process.WaitForExit(int.MaxValue) : process.WaitForExit((int)TimeSpan.FromMinutes(sEvent.TimeoutMinutes).TotalMilliseconds);
                if (!exited)
                {
                    XErrorLog.Initialize().LogWarning(sEvent.Name, "Event " + sEvent.Name + " ran longer than " + sEvent.TimeoutMinutes + " minutes and is stopped.");
                    process.Kill();
                    process.WaitForExit();
                }
                else if (process.ExitCode != 0)
                {
                    XErrorLog.Initialize().LogWarning(sEvent.Name, "Event " + sEvent.Name + " ended with exit code " + process.ExitCode + ".");
                }
            }
        }

        private static string Encode(string value)
        {
            return value.Replace("_", "0x00").Replace(" ", "_");
        }
    }
}
