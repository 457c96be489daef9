using System;
using System.Data;
using Obrefen.CWW;
using Obrefen.CWW.CWWLib;
using Microsoft.Practices.EnterpriseLibrary.Data;

using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;
using System.Data.Common;


namespace Obrefen.CWW.CWWLib.SqlCe
{
    /// <summary>
    /// Action log storage for this edition. Every member throws a plain Exception, so action
    /// logging cannot be used with this database.
    /// </summary>
    class ActionLogDB : BaseDB, IActionLogDB	
	{
        public ActionLogDB(string Dsn) : base(Dsn) { }

		#region IActionLogDB Members

		/// <summary>
		/// The Dsn arguments on these members are separate from the Dsn the constructor passes to
		/// the base class.
		/// </summary>
		public bool deleteAllLogs(string strDsn)
        {
            throw new Exception("The method or operation is not implemented.");
		}

        public IDataReader getAllLogsOrderByDate(string strDsn)
        {
            throw new Exception("The method or operation is not implemented.");
		}

        public IDataReader getLogByLogID(string strDsn, int intLogID)
        {
            throw new Exception("The method or operation is not implemented.");
		}

        public IDataReader getNextLogByLogID(string strDsn, int intLogID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public IDataReader getPreviousLogByLogID(string strDsn, int intLogID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

    	public string formatParameterizedMessage( string message, string paramsString )
    		{
            throw new Exception("The method or operation is not implemented.");
		}

        public int addActionLog(string Dsn, string strCategoryEnum, string strSubCategoryEnum,
            string strDescEnum, string strUserID, DateTime datDate, string strAddress,string[] descParams)
        {
            throw new Exception("The method or operation is not implemented.");
		}
		#endregion
	}
}
