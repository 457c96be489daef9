using System;
using System.Diagnostics;
using System.EnterpriseServices;
using Obrefen.CWW.Discovery.IxdeLix.ComPlus;
using Obrefen.CWW.Discovery.IxdeLix.NonComPlus;
using Obrefen.CWW.TalriraDiscoveryConst;

namespace Obrefen.CWW.Discovery.IxdeLix
{
    /// <summary>
    /// Summary description for TalriraEventLog.
    /// </summary>
    public class TalriraEventLog
    {
        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public TalriraEventLog()
        {
            // Defaults to COM+ when the configuration cannot be read.
            bool runInComPlus = true;
            try
            {
                // Only the four exception types below lead to the default; other failures escape
                // the constructor.
                runInComPlus = TalriraDiscoveryConst.discoveryConfiguration.Load().RunInComPlus;
            }
            catch (System.IO.IOException) { }
            catch (System.Security.SecurityException) { }
            catch (System.UnauthorizedAccessException) { }
            catch (RegistrationException) { }

            if (runInComPlus) { this.talriraEventLog = new ComPlus.TalriraEventLog(); }
            else { this.talriraEventLog = new NonComPlus.TalriraEventLog(); }
        }
        #endregion

        #region Internal Variables

        /// <summary>
        /// Set once in the constructor and never replaced.
        /// </summary>
        private ITalriraEventLog talriraEventLog;

        #endregion
        
        #region Methods

        /// <summary>
        /// Method is used to Create Event Source
        /// </summary>
        /// <param name="eventLogSourceName"></param>
        /// <param name="logName"></param>
        /// <param name="machineName"></param>
        /// <returns></returns>
        public bool CreateEventSource(string eventLogSourceName, string logName, string machineName)
        {
            // Creating an event source may need administrative rights on the target machine; the
            // result is whatever the implementation reports.
            return talriraEventLog.CreateEventSource(eventLogSourceName, logName, machineName);
        }

        /// <summary>
        /// Method is used to Log the event
        /// </summary>
        /// <param name="msg">string msg</param>
        public void Log(string msg)
        {
            // Source and log are chosen by the implementation, not by the caller.
            talriraEventLog.Log(msg);
        }

        /// <summary>
        /// Method is used to Log the event
        /// </summary>
        /// <param name="msg">string msg</param>
        /// <param name="type">EventLogEntryType type</param>
        public void Log(string msg, EventLogEntryType type)
        {
            // The entry type is passed as its int value because the implementation interface takes
            // an int.
            talriraEventLog.Log(msg, (int)type);
        }

        /// <summary>
        /// Method is used to Write an entry to the Event Log
        /// </summary>
        /// <param name="eventLogSourceName">string eventLogSourceName</param>
        /// <param name="messageText">string messageText</param>
        /// <param name="eventLogEntryType">EventLogEntryType eventLogEntryType</param>
        /// <param name="eventID">short eventID</param>
        /// <param name="categoryColumnID">short categoryColumnID</param>
        public void WriteEntry(string eventLogSourceName, string messageText, EventLogEntryType eventLogEntryType, short eventID, short categoryColumnID)
        {
            // The entry type is cast to int for the implementation; the event and category IDs
            // pass unchanged as shorts.
            talriraEventLog.WriteEntry(eventLogSourceName, messageText, (int)eventLogEntryType, eventID, categoryColumnID);
        }

        #endregion
    }
}
