#region Using Directives
using System;
using System.Data;
using System.Data.Common;


using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Entities;

using Microsoft.Practices.EnterpriseLibrary.Data;
#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.GenericClient
{
	///<summary>
	/// This class is the base generic provider  for the GenericProvider Provider.
	///</summary>
	public class GenericAppRequestsProviderBase : AppRequestsProviderBase
	{
		#region Private variables
		private string _connectionString;
		private bool _useStoredProcedure;
		private string _providerInvariantName;
		private DbProviderFactory _providerFactory;
		#endregion Private variables
	
		#region Custom provider Functions
		/// <summary>
		///		Initializes the class
		/// </summary>
		public GenericAppRequestsProviderBase() : base()
		{
		}

		/// <summary>
		///		Initializes the class
		/// </summary>
		public GenericAppRequestsProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName) : base()
		{
			this._connectionString = connectionString;
			this._useStoredProcedure = useStoredProcedure;
			this._providerInvariantName = providerInvariantName;
			// Resolved here from the invariant name, and again whenever ProviderInvariantName is
			// set. The name must be registered with DbProviderFactories or this throws.
			this._providerFactory = DbProviderFactories.GetFactory(this._providerInvariantName);
		}

        ///<summary>
		///	The connection string property to be used by the repository when accessing the database.
		///</summary>
		public string ConnectionString
		{
			get { return this._connectionString; }
			// Read on every call, so a new value applies to the next command.
			set { this._connectionString = value; }
		}
   
		/// <summary>
		///	The UseStoredProcedures property to be used by the repository when determining how to access the database.
		/// </summary>
		public bool UseStoredProcedure
		{
			get { return _useStoredProcedure; }
			set { _useStoredProcedure = value; }
		}
		
		public string ProviderInvariantName
		{
			get { return _providerInvariantName; }
			set { _providerInvariantName = value; _providerFactory = DbProviderFactories.GetFactory(value); }
		}
		#endregion

		#region Public Methods

		/// <summary>
		///  This method deletes a record from the mscrm.dbo.AppRequests table.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="primKey">Primary key.</param>
		public override bool Delete(TransactionManager transactionManager, long primKey)
		{
            // A new Database is created on every call. With no transaction manager, each command
            // opens and closes its own connection.
            Database database = new GenericDatabase(this._connectionString, this._providerFactory);
			
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.AppRequests_Delete", _useStoredProcedure, this._providerInvariantName);
			database.AddInParameter(commandWrapper,"@PrimKey", DbType.Int64, primKey);

			int results = 0;

			// With a transaction manager the command runs on its connection and transaction.
			// Otherwise it is executed directly against the database.
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			
			// Tracking is dropped even when no row was deleted, so a later read builds a fresh
			// instance.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems
					(typeof(AppRequests), primKey));
			}
			
			// Any nonzero affected-row count reports true.
			if ( results == 0 )
			{
				return false;
			}
			else
			{
				return System.Convert.ToBoolean(results);
			}
		}
		
		
		/// <summary>
		///  This method returns records from the mscrm.dbo.AppRequests table.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">A <see cref="System.String"/> instance that contains the SQL WHERE clause used in the search condition to retrieve records.</param>
		/// <param name="start">This start index of the records requested, 0 based.</param>
		/// <param name="pageLength">Number of records requested.</param>
		/// <param name="count">output parameter <see cref="System.Int32"/> indicating the number of records returned after the paging operation.</param>
		/// <returns>Returns <see cref="TList`AppRequests`"/> instance containing the records read from the database.</returns>
		public override TList<AppRequests> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			// Stays -1 unless the command returns a second result set whose first row carries the
			// total.
			count = -1;

            // A clause containing a semicolon returns an empty list without opening a connection,
            // and count stays -1.
            if (whereClause.IndexOf(";") > -1)
            {
                return new TList<AppRequests>();

            }

            Database database = new GenericDatabase(this._connectionString, this._providerFactory);
			
            DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.AppRequests_Find", _useStoredProcedure, this._providerInvariantName);

            bool containsOR = false;
            // A match at position zero does not count, and only upper-case OR switches the
            // procedure to OR semantics.
            if (whereClause.IndexOf(" OR ") > 0)
            {
                containsOR = true;
            }
            database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, containsOR);
            // Every column starts as DBNull, so a column the where clause does not mention is
            // passed as null to the procedure.
            database.AddInParameter(commandWrapper, "@PrimKey", DbType.Int64, DBNull.Value);
            database.AddInParameter(commandWrapper, "@MethodPK", DbType.Int32, DBNull.Value);
            database.AddInParameter(commandWrapper, "@RequestType", DbType.Int32, DBNull.Value);
            database.AddInParameter(commandWrapper, "@RequestDate", DbType.DateTime, DBNull.Value);
            database.AddInParameter(commandWrapper, "@RequestParam1", DbType.String, DBNull.Value);
            database.AddInParameter(commandWrapper, "@RequestParam2", DbType.String, DBNull.Value);

            whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
            // Splitting happens before lowercasing, so only upper-case AND and OR separate terms.
            // Each term is then matched by its lower-cased column name.
            string[] parameterpairs = whereClause.ToLower().Split(new char[] { '|' });

            foreach (string parameterpair in parameterpairs)
            {
                char[] single = { '=' };
                char[] singlequote = { '\'' };

                if (parameterpair.Trim().StartsWith("primkey ") || parameterpair.Trim().StartsWith("primkey="))
                {
                    // Worked value: "PrimKey = '42'" becomes "primkey = '42'", then "= '42'" once
                    // the name is removed and trimmed, then " '42'" after the leading equals sign,
                    // and finally 42 once spaces and quotes are trimmed.
                    database.SetParameterValue(commandWrapper, "@PrimKey", parameterpair.Replace("primkey", "").Trim().TrimStart(single).Trim().Trim(singlequote));
                    continue;
                }
                if (parameterpair.Trim().StartsWith("methodpk ") || parameterpair.Trim().StartsWith("methodpk="))
                {
                    database.SetParameterValue(commandWrapper, "@MethodPK", parameterpair.Replace("methodpk", "").Trim().TrimStart(single).Trim().Trim(singlequote));
                    continue;
                }
                if (parameterpair.Trim().StartsWith("requesttype ") || parameterpair.Trim().StartsWith("requesttype="))
                {
                    database.SetParameterValue(commandWrapper, "@RequestType", parameterpair.Replace("requesttype", "").Trim().TrimStart(single).Trim().Trim(singlequote));
                    continue;
                }
                if (parameterpair.Trim().StartsWith("requestdate ") || parameterpair.Trim().StartsWith("requestdate="))
                {
                    database.SetParameterValue(commandWrapper, "@RequestDate", parameterpair.Replace("requestdate", "").Trim().TrimStart(single).Trim().Trim(singlequote));
                    continue;
                }
                if (parameterpair.Trim().StartsWith("requestparam1 ") || parameterpair.Trim().StartsWith("requestparam1="))
                {
                    database.SetParameterValue(commandWrapper, "@RequestParam1", parameterpair.Replace("requestparam1", "").Trim().TrimStart(single).Trim().Trim(singlequote));
                    continue;
                }
                if (parameterpair.Trim().StartsWith("requestparam2 ") || parameterpair.Trim().StartsWith("requestparam2="))
                {
                    database.SetParameterValue(commandWrapper, "@RequestParam2", parameterpair.Replace("requestparam2", "").Trim().TrimStart(single).Trim().Trim(singlequote));
                    continue;
                }

                // Any term that names none of the six columns aborts the whole search, including
                // terms built with operators other than equals.
                throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + parameterpair);
            }


            IDataReader reader = null;
            TList<AppRequests> rows = new TList<AppRequests>();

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

				// The command gets no paging parameters, so the page is taken while filling from
				// the full result.
				AppRequestsProviderBaseCore.Fill(reader, rows, start, pageLength);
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
                // Closed in finally so the connection is released even when filling throws.
                if (reader != null) reader.Close();
            }
            return rows;
		}

		/// <summary>
		///  This method returns records from the mscrm.dbo.AppRequests table.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="parameters">A <see cref="SqlFilterParameterCollection"/> parameters.</param>
		/// <param name="orderBy">A <see cref="System.String"/> instance that contains the SQL ORDER BY clause used in the search condition to retrieve records. This parameter can be <c>null</c>.</param>
		/// <param name="start">This start index of the records requested, 0 based.</param>
		/// <param name="pageLength">Number of records requested.</param>
		/// <param name="count">output parameter <see cref="System.Int32"/> indicating the number of records returned after the paging operation.</param>
		/// <returns>Returns <see cref="TList{AppRequests}"/> instance containing the records read from the database.</returns>
		public override TList<AppRequests> Find(TransactionManager transactionManager,  SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count )
		{
            Database database = new GenericDatabase(this._connectionString, this._providerFactory);
            
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.AppRequests_Find_Dynamic", typeof(AppRequestsColumn), parameters, orderBy, start, pageLength, this._providerInvariantName);
			
			// A null collection adds no parameters, and the generated command then runs without
			// filter values.
			if (parameters != null)
			{
				foreach (SqlFilterParameter parameter in parameters)
				{
					// Each filter value is bound by name and type, so the names must match those
					// used in the generated command.
					database.AddInParameter(commandWrapper, parameter.Name, parameter.DbType, parameter.Value);
				}
			}
			
            TList<AppRequests> rows = new TList<AppRequests>();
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
				// Paging is already built into the generated command, so every returned row is
				// kept here.
				AppRequestsProviderBaseCore.Fill(reader, rows, 0, int.MaxValue);
                // Falls back to the number of rows read when the command returns no second result
                // set with a total.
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
		///  This method returns all records from the mscrm.dbo.AppRequests table.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">This start index of the records requested, 0 based.</param>
		/// <param name="pageLength">Number of records requested.</param>
		/// <param name="count">output parameter <see cref="System.Int32"/> indicating the number of records returned after the paging operation.</param>
		/// <returns>Returns a typed collection of <see cref="TList`AppRequests`"/> instance.</returns>
		public override TList<AppRequests> GetAll(TransactionManager transactionManager, int start, int pageLength , out int count)
		{
            Database database = new GenericDatabase(this._connectionString, this._providerFactory);
			
			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.AppRequests_Get_List", _useStoredProcedure, this._providerInvariantName);
			
            IDataReader reader = null;
            TList<AppRequests> rows = new TList<AppRequests>();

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
                
				// The command itself is not paged, so start and pageLength select rows while
				// filling.
				AppRequestsProviderBaseCore.Fill(reader, rows, start, pageLength);
                // Stays -1 unless a second result set with a total is returned.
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
		///  This method returns a page of records from the mscrm.dbo.AppRequests table.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">The page index of the records requested, 0 based.</param>
		/// <param name="pageLength">Number of records requested.</param>
		public override TList<AppRequests> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
            Database database = new GenericDatabase(this._connectionString, this._providerFactory);
            
            // Here start is a page index, not a row index. With start 2 and pageLength 10, the
            // page holds rows 20 to 29 if the procedure pages that way.
            DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.AppRequests_GetPaged", _useStoredProcedure, this._providerInvariantName, whereClause, orderBy);
            
            database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
            database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
            database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
            database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);
			
            IDataReader reader = null;
            bool ownTransaction = false;
            // Without a caller transaction, one is opened here so the page query and the count
            // query share one connection and transaction.
            if (transactionManager == null)
            {
                transactionManager = new TransactionManager(this._connectionString, this._providerInvariantName);
                transactionManager.BeginTransaction();
                ownTransaction = true;
            }
            TList<AppRequests> rows = new TList<AppRequests>();  

            try
            {
                reader = Utility.ExecuteReader(transactionManager, commandWrapper);            
				// The procedure returns only the requested page, so all of its rows are kept.
				AppRequestsProviderBaseCore.Fill(reader, rows, 0, int.MaxValue);
			}
			catch (Exception)
			{
                if (reader != null) reader.Close();
                if (ownTransaction && transactionManager.IsOpen) transactionManager.Rollback();
                throw;
			}
			finally
            {
                if (reader != null) reader.Close();
            }

			// The count uses the same filter as the page but no paging, so count is the total
			// match count, not the page size.
			DbCommand commandWrapper2 = DbCommandProvider.GetCommandWrapper(database, "dbo.AppRequests_GetPagedCount", _useStoredProcedure, this._providerInvariantName, whereClause, orderBy);
			
			database.AddInParameter(commandWrapper2, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper2, "@OrderBy", DbType.String, orderBy);

			try
			{
			object o = Utility.ExecuteScalar(transactionManager, commandWrapper2);
			count = Convert.ToInt32(o);
			}
			catch (Exception)
			{
                if (ownTransaction && transactionManager.IsOpen) transactionManager.Rollback();
                throw;
			}
		
            // Commits only a transaction this method began. A caller's transaction is left open
            // for the caller to finish.
            if (ownTransaction)
            {
                transactionManager.Commit();
            }

            return rows;
            
        }

		/// <summary>
		///  This method returns records from the mscrm.dbo.AppRequests table by MethodPK.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">This start index of the records requested, 0 based.</param>
		/// <param name="pageLength">Number of records requested.</param>
		/// <param name="count">output parameter <see cref="System.Int32"/> indicating the number of records returned after the paging operation.</param>
		/// <returns>Returns a typed collection of <see cref="TList`AppRequests`"/> instance.</returns>
		public override TList<AppRequests> GetByMethodPK(TransactionManager transactionManager, int methodPK, int start, int pageLength , out int count)
		{
            Database database = new GenericDatabase(this._connectionString, this._providerFactory);
			
            DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.AppRequests_GetByMethodPK", _useStoredProcedure, this._providerInvariantName);
			
			database.AddInParameter(commandWrapper,"@MethodPK", DbType.Int32, methodPK);
			
            IDataReader reader = null;
            TList<AppRequests> rows = new TList<AppRequests>();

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
                
				// The command is not paged, so start and pageLength select rows while filling.
				AppRequestsProviderBaseCore.Fill(reader, rows, start, pageLength);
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
		///  This method returns the record with the given primary key from the mscrm.dbo.AppRequests table.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">This start index of the records requested, 0 based.</param>
		/// <param name="pageLength">Number of records requested.</param>
		/// <param name="count">output parameter <see cref="System.Int32"/> indicating the number of records returned after the paging operation.</param>
		public override AppRequests GetByPrimKey(TransactionManager transactionManager, long primKey, int start, int pageLength, out int count)
		{
            Database database = new GenericDatabase(this._connectionString, this._providerFactory);

            DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.AppRequests_GetByPrimKey", _useStoredProcedure, this._providerInvariantName);       
			
			database.AddInParameter(commandWrapper, "@PrimKey", DbType.Int64, primKey);

            IDataReader reader = null;
            TList<AppRequests> rows = new TList<AppRequests>();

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
                
				// The key lookup is filtered by start and pageLength too. A start past zero can
				// drop the matching row and return null.
				AppRequestsProviderBaseCore.Fill(reader, rows, start, pageLength);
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
            
            
            // Exactly one row is returned. No row yields null, and more than one means the key is
            // not unique and throws.
            if ( rows.Count == 1 )
            {
                return rows[0];
            }
            else if ( rows.Count == 0 )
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
		///<summary>
		/// Bulk Insert the list of <see cref="TList`AppRequests`"/> into the database.
		/// </summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="entities">The input list of <see cref="AppRequests"/> containing the list for the bulk insert.</param>
        public override void BulkInsert(TransactionManager transactionManager, TList<AppRequests> entities)
        {
            System.Data.SqlClient.SqlBulkCopy bulkCopy = null;
            // Reuses the caller's open connection and transaction so the copy commits or rolls
            // back with the caller's other work. Otherwise the copy runs on its own connection.
            if (transactionManager != null && transactionManager.IsOpen)
            {
                System.Data.SqlClient.SqlConnection connection = transactionManager.TransactionObject.Connection as System.Data.SqlClient.SqlConnection;
                System.Data.SqlClient.SqlTransaction transaction = transactionManager.TransactionObject as System.Data.SqlClient.SqlTransaction;

                bulkCopy = new System.Data.SqlClient.SqlBulkCopy(connection,System.Data.SqlClient.SqlBulkCopyOptions.CheckConstraints, transaction);
            }
            else
            {
                bulkCopy = new System.Data.SqlClient.SqlBulkCopy(this._connectionString,System.Data.SqlClient.SqlBulkCopyOptions.CheckConstraints);
            }
            // Seconds. Large lists can take longer than the default copy timeout.
            bulkCopy.BulkCopyTimeout = 360;
            bulkCopy.DestinationTableName = @"AppRequests";

            DataTable dt = new DataTable();
            // Unlike Insert, PrimKey is supplied from each entity rather than generated by the
            // database.
            dt.Columns.Add("PrimKey", typeof(System.Int64)).AllowDBNull = false;
            dt.Columns.Add("MethodPK", typeof(System.Int32)).AllowDBNull = false;
            dt.Columns.Add("RequestType", typeof(System.Int32)).AllowDBNull = false;
            dt.Columns.Add("RequestDate", typeof(System.DateTime)).AllowDBNull = false;
            dt.Columns.Add("RequestParam1", typeof(System.String)).AllowDBNull = true;
            dt.Columns.Add("RequestParam2", typeof(System.String)).AllowDBNull = true;
            
            // Source and destination names must match the table's columns exactly. A name that
            // does not match makes WriteToServer fail.
            bulkCopy.ColumnMappings.Add("PrimKey", "PrimKey" );
			bulkCopy.ColumnMappings.Add("MethodPK", "MethodPK" );
			bulkCopy.ColumnMappings.Add("RequestType", "RequestType" );
			bulkCopy.ColumnMappings.Add("RequestDate", "RequestDate" );
			bulkCopy.ColumnMappings.Add("RequestParam1", "RequestParam1" );
			bulkCopy.ColumnMappings.Add("RequestParam2", "RequestParam2" );

            foreach (AppRequests c in entities)
            {
                // Only entities in the Added state are copied. Modified, deleted and unchanged
                // entities are skipped here and left untouched.
                if (c.EntityState == EntityState.Added)
                {
                    DataRow row = dt.NewRow();
                    
                    row["PrimKey"] = c.PrimKey;
					row["MethodPK"] = c.MethodPK;
					row["RequestType"] = c.RequestType;
					row["RequestDate"] = c.RequestDate;
					row["RequestParam1"] = c.RequestParam1;
					row["RequestParam2"] = c.RequestParam2;
				
                    dt.Rows.Add(row);
                }
            }

            try
            {
                bulkCopy.WriteToServer(dt);
            }
            finally
            {
                bulkCopy.Close();
            }

            // State is accepted only after WriteToServer succeeds. A failed copy leaves every
            // entity still marked Added.
            foreach (AppRequests c in entities)
            {
                if (c.EntityState == EntityState.Added)
                {
                    c.AcceptChanges();
                }
            }
        } 
		#endregion
		
		#region Insert Methods
		
		/// <summary>
		///	This method inserts a record into the mscrm.dbo.AppRequests table using a stored procedure.
		/// </summary>
		/// <remarks>This method creates an instance of <see cref="AppRequests"/> class and saves it to the database.</remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">An instance of <see cref="AppRequests"/> class to be saved.</param>  
		public override bool Insert(TransactionManager transactionManager,AppRequests entity)
		{
			Database database = new GenericDatabase(this._connectionString, this._providerFactory);

			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.AppRequests_Insert",  _useStoredProcedure, this._providerInvariantName);

			// PrimKey is not sent. The database assigns it and the value is read back below.
			database.AddInParameter(commandWrapper,"@MethodPK", DbType.Int32, entity.MethodPK);
			database.AddInParameter(commandWrapper,"@RequestType", DbType.Int32, entity.RequestType);
			database.AddInParameter(commandWrapper,"@RequestDate", DbType.DateTime, entity.RequestDate);
			database.AddInParameter(commandWrapper,"@RequestParam1", DbType.String, entity.RequestParam1);
			database.AddInParameter(commandWrapper,"@RequestParam2", DbType.String, entity.RequestParam2);
			int results = 0;
            bool ownTransaction = false;
            if (transactionManager == null)
            {
                ownTransaction = true;
                transactionManager = new TransactionManager(this._connectionString, this._providerInvariantName);
                transactionManager.BeginTransaction();
            }
            DbDataReader reader2 = null;
            try
            {
			results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);

            // Runs on the same transaction as the insert, before any commit. If it returns no
            // rows, entity.PrimKey keeps its previous value.
            DbCommand commandWrapper2 = DbCommandProvider.GetCommandWrapper(database, "dbo.AppRequestsLast_Insert", _useStoredProcedure, this._providerInvariantName);
            reader2 = (DbDataReader)Utility.ExecuteReader(transactionManager, commandWrapper2);
            if (reader2.HasRows)
            {
                reader2.Read();
                entity.PrimKey = (Int64)reader2[ "PrimKey" ];
            }
            reader2.Close();              
            if (ownTransaction)
            {
                transactionManager.Commit();
            }
            }
            catch (Exception)
            {
                if (reader2 != null) reader2.Close();
                if (ownTransaction && transactionManager.IsOpen) transactionManager.Rollback();
                throw;
            }
						
			// AcceptChanges runs only after every command succeeded. If a command throws, the
			// entity keeps its pending state.
			entity.AcceptChanges();
			// True when at least one row was affected.
			return System.Convert.ToBoolean(results);
		} 
		#endregion
		
		#region Update Methods

  		/// <summary>
  		///	This method updates a record in the mscrm.dbo.AppRequests table using a stored procedure.
  		/// </summary>
  		/// <remarks>This method creates an instance of <see cref="AppRequests"/> class and saves it to the database.</remarks>
  		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
  		/// <param name="entity">An instance of <see cref="AppRequests"/> class to be updated.</param>
        public override bool Update(TransactionManager transactionManager, AppRequests entity)
		{
			Database database = new GenericDatabase(this._connectionString, this._providerFactory);

			DbCommand commandWrapper = DbCommandProvider.GetCommandWrapper(database, "dbo.AppRequests_Update",  _useStoredProcedure, this._providerInvariantName);

			database.AddInParameter(commandWrapper,"@PrimKey", DbType.Int64, entity.PrimKey);
			database.AddInParameter(commandWrapper,"@MethodPK", DbType.Int32, entity.MethodPK);
			database.AddInParameter(commandWrapper,"@RequestType", DbType.Int32, entity.RequestType);
			database.AddInParameter(commandWrapper,"@RequestDate", DbType.DateTime, entity.RequestDate);
			database.AddInParameter(commandWrapper,"@RequestParam1", DbType.String, entity.RequestParam1);
			database.AddInParameter(commandWrapper,"@RequestParam2", DbType.String, entity.RequestParam2);
			int results = 0;
            bool ownTransaction = false;
            // Without a caller transaction, one is opened so the update and the re-read run
            // together and commit once.
            if (transactionManager == null)
            {
                ownTransaction = true;
                transactionManager = new TransactionManager(this._connectionString, this._providerInvariantName);
                transactionManager.BeginTransaction();
            }
            DbDataReader reader2 = null;
            try
            {
            results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			
			// Removes the cached instance before commit, so the tracker cannot keep serving the
			// pre-update values.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}
            
            DbCommand commandWrapper2 = DbCommandProvider.GetCommandWrapper(database, "AppRequests_GetByPrimKey", _useStoredProcedure, this._providerInvariantName);
            
            database.AddInParameter(commandWrapper2,"@PrimKey", DbType.Int64, entity.PrimKey);
            reader2 = (DbDataReader)Utility.ExecuteReader(transactionManager, commandWrapper2);
            if (reader2.HasRows)
            {
                reader2.Read();
            }
            reader2.Close();
            // Commits only a transaction this method began.
            if (ownTransaction)
            {
                transactionManager.Commit();
            }
            }
            catch (Exception)
            {
                if (reader2 != null) reader2.Close();
                if (ownTransaction && transactionManager.IsOpen) transactionManager.Rollback();
                throw;
            }
			
			entity.AcceptChanges();
			return System.Convert.ToBoolean(results);
		}		

		#endregion
	}
}
