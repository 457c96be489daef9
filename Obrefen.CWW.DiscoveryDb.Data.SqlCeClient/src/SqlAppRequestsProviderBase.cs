/*
 * Reads and writes rows of the AppRequests table in a SQL Server CE database for the shared
 * AppRequests provider contract. Delete, GetByPrimKey, Insert and Update open the table directly
 * through the PK_AppRequests index and work on updatable result sets. Find, GetPaged and GetAll
 * build SQL text or use a command from StoredProcedureProvider, then pass the reader to
 * AppRequestsProviderBaseCore.Fill, which applies the start and pageLength values. Each call
 * builds its own SqlCeDatabase from the connection string field, and writes switch to the
 * transaction manager's connection string when one is given. Delete and Update stop entity
 * tracking when DataRepository.Provider.EnableEntityTracking is on, and Insert and Update finish
 * by calling AcceptChanges on the entity.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlServerCe;


using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;

using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Data.SqlCeClient
{
	///<summary>
	/// This class is the DataAccessLayer Class to interact with MS SQL Server CE.
	///</summary>
	public class SqlAppRequestsProviderBase : AppRequestsProviderBase
	{


		#region Private Members
		
		/// <summary>
		/// Every method reads this value to build a new SqlCeDatabase. It stays null when the
		/// parameterless constructor is used until ConnectionString is assigned.
		/// </summary>
		private string _connectionString;
		/// <summary>
		/// Only GetAll and GetByMethodPK read this flag, which they pass to
		/// StoredProcedureProvider.GetCommandWrapper. It defaults to false.
		/// </summary>
		private bool _useStoredProcedure = false;
		/// <summary>
		/// Holds the value given to the constructor or the property and is exposed through
		/// ProviderInvariantName.
		/// </summary>
		private string _providerInvariantName;
		
		#endregion



		#region Constructors
		
		///<summary>
		/// Constructs a new instance of the <see cref="SqlAppRequestsProviderBase"/> class.
		///</summary>
		public SqlAppRequestsProviderBase()
		{
		}
		
		///<summary>
		/// Constructs a new instance of the <see cref="SqlAppRequestsProviderBase"/> class with provided parameters.
		///</summary>
		///<param name='connectionString'>Connection string to database MS SQL Server CE.</param>
		///<param name='useStoredProcedure'>Parameter to indicate whether to use storedProcedure or not.</param>
		///<param name='providerInvariantName'>Provider Invariant Name.</param>
		public SqlAppRequestsProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			this._connectionString = connectionString;
			this._useStoredProcedure = useStoredProcedure;
			this._providerInvariantName = providerInvariantName;
		}
		
		#endregion


		#region Properties
		///<summary>
		/// Sets the DataBase Connection String
		///</summary>
		public string ConnectionString
		{
			get {return _connectionString;}
			// A new value takes effect on the next call, because each method reads the field when
			// it builds its database.
			set {_connectionString = value;}
		}
		
		///<summary>
		/// Sets the UseStoredProcedure.
		///</summary>
		public bool UseStoredProcedure
		{
			get {return _useStoredProcedure;}
			set {this._useStoredProcedure = value;}
		}
		
		///<summary>
		/// Gets the Provider Invariant Name.
		///</summary>
		public string ProviderInvariantName
		{
			get {return _providerInvariantName;}
			set {_providerInvariantName = value;}
		}
		
		#endregion
		

		#region Delete Methods

		///<summary>
		///	Deletes a row from the DataSource.
		///</summary>
		///<param name='transactionManager'>A <see cref="TransactionManager"/> object.</param>
		///<param name='primKey'>Identity Key. Key to delete.</param>
		///<remarks>Deletes based on primary key(s).</remarks>
		///<returns>Returns true if operation is successful.</returns>
		public override bool Delete(TransactionManager transactionManager, long primKey)
		{
			#region Using Statments

			SqlCeDatabase database = new SqlCeDatabase(_connectionString);

			#endregion

			SqlCeCommand commandWrapper = new SqlCeCommand("AppRequests");
			// TableDirect opens the AppRequests table itself. The index and a Match range limit
			// the rows to those whose key equals primKey, so no SQL text is parsed.
			commandWrapper.CommandType = CommandType.TableDirect;
			commandWrapper.IndexName = "PK_AppRequests";
			commandWrapper.SetRange(DbRangeOptions.Match, new object[]{primKey}, null);
			
			int results = 0;
			// When a transaction manager is given, the database points at that manager's
			// connection string. Otherwise it points at the provider's own string.
			if (transactionManager != null)
			{
				database = new SqlCeDatabase(transactionManager.ConnectionString);
			}
			else
			{
				database = new SqlCeDatabase(_connectionString);
			}

			// The result set must be Updatable so that the row can be removed through
			// resultSet.Delete.
			using (SqlCeResultSet resultSet = SqlCeUtility.ExecuteResultSet(transactionManager, database, commandWrapper, ResultSetOptions.Scrollable|ResultSetOptions.Updatable))
			{
				// Only the first matching row is deleted. A missing key leaves results at 0.
				if (resultSet.Read())
				{
					resultSet.Delete();
					results++;
				}
			}
			// Tracking is stopped for the key built from the AppRequests type and primKey, whether
			// or not a row was found.
			if(DataRepository.Provider.EnableEntityTracking)
				EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(AppRequests), new object[]{primKey}));
			// Here results is only 0 or 1, so the method returns false when no row matched and
			// true when one row was deleted.
			if (results == 0)
				return false;
			return Convert.ToBoolean(results);			
		}
		
		#endregion
		
		#region Find Methods
		
		///<summary>
		///	Returns rows meeting the whereClause condition from the DataSource.
		///</summary>
		///<param name='transactionManager'>A <see cref="TransactionManager"/> object.</param>
		///<param name='whereClause'>Condition in the form of "... where some_column = 'abcd'". Function concatenates "... where " with whatever you pass in.</param>
		///<param name='start'>Record number, starting at 0, to start fetching.</param>
		///<param name='pageLength'>Number of records to return.</param>
		///<param name='count'>Out. Number of records in the table, without paging.</param>
		///<returns>Returns a typed collection of AppRequests objects.</returns>
		public override TList<AppRequests> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			// This joiner goes between the rebuilt conditions. It defaults to AND and is switched
			// to OR below.
			string SPACE = " AND ";
			// The count stays -1 unless the reader yields a second result set that holds a count.
			count = -1;
			// A whereClause that contains a semicolon returns an empty list with count -1 and runs
			// no query. A null whereClause throws NullReferenceException at this line.
			if(whereClause.IndexOf(";") > -1)
			{
				return new TList<AppRequests>();
			}

			SqlCeDatabase database = new SqlCeDatabase(_connectionString);

			SqlCeCommand commandWrapper = (SqlCeCommand)database.GetSqlStringCommand("SELECT * FROM [AppRequests]");
			
			
			// One operator joins every condition. If " OR " appears after index 0, all conditions
			// are joined by OR. For example, "PrimKey = 5 AND MethodPK = 2 OR RequestType = 1"
			// runs as three conditions joined by OR.
			if(whereClause.IndexOf(" OR ") > 0) SPACE = " OR ";
            // The split is case-sensitive, so only an uppercase AND or OR with a space on each
            // side separates conditions. A lowercase one stays inside a single condition's value.
            whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
            // Lowercasing lets the column names match regardless of case. It also lowercases the
            // values, so RequestParam1 and RequestParam2 are compared with lowercased text.
            string[] arrWhereConditions = whereClause.ToLower().Split('|');
			char[] equalSign = new char[] {'='};
			char[] singleQuote = new char[] {'\''};
			
            int i = 0;
            foreach(string condition in arrWhereConditions)
            {
                // The first condition is prefixed with WHERE and each later one with SPACE.
                if(i == 0)
				{
                    commandWrapper.CommandText += " WHERE ";
				}
                else
				{
                    commandWrapper.CommandText += SPACE;
				}

				// A condition must start with a known column name followed by a space or '='. The
				// value is what remains after the name, a leading '=', whitespace and surrounding
				// single quotes are stripped. For example, "primkey = '42'" yields "42". Any
				// operator other than = is not recognised, and text such as "> 5" stays in the
				// value.
				if(condition.Trim().StartsWith("primkey ") || condition.Trim().StartsWith("primkey="))
				{
					commandWrapper.CommandText += "PrimKey = @PrimKey";
					object oPrimKey = condition.Replace("primkey", String.Empty).Trim().TrimStart(equalSign).Trim().Trim(singleQuote);
					// The value is still the stripped string. The DbType only declares the column
					// type for the parameter.
					database.AddInParameter(commandWrapper, "@PrimKey", DbType.Int64, oPrimKey);
				
				}
				else if(condition.Trim().StartsWith("methodpk ") || condition.Trim().StartsWith("methodpk="))
				{
					commandWrapper.CommandText += "MethodPK = @MethodPK";
					object oMethodPK = condition.Replace("methodpk", String.Empty).Trim().TrimStart(equalSign).Trim().Trim(singleQuote);
					database.AddInParameter(commandWrapper, "@MethodPK", DbType.Int32, oMethodPK);
				
				}
				else if(condition.Trim().StartsWith("requesttype ") || condition.Trim().StartsWith("requesttype="))
				{
					commandWrapper.CommandText += "RequestType = @RequestType";
					object oRequestType = condition.Replace("requesttype", String.Empty).Trim().TrimStart(equalSign).Trim().Trim(singleQuote);
					database.AddInParameter(commandWrapper, "@RequestType", DbType.Int32, oRequestType);
				
				}
				else if(condition.Trim().StartsWith("requestdate ") || condition.Trim().StartsWith("requestdate="))
				{
					commandWrapper.CommandText += "RequestDate = @RequestDate";
					object oRequestDate = condition.Replace("requestdate", String.Empty).Trim().TrimStart(equalSign).Trim().Trim(singleQuote);
					database.AddInParameter(commandWrapper, "@RequestDate", DbType.DateTime, oRequestDate);
				
				}
				else if(condition.Trim().StartsWith("requestparam1 ") || condition.Trim().StartsWith("requestparam1="))
				{
					commandWrapper.CommandText += "RequestParam1 = @RequestParam1";
					object oRequestParam1 = condition.Replace("requestparam1", String.Empty).Trim().TrimStart(equalSign).Trim().Trim(singleQuote);
					database.AddInParameter(commandWrapper, "@RequestParam1", DbType.String, oRequestParam1);
				
				}
				else if(condition.Trim().StartsWith("requestparam2 ") || condition.Trim().StartsWith("requestparam2="))
				{
					commandWrapper.CommandText += "RequestParam2 = @RequestParam2";
					object oRequestParam2 = condition.Replace("requestparam2", String.Empty).Trim().TrimStart(equalSign).Trim().Trim(singleQuote);
					database.AddInParameter(commandWrapper, "@RequestParam2", DbType.String, oRequestParam2);
				
                }
				else
				{
					// A condition that does not start with one of the six column names aborts the
					// call with this exception before any query runs.
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + condition);
				}
				i++;
			}

			IDataReader reader = null;
			TList<AppRequests> rows =  new TList<AppRequests>();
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
				// The SQL selects every matching row, so start and pageLength are applied only by
				// Fill.
				AppRequestsProviderBaseCore.Fill(reader, rows, start, pageLength);

				// The command is a single SELECT, so this branch runs only if the reader still
				// offers a second result set with a count in its first column.
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0); 
				}
			}
			finally
			{
				// The reader is closed even when execution or Fill throws.
				if (reader != null) reader.Close();
			}
			
			return rows;
		}




		///<summary>
		///	Returns rows meeting the whereClause condition from the DataSource.
		///</summary>
		///<param name='parameters'>Parameter filters in a SqlFilterParameterCollection Class.</param>
		///<param name='transactionManager'>A <see cref="TransactionManager"/> object.</param>
		///<param name='orderBy'>Sort expression without reference to table. e.g. order by [Table].[Column] will not work, use "order by [Column]".</param>
		///<param name='start'>Record number, starting at 0, to start fetching.</param>
		///<param name='pageLength'>Number of records to return.</param>
		///<param name='count'>Out. Number of records in the table, without paging.</param>
		///<returns>Returns a typed collection of AppRequests objects.</returns>
		public override TList<AppRequests> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);

			SqlCeCommand commandWrapper = (SqlCeCommand)database.GetSqlStringCommand("SELECT * FROM [AppRequests]");
			
			// Null parameters leave the query unfiltered. Each parameter adds "Column = Name",
			// joined by AND. Column is inserted as text, while the value is bound under
			// param.Name.
			if(parameters != null)
			{
				for (int i = 0; i < parameters.Count; i++)
				{
					SqlFilterParameter param = parameters[i];
					if (i == 0)
					{
						commandWrapper.CommandText += " WHERE " + param.Column + " = " + param.Name;
					}
					else
					{
						commandWrapper.CommandText += " AND " + param.Column + " = " + param.Name;
					}
					commandWrapper.Parameters.AddWithValue(param.Name, param.Value);					
				}
			}
			
			IDataReader reader = null;
			TList<AppRequests> rows =  new TList<AppRequests>();
			
			// The count command swaps the SELECT * prefix for SELECT COUNT(*), so it keeps the
			// same WHERE text. It receives copies of each parameter's name and value.
			SqlCeCommand countCommand = new SqlCeCommand(commandWrapper.CommandText.Replace("SELECT * FROM [AppRequests]", "SELECT COUNT(*) FROM [AppRequests]"));
			foreach (SqlCeParameter p in commandWrapper.Parameters)
			{
				countCommand.Parameters.AddWithValue(p.ParameterName, p.Value);
			}
			// ORDER BY is added only after the count command has been built, so the count query
			// carries no ordering.
			if (!String.IsNullOrEmpty(orderBy))
			{
				commandWrapper.CommandText += " ORDER BY " + orderBy;
			}
			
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
				AppRequestsProviderBaseCore.Fill(reader, rows, start, pageLength);

				// Unlike the string-based Find, this count comes from a separate COUNT(*) query.
				// It is the total number of matching rows, not the size of the page. It runs after
				// Fill, while the reader is still open.
				count = SqlCeUtility.ExecuteCount(transactionManager, database, countCommand);
			}
			finally
			{
				if (reader != null) reader.Close();
			}
			return rows;			
		}		
		
		#endregion
		
		#region Get By Foreign Key Functions
		
		///<summary>
		///	Returns rows meeting the whereClause condition from the DataSource.
		///</summary>
		///<param name='transactionManager'>A <see cref="TransactionManager"/> object.</param>
		///<param name='start'>Record number, starting at 0, to start fetching.</param>
		///<param name='pageLength'>Number of records to return.</param>
		///<param name='count'>Out. Number of records in the table, without paging.</param>
		///<returns>Returns a typed collection of AppRequests objects.</returns>
		public override TList<AppRequests> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			#region Using Statements		
			
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			
			#endregion
			
			// The command comes from StoredProcedureProvider.GetCommandWrapper, which receives the
			// procedure name and the stored-procedure flag.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database,"dbo.AppRequests_Get_List", _useStoredProcedure);
			IDataReader reader = null;
			TList<AppRequests> rows = new TList<AppRequests>();
			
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
				AppRequestsProviderBaseCore.Fill(reader, rows, start, pageLength);

				// The count stays -1 unless the command returns a second result set whose first
				// row holds the total.
				count = -1;
				if(reader.NextResult() && reader.Read())
				{
				    count = reader.GetInt32(0); 
				}
			}
			finally
			{
				if (reader != null) reader.Close();
			}
			
			
			return rows;
		}
		
		
		
		///<summary>
		///	Returns rows meeting the whereClause condition from the DataSource.
		///</summary>
		///<param name='transactionManager'>A <see cref="TransactionManager"/> object.</param>
		///<param name='whereClause'>Condition in the form of "... where some_column = 'abcd'". Function concatenates "... where " with whatever you pass in.</param>
		///<param name='orderBy'>Sort expression without reference to table. e.g. order by [Table].[Column] will not work, use "order by [Column]".</param>
		///<param name='start'>Record number, starting at 0, to start fetching.</param>
		///<param name='pageLength'>Number of records to return.</param>
		///<param name='count'>Out. Number of records in the table, without paging.</param>
		///<returns>Returns a typed collection of AppRequests objects.</returns>
		public override TList<AppRequests> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			
			TList<AppRequests> rows = new TList<AppRequests>();
			
			using (SqlCeCommand cmd = new SqlCeCommand ( "SELECT * FROM [AppRequests]" ))
			{
				// whereClause and orderBy are appended to the SQL as they are given. A null or
				// empty value skips its clause.
				if (!String.IsNullOrEmpty(whereClause))
				{
					cmd.CommandText += " WHERE " + whereClause;
				}
				if (!String.IsNullOrEmpty(orderBy))
				{
					cmd.CommandText += " ORDER BY " + orderBy;
				}
						
				// The using block disposes the reader right after Fill has read it.
				if (transactionManager != null)
				{
					using (SqlCeDataReader rdr = Utility.ExecuteReader(transactionManager, cmd) as SqlCeDataReader)
					{
						AppRequestsProviderBaseCore.Fill(rdr, rows, start, pageLength);
					}
				}
				else
				{
					using (SqlCeDataReader rdr = Utility.ExecuteReader(database, cmd) as SqlCeDataReader)
					{
						AppRequestsProviderBaseCore.Fill(rdr, rows, start, pageLength);
					}
				}
								
				// The count query repeats the same WHERE text without ORDER BY. For example,
				// whereClause "MethodPK = 3" gives "SELECT COUNT(*) FROM [AppRequests] WHERE
				// MethodPK = 3".
				count = SqlCeUtility.ExecuteCount(transactionManager, database, new SqlCeCommand("SELECT COUNT(*) FROM [AppRequests]" + (String.IsNullOrEmpty(whereClause) ? String.Empty : " WHERE " + whereClause)));
			}
						
			return rows;
		}
		
		
		///<summary>
		///	Returns a typed collection of AppRequests objects.
		///</summary>
		///<param name='transactionManager'>A <see cref="TransactionManager"/> object.</param>
		///<param name='methodPK'>Method Primary Key.</param>
		///<param name='start'>Record number, starting at 0, to start fetching.</param>
		///<param name='pageLength'>Number of records to return.</param>
		///<param name='count'>Out. Number of records in the table, without paging.</param>
		///<returns>Returns a typed collection of AppRequests objects.</returns>
		public override TList<AppRequests> GetByMethodPK(TransactionManager transactionManager, System.Int32 methodPK, int start, int pageLength, out int count)
		{
			#region Using Statements			
			
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			
			#endregion
			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database,"dbo.AppRequests_GetByMethodPK", _useStoredProcedure);
			// methodPK is bound as @MethodPK with type Int32 for the command returned above.
			database.AddInParameter(commandWrapper, "@MethodPK", DbType.Int32, methodPK);
			
			IDataReader reader = null;
			TList<AppRequests> rows = new TList<AppRequests>();
			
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
				AppRequestsProviderBaseCore.Fill(reader, rows, start, pageLength);

				// As in GetAll, the count is -1 unless a second result set supplies it.
				count = -1;
				if(reader.NextResult() && reader.Read())
				{
				    count = reader.GetInt32(0); 
				}
			}
			finally
			{
				if (reader != null) reader.Close();
			}
			
			return rows;
		}
		

		
		#endregion
		
		#region Get By Primary Key Functions
		
		///<summary>
		///	Gets a row from the DataSource based on its primary key.
		///</summary>
		///<param name='transactionManager'>A <see cref="TransactionManager"/> object.</param>
		///<param name='primKey'>Identity Key. Key to retrieve.</param>
		///<param name='start'>Record number, starting at 0, to start fetching.</param>
		///<param name='pageLength'>Number of records to return.</param>
		///<param name='count'>Out. Number of records in the table, without paging.</param>
		///<returns>Returns an instance of the Entity class.</returns>
		public override AppRequests GetByPrimKey(TransactionManager transactionManager, long primKey, int start, int pageLength, out int count)
		{
			TList<AppRequests> results = new TList<AppRequests>();
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			
			using (SqlCeCommand commandWrapper = new SqlCeCommand("AppRequests"))
			{
				// This is the same direct seek on PK_AppRequests used by Delete, limited to rows
				// that match primKey.
				commandWrapper.CommandType = CommandType.TableDirect;
				commandWrapper.IndexName = "PK_AppRequests";
				commandWrapper.SetRange(DbRangeOptions.Match, new object[]{primKey}, null);
			
				if (transactionManager != null)
				{
					using (SqlCeDataReader dataReader = Utility.ExecuteReader(transactionManager, commandWrapper) as SqlCeDataReader)
					{
						AppRequestsProviderBaseCore.Fill(dataReader, results, start, pageLength);
					}
				}
				else
				{
					using (SqlCeDataReader dataReader = Utility.ExecuteReader(database, commandWrapper) as SqlCeDataReader)
					{
						AppRequestsProviderBaseCore.Fill(dataReader, results, start, pageLength);
					}
				}
				
				// The count is just the number of rows kept in results, not a table total.
				count = results.Count;
			}
			
			// One row returns the entity and no rows return null. More than one row throws
			// DataException.
			if (results.Count == 1)
			{
				return results[0];
			}
			else if (results.Count == 0)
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
		/// Bulk Insert TList collection to database
		/// NOTE: SqlCeBulkCopy is not supported.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entities">A <see cref="TList`AppRequests`"/> object to insert.</param>
		/// <remarks>Not Implememted</remarks>
		public override void BulkInsert(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.TList<AppRequests> entities)
		{
            // Every call throws, so callers must insert rows one at a time through Insert.
            throw new NotImplementedException("SQL Server Compact Edition does not support Bulk Copy operations.");
		}
		#endregion
		#region Insert Methods

		///<summary>
		///	Inserts a AppRequests object into the database.
		///</summary>
		///<param name='transactionManager'>A <see cref="TransactionManager"/> object.</param>
		///<param name='entity'>Row Attributes.</param>
		///<remarks>After insertion, the entity's PrimKey is set from the database; other server-default values are not pulled into entity.</remarks> 
		///<returns>Returns true if operation is successful.</returns>	
		public override bool Insert(TransactionManager transactionManager, AppRequests entity)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			int results = 0;

			using (SqlCeCommand commandWrapper = new SqlCeCommand("AppRequests"))
			{
				// No range is set, because the result set is used only to add a new row to the
				// table.
				commandWrapper.CommandType = CommandType.TableDirect;
				commandWrapper.IndexName = "PK_AppRequests";

				if (transactionManager != null)
				{
					database = new SqlCeDatabase(transactionManager.ConnectionString);
				}
				else
				{
					database = new SqlCeDatabase(_connectionString);
				}
				
				using (SqlCeResultSet resultSet = SqlCeUtility.ExecuteResultSet(transactionManager, database, commandWrapper, ResultSetOptions.Scrollable|ResultSetOptions.Updatable))
				{
					// PrimKey is not written to the record. Its value is read back from the
					// database after the insert.
					SqlCeUpdatableRecord record = resultSet.CreateRecord();
					record.SetValue(resultSet.GetOrdinal("MethodPK"), entity.MethodPK);
					record.SetValue(resultSet.GetOrdinal("RequestType"), entity.RequestType);
					record.SetValue(resultSet.GetOrdinal("RequestDate"), entity.RequestDate);
					record.SetValue(resultSet.GetOrdinal("RequestParam1"), entity.RequestParam1);
					record.SetValue(resultSet.GetOrdinal("RequestParam2"), entity.RequestParam2);
					// PositionOnInsertedRow leaves the cursor on the new row, so the next line can
					// read its generated PrimKey. The cast to long throws InvalidCastException if
					// that column does not hold an Int64.
					resultSet.Insert(record, DbInsertOptions.PositionOnInsertedRow);
					entity.PrimKey = (long)resultSet.GetValue(resultSet.GetOrdinal("PrimKey"));
					results++;
					
					
				
				}
			}
			
			// AcceptChanges runs only after the result set and command are disposed, and it is not
			// reached if the insert throws.
			entity.AcceptChanges();
				
			
			// results is always 1 at this point, so the method returns true. Failures surface as
			// exceptions.
			return Convert.ToBoolean(results);
		}

		#endregion
		
		#region Update Methods
   		
		///<summary>
		///	Updates an existing row in the DataSource with the primary key(s) specified in the entity.
		///</summary> 
		///<param name='transactionManager'>A <see cref="TransactionManager"/> object.</param>
		///<param name='entity'>The <c ccs="AppRequests"/> object to update.</param>
		///<remarks>Update Methods.</remarks> 
		///<returns>Returns true if operation is successful.</returns>	
		public override bool Update(TransactionManager transactionManager, AppRequests entity)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			int results = 0;

			using (SqlCeCommand commandWrapper = new SqlCeCommand("AppRequests"))
			{
				commandWrapper.CommandType = CommandType.TableDirect;
				commandWrapper.IndexName = "PK_AppRequests";
				// The seek uses entity.PrimKey, so the entity must already carry the key of an
				// existing row.
				commandWrapper.SetRange(DbRangeOptions.Match, new object[]{entity.PrimKey}, null);
			

				if (transactionManager != null)
				{
					database = new SqlCeDatabase(transactionManager.ConnectionString);
				}
				else
				{
					database = new SqlCeDatabase(_connectionString);
				}

				
				using (SqlCeResultSet resultSet = SqlCeUtility.ExecuteResultSet(transactionManager, database, commandWrapper, ResultSetOptions.Scrollable|ResultSetOptions.Updatable))
				{
					// If no row matches, nothing is written and the method returns false. Tracking
					// is still stopped and AcceptChanges still runs.
					if (resultSet.Read())
					{
						resultSet.SetValue(resultSet.GetOrdinal("MethodPK"), entity.MethodPK);
						resultSet.SetValue(resultSet.GetOrdinal("RequestType"), entity.RequestType);
						resultSet.SetValue(resultSet.GetOrdinal("RequestDate"), entity.RequestDate);
						resultSet.SetValue(resultSet.GetOrdinal("RequestParam1"), entity.RequestParam1);
						resultSet.SetValue(resultSet.GetOrdinal("RequestParam2"), entity.RequestParam2);
						// Update writes the values set above back to the current row.
						resultSet.Update();
						results++;
					}
				}
				
				
			}

			// Tracking is stopped with the entity's own EntityTrackingKey, rather than with a key
			// rebuilt from PrimKey as Delete does.
			if(DataRepository.Provider.EnableEntityTracking)
				EntityManager.StopTracking(entity.EntityTrackingKey);
			
			
			entity.AcceptChanges();
			
			return Convert.ToBoolean(results);
		}



		#endregion 
	}
}
