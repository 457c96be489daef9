using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data.Bases;

namespace Obrefen.CWW.DiscoveryDb.Data.GenericClient
{
	///<summary>
	/// This class is the base class for any <see cref="XcmDetailTableProviderBase"/> implementation. It exposes
	///  methods to manipulate items that use <see cref="XcmDetailTable"/> that use the configured DataProvider.
	///</summary>
	public class GenericXcmDetailTableProviderBase : XcmDetailTableProviderBase
	{
		#region Private Variables
		private string _connectionString;
		private bool _useStoredProcedure;
		private string _providerInvariantName;
		private DbProviderFactory _providerFactory;
		#endregion
		
		#region Constructors
		public GenericXcmDetailTableProviderBase()
		{
		}
		
		/// <summary>
		/// Constructs a new instance of the <see cref="GenericXcmDetailTableProviderBase"/> class.
		/// </summary>
		public GenericXcmDetailTableProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
			_providerFactory = System.Data.Common.DbProviderFactories.GetFactory(_providerInvariantName);
		}
		#endregion
		
		#region Properties
		public string ConnectionString 
		{
			get { return _connectionString; }
			set { _connectionString = value; }
		}

		public bool UseStoredProcedure
		{
			get { return _useStoredProcedure; }
			set { _useStoredProcedure = value; }
		}
		
		public string ProviderInvariantName 
		{
			get { return _providerInvariantName; }
			set { _providerInvariantName = value; _providerFactory = System.Data.Common.DbProviderFactories.GetFactory(value); }
		}
		#endregion

		#region Delete Methods

		/// <summary>
		///		Deletes a row from the DataSource.
		/// </summary>
		///	<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="xcmDetail_Id">. Primary Key.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, System.Int32 xcmDetail_Id)
		{
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
			
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.XcmDetailTable_Delete", _useStoredProcedure, _providerInvariantName);
			database.AddInParameter(commandWrapper, "@XcmDetail_Id", DbType.Int32, xcmDetail_Id);
			int results = 0;
			
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(XcmDetailTable), xcmDetail_Id));
			}
			
			if (results == 0)	return false;
			return Convert.ToBoolean(results);
		}
		
		#endregion
		
		#region Find Methods
		
		/// <summary>
		/// <para>Gets a collection of <see cref="XcmDetailTable"/> objects using supplied search clause</para>
		/// </summary>
		/// <remarks>
		/// <para>This overload returns a <see cref="TList`XcmDetailTable`"/> that contains all <see cref="XcmDetailTable"/> records that match the specified search clause. If the search clause is not specified, all items are returned.</para>
		/// <para>Call this method overload when you need to search the database for <see cref="XcmDetailTable"/> objects matching certain criteria.</para>
		/// <para>The caller of this methods owns the list returned and is responsible for properly disposing it when no longer needed.</para>
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">Specifies the SQL WHERE clause to use when filtering the collection. If not specified, all items are returned.</param>
		/// <param name="start">Return the collection starting with the row at this ordinal position,from the first row in the page. For example, if <c>start</c> is 50, the collection returned will start with the 51st row of the database Table for this method</param>
		/// <param name="pageLength">Number of rows to return. The actual number of rows returned could be less because the end of the database table could be reached before <c>pageLength</c> number of rows could be retrieved.</param>
		/// <param name="count">Return the total number of records.</param>
		/// <returns>Returns a typed collection of <see cref="XcmDetailTable"/> objects.</returns>
		public override TList<XcmDetailTable> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			// declares # of total rows that satisfy search condition
			count = -1;
			
			// dodge SQL injection attacks (e.g. ";") if using dynamic SQL
			// no need to parameterize if using dynamic where in Find_Dynamic
			// this method only supports legacy style (non-parameterized filter)
			// unless the params version of this method is called directly.
			if (whereClause.IndexOf(";") > -1) return new TList<XcmDetailTable>();
			
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
			
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.XcmDetailTable_Find", _useStoredProcedure, _providerInvariantName);
			
			// Specify column selection (special-case for OR)
			bool searchUsingOR = false;
			// check for OR
			if (whereClause.IndexOf(" OR ") > 0)
			{
				searchUsingOR = true;
			}
			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, searchUsingOR);
			database.AddInParameter(commandWrapper, "@XcmDetail_Id", DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@DiscoveryDataFK", DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@XcmDetail_Desc", DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@XcmDetail_Max", DbType.Int64, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@XcmDetail_Cur", DbType.Int64, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@XcmDetail_Eol", DbType.Int64, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@XcmDetail_PollTime", DbType.DateTime, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@XcmDetail_Unit", DbType.Int32, System.DBNull.Value);
			
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|"); // parse out the logical operators
			string[] items = whereClause.ToLower().Split('|'); // get all the single criteria

			// for each single criteria, set corresponding parameters
			char[] eq = new char[]{'='};
			char[] quote = new char[] { '\'' };
      foreach(string item in items)
			{
				// skip empty criteria (e.g. no search clause specified)
				if (item.Trim().Length == 0) continue;
				// is it a xcmDetail_Id search term?
				if(item.Trim().StartsWith("xcmdetail_id ") || item.Trim().StartsWith("xcmdetail_id="))
				{
					database.SetParameterValue(commandWrapper, "@xcmDetail_Id", item.Replace("xcmdetail_id", "").Trim().TrimStart(eq).Trim().Trim(quote));
					continue;
				}
				// is it a discoveryDataFK search term?
				if(item.Trim().StartsWith("discoverydatafk ") || item.Trim().StartsWith("discoverydatafk="))
				{
					database.SetParameterValue(commandWrapper, "@DiscoveryDataFK", item.Replace("discoverydatafk", "").Trim().TrimStart(eq).Trim().Trim(quote));
					continue;
				}
				// is it a xcmDetail_Desc search term?
				if(item.Trim().StartsWith("xcmdetail_desc ") || item.Trim().StartsWith("xcmdetail_desc="))
				{
					database.SetParameterValue(commandWrapper, "@xcmDetail_Desc", item.Replace("xcmdetail_desc", "").Trim().TrimStart(eq).Trim().Trim(quote));
					continue;
				}
				// is it a xcmDetail_Max search term?
				if(item.Trim().StartsWith("xcmdetail_max ") || item.Trim().StartsWith("xcmdetail_max="))
				{
					database.SetParameterValue(commandWrapper, "@xcmDetail_Max", item.Replace("xcmdetail_max", "").Trim().TrimStart(eq).Trim().Trim(quote));
					continue;
				}
				// is it a xcmDetail_Cur search term?
				if(item.Trim().StartsWith("xcmdetail_cur ") || item.Trim().StartsWith("xcmdetail_cur="))
				{
					database.SetParameterValue(commandWrapper, "@xcmDetail_Cur", item.Replace("xcmdetail_cur", "").Trim().TrimStart(eq).Trim().Trim(quote));
					continue;
				}
				// is it a xcmDetail_Eol search term?
				if(item.Trim().StartsWith("xcmdetail_eol ") || item.Trim().StartsWith("xcmdetail_eol="))
				{
					database.SetParameterValue(commandWrapper, "@xcmDetail_Eol", item.Replace("xcmdetail_eol", "").Trim().TrimStart(eq).Trim().Trim(quote));
					continue;
				}
				// is it a xcmDetail_PollTime search term?
				if(item.Trim().StartsWith("xcmdetail_polltime ") || item.Trim().StartsWith("xcmdetail_polltime="))
				{
					database.SetParameterValue(commandWrapper, "@xcmDetail_PollTime", item.Replace("xcmdetail_polltime", "").Trim().TrimStart(eq).Trim().Trim(quote));
					continue;
				}
				// is it a xcmDetail_Unit search term?
				if(item.Trim().StartsWith("xcmdetail_unit ") || item.Trim().StartsWith("xcmdetail_unit="))
				{
					database.SetParameterValue(commandWrapper, "@xcmDetail_Unit", item.Replace("xcmdetail_unit", "").Trim().TrimStart(eq).Trim().Trim(quote));
					continue;
				}
				// item did not match a supported search term - throw an exception
				throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + item);
        }
			
			IDataReader reader = null; 
			
			TList<XcmDetailTable> rows = new TList<XcmDetailTable>();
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
				
				XcmDetailTableProviderBaseCore.Fill(reader, rows, start, pageLength);
				// get row count
				if (reader.NextResult() && reader.Read())
				{ 
					count = reader.GetInt32 (0); 
				}
			}			
			finally
			{
			   if (reader != null) { reader.Close(); }
			}
			
			return rows;
		}

		/// <summary>
		/// <para>Gets a collection of <see cref="XcmDetailTable"/> objects using supplied search clause</para>
		/// </summary>
		/// <remarks>
		/// <para>This overload returns a <see cref="TList`XcmDetailTable`"/> that contains all <see cref="XcmDetailTable"/> records that match the specified search clause. If the search clause is not specified, all items are returned.</para>
		/// <para>Call this method overload when you need to search the database for <see cref="XcmDetailTable"/> objects matching certain criteria.</para>
		/// This overload performs the search using params inputs and the filter property.
		/// <para>The caller of this methods owns the list returned and is responsible for properly disposing it when no longer needed.</para>
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="parameters">Specifies the search criteria and operators to use when filtering the collection. If not specified, all items are returned.</param>
		/// <param name="orderBy">Use this parameter to add sort ordering to the search. For example Column1 [desc][,Column2 [desc]].</param>
		/// <param name="start">Return the collection starting with the row at this ordinal position,from the first row in the page. For example, if <c>start</c> is 50, the collection returned will start with the 51st row of the database Table for this method</param>
		/// <param name="pageLength">Number of rows to return. The actual number of rows returned could be less because the end of the database table could be reached before <c>pageLength</c> number of rows could be retrieved.</param>
		/// <param name="count">Number of rows that matched the search criteria.</param>
		/// <returns>Returns a typed collection of <see cref="XcmDetailTable"/> objects.</returns>
		public override TList<XcmDetailTable> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
			
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.XcmDetailTable_Find_Dynamic", typeof(XcmDetailTableColumn), parameters, orderBy, start, pageLength, _providerInvariantName);
			if (parameters != null)
			{
				foreach (SqlFilterParameter p in parameters)
				{
					database.AddInParameter(commandWrapper, p.Name, p.DbType, p.Value);
				}
			}
			
			TList<XcmDetailTable> rows = new TList<XcmDetailTable>();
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
				
				// fill entities
				XcmDetailTableProviderBaseCore.Fill(reader, rows, 0, Int32.MaxValue);
				count = rows.Count;
				// get row count
				if (reader.NextResult() && reader.Read())
				{ 
					count = reader.GetInt32 (0); 
				}
			}
			finally
			{
			   if (reader != null) { reader.Close(); }
			}
			
			return rows;
		}
		
		/// <summary>
		/// 	<para> Gets All rows from the DataSource.</para>
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Return the collection starting with the row at this ordinal position,from the first row in the page. For example, if <c>start</c> is 50, the collection returned will start with the 51st row of the database Table for this method</param>
		/// <param name="pageLength">Number of rows to return. The actual number of rows returned could be less because the end of the database table could be reached before <c>pageLength</c> number of rows could be retrieved.</param>
		/// <param name="count">Get the total number of records.</param>
		/// <returns>Returns a typed collection of <see cref="XcmDetailTable"/> objects.</returns>
		public override TList<XcmDetailTable> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
			
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.XcmDetailTable_Get_List", _useStoredProcedure, _providerInvariantName);
			IDataReader reader = null;
			
			// create the collection
			TList<XcmDetailTable> rows = new TList<XcmDetailTable>();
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
				
				XcmDetailTableProviderBaseCore.Fill(reader, rows, start, pageLength);
				// get row count
				count = -1;
				if (reader.NextResult() && reader.Read())
				{ 
					count = reader.GetInt32 (0); 
				}
			}
			finally
			{
			   if (reader != null) { reader.Close(); }
			}
			
			return rows;
		}
	
		/// <summary>
		/// 	<para>Gets a page of rows from the DataSource.</para>
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">Specifies the WHERE clause to use when filtering the collection.</param>
		/// <param name="orderBy">Use this parameter to add sort ordering to the paged results.</param>
		/// <param name="start">Return the collection starting with the row at this ordinal position,from the first row in the page. For example, if <c>start</c> is 50, the collection returned will start with the 51st row of the database Table for this method</param>
		/// <param name="pageLength">Number of rows to return. The actual number of rows returned could be less because the end of the database table could be reached before <c>pageLength</c> number of rows could be retrieved.</param>
		/// <param name="count">Number of records that match the where clause.</param>
		/// <returns>Returns a typed collection of <see cref="XcmDetailTable"/> objects.</returns>
		public override TList<XcmDetailTable> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
			
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.XcmDetailTable_GetPaged", _useStoredProcedure, _providerInvariantName, whereClause, orderBy);
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);	
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);
			IDataReader reader = null;
			bool CreatedTransaction = false;
			if (transactionManager == null)
			{
				transactionManager = new TransactionManager(_connectionString, _providerInvariantName);
				transactionManager.BeginTransaction();
				CreatedTransaction = true;
			}
			// create the collection
			TList<XcmDetailTable> rows = new TList<XcmDetailTable>();
			try
			{
				reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				XcmDetailTableProviderBaseCore.Fill(reader, rows, 0, Int32.MaxValue);
			
			}
			catch(Exception)
			{
				if (reader != null){ reader.Close(); }
				if (CreatedTransaction && transactionManager.IsOpen){ transactionManager.Rollback(); }
				throw;
			}
			finally
			{
				if (reader != null){ reader.Close(); }
			}
			
			DbCommand sCommandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.XcmDetailTable_GetPagedCount", _useStoredProcedure, _providerInvariantName, whereClause, orderBy);
			database.AddInParameter(sCommandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(sCommandWrapper, "@OrderBy", DbType.String, orderBy);
			
			object sCountResult;
			try
			{
				sCountResult = Utility.ExecuteScalar(transactionManager, sCommandWrapper);
			}
			catch(Exception)
			{
				if (CreatedTransaction && transactionManager.IsOpen){ transactionManager.Rollback(); }
				throw;
			}
			count = Convert.ToInt32(sCountResult);
			if (CreatedTransaction)
			{
				transactionManager.Commit();
			}

			return rows;
		}

		
		
		#region GetByDiscoveryDataFK

		/// <summary>
		/// 	<para> Gets rows from the datasource via the IX_XcmDetailTable_DiscoveryDataFK index.</para>
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="discoveryDataFK"></param>
		/// <param name="start">Return the collection starting with the row at this ordinal position,from the first row in the page. For example, if <c>start</c> is 50, the collection returned will start with the 51st row of the database Table for this method</param>
		/// <param name="pageLength">Number of rows to return. The actual number of rows returned could be less because the end of the database table could be reached before <c>pageLength</c> number of rows could be retrieved.</param>
		/// <param name="count">Get the total number of records.</param>
		/// <returns>Returns a typed collection of <see cref="XcmDetailTable"/> objects.</returns>
		public override TList<XcmDetailTable> GetByDiscoveryDataFK(TransactionManager transactionManager, System.Int32 discoveryDataFK, int start, int pageLength, out int count)
		{
			
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
			
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.XcmDetailTable_GetByDiscoveryDataFK", _useStoredProcedure, _providerInvariantName);
			database.AddInParameter(commandWrapper, "@DiscoveryDataFK", DbType.Int32, discoveryDataFK);
			IDataReader reader = null;
			
			// create the collection
			TList<XcmDetailTable> rows = new TList<XcmDetailTable>();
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
				
				XcmDetailTableProviderBaseCore.Fill(reader, rows, start, pageLength);
				// get row count
				count = -1;
				if (reader.NextResult() && reader.Read())
				{ 
					count = reader.GetInt32 (0); 
				}
			}
			finally
			{
			   if (reader != null) { reader.Close(); }
			}
			
			return rows;
		}
		#endregion 
		
		
		
		#region GetByXcmDetail_Id
		
		/// <summary>
		/// 	<para> Gets rows from the datasource via the PK_XcmDetailTable index.</para>
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="xcmDetail_Id"></param>
		/// <param name="start">Return the collection starting with the row at this ordinal position,from the first row in the page. For example, if <c>start</c> is 50, the collection returned will start with the 51st row of the database Table for this method</param>
		/// <param name="pageLength">Number of rows to return. The actual number of rows returned could be less because the end of the database table could be reached before <c>pageLength</c> number of rows could be retrieved.</param>
		/// <param name="count">Get the total number of records.</param>
		/// <returns>Returns an instance of the <see cref="XcmDetailTable"/> class.</returns>
		public override XcmDetailTable GetByXcmDetail_Id(TransactionManager transactionManager, System.Int32 xcmDetail_Id, int start, int pageLength, out int count)
		{
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
			
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.XcmDetailTable_GetByXcmDetail_Id", _useStoredProcedure, _providerInvariantName);
			database.AddInParameter(commandWrapper, "@XcmDetail_Id", DbType.Int32, xcmDetail_Id);
			IDataReader reader = null;
			
			TList<XcmDetailTable> rows = new TList<XcmDetailTable>();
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
				
				XcmDetailTableProviderBaseCore.Fill(reader, rows, start, pageLength);
				// get row count
				count = -1;
				if (reader.NextResult() && reader.Read())
				{ 
					count = reader.GetInt32(0); 
				}
			}
			
			finally
			{
				if (reader != null) { reader.Close(); }
			}
			if (rows.Count == 1) return rows[0];
			else if (rows.Count == 0) return null;
			else throw new DataException("Cannot find the unique instance of the class.");
		}
		#endregion
		
		#endregion

		#region BulkInsert

		/// <summary>
		/// <para>Inserts a collection of <see cref="XcmDetailTable"/> into the DataSource.</para>
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entities"><see cref="TList{XcmDetailTable}"/> to insert.</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<XcmDetailTable> entities)
		{
			SqlBulkCopy bulkCopy = null;
			if (transactionManager != null && transactionManager.IsOpen)
			{
				SqlConnection connection = transactionManager.TransactionObject.Connection as SqlConnection;
				SqlTransaction sqlTransaction = transactionManager.TransactionObject as SqlTransaction;
				bulkCopy = new SqlBulkCopy(connection, SqlBulkCopyOptions.CheckConstraints, sqlTransaction);
			}
			else
			{
				bulkCopy = new SqlBulkCopy(_connectionString, SqlBulkCopyOptions.CheckConstraints);
			}

			bulkCopy.BulkCopyTimeout = 360;
			bulkCopy.DestinationTableName = "XcmDetailTable";

			DataTable dataTable = new DataTable();
			dataTable.Columns.Add("xcmDetail_Id", typeof (int)).AllowDBNull = false;
			dataTable.Columns.Add("DiscoveryDataFK", typeof (int)).AllowDBNull = false;
			dataTable.Columns.Add("xcmDetail_Desc", typeof (string)).AllowDBNull = true;
			dataTable.Columns.Add("xcmDetail_Max", typeof (long)).AllowDBNull = true;
			dataTable.Columns.Add("xcmDetail_Cur", typeof (long)).AllowDBNull = true;
			dataTable.Columns.Add("xcmDetail_Eol", typeof (long)).AllowDBNull = true;
			dataTable.Columns.Add("xcmDetail_PollTime", typeof (DateTime)).AllowDBNull = true;
			dataTable.Columns.Add("xcmDetail_Unit", typeof (int)).AllowDBNull = true;
			bulkCopy.ColumnMappings.Add("xcmDetail_Id", "xcmDetail_Id");
			bulkCopy.ColumnMappings.Add("DiscoveryDataFK", "DiscoveryDataFK");
			bulkCopy.ColumnMappings.Add("xcmDetail_Desc", "xcmDetail_Desc");
			bulkCopy.ColumnMappings.Add("xcmDetail_Max", "xcmDetail_Max");
			bulkCopy.ColumnMappings.Add("xcmDetail_Cur", "xcmDetail_Cur");
			bulkCopy.ColumnMappings.Add("xcmDetail_Eol", "xcmDetail_Eol");
			bulkCopy.ColumnMappings.Add("xcmDetail_PollTime", "xcmDetail_PollTime");
			bulkCopy.ColumnMappings.Add("xcmDetail_Unit", "xcmDetail_Unit");
			for (int i=0; i < entities.Count; i++)
			{
				if (entities[i].EntityState == EntityState.Added)
				{
					DataRow row = dataTable.NewRow();
					row["xcmDetail_Id"] = entities[i].XcmDetail_Id;
					row["DiscoveryDataFK"] = entities[i].DiscoveryDataFK;
					row["xcmDetail_Desc"] = entities[i].XcmDetail_Desc;
					row["xcmDetail_Max"] = entities[i].XcmDetail_Max == null ? System.DBNull.Value : (object)entities[i].XcmDetail_Max;
					row["xcmDetail_Cur"] = entities[i].XcmDetail_Cur == null ? System.DBNull.Value : (object)entities[i].XcmDetail_Cur;
					row["xcmDetail_Eol"] = entities[i].XcmDetail_Eol == null ? System.DBNull.Value : (object)entities[i].XcmDetail_Eol;
					row["xcmDetail_PollTime"] = entities[i].XcmDetail_PollTime == null ? System.DBNull.Value : (object)entities[i].XcmDetail_PollTime;
					row["xcmDetail_Unit"] = entities[i].XcmDetail_Unit == null ? System.DBNull.Value : (object)entities[i].XcmDetail_Unit;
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

			for (int i=0; i < entities.Count; i++)
			{
				if (entities[i].EntityState == EntityState.Added)
				{
					entities[i].AcceptChanges();
				}
			}
		}
		#endregion

		#region InsertMethods

		/// <summary>
		///  inserts a <see cref="XcmDetailTable"/> object into the data source.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity"><see cref="XcmDetailTable"/> object to insert.</param>
		/// <returns>Returns true if operation succeeded.</returns>
		public override bool Insert(TransactionManager transactionManager, XcmDetailTable entity)
		{
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
			
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.XcmDetailTable_Insert", _useStoredProcedure, _providerInvariantName);
			database.AddInParameter(commandWrapper, "@DiscoveryDataFK", DbType.Int32, entity.DiscoveryDataFK);
			database.AddInParameter(commandWrapper, "@XcmDetail_Desc", DbType.String, entity.XcmDetail_Desc);
			database.AddInParameter(commandWrapper, "@XcmDetail_Max", DbType.Int64, entity.XcmDetail_Max == null ? System.DBNull.Value : (object)entity.XcmDetail_Max);
			database.AddInParameter(commandWrapper, "@XcmDetail_Cur", DbType.Int64, entity.XcmDetail_Cur == null ? System.DBNull.Value : (object)entity.XcmDetail_Cur);
			database.AddInParameter(commandWrapper, "@XcmDetail_Eol", DbType.Int64, entity.XcmDetail_Eol == null ? System.DBNull.Value : (object)entity.XcmDetail_Eol);
			database.AddInParameter(commandWrapper, "@XcmDetail_PollTime", DbType.DateTime, entity.XcmDetail_PollTime == null ? System.DBNull.Value : (object)entity.XcmDetail_PollTime);
			database.AddInParameter(commandWrapper, "@XcmDetail_Unit", DbType.Int32, entity.XcmDetail_Unit == null ? System.DBNull.Value : (object)entity.XcmDetail_Unit);
			bool shouldCloseTransaction = false;
			if (transactionManager == null)
			{
				shouldCloseTransaction = true;
				transactionManager = new TransactionManager(_connectionString, _providerInvariantName);
				transactionManager.BeginTransaction();
			}
			int results = 0;
			DbDataReader identityReader = null;
			try
			{
			results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			DbCommand identityCommand = DbCommandProvider.GetCommandWrapper(database, "dbo.XcmDetailTableLast_Insert", _useStoredProcedure, _providerInvariantName);
			identityReader = (DbDataReader) Utility.ExecuteReader(transactionManager, identityCommand);
			if (identityReader.HasRows)
			{
				identityReader.Read();
				entity.XcmDetail_Id = (System.Int32) identityReader["xcmDetail_Id"];
			}
			
			identityReader.Close();

			if (shouldCloseTransaction)
			{
				transactionManager.Commit();
			}
			}
			catch(Exception)
			{
				if (identityReader != null){ identityReader.Close(); }
				if (shouldCloseTransaction && transactionManager.IsOpen){ transactionManager.Rollback(); }
				throw;
			}
			entity.AcceptChanges();
			return Convert.ToBoolean(results);
		}
		#endregion
		
		#region UpdateMethods
	
		/// <summary>
		/// Updates an existing row in the underlying data source.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity"><see cref="XcmDetailTable"/> object to update.</param>
		/// <returns>Returns true if the operation succeeded.</returns>
		public override bool Update(TransactionManager transactionManager, XcmDetailTable entity)
		{
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
			
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.XcmDetailTable_Update", _useStoredProcedure, _providerInvariantName);
			database.AddInParameter(commandWrapper, "@XcmDetail_Id", DbType.Int32, entity.XcmDetail_Id);
			database.AddInParameter(commandWrapper, "@DiscoveryDataFK", DbType.Int32, entity.DiscoveryDataFK);
			database.AddInParameter(commandWrapper, "@XcmDetail_Desc", DbType.String, entity.XcmDetail_Desc);
			database.AddInParameter(commandWrapper, "@XcmDetail_Max", DbType.Int64, entity.XcmDetail_Max == null ? System.DBNull.Value : (object)entity.XcmDetail_Max);
			database.AddInParameter(commandWrapper, "@XcmDetail_Cur", DbType.Int64, entity.XcmDetail_Cur == null ? System.DBNull.Value : (object)entity.XcmDetail_Cur);
			database.AddInParameter(commandWrapper, "@XcmDetail_Eol", DbType.Int64, entity.XcmDetail_Eol == null ? System.DBNull.Value : (object)entity.XcmDetail_Eol);
			database.AddInParameter(commandWrapper, "@XcmDetail_PollTime", DbType.DateTime, entity.XcmDetail_PollTime == null ? System.DBNull.Value : (object)entity.XcmDetail_PollTime);
			database.AddInParameter(commandWrapper, "@XcmDetail_Unit", DbType.Int32, entity.XcmDetail_Unit == null ? System.DBNull.Value : (object)entity.XcmDetail_Unit);
			
			int results = 0;
			bool shouldCloseTransaction = false;
			if (transactionManager == null)
			{
				shouldCloseTransaction = true;
				transactionManager = new TransactionManager(_connectionString, _providerInvariantName);
				transactionManager.BeginTransaction();
			}
			DbDataReader joinResults = null;
			try
			{
			results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}
			
			DbCommand joinCommand = DbCommandProvider.GetCommandWrapper(database, "XcmDetailTable_GetByXcmDetail_Id", _useStoredProcedure, _providerInvariantName);
			
			database.AddInParameter(joinCommand, "@XcmDetail_Id", DbType.Int32, entity.XcmDetail_Id);
				
			joinResults = (DbDataReader) Utility.ExecuteReader(transactionManager, joinCommand);
			
			if (joinResults.HasRows)
			{
				joinResults.Read();
			}
			
			joinResults.Close();

			if (shouldCloseTransaction)
			{
				transactionManager.Commit();
			}
			}
			catch(Exception)
			{
				if (joinResults != null){ joinResults.Close(); }
				if (shouldCloseTransaction && transactionManager.IsOpen){ transactionManager.Rollback(); }
				throw;
			}
			
			entity.AcceptChanges();
			return Convert.ToBoolean(results);
		}
		#endregion
	}
}
