using System;
using System.Collections;
using System.Data;
using System.EnterpriseServices;

namespace Obrefen.DotNetServiced.ComPlus
{
    /// <summary>
    /// Event log access hosted as a COM+ serviced component; the work is done by the in-process
    /// implementation it holds.
    /// </summary>
    [Transaction(TransactionOption.Disabled)]
    public class CWWLog : ServicedComponent, ICWWLog
    {
        private readonly NonComPlus.CWWLog log = new NonComPlus.CWWLog();

        public void getEventLog(string strMachineName, string strEventLogName, ArrayList arrStrSourceNames, string strNone, int maxEventLogEntriesToFetch, int logType, out DataTable logTable, out bool boolGotEventLog, out bool boolGotAllEvents)
        {
            log.getEventLog(strMachineName, strEventLogName, arrStrSourceNames, strNone, maxEventLogEntriesToFetch, logType, out logTable, out boolGotEventLog, out boolGotAllEvents);
        }

        public string getEventLogEntryMessageAndUser(string strMachineName, string strEventLogName, int intEventLogIndex, int logType, out string strUserName)
        {
            return log.getEventLogEntryMessageAndUser(strMachineName, strEventLogName, intEventLogIndex, logType, out strUserName);
        }

        public void logError(String msg, Exception e, String source, int logType) { log.logError(msg, e, source, logType); }
        public void logError(String msg, int logType) { log.logError(msg, logType); }
        public void logError(String msg, String source, int logType) { log.logError(msg, source, logType); }
        public void logError(String msg, Exception e, int logType) { log.logError(msg, e, logType); }
        public void logInfo(String msg, int logType) { log.logInfo(msg, logType); }
        public void logInfo(String msg, Obrefen.DotNetServiced.CWWLog.Verbosity verbosity, String source, int logType) { log.logInfo(msg, verbosity, source, logType); }
        public void logInfo(String msg, String source, int logType) { log.logInfo(msg, source, logType); }
        public void logWarning(String msg, int logType) { log.logWarning(msg, logType); }
        public void logWarning(String msg, String source, int logType) { log.logWarning(msg, source, logType); }
        public bool TestMe(int logType) { return log.TestMe(logType); }
        public void clearEventLog(string strMachineName, string strEventLogName, int logType) { log.clearEventLog(strMachineName, strEventLogName, logType); }
    }
}
