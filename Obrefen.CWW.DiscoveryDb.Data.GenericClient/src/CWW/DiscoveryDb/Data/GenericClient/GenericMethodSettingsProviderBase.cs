/*
 * Reads and writes MethodSettings rows through a provider-neutral Enterprise Library database
 * built from a connection string and an ADO.NET provider factory. Every operation creates a new
 * GenericDatabase, gets a command for a named procedure from DbCommandProvider, adds parameters,
 * and runs it either on the caller's TransactionManager or straight on the database. Reads hand
 * the reader to the inherited Fill, which pages rows into a TList, and then take a total count
 * from an optional second result set. Insert, Update and GetPaged open, commit and roll back their
 * own transaction when none is passed in. BulkInsert uses SqlBulkCopy and so needs a SQL Server
 * connection.
 */
#region Using Directives

using System;
using System.Data;

using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;

using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;

#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.GenericClient
{
	///<summary>
	/// This class is the generic provider implementation of the generated Data Access Layer for the MethodSettings table.
	///</summary>
	public class GenericMethodSettingsProviderBase : MethodSettingsProviderBase
	{
		#region Variable Declarations
		
		/// <summary>
		/// Used for every GenericDatabase, for any TransactionManager this class creates itself,
		/// and for a bulk copy run outside a transaction.
		/// </summary>
		private string _connectionString;
		
		/// <summary>
		/// Passed with each procedure name to DbCommandProvider.GetCommandWrapper, which decides
		/// what the flag does to the command it builds.
		/// </summary>
		private bool _useStoredProcedure;
		
		/// <summary>
		/// Turned into _providerFactory, and also passed to the command builder and to any
		/// TransactionManager this class creates, so all of them use the same provider.
		/// </summary>
		private string _providerInvariantName;

		/// <summary>
		/// Cached factory for GenericDatabase. The parameterless constructor leaves it null, so
		/// ProviderInvariantName must be set before any data method runs.
		/// </summary>
		private DbProviderFactory _providerFactory;
		
		#endregion
		
		#region Constructors
	
		/// <summary>
		/// Leaves every field at its default. ConnectionString, UseStoredProcedure and
		/// ProviderInvariantName must be set before the provider is used.
		/// </summary>
		public GenericMethodSettingsProviderBase()
		{
		}
		
		/// <summary>
		/// Resolves the provider factory right away, so a name that is not registered with
		/// DbProviderFactories throws here rather than on the first query.
		/// </summary>
		public GenericMethodSettingsProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			this._connectionString = connectionString;
			this._useStoredProcedure = useStoredProcedure;
			this._providerInvariantName = providerInvariantName;
			this._providerFactory = DbProviderFactories.GetFactory(_providerInvariantName);
		}
		
		#endregion
		
		#region Properties Region
		
		/// <summary>
		/// Stores the string only. Each call reads it again when it builds a new GenericDatabase,
		/// so a change takes effect on the next operation.
		/// </summary>
		public string ConnectionString
		{
			set{ _connectionString = value; }
			get{ return _connectionString; }
		}

		public bool UseStoredProcedure
		{
			set{ _useStoredProcedure = value; }
			get{ return _useStoredProcedure; }
		}
		
		public string ProviderInvariantName
		{
			// Looks the factory up again on every set, so the cached factory always matches the
			// name given most recently.
			set { _providerInvariantName = value; _providerFactory = DbProviderFactories.GetFactory(value); }
			get{ return _providerInvariantName; }
		}

		#endregion

		#region Methods

		#region Delete Methods

		/// <summary>
		///	Deletes a row from the DataSource.
		/// </summary>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="primKey">Primary Key.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, System.Int32 primKey)
		{
			// A fresh database object per call means no connection state is kept between
			// operations.
			Database database = new GenericDatabase(_connectionString, _providerFactory);

			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.MethodSettings_Delete", _useStoredProcedure, _providerInvariantName);
			
			// The primary key is the only input. The delete procedure receives nothing else about
			// the row.
			database.AddInParameter(commandWrapper, "@PrimKey", DbType.Int32, primKey);
	
			int results = 0;
			// With a transaction manager the delete joins the caller's transaction and the caller
			// commits it. Without one it runs on its own through the database.
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			// Tracking for this type and key stops even when no row was deleted, because this runs
			// before the result is checked.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(MethodSettings), primKey));
			}
	
			// An affected count of 0 returns false. Any other count, including the -1 some
			// providers report, converts to true.
			if (results == 0)
			{
				return false;
			}
			
			return System.Convert.ToBoolean(results);
		}
		
		#endregion Delete Methods
		
		#region Find
		
		/// <summary>
		///	Returns a TList of MethodSettings class objects.
		/// </summary>
		/// <remarks>
		///		Parses the where clause into the parameters of the find command.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">A <see cref="System.String"/> instance to use as the whereClause clause for the search</param>
		/// <param name="start">Row number at which to start reading (0-based).</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out. The total number of rows matching this query</param>
		/// <returns>Returns a TList of MethodSettings class objects.</returns>
		public override TList<MethodSettings> Find(TransactionManager transactionManager,  string whereClause, int start, int pageLength, out int count)
		{
			// Keeps -1 unless the procedure returns a second result set with a row.
			count = -1;
			// A clause with any semicolon returns an empty list without reaching the database, and
			// count stays -1.
			if (whereClause.IndexOf(";") > -1) return new TList<MethodSettings>();
			
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.MethodSettings_Find", _useStoredProcedure, _providerInvariantName);

			// Find Orer By Operator
			bool searchUsingOR = false;
			// The check is case-sensitive and needs a space on each side. The single flag covers
			// the whole clause, so "A AND B OR C" is sent as an OR search.
			if (whereClause.IndexOf(" OR ") > 0) searchUsingOR = true;
			// Tells the procedure whether the clause's terms are joined with OR. How it combines
			// them is up to the procedure.
			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, searchUsingOR);
	
			// Every column parameter starts as DBNull. Only the columns named in the clause get a
			// value in the loop below; the rest go to the procedure as null.
			database.AddInParameter(commandWrapper, "@PrimKey", DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@MethodName", DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@MethodType", DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@TypeName", DbType.AnsiString, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@Retry", DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@Timeout", DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@HopCount", DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@PrintersAndComputers", DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@DetailedCompProp", DbType.Boolean, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@RelyOnSnmpV1Only", DbType.Boolean, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@RelyOnIcmpOnly", DbType.Boolean, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@QueryAllComputerAddr", DbType.Boolean, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@AddAllComputers", DbType.Boolean, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@RegistryScan", DbType.Boolean, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@PortScan", DbType.Boolean, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@IsDiscoveryReadOnly", DbType.Boolean, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@Comment", DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@AutoImport", DbType.Boolean, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@ImportUNC", DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@ImportDate", DbType.DateTime, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@ImportLinesRead", DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@ImportErrorCode", DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@ImportErrorString", DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@AssociationID", DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@SkipIcmpPing", DbType.Boolean, System.DBNull.Value);

			// Split markers are replaced before lowercasing, so only upper-case AND/OR with single
			// spaces split terms. For example, "MethodName = 'Ping' AND Retry = 3" becomes
			// "MethodName = 'Ping'|Retry = 3".
			whereClause = whereClause.Replace(" AND ","|").Replace(" OR ","|");
	
			// Lowercasing covers values as well as names, so 'Ping' is passed as "ping". A null
			// clause has already failed at the IndexOf call above.
			string[] whereArray = whereClause.ToLower().Split('|');
	
			// A term matches a column when it starts with the lower-case column name followed by a
			// space or '='. The value is what remains after the name, the '=' and any quotes are
			// stripped: "retry = 3" yields "3", and "methodname = 'ping'" yields "ping". A term
			// that matches no column throws ArgumentException, and an empty clause becomes one
			// empty term that does so too.
			foreach(string whereTerm in whereArray)
			{
				if (whereTerm.Trim().StartsWith("primkey ") || whereTerm.Trim().StartsWith("primkey="))
					database.SetParameterValue(commandWrapper, "@PrimKey", whereTerm.Replace("primkey", "").Trim().TrimStart(new char[] { '=' }).Trim().Trim(new char[] {'\''}));
				else if (whereTerm.Trim().StartsWith("methodname ") || whereTerm.Trim().StartsWith("methodname="))
					database.SetParameterValue(commandWrapper, "@MethodName", whereTerm.Replace("methodname", "").Trim().TrimStart(new char[] { '=' }).Trim().Trim(new char[] {'\''}));
				else if (whereTerm.Trim().StartsWith("methodtype ") || whereTerm.Trim().StartsWith("methodtype="))
					database.SetParameterValue(commandWrapper, "@MethodType", whereTerm.Replace("methodtype", "").Trim().TrimStart(new char[] { '=' }).Trim().Trim(new char[] {'\''}));
				else if (whereTerm.Trim().StartsWith("typename ") || whereTerm.Trim().StartsWith("typename="))
					database.SetParameterValue(commandWrapper, "@TypeName", whereTerm.Replace("typename", "").Trim().TrimStart(new char[] { '=' }).Trim().Trim(new char[] {'\''}));
				else if (whereTerm.Trim().StartsWith("retry ") || whereTerm.Trim().StartsWith("retry="))
					database.SetParameterValue(commandWrapper, "@Retry", whereTerm.Replace("retry", "").Trim().TrimStart(new char[] { '=' }).Trim().Trim(new char[] {'\''}));
				else if (whereTerm.Trim().StartsWith("timeout ") || whereTerm.Trim().StartsWith("timeout="))
					database.SetParameterValue(commandWrapper, "@Timeout", whereTerm.Replace("timeout", "").Trim().TrimStart(new char[] { '=' }).Trim().Trim(new char[] {'\''}));
				else if (whereTerm.Trim().StartsWith("hopcount ") || whereTerm.Trim().StartsWith("hopcount="))
					database.SetParameterValue(commandWrapper, "@HopCount", whereTerm.Replace("hopcount", "").Trim().TrimStart(new char[] { '=' }).Trim().Trim(new char[] {'\''}));
				else if (whereTerm.Trim().StartsWith("printersandcomputers ") || whereTerm.Trim().StartsWith("printersandcomputers="))
					database.SetParameterValue(commandWrapper, "@PrintersAndComputers", whereTerm.Replace("printersandcomputers", "").Trim().TrimStart(new char[] { '=' }).Trim().Trim(new char[] {'\''}));
				else if (whereTerm.Trim().StartsWith("detailedcompprop ") || whereTerm.Trim().StartsWith("detailedcompprop="))
					database.SetParameterValue(commandWrapper, "@DetailedCompProp", whereTerm.Replace("detailedcompprop", "").Trim().TrimStart(new char[] { '=' }).Trim().Trim(new char[] {'\''}));
				else if (whereTerm.Trim().StartsWith("relyonsnmpv1only ") || whereTerm.Trim().StartsWith("relyonsnmpv1only="))
					database.SetParameterValue(commandWrapper, "@RelyOnSnmpV1Only", whereTerm.Replace("relyonsnmpv1only", "").Trim().TrimStart(new char[] { '=' }).Trim().Trim(new char[] {'\''}));
				else if (whereTerm.Trim().StartsWith("relyonicmponly ") || whereTerm.Trim().StartsWith("relyonicmponly="))
					database.SetParameterValue(commandWrapper, "@RelyOnIcmpOnly", whereTerm.Replace("relyonicmponly", "").Trim().TrimStart(new char[] { '=' }).Trim().Trim(new char[] {'\''}));
				else if (whereTerm.Trim().StartsWith("queryallcomputeraddr ") || whereTerm.Trim().StartsWith("queryallcomputeraddr="))
					database.SetParameterValue(commandWrapper, "@QueryAllComputerAddr", whereTerm.Replace("queryallcomputeraddr", "").Trim().TrimStart(new char[] { '=' }).Trim().Trim(new char[] {'\''}));
				else if (whereTerm.Trim().StartsWith("addallcomputers ") || whereTerm.Trim().StartsWith("addallcomputers="))
					database.SetParameterValue(commandWrapper, "@AddAllComputers", whereTerm.Replace("addallcomputers", "").Trim().TrimStart(new char[] { '=' }).Trim().Trim(new char[] {'\''}));
				else if (whereTerm.Trim().StartsWith("registryscan ") || whereTerm.Trim().StartsWith("registryscan="))
					database.SetParameterValue(commandWrapper, "@RegistryScan", whereTerm.Replace("registryscan", "").Trim().TrimStart(new char[] { '=' }).Trim().Trim(new char[] {'\''}));
				else if (whereTerm.Trim().StartsWith("portscan ") || whereTerm.Trim().StartsWith("portscan="))
					database.SetParameterValue(commandWrapper, "@PortScan", whereTerm.Replace("portscan", "").Trim().TrimStart(new char[] { '=' }).Trim().Trim(new char[] {'\''}));
				else if (whereTerm.Trim().StartsWith("isdiscoveryreadonly ") || whereTerm.Trim().StartsWith("isdiscoveryreadonly="))
					database.SetParameterValue(commandWrapper, "@IsDiscoveryReadOnly", whereTerm.Replace("isdiscoveryreadonly", "").Trim().TrimStart(new char[] { '=' }).Trim().Trim(new char[] {'\''}));
				else if (whereTerm.Trim().StartsWith("comment ") || whereTerm.Trim().StartsWith("comment="))
					database.SetParameterValue(commandWrapper, "@Comment", whereTerm.Replace("comment", "").Trim().TrimStart(new char[] { '=' }).Trim().Trim(new char[] {'\''}));
				else if (whereTerm.Trim().StartsWith("autoimport ") || whereTerm.Trim().StartsWith("autoimport="))
					database.SetParameterValue(commandWrapper, "@AutoImport", whereTerm.Replace("autoimport", "").Trim().TrimStart(new char[] { '=' }).Trim().Trim(new char[] {'\''}));
				else if (whereTerm.Trim().StartsWith("importunc ") || whereTerm.Trim().StartsWith("importunc="))
					database.SetParameterValue(commandWrapper, "@ImportUNC", whereTerm.Replace("importunc", "").Trim().TrimStart(new char[] { '=' }).Trim().Trim(new char[] {'\''}));
				else if (whereTerm.Trim().StartsWith("importdate ") || whereTerm.Trim().StartsWith("importdate="))
					database.SetParameterValue(commandWrapper, "@ImportDate", whereTerm.Replace("importdate", "").Trim().TrimStart(new char[] { '=' }).Trim().Trim(new char[] {'\''}));
				else if (whereTerm.Trim().StartsWith("importlinesread ") || whereTerm.Trim().StartsWith("importlinesread="))
					database.SetParameterValue(commandWrapper, "@ImportLinesRead", whereTerm.Replace("importlinesread", "").Trim().TrimStart(new char[] { '=' }).Trim().Trim(new char[] {'\''}));
				else if (whereTerm.Trim().StartsWith("importerrorcode ") || whereTerm.Trim().StartsWith("importerrorcode="))
					database.SetParameterValue(commandWrapper, "@ImportErrorCode", whereTerm.Replace("importerrorcode", "").Trim().TrimStart(new char[] { '=' }).Trim().Trim(new char[] {'\''}));
				else if (whereTerm.Trim().StartsWith("importerrorstring ") || whereTerm.Trim().StartsWith("importerrorstring="))
					database.SetParameterValue(commandWrapper, "@ImportErrorString", whereTerm.Replace("importerrorstring", "").Trim().TrimStart(new char[] { '=' }).Trim().Trim(new char[] {'\''}));
				else if (whereTerm.Trim().StartsWith("associationid ") || whereTerm.Trim().StartsWith("associationid="))
					database.SetParameterValue(commandWrapper, "@AssociationID", whereTerm.Replace("associationid", "").Trim().TrimStart(new char[] { '=' }).Trim().Trim(new char[] {'\''}));
				else if (whereTerm.Trim().StartsWith("skipicmpping ") || whereTerm.Trim().StartsWith("skipicmpping="))
					database.SetParameterValue(commandWrapper, "@SkipIcmpPing", whereTerm.Replace("skipicmpping", "").Trim().TrimStart(new char[] { '=' }).Trim().Trim(new char[] {'\''}));
				else
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + whereTerm);
			}
			
			IDataReader reader = null;
			
			// Filled even when no rows come back, so callers always receive a list, never null.
			TList<MethodSettings> tmpList = new TList<MethodSettings>();

			
			try
			{
				// A caller's transaction is used when given. Otherwise the database runs the
				// reader on its own.
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}

				
				// Fill gets start and pageLength, so the page is taken from the rows the procedure
				// returns, not by the procedure itself.
				Fill(reader, tmpList, start, pageLength);

				// if it doesn't return a row, so we'll go to next resultset
				if (reader.NextResult())
				{
					// The total comes from the first column of the second result set's first row,
					// read as Int32.
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				
			}
			finally
			{
				// Closing in finally releases the reader whether Fill or the count read succeeded
				// or threw.
				if (reader != null) reader.Close();
			}
			
			return tmpList;
		}
		
		/// <summary>
		///	Returns a TList of MethodSettings class objects.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="parameters">
		///		The filter parameters used to build the WHERE clause of the query.
		/// </param>
		/// <param name="orderBy">
		///		The System.String value used to sort the query result e.g. OrderBy = PrimKey Desc, MethodName Asc.
		///		NOTE: no validation is done on this sort argument.
		///</param>
		/// <param name="start">Row number at which to start reading (0-based).</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out. The total number of rows matching this query</param>
		/// <returns>A TList object containing the items.</returns>
		public override TList<MethodSettings> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			
			// Here the command builder gets the column type, filters, ordering and paging values,
			// so it builds the paged query itself.
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.MethodSettings_Find_Dynamic" , typeof(MethodSettingsColumn), parameters, orderBy, start, pageLength, _providerInvariantName);
			// With null parameters the command gets no filter values at all.
			if (parameters != null)
			{
				foreach(SqlFilterParameter parameter in parameters)
				{
					// Each filter is added under its own name, type and value, to match the
					// parameter names the builder put in the command.
					database.AddInParameter(commandWrapper, parameter.Name, parameter.DbType, parameter.Value);
				}
			}
			
			TList<MethodSettings> tmpList = new TList<MethodSettings>();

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

				
				// Every returned row is kept (start 0, length int.MaxValue), because paging was
				// already given to the command builder.
				Fill(reader, tmpList, 0, int.MaxValue);
				// Falls back to the number of rows read. For example, 10 rows read gives 10, but a
				// second result set holding 57 replaces it with 57.
				count = tmpList.Count;

				// if it doesn't return a row, so we'll go to next resultset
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

			return tmpList;
		}
				
		#endregion Find
		
		#region Get By Index Functions
		
		/// <summary>
		///	Returns all rows from the MethodSettings table.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out. The total number of rows From The table</param>
		/// <returns>A <see cref="TList"/> of <c>MethodSettings</c> class objects.</returns>
		public override TList<MethodSettings> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);

			// No parameters are added. The whole table is requested and paging happens in Fill
			// below.
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.MethodSettings_Get_List", _useStoredProcedure, _providerInvariantName);
			
			IDataReader reader = null;
			
			TList<MethodSettings> tmpList = new TList<MethodSettings>();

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
				
				// Only rows from start up to pageLength are kept, while the second result set, if
				// present, still gives the full table count.
				Fill(reader, tmpList, start, pageLength);
				
				// if it doesn't return a row, so we'll go to next resultset
				count = -1;               
				// Stays -1 if the procedure returns no second result set or that set is empty.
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
			
			return tmpList;
		}

		/// <summary>
		///	Returns a page of <c>MethodSettings</c> class objects.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">Condition based on where will work on the result.</param>
		/// <param name="orderBy">current sorting data order.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out. The total number of rows From The table</param>
		/// <returns>A <c>TList</c> of <c>MethodSettings</c> class objects.</returns>
		/// <remarks>Formulates queries and executes it using Microsoft's unified data providers.</remarks>
		public override TList<MethodSettings> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);

			// The where and order strings go both to the command builder and, below, as
			// parameters, so the procedure receives them as text.
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.MethodSettings_GetPaged", _useStoredProcedure, _providerInvariantName, whereClause, orderBy);
						
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			
			// start is sent as @PageIndex and pageLength as @PageSize, so the procedure selects
			// the page and Fill below keeps every row it returns.
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);
			
			IDataReader reader = null;
			// Set only when this method created the transaction, which means only then does it
			// commit or roll back.
			bool closeReader = false;
			
			// Without a caller's transaction, one is opened so that the page query and the count
			// query below run in the same transaction.
			if (transactionManager == null)
			{
				transactionManager = new Obrefen.CWW.DiscoveryDb.Data.TransactionManager(_connectionString, _providerInvariantName);
				transactionManager.BeginTransaction();
				closeReader = true;
			}
			
			TList<MethodSettings> tmpList = new TList<MethodSettings>();
			
			try
			{
				// Always runs through the transaction manager, either the caller's or the one just
				// created.
				reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				
				Fill(reader, tmpList, 0, int.MaxValue);
			}
	
			catch (Exception)
			{
				// Rolls back only a transaction this method opened; a caller's transaction is left
				// for the caller. The exception is rethrown unchanged.
				if (reader != null) reader.Close();
				if (closeReader && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}
			
			finally
			{
				// The reader must be closed before the count command runs on the same
				// transaction's connection.
				if (reader != null) reader.Close();
			}
	
			// The count command gets the same where and order strings but no paging parameters, so
			// it counts every matching row.
			DbCommand commandWrapper1 = DbCommandProvider.GetCommandWrapper(database, "dbo.MethodSettings_GetPagedCount", _useStoredProcedure, _providerInvariantName, whereClause, orderBy);

			database.AddInParameter(commandWrapper1, "@WhereClause", DbType.String, whereClause);
			
			database.AddInParameter(commandWrapper1, "@OrderBy", DbType.String, orderBy);
			
			try
			{
			// Convert.ToInt32 turns a null scalar into 0 and throws on DBNull.
			object countResult = Utility.ExecuteScalar(transactionManager, commandWrapper1);
			
			count = System.Convert.ToInt32(countResult);
			
			if (closeReader)
			{
				// The commit comes only after both the page and the count succeed, so a count
				// failure rolls back the transaction this method opened.
				transactionManager.Commit();
			}
			}
			catch (Exception)
			{
				// Failures in the count query roll back only a transaction this method opened,
				// then rethrow.
				if (closeReader && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}
			
			return tmpList;
		}
		
		/// <summary>
		///	Gets rows from the datasource based on the MethodSettings_GetByMethodNameMethodType index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="methodName">A <see cref="System.String"/> instance.</param>
		/// <param name="methodType">A <see cref="System.Int32"/> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out. The total number of rows From The table</param>
		/// <returns>Returns an instance of the <see cref="Obrefen.CWW.DiscoveryDb.Entities.MethodSettings"/> class.</returns>
		public override MethodSettings GetByMethodNameMethodType(TransactionManager transactionManager, System.String methodName, System.Int32 methodType, int start, int pageLength, out int count)
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);

			// Looks rows up by the method name and method type pair.
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.MethodSettings_GetByMethodNameMethodType", _useStoredProcedure, _providerInvariantName);
			
			database.AddInParameter(commandWrapper, "@MethodName", DbType.String, methodName);
			
			database.AddInParameter(commandWrapper, "@MethodType", DbType.Int32, methodType);
			
			IDataReader reader = null;
			
			TList<MethodSettings> tmpList = new TList<MethodSettings>();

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
				
				// Fill gets start and pageLength, so the uniqueness check below applies to the
				// rows kept for that page, not to every row that matches.
				Fill(reader, tmpList, start, pageLength);
				
				// if it doesn't return a row, so we'll go to next resultset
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
			// One row returns that entity and no rows return null. Two or more rows throw
			// DataException, so a non-unique match never silently picks one.
			if (tmpList.Count == 1)
			{
				return tmpList[0];
			}
			else if (tmpList.Count == 0)
			{
				return null;
			}
			else
			{
				throw new DataException("Cannot find the unique instance of the class.");
			}
		}		
		
		/// <summary>
		///	Gets rows from the datasource based on the MethodSettings_GetByPrimKey index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="primKey">A <see cref="System.Int32"/> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out. The total number of rows From The table</param>
		/// <returns>Returns an instance of the <see cref="Obrefen.CWW.DiscoveryDb.Entities.MethodSettings"/> class.</returns>
		public override MethodSettings GetByPrimKey(TransactionManager transactionManager, System.Int32 primKey, int start, int pageLength, out int count)
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);

			// Looks a row up by primary key. As above, start and pageLength reach Fill, and the
			// result must be unique.
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.MethodSettings_GetByPrimKey", _useStoredProcedure, _providerInvariantName);
			
			database.AddInParameter(commandWrapper, "@PrimKey", DbType.Int32, primKey);
			
			IDataReader reader = null;
			
			TList<MethodSettings> tmpList = new TList<MethodSettings>();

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
				
				Fill(reader, tmpList, start, pageLength);
				
				// if it doesn't return a row, so we'll go to next resultset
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
			// One row returns the entity, none returns null, and more than one throws
			// DataException.
			if (tmpList.Count == 1)
			{
				return tmpList[0];
			}
			else if (tmpList.Count == 0)
			{
				return null;
			}
			else
			{
				throw new DataException("Cannot find the unique instance of the class.");
			}
		}		
		
		#endregion

			/// <summary>
		/// Performs the actual insert into the data source, using the SqlBulkCopy Class.
		/// </summary>
		/// <param name="transactionManager">The TransactionManager.</param>
		/// <param name="entities">A list of MethodSettings entities to insert.</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<MethodSettings> entities)
		{
			System.Data.SqlClient.SqlBulkCopy bulkCopy = null;

			// Inside an open transaction the bulk copy reuses that transaction's connection and
			// transaction. Both are cast to SqlClient types, so that transaction must come from
			// the SQL Server provider.
			if ((transactionManager != null) && transactionManager.IsOpen)
			{
				System.Data.SqlClient.SqlConnection connection = transactionManager.TransactionObject.Connection as System.Data.SqlClient.SqlConnection;
				System.Data.SqlClient.SqlTransaction transaction = transactionManager.TransactionObject as System.Data.SqlClient.SqlTransaction;
				bulkCopy = new System.Data.SqlClient.SqlBulkCopy(connection, System.Data.SqlClient.SqlBulkCopyOptions.CheckConstraints, transaction);
			}
			else
			{
				// Without an open transaction, SqlBulkCopy opens its own connection from the
				// stored connection string, and the rows are not part of any caller's work.
				bulkCopy = new System.Data.SqlClient.SqlBulkCopy(_connectionString, System.Data.SqlClient.SqlBulkCopyOptions.CheckConstraints);
			}

			// Allows up to 360 seconds for the whole write.
			bulkCopy.BulkCopyTimeout = 360;
			bulkCopy.DestinationTableName = "MethodSettings";

			// Create the DataTable structure.
			System.Data.DataTable dataTable = new System.Data.DataTable();
			// The table mirrors the entity's columns. Every column except ImportDate and
			// AssociationID refuses nulls, so a null in any other one is rejected when its row is
			// added.
			dataTable.Columns.Add("PrimKey", typeof(System.Int32)).AllowDBNull = false;
			dataTable.Columns.Add("MethodName", typeof(System.String)).AllowDBNull = false;
			dataTable.Columns.Add("MethodType", typeof(System.Int32)).AllowDBNull = false;
			dataTable.Columns.Add("TypeName", typeof(System.String)).AllowDBNull = false;
			dataTable.Columns.Add("Retry", typeof(System.Int32)).AllowDBNull = false;
			dataTable.Columns.Add("Timeout", typeof(System.Int32)).AllowDBNull = false;
			dataTable.Columns.Add("HopCount", typeof(System.Int32)).AllowDBNull = false;
			dataTable.Columns.Add("PrintersAndComputers", typeof(System.Int32)).AllowDBNull = false;
			dataTable.Columns.Add("DetailedCompProp", typeof(System.Boolean)).AllowDBNull = false;
			dataTable.Columns.Add("RelyOnSnmpV1Only", typeof(System.Boolean)).AllowDBNull = false;
			dataTable.Columns.Add("RelyOnIcmpOnly", typeof(System.Boolean)).AllowDBNull = false;
			dataTable.Columns.Add("QueryAllComputerAddr", typeof(System.Boolean)).AllowDBNull = false;
			dataTable.Columns.Add("AddAllComputers", typeof(System.Boolean)).AllowDBNull = false;
			dataTable.Columns.Add("RegistryScan", typeof(System.Boolean)).AllowDBNull = false;
			dataTable.Columns.Add("PortScan", typeof(System.Boolean)).AllowDBNull = false;
			dataTable.Columns.Add("IsDiscoveryReadOnly", typeof(System.Boolean)).AllowDBNull = false;
			dataTable.Columns.Add("Comment", typeof(System.String)).AllowDBNull = false;
			dataTable.Columns.Add("AutoImport", typeof(System.Boolean)).AllowDBNull = false;
			dataTable.Columns.Add("ImportUNC", typeof(System.String)).AllowDBNull = false;
			dataTable.Columns.Add("ImportDate", typeof(System.DateTime));
			dataTable.Columns.Add("ImportLinesRead", typeof(System.Int32)).AllowDBNull = false;
			dataTable.Columns.Add("ImportErrorCode", typeof(System.Int32)).AllowDBNull = false;
			dataTable.Columns.Add("ImportErrorString", typeof(System.String)).AllowDBNull = false;
			dataTable.Columns.Add("AssociationID", typeof(System.String));
			dataTable.Columns.Add("SkipIcmpPing", typeof(System.Boolean)).AllowDBNull = false;
			
			// Inform the server what the column mappings are
			bulkCopy.ColumnMappings.Add("PrimKey", "PrimKey");
			// Source and destination names are the same. The mappings make SqlBulkCopy match
			// columns by name instead of by ordinal position.
			bulkCopy.ColumnMappings.Add("MethodName", "MethodName");
			bulkCopy.ColumnMappings.Add("MethodType", "MethodType");
			bulkCopy.ColumnMappings.Add("TypeName", "TypeName");
			bulkCopy.ColumnMappings.Add("Retry", "Retry");
			bulkCopy.ColumnMappings.Add("Timeout", "Timeout");
			bulkCopy.ColumnMappings.Add("HopCount", "HopCount");
			bulkCopy.ColumnMappings.Add("PrintersAndComputers", "PrintersAndComputers");
			bulkCopy.ColumnMappings.Add("DetailedCompProp", "DetailedCompProp");
			bulkCopy.ColumnMappings.Add("RelyOnSnmpV1Only", "RelyOnSnmpV1Only");
			bulkCopy.ColumnMappings.Add("RelyOnIcmpOnly", "RelyOnIcmpOnly");
			bulkCopy.ColumnMappings.Add("QueryAllComputerAddr", "QueryAllComputerAddr");
			bulkCopy.ColumnMappings.Add("AddAllComputers", "AddAllComputers");
			bulkCopy.ColumnMappings.Add("RegistryScan", "RegistryScan");
			bulkCopy.ColumnMappings.Add("PortScan", "PortScan");
			bulkCopy.ColumnMappings.Add("IsDiscoveryReadOnly", "IsDiscoveryReadOnly");
			bulkCopy.ColumnMappings.Add("Comment", "Comment");
			bulkCopy.ColumnMappings.Add("AutoImport", "AutoImport");
			bulkCopy.ColumnMappings.Add("ImportUNC", "ImportUNC");
			bulkCopy.ColumnMappings.Add("ImportDate", "ImportDate");
			bulkCopy.ColumnMappings.Add("ImportLinesRead", "ImportLinesRead");
			bulkCopy.ColumnMappings.Add("ImportErrorCode", "ImportErrorCode");
			bulkCopy.ColumnMappings.Add("ImportErrorString", "ImportErrorString");
			bulkCopy.ColumnMappings.Add("AssociationID", "AssociationID");
			bulkCopy.ColumnMappings.Add("SkipIcmpPing", "SkipIcmpPing");

			// iterate through the entities and add a new DataRow for each entity into the DataTable
			foreach(MethodSettings entity in entities)
			{
				// Only entities in the Added state become rows. An empty list, or one with no
				// added entities, sends an empty table.
				if (entity.EntityState == EntityState.Added)
				{
					System.Data.DataRow row = dataTable.NewRow();
					
					row["PrimKey"] = entity.PrimKey;
					row["MethodName"] = entity.MethodName;
					row["MethodType"] = entity.MethodType;
					row["TypeName"] = entity.TypeName;
					row["Retry"] = entity.Retry;
					row["Timeout"] = entity.Timeout;
					row["HopCount"] = entity.HopCount;
					row["PrintersAndComputers"] = entity.PrintersAndComputers;
					row["DetailedCompProp"] = entity.DetailedCompProp;
					row["RelyOnSnmpV1Only"] = entity.RelyOnSnmpV1Only;
					row["RelyOnIcmpOnly"] = entity.RelyOnIcmpOnly;
					row["QueryAllComputerAddr"] = entity.QueryAllComputerAddr;
					row["AddAllComputers"] = entity.AddAllComputers;
					row["RegistryScan"] = entity.RegistryScan;
					row["PortScan"] = entity.PortScan;
					row["IsDiscoveryReadOnly"] = entity.IsDiscoveryReadOnly;
					row["Comment"] = entity.Comment;
					row["AutoImport"] = entity.AutoImport;
					row["ImportUNC"] = entity.ImportUNC;
					// A missing nullable date is stored as DBNull, which the ImportDate column
					// allows.
					row["ImportDate"] = entity.ImportDate.HasValue ? (object)entity.ImportDate : System.DBNull.Value;
					row["ImportLinesRead"] = entity.ImportLinesRead;
					row["ImportErrorCode"] = entity.ImportErrorCode;
					row["ImportErrorString"] = entity.ImportErrorString;
					row["AssociationID"] = entity.AssociationID;
					row["SkipIcmpPing"] = entity.SkipIcmpPing;
					dataTable.Rows.Add(row);
				}
			}

			// perform the BulkInsert
			try
			{
				// All added rows go to the server in one write.
				bulkCopy.WriteToServer(dataTable);
			}
			finally
			{
				// Closing in finally releases the bulk copy even if the write throws.
				bulkCopy.Close();
			}

			// loop through the entities and call AcceptChanges for each of the entities that were just Inserted into the database
			foreach (MethodSettings entity in entities)
			{
				// Reached only after a successful write, so on failure the entities keep their
				// Added state and can be sent again.
				if (entity.EntityState == EntityState.Added)
				{
					entity.AcceptChanges();
				}
			}
		}
		
		#region Insert Methods

		///<summary>
		///	Inserts a <c>MethodSettings</c> object into the datasource using a stored procedure.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">Obrefen.CWW.DiscoveryDb.Entities.MethodSettings</param>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Insert(TransactionManager transactionManager, MethodSettings entity)
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);

			// PrimKey is not sent. The server assigns it, and it is read back after the insert.
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.MethodSettings_Insert", _useStoredProcedure, _providerInvariantName);

			database.AddInParameter(commandWrapper, "@MethodName", DbType.String, entity.MethodName);

			database.AddInParameter(commandWrapper, "@MethodType", DbType.Int32, entity.MethodType);

			// TypeName is sent as non-Unicode AnsiString, while the other text columns use String.
			database.AddInParameter(commandWrapper, "@TypeName", DbType.AnsiString, entity.TypeName);

			database.AddInParameter(commandWrapper, "@Retry", DbType.Int32, entity.Retry);

			database.AddInParameter(commandWrapper, "@Timeout", DbType.Int32, entity.Timeout);

			database.AddInParameter(commandWrapper, "@HopCount", DbType.Int32, entity.HopCount);

			database.AddInParameter(commandWrapper, "@PrintersAndComputers", DbType.Int32, entity.PrintersAndComputers);

			database.AddInParameter(commandWrapper, "@DetailedCompProp", DbType.Boolean, entity.DetailedCompProp);

			database.AddInParameter(commandWrapper, "@RelyOnSnmpV1Only", DbType.Boolean, entity.RelyOnSnmpV1Only);

			database.AddInParameter(commandWrapper, "@RelyOnIcmpOnly", DbType.Boolean, entity.RelyOnIcmpOnly);

			database.AddInParameter(commandWrapper, "@QueryAllComputerAddr", DbType.Boolean, entity.QueryAllComputerAddr);

			database.AddInParameter(commandWrapper, "@AddAllComputers", DbType.Boolean, entity.AddAllComputers);

			database.AddInParameter(commandWrapper, "@RegistryScan", DbType.Boolean, entity.RegistryScan);

			database.AddInParameter(commandWrapper, "@PortScan", DbType.Boolean, entity.PortScan);

			database.AddInParameter(commandWrapper, "@IsDiscoveryReadOnly", DbType.Boolean, entity.IsDiscoveryReadOnly);

			database.AddInParameter(commandWrapper, "@Comment", DbType.String, entity.Comment);

			database.AddInParameter(commandWrapper, "@AutoImport", DbType.Boolean, entity.AutoImport);

			database.AddInParameter(commandWrapper, "@ImportUNC", DbType.String, entity.ImportUNC);

			// A missing ImportDate is sent as DBNull instead of a default date.
			database.AddInParameter(commandWrapper, "@ImportDate", DbType.DateTime, entity.ImportDate.HasValue ? (object)entity.ImportDate : System.DBNull.Value);

			database.AddInParameter(commandWrapper, "@ImportLinesRead", DbType.Int32, entity.ImportLinesRead);

			database.AddInParameter(commandWrapper, "@ImportErrorCode", DbType.Int32, entity.ImportErrorCode);

			database.AddInParameter(commandWrapper, "@ImportErrorString", DbType.String, entity.ImportErrorString);

			database.AddInParameter(commandWrapper, "@AssociationID", DbType.String, entity.AssociationID);

			database.AddInParameter(commandWrapper, "@SkipIcmpPing", DbType.Boolean, entity.SkipIcmpPing);

			int results = 0;
			bool performCommit = false;
			// Without a caller's transaction, one is opened so that the insert and the key lookup
			// share it and are committed together.
			if (transactionManager == null)
			{
				performCommit = true;
				transactionManager = new Obrefen.CWW.DiscoveryDb.Data.TransactionManager(_connectionString, _providerInvariantName);
				transactionManager.BeginTransaction();
			}
			System.Data.Common.DbDataReader returnReader = null;
			try
			{
			
			// results holds the affected-row count reported for the insert, and becomes the return
			// value below.
			results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			// A second procedure returns the key of the last insert. It runs on the same
			// transaction as the insert.
			DbCommand commandWrapperGet = DbCommandProvider.GetCommandWrapper(database, "dbo.MethodSettingsLast_Insert", _useStoredProcedure, _providerInvariantName);

			returnReader = (System.Data.Common.DbDataReader)Utility.ExecuteReader(transactionManager, commandWrapperGet);
			// If the lookup returns no row, entity.PrimKey keeps the value it had before.
			if (returnReader.HasRows)
			{
				returnReader.Read();

				// The cast requires the PrimKey column to come back as Int32; any other type
				// throws InvalidCastException and rolls back a transaction this method opened.
				entity.PrimKey = (System.Int32) returnReader["PrimKey"];

			}
			
			// The reader is closed before the commit so the connection is free to complete the
			// transaction.
			returnReader.Close();
			if (performCommit)
			{
				transactionManager.Commit();
			}
			}
			catch (Exception)
			{
				if (returnReader != null) returnReader.Close();
				// A caller's transaction is not rolled back here; only one this method opened. The
				// exception is rethrown.
				if (performCommit && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}
			// Reached only after success, so a failed insert leaves the entity's change state as
			// it was.
			entity.AcceptChanges();
			// 0 affected rows gives false; any other count, including -1, gives true.
			return System.Convert.ToBoolean(results);
		}
		
		#endregion
		
		#region Update Methods
   
		///<summary>
		///	Update an existing row in the datasource with the values of the specified <c>MethodSettings</c> object using a stored procedure.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">Obrefen.CWW.DiscoveryDb.Entities.MethodSettings</param>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Update(TransactionManager transactionManager, MethodSettings entity)
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);

			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.MethodSettings_Update", _useStoredProcedure, _providerInvariantName);
			
			// PrimKey picks the row to update; every other column is overwritten with the entity's
			// current values.
			database.AddInParameter(commandWrapper, "@PrimKey", DbType.Int32, entity.PrimKey);

			database.AddInParameter(commandWrapper, "@MethodName", DbType.String, entity.MethodName);

			database.AddInParameter(commandWrapper, "@MethodType", DbType.Int32, entity.MethodType);

			database.AddInParameter(commandWrapper, "@TypeName", DbType.AnsiString, entity.TypeName);

			database.AddInParameter(commandWrapper, "@Retry", DbType.Int32, entity.Retry);

			database.AddInParameter(commandWrapper, "@Timeout", DbType.Int32, entity.Timeout);

			database.AddInParameter(commandWrapper, "@HopCount", DbType.Int32, entity.HopCount);

			database.AddInParameter(commandWrapper, "@PrintersAndComputers", DbType.Int32, entity.PrintersAndComputers);

			database.AddInParameter(commandWrapper, "@DetailedCompProp", DbType.Boolean, entity.DetailedCompProp);

			database.AddInParameter(commandWrapper, "@RelyOnSnmpV1Only", DbType.Boolean, entity.RelyOnSnmpV1Only);

			database.AddInParameter(commandWrapper, "@RelyOnIcmpOnly", DbType.Boolean, entity.RelyOnIcmpOnly);

			database.AddInParameter(commandWrapper, "@QueryAllComputerAddr", DbType.Boolean, entity.QueryAllComputerAddr);

			database.AddInParameter(commandWrapper, "@AddAllComputers", DbType.Boolean, entity.AddAllComputers);

			database.AddInParameter(commandWrapper, "@RegistryScan", DbType.Boolean, entity.RegistryScan);

			database.AddInParameter(commandWrapper, "@PortScan", DbType.Boolean, entity.PortScan);

			database.AddInParameter(commandWrapper, "@IsDiscoveryReadOnly", DbType.Boolean, entity.IsDiscoveryReadOnly);

			database.AddInParameter(commandWrapper, "@Comment", DbType.String, entity.Comment);

			database.AddInParameter(commandWrapper, "@AutoImport", DbType.Boolean, entity.AutoImport);

			database.AddInParameter(commandWrapper, "@ImportUNC", DbType.String, entity.ImportUNC);

			database.AddInParameter(commandWrapper, "@ImportDate", DbType.DateTime, entity.ImportDate.HasValue ? (object)entity.ImportDate : System.DBNull.Value);

			database.AddInParameter(commandWrapper, "@ImportLinesRead", DbType.Int32, entity.ImportLinesRead);

			database.AddInParameter(commandWrapper, "@ImportErrorCode", DbType.Int32, entity.ImportErrorCode);

			database.AddInParameter(commandWrapper, "@ImportErrorString", DbType.String, entity.ImportErrorString);

			database.AddInParameter(commandWrapper, "@AssociationID", DbType.String, entity.AssociationID);

			database.AddInParameter(commandWrapper, "@SkipIcmpPing", DbType.Boolean, entity.SkipIcmpPing);

			int results = 0;
			bool performCommit = false;
			// Without a caller's transaction, one is opened so the update and the read-back share
			// it.
			if (transactionManager == null)
			{
				performCommit = true;
				transactionManager = new Obrefen.CWW.DiscoveryDb.Data.TransactionManager(_connectionString, _providerInvariantName);
				transactionManager.BeginTransaction();
			}
			System.Data.Common.DbDataReader returnReader = null;
			try
			{
			
			// results holds the affected-row count and becomes the return value.
			results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			// Tracking for the entity's key stops once the update has run, whether or not a row
			// was changed.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}

			// Reads the row back by primary key inside the same transaction, before any commit.
			DbCommand commandWrapperGet = DbCommandProvider.GetCommandWrapper(database, "MethodSettings_GetByPrimKey", _useStoredProcedure, _providerInvariantName);
			
			database.AddInParameter(commandWrapperGet, "@PrimKey", DbType.Int32, entity.PrimKey);

			returnReader = (System.Data.Common.DbDataReader)Utility.ExecuteReader(transactionManager, commandWrapperGet);
			if (returnReader.HasRows)
			{
				returnReader.Read();
			}
			
			// The reader is closed before the commit so the transaction can complete on that
			// connection.
			returnReader.Close();
			if (performCommit)
			{
				transactionManager.Commit();
			}
			}
			catch (Exception)
			{
				if (returnReader != null) returnReader.Close();
				// Rolls back only a transaction this method opened, then rethrows.
				if (performCommit && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}
			// Runs only after success, marking the entity unchanged.
			entity.AcceptChanges();
			// 0 affected rows returns false, so updating a key that no longer exists reports
			// false, not an exception.
			return System.Convert.ToBoolean(results);
		}
		
		#endregion Update Methods
		#endregion Methods
	}
}
