/*
 * Implements create, read, update and delete for BroadcastSettings rows through GenericDatabase,
 * plus a SqlBulkCopy path for batch inserts. Each method gets a named command from
 * DbCommandProvider, binds typed parameters and runs it through Utility, on the caller's
 * TransactionManager when one is given. Readers pass the result to Fill and take a total from an
 * optional second result set. The string Find marks AND and OR with MarkWhereClauseOperators, then
 * maps each lower-cased piece onto a fixed set of procedure parameters. Insert, Update and
 * GetPaged begin and commit their own transaction when the caller passes none, and Delete and
 * Update evict the cached entity when tracking is on.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Data.GenericClient
{
	/// <summary>
	/// This class is the base Data Access Object (DAO) for the DataProvider that uses the Microsoft Enterprise Library Data Access Application Block for .NET.
	/// </summary>	
	public class GenericBroadcastSettingsProviderBase : BroadcastSettingsProviderBase
	{
		#region Declarations
		/// <summary>
		/// These fields are filled by the three-argument constructor. With the parameterless
		/// one, setting ProviderInvariantName resolves the factory.
		/// </summary>
		private string _connectionString;
		/// <summary>
		/// Passed with every command name to DbCommandProvider; the dynamic Find overload builds
		/// its command without it.
		/// </summary>
		private bool _useStoredProcedure;
		/// <summary>
		/// Also given to each locally created TransactionManager, so a local transaction uses the
		/// same provider as _providerFactory.
		/// </summary>
		private string _providerInvariantName;
		private DbProviderFactory _providerFactory;
		#endregion
		
		#region Constructors
		/// <summary>
		///  Initializes a new instance of the <see cref="Obrefen.CWW.DiscoveryDb.Data.GenericClient.GenericBroadcastSettingsProvider"/> class.
		/// </summary>
		public GenericBroadcastSettingsProviderBase()
		{
		}
	
		/// <summary>
		///  Initializes a new instance of the <see cref="Obrefen.CWW.DiscoveryDb.Data.GenericClient.GenericBroadcastSettingsProvider"/> class with the specified settings.
		/// </summary>
		/// <param name="connectionString">The connection string.</param>
		/// <param name="useStoredProcedure">True to use stored procedures.</param>
		/// <param name="providerInvariantName">The provider invariant name.</param>
		public GenericBroadcastSettingsProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			this._connectionString = connectionString;
			this._useStoredProcedure = useStoredProcedure;
			this._providerInvariantName = providerInvariantName;
			// The factory is resolved here, and again whenever ProviderInvariantName is set.
			this._providerFactory = DbProviderFactories.GetFactory(_providerInvariantName);
		}

	
		#endregion
		
		#region Properties
		
		/// <summary>
		/// Gets or sets the connection string.
		/// </summary>
		/// <value>The connection string.</value>
	    public string ConnectionString
	    {
			get { return _connectionString; }
			set { _connectionString = value; }
	    }
	    
	    /// <summary>
		/// Gets or sets a value indicating whether to use stored procedures.
		/// </summary>
		/// <value><c>true</c> if stored procedures should be used; otherwise, <c>false</c>.</value>
	    public bool UseStoredProcedure
	    {
			get { return _useStoredProcedure; }
			set { _useStoredProcedure = value; }
	    }	
	    
	    /// <summary>
		/// Gets or sets the provider invariant name which specifies the .NET Framework data provider.
		/// </summary>
		/// <value>The provider invariant name.</value>
	    public string ProviderInvariantName
	    {
			get { return _providerInvariantName; }
			set { _providerInvariantName = value; _providerFactory = DbProviderFactories.GetFactory(value); }
	    }
		#endregion
		
		#region Methods	
		
		/// <summary>
		///	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="primKey">. Primary Key.</param>
		/// <returns>Returns true if a row was deleted.</returns>
		public override bool Delete(TransactionManager transactionManager, System.Int32 primKey)
		{
            // Each call builds its own database object from the current connection string and
            // factory. A change to ConnectionString takes effect on the next call.
            GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
			
    			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.BroadcastSettings_Delete", _useStoredProcedure, _providerInvariantName);
							database.AddInParameter(commandWrapper, "@PrimKey", DbType.Int32, primKey);

			
			int results = 0;
			
			// With a manager, the delete becomes part of the caller's unit of work. Without one,
			// it runs through the database object, and nothing here can roll it back.
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			
			// Tracking is stopped by key even when no row was deleted, so any cached instance is
			// dropped either way.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(BroadcastSettings), primKey));
			}

			// Any non-zero count of affected rows gives true. A negative count, such as the -1
			// that NOCOUNT can produce, also counts as deleted.
			return results != 0 ? Convert.ToBoolean(results) : false;
		}
		
		/// <summary>
		///	Returns rows from the DataSource that match the where clause.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">The where clause.</param>
		/// <param name="start">The row number at which to start reading.</param>
		/// <param name="pageLength">The number of rows to return.</param>
		/// <param name="count">The number of rows in the DataSource which match the where clause.</param>
		/// <returns>A <see cref="TList&lt;BroadcastSettings&gt;"/> object.</returns>
		public override TList<BroadcastSettings> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
		    // Count stays -1 unless the command returns a second result set with a row.
		    count = -1;
			// A clause that contains a semicolon returns an empty list without any query, and
			// count stays -1.
			if (whereClause.IndexOf(";") > -1)
				return new TList<BroadcastSettings>();			
			
            GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
			
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.BroadcastSettings_Find", _useStoredProcedure, _providerInvariantName);	
						
			// @SearchUsingOR bit

			bool searchUsingOR;
			// Operator words are replaced before lower-casing, so only upper-case AND and OR split
			// the clause. Only whole words outside single-quoted values are taken as operators.
			// OR mode is chosen when the same scan finds an OR operator; the whole search then uses
			// OR for every condition.
			whereClause = MarkWhereClauseOperators(whereClause, out searchUsingOR);
			// All filters are declared with AddInParameter first and filled later with
			// SetParameterValue, so every one exists on the command even when the clause leaves it
			// at DBNull.
			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, searchUsingOR);
			
			// @PrimKey int = Null
			database.AddInParameter(commandWrapper, "@PrimKey", DbType.Int32, System.DBNull.Value);

			// @MethodPK int = Null
			database.AddInParameter(commandWrapper, "@MethodPK", DbType.Int32, System.DBNull.Value);

			// @BCSubnetInt bigint = Null
			database.AddInParameter(commandWrapper, "@BCSubnetInt", DbType.Int64, System.DBNull.Value);

			// @BCSubnet varchar = Null
			database.AddInParameter(commandWrapper, "@BCSubnet", DbType.AnsiString, System.DBNull.Value);

			// @BCSubnetMask varchar = Null
			database.AddInParameter(commandWrapper, "@BCSubnetMask", DbType.AnsiString, System.DBNull.Value);

			// @BCComment nvarchar = Null
			database.AddInParameter(commandWrapper, "@BCComment", DbType.String, System.DBNull.Value);

		    // Each piece is lower-cased as a whole, so every string value passed to a parameter
		    // below reaches the database in lower case.
		    string[] wcs = whereClause.ToLower().Split('|');
		    // Splitting gives one piece per condition. For example, "PrimKey = 5 OR MethodPK = 2"
		    // becomes "primkey = 5 " and " methodpk = 2", and each piece is trimmed before it is
		    // matched.
		    foreach(string wc in wcs)
		    {
		        if(wc.Trim().StartsWith("primkey ") || wc.Trim().StartsWith("primkey="))
		        {
					// The value is what follows the column name, with the leading "=", spaces and
					// single quotes removed. For example, "primkey = '5'" gives "5".
					database.SetParameterValue(commandWrapper, "@PrimKey", wc.Replace("primkey","").Trim().TrimStart('=').Trim().Trim('\'') );
		        }
				else	if(wc.Trim().StartsWith("methodpk ") || wc.Trim().StartsWith("methodpk="))
		        {
					// A piece such as "methodpk=3" gives "3", which is passed on as a string to a
					// parameter declared as Int32.
					database.SetParameterValue(commandWrapper, "@MethodPK", wc.Replace("methodpk","").Trim().TrimStart('=').Trim().Trim('\'') );
		        }
				else	if(wc.Trim().StartsWith("bcsubnetint ") || wc.Trim().StartsWith("bcsubnetint="))
		        {
					database.SetParameterValue(commandWrapper, "@BCSubnetInt", wc.Replace("bcsubnetint","").Trim().TrimStart('=').Trim().Trim('\'') );
		        }
				else	if(wc.Trim().StartsWith("bcsubnet ") || wc.Trim().StartsWith("bcsubnet="))
		        {
					// Each test needs a space or '=' right after the name, so "bcsubnetint=7" and
					// "bcsubnetmask = x" never match this branch and the order of the branches
					// does not decide between them.
					database.SetParameterValue(commandWrapper, "@BCSubnet", wc.Replace("bcsubnet","").Trim().TrimStart('=').Trim().Trim('\'') );
		        }
				else	if(wc.Trim().StartsWith("bcsubnetmask ") || wc.Trim().StartsWith("bcsubnetmask="))
		        {
					database.SetParameterValue(commandWrapper, "@BCSubnetMask", wc.Replace("bcsubnetmask","").Trim().TrimStart('=').Trim().Trim('\'') );
		        }
				else	if(wc.Trim().StartsWith("bccomment ") || wc.Trim().StartsWith("bccomment="))
		        {
					// Trim('\'') removes only the outer quotes, so "bccomment = 'it''s'" gives
					// "it''s" with the doubled inner quote kept.
					database.SetParameterValue(commandWrapper, "@BCComment", wc.Replace("bccomment","").Trim().TrimStart('=').Trim().Trim('\'') );
		        }
		        else
		        {
		            // Any piece that does not start with a known column name, such as a LIKE or an
		            // unknown column, ends the whole search with an exception and no query is run.
		            throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + wc);
		        }
		    }
			

			IDataReader reader = null;
			TList<BroadcastSettings> rows = new TList<BroadcastSettings>();
			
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
			    
		        // Fill skips rows up to start and reads at most pageLength rows, so paging in this
		        // overload happens on the client.
		        Fill(reader, rows, start, pageLength);

				// The total comes from the first column of a second result set. When that set is
				// missing, count keeps the -1 set above.
				if (reader.NextResult() && reader.Read()) count = reader.GetInt32(0);
			}
			finally
			{
				// Closing in finally releases the reader whether Fill, NextResult or the count
				// read throws.
				if (reader != null) reader.Close();
			}
			
			return rows;
		}
		
		/// <summary>
		/// Replaces whole upper-case AND and OR words outside single quotes with '|'.
		/// hasOr tells whether any of the replaced words was OR.
		/// </summary>
		private static string MarkWhereClauseOperators(string whereClause, out bool hasOr)
		{
			// Assigned first so the out value is set even for an empty clause, which comes back
			// unchanged with hasOr false.
			hasOr = false;
			// The output is never longer than the input, because each replaced word shrinks to one
			// '|', so the initial capacity is enough.
			System.Text.StringBuilder result = new System.Text.StringBuilder(whereClause.Length);
			bool inQuotes = false;
			for (int i = 0; i < whereClause.Length; i++)
			{
				char c = whereClause[i];
				// The flag flips on every single quote, so a doubled quote inside a value, as in
				// 'O''Brien AND x', flips twice and the scan stays inside the value. The quote
				// itself is still copied below.
				if (c == '\'') inQuotes = !inQuotes;
				// A match may start only at index 0 or after a non-word character, so the AND
				// inside "BRAND" is not taken.
				if (!inQuotes && (i == 0 || !IsWordChar(whereClause[i - 1])))
				{
					// Ordinal comparison is case-sensitive, so "AND" and "OR" match but "and" and
					// "Or" do not. length is 3 for AND, 2 for OR and 0 otherwise; a final "AN" at
					// the end of the text does not compare equal.
					int length = string.CompareOrdinal(whereClause, i, "AND", 0, 3) == 0 ? 3 : (string.CompareOrdinal(whereClause, i, "OR", 0, 2) == 0 ? 2 : 0);
					// The word must also end at the end of the text or before a non-word
					// character, so "ORDER" and "ANDY" are copied unchanged.
					if (length > 0 && (i + length == whereClause.Length || !IsWordChar(whereClause[i + length])))
					{
						if (length == 2) hasOr = true;
						// The spaces around the operator are kept, so "x = 1 AND y = 2" becomes "x
						// = 1 | y = 2".
						result.Append('|');
						// Skips the rest of the word: for OR found at i = 12, i becomes 13 and the
						// loop's increment resumes at 14, the first character after it.
						i += length - 1;
						continue;
					}
				}
				result.Append(c);
			}
			return result.ToString();
		}

		/// <summary>
		/// Letters, digits and underscores count as word characters, so an operator touching one of
		/// them, as in "X_OR", is left alone.
		/// </summary>
		private static bool IsWordChar(char c)
		{
			return char.IsLetterOrDigit(c) || c == '_';
		}

		/// <summary>
		/// Finds the rows that match the specified filter parameters.
		/// </summary>
		/// <param name="transactionManager">The transaction manager.</param>
		/// <param name="parameters">The parameters.</param>
		/// <param name="orderBy">The order by.</param>
		/// <param name="start">The row number at which to start reading.</param>
		/// <param name="pageLength">The number of rows to return.</param>
		/// <param name="count">The count.</param>
		/// <returns></returns>
		public override TList<BroadcastSettings> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
			
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.BroadcastSettings_Find_Dynamic", typeof(BroadcastSettingsColumn), parameters, orderBy, start, pageLength, _providerInvariantName);
		
			// A null collection binds nothing. Each filter is bound under the name, type and value
			// that the filter itself supplies.
			if (parameters != null)
			{
				foreach(SqlFilterParameter parameter in parameters)
				{
					database.AddInParameter(commandWrapper, parameter.Name, parameter.DbType, parameter.Value);
				}
			}

			TList<BroadcastSettings> rows = new TList<BroadcastSettings>();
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
			
				// The dynamic command already builds paging from start and pageLength, so every
				// row it returns is kept here.
				Fill(reader, rows, 0, int.MaxValue);
				// This is the fallback when no count result set follows; it equals the page size,
				// not the total.
				count = rows.Count;
			
				// For example, a page of 10 rows out of 57 matches ends with count 57 when the
				// count set is present and 10 when it is not.
				if (reader.NextResult())
				{
					if (reader.Read()) count = reader.GetInt32(0);
				}
			}
			finally
			{
				if (reader != null) reader.Close();
			}
			
			return rows;
		}
		
		/// <summary>
		///	Retrieve all <see cref="BroadcastSettings"/> objects.
		/// </summary>
		/// <returns>A <see cref="TList&lt;BroadcastSettings&gt;"/> object.</returns>
		public override TList<BroadcastSettings> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{		
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
			
			// The list command takes no parameters, so start and pageLength only limit which
			// returned rows Fill keeps.
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.BroadcastSettings_Get_List", _useStoredProcedure, _providerInvariantName);
				
			IDataReader reader = null;
			TList<BroadcastSettings> rows = new TList<BroadcastSettings>();
			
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

			        Fill(reader, rows, start, pageLength);
				
				
				// Count is -1 when the command returns no second result set.
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read()) count = reader.GetInt32(0);
				}
			}
			finally
			{
				if (reader != null) reader.Close();
			}
			
			return rows;
	    }
		
	
		
		/// <summary>
		/// 	Gets rows from the datasource based on the WhereClause property.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">The where clause.</param>
		/// <param name="orderBy">The order by clause.</param>
		/// <param name="start">The page index.</param>
		/// <param name="pageLength">Size of the page.</param>
		/// <param name="count">The number of rows in the DataSource which match the where clause.</param>
		/// <returns>A <see cref="TList&lt;BroadcastSettings&gt;"/> object.</returns>
		public override TList<BroadcastSettings> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
			
			// The where and order text is passed both to the command builder and as parameters, so
			// both must agree with the procedure's expectations.
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.BroadcastSettings_GetPaged", _useStoredProcedure, _providerInvariantName, whereClause, orderBy);
			
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			// Here start is a page index handed to the server, not a row offset as in the other
			// readers.
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);
			
			IDataReader reader = null;
			
			// Marks that this method owns the transaction; only then may it commit or roll back,
			// and a caller's transaction is never ended here.
			bool mustCloseConnection = false;
			
			// Without a caller's transaction, the page query and the count query run in one local
			// transaction, so both see the same data. That transaction is committed only after the
			// count succeeds.
			if (transactionManager == null)
			{
				transactionManager = new TransactionManager(this._connectionString, _providerInvariantName);
				transactionManager.BeginTransaction();
				mustCloseConnection = true;
			}

			TList<BroadcastSettings> rows = new TList<BroadcastSettings>();
						
			try
			{
				// Unlike the other readers, this always runs through a transaction manager,
				// because a local one was created when none was passed.
				reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				
				// Paging is done on the server through @PageIndex and @PageSize, so every returned
				// row is kept.
				Fill(reader, rows, 0, int.MaxValue);
				
			}
			catch (Exception)
			{
				// This rethrow keeps the original stack trace. A local transaction is rolled back.
				if (reader != null) reader.Close();
				if (mustCloseConnection && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}
			finally
			{
				// Closing here, before the count command runs, leaves no reader open on the
				// transaction's connection.
				if (reader != null) reader.Close();
			}

			// The count uses the same where clause as the page query, so count is the total of
			// matching rows, not the page size.
			DbCommand commandCount = DbCommandProvider.GetCommandWrapper(database, "dbo.BroadcastSettings_GetPagedCount", _useStoredProcedure, _providerInvariantName, whereClause, orderBy);

			// The count command receives only the filter and order text, with no @PageIndex or
			// @PageSize.
			database.AddInParameter(commandCount, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandCount, "@OrderBy", DbType.String, orderBy);
			
			Object results;
			try
			{
				results = Utility.ExecuteScalar(transactionManager,commandCount);
			}
			catch (Exception)
			{
				if (mustCloseConnection && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}
			// A null result from the count query converts to 0.
			count = Convert.ToInt32(results);
		
			
			// This commit runs only on the success path. If the reader or the count throws, the
			// local transaction is rolled back above.
			if (mustCloseConnection)
				transactionManager.Commit();

			return rows;
		}
		
		
		/// <summary>
		/// 	Gets rows from the datasource based on the MethodPK index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="methodPK"></param>
		/// <param name="count">The number of rows in the DataSource which match the where clause.</param>
		/// <returns>A <see cref="TList&lt;BroadcastSettings&gt;"/> object.</returns>
		public override TList<BroadcastSettings> GetByMethodPK(TransactionManager transactionManager, System.Int32 methodPK, int start, int pageLength, out int count)
		{
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
			
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.BroadcastSettings_GetByMethodPK", _useStoredProcedure, _providerInvariantName);
			// Every row with this MethodPK is requested, and start and pageLength reach only Fill
			// on the returned rows.
			database.AddInParameter(commandWrapper, "@MethodPK", DbType.Int32, methodPK);
			
			IDataReader reader = null;
			TList<BroadcastSettings> rows = new TList<BroadcastSettings>();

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

				Fill(reader, rows, start, pageLength);
				
				// Count is -1 unless a second result set with a row follows.
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read()) count = reader.GetInt32(0);
				}
			}
			finally
			{
				if (reader != null) reader.Close();
			}
			
			return rows;
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the PrimKey index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="primKey"></param>
		/// <param name="count">The number of rows in the DataSource which match the where clause.</param>
		/// <returns>Returns an instance of the <see cref="Obrefen.CWW.DiscoveryDb.Entities.BroadcastSettings"/> class.</returns>
		public override Obrefen.CWW.DiscoveryDb.Entities.BroadcastSettings GetByPrimKey(TransactionManager transactionManager, System.Int32 primKey, int start, int pageLength, out int count)
		{			
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
			
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.BroadcastSettings_GetByPrimKey", _useStoredProcedure, _providerInvariantName);
			database.AddInParameter(commandWrapper, "@PrimKey", DbType.Int32, primKey);
			
			IDataReader reader = null;
			TList<BroadcastSettings> rows = new TList<BroadcastSettings>();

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

				Fill(reader, rows, start, pageLength);
				
				
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read()) count = reader.GetInt32(0);
				}
			}
			finally
			{
				if (reader != null) reader.Close();
			}
			
			// Exactly one row is the only successful outcome. Zero rows gives null, and more than
			// one row throws.
			if (rows.Count == 1) return rows[0];
			if (rows.Count == 0) return null;

			throw new DataException("Cannot find the unique instance of the class.");
		}
		
		/// <summary>
		/// Inserts the specified collection of object into the datasource using a bulk insert operation.
		/// </summary>		
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entities">The TList&lt;BroadcastSettings&gt; collection to insert.</param>
		/// <returns></returns>
        /// <remarks>
        /// <para>Only entities in the Added state are copied to the server with <see cref="SqlBulkCopy"/>. </para>
        /// </remarks>
		public override void BulkInsert(TransactionManager transactionManager, TList<BroadcastSettings> entities)
		{
			SqlBulkCopy bulkCopy = null;

            // The bulk copy joins the caller's connection and transaction only when the
            // transaction is open. Otherwise it opens its own connection with no transaction,
            // outside any unit of work the caller holds.
            if (transactionManager != null && transactionManager.IsOpen)
                bulkCopy = new SqlBulkCopy(transactionManager.TransactionObject.Connection as SqlConnection, SqlBulkCopyOptions.CheckConstraints, transactionManager.TransactionObject as SqlTransaction);
            else
            bulkCopy = new SqlBulkCopy(_connectionString, SqlBulkCopyOptions.CheckConstraints);

			// The timeout is in seconds: 360 seconds is six minutes for the whole write.
			bulkCopy.BulkCopyTimeout = 360;
			bulkCopy.DestinationTableName = "BroadcastSettings";

			// The table exists only to feed WriteToServer, and its column names are what the
			// mappings below refer to.
			DataTable dropDownDataTable = new DataTable();

			// Every column rejects DBNull, so an entity with a null string property makes the row
			// assignment throw before anything is written.
			dropDownDataTable.Columns.Add("PrimKey", typeof(System.Int32)).AllowDBNull = false;
			dropDownDataTable.Columns.Add("MethodPK", typeof(System.Int32)).AllowDBNull = false;
			dropDownDataTable.Columns.Add("BCSubnetInt", typeof(System.Int64)).AllowDBNull = false;
			dropDownDataTable.Columns.Add("BCSubnet", typeof(System.String)).AllowDBNull = false;
			dropDownDataTable.Columns.Add("BCSubnetMask", typeof(System.String)).AllowDBNull = false;
			dropDownDataTable.Columns.Add("BCComment", typeof(System.String)).AllowDBNull = false;
			
			// PrimKey is written explicitly, but SqlBulkCopyOptions.KeepIdentity is not set. An
			// identity column would therefore ignore these values and take server-generated ones.
			bulkCopy.ColumnMappings.Add("PrimKey", "PrimKey");
			// Source and destination columns are paired by identical names, so renaming a
			// DataTable column also needs its mapping changed.
			bulkCopy.ColumnMappings.Add("MethodPK", "MethodPK");
			bulkCopy.ColumnMappings.Add("BCSubnetInt", "BCSubnetInt");
			bulkCopy.ColumnMappings.Add("BCSubnet", "BCSubnet");
			bulkCopy.ColumnMappings.Add("BCSubnetMask", "BCSubnetMask");
			bulkCopy.ColumnMappings.Add("BCComment", "BCComment");
		
			
			// Only entities in the Added state are copied. Entities in any other state are skipped
			// silently.
			foreach (BroadcastSettings entity in entities)	
			{
				if (entity.EntityState == EntityState.Added)
				{
					DataRow row = dropDownDataTable.NewRow();
					
					// PrimKey is copied as the entity holds it; this path never reads a key back
					// from the server.
					row["PrimKey"] = entity.PrimKey;
					row["MethodPK"] = entity.MethodPK;
					row["BCSubnetInt"] = entity.BCSubnetInt;
					row["BCSubnet"] = entity.BCSubnet;
					row["BCSubnetMask"] = entity.BCSubnetMask;
					row["BCComment"] = entity.BCComment;
					
					dropDownDataTable.Rows.Add(row);
				}
			}
			
			// If the write fails, the loop below never runs, so no entity is marked as saved.
			try
			{
				bulkCopy.WriteToServer(dropDownDataTable);
			}
			finally
			{
				// Close runs even when WriteToServer throws, and the exception then skips the
				// AcceptChanges loop.
				bulkCopy.Close();
			}

			// Entities are marked unchanged only after the server write has returned.
			foreach (BroadcastSettings entity in entities)
			{
				if (entity.EntityState == EntityState.Added)
				{
					entity.AcceptChanges();
				}
			}

		}

		/// <summary>
		///		Inserts a <see cref="Obrefen.CWW.DiscoveryDb.Entities.BroadcastSettings"/> object into the datasource.
		/// </summary>		
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">The <see cref="Obrefen.CWW.DiscoveryDb.Entities.BroadcastSettings"/> object to insert.</param>
		/// <returns>
		/// <para>	The PrimKey property of the instance is updated with the key of the last inserted row.</para>
		/// <para>If the object was inserted into the DataSource then the method will return true else false</para>
		/// </returns>
		public override bool Insert(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.BroadcastSettings entity)
		{
            GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
			
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.BroadcastSettings_Insert", _useStoredProcedure, _providerInvariantName);
			#region Parameters
			
			// PrimKey is not among the insert parameters; its value is read back in the Identity
			// region below.
			database.AddInParameter(commandWrapper, "@MethodPK", DbType.Int32, entity.MethodPK);
			database.AddInParameter(commandWrapper, "@BCSubnetInt", DbType.Int64, entity.BCSubnetInt);
			// BCSubnet and BCSubnetMask are bound as AnsiString and BCComment as String, the same
			// types Find and Update use for these parameters.
			database.AddInParameter(commandWrapper, "@BCSubnet", DbType.AnsiString, entity.BCSubnet);
			database.AddInParameter(commandWrapper, "@BCSubnetMask", DbType.AnsiString, entity.BCSubnetMask);
			database.AddInParameter(commandWrapper, "@BCComment", DbType.String, entity.BCComment);
			
			#endregion
			
			int results = 0;
			bool mustCloseConnection = false;
			// Without a caller's transaction, the insert and the key lookup share one local
			// transaction, so the lookup reads the row that was just inserted.
			if (transactionManager == null)
			{
			    mustCloseConnection = true;
				transactionManager = new TransactionManager(_connectionString, _providerInvariantName);
				transactionManager.BeginTransaction();
			}
			// Declared outside the try so that the catch can close it if a failure comes after the
			// key lookup has opened it.
			DbDataReader reader = null;
			try
			{
			// results is the affected-row count of the insert and later becomes the return value.
			results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			
			#region Identity
			// The new key is read by a separate command in the same transaction. If it returns no
			// rows, PrimKey keeps its prior value.
			DbCommand selectCommandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.BroadcastSettingsLast_Insert", _useStoredProcedure, _providerInvariantName);
		    reader = (DbDataReader)Utility.ExecuteReader(transactionManager, selectCommandWrapper);
		    
		    if (reader.HasRows)
			{
			    reader.Read();

			    // The cast needs the PrimKey column to come back as a 32-bit integer. Any other
			    // type throws InvalidCastException.
			    entity.PrimKey = (System.Int32) reader["PrimKey"];
			}

		    // Closed before the commit, so no reader is still open on the connection when the
		    // transaction ends.
		    reader.Close();

			
			#endregion
		
			// The commit happens only after the key has been read. An exception on the way rolls
			// back the local transaction.
			if (mustCloseConnection)
				transactionManager.Commit();
			}
			catch (Exception)
			{
				// The reader is closed if it was opened, and then only a local transaction is
				// rolled back; a caller's transaction is left for the caller to end.
				if (reader != null) reader.Close();
				if (mustCloseConnection && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}
			
			// The entity is marked unchanged even when no rows were affected.
			entity.AcceptChanges();
			
			// This result is true for any non-zero affected count.
			return Convert.ToBoolean(results);
		}
		
		
		
		
		
		/// <summary>
		/// Updates the specified <see cref="Obrefen.CWW.DiscoveryDb.Entities.BroadcastSettings"/> object.
		/// </summary>		
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">The <see cref="Obrefen.CWW.DiscoveryDb.Entities.BroadcastSettings"/> object to update.</param>
		/// <returns>Returns true if the entity was saved.</returns>
		public override bool Update(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.BroadcastSettings entity)
		{
            GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
			
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.BroadcastSettings_Update", _useStoredProcedure, _providerInvariantName);
			
			#region Parameters
			
			// Unlike Insert, PrimKey is bound along with the five value columns, using the same
			// types Insert uses.
			database.AddInParameter(commandWrapper, "@PrimKey", DbType.Int32, entity.PrimKey);
			database.AddInParameter(commandWrapper, "@MethodPK", DbType.Int32, entity.MethodPK);
			database.AddInParameter(commandWrapper, "@BCSubnetInt", DbType.Int64, entity.BCSubnetInt);
			database.AddInParameter(commandWrapper, "@BCSubnet", DbType.AnsiString, entity.BCSubnet);
			database.AddInParameter(commandWrapper, "@BCSubnetMask", DbType.AnsiString, entity.BCSubnetMask);
			database.AddInParameter(commandWrapper, "@BCComment", DbType.String, entity.BCComment);
			#endregion
			
			int results = 0;
			bool mustCloseConnection = false;
			// Without a caller's transaction, the update, the cache eviction and the follow-up
			// read share one local transaction.
			if (transactionManager == null)
			{
			    mustCloseConnection = true;
				transactionManager = new TransactionManager(_connectionString, _providerInvariantName);
				transactionManager.BeginTransaction();
			}
			DbDataReader reader = null;
			try
			{
			// results holds the update's affected-row count and is returned at the end as a bool.
			results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			// Tracking stops before the entity's state is reset below, so a later lookup by this
			// key does not return the cached copy.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}
			
			#region Identity
			// This command name has no schema prefix, unlike the others. The row is read and then
			// discarded; no entity field is refreshed from it.
			DbCommand selectCommandWrapper = DbCommandProvider.GetCommandWrapper(database, "BroadcastSettings_GetByPrimKey", _useStoredProcedure, _providerInvariantName);
			database.AddInParameter(selectCommandWrapper, "@PrimKey", DbType.Int32, entity.PrimKey);

    			reader = (DbDataReader)Utility.ExecuteReader(transactionManager, selectCommandWrapper);
			
			    if (reader.HasRows)
			    {
				    reader.Read();
			    }

    			reader.Close();


			#endregion
						
			// The commit comes after both commands, so a failure in either rolls back the local
			// transaction.
			if (mustCloseConnection)
				transactionManager.Commit();
			}
			catch (Exception)
			{
				if (reader != null) reader.Close();
				if (mustCloseConnection && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}
			
			// Reached only on the success path, and it resets the entity even when results is 0.
			entity.AcceptChanges();
			
			// For example, 1 affected row returns true and 0 returns false.
			return Convert.ToBoolean(results);
		}
		
		#endregion
		
	}
}
