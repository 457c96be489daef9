/*
 * Implements a concrete data-access provider for the NonCompliantPrinterSysObjectIDs table. It
 * runs stored-procedure or dynamic commands through a GenericDatabase built from a connection
 * string and a DbProviderFactory, and turns readers into TList entities through
 * NonCompliantPrinterSysObjectIDsProviderBaseCore.Fill. Each method builds a fresh GenericDatabase
 * and command. If the caller passes a TransactionManager, the work joins it. Otherwise reads run
 * on the database directly, while GetPaged, Insert and Update open, commit or roll back a
 * transaction of their own. Paging totals come from a second result set or a separate count
 * command, and entity tracking and AcceptChanges are updated after the writes.
 */
using System;
using System.Data;
using System.ComponentModel;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Data.GenericClient
{
	///<summary>
	/// This class is the 'Data Access Logic Component' for the application that is mapped to the 'NonCompliantPrinterSysObjectIDs' table.
	/// </summary>
	public class GenericNonCompliantPrinterSysObjectIDsProviderBase : NonCompliantPrinterSysObjectIDsProviderBase
	{
		#region Private Variables
		
		/// <summary>
		/// Read on every call to build a new GenericDatabase, TransactionManager or SqlBulkCopy, so
		/// a change takes effect on the next call.
		/// </summary>
		private string _connectionString = null;
		/// <summary>
		/// Passed to each GetCommandWrapper call except the dynamic Find, which builds its command
		/// from the filter parameters instead.
		/// </summary>
		private bool _useStoredProcedure = false;
		private string _providerInvariantName = null;
		/// <summary>
		/// Resolved from the invariant name; it stays null after the parameterless constructor
		/// until ProviderInvariantName is assigned.
		/// </summary>
		private System.Data.Common.DbProviderFactory _providerFactory = null;

		#endregion
		
		#region Ctors
		
		///<summary>
		///	Initializes a new instance of the <see cref="GenericNonCompliantPrinterSysObjectIDsProviderBase"/> class.
		///</summary>
		public GenericNonCompliantPrinterSysObjectIDsProviderBase()
		{
		}
		
		
		///<summary>
		///	Initializes a new instance of the <see cref="GenericNonCompliantPrinterSysObjectIDsProviderBase"/> class.
		///</summary>
		public GenericNonCompliantPrinterSysObjectIDsProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
		
			this._connectionString = connectionString;
			this._useStoredProcedure = useStoredProcedure;
			this._providerInvariantName = providerInvariantName;
			// GetFactory throws if the invariant name is not registered, so a bad name fails here
			// at construction rather than on first query.
			this._providerFactory = System.Data.Common.DbProviderFactories.GetFactory(_providerInvariantName);
			
		}		
		#endregion
		
		#region Properties
		
		
		/// <summary>
		/// Get/Sets the connection string for the Data Source
		/// </summary>
		/// <value>The connection string.</value>
		public string ConnectionString
		{
			get { return _connectionString; }
			set { _connectionString = value; }
		}
		
		/// <summary>
		/// Get/Sets whether to use Stored Procedures for data acccess or not.
		/// </summary>
		public bool UseStoredProcedure
		{
			get { return _useStoredProcedure; }
			set { _useStoredProcedure = value; }
		}
		
		/// <summary>
		/// Get/Sets the Provider to use for data access.
		/// </summary>
		public string ProviderInvariantName
		{
			get { return _providerInvariantName; }
			// Setting the name also re-resolves the factory, keeping _providerFactory in step with
			// _providerInvariantName.
			set { _providerInvariantName = value; _providerFactory = System.Data.Common.DbProviderFactories.GetFactory(value); }
		}		
		#endregion
		

		
		#region Delete Methods

		/// <summary>
		///	Deletes a row from the 'NonCompliantPrinterSysObjectIDs' table.
		/// </summary>
		/// <param name="transactionManager"><see cref="Obrefen.CWW.DiscoveryDb.Data.TransactionManager"/> object</param>
		/// <param name="primKey">Primary Key.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Delete(TransactionManager transactionManager, System.Int32 primKey)
		{
			// Create an instance of Database to access dataset.
			// Genric Data Source Section
			int results = 0;
			// A new GenericDatabase per call means no connection or command is kept on the
			// instance between calls.
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
				
			System.Data.Common.DbCommand dbCommand = DbCommandProvider.GetCommandWrapper(database, "dbo.NonCompliantPrinterSysObjectIDs_Delete", this.UseStoredProcedure, this.ProviderInvariantName);
			database.AddInParameter(dbCommand, "@PrimKey", DbType.Int32, primKey);			
			// Execute the query passing in the objUserEntity
			if (transactionManager != null)
			{
				// With a TransactionManager the delete runs inside the caller's transaction;
				// without one the database runs it on its own connection.
				results = Utility.ExecuteNonQuery(transactionManager, dbCommand);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, dbCommand);
			}
			
			// Remove the cached item
			if (DataRepository.Provider.EnableEntityTracking)
			{
				// The tracking key is built from the entity type and primKey and removed whenever
				// tracking is on, whether or not a row was actually deleted.
				Obrefen.CWW.DiscoveryDb.Entities.EntityManager.StopTracking(Obrefen.CWW.DiscoveryDb.Entities.EntityLocator.ConstructKeyFromPkItems(typeof(Obrefen.CWW.DiscoveryDb.Entities.NonCompliantPrinterSysObjectIDs), primKey));
			}
			// A zero affected-row count returns false; any other count, including a negative one,
			// converts to true, e.g. 1 gives true.
			if (results == 0)
			{
				return false;
			}
			else
			{
				return System.Convert.ToBoolean(results);
			}		
			
		}
		
		#endregion Delete Methods

        #region Find Methods
	
		/// <summary>
		///	Gets rows from the datasource based on the WHERE clause.
		/// </summary>
		/// <remarks>
		/// Operators must be capitalized (OR, AND)
		/// </remarks>
		/// <param name="transactionManager"><see cref="Obrefen.CWW.DiscoveryDb.Data.TransactionManager"/> object</param>
		/// <param name="whereClause">SQL WHERE clause, not including the WHERE keyword</param>
		/// <param name="start">Record number to start at</param>
		/// <param name="pageLength">Number of records to return</param>
		/// <returns>Returns a TList of NonCompliantPrinterSysObjectIDs</returns>		
		public override TList<NonCompliantPrinterSysObjectIDs> Find(TransactionManager transactionManager, System.String whereClause, int start, int pageLength, out int count)
		{		
			// -1 means the total is unknown; it stays -1 unless the procedure returns a second
			// result set.
			count = -1;
			// Any semicolon in the clause returns an empty list with count -1 and no command is
			// executed.
			if (whereClause.IndexOf(";") > -1)
			{
				return new TList<NonCompliantPrinterSysObjectIDs>(); // if someone tries to insert a semicolon then they are trying to do something fishy
			}
		
			// Create an instance of Database to access dataset.
			// Genric Data Source Section
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
			System.Data.Common.DbCommand dbCommand = DbCommandProvider.GetCommandWrapper(database, "dbo.NonCompliantPrinterSysObjectIDs_Find", this.UseStoredProcedure, this.ProviderInvariantName);

			//This part is a bit ugly. It checks the whereClause string to see if the logical operator is an "AND" or an "OR". If found then the parameter
			//@SearchUsingOR in the sproc is set to 0 - we are using the AND logical. Else it is set to 1 - the OR logical.
			bool bInsertOR = false;
			// Only the upper-case " OR " is detected, matching the capitalised-operator rule; a
			// clause mixing AND and OR is searched with OR, e.g. "a = 1 AND b = 2 OR c = 3".
			if (whereClause.IndexOf(" OR ") > 0)
			{
				bInsertOR = true;
			}

			// Both column parameters start as DBNull; only columns named in the clause receive a
			// value below.
			database.AddInParameter(dbCommand, "@SearchUsingOR", DbType.Boolean, bInsertOR);
			database.AddInParameter(dbCommand, "@PrimKey", DbType.Int32, System.DBNull.Value);
			database.AddInParameter(dbCommand, "@SysObjectID", DbType.String, System.DBNull.Value);
			
			//
			//This next section parses through the parameter whereClause and gets the values for each of the stored proceure parameters. It only handles equals values
            whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
            // AND and OR were both replaced by '|', then the whole text is lower-cased before
            // splitting, so parameter values also reach the procedure in lower case; e.g. "PrimKey
            // = 5 AND SysObjectID = 'Ab'" becomes the parts "primkey = 5" and "sysobjectid =
            // 'ab'".
            string[] whereClauseSplit = whereClause.ToLower().Split('|');

            foreach (string whereClausePart in whereClauseSplit)
            {

			    char[] equals = {'='};
            
			    // The trailing space or '=' is required, so only a part whose column name is
			    // exactly primkey matches here.
			    if(whereClausePart.Trim().StartsWith("primkey ") || whereClausePart.Trim().StartsWith("primkey="))
			    {
				    // The column name, a leading '=', surrounding spaces and single quotes are
				    // stripped, e.g. "primkey = '5'" becomes "5"; only equality comparisons are
				    // parsed.
				    database.SetParameterValue(dbCommand, "@PrimKey", whereClausePart.Replace("primkey", "").Trim().TrimStart(equals).Trim().Trim('\''));
			    }
			    else if(whereClausePart.Trim().StartsWith("sysobjectid ") || whereClausePart.Trim().StartsWith("sysobjectid="))
			    {
				    database.SetParameterValue(dbCommand, "@SysObjectID", whereClausePart.Replace("sysobjectid", "").Trim().TrimStart(equals).Trim().Trim('\''));
			    }
			    else {
				    // Any part naming another column throws; an empty clause splits into a single
				    // empty part and so throws as well.
				    throw new System.ArgumentException("Unable to use this part of the where clause in this version of Find: " + whereClausePart);
			    }
            }
			IDataReader reader = null;
            TList<NonCompliantPrinterSysObjectIDs> rows = new TList<NonCompliantPrinterSysObjectIDs>();


			// Execute the query passing in the objUserEntity
			try
			{
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, dbCommand);
				}
				else
				{
					reader = Utility.ExecuteReader(database, dbCommand);
				}
				// Fill receives the caller's start and pageLength; the command itself carries no
				// paging parameters.
				NonCompliantPrinterSysObjectIDsProviderBaseCore.Fill(reader, rows, start, pageLength);
				// A second result set, when present, carries the total row count in its first
				// column.
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
			}
			finally
			{
				 // The reader is closed on success and on failure; the command's connection
				 // handling is left to Utility.
				 if (reader != null) reader.Close();
			}

            return rows;
		}
		
		/// <summary>
		/// Find rows in the datasource based on the specified where clause parameters, and return the results in a <see cref="TList&lt;NonCompliantPrinterSysObjectIDs&gt;"/> object.
		/// </summary>
		/// <param name="transactionManager"> A <see cref="Obrefen.CWW.DiscoveryDb.Data.TransactionManager"/> object.</param>
		/// <param name="parameters"> A <see cref="SqlFilterParameter"/> object containing rows filter parameters to use, must include a required parameter value</param>
		/// <param name="orderBy"> Specify the order by to be applied to query</param>
		/// <param name="pageLength">Specifies the page length.</param>
		/// <param name="start">Specifies the start position.</param>
		/// <returns>An instance of <see cref="TList&lt;NonCompliantPrinterSysObjectIDs&gt;"/> class.</returns>
		public override TList<NonCompliantPrinterSysObjectIDs> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
			// The command is built from the column enum, the filter parameters, orderBy and paging
			// values, so UseStoredProcedure plays no part here.
			System.Data.Common.DbCommand dbCommand = DbCommandProvider.GetCommandWrapper(database, "dbo.NonCompliantPrinterSysObjectIDs_Find_Dynamic", typeof(NonCompliantPrinterSysObjectIDsColumn), parameters, orderBy, start, pageLength, this.ProviderInvariantName);

			if (parameters != null)
			{
				foreach (SqlFilterParameter param in parameters)
				{
					// Each filter is added with its own name, DbType and value; a null collection
					// adds nothing and runs the command unfiltered.
					database.AddInParameter(dbCommand, param.Name, param.DbType, param.Value);
				}
			}
			TList<NonCompliantPrinterSysObjectIDs> rows = new TList<NonCompliantPrinterSysObjectIDs>();
			IDataReader reader=null;
            
				
			// Execute the query passing in the objEntity
			try
			{
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, dbCommand);
				}
				else
				{
					reader = Utility.ExecuteReader(database, dbCommand);
				}
				// Every row returned is filled, because start and pageLength were already given to
				// the command builder.
				NonCompliantPrinterSysObjectIDsProviderBaseCore.Fill(reader, rows, 0, int.MaxValue);
				// Defaults the total to the rows read, e.g. 7 rows gives 7, unless a second result
				// set overrides it below.
				count = rows.Count;
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
			}
			finally
			{
				 if (reader != null) reader.Close();
			}
			return rows;
		}	
		#endregion
		
		#region Get By Foreign Key Functions
		
		#endregion

				
		#region Get By Index Functions

		#endregion
		
        #region Get Paged Methods
        
        /// <summary>
        ///	Gets all rows from the 'NonCompliantPrinterSysObjectIDs' table.
        /// </summary>
        /// <param name="transactionManager"><see cref="Obrefen.CWW.DiscoveryDb.Data.TransactionManager"/> object.</param>
        /// <returns>Returns a TList of NonCompliantPrinterSysObjectIDs.</returns>
		public override TList<NonCompliantPrinterSysObjectIDs> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
        {
			// Create an instance of Database to access dataset.
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
			// Reads the full list with no parameters; start and pageLength reach only Fill.
			System.Data.Common.DbCommand dbCommand = DbCommandProvider.GetCommandWrapper(database, "dbo.NonCompliantPrinterSysObjectIDs_Get_List", this.UseStoredProcedure, this.ProviderInvariantName);
			IDataReader reader = null;
            TList<NonCompliantPrinterSysObjectIDs> rows = new TList<NonCompliantPrinterSysObjectIDs>();
            
			try
			{
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, dbCommand);
				}
				else
				{
					reader = Utility.ExecuteReader(database, dbCommand);
				}
				NonCompliantPrinterSysObjectIDsProviderBaseCore.Fill(reader, rows, start, pageLength);
				// Without a second result set the total stays -1.
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
			}
			finally
			{
				 if (reader != null) reader.Close();
			}
            
            return rows;
        }
        #endregion

   		#region GetPaged
		/// <summary>
		/// Retrieves rows from the database using the supplied paging information.
		/// </summary>
		/// <param name="transactionManager"><see cref="Obrefen.CWW.DiscoveryDb.Data.TransactionManager"/> object</param>
		/// <param name="whereClause">WHERE clause to use in filtering results</param>
		/// <param name="orderBy">ORDER BY clause to use in sorting results</param>
		/// <param name="start">Record number to start at</param>
		/// <param name="pageLength">Number of records to return</param>
		/// <returns>A TList of NonCompliantPrinterSysObjectIDs</returns>
		public override TList<NonCompliantPrinterSysObjectIDs> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			// Create an instance of Database to access dataset.
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
			// The clause and ordering go both to the command builder and, below, as parameters of
			// the procedure.
			System.Data.Common.DbCommand dbCommand = DbCommandProvider.GetCommandWrapper(database, "dbo.NonCompliantPrinterSysObjectIDs_GetPaged", this.UseStoredProcedure, this.ProviderInvariantName, whereClause, orderBy);
			database.AddInParameter(dbCommand, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(dbCommand, "@OrderBy", DbType.String, orderBy);
			// start is passed as @PageIndex and pageLength as @PageSize, so the procedure does the
			// paging and Fill below keeps every row it returns.
			database.AddInParameter(dbCommand, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(dbCommand, "@PageSize", DbType.Int32, pageLength);
#pragma warning disable 0219
			IDataReader reader = null;
#pragma warning restore 0219
			bool hasCreatedTx = false;
			// Without a caller transaction a private one is opened, so the page query and the
			// count query run in the same transaction.
			if(transactionManager == null)
			{
				transactionManager = new TransactionManager(this._connectionString, this._providerInvariantName);
				transactionManager.BeginTransaction();
				hasCreatedTx = true;
			}
            TList<NonCompliantPrinterSysObjectIDs> rows = new TList<NonCompliantPrinterSysObjectIDs>();
            
			try
			{
				{	
			
					reader = Utility.ExecuteReader(transactionManager, dbCommand);
					// All returned rows are kept because the page was already cut by @PageIndex
					// and @PageSize.
					NonCompliantPrinterSysObjectIDsProviderBaseCore.Fill(reader, rows, 0, int.MaxValue);
				}
			}
			catch(Exception)
			{
				if (reader != null) reader.Close();
				// Only a transaction created here is rolled back; a caller's transaction is left
				// for the caller to end.
				if (hasCreatedTx && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}
			finally
			{
				if (reader != null) reader.Close();
			}
									

			// Execute the query passing in the objEntity
			System.Data.Common.DbCommand pagedReader = DbCommandProvider.GetCommandWrapper(database, "dbo.NonCompliantPrinterSysObjectIDs_GetPagedCount", this.UseStoredProcedure, this.ProviderInvariantName, whereClause, orderBy);
			// The count command uses the same WHERE and ORDER BY values so its total matches the
			// filter of the page.
			database.AddInParameter(pagedReader, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(pagedReader, "@OrderBy", DbType.String, orderBy);

			try
			{
			object objCount = Utility.ExecuteScalar(transactionManager, pagedReader);
			// The scalar result becomes the total count; count is only assigned after the page has
			// been read.
			count = Convert.ToInt32(objCount);

			// The private transaction is committed only after both the page and the count have
			// been read.
			if (hasCreatedTx) transactionManager.Commit();
			}
			catch (Exception)
			{
				// A failure in the count query rolls back only a transaction this method opened,
				// then rethrows.
				if (hasCreatedTx && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}
			return rows;
		}
		#endregion		
		
		#region GetByPrimKey
		
		/// <summary>
		/// Get data from the datasource by PrimKey index. 
		/// </summary>
		/// <param name="transactionManager"><see cref="Obrefen.CWW.DiscoveryDb.Data.TransactionManager"/> object.</param>
		/// <param name="primKey">Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the <see cref="NonCompliantPrinterSysObjectIDs"/> class.</returns>
		public override NonCompliantPrinterSysObjectIDs GetByPrimKey(TransactionManager transactionManager, System.Int32 primKey, int start, int pageLength, out int count)
		{
			// Create an instance of Database to access dataset.
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
				
			// Looks up a single row by its key; start and pageLength still reach Fill.
			System.Data.Common.DbCommand dbCommand = DbCommandProvider.GetCommandWrapper(database, "dbo.NonCompliantPrinterSysObjectIDs_GetByPrimKey", this.UseStoredProcedure, this.ProviderInvariantName);
			database.AddInParameter(dbCommand, "@PrimKey", DbType.Int32, primKey);
			IDataReader reader = null;
            TList<NonCompliantPrinterSysObjectIDs> rows = new TList<NonCompliantPrinterSysObjectIDs>();
			
			// Execute the query passing in the objUserEntity
			try
			{
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, dbCommand);
				}
				else
				{
					reader = Utility.ExecuteReader(database, dbCommand);
				}
				NonCompliantPrinterSysObjectIDsProviderBaseCore.Fill(reader, rows, start, pageLength);
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
			}
			finally
			{
				 if (reader != null) reader.Close();
			}

			// One row returns the entity, no rows returns null, and more than one row throws
			// DataException.
			if (rows.Count == 1)
			{
				return rows[0];		
			}
			else if (rows.Count == 0)		
			{
				return null;
			}
			else
			{
				throw new DataException("Cannot find the unique instance of the class.");
			}
		}
		#endregion
		
		#region BulkInsert
		
		/// <summary>
		/// BulkInsert method using System.Data.SqlClient.SqlBulkCopy
		/// </summary>
		/// <param name="transactionManager"><see cref="Obrefen.CWW.DiscoveryDb.Data.TransactionManager"/> object</param>
		/// <param name="entities">TList of NonCompliantPrinterSysObjectIDs</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<NonCompliantPrinterSysObjectIDs> entities)
		{
			// SqlBulkCopy is used whatever the provider invariant name, so this path needs a SQL
			// Server connection.
			System.Data.SqlClient.SqlBulkCopy bulkCopy = null;
			
			// Specify the options to use for the SqlBulkCopy instance.
			if (transactionManager != null && transactionManager.IsOpen)
			{
				// Get the current connection from the transaction, and the transaction itself
				System.Data.SqlClient.SqlConnection sqlConnection = transactionManager.TransactionObject.Connection as System.Data.SqlClient.SqlConnection;
				System.Data.SqlClient.SqlTransaction sqlTransaction = transactionManager.TransactionObject as System.Data.SqlClient.SqlTransaction;
				// With an open transaction the copy uses that transaction's connection and
				// transaction, so the inserted rows commit or roll back with it.
				bulkCopy = new System.Data.SqlClient.SqlBulkCopy(sqlConnection, System.Data.SqlClient.SqlBulkCopyOptions.CheckConstraints, sqlTransaction);
			}
			else
			{
				// Without an open transaction the copy opens its own connection from the stored
				// connection string.
				bulkCopy = new System.Data.SqlClient.SqlBulkCopy(_connectionString, System.Data.SqlClient.SqlBulkCopyOptions.CheckConstraints);
			}

			// The timeout is in seconds.
			bulkCopy.BulkCopyTimeout = 360;
			bulkCopy.DestinationTableName = "NonCompliantPrinterSysObjectIDs";
			DataTable dataTable = new System.Data.DataTable();
			
			// The in-memory table mirrors the two destination columns, and both are declared
			// non-nullable.
			dataTable.Columns.Add("PrimKey", typeof(System.Int32));
			dataTable.Columns["PrimKey"].AllowDBNull = false;			
			dataTable.Columns.Add("SysObjectID", typeof(System.String));
			dataTable.Columns["SysObjectID"].AllowDBNull = false;
			// Columns are mapped by name, so the DataTable names must match the table's column
			// names.
			bulkCopy.ColumnMappings.Add("PrimKey", "PrimKey");
			bulkCopy.ColumnMappings.Add("SysObjectID", "SysObjectID");
			
			foreach(NonCompliantPrinterSysObjectIDs entity in entities)
			{
				// Only entities in the Added state are copied; all other entities are skipped.
				if (entity.EntityState == EntityState.Added)
				{			
					DataRow dataRow = dataTable.NewRow();
					// PrimKey is taken from the entity here, unlike Insert, which reads the key
					// back from the database.
					dataRow["PrimKey"] = entity.PrimKey;
					dataRow["SysObjectID"] = entity.SysObjectID;
					dataTable.Rows.Add(dataRow);
				}
			}
			
			try
			{
				bulkCopy.WriteToServer(dataTable);
			}
			finally
			{
				// The copy is closed whether WriteToServer succeeds or throws.
				bulkCopy.Close();
			}
			// AcceptChanges runs only after a successful write; if the write throws, the entities
			// stay in the Added state.
			foreach(NonCompliantPrinterSysObjectIDs entity in entities)
			{
				if (entity.EntityState == EntityState.Added)
				{
					entity.AcceptChanges();
				}
			}
			
		}
		#endregion BulkInsert

		
		#region Custom Insert Methods

		/// <summary>
		/// Inserts an NonCompliantPrinterSysObjectIDs object into the database.
		/// </summary>
		/// <param name="entity"> An instance of <see cref="NonCompliantPrinterSysObjectIDsBase"/> class to insert.</param>
		/// <param name="transactionManager"><see cref="Obrefen.CWW.DiscoveryDb.Data.TransactionManager"/> object</param>
		/// <returns>Returns a bool representing the success of the save operation.</returns>
		public override bool Insert(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.NonCompliantPrinterSysObjectIDs entity)
		{
			// Create an instance of Database to access dataset.
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
			
			System.Data.Common.DbCommand dbCommand = DbCommandProvider.GetCommandWrapper(database, "dbo.NonCompliantPrinterSysObjectIDs_Insert", this.UseStoredProcedure, this.ProviderInvariantName);
			// Only SysObjectID is sent; the key is obtained after the insert.
			database.AddInParameter(dbCommand, "@SysObjectID", DbType.String, entity.SysObjectID);
			int results = 0;
			bool hasCreatedTx = false;
			// Without a caller transaction a private one is opened so the insert and the key
			// lookup run in the same transaction.
			if (transactionManager == null)
			{
				hasCreatedTx = true;
				transactionManager = new TransactionManager(this._connectionString, this._providerInvariantName);
				transactionManager.BeginTransaction();
			}
			System.Data.Common.DbDataReader reader = null;
			try
			{
			// Execute the query passing in the objUserEntity
			results = Utility.ExecuteNonQuery(transactionManager, dbCommand);
			
			// The key of the inserted row is read in the same transaction; if no row comes back,
			// entity.PrimKey is left unchanged.
			System.Data.Common.DbCommand dbIden = DbCommandProvider.GetCommandWrapper(database, "dbo.NonCompliantPrinterSysObjectIDsLast_Insert", this.UseStoredProcedure, this.ProviderInvariantName);
			reader = (System.Data.Common.DbDataReader)Utility.ExecuteReader(transactionManager, dbIden);
			if (reader.HasRows)
			{
				reader.Read();
				// The cast requires the PrimKey column to come back as an int.
				entity.PrimKey = (int)reader["PrimKey"];
			}
			reader.Close();
			
			// The private transaction is committed only after the key has been read.
			if (hasCreatedTx) transactionManager.Commit();
			}
			catch (Exception)
			{
				if (reader != null) reader.Close();
				// On failure the reader is closed and only a transaction opened here is rolled
				// back before rethrowing.
				if (hasCreatedTx && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}
		
			// The entity is marked unchanged only after the insert, and any commit, succeeded.
			entity.AcceptChanges();
			// Any non-zero affected-row count returns true.
			return System.Convert.ToBoolean(results);
		}
		


		#endregion
		
		#region Custom Save Methods

		
		#endregion
		
      	#region Update Methods
		
		/// <summary>
		/// Update an existing row in the datasource.
		/// </summary>
		/// <param name="entity"> An instance of <see cref="NonCompliantPrinterSysObjectIDsBase"/> class to update.</param>
		/// <param name="transactionManager"><see cref="Obrefen.CWW.DiscoveryDb.Data.TransactionManager"/> object</param>
		/// <returns>Returns a bool representing the success of the save operation.</returns>
		public override bool Update(TransactionManager transactionManager, NonCompliantPrinterSysObjectIDs entity)
		{
			// Create an instance of Database to access dataset.
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
				
			System.Data.Common.DbCommand dbCommand = DbCommandProvider.GetCommandWrapper(database, "dbo.NonCompliantPrinterSysObjectIDs_Update", this.UseStoredProcedure, this.ProviderInvariantName);
			// The key selects the row and SysObjectID is the new value.
			database.AddInParameter(dbCommand, "@PrimKey", DbType.Int32, entity.PrimKey);
			database.AddInParameter(dbCommand, "@SysObjectID", DbType.String, entity.SysObjectID);
			int results = 0;
			bool hasCreatedTx = false;
			// Without a caller transaction a private one wraps the update and the following read.
			if (transactionManager == null)
			{
				hasCreatedTx = true;
				transactionManager = new TransactionManager(this._connectionString, this._providerInvariantName);
				transactionManager.BeginTransaction();
			}
			System.Data.Common.DbDataReader reader = null;
			try
			{
			// Execute the query passing in the objUserEntity
			results = Utility.ExecuteNonQuery(transactionManager, dbCommand);
			
			// Remove any item in the cache			
			if (DataRepository.Provider.EnableEntityTracking)
			{
				// The entity's tracking key is removed after the update has executed, when
				// tracking is enabled.
				Obrefen.CWW.DiscoveryDb.Entities.EntityManager.StopTracking(entity.EntityTrackingKey);
			}
			System.Data.Common.DbCommand dbNew = DbCommandProvider.GetCommandWrapper(database, "NonCompliantPrinterSysObjectIDs_GetByPrimKey", this.UseStoredProcedure, this.ProviderInvariantName);
			database.AddInParameter(dbNew, "@PrimKey", DbType.Int32, entity.PrimKey);
			reader = (System.Data.Common.DbDataReader)Utility.ExecuteReader(transactionManager, dbNew);
			if (reader.HasRows)
			{
				reader.Read();
			}
			reader.Close();
			
			// The private transaction is committed only after both commands have completed.
			if (hasCreatedTx) transactionManager.Commit();
			}
			catch (Exception)
			{
				if (reader != null) reader.Close();
				// Only a transaction opened here is rolled back; the exception is rethrown to the
				// caller.
				if (hasCreatedTx && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}

			// The entity is marked unchanged only after a successful update; the result is true
			// for any non-zero affected-row count.
			entity.AcceptChanges();
			return System.Convert.ToBoolean(results);
		}
		#endregion Update Methods
	}
}
