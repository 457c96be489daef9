#region Using Directives
using System;
using System.Data;
using System.Xml.Serialization;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

using System.Data.SqlClient;

using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.SqlClient
{
	///<summary>
	/// This class is the base class for any <see cref="PrinterAdminProviderBase"/> implementation.
	/// It exposes the methods to Delete, Get, Insert, and Update 
	/// records from the PrinterAdmin table.
	///</summary>

	public class SqlPrinterAdminProviderBase : PrinterAdminProviderBase
	{
		#region Declarations


		private string _connectionString;
		private bool _useStoredProcedure;
		private string _providerInvariantName;
		#endregion
		
		/// <summary>
		/// With this constructor the connection string stays null until the ConnectionString
		/// property is set. Every data method builds its SqlDatabase from that field.
		/// </summary>
		public SqlPrinterAdminProviderBase()
		{
		}

		public SqlPrinterAdminProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
		}

		
		#region ConnectionString
		/// <summary>
		/// Connection String for SqlPrinterAdminProvider
		/// </summary>
		public string ConnectionString
		{
			set 
			{
				_connectionString = value;
			}
			get 
			{
				return _connectionString;
			}
		}
		#endregion 

		#region UseStoredProcedure 
		/// <summary>
		/// Use Stored Procedures instead of embedded SQL
		/// </summary>
		public bool UseStoredProcedure
		{
			set 
			{
				_useStoredProcedure = value;
			}
			get 
			{
				return _useStoredProcedure;
			}
		}
		#endregion 

		#region ProviderInvariantName 
		/// <summary>
		/// Database provider name
		/// </summary>
		public string ProviderInvariantName
		{
			set 
			{
				_providerInvariantName = value;
			}
			get 
			{
				return _providerInvariantName;
			}
		}
		#endregion 
		
		#region Delete Methods

		
			/// <summary>
			///		Deletes a row from the PrinterAdmin table. 
			/// </summary>
			/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
			/// <param name="primaryKey">A <see cref="System.Int32"/> instance.</param>
			/// <returns>Returns true if operation suceeded.</returns>
			public override bool Delete(TransactionManager transactionManager, int primaryKey)
			{
				// Each call builds its own SqlDatabase from the connection string. When
				// transactionManager is not null, the command runs through it instead.
				Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase database = new Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase(_connectionString);
				DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.PrinterAdmin_Delete", _useStoredProcedure);
				database.AddInParameter(commandWrapper, "@PrimaryKey", DbType.Int32, primaryKey);

				OnDataRequesting(new CommandEventArgs(commandWrapper, "Delete"));
				int result = 0;
				if(transactionManager != null)
				{	
					result = Utility.ExecuteNonQuery(transactionManager, commandWrapper);	
				}
				else
				{
					result = Utility.ExecuteNonQuery(database, commandWrapper);	
				}
				
				// The entity is removed from tracking even when no row was deleted.
				if(DataRepository.Provider.EnableEntityTracking)
				{
					//Remove entity from the enity manager
					EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(PrinterAdmin), primaryKey));
				}
				
				OnDataRequested(new CommandEventArgs(commandWrapper, "Delete"));
		
				// Zero affected rows returns false. Any positive count converts to true.
				if (result == 0) return false;
				
				commandWrapper = null;
				return Convert.ToBoolean(result);
			}


		#endregion	
		
		#region Find Methods

		#region FindWhere
		/// <summary>
		/// Returns a collection of PrinterAdmin objects.
		/// </summary>
		/// <remarks>Operators must be capitalized (OR, AND)</remarks>
		/// <exception cref="ArgumentException">Thrown when a part of the whereClause filters on an unsupported column.</exception>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">A <see cref="System.String"/> instance that contains the WHERE clause of the SQL "SELECT" statements.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">The total number of rows in the table that matched this criteria.</param>
		/// <returns>Returns a typed collection of PrinterAdmin objects.</returns>
		public override TList<PrinterAdmin> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			count = -1;
			
			// A where clause containing a semicolon returns an empty list with count left at -1,
			// and no command is built or run.
			if (whereClause.IndexOf(";") > -1)
			{
				return new TList<PrinterAdmin>();
			}
			
			Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase  database = new Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase (_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.PrinterAdmin_Find", _useStoredProcedure);
			//	if this is a OR clause, we need to set the parameter accordingly
			bool searchUsingOR = false;
			
			// The OR switch is set only by a capitalized " OR " with spaces on both sides, checked
			// before the clause is lowercased. A match at position 0 is not counted. Lowercase
			// "or" is not treated as an operator, so it stays inside a field, and that field then
			// fails the column checks below.
			if (whereClause.IndexOf(" OR ") > 0)
			{
				searchUsingOR = true;
			}
			database.AddInParameter(commandWrapper, "@SearchUsingOR", System.Data.DbType.Boolean, searchUsingOR);
			// Every filter parameter starts as DBNull, so a column not named in the where clause
			// is passed to the procedure without a value.
			database.AddInParameter(commandWrapper, "@PrimaryKey", System.Data.DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@AdminName", System.Data.DbType.String, DBNull.Value);
			database.AddInParameter(commandWrapper, "@AdminPassword", System.Data.DbType.String, DBNull.Value);
						
			// format the where clause
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			// The clause is split on the capitalized operators first and then lowercased, so the
			// values are lowercased too. For example, "AdminName = 'Bob' AND PrimaryKey=3" gives
			// the fields "adminname = 'bob'" and "primarykey=3".
			string[] fields = whereClause.ToLower().Split('|');
			
			char[] split = { '=' };
			char[] giveBack = { '\'' };
			
			foreach (string field in fields)
			{
				// A field matches only when the column name is followed by a space or '='. Any
				// other field, including a blank one, falls through to the ArgumentException.
				if ( (field.Trim().StartsWith("primarykey ")) || (field.Trim().StartsWith("primarykey=")))
				{					
					// For example, " primarykey = '5'" becomes " = '5'" after Replace. Trim,
					// stripping '=', trimming again and stripping the quotes leave "5". Replace
					// removes every occurrence of the column name, including any inside the value.
					database.SetParameterValue(commandWrapper, "@primaryKey", field.Replace("primarykey", "").Trim().TrimStart(split).Trim().Trim(giveBack));
				}
				else if ( (field.Trim().StartsWith("adminname ")) || (field.Trim().StartsWith("adminname=")))
				{					
						database.SetParameterValue(commandWrapper, "@AdminName", field.Replace("adminname", "").Trim().TrimStart(split).Trim().Trim(giveBack));
				}
				else if ( (field.Trim().StartsWith("adminpassword ")) || (field.Trim().StartsWith("adminpassword=")))
				{					
						database.SetParameterValue(commandWrapper, "@AdminPassword", field.Replace("adminpassword", "").Trim().TrimStart(split).Trim().Trim(giveBack));
				}
				else
				{
				     // we only support the above filters for this specific version of Find 
				     throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + field);
				}
			}
			IDataReader reader = null;
			TList<PrinterAdmin> rows = new TList<PrinterAdmin>();
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", rows));
				
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
	
				// Fill applies start and pageLength to the rows the reader returns. count is set
				// only when the procedure returns a second result set; otherwise it stays -1.
				PrinterAdminProviderBaseCore.Fill(reader, rows, start, pageLength);

				if (reader.NextResult())
					if (reader.Read()) 
						count = reader.GetInt32(0);
	
				OnDataRequested(new CommandEventArgs(commandWrapper, "Find", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			return rows;
		}
		#endregion
	
		#region FindAll
		/// <summary>
		/// Returns a collection of PrinterAdmin objects.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="parameters">A <see cref="SqlFilterParameterCollection"/> instance that contains the WHERE clause filters of the SQL "SELECT" statements.</param>
		/// <param name="orderBy">A <see cref="System.String"/> instance that contains the ORDER BY clause of the SQL "SELECT" statements.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">The total number of rows in the table that matched this criteria.</param>
		/// <returns>Returns a typed collection of PrinterAdmin objects.</returns>
		public override TList<PrinterAdmin> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase  database = new Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase (_connectionString);
			// Filters, ordering and paging all go into building this command, and each filter is
			// then added as a typed parameter. Fill therefore reads every row returned.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.PrinterAdmin_Find_Dynamic", typeof(PrinterAdminColumn), parameters, orderBy, start , pageLength);
			if (parameters != null)
			{
				foreach(SqlFilterParameter parameter in parameters)
				{
					database.AddInParameter(commandWrapper, parameter.Name, parameter.DbType, parameter.GetValue());
				}
			}
				
			TList<PrinterAdmin> rows = new TList<PrinterAdmin>();
			IDataReader reader = null;
			
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", rows));
				
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				// retrieve all rows 
				PrinterAdminProviderBaseCore.Fill(reader, rows, 0, int.MaxValue);
				
				// get row count 
				count = rows.Count;

				// If a second result set is returned, its first value replaces the in-memory row
				// count with the total reported by the server.
				if (reader.NextResult())
					if (reader.Read()) 
						count = reader.GetInt32(0);
				
				OnDataRequested(new CommandEventArgs(commandWrapper, "Find", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			return rows;				
		}
		#endregion
		#endregion
	
		#region Get

		#region GetAll
		/// <summary> 
		/// 	Gets All rows from the PrinterAdmin table.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">the total number of rows in the table that matched this criteria.</param>
		/// <returns> A <see cref="TList&lt;PrinterAdmin&gt;"/> class.</returns>
		public override TList<PrinterAdmin> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase  database = new Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase (_connectionString);			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.PrinterAdmin_Get_List", _useStoredProcedure);
			
			IDataReader reader = null;
			TList<PrinterAdmin> rows = new TList<PrinterAdmin>();
			
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetAll", rows));
				
				if(transactionManager != null)
				{	
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				PrinterAdminProviderBaseCore.Fill(reader, rows, start, pageLength);

				// get row count 
				count = -1;
				
				if (reader.NextResult())
					if (reader.Read()) 
						count = reader.GetInt32(0);
				
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetAll", rows));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}			
			return rows;			
		}
		#endregion
		#region GetPaged
		/// <summary>
		/// 	Gets a page of rows from the PrinterAdmin table.
		/// </summary>
		/// <remarks>Operators must be capitalized (OR, AND)</remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause"> A <see cref="System.String"/> Instance. The filter criteria for the "WHERE" clause, e.g. firstname='Scott' OR FirstName='Ted'.</param>
		/// <param name="orderBy"> A <see cref="System.String"/> Instance. The filter criteria for the "ORDER BY" clause, e.g. FirstName=ASC.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">the total number of rows in the table that matched this criteria.</param>
		/// <returns> A <see cref="TList&lt;PrinterAdmin&gt;"/> class.</returns>
		public override TList<PrinterAdmin> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase  database = new Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase (_connectionString);			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.PrinterAdmin_GetPaged", _useStoredProcedure);
			database.AddInParameter( commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter( commandWrapper, "@OrderBy", DbType.String, orderBy);
			// start is sent as @PageIndex, so the procedure receives a page number rather than a
			// row offset. Fill below reads every row it returns.
			database.AddInParameter( commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter( commandWrapper, "@PageSize", DbType.Int32, pageLength);
			IDataReader reader = null;
			TList<PrinterAdmin> rows = new TList<PrinterAdmin>();
			
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetPaged", rows));

				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				// retrieve all rows 
				PrinterAdminProviderBaseCore.Fill(reader, rows, 0, int.MaxValue);
				
				// get row count 
				count = rows.Count;

				if (reader.NextResult())
					if (reader.Read()) 
						count = reader.GetInt32(0);
				
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetPaged", rows));
			}
			catch(Exception)
			{
				throw;
			}
			finally
			{
				if (reader != null)
					reader.Close();
				commandWrapper = null;
			}			
		
			// return the page of matching rows 
			return rows;
		}
		#endregion

		#region GetByPrimaryKey

			/// <summary>
			/// 	Gets rows from the datasource based on the PK_PrinterAdmin index.
			/// </summary>
			/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
			/// <param name="primaryKey">A <see cref="System.Int32"/> instance.</param>
			/// <param name="start">Row number at which to start reading.</param>
			/// <param name="pageLength">Number of rows to return.</param>
			/// <param name="count">the total number of rows in the table that matched this criteria.</param>
			/// <returns>A PrinterAdmin instance.</returns>	
			public override PrinterAdmin GetByPrimaryKey(TransactionManager transactionManager, int primaryKey, int start, int pageLength, out int count)
			{
				Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase  database = new Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase (_connectionString);
				DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.PrinterAdmin_GetByPrimaryKey", _useStoredProcedure);
				database.AddInParameter(commandWrapper, "@PrimaryKey", DbType.Int32, primaryKey);
				IDataReader reader = null;
				TList<PrinterAdmin> rows = new TList<PrinterAdmin>();
				
				try
				{
					OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByPrimaryKey", rows));
					
					if(transactionManager != null)
					{	
						reader = Utility.ExecuteReader(transactionManager, commandWrapper);
					}
					else
					{
						reader = Utility.ExecuteReader(database, commandWrapper);
					}
					PrinterAdminProviderBaseCore.Fill(reader, rows, start, pageLength);
					// get row count 
					count = -1;
					if (reader.NextResult())
						if (reader.Read()) 
							count = reader.GetInt32(0);
						
					OnDataRequested(new CommandEventArgs(commandWrapper, "GetByPrimaryKey", rows));
				}
				finally
				{
					if(reader != null)
					{
						reader.Close();
					}
					commandWrapper = null;
				}			
				// More than one row for a single key raises DataException, and no rows returns
				// null. count stays -1 unless a second result set supplies it.
				if (rows.Count > 1)
				{
					throw new DataException("Cannot find the unique instance of the class.");
				}
				else if (rows.Count == 1)
				{
					return rows[0];
				}
				else
				{
					return null;
				}
		}
		#endregion

	#endregion

	#region BulkInsert
	
	/// <summary>
	/// Performs a BulkInsert of a set of PrinterAdmin objects.
	/// </summary>
	/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
	/// <param name="entities">Collection of <see cref="PrinterAdmin"/> to insert.</param>
	public override void BulkInsert(TransactionManager transactionManager, TList<PrinterAdmin> entities)
	{
		SqlBulkCopy helper = null;
		
		// use the open transaction when there is one, otherwise connect on our own
		if (transactionManager != null && transactionManager.IsOpen)
		{
			SqlConnection connection = transactionManager.TransactionObject.Connection as SqlConnection;
			
			// convert TransactionObject into usable type
			SqlTransaction transactionObject = transactionManager.TransactionObject as SqlTransaction;
			
			helper = new SqlBulkCopy(connection, SqlBulkCopyOptions.CheckConstraints, transactionObject);
		}
		else
		{
			helper = new SqlBulkCopy(_connectionString, SqlBulkCopyOptions.CheckConstraints);
		}
		
		try
		{
		// The timeout is in seconds: 360 allows six minutes for the whole copy.
		helper.BulkCopyTimeout = 360;
		
		// assign the destination table name
		helper.DestinationTableName = "PrinterAdmin";
		
		// build and assign the tables columns to the bulkcopy class.
		DataTable table = new DataTable();
		// The column names must match the mapping names below. Because nulls are disallowed, a
		// null property fails when its row is added to the table, before anything is sent to the
		// server.
		table.Columns.Add("primaryKey", typeof(System.Int32)).AllowDBNull = false;
		table.Columns.Add("AdminName", typeof(System.String)).AllowDBNull = false;
		table.Columns.Add("AdminPassword", typeof(System.String)).AllowDBNull = false;

		// Hook up the bulk insert to the column mapping class
		helper.ColumnMappings.Add("primaryKey", "primaryKey");
		helper.ColumnMappings.Add("AdminName", "AdminName");
		helper.ColumnMappings.Add("AdminPassword", "AdminPassword");

		// Set which elements to bulk import.
		foreach (PrinterAdmin entity in entities)
		{
			// Only entities in the Added state are copied; all others are skipped, both here and
			// in the loop below.
			if (entity.EntityState == EntityState.Added)
			{
				DataRow row = table.NewRow();
				
				row["primaryKey"] = entity.PrimaryKey;
				row["AdminName"] = entity.AdminName;
				row["AdminPassword"] = PrinterAdminProviderBaseCore.EncryptPwd(entity.AdminPassword);

				table.Rows.Add(row);
			}
		}

		// All collected rows are sent in one call. Entities are accepted only after it returns, so
		// if the call throws, they remain in the Added state.
		helper.WriteToServer(table);
		
		// Clean up after ourselves.
		foreach (PrinterAdmin entity in entities)
		{
			if (entity.EntityState == EntityState.Added)
			{
				entity.AcceptChanges();
			}
		}
		}
		finally
		{
			helper.Close();
		}
	}
	#endregion
		
		#region Insert Methods

	#region PrinterAdmin
			/// <summary>
			///		Inserts a PrinterAdmin object into the datasource using a transaction.
			/// </summary>
			/// <remarks>
			///		Insert a record into the PrinterAdmin table.
			/// </remarks>
			/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
			/// <param name="entity">The <see cref="PrinterAdmin"/> instance.</param>
			public override bool Insert(TransactionManager transactionManager, PrinterAdmin entity)
			{
				Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase database = new Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase(_connectionString);
				DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.PrinterAdmin_Insert", _useStoredProcedure);
				database.AddInParameter(commandWrapper, "@PrimaryKey", DbType.Int32, entity.PrimaryKey);
				database.AddInParameter(commandWrapper, "@AdminName", DbType.String, entity.AdminName);
				// The password is encrypted before it is sent. The entity's own AdminPassword
				// property is not reassigned here.
				database.AddInParameter(commandWrapper, "@AdminPassword", DbType.String, PrinterAdminProviderBaseCore.EncryptPwd(entity.AdminPassword));

				int results = 0;
				OnDataRequesting(new CommandEventArgs(commandWrapper, "Insert", entity));
				if(transactionManager != null)
				{	
					results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);	
				}
				else
				{
					results = Utility.ExecuteNonQuery(database, commandWrapper);	
				}
				
				//refresh values
				entity.OriginalPrimaryKey = entity.PrimaryKey;
				
				// AcceptChanges runs whatever the affected-row count. With zero rows the method
				// returns false, but the entity is already marked as saved.
				entity.AcceptChanges();
				OnDataRequested(new CommandEventArgs(commandWrapper, "Insert", entity));
				return Convert.ToBoolean(results);
			}
	#endregion
	#endregion
		
		#region PrinterAdminProviderBase Members

		#region Update Methods

	#region PrinterAdmin
			/// <summary>
			/// 	Updates an existing row in the PrinterAdmin table.
			/// </summary>
			/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
			/// <param name="entity">The <see cref="PrinterAdmin"/> to modify.</param>
			public override bool Update(TransactionManager transactionManager, PrinterAdmin entity)
			{
				Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase database = new Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase(_connectionString);
				DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.PrinterAdmin_Update", _useStoredProcedure);
				database.AddInParameter(commandWrapper, "@PrimaryKey", DbType.Int32, entity.PrimaryKey);
				// The old key identifies the row, which allows the primary key itself to be
				// changed by this update.
				database.AddInParameter(commandWrapper, "@OriginalPrimaryKey", DbType.Int32, entity.OriginalPrimaryKey);
				database.AddInParameter(commandWrapper, "@AdminName", DbType.String, entity.AdminName);
				// The password is encrypted on every update, so an entity already holding an
				// encrypted value would have it encrypted a second time.
				database.AddInParameter(commandWrapper, "@AdminPassword", DbType.String, PrinterAdminProviderBaseCore.EncryptPwd(entity.AdminPassword));

				int results = 0;
				OnDataRequesting(new CommandEventArgs(commandWrapper, "Update", entity));
				if(transactionManager != null)
				{	
					results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);	
				}
				else
				{
					results = Utility.ExecuteNonQuery(database, commandWrapper);	
				}

				// refresh values
				if(DataRepository.Provider.EnableEntityTracking)
				{
					//Remove entity from the enity manager
					EntityManager.StopTracking(entity.EntityTrackingKey);
				}

				// After the update the original key matches the new key, so the next update
				// targets the row under its current key.
				entity.OriginalPrimaryKey = entity.PrimaryKey;
				
				entity.AcceptChanges();

				OnDataRequested(new CommandEventArgs(commandWrapper, "Update", entity));
		
				// As with Insert, the entity is accepted even when no row matched, and only the
				// return value reports that.
				return Convert.ToBoolean(results);
			}
	#endregion
	#endregion
		#endregion
	}
}
