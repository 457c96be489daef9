using System;
using System.Data;

namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// Summary description for RecordUpdater.
	/// </summary>
	public class RecordUpdater : BaseDB, Obrefen.CWW.CWWLib.IRecordUpdater 
	{
        /// <summary>
        /// The provider is fixed at construction time, and all members delegate to it.
        /// </summary>
        private Obrefen.CWW.CWWLib.IRecordUpdater devDB;

        /// <summary>
        /// Without a key name, the provider has to work out the row's key itself, which is why the
        /// primary-key overload is preferred.
        /// </summary>
        [Obsolete("Obsolete, this is much less efficient than providing the primary key in the other constructor.")]
        public RecordUpdater(int rowID, string tableName, string connectionString)
		{
            // Any connection string not classed as full SQL Server falls through to the compact
            // database.
            if (GetDatabaseProviderKind(connectionString) == Obrefen.CWW.CWWLib.BaseDB.DatabaseProviderKind.Sql)
            {
                devDB = new CWWLib.Sql.RecordUpdater(rowID, tableName, connectionString);
            }
            else
            {
                devDB = new CWWLib.SqlCe.RecordUpdater(rowID, tableName, connectionString);
            }
		}

        public RecordUpdater(int rowID, string tableName, string connectionString, string primaryKey)
        {
            if (GetDatabaseProviderKind(connectionString) == Obrefen.CWW.CWWLib.BaseDB.DatabaseProviderKind.Sql)
            {
                devDB = new CWWLib.Sql.RecordUpdater(rowID, tableName, connectionString, primaryKey);
            }
            else
            {
                devDB = new CWWLib.SqlCe.RecordUpdater(rowID, tableName, connectionString, primaryKey);
            }
        }

        public DataRow Row
        {
            get
            {
                return devDB.Row;
            }
        }

        /// <summary>
        /// keyName is passed straight to the provider; the parameterless overload leaves key
        /// handling to the provider.
        /// </summary>
        public void Update(string keyName)
        {
            devDB.Update(keyName);
        }

        public void Update()
        {
            devDB.Update();
        }
    }
}
