using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;

namespace Obrefen.CWW.DiscoveryDb.Data.SqlClient
{	
	///<summary>
	/// The SQL Server implementation of DiscoveryDb SQL Server DataRepository DiscoveryTypeSettingsProvider
	///</summary>
	public class SqlDiscoveryTypeSettingsProviderBase : DiscoveryTypeSettingsProviderBase
	{
		#region Private Fields
		private string _connectionString;
		private bool _useStoredProcedure;
		private string _providerInvariantName;
		#endregion

		#region Constructors
		/// <summary>
		/// Creates a new instance of the <see cref="SqlDiscoveryTypeSettingsProviderBase"/> class.
		/// </summary>
		public SqlDiscoveryTypeSettingsProviderBase()
		{
		}

		/// <summary>
		/// Creates a new instance of the <see cref="SqlDiscoveryTypeSettingsProviderBase"/> class.
		/// </summary>
		/// <param name="connectionString"></param>
		/// <param name="useStoredProcedure"></param>
		/// <param name="providerInvariantName"></param>
		public SqlDiscoveryTypeSettingsProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
		}
		#endregion Constructors

		#region Properties

		/// <summary>
		/// Gets or sets the connection string.
		/// </summary>
		/// <value>The connection string.</value>
		public string ConnectionString
		{
			get {return _connectionString; }
			set {_connectionString = value; }
		}

		/// <summary>
		/// Determines wheter to use the stored procedures instead of inline dynamic sql.
		/// </summary>
		/// <value><c>true</c> if [use stored procedure]; otherwise, <c>false</c>.</value>
		public bool UseStoredProcedure
		{
			get {return _useStoredProcedure; }
			set {_useStoredProcedure = value; }
		}

		/// <summary>
		/// Gets or sets the name of the provider.
		/// </summary>
		/// <value>The name of the provider.</value>
		public string ProviderInvariantName
		{
			get {return _providerInvariantName; }
			set {_providerInvariantName = value; }
		}
		#endregion

		#region Delete Methods
		
		/// <summary>
		///	Deletes a row from the DataSource.
		/// </summary>
		/// <remarks>
		///	Deletes based on the primary key(s).
		/// </remarks>
		/// <param name="dt_DiscoveryType">. Primary Key.</param>
		/// <returns>Returns true if operation suceeded.</returns>		
		public override bool Delete(TransactionManager transactionManager, System.Int32 dt_DiscoveryType)
		{   
			// A new database object per call; commands run on their own connection unless a
			// transaction manager is given.
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.DiscoveryTypeSettings_Delete", _useStoredProcedure);
			
			database.AddInParameter(commandWrapper, "@Dt_DiscoveryType", DbType.Int32, dt_DiscoveryType);
			
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Delete"));
			
			int results = 0;
			
			// With a transaction manager the delete joins its transaction and only takes effect on
			// commit.
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);		
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			// Dropping the tracked entity keeps the cache from handing out a row that no longer
			// exists.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(DiscoveryTypeSettings), dt_DiscoveryType));
			}			
			OnDataRequested(new CommandEventArgs(commandWrapper, "Delete"));
			
			// Zero affected rows means no row had this key.
			if (results == 0)
			{ 
				return false;
			}
			else
			{
				commandWrapper = null;
				return System.Convert.ToBoolean(results);
			}
		}
		#endregion
		
		#region Find Methods
		///<summary>
		/// Finds Rows in the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">Contains the text for the where clause (without actually typing in the Where keyword).</param>
		/// <param name="start">Gets or sets the starting index of the items.</param>
		/// <param name="pageLength">Number of Items per page.</param>
		/// <param name="count">OUT. The number of rows in this query.</param>
		/// <returns>Returns a typed collection of DiscoveryTypeSettings objects.</returns>
		public override Obrefen.CWW.DiscoveryDb.Entities.TList<DiscoveryTypeSettings> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{	
			// Declare variable for the number of records generated.
			count = -1;
			
			// A where clause containing any semicolon yields an empty list instead of a query, and
			// count stays -1.
			if (whereClause.IndexOf(";") > -1)
			{
				return new Obrefen.CWW.DiscoveryDb.Entities.TList<DiscoveryTypeSettings>();
			}
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.DiscoveryTypeSettings_Find", _useStoredProcedure);
			
			// Create a boolean to denote if the where clause contains OR
			// This boolean is used to control the use of OR or AND in the _Find stored procedure
			bool searchUsingOR = false;
		
			// The first " OR " must come after position zero; a clause starting with " OR " still
			// searches with AND. Mixed AND/OR is flattened, so one flag decides for every term.
			if (whereClause.IndexOf(" OR ") > 0)
			{
				searchUsingOR = true;
			}
						
			// Every filter parameter is declared as DBNull first, so columns not named in the
			// where clause are passed as null.
			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, searchUsingOR);
			
			database.AddInParameter(commandWrapper, "@Dt_DiscoveryType", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Dt_DiscoveryTypeName", DbType.AnsiString, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Dt_DiscoveryTypeMaxAvailable", DbType.Int32, DBNull.Value);
			
			// Parse the where clause so we can build our parameterized input from stored procedures
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			// AND and OR are replaced before lower-casing, so only upper-case operators split the
			// clause; a lower-case "and" stays inside one fragment.
			string[] whereClauses = whereClause.ToLower().Split('|');
			
			char[] equalSign = {'='};
			char[] singleQuote = {'\''};
			
			foreach (string wc in whereClauses)
			{
				// Each fragment was lower-cased above, so column names match only in lower case; a
				// fragment naming no known column throws instead of being ignored.
				if (wc.Trim().StartsWith("dt_discoverytype ") || wc.Trim().StartsWith("dt_discoverytype="))
				{
					// Strips the column name, a leading '=' and surrounding single quotes, so
					// "dt_discoverytype = '5'" sets the parameter to 5. Only '=' is understood;
					// any other operator stays in the value text.
					database.SetParameterValue(commandWrapper, "@dt_DiscoveryType", wc.Replace("dt_discoverytype", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
					continue;
				}
				if (wc.Trim().StartsWith("dt_discoverytypename ") || wc.Trim().StartsWith("dt_discoverytypename="))
				{
					database.SetParameterValue(commandWrapper, "@dt_DiscoveryTypeName", wc.Replace("dt_discoverytypename", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
					continue;
				}
				if (wc.Trim().StartsWith("dt_discoverytypemaxavailable ") || wc.Trim().StartsWith("dt_discoverytypemaxavailable="))
				{
					database.SetParameterValue(commandWrapper, "@dt_DiscoveryTypeMaxAvailable", wc.Replace("dt_discoverytypemaxavailable", "").Trim().TrimStart(equalSign).Trim().Trim(singleQuote));
					continue;
				}
				throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + wc);
			} // End of foreach
						
			IDataReader reader = null;
			Obrefen.CWW.DiscoveryDb.Entities.TList<DiscoveryTypeSettings> tmp = new Obrefen.CWW.DiscoveryDb.Entities.TList<DiscoveryTypeSettings>(); 
			try
			{			
				OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", tmp));
				
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				// Paging happens on the client: Fill skips the first start rows and keeps at most
				// pageLength of them.
				DiscoveryTypeSettingsProviderBaseCore.Fill(reader, tmp, start, pageLength);
				
				// A second result set, when present, carries the total row count; without it count
				// stays -1.
				if(reader.NextResult() && reader.Read())
					count = reader.GetInt32(0);
				
				OnDataRequested(new CommandEventArgs(commandWrapper, "Find", tmp));
			}			
			finally
			{				
                if (reader != null)
                    reader.Close();

				commandWrapper = null;
			}
			
			return tmp;
		}
		
		/// <summary>
		///	Finds rows in the datasource.
		/// </summary>
		/// <param name="parameters">A collection of parameters that contains the parameter name, db type and value.</param>
		/// <param name="orderBy">An optional dynamic order by expression.</param>			
		/// <param name="transactionManager">An optional <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns a typed collection of DiscoveryTypeSettings objects.</returns>
		public override Obrefen.CWW.DiscoveryDb.Entities.TList<DiscoveryTypeSettings> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{	
			Database database = new SqlDatabase(_connectionString);
			// Start, page length, order and the filter column type are handed to the command
			// builder rather than applied on the client.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.DiscoveryTypeSettings_Find_Dynamic" , typeof(DiscoveryTypeSettingsColumn), parameters, orderBy, start , pageLength);
			
			// build command object
			if (parameters != null)
			{
				foreach (SqlFilterParameter parameter in parameters)
				{
					// Each filter value goes in as a typed parameter under the name the filter
					// carries.
					database.AddInParameter(commandWrapper, parameter.Name, parameter.DbType, parameter.GetValue());
				}
			}
			
			Obrefen.CWW.DiscoveryDb.Entities.TList<DiscoveryTypeSettings> tmp = new Obrefen.CWW.DiscoveryDb.Entities.TList<DiscoveryTypeSettings>();
			IDataReader reader = null;
			try
			{							
				OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", tmp));
				
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);					
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}

				// The dynamic command already applies start and pageLength, so every returned row
				// is kept here.
				DiscoveryTypeSettingsProviderBaseCore.Fill(reader, tmp, 0, int.MaxValue);
				// Falls back to the rows read when no count result set follows.
				count = tmp.Count;
				
				if(reader.NextResult() && reader.Read())
					count = reader.GetInt32(0);
				
				OnDataRequested(new CommandEventArgs(commandWrapper, "Find", tmp));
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
		#endregion
		
		#region Get By Index Functions
		#endregion
		
		#region Get Paged Methods
		/// <summary>
		/// Gets all rows from the datasource.
		/// </summary>
		/// <param name="transactionManager">The <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Number of Items to skip.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns a typed collection of DiscoveryTypeSettings objects.</returns>
		public override Obrefen.CWW.DiscoveryDb.Entities.TList<DiscoveryTypeSettings> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.DiscoveryTypeSettings_Get_List", _useStoredProcedure);
			
			IDataReader reader = null;
			Obrefen.CWW.DiscoveryDb.Entities.TList<DiscoveryTypeSettings> tmp = new Obrefen.CWW.DiscoveryDb.Entities.TList<DiscoveryTypeSettings>(); 
			try
			{				
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetAll", tmp));
				
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);		
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				DiscoveryTypeSettingsProviderBaseCore.Fill(reader, tmp, start, pageLength);
				count = -1;
				if(reader.NextResult() && reader.Read())
					count = reader.GetInt32(0);
				
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetAll", tmp));
			}
			finally
			{				
				if (reader != null) reader.Close();
				
				commandWrapper = null;
			}
			return tmp;
		}
		
		/// <summary>
		///	Gets rows from the datasource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object that is required to gets the data.</param>
		/// <param name="start">Index of first item to return.</param>
		/// <param name="pageLength">Number of items to return.</param>
		/// <param name="whereClause">Contains the text for the WHERE clause (without actually typing in the WHERE keyword).</param>
		/// <param name="orderBy">Contains the text for the ORDER BY clause (without actually typing in the ORDER BY keywords).</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns a typed collection of DiscoveryTypeSettings objects.</returns>
		/// <remarks>
		///	Operators must be capitalized (AND, OR, IN, LIKE).
		///	Values must be wrapped in two single quotes (Example: ''string'').
		///	The text values inside the string must also be delimited with two single quotes (Example: ''string'').
		///	Columns must be wrapped in brackets.
		///	Currently the CLR Provider only supports left-to-right precedence without precedence levels with brackets.
		///	Some examples:
		///		[IsActive]=1
		///		[IsActive]=1 AND [IsApproved]=1 AND [RoleID] IN (''R1'',''R2'',''R3'')
		///		[IsActive]=1 AND [RoleID] IN (''R1'',''R2'',''R3'') OR [RoleID]=''R4''
		/// </remarks>
		public override TList<DiscoveryTypeSettings> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.DiscoveryTypeSettings_GetPaged", _useStoredProcedure);
			// The where and order text are sent verbatim for the procedure to use; see the remarks
			// above for the expected format.
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			// Page index and size are passed through, so the server pages and the client keeps
			// every row below.
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);
			
			IDataReader reader = null;
			Obrefen.CWW.DiscoveryDb.Entities.TList<DiscoveryTypeSettings> tmp = new Obrefen.CWW.DiscoveryDb.Entities.TList<DiscoveryTypeSettings>(); 
			try
			{			
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetPaged", tmp));
				
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);		
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				// Server-side paging is assumed, so no rows are skipped here.
				DiscoveryTypeSettingsProviderBaseCore.Fill(reader, tmp, 0, int.MaxValue);
				count = tmp.Count;
				
				if(reader.NextResult() && reader.Read())
					count = reader.GetInt32(0);
				
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetPaged", tmp));				
			}
			catch(Exception)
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
		
		#region Get By Function
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object that is required to gets the data.</param>
		/// <param name="dt_DiscoveryType">. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns an instance of the <see cref="DiscoveryTypeSettings"/> class.</returns>
		public override Obrefen.CWW.DiscoveryDb.Entities.DiscoveryTypeSettings GetByDt_DiscoveryType(TransactionManager transactionManager, System.Int32 dt_DiscoveryType, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.DiscoveryTypeSettings_GetByDt_DiscoveryType", _useStoredProcedure);
			
			database.AddInParameter(commandWrapper, "@Dt_DiscoveryType", DbType.Int32, dt_DiscoveryType);

			
			IDataReader reader = null;
			Obrefen.CWW.DiscoveryDb.Entities.TList<DiscoveryTypeSettings> tmp = new Obrefen.CWW.DiscoveryDb.Entities.TList<DiscoveryTypeSettings>(); 
			
			try
			{				
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByDt_DiscoveryType", tmp));
				
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);				
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				// Paging on a single-key lookup only makes sense with start 0 and a page length of
				// at least 1, or the match may be skipped.
				DiscoveryTypeSettingsProviderBaseCore.Fill(reader, tmp, start, pageLength);
				count = -1;
				if(reader.NextResult() && reader.Read())
					count = reader.GetInt32(0);
					
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByDt_DiscoveryType", tmp));
			}
			finally
			{				
			    if (reader != null)
                    reader.Close();

				commandWrapper = null;
			}
			
			// A primary key lookup must yield at most one row; more than one is treated as a data
			// error.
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
		
		#region BulkInsert

		/// <summary>
		/// Bulk import the specified rows within a DiscoveryTypeSettings object to the underlying datasource.
		/// </summary>
		/// <param name="transactionManager">A valid <see cref="TransactionManager"/> object to commit the insert operations to the datasource.</param>
		/// <param name="entities">A <see cref="DiscoveryTypeSettings"/> object.</param>
		public override void BulkInsert(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.TList<DiscoveryTypeSettings> entities)
		{
			SqlBulkCopy bulkCopy = null;
			DataTable dataTable = null;
			// open sql database connection and start transaction
			if ((transactionManager != null) && transactionManager.IsOpen)
			{
				SqlConnection connection = transactionManager.TransactionObject.Connection as SqlConnection;
				SqlTransaction transaction = transactionManager.TransactionObject as SqlTransaction;
				// create sql bulk copy object
				bulkCopy = new SqlBulkCopy(connection, SqlBulkCopyOptions.CheckConstraints, transaction);
			}
			else
			{
				// create sql bulk copy object
				bulkCopy = new SqlBulkCopy(ConnectionString, SqlBulkCopyOptions.CheckConstraints);
			}
			
			// set timeout
			bulkCopy.BulkCopyTimeout = 360;
			
			// set destination table name
			bulkCopy.DestinationTableName = "DiscoveryTypeSettings";
			
			// create data table to hold entities
			dataTable = new DataTable();
			// must add columns to data table and order in same order as dest table
			dataTable.Columns.Add("dt_DiscoveryType", typeof(System.Int32)).AllowDBNull = false;			
			// Columns are added in the same order as the destination table and none accepts null,
			// so a null name throws when the row is filled.
			dataTable.Columns.Add("dt_DiscoveryTypeName", typeof(System.String)).AllowDBNull = false;			
			dataTable.Columns.Add("dt_DiscoveryTypeMaxAvailable", typeof(System.Int32)).AllowDBNull = false;			
			
			// must add mappings between data table columns and destination columns
			bulkCopy.ColumnMappings.Add("dt_DiscoveryType", "dt_DiscoveryType");
			// Explicit mappings tie each column by name so column order on the server does not
			// matter.
			bulkCopy.ColumnMappings.Add("dt_DiscoveryTypeName", "dt_DiscoveryTypeName");
			bulkCopy.ColumnMappings.Add("dt_DiscoveryTypeMaxAvailable", "dt_DiscoveryTypeMaxAvailable");
			
			// loop through entities and build data table
			foreach (DiscoveryTypeSettings entity in entities)
			{
				// Only entities in the Added state are copied; others in the list are ignored and
				// keep their state.
				if (entity.EntityState == EntityState.Added)
				{
					// need to create a new typed Row
					System.Data.DataRow row = dataTable.NewRow();

					row["dt_DiscoveryType"] = entity.Dt_DiscoveryType;
					row["dt_DiscoveryTypeName"] = entity.Dt_DiscoveryTypeName;
					row["dt_DiscoveryTypeMaxAvailable"] = entity.Dt_DiscoveryTypeMaxAvailable;
					 
					dataTable.Rows.Add(row);
				}
			}
			
			// write the data in the "dataTable" to the  "DiscoveryTypeSettings" table
			try
			{
				bulkCopy.WriteToServer(dataTable);
			}
			finally
			{
				bulkCopy.Close();
			}
			
			// commit changes
			foreach (DiscoveryTypeSettings entity in entities)
			{
				// Entities are marked unchanged only after WriteToServer returns, so a failed copy
				// leaves them Added for a retry.
				if (entity.EntityState == EntityState.Added)
				{
					entity.AcceptChanges();
				}
			}
			
		}
		
		#endregion BulkInsert Method
		
		#region Insert Methods

		/// <summary>
		///	Inserts a DiscoveryTypeSettings object into the datasource using a stored procedure.
		/// </summary>
		/// <param name="transactionManager">A valid <see cref="TransactionManager"/> object to commit the insert operations to the datasource.</param>
		/// <param name="entity">The <see cref="DiscoveryTypeSettings"/> object to be inserted into the datasource.</param>
		public override bool Insert(TransactionManager transactionManager, DiscoveryTypeSettings entity)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.DiscoveryTypeSettings_Insert", _useStoredProcedure);
						
			// The key is taken from the entity, not generated by the database, so the caller must
			// supply a unique value.
			database.AddInParameter(commandWrapper, "@Dt_DiscoveryType", DbType.Int32, entity.Dt_DiscoveryType);
			database.AddInParameter(commandWrapper, "@Dt_DiscoveryTypeName", DbType.AnsiString, entity.Dt_DiscoveryTypeName);
			database.AddInParameter(commandWrapper, "@Dt_DiscoveryTypeMaxAvailable", DbType.Int32, entity.Dt_DiscoveryTypeMaxAvailable);

			int results = 0;
			
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Insert", entity));
			
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);				
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			

			// The current key becomes the original one so a later Update finds the row by it.
			entity.OriginalDt_DiscoveryType = entity.Dt_DiscoveryType;
			// Accepting changes clears the Added state so the entity is not inserted again, for
			// instance by BulkInsert. This runs even when no row was affected.
			entity.AcceptChanges();	
		
									
			OnDataRequested(new CommandEventArgs(commandWrapper, "Insert", entity));	
			
			// Any non-zero affected row count counts as success.
			return System.Convert.ToBoolean(results);
		}

		#endregion
		
		#region Update Methods
		
		/// <summary>
		///	Updates an existing row in the datasource with the primary key
		///	in the original DiscoveryTypeSettings object.
		/// </summary>
		/// <param name="transactionManager">A valid <see cref="TransactionManager"/> object to commit the insert operations to the datasource.</param>
		/// <param name="entity">The <see cref="DiscoveryTypeSettings"/> object to update.</param>
		/// <returns>True if operation is successful.</returns>
		public override bool Update(TransactionManager transactionManager, DiscoveryTypeSettings entity)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.DiscoveryTypeSettings_Update", _useStoredProcedure);

			database.AddInParameter(commandWrapper, "@Dt_DiscoveryType", DbType.Int32, entity.Dt_DiscoveryType);
			// The original key locates the row, so the key itself can be changed by the update.
			database.AddInParameter(commandWrapper, "@OriginalDt_DiscoveryType", DbType.Int32, entity.OriginalDt_DiscoveryType);
			database.AddInParameter(commandWrapper, "@Dt_DiscoveryTypeName", DbType.AnsiString, entity.Dt_DiscoveryTypeName);
			database.AddInParameter(commandWrapper, "@Dt_DiscoveryTypeMaxAvailable", DbType.Int32, entity.Dt_DiscoveryTypeMaxAvailable);

			
			int results = 0;
			
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Update", entity));
			
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);				
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			
			// The cached copy is released so later reads load the updated values.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}
			
			// After the update the new key is the one stored, so it becomes the original for the
			// next update.
			entity.OriginalDt_DiscoveryType = entity.Dt_DiscoveryType;
			entity.AcceptChanges();
			
			
			OnDataRequested(new CommandEventArgs(commandWrapper, "Update", entity));
				
			// Zero affected rows, meaning no row with the original key, returns false, though the
			// entity has already been marked unchanged.
			return System.Convert.ToBoolean(results);
		}
		
		#endregion Update Methods
	}
}
