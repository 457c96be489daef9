using System;
using System.ComponentModel;
using System.Collections.Generic;

using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Services
{
#region XcmDetailTableService
    /// <summary>
    /// This class is the service implementation of the XcmDetailTable entity.
    ///</summary>
    [DataObject, CLSCompliant(true)]
    public class XcmDetailTableServiceBase : ServiceBase<XcmDetailTable, XcmDetailTableKey>
    {
        /// <summary>
        /// One security context is shared by every instance of this service, because the field is
        /// static, so authorization rules set on it apply to all callers.
        /// </summary>
        private static SecurityContext<XcmDetailTable> securityContext = new SecurityContext<XcmDetailTable>();
               
        /// <summary>
        /// The name of the configured exception policy passed to DomainUtil.HandleException in
        /// every catch block of this class. Whether a caught exception is rethrown or swallowed
        /// depends on that policy's result.
        /// </summary>
        private static readonly string layerExceptionPolicy = "NoneExceptionPolicy";
		        
        /// <summary>
        /// Passed to ValidateOrCreateTransaction by the read and deep-load methods. Write methods
        /// call the overload without this argument.
        /// </summary>
        private static readonly bool noTranByDefault = false;

        /// <summary>
        /// Default maximum number of records allowed in a list.
        /// </summary>
        private static readonly int defaultMaxRecords = 10000;
        
		/// <summary>
		/// Create a new instance of the <see cref="XcmDetailTable"/> object.
		/// </summary>
		public XcmDetailTableServiceBase()
        {
        }
    
        /// <summary>
        /// Create an entity of the <see cref="XcmDetailTable"/> object by
        /// specifying all required properties.
        /// </summary>
		public static XcmDetailTable CreateXcmDetailTable(System.Int32 discoveryDataFK, System.String xcmDetail_Desc, System.Nullable<System.Int64> xcmDetail_Max, System.Nullable<System.Int64> xcmDetail_Cur, System.Nullable<System.Int64> xcmDetail_Eol, System.Nullable<System.DateTime> xcmDetail_PollTime, System.Nullable<System.Int32> xcmDetail_Unit)
        {
			// This only builds the entity in memory. Nothing is validated or persisted until it is
			// passed to Insert, Save or DeepSave.
			XcmDetailTable entity = new XcmDetailTable();
			entity.DiscoveryDataFK = discoveryDataFK;
			entity.XcmDetail_Desc = xcmDetail_Desc;
			entity.XcmDetail_Max = xcmDetail_Max;
			entity.XcmDetail_Cur = xcmDetail_Cur;
			entity.XcmDetail_Eol = xcmDetail_Eol;
			entity.XcmDetail_PollTime = xcmDetail_PollTime;
			entity.XcmDetail_Unit = xcmDetail_Unit;
			return entity;
        }

        /// <summary>
        /// Gets the Security Context object for the service class.
        /// </summary>
        /// <value>The security context.</value>
        /// <remarks>
        /// Security Context is used for checking authorization, which operations or methods 
        /// on this service can be executed by the authenticated user.
        /// </remarks>
        public static SecurityContext<XcmDetailTable> SecurityContext { get {return securityContext;}}
        	
        #region Query Methods
        /// <summary>
        ///	Gets a row from the datasource based on its primary key.
        /// </summary>
        /// <param name="xcmDetail_Id">key from datasource (primary key)</param>
        /// <returns><see cref="XcmDetailTable"/> instance</returns>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public virtual XcmDetailTable GetByXcmDetail_Id(System.Int32 xcmDetail_Id)
        {
            // This placeholder is always overwritten through the out parameter. Only the single
            // entity is returned.
            int start = -1;
          // The call reads from row 0 with a page length of defaultMaxRecords (10000).
          return GetByXcmDetail_Id(xcmDetail_Id, 0, defaultMaxRecords, out start);
        }
        	
        /// <summary>
        ///	Gets rows from the datasource based on its foreign key
		/// key resulting in the <c>XcmDetailTable</c> class.
        /// </summary>
        /// <param name="discoveryDataFK">key from datasource.</param>
        /// <returns>Returns a typed collection of <c>XcmDetailTable</c> objects.</returns>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public virtual TList<XcmDetailTable> GetByDiscoveryDataFK(System.Int32 discoveryDataFK)
        {
            // This placeholder is overwritten by the out parameter and then discarded. Callers
            // that need the total count should use the paged overload.
            int start = -1;
            // This returns at most defaultMaxRecords (10000) rows for the foreign key, starting at
            // row 0. Any further rows are not returned.
            return GetByDiscoveryDataFK(discoveryDataFK, 0, defaultMaxRecords, out start);
        }
        
        /// <summary>
        ///	Gets rows from the datasource based on its foreign key
		/// key resulting in the <c>XcmDetailTable</c> class.
        /// </summary>
        /// <param name="discoveryDataFK">key from datasource.</param>
        /// <param name="start">The row number at which to start reading.</param>
        /// <param name="pageLength">Number of rows to return.</param>
        /// <param name="totalCount">out parameter to get total records for query.</param>
        /// <returns>Returns a typed collection of <c>XcmDetailTable</c> objects.</returns>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public virtual TList<XcmDetailTable> GetByDiscoveryDataFK(System.Int32 discoveryDataFK, int start, int pageLength, out int totalCount)
        {
            // Authorization is checked before any transaction is opened or any data is read.
            SecurityContext.IsAuthorized("GetByDiscoveryDataFK");			
			// The out parameter is assigned before the try block so that it always has a value. It
			// stays -1 if the provider call fails and the exception policy swallows the error.
			totalCount = -1;
					 			
            TList<XcmDetailTable> list = null;
            TransactionManager transactionManager = null;
			
            try
            {
                // Reads do not commit. If a transaction is already current it is reused, and any
                // transaction created here is left to the connection scope.
                transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                // The provider result is copied into a new TList. When a swallowed exception
                // occurs, the method returns null instead.
                list = new TList<XcmDetailTable>(ConnectionScope.Current.DataProvider.XcmDetailTableProvider.GetByDiscoveryDataFK(transactionManager, discoveryDataFK, start , pageLength, out totalCount));			
            }
            catch (Exception ex)
            {
                // Rollback is only attempted on an open transaction. If the failure came from
                // ValidateOrCreateTransaction itself, transactionManager is still null and the
                // rollback is skipped.
                if((transactionManager != null) && transactionManager.IsOpen)
                    transactionManager.Rollback();
                
                // The exception is rethrown only when the policy returns true. Otherwise execution
                // falls through and the caller gets the default result (null, -1 or false) without
                // an exception.
                if(DomainUtil.HandleException(ex, layerExceptionPolicy))
                    throw;
            }
            
            return list;
        }	
        #endregion

        #region Get By Index Methods
        /// <summary>
        ///	Gets a row from the datasource based on its primary key.
        /// </summary>
        /// <param name="key"><see cref="XcmDetailTableKey"/> key (primary key)</param>
        /// <returns><see cref="XcmDetailTable"/> instance</returns>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public override XcmDetailTable Get(XcmDetailTableKey key)
        {
            // A null key throws NullReferenceException here, before authorization runs.
            return GetByXcmDetail_Id(key.XcmDetail_Id);
        }
		
        /// <summary>
        ///	Gets a row from the datasource based on the primary key.
        /// </summary>
        /// <param name="xcmDetail_Id">key from datasource.</param>
        /// <param name="start">The row number at which to start reading.</param>
        /// <param name="pageLength">Number of rows to return.</param>
        /// <param name="totalCount">out parameter to get total records for query.</param>
		/// <returns>Returns an instance of the <c>XcmDetailTable</c> class.</returns>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public virtual XcmDetailTable GetByXcmDetail_Id(System.Int32 xcmDetail_Id, int start, int pageLength, out int totalCount)
        {
            SecurityContext.IsAuthorized("GetByXcmDetail_Id");
			// This is set to -1 up front so the out parameter is assigned even when the provider
			// call fails and the error is swallowed.
			totalCount = -1;
						// This stays null when no row matches the key, and also when a swallowed
						// exception occurs.
						XcmDetailTable entity = null;
            TransactionManager transactionManager = null;
			
            try
            {
                transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                // The call passes start and pageLength through to the provider, although a
                // primary-key lookup yields at most one entity.
                entity = ConnectionScope.Current.DataProvider.XcmDetailTableProvider.GetByXcmDetail_Id(transactionManager, xcmDetail_Id, start, pageLength, out totalCount);			
            }
            catch (Exception ex)
            {
                if((transactionManager != null) && transactionManager.IsOpen)
                    transactionManager.Rollback();
                
                if(DomainUtil.HandleException(ex, layerExceptionPolicy))
                    throw;
            }
            
            // A null result can mean either that no row was found or that an error was swallowed
            // by the exception policy.
            return entity;
        }
        #endregion
        
        #region Get All Methods
        /// <summary>
        /// Gets All rows from the datasource.
        /// </summary>
        /// <returns>Returns a typed collection of <c>XcmDetailTable</c> objects.</returns>
        /// <remarks>Operation not permitted for large datasources count > <c>defaultMaxRecords</c>.</remarks>
        public override TList<XcmDetailTable> GetAll()
        {
            int count = -1;
		    // GetAll is bounded: only the first defaultMaxRecords (10000) rows are returned. For
		    // example, a table with 12000 rows returns rows 0 to 9999.
		    return GetAll(0, defaultMaxRecords, out count);
        }
        
        /// <summary>
        /// Gets a page of rows from the datasource.		
        /// </summary>
        /// <param name="start">The row number at which to start reading</param>
        /// <param name="pageLength">Number of rows to return</param>
        /// <param name="totalCount">out parameter to get total records for query</param>
        /// <returns>Returns a typed collection of <c>XcmDetailTable</c> objects.</returns>	
        public virtual TList<XcmDetailTable> GetAll(int start, int pageLength, out int totalCount)
        {						
            // The authorization key "GetAll" is distinct from "GetPaged" and "Find". Permissions
            // have to be granted per operation name.
            SecurityContext.IsAuthorized("GetAll");
            			
			TList<XcmDetailTable> list = null;
			// This stays -1 if the provider call fails and the policy swallows the error.
			totalCount = -1;
            TransactionManager transactionManager = null;

            try
            {
                transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                // The provider's list is returned as is. Unlike GetByDiscoveryDataFK, it is not
                // wrapped in a new TList.
                list =  ConnectionScope.Current.DataProvider.XcmDetailTableProvider.GetAll(transactionManager, start , pageLength, out totalCount);			
            }
            catch (Exception ex)
            {
                if((transactionManager != null) && transactionManager.IsOpen)
                    transactionManager.Rollback();
                
                if(DomainUtil.HandleException(ex, layerExceptionPolicy))
                    throw;
            }

            return list;
        }			
        #endregion
        
        #region GetPaged Methods
        /// <summary>
        /// Gets the number of rows in the DB table.
        /// </summary>
        /// <param name="totalCount">out parameter for getting the total records for query</param>
        /// <returns>Returns a typed collection of <c>XcmDetailTable</c> objects.</returns>
        public virtual TList<XcmDetailTable> GetPaged(out int totalCount)
        {
            // Passing null filter and null order means no filtering. At most defaultMaxRecords
            // rows are returned, starting at row 0.
            return GetPaged(null, null,  0, defaultMaxRecords, out totalCount);
        }
        
        /// <summary>
        /// Gets the number of rows in the DB table.
        /// </summary>
        /// <param name="totalCount">out parameter for getting total records for query</param>
        /// <param name="start">The row number at which to start reading</param>
        /// <param name="pageLength">Number of rows to return</param>
        /// <returns>Returns a typed collection of <c>XcmDetailTable</c> objects.</returns>
        public virtual TList<XcmDetailTable> GetPaged(int start, int pageLength, out int totalCount)
        {
            // Null where and order clauses mean unfiltered, provider-ordered results. Only the
            // paging values are supplied.
            return GetPaged(null, null,  start, pageLength, out totalCount);
        }
		
        /// <summary>
        /// Gets the number of rows in the DB table using the <c>whereClause</c> that is a filter for the results and <c>orderBy</c> string to order the results.
        /// </summary>
        /// <param name="whereClause">A SqlClient formatted WHERE clause (without the WHERE keyword).</param>
        /// <param name="orderBy">A SqlClient formatted ORDER BY clause (without the ORDER BY keywords).</param>
        /// <param name="totalCount">out parameter for getting total records for query</param>
        /// <param name="start">The row number at which to start reading</param>
        /// <param name="pageLength">Number of rows to return</param>
        /// <returns>Returns a typed collection of <c>XcmDetailTable</c> objects.</returns>
        /// <remarks>Operation not permitted for large datasources count > <c>defaultMaxRecords</c>.</remarks>
        public override TList<XcmDetailTable> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
        {
            // GetPaged, GetTotalItems and every GetPaged overload are all authorized under the
            // single name "GetPaged".
            SecurityContext.IsAuthorized("GetPaged");
			
			TList<XcmDetailTable> list = null;
			totalCount = -1;
            TransactionManager transactionManager = null;
            try
            {
                transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                // whereClause and orderBy are handed to the provider as SqlClient-formatted text,
                // without the WHERE or ORDER BY keywords.
                list =  ConnectionScope.Current.DataProvider.XcmDetailTableProvider.GetPaged(transactionManager, whereClause, orderBy, start, pageLength, out totalCount);			
            }
            catch (Exception ex)
            {
                if((transactionManager != null) && transactionManager.IsOpen)
                    transactionManager.Rollback();
                
                if(DomainUtil.HandleException(ex, layerExceptionPolicy))
                    throw;
            }

            return list;
        }

        /// <summary>
        /// Gets total count of rows in the DB table.
        /// </summary>
        /// <param name="whereClause">A SqlClient formatted WHERE clause (without the WHERE keyword).</param>
        /// <param name="totalCount">out parameter to get total records for query</param>
        /// <returns>Integer value.</returns>
        public int GetTotalItems(string whereClause, out int totalCount)
        {
            // Counting this way still fetches up to defaultMaxRecords rows, which are then
            // discarded. Only the total count from the provider is kept.
            GetPaged(whereClause, null, 0, defaultMaxRecords, out totalCount);
            // The return value and the out parameter carry the same number. It is -1 when an
            // exception is swallowed.
            return totalCount;
        }         
        #endregion
        
		#region Find Methods
		/// <summary>
		/// Finds rows for the supplied <c>WhereClause</c> without applying paging
		/// </summary>
		/// <param name="whereClause">A SqlClient formatted WHERE clause (without the WHERE keyword).</param>
		/// <returns>Returns a typed collection of <c>XcmDetailTable</c> objects.</returns>
        public virtual TList<XcmDetailTable> Find(string whereClause)
        {
            int count = -1;
		    // This overload pages from row 0 with at most defaultMaxRecords (10000) rows and
		    // discards the total count.
		    return Find(whereClause, 0, defaultMaxRecords, out count);
        }		

        /// <summary>
        /// Finds rows for the supplied <c>WhereClause</c>, with paging handled manually rather than in the stored procedure. Not very efficient for large amounts of data.
        /// </summary>
        /// <param name="whereClause">A SqlClient formatted WHERE clause (without the WHERE keyword).</param>
        /// <param name="start">The row number at which to start reading</param>
        /// <param name="pageLength">Number of rows to return</param>
        /// <param name="totalCount">out parameter to get total records for query</param>
        /// <returns>Returns a typed collection of <c>XcmDetailTable</c> objects.</returns>
        public override TList<XcmDetailTable> Find(string whereClause, int start, int pageLength, out int totalCount)
        {
            // Both the where-clause and the parameter-collection Find overloads are authorized
            // under the same name, "Find".
            SecurityContext.IsAuthorized("Find");
			
			TList<XcmDetailTable> list = null;
			// This is set to -1 before the try block so the out parameter is assigned on every
			// path.
			totalCount = -1;
            TransactionManager transactionManager = null;
            try
            {
                transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                list =  ConnectionScope.Current.DataProvider.XcmDetailTableProvider.Find(transactionManager, whereClause, start, pageLength, out totalCount);			
            }
            catch (Exception ex)
            {
                if((transactionManager != null) && transactionManager.IsOpen)
                    transactionManager.Rollback();
                
                if(DomainUtil.HandleException(ex, layerExceptionPolicy))
                    throw;
            }

            return list;
        }

        /// <summary>
        /// Finds rows for the supplied <c>WhereClause</c>, with paging handled manually rather than in the stored procedure. Not very efficient for large amounts of data.
        /// </summary>
        /// <param name="parameters"><see cref="SqlFilterParameterCollection"/> collection containing the SQL filter parameters.</param>
        /// <returns>Returns a typed collection of <c>XcmDetailTable</c> objects.</returns>
        public virtual TList<XcmDetailTable> Find(SqlFilterParameterCollection parameters)
        {
          // The cast to string selects the (parameters, orderBy) overload, meaning no ordering.
          return Find(parameters, (string)null);
        }

        /// <summary>
        /// Finds rows for the supplied <c>WhereClause</c>, with paging handled manually rather than in the stored procedure. Not very efficient for large amounts of data.
        /// </summary>
        /// <param name="parameters"><see cref="SqlFilterParameterCollection"/> collection containing the SQL filter parameters.</param>
        /// <param name="orderBy">A SqlClient formatted ORDER BY clause (without the ORDER BY keywords).</param>
        /// <returns>Returns a typed collection of <c>XcmDetailTable</c> objects.</returns>
        /// <remarks>Operation not permitted for large datasources count > <c>defaultMaxRecords</c>.</remarks>
        public virtual TList<XcmDetailTable> Find(SqlFilterParameterCollection parameters, string orderBy)
        {
            // The count starts at 0 here but is overwritten by the callee, which sets it to -1
            // before querying.
            int count = 0; 
            return Find(parameters, orderBy, 0, defaultMaxRecords, out count);
        }

        /// <summary>
        /// Finds rows for the supplied <c>WhereClause</c>, with paging handled manually rather than in the stored procedure. Not very efficient for large amounts of data.
        /// </summary>
        /// <param name="parameters"><see cref="SqlFilterParameterCollection"/> collection containing the SQL filter parameters.</param>
        /// <param name="orderBy">A SqlClient formatted ORDER BY clause (without the ORDER BY keywords).</param>
        /// <param name="start">The row number at which to start reading</param>
        /// <param name="pageLength">Number of rows to return</param>
        /// <param name="count">out parameter to get total records for query</param>
        /// <returns>Returns a typed collection of <c>XcmDetailTable</c> objects.</returns>
        public virtual TList<XcmDetailTable> Find(SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
        {
            SecurityContext.IsAuthorized("Find");
			
            TransactionManager transactionManager = null;
			TList<XcmDetailTable> list = null;
			count = -1;
            try
            {
                transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                // Filtering is described by the SqlFilterParameterCollection rather than by a raw
                // where clause.
                list =  ConnectionScope.Current.DataProvider.XcmDetailTableProvider.Find(transactionManager, parameters, orderBy, start, pageLength, out count);		
            }
            catch (Exception ex)
            {
                if((transactionManager != null) && transactionManager.IsOpen)
                    transactionManager.Rollback();
                
                if(DomainUtil.HandleException(ex, layerExceptionPolicy))
                    throw;
            }

            return list;
        }	 
				
		#endregion Find Methods
		
        #region Insert Methods

		/// <summary>
		///	Inserts a <see cref="XcmDetailTable"/> object instance into database.
		/// </summary>
		/// <param name="entity">The <c>XcmDetailTable</c> object as record to be inserted.</param>
		/// <returns>Returns true if operation is successful.</returns>
        [DataObjectMethod(DataObjectMethodType.Insert)]
        public override bool Insert(XcmDetailTable entity)
        {
            // The order is: authorization first, then validation, then database work. An
            // unauthorized caller never reaches validation.
            SecurityContext.IsAuthorized("Insert");
			            
			// Validation happens outside the try block. EntityNotValidException therefore bypasses
			// both rollback and the exception policy, and always reaches the caller.
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Insert", entity.Error);
			}

            bool success = false;
            TransactionManager transactionManager = null;
            try
            {
                // This must be read before ValidateOrCreateTransaction. Afterwards a transaction
                // always exists, and the method could no longer tell whether it owns the
                // transaction it commits.
                bool isCallerTransScope = ConnectionScope.Current.HasTransaction;
                // This overload is used without noTranByDefault, so writes run inside a
                // transaction, reusing the caller's if one is present.
                transactionManager = ConnectionScope.ValidateOrCreateTransaction();
	
                	
                // The provider's boolean result is returned as is. It stays false if an exception
                // is swallowed.
                success = ConnectionScope.Current.DataProvider.XcmDetailTableProvider.Insert(transactionManager, entity);				
                    
                // Commit happens only when this method created the transaction. A caller-owned
                // transaction is left open for the caller to commit.
                if (!isCallerTransScope)
                    if (transactionManager != null && transactionManager.IsOpen)
                        transactionManager.Commit();
            }
            catch (Exception ex)
            {
                // On failure, an open transaction is rolled back even when the caller owns it, so
                // the caller's earlier work in that transaction is undone too.
                if((transactionManager != null) && transactionManager.IsOpen)
                    transactionManager.Rollback();
                
                if(DomainUtil.HandleException(ex, layerExceptionPolicy))
                    throw;
            }
            return success;
        }
		
		/// <summary>
		///	Inserts an array of <see cref="XcmDetailTable"/> objects into database.
		/// </summary>
		/// <param name="entityCollection">The <c>XcmDetailTable</c> objects to insert.</param>
		/// <returns>Returns the inserted collection.</returns>
        [DataObjectMethod(DataObjectMethodType.Insert)]
        public virtual TList<XcmDetailTable> Insert(TList<XcmDetailTable> entityCollection)
        {
            SecurityContext.IsAuthorized("Insert");

            // If any item in the collection is invalid, the whole batch is rejected before
            // anything is written. The errors from all items are gathered into the exception.
            if (!entityCollection.IsValid)
            {
                throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList(entityCollection));
            }
			
            TransactionManager transactionManager = null;

            try
            {
                // This is captured before the transaction is ensured, so that only a transaction
                // created here is committed here.
                bool isCallerTransScope = ConnectionScope.Current.HasTransaction;
                transactionManager = ConnectionScope.ValidateOrCreateTransaction();

                // All items are inserted within one transaction. A failure part-way rolls back the
                // earlier inserts from this call.
                ConnectionScope.Current.DataProvider.XcmDetailTableProvider.Insert(transactionManager, entityCollection);

                if (!isCallerTransScope)
                    if (transactionManager != null && transactionManager.IsOpen)
                        transactionManager.Commit();                
            }
            catch (Exception ex)
            {
                if((transactionManager != null) && transactionManager.IsOpen)
                    transactionManager.Rollback();
                
                if(DomainUtil.HandleException(ex, layerExceptionPolicy))
                    throw;
            }			
            // The same collection instance is returned, even when an error was swallowed and
            // nothing was written.
            return entityCollection;
        }		
		#endregion Insert Methods
        
		#region Update Methods
        
        /// <summary>
        ///	Updates an existing row in the datasource.
        /// </summary>
        /// <param name="entity">The <c>XcmDetailTable</c> object to be saved.</param>
        /// <returns>Success or failure</returns>
        [DataObjectMethod(DataObjectMethodType.Update)]
        public override bool Update(XcmDetailTable entity)
        {	
            SecurityContext.IsAuthorized("Update");
			
			// An invalid entity throws before any transaction is opened, so nothing is rolled back
			// and the exception policy is not consulted.
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Update", entity.Error);
			}
            bool success = false;
            TransactionManager transactionManager = null;
            try
            {
                // This is read before the transaction is ensured, to decide ownership of the
                // commit.
                bool isCallerTransScope = ConnectionScope.Current.HasTransaction;
                transactionManager = ConnectionScope.ValidateOrCreateTransaction();
			
				success =  ConnectionScope.Current.DataProvider.XcmDetailTableProvider.Update(transactionManager, entity);
                					
                // The method commits only a transaction it started itself.
                if (!isCallerTransScope)
                    if (transactionManager != null && transactionManager.IsOpen)
                        transactionManager.Commit();          
            }
            catch (Exception ex)
            {
                if((transactionManager != null) && transactionManager.IsOpen)
                    transactionManager.Rollback();
                
                if(DomainUtil.HandleException(ex, layerExceptionPolicy))
                    throw;
            }
           
            return success;
        }		

        /// <summary>
        ///	Updates a collection of <see cref="XcmDetailTable"/>.
        /// </summary>
        /// <param name="entityCollection">List of <see cref="XcmDetailTable"/> to update.</param>
        [DataObjectMethod(DataObjectMethodType.Update)]		
        public virtual TList<XcmDetailTable> Update(TList<XcmDetailTable> entityCollection)
        {
            SecurityContext.IsAuthorized("Update");
			
            // Every item must be valid. One invalid item rejects the entire update batch.
            if (!entityCollection.IsValid)
            {
                throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList(entityCollection));
            }
            				
            TransactionManager transactionManager = null;
            try
            {
                // Capturing this first decides whether this method or its caller commits.
                bool isCallerTransScope = ConnectionScope.Current.HasTransaction;
				
                transactionManager = ConnectionScope.ValidateOrCreateTransaction();    				
                // The collection is updated within one transaction, so a failure rolls back all
                // updates made by this call.
                ConnectionScope.Current.DataProvider.XcmDetailTableProvider.Update(transactionManager, entityCollection);

                if (!isCallerTransScope)
                    if (transactionManager != null && transactionManager.IsOpen)
                        transactionManager.Commit();       
            }
            catch (Exception ex)
            {
                if((transactionManager != null) && transactionManager.IsOpen)
                    transactionManager.Rollback();
                
                if(DomainUtil.HandleException(ex, layerExceptionPolicy))
                    throw;
            }            
            // The input collection is returned unchanged as a reference, whether or not the update
            // succeeded.
            return entityCollection;
        }		
        #endregion Update Methods
               
        #region Save Methods            
        /// <summary>
        ///	Saves a row in the datasource.  If the primary key exists, the record is updated otherwise it is added as a new record.
        /// </summary>
        /// <param name="entity">The <c>XcmDetailTable</c> object to be saved.</param>
        /// <returns>Returns the saved entity.</returns>
        [DataObjectMethod(DataObjectMethodType.Update)]
        public override XcmDetailTable Save(XcmDetailTable entity)
        {
            SecurityContext.IsAuthorized("Save");
			
			// Validation runs before the insert-or-update decision. An invalid entity is never
			// sent to the provider.
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Save", entity.Error);
			}
            TransactionManager transactionManager = null;
            try
            {
                // This is read before the transaction is ensured, so that a caller's transaction
                // is not committed here.
                bool isCallerTransScope = ConnectionScope.Current.HasTransaction;
                transactionManager = ConnectionScope.ValidateOrCreateTransaction();
                
				// The provider decides between insert and update, based on whether the primary key
				// exists. Its return value is not used. The passed entity is returned instead.
				ConnectionScope.Current.DataProvider.XcmDetailTableProvider.Save(transactionManager, entity);
										
                if (!isCallerTransScope)
                    if (transactionManager != null && transactionManager.IsOpen)
                        transactionManager.Commit();                	
	        }
            catch (Exception ex)
            {
                if((transactionManager != null) && transactionManager.IsOpen)
                    transactionManager.Rollback();
                
                if(DomainUtil.HandleException(ex, layerExceptionPolicy))
                    throw;
            }
            // The same entity instance is returned even if the save failed and the exception
            // policy swallowed the error.
            return entity;
        }        

        /// <summary>
        ///	Save a collection of type <see cref="XcmDetailTable"/>.
        /// </summary>
        /// <param name="entityCollection">List of <see cref="XcmDetailTable"/> to save.</param>
        [DataObjectMethod(DataObjectMethodType.Update)]
        public virtual TList<XcmDetailTable> Save(TList<XcmDetailTable> entityCollection)
        {
            SecurityContext.IsAuthorized("Save");
			
            // A single invalid item rejects the whole save batch before any database work.
            if (!entityCollection.IsValid)
            {
                throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList(entityCollection));
            }
			
            TransactionManager transactionManager = null;
            try
            {
                bool isCallerTransScope = ConnectionScope.Current.HasTransaction;
                transactionManager = ConnectionScope.ValidateOrCreateTransaction();
                
                // The items are saved within one transaction. A failure rolls back all saves made
                // by this call.
                ConnectionScope.Current.DataProvider.XcmDetailTableProvider.Save(transactionManager, entityCollection);
				
                if (!isCallerTransScope)
                    if (transactionManager != null && transactionManager.IsOpen)
                        transactionManager.Commit();                		
            }
            catch (Exception ex)
            {
                if((transactionManager != null) && transactionManager.IsOpen)
                    transactionManager.Rollback();
                
                if(DomainUtil.HandleException(ex, layerExceptionPolicy))
                    throw;
            }
            return entityCollection;
        }        
        #endregion
        
		#region Delete Methods

        /// <summary>
        /// Deletes a row from the DataSource.
        /// </summary>
        /// <param name="entity">The <c>XcmDetailTable</c> object to delete.</param>
        /// <returns>Returns true if delete was successful.</returns>
        [DataObjectMethod(DataObjectMethodType.Delete)]
        public override bool Delete(XcmDetailTable entity)
        {
            SecurityContext.IsAuthorized("Delete");
			
			// Delete also requires a valid entity. The key-based Delete overload skips this check.
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Delete", entity.Error);
			}
            bool success = false;
            TransactionManager transactionManager = null;
            try
            {
                // Captured before the transaction is ensured, for the commit-ownership decision
                // below.
                bool isCallerTransScope = ConnectionScope.Current.HasTransaction;
                transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				success =  ConnectionScope.Current.DataProvider.XcmDetailTableProvider.Delete(transactionManager, entity);
	
                if (!isCallerTransScope)
                    if (transactionManager != null && transactionManager.IsOpen)
                        transactionManager.Commit();
            }
            catch (Exception ex)
            {
                if((transactionManager != null) && transactionManager.IsOpen)
                    transactionManager.Rollback();
                
                if(DomainUtil.HandleException(ex, layerExceptionPolicy))
                    throw;
            }
            
            return success;			            
        }		
        
        /// <summary>
        /// Deletes a list of <c>XcmDetailTable</c>.
        /// </summary>
        /// <param name="entityCollection">List of <c>XcmDetailTable</c> to delete.</param>
        [DataObjectMethod(DataObjectMethodType.Delete)]	
        public virtual TList<XcmDetailTable> Delete(TList<XcmDetailTable> entityCollection)
        {
            SecurityContext.IsAuthorized("Delete");
			
            // One invalid item blocks deleting the whole collection.
            if (!entityCollection.IsValid)
            {
                throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList(entityCollection));
            }
			
            TransactionManager transactionManager = null;
            try
            {
                bool isCallerTransScope = ConnectionScope.Current.HasTransaction;
                transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				// Deletes run within one transaction. A failure part-way rolls back the earlier
				// deletes from this call.
				ConnectionScope.Current.DataProvider.XcmDetailTableProvider.Delete(transactionManager, entityCollection);
				
                if (!isCallerTransScope)
                    if (transactionManager != null && transactionManager.IsOpen)
                        transactionManager.Commit();                				
            }
            catch (Exception ex)
            {
                if((transactionManager != null) && transactionManager.IsOpen)
                    transactionManager.Rollback();
                
                if(DomainUtil.HandleException(ex, layerExceptionPolicy))
                    throw;
            }	
            return entityCollection;
        }
        
        /// <summary>
        /// Deletes a row from the DataSource by primary key.
        /// </summary>
        /// <param name="key"><see cref="XcmDetailTableKey"/> Key</param>
        /// <returns>Returns true if operation is successful.</returns>
        public bool Delete(XcmDetailTableKey key)
        {
          // A null key throws NullReferenceException here, before authorization.
          return Delete(key.XcmDetail_Id);
        }
        
        /// <summary>
        /// Deletes a row from the DataSource by primary key.
        /// </summary>
        /// <param name="xcmDetail_Id">. Primary Key.</param>
        /// <returns>Returns true if operation is successful.</returns>
        [DataObjectMethod(DataObjectMethodType.Delete)]
        public virtual bool Delete(System.Int32 xcmDetail_Id)
        {
            // No entity validation is done here. Only the key value is sent to the provider.
            SecurityContext.IsAuthorized("Delete");
			
            bool success = false;
            TransactionManager transactionManager = null;
            try
            {
                bool isCallerTransScope = ConnectionScope.Current.HasTransaction;
                transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				
                // False is returned when the provider reports no deletion, or when an error is
                // swallowed.
                success = ConnectionScope.Current.DataProvider.XcmDetailTableProvider.Delete(transactionManager, xcmDetail_Id);				

                if (!isCallerTransScope)
                    if (transactionManager != null && transactionManager.IsOpen)
                        transactionManager.Commit();                		
            }
            catch (Exception ex)
            {
                if((transactionManager != null) && transactionManager.IsOpen)
                    transactionManager.Rollback();
                
                if(DomainUtil.HandleException(ex, layerExceptionPolicy))
                    throw;
            }
            return success;           
        }		
		
		#endregion Delete Methods

        #region DeepLoad Methods
        
        /// <summary>
        /// Gets a row from the DataSource based on its primary key and deeply loads the rows including all nested levels.
        /// </summary>
        /// <param name="xcmDetail_Id">Primary Key.</param>
        /// <param name="deep">If true, deep load nested objects.</param>
        /// <param name="deepLoadType">Type of deep load method to use.</param>
        /// <param name="childTypes">XcmDetailTable Type Array to Include.</param>
        /// <returns><see cref="XcmDetailTable"/> instance</returns>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public virtual XcmDetailTable DeepLoadByXcmDetail_Id(System.Int32 xcmDetail_Id, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
        {
            // Authorization is checked under "DeepLoadByXcmDetail_Id", and then again under
            // "GetByXcmDetail_Id" and "DeepLoad" by the calls below. The caller needs all three
            // permissions.
            SecurityContext.IsAuthorized("DeepLoadByXcmDetail_Id");
		
            bool isTransactionOpen = ConnectionScope.Current.HasTransaction;
			// The row is fetched and deep-loaded in two separate calls. Each call ensures its own
			// transaction through the connection scope.
			XcmDetailTable entity =  GetByXcmDetail_Id(xcmDetail_Id);
			// When no row matches, or a read error is swallowed, null is returned without
			// attempting a deep load.
			if(entity !=null)
			 DeepLoad(entity, deep, deepLoadType, childTypes);

            return entity;
        }
                
		/// <summary>
		///	Deep Loads the <see cref="XcmDetailTable"/> object.
		/// </summary>
        /// <param name="entity">The entity, which should be loaded.</param>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public virtual void DeepLoad(XcmDetailTable entity)
        {
			// With deep false and an empty type array, only the entity's immediate child
			// properties are loaded.
			this.DeepLoad(entity, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
        }
									
		/// <summary>
		/// Deep Loads the <see cref="XcmDetailTable"/> object.
		/// </summary>
        /// <param name="entity">The entity, which should be loaded.</param>
		/// <param name="deep">If true, deep loads the nested objects</param>
		/// <remarks>This method loads one or more levels.</remarks>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public virtual void DeepLoad(XcmDetailTable entity, bool deep)
        {
			this.DeepLoad(entity, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
        }
				
        /// <summary>
        /// Deep Loads the <see cref="XcmDetailTable"/> object with criteria based of the child 
        /// property collections only N-Levels Deep based on the deepLoadType.
        /// </summary> 
        /// <param name="entity">The entity, which should be loaded.</param> 
        /// <param name="deep">If true, deep loads the nested objects.</param>
        /// <param name="deepLoadType">Type of deep load method to use.</param>
        /// <param name="childTypes"><see cref="XcmDetailTable"/> Type Array to Include or Exclude from load.</param>
		/// <remarks>This methods loads more levels.</remarks>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public virtual void DeepLoad(XcmDetailTable entity, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
        {
            // The entity is filled in place. Nothing is returned, and on a swallowed error the
            // entity is left partly or wholly unloaded.
            SecurityContext.IsAuthorized("DeepLoad");
			
			TransactionManager transactionManager = null;

            try
            {
                  transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

                  ConnectionScope.Current.DataProvider.XcmDetailTableProvider.DeepLoad(transactionManager, entity, deep, deepLoadType, childTypes);
            }
            catch (Exception ex)
            {
                if((transactionManager != null) && transactionManager.IsOpen)
                    transactionManager.Rollback();
                
                if(DomainUtil.HandleException(ex, layerExceptionPolicy))
                    throw;
            }
        }   
        
        /// <summary>
        /// Deep Loads the items in the collection  (Full Loading: <see cref="DeepLoadType.IncludeChildren"/>).
        /// </summary>
        /// <param name="entityCollection">The collection of item to load.</param>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public virtual void DeepLoad(TList<XcmDetailTable> entityCollection)
        {
            // This uses the same defaults as the single-entity overload: not deep, include
            // children, no type filter.
            DeepLoad(entityCollection,false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
        }	
        
        /// <summary>
        /// Deep Loads the items in the collection.
        /// </summary>
        /// <param name="entityCollection">The collection of item to load.</param>
        /// <param name="deep">If true, also deep loads nested objects.</param>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public virtual void DeepLoad(TList<XcmDetailTable> entityCollection, bool deep)
        {
            DeepLoad(entityCollection,deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
        }			
					
		/// <summary>
		/// Deep Loads the items in the collection.
		/// </summary>
		/// <param name="entityCollection">The collection of item to load.</param>
		/// <param name="deep">If true, also deep loads nested objects.</param>
		/// <param name="deepLoadType">Type of deep load method to use.</param>
		/// <param name="childTypes">XcmDetailTable Type Array to Include/Exclude.</param>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public override void DeepLoad(TList<XcmDetailTable> entityCollection, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
        {
            SecurityContext.IsAuthorized("DeepLoad");
			TransactionManager transactionManager = null;

            try
            {
                transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                				
				// The whole collection is loaded in one provider call, under one transaction
				// scope.
				ConnectionScope.Current.DataProvider.XcmDetailTableProvider.DeepLoad(transactionManager, entityCollection, deep, deepLoadType, childTypes); 
            }
            catch (Exception ex)
            {
                if((transactionManager != null) && transactionManager.IsOpen)
                    transactionManager.Rollback();
                
                if(DomainUtil.HandleException(ex, layerExceptionPolicy))
                    throw;
            }
        }

        #endregion
        
		#region DeepSave Methods

		/// <summary>
		/// Deep Save the <see cref="XcmDetailTable"/> object.
		/// </summary>
        /// <param name="entity">Entity, which should be saved.</param>
		/// <returns>Success or faliure.</returns>
        [DataObjectMethod(DataObjectMethodType.Update)]
        public override bool DeepSave(XcmDetailTable entity)
        {
            // With IncludeChildren and an empty type array, the save covers the entity and its
            // child collections, with no type filter.
            return DeepSave(entity, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
        }
		
        /// <summary>
        /// Deep Save the <c>XcmDetailTable</c> object.
        ///	Save all changed, added or deleted collections.
		/// </summary>
        /// <param name="entity">Entity which should be saved.</param>
        /// <param name="deepSaveType">Method used to save entity.</param>
        /// <param name="childTypes">XcmDetailTable Types.</param>
		/// <returns>Success or faliure.</returns>
        [DataObjectMethod(DataObjectMethodType.Update)]
        public override bool DeepSave(XcmDetailTable entity, DeepSaveType deepSaveType, params Type[] childTypes)
        {
            SecurityContext.IsAuthorized("DeepSave");
			
            // This throws before any transaction is opened. Unlike Save, no error text from the
            // entity is attached to the exception.
            if (!entity.IsValid)
            {
                throw new EntityNotValidException(entity, "DeepSave");
            }

            bool success = false;
            TransactionManager transactionManager = null;
            try
            {
                // This is read before the transaction is ensured, so that only a transaction
                // created here is committed.
                bool isCallerTransScope = ConnectionScope.Current.HasTransaction;
                transactionManager = ConnectionScope.ValidateOrCreateTransaction();				

				// The entity and its related collections are saved under one transaction. A
				// failure rolls back the whole graph.
				success = ConnectionScope.Current.DataProvider.XcmDetailTableProvider.DeepSave(transactionManager, entity, deepSaveType, childTypes);
								
                if (!isCallerTransScope)
                    if (transactionManager != null && transactionManager.IsOpen)
                        transactionManager.Commit();          
            }
            catch (Exception ex)
            {
                if((transactionManager != null) && transactionManager.IsOpen)
                    transactionManager.Rollback();
                
                if(DomainUtil.HandleException(ex, layerExceptionPolicy))
                    throw;
            }
            return success;
        }
		
		/// <summary>
		/// Deep Save the <see cref="TList&lt;XcmDetailTable&gt;"/> collection.
		/// </summary>
        /// <param name="entityCollection">Entities, which should be saved.</param>
		/// <returns>Success or failure.</returns>
        [DataObjectMethod(DataObjectMethodType.Update)]
        public virtual bool DeepSave(TList<XcmDetailTable> entityCollection)
        {
            return DeepSave(entityCollection, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
        }
		
        /// <summary>
        /// Deep Save the <c>XcmDetailTable</c> object.
        ///	Save all changed, added or deleted collections.
		/// </summary>
		/// <param name="entityCollection">Entities, which should be saved.</param>
		/// <param name="deepSaveType">Method used to save entity.</param>
        /// <param name="childTypes">XcmDetailTable Types.</param>
		/// <returns>Success or faliure.</returns>
        [DataObjectMethod(DataObjectMethodType.Update)]
        public override bool DeepSave(TList<XcmDetailTable> entityCollection, DeepSaveType deepSaveType, params Type[] childTypes)		
        {
            SecurityContext.IsAuthorized("DeepSave");
			
			// The whole collection must be valid. The exception carries no per-item error text.
			if (!entityCollection.IsValid)
            {
                throw new EntityNotValidException(entityCollection, "DeepSave");
            }

            bool success = false;
            TransactionManager transactionManager = null;
            
            try
            {
                bool isCallerTransScope = ConnectionScope.Current.HasTransaction;
                transactionManager = ConnectionScope.ValidateOrCreateTransaction();				

				// All entities and their children are saved under one transaction, and the call
				// commits only if it owns that transaction.
				success = ConnectionScope.Current.DataProvider.XcmDetailTableProvider.DeepSave(transactionManager, entityCollection, deepSaveType, childTypes);
                
                if (!isCallerTransScope)
                    if (transactionManager != null && transactionManager.IsOpen)
                        transactionManager.Commit();          
            }
            catch (Exception ex)
            {
                if((transactionManager != null) && transactionManager.IsOpen)
                    transactionManager.Rollback();
                
                if(DomainUtil.HandleException(ex, layerExceptionPolicy))
                    throw;
            }
            // This stays false when the exception policy swallows a failure.
            return success;
        }
		
		#endregion DeepSave Methods		
}
#endregion
}
