#region Using Directives
using Obrefen.CWW.DiscoveryDb.Entities.Validation;

using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Entities;
#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.GenericClient
{
	///<summary>
	/// This class is the Generic Client Provider implementation of the <see cref="Obrefen.CWW.DiscoveryDb.Data.Bases.PrtMarkerColorantTableProviderBase"/> class.
	///</summary>
	public class GenericPrtMarkerColorantTableProviderBase : PrtMarkerColorantTableProviderBase
	{
		#region Private members
		/// <summary>
		/// Each method builds a new GenericDatabase from these fields, so changing ConnectionString
		/// affects later calls only.
		/// </summary>
		private string _connectionString;
		private bool _useStoredProcedure;
		private string _providerInvariantName;
		private System.Data.Common.DbProviderFactory _providerFactory;
		#endregion
		
		#region Constructors
		
		/// <summary>
		///Initializes a new instance of the GenericPrtMarkerColorantTableProviderBase class.
		///</summary>
		public GenericPrtMarkerColorantTableProviderBase() { }
		
		/// <summary>
		///Initializes a new instance of the GenericPrtMarkerColorantTableProviderBase class.
		///</summary>
		/// <param name="connectionString">The connection string.</param>
		/// <param name="useStoredProcedure">Should use stored procedures.</param>
		/// <param name="providerInvariantName">The provider invariant name.</param>
		public GenericPrtMarkerColorantTableProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
			// The provider factory is resolved here from the invariant name, so an unknown name
			// fails here rather than on first use. Setting ProviderInvariantName later resolves
			// it again.
			_providerFactory = DbProviderFactories.GetFactory(_providerInvariantName);
		}
		#endregion
		
		#region Properties
		/// <summary>
		/// Gets or sets the connection string.
		/// </summary>
		/// <value>The connection string.</value>
		public string ConnectionString
		{
			get { return _connectionString; }
			set {_connectionString = value;}
		}
		
		/// <summary>
		/// Gets or sets a value indicating whether to use a stored procedure or DBCommand.
		/// </summary>
		/// <value><c>true</c> if using stored procedure; otherwise, <c>false</c>.</value>
		public bool UseStoredProcedure
		{
			get { return _useStoredProcedure; }
			set {_useStoredProcedure = value;}
		}
		
		/// <summary>
		/// Gets or sets the provider invariant name which represents the type of provider to be loaded. 
		/// </summary>
		/// <value>The name of the provider invariant.</value>
		public string ProviderInvariantName
		{
			get { return _providerInvariantName; }
			set { _providerInvariantName = value; _providerFactory = DbProviderFactories.GetFactory(value); }
		}
		#endregion 
		
		#region Delete Methods
		
		///<summary>
		/// 	Deletes a row from the DataSource.
		///</summary>
		/// <remarks>
		/// Deletes based on a primary key(s).
		/// </remarks>
		/// <param name="transactionManager">A <see cref="Obrefen.CWW.DiscoveryDb.Data.TransactionManager"/> object.</param>
		/// <param name="primKey">Primary Key.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Delete(TransactionManager transactionManager, System.Int32 primKey)
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);
	
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.PrtMarkerColorantTable_Delete", _useStoredProcedure, _providerInvariantName);

			database.AddInParameter(commandWrapper, "@PrimKey", System.Data.DbType.Int32, primKey);

			int results = 0;
			
			// execute command
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			//remove from entity cache
			if (DataRepository.Provider.EnableEntityTracking) 
			{
				// The entity is dropped from the tracking cache even when no row was deleted, so a
				// stale cached copy never survives a delete attempt.
				EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(PrtMarkerColorantTable), primKey));
			}
			
			// Zero affected rows means the key was not found; any other count, even one from
			// several rows, reports success.
			if ( results == 0 )
			{ return false; }
			
			return Convert.ToBoolean(results);
		}
		
		#endregion
		
		#region Helper Methods

		#region Find Methods
		
		///<summary>
		///	Returns a PrtMarkerColorantTable_TList class collection of PrtMarkerColorantTable entities from the DataSource depending on the search criteria using the where parameter.
		///</summary>
		/// <remarks>
		/// Fill a PrtMarkerColorantTable_TList.
		/// The connection is closed after this function call if you do not specify a transaction manager object.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="Obrefen.CWW.DiscoveryDb.Data.TransactionManager"/> object.</param>
		/// <param name="whereClause">Contains the database tablename or alias followed by a period and then the database column name.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Provides the total number of rows available without paging to help in creating pager.</param>
		/// <returns>Returns a typed collection of PrtMarkerColorantTable_TList class</returns>
		public override TList<PrtMarkerColorantTable> Find(TransactionManager transactionManager, string whereClause, System.Int32 start, System.Int32 pageLength, out System.Int32 count)
		{
			count = -1;

			// A where clause containing a semicolon yields an empty list with count left at -1; no
			// command is built or executed.
			if (whereClause.IndexOf(";") > -1)
				return new TList<PrtMarkerColorantTable>();

			Database database = new GenericDatabase(_connectionString, _providerFactory);

			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.PrtMarkerColorantTable_Find", _useStoredProcedure, _providerInvariantName);

			bool searchUsingOR = false;
		
			// Any " OR " after the first character switches the whole search to OR semantics, so
			// mixed AND/OR clauses are not supported. IndexOf here is case-sensitive.
			if (whereClause.IndexOf(" OR ") > 0)
			{
				searchUsingOR = true;
			}
			
			database.AddInParameter(commandWrapper, "@SearchUsingOR", System.Data.DbType.Boolean, searchUsingOR);
			database.AddInParameter(commandWrapper, "@PrimKey", System.Data.DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@DiscoveryDataFK", System.Data.DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@PrtMarkerColorantIndex", System.Data.DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@PrtMarkerColorantValue", System.Data.DbType.String, System.DBNull.Value);
			
			// replace the field names with column values
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			// Separators are replaced before lowering, so only upper-case "AND"/"OR" split
			// clauses; a lower-case "and" stays inside one clause and reaches the column tests
			// below as part of it.
			string[] prms = whereClause.ToLower().Split('|');
			
			foreach (string clause in prms)
			{
				// The trailing space or "=" in each test keeps a column name from matching a
				// longer name that shares its prefix.
				if(clause.Trim().StartsWith("primkey ") || clause.Trim().StartsWith("primkey="))
				{
					// Replace removes every occurrence of the column name, including inside the
					// value, then surrounding quotes are stripped; for example "primkey = '42'"
					// becomes "42".
					database.SetParameterValue(commandWrapper, "@PrimKey", clause.Replace("primkey", "").Trim().TrimStart('=').Trim().Trim('\'') ); 
				}
				
				else if(clause.Trim().StartsWith("discoverydatafk ") || clause.Trim().StartsWith("discoverydatafk="))
				{
					database.SetParameterValue(commandWrapper, "@DiscoveryDataFK", clause.Replace("discoverydatafk", "").Trim().TrimStart('=').Trim().Trim('\'') ); 
				}
				
				else if(clause.Trim().StartsWith("prtmarkercolorantindex ") || clause.Trim().StartsWith("prtmarkercolorantindex="))
				{
					database.SetParameterValue(commandWrapper, "@PrtMarkerColorantIndex", clause.Replace("prtmarkercolorantindex", "").Trim().TrimStart('=').Trim().Trim('\'') ); 
				}
				
				else if(clause.Trim().StartsWith("prtmarkercolorantvalue ") || clause.Trim().StartsWith("prtmarkercolorantvalue="))
				{
					database.SetParameterValue(commandWrapper, "@PrtMarkerColorantValue", clause.Replace("prtmarkercolorantvalue", "").Trim().TrimStart('=').Trim().Trim('\'') ); 
				}
				
				else
				{
						// Any clause that does not start with a known column name aborts the whole
						// search instead of being ignored.
						throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + clause);
				 }
			}
		
			// get reader
			IDataReader reader = null;

			TList<PrtMarkerColorantTable> rows = new TList<PrtMarkerColorantTable>();
			
			try
			{
				// execute command
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}

				// Paging is applied client-side by Fill while reading, so start and pageLength
				// skip and cap rows from the full result set.
				PrtMarkerColorantTableProviderBaseCore.Fill(reader, rows, start, pageLength);

				//get the actual count
				if (reader.NextResult())
				{
					if(reader.Read())
						count = reader.GetInt32(0);
				}
			}
			finally
			{
				if (reader != null)
					reader.Close();
			}
			
			return rows;
		}
		
		///<summary>
		///	Returns a PrtMarkerColorantTable_TList class collection of PrtMarkerColorantTable entities from the DataSource depending on the search criteria using the parameters.
		///</summary>
		/// <remarks>
		/// Fill a PrtMarkerColorantTable_TList.
		/// The connection is closed after this function call if you do not specify a transaction manager object.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="Obrefen.CWW.DiscoveryDb.Data.TransactionManager"/> object.</param>
		/// <param name="parameters">A SQL-parameterized filter to add to the where clause.</param>
		/// <param name="orderBy">An expression define the sort order and direction of rows to return.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Provides the total number of rows available without paging to help in creating pager.</param>
		/// <returns>Returns a typed collection of PrtMarkerColorantTable_TList class</returns>
		public override TList<PrtMarkerColorantTable> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);
		
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.PrtMarkerColorantTable_Find_Dynamic", typeof(PrtMarkerColorantTableColumn), parameters, orderBy, start , pageLength, _providerInvariantName);
			
			if(parameters != null)
			{
				foreach(SqlFilterParameter p in parameters)
				{
					database.AddInParameter(commandWrapper, p.Name, p.DbType, p.Value);
				}
			}
		
			// get reader
			IDataReader reader = null;

			TList<PrtMarkerColorantTable> rows = new TList<PrtMarkerColorantTable>();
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
				
				// Paging is already built into the dynamic command, so every returned row is kept
				// here.
				PrtMarkerColorantTableProviderBaseCore.Fill(reader, rows, 0, int.MaxValue);
				// Falls back to the number of rows read when no second result set supplies a
				// total.
				count = rows.Count;

				if (reader.NextResult())
				{
					if(reader.Read())
						count = reader.GetInt32(0);
				}
			}
			finally
			{
				if (reader != null)
					reader.Close();
			}
		
			return rows;
		}
		#endregion

		#region Get By Index Methods
		
		#region GetAll
		
		///<summary>
		///	Returns all rows from the PrtMarkerColorantTable table.
		///</summary>
		/// <remarks>
		/// Use this function with caution regarding performance.
		/// The connection is closed after this function call if you do not specify a transaction manager object.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="Obrefen.CWW.DiscoveryDb.Data.TransactionManager"/> object.</param>
		/// <param name="start">Start returning records from this row number (0 based).</param>
		/// <param name="pageLength">Page length of the resultset.</param>
		/// <param name="count">Returns the total number of records.</param>
		/// <returns>Returns a typed collection of PrtMarkerColorantTable class.</returns>
		public override TList<PrtMarkerColorantTable> GetAll(TransactionManager transactionManager, System.Int32 start, System.Int32 pageLength, out System.Int32 count)
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.PrtMarkerColorantTable_Get_List", _useStoredProcedure, _providerInvariantName);
			
			IDataReader reader = null;
			
			TList<PrtMarkerColorantTable> rows = new TList<PrtMarkerColorantTable>();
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

				PrtMarkerColorantTableProviderBaseCore.Fill(reader, rows, start, pageLength);
				count =  -1;
				if (reader.NextResult())
				{
					if(reader.Read())
						count = reader.GetInt32(0);
				}	
			}
			finally
			{
				if (reader != null)
					reader.Close();
			}
			return rows;
		}
		
		#endregion
		
		#region GetPaged

		/// <summary>
		/// Gets a page of PrtMarkerColorantTable rows from the database. This method also returns the total count of rows in the database.
		/// </summary>
		/// <param name="transactionManager">A <see cref="Obrefen.CWW.DiscoveryDb.Data.TransactionManager"/> object.</param>
		/// <param name="whereClause">Filters the rows that are to be retrieved from the database.</param>
		/// <param name="orderBy">Determines how the rows will be sorted after retrieved from the database.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">(Output Parameter) returns the total number of rows in the database without paging, given the specified <c>whereClause</c>.</param>
		/// <returns>A <see cref="Obrefen.CWW.DiscoveryDb.Entities"/> object containing the rows obtained from the database.</returns>
		public override TList<PrtMarkerColorantTable> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.PrtMarkerColorantTable_GetPaged", _useStoredProcedure, _providerInvariantName, whereClause, orderBy);
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);

			IDataReader reader = null;
			bool localTransaction = false;
			
			// Without a caller transaction, a local one is opened so that the page query and the
			// count query run on the same connection and see the same data.
			if(transactionManager == null)
			{
				transactionManager = new TransactionManager(_connectionString, _providerInvariantName);
				transactionManager.BeginTransaction();
				localTransaction = true;
			}

            TList<PrtMarkerColorantTable> rows = new TList<PrtMarkerColorantTable>();
			try
			{
				reader = Utility.ExecuteReader(transactionManager, commandWrapper);

				// The stored procedure receives PageIndex and PageSize and pages server-side, so
				// all returned rows are kept.
				PrtMarkerColorantTableProviderBaseCore.Fill(reader, rows, 0, int.MaxValue);
			}
			catch (Exception)
			{
				// If the page query fails, a local transaction is rolled back here.
				if (reader != null)
					reader.Close();
				if (localTransaction && transactionManager.IsOpen)
					transactionManager.Rollback();
				throw;
			}
			finally
			{
				if (reader != null)
					reader.Close();
			}

			// A second command counts matches for the same where clause; the order-by is passed
			// along but does not change the count.
			commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.PrtMarkerColorantTable_GetPagedCount", _useStoredProcedure, _providerInvariantName, whereClause, orderBy);
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			object temp;
			try
			{
				temp = Utility.ExecuteScalar(transactionManager, commandWrapper);
			}
			catch (Exception)
			{
				if (localTransaction && transactionManager.IsOpen)
					transactionManager.Rollback();
				throw;
			}
			// Convert.ToInt32 turns a null scalar into 0.
			count = Convert.ToInt32(temp);
			// Only a locally created transaction is committed; a caller's transaction is left for
			// the caller to finish.
			if (localTransaction)
			{
				transactionManager.Commit();
			}
			return rows;
		}

		#endregion
		
		#region GetByDiscoveryDataFK
		
		/// <summary>
		/// 	Gets rows from the datasource based on the DiscoveryDataFK index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="Obrefen.CWW.DiscoveryDb.Data.TransactionManager"/> object.</param>
		/// <param name="discoveryDataFK">Discovery data foreign key</param>
		/// <param name="start">Start returning records from this row number (0 based).</param>
		/// <param name="pageLength">Page length of the resultset.</param>
		/// <param name="count">Returns the total number of records.</param>
		/// <returns>Returns a typed collection of PrtMarkerColorantTable class.</returns>
		/// <remarks>
		/// The connection is closed after this function call if you do not specify a transaction manager object.
		/// </remarks>
		public override TList<PrtMarkerColorantTable> GetByDiscoveryDataFK(TransactionManager transactionManager, System.Int32 discoveryDataFK, int start, int pageLength, out int count)
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);
		
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.PrtMarkerColorantTable_GetByDiscoveryDataFK", _useStoredProcedure, _providerInvariantName);

			database.AddInParameter(commandWrapper, "@DiscoveryDataFK", System.Data.DbType.Int32, discoveryDataFK);
			
			IDataReader reader = null;
			
			TList<PrtMarkerColorantTable> rows = new TList<PrtMarkerColorantTable>();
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

				PrtMarkerColorantTableProviderBaseCore.Fill(reader, rows, start, pageLength);
				count =  -1;
				if (reader.NextResult())
				{
					if(reader.Read())
						count = reader.GetInt32(0);
				}	
			}
			finally
			{
				if (reader != null)
					reader.Close();
			}
		
			return rows;
		}

		
		#endregion

		#region GetByPrimKey
		
		/// <summary>
		/// 	Gets rows from the datasource based on the PrimKey index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="Obrefen.CWW.DiscoveryDb.Data.TransactionManager"/> object.</param>
		/// <param name="primKey">Primary key.</param>
		/// <param name="start">Start returning records from this row number (0 based).</param>
		/// <param name="pageLength">Page length of the resultset.</param>
		/// <param name="count">Returns the total number of records.</param>
		/// <returns>Returns an instance of the PrtMarkerColorantTable class.</returns>
		/// <remarks>
		/// The connection is closed after this function call if you do not specify a transaction manager object.
		/// </remarks>
		public override PrtMarkerColorantTable GetByPrimKey(TransactionManager transactionManager, System.Int32 primKey, int start, int pageLength, out int count)
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);
		
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.PrtMarkerColorantTable_GetByPrimKey", _useStoredProcedure, _providerInvariantName);

			database.AddInParameter(commandWrapper, "@PrimKey", System.Data.DbType.Int32, primKey);
			
			IDataReader reader = null;
			
			TList<PrtMarkerColorantTable> rows = new TList<PrtMarkerColorantTable>();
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

				PrtMarkerColorantTableProviderBaseCore.Fill(reader, rows, start, pageLength);
				count =  -1;
				if (reader.NextResult())
				{
					if(reader.Read())
						count = reader.GetInt32(0);
				}	
			}
			finally
			{
				if (reader != null)
					reader.Close();
			}
		
			// The primary key should identify at most one row; more than one means the data
			// violates that rule and raises an exception.
			if (rows.Count == 1)
				return rows[0];
			
			if (rows.Count == 0)
				return null;
		
			throw new DataException("Cannot find the unique instance of the class.");
		}


		#endregion
		#endregion

		#region DeepLoad Methods
		#endregion
		#endregion

		#region BulkInsert

		/// <summary>
		/// Insert data from a datatable.
		/// </summary>
		/// <param name="transactionManager">A <see cref="Obrefen.CWW.DiscoveryDb.Data.TransactionManager"/> object.</param>
		/// <param name="entities">A typed list containing records to insert.</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<PrtMarkerColorantTable> entities)
		{
			SqlBulkCopy bc;
			
			// Bulk copy joins the caller's transaction only when one is open; it then assumes the
			// underlying connection and transaction are SqlClient objects, so this path works only
			// with SQL Server.
			if (transactionManager != null && transactionManager.IsOpen)
			{
				SqlConnection connection = transactionManager.TransactionObject.Connection as SqlConnection;
				SqlTransaction transaction = transactionManager.TransactionObject as SqlTransaction;
				// CheckConstraints makes the server enforce check constraints during the copy,
				// which bulk copy skips by default.
				bc = new SqlBulkCopy(connection, SqlBulkCopyOptions.CheckConstraints, transaction);
			}
			else
			{
				bc = new SqlBulkCopy(_connectionString, SqlBulkCopyOptions.CheckConstraints);
			}
			
			// Timeout in seconds (six minutes) for the whole copy operation.
			bc.BulkCopyTimeout = 360;
			bc.DestinationTableName = "PrtMarkerColorantTable";			
			
			System.Data.DataTable table = new System.Data.DataTable();
			
			// PrimKey is copied from the entity as is; without KeepIdentity an identity column on
			// the target would assign its own values instead.
			table.Columns.Add("PrimKey", typeof (int)).AllowDBNull = false;
			table.Columns.Add("DiscoveryDataFK", typeof (int)).AllowDBNull = false;
			table.Columns.Add("PrtMarkerColorantIndex", typeof (int)).AllowDBNull = false;
			table.Columns.Add("PrtMarkerColorantValue", typeof (string)).AllowDBNull = false;

			

			// Add Column Mappings
			bc.ColumnMappings.Add("PrimKey", "PrimKey");
			bc.ColumnMappings.Add("DiscoveryDataFK", "DiscoveryDataFK");
			bc.ColumnMappings.Add("PrtMarkerColorantIndex", "PrtMarkerColorantIndex");
			bc.ColumnMappings.Add("PrtMarkerColorantValue", "PrtMarkerColorantValue");

			
			
			foreach( PrtMarkerColorantTable e in entities )
			{
				// Only entities in the Added state are written; unchanged, modified or deleted
				// entities in the list are skipped.
				if (e.EntityState == EntityState.Added)
				{
					System.Data.DataRow row = table.NewRow();
					
					row["PrimKey"] = e.PrimKey;
					row["DiscoveryDataFK"] = e.DiscoveryDataFK;
					row["PrtMarkerColorantIndex"] = e.PrtMarkerColorantIndex;
					row["PrtMarkerColorantValue"] = e.PrtMarkerColorantValue;

					
					
					
					
					
					table.Rows.Add(row);
				}
			}

			// write the data in the "dataTable"
			try
			{
				bc.WriteToServer(table);
			}
			finally
			{
				bc.Close();
			}
			
			// Mark the written entities as unchanged
			foreach ( PrtMarkerColorantTable e in entities )
			{
				// Entities are marked unchanged only after WriteToServer returns, so a failed copy
				// leaves them in the Added state and they can be retried.
				if (e.EntityState == EntityState.Added)
				{
			 		e.AcceptChanges();
				}
			}

		}	
		 #endregion

		#region Insert Methods
		
		/// <summary>
		///  Inserts a PrtMarkerColorantTable record. 
		/// </summary>
		/// <remarks>
		/// <para> Insert auto generated by business logic templates.</para>
		/// </remarks>
		/// <param name="transactionManager">A <see cref="Obrefen.CWW.DiscoveryDb.Data.TransactionManager"/> object.</param>
		/// <param name="entity">PrtMarkerColorantTable Entity - This entity has the values for all column except Primary Keys marked as auto increment</param>
		/// <returns>Success or failure</returns>
		public override bool Insert(TransactionManager transactionManager,PrtMarkerColorantTable entity)
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);

			DbCommand insertCommand =  DbCommandProvider.GetCommandWrapper(database, "dbo.PrtMarkerColorantTable_Insert", _useStoredProcedure, _providerInvariantName);

			database.AddInParameter(insertCommand, "@DiscoveryDataFK", System.Data.DbType.Int32, entity.DiscoveryDataFK);
			database.AddInParameter(insertCommand, "@PrtMarkerColorantIndex", System.Data.DbType.Int32, entity.PrtMarkerColorantIndex);
			database.AddInParameter(insertCommand, "@PrtMarkerColorantValue", System.Data.DbType.String, entity.PrtMarkerColorantValue);
			
			int results = 0;

			bool localTransaction = false;
			
			// A local transaction wraps the insert and the following key lookup so that both use
			// the same connection and the lookup returns this insert's key.
			if(transactionManager == null)
			{
				localTransaction = true;
				
				transactionManager = new TransactionManager(_connectionString, _providerInvariantName);
				transactionManager.BeginTransaction();
			}
			DbDataReader reader = null;
			try
			{
			results = Utility.ExecuteNonQuery(transactionManager, insertCommand);

			// The generated key is read with a separate command inside the same transaction rather
			// than through an output parameter.
			DbCommand getLastInsertedIdcommand =  DbCommandProvider.GetCommandWrapper(database, "dbo.PrtMarkerColorantTableLast_Insert", _useStoredProcedure, _providerInvariantName);
			reader = (DbDataReader) Utility.ExecuteReader(transactionManager, getLastInsertedIdcommand);
          
			// If the lookup returns no row, PrimKey keeps whatever value the entity had before the
			// insert.
			if (reader.HasRows)
			{			
				reader.Read();
				
				entity.PrimKey = (System.Int32) reader["PrimKey"];
			}
			reader.Close();
		
			if (localTransaction)
			{
				transactionManager.Commit();
			}
			}
			catch (Exception)
			{
				if (reader != null)
					reader.Close();
				if (localTransaction && transactionManager.IsOpen)
					transactionManager.Rollback();
				throw;
			}
			// The entity is marked unchanged even when no row was affected; the return value is
			// the only sign of that.
			entity.AcceptChanges();
			// Any non-zero affected-row count converts to true.
			return Convert.ToBoolean(results);
		}
		
		#endregion

		#region Update Methods
			
		/// <summary>
		/// Updates the PrtMarkerColorantTable table.
		/// </summary>
		/// <param name="transactionManager">A <see cref="Obrefen.CWW.DiscoveryDb.Data.TransactionManager"/> object.</param>
		/// <param name="entity">Entity</param>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Update(TransactionManager transactionManager, PrtMarkerColorantTable entity)
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);

			DbCommand updateCommand = DbCommandProvider.GetCommandWrapper(database, "dbo.PrtMarkerColorantTable_Update", _useStoredProcedure, _providerInvariantName);

			database.AddInParameter(updateCommand, "@PrimKey", System.Data.DbType.Int32, entity.PrimKey);
			database.AddInParameter(updateCommand, "@DiscoveryDataFK", System.Data.DbType.Int32, entity.DiscoveryDataFK);
			database.AddInParameter(updateCommand, "@PrtMarkerColorantIndex", System.Data.DbType.Int32, entity.PrtMarkerColorantIndex);
			database.AddInParameter(updateCommand, "@PrtMarkerColorantValue", System.Data.DbType.String, entity.PrtMarkerColorantValue);
			
			int results = 0;
			bool localTransaction = false;
			
			if(transactionManager == null)
			{
				localTransaction = true;
				
				transactionManager = new TransactionManager(_connectionString, _providerInvariantName);
				transactionManager.BeginTransaction();
			}
			DbDataReader reader = null;
			try
			{
			results = Utility.ExecuteNonQuery(transactionManager, updateCommand);

			// The updated entity leaves the tracking cache so that later reads do not return the
			// pre-update copy.
			if (DataRepository.Provider.EnableEntityTracking) {
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}
		
			#region GetByPrimKey Command
			// The row is re-read inside the same transaction, but its values are not copied back
			// into the entity.
			DbCommand getCommand = DbCommandProvider.GetCommandWrapper(database, "PrtMarkerColorantTable_GetByPrimKey", _useStoredProcedure, _providerInvariantName);
			database.AddInParameter(getCommand, "@PrimKey", System.Data.DbType.Int32, entity.PrimKey);

			reader = (DbDataReader)Utility.ExecuteReader(transactionManager, getCommand);
			if (reader.HasRows)
			{
				reader.Read();
		
			}
			reader.Close();
			#endregion
			
			// Only a transaction created here is committed; when the caller supplies one, commit
			// and rollback are left to the caller.
			if (localTransaction)
			{
				transactionManager.Commit();
			}
			}
			catch (Exception)
			{
				if (reader != null)
					reader.Close();
				if (localTransaction && transactionManager.IsOpen)
					transactionManager.Rollback();
				throw;
			}
			
			entity.AcceptChanges();
			
			return Convert.ToBoolean(results);

		}
		#endregion
		
	}//End class
}//End namespace
