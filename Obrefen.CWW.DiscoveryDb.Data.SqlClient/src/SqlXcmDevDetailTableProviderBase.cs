using System;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using System.Data;
using System.Data.Common;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb;

namespace Obrefen.CWW.DiscoveryDb.Data.SqlClient
{
	/// <summary>	
	/// This class is the SQL-optimized base class for any <see cref="XcmDevDetailTableProviderBase"/> implementation.
	/// <para>
	/// This class requires a Microsoft SQL Server 2000 or later database.
	/// </para>
	/// <para>
	/// This class uses the Microsoft Data Access Block (DAAB).
	/// </para>
	/// <para>
	/// Use of this code requires adding a reference to the Microsoft.Practices.EnterpriseLibrary.Data.dll assembly.
	/// The DAAB implementation is located in the Microsoft.Practices.EnterpriseLibrary.Data namespace.
	/// </para>
	/// <para>
	/// Download the DAAB at http://msdn.microsoft.com/practices.
	/// </para>
	/// </summary>		
	public class SqlXcmDevDetailTableProviderBase : XcmDevDetailTableProviderBase
	{
		#region Private properties

		private string _connectionString;
		private bool _useStoredProcedure;
		private string _providerInvariantName;

		#endregion

		#region Constructors

		/// <summary>
		/// Constructs the <see cref="SqlXcmDevDetailTableProviderBase"/> instance.
		/// </summary>
		public SqlXcmDevDetailTableProviderBase()
		{			
		}

		/// <summary>
		/// Constructs the <see cref="SqlXcmDevDetailTableProviderBase"/> instance.
		/// </summary>
		/// <param name="connectionString">Connection string to the SQL Server database.</param>
		/// <param name="useStoredProcedure">Specify if to use stored procedures or not.</param>
		/// <param name="providerInvariantName">Provider invariant name.</param>
		public SqlXcmDevDetailTableProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			this._connectionString = connectionString;
			this._useStoredProcedure = useStoredProcedure;
			this._providerInvariantName = providerInvariantName;
		}

		#endregion

		#region Common Properties

		/// <summary>
		/// Gets or sets the Connection string to the SQL Server database. 
		/// </summary>
		public string ConnectionString
		{
			get { return _connectionString; }
			set { _connectionString = value; }
		}
		
		/// <summary>
		/// Gets or sets whether stored procedures are used. 
		/// </summary>
		public bool UseStoredProcedure
		{
			get { return _useStoredProcedure; }
			set { _useStoredProcedure = value; }
		}
		
		/// <summary>
		/// Gets or sets the provider invariant name.
		/// </summary>
		/// <value>The provider invariant name.</value>
		public string ProviderInvariantName
		{
			get { return _providerInvariantName; }
			set { _providerInvariantName = value; }
		}

		#endregion

		#region Delete Methods

		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="xcmDevDetail_Id">. Primary Key.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		/// <remarks>Deletes based on primary key(s).</remarks>
		public override bool Delete(TransactionManager transactionManager, int xcmDevDetail_Id)
		{		
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.XcmDevDetailTable_Delete", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@XcmDevDetail_Id", DbType.Int32, xcmDevDetail_Id);
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Delete"));

			int results = 0;
		
			if(transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{			
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
		
			// stop tracking unless it is a deep load
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(XcmDevDetailTable), xcmDevDetail_Id));
			}

			OnDataRequested(new CommandEventArgs(commandWrapper, "Delete"));

			if ( results == 0 )
			{
				return false;//nothing found was deleted ...
			}

			commandWrapper = null;

			return Convert.ToBoolean(results);
		}
		
		#endregion

		#region Find Methods

		#region Parameterized Find Methods

		/// <summary>
		/// Returns rows meeting the whereClause condition from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">Specify the WHERE clause in the T-SQL statement which selects records in this table.</param>
		/// <param name="start">Specify the first record to return.</param>
		/// <param name="pageLength">Number of records to return.</param>
		/// <param name="count">Out. Returns the total number of records in this datasource.</param>
		/// <returns>Returns a typed collection of <see cref="XcmDevDetailTable"/> class.</returns>
		/// <remarks>Operators must be capitalized (OR, AND).</remarks>
		public override TList<XcmDevDetailTable> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			count = -1;
			if (whereClause.IndexOf(";") > -1)
				return new TList<XcmDevDetailTable>();

			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.XcmDevDetailTable_Find", _useStoredProcedure);

			bool searchUsingOR = false;
			if (whereClause.IndexOf(" OR ") > 0)
				searchUsingOR = true;

			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, searchUsingOR);
			database.AddInParameter(commandWrapper, "@XcmDevDetail_Id", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@DiscoveryDataFK", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@XcmDevDetail_Desc", DbType.String, DBNull.Value);
			database.AddInParameter(commandWrapper, "@XcmDevDetail_Max", DbType.Int64, DBNull.Value);
			database.AddInParameter(commandWrapper, "@XcmDevDetail_Cur", DbType.Int64, DBNull.Value);
			database.AddInParameter(commandWrapper, "@XcmDevDetail_Eol", DbType.Int64, DBNull.Value);
			database.AddInParameter(commandWrapper, "@XcmDevDetail_PollTime", DbType.DateTime, DBNull.Value);
			database.AddInParameter(commandWrapper, "@XcmDevDetail_Unit", DbType.Int32, DBNull.Value);

			// the OR/AND choice is carried by @SearchUsingOR, so both just separate the clauses
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			string[] clauses = whereClause.ToLower().Split('|');

			char[] equalSign = {'='};
			char[] singleQuote = {'\''};
			foreach (string clause in clauses)
			{
				string trimmed = clause.Trim();
				if (trimmed.StartsWith("xcmdevdetail_id ") || trimmed.StartsWith("xcmdevdetail_id="))
				{
					database.SetParameterValue(commandWrapper, "@xcmDevDetail_Id", clause.Replace("xcmdevdetail_id", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				}
				else if (trimmed.StartsWith("discoverydatafk ") || trimmed.StartsWith("discoverydatafk="))
				{
					database.SetParameterValue(commandWrapper, "@DiscoveryDataFK", clause.Replace("discoverydatafk", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				}
				else if (trimmed.StartsWith("xcmdevdetail_desc ") || trimmed.StartsWith("xcmdevdetail_desc="))
				{
					database.SetParameterValue(commandWrapper, "@xcmDevDetail_Desc", clause.Replace("xcmdevdetail_desc", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				}
				else if (trimmed.StartsWith("xcmdevdetail_max ") || trimmed.StartsWith("xcmdevdetail_max="))
				{
					database.SetParameterValue(commandWrapper, "@xcmDevDetail_Max", clause.Replace("xcmdevdetail_max", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				}
				else if (trimmed.StartsWith("xcmdevdetail_cur ") || trimmed.StartsWith("xcmdevdetail_cur="))
				{
					database.SetParameterValue(commandWrapper, "@xcmDevDetail_Cur", clause.Replace("xcmdevdetail_cur", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				}
				else if (trimmed.StartsWith("xcmdevdetail_eol ") || trimmed.StartsWith("xcmdevdetail_eol="))
				{
					database.SetParameterValue(commandWrapper, "@xcmDevDetail_Eol", clause.Replace("xcmdevdetail_eol", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				}
				else if (trimmed.StartsWith("xcmdevdetail_polltime ") || trimmed.StartsWith("xcmdevdetail_polltime="))
				{
					database.SetParameterValue(commandWrapper, "@xcmDevDetail_PollTime", clause.Replace("xcmdevdetail_polltime", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				}
				else if (trimmed.StartsWith("xcmdevdetail_unit ") || trimmed.StartsWith("xcmdevdetail_unit="))
				{
					database.SetParameterValue(commandWrapper, "@xcmDevDetail_Unit", clause.Replace("xcmdevdetail_unit", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				}
				else
				{
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + clause);
				}
			}

			IDataReader dataReader = null;
			TList<XcmDevDetailTable> tmp = new TList<XcmDevDetailTable>();
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", tmp));

				if(transactionManager != null)
				{
					dataReader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					dataReader = Utility.ExecuteReader(database, commandWrapper);
				}

				XcmDevDetailTableProviderBaseCore.Fill(dataReader, tmp, start, pageLength);

				if (dataReader.NextResult() && dataReader.Read())
				{
					count = dataReader.GetInt32(0);
				}

				OnDataRequested(new CommandEventArgs(commandWrapper, "Find", tmp));
			}
			finally
			{
				if (dataReader != null) dataReader.Close();
				commandWrapper = null;
			}
			return tmp;
		}

		#endregion

		#endregion

		#region Filtered Find (SqlFilterParameterCollection filters)
		/// <summary>
		/// Returns rows meeting the filter parameters from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="parameters">Collection of <see cref="SqlFilterParameter"/> which specify filter parameters to be applied.</param>
		/// <param name="orderBy">Specify the ORDER BY clause in the T-SQL statement which selects records in this table.</param>
		/// <param name="start">Specify the first record to return.</param>
		/// <param name="pageLength">Number of records to return.</param>
		/// <param name="count">Out. Returns the total number of records in this datasource.</param>
		/// <returns>Returns a typed collection of <see cref="XcmDevDetailTable"/> class.</returns>
		public override TList<XcmDevDetailTable> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.XcmDevDetailTable_Find_Dynamic", typeof(XcmDevDetailTableColumn), parameters, orderBy, start, pageLength);

			#region Setup Parameter			
			if (parameters != null)
			{
				foreach(SqlFilterParameter parameter in parameters)
				{					
					database.AddInParameter(commandWrapper, parameter.Name, parameter.DbType, parameter.GetValue());
				}
			}
			#endregion
		
			TList<XcmDevDetailTable> tmp = new TList<XcmDevDetailTable>();
			IDataReader dataReader = null;
		
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", tmp));

				if(transactionManager != null)
				{
					dataReader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					dataReader = Utility.ExecuteReader(database, commandWrapper);
				}
			
				XcmDevDetailTableProviderBaseCore.Fill(dataReader, tmp, 0, int.MaxValue);

				count = tmp.Count;
		
				if (dataReader.NextResult() && dataReader.Read())
				{
					count = dataReader.GetInt32(0);
				}

				OnDataRequested(new CommandEventArgs(commandWrapper, "Find", tmp));
			}
			finally
			{
				if (dataReader != null) dataReader.Close();
				commandWrapper = null;
			}				
			return tmp;
		} 		
		#endregion Filtered Find (SqlFilterParameterCollection filters)		

		#region GetAll Methods
		
		/// <summary>
		/// Gets All rows from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Specify the first record to return.</param>
		/// <param name="pageLength">Number of records to return.</param>
		/// <param name="count">Out. Returns the total number of records in this datasource.</param>
		/// <returns>Returns a typed collection of <see cref="XcmDevDetailTable"/> class.</returns>		
		public override TList<XcmDevDetailTable> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.XcmDevDetailTable_Get_List", _useStoredProcedure);

			IDataReader dataReader = null;
			TList<XcmDevDetailTable> tmp = new TList<XcmDevDetailTable>();			
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetAll", tmp));

				if(transactionManager != null)
				{
					dataReader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{					
					dataReader = Utility.ExecuteReader(database, commandWrapper);
				}
			
				XcmDevDetailTableProviderBaseCore.Fill(dataReader, tmp, start, pageLength);
				count = -1;

				if (dataReader.NextResult() && dataReader.Read())
				{
					count = dataReader.GetInt32(0);
				}

				OnDataRequested(new CommandEventArgs(commandWrapper, "GetAll", tmp));
			}
			finally
			{
				if (dataReader != null) dataReader.Close();
				commandWrapper = null;
			}				
			return tmp;
		}		
		#endregion		

		#region GetPaged Methods		
		/// <summary>
		/// Gets rows from the datasource based on the WHERE clause.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">Specify the WHERE clause in the T-SQL statement which selects records in this table.</param>
		/// <param name="orderBy">Specify the ORDER BY clause in the T-SQL statement which selects records in this table.</param>
		/// <param name="start">Specify the first record to return.</param>
		/// <param name="pageLength">Number of records to return.</param>
		/// <param name="count">Out. Returns the total number of records in this datasource.</param>
		/// <returns>Returns a typed collection of <see cref="XcmDevDetailTable"/> class.</returns>
		/// <remarks>
		/// Operators must be capitalized (OR, AND)
		/// </remarks>
		public override TList<XcmDevDetailTable> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
		
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.XcmDevDetailTable_GetPaged", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);
			IDataReader dataReader = null;
			TList<XcmDevDetailTable> tmp = new TList<XcmDevDetailTable>();			
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetPaged", tmp));
				if(transactionManager != null)
				{
					dataReader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{					
					dataReader = Utility.ExecuteReader(database, commandWrapper);
				}
			
				XcmDevDetailTableProviderBaseCore.Fill(dataReader, tmp, 0, int.MaxValue);
				count = tmp.Count;

				if (dataReader.NextResult() && dataReader.Read())
				{
					count = dataReader.GetInt32(0);
				}				
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetPaged", tmp));
			}
			catch(Exception)
			{
				throw;
			}			
			finally
			{
				if (dataReader != null) dataReader.Close();
				commandWrapper = null;
			}				
			return tmp;
		}		
		#endregion		

		#region GetByDiscoveryDataFK

		/// <summary>
		/// Gets rows from the datasource based on the FK_XcmDevDetailTable_DiscoveryData key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="discoveryDataFK"></param>
		/// <param name="start">Specify the first record to return.</param>
		/// <param name="pageLength">Number of records to return.</param>
		/// <param name="count">Out. Returns the total number of records in this datasource.</param>
		/// <returns>Returns a typed collection of <see cref="XcmDevDetailTable"/> class.</returns>
		public override TList<XcmDevDetailTable> GetByDiscoveryDataFK(TransactionManager transactionManager, int discoveryDataFK, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.XcmDevDetailTable_GetByDiscoveryDataFK", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@DiscoveryDataFK", DbType.Int32, discoveryDataFK);
			IDataReader dataReader = null;
			TList<XcmDevDetailTable> tmp = new TList<XcmDevDetailTable>();
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByDiscoveryDataFK", tmp));

				if(transactionManager != null)
				{
					dataReader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{					
					dataReader = Utility.ExecuteReader(database, commandWrapper);
				}
			
				XcmDevDetailTableProviderBaseCore.Fill(dataReader, tmp, start, pageLength);
				count = -1;

				if (dataReader.NextResult() && dataReader.Read())
				{
					count = dataReader.GetInt32(0);
				}

				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByDiscoveryDataFK", tmp));
			}
			finally
			{
				if (dataReader != null) dataReader.Close();
				commandWrapper = null;
			}				
			return tmp;
		}		
		#endregion		

		#region GetByXcmDevDetail_Id

		/// <summary>
		/// 	<para>Gets a row from the datasource based on the primary key.</para>
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="xcmDevDetail_Id">. Primary Key.</param>
		/// <param name="start">Specify the first record to return.</param>
		/// <param name="pageLength">Number of records to return.</param>
		/// <param name="count">Out. Returns the total number of records in this datasource.</param>
		/// <returns>Returns an instance of the <see cref="XcmDevDetailTable"/> class.</returns>
		/// <remarks><para>This method will select only one record.</para></remarks>
		public override XcmDevDetailTable GetByXcmDevDetail_Id(TransactionManager transactionManager, int xcmDevDetail_Id, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);		
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.XcmDevDetailTable_GetByXcmDevDetail_Id", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@XcmDevDetail_Id", DbType.Int32, xcmDevDetail_Id);
			IDataReader dataReader = null;
			TList<XcmDevDetailTable> tmp = new TList<XcmDevDetailTable>();			
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByXcmDevDetail_Id", tmp));

				if(transactionManager != null)
				{
					dataReader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{					
					dataReader = Utility.ExecuteReader(database, commandWrapper);
				}
			
				XcmDevDetailTableProviderBaseCore.Fill(dataReader, tmp, start, pageLength);
				count = -1;

				if (dataReader.NextResult() && dataReader.Read())
				{
					count = dataReader.GetInt32(0);
				}

				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByXcmDevDetail_Id", tmp));
			}
			finally
			{
				if (dataReader != null) dataReader.Close();
				commandWrapper = null;
			}
			if (tmp.Count == 1)
			{
				return tmp[0];
			}
			else if (tmp.Count == 0)
			{
				return null;
			}
			throw new DataException("Cannot find the unique instance of the class.");
		}
		#endregion

		#region BulkInsert
		/// <summary>
		/// Execute a bulk copy insert
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entities"><see cref="TList{T}"/> of <see cref="XcmDevDetailTable"/> to insert.</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<XcmDevDetailTable> entities)
		{
			SqlBulkCopy copy = null;
			
			// Open connection
			if (transactionManager != null && transactionManager.IsOpen)
			{
				SqlConnection conn = transactionManager.TransactionObject.Connection as SqlConnection;
				SqlTransaction trans = transactionManager.TransactionObject as SqlTransaction;
				copy = new SqlBulkCopy(conn, SqlBulkCopyOptions.CheckConstraints, trans);
			}
			else
			{
				//open a new connection.
				copy = new SqlBulkCopy(_connectionString, SqlBulkCopyOptions.CheckConstraints);
			}
			
			copy.BulkCopyTimeout = 360;
			copy.DestinationTableName = "XcmDevDetailTable";
			
			DataTable table = new DataTable();

			//ADD SCHEMA
			table.Columns.Add("xcmDevDetail_Id", typeof(Int32)).AllowDBNull = false;
			table.Columns.Add("DiscoveryDataFK", typeof(Int32)).AllowDBNull = false;
			table.Columns.Add("xcmDevDetail_Desc", typeof(String)).AllowDBNull = true;
			table.Columns.Add("xcmDevDetail_Max", typeof(Int64)).AllowDBNull = true;
			table.Columns.Add("xcmDevDetail_Cur", typeof(Int64)).AllowDBNull = true;
			table.Columns.Add("xcmDevDetail_Eol", typeof(Int64)).AllowDBNull = true;
			table.Columns.Add("xcmDevDetail_PollTime", typeof(DateTime)).AllowDBNull = true;
			table.Columns.Add("xcmDevDetail_Unit", typeof(Int32)).AllowDBNull = true;
			
			// Add Column Mappings
			copy.ColumnMappings.Add("xcmDevDetail_Id", "xcmDevDetail_Id");
			copy.ColumnMappings.Add("DiscoveryDataFK", "DiscoveryDataFK");
			copy.ColumnMappings.Add("xcmDevDetail_Desc", "xcmDevDetail_Desc");
			copy.ColumnMappings.Add("xcmDevDetail_Max", "xcmDevDetail_Max");
			copy.ColumnMappings.Add("xcmDevDetail_Cur", "xcmDevDetail_Cur");
			copy.ColumnMappings.Add("xcmDevDetail_Eol", "xcmDevDetail_Eol");
			copy.ColumnMappings.Add("xcmDevDetail_PollTime", "xcmDevDetail_PollTime");
			copy.ColumnMappings.Add("xcmDevDetail_Unit", "xcmDevDetail_Unit");
			
			foreach(XcmDevDetailTable e in entities)
			{
				if(e.EntityState == EntityState.Added)			
				{
					DataRow row = table.NewRow();

					row["xcmDevDetail_Id"] = e.XcmDevDetail_Id;
					row["DiscoveryDataFK"] = e.DiscoveryDataFK;
					row["xcmDevDetail_Desc"] = e.XcmDevDetail_Desc;
					row["xcmDevDetail_Max"] = e.XcmDevDetail_Max.HasValue ? (object)e.XcmDevDetail_Max : DBNull.Value;
					row["xcmDevDetail_Cur"] = e.XcmDevDetail_Cur.HasValue ? (object)e.XcmDevDetail_Cur : DBNull.Value;
					row["xcmDevDetail_Eol"] = e.XcmDevDetail_Eol.HasValue ? (object)e.XcmDevDetail_Eol : DBNull.Value;
					row["xcmDevDetail_PollTime"] = e.XcmDevDetail_PollTime.HasValue ? (object)e.XcmDevDetail_PollTime : DBNull.Value;
					row["xcmDevDetail_Unit"] = e.XcmDevDetail_Unit.HasValue ? (object)e.XcmDevDetail_Unit : DBNull.Value;
					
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
			
			foreach(XcmDevDetailTable e in entities)
			{
				if(e.EntityState == EntityState.Added)			
				{
					e.AcceptChanges();
				}	
			}		

		}
		#endregion		

		#region Insert Methods
		
		/// <summary>
		/// 	<para>Inserts a <see cref="XcmDevDetailTable"/> instance into the database using the current <see cref="Database"/>.</para>
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity"><see cref="XcmDevDetailTable"/> instance.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Insert(TransactionManager transactionManager, XcmDevDetailTable entity)
		{			
			Database database = new SqlDatabase(_connectionString);
			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.XcmDevDetailTable_Insert", _useStoredProcedure);
			database.AddOutParameter(commandWrapper, "@XcmDevDetail_Id", DbType.Int32, 4);
			database.AddInParameter(commandWrapper, "@DiscoveryDataFK", DbType.Int32, entity.DiscoveryDataFK);
			database.AddInParameter(commandWrapper, "@XcmDevDetail_Desc", DbType.String, entity.XcmDevDetail_Desc);
			database.AddInParameter(commandWrapper, "@XcmDevDetail_Max", DbType.Int64, entity.XcmDevDetail_Max.HasValue ? (object)entity.XcmDevDetail_Max : DBNull.Value);
			database.AddInParameter(commandWrapper, "@XcmDevDetail_Cur", DbType.Int64, entity.XcmDevDetail_Cur.HasValue ? (object)entity.XcmDevDetail_Cur : DBNull.Value);
			database.AddInParameter(commandWrapper, "@XcmDevDetail_Eol", DbType.Int64, entity.XcmDevDetail_Eol.HasValue ? (object)entity.XcmDevDetail_Eol : DBNull.Value);
			database.AddInParameter(commandWrapper, "@XcmDevDetail_PollTime", DbType.DateTime, entity.XcmDevDetail_PollTime.HasValue ? (object)entity.XcmDevDetail_PollTime : DBNull.Value);
			database.AddInParameter(commandWrapper, "@XcmDevDetail_Unit", DbType.Int32, entity.XcmDevDetail_Unit.HasValue ? (object)entity.XcmDevDetail_Unit : DBNull.Value);
			int results = 0;
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Insert", entity));

			if(transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{					
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
		
			// Retrieve the result of the OUTPUT parameter
			entity.XcmDevDetail_Id = (System.Int32)database.GetParameterValue(commandWrapper, "@XcmDevDetail_Id");

			entity.AcceptChanges();

			OnDataRequested(new CommandEventArgs(commandWrapper, "Insert", entity));

			return Convert.ToBoolean(results);
		}		
		#endregion		

		#region Update Methods		
		/// <summary>
		/// <para>Update an existing row in the datasource.</para>
		/// <para>Primary Key(s) are used in the update clause.</para>
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity"><see cref="XcmDevDetailTable"/> instance.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Update(TransactionManager transactionManager, XcmDevDetailTable entity)
		{
			Database database = new SqlDatabase(_connectionString);

			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.XcmDevDetailTable_Update", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@XcmDevDetail_Id", DbType.Int32, entity.XcmDevDetail_Id);
			database.AddInParameter(commandWrapper, "@DiscoveryDataFK", DbType.Int32, entity.DiscoveryDataFK);
			database.AddInParameter(commandWrapper, "@XcmDevDetail_Desc", DbType.String, entity.XcmDevDetail_Desc);
			database.AddInParameter(commandWrapper, "@XcmDevDetail_Max", DbType.Int64, entity.XcmDevDetail_Max.HasValue ? (object)entity.XcmDevDetail_Max : DBNull.Value);
			database.AddInParameter(commandWrapper, "@XcmDevDetail_Cur", DbType.Int64, entity.XcmDevDetail_Cur.HasValue ? (object)entity.XcmDevDetail_Cur : DBNull.Value);
			database.AddInParameter(commandWrapper, "@XcmDevDetail_Eol", DbType.Int64, entity.XcmDevDetail_Eol.HasValue ? (object)entity.XcmDevDetail_Eol : DBNull.Value);
			database.AddInParameter(commandWrapper, "@XcmDevDetail_PollTime", DbType.DateTime, entity.XcmDevDetail_PollTime.HasValue ? (object)entity.XcmDevDetail_PollTime : DBNull.Value);
			database.AddInParameter(commandWrapper, "@XcmDevDetail_Unit", DbType.Int32, entity.XcmDevDetail_Unit.HasValue ? (object)entity.XcmDevDetail_Unit : DBNull.Value);
			int results = 0;
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Update", entity));

			if(transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{					
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
		
			// remove the entity from tracking before accepting its changes
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}
	
			entity.AcceptChanges();
		
			OnDataRequested(new CommandEventArgs(commandWrapper, "Update", entity));

			return Convert.ToBoolean(results);
		}		
		#endregion
	}
}
