using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// With no access modifier this interface is internal, so only code in the same assembly can
    /// implement or use it.
    /// </summary>
    interface IActionLogDB
    {
        bool deleteAllLogs(string strDsn);
        IDataReader getAllLogsOrderByDate(string strDsn);
        IDataReader getLogByLogID(string strDsn, int intLogID);
        IDataReader getNextLogByLogID(string strDsn, int intLogID);
        IDataReader getPreviousLogByLogID(string strDsn, int intLogID);
        string formatParameterizedMessage(string message, String paramsString);
        /// <summary>
        /// descParams fill the placeholders of the message named by strDescEnum, which
        /// formatParameterizedMessage resolves. The returned int is the new log's ID.
        /// </summary>
        int addActionLog(string Dsn, string strCategoryEnum, string strSubCategoryEnum, string strDescEnum, string strUserID, DateTime datDate, string strAddress, string[] descParams);
    }
}
