/*
 * Reads and writes rows of the NonCompliantPrinterSysObjectIDs table in a SQL Server Compact
 * database. Each row has an integer PrimKey and a string SysObjectID. Delete, GetByPrimKey, Insert
 * and Update open the table directly through the PK_NonCompliantPrinterSysObjectIDs index and work
 * on a result set. Find, GetAll and GetPaged run SELECT commands and turn reader rows into
 * entities through NonCompliantPrinterSysObjectIDsProviderBaseCore.Fill. Every method takes an
 * optional TransactionManager: when one is given, the command runs through it, and otherwise it
 * runs against a database built from the stored connection string. Paging is done either by Fill's
 * start and pageLength arguments or by reading every row and slicing the list in memory.
 */
#region Using Directives

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;
using SqlDataProviderCe = Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlServerCe;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Entities;

#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.SqlCeClient
{
	/// <summary>
	/// This class is the datasource for NonCompliantPrinterSysObjectIDs.
	/// </summary>
	public class SqlNonCompliantPrinterSysObjectIDsProviderBase : NonCompliantPrinterSysObjectIDsProviderBase
	{
		#region Declarations
		
		/// <summary>
		/// Connection string for every data method when no TransactionManager is passed; the
		/// parameterless constructor leaves it null, so it must be set through ConnectionString
		/// before any data call.
		/// </summary>
		private string _connectionString;
		/// <summary>
		/// Read only by GetAll, which passes it with the procedure name to
		/// StoredProcedureProvider.GetCommandWrapper; the other methods build their commands here
		/// regardless of this flag.
		/// </summary>
		private bool _useStoredProcedure;
		private string _providerInvariantName;

		#endregion
		
		#region Constructors
	
		///<summary>
		/// Initializes a new instance of the <see cref="SqlNonCompliantPrinterSysObjectIDsProviderBase"/> class.
		///</summary>
		public SqlNonCompliantPrinterSysObjectIDsProviderBase()
		{
		}

		///<summary>
		/// Initializes a new instance of the <see cref="SqlNonCompliantPrinterSysObjectIDsProviderBase"/> class.
		///</summary>
		/// <param name="connectionString">Specifies the connection string to be used.</param>
		/// <param name="useStoredProcedure">Specifies a value indicating whether to use Stored Procedure.</param>
		/// <param name="providerInvariantName">Specifies the invariant name for the client to use.</param>
		public SqlNonCompliantPrinterSysObjectIDsProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			// Stores the values as given; no check is made here, so a bad connection string only
			// surfaces when a data method opens the database.
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
		}
		
		#endregion
		
		#region Public Properties
		
		/// <summary>
		///	Gets or sets the connection string.
		/// </summary>
		/// <value>The connection string.</value>
		public string ConnectionString
		{
			get { return _connectionString; }
			set { _connectionString = value; }
		}
		
		/// <summary>
		/// Gets or sets the UseStoredProcedure.
		/// </summary>
		/// <value>The UseStoredProcedure.</value>
		public bool UseStoredProcedure
		{
			get { return _useStoredProcedure; }
			set { _useStoredProcedure = value; }
		}
		
		/// <summary>
		/// Gets or sets the invariant Name.
		/// </summary>
		/// <value>The invariant Name.</value>
		public string ProviderInvariantName
			{
				get { return _providerInvariantName; }
				set { _providerInvariantName = value; }
			}

		#endregion
		
		#region Data Methods
		
		
		/// <summary>
		///		Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="primKey">The primKey value of the row to delete.</param>
		/// <remarks>
		/// 	Deletes based on a primary key(s).
		/// </remarks>
		/// <returns>Returns true if operation suceeded</returns>
		public override bool Delete(TransactionManager transactionManager, int primKey)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			using(SqlCeCommand commandSql = new SqlCeCommand("NonCompliantPrinterSysObjectIDs"))
			{
				// TableDirect with an index name and a Match range seeks rows whose key equals
				// primKey through the index itself, with no SQL text to parse.
				commandSql.CommandType = CommandType.TableDirect;
				commandSql.IndexName = "PK_NonCompliantPrinterSysObjectIDs";
				commandSql.SetRange(DbRangeOptions.Match, new object[] {primKey}, null);
				int results = 0;

				// With a transaction, the result set is opened on the transaction manager's
				// connection string so the delete joins that work.
				database = transactionManager != null ? new SqlCeDatabase(transactionManager.ConnectionString) : new SqlCeDatabase(_connectionString);

				// The result set must be Updatable for rs.Delete to work, and Scrollable for the
				// positioning the read needs.
				using(SqlCeResultSet rs = SqlCeUtility.ExecuteResultSet(transactionManager, database, commandSql, ResultSetOptions.Scrollable | ResultSetOptions.Updatable))
				{
					// At most one row is removed, the first match on the primary key; results
					// stays 0 when no row has that key, so primKey 42 with no such row returns
					// false.
					if(rs.Read())
					{
						rs.Delete();
						results++;
					}
				}

			// Tracking is stopped by a key built from the entity type and primKey, and this runs
			// even when no row was found.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(NonCompliantPrinterSysObjectIDs), primKey));
			}
			return Convert.ToBoolean(results);
			}
		}	
		
		/// <summary>
		///		Select records from the database. 
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">A <see cref="string"/> instance that contains the WHERE clause</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns a typed collection of NonCompliantPrinterSysObjectIDs objects.</returns>
		public override TList<NonCompliantPrinterSysObjectIDs> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			// Joiner used to rebuild the conditions after splitting; it stays " AND " unless an "
			// OR " is found below.
			string SPACE = " AND ";
			// Set initial count
			count = -1;
			if (whereClause.IndexOf(";") > -1)
			{
				// possible SQL Inject
				return new TList<NonCompliantPrinterSysObjectIDs>();
			}
				
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			DbCommand commandSql = database.GetSqlStringCommand("SELECT * FROM [NonCompliantPrinterSysObjectIDs]");
			
			// The whole clause gets a single joiner: if " OR " occurs anywhere past the first
			// character, every condition is rejoined with OR, even ones first joined by AND.
			if (whereClause.IndexOf(" OR ") > 0)
			{
				SPACE = " OR ";
			}

			// Splitting happens before lowercasing, so only upper-case " AND " and " OR " act as
			// separators; a lower-case "and" stays inside one condition.
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			// Lowercasing lets column names match regardless of case; it also lowercases the
			// values, so "PrimKey = 5 AND SysObjectID = 'ABC'" becomes "primkey = 5" and
			// "sysobjectid = 'abc'".
			string[] conditions = whereClause.ToLower().Split('|');
			
			char[] equalSign = { '=' };
			char[] singleQuote = { '\'' };
			
			for (int i = 0; i < conditions.Length; i++)
			{
				string condition = conditions[i];
				if (i == 0)
				{
					// The first condition opens the WHERE; each later one is preceded by the
					// chosen joiner.
					commandSql.CommandText = commandSql.CommandText + @" WHERE ";
				}
				else
				{
					commandSql.CommandText = commandSql.CommandText + SPACE;
				}
				
				// Requiring a space or '=' right after the name keeps a longer column name that
				// merely starts with "primkey" from matching here.
				if(condition.Trim().StartsWith("primkey ") || condition.Trim().StartsWith("primkey="))
				{
					commandSql.CommandText = commandSql.CommandText + "PrimKey = @PrimKey";
					
					// Trace for " primkey = 5": removing the name leaves "  = 5", trimming gives
					// "= 5", dropping '=' and trimming gives "5", and stripping quotes leaves "5",
					// which is bound as an Int32 parameter.
					object value = condition.Replace("primkey", String.Empty).Trim().TrimStart(equalSign).Trim().Trim(singleQuote); 
					database.AddInParameter(commandSql, "@PrimKey", DbType.Int32, value);
					continue;
				}
				if(condition.Trim().StartsWith("sysobjectid ") || condition.Trim().StartsWith("sysobjectid="))
				{
					commandSql.CommandText = commandSql.CommandText + "SysObjectID = @SysObjectID";
					
					// Same peeling as for PrimKey: "sysobjectid = 'abc'" yields abc, bound as a
					// String parameter.
					object value = condition.Replace("sysobjectid", String.Empty).Trim().TrimStart(equalSign).Trim().Trim(singleQuote); 
					database.AddInParameter(commandSql, "@SysObjectID", DbType.String, value);
					continue;
				}
				
				// Any condition on another column, or in another form, aborts the whole call
				// before the query runs.
				throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + condition);
			}
			
			IDataReader reader = null;

			TList<NonCompliantPrinterSysObjectIDs> rows = new TList<NonCompliantPrinterSysObjectIDs>();
			try
			{
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandSql);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandSql);
				}

				// Fill skips the first start rows and keeps at most pageLength, so paging happens
				// while the reader is consumed.
				NonCompliantPrinterSysObjectIDsProviderBaseCore.Fill(reader, rows, start, pageLength);
				
				// count keeps its initial -1 unless the reader carries a second result whose first
				// column holds a total.
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
			}
			finally
			{
				// Closing in finally releases the reader even if Fill or the count read throws.
				if (reader != null) reader.Close();
			}
			
			return rows;
		}

		/// <summary>
		///		Selects rows from the DataSource based on a WHERE clause.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="parameters">A ParameterCollection containing column/value pairs for the WHERE clause.</param>
		/// <param name="orderBy">An expression used to specify the sort order.</param>
		/// <param name="start">Specifies the starting index of rows to return.</param>
		/// <param name="pageLength">Specifies how many rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns a typed collection of NonCompliantPrinterSysObjectIDs objects.</returns>
		public override TList<NonCompliantPrinterSysObjectIDs> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			SqlCeCommand commandSql = (SqlCeCommand)database.GetSqlStringCommand("SELECT * FROM [NonCompliantPrinterSysObjectIDs]");
			
			
			if (parameters != null)
			{
				int paramIndex = 0;
				for (; paramIndex < parameters.Count; paramIndex++)
				{
					SqlFilterParameter p = parameters[paramIndex];
					
					if (paramIndex == 0)
					{
						// Column and parameter name go into the text while the value is bound
						// separately; all filters are joined with AND and compared by equality
						// only.
						commandSql.CommandText = commandSql.CommandText + " WHERE " + p.Column + " = " + p.Name;
					}
					else
					{
						commandSql.CommandText = commandSql.CommandText + " AND " + p.Column + " = " + p.Name;
					}

					commandSql.Parameters.AddWithValue(p.Name, p.Value);
				}
			}
			
			if (!string.IsNullOrEmpty(orderBy))
			{
				// The sort expression is checked against the NonCompliantPrinterSysObjectIDsColumn
				// type by Utility.ParseSortExpression before being appended.
				commandSql.CommandText = commandSql.CommandText + " ORDER BY " + Utility.ParseSortExpression(typeof(NonCompliantPrinterSysObjectIDsColumn), orderBy);
			}
			
			TList<NonCompliantPrinterSysObjectIDs> results = new TList<NonCompliantPrinterSysObjectIDs>(); 
	
			IDataReader reader = null;
			
			try
			{
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandSql);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandSql);
				}

				TList<NonCompliantPrinterSysObjectIDs> all = new TList<NonCompliantPrinterSysObjectIDs>();
				// Every matching row is loaded first, then the page is copied out, so count can
				// report the full total.
				NonCompliantPrinterSysObjectIDsProviderBaseCore.Fill(reader, all, 0, int.MaxValue);
				// With 10 rows, start 4 and pageLength 3, indices 4, 5 and 6 are copied; a start
				// at or past the row count yields an empty list.
				for (int i = start; i < all.Count && i - start < pageLength; i++)
				{
					results.Add(all[i]);
				}
					
				// Total of matching rows before slicing; a second result set, if the reader has
				// one, overrides it.
				count = all.Count;
				
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
			}
			finally
			{
				if (reader != null) reader.Close();
			}

			return results;
		}

		/// <summary>
		///		Retrieves rows from the DataSource and fills a collection of <see cref="NonCompliantPrinterSysObjectIDs"/> objects.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns a typed collection of NonCompliantPrinterSysObjectIDs objects.</returns>
		public override TList<NonCompliantPrinterSysObjectIDs> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			// The command comes from StoredProcedureProvider.GetCommandWrapper, given the
			// procedure name and the _useStoredProcedure flag.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.NonCompliantPrinterSysObjectIDs_Get_List", _useStoredProcedure);

			    IDataReader reader = null;
			    TList<NonCompliantPrinterSysObjectIDs> records = new TList<NonCompliantPrinterSysObjectIDs>();
			    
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

				    // Paging is applied by Fill while reading, unlike GetPaged, which slices in
				    // memory.
				    NonCompliantPrinterSysObjectIDsProviderBaseCore.Fill(reader, records, start, pageLength);

				// Set totalCount to SqlCommand result second table
				    count = -1;
				// -1 means no total was returned; only a second result set with a row sets a real
				// count.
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

			return records;
		}

		/// <summary>
		///		Retrieves rows from the DataSource using a filter and fills a collection of <see cref="NonCompliantPrinterSysObjectIDs"/> objects.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">A <see cref="string"/> instance that contains the WHERE clause</param>
		/// <param name="orderBy">An expression used to specify the sort order.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns a typed collection of NonCompliantPrinterSysObjectIDs objects.</returns>
		public override TList<NonCompliantPrinterSysObjectIDs> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			TList<NonCompliantPrinterSysObjectIDs> results = new TList<NonCompliantPrinterSysObjectIDs>();
			
			
			using(SqlCeCommand commandSql = new SqlCeCommand("SELECT * FROM [NonCompliantPrinterSysObjectIDs]"))
			{
				
				if (!string.IsNullOrEmpty(whereClause))
				{
					// whereClause and orderBy are appended as given, with no parsing or
					// parameters, so they must be valid SQL for this table's columns.
					commandSql.CommandText = commandSql.CommandText + @" WHERE " + whereClause;
				}
				
				if (!string.IsNullOrEmpty(orderBy))
				{
					commandSql.CommandText = commandSql.CommandText + " ORDER BY " + orderBy;
				}
				
				TList<NonCompliantPrinterSysObjectIDs> all = new TList<NonCompliantPrinterSysObjectIDs>();
				
				if (transactionManager != null)
				{
					// Both branches fill the same list from row 0 with no limit; the page is cut
					// afterwards.
					using (SqlCeDataReader reader = Utility.ExecuteReader(transactionManager, commandSql) as SqlCeDataReader)
				{
						NonCompliantPrinterSysObjectIDsProviderBaseCore.Fill(reader, all, 0, int.MaxValue);
					}
				}
				else
				{
					using (SqlCeDataReader reader = Utility.ExecuteReader(database, commandSql) as SqlCeDataReader)
				{
						NonCompliantPrinterSysObjectIDsProviderBaseCore.Fill(reader, all, 0, int.MaxValue);
					}
				}
				
				// Same slicing as the parameterised Find: rows from start, at most pageLength of
				// them.
				for (int i = start; i < all.Count && i - start < pageLength; i++)
				{
					results.Add(all[i]);
				}
				
				// count is the number of rows matched before slicing, not the size of the returned
				// page.
				count = all.Count;
			}

			return results;
		}
		
		/// <summary>
		///		Retrieves a row from the DataSource by PK and fills a <see cref="NonCompliantPrinterSysObjectIDs"/> object.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="primKey">Key value used for filling the row.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>A <see cref="NonCompliantPrinterSysObjectIDs"/> object.</returns>
		public override NonCompliantPrinterSysObjectIDs GetByPrimKey(TransactionManager transactionManager, int primKey, int start, int pageLength, out int count)
		{
			TList<NonCompliantPrinterSysObjectIDs> records = new TList<NonCompliantPrinterSysObjectIDs>();
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			
				// Seeks on the primary-key index exactly as Delete does, so at most one row should
				// match.
				using(SqlCeCommand commandSql = new SqlCeCommand("NonCompliantPrinterSysObjectIDs"))
				{
					commandSql.CommandType = CommandType.TableDirect;
					commandSql.IndexName = "PK_NonCompliantPrinterSysObjectIDs";
					commandSql.SetRange(DbRangeOptions.Match, new object[] {primKey}, null);
					
					if (transactionManager != null)
					{
						using (SqlCeDataReader reader = Utility.ExecuteReader(transactionManager, commandSql) as SqlCeDataReader)
						{
							// start and pageLength apply to the matched rows, so a start above 0
							// with a single match leaves the list empty and the method returns
							// null.
							NonCompliantPrinterSysObjectIDsProviderBaseCore.Fill(reader, records, start, pageLength);
						}
					}
					else
					{
						using (SqlCeDataReader reader = Utility.ExecuteReader(database, commandSql) as SqlCeDataReader)
						{
							NonCompliantPrinterSysObjectIDsProviderBaseCore.Fill(reader, records, start, pageLength);
						}
					}
					
				    // count is the number of rows returned after paging, not a table total.
				    count = records.Count;	
				}
			// One row returns the entity, none returns null, and more than one throws
			// DataException.
			if (records.Count == 1)
			{
				return records[0];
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
		
		/// <summary>
		/// 	Bulk copy is not supported by SQL Server Compact Edition.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entities">The entities to insert.</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<NonCompliantPrinterSysObjectIDs> entities)
		{
			// Always throws; callers must insert entities one at a time with Insert.
			throw new NotImplementedException("SQL Server Compact Edition does not support Bulk Copy operations.");
		}
		
		/// <summary>
		///		Inserts a <see cref="NonCompliantPrinterSysObjectIDs"/> object.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">NonCompliantPrinterSysObjectIDs object to insert.</param>
		/// <remarks>
		///		After inserting into the datasource, the <see cref="NonCompliantPrinterSysObjectIDs"/> object will be updated with
		///		any Identity (AutoNumber) values.
		/// </remarks>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Insert(TransactionManager transactionManager, NonCompliantPrinterSysObjectIDs entity)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			
			int results = 0;
			
			
				// No range is set, because the result set is used only to create and insert a new
				// record.
				using(SqlCeCommand commandGet = new SqlCeCommand("NonCompliantPrinterSysObjectIDs"))
				{
					commandGet.CommandType = CommandType.TableDirect;
					commandGet.IndexName = "PK_NonCompliantPrinterSysObjectIDs";
					
					database = transactionManager != null ? new SqlCeDatabase(transactionManager.ConnectionString) : new SqlCeDatabase(_connectionString);
					
					using(SqlCeResultSet rs = SqlCeUtility.ExecuteResultSet(transactionManager, database, commandGet, ResultSetOptions.Scrollable | ResultSetOptions.Updatable))
					{
						SqlCeUpdatableRecord record = rs.CreateRecord();
					// Only SysObjectID is written; PrimKey is left for the database to assign and
					// is read back below.
					record.SetValue(rs.GetOrdinal("SysObjectID"), entity.SysObjectID);
					
					// PositionOnInsertedRow moves the cursor to the new row so the next GetValue
					// reads that row's generated PrimKey.
					rs.Insert(record, DbInsertOptions.PositionOnInsertedRow);
					// The generated key is written back to the entity, so later Update or Delete
					// calls on it target the stored row.
					entity.PrimKey = (int)rs.GetValue(rs.GetOrdinal("PrimKey"));
					results++;
					}
				}
			
			entity.AcceptChanges();
			// Reaching this line means the insert went through, since failures throw, so the
			// result is true whenever the method returns.
			return Convert.ToBoolean(results);
		}
		
		/// <summary>
		///		Updates an existing row in the DataSource with the property values of a NonCompliantPrinterSysObjectIDs object. 
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">NonCompliantPrinterSysObjectIDs object to update.</param>
		/// <remarks>
		/// 	Updates based on a primary key(s).
		/// </remarks>
		/// <returns>Returns true if operation suceeded</returns>
		public override bool Update(TransactionManager transactionManager, NonCompliantPrinterSysObjectIDs entity)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);

			int rowsAffected = 0;
			
			
			using(SqlCeCommand commandGet = new SqlCeCommand("NonCompliantPrinterSysObjectIDs"))
			{
			commandGet.CommandType = CommandType.TableDirect;
			commandGet.IndexName = "PK_NonCompliantPrinterSysObjectIDs";
				// Seeks the row by the entity's current PrimKey, so the entity must already hold a
				// stored key, for example one set by Insert.
				commandGet.SetRange(DbRangeOptions.Match, new object[] {entity.PrimKey}, null);
				
				database = transactionManager != null ? new SqlCeDatabase(transactionManager.ConnectionString) : new SqlCeDatabase(_connectionString);
				
				using(SqlCeResultSet rs = SqlCeUtility.ExecuteResultSet(transactionManager, database, commandGet, ResultSetOptions.Scrollable | ResultSetOptions.Updatable))
				{
					// If no row has that key, nothing is written and false is returned, yet
					// tracking is still stopped and AcceptChanges still runs below.
					if(rs.Read())
					{
						// Only SysObjectID is copied; PrimKey is the seek key and is never
						// changed.
						rs.SetValue(rs.GetOrdinal("SysObjectID"), entity.SysObjectID);
						
						rs.Update();
						rowsAffected++;
					}
				}
			}

			if (DataRepository.Provider.EnableEntityTracking)
			{
				// Stops tracking through the entity's own tracking key rather than building one
				// from PrimKey as Delete does.
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}

			entity.AcceptChanges();
			return Convert.ToBoolean(rowsAffected);
		}
		
		#endregion
	}
}
