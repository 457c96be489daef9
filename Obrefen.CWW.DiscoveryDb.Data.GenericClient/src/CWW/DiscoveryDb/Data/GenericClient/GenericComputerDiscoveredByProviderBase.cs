using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.GenericClient;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Xml.Schema;
using System.Xml.Serialization;
using SqlBytes = System.Data.SqlTypes.SqlBytes;
using SqlDateTime = System.Data.SqlTypes.SqlDateTime;
using SqlDecimal = System.Data.SqlTypes.SqlDecimal;
using SqlSingle = System.Data.SqlTypes.SqlSingle;
using SqlString = System.Data.SqlTypes.SqlString;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace Obrefen.CWW.DiscoveryDb.Data.GenericClient
{	
	/// <summary>
	/// This class is the base class for any <see cref="ComputerDiscoveredByProviderBase"/> implementation.
	/// It exposes a public property which is a GenericClient implementation of the <see cref="ComputerDiscoveredByProviderBaseCore.Delete"/> methods."/>
	/// </summary>
	public class GenericComputerDiscoveredByProviderBase : ComputerDiscoveredByProviderBase
	{
		// Private members
		private string _connectionString;
		private bool _useStoredProcedure;
		private string _providerInvariantName;
		DbProviderFactory _providerFactory;

		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="GenericComputerDiscoveredByProvider"/> class.
		/// </summary>
		public GenericComputerDiscoveredByProviderBase()
		{
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="GenericComputerDiscoveredByProviderBase"/> class.
		/// </summary>
		/// <param name="connectionString">Connection string.</param>
		/// <param name="useStoredProcedure">Boolean value indicating whether to use stored procedures or not.</param>
		/// <param name="providerInvariantName">Name of the provider invariant.</param>
		public GenericComputerDiscoveredByProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
			// The factory is resolved here from the invariant name, and again whenever
			// ProviderInvariantName is set; an unregistered name throws.
			_providerFactory = DbProviderFactories.GetFactory(_providerInvariantName);
		}
		#endregion
       
		#region Properties
		/// <summary>
		/// Gets or sets the name of the connection string to use when accessing the database.
		/// </summary>
		/// <value></value>
		public string ConnectionString { get { return _connectionString; } set { _connectionString = value;}}
		
		/// <summary>
		/// If true, this class will use use stored procedures when saving and deleting entities.  If false, the Generic
		/// Template Method patten will be used.
		/// </summary>
		public bool UseStoredProcedure{get{return _useStoredProcedure;}set{_useStoredProcedure=value;}}

        /// <summary>
        /// Provider invariant name.
        /// </summary>
        public string ProviderInvariantName { get { return _providerInvariantName; } set { _providerInvariantName = value; _providerFactory = DbProviderFactories.GetFactory(value); } }
		#endregion

        #region Delete Methods
		
		/// <summary>
		///  Deletes a row from the 'dbo.ComputerDiscoveredBy_Delete' stored procedure. 
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="cdb_primKey"></param>
		/// <remarks>Deleting based on PK(s) should automatically invalidate its respective cache keys
		/// as well as call the SaveEntityChangesToSource() method to let the decorator know about the
		/// change event.<remarks/>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Delete(TransactionManager transactionManager, int cdb_primKey)
		{
			#region Standard Code
			Database database = new GenericDatabase(_connectionString, _providerFactory);
					
			// Create the Command
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.ComputerDiscoveredBy_Delete", _useStoredProcedure, _providerInvariantName);

			// Set up the command/parameters manually
			database.AddInParameter(commandWrapper, "@Cdb_primKey", System.Data.DbType.Int32, cdb_primKey);			
		    			
			// result indicator
			int results = 0;
			
			if(transactionManager != null)
			{
                results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
                results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			#endregion

			#region Entity Caching
			// Tracking is dropped even when no row was deleted, so a stale cached entity for this
			// key is never handed out afterwards.
			if(DataRepository.Provider.EnableEntityTracking)
			{
				// invalidate other cache keys referencing this entity
                EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(ComputerDiscoveredBy), cdb_primKey));
			} 
			#endregion Entity Caching

            #region DeepDelete

            // Zero affected rows means the key did not exist; any other count, including several,
            // reports success.
            if (results == 0)
                return false;

            return Convert.ToBoolean(results);
            #endregion DeepDelete
		} // End Delete method

        #endregion

        #region Find Methods

        /// <summary>
        /// Find Rows using a Where clause (pass-through). If the WHERE clause is null or empty, all rows from the table will be returned.
        /// </summary>
        /// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
        /// <param name="whereClause">A qualifying WHERE SQL clause.</param>
        /// <param name="start">Row number at which to start reading or -1 to ignore.</params>
        /// <param name="pageLength">If <paramref name="start"/> is positive then number of rows to read. Otherwise ignored.</param>
        /// <param name="count">Out. The total number of rows fulfilling the <paramref name="whereClause"/> or -1 if total isn't known. e.g. Using SQL Server 2005 stored procs.</param>
        /// <returns>Returns a typed collection of ComputerDiscoveredBy objects.</returns>
        /// <remarks>Operators must be capitalized (OR, AND)</remarks>
        /// <remarks>Find methods do not use the caching mechanism.</remarks>
        public override TList<ComputerDiscoveredBy> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
        {
            count = -1;
            // A where clause containing a semicolon yields an empty list with count -1 instead of
            // running; a null where clause throws here before any database work.
            if(whereClause.IndexOf(";") > -1)
            {
                return new TList<ComputerDiscoveredBy>();
            }
            Database database = new GenericDatabase(_connectionString, _providerFactory);

            // Create the Command object
            DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.ComputerDiscoveredBy_Find", _useStoredProcedure, _providerInvariantName);

            // Check to see if OR was used.
            bool isOR = false;
            // IndexOf greater than zero means an " OR " at position zero is not seen.
            if(whereClause.IndexOf(" OR ") > 0)
            {
                isOR = true;
            }

            // Add parameters for any SP's.
            database.AddInParameter(commandWrapper, "@SearchUsingOR", System.Data.DbType.Boolean, isOR );
            database.AddInParameter(commandWrapper, "@Cdb_primKey", System.Data.DbType.Int32, System.DBNull.Value);
            database.AddInParameter(commandWrapper, "@Cdb_MethodPK", System.Data.DbType.Int32, System.DBNull.Value);
            database.AddInParameter(commandWrapper, "@Cdb_CompRowID", System.Data.DbType.Int32, System.DBNull.Value);
            database.AddInParameter(commandWrapper, "@Cdb_CurrentlyFound", System.Data.DbType.Boolean, System.DBNull.Value);
            // Splitting on the capitalized keywords happens before lowercasing, so lowercase "and"
            // or "or" stay inside one filter item and that item is rejected below; " AND " inside a
            // value is also split.
            whereClause = whereClause.Replace(" AND ","|").Replace(" OR ","|");
            // Lowercasing lets the column prefixes below match regardless of case, but it also
            // lowercases every filter value passed to the parameters.
            string[] filterItems = whereClause.ToLower().Split('|');            
            char[] equalSign = new char[1]{'='};            
            char[] singleQuote = {'\''};
            
            foreach(string filterItem in filterItems)
            {
                // Each item must start with an exact column name followed by a space or '='; the
                // name is removed, then the leading '=' and surrounding single quotes are trimmed,
                // so "cdb_comprowid = '7'" sets the parameter to "7".
                if(filterItem.Trim().StartsWith("cdb_primkey ") || filterItem.Trim().StartsWith("cdb_primkey="))
                {
                    database.SetParameterValue(commandWrapper, "@cdb_primKey", filterItem.Replace("cdb_primkey","").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
                }
                else if(filterItem.Trim().StartsWith("cdb_methodpk ") || filterItem.Trim().StartsWith("cdb_methodpk="))
                {
                    database.SetParameterValue(commandWrapper, "@cdb_MethodPK", filterItem.Replace("cdb_methodpk","").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
                }
                else if(filterItem.Trim().StartsWith("cdb_comprowid ") || filterItem.Trim().StartsWith("cdb_comprowid="))
                {
                    database.SetParameterValue(commandWrapper, "@cdb_CompRowID", filterItem.Replace("cdb_comprowid","").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
                }
                else if(filterItem.Trim().StartsWith("cdb_currentlyfound ") || filterItem.Trim().StartsWith("cdb_currentlyfound="))
                {
                    database.SetParameterValue(commandWrapper, "@cdb_CurrentlyFound", filterItem.Replace("cdb_currentlyfound","").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
                }
                else if(filterItem.Trim().Length > 0)
                {
                    // Any non-empty item that is not a simple column comparison, including operators such as
                    // '<' or LIKE on an unknown prefix, aborts the whole Find with this exception.
                    throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + filterItem);
                }
            }

            IDataReader reader = null;
            TList<ComputerDiscoveredBy> rows = new TList<ComputerDiscoveredBy>();
            try
            {
                if(transactionManager != null)
                {
                    reader = Utility.ExecuteReader(transactionManager, commandWrapper);
                }
                else
                {
                    reader = Utility.ExecuteReader(database, commandWrapper);
                }

                // Get results
                Fill(reader, rows, start, pageLength);
                // A second result set, when present, carries the total matching row count; without
                // one, count stays at -1.
                if(reader.NextResult() && reader.Read())
                {
                    count = reader.GetInt32(0);
                }
            }
            finally
            {
                if (reader != null)reader.Close();
            }

			return rows;
        }

        /// <summary>
        /// Find Rows using a DAL.Specialized.SqlFilterParameterCollection and returns a SqlBuilderFilterResult object.
        /// </summary>
        /// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
        /// <param name="parameters">SqlFilterParameterCollection filter parameters.</param>
        /// <param name="orderBy">An expression for ORDER BY (pass-through) or null. Can be wrapped in SqlOrderBy class.</param>
        /// <param name="start">Row number at which to start reading or -1 to ignore.</params>
        /// <param name="pageLength">If <paramref name="start"/> is positive then number of rows to read. Otherwise ignored.</param>
        /// <param name="count">Out. The total number of rows fulfilling the <paramref name="whereClause"/> or -1 if total isn't known. e.g. Using SQL Server 2005 stored procs.</param>
        /// 
        /// <returns>Returns a typed collection of ComputerDiscoveredBy objects.</returns>
        public override TList<ComputerDiscoveredBy> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
        {
            Database database = new GenericDatabase(_connectionString, _providerFactory);
             
            // Create the Command object
            DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.ComputerDiscoveredBy_Find_Dynamic", typeof(ComputerDiscoveredByColumn), parameters, orderBy, start, pageLength, _providerInvariantName);

            // Add parameters for any SP's.
            if(parameters != null)
            {
                foreach(SqlFilterParameter filterParamater in parameters)
                {
                    database.AddInParameter(commandWrapper, filterParamater.Name, filterParamater.DbType, filterParamater.Value);
                }
            }                

            TList<ComputerDiscoveredBy> rows = new TList<ComputerDiscoveredBy>();
            IDataReader reader = null;
            
            try
            {
                if(transactionManager != null)
                {
                    reader = Utility.ExecuteReader(transactionManager, commandWrapper);
                }
                else
                {
                    reader = Utility.ExecuteReader(database, commandWrapper);
                }

                // Get results
                Fill(reader, rows, 0, int.MaxValue);
                // Count defaults to the number of rows read, because Fill is asked for every row
                // here and paging is left to the generated command.
                count = rows.Count;
                if(reader.NextResult() && reader.Read())
                {
                    // A second result set overrides the default with the server-side total.
                    count = reader.GetInt32(0);
                }
            }
            finally
            {
                if (reader != null)reader.Close();
            }

            return rows;
        }
        #endregion

        #region Get By Properties
			
			#region GetAll
	
		/// <summary>
		/// Gets All rows from the datasource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</params>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Out. The total number of rows in the DataSource.</param>
		/// <returns>Returns a typed collection of ComputerDiscoveredBy objects.</returns>
		/// <remarks>Use this method wisely as you could unintentionally return millions of records</remarks>
		public override TList<ComputerDiscoveredBy> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{

			// Create the Database object, using the default database service. The
			// default database service is determined through configuration.
			Microsoft.Practices.EnterpriseLibrary.Data.Database database = new GenericDatabase(_connectionString, _providerFactory);
			
			// Create the Command object
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.ComputerDiscoveredBy_Get_List", _useStoredProcedure, _providerInvariantName);
			
            // Execute the query
			IDataReader reader = null;
			TList<ComputerDiscoveredBy> rows = new TList<ComputerDiscoveredBy>();
            try
            {
                if(transactionManager != null)
                {
                    reader = Utility.ExecuteReader(transactionManager, commandWrapper);
                }
                else
                {
                    reader = Utility.ExecuteReader(database, commandWrapper);
                }
           
                // Get results
                Fill(reader, rows, start, pageLength);
    			count = -1;
    			if(reader.NextResult() && reader.Read())
    			{
    				// Get the total rows available
    				count = reader.GetInt32(0);
    			}
            }
			finally
			{
                if (reader != null)reader.Close();
			}
			    
            return rows;
		}
		#endregion
		
		#region GetPaged

        /// <summary>
        /// Gets All rows from paged resultset.
        /// </summary>
        /// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
        /// <param name="whereClause">A qualifying WHERE SQL clause.</param>
        /// <param name="orderBy">An expression for ORDER BY or null.</param>
        /// <param name="start">Row number at which to start reading.</params>
        /// <param name="pageLength">Number of rows to return.</param>
        /// <param name="count">Out. The total number of rows fulfilling the <paramref name="whereClause"/>.</param>
        /// <remarks>Operators must be capitalized (OR, AND)</remarks>
        /// <returns>Returns a typed collection of ComputerDiscoveredBy objects.</returns>
        public override TList<ComputerDiscoveredBy> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
        {
            // Create the Database object, using the default database service. The
            // default database service is determined through configuration.
            Database database = new GenericDatabase(_connectionString, _providerFactory);
            
            // Create the Command object
            DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.ComputerDiscoveredBy_GetPaged", _useStoredProcedure, _providerInvariantName, whereClause, orderBy);
            
            // add parameters that are passed in
            database.AddInParameter(commandWrapper, "@WhereClause", System.Data.DbType.String, whereClause);
            database.AddInParameter(commandWrapper, "@OrderBy", System.Data.DbType.String, orderBy);
            database.AddInParameter(commandWrapper, "@PageIndex", System.Data.DbType.Int32, start);
            database.AddInParameter(commandWrapper, "@PageSize", System.Data.DbType.Int32, pageLength);
            
            // Execute the query
            IDataReader reader = null;
            // GetPaged always runs inside a transaction so the page query and the count query
            // share one connection; when the caller supplies none, a local one is created and
            // committed here.
            bool createdTransaction = false; 
            if (transactionManager == null)
            {
                transactionManager = new TransactionManager(_connectionString,_providerInvariantName);
                transactionManager.BeginTransaction();
                createdTransaction = true;
            }
            
            TList<ComputerDiscoveredBy> rows = new TList<ComputerDiscoveredBy>();
            try
            {
                reader = Utility.ExecuteReader(transactionManager, commandWrapper);
                Fill(reader, rows, 0, int.MaxValue);
            }
            catch(Exception)
            {
                // Rethrowing keeps the original stack; a locally created transaction is rolled
                // back on this path.
                if (reader != null) reader.Close();
                if (createdTransaction && transactionManager.IsOpen) transactionManager.Rollback();
                throw;
            }
            finally
            {
                if (reader != null) reader.Close();
            }
                        
            // The count query is a separate command with only the where and order parameters, so
            // count reflects all matching rows, not just the page returned.
            commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.ComputerDiscoveredBy_GetPagedCount", _useStoredProcedure, _providerInvariantName, whereClause, orderBy);
            database.AddInParameter(commandWrapper, "@WhereClause", System.Data.DbType.String, whereClause);
            database.AddInParameter(commandWrapper, "@OrderBy", System.Data.DbType.String, orderBy);
            object scalar;
            try
            {
                scalar = Utility.ExecuteScalar(transactionManager, commandWrapper);
            }
            catch(Exception)
            {
                if (createdTransaction && transactionManager.IsOpen) transactionManager.Rollback();
                throw;
            }
            #region Standard Template Methods Code
            // Convert.ToInt32 turns a DBNull scalar into an exception rather than zero.
            count = Convert.ToInt32(scalar);
            if (createdTransaction)
            {
                // Commit only a transaction this method opened; a caller's transaction stays under
                // the caller's control.
                transactionManager.Commit();
            }
            #endregion 
            
			return rows;

         }
			#endregion
		
		#region GetByCdb_CompRowID
		
		/// <summary>
		///  Select records from the database by Cdb_CompRowID column.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="cdb_CompRowID"></param>
		/// <param name="start">Start row number. A value of <c>0</c> indicates the first row.</param>
		/// <param name="pageLength">The number of rows to return.</param>
		/// <param name="count">Output parameter. The total number of rows returned.</param>
		/// <returns>
		/// Returns a typed collection of the following: cdb_primKey, cdb_MethodPK, cdb_CompRowID, cdb_CurrentlyFound.
		/// </returns>
		/// <remarks>
		/// This method is more performant than <c>Find</c>, 
		/// because it uses a stored procedure rather than dynamic SQL, 
		/// and requires less network bandwidth, as it only needs a trip to the database server.
		/// </remarks>
		public override TList<ComputerDiscoveredBy> GetByCdb_CompRowID(TransactionManager transactionManager, int cdb_CompRowID, int start, int pageLength, out int count)
		{
			Microsoft.Practices.EnterpriseLibrary.Data.Database database = new GenericDatabase(_connectionString, _providerFactory);
				
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.ComputerDiscoveredBy_GetByCdb_CompRowID", _useStoredProcedure, _providerInvariantName);
				
			database.AddInParameter(commandWrapper, "@Cdb_CompRowID", System.Data.DbType.Int32, cdb_CompRowID);
				
			IDataReader reader = null;

			TList<ComputerDiscoveredBy> rows = new TList<ComputerDiscoveredBy>();
            try
            {
                if(transactionManager != null)
                {
                    reader = Utility.ExecuteReader(transactionManager, commandWrapper);
                }
                else
                {
                    reader = Utility.ExecuteReader(database, commandWrapper);
                }
				    
                // Get results
                Fill(reader, rows, start, pageLength);
    			count = -1;
    			if(reader.NextResult() && reader.Read())
    			{
    				// Get the total rows available
    				count = reader.GetInt32(0);
    			}
            }
			finally
			{
                if (reader != null)reader.Close();
			}
			
			return rows;
		} 
		
		#endregion
				
		#region GetByCdb_MethodPK
		
		/// <summary>
		///  Select records from the database by Cdb_MethodPK column.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="cdb_MethodPK"></param>
		/// <param name="start">Start row number. A value of <c>0</c> indicates the first row.</param>
		/// <param name="pageLength">The number of rows to return.</param>
		/// <param name="count">Output parameter. The total number of rows returned.</param>
		/// <returns>
		/// Returns a typed collection of the following: cdb_primKey, cdb_MethodPK, cdb_CompRowID, cdb_CurrentlyFound.
		/// </returns>
		/// <remarks>
		/// This method is more performant than <c>Find</c>, 
		/// because it uses a stored procedure rather than dynamic SQL, 
		/// and requires less network bandwidth, as it only needs a trip to the database server.
		/// </remarks>
		public override TList<ComputerDiscoveredBy> GetByCdb_MethodPK(TransactionManager transactionManager, int cdb_MethodPK, int start, int pageLength, out int count)
		{
			Microsoft.Practices.EnterpriseLibrary.Data.Database database = new GenericDatabase(_connectionString, _providerFactory);
				
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.ComputerDiscoveredBy_GetByCdb_MethodPK", _useStoredProcedure, _providerInvariantName);
				
			database.AddInParameter(commandWrapper, "@Cdb_MethodPK", System.Data.DbType.Int32, cdb_MethodPK);
				
			IDataReader reader = null;

			TList<ComputerDiscoveredBy> rows = new TList<ComputerDiscoveredBy>();
            try
            {
                if(transactionManager != null)
                {
                    reader = Utility.ExecuteReader(transactionManager, commandWrapper);
                }
                else
                {
                    reader = Utility.ExecuteReader(database, commandWrapper);
                }
				    
                // Get results
                Fill(reader, rows, start, pageLength);
    			count = -1;
    			if(reader.NextResult() && reader.Read())
    			{
    				// Get the total rows available
    				count = reader.GetInt32(0);
    			}
            }
			finally
			{
                if (reader != null)reader.Close();
			}
			
			return rows;
		} 
		
		#endregion
				
		#region GetByCdb_primKey
		
		/// <summary>
		///  Select records from the database by Cdb_primKey column.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="cdb_primKey"></param>
		/// <param name="start">Start row number. A value of <c>0</c> indicates the first row.</param>
		/// <param name="pageLength">The number of rows to return.</param>
		/// <param name="count">Output parameter. The total number of rows returned.</param>
		/// <returns>
		/// Returns only one record or a null reference (Nothing in Visual Basic)
		/// </returns>
		/// <remarks>
		/// This method is more performant than <c>Find</c>, 
		/// because it uses a stored procedure rather than dynamic SQL, 
		/// and requires less network bandwidth, as it only needs a trip to the database server.
		/// </remarks>
		public override ComputerDiscoveredBy GetByCdb_primKey(TransactionManager transactionManager, int cdb_primKey, int start, int pageLength, out int count)
		{			
			// Create the Database object, using the default database service. The
			// default database service is determined through configuration.
			Microsoft.Practices.EnterpriseLibrary.Data.Database database = new GenericDatabase(_connectionString, _providerFactory);
				
			// Create the Command object
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.ComputerDiscoveredBy_GetByCdb_primKey", _useStoredProcedure, _providerInvariantName);
				
			// add parameters that are passed in
			database.AddInParameter(commandWrapper, "@Cdb_primKey", System.Data.DbType.Int32, cdb_primKey);
				
			// Execute the query
			IDataReader reader = null;

			TList<ComputerDiscoveredBy> rows = new TList<ComputerDiscoveredBy>();
            try
            {
                if(transactionManager != null)
                {
                    reader = Utility.ExecuteReader(transactionManager, commandWrapper);
                }
                else
                {
                    reader = Utility.ExecuteReader(database, commandWrapper);
                }
				    
                // Get results
                Fill(reader, rows, start, pageLength);

				count = -1;
				if(reader.NextResult() && reader.Read())
				{
					// Get the total rows available
					count = reader.GetInt32(0);
				}
            }
			finally
			{
                if (reader != null)reader.Close();
			}
			
			// Return collection
			if(rows.Count == 1) // only one row found
			{
				return rows[0];
			}
			else if(rows.Count == 0) // no rows found
			{
				return null;
			}
			else // more than one row found... this is bad. we only expected one!
			{
				throw new DataException("Cannot find the unique instance of the class.");
			}
		} 
		#endregion
		
        #endregion
        
        #region Bulk Insert
        /// <summary>
        /// Inserts multiple rows into the database using the SqlBulkCopy class.
        /// </summary>
        /// <param name="transactionManager">A <see cref="TransactionManager"/> object containing the connection and transaction  used for updating the <see cref="TList{ComputerDiscoveredByBase}"/>.</param>
        /// <param name="entities">A <see cref="List{ComputerDiscoveredByBase}"/> containing the entities.</param>
        public override void BulkInsert(TransactionManager transactionManager, TList<ComputerDiscoveredBy> entities)
        {		
            // SqlBulkCopy is SqlClient specific, so bulk insert works only when the configured
            // provider is SQL Server regardless of the invariant name.
            SqlBulkCopy bulkCopy = null;
            
			// Use supplied transaction if there is one.
            if (transactionManager != null && transactionManager.IsOpen)
            {
                // With an open transaction the copy joins the caller's connection and transaction
                // so it commits or rolls back with the rest of their work.
                SqlConnection conn = transactionManager.TransactionObject.Connection as SqlConnection;
                SqlTransaction tran = transactionManager.TransactionObject as SqlTransaction;
                bulkCopy = new SqlBulkCopy(conn, SqlBulkCopyOptions.CheckConstraints, tran);
            }
            else
            {
                // Without one the copy opens its own connection from the connection string and
                // commits independently.
                bulkCopy = new SqlBulkCopy(_connectionString, SqlBulkCopyOptions.CheckConstraints);
            }
            
            // Set bulk insert properties
            bulkCopy.BulkCopyTimeout = 360;
            // Column mappings below are by name, so these DataTable column names must match the
            // destination table columns exactly.
            bulkCopy.DestinationTableName = "ComputerDiscoveredBy";
            
            // Create schema for the temp table
            DataTable dataTable = new DataTable();
            dataTable.Columns.Add("cdb_primKey", typeof(Int32)).AllowDBNull = false;
            dataTable.Columns.Add("cdb_MethodPK", typeof(Int32)).AllowDBNull = false;
            dataTable.Columns.Add("cdb_CompRowID", typeof(Int32)).AllowDBNull = false;
            dataTable.Columns.Add("cdb_CurrentlyFound", typeof(Boolean)).AllowDBNull = false;
                       
            // Add the column mappings
            bulkCopy.ColumnMappings.Add("cdb_primKey", "cdb_primKey");            
            bulkCopy.ColumnMappings.Add("cdb_MethodPK", "cdb_MethodPK");            
            bulkCopy.ColumnMappings.Add("cdb_CompRowID", "cdb_CompRowID");            
            bulkCopy.ColumnMappings.Add("cdb_CurrentlyFound", "cdb_CurrentlyFound");            

            foreach (ComputerDiscoveredBy entity in entities)
            {
                // Only entities still marked Added are copied; modified or deleted entities in the
                // list are ignored by bulk insert.
                if (entity.EntityState == EntityState.Added)
                {
                    DataRow dataRow = dataTable.NewRow();
                    dataRow["cdb_primKey"] = entity.Cdb_primKey;
					dataRow["cdb_MethodPK"] = entity.Cdb_MethodPK;
					dataRow["cdb_CompRowID"] = entity.Cdb_CompRowID;
					dataRow["cdb_CurrentlyFound"] = entity.Cdb_CurrentlyFound;
					dataTable.Rows.Add(dataRow);
                }                
            }
            
            // Write from the source to the destination.
            try
            {
                bulkCopy.WriteToServer(dataTable);
            }
            finally
            {
                bulkCopy.Close();
            }
            
            // States are accepted only after WriteToServer returns, so a failed copy leaves every
            // entity still marked Added for a retry.
            foreach (ComputerDiscoveredBy entity in entities)
            {
                if (entity.EntityState == EntityState.Added)
                {
                    entity.AcceptChanges();
                }
            }
        }
        #endregion

        #region Insert Methods
		
		/// <summary>
		///  Inserts a ComputerDiscoveredBy record. 
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">ComputerDiscoveredBy</param>
		/// <remarks>After Inserting into Database, Identity (autoincrement) primary key properties are updated into the entity object.<remarks/>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Insert(TransactionManager transactionManager, ComputerDiscoveredBy entity)
		{			
			#region Standard Code
			Database database = new GenericDatabase(_connectionString, _providerFactory);
				
			// Create the command object
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.ComputerDiscoveredBy_Insert", _useStoredProcedure, _providerInvariantName);
				
			// Set up the command/parameters manually
			database.AddInParameter(commandWrapper, "@Cdb_MethodPK", System.Data.DbType.Int32, entity.Cdb_MethodPK);
			database.AddInParameter(commandWrapper, "@Cdb_CompRowID", System.Data.DbType.Int32, entity.Cdb_CompRowID);
			database.AddInParameter(commandWrapper, "@Cdb_CurrentlyFound", System.Data.DbType.Boolean, entity.Cdb_CurrentlyFound);
				
			// Execute the query
			int results = 0;
			
			// When no transaction is supplied, one is created so the insert and the identity
			// read-back below run on the same connection.
			bool mustCloseConnection = false; 
			if (transactionManager == null)
			{
				mustCloseConnection=true; 
				transactionManager= new TransactionManager(_connectionString, _providerInvariantName); 
				transactionManager.BeginTransaction(); 
			}

			DbDataReader rdr = null;
			try
			{
            results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
		
			//After Insertion - Grab ALL Column values for those that are defined as Returning Values 
			commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.ComputerDiscoveredByLast_Insert", _useStoredProcedure, _providerInvariantName);
            // The follow-up query reads back the generated identity key; it must run in the same
            // transaction as the insert to see that row.
            rdr = (DbDataReader) Utility.ExecuteReader(transactionManager, commandWrapper);
            if (rdr.HasRows)
            {
                rdr.Read();
        		// Cdb_primKey is never sent on insert; the database assigns it and it is copied
        		// onto the entity here.
        		entity.Cdb_primKey = (System.Int32)rdr["cdb_primKey"]; //An Identity PK         
            }
            rdr.Close();
            #endregion			

			// Only a transaction opened by this method is committed here; an exception before this
			// point rolls it back.
			if(mustCloseConnection)
			{			
				transactionManager.Commit(); 
			}
			}
			catch(Exception)
			{
				if (rdr != null) rdr.Close();
				if (mustCloseConnection && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}

			#region EntityTracking
			// The entity is marked unchanged only after a successful insert and commit.
			entity.AcceptChanges();
			#endregion
			
			// Any nonzero affected-row count reports true.
			return Convert.ToBoolean(results);
		} // End Insert method

        #endregion

        #region Update Methods
		
		/// <summary>
		///  Update an existing row in the 'dbo.ComputerDiscoveredBy' table.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">ComputerDiscoveredBy</param>
		/// <remarks>
		///  Primary Keys will be updated if they are autogenerated and not primary keys.
		/// </remarks>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Update(TransactionManager transactionManager, ComputerDiscoveredBy entity)
		{			
			#region Standard Code
			Database database = new GenericDatabase(_connectionString, _providerFactory);
				
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.ComputerDiscoveredBy_Update", _useStoredProcedure, _providerInvariantName);

			database.AddInParameter(commandWrapper, "@Cdb_primKey", System.Data.DbType.Int32, entity.Cdb_primKey);			
			database.AddInParameter(commandWrapper, "@Cdb_MethodPK", System.Data.DbType.Int32, entity.Cdb_MethodPK);			
			database.AddInParameter(commandWrapper, "@Cdb_CompRowID", System.Data.DbType.Int32, entity.Cdb_CompRowID);			
			database.AddInParameter(commandWrapper, "@Cdb_CurrentlyFound", System.Data.DbType.Boolean, entity.Cdb_CurrentlyFound);			
				
			int results = 0;
			
			bool mustCloseConnection = false; 

			// As with Insert, a local transaction is opened so the update and the refresh read
			// share one connection, and it is committed only if created here.
			if (transactionManager == null)
			{
				mustCloseConnection=true; 
				transactionManager= new TransactionManager(_connectionString, _providerInvariantName); 
				transactionManager.BeginTransaction(); 
			}

			DbDataReader rdr = null;
			try
			{
            results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			#endregion

			// Refresh the Entity
			#region Refresh Code
            if(DataRepository.Provider.EnableEntityTracking)
			{
				// Tracking for the old entity state is dropped so a cached copy does not survive
				// the update.
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}
			
			// The row is re-read by key after the update, though the values read are not copied
			// back to the entity.
			commandWrapper = DbCommandProvider.GetCommandWrapper(database, "ComputerDiscoveredBy_GetByCdb_primKey", _useStoredProcedure, _providerInvariantName);
			database.AddInParameter(commandWrapper, "@Cdb_primKey", System.Data.DbType.Int32, entity.Cdb_primKey);
            rdr = (DbDataReader) Utility.ExecuteReader(transactionManager, commandWrapper);
            if (rdr.HasRows)
            {
                rdr.Read();
            }
            rdr.Close();
			#endregion
			
			if(mustCloseConnection)
			{			
				transactionManager.Commit(); 
			}
			}
			catch(Exception)
			{
				if (rdr != null) rdr.Close();
				if (mustCloseConnection && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}
			
			#region Tracking Code
			// Entity state is reset to unchanged even when zero rows were updated, so the return
			// value is the only sign the key was missing.
			entity.AcceptChanges();
			#endregion
				
			return Convert.ToBoolean(results);
		} // End Update method
       #endregion

    }
}
