/*
 * Reads and writes rows of the MaintenanceAssistant table in a SQL Server Compact database, on
 * behalf of the provider base it derives from. Single-row work (Delete, Insert, Update,
 * GetByDiscoveryDataFK) opens the table directly through the IX_MaintenanceAssistant index and
 * seeks on DiscoveryDataFK. The Find, GetAll and GetPaged queries instead run SQL text, or a
 * command from StoredProcedureProvider, and fill a TList through the shared Fill helpers. Each
 * call builds its own SqlCeDatabase from the stored connection string, or from the
 * TransactionManager's when one is given, so the instance keeps only its three settings. Insert
 * and Update both set OriginalDiscoveryDataFK to the current key so that the next Update can seek
 * the row by it.
 */
using System;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.SqlServerCe;
using SqlServerCETypes=System.Data.SqlServerCe;
using System.Data.Common;
using System.Data.SqlTypes;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;

namespace Obrefen.CWW.DiscoveryDb.Data.SqlCeClient
{
	///<summary>
	///This class is the base class for any <see cref="MaintenanceAssistantProviderBase"/> implementation.
	///Connection-based access (select, insert, update and delete) to the <c>MaintenanceAssistant</c> table.
	///</summary>
	public class SqlMaintenanceAssistantProviderBase : MaintenanceAssistantProviderBase
	{
		// Private members
		private string _connectionString;
		/// <summary>
		/// Passed to StoredProcedureProvider.GetCommandWrapper by GetAll; none of the other queries
		/// in this class read it.
		/// </summary>
		private bool _useStoredProcedure;
		/// <summary>
		/// Kept only for the property below; no method in this class reads it.
		/// </summary>
		private string _providerInvariantName;
	
		///<summary>
		/// Default constructor
		///</summary>
		public SqlMaintenanceAssistantProviderBase()
		{
		}
		
		///<summary>
		/// Constructs a new instance of the <see cref="SqlMaintenanceAssistantProviderBase"/> class.
		///</summary>
		public SqlMaintenanceAssistantProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			// The parameterless constructor leaves all three values unset, so ConnectionString
			// must be assigned before any data method runs, because each method builds its
			// SqlCeDatabase from _connectionString.
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
		}
		
		///<summary>
		/// The connection string for the current instance of the <see cref="SqlMaintenanceAssistantProviderBase"/> class.
		///</summary>
		public string ConnectionString
		{
			// Read at the start of every data call rather than captured once, so a new value takes
			// effect on the next call.
			get { return _connectionString; }
			set { _connectionString = value; }
		}
		
		///<summary>
		/// Toggles whether to use stored procedures or not, for the current instance of the <see cref="SqlMaintenanceAssistantProviderBase"/> class.
		///</summary>
		public bool UseStoredProcedure
		{
			// Only GetAll passes this flag on; the Find, GetPaged and table-direct methods build
			// their commands themselves whatever its value.
			get { return _useStoredProcedure; }
			set { _useStoredProcedure = value; }
		}
		
		///<summary>
		/// Provider invariant name.
		///</summary>
		public string ProviderInvariantName
		{
			get { return _providerInvariantName; }
			set { _providerInvariantName = value; }
		}
		
		/// <summary>
		///	Deletes a row from the DataSource.
		///	Key column (not necessarily PK) is using a non-unique Index.
		/// </summary>
		/// <param name="discoveryDataFK"> A <c>Int32</c> instance that is the parameter associated with the <c>DiscoveryDataFK</c> column of the <c>MaintenanceAssistant</c> table.</param>

		/// <remarks>public override bool Delete(TransactionManager transactionManager, System.Int32 
		/// discoveryDataFK)</remarks> 
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Delete(TransactionManager transactionManager, System.Int32 discoveryDataFK)
		{
			// This instance is replaced below, once the code knows whether a transaction's
			// connection string applies.
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			
			// With CommandType.TableDirect the command text is a table name, not SQL, and
			// IndexName together with SetRange limits the rows to those whose indexed key equals
			// discoveryDataFK.
			System.Data.SqlServerCe.SqlCeCommand cmd = new System.Data.SqlServerCe.SqlCeCommand("MaintenanceAssistant");
			cmd.CommandType = System.Data.CommandType.TableDirect;
			cmd.IndexName = @"IX_MaintenanceAssistant";
			// DbRangeOptions.Match with a one-element start array and a null end seeks the rows
			// whose DiscoveryDataFK equals the argument.
			cmd.SetRange(DbRangeOptions.Match, new object[] { discoveryDataFK }, null);
						
			int results = 0;
			
			// A supplied TransactionManager decides which connection string the database uses, and
			// it is also passed to ExecuteResultSet below.
			if (transactionManager != null)
			{
				database = new SqlCeDatabase(transactionManager.ConnectionString);
			}
			else
			{
				database = new SqlCeDatabase(_connectionString);
			}
			
			// The result set must be Updatable for reader.Delete to work, and the using block
			// disposes it once the change is made.
			using (SqlCeResultSet reader = SqlCeUtility.ExecuteResultSet(transactionManager, database, cmd, ResultSetOptions.Updatable | ResultSetOptions.Scrollable))
			{
			// Reads once, so at most the first row in the matched range is deleted and results can
			// only be 0 or 1.
			if (reader.Read())
			{
				reader.Delete();
					
				results++;
				
			}	
			}
			
			// The tracking key is built from discoveryDataFK alone, the same value used for the
			// seek.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(MaintenanceAssistant), discoveryDataFK));
			}
			
			// No matching row returns false; otherwise results is 1 and Convert.ToBoolean(1)
			// returns true.
			if (results == 0)
				return false;
				
			return Convert.ToBoolean(results);
		}
		
		#region Find Methods

		/// <summary>
		///	Finds rows in the DataSource that match the filter expression.
		/// </summary>
		/// <param name="whereClause">Specifies a SQL WHERE clause that filters the results that are returned from the underlying data source.</param>
		/// <param name="start">Row number, of the first row to return</param>
		/// <param name="pageLength">Number of rows to return</param>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="count">returns the total number of rows in the source defined by the filter expression</param>
		/// <remarks>
		/// 	This method is mostly used to build a drop down list of items in a user interface
		/// </remarks>
		/// <remarks>public override TList&lt;MaintenanceAssistant&gt; Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)</remarks>
		/// <returns>A <see cref="TList`MaintenanceAssistant`"/> instance that are the result of a find operation.</returns>
		public override TList<MaintenanceAssistant> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			// Holds the joiner for each later clause part; it is reassigned in the loop before
			// use.
			string SPACE = " AND ";
			// Stays -1 unless the reader returns a second result set carrying a total.
			count = -1;
			// Reject multiple statements
			if (whereClause.IndexOf(";") > -1)
			{
				// Any semicolon in the clause ends the call with an empty list before a database
				// or command is created.
				return new TList<MaintenanceAssistant>();
			}

			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			
			System.Data.Common.DbCommand cmd = database.GetSqlStringCommand("SELECT * FROM [MaintenanceAssistant]");

			// Puts a '|' before each " AND " or " OR " so that the split keeps the keyword at the
			// start of each later part; for example "DiscoveryDataFK = 5 AND FaultLogURI = 'x'"
			// becomes the parts "discoverydatafk = 5" and " and faultloguri = 'x'".
			whereClause = whereClause.Replace(" AND ", "| AND ").Replace(" OR ", "| OR ");
			// Lowercasing lets the StartsWith checks below match column names in any case.
			string[] parms = whereClause.ToLower().Split('|');
			// HandleParameters
			for (int i = 0; i < parms.Length; i++)
			{
				string whereParam = parms[i];
				
				// Build the WHERE clause
				if (i == 0)
					cmd.CommandText += " WHERE ";
				else
				{
					// Each later part begins with " or " or " and "; removing SPACE.Length
					// characters (4 or 5) leaves the bare condition, so " and faultloguri = 'x'"
					// becomes "faultloguri = 'x'".
					SPACE = whereParam.StartsWith(" or ") ? " OR " : " AND ";
					whereParam = whereParam.Substring(SPACE.Length);
					cmd.CommandText += SPACE;
				}

				// Both the spaced and the unspaced forms of the column name are accepted, so
				// "discoverydatafk=5" matches as well as "discoverydatafk = 5".
				if (whereParam.Trim().StartsWith("discoverydatafk ") || whereParam.Trim().StartsWith("discoverydatafk="))
				{
					cmd.CommandText += @"DiscoveryDataFK = @DiscoveryDataFK"; 
					// Strips the column name, the '=', the spaces and any single quotes;
					// "discoverydatafk = 5" goes to " = 5", "= 5", " 5" and finally "5", which is
					// bound as an Int32 parameter.
					object discoveryDataFK = whereParam.Replace("discoverydatafk", "").Trim().TrimStart('=').Trim().Trim('\'');
					database.AddInParameter(cmd, "@DiscoveryDataFK", DbType.Int32, discoveryDataFK);

				}
				else if (whereParam.Trim().StartsWith("maintassistserviceenabled ") || whereParam.Trim().StartsWith("maintassistserviceenabled="))
				{
					cmd.CommandText += @"MaintAssistServiceEnabled = @MaintAssistServiceEnabled"; 
					// The same stripping as for DiscoveryDataFK, with the remaining text bound as
					// an Int32 parameter.
					object maintAssistServiceEnabled = whereParam.Replace("maintassistserviceenabled", "").Trim().TrimStart('=').Trim().Trim('\'');
					database.AddInParameter(cmd, "@MaintAssistServiceEnabled", DbType.Int32, maintAssistServiceEnabled);

				}
				else if (whereParam.Trim().StartsWith("faultloguri ") || whereParam.Trim().StartsWith("faultloguri="))
				{
					cmd.CommandText += @"FaultLogURI = @FaultLogURI"; 
					// Only one parameter named @FaultLogURI can be added, so the same column
					// appearing twice in the clause adds a duplicate parameter name.
					object faultLogURI = whereParam.Replace("faultloguri", "").Trim().TrimStart('=').Trim().Trim('\'');
					database.AddInParameter(cmd, "@FaultLogURI", DbType.String, faultLogURI);

				}
				else if (whereParam.Trim().StartsWith("usageloguri ") || whereParam.Trim().StartsWith("usageloguri="))
				{
					cmd.CommandText += @"UsageLogURI = @UsageLogURI"; 
					object usageLogURI = whereParam.Replace("usageloguri", "").Trim().TrimStart('=').Trim().Trim('\'');
					database.AddInParameter(cmd, "@UsageLogURI", DbType.String, usageLogURI);

				}
				else
				{
					// Any part that names a column other than the four recognised ones stops the
					// call before the query runs.
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + whereParam);
				}
			}

			IDataReader reader = null;
			TList<MaintenanceAssistant> rows = new TList<MaintenanceAssistant>();
			
			// Read all records into a new list
			try
			{
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, cmd);
				}
				else
				{
					reader = Utility.ExecuteReader(database, cmd);
				}
			
				// Here paging happens inside Fill, which is handed start and pageLength directly,
				// unlike the parameter-based Find, which reads every row and pages afterwards.
				MaintenanceAssistantProviderBaseCore.Fill(reader, rows, start, pageLength);
				
				// A second result set, when present, is expected to hold the total row count in
				// its first column.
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
				// Closing in finally releases the reader even when Fill or the count read throws.
				if (reader!= null) reader.Close();
			}
			
			return rows;
		}

		/// <summary>
		///	Finds rows in the DataSource that match the parameters.
		/// </summary>
		/// <param name="parameters"><see cref="SqlFilterParameterCollection"/> class that contains a the parameters.</param>
		/// <param name="orderBy">Specifies a SQL ORDER BY clause on how they are sorted in the DataSource.</param>
		/// <param name="start">Row number, of the first row to return</param>
		/// <param name="pageLength">Number of rows to return</param>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="count">returns the total number of rows in the source defined by the filter expression</param>
		/// <remarks>
		/// 	This method is mostly used during paging from a user interface
		/// </remarks>
		/// <remarks>public override TList&lt;MaintenanceAssistant&gt; Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)</remarks>
		/// <returns>A <see cref="TList`MaintenanceAssistant`"/> instance that are the result of a find operation.</returns>
		public override TList<MaintenanceAssistant> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			
			// The cast is needed because Parameters.AddWithValue below belongs to SqlCeCommand,
			// not DbCommand.
			SqlServerCETypes.SqlCeCommand cmd = (SqlServerCETypes.SqlCeCommand)database.GetSqlStringCommand("SELECT * FROM [MaintenanceAssistant]");

			if (parameters != null)
			{
				foreach (SqlFilterParameter parameter in parameters)
				{
					// IndexOf finds the parameter's position, so only the first one is joined with
					// WHERE and the rest with AND; a null collection leaves the query unfiltered.
					if (parameters.IndexOf(parameter) == 0)
						cmd.CommandText += " WHERE " + parameter.Column + " = " + parameter.Name;
					else
						cmd.CommandText += " AND " + parameter.Column + " = " + parameter.Name;

					// Each parameter's Name serves both as the placeholder in the SQL text and as
					// the bound parameter, so the two must match.
					cmd.Parameters.AddWithValue(parameter.Name, parameter.Value);	
				}
			}

			if (!string.IsNullOrEmpty(orderBy))
				cmd.CommandText += " ORDER BY " + orderBy;

			TList<MaintenanceAssistant> rows = new TList<MaintenanceAssistant>();
			IDataReader reader = null;

			// Read all records into a new list
			try
			{
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, cmd);
				}
				else
				{
					reader = Utility.ExecuteReader(database, cmd);
				}
			
				// Reads every matching row so that count reflects the whole filtered set before
				// paging.
				MaintenanceAssistantProviderBaseCore.Fill(reader, rows, 0, int.MaxValue);
				count = rows.Count;
				// For example, 10 matching rows with start 2 and pageLength 3 give count 10 and a
				// page holding rows 2, 3 and 4.
				rows = PageRows(rows, start, pageLength);

				if (reader.NextResult())
				{
					if (reader.Read())
					{
						// A second result set, if the reader returns one, replaces the in-memory
						// total.
						count = reader.GetInt32(0);
					}
				}
			}
			finally
			{
				if (reader!= null) reader.Close();
			}
			
			return rows;
		}
		#endregion

		/// <summary>
		/// Copies rows from index start onward until pageLength rows are taken or the list ends; a
		/// pageLength of 0, or a start past the end, gives an empty page.
		/// </summary>
		private static TList<MaintenanceAssistant> PageRows(TList<MaintenanceAssistant> all, int start, int pageLength)
		{
			TList<MaintenanceAssistant> page = new TList<MaintenanceAssistant>();
			// A negative start begins at index 0, but the length test still measures from the
			// original start.
			for (int i = Math.Max(start, 0); i < all.Count && i - start < pageLength; i++)
			{
				page.Add(all[i]);
			}
			return page;
		}

		#region Get Methods
		
		/// <summary>
		/// 	Gets all rows from the DataSource.
		/// </summary>
		/// <param name="start">Row number, of the first row to return</param>
		/// <param name="pageLength">Number of rows to return</param>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="count">To get the total number of records for paging purpose..</param>
		/// <remarks>
		/// 	Gets All MaintenanceAssistant rows from the DataSource.
		/// </remarks>
		/// <remarks>public override TList&lt;MaintenanceAssistant&gt; GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)</remarks>
		/// <returns>A TList&lt; MaintenanceAssistant&gt; class.</returns>
		public override TList<MaintenanceAssistant> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			// The command is obtained from StoredProcedureProvider using _useStoredProcedure, so
			// this flag controls only this method's command.
			System.Data.Common.DbCommand cmd = StoredProcedureProvider.GetCommandWrapper(database, "dbo.MaintenanceAssistant_Get_List", _useStoredProcedure);
	
			IDataReader reader = null;
			TList<MaintenanceAssistant> rows = new TList<MaintenanceAssistant>();
			
			try
			{
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, cmd);
				}
				else
				{
					reader = Utility.ExecuteReader(database, cmd);
				}
			
				MaintenanceAssistantProviderBaseCore.Fill(reader, rows, start, pageLength);
				
				// Set inside the try, so when the reader throws the exception leaves the method
				// without a count ever being returned.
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
		
		/// <summary>
		///	Gets rows from the datasource based on the WHERE clause.
		/// </summary>
		/// <param name="whereClause">The WHERE clause to retrieve data for.</param>
		/// <param name="orderBy">The ORDER BY clause to retrieve data for.</param>
		/// <param name="start">Row number, of the first row to return</param>
		/// <param name="pageLength">Number of rows to return</param>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="count">To get the total number of records for paging purpose..</param>
		/// <remarks>public override TList&lt;MaintenanceAssistant&gt; GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)</remarks>
		/// <returns>A TList&lt; MaintenanceAssistant&gt; class.</returns>
		public override TList<MaintenanceAssistant> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			
			TList<MaintenanceAssistant> rows = new TList<MaintenanceAssistant>();

			using (System.Data.SqlServerCe.SqlCeCommand cmd = new System.Data.SqlServerCe.SqlCeCommand("SELECT * FROM [MaintenanceAssistant]"))
			{
				if (!string.IsNullOrEmpty(whereClause))
				{
					// whereClause and orderBy are appended to the SQL text as given, with no
					// parameters.
					cmd.CommandText += " WHERE " + whereClause;
				}

				if (!string.IsNullOrEmpty(orderBy))
				{
					cmd.CommandText += " ORDER BY " + orderBy;
				}

				if (transactionManager != null)
				{
					using (SqlCeDataReader reader = Utility.ExecuteReader(transactionManager, cmd) as SqlCeDataReader)
					{
						// Every matching row is filled; paging is applied afterwards so that count
						// can report the full total.
						MaintenanceAssistantProviderBase.Fill(reader, rows, 0, int.MaxValue);	
					}
				}
				else
				{
					using (SqlCeDataReader reader = Utility.ExecuteReader(database, cmd) as SqlCeDataReader)
					{
						MaintenanceAssistantProviderBase.Fill(reader, rows, 0, int.MaxValue);	
					}
				}

				// Taken before paging, so count is the number of all matching rows, not the size
				// of the page.
				count = rows.Count;
				rows = PageRows(rows, start, pageLength);
			}

			return rows;
		}

		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// 	Key column (indexed) is using a non-unique Index.
		/// </summary>
		/// <param name="discoveryDataFK"> A <c>int</c> instance that is the parameter associated with the <c>DiscoveryDataFK</c> column of the <c>MaintenanceAssistant</c> table.</param>
		/// <param name="start">Row number, of the first row to return</param>
		/// <param name="pageLength">Number of rows to return</param>
		/// <param name="count">To get the total number of records for paging purpose.</param>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <remarks>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </remarks>
		/// <remarks>public override MaintenanceAssistant GetByDiscoveryDataFK(TransactionManager transactionManager, int discoveryDataFK, int start, int pageLength, out int count)</remarks>
		/// <returns>A MaintenanceAssistant from the DataSource.</returns>
		public override MaintenanceAssistant GetByDiscoveryDataFK(TransactionManager transactionManager, int discoveryDataFK, int start, int pageLength, out int count)
		{
			// Collects the matches so that the method can tell no row, one row and more than one
			// apart.
			TList<MaintenanceAssistant> results = new TList<MaintenanceAssistant>();			
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			using (System.Data.SqlServerCe.SqlCeCommand cmd = new System.Data.SqlServerCe.SqlCeCommand("MaintenanceAssistant"))
			{
			cmd.CommandType = System.Data.CommandType.TableDirect;
			cmd.IndexName = @"IX_MaintenanceAssistant";
			// Seeks the index on DiscoveryDataFK exactly as Delete and Update do.
			cmd.SetRange(DbRangeOptions.Match, new object[] { discoveryDataFK }, null);
			if (transactionManager != null)
			{
				using (SqlCeDataReader reader = Utility.ExecuteReader(transactionManager, cmd) as SqlCeDataReader)
				{
					// start and pageLength are passed straight to Fill, so the rows considered,
					// and the count below, cover only that window of the matches.
					MaintenanceAssistantProviderBase.Fill(reader, results, start, pageLength);	
				}
			}
			else
			{
				using (SqlCeDataReader reader = Utility.ExecuteReader(database, cmd) as SqlCeDataReader)
				{
					MaintenanceAssistantProviderBase.Fill(reader, results, start, pageLength);	
				}
			}
			
			// Counts the rows in the filled page, not every row that holds this key.
			count = results.Count;
			}

			// Exactly one row gives the entity, none gives null, and two or more throw a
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
		/// 	Inserts a list of <see cref="MaintenanceAssistant"/> instance into the database using a bulk copy operation.
		/// </summary>
		/// <remarks>public override void BulkInsert(TransactionManager transactionManager, TList&lt;MaintenanceAssistant&gt; entities)</remarks>
		public override void BulkInsert(TransactionManager transactionManager, TList<MaintenanceAssistant> entities)
		{
			// Always throws, so callers must insert entities one by one through Insert.
			throw new NotImplementedException("SQL Server Compact Edition does not support Bulk Copy operations.");			
		}
		#endregion BulkInsert		

		#region Insert Methods
		
		/// <summary>
		///  Inserts a MaintenanceAssistant instance into the database.
		/// </summary>
		/// <remarks>
		/// Executes the associated Insert for this table.
		/// </remarks>
		/// <remarks>public override bool Insert(TransactionManager transactionManager, MaintenanceAssistant entity)</remarks>
		public override bool Insert(TransactionManager transactionManager, MaintenanceAssistant entity)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			
			int results = 0;	
			

			using (System.Data.SqlServerCe.SqlCeCommand cmd = new System.Data.SqlServerCe.SqlCeCommand("MaintenanceAssistant"))
			{
				// The table is opened directly with no range, since an insert only needs an
				// updatable result set to add a record to.
				cmd.CommandType = System.Data.CommandType.TableDirect;
				cmd.IndexName = @"IX_MaintenanceAssistant";
				if (transactionManager != null)
				{
					database = new SqlCeDatabase(transactionManager.ConnectionString);
				}
				else
				{
					database = new SqlCeDatabase(_connectionString);
				}
				
				using (SqlCeResultSet reader = SqlCeUtility.ExecuteResultSet(transactionManager, database, cmd, ResultSetOptions.Updatable | ResultSetOptions.Scrollable))
				{
				// CreateRecord gives a record laid out like the table's columns, and GetOrdinal
				// maps each column name to its position in it.
				SqlCeUpdatableRecord record = reader.CreateRecord();
				record.SetValue(reader.GetOrdinal("DiscoveryDataFK"), entity.DiscoveryDataFK);
				record.SetValue(reader.GetOrdinal("MaintAssistServiceEnabled"), entity.MaintAssistServiceEnabled);
				record.SetValue(reader.GetOrdinal("FaultLogURI"), entity.FaultLogURI);
				record.SetValue(reader.GetOrdinal("UsageLogURI"), entity.UsageLogURI);
				// The record is added through the result set; results is then counted as 1, so a
				// failing insert leaves the method by exception.
				reader.Insert(record);
						
				results++;
				}
				
			}
			
			// Records the stored key so that a later Update seeks the row by this value, even if
			// DiscoveryDataFK is changed on the entity afterwards.
			entity.OriginalDiscoveryDataFK = entity.DiscoveryDataFK;
			
			// AcceptChanges is called only after the row is written, so an exception above leaves
			// the entity's change state as it was.
			entity.AcceptChanges();
			
			return Convert.ToBoolean(results);
		}
		#endregion

		#region Update Methods
		
		/// <summary>
		///	Update an existing row in the database.
		/// </summary>
		/// <remarks>
		/// Executes the associated Update for this table.
		/// </remarks>
		/// <remarks>public override bool Update(TransactionManager transactionManager, MaintenanceAssistant entity)</remarks>
		public override bool Update(TransactionManager transactionManager, MaintenanceAssistant entity)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			
			int results = 0;	

			using (System.Data.SqlServerCe.SqlCeCommand cmd = new System.Data.SqlServerCe.SqlCeCommand("MaintenanceAssistant"))
			{
				cmd.CommandType = System.Data.CommandType.TableDirect;
				cmd.IndexName = @"IX_MaintenanceAssistant";
				// The seek uses OriginalDiscoveryDataFK, not DiscoveryDataFK, so an entity whose
				// key was changed since loading is still matched to its stored row; for example,
				// original 5 and new 7 finds row 5 and rewrites its key to 7.
				cmd.SetRange(DbRangeOptions.Match, new object[] { entity.OriginalDiscoveryDataFK }, null);
				if (transactionManager != null)
				{
					database = new SqlCeDatabase(transactionManager.ConnectionString);
				}
				else
				{
					database = new SqlCeDatabase(_connectionString);
				}
				
				using (SqlCeResultSet reader = SqlCeUtility.ExecuteResultSet(transactionManager, database, cmd, ResultSetOptions.Updatable | ResultSetOptions.Scrollable))
				{
				// Reads once, so only the first row under the original key is updated, and no
				// match leaves results at 0 so the method returns false.
				if (reader.Read())
				{
					// setting values
					reader.SetValue(reader.GetOrdinal("DiscoveryDataFK"), entity.DiscoveryDataFK);
					reader.SetValue(reader.GetOrdinal("MaintAssistServiceEnabled"), entity.MaintAssistServiceEnabled);
					reader.SetValue(reader.GetOrdinal("FaultLogURI"), entity.FaultLogURI);
					reader.SetValue(reader.GetOrdinal("UsageLogURI"), entity.UsageLogURI);
					// Update writes the values set on the current row back to the table.
					reader.Update();
								
					results++;
				}
				}
				
			}				
			
			// Tracking stops under the entity's own EntityTrackingKey, not under a key built from
			// discoveryDataFK as in Delete.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}
			
			// Resetting the original key to the new one means the next Update seeks by the value
			// just written.
			entity.OriginalDiscoveryDataFK = entity.DiscoveryDataFK;
			
			// Runs even when no row matched, so the entity is marked unchanged whether or not the
			// table was updated.
			entity.AcceptChanges();
			
			return Convert.ToBoolean(results);
		}
		#endregion
	}
	
}
