using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data.SqlServerCe;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Updates the rows of a database table.
    /// </summary>
    public class TableUpdater : BaseDB, ITableUpdater
    {
        /// <summary>
        /// Chosen directly in the constructors below, not through CreateDatabaseObject.
        /// </summary>
        ITableUpdater devDB;

        /// <summary>
        /// Create a new instance of the TableUpdater class
        /// </summary>
        /// <param name="tableName">Name of the table to work with.</param>
        /// <param name="connectionString">Connection string to use.</param>
        public TableUpdater(string tableName, string connectionString)
        {
            // Uses the obsolete parameterless base constructor, so Dsn and XDADbHelper stay null
            // and no validation runs. Anything other than the Sql kind, including None, selects
            // SqlCe. If the kind is already cached, this connection string is not examined.
            if (GetDatabaseProviderKind(connectionString) == DatabaseProviderKind.Sql)
            {
                devDB = new Sql.TableUpdater(tableName, connectionString);
            }
            else
            {
                devDB = new SqlCe.TableUpdater(tableName, connectionString);
            }
        }

        /// <summary>
        /// Create a new instance of the TableUpdater class
        /// </summary>
        /// <param name="tableName">Name of the table to work with.</param>
        /// <param name="connectionString">Connection string to use.</param>
        /// <param name="primaryKey">Name of the primary key</param>
        public TableUpdater(string tableName, string connectionString, string primaryKey)
        {
            // Same selection rule as the two-argument constructor.
            if (GetDatabaseProviderKind(connectionString) == DatabaseProviderKind.Sql)
            {
                devDB = new Sql.TableUpdater(tableName, connectionString, primaryKey);
            }
            else
            {
                devDB = new SqlCe.TableUpdater(tableName, connectionString, primaryKey);
            }
        }

        /// <summary>
        /// Returns a DataRow for the specified column Value.  If the row is not fouund a new row is created.
        /// </summary>
        /// <param name="rowID"></param>
        /// <returns></returns>
        public DataRow Row(int rowID)
        {
            // Returns a new row when the ID is not found, so a lookup can add a row on the next
            // Update.
            return devDB.Row(rowID);
        }

        /// <summary>
        /// Update the table
        /// </summary>
        public void Update(string keyName)
        {
            // Changes made through Row are saved only by one of these Update calls.
            devDB.Update(keyName);
        }

        /// <summary>
        /// Update the table
        /// </summary>
        public void Update()
        {
            devDB.Update();
        }
    }
}
