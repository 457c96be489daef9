/*
 * Implements the AddDeviceAsync data provider against any ADO.NET provider chosen by invariant
 * name. Every operation builds a GenericDatabase from the stored connection string and provider
 * factory, gets a command for a named AddDeviceAsync routine through DbCommandProvider, binds
 * parameters, and runs it through Utility, either on the caller's TransactionManager or straight
 * on the database. Read methods load rows into a TList through Fill and take a total count from a
 * second result set or a separate count command. Insert, Update and GetPaged begin and commit
 * their own transaction when none is passed, and roll it back on failure. BulkInsert uses
 * SqlBulkCopy instead of the factory, so it works only with SQL Server connections.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Entities;

using System.Data.SqlTypes;

#region .NET Framework Data Client

using System.Data.Common;

#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.GenericClient
{
	///<summary>
	/// This class is the database access logic class for .NET Framework Data Client  for the <see cref="AddDeviceAsync"/> object.
	///</summary>
	public class GenericAddDeviceAsyncProviderBase : AddDeviceAsyncProviderBase
	{
		#region Declarations
        /// <summary>
        /// Connection string used for every GenericDatabase, TransactionManager and SqlBulkCopy
        /// this class creates, so a change takes effect on the next call.
        /// </summary>
        private string _connectionString;
        /// <summary>
        /// Passed to DbCommandProvider with each named command to choose how it runs; the
        /// filter-collection Find overload never passes it.
        /// </summary>
        private bool _useStoredProcedure;
	    /// <summary>
	    /// Kept together with _providerFactory: the constructor and the ProviderInvariantName
	    /// setter both resolve the factory from this name, and the parameterless constructor leaves
	    /// both unset until the property is assigned.
	    /// </summary>
	    private string _providerInvariantName;
	    /// <summary>
	    /// Factory handed to every GenericDatabase built here, so it must be resolved before any
	    /// data method runs.
	    /// </summary>
	    private DbProviderFactory _providerFactory;
		#endregion
		
		#region Constructors
		///<summary>
		/// Creates a new <see cref="GenericAddDeviceAsyncProviderBase"/> instance.
		///</summary>
		public GenericAddDeviceAsyncProviderBase(){}
	    
		///<summary>
		/// Creates a new <see cref="GenericAddDeviceAsyncProviderBase"/> instance.
		///</summary>
		public GenericAddDeviceAsyncProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
            _connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
			// The factory is resolved once, here, instead of on every call; an unregistered
			// invariant name makes construction fail rather than the first query.
			_providerFactory = DbProviderFactories.GetFactory(_providerInvariantName);
		}
		#endregion

		#region Properties
		
		/// <summary> 
		/// Get/Set Property
		/// Database connection string
		/// </summary>
        public string ConnectionString
        {
            get { return _connectionString; }
            set { _connectionString = value; }
        }
        
		/// <summary> 
		/// Get/Set Property
		/// Determines whether the commands are run as stored procedures.
		/// </summary>
        public bool UseStoredProcedure
        {
            get { return _useStoredProcedure; }
            set { _useStoredProcedure = value; }
        }
        
        /// <summary> 
        /// Get/Set Property
        /// Namespace qualifier of .NET Framework Data Client factory implementation (e.g "System.Data.SqlClient")
        /// </summary>
        public string ProviderInvariantName
        {
            get { return _providerInvariantName; }
            // Setting the name re-resolves the factory at once, so the two fields never disagree;
            // ConnectionString needs no such step because it is read fresh on each call.
            set { _providerInvariantName = value; _providerFactory = DbProviderFactories.GetFactory(value); }
        }		

		#endregion
		
		#region Delete Methods

		///<summary>
		/// Deletes a row from the <see cref="TList&lt;AddDeviceAsync&gt;"/>
		///</summary>
		/// <remarks>This version of delete allows a <see cref="TransactionManager"/> object to be passed in for connecton pooling, ensuring that the code can participate in the current ambient transaction.</remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param> 
		/// <param name="primKey">. Primary Key.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Delete(TransactionManager transactionManager, int primKey)
		{
			int result = 0;
			// A new Database wrapper is built per call, so the provider holds no connection or
			// command state between calls.
			Database database = new GenericDatabase(this._connectionString, _providerFactory);

			// The command is looked up by name, and _useStoredProcedure decides whether it runs as
			// a stored procedure.
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.AddDeviceAsync_Delete",this._useStoredProcedure, this._providerInvariantName);
            
			// The key is the only argument; the whole row is removed by primary key.
			database.AddInParameter(commandWrapper, "@PrimKey", DbType.Int32, primKey);

			// With a transaction manager the delete runs inside the caller's transaction and is
			// committed or rolled back by the caller; without one it runs on its own through the
			// Database object.
			if (transactionManager != null)
				result = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			else
				result = Utility.ExecuteNonQuery(database, commandWrapper);
			
			// Enable Entity Tracking
			// Note: If the Delete method actually causes the database to delete more 
			// than the 'record', then the tracking identifier should be removed from 
			// the EntityManager.Validate(entity) method of the following domain object: 
			// AddDeviceAsync.cs
			if (DataRepository.Provider.EnableEntityTracking)
			{
				// Tracking is stopped whenever tracking is enabled, even when no row was deleted,
				// so a later load creates a fresh entity for this key.
				EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(AddDeviceAsync), primKey));
			}			
									
			// result is the affected-row count. For example, 1 gives true and 0 gives false; any
			// other nonzero value also becomes true through Convert.ToBoolean.
			if (result == 0)
				return false;
				
			return System.Convert.ToBoolean(result);
		}
			
		#endregion
		
		#region Find, FindPaged Methods

		/// <summary>
		/// Return an <see cref="TList&lt;AddDeviceAsync&gt;"/> class filtered by the parameters provided.
		///	This function takes a whereClause formated as dynamic sql ex: ("parameter1=&lt;a value&gt; and/or parameter1=&lt;a value&gt; and/or ....") 
		///	and returns the rows if found, giving you a range starting with start and pageLength length.
		/// <para>This returns back all the columns in the datasource that match the supplied filter.</para> 
		/// </summary>
		/// <remarks>
		/// This method is an implementation for a specialized search if SearchUsingOR is true and more than one parameter used then uses OR else uses AND if SearchUsingOR is false
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param> 
		/// <param name="whereClause"></param>
		/// <param name="start">The row number to start from.</param>
		/// <param name="pageLength">The number of records to return.</param>
		/// <param name="count">Out. The number of total records for this query.</param>
		/// <returns>Returns an <see cref="TList&lt;AddDeviceAsync&gt;"/> class.</returns>
		public override TList<AddDeviceAsync> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			// Stays -1 unless the command returns a second result set with a total.
			count = -1;
			// Any semicolon anywhere in the clause, even inside a quoted value such as subnetmask
			// = 'a;b', returns an empty list without querying.
			if(whereClause.IndexOf(";") > -1)
			{ 
				// Prevent SQL Injection attack
				return new TList<AddDeviceAsync>();
			}
			
			Database database = new GenericDatabase(this._connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.AddDeviceAsync_Find",this._useStoredProcedure, this._providerInvariantName);
			
			bool searchUsingOR = false;
			// Only the upper-case separator with spaces counts, and it sets one flag for all
			// terms, so a clause that mixes AND and OR is searched entirely with OR.
			if(whereClause.IndexOf(" OR ") > 0)
			{
				searchUsingOR = true;
			}
			// Every filter argument is declared up front with DBNull, so the command always
			// receives the full set; the loop below overwrites only those the clause names.
			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, searchUsingOR);
			database.AddInParameter(commandWrapper, "@PrimKey", DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@AsyncType", DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@IpAddressDecimal", DbType.AnsiString, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@SubnetMask", DbType.AnsiString, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@DeviceIdentifier1", DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@DeviceIdentifier2", DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@DiscoveryParam1", DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@DiscoveryParam2", DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@IPv6Prefix", DbType.Int32, System.DBNull.Value);
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			string[] arrayParameters = whereClause.ToLower().Split(new Char[] {'|'});
	
			// Separators used to peel the "=" and the surrounding quotes off each term's value.
			char[] equalSign = new char[]{'='};
			char[] singleQuote = new Char[]{'\''};
				
			// Each term must start with a known column name followed by a space or "=". Trace for
			// "primkey = 5": removing the name leaves " = 5", Trim gives "= 5", TrimStart('=')
			// gives " 5", and the final Trim and quote trim give "5", which is set as the value.
			foreach(string parameter in arrayParameters)
			{
				if(parameter.Trim().StartsWith("primkey ") || parameter.Trim().StartsWith("primkey="))
				{
					database.SetParameterValue(commandWrapper, "@PrimKey", parameter.Replace("primkey", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				}
				else if(parameter.Trim().StartsWith("asynctype ") || parameter.Trim().StartsWith("asynctype="))
				{
					database.SetParameterValue(commandWrapper, "@AsyncType", parameter.Replace("asynctype", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				}
				else if(parameter.Trim().StartsWith("ipaddressdecimal ") || parameter.Trim().StartsWith("ipaddressdecimal="))
				{
					database.SetParameterValue(commandWrapper, "@ipAddressDecimal", parameter.Replace("ipaddressdecimal", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				}
				else if(parameter.Trim().StartsWith("subnetmask ") || parameter.Trim().StartsWith("subnetmask="))
				{
					database.SetParameterValue(commandWrapper, "@SubnetMask", parameter.Replace("subnetmask", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				}
				else if(parameter.Trim().StartsWith("deviceidentifier1 ") || parameter.Trim().StartsWith("deviceidentifier1="))
				{
					database.SetParameterValue(commandWrapper, "@DeviceIdentifier1", parameter.Replace("deviceidentifier1", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				}
				else if(parameter.Trim().StartsWith("deviceidentifier2 ") || parameter.Trim().StartsWith("deviceidentifier2="))
				{
					database.SetParameterValue(commandWrapper, "@DeviceIdentifier2", parameter.Replace("deviceidentifier2", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				}
				else if(parameter.Trim().StartsWith("discoveryparam1 ") || parameter.Trim().StartsWith("discoveryparam1="))
				{
					database.SetParameterValue(commandWrapper, "@DiscoveryParam1", parameter.Replace("discoveryparam1", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				}
				else if(parameter.Trim().StartsWith("discoveryparam2 ") || parameter.Trim().StartsWith("discoveryparam2="))
				{
					database.SetParameterValue(commandWrapper, "@DiscoveryParam2", parameter.Replace("discoveryparam2", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				}
				else if(parameter.Trim().StartsWith("ipv6prefix ") || parameter.Trim().StartsWith("ipv6prefix="))
				{
					database.SetParameterValue(commandWrapper, "@IPv6Prefix", parameter.Replace("ipv6prefix", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				}
				else
				{
					// Any other term aborts the search before the query runs. An empty clause does
					// the same, because it splits into one empty term, and a null clause already
					// fails at the semicolon check.
					throw new System.ArgumentException("Unable to use this part of the where clause in this version of Find: "+parameter);
				}
			}
			
			IDataReader reader = null;
			// Created before the try so an empty list is returned when the query yields no rows.
			TList<AddDeviceAsync> rows = new TList<AddDeviceAsync>();
			try
			{
				if (transactionManager != null)
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				else
					reader = Utility.ExecuteReader(database, commandWrapper);
					
				// Fill receives the caller's start and pageLength, so paging is applied here while
				// reading rather than by the command.
				Fill(reader, rows, start, pageLength);
				
				// If the reader has a second result set, it holds the total count.
				if (reader.NextResult() && reader.Read())
					count = reader.GetInt32(0);
			}
			finally
			{
				// The reader is closed in finally even if Fill throws, so the connection behind it
				// is not left with an open reader.
				if (reader != null) reader.Close();
			}
			return rows;
		}

		/// <summary>
		/// Gets rows from the datasource based on the <see cref="SqlFilterParameterCollection"/>, pass in sort criteria, and get "paged" results.
		/// </summary>
		/// <remarks>This version of find allows a <see cref="TransactionManager"/> object to be passed in for connecton pooling, ensuring that the code can participate in the current ambient transaction.</remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="parameters">Query parameters. Query filters are AND-ed together when querying the database.</param>
		/// <param name="orderBy">Order By parameters.</param>
		/// <param name="start">The row number to start from.</param>
		/// <param name="pageLength">The number of records to return.</param>		
		/// <param name="count">The total rows affected by this Find query.</param>
		/// <returns>A collection of <see cref="TList&lt;AddDeviceAsync&gt;"/> class.</returns>
		public override TList<AddDeviceAsync> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			
			// Use Configured Command
			Database database = new GenericDatabase(this._connectionString, _providerFactory);
			// This overload hands the filter collection, sort, paging values and the
			// AddDeviceAsyncColumn type to DbCommandProvider, which builds the command;
			// _useStoredProcedure plays no part here.
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.AddDeviceAsync_Find_Dynamic", typeof(AddDeviceAsyncColumn), parameters, orderBy, start, pageLength, this._providerInvariantName);
			
			// A null collection adds no filter parameters, so the built command runs unfiltered.
			if (parameters != null)
			{
				foreach (SqlFilterParameter filter in parameters)
				{
				    // Each filter's own Name, DbType and Value become a parameter, so the names
				    // must match those the built command refers to.
				    database.AddInParameter(commandWrapper, filter.Name, filter.DbType, filter.Value);
				}
			}
			
			TList<AddDeviceAsync> rows = new TList<AddDeviceAsync>();
			IDataReader reader = null;
			try
			{
				if (transactionManager != null)
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				else
					reader = Utility.ExecuteReader(database, commandWrapper);
					
				// Every row returned is kept (start 0, no length limit) because paging was already
				// given to the command builder.
				Fill(reader, rows, 0, int.MaxValue);
				// Count defaults to the rows actually read and is replaced by the total from a
				// second result set if present. For example, 20 rows read with a second set
				// holding 135 gives count 135.
				count = rows.Count;
				if (reader.NextResult() && reader.Read())
					count = reader.GetInt32(0);
			}
			finally
			{
				if (reader != null) reader.Close();
			}
			return rows;
		}
		
		#endregion

		#region Get By Foreign Key Functions
		#endregion

		#region Custom Methods

		///<summary>
		/// Returns the row from the <i>AddDeviceAsync</i> table that matches the criteria 'PrimKey = @PrimKey'.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <remarks>This version of find allows a <see cref="TransactionManager"/> object to be passed in for connecton pooling, ensuring that the code can participate in the current ambient transaction.</remarks>
		/// <param name="primKey">. Primary Key</param>
		/// <param name="start">The row number to start from.</param>
		/// <param name="pageLength">The number of records to return.</param>		
		/// <param name="count">Out. The total rows affected by this Find query.</param>
		/// <returns>The matching <see cref="AddDeviceAsync"/> object, or null if none is found.</returns>
		public override AddDeviceAsync GetByPrimKey(TransactionManager transactionManager, System.Int32 primKey, int start, int pageLength, out int count)
		{
			Database database = new GenericDatabase(this._connectionString, _providerFactory);
			// Runs the same paging and count protocol as GetAll, with the key as its only
			// argument.
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.AddDeviceAsync_GetByPrimKey", this._useStoredProcedure, this._providerInvariantName);			
			
			database.AddInParameter(commandWrapper, "@PrimKey", DbType.Int32, primKey);
			IDataReader reader = null;
			TList<AddDeviceAsync> rows = new TList<AddDeviceAsync>();
			try
			{
				if (transactionManager != null)
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				else
					reader = Utility.ExecuteReader(database, commandWrapper);
					
				Fill(reader, rows, start, pageLength);
				// Set after Fill, so count is -1 unless a second result set supplies a total.
				count = -1;
				
				// If the reader has a second result set, it holds the total count.
				if (reader.NextResult() && reader.Read())
					count = reader.GetInt32(0);
			}
			finally
			{
				if (reader != null) reader.Close();
			}
			// One row is returned as the entity, none yields null, and more than one means the key
			// was not unique and raises DataException.
			if (rows.Count == 1)
				return rows[0];
			else if (rows.Count == 0)
				return null;
			else
				throw new DataException("Cannot find the unique instance of the class.");
		}

		/// <summary>
		/// Gets All rows from the datasource.
		/// </summary>
		/// <remarks>This version of find allows a <see cref="TransactionManager"/> object to be passed in for connecton pooling, ensuring that the code can participate in the current ambient transaction.</remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param> 
		/// <param name="start">The row number to start from.</param>
		/// <param name="pageLength">The number of records to return.</param>	
		/// <param name="count">Out. The total rows affected by this method.</param>
		/// <returns>Returns a typed collection of <see cref="AddDeviceAsync"/> objects.</returns>
		public override TList<AddDeviceAsync> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			
			// Use GenericDatabase Type to leverage default database
			// But Use Configured Command
			Database database = new GenericDatabase(this._connectionString, _providerFactory);
			// Takes no arguments; filtering is left to the named command, and paging to Fill
			// below.
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.AddDeviceAsync_Get_List", this._useStoredProcedure, this._providerInvariantName);
			// Execute the stored procedure
			
			IDataReader reader = null;
			TList<AddDeviceAsync> rows = new TList<AddDeviceAsync>();
			try
			{
				if (transactionManager != null)
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				else
					reader = Utility.ExecuteReader(database, commandWrapper);
					
				// start and pageLength are applied while reading, so the command itself returns
				// the full list.
				Fill(reader, rows, start, pageLength);
				// -1 tells the caller no total was provided unless a second result set follows.
				count = -1;
				
				// If the reader has a second result set, it holds the total count.
				if (reader.NextResult() && reader.Read())
					count = reader.GetInt32(0);
			}
			finally
			{
				if (reader != null) reader.Close();
			}
			return rows;
		}
		
		/// <summary>
		///	This method wrap the '_AddDeviceAsync_GetPaged' stored procedure. 
		///	Paging Information is provided by output variable 'count'. 
		/// </summary> 
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="whereClause"> Where Clause. </param>
		/// <param name="orderBy"> Order By Clause. </param>
		/// <param name="start"> start ID.</param>
		/// <param name="pageLength">The number of records to return.</param>
		/// <param name="count">The total rows affected by this GetPaged.</param>		
		/// <returns>Returns a typed collection of AddDeviceAsync objects.</returns>
        public override TList<AddDeviceAsync> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			Database database = new GenericDatabase(this._connectionString, _providerFactory);
			// whereClause and orderBy go both to the command builder and, below, as parameters, so
			// the command can use them either way.
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.AddDeviceAsync_GetPaged",this._useStoredProcedure, this._providerInvariantName, whereClause, orderBy);
			
			//Add parameters
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			// start is bound as @PageIndex and pageLength as @PageSize, so the command does the
			// paging and Fill later keeps every row it returns.
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
            database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);
			
			IDataReader reader = null;
			bool localTransaction = false;

			// A local transaction lets the page query and the count query run on one connection
			// and transaction, so the count matches the page's data.
			if (transactionManager == null)
			{
				transactionManager = new TransactionManager(this._connectionString, this._providerInvariantName);
				transactionManager.BeginTransaction();
				localTransaction = true;
			}

			TList<AddDeviceAsync> rows = new TList<AddDeviceAsync>();	
		    
		    try
			{																
				// Always run through a transaction manager here, whether the caller's or the local
				// one.
				reader = Utility.ExecuteReader(transactionManager, commandWrapper);
																				
				// All returned rows are kept, since the command already limited them to one page.
				Fill(reader, rows, 0, int.MaxValue);
			}
			catch(Exception)
			{				
				// The reader is closed before rolling back so the connection is free to run the
				// rollback; finally closes it again on every path.
				if (reader != null) reader.Close();
				if (localTransaction && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}
			finally
			{
				if (reader != null) reader.Close();
			}
			#region Get Count
			// The count comes from a second command in the same transaction and gets only the
			// filter and sort, not the paging values.
			DbCommand countCommandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.AddDeviceAsync_GetPagedCount",this._useStoredProcedure, this._providerInvariantName, whereClause, orderBy);
			
			//Add parameters
			database.AddInParameter(countCommandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(countCommandWrapper, "@OrderBy", DbType.String, orderBy);
			
			try
			{
			object value = Utility.ExecuteScalar(transactionManager, countCommandWrapper);
			// The scalar total is converted to int and becomes count; rows holds only the current
			// page.
			count = Convert.ToInt32(value);
			#endregion
			
			// Only a transaction begun here is committed; a caller's transaction is left open for
			// the caller to finish.
			if(localTransaction)
			{
				transactionManager.Commit();
			}
			}
			catch (Exception)
			{
				// A failure in the count query rolls back only a local transaction and then
				// rethrows, so count is never set on failure.
				if (localTransaction && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}
            
			return rows;
		}
		#endregion

        #region BulkInsert Methods

        /// <summary>
        /// Bulk inserts a list of <see cref="AddDeviceAsync"/> objects in the data source.
        /// </summary>
        /// <remarks>This version of find allows a <see cref="TransactionManager"/> object to be passed in for connecton pooling, ensuring that the code can participate in the current ambient transaction.</remarks>
        /// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param> 
        /// <param name="entities">List of <see cref="AddDeviceAsync"/> entities.</param>
        public override void BulkInsert(TransactionManager transactionManager, TList<AddDeviceAsync> entities)
        {
            //Create the destination table
            SqlBulkCopy sqlBulkCopy;
            // The caller's transaction is reused only if it is open, and its connection and
            // transaction must be SqlClient objects for the copy to join it.
            if (transactionManager != null && transactionManager.IsOpen)
            {
                //Get SqlConnection and SqlTransaction objects from the TransactionManager
                SqlConnection sqlConnection = transactionManager.TransactionObject.Connection as SqlConnection;
                SqlTransaction sqlTransaction = transactionManager.TransactionObject as SqlTransaction;
                // CheckConstraints makes the server enforce table constraints during the copy.
                sqlBulkCopy = new SqlBulkCopy(sqlConnection, SqlBulkCopyOptions.CheckConstraints, sqlTransaction);
            }
            else
            {
                // Without an open transaction the copy opens its own connection from the
                // connection string, and nothing here wraps it in a transaction.
                sqlBulkCopy = new SqlBulkCopy(this._connectionString, SqlBulkCopyOptions.CheckConstraints);
            }
            // Timeout in seconds for the whole copy.
            sqlBulkCopy.BulkCopyTimeout = 360;
            // Rows go straight into the AddDeviceAsync table, not through the insert command
            // Insert uses.
            sqlBulkCopy.DestinationTableName = "AddDeviceAsync";

            // Create the in-memory table
            DataTable tmp = new DataTable();
            // The in-memory table mirrors the destination columns in order; only PrimKey and
            // AsyncType are non-nullable.
            tmp.Columns.Add("PrimKey", typeof(System.Int32));
            tmp.Columns["PrimKey"].AllowDBNull = false;
            tmp.Columns.Add("AsyncType", typeof(System.Int32));
            tmp.Columns["AsyncType"].AllowDBNull = false;
            tmp.Columns.Add("ipAddressDecimal", typeof(System.String));
            tmp.Columns["ipAddressDecimal"].AllowDBNull = true;
            tmp.Columns.Add("SubnetMask", typeof(System.String));
            tmp.Columns["SubnetMask"].AllowDBNull = true;
            tmp.Columns.Add("DeviceIdentifier1", typeof(System.String));
            tmp.Columns["DeviceIdentifier1"].AllowDBNull = true;
            tmp.Columns.Add("DeviceIdentifier2", typeof(System.String));
            tmp.Columns["DeviceIdentifier2"].AllowDBNull = true;
            tmp.Columns.Add("DiscoveryParam1", typeof(System.String));
            tmp.Columns["DiscoveryParam1"].AllowDBNull = true;
            tmp.Columns.Add("DiscoveryParam2", typeof(System.String));
            tmp.Columns["DiscoveryParam2"].AllowDBNull = true;
            tmp.Columns.Add("IPv6Prefix", typeof(System.Int32));
            tmp.Columns["IPv6Prefix"].AllowDBNull = true;
        
            //Map the Entity Properties to the destination table fields with SqlBulkCopy ColumnMappings mechanism
            sqlBulkCopy.ColumnMappings.Add(tmp.Columns[0].ColumnName, "PrimKey");
            sqlBulkCopy.ColumnMappings.Add(tmp.Columns[1].ColumnName, "AsyncType");
            sqlBulkCopy.ColumnMappings.Add(tmp.Columns[2].ColumnName, "ipAddressDecimal");
            sqlBulkCopy.ColumnMappings.Add(tmp.Columns[3].ColumnName, "SubnetMask");
            sqlBulkCopy.ColumnMappings.Add(tmp.Columns[4].ColumnName, "DeviceIdentifier1");
            sqlBulkCopy.ColumnMappings.Add(tmp.Columns[5].ColumnName, "DeviceIdentifier2");
            sqlBulkCopy.ColumnMappings.Add(tmp.Columns[6].ColumnName, "DiscoveryParam1");
            sqlBulkCopy.ColumnMappings.Add(tmp.Columns[7].ColumnName, "DiscoveryParam2");
            sqlBulkCopy.ColumnMappings.Add(tmp.Columns[8].ColumnName, "IPv6Prefix");
            
            // loop through the TList and add each added entity into the in memory table
            foreach (Entities.AddDeviceAsync entity in entities)
            {
                // Only entities in the Added state are copied; others are skipped here and in the
                // AcceptChanges loop below.
                if (entity.EntityState != EntityState.Added) continue;
                DataRow row = tmp.NewRow();
                row["PrimKey"] = entity.PrimKey;
                row["AsyncType"] = entity.AsyncType;
                row["ipAddressDecimal"] = entity.IpAddressDecimal;
                row["SubnetMask"] = entity.SubnetMask;
                row["DeviceIdentifier1"] = entity.DeviceIdentifier1;
                row["DeviceIdentifier2"] = entity.DeviceIdentifier2;
                row["DiscoveryParam1"] = entity.DiscoveryParam1;
                row["DiscoveryParam2"] = entity.DiscoveryParam2;
                // The nullable IPv6Prefix is turned into DBNull when it has no value, since the
                // row needs DBNull rather than a null object.
                row["IPv6Prefix"] = entity.IPv6Prefix == null? System.DBNull.Value : (object)entity.IPv6Prefix;
                
                tmp.Rows.Add(row);
            }
         
            //Send it to the server
            try
            {
                // All collected rows are sent in one WriteToServer call; Close in finally releases
                // the copy object whether or not it succeeds.
                sqlBulkCopy.WriteToServer(tmp);
            }
            finally
            {
                sqlBulkCopy.Close();
            }
			    
			// AcceptChanges runs only after a successful write, so if WriteToServer throws, every
			// entity stays in the Added state.
			foreach (Entities.AddDeviceAsync entity in entities)
			{
				if (entity.EntityState != EntityState.Added) continue;
				entity.AcceptChanges();
			}
        }

	    #endregion
        
        #region Insert Methods

        ///<summary>
		/// Inserts a <see cref="AddDeviceAsync"/> object.
		///</summary>
		///<remarks>This version allows a <see cref="TransactionManager" /> object to be passed in for connection pooling, thereby ensuring that this object gets included in the current ambient transaction.</remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager" /> object.</param>
		/// <param name="entity">
		/// The <see cref="AddDeviceAsync" /> object to insert.
		/// The <c>PrimKey</c> property of the inserted <see cref="AddDeviceAsync" /> object will be updated in the datasource.
		/// Insert succeeds only if the new <c>PrimKey</c> value is unique when inserted.
		/// </param>
		/// <returns>Returns true if operation is successful.</returns>
		/// <exception cref="DbException">A database access error occurred.</exception>		
		public override bool Insert(TransactionManager transactionManager, AddDeviceAsync entity)
		{
			Database database = new GenericDatabase(this._connectionString, _providerFactory);
			// The insert command gets no PrimKey argument; the key is read back afterwards.
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.AddDeviceAsync_Insert",this._useStoredProcedure, this._providerInvariantName);
	
			database.AddInParameter(commandWrapper, "@AsyncType", DbType.Int32, entity.AsyncType);
			database.AddInParameter(commandWrapper, "@IpAddressDecimal", DbType.AnsiString, entity.IpAddressDecimal);
			database.AddInParameter(commandWrapper, "@SubnetMask", DbType.AnsiString, entity.SubnetMask);
			database.AddInParameter(commandWrapper, "@DeviceIdentifier1", DbType.String, entity.DeviceIdentifier1);
			database.AddInParameter(commandWrapper, "@DeviceIdentifier2", DbType.String, entity.DeviceIdentifier2);
			database.AddInParameter(commandWrapper, "@DiscoveryParam1", DbType.String, entity.DiscoveryParam1);
			database.AddInParameter(commandWrapper, "@DiscoveryParam2", DbType.String, entity.DiscoveryParam2);
			// A missing IPv6Prefix is bound as DBNull; the string properties are passed as they
			// are.
			database.AddInParameter(commandWrapper, "@IPv6Prefix", DbType.Int32, entity.IPv6Prefix == null ? System.DBNull.Value : (object)entity.IPv6Prefix);
		
			bool localTransaction = false;

			// A local transaction keeps the insert and the read of the new key on one connection,
			// so the key read belongs to this insert.
			if (transactionManager == null)
			{
				localTransaction = true;
				transactionManager = new TransactionManager(this._connectionString, this._providerInvariantName);
				transactionManager.BeginTransaction();
			}
			int results = 0;
			DbDataReader dataReader = null;
			try
			{

			results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);

			// retrieve identity value				
			DbCommand identityCommandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.AddDeviceAsyncLast_Insert",this._useStoredProcedure, this._providerInvariantName);
			
			// The key is read by a second command in the same transaction. If it returns a row,
			// its PrimKey column (which must be an Int32) is written back to the entity; with no
			// rows the entity's PrimKey stays unchanged.
			dataReader = (DbDataReader) Utility.ExecuteReader(transactionManager, identityCommandWrapper);
			if (dataReader.HasRows)
			{
				dataReader.Read();							
				entity.PrimKey = (int)dataReader["PrimKey"];
			}
			// The reader is closed before committing so the connection is free for the commit.
			dataReader.Close();
			
			if (localTransaction)
			{
				transactionManager.Commit();
			}
			}
			catch (Exception)
			{
				if (dataReader != null) dataReader.Close();
				// A failure closes any open reader and rolls back only a transaction begun here,
				// then rethrows, so the entity keeps its pending state.
				if (localTransaction && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}
			
			// Changes are accepted only after success, and after the commit when the transaction
			// is local.
			entity.AcceptChanges();

			// The affected-row count becomes the result: 0 gives false, and any nonzero count
			// gives true.
			return System.Convert.ToBoolean(results);
		}
		#endregion
		
		#region Update Methods
		
		///<summary>
		/// Updates an existing row in the datasource.
		///</summary>
		///<remarks>This version allows a <see cref="TransactionManager" /> object to be passed in for connection pooling, thereby ensuring that this object gets included in the current ambient transaction.</remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager" /> object.</param>		
		/// <param name="entity">
		/// The <see cref="AddDeviceAsync" /> object update.
		/// The <c>PrimKey</c> property of the <see cref="AddDeviceAsync" /> object will be used for the <c>WHERE</c> clause.
		/// </param>
		/// <returns>Returns true if operation is successful.</returns>	
		/// <exception cref="DbException">A database access error occurred.</exception>		
		public override bool Update(TransactionManager transactionManager, AddDeviceAsync entity)
		{
			
			Database database = new GenericDatabase(this._connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.AddDeviceAsync_Update",this._useStoredProcedure, this._providerInvariantName);
			
			
			
			// The key selects the row; every other column is overwritten with the entity's current
			// values.
			database.AddInParameter(commandWrapper, "@PrimKey", DbType.Int32, entity.PrimKey);
		   	
			database.AddInParameter(commandWrapper, "@AsyncType", DbType.Int32, entity.AsyncType);
		   	
			database.AddInParameter(commandWrapper, "@IpAddressDecimal", DbType.AnsiString, entity.IpAddressDecimal);
		   	
			database.AddInParameter(commandWrapper, "@SubnetMask", DbType.AnsiString, entity.SubnetMask);
		   	
			database.AddInParameter(commandWrapper, "@DeviceIdentifier1", DbType.String, entity.DeviceIdentifier1);
		   	
			database.AddInParameter(commandWrapper, "@DeviceIdentifier2", DbType.String, entity.DeviceIdentifier2);
		   	
			database.AddInParameter(commandWrapper, "@DiscoveryParam1", DbType.String, entity.DiscoveryParam1);
		   	
			database.AddInParameter(commandWrapper, "@DiscoveryParam2", DbType.String, entity.DiscoveryParam2);
		   	
			// A missing IPv6Prefix is bound as DBNull, as in Insert.
			database.AddInParameter(commandWrapper, "@IPv6Prefix", DbType.Int32, entity.IPv6Prefix == null ? System.DBNull.Value : (object)entity.IPv6Prefix);
			
		
			
			int results = 0;
			bool localTransaction = false;

			// With no caller transaction, the update and the following read run in one local
			// transaction that is committed here.
			if (transactionManager == null)
			{
				localTransaction = true;
				transactionManager = new TransactionManager(this._connectionString, this._providerInvariantName);
				transactionManager.BeginTransaction();
			}
			DbDataReader dataReader = null;
			try
			{

			results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			
			// Enable Entity Tracking
			// Note: If the Update method actually causes the database to modify more 
			// than the updated 'record', then the tracking identifier should be removed 
			// from the EntityManager.Validate(entity) method of the following domain object: 
			// AddDeviceAsync.cs
			if (DataRepository.Provider.EnableEntityTracking)
			{
				// The entity's own tracking key is released after the update, so the next load of
				// this key yields a new instance.
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}			
			#region Refresh Code
		    
			DbCommand refreshCommandWrapper = DbCommandProvider.GetCommandWrapper(database, "AddDeviceAsync_GetByPrimKey",this._useStoredProcedure, this._providerInvariantName);
							
			database.AddInParameter(refreshCommandWrapper, "@PrimKey", DbType.Int32, entity.PrimKey);
			
			dataReader = (DbDataReader) Utility.ExecuteReader(transactionManager, refreshCommandWrapper);
			if (dataReader.HasRows)
			{
				dataReader.Read();
			}
			// The reader is closed before the commit below so the connection is free.
			dataReader.Close();
			#endregion
			
			if (localTransaction)
			{
				transactionManager.Commit();
			}
			}
			catch (Exception)
			{
				// On any failure an open reader is closed and only a local transaction is rolled
				// back before rethrowing; the entity is not marked as accepted.
				if (dataReader != null) dataReader.Close();
				if (localTransaction && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}
			
			// Pending changes are accepted only after the update succeeded.
			entity.AcceptChanges();
			// Any nonzero affected-row count is reported as true; 0, when no row had the key,
			// gives false.
			return System.Convert.ToBoolean(results);		
		}
	
        #endregion	
	}
}
