using System.Data;
namespace Obrefen.CWW.CWWLib.SqlCe
{
    /// <summary>
    /// Thin wrapper that hands every call to a TableUpdater built for a single row of one table.
    /// </summary>
    internal class RecordUpdater : IRecordUpdater
    {
        TableUpdater tbUpdater;

        public System.Data.DataRow Row
        {
            get
            {
                // Yields a row only when the updater holds exactly one; zero rows or several rows
                // give null rather than an arbitrary pick.
                if ((null != tbUpdater.Rows) && (1 == tbUpdater.Rows.Count))
                {
                    return tbUpdater.Rows[0];
                }
                return null;
            }
        }

        [System.Obsolete("Obsolete, this is much less efficient than providing the primary key in the other constructor.")]
        public RecordUpdater(int rowID, string tableName, string connectionString)
        {
            tbUpdater = new TableUpdater(tableName, rowID, connectionString);
        }

        /// <summary>
        /// Preferred constructor, since the caller supplies the primary key column name directly.
        /// </summary>
        public RecordUpdater(int rowID, string tableName, string connectionString, string primaryKey)
        {
            tbUpdater = new TableUpdater(tableName, rowID, connectionString, primaryKey);
        }

        public void Update()
        {
            tbUpdater.Update();
        }

        public void Update(string keyName)
        {
            tbUpdater.Update(keyName);
        }
    }
}
