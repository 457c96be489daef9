#region Using Directives

using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;

using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.GenericClient
{
	///<summary>
	/// This class is the Generic Client Provider for the Events Entity.
	///</summary>
	public class GenericEventsProviderBase : Obrefen.CWW.DiscoveryDb.Data.Bases.EventsProviderBase
	{
		#region Private Members
		private string _connectionString;
		private bool _useStoredProcedure;
		private string _providerInvariantName;
		private System.Data.Common.DbProviderFactory _providerFactory;
		#endregion
		
		#region Constructors
		/// <summary>
		/// Default constructor creates an instance of the provider based on the Defaults
        /// </summary>
		public GenericEventsProviderBase()
		{
			
		}
		
		/// <summary>
		/// This constructor can be used to override the connection strings in our
		/// config file by passing it in.
		/// </summary>
		/// <param name="connectionString">Used to connect to the database.</param>
		/// <param name="useStoredProcedure">Whether to use Dynamic SQL or Stored Procedures.</param>
		/// <param name="providerInvariantName">ProviderInvariantName property for the EntLib Data Provider.</param>
		public GenericEventsProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
			_providerFactory = System.Data.Common.DbProviderFactories.GetFactory(_providerInvariantName);
		}
		#endregion
		
		#region EnterpriseLibrary.Data Helpers
		/// <summary>
		/// Gets or sets the database connection string that the data provider should use.
		/// </summary>
        /// <value>The database connection string.</value>
		public string ConnectionString
		{
			get { return _connectionString; }
			set { _connectionString = value; }
		}
		
		/// <summary>
		/// Gets or sets a Boolean value indicating whether to use stored procedures or dynamic sql.
		/// </summary>
        /// <value><c>true</c> if [use stored procedure]; otherwise, <c>false</c>.</value>
		public bool UseStoredProcedure
		{
			get { return _useStoredProcedure; }
			set { _useStoredProcedure = value; }
		}
		
		/// <summary>
		/// The name of the Database Provider.
		/// </summary>
        /// <value>The name of the Database Provider.</value>
		public string ProviderInvariantName
		{
			get { return _providerInvariantName; }
			set { _providerInvariantName = value; _providerFactory = System.Data.Common.DbProviderFactories.GetFactory(value); }
		}
		#endregion
				
		#region Delete Methods
		
		/// <summary>
		///  Deletes a row from the <see cref="Events"/> class.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="ev_primKey">Primary Key.</param>
		/// <returns>Returns true if operation is successful; false otherwise.</returns>
		/// <remarks>Deletes based on primary key(s) in the <see cref="TransactionManager"/></remarks>
		public override bool Delete(TransactionManager transactionManager, System.Int32 ev_primKey)
		{
			GenericDatabase database = new GenericDatabase(this._connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.Events_Delete", this._useStoredProcedure, this._providerInvariantName);
			
			database.AddInParameter(commandWrapper, "@Ev_primKey", DbType.Int32, ev_primKey);
			int returnValue = -1;
			if(transactionManager != null)
			{
				returnValue = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				returnValue = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(Events), ev_primKey));
			}
			
			if (returnValue == 0)
			{
				return false;
			}
			
			return System.Convert.ToBoolean(returnValue);
		}

		#endregion

        #region Find Methods

		///<summary>
		/// Gets a TList of rows from the DataSource based on a WHERE clause.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
        ///<param name="whereClause">The WHERE SQL Clause to find the records.</param>
		///<param name="start">Row number at which to start reading.</param>
		///<param name="pageLength">Number of rows to return.</param>
		///<param name="count">Gets the count of rows in the DataSource that match the where clause.</param>
		///<returns>A TList of <c>Events</c>  objects.</returns>
		///<remarks>This method executes "SELECT Top x * FROM Events WHERE whereClause" in TransactionManager if start = 0 and  pageLength is int.MaxValue.</remarks>
		public override TList<Events> Find(TransactionManager transactionManager, System.String whereClause, int start, int pageLength, out int count)
		{
			count = -1;
			
			if(whereClause.IndexOf(";") > -1)
			{
				return new TList<Events>();
			}
			
			// Create database and command wrapper
			GenericDatabase database = new GenericDatabase(this._connectionString, _providerFactory); 
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.Events_Find", this._useStoredProcedure, this._providerInvariantName);
			bool containsAnd = false;
			if(whereClause.IndexOf(" OR ") > 0)
			{
				containsAnd = true;
			}
			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, containsAnd);
			database.AddInParameter(commandWrapper, "@Ev_primKey", DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@Ev_Method", DbType.AnsiString, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@Ev_Class", DbType.AnsiString, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@Ev_Interface", DbType.AnsiString, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@Ev_Assembly", DbType.AnsiString, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@Ev_Applicability", DbType.AnsiString, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@Ev_Disabled", DbType.Boolean, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@Ev_LiveDevicesOnly", DbType.Boolean, System.DBNull.Value);
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			string[] paramsArray = whereClause.ToLower().Split('|');
			char[] equalSign = {'='};
			char[] singleQuote = {'\''};
			foreach(string temp in paramsArray)
			{
				if(temp.Trim().StartsWith("ev_primkey ") || temp.Trim().StartsWith("ev_primkey="))
				{
					database.SetParameterValue(commandWrapper, "@ev_primKey", temp.Replace("ev_primkey", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				}
				else if(temp.Trim().StartsWith("ev_method ") || temp.Trim().StartsWith("ev_method="))
				{
					database.SetParameterValue(commandWrapper, "@ev_Method", temp.Replace("ev_method", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				}
				else if(temp.Trim().StartsWith("ev_class ") || temp.Trim().StartsWith("ev_class="))
				{
					database.SetParameterValue(commandWrapper, "@ev_Class", temp.Replace("ev_class", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				}
				else if(temp.Trim().StartsWith("ev_interface ") || temp.Trim().StartsWith("ev_interface="))
				{
					database.SetParameterValue(commandWrapper, "@ev_Interface", temp.Replace("ev_interface", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				}
				else if(temp.Trim().StartsWith("ev_assembly ") || temp.Trim().StartsWith("ev_assembly="))
				{
					database.SetParameterValue(commandWrapper, "@ev_Assembly", temp.Replace("ev_assembly", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				}
				else if(temp.Trim().StartsWith("ev_applicability ") || temp.Trim().StartsWith("ev_applicability="))
				{
					database.SetParameterValue(commandWrapper, "@ev_Applicability", temp.Replace("ev_applicability", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				}
				else if(temp.Trim().StartsWith("ev_disabled ") || temp.Trim().StartsWith("ev_disabled="))
				{
					database.SetParameterValue(commandWrapper, "@ev_Disabled", temp.Replace("ev_disabled", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				}
				else if(temp.Trim().StartsWith("ev_livedevicesonly ") || temp.Trim().StartsWith("ev_livedevicesonly="))
				{
					database.SetParameterValue(commandWrapper, "@ev_LiveDevicesOnly", temp.Replace("ev_livedevicesonly", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				}
				else
				{
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + temp);
				}
			}
			
			// Read all records
			IDataReader reader = null;
			TList<Events> rows = new TList<Events>();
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
				
				EventsProviderBaseCore.Fill(reader, rows, start, pageLength);
				if(reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
			}
			finally
			{
				if(reader != null)
				{
					reader.Close();
				}
			}
			return rows;
		}

		///<summary>
		/// Gets a TList of rows from the DataSource based on a WHERE clause.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="parameters">A list of <see cref="SqlFilterParameter"/> objects.</param>	
		/// <param name="orderBy">Specify the ORDER BY SQL clause.</param>
		///<param name="start">Row number at which to start reading.</param>
		///<param name="pageLength">Number of rows to return.</param>
		///<param name="count">Gets the count of rows in the DataSource that match the where clause.</param>
		///<returns>A TList of <c>Events</c> class.</returns> 
		/// <remarks>
		/// This method instantiates a TList from a tablename and where clause where the instance belongs
		/// belongs to the object. This is a Dynamic Query method that can accept named parameters
		/// for safe type checking. If the first parameter and pageLength parameters are specified the SQL SELECT statement is generated using a ROW_NUMBER() function over the ORDER BY clause in order to page the result set."	
		/// </remarks>
		public override TList<Events> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, System.String orderBy, int start, int pageLength, out int count)
		{
			GenericDatabase database = new GenericDatabase(this._connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.Events_Find_Dynamic", typeof(EventsColumn), parameters, orderBy, start, pageLength, this._providerInvariantName);
			
			if (parameters != null)
			{
				foreach(SqlFilterParameter param in parameters)
				{
					database.AddInParameter(commandWrapper, param.Name, param.DbType, param.Value);
				}
			}
			TList<Events> rows = new TList<Events>();
			
			// Create Reader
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

				EventsProviderBaseCore.Fill(reader, rows, 0, int.MaxValue);
			
				count = rows.Count;
			
				if(reader.NextResult() && reader.Read())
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

        #region Get By Foreign Key Functions

		#endregion
	
		#region Custom Strongly Typed Methods

		/// <summary>
		/// Returns all rows from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns a typed collection of Events objects.</returns>
		public override TList<Events> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			// Create database and command wrapper
			GenericDatabase database = new GenericDatabase(this._connectionString, _providerFactory); 
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.Events_Get_List", this._useStoredProcedure, this._providerInvariantName);
			
			// Read all records
			IDataReader reader = null;
			TList<Events> rows = new TList<Events>();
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
				EventsProviderBaseCore.Fill(reader, rows, start, pageLength);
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
		
		/// <summary>
		/// Returns a page of rows from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">The WHERE SQL Clause to find the records.</param>
		/// <param name="orderBy">Specify the ORDER BY SQL clause.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource matching the specified where clause.</param>
		/// <returns>Returns a typed collection of Events objects.</returns>
		public override TList<Events> GetPaged(TransactionManager transactionManager, System.String whereClause, System.String orderBy, int start, int pageLength, out int count)
		{
			// Create database and command wrapper
			GenericDatabase database = new GenericDatabase(this._connectionString, _providerFactory); 
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.Events_GetPaged", this._useStoredProcedure, this._providerInvariantName, whereClause, orderBy);
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);
			
			// Read all records
			IDataReader reader = null;
			bool hasTransaction = false;
			
			if (transactionManager == null)
			{
				transactionManager = new TransactionManager(_connectionString, _providerInvariantName);
				transactionManager.BeginTransaction();
				hasTransaction = true;
			}
			TList<Events> rows = new TList<Events>();
			try
			{
				reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				EventsProviderBaseCore.Fill(reader, rows, 0, int.MaxValue);
			}
			catch(Exception)
			{
				if (reader != null)
				{
					reader.Close();
				}
				if (hasTransaction)
				{
					transactionManager.Rollback();
				}
				throw;
			}
			finally
			{
				if(reader != null)
				{
					reader.Close();
				}
			}
			
			// Create database and command wrapper
			DbCommand invokerCommandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.Events_GetPagedCount", this._useStoredProcedure, this._providerInvariantName, whereClause, orderBy);
			database.AddInParameter(invokerCommandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(invokerCommandWrapper, "@OrderBy", DbType.String, orderBy);
			object resultCount;
			try
			{
				resultCount = Utility.ExecuteScalar(transactionManager, invokerCommandWrapper);
			}
			catch
			{
				if (hasTransaction)
				{
					transactionManager.Rollback();
				}
				throw;
			}
			count = System.Convert.ToInt32(resultCount);
			
			if (hasTransaction)
			{
				transactionManager.Commit();
			}		
			return rows;
		}
		
		/// <summary>
		/// Gets rows from the datasource based on the ev_primKey index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="ev_primKey">Primary Key.</param>
		/// <param name="count">Number of rows returned.</param>
		/// <returns>Returns an instance of the <see cref="Events"/> class.</returns>
		public override Events GetByEv_primKey(TransactionManager transactionManager, System.Int32 ev_primKey, int start, int pageLength, out int count)
		{
			// Create database and command wrapper
			GenericDatabase database = new GenericDatabase(this._connectionString, _providerFactory); 
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.Events_GetByEv_primKey", this._useStoredProcedure, this._providerInvariantName);
			database.AddInParameter(commandWrapper, "@Ev_primKey", DbType.Int32, ev_primKey);
			
			// Read all records
			IDataReader reader = null;
			TList<Events> rows = new TList<Events>();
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
				
				EventsProviderBaseCore.Fill(reader, rows, start, pageLength);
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
			
			if (rows.Count == 1)
			{
				return rows[0];
			}
			
			if (rows.Count == 0)
			{
				return null;
			}
			
			// more than one row?!
			throw new DataException("Cannot find the unique instance of the class.");
		}
	
		/// <summary>
		/// Inserts multiple rows into the datasource in a single operation.
		/// </summary>
		public override void BulkInsert(TransactionManager transactionManager, TList<Events> entities)
		{
			SqlBulkCopy bulkCopy = null;
			
			if(transactionManager != null && transactionManager.IsOpen)
			{
				SqlConnection conn = transactionManager.TransactionObject.Connection as SqlConnection;
				SqlTransaction tran = transactionManager.TransactionObject as SqlTransaction;
				bulkCopy = new SqlBulkCopy(conn, SqlBulkCopyOptions.CheckConstraints, tran);
			}
			else
			{
				bulkCopy = new SqlBulkCopy(this._connectionString, SqlBulkCopyOptions.CheckConstraints);
			}

			bulkCopy.BulkCopyTimeout = 360;
			bulkCopy.DestinationTableName = "Events";
			DataTable schemaTable = new DataTable();
			schemaTable.Columns.Add("ev_primKey", System.Type.GetType("System.Int32")).AllowDBNull = false;
			schemaTable.Columns.Add("ev_Method", System.Type.GetType("System.String")).AllowDBNull = false;
			schemaTable.Columns.Add("ev_Class", System.Type.GetType("System.String")).AllowDBNull = false;
			schemaTable.Columns.Add("ev_Interface", System.Type.GetType("System.String")).AllowDBNull = false;
			schemaTable.Columns.Add("ev_Assembly", System.Type.GetType("System.String")).AllowDBNull = false;
			schemaTable.Columns.Add("ev_Applicability", System.Type.GetType("System.String")).AllowDBNull = false;
			schemaTable.Columns.Add("ev_Disabled", System.Type.GetType("System.Boolean")).AllowDBNull = false;
			schemaTable.Columns.Add("ev_LiveDevicesOnly", System.Type.GetType("System.Boolean")).AllowDBNull = false;
			bulkCopy.ColumnMappings.Add("ev_primKey", "ev_primKey");
			bulkCopy.ColumnMappings.Add("ev_Method", "ev_Method");
			bulkCopy.ColumnMappings.Add("ev_Class", "ev_Class");
			bulkCopy.ColumnMappings.Add("ev_Interface", "ev_Interface");
			bulkCopy.ColumnMappings.Add("ev_Assembly", "ev_Assembly");
			bulkCopy.ColumnMappings.Add("ev_Applicability", "ev_Applicability");
			bulkCopy.ColumnMappings.Add("ev_Disabled", "ev_Disabled");
			bulkCopy.ColumnMappings.Add("ev_LiveDevicesOnly", "ev_LiveDevicesOnly");
			foreach (Events entity in entities)
			{
				EntityState resultEntityState = entity.EntityState;
				if(resultEntityState == EntityState.Added)
				{
					DataRow dr = schemaTable.NewRow();
					dr["ev_primKey"] = entity.Ev_primKey;
					dr["ev_Method"] = entity.Ev_Method;
					dr["ev_Class"] = entity.Ev_Class;
					dr["ev_Interface"] = entity.Ev_Interface;
					dr["ev_Assembly"] = entity.Ev_Assembly;
					dr["ev_Applicability"] = entity.Ev_Applicability;
					dr["ev_Disabled"] = entity.Ev_Disabled;
					dr["ev_LiveDevicesOnly"] = entity.Ev_LiveDevicesOnly;
					schemaTable.Rows.Add(dr);
				}
			}
			
			try
			{
				bulkCopy.WriteToServer(schemaTable);
			}
			finally
			{
				bulkCopy.Close();
			}
			
			foreach (Events entity in entities)
			{
				EntityState resultEntityState = entity.EntityState;
				if(resultEntityState == EntityState.Added)
				{
					entity.AcceptChanges();
				}
			}
		}
		
		/// <summary>
		/// 	Inserts a Obrefen.CWW.DiscoveryDb.Entities.Events object using a SqlCommand object.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
		/// <param name="entity">Events Entity.</param>
		/// <returns>Returns true if operation is successful; false otherwise.</returns>
		public override bool Insert(TransactionManager transactionManager, Events entity)
		{
			// Create database and command wrapper
			GenericDatabase database = new GenericDatabase(this._connectionString, _providerFactory); 
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.Events_Insert", this._useStoredProcedure, this._providerInvariantName);
			
			database.AddInParameter(commandWrapper, "@Ev_Method", DbType.AnsiString, entity.Ev_Method);
			database.AddInParameter(commandWrapper, "@Ev_Class", DbType.AnsiString, entity.Ev_Class);
			database.AddInParameter(commandWrapper, "@Ev_Interface", DbType.AnsiString, entity.Ev_Interface);
			database.AddInParameter(commandWrapper, "@Ev_Assembly", DbType.AnsiString, entity.Ev_Assembly);
			database.AddInParameter(commandWrapper, "@Ev_Applicability", DbType.AnsiString, entity.Ev_Applicability);
			database.AddInParameter(commandWrapper, "@Ev_Disabled", DbType.Boolean, entity.Ev_Disabled);
			database.AddInParameter(commandWrapper, "@Ev_LiveDevicesOnly", DbType.Boolean, entity.Ev_LiveDevicesOnly);

			int returnValue = 0;
			bool hasTransaction = false;
			// Check whether the Transaction is set
			if (transactionManager == null)
			{
				hasTransaction = true;
				transactionManager = new TransactionManager(_connectionString, _providerInvariantName);
				transactionManager.BeginTransaction();
			}
			DbDataReader reader = null;
			try
			{
				returnValue = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
				// Create Command Wrapper
				DbCommand invokerCommandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.EventsLast_Insert", this._useStoredProcedure, this._providerInvariantName);
				reader = (DbDataReader)Utility.ExecuteReader(transactionManager, invokerCommandWrapper);
				if (reader.HasRows)
				{
					reader.Read();
					entity.Ev_primKey = (System.Int32)reader["ev_primKey"];
				}
				reader.Close();
			}
			catch
			{
				if (reader != null)
				{
					reader.Close();
				}
				if (hasTransaction)
				{
					transactionManager.Rollback();
				}
				throw;
			}
			
			
			// Check whether the Transaction is set
			if (hasTransaction)
			{
				transactionManager.Commit();
			}
			entity.AcceptChanges();
			return System.Convert.ToBoolean(returnValue);
		}
		
		/// <summary>
		/// Updates an existing Obrefen.CWW.DiscoveryDb.Entities.Events object using a SqlCommand object.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
		/// <param name="entity">Events Entity.</param>
		/// <returns>Returns true if operation is successful; false otherwise.</returns>
		public override bool Update(TransactionManager transactionManager, Events entity)
		{
			// Create database and command wrapper
			GenericDatabase database = new GenericDatabase(this._connectionString, _providerFactory); 
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.Events_Update", this._useStoredProcedure, this._providerInvariantName);
			
			database.AddInParameter(commandWrapper, "@Ev_primKey", DbType.Int32, entity.Ev_primKey);
			database.AddInParameter(commandWrapper, "@Ev_Method", DbType.AnsiString, entity.Ev_Method);
			database.AddInParameter(commandWrapper, "@Ev_Class", DbType.AnsiString, entity.Ev_Class);
			database.AddInParameter(commandWrapper, "@Ev_Interface", DbType.AnsiString, entity.Ev_Interface);
			database.AddInParameter(commandWrapper, "@Ev_Assembly", DbType.AnsiString, entity.Ev_Assembly);
			database.AddInParameter(commandWrapper, "@Ev_Applicability", DbType.AnsiString, entity.Ev_Applicability);
			database.AddInParameter(commandWrapper, "@Ev_Disabled", DbType.Boolean, entity.Ev_Disabled);
			database.AddInParameter(commandWrapper, "@Ev_LiveDevicesOnly", DbType.Boolean, entity.Ev_LiveDevicesOnly);
			int returnResult = 0;
			bool hasTransaction = false;
			// Check whether the Transaction is set
			if (transactionManager == null)
			{
				hasTransaction = true;
				transactionManager = new TransactionManager(_connectionString, _providerInvariantName);
				transactionManager.BeginTransaction();
			}
			DbDataReader reader = null;
			try
			{
				returnResult = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
				if (DataRepository.Provider.EnableEntityTracking)
				{
					EntityManager.StopTracking(entity.EntityTrackingKey);
				}
				
				// Create command wrapper
				DbCommand invokerCommandWrapper = DbCommandProvider.GetCommandWrapper(database, "Events_GetByEv_primKey", this._useStoredProcedure, this._providerInvariantName);
				database.AddInParameter(invokerCommandWrapper, "@Ev_primKey", DbType.Int32, entity.Ev_primKey);
				reader = (DbDataReader)Utility.ExecuteReader(transactionManager, invokerCommandWrapper);
				if (reader.HasRows)
				{
					reader.Read();
				}
				reader.Close();
			}
			catch
			{
				if (reader != null)
				{
					reader.Close();
				}
				if (hasTransaction)
				{
					transactionManager.Rollback();
				}
				throw;
			}
			
			// Check whether the Transaction is set
			if (hasTransaction)
			{
				transactionManager.Commit();
			}
			
			entity.AcceptChanges();
			return System.Convert.ToBoolean(returnResult);
		}
		
		#endregion
	} // End Class
} // end namespace
