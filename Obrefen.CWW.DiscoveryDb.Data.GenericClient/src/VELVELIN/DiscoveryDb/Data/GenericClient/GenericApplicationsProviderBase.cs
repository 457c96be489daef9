/*
 * Implements create, read, update and delete for Applications rows over whichever ADO.NET provider
 * the invariant name selects, plus a SqlBulkCopy path for batch inserts. Every method builds a
 * fresh GenericDatabase from the shared connection string and provider factory. It asks
 * DbCommandProvider for a named command, passing the UseStoredProcedure flag along, binds typed
 * parameters and runs the command through Utility, on the caller's TransactionManager when one is
 * given. Readers hand their rows to ApplicationsProviderBaseCore.Fill and take a total from an
 * optional second result set. Insert, Update and GetPaged create and commit their own transaction
 * when the caller passes none, and Delete and Update evict the cached entity when entity tracking
 * is on.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;

namespace Obrefen.CWW.DiscoveryDb.Data.GenericClient
{
	///<summary>
	/// This class is the GenericClient implementation of the ApplicationsProviderBase class.
	///</summary>
	public class GenericApplicationsProviderBase : ApplicationsProviderBase
	{
		#region Private members
		
		/// <summary>
		/// Read anew on every call to build the GenericDatabase, any local TransactionManager and
		/// the SqlBulkCopy, so a change made through ConnectionString applies from the next call
		/// on.
		/// </summary>
		private string _connectionString;
		/// <summary>
		/// Passed to DbCommandProvider with every command name except in the dynamic Find overload,
		/// which builds its command without it.
		/// </summary>
		private bool _useStoredProcedure;
		/// <summary>
		/// Also given to each locally created TransactionManager, so a local transaction uses the
		/// same provider that the factory was resolved from.
		/// </summary>
		private string _providerInvariantName;
		/// <summary>
		/// Only the three-argument constructor and the ProviderInvariantName setter assign this, so
		/// after the parameterless constructor it stays null until that property is set.
		/// </summary>
		private DbProviderFactory _providerFactory;
		#endregion

		#region Constructors
		/// <summary>
		/// Creates a new <see cref="GenericApplicationsProviderBase"/> instance.
		/// </summary>
		public GenericApplicationsProviderBase()
		{
		}
		
		
		/// <summary>
        /// Creates a new <see cref="GenericApplicationsProviderBase"/> instance.
        /// </summary>
		public GenericApplicationsProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
			// DbProviderFactories.GetFactory throws ArgumentException for a name that is not
			// registered, so a bad provider name fails here at construction rather than on the
			// first query.
			_providerFactory = System.Data.Common.DbProviderFactories.GetFactory(_providerInvariantName);
		}
		#endregion
		
		#region Properties
		
		/// <summary>
		///	Gets or sets the connectionString
		/// </summary>
		public string ConnectionString
		{
			get{ return _connectionString; }
			set{ _connectionString = value; }
		}
		
		
		/// <summary>
		///	Gets or sets the UseStoredProcedure option
		/// </summary>
		public bool UseStoredProcedure
		{
			get{ return _useStoredProcedure; }
			set{ _useStoredProcedure = value; }
		}
		
		
		/// <summary>
		///	Gets or sets the ProviderInvariantName option
		/// </summary>
		public string ProviderInvariantName
		{
			get{ return _providerInvariantName; }
			// The factory is looked up again on every set, so the next GenericDatabase a method
			// builds uses the new provider.
			set{ _providerInvariantName = value; _providerFactory = DbProviderFactories.GetFactory(value); }
		}
		
		#endregion
		
		#region Delete Methods

		///<summary>
		///	Deletes a row from the DataSource.
		///</summary>
		///<remarks>
		/// Use the <see cref="TransactionManager"/> object to perform this operation in a transaction.
		/// This method is also used in <see cref="Obrefen.CWW.DiscoveryDb.Entities.Applications"/> object's <c>Delete</c> and <c>Save</c> methods.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> instance to use. Pass null if the call is not part of a Transaction.</param>
		/// <param name="primKey"></param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, int primKey)
		{
			// With a transaction manager, this object only builds the command and its parameters,
			// because execution then goes through the manager and not through the database.
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.Applications_Delete" , _useStoredProcedure, _providerInvariantName);
			database.AddInParameter(commandWrapper, "@PrimKey", DbType.Int32, primKey);
			int results = 0;
			// With a manager, the delete becomes part of the caller's unit of work. Without one,
			// it runs on its own through the database object, and nothing here can roll it back.
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
        			
			// The cache key is built from the type and primKey alone, so no entity instance is
			// needed to evict it. This step runs only after the command has returned; if the
			// command throws, it is never reached.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				// We always want to remove the entity from the cache, regardless of isSuccess
				EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(Applications), primKey));
			}
			
			// Zero affected rows gives false. Any other count gives true through
			// Convert.ToBoolean, so 1 gives true and a negative count such as -1 also gives true.
			if (results == 0)
			{
				return false;	
			}
			
			return Convert.ToBoolean(results);
		}
				
		#endregion Delete Methods

		#region Find Methods

		/// <summary>
		///	Fill a TList&lt;Applications&gt; From a Query of dbo.Applications_Find
		/// </summary>
		/// <remarks>
		/// Use the <see cref="TransactionManager"/> object to perform this operation in a transaction.
		/// </remarks>
		/// <param name="whereClause">A String containing Sql Query <see cref="SqlQuery"/>Where Clause</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> instance to use. Pass null if the call is not part of a Transaction.</param>
		/// <returns>A <see cref="TList"/>Applications object.</returns>
		/// <param name="count">Number of rows in the DataSource.</param>
		public override TList<Applications> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			// Preset so the out parameter is assigned before the early return below. It stays -1
			// unless a second result set supplies a total.
			count = -1;
			// A where clause that contains a semicolon returns an empty list without touching the
			// database. A null whereClause throws NullReferenceException at this call.
			if (whereClause.IndexOf(";") > -1)
				return new TList<Applications>();
				
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.Applications_Find" ,_useStoredProcedure, _providerInvariantName);
		
			bool searchUsingOR = false;
			// One " OR " anywhere, in upper case with a space on each side and not at index 0,
			// sets @SearchUsingOR for the whole search. A mix of AND and OR therefore cannot be
			// expressed.
			if (whereClause.IndexOf(" OR ") > 0)
				searchUsingOR = true;
		
			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, searchUsingOR);	
			// Every filter parameter starts as DBNull. The loop below overwrites only the ones the
			// clause names, so columns the clause does not mention reach the command as DBNull.
			database.AddInParameter(commandWrapper, "@PrimKey", DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@Ap_CompRowID", DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@Ap_Name", DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@Ap_Version", DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@Ap_Url", DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@Ap_TimeDetected", DbType.DateTime, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@Ap_MethodOfDetection", DbType.Int32, System.DBNull.Value);
		
			// replace both ANDs & ORs with | character
			// i.e. name='a' OR name='b' OR name = 'c' becomes name='a' | name='b' | name='c'
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
		
			// split the parameter from the value. split using '=' and quotes.
			// note: names will still be enclosed in quotes (') if they are part of the where clause.
			string[] parameters = whereClause.ToLower().Split(new char[] {'|'});
			char[] EqualSign = new char[] {'='};
			char[] quote = new char[] {'\''};

			// set the sql stored procedure parameters with the correct value, and replace others with null			
			foreach (string p in parameters)
			{
				// For the piece "primkey = '12'", removing the name gives " = '12'", trimming and
				// dropping the leading '=' gives "'12'", and trimming the quotes leaves "12". The
				// split above already lower-cased every piece, so a value such as 'Word' is sent
				// as "word".
				if (p.Trim().StartsWith("primkey ") || p.Trim().StartsWith("primkey="))
				{
					database.SetParameterValue(commandWrapper, "@PrimKey", p.Replace("primkey", "").Trim().TrimStart(EqualSign).Trim().Trim(quote));
					continue;
				}
		
				if (p.Trim().StartsWith("ap_comprowid ") || p.Trim().StartsWith("ap_comprowid="))
				{
					database.SetParameterValue(commandWrapper, "@ap_CompRowID", p.Replace("ap_comprowid", "").Trim().TrimStart(EqualSign).Trim().Trim(quote));
					continue;
				}
		
				if (p.Trim().StartsWith("ap_name ") || p.Trim().StartsWith("ap_name="))
				{
					database.SetParameterValue(commandWrapper, "@ap_Name", p.Replace("ap_name", "").Trim().TrimStart(EqualSign).Trim().Trim(quote));
					continue;
				}
		
				if (p.Trim().StartsWith("ap_version ") || p.Trim().StartsWith("ap_version="))
				{
					database.SetParameterValue(commandWrapper, "@ap_Version", p.Replace("ap_version", "").Trim().TrimStart(EqualSign).Trim().Trim(quote));
					continue;
				}
		
				if (p.Trim().StartsWith("ap_url ") || p.Trim().StartsWith("ap_url="))
				{
					database.SetParameterValue(commandWrapper, "@ap_Url", p.Replace("ap_url", "").Trim().TrimStart(EqualSign).Trim().Trim(quote));
					continue;
				}
		
				if (p.Trim().StartsWith("ap_timedetected ") || p.Trim().StartsWith("ap_timedetected="))
				{
					database.SetParameterValue(commandWrapper, "@ap_TimeDetected", p.Replace("ap_timedetected", "").Trim().TrimStart(EqualSign).Trim().Trim(quote));
					continue;
				}
		
				if (p.Trim().StartsWith("ap_methodofdetection ") || p.Trim().StartsWith("ap_methodofdetection="))
				{
					database.SetParameterValue(commandWrapper, "@ap_MethodOfDetection", p.Replace("ap_methodofdetection", "").Trim().TrimStart(EqualSign).Trim().Trim(quote));
					continue;
				}
		
				// Any piece that does not start with a known column name throws before the command
				// runs. This includes an empty piece, so an empty whereClause yields one empty
				// piece and also throws ArgumentException.
				throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + p);
			} // foreach
						
			IDataReader reader = null;
			TList<Applications> rows = new TList<Applications>();
		
			// The finally block closes the reader whether the execution, Fill or the count read
			// succeeds or throws.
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
		
				// start and pageLength reach only Fill, as a row offset and a row limit. The
				// command itself receives no paging parameters.
				ApplicationsProviderBaseCore.Fill(reader, rows, start, pageLength);
		
				// NextResult moves past whatever rows of the first set Fill left unread. The total
				// is the first column of the first row of the second set.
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
		
		#region Find By DynamicSQL
		
		/// <summary>
		///	Fill a TList&lt;Applications&gt; From a Query of dbo.Applications_Find_Dynamic
		/// </summary>
		/// <remarks>
		/// Use the <see cref="TransactionManager"/> object to perform this operation in a transaction.
		/// </remarks>		
		/// <param name="parameters">A  <see cref="SqlFilterParameter"/> to use in the query.</param>		
		/// <param name="orderBy">An sql ORDER BY enpression.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> instance to use. Pass null if the call is not part of a Transaction.</param>
		/// <returns>A <see cref="TList"/>Applications object.</returns>
		/// <param name="count">Number of rows in the DataSource.</param>
		public override TList<Applications> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count )
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			// start, pageLength, orderBy and the filter collection all go to DbCommandProvider
			// here, and Fill below keeps every row that comes back.
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.Applications_Find_Dynamic", typeof(ApplicationsColumn), parameters, orderBy, start, pageLength, _providerInvariantName);
		    
			// A null collection binds nothing. Each filter is bound under the name, type and value
			// that the filter itself supplies.
			if (parameters != null)
			{
				foreach (SqlFilterParameter parameter in parameters)
				    database.AddInParameter(commandWrapper, parameter.Name, parameter.DbType, parameter.Value);
			}

		    TList<Applications> rows = new TList<Applications>();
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

				ApplicationsProviderBaseCore.Fill(reader, rows, 0, int.MaxValue);
				// rows.Count is the fallback total when no second result set follows. For example,
				// 20 returned rows with no count set give count 20, while a count set replaces it
				// with the server's total.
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
		
		#region Get Methods
		
		/// <summary>
		///	Gets all rows from the DataSource.
		/// </summary>
		/// <remarks>
		/// Use the <see cref="TransactionManager"/> object to perform this operation in a transaction.
		/// </remarks>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> instance to use. Pass null if the call is not part of a Transaction.</param>
		/// <returns>Returns a TList&lt;Applications&gt; class.</returns>
		/// <param name="count">Number of rows in the DataSource.</param>
		public override TList<Applications> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			// The list command takes no parameters, so start and pageLength only limit which of
			// the returned rows Fill keeps.
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.Applications_Get_List", _useStoredProcedure, _providerInvariantName);
			
			IDataReader reader = null;
			TList<Applications> rows = new TList<Applications>();
		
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
				
				ApplicationsProviderBaseCore.Fill(reader, rows, start, pageLength);
				// -1 signals that the command returned no count set. It is set after Fill, so if
				// Fill throws, the method exits through the exception.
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
		
		/// <summary>
		///	Gets a page of rows from the DataSource.
		/// </summary>
		/// <remarks>
		/// Use the <see cref="TransactionManager"/> object to perform this operation in a transaction.
		/// </remarks>
		/// <param name="whereClause">Specifies the condition for the rows returned by a query.</param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the DataSource.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> instance to use. Pass null if the call is not part of a Transaction.</param>
		/// <returns>Returns a TList&lt;Applications&gt; class.</returns>
		/// <param name="count">Number of rows in the DataSource.</param>
		public override TList<Applications> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.Applications_GetPaged", _useStoredProcedure, _providerInvariantName, whereClause, orderBy);
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			// start is sent as @PageIndex and pageLength as @PageSize, so the page is chosen on
			// the server and Fill below keeps every row it returns.
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);
			
			IDataReader reader = null;
			// localTransaction records that this method created the transaction. Only then does it
			// commit or roll back; a caller's transaction is left open for the caller.
			bool localTransaction = false;
			if (transactionManager == null)
			{
				transactionManager = new TransactionManager(_connectionString, _providerInvariantName);
				transactionManager.BeginTransaction();
				localTransaction = true;
			}
			
			TList<Applications> rows = new TList<Applications>();
			
			try
			{
			// The inner finally closes the reader before the count command runs, so no reader is
			// still open on the transaction's connection when that command starts.
			try
			{
				reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				ApplicationsProviderBaseCore.Fill(reader, rows, 0, int.MaxValue);
			}
			finally
			{
				if (reader != null)
					reader.Close();
			}
			
			// The count command gets the same where and order text but no paging values, so count
			// is the total of matching rows. For example, page 0 of size 10 over 57 matches gives
			// 10 rows and count 57.
			DbCommand commandCount = DbCommandProvider.GetCommandWrapper(database, "dbo.Applications_GetPagedCount", _useStoredProcedure, _providerInvariantName, whereClause, orderBy);
			database.AddInParameter(commandCount, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandCount, "@OrderBy", DbType.String, orderBy);
			
			object countResult = Utility.ExecuteScalar(transactionManager, commandCount);
			// Convert.ToInt32 turns a null scalar into 0, while a DBNull result throws
			// InvalidCastException.
			count = Convert.ToInt32(countResult);
			
			// The commit comes only after both the page read and the count have succeeded.
			if (localTransaction)
				transactionManager.Commit();
			}
			catch
			{
				// Only a transaction this method began is rolled back, and only while it is still
				// open. The bare throw keeps the original stack trace.
				if (localTransaction && transactionManager.IsOpen)
					transactionManager.Rollback();
				throw;
			}
			
			return rows;
		}
		
		#endregion
		
		#region Get By Foreign Key Functions
		
		/// <summary>
        ///	Gets Applications objects from the datasource by Ap_CompRowID index key.
		/// </summary>
		/// <remarks>
		/// Use the <see cref="TransactionManager"/> object to perform this operation in a transaction.
		/// </remarks>		
		/// <param name="ap_CompRowID"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> instance to use. Pass null if the call is not part of a Transaction.</param>
		/// <returns>Returns a TList&lt;Applications&gt; class.</returns>
		/// <param name="count">Number of rows in the DataSource.</param>
		public override TList<Applications> GetByAp_CompRowID(TransactionManager transactionManager, System.Int32 ap_CompRowID, int start, int pageLength, out int count)
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.Applications_GetByAp_CompRowID", _useStoredProcedure, _providerInvariantName);
			// Every row with this Ap_CompRowID is requested, and start and pageLength are applied
			// only through Fill on the returned rows.
			database.AddInParameter(commandWrapper, "@Ap_CompRowID", DbType.Int32, ap_CompRowID);
			
			IDataReader reader = null;
			TList<Applications> rows = new TList<Applications>();
		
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
				
				ApplicationsProviderBaseCore.Fill(reader, rows, start, pageLength);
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

		/// <summary>
        ///	Gets Applications objects from the datasource by PrimKey index key.
		///  	Primary Key.
		/// </summary>
		/// <remarks>
		/// Use the <see cref="TransactionManager"/> object to perform this operation in a transaction.
		/// </remarks>		
		/// <param name="primKey"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> instance to use. Pass null if the call is not part of a Transaction.</param>
		/// <returns>A <see cref="TList"/>Applications objects.</returns>
		/// <param name="count">Number of rows in the DataSource.</param>
		public override Applications GetByPrimKey(TransactionManager transactionManager, System.Int32 primKey, int start, int pageLength, out int count)
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.Applications_GetByPrimKey", _useStoredProcedure, _providerInvariantName);
			database.AddInParameter(commandWrapper, "@PrimKey", DbType.Int32, primKey);
			
			IDataReader reader = null;
			TList<Applications> rows = new TList<Applications>();
		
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
				
				ApplicationsProviderBaseCore.Fill(reader, rows, start, pageLength);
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
		
			// One row is returned as the result and zero rows give null. Two or more rows for the
			// key throw DataException instead of picking one.
			if (rows.Count == 1)
			 return rows[0];
			else if (rows.Count == 0)
			 return null;
			else
				throw new DataException("Cannot find the unique instance of the class.");
		}
				
		#endregion
		
		#region BulkInsert Method
		
		/// <summary>
		///	This method performs a SQL BULK INSERT operation on given table
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> instance to use. Pass null if the call is not part of a Transaction.</param>
		/// <param name="entities">A TList of <see cref="Applications"/> entities to insert.</param>
		/// <returns>None.</returns>
		public override void BulkInsert(TransactionManager transactionManager, TList<Applications> entities)
		{
			System.Data.SqlClient.SqlBulkCopy bulkCopy = null;
			// The bulk copy joins the caller's connection and transaction only while the manager
			// is open. Otherwise it opens its own connection from _connectionString and runs
			// outside any caller transaction.
			if (transactionManager != null && transactionManager.IsOpen)
			{
				System.Data.SqlClient.SqlConnection sqlConn = (transactionManager.TransactionObject.Connection) as System.Data.SqlClient.SqlConnection;
				System.Data.SqlClient.SqlTransaction sqlTx = (transactionManager.TransactionObject) as System.Data.SqlClient.SqlTransaction;
				
				bulkCopy = new System.Data.SqlClient.SqlBulkCopy(sqlConn, System.Data.SqlClient.SqlBulkCopyOptions.CheckConstraints, sqlTx);
			}
			else
			{
				bulkCopy = new System.Data.SqlClient.SqlBulkCopy(_connectionString, System.Data.SqlClient.SqlBulkCopyOptions.CheckConstraints);
			}
			
			// BulkCopyTimeout is in seconds: 360 seconds gives the whole write six minutes.
			bulkCopy.BulkCopyTimeout = 360;
			bulkCopy.DestinationTableName = "Applications";
			DataTable dt = new DataTable();

			#region Create Columns

			// PrimKey
			dt.Columns.Add("PrimKey", typeof(System.Int32));
			// Each column is marked non-nullable, so an Added entity with a null value is rejected
			// while the table is being filled, before WriteToServer runs.
			dt.Columns[dt.Columns.Count - 1].AllowDBNull = false;
			
			// ap_CompRowID
			dt.Columns.Add("ap_CompRowID", typeof(System.Int32));
			dt.Columns[dt.Columns.Count - 1].AllowDBNull = false;
			
			// ap_Name
			dt.Columns.Add("ap_Name", typeof(System.String));
			dt.Columns[dt.Columns.Count - 1].AllowDBNull = false;
			
			// ap_Version
			dt.Columns.Add("ap_Version", typeof(System.String));
			dt.Columns[dt.Columns.Count - 1].AllowDBNull = false;
			
			// ap_Url
			dt.Columns.Add("ap_Url", typeof(System.String));
			dt.Columns[dt.Columns.Count - 1].AllowDBNull = false;
			
			// ap_TimeDetected
			dt.Columns.Add("ap_TimeDetected", typeof(System.DateTime));
			dt.Columns[dt.Columns.Count - 1].AllowDBNull = false;
			
			// ap_MethodOfDetection
			dt.Columns.Add("ap_MethodOfDetection", typeof(System.Int32));
			dt.Columns[dt.Columns.Count - 1].AllowDBNull = false;
			
			#endregion Create Columns

			#region Create Column Mapping
			// Source and destination columns are paired by identical names, so renaming a
			// DataTable column also needs the matching mapping changed.
			bulkCopy.ColumnMappings.Add("PrimKey", "PrimKey");
			bulkCopy.ColumnMappings.Add("ap_CompRowID", "ap_CompRowID");
			bulkCopy.ColumnMappings.Add("ap_Name", "ap_Name");
			bulkCopy.ColumnMappings.Add("ap_Version", "ap_Version");
			bulkCopy.ColumnMappings.Add("ap_Url", "ap_Url");
			bulkCopy.ColumnMappings.Add("ap_TimeDetected", "ap_TimeDetected");
			bulkCopy.ColumnMappings.Add("ap_MethodOfDetection", "ap_MethodOfDetection");

			#endregion Create Column Mapping

			#region Fill DataTable
			foreach (Applications entity in entities)
			{
				// Only Added entities become rows. Entities in any other state are neither copied
				// nor touched by AcceptChanges later.
				if (entity.EntityState == EntityState.Added)
				{
					DataRow row = dt.NewRow();

					row["PrimKey"] = entity.PrimKey;
					row["ap_CompRowID"] = entity.Ap_CompRowID;
					row["ap_Name"] = entity.Ap_Name;
					row["ap_Version"] = entity.Ap_Version;
					row["ap_Url"] = entity.Ap_Url;
					row["ap_TimeDetected"] = entity.Ap_TimeDetected;
					row["ap_MethodOfDetection"] = entity.Ap_MethodOfDetection;
					dt.Rows.Add(row);
				} // if
			} // foreach

			#endregion Fill Datatable
		
			#region Finish Him
			try
			{
				bulkCopy.WriteToServer(dt);
			}
			finally
			{
				// Close runs even when WriteToServer throws, and the exception then skips the
				// AcceptChanges loop below.
				bulkCopy.Close();
			}
			
			foreach (Applications entity in entities)
			{
				if (entity.EntityState == EntityState.Added)
				{
					// This runs only after the write has returned. Inside a caller's transaction,
					// a later rollback still leaves these entities marked unchanged.
					entity.AcceptChanges();
				}
			} // foreach
			
			#endregion
		}
		
		#endregion BulkInsert Method
		
		#region Insert Methods
	
		/// <summary>
		///	Inserts a Obrefen.CWW.DiscoveryDb.Entities.Applications object into the datasource using a transaction.
		/// </summary>
		/// <remarks>
		///	After inserting into the datasource, the Obrefen.CWW.DiscoveryDb.Entities.Applications object will be updated
		///	along with any auto-generated Primary Key.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> instance to use. Pass null if the call is not part of a Transaction.</param>
		/// <param name="entity">An Obrefen.CWW.DiscoveryDb.Entities.Applications object to insert into the datasource.</param>
		/// <returns>True on success, False on failure.</returns>
		public override bool Insert(TransactionManager transactionManager, Applications entity)
		{	
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.Applications_Insert" , _useStoredProcedure, _providerInvariantName);
			#region Create SqlQuery
			
			// PrimKey is not bound for the insert; the new key is read back by the second command
			// below.
			database.AddInParameter(commandWrapper, "@Ap_CompRowID", DbType.Int32, entity.Ap_CompRowID);
			database.AddInParameter(commandWrapper, "@Ap_Name", DbType.String, entity.Ap_Name);
			database.AddInParameter(commandWrapper, "@Ap_Version", DbType.String, entity.Ap_Version);
			database.AddInParameter(commandWrapper, "@Ap_Url", DbType.String, entity.Ap_Url);
			database.AddInParameter(commandWrapper, "@Ap_TimeDetected", DbType.DateTime, entity.Ap_TimeDetected);
			database.AddInParameter(commandWrapper, "@Ap_MethodOfDetection", DbType.Int32, entity.Ap_MethodOfDetection);

			#endregion
			int results = 0;
			bool localTransaction = false;
			// Without a caller's transaction, one is created here so that the insert and the key
			// lookup run together and commit as one unit.
			if (transactionManager == null)
			{
				// specialized transaction here.
				localTransaction = true;
				transactionManager = new TransactionManager(_connectionString, _providerInvariantName);
				transactionManager.BeginTransaction();
			}
			try
			{
			
			results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			
			
			{
				// The last-inserted key comes from a separate command in the same transaction. If
				// it returns no rows, entity.PrimKey keeps its prior value.
				DbCommand commandLast = DbCommandProvider.GetCommandWrapper(database, "dbo.ApplicationsLast_Insert" , _useStoredProcedure, _providerInvariantName);
					System.Data.Common.DbDataReader readerLast = (System.Data.Common.DbDataReader)Utility.ExecuteReader(transactionManager, commandLast);
					try
					{
					if (readerLast.HasRows)
					{
						readerLast.Read();
					
						// The direct (int) cast requires the column to arrive as a 32-bit integer;
						// any other type throws InvalidCastException.
						entity.PrimKey = (int)readerLast["PrimKey"];
					
					
					}
					
					}
					finally
					{
						readerLast.Close();
					}
			}
			// The commit comes only after the key has been read, so a failed lookup rolls back the
			// insert as well.
			if (localTransaction)
				transactionManager.Commit();
			}
			catch
			{
				if (localTransaction && transactionManager.IsOpen)
					transactionManager.Rollback();
				throw;
			}
			
			// Reached only when no exception escaped, and it resets the entity's state even when
			// results is 0.
			entity.AcceptChanges();
			
			// Any non-zero affected count gives true, so 1 gives true and 0 gives false.
			return Convert.ToBoolean(results);
		}

		#endregion
			
		#region Update Methods

		///<summary>
		///	Updates an existing row in the datasource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> instance to use. Pass null if the call is not part of a Transaction.</param>
		/// <param name="entity">An Obrefen.CWW.DiscoveryDb.Entities.Applications object to update.</param>
		/// <returns>True on success, False on failure.</returns>
		public override bool Update(TransactionManager transactionManager, Applications entity)
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.Applications_Update" , _useStoredProcedure, _providerInvariantName);
			#region Create SqlQuery

			
			// Unlike Insert, PrimKey is bound here together with the six value columns, using the
			// same types as Insert.
			database.AddInParameter(commandWrapper, "@PrimKey", DbType.Int32, entity.PrimKey);
			database.AddInParameter(commandWrapper, "@Ap_CompRowID", DbType.Int32, entity.Ap_CompRowID);
			database.AddInParameter(commandWrapper, "@Ap_Name", DbType.String, entity.Ap_Name);
			database.AddInParameter(commandWrapper, "@Ap_Version", DbType.String, entity.Ap_Version);
			database.AddInParameter(commandWrapper, "@Ap_Url", DbType.String, entity.Ap_Url);
			database.AddInParameter(commandWrapper, "@Ap_TimeDetected", DbType.DateTime, entity.Ap_TimeDetected);
			database.AddInParameter(commandWrapper, "@Ap_MethodOfDetection", DbType.Int32, entity.Ap_MethodOfDetection);


			#endregion
			
			int results = 0;
			bool localTransaction = false;
			// Without a caller's transaction, the update, the cache eviction and the follow-up
			// read share one local transaction.
			if (transactionManager == null)
			{
				// specialized transaction here.
				localTransaction = true;
				transactionManager = new TransactionManager(_connectionString, _providerInvariantName);
				transactionManager.BeginTransaction();
			}
			
			try
			{
			results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			
			// The entity's own tracking key is used, so its cached copy is dropped before
			// AcceptChanges below resets it.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				// We always want to remove the entity from the cache, regardless of isSuccess
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}
			
			{
				DbCommand commandSelect = DbCommandProvider.GetCommandWrapper(database, "Applications_GetByPrimKey" , _useStoredProcedure, _providerInvariantName);
				database.AddInParameter(commandSelect, "@PrimKey", DbType.Int32, entity.PrimKey);
				
				System.Data.Common.DbDataReader readerSelect = (System.Data.Common.DbDataReader)Utility.ExecuteReader(transactionManager, commandSelect);
				try
				{
				if (readerSelect.HasRows)
				{
					readerSelect.Read();
					
				
				}
				
				}
				finally
				{
					readerSelect.Close();
				}
			}
			
			// The commit runs after both commands, so a failure in either one rolls back a local
			// transaction.
			if (localTransaction)
				transactionManager.Commit();
			}
			catch
			{
				if (localTransaction && transactionManager.IsOpen)
					transactionManager.Rollback();
				throw;
			}
			
			// Reached only on the success path, and it resets the entity even when no row was
			// affected.
			entity.AcceptChanges();
			
			// For example, 1 affected row returns true and 0 returns false.
			return Convert.ToBoolean(results);
		}
		
		#endregion Update Methods
	}
}
