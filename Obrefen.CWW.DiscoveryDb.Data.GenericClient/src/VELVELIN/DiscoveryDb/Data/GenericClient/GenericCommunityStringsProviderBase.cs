#region Using Directives

using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;

using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;

#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.GenericClient
{
	///<summary>
	/// This class is the Generic Data Access Layer for DataRepository Source .
	///</summary>
	///<remarks>
	/// You can inherit from this class to override any default functionality from this layer.
	///</remarks>
	public class GenericCommunityStringsProviderBase : CommunityStringsProviderBase
	{
	#region Declarations
	string _connectionString;
	bool _useStoredProcedure;
	string _providerInvariantName;
	DbProviderFactory _providerFactory;
	#endregion
		
	#region Constructors
		/// <summary>
		/// The parameterless constructor leaves the factory null until ProviderInvariantName is
		/// set.
		/// </summary>
		public GenericCommunityStringsProviderBase() {}

		public GenericCommunityStringsProviderBase(String connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			this._connectionString = connectionString;
			this._useStoredProcedure = useStoredProcedure;
			this._providerInvariantName = providerInvariantName;
			// Throws ArgumentException if no provider is registered under this invariant name.
			this._providerFactory = DbProviderFactories.GetFactory(this._providerInvariantName);
		}
	#endregion
		
	#region Properties
		/// <summary>
		/// Get/Set the ConnectionString string used for connecting to the datasource.
		/// </summary>
		public string ConnectionString
		{ 
			get { return this._connectionString; }
			set { this._connectionString = value; }
		}
		
		/// <summary>
		/// Get/Set whether to use stored procedure to execute sql operations.
		/// </summary>
		public bool UseStoredProcedure
		{ 
			get { return this._useStoredProcedure; }
			set { this._useStoredProcedure = value; }
		}

		/// <summary>
		/// Get/Set the provider invariant name to be used by the data environment
		/// </summary>
		public string ProviderInvariantName
		{ 
			get { return this._providerInvariantName; }
			set { this._providerInvariantName = value; this._providerFactory = DbProviderFactories.GetFactory(value); }
		}
	#endregion
		
	#region Delete Methods
		/// <summary>
		///	Deletes a row from the DataSource.
		/// </summary>
		/// <remarks>
		///		Deletes based on the primary key(s).
		/// </remarks>
		/// <param name="primKey">Primary Key.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, int primKey)
		{
			// Create instance of the native database object
			// This is a generic way of creating a Database objects. One limitation is that 
			// you cannot use database specific parameters (like Native Types). For instance, you can't use 
			// SqlDbType.Text as a parameter with this approach, however, you would normally have to use 
			// new SqlParameter("@parameterName", SqlDbType.Text) that would work, If you do want to use 
			// native types, then use the strongly typed Provider.
			// If you are using Oracle, use a similar method to create an instance of the OracleDatabase class.
			GenericDatabase database = new GenericDatabase(this._connectionString, this._providerFactory);

			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.CommunityStrings_Delete", _useStoredProcedure, this._providerInvariantName);

			database.AddInParameter(commandWrapper, "@PrimKey", DbType.Int32, primKey);
			
			int results = 0;
			
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			
			// Tracking is stopped whether or not a row was deleted.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(CommunityStrings), new object[] {primKey}));
			}
			
			// Zero rows means no row had this key; any positive count converts to true.
			if (results == 0)
			{
				return false;
			}
			
			return Convert.ToBoolean(results);
		}

		#endregion Delete Methods
		#region Find Methods

		#region Overloaded Find methods

		/// <summary>
		/// Find rows in the datasource that match the specified WHERE clause.
		/// </summary>
		/// <remarks>
		/// SearchUsingOR = true;
		/// In addition, there are two (2) versions of all the Find Overloads - one version (the one with 
		/// less parameters), attempts to derive the name of the Stored Procedure based on the name of the
		/// DataRepository Class Instance.  This version takes in the name of the Stored Procedure you wish
		/// to use.
		/// <para>Methods that accept a WHERE Filter:</para>
		/// Use SearchUsingOR to determine if the operators are to be used in conjunction with an OR or an AND.
		/// <para>Find(TransactionManager transactionManager, string whereClause)</para>
		/// <para>Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out count)</para>
		/// <para>Find(TransactionManager transactionManager, string whereClause, int start, int pageLength) - Pass count = null</para>
		/// <para>Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out count, string spName)</para>
		/// <para>Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, string spName) - Pass count = null</para>
		/// <para>Find(string whereClause, int start, int pageLength) - Pass count = null</para>
		/// <para>Find(string whereClause, int start, int pageLength, out int count)</para>
		/// <para>Find(string whereClause, int start, int pageLength, out count, string spName)</para>
		/// <para>Find(string whereClause, int start, int pageLength, string spName) - Pass count = null</para>
		/// <para>Methods that accept a Parameters Filter (accepts a SqlFilterParameterCollection that will create a SQL WHERE clause joined with the 'AND' operator):</para>
		/// <para>Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count);</para>
		/// <para>Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count, string spName);</para>
		/// <para>Find(SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count);</para>
		/// <para>Find(SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count, string spName);</para>
		/// </remarks>
		/// <param name="transactionManager">A TransactionManager object.</param>
		/// <param name="whereClause">The SQL WHERE clause.</param>
		/// <param name="parameters">A strongly typed collection of SqlFilterParameter objects.</param>
		/// <param name="start">The start index of the row to return. A value of 0 is the first row</param>
		/// <param name="pageLength">Number of rows to return in the query. A value of int.MaxValue returns all rows from starting index.</param>
		/// <param name="count">Returns the number of records that were returned in this query. The function will return all the records that match the where condition. Thus, if you ask for record one to ten, but the query returns 20 records (because that's all that matched the search) then the count will be 20.  Likewise, if you specify a pagesize of 30 and the query
		/// only matches 2 records, then the Find method will only return the 2 matching records, and the count returned will be 2.
		/// This is an output parameter.</param>
		/// <param name="orderBy">(AccountNo &lt; 2) AND (Name = 'Lisa') AND (Mac_Address = 'X532') AND (Urgent = true) AND (Price &lt; 20.00) AND (DateCreated BETWEEN(Convert(DateTime, '12/1/2005 12:00:00 AM', 101)) AND (Convert(DateTime, '12/29/2005 12:00:00 AM', 101)))</param>
		/// <param name="spName">The name of the stored procedure you wish to use in lieu of executing a SQL string.</param> 
		/// <returns>Returns a typed collection of CommunityStrings objects.</returns>		
		public override TList<CommunityStrings> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			count = -1;
			// A semicolon anywhere in the filter yields an empty list instead of running anything,
			// with count left at -1.
			if (whereClause.IndexOf(";") > -1) {return new TList<CommunityStrings>();}
			
			// Create instance of the native database object
			// This is a generic way of creating a Database objects. One limitation is that 
			// you cannot use database specific parameters (like Native Types). For instance, you can't use 
			// SqlDbType.Text as a parameter with this approach, however, you would normally have to use 
			// new SqlParameter("@parameterName", SqlDbType.Text) that would work, If you do want to use 
			// native types, then use the strongly typed Provider.
			// If you are using Oracle, use a similar method to create an instance of the OracleDatabase class.
			GenericDatabase database = new GenericDatabase(this._connectionString, this._providerFactory);

			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.CommunityStrings_Find", this._useStoredProcedure, this._providerInvariantName);

			// The procedure receives one OR/AND flag for all conditions; mixing AND and OR in one
			// clause cannot be expressed.
			bool _outputSearchUsingOR = false;
			if (whereClause.IndexOf(" OR ") > 0)
				_outputSearchUsingOR = true;

			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, _outputSearchUsingOR);
			// All three filter parameters start as DBNull so that a column not named in the clause
			// is passed as null.
			database.AddInParameter(commandWrapper, "@PrimKey", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@CommStringType", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@CommString", DbType.String, DBNull.Value);
			// Splitting is case-sensitive on uppercase AND/OR only, and runs before lowercasing;
			// only a space-delimited AND or OR splits, so a string such as 'PORT' stays whole.
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			string [] whereConditions = whereClause.ToLower().Split('|');
			char [] conditionSplitter = new char[]{'='};
			char [] wordTrimmer = new char[]{'\''};
			foreach (string condition in whereConditions)
			{
				
				// The trailing space or '=' stops "primkey" from matching a longer column name;
				// after lowercasing, values are compared in lowercase.
				if (condition.Trim().StartsWith("primkey ") || condition.Trim().StartsWith("primkey="))
				{
					// Replace removes every "primkey" in the condition, including any inside the
					// value, then strips '=', spaces and single quotes. Example: " primkey = '7'"
					// becomes "7".
					database.SetParameterValue(commandWrapper, "@PrimKey", condition.Replace("primkey", "").Trim().TrimStart(conditionSplitter).Trim().Trim(wordTrimmer));
					continue;
				}
				
				if (condition.Trim().StartsWith("commstringtype ") || condition.Trim().StartsWith("commstringtype="))
				{
					database.SetParameterValue(commandWrapper, "@CommStringType", condition.Replace("commstringtype", "").Trim().TrimStart(conditionSplitter).Trim().Trim(wordTrimmer));
					continue;
				}
				
				// Checked after commstringtype, and the space or '=' test keeps
				// "commstringtype=..." from reaching this branch.
				if (condition.Trim().StartsWith("commstring ") || condition.Trim().StartsWith("commstring="))
				{
					database.SetParameterValue(commandWrapper, "@CommString", condition.Replace("commstring", "").Trim().TrimStart(conditionSplitter).Trim().Trim(wordTrimmer));
					continue;
				}
				
				// Any condition naming another column, using an operator other than '=', or left
				// empty by a trailing AND/OR throws here.
				throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + condition);
			}
			
			IDataReader reader = null;
			TList<CommunityStrings> rows = new TList<CommunityStrings>();
			
			try
			{
				// Read all rows
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);					
				}
				
				// Paging is applied while reading, so the full result set still travels over the
				// connection.
				Fill(reader, rows, start, pageLength);
				// A second result set, when present, holds the total match count; otherwise count
				// stays -1.
				if (reader.NextResult() && reader.Read()) { count = reader.GetInt32(0); }
			}
			finally
			{
				if (reader != null) reader.Close();
			}
			
			return rows;
		}
		
		/// <summary>
		/// Find rows in the datasource that match the specified parameter filters of type SqlFilterParameter.
		/// </summary>
		/// <remarks>		
		/// This version uses a SqlFilterParameterCollection to hold a collection of <see cref="SqlFilterParameter"/> objects that will
		/// create a SQL WHERE clause with each joined by the 'AND' operator.
		/// <para>Methods that accept a Parameters Filter (accepts a SqlFilterParameterCollection that will create a SQL WHERE clause joined with the 'AND' operator):</para>
		/// <para>Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count);</para>
		/// <para>Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count, string spName);</para>
		/// <para>Find(SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count);</para>
		/// <para>Find(SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count, string spName);</para>
		/// </remarks>
		/// <param name="transactionManager">A TransactionManager object.</param>
		/// <param name="whereClause">The SQL WHERE clause.</param>
		/// <param name="parameters">A strongly typed collection of SqlFilterParameter objects.</param>
		/// <param name="start">The start index of the row to return. A value of 0 is the first row</param>
		/// <param name="pageLength">Number of rows to return in the query. A value of int.MaxValue returns all rows from starting index.</param>
		/// <param name="count">Returns the number of records that were returned in this query. The function will return all the records that match the where condition. Thus, if you ask for record one to ten, but the query returns 20 records (because that's all that matched the search) then the count will be 20.  Likewise, if you specify a pagesize of 30 and the query
		/// only matches 2 records, then the Find method will only return the 2 matching records, and the count returned will be 2.
		/// This is an output parameter.</param>
		/// <param name="orderBy">(AccountNo &lt; 2) AND (Name = 'Lisa') AND (Mac_Address = 'X532') AND (Urgent = true) AND (Price &lt; 20.00) AND (DateCreated BETWEEN(Convert(DateTime, '12/1/2005 12:00:00 AM', 101)) AND (Convert(DateTime, '12/29/2005 12:00:00 AM', 101)))</param>
		/// <param name="spName">The name of the stored procedure you wish to use in lieu of executing a SQL string.</param> 
		/// <returns>A collection of type TList of CommunityStrings objects</returns>		
		public override TList<CommunityStrings> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			// Create instance of the native database object
			// This is a generic way of creating a Database objects. One limitation is that 
			// you cannot use database specific parameters (like Native Types). For instance, you can't use 
			// SqlDbType.Text as a parameter with this approach, however, you would normally have to use 
			// new SqlParameter("@parameterName", SqlDbType.Text) that would work, If you do want to use 
			// native types, then use the strongly typed Provider.
			// If you are using Oracle, use a similar method to create an instance of the OracleDatabase class.
			GenericDatabase database = new GenericDatabase(this._connectionString, this._providerFactory);

			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.CommunityStrings_Find_Dynamic", typeof(CommunityStringsColumn), parameters, orderBy, start, pageLength, this._providerInvariantName);
			
			// Build custom WHERE clause with parameters
			if (parameters != null)
			{
				foreach(SqlFilterParameter param in parameters)
				{
					database.AddInParameter(commandWrapper, param.Name, param.DbType, param.Value);
				}
			}
			
			IDataReader reader = null;
			TList<CommunityStrings> rows = new TList<CommunityStrings>();
			
			try
			{
				// Read all rows
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);					
				}
				
				// Paging was passed to the command builder above, so every returned row is kept
				// here.
				Fill(reader, rows, 0, int.MaxValue);
				// Default count is the rows read, replaced by the second result set's total when
				// one exists.
				count = rows.Count;
				if (reader.NextResult() && reader.Read()) { count = reader.GetInt32(0); }
			}
			finally
			{
				if (reader != null) reader.Close();
			}
			
			return rows;
		}
	
		#endregion Overloaded Find methods

		#endregion Find Methods

		#region Get By Index Methods

		#region GetAll Methods
		/// <summary>
		/// Gets All rows from the CommunityStrings table.
		/// </summary>
		/// <remarks>
		/// 	Use the <c>GetAll</c> method to get all the records in the CommunityStrings table.
		/// </remarks>
		/// <returns>Returns a typed collection of CommunityStringsVal objects.</returns> 
		/// <param name="transactionManager">The TransactionManager object that represents the current transaction.</param>
		/// <param name="start">The start index of the row to return.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the database.The value is -1 if count isn't available.</param>
		public override TList<CommunityStrings> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			
			// Create instance of the native database object
			// This is a generic way of creating a Database objects. One limitation is that 
			// you cannot use database specific parameters (like Native Types). For instance, you can't use 
			// SqlDbType.Text as a parameter with this approach, however, you would normally have to use 
			// new SqlParameter("@parameterName", SqlDbType.Text) that would work, If you do want to use 
			// native types, then use the strongly typed Provider.
			// If you are using Oracle, use a similar method to create an instance of the OracleDatabase class.
			GenericDatabase database = new GenericDatabase(this._connectionString, this._providerFactory);
			
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.CommunityStrings_Get_List", _useStoredProcedure, this._providerInvariantName);
			
			IDataReader reader = null;
			TList<CommunityStrings> rows = new TList<CommunityStrings>();
					
			try
			{
				// Read all rows
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);	
				}
				
				Fill(reader, rows, start, pageLength);
				// -1 means the procedure returned no count result set.
				count = -1;
				if (reader.NextResult() && reader.Read()) { count = reader.GetInt32(0); }			
			}
			finally
			{
				if (reader != null) reader.Close();
			}

			return rows;
		}
		#endregion
		
		#region GetPaged Methods
		/// <summary>
		/// Gets page of rows from the CommunityStrings table.
		/// </summary>
		///<remarks>
		/// A page of rows equals a 'PageLength' number of rows starting at record number 'Start'. Specify a WHERE clause 
		/// to limit the returned rows.
		/// The OrderBy parameter takes a string that indicates both column names and direction. Example: "LastName ASC, FirstName DESC".
		/// 	Use the <c>GetPaged</c> method to get a paged result from the CommunityStrings table.<br/>
		///	
		///	This methods uses the StoredProcedure approach for the paged result.
		/// The associated StoredProcedure is: CommunityStrings_GetPaged
		/// </remarks>
		/// <returns>A <see cref="TList{CommunityStrings}"/> instance.</returns> 
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">A stored procedure variable holding the where clause.<br/><br/>If you want to include the WHERE keyword in the string, set IncludeWhere property to true, otherwise set it to false.<br/><br/>E.g. to get the 3rd page of a list of past orders by a specific customer it would be<br/>Where CustomerID = 'ANTON' Order By OrderID<br/>This value came from user input.<br/></param>
		/// <param name="orderBy">Name of the column in the CommunityStrings table to sort page by.</param>
		/// <param name="start">Indicates the start index used when retrieving rows. (This parameter is used for skipping the first XX records. It has no relation to each page retrieved)</param>
		/// <param name="pageLength">Number of rows to retrieve in this page.</param>
		/// <param name="count">Indicates the total number of rows for the specified filter and order by condition.</param>
		public override TList<CommunityStrings> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			// Create instance of the native database object
			// This is a generic way of creating a Database objects. One limitation is that 
			// you cannot use database specific parameters (like Native Types). For instance, you can't use 
			// SqlDbType.Text as a parameter with this approach, however, you would normally have to use 
			// new SqlParameter("@parameterName", SqlDbType.Text) that would work, If you do want to use 
			// native types, then use the strongly typed Provider.
			// If you are using Oracle, use a similar method to create an instance of the OracleDatabase class.
			GenericDatabase database = new GenericDatabase(this._connectionString, this._providerFactory);
			
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.CommunityStrings_GetPaged", _useStoredProcedure, this._providerInvariantName, whereClause, orderBy);
			
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			// start is sent as @PageIndex, so the procedure decides whether it is a page number or
			// a row offset.
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);

			IDataReader reader = null;
			// Records whether this method owns the transaction, so it commits only one it opened
			// itself.
			bool localTransactionManager = false;
			
			// Create Instance of DbTransactionWrapper to handle db transaction
			if (transactionManager == null)
			{
				// With no caller transaction, the page read and the count query run in one local
				// transaction so both see the same data.
				transactionManager = new TransactionManager(this._connectionString, this._providerInvariantName);
				transactionManager.BeginTransaction();
				localTransactionManager = true;
			}
			
			TList<CommunityStrings> rows = new TList<CommunityStrings>();
			try
			{
				// Read all rows
				reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				// The procedure already returns only the requested page, so all of its rows are
				// kept.
				Fill(reader, rows, 0, int.MaxValue);
			}
			catch(Exception)
			{
				if (reader != null) reader.Close();
				if (localTransactionManager && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}
			finally
			{
				if (reader != null) reader.Close();
			}
			
			try
			{
				// Count uses the same where clause but is a separate query, so it covers all matching
				// rows rather than this page.
				DbCommand cmd = DbCommandProvider.GetCommandWrapper(database, "dbo.CommunityStrings_GetPagedCount", _useStoredProcedure, this._providerInvariantName, whereClause, orderBy);
				
				database.AddInParameter(cmd, "@WhereClause", DbType.String, whereClause);
				database.AddInParameter(cmd, "@OrderBy", DbType.String, orderBy);
				
				object countResult = Utility.ExecuteScalar(transactionManager, cmd);
				count = Convert.ToInt32(countResult);
			}
			catch(Exception)
			{
				if (localTransactionManager && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}
			
			// A caller's transaction is left open for the caller to commit or roll back.
			if(localTransactionManager)
			{
				transactionManager.Commit();
			}

			return rows;
		}
		#endregion
		
		#region GetByPrimKey
		
		/// <summary>
		/// Gets rows from the datasource based on the PRIMARY KEY key field of 'PrimKey' index.
		/// </summary>
		/// <param name="transactionManager">A TransactionManager object.</param>
		/// <param name="primKey">. Primary Key.</param>
		/// <param name="start">The start index of the row to return.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows returned.</param>
		/// <returns>Returns an instance of the <see cref="CommunityStrings"/> class.</returns>
		public override CommunityStrings GetByPrimKey(TransactionManager transactionManager, System.Int32 primKey, int start, int pageLength, out int count)
		{
			// Create instance of the native database object
			// This is a generic way of creating a Database objects. One limitation is that 
			// you cannot use database specific parameters (like Native Types). For instance, you can't use 
			// SqlDbType.Text as a parameter with this approach, however, you would normally have to use 
			// new SqlParameter("@parameterName", SqlDbType.Text) that would work, If you do want to use 
			// native types, then use the strongly typed Provider.
			// If you are using Oracle, use a similar method to create an instance of the OracleDatabase class.
			GenericDatabase database = new GenericDatabase(this._connectionString, this._providerFactory);

			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.CommunityStrings_GetByPrimKey", _useStoredProcedure, this._providerInvariantName);

			database.AddInParameter(commandWrapper, "@PrimKey", DbType.Int32, primKey);
			
			IDataReader reader = null;
			TList<CommunityStrings> rows = new TList<CommunityStrings>();
			
			try
			{
				// Read all rows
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
				if (reader.NextResult() && reader.Read()) { count = reader.GetInt32(0); }			
			}
			finally
			{
				if (reader != null) reader.Close();
			}
			
			// A key lookup must yield at most one row; zero gives null and more than one throws.
			if (rows.Count == 1)
				return rows[0];
			else if( rows.Count == 0 )
				return null;
			else
				throw new DataException("Cannot find the unique instance of the class.");
				
		}
		
		#endregion
		
		#endregion	

		#region BulkInsert
		/// <summary>
		///	Bulk inserts a batch of <see cref="CommunityStrings"/> objects.
		/// </summary>
		/// <param name="entities">A collection of <see cref="CommunityStrings"/> objects.</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<CommunityStrings> entities)
		{
			SqlBulkCopy bulkCopy = null;
			// Inside an open transaction the copy reuses its connection and transaction so it
			// commits or rolls back with the caller's work.
			if( (transactionManager != null) && transactionManager.IsOpen )
			{
				SqlConnection connection = transactionManager.TransactionObject.Connection as System.Data.SqlClient.SqlConnection;
				SqlTransaction trans = transactionManager.TransactionObject as System.Data.SqlClient.SqlTransaction;
				// CheckConstraints makes the server enforce table constraints during the copy.
				bulkCopy = new SqlBulkCopy(connection, SqlBulkCopyOptions.CheckConstraints, trans);
			}
			else
			{
				bulkCopy = new SqlBulkCopy(this._connectionString, SqlBulkCopyOptions.CheckConstraints);
			}
			System.Data.DataTable dataTable = new System.Data.DataTable();
			// Timeout in seconds, six minutes for the whole batch.
			bulkCopy.BulkCopyTimeout = 360;
			bulkCopy.DestinationTableName = "CommunityStrings";				
			//PrimKey - int
			dataTable.Columns.Add("PrimKey", typeof(int));
			dataTable.Columns["PrimKey"].AllowDBNull = false;
			//CommStringType - int
			dataTable.Columns.Add("CommStringType", typeof(int));
			dataTable.Columns["CommStringType"].AllowDBNull = false;
			//CommString - nvarchar(1000)
			dataTable.Columns.Add("CommString", typeof(string));
			dataTable.Columns["CommString"].AllowDBNull = false;
			
			bulkCopy.ColumnMappings.Add("PrimKey", "PrimKey" );
			bulkCopy.ColumnMappings.Add("CommStringType", "CommStringType" );
			bulkCopy.ColumnMappings.Add("CommString", "CommString" );
			
			
			foreach(CommunityStrings entity in entities)
			{
				// Only entities in the Added state are copied; others in the list are skipped.
				if (entity.EntityState == EntityState.Added)
				{
					System.Data.DataRow row = dataTable.NewRow();
					// PrimKey is copied from the entity; without KeepIdentity SqlBulkCopy lets the
					// server assign identity values, so the entity keys may not match the stored
					// rows.
					row["PrimKey"] = entity.PrimKey;
					row["CommStringType"] = entity.CommStringType;
					row["CommString"] = entity.CommString;
					dataTable.Rows.Add(row);
				}
			}
			
			// AcceptChanges runs only after the write; if WriteToServer throws, entities stay
			// Added and can be resent.
			try
			{
				bulkCopy.WriteToServer(dataTable);
			}
			finally
			{
				bulkCopy.Close();
			}
			// Clean up
			foreach(CommunityStrings entity in entities)
			{
				// Same Added filter as above, so exactly the copied entities are marked unchanged.
				if (entity.EntityState == EntityState.Added)
				{
					entity.AcceptChanges();
				}
			}
		}
		#endregion

		#region Insert Methods
		/// <summary>
		/// Inserts a <see cref="CommunityStrings"/> object into the datasource and reads back its generated key.
		/// </summary>
		/// <param name="transactionManager">A TransactionManager object.</param>
		/// <param name="entity">The <see cref="CommunityStrings"/> object to insert.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Insert(TransactionManager transactionManager, CommunityStrings entity)
		{
			GenericDatabase database = new GenericDatabase(this._connectionString, this._providerFactory);

			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.CommunityStrings_Insert", _useStoredProcedure, this._providerInvariantName);

			// PrimKey is not sent; the server generates it and it is read back below.
			database.AddInParameter(commandWrapper, "@CommStringType", DbType.Int32, entity.CommStringType);
			database.AddInParameter(commandWrapper, "@CommString", DbType.String, entity.CommString);

			int results = 0;
			bool localTransactionManager = false;

			// Without a caller transaction, the insert and the key read-back share a local
			// transaction and connection.
			if (transactionManager == null)
			{
				localTransactionManager = true;
				transactionManager = new TransactionManager(this._connectionString, this._providerInvariantName);
				transactionManager.BeginTransaction();
			}

			DbDataReader reader = null;
			try
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);

				// Read back the key of the inserted row
				DbCommand lastInsertCommand = DbCommandProvider.GetCommandWrapper(database, "dbo.CommunityStringsLast_Insert", _useStoredProcedure, this._providerInvariantName);
				reader = (DbDataReader)Utility.ExecuteReader(transactionManager, lastInsertCommand);
				// With no row from the read-back, PrimKey keeps its previous value.
				if (reader.HasRows)
				{
					reader.Read();
					// Cast assumes the column is a non-null int; a null or other type throws
					// InvalidCastException.
					entity.PrimKey = (int)reader["PrimKey"];
				}
				reader.Close();

				// Only a transaction created here is committed; the caller's stays open.
				if (localTransactionManager)
				{
					transactionManager.Commit();
				}
			}
			catch(Exception)
			{
				if (reader != null) reader.Close();
				if (localTransactionManager && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}

			// Marks the entity unchanged after the write, whatever the row count.
			entity.AcceptChanges();

			// Any nonzero row count reports success.
			return Convert.ToBoolean(results);
		}
		#endregion

		#region Update Methods
		/// <summary>
		/// Updates an existing row in the datasource.
		/// </summary>
		/// <param name="transactionManager">A TransactionManager object.</param>
		/// <param name="entity">The <see cref="CommunityStrings"/> object to update.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Update(TransactionManager transactionManager, CommunityStrings entity)
		{
			GenericDatabase database = new GenericDatabase(this._connectionString, this._providerFactory);

			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.CommunityStrings_Update", _useStoredProcedure, this._providerInvariantName);

			database.AddInParameter(commandWrapper, "@PrimKey", DbType.Int32, entity.PrimKey);
			database.AddInParameter(commandWrapper, "@CommStringType", DbType.Int32, entity.CommStringType);
			database.AddInParameter(commandWrapper, "@CommString", DbType.String, entity.CommString);

			int results = 0;
			bool localTransactionManager = false;

			// With no caller transaction, the update and the following read share one local
			// transaction.
			if (transactionManager == null)
			{
				localTransactionManager = true;
				transactionManager = new TransactionManager(this._connectionString, this._providerInvariantName);
				transactionManager.BeginTransaction();
			}

			DbDataReader reader = null;
			try
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);

				// The entity is removed from tracking so later lookups do not return the cached copy.
				if (DataRepository.Provider.EnableEntityTracking)
				{
					EntityManager.StopTracking(entity.EntityTrackingKey);
				}

				// This reads the updated row inside the same transaction but copies no values onto the
				// entity.
				DbCommand selectCommand = DbCommandProvider.GetCommandWrapper(database, "CommunityStrings_GetByPrimKey", _useStoredProcedure, this._providerInvariantName);
				database.AddInParameter(selectCommand, "@PrimKey", DbType.Int32, entity.PrimKey);
				reader = (DbDataReader)Utility.ExecuteReader(transactionManager, selectCommand);
				if (reader.HasRows)
				{
					reader.Read();
				}
				reader.Close();

				if (localTransactionManager)
				{
					transactionManager.Commit();
				}
			}
			catch(Exception)
			{
				if (reader != null) reader.Close();
				if (localTransactionManager && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}

			entity.AcceptChanges();

			return Convert.ToBoolean(results);
		}
		#endregion
	}
}
