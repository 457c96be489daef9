/*
 * Passes its connection string to BaseDB and offers GetUpdateableDataSet, taking a table name and
 * a column name, whose signature pairs a returned DataSet with a DbDataAdapter handed back through
 * an out parameter.
 */
using System.Data.Common;
using System.Data;
namespace Obrefen.CWW.CWWLib.SqlCe
{
	
	///<summary>
	/// Declaration of UpgradeDB.
	///</summary>
	internal class UpgradeDB : BaseDB, IUpgradeDB
	{
		/// <summary>
		/// Initializes a new instance of the UpgradeDB class.
		/// </summary>
		/// <param name="Dsn">Connection string</param>
		public UpgradeDB(string Dsn)  :base ( Dsn ) 
		{
		}
		
		/// <summary>
		/// Gets and updateable data set.
		/// </summary>
		/// <param name="tableName">Name of the table</param>
		/// <param name="columnName">Name of the column</param>
		/// <param name="dataAdapter">Returns the data adapter</param>
		/// <returns>The updateable dataset</returns>
		public DataSet GetUpdateableDataSet(string tableName, string columnName, out DbDataAdapter dataAdapter)
		{
			throw new System.Exception("The method or operation is not implemented.");
		}
		
	}
}
