#region Using Directives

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
	/// This class is the base class for any <see cref="IANAPortInfoProviderBase"/> implementation that uses a
	/// database accessed using ADO.NET.
	///</summary>
	public class GenericIANAPortInfoProviderBase : IANAPortInfoProviderBase
	{
		#region Declarations

		private string _connectionString;
		private bool _useStoredProcedure;
		private string _providerInvariantName;
		private DbProviderFactory _providerFactory;
		#endregion
		
		#region Constructors

		///<summary>
		/// Creates a new <see cref="GenericIANAPortInfoProviderBase"/> instance.
		///</summary>
		public GenericIANAPortInfoProviderBase() {}
		
		///<summary>
		/// Creates a new <see cref="GenericIANAPortInfoProviderBase"/> instance.
		///</summary>
		///<param name="connectionString">The <see cref="IDbConnection.ConnectionString"/> to for the datastore.</param>
		///<param name="providerInvariantName">The .NET Data Provider Invariant Name to use for the datastore.</param>
		///<param name="useStoredProcedure">Should generated code use stored procedures when available or SqlStatments?</param>
		public GenericIANAPortInfoProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			this._connectionString = connectionString;
			this._useStoredProcedure = useStoredProcedure;
			this._providerInvariantName = providerInvariantName;
			this._providerFactory = DbProviderFactories.GetFactory(_providerInvariantName);
		}
		
		#endregion

		#region Properties
		
		/// <summary>
		/// Connection string to the datastore
		/// </summary>
		public string ConnectionString 
		{
			get { return _connectionString; }
			set { _connectionString = value; }
		}
		
		/// <summary>
		/// Generated code should try to use stored procedures where available
		/// </summary>
		public bool UseStoredProcedure 
		{
			get { return _useStoredProcedure; }
			set { _useStoredProcedure = value; }
		}
		
		/// <summary>
		/// The .NET Data Provider Invariant Name
		/// </summary>
		public string ProviderInvariantName 
		{
			get { return _providerInvariantName; }
			set { _providerInvariantName = value; _providerFactory = DbProviderFactories.GetFactory(value); }
		}

		#endregion

		#region Delete Methods

		///<summary>
		/// Deletes a row from the DataSource.
		///</summary>
		///<remarks>
		/// The <c>Delete</c> method enables you to delete a row from the datasource.
		///</remarks>
		///<param name="transactionManager"><see cref="TransactionManager"/> object</param>
		///<param name="portNumber">. Primary Key.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, System.Int32 portNumber)
		{
			Database database = new GenericDatabase(_connectionString, this._providerFactory);
			DbCommand dbCommand = DbCommandProvider.GetCommandWrapper(database,"dbo.IANAPortInfo_Delete", _useStoredProcedure, this._providerInvariantName);
			
			database.AddInParameter(dbCommand, "@PortNumber", DbType.Int32, portNumber);
			
			int results = 0;
			if ( transactionManager != null )
			{
				results = Utility.ExecuteNonQuery( transactionManager, dbCommand );
			}
			else
			{
				results = Utility.ExecuteNonQuery( database, dbCommand );
			}

			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(IANAPortInfo), portNumber));
			}
			
			if (results == 0)
			{
				return false;
			}

			return Convert.ToBoolean(results);
		}
		
		#endregion
		#region Find Methods
		
		/// <summary>
		/// Gets rows from the datasource based on the WHERE clause.
		/// </summary>
		///<param name="transactionManager"><see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">Specifies the WHERE Clause to filter the results.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows overall.</param>
		/// <returns>Returns a typed collection of IANAPortInfo objects.</returns>
		public override TList<IANAPortInfo> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			count = -1;
			if (whereClause.IndexOf(";") > -1)
			{
				// prevent sql injection attacks
				return new TList<IANAPortInfo>();
			}
			
			Database database = new GenericDatabase(_connectionString, this._providerFactory);
			DbCommand dbCommand = DbCommandProvider.GetCommandWrapper(database, "dbo.IANAPortInfo_Find", _useStoredProcedure, this._providerInvariantName);

			bool useWildcard = false;
			if (whereClause.IndexOf(" OR ") > 0)
			{
				useWildcard = true;
			}
			
			database.AddInParameter(dbCommand, "@SearchUsingOR", DbType.Boolean, useWildcard);

			
			database.AddInParameter(dbCommand, "@PortNumber", DbType.Int32, DBNull.Value);
			
			database.AddInParameter(dbCommand, "@PortDescription", DbType.AnsiString, DBNull.Value);

			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			string[] arrayWhere = whereClause.ToLower().Split('|');
			char[] splitChar =  { '=' };
			char[] splitChar2 = { '\'' };
			foreach( string s in arrayWhere )
			{
				if (s.Trim().StartsWith("portnumber ") || s.Trim().StartsWith("portnumber="))
				{
					database.SetParameterValue(dbCommand, "@portNumber", s.Replace("portnumber", "").Trim().TrimStart(splitChar).Trim().Trim(splitChar2));
				}
				else if (s.Trim().StartsWith("portdescription ") || s.Trim().StartsWith("portdescription="))
				{
					database.SetParameterValue(dbCommand, "@portDescription", s.Replace("portdescription", "").Trim().TrimStart(splitChar).Trim().Trim(splitChar2));
				}
				else
				{
					throw new System.ArgumentException("Unable to use this part of the where clause in this version of Find: " + s);
				}
			}
			
			IDataReader reader = null;
			TList<IANAPortInfo> rows = new TList<IANAPortInfo>();
			
			try
			{
				if ( transactionManager != null )
				{
					reader = Utility.ExecuteReader( transactionManager, dbCommand );
				}
				else
				{
					reader = Utility.ExecuteReader( database, dbCommand );
				}
				
				Fill(reader, rows, start, pageLength);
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
		/// Gets rows from the datasource based on the parameters.
		/// </summary>
		///<param name="transactionManager"><see cref="TransactionManager"/> object.</param>
		/// <param name="parameters">Parameters that will be included in the WHERE clause. See "Remarks" section.</param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the DataTable.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of overall rows.</param>
		/// <returns>Returns a typed collection of IANAPortInfo objects.</returns>
		///<remarks> 
		///		The parameters dictionary contains the name/value pairs for the parameters
		///		to include in the where clause to query. The format of a parameters is a string array of 3 items:
		///		0. the value of the parameter
		///		1. an operator (=, <, <>, >, <=, LIKE, etc) If one is not supplied, '=' is used
		///		2. how to append the clause to the where clause (AND or OR). If one is not supplied, AND is used.
		///	</remarks>
		public override TList<IANAPortInfo> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			Database database = new GenericDatabase(_connectionString, this._providerFactory);
			DbCommand dbCommand = DbCommandProvider.GetCommandWrapper(database, "dbo.IANAPortInfo_Find_Dynamic", typeof(IANAPortInfoColumn), parameters, orderBy, start, pageLength, this._providerInvariantName);
			
			if (parameters != null)
			{
				foreach (SqlFilterParameter parameter in parameters)
				{
					database.AddInParameter(dbCommand, parameter.Name, parameter.DbType, parameter.Value);
				}
			}
			
			TList<IANAPortInfo> rows = new TList<IANAPortInfo>();
			IDataReader reader = null;

			try
			{
				if ( transactionManager != null )
				{
					reader = Utility.ExecuteReader( transactionManager, dbCommand );
				}
				else
				{
					reader = Utility.ExecuteReader( database, dbCommand );
				}
				
				Fill(reader, rows, 0, int.MaxValue);
				count = rows.Count;

				// force read of next result set
				if (reader.NextResult() && reader.Read())
				{
					// get row count from the second result set if there is one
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
		#region Get By Index Methods
			
		/// <summary>
		/// Gets rows from the datasource based on the IX_IANAPortInfo index.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of overall records.</param>
		/// <returns>Returns a typed collection of IANAPortInfo objects.</returns>
		public override TList<IANAPortInfo> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			Database database = new GenericDatabase(_connectionString, this._providerFactory);
			DbCommand dbCommand = DbCommandProvider.GetCommandWrapper(database, "dbo.IANAPortInfo_Get_List", _useStoredProcedure, this._providerInvariantName);
			
			IDataReader reader = null;
			TList<IANAPortInfo> rows = new TList<IANAPortInfo>();
			
			try
			{
				if ( transactionManager != null )
				{
					reader = Utility.ExecuteReader( transactionManager, dbCommand );
				}
				else
				{
					reader = Utility.ExecuteReader( database, dbCommand );
				}
				
				Fill( reader, rows, start, pageLength);
				
				// force read of next result set
				count = -1;
				if (reader.NextResult() && reader.Read())
				{
					// get row count from the second result set if there is one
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
		/// Gets rows from the datasource based on the IX_IANAPortInfo index.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">Specifies the WHERE Clause to filter the results.</param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the DataTable.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of overall records.</param>
		/// <returns>Returns a typed collection of IANAPortInfo objects.</returns>
		public override TList<IANAPortInfo> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			Database database = new GenericDatabase(_connectionString, this._providerFactory);
			DbCommand dbCommand = DbCommandProvider.GetCommandWrapper(database, "dbo.IANAPortInfo_GetPaged", _useStoredProcedure, this._providerInvariantName, whereClause, orderBy);
			
			database.AddInParameter(dbCommand, "@WhereClause", DbType.String, whereClause ); 
			database.AddInParameter(dbCommand, "@OrderBy", DbType.String, orderBy ); 
			database.AddInParameter(dbCommand, "@PageIndex", DbType.Int32, start );
			database.AddInParameter(dbCommand, "@PageSize", DbType.Int32, pageLength );
			

			IDataReader reader = null;
			bool localTransaction = false;
 
			if (transactionManager == null) 
			{ 
				transactionManager = new TransactionManager(this._connectionString, this._providerInvariantName); 
				transactionManager.BeginTransaction(); 
				localTransaction = true; 
			} 
			TList<IANAPortInfo> rows = new TList<IANAPortInfo>();
			try
			{
				reader = Utility.ExecuteReader( transactionManager, dbCommand );
				Fill( reader, rows, 0, int.MaxValue );
 
			} 
			catch (Exception) 
			{ 
				if (reader != null) reader.Close();
				if (localTransaction) transactionManager.Rollback();
				throw; 
			} 
			finally 
			{ 
				
				if (reader != null) reader.Close();
 
			} 
			
			DbCommand cmdCount = DbCommandProvider.GetCommandWrapper(database, "dbo.IANAPortInfo_GetPagedCount", _useStoredProcedure, this._providerInvariantName, whereClause, orderBy);
			
			
			database.AddInParameter(cmdCount, "@WhereClause", DbType.String, whereClause ); 
			database.AddInParameter(cmdCount, "@OrderBy", DbType.String, orderBy ); 
			

			object objCount;
			try
			{
				objCount = Utility.ExecuteScalar( transactionManager, cmdCount );
			}
			catch
			{
				if (localTransaction) transactionManager.Rollback();
				throw;
			}
			count = Convert.ToInt32(objCount);
 
			if (localTransaction != false) 
			{ 
				transactionManager.Commit(); 
			}
			return rows;
		}
		
		/// <summary>
		/// Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
		/// <param name="portNumber">. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of overall records.</param>
		/// <returns>Returns an instance of the <see cref="IANAPortInfo"/> class.</returns>
		public override IANAPortInfo GetByPortNumber(TransactionManager transactionManager, System.Int32 portNumber, int start, int pageLength, out int count)
		{
			Database database = new GenericDatabase(_connectionString, this._providerFactory);
			DbCommand dbCommand = DbCommandProvider.GetCommandWrapper(database, "dbo.IANAPortInfo_GetByPortNumber", _useStoredProcedure, this._providerInvariantName);
			
			database.AddInParameter(dbCommand, "@PortNumber", DbType.Int32, portNumber );
			

			IDataReader reader = null;
			
			TList<IANAPortInfo> rows = new TList<IANAPortInfo>();
			try
			{
				if ( transactionManager != null )
				{
					reader = Utility.ExecuteReader( transactionManager, dbCommand );
				}
				else
				{
					reader = Utility.ExecuteReader( database, dbCommand );
				}
				
				Fill( reader, rows, start, pageLength);
				
				// force read of next result set
				count = -1;
				if (reader.NextResult() && reader.Read())
				{
					// get row count from the second result set if there is one
					count = reader.GetInt32(0);
				}
			}
			finally
			{
				if (reader != null) reader.Close();
			}
			
			if (rows.Count == 1)
			{
				return rows[0];
			}
			else if (rows.Count == 0)
			{
				return null;
			}
			else
			{
				throw new DataException("Cannot find the unique instance of the class.");
			}
		}
		
		#endregion

		#region BulkInsert methods

		/// <summary>
		/// Bulk Insert all changes in a DataTable into the database using System.Data.SqlClient.SqlBulkCopy
		/// Note: To use this method, System.Data.SqlClient.SqlBulkCopy class must be available.  That class
		/// does require the client application to have the "ReflectionPermission" with the "MemberAccess" flag to be enabled on
		/// the machine running this code.  GenericDataProvider is not compatible with this method.
		/// Calling this method to bulk insert thousands of rows is more efficent than calling Save() on each entity, but
		/// using SqlBulkCopy has limitations.  Please see http://msdn2.microsoft.com/en-us/library/30c3e91a.aspx for details and examples.
		/// </summary>
		/// <param name="transactionManager">place holder for backwards compatability.
		/// if you want to enlist in an existing transaction, pass in a SqlTransactionManager</param>
		/// <param name="entities">list of entities to be inserted</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<IANAPortInfo> entities)
		{
			System.Data.SqlClient.SqlBulkCopy bulkCopy = null;
			
			if ( transactionManager != null && transactionManager.IsOpen)
			{
				System.Data.SqlClient.SqlConnection conn = transactionManager.TransactionObject.Connection as System.Data.SqlClient.SqlConnection;
				System.Data.SqlClient.SqlTransaction tran  = transactionManager.TransactionObject as System.Data.SqlClient.SqlTransaction;
				
				bulkCopy = new System.Data.SqlClient.SqlBulkCopy(conn, System.Data.SqlClient.SqlBulkCopyOptions.CheckConstraints, tran);
			}
			else
			{
				bulkCopy = new System.Data.SqlClient.SqlBulkCopy(_connectionString, System.Data.SqlClient.SqlBulkCopyOptions.CheckConstraints);
			}

			bulkCopy.BulkCopyTimeout = 360;
			bulkCopy.DestinationTableName = "IANAPortInfo";

			System.Data.DataTable table = new System.Data.DataTable(); 
			table.Columns.Add("portNumber", typeof(System.Int32)).AllowDBNull = false; 
			table.Columns.Add("portDescription", typeof(System.String)).AllowDBNull = true;
			
			bulkCopy.ColumnMappings.Add("portNumber", "portNumber");	
			bulkCopy.ColumnMappings.Add("portDescription", "portDescription");
			
			foreach (IANAPortInfo entity in entities)
			{
				if (entity.EntityState == EntityState.Added)
				{
					System.Data.DataRow row = table.NewRow();
					row["portNumber"] = entity.PortNumber;
					row["portDescription"] = (entity.PortDescription == null) ? (object)DBNull.Value : entity.PortDescription;
					table.Rows.Add(row);
				}
			}

			//Write data
			try
			{
				bulkCopy.WriteToServer(table);
			}
			finally
			{
				bulkCopy.Close();
			}
			
			//Accept changes (so that the input entities know that they are persisted)
			foreach(IANAPortInfo entity in entities)
			{
				if (entity.EntityState == EntityState.Added)
				{
					entity.AcceptChanges();
				}
			}
		}

		#endregion

		#region SaveNonIdentity methods

		///<summary>
		/// Inserts a IANAPortInfo object into the datasource using a stored procedure.
		///</summary>
		///<remarks>
		/// Entity will updatedwith any new values from the database such as Autoincremement, ConcurrencyPropertyName, etc.
		///</remarks>
		/// <param name="transactionManager">TransactionManager object</param>
		/// <param name="entity"><see cref="IANAPortInfo"/> object</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Insert(TransactionManager transactionManager, IANAPortInfo entity)
		{
			Database database = new GenericDatabase(_connectionString, this._providerFactory);
			DbCommand dbCommand = DbCommandProvider.GetCommandWrapper(database,"dbo.IANAPortInfo_Insert", _useStoredProcedure, this._providerInvariantName);

			database.AddInParameter(dbCommand, "@PortNumber", DbType.Int32, entity.PortNumber);
			database.AddInParameter(dbCommand, "@PortDescription", DbType.AnsiString, entity.PortDescription);

			int results = 0;
			bool localTransaction = false;

			if (transactionManager == null)
			{
				localTransaction = true;
				transactionManager = new TransactionManager(this._connectionString, this._providerInvariantName);
				transactionManager.BeginTransaction();
			}

			DbDataReader reader = null;
			try
			{
			results = Utility.ExecuteNonQuery(transactionManager, dbCommand);
			
			// retrieve last inserted item from database
			DbCommand dbCommand2 =  DbCommandProvider.GetCommandWrapper(database, "dbo.IANAPortInfoLast_Insert", _useStoredProcedure, this._providerInvariantName);
			reader = (DbDataReader)Utility.ExecuteReader(transactionManager, dbCommand2);
		
			if (reader.HasRows)
			{
				reader.Read();
			 }
			 reader.Close();
			}
			catch
			{
				if (reader != null) reader.Close();
				if (localTransaction) transactionManager.Rollback();
				throw;
			}
 
			if (localTransaction)
			{
				transactionManager.Commit();
			}
			
			entity.OriginalPortNumber = entity.PortNumber;



			entity.AcceptChanges();
			return Convert.ToBoolean(results);
		}
		
		#endregion
		
		#region Update Methods

		///<summary>
		/// Updates a row in the DataSource.
		///</summary>
		///<remarks>
		/// Entity will updated with any new values from the database such as Autoincremement, ConcurrencyPropertyName, etc.
		///</remarks>
		/// <param name="transactionManager">TransactionManager Object</param>
		/// <param name="entity"><see cref="IANAPortInfo"/> object</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Update(TransactionManager transactionManager, IANAPortInfo entity)
		{
			Database database = new GenericDatabase(_connectionString, this._providerFactory);
			DbCommand dbCommand = DbCommandProvider.GetCommandWrapper(database, "dbo.IANAPortInfo_Update", _useStoredProcedure, this._providerInvariantName);
			
			database.AddInParameter(dbCommand, "@PortNumber", DbType.Int32, entity.PortNumber);
			database.AddInParameter(dbCommand, "@OriginalPortNumber", DbType.Int32, entity.OriginalPortNumber);
			database.AddInParameter(dbCommand, "@PortDescription", DbType.AnsiString, entity.PortDescription);

			int results = 0;
			bool localTransaction = false;
			if (transactionManager == null)
			{
				localTransaction = true;
				transactionManager = new TransactionManager(this._connectionString, this._providerInvariantName);
				transactionManager.BeginTransaction();
			}

			DbDataReader reader = null;
			try
			{
			results = Utility.ExecuteNonQuery(transactionManager, dbCommand);
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}
			
			// retrieve last updated row from database
			DbCommand dbCommand2 =  DbCommandProvider.GetCommandWrapper(database, "IANAPortInfo_GetByPortNumber", _useStoredProcedure, this._providerInvariantName);
			database.AddInParameter(dbCommand2, "@PortNumber", DbType.Int32, entity.PortNumber);
			
			reader = (DbDataReader)Utility.ExecuteReader(transactionManager, dbCommand2);
			if (reader.HasRows)
			{
				reader.Read();
				entity.OriginalPortNumber = entity.PortNumber;
	}
			reader.Close();
			}
			catch
			{
				if (reader != null) reader.Close();
				if (localTransaction) transactionManager.Rollback();
				throw;
			}
	 
			if (localTransaction)
			{
				transactionManager.Commit();
			}
			entity.AcceptChanges();
			return Convert.ToBoolean(results);
		} 
		#endregion
		}
}
