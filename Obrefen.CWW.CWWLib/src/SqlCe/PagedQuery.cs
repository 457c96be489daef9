using System;
using System.Text;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.EnterpriseServices;

using static Obrefen.CWW.CWWLib.PagedQuery;

namespace Obrefen.CWW.CWWLib.SqlCe
{
	/// <summary>
	/// Joins a COM+ transaction when the caller has one, and otherwise runs without one.
	/// </summary>
	[Transaction(TransactionOption.Supported)]
	internal class PagedQuery : BaseDB, IPagedQuery
	{
		/// <summary>
		/// Set once the shared temptable is built. Later calls on this instance reuse it even if
		/// the query data changes.
		/// </summary>
		private bool tempTablePopulated;

		public PagedQuery(string dsn) : base(dsn)
		{
			tempTablePopulated = false;
		}
		/// <summary>
		/// AutoComplete votes to commit when the method returns normally.
		/// </summary>
		[AutoComplete]
		public int GetRowCount(QueryData QVariables)
		{
			int rowCount = 0;
			StringBuilder strSQL = new StringBuilder();
			try
			{
				// Get the total number of rows in the result set
				strSQL.Append("select count(");
				strSQL.Append(QVariables.IdentityColumn);
				strSQL.Append(") as numberofrows from ");
				strSQL.Append(QVariables.TableName);
				// JoinClause is added even when empty; a null WhereClause would throw before any
				// query runs.
				strSQL.Append(" "+QVariables.JoinClause);
				if(QVariables.WhereClause.Length > 0)
				{
					strSQL.Append(" where "+QVariables.WhereClause);
				}

				IDataReader reader =
					XDADbHelper.ExecuteReader(Dsn,CommandType.Text,strSQL.ToString());
				if (reader.Read())
				{
					object o = reader["numberofrows"];
					// A DBNull count is read as 0. Only the listed exceptions are logged; any of
					// them makes the result 0.
					rowCount = Convert.IsDBNull(o)?0:(int)o;
				}
				reader.Close();
			}
			catch(ArgumentOutOfRangeException aorex)
			{
				ErrorLog.getInstance().logInfo( aorex.Message );
			}
			catch(OleDbException oex)
			{
				ErrorLog.getInstance().logInfo( oex.Message );
			}
			catch(InvalidOperationException ioex)
			{
				ErrorLog.getInstance().logInfo( ioex.Message );
			}
			return rowCount;
		}

		public string BuildSelect(QueryData QVariables, bool performRowSelectionOnly)
		{
			StringBuilder strSQL = new StringBuilder();
			if(!tempTablePopulated) 
			{
				// The first time in we build the temp table
				//we always need to do this, and we only need to build it once!
				string temp;
				try
				{
					// Drops any table left by an earlier run. A missing table raises an exception
					// that is logged and ignored, but only OleDbException is caught here.
					XDADbHelper.ExecuteNonQuery(Dsn,CommandType.Text,"drop table [temptable]");
				}
				catch(OleDbException e)
				{
					ErrorLog.getInstance().logInfo( e.Message );
				}

				// The IDENTITY column numbers rows 1, 2, 3 in insertion order, and that number is
				// used for paging.
				temp = " CREATE TABLE [temptable]([rownumber] int IDENTITY(1,1) NOT NULL,[rowIdentity] int NULL)";
				XDADbHelper.ExecuteNonQuery(Dsn,CommandType.Text,temp);

				// The temp table only contains two fields. One identity and one key field (on the underlying table), 
				// the sort order can always be subquried, and the rank is simply the id.

				strSQL.Append(string.Format("insert into temptable (rowIdentity) select {0} from {1}",
					QVariables.IdentityColumn,
					QVariables.TableName));
				strSQL.Append(" "+QVariables.JoinClause);

				if(QVariables.WhereClause.Length>0)
				{
					strSQL.Append(" where "+QVariables.WhereClause);
				}
				// Rows are ranked by the identity column, not by any caller sort order.
				strSQL.Append(" order by "); 
				strSQL.Append(QVariables.IdentityColumn);
				XDADbHelper.ExecuteNonQuery(Dsn,CommandType.Text,strSQL.ToString());
				tempTablePopulated = true;
			}
			strSQL = new StringBuilder();
			// When true, only the temp table is prepared and an empty string is returned.
			if(!performRowSelectionOnly) 
			{
				strSQL.Append(" select ");
				strSQL.Append(QVariables.Columns);
				strSQL.Append(" from ");
				strSQL.Append(QVariables.TableName);
				strSQL.Append(" "+QVariables.JoinClause);
				strSQL.Append(" inner join temptable on temptable.rowIdentity = ");
				strSQL.Append(QVariables.IdentityColumn);
				// Rows are selected with startrow < rownumber <= endrow. For example, startrow 20
				// and endrow 40 give rows 21 to 40.
				strSQL.Append(" where rownumber > ");
				strSQL.Append(QVariables.startrow.ToString());
				strSQL.Append(" and rownumber <= ");
				strSQL.Append(QVariables.endrow.ToString());
				strSQL.Append(" order by rownumber");
			}
			return strSQL.ToString();
		}

		public string BuildSelect(QueryData QVariables)
		{
			return BuildSelect( QVariables, false );
		}
		public IDataReader ExecuteReader(string dsn, CommandType cmd, string sql)
		{
			return XDADbHelper.ExecuteReader(dsn, cmd, sql);
		}
		public IDataReader ExecuteReader(string dsn, CommandType cmd, string sql, int timeoutInSeconds)
		{
			// The timeout overload throws; use the overload without a timeout.
			throw new System.Exception("The method or operation is not implemented.");
		}
	}
}
