using System;
using System.Data;
using System.Data.SqlClient;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Facade that forwards every call to the SQL Server or compact implementation picked once in
    /// the constructor.
    /// </summary>
    public class ActionLogDB : BaseDB, IActionLogDB
    {
        private IActionLogDB devDB;
        public ActionLogDB(string Dsn) : base(Dsn)
        {
            // The cast with "as" leaves devDB null if the created object lacks IActionLogDB, and
            // every later call would then throw NullReferenceException.
            devDB = CreateDatabaseObject(typeof(Obrefen.CWW.CWWLib.Sql.ActionLogDB), typeof(Obrefen.CWW.CWWLib.SqlCe.ActionLogDB)) as IActionLogDB;
        }

        /// <summary>
        /// The per-call DSN is passed through as given, separate from the DSN given to the
        /// constructor.
        /// </summary>
        public bool deleteAllLogs(string strDsn)
        {
            return devDB.deleteAllLogs(strDsn);
        }
        
        public IDataReader getAllLogsOrderByDate(string strDsn)
        {
            return devDB.getAllLogsOrderByDate(strDsn);
        }

        public IDataReader getLogByLogID(string strDsn, int intLogID)
        {
            return devDB.getLogByLogID(strDsn, intLogID);
        }

        public IDataReader getNextLogByLogID(string strDsn, int intLogID)
        {
            return devDB.getNextLogByLogID(strDsn, intLogID);
        }

        public IDataReader getPreviousLogByLogID(string strDsn, int intLogID)
        {
            return devDB.getPreviousLogByLogID(strDsn, intLogID);
        }

        /// <summary>
        /// Pure formatting call, still routed through the chosen implementation so both back ends
        /// format the same way.
        /// </summary>
        public string formatParameterizedMessage(string message, string paramsString)
        {
            return devDB.formatParameterizedMessage(message, paramsString);
        }

        /// <summary>
        /// descParams is passed on untouched; the return value is whatever the implementation
        /// reports.
        /// </summary>
        public int addActionLog(string Dsn, string strCategoryEnum, string strSubCategoryEnum, string strDescEnum, String strUserID, DateTime datDate, string strAddress, string[] descParams)
        {
            return devDB.addActionLog(Dsn, strCategoryEnum, strSubCategoryEnum, strDescEnum, strUserID, datDate, strAddress, descParams);
        }
    }
}
