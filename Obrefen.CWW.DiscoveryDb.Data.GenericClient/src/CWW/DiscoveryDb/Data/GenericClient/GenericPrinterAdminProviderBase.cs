/*
 * Reads and writes PrinterAdmin rows through a database provider chosen by invariant name. Each
 * operation builds a new GenericDatabase from the stored connection string and provider factory,
 * gets a command for a named PrinterAdmin procedure from DbCommandProvider, binds parameters and
 * runs it through Utility, either on the caller's TransactionManager or directly on the database.
 * Result readers become TList<PrinterAdmin> via PrinterAdminProviderBaseCore.Fill, and a second
 * result set, when present, supplies the total count. Insert, Update and GetPaged open and commit
 * their own transaction only when none is given. A caller's transaction is never committed here.
 * BulkInsert streams Added entities with SqlBulkCopy instead.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Xml.Serialization;

using Microsoft.Practices.EnterpriseLibrary.Data;

using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Data.GenericClient
{
	public class GenericPrinterAdminProviderBase : PrinterAdminProviderBase
	{
		#region Declarations

		string _connectionString;
		bool _useStoredProcedure;
		string _providerInvariantName;
		/// <summary>
		/// Resolved from _providerInvariantName in the full constructor and in the
		/// ProviderInvariantName setter. Every method passes it to GenericDatabase, so it must be
		/// set before any call.
		/// </summary>
		DbProviderFactory _providerFactory;

		#endregion

		#region Constructors
		
		/// <summary>
		/// Leaves every field null or false, so ProviderInvariantName and ConnectionString must be
		/// assigned before the provider is used.
		/// </summary>
		public GenericPrinterAdminProviderBase() { }

		public GenericPrinterAdminProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
			_providerFactory = DbProviderFactories.GetFactory(_providerInvariantName);
		}

		#endregion
		#region Properties

		public string ConnectionString { get { return _connectionString; } set { _connectionString = value; } }

		public bool UseStoredProcedure { get { return _useStoredProcedure; } set { _useStoredProcedure = value; } }

		/// <summary>
		/// Setting the invariant name also re-resolves the factory, keeping _providerFactory in
		/// step with the name; ConnectionString and UseStoredProcedure have no such side effect.
		/// </summary>
		public string ProviderInvariantName { get { return _providerInvariantName; } set { _providerInvariantName = value; _providerFactory = DbProviderFactories.GetFactory(value); } }

		#endregion

		#region Delete Methods

		/// <summary>
		/// Deletes by primary key and returns true when the affected-row count is nonzero, e.g. 1
		/// gives true and 0 gives false.
		/// </summary>
		public override bool Delete(TransactionManager transactionManager, int primaryKey)
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);
	
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(
				database, 
				"dbo.PrinterAdmin_Delete", 
				_useStoredProcedure, 
				_providerInvariantName
			);
			
			database.AddInParameter(commandWrapper, "@PrimaryKey", DbType.Int32, primaryKey);
	
			int results = 0;
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			} 
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			
			// The entity's tracking entry is dropped whether or not a row was actually deleted.
			if (DataRepository.Provider.EnableEntityTracking) EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(PrinterAdmin), primaryKey));
			
			
			if (results == 0)
				return false;
				
			// Reached only for a nonzero count, and Convert.ToBoolean turns any nonzero integer
			// into true.
			return Convert.ToBoolean(results);
		}
		
		

		#endregion

		#region Find Methods

		/// <remarks>Operators must be capitalized (OR, AND)</remarks>
		/// <param name="whereClause">Specifies a criteria used to filter the results. Supported Operators are (OR, AND). Operators must be capitalized. This utilitzes SQL-92 standard syntax</param>
		/// <param name="start">Gets the offset for paging.</param>
		/// <param name="pageLength">Gets the max number or rows to return for paging.</param>
		/// <param name="count">Gets the total row count satisfied by the query in the database.</param>
		public override TList<PrinterAdmin> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			// Count stays -1 unless the procedure returns a second result set holding the total.
			count = -1;
				
			// A clause containing a semicolon is rejected by returning an empty list rather than
			// throwing; a null clause throws here.
			if (whereClause.IndexOf(";") > -1)
				return new TList<PrinterAdmin>();
			
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(
				database, 
				"dbo.PrinterAdmin_Find", 
				_useStoredProcedure, 
				_providerInvariantName
			);
			
			// Set a flag if the where Clause has a OR in it.
			bool searchUsingOR = false;
			// The flag is set only when " OR " appears after position 0, so a clause that starts
			// with it does not set the flag.
			if (whereClause.IndexOf(" OR ") > 0) {
				searchUsingOR = true;
			}
			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, searchUsingOR);
			
			// NOTE: It is the caller's responsibility to provide
			// a valid where clause here, these values below are
			// just place holders.
			// You can also manually change the Stored Procedure
			// it should just have the same parameter list
			database.AddInParameter(commandWrapper, "@PrimaryKey", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@AdminName", DbType.String, DBNull.Value);
			database.AddInParameter(commandWrapper, "@AdminPassword", DbType.String, DBNull.Value);
				
			// Create Where array with And
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			// Example: "AdminName = 'ops' AND PrimaryKey=5" becomes "adminname =
			// 'ops'|primarykey=5" and splits into two conditions. Stripping the name, spaces, the
			// leading '=' and the quotes turns the first into ops.
			string[] whereConditions = whereClause.ToLower().Split('|');
	
			char[] splitEqual = new char[] {'='};
			char[] splitQuote = new char[] {'\''};
	
			// Set each parameter in turn
			foreach (string wc in whereConditions)
			{
			
				// Each condition must begin with a known column name followed by a space or '='.
				// The non-short-circuit | evaluates both tests, which is harmless here.
				if (wc.Trim().StartsWith("primarykey ") | wc.Trim().StartsWith("primarykey="))
				{
					database.SetParameterValue(commandWrapper, "@primaryKey", wc.Replace("primarykey", "").Trim().TrimStart(splitEqual).Trim().Trim(splitQuote));
					continue;
				}
			
			
				if (wc.Trim().StartsWith("adminname ") | wc.Trim().StartsWith("adminname="))
				{
					database.SetParameterValue(commandWrapper, "@AdminName", wc.Replace("adminname", "").Trim().TrimStart(splitEqual).Trim().Trim(splitQuote));
					continue;
				}
			
			
				if (wc.Trim().StartsWith("adminpassword ") | wc.Trim().StartsWith("adminpassword="))
				{
					database.SetParameterValue(commandWrapper, "@AdminPassword", wc.Replace("adminpassword", "").Trim().TrimStart(splitEqual).Trim().Trim(splitQuote));
					continue;
				}
			
			
				// Any condition naming another column, or an empty piece such as one left by a
				// trailing AND, makes the whole Find fail.
				throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + wc);
			}
			
			
			// Execute SP and get results
			IDataReader reader = null;
			
			TList<PrinterAdmin> rows = new TList<PrinterAdmin>();
			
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
					
				// The start and pageLength values are handed to Fill, so any paging over the
				// returned rows happens on the client side.
				PrinterAdminProviderBaseCore.Fill(reader, rows, start, pageLength);
				
				// The procedure may append a result set whose first column is the total match
				// count. Without one, count stays -1.
				if (reader.NextResult() && reader.Read())
				{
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

		/// <summary>
		///	Returns rows matching the given filter parameters, sorted and paged.
		/// </summary>
		public override TList<PrinterAdmin> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			
			// Filters, ordering and paging are all passed to the command builder. The loop below
			// then binds each filter's value under its own parameter name.
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.PrinterAdmin_Find_Dynamic", typeof(PrinterAdminColumn), parameters, orderBy, start, pageLength, _providerInvariantName);
			
			if (parameters != null)
			{
				for (int i = 0; i < parameters.Count; i++)
				{
					SqlFilterParameter parameter = parameters[i];
					database.AddInParameter(commandWrapper, parameter.Name, parameter.DbType, parameter.Value);
				}
			}
			
			TList<PrinterAdmin> rows = new TList<PrinterAdmin>();
			IDataReader reader = null;
			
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
				
				// Paging has already gone into the command, so every returned row is kept.
				PrinterAdminProviderBaseCore.Fill(reader, rows, 0, int.MaxValue);
				// Defaults to the number of rows read, and is overwritten when a count result set
				// follows.
				count = rows.Count;
				
				if (reader.NextResult() && reader.Read())
				{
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

		public override TList<PrinterAdmin> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);
	
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(
				database, 
				"dbo.PrinterAdmin_Get_List", 
				_useStoredProcedure, 
				_providerInvariantName
			);
			
			// Execute SP and get results
			IDataReader reader = null;
					
			TList<PrinterAdmin> rows = new TList<PrinterAdmin>();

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
				
				PrinterAdminProviderBaseCore.Fill(reader, rows, start, pageLength);

				// Count is -1 when the procedure returns no second result set.
				count = -1;
				if (reader.NextResult() && reader.Read())
				{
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
		///	Gets the paged.
		/// </summary>
		/// <returns></returns>
		public override TList<PrinterAdmin> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			
			// Page rows and the total come from two separate procedures. Both must run on one
			// transaction so they see the same data.
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.PrinterAdmin_GetPaged", _useStoredProcedure, _providerInvariantName, whereClause, orderBy);
	
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);
			
			// Execute SP and get results
			IDataReader reader = null;
			
			// if no transaction given, get a connection, otherwise use the connection
			bool mustCloseConnection = false;
			// Without a caller's transaction, one is opened here so both queries share a
			// connection. It is committed after the count, and rolled back if either step fails.
			if (transactionManager == null)
			{
				transactionManager = new TransactionManager(_connectionString, _providerInvariantName);
				transactionManager.BeginTransaction();
				mustCloseConnection = true;
			}
			
			TList<PrinterAdmin> results = new TList<PrinterAdmin>();
			try
			{
				reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				PrinterAdminProviderBaseCore.Fill(reader, results, 0, int.MaxValue);
			}

			catch (Exception)
			{
				// The reader is closed before rollback because an open reader can block other work
				// on the same connection. The finally block's second Close covers the success
				// path.
				if (reader != null) reader.Close();
				if (mustCloseConnection && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}
			finally
			{
				if (reader != null)
					reader.Close();
			}

			// Sends the same where and order arguments, so the count matches the filter used for
			// the page.
			DbCommand commandWrapper2 = DbCommandProvider.GetCommandWrapper(database, "dbo.PrinterAdmin_GetPagedCount", _useStoredProcedure, _providerInvariantName, whereClause, orderBy);
	
			database.AddInParameter(commandWrapper2, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper2, "@OrderBy", DbType.String, orderBy);

			try
			{
			object countResult = Utility.ExecuteScalar(transactionManager, commandWrapper2);
			// Convert.ToInt32 turns a DBNull scalar into an exception, and a null one into 0.
			count = Convert.ToInt32(countResult);
			if (mustCloseConnection)
			{
				// Only a transaction opened in this method is committed; a caller's transaction is
				// left open for the caller.
				transactionManager.Commit();
			}
			}
			catch (Exception)
			{
				if (mustCloseConnection && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}
			
			return results;
		}
		#endregion

		#region GetByPrimaryKey

		/// <summary>
		/// Looks up one row by key. Both start and pageLength go to Fill, so a page that skips the
		/// match returns null.
		/// </summary>
		public override PrinterAdmin GetByPrimaryKey(TransactionManager transactionManager, int primaryKey, int start, int pageLength, out int count)
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);
	
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(
				database, 
				"dbo.PrinterAdmin_GetByPrimaryKey", 
				_useStoredProcedure, 
				_providerInvariantName
			);
			
			database.AddInParameter(commandWrapper, "@PrimaryKey", DbType.Int32, primaryKey);
	
			// Execute SP and get results
			IDataReader reader = null;
					
			TList<PrinterAdmin> rows = new TList<PrinterAdmin>();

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
				
				PrinterAdminProviderBaseCore.Fill(reader, rows, start, pageLength);

				count = -1;
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}

			}
			finally
			{
				if (reader != null)
					reader.Close();
			}
	
			// Zero rows gives null and exactly one gives that entity. More than one means the key
			// is not unique and raises DataException.
			if (rows.Count == 1)
			{
				return rows[0];
			}
			else 
			{
				if (rows.Count == 0)
				{
					return null;
				}
				throw new DataException("Cannot find the unique instance of the class.");
			}
			
		}
		#endregion
		
		#endregion

		#region Custom Methods

		#region BulkInsert
		
		/// <summary>
		///	This will Bulk save properties of the <c>TList(PrinterAdmin)</c>.
		/// </summary>
		public override void BulkInsert(TransactionManager transactionManager, TList<PrinterAdmin> entities)
		{
			#region Declarations

			SqlBulkCopy bulkcopy = null;
			DataTable table;

			#endregion

			#region Bulk Copy properties
			
			// Joins the caller's transaction only while it is open; otherwise the bulk copy opens
			// its own connection from _connectionString.
			if (transactionManager != null && transactionManager.IsOpen)
			{
				// The as casts yield null when the transaction is not on a SqlClient connection.
				SqlConnection sqlConnection = transactionManager.TransactionObject.Connection as SqlConnection;
				SqlTransaction sqlTransaction = transactionManager.TransactionObject as SqlTransaction;

				// CheckConstraints makes the server enforce table constraints during the copy.
				bulkcopy = new SqlBulkCopy(sqlConnection, SqlBulkCopyOptions.CheckConstraints, sqlTransaction);
			}
			else
			{
				bulkcopy = new SqlBulkCopy(_connectionString, SqlBulkCopyOptions.CheckConstraints);
			}
			

			// set the destination table name
			bulkcopy.BulkCopyTimeout = 360;
			// BulkCopyTimeout is in seconds, so a copy running past 360 seconds fails.
			bulkcopy.DestinationTableName = "PrinterAdmin";// PrinterAdmin
			
			table = new DataTable();
			
			// Column names and types must match the mappings below and the PrinterAdmin table.
			// AllowDBNull false rejects a null AdminName or AdminPassword when the row is added.
			table.Columns.Add("primaryKey", typeof(System.Int32)).AllowDBNull = false;
			table.Columns.Add("AdminName", typeof(System.String)).AllowDBNull = false;
			table.Columns.Add("AdminPassword", typeof(System.String)).AllowDBNull = false;

			#region Create Column Mappings

			bulkcopy.ColumnMappings.Add("primaryKey", "primaryKey");
			bulkcopy.ColumnMappings.Add("AdminName", "AdminName");
			bulkcopy.ColumnMappings.Add("AdminPassword", "AdminPassword");

			#endregion
			


			#endregion

			#region Fill DataTable

			foreach (PrinterAdmin entity in entities)
			{
				// Only entities in the Added state are copied; Unchanged, Modified and Deleted
				// entities are skipped.
				if (entity.EntityState == EntityState.Added)
				{	
					DataRow row = table.NewRow();
			
					row["primaryKey"] = entity.PrimaryKey;
					row["AdminName"] = entity.AdminName;
					row["AdminPassword"] = entity.AdminPassword;

					table.Rows.Add(row);
				}
			}
			
			try
			{
				// If the write throws, the copy is still closed, and the exception skips
				// AcceptChanges, leaving the entities in the Added state.
				bulkcopy.WriteToServer(table);
			}
			finally
			{
				bulkcopy.Close();
			}
			
			#endregion
			
			#region Accept (commit) Changes

			// Marks the copied entities accepted only after the server write has succeeded.
			foreach (PrinterAdmin entity in entities)
			{
				if (entity.EntityState == EntityState.Added)
				{
					entity.AcceptChanges();
				}				
			}
			#endregion            
		}
		#endregion
		
		#region InsertNoIdentity

		/// <summary>
		///	Inserts a PrinterAdmin object.
		/// </summary>
		/// <param name="transactionManager">A TransactionManager object.</param>
		/// <param name="entity">PrinterAdmin object to insert.</param>
		public override bool Insert(TransactionManager transactionManager, PrinterAdmin entity)
		{
			#region Declarations
			Database database = new GenericDatabase(_connectionString, _providerFactory); 
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(
				database, 
				"dbo.PrinterAdmin_Insert", 
				_useStoredProcedure, 
				_providerInvariantName
			);
			#endregion

			#region Set parameters

			database.AddInParameter(commandWrapper, "@PrimaryKey", DbType.Int32, entity.PrimaryKey);
			database.AddInParameter(commandWrapper, "@AdminName", DbType.String, entity.AdminName);
			database.AddInParameter(commandWrapper, "@AdminPassword", DbType.String, entity.AdminPassword);			
			#endregion
			
			#region Execute CommandWrapper
			int results = 0;
			
			bool mustCommit = false;
			
			// With no caller transaction, the insert and the follow-up read run in a private
			// transaction that is committed or rolled back here.
			if (transactionManager == null)
			{
				mustCommit = true;
				transactionManager = new TransactionManager(_connectionString, _providerInvariantName);
				transactionManager.BeginTransaction();
			}
			DbDataReader reader = null;
			try
			{

			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
				#region "save Identities"
				// Runs the PrinterAdminLast_Insert procedure on the same transaction right after
				// the insert, reads its first row if there is one, and closes the reader.
				DbCommand commandWrapper1 = DbCommandProvider.GetCommandWrapper(database, "dbo.PrinterAdminLast_Insert", _useStoredProcedure, _providerInvariantName);
				// return the results in an reader
				reader = (DbDataReader) Utility.ExecuteReader(transactionManager, commandWrapper1);
				if (reader.HasRows)
					reader.Read();
				reader.Close();
				#endregion
			}
			
			if (mustCommit)
			{
				transactionManager.Commit();
			}
			}
			catch (Exception)
			{
				if (reader != null) reader.Close();
				if (mustCommit && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}
			#endregion
			
			#region Update SetupUp OriginalPrimaryKey 
			// Recording the current key as the original lets a later Update send the key the row
			// now has.
			entity.OriginalPrimaryKey = entity.PrimaryKey;
			#endregion			

			entity.AcceptChanges();
			// The affected-row count becomes the result, so 0 gives false and any nonzero count
			// gives true.
			return Convert.ToBoolean(results);
		}
		#endregion
		
		#region Update

		///<summary>
		///	Updates a PrinterAdmin object.
		/// </summary>	
		/// <param name="transactionManager">A TransactionManager object.</param>
		/// <param name="entity">PrinterAdmin object to update.</param>
		public override bool Update(TransactionManager transactionManager, PrinterAdmin entity)
		{
			#region Declarations
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(
				database, 
				"dbo.PrinterAdmin_Update", 
				_useStoredProcedure, 
				_providerInvariantName
			);
			#endregion
			
			#region Set Parameters

			database.AddInParameter(commandWrapper, "@PrimaryKey", DbType.Int32, entity.PrimaryKey);
			// Both the current and the original key are sent, so a key changed since loading
			// reaches the procedure alongside the previous one.
			database.AddInParameter(commandWrapper, "@OriginalPrimaryKey", DbType.Int32, entity.OriginalPrimaryKey);
			database.AddInParameter(commandWrapper, "@AdminName", DbType.String, entity.AdminName);
			database.AddInParameter(commandWrapper, "@AdminPassword", DbType.String, entity.AdminPassword);
			#endregion

			#region Execute Command

			int results = 0;
			
			bool mustCommit = false;
			
			if (transactionManager == null)
			{
				mustCommit = true;
				transactionManager = new TransactionManager(_connectionString, _providerInvariantName);
				transactionManager.BeginTransaction();
			}
			DbDataReader reader = null;
			try
			{
				
			results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			#region Update Identities
		// Tracking is dropped under the entity's existing key before re-reading, since the key may
		// have changed.
		if(DataRepository.Provider.EnableEntityTracking) EntityManager.StopTracking(entity.EntityTrackingKey);
			// Re-reads by the new PrimaryKey on the same transaction to confirm the row now exists
			// under that key.
			DbCommand commandWrapper1 = DbCommandProvider.GetCommandWrapper(database, "PrinterAdmin_GetByPrimaryKey", _useStoredProcedure, _providerInvariantName);
			
			database.AddInParameter(commandWrapper1, "@PrimaryKey", DbType.Int32, entity.PrimaryKey);
			
			// return the results in an reader
			reader = (DbDataReader)Utility.ExecuteReader(transactionManager, commandWrapper1);
			if (reader.HasRows)
			{
				reader.Read();
				// Example: an entity loaded with key 5 and changed to 7 is sent as 7 and 5. If the
				// re-read for 7 finds a row, OriginalPrimaryKey becomes 7, and a later update
				// starts from 7.
				entity.OriginalPrimaryKey = entity.PrimaryKey;
				
			}
			reader.Close();
			#endregion
	
			if (mustCommit)
			{
				transactionManager.Commit();
			}
			}
			catch (Exception)
			{
				if (reader != null) reader.Close();
				if (mustCommit && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}
			
			#endregion

			// Reached only after the command succeeded and any private transaction committed. A
			// failure rethrows before this, leaving the entity's state unchanged.
			entity.AcceptChanges();
			return Convert.ToBoolean(results);
		}
		#endregion
		#endregion
	}
}
