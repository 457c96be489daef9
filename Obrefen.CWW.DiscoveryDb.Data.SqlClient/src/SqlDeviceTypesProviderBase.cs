using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;


#region Custom Namespaces

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;


using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Entities;
#endregion


namespace Obrefen.CWW.DiscoveryDb.Data.SqlClient
{
	///<summary>
	/// This class is the Sql implementation for the DeviceTypesProviderBase class
	///</summary>		
	public class SqlDeviceTypesProviderBase : DeviceTypesProviderBase
	{
		private string _connectionString;
		private bool _useStoredProcedure;
		private string _providerInvariantName;

		#region Custom Constructors

		///<summary>
		/// Creates a new instance.
		///</summary>
		public SqlDeviceTypesProviderBase()
		{
		}

		///<summary>
		/// Constructor
		///</summary>
		///<param name="connectionString">The connectionString parameter.</param>
		///<param name="useStoredProcedure">If true use stored procedures, if false use SQL text.</param>
		///<param name="providerInvariantName">The providerInvariantName parameter.</param>
		public SqlDeviceTypesProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
		}
		#endregion
	
		#region Public Properties

		///<summary>
		/// Gets or sets the ConnectionString.
		///</summary>
		public string ConnectionString
		{
			set
			{ _connectionString = value; }
			get
			{ return this._connectionString; }
			
		}
		
		/// <summary>
		/// Gets or sets the stored procedure usage directive.
		/// </summary>
		public bool UseStoredProcedure
		{
			set
			{ _useStoredProcedure = value; }
			
			get
			{ return this._useStoredProcedure; }
		}
		
		/// <summary>
		/// Gets or sets the ProviderInvariantName property. For example: "System.Data.SqlClient".
		/// </summary>
		public string ProviderInvariantName
		{
			get { return _providerInvariantName; }
			set { _providerInvariantName = value; }
		}
		#endregion
		#region Get by Methods on unique indexes
		


		#endregion
		
		#region DeepSave Methods

		#endregion
		
		#region IEntityProvider Methods
		
		///<summary>
		/// Deletes a row from the DeviceTypes table.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="dt_DevType">Key field of the DeviceTypes table.</param>
		///<exception cref="DbException"> An exception whose inner type is one of the exceptions defined within the System.Data namespace</exception>
		///<exception cref="DbConcurrencyException"> A concurrency violation occurs when an attempt to update or delete a row in the underlying table has been changed.</exception>
		///<exception cref="ArgumentNullException">One of the input parameters is null.</exception>
		///<exception cref="ArgumentException">One of the input parameters contains an unacceptable value.</exception>
		///<returns>Returns true if operation is successful.</returns>
		public override bool Delete(TransactionManager transactionManager, System.Int32 dt_DevType)
		{
			Database database = new SqlDatabase(_connectionString);
	
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.DeviceTypes_Delete", _useStoredProcedure);
	
			database.AddInParameter(commandWrapper, "@Dt_DevType", System.Data.DbType.Int32, dt_DevType);
			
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
			
			// Tracking of the deleted key stops only when entity tracking is on, and even when no
			// row was deleted.
			if (DataRepository.Provider.EnableEntityTracking)
			{	
				EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(DeviceTypes), dt_DevType));
			}
			
					
			OnDataRequested(new CommandEventArgs(commandWrapper, "Delete"));
			// No rows affected gives false; any other count converts to true.
			if ( results == 0 )
			{
				return false;
			}
			commandWrapper = null;
			return (System.Convert.ToBoolean(results));
		}
		
		///<summary>
		/// Returns rows meeting the whereClause condition from the DeviceTypes table.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="whereClause">
		///SqlFilter specifying the condition on the rows returned.
		///This version of Find only compares fields using the Equals ("==") operator.
		/// Example usage where searchText is a string :  dt_DevType = 'searchText', Multiple conditions are separated by "AND","OR".
		///</param>
		///<param name="start">Row number at which to start reading.</param>
		///<param name="pageLength">Number of rows to return.</param>
		///<param name="count">[out] On return, count is the total number of records available.</param>
		///<returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.DeviceTypes objects.</returns>
		public override TList<DeviceTypes> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			// The out value stays -1 unless the procedure returns a second result set holding the
			// total.
			count = -1;
			
			// A semicolon anywhere in the filter returns an empty list with count left at -1, so a
			// caller cannot tell a rejected filter from a search with no matches.
			if(whereClause.IndexOf(";") > -1)
			{
				return new TList<DeviceTypes>();
			}
			
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.DeviceTypes_Find", _useStoredProcedure);
			
			bool searchUsingOR = false;
			// The OR flag is set for the whole search, not per term; a clause mixing AND and OR is
			// sent as all OR. The test is "> 0", so a clause that begins with " OR " does not set
			// it.
			if (whereClause.IndexOf(" OR ") > 0)
			{
				searchUsingOR = true;
			}
						
			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, searchUsingOR);
			database.AddInParameter(commandWrapper, "@Dt_DevType", DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@Dt_DevTypeStr", DbType.AnsiString, System.DBNull.Value);
			// Both joiners become "|" before splitting, so "dt_DevType = 5 AND dt_DevTypeStr =
			// 'x'" yields the terms "dt_devtype = 5" and "dt_devtypestr = 'x'".
			whereClause = whereClause.Replace(" AND ", "|")
										.Replace(" OR ", "|");
			// Lower-casing happens before the split, so the value sent for dt_DevTypeStr is always
			// lower case, whatever the caller wrote.
			string[] parameters = whereClause.ToLower().Split('|');
			
			char[] equalTrim = {'='};
			char[] singleQuoteTrim = {'\''};
			foreach (string s in parameters)
			{
				// The trailing space or "=" in the prefix test keeps "dt_devtypestr" terms from
				// matching this branch.
				if(s.Trim().StartsWith("dt_devtype ") || s.Trim().StartsWith("dt_devtype=")) 						        
				{
					// For "dt_devtype = '5'" this gives "5": the name is removed, then spaces, the
					// leading "=" and the surrounding single quotes are trimmed.
					database.SetParameterValue(commandWrapper, "@dt_DevType", s.Replace("dt_devtype", "").Trim().TrimStart(equalTrim).Trim().Trim(singleQuoteTrim));
				}

				else if(s.Trim().StartsWith("dt_devtypestr ") || s.Trim().StartsWith("dt_devtypestr=")) 						        
				{
					database.SetParameterValue(commandWrapper, "@dt_DevTypeStr", s.Replace("dt_devtypestr", "").Trim().TrimStart(equalTrim).Trim().Trim(singleQuoteTrim));
				}

				else
				{
					// Any term naming another column or using an operator other than "=" throws,
					// after the command has been built but before it runs.
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + s);  					
				}
			}
			IDataReader reader = null;
			TList<DeviceTypes> records = new TList<DeviceTypes>();

			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", records));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				// Paging is done while reading: Fill skips to start and takes at most pageLength
				// rows, so every row up to the page end still comes from the server.
				DeviceTypesProviderBaseCore.Fill(reader, records, start, pageLength);
				
                // The total comes from a second result set when there is one; otherwise count
                // keeps its earlier value.
                if (reader.NextResult() && reader.Read())
                {
                    count = reader.GetInt32(0);
                }

				
				OnDataRequested(new CommandEventArgs(commandWrapper, "Find", records));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			return records;
		}
		
		///<summary>
		/// Returns rows meeting the whereClause condition from the DeviceTypes table.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="parameters">
		///SqlFilterParameterCollection that contains parameters for the filter.
		///This version of Find only compares fields using the Equals ("==") operator.
		/// Example usage where searchText is a string :  dt_DevType = 'searchText', Multiple conditions are separated by "AND","OR".
		///</param>
		///<param name="orderBy">Focuses the search on a subset of the objects.</param>
		///<param name="start">Row number at which to start reading.</param>
		///<param name="pageLength">Number of rows to return.</param>
		///<param name="count">[out] On return, count is the total number of records available.</param>
		///<returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.DeviceTypes objects.</returns>
		public override TList<DeviceTypes> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
						
			// The dynamic command takes the filter, order and paging itself, so Fill below reads
			// every row it returns rather than paging again.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.DeviceTypes_Find_Dynamic", typeof(DeviceTypesColumn), parameters, orderBy, start , pageLength);
						
			// A null collection adds no parameters; each filter value is bound as a parameter, not
			// written into the SQL text.
			if(parameters != null)
			{
				foreach(SqlFilterParameter parameter in parameters)
				{
					database.AddInParameter(commandWrapper, parameter.Name, parameter.DbType, parameter.GetValue());	
				}
			}
			
			TList<DeviceTypes> records = new TList<DeviceTypes>();
			IDataReader reader = null;

			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", records));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				DeviceTypesProviderBaseCore.Fill(reader, records, 0, int.MaxValue);
				// The rows read are the fallback count when the procedure sends no total.
				count = records.Count;
						
                if (reader.NextResult() && reader.Read())
                {
                    count = reader.GetInt32(0);
                }

						
				OnDataRequested(new CommandEventArgs(commandWrapper, "Find", records));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			return records;
		}
		

		///<summary>
		/// Gets all rows from the DeviceTypes table.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>		
		/// <param name="start">
		///Row number at which to start reading.
		///</param>
		/// <param name="pageLength">
		///Number of rows to return.
		///</param>
		///<param name="count">[out] On return, count is the total number of records available.</param>
		///<exception cref="DbException"> An exception whose inner type is one of the exceptions defined within the System.Data namespace</exception>
		///<exception cref="DbConcurrencyException"> A concurrency violation occurs when an attempt to update or delete a row in the underlying table has been changed.</exception>
		///<exception cref="ArgumentNullException">One of the input parameters is null.</exception>
		///<exception cref="ArgumentException">One of the input parameters contains an unacceptable value.</exception>
		///<returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.DeviceTypes objects.</returns>
		public override TList<DeviceTypes> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{	
			Database database = new SqlDatabase(_connectionString);

			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.DeviceTypes_Get_List", _useStoredProcedure);
			
			IDataReader reader =null;
			TList<DeviceTypes> records = new TList<DeviceTypes>();
			
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetAll", records));					
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				DeviceTypesProviderBaseCore.Fill(reader, records, start, pageLength);
				
				// -1 marks an unknown total; it is kept when no second result set comes back.
				count = -1; // because we don't know
                if (reader.NextResult() && reader.Read())
                {
                    count = reader.GetInt32(0);
                }
				
				
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetAll", records));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
				
			return records;
		}
		
		///<summary>
		/// Gets rows from the datasource based on the WHERE clause condition.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="whereClause">The condition of the SELECT statement.</param>
		///<param name="orderBy">The sort expression.</param>
		/// <param name="start">
		///Row number at which to start reading.
		///</param>
		/// <param name="pageLength">
		///Number of rows to return.
		///</param>
		///<param name="count">[out] On return, count is the total number of records available.</param>
		///<exception cref="DbException"> An exception whose inner type is one of the exceptions defined within the System.Data namespace</exception>
		///<exception cref="DbConcurrencyException"> A concurrency violation occurs when an attempt to update or delete a row in the underlying table has been changed.</exception>
		///<exception cref="ArgumentNullException">One of the input parameters is null.</exception>
		///<exception cref="ArgumentException">One of the input parameters contains an unacceptable value.</exception>
		///<returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.DeviceTypes objects.</returns>
		public override TList<DeviceTypes> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			
			// The where and order text go to the procedure as strings; how they are used there
			// decides what input is allowed.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.DeviceTypes_GetPaged", _useStoredProcedure);
						
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			// start is passed as a page index, not a row number, while pageLength is the page
			// size.
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);

			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);
									
			IDataReader reader =null;
			TList<DeviceTypes> records = new TList<DeviceTypes>();
			
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetPaged", records));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				// The procedure does the paging, so every row it returns is read here.
				DeviceTypesProviderBaseCore.Fill(reader, records, 0, int.MaxValue);
				count = records.Count;

                if (reader.NextResult() && reader.Read())
                {
                    count = reader.GetInt32(0);
                }
												
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetPaged", records));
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
			return records;
		}
				
		///<summary>
		/// Gets a row from the DeviceTypes table using the 'DeviceTypes_Key11' index.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="dt_DevType">Key field of the DeviceTypes table.</param>
		/// <param name="start">
		///Row number at which to start reading.
		///</param>
		/// <param name="pageLength">
		///Number of rows to return.
		///</param>
		///<param name="count">[out] On return, count is the total number of records available.</param>
		///<exception cref="DbException"> An exception whose inner type is one of the exceptions defined within the System.Data namespace</exception>
		///<exception cref="DbConcurrencyException"> A concurrency violation occurs when an attempt to update or delete a row in the underlying table has been changed.</exception>
		///<exception cref="ArgumentNullException">One of the input parameters is null.</exception>
		///<exception cref="ArgumentException">One of the input parameters contains an unacceptable value.</exception>
		///<returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.DeviceTypes objects.</returns>
		public override DeviceTypes GetByDt_DevType(TransactionManager transactionManager, System.Int32 dt_DevType, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.DeviceTypes_GetByDt_DevType", _useStoredProcedure);
									
			database.AddInParameter(commandWrapper, "@Dt_DevType", DbType.Int32, dt_DevType);
									
			IDataReader reader =null;
			TList<DeviceTypes> records = new TList<DeviceTypes>();
			
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByDt_DevType", records));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				DeviceTypesProviderBaseCore.Fill(reader, records, start, pageLength);
				
				count = -1; // because we don't know
                if (reader.NextResult() && reader.Read())
                {
                    count = reader.GetInt32(0);
                }
				
				
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByDt_DevType", records));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			// A key lookup must give at most one row: none returns null and more than one throws
			// DataException.
			if ( records.Count == 1 )
			{
				return records[ 0 ];
			}
			else if (records.Count == 0)
			{
				return null;
			}
			else
			{
				throw new DataException("Cannot find the unique instance of the class.");
			}
		}
		
		///<summary>
		/// Inserts a DeviceTypes object into the datasource using a transaction.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="entity">DeviceTypes object to insert.</param>
		///<returns>Returns true if operation is successful.</returns>
		public override bool Insert(TransactionManager transactionManager, DeviceTypes entity)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.DeviceTypes_Insert", _useStoredProcedure);
			
			database.AddInParameter(commandWrapper, "@Dt_DevType", DbType.Int32, entity.Dt_DevType);
			database.AddInParameter(commandWrapper, "@Dt_DevTypeStr", DbType.AnsiString, entity.Dt_DevTypeStr);
			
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
			
			// The original key is set from the current one even when no row was inserted, so a
			// later Update matches on that key.
			entity.OriginalDt_DevType = entity.Dt_DevType;
			
			// AcceptChanges runs whatever the row count, so the entity looks saved even when the
			// result is false.
			entity.AcceptChanges();
			
			OnDataRequested(new CommandEventArgs(commandWrapper, "Insert", entity));
			
			return Convert.ToBoolean(results);
		}
		
		///<summary>
		/// Updates an existing row in the datasource.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="entity">DeviceTypes object to update.</param>
		///<returns>Returns true if operation is successful.</returns>
		public override bool Update(TransactionManager transactionManager, DeviceTypes entity)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.DeviceTypes_Update", _useStoredProcedure);
			
			database.AddInParameter(commandWrapper, "@Dt_DevType", DbType.Int32, entity.Dt_DevType);
			// The update matches the row by its original key, so the key itself can change;
			// Original is set to the new key afterwards.
			database.AddInParameter(commandWrapper, "@OriginalDt_DevType", DbType.Int32, entity.OriginalDt_DevType);
			database.AddInParameter(commandWrapper, "@Dt_DevTypeStr", DbType.AnsiString, entity.Dt_DevTypeStr);
			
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
			
			// The old tracking key is dropped before the key fields change, so a changed key is
			// not left cached under its old value.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}
			
			entity.OriginalDt_DevType = entity.Dt_DevType;
			
			entity.AcceptChanges();
			
			OnDataRequested(new CommandEventArgs(commandWrapper, "Update", entity));
			
			return Convert.ToBoolean(results);
		}
		
		#endregion

		#region Bulk Methods
		
		/// <summary>
		/// Inserts a collection of DeviceTypes objects into a database table.
		/// </summary>
		/// <remarks>
		/// Call this method passing a <see cref="TList{T}"/> Collection Object of
		/// <see cref="DeviceTypes"/> objects to insert a collection to the database.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entities">A collection of <see cref="DeviceTypes"/> objects to be inserted.</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<DeviceTypes> entities)
		{
			// Open a connection for the SqlBulkCopy object
			SqlBulkCopy bulkCopy = null;
			// A transaction that is open is joined by using its connection; otherwise a fresh
			// connection from the connection string is used, outside any transaction.
			if (transactionManager != null && transactionManager.IsOpen)
			{
				SqlConnection conn = transactionManager.TransactionObject.Connection as SqlConnection;
				SqlTransaction tran = transactionManager.TransactionObject as SqlTransaction;
				// CheckConstraints makes the server check table constraints during the copy, which
				// it otherwise skips.
				bulkCopy = new SqlBulkCopy(conn, SqlBulkCopyOptions.CheckConstraints, tran);
			}
			else
			{
				bulkCopy = new SqlBulkCopy(_connectionString, SqlBulkCopyOptions.CheckConstraints);
			}
			try
			{
			// The timeout is in seconds; 360 is six minutes for the whole copy.
			bulkCopy.BulkCopyTimeout = 360;

			// Set the destination table name
			bulkCopy.DestinationTableName = "DeviceTypes";

			DataTable schemaTable = new DataTable();

			// Both columns reject nulls, so a null type string throws when its row is added,
			// before anything is sent.
			schemaTable.Columns.Add("dt_DevType", typeof(System.Int32)).AllowDBNull = false;
			schemaTable.Columns.Add("dt_DevTypeStr", typeof(System.String)).AllowDBNull = false;
			// Add bulkCopy column mappings
			bulkCopy.ColumnMappings.Add("dt_DevType", "dt_DevType");
			bulkCopy.ColumnMappings.Add("dt_DevTypeStr", "dt_DevTypeStr");
			foreach (DeviceTypes entity in entities)
			{
				// Only entities in the Added state are copied; others in the list are ignored
				// here.
				if (entity.EntityState  == EntityState.Added)
				{
				    DataRow dRow = schemaTable.NewRow();

					dRow["dt_DevType"] = entity.Dt_DevType;
					dRow["dt_DevTypeStr"] = entity.Dt_DevTypeStr;
					schemaTable.Rows.Add(dRow);
				}
			}
			// All rows go in one write; if it throws, no entity is marked accepted.
			bulkCopy.WriteToServer(schemaTable);
			}
			finally
			{
				bulkCopy.Close();
			}
			
			// Entities are marked accepted only after the write succeeds, which keeps their state
			// matching the table.
			foreach (DeviceTypes entity in entities)
			{
				if (entity.EntityState  == EntityState.Added)
				{
					entity.AcceptChanges();
				}
			}
			
		}

		#endregion
		
		#region Custom Methods
	
		
		#endregion 

		#region DeepLoad Methods

		#region DeepLoad By Batch_DeepLoad Methods

		#endregion DeepLoad By Batch_DeepLoad Methods

		#region DeepLoad By Parameter_DeepLoad Methods

		#endregion DeepLoad By Parameter_DeepLoad Methods

		#region Deep Load Property Methods
		#endregion
		#endregion
		
		#region Helper Functions
		#endregion Helper Functions
	} // end class
} // end namespace
