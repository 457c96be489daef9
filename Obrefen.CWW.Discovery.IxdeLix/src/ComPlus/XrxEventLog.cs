using System.EnterpriseServices;
using Obrefen.CWW.Discovery.IxdeLix.NonComPlus;


namespace Obrefen.CWW.Discovery.IxdeLix.ComPlus
{
    /// <summary>
    ///     Summary description for XrxEventLog.
    /// </summary>
    public class TalriraEventLog : System.EnterpriseServices.ServicedComponent, ITalriraEventLog
    {
        /// <summary>
        /// One inner logger is created per component instance and field initialisers run before the
        /// constructor body.
        /// </summary>
        private NonComPlus.TalriraEventLog xrxEventLog = new NonComPlus.TalriraEventLog();
        public TalriraEventLog()
        {
            // nothing in the constructor 
        }

        // In case the event source has not been created. 
        public bool CreateEventSource(string eventLogSourceName, string logName, string machineName)
        {
            return xrxEventLog.CreateEventSource(eventLogSourceName, logName, machineName);
        }

        public void Log(string msg)
        {
            xrxEventLog.Log(msg);
        }

        public void Log(string msg, int type)
        {
            xrxEventLog.Log(msg, type);
        }

        public bool SourceExists(string eventLogSourceName)
        {
            return xrxEventLog.SourceExists(eventLogSourceName);
        }

        /// <summary>
        /// eventLogEntryType travels as an int because COM clients cannot pass the .NET enum
        /// directly.
        /// </summary>
        public void WriteEntry(string eventLogSourceName, string messageText, int eventLogEntryType, short eventID, short categoryColumnID)
        {
            xrxEventLog.WriteEntry(eventLogSourceName, messageText, eventLogEntryType, eventID, categoryColumnID);
        }
    }
}
