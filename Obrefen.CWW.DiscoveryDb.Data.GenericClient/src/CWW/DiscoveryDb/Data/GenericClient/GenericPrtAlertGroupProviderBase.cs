/*
 * Reads and writes PrtAlertGroup rows through the Enterprise Library GenericDatabase, using an
 * ADO.NET provider chosen by its invariant name. Each data method builds a new GenericDatabase
 * from the connection string and the cached DbProviderFactory. It gets a dbo.PrtAlertGroup_*
 * command from DbCommandProvider, adds parameters, and runs the command on a caller's
 * TransactionManager or directly on the database. PrtAlertGroupProviderBaseCore.Fill turns readers
 * into entities, and an optional second result set supplies a total count. Insert, Update and
 * GetPaged start their own transaction when none is passed, commit it on success and roll it back
 * on failure. After the parameterless constructor, ConnectionString and ProviderInvariantName must
 * be set before any data method, because only that setter creates the factory.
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
	///<summary>
	///This class is the base class for any <see cref="PrtAlertGroupProviderBase"/> implementation that uses the Enterprise Library Data Access Application Block for Microsoft .NET.
	///</summary>
	public class GenericPrtAlertGroupProviderBase : PrtAlertGroupProviderBase
	{
		
		/// <summary>
		/// Read by every data method when it builds its GenericDatabase, and also by the
		/// TransactionManager and SqlBulkCopy instances that methods create themselves.
		/// </summary>
		private string _connectionString;
		/// <summary>
		/// Handed to DbCommandProvider on each call except the filter-collection Find, whose
		/// command builder is never given this flag.
		/// </summary>
		private bool _useStoredProcedure;
		/// <summary>
		/// Also passed to each TransactionManager created here. Its property setter keeps
		/// _providerFactory in step with it.
		/// </summary>
		private string _providerInvariantName;

		/// <summary>
		/// Stays null after the parameterless constructor until ProviderInvariantName is set. Every
		/// data method passes it to a new GenericDatabase.
		/// </summary>
		DbProviderFactory _providerFactory;
		
		#region General Methods

		///<summary>
		///Initializes a new instance of the <see cref="GenericPrtAlertGroupProviderBase"/> class.
		///</summary>
		public GenericPrtAlertGroupProviderBase()
		{
		}
		
		///<summary>
		///Initializes a new instance of the <see cref="GenericPrtAlertGroupProviderBase"/> class.
		///</summary>
		///<param name="connectionString">The connection string to the database.</param>
		///<param name="useStoredProcedure">If true stored procedures will be used to talk to the database. If false SQL is generated at runtime.</param>
		///<param name="providerInvariantName">The name of the database provider to use.</param>
		public GenericPrtAlertGroupProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			// Values are stored as given. The connection string is neither opened nor checked
			// until a data method runs.
			this._connectionString = connectionString;
			this._useStoredProcedure = useStoredProcedure;
			this._providerInvariantName = providerInvariantName;
			// DbProviderFactories.GetFactory throws ArgumentException for a provider name that is
			// not registered, so a bad name fails at construction rather than at the first query.
			this._providerFactory = DbProviderFactories.GetFactory(_providerInvariantName);
		}

		///<summary>
		///The connection string to the database.
		///</summary>
		public string ConnectionString
		{
			get { return _connectionString; }
			set { _connectionString = value; }
		}

		///<summary>
		///Determines whether stored procedures will be used to talk to the database. If false SQL is generated at runtime.
		///</summary>
		public bool UseStoredProcedure
		{
			get { return _useStoredProcedure; }
			// Read at each call, so changing it affects only commands built afterwards.
			set { _useStoredProcedure = value; }
		}
		
		///<summary>
		///The name of the database provider to use.
		///</summary>
		public string ProviderInvariantName
		{
			get { return _providerInvariantName; }
			// Setting the name always replaces the factory too, so the two never drift apart. An
			// unregistered name throws here, as in the constructor.
			set { _providerInvariantName = value; this._providerFactory = DbProviderFactories.GetFactory(value); }
		}


		#endregion
			
		#region Delete Methods

		///<summary>
		///	Deletes a row from the DataSource.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="prtAlertGroup">. Primary Key.</param>
		///<remarks>Deletes based on primary key(s).</remarks>
		///<returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, int prtAlertGroup)
		{
			// A new GenericDatabase is created per call, so no connection or command is kept
			// between calls.
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.PrtAlertGroup_Delete", _useStoredProcedure, _providerInvariantName);
			database.AddInParameter(commandWrapper, "@PrtAlertGroup", DbType.Int32, prtAlertGroup);
			int results = 0;
			
			// With a caller's TransactionManager the command runs on that manager's connection and
			// transaction. Otherwise the database object runs it on its own connection.
			if (transactionManager != null)
			{	
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{	
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			
			// Removes the entity tracked under this primary key, so the tracker no longer holds an
			// instance for a row that was just deleted. The key is built from the PrtAlertGroup
			// type and the key value.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				Obrefen.CWW.DiscoveryDb.Entities.EntityManager.StopTracking(Obrefen.CWW.DiscoveryDb.Entities.EntityLocator.ConstructKeyFromPkItems(typeof(PrtAlertGroup), prtAlertGroup));
			}

			// Any nonzero affected count gives true. For example, 1 deleted row returns true and 0
			// rows returns false.
			return Convert.ToBoolean(results);
		}

		#endregion

		#region Find Methods

		///<summary>
		///	Gets rows from the datasource based on a WHERE clause.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="whereClause">A <see cref="System.String"/> instance that contains the WHERE clause.</param>
		///<param name="start">Row number at which to start reading.</param>
		///<param name="pageLength">Number of rows to return.</param>
		///<param name="count">Number of rows in the DataSource.</param>
		///<returns>A <see cref="PrtAlertGroup"/> class.</returns>
		/// <remarks>
		/// <para>
		/// The Find method takes a <i>whereClause</i> parameter, which selects records from the database
		/// that match the specified criteria. The syntax of the <i>whereClause</i> follows standard SQL syntax,
		/// without the "where" keyword.  
		/// </para>
		/// <para>
		/// Only columns that are of integral type are supported in the where clause. 
		/// This includes string columns, integers, decimals, doubles, and various other non-integral values. 
		/// Columns of the image, ntext, and blob types are not supported. Some example <i>whereClause</i>'s are:
		/// </para>   
		/// <list type="table">
		///		<listheader>
		///			<term>Where Clause Example</term>
		///			<description>Description</description>
		///		</listheader>
		///		<item>
		///			<term>FirstName = 'John'</term>
		///			<description>Name of first name is John.</description>
		///		</item>
		///		<item>
		///			<term>FirstName = 'John' AND LastName = 'Smith'</term>
		///			<description>First name is John and last name is Smith.</description>
		///		</item>
		///		<item>
		///			<term>FirstName = 'John' OR FirstName = 'Joan'</term>
		///			<description>First name is John or Joan.</description>
		///		</item>
		///		<item>
		///			<term>CompanyName LIKE 'Acme%'</term>
		///			<description>Company name starts with the string 'Acme'</description>
		///		</item>
		///		<item>
		///			<term>StartDate >= '1/27/2000'</term>
		///			<description>Starts on or after 1/27/2000.</description>
		///		</item>
		///		<item>
		///			<term>Employees >= 50 AND Employees  &lt;= 100</term>
		///			<description>You can't use the greater-than and less-than characters within XML in 
		///			the text of parameters unless you encode them using XML escape characters.
		///			</description>
		///		</item>		
		///		<item>
		///			<term>Employees BETWEEN 50 AND 100</term>
		///			<description>Employee between 50 and 100.</description>
		///		</item>	
		///	</list>		
		/// </remarks>
		public override Obrefen.CWW.DiscoveryDb.Entities.TList<PrtAlertGroup> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			// count stays -1 when the semicolon check returns early or when no count result set
			// follows the rows.
			count = -1;
			// A clause containing a semicolon returns an empty list without touching the database.
			// A null clause fails at this IndexOf call.
			if (whereClause.IndexOf(";") > -1)
				return new TList<PrtAlertGroup>();

			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.PrtAlertGroup_Find", _useStoredProcedure, _providerInvariantName);
			
			// Replace AND and OR keywords with | (pipe) to make NTokenize easier on us; OR mode is
			// chosen when that same scan replaces an OR.
			bool searchUsingOR;
			// After tokenizing, text outside quotes is lowercase, which is why the column prefixes
			// below are compared in lowercase. Quoted values keep their original case.
			whereClause = TokenizeWhereClause(whereClause, out searchUsingOR);

			// One flag covers every piece: if any OR was replaced, the whole search is sent with
			// OR mode, even when AND also appears.
			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, searchUsingOR);

			// @prtAlertGroup - PK - this can only be an "equals" match
			database.AddInParameter(commandWrapper, "@PrtAlertGroup", DbType.Int32, System.DBNull.Value);
			// @prtAlertGroupType - allow wildcards
			database.AddInParameter(commandWrapper, "@PrtAlertGroupType", DbType.AnsiString, System.DBNull.Value);
			// @prtAlertGroupDesc - allow wildcards
			database.AddInParameter(commandWrapper, "@PrtAlertGroupDesc", DbType.AnsiString, System.DBNull.Value);

			// Now Tokenize using the |
			string[] parts = whereClause.Split('|');
			// Only leading '=' characters are stripped from a value by TrimStart.
			char[] operand = new char[] { '=' };
			// Trim(quote) removes single quotes from both ends of a value, so 'Ab' becomes Ab.
			char[] quote = new char[]{'\''};

			// Loop through each part of the SQL statement
			foreach(string whereClausePiece in parts)
			{
                // Each prefix must be followed by a space or '=', so a piece for prtalertgrouptype
                // never matches the shorter prtalertgroup test. Any other piece, including the
                // single empty piece produced by an empty clause, throws ArgumentException.
                // Example: the piece prtalertgrouptype = 'Ab' loses the column name, is trimmed,
                // loses the '=' and then the quotes, leaving Ab.
                if (whereClausePiece.Trim().StartsWith("prtalertgroup ") || whereClausePiece.Trim().StartsWith("prtalertgroup="))
                {
                    // This is PK column - for now, make it equality matches - we don't do LIKE    
                    database.SetParameterValue(commandWrapper, "@prtAlertGroup", whereClausePiece.Replace("prtalertgroup", "").Trim().TrimStart(operand).Trim().Trim(quote));
                }
                else if (whereClausePiece.Trim().StartsWith("prtalertgrouptype ") || whereClausePiece.Trim().StartsWith("prtalertgrouptype="))
                {
                    // This column is not a PK and is some sort of String, we can wildcard
                    database.SetParameterValue(commandWrapper, "@prtAlertGroupType", whereClausePiece.Replace("prtalertgrouptype", "").Trim().TrimStart(operand).Trim().Trim(quote));
                }
                else if (whereClausePiece.Trim().StartsWith("prtalertgroupdesc ") || whereClausePiece.Trim().StartsWith("prtalertgroupdesc="))
                {
                    // This column is not a PK and is some sort of String, we can wildcard
                    database.SetParameterValue(commandWrapper, "@prtAlertGroupDesc", whereClausePiece.Replace("prtalertgroupdesc", "").Trim().TrimStart(operand).Trim().Trim(quote));
                }
                else
                {
                    // don't allow this
                    throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + whereClausePiece);
                }
			}

			// Declared outside the try so the finally block can close whichever reader was opened,
			// even when Fill or the count read throws.
			IDataReader myDataReader = null;
			TList<PrtAlertGroup> rows = new TList<PrtAlertGroup>();

			try
			{
				if (transactionManager != null)
				{
					myDataReader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					myDataReader = Utility.ExecuteReader(database, commandWrapper);
				}

				// Paging is left entirely to Fill through start and pageLength, because the Find
				// command receives no paging parameters.
				PrtAlertGroupProviderBaseCore.Fill(myDataReader, rows, start, pageLength);

				// do we have a totalCount?
				if (myDataReader.NextResult() && myDataReader.Read())
				{
					// A second result set with at least one row supplies the total from its first
					// column, which must be readable as Int32.
					count = myDataReader.GetInt32(0); 
				}
			}		
			finally
			{
				if (myDataReader != null)
					myDataReader.Close();
			}

			return rows;
		}
		
		///<summary>
		///	Gets rows from the datasource based on a search.
		///</summary>
		///<param name="parameters">A <see cref="SqlFilterParameterCollection"/> object that contains the search parameters.</param>
		///<param name="orderBy">SQL order by clause.</param>
		///<param name="start">Row number at which to start reading.</param>
		///<param name="pageLength">Number of rows to return.</param>
		///<param name="count">Number of rows in the DataSource.</param>
		///<returns>A <see cref="PrtAlertGroup"/> class.</returns>
		/// <remarks>
		/// <para>
		/// The Find method takes a <i>Search Parameters</i> parameter, which selects records from the database
		/// that match the specified criteria. 
		/// </para>
		/// <para>
		/// The column name or the aliase name in the mapping file must be used as the filter property.
		/// </para>
		/// <para>
		/// Only columns that are of integral type are supported in the where clause. 
		/// This includes string columns, integers, decimals, doubles, and various other non-integral values. 
		/// Columns of the image, ntext, and blob types are not supported.
		/// Example:
		/// <code>
		/// SqlFilterParameterCollection filters = new SqlFilterParameterCollection();
		/// filters.Add(new SqlFilterParameter("AddressID", SqlFilterOperator.GreaterThanOrEqual, 3));
		/// filters.Add(new SqlFilterParameter("AddressID", SqlFilterOperator.LessThanOrEqual, 6));
		/// AddressProvider prov = new AddressProvider(GetConnection());
		/// int totalCount;
		/// prov.Find(null, filters,  null, 0, 10, out totalCount);
		/// </code>
		/// </para>
		/// <para>
		/// Code that executes the above SQL statement:
		/// <code>
		///	Address address = new Address();
		///	address.AddressId = AddressId;
		///	int total = 0;
		///	AddressProvider provider = new AddressProvider(_applicationConfigurationName);
		///	TList&lt;Address&gt; list = provider.Find(null, SqlFilterParameterCollection filters, null, 0, 10, out total);
		/// </code>
		///	</para>
		/// </remarks>
		public override Obrefen.CWW.DiscoveryDb.Entities.TList<PrtAlertGroup> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
			// The command builder receives the column enum, the filters, the order and the paging
			// values, and builds the dynamic command from them. _useStoredProcedure is not given
			// to it here.
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.PrtAlertGroup_Find_Dynamic", typeof(PrtAlertGroupColumn), parameters, orderBy, start, pageLength, _providerInvariantName);
			// A null collection adds no parameters. Otherwise each filter becomes an input
			// parameter with its own name, DbType and value.
			if (parameters != null)
				foreach(SqlFilterParameter searchParameter in parameters)
				{
					database.AddInParameter(commandWrapper, searchParameter.Name, searchParameter.DbType, searchParameter.Value);
				}

			TList<PrtAlertGroup> rows = new TList<PrtAlertGroup>();
			IDataReader myDataReader = null;
			try
			{
				if (transactionManager != null)
				{
					myDataReader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					myDataReader = Utility.ExecuteReader(database, commandWrapper);
				}

				// Every returned row is kept, because start and pageLength were already handed to
				// the command builder above.
				PrtAlertGroupProviderBaseCore.Fill(myDataReader, rows, 0, int.MaxValue);
				// count falls back to the number of rows read when no count result set follows.
				count = rows.Count;
				
				// do we have a totalCount?
				if (myDataReader.NextResult() && myDataReader.Read())
				{
					count = myDataReader.GetInt32(0); 
				}
			}		
			finally
			{
				if (myDataReader != null)
					myDataReader.Close();
			}

			return rows;
		}
				
		#endregion

		#region Get By Foreign Key Methods


		#endregion
	
		#region Get By Index Methods


		#endregion
		
		#region GetAll Methods

		///<summary>
		///	Gets all rows from the DataSource.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="start">Row number at which to start reading.</param>
		///<param name="pageLength">Number of rows to return. </param>
		///<param name="count">Number of rows in the DataSource.</param>
		/// <remarks>
		/// Operators are currently not supported through this method. Use GetPaged method or a View column decorated with the alias Operator_None as a work around.
		/// </remarks>
		///<returns>A <see cref="TList<PrtAlertGroup>"/> class.</returns>
		public override TList<PrtAlertGroup> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{				
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
			// The list command gets no parameters, so any page selection happens only in Fill.
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.PrtAlertGroup_Get_List", _useStoredProcedure, _providerInvariantName);
			IDataReader reader = null;
			TList<PrtAlertGroup> rows = new TList<PrtAlertGroup>();
			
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

				PrtAlertGroupProviderBaseCore.Fill(reader, rows, start, pageLength);
				count = -1;	//not supported in the procedure yet so return -1
				// Even so, a second result set with a row still overrides the -1 with its first
				// column.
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
		
		#region GetPaged Methods

		///<summary>
		///	Gets All rows from the datasource in pages.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="whereClause">A <see cref="System.String"/> instance that contains the WHERE clause.</param>
		///<param name="orderBy">SQL order by clause.</param>
		///<param name="start">Row number at which to start reading.</param>
		///<param name="pageLength">Number of rows to return.</param>
		///<param name="count">Number of rows in the DataSource.</param>
		///<returns>A <see cref="PrtAlertGroup"/> class.</returns>
		/// <remarks>
		/// <para>
		/// The GetPaged methods are very similar to those of the non-paged method counterparts. 
		/// However, GetPaged methods pass two additional parameters that specify the starting row and
		/// how many rows to return. 
		/// </para>
		/// <para>
		/// Only columns that are of integral type are supported in the where clause. 
		/// This includes string columns, integers, decimals, doubles, and various other non-integral values. 
		/// Columns of the image, ntext, and blob types are not supported. For an example of the <i>whereClause</i>, 
		/// Please see the description in the Find method.
		/// </para>
		/// <para>
		/// The <i>orderBy</i> clause specifies the sort criteria for the rows
		/// in the record set returned by the stored procedure. Specify the column name to
		/// sort by. Column names with spaces must be enclosed in brackets. To specify
		/// whether to sort descending, place the "DESC" keyword after the column name.
		/// Use multiple column names separated by commas to break ties in the first column.
		/// If the argument is an empty string, no sorting occurs.
		/// Here are some example <i>orderByClauses</i>:
		/// <code>
		/// LastName
		/// LastName DESC
		/// LastName DESC, FirstName
		/// </code>
		///	</para>
		///	<para>
		///	The following code sample returns rows 40-60 from the <see cref="PrtAlertGroup"/> table,
		///	after applying the filter "LastName = ''Smith''" and using the sort order "BirthDate DESC".
		///	<code>
		///	int totalCount = 0;
		///	TList&lt;PrtAlertGroup&gt; myTypedPrtAlertGroupCollection =
		///		DataRepository.Provider.GetPaged(null, "LastName = 'Smith'",
		///		"BirthDate DESC", 40, 20, out totalCount);
		/// </code>
		///	</para>
		/// </remarks>
		public override Obrefen.CWW.DiscoveryDb.Entities.TList<PrtAlertGroup> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.PrtAlertGroup_GetPaged", _useStoredProcedure, _providerInvariantName, whereClause, orderBy);

			// The same where and order strings reach both DbCommandProvider and the @WhereClause
			// and @OrderBy parameters. The count command below repeats both.
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			// start is sent unchanged as @PageIndex and pageLength as @PageSize. Because Fill then
			// keeps every returned row, any page selection happens in the command, not here.
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);


			IDataReader reader = null;
			bool transactionIsNull = false;
			// Without a caller's manager, one is created and begun here so the page query and the
			// count query run in one transaction. transactionIsNull marks it as owned by this
			// method for commit and rollback.
			if (transactionManager == null) 
			{
				transactionManager = new TransactionManager(_connectionString, _providerInvariantName);
				transactionManager.BeginTransaction();
				transactionIsNull = true;
			}
			TList<PrtAlertGroup> rows = new TList<PrtAlertGroup>();
			try
			{
				
					// The reader always runs on a transaction here, either the caller's or the one
					// just created.
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
					PrtAlertGroupProviderBaseCore.Fill(reader, rows, 0, int.MaxValue);
			}
			catch(Exception)
			{
				if (reader != null)
					reader.Close();
				// A caller's transaction is left for the caller to handle. Only one created here
				// is rolled back before the exception is rethrown.
				if (transactionIsNull && transactionManager.IsOpen)
					transactionManager.Rollback();
				throw;
			}
			finally
			{
				if (reader != null)
					reader.Close();
			}


			// The count command reuses the same GenericDatabase and transaction and receives only
			// the where and order strings, so it counts all matching rows rather than one page.
			DbCommand countCommand = DbCommandProvider.GetCommandWrapper(database, "dbo.PrtAlertGroup_GetPagedCount", _useStoredProcedure, _providerInvariantName, whereClause, orderBy);
			database.AddInParameter(countCommand, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(countCommand, "@OrderBy", DbType.String, orderBy);
			object scalarobj;
			try
			{
				scalarobj = Utility.ExecuteScalar(transactionManager, countCommand);
			}
			catch(Exception)
			{
				if (transactionIsNull && transactionManager.IsOpen)
					transactionManager.Rollback();
				throw;
			}
			// Example: a scalar of 57 with pageLength 20 gives up to 20 rows and a count of 57.
			count = Convert.ToInt32(scalarobj);
			// Commit happens only after both queries succeed, and only for a transaction this
			// method started.
			if (transactionIsNull)
				transactionManager.Commit();
			return rows;
		}

		#endregion

		#region GetByPrtAlertGroup

		///<summary>
		///	Gets a row from the DataSource based on its primary key.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="prtAlertGroup">. Primary Key.</param>
		///<returns>A <see cref="PrtAlertGroup"/> class.</returns>
		public override PrtAlertGroup GetByPrtAlertGroup(TransactionManager transactionManager, int prtAlertGroup, int start, int pageLength, out int count)
		{
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.PrtAlertGroup_GetByPrtAlertGroup", _useStoredProcedure, _providerInvariantName);
			database.AddInParameter(commandWrapper, "@PrtAlertGroup", DbType.Int32, prtAlertGroup);
			IDataReader reader = null;
			TList<PrtAlertGroup> rows = new TList<PrtAlertGroup>();
			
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

				// start and pageLength are applied by Fill here even though a primary-key lookup
				// targets a single row.
				PrtAlertGroupProviderBaseCore.Fill(reader, rows, start, pageLength);
				count = -1;	//not supported in the procedure yet so return -1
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
			// The lookup must yield exactly one row: one row is returned, none returns null, and
			// more than one throws DataException.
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

        #region Custom Methods
        
        #endregion

        #region Custom Private Methods

		/// <summary>
		/// Replaces AND and OR keywords outside quoted values with | and lowercases text outside quoted values.
		/// hasOr tells whether an OR was replaced.
		/// </summary>
		private static string TokenizeWhereClause(string whereClause, out bool hasOr)
		{
			// hasOr becomes true on the first OR replaced outside quotes and stays true for the
			// rest of the scan.
			hasOr = false;
			System.Text.StringBuilder sb = new System.Text.StringBuilder(whereClause.Length);
			// Each single quote toggles inQuote, so text between a pair of quotes is copied
			// unchanged, including any AND, OR or capital letters inside it.
			bool inQuote = false;
			for (int i = 0; i < whereClause.Length; i++)
			{
				char c = whereClause[i];
				if (c == '\'')
				{
					inQuote = !inQuote;
					sb.Append(c);
				}
				else if (inQuote)
				{
					sb.Append(c);
				}
				else if (string.CompareOrdinal(whereClause, i, "AND", 0, 3) == 0)
				{
					sb.Append('|');
					// Together with the loop's own increment, i moves three places, past the whole
					// AND.
					i += 2;
				}
				else if (string.CompareOrdinal(whereClause, i, "OR", 0, 2) == 0)
				{
					hasOr = true;
					sb.Append('|');
					// Together with the loop's own increment, i moves two places, past the whole
					// OR.
					i += 1;
				}
				else
				{
					// Everything else outside quotes is lowercased. Example: PrtAlertGroup = 5 AND
					// PrtAlertGroupDesc = 'X' becomes prtalertgroup = 5 | prtalertgroupdesc = 'X',
					// with hasOr false.
					sb.Append(char.ToLower(c));
				}
			}
			return sb.ToString();
		}
        
        #endregion

		#region DeepLoad

		#region BulkInsert

		///<summary>
		///	Bulk inserts a collection of PrtAlertGroup objects into the data source using SqlBulkCopy.
		///  This Method helps developers bulk insert a large collection of objects by reducing opening and closing connections
		///  Internally, once it's open, it's left open until the bulk copy finishes and it is not a performance problem for developers to call this Method multiple times
		///  For Performance reasons it's important for applications to use the TransactionPerRequestModule as it works in conjunction with this Method.
		///  If External transaction is specified, it must be an SqlTransaction otherwise its ignored.
		///  More Info on SqlBulkCopy http://msdn.microsoft.com/library/default.asp?url=/library/en-us/cpref/html/frlrfsystemdatasqlclientsqlbulkcopyclasswritetoservertopic.asp
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="entities">Collection of PrtAlertGroup objects to save.</param>
 		public override void BulkInsert(TransactionManager transactionManager, TList<PrtAlertGroup> entities)
		{
			SqlBulkCopy bulkCopy = null;
			// With an open caller transaction, the bulk copy reuses its connection and
			// transaction. Otherwise SqlBulkCopy opens its own connection from _connectionString.
			if (transactionManager != null && transactionManager.IsOpen)
			{
				SqlConnection connection = transactionManager.TransactionObject.Connection as SqlConnection;
				SqlTransaction transaction = transactionManager.TransactionObject as SqlTransaction;
				bulkCopy = new SqlBulkCopy(connection, SqlBulkCopyOptions.CheckConstraints, transaction);
			}
			else
			{
				bulkCopy = new SqlBulkCopy(_connectionString, SqlBulkCopyOptions.CheckConstraints);
			}
			// BulkCopyTimeout is in seconds, so the copy may run up to 360 seconds before it is
			// aborted.
			bulkCopy.BulkCopyTimeout = 360;
			// CheckConstraints makes the server enforce table constraints on the copied rows.
			bulkCopy.DestinationTableName = "PrtAlertGroup";
			// The DataTable mirrors the three entity columns. The key column rejects DBNull, while
			// the type and description columns allow it.
			DataTable dataTable = new DataTable();
			dataTable.Columns.Add("prtAlertGroup", typeof(System.Int32));
			dataTable.Columns["prtAlertGroup"].AllowDBNull = false;
			dataTable.Columns.Add("prtAlertGroupType", typeof(System.String));
			dataTable.Columns["prtAlertGroupType"].AllowDBNull = true;
			dataTable.Columns.Add("prtAlertGroupDesc", typeof(System.String));
			dataTable.Columns["prtAlertGroupDesc"].AllowDBNull = true;
			// Each mapping uses the same name for source and destination, so the destination table
			// must have columns with these three names.
			bulkCopy.ColumnMappings.Add("prtAlertGroup", "prtAlertGroup");
			bulkCopy.ColumnMappings.Add("prtAlertGroupType", "prtAlertGroupType");
			bulkCopy.ColumnMappings.Add("prtAlertGroupDesc", "prtAlertGroupDesc");
			foreach (PrtAlertGroup entity in entities)
			{
				// Only entities in the Added state are copied. Entities in any other state are
				// skipped and keep their state.
				if (entity.EntityState == EntityState.Added)
				{
					DataRow row = dataTable.NewRow();
					row["prtAlertGroup"] = entity.PrtAlertGroup;
					row["prtAlertGroupType"] = entity.PrtAlertGroupType;
					row["prtAlertGroupDesc"] = entity.PrtAlertGroupDesc;
					dataTable.Rows.Add(row);
				}
			}
			// The finally block closes the bulk copy even when WriteToServer throws. In that case
			// the exception also skips the loop below, so no entity has its changes accepted.
			try
			{
				bulkCopy.WriteToServer(dataTable);
			}
			finally
			{
				bulkCopy.Close();
			}
			// Accepting changes only after a successful write leaves the entities Added on
			// failure, so the same list can be sent again.
			foreach (PrtAlertGroup entity in entities)
			{
				if (entity.EntityState == EntityState.Added)
				{
					entity.AcceptChanges();
				}
			}
		}
		#endregion

		#endregion	
	
		#region Insert Methods

		///<summary>
		///	Inserts a <see cref="PrtAlertGroup"/> object into the datasource.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="entity"><see cref="PrtAlertGroup"/> instance</param>
		///<returns>true if successful</returns>
		public override bool Insert(TransactionManager transactionManager, PrtAlertGroup entity)
		{
            GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand dbCommand = DbCommandProvider.GetCommandWrapper(database, "dbo.PrtAlertGroup_Insert", _useStoredProcedure, _providerInvariantName);
			
			// Insert sends the key explicitly along with the two string columns, which are sent as
			// AnsiString.
			database.AddInParameter(dbCommand, "@PrtAlertGroup", DbType.Int32, entity.PrtAlertGroup);
			database.AddInParameter(dbCommand, "@PrtAlertGroupType", DbType.AnsiString, entity.PrtAlertGroupType);
			database.AddInParameter(dbCommand, "@PrtAlertGroupDesc", DbType.AnsiString, entity.PrtAlertGroupDesc);
			int results = 0;
			bool IsTransactionNull = false;
			// As in GetPaged, a transaction is created when none is passed, and IsTransactionNull
			// records that this method owns it.
			if (transactionManager == null)
			{
				IsTransactionNull = true;
				transactionManager = new TransactionManager(_connectionString, _providerInvariantName);
				transactionManager.BeginTransaction();
			}
			DbDataReader reader = null;
			try
			{
			results = Utility.ExecuteNonQuery(transactionManager, dbCommand);

			// The second command runs in the same transaction as the insert, so if it fails, an
			// owned transaction rolls back the insert too.
			DbCommand dbCommand2 = DbCommandProvider.GetCommandWrapper(database, "dbo.PrtAlertGroupLast_Insert", _useStoredProcedure, _providerInvariantName);
			reader = (DbDataReader)Utility.ExecuteReader(transactionManager, dbCommand2);
			
			if(reader.HasRows)
			{
				reader.Read();
		}
			reader.Close();

			// Only an owned transaction is committed here. A caller's transaction stays open for
			// further work.
			if(IsTransactionNull) transactionManager.Commit();	
			}
			catch(Exception)
			{
				if (reader != null)
					reader.Close();
				if (IsTransactionNull && transactionManager.IsOpen)
					transactionManager.Rollback();
				throw;
			}
			
			
			// Records the key as saved, so a later Update sends it as @OriginalPrtAlertGroup.
			entity.OriginalPrtAlertGroup = entity.PrtAlertGroup;
			
			
			
			// Reached only after the insert and any owned commit succeed. On error, the rethrow
			// leaves the entity's state untouched.
			entity.AcceptChanges();
			
			// A nonzero affected count gives true.
			return Convert.ToBoolean(results);
		
			
		}
		
		#endregion
		
		#region Update Methods
		
		///<summary>
		///	Updates a <see cref="PrtAlertGroup"/> object in the datasource.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="entity"><see cref="PrtAlertGroup"/> instance</param>
		///<returns>True if operation was successful.</returns>
		public override bool Update(TransactionManager transactionManager, PrtAlertGroup entity)
		{			
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand dbCommand = DbCommandProvider.GetCommandWrapper(database, "dbo.PrtAlertGroup_Update", _useStoredProcedure, _providerInvariantName);
			
			// Both the current key and OriginalPrtAlertGroup, the key as last saved by Insert or
			// Update, are sent, so the command receives the old and new key when PrtAlertGroup was
			// edited.
			database.AddInParameter(dbCommand, "@PrtAlertGroup", DbType.Int32, entity.PrtAlertGroup);
			database.AddInParameter(dbCommand, "@OriginalPrtAlertGroup", DbType.Int32, entity.OriginalPrtAlertGroup);
			database.AddInParameter(dbCommand, "@PrtAlertGroupType", DbType.AnsiString, entity.PrtAlertGroupType);
			database.AddInParameter(dbCommand, "@PrtAlertGroupDesc", DbType.AnsiString, entity.PrtAlertGroupDesc);
			int results = 0;
			
			bool IsTransactionNull = false;
			// Same ownership rule as Insert: a transaction is created only when none is passed,
			// and only that one is committed or rolled back here.
			if (transactionManager == null)
			{
				IsTransactionNull = true;
				transactionManager = new TransactionManager(_connectionString, _providerInvariantName);
				transactionManager.BeginTransaction();
			}
			DbDataReader reader = null;
			try
			{
			results = Utility.ExecuteNonQuery(transactionManager, dbCommand);

			// Tracking stops using the entity's own tracking key, so the tracker no longer holds
			// this instance after the update.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				Obrefen.CWW.DiscoveryDb.Entities.EntityManager.StopTracking(entity.EntityTrackingKey);
			}

			// The row is read again by its current key inside the same transaction. Finding it
			// sets OriginalPrtAlertGroup to the current key, so the next Update sends the new key
			// as the original.
			DbCommand dbCommand2 = DbCommandProvider.GetCommandWrapper(database, "PrtAlertGroup_GetByPrtAlertGroup", _useStoredProcedure, _providerInvariantName);
			database.AddInParameter(dbCommand2, "@PrtAlertGroup", DbType.Int32, entity.PrtAlertGroup);
			reader = (DbDataReader)Utility.ExecuteReader(transactionManager, dbCommand2);
			
			if(reader.HasRows)
			{
				reader.Read();
				entity.OriginalPrtAlertGroup = entity.PrtAlertGroup;
			}
			reader.Close();

			// Commit applies only to a transaction created above.
			if(IsTransactionNull) transactionManager.Commit();	
			}
			catch(Exception)
			{
				if (reader != null)
					reader.Close();
				if (IsTransactionNull && transactionManager.IsOpen)
					transactionManager.Rollback();
				throw;
			}
			
			// Reached only after the update and any owned commit succeed, so a failed update
			// leaves the entity's state unchanged for a retry.
			entity.AcceptChanges();
				
			// Returns true when the update reported a nonzero affected count.
			return Convert.ToBoolean(results);
			
		}
		
		#endregion
	}
}
