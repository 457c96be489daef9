using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Data;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

namespace Obrefen.CWW.CWWLib.Sql
{
	class PrintControlQuotaDB : BaseDB, IPrintControlQuotaDB
	{
        public PrintControlQuotaDB(string Dsn) : base(Dsn) { }

        /// <summary>
        /// The reader holds an open connection that stays open until the caller disposes it. The
        /// left join keeps quota rows that have no matching user, with UserName returned as NULL.
        /// </summary>
        public IDataReader GetUserQuotaData() 
		{
           return SqlHelper.ExecuteReader(Dsn, CommandType.Text, "select q.*, u.UserName from PrintControlQuotaValueUser q left join [User] u on q.UserID = u.UserID");
        }

		/// <summary>
		/// Sets the used counters to zero for every user at once, with no filter.
		/// </summary>
		public void PrintControlQuotaValueUserReset()
		{
			SqlHelper.ExecuteNonQuery(Dsn, CommandType.Text, "update PrintControlQuotaValueUser SET TotalImpressionsUsed=0, ColorImpressionsUsed=0, BudgetUsed=0");
		}
	}

}
