using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Xml.Serialization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Data.GenericClient
{
	///<summary>
	/// This class is the GenericProvider implementation for the IPXServers entity.
	///</summary>
	public class GenericIPXServersProviderBase : IPXServersProviderBase
	{
		#region Private Fields
		/// <summary>
		/// Set only by the three-argument constructor; the parameterless constructor leaves it
		/// null, and the data methods pass it to GenericDatabase as is.
		/// </summary>
		private string _connectionString;
		private bool _useStoredProcedure;
		private string _providerInvariantName;
		private System.Data.Common.DbProviderFactory _providerFactory;
		#endregion
		
		#region Constructors
		/// <summary>
		///		Initializes a new instance of the <see cref="GenericIPXServersProviderBase"/> class.
		/// </summary>
		public GenericIPXServersProviderBase()
		{
		}
		
		/// <summary>
		///		Initializes a new instance of the <see cref="GenericIPXServersProviderBase"/> class.
		/// </summary>
		/// <param name="connectionString">The connectionstring.</param>
		/// <param name="useStoredProcedure">Use Stored Procedure(s)?</param>	
		/// <param name="providerInvariantName">The provider invariant name.</param>
		public GenericIPXServersProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
			// GetFactory throws if the invariant name is not registered. The factory is resolved
			// here and again whenever ProviderInvariantName is set.
			_providerFactory = System.Data.Common.DbProviderFactories.GetFactory(_providerInvariantName);
		}
		#endregion
		
		#region Properties
		/// <summary>
		/// 	Gets or sets the connection string.
		/// </summary>
		/// <value>The connection string.</value>
		public string ConnectionString
		{
			get { return _connectionString; }
			set { _connectionString = value; }	
		}
		
		/// <summary>
		/// 	Gets or sets a value indicating whether to use the stored procedure.
		/// </summary>
		/// <value><c>true</c> if using stored procedure; otherwise, <c>false</c>.</value>
		public bool UseStoredProcedure
		{
			get { return _useStoredProcedure; }
			set { _useStoredProcedure = value; }
		}
		
		/// <summary>
		/// 	Gets or sets the name of the provider invariant.
		/// </summary>
		/// <value>Name of the provider invariant.</value>
		public string ProviderInvariantName
		{
			get { return _providerInvariantName; }
			set { _providerInvariantName = value; _providerFactory = System.Data.Common.DbProviderFactories.GetFactory(value); }
		}
		#endregion
		
		#region Delete Methods

		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="primKey">. Primary Key.</param>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, System.Int32 primKey)
		{
			#region Generic
			// Each call builds its own Database. No connection is kept on the instance between
			// calls.
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.IPXServers_Delete", _useStoredProcedure, _providerInvariantName);

			database.AddInParameter(commandWrapper, "@PrimKey", DbType.Int32, primKey);
			int results = 0;
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			// Tracking is stopped whether or not a row was deleted, so a cached entity for a key
			// that was not found is also dropped.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(IPXServers), primKey ));
			}
			// Any non-zero affected count converts to true, including a negative count such as -1.
			if (results == 0) { return false; }
			return System.Convert.ToBoolean(results);
			#endregion
		}
		#endregion
		
		#region Find Methods

		/// <summary>
		/// 	Finds rows in the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">A <see cref="String"/> instance that contains the WHERE clause.</param>
		/// <param name="start">Number of rows to copy before copying begins. </param>
		/// <param name="pageLength">Total Number of rows to copy. </param>
		/// <param name="count">out. the number of records in this search with the applied WHERE clause.</param>
		/// <remarks>Uses the Entity Server to retrieve a list of objects from the Datasource.</remarks>
		/// <returns>Returns a typed collection of IPXServers objects.</returns>
		public override TList<IPXServers> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			// Stays -1 when the call returns early below or when the reader yields no second
			// result set.
			count = -1;
			// Check for multiple commands
			if (whereClause.IndexOf(";") > -1) return new TList<IPXServers>();

			#region Generic
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.IPXServers_Find", _useStoredProcedure, _providerInvariantName);
			// Use the SearchUsingOR parameter to determine if we should search using AND or OR
			bool searchUsingOR = false;
			// This test is case-sensitive and matches " OR " anywhere after the first character.
			// The whole search then uses OR for every term, for example
			// "ServerName='A' OR HopCount=2". There is no per-term grouping.
			if (whereClause.IndexOf(" OR ") > 0)
			{
				searchUsingOR = true;
			}
			// Every filter parameter is added first as DBNull. A column that is not named in the
			// where clause therefore reaches the procedure as null, not missing.
			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, searchUsingOR);

			// Clear all the parameters
			database.AddInParameter(commandWrapper, "@PrimKey", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@ServerName", DbType.AnsiString, DBNull.Value);
			database.AddInParameter(commandWrapper, "@IPXNetwork", DbType.AnsiString, DBNull.Value);
			database.AddInParameter(commandWrapper, "@IPXNetworkInternal", DbType.AnsiString, DBNull.Value);
			database.AddInParameter(commandWrapper, "@IPXAddress", DbType.AnsiString, DBNull.Value);
			database.AddInParameter(commandWrapper, "@HopCount", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@AutoAdd", DbType.Boolean, DBNull.Value);
			database.AddInParameter(commandWrapper, "@ManualAdd", DbType.Boolean, DBNull.Value);
			database.AddInParameter(commandWrapper, "@SelectedSvr", DbType.Boolean, DBNull.Value);
			database.AddInParameter(commandWrapper, "@SelectedAdd", DbType.Boolean, DBNull.Value);
			// Only uppercase AND and OR are treated as separators, because this split happens
			// before ToLower. For example, "ServerName='FS1' AND HopCount=2" becomes
			// "servername='fs1'" and "hopcount=2".
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			// Values are lowercased together with the column names. A quoted 'FS1' is sent as
			// "fs1".
			string[] words = whereClause.ToLower().Split(new char[]{'|'});
			// Only a leading '=' is removed, and only surrounding single quotes. Operators such as
			// LIKE, > or <> are left in the value text.
			char[] equalSign = new char[]{'='};
			char[] singleQuote = new char[]{'\''};
			foreach (string word in words)
			{
				// The trailing space or '=' in each prefix keeps one column name from matching a
				// longer one. For example, "ipxnetworkinternal=5" does not satisfy "ipxnetwork "
				// or "ipxnetwork=", so it falls through to its own branch.
				if (word.Trim().StartsWith("primkey ") || word.Trim().StartsWith("primkey="))
				{
					// Values are passed as strings. Conversion to the parameter's Int32 or Boolean
					// type happens when the command runs, so a non-numeric primkey fails at
					// execution, not here.
					database.SetParameterValue(commandWrapper, "@PrimKey", word.Replace("primkey", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				}
				else if (word.Trim().StartsWith("servername ") || word.Trim().StartsWith("servername="))
				{
					database.SetParameterValue(commandWrapper, "@ServerName", word.Replace("servername", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				}
				else if (word.Trim().StartsWith("ipxnetwork ") || word.Trim().StartsWith("ipxnetwork="))
				{
					database.SetParameterValue(commandWrapper, "@IPXNetwork", word.Replace("ipxnetwork", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				}
				else if (word.Trim().StartsWith("ipxnetworkinternal ") || word.Trim().StartsWith("ipxnetworkinternal="))
				{
					database.SetParameterValue(commandWrapper, "@IPXNetworkInternal", word.Replace("ipxnetworkinternal", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				}
				else if (word.Trim().StartsWith("ipxaddress ") || word.Trim().StartsWith("ipxaddress="))
				{
					database.SetParameterValue(commandWrapper, "@IPXAddress", word.Replace("ipxaddress", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				}
				else if (word.Trim().StartsWith("hopcount ") || word.Trim().StartsWith("hopcount="))
				{
					database.SetParameterValue(commandWrapper, "@HopCount", word.Replace("hopcount", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				}
				else if (word.Trim().StartsWith("autoadd ") || word.Trim().StartsWith("autoadd="))
				{
					database.SetParameterValue(commandWrapper, "@AutoAdd", word.Replace("autoadd", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				}
				else if (word.Trim().StartsWith("manualadd ") || word.Trim().StartsWith("manualadd="))
				{
					database.SetParameterValue(commandWrapper, "@ManualAdd", word.Replace("manualadd", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				}
				else if (word.Trim().StartsWith("selectedsvr ") || word.Trim().StartsWith("selectedsvr="))
				{
					database.SetParameterValue(commandWrapper, "@SelectedSvr", word.Replace("selectedsvr", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				}
				else if (word.Trim().StartsWith("selectedadd ") || word.Trim().StartsWith("selectedadd="))
				{
					database.SetParameterValue(commandWrapper, "@SelectedAdd", word.Replace("selectedadd", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				}
				else
				{
					// Any term that names no known column aborts the whole search before the
					// database is contacted, and count stays -1.
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + word);
				}
			}
			IDataReader reader = null;
			TList<IPXServers> rowCollection = new TList<IPXServers>();
			try
			{
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				// Paging is applied while reading, so start and pageLength skip and limit rows on
				// the client. The procedure still returns every matching row.
				IPXServersProviderBaseCore.Fill(reader, rowCollection, start, pageLength);

				// The following results should return a single value
				// Get the next result for the count
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
			}
			finally
			{
				// Closing the reader in finally releases the connection even when Fill throws.
				if (reader != null) reader.Close();
			}
			
			return rowCollection;
			#endregion
		}
		
		/// <summary>
		/// 	Finds rows in the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="parameters">A SqlFilterParameterCollection instance that contains the parameters.</param>
		/// <param name="orderBy">A string version of the ORDER BY clause. (not including the ORDER BY syntax)</param>
		/// <param name="start">Number of rows to copy before copying begins. </param>
		/// <param name="pageLength">Total Number of rows to copy. </param>
		/// <param name="count">out. the number of records in this search with the applied WHERE clause.</param>
		/// <remarks>Uses Dynamic SQL to retrieve a list of objects from the Datasource using the supplied parameters.</remarks>
		/// <returns>Returns a typed collection of IPXServers objects.</returns>
		public override TList<IPXServers> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			#region Generic
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			// The filter, sort and page window are handed to the command builder here. The rows
			// returned are then read in full with Fill(0, Int32.MaxValue) rather than paged again
			// on the client.
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper
				(database, "dbo.IPXServers_Find_Dynamic", typeof(IPXServersColumn), parameters, orderBy, start, pageLength, _providerInvariantName);
			// A null parameter collection adds no parameters, so the dynamic query runs
			// unfiltered.
			if (parameters != null)
			{
				foreach (SqlFilterParameter parameter in parameters)
				{
					database.AddInParameter(commandWrapper, parameter.Name, parameter.DbType, parameter.Value);
				}
			}
			TList<IPXServers> rowCollection = new TList<IPXServers>();
			IDataReader reader = null;
			try	
			{				
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				IPXServersProviderBaseCore.Fill(reader, rowCollection, 0, Int32.MaxValue);			
				// Defaults to the rows actually read, so count is meaningful even when no count
				// result set follows. If a second result set exists, it replaces this value.
				count = rowCollection.Count;
				// The following results should return a single value
				// Get the next result for the count
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
			}
			finally
			{
				if (reader != null) reader.Close();
			}
			
			return rowCollection;
			#endregion
		}
		#endregion

		#region Get By Index Methods
		/// <summary>
		/// 	Gets All rows from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Number of rows to copy before copying begins. </param>
		/// <param name="pageLength">Total Number of rows to copy. </param>
		/// <param name="count">out. The number of records in the DataSource table, without the applied WHERE clause.</param>
		/// <returns>Returns a typed collection of IPXServers objects.</returns>
		public override TList<IPXServers> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			#region Generic
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.IPXServers_Get_List", _useStoredProcedure, _providerInvariantName);
			IDataReader reader = null;
			TList<IPXServers> rowCollection = new TList<IPXServers>();
			try
				{
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				// Like Find, this reads the full list and pages on the client. Count is the table
				// total from the second result set, not the page size.
				IPXServersProviderBaseCore.Fill(reader, rowCollection, start, pageLength);
				count = -1;
				
				// The following results should return a single value
				// Get the next result for the count
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
				
				return rowCollection;
			}
			finally
			{
				if (reader != null) reader.Close();
			}
			#endregion
		}
		
		/// <summary>
		/// 	Gets page of rows from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">A <see cref="String"/> instance that contains the WHERE clause.</param>
		/// <param name="orderBy">A string version of the ORDER BY clause. (not including the ORDER BY syntax)</param>
		/// <param name="start">Number of rows to copy before copying begins. </param>
		/// <param name="pageLength">Total Number of rows to copy. </param>
		/// <param name="count">out. The total number of records in the DataSource, with the applied WHERE clause.</param>
		/// <returns>Returns a typed collection of IPXServers objects.</returns>
		public override TList<IPXServers> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			#region Generic
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			// start is sent as @PageIndex, so here it is treated as a page number, not a row
			// offset. For example, start 2 with pageLength 20 is the third page of 20 rows, if the
			// procedure counts from zero.
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.IPXServers_GetPaged", _useStoredProcedure,  _providerInvariantName, whereClause, orderBy);
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);
			IDataReader reader = null;
			bool mustCloseConnection = false;
			
			// Without a caller's transaction, a private one is opened so the page query and the
			// count query run on one connection and see the same data.
			if(transactionManager == null)
			{
				transactionManager = new TransactionManager(_connectionString, _providerInvariantName);
				transactionManager.BeginTransaction();
				mustCloseConnection = true;
			}						
			TList<IPXServers> rowCollection = new TList<IPXServers>();
			try
			{
			try
			{
			reader = Utility.ExecuteReader(transactionManager, commandWrapper);	
				// The procedure already returns only the requested page, so every row it sends is
				// kept.
				IPXServersProviderBaseCore.Fill(reader, rowCollection, 0, Int32.MaxValue);			
				
			}
			finally
			{
				if (reader != null) reader.Close();
			}
			
			// A second command is built for the total. It carries only the where and order
			// clauses, not the page parameters.
			commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.IPXServers_GetPagedCount", _useStoredProcedure,  _providerInvariantName, whereClause, orderBy);
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			object methodResultObj = Utility.ExecuteScalar(transactionManager, commandWrapper);
			
			// A null result becomes 0, because Convert.ToInt32 maps null to 0.
			count = Convert.ToInt32(methodResultObj);
			// The transaction is committed only when it was created here. A caller's transaction
			// is left open for the caller to finish.
			if(mustCloseConnection == true)
			{
				transactionManager.Commit();
			}
			
			return rowCollection;
			}
			finally
			{
				if (mustCloseConnection && transactionManager.IsOpen) transactionManager.Rollback();
			}
			#endregion
		}
		
		
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key PK_IPXServers index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="primKey">The primary key value.</param>
		/// <param name="start">Number of rows to copy before copying begins. </param>
		/// <param name="pageLength">Total Number of rows to copy. </param>
		/// <param name="count">out. The number of records in the DataSource table, without the applied WHERE clause.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public override IPXServers GetByPrimKey(TransactionManager transactionManager, System.Int32 primKey, int start, int pageLength, out int count)
		{
			#region Generic
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.IPXServers_GetByPrimKey", _useStoredProcedure, _providerInvariantName);
			database.AddInParameter(commandWrapper, "@PrimKey", DbType.Int32, primKey);
			IDataReader reader = null;
			TList<IPXServers> rowCollection = new TList<IPXServers>();
			try
			{
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				// start and pageLength still filter the client-side read. A start above 0 can skip
				// the only row and return null.
				IPXServersProviderBaseCore.Fill(reader, rowCollection, start, pageLength);
				count = -1;
				
				// The following results should return a single value
				// Get the next result for the count
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
			}
			finally
			{
				if (reader != null) reader.Close();
			}
			// The key is expected to be unique. Zero rows gives null, and more than one row throws
			// DataException instead of choosing one.
			if (rowCollection.Count == 1)
			{
				return rowCollection[0];
			}
			if (rowCollection.Count == 0)
			{
				return null;
			}
			throw new DataException("Cannot find the unique instance of the class.");
			#endregion
		}
		
		#endregion
		
		#region BulkInsert Method
		/// <summary>
		/// Actual Implementation of the  BulkInsert using the SqlBulkCopy class.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entities">The <see cref="TList{IPXServers}"/> instance.</param> 
		public override void BulkInsert(TransactionManager transactionManager, TList<IPXServers> entities)
		{
			#region SqlBulkCopy

			SqlBulkCopy bulkCopy = null;
			
			// An open transaction supplies both the connection and the transaction, so bulk rows
			// commit or roll back with the caller's other work. Otherwise SqlBulkCopy opens its
			// own connection from the string, which requires that connection to be SQL Server.
			if (transactionManager != null && transactionManager.IsOpen)
			{
				SqlConnection conn = transactionManager.TransactionObject.Connection as SqlConnection;
				SqlTransaction tx = transactionManager.TransactionObject as SqlTransaction;
			
				// CheckConstraints makes the server enforce table constraints during the copy
				// instead of skipping them.
				bulkCopy = new SqlBulkCopy(conn, SqlBulkCopyOptions.CheckConstraints, tx);
			}
			else
			{
				bulkCopy = new SqlBulkCopy(_connectionString, SqlBulkCopyOptions.CheckConstraints);
			}
				
			// The timeout is in seconds, so this is six minutes for the whole write.
			bulkCopy.BulkCopyTimeout = 360;
			
			bulkCopy.DestinationTableName = "IPXServers";
			DataTable dt = new DataTable();

			// The column names must match both the mappings below and the destination table, or
			// WriteToServer fails.
			dt.Columns.Add("PrimKey", typeof(System.Int32));
			dt.Columns.Add("ServerName", typeof(System.String));
			dt.Columns.Add("IPXNetwork", typeof(System.String));
			dt.Columns.Add("IPXNetworkInternal", typeof(System.String));
			dt.Columns.Add("IPXAddress", typeof(System.String));
			dt.Columns.Add("HopCount", typeof(System.Int32));
			dt.Columns.Add("AutoAdd", typeof(System.Boolean));
			dt.Columns.Add("ManualAdd", typeof(System.Boolean));
			dt.Columns.Add("SelectedSvr", typeof(System.Boolean));
			dt.Columns.Add("SelectedAdd", typeof(System.Boolean));
			// The AllowDBNull settings follow the entity: HopCount is nullable, and the four flags
			// and PrimKey are not. A row that breaks them throws at Rows.Add, before anything is
			// sent.
			dt.Columns["PrimKey"].AllowDBNull = false;
		
			dt.Columns["ServerName"].AllowDBNull = true;
			dt.Columns["IPXNetwork"].AllowDBNull = true;
			dt.Columns["IPXNetworkInternal"].AllowDBNull = true;
			dt.Columns["IPXAddress"].AllowDBNull = true;
			dt.Columns["HopCount"].AllowDBNull = true;
			dt.Columns["AutoAdd"].AllowDBNull = false;
			dt.Columns["ManualAdd"].AllowDBNull = false;
			dt.Columns["SelectedSvr"].AllowDBNull = false;
			dt.Columns["SelectedAdd"].AllowDBNull = false;
		
			bulkCopy.ColumnMappings.Add("PrimKey", "PrimKey");
			bulkCopy.ColumnMappings.Add("ServerName", "ServerName");
			bulkCopy.ColumnMappings.Add("IPXNetwork", "IPXNetwork");
			bulkCopy.ColumnMappings.Add("IPXNetworkInternal", "IPXNetworkInternal");
			bulkCopy.ColumnMappings.Add("IPXAddress", "IPXAddress");
			bulkCopy.ColumnMappings.Add("HopCount", "HopCount");
			bulkCopy.ColumnMappings.Add("AutoAdd", "AutoAdd");
			bulkCopy.ColumnMappings.Add("ManualAdd", "ManualAdd");
			bulkCopy.ColumnMappings.Add("SelectedSvr", "SelectedSvr");
			bulkCopy.ColumnMappings.Add("SelectedAdd", "SelectedAdd");
		
			foreach (IPXServers entity in entities)
			{
				// Only entities marked Added are copied. Unchanged, modified and deleted entities
				// in the list are ignored.
				if(entity.EntityState == EntityState.Added)
				{
					DataRow dr = dt.NewRow();
		
					// PrimKey is copied from the entity here, unlike Insert, which leaves it to
					// the database and reads it back afterward.
					dr["PrimKey"] = entity.PrimKey;
					dr["ServerName"] = entity.ServerName;
					dr["IPXNetwork"] = entity.IPXNetwork;
					dr["IPXNetworkInternal"] = entity.IPXNetworkInternal;
					dr["IPXAddress"] = entity.IPXAddress;
					dr["HopCount"] = entity.HopCount.HasValue ? (object)entity.HopCount : System.DBNull.Value;
					dr["AutoAdd"] = entity.AutoAdd;
					dr["ManualAdd"] = entity.ManualAdd;
					dr["SelectedSvr"] = entity.SelectedSvr;
					dr["SelectedAdd"] = entity.SelectedAdd;
					dt.Rows.Add(dr);
				}
			}
			try
			{
				bulkCopy.WriteToServer(dt);
			}
			finally
			{
				bulkCopy.Close();
			}
		
			// States are accepted only after WriteToServer returns. If the copy throws, the
			// entities stay Added and can be sent again.
			foreach (IPXServers entity in entities)
			{
				if(entity.EntityState == EntityState.Added)
				{
					entity.AcceptChanges();
				}
			}
			#endregion
		}
		#endregion BulkInsert Method
		
		#region Insert Methods
		
		/// <summary>
		/// 	Inserts a IPXServers object into the datasource using a stored procedure.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">IPXServers instance.</param>
		/// <remarks>After inserting into the datasource, the entity retrieves the identity from the datasource and assign it to the entity instance.</remarks>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Insert(TransactionManager transactionManager, IPXServers entity)
		{
			#region Generic
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.IPXServers_Insert", _useStoredProcedure, _providerInvariantName);
			// PrimKey is not sent. The database assigns it, and it is read back below.
			database.AddInParameter(commandWrapper, "@ServerName", DbType.AnsiString, entity.ServerName);
			database.AddInParameter(commandWrapper, "@IPXNetwork", DbType.AnsiString, entity.IPXNetwork);
			database.AddInParameter(commandWrapper, "@IPXNetworkInternal", DbType.AnsiString, entity.IPXNetworkInternal);
			database.AddInParameter(commandWrapper, "@IPXAddress", DbType.AnsiString, entity.IPXAddress);
			database.AddInParameter(commandWrapper, "@HopCount", DbType.Int32, entity.HopCount.HasValue ? (object)entity.HopCount : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@AutoAdd", DbType.Boolean, entity.AutoAdd);
			database.AddInParameter(commandWrapper, "@ManualAdd", DbType.Boolean, entity.ManualAdd);
			database.AddInParameter(commandWrapper, "@SelectedSvr", DbType.Boolean, entity.SelectedSvr);
			database.AddInParameter(commandWrapper, "@SelectedAdd", DbType.Boolean, entity.SelectedAdd);
			
			int results = 0;
			// If Transaction is null
			bool mustCloseConnection = false;
			if(transactionManager == null)
			{
				mustCloseConnection = true;
				transactionManager = new TransactionManager(_connectionString, _providerInvariantName);
				transactionManager.BeginTransaction();
			}
			DbDataReader dataReader = null;
			try
			{
			results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			// Get the Inserted Id
				commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.IPXServersLast_Insert", _useStoredProcedure, _providerInvariantName);
				dataReader = (DbDataReader)Utility.ExecuteReader(transactionManager, commandWrapper);
				if (dataReader.HasRows)
				{
					dataReader.Read();
					// If the read-back returns no row, the entity keeps its previous PrimKey but
					// is still marked accepted below.
					entity.PrimKey = (int)dataReader["PrimKey"];
				}
				dataReader.Close();
			
			
			// The transaction is committed only when it was opened here. With a caller's
			// transaction, the insert remains uncommitted until the caller commits.
			if(mustCloseConnection)
			{
				transactionManager.Commit();
			}
			}
			finally
			{
				if (dataReader != null) dataReader.Close();
				if (mustCloseConnection && transactionManager.IsOpen) transactionManager.Rollback();
			}
			
			// Called even when results is 0, so a failed insert still clears the entity's changed
			// state.
			entity.AcceptChanges();
			if (results == 0) { return false; }
			return System.Convert.ToBoolean(results);
			#endregion
		}
		#endregion
		
		#region NEW NON_INDEX METHODS (Update by method)

		///<summary>
		///	Updates records that match the specified criteria in the IPXServers objec.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="entity">IPXServers instance.</param>
		///<returns>Returns true if operation suceeded.</returns>
		public override bool Update(TransactionManager transactionManager, IPXServers entity)
		{
			#region Generic
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.IPXServers_Update", _useStoredProcedure, _providerInvariantName);
			database.AddInParameter(commandWrapper, "@PrimKey", DbType.Int32, entity.PrimKey);
			database.AddInParameter(commandWrapper, "@ServerName", DbType.AnsiString, entity.ServerName);
			database.AddInParameter(commandWrapper, "@IPXNetwork", DbType.AnsiString, entity.IPXNetwork);
			database.AddInParameter(commandWrapper, "@IPXNetworkInternal", DbType.AnsiString, entity.IPXNetworkInternal);
			database.AddInParameter(commandWrapper, "@IPXAddress", DbType.AnsiString, entity.IPXAddress);
			database.AddInParameter(commandWrapper, "@HopCount", DbType.Int32, entity.HopCount.HasValue ? (object)entity.HopCount : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@AutoAdd", DbType.Boolean, entity.AutoAdd);
			database.AddInParameter(commandWrapper, "@ManualAdd", DbType.Boolean, entity.ManualAdd);
			database.AddInParameter(commandWrapper, "@SelectedSvr", DbType.Boolean, entity.SelectedSvr);
			database.AddInParameter(commandWrapper, "@SelectedAdd", DbType.Boolean, entity.SelectedAdd);
			
			int results = 0;
			// If Transaction is null
			bool mustCloseConnection = false;
			if(transactionManager == null)
			{
				mustCloseConnection = true;
				transactionManager = new TransactionManager(_connectionString, _providerInvariantName);
				transactionManager.BeginTransaction();
			}
			DbDataReader dataReader = null;
			try
			{
			results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			// The tracked copy is dropped so that later lookups do not return the pre-update state
			// from the cache.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}
			
			// This re-read runs in the same transaction. The row is advanced past, but no column
			// is copied back into the entity.
			commandWrapper = DbCommandProvider.GetCommandWrapper(database, "IPXServers_GetByPrimKey", _useStoredProcedure, _providerInvariantName);
			database.AddInParameter(commandWrapper, "@PrimKey", DbType.Int32, entity.PrimKey);
			dataReader = (DbDataReader)Utility.ExecuteReader(transactionManager, commandWrapper);
			if (dataReader.HasRows)
			{
				dataReader.Read();
			}
			dataReader.Close();
			
			// As in Insert, the commit happens only for a transaction opened by this method.
			if(mustCloseConnection)
			{
				transactionManager.Commit();
			}
			}
			finally
			{
				if (dataReader != null) dataReader.Close();
				if (mustCloseConnection && transactionManager.IsOpen) transactionManager.Rollback();
			}
			
			// The entity is marked unchanged even when no row matched its PrimKey and results is
			// 0.
			entity.AcceptChanges();
			if (results == 0) { return false; }
			return System.Convert.ToBoolean(results);
			#endregion
		}
		#endregion
	}
}
