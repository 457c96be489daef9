using System;
using System.Data;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;

using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Entities;


namespace Obrefen.CWW.DiscoveryDb.Data.GenericClient
{
	/// <summary>
	/// This class is the Generic custom provider for ComputerDomainStatusStates.	
	/// </summary>	
	public class GenericComputerDomainStatusStatesProviderBase : ComputerDomainStatusStatesProviderBase
	{
		#region Private Variables

		private string _connectionString = null;
		private bool _useStoredProcedure = false;
		private string _providerInvariantName = null;
		private DbProviderFactory _providerFactory = null;
		#endregion
		
		#region Constructors
		public GenericComputerDomainStatusStatesProviderBase()
		{
		}
		
		public GenericComputerDomainStatusStatesProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			this._connectionString = connectionString;
			this._useStoredProcedure = useStoredProcedure;
			this._providerInvariantName = providerInvariantName;
			// Resolves the ADO.NET factory here and again whenever ProviderInvariantName is set.
			// An unregistered invariant name throws here, at construction.
			this._providerFactory = DbProviderFactories.GetFactory(this._providerInvariantName);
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
			set
			{
				_providerInvariantName = value;
				_providerFactory = DbProviderFactories.GetFactory(value);
			}
		}
		#endregion
		
		
		/// <summary>	
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="ds_DomStatusCode">. Primary Key.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Delete(TransactionManager transactionManager, System.Int32 ds_DomStatusCode)
		{
			GenericDatabase database = new GenericDatabase(this._connectionString, this._providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.ComputerDomainStatusStates_Delete", this._useStoredProcedure, this._providerInvariantName);
			database.AddInParameter(commandWrapper, "@Ds_DomStatusCode", DbType.Int32, ds_DomStatusCode);
			
			int results = 0;	
				
			if(transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			
			// The entity is removed from tracking even when no row was deleted, so a later lookup
			// does not return a cached copy.
			if(DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(ComputerDomainStatusStates), ds_DomStatusCode));
			}
			// A delete that affects no rows reports false instead of throwing.
			if(results == 0)
			{
				return false;
			}
			
			return Convert.ToBoolean(results);
		}
		
		/// <summary>	
		/// Find Rows using a combination of WHERE parameter (AND) and a Full Text Catalog.
		/// </summary>
		/// <remark>
		///	Using this method, it is possible to retrieve rows using a WHERE parameter, a Full Text Catalog or a combination of both.
		///	You must pass at least a WHERE parameter or a SearchUsing parameter to use this function.
		///	The combination of using a WHERE and a Search condition is a AND condition, not a OR condition.
		/// </remark>
		/// <param name="transactionManager">TransactionManager object</param>
		/// <param name="whereClause">Specifies the criteria to query records</param>
		/// <param name="start">Specifies the first row to return, with row 1 being the first row in table</param>
		/// <param name="pageLength">Specifies how many rows to return in result, starting with start parameter</param>
		/// <param name="count">Returns the total count of rows returned</param>
		/// <returns>Returns an instance of the <see cref="Obrefen.CWW.DiscoveryDb.Entities.TList"/> class.</returns>
		public override TList<ComputerDomainStatusStates> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{			
			count = -1;
		
			// A where clause containing a semicolon returns an empty list and leaves count at -1,
			// so a second statement can never be appended to the clause.
			if(whereClause.IndexOf(";") > -1 )
			{
				return new TList<ComputerDomainStatusStates >();
			}
				
			GenericDatabase database = new GenericDatabase(this._connectionString, this._providerFactory);
			
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.ComputerDomainStatusStates_Find", this._useStoredProcedure, this._providerInvariantName);
			
			// Add Where Clause and Full Text Enabled 
			bool NoRecelim = false;
		
			// "OR" at position 0 is not counted, because IndexOf must be greater than zero. The
			// test is case sensitive, so a lowercase "or" leaves @SearchUsingOR false.
			if(whereClause.IndexOf(" OR ") > 0)
			{
				NoRecelim = true;			
			}

			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, NoRecelim);
			
			database.AddInParameter(commandWrapper, "@Ds_DomStatusCode", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Ds_DomStatusStr", DbType.AnsiString, DBNull.Value);

			// Only uppercase, space-delimited AND and OR are treated as separators. Each one is
			// replaced with '|' before the lowercase split.
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			
			char[] splitchar = {'|'};

			// The clause is lowercased before it is split, so the column-name tests below match
			// any casing. The values are lowercased as well. For example "Ds_DomStatusStr =
			// 'Joined'" becomes "joined".
			string[] paramArray = whereClause.ToLower().Split(splitchar);


			char[] equalSign = {'='};
			char[] singleQuote = {'\''};
						
			foreach(string whereParameter in paramArray)
			{
				
				// The name must be followed by a space or '=' directly. That keeps
				// "ds_domstatuscode" from matching a longer column name that starts with it.
				if( whereParameter.Trim().StartsWith("ds_domstatuscode ") || whereParameter.Trim().StartsWith("ds_domstatuscode="))
				{
					// Removes the column name, the leading '=' and the surrounding single quotes,
					// leaving only the raw value. For example " ds_domstatuscode = '3'" yields
					// "3".
					database.SetParameterValue(commandWrapper, "@ds_DomStatusCode", whereParameter.Replace("ds_domstatuscode", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				}
				else if( whereParameter.Trim().StartsWith("ds_domstatusstr ") || whereParameter.Trim().StartsWith("ds_domstatusstr="))
				{
					database.SetParameterValue(commandWrapper, "@ds_DomStatusStr", whereParameter.Replace("ds_domstatusstr", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
				}
				else
				{
					// Every fragment must name one of the two known columns. Anything else,
					// including an empty fragment left by a trailing AND, throws ArgumentException
					// instead of being ignored.
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + whereParameter);
				}
			}
			
			//If Full Text search is enabled, the store procedure will return
			//the count of rows in another result set after returning the actual
			//data.
			//So we need to call ExecuteReader and not ExecuteScalar
			IDataReader reader = null;
			TList<ComputerDomainStatusStates> myObjs = new TList<ComputerDomainStatusStates>();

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
				// Paging here is applied on the client side by Fill, skipping and taking rows from
				// the full result set.
				Fill(reader, myObjs, start, pageLength);
				
				// The total row count comes from an optional second result set. When the command
				// returns none, count stays -1.
				if (reader.NextResult() && reader.Read())
				{
						count = reader.GetInt32(0);
				}
			}
			finally
			{
				if (reader != null) 
				{
					reader.Close();
				}
			}

			return myObjs;
		}
		
		/// <summary>	
		/// Find Rows using a combination of WHERE parameter and paging (AND) and a Full Text Catalog.
		/// </summary>
		/// <remark> Using this method, it is possible to retrieve rows using a WHERE parameter, a Full Text Catalog or a combination of both.</remark>
		/// <param name="transactionManager">TransactionManager object</param>		
		/// <param name="parameters">Specifies the criteria to query records, and it accepts the dynamic sql statement builder provided by SqlFilterParameterCollection.</param>
		/// <param name="orderBy">Specifies the sort expression and Sort direction for query e.g.: Name DESC|ASC</param>
		/// <param name="start">Specifies the first row to return, with row 1 being the first row in table</param>
		/// <param name="pageLength">Specifies how many rows to return in result, starting with start parameter</param>
		/// <param name="count">Returns the total count of rows returned</param>
		/// <returns>Returns an instance of the <see cref="Obrefen.CWW.DiscoveryDb.Entities.TList"/> class.</returns>
		public override TList<ComputerDomainStatusStates> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			GenericDatabase database = new GenericDatabase(this._connectionString, this._providerFactory);
			
			// In the dynamic variant, start and pageLength are handed to the command builder, so
			// the returned rows are already one page. Fill therefore reads from offset 0 with no
			// limit.
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.ComputerDomainStatusStates_Find_Dynamic", typeof(ComputerDomainStatusStatesColumn), parameters, orderBy, start, pageLength, this._providerInvariantName);
			
			
			if(parameters != null)
			{
				foreach(SqlFilterParameter parameter in parameters)
				{
					database.AddInParameter(commandWrapper, parameter.Name, parameter.DbType, parameter.Value);
				}
			}
			
			TList<ComputerDomainStatusStates> myObjs = new TList<ComputerDomainStatusStates>();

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
				
				Fill(reader, myObjs, 0, int.MaxValue);
				// Falls back to the number of rows read when no second result set carries a total.
				count = myObjs.Count;
							
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
			}
			finally
			{
				if (reader != null) 
				{
					reader.Close();
				}
			}
			
			return myObjs;
		}
		
		/// <summary>	
		/// Gets All rows from the datasource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Specifies the first row to return, with row 1 being the first row in table</param>
		/// <param name="pageLength">Specifies how many rows to return in result, starting with start parameter</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of ComputerDomainStatusStates objects.</returns>
		public override TList<ComputerDomainStatusStates> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			GenericDatabase database = new GenericDatabase(this._connectionString, this._providerFactory);
			
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.ComputerDomainStatusStates_Get_List", this._useStoredProcedure, this._providerInvariantName);
			
			IDataReader reader = null;
			
			TList<ComputerDomainStatusStates> myObjs = new TList<ComputerDomainStatusStates>();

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
				
				Fill(reader, myObjs, start, pageLength);
				
				// count is assigned inside the try block, so if ExecuteReader throws, the out
				// value is never set and the exception propagates.
				count = -1;
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
			}
			finally
			{
				if (reader != null) 
				{
					reader.Close();
				}
			}	
			
			return myObjs;
		}
		
		/// <summary>	
		/// Gets a page of rows from the datasource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">A <see cref="System.String"/> instance that contains the WHERE clause without the actual WHERE keyword</param>
		/// <param name="orderBy">A <see cref="System.String"/> instance that contains the ORDER BY clause without the actual ORDER BY keyword</param>
		/// <param name="start">A <see cref="Int32"/> that specifies the beginning record index.</param>
		/// <param name="pageLength">Number of record to get.</param>
		/// <param name="count">A <see cref="Int32"/> that specifies the total record count.</param>
		/// <returns>Returns a typed collection of ComputerDomainStatusStates objects.</returns>
		public override TList<ComputerDomainStatusStates> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			GenericDatabase database = new GenericDatabase(this._connectionString, this._providerFactory);
			
			// The raw whereClause and orderBy are passed to the stored procedure as parameters and
			// also to the command builder.
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.ComputerDomainStatusStates_GetPaged", this._useStoredProcedure, this._providerInvariantName, whereClause, orderBy);
			
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);
			
			IDataReader reader = null;
			
			bool mustCloseReader = false;
			// Without a caller-supplied transaction, a private one is opened so the page query and
			// the count query run on one connection and transaction. The flag marks that this
			// method must commit it.
			if(transactionManager == null)
			{
				transactionManager = new TransactionManager(this._connectionString, this._providerInvariantName);
				// Begins the Transaction
				transactionManager.BeginTransaction();

				// Sets a flag so we commit the transaction
				mustCloseReader = true;
			}
			
			TList<ComputerDomainStatusStates> myObjs = new TList<ComputerDomainStatusStates>();
			
			try
			{
				reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				// The stored procedure does the paging itself using @PageIndex and @PageSize, so
				// every row returned is kept.
				Fill(reader, myObjs, 0, int.MaxValue);
			}			
			catch(Exception)
			{
				// A self-created transaction is rolled back before rethrowing. The commit below runs
				// only after both queries succeed.
				if (reader != null)
				{
					reader.Close();
				}
				if (mustCloseReader && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				throw;
			}
			finally
			{
				if (reader != null) 
				{ 
					reader.Close(); 
				}
			}
				
			DbCommand commandWrapperCount = DbCommandProvider.GetCommandWrapper(database, "dbo.ComputerDomainStatusStates_GetPagedCount", this._useStoredProcedure, this._providerInvariantName, whereClause, orderBy);
			database.AddInParameter(commandWrapperCount, "@WhereClause", DbType.String, whereClause);
			
			database.AddInParameter(commandWrapperCount, "@OrderBy", DbType.String, orderBy);
			
			// The count query must run after the page reader is closed, because both use the same
			// transaction connection.
			object objCount = null;
			try
			{
				objCount = Utility.ExecuteScalar(transactionManager, commandWrapperCount);
			}
			catch(Exception)
			{
				if (mustCloseReader && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				throw;
			}
			count = Convert.ToInt32(objCount);
			
			if (mustCloseReader)
			{
				// Commits only a transaction created here. A caller's transaction is left open for
				// the caller to commit.
				transactionManager.Commit();
			}
			
			return myObjs;
		}
		
		/// <summary>	
		/// Gets rows from the datasource based on the Ds_DomStatusCode
		/// </summary>	
		/// <param name="ds_DomStatusCode">Specifies the part of a row or rows from the DataSource.</param>
		/// <param name="start">Specifies the first row to return, with row 1 being the first row in table</param>
		/// <param name="pageLength">Specifies how many rows to return in result, starting with start parameter</param>
		/// <param name="count">Returns the total count of rows returned</param>
		/// <returns>Returns an instance of the ComputerDomainStatusStates class.</returns>
		public override ComputerDomainStatusStates GetByDs_DomStatusCode(TransactionManager transactionManager, System.Int32 ds_DomStatusCode, int start, int pageLength, out int count)
		{
			GenericDatabase database = new GenericDatabase(this._connectionString, this._providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.ComputerDomainStatusStates_GetByDs_DomStatusCode", this._useStoredProcedure, this._providerInvariantName);
			database.AddInParameter(commandWrapper, "@Ds_DomStatusCode", DbType.Int32, ds_DomStatusCode);
			
			IDataReader reader = null;
			
			TList<ComputerDomainStatusStates> myObjs = new TList<ComputerDomainStatusStates>();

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
				
				Fill(reader, myObjs, start, pageLength);
				count = -1;
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
			}
			finally
			{
				if (reader != null) 
				{
					reader.Close();
				}
			}
			
			// The key lookup expects at most one row. Zero rows returns null, and more than one
			// row throws DataException.
			if (myObjs.Count == 1)
			{
				return myObjs[0];
			}
			else if (myObjs.Count == 0)
			{
				return null;
			}	
			
			throw new DataException("Cannot find the unique instance of the class.");
		}
		
		/// <summary>	
		/// This method is is being used with Bulk Inserts
		/// </summary>
		/// <param name="transactionManager">TransactionManager object</param>
		/// <param name="entities">A <see cref="TList{ComputerDomainStatusStates}"/> object.</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<ComputerDomainStatusStates> entities)
		{
			System.Data.SqlClient.SqlBulkCopy sqlCopy = null ;
			// Bulk copy joins the caller's transaction only when it is open. Otherwise it opens
			// its own connection from the connection string, outside any transaction.
			if(transactionManager != null && transactionManager.IsOpen)
			{
				// The "as" casts yield null when the active provider is not SqlClient.
				System.Data.SqlClient.SqlConnection sqlConnection = transactionManager.TransactionObject.Connection as System.Data.SqlClient.SqlConnection;
				System.Data.SqlClient.SqlTransaction sqlTransaction = transactionManager.TransactionObject as System.Data.SqlClient.SqlTransaction;
				// CheckConstraints makes the server enforce table constraints on the bulk-copied
				// rows.
				sqlCopy = new System.Data.SqlClient.SqlBulkCopy(sqlConnection, System.Data.SqlClient.SqlBulkCopyOptions.CheckConstraints, sqlTransaction);
			}
			else
			{
				sqlCopy = new System.Data.SqlClient.SqlBulkCopy(this._connectionString, System.Data.SqlClient.SqlBulkCopyOptions.CheckConstraints);
			}
			
			// The timeout is 360 seconds for the entire WriteToServer call.
			sqlCopy.BulkCopyTimeout = 360;
			sqlCopy.DestinationTableName = "ComputerDomainStatusStates";
			
			System.Data.DataTable dt = new System.Data.DataTable();
			dt.Columns.Add("ds_DomStatusCode", typeof(System.Int32));
			dt.Columns["ds_DomStatusCode"].AllowDBNull = false;
			dt.Columns.Add("ds_DomStatusStr", typeof(System.String));
			dt.Columns["ds_DomStatusStr"].AllowDBNull = false;
			
			
			sqlCopy.ColumnMappings.Add("ds_DomStatusCode", "ds_DomStatusCode");
			sqlCopy.ColumnMappings.Add("ds_DomStatusStr", "ds_DomStatusStr");
			
			
			foreach(ComputerDomainStatusStates entity in entities)
			{
				// Only entities in the Added state are copied. Modified or deleted entities in the
				// list are skipped, not written.
				if (entity.EntityState != EntityState.Added)
				{
					continue;
				}
				
				DataRow row = dt.NewRow();
				
				row["ds_DomStatusCode"] = entity.Ds_DomStatusCode;
				
				row["ds_DomStatusStr"] = entity.Ds_DomStatusStr;
				
				
				dt.Rows.Add(row);
			}
			try
			{
				sqlCopy.WriteToServer(dt);
			}
			finally
			{
				sqlCopy.Close();
			}
			
			// AcceptChanges runs only after WriteToServer succeeds, so when the copy fails the
			// entities stay Added and can be retried.
			foreach(ComputerDomainStatusStates entity in entities)
			{
				if (entity.EntityState != EntityState.Added)
				{
					continue;
				}
				
				entity.AcceptChanges();
			}
		}
		
		/// <summary>
		///	Inserts a Discovery.dbo.ComputerDomainStatusStates object into the database by calling Discovery.dbo.ComputerDomainStatusStates_Insert stored procedure.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">Discovery.dbo.ComputerDomainStatusStates object to insert.</param>
		/// <returns>Returns a bool indicating if the operation succeeded.</returns>
		public override bool Insert(TransactionManager transactionManager, ComputerDomainStatusStates entity)
		{
			GenericDatabase database = new GenericDatabase(this._connectionString, this._providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.ComputerDomainStatusStates_Insert", this._useStoredProcedure, this._providerInvariantName);
				
			database.AddInParameter(commandWrapper, "@Ds_DomStatusCode", DbType.Int32, entity.Ds_DomStatusCode);
			
			database.AddInParameter(commandWrapper, "@Ds_DomStatusStr", DbType.AnsiString, entity.Ds_DomStatusStr);
			
			int results = 0;	
				
			bool retresult = false;
			// With no caller transaction, a private one wraps the insert and the follow-up read,
			// and this method commits it.
			if(transactionManager == null)
			{
				retresult = true;
				transactionManager = new TransactionManager(this._connectionString, this._providerInvariantName);
				// Open the database connection and begin a transaction.
				transactionManager.BeginTransaction();
			}
			
			DbDataReader reader = null;
			try
			{
			results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			
			//Added for identity
				
			DbCommand commandWrapperIdentity = DbCommandProvider.GetCommandWrapper(database, "dbo.ComputerDomainStatusStatesLast_Insert", this._useStoredProcedure, this._providerInvariantName);
			
		    // The row read here is not used to change the entity. The key is caller-supplied, so
		    // no identity value is read back.
		    reader = (DbDataReader)Utility.ExecuteReader(transactionManager, commandWrapperIdentity);
			
			if(reader.HasRows)
			{
				reader.Read();
				
			}
			
				
			reader.Close();
			}
			catch(Exception)
			{
				if (reader != null)
				{
					reader.Close();
				}
				if (retresult && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				throw;
			}
			
			if (retresult)
			{
				transactionManager.Commit();
			}	
			
			// The current key becomes the original key, so a later Update sends this value as
			// @OriginalDs_DomStatusCode to find the row.
			entity.OriginalDs_DomStatusCode = entity.Ds_DomStatusCode;
			entity.AcceptChanges();
			
			// The result is true when at least one row was affected. A result of zero rows returns
			// false without throwing, but the entity is still marked unchanged.
			return Convert.ToBoolean(results);
		}
		
		/// <summary>
		///	Updates a Discovery.dbo.ComputerDomainStatusStates object into the database by calling Discovery.dbo.ComputerDomainStatusStates_Update stored procedure.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">Discovery.dbo.ComputerDomainStatusStates object to update.</param>
		/// <returns>Returns a bool indicating if the operation succeeded.</returns>
		public override bool Update(TransactionManager transactionManager, ComputerDomainStatusStates entity)
		{
			GenericDatabase database = new GenericDatabase(this._connectionString, this._providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.ComputerDomainStatusStates_Update", this._useStoredProcedure, this._providerInvariantName);
				
			database.AddInParameter(commandWrapper, "@Ds_DomStatusCode", DbType.Int32, entity.Ds_DomStatusCode);
			
			// The original key lets the update find a row whose primary key is itself being
			// changed.
			database.AddInParameter(commandWrapper, "@OriginalDs_DomStatusCode", DbType.Int32, entity.OriginalDs_DomStatusCode);
			
			database.AddInParameter(commandWrapper, "@Ds_DomStatusStr", DbType.AnsiString, entity.Ds_DomStatusStr);
			
			int results = 0;	
			
			bool retresult = false;
			if(transactionManager == null)
			{
				retresult = true;
				transactionManager = new TransactionManager(this._connectionString, this._providerInvariantName);
				// Open the database connection and begin a transaction.
				transactionManager.BeginTransaction();
			}
			
			DbDataReader reader = null;
			try
			{
			results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			
			// The entity is dropped from the tracking cache so that stale state is not served
			// after the update.
			if(DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}
			
			//added for identity 
			DbCommand commandWrapperIdentity = DbCommandProvider.GetCommandWrapper(database, "ComputerDomainStatusStates_GetByDs_DomStatusCode", this._useStoredProcedure, this._providerInvariantName);
			database.AddInParameter(commandWrapperIdentity, "@Ds_DomStatusCode", DbType.Int32, entity.Ds_DomStatusCode);
			reader = (DbDataReader)Utility.ExecuteReader(transactionManager, commandWrapperIdentity);
			
			if(reader.HasRows)
			{
				reader.Read();
				// After a row with the new key is confirmed to exist, that key becomes the
				// original key for later updates.
				entity.OriginalDs_DomStatusCode = entity.Ds_DomStatusCode;
			}

			reader.Close();
			}
			catch(Exception)
			{
				if (reader != null)
				{
					reader.Close();
				}
				if (retresult && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				throw;
			}
			
			if (retresult)
			{
				// Commits only a transaction that this method opened.
				transactionManager.Commit();
			}	
			
			entity.AcceptChanges();
			
			return Convert.ToBoolean(results);
		}
		
		#region Helper Functions
		#endregion
		
		#region DeepLoad Methods
		#endregion	
	}
}
