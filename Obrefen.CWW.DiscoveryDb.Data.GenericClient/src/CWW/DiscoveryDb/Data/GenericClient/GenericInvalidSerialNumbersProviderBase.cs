#region Using Directives

using System;
#if NET_4_0 || NET_4_5
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
#else
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
#endif

using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.Collections.ObjectModel;

using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;

#endregion Using Directives


namespace Obrefen.CWW.DiscoveryDb.Data.GenericClient
{
	///<summary>
	/// This class is the GenericCustom Data Access Logic Component base class
	///		for all Business Logic Layer DataAccessObject Components 
	///			which hopes to support any database that .NET supports.
	///		It inherits from InvalidSerialNumbersProviderBase
	///
	///</summary>
	public class GenericInvalidSerialNumbersProviderBase : InvalidSerialNumbersProviderBase
	{
		#region Private Fields Declarations
		private string _connectionString = null;
		private bool _useStoredProcedure = false;
		private string _providerInvariantName = null;
		private DbProviderFactory _providerFactory;
	
		#endregion Private Fields Declarations
	
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the GenericInvalidSerialNumbersProviderBase class.
		/// </summary>
		public GenericInvalidSerialNumbersProviderBase()
		{
		}

		/// <summary>
		/// Initializes a new instance of the GenericInvalidSerialNumbersProviderBase class.
		/// </summary>
		/// <param name="connectionString">connection string</param>
		/// <param name="useStoredProcedure">if useStoredProcedure = true, this provider will use Stored Procedures instead of dynamic sqls</param>
		/// <param name="providerInvariantName">provider invariantName from DbProviderFactories structure</param>
		public GenericInvalidSerialNumbersProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
			_providerFactory = DbProviderFactories.GetFactory(_providerInvariantName);
		}
		#endregion Constructors

		#region Properties
		/// <summary>
		/// Gets or sets the ConnectionString used for connect the Generic database
		/// </summary>
		/// <value>Value: GenericInvalidSerialNumbers - Default Value: GenericInvalidSerialNumbers</value>
		/// <returns>A <see cref="System.String"/> instance that contains the ConnectionString information.</returns>
		public string ConnectionString
		{
			get { return _connectionString; } 
			set { _connectionString = value; }
		}

		/// <summary>
		/// Gets or sets a boolean value if we should use Stored Procedures instead of Dynamic SQL
		/// </summary>
		/// <value>Value: True - Default Value: False</value>
		/// <returns>A <see cref="System.Boolean"/> instance.</returns>
		public bool UseStoredProcedure
		{
			get { return _useStoredProcedure; }
			set { _useStoredProcedure = value; }
		}

		/// <summary>
		/// Gets or sets the Provider Invariant Name for connect the Generic Provider
		/// </summary>
		/// <value>Value: System.Data.SqlClient - Default Value: System.Data.SqlClient</value>
		/// <returns>A <see cref="System.String"/> instance that contains the ProviderInvariantName information.</returns>
		public string ProviderInvariantName
		{
			get { return _providerInvariantName; }
			set { _providerInvariantName = value; _providerFactory = DbProviderFactories.GetFactory(value); 
			}
		}
		#endregion Properties


		#region Delete Methods

		/// <summary>
		/// Deletes a row from the InvalidSerialNumbers table.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="is_primKey">Is_primKey.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		/// <remarks>Deletes based on primary key(s).</remarks>
		public override bool Delete(TransactionManager transactionManager, System.Int32 is_primKey)
		{
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);

			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.InvalidSerialNumbers_Delete", _useStoredProcedure, _providerInvariantName);
			database.AddInParameter(commandWrapper, "@Is_primKey", DbType.Int32, is_primKey);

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
				EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(InvalidSerialNumbers), is_primKey));
			}
			if (results == 0) return false;
			return System.Convert.ToBoolean(results);		
		}
		#endregion

		#region Custom Find Using Methods

		/// <summary>
		/// Gets rows from the data source.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">A <see cref="System.String"/> instance that contains the WHERE clause structure.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>A <see cref="TList"/> instance that contains the InvalidSerialNumbers objects for query.</returns>
		/// <remarks> Gets rows from the data source using a Dynamic SQL query built using the given filterclause and orderbyclause
		///  Resulted rows are restricted on the start lowerbound and pageLength.</remarks>
		public override  TList<InvalidSerialNumbers> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			count = -1;
			
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);

			if (whereClause.IndexOf(";") > -1) {
				return new TList<InvalidSerialNumbers>();
			}
			
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.InvalidSerialNumbers_Find", _useStoredProcedure, _providerInvariantName);

			bool useOR = false;
			if (whereClause.IndexOf(" OR ") > 0)
			{
				useOR = true;
			}
			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, useOR);

			database.AddInParameter(commandWrapper, "@Is_primKey", DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@Is_serialNumber", DbType.String, System.DBNull.Value);

			//Replacing "AND" and "OR" with "|" - We need this so we can split the operands using | in the case that the wherealuse contains AND / OR operands.
			whereClause = whereClause.Replace(" AND ","|").Replace(" OR ","|");
			string[] operands = whereClause.ToLower().Split('|');
			char[] anyEqual = new char[]{'='};
			char[] anyQuote = new char[]{'\''};
			for (int i = 0; i < operands.Length; i++)
			{
				if (operands[i].Trim().StartsWith("is_primkey ") || operands[i].Trim().StartsWith("is_primkey="))
				{
					database.SetParameterValue(commandWrapper, "@is_primKey", operands[i].Replace("is_primkey", "").Trim().TrimStart(anyEqual).Trim().Trim(anyQuote));
				}
				else if (operands[i].Trim().StartsWith("is_serialnumber ") || operands[i].Trim().StartsWith("is_serialnumber="))
				{
					database.SetParameterValue(commandWrapper, "@is_serialNumber", operands[i].Replace("is_serialnumber", "").Trim().TrimStart(anyEqual).Trim().Trim(anyQuote));
				}
				else
				{
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + operands[i]);
				}
			}

			IDataReader reader = null;
			TList<InvalidSerialNumbers> rows = new TList<InvalidSerialNumbers>();
			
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
		/// Gets rows from the datasource based on the parameter filter. 
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="parameters">A <see cref="SqlFilterParameterCollection"/> object that contain conditions to filter on. Conditions will be used to build the WHERE clause of the sql string.</param>
		/// <param name="orderBy">A <see cref="System.String"/> instance that contains the column names to sort on and their sort order (example: 'ContactName ASC').</param>
		/// <param name="start">Row number at which to start reading</param>
		/// <param name="pageLength">Number of rows to return</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of InvalidSerialNumbers objects.</returns>
		/// <remarks>Operators must be used explicity.  In some cases you might want to see "Starts with ABC", which would be "Like ABC%" by specifiying the operator to be BEGIN_WITH.</remarks>
		public override TList<InvalidSerialNumbers> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
			
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.InvalidSerialNumbers_Find_Dynamic", typeof(InvalidSerialNumbersColumn), parameters, orderBy, start , pageLength, _providerInvariantName);

			if (parameters != null)
			{
				foreach (SqlFilterParameter filter in parameters)
				{
					database.AddInParameter(commandWrapper, filter.Name, filter.DbType, filter.Value);
				}
			}

			TList<InvalidSerialNumbers> rows = new TList<InvalidSerialNumbers>();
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
			
				Fill(reader, rows, 0, int.MaxValue);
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

		#region Get By Index Methods

		#region GetAll

		/// <summary>
		/// Gets All rows from the InvalidSerialNumbers table.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading</param>
		/// <param name="pageLength">Number of rows to return</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of InvalidSerialNumbers objects.</returns>
		public override TList<InvalidSerialNumbers> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{			
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);

			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.InvalidSerialNumbers_Get_List", _useStoredProcedure, _providerInvariantName);

			IDataReader reader = null;
			TList<InvalidSerialNumbers> rows = new TList<InvalidSerialNumbers>();
			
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
		
		#region GetPaged

		/// <summary>
		/// Gets a page of rows from the InvalidSerialNumbers table using the supplied where filter, orderBy and retrieves the total row count.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">A <see cref="System.String"/> instance that contains the WHERE clause structure.</param>
		/// <param name="orderBy">A <see cref="System.String"/> instance that contains the column names and ascending or descending order (example: 'LastName ASC').</param>
		/// <param name="start">Row number at which to start reading</param>
		/// <param name="pageLength">Number of rows to return</param>
		/// <remarks>Operators must be used explicity.  In some cases you might want to see "Starts with ABC", which would be "Like ABC%" by specifiying the operator to be BEGIN_WITH.</remarks>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>A <see cref="TList&lt;InvalidSerialNumbers&gt;"/> instance that contains the InvalidSerialNumbers object for query.</returns>
		public override TList<InvalidSerialNumbers> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);

			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.InvalidSerialNumbers_GetPaged", _useStoredProcedure, _providerInvariantName, whereClause, orderBy);
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);			

			IDataReader reader = null;

			bool transactionCreated = false;
			if (transactionManager == null)
			{
				transactionManager = new TransactionManager(this._connectionString, this._providerInvariantName);
				transactionManager.BeginTransaction();
				transactionCreated = true;
			}
			TList<InvalidSerialNumbers> rows = new TList<InvalidSerialNumbers>();
			
			try 
			{
				reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				Fill(reader, rows, 0, int.MaxValue);
				
			}
			catch (Exception)
			{
				if (reader != null) reader.Close();
				if (transactionCreated && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}
			finally 
			{
				if (reader != null) reader.Close();
			}

			commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.InvalidSerialNumbers_GetPagedCount", _useStoredProcedure, _providerInvariantName, whereClause, orderBy);
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			try
			{
			object results = Utility.ExecuteScalar(transactionManager, commandWrapper);
			count = System.Convert.ToInt32(results);
			if (transactionCreated)
			{
				transactionManager.Commit();
			}
			}
			catch (Exception)
			{
				if (transactionCreated && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}
			return rows;
		}
		#endregion
		
		#region GetByIs_primKey

		/// <summary>
		/// Gets a row from the InvalidSerialNumbers table using its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="is_primKey">Is_primKey.</param>
		/// <param name="start">The row number at which to start reading.</param>		
		/// <param name="pageLength">The number of rows that you want to return.</param>		
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>A <see cref="InvalidSerialNumbers"/> class object.</returns>
		/// <remarks>Gets rows using a Stored Procedure using the given WHERE clause, ORDERBY clause and start and pageLength
		///  Resulted rows are restricted on the start lowerbound and pageLength.</remarks>
		public override InvalidSerialNumbers GetByIs_primKey(TransactionManager transactionManager, System.Int32 is_primKey, int start, int pageLength, out int count)
		{
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);

			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.InvalidSerialNumbers_GetByIs_primKey", _useStoredProcedure, _providerInvariantName);
			database.AddInParameter(commandWrapper, "@Is_primKey", DbType.Int32, is_primKey);

			IDataReader reader = null;
			TList<InvalidSerialNumbers> rows = new TList<InvalidSerialNumbers>();
			try {
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				Fill(reader, rows, start , pageLength);
				count = -1;
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
			}
			finally {if (reader != null) reader.Close();}
			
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

		#endregion Get By Methods

		#region Bulk Insert
		/// <summary>
		/// Bulk inserts all pending
		/// <see cref="Entities.InvalidSerialNumbers"/> records into the data source.
		/// </summary>
		/// <param name="transactionManager">A <see cref="Entities.TransactionManager"/> object. Can be null if you don't want the operation to be transacted</param>
		/// <param name="entities">Collection of pending changes inside the KeyedCollection that requires insert</param>
		/// <remarks>Note that primary key provider (if defined) can be bypassed in the case of performing bulk inserts.</remarks>
		public override void BulkInsert(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.InvalidSerialNumbers> entities)
		{
			SqlBulkCopy bulkCopy = null;
			if (transactionManager != null && transactionManager.IsOpen) 
			{
				SqlConnection connection = transactionManager.TransactionObject.Connection as SqlConnection;
				SqlTransaction txn = transactionManager.TransactionObject as SqlTransaction;

				bulkCopy = new SqlBulkCopy(connection, SqlBulkCopyOptions.CheckConstraints, txn);
			}
			else
			{
				bulkCopy = new SqlBulkCopy(this._connectionString, SqlBulkCopyOptions.CheckConstraints);
			}
		    bulkCopy.BulkCopyTimeout = 360;
   	        bulkCopy.DestinationTableName = "InvalidSerialNumbers";
			
			DataTable dataTable = new DataTable();
			
			dataTable.Columns.Add("is_primKey", typeof(System.Int32)).AllowDBNull = false;
			dataTable.Columns.Add("is_serialNumber", typeof(System.String)).AllowDBNull = false;
			
			bulkCopy.ColumnMappings.Add("is_primKey", "is_primKey");
			bulkCopy.ColumnMappings.Add("is_serialNumber", "is_serialNumber");

			foreach (InvalidSerialNumbers entity in entities)
			{
				if (entity.EntityState == EntityState.Added)
				{
					DataRow row = dataTable.NewRow();
					row["is_primKey"] = entity.Is_primKey;
					row["is_serialNumber"] = entity.Is_serialNumber;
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
			
			foreach (InvalidSerialNumbers entity in entities)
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
		/// Inserts a InvalidSerialNumbers object into the database.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">A <see cref="Entities.InvalidSerialNumbers"/> object</param>
		/// <remarks>After inserting into the datasource, the <see cref="Entities.InvalidSerialNumbers"/> object.</remarks>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Insert(TransactionManager transactionManager, InvalidSerialNumbers entity)
		{			
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);

			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.InvalidSerialNumbers_Insert", _useStoredProcedure, _providerInvariantName);
			database.AddInParameter(commandWrapper, "@Is_serialNumber", DbType.String, entity.Is_serialNumber);
			
			int results = 0;
			
			bool transactionCreated = false;
			if  (transactionManager == null)
			{
				transactionCreated = true;
				transactionManager = new TransactionManager(this._connectionString, this._providerInvariantName);
				transactionManager.BeginTransaction();
			}
			DbDataReader reader = null;
			try
			{
			
			results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);

			DbCommand unqiueIdentifierCommandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.InvalidSerialNumbersLast_Insert", _useStoredProcedure, _providerInvariantName);
			reader = (System.Data.Common.DbDataReader) Utility.ExecuteReader(transactionManager, unqiueIdentifierCommandWrapper);
			if (reader.HasRows) 
			{
				reader.Read();
				entity.Is_primKey = (int) reader["is_primKey"];
			}
			reader.Close();
			
			if (transactionCreated)
			{
				transactionManager.Commit();
			}
			}
			catch (Exception)
			{
				if (reader != null) reader.Close();
				if (transactionCreated && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}

			entity.AcceptChanges();
			return System.Convert.ToBoolean(results);
		}		
		#endregion
		
		#region Update Methods

		/// <summary>
		/// Updates an existing row in the InvalidSerialNumbers table.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">A <see cref="Entities.InvalidSerialNumbers"/> object</param>
		/// <remarks>Returns true if operation suceeded.</remarks>
		/// <returns>Returns a flag indicating success (1) or failure (0).</returns>
		public override bool Update(TransactionManager transactionManager, InvalidSerialNumbers entity)
		{
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
			
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.InvalidSerialNumbers_Update", _useStoredProcedure, _providerInvariantName);
			database.AddInParameter(commandWrapper, "@Is_primKey", DbType.Int32, entity.Is_primKey);
			database.AddInParameter(commandWrapper, "@Is_serialNumber", DbType.String, entity.Is_serialNumber);
			
			int results = 0;
			bool transactionCreated = false;
			if  (transactionManager == null)
			{
				transactionCreated = true;
				transactionManager = new TransactionManager(this._connectionString, this._providerInvariantName);
				transactionManager.BeginTransaction();
			}
			DbDataReader reader = null;
			try
			{
			
			results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}		
			
			DbCommand selectCommandWrapper = DbCommandProvider.GetCommandWrapper(database, "InvalidSerialNumbers_GetByIs_primKey", _useStoredProcedure, _providerInvariantName);
			database.AddInParameter(selectCommandWrapper, "@Is_primKey", DbType.Int32, entity.Is_primKey);
			
			reader = (System.Data.Common.DbDataReader) Utility.ExecuteReader(transactionManager, selectCommandWrapper);
			if (reader.HasRows) {
				reader.Read();
			}
			reader.Close();

			if (transactionCreated)
			{
				transactionManager.Commit();
			}
			}
			catch (Exception)
			{
				if (reader != null) reader.Close();
				if (transactionCreated && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}
            
			entity.AcceptChanges();
			return System.Convert.ToBoolean(results);
		}		
		#endregion
	}
}
