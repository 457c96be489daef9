using System;
using System.Data;
using System.Collections.Generic;


using Microsoft.Practices.EnterpriseLibrary.Data;

using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Entities.Validation;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;

namespace Obrefen.CWW.DiscoveryDb.Data.GenericClient
{
	///<summary>
	///This class is the GenericClient implementation of the ModelCapabilityXrefProviderBase class.
	///</summary>
	public class GenericModelCapabilityXrefProviderBase : ModelCapabilityXrefProviderBase
	{
		#region Private members

		private string _connectionString;
		private bool _useStoredProcedure;
		private string _providerInvariantName;
		System.Data.Common.DbProviderFactory _providerFactory;

		#endregion
		
		#region Constructors
		///<summary>
		///Initializes a new instance of the <see cref="GenericModelCapabilityXrefProviderBase"/> class.
		///</summary>
		public GenericModelCapabilityXrefProviderBase()
		{
		}
		
		///<summary>
		///Initializes a new instance of the <see cref="GenericModelCapabilityXrefProviderBase"/> class.
		///</summary>
		///<param name="connectionString">The database connection string.</param>
		///<param name="useStoredProcedure">Specify whether to use store procedure or not.</param>
		///<param name="providerInvariantName">The invariant name of the System.Data.Common.DbProviderFactory.</param>
		///<remarks>
		///The connection string and <paramref name="useStoredProcedure"/> MUST not be null.
		///</remarks>
		public GenericModelCapabilityXrefProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			this._connectionString = connectionString;
			this._useStoredProcedure = useStoredProcedure;
			this._providerInvariantName = providerInvariantName;
			// The factory is resolved here from the invariant name, and again whenever
			// ProviderInvariantName is set.
			_providerFactory = System.Data.Common.DbProviderFactories.GetFactory(_providerInvariantName);
		}
		#endregion
		
		#region Properties

		///<summary>
		///Gets or sets the database connection string.
		///</summary>
		public string ConnectionString
		{
			get { return _connectionString; }
			set { _connectionString = value; }
		}

		///<summary>
		///Gets or sets whether to use store procedure or not.
		///</summary>
		public bool UseStoredProcedure
		{
			get { return _useStoredProcedure; }
			set { _useStoredProcedure = value; }
		}

		///<summary>
		///Gets or sets the invariant name of the System.Data.Common.DbProviderFactory.
		///</summary>
		public string ProviderInvariantName
		{
			get { return _providerInvariantName; }
			set { _providerInvariantName = value; _providerFactory = System.Data.Common.DbProviderFactories.GetFactory(value); }
		}
		
		#endregion

		#region Delete Methods
		#region Obrefen.CWW.DiscoveryDb.ModelCapabilityXref.Delete (2)
		///<summary>
		///	Deletes a row from the <see cref="ModelCapabilityXref"/>.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="modelID">. Primary Key.</param>
		///<param name="modelCapabilityDataXferID">. Primary Key.</param>
		///<returns>Returns true if operation is successful.</returns>
		///<remarks>
		///	Deletes a row from the <see cref="ModelCapabilityXref"/> class. 
		///</remarks>
		public override bool Delete(TransactionManager transactionManager, int modelID, int modelCapabilityDataXferID)
		{
			// A new database object is built for each call from the stored connection string and
			// provider factory.
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);

			System.Data.Common.DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.ModelCapabilityXref_Delete", _useStoredProcedure, _providerInvariantName);
			database.AddInParameter(commandWrapper, "@ModelID", DbType.Int32, modelID);
			database.AddInParameter(commandWrapper, "@ModelCapabilityDataXferID", DbType.Int32, modelCapabilityDataXferID);
			int results = 0;
			if (transactionManager != null)
			{
				// With a caller's transaction the delete joins it; otherwise it runs on its own
				// connection.
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			
			// The entity is dropped from tracking even when no row was deleted, so a cached copy
			// is not reused.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(ModelCapabilityXref), modelID, modelCapabilityDataXferID));
			}
			
			// Rowcount must be 1 if update succeeds
			if (results == 0)
			{
				return false;
			}

			// Any nonzero row count gives true.
			return Convert.ToBoolean(results);
		}
		#endregion
		#endregion

		#region Find Methods

		#region Find

		/// <summary>
		///	Finds rows from the DataSource that matches the specified where clause and returns an <see cref="ModelCapabilityXref"/> Entity List.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">Specifies the conditions that columns must meet to be included in the results.</param>
		/// <param name="start">The first index to retrieve from.</param>
		/// <param name="pageLength">Number of rows to output.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <remarks>
		/// This function allows you to find records using a plaintext SQL-like where statement.
		/// 
		/// Don't include the "WHERE" in the where clause.
		/// 
		/// If you need to query your table using parameters rather than a flat string-based
		/// query, use the alternate overload that allows you to pass in parameters.
		/// 
		/// You can use text keywords like "AND" and "OR" in your where statement.
		/// 
		/// Example:
		/// FirstName='Bob' AND (Grade=5.7 OR Grade=9.0) and City <> 'El Segundo'
		/// </remarks>
		/// <returns>Returns a  <see cref="TList&lt;ModelCapabilityXref&gt;"/> instance.</returns>
		public override TList<ModelCapabilityXref> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			// Starts at -1 so a caller can tell "no total returned" apart from a real total of
			// zero, including on the early semicolon return.
			count = -1;

			// security access control safety check
			if (whereClause.IndexOf(";") > -1)
			{
				return new TList<ModelCapabilityXref>();
			}
		
			GenericDatabase database = new GenericDatabase(this._connectionString, _providerFactory);
			System.Data.Common.DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.ModelCapabilityXref_Find", this._useStoredProcedure, this._providerInvariantName);
			
			// To verify if the where clause is using the OR operator ("SqlFilterParameter" cannot be used with it)
			bool containsOrOperator = false;
			// The check needs " OR " past index 0 and is case-sensitive, so a lower-case "or" leaves
			// @SearchUsingOR false.
			if (whereClause.IndexOf(" OR ") > 0)
			{
				containsOrOperator = true;
			}
			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, containsOrOperator);

			// switching the where clause into parameters to avoid type conversion issue
			database.AddInParameter(commandWrapper, "@ModelID", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@ModelCapabilityDataXferID", DbType.Int32, DBNull.Value);
			// The operator keywords are replaced before lowercasing, so only upper-case AND and OR
			// split the clause; "modelid=3 and modelcapabilitydataxferid=7" stays one piece and
			// ends in the ArgumentException below.
			whereClause = whereClause.Replace(" AND ","|").Replace(" OR ","|");
			string[] stringParam = whereClause.ToLower().Split('|');
			char[] equalSign = { '=' };
			char[] singleQuote = { '\'' };
			foreach(string originalStringParam in stringParam)
			{
				// Each piece must start with the full column name followed by a space or "=", so
				// "modelid=5" and "modelid = 5" both match. The name is removed, then the leading
				// "=" and any single quotes are trimmed, leaving the bare value, e.g. "modelid =
				// '5'" becomes "5".
				if (originalStringParam.Trim().StartsWith("modelid ") || originalStringParam.Trim().StartsWith("modelid="))
				{
					database.SetParameterValue(commandWrapper, "@ModelID", originalStringParam.Replace("modelid","").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
					continue;
				}
				// A piece naming neither key column throws, so this Find only filters on the two
				// key columns. A column left out keeps the DBNull set above.
				if (originalStringParam.Trim().StartsWith("modelcapabilitydataxferid ") || originalStringParam.Trim().StartsWith("modelcapabilitydataxferid="))
				{
					database.SetParameterValue(commandWrapper, "@ModelCapabilityDataXferID", originalStringParam.Replace("modelcapabilitydataxferid","").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
					continue;
				}
				throw new System.ArgumentException("Unable to use this part of the where clause in this version of Find: " + originalStringParam);
			}

			IDataReader reader = null;
			TList<ModelCapabilityXref> rows = new TList<ModelCapabilityXref>();
		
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
				Fill(reader, rows, start, pageLength);
				// The row count comes from a second result set when the command returns one;
				// otherwise count stays -1.
				if (reader.NextResult() && reader.Read()) 
				{
					count = reader.GetInt32(0);
				}
			}
			finally 
			{
				if (reader != null) reader.Close();
			}
			return rows;
		}
		
		/// <summary>
		///	Finds rows from the DataSource that matches the specified where clause and returns an <see cref="ModelCapabilityXref"/> Entity List.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="parameters">Filter Parameters.</param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the DataSource.</param>
		/// <param name="start">The first index to retrieve from.</param>
		/// <param name="pageLength">Number of rows to output.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <remarks>
		/// This function allows you to find records using a plaintext SQL-like where statement.
		/// 
		/// Don't include the "WHERE" in the where clause.
		/// 
		/// Example:
		/// FirstName='Bob' AND (Grade=5.7 OR Grade=9.0) and City <> 'El Segundo'
		/// </remarks>
		/// <returns>Returns a  <see cref="TList&lt;ModelCapabilityXref&gt;"/> instance.</returns>
		public override TList<ModelCapabilityXref> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			GenericDatabase database = new GenericDatabase(this._connectionString, _providerFactory);
			System.Data.Common.DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.ModelCapabilityXref_Find_Dynamic", typeof(ModelCapabilityXrefColumn), parameters, orderBy, start, pageLength ,this._providerInvariantName);
			
			if (parameters != null)
			{
				foreach(SqlFilterParameter parameter in parameters)
				{
					database.AddInParameter(commandWrapper, parameter.Name, parameter.DbType, parameter.Value);
				}
			}
			
			TList<ModelCapabilityXref> rows = new TList<ModelCapabilityXref>();
			IDataReader reader = null;
			count = 0;
		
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
				// Paging is done by the generated dynamic command from start and pageLength, so
				// every returned row is kept here.
				Fill(reader, rows, 0, int.MaxValue);
				// Falls back to the number of rows read when the command gives no second result
				// set with a total.
				count = rows.Count;
				if (reader.NextResult() && reader.Read()) 
				{
					count = reader.GetInt32(0);
				}
			}
			finally 
			{
				if (reader != null) reader.Close();
			}
			return rows;
		}
		
		#endregion

		#endregion

		#region Get By Foreign Key Methods
		#region GetAll

		///<summary>
		///	Gets All rows from the DataSource.
		///</summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">The first index to retrieve from.</param>
		/// <param name="pageLength">Number of rows to output.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		///<remarks>
		///	Select records from the database.
		///</remarks>
		///<returns>Returns a <see cref="TList&lt;ModelCapabilityXref&gt;"/> class.</returns>
		public override TList<ModelCapabilityXref> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			GenericDatabase database = new GenericDatabase(this._connectionString, _providerFactory);
			System.Data.Common.DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.ModelCapabilityXref_Get_List", _useStoredProcedure, this._providerInvariantName);

			IDataReader reader = null;
			TList<ModelCapabilityXref> rows = new TList<ModelCapabilityXref>();
		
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
				Fill(reader, rows, start, pageLength);
				
				// -1 means the list command returned no total; the same applies in the other Get
				// methods below.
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
			return rows;
		}

		///<summary>
		///	Gets All rows from the DataSource using paging.
		///</summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="whereClause">Specifies the conditions that columns must meet to be included in the results. Don't include the "WHERE" in the where clause.</param>
		///<param name="orderBy">Specifies the sort criteria for the rows in the DataSource.</param>
		///<param name="start">The first index to retrieve from.</param>
		///<param name="pageLength">Number of rows to output.</param>
		///<param name="count">Number of rows in the DataSource.</param>
		///<remarks>
		///	Select records from the database.
		///</remarks>
		///<returns>Returns a <see cref="TList&lt;ModelCapabilityXref&gt;"/> class.</returns>
		public override TList<ModelCapabilityXref> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			GenericDatabase database = new GenericDatabase(this._connectionString, _providerFactory);
			System.Data.Common.DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.ModelCapabilityXref_GetPaged", _useStoredProcedure, this._providerInvariantName, whereClause, orderBy);
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);
			IDataReader reader = null;
			// With no caller transaction, a local one is opened so the page query and the count
			// query share one connection, and it is committed only after both succeed.
			bool needToCloseConnection = false;
			if (transactionManager == null)
			{
				transactionManager = new TransactionManager(this._connectionString, this._providerInvariantName);
				transactionManager.BeginTransaction();
				needToCloseConnection = true;
			}
			
			TList<ModelCapabilityXref> rows = new TList<ModelCapabilityXref>();
		
			try 
			{
				// Rows always go through the transaction manager here, unlike the other readers,
				// because one is ensured just above.
				reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				// @PageIndex and @PageSize already limit the rows on the server, so all returned
				// rows are taken.
				Fill(reader, rows, 0, int.MaxValue);
			}
			catch(System.Exception)
			{
				if (reader != null) reader.Close();
				if (needToCloseConnection && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}
			finally 
			{
				if (reader != null) reader.Close();
			}
				
			// The total is fetched by a separate command with the same where and order arguments
			// so it matches the page filter; a null or DBNull result converts to 0.
			System.Data.Common.DbCommand commandWrapperCount = DbCommandProvider.GetCommandWrapper(database, "dbo.ModelCapabilityXref_GetPagedCount", _useStoredProcedure, this._providerInvariantName, whereClause, orderBy);
			database.AddInParameter(commandWrapperCount, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapperCount, "@OrderBy", DbType.String, orderBy);
			object _result = null;
			try
			{
				_result = Utility.ExecuteScalar(transactionManager, commandWrapperCount);
			}
			catch(System.Exception)
			{
				if (needToCloseConnection && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}
			count = Convert.ToInt32(_result);
			
			// The local transaction is committed only when this method opened it; a caller's
			// transaction is left for the caller to finish.
			if (needToCloseConnection)
			{
				transactionManager.Commit();
			}
			
			return rows;
		}

		///<summary>
		///	Gets rows from the datasource based on the FK_ModelCapabilityXref_Model key.
		///</summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="modelID"></param>
		/// <param name="start">The first index to retrieve from.</param>
		/// <param name="pageLength">Number of rows to output.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		///<returns>Returns a <see cref="TList&lt;ModelCapabilityXref&gt;"/> class.</returns>
		public override TList<ModelCapabilityXref> GetByModelID(TransactionManager transactionManager, int modelID, int start, int pageLength, out int count)
		{
			GenericDatabase database = new GenericDatabase(this._connectionString, _providerFactory);
			System.Data.Common.DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.ModelCapabilityXref_GetByModelID", _useStoredProcedure, this._providerInvariantName);
			database.AddInParameter(commandWrapper, "@ModelID", DbType.Int32, modelID);
			
			IDataReader reader = null;
			TList<ModelCapabilityXref> rows = new TList<ModelCapabilityXref>();
		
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
				Fill(reader, rows, start, pageLength);
				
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
			return rows;
		} 

		///<summary>
		///	Gets rows from the datasource based on the FK_ModelCapabilityXref_ModelCapabilityDataXfer key.
		///</summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="modelCapabilityDataXferID"></param>
		/// <param name="start">The first index to retrieve from.</param>
		/// <param name="pageLength">Number of rows to output.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		///<returns>Returns a <see cref="TList&lt;ModelCapabilityXref&gt;"/> class.</returns>
		public override TList<ModelCapabilityXref> GetByModelCapabilityDataXferID(TransactionManager transactionManager, int modelCapabilityDataXferID, int start, int pageLength, out int count)
		{
			GenericDatabase database = new GenericDatabase(this._connectionString, _providerFactory);
			System.Data.Common.DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.ModelCapabilityXref_GetByModelCapabilityDataXferID", _useStoredProcedure, this._providerInvariantName);
			database.AddInParameter(commandWrapper, "@ModelCapabilityDataXferID", DbType.Int32, modelCapabilityDataXferID);
			
			IDataReader reader = null;
			TList<ModelCapabilityXref> rows = new TList<ModelCapabilityXref>();
		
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
				Fill(reader, rows, start, pageLength);
				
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
			return rows;
		} 
		#endregion

		#region GetByModelIDModelCapabilityDataXferID

		/// <summary>
		/// 	Gets rows from the datasource based on the 
		/// <c>ModelCapabilityXref_GetByModelIDModelCapabilityDataXferID</c> stored procedure.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="modelID"></param>
		/// <param name="modelCapabilityDataXferID"></param>
		/// <param name="start">The first index to retrieve from.</param>
		/// <param name="pageLength">Number of rows to output. The default value is 2147483645.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns a typed collection of 'ModelCapabilityXref' objects.</returns>
		public override ModelCapabilityXref GetByModelIDModelCapabilityDataXferID(TransactionManager transactionManager, int modelID, int modelCapabilityDataXferID, int start, int pageLength, out int count)
		{
			GenericDatabase database = new GenericDatabase(this._connectionString, _providerFactory);
			System.Data.Common.DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.ModelCapabilityXref_GetByModelIDModelCapabilityDataXferID", _useStoredProcedure, this._providerInvariantName);
			database.AddInParameter(commandWrapper, "@ModelID", DbType.Int32, modelID);
			database.AddInParameter(commandWrapper, "@ModelCapabilityDataXferID", DbType.Int32, modelCapabilityDataXferID);

			IDataReader reader = null;
			TList<ModelCapabilityXref> rows = new TList<ModelCapabilityXref>();
		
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
				Fill(reader, rows, start, pageLength);
				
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
			
			// Exactly one row gives that entity, none gives null, and more than one throws, since
			// the two ids are expected to name a single link.
			if ( rows.Count == 1)
				return rows[0];
			else if(rows.Count == 0)
				return null;
			else
				throw new DataException("Cannot find the unique instance of the class.");
		}	
		#endregion

		#endregion Get By Foreign Key Methods
		
		#region BulkInsert
		
		/// <summary>
		/// 	Bulk Inserts records into ModelCapabilityXref using the SqlBulkCopy class.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entities">A collection of ModelCapabilityXref entities to be inserted.</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<ModelCapabilityXref> entities)
		{

			System.Data.SqlClient.SqlBulkCopy bulkCopy = null;
			// A transaction manager that is not open is treated as absent, and the copy then opens
			// its own connection from the connection string.
			if (transactionManager != null && transactionManager.IsOpen)
			{
				// The SqlClient casts give null for any other provider, so bulk insert only works
				// on SQL Server connections.
				bulkCopy = new System.Data.SqlClient.SqlBulkCopy(transactionManager.TransactionObject.Connection as System.Data.SqlClient.SqlConnection,
					System.Data.SqlClient.SqlBulkCopyOptions.CheckConstraints, transactionManager.TransactionObject as System.Data.SqlClient.SqlTransaction);
			}
			else
			{
				bulkCopy = new System.Data.SqlClient.SqlBulkCopy(this._connectionString,
					System.Data.SqlClient.SqlBulkCopyOptions.CheckConstraints);
			}
			// Timeout is in seconds, so 360 allows six minutes for the whole copy.
			bulkCopy.BulkCopyTimeout  = 360;
			bulkCopy.DestinationTableName  = "ModelCapabilityXref";   
			DataTable dataTable = new DataTable();
			dataTable.Columns.Add("ModelID", typeof(System.Int32));
			dataTable.Columns["ModelID"].AllowDBNull = false;
			dataTable.Columns.Add("ModelCapabilityDataXferID", typeof(System.Int32));
			dataTable.Columns["ModelCapabilityDataXferID"].AllowDBNull = false;
			bulkCopy.ColumnMappings.Add("ModelID", "ModelID");
			bulkCopy.ColumnMappings.Add("ModelCapabilityDataXferID", "ModelCapabilityDataXferID");
			
			foreach(ModelCapabilityXref entity in entities)
			{
				// Only entities in the Added state are copied; unchanged or modified entities in
				// the list are skipped.
				if (entity.EntityState == EntityState.Added)
				{	
					DataRow dataRow = dataTable.NewRow();
					dataRow["ModelID"] = entity.ModelID;
					dataRow["ModelCapabilityDataXferID"] = entity.ModelCapabilityDataXferID;
					dataTable.Rows.Add(dataRow);
				}
			}
			// Entities are marked accepted only after the write returns, so a failed copy leaves
			// them in the Added state and a retry sends them again.
			try
			{
				bulkCopy.WriteToServer(dataTable);
			}
			finally
			{
				bulkCopy.Close();
			}
			foreach(ModelCapabilityXref entity in entities)
			{
				if (entity.EntityState == EntityState.Added)
				{
					entity.AcceptChanges();
				}
			}
		}		
		#endregion

		#region Insert Methods

		///<summary>
		///	Inserts a <see cref="ModelCapabilityXref"/> object into the database.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="entity"><see cref="ModelCapabilityXref"/> instance.</param>
		///<returns>Returns true if operation is successful.</returns>
		///<remarks>
		///	Inserts a <see cref="ModelCapabilityXref"/> object into the database using a stored procedure or inline SQL.
		///</remarks>
		public override bool Insert(TransactionManager transactionManager, ModelCapabilityXref entity)
		{
			GenericDatabase database = new GenericDatabase(this._connectionString, _providerFactory);

			System.Data.Common.DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.ModelCapabilityXref_Insert", _useStoredProcedure, this._providerInvariantName);
			database.AddInParameter(commandWrapper, "@ModelID", DbType.Int32, entity.ModelID);
			database.AddInParameter(commandWrapper, "@ModelCapabilityDataXferID", DbType.Int32, entity.ModelCapabilityDataXferID);
			int results = 0;
				// With no caller transaction a local one wraps the insert and the follow-up read
				// and is committed after both.
				bool localTransaction = false;
				if (transactionManager == null)
				{
					localTransaction = true;
					transactionManager = new TransactionManager(this._connectionString, this._providerInvariantName);
					transactionManager.BeginTransaction();
				}
				System.Data.Common.DbDataReader reader = null;
				try
				{
				
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
					
				// Retrieve the last created ID
				System.Data.Common.DbCommand commandWrapperLast = DbCommandProvider.GetCommandWrapper(database, "dbo.ModelCapabilityXrefLast_Insert", _useStoredProcedure, this._providerInvariantName);
				// The follow-up read only advances past its first row; no value is taken from it.
				reader = (System.Data.Common.DbDataReader)Utility.ExecuteReader(transactionManager, commandWrapperLast);
				if(reader.HasRows)
				{
					//success
					reader.Read();
				}
				reader.Close();
				}
				catch(System.Exception)
				{
					if (reader != null) reader.Close();
					if (localTransaction && transactionManager.IsOpen) transactionManager.Rollback();
					throw;
				}
				
				if (localTransaction)
				{
					transactionManager.Commit();
				}

			// The current key becomes the original key, so a later Update finds the row by the
			// values just stored.
			entity.OriginalModelID = entity.ModelID;
			entity.OriginalModelCapabilityDataXferID = entity.ModelCapabilityDataXferID;
			entity.AcceptChanges();
			return Convert.ToBoolean(results);
		} // Insert
		#endregion
		
		#region Update Methods
		
		///<summary>
		///	Updates the specified entity.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="entity">The <see cref="ModelCapabilityXref"/> object to update.</param>
		///<returns>Returns true if operation is successful.</returns>
		///<remarks>
		///	Updates a record in the 'ModelCapabilityXref' table.
		///</remarks>
		public override bool Update(TransactionManager transactionManager, ModelCapabilityXref entity)
		{
			GenericDatabase database = new GenericDatabase(this._connectionString, _providerFactory);

			System.Data.Common.DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.ModelCapabilityXref_Update", _useStoredProcedure, this._providerInvariantName);
			database.AddInParameter(commandWrapper, "@ModelID", DbType.Int32, entity.ModelID);
			// Both original and current keys are passed, since the key columns themselves can
			// change and the row is located by the originals.
			database.AddInParameter(commandWrapper, "@OriginalModelID", DbType.Int32, entity.OriginalModelID);
			database.AddInParameter(commandWrapper, "@ModelCapabilityDataXferID", DbType.Int32, entity.ModelCapabilityDataXferID);
			database.AddInParameter(commandWrapper, "@OriginalModelCapabilityDataXferID", DbType.Int32, entity.OriginalModelCapabilityDataXferID);
			int results = 0;
				bool localTransaction = false;
				if (transactionManager == null)
				{
					localTransaction = true;
					transactionManager = new TransactionManager(this._connectionString, this._providerInvariantName);
					transactionManager.BeginTransaction();
				}
				
				System.Data.Common.DbDataReader reader = null;
				try
				{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
				if (DataRepository.Provider.EnableEntityTracking)
				{
					EntityManager.StopTracking(entity.EntityTrackingKey);
				}

				// Reselect the row so as to reflect changes in the record 
				System.Data.Common.DbCommand commandWrapperGet = DbCommandProvider.GetCommandWrapper(database, "ModelCapabilityXref_GetByModelIDModelCapabilityDataXferID", _useStoredProcedure, this._providerInvariantName);
				database.AddInParameter(commandWrapperGet, "@ModelID", DbType.Int32, entity.ModelID);
				database.AddInParameter(commandWrapperGet, "@ModelCapabilityDataXferID", DbType.Int32, entity.ModelCapabilityDataXferID);
				reader = (System.Data.Common.DbDataReader)Utility.ExecuteReader(transactionManager, commandWrapperGet);
				if(reader.HasRows)
				{
					reader.Read();
					entity.OriginalModelID = entity.ModelID;
					entity.OriginalModelCapabilityDataXferID = entity.ModelCapabilityDataXferID;
				}
				reader.Close();
				}
				catch(System.Exception)
				{
					if (reader != null) reader.Close();
					if (localTransaction && transactionManager.IsOpen) transactionManager.Rollback();
					throw;
				}
				
				if (localTransaction)
				{
					transactionManager.Commit();
				}
			
		
			// Accepted even when no row was updated; the return value reports that case as false.
			entity.AcceptChanges();
			return Convert.ToBoolean(results);
		} // Update

		#endregion
	} // End Class
} // End Namespace
