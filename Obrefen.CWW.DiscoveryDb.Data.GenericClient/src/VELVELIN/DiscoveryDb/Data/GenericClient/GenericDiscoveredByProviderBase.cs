using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Data.OleDb;
using System.Xml.Serialization;
using Microsoft.Practices.EnterpriseLibrary.Data;

// VELVELIN Custom namespace
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data.Bases;

namespace Obrefen.CWW.DiscoveryDb.Data.GenericClient
{
	///<summary>
	/// This class is the GenericClient implementation of the ProviderBase class.
	/// It overrides all abstract methods to provide data access.
	/// Stored Procedures are used to query the datasource.
	///</summary>
	public  class GenericDiscoveredByProviderBase : DiscoveredByProviderBase
	{
		private string _connectionString;
		private bool _useStoredProcedure;
	    private string _providerInvariantName;
		// Create the database class without a specific database type.
        private DbProviderFactory _providerFactory;

		/// <summary>
		/// Default Constructor
		/// </summary>
		public GenericDiscoveredByProviderBase() : base(){}

		
		/// <summary>
        /// Constructor
		/// </summary>
		/// <param name="connectionString"></param>
		/// <param name="useStoredProcedure"></param>
		/// <param name="providerInvariantName"></param>
		public GenericDiscoveredByProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName) : base()
		{
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
            _providerInvariantName = providerInvariantName;
		    _providerFactory = DbProviderFactories.GetFactory(_providerInvariantName);
		}
		
		
		
		
		/// <summary>
		/// 	Gets the <see cref="ConnectionString"/> property.
		/// </summary>
		public string ConnectionString
		{
			get{ return _connectionString; }
			set{ _connectionString = value; }
		}

		/// <summary>
		/// Gets the <see cref="UseStoreProcedure"/> property.
		/// </summary>
		public bool UseStoredProcedure
		{
			get{ return _useStoredProcedure; }
			set{ _useStoredProcedure = value; }
		}

		/// <summary>
		/// Gets the <see cref="ProviderInvariantName"/> property.
		/// </summary>
		public string ProviderInvariantName
		{
			get{ return _providerInvariantName; }
			set { _providerInvariantName = value; _providerFactory = DbProviderFactories.GetFactory(value); }
		}
		
		
		#region Transaction_Enabled_Methods
		
		
		/// <summary>
		/// 	Deletes a row from the DataSource.
        /// Use the <see cref="TransactionManager"/> object for passing a transaction context to this method.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="primKey">. Primary Key.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Delete(TransactionManager transactionManager, System.Int32 primKey)
		{
			// Create instance of the database class.
			Database _database = new GenericDatabase(_connectionString, _providerFactory);
	
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(_database, "dbo.DiscoveredBy_Delete", _useStoredProcedure, _providerInvariantName);

			_database.AddInParameter(commandWrapper, "@PrimKey", DbType.Int32, primKey);
			
			
			
			
			int results = 0;
			if(transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
                results = Utility.ExecuteNonQuery(_database, commandWrapper);
			}
			
			// Tracking is released even when no row was deleted, so a cached entity for this key
			// is dropped either way.
			if ( DataRepository.Provider.EnableEntityTracking )
			{
				Obrefen.CWW.DiscoveryDb.Entities.EntityManager.StopTracking(Obrefen.CWW.DiscoveryDb.Entities.EntityLocator.ConstructKeyFromPkItems(typeof(Obrefen.CWW.DiscoveryDb.Entities.DiscoveredBy),primKey));
			}
		
			// return value
			if(results == 0)
			{
				return false;
			}
			else
			{
				return Convert.ToBoolean(results);
			}
		}
		
		
		
		
		
		
		
		
		
		/// <summary>
		/// 	Find rows in the datasource that match the parameters.
        /// Use the <see cref="TransactionManager"/> object for passing a transaction context to this method.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows in a page.</param>
		/// <param name="count">Number of rows matching the search criterion.</param>
		/// <returns>A  <see cref="TList"/> of <see cref="DiscoveredBy"/> objects.</returns>
		public override TList<DiscoveredBy> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			// -1 is the count reported when the command returns no second result set holding a
			// total.
			count = -1;
			
			// Any clause containing a semicolon yields an empty list, not an exception, and the
			// database is never queried.
			if (whereClause.IndexOf(";") > -1)
			{
				return new TList<DiscoveredBy>();
			}
		
			// Create instance of the database class.
			Database _database = new GenericDatabase(_connectionString, _providerFactory);
	
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(_database, "dbo.DiscoveredBy_Find", _useStoredProcedure, _providerInvariantName);

			var searchUsingOr = false;
			// The test is case-sensitive and ignores position 0. "a=1 OR b=2" sets OR mode, but
			// "a=1 or b=2" does not. A single flag covers the whole clause, so mixed AND/OR is not
			// kept.
			if (whereClause.IndexOf(" OR ") > 0)
			{
				searchUsingOr = true;
			}
			_database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, searchUsingOr);
			// Every filter starts as DBNull, so the stored procedure must treat a null parameter
			// as "no filter on this column".
			_database.AddInParameter(commandWrapper, "@PrimKey", DbType.Int32, System.DBNull.Value);
			_database.AddInParameter(commandWrapper, "@MethodPK", DbType.Int32, System.DBNull.Value);
			_database.AddInParameter(commandWrapper, "@DeviceDataPK", DbType.Int32, System.DBNull.Value);
			_database.AddInParameter(commandWrapper, "@CurrentFound", DbType.Boolean, System.DBNull.Value);
			_database.AddInParameter(commandWrapper, "@LastDateFoundByMethod", DbType.DateTime, System.DBNull.Value);
			
			// Only upper-case AND and OR with a space on each side are split on. For example,
			// "MethodPK = 3 AND CurrentFound = 1" becomes "methodpk = 3", "currentfound = 1".
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			string[] ar = whereClause.ToLower().Split('|');
			
			foreach (string s in ar)
			{
				// PrimKey
				if (s.Trim().StartsWith("primkey ") || s.Trim().StartsWith("primkey="))
				{
					// Values are passed as lower-cased strings with surrounding spaces, '=' and
					// single quotes removed. "PrimKey = '12'" becomes "12". Conversion to the
					// parameter type is left to the provider. Only the '=' operator is recognised.
					// A repeated column overwrites the earlier value.
					_database.SetParameterValue(commandWrapper, "@PrimKey", s.Replace("primkey","").Trim().TrimStart('=').Trim().Trim('\''));
					continue;
				}
				// MethodPK
				if (s.Trim().StartsWith("methodpk ") || s.Trim().StartsWith("methodpk="))
				{
					_database.SetParameterValue(commandWrapper, "@MethodPK", s.Replace("methodpk","").Trim().TrimStart('=').Trim().Trim('\''));
					continue;
				}
				// DeviceDataPK
				if (s.Trim().StartsWith("devicedatapk ") || s.Trim().StartsWith("devicedatapk="))
				{
					_database.SetParameterValue(commandWrapper, "@DeviceDataPK", s.Replace("devicedatapk","").Trim().TrimStart('=').Trim().Trim('\''));
					continue;
				}
				// CurrentFound
				if (s.Trim().StartsWith("currentfound ") || s.Trim().StartsWith("currentfound="))
				{
					_database.SetParameterValue(commandWrapper, "@CurrentFound", s.Replace("currentfound","").Trim().TrimStart('=').Trim().Trim('\''));
					continue;
				}
				// LastDateFoundByMethod
				if (s.Trim().StartsWith("lastdatefoundbymethod ") || s.Trim().StartsWith("lastdatefoundbymethod="))
				{
					_database.SetParameterValue(commandWrapper, "@LastDateFoundByMethod", s.Replace("lastdatefoundbymethod","").Trim().TrimStart('=').Trim().Trim('\''));
					continue;
				}

				// Any fragment naming an unknown column, or using another operator form, aborts
				// the search before the database is queried.
				throw new System.ArgumentException("Unable to use this part of the where clause in this version of Find: " + s);
			}

			IDataReader reader = null;
			TList<DiscoveredBy> rows = new TList<DiscoveredBy>();
		
			try
			{
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(_database, commandWrapper);
				}
				// Paging happens client-side: Fill skips to start and reads at most pageLength
				// rows from the first result set.
				Fill(reader, rows, start, pageLength);
				
				// The total is read only if the command returns a second result set whose first
				// column is an Int32. Otherwise count stays -1.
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
				// Closing the reader in finally releases the connection even when Fill or the
				// count read throws.
				if (reader != null) reader.Close();
			}
			return rows;
		}

		
		
		
		
		
		/// <summary>
		/// 	Finds rows in the datasource that match the parameters.
		/// Use the <see cref="TransactionManager"/> object for passing a transaction context to this method.
		/// Paging is supported.
		/// </summary> 
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="parameters">An instance of the <see cref="SqlFilterParameterCollection"/> containing the filter parameters.</param>
		/// <param name="orderBy">An expression to order the objects in the list.</param>
		/// <param name="start">row number.</param>
		/// <param name="pageLength">lenth of a page to return..</param>
		/// <param name="count">Out. Row count matching the filter.</param>
		/// <returns>A  <see cref="TList"/> of <see cref="DiscoveredBy"/> objects.</returns>
		public override TList<DiscoveredBy> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			// Create instance of the database class.
			Database _database = new GenericDatabase(_connectionString, _providerFactory);
	
			// Filtering, ordering and paging are built into the command from parameters, so Fill
			// below reads every returned row.
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(_database, "dbo.DiscoveredBy_Find_Dynamic", typeof(Obrefen.CWW.DiscoveryDb.Entities.DiscoveredByColumn), parameters, orderBy, start, pageLength, _providerInvariantName);
		    // Each filter value is bound as a parameter, and a null collection adds none.
		    if (parameters != null)
		    {
		        foreach (SqlFilterParameter p in parameters)
		        {
		            _database.AddInParameter(commandWrapper, p.Name, p.DbType, p.Value);
		        }
		    }
			
			TList<DiscoveredBy> rows = new TList<DiscoveredBy>();
			IDataReader reader = null;
		
			try
			{
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(_database, commandWrapper);
				}
				
				Fill(reader, rows, 0, int.MaxValue);
                // Without a second result set, count is the number of rows returned, not -1 as in
                // the other readers.
                count = rows.Count;
				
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
				if (reader != null) reader.Close();
			}
			return rows;
		}
		


		/// <summary>
		/// 	Gets All rows from the datasource.
        /// Use the <see cref="TransactionManager"/> object for passing a transaction context to this method.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows in a page.</param>
		/// <param name="count">Number of rows matching the search criterion.</param>
		/// <returns>A  <see cref="TList"/> of <see cref="DiscoveredBy"/> objects.</returns>
		public override TList<DiscoveredBy> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			// Create instance of the database class.
			Database _database = new GenericDatabase(_connectionString, _providerFactory);
	
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(_database, "dbo.DiscoveredBy_Get_List", _useStoredProcedure, _providerInvariantName);

			IDataReader reader = null;
			TList<DiscoveredBy> rows = new TList<DiscoveredBy>();
		
			try
			{
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(_database, commandWrapper);
				}
				
				Fill(reader, rows, start, pageLength);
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
				if (reader != null) reader.Close();
			}
			return rows;
		}
		
		
		/// <summary>
		/// 	Gets rows from the datasource based on the WHERE clause.
        /// Use the <see cref="TransactionManager"/> object for passing a transaction context to this method.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">The WHERE SQL clause.</param>
		/// <param name="orderBy">The ORDER BY SQL clause.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows in a page.</param>
		/// <param name="count">Number of rows matching the search criterion.</param>
		/// <returns>A  <see cref="TList"/> of <see cref="DiscoveredBy"/> objects.</returns>
		public override TList<DiscoveredBy> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{			
			// Create instance of the database class.
			Database _database = new GenericDatabase(_connectionString, _providerFactory);
	
			// The where and order-by text is both used to build the command and sent as
			// parameters. @PageIndex receives start as given, not converted.
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(_database, "dbo.DiscoveredBy_GetPaged", _useStoredProcedure, _providerInvariantName, whereClause, orderBy);
			_database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			_database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			_database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			_database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);
			IDataReader reader = null;
			
			bool sqlTransCreated = false;
		    // Both the page and the count run in one transaction, so they see the same data. A
		    // local transaction is opened when the caller supplies none.
		    if (transactionManager == null)
		    {
                transactionManager = new TransactionManager(_connectionString, _providerInvariantName);
                transactionManager.BeginTransaction();
                sqlTransCreated = true;
		    }
		
			
			TList<DiscoveredBy> rows = new TList<DiscoveredBy>();
		
			try
			{
				// Unlike the other readers, this always runs through the transaction manager.
				reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				Fill(reader, rows, 0, int.MaxValue);
			}
			catch(Exception)
			{
				// If this throws, a locally created transaction is rolled back here.
				if (reader != null) reader.Close();
				if (sqlTransCreated && transactionManager.IsOpen) transactionManager.Rollback();
				throw;
			}
			finally
			{
				// close the reader
				if (reader != null) reader.Close();
			}

            // A new command is built for the count, because the page command already holds its own
            // parameter set.
            commandWrapper = DbCommandProvider.GetCommandWrapper(_database, "dbo.DiscoveredBy_GetPagedCount", _useStoredProcedure, _providerInvariantName, whereClause, orderBy);
			_database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			_database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
            try
            {
            Object obj = Utility.ExecuteScalar(transactionManager, commandWrapper);
			// Convert.ToInt32 turns a DBNull scalar into 0.
			count = Convert.ToInt32(obj);

			// Commit only a transaction opened here. A caller's transaction is left open for the
			// caller to finish.
			if (sqlTransCreated)
			{
				transactionManager.Commit();
			}
            }
            catch (Exception)
            {
                if (sqlTransCreated && transactionManager.IsOpen) transactionManager.Rollback();
                throw;
            }

			return rows;
		}
		
		
		
		
		/// <summary>
		/// 	Gets rows from the datasource based on the ORDER BY clause.
        /// Use the <see cref="TransactionManager"/> object for passing a transaction context to this method.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="deviceDataPK">Foreign Key .</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows in a page.</param>
		/// <param name="count">Number of rows matching the search criterion.</param>
		/// <returns>A  <see cref="TList"/> of <see cref="DiscoveredBy"/> objects.</returns>
		public override TList<DiscoveredBy> GetByDeviceDataPK(TransactionManager transactionManager, System.Int32 deviceDataPK, int start, int pageLength, out int count)
		{
			// Create instance of the database class.
			Database _database = new GenericDatabase(_connectionString, _providerFactory);
	
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(_database, "dbo.DiscoveredBy_GetByDeviceDataPK", _useStoredProcedure, _providerInvariantName);

			_database.AddInParameter(commandWrapper, "@DeviceDataPK", DbType.Int32, deviceDataPK);
			
			IDataReader reader = null;
			TList<DiscoveredBy> rows = new TList<DiscoveredBy>();
		
			try
			{
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(_database, commandWrapper);
				}
				
				Fill(reader, rows, start, pageLength);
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
				if (reader != null) reader.Close();
			}
			return rows;
		}
		
		
		/// <summary>
		/// 	Gets rows from the datasource based on the ORDER BY clause.
        /// Use the <see cref="TransactionManager"/> object for passing a transaction context to this method.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="methodPK">Foreign Key .</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows in a page.</param>
		/// <param name="count">Number of rows matching the search criterion.</param>
		/// <returns>A  <see cref="TList"/> of <see cref="DiscoveredBy"/> objects.</returns>
		public override TList<DiscoveredBy> GetByMethodPK(TransactionManager transactionManager, System.Int32 methodPK, int start, int pageLength, out int count)
		{
			// Create instance of the database class.
			Database _database = new GenericDatabase(_connectionString, _providerFactory);
	
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(_database, "dbo.DiscoveredBy_GetByMethodPK", _useStoredProcedure, _providerInvariantName);

			_database.AddInParameter(commandWrapper, "@MethodPK", DbType.Int32, methodPK);
			
			IDataReader reader = null;
			TList<DiscoveredBy> rows = new TList<DiscoveredBy>();
		
			try
			{
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(_database, commandWrapper);
				}
				
				Fill(reader, rows, start, pageLength);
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
				if (reader != null) reader.Close();
			}
			return rows;
		}
		
		
		/// <summary>
		/// 	Gets rows from the datasource based on the ORDER BY clause.
        /// Use the <see cref="TransactionManager"/> object for passing a transaction context to this method.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="primKey">Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows in a page.</param>
		/// <param name="count">Number of rows matching the search criterion.</param>
		/// <returns>A  <see cref="DiscoveredBy"/> objects.</returns>
		public override DiscoveredBy GetByPrimKey(TransactionManager transactionManager, System.Int32 primKey, int start, int pageLength, out int count)
		{
			// Create instance of the database class.
			Database _database = new GenericDatabase(_connectionString, _providerFactory);
	
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(_database, "dbo.DiscoveredBy_GetByPrimKey", _useStoredProcedure, _providerInvariantName);

			_database.AddInParameter(commandWrapper, "@PrimKey", DbType.Int32, primKey);
			
			IDataReader reader = null;
			TList<DiscoveredBy> rows = new TList<DiscoveredBy>();
		
			try
			{
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(_database, commandWrapper);
				}
				
				Fill(reader, rows, start, pageLength);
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
				if (reader != null) reader.Close();
			}
			// The primary key must identify at most one row. None returns null and several throw.
			// The start and pageLength values can themselves cut the rows down before this check.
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
		
		
		#region BulkInsert
		
		/// <summary>
		/// Inserts a collection of rows using SqlBulkCopy.
        /// Use the <see cref="TransactionManager"/> object for passing a transaction context to this method.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/>.</param>
		/// <param name="entities">The entities to insert.</param>
		public override void BulkInsert(Obrefen.CWW.DiscoveryDb.Data.TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.TList<DiscoveredBy> entities)
		{			
			SqlBulkCopy bulkCopy = null;
			// The bulk copy joins the caller's transaction only when it is open. The casts give
			// null unless the provider is SqlClient.
			if ( transactionManager != null && transactionManager.IsOpen )
			{
				System.Data.SqlClient.SqlConnection sqlConn = transactionManager.TransactionObject.Connection as System.Data.SqlClient.SqlConnection;
				System.Data.SqlClient.SqlTransaction sqlTran = transactionManager.TransactionObject as System.Data.SqlClient.SqlTransaction;
				// CheckConstraints makes the server enforce table constraints during the copy.
				bulkCopy = new SqlBulkCopy(sqlConn,  SqlBulkCopyOptions.CheckConstraints, sqlTran);
			}
			else
			{
				// Without an open transaction the copy uses its own connection from the connection
				// string.
				bulkCopy = new SqlBulkCopy(_connectionString,  SqlBulkCopyOptions.CheckConstraints);
			}
			// Timeout is in seconds (6 minutes) for the whole WriteToServer call.
			bulkCopy.BulkCopyTimeout = 360;
			bulkCopy.DestinationTableName = "DiscoveredBy";
			
			DataTable schemaTable = new DataTable("DiscoveredBy");
			DataColumn col;
			DataRow row;
			// PrimKey is copied from the entities as it stands. The default SqlBulkCopy options do
			// not keep source identity values, so the server may assign its own keys.
			col = new DataColumn("PrimKey", typeof(System.Int32));
			col.AllowDBNull = false;
			schemaTable.Columns.Add(col);
			
			col = new DataColumn("MethodPK", typeof(System.Int32));
			col.AllowDBNull = false;
			schemaTable.Columns.Add(col);
			
			col = new DataColumn("DeviceDataPK", typeof(System.Int32));
			col.AllowDBNull = false;
			schemaTable.Columns.Add(col);
			
			col = new DataColumn("CurrentFound", typeof(System.Boolean));
			col.AllowDBNull = false;
			schemaTable.Columns.Add(col);
			
			col = new DataColumn("LastDateFoundByMethod", typeof(System.DateTime));
			// LastDateFoundByMethod is the only nullable column, matching the DBNull mapping
			// below.
			col.AllowDBNull = true;
			schemaTable.Columns.Add(col);
			
			
			// Mappings are by name, so the table columns must match the destination names exactly.
			bulkCopy.ColumnMappings.Add("PrimKey", "PrimKey");
			
			bulkCopy.ColumnMappings.Add("MethodPK", "MethodPK");
			
			bulkCopy.ColumnMappings.Add("DeviceDataPK", "DeviceDataPK");
			
			bulkCopy.ColumnMappings.Add("CurrentFound", "CurrentFound");
			
			bulkCopy.ColumnMappings.Add("LastDateFoundByMethod", "LastDateFoundByMethod");
			
			
			foreach(DiscoveredBy entity in entities)
			{
				// Only entities in the Added state are copied. Modified or deleted entities in the
				// list are ignored.
				if (entity.EntityState == EntityState.Added)
				{
					row = schemaTable.NewRow();
					row["PrimKey"] = entity.PrimKey;
					row["MethodPK"] = entity.MethodPK;
					row["DeviceDataPK"] = entity.DeviceDataPK;
					row["CurrentFound"] = entity.CurrentFound;
					// A null date must become DBNull, since a DataRow does not accept a C# null.
					row["LastDateFoundByMethod"] = entity.LastDateFoundByMethod == null ? System.DBNull.Value : (object)entity.LastDateFoundByMethod;
					schemaTable.Rows.Add(row);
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
			
			// AcceptChanges runs only after WriteToServer succeeds, so a failed copy leaves the
			// entities marked Added for a retry.
			foreach(DiscoveredBy entity in entities)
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
		/// 	Inserts a <see cref="DiscoveredBy"/> object into the datasource using a <see cref="TransactionManager"/>.
		/// </summary>
		/// <remarks>
        /// Use the <see cref="TransactionManager"/> object for passing a transaction context to this method.
        /// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">A <see cref="DiscoveredBy"/> object to insert.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Insert(TransactionManager transactionManager, DiscoveredBy entity)
		{
			// Create instance of the database class.
			Database _database = new GenericDatabase(_connectionString, _providerFactory);
	
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(_database, "dbo.DiscoveredBy_Insert", _useStoredProcedure, _providerInvariantName);
			// PrimKey is not sent. The key is read back after the insert.
			_database.AddInParameter(commandWrapper, "@MethodPK", DbType.Int32, entity.MethodPK);
			_database.AddInParameter(commandWrapper, "@DeviceDataPK", DbType.Int32, entity.DeviceDataPK);
			_database.AddInParameter(commandWrapper, "@CurrentFound", DbType.Boolean, entity.CurrentFound);
			_database.AddInParameter(commandWrapper, "@LastDateFoundByMethod", DbType.DateTime, entity.LastDateFoundByMethod == null ? System.DBNull.Value : (object)entity.LastDateFoundByMethod);
			
			bool sqlTransCreated = false;
		    // A local transaction keeps the insert and the key read-back on the same connection
		    // and scope.
		    if (transactionManager == null)
		    {
		        sqlTransCreated = true;
                transactionManager = new TransactionManager(_connectionString, _providerInvariantName);
                transactionManager.BeginTransaction();
		    }
		    int results = 0;
		    DbDataReader selectReader = null;
		    try
		    {
		
			results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
	
			// This must run in the same transaction right after the insert to get the new row's
			// key. If it returns no row, PrimKey keeps its old value.
			DbCommand selectCommandWrapper = DbCommandProvider.GetCommandWrapper(_database, "dbo.DiscoveredByLast_Insert", _useStoredProcedure, _providerInvariantName);
			IDataReader reader = Utility.ExecuteReader(transactionManager, selectCommandWrapper);
			selectReader = (DbDataReader)(object)reader;
			if (selectReader.HasRows)
			{
				selectReader.Read();
				// A direct cast expects the column to come back as a non-null Int32.
				entity.PrimKey = (System.Int32)selectReader["PrimKey"];
			}
			selectReader.Close();
				
			// Only a transaction opened here is committed. A caller's transaction stays open.
			if (sqlTransCreated)
			{
				transactionManager.Commit();
			}	
		    }
		    catch (Exception)
		    {
		    	if (selectReader != null) selectReader.Close();
		    	if (sqlTransCreated && transactionManager.IsOpen) transactionManager.Rollback();
		    	throw;
		    }
			
			// The entity is marked unchanged even when no row was inserted. The return value is
			// what reports that case.
			entity.AcceptChanges();
			
			return Convert.ToBoolean(results);
		}
		#endregion
		

		#region Update Methods
		
		/// <summary>
		/// 	Updates an existing row in the datasource with the values of a <see cref="DiscoveredBy"/> object.
		/// </summary>
		/// <remarks>
        /// Use the <see cref="TransactionManager"/> object for passing a transaction context to this method.
        /// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">An <see cref="DiscoveredBy"/> object.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Update(TransactionManager transactionManager, DiscoveredBy entity)
		{
			// Create instance of the database class.
			Database _database = new GenericDatabase(_connectionString, _providerFactory);
	
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(_database, "dbo.DiscoveredBy_Update", _useStoredProcedure, _providerInvariantName);
			// PrimKey selects the row, and the remaining fields overwrite its columns.
			_database.AddInParameter(commandWrapper, "@PrimKey", DbType.Int32, entity.PrimKey);
			_database.AddInParameter(commandWrapper, "@MethodPK", DbType.Int32, entity.MethodPK);
			_database.AddInParameter(commandWrapper, "@DeviceDataPK", DbType.Int32, entity.DeviceDataPK);
			_database.AddInParameter(commandWrapper, "@CurrentFound", DbType.Boolean, entity.CurrentFound);
			_database.AddInParameter(commandWrapper, "@LastDateFoundByMethod", DbType.DateTime, entity.LastDateFoundByMethod == null ? System.DBNull.Value : (object)entity.LastDateFoundByMethod);
			int results = 0;
			
			bool sqlTransCreated = false;
		    if (transactionManager == null)
		    {
		        sqlTransCreated = true;
                transactionManager = new TransactionManager(_connectionString, _providerInvariantName);
                transactionManager.BeginTransaction();
		    }
		    DbDataReader selectReader = null;
		    try
		    {
		
			results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
		
			// Tracking is dropped for the updated entity, so a later fetch loads fresh values and
			// not the cached ones.
			if ( DataRepository.Provider.EnableEntityTracking )
			{
				Obrefen.CWW.DiscoveryDb.Entities.EntityManager.StopTracking(entity.EntityTrackingKey);
			}
			
  			// The row is re-read but its values are not copied back into the entity. The procedure
  			// name here has no "dbo." prefix.
  			DbCommand selectCommandWrapper = DbCommandProvider.GetCommandWrapper(_database, "DiscoveredBy_GetByPrimKey", _useStoredProcedure, _providerInvariantName);
 			_database.AddInParameter(selectCommandWrapper, "@PrimKey", DbType.Int32, entity.PrimKey);
 			IDataReader reader = Utility.ExecuteReader(transactionManager, selectCommandWrapper);
			selectReader = (DbDataReader)(object)reader;
			if (selectReader.HasRows)
			{
				selectReader.Read();
			}
			selectReader.Close();
 			if (sqlTransCreated)
	 		{
		 		transactionManager.Commit();
		 	}
		    }
		    catch (Exception)
		    {
		    	if (selectReader != null) selectReader.Close();
		    	if (sqlTransCreated && transactionManager.IsOpen) transactionManager.Rollback();
		    	throw;
		    }
		
			entity.AcceptChanges();
			// Zero affected rows, for example a missing key, returns false without an exception.
			return Convert.ToBoolean(results);
		}
		#endregion
		#endregion		

	}
}
