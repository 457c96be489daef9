using System.Data;
using System.Data.SqlClient;


namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// Supported joins a caller's COM+ transaction when there is one, and runs without a
	/// transaction otherwise.
	/// </summary>
	[System.EnterpriseServices.Transaction(System.EnterpriseServices.TransactionOption.Supported)]
	public class PagedQuery : BaseDB, IPagedQuery
	{
		IPagedQuery devDB = null;

		public PagedQuery(string dsn)
		: base(dsn)
		{
			// Picks the full-server or the embedded implementation of the same interface. Every
			// member below forwards to it, so a null result here only fails at the first call.
			this.devDB = base.CreateDatabaseObject(typeof(Obrefen.CWW.CWWLib.Sql.PagedQuery), typeof(Obrefen.CWW.CWWLib.SqlCe.PagedQuery), null) as IPagedQuery;
        }

        /// <summary>
        /// Holds the pieces a back end assembles into a paged SELECT, plus the row range and page
        /// counters used for paging.
        /// </summary>
        public struct QueryData
        {
            public string JoinClause;
            public string WhereClause;
            public string Columns;
            public string SortField;
            public string SortDir;
            public string IdentityColumn;
            public string IdentityColumnType;
            public string TableName;
            public int startrow;
            public int endrow;
            public int TotalCount;
            public int CurrentPage;
            public int TotalPages;
            public int ItemsPerPage;
        }

        #region IPagedQuery Members

		public string BuildSelect(QueryData QVariables)
		{
			return this.devDB.BuildSelect(QVariables);
		}

        /// <summary>
        /// The flag is passed through unchanged. What it selects is decided by the back end.
        /// </summary>
        public string BuildSelect(QueryData QVariables, bool performRowSelectionOnly)
        {
            return this.devDB.BuildSelect(QVariables, performRowSelectionOnly);
        }

		/// <summary>
		/// The caller owns the returned reader and must close or dispose it.
		/// </summary>
		public IDataReader ExecuteReader(string dsn, CommandType cmd, string sql)
		{
			return this.devDB.ExecuteReader(dsn, cmd, sql);
		}

		/// <summary>
		/// Same as the overload above, with the command timeout given in seconds.
		/// </summary>
		public IDataReader ExecuteReader(string dsn, CommandType cmd, string sql, int timeoutInSeconds)
		{
			return this.devDB.ExecuteReader(dsn, cmd, sql, timeoutInSeconds);
		}

		public int GetRowCount(QueryData QVariables)
		{
			return devDB.GetRowCount(QVariables);
		}


		#endregion
    }
}
