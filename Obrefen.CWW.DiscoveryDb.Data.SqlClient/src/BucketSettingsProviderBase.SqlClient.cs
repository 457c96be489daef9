/*
 * Reads, inserts, updates and deletes BucketSettings rows in SQL Server. Each data method builds a
 * fresh SqlDatabase from the stored connection string and gets a command from
 * StoredProcedureProvider. It binds parameters and runs the command either inside the caller's
 * TransactionManager or directly on that database. Read methods fill a TList through
 * BucketSettingsProviderBaseCore.Fill and then look for a second result set that carries a total
 * count. Every command is bracketed by OnDataRequesting before execution and OnDataRequested after
 * it, so listeners see the command together with the entity or list. The three settings must be
 * supplied, by constructor or properties, before any data method runs, because the parameterless
 * constructor leaves them unset.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.SqlClient;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

	namespace Obrefen.CWW.DiscoveryDb.Data.SqlClient
	{
		#region SqlBucketSettingsProviderBase

		///<summary>
		/// SqlClient implementation of <see cref="Obrefen.CWW.DiscoveryDb.Data.Bases.BucketSettingsProviderBase"/>.
		///</summary>
		public class SqlBucketSettingsProviderBase : BucketSettingsProviderBase
		{
		#region Private members

			/// <summary>
			/// Read by every data method to create a new SqlDatabase per call, and by BulkInsert
			/// through the ConnectionString property; it stays null after the parameterless
			/// constructor until the property is set.
			/// </summary>
			private string _connectionString;
			/// <summary>
			/// Passed to StoredProcedureProvider.GetCommandWrapper by the fixed-name commands; the
			/// dynamic Find builds its command without reading it.
			/// </summary>
			private bool _useStoredProcedure;
			/// <summary>
			/// No method in this class reads this value; it is only stored and exposed through
			/// ProviderInvariantName.
			/// </summary>
			private string _providerInvariantName;

		#endregion
		
		#region Constructor

			///<summary>
			/// Constructs a new instance of the <see cref="SqlBucketSettingsProviderBase"/> class.
			///</summary>
			public SqlBucketSettingsProviderBase()
			{
			}
			
			///<summary>
			/// Constructs a new instance of the<see cref="SqlBucketSettingsProviderBase"/> class.
			///</summary>
			///<param name="connectionString">The connection string to be used by the provider.</param>
			///<param name="useStoredProcedure">Indicates whether stored procedures are to be used.</param>
			///<param name="providerInvariantName">The provider name.</param>
			public SqlBucketSettingsProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
			{
				// The values are stored as given with no validation, so a bad connection string
				// surfaces only when a data method first uses it.
				_connectionString = connectionString;
				_useStoredProcedure = useStoredProcedure;
				_providerInvariantName = providerInvariantName;
			}
		#endregion
		
		#region Properties
				
			/// <summary>
			/// Gets or sets the connection string for the database.
			/// </summary>
			/// <value>The connection string for the database.</value>
			public string ConnectionString
			{
				get {return _connectionString; }
				set {	_connectionString = value; }
			}
			
			/// <summary>
			/// Gets or sets the value indicating if stored procedures are to be used.
			/// </summary>
			/// <value>The value indicating if stored procedures are to be used.</value>
			public bool UseStoredProcedure
			{
				get {return _useStoredProcedure; }
				set {	_useStoredProcedure = value; }
			}

			/// <summary>
			/// Gets or sets the provider invariant name which is used the by the DataAccess Factory.
			/// </summary>
			/// <value>The provider invariant name which is used the by the DataAccess Factory.</value>
			public string ProviderInvariantName
			{
				get {return _providerInvariantName; }
				set {	_providerInvariantName = value; }
			}
		#endregion
		
		#region Delete Methods

			/// <summary>
			///	Deletes a row from the DataSource.
			/// </summary>
			/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
			/// <param name="name">. Primary Key.</param>
			/// <remarks>Deletes based on primary key(s).</remarks>
			/// <returns>Returns true if operation is successful.</returns>
			public override bool Delete(TransactionManager transactionManager, string name)
			{
				// A new Database is created on every call, so nothing connection-related is cached
				// between calls; when a TransactionManager is passed, this object still supplies
				// the command and the parameter binding.
				Database database = new SqlDatabase(_connectionString);
				
				// The fixed command name and the _useStoredProcedure flag go to GetCommandWrapper;
				// every fixed-name method in this class follows the same pattern.
				DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.BucketSettings_Delete", _useStoredProcedure);
				// AnsiString sends the key as non-Unicode text, the same way every other method
				// here binds @Name.
				database.AddInParameter(commandWrapper, "@Name", DbType.AnsiString, name);
				
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Delete")); 
				int results = 0;
				// With a transaction manager the delete joins the caller's transaction; without
				// one it runs as a standalone command on the database.
				if (transactionManager != null)
				{
					results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
				}
				else
				{
					results = Utility.ExecuteNonQuery(database, commandWrapper);
				}

				// Tracking is dropped for the key built from the name even when no row was
				// deleted; if the command throws, this step and OnDataRequested are both skipped.
				if ( DataRepository.Provider.EnableEntityTracking )
				{
					EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(BucketSettings), name));
				}

				this.OnDataRequested(new CommandEventArgs(commandWrapper, "Delete")); 
				// Zero affected rows, meaning no row had that name, returns false; any other count
				// converts to true, so 1 deleted row gives true.
				if (results == 0) return false;
				commandWrapper = null;
				return System.Convert.ToBoolean(results);	
			}

			#endregion
		
		#region Find Methods

			/// <summary>
			/// Returns rows from the DataSource that match the parameter list.
			/// </summary>
			/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
			/// <param name="whereClause">A <see cref="System.String"/> instance that contains the WHERE SQL clause.</param>
			/// <param name="start">Row number at which to start reading.</param>
			/// <param name="pageLength">Number of rows to return.</param>
			/// <param name="count">Number of rows in the DataSource.</param>
			/// <returns>Returns a typed collection of BucketSettings objects.</returns>
			public override TList<BucketSettings> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
			{
				// get count
				count = -1;
				// A where clause that contains a semicolon returns an empty list, with count still
				// -1, before any database object is created; a null clause throws
				// NullReferenceException here.
				if (whereClause.IndexOf(";") > -1) 
					return new TList<BucketSettings>();
				
				Database database = new SqlDatabase(_connectionString);
				DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.BucketSettings_Find", _useStoredProcedure);
			
				// The OR test and the splitting below match only the upper-case, space-surrounded
				// words " AND " and " OR ". One flag covers the whole clause, so a clause that
				// contains both words is sent as an OR search.
				bool searchUsingOR = false;
				if (whereClause.IndexOf(" OR ") > 0)
					searchUsingOR = true;
				
				database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, searchUsingOR);
				
				// Set supplied Input Parameters
				database.AddInParameter(commandWrapper, "@Name", DbType.AnsiString, System.DBNull.Value);
				// Every column parameter starts as DBNull, and the loop below overwrites only the
				// ones named in the clause.
				database.AddInParameter(commandWrapper, "@MaxGlobalThreads", DbType.Int32, System.DBNull.Value);
				database.AddInParameter(commandWrapper, "@MaxDiscThreads", DbType.Int32, System.DBNull.Value);
				database.AddInParameter(commandWrapper, "@MinDiscThreads", DbType.Int32, System.DBNull.Value);
				database.AddInParameter(commandWrapper, "@Weight", DbType.Int32, System.DBNull.Value);
				database.AddInParameter(commandWrapper, "@MaxItemsPerThread", DbType.Int32, System.DBNull.Value);
				database.AddInParameter(commandWrapper, "@MaxGlobalItems", DbType.Int32, System.DBNull.Value);
				database.AddInParameter(commandWrapper, "@MinItemsPerThread", DbType.Int32, System.DBNull.Value);

				// For example, "Name = 'Ab' AND Weight=5" becomes "name = 'ab'|weight=5" after the
				// replace and ToLower, giving the parts "name = 'ab'" and "weight=5". ToLower runs
				// on the whole clause, so values are lowercased as well as column names.
				whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
				string[] parts = whereClause.ToLower().Split('|');
				char[] equalSign = {'='};
				char[] singleQuote = {'\''};

				foreach (string s in parts)
				{
					// A part must begin with a column name followed by a space or '='. Tracing
					// "name = 'ab'": removing "name" leaves " = 'ab'", trimming and TrimStart('=')
					// leave " 'ab'", and the final Trim and Trim(quote) give ab.
					if(s.Trim().StartsWith("name ") || s.Trim().StartsWith("name="))
					{
						database.SetParameterValue(commandWrapper, "@Name", s.Replace("name", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
					}
					else if(s.Trim().StartsWith("maxglobalthreads ") || s.Trim().StartsWith("maxglobalthreads="))
					{
						// Requiring the trailing space or '=' means each prefix test matches only
						// its own column name, so longer names such as maxglobalthreads and
						// maxglobalitems never take each other's parts.
						database.SetParameterValue(commandWrapper, "@MaxGlobalThreads", s.Replace("maxglobalthreads", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
					}
					else if(s.Trim().StartsWith("maxdiscthreads ") || s.Trim().StartsWith("maxdiscthreads="))
					{
						database.SetParameterValue(commandWrapper, "@MaxDiscThreads", s.Replace("maxdiscthreads", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
					}
					else if(s.Trim().StartsWith("mindiscthreads ") || s.Trim().StartsWith("mindiscthreads="))
					{
						database.SetParameterValue(commandWrapper, "@MinDiscThreads", s.Replace("mindiscthreads", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
					}
					else if(s.Trim().StartsWith("weight ") || s.Trim().StartsWith("weight="))
					{
						database.SetParameterValue(commandWrapper, "@Weight", s.Replace("weight", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
					}
					else if(s.Trim().StartsWith("maxitemsperthread ") || s.Trim().StartsWith("maxitemsperthread="))
					{
						database.SetParameterValue(commandWrapper, "@MaxItemsPerThread", s.Replace("maxitemsperthread", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
					}
					else if(s.Trim().StartsWith("maxglobalitems ") || s.Trim().StartsWith("maxglobalitems="))
					{
						database.SetParameterValue(commandWrapper, "@MaxGlobalItems", s.Replace("maxglobalitems", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
					}
					else if(s.Trim().StartsWith("minitemsperthread ") || s.Trim().StartsWith("minitemsperthread="))
					{
						database.SetParameterValue(commandWrapper, "@MinItemsPerThread", s.Replace("minitemsperthread", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
					}
					else
					{
						// Any part that names none of the eight columns aborts the search with
						// ArgumentException before a command runs. That includes an empty where
						// clause and the blank part left by a trailing " AND ".
						throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + s);
					}
				}

				IDataReader reader = null;

				TList<BucketSettings> tmp = new TList<BucketSettings>();

				try
				{
					// OnDataRequesting sees the still-empty list, while OnDataRequested below
					// fires only if execution and Fill both succeed.
					this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Find",tmp)); 
					if (transactionManager != null)
					{
						reader = Utility.ExecuteReader(transactionManager, commandWrapper);
					}
					else
					{
						reader = Utility.ExecuteReader(database, commandWrapper);
					}
					
					// start and pageLength go to Fill rather than to the command, since this
					// command is given no paging parameters.
					BucketSettingsProviderBaseCore.Fill(reader, tmp, start, pageLength);
					// count stays -1 unless a second result set exists and has a row, in which
					// case its first column becomes the total.
					if (reader.NextResult()) //Advance to the next result set which should be the count (if the underlying SPROC returns one).
						if (reader.Read())
							count = reader.GetInt32(0);

					this.OnDataRequested(new CommandEventArgs(commandWrapper, "Find",tmp)); 
				}
				finally
				{
					// Closing in finally releases the reader even when Fill or an event handler
					// throws; if execution itself failed, reader is still null and nothing is
					// closed.
					if (reader != null) reader.Close();
					commandWrapper = null;
				}
				return tmp;
			}


			/// <summary>
			/// Gets all rows from the DataSource based on a collection of parameters.
			/// </summary>
			/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
			/// <param name="parameters">A <see cref="SqlFilterParameter"/> object.</param>
			/// <param name="orderBy">A <see cref="System.String"/> instance that contains the ORDER BY SQL clause.</param>
			/// <param name="start">Row number at which to start reading.</param>
			/// <param name="pageLength">Number of rows to return.</param>
			/// <param name="count">Number of rows in the DataSource.</param>
			/// <returns>Returns a typed collection of BucketSettings objects.</returns>
			public override TList<BucketSettings> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
			{
				Database database = new SqlDatabase(_connectionString);
				// The dynamic command receives the column enum, the filters, the ordering and the
				// paging values all at once, and its construction does not read
				// _useStoredProcedure.
				DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.BucketSettings_Find_Dynamic", typeof(BucketSettingsColumn), parameters, orderBy, start, pageLength);

				// A null collection adds no parameters; otherwise each filter is bound under its
				// own name and DbType, with the value taken from GetValue.
				if (parameters != null)
				{
					foreach (SqlFilterParameter parameter in parameters)
					{
						database.AddInParameter(commandWrapper, parameter.Name, parameter.DbType, parameter.GetValue());
					}
				}

				IDataReader reader = null;

				TList<BucketSettings> tmp = new TList<BucketSettings>();
				try
				{
					this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Find",tmp)); 
					if (transactionManager != null)
					{
						reader = Utility.ExecuteReader(transactionManager, commandWrapper);
					}
					else
					{
						reader = Utility.ExecuteReader(database, commandWrapper);
					}
					
					// Fill keeps every row from 0 up to int.MaxValue, because start and pageLength
					// were already handed to the command.
					BucketSettingsProviderBaseCore.Fill(reader, tmp, 0, int.MaxValue);
					// If no second result set arrives, count falls back to the number of rows
					// read, so 7 rows read gives a count of 7.
					count = tmp.Count;
					if (reader.NextResult()) //Advance to the next result set which should be the count (if the underlying SPROC returns one).
						if (reader.Read())
							count = reader.GetInt32(0); 

					this.OnDataRequested(new CommandEventArgs(commandWrapper, "Find",tmp)); 
				}
				finally
				{
					if (reader != null) reader.Close();
					commandWrapper = null;
				}
				return tmp;
			}
						
		#endregion
		
		#region Get Methods

			/// <summary>
			/// Returns all rows from the DataSource.
			/// </summary>
			/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
			/// <param name="start">Row number at which to start reading.</param>
			/// <param name="pageLength">Number of rows to return.</param>
			/// <param name="count">Number of rows in the DataSource.</param>
			/// <returns>Returns a typed collection of BucketSettings objects.</returns>
			public override TList<BucketSettings> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
			{
				Database database = new SqlDatabase(_connectionString);
				// The list command gets no parameters, so the whole table is requested, and start
				// and pageLength act only through Fill.
				DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.BucketSettings_Get_List", _useStoredProcedure);

				IDataReader reader = null;

				TList<BucketSettings> tmp = new TList<BucketSettings>();
				try
				{
					this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetAll",tmp)); 
					if (transactionManager != null)
					{
						reader = Utility.ExecuteReader(transactionManager, commandWrapper);
					}
					else
					{
						reader = Utility.ExecuteReader(database, commandWrapper);
					}

					BucketSettingsProviderBaseCore.Fill(reader, tmp, start, pageLength);
					// Set after Fill, so count is -1 whenever the command returns no second result
					// set with a row.
					count = -1;
					if (reader.NextResult()) //Advance to the next result set which should be the count (if the underlying SPROC returns one).
						if (reader.Read())
							count = reader.GetInt32(0);

					this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetAll",tmp)); 
				}
				finally
				{
					if (reader != null) reader.Close();
					commandWrapper = null;
				}
				return tmp;
			}
						
			/// <summary>
			/// Returns a page of rows from the DataSource.
			/// </summary>
			/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
			/// <param name="whereClause">A <see cref="System.String"/> instance that contains the WHERE SQL clause.</param>
			/// <param name="orderBy">A <see cref="System.String"/> instance that contains the ORDER BY SQL clause.</param>
			/// <param name="start">Row number at which to start reading.</param>
			/// <param name="pageLength">Number of rows to return.</param>
			/// <param name="count">Number of rows in the DataSource.</param>
			/// <returns>Returns a typed collection of BucketSettings objects.</returns>
			public override TList<BucketSettings> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
			{
				Database database = new SqlDatabase(_connectionString);
				DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.BucketSettings_GetPaged", _useStoredProcedure);

				// The where and order strings are passed whole as Unicode text; unlike the
				// string-based Find, nothing is parsed or rejected here.
				database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
				database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
				// start travels as @PageIndex and pageLength as @PageSize, so paging is left to
				// the command and Fill below keeps every row it returns.
				database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
				database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);
				
				IDataReader reader = null;

				TList<BucketSettings> tmp = new TList<BucketSettings>();
				try
				{
					
					this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetPaged",tmp)); 
					if (transactionManager != null)
					{
						reader = Utility.ExecuteReader(transactionManager, commandWrapper);
					}
					else
					{
						reader = Utility.ExecuteReader(database, commandWrapper);
					}

					BucketSettingsProviderBaseCore.Fill(reader, tmp, 0, int.MaxValue);
					// Falls back to the number of rows read when no count result set follows.
					count = tmp.Count;
					if (reader.NextResult()) //Advance to the next result set which should be the count (if the underlying SPROC returns one).
						if (reader.Read())
							count = reader.GetInt32(0);

					this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetPaged",tmp)); 
				}
				catch(Exception)
				{
					// A bare throw keeps the original stack trace, and the finally block still
					// closes the reader.
					throw;
				}
				
				finally
				{
					if (reader != null) reader.Close();
					commandWrapper = null;
				}
				return tmp;
			}
			
		#endregion
				
		#region GetByName

			///<summary>
			/// Gets the row from the datasource with the given name. 
			///</summary>
			/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
			///<param name="name"></param>
			///<remarks></remarks>
			///<returns>A <see cref="BucketSettings"/> instance, or null if none is found.</returns> 
			public override BucketSettings GetByName(TransactionManager transactionManager, string name, int start, int pageLength, out int count)
			{
				Database database = new SqlDatabase(_connectionString);
				DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.BucketSettings_GetByName", _useStoredProcedure);

				// The name is bound the same way as in Delete and Insert, so lookups use the same
				// AnsiString key.
				database.AddInParameter(commandWrapper, "@Name", DbType.AnsiString, name);
				
				IDataReader reader = null;

				TList<BucketSettings> tmp = new TList<BucketSettings>();
				try
				{
					
					this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByName",tmp)); 
					if (transactionManager != null)
					{
						reader = Utility.ExecuteReader(transactionManager, commandWrapper);
					}
					else
					{
						reader = Utility.ExecuteReader(database, commandWrapper);
					}

					BucketSettingsProviderBaseCore.Fill(reader, tmp, start, pageLength);
					// Set after Fill, so count stays -1 unless a second result set supplies it.
					count = -1;
					if (reader.NextResult()) //Advance to the next result set which should be the count (if the underlying SPROC returns one).
						if (reader.Read())
							count = reader.GetInt32(0);

					this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetByName",tmp)); 
				}
				finally
				{
					if (reader != null) reader.Close();
					commandWrapper = null;
				}
				// Name is the primary key, so one or zero rows are the expected outcomes: one
				// returns that entity, zero returns null, and two or more throw DataException
				// after the reader has been closed.
				if (tmp.Count == 1)
				{
					return tmp[0];
				}
				else if (tmp.Count == 0)
				{
					return null;
				}
				else
				{
					throw new System.Data.DataException("Cannot find the unique instance of the class.");
				}
			}
		#endregion
		
		#region BulkInsert
		/// <summary>
		/// Inserts multiple rows into the DataSource with a SQL BULK COPY operation.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entities">A <see cref="TList&lt;BucketSettings&gt;"/> instance.</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<BucketSettings> entities)
		{
			SqlBulkCopy bulkCopy = null;
			
			// An open TransactionManager lends its connection and transaction, so the copy commits
			// or rolls back with the caller's work; an absent or closed manager makes the copy
			// open its own connection from ConnectionString.
			if (transactionManager != null && transactionManager.IsOpen)
			{
				SqlConnection conn = transactionManager.TransactionObject.Connection as System.Data.SqlClient.SqlConnection;
				SqlTransaction tran = transactionManager.TransactionObject as System.Data.SqlClient.SqlTransaction;
				// CheckConstraints makes the server check the destination table's constraints for
				// the copied rows.
				bulkCopy = new SqlBulkCopy(conn, SqlBulkCopyOptions.CheckConstraints, tran);
			}
			else
			{
				bulkCopy = new SqlBulkCopy(this.ConnectionString, SqlBulkCopyOptions.CheckConstraints);
			}
			
			// BulkCopyTimeout is in seconds, so a copy that runs longer than six minutes ends with
			// a timeout exception.
			bulkCopy.BulkCopyTimeout = 360;
			
			bulkCopy.DestinationTableName = "BucketSettings";

			DataTable dt = new DataTable();
			
			// Every column refuses DBNull, so all eight values must be present for a row to be
			// accepted into the table.
			dt.Columns.Add("Name", typeof(System.String)).AllowDBNull = false;
			dt.Columns.Add("MaxGlobalThreads", typeof(System.Int32)).AllowDBNull = false;
			dt.Columns.Add("MaxDiscThreads", typeof(System.Int32)).AllowDBNull = false;
			dt.Columns.Add("MinDiscThreads", typeof(System.Int32)).AllowDBNull = false;
			dt.Columns.Add("Weight", typeof(System.Int32)).AllowDBNull = false;
			dt.Columns.Add("MaxItemsPerThread", typeof(System.Int32)).AllowDBNull = false;
			dt.Columns.Add("MaxGlobalItems", typeof(System.Int32)).AllowDBNull = false;
			dt.Columns.Add("MinItemsPerThread", typeof(System.Int32)).AllowDBNull = false;
			
			// Each mapping pairs a DataTable column with the destination column of the same name,
			// so the copy matches columns by name rather than by position.
			bulkCopy.ColumnMappings.Add("Name", "Name");
			bulkCopy.ColumnMappings.Add("MaxGlobalThreads", "MaxGlobalThreads");
			bulkCopy.ColumnMappings.Add("MaxDiscThreads", "MaxDiscThreads");
			bulkCopy.ColumnMappings.Add("MinDiscThreads", "MinDiscThreads");
			bulkCopy.ColumnMappings.Add("Weight", "Weight");
			bulkCopy.ColumnMappings.Add("MaxItemsPerThread", "MaxItemsPerThread");
			bulkCopy.ColumnMappings.Add("MaxGlobalItems", "MaxGlobalItems");
			bulkCopy.ColumnMappings.Add("MinItemsPerThread", "MinItemsPerThread");
			
			foreach (Entities.BucketSettings entity in entities)
			{
				// Only entities in the Added state are copied and others are skipped; an empty
				// list, or one with no Added entities, still sends an empty table.
				if (entity.EntityState == EntityState.Added)
				{
					DataRow row = dt.NewRow();
					
					row["Name"] = entity.Name;
					row["MaxGlobalThreads"] = entity.MaxGlobalThreads;
					row["MaxDiscThreads"] = entity.MaxDiscThreads;
					row["MinDiscThreads"] = entity.MinDiscThreads;
					row["Weight"] = entity.Weight;
					row["MaxItemsPerThread"] = entity.MaxItemsPerThread;
					row["MaxGlobalItems"] = entity.MaxGlobalItems;
					row["MinItemsPerThread"] = entity.MinItemsPerThread;
					
					dt.Rows.Add(row);
				}
			}
			
			try
			{
				// If WriteToServer throws, the finally block still closes the copy and the
				// exception leaves before any entity's changes are accepted.
				bulkCopy.WriteToServer(dt);
			}
			finally
			{
				bulkCopy.Close();
			}

			// Changes are accepted only after a successful write, and only for the entities that
			// were copied, because the same Added check is repeated here.
			foreach (Entities.BucketSettings entity in entities)
			{
				if (entity.EntityState == EntityState.Added)
				{
					entity.AcceptChanges();
				}
			}
		}
		#endregion
		
		#region Insert Methods
		
		/// <summary>
		/// Inserts a BucketSettings record.
		/// </summary>
		/// <param name="entity">BucketSettings Entity</param>
		/// <remarks>After the insert operation succeeds, pending changes, if any, are accepted and the original values updated (to reflect current database values) via <see cref="BucketSettings.AcceptChanges()"/>.</remarks>
		/// <returns>Returns true if operation is successful.</returns>
		/// <remarks>An exception is thrown if the insert operation failed and no record is persisted to the underlying datastore.</remarks>
		public override bool Insert(TransactionManager transactionManager, BucketSettings entity)
		{
			Database database = new SqlDatabase(_connectionString);		
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.BucketSettings_Insert", _useStoredProcedure);
			
			// All eight columns, the key included, come from the entity, and no output parameter
			// is declared, so nothing is read back from the database.
			database.AddInParameter(commandWrapper, "@Name", DbType.AnsiString, entity.Name);
			database.AddInParameter(commandWrapper, "@MaxGlobalThreads", DbType.Int32, entity.MaxGlobalThreads);
			database.AddInParameter(commandWrapper, "@MaxDiscThreads", DbType.Int32, entity.MaxDiscThreads);
			database.AddInParameter(commandWrapper, "@MinDiscThreads", DbType.Int32, entity.MinDiscThreads);
			database.AddInParameter(commandWrapper, "@Weight", DbType.Int32, entity.Weight);
			database.AddInParameter(commandWrapper, "@MaxItemsPerThread", DbType.Int32, entity.MaxItemsPerThread);
			database.AddInParameter(commandWrapper, "@MaxGlobalItems", DbType.Int32, entity.MaxGlobalItems);
			database.AddInParameter(commandWrapper, "@MinItemsPerThread", DbType.Int32, entity.MinItemsPerThread);
			int results = 0;
			
			this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Insert", entity)); 
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			
			// OriginalName is set to the inserted Name so that a later Update sends it as
			// @OriginalName. This step and AcceptChanges run whatever the affected-row count, but
			// are skipped if the command threw.
			entity.OriginalName = entity.Name;
			entity.AcceptChanges();
			this.OnDataRequested(new CommandEventArgs(commandWrapper, "Insert", entity));
			// A nonzero affected-row count gives true and zero gives false.
			return System.Convert.ToBoolean(results);
		}
		
		#endregion
				
		#region Update Methods
		
		/// <summary>
		/// Updates an existing BucketSettings record.
		/// </summary>
		/// <param name="entity">BucketSettings Entity</param>
		/// <remarks>After the update operation succeeds, pending changes, if any, are accepted and the original values updated (to reflect current database values) via <see cref="BucketSettings.AcceptChanges()"/>.</remarks>
		/// <returns>Returns true if operation is successful.</returns>
		/// <remarks>An exception is thrown if the update operation failed and no record is updated in the underlying datastore.</remarks>
		public override bool Update(TransactionManager transactionManager, BucketSettings entity)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.BucketSettings_Update", _useStoredProcedure);
			
			database.AddInParameter(commandWrapper, "@Name", DbType.AnsiString, entity.Name);
			// Both the current Name and the OriginalName are sent, so a renamed entity, for
			// example OriginalName 'a' and Name 'b', passes both its last saved key and its new
			// one.
			database.AddInParameter(commandWrapper, "@OriginalName", DbType.AnsiString, entity.OriginalName);
			database.AddInParameter(commandWrapper, "@MaxGlobalThreads", DbType.Int32, entity.MaxGlobalThreads);
			database.AddInParameter(commandWrapper, "@MaxDiscThreads", DbType.Int32, entity.MaxDiscThreads);
			database.AddInParameter(commandWrapper, "@MinDiscThreads", DbType.Int32, entity.MinDiscThreads);
			database.AddInParameter(commandWrapper, "@Weight", DbType.Int32, entity.Weight);
			database.AddInParameter(commandWrapper, "@MaxItemsPerThread", DbType.Int32, entity.MaxItemsPerThread);
			database.AddInParameter(commandWrapper, "@MaxGlobalItems", DbType.Int32, entity.MaxGlobalItems);
			database.AddInParameter(commandWrapper, "@MinItemsPerThread", DbType.Int32, entity.MinItemsPerThread);
			int results = 0;
			this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Update", entity)); 
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}

			// Tracking stops under the entity's current tracking key before OriginalName is reset
			// below, whatever the affected-row count.
			if ( DataRepository.Provider.EnableEntityTracking )
			{
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}
			
			// From here on, the current Name is what the next Update sends as @OriginalName, as
			// after an Insert.
			entity.OriginalName = entity.Name;
			entity.AcceptChanges();
			this.OnDataRequested(new CommandEventArgs(commandWrapper, "Update", entity));

			// The boolean comes from the affected-row count, as in Insert, although the entity has
			// already accepted its changes by this point.
			return System.Convert.ToBoolean(results);
		}
		#endregion
	} // end class
	#endregion
} // end namespace
