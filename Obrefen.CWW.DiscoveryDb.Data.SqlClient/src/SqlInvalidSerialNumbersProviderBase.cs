#region Using Directives

using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Xml.Serialization;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;

#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.SqlClient
{
	///<summary>
	/// This class is the base class for any <see cref="InvalidSerialNumbersProviderBase"/> implementation.
	/// This is a SqlClient implementation of the <see cref="Obrefen.CWW.DiscoveryDb.Data.Bases.InvalidSerialNumbersProviderBase"/> class.
	///</summary>
	public class SqlInvalidSerialNumbersProviderBase : InvalidSerialNumbersProviderBase
	{
		#region Private Fields
		
		private string _connectionString;
		private bool _useStoredProcedure;
		
		#endregion
		
		#region Public Properties
		
		/// <summary>
		/// The name of the underlying data source provider.
		/// </summary>
		public string ProviderInvariantName
		{
			get { return _providerInvariantName; }
			set { _providerInvariantName = value; }
		}
		private string _providerInvariantName;

		/// <summary>
		/// Gets or sets the ConnectionString for this provider.
		/// </summary>
		public string ConnectionString
		{
			get {return _connectionString; }
			set {_connectionString = value; }
		}

		/// <summary>
		/// Gets or sets whether or not to use stored procedures when dealing with the underlying data source for this provider.
		/// </summary>
		public bool UseStoredProcedure
		{
			get { return _useStoredProcedure; }
			set { _useStoredProcedure = value; }
		}
		
		#endregion

		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="SqlInvalidSerialNumbersProviderBase"/> class.
		/// </summary>
		public SqlInvalidSerialNumbersProviderBase() : base() {}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="SqlInvalidSerialNumbersProviderBase"/> class.
		/// </summary>
		/// <param name="connectionString">The connection string.</param>
		/// <param name="useStoredProcedure">if set to <c>true</c> [use stored procedure].</param>
		/// <param name="providerInvariantName">Name of the provider invariant.</param>
		public SqlInvalidSerialNumbersProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base()
		{
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
		}
		#endregion

		#region Delete Methods

		///<summary>
		/// Deletes a row from the DataSource.
		///</summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="is_primKey">Description: </param>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, System.Int32 is_primKey)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.InvalidSerialNumbers_Delete", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@Is_primKey", DbType.Int32, is_primKey);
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

			// The key is dropped from entity tracking whether or not a row was actually deleted.
			if(DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(InvalidSerialNumbers), is_primKey));
			}
			
			OnDataRequested(new CommandEventArgs(commandWrapper, "Delete"));
			// Zero affected rows reports false, so deleting a key that is not there is not an
			// error.
			if (results == 0) 
			{
				return false;
			}
			commandWrapper = null;			
			return Convert.ToBoolean(results);
		}
		#endregion
		
		#region Find Methods
		
		/// <summary>
		/// Gets rows from the datasource based on the <see cref="WhereClause"/> clause.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object</param>
		/// <param name="whereClause">A valid T-SQL where clause (do not type the 'WHERE' keyword at the beginning of the argument).</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <remarks>VERY IMPORTANT REMARKS FOR USERS: Do not implement orderby in the where clause. Instead, use the overloaded Find or Get method with orderBy parameter.
		/// Operators must be capitalized (OR, AND)
		/// Columns names must be used without database qualification (ie. OrderDateTime instead of Orders.OrderDateTime)
		/// Use single quotation marks around all literal values (ie. Title = 'A Great Title')
		/// Due to the way ADO.Net handles command timeouts, large dataset queries need to set "Asynchronous Processing=true;" and may not use command timeouts
		/// <br/><br/>
		/// Due to the open architecture of this API, SqlInjection attacks are possible using the WHERE and ORDER BY parameters. Do not accept values for these parameters from
		/// UI controls. Only use code-generated values or hard-coded values for these parameters to prevent potential attacks. 
		/// </remarks> 
		/// <returns>A <see cref="TList&lt;InvalidSerialNumbers&gt;&gt;"/> instance.</returns>
		public override Obrefen.CWW.DiscoveryDb.Entities.TList<InvalidSerialNumbers> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			count = -1;
		
			// A clause containing a semicolon returns an empty list with count left at -1 instead
			// of throwing, so callers cannot tell a rejected clause from a search that matched
			// nothing.
			if (whereClause.IndexOf(";") > -1) 
			{
				return new TList<InvalidSerialNumbers>();
			}

			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.InvalidSerialNumbers_Find", _useStoredProcedure);
			bool searchUsingOR = false;
			// The test needs " OR " with spaces and in upper case; a lower-case "or" is not seen
			// as a separator, stays inside one fragment and ends in the ArgumentException below.
			if (whereClause.IndexOf(" OR ") > 0)
			{
				searchUsingOR = true;
			}
			
			database.AddInParameter(commandWrapper, "@SearchUsingOR", System.Data.DbType.Boolean, searchUsingOR);

			// Both filter parameters start as DBNull so a column absent from the clause is sent as
			// null; the loop below only overwrites the ones it finds.
			database.AddInParameter(commandWrapper, "@Is_primKey", System.Data.DbType.Int32, DBNull.Value);

      database.AddInParameter(commandWrapper, "@Is_serialNumber", System.Data.DbType.String, DBNull.Value);

			//This is to avoid people doing SQL Injection through the where clause
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			string[] whereClauseArray = whereClause.ToLower().Split('|');
			
			foreach (string s in whereClauseArray)
			{
				// The where clause was lower-cased before splitting, so column names are matched
				// in lower case; "Is_primKey = 5" and "IS_PRIMKEY=5" both land here. Any fragment
				// that matches neither column throws rather than being ignored.
				if ((s.Trim().StartsWith("is_primkey ")) || (s.Trim().StartsWith("is_primkey=")))
				{
					// Strips the column name, the equals sign and surrounding single quotes, so
					// "is_primkey = '5'" yields the text "5". The value is passed as a string to
					// an Int32 parameter, so a non-numeric value fails when the command runs, not
					// here.
					database.SetParameterValue(commandWrapper, "@is_primKey", s.Replace("is_primkey", "").Trim().TrimStart('=').Trim().Trim('\''));
				}
				else if ((s.Trim().StartsWith("is_serialnumber ")) || (s.Trim().StartsWith("is_serialnumber=")))
				{
					// The serial number value is taken from the lower-cased clause, so the stored
					// procedure receives it in lower case whatever case the caller wrote.
					database.SetParameterValue(commandWrapper, "@is_serialNumber", s.Replace("is_serialnumber", "").Trim().TrimStart('=').Trim().Trim('\''));
				}
				else
				{
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + s);
				}
			}
            
			IDataReader reader = null;
			Obrefen.CWW.DiscoveryDb.Entities.TList<InvalidSerialNumbers> rows = new Obrefen.CWW.DiscoveryDb.Entities.TList<InvalidSerialNumbers>();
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
				Fill(reader, rows, start, pageLength);
				// The total row count comes from an optional second result set. If the procedure
				// returns none, count stays -1 in this method, unlike the dynamic Find and
				// GetPaged, which fall back to the number of rows read.
				if (reader.NextResult())
				if (reader.Read())
				count = reader.GetInt32(0);
				OnDataRequested(new CommandEventArgs(commandWrapper, "Find", rows));
			}
			finally	
			{
				if (null != reader) reader.Close();
				commandWrapper = null;
			}
			
			return rows;
		}

		/// <summary>
		/// Gets objects from the datasource using a parameterized where clause.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="parameters"><see cref="SqlFilterParameterCollection"/> collection to query against.</param>
		/// <param name="orderBy">A valid T-SQL ORDER BY clause (do not type the 'ORDER BY' keywords at the beginning of the argument).</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <remarks>By sending a collection of <see cref="SqlFilterParameter"/>, Dynamic SQL can be produced.
		/// This method lets you leverage all aspects of the generated stored procedures by allowing you to 
		/// specify your own search criteria using SQL Operators (=, LIKE, >,=<, BETWEEN, etc...)</remarks>
		/// <returns>An instance of <see cref="TList&lt;InvalidSerialNumbers&gt;&gt;"/> class.</returns>
		public override Obrefen.CWW.DiscoveryDb.Entities.TList<InvalidSerialNumbers> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.InvalidSerialNumbers_Find_Dynamic", typeof(InvalidSerialNumbersColumn), parameters, orderBy, start, pageLength);					

			if (null != parameters)
			{
				foreach (SqlFilterParameter parameter in parameters)
				{
					database.AddInParameter(commandWrapper, parameter.Name, parameter.DbType, parameter.GetValue());
				}
			}
			
			Obrefen.CWW.DiscoveryDb.Entities.TList<InvalidSerialNumbers> rows = new Obrefen.CWW.DiscoveryDb.Entities.TList<InvalidSerialNumbers>();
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
				// Paging for this overload is done in the generated command from start and
				// pageLength, so every row the reader returns is kept here.
				Fill(reader, rows, 0, int.MaxValue);
				// Fallback count for when no second result set is sent; it counts only the rows of
				// this page, not the whole table.
				count = rows.Count;
				if (reader.NextResult())
				if (reader.Read())
				count = reader.GetInt32(0);
				OnDataRequested(new CommandEventArgs(commandWrapper, "Find", rows));
			}
			finally 	
			{
				if (null != reader) reader.Close();
				commandWrapper = null;
			}			
			return rows;
		}
		#endregion

		#region Get By Foreign Key Methods

        #endregion

		#region Get Methods

		/// <summary>
		///	Gets all rows from the data source.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>A <see cref="TList&lt;InvalidSerialNumbers&gt;"/> class.</returns>
		public override Obrefen.CWW.DiscoveryDb.Entities.TList<InvalidSerialNumbers> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.InvalidSerialNumbers_Get_List", _useStoredProcedure);
			IDataReader reader = null;
			Obrefen.CWW.DiscoveryDb.Entities.TList<InvalidSerialNumbers> rows = new Obrefen.CWW.DiscoveryDb.Entities.TList<InvalidSerialNumbers>();
			
			try 
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetAll", rows));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
				 	reader = Utility.ExecuteReader(database, commandWrapper);
				}
				Fill(reader, rows, start, pageLength);
 				count = -1;
				if (reader.NextResult())
				if (reader.Read())
				count = reader.GetInt32(0);
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetAll", rows));
			}
			finally 
			{
				if (null != reader) reader.Close();
				commandWrapper = null;
			}
			return rows;
		}
		
		/// <summary>
		/// 	Gets a page of data from the data source.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">A valid T-SQL where clause (do not type the 'WHERE' keyword at the beginning of the argument).</param>
		/// <param name="orderBy">A valid T-SQL ORDER BY clause (do not type the 'ORDER BY' keywords at the beginning of the argument).</param>
		/// <param name="start">Number of the page to return, where zero is the first page.</param>
		/// <param name="pageLength">Number of rows per page to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>A <see cref="TList&lt;InvalidSerialNumbers&gt;"/> instance.</returns>
		public override Obrefen.CWW.DiscoveryDb.Entities.TList<InvalidSerialNumbers> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.InvalidSerialNumbers_GetPaged", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			// Here start is a zero-based page index rather than a row offset, so start 2 with
			// pageLength 20 asks for rows 41 to 60; the server does the paging, hence Fill keeps
			// all returned rows.
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);
			
			IDataReader reader = null;
			Obrefen.CWW.DiscoveryDb.Entities.TList<InvalidSerialNumbers> rows = new Obrefen.CWW.DiscoveryDb.Entities.TList<InvalidSerialNumbers>();				
			try 
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetPaged", rows));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
				 	reader = Utility.ExecuteReader(database, commandWrapper);
				}
				Fill(reader, rows, 0, int.MaxValue);
				count = rows.Count;
				if (reader.NextResult())
				if (reader.Read())
				count = reader.GetInt32(0);
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetPaged", rows));
			}
			catch(Exception) {throw;}
			finally 
			{
				if (null != reader) reader.Close();
				commandWrapper = null;
			}
      return rows;
 		}
		
		/// <summary>
		///	Gets rows from the datasource based on the <see cref="WhereClause"/> clause.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="is_primKey">Description: </param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <remarks>This method always returns either zero (row not found) or one (unique primary key).</remarks>
		/// <returns>A <see cref="TList&lt;InvalidSerialNumbers&gt;&gt;"/> instance.</returns>
		public override Obrefen.CWW.DiscoveryDb.Entities.InvalidSerialNumbers GetByIs_primKey(TransactionManager transactionManager, System.Int32 is_primKey, int start, int pageLength , out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.InvalidSerialNumbers_GetByIs_primKey", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@Is_primKey", DbType.Int32, is_primKey);
			IDataReader reader = null;
			Obrefen.CWW.DiscoveryDb.Entities.TList<InvalidSerialNumbers> rows = new Obrefen.CWW.DiscoveryDb.Entities.TList<InvalidSerialNumbers>();
		
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByIs_primKey", rows));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
				 	reader = Utility.ExecuteReader(database, commandWrapper);
				}
				Fill(reader, rows, start, pageLength);
				count = -1;
				if (reader.NextResult())
				if (reader.Read())
				count = reader.GetInt32(0);
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByIs_primKey", rows));
			}
			finally 	
			{
				if (null != reader) reader.Close();
				commandWrapper = null;
			}
			
			// More than one row for a primary key means the data or procedure broke the uniqueness
			// rule, so this throws rather than picking one; zero rows returns null.
			if (rows.Count == 1)
				return rows[0];
			else if (rows.Count == 0)
				return null;
			else
				throw new DataException("Cannot find the unique instance of the class.");
		}
		
		#endregion
		
		#region BulkInsert
		/// <summary>
		/// 	Inserts a row within the data source.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entities">The entities to insert.</param>
		public override void BulkInsert(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.TList<InvalidSerialNumbers> entities)
		{
			SqlBulkCopy bulkCopy = null;
			// A manager that exists but is not open is ignored and the copy uses its own
			// connection, outside any transaction.
			if(transactionManager != null && transactionManager.IsOpen)
			{
				SqlConnection sqlCon = transactionManager.TransactionObject.Connection as SqlConnection;
				SqlTransaction sqlTrans = transactionManager.TransactionObject as SqlTransaction;				
				// CheckConstraints makes the server enforce table constraints during the copy,
				// which it skips by default.
				bulkCopy = new SqlBulkCopy(sqlCon, SqlBulkCopyOptions.CheckConstraints, sqlTrans);
			}
			else
			{
				bulkCopy = new SqlBulkCopy(this._connectionString, SqlBulkCopyOptions.CheckConstraints);
			}
			
			// Timeout in seconds, so a single copy may run for six minutes before it fails.
			bulkCopy.BulkCopyTimeout = 360;
			bulkCopy.DestinationTableName = "InvalidSerialNumbers";
			DataTable dataTable = new DataTable();

			
			// Create Column Schema
			dataTable.Columns.Add("is_primKey", typeof(System.Int32));
			dataTable.Columns["is_primKey"].AllowDBNull = false;
			dataTable.Columns.Add("is_serialNumber", typeof(System.String));
			dataTable.Columns["is_serialNumber"].AllowDBNull = false;

			// add mappings
			bulkCopy.ColumnMappings.Add("is_primKey", "is_primKey");
			bulkCopy.ColumnMappings.Add("is_serialNumber", "is_serialNumber");

			// Only entities in the Added state are copied; unchanged, modified or deleted entities
			// in the list are skipped.
			foreach(InvalidSerialNumbers entity in entities)
			{
				if (entity.EntityState == EntityState.Added)
				{
					DataRow row = dataTable.NewRow();
					// The key values set on the entities are written as they are, unlike Insert,
					// which takes the key back from the server.
					row["is_primKey"] = entity.Is_primKey;
					row["is_serialNumber"] = entity.Is_serialNumber;
					dataTable.Rows.Add(row);
			   }
			}
			
			try
			{
				bulkCopy.WriteToServer(dataTable);
			}
			finally
			{
				bulkCopy.Close();
			}
			
			// State is reset only after WriteToServer returns, so if the copy throws, the entities
			// stay Added and can be sent again.
			foreach(InvalidSerialNumbers entity in entities)
			{
				if (entity.EntityState == EntityState.Added)
					entity.AcceptChanges();
			}
			
		}
		#endregion
		
		#region Insert Methods
		
		///<summary>
		/// Inserts a row within the data source.
		///</summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">Id of the broadcast to insert</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Insert(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.InvalidSerialNumbers entity)		
		{	
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.InvalidSerialNumbers_Insert", _useStoredProcedure);
            // The key is an output parameter: the value on the entity is ignored and replaced by
            // the one the database assigns.
            database.AddOutParameter(commandWrapper, "@Is_primKey", DbType.Int32, 4);

            database.AddInParameter(commandWrapper, "@Is_serialNumber", DbType.String, entity.Is_serialNumber);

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

            // The cast assumes the procedure always sets the output key; a DBNull here throws an
            // InvalidCastException after the row may already be written.
            entity.Is_primKey = (int) database.GetParameterValue(commandWrapper, "@Is_primKey");
			// Changes are accepted even if no row was affected; only the returned boolean reports
			// that.
			entity.AcceptChanges();

			OnDataRequested(new CommandEventArgs(commandWrapper, "Insert", entity));
			return Convert.ToBoolean(results);
		}
		
		#endregion
		
		#region Update Methods
		
		///<summary>
		///	Updates a row in the DataSource.
		///</summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">Description: </param>
		/// <remarks>Updates based on primary key(s).</remarks>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Update(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.InvalidSerialNumbers entity)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.InvalidSerialNumbers_Update", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@Is_primKey", DbType.Int32, entity.Is_primKey);
			database.AddInParameter(commandWrapper, "@Is_serialNumber", DbType.String, entity.Is_serialNumber);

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
			
			if(DataRepository.Provider.EnableEntityTracking)
			{
				// Tracking stops before AcceptChanges, so the next load of this key builds a fresh
				// instance instead of reusing this one.
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}
			
			// The entity is marked unchanged regardless of results, so a row that no longer exists
			// leaves a clean entity and only a false return.
			entity.AcceptChanges();
			OnDataRequested(new CommandEventArgs(commandWrapper, "Update", entity));
			return Convert.ToBoolean(results);
		}
		#endregion
	}	
}
