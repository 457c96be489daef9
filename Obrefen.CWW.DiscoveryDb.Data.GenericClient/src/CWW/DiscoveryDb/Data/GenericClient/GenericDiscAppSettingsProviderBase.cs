using System;
using System.Data;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;

using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Data.GenericClient
{
	///<summary>
	///GenericClient implementation of the <see cref="DiscAppSettingsProviderBase"/> class.
	///</summary>
	public class GenericDiscAppSettingsProviderBase : DiscAppSettingsProviderBase
	{	
		#region Private Variables
		/// <summary>
		/// These hold null and false when the parameterless constructor is used, and the factory is
		/// set when ProviderInvariantName is.
		/// </summary>
		private string _connectionString;
		private bool _useStoredProcedure;
		private string _providerInvariantName;
		DbProviderFactory _providerFactory;		
		#endregion Private Variables

		#region Constructor
		///<Summary>
		///Constructor to initialize the class with the appropriate connectionString
		///</Summary>
		public GenericDiscAppSettingsProviderBase() : base(){}
		
		///<Summary>
		///Constructor to initialize the class with the appropriate connectionString
		///</Summary>
		public GenericDiscAppSettingsProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			this._connectionString = connectionString;
			this._useStoredProcedure = useStoredProcedure;
			this._providerInvariantName = providerInvariantName;
			// The factory is resolved here and again whenever ProviderInvariantName is set.
			this._providerFactory = System.Data.Common.DbProviderFactories.GetFactory(this._providerInvariantName);
		}
		#endregion Constructor

		#region Properties
		///<Summary>
		///Property to gain access to the ConnectionString
		///</Summary>
		public string ConnectionString
		{
			get {return _connectionString;}
			set {_connectionString = value;}
		}
		
		///<Summary>
		///Property to determine whether to call procedures or to go to direct sql queries
		///</Summary>
		public  bool UseStoredProcedure
		{
			get {return _useStoredProcedure;}
			set {_useStoredProcedure = value;}
		}
		
		///<Summary>
		///Property to get the invariant name of the .Net Data Provider being used by the GenericClient family of methods
		///</Summary>
		public string ProviderInvariantName
		{
			get {return _providerInvariantName;}
			set {_providerInvariantName = value; _providerFactory = DbProviderFactories.GetFactory(value);}
		}
		#endregion Properties

		#region Methods
		
		#region Delete Methods
	
		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="da_primKey">. Primary Key.</param>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Delete(TransactionManager transactionManager, int da_primKey)
		{
			// A new Database object is built on every call from the current connection string and
			// the factory.
			Database database = new GenericDatabase(this._connectionString, this._providerFactory);
			
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.DiscAppSettings_Delete", this._useStoredProcedure, this._providerInvariantName);
			database.AddInParameter(commandWrapper, "@Da_primKey", DbType.Int32, da_primKey);
			int results = 0;
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}        
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			// Tracking stops whether or not a row was deleted.
			if(DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(DiscAppSettings), da_primKey));
			}
			
			// Zero rows affected gives false; any other count gives true.
			if (results == 0)
			{
				return false;
			}
			else
			{
				return Convert.ToBoolean(results);
			}
		}
		
		#endregion
		
		#region Find Methods
		
		/// <summary>
		/// Returns rows meeting the whereclause condition from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">Specify the WHERE clause to be executed for returning rows</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns><see cref="DiscAppSettings"/> class.</returns>
		/// <remarks>
		/// Operators must be capitalized (OR, AND)
		/// Columname and operator must be separated by a space
		///</remarks>
		public override TList<DiscAppSettings> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			// A count of -1 means the total is unknown; it stays -1 unless the procedure returns a
			// second result set holding the count.
			count = -1;
			// A clause containing a semicolon is not parsed at all and gives an empty list with
			// count -1.
			if(whereClause.IndexOf(";") > -1)
			{
				return new TList<DiscAppSettings>();
			}
			Database database = new GenericDatabase(this._connectionString, this._providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.DiscAppSettings_Find", this._useStoredProcedure, this._providerInvariantName);
			
			bool searchUsingOR = false;
			// Any upper-case " OR " after the first character switches the whole search to OR
			// matching. A clause that starts with "OR" does not.
			if (whereClause.IndexOf(" OR ") > 0)
			{
				searchUsingOR = true;
			}
			
			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, searchUsingOR);
			database.AddInParameter(commandWrapper, "@Da_primKey", DbType.Int32, System.DBNull.Value);
			
			database.AddInParameter(commandWrapper, "@Da_name", DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@Da_value", DbType.String, System.DBNull.Value);
			
			database.AddInParameter(commandWrapper, "@Da_type", DbType.String, System.DBNull.Value);
			
			// Only upper-case AND and OR act as separators, because this runs before lower-casing.
			// For example "da_name = 'x' AND da_type = 'y'" becomes two conditions, while "da_name
			// = 'x' and da_type = 'y'" stays one.
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			// The whole condition is lower-cased, so the values passed to the procedure are
			// lower-case too.
			string[] conditions = whereClause.ToLower().Split(new char[] {'|'});

			char[] eqSplit = new char[] { '=' };
			char[] sqSplit = new char[] { '\'' };

			// Every condition must name one of the four columns, followed by a space or '='.
			// Anything else throws, so one unknown column fails the whole call.
			foreach(string condition in conditions)
			{
				
				if(condition.Trim().StartsWith("da_primkey ") || condition.Trim().StartsWith("da_primkey="))
				{
					// This strips the column name, then the '=', then the surrounding single
					// quotes. For example " da_primkey = '7'" gives "7".
					database.SetParameterValue(commandWrapper, "@da_primKey", condition.Replace("da_primkey", "").Trim().TrimStart(eqSplit).Trim().Trim(sqSplit));
				}
				else if(condition.Trim().StartsWith("da_name ") || condition.Trim().StartsWith("da_name="))
				{
					database.SetParameterValue(commandWrapper, "@da_name", condition.Replace("da_name", "").Trim().TrimStart(eqSplit).Trim().Trim(sqSplit));
				}
				else if(condition.Trim().StartsWith("da_value ") || condition.Trim().StartsWith("da_value="))
				{
					database.SetParameterValue(commandWrapper, "@da_value", condition.Replace("da_value", "").Trim().TrimStart(eqSplit).Trim().Trim(sqSplit));
				}
				else if(condition.Trim().StartsWith("da_type ") || condition.Trim().StartsWith("da_type="))
				{
					database.SetParameterValue(commandWrapper, "@da_type", condition.Replace("da_type", "").Trim().TrimStart(eqSplit).Trim().Trim(sqSplit));
				}
				else
				{
				// An empty condition, such as one left by a trailing "AND", also reaches this
				// branch and throws.
				throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + condition);
				}
			}
			
			
			IDataReader reader = null;
			TList<DiscAppSettings> tmp = new TList<DiscAppSettings>();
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

				// Paging here is done on the client. Fill skips the first start rows and keeps at
				// most pageLength of them.
				DiscAppSettingsProviderBaseCore.Fill(reader, tmp, start, pageLength);
				if (reader.NextResult()) //can return count
				{		
					if (reader.Read())
					{
						count = reader.GetInt32(0);//count
					}
				}
			}
			finally
			{
				// The reader is closed even when filling fails, so its connection is released on
				// the non-transaction path.
				if (reader != null) reader.Close();
			}
			return tmp;			
		}
		
		/// <summary>
		/// Returns rows meeting the whereclause condition from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="parameters"><see cref="SqlFilterParameter"/> objects</param>
		/// <param name="orderBy">Sort expression</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns><see cref="DiscAppSettings"/> class.</returns>
		public override TList<DiscAppSettings> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			Database database = new GenericDatabase(this._connectionString, this._providerFactory);
			// Filtering, sorting and paging are built into the command from parameters and
			// orderBy. The parameter values are then attached below, by name.
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.DiscAppSettings_Find_Dynamic", typeof(DiscAppSettingsColumn), parameters, orderBy, start, pageLength, this._providerInvariantName);

			if (parameters != null) 
			{
				foreach(SqlFilterParameter parameter in parameters)
				{
					database.AddInParameter(commandWrapper, parameter.Name, parameter.DbType, parameter.Value);
				}
			}

			TList<DiscAppSettings> tmp = new TList<DiscAppSettings>();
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
				
				// retrieves the records from the database and adds them to the InternalList
				// we do not use the built-in paging of the dataprovider but we do return the count
				DiscAppSettingsProviderBaseCore.Fill(reader, tmp, 0, int.MaxValue);
				count = tmp.Count;
				if (reader.NextResult()) //can return count
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
			}
			finally
			{
				if (reader != null) reader.Close();
			}
			return tmp;
		}

		#endregion
		
		#region Get By Index Functions
		
		/// <summary>
		/// Gets all rows from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of DiscAppSettings objects.</returns>
		public override TList<DiscAppSettings> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			Database database = new GenericDatabase(this._connectionString, this._providerFactory);
			
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.DiscAppSettings_Get_List", this._useStoredProcedure, this._providerInvariantName);
			IDataReader reader = null;
			TList<DiscAppSettings> tmp = new TList<DiscAppSettings>();			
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

				DiscAppSettingsProviderBaseCore.Fill(reader, tmp, start, pageLength);
				count = -1;
				if (reader.NextResult()) //can return count
				{		
					if (reader.Read())
					{
						count = reader.GetInt32(0);//count
					}
				}				
			}
			finally
			{
				if (reader != null) reader.Close();
			}

			return tmp;
		}
			

		/// <summary>
		/// Gets all rows from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">Specify the WHERE clause to be executed for returning rows</param>
		/// <param name="orderBy">Specify the column name followed by ASC (is optional) or DESC to sort the resultset</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns><see cref="DiscAppSettings"/> class.</returns>
		public override TList<DiscAppSettings> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			Database database = new GenericDatabase(this._connectionString, this._providerFactory);
			
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.DiscAppSettings_GetPaged", this._useStoredProcedure, this._providerInvariantName, whereClause, orderBy);
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			// start is sent as a page index rather than a row offset. The server pages the
			// results, which is why Fill below reads every row returned.
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);
			
			IDataReader reader = null;
			bool usedTransaction = false;
			// Without a caller's transaction, one is opened here so that the page and its count
			// are read through the same transaction. Only a transaction opened here is committed
			// at the end.
			if (transactionManager == null)
			{
				transactionManager = new TransactionManager(this._connectionString, this._providerInvariantName);
				transactionManager.BeginTransaction();
				usedTransaction = true;
			}
			TList<DiscAppSettings> tmp = new TList<DiscAppSettings>();
			try
			{
				reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				DiscAppSettingsProviderBaseCore.Fill(reader, tmp, 0, int.MaxValue);
			}
			catch(Exception)
			{
				if (reader != null) reader.Close();
				if (usedTransaction && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}
			finally
			{
				if (reader != null) reader.Close();
			}
			// The count command receives the same where clause as the page command, so count is
			// the total number of matches, not the number of rows on this page.
			DbCommand countCommand = DbCommandProvider.GetCommandWrapper(database, "dbo.DiscAppSettings_GetPagedCount", this._useStoredProcedure, this._providerInvariantName, whereClause, orderBy);			
			
			database.AddInParameter(countCommand, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(countCommand, "@OrderBy", DbType.String, orderBy);
			try
			{
			object countResult = Utility.ExecuteScalar(transactionManager, countCommand);
			// A null or DBNull scalar would make this conversion throw or give zero, depending on
			// its type.
			count = Convert.ToInt32(countResult);
			if (usedTransaction) transactionManager.Commit();
			}
			catch (Exception)
			{
				if (usedTransaction && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}
			return tmp;
		}
		
		/// <summary>
		/// Gets rows from the datasource based on the primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="da_primKey">. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the <see cref="DiscAppSettings"/> class.</returns>
		public override DiscAppSettings GetByDa_primKey(TransactionManager transactionManager, int da_primKey, int start, int pageLength, out int count)
		{
			Database database = new GenericDatabase(this._connectionString, this._providerFactory);
			
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.DiscAppSettings_GetByDa_primKey", this._useStoredProcedure, this._providerInvariantName);
			database.AddInParameter(commandWrapper, "@Da_primKey", DbType.Int32, da_primKey);
			IDataReader reader = null;
			TList<DiscAppSettings> tmp = new TList<DiscAppSettings>();
			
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
				DiscAppSettingsProviderBaseCore.Fill(reader, tmp, start, pageLength);
				count = -1;
				if (reader.NextResult()) //can return count
				{		
					if (reader.Read())
					{
						count = reader.GetInt32(0);//count
					}
				}
			}
			finally
			{
				if (reader != null) reader.Close();
			}
			
			// No row gives null; more than one row for a key is treated as a data error.
			if (tmp.Count == 1)
			{
				return tmp[0];
			}
			else if (tmp.Count == 0)
			{
				return null;
			}
			else
			{
				throw new DataException("Cannot find the unique instance of the class.");
			}
		}
		
		#endregion
		
		#region BulkInsert Method

		/// <summary>
		/// Bulk Inserts a rows in the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entities">List of <see cref="DiscAppSettings"/> objects.</param>	
		/// <remarks>
		///	Used to Bulk insert without disabling triggers and constraints.
		///	See http://www.codeproject.com/cs/database/SQLBulkCopy.asp for details.
		///	That is why this method has been optimized to not return the primary key value.
		///	</remarks>	
		public override void BulkInsert(TransactionManager transactionManager, TList<DiscAppSettings> entities)
		{
		
			#region bulk
			
			System.Data.SqlClient.SqlBulkCopy bulkCopy = null;
			
			// The caller's transaction is used only if it is already open. It must then be a
			// SqlClient connection and transaction, because SqlBulkCopy works only with SQL
			// Server.
			if (transactionManager != null && transactionManager.IsOpen)
			{
				System.Data.SqlClient.SqlConnection sqlConnection = transactionManager.TransactionObject.Connection as System.Data.SqlClient.SqlConnection;
				System.Data.SqlClient.SqlTransaction sqlTransaction = transactionManager.TransactionObject as System.Data.SqlClient.SqlTransaction;
				// CheckConstraints makes the server enforce table constraints during the copy.
				bulkCopy = new System.Data.SqlClient.SqlBulkCopy(sqlConnection, System.Data.SqlClient.SqlBulkCopyOptions.CheckConstraints, sqlTransaction);
			}
			else
			{
				bulkCopy = new System.Data.SqlClient.SqlBulkCopy(this._connectionString, System.Data.SqlClient.SqlBulkCopyOptions.CheckConstraints);
			}
			
			// BulkCopy to DB
			bulkCopy.BulkCopyTimeout = 360;
			bulkCopy.DestinationTableName = "DiscAppSettings";
			
			DataTable dataTable = new DataTable();
			
			// The key column is copied from the entity as it stands. The database does not return
			// generated keys on this path.
			dataTable.Columns.Add("da_primKey", typeof(int)).AllowDBNull = false;
			dataTable.Columns.Add("da_name", typeof(string)).AllowDBNull = false;
			dataTable.Columns.Add("da_value", typeof(string)).AllowDBNull = false;
			dataTable.Columns.Add("da_type", typeof(string)).AllowDBNull = false;
			
			bulkCopy.ColumnMappings.Add("da_primKey", "da_primKey");
			bulkCopy.ColumnMappings.Add("da_name", "da_name");
			bulkCopy.ColumnMappings.Add("da_value", "da_value");
			bulkCopy.ColumnMappings.Add("da_type", "da_type");
	
			foreach (DiscAppSettings entity in entities)
			{	
				// Only entities marked Added are copied. Entities in any other state are skipped
				// and keep their state.
				if (entity.EntityState == EntityState.Added)
				{
					DataRow dataRow = dataTable.NewRow();
					
					dataRow["da_primKey"] = entity.Da_primKey;
					dataRow["da_name"] = entity.Da_name;
					dataRow["da_value"] = entity.Da_value;
					dataRow["da_type"] = entity.Da_type;
					dataTable.Rows.Add(dataRow);
					
				}
			}

			// This sends every row in a single call, so an error leaves all the entities still
			// marked Added.
			try
			{
				bulkCopy.WriteToServer(dataTable);
			}
			finally
			{
				bulkCopy.Close();
			}
			
			foreach (DiscAppSettings entity in entities)
			{	
				if (entity.EntityState == EntityState.Added)
				{
					// Entities are marked unchanged only after the write succeeds.
					entity.AcceptChanges();
				}
			}

			#endregion
			
		}

		#endregion

		#region DeepSave Methods
		#endregion
		
		#region Insert Methods
		
		/// <summary>
		/// Inserts a DiscAppSettings object using a stored procedure.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">A <see cref="DiscAppSettings"/> object.</param>
		public override bool Insert(TransactionManager transactionManager, DiscAppSettings entity)
		{
			Database database = new GenericDatabase(this._connectionString, this._providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.DiscAppSettings_Insert", this._useStoredProcedure, this._providerInvariantName);
			
			database.AddInParameter(commandWrapper, "@Da_name", DbType.String, entity.Da_name);
			database.AddInParameter(commandWrapper, "@Da_value", DbType.String, entity.Da_value);
			database.AddInParameter(commandWrapper, "@Da_type", DbType.String, entity.Da_type);
			int results = 0;
			bool useTransaction = false;
			// Without a caller's transaction, one is opened here so that the insert and the key
			// read-back use the same connection.
			if (transactionManager == null)
			{
				useTransaction = true;
				transactionManager = new TransactionManager(this._connectionString, this._providerInvariantName);
				transactionManager.BeginTransaction();
			}
			DbDataReader dataReader = null;
			try
			{
			results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			
			// The new key is read by a second command in the same transaction. If it returns no
			// row, Da_primKey keeps its previous value.
			DbCommand commandWrapperLast = DbCommandProvider.GetCommandWrapper(database, "dbo.DiscAppSettingsLast_Insert", this._useStoredProcedure, this._providerInvariantName);

			dataReader = (DbDataReader)Utility.ExecuteReader(transactionManager, commandWrapperLast);
			if(dataReader.HasRows)
			{
				dataReader.Read();
				entity.Da_primKey = (int)dataReader["da_primKey"];
			}
			dataReader.Close();
			if(useTransaction) transactionManager.Commit();
			}
			catch (Exception)
			{
				if (dataReader != null) dataReader.Close();
				if (useTransaction && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}
			entity.AcceptChanges();
			// Any non-zero row count gives true; zero gives false.
			return Convert.ToBoolean(results);
		}	
		#endregion
		
		#region Update Methods
		
		/// <summary>
		/// Updates the DiscAppSettings object using a stored procedure.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">A <see cref="DiscAppSettings"/> object.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Update(TransactionManager transactionManager, DiscAppSettings entity)
		{	
			Database database = new GenericDatabase(this._connectionString, this._providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.DiscAppSettings_Update", this._useStoredProcedure, this._providerInvariantName);
			
			database.AddInParameter(commandWrapper, "@Da_primKey", DbType.Int32, entity.Da_primKey);
			database.AddInParameter(commandWrapper, "@Da_name", DbType.String, entity.Da_name);
			database.AddInParameter(commandWrapper, "@Da_value", DbType.String, entity.Da_value);
			database.AddInParameter(commandWrapper, "@Da_type", DbType.String, entity.Da_type);
			int results = 0;
			bool useTransaction = false;
			// As in Insert, the update and the re-read share a transaction. Only a transaction
			// opened here is committed.
			if (transactionManager == null)
			{
				useTransaction = true;
				transactionManager = new TransactionManager(this._connectionString, this._providerInvariantName);
				transactionManager.BeginTransaction();
			}
			DbDataReader dataReader = null;
			try
			{
			results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			// The tracked copy is dropped, so that later reads do not return the entity as it was
			// before the update.
			if(DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}

			// The row is read back by key. Its values are not copied into the entity, which is
			// then marked unchanged either way.
			DbCommand commandWrapperGet = DbCommandProvider.GetCommandWrapper(database, "DiscAppSettings_GetByDa_primKey", this._useStoredProcedure, this._providerInvariantName);
			database.AddInParameter(commandWrapperGet, "@Da_primKey", DbType.Int32, entity.Da_primKey);

			dataReader = (DbDataReader)Utility.ExecuteReader(transactionManager, commandWrapperGet);
			if(dataReader.HasRows)
			{
				dataReader.Read();
			}
			dataReader.Close();
			if(useTransaction) transactionManager.Commit();
			}
			catch (Exception)
			{
				if (dataReader != null) dataReader.Close();
				if (useTransaction && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}
			entity.AcceptChanges();
			return Convert.ToBoolean(results);
		}	
		#endregion
		
		#region SelectByBatch
		#endregion SelectByBatch
		
		#endregion
	}
}
