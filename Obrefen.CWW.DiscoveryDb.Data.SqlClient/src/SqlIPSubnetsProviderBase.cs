using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using System.Data.SqlClient;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Data.SqlClient
{
	/// <summary>
	/// This class is the base class for any <see cref="IPSubnetsProviderBase"/> implementation.
	/// It exposes the methods associated with the Sql Server data store.
	/// </summary>
	public class SqlIPSubnetsProviderBase : IPSubnetsProviderBase
	{
	
	#region Declarations
	
	/// <summary>
	/// These hold the settings given at construction. Each operation reads the connection string
	/// and the stored-procedure flag at the moment it runs.
	/// </summary>
	private string _connectionString;
	private bool _useStoredProcedure;
	private string _providerInvariantName;
	
	#endregion
		
		#region Constructors
		///<summary>
		/// Initializes a new instance of the <see cref="SqlIPSubnetsProviderBase"/> class.
		///</summary>
		public SqlIPSubnetsProviderBase()
		{
		}

		///<summary>
		/// Initializes a new instance of the <see cref="SqlIPSubnetsProvider"/> class.
		///</summary>
		///<param name="connectionString">The connection string.</param>
		///<param name="useStoredProcedure">Enable / Disable stored procedures.</param>
		///<param name="providerInvariantName">Name of the invariant data provider for <see cref="System.Data.Common.DbProviderFactory"/> object.</param>
		public SqlIPSubnetsProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			// The values are stored as given, and nothing is checked until a command is built or
			// executed.
			this._connectionString = connectionString;
			this._useStoredProcedure = useStoredProcedure;
			this._providerInvariantName = providerInvariantName;
		}
		#endregion
		
		#region Public Properties

		/// <summary>
		/// Gets or sets the connectionString for the Sql Server data store.
		/// </summary>
		public string ConnectionString
		{
			get { return this._connectionString; }
			set { this._connectionString = value; }
		}
			
		/// <summary>
		/// Indicates whether or not to use stored procedures to access the Sql data store.
		/// </summary>
		public bool UseStoredProcedure
		{
			get { return this._useStoredProcedure; }
			set { this._useStoredProcedure = value; }
		}

		/// <summary>
		/// Name of the invariant data provider for DbProviderFactory object.
		/// </summary>
		public string ProviderInvariantName
		{
			get { return this._providerInvariantName; }
			set { this._providerInvariantName = value; }
		}	
		#endregion
		
		#region Delete Methods
		/// <summary>
		/// Deletes a row from the <see cref="IPSubnets"/> class.		
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="primKey">PrimKey.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, System.Int32 primKey)
		{
			// Each call creates its own database object from the stored connection string, so a
			// change to ConnectionString affects only later calls.
			SqlDatabase database = new SqlDatabase(this._connectionString);			
			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.IPSubnets_Delete", this._useStoredProcedure);			
         	// PrimKey is the only parameter, so exactly the row with this key is targeted.
         	database.AddInParameter(commandWrapper, "@PrimKey", DbType.Int32, primKey);
			
			// fire the 'RequestDelete' event to provide an opportunity to cancel this request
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
			
			// Tracking stops even when no row was deleted, so a cached entity for this key is
			// dropped either way.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(IPSubnets),primKey));
			}
			
			// fire the 'RequestExecuted' event to provide an opportunity to do further processing post-delete
			OnDataRequested(new CommandEventArgs(commandWrapper, "Delete"));
			
			// No affected rows means false, but the executed event above has already fired.
			if ( results == 0 )
				return false;
		
			commandWrapper = null;
			// Reaching this point means one or more rows were affected, so the result is true.
			return Convert.ToBoolean(results);
		}
		
		#endregion Delete Methods
		
	#region Find Methods
	
		/// <summary>
		/// Returns a list of <c>IPSubnets</c> objects, containing all rows in <c>IPSubnets</c> that match the filter parameter.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">Sql filter parameters</param>
		/// <param name="start">Row number at which to start reading. The first row is 0.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>A <see cref="IPSubnets"/> collection.</returns>
		public override TList<IPSubnets> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			// The count stays -1 unless the second result set supplies a total, so -1 means the
			// total is unknown. It also covers the early return on the next line.
			count = -1;
			// A filter that contains a semicolon is never sent to the database. The caller gets an
			// empty list and a count of -1.
			if ( whereClause.IndexOf(";") > -1 )
				return new TList<IPSubnets>();

			SqlDatabase database = new SqlDatabase(this._connectionString);			
			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.IPSubnets_Find", this._useStoredProcedure);			
			bool searchUsingOR = false;

			// Only an upper-case " OR " found after the first character switches the procedure to
			// OR matching. Any other case, or a clause that starts with it, keeps AND matching.
			if (whereClause.IndexOf(" OR ") > 0) searchUsingOR = true;
			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, searchUsingOR);
			
			// Every filter parameter starts as DBNull, so a column not named in the clause stays
			// null when the procedure runs.
			database.AddInParameter(commandWrapper, "@PrimKey", DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@AddressInt", DbType.Int64, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@Address", DbType.AnsiString,System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@Mask", DbType.AnsiString,System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@Hopcount", DbType.Int32, System.DBNull.Value);
			
			whereClause = whereClause.Replace(" AND ", "|");
			whereClause = whereClause.Replace(" OR ", "|");			
			// Everything, values included, is lower-cased here, so string values reach the
			// procedure in lower case.
			string[] whereParts = whereClause.ToLower().Split('|');
			char[] equalSign = new char[] { '=' };
			char[] singleQuote = new char[] { '\'' };
			
			foreach (string whereItem in whereParts)
			{
				if (whereItem.Trim().StartsWith("primkey ") || whereItem.Trim().StartsWith("primkey="))
				{
					// The value is stripped step by step. For example, "primkey = '5'" becomes " =
					// '5'", then "= '5'", then " '5'", then "'5'", and finally "5". If a column
					// appears more than once, the last value wins.
					database.SetParameterValue(commandWrapper, "@PrimKey", whereItem.Replace("primkey", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
					continue;
				}
				
				if (whereItem.Trim().StartsWith("addressint ") || whereItem.Trim().StartsWith("addressint="))
				{
					database.SetParameterValue(commandWrapper, "@AddressInt", whereItem.Replace("addressint", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
					continue;
				}
				
				if (whereItem.Trim().StartsWith("address ") || whereItem.Trim().StartsWith("address="))
				{
					database.SetParameterValue(commandWrapper, "@Address", whereItem.Replace("address", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
					continue;
				}
				
				if (whereItem.Trim().StartsWith("mask ") || whereItem.Trim().StartsWith("mask="))
				{
					database.SetParameterValue(commandWrapper, "@Mask", whereItem.Replace("mask", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
					continue;
				}
				
				if (whereItem.Trim().StartsWith("hopcount ") || whereItem.Trim().StartsWith("hopcount="))
				{
					database.SetParameterValue(commandWrapper, "@Hopcount", whereItem.Replace("hopcount", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
					continue;
				}
								
				// Any term that does not start with one of the five column names stops the whole
				// search before the database is called.
				throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + whereItem);
			}
						
			IDataReader reader = null;
			TList<IPSubnets> entityList = new TList<IPSubnets>();
			
			try
			{
				// fire the 'RequestExecuting' event to provide an opportunity for custom logic before the data request
				OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", entityList));
				
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);					
				}
								
				// Fill skips to row start and keeps at most pageLength rows on the client. The
				// total count comes from a second result set, if the procedure returns one.
				IPSubnetsProviderBaseCore.Fill(reader, entityList, start, pageLength);
				
				// special case for SqlDataProvider Find
				if (reader.NextResult() && reader.Read())
				{
					// get the row count of the result
					count = reader.GetInt32(0);
				}
				
				// fire the 'RequestExecuted' event to provide an opportunity for custom logic after the data request
				OnDataRequested(new CommandEventArgs(commandWrapper, "Find", entityList));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			
			return entityList; // contents filled by IPSubnetsProviderBaseCore.Fill
		}

		/// <summary>
		/// Returns a list of <c>IPSubnets</c> objects, containing all rows in <c>IPSubnets</c> that match the filter parameter(s).
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="parameters">Sql filter parameter collection</param>
		/// <param name="orderBy">Sql order by query parameter - specify additional columns and there order here.</param>
		/// <param name="start">Row number at which to start reading. The first row is 0.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>A <see cref="IPSubnets"/> collection.</returns>
		public override TList<IPSubnets> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{			
			SqlDatabase database = new SqlDatabase(this._connectionString);			
			// Paging and ordering are passed into the command builder here rather than applied by
			// Fill below.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.IPSubnets_Find_Dynamic", typeof(IPSubnetsColumn),parameters, orderBy, start , pageLength );
			
			if (parameters != null)
			{
				foreach ( SqlFilterParameter parameter in parameters )
				{
					// Each filter parameter is added under its own name and type. A null
					// collection runs the procedure with no filter parameters.
					database.AddInParameter(commandWrapper, parameter.Name, parameter.DbType, parameter.GetValue());
				}
			}
			
			IDataReader reader = null;
			TList<IPSubnets> entityList = new TList<IPSubnets>();
			
			try
			{
				// fire the 'RequestExecuting' event to provide an opportunity for custom logic before the data request
				OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", entityList));
				
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);					
				}
								
				// All returned rows are read, because the page was already chosen when the command
				// was built.
				IPSubnetsProviderBaseCore.Fill(reader, entityList, 0, Int32.MaxValue);
				// The count defaults to the rows actually returned, and a second result set
				// replaces it with the full total.
				count = entityList.Count;
				
				// special case for SqlDataProvider Find
				if (reader.NextResult() && reader.Read())
				{
					// get the row count of the result
					count = reader.GetInt32(0);
				}
				
				// fire the 'RequestExecuted' event to provide an opportunity for custom logic after the data request
				OnDataRequested(new CommandEventArgs(commandWrapper, "Find", entityList));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			
			return entityList;
		}
		
	#endregion Find Methods
	
	#region Get By Index Methods
					
		#region GetAll Methods

		/// <summary>
		/// Gets All rows from the IPSubnets table.
		///	<br>Table "IPSubnets" Primary Key:<c>PrimKey</c> - PK, Identity</br>
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows that match this query.</param>
		/// <returns>Returns a typed collection of SqlDataRecord objects.</returns>
		public override TList<IPSubnets> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{	
			SqlDatabase database = new SqlDatabase(this._connectionString);			
			
			// No filter parameters are added, so every row is returned and paging is done by Fill
			// on the client.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.IPSubnets_Get_List", _useStoredProcedure);			
			
			IDataReader reader = null;
			TList<IPSubnets> entityList = new TList<IPSubnets>();
	
			try
			{
				// fire the 'RequestExecuting' event to provide an opportunity for custom logic before the data request
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetAll", entityList));
				
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);					
				}

				IPSubnetsProviderBaseCore.Fill(reader, entityList, start, pageLength);

				// get row count
				count = -1;
				// With no second result set, the count stays -1.
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
					
				// fire the 'RequestExecuted' event to provide an opportunity for custom logic after the data request
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetAll", entityList));
			}
			finally
			{
				if (reader != null) reader.Close();
												
				commandWrapper = null;
			}
					
			return entityList;
		}
		
		#endregion
		
		#region GetPaged Methods

		/// <summary>
		/// Gets a page of data from all rows in the IPSubnets table where a property of the class matches the parameter value.
		///	<br>Table "IPSubnets" Primary Key:<c>PrimKey</c> - PK, Identity</br>
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">WHERE expression.</param> 
		/// <param name="orderBy">ORDER BY expression.</param> 
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows that match this query.</param>
		/// <returns>Returns a typed collection of SqlDataRecord objects.</returns>
		public override TList<IPSubnets> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{	
			SqlDatabase database = new SqlDatabase(this._connectionString);			
			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.IPSubnets_GetPaged", _useStoredProcedure);			
			// The where and order-by text go to the procedure unchanged and unparsed. Here start
			// is sent as a page index, not a row offset.
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);
		
			IDataReader reader = null;
			TList<IPSubnets> entityList = new TList<IPSubnets>();
	
			try
			{
				// fire the 'RequestExecuting' event to provide an opportunity for custom logic before the data request
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetPaged", entityList));
							
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);					
				}
				
				// The procedure has already returned one page, so every row it sends is kept.
				IPSubnetsProviderBaseCore.Fill(reader, entityList, 0, Int32.MaxValue);
				// This count is replaced by the total from a second result set when one is
				// present.
				count = entityList.Count;

				// advances to the next result
				if (reader.NextResult() && reader.Read())
				{
					// get the row count of the result
					count = reader.GetInt32(0);
				}
					
				// fire the 'RequestExecuted' event to provide an opportunity for custom logic after the data request
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetPaged", entityList));
			}
			catch
			{	
				throw;
			}
			finally
			{
				if (reader != null) reader.Close();
												
				commandWrapper = null;
			}
					
			return entityList;
		}
		#endregion
		
		#region GetByPrimKey
		/// <summary>
		/// Gets rows from the datasource based on the PRIMARY KEY PrimKey index.
		///	<br>Table "IPSubnets" Primary Key:<c>PrimKey</c> - PK, Identity</br>
		/// </summary>
		/// <remarks>
		///		Select records from the IPSubnets table through the "IPSubnets_GetByPrimKey" stored procedure.
		/// </remarks>
		/// <param name="primKey"></param>        
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows that match this query.</param>
		/// <returns>Returns an instance of the <see cref="IPSubnets"/> class.</returns>
		public override IPSubnets GetByPrimKey(TransactionManager transactionManager, System.Int32 primKey, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(this._connectionString);			
			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.IPSubnets_GetByPrimKey", _useStoredProcedure);
    		database.AddInParameter(commandWrapper, "@PrimKey", DbType.Int32, primKey);				

			IDataReader reader = null;
			TList<IPSubnets> entityList = new TList<IPSubnets>();
	
			try
			{
				// fire the 'RequestExecuting' event to provide an opportunity for custom logic before the data request
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByPrimKey", entityList));
											
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);					
				}

				// Paging still applies here, so start above 0 or a pageLength of 0 returns null
				// even when the row exists.
				IPSubnetsProviderBaseCore.Fill(reader, entityList, start, pageLength);
					
				// get row count
				count = -1;
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
				
				// fire the 'RequestExecuted' event to provide an opportunity for custom logic after the data request
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByPrimKey", entityList));
			}
			finally
			{
				if (reader != null) reader.Close();
									
				commandWrapper = null;
			}

			// Exactly one row gives the entity, and no rows give null.
			if ( entityList.Count == 1 )
			{
				return entityList[0];
			}
			else if ( entityList.Count == 0 )
			{
				return null;
			}
			
			// More than one row for the key is treated as a data error, not as a result.
			throw new DataException("Cannot find the unique instance of the class.");
		}

		#endregion

	#endregion
		
	#region BulkInsert
   	/// <summary>
	/// Inserts a collection of <see cref="IPSubnets"/> objects into the database.
	/// </summary>
	/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
	/// <param name="entities">Collection of <c>IPSubnets</c> entities to persist.</param>
	public override void BulkInsert(TransactionManager transactionManager, TList<IPSubnets> entities)
	{
	
		SqlBulkCopy bulkCopy = null;

		// A transaction manager that is not open is ignored, and the copy runs on its own
		// connection outside any transaction.
		if (transactionManager != null && transactionManager.IsOpen)
		{
			// Bulk copy gets the manager's own connection and transaction so the rows commit or
			// roll back with the other work in it.
			SqlConnection dbConn = transactionManager.TransactionObject.Connection as SqlConnection;
			SqlTransaction dbTrans = transactionManager.TransactionObject as SqlTransaction;
			// CheckConstraints makes the server enforce table constraints during the copy.
			bulkCopy = new SqlBulkCopy(dbConn, SqlBulkCopyOptions.CheckConstraints, dbTrans);
		}
		else
		{
			bulkCopy = new SqlBulkCopy(_connectionString, SqlBulkCopyOptions.CheckConstraints);
		}

		try
		{
		// The timeout is in seconds, so the copy may run for up to six minutes.
		bulkCopy.BulkCopyTimeout = 360; 
		bulkCopy.DestinationTableName = "IPSubnets";
	
		DataTable dataTable = new DataTable();

		// PrimKey is copied from the entity as well, and its value is sent to the server with each
		// row.
		dataTable.Columns.Add("PrimKey", typeof(System.Int32));
		// Any null in a non-null column throws when the row is added, before anything is written.
		dataTable.Columns["PrimKey"].AllowDBNull = false;
		dataTable.Columns.Add("AddressInt", typeof(System.Int64));
		dataTable.Columns["AddressInt"].AllowDBNull = false;
		dataTable.Columns.Add("Address", typeof(System.String));
		dataTable.Columns["Address"].AllowDBNull = false;
		dataTable.Columns.Add("Mask", typeof(System.String));
		dataTable.Columns["Mask"].AllowDBNull = false;
		dataTable.Columns.Add("Hopcount", typeof(System.Int32));
		dataTable.Columns["Hopcount"].AllowDBNull = false;
		
		// The mapping is by name, so the table's column order does not matter.
		bulkCopy.ColumnMappings.Add("PrimKey", "PrimKey");
		bulkCopy.ColumnMappings.Add("AddressInt", "AddressInt");
		bulkCopy.ColumnMappings.Add("Address", "Address");
		bulkCopy.ColumnMappings.Add("Mask", "Mask");
		bulkCopy.ColumnMappings.Add("Hopcount", "Hopcount");
		
		foreach (IPSubnets entity in entities)
		{
			// Only entities in the Added state are copied. Changed, unchanged and deleted entities
			// are left alone.
			if (entity.EntityState == EntityState.Added)
			{
				DataRow row = dataTable.NewRow();

				row["PrimKey"] = entity.PrimKey;
				row["AddressInt"] = entity.AddressInt;
				row["Address"] = entity.Address;
				row["Mask"] = entity.Mask;
				row["Hopcount"] = entity.Hopcount;
	
				dataTable.Rows.Add(row);
			}
		}

		// An empty table still opens the connection but writes no rows.
		bulkCopy.WriteToServer(dataTable);
		}
		finally
		{
			bulkCopy.Close();
		}
		
		// States are accepted only after the write returns, so a failed copy leaves every entity
		// marked Added for a retry.
		foreach (IPSubnets entity in entities)
		{
			if (entity.EntityState == EntityState.Added)
			{
				entity.AcceptChanges();
			}
		}
	}
	#endregion
		
	#region Insert inherited from IPSubnetsProviderBase class

		/// <summary>
		/// Inserts a new row in the IPSubnets table.
		///		/// </summary>
		/// <remarks>
		///		Insert an row into the IPSubnets table through the "IPSubnets_Insert" stored procedure.
		///	</remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">IPSubnets to insert. The primary key field will be updated after insertion.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Insert(TransactionManager transactionManager, IPSubnets entity)
		{		
			SqlDatabase database = new SqlDatabase(this._connectionString);			
					
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.IPSubnets_Insert", _useStoredProcedure);
			// PrimKey is an output parameter of 4 bytes, filled by the procedure with the new
			// identity value.
			database.AddOutParameter(commandWrapper, "@PrimKey", DbType.Int32, 4);
			database.AddInParameter(commandWrapper, "@AddressInt", DbType.Int64, entity.AddressInt);
			database.AddInParameter(commandWrapper, "@Address", DbType.AnsiString, entity.Address);
			database.AddInParameter(commandWrapper, "@Mask", DbType.AnsiString, entity.Mask);
			database.AddInParameter(commandWrapper, "@Hopcount", DbType.Int32, entity.Hopcount);
			
			int results = 0;
	
			// fire the 'RequestExecuting' event to provide an opportunity for custom logic before the data request
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Insert", entity));
			
			if (transactionManager != null)
			{
				// With a transaction manager the insert runs on its connection and transaction.
				// Otherwise it runs on its own connection.
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}

			// pull PrimKey out of parameters
			entity.PrimKey = (System.Int32)database.GetParameterValue(commandWrapper, "@PrimKey");
			
			// note changes in entity
			entity.AcceptChanges();
			
			// fire the 'RequestExecuted' event to provide an opportunity for custom logic after the data request
			OnDataRequested(new CommandEventArgs(commandWrapper, "Insert", entity));
						
			// Any non-zero row count, such as 2, gives true, and 0 gives false.
			return Convert.ToBoolean(results);
		}
		
		#endregion Insert inherited from IPSubnetsProviderBase class

	#region Update inherited from IPSubnetsProviderBase class

		/// <summary>
		/// Updates a row in the IPSubnets table.
		///		/// </summary>
		/// <remarks>
		///		Update a row in the IPSubnets table through the "IPSubnets_Update" stored procedure.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">IPSubnets to update.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Update(TransactionManager transactionManager, IPSubnets entity)
		{
			SqlDatabase database = new SqlDatabase(this._connectionString);			
				
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.IPSubnets_Update", _useStoredProcedure);			
			database.AddInParameter(commandWrapper, "@PrimKey", DbType.Int32, entity.PrimKey);
			database.AddInParameter(commandWrapper, "@AddressInt", DbType.Int64, entity.AddressInt);
			database.AddInParameter(commandWrapper, "@Address", DbType.AnsiString, entity.Address);
			database.AddInParameter(commandWrapper, "@Mask", DbType.AnsiString, entity.Mask);
			database.AddInParameter(commandWrapper, "@Hopcount", DbType.Int32, entity.Hopcount);
			
			int results = 0;
			
			// fire the 'RequestExecuting' event to provide an opportunity for custom logic before the data request
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Update", entity));
			
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			
			// The tracked copy is dropped after the update whether or not a row changed, so the
			// next read builds a fresh instance.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}

			// note changes in entity
			entity.AcceptChanges();			
			
			// fire the 'RequestExecuted' event to provide an opportunity for custom logic after the data request
			OnDataRequested(new CommandEventArgs(commandWrapper, "Update", entity));
						
			// Any non-zero row count gives true.
			return Convert.ToBoolean(results);
		}
		#endregion
	}
}
