#region Using Directives

using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Collections;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data.Bases;

#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.SqlClient
{
	///<summary>
	/// This class is the Sql implementation of the DiscoveredByProviderBase.
	///</summary>
	public class SqlDiscoveredByProviderBase : DiscoveredByProviderBase
	{
		#region Private properties and methods
		/// <summary>
		/// Each method builds its own SqlDatabase from this string, so setting it takes effect on
		/// the next call.
		/// </summary>
		private string _connectionString;
		private bool _useStoredProcedure;
		private string _providerInvariantName;

		///<summary>
		///	Creates a new <see cref="SqlDiscoveredByProviderBase"/> instance.
		///</summary>
		public SqlDiscoveredByProviderBase()
		{}	
		
		///<summary>
		///	Creates a new <see cref="SqlDiscoveredByProviderBase"/> instance.
		///</summary>
		public SqlDiscoveredByProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			_connectionString = connectionString; 
			_useStoredProcedure = useStoredProcedure; 			
			_providerInvariantName = providerInvariantName; 
		}
		
		///<summary>
		///	Gets the Connection Sstring.
		///</summary>
		public string ConnectionString
		{
			get {return _connectionString; }
			set {_connectionString = value; }
		}

		///<summary>
		///	Gets whether stored procedures are used.
		///</summary>
		public bool UseStoredProcedure
		{
			get {return _useStoredProcedure; }
			set {_useStoredProcedure = value; }
		}
		
		///<summary>
		///	Gets the provider invariant name.
		///</summary>
		public string ProviderInvariantName
		{
			get {return _providerInvariantName; }
			set {_providerInvariantName = value; }
		}
		#endregion
		
        #region DeleteMethods

		///<summary>
		///	Deletes a row from the DataSource.
		///</summary>
		/// <remarks>This version does not take concurrancy approach in deleting data, however you can override this method to invoke Stored Procedure based Optimistic Concurrancy.</remarks>
		/// <param name="transactionManager">A <see cref="Microsoft.Practices.EnterpriseLibrary.Data.TransactionManager"/> object.</param>
		/// <param name="primKey">Specifies the <c>PrimKey</c> value.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, System.Int32 primKey)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.DiscoveredBy_Delete", _useStoredProcedure); 
			database.AddInParameter(commandWrapper, "@PrimKey", DbType.Int32, primKey);
			this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Delete"));
			int results = 0;
			if (transactionManager != null)
			{
				results = Obrefen.CWW.DiscoveryDb.Data.Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Obrefen.CWW.DiscoveryDb.Data.Utility.ExecuteNonQuery(database, commandWrapper);
			}
			#region EntityTracking
		
			// The key is dropped from the shared entity cache after the delete so a later lookup
			// cannot return the deleted row.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				Obrefen.CWW.DiscoveryDb.Entities.EntityManager.StopTracking(Obrefen.CWW.DiscoveryDb.Entities.EntityLocator.ConstructKeyFromPkItems(typeof(Obrefen.CWW.DiscoveryDb.Entities.DiscoveredBy),primKey));							
			}
			#endregion
		
			this.OnDataRequested(new CommandEventArgs(commandWrapper, "Delete"));
			// Zero affected rows means nothing was deleted, so false is returned. The tracking
			// entry was still dropped above and the requested event still raised.
			if (results == 0)
				return false;

			commandWrapper = null;
			return Convert.ToBoolean(results);
		}
		
        #endregion DeleteMethods
			
		#region FindMethods
		#region Find

		/// <summary>
		///	Finds rows from the datasource that meet the parameter critiera.
		/// It builds a where clause from the passed parameters and executes that.  It only reutns up to the passed maxium number of rows.
		/// </summary>
		/// <remarks>
		///	Operators must be capitalized (OR, AND)
		///	Do not include the where clause
		///	Currenly only supports AND and OR operators in the where clause (does not support grouping, ie. (a=1 and b=2) OR c = 3
		///	Also does not support LIKE statements.
		/// </remarks>
		/// <param name="whereClause"> The criteria to select records on ( do not include the WHERE keyword ).</param>
		/// <param name="start">The row number to start at when returning the results.</param>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.DiscoveredBy objects.</returns>
		public override TList<DiscoveredBy> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			count = -1;
            // A semicolon anywhere in the clause yields an empty list with count left at -1, no
            // query is sent. A null whereClause throws here.
            if (whereClause.IndexOf(";") > -1)
				return new TList<DiscoveredBy>();
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.DiscoveredBy_Find", _useStoredProcedure); 
			bool searchUsingOR = false;
			// IndexOf > 0 rather than > -1 is enough because a leading " OR " leaves no column
			// before it. The match is case-sensitive, so a lowercase " or " is not treated as a
			// separator.
			if (whereClause.IndexOf(" OR ") > 0)
        	    searchUsingOR = true;
        	database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, searchUsingOR);

			// Every filter parameter starts as DBNull so a column not named in the clause does not
			// restrict the result. A column named twice keeps only its last value.
			database.AddInParameter(commandWrapper, "@PrimKey", System.Data.DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@MethodPK", System.Data.DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@DeviceDataPK", System.Data.DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@CurrentFound", System.Data.DbType.Boolean, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@LastDateFoundByMethod", System.Data.DbType.DateTime, System.DBNull.Value);
			// Each condition is reduced to one parameter of the stored procedure, so AND and OR
			// cannot be mixed: a single " OR " anywhere makes every condition an OR. Example:
			// "MethodPK = 3 OR DeviceDataPK = 7" becomes "methodpk = 3" and "devicedatapk = 7"
			// with @SearchUsingOR true.
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			// The clause is lowercased only after splitting, so the " AND " and " OR " separators
			// must already be uppercase, while column names match in any case. Quoted values are
			// lowercased too.
			string[] whereClauseArray = whereClause.ToLower().Split('|');
			foreach (string whereParameter in whereClauseArray)
			{
				// The space or "=" after the name keeps a longer column name that starts with the
				// same letters from matching here. Replace removes every occurrence of the name,
				// including one inside the value.
				if (whereParameter.Trim().StartsWith("primkey ") || whereParameter.Trim().StartsWith("primkey="))
					database.SetParameterValue(commandWrapper, "@PrimKey", whereParameter.Replace("primkey", "").Trim().TrimStart('=').Trim().Trim('\''));
				else if (whereParameter.Trim().StartsWith("methodpk ") || whereParameter.Trim().StartsWith("methodpk="))
					database.SetParameterValue(commandWrapper, "@MethodPK", whereParameter.Replace("methodpk", "").Trim().TrimStart('=').Trim().Trim('\''));
				else if (whereParameter.Trim().StartsWith("devicedatapk ") || whereParameter.Trim().StartsWith("devicedatapk="))
					database.SetParameterValue(commandWrapper, "@DeviceDataPK", whereParameter.Replace("devicedatapk", "").Trim().TrimStart('=').Trim().Trim('\''));
				else if (whereParameter.Trim().StartsWith("currentfound ") || whereParameter.Trim().StartsWith("currentfound="))
					database.SetParameterValue(commandWrapper, "@CurrentFound", whereParameter.Replace("currentfound", "").Trim().TrimStart('=').Trim().Trim('\''));
				else if (whereParameter.Trim().StartsWith("lastdatefoundbymethod ") || whereParameter.Trim().StartsWith("lastdatefoundbymethod="))
					database.SetParameterValue(commandWrapper, "@LastDateFoundByMethod", whereParameter.Replace("lastdatefoundbymethod", "").Trim().TrimStart('=').Trim().Trim('\''));
				else 
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + whereParameter);
			}
			
			IDataReader reader = null;
			TList<DiscoveredBy> tmp = new TList<DiscoveredBy>();
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", tmp));
				if (transactionManager != null)
				{
					reader = Obrefen.CWW.DiscoveryDb.Data.Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Obrefen.CWW.DiscoveryDb.Data.Utility.ExecuteReader(database, commandWrapper);
				}	
				Fill(reader, tmp, start, pageLength);

				// The row total, when sent, is the second result set. Without it count stays -1.
				if (reader.NextResult() && reader.Read())
					count = reader.GetInt32(0);

				this.OnDataRequested(new CommandEventArgs(commandWrapper, "Find", tmp));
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
        /// Returns a TList of rows from the DB based off a filter
        /// </summary>
        /// <param name="transactionManager">A <see cref="Microsoft.Practices.EnterpriseLibrary.Data.TransactionManager"/> object.</param>
        /// <param name="parameters">Hashtable of parameters to filter with, if null ignored</param>
        /// <param name="orderBy">Order by clause, if null or empty ignored</param>
        /// <param name="start">Item to start on</param>
        /// <param name="pageLength">Total items to return</param>
        /// <param name="count">Out total count</param>
        /// <returns>TList of items in the DB</returns>
        public override TList<DiscoveredBy> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
        {
            SqlDatabase database = new SqlDatabase(_connectionString);
            DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.DiscoveredBy_Find_Dynamic", typeof(DiscoveredByColumn), parameters, orderBy, start, pageLength);

            if (parameters != null)
            {
                foreach (SqlFilterParameter parameter in parameters)
                {
                    database.AddInParameter(commandWrapper, parameter.Name, parameter.DbType, parameter.GetValue());
                }
            }

            TList<DiscoveredBy> tmp = new TList<DiscoveredBy>();
            IDataReader reader = null;
            try
            {
                this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", tmp));
                if (transactionManager != null)
                {
                    reader = Obrefen.CWW.DiscoveryDb.Data.Utility.ExecuteReader(transactionManager, commandWrapper);
                }
                else
                {
                    reader = Obrefen.CWW.DiscoveryDb.Data.Utility.ExecuteReader(database, commandWrapper);
                }

                // Paging for this overload is built into the command from start and pageLength, so
                // every returned row is kept here.
                Fill(reader, tmp, 0, int.MaxValue);
                // The list size is the fallback count when no second result set comes back.
                count = tmp.Count;
                
                if (reader.NextResult() && reader.Read())
                    count = reader.GetInt32(0);

                this.OnDataRequested(new CommandEventArgs(commandWrapper, "Find", tmp));
            }
            finally
            {
                if (reader != null)
                    reader.Close();
                commandWrapper = null;
            }
            return tmp;
        }  // Find
		#endregion
		#region Get

		#region GetAll

		/// <summary>
		///	Gets All rows from the datasource.
		/// </summary>
		/// 
		/// <returns>Returns a typed collection of DiscoveredBy objects.</returns>
		public override TList<DiscoveredBy> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
		    Database database = new SqlDatabase(_connectionString);
		    DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.DiscoveredBy_Get_List", _useStoredProcedure); 
		    IDataReader reader = null;
		    TList<DiscoveredBy> tmp = new TList<DiscoveredBy>();
		    try
		    {
		        this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetAll", tmp));
		        if (transactionManager != null)
		        {
		            reader = Obrefen.CWW.DiscoveryDb.Data.Utility.ExecuteReader(transactionManager, commandWrapper);
		        }
		        else
		        {
		            reader = Obrefen.CWW.DiscoveryDb.Data.Utility.ExecuteReader(database, commandWrapper);
		        }

		        Fill(reader, tmp, start, pageLength);
		        count = -1;
		        if (reader.NextResult() && reader.Read())
		            count = reader.GetInt32(0);
		        this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetAll", tmp));
		    }
		    finally
		    {
		        if (reader != null)
		            reader.Close();
		        commandWrapper = null;
		    }
		    
			return tmp;
		}
		#endregion
		
		#region GetPaged

		/// <summary>
		///	Gets rows from the datasource based on the WHERE clause.
		/// </summary>
		/// <param name="whereClause"> The criteria to select records on ( do not include the WHERE keyword ).</param>
		/// <param name="orderBy"> The ORDER BY clause that governs the order the rows are returned in.</param>
		/// <param name="start">Number of the page to display.</param>
		/// <param name="pageLength">Number of rows per page.</param>
		/// <returns>A typed collection of Obrefen.CWW.DiscoveryDb.Entities.DiscoveredBy objects.</returns>
		public override TList<DiscoveredBy> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.DiscoveredBy_GetPaged", _useStoredProcedure); 
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String,  whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String,  orderBy);
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);
			IDataReader reader = null;
			TList<DiscoveredBy> tmp = new TList<DiscoveredBy>();
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetPaged", tmp));
				
				if (transactionManager != null)
				{
					reader = Obrefen.CWW.DiscoveryDb.Data.Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Obrefen.CWW.DiscoveryDb.Data.Utility.ExecuteReader(database, commandWrapper);
				}

				// @PageIndex and @PageSize page on the server, so all returned rows are kept. Here
				// start is a page number, not a row offset.
				Fill(reader, tmp, 0, int.MaxValue);
				count = tmp.Count;
				
				if (reader.NextResult() && reader.Read())
					count = reader.GetInt32(0);

				

				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetPaged", tmp));
				
			}
			catch (Exception) 
			{ 
				throw;
			}
			finally
			{
				if (reader != null)
					reader.Close();
				commandWrapper = null;
			}
			
			return tmp;
		}
		#endregion
		
		#region GetByDeviceDataPK

		/// <summary>
		///	Gets rows from the datasource based on the DEVICEDATAFK index.
		/// </summary>
		/// <param name="deviceDataPK">Foreign key of the device, references the devicedata table.</param>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.DiscoveredBy objects.</returns>
		public override TList<DiscoveredBy> GetByDeviceDataPK(TransactionManager transactionManager, int deviceDataPK, int start, int pageLength, out int count)
		{
		    Database database = new SqlDatabase(_connectionString);
		    DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.DiscoveredBy_GetByDeviceDataPK", _useStoredProcedure); 
		    database.AddInParameter(commandWrapper, "@DeviceDataPK", DbType.Int32, deviceDataPK);
		    IDataReader reader = null;
		    TList<DiscoveredBy> tmp = new TList<DiscoveredBy>();
		    try
		    {
		        this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByDeviceDataPK", tmp));
		        if (transactionManager != null)
		        {
		            reader = Obrefen.CWW.DiscoveryDb.Data.Utility.ExecuteReader(transactionManager, commandWrapper);
		        }
		        else
		        {
		            reader = Obrefen.CWW.DiscoveryDb.Data.Utility.ExecuteReader(database, commandWrapper);
		        }

		        Fill(reader, tmp, start, pageLength);
		        count = -1;
		        if (reader.NextResult() && reader.Read())
		            count = reader.GetInt32(0);

		        this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetByDeviceDataPK", tmp));
		    }
		    finally
		    {
		        if (reader != null)
		            reader.Close();
		        commandWrapper = null;
		    }

		    return tmp;
		}
		#endregion
		
		#region GetByMethodPK

		/// <summary>
		///	Gets rows from the datasource based on the METHODFK index.
		/// </summary>
		/// <param name="methodPK">Foreign key of the method, references the discoverymethod table.</param>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.DiscoveredBy objects.</returns>
		public override TList<DiscoveredBy> GetByMethodPK(TransactionManager transactionManager, int methodPK, int start, int pageLength, out int count)
		{
		    Database database = new SqlDatabase(_connectionString);
		    DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.DiscoveredBy_GetByMethodPK", _useStoredProcedure); 
		    database.AddInParameter(commandWrapper, "@MethodPK", DbType.Int32, methodPK);
		    IDataReader reader = null;
		    TList<DiscoveredBy> tmp = new TList<DiscoveredBy>();
		    try
		    {
		        this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByMethodPK", tmp));
		        if (transactionManager != null)
		        {
		            reader = Obrefen.CWW.DiscoveryDb.Data.Utility.ExecuteReader(transactionManager, commandWrapper);
		        }
		        else
		        {
		            reader = Obrefen.CWW.DiscoveryDb.Data.Utility.ExecuteReader(database, commandWrapper);
		        }

		        Fill(reader, tmp, start, pageLength);
		        count = -1;
		        if (reader.NextResult() && reader.Read())
		            count = reader.GetInt32(0);
		        this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetByMethodPK", tmp));
		    }
		    finally
		    {
		        if (reader != null)
		            reader.Close();
		        commandWrapper = null;
		    }

		    return tmp;
		}
		#endregion
		
		#region GetByPrimKey

		/// <summary>
		///	Gets rows from the datasource based on the PK_DISCOVEREDBY index.
		/// </summary>
		/// <param name="primKey">Primary key, auto increment.</param>
		/// <returns>Returns an instance of the <see cref="Obrefen.CWW.DiscoveryDb.Entities.DiscoveredBy"/> class, or null if none is found.</returns>
		public override Obrefen.CWW.DiscoveryDb.Entities.DiscoveredBy GetByPrimKey(TransactionManager transactionManager, System.Int32 primKey, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.DiscoveredBy_GetByPrimKey", _useStoredProcedure); 
			database.AddInParameter(commandWrapper, "@PrimKey", DbType.Int32, primKey);
			IDataReader reader = null;
			TList<DiscoveredBy> tmp = new TList<DiscoveredBy>();
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByPrimKey", tmp));
				if (transactionManager != null)
				{
					reader = Obrefen.CWW.DiscoveryDb.Data.Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Obrefen.CWW.DiscoveryDb.Data.Utility.ExecuteReader(database, commandWrapper);
				}

				Fill(reader, tmp, start, pageLength);
				// count stays -1 when the procedure sends no total, as in the other single-key
				// lookups.
				count = -1;
				if (reader.NextResult() && reader.Read())
					count = reader.GetInt32(0);

				
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetByPrimKey", tmp));

			}
			finally
			{
				if (reader != null)
					reader.Close();
				commandWrapper = null;
			}
			
			// Several rows for one primary key are treated as corrupt data and throw
			// DataException. No row gives null.
			if (tmp.Count == 1)
			    return tmp[0];
            			
			if (tmp.Count == 0) 
                return null;
            else 
			throw new DataException("Cannot find the unique instance of the class.");
			
			
		}
		#endregion
		
		#endregion

		#region BulkInsert
		/// <summary>
		///	Insert Data into DiscoveredBy.
		/// </summary>
		/// <param name="transactionManager">A <see cref="Microsoft.Practices.EnterpriseLibrary.Data.TransactionManager"/> object.</param>
		/// <param name="entities">A collection of DiscoveredBy data transfer objects (DTO).</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<DiscoveredBy> entities)
		{
			
			SqlBulkCopy bulkCopy;
			// A transaction manager that is not open falls back to a new connection, so those rows
			// are written outside the caller's transaction.
			if (transactionManager != null && transactionManager.IsOpen)
			{
				System.Data.SqlClient.SqlConnection sqlConnection = transactionManager.TransactionObject.Connection as System.Data.SqlClient.SqlConnection;
				System.Data.SqlClient.SqlTransaction sqlTransaction = transactionManager.TransactionObject as System.Data.SqlClient.SqlTransaction; 
				// CheckConstraints makes the server check table constraints during the copy. A
				// null connection or transaction from the casts fails at construction.
				bulkCopy = new System.Data.SqlClient.SqlBulkCopy(sqlConnection, SqlBulkCopyOptions.CheckConstraints, sqlTransaction);
			}
			else
			{
				bulkCopy = new SqlBulkCopy(_connectionString, SqlBulkCopyOptions.CheckConstraints);
			}
			
			// Timeout in seconds: 360 is six minutes.
			bulkCopy.BulkCopyTimeout = 360;
			bulkCopy.DestinationTableName = "DiscoveredBy";
			System.Data.DataTable dt = new System.Data.DataTable();
			
			// PrimKey is copied from the entity; without KeepIdentity the server assigns its own
			// identity value and this column is ignored.
			dt.Columns.Add("PrimKey", typeof(System.Int32)).AllowDBNull = false;
			dt.Columns.Add("MethodPK", typeof(System.Int32)).AllowDBNull = false;
			dt.Columns.Add("DeviceDataPK", typeof(System.Int32)).AllowDBNull = false;
			dt.Columns.Add("CurrentFound", typeof(System.Boolean)).AllowDBNull = false;
			dt.Columns.Add("LastDateFoundByMethod", typeof(System.DateTime)).AllowDBNull = true;
			
			bulkCopy.ColumnMappings.Add("PrimKey", "PrimKey");
			bulkCopy.ColumnMappings.Add("MethodPK", "MethodPK");
			bulkCopy.ColumnMappings.Add("DeviceDataPK", "DeviceDataPK");
			bulkCopy.ColumnMappings.Add("CurrentFound", "CurrentFound");
			bulkCopy.ColumnMappings.Add("LastDateFoundByMethod", "LastDateFoundByMethod");

			foreach (DiscoveredBy entity in entities)
			{
				// Only new entities are copied. Changed or deleted ones in the same list are left
				// untouched and keep their state.
				if (entity.EntityState == EntityState.Added)
				{
					DataRow dr = dt.NewRow();
					dr["PrimKey"] = entity.PrimKey;
					dr["MethodPK"] = entity.MethodPK;
					dr["DeviceDataPK"] = entity.DeviceDataPK;
					dr["CurrentFound"] = entity.CurrentFound;
					dr["LastDateFoundByMethod"] = entity.LastDateFoundByMethod.HasValue ? (object)entity.LastDateFoundByMethod : DBNull.Value;
					dt.Rows.Add(dr);
				}
			}
			// AcceptChanges runs only after the write succeeds, so on failure the entities stay
			// Added and can be retried.
			try
			{
				bulkCopy.WriteToServer(dt);
			}
			finally
			{
				bulkCopy.Close();
			}
			
			// Unlike Insert, PrimKey is not read back, so entities keep the key they had before
			// the copy.
			foreach (DiscoveredBy entity in entities)
			{
				if (entity.EntityState == EntityState.Added)
				{
					entity.AcceptChanges();
				}
			}
		}
		#endregion
		
		#region InsertMethods
		/// <summary>
		///	Inserts a Obrefen.CWW.DiscoveryDb.Entities.DiscoveredBy object.
		/// </summary>
		/// <param name="transactionManager">A <see cref="Microsoft.Practices.EnterpriseLibrary.Data.TransactionManager"/> object.</param>
		/// <param name="entity">A Obrefen.CWW.DiscoveryDb.Entities.DiscoveredBy data transfer object (DTO).</param>
		/// <remarks>After inserting into the datasource, the <see cref="Obrefen.CWW.DiscoveryDb.Entities.DiscoveredBy"/> object.</remarks>		
		public override bool Insert(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.DiscoveredBy entity)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.DiscoveredBy_Insert", _useStoredProcedure); 
				// PrimKey is output only; the procedure assigns it and it is read back after
				// execution.
				database.AddOutParameter(commandWrapper, "@PrimKey", DbType.Int32, 4);
				database.AddInParameter(commandWrapper, "@MethodPK", DbType.Int32, entity.MethodPK);
				database.AddInParameter(commandWrapper, "@DeviceDataPK", DbType.Int32, entity.DeviceDataPK);
				database.AddInParameter(commandWrapper, "@CurrentFound", DbType.Boolean, entity.CurrentFound);
				// A null LastDateFoundByMethod is sent as DBNull; the column allows nulls while
				// the others do not.
				database.AddInParameter(commandWrapper, "@LastDateFoundByMethod", DbType.DateTime, entity.LastDateFoundByMethod.HasValue ? (object)entity.LastDateFoundByMethod : DBNull.Value);
			int results = 0;
			this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Insert", entity));
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			// The output value is read only after execution. The cast throws if the procedure
			// leaves @PrimKey null.
			entity.PrimKey = (System.Int32)database.GetParameterValue(commandWrapper, "@PrimKey");
			// AcceptChanges marks the entity unchanged before listeners are told, so they see the
			// saved state.
			entity.AcceptChanges();
			this.OnDataRequested(new CommandEventArgs(commandWrapper, "Insert", entity));
			// Any nonzero affected count gives true. The value depends on the procedure's NOCOUNT
			// setting.
			return Convert.ToBoolean(results);
		}	
		#endregion
		
		#region UpdateMethods

		#region Update

		/// <summary>
		///	Updates a Obrefen.CWW.DiscoveryDb.Entities.DiscoveredBy object.
		/// </summary>
		/// <param name="transactionManager">A <see cref="Microsoft.Practices.EnterpriseLibrary.Data.TransactionManager"/> object.</param>
		/// <param name="entity">A Obrefen.CWW.DiscoveryDb.Entities.DiscoveredBy data transfer object (DTO).</param>
		/// <returns>Returns a boolean value. If successful return true otherwise false.</returns>
		/// <remarks>This version updates the object by ignoring the optimistic concurrancy. This violates ACID rules which may lead to inconsitent data so it is advisable to use your own concurrancy. Alternately, you can delete a row and add a new row so that other applications are aware of any changes to a table.</remarks>
		public override bool Update(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.DiscoveredBy entity)
		{
		
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.DiscoveredBy_Update", _useStoredProcedure); 
				database.AddInParameter(commandWrapper, "@PrimKey", DbType.Int32, entity.PrimKey);
				database.AddInParameter(commandWrapper, "@MethodPK", DbType.Int32, entity.MethodPK);
				database.AddInParameter(commandWrapper, "@DeviceDataPK", DbType.Int32, entity.DeviceDataPK);
				database.AddInParameter(commandWrapper, "@CurrentFound", DbType.Boolean, entity.CurrentFound);
				database.AddInParameter(commandWrapper, "@LastDateFoundByMethod", DbType.DateTime, entity.LastDateFoundByMethod.HasValue ? (object)entity.LastDateFoundByMethod : DBNull.Value);
			int results = 0;
			this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Update", entity));
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			#region EntityTracking
		
			// The cached copy is dropped so later reads load the updated row rather than stale
			// data.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				Obrefen.CWW.DiscoveryDb.Entities.EntityManager.StopTracking(entity.EntityTrackingKey);							
			}
			#endregion
		
			// The entity is marked unchanged even when no row was updated, so a false result still
			// clears its pending changes.
			entity.AcceptChanges();
			this.OnDataRequested(new CommandEventArgs(commandWrapper, "Update", entity));
			return Convert.ToBoolean(results);
		}
		#endregion
		#endregion
	}
}
#endregion
