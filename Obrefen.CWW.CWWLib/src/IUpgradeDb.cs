using System.Data;
using System.Data.Common;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Returns the adapter through an out parameter so the caller can push DataSet edits back to
    /// the table.
    /// </summary>
    internal interface IUpgradeDB
    {
        DataSet GetUpdateableDataSet(string tableName, string columnName, out DbDataAdapter dataAdapter);
    }
}
