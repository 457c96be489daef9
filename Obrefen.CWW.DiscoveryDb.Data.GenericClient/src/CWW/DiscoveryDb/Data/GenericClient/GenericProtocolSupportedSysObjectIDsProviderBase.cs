/*
 * Reads and writes rows of the ProtocolSupportedSysObjectIDs table through the Enterprise Library
 * GenericDatabase, so any ADO.NET provider found by invariant name can run the queries. BulkInsert
 * is the exception: it always uses SqlBulkCopy. Each data method builds a fresh GenericDatabase
 * from the stored connection string and provider factory, gets a command from DbCommandProvider,
 * binds its parameters, and runs it on the caller's TransactionManager or, when none is given,
 * directly on the database. Readers are turned into entities by ProviderBaseCore.Fill, and a
 * second result set, when present, supplies the total count. GetPaged, Insert and Update issue
 * more than one statement, so they open and commit their own transaction when the caller passes
 * none, and they only commit or roll back transactions they created themselves.
 */
using System;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Data.GenericClient
{
	/// <summary>
	/// This class is the base class for any <see cref="ProtocolSupportedSysObjectIDsProviderBase"/> implementation.
	/// It exists to provide a layer of insulation between the abstract <see cref="ProtocolSupportedSysObjectIDsProviderBase"/> API
	/// and any future implementations of the <see cref="IProtocolSupportedSysObjectIDsProvider"/> interface.	
	/// This allows developers to use the generated 'Data Tier' as a stable API and provides database engine specific method implementations.
	/// Please use the 'override' keyword to overwrite any of the methods shown here in your custom Provider implementation.
	/// </summary>
	public class GenericProtocolSupportedSysObjectIDsProviderBase : ProtocolSupportedSysObjectIDsProviderBase
	{
		#region Private Properties

		/// <summary>
		/// Read by every data method to build its GenericDatabase and, in GetPaged, Insert and
		/// Update, to open a TransactionManager; BulkInsert also hands it straight to SqlBulkCopy
		/// when no open transaction is supplied.
		/// </summary>
		private string _connectionString = "";
		/// <summary>
		/// Passed to DbCommandProvider for every command except the one built by the
		/// SqlFilterParameterCollection overload of Find, which never consults it.
		/// </summary>
		bool _useStoredProcedure = false;
		/// <summary>
		/// Kept alongside the factory because DbCommandProvider and TransactionManager take the
		/// name itself rather than the resolved factory.
		/// </summary>
		string _providerInvariantName;
		/// <summary>
		/// Assigned only by the three-argument constructor and by the ProviderInvariantName setter.
		/// Every method that builds a GenericDatabase reads it, so one of those two must have run
		/// before any data call.
		/// </summary>
		System.Data.Common.DbProviderFactory _providerFactory;

		#endregion

		/// <summary>
		/// A constructor.
		/// You must explicitly use this constructor.
		/// </summary>
		/// <param name="connectionString">The ConnectionString to the database for use by the Provider.</param>
		/// <param name="useStoredProcedure">Specifies whether StoredProcedures or DynamicSQL should be used.</param>
		/// <param name="providerInvariantName">The ADO.Net Provider InvariantName.</param>
		public GenericProtocolSupportedSysObjectIDsProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			// The connection string is stored as given. It is first used when a data method runs,
			// so a bad string does not fail here.
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
			// The factory is resolved once here and reused by every call, rather than looked up
			// per query.
			_providerFactory = System.Data.Common.DbProviderFactories.GetFactory(_providerInvariantName);	// throws Exception if _providerInvariantName is bad name.
		}

		/// <summary>
		/// Leaves the connection string empty, the flag false and the invariant name and factory
		/// unassigned. Callers using this constructor must set ConnectionString and
		/// ProviderInvariantName before any data method runs.
		/// </summary>
		public GenericProtocolSupportedSysObjectIDsProviderBase() { } // intentionally non-functional
	
		#region Properties

		/// <summary>	
		/// Gets or sets the ConnectionString for the provider.
		/// </summary>
		public string ConnectionString 
		{
			// Changing the value affects only later calls, because each method reads the field
			// when it builds its GenericDatabase.
			get { return _connectionString; }
			set { _connectionString = value; }
		}

		/// <summary>
		/// Gets or sets whether StoredProcedures or DynamicSQL should be used.
		/// </summary>
		public bool UseStoredProcedure
		{
			// Read when each command is built, so a change applies to the next call.
			get { return _useStoredProcedure; }
			set { _useStoredProcedure = value; }
		}

		/// <summary>
		/// Gets or sets the ADO.Net ProviderInvariantName for the Provider.
		/// </summary>
		public string ProviderInvariantName
		{
			get { return _providerInvariantName; }
			// The setter resolves the factory at once, so an unknown invariant name throws here
			// rather than at the next query, and name and factory change together.
			set { _providerInvariantName = value; _providerFactory = System.Data.Common.DbProviderFactories.GetFactory(value); }
		}

		#endregion
		
		#region Delete Methods

		/// <summary>
		///	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="primKey">Primary Key.</param>
		/// <remarks>Deletes based on the primary key(s).</remarks> 
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, System.Int32 primKey)
		{
			// A new GenericDatabase is created per call from the current fields, so no connection
			// object is kept between calls.
			Microsoft.Practices.EnterpriseLibrary.Data.GenericDatabase database = new Microsoft.Practices.EnterpriseLibrary.Data.GenericDatabase(_connectionString, _providerFactory);
			System.Data.Common.DbCommand commandWrapper = Data.GenericClient.DbCommandProvider.GetCommandWrapper(database, "dbo.ProtocolSupportedSysObjectIDs_Delete", _useStoredProcedure, _providerInvariantName);

			// Delete matches on the primary key alone; no other column is sent.
			database.AddInParameter(commandWrapper, "@PrimKey", System.Data.DbType.Int32, primKey);
			int results = 0;
			// No transaction is created here: with a null manager the delete runs directly on the
			// database as a single statement.
			if (transactionManager != null)
			{
				results = Obrefen.CWW.DiscoveryDb.Data.Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Obrefen.CWW.DiscoveryDb.Data.Utility.ExecuteNonQuery(database, commandWrapper);
			}
			
			// Tracking for the deleted key is stopped even when no row was affected, so a tracked
			// entity with this key is dropped either way.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				Entities.EntityManager.StopTracking(Entities.EntityLocator.ConstructKeyFromPkItems(typeof(Entities.ProtocolSupportedSysObjectIDs), primKey));
			}
			// Convert.ToBoolean on an int is true for any non-zero value, so this early return
			// only makes the zero case explicit; a count of 1 gives true, and so does -1.
			if (results == 0)
				return false;
			return System.Convert.ToBoolean(results);
		}

		#endregion Delete Methods

		#region Find Methods

		/// <summary>
		/// 	Gets rows from the datasource based on the WHERE clause.
		///  	The "whereClause" is split on AND/OR and each column comparison is passed as a parameter.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">Specifies the WHERE clause to use when retrieving the list of ProtocolSupportedSysObjectIDs objects.</param> 
		/// <param name="start">Row number at which to start reading, 0-based.</param>
		/// <param name="pageLength">Maximum number of rows to return (up to <see cref="Int32.MaxValue"/>).</param>	
		/// <param name="count">Indicates the number of rows that match the WHERE clause in the underlying datastore.</param>		
		/// <returns>Returns a typed collection of ProtocolSupportedSysObjectIDs objects.</returns>
		public override TList<ProtocolSupportedSysObjectIDs> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			// The out value is set first so that it is assigned on the early return below, where
			// the caller then sees -1 and an empty list.
			count = -1;
			// Hack: We don't support ORDER BY in the query string but we still want to support similar syntax to the SqlProvider.
			if (whereClause.IndexOf(";") > -1)
			{
				// Any semicolon in the clause yields an empty list without touching the database.
				return new TList<ProtocolSupportedSysObjectIDs>();
			}

			Microsoft.Practices.EnterpriseLibrary.Data.GenericDatabase database = new Microsoft.Practices.EnterpriseLibrary.Data.GenericDatabase(_connectionString, _providerFactory);
			System.Data.Common.DbCommand commandWrapper = Data.GenericClient.DbCommandProvider.GetCommandWrapper(database, "dbo.ProtocolSupportedSysObjectIDs_Find", _useStoredProcedure, _providerInvariantName);
			// if we apparently have a by OR clause convert it accordingly
			bool searchUsingOR = false;
			// Only the exact uppercase " OR " with spaces sets the flag, and the check uses > 0,
			// so it must appear after the first character. If the clause mixes AND and OR, the
			// whole search is flagged as OR. For example, "SysObjectID = '1.3' OR Supported = 1"
			// sends @SearchUsingOR = true.
			if (whereClause.IndexOf(" OR ") > 0)
			{
				searchUsingOR = true;
				
			}
			// Every column parameter is bound to DBNull before parsing. A column the clause does
			// not mention therefore reaches the procedure as null, and the loop below only
			// overwrites the ones that appear.
			database.AddInParameter(commandWrapper, "@SearchUsingOR", System.Data.DbType.Boolean, searchUsingOR);
			database.AddInParameter(commandWrapper, "@PrimKey", System.Data.DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@SysObjectID", System.Data.DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@ImplementationType", System.Data.DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@Supported", System.Data.DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@Description", System.Data.DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@SWVersion", System.Data.DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@DevAdminSupported", System.Data.DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@JBASupported", System.Data.DbType.Boolean, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@JBAValidationServerAttributeSyntax", System.Data.DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@ImageFileURL", System.Data.DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@PhaserAccountingDataRetrieveMode", System.Data.DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@JBAOnBoxSupported", System.Data.DbType.Boolean, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@JBAOffBoxSupported", System.Data.DbType.Boolean, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@IsEFIDevice", System.Data.DbType.Boolean, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@IsDocuSPDevice", System.Data.DbType.Boolean, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@PCLCommand", System.Data.DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@PostScriptCommand", System.Data.DbType.Int32, System.DBNull.Value);

			// Split the clause on AND/OR and hand each column comparison to its parameter.
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			// The connectors are replaced before lowercasing, so only uppercase " AND " and " OR "
			// split the clause; a lowercase "and" stays inside a piece. Lowercasing makes column
			// names match without regard to case, but it also lowercases the values that are sent.
			// An empty clause gives one empty piece, which matches no column and reaches the
			// ArgumentException below.
			string[] keyValuePairs = whereClause.ToLower().Split('|');
			foreach (string keyValuePair in keyValuePairs)
			{
				// The prefix test uses the trimmed piece. A column name must be followed by a
				// space or "=", so "supported" does not match a longer name such as "supportedx",
				// and "jbasupported" never falls into the "supported" branch.
				string clause = keyValuePair.Trim();
				if (clause.StartsWith("primkey ") || clause.StartsWith("primkey="))
				{
					// The value is derived by removing every occurrence of the column name,
					// trimming, dropping one leading run of "=", trimming again and stripping
					// single quotes. For example, "primkey = '7'" becomes " = '7'", then "= '7'",
					// then " '7'", then "'7'", then "7". An operator other than "=" is left in the
					// value, so "primkey > 7" sends "> 7".
					database.SetParameterValue(commandWrapper, "@PrimKey", keyValuePair.Replace("primkey", "").Trim().TrimStart('=').Trim().Trim('\''));
				}
				else if (clause.StartsWith("sysobjectid ") || clause.StartsWith("sysobjectid="))
				{
					// Same extraction as for PrimKey. For "sysobjectid = '1.3.6'" the parameter
					// receives "1.3.6". Any occurrence of "sysobjectid" inside the value is
					// removed as well.
					database.SetParameterValue(commandWrapper, "@SysObjectID", keyValuePair.Replace("sysobjectid", "").Trim().TrimStart('=').Trim().Trim('\''));
				}
				else if (clause.StartsWith("implementationtype ") || clause.StartsWith("implementationtype="))
				{
					database.SetParameterValue(commandWrapper, "@ImplementationType", keyValuePair.Replace("implementationtype", "").Trim().TrimStart('=').Trim().Trim('\''));
				}
				else if (clause.StartsWith("supported ") || clause.StartsWith("supported="))
				{
					// The value is passed as a string into a parameter typed Int32, so converting
					// it is left to the ADO.NET provider when the command executes.
					database.SetParameterValue(commandWrapper, "@Supported", keyValuePair.Replace("supported", "").Trim().TrimStart('=').Trim().Trim('\''));
				}
				else if (clause.StartsWith("description ") || clause.StartsWith("description="))
				{
					database.SetParameterValue(commandWrapper, "@Description", keyValuePair.Replace("description", "").Trim().TrimStart('=').Trim().Trim('\''));
				}
				else if (clause.StartsWith("swversion ") || clause.StartsWith("swversion="))
				{
					database.SetParameterValue(commandWrapper, "@SWVersion", keyValuePair.Replace("swversion", "").Trim().TrimStart('=').Trim().Trim('\''));
				}
				else if (clause.StartsWith("devadminsupported ") || clause.StartsWith("devadminsupported="))
				{
					database.SetParameterValue(commandWrapper, "@DevAdminSupported", keyValuePair.Replace("devadminsupported", "").Trim().TrimStart('=').Trim().Trim('\''));
				}
				else if (clause.StartsWith("jbasupported ") || clause.StartsWith("jbasupported="))
				{
					// Boolean columns also receive the raw lowercase text, for example "true" or
					// "1", and the provider converts it on execution.
					database.SetParameterValue(commandWrapper, "@JBASupported", keyValuePair.Replace("jbasupported", "").Trim().TrimStart('=').Trim().Trim('\''));
				}
				else if (clause.StartsWith("jbavalidationserverattributesyntax ") || clause.StartsWith("jbavalidationserverattributesyntax="))
				{
					database.SetParameterValue(commandWrapper, "@JBAValidationServerAttributeSyntax", keyValuePair.Replace("jbavalidationserverattributesyntax", "").Trim().TrimStart('=').Trim().Trim('\''));
				}
				else if (clause.StartsWith("imagefileurl ") || clause.StartsWith("imagefileurl="))
				{
					database.SetParameterValue(commandWrapper, "@ImageFileURL", keyValuePair.Replace("imagefileurl", "").Trim().TrimStart('=').Trim().Trim('\''));
				}
				else if (clause.StartsWith("phaseraccountingdataretrievemode ") || clause.StartsWith("phaseraccountingdataretrievemode="))
				{
					database.SetParameterValue(commandWrapper, "@PhaserAccountingDataRetrieveMode", keyValuePair.Replace("phaseraccountingdataretrievemode", "").Trim().TrimStart('=').Trim().Trim('\''));
				}
				else if (clause.StartsWith("jbaonboxsupported ") || clause.StartsWith("jbaonboxsupported="))
				{
					database.SetParameterValue(commandWrapper, "@JBAOnBoxSupported", keyValuePair.Replace("jbaonboxsupported", "").Trim().TrimStart('=').Trim().Trim('\''));
				}
				else if (clause.StartsWith("jbaoffboxsupported ") || clause.StartsWith("jbaoffboxsupported="))
				{
					database.SetParameterValue(commandWrapper, "@JBAOffBoxSupported", keyValuePair.Replace("jbaoffboxsupported", "").Trim().TrimStart('=').Trim().Trim('\''));
				}
				else if (clause.StartsWith("isefidevice ") || clause.StartsWith("isefidevice="))
				{
					database.SetParameterValue(commandWrapper, "@IsEFIDevice", keyValuePair.Replace("isefidevice", "").Trim().TrimStart('=').Trim().Trim('\''));
				}
				else if (clause.StartsWith("isdocuspdevice ") || clause.StartsWith("isdocuspdevice="))
				{
					database.SetParameterValue(commandWrapper, "@IsDocuSPDevice", keyValuePair.Replace("isdocuspdevice", "").Trim().TrimStart('=').Trim().Trim('\''));
				}
				else if (clause.StartsWith("pclcommand ") || clause.StartsWith("pclcommand="))
				{
					database.SetParameterValue(commandWrapper, "@PCLCommand", keyValuePair.Replace("pclcommand", "").Trim().TrimStart('=').Trim().Trim('\''));
				}
				else if (clause.StartsWith("postscriptcommand ") || clause.StartsWith("postscriptcommand="))
				{
					database.SetParameterValue(commandWrapper, "@PostScriptCommand", keyValuePair.Replace("postscriptcommand", "").Trim().TrimStart('=').Trim().Trim('\''));
				}
				else
				{
					// Any piece that does not start with a known column name aborts the whole Find
					// before the database is queried. If a column appears twice, the later piece's
					// value wins.
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + keyValuePair);
				}
			}
			System.Data.IDataReader reader = null;
			TList<ProtocolSupportedSysObjectIDs> rows = new TList<ProtocolSupportedSysObjectIDs>();
			try
			{
				if (transactionManager != null)
				{
					reader = Obrefen.CWW.DiscoveryDb.Data.Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Obrefen.CWW.DiscoveryDb.Data.Utility.ExecuteReader(database, commandWrapper);
				}
				// start and pageLength are passed through to Fill, so paging here happens while
				// the rows are read, not in the query.
				Data.Bases.ProtocolSupportedSysObjectIDsProviderBaseCore.Fill(reader, rows, start, pageLength);
				// get the count out
				if (reader.NextResult())
				{
					// The count comes from the first column of the first row of a second result
					// set. If the procedure returns no second result, count keeps the -1 set at
					// entry.
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
			}
			finally
			{
				// The reader is closed even when Fill throws. The command's connection handling
				// beyond that is left to Utility.
				if (reader != null) reader.Close();
			}
			return rows;
		}

		/// <summary>
		///		Returns a collection of ProtocolSupportedSysObjectIDs objects.
		/// </summary>
		/// <remarks>
		///		The WhereClause is optional.
		///		CAUTION: SQL INJECTION ATTACKS possible if using WhereClause or OrderBy. 
		///		Do not use with concatenated user supplied data.
		///		Use the overloaded version of this method with <see cref="SqlFilterParameterCollection"/> for better control.
		///		Indexed Columns: PrimKey, SysObjectID, ImplementationType
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="parameters">
		///		A <see cref="SqlFilterParameterCollection"/> that contains the parameters.
		///		This collection will be empty if there are no parameters.
		/// </param>
		/// <param name="orderBy">
		///		An object of <see cref="OrderByParameterCollection"/> that lists the sort expression(s).
		///		This collection will be empty if there is no parameter.
		///		The ORDER BY clause is parsed to allow SQL-injection-safe querystrings-pass-throughs from ASP.NET applications.
		///		Thus only valid order by expressions are allowed. (example of valid ORDER BY clauses: "LastName ASC", "City DESC, Address ASC")
		/// </param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource that match the criteria.</param>
		/// <returns>Returns a typed collection of ProtocolSupportedSysObjectIDs objects.</returns>
		public override TList<ProtocolSupportedSysObjectIDs> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			Microsoft.Practices.EnterpriseLibrary.Data.GenericDatabase database = new Microsoft.Practices.EnterpriseLibrary.Data.GenericDatabase(_connectionString, _providerFactory);
			// The command text, filtering and paging are all produced by DbCommandProvider from
			// the column enum type, the filter collection, orderBy, start and pageLength. The
			// stored-procedure flag is not passed for this overload.
			System.Data.Common.DbCommand commandWrapper = Data.GenericClient.DbCommandProvider.GetCommandWrapper(database, "dbo.ProtocolSupportedSysObjectIDs_Find_Dynamic", typeof(ProtocolSupportedSysObjectIDsColumn), parameters, orderBy, start, pageLength, _providerInvariantName); 

			// A null collection adds no parameters. Each filter's name, type and value are bound
			// exactly as the SqlFilterParameterCollection carries them.
			if (parameters != null)
			{
				foreach (SqlFilterParameter parameter in parameters)
				{
					database.AddInParameter(commandWrapper, parameter.Name, parameter.DbType, parameter.Value);
				}
			}
		
			TList<ProtocolSupportedSysObjectIDs> rows = new TList<ProtocolSupportedSysObjectIDs>();
			System.Data.IDataReader reader = null;
			try
			{
				if (transactionManager != null)
				{
					reader = Obrefen.CWW.DiscoveryDb.Data.Utility.ExecuteReader(transactionManager, commandWrapper); 
				}
				else
				{
					reader = Obrefen.CWW.DiscoveryDb.Data.Utility.ExecuteReader(database, commandWrapper); 
				}
				// Unlike the other reads, Fill gets 0 and int.MaxValue here: start and pageLength
				// were already given to the command builder, and every row the reader returns is
				// kept.
				Data.Bases.ProtocolSupportedSysObjectIDsProviderBaseCore.Fill(reader, rows, 0, int.MaxValue);
				// get the count out
				count = rows.Count;
				// rows.Count, assigned just above, is the fallback count; a second result set, if
				// returned, replaces it with the first column of its first row.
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
				if (reader != null) 
				{
					reader.Close();
				}
			}
			return rows;
		}

		/// <summary>
		///		Gets All rows from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading, 0-based.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Out parameter to get total records for query</param>
		/// <remarks>Operates by selecting all rows from the DataSource and enumerating the results.</remarks>
		/// <returns>Returns a typed collection of ProtocolSupportedSysObjectIDs objects.</returns>
		public override TList<ProtocolSupportedSysObjectIDs> GetAll(TransactionManager transactionManager, System.Int32 start, System.Int32 pageLength, out int count)
		{
			Microsoft.Practices.EnterpriseLibrary.Data.GenericDatabase database = new Microsoft.Practices.EnterpriseLibrary.Data.GenericDatabase(_connectionString, _providerFactory);
			// No parameters are bound: the list command returns the whole table and Fill applies
			// start and pageLength while reading.
			System.Data.Common.DbCommand commandWrapper = Data.GenericClient.DbCommandProvider.GetCommandWrapper(database, "dbo.ProtocolSupportedSysObjectIDs_Get_List", _useStoredProcedure, _providerInvariantName);
			
			System.Data.IDataReader reader = null;
			TList<ProtocolSupportedSysObjectIDs> rows = new TList<ProtocolSupportedSysObjectIDs>();

			try
			{
				if (transactionManager != null)
				{
					reader = Obrefen.CWW.DiscoveryDb.Data.Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Obrefen.CWW.DiscoveryDb.Data.Utility.ExecuteReader(database, commandWrapper);
				}
				Data.Bases.ProtocolSupportedSysObjectIDsProviderBaseCore.Fill(reader, rows, start, pageLength);
				
				// get the count out
				count = -1;
				// Without a second result set the count stays -1, so callers cannot rely on it
				// being the row total.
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
		///	This method is similar to a Paged Find, but performs a count to get the total records matching the Where Clause as an out Parameter.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">Specifies the WHERE clause to use when retrieving the list of ProtocolSupportedSysObjectIDs objects.</param> 
		/// <param name="orderBy">Specifies the ORDER BY clause to use when retrieving the list of ProtocolSupportedSysObjectIDs objects.</param> 
		/// <param name="start">Row number at which to start reading, 0-based.</param>
		/// <param name="pageLength">Maximum number of rows to return (up to <see cref="Int32.MaxValue"/>).</param>
		/// <param name="count">Indicates the number of rows that match the WHERE clause in the underlying datastore.</param>
		/// <returns>Returns a typed collection of ProtocolSupportedSysObjectIDs objects.</returns>
		public override TList<ProtocolSupportedSysObjectIDs> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, System.Int32 start, System.Int32 pageLength, out int count)
		{ 
			Microsoft.Practices.EnterpriseLibrary.Data.GenericDatabase database = new Microsoft.Practices.EnterpriseLibrary.Data.GenericDatabase(_connectionString, _providerFactory);
			// whereClause and orderBy go both to the command builder and, below, into named
			// parameters.
			System.Data.Common.DbCommand commandWrapper = Data.GenericClient.DbCommandProvider.GetCommandWrapper(database, "dbo.ProtocolSupportedSysObjectIDs_GetPaged", _useStoredProcedure, _providerInvariantName, whereClause, orderBy);
			database.AddInParameter(commandWrapper, "@WhereClause", System.Data.DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", System.Data.DbType.String, orderBy);
			// start is sent unchanged as @PageIndex and pageLength as @PageSize, and Fill keeps
			// every row returned, so the page is formed by the procedure.
			database.AddInParameter(commandWrapper, "@PageIndex", System.Data.DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", System.Data.DbType.Int32, pageLength);
			System.Data.IDataReader reader = null;
			bool transactionOwned = false;
			// The page query and the count query must run on the same transaction so that both see
			// the same data. When the caller supplies no manager, one is created and marked as
			// owned so that only this method commits or rolls it back.
			if (transactionManager == null)
			{
				// We need a transaction as we are doing multiple operations.
				transactionManager = new TransactionManager(_connectionString, _providerInvariantName);
				transactionManager.BeginTransaction();
				transactionOwned = true;
			}
			TList<ProtocolSupportedSysObjectIDs> rows = new TList<ProtocolSupportedSysObjectIDs>();

			try
			{
				reader = Obrefen.CWW.DiscoveryDb.Data.Utility.ExecuteReader(transactionManager, commandWrapper);
				// All rows are kept because paging was already applied by @PageIndex and
				// @PageSize.
				Data.Bases.ProtocolSupportedSysObjectIDsProviderBaseCore.Fill(reader, rows, 0, System.Int32.MaxValue);
			}
			catch(Exception)
			{
				// The reader is closed before the rollback so no reader is still open on the
				// connection when the transaction ends; the finally block closes it again.
				if (reader != null) reader.Close();
				// A caller-supplied transaction is never rolled back here; the exception is
				// rethrown and the caller decides.
				if (transactionOwned && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}
			finally
			{
				if (reader != null) reader.Close();
			}

			// A second command is built for the count, and the same where and order strings are
			// bound again because parameters belong to the previous command object.
			commandWrapper = Data.GenericClient.DbCommandProvider.GetCommandWrapper(database, "dbo.ProtocolSupportedSysObjectIDs_GetPagedCount", _useStoredProcedure, _providerInvariantName, whereClause, orderBy);
			database.AddInParameter(commandWrapper, "@WhereClause", System.Data.DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", System.Data.DbType.String, orderBy);
		    
			try
			{
			object resultCount = Obrefen.CWW.DiscoveryDb.Data.Utility.ExecuteScalar(transactionManager, commandWrapper);

			// Convert.ToInt32 returns 0 for a null scalar, so a missing count reads as zero rows.
			count = System.Convert.ToInt32(resultCount);

			if (transactionOwned)
			{
				// Commit happens only after both queries succeed. A caller's transaction is left
				// open for the caller to finish.
				transactionManager.Commit();
			}
			}
			catch (Exception)
			{
				// The caller's transaction is left open if the count query fails; only an owned
				// one is rolled back here.
				if (transactionOwned && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}
		    
			return rows;
		}

		/// <summary>	
		/// 	Gets rows from the datasource based on the SysObjectID.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="sysObjectID">Sys Object ID.</param>
		/// <param name="start">Row number at which to start reading, 0-based.</param>
		/// <param name="pageLength">Maximum number of rows to return (up to <see cref="Int32.MaxValue"/>).</param>
		/// <param name="count">Indicates the number of rows that match the WHERE clause in the underlying datastore.</param>
		/// <returns>Returns an instance of the <see cref="ProtocolSupportedSysObjectIDs"/> class.</returns>
		public override ProtocolSupportedSysObjectIDs GetBySysObjectID(TransactionManager transactionManager, System.String sysObjectID, int start, int pageLength, out int count)
		{
			Microsoft.Practices.EnterpriseLibrary.Data.GenericDatabase database = new Microsoft.Practices.EnterpriseLibrary.Data.GenericDatabase(_connectionString, _providerFactory);
			System.Data.Common.DbCommand commandWrapper = Data.GenericClient.DbCommandProvider.GetCommandWrapper(database, "dbo.ProtocolSupportedSysObjectIDs_GetBySysObjectID", _useStoredProcedure, _providerInvariantName);
			// The SysObjectID is bound as a string parameter and matched by the procedure, not
			// parsed here.
			database.AddInParameter(commandWrapper, "@SysObjectID", System.Data.DbType.String, sysObjectID);
			System.Data.IDataReader reader = null;
			TList<ProtocolSupportedSysObjectIDs> rows = new TList<ProtocolSupportedSysObjectIDs>();

			try
			{
				if (transactionManager != null)
				{
					reader = Obrefen.CWW.DiscoveryDb.Data.Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Obrefen.CWW.DiscoveryDb.Data.Utility.ExecuteReader(database, commandWrapper);
				}
				// start and pageLength still limit what Fill keeps, so a page that skips the
				// matching row yields null below even when the row exists.
				Data.Bases.ProtocolSupportedSysObjectIDsProviderBaseCore.Fill(reader, rows, start, pageLength);
				
				// get the count out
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
			
			// The lookup is treated as unique. One row is returned, none gives null, and two or
			// more throw DataException rather than picking one.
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
				throw new System.Data.DataException("Cannot find the unique instance of the class.");
			}
		}
		
		/// <summary>	
		/// 	Gets rows from the datasource based on the PrimKey.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="primKey">Prim Key.</param>
		/// <param name="start">Row number at which to start reading, 0-based.</param>
		/// <param name="pageLength">Maximum number of rows to return (up to <see cref="Int32.MaxValue"/>).</param>
		/// <param name="count">Indicates the number of rows that match the WHERE clause in the underlying datastore.</param>
		/// <returns>Returns an instance of the <see cref="ProtocolSupportedSysObjectIDs"/> class.</returns>
		public override ProtocolSupportedSysObjectIDs GetByPrimKey(TransactionManager transactionManager, System.Int32 primKey, int start, int pageLength, out int count)
		{
			Microsoft.Practices.EnterpriseLibrary.Data.GenericDatabase database = new Microsoft.Practices.EnterpriseLibrary.Data.GenericDatabase(_connectionString, _providerFactory);
			System.Data.Common.DbCommand commandWrapper = Data.GenericClient.DbCommandProvider.GetCommandWrapper(database, "dbo.ProtocolSupportedSysObjectIDs_GetByPrimKey", _useStoredProcedure, _providerInvariantName);
			// The key is bound as Int32, matching the type used by Delete and Update.
			database.AddInParameter(commandWrapper, "@PrimKey", System.Data.DbType.Int32, primKey);
			System.Data.IDataReader reader = null;
			TList<ProtocolSupportedSysObjectIDs> rows = new TList<ProtocolSupportedSysObjectIDs>();

			try
			{
				if (transactionManager != null)
				{
					reader = Obrefen.CWW.DiscoveryDb.Data.Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Obrefen.CWW.DiscoveryDb.Data.Utility.ExecuteReader(database, commandWrapper);
				}
				// As in GetBySysObjectID, Fill applies start and pageLength before the uniqueness
				// check below.
				Data.Bases.ProtocolSupportedSysObjectIDsProviderBaseCore.Fill(reader, rows, start, pageLength);
				
				// get the count out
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
			
			// Zero rows give null and more than one row throws DataException, so callers only ever
			// receive a single entity or null.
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
				throw new System.Data.DataException("Cannot find the unique instance of the class.");
			}
		}
		#endregion
		
		#region BulkInsert Method
		/// <summary>
		/// Bulk inserts all pending records using the <see cref="System.Data.SqlClient.SqlBulkCopy"/> class.
		/// </summary>
		/// <param name="entities">An instance of <see cref="TList{ProtocolSupportedSysObjectIDs}"/>.</param>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object..</param>
		/// <remarks>Requires SQL 2005.</remarks>
		public override void BulkInsert(TransactionManager transactionManager, TList<ProtocolSupportedSysObjectIDs> entities)
		{  
			System.Data.SqlClient.SqlBulkCopy bulkCopy = null;
			// Only an open transaction is joined. A closed or null manager makes the copy run on
			// its own connection built from the stored connection string.
			if (transactionManager != null && transactionManager.IsOpen) 
			{
				// The `as` casts give null if the transaction does not come from the SQL Server
				// client, since SqlBulkCopy can only use that provider's connection and
				// transaction.
				System.Data.SqlClient.SqlConnection connection = transactionManager.TransactionObject.Connection as System.Data.SqlClient.SqlConnection;
				System.Data.SqlClient.SqlTransaction transaction = transactionManager.TransactionObject as System.Data.SqlClient.SqlTransaction;
				// CheckConstraints makes the server check table constraints while rows are copied.
				bulkCopy =  new System.Data.SqlClient.SqlBulkCopy(connection, System.Data.SqlClient.SqlBulkCopyOptions.CheckConstraints, transaction);
			}
			else
			{
				bulkCopy =  new System.Data.SqlClient.SqlBulkCopy(_connectionString, System.Data.SqlClient.SqlBulkCopyOptions.CheckConstraints);
			}
			// BulkCopyTimeout is in seconds, so a copy may run up to six minutes before it is
			// abandoned.
			bulkCopy.BulkCopyTimeout = 360;
			// The destination table name has no schema prefix, unlike the dbo-qualified procedure
			// names used elsewhere.
			bulkCopy.DestinationTableName = "ProtocolSupportedSysObjectIDs";

			System.Data.DataTable dataTable = new System.Data.DataTable();
			// The column types and AllowDBNull flags mirror the entity. Description, SWVersion,
			// ImageFileURL, PCLCommand and PostScriptCommand are the only columns that accept
			// nulls.
			dataTable.Columns.Add("PrimKey", typeof (System.Int32)).AllowDBNull = false;
			dataTable.Columns.Add("SysObjectID", typeof (System.String)).AllowDBNull = false;
			dataTable.Columns.Add("ImplementationType", typeof (System.String)).AllowDBNull = false;
			dataTable.Columns.Add("Supported", typeof (System.Int32)).AllowDBNull = false;
			dataTable.Columns.Add("Description", typeof (System.String)).AllowDBNull = true;
			dataTable.Columns.Add("SWVersion", typeof (System.String)).AllowDBNull = true;
			dataTable.Columns.Add("DevAdminSupported", typeof (System.Int32)).AllowDBNull = false;
			dataTable.Columns.Add("JBASupported", typeof (System.Boolean)).AllowDBNull = false;
			dataTable.Columns.Add("JBAValidationServerAttributeSyntax", typeof (System.Int32)).AllowDBNull = false;
			dataTable.Columns.Add("ImageFileURL", typeof (System.String)).AllowDBNull = true;
			dataTable.Columns.Add("PhaserAccountingDataRetrieveMode", typeof (System.Int32)).AllowDBNull = false;
			dataTable.Columns.Add("JBAOnBoxSupported", typeof (System.Boolean)).AllowDBNull = false;
			dataTable.Columns.Add("JBAOffBoxSupported", typeof (System.Boolean)).AllowDBNull = false;
			dataTable.Columns.Add("IsEFIDevice", typeof (System.Boolean)).AllowDBNull = false;
			dataTable.Columns.Add("IsDocuSPDevice", typeof (System.Boolean)).AllowDBNull = false;
			dataTable.Columns.Add("PCLCommand", typeof (System.Int32)).AllowDBNull = true;
			dataTable.Columns.Add("PostScriptCommand", typeof (System.Int32)).AllowDBNull = true;
			// Mappings are by name, so each name must match both the DataTable column above and
			// the destination column.
			bulkCopy.ColumnMappings.Add("PrimKey", "PrimKey");
			bulkCopy.ColumnMappings.Add("SysObjectID", "SysObjectID");
			bulkCopy.ColumnMappings.Add("ImplementationType", "ImplementationType");
			bulkCopy.ColumnMappings.Add("Supported", "Supported");
			bulkCopy.ColumnMappings.Add("Description", "Description");
			bulkCopy.ColumnMappings.Add("SWVersion", "SWVersion");
			bulkCopy.ColumnMappings.Add("DevAdminSupported", "DevAdminSupported");
			bulkCopy.ColumnMappings.Add("JBASupported", "JBASupported");
			bulkCopy.ColumnMappings.Add("JBAValidationServerAttributeSyntax", "JBAValidationServerAttributeSyntax");
			bulkCopy.ColumnMappings.Add("ImageFileURL", "ImageFileURL");
			bulkCopy.ColumnMappings.Add("PhaserAccountingDataRetrieveMode", "PhaserAccountingDataRetrieveMode");
			bulkCopy.ColumnMappings.Add("JBAOnBoxSupported", "JBAOnBoxSupported");
			bulkCopy.ColumnMappings.Add("JBAOffBoxSupported", "JBAOffBoxSupported");
			bulkCopy.ColumnMappings.Add("IsEFIDevice", "IsEFIDevice");
			bulkCopy.ColumnMappings.Add("IsDocuSPDevice", "IsDocuSPDevice");
			bulkCopy.ColumnMappings.Add("PCLCommand", "PCLCommand");
			bulkCopy.ColumnMappings.Add("PostScriptCommand", "PostScriptCommand");
			
			// Only entities in the Added state are copied; unchanged, modified or deleted entities
			// in the list are skipped.
			foreach (ProtocolSupportedSysObjectIDs entity in entities)
			{
				if (entity.EntityState == EntityState.Added)
				{
					System.Data.DataRow row = dataTable.NewRow();
					// PrimKey is copied from the entity as it stands, unlike Insert, which leaves
					// it out and reads it back afterwards.
					row["PrimKey"] = entity.PrimKey;  
					row["SysObjectID"] = entity.SysObjectID;  
					row["ImplementationType"] = entity.ImplementationType;  
					row["Supported"] = entity.Supported;  
					row["Description"] = entity.Description;  
					row["SWVersion"] = entity.SWVersion;  
					row["DevAdminSupported"] = entity.DevAdminSupported;  
					row["JBASupported"] = entity.JBASupported;  
					row["JBAValidationServerAttributeSyntax"] = entity.JBAValidationServerAttributeSyntax;  
					row["ImageFileURL"] = entity.ImageFileURL;  
					row["PhaserAccountingDataRetrieveMode"] = entity.PhaserAccountingDataRetrieveMode;  
					row["JBAOnBoxSupported"] = entity.JBAOnBoxSupported;  
					row["JBAOffBoxSupported"] = entity.JBAOffBoxSupported;  
					row["IsEFIDevice"] = entity.IsEFIDevice;  
					row["IsDocuSPDevice"] = entity.IsDocuSPDevice;  
					// The nullable ints are mapped to DBNull explicitly because the column holds a
					// boxed Int32 or DBNull.Value.
					row["PCLCommand"] = entity.PCLCommand == null ? System.DBNull.Value : (object)entity.PCLCommand;  
					row["PostScriptCommand"] = entity.PostScriptCommand == null ? System.DBNull.Value : (object)entity.PostScriptCommand;  
					dataTable.Rows.Add(row);
				}			
			}
			try
			{
				// All selected rows are sent in one WriteToServer call, and the copier is closed
				// in the finally block whether or not the write succeeds.
				bulkCopy.WriteToServer(dataTable);
			}
			finally
			{
				bulkCopy.Close();
			}
			// States are updated only after the write returns, so if the copy throws, every entity
			// stays Added and can be sent again.
			foreach (ProtocolSupportedSysObjectIDs entity in entities)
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
		/// 	Creates a new <see cref="ProtocolSupportedSysObjectIDs"/> object.
		///</summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="entity">The <see cref="IProtocolSupportedSysObjectIDs"/> object to insert.</param>
		/// <returns>Returns true if operation succeeded.</returns>
		public override bool Insert(TransactionManager transactionManager, ProtocolSupportedSysObjectIDs entity)
		{
			Microsoft.Practices.EnterpriseLibrary.Data.GenericDatabase database = new Microsoft.Practices.EnterpriseLibrary.Data.GenericDatabase(_connectionString, _providerFactory);
			System.Data.Common.DbCommand commandWrapper = Data.GenericClient.DbCommandProvider.GetCommandWrapper(database, "dbo.ProtocolSupportedSysObjectIDs_Insert", _useStoredProcedure, _providerInvariantName);

			// PrimKey is not bound; it is read back after the insert by a separate command.
			database.AddInParameter(commandWrapper, "@SysObjectID", System.Data.DbType.String, entity.SysObjectID);
			database.AddInParameter(commandWrapper, "@ImplementationType", System.Data.DbType.String, entity.ImplementationType);
			database.AddInParameter(commandWrapper, "@Supported", System.Data.DbType.Int32, entity.Supported);
			database.AddInParameter(commandWrapper, "@Description", System.Data.DbType.String, entity.Description);
			database.AddInParameter(commandWrapper, "@SWVersion", System.Data.DbType.String, entity.SWVersion);
			database.AddInParameter(commandWrapper, "@DevAdminSupported", System.Data.DbType.Int32, entity.DevAdminSupported);
			database.AddInParameter(commandWrapper, "@JBASupported", System.Data.DbType.Boolean, entity.JBASupported);
			database.AddInParameter(commandWrapper, "@JBAValidationServerAttributeSyntax", System.Data.DbType.Int32, entity.JBAValidationServerAttributeSyntax);
			database.AddInParameter(commandWrapper, "@ImageFileURL", System.Data.DbType.String, entity.ImageFileURL);
			database.AddInParameter(commandWrapper, "@PhaserAccountingDataRetrieveMode", System.Data.DbType.Int32, entity.PhaserAccountingDataRetrieveMode);
			database.AddInParameter(commandWrapper, "@JBAOnBoxSupported", System.Data.DbType.Boolean, entity.JBAOnBoxSupported);
			database.AddInParameter(commandWrapper, "@JBAOffBoxSupported", System.Data.DbType.Boolean, entity.JBAOffBoxSupported);
			database.AddInParameter(commandWrapper, "@IsEFIDevice", System.Data.DbType.Boolean, entity.IsEFIDevice);
			database.AddInParameter(commandWrapper, "@IsDocuSPDevice", System.Data.DbType.Boolean, entity.IsDocuSPDevice);
			// The nullable ints are sent as DBNull when they have no value; the nullable strings
			// are passed as they are.
			database.AddInParameter(commandWrapper, "@PCLCommand", System.Data.DbType.Int32, entity.PCLCommand == null ? System.DBNull.Value : (object)entity.PCLCommand);
			database.AddInParameter(commandWrapper, "@PostScriptCommand", System.Data.DbType.Int32, entity.PostScriptCommand == null ? System.DBNull.Value : (object)entity.PostScriptCommand);
			
			bool transactionOwned = false;
			// The insert and the key lookup that follows must share one transaction, so one is
			// created when the caller supplies none, and only that one is committed or rolled back
			// here.
			if (transactionManager == null)
			{
				transactionOwned = true;
				transactionManager = new TransactionManager(_connectionString, _providerInvariantName);
				transactionManager.BeginTransaction();
			}			
			int results = 0;
			System.Data.Common.DbDataReader returnValues = null;
			try
			{
			// The affected-row count is kept for the return value at the end.
			results = Obrefen.CWW.DiscoveryDb.Data.Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			
			// Get the new PrimKey
			commandWrapper = Data.GenericClient.DbCommandProvider.GetCommandWrapper(database, "dbo.ProtocolSupportedSysObjectIDsLast_Insert", _useStoredProcedure, _providerInvariantName);
			// The lookup runs on the same transaction as the insert. If it returns no rows, the
			// entity's PrimKey is left unchanged.
			returnValues = (System.Data.Common.DbDataReader) Obrefen.CWW.DiscoveryDb.Data.Utility.ExecuteReader(transactionManager, commandWrapper);
			
			if (returnValues.HasRows)
			{
				returnValues.Read();
				// The unboxing cast needs the column to be a 32-bit integer; any other type throws
				// and causes an owned transaction to roll back.
				entity.PrimKey = (System.Int32)returnValues["PrimKey"];
			}
			
			// The reader is closed before the commit so no reader is still open on the
			// transaction's connection.
			returnValues.Close();
			
			if (transactionOwned)
			{
				transactionManager.Commit();
			}
			}
			catch (Exception)
			{
				// The reader is closed here too because the exception may come after it was opened
				// but before the normal close.
				if (returnValues != null) returnValues.Close();
				if (transactionOwned && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}
			// AcceptChanges runs only after the whole try block succeeds, so an entity whose
			// insert failed keeps its pending state. The result is true for any non-zero affected
			// count.
			entity.AcceptChanges();
			return System.Convert.ToBoolean(results);
		}	
		#endregion
		
		#region Update Methods
  
		/// <summary>
		///	Updates an existing row in the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">The <see cref="IProtocolSupportedSysObjectIDs"/> object to update.</param>
		/// <remarks>Updates based on the primary key(s).</remarks>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Update(TransactionManager transactionManager, ProtocolSupportedSysObjectIDs entity)
		{ 	
			Microsoft.Practices.EnterpriseLibrary.Data.GenericDatabase database = new Microsoft.Practices.EnterpriseLibrary.Data.GenericDatabase(_connectionString, _providerFactory);
			System.Data.Common.DbCommand commandWrapper = Data.GenericClient.DbCommandProvider.GetCommandWrapper(database, "dbo.ProtocolSupportedSysObjectIDs_Update", _useStoredProcedure, _providerInvariantName);
			
			// PrimKey identifies the row to update; every other column is overwritten with the
			// entity's current values.
			database.AddInParameter(commandWrapper, "@PrimKey", System.Data.DbType.Int32, entity.PrimKey);
			database.AddInParameter(commandWrapper, "@SysObjectID", System.Data.DbType.String, entity.SysObjectID);
			database.AddInParameter(commandWrapper, "@ImplementationType", System.Data.DbType.String, entity.ImplementationType);
			database.AddInParameter(commandWrapper, "@Supported", System.Data.DbType.Int32, entity.Supported);
			database.AddInParameter(commandWrapper, "@Description", System.Data.DbType.String, entity.Description);
			database.AddInParameter(commandWrapper, "@SWVersion", System.Data.DbType.String, entity.SWVersion);
			database.AddInParameter(commandWrapper, "@DevAdminSupported", System.Data.DbType.Int32, entity.DevAdminSupported);
			database.AddInParameter(commandWrapper, "@JBASupported", System.Data.DbType.Boolean, entity.JBASupported);
			database.AddInParameter(commandWrapper, "@JBAValidationServerAttributeSyntax", System.Data.DbType.Int32, entity.JBAValidationServerAttributeSyntax);
			database.AddInParameter(commandWrapper, "@ImageFileURL", System.Data.DbType.String, entity.ImageFileURL);
			database.AddInParameter(commandWrapper, "@PhaserAccountingDataRetrieveMode", System.Data.DbType.Int32, entity.PhaserAccountingDataRetrieveMode);
			database.AddInParameter(commandWrapper, "@JBAOnBoxSupported", System.Data.DbType.Boolean, entity.JBAOnBoxSupported);
			database.AddInParameter(commandWrapper, "@JBAOffBoxSupported", System.Data.DbType.Boolean, entity.JBAOffBoxSupported);
			database.AddInParameter(commandWrapper, "@IsEFIDevice", System.Data.DbType.Boolean, entity.IsEFIDevice);
			database.AddInParameter(commandWrapper, "@IsDocuSPDevice", System.Data.DbType.Boolean, entity.IsDocuSPDevice);
			database.AddInParameter(commandWrapper, "@PCLCommand", System.Data.DbType.Int32, entity.PCLCommand == null ? System.DBNull.Value : (object)entity.PCLCommand);
			database.AddInParameter(commandWrapper, "@PostScriptCommand", System.Data.DbType.Int32, entity.PostScriptCommand == null ? System.DBNull.Value : (object)entity.PostScriptCommand);
			
			int results = 0;
			bool transactionOwned = false;
			// As in Insert, the update and the read-back that follows share one transaction, which
			// is created here only when the caller supplies none.
			if (transactionManager == null)
			{
				transactionOwned = true;
				transactionManager = new TransactionManager(_connectionString, _providerInvariantName);
				transactionManager.BeginTransaction();
			}
			System.Data.Common.DbDataReader returnValues = null;
			try
			{
			results = Obrefen.CWW.DiscoveryDb.Data.Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			// Tracking for this entity is stopped after the update runs, whether or not a row was
			// affected.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				Entities.EntityManager.StopTracking(entity.EntityTrackingKey);
			}
			// The row is fetched again by primary key inside the same transaction after the
			// update.
			commandWrapper = Data.GenericClient.DbCommandProvider.GetCommandWrapper(database, "ProtocolSupportedSysObjectIDs_GetByPrimKey", _useStoredProcedure, _providerInvariantName);
			database.AddInParameter(commandWrapper, "@PrimKey", System.Data.DbType.Int32, entity.PrimKey);
			returnValues = (System.Data.Common.DbDataReader) Obrefen.CWW.DiscoveryDb.Data.Utility.ExecuteReader(transactionManager, commandWrapper);
			if (returnValues.HasRows)
			{
				// Only the first row is advanced to, and its values are not copied to the entity.
				returnValues.Read();
			}
			// The reader is closed before the commit that follows, so no reader remains open on
			// the connection.
			returnValues.Close();
			if (transactionOwned)
			{
				transactionManager.Commit();
			}
			}
			catch (Exception)
			{
				if (returnValues != null) returnValues.Close();
				// Only an owned transaction is rolled back; a caller's transaction is left open
				// and the exception is rethrown.
				if (transactionOwned && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}
			// The entity is marked unchanged only when the update and the read-back both succeed.
			// The result is true for any non-zero affected count.
			entity.AcceptChanges();
			return System.Convert.ToBoolean(results);
		}
        #endregion
	} // end class
} // end namespace
