using System.Data;
using System.Data.SqlClient;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Builds paged SQL from a QueryData value and runs it against a given DSN.
    /// </summary>
    internal interface IPagedQuery
    {
        string BuildSelect(PagedQuery.QueryData QVariables);
        /// <summary>
        /// With performRowSelectionOnly, the built statement covers row selection only.
        /// </summary>
        string BuildSelect(PagedQuery.QueryData QVariables, bool performRowSelectionOnly);
        int GetRowCount(PagedQuery.QueryData QVariables);
        IDataReader ExecuteReader(string dsn, CommandType cmd, string sql);
        /// <summary>
        /// The timeout is given in seconds; the overload without it leaves the command's default
        /// timeout in place.
        /// </summary>
        IDataReader ExecuteReader(string dsn, CommandType cmd, string sql, int timeoutInSeconds);
    }
}
