using System;
using System.Collections;
using System.Data;
using System.ServiceProcess;
using System.EnterpriseServices;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.DirectoryServices;
using System.Management;
using System.Management.Instrumentation;
using MimeZo.SecurityProvider;
using Obrefen.DotNetServiced.Print;
using Microsoft.Win32;

namespace Obrefen.DotNetServiced
{
    /// <summary>
    /// Class for logging messages to the Windows event log
    /// </summary>
    public class CWWLog:ICWWLog
    {
        /// <summary>
        /// Log Type
        /// </summary>
        public enum LogType
        {
            /// <summary>
            /// XDM
            /// </summary>
            /// 

            Application= 0,
            /// <summary>
            /// SchedulerCOM
            /// </summary>
            SchedulerCOM = 3,

            /// <summary>
            /// SchedulerNonCOM
            /// </summary>
            SchedulerNonCOM = 4,

            /// <summary>
            /// GenericLogCom
            /// </summary>
            GenericLogCom = 6,

            /// <summary>
            /// GenericLogNonCom
            /// </summary>
            GenericLogNonCom = 5,

            /// <summary>
            /// DSC
            /// </summary>
            DSC = 7
        };

        /// <summary>
        /// Verbosity enum used for determining the logging level
        /// </summary>
        public enum Verbosity
        {
            /// <summary>
            /// Highest
            /// </summary>
            Highest = 4,

            /// <summary>
            /// High
            /// </summary>
            High = 3,

            /// <summary>
            /// Medium
            /// </summary>
            Medium = 2,

            /// <summary>
            /// Low
            /// </summary>
            Low = 1,

            /// <summary>
            /// Lowest
            /// </summary>
            Lowest = 0
        }//eof:enum:Verbosity
        /// <summary>
        /// The implementation is created lazily on the first call and then reused. The logType of
        /// that first call decides whether this instance logs through COM+ or in-process for its
        /// whole lifetime.
        /// </summary>
        private ICWWLog services = null;
        /// <summary>
        /// The factory is a process-wide singleton that keeps no per-log state.
        /// </summary>
        private ServiceFactory service = ServiceFactory.Initialize();

        /// <summary>
        /// Initialize the log class
        /// </summary>
        public CWWLog()
        {}

         /// <summary>
        /// Retrieve the log name, messages, categories, entry types, source, and timestamps for
        /// the entries in the event log on the local computer.
        /// </summary>
        /// <param name="strMachineName">Machine Name</param>
        /// <param name="strEventLogName">Event Log Name</param>
        /// <param name="arrStrSourceNames">Source Names</param>
        /// <param name="strNone">None value</param>
        /// <param name="maxEventLogEntriesToFetch">Maximum Event Log Entries To Fetch</param>
        /// <param name="logType"> Log Type</param>
        /// <param name="logTable">Data Table</param>
        /// <param name="boolGotEventLog">Out parameter for Get Event Log</param>
        /// <param name="boolGotAllEvents">Out parameter All Events</param>
        public void getEventLog(string strMachineName, string strEventLogName, ArrayList arrStrSourceNames, string strNone, int maxEventLogEntriesToFetch, int logType, out DataTable logTable, out bool boolGotEventLog, out bool boolGotAllEvents)
        {
            // serviceFactory returns the existing services object unchanged when one is already
            // present. A later call with a different logType still goes to the implementation
            // picked first.
            services = service.serviceFactory(services, logType);
            // If logType matches none of the factory's cases and no implementation exists yet,
            // services stays null and this call throws NullReferenceException.
            services.getEventLog(strMachineName, strEventLogName, arrStrSourceNames, strNone, maxEventLogEntriesToFetch, logType, out logTable, out boolGotEventLog, out boolGotAllEvents);
        }

         /// <summary>
        /// Retrieve event log entry Message and User
        /// </summary>
        /// <param name="strMachineName">Machine Name</param>
        /// <param name="strEventLogName">Event Log Name</param>
        /// <param name="intEventLogIndex">Event Log Index</param>
        /// <param name="logType"> Log Type</param>
        /// <param name="strUserName">User Name</param>
        /// <returns>Event Log Entry Message</returns>
        public string getEventLogEntryMessageAndUser(string strMachineName, string strEventLogName, int intEventLogIndex, int logType,  out string strUserName)
        {
            // The same lazy selection as in getEventLog, so the first logType used on this
            // instance decides the backend.
            services = service.serviceFactory(services, logType);
            return services.getEventLogEntryMessageAndUser(strMachineName, strEventLogName, intEventLogIndex, logType, out strUserName);
        }

         /// <summary>
        /// Logs an error to the Windows event log
        /// </summary>
        /// <param name="msg">Can't be null or empty</param>
        /// <param name="e">Exception</param>
        /// <param name="source">Source path</param>
        /// <param name="logType">Log Type</param>
        public void logError(String msg, Exception e, String source, int logType)
        {
            // Every logging method repeats this two-step pattern: resolve the implementation
            // (creating it only once), then forward all arguments, including logType, unchanged.
            services = service.serviceFactory(services, logType);
            services.logError(msg, e, source, logType);
        }

       /// <summary>
        /// Logs an error to the Windows event log
        /// </summary>
        /// <param name="msg">Can't be null or empty</param>
        /// <param name="logType">Log Type</param>
        public void logError(String msg, int logType)
        {
            services = service.serviceFactory(services, logType);
            services.logError(msg, logType);
        }

        /// <summary>
        /// Logs an error to the Windows event log
        /// </summary>
        /// <param name="msg">Can't be null or empty</param>
        /// <param name="source">Source path</param>
        /// <param name="logType">Type of Log</param>
        public void logError(String msg, String source, int logType)
        {
            services = service.serviceFactory(services, logType);
            services.logError(msg, source, logType);
        }
        
        /// <summary>
        /// Logs an error to the Windows event log
        /// </summary>
        /// <param name="msg">Can't be null or empty</param>
        /// <param name="e">Exception</param>
        /// <param name="logType">Log Type</param>
        public void logError(String msg, Exception e, int logType)
        {
            services = service.serviceFactory(services, logType);
            services.logError(msg, e, logType);
        }

        /// <summary>
        /// Logs an event to the Windows event log
        /// </summary>
        /// <param name="msg">Can't be null or empty</param>
        /// <param name="logType">Log Type</param>
        public void logInfo(String msg, int logType)
        {
            services = service.serviceFactory(services, logType);
            services.logInfo(msg, logType);
        }

        /// <summary>
        /// Logs an event to the Windows event log
        /// </summary>
        /// <param name="msg">Can't be null or empty</param>
        /// <param name="verbosity">Verbosity</param>
        /// <param name="source">Source</param>
        /// <param name="logType">Log Type</param>
        public void logInfo(String msg, CWWLog.Verbosity verbosity, String source, int logType)
        {
            services = service.serviceFactory(services, logType);
            services.logInfo(msg, verbosity, source, logType);
        }

       /// <summary>
        /// Logs an event to the Windows event log
        /// </summary>
        /// <param name="msg">Can't be null or empty</param>
        /// <param name="source">Source</param>
        /// <param name="logType">Log Type</param>
        public void logInfo(String msg, String source, int logType)
        {
            services = service.serviceFactory(services, logType);
            services.logInfo(msg, source, logType);
        }

        /// <summary>
        /// Logs a warning event in the Windows event log
        /// </summary>
        /// <param name="msg">Can't be null or empty</param>
        /// <param name="logType">Log Type</param>
        public void logWarning(String msg, int logType)
        {
            services = service.serviceFactory(services, logType);
            services.logWarning(msg, logType);
        }

       /// <summary>
        /// Logs a warning event in the Windows event log
        /// </summary>
        /// <param name="msg">Can't be null or empty</param>
        /// <param name="source">Source</param>
        /// <param name="logType">Log Type</param>
        public void logWarning(String msg, String source, int logType)
        {
            services = service.serviceFactory(services, logType);
            services.logWarning(msg, source, logType);
        }

        /// <summary>
        /// Testing method, logs messages to the scheduler log 
        /// </summary>
        /// <param name="logType">Log Type</param>
        /// <returns></returns>
        public bool TestMe(int logType)
        {
            services = service.serviceFactory(services, logType);
            return services.TestMe(logType);
        }

        /// <summary>
        /// Clear Event Log
        /// </summary>
        /// <param name="strMachineName">Machine Name</param>
        /// <param name="strEventLogName">Event Log Name</param>
        /// <param name="logType">Log Type</param>
        public void clearEventLog(string strMachineName, string strEventLogName, int logType)
        {
            // Clearing the log is forwarded unchanged to the chosen implementation, on the named
            // machine.
            services = service.serviceFactory(services, logType);
            services.clearEventLog(strMachineName, strEventLogName, logType);
        }
    }
}
