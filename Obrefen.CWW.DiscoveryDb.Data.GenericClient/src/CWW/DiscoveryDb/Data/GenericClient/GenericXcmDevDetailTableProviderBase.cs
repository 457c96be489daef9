#region using

using System;
using System.Data;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;

using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;

#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.GenericClient
{
	///<summary>
	/// This class is the Generic Data Access Layer (DAL) implementation for the XcmDevDetailTable object.
	///</summary>	
	public class GenericXcmDevDetailTableProviderBase : XcmDevDetailTableProviderBase
	{
		#region Private Members
		
		private string _connectionString;
		private bool _useStoredProcedure;
		private string _providerInvariantName;
		private DbProviderFactory _providerFactory;
		
		#endregion

		///<summary>
		/// Constructs a new instance of the <see cref="GenericXcmDevDetailTableProviderBase"/> class.
		///</summary>
		public GenericXcmDevDetailTableProviderBase()
		{
		}
		///<summary>
		/// Constructs a new instance of the <see cref="GenericXcmDevDetailTableProviderBase"/> class using the specified database provider name, connection string and indication to use stored procedure.
		///</summary>
		/// <param name="connectionString">The connection string for connect to the database.</param>
		/// <param name="useStoredProcedure">Use stored procedure if true; otherwise use SQL statement.</param>
		/// <param name="providerInvariantName">Specify invariant provider name. For SQL server, this value is "System.Data.SqlClient"; for OleDb, this value is "System.Data.OleDb"; for ODBC, this value is "System.Data.Odbc"; or for Oracle, this value is "System.Data.OracleClient".</param>
		public GenericXcmDevDetailTableProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
			// The factory is resolved here and again whenever ProviderInvariantName is set.
			_providerFactory = DbProviderFactories.GetFactory(_providerInvariantName);
		}
		/// <summary>
		/// Gets or sets connection string.
		/// </summary>
		/// <value></value>
		public string ConnectionString
		{
			get { return _connectionString; }
			set { _connectionString = value; }
		}
		/// <summary>
		/// Gets or sets indication stored procedure to be use or not. If true use stored procedure; otherwise use SQL statement.
		/// </summary>
		public bool UseStoredProcedure
		{
			get { return _useStoredProcedure; }
			set { _useStoredProcedure = value; }
		}
		/// <summary>
		/// Gets or sets invariant provider name.
		/// </summary>
		/// <value>Specify invariant provider name. For SQL server, this value is "System.Data.SqlClient"; for OleDb, this value is "System.Data.OleDb"; for ODBC, this value is "System.Data.Odbc"; or for Oracle, this value is "System.Data.OracleClient".</value>
		public string ProviderInvariantName
		{
			get { return _providerInvariantName; }
			set { _providerInvariantName = value; _providerFactory = DbProviderFactories.GetFactory(value); }
		}
		
		#region Delete Methods
		
		/// <summary>
		///	Deletes a row from the DataSource.
		/// </summary>
		/// <remarks>This method is generally not recommended to be used.</remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="xcmDevDetail_Id">Key xcmDevDetail_Id.</param>
		/// <returns>Returns true if operation suceeded.</returns>		
		public override bool Delete(TransactionManager transactionManager, System.Int32 xcmDevDetail_Id)
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.XcmDevDetailTable_Delete", _useStoredProcedure, _providerInvariantName);
			database.AddInParameter(commandWrapper, "@XcmDevDetail_Id", DbType.Int32, xcmDevDetail_Id);
			
			int results = 0;
			// A caller transaction makes the delete part of that unit of work. Otherwise it runs
			// on its own connection and commits at once.
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager,commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database,commandWrapper);
			}
			
			// Tracking is stopped whether or not a row was deleted, so a cached instance for this
			// key is dropped in either case.
			if (DataRepository.Provider.EnableEntityTracking)
				EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(XcmDevDetailTable), xcmDevDetail_Id));
			
			// A row count of zero means no row had this key. Any nonzero count, including a
			// negative one from a provider that reports none, gives true.
			if (results == 0)
				return false;
				
			return Convert.ToBoolean(results);
		}
		
		#endregion
		
		#region Find Methods
		
		/// <summary>
		/// Finds Records based on a whereClause.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">Where clause to be used for search.
		/// Supports parameterized queries when passing variables as part of where clause. 
		/// Specify Parameter Name and the value in the ParameterValues property.
		/// <para>E.g. AddressID = :AddressID </para>
		/// <para>E.g. :ProductID = ProductID </para>
		/// </param>
		/// <param name="start">Record number from which to start the display.</param>
		/// <param name="pageLength">Total number of rows to be returned.</param>
		/// <param name="count">The number of total rows returned. This parameter gets populated after executing the method.</param>
		/// <returns>Returns a typed collection of XcmDevDetailTable objects.</returns>
		/// <remarks>Operators must be capitalized (OR, AND, NOT, IN, BETWEEN)</remarks>
		public override TList<XcmDevDetailTable> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			// The count stays -1 unless the procedure returns a second result set holding a total.
			count = -1;
			// A clause containing a semicolon returns an empty list with count still -1. The
			// command is never built or run.
			if(whereClause.IndexOf(";") > -1)
				return new TList<XcmDevDetailTable>(); 
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.XcmDevDetailTable_Find", _useStoredProcedure, _providerInvariantName);
			bool searchUsingOR = false;
			// This is a plain substring test on the clause as passed in. Any uppercase " OR " after
			// position 0 switches the procedure to OR matching, even when it sits inside a value.
			if (whereClause.IndexOf(" OR ") > 0)
			{
				searchUsingOR = true;
			}
			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, searchUsingOR);
			// Every criterion starts as DBNull, and only the columns named in the clause get a
			// value. A column that is not named is passed as null to the procedure.
			database.AddInParameter(commandWrapper, "@XcmDevDetail_Id", DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@DiscoveryDataFK", DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@XcmDevDetail_Desc", DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@XcmDevDetail_Max", DbType.Int64, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@XcmDevDetail_Cur", DbType.Int64, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@XcmDevDetail_Eol", DbType.Int64, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@XcmDevDetail_PollTime", DbType.DateTime, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@XcmDevDetail_Unit", DbType.Int32, System.DBNull.Value);
			// Splitting happens before lowercasing, so only uppercase " AND " and " OR " act as
			// separators. A value holding either word in uppercase is split as well; for example
			// "xcmdevdetail_desc = 'A AND B'" yields two parts, and the second part throws.
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			// Parts are lowercased before prefix matching, so column names match in any case. The
			// values are lowercased too, including string values for the description.
			string[] parameters  = whereClause.ToLower().Split('|');
			char[] symbols = {'='};
			char[] specialChar = {'\''};
			foreach (string param in parameters)
			{
				// A part matches only when the column name is followed by a space or "=", so
				// "xcmdevdetail_idx=1" does not match the id branch. The value is what remains
				// after removing the name, a leading "=" and surrounding single quotes. For
				// example " xcmdevdetail_id = '5' " gives "5". Only "=" is stripped, so other
				// operators stay in the value.
				if (param.Trim().StartsWith("xcmdevdetail_id ") || param.Trim().StartsWith("xcmdevdetail_id="))
					database.SetParameterValue(commandWrapper, "@xcmDevDetail_Id", param.Replace("xcmdevdetail_id", "").Trim().TrimStart(symbols).Trim().Trim(specialChar));
				else
				if (param.Trim().StartsWith("discoverydatafk ") || param.Trim().StartsWith("discoverydatafk="))
					database.SetParameterValue(commandWrapper, "@DiscoveryDataFK", param.Replace("discoverydatafk", "").Trim().TrimStart(symbols).Trim().Trim(specialChar));
				else
				if (param.Trim().StartsWith("xcmdevdetail_desc ") || param.Trim().StartsWith("xcmdevdetail_desc="))
					database.SetParameterValue(commandWrapper, "@xcmDevDetail_Desc", param.Replace("xcmdevdetail_desc", "").Trim().TrimStart(symbols).Trim().Trim(specialChar));
				else
				if (param.Trim().StartsWith("xcmdevdetail_max ") || param.Trim().StartsWith("xcmdevdetail_max="))
					database.SetParameterValue(commandWrapper, "@xcmDevDetail_Max", param.Replace("xcmdevdetail_max", "").Trim().TrimStart(symbols).Trim().Trim(specialChar));
				else
				if (param.Trim().StartsWith("xcmdevdetail_cur ") || param.Trim().StartsWith("xcmdevdetail_cur="))
					database.SetParameterValue(commandWrapper, "@xcmDevDetail_Cur", param.Replace("xcmdevdetail_cur", "").Trim().TrimStart(symbols).Trim().Trim(specialChar));
				else
				if (param.Trim().StartsWith("xcmdevdetail_eol ") || param.Trim().StartsWith("xcmdevdetail_eol="))
					database.SetParameterValue(commandWrapper, "@xcmDevDetail_Eol", param.Replace("xcmdevdetail_eol", "").Trim().TrimStart(symbols).Trim().Trim(specialChar));
				else
				if (param.Trim().StartsWith("xcmdevdetail_polltime ") || param.Trim().StartsWith("xcmdevdetail_polltime="))
					database.SetParameterValue(commandWrapper, "@xcmDevDetail_PollTime", param.Replace("xcmdevdetail_polltime", "").Trim().TrimStart(symbols).Trim().Trim(specialChar));
				else
				if (param.Trim().StartsWith("xcmdevdetail_unit ") || param.Trim().StartsWith("xcmdevdetail_unit="))
					database.SetParameterValue(commandWrapper, "@xcmDevDetail_Unit", param.Replace("xcmdevdetail_unit", "").Trim().TrimStart(symbols).Trim().Trim(specialChar));
				else
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + param);
			}
			IDataReader reader = null;
			TList<XcmDevDetailTable> rows = new TList<XcmDevDetailTable>();
			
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
				// Paging happens on the client. Fill is given start and pageLength, and the
				// procedure receives no paging parameters.
				XcmDevDetailTableProviderBaseCore.Fill(reader, rows, start, pageLength);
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
					reader.Close();
			}
			return rows;
		}
		
		
		/// <summary>
		/// Finds rows in the DataSource that match the parameters specified in the SqlFilterParameters.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="parameters">The criteria for the query.</param>
		/// <param name="orderBy">The name of the column to sort by.</param>
		/// <param name="count">The number of total rows returned. This parameter gets populated after executing the method.</param>
		/// <returns>Returns a typed collection of XcmDevDetailTable objects.</returns>
		public override TList<XcmDevDetailTable> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			
			// Each filter parameter is added only after the command is built. Its name must match
			// the placeholder that the dynamic command uses.
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.XcmDevDetailTable_Find_Dynamic", typeof(XcmDevDetailTableColumn), parameters, orderBy, start, pageLength, _providerInvariantName);
			if (parameters != null)
			{
				foreach (SqlFilterParameter param in parameters)
					database.AddInParameter(commandWrapper, param.Name, param.DbType, param.Value);
			}
			
			IDataReader reader = null;
			TList<XcmDevDetailTable> rows = new TList<XcmDevDetailTable>();
			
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
					
				// Every returned row is kept, because paging is handled by the command built from
				// start and pageLength. Count defaults to the number of rows read, and a second
				// result set replaces it with the total.
				XcmDevDetailTableProviderBaseCore.Fill(reader, rows, 0, int.MaxValue);
				count = rows.Count;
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
					reader.Close();
			}
			return rows;
		}
		
		#endregion Find Methods
		
		#region Get Methods
		
		/// <summary>
		/// Gets all rows from the datasource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of total rows in the DataSource.</param>
		/// <returns>Returns a typed collection of XcmDevDetailTable objects.</returns>
		public override TList<XcmDevDetailTable> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.XcmDevDetailTable_Get_List", _useStoredProcedure, _providerInvariantName);
			
			IDataReader reader = null;

			TList<XcmDevDetailTable> rows = new TList<XcmDevDetailTable>();
			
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

				XcmDevDetailTableProviderBaseCore.Fill(reader, rows, start, pageLength);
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
					reader.Close();
			}
			return rows;
		}
		/// <summary>
		/// Gets row from the datasource using the supplied indexes.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">Filter clause. This is typically used for a Where clause filter.</param>
		/// <param name="orderBy">Order by clause.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of total rows in the table.</param>
		/// <returns>Returns a typed collection of XcmDevDetailTable objects.</returns>
		/// <remarks>
		/// The <see cref="XcmDevDetailTableProviderBase.Find(TransactionManager, String, Int32, Int32, Int32)"/> method could do searching the same as what <c>GetPaged(TransactionManager, String, String, Int32, Int32, Int32)</c> does. New implementation are encouraged to favor using a <c>GetPaged(TransactionManager, String, String, Int32, Int32, Int32)</c> method rather than the Find method if there is a concern for performance (because the Find method does not support ordering). <c>SqlDataProvider</c> and <c>SqlProviderBase</c> are good examples using this suggested behavior. 
		/// </remarks>
		public override TList<XcmDevDetailTable> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.XcmDevDetailTable_GetPaged", _useStoredProcedure, _providerInvariantName, whereClause, orderBy);
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			// The value of start is passed as the page index, not as a row offset. The procedure
			// does the paging, which is why Fill reads every row it returns.
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);
			
			IDataReader reader = null;
			bool closeReader = false;

			// Without a caller transaction, a local one is opened so that the page query and the
			// count query run on the same connection. It is committed only when both succeed. If
			// either throws, it is rolled back here.
			if (transactionManager == null)
			{
				transactionManager = new TransactionManager(_connectionString, _providerInvariantName);
				transactionManager.BeginTransaction();
				closeReader = true;
			}

			TList<XcmDevDetailTable> rows = new TList<XcmDevDetailTable>();
			try
			{
				reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				// The reader must be closed before the count query runs on the same transaction,
				// which the finally block ensures.
				XcmDevDetailTableProviderBaseCore.Fill(reader, rows, 0, int.MaxValue);
				}
			catch(Exception)
			{
				if (reader != null)
					reader.Close();
				if (closeReader && transactionManager.IsOpen)
					transactionManager.Rollback();
				throw;
			}
			finally
			{
				if (reader != null)
					reader.Close();
			}
			
			DbCommand commandWrapperTotal = DbCommandProvider.GetCommandWrapper(database, "dbo.XcmDevDetailTable_GetPagedCount", _useStoredProcedure, _providerInvariantName, whereClause, orderBy);
			database.AddInParameter(commandWrapperTotal, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapperTotal, "@OrderBy", DbType.String, orderBy);
			
			// Convert.ToInt32 turns a null scalar into 0, so an empty count result reports 0 rows.
			object _rowCount = null;
			try
			{
				_rowCount = Utility.ExecuteScalar(transactionManager, commandWrapperTotal);
			}
			catch(Exception)
			{
				if (closeReader && transactionManager.IsOpen)
					transactionManager.Rollback();
				throw;
			}
			count = Convert.ToInt32(_rowCount);
			
			if (closeReader)
			{
				transactionManager.Commit();
			}

			return rows;
		}
		
		
		
		/// <summary>
		/// Gets rows from the datasource based on the DiscoveryDataFK key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="discoveryDataFK"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of total rows in the table.</param>
		/// <returns>Returns a typed collection of XcmDevDetailTable objects.</returns>
		public override TList<XcmDevDetailTable> GetByDiscoveryDataFK(TransactionManager transactionManager, System.Int32 discoveryDataFK, int start, int pageLength, out int count)
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.XcmDevDetailTable_GetByDiscoveryDataFK", _useStoredProcedure, _providerInvariantName);
			
			database.AddInParameter(commandWrapper, "@DiscoveryDataFK", DbType.Int32, discoveryDataFK);
			
			IDataReader reader = null;
			TList<XcmDevDetailTable> rows = new TList<XcmDevDetailTable>();
			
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
				
				XcmDevDetailTableProviderBaseCore.Fill(reader, rows, start, pageLength);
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
					reader.Close();
			}
			return rows;
		}
		
		/// <summary>
		/// Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="xcmDevDetail_Id">Key xcmDevDetail_Id.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public override XcmDevDetailTable GetByXcmDevDetail_Id(TransactionManager transactionManager, System.Int32 xcmDevDetail_Id, int start, int pageLength, out int count)
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.XcmDevDetailTable_GetByXcmDevDetail_Id", _useStoredProcedure, _providerInvariantName);
			
			database.AddInParameter(commandWrapper, "@XcmDevDetail_Id", DbType.Int32, xcmDevDetail_Id);
			
			IDataReader reader = null;
			
			TList<XcmDevDetailTable> rows = new TList<XcmDevDetailTable>();
			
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
				
				XcmDevDetailTableProviderBaseCore.Fill(reader, rows, start, pageLength);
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
					reader.Close();
			}
			
			
			// More than one row for a primary key raises DataException, and no rows returns null.
			// The start and pageLength values also limit which rows Fill keeps, so a page that
			// skips the match returns null.
			if(rows.Count == 1)
				return rows[0];
			else if(rows.Count == 0)
				return null;
			else
				throw new DataException("Cannot find the unique instance of the class.");
		}
		

		#endregion
		
		#region BulkInsert
		/// <summary>
		/// Saves an entire collection to the database at once using bulk insert.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entities">XcmDevDetailTable collection.</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<XcmDevDetailTable> entities)
		{
			#region BulkInsert
			
			System.Data.SqlClient.SqlBulkCopy copy = null;

			// The caller's transaction is used only when it is open. Otherwise the copy opens its
			// own connection from the connection string and runs outside any transaction. The
			// casts assume a SQL Server connection and transaction, and a different provider gives
			// null here.
			if(transactionManager != null && transactionManager.IsOpen)
				{
					System.Data.SqlClient.SqlConnection _sqlConn = transactionManager.TransactionObject.Connection as System.Data.SqlClient.SqlConnection;
					System.Data.SqlClient.SqlTransaction _sqlTrans = transactionManager.TransactionObject as System.Data.SqlClient.SqlTransaction;
					// CheckConstraints makes the server enforce check and foreign key constraints
					// during the copy, so a DiscoveryDataFK with no parent fails the whole write.
					copy = new System.Data.SqlClient.SqlBulkCopy(_sqlConn, System.Data.SqlClient.SqlBulkCopyOptions.CheckConstraints, _sqlTrans);
				}
				else
				{
					copy = new System.Data.SqlClient.SqlBulkCopy(_connectionString,System.Data.SqlClient.SqlBulkCopyOptions.CheckConstraints); 
				}

			// The timeout is in seconds, so 360 allows six minutes for the whole copy.
			copy.BulkCopyTimeout = 360;
			copy.DestinationTableName = "XcmDevDetailTable";

			DataTable table = new DataTable();
			// The id column is copied as given. Whether the server keeps it or generates its own
			// depends on the table, since no KeepIdentity option is set.
			table.Columns.Add("xcmDevDetail_Id", typeof(System.Int32));
			table.Columns["xcmDevDetail_Id"].AllowDBNull = false; 
			table.Columns.Add("DiscoveryDataFK", typeof(System.Int32));
			table.Columns["DiscoveryDataFK"].AllowDBNull = false; 
			table.Columns.Add("xcmDevDetail_Desc", typeof(System.String));
			table.Columns["xcmDevDetail_Desc"].AllowDBNull = true; 
			table.Columns.Add("xcmDevDetail_Max", typeof(System.Int64));
			table.Columns["xcmDevDetail_Max"].AllowDBNull = true; 
			table.Columns.Add("xcmDevDetail_Cur", typeof(System.Int64));
			table.Columns["xcmDevDetail_Cur"].AllowDBNull = true; 
			table.Columns.Add("xcmDevDetail_Eol", typeof(System.Int64));
			table.Columns["xcmDevDetail_Eol"].AllowDBNull = true; 
			table.Columns.Add("xcmDevDetail_PollTime", typeof(System.DateTime));
			table.Columns["xcmDevDetail_PollTime"].AllowDBNull = true; 
			table.Columns.Add("xcmDevDetail_Unit", typeof(System.Int32));
			table.Columns["xcmDevDetail_Unit"].AllowDBNull = true; 
			
			copy.ColumnMappings.Add("xcmDevDetail_Id", "xcmDevDetail_Id");
			copy.ColumnMappings.Add("DiscoveryDataFK", "DiscoveryDataFK");
			copy.ColumnMappings.Add("xcmDevDetail_Desc", "xcmDevDetail_Desc");
			copy.ColumnMappings.Add("xcmDevDetail_Max", "xcmDevDetail_Max");
			copy.ColumnMappings.Add("xcmDevDetail_Cur", "xcmDevDetail_Cur");
			copy.ColumnMappings.Add("xcmDevDetail_Eol", "xcmDevDetail_Eol");
			copy.ColumnMappings.Add("xcmDevDetail_PollTime", "xcmDevDetail_PollTime");
			copy.ColumnMappings.Add("xcmDevDetail_Unit", "xcmDevDetail_Unit");

			foreach(XcmDevDetailTable entity in entities)
			{
				// Only entities in the Added state are copied. All others are skipped and keep
				// their state.
				if ( entity.EntityState == EntityState.Added )
				{
					DataRow row = table.NewRow();
					row["xcmDevDetail_Id"] = entity.XcmDevDetail_Id;
					row["DiscoveryDataFK"] = entity.DiscoveryDataFK;
					row["xcmDevDetail_Desc"] = entity.XcmDevDetail_Desc;
					if (entity.XcmDevDetail_Max.HasValue)
						row["xcmDevDetail_Max"] = entity.XcmDevDetail_Max;
					else
						row["xcmDevDetail_Max"] = System.DBNull.Value;
					if (entity.XcmDevDetail_Cur.HasValue)
						row["xcmDevDetail_Cur"] = entity.XcmDevDetail_Cur;
					else
						row["xcmDevDetail_Cur"] = System.DBNull.Value;
					if (entity.XcmDevDetail_Eol.HasValue)
						row["xcmDevDetail_Eol"] = entity.XcmDevDetail_Eol;
					else
						row["xcmDevDetail_Eol"] = System.DBNull.Value;
					if (entity.XcmDevDetail_PollTime.HasValue)
						row["xcmDevDetail_PollTime"] = entity.XcmDevDetail_PollTime;
					else
						row["xcmDevDetail_PollTime"] = System.DBNull.Value;
					if (entity.XcmDevDetail_Unit.HasValue)
						row["xcmDevDetail_Unit"] = entity.XcmDevDetail_Unit;
					else
						row["xcmDevDetail_Unit"] = System.DBNull.Value;
					table.Rows.Add(row);
				}
			}

			try
			{
				copy.WriteToServer(table);
			}
			finally
			{
				copy.Close();
			}

			// States are accepted only after WriteToServer returns. If the copy throws, no entity
			// is marked as saved.
			foreach(XcmDevDetailTable entity in entities)
			{
				if ( entity.EntityState == EntityState.Added )
				{
					entity.AcceptChanges();
				}
			}
			
			#endregion
		}
		#endregion

		#region Insert Methods
		
		/// <summary>
		/// Inserts a XcmDevDetailTable object to the database.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">XcmDevDetailTable object to be inserted. On return, this object will contain the updated information.</param>
		/// <remarks>After inserting into the database, the XcmDevDetailTable Object will contain the updated information if any. Notable examples: identity or auto incrementing column to be used as Primary Key, columns with default values. All updated columns are put back into the specified entity.</remarks>
		/// <returns>Returns true if operation is successful.</returns>		
		public override bool Insert(TransactionManager transactionManager, XcmDevDetailTable entity)
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.XcmDevDetailTable_Insert", _useStoredProcedure, _providerInvariantName);
			
			database.AddInParameter(commandWrapper, "@DiscoveryDataFK", DbType.Int32, entity.DiscoveryDataFK);
			database.AddInParameter(commandWrapper, "@XcmDevDetail_Desc", DbType.String, entity.XcmDevDetail_Desc);
			database.AddInParameter(commandWrapper, "@XcmDevDetail_Max", DbType.Int64, ((entity.XcmDevDetail_Max != null) ? (object) (entity.XcmDevDetail_Max) : System.DBNull.Value));
			database.AddInParameter(commandWrapper, "@XcmDevDetail_Cur", DbType.Int64, ((entity.XcmDevDetail_Cur != null) ? (object) (entity.XcmDevDetail_Cur) : System.DBNull.Value));
			database.AddInParameter(commandWrapper, "@XcmDevDetail_Eol", DbType.Int64, ((entity.XcmDevDetail_Eol != null) ? (object) (entity.XcmDevDetail_Eol) : System.DBNull.Value));
			database.AddInParameter(commandWrapper, "@XcmDevDetail_PollTime", DbType.DateTime, ((entity.XcmDevDetail_PollTime != null) ? (object) (entity.XcmDevDetail_PollTime) : System.DBNull.Value));
			database.AddInParameter(commandWrapper, "@XcmDevDetail_Unit", DbType.Int32, ((entity.XcmDevDetail_Unit != null) ? (object) (entity.XcmDevDetail_Unit) : System.DBNull.Value));

			int results = 0;
			bool lookupAutoGeneratedKeys = false;
			
			// Without a caller transaction, a local one keeps the insert and the key lookup on one
			// connection. It is committed only after both finish.
			if (transactionManager == null)
			{
				lookupAutoGeneratedKeys = true;
				transactionManager = new TransactionManager(_connectionString, _providerInvariantName);
				transactionManager.BeginTransaction();
			}
			DbDataReader reader = null;
			try
			{
			
			
			results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);

			// The new key is read by a separate command in the same transaction right after the
			// insert. If it returns no row, the entity keeps its previous id.
			DbCommand commandWrapperXcmDevDetailTableLast = DbCommandProvider.GetCommandWrapper(database, "dbo.XcmDevDetailTableLast_Insert", _useStoredProcedure, _providerInvariantName);
			
			reader = Utility.ExecuteReader(transactionManager, commandWrapperXcmDevDetailTableLast) as DbDataReader;
			if(reader.HasRows)
			{
				reader.Read();
			
				entity.XcmDevDetail_Id = (System.Int32)reader["xcmDevDetail_Id"];

				
			}
			reader.Close();
			if (lookupAutoGeneratedKeys)
			{
				transactionManager.Commit();
			}
			}
			catch(Exception)
			{
				if (reader != null)
					reader.Close();
				if (lookupAutoGeneratedKeys && transactionManager.IsOpen)
					transactionManager.Rollback();
				throw;
			}
			
			// Reset flags after insert operation
			entity.AcceptChanges();
			// The return value is true when the insert reports any nonzero row count.
			return Convert.ToBoolean(results);
		}		
		#endregion
		
		#region Update Methods
		
	
   		/// <summary>
		/// Update an existing row in the datasource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">
		/// Entity data to be saved. The primary key(s) specified in this entity object is used to perform the update. On return, this object will contain the updated information.
		/// </param>
		/// <returns>Returns true if successful.</returns>
		public override bool Update(TransactionManager transactionManager, XcmDevDetailTable entity)
		{
			#region Standard Update

			Database database = new GenericDatabase(_connectionString, _providerFactory);

			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.XcmDevDetailTable_Update", _useStoredProcedure, _providerInvariantName);			
			
			database.AddInParameter(commandWrapper, "@XcmDevDetail_Id", DbType.Int32, entity.XcmDevDetail_Id);
			
			database.AddInParameter(commandWrapper, "@DiscoveryDataFK", DbType.Int32, entity.DiscoveryDataFK);
			database.AddInParameter(commandWrapper, "@XcmDevDetail_Desc", DbType.String, entity.XcmDevDetail_Desc);
			database.AddInParameter(commandWrapper, "@XcmDevDetail_Max", DbType.Int64, ((entity.XcmDevDetail_Max != null) ? (object) (entity.XcmDevDetail_Max) : System.DBNull.Value));
			database.AddInParameter(commandWrapper, "@XcmDevDetail_Cur", DbType.Int64, ((entity.XcmDevDetail_Cur != null) ? (object) (entity.XcmDevDetail_Cur) : System.DBNull.Value));
			database.AddInParameter(commandWrapper, "@XcmDevDetail_Eol", DbType.Int64, ((entity.XcmDevDetail_Eol != null) ? (object) (entity.XcmDevDetail_Eol) : System.DBNull.Value));
			database.AddInParameter(commandWrapper, "@XcmDevDetail_PollTime", DbType.DateTime, ((entity.XcmDevDetail_PollTime != null) ? (object) (entity.XcmDevDetail_PollTime) : System.DBNull.Value));
			database.AddInParameter(commandWrapper, "@XcmDevDetail_Unit", DbType.Int32, ((entity.XcmDevDetail_Unit != null) ? (object) (entity.XcmDevDetail_Unit) : System.DBNull.Value));

			int results = 0;

			bool lookupAutoGeneratedKeys = false;
			// Without a caller transaction, the update and the re-read share a local transaction
			// that is committed at the end. An exception rolls it back here.
			if (transactionManager == null)
			{
				lookupAutoGeneratedKeys = true;
				transactionManager = new TransactionManager(_connectionString, _providerInvariantName);
				transactionManager.BeginTransaction();
			}
			DbDataReader fkDataReader = null;
			try
			{
			
			
			results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			// Tracking is dropped after the update so that a later load reads fresh values and
			// does not reuse the cached entity.
			if (DataRepository.Provider.EnableEntityTracking)
				EntityManager.StopTracking(entity.EntityTrackingKey);
			
			// This procedure name has no "dbo." prefix, unlike the other commands. The row is read
			// only to advance the reader, and none of its values are copied into the entity.
			DbCommand DbCommandWrapperXcmDevDetailTable_GetByXcmDevDetail_Id = DbCommandProvider.GetCommandWrapper(database, "XcmDevDetailTable_GetByXcmDevDetail_Id", _useStoredProcedure, _providerInvariantName);
			database.AddInParameter(DbCommandWrapperXcmDevDetailTable_GetByXcmDevDetail_Id, "@XcmDevDetail_Id", DbType.Int32, entity.XcmDevDetail_Id);
			fkDataReader = Utility.ExecuteReader(transactionManager, DbCommandWrapperXcmDevDetailTable_GetByXcmDevDetail_Id) as DbDataReader;
			if (fkDataReader.HasRows)
			{
				fkDataReader.Read();
			}
			fkDataReader.Close();

			if (lookupAutoGeneratedKeys)
			{
				transactionManager.Commit();
			}
			}
			catch(Exception)
			{
				if (fkDataReader != null)
					fkDataReader.Close();
				if (lookupAutoGeneratedKeys && transactionManager.IsOpen)
					transactionManager.Rollback();
				throw;
			}
			// Reset flags after update operation
			entity.AcceptChanges();
			return Convert.ToBoolean(results);
			#endregion
		}
        #endregion Update Methods
	}
}
