using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;

namespace Obrefen.CWW.DiscoveryDb.Data.GenericClient
{
	///<summary>
	/// The data access layer implementation for the Model object.
	///</summary>
	public class GenericModelProviderBase : ModelProviderBase
	{
		#region Declarations
		private string _connectionString;
		private bool _useStoredProcedure;
		private string _providerInvariantName;
		private DbProviderFactory _providerFactory;
		#endregion

		#region Constructors
		///<summary>
		/// Initializes a new instance of the <see cref="GenericModelProviderBase"/> class.
		///</summary>
		public GenericModelProviderBase() : base () {}

		/// <summary>
		///	Initializes a new instance of the <see cref="GenericModelProviderBase"/> class.
		/// </summary>
        public GenericModelProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
			// The factory is resolved here and again whenever ProviderInvariantName is set.
			// GetFactory throws if the invariant name is not registered, so a bad name fails at
			// construction rather than at the first query.
			_providerFactory = DbProviderFactories.GetFactory(_providerInvariantName);
		}
		#endregion
		
		#region Properties

		/// <summary>
		/// Gets or sets the connection string.
		/// </summary>
		/// <value>The connection string.</value>
		public string ConnectionString
		{
			get {return _connectionString; }
			set { _connectionString = value; }
		}

		/// <summary>
		/// Gets or sets the use stored procedure.
		/// </summary>
		/// <value>The use stored procedure.</value>
		public bool UseStoredProcedure
		{
			get {return _useStoredProcedure; }
			set { _useStoredProcedure = value; }
		}

		/// <summary>
		/// Gets or sets the name of the provider invariant.
		/// </summary>
		/// <value>The name of the provider invariant.</value>
		public string ProviderInvariantName
		{
			get {return _providerInvariantName; }
			set { _providerInvariantName = value; _providerFactory = DbProviderFactories.GetFactory(value); }
		}
		#endregion

		#region Get By Index Methods

		#region GetByModelCapabilityDataXferIDFromModelCapabilityXref
		
		///<summary>
		///	Gets a row from the Model class using the specified index from the bridge table.
        /// </summary>
		/// <remarks>
		///	This methods uses the GenericProvider database object to retrieve the record.
		/// </remarks>
		/// <param name="start">Gets the start.</param>
		/// <param name="pageLength">Gets the page length.</param>
		/// <param name="count">The out number of rows return before paging.</param>
		/// <param name="transactionManager">The transaction Manager Object.</param>
		/// <param name="modelCapabilityDataXferID"></param>
		/// <returns>An instance of the Entity Class.</returns>
		public override TList<Model> GetByModelCapabilityDataXferIDFromModelCapabilityXref(TransactionManager transactionManager, int modelCapabilityDataXferID, int start, int pageLength, out int count)
		{
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.Model_GetByModelCapabilityDataXferIDFromModelCapabilityXref", _useStoredProcedure, _providerInvariantName);
			database.AddInParameter(commandWrapper, "@ModelCapabilityDataXferID", DbType.Int32, modelCapabilityDataXferID);

			IDataReader reader = null;
        	TList<Model> tmp = new TList<Model>();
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

			    Fill(reader, tmp, start, pageLength);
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
            return tmp;
		}
		#endregion

		#endregion

		#region Delete Methods

		/// <summary>
		///		Deletes a row from the Model class  using the Primary Key.
        /// </summary>
		/// <remarks>
		///	This methods uses the GenericProvider database object to delete the record.
		/// </remarks>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, int modelID)
		{
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.Model_Delete", _useStoredProcedure, _providerInvariantName);
			database.AddInParameter(commandWrapper, "@ModelID", DbType.Int32, modelID);

			int results = 0;

			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			
			// Tracking is stopped even when no row was deleted, so the cached entity for this key
			// is dropped either way.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(Model), modelID));
			}

			// Zero affected rows means the key did not exist. Any non-zero count, including
			// several rows, converts to true.
			if (results == 0)
				return false;

			return System.Convert.ToBoolean(results);
		}

	    #endregion

		#region Find Methods

		/// <summary>
		///		Finds rows in the Model class using the following optional parameter(s): <c>Model.ModelID</c>, <c>Model.SysObjectID</c> and <c>Model.Description</c>.
        /// </summary>
		/// <param name="start">Gets the row start.</param>
		/// <param name="pageLength">Gets the page length.</param>
		/// <param name="count">The out number of rows returned before paging.</param>
		/// <remarks>
		///	This methods uses the GenericProvider database object to find matching records.
		/// </remarks>
		/// <param name="whereClause">
		/// <br>Valid field names with operators are (Checked box are implemented):</br>
		/// <list type="bullet">
		///				<item>
		///					<description>
		///					<term> ModelID = XXX</term>
		///					</description>
		///				</item>
		///<item>
		///					<description>
		///					<term> SysObjectID = 'XXX'</term>
		///					</description>
		///				</item>
		///<item>
		///					<description>
		///					<term> Description = 'XXX'</term>
		///					</description>
		///				</item>
		///		</list>
		///	</param>
		/// <returns>An instance of the Entity Class.</returns>
		public override TList<Model> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			count = -1;
			// Any semicolon ends the search before a command is built. The result is an empty list
			// and count stays -1, so callers cannot tell this case from a search with no second
			// result set.
			if (whereClause.IndexOf(";") > -1)
			{
				return new TList<Model>();
			}
			
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.Model_Find", _useStoredProcedure, _providerInvariantName);

			bool searchUsingOR = false;
            // IndexOf is case-sensitive and requires a position above zero. Only an uppercase " OR "
            // with a space on each side switches the procedure to OR matching. A lowercase "or"
            // leaves the search in AND mode.
            if (whereClause.IndexOf(" OR ") > 0)
            {
                searchUsingOR = true;
            }

			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, searchUsingOR);
			// All three filters start as DBNull. A field that is not named in the where clause is
			// sent as null, which the procedure receives as "not filtered".
			database.AddInParameter(commandWrapper, "@ModelID", DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@SysObjectID", DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@Description", DbType.String, System.DBNull.Value);

            // The connectors are replaced before lowercasing, so only uppercase AND and OR with a
            // space on each side split the clause.
            // Splitting "ModelID = 5 AND Description = 'x'" gives "modelid = 5" and "description
            // = 'x'".
            whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
            // The whole clause is lowercased, values included, so the lowercased text is what
            // reaches the parameters. An empty where clause splits into one empty part, which
            // matches no field and throws below.
            string[] arrayClause =  whereClause.ToLower().Split(new char[] {'|'});

			char[] trimChars = {'='};
			char[] charToTrim = {'\''}; 
			foreach (string currentClause in arrayClause)
			{
				// The field name must be followed by a space or '=' so that a longer name starting
				// with the same letters is not taken for it.
				if (
					(   currentClause.Trim().StartsWith("modelid ") 
					|| (currentClause.Trim().StartsWith("modelid=") )
					) )
				{
					// For "modelid = 5" the steps give " = 5", then "= 5", then " 5", then "5",
					// and the quote trim leaves "5". The string is stored in an Int32 parameter,
					// so a non-numeric value fails when the command runs, not here.
					database.SetParameterValue(commandWrapper, "@ModelID", currentClause.Replace("modelid", "").Trim().TrimStart(trimChars).Trim().Trim(charToTrim));
				}
				else if (
					(   currentClause.Trim().StartsWith("sysobjectid ") 
					|| (currentClause.Trim().StartsWith("sysobjectid=") )
					) )
				{
					database.SetParameterValue(commandWrapper, "@SysObjectID", currentClause.Replace("sysobjectid", "").Trim().TrimStart(trimChars).Trim().Trim(charToTrim));
				}
				else if (
					(   currentClause.Trim().StartsWith("description ") 
					|| (currentClause.Trim().StartsWith("description=") )
					) )
				{
					database.SetParameterValue(commandWrapper, "@Description", currentClause.Replace("description", "").Trim().TrimStart(trimChars).Trim().Trim(charToTrim));
				}
				else
				{
					// Every part must name one of the three supported fields. Anything else,
					// including an empty part from a doubled connector, aborts the search before
					// the database is queried.
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + currentClause);
				}
			}
			IDataReader reader = null;
        	TList<Model> tmp = new TList<Model>();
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

			    // Fill applies start and pageLength to the rows that come back. The optional
			    // second result set carries the total row count before paging.
			    Fill(reader, tmp, start, pageLength);

				// The count stays -1 when the reader returns no second result set or that set is
				// empty.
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
            return tmp;
		}

		/// <summary>
		///		Finds rows in the Model class using the Dynamic SQL method.
        /// </summary>
		/// <param name="parameters">Gets the paramter collection.</param>
		/// <param name="start">Gets the start.</param>
		/// <param name="pageLength">Gets the page length.</param>
		/// <param name="orderBy">Name of the order by.</param>
		/// <remarks>
		///	This methods uses the GenericProvider database object to find matching records.
		/// </remarks>
		/// <param name="whereClause">
		/// <br>Valid filter parameter names are the same as the database column names (Checked box are implemented):</br>
		/// <list type="bullet">
		///				<item>
		///					<description>
		///					<term> ModelID</term>
		///					</description>
		///				</item>
		///				<item>
		///					<description>
		///					<term> SysObjectID</term>
		///					</description>
		///				</item>
		///				<item>
		///					<description>
		///					<term> Description</term>
		///					</description>
		///				</item>
		///		</list>
		/// <br>Valid sort parameter names (Checked box are implemented):</br>
		/// <list type="bullet">
		///				<item>
		///					<description>
		///					<term> ModelID</term>
		///					</description>
		///				</item>
		///				<item>
		///					<description>
		///					<term> SysObjectID</term>
		///					</description>
		///				</item>
		///				<item>
		///					<description>
		///					<term> Description</term>
		///					</description>
		///				</item>
		///		</list>
		///	</param>
		/// <returns>An instance of the Entity Class.</returns>
		public override TList<Model> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
			// This overload builds its SQL from the filter parameters, order and paging window.
			// Start and pageLength go into the command, not into Fill.
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.Model_Find_Dynamic", typeof(Obrefen.CWW.DiscoveryDb.Entities.ModelColumn), parameters, orderBy, start , pageLength, _providerInvariantName);
			
			if (parameters != null)
			{
				foreach (SqlFilterParameter parameter in parameters)
				{
					// The parameters are added after the command is built, so each name must match
					// a placeholder that the command provider put into the generated text.
					database.AddInParameter(commandWrapper, parameter.Name, parameter.DbType, parameter.Value);
				}
			}
			
			TList<Model> tmp = new TList<Model>();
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
				// The paging was done by the command, so every row returned is kept.
				Fill(reader, tmp, 0, int.MaxValue);
				// If no count result set follows, count falls back to the number of rows in this
				// page rather than -1.
				count = tmp.Count;			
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
			return tmp;
		}
		#endregion
		
		#region Get All Methods

		/// <summary>
		/// 	Gets All rows from the Model class.
        /// </summary>
		/// <param name="start">Gets the start.</param>
		/// <param name="pageLength">Gets the page length.</param>
		/// <param name="count">The out number of rows returned before paging.</param>
		/// <remarks>
		///	This methods uses the GenericProvider database object to retrieve the record.
		/// </remarks>
		/// <returns>An instance of the Entity Class.</returns>
		public override TList<Model> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.Model_Get_List", _useStoredProcedure, _providerInvariantName);
			
			IDataReader reader = null;
        	TList<Model> tmp = new TList<Model>();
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

			    Fill(reader, tmp, start, pageLength);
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

            return tmp;
		}
		#endregion

		#region Get Paged Methods
		
		/// <summary>
		/// 	Gets All rows from the Model class.
        /// </summary>
		/// <param name="transactionManager">The transaction Manager Object.</param>
		/// <param name="whereClause">Gets the where clause.</param>
		/// <param name="orderBy">Gets the order by.</param>
		/// <param name="start">Gets the start.</param>
		/// <param name="pageLength">Gets the page length.</param>
		/// <param name="count">The out number of rows returned before paging.</param>
		/// <remarks>This methods uses the GenericProvider database object to retrieve the record.</remarks>
		/// <returns>An instance of the Entity Class.</returns>
		public override TList<Model> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
			// The procedure pages on the server using PageIndex and PageSize. Rows are therefore
			// filled from 0 with no limit below.
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.Model_GetPaged", _useStoredProcedure, _providerInvariantName, whereClause, orderBy);
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);

			IDataReader reader = null;
			bool closeConnection = false;
			// Without a caller's transaction, a private one is opened so the page query and the
			// count query run on the same connection. That private transaction is committed only
			// at the end.
			if (transactionManager == null)
			{
				transactionManager = new TransactionManager(_connectionString, _providerInvariantName);

				transactionManager.BeginTransaction();
				closeConnection = true;
			}

			TList<Model> tmp = new TList<Model>();
			try
			{
				reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				Fill(reader, tmp, 0, int.MaxValue);
			}
			catch (Exception)
			{
			    // The rethrow keeps the original stack trace. If a private transaction was opened,
			    // it is rolled back and its connection closed on this path.
			    if (reader != null)
			        reader.Close();
			    if (closeConnection && transactionManager.IsOpen)
			        transactionManager.Rollback();
			    throw;
			}
			finally
			{
				if (reader != null)
					reader.Close();
			}
			// The count comes from a second command with the same where clause but no paging, so
			// count is the total number of matching rows. For example, it can be 230 while tmp
			// holds one page of 20.
			commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.Model_GetPagedCount", _useStoredProcedure, _providerInvariantName, whereClause, orderBy);
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy); 				
			object countResult = null;
			try
			{
				countResult = Utility.ExecuteScalar(transactionManager, commandWrapper);
			}
			catch (Exception)
			{
				if (closeConnection && transactionManager.IsOpen)
					transactionManager.Rollback();
				throw;
			}
			
			count = System.Convert.ToInt32(countResult);

			// A transaction supplied by the caller is left open for the caller to commit or roll
			// back.
			if (closeConnection)
			{
				transactionManager.Commit();			    
			}

			return tmp;
		}
		#endregion
	
		#region Get By Function Methods
		
		#region GetByModelID

		/// <summary>
		///	Gets a row from the Model class using the specified index.
        /// </summary>
		/// <remarks>
		///	This methods uses the GenericProvider database object to retrieve the record. Please use the overloaded DataRepository instead.
		/// </remarks>
		/// <param name="start">Gets the start.</param>
		/// <param name="pageLength">Gets the page length.</param>
		/// <param name="count">The out number of rows return before paging.</param>
		/// <param name="transactionManager">The transaction Manager Object.</param>
		/// <param name="modelID"></param>
		/// <returns>An instance of the Entity Class.</returns>
		public override Model GetByModelID(TransactionManager transactionManager, int modelID, int start, int pageLength, out int count)
		{
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.Model_GetByModelID", _useStoredProcedure, _providerInvariantName);
			database.AddInParameter(commandWrapper, "@ModelID", DbType.Int32, modelID);

			IDataReader reader = null;
        	TList<Model> tmp = new TList<Model>();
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

			    Fill(reader, tmp, start, pageLength);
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
			// The key should match at most one row. No row gives null, and more than one row
			// throws. The check is made after paging, so a page window that skips the row also
			// gives null.
			if (tmp.Count == 1)
			{
				return tmp[0];
			}
            if (tmp.Count == 0)
            {
                return null;
            }
			throw new DataException("Cannot find the unique instance of the class.");
		}
		#endregion

		#region GetBySysObjectID

		/// <summary>
		///	Gets a row from the Model class using the specified index.
        /// </summary>
		/// <remarks>
		///	This methods uses the GenericProvider database object to retrieve the record. Please use the overloaded DataRepository instead.
		/// </remarks>
		/// <param name="start">Gets the start.</param>
		/// <param name="pageLength">Gets the page length.</param>
		/// <param name="count">The out number of rows return before paging.</param>
		/// <param name="transactionManager">The transaction Manager Object.</param>
		/// <param name="sysObjectID"></param>
		/// <returns>An instance of the Entity Class.</returns>
		public override Model GetBySysObjectID(TransactionManager transactionManager, string sysObjectID, int start, int pageLength, out int count)
		{
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.Model_GetBySysObjectID", _useStoredProcedure, _providerInvariantName);
			database.AddInParameter(commandWrapper, "@SysObjectID", DbType.String, sysObjectID);

			IDataReader reader = null;
        	TList<Model> tmp = new TList<Model>();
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

			    Fill(reader, tmp, start, pageLength);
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
			// The same rule holds for SysObjectID: one row returns the entity, none returns null,
			// and several throw DataException.
			if (tmp.Count == 1)
			{
				return tmp[0];
			}
            if (tmp.Count == 0)
            {
                return null;
            }
			throw new DataException("Cannot find the unique instance of the class.");
		}
		#endregion
	
        #endregion
        
        #region Bulk Insert
		///<summary>
        /// Inserts one or more rows in the DataSource using SqlBulkCopy (with the CheckConstraints option )
        ///</summary>
        public override void BulkInsert(TransactionManager transactionManager, TList<Model> entities)
        {   
            SqlBulkCopy bulkCopy = null;
            // A bulk copy can only join a transaction on the same SqlConnection, so the open
            // transaction's connection and transaction are reused. Otherwise a separate connection
            // is opened from the connection string and the copy is not enlisted. Both paths assume
            // the provider is SqlClient.
            if ((transactionManager != null) && transactionManager.IsOpen)
            {
                // Get underlying connection
                System.Data.SqlClient.SqlConnection conn = transactionManager.TransactionObject.Connection as System.Data.SqlClient.SqlConnection;
                // Get underlying transaction
                System.Data.SqlClient.SqlTransaction transaction = transactionManager.TransactionObject as System.Data.SqlClient.SqlTransaction;
                bulkCopy = new System.Data.SqlClient.SqlBulkCopy(conn, SqlBulkCopyOptions.CheckConstraints, transaction);
            }
            else
            {
                bulkCopy = new System.Data.SqlClient.SqlBulkCopy(this._connectionString, SqlBulkCopyOptions.CheckConstraints);
            }

            // The timeout is in seconds, so 360 allows six minutes for the whole copy instead of
            // the default 30 seconds.
            bulkCopy.BulkCopyTimeout = 360;
            bulkCopy.DestinationTableName = "Model";
            DataTable dataTable = new DataTable();
            // ModelID is copied explicitly, so each entity must already carry the key it should
            // get. The column names must match the destination table, because the mappings are by
            // name.
            dataTable.Columns.Add("ModelID", typeof(int)).AllowDBNull = false;
            dataTable.Columns.Add("SysObjectID", typeof(string)).AllowDBNull = false;
            dataTable.Columns.Add("Description", typeof(string)).AllowDBNull = true;
            
            bulkCopy.ColumnMappings.Add("ModelID", "ModelID");
            bulkCopy.ColumnMappings.Add("SysObjectID", "SysObjectID");
            bulkCopy.ColumnMappings.Add("Description", "Description");
            
            foreach (Model entity in entities)
            {
                // Only new entities are sent. Modified, deleted or unchanged ones in the same list
                // are ignored here.
                if (entity.EntityState == EntityState.Added)
                {
                    DataRow row = dataTable.NewRow();
                    row["ModelID"] = entity.ModelID;
                    row["SysObjectID"] = entity.SysObjectID;
                    row["Description"] = ( entity.Description == null ) ? (DBNull.Value) : (object) (entity.Description);
                    
                    dataTable.Rows.Add(row);
                }
            }
            
            // Entity states change only after the server write returns. A failed copy therefore
            // leaves every entity still marked Added.
            try
            {
                bulkCopy.WriteToServer(dataTable);
            }
            finally
            {
                bulkCopy.Close();
            }
            
            foreach (Model entity in entities)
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
		/// Inserts a Obrefen.CWW.DiscoveryDb.Entities.Model object.
		///</summary>
		/// <remarks>
		///	This methods uses the GenericProvider database object to insert the record.
		/// </remarks>
		/// <param name="entity">Obrefen.CWW.DiscoveryDb.Entities.Model object to insert.</param>
		/// <param name="transactionManager">The transaction Manager Object.</param>
		/// <returns>
		/// true or false based on whether or not the operation suceeded.
		/// </returns>
		public override bool Insert(TransactionManager transactionManager, Model entity)
		{
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.Model_Insert", _useStoredProcedure, _providerInvariantName);
			// ModelID is not sent. The key is produced by the database and read back below.
			database.AddInParameter(commandWrapper, "@SysObjectID", DbType.String, entity.SysObjectID);
			database.AddInParameter(commandWrapper, "@Description", DbType.String, entity.Description);
			int results = 0;

			// A private transaction is used when the caller gives none, so the insert and the read
			// of the new key share one connection.
			bool closeConnection = false;
			if (transactionManager == null)
			{
				closeConnection = true;
				transactionManager = new TransactionManager(_connectionString, _providerInvariantName);
				transactionManager.BeginTransaction();
			}
			
			IDataReader reader = null;
			try
			{
			results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			
			// retrieve the newly inserted record
			DbCommand lastInsertedCommandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.ModelLast_Insert", _useStoredProcedure, _providerInvariantName);
			
			// The new key is read inside the same transaction as the insert. If no row comes back,
			// ModelID keeps whatever value it had before.
			reader = Utility.ExecuteReader(transactionManager, lastInsertedCommandWrapper);
			if (reader.Read())
			{
				entity.ModelID = (int) reader["ModelID"];
			}
			reader.Close();

			if (closeConnection)
			{
				// Only a privately opened transaction is committed. A caller's transaction stays
				// open, and the new row is not durable until the caller commits.
				transactionManager.Commit();
			}
			}
			catch (Exception)
			{
				if (reader != null)
					reader.Close();
				if (closeConnection && transactionManager.IsOpen)
					transactionManager.Rollback();
				throw;
			}
			// The entity is marked unchanged even when results is zero.
			entity.AcceptChanges();
			return System.Convert.ToBoolean(results);
		}

		#endregion

		#region Update Methods

		///<summary>
		///	Updates the values of a Obrefen.CWW.DiscoveryDb.Entities.Model object using the PK of the table.
		///</summary>
		/// <remarks>
		///	This methods uses the GenericProvider database object to update the record.
		/// </remarks>
		/// <param name="entity">Obrefen.CWW.DiscoveryDb.Entities.Model object to update.</param>
		/// <param name="transactionManager">The transaction Manager Object.</param>
		/// <returns>
		///	true or false based on whether or not the operation suceeded.
		///</returns>
		public override bool Update(TransactionManager transactionManager, Model entity)
		{
			GenericDatabase database = new GenericDatabase(_connectionString, _providerFactory);
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.Model_Update", _useStoredProcedure, _providerInvariantName);
			database.AddInParameter(commandWrapper, "@ModelID", DbType.Int32, entity.ModelID);
			database.AddInParameter(commandWrapper, "@SysObjectID", DbType.String, entity.SysObjectID);
			database.AddInParameter(commandWrapper, "@Description", DbType.String, entity.Description);
			
			int results = 0;

			bool closeConnection = false;
			if (transactionManager == null)
			{
				closeConnection = true;
				transactionManager = new TransactionManager(_connectionString, _providerInvariantName);
				transactionManager.BeginTransaction();
			}
			
			IDataReader reader = null;
			try
			{
			results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			
			// Tracking is dropped after the update so that a later load of this key builds a fresh
			// instance instead of returning the cached one.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}
			
			// The row is re-read inside the same transaction after the update. Only the first
			// record is read, and its values are not copied into the entity.
			DbCommand selectCommandWrapper = DbCommandProvider.GetCommandWrapper(database, "Model_GetByModelID", _useStoredProcedure, _providerInvariantName);
			database.AddInParameter(selectCommandWrapper, "@ModelID", DbType.Int32, entity.ModelID);
			reader = Utility.ExecuteReader(transactionManager, selectCommandWrapper);
			
			reader.Read();
			reader.Close();
			
			if (closeConnection)
			{
				// As with Insert, a caller's transaction is left for the caller to commit.
				transactionManager.Commit();
			}
			}
			catch (Exception)
			{
				if (reader != null)
					reader.Close();
				if (closeConnection && transactionManager.IsOpen)
					transactionManager.Rollback();
				throw;
			}
			
			entity.AcceptChanges();

			return System.Convert.ToBoolean(results);
		}		
		#endregion
	}
}
