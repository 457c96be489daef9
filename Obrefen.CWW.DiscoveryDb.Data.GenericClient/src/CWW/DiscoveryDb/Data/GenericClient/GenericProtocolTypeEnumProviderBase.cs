/*
 * Reads and writes ProtocolTypeEnum rows through Enterprise Library's GenericDatabase, which each
 * call builds fresh from the stored connection string and the provider factory. Every operation
 * asks DbCommandProvider for a command by procedure name, adds its parameters, and runs it on the
 * caller's TransactionManager when one is given, or straight on the database when not. Readers are
 * turned into a TList by the inherited Fill and closed in finally blocks. Read methods take an
 * optional second result set as the total count. Insert, Update and GetPaged open, commit or roll
 * back their own transaction when the caller passes none.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;

namespace Obrefen.CWW.DiscoveryDb.Data.GenericClient
{
	///<summary>
	/// This class is the base class for any <see cref="ProtocolTypeEnumProviderBase"/> implementation that uses Enterprise Library Data Access Application Block.
	///</summary>
	public class GenericProtocolTypeEnumProviderBase : ProtocolTypeEnumProviderBase
	{
		#region Declarations
		
		/// <summary>
		/// Used by GenericDatabase, by any locally created TransactionManager, and by BulkInsert
		/// when it opens its own SqlBulkCopy connection.
		/// </summary>
		private string _connectionString;
		private bool _useStoredProcedure;
		private string _providerInvariantName;
		/// <summary>
		/// Kept in step with _providerInvariantName by the three-argument constructor and the
		/// ProviderInvariantName setter; the parameterless constructor leaves it null until that
		/// setter runs.
		/// </summary>
		private DbProviderFactory _providerFactory;
				
		#endregion
		
		#region Constructors
		
		///<summary>
		/// Initializes a new instance of the <see cref="GenericProtocolTypeEnumProviderBase"/> class.
		///</summary>
		public GenericProtocolTypeEnumProviderBase()
		{
		}
		
		/// <summary>
		/// Initializes a new instance of the <c>GenericProtocolTypeEnumProviderBase</c> class.
		/// </summary>
		public GenericProtocolTypeEnumProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
			// DbProviderFactories.GetFactory throws when the invariant name is not registered, so
			// a bad name fails here rather than at the first query.
			_providerFactory = DbProviderFactories.GetFactory(_providerInvariantName);
		}
		
		#endregion
		
		#region Properties Methods
		
		/// <summary>
		/// Gets or sets the ConnectionString.
		/// </summary>
		/// <value>The ConnectionString.</value>
		public string ConnectionString
		{
			get {return _connectionString;}
			set {_connectionString = value;}
		}

		/// <summary>
		///  Gets or sets the useStoredProcedure
		/// </summary>
		/// <value>The useStoredProcedure</value>
		public bool UseStoredProcedure
		{
			get { return _useStoredProcedure; }
			set { _useStoredProcedure = value; }
		}

		public string ProviderInvariantName
		{
			get { return _providerInvariantName; }
			// Setting the name also re-resolves the factory, so later GenericDatabase instances
			// use the new provider; the ConnectionString setter has no such coupling.
			set { _providerInvariantName = value; _providerFactory = DbProviderFactories.GetFactory(value); }
		}

		#endregion
		
		#region Delete Methods
	
		public override bool Delete(TransactionManager transactionManager, int protocolTypeEnumID)
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			// The key is the only parameter, so at most the row with this ProtocolTypeEnumID is
			// targeted.
			System.Data.Common.DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database,"dbo.ProtocolTypeEnum_Delete", _useStoredProcedure, _providerInvariantName);
			
			database.AddInParameter(commandWrapper, "@ProtocolTypeEnumID", DbType.Int32, protocolTypeEnumID);
						
			int results = 0;
			if(transactionManager != null)
			{
				results = Obrefen.CWW.DiscoveryDb.Data.Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Obrefen.CWW.DiscoveryDb.Data.Utility.ExecuteNonQuery(database, commandWrapper);
			}
			// Tracking stops whether or not a row was deleted, so any cached entity with this key
			// is dropped either way.
			if (DataRepository.Provider.EnableEntityTracking) EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(ProtocolTypeEnum), protocolTypeEnumID));
			
			// results is the affected-row count: 1 gives true and 0 gives false; any other nonzero
			// value, such as -1, also gives true through Convert.ToBoolean.
			if (results == 0)
			{
			return false;
			}
			return Convert.ToBoolean(results);
		}

		#endregion Delete Methods
		
		#region Find Methods
		
		/// <summary>
		/// Gets rows from the datasource based on the WHERE clause.
		/// </summary>
		/// <param name="whereClause">The WHERE clause of the SQL statement to execute.</param>
		/// <param name="count">Number of total records that is available for the given <c>whereClause</c>.</param>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.ProtocolTypeEnum objects.</returns>
		public override Obrefen.CWW.DiscoveryDb.Entities.TList<ProtocolTypeEnum> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			// count stays -1 on the early return and whenever the reader has no second result set.
			count = -1;
			// check to avoid SQL injection
			if (whereClause.IndexOf(";") > -1)
				return new TList<ProtocolTypeEnum>();
			
			Database database = new GenericDatabase(_connectionString, _providerFactory);
				        	
			System.Data.Common.DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database,"dbo.ProtocolTypeEnum_Find", _useStoredProcedure, _providerInvariantName);
			// The test is case-sensitive and makes the procedure combine all conditions with OR; a
			// clause that mixes AND and OR is run entirely in OR mode.
			bool searchUsingOR = false;
            if (whereClause.IndexOf(" OR ") > 0)
            {
                searchUsingOR = true;
            }
			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, searchUsingOR);
			// Both filters start as DBNull, so a column the clause does not mention adds no
			// restriction.
			database.AddInParameter(commandWrapper, "@ProtocolTypeEnumID", DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@Name", DbType.AnsiString, System.DBNull.Value);
			
			// replacing with pipe now so can be split using '|'
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			
			// Lower-casing happens before values are extracted, so the values are lower-cased too,
			// e.g. Name = 'TCP' is sent as "tcp".
			string[] conditions = whereClause.ToLower().Split('|');
			char[] separator= {'='};
			char[] charsToTrim = {'\''};
			
            foreach(String condition in conditions)
            {
				if(condition.Trim().StartsWith("protocoltypeenumid ") ||  condition.Trim().StartsWith("protocoltypeenumid="))
				{
					// Trace for "ProtocolTypeEnumID = 5": lowered to "protocoltypeenumid = 5",
					// Replace leaves " = 5", Trim gives "= 5", TrimStart('=') gives " 5", then
					// Trim and quote-trim give "5".
					database.SetParameterValue(commandWrapper, "@ProtocolTypeEnumID", condition.Replace("protocoltypeenumid", "").Trim().TrimStart(separator).Trim().Trim(charsToTrim));
				}
				else if(condition.Trim().StartsWith("name ") ||  condition.Trim().StartsWith("name="))
				{
					// Trace for "Name='Tcp'": lowered to "name='tcp'", Replace leaves "='tcp'",
					// TrimStart('=') gives "'tcp'", and trimming quotes gives "tcp".
					database.SetParameterValue(commandWrapper, "@Name", condition.Replace("name", "").Trim().TrimStart(separator).Trim().Trim(charsToTrim));
				}
				else
				{
					// Any condition on another column throws before the database is called, so
					// partial filters are never run.
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + condition);
				}
            }
			TList<ProtocolTypeEnum> entityList = new TList<ProtocolTypeEnum>();
			IDataReader reader = null;
			try
			{
				if (transactionManager != null)
				{
					reader = Obrefen.CWW.DiscoveryDb.Data.Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Obrefen.CWW.DiscoveryDb.Data.Utility.ExecuteReader(database, commandWrapper);
				}
					
				// The start and pageLength window is handed to Fill; the procedure itself receives
				// no paging parameters.
				Fill(reader, entityList, start, pageLength);
				// A second result set, when present, carries the total match count in its first
				// column.
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
			}
			finally
			{
				if (reader != null) reader.Close();
			} 
			return entityList;
		}
		
		/// <summary>
		/// Gets rows from the datasource based on the WHERE clause.
		/// </summary>
		/// <param name="parameters"><see cref="SqlFilterParameterCollection"/> The collection of parameters.</param>
		/// <param name="orderBy">Order by clause.</param>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.ProtocolTypeEnum objects.</returns>
		public override Obrefen.CWW.DiscoveryDb.Entities.TList<ProtocolTypeEnum> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			string spName = "dbo.ProtocolTypeEnum_Find_Dynamic";
			Database database = new GenericDatabase(_connectionString, _providerFactory);
				
			// This overload builds the command from the column enum, filters, sort and paging, so
			// paging happens in the command and not in Fill.
			System.Data.Common.DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, spName, typeof(ProtocolTypeEnumColumn), parameters, orderBy, start, pageLength, _providerInvariantName);
			if (parameters != null)
			{
				foreach (SqlFilterParameter filterParam in parameters)
				{
					// Each filter's value is bound under the filter's own name, matching the names
					// the command was built from.
					database.AddInParameter(commandWrapper, filterParam.Name, filterParam.DbType, filterParam.Value);
				}
			}
			TList<ProtocolTypeEnum> entityList = new TList<ProtocolTypeEnum>();
			IDataReader reader = null;
			try
			{
				if (transactionManager != null)
				{
					reader = Obrefen.CWW.DiscoveryDb.Data.Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				// Reads every returned row, because the command already applied start and
				// pageLength.
				Fill(reader, entityList, 0, int.MaxValue);
				// Defaults to the number of rows read and is replaced by the second result set's
				// value when one exists.
				count = entityList.Count;
				if (reader.NextResult() && reader.Read())
					count = reader.GetInt32(0);
			}
			finally
			{
				 if (reader != null) reader.Close();
			} 
			
			return entityList;
		}
					

		///<summary>
		/// Gets All rows from the datasource.
		///</summary>
		///<remarks>
		///The <see cref="M:GetAll()"/> method enables you to retrieve all records from a database table. 
		///In many cases you will intend to work with small, reference tables,
		/// such as a State table, where the number of records is always limited. As a best practice, you should
		/// avoid using this this method in your production applications in the case of dealing with tables where
		/// the number of records is incrementing on a daily basis. 
		///</remarks>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.ProtocolTypeEnum objects.</returns>
		public override Obrefen.CWW.DiscoveryDb.Entities.TList<ProtocolTypeEnum> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			// Create instance of the database class.
			Database database = new GenericDatabase(_connectionString, _providerFactory);
						
			// Create command wrapper
			System.Data.Common.DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.ProtocolTypeEnum_Get_List", _useStoredProcedure, _providerInvariantName);
			
			// reader
			IDataReader reader = null;
			
			// An empty list is returned when the procedure yields no rows.
			TList<ProtocolTypeEnum> entityList = new TList<ProtocolTypeEnum>();
			
			try
			{
				// we execute a query here to avoid the overhead of the .NET framework's reflection mechanism
				if (transactionManager != null)
				{
					reader = Obrefen.CWW.DiscoveryDb.Data.Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Obrefen.CWW.DiscoveryDb.Data.Utility.ExecuteReader(database, commandWrapper);
				}
					
				// Unlike the dynamic Find, paging here is applied through Fill's start and
				// pageLength.
				Fill(reader, entityList, start, pageLength);
				// -1 means the procedure returned no count result set.
				count = -1;
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
			}
			finally
			{
				if (reader != null) reader.Close();
			}
			
			// return the collection.
			return entityList;
		} 
		
		#region GetPaged
		
		/// <summary>
		/// Gets the rows of the table that match the input where criteria as pages.
		/// </summary>
		/// <param name="whereClause">The WHERE clause of the SQL statement to execute.</param>
		/// <param name="orderBy">Sort expression</param>
		/// <param name="start">Row index to start from.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of total records that is available for the given <c>whereClause</c>.</param>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.ProtocolTypeEnum objects.</returns>
		public override Obrefen.CWW.DiscoveryDb.Entities.TList<ProtocolTypeEnum> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{			
			// Create instance of the database class.
			Database database = new GenericDatabase(_connectionString, _providerFactory);
						
			// Create command wrapper
			System.Data.Common.DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.ProtocolTypeEnum_GetPaged", _useStoredProcedure, _providerInvariantName, whereClause, orderBy);
			
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			// start is passed as @PageIndex; the procedure does the paging, so Fill below takes
			// all rows.
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);
			
			// reader
			IDataReader reader = null;
			// A local transaction keeps the page query and the count query on the same connection
			// and transaction.
			bool localTransaction = false;
			if (transactionManager == null)
			{
				transactionManager = new TransactionManager(_connectionString, _providerInvariantName);
				transactionManager.BeginTransaction();
				localTransaction = true;
			}
			
			TList<ProtocolTypeEnum> entityList = new TList<ProtocolTypeEnum>();
			
			try
			{
				// we execute a query here to avoid the overhead of the .NET framework's reflection mechanism
				reader = Obrefen.CWW.DiscoveryDb.Data.Utility.ExecuteReader(transactionManager, commandWrapper);
				
				// Reads all rows, since the procedure has already cut the page.
				Fill(reader, entityList, 0, int.MaxValue);
			}
			catch(Exception)
			{
				if (reader != null) reader.Close();
				// Only a transaction created here is rolled back; a caller's transaction is left
				// for the caller to handle.
				if (localTransaction && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}
			finally
			{
				if (reader != null) reader.Close();
			}
			
			// Second round trip for the total count, using the same where and order values as the
			// page query.
			System.Data.Common.DbCommand sc = DbCommandProvider.GetCommandWrapper(database, "dbo.ProtocolTypeEnum_GetPagedCount", _useStoredProcedure, _providerInvariantName, whereClause, orderBy);
			database.AddInParameter(sc, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(sc, "@OrderBy", DbType.String, orderBy);
			try
			{
			object tmpCount = Utility.ExecuteScalar(transactionManager, sc);
			// Convert.ToInt32 turns a null scalar into 0.
			count = Convert.ToInt32(tmpCount);
			
			if (localTransaction)
			{
				// Commit happens only after both queries succeed, so a failing count query also
				// rolls back the local transaction.
				transactionManager.Commit();
			}
			}
			catch (Exception)
			{
				if (localTransaction && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}
						
			// return the collection.
			return entityList;
		}
		
		#endregion

		#endregion
		
		#region Get By Foreign Key Methods
		
		#region GetByProtocolTypeEnumID
		
		/// <summary>
		/// Gets rows from the datasource based on the ProtocolTypeEnumID key.
		/// </summary>
		/// <param name="protocolTypeEnumID">protocol type enum id</param>
		/// <returns>Returns an instance of Obrefen.CWW.DiscoveryDb.Entities.ProtocolTypeEnum.</returns>
		public override Obrefen.CWW.DiscoveryDb.Entities.ProtocolTypeEnum GetByProtocolTypeEnumID(TransactionManager transactionManager, int protocolTypeEnumID, int start, int pageLength, out int count)
		{
			// Create instance of the database class.
			Database database = new GenericDatabase(_connectionString, _providerFactory);
						
			// Create command wrapper
			System.Data.Common.DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.ProtocolTypeEnum_GetByProtocolTypeEnumID", _useStoredProcedure, _providerInvariantName);
			
			// The key alone selects the row; paging values only reach Fill.
			database.AddInParameter(commandWrapper, "@ProtocolTypeEnumID", DbType.Int32, protocolTypeEnumID);
						
			// reader
			IDataReader reader = null;

			TList<ProtocolTypeEnum> entityList = new TList<ProtocolTypeEnum>();
			
			try
			{
				// we execute a query here to avoid the overhead of the .NET framework's reflection mechanism
				if (transactionManager != null)
				{
					reader = Obrefen.CWW.DiscoveryDb.Data.Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Obrefen.CWW.DiscoveryDb.Data.Utility.ExecuteReader(database, commandWrapper);
				}
					
				Fill(reader, entityList, start, pageLength);
				// -1 means no count result set was returned.
				count = -1;
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
			}
			finally
			{
				if (reader != null) reader.Close();
			} 
			// More than one row for a key throws DataException instead of picking one.
			if (entityList.Count > 1)
			{
				throw new DataException("Cannot find the unique instance of the class.");
			}
			if (entityList.Count == 1)
			{
				return entityList[0];
			}
			// Zero rows returns null rather than throwing.
			return null;
		}
		
		#endregion
		
		#endregion
		
		#region Custom Methods
		
		#region BulkInsert
		public override void BulkInsert(TransactionManager transactionManager, TList<ProtocolTypeEnum> entities)
		{
			SqlBulkCopy bulkcopy = null;
			SqlTransaction transaction = null;
			// With an open transaction, the bulk copy joins its connection and transaction, so the
			// rows commit or roll back with the caller's work.
			if (transactionManager != null && transactionManager.IsOpen) 
			{
				SqlConnection conn = transactionManager.TransactionObject.Connection as SqlConnection;
				transaction = transactionManager.TransactionObject as SqlTransaction;
				bulkcopy = new SqlBulkCopy(conn, SqlBulkCopyOptions.CheckConstraints, transaction);
			}
			else 
			{
				// Without one, SqlBulkCopy opens its own connection from the connection string and
				// writes outside any caller transaction.
				bulkcopy = new SqlBulkCopy(_connectionString, SqlBulkCopyOptions.CheckConstraints);
			}
			// Timeout is in seconds, i.e. six minutes for the whole copy.
			bulkcopy.BulkCopyTimeout = 360;
			bulkcopy.DestinationTableName = "ProtocolTypeEnum";
			DataTable source_table = new DataTable();
			// Both columns disallow nulls, so an entity with a null Name throws while its row is
			// being built, before anything is sent.
			source_table.Columns.Add("ProtocolTypeEnumID", typeof(System.Int32)).AllowDBNull = false;
			source_table.Columns.Add("Name", typeof(System.String)).AllowDBNull = false;
			// Columns are mapped by name, so the DataTable and destination column names must match
			// exactly.
			bulkcopy.ColumnMappings.Add("ProtocolTypeEnumID", "ProtocolTypeEnumID");
			bulkcopy.ColumnMappings.Add("Name", "Name");
			foreach (ProtocolTypeEnum entity in entities)
			{
				// Only Added entities are copied; entities in any other state are skipped.
				if (entity.EntityState == EntityState.Added)
				{
					DataRow row = source_table.NewRow();
					row["ProtocolTypeEnumID"] = entity.ProtocolTypeEnumID;
					row["Name"] = entity.Name;
					source_table.Rows.Add(row);
				}
			}
			try
			{
				bulkcopy.WriteToServer(source_table);
			}
			finally
			{
				// The bulk copy is closed even when WriteToServer throws.
				bulkcopy.Close();
			}
			// AcceptChanges runs only after a successful write; if WriteToServer throws, the
			// entities stay Added and can be retried.
			foreach (ProtocolTypeEnum entity in entities)
			{
				if (entity.EntityState == EntityState.Added)
				{
					entity.AcceptChanges();
				}
			}
		}

		#endregion
		
		#region DeepSave Methods
		
		#endregion

		#endregion
		
		#region Insert Methods

		///<summary>
		///Inserts a Obrefen.CWW.DiscoveryDb.Entities.ProtocolTypeEnum object into the database using a stored procedure,
		///and updates the Entity object with automatically generated primary keys as well as set default values in the entity object where defined in the database.
		///</summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">Obrefen.CWW.DiscoveryDb.Entities.ProtocolTypeEnum object.</param>
		/// <remarks>
		///After Inserting into the datasource, the Obrefen.CWW.DiscoveryDb.Entities.EntityBase object
		///will be updated with any DEFAULT values that were setup at the data source.
		///</remarks>
		public override bool Insert(TransactionManager transactionManager, ProtocolTypeEnum entity)
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			System.Data.Common.DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database,"dbo.ProtocolTypeEnum_Insert", _useStoredProcedure, _providerInvariantName);
						
			// Only Name is sent; ProtocolTypeEnumID is produced by the database and read back
			// below.
			database.AddInParameter(commandWrapper, "@Name", DbType.AnsiString, entity.Name);
			
				
			int results = 0;
			
			bool localTransaction = false;
			// A local transaction keeps the insert and the read-back of the new key on one
			// connection.
			if (transactionManager == null)
			{
				localTransaction = true;
				transactionManager = new TransactionManager(_connectionString, _providerInvariantName);
				transactionManager.BeginTransaction();
			}
			DbDataReader rdr = null;
			try
			{
			
			results = Obrefen.CWW.DiscoveryDb.Data.Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			
			//get the Inserted ProtocolTypeEnumID
			System.Data.Common.DbCommand cmd = DbCommandProvider.GetCommandWrapper(database,"dbo.ProtocolTypeEnumLast_Insert", _useStoredProcedure, _providerInvariantName);
			
			// Runs inside the same transaction as the insert, so it sees the uncommitted new row.
			rdr = (DbDataReader) Obrefen.CWW.DiscoveryDb.Data.Utility.ExecuteReader(transactionManager, cmd);
			

			// When the procedure returns no rows, entity.ProtocolTypeEnumID keeps its previous
			// value.
			if(rdr.HasRows==true)
			{
				rdr.Read();
				entity.ProtocolTypeEnumID = (int)rdr["ProtocolTypeEnumID"];
			}
			rdr.Close();
			
			// Only a transaction created here is committed; a caller's transaction stays open.
			if (localTransaction)
			{
				transactionManager.Commit();
			}
			}
			catch (Exception)
			{
				if (rdr != null) rdr.Close();
				// Rolls back only a locally created transaction that is still open, then rethrows
				// the original exception.
				if (localTransaction && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}
			
			// Reached only when no exception was thrown, so a failed insert leaves the entity's
			// state unchanged.
			entity.AcceptChanges();
            
			// results is the affected-row count; 1 gives true, 0 gives false, and -1 also gives
			// true.
			return System.Convert.ToBoolean(results);		
		}
		#endregion
		
		#region Update Methods
   
		///<summary>
		///Updates a Obrefen.CWW.DiscoveryDb.Entities.ProtocolTypeEnum object in the database using a stored procedure.
		///</summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">Obrefen.CWW.DiscoveryDb.Entities.ProtocolTypeEnum object.</param>
		public override bool Update(TransactionManager transactionManager, ProtocolTypeEnum entity)
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			System.Data.Common.DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.ProtocolTypeEnum_Update", _useStoredProcedure, _providerInvariantName);
			
			// The key identifies the row to update and Name supplies the new value.
			database.AddInParameter(commandWrapper, "@ProtocolTypeEnumID", DbType.Int32, entity.ProtocolTypeEnumID);
			database.AddInParameter(commandWrapper, "@Name", DbType.AnsiString, entity.Name);
						
			int results = 0;
			
			// Without a caller transaction, the update and the follow-up read run in a transaction
			// owned by this method.
			bool localTransaction = false;
			if (transactionManager == null)
			{
				localTransaction = true;
				transactionManager = new TransactionManager(_connectionString, _providerInvariantName);
				transactionManager.BeginTransaction();
			}
			DbDataReader rdr = null;
			try
			{
			
			results = Obrefen.CWW.DiscoveryDb.Data.Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			// Tracking stops after the update so that a cached copy under this key is not reused
			// afterwards.
			if (DataRepository.Provider.EnableEntityTracking) EntityManager.StopTracking(entity.EntityTrackingKey);
			
			System.Data.Common.DbCommand cmd = DbCommandProvider.GetCommandWrapper(database, "ProtocolTypeEnum_GetByProtocolTypeEnumID", _useStoredProcedure, _providerInvariantName);
			
			database.AddInParameter(cmd, "@ProtocolTypeEnumID", DbType.Int32, entity.ProtocolTypeEnumID);
			
			// Runs inside the same transaction as the update, so it reads the row as changed.
			rdr = (DbDataReader) Obrefen.CWW.DiscoveryDb.Data.Utility.ExecuteReader(transactionManager, cmd);
			
			if(rdr.HasRows==true)
			{
				rdr.Read();
			}
			rdr.Close();
			if (localTransaction)
			{
				// Commit happens only after the update and the read both succeed.
				transactionManager.Commit();
			}
			}
			catch (Exception)
			{
				if (rdr != null) rdr.Close();
				// Rolls back only a locally created transaction, then rethrows.
				if (localTransaction && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}
			
			// AcceptChanges runs only after the update path has finished without an exception.
			entity.AcceptChanges();
			// Converts the affected-row count the same way Insert does: 0 gives false, and any
			// nonzero value gives true.
			return System.Convert.ToBoolean(results);
		}	
		#endregion
	} // end class
} // end namespace
