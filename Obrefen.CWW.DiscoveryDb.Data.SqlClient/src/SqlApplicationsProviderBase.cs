using System;
using System.Data;
using System.Data.SqlClient;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Entities;

	
namespace Obrefen.CWW.DiscoveryDb.Data.SqlClient
{
	/// <summary>
	/// This class is the datasource for Applications.
	/// </summary>
	public class SqlApplicationsProviderBase : ApplicationsProviderBase
	{
		#region Private Fields
		private string _connectionString;

		/// <summary>
		/// This flag is passed to every command builder except the dynamic Find, which always uses
		/// its own command.
		/// </summary>
		private bool _useStoredProcedure;
	
		private string _providerInvariantName;
		#endregion
		
		#region Constructors
		/// <summary>
		/// Create a new instance
		/// </summary>
		public SqlApplicationsProviderBase()
		{
		}
		
		/// <summary>
		/// Create a new instance
		/// </summary>
		/// <param name="connectionString">The database connection string</param>
		/// <param name="useStoredProcedure">True will cause the Provider to use Stored Procedures.</param>
		/// <param name="providerInvariantName">The connection is either SqlClient or OleDb. When using OleDb 
		/// pass In "System.Data.OleDb"</param>
		public SqlApplicationsProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
		}
		#endregion
		
		#region Properties
		public string ConnectionString
		{
			get {return _connectionString;}
			set {_connectionString = value;}
		}
		
		public bool UseStoredProcedure
		{
			get {return _useStoredProcedure;}
			set {_useStoredProcedure = value;}
		}

		public string ProviderInvariantName
		{
			get
			{
				return _providerInvariantName;
			}
			set
			{
				_providerInvariantName = value;
			}
		}
		#endregion
		
		#region Methods	
		/// <summary>
		///  Delete a row in the Applications view.
		///  Returns false if concurrency conflict is detected.
		/// </summary>
		/// <remarks>
		///  Based on the definition of the foreign key keyword, related rows may be deleted from the tables that have a dependancy on the deleted row.
		/// </remarks>
		/// <param name="_transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_primKey">Key field of the row to delete.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Delete(TransactionManager transactionManager, System.Int32 primKey)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			System.Data.Common.DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.Applications_Delete", _useStoredProcedure);

			database.AddInParameter(commandWrapper, "@PrimKey", System.Data.DbType.Int32, primKey);

			// Listeners can inspect or change the command before it runs.
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Delete"));			
			int results = 0;
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}

			// remove entity from entity tracker
			if (DataRepository.Provider.EnableEntityTracking)
			{
				// Tracking stops whatever the row count, so a failed delete also drops the cached
				// entity.
				EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(Applications), new Object[] { primKey}));
			}

			// This event fires before the result is checked, so listeners also see deletes that
			// affected no rows.
			OnDataRequested(new CommandEventArgs(commandWrapper, "Delete"));
			
			// A zero count returns false. Any other count, including -1 when the command reports
			// no count, becomes true.
			if (results == 0) return false;
			commandWrapper = null;

			return Convert.ToBoolean(results);
		}
		
		/// <summary>
		///  Finds rows in the database that match the parameters.
		///  Use optionalWhereClause if there is no stored procedure for your search.
		/// </summary>
		/// <remarks>
		///  Currently supports no more than 10 unequal search parameters (&lt; &gt;).
		///  Use optionalWhereClause for more complicated queries.
		/// </remarks>
		/// <param name="_transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="optionalWhereClause">Optional where clause conditions. Do not include the word "where".</param> 
		/// <param name="start">Optional. The first record to retrieve (record number). Used for pagination.</param>
		/// <param name="pageLength">Optional. Number of records to retrieve. Used for pagination.</param>
		/// <param name="count">Optional, the total count of rows matching the query.</param>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.Applications objects.</returns>
		public override Obrefen.CWW.DiscoveryDb.Entities.TList<Applications> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			count = -1;
			
			// A clause containing a semicolon returns an empty list without touching the database,
			// and count stays -1. A null clause throws here, because IndexOf is called on it
			// directly.
			if (whereClause.IndexOf(";") > -1) return new TList<Obrefen.CWW.DiscoveryDb.Entities.Applications>();
			
			SqlDatabase database = new SqlDatabase(_connectionString);
			System.Data.Common.DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.Applications_Find", _useStoredProcedure);
			bool searchUsingOR = false;
			// The check is case-sensitive and needs a space on each side, so only an upper-case "
			// OR " counts. Because the result must be greater than zero, an " OR " at the very
			// start is ignored. One OR anywhere switches the whole search to OR, so AND and OR
			// cannot be mixed.
			if (whereClause.IndexOf(" OR ") > 0)
			{
				searchUsingOR = true;
			}
			database.AddInParameter(commandWrapper, "@SearchUsingOR", System.Data.DbType.Boolean, searchUsingOR);
			
			// @PrimKey - PK - int
			database.AddInParameter(commandWrapper, "@PrimKey", System.Data.DbType.Int32, System.DBNull.Value);
			// @Ap_CompRowID - FK - int
			database.AddInParameter(commandWrapper, "@Ap_CompRowID", System.Data.DbType.Int32, System.DBNull.Value);
			// @Ap_Name - varchar(50)
			database.AddInParameter(commandWrapper, "@Ap_Name", System.Data.DbType.String, System.DBNull.Value);
			// @Ap_Version - varchar(20)
			database.AddInParameter(commandWrapper, "@Ap_Version", System.Data.DbType.String, System.DBNull.Value);
			// @Ap_Url - varchar(50)
			database.AddInParameter(commandWrapper, "@Ap_Url", System.Data.DbType.String, System.DBNull.Value);
			// @Ap_TimeDetected - datetime
			database.AddInParameter(commandWrapper, "@Ap_TimeDetected", System.Data.DbType.DateTime, System.DBNull.Value);
			// @Ap_MethodOfDetection - int
			database.AddInParameter(commandWrapper, "@Ap_MethodOfDetection", System.Data.DbType.Int32, System.DBNull.Value);
			
			// Only upper-case " AND " and " OR " split the clause. A lower-case "and" stays inside
			// one item, and that item then matches no column prefix. The whole string is
			// lower-cased after splitting, so the values passed to the parameters are lower-cased
			// too. For example, "Ap_Name = 'Foo' AND Ap_Version = '1.0'" becomes the items
			// "ap_name = 'foo'" and "ap_version = '1.0'".
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			string[] filterItems = whereClause.ToLower().Split('|');
			
			char[] paramSplit = new char[]{'='};
			char[] quoteSplit = new char[]{'\''};
			
			foreach (string filterItem in filterItems)
			{
				// The space or '=' after the column name keeps one column from matching a longer
				// name that starts with it. For the value, every occurrence of the column name is
				// removed, then leading '=' signs, then the quotes. So "ap_name = 'foo'" yields
				// "foo". Only '=' is stripped, so any other operator stays at the front of the
				// value. An item that matches no column, including an empty item from an empty
				// clause, throws ArgumentException. Parameters that no item names stay DBNull.
				if (filterItem.Trim().StartsWith("primkey ") || filterItem.Trim().StartsWith("primkey="))
					database.SetParameterValue(commandWrapper, "@PrimKey", filterItem.Replace("primkey", "").Trim().TrimStart(paramSplit).Trim().Trim(quoteSplit));
				else if (filterItem.Trim().StartsWith("ap_comprowid ") || filterItem.Trim().StartsWith("ap_comprowid="))
					database.SetParameterValue(commandWrapper, "@ap_CompRowID", filterItem.Replace("ap_comprowid", "").Trim().TrimStart(paramSplit).Trim().Trim(quoteSplit));
				else if (filterItem.Trim().StartsWith("ap_name ") || filterItem.Trim().StartsWith("ap_name="))
					database.SetParameterValue(commandWrapper, "@ap_Name", filterItem.Replace("ap_name", "").Trim().TrimStart(paramSplit).Trim().Trim(quoteSplit));
				else if (filterItem.Trim().StartsWith("ap_version ") || filterItem.Trim().StartsWith("ap_version="))
					database.SetParameterValue(commandWrapper, "@ap_Version", filterItem.Replace("ap_version", "").Trim().TrimStart(paramSplit).Trim().Trim(quoteSplit));
				else if (filterItem.Trim().StartsWith("ap_url ") || filterItem.Trim().StartsWith("ap_url="))
					database.SetParameterValue(commandWrapper, "@ap_Url", filterItem.Replace("ap_url", "").Trim().TrimStart(paramSplit).Trim().Trim(quoteSplit));
				else if (filterItem.Trim().StartsWith("ap_timedetected ") || filterItem.Trim().StartsWith("ap_timedetected="))
					database.SetParameterValue(commandWrapper, "@ap_TimeDetected", filterItem.Replace("ap_timedetected", "").Trim().TrimStart(paramSplit).Trim().Trim(quoteSplit));
				else if (filterItem.Trim().StartsWith("ap_methodofdetection ") || filterItem.Trim().StartsWith("ap_methodofdetection="))
					database.SetParameterValue(commandWrapper, "@ap_MethodOfDetection", filterItem.Replace("ap_methodofdetection", "").Trim().TrimStart(paramSplit).Trim().Trim(quoteSplit));
				else
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + filterItem);
			}
			IDataReader reader = null;
			Obrefen.CWW.DiscoveryDb.Entities.TList<Applications> rows = new Obrefen.CWW.DiscoveryDb.Entities.TList<Applications>();
			
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", rows));		
				if (transactionManager != null)
				{
					// A transaction manager runs the command on its connection and transaction.
					// Otherwise the database object opens and closes its own connection.
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);													
				}						
				// get the results
				ApplicationsProviderBaseCore.Fill(reader, rows, start, pageLength);
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}

				 
				OnDataRequested(new CommandEventArgs(commandWrapper, "Find", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			
			return rows;
		}
		
		/// <summary>
		///  Get rows from the datasource based on a 'where' clause.
		/// </summary>
		/// <remarks>
		///  Operators must be capitalized (Sql Server)
		///  Currently only two table joins are supported.
		///  This method suffers greatly from parameter sniffing which is why the optional parameter argument was added.  Typically
		///  this method executes plain sql and the query execution speed can increase greatly by doing so.
		/// </remarks>
		/// <param name="_transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">Sql Where clause conditions</param>
		/// <param name="start">Paging start index</param>
		/// <param name="pageLength">Must be at least 1.  If you wish to return all records, pass in max int value as your pagelength.</param>
		/// <param name="count">out Total row count</param>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.Applications objects.</returns>
		public override Obrefen.CWW.DiscoveryDb.Entities.TList<Applications> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			// Here start and pageLength go into the command itself, and _useStoredProcedure is not
			// passed. The reader therefore holds only the requested page.
			System.Data.Common.DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.Applications_Find_Dynamic", typeof(Obrefen.CWW.DiscoveryDb.Entities.ApplicationsColumn), parameters, orderBy, start , pageLength);
			// Add parameters
			if (parameters != null)
			{
				foreach(SqlFilterParameter parameter in parameters)
				{
					database.AddInParameter(commandWrapper, parameter.Name, parameter.DbType, parameter.GetValue());
				}
			}
			
			Obrefen.CWW.DiscoveryDb.Entities.TList<Applications> rows = new Obrefen.CWW.DiscoveryDb.Entities.TList<Applications>();
			IDataReader reader = null;
						
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", rows));			
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);													
				}		
			    // get the results
				ApplicationsProviderBaseCore.Fill(reader, rows, 0, int.MaxValue);
				// This is the fallback when no second result set carries a total: count is then
				// just the size of this page.
				count = rows.Count;
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				
				OnDataRequested(new CommandEventArgs(commandWrapper, "Find", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			
			return rows;
		}
		
		/// <summary>
		///  Gets All rows from the Applications view.
		///  Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.Applications objects.
		/// </summary>
		/// <param name="_transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Start index of the first record to retrieve.</param>
		/// <param name="pageLength">The number of records to return.</param>
		/// <param name="out count">The number of records in the data source.</param>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.Applications objects.</returns>
		public override Obrefen.CWW.DiscoveryDb.Entities.TList<Applications> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			System.Data.Common.DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.Applications_Get_List", _useStoredProcedure);
			
			IDataReader reader = null;
			
			Obrefen.CWW.DiscoveryDb.Entities.TList<Applications> _rows = new Obrefen.CWW.DiscoveryDb.Entities.TList<Applications>();
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetAll", _rows));			
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);														
				}						
				// get the results
				ApplicationsProviderBaseCore.Fill(reader, _rows, start, pageLength);
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				
				 
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetAll", _rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			
			return _rows;
		}
		
		/// <summary>
		///  Gets All rows from the Applications view by passing a particular where clause.
		///  Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.Applications objects.
		/// </summary>
		/// <param name="_transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">Optional where clause to use when retrieving records from the data source. Do not include the word WHERE.</param>
		/// <param name="orderByClause">Optional clause by which to sort the query. Do not include the ORDER BY clause.</param>
		/// <param name="start">Start index of the first record to retrieve.</param>
		/// <param name="pageLength">The number of records to return.</param>
		/// <param name="count">Out. The number of records in the data source.</param>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.Applications objects.</returns>
		public override Obrefen.CWW.DiscoveryDb.Entities.TList<Applications> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			System.Data.Common.DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.Applications_GetPaged", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@WhereClause", System.Data.DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", System.Data.DbType.String, orderBy);
			database.AddInParameter(commandWrapper, "@PageIndex", System.Data.DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", System.Data.DbType.Int32, pageLength);
			
			IDataReader reader = null;
			
			Obrefen.CWW.DiscoveryDb.Entities.TList<Applications> _rows = new Obrefen.CWW.DiscoveryDb.Entities.TList<Applications>();
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetPaged", _rows));			
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);														
				}						
				// get the results
				ApplicationsProviderBaseCore.Fill(reader, _rows, 0, int.MaxValue);
				count = _rows.Count;
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				
				 
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetPaged", _rows));
			}
			catch(Exception)
			{
				// This rethrows with the original stack trace. The finally block still closes the
				// reader.
				throw;
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			
			return _rows;
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the ForeignKey index FK_Applications_Computers key.
		/// </summary>
		/// <param name="_transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="ap_CompRowID"></param>
		/// <param name="start">Paging start index. Start at 0. Assign -1 to start if you don't want to page</param>
		/// <param name="pageLength">Must be at least 1.  If you wish to return all records, pass in max int value as your pagelength.</param>
		/// <param name="out count">Total count of record in underlying database based on arguments.</param>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.Applications objects.</returns>
		/// <remarks>This methods uses the start and pageLength parameters for doing paging in SQL.</remarks>
		public override Obrefen.CWW.DiscoveryDb.Entities.TList<Applications> GetByAp_CompRowID(TransactionManager transactionManager, System.Int32 ap_CompRowID, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			System.Data.Common.DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.Applications_GetByAp_CompRowID", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@Ap_CompRowID", System.Data.DbType.Int32, ap_CompRowID);
			
			IDataReader reader = null;
			
			Obrefen.CWW.DiscoveryDb.Entities.TList<Applications> _rows = new Obrefen.CWW.DiscoveryDb.Entities.TList<Applications>();
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByAp_CompRowID", _rows));			
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);														
				}						
				// get the results
				ApplicationsProviderBaseCore.Fill(reader, _rows, start, pageLength);
				// count stays -1 unless the command returns a second result set that holds a
				// total.
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				
				 
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByAp_CompRowID", _rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			
			return _rows;
			
		}
		
		/// <summary>
		///  Method for navigating the underlying Datasource.
		/// </summary>
		/// <remarks>
		///  The following table(s) reference this table:
		/// 	InstalledApplication.FK_InstalledApplication_Applications
		/// </remarks>
		/// <param name="_transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="primKey">Unique primary-key identifier.</param> 
		/// <param name="start">Start index of the first record to retrieve from the underlying Datasource.</param> 
		/// <param name="pageLength">Number of records to retrieve.</param> 
		/// <param name="out count">Out. Number of records in the data source.</param>
		/// <returns>Returns a Obrefen.CWW.DiscoveryDb.Entities.Applications instance if found; otherwise, <c>null</c>.</returns>
		public override Obrefen.CWW.DiscoveryDb.Entities.Applications GetByPrimKey(TransactionManager transactionManager, int primKey, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			System.Data.Common.DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.Applications_GetByPrimKey", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@PrimKey", System.Data.DbType.Int32, primKey);
			
			IDataReader reader = null;
			
			Obrefen.CWW.DiscoveryDb.Entities.TList<Applications> _rows = new Obrefen.CWW.DiscoveryDb.Entities.TList<Applications>();
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByPrimKey", _rows));			
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);														
				}						
				// get the results
				ApplicationsProviderBaseCore.Fill(reader, _rows, start, pageLength);
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				
				 
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByPrimKey", _rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			
			// A single row is returned as the entity and no rows give null. More than one row
			// throws DataException, because the key is expected to be unique.
			if (_rows.Count == 1)
			{
				return _rows[0];
			}
			
			if (_rows.Count == 0)
			{
				return null;
			}
			
			throw new DataException("Cannot find the unique instance of the class.");
		
		}
		
		
		/// <summary>
		/// 	BulkInsert an entire <see cref='TList&lt;Applications&gt;'/> instance.
		///		Ignores any <see cref="Applications.IsDirty"/> Flag and
		///		assumes you want all items inserted.
		/// </summary>
		/// <param name="_transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="rows"><see cref='TList&lt;Applications&gt;'/> instance.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public override void BulkInsert(TransactionManager transactionManager, TList<Applications> entities)
		{
		
			SqlBulkCopy sbc = null;
			// An open transaction has its connection and transaction reused, so the bulk copy
			// commits or rolls back with the rest of the work. Otherwise SqlBulkCopy opens its own
			// connection from the connection string.
			if (transactionManager != null && transactionManager.IsOpen)
			{
				SqlConnection conn = transactionManager.TransactionObject.Connection as SqlConnection;
				SqlTransaction trans = transactionManager.TransactionObject  as SqlTransaction;
				// CheckConstraints makes the server enforce check constraints during the copy.
				// Without it they are skipped.
				sbc = new SqlBulkCopy(conn, SqlBulkCopyOptions.CheckConstraints, trans);
			}
			else	
			{
				sbc = new SqlBulkCopy(_connectionString, SqlBulkCopyOptions.CheckConstraints);
			}
			
			// The timeout is in seconds, six minutes for the whole copy.
			sbc.BulkCopyTimeout = 360;
			// another option is to set each row state to RowState.Added
			// and call the batchupdate methods instead of below code
			sbc.DestinationTableName = "Applications";
			DataTable table = new DataTable();
			// Every column rejects nulls, so an entity with a null field makes table.Rows.Add
			// throw before anything is sent.
			table.Columns.Add("PrimKey", typeof(System.Int32)).AllowDBNull = false;
			table.Columns.Add("ap_CompRowID", typeof(System.Int32)).AllowDBNull = false;
			table.Columns.Add("ap_Name", typeof(System.String)).AllowDBNull = false;
			table.Columns.Add("ap_Version", typeof(System.String)).AllowDBNull = false;
			table.Columns.Add("ap_Url", typeof(System.String)).AllowDBNull = false;
			table.Columns.Add("ap_TimeDetected", typeof(System.DateTime)).AllowDBNull = false;
			table.Columns.Add("ap_MethodOfDetection", typeof(System.Int32)).AllowDBNull = false;

			// The mapping names must match both the DataTable columns above and the destination
			// table's column names.
			sbc.ColumnMappings.Add("PrimKey", "PrimKey");
			sbc.ColumnMappings.Add("ap_CompRowID", "ap_CompRowID");
			sbc.ColumnMappings.Add("ap_Name", "ap_Name");
			sbc.ColumnMappings.Add("ap_Version", "ap_Version");
			sbc.ColumnMappings.Add("ap_Url", "ap_Url");
			sbc.ColumnMappings.Add("ap_TimeDetected", "ap_TimeDetected");
			sbc.ColumnMappings.Add("ap_MethodOfDetection", "ap_MethodOfDetection");

			foreach (Applications item in entities)
			{
				// Only entities in the Added state are copied. Modified or unchanged entities in
				// the list are skipped.
				if (item.EntityState == EntityState.Added)
				{
					DataRow row = table.NewRow();
					row["PrimKey"] = item.PrimKey;
					row["ap_CompRowID"] = item.Ap_CompRowID;
					row["ap_Name"] = item.Ap_Name;
					row["ap_Version"] = item.Ap_Version;
					row["ap_Url"] = item.Ap_Url;
					row["ap_TimeDetected"] = item.Ap_TimeDetected;
					row["ap_MethodOfDetection"] = item.Ap_MethodOfDetection;
					table.Rows.Add(row);
				}
			}

			// If this throws, no entity is accepted below, so the list keeps its Added state and
			// can be retried.
			try
			{
				sbc.WriteToServer(table);
			}
			finally
			{
				sbc.Close();
			}

			foreach (Applications item in entities)
			{
				if (item.EntityState == EntityState.Added)
				{
					// Each entity is marked saved only after the whole copy succeeds. PrimKey
					// keeps the value that was sent and is not read back from the server.
					item.AcceptChanges();
				}
			}
		}
		
		/// <summary>
		/// 	Inserts a Obrefen.CWW.DiscoveryDb.Entities.Applications object into the database. 
		/// </summary>
		/// <returns>Returns a bool indicating if the operation succeeded.</returns>
		/// <param name="_transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">Obrefen.CWW.DiscoveryDb.Entities.Applications object to insert.</param>
		public override bool Insert(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.Applications entity)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			System.Data.Common.DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.Applications_Insert", _useStoredProcedure);
			// The size is 4 bytes, matching Int32. The stored procedure fills in the new key.
			database.AddOutParameter(commandWrapper, "@PrimKey", System.Data.DbType.Int32, 4);
			database.AddInParameter(commandWrapper, "@Ap_CompRowID", System.Data.DbType.Int32, entity.Ap_CompRowID);
			database.AddInParameter(commandWrapper, "@Ap_Name", System.Data.DbType.String, entity.Ap_Name);
			database.AddInParameter(commandWrapper, "@Ap_Version", System.Data.DbType.String, entity.Ap_Version);
			database.AddInParameter(commandWrapper, "@Ap_Url", System.Data.DbType.String, entity.Ap_Url);
			database.AddInParameter(commandWrapper, "@Ap_TimeDetected", System.Data.DbType.DateTime, entity.Ap_TimeDetected);
			database.AddInParameter(commandWrapper, "@Ap_MethodOfDetection", System.Data.DbType.Int32, entity.Ap_MethodOfDetection);
			int results = 0;
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Insert", entity));
			
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			
			// The out parameter is read only after the command has run. If the command leaves it
			// unset, the value is DBNull and this cast throws, after the row may already have been
			// written.
			entity.PrimKey = (System.Int32) database.GetParameterValue(commandWrapper, "@PrimKey");
			
			// Entity state is reset before DataRequested, so listeners see the entity as already
			// saved.
			entity.AcceptChanges();

			OnDataRequested(new CommandEventArgs(commandWrapper, "Insert", entity));
			return Convert.ToBoolean(results);
		}
		
		/// <summary>
		///  Updates a Obrefen.CWW.DiscoveryDb.Entities.Applications object in the database.
		///  Returns a bool indicating if the operation succeeded.
		/// </summary>
		/// <param name="_transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">Obrefen.CWW.DiscoveryDb.Entities.Applications object to update.</param>
		/// <returns>Returns a bool indicating if the operation succeeded.</returns>
		public override bool Update(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.Applications entity)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			System.Data.Common.DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.Applications_Update", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@PrimKey", System.Data.DbType.Int32, entity.PrimKey);
			database.AddInParameter(commandWrapper, "@Ap_CompRowID", System.Data.DbType.Int32, entity.Ap_CompRowID);
			database.AddInParameter(commandWrapper, "@Ap_Name", System.Data.DbType.String, entity.Ap_Name);
			database.AddInParameter(commandWrapper, "@Ap_Version", System.Data.DbType.String, entity.Ap_Version);
			database.AddInParameter(commandWrapper, "@Ap_Url", System.Data.DbType.String, entity.Ap_Url);
			database.AddInParameter(commandWrapper, "@Ap_TimeDetected", System.Data.DbType.DateTime, entity.Ap_TimeDetected);
			database.AddInParameter(commandWrapper, "@Ap_MethodOfDetection", System.Data.DbType.Int32, entity.Ap_MethodOfDetection);
			
			int results = 0;
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Update", entity));
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			
			// remove entity from entity tracker
			if (DataRepository.Provider.EnableEntityTracking)
			{
				// The entity is dropped from the tracker so a later load reads fresh values
				// instead of the cached instance.
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}
			
			// This is called even when no row was updated (results == 0), so the entity loses its
			// changed state either way.
			entity.AcceptChanges();
			OnDataRequested(new CommandEventArgs(commandWrapper, "Update", entity));
			
			return Convert.ToBoolean(results);
		}
		#endregion
	}
}
