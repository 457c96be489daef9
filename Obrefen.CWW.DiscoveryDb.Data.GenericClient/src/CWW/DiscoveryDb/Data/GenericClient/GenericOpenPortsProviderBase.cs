#region Using Directives
using System;
using System.Data;
using System.Data.Common;

using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using System.Data.SqlClient;

using KeyNotFoundException = System.Collections.Generic.KeyNotFoundException;
#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.GenericClient
{
	/// <summary>
	/// This class is the base class for any <see cref="OpenPortsProviderBase"/> implementation.
	/// It exposes CRUD methods as well as All GetByXXX methods accessible through the provider.
	/// Refining data provider do not have to re-implement all methods inside DataProviderBase but can
	/// be easily customized by overriding the desired method. 
	/// </summary>
	public class GenericOpenPortsProviderBase : OpenPortsProviderBase
	{
		#region Declarations
		private string _connectionString;
		private bool _useStoredProcedure;
		private string _providerInvariantName;
		private DbProviderFactory _providerFactory;
		#endregion
	
		#region Constructors
        public GenericOpenPortsProviderBase() { }

        /// <summary>
		/// Create a new <see cref="GenericOpenPortsProviderBase"/> instance
		/// using the given parameters.
		/// </summary>
		/// <param name="connectionString">The connection string for the underlying database.</param>
		/// <param name="useStoredProcedure">Whether to use stored procedures or direct SQL statements.</param>
		/// <param name="providerInvariantName">The ADO.NET provider name used for the underlying database provider.</param>
		public GenericOpenPortsProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
			_providerFactory = DbProviderFactories.GetFactory(_providerInvariantName);
		}
		#endregion
		
		#region Properties
		
		/// <summary>
		/// The Connection String.
		/// </summary>
		public string ConnectionString
		{
			get { return _connectionString; }
			set { _connectionString = value; }
		}
		
		/// <summary>
		/// Specifies whether to use stored procedures or direct SQL statements to communicate with the database.		
		/// </summary> 
		public bool UseStoredProcedure
		{
			get { return _useStoredProcedure; }
			set { _useStoredProcedure = value; }
		}
		
		/// <summary>
		/// Specifies ADO.NET invariant name.
		/// </summary>
		public string ProviderInvariantName
		{
			get { return _providerInvariantName; }
			set { _providerInvariantName = value; _providerFactory = DbProviderFactories.GetFactory(value); }
		}

		#endregion
		
		#region Delete Methods
		
		/// <summary>
		/// <p>Deletes a row from the DataSource.</p>
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="discoveryDataID">. Primary Key.</param>
		/// <param name="portNumber">. Primary Key.</param>
		/// <param name="portTypeEnumID">. Primary Key.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		/// <remarks>This method enables you to perform transactions by using the <see cref="TransactionManager"/> class</remarks>
		public override bool Delete(TransactionManager transactionManager, int discoveryDataID, int portNumber, int portTypeEnumID)
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.OpenPorts_Delete", _useStoredProcedure, _providerInvariantName);
			database.AddInParameter(commandWrapper, "@DiscoveryDataID", DbType.Int32, discoveryDataID);
			database.AddInParameter(commandWrapper, "@PortNumber", DbType.Int32, portNumber);
			database.AddInParameter(commandWrapper, "@PortTypeEnumID", DbType.Int32, portTypeEnumID);
			int results = 0;
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			// Tracking stops for the deleted key even when no row was affected.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(OpenPorts), discoveryDataID, portNumber, portTypeEnumID));
			}
			// The procedure's affected-row count is read as a boolean, so any nonzero count,
			// including more than one row, gives true.
			if (results == 0) return false;
			return Convert.ToBoolean(results);
		}
		

		#endregion	

		#region Find Methods
	
		/// <summary>
		///	<p>Gets a TList of OpenPorts objects from the database by formatting
		///	a full WHERE clause based on the given search parameters combined
		///	using the specified operators.</p>    
		/// </summary>
		/// <param name="whereClause">Specify the WHERE clause to use when searching for items. Do not specify WHERE as part of the expression.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">The total number of rows matching the given criteria regardless of the paging parameters used.</param>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <returns>Returns a typed collection of OpenPorts objects.</returns>
		public override TList<OpenPorts> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			count = -1;		
			// A semicolon anywhere in the clause ends the search before any command is built: the
			// result is empty and count stays -1.
			if (whereClause.IndexOf(";") > -1)
			{
				return new TList<OpenPorts>();
			}
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.OpenPorts_Find", _useStoredProcedure, _providerInvariantName);
			// search type
			bool searchUsingOR = false;
			// The position must be greater than zero, so an "OR" at index 0 does not switch on OR
			// mode. A capital " OR " later in the text switches it on.
			if (whereClause.IndexOf(" OR ") > 0) { searchUsingOR = true; }
			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, searchUsingOR);		


			// All three filters start as DBNull and are replaced only by pieces found in the
			// clause. A column that is not mentioned stays null for the procedure.
			database.AddInParameter(commandWrapper, "@DiscoveryDataID", DbType.Int32, DBNull.Value);

			database.AddInParameter(commandWrapper, "@PortNumber", DbType.Int32, DBNull.Value);

			database.AddInParameter(commandWrapper, "@PortTypeEnumID", DbType.Int32, DBNull.Value);
		
						
			// Each condition maps onto one fixed procedure parameter, so the clause is cut at the
			// connectors and each piece is matched by column name. The replace is case-sensitive
			// and runs on the text before lowering, so only upper-case AND and OR with a space on
			// each side split it.
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			string[] comps = whereClause.ToLower().Split('|');
			char[] equalSign = {'='} ;
			char[] singleQuote = {'\''} ;
			foreach(string s in comps)
			{
			// The trailing space or "=" keeps a longer name that starts with this one from
			// matching. Example: "discoverydataid = '12'" becomes "12" after the name, "=", spaces
			// and quotes are stripped.
			if (s.Trim().StartsWith("discoverydataid ") || s.Trim().StartsWith("discoverydataid="))
			{
				// The value is passed as text to an Int32 parameter, so a piece that does not
				// parse as a number fails only when the command runs, not here.
				database.SetParameterValue(commandWrapper, "@DiscoveryDataID", s.Replace("discoverydataid", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				continue;
			}
			
			if (s.Trim().StartsWith("portnumber ") || s.Trim().StartsWith("portnumber="))
			{
				database.SetParameterValue(commandWrapper, "@PortNumber", s.Replace("portnumber", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				continue;
			}
			
			if (s.Trim().StartsWith("porttypeenumid ") || s.Trim().StartsWith("porttypeenumid="))
			{
				database.SetParameterValue(commandWrapper, "@PortTypeEnumID", s.Replace("porttypeenumid", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				continue;
			}
			// Any piece that names none of the three key columns throws, so this overload accepts
			// only equality on the primary-key columns.
			throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + s);
		}
		
			IDataReader reader = null;		
			TList<OpenPorts> recordsList = new TList<OpenPorts>();			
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
				// The procedure returns every matching row, and the paging is applied here on the
				// client by skipping rows up to start and taking pageLength rows.
				OpenPortsProviderBaseCore.Fill(reader, recordsList, start, pageLength);
				
				// get row count
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
				
			}
			finally
			{
				if (reader != null) reader.Close();
			}
			return recordsList;
		}
		
		/// <summary>
		///	<p>Gets a TList of OpenPorts objects from the database using a parameterized where clause.</p>    
		/// </summary>
		/// <param name="parameters">the parameters collection containing the name/value pair that define the filters to use when searching for items</param>
		/// <param name="orderBy">Specify the sort order (Equivalent to an ORDER BY clause). e.g: 'lastName asc, birthDate desc'.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">The total number of rows matching the given criteria regardless of the paging parameters used.</param>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <returns>Returns a typed collection of OpenPorts objects.</returns>
		public override TList<OpenPorts> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count  )
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.OpenPorts_Find_Dynamic", typeof(OpenPortsColumn), parameters, orderBy, start , pageLength, _providerInvariantName);
			
			// A null collection adds no parameters, so the command runs without filters.
			if (parameters != null)
			{
				foreach (SqlFilterParameter parameter in parameters)
				{
					database.AddInParameter(commandWrapper, parameter.Name, parameter.DbType, parameter.Value);
				}	
			}
			
			TList<OpenPorts> recordsList = new TList<OpenPorts>();			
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
				
				// The dynamic command is built with start and pageLength already applied, so every
				// row it returns is kept. The row count stands as the count unless a second result
				// set gives a total.
				OpenPortsProviderBaseCore.Fill(reader, recordsList, 0, int.MaxValue);
				count = recordsList.Count;
				
				// get row count
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
				
			}
			finally
			{
				if (reader != null) reader.Close();
			}
			
			return recordsList;
		}


		
		#endregion

		#region Get Methods

		/// <summary>
		///	Gets All rows from the DataSource.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">The total number of rows.</param>
		/// <returns>Returns a typed collection of OpenPorts objects.</returns>
		public override TList<OpenPorts> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.OpenPorts_Get_List", _useStoredProcedure, _providerInvariantName);

			IDataReader reader = null;
			TList<OpenPorts> recordsList = new TList<OpenPorts>();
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
				OpenPortsProviderBaseCore.Fill(reader, recordsList, start, pageLength);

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

			return recordsList;
		}

		/// <summary>
		///	Gets a page of rows from the DataSource.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="whereClause">Specifies the condition for the rows returned by a query (Name='John Doe', Name='John Doe' AND Id='1', Name='John Doe' OR Id='1').</param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the DataSource (Name ASC; BirthDay DESC, Name ASC).</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns a typed collection of OpenPorts objects.</returns>
		public override TList<OpenPorts> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.OpenPorts_GetPaged", _useStoredProcedure, _providerInvariantName, whereClause, orderBy);

			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);

			IDataReader reader = null;

			// does connection already exist?
			bool isConnectionAlreadyCreated = false;
			// Without a caller's transaction, a local one is opened so that the page query and the
			// count query run on the same connection. It is committed only on the success path
			// below.
			if (transactionManager == null)
			{
				// no, create new connection
				transactionManager = new TransactionManager(_connectionString, _providerInvariantName);
				transactionManager.BeginTransaction();
				isConnectionAlreadyCreated = true;
			}

			TList<OpenPorts> recordsList = new TList<OpenPorts>();
			try
			{
				reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				// The procedure pages the rows by @PageIndex and @PageSize, so every returned row
				// is kept.
				OpenPortsProviderBaseCore.Fill(reader, recordsList, 0, int.MaxValue);
			}
			catch (Exception)
			{
				if (reader != null) reader.Close();
				if (isConnectionAlreadyCreated && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}
			finally
			{
				if (reader != null) reader.Close();
			}

			// The count is fetched with a separate command that takes the same where and order
			// text, so it matches the page's filter.
			DbCommand commandWrapper2 = DbCommandProvider.GetCommandWrapper(database, "dbo.OpenPorts_GetPagedCount", _useStoredProcedure, _providerInvariantName, whereClause, orderBy);
			database.AddInParameter(commandWrapper2, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper2, "@OrderBy", DbType.String, orderBy);

			try
			{
			object rowCount = Utility.ExecuteScalar(transactionManager, commandWrapper2);
			count = Convert.ToInt32(rowCount);

			// Only a transaction created in this method is committed here. A caller's transaction
			// is left for the caller to finish.
			if (isConnectionAlreadyCreated)
			{
				transactionManager.Commit();
			}
			}
			catch (Exception)
			{
				if (isConnectionAlreadyCreated && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}

			return recordsList;
		}

		#endregion
			
		#region Get By Foreign Key Functions
		
		/// <summary>
		///	Gets a row from the DataSource based on its foreign key.
		/// </summary>
		/// <remarks>
		///	Based on the selector conditions, this method encapsulates a given predefined search logic 
		///	for finding the specified items. This method is the equivalent of a Stored Procedure:
		///	for example in SQL Server, you would typically write something like this:
		///	<para>
		///		<c>CREATE PROCEDURE dbo.SelectPerson @LastName varchar(30) AS</c>
		///	</para>
		///	<para>
		///		<c>SELECT * FROM Person WHERE LastName = @LastName</c>
		///	 </para>
		///	<para>
		///	 Unlike the FilterMethod, each selector method has a specific logic
		///	 and retrieves a single type of entity.
		///	</para>
		/// </remarks>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="discoveryDataID"> Foreign Key Value.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">The total number of rows matching the given criteria regardless of the paging parameters used.</param>		
		/// <returns>Returns a typed collection of OpenPorts objects.</returns>
		public override TList<OpenPorts> GetByDiscoveryDataID(TransactionManager transactionManager, int discoveryDataID, int start, int pageLength, out int count)
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.OpenPorts_GetByDiscoveryDataID", _useStoredProcedure, _providerInvariantName);
	
			database.AddInParameter(commandWrapper, "@DiscoveryDataID", DbType.Int32, discoveryDataID);
			IDataReader reader = null;
			TList<OpenPorts> recordsList = new TList<OpenPorts>();			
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
				OpenPortsProviderBaseCore.Fill(reader, recordsList, start, pageLength);
                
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
		
			return recordsList;
		}

		
		/// <summary>
		///	Gets a row from the DataSource based on its foreign key.
		/// </summary>
		/// <remarks>
		///	Based on the selector conditions, this method encapsulates a given predefined search logic 
		///	for finding the specified items. This method is the equivalent of a Stored Procedure:
		///	for example in SQL Server, you would typically write something like this:
		///	<para>
		///		<c>CREATE PROCEDURE dbo.SelectPerson @LastName varchar(30) AS</c>
		///	</para>
		///	<para>
		///		<c>SELECT * FROM Person WHERE LastName = @LastName</c>
		///	 </para>
		///	<para>
		///	 Unlike the FilterMethod, each selector method has a specific logic
		///	 and retrieves a single type of entity.
		///	</para>
		/// </remarks>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="portTypeEnumID"> Foreign Key Value.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">The total number of rows matching the given criteria regardless of the paging parameters used.</param>		
		/// <returns>Returns a typed collection of OpenPorts objects.</returns>
		public override TList<OpenPorts> GetByPortTypeEnumID(TransactionManager transactionManager, int portTypeEnumID, int start, int pageLength, out int count)
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.OpenPorts_GetByPortTypeEnumID", _useStoredProcedure, _providerInvariantName);
	
			database.AddInParameter(commandWrapper, "@PortTypeEnumID", DbType.Int32, portTypeEnumID);
			IDataReader reader = null;
			TList<OpenPorts> recordsList = new TList<OpenPorts>();			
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
				OpenPortsProviderBaseCore.Fill(reader, recordsList, start, pageLength);
                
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
		
			return recordsList;
		}
		
		#endregion 
			
		#region Get By Index Functions
		
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key PK_OpenPorts index.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="discoveryDataID">. Primary Key.</param>
		/// <param name="portNumber">. Primary Key.</param>
		/// <param name="portTypeEnumID">. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">The total number of rows matching the given criteria regardless of the paging parameters used.</param>		
		/// <returns>Returns an instance of <see cref="OpenPorts"/> class.</returns>
		public override OpenPorts GetByDiscoveryDataIDPortNumberPortTypeEnumID(TransactionManager transactionManager, int discoveryDataID, int portNumber, int portTypeEnumID, int start, int pageLength, out int count)
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.OpenPorts_GetByDiscoveryDataIDPortNumberPortTypeEnumID", _useStoredProcedure, _providerInvariantName);
			
			database.AddInParameter(commandWrapper, "@DiscoveryDataID", DbType.Int32, discoveryDataID);
			
			database.AddInParameter(commandWrapper, "@PortNumber", DbType.Int32, portNumber);
			
			database.AddInParameter(commandWrapper, "@PortTypeEnumID", DbType.Int32, portTypeEnumID);
			IDataReader reader = null;
			TList<OpenPorts> recordsList = new TList<OpenPorts>();			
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

				OpenPortsProviderBaseCore.Fill(reader, recordsList, start, pageLength);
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
			
			// The full key identifies at most one row, so more than one row is treated as a data
			// error and no row at all returns null.
			if (recordsList.Count == 1)
				return recordsList[0];
			else if (recordsList.Count == 0)
				return null;
			else
				throw new DataException("Cannot find the unique instance of the class.");				
		}
		
		#endregion
		
		#region Insert Methods
	
		/// <summary>
		///	Inserts OpenPorts object using a collection of OpenPorts objects.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="entities"><see cref="TList{OpenPorts}"/> object.</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<OpenPorts> entities)
		{
			SqlBulkCopy bulkCopy = null;

			// An open transaction's connection and transaction are reused, so the copy commits or
			// rolls back with the caller's work. This cast assumes a SQL Server transaction.
			if (transactionManager != null && transactionManager.IsOpen)
			{
				SqlConnection connection = transactionManager.TransactionObject.Connection as SqlConnection;
				SqlTransaction WrappedTransaction = transactionManager.TransactionObject as SqlTransaction;

				// CheckConstraints makes the server enforce table constraints during the copy, so
				// one bad row can fail the whole write.
				bulkCopy = new SqlBulkCopy(connection, SqlBulkCopyOptions.CheckConstraints, WrappedTransaction);
			}
			else
			{
				bulkCopy = new SqlBulkCopy(_connectionString, SqlBulkCopyOptions.CheckConstraints);
			}

			// Set the Timeout
			bulkCopy.BulkCopyTimeout = 360;
			
			// Set the Destination table
			bulkCopy.DestinationTableName = "OpenPorts";

			
			
			DataTable dataTable = new DataTable();
			dataTable.Columns.Add("DiscoveryDataID", typeof(System.Int32)).AllowDBNull = false; 
			dataTable.Columns.Add("PortNumber", typeof(System.Int32)).AllowDBNull = false; 
			dataTable.Columns.Add("PortTypeEnumID", typeof(System.Int32)).AllowDBNull = false; 
			
			
			bulkCopy.ColumnMappings.Add("DiscoveryDataID", "DiscoveryDataID");
			bulkCopy.ColumnMappings.Add("PortNumber", "PortNumber");
			bulkCopy.ColumnMappings.Add("PortTypeEnumID", "PortTypeEnumID");
			
			foreach( OpenPorts entity in entities)
			{
				// Only entities in the Added state are copied. Others in the list are skipped, and
				// their state is left unchanged afterwards.
				if (entity.EntityState == EntityState.Added)
				{
					DataRow row = dataTable.NewRow();
					
					row["DiscoveryDataID"] = entity.DiscoveryDataID; 
					
					row["PortNumber"] = entity.PortNumber; 
					
					row["PortTypeEnumID"] = entity.PortTypeEnumID; 
					
					
					dataTable.Rows.Add(row);				
				}
			}
			
			// Entities are marked accepted only after the write returns, so a failed copy leaves
			// them in the Added state for a retry.
			try
			{
				bulkCopy.WriteToServer(dataTable);
			}
			finally
			{
				bulkCopy.Close();
			}
			foreach( OpenPorts entity in entities)
			{
				if (entity.EntityState == EntityState.Added)
				{
					entity.AcceptChanges();
				}
			}
		}
		
		/// <summary>
		///	Inserts a OpenPorts object.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="entity">OpenPorts object.</param>
		/// <returns>Returns true if operation succeeded.</returns>
        public override bool Insert(TransactionManager transactionManager, OpenPorts entity)
		{
			
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.OpenPorts_Insert", _useStoredProcedure, _providerInvariantName);
			
			database.AddInParameter(commandWrapper, "@DiscoveryDataID", DbType.Int32, entity.DiscoveryDataID);
			
			database.AddInParameter(commandWrapper, "@PortNumber", DbType.Int32, entity.PortNumber);
			
			database.AddInParameter(commandWrapper, "@PortTypeEnumID", DbType.Int32, entity.PortTypeEnumID);
			
			int results = 0;
			
			// does connection already exist?			
			bool isConnectionAlreadyCreated = false;	
			// Without a caller's transaction, the insert and the follow-up read share a local
			// transaction that is committed at the end of this method.
			if (transactionManager == null)
			{
				// no, create new connection
				isConnectionAlreadyCreated = true;
				transactionManager = new TransactionManager(_connectionString, _providerInvariantName);
				transactionManager.BeginTransaction();
			}
			DbDataReader reader = null;
			try
			{
			
			results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			// The follow-up reader's row is read, but no value from it is applied to the entity.
			DbCommand commandWrapper2 = DbCommandProvider.GetCommandWrapper(database, "dbo.OpenPortsLast_Insert", _useStoredProcedure, _providerInvariantName);
			reader = (DbDataReader)Utility.ExecuteReader(transactionManager, commandWrapper2);
			if (reader.HasRows)
			{
				reader.Read();
				
			}
			reader.Close();	
			
			if (isConnectionAlreadyCreated)
			{
				transactionManager.Commit();
			}
			}
			catch (Exception)
			{
				if (reader != null) reader.Close();
				if (isConnectionAlreadyCreated && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}
		
			// After insert, the current key becomes the original key, so a later Update locates
			// the row by the key it now has.
			entity.OriginalDiscoveryDataID = entity.DiscoveryDataID;
		
			entity.OriginalPortNumber = entity.PortNumber;
		
			entity.OriginalPortTypeEnumID = entity.PortTypeEnumID;
			
			entity.AcceptChanges();
			return Convert.ToBoolean(results);
		}
		#endregion
		
		#region Update Methods
	
		/// <summary>
		///	Updates the values of the specified OpenPorts object. 
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="entity">OpenPorts object.</param>
		/// <returns>Returns true if operation succeeded.</returns>
		public override bool Update(TransactionManager transactionManager, OpenPorts entity)
		{
						
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.OpenPorts_Update", _useStoredProcedure, _providerInvariantName);
			
			// Each key column is sent both as its new value and as its original value, so the
			// procedure can find the row by the old key while it changes the key.
			database.AddInParameter(commandWrapper, "@DiscoveryDataID", DbType.Int32, entity.DiscoveryDataID);
			
			database.AddInParameter(commandWrapper, "@OriginalDiscoveryDataID", DbType.Int32, entity.OriginalDiscoveryDataID);
			
			database.AddInParameter(commandWrapper, "@PortNumber", DbType.Int32, entity.PortNumber);
			
			database.AddInParameter(commandWrapper, "@OriginalPortNumber", DbType.Int32, entity.OriginalPortNumber);
			
			database.AddInParameter(commandWrapper, "@PortTypeEnumID", DbType.Int32, entity.PortTypeEnumID);
			
			database.AddInParameter(commandWrapper, "@OriginalPortTypeEnumID", DbType.Int32, entity.OriginalPortTypeEnumID);

			int results = 0;
			
			// does connection already exist?			
			bool isConnectionAlreadyCreated = false;	
			if (transactionManager == null)
			{
				// no, create new connection
				isConnectionAlreadyCreated = true;
				transactionManager = new TransactionManager(_connectionString, _providerInvariantName);
				transactionManager.BeginTransaction();
			}
			DbDataReader reader = null;
			try
			{
			
			results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);

			// The tracking key may change with the primary key, so the entity is dropped from
			// tracking after the update.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}

			// The row is read back by its new key. The originals are moved to the new key only if
			// that row exists, so a failed key change keeps the old originals.
			DbCommand commandWrapper2 = DbCommandProvider.GetCommandWrapper(database, "OpenPorts_GetByDiscoveryDataIDPortNumberPortTypeEnumID", _useStoredProcedure, _providerInvariantName);
			database.AddInParameter(commandWrapper2, "@DiscoveryDataID", DbType.Int32, entity.DiscoveryDataID);
			database.AddInParameter(commandWrapper2, "@PortNumber", DbType.Int32, entity.PortNumber);
			database.AddInParameter(commandWrapper2, "@PortTypeEnumID", DbType.Int32, entity.PortTypeEnumID);
			reader = (DbDataReader)Utility.ExecuteReader(transactionManager, commandWrapper2);
			if (reader.HasRows)
			{
				reader.Read();
				
				entity.OriginalDiscoveryDataID = entity.DiscoveryDataID;
				entity.OriginalPortNumber = entity.PortNumber;
				entity.OriginalPortTypeEnumID = entity.PortTypeEnumID;
				
			}
			reader.Close();
			if (isConnectionAlreadyCreated)
			{
				transactionManager.Commit();
			}
			}
			catch (Exception)
			{
				if (reader != null) reader.Close();
				if (isConnectionAlreadyCreated && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}
			
			entity.AcceptChanges();
			return Convert.ToBoolean(results);
		}
		#endregion
	}
}
