using System;
using System.Collections;
using System.Configuration;
using System.Data.SqlClient;
using System.IO;
using System.Threading;
using Microsoft.Win32;


using MimeZo.SecurityProvider.Secure;

using System.Data;
using Obrefen.SchedulerDB;

namespace Obrefen.Scheduler
{
    /// <summary>
    /// BradaVia - Core component of the scheduler service.
    /// </summary>
    public class BradaVia : MarshalByRefObject
    {
        /// <summary>
        /// This is the upper bound of the startup wait for each pool. At a 200 ms poll that comes
        /// to 30 * 1000 / 200 = 150 checks.
        /// </summary>
        public const int POOL_START_TIMEOUT = 30; // (Seconds) How long to wait for a pool to start after launching it.
        public const int WORKER_START_TIMEOUT = 15; // (Seconds) How long to wait for a worker to start after launching it.
        private const string CONN_STRING = "server=(local)\\xeroxcww;Integrated Security=SSPI;database=TalriraDBCWW";
        private const string CONFIGFILE = @"C:\Program Files\Obrefen\CentreWare Web\bin\TalriraSchedServ.config.xml";
        public const int numSecondsToWait = 20;
        private bool verbose;
        private string eventBackupXmlFile;
        private ScheduledEvents eventList = new ScheduledEvents();
        private ArrayList threadPools = new ArrayList();
        private ArrayList timeChangeEvents = new ArrayList();
        private PrivateSystemEvents privateSystemEvents = new PrivateSystemEvents();
        private ArrayList termEvents = new ArrayList();

        private DataSet eventDs;

        private bool eventsStoredInDB = true;
        private string connectionString = CONN_STRING;
        public static string pathGarveVia;

        /// <summary>
        /// This value is handed to every ThreadPool at construction: StartScheduleThread sets it
        /// from the schedulerSettings section's OutOfProc before it creates the pools.
        /// </summary>
        internal static bool runOutOfProcess = false;

        /// <summary>
        /// The parameterless constructor behaves the same as passing true.
        /// </summary>
        public BradaVia()
        {
            BradaViaInit(true);
        }

        public BradaVia(bool UseCOMBasedLogging)
        {
            BradaViaInit(UseCOMBasedLogging);
        }

        /// <summary>
        /// The verbose flag is read once here and then copied into the logger, the pools and every
        /// CalculateNextWakeTime call. A registry change is only picked up when a new instance is
        /// created.
        /// </summary>
        private void BradaViaInit(bool UseCOMBasedLogging)
        {
            verbose = GetVerboseBit();
            XErrorLog.Initialize().Verbose = verbose;
            // LogType is set on the shared logger instance, so it applies to every user of
            // XErrorLog.Initialize().
            XErrorLog.Initialize().LogType = 4;
        }

        //Staying lease for ever
        public override Object InitializeLifetimeService()
        {
            return null;
        }

        /// <summary>
        /// This is set to true only after all pools have been given their chance to start, and set
        /// to false as the first step of shutdown.
        /// </summary>
        public bool IsAvailable { get; set; } = false;

        /// <summary>
        /// Sets the RegistryManager from the cofiguration file.
        /// </summary>
        public static RegistryManager RegistryKeyInstance
        {
            get
            {
                // The section is loaded lazily and cached. If the "schedulerRegistryKey" section
                // is missing, the value stays null and the lookup is repeated on every access.
                if (null == m_RegistryKeyInstance)
                {
                    m_RegistryKeyInstance = (RegistryManager)ConfigurationManager.GetSection("schedulerRegistryKey");
                }
                return m_RegistryKeyInstance;
            }
        }

        private static RegistryManager m_RegistryKeyInstance;

        /// <summary>
        /// The heart of the scheduler.
        /// </summary>
        public void StartScheduleThread()
        {
            try
            {
                // The clock-change handler is attached before any pools or events exist. It can
                // fire during startup, so it has to tolerate pools with empty event lists.
                privateSystemEvents.SystemTimeChanged += new EventHandler(OnSystemTimeChanged);
                privateSystemEvents.StartListening();

                /*
                 * Reading database connection string from Registry
                 */
                RegistryManager registryManager = (RegistryManager)ConfigurationManager.GetSection("schedulerConnectionString");
                // The connection string must be resolved and handed to DatabaseFactory before the
                // first EventDB call below.
                connectionString = GetConnectionString(registryManager);
                Obrefen.SchedulerDB.DatabaseFactory.ConnectionString = connectionString;

                // Read our config file.
                SchedulerSectionHandler section = (SchedulerSectionHandler)ConfigurationManager.GetSection("schedulerSettings");

                // The path is computed once at startup and kept in a static field, so every
                // instance sees the value from the most recent start.
                pathGarveVia = GetGarveViaPath();

                // This overwrites the default of 30 in minimumAvailableMemory with the configured
                // value.
                minimumAvailableMemory = section.MinimumAvailableMemory;
                runOutOfProcess = section.OutOfProc;

                //Create thread pools as specified in the config file.
                foreach (SchedulerSectionHandler.Pool pool in section.PoolList)
                {
                    // Each pool gets its own terminate event and time-change event. termEvents and
                    // timeChangeEvents are kept in the same order as threadPools.
                    AutoResetEvent termEvent = new AutoResetEvent(false);
                    AutoResetEvent timeChangeEvent = new AutoResetEvent(false);
                    ThreadPool tpool = new ThreadPool(termEvent, timeChangeEvent, verbose, runOutOfProcess);
                    tpool.PoolID = pool.PoolID;
                    tpool.Name = pool.Name;
                    tpool.NumThreads = pool.NumThreads;
                    threadPools.Add(tpool);
                    termEvents.Add(termEvent);
                    timeChangeEvents.Add(timeChangeEvent);
                    XErrorLog.Initialize().LogInfo("Read PoolID " + tpool.PoolID);
                }

                // Attempt to read the event file.  If we fail, try two more times,
                // with 30 seconds in between attempts.  This will give the database time to start up.
                for (int i = 1; i <= 3; i++)
                {
                    try
                    {
                        // Events are added both to the master list and to their pool as each row
                        // is read. A failed attempt clears the rows already added before the next
                        // attempt reads them all again.
                        using (IDataReader rdrEvents = DatabaseFactory.EventDB.GetAll())
                        {
                            while (rdrEvents.Read())
                            {
                                ScheduledEvent sEvent = new ScheduledEvent();
                                sEvent.EventID = rdrEvents.GetInt32(rdrEvents.GetOrdinal("e_eventID"));
                                sEvent.Name = rdrEvents.GetString(rdrEvents.GetOrdinal("e_eventName"));
                                sEvent.PoolID = rdrEvents.GetInt32(rdrEvents.GetOrdinal("e_pool"));
                                sEvent.ClassName = rdrEvents.GetString(rdrEvents.GetOrdinal("e_className"));
                                sEvent.AssemblyName = rdrEvents.GetString(rdrEvents.GetOrdinal("e_assemblyName"));
                                sEvent.Interval = rdrEvents.GetInt32(rdrEvents.GetOrdinal("e_interval"));
                                int intervalType = rdrEvents.GetInt32(rdrEvents.GetOrdinal("e_intervalType"));
                                // The stored integer goes through Enum.Parse as a numeric string.
                                // A number without a named member still parses into an
                                // IntervalEnum value instead of failing.
                                sEvent.IntervalType = (IntervalEnum)Enum.Parse(sEvent.IntervalType.GetType(), intervalType.ToString());
                                // A NULL next time becomes "now", so the event is due on the
                                // pool's first scan.
                                if (rdrEvents.IsDBNull(rdrEvents.GetOrdinal("e_nextScheduledTime")))
                                {
                                    sEvent.NextScheduledTime = DateTime.Now;
                                }
                                else
                                {
                                    sEvent.NextScheduledTime = rdrEvents.GetDateTime(rdrEvents.GetOrdinal("e_nextScheduledTime"));
                                }

                                if (rdrEvents.IsDBNull(rdrEvents.GetOrdinal("e_wakeupParam")))
                                {
                                    sEvent.WakeupParam = "";
                                }
                                else
                                {
                                    sEvent.WakeupParam = rdrEvents.GetString(rdrEvents.GetOrdinal("e_wakeupParam"));
                                }

                                // A NULL invokeOnRestart defaults to true, meaning missed runs
                                // fire immediately after a restart.
                                if (rdrEvents.IsDBNull(rdrEvents.GetOrdinal("e_invokeOnRestart")))
                                {
                                    sEvent.InvokeOnRestart = true;
                                }
                                else
                                {
                                    sEvent.InvokeOnRestart = rdrEvents.GetBoolean(rdrEvents.GetOrdinal("e_invokeOnRestart"));
                                }

                                // e_timeoutMinutes is read without a NULL check, unlike the
                                // optional columns around it, so a NULL here makes GetInt32 throw.
                                sEvent.TimeoutMinutes = rdrEvents.GetInt32(rdrEvents.GetOrdinal("e_timeoutMinutes"));

                                if (rdrEvents.IsDBNull(rdrEvents.GetOrdinal("e_disabled")))
                                {
                                    sEvent.Disabled = false;
                                }
                                else
                                {
                                    sEvent.Disabled = rdrEvents.GetBoolean(rdrEvents.GetOrdinal("e_disabled"));
                                }

                                if (rdrEvents.IsDBNull(rdrEvents.GetOrdinal("e_includeInSummary")))
                                {
                                    sEvent.IncludeInSummary = false;
                                }
                                else
                                {
                                    sEvent.IncludeInSummary = rdrEvents.GetBoolean(rdrEvents.GetOrdinal("e_includeInSummary"));
                                }

                                if (rdrEvents.IsDBNull(rdrEvents.GetOrdinal("e_includeInXDMSummary")))
                                {
                                    sEvent.IncludeInXDMSummary = false;
                                }
                                else
                                {
                                    sEvent.IncludeInXDMSummary = rdrEvents.GetBoolean(rdrEvents.GetOrdinal("e_includeInXDMSummary"));
                                }

                                if (!rdrEvents.IsDBNull(rdrEvents.GetOrdinal("e_UserCredentialID")))
                                {
                                    sEvent.UserCredentialID = rdrEvents.GetInt32(rdrEvents.GetOrdinal("e_UserCredentialID"));

                                    // -1 means "no stored credential", which is the same value the
                                    // shorter AddEvent overloads pass. User name, domain and
                                    // password are only read for a real ID.
                                    if (sEvent.UserCredentialID != -1)
                                    {
                                        if (!rdrEvents.IsDBNull(rdrEvents.GetOrdinal("UserName")))
                                        {
                                            sEvent.UserName = rdrEvents.GetString(rdrEvents.GetOrdinal("UserName"));
                                        }
                                        if (!rdrEvents.IsDBNull(rdrEvents.GetOrdinal("UserDomain")))
                                        {
                                            sEvent.UserDomain = rdrEvents.GetString(rdrEvents.GetOrdinal("UserDomain"));
                                        }
                                        if (!rdrEvents.IsDBNull(rdrEvents.GetOrdinal("UserPasswd")))
                                        {
                                            // The password column holds ciphertext and is
                                            // decrypted at load, so the in-memory event carries
                                            // the plain value.
                                            sEvent.UserCodeword = Crypt.decryptString(rdrEvents.GetString(rdrEvents.GetOrdinal("UserPasswd")));
                                        }
                                    }
                                }

                                eventList.Add(sEvent);

                                // Put this event in the pool for it's thread to execute.
                                foreach (ThreadPool pool in threadPools)
                                {
                                    if (sEvent.PoolID == pool.PoolID)
                                    {
                                        pool.eventList.Add(sEvent);
                                        break;
                                    }
                                }
                            }
                        }
                        // Leaving the retry loop here means events are loaded exactly once when an
                        // attempt succeeds.
                        break;  // If we succeed at loading the events, we can stop trying.
                    }
                    catch (SqlException sqlex)
                    {
                        XErrorLog.Initialize().LogError("Startup database connection attempt " + i + " failed: " + sqlex.ToString());
                        // Only SqlException is retried. Other exceptions from reading rows go
                        // straight to the outer handlers.
                        if (i >= 3)
                        {
                            throw sqlex;
                        }
                        else
                        {
                            eventList.Clear();
                            foreach (ThreadPool tp in threadPools)
                            {
                                tp.eventList.Clear();
                            }
                            System.Threading.Thread.Sleep(30000);   // Wait 30 seconds before trying again
                        }
                    }
                }

                // Only execute the startupStoredProcedure if it's present
                if (section.StartupStoredProcedure.Length > 0)
                    DatabaseFactory.EventDB.ExecuteNonQuerySproc(section.StartupStoredProcedure);

                // Start all of our threads
                foreach (ThreadPool pool in threadPools)
                {
                    XErrorLog.Initialize().LogInfo("Scheduler starting pool " + pool.PoolID);
                    // Pools are started one after another, and each one can hold up the next for
                    // as long as POOL_START_TIMEOUT.
                    pool.Start();

                    // Loop until the thread becomes alive, or our timeout expires.
                    const int sleepTime = 200;  // Milliseconds
                    int totalTime = POOL_START_TIMEOUT * 1000; // milliseconds
                    int countIterations = totalTime / sleepTime;
                    // The wait stops as soon as IsRunning turns true. Otherwise it ends after 150
                    // × 200 ms = 30 s.
                    for (int x = 0; !pool.IsRunning && x < countIterations; x++)
                    {
                        System.Threading.Thread.Sleep(sleepTime);
                    }

                    // A pool that fails to start is only logged. Startup goes on and the scheduler
                    // is still marked available.
                    if (!pool.IsRunning)
                    {
                        XErrorLog.Initialize().LogInfo("Pool thread " + pool.PoolID + " did not start, aborting.");
                    }
                }
                IsAvailable = true;
            }
            catch (IndexOutOfRangeException e)
            {
                XErrorLog.Initialize().LogError(e.ToString());
                throw e;
            }
            catch (ArgumentException e)
            {
                XErrorLog.Initialize().LogError(e.ToString());
                throw e;
            }
            catch (SqlException e)
            {
                XErrorLog.Initialize().LogError(e.ToString());
                throw e;
            }
            catch (ConfigurationErrorsException e)
            {
                XErrorLog.Initialize().LogError(e.ToString());
                throw e;
            }
            catch (System.Runtime.InteropServices.COMException e)
            {
                XErrorLog.Initialize().LogError(e.ToString());
                throw e;
            }
            catch (ApplicationException e)
            {
                XErrorLog.Initialize().LogError(e.ToString());
                throw e;
            }
            XErrorLog.Initialize().LogInfo("Finished StartScheduleThread()");
        }

        /// <summary>
        /// The executable is expected in a "bin" subfolder of the registry's InstallDir. For
        /// example, InstallDir D:\App gives D:\App\bin\GarveVia.exe. Any read failure falls
        /// back to the fixed install path.
        /// </summary>
        private string GetGarveViaPath()
        {
            string pathGarveViaLocal = "";

            try
            {
                RegistryManager registryManager = (RegistryManager)ConfigurationManager.GetSection("schedulerConnectionString");
                // This default is only used when the registry value is absent. The registry's
                // value then replaces it before "bin" is appended.
                string cwwWebServerPath = RegistryKeyInstance.getValue("", @"C:\Program Files\Obrefen\CentreWare Web", "InstallDir", ApplicationStore.Registry, registryManager.RootHiveKey());
                pathGarveViaLocal = Path.Combine(Path.Combine(cwwWebServerPath, "bin"), "GarveVia.exe");
            }
            catch (ArgumentException argumentException)
            {
                string exc = argumentException.ToString();
                pathGarveViaLocal = @"C:\Program Files\Obrefen\CentreWare Web\bin\GarveVia.exe";
            }
            catch (System.Security.SecurityException securityException)
            {
                string exc = securityException.ToString();
                pathGarveViaLocal = @"C:\Program Files\Obrefen\CentreWare Web\bin\GarveVia.exe";
            }
            catch (ObjectDisposedException objectDisposedException)
            {
                string exc = objectDisposedException.ToString();
                pathGarveViaLocal = @"C:\Program Files\Obrefen\CentreWare Web\bin\GarveVia.exe";
            }
            catch (ConfigurationErrorsException configurationErrorsException)
            {
                string exc = configurationErrorsException.ToString();
                pathGarveViaLocal = @"C:\Program Files\Obrefen\CentreWare Web\bin\GarveVia.exe";
            }
            catch (IOException iOException)
            {
                string exc = iOException.ToString();
                pathGarveViaLocal = @"C:\Program Files\Obrefen\CentreWare Web\bin\GarveVia.exe";
            }
            catch (UnauthorizedAccessException unauthorizedAccessException)
            {
                string exc = unauthorizedAccessException.ToString();
                pathGarveViaLocal = @"C:\Program Files\Obrefen\CentreWare Web\bin\GarveVia.exe";
            }

            return pathGarveViaLocal;
        }

        /// <summary>
        /// Causes the scheduler to shutdown in an orderly fashion.
        /// </summary>
        public void EndScheduleThread()
        {
            XErrorLog.Initialize().LogInfoVerbose("Starting EndScheduleThread");
            // Clearing availability first lets callers see the scheduler as down while the pools
            // wind down.
            IsAvailable = false;

            // Set our termination events so threads know to shut down.
            foreach (AutoResetEvent termEvent in termEvents)
            {
                // Setting the terminate events asks every pool to stop on its own before anything
                // is aborted.
                termEvent.Set();
            }


            // Listening stops before the pools are drained, so a clock change cannot re-signal
            // pools that are shutting down.
            privateSystemEvents.StopListening();

            // Pause until all threads have terminated.
            for (int i = 0; i < 25; i++)
            {
                foreach (ThreadPool pool in threadPools)
                {
                    if (pool.IsAlive)
                    {
                        System.Threading.Thread.Sleep(1000);
                        break;
                    }
                }
            }

            // Terminate any threads that didn't shut down
            foreach (ThreadPool pool in threadPools)
            {
                if (pool.IsAlive)
                {
                    XErrorLog.Initialize().LogInfo("Shutting down pool = " + pool.PoolID);
                    pool.Abort();
                }
            }

            // Update the next scheduled event information for all events that were executed before the service ended.
            // If events were running when the service ended, the next time won't be set correctly.  This will result
            // in the event being executed immediately when the service starts back up.
            UpdateAllEventsInDB();
            eventList.Clear();
            // The wait handles are closed last, after no pool thread can still be waiting on them.
            foreach (AutoResetEvent termEvent in termEvents)
            {
                termEvent.Close();
            }

            foreach (AutoResetEvent timeChangeEvent in timeChangeEvents)
            {
                timeChangeEvent.Close();
            }

            XErrorLog.Initialize().LogInfoVerbose("Finished EndScheduleThread");
        }

        /// <summary>
        /// Adds a new event to the scheduler's list.
        /// </summary>
        /// <param name="name">The name of the event.</param>
        /// <param name="poolID">The pool id in which the event will run.  Must be between 1 and the number of thread pools configured.</param>
        /// <param name="className">The class name of the event handler.</param>
        /// <param name="assemblyName">The assembly name of the event handler.</param>
        /// <param name="param">A parameter to pass to the event when it runs.</param>
        /// <param name="intervalType">Specifies whether the interval is in minutes, hours or days</param>
        /// <param name="interval">The interval in which the event is run.</param>
        /// <param name="nextScheduledTime">The next time the event should be run.</param>
        /// <param name="invokeOnRestart">A bool indicating what the scheduler should do when it restarts and this event has missed events.
        /// A value of true will cause the event to run immediately.  False will cause the event to be scheduled
        /// "interval" time intervals after the next scheduled time.</param>
        /// <param name="timeoutMinutes">How long the event should be allowed to run before being killed.  Set to 0 to disable this feature.</param>
        /// <returns>true if the event was successfully added, false otherwise.</returns>
        public bool AddEvent(string name, int poolID, string className, string assemblyName, string param, IntervalEnum intervalType, long interval, int nextYear, int nextMonth, int nextDay, int nextHour, int nextMinute, bool invokeOnRestart, int timeoutMinutes, bool includeInSummary)
        {
            // This overload keeps the event enabled and stores no credential.
            return AddEvent(name, poolID, className, assemblyName, param, intervalType, interval, nextYear, nextMonth, nextDay, nextHour, nextMinute, invokeOnRestart, timeoutMinutes, false, includeInSummary);
        }

        /// <summary>
        /// Adds a new event to the scheduler's list.
        /// </summary>
        /// <param name="name">The name of the event.</param>
        /// <param name="poolID">The pool id in which the event will run.  Must be between 1 and the number of thread pools configured.</param>
        /// <param name="className">The class name of the event handler.</param>
        /// <param name="assemblyName">The assembly name of the event handler.</param>
        /// <param name="param">A parameter to pass to the event when it runs.</param>
        /// <param name="intervalType">Specifies whether the interval is in minutes, hours or days</param>
        /// <param name="interval">The interval in which the event is run.</param>
        /// <param name="nextScheduledTime">The next time the event should be run.</param>
        /// <param name="invokeOnRestart">A bool indicating what the scheduler should do when it restarts and this event has missed events.
        /// A value of true will cause the event to run immediately.  False will cause the event to be scheduled
        /// "interval" time intervals after the next scheduled time.</param>
        /// <param name="timeoutMinutes">How long the event should be allowed to run before being killed.  Set to 0 to disable this feature.</param>
        /// <returns>true if the event was successfully added, false otherwise.</returns>
        public bool AddEvent(string name, int poolID, string className, string assemblyName, string param, IntervalEnum intervalType, long interval, int nextYear, int nextMonth, int nextDay, int nextHour, int nextMinute, bool invokeOnRestart, int timeoutMinutes, bool disabled, bool includeInSummary)
        {
            // -1 and null credentials mark an event that runs without a stored user.
            return AddEvent(name, poolID, className, assemblyName, param, intervalType, interval, nextYear, nextMonth, nextDay, nextHour, nextMinute, invokeOnRestart, timeoutMinutes, disabled, includeInSummary, -1, null, null, null);
        }

        /// <summary>
        /// Adds a new event to the scheduler's list.
        /// </summary>
        /// <param name="name">The name of the event.</param>
        /// <param name="poolID">The pool id in which the event will run.  Must be between 1 and the number of thread pools configured.</param>
        /// <param name="className">The class name of the event handler.</param>
        /// <param name="assemblyName">The assembly name of the event handler.</param>
        /// <param name="param">A parameter to pass to the event when it runs.</param>
        /// <param name="intervalType">Specifies whether the interval is in minutes, hours or days</param>
        /// <param name="interval">The interval in which the event is run.</param>
        /// <param name="nextScheduledTime">The next time the event should be run.</param>
        /// <param name="invokeOnRestart">A bool indicating what the scheduler should do when it restarts and this event has missed events.
        /// A value of true will cause the event to run immediately.  False will cause the event to be scheduled
        /// "interval" time intervals after the next scheduled time.</param>
        /// <param name="timeoutMinutes">How long the event should be allowed to run before being killed.  Set to 0 to disable this feature.</param>
        /// <returns>true if the event was successfully added, false otherwise.</returns>
        public bool AddEvent(string name, int poolID, string className, string assemblyName, string param, IntervalEnum intervalType, long interval, int nextYear, int nextMonth, int nextDay, int nextHour, int nextMinute, bool invokeOnRestart, int timeoutMinutes, bool disabled, bool includeInSummary, int userCredentialID, string userName, string userDomain, string userCodeword)
        {
            bool retval = false;

            // Pool IDs are accepted from 1 to the number of configured pools. The lookup later
            // matches on PoolID, so this range only holds if the configured IDs are numbered the
            // same way.
            if (poolID <= 0 || poolID > threadPools.Count)
            {
                return false;
            }

            try
            {
                ScheduledEvent sEvent = new ScheduledEvent();
                sEvent.Name = name;
                sEvent.PoolID = poolID;
                sEvent.ClassName = className;
                sEvent.AssemblyName = assemblyName;
                sEvent.Interval = interval;
                sEvent.IntervalType = intervalType;
                sEvent.WakeupParam = param;
                sEvent.InvokeOnRestart = invokeOnRestart;
                sEvent.TimeoutMinutes = timeoutMinutes;
                sEvent.Disabled = disabled;
                sEvent.IncludeInSummary = includeInSummary;
                sEvent.UserCredentialID = userCredentialID;
                sEvent.UserName = userName;
                sEvent.UserDomain = userDomain;
                sEvent.UserCodeword = userCodeword;

                // The one-minute grace keeps a requested time that is only just past. For example,
                // at 10:00:30 the cut-off is 9:59:30, so a requested 10:00 is kept as given, while
                // 9:58 is moved on to the next interval.
                DateTime scanTime = DateTime.Now - TimeSpan.FromMinutes(1d);

                try
                {
                    // An impossible date such as month 13 or 30 February makes the DateTime
                    // constructor throw an ArgumentOutOfRangeException. That is caught as an
                    // ArgumentException below, and the time is computed from now.
                    DateTime nextScheduledTime = new DateTime(nextYear, nextMonth, nextDay, nextHour, nextMinute, 0);
                    sEvent.NextScheduledTime = nextScheduledTime;
                    if (nextScheduledTime < scanTime)
                        sEvent.CalculateNextWakeTime(verbose);
                }
                catch (ArgumentException)
                {
                    // If we can't create a valid date time from the parameters, set it to now and recalc.
                    sEvent.NextScheduledTime = DateTime.Now;
                    sEvent.CalculateNextWakeTime(verbose);
                }
                catch (FormatException)
                {
                    sEvent.NextScheduledTime = DateTime.Now;
                    sEvent.CalculateNextWakeTime(verbose);
                }
                catch (IndexOutOfRangeException)
                {
                    sEvent.NextScheduledTime = DateTime.Now;
                    sEvent.CalculateNextWakeTime(verbose);
                }
                catch (SqlException)
                {
                    sEvent.NextScheduledTime = DateTime.Now;
                    sEvent.CalculateNextWakeTime(verbose);
                }


                // Uniqueness is checked by name only. A second event with the same name is
                // dropped, and the call returns false.
                if (IsEventUnique(sEvent))
                {
                    // The event joins the master list once it is stored, and its EventID comes
                    // from the value Insert returns.
                    if (eventsStoredInDB)
                    {
                        sEvent.EventID = DatabaseFactory.EventDB.Insert(
                            sEvent.Name,
                            sEvent.PoolID,
                            sEvent.ClassName,
                            sEvent.AssemblyName,
                            sEvent.Interval,
                            (int)sEvent.IntervalType,
                            sEvent.NextScheduledTime,
                            sEvent.WakeupParam,
                            sEvent.InvokeOnRestart,
                            sEvent.TimeoutMinutes,
                            sEvent.Disabled,
                            sEvent.IncludeInSummary,
                            sEvent.IncludeInXDMSummary);
                        eventList.Add(sEvent);
                    }
                    else
                    {
                        eventList.Add(sEvent);
                        // Without a database, every change rewrites the whole event list rather
                        // than just one row.
                        SaveEventList();
                    }

                    // Add the event to the proper thread pool and signal them so they can recalculate time (in case this event wakes them up ealier).
                    ThreadPool pool = GetThreadPool(sEvent.PoolID);
                    // The pool is looked up by PoolID, which the range check above has bounded.
                    pool.eventList.Add(sEvent);

                    // Signalling makes the pool recompute its wait, so a new event that is due
                    // earlier than the pool's current sleep still fires on time.
                    pool.SignalTimeChange();

                    retval = true;
                    XErrorLog.Initialize().LogInfoVerbose("Event Added.");
                }
                else
                {
                    XErrorLog.Initialize().LogWarningVerbose("Duplicate Event Discarded.");
                }
            }
            catch (System.OverflowException oExp)
            {
                XErrorLog.Initialize().LogError(oExp.Message);
            }
            catch (System.ArgumentException aExp)
            {
                XErrorLog.Initialize().LogError(aExp.Message);
            }
            catch (System.FormatException fExp)
            {
                XErrorLog.Initialize().LogError(fExp.Message);
            }
            catch (IndexOutOfRangeException iExp)
            {
                XErrorLog.Initialize().LogError(iExp.Message);
            }
            catch (ConstraintException cExp)
            {
                XErrorLog.Initialize().LogError(cExp.Message);
            }
            catch (NoNullAllowedException nExp)
            {
                XErrorLog.Initialize().LogError(nExp.Message);
            }
            catch (System.Security.SecurityException secExp)
            {
                XErrorLog.Initialize().LogError(secExp.Message);
            }
            catch (ObjectDisposedException odExp)
            {
                XErrorLog.Initialize().LogError(odExp.Message);
            }
            catch (NotSupportedException nsExp)
            {
                XErrorLog.Initialize().LogError(nsExp.Message);
            }
            catch (SqlException sqlEx)
            {
                XErrorLog.Initialize().LogError(sqlEx.Message);
            }
            return retval;
        }

        /// <summary>
        /// Removes an event from the scheduler's list.
        /// </summary>
        /// <param name="nameToDelete">The event to delete.</param>
        /// <returns>true if successful, false otherwise.</returns>
        public bool DeleteEvent(string nameToDelete)
        {
            bool returnValue = false;

            // The lookup is by exact name, and there is no wildcard handling for deletes.
            ScheduledEvent eventToDelete = eventList.GetEvent(nameToDelete);
            if (eventToDelete == null)
            {
                return false;
            }

            try
            {
                if (eventsStoredInDB)
                {
                    // The row is deleted by EventID before the in-memory copies are removed. If
                    // the delete throws, the event stays scheduled.
                    DatabaseFactory.EventDB.Delete(eventToDelete.EventID);
                }
                else
                {
                    SaveEventList();
                }
                // Remove the event from the lists
                eventList.Remove(eventToDelete);

                // Remove the event from the pool of threads.
                ThreadPool pool = GetThreadPool(eventToDelete.PoolID);
                pool.eventList.Remove(eventToDelete);

                // Signalling lets the pool drop the deleted event from its current wait
                // calculation.
                pool.SignalTimeChange();

                XErrorLog.Initialize().LogInfoVerbose("Event " + nameToDelete + " Deleted.");
                returnValue = true;
            }
            catch (ArgumentException argEx)
            {
                XErrorLog.Initialize().LogError(argEx.Message);
            }
            catch (ConstraintException constExpn)
            {
                XErrorLog.Initialize().LogError(constExpn.Message);
            }
            catch (NoNullAllowedException noNullEx)
            {
                XErrorLog.Initialize().LogError(noNullEx.Message);
            }
            catch (System.Security.SecurityException secEx)
            {
                XErrorLog.Initialize().LogError(secEx.Message);
            }
            catch (ObjectDisposedException objEx)
            {
                XErrorLog.Initialize().LogError(objEx.Message);
            }
            catch (NotSupportedException nsEx)
            {
                XErrorLog.Initialize().LogError(nsEx.Message);
            }
            catch (SqlException sqlEx)
            {
                XErrorLog.Initialize().LogError(sqlEx.Message);
            }
            return returnValue;
        }

        /// <summary>
        /// Given a pool ID, returns the thread pool object.
        /// </summary>
        /// <param name="poolID"></param>
        /// <returns>the thread pool object, or null if it wasn't found.</returns>
        private ThreadPool GetThreadPool(int poolID)
        {
            foreach (ThreadPool pool in threadPools)
            {
                if (poolID == pool.PoolID)
                    return pool;
            }
            // Callers that use the result directly depend on the event's PoolID matching a
            // configured pool.
            return null;
        }

        /// <summary>
        /// Given the name of an event, sets the parameter that will be passed to the
        /// event handler.
        /// </summary>
        /// <param name="eventName">The name of the event whose parameter is to be changed.</param>
        /// <param name="newParam">A string containing the new paramter.</param>
        /// <returns>true if successful, false otherwise.</returns>
        public bool SetEventParam(string eventName, string newParam)
        {
            bool retVal = false;

            ScheduledEvent sEvent = eventList.GetEvent(eventName);
            if (sEvent == null)
            {
                return false;
            }

            // The new parameter is persisted but the pool is not signalled, since the wake time
            // does not change. The pool uses the new value at the event's next run.
            sEvent.WakeupParam = newParam;
            UpdateEventInDB(sEvent);
            retVal = true;

            return retVal;
        }

        /// <summary>
        /// Sets that event's disabled status.
        /// </summary>
        /// <param name="eventName">Name of event.  Event name wild card can be specified as -eventName or eventName-</param>
        /// <param name="disabled">Set to true to disable execution of the event. Set to false to enable execution of the event.</param>
        /// <returns></returns>
        public bool SetEventDisabled(string eventName, bool disabled)
        {
            bool retVal = false;
            ScheduledEvent sEvent;

            // A leading "-" selects events through GetEvents, and a trailing "-" selects them
            // through GetEventsByPrefix. Each match is then updated by its exact name.
            if (eventName.StartsWith("-"))
            {
                // The result is true only if every matched event was updated. A pattern that
                // matches nothing returns true.
                retVal = true;
                System.Collections.ArrayList events = eventList.GetEvents(eventName);
                foreach (ScheduledEvent se in events)
                {
                    if (!SetEventDisabled(se.Name, disabled))
                    {
                        retVal = false;
                    }
                }
                return retVal;
            }

            if (eventName.EndsWith("-"))
            {
                retVal = true;
                System.Collections.ArrayList events = eventList.GetEventsByPrefix(eventName);
                foreach (ScheduledEvent se in events)
                {
                    if (!SetEventDisabled(se.Name, disabled))
                    {
                        retVal = false;
                    }
                }
                return retVal;
            }

            sEvent = eventList.GetEvent(eventName);
            if (sEvent == null)
            {
                return false;
            }

            // Disabling does not signal the pool, so the flag takes effect the next time the pool
            // examines the event.
            sEvent.Disabled = disabled;
            UpdateEventInDB(sEvent);
            retVal = true;

            return retVal;
        }

        /// <summary>
        /// Sets whether the event should be included in the summary email or not.
        /// </summary>
        /// <param name="eventName">Name of event.  Event name wild card can be specified as -eventName or eventName-</param>
        /// <param name="includeInSummary">True to include the event in the summary email.  False to exclude the event from the summary email.</param>
        /// <returns></returns>
        public bool SetEventIncludeInSummary(string eventName, bool includeInSummary)
        {
            bool retVal = false;
            ScheduledEvent sEvent;

            // Only the leading "-" form is supported here. A name ending in "-" is looked up
            // literally.
            if (eventName.StartsWith("-"))
            {
                retVal = true;
                System.Collections.ArrayList events = eventList.GetEvents(eventName);
                foreach (ScheduledEvent se in events)
                {
                    if (!SetEventIncludeInSummary(se.Name, includeInSummary))
                    {
                        retVal = false;
                    }
                }
                return retVal;
            }

            sEvent = eventList.GetEvent(eventName);
            if (sEvent == null)
            {
                return false;
            }

            sEvent.IncludeInSummary = includeInSummary;
            UpdateEventInDB(sEvent);
            retVal = true;

            return retVal;
        }

        /// <summary>
        /// Sets whether the event should be included in the summary email for XDM or not.
        /// </summary>
        /// <param name="eventName">Name of event.  Event name wild card can be specified as -eventName or eventName-</param>
        /// <param name="includeInXDMSummary">True to include the event in the XDM summary email.  False to exclude the event from the XDM summary email.</param>
        /// <returns></returns>
        public bool SetEventIncludeInXDMSummary(string eventName, bool includeInXDMSummary)
        {
            bool retVal = false;
            ScheduledEvent sEvent;

            // Only the leading "-" form is supported here, as in SetEventIncludeInSummary.
            if (eventName.StartsWith("-"))
            {
                retVal = true;
                System.Collections.ArrayList events = eventList.GetEvents(eventName);
                foreach (ScheduledEvent se in events)
                {
                    if (!SetEventIncludeInXDMSummary(se.Name, includeInXDMSummary))
                    {
                        retVal = false;
                    }
                }
                return retVal;
            }

            sEvent = eventList.GetEvent(eventName);
            if (sEvent == null)
            {
                return false;
            }

            sEvent.IncludeInXDMSummary = includeInXDMSummary;
            UpdateEventInDB(sEvent);
            retVal = true;

            return retVal;
        }

        /// <summary>
        /// Returns whether the event is currently running.
        /// </summary>
        /// <param name="eventName">Name of event.  Event name wild card can be specified as -eventName, in which case
        /// true will be returned if ANY event matching the wild card is running.</param>
        /// <returns></returns>
        public bool IsEventRunning(string eventName)
        {
            // With a leading "-", the result is true if any matching event is running. An empty
            // match returns false.
            if (eventName.StartsWith("-"))
            {
                System.Collections.ArrayList events = eventList.GetEvents(eventName);
                foreach (ScheduledEvent se in events)
                {
                    if (se.IsRunning)
                    {
                        return true;
                    }
                }
                return false;
            }

            ScheduledEvent sEvent = eventList.GetEvent(eventName);
            if (sEvent == null)
            {
                // An unknown name reports "not running" rather than an error.
                return false;
            }

            return sEvent.IsRunning;
        }

        /// <summary>
        /// Given the name of an event, sets the interval type, minutes, hours or days.
        /// </summary>
        /// <param name="eventName">The name of the event whose interval is to be changed.</param>
        /// <param name="intervalType">The new interval type.</param>
        /// <returns>true if successful, false otherwise.</returns>
        public bool SetEventIntervalType(string eventName, IntervalEnum intervalType)
        {
            return UpdateEvent(eventName,
                new UpdateEventDelegate(this.UpdateIntervalType),
                intervalType);
        }

        /// <summary>
        /// These updaters change one field and, where needed, recompute the wake time. UpdateEvent
        /// then signals the pool and persists the change.
        /// </summary>
        private delegate void UpdateEventDelegate(ScheduledEvent ev, object data);

        private bool UpdateEvent(string eventName, UpdateEventDelegate method, object data)
        {
            bool retVal = false;

            try
            {
                ScheduledEvent sEvent = eventList.GetEvent(eventName);
                // An unknown event name returns false without logging anything.
                if (sEvent != null)
                {
                    // The change is applied and the pool is signalled before the database write. A
                    // failed write therefore leaves the new value active in memory even though the
                    // method returns false.
                    method(sEvent, data);
                    ThreadPool pool = GetThreadPool(sEvent.PoolID);
                    pool.SignalTimeChange();

                    XErrorLog.Initialize().LogInfoVerbose("Event modified event " + eventName + ".");
                    UpdateEventInDB(sEvent);
                    retVal = true;
                }
            }
            catch (ArgumentException argEx)
            {
                XErrorLog.Initialize().LogError(argEx.Message);
            }
            catch (IndexOutOfRangeException indexEx)
            {
                XErrorLog.Initialize().LogError(indexEx.Message);
            }
            catch (ConstraintException constEx)
            {
                XErrorLog.Initialize().LogError(constEx.Message);
            }
            catch (NoNullAllowedException nullEx)
            {
                XErrorLog.Initialize().LogError(nullEx.Message);
            }
            catch (System.Security.SecurityException secEx)
            {
                XErrorLog.Initialize().LogError(secEx.Message);
            }
            catch (ObjectDisposedException objEx)
            {
                XErrorLog.Initialize().LogError(objEx.Message);
            }
            catch (SqlException sqlEx)
            {
                XErrorLog.Initialize().LogError(sqlEx.Message);
            }

            return retVal;
        }

        private void UpdateIntervalType(ScheduledEvent ev, object data)
        {
            // A new interval type invalidates the old wake time, so it is recomputed right away.
            ev.IntervalType = (IntervalEnum)data;
            ev.CalculateNextWakeTime(verbose);
        }

        private void UpdateInterval(ScheduledEvent ev, object data)
        {
            ev.Interval = (long)data;
            ev.CalculateNextWakeTime(verbose);
        }

        /// <summary>
        /// An explicit next time is kept exactly as given, with no recalculation, even if it is
        /// already in the past.
        /// </summary>
        private void UpdateNextScheduled(ScheduledEvent ev, object data)
        {
            ev.NextScheduledTime = (DateTime)data;
        }

        /// <summary>
        /// Only the ID changes here. Any cached user name, domain and password stay as they were.
        /// </summary>
        private void UpdateUserCredentials(ScheduledEvent ev, object data)
        {
            ev.UserCredentialID = (int)data;
        }

        /// <summary>
        /// Given the name of an event, sets the interval.
        /// </summary>
        /// <param name="eventName">The name of the event whose interval is to be changed.</param>
        /// <param name="newInterval">The new interval.</param>
        /// <returns>true if successful, false otherwise.</returns>
        public bool SetEventInterval(string eventName, long newInterval)
        {
            return UpdateEvent(eventName,
                new UpdateEventDelegate(this.UpdateInterval),
                newInterval);
        }

        /// <summary>
        /// Runs the event once, without affecting the schedule.
        /// </summary>
        /// <param name="eventName"></param>
        /// <returns></returns>
        public bool RunEventOnceWithoutSchedule(string eventName)
        {
            bool retVal = false;
            ScheduledEvent sEvent = eventList.GetEvent(eventName);

            if (sEvent == null)
            {
                return false;
            }

            try
            {
                // The flag is held only in memory and is not persisted. It acts on the pool's next
                // pass, which the signal triggers.
                sEvent.RunOnceWithoutSchedule = true;
                ThreadPool pool = GetThreadPool(sEvent.PoolID);
                pool.SignalTimeChange();

                XErrorLog.Initialize().LogInfoVerbose("Event signaled to run once without schedule " + eventName + ".");
                retVal = true;
            }
            catch (ObjectDisposedException objEx)
            {
                XErrorLog.Initialize().LogError(objEx.Message);
            }
            return retVal;
        }

        /// <summary>
        /// Given the name of an event, sets the next time this event should be executed.  This change occurs immediately,
        /// interrupting the scheduling cycle.
        /// </summary>
        /// <param name="eventName">The name of the event whose next time is to be changed.</param>
        /// <returns>true if successful, false otherwise.</returns>
        public bool SetEventNextScheduledTime(string eventName, int nextYear, int nextMonth, int nextDay, int nextHour, int nextMinute)
        {
            // Unlike AddEvent, an invalid date here is not caught, so the DateTime constructor
            // throws to the caller.
            DateTime dt = new DateTime(nextYear, nextMonth, nextDay, nextHour, nextMinute, 0);
            return SetEventNextScheduledTime(eventName, dt);
        }

        /// <summary>
        /// Given the name of an event, sets the next time this event should be executed.  This change occurs immediately,
        /// interrupting the scheduling cycle.
        /// </summary>
        /// <param name="eventName">The name of the event whose next time is to be changed.</param>
        /// <param name="dt">DateTime Value</param>
        /// <returns>true if successful, false otherwise.</returns>
        public bool SetEventNextScheduledTime(string eventName, DateTime dt)
        {
            return UpdateEvent(eventName,
                new UpdateEventDelegate(this.UpdateNextScheduled),
                dt);
        }

        /// <summary>
        /// Sets the user credentials ID for the specified event.
        /// </summary>
        /// <param name="eventName">Event to update</param>
        /// <param name="UserCredentialID">Credential ID</param>
        /// <returns></returns>
        public bool SetUserCredentialsID(string eventName, int UserCredentialID)
        {
            return UpdateEvent(eventName,
                new UpdateEventDelegate(this.UpdateUserCredentials),
                UserCredentialID);
        }

        /// <summary>
        /// Returns the number of events in the system.
        /// </summary>
        /// <returns>The number of events.</returns>
        public int GetNumEvents()
        {
            return eventList.Count;
        }

        /// <summary>
        /// Given an event ID, returns the event object.
        /// </summary>
        /// <param name="eventID">The event ID to retrieve.</param>
        public ScheduledEvent GetEvent(int eventID)
        {
            return eventList.GetEvent(eventID);
        }

        /// <summary>
        /// Given the name of an event, returns the event object.
        /// </summary>
        /// <param name="eventName">The name of the event.</param>
        /// <returns></returns>
        public ScheduledEvent GetEvent(string eventName)
        {
            return eventList.GetEvent(eventName);
        }

        /// <summary>
        /// Given an event number, returns the name of the event.
        /// </summary>
        /// <param name="eventNumber"></param>
        /// <returns>The name of the event.</returns>
        public string GetEventName(int eventNumber, ref bool found)
        {
            string retVal = "";

            found = true;
            // The returned name comes from the event with this ID, and found is set to true before
            // that event is fetched.
            if (eventList != null)
            {
                ScheduledEvent sEvent = eventList.GetEvent(eventNumber);
                if (sEvent != null)
                    retVal = sEvent.Name;
                else
                    found = false;
            }
            else
            {
                found = false;
            }

            return retVal;
        }

        /// <summary>
        /// Given the event name, returns its handler.
        /// </summary>
        /// <param name="eventName"></param>
        /// <returns></returns>
        public string GetEventClassName(string eventName, ref bool found)
        {
            string retVal = "";

            found = false;
            ScheduledEvent sEvent = eventList.GetEvent(eventName);
            if (sEvent == null)
            {
                return retVal;
            }

            retVal = sEvent.ClassName;
            found = true;
            return retVal;
        }

        /// <summary>
        /// Returns the current parameter.
        /// </summary>
        /// <param name="eventName">The name of the event to retrieve the parameter from.</param>
        /// <param name="found">Returns true if the event was found,false otherwise.</param>
        /// <returns></returns>
        public string GetEventParam(string eventName, ref bool found)
        {
            string retVal = "";

            found = false;
            ScheduledEvent sEvent = eventList.GetEvent(eventName);
            if (sEvent == null)
            {
                return retVal;
            }

            retVal = sEvent.WakeupParam;
            found = true;
            return retVal;
        }

        /// <summary>
        /// Gets the event's disabled status.
        /// </summary>
        /// <param name="eventName">The name of the event.</param>
        /// <param name="found">Returns true if the event was found,false otherwise.</param>
        public bool GetEventDisabled(string eventName, ref bool found)
        {
            bool retVal = false;

            found = false;
            ScheduledEvent sEvent = eventList.GetEvent(eventName);
            if (sEvent == null)
            {
                return retVal;
            }

            retVal = sEvent.Disabled;
            found = true;
            return retVal;
        }

        /// <summary>
        /// Returns the interval type, minutes, hours or days.
        /// </summary>
        /// <param name="eventName">The event whose interval type to return.</param>
        /// <param name="found">Returns true if the event was found,false otherwise.</param>
        /// <returns></returns>
        public IntervalEnum GetEventIntervalType(string eventName, ref bool found)
        {
            IntervalEnum retVal = IntervalEnum.None;

            found = false;
            ScheduledEvent sEvent = eventList.GetEvent(eventName);
            if (sEvent == null)
            {
                return retVal;
            }

            retVal = sEvent.IntervalType;
            found = true;
            return retVal;
        }

        /// <summary>
        /// Returns the interval of an event.
        /// </summary>
        /// <param name="eventName">The event whose interval to return.</param>
        /// <param name="found">Returns true if the event was found,false otherwise.</param>
        /// <returns></returns>
        public long GetEventInterval(string eventName, ref bool found)
        {
            long retVal = 0;

            found = false;
            ScheduledEvent sEvent = eventList.GetEvent(eventName);
            if (sEvent == null)
            {
                return retVal;
            }

            retVal = sEvent.Interval;
            found = true;
            return retVal;
        }

        /// <summary>
        /// Returns the next scheduled execution time for an event.
        /// </summary>
        /// <param name="eventName">The event for which to retrieve the next scheduled time.</param>
        /// <param name="found">Returns true if the event was found,false otherwise.</param>
        /// <returns></returns>
        public DateTime GetEventNextScheduledTime(string eventName, ref bool found)
        {
            // DateTime.MaxValue is the "not found" value. Check found rather than comparing dates.
            DateTime retVal = DateTime.MaxValue;

            found = false;
            ScheduledEvent sEvent = eventList.GetEvent(eventName);
            if (sEvent == null)
            {
                return retVal;
            }

            retVal = sEvent.NextScheduledTime;
            found = true;
            return retVal;
        }

        /// <summary>
        /// Returns the assembly name of an event's handler.
        /// </summary>
        /// <param name="eventName">The event for which to retrieve the assembly name.</param>
        /// <param name="found">Returns true if the event was found,false otherwise.</param>
        /// <returns></returns>
        public string GetEventAssemblyName(string eventName, ref bool found)
        {
            string retVal = string.Empty;

            found = false;
            ScheduledEvent sEvent = eventList.GetEvent(eventName);
            if (sEvent == null)
            {
                return retVal;
            }

            retVal = sEvent.AssemblyName;
            found = true;
            return retVal;
        }

        /// <summary>
        /// Given the name of an event, sets the interval type, interval and nextScheduledTime.
        /// </summary>
        /// <param name="eventName">The name of the event whose interval is to be changed.</param>
        /// <param name="intervalType">Outputs the interval type.</param>
        /// <param name="interval">Outputs the interval.</param>
        /// <param name="nextScheduledTime">Outputs the next scheduled time.</param>
        /// <returns>true if successful, false otherwise.</returns>
        public bool GetScheduleForEvent(string eventName, ref IntervalEnum intervalType, ref long interval, ref DateTime nextScheduledTime)
        {
            bool retVal = false;

            ScheduledEvent sEvent = eventList.GetEvent(eventName);
            if (sEvent == null)
            {
                return false;
            }

            intervalType = sEvent.IntervalType;
            interval = sEvent.Interval;
            nextScheduledTime = sEvent.NextScheduledTime;
            retVal = true;

            return retVal;
        }

        /// <summary>
        /// Given the name of an event, sets the interval type, interval and nextScheduledTime.
        /// </summary>
        /// <param name="eventName">The name of the event whose interval is to be changed.</param>
        /// <param name="intervalType">The new interval type.</param>
        /// <param name="interval">The new interval.</param>
        /// <param name="nextScheduledTime">DateTime value</param>
        /// <returns>true if successful, false otherwise.</returns>
        public bool SetScheduleForEvent(string eventName, IntervalEnum intervalType, long interval, DateTime nextScheduledTime)
        {
            bool retVal = false;

            try
            {
                // An unknown name returns false.
                ScheduledEvent sEvent = eventList.GetEvent(eventName);
                if (sEvent == null)
                {
                    return false;
                }
                //  if event is Printerextendetdata make sure the latest data should not get lost
                if ((sEvent.Name.ToLower().IndexOf("printerextendeddata") > -1) && (sEvent.IntervalType == intervalType) && (intervalType == IntervalEnum.Minutes))
                {
                    sEvent.Interval = interval;
                }
                else
                {
                    sEvent.IntervalType = intervalType;
                    sEvent.Interval = interval;
                    sEvent.NextScheduledTime = nextScheduledTime;
                    // A next time given by the caller may be recalculated; see
                    // CalculateNextTimeForScheduleChange for when.
                    CalculateNextTimeForScheduleChange(sEvent);
                }
                UpdateEventInDB(sEvent);

                ThreadPool pool = GetThreadPool(sEvent.PoolID);
                pool.SignalTimeChange();

                XErrorLog.Initialize().LogInfoVerbose("Schedule set for event " + eventName + ".");
                retVal = true;
            }
            catch (System.OverflowException oExp)
            {
                XErrorLog.Initialize().LogError(oExp.Message);
            }
            catch (System.ArgumentException aExp)
            {
                XErrorLog.Initialize().LogError(aExp.Message);
            }
            catch (System.FormatException fExp)
            {
                XErrorLog.Initialize().LogError(fExp.Message);
            }
            catch (System.IndexOutOfRangeException iExp)
            {
                XErrorLog.Initialize().LogError(iExp.Message);
            }
            catch (ConstraintException cExp)
            {
                XErrorLog.Initialize().LogError(cExp.Message);
            }
            catch (NoNullAllowedException nExp)
            {
                XErrorLog.Initialize().LogError(nExp.Message);
            }
            catch (System.Security.SecurityException secExp)
            {
                XErrorLog.Initialize().LogError(secExp.Message);
            }
            catch (ObjectDisposedException odExp)
            {
                XErrorLog.Initialize().LogError(odExp.Message);
            }
            catch (SqlException sqlEx)
            {
                XErrorLog.Initialize().LogError(sqlEx.Message);
            }
            return retVal;
        }

        /// <summary>
        /// Given the name of an event and action config info, sets the interval type, interval and nextScheduledTime.
        /// </summary>
        /// <param name="eventName">The name of the event whose interval is to be changed.</param>
        /// <param name="intervalType">The new interval type.</param>
        /// <param name="interval">The new interval.</param>
        /// <param name="nextScheduledTime">DateTime value</param>
        /// <param name="wakeupParam">Action XML.</param>
        /// <param name="userCredentialID"></param>
        /// <param name="userName"></param>
        /// <param name="userDomain"></param>
        /// <param name="userCodeword"></param>
        /// <returns>true if successful, false otherwise.</returns>
        public bool SetScheduleForEvent(string eventName, IntervalEnum intervalType, long interval, DateTime nextScheduledTime, string wakeupParam, int userCredentialID, string userName, string userDomain, string userCodeword)
        {
            try
            {
                // An unknown name returns false.
                ScheduledEvent sEvent = eventList.GetEvent(eventName);
                if (sEvent == null)
                {
                    return false;
                }

                sEvent.IntervalType = intervalType;
                sEvent.Interval = interval;
                sEvent.NextScheduledTime = nextScheduledTime;
                sEvent.WakeupParam = wakeupParam;
                // The whole credential set is replaced in memory, including the plain password.
                sEvent.UserCredentialID = userCredentialID;
                sEvent.UserName = userName;
                sEvent.UserDomain = userDomain;
                sEvent.UserCodeword = userCodeword;

                CalculateNextTimeForScheduleChange(sEvent);

                UpdateEventInDB(sEvent);

                ThreadPool pool = GetThreadPool(sEvent.PoolID);
                pool.SignalTimeChange();

                XErrorLog.Initialize().LogInfoVerbose("Schedule set for event " + eventName + ".");

                return true;
            }
            catch (System.OverflowException oExp)
            {
                XErrorLog.Initialize().LogError(oExp.Message);
                return false;
            }
            catch (System.ArgumentException aExp)
            {
                XErrorLog.Initialize().LogError(aExp.Message);
                return false;
            }
            catch (System.FormatException fExp)
            {
                XErrorLog.Initialize().LogError(fExp.Message);
                return false;
            }
            catch (System.IndexOutOfRangeException iExp)
            {
                XErrorLog.Initialize().LogError(iExp.Message);
                return false;
            }
            catch (ConstraintException cExp)
            {
                XErrorLog.Initialize().LogError(cExp.Message);
                return false;
            }
            catch (NoNullAllowedException nExp)
            {
                XErrorLog.Initialize().LogError(nExp.Message);
                return false;
            }
            catch (System.Security.SecurityException secExp)
            {
                XErrorLog.Initialize().LogError(secExp.Message);
                return false;
            }
            catch (ObjectDisposedException odExp)
            {
                XErrorLog.Initialize().LogError(odExp.Message);
                return false;
            }
            catch (SqlException sqlEx)
            {
                XErrorLog.Initialize().LogError(sqlEx.Message);
                return false;
            }
        }

        /// <summary>
        /// When a schedule change happens, this method checks to see what the next time should be.
        /// </summary>
        /// <param name="sEvent">The Scheduled Event</param>
        private void CalculateNextTimeForScheduleChange(ScheduledEvent sEvent)
        {
            // This uses the same one-minute grace as AddEvent. A next time within the last minute
            // counts as current.
            DateTime scanTime = DateTime.Now - TimeSpan.FromMinutes(1d);

            if ((IntervalEnum.Minutes == sEvent.IntervalType) || (IntervalEnum.SleepMinutes == sEvent.IntervalType))
            {
                // Minute-based events are always recomputed, except those whose name contains
                // "status". Those keep the given time unless it is more than a minute old.
                if (sEvent.Name.ToLower().IndexOf("status") == -1)  // Special case for context poll event where we don't want to re-calculate the time.
                {
                    sEvent.CalculateNextWakeTime(verbose);
                }
                else if (sEvent.NextScheduledTime < scanTime)
                {
                    sEvent.CalculateNextWakeTime(verbose);
                }
            }
            else
            {
                // Hour and day schedules keep the given time unless it has already passed the
                // grace window.
                if (sEvent.NextScheduledTime < scanTime)
                {
                    sEvent.CalculateNextWakeTime(verbose);
                }
            }
        }

        /// <summary>
        /// Given the name of an event, sets the schedule and the param.
        /// </summary>
        /// <param name="eventName">The name of the event whose interval is to be changed.</param>
        /// <param name="intervalType">The new interval type.</param>
        /// <param name="interval">The new interval.</param>
        /// <param name="nextScheduledTime">The new next scheduled time.</param>
        /// <param name="wakeupParam">The new parameter.</param>
        /// <returns>true if successful, false otherwise.</returns>
        public bool SetScheduleForEvent(string eventName, IntervalEnum intervalType, long interval, DateTime nextScheduledTime, string wakeupParam)
        {
            bool retVal = false;

            try
            {
                // An unknown name returns false.
                ScheduledEvent sEvent = eventList.GetEvent(eventName);
                if (sEvent == null)
                {
                    return false;
                }
                sEvent.IntervalType = intervalType;
                sEvent.Interval = interval;
                sEvent.NextScheduledTime = nextScheduledTime;
                sEvent.WakeupParam = wakeupParam;
                CalculateNextTimeForScheduleChange(sEvent);

                UpdateEventInDB(sEvent);

                ThreadPool pool = GetThreadPool(sEvent.PoolID);
                pool.SignalTimeChange();

                XErrorLog.Initialize().LogInfoVerbose("Schedule set for event " + eventName + ".");
                retVal = true;
            }
            catch (System.OverflowException oExp)
            {
                XErrorLog.Initialize().LogError(oExp.Message);
            }
            catch (System.ArgumentException aExp)
            {
                XErrorLog.Initialize().LogError(aExp.Message);
            }
            catch (System.FormatException fExp)
            {
                XErrorLog.Initialize().LogError(fExp.Message);
            }
            catch (System.IndexOutOfRangeException iExp)
            {
                XErrorLog.Initialize().LogError(iExp.Message);
            }
            catch (ConstraintException cExp)
            {
                XErrorLog.Initialize().LogError(cExp.Message);
            }
            catch (NoNullAllowedException nExp)
            {
                XErrorLog.Initialize().LogError(nExp.Message);
            }
            catch (System.Security.SecurityException secExp)
            {
                XErrorLog.Initialize().LogError(secExp.Message);
            }
            catch (ObjectDisposedException odExp)
            {
                XErrorLog.Initialize().LogError(odExp.Message);
            }
            catch (SqlException sqlEx)
            {
                XErrorLog.Initialize().LogError(sqlEx.Message);
            }

            return retVal;
        }

        /// <summary>
        /// See if the times change to day light saving time or when clock is changed and need to update 
        /// the schedule times.
        /// </summary>
        internal void OnSystemTimeChanged(object sender, EventArgs e)
        {
            try
            {
                //Pick first thread pool and pick earliest scheduled event
                //The scheduler then does the time correction based on that time.
                if (threadPools != null)
                {
                    // The "Import" event in the first configured pool is the reference point for
                    // realigning every event in every pool. If the first pool has no "Import", a
                    // clock change realigns nothing.
                    ThreadPool firstPool = (ThreadPool)threadPools[0];
                    if (firstPool != null)
                    {
                        if ((firstPool.eventList != null) && (firstPool.eventList.GetEvent("Import") != null))
                        {
                            DateTime firstScheduledTime = firstPool.eventList.GetEvent("Import").NextScheduledTime;

                            foreach (ThreadPool pool in threadPools)
                            {
                                foreach (ScheduledEvent se in pool.eventList)
                                {
                                    se.TimeChangeCalculateNextWakeTime(firstScheduledTime, verbose);
                                }
                                // Each pool is signalled after all of its events have been
                                // realigned, so it recomputes its wait from the new times.
                                pool.SignalTimeChange();
                            }
                        }
                    }
                }
            }
            catch (SqlException sqlexcept)
            {
                string exc = sqlexcept.Message;
            }
            catch (ObjectDisposedException oodExcpt)
            {
                string exc = oodExcpt.Message;
            }
            catch (ArgumentException argExcpt)
            {
                string exc = argExcpt.Message;
            }

            XErrorLog.Initialize().LogInfoVerbose("Time changed");
        }

        /// <summary>
        /// Return true if event already exists.
        /// </summary>
        /// <param name="eventName"></param>
        public bool EventExists(string eventName)
        {
            return (eventList.GetEvent(eventName) != null);
        }

        /// <summary>
        /// This function uses the ApplicationStore.Registry enum and gets the Connection String
        /// </summary>
        /// <param name="registryManager">Section that names the registry value holding the connection string</param>
        /// <returns>The connection string if can read from the app store, default connection string otherwise.</returns>
        protected string GetConnectionString(RegistryManager registryManager)
        {
            string retVal = "";

            bool isEncryptionEnabled = false;
            try
            {
                try
                {
                    // Only the exact string "1" turns encryption on. A missing value defaults to
                    // "0".
                    string encryptionEnabler = Convert.ToString(RegistryKeyInstance.getValue("", "0", "Encryption_Enabled", ApplicationStore.Registry, Registry.LocalMachine));
                    if (!String.IsNullOrWhiteSpace(encryptionEnabler) && (encryptionEnabler.Equals("1"))) { isEncryptionEnabled = true; }
                }
                catch (System.Security.SecurityException secEx)
                {
                    // If the flag cannot be read, the connection string is treated as unencrypted.
                    isEncryptionEnabled = false;
                    string exc = secEx.Message;
                }
                catch (ObjectDisposedException odEx)
                {
                    isEncryptionEnabled = false;
                    string exc = odEx.Message;
                }
                catch (IOException ioEx)
                {
                    isEncryptionEnabled = false;
                    string exc = ioEx.Message;
                }
                catch (UnauthorizedAccessException ioEx)
                {
                    isEncryptionEnabled = false;
                    string exc = ioEx.Message;
                }
                if (isEncryptionEnabled)
                {
                    // The default is encrypted before being passed as the fallback. That way
                    // decryptString gives back CONN_STRING whether or not the registry value
                    // exists.
                    string encryptedString = Crypt.encryptString(CONN_STRING);

                    retVal = Crypt.decryptString(
                        RegistryKeyInstance.getValue("", encryptedString, registryManager.RegistryValue, ApplicationStore.Registry, Registry.LocalMachine));
                }
                else
                    retVal = RegistryKeyInstance.getValue("", CONN_STRING, registryManager.RegistryValue, ApplicationStore.Registry, Registry.LocalMachine);
            }
            catch (System.Security.SecurityException secEx)
            {
                // Any registry failure falls back to the built-in local connection string.
                retVal = CONN_STRING;
                string exc = secEx.Message;
            }
            catch (ObjectDisposedException odEx)
            {
                retVal = CONN_STRING;
                string exc = odEx.Message;
            }
            catch (IOException ioEx)
            {
                retVal = CONN_STRING;
                string exc = ioEx.Message;
            }
            catch (UnauthorizedAccessException ioEx)
            {
                retVal = CONN_STRING;
                string exc = ioEx.Message;
            }
            return retVal;
        }

        /// <summary>
        /// This function uses the ApplicationStore.Registry enum and gets the schduler config file
        /// </summary>
        /// <returns>ConfigFile if can read from the app store, default config file otherwise.</returns>
        protected string GetSchedulerConfigFile()
        {
            try
            {
                // If the value is absent or cannot be read, the built-in config file path is
                // returned.
                return RegistryKeyInstance.getValue("", CONFIGFILE, "ConfigFile", ApplicationStore.Registry, Registry.LocalMachine);
            }
            catch (System.Security.SecurityException)
            {
                return CONFIGFILE;
            }
            catch (ObjectDisposedException)
            {
                return CONFIGFILE;
            }
            catch (IOException)
            {
                return CONFIGFILE;
            }
            catch (UnauthorizedAccessException)
            {
                return CONFIGFILE;
            }
        }

        /// <summary>
        /// This function uses the ApplicationStore.Registry enum and gets the verbose setting
        /// </summary>
        protected bool GetVerboseBit()
        {
            bool retVal = false;
            try
            {
                int verbosebit = 0;
                // On first use this may load the configuration section. When that section is null,
                // verbose stays off.
                if (RegistryKeyInstance != null)
                {
                    // Only the value 1 enables verbose logging. A non-numeric value makes
                    // Convert.ToInt16 throw, and the catch-all below turns that into false.
                    verbosebit = Convert.ToInt16(RegistryKeyInstance.getValue("", "0", "Verbose", ApplicationStore.Registry, Registry.LocalMachine));
                }

                if (verbosebit == 1)
                {
                    retVal = true;
                }
                else
                {
                    retVal = false;
                }
            }
            catch (System.Security.SecurityException)
            {
                retVal = false;
            }
            catch (ObjectDisposedException)
            {
                retVal = false;
            }
            catch (IOException)
            {
                retVal = false;
            }
            catch (UnauthorizedAccessException)
            {
                retVal = false;
            }
            catch (Exception)
            {
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// Called whenever the schedule xml file needs to be replaced with the backup.
        /// </summary>
        /// <param name="xmlFileName">The xml file into which the backup should be recopied.</param>
        /// <returns>true if success, false otherwise</returns>
        protected bool ReplaceXMLFile(string xmlFileName)
        {
            bool success = true;
            string srcFileName;
            try
            {
                // The backup path in the registry takes precedence, and eventBackupXmlFile is used
                // only when that path cannot be read.
                srcFileName = RegistryKeyInstance.getValue("", eventBackupXmlFile, "BackupXMLFile", ApplicationStore.Registry, Registry.LocalMachine);
            }
            catch (System.Security.SecurityException)
            {
                srcFileName = eventBackupXmlFile;
            }
            catch (ObjectDisposedException)
            {
                srcFileName = eventBackupXmlFile;
            }
            catch (IOException)
            {
                srcFileName = eventBackupXmlFile;
            }
            catch (UnauthorizedAccessException)
            {
                srcFileName = eventBackupXmlFile;
            }

            XErrorLog.Initialize().LogInfo("SCHEDULE XML FILE CORRPUT!!! - Restoring Original Schedule File");
            try
            {
                // The copy overwrites the target. A failure is logged and reported as false, not
                // thrown.
                File.Copy(srcFileName, xmlFileName, true);
            }
            catch (UnauthorizedAccessException UAE)
            {
                string error = string.Format("File.Copy failed.  Error = {0}", UAE.ToString());
                XErrorLog.Initialize().LogError(error);
                success = false;
            }
            catch (ArgumentException aExp)
            {
                string error = string.Format("File.Copy failed.  Error = {0}", aExp.ToString());
                XErrorLog.Initialize().LogError(error);
                success = false;
            }
            catch (IOException IOE)
            {
                string error = string.Format("File.Copy failed.  Error = {0}", IOE.ToString());
                XErrorLog.Initialize().LogError(error);
                success = false;
            }
            catch (NotSupportedException NSExp)
            {
                string error = string.Format("File.Copy failed.  Error = {0}", NSExp.ToString());
                XErrorLog.Initialize().LogError(error);
                success = false;
            }

            return success;
        }

        /// <summary>
        /// Returns true if the event doesn't already exist in the eventList, false otherwise.
        /// </summary>
        /// <param name="newEvent">The event to check.</param>
        /// <returns>True if unique, false otherwise.</returns>
        protected bool IsEventUnique(ScheduledEvent newEvent)
        {
            // This uses the same name lookup as every other public method, so names are unique
            // however GetEvent compares them.
            ScheduledEvent curEvent = eventList.GetEvent(newEvent.Name);
            return (null == curEvent);
        }

        /// <summary>
        /// Updates all existing events in the database.
        /// </summary>
        protected void UpdateAllEventsInDB()
        {
            if (eventsStoredInDB)
            {
                // Each event is written one at a time. An exception from one write stops the
                // writes for the events after it.
                foreach (ScheduledEvent sEvent in eventList)
                {
                    UpdateEventInDB(sEvent);
                }
            }
            else
            {
                SaveEventList();
            }
        }

        /// <summary>
        /// Updates the event in the database.
        /// </summary>
        /// <param name="ev">The event.</param>
        protected void UpdateEventInDB(ScheduledEvent ev)
        {
            if (eventsStoredInDB)
            {
                ev.UpdateEventInDB();
            }
            else
            {
                SaveEventList();
            }
        }

        /// <summary>
        /// Writes out the entire list of events to a backup file.
        /// </summary>
        protected void SaveEventList()
        {
            // The whole table is cleared and rebuilt, so the output always mirrors eventList in
            // full.
            eventDs.Clear();

            foreach (ScheduledEvent sEvent in eventList)
            {
                DataRow row = eventDs.Tables["event"].NewRow();
                row["e_eventID"] = sEvent.EventID.ToString();
                row["e_eventName"] = sEvent.Name;
                row["e_pool"] = sEvent.PoolID.ToString();
                row["e_className"] = sEvent.ClassName;
                row["e_interval"] = sEvent.Interval.ToString();
                // Values are written as strings. The interval type is written as its enum name,
                // not as the integer the database columns hold.
                row["e_intervalType"] = sEvent.IntervalType.ToString();
                row["e_nextScheduledTime"] = sEvent.NextScheduledTime.ToString();
                row["e_wakeupParam"] = sEvent.WakeupParam;
                row["e_invokeOnRestart"] = sEvent.InvokeOnRestart.ToString();
                row["e_timeoutMinutes"] = sEvent.TimeoutMinutes.ToString();
                row["e_disabled"] = sEvent.Disabled.ToString();
                row["e_includeInSummary"] = sEvent.IncludeInSummary.ToString();
                row["e_includeInXDMSummary"] = sEvent.IncludeInXDMSummary.ToString();

                eventDs.Tables["event"].Rows.Add(row);
            }

            // The schema is written with the data so the file can be read back with its column
            // types.
            eventDs.WriteXml(connectionString, System.Data.XmlWriteMode.WriteSchema);
        }

        /// <summary>
        /// 30 is only the value before startup, and StartScheduleThread replaces it from the config
        /// section.
        /// </summary>
        internal static int minimumAvailableMemory = 30;
    }
}
