using System.Data;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Obrefen.CWW.CWWLib.interfaces;

namespace Obrefen.CWW.CWWLib{
    /// <summary>
    /// Summary description for UpgradeDB.
    /// </summary>
    public class UpgradeDB : BaseDB, IUpgradeDB{
        IUpgradeDB upgradeDB;	

        public UpgradeDB(string Dsn) : base(Dsn){
            // The caller receives the data adapter through the out parameter and uses it to write
            // DataSet changes back.
            this.upgradeDB = CreateDatabaseObject( typeof(Obrefen.CWW.CWWLib.Sql.UpgradeDB), typeof(Obrefen.CWW.CWWLib.SqlCe.UpgradeDB), null) as IUpgradeDB;
        }
        /// <summary>
        /// tableName and columnName are forwarded unvalidated. Pass only known identifiers.
        /// </summary>
        public DataSet GetUpdateableDataSet( string tableName ,string columnName,out System.Data.Common.DbDataAdapter dataAdapter)
        {
            return upgradeDB.GetUpdateableDataSet(tableName ,columnName,out dataAdapter);
        }
    }
}
