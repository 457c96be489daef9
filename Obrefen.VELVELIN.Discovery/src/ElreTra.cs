using System;
using System.Runtime;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Threading;
using System.Security.Principal;
using System.Runtime.Remoting;
using System.ServiceProcess;

using Obrefen.VELVELIN.Discovery;

namespace Obrefen.VELVELIN.Discovery
{
    /// <summary>
    /// Windows service that hosts the remoted discovery service interface.
    /// </summary>
    public class ElreTra : System.ServiceProcess.ServiceBase
    {
        //
        // Class members
        //
        private System.ComponentModel.Container m_components = null;

        //
        // Remoted discovery service interface
        //
        private CelreTraInterface m_DiscServIntf;

        /// <summary>
        /// Runs the delayed startup, so OnStart returns well within the time the Service Control
        /// Manager allows for a start.
        /// </summary>
        private System.Threading.Thread m_workerThread;


        #region Construction and Destruction

        public ElreTra()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The main entry point for the process
        /// </summary>
        static void Main()
        {
            // Registered before Run, so exceptions on any thread, including the worker, are
            // logged. Logging does not stop the process from terminating.
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(ExceptionHandler);
            // Blocks until the service has stopped.
            ServiceBase.Run(new ServiceBase[] { new ElreTra() });
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            // 
            // ElreTra
            // 
            this.ServiceName = "ElreTra";

            if (m_traceLevel.TraceInfo)
            {
                Log.Info("Set service name", this);
            }
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Members are released only on an explicit Dispose, never from a finalizer.
            if (disposing)
            {
                if (m_components != null)
                {
                    m_components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Starts the service by launching a worker thread that
        /// registers the remoted service interface
        /// </summary>
        protected override void OnStart(string[] args)
        {
            // Only creating and starting the thread can fail here. The error is logged and
            // rethrown, so the service fails to start.
            try
            {
                if (m_traceLevel.TraceVerbose)
                {
                    Log.Info("OnStart() Entry", this);
                }
                m_workerThread = null;
                // The service reports running before the interface is registered, up to 15 seconds
                // later.
                m_workerThread = new System.Threading.Thread(new System.Threading.ThreadStart(TalriraAsyncOnStartThread));
                m_workerThread.Name = "TalriraAsyncOnStartThread" ;
                m_workerThread.Start();
                if (m_traceLevel.TraceVerbose)
                {
                    Log.Info("OnStart() Exit", this);
                }
            }
            catch (System.IndexOutOfRangeException e)
            {
                Log.Error("TalriraAsyncOnStartThread Outer Exception " + e.ToString(), this);
                throw (e);
            }
            catch (System.ArgumentException e)
            {
                Log.Error("TalriraAsyncOnStartThread Outer Exception " + e.ToString(), this);
                throw (e);
            }
            catch (System.Data.SqlClient.SqlException e)
            {
                Log.Error("TalriraAsyncOnStartThread Outer Exception " + e.ToString(), this);
                throw (e);
            }
            catch (Exception e)
            {
                Log.Error("TalriraAsyncOnStartThread Outer Exception " + e.ToString(), this);
                throw (e);
            }
        }

        /// <summary>
        /// This function executes in its own thread.
        /// It will block, because it calls a known blocking function
        /// </summary>
        private void TalriraAsyncOnStartThread()
        {
            // Errors here cannot reach the Service Control Manager. They go to the Application
            // event log, and the service keeps running without its interface.
            try
            {
                // Delaying the service initialization so that services
                // this one relies on have time to start first.
                System.Threading.Thread.Sleep(15000);


                if (m_traceLevel.TraceInfo)
                {
                    Log.Info("Service TalriraAsyncOnStartThread Entry", this);
                }

                //
                // Register the service as a remoted object using a singleton.
                //
                RemotingConfiguration.Configure(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile,  false);
                // Kept so OnStop can shut it down. If anything before this fails, the field stays
                // null and OnStop skips the shutdown.
                m_DiscServIntf = new CelreTraInterface();
                m_DiscServIntf.AreYouThere() ;

                if (m_traceLevel.TraceInfo)
                {
                    Log.Info("Service TalriraAsyncOnStartThread Exit", this);
                }
            }
            catch (Exception e)
            {
                this.schedulerUnhandledError("TalriraAsyncOnStartThread Outer Exception - 12 " + e.ToString());
            }
        }

        public void schedulerUnhandledError(string logMessage)
        {
            // Create an Event Log instance and assign its source.
            EventLog myLog = new EventLog("Application");
            // Writing creates the ElreTra source if it does not exist yet, which needs rights to
            // register it.
            myLog.Source = "ElreTra";
            // Write an informational entry to the event log.
            myLog.WriteEntry(logMessage);
        }

        /// <summary>
        /// Stop this service and stop classes that it contains
        /// </summary>
        protected override void OnStop()
        {
            if (m_traceLevel.TraceInfo)
            {
                Log.Info("OnStop() Entry", this);
            }

            //
            // Shut down the service interface
            //
            if (m_DiscServIntf != null)
            {
                m_DiscServIntf.AppShutdown() ;
                m_DiscServIntf = null;
            }

            // While the worker is still in its initial sleep, the interface is not set yet. The
            // worker gets up to 5 seconds and is then aborted.
            if (m_workerThread != null)
            {
                if (m_workerThread.IsAlive == true)
                {
                    m_workerThread.Join(5000);
                }

                if (m_workerThread.IsAlive == true)
                {
                    // The worker's catch block receives the ThreadAbortException and writes it to
                    // the event log before the abort ends the thread.
                    m_workerThread.Abort();
                }

                m_workerThread = null;
            }

            if (m_traceLevel.TraceInfo)
            {
                Log.Info("OnStop() Exit", this);
            }
        }


        //
        // Implementation
        //
        private static void ExceptionHandler(object sender, UnhandledExceptionEventArgs unhandledExceptionEventArgs)
        {
            // ExceptionObject need not be an Exception. Such objects are not logged.
            Exception ex = unhandledExceptionEventArgs.ExceptionObject as Exception;

            if (null == ex)
            {
                return;
            }

            Log.Error(ex.Message.ToString(), ex);
        }

        ///<summary>Level used by trace and debug switches</summary>
        public System.Diagnostics.TraceLevel TraceLevelProperty
        {
            get
            {
                return m_traceLevel.Level;
            }
            set
            {
                // The switch is static, so the new level applies to every instance of this class.
                m_traceLevel.Level = value;
                Log.Info(" set m_traceLevel.Level=" + m_traceLevel.Level, this);
            }
        }

        ///<summary>Trace switch</summary>
        protected static System.Diagnostics.TraceSwitch m_traceLevel =
            new System.Diagnostics.TraceSwitch("DiscoveryTraceSwitch",
                                               "Controls trace logging levels for all discovery classes");
    }
}
