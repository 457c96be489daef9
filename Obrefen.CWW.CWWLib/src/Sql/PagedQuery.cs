/*
 * Builds and runs SQL text for paging through the rows of a table or join. GetRowCount asks for
 * the total number of matching rows. BuildSelect copies the ordered row identities up to the page
 * end into a temp table and then reads back only the rows of the requested page. Table, join,
 * where, sort and column text from QueryData is pasted into the SQL exactly as given.
 */
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.EnterpriseServices;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace Obrefen.CWW.CWWLib.Sql
{
    /// <summary>
    /// With Supported, COM+ enlists this component in the caller's transaction when there is one
    /// and runs it without a transaction otherwise.
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    class PagedQuery:BaseDB, IPagedQuery
    {
        internal const int DBTimeout = 3600;
        #region Constructor
        public PagedQuery(string Dsn) : base(Dsn) { }
        #endregion

        #region IPagedQuery Members
        /// <summary>
        /// AutoComplete votes to commit when the method returns normally and to abort when it
        /// throws.
        /// </summary>
        [AutoComplete]
        public int GetRowCount(Obrefen.CWW.CWWLib.PagedQuery.QueryData QVariables)
        {
            StringBuilder query = new StringBuilder();
            // count(1) counts the rows left after the join and the where filter, so it matches the
            // set that BuildSelect pages through.
            query.Append("select count(1) as numberofrows from ");
            query.Append(QVariables.TableName);
            query.Append(" " + QVariables.JoinClause);

            // An empty WhereClause leaves out the where keyword, so the count covers every joined
            // row.
            if (QVariables.WhereClause.Length > 0)
                query.Append(" where " + QVariables.WhereClause);

            return (int)SqlUtils.ExecuteScaler(this.Dsn, CommandType.Text, query.ToString());
        }

        public IDataReader ExecuteReader(string dsn, CommandType cmd, string sql)
        {
            return SqlUtils.GetSQLDataReader(dsn, cmd, sql);
        }

        public IDataReader ExecuteReader(string dsn, CommandType cmd, string sql, int timeoutInSeconds)
        {
            return SqlUtils.GetSQLDataReader(dsn, cmd, sql, timeoutInSeconds);
        }

        public string BuildSelect(Obrefen.CWW.CWWLib.PagedQuery.QueryData QVariables)
        {
            return BuildSelect(QVariables, false);
        }

        public string BuildSelect(Obrefen.CWW.CWWLib.PagedQuery.QueryData QVariables, bool performRowSelectionOnly)
        {
            StringBuilder query = new StringBuilder();
            // Only the first endrow rows are numbered, because rows after the page end are never
            // needed.
            query.Append("select top ");
            query.Append(QVariables.endrow.ToString());
            query.Append(" cast (");
            query.Append(QVariables.IdentityColumn);
            query.Append(" as ");
            query.Append(QVariables.IdentityColumnType);
            query.Append(") as rowIdentity, ");
            // identity(int,1,1) numbers the rows 1, 2, 3 and onward in the order given by the
            // order by clause below.
            query.Append("identity(int,1,1) as rownumber into #temptable from ");
            query.Append(QVariables.TableName);
            query.Append(" " + QVariables.JoinClause);
            if (QVariables.WhereClause.Length > 0)
                query.Append(" where " + QVariables.WhereClause);
            query.Append(" order by ");

            // With no SortField, the order falls back to the identity column, so the page order
            // stays fixed.
            if (QVariables.SortField == "")
                query.Append(QVariables.IdentityColumn);
            else
                query.Append(QVariables.SortField);

            query.Append(" ");
            query.Append(QVariables.SortDir);
            // When performRowSelectionOnly is true, the text only fills #temptable and leaves the
            // page select to the caller.
            if (false==performRowSelectionOnly)
            {
                query.Append(" select ");
                query.Append(QVariables.Columns);
                query.Append(" from ");
                query.Append(QVariables.TableName);
                query.Append(" " + QVariables.JoinClause);
                // Joining back on the identity value picks rows with rownumber above startrow and
                // up to endrow. For example, startrow 20 and endrow 30 return rows 21 through 30.
                query.Append(" inner join #temptable on #temptable.rowIdentity = ");
                query.Append(QVariables.IdentityColumn);
                query.Append(" where rownumber > ");
                query.Append(QVariables.startrow.ToString());
                query.Append(" and rownumber <= ");
                query.Append(QVariables.endrow.ToString());
                query.Append(" order by rownumber");
            }
            return query.ToString();
        }

        #endregion
    }
}
