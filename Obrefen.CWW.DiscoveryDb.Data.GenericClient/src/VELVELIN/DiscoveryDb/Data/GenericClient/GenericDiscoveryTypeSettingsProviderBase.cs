#region Using directives

using System;
using System.Data;
using System.Configuration;
using System.Data.SqlClient;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.GenericClient
{
	///<summary>
	/// This class is the base class for any <see cref="DiscoveryTypeSettingsProviderBase"/> implementation.
	/// This implements all the abstract and virtual methods defined by DiscoveryTypeSettingsProviderBase
	/// using Microsoft Data Access Application Block.
	///</summary>
	public class GenericDiscoveryTypeSettingsProviderBase : DiscoveryTypeSettingsProviderBase
	{
		#region Private member variables. Used for internal data. You should not reference these directly.
		private string _connectionString;
		private bool _useStoredProcedure;
		private string _providerInvariantName;
		private DbProviderFactory _providerFactory;
		#endregion
		
		#region Constructors
		///<summary>
		///  Creates a new <see cref="GenericDiscoveryTypeSettingsProviderBase"/> instance. This constructor is needed by the 
		///  <see cref="DataRepository"/> class, when initializing a NetTiersProvider. See the constructor for <see cref="GenericPageStructureProviderBase"/> for more 
		///  information on the Microsoft Enterprise Library.
		///</summary>
		public GenericDiscoveryTypeSettingsProviderBase()
		{
		}
		
		///<summary>
		///  Creates a new <see cref="GenericDiscoveryTypeSettingsProviderBase"/> instance using the below parameters. This constructor is needed by the 
		///  <see cref="DataRepository"/> class, when initializing a NetTiersProvider. See the constructor for 
		///  <see cref="GenericPageStructureProviderBase"/> for more information on the Microsoft Enterprise Library.
		///</summary>
		///<param name="connectionString">The connection string used to connect to the database. Use your own string to invoke the database you wish to connect to.</param>
		///<param name="useStoredProcedure">Whether to use stored procedures or dynamic SQL</param>
		///<param name="providerInvariantName">The provider invariant name.
		///   See <see cref="DbConnection"/> for more information.</param>
		///<seealso cref="System.Data.Common.DbProviderFactory"/>
		public GenericDiscoveryTypeSettingsProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			this._connectionString = connectionString;
			this._useStoredProcedure = useStoredProcedure;
			this._providerInvariantName = providerInvariantName;
			// store the provider instance, it's thread safe, so store and reuse it; setting
			// ProviderInvariantName stores it again
			_providerFactory = DbProviderFactories.GetFactory(_providerInvariantName);
		}
		#endregion
		
		#region Properties
		
		///<summary>
		///  Gets or sets the ConnectionString used to connect to the database. To use a connection string in the 
		///  Web.config or App.config file, set the ConnectionString property with the code sample below.		
		///  <code>
		///    NorthwindSqlProvider.Instance.ConnectionString = ConfigurationManager.AppSettings["NorthwindSqlProviderConnectionString"];
		///  </code>
		///</summary>
		public string ConnectionString
		{
			get {return _connectionString;}
			set {_connectionString = value;}
		}
		
		///<summary>
		///  Gets or sets a value indicating if ADO.NET should query using stored procedures
		///  or regular inline commands.
		///  The default is false.
		///</summary>
		public bool UseStoredProcedure
		{
			get {return _useStoredProcedure;}
			set {_useStoredProcedure = value;}
		}
		
		///<summary>
		///  Gets or sets a value indicating the DbProvider Invariant Name
		///  For example:
		///  SQL Server  : System.Data.SqlClient
		///  OleDb : System.Data.OleDb
		///  Odbc : System.Data.Odbc
		///  Oracle : System.Data.OracleClient
		///  For more information, please look <see cref="DbConnection"/>
		///</summary>
		public string ProviderInvariantName
		{
			get {return _providerInvariantName;}
			set {_providerInvariantName = value; _providerFactory = DbProviderFactories.GetFactory(value);}
		}
		#endregion
		
	
		#region DeleteByDt_DiscoveryType
		
		///<summary>
		///	Deletes a row from the DataSource.
		///</summary>
		///<remarks>
		///	Deletes based on the primary key passed in.
		///</remarks>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="dt_DiscoveryType"></param>
		///<returns>Returns true if operation is successful.</returns>
		public override bool Delete(TransactionManager transactionManager, int dt_DiscoveryType)
		{
			Database usedDatabase = new GenericDatabase(_connectionString, _providerFactory);
					
			DbCommand dbCommand = DbCommandProvider.GetCommandWrapper(usedDatabase, "dbo.DiscoveryTypeSettings_Delete", _useStoredProcedure, _providerInvariantName);
			usedDatabase.AddInParameter(dbCommand, "@Dt_DiscoveryType", DbType.Int32, dt_DiscoveryType);
			int results = 0;
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, dbCommand);
			}
			else
			{
				results = Utility.ExecuteNonQuery(usedDatabase, dbCommand);		
			}
			// Removing the cached entity keeps tracking from handing back a row that no longer
			// exists, whether or not a row was deleted.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(DiscoveryTypeSettings), new object[]{ dt_DiscoveryType }));
			}
			// Success means at least one row was affected; zero rows means the key was not found.
			if (results == 0) {return false;}
			return System.Convert.ToBoolean(results);	
		}
        #endregion
		
        #region Find

        /// <summary>
        ///	Gets rows from the datasource based on the specified WHERE clause.
        /// </summary>
        /// <remarks>
        ///	Operators must be capitalized (OR, AND)
        ///	Complete examples: 
        ///	"Dt_DiscoveryType = 'myValue'"
        ///	"Dt_DiscoveryType = 'myValue' OR Dt_DiscoveryType = 'myOtherValue'"
        ///	"Dt_DiscoveryType = 'myValue' AND Dt_DiscoveryType = 'myOtherValue'"
        ///	"(Dt_DiscoveryType = 'myValue')"
        ///	"(Dt_DiscoveryType = 'myValue' OR Dt_DiscoveryType = 'myOtherValue') AND (Dt_DiscoveryType = 'myValue' OR Dt_DiscoveryType = 'myOtherValue')"
        /// </remarks>
        /// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
        /// <param name="whereClause">Specifies the WHERE clause to get the rows from. This can be a null reference (<b>Nothing</b> in Visual Basic)</param>
        /// <returns>A <see cref="TList&lt;DiscoveryTypeSettings&gt;"/> class that contains the results.</returns>
        public override TList<DiscoveryTypeSettings> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
        {
            count = -1;

            // A null where clause gives no statements, so every parameter stays null.
            bool searchUsingOR = false;
            string[] statements = new string[0];
            if(whereClause != null)
            {
                // A semicolon is treated as a statement separator and never passed on.
                if(whereClause.IndexOf(";") > -1)
                {
                    return new TList<DiscoveryTypeSettings>();
                }

                // ok for sql injection, only select == 1 is executed
                if(whereClause.IndexOf(" OR ") > 0)
                {
                    searchUsingOR = true;
                }

                // Splitting on AND/OR is case-sensitive and runs before lowercasing, so "and"/"or"
                // in lowercase stay inside a statement and end up in the value. Only
                // space-delimited operators split, so a value such as 'ORANGE' stays whole.
                statements = whereClause.Replace(" AND ", "|").Replace(" OR ", "|").ToLower().Split('|');
            }
			
            Database usedDatabase = new GenericDatabase(_connectionString, _providerFactory);
			
            DbCommand dbCommand = DbCommandProvider.GetCommandWrapper(usedDatabase, "dbo.DiscoveryTypeSettings_Find", _useStoredProcedure, _providerInvariantName);

            // ok for sql injection  @searchUsingOR = 1 ==> searchUsingOR = true
            usedDatabase.AddInParameter(dbCommand, "@SearchUsingOR", DbType.Boolean, searchUsingOR);			
			usedDatabase.AddInParameter(dbCommand, "@Dt_DiscoveryType", DbType.Int32, System.DBNull.Value);
			usedDatabase.AddInParameter(dbCommand, "@Dt_DiscoveryTypeName", DbType.AnsiString, System.DBNull.Value);
			usedDatabase.AddInParameter(dbCommand, "@Dt_DiscoveryTypeMaxAvailable", DbType.Int32, System.DBNull.Value);

            char[] specials = "=".ToCharArray();
            char[] apostrophes = "'".ToCharArray();			
			
            foreach(string statement in statements)
            {
                // Each recognised column only fills its matching parameter; a column repeated
                // across OR branches keeps only the last value. The longer names are matched by
                // their own prefix checks, so "dt_discoverytypename = 'x'" does not match the
                // first check, which needs a space or "=" right after "dt_discoverytype".
                if(statement.Trim().StartsWith("dt_discoverytype ") || statement.Trim().StartsWith("dt_discoverytype="))
                {
                    // The value is whatever remains after removing the column name, one leading
                    // "=" run and surrounding apostrophes; e.g. " dt_discoverytype = '5'" yields
                    // "5". The text is lowercased first, so string values reach the database in
                    // lowercase.
                    usedDatabase.SetParameterValue(dbCommand, "@dt_DiscoveryType", statement.Replace("dt_discoverytype", "").Trim().TrimStart(specials).Trim().Trim(apostrophes));
                }
                else
                if(statement.Trim().StartsWith("dt_discoverytypename ") || statement.Trim().StartsWith("dt_discoverytypename="))
                {
                    usedDatabase.SetParameterValue(dbCommand, "@dt_DiscoveryTypeName", statement.Replace("dt_discoverytypename", "").Trim().TrimStart(specials).Trim().Trim(apostrophes));
                }
                else
                if(statement.Trim().StartsWith("dt_discoverytypemaxavailable ") || statement.Trim().StartsWith("dt_discoverytypemaxavailable="))
                {
                    usedDatabase.SetParameterValue(dbCommand, "@dt_DiscoveryTypeMaxAvailable", statement.Replace("dt_discoverytypemaxavailable", "").Trim().TrimStart(specials).Trim().Trim(apostrophes));
                }
                else
                {
                    // Any fragment that names none of the three columns, including an empty one
                    // from a trailing AND/OR, aborts the whole call before any database work.
                    throw new ArgumentException("Unable to use this part of the where clause in this version of Find: "+ statement);
                }
            }			
            IDataReader reader=null;
            TList<DiscoveryTypeSettings> rows = new TList<DiscoveryTypeSettings>();
			
            try
            {
                if (transactionManager != null)
                {
                    reader = Utility.ExecuteReader(transactionManager, dbCommand);
                }
                else
                {
                    reader = Utility.ExecuteReader(usedDatabase, dbCommand);
                }
	
                // Paging is done client-side by Fill over the full result set; the total count is
                // only set if the command returns a second result set.
                DiscoveryTypeSettingsProviderBaseCore.Fill(reader, rows, start, pageLength);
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

        #region Custom Procedures

		#region Get From Find

		/// <summary>
		///	Gets rows from the datasource based on the SqlFilterParameterCollection's SqlFilterParameter and the specified sorting
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="parameters">A <see cref="SqlFilterParameterCollection"/> containing the parameters used to filter the resultset.</param>
		/// <param name="orderBy">A comma separated list of fields to order by.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of total rows possible.</param>
		/// <returns>A <see cref="TList&lt;DiscoveryTypeSettings&gt;"/> class.</returns>
		public override TList<DiscoveryTypeSettings> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			
			DbCommand dbCommand = DbCommandProvider.GetCommandWrapper(database, "dbo.DiscoveryTypeSettings_Find_Dynamic", typeof(DiscoveryTypeSettingsColumn), parameters, orderBy, start , pageLength, _providerInvariantName);
			
			if (parameters != null)
			{
				foreach (SqlFilterParameter parameter in parameters)
				{
					database.AddInParameter(dbCommand, parameter.Name, parameter.DbType, parameter.Value);
				}
			}

			// Open connection and instantiate DataReader
			TList<DiscoveryTypeSettings> rows = new TList<DiscoveryTypeSettings>();
			IDataReader reader = null;
			
            try
            {
                if (transactionManager != null)
                {
                    reader = Utility.ExecuteReader(transactionManager, dbCommand);
                }
                else
                {
                    reader = Utility.ExecuteReader(database, dbCommand);
                }
	
                // All rows are read because start and pageLength were already passed into the
                // command; count falls back to the rows read when no second result set arrives.
                DiscoveryTypeSettingsProviderBaseCore.Fill(reader, rows, 0, int.MaxValue);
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
					
			// Return results
			return rows;
		}
		#endregion
		
		
		#endregion
		#region GetAll
		
        /// <summary>
        ///	Gets All rows from the DiscoveryTypeSettings table.
        /// </summary>
        /// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
        /// <param name="start">Row number at which to start reading.</param>
        /// <param name="pageLength">Number of rows to return.</param>
        /// <param name="count">Number of total rows possible.</param>
        /// <returns>A <see cref="TList&lt;DiscoveryTypeSettings&gt;"/> class.</returns>
        public override TList<DiscoveryTypeSettings> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{		
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			
			DbCommand dbCommand = DbCommandProvider.GetCommandWrapper(database, "dbo.DiscoveryTypeSettings_Get_List", _useStoredProcedure, _providerInvariantName);

            IDataReader reader = null;
            TList<DiscoveryTypeSettings> rows = new TList<DiscoveryTypeSettings>();
			
            try
            {
                if (transactionManager != null)
                {
                    reader = Utility.ExecuteReader(transactionManager, dbCommand);
                }
                else
                {
                    reader = Utility.ExecuteReader(database, dbCommand);
                }
	
                DiscoveryTypeSettingsProviderBaseCore.Fill(reader, rows, start, pageLength);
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
        ///	Gets All rows from the DiscoveryTypeSettings table.
        /// </summary>
        /// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
        /// <param name="whereClause">A <see cref="System.String"/> instance that specifies the WHERE clause.</param>
        /// <param name="orderBy">A <see cref="System.String"/> instance that specifies the ORDER BY clause.</param>
        /// <param name="start">Row number at which to start reading.</param>
        /// <param name="pageLength">Number of rows to return.</param>
        /// <param name="count">Number of total rows possible.</param>
        /// <returns>A <see cref="TList&lt;DiscoveryTypeSettings&gt;"/> class.</returns>
        public override TList<DiscoveryTypeSettings> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			
			DbCommand dbCommand = DbCommandProvider.GetCommandWrapper(database, "dbo.DiscoveryTypeSettings_GetPaged", _useStoredProcedure, _providerInvariantName, whereClause, orderBy);
			database.AddInParameter(dbCommand, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(dbCommand, "@OrderBy", DbType.String, orderBy);
			database.AddInParameter(dbCommand, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(dbCommand, "@PageSize", DbType.Int32, pageLength);
			
            IDataReader reader = null;
            // When no transaction is supplied, one is opened so the page and its count read the
            // same data. It is committed only on success; an exception rolls it back.
            bool isTransactionManagerAvailable = true;
            if (transactionManager == null)
            {
                isTransactionManagerAvailable = false;
                transactionManager = new TransactionManager(_connectionString, _providerInvariantName);
                transactionManager.BeginTransaction();
            }
            TList<DiscoveryTypeSettings> entities = new TList<DiscoveryTypeSettings>();
			
            try
            {
                reader = Utility.ExecuteReader(transactionManager, dbCommand);
                DiscoveryTypeSettingsProviderBaseCore.Fill(reader, entities, 0, int.MaxValue);
            }
            catch (Exception)
            {
                if (reader != null) reader.Close();
                if (isTransactionManagerAvailable == false && transactionManager.IsOpen)
                {
                    transactionManager.Rollback();
                }
                throw;
            }
            finally
            {
                if (reader != null) reader.Close();
            }
			
			// Read out the total # of items.
			dbCommand = DbCommandProvider.GetCommandWrapper(database, "dbo.DiscoveryTypeSettings_GetPagedCount", _useStoredProcedure, _providerInvariantName, whereClause, orderBy);
			database.AddInParameter(dbCommand, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(dbCommand, "@OrderBy", DbType.String, orderBy);
			
			// The count query uses the same filter as the page query but no paging, so count is
			// the total number of matching rows.
			try
			{
				object temp = Utility.ExecuteScalar(transactionManager, dbCommand);
				count = Convert.ToInt32(temp);
				if (isTransactionManagerAvailable == false)
				{
					transactionManager.Commit();
				}
			}
			catch (Exception)
			{
				if (isTransactionManagerAvailable == false && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				throw;
			}
			return entities;
		}
		#endregion
		
		#region GetByDt_DiscoveryType
		
		///<summary>
		///	Gets rows from the datasource based on the Dt_DiscoveryType index.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="dt_DiscoveryType"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of total rows possible.</param>
		///<returns>Returns an instance of the <see cref="DiscoveryTypeSettings"/> class.</returns>
		public override DiscoveryTypeSettings GetByDt_DiscoveryType(TransactionManager transactionManager, int dt_DiscoveryType, int start, int pageLength, out int count)
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);
			
			DbCommand dbCommand = DbCommandProvider.GetCommandWrapper(database, "dbo.DiscoveryTypeSettings_GetByDt_DiscoveryType", _useStoredProcedure, _providerInvariantName);
			database.AddInParameter(dbCommand, "@Dt_DiscoveryType", DbType.Int32, dt_DiscoveryType);
			
			IDataReader reader = null;
            TList<DiscoveryTypeSettings> rows = new TList<DiscoveryTypeSettings>();
			
            try
            {
                if (transactionManager != null)
                {
                    reader = Utility.ExecuteReader(transactionManager, dbCommand);
                }
                else
                {
                    reader = Utility.ExecuteReader(database, dbCommand);
                }
	
                DiscoveryTypeSettingsProviderBaseCore.Fill(reader, rows, start, pageLength);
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
			
			// The key lookup must yield at most one row; more than one means the key is not unique
			// in the data and is reported as an error.
			if(rows.Count == 1)
			{
				return rows[0];
			}
			if(rows.Count == 0)
			{
				return null;
			}
			throw new DataException("Cannot find the unique instance of the class.");
		}
		#endregion							
		
		#region BulkInsert
		
		///<summary>
		///	Bulk inserts a <see cref="TList&lt;DiscoveryTypeSettings&gt;"/> into an/(a) SqlBulkCopy.
		///</summary>
		///<remarks>
		///	Use this method with caution. Advisably drop your indexes before using it (and recreate them afterwards), if you are inserting a significant amount of rows.
		/// </remarks>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="entities">A <see cref="TList&lt;DiscoveryTypeSettings&gt;"/>.</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<DiscoveryTypeSettings> entities)
		{
			SqlBulkCopy bulkCopy = null;
			// A supplied manager that is not open is ignored and the copy runs on its own
			// connection, outside the caller's transaction.
			if (transactionManager != null && transactionManager.IsOpen)
			{
				bulkCopy = new SqlBulkCopy(
					transactionManager.TransactionObject.Connection as SqlConnection,
					SqlBulkCopyOptions.CheckConstraints,
					transactionManager.TransactionObject as SqlTransaction);
			}
			else
			{
				bulkCopy = new SqlBulkCopy(_connectionString, SqlBulkCopyOptions.CheckConstraints);
			}

			// Timeout in seconds, i.e. six minutes for the whole copy.
			bulkCopy.BulkCopyTimeout = 360;
			bulkCopy.DestinationTableName = "DiscoveryTypeSettings";
			DataTable dataTable = new DataTable();

			dataTable.Columns.Add("dt_DiscoveryType", typeof(Int32));
			dataTable.Columns["dt_DiscoveryType"].AllowDBNull = false;
			dataTable.Columns.Add("dt_DiscoveryTypeName", typeof(String));
			dataTable.Columns["dt_DiscoveryTypeName"].AllowDBNull = false;
			dataTable.Columns.Add("dt_DiscoveryTypeMaxAvailable", typeof(Int32));
			dataTable.Columns["dt_DiscoveryTypeMaxAvailable"].AllowDBNull = false;
			
			bulkCopy.ColumnMappings.Add("dt_DiscoveryType", "dt_DiscoveryType");
			bulkCopy.ColumnMappings.Add("dt_DiscoveryTypeName", "dt_DiscoveryTypeName");
			bulkCopy.ColumnMappings.Add("dt_DiscoveryTypeMaxAvailable", "dt_DiscoveryTypeMaxAvailable");
			
			// Only entities in the Added state are copied; unchanged, modified or deleted ones are
			// skipped.
			foreach(DiscoveryTypeSettings entity in entities)
			{
				if(entity.EntityState == EntityState.Added)
				{
					DataRow row = dataTable.NewRow();

					row["dt_DiscoveryType"] = entity.Dt_DiscoveryType;
					row["dt_DiscoveryTypeName"] = entity.Dt_DiscoveryTypeName;
					row["dt_DiscoveryTypeMaxAvailable"] = entity.Dt_DiscoveryTypeMaxAvailable;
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
			// AcceptChanges runs only after WriteToServer returns, so a failed copy leaves every
			// entity still marked Added.
			foreach(DiscoveryTypeSettings entity in entities)
			{
				if(entity.EntityState == EntityState.Added)
				{
					entity.AcceptChanges();
				}
			}
		}
		#endregion
		
		#region Insert Methods
		
		///<summary>
		///	Inserts a DiscoveryTypeSettings record using stored procedures.
		///</summary>
		///<remarks>
		///	Updates the PrimaryKey(s) and all default properties in the current instance in the DataSource.
		///</remarks>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="entity"><see cref="DiscoveryTypeSettings"/> instance with values to be inserted in the DataSource. All properties must be initialized for inserts.</param>
		///<returns>Returns true if operation is successful.</returns>
		public override bool Insert(TransactionManager transactionManager, DiscoveryTypeSettings entity)
		{
			Database database = new GenericDatabase(_connectionString, _providerFactory);
	
			DbCommand dbCommand = DbCommandProvider.GetCommandWrapper(database, "dbo.DiscoveryTypeSettings_Insert", _useStoredProcedure, _providerInvariantName);
			
			database.AddInParameter(dbCommand, "@Dt_DiscoveryType", DbType.Int32, entity.Dt_DiscoveryType);
			database.AddInParameter(dbCommand, "@Dt_DiscoveryTypeName", DbType.AnsiString, entity.Dt_DiscoveryTypeName);
			database.AddInParameter(dbCommand, "@Dt_DiscoveryTypeMaxAvailable", DbType.Int32, entity.Dt_DiscoveryTypeMaxAvailable);		
			
			int results = 0;

            // create a transactionManager if one doesn't already exist
            bool isTransactionManagerAvailable = true;
            // With no caller transaction, the insert and the follow-up read run in a private
            // transaction that is committed here. A caller's transaction is left for the caller to
            // commit.
            if (transactionManager == null)
            {
                isTransactionManagerAvailable = false;
                transactionManager = new TransactionManager(_connectionString, _providerInvariantName);
                transactionManager.BeginTransaction();
            }
            DbDataReader identityReader = null;
            try
            {
            results = Utility.ExecuteNonQuery(transactionManager, dbCommand);
            dbCommand = DbCommandProvider.GetCommandWrapper(database, "dbo.DiscoveryTypeSettingsLast_Insert", _useStoredProcedure, _providerInvariantName);

            // The row from this read is consumed but none of its values are copied onto the
            // entity.
            identityReader = (DbDataReader)Utility.ExecuteReader(transactionManager, dbCommand);

            if (identityReader.HasRows) {
                identityReader.Read();
            }

            identityReader.Close();
            if (isTransactionManagerAvailable == false)
            {
                transactionManager.Commit();
            }
            }
            catch (Exception)
            {
                if (identityReader != null) identityReader.Close();
                if (isTransactionManagerAvailable == false && transactionManager.IsOpen)
                {
                    transactionManager.Rollback();
                }
                throw;
            }
			
			// The key is supplied by the caller rather than generated, so the original key simply
			// becomes the inserted value.
			entity.OriginalDt_DiscoveryType = entity.Dt_DiscoveryType;
			
			
			entity.AcceptChanges();			
			
			return System.Convert.ToBoolean(results);
		}		
		#endregion

		#region Update Methods		
		
		///<summary>
		///	Updates an existing <see cref="DiscoveryTypeSettings"/> record using stored procedures.
		///</summary>
		///<remarks>
		/// Saves a row in the current <see cref="TransactionManager.TransactionObject"/>
		/// Updates the Primary Keys and all default properties in the current <see cref="DiscoveryTypeSettings"/> instance.
		///</remarks>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="entity"><see cref="DiscoveryTypeSettings"/> instance with updated values to be saved in the <see cref="DiscoveryTypeSettings"/> instance.</param>
		///<returns>Returns true if operation is successful.</returns>
		public override bool Update(TransactionManager transactionManager, DiscoveryTypeSettings entity)
		{						
			Database database = new GenericDatabase(_connectionString, _providerFactory);
	
			DbCommand dbCommand = DbCommandProvider.GetCommandWrapper(database, "dbo.DiscoveryTypeSettings_Update", _useStoredProcedure, _providerInvariantName);
			
			database.AddInParameter(dbCommand, "@Dt_DiscoveryType", DbType.Int32, entity.Dt_DiscoveryType);
			// The original key is sent alongside the new one so the row can be located even when
			// the key itself was changed.
			database.AddInParameter(dbCommand, "@OriginalDt_DiscoveryType", DbType.Int32, entity.OriginalDt_DiscoveryType);
			database.AddInParameter(dbCommand, "@Dt_DiscoveryTypeName", DbType.AnsiString, entity.Dt_DiscoveryTypeName);
			database.AddInParameter(dbCommand, "@Dt_DiscoveryTypeMaxAvailable", DbType.Int32, entity.Dt_DiscoveryTypeMaxAvailable);
			
			int results = 0;

            // create a transactionManager if one doesn't already exist
            bool isTransactionManagerAvailable = true;
            if (transactionManager == null)
            {
                isTransactionManagerAvailable = false;
                transactionManager = new TransactionManager(_connectionString, _providerInvariantName);
                transactionManager.BeginTransaction();
            }
            DbDataReader identityReader = null;
            try
            {
            results = Utility.ExecuteNonQuery(transactionManager, dbCommand);
			// The entity is dropped from the tracking cache so later reads do not return the
			// pre-update copy.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}
			
			
			dbCommand = DbCommandProvider.GetCommandWrapper(database, "DiscoveryTypeSettings_GetByDt_DiscoveryType", _useStoredProcedure, _providerInvariantName);
			database.AddInParameter(dbCommand, "@Dt_DiscoveryType", DbType.Int32, entity.Dt_DiscoveryType);
			identityReader = (DbDataReader)Utility.ExecuteReader(transactionManager, dbCommand);
			if (identityReader.HasRows) {
				identityReader.Read();
				
				// The original key is only moved to the new value if the row is found under it
				// after the update.
				entity.OriginalDt_DiscoveryType = entity.Dt_DiscoveryType;
			}
			
			identityReader.Close(); 
			
			if (isTransactionManagerAvailable == false)
			{
				transactionManager.Commit();
			}
			}
			catch (Exception)
			{
				if (identityReader != null) identityReader.Close();
				if (isTransactionManagerAvailable == false && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				throw;
			}
			
			entity.AcceptChanges();		
			
			return System.Convert.ToBoolean(results);
		}
		#endregion
	}
}
