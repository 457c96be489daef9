/*
 * Reads and writes PrtAlertCode rows through a provider-neutral database built from the stored
 * connection string and provider factory. Every method creates a fresh GenericDatabase, gets a
 * command from DbCommandProvider and adds its parameters. It then runs the command on the caller's
 * TransactionManager or, when that is null, directly against the database. GetPaged, Insert and
 * Update instead open their own transaction when none is given, commit it after all their commands
 * succeed and roll it back on failure. Readers are closed in finally or catch blocks, and most
 * reads take the out count from the first integer of an optional second result set.
 */
#region Using Directives
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.Common;
using System.Xml.Serialization;

using Microsoft.Practices.EnterpriseLibrary.Data;

using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.GenericClient
{
	///<summary>
	/// This class is the Generic ADO.NET 2.0 implementation of the PrtAlertCode object.
	///</summary>
	public class GenericPrtAlertCodeProviderBase : PrtAlertCodeProviderBase
	{
		#region Private Members
		/// <summary>
		/// Used for every GenericDatabase. It is also used for locally created TransactionManager
		/// instances and for SqlBulkCopy when no open transaction is passed in.
		/// </summary>
		private string _connectionString = null;
		/// <summary>
		/// Handed to DbCommandProvider with each command name. The Find overload that takes a
		/// SqlFilterParameterCollection does not pass it.
		/// </summary>
		private bool _useStoredProcedure;
		/// <summary>
		/// Used to resolve _providerFactory. It is also passed to DbCommandProvider and to any
		/// TransactionManager this class creates.
		/// </summary>
		private string _providerInvariantName	= null;
		/// <summary>
		/// Stays null after the parameterless constructor until ProviderInvariantName is assigned.
		/// The ProviderInvariantName setter keeps it in step with the name.
		/// </summary>
		private DbProviderFactory _providerFactory;
		#endregion
		
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="GenericPrtAlertCodeProviderBase"/> class.
		/// </summary>
		public GenericPrtAlertCodeProviderBase()
		{
		}

		/// <summary>
		/// Creates a new <see cref="GenericPrtAlertCodeProviderBase"/> instance.
		///
		/// <param name="connectionString">The connection string.</param>
		/// <param name="useStoredProcedure">if true, use stored procedures when working with entities.</param>
		/// <param name="providerInvariantName">The Invariant Name of the provider.</param>
		/// </summary>
		public GenericPrtAlertCodeProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			_connectionString			= connectionString;
			_useStoredProcedure			= useStoredProcedure;
			_providerInvariantName		= providerInvariantName;
			// Resolving the factory here makes an invariant name that is not registered fail when
			// the object is built, before any command runs.
			_providerFactory			= DbProviderFactories.GetFactory(_providerInvariantName);
		}
		#endregion
		
		#region Properties
		public string ConnectionString
		{
			get {return _connectionString;}
			// Changing the connection string affects only calls made afterwards, because each
			// method builds a new GenericDatabase from the field.
			set {_connectionString = value;}
		}

		public bool UseStoredProcedure
		{
			get {return _useStoredProcedure;}
			set {_useStoredProcedure = value;}
		}

		public string ProviderInvariantName
		{
			get {return _providerInvariantName;}
			// The factory is looked up again on every set. Assigning the name field alone would
			// leave later commands on the old factory.
			set {_providerInvariantName = value; _providerFactory = DbProviderFactories.GetFactory(value);}
		}
		#endregion

		#region Delete Methods

		///<summary>
		///	Deletes a row from the 'dbo.PrtAlertCode' table.
		///</summary>
		///<param name="transactionManager"> A <see cref="TransactionManager"/> object.</param>
		///<param name="prtAlertCode"></param>
		///<remarks>
		///	Deletes based on primary key(s).
		///</remarks>
		///<returns>Returns true if operation is successful.</returns>
		public override bool Delete(TransactionManager transactionManager, int prtAlertCode)
		{
			// No database or connection object is kept between calls; each operation builds its
			// own.
			Database database = new GenericDatabase(_connectionString, _providerFactory);
				
			DbCommand dbCommand = DbCommandProvider.GetCommandWrapper(database, "dbo.PrtAlertCode_Delete", _useStoredProcedure , _providerInvariantName);

			database.AddInParameter(dbCommand, "@PrtAlertCode", DbType.Int32, prtAlertCode);
			
			int results = 0;
			// With a caller's transaction, the delete joins it and nothing is committed here.
			// Without one, it runs on its own against the database.
			if(transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, dbCommand);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, dbCommand);
			}

            // Tracking is stopped for the key built from the type and prtAlertCode whatever the
            // affected count. The entity leaves the tracker even when no row matched.
            if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(PrtAlertCode), prtAlertCode));
			}

			// A count of 0 gives false. Any other count, including a negative one, gives true
			// through Convert.ToBoolean; for example, 1 deleted row returns true.
			if (results == 0)
			{
				return false;
			}
			return Convert.ToBoolean(results);
		}
		#endregion
		
		#region Find Methods

		///<summary>
		///	Gets a collection of PrtAlertCode objects using WhereClause.
		///</summary>
		///<remarks>
		///	Operators must be capitalized (OR, AND)
		///	String values must be included in single quotes ('email@microsoft.com')
		///	Column names should be wrapped in square brackets ([UserName] = 'dba')
		///</remarks>
		///<param name="transactionManager"> A <see cref="TransactionManager"/> object.</param>
		///<param name="whereClause">Specifies the condition for the rows returned by a query (Name='Jones'). This value is defined by concatenating text-string values. Any constant value other than a number must be specified within single-quotation marks. When you use wildcard characters in a LIKE clause, the string is used in the traditional manner and not as a regular expression. If the string value contains a single quote (') you will need to delimit it by placing another single quote immediately adjacent to it. Example: INSERT INTO MyTestTable VALUES('Single quoteMarks '' (Peter O'Reilly)') would be the correct way to insert the value Peter O'Reilly.</param>
		///<param name="start">Row number at which to start reading.</param>
		///<param name="pageLength">Number of rows to return.</param>
		///<param name="count">Number of rows in the DataSource.</param>
		///<returns>A <see cref="TList"/> of <see cref="PrtAlertCode"/> objects.</returns>
		public override TList<PrtAlertCode> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			// Count stays -1 on the early semicolon return and whenever no second result set
			// provides a total.
			count = -1;
			// Any clause containing a semicolon returns an empty list without the database being
			// contacted.
			if ( whereClause.IndexOf(";") > -1 )
			{
				return new TList<PrtAlertCode>();
			}
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand dbCommand = DbCommandProvider.GetCommandWrapper(database, "dbo.PrtAlertCode_Find", _useStoredProcedure, _providerInvariantName);	
			bool searchUsingOR = false;
			// Only an uppercase " OR " with spaces on both sides counts, and a match at index 0 is
			// not counted.
			if ( whereClause.IndexOf(" OR ") > 0)
			{
				searchUsingOR = true;
			}
						
			// One flag covers the whole clause. A mix such as "A AND B OR C" is sent with
			// @SearchUsingOR true for every condition.
			database.AddInParameter(dbCommand, "@SearchUsingOR", DbType.Boolean, searchUsingOR);
			// reset all possible where clause mutually exclusive strings
			database.AddInParameter(dbCommand, "@PrtAlertCode", DbType.Int32, System.DBNull.Value);
			database.AddInParameter(dbCommand, "@PrtAlertCodeType", DbType.AnsiString, System.DBNull.Value);
			database.AddInParameter(dbCommand, "@PrtAlertCodeDesc", DbType.AnsiStringFixedLength, System.DBNull.Value);
	
			// The split happens before lowercasing, so only uppercase AND and OR separate
			// conditions. A lowercase "and" stays inside a piece, and that piece then fails the
			// column checks below.
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|"); // get rid of operators, only care about values
			// Values are lowercased too. For example, "PrtAlertCode = 5 AND PrtAlertCodeType =
			// 'AB'" yields "prtalertcode = 5" and "prtalertcodetype = 'ab'".
			string[] clauseItems = whereClause.ToLower().Split('|');
			char[] equalOperator = {'='};
			char[] quote = {'\''};
			foreach(string clause in clauseItems) 
			{
				// Requiring a trailing space or '=' after the name stops "prtalertcode" from
				// matching the longer "prtalertcodetype" or "prtalertcodedesc" pieces. Because of
				// that, the order of these checks does not matter.
				if (clause.Trim().StartsWith("prtalertcode ") || clause.Trim().StartsWith("prtalertcode="))
				{
					// Trace for "prtalertcode = 5": removing the name leaves " = 5", Trim gives "=
					// 5", TrimStart('=') gives " 5", and the last trims give "5".
					database.SetParameterValue(dbCommand, "@prtAlertCode", clause.Replace("prtalertcode", "").Trim().TrimStart(equalOperator).Trim().Trim(quote));
					continue;
				}
				if (clause.Trim().StartsWith("prtalertcodetype ") || clause.Trim().StartsWith("prtalertcodetype="))
				{
					// The same stripping applies here. The piece "prtalertcodetype = 'ab'" becomes
					// the value "ab" once the surrounding quotes are trimmed.
					database.SetParameterValue(dbCommand, "@prtAlertCodeType", clause.Replace("prtalertcodetype", "").Trim().TrimStart(equalOperator).Trim().Trim(quote));
					continue;
				}
				if (clause.Trim().StartsWith("prtalertcodedesc ") || clause.Trim().StartsWith("prtalertcodedesc="))
				{
					database.SetParameterValue(dbCommand, "@prtAlertCodeDesc", clause.Replace("prtalertcodedesc", "").Trim().TrimStart(equalOperator).Trim().Trim(quote));
					continue;
				}
				// Any piece that starts with none of the three column names throws, before the
				// command is executed.
				throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + clause);
			}
	
			IDataReader reader = null;
			TList<PrtAlertCode> rows = new TList<PrtAlertCode>();
			
			try
			{				
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, dbCommand);
				}
				else
				{
					reader = Utility.ExecuteReader(database, dbCommand);
				}
				
				// Fill receives start and pageLength, so this method leaves the paging of the
				// returned rows to it.
				PrtAlertCodeProviderBaseCore.Fill(reader, rows, start, pageLength);
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
			}
			finally
			{
				// The reader is closed in finally, so it is released even when Fill or NextResult
				// throws.
				if (reader != null) reader.Close();
			}
	
			return rows;
		}


		///<summary>
		///	Gets a collection of PrtAlertCode objects using a DataTable with defined parameters.
		///</summary>
		///<remarks>
		///  The GenericProvider implementation can potentially cause SQL Injection problems
		///	if you use the string parameters without checking.
		///  The Find(string, start, pageLength) is much better from a security perspective.
		///</remarks>
		///<param name="transactionManager"> A <see cref="TransactionManager"/> object.</param>
		///<param name="orderBy">SQL OrderBy to be passed into the procedure through to the where clause.</param>
		///<param name="parameters"> A <see cref="SqlFilterParameterCollection"/> object with parameter data.</param>
		///<param name="start">Row number at which to start reading.</param>
		///<param name="pageLength">Number of rows to return.</param>
		///<param name="count">Number of rows in the DataSource.</param>
		///<returns>A <see cref="TList"/> of <see cref="PrtAlertCode"/> objects.</returns>
		public override TList<PrtAlertCode> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			// This command is built from the column enum, the filters, the order and the paging
			// values. The stored-procedure flag is not part of that call.
			DbCommand dbCommand = DbCommandProvider.GetCommandWrapper(database, "dbo.PrtAlertCode_Find_Dynamic", typeof(PrtAlertCodeColumn), parameters, orderBy, start, pageLength, _providerInvariantName);
			// A null collection adds no parameters and the command runs with whatever
			// DbCommandProvider produced.
			if (parameters != null)
			{
				foreach (SqlFilterParameter parameter in parameters)
				{
					// Each filter contributes its own name, DbType and value as an input
					// parameter.
					database.AddInParameter(dbCommand, parameter.Name, parameter.DbType, parameter.Value);
				}
			}
	
			TList<PrtAlertCode> rows = new TList<PrtAlertCode>();
			IDataReader reader = null;
			try
			{
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, dbCommand);
				}
				else
				{
					reader = Utility.ExecuteReader(database, dbCommand);
				}
				// Fill is asked for every row from 0, because start and pageLength were already
				// handed to the command.
				PrtAlertCodeProviderBaseCore.Fill(reader, rows, 0, int.MaxValue);
				// Unlike the other reads, count defaults to the number of rows read, for example 7
				// rows gives 7. A total from a second result set replaces it.
				count = rows.Count;
				if (reader.NextResult() && reader.Read())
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
		
		#region Get By Index Methods
		///<summary>
		///	Gets rows from the datasource based on the PK_PrtAlertCode index.
		///</summary>
		///<param name="transactionManager"> A <see cref="TransactionManager"/> object.</param>
		///<param name="start">Row number at which to start reading.</param>
		///<param name="pageLength">Number of rows to return.</param>
		///<param name="count">Number of rows in the DataSource.</param>
		///<returns>Returns a <see cref="TList"/> of Entity objects.</returns>
		public override TList<PrtAlertCode> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand dbCommand = DbCommandProvider.GetCommandWrapper(database, "dbo.PrtAlertCode_Get_List", _useStoredProcedure, _providerInvariantName);
			IDataReader reader = null;
			TList<PrtAlertCode> rows = new TList<PrtAlertCode>();
			
			try
			{				
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, dbCommand);
				}
				else
				{
					reader = Utility.ExecuteReader(database, dbCommand);
				}

				// Paging is applied by Fill over the full list the procedure returns.
				PrtAlertCodeProviderBaseCore.Fill(reader, rows, start, pageLength);

				// A value of -1 means no second result set with a total was returned.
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

			return rows;
		}

		#endregion
		
		#region GetPaged Methods

		///<summary>
		/// Retrieves a page of <see cref="PrtAlertCode"/> objects and count using.
		///</summary>
		///<param name="transactionManager"> A <see cref="TransactionManager"/> object.</param>
		///<param name="whereClause">A <see cref="String"/> instance that contains the WHERE clause to the query.</param>
		///<param name="orderBy">A <see cref="String"/> instance that contains the ORDER BY clause to the query.</param>
		///<param name="start">Row number at which to start reading.</param>
		///<param name="pageLength">Number of rows to return.</param>
		///<param name="count">The <c>PrtAlertCode</c> count.</param>
		///<returns>A <see cref="TList"/> of type <see cref="PrtAlertCode"/>.</returns>
		public override TList<PrtAlertCode> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			// The where and order clauses go both to the wrapper and, just below, as parameters.
			DbCommand dbCommand = DbCommandProvider.GetCommandWrapper(database, "dbo.PrtAlertCode_GetPaged", _useStoredProcedure, _providerInvariantName, whereClause, orderBy);
			database.AddInParameter(dbCommand, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(dbCommand, "@OrderBy", DbType.String, orderBy);
			// start is sent as @PageIndex and pageLength as @PageSize. The page is therefore
			// chosen by the procedure, and Fill below takes all rows it returns.
			database.AddInParameter(dbCommand, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(dbCommand, "@PageSize", DbType.Int32, pageLength);
			IDataReader reader = null;
			bool closeReader = false;

			// Without a caller's transaction, one is opened here so the page read and the count
			// query share it. closeReader marks that this method owns the transaction and must
			// commit or roll it back.
			if (transactionManager == null)
			{
				transactionManager = new TransactionManager(_connectionString, _providerInvariantName);
				transactionManager.BeginTransaction();
				closeReader = true;
			}

			TList<PrtAlertCode> rows = new TList<PrtAlertCode>();
			
			try
			{				
				reader = Utility.ExecuteReader(transactionManager, dbCommand);
				PrtAlertCodeProviderBaseCore.Fill(reader, rows, 0, int.MaxValue);

			}
			catch(Exception)
			{
				if (reader != null) reader.Close();
				// Only a transaction this method opened is rolled back; a caller's transaction is
				// left for the caller to end.
				if (closeReader) transactionManager.Rollback();
				throw;
			}
			finally
			{
				if (reader != null) reader.Close();
			}
			
			// The count query gets the same where and order clauses, so its total covers the same
			// filtered rows the page came from.
			DbCommand dbCommandGetCount = DbCommandProvider.GetCommandWrapper(database, "dbo.PrtAlertCode_GetPagedCount", _useStoredProcedure, _providerInvariantName, whereClause, orderBy);	
			database.AddInParameter(dbCommandGetCount, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(dbCommandGetCount, "@OrderBy", DbType.String, orderBy);
			object o;
			try
			{
				o = Utility.ExecuteScalar(transactionManager, dbCommandGetCount);
			}
			catch
			{
				if (closeReader) transactionManager.Rollback();
				throw;
			}
			// Convert.ToInt32 turns a null scalar into 0.
			count = Convert.ToInt32(o);
				
			// The commit happens only after both the page read and the count succeed.
			if(closeReader) transactionManager.Commit();
			return rows;
		}

		#endregion	
		
		#region GetByPrtAlertCode
		/// <summary>
		/// 	<para>dbo.PrtAlertCode_GetByPrtAlertCode stored procedure. </para>
		/// </summary>
		/// <param name="transactionManager"> A <see cref="TransactionManager"/> object.</param>
		/// <param name="prtAlertCode"> A <c>Int32</c> instance. </param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns> A <see cref="PrtAlertCode"/> instance. </returns>
		public override PrtAlertCode GetByPrtAlertCode(TransactionManager transactionManager, int prtAlertCode, int start, int pageLength, out int count)
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand dbCommand = DbCommandProvider.GetCommandWrapper(database, "dbo.PrtAlertCode_GetByPrtAlertCode", _useStoredProcedure, _providerInvariantName);
			database.AddInParameter(dbCommand, "@PrtAlertCode", DbType.Int32, prtAlertCode);
			IDataReader reader = null;
			TList<PrtAlertCode> rows = new TList<PrtAlertCode>();
			
			try
			{				
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, dbCommand);
				}
				else
				{
					reader = Utility.ExecuteReader(database, dbCommand);
				}

				// start and pageLength are applied by Fill to whatever rows the key lookup
				// returns.
				PrtAlertCodeProviderBaseCore.Fill(reader, rows, start, pageLength);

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

			// One row is returned as the result and none gives null. Two or more rows mean the key
			// was not unique, and a DataException is thrown after the reader is closed.
			if (rows.Count == 1)
			{
				return rows[0];
			}
			else if (rows.Count == 0)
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
		
		public override void BulkInsert(TransactionManager transactionManager, TList<PrtAlertCode> entities)
		{		
			SqlBulkCopy bulkCopy = null;

			// With an open transaction, the copy uses that transaction's connection, which this
			// path requires to be a SqlClient transaction. Otherwise SqlBulkCopy opens its own
			// connection from _connectionString.
			if (transactionManager != null && transactionManager.IsOpen)
			{
				SqlConnection conn = transactionManager.TransactionObject.Connection as SqlConnection;
				SqlTransaction trans = transactionManager.TransactionObject as SqlTransaction;
				// CheckConstraints makes the server enforce table constraints during the copy.
				bulkCopy = new SqlBulkCopy(conn, SqlBulkCopyOptions.CheckConstraints, trans);
			}
			else
			{
				bulkCopy = new SqlBulkCopy(_connectionString, SqlBulkCopyOptions.CheckConstraints);
			}
			
			// The timeout is in seconds, so the copy may run for up to six minutes.
			bulkCopy.BulkCopyTimeout = 360;
			bulkCopy.DestinationTableName = "PrtAlertCode";
			// The in-memory table mirrors the destination columns. Only the key column rejects
			// nulls.
			DataTable table = new DataTable();
			table.Columns.Add("prtAlertCode", typeof(int));
			table.Columns["prtAlertCode"].AllowDBNull = false;
			table.Columns.Add("prtAlertCodeType", typeof(string));
			table.Columns["prtAlertCodeType"].AllowDBNull = true;
			table.Columns.Add("prtAlertCodeDesc", typeof(string));
			table.Columns["prtAlertCodeDesc"].AllowDBNull = true;
			bulkCopy.ColumnMappings.Add("prtAlertCode", "prtAlertCode" );
			bulkCopy.ColumnMappings.Add("prtAlertCodeType", "prtAlertCodeType" );
			bulkCopy.ColumnMappings.Add("prtAlertCodeDesc", "prtAlertCodeDesc" );
			
			foreach (PrtAlertCode entity in entities)
			{
                // Only entities in the Added state are copied. Unchanged, modified or deleted
                // entities are skipped here and in the AcceptChanges loop below.
                if (entity.EntityState == EntityState.Added)
                {
					DataRow row = table.NewRow();
					
				row["prtAlertCode"] = entity.PrtAlertCode;
				
				row["prtAlertCodeType"] = entity.PrtAlertCodeType;
				
				row["prtAlertCodeDesc"] = entity.PrtAlertCodeDesc;
									
					table.Rows.Add(row);
				}
			}

			try
			{
				bulkCopy.WriteToServer( table );
			}
			finally
			{
				// The copier is closed in finally, so its connection is released even when
				// WriteToServer throws.
				bulkCopy.Close();
			}
			
			// AcceptChanges runs only after WriteToServer returns. If the copy throws, every
			// entity keeps its Added state.
			foreach (PrtAlertCode entity in entities)
			{
                if (entity.EntityState == EntityState.Added)
                {
					entity.AcceptChanges();
				}
			}	
		}
		
		#endregion

		#region Insert Methods
		
		///<summary>
		///	Inserts a PrtAlertCode object into the database using a stored procedure.
		///</summary>
		///<param name="transactionManager"> A <see cref="TransactionManager"/> object.</param>
		///<param name="entity">A <see cref="PrtAlertCode"/> object.</param>
		///<remarks>After inserting into the datasource, the <see cref="PrtAlertCode"/> object will be updated with any new values (such as an identity, a timestamp, or any calculated values).</remarks>
		///<returns>Returns true if operation is successful.</returns>
		public override bool Insert(TransactionManager transactionManager, PrtAlertCode entity)
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand dbCommand = DbCommandProvider.GetCommandWrapper(database, "dbo.PrtAlertCode_Insert", _useStoredProcedure, _providerInvariantName);
	
			database.AddInParameter(dbCommand, "@PrtAlertCode", DbType.Int32, entity.PrtAlertCode);
			database.AddInParameter(dbCommand, "@PrtAlertCodeType", DbType.AnsiString, entity.PrtAlertCodeType);
			database.AddInParameter(dbCommand, "@PrtAlertCodeDesc", DbType.AnsiStringFixedLength, entity.PrtAlertCodeDesc);
			
			int results = 0;
			
			bool localTransaction = false;
			// Owning a transaction here makes the insert and the PrtAlertCodeLast procedure commit
			// or roll back together.
			if (transactionManager == null)
			{
				localTransaction = true;
				transactionManager = new TransactionManager(_connectionString, _providerInvariantName);
				transactionManager.BeginTransaction();
			}
			
			DbDataReader reader = null;
			try
			{
			results = Utility.ExecuteNonQuery(transactionManager, dbCommand);

			#region PrtAlertCodeLast
			// This second procedure runs in the same transaction right after the insert, with no
			// parameters. If it fails, a local transaction undoes the insert as well.
			DbCommand dbCommand2 = DbCommandProvider.GetCommandWrapper(database, "dbo.PrtAlertCodeLast_Insert", _useStoredProcedure, _providerInvariantName);

			reader = (DbDataReader)Utility.ExecuteReader(transactionManager, dbCommand2);
			if (reader.HasRows)
			{
				reader.Read();
			}
			reader.Close();
			}
			catch
			{
				if (reader != null) reader.Close();
				// A caller's transaction is not rolled back here; the exception is rethrown for
				// the caller to handle.
				if (localTransaction) transactionManager.Rollback();
				throw;
			}
						
			#endregion
			
			// Only a transaction opened by this method is committed. A caller's transaction stays
			// open until the caller ends it.
			if (localTransaction)
			{
				transactionManager.Commit();
			}
			
			// The original key is set to the inserted key so a later Update sends it as
			// @OriginalPrtAlertCode.
			entity.OriginalPrtAlertCode = entity.PrtAlertCode;
			entity.AcceptChanges();
			// Any nonzero affected count gives true.
			return Convert.ToBoolean(results);
		}	
		#endregion
		
		#region Update Methods
			
		///<summary>
		///	Updates an existing row in the dbo.PrtAlertCode table.
		///</summary>
		///<param name="transactionManager"> A <see cref="TransactionManager"/> object.</param>
		///<param name="entity">A <see cref="PrtAlertCode"/> object.</param>		
		///<remarks>Returns true if operation is successful.</remarks>
		public override bool Update(TransactionManager transactionManager, PrtAlertCode entity)
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand dbCommand = DbCommandProvider.GetCommandWrapper(database, "dbo.PrtAlertCode_Update", _useStoredProcedure, _providerInvariantName);
			database.AddInParameter(dbCommand, "@PrtAlertCode", DbType.Int32, entity.PrtAlertCode);
			// Both the current and the original key are sent, so the procedure receives the row's
			// previous key alongside its new value.
			database.AddInParameter(dbCommand, "@OriginalPrtAlertCode", DbType.Int32, entity.OriginalPrtAlertCode);
			database.AddInParameter(dbCommand, "@PrtAlertCodeType", DbType.AnsiString, entity.PrtAlertCodeType);
			database.AddInParameter(dbCommand, "@PrtAlertCodeDesc", DbType.AnsiStringFixedLength, entity.PrtAlertCodeDesc);
			int results = 0;
			
			bool localTransaction = false;
			if (transactionManager == null)
			{
				localTransaction = true;
				transactionManager = new TransactionManager(_connectionString, _providerInvariantName);
				transactionManager.BeginTransaction();
			}
			
			DbDataReader reader = null;
			try
			{
			results = Utility.ExecuteNonQuery(transactionManager, dbCommand);

			// Tracking stops inside the transaction, after the update has run and before the row
			// is read back.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}

			// Reload the updated object because we don't know how (if any) fields were modified
			DbCommand dbCommand2 = DbCommandProvider.GetCommandWrapper(database, "PrtAlertCode_GetByPrtAlertCode", _useStoredProcedure, _providerInvariantName);
			// The re-read uses the current key, which is the key the row carries after the update.
			database.AddInParameter(dbCommand2, "@PrtAlertCode", DbType.Int32, entity.PrtAlertCode);
			
			reader = (DbDataReader)Utility.ExecuteReader(transactionManager, dbCommand2);
			// Only the original key is refreshed from this re-read; no column values are copied
			// from the reader.
			if (reader.HasRows)
			{
				reader.Read();
				
				// For example, after a key change from 5 to 6, OriginalPrtAlertCode becomes 6 so
				// the next update targets row 6.
				entity.OriginalPrtAlertCode = entity.PrtAlertCode;
			}
			reader.Close();
			}
			catch
			{
				if (reader != null) reader.Close();
				if (localTransaction) transactionManager.Rollback();
				throw;
			}
            
			if (localTransaction)
			{
				transactionManager.Commit();
			}
			
			// AcceptChanges runs only after any local commit has succeeded.
			entity.AcceptChanges();
			return Convert.ToBoolean(results);		
		}
		#endregion
	}
}
