using System;
using System.Data;

using System.Data.Common;

using System.Xml.XPath;
using System.Xml.Serialization;


using System.Data.SqlClient;
using System.Data.SqlTypes;

using Microsoft.Practices.EnterpriseLibrary.Data;

using  Obrefen.CWW.DiscoveryDb.Data;
using  Obrefen.CWW.DiscoveryDb.Entities;
using  Obrefen.CWW.DiscoveryDb.Data.Bases;
namespace Obrefen.CWW.DiscoveryDb.Data.GenericClient
{
	///<summary>
	/// This class is the GenericProvider implementation of the ExclusionSettingsProviderBase class for the Generic Provider. 
	/// This class is used to take a row from an SQL database table, and represent it as a ExclusionSettings object.
	/// This class is also used to insert, update, delete, and retrieve one or more row in an SQL database table.
	///</summary>	
	public class GenericExclusionSettingsProviderBase : ExclusionSettingsProviderBase
	{	
		#region Constructors and static constructors
		private string _connectionString;
		private bool _useStoredProcedure;
		private string _providerInvariantName;
		private DbProviderFactory _providerFactory;	
		
		/// <summary>
		/// Leaves connection string, provider name and factory unset, so the properties must be
		/// assigned before use; setting ProviderInvariantName resolves the factory.
		/// </summary>
		public GenericExclusionSettingsProviderBase()
		{
		}
		
		public GenericExclusionSettingsProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			this._connectionString = connectionString;
			this._useStoredProcedure = useStoredProcedure;
			this._providerInvariantName = providerInvariantName;
			// The factory is resolved here and again whenever ProviderInvariantName is set.
			this._providerFactory = DbProviderFactories.GetFactory(this._providerInvariantName);
		}		
		#endregion
		
		#region Public Properties
		
		///<summary>
		/// Gets or sets the connection string used to connect to the <see cref="ExclusionSettings"/> object with the DataRepository 
		///</summary>
		/// <value>
		/// The connection string should be a valid connection string of the underlying  database that the Generic Provider is using to execute its queries.
		/// </value> 
		public string ConnectionString 
		{
			get
			{
				return _connectionString;
			}
			set
			{
			 	_connectionString = value;
			}
		}
		
		///<summary>
		/// If true, the Provider calls a stored procedure when doing a Select,Update,Insert, or Delete and uses the table name along with constant prefixes.
		/// If false, the Provider uses an inline dynamic query in these cases.
		///</summary>
		/// <value>
		/// The value is set to one of the boolean strings contained in the section with the name of boolstring in the Datarepository configuration file. 
		/// </value> 
		public bool UseStoredProcedure 
		{
			get
			{
				return _useStoredProcedure;
			}
			set
			{
			 	_useStoredProcedure = value;
			}
		}
		
		///<summary>
		/// Gets the invariant provider name registered in machine.confg  The  underlying database that the Generic Provider is using to execute its queries.
		///</summary>
		/// <value>
		/// The invariant provider name should be a valid invariant provider name of the underlying database that the Generic Provider is using to execute its queries. (eg: System.Data.SqlClient)
		/// </value> 
		public string ProviderInvariantName 
		{
			get
			{
				return _providerInvariantName;
			}
			set
			{
			 	_providerInvariantName = value;
			 	this._providerFactory = DbProviderFactories.GetFactory(value);
			}
		}
		#endregion Public Properties
	
		#region Delete Methods
		
		///<summary>
		///	Deletes a row from the DataSource.
		///</summary>
		///<remarks>
		/// Based on the index value passed in, this method 
		/// will delete a row from the <see cref="ExclusionSettings"/> object in the database. 
		/// Returns true if operation is successfull.
		///</remarks>
		/// <param name="transactionManager">A <see cref="Obrefen.CWW.DiscoveryDb.Entities.TransactionManager"/> object.</param>			
		/// <param name="primKey">. Primary Key.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Delete(TransactionManager transactionManager, System.Int32 primKey)
		{
			// Every call builds its own Database over the stored connection string and factory, so
			// no connection state is shared between calls.
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.ExclusionSettings_Delete", _useStoredProcedure, this._providerInvariantName);
            
			database.AddInParameter(commandWrapper, "@PrimKey", DbType.Int32, primKey);
 			
			int results = 0;
			// With a transaction manager the delete joins its transaction; without one it runs on
			// its own connection and commits by itself.
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery( transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}

			// Tracking enabled, remove from entitymanager
			if(DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(ExclusionSettings), primKey));
			}
					
			// Zero affected rows means the key was not found and is reported as false rather than
			// thrown.
			if ( results == 0 )
			{
				return false;
			}
			// Any nonzero count converts to true, so more than one affected row is still reported
			// as success.
			return ( System.Convert.ToBoolean( results ) );
		}    		
		#endregion Delete Methods
		
		#region Find Methods
		
		/// <summary>
		/// 	Returns a TList of rows from the DataSource that match the parameter list. 
		///		If(Parameterized) ANDs all the supplied parameter values otherwise do a If(FilteredLike).
		///     If(FilteredLike) the whereClause param is of the form param1 LIKE value1 AND param2 LIKE value2 etc .... 
		///		This example shows two parameters, but the number of params can be anything that is supported by the underlying SqlBuilder API. e.g. ...
		/// <code>
		///  	string whereClause = "LastName LIKE 'D%' AND FirstName LIKE 'E%' ";
		///		string orderBy = "LastName, FirstName Desc";
		///</code>      
		/// </summary>
		/// <param name="transactionManager">A <see cref="Obrefen.CWW.DiscoveryDb.Entities.TransactionManager"/> object.</param>
		/// <param name="whereClause">The qualified Sql Where statement to search on.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Gets the total number of records for this query when paging over a result set.</param>
		/// <returns>A TList of <c>ExclusionSettings</c> results.</returns>
		public override TList<ExclusionSettings> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			// Stays -1 unless the procedure returns a second result set carrying the total.
			count = -1;
			// A clause containing a semicolon returns an empty list without touching the database.
			if (whereClause.IndexOf(";") > -1)
			{
				return new TList<ExclusionSettings>();
			}

			Database database = new GenericDatabase(_connectionString, _providerFactory);

			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.ExclusionSettings_Find", _useStoredProcedure, _providerInvariantName);
			bool searchUsingOR = false;

			// The test is case-sensitive and runs before lowercasing, so only an uppercase " OR "
			// after the first character switches the whole search to OR.
			if (whereClause.IndexOf(" OR ") > 0)
			{
				searchUsingOR = true;
			}
			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, searchUsingOR);
			//Initialize all the SP parameters with System.DBNull.Value

			database.AddInParameter(commandWrapper, "@PrimKey", DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@ExcludeType", DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@StartAddrInt", DbType.Binary, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@StartAddr", DbType.AnsiString, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@EndAddr", DbType.AnsiString, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@Mask", DbType.AnsiString, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@DnsName", DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@Comment", DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@IPv6Prefix", DbType.Int32, System.DBNull.Value);

			// AND and OR are both turned into one separator, so mixed conditions lose their
			// grouping; an uppercase " AND " or " OR " inside a value is split as well.
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			// Lowercasing happens after the split markers are set, so column names match in any
			// case but values are lowercased too.
			string[] paramsValuePairs = whereClause.ToLower().Split(new char[] {'|'});

			char[] equalSign = { '=' };
			char[] singleQuote = { '\'' };

			// A fragment may be written "column = 'value'" or "column='value'"; the name, the
			// leading equals sign and the surrounding quotes are stripped in that order.
			foreach (string paramsValuePair in paramsValuePairs)
			{
				// Each test requires a space or equals sign after the name, so a column name that
				// is a prefix of another does not match the longer one.
				if ((paramsValuePair.Trim().StartsWith("primkey ") || paramsValuePair.Trim().StartsWith("primkey=")))
				{
					// Replace removes every occurrence of the name, including one inside the value
					// itself.
					database.SetParameterValue(commandWrapper, "@PrimKey", paramsValuePair.Replace("primkey", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote)); 
				}
				else if ((paramsValuePair.Trim().StartsWith("excludetype ") || paramsValuePair.Trim().StartsWith("excludetype=")))
				{
					database.SetParameterValue(commandWrapper, "@ExcludeType", paramsValuePair.Replace("excludetype", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote)); 
				}
				else if ((paramsValuePair.Trim().StartsWith("startaddrint ") || paramsValuePair.Trim().StartsWith("startaddrint=")))
				{
					database.SetParameterValue(commandWrapper, "@StartAddrInt", paramsValuePair.Replace("startaddrint", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote)); 
				}
				else if ((paramsValuePair.Trim().StartsWith("startaddr ") || paramsValuePair.Trim().StartsWith("startaddr=")))
				{
					database.SetParameterValue(commandWrapper, "@StartAddr", paramsValuePair.Replace("startaddr", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote)); 
				}
				else if ((paramsValuePair.Trim().StartsWith("endaddr ") || paramsValuePair.Trim().StartsWith("endaddr=")))
				{
					database.SetParameterValue(commandWrapper, "@EndAddr", paramsValuePair.Replace("endaddr", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote)); 
				}
				else if ((paramsValuePair.Trim().StartsWith("mask ") || paramsValuePair.Trim().StartsWith("mask=")))
				{
					database.SetParameterValue(commandWrapper, "@Mask", paramsValuePair.Replace("mask", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote)); 
				}
				else if ((paramsValuePair.Trim().StartsWith("dnsname ") || paramsValuePair.Trim().StartsWith("dnsname=")))
				{
					database.SetParameterValue(commandWrapper, "@DnsName", paramsValuePair.Replace("dnsname", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote)); 
				}
				else if ((paramsValuePair.Trim().StartsWith("comment ") || paramsValuePair.Trim().StartsWith("comment=")))
				{
					database.SetParameterValue(commandWrapper, "@Comment", paramsValuePair.Replace("comment", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote)); 
				}
				else if ((paramsValuePair.Trim().StartsWith("ipv6prefix ") || paramsValuePair.Trim().StartsWith("ipv6prefix=")))
				{
					database.SetParameterValue(commandWrapper, "@IPv6Prefix", paramsValuePair.Replace("ipv6prefix", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote)); 
				}
				else
				{
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + paramsValuePair);
				}
			}

			IDataReader reader = null;

			TList<ExclusionSettings> tmpCollection = new TList<ExclusionSettings>();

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

				// Paging is applied on the client while the rows are read, so start and pageLength
				// select from the full result set.
				Fill(reader, tmpCollection, start, pageLength);
				// The optional second result set holds the total row count; its first column is
				// read as an Int32.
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
				// The reader is closed even when Fill throws, which releases the connection on the
				// path without a transaction.
				if (reader != null)
				{
					reader.Close();
				}
			}
			return tmpCollection;

		}
		
		/// <summary>
		/// This overloaded version of the method uses Dynamic SQL
		/// Returns a TList of rows from the DataSource that match the parameter list. 
		///		This method dynamically generates the WHERE-clause for the SQL query. 
		///		If(Parameterized) ANDs all the supplied parameter values otherwise do a If(FilteredLike).
		///     If(FilteredLike) the whereClause param is of the form param1 LIKE value1 AND param2 LIKE value2 etc .... 
		///		This example shows two parameters, but the number of params can be anything that is supported by the underlying SqlBuilder API. e.g. ...
		/// <code>
		///  	string whereClause = "LastName LIKE 'D%' AND FirstName LIKE 'E%' ";
		///		string orderBy = "LastName, FirstName Desc";
		///</code>      
		/// </summary>
		/// <param name="transactionManager">A <see cref="Obrefen.CWW.DiscoveryDb.Entities.TransactionManager"/> object.</param>
		/// <param name="parameters">SqlUpdateParameterCollection.</param>
		/// <param name="orderBy">Sql OrderBy clause to sort results on.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Gets the total number of records for this query when paging over a result set.</param>
		/// <returns>A TList of <c>ExclusionSettings</c> results.</returns>
		public override TList<ExclusionSettings> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);

			// Filter, ordering and paging are passed to the command builder, so the rows that come
			// back are already the requested page.
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.ExclusionSettings_Find_Dynamic", typeof(ExclusionSettingsColumn), parameters, orderBy, start , pageLength, _providerInvariantName);
			
			if (parameters != null)
			{
				foreach (SqlFilterParameter parameter in parameters)
				{
  					database.AddInParameter(commandWrapper, parameter.Name, parameter.DbType, parameter.Value);
				}
			}
			
			TList<ExclusionSettings> tmpCollection = new TList<ExclusionSettings>();
			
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
				// All returned rows are kept, since paging was done by the query.
				Fill(reader, tmpCollection, 0, Int32.MaxValue);
				// Falls back to the rows read when the command returns no separate count.
				count = tmpCollection.Count;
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

			return tmpCollection;
		}
		#endregion
		
		#region Get By Index Functions
		
		#region GetAll
		 ///<summary>
		 ///	Gets All rows from the DataSource.
		 ///</summary>
		 /// <param name="transactionManager">A <see cref="Obrefen.CWW.DiscoveryDb.Entities.TransactionManager"/> object.</param>
		 /// <param name="start">Row number at which to start reading.</param>
		 /// <param name="pageLength">Number of rows to return.</param>
		 /// <param name="count">Gets the total number of records for this query when paging over a result set.</param>
		 /// <remarks>
		/// Select records from the database. 	
		/// </remarks>	
		/// <returns>Returns a typed collection of ExclusionSettings objects.</returns>
		public override TList<ExclusionSettings> GetAll(TransactionManager transactionManager, int start, int pageLength , out int count)
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.ExclusionSettings_Get_List", _useStoredProcedure, _providerInvariantName);

			IDataReader reader = null;
			
			TList<ExclusionSettings> tmpCollection = new TList<ExclusionSettings>();
			try
			{
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader  = Utility.ExecuteReader(database, commandWrapper);
				}
				Fill(reader, tmpCollection, start, pageLength);
				// The count is set only after a successful Fill; if Fill throws, the exception
				// leaves before the out value matters.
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
				if (reader != null)
				{
					reader.Close();
				}
			}
			return tmpCollection;
		
		}
		#endregion
		
		#region GetPaged
		/// <summary>
		/// 	Gets a page of rows from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="Obrefen.CWW.DiscoveryDb.Entities.TransactionManager"/> object.</param>
		/// <param name="whereClause">The sql where clause.</param>
		/// <param name="orderBy">The sql order by clause.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Gets the total number of records for this query when paging over a result set.</param>
		/// <remarks>
		/// Selects a page of records from the database. 	
		/// </remarks>	
		/// <returns>Returns a typed collection of ExclusionSettings objects.</returns>
		public override TList<ExclusionSettings> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			// The where and order clauses are handed on as text and also passed as parameters to
			// the paged procedure.
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.ExclusionSettings_GetPaged", _useStoredProcedure, _providerInvariantName, whereClause, orderBy);
			
            database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
            database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);

			// start is sent as a page index rather than a row offset.
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);
			
			IDataReader reader = null;

			// Without a caller transaction one is opened here, so the page and its count are read
			// on the same connection and transaction.
			bool ownTransaction = false;
			if (transactionManager == null)
			{
				transactionManager = new TransactionManager(_connectionString, this._providerInvariantName);
				transactionManager.BeginTransaction();
				ownTransaction = true;
			}

			TList<ExclusionSettings> tmpCollection = new TList<ExclusionSettings>();
			try
			{
			try
			{
				reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				// The procedure already returns one page, so nothing is skipped on the client.
				Fill(reader, tmpCollection, 0, Int32.MaxValue);
			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				if (reader != null)
				{
					reader.Close();
				}
			}
			
			// code to get the row count
			DbCommand commandWrapperCount = DbCommandProvider.GetCommandWrapper(database, "dbo.ExclusionSettings_GetPagedCount", _useStoredProcedure, _providerInvariantName, whereClause, orderBy);
            database.AddInParameter(commandWrapperCount, "@WhereClause", DbType.String, whereClause);
            database.AddInParameter(commandWrapperCount, "@OrderBy", DbType.String, orderBy);

			object tmpCount = Utility.ExecuteScalar(transactionManager, commandWrapperCount);
			// Convert.ToInt32 turns a DBNull result into 0.
			count = Convert.ToInt32(tmpCount);

			// Only a transaction opened here is committed; a caller's transaction is left for the
			// caller to finish.
			if (ownTransaction)
			{
				transactionManager.Commit();
			}
			}
			catch (Exception)
			{
				if (ownTransaction && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				throw;
			}

			return tmpCollection;
		}
		#endregion

        #region GetByPrimKey
		
		/// <summary>
		///	Gets rows from the datasource based on the primary key PrimKey fields. 
		///</summary>
		/// <param name="transactionManager">A <see cref="Obrefen.CWW.DiscoveryDb.Entities.TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Gets the total number of records for this query when paging over a result set.</param>
		/// <returns>Returns an instance of the <see cref="ExclusionSettings"/> class.</returns>
		/// <remarks>
		/// If multiple rows are returned, an exception will be thrown.
		/// </remarks>
		public override ExclusionSettings GetByPrimKey(TransactionManager transactionManager, System.Int32 primKey, int start, int pageLength, out int count)
        {
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.ExclusionSettings_GetByPrimKey", _useStoredProcedure, _providerInvariantName);
			
			database.AddInParameter(commandWrapper, "@PrimKey", DbType.Int32, primKey);
			IDataReader reader = null;

			TList<ExclusionSettings> tmpCollection = new TList<ExclusionSettings>();
			try
			{
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader  = Utility.ExecuteReader(database, commandWrapper);
				}
				Fill(reader, tmpCollection, start, pageLength);
				// Stays -1 when no count result set follows.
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
				if (reader != null)
				{
					reader.Close();
				}
			}
			
			// Zero rows gives null; more than one row for a primary key is treated as a data
			// error.
			if(tmpCollection.Count == 1)
			{
				return tmpCollection[0];
			}
			else if(tmpCollection.Count == 0)
			{
				return null;
			}
			else
			{
				throw new DataException("Cannot find the unique instance of the class.");
			}
        }
		
		#endregion GetByPrimKey
        
		#endregion GetBy Index Functions

		#region BulkInsert

		/// <summary>
		///	Insert a collection of rows into the DataSource using a single data batch.
		///</summary>
		/// <param name="transactionManager">A <see cref="Obrefen.CWW.DiscoveryDb.Entities.TransactionManager"/> object.</param>
		/// <param name="entities">Collection of <see cref="ExclusionSettings"/> to insert.</param>
		/// <remarks>
		///	Insert a collection of rows into the DataSource using a single date batch.
		///  </remarks>
		public override void BulkInsert(TransactionManager transactionManager, TList<ExclusionSettings> entities)
		{	

			SqlBulkCopy bulkCopy = null;
			// A caller transaction is used only if it is open; its connection and transaction are
			// taken as SqlClient objects, so this path needs the SqlClient provider.
			if ( transactionManager != null && transactionManager.IsOpen)
			{
                SqlConnection conn = transactionManager.TransactionObject.Connection as System.Data.SqlClient.SqlConnection;
                SqlTransaction trans = transactionManager.TransactionObject as SqlTransaction;
			    bulkCopy = new SqlBulkCopy(conn,SqlBulkCopyOptions.CheckConstraints, trans);
			}
			else
			{
			    // Without an open transaction the copy opens its own connection and is not part of
			    // any caller's work.
			    bulkCopy = new SqlBulkCopy(this._connectionString, SqlBulkCopyOptions.CheckConstraints);
			}
		
		    // Timeout in seconds, so one batch may run up to six minutes.
		    bulkCopy.BulkCopyTimeout = 360;
		    bulkCopy.DestinationTableName = "ExclusionSettings";
		    
        	// Every column refuses DBNull, so an Added entity with a null field makes Rows.Add
        	// throw before anything is sent.
        	DataTable dataTable = new DataTable();
        	dataTable.Columns.Add("PrimKey",typeof(System.Int32)).AllowDBNull = false;        	
        	dataTable.Columns.Add("ExcludeType",typeof(System.Int32)).AllowDBNull = false;        	
        	dataTable.Columns.Add("StartAddrInt",typeof(System.Byte[])).AllowDBNull = false;        	
        	dataTable.Columns.Add("StartAddr",typeof(System.String)).AllowDBNull = false;        	
        	dataTable.Columns.Add("EndAddr",typeof(System.String)).AllowDBNull = false;        	
        	dataTable.Columns.Add("Mask",typeof(System.String)).AllowDBNull = false;        	
        	dataTable.Columns.Add("DnsName",typeof(System.String)).AllowDBNull = false;        	
        	dataTable.Columns.Add("Comment",typeof(System.String)).AllowDBNull = false;        	
        	dataTable.Columns.Add("IPv6Prefix",typeof(System.Int32)).AllowDBNull = false;        	
        	
            // Mapping by name means the column order of the table here does not have to match the
            // destination.
            bulkCopy.ColumnMappings.Add("PrimKey", "PrimKey");
            bulkCopy.ColumnMappings.Add("ExcludeType", "ExcludeType");
            bulkCopy.ColumnMappings.Add("StartAddrInt", "StartAddrInt");
            bulkCopy.ColumnMappings.Add("StartAddr", "StartAddr");
            bulkCopy.ColumnMappings.Add("EndAddr", "EndAddr");
            bulkCopy.ColumnMappings.Add("Mask", "Mask");
            bulkCopy.ColumnMappings.Add("DnsName", "DnsName");
            bulkCopy.ColumnMappings.Add("Comment", "Comment");
            bulkCopy.ColumnMappings.Add("IPv6Prefix", "IPv6Prefix");

			foreach(ExclusionSettings entity in entities)
			{
				// Only entities in the Added state are copied; others in the collection are
				// ignored.
				if(entity.EntityState == EntityState.Added)
				{
					DataRow row = dataTable.NewRow();
					
					row["PrimKey"] = entity.PrimKey;
				
					row["ExcludeType"] = entity.ExcludeType;
				
					row["StartAddrInt"] = entity.StartAddrInt;
				
					row["StartAddr"] = entity.StartAddr;
				
					row["EndAddr"] = entity.EndAddr;
				
					row["Mask"] = entity.Mask;
				
					row["DnsName"] = entity.DnsName;
				
					row["Comment"] = entity.Comment;
				
					row["IPv6Prefix"] = entity.IPv6Prefix;
				
					dataTable.Rows.Add(row);
				}
			}
			
			try
			{
				bulkCopy.WriteToServer(dataTable);
			}
			finally
			{
				bulkCopy.Close();
			}

			// Changes are accepted only after WriteToServer returns, so a failed copy leaves the
			// entities still marked as Added.
			foreach(ExclusionSettings entity in entities)
			{
				if(entity.EntityState == EntityState.Added)
				{
					entity.AcceptChanges();
				}
			}
		}
		
		#endregion
		
		#region Insert Methods
		
		///<summary>
		///	Inserts a ExclusionSettings instance into the database.
		///</summary>
		///<remarks>
		///	Returns <c>true</c> if operation is successful.
		/// Insert auto-generated primary key values into the instance
		///</remarks>
		///<param name="transactionManager">A <see cref="Obrefen.CWW.DiscoveryDb.Entities.TransactionManager"/> object.</param>		
		///<param name="entity">ExclusionSettings instance.</param>
		/// <returns>Returns a boolean value, if true implies the operation is successful.</returns>
		public override bool Insert(TransactionManager transactionManager, ExclusionSettings entity)
		{	
		
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.ExclusionSettings_Insert", _useStoredProcedure, _providerInvariantName);
			
			// PrimKey is not sent; it is generated by the database and read back below.
			database.AddInParameter(commandWrapper, "@ExcludeType", DbType.Int32, entity.ExcludeType);
			database.AddInParameter(commandWrapper, "@StartAddrInt", DbType.Binary, entity.StartAddrInt);
			database.AddInParameter(commandWrapper, "@StartAddr", DbType.AnsiString, entity.StartAddr);
			database.AddInParameter(commandWrapper, "@EndAddr", DbType.AnsiString, entity.EndAddr);
			database.AddInParameter(commandWrapper, "@Mask", DbType.AnsiString, entity.Mask);
			database.AddInParameter(commandWrapper, "@DnsName", DbType.String, entity.DnsName);
			database.AddInParameter(commandWrapper, "@Comment", DbType.String, entity.Comment);
			database.AddInParameter(commandWrapper, "@IPv6Prefix", DbType.Int32, entity.IPv6Prefix);
			
			// Execute the query
			
			int results = 0;
			// Without a caller transaction one is opened here, so the insert and the key read-back
			// run on one connection.
			bool ownTransaction = false;
			if (transactionManager == null)
			{
				ownTransaction = true;
				transactionManager = new TransactionManager(_connectionString, this._providerInvariantName);
				transactionManager.BeginTransaction();
			}
			DbDataReader reader = null;
			try
			{
			
			results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			
			// Retrieve the auto generated key(s)
			DbCommand selectCommandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.ExclusionSettingsLast_Insert", _useStoredProcedure, _providerInvariantName);
			// Reads the generated key inside the same transaction as the insert; if no row comes
			// back PrimKey keeps its old value.
			reader = (DbDataReader)Utility.ExecuteReader(transactionManager, selectCommandWrapper);
			if (reader.HasRows)
			{
				reader.Read();
				entity.PrimKey = (int) reader["PrimKey"];
				
			}
			reader.Close();
			if (ownTransaction)
			{
				transactionManager.Commit();
			}
			
			// Accepting changes marks the entity unchanged even when no row was inserted, and that
			// result is shown only by the return value.
			entity.AcceptChanges();
			return ( System.Convert.ToBoolean( results ) );
			}
			catch (Exception)
			{
				if (reader != null) reader.Close();
				if (ownTransaction && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				throw;
			}
		}
		#endregion Insert Methods
		
		#region Update Methods
   			
		/// <summary>
		///	Updates an existing row in the DataSource.
		///</summary>
		///<remarks>
		///	Returns <c>true</c> if operation is successful.
		///</remarks>
		/// <param name="transactionManager">A <see cref="Obrefen.CWW.DiscoveryDb.Entities.TransactionManager"/> object.</param>
		/// <param name="entity">ExclusionSettings instance.</param>
		/// <returns>Returns a boolean value, if true implies the operation is successful.</returns>
		public override bool Update(TransactionManager transactionManager, ExclusionSettings entity)
		{		
		
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.ExclusionSettings_Update", _useStoredProcedure, _providerInvariantName);
			
			database.AddInParameter(commandWrapper, "@PrimKey", DbType.Int32, entity.PrimKey);
			database.AddInParameter(commandWrapper, "@ExcludeType", DbType.Int32, entity.ExcludeType);
			database.AddInParameter(commandWrapper, "@StartAddrInt", DbType.Binary, entity.StartAddrInt);
			database.AddInParameter(commandWrapper, "@StartAddr", DbType.AnsiString, entity.StartAddr);
			database.AddInParameter(commandWrapper, "@EndAddr", DbType.AnsiString, entity.EndAddr);
			database.AddInParameter(commandWrapper, "@Mask", DbType.AnsiString, entity.Mask);
			database.AddInParameter(commandWrapper, "@DnsName", DbType.String, entity.DnsName);
			database.AddInParameter(commandWrapper, "@Comment", DbType.String, entity.Comment);
			database.AddInParameter(commandWrapper, "@IPv6Prefix", DbType.Int32, entity.IPv6Prefix);
			
			// Execute the query
			
			int results = 0;
			bool ownTransaction = false;
			if (transactionManager == null)
			{
				ownTransaction = true;
				transactionManager = new TransactionManager(_connectionString, this._providerInvariantName);
				transactionManager.BeginTransaction();
			}
			
			DbDataReader reader = null;
			try
			{
			results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			// The entity is dropped from tracking after the update so a stale tracked copy is not
			// handed out.
			if(DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}
			// Get a updated copy from the database.
			DbCommand getCommandWrapper = DbCommandProvider.GetCommandWrapper(database, "ExclusionSettings_GetByPrimKey", _useStoredProcedure, _providerInvariantName);
			database.AddInParameter(getCommandWrapper, "@PrimKey", DbType.Int32, entity.PrimKey);
			reader = (DbDataReader)Utility.ExecuteReader(transactionManager, getCommandWrapper);
			if (reader.HasRows)
			{
				reader.Read();
			}
			reader.Close();
			if (ownTransaction)
			{
				transactionManager.Commit();
			}
			
			// The entity is marked unchanged even when zero rows were updated; the return value
			// tells the caller.
			entity.AcceptChanges();
			return ( System.Convert.ToBoolean( results ) );
			}
			catch (Exception)
			{
				if (reader != null) reader.Close();
				if (ownTransaction && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				throw;
			}
		}
		#endregion Update Methods
		
		#region Helper Functions
		#endregion
		
		#region DeepLoad Methods
		#endregion 
	}
	
}//end namespace
