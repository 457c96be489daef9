using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;

using System.Collections.Generic;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Entities;


namespace Obrefen.CWW.DiscoveryDb.Data.SqlClient
{
	/// <summary>
	/// This class is the base class for any <see cref="OpenPortsProviderBase"/> implementation that uses
	///  the SqlClient provider.
	/// </summary>
	public class SqlOpenPortsProviderBase : OpenPortsProviderBase
	{
		#region Private Members

		// private members for managed properties
		// -------------------------------------------------------
		private string _connectionString = null;
		private string _providerInvariantName = null;
	
		private bool _useStoredProcedure = false;
		
		#endregion
	
		#region Constructors

		/// <summary>
		/// 	Initializes a new instance of the <see cref="SqlOpenPortsProviderBase"/> class.
		/// </summary>
		public SqlOpenPortsProviderBase()
		{
		}

		/// <summary>
		/// 	Initializes a new instance of the <see cref="SqlOpenPortsProviderBase"/> class.
		/// </summary>
		/// <param name="connectionString">The connection string.</param>
		/// <param name="useStoredProcedure">if set to <c>true</c> [use stored procedure].</param>
		/// <param name="providerInvariantName">Name of the provider invariant.</param>
		public SqlOpenPortsProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			this._connectionString = connectionString;
			this._useStoredProcedure = useStoredProcedure;
			this._providerInvariantName = providerInvariantName;
		}
		
		#endregion
		
		#region Properties
		
		/// <summary>
		/// 	Gets or sets the connection string.
		/// </summary>
		/// <value>The connection string.</value>
		public string ConnectionString
		{
			get {return _connectionString;}
			set {_connectionString = value;}
		}
		
		/// <summary>
		/// 	Gets or sets a value indicating whether [use stored procedure].
		/// </summary>
		/// <value><c>true</c> if [use stored procedure]; otherwise, <c>false</c>.</value>		
		public bool UseStoredProcedure
		{
			get {return _useStoredProcedure;}
			set {_useStoredProcedure = value;}
		}
		
		/// <summary>
		/// 	Gets or sets the name of the provider invariant.
		/// </summary>
		/// <value>The name of the provider invariant.</value>
		public string ProviderInvariantName
		{
			get {return _providerInvariantName;}
			set {_providerInvariantName = value;}
		}
		#endregion		

		#region Delete Methods

		/// <summary>
		///    Deletes a row from the OpenPorts table.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="discoveryDataID">DiscoveryDataID </param>
		/// <param name="portNumber">PortNumber </param>
		/// <param name="portTypeEnumID">PortTypeEnumID </param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, int discoveryDataID, int portNumber, int portTypeEnumID)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);

			// Each call creates its own SqlDatabase from the connection string; with a transaction
			// manager, the command runs on that manager's connection instead.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.OpenPorts_Delete", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@DiscoveryDataID", DbType.Int32, discoveryDataID);
			database.AddInParameter(commandWrapper, "@PortNumber", DbType.Int32, portNumber);
			database.AddInParameter(commandWrapper, "@PortTypeEnumID", DbType.Int32, portTypeEnumID);
			
			// The Requesting event is raised before the command runs and the Requested event after
			// it, so handlers can inspect or change the command first.
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Delete"));
			
			int results = 0;
			if ((transactionManager != null))
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			

			// Remove entity being tracked by the EntityManager
			if (DataRepository.Provider.EnableEntityTracking)
			{
				// The key is built from the same three values and in the same order as the
				// composite primary key.
				EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(OpenPorts), discoveryDataID, portNumber, portTypeEnumID));
			}
			OnDataRequested(new CommandEventArgs(commandWrapper, "Delete"));
			
			// The affected-row count decides the result: 0 returns false, any other value returns
			// true.
			if(results == 0)
				return false;		
			commandWrapper = null;			
		
			return Convert.ToBoolean(results);
		}
		
		#endregion
		
		#region Find Methods
		
		/// <summary>
		///    Fill a TList&lt;OpenPorts&gt; from the rows matching the where clause.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">Specifies the condition for the rows returned by a query</param>
		/// <param name="start">Start index to read move to last page</param>
		/// <param name="pageLength">Number of records needs to read </param>
		/// <param name="count">Number of records in database matching the filter specified</param>
		/// <returns>Returns a  typed collection of OpenPorts objects.</returns>
		public override TList<OpenPorts> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			// Preset so callers get -1 when the query is refused or no total is returned.
			count = -1;
			// A semicolon anywhere in the clause returns an empty list without touching the
			// database; count stays -1.
			if (whereClause.IndexOf(";") > -1)
			{
				return new TList<OpenPorts>();
			}
			
			SqlDatabase database = new SqlDatabase(_connectionString);

			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.OpenPorts_Find", _useStoredProcedure);

			// If the parameter value contains an 'OR' then use the semi-colon ";" then make sure the according Stored Procedure has been modified to accomadate this change
			bool hasOrInWhereClause = false;
			// A match at index 0 is not counted, so a clause that begins with " OR " leaves the
			// flag false.
			if (whereClause.IndexOf(" OR ") > 0)
				hasOrInWhereClause = true;

			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, hasOrInWhereClause);
			
			// All three filters start as DBNull, so a column the clause never mentions is sent as
			// null.
			database.AddInParameter(commandWrapper, "@DiscoveryDataID", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@PortNumber", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@PortTypeEnumID", DbType.Int32, DBNull.Value);

			// AND and OR are both turned into one separator, so the split conditions lose which
			// joiner was used; only the @SearchUsingOR flag tells the procedure how to combine
			// them. Only the upper-case forms with single spaces around them are recognised.
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			string[] conditions = whereClause.ToLower().Split('|');
			char[] equalSeparator = new char[] { '=' };
			char[] quoteSeparator = new char[] { '\'' };

			foreach (string s in conditions)
			{
				// do we have a DiscoveryDataID whereclause???
				if (s.Trim().StartsWith("discoverydataid ") || s.Trim().StartsWith("discoverydataid="))
				{
					// The column name is removed, then a leading '=' and surrounding single quotes
					// are trimmed, so "PortNumber = '80'" yields the string "80" for the Int32
					// parameter. The value is lower-cased with the rest of the clause.
					database.SetParameterValue(commandWrapper, "@DiscoveryDataID", s.Replace("discoverydataid", "").Trim().TrimStart(equalSeparator).Trim().Trim(quoteSeparator));
					continue;
				}

				// do we have a PortNumber whereclause???
				if (s.Trim().StartsWith("portnumber ") || s.Trim().StartsWith("portnumber="))
				{
					database.SetParameterValue(commandWrapper, "@PortNumber", s.Replace("portnumber", "").Trim().TrimStart(equalSeparator).Trim().Trim(quoteSeparator));
					continue;
				}

				// do we have a PortTypeEnumID whereclause???
				if (s.Trim().StartsWith("porttypeenumid ") || s.Trim().StartsWith("porttypeenumid="))
				{
					database.SetParameterValue(commandWrapper, "@PortTypeEnumID", s.Replace("porttypeenumid", "").Trim().TrimStart(equalSeparator).Trim().Trim(quoteSeparator));
					continue;
				}

				// Any condition that names none of the three key columns aborts the whole search
				// before the command runs, including an empty piece produced by an empty clause.
				throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + s);
			}
			IDataReader reader = null;

			TList<OpenPorts> tmp = new TList<OpenPorts>();
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", tmp));
				if ((transactionManager != null))
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				// Paging happens on the client: Fill receives start and pageLength and picks the
				// rows from the full result set.
				OpenPortsProviderBaseCore.Fill(reader, tmp, start, pageLength);
				// The total comes from an optional second result set; if the procedure returns
				// none, count stays -1.
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
				OnDataRequested(new CommandEventArgs(commandWrapper, "Find", tmp));
			}
			finally
			{
				// Closing the reader here also runs when Fill or reading the total throws.
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			return tmp;
		}
		
		/// <summary>
		///    Fill a TList&lt;OpenPorts&gt;
		///    If a DataReader is provided, it uses the data in the DataReader otherwise it queries the database for the records to fill the TList.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="parameters">Dynamic construction of the SQL-Filter <see cref="SqlFilterParameterCollection"/></param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the SQL-Expression</param>
		/// <param name="start">Start index to read</param>
		/// <param name="pageLength">Number of records needs to read </param>
		/// <param name="count">Number of records in database matching the filter specified</param>
		/// <returns>Returns a  typed collection of OpenPorts objects.</returns>
		public override TList<OpenPorts> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);

			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.OpenPorts_Find_Dynamic", typeof(OpenPortsColumn), parameters, orderBy, start, pageLength);

			if (parameters != null)
			{
				foreach (SqlFilterParameter parameter in parameters)
				database.AddInParameter(commandWrapper, parameter.Name, parameter.DbType, parameter.GetValue());
			}

			TList<OpenPorts> tmp = new TList<OpenPorts>();
			IDataReader reader = null;
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", tmp));
				if ((transactionManager != null))
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				// Here the command built from the filter collection already carries start and
				// pageLength, so every row returned is kept.
				OpenPortsProviderBaseCore.Fill(reader, tmp, 0, int.MaxValue);
				// Defaults to the number of rows read, so count is still meaningful when no second
				// result set follows.
				count = tmp.Count;
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
				OnDataRequested(new CommandEventArgs(commandWrapper, "Find", tmp));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			return tmp;
		}
		
		#endregion Find Methods
		
		#region GetAll Methods
  
		/// <summary>
		///    Returns all rows from the OpenPorts table.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Start index to read</param>
		/// <param name="pageLength">Number of records needs to read </param>
		/// <param name="count">Number of records in database matching the filter specified</param>
		/// <returns>Returns a  typed collection of OpenPorts objects.</returns>
		public override TList<OpenPorts> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.OpenPorts_Get_List", _useStoredProcedure);
			IDataReader reader = null;

			TList<OpenPorts> tmp = new TList<OpenPorts>();
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetAll", tmp));
				if ((transactionManager != null))
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				OpenPortsProviderBaseCore.Fill(reader, tmp, start, pageLength);
				// The total is -1 unless the procedure returns a second result set holding it.
				count = -1;
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetAll", tmp));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			return tmp;
		}
	
		#endregion
		
		#region PagedList Methods

		/// <summary>
		/// 	Gets OpenPorts records from the OpenPorts table as TList&lt;OpenPorts&gt;
		/// </summary>
		/// <remarks>
		///		Operators must be one of the following strings: "=", "&lt;", "&gt;", "&gt;=", "&lt;=", "&lt;&gt;", "LIKE", "ILIKE"
		/// </remarks>        
		/// <param name="whereClause">Specifies the condition for the rows returned by a query</param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the SQL-Expression</param>
		/// <param name="start">Inex of the page you want to get records from</param>
		/// <param name="pageLength">The size of the rows per page you want to return</param>
		/// <param name="count">Number of records in database matching the filter specified</param>
		/// <returns>TList object</returns>
		public override TList<OpenPorts> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.OpenPorts_GetPaged", _useStoredProcedure);		
			// The where and order-by text is passed to the procedure as string parameters.
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);
			IDataReader reader =null;

			TList<OpenPorts> tmp = new TList<OpenPorts>();
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetPaged", tmp));
				if ((transactionManager != null))
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				// The procedure pages with @PageIndex and @PageSize, so all rows it returns are
				// kept.
				OpenPortsProviderBaseCore.Fill(reader, tmp, 0, int.MaxValue);
				// Stays the row count of this page unless the procedure also returns a total in a
				// second result set.
				count = tmp.Count;
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetPaged", tmp));
			}
			catch (Exception)
			{                
				throw;
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			return tmp;
		}

		#endregion		
		
		#region Get By Foreign Key Functions
		
		#region GetByDiscoveryDataID

		///<summary>
		/// 	Gets OpenPorts objects from the DataSource based on the DiscoveryDataID key.
		///	OpenPorts_DeviceDiscoveryData_FK
        /// </summary>
        /// <param name="discoveryDataID">DiscoveryDataID</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a <see cref="TList&lt;OpenPorts&gt;"/> instance.</returns>
		public override TList<OpenPorts> GetByDiscoveryDataID(TransactionManager transactionManager, int discoveryDataID, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);

			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.OpenPorts_GetByDiscoveryDataID", _useStoredProcedure);
 
			database.AddInParameter(commandWrapper, "@DiscoveryDataID", DbType.Int32, discoveryDataID);

			IDataReader reader = null;
			TList<OpenPorts> tmp = new TList<OpenPorts>();
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByDiscoveryDataID", tmp));
				if ((transactionManager != null))
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				OpenPortsProviderBaseCore.Fill(reader, tmp, start, pageLength);
				count = -1;
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByDiscoveryDataID", tmp));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			return tmp;
		}
		
		#endregion
		
		#region GetByPortTypeEnumID

		///<summary>
		/// 	Gets OpenPorts objects from the DataSource based on the PortTypeEnumID key.
		///	OpenPorts_RefWizardImageType
        /// </summary>
        /// <param name="portTypeEnumID">PortTypeEnumID</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a <see cref="TList&lt;OpenPorts&gt;"/> instance.</returns>
		public override TList<OpenPorts> GetByPortTypeEnumID(TransactionManager transactionManager, int portTypeEnumID, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);

			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.OpenPorts_GetByPortTypeEnumID", _useStoredProcedure);
 
			database.AddInParameter(commandWrapper, "@PortTypeEnumID", DbType.Int32, portTypeEnumID);

			IDataReader reader = null;
			TList<OpenPorts> tmp = new TList<OpenPorts>();
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByPortTypeEnumID", tmp));
				if ((transactionManager != null))
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				OpenPortsProviderBaseCore.Fill(reader, tmp, start, pageLength);
				count = -1;
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByPortTypeEnumID", tmp));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			return tmp;
		}

		#endregion

		#endregion
				
		#region Custom Methods
		#region GetByDiscoveryDataIDPortNumberPortTypeEnumID

		///<summary>
		/// 	Gets rows from the DataSource based on table's composite key index.
		/// </summary>
		/// <param name="discoveryDataID">DiscoveryDataID </param>
		/// <param name="portNumber">PortNumber </param>
		/// <param name="portTypeEnumID">PortTypeEnumID </param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>An instance of the <see cref="OpenPorts"/> class, or null if no row was found.</returns>
		/// <exception cref="DataException">More than one row was returned.</exception>		
		public override OpenPorts GetByDiscoveryDataIDPortNumberPortTypeEnumID(TransactionManager transactionManager, int discoveryDataID, int portNumber, int portTypeEnumID, int start, int pageLength, out int count)
		{
		
			SqlDatabase database = new SqlDatabase(_connectionString);

			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.OpenPorts_GetByDiscoveryDataIDPortNumberPortTypeEnumID", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@DiscoveryDataID", DbType.Int32, discoveryDataID);
			database.AddInParameter(commandWrapper, "@PortNumber", DbType.Int32, portNumber);
			database.AddInParameter(commandWrapper, "@PortTypeEnumID", DbType.Int32, portTypeEnumID);
				
			IDataReader reader = null;

            TList<OpenPorts> tmp = new TList<OpenPorts>();

			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByDiscoveryDataIDPortNumberPortTypeEnumID", tmp));
				if ((transactionManager != null))
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				// start and pageLength also limit this lookup, so a page that skips the single
				// match gives null.
				OpenPortsProviderBaseCore.Fill(reader, tmp, start, pageLength);
				count = -1;
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByDiscoveryDataIDPortNumberPortTypeEnumID", tmp));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}

			// The composite key should match at most one row; zero rows give null and two or more
			// throw a DataException.
			if (tmp.Count == 1)
			{
				return tmp[0];
                }
			
			
			if (tmp.Count == 0)
			{
				return null;
                }
			
			// more than 1 row was returned 
			// Throw Exception
			throw new DataException("Cannot find the unique instance of the class.");
		}
		
		#endregion GetByDiscoveryDataIDPortNumberPortTypeEnumID

		#endregion
		
		#region BulkInsert

		/// <summary>
		///	Bulk insert all <see cref="OpenPorts"/> items.
		/// </summary>
		/// <param name="entities">List&lt;OpenPorts&gt;</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<OpenPorts> entities)
		{
			
			SqlBulkCopy bulkCopy = null;
			// Inside an open transaction the bulk copy reuses its connection and transaction so
			// the rows commit or roll back with the rest of the work; otherwise it opens its own
			// connection from the connection string.
			if ((transactionManager != null) && (transactionManager.IsOpen))
			{
				SqlConnection conn = transactionManager.TransactionObject.Connection as SqlConnection;
				SqlTransaction transaction = transactionManager.TransactionObject as SqlTransaction;
				// CheckConstraints makes the server enforce table constraints during the copy, so
				// a violating row fails the write.
				bulkCopy = new SqlBulkCopy(conn, SqlBulkCopyOptions.CheckConstraints, transaction);
			}
			else
			{
				bulkCopy = new SqlBulkCopy(this._connectionString, SqlBulkCopyOptions.CheckConstraints);
			}
			
			// In seconds. It applies to the whole WriteToServer call.
			bulkCopy.BulkCopyTimeout = 360;
			bulkCopy.DestinationTableName = "OpenPorts";

			DataTable dataTable = new DataTable();
				// Every key column rejects nulls, so an entity with a missing key fails while the
				// table is being filled, before anything is sent to the server.
				dataTable.Columns.Add("DiscoveryDataID", typeof(Int32)).AllowDBNull = false;
				dataTable.Columns.Add("PortNumber", typeof(Int32)).AllowDBNull = false;
				dataTable.Columns.Add("PortTypeEnumID", typeof(Int32)).AllowDBNull = false;

			// Source and destination names are mapped explicitly, so the column order of the
			// destination table does not matter.
			bulkCopy.ColumnMappings.Add("DiscoveryDataID", "DiscoveryDataID");
			bulkCopy.ColumnMappings.Add("PortNumber", "PortNumber");
			bulkCopy.ColumnMappings.Add("PortTypeEnumID", "PortTypeEnumID");

			foreach (OpenPorts entity in entities)
			{
				// filter out items which does not have a PK or have ChangeTracker = New and requires insert
				if (entity.EntityState == EntityState.Added)
				{
					DataRow dataRow = dataTable.NewRow();
						dataRow["DiscoveryDataID"] = entity.DiscoveryDataID;
						dataRow["PortNumber"] = entity.PortNumber;
						dataRow["PortTypeEnumID"] = entity.PortTypeEnumID;
					 dataTable.Rows.Add(dataRow);
				}					
			}
			
			// If this throws, the loop below never runs, so the entities stay in the Added state.
			try
			{
				bulkCopy.WriteToServer(dataTable);
			}
			finally
			{
				bulkCopy.Close();
			}
			
			// sync up with TrackChanges
			foreach (OpenPorts entity in entities)
			{
				// Only entities that were in the Added state are marked as accepted, matching the
				// set copied above.
				if (entity.EntityState == EntityState.Added)
				{
					entity.AcceptChanges();
				}
			}
		}
		
		#endregion BulkInsert		

	#region Insert Methods

		/// <summary>
		///  Inserts a OpenPorts record. 
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">OpenPorts</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Insert(TransactionManager transactionManager, OpenPorts entity)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);

			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.OpenPorts_Insert", _useStoredProcedure);

			database.AddInParameter(commandWrapper, "@DiscoveryDataID", DbType.Int32, entity.DiscoveryDataID);
			database.AddInParameter(commandWrapper, "@PortNumber", DbType.Int32, entity.PortNumber);
			database.AddInParameter(commandWrapper, "@PortTypeEnumID", DbType.Int32, entity.PortTypeEnumID);

			int results = 0;
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Insert", entity));
			if ((transactionManager != null))
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}

			// Refresh Entity's OriginalXXX properties
			entity.OriginalDiscoveryDataID = entity.DiscoveryDataID;
			entity.OriginalPortNumber = entity.PortNumber;
			entity.OriginalPortTypeEnumID = entity.PortTypeEnumID;

			// Runs whatever the affected-row count is, so the entity is marked unchanged even when
			// results is 0.
			entity.AcceptChanges();
			OnDataRequested(new CommandEventArgs(commandWrapper, "Insert", entity));
			// Returns true for any non-zero affected-row count.
			return Convert.ToBoolean(results);
		}
		
		#endregion
		#region Update Methods
        
		/// <summary>
		///  Update all changed items in the OpenPorts table.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">OpenPorts</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Update(TransactionManager transactionManager, OpenPorts entity)
		{
            
			SqlDatabase database = new SqlDatabase(_connectionString);

			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.OpenPorts_Update", _useStoredProcedure);

			database.AddInParameter(commandWrapper, "@DiscoveryDataID", DbType.Int32, entity.DiscoveryDataID);
			// The Original values identify the row to change, so one or more key columns can be
			// changed in a single update.
			database.AddInParameter(commandWrapper, "@OriginalDiscoveryDataID", DbType.Int32, entity.OriginalDiscoveryDataID);
			database.AddInParameter(commandWrapper, "@PortNumber", DbType.Int32, entity.PortNumber);
			database.AddInParameter(commandWrapper, "@OriginalPortNumber", DbType.Int32, entity.OriginalPortNumber);
			database.AddInParameter(commandWrapper, "@PortTypeEnumID", DbType.Int32, entity.PortTypeEnumID);
			database.AddInParameter(commandWrapper, "@OriginalPortTypeEnumID", DbType.Int32, entity.OriginalPortTypeEnumID);

			int results = 0;
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Update", entity));
			if ((transactionManager != null))
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}

			// The tracked copy is dropped because its tracking key may depend on the old key
			// values.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}	
			// Refresh Entity's OriginalXXX properties
			entity.OriginalDiscoveryDataID = entity.DiscoveryDataID;
			entity.OriginalPortNumber = entity.PortNumber;
			entity.OriginalPortTypeEnumID = entity.PortTypeEnumID;

			entity.AcceptChanges();
			OnDataRequested(new CommandEventArgs(commandWrapper, "Update", entity));
			// Returns false when no row matched the original key, but the entity has already been
			// accepted and its originals replaced.
			return Convert.ToBoolean(results);
		}
		
		#endregion
				
	} // End of Class
} // End of namespace
