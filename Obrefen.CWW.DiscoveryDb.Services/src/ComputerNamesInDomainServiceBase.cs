#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlTypes;
using System.Xml.Serialization;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Entities;

#endregion

namespace Obrefen.CWW.DiscoveryDb.Services
{
    /// <summary>
    /// The Service Base class for ComputerNamesInDomain objects.
    /// </summary>
    [DataObject, CLSCompliant(true)]
    public class ComputerNamesInDomainServiceBase : ServiceBase<ComputerNamesInDomain, ComputerNamesInDomainKey>
    {
        #region Constructors
        #region CreateComputerNamesInDomain

        /// <summary>
        /// Method to create an instance of a <see cref="ComputerNamesInDomain"/>
        /// </summary>
        /// <param name="cnd_DomainPk">Cnd_DomainPk.</param> 
        /// <param name="cnd_CompName">Cnd_CompName.</param> 
        /// <returns>An instance of a <see cref="ComputerNamesInDomain"/>.</returns>
        public static ComputerNamesInDomain CreateComputerNamesInDomain(System.Int32 cnd_DomainPk, System.String cnd_CompName)
        {
            // Only builds the object in memory, with no database call and no authorization check.
            // Fields not set here keep their defaults.
            ComputerNamesInDomain _computerNamesInDomain = new ComputerNamesInDomain();
            _computerNamesInDomain.Cnd_DomainPk = cnd_DomainPk;
            _computerNamesInDomain.Cnd_CompName = cnd_CompName;
            return _computerNamesInDomain;
        }

        #endregion
        #endregion

        #region SecurityContext

        /// <summary>
        /// One static instance is shared by every service instance and thread. Every public
        /// operation checks it first with its own operation name.
        /// </summary>
        private static SecurityContext<ComputerNamesInDomain> securityContext = new SecurityContext<ComputerNamesInDomain>();

        /// <summary>
        /// Provides access to the SecurityContext.
        /// </summary>
        public static SecurityContext<ComputerNamesInDomain> SecurityContext { get { return securityContext; } }
        #endregion

        #region Public & Protected methods



        #region GetByCnd_DomainPk

        /// <summary>
        /// Gets a TList&lt;ComputerNamesInDomain&gt; class based on Cnd_DomainPk.
        /// </summary>		
        /// <param name="cnd_DomainPk">Cnd_DomainPk.</param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public virtual TList<ComputerNamesInDomain> GetByCnd_DomainPk(System.Int32 cnd_DomainPk)
        {
            // Uses the first page of at most defaultMaxRecords rows (10000). With 12000 matching
            // rows, only 10000 come back, and the discarded count would still report 12000.
            int count = -1;
            return GetByCnd_DomainPk(cnd_DomainPk, 0, ComputerNamesInDomainServiceBase.defaultMaxRecords, out count);
        }
		
        /// <summary>
        /// Gets a TList&lt;ComputerNamesInDomain&gt; class based on Cnd_DomainPk.
        /// </summary>		
        /// <param name="cnd_DomainPk">Cnd_DomainPk.</param>
        /// <param name="start">Start index.</param>
        /// <param name="pageLength">Number of items in the page.</param>
        /// <param name="totalCount">Total count of items.</param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public virtual TList<ComputerNamesInDomain> GetByCnd_DomainPk(System.Int32 cnd_DomainPk, int start, int pageLength, out int totalCount)
        {
            SecurityContext.IsAuthorized("GetByCnd_DomainPk");
            TList<ComputerNamesInDomain> tmp = null;
            // Set before the try so the out parameter is always assigned. When the policy swallows
            // a failure, the caller gets -1 and a null list, which tells it that no count was
            // read.
            totalCount = -1;
            TransactionManager transactionManager = null;
            try
            {
                // Reads pass noTranByDefault (false). ValidateOrCreateTransaction gets that flag
                // here, while the write methods call it with no argument. Reads never commit, so a
                // transaction they start is only ever rolled back on failure.
                transactionManager = ConnectionScope.ValidateOrCreateTransaction(ComputerNamesInDomainServiceBase.noTranByDefault);

                tmp = new TList<ComputerNamesInDomain>(ConnectionScope.Current.DataProvider.ComputerNamesInDomainProvider.GetByCnd_DomainPk(transactionManager, cnd_DomainPk, start, pageLength, out totalCount));
            }
            catch (Exception ex)
            {
                // On a read failure, an open transaction is rolled back, and this includes one the
                // caller started earlier.
                if (transactionManager != null && transactionManager.IsOpen)
                    transactionManager.Rollback();
                // When the policy does not ask for a rethrow, tmp stays null and is returned as an
                // empty result. Callers cannot tell that from a missing domain without checking
                // for null.
                if (DomainUtil.HandleException(ex, ComputerNamesInDomainServiceBase.layerExceptionPolicy))
                    throw;
            }

            return tmp;
        }
        #endregion
        
		
        #region Get

        /// <summary>
        /// Gets a ComputerNamesInDomain object from the DataSource based on its table key.
        /// </summary>
        /// <param name="key">The unique identifier of the object.</param>
        /// <returns>Returns a ComputerNamesInDomain object.</returns>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public override ComputerNamesInDomain Get(ComputerNamesInDomainKey key)
        {
            // key must not be null. Dereferencing it here throws NullReferenceException before
            // authorization, and outside the exception policy.
            return GetByCnd_PrimKey(key.Cnd_PrimKey);
        }

        /// <summary>
        /// Gets a ComputerNamesInDomain object based on Cnd_DomainPk, Cnd_CompName.
        /// </summary>		
        /// <param name="cnd_DomainPk">Cnd_DomainPk.</param>
        /// <param name="cnd_CompName">Cnd_CompName.</param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public virtual ComputerNamesInDomain GetByCnd_DomainPkCnd_CompName(System.Int32 cnd_DomainPk, System.String cnd_CompName)
        {
            int count = -1;
            // The lookup on Cnd_DomainPk and Cnd_CompName returns one entity. Paging is still
            // passed through with start 0 and defaultMaxRecords.
            return GetByCnd_DomainPkCnd_CompName(cnd_DomainPk, cnd_CompName, 0, ComputerNamesInDomainServiceBase.defaultMaxRecords, out count);
        }
		
        /// <summary>
        /// Gets a ComputerNamesInDomain object based on Cnd_DomainPk, Cnd_CompName.
        /// </summary>		
        /// <param name="cnd_DomainPk">Cnd_DomainPk.</param>
        /// <param name="cnd_CompName">Cnd_CompName.</param>
        /// <param name="start">Start index.</param>
        /// <param name="pageLength">Number of items in the page.</param>
        /// <param name="totalCount">Total count of items.</param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public virtual ComputerNamesInDomain GetByCnd_DomainPkCnd_CompName(System.Int32 cnd_DomainPk, System.String cnd_CompName, int start, int pageLength, out int totalCount)
        {
            SecurityContext.IsAuthorized("GetByCnd_DomainPkCnd_CompName");
            totalCount = -1;
            ComputerNamesInDomain tmp = null;
            TransactionManager transactionManager = null;
            try
            {
                transactionManager = ConnectionScope.ValidateOrCreateTransaction(ComputerNamesInDomainServiceBase.noTranByDefault);

                tmp = ConnectionScope.Current.DataProvider.ComputerNamesInDomainProvider.GetByCnd_DomainPkCnd_CompName(transactionManager, cnd_DomainPk, cnd_CompName, start, pageLength, out totalCount);
            }
            catch (Exception ex)
            {
                if (transactionManager != null && transactionManager.IsOpen)
                    transactionManager.Rollback();
                if (DomainUtil.HandleException(ex, ComputerNamesInDomainServiceBase.layerExceptionPolicy))
                    throw;
            }

            return tmp;
        }
        #endregion
        
		
        #region GetByCnd_PrimKey

        /// <summary>
        /// Gets a ComputerNamesInDomain object based on Cnd_PrimKey.
        /// </summary>		
        /// <param name="cnd_PrimKey">Cnd_PrimKey.</param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public virtual ComputerNamesInDomain GetByCnd_PrimKey(System.Int32 cnd_PrimKey)
        {
            int count = -1;
            // Delegates with start 0 and the 10000-row cap. The total count is not exposed to
            // callers of this overload.
            return GetByCnd_PrimKey(cnd_PrimKey, 0, ComputerNamesInDomainServiceBase.defaultMaxRecords, out count);
        }
		
        /// <summary>
        /// Gets a ComputerNamesInDomain object based on Cnd_PrimKey.
        /// </summary>		
        /// <param name="cnd_PrimKey">Cnd_PrimKey.</param>
        /// <param name="start">Start index.</param>
        /// <param name="pageLength">Number of items in the page.</param>
        /// <param name="totalCount">Total count of items.</param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public virtual ComputerNamesInDomain GetByCnd_PrimKey(System.Int32 cnd_PrimKey, int start, int pageLength, out int totalCount)
        {
            SecurityContext.IsAuthorized("GetByCnd_PrimKey");
            totalCount = -1;
            ComputerNamesInDomain tmp = null;
            TransactionManager transactionManager = null;
            try
            {
                transactionManager = ConnectionScope.ValidateOrCreateTransaction(ComputerNamesInDomainServiceBase.noTranByDefault);

                tmp = ConnectionScope.Current.DataProvider.ComputerNamesInDomainProvider.GetByCnd_PrimKey(transactionManager, cnd_PrimKey, start, pageLength, out totalCount);
            }
            catch (Exception ex)
            {
                if (transactionManager != null && transactionManager.IsOpen)
                    transactionManager.Rollback();
                if (DomainUtil.HandleException(ex, ComputerNamesInDomainServiceBase.layerExceptionPolicy))
                    throw;
            }

            return tmp;
        }
        #endregion
		
        #region GetAll
        /// <summary>
        /// Gets All ComputerNamesInDomain objects.
        /// </summary>
        /// <returns>A list of ComputerNamesInDomain objects.</returns>
        public override TList<ComputerNamesInDomain> GetAll()
        {
            int count = -1;
            // GetAll without paging is capped at defaultMaxRecords. Larger tables need the paged
            // overload, looping start forward by pageLength until totalCount is reached.
            return GetAll(0, ComputerNamesInDomainServiceBase.defaultMaxRecords, out count);
        }

        /// <summary>
        /// Gets a page of ComputerNamesInDomain objects.
        /// </summary>
        /// <param name="start">Start index.</param>
        /// <param name="pageLength">Number of items in the page.</param>
        /// <param name="totalCount">Total count of items.</param>
        /// <returns>A page of ComputerNamesInDomain objects.</returns>
        public virtual TList<ComputerNamesInDomain> GetAll(int start, int pageLength, out int totalCount)
        {
            SecurityContext.IsAuthorized("GetAll");
            TList<ComputerNamesInDomain> tmp = null;
            totalCount = -1;
            TransactionManager transactionManager = null;
            try
            {
                transactionManager = ConnectionScope.ValidateOrCreateTransaction(ComputerNamesInDomainServiceBase.noTranByDefault);

                tmp = ConnectionScope.Current.DataProvider.ComputerNamesInDomainProvider.GetAll(transactionManager, start, pageLength, out totalCount);
            }
            catch (Exception ex)
            {
                if (transactionManager != null && transactionManager.IsOpen)
                    transactionManager.Rollback();
                if (DomainUtil.HandleException(ex, ComputerNamesInDomainServiceBase.layerExceptionPolicy))
                    throw;
            }

            return tmp;
        }
        #endregion
		
        #region GetPaged
        /// <summary>
        /// Gets a page of rows from the table.
        /// </summary>
        /// <param name="totalCount">out parameter to get total records for query</param>
        /// <returns>Returns a TList&lt;ComputerNamesInDomain&gt; class.</returns>
        public virtual TList<ComputerNamesInDomain> GetPaged(out int totalCount)
        {
            // Null whereClause and orderBy mean the whole table in provider order, capped at
            // defaultMaxRecords.
            return GetPaged(null, null, 0, ComputerNamesInDomainServiceBase.defaultMaxRecords, out totalCount);
        }
		
        /// <summary>
        /// Gets a page of rows from the table.
        /// </summary>
        /// <param name="start">Start index.</param>
        /// <param name="pageLength">Number of items in the page.</param>
        /// <param name="totalCount">out parameter to get total records for query</param>
        /// <returns>Returns a TList&lt;ComputerNamesInDomain&gt; class.</returns>
        public virtual TList<ComputerNamesInDomain> GetPaged(int start, int pageLength, out int totalCount)
        {
            return GetPaged(null, null, start, pageLength, out totalCount);
        }
		
        /// <summary>
        /// Gets a page of rows from the table.
        /// </summary>
		/// <param name="whereClause">Specifies the criteria to include in the WHERE clause. When concatenating the statements, make sure to include the AND keyword between each condition. This parameter does not include the WHERE keyword.</param>
        /// <param name="orderBy">Specifies the expressions that define the sort order. The ORDER BY keywords are not included in this parameter.</param>
        /// <param name="start">Start index.</param>
        /// <param name="pageLength">Number of items in the page.</param>
        /// <param name="totalCount">out parameter to get total records for query</param>
        /// <returns>Returns a TList&lt;ComputerNamesInDomain&gt; class.</returns>
        public override TList<ComputerNamesInDomain> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
        {
            SecurityContext.IsAuthorized("GetPaged");
            TList<ComputerNamesInDomain> tmp = null;
            totalCount = -1;
            TransactionManager transactionManager = null;
            try
            {
                transactionManager = ConnectionScope.ValidateOrCreateTransaction(ComputerNamesInDomainServiceBase.noTranByDefault);

                tmp = ConnectionScope.Current.DataProvider.ComputerNamesInDomainProvider.GetPaged(transactionManager, whereClause, orderBy, start, pageLength, out totalCount);
            }
            catch (Exception ex)
            {
                if (transactionManager != null && transactionManager.IsOpen)
                    transactionManager.Rollback();
                if (DomainUtil.HandleException(ex, ComputerNamesInDomainServiceBase.layerExceptionPolicy))
                    throw;
            }

            return tmp;
        }
        #endregion
        
        /// <summary>
        /// Gets row count.
        /// </summary>
        /// <param name="whereClause">Specifies the criteria to include in the WHERE clause.
        /// When concatenating the statements, make sure to include the AND keyword between each condition. This parameter does not include the WHERE keyword.</param>
        public int GetTotalItems(string whereClause, out int totalCount)
        {
            // Runs a full page query only to get its count. The rows, up to 10000, are fetched and
            // discarded. The count is both returned and written to totalCount.
            GetPaged(whereClause, null, 0, ComputerNamesInDomainServiceBase.defaultMaxRecords, out totalCount);
            // Returns -1 if the policy swallowed a failure, because GetPaged sets totalCount to -1
            // first.
            return totalCount;
        }
	
        #region Find

        /// <summary>
        /// Find rows in the database that match the parameters.
        /// </summary>        
        /// <returns>Returns a TList&lt;ComputerNamesInDomain&gt; class.</returns>
        public virtual TList<ComputerNamesInDomain> Find(string whereClause)
        {
            int count = -1;
            return Find(whereClause, 0, ComputerNamesInDomainServiceBase.defaultMaxRecords, out count);
        }
		
        /// <summary>
        /// Find rows in the database that match the parameters.
        /// </summary>
        /// <param name="whereClause">Specifies the conditions that columns are compared to. This parameter does not include the <c>WHERE</c> keyword.</param>
        /// <param name="start">Start index.</param>
        /// <param name="pageLength">Number of items in the page.</param>
        /// <param name="totalCount">out parameter to get total records for query</param>
        /// <returns>Returns a TList&lt;ComputerNamesInDomain&gt; class.</returns>
        public override TList<ComputerNamesInDomain> Find(string whereClause, int start, int pageLength, out int totalCount)
        {
            SecurityContext.IsAuthorized("Find");
            TList<ComputerNamesInDomain> tmp = null;
            totalCount = -1;
            TransactionManager transactionManager = null;
            try
            {
                transactionManager = ConnectionScope.ValidateOrCreateTransaction(ComputerNamesInDomainServiceBase.noTranByDefault);

                tmp = ConnectionScope.Current.DataProvider.ComputerNamesInDomainProvider.Find(transactionManager, whereClause, start, pageLength, out totalCount);
            }
            catch (Exception ex)
            {
                if (transactionManager != null && transactionManager.IsOpen)
                    transactionManager.Rollback();
                if (DomainUtil.HandleException(ex, ComputerNamesInDomainServiceBase.layerExceptionPolicy))
                    throw;
            }

            return tmp;
        }
		
        /// <summary>
        /// Find rows in the database that match the parameters.
        /// </summary>
        /// <param name="parameters">Find rows using a collection of <see cref="SqlFilterParameter">SqlFilterParameters</see>.</param>
        /// <returns>Returns a TList&lt;ComputerNamesInDomain&gt; class.</returns>
        public virtual TList<ComputerNamesInDomain> Find(SqlFilterParameterCollection parameters)
        {
            // The cast to string picks the Find(parameters, orderBy) overload and means no ORDER
            // BY.
            return Find(parameters, (string)null);
        }
        
		/// <summary>
        /// Find rows in the database that match the parameters.
        /// </summary>
        /// <param name="parameters">Find rows using a collection of <see cref="SqlFilterParameter">SqlFilterParameters</see>.</param>
        /// <param name="orderBy">Specifies the sort criteria for the rows in the result set. This parameter does not include the <c>ORDER BY</c> keyword.</param>
        /// <returns>Returns a TList&lt;ComputerNamesInDomain&gt; class.</returns>
        public virtual TList<ComputerNamesInDomain> Find(SqlFilterParameterCollection parameters, string orderBy)
        {
            // Unlike the other paging wrappers, the count starts at 0 here, but the callee
            // overwrites it with -1 before querying anyway.
            int count = 0;
            return Find(parameters, orderBy, 0, ComputerNamesInDomainServiceBase.defaultMaxRecords, out count);
        }
        
		/// <summary>
        /// Find rows in the database that match the parameters.
        /// </summary>
        /// <param name="parameters">Find rows using a collection of <see cref="SqlFilterParameter">SqlFilterParameters</see>.</param>
        /// <param name="orderBy">Specifies the sort criteria for the rows in the result set. This parameter does not include the <c>ORDER BY</c> keyword.</param>
        /// <param name="start">Start index.</param>
        /// <param name="pageLength">Number of items in the page.</param>
        /// <param name="count">out parameter to get total records for query</param>
        /// <returns>Returns a TList&lt;ComputerNamesInDomain&gt; class.</returns>
        public virtual TList<ComputerNamesInDomain> Find(SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
        {
            SecurityContext.IsAuthorized("Find");
            TransactionManager transactionManager = null;
            TList<ComputerNamesInDomain> tmp = null;
            // Assigned before the try so the out parameter has -1 when a failure is swallowed.
            count = -1;
            try
            {
                transactionManager = ConnectionScope.ValidateOrCreateTransaction(ComputerNamesInDomainServiceBase.noTranByDefault);

                tmp = ConnectionScope.Current.DataProvider.ComputerNamesInDomainProvider.Find(transactionManager, parameters, orderBy, start, pageLength, out count);
            }
            catch (Exception ex)
            {
                if (transactionManager != null && transactionManager.IsOpen)
                    transactionManager.Rollback();
                if (DomainUtil.HandleException(ex, ComputerNamesInDomainServiceBase.layerExceptionPolicy))
                    throw;
            }

            return tmp;
        }
        #endregion
        

        #region Insert

        /// <summary>
        /// Inserts a ComputerNamesInDomain object.
        /// </summary>
        /// <param name="entity">ComputerNamesInDomain object.</param>		
        /// <returns>Returns true if operation suceeded.</returns>
        [DataObjectMethod(DataObjectMethodType.Insert)]
        public override bool Insert(ComputerNamesInDomain entity)
        {
            SecurityContext.IsAuthorized("Insert");
    
            // Validation runs before any transaction is opened. An invalid entity throws
            // EntityNotValidException straight to the caller, without a rollback and without
            // passing through the exception policy.
            if (!entity.IsValid)
            {
                throw new EntityNotValidException(entity,"Insert", entity.Error);
            }
    
            TransactionManager transactionManager = null;
            bool success = false;
            try 
            {
                // Read this flag before ValidateOrCreateTransaction. After that call a transaction
                // always exists, so reading it afterwards would always give true and nothing would
                // ever commit.
                bool withinTran = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
                success = ConnectionScope.Current.DataProvider.ComputerNamesInDomainProvider.Insert(transactionManager, entity);
				// Commit only when this call opened the transaction. If the caller already had
				// one, the caller owns commit and rollback, and committing here would end its unit
				// of work early.
				if (!withinTran && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
            }
            catch(Exception ex)
            {
                // The rollback happens before the exception policy runs. A failed write is
                // therefore undone even when the policy swallows the exception. An outer
                // transaction the caller passed in is rolled back too.
                if (transactionManager != null && transactionManager.IsOpen)
                    transactionManager.Rollback();
                // If HandleException returns false, the exception is swallowed. The method then
                // returns success as false, so callers must check the return value and not rely on
                // an exception.
                if (DomainUtil.HandleException(ex, ComputerNamesInDomainServiceBase.layerExceptionPolicy))
                    throw;
            }

            return success;
        }
		
        /// <summary>
        /// <para>Inserts a list of ComputerNamesInDomain objects.</para>
        /// </summary>
        /// <param name="entityCollection">List of <c>ComputerNamesInDomain</c> objects.</param>
        /// <returns>The list of inserted <c>ComputerNamesInDomain</c> objects</returns>
        [DataObjectMethod(DataObjectMethodType.Insert)]
        public virtual TList<ComputerNamesInDomain> Insert(TList<ComputerNamesInDomain> entityCollection)
        {
            SecurityContext.IsAuthorized("Insert");
             TransactionManager transactionManager = null;

             // An invalid collection throws before any row is written, so a batch is never partly
             // inserted because of validation. The message gathers the errors of every invalid
             // item.
             if (!entityCollection.IsValid)
             {
                 throw new EntityNotValidException(entityCollection,"Insert", DomainUtil.GetErrorsFromList(entityCollection));
             }

            try 
            {
                bool withinTran = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
                // All items are inserted inside one transaction. A failure on any item rolls back
                // the earlier ones when this call owns the transaction.
                ConnectionScope.Current.DataProvider.ComputerNamesInDomainProvider.Insert(transactionManager, entityCollection);
				if (!withinTran && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
            }
            catch(Exception ex)
            {
                if (transactionManager != null && transactionManager.IsOpen)
                    transactionManager.Rollback();
                if (DomainUtil.HandleException(ex, ComputerNamesInDomainServiceBase.layerExceptionPolicy))
                    throw;
            }

            // Returns the same collection that was passed in, even when the policy swallowed a
            // failure. Its return is not a success signal.
            return entityCollection;
        }
        
        #endregion
        
        #region Update

        /// <summary>
        /// Updates the specified entity.
        /// </summary>
        /// <param name="entity">ComputerNamesInDomain object.</param>
        /// <returns>Returns true if operation suceeded.</returns>
        [DataObjectMethod(DataObjectMethodType.Update)]
        public override bool Update(ComputerNamesInDomain entity)
        {
            SecurityContext.IsAuthorized("Update");
    
            if (!entity.IsValid)
            {
                // Update refuses invalid entities the same way Insert does, before any database
                // work.
                throw new EntityNotValidException(entity,"Update", entity.Error);
            }
    
            TransactionManager transactionManager = null;
            bool success = false;
            try
            {
                bool withinTran = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
                success = ConnectionScope.Current.DataProvider.ComputerNamesInDomainProvider.Update(transactionManager, entity);
				if (!withinTran && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
            }
            catch (Exception ex)
            {
                if (transactionManager != null && transactionManager.IsOpen)
                    transactionManager.Rollback();
                if (DomainUtil.HandleException(ex, ComputerNamesInDomainServiceBase.layerExceptionPolicy))
                    throw;
            }

            return success;
        }
        
        /// <summary>
        /// <para>Updates the specified entity.</para>
        /// </summary>
        /// <param name="entityCollection"><see cref="ComputerNamesInDomain"/> object.</param>
        /// <returns>Returns the updated entity.</returns>
        [DataObjectMethod(DataObjectMethodType.Update)]
        public virtual TList<ComputerNamesInDomain> Update(TList<ComputerNamesInDomain> entityCollection)
        {
            SecurityContext.IsAuthorized("Update");

            if (!entityCollection.IsValid)
            {
                throw new EntityNotValidException(entityCollection,"Update", DomainUtil.GetErrorsFromList(entityCollection));
            }

            TransactionManager transactionManager = null;
            try
            {
                bool withinTran = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
                // The whole batch shares one transaction, committed once at the end only if this
                // call created it.
                ConnectionScope.Current.DataProvider.ComputerNamesInDomainProvider.Update(transactionManager, entityCollection);
				if (!withinTran && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
            }
            catch (Exception ex)
            {
                if (transactionManager != null && transactionManager.IsOpen)
                    transactionManager.Rollback();
                if (DomainUtil.HandleException(ex, ComputerNamesInDomainServiceBase.layerExceptionPolicy))
                    throw;
            }

            // Returns the input collection whether or not the update succeeded under a swallowing
            // policy.
            return entityCollection;
        }
        #endregion
        
        #region Save

        /// <summary>
        /// Saves the specified entity.
        /// </summary>
        /// <param name="entity">ComputerNamesInDomain object.</param>
        /// <returns>Returns the saved entity.</returns>
        [DataObjectMethod(DataObjectMethodType.Update)]
        public override ComputerNamesInDomain Save(ComputerNamesInDomain entity)
        {
            SecurityContext.IsAuthorized("Save");
            if (!entity.IsValid)
            {
                throw new EntityNotValidException(entity,"Save", entity.Error);
            }
            
            TransactionManager transactionManager = null;
            try
            {
                bool withinTran = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
                // The provider's return value is ignored. The entity itself is returned, so a
                // swallowed failure still returns the passed-in entity.
                ConnectionScope.Current.DataProvider.ComputerNamesInDomainProvider.Save(transactionManager, entity);
				if (!withinTran && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
            }
            catch(Exception ex)
            {
                if (transactionManager != null && transactionManager.IsOpen)
                    transactionManager.Rollback();
                if (DomainUtil.HandleException(ex, ComputerNamesInDomainServiceBase.layerExceptionPolicy))
                    throw;
            }

            return entity;
        }
        
        /// <summary>
        /// <para>Saves the specified entity.</para>
        /// </summary>
        /// <param name="entityCollection"><see cref="ComputerNamesInDomain"/> object.</param>
        /// <returns>Returns the updated entity.</returns>
        [DataObjectMethod(DataObjectMethodType.Update)]
        public virtual TList<ComputerNamesInDomain> Save(TList<ComputerNamesInDomain> entityCollection)
        {
            SecurityContext.IsAuthorized("Save");
    
            if (!entityCollection.IsValid)
            {
                throw new EntityNotValidException(entityCollection,"Save", DomainUtil.GetErrorsFromList(entityCollection));
            }
    
            TransactionManager transactionManager = null;
            try
            {
                bool withinTran = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
                // All entities in the list are saved in one transaction.
                ConnectionScope.Current.DataProvider.ComputerNamesInDomainProvider.Save(transactionManager, entityCollection);
				if (!withinTran && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
            }
            catch (Exception ex)
            {
                if (transactionManager != null && transactionManager.IsOpen)
                    transactionManager.Rollback();
                if (DomainUtil.HandleException(ex, ComputerNamesInDomainServiceBase.layerExceptionPolicy))
                    throw;
            }

            return entityCollection;
        }
        #endregion

        #region Delete

        /// <summary>
        /// Deletes the specified entity.
        /// </summary>
        /// <param name="entity">ComputerNamesInDomain object.</param>
        /// <returns>Returns true if operation suceeded.</returns>
        [DataObjectMethod(DataObjectMethodType.Delete)]
        public override bool Delete(ComputerNamesInDomain entity)
        {
            SecurityContext.IsAuthorized("Delete");

            // Even a delete requires the entity to pass validation. A row whose entity fails
            // validation must be deleted through Delete(int) by key.
            if (!entity.IsValid)
            {
                throw new EntityNotValidException(entity,"Delete", entity.Error);
            }
    
            TransactionManager transactionManager = null;
            bool success = false;
            try
            {
                bool withinTran = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
                success = ConnectionScope.Current.DataProvider.ComputerNamesInDomainProvider.Delete(transactionManager, entity);
				if (!withinTran && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
            }
            catch (Exception ex)
            {
                if (transactionManager != null && transactionManager.IsOpen)
                    transactionManager.Rollback();
                if (DomainUtil.HandleException(ex, ComputerNamesInDomainServiceBase.layerExceptionPolicy))
                    throw;
            }

            return success;
        }
		
        /// <summary>
        /// <para>Deletes a list of <see cref="ComputerNamesInDomain"/> objects.</para>
        /// </summary>
        /// <param name="entityCollection">List of <c>ComputerNamesInDomain</c> objects.</param>
        /// <returns>The list of deleted <c>ComputerNamesInDomain</c> objects</returns>
        [DataObjectMethod(DataObjectMethodType.Delete)]
        public virtual TList<ComputerNamesInDomain> Delete(TList<ComputerNamesInDomain> entityCollection)
        {
            SecurityContext.IsAuthorized("Delete");
    
             if (!entityCollection.IsValid)
             {
                 throw new EntityNotValidException(entityCollection,"Delete", DomainUtil.GetErrorsFromList(entityCollection));
             }

            TransactionManager transactionManager = null;
            try
            {
                bool withinTran = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
                // All deletions share one transaction, so either all are committed or, on failure,
                // all are rolled back when this call owns it.
                ConnectionScope.Current.DataProvider.ComputerNamesInDomainProvider.Delete(transactionManager, entityCollection);
				if (!withinTran && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
            }
            catch (Exception ex)
            {
                if (transactionManager != null && transactionManager.IsOpen)
                    transactionManager.Rollback();
                if (DomainUtil.HandleException(ex, ComputerNamesInDomainServiceBase.layerExceptionPolicy))
                    throw;
            }

            return entityCollection;
        }
        
        /// <summary>
        /// Deletes a row in the DataSource.
        /// </summary>
        /// <param name="key">The unique identifier of the row to delete.</param>
        /// <returns>Returns true if operation suceeded.</returns>
        public bool Delete(ComputerNamesInDomainKey key)
        {
            // key must not be null. The key delete skips entity validation and checks
            // authorization only in Delete(int).
            return Delete(key.Cnd_PrimKey);
        }


        /// <summary>
        /// Deletes a row in the DataSource.
        /// </summary>
        /// <param name="cnd_PrimKey">Cnd_PrimKey.</param>
        /// <returns>Returns true if operation suceeded.</returns>		
        [DataObjectMethod(DataObjectMethodType.Delete)]
        public virtual bool Delete(System.Int32 cnd_PrimKey)
        {
            SecurityContext.IsAuthorized("Delete");

            bool success = false;
            TransactionManager transactionManager = null;
            try
            {
                bool withinTran = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
                // Deleting by primary key needs no loaded entity. success reports the provider's
                // result, for example false when no row matched.
                success = ConnectionScope.Current.DataProvider.ComputerNamesInDomainProvider.Delete(transactionManager, cnd_PrimKey);
				if (!withinTran && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
            }
            catch (Exception ex)
            {
                if (transactionManager != null && transactionManager.IsOpen)
                    transactionManager.Rollback();
                if (DomainUtil.HandleException(ex, ComputerNamesInDomainServiceBase.layerExceptionPolicy))
                    throw;
            }

            return success;
        }
        #endregion
        
        #region DeepLoad Methods

        /// <summary>
        /// Deep Loads by Cnd_DomainPkCnd_CompName
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public virtual ComputerNamesInDomain DeepLoadByCnd_DomainPkCnd_CompName(System.Int32 cnd_DomainPk, System.String cnd_CompName, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
        {
			SecurityContext.IsAuthorized("DeepLoadByCnd_DomainPkCnd_CompName");

            bool withinTran = ConnectionScope.Current.HasTransaction;
            // The lookup runs its own authorization check "GetByCnd_DomainPkCnd_CompName" in
            // addition to the one above, so callers need both permissions.
            ComputerNamesInDomain entity = GetByCnd_DomainPkCnd_CompName(cnd_DomainPk, cnd_CompName);
            // Nothing matched, so null is returned and no deep load is attempted.
            if (entity != null)
                DeepLoad(entity, deep, deepLoadType, childTypes);
            return entity;
        }

        /// <summary>
        /// Deep Loads by Cnd_PrimKey
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public virtual ComputerNamesInDomain DeepLoadByCnd_PrimKey(System.Int32 cnd_PrimKey, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
        {
			SecurityContext.IsAuthorized("DeepLoadByCnd_PrimKey");

            bool withinTran = ConnectionScope.Current.HasTransaction;
            // Needs the "GetByCnd_PrimKey" authorization as well as "DeepLoadByCnd_PrimKey".
            ComputerNamesInDomain entity = GetByCnd_PrimKey(cnd_PrimKey);
            if (entity != null)
                DeepLoad(entity, deep, deepLoadType, childTypes);
            return entity;
        }

        /// <summary>
        /// Deep load the entity loaded with default values.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public virtual void DeepLoad(ComputerNamesInDomain entity)
        {
            // deep false means children are loaded one level only. EmptyTypes with IncludeChildren
            // leaves the child type filter to the provider.
            DeepLoad(entity, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
        }
        
        /// <summary>
        /// Deep load the entity loaded with default values.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public virtual void DeepLoad(ComputerNamesInDomain entity, bool deep)
        {
            DeepLoad(entity, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
        }

        /// <summary>
        /// Deep load the entity loaded with DeepLoadType options.
        /// </summary>
        /// <param name="entity"><see cref="ComputerNamesInDomain"/> instance</param>
        /// <param name="deep">Recursive Deep</param>
        /// <param name="deepLoadType">Deep load Type defines whether the loaded properties should be included or excluded in the deep load.</param>
        /// <param name="childTypes">Propertytypes to include or exclude.</param>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public virtual void DeepLoad(ComputerNamesInDomain entity, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
        {
            SecurityContext.IsAuthorized("DeepLoad");
            
            TransactionManager transactionManager = null;
            try
            {
				// Deep loads never commit. Data is read within whatever transaction is current or
				// newly created without a default transaction.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(ComputerNamesInDomainServiceBase.noTranByDefault);

                // The entity is filled in place, and nothing is returned. On a swallowed failure
                // it may be left partly loaded.
                ConnectionScope.Current.DataProvider.ComputerNamesInDomainProvider.DeepLoad(transactionManager, entity, deep, deepLoadType, childTypes);
            }
            catch (Exception ex)
            {
                if (transactionManager != null && transactionManager.IsOpen)
                    transactionManager.Rollback();
                if (DomainUtil.HandleException(ex, ComputerNamesInDomainServiceBase.layerExceptionPolicy))
                    throw;
            }
        }
        
        /// <summary>
        /// Deep load a collection of<see cref="ComputerNamesInDomain"/> instances loaded with their children.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public virtual void DeepLoad(TList<ComputerNamesInDomain> entityCollection)
        {
            DeepLoad(entityCollection, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
        }

        /// <summary>
        /// Deep load a collection of<see cref="ComputerNamesInDomain"/> instances loaded with their children.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public virtual void DeepLoad(TList<ComputerNamesInDomain> entityCollection, bool deep)
        {
            DeepLoad(entityCollection, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
        }

        /// <summary>
        /// Deep load a collection of<see cref="ComputerNamesInDomain"/> instances loaded with their children.
        /// </summary>
        /// <param name="entityCollection"><see cref="ComputerNamesInDomain"/> instance</param>
        /// <param name="deep">Recursive Deep</param>
        /// <param name="deepLoadType">Deep load Type defines whether the loaded properties should be included or excluded in the deep load.</param>
        /// <param name="childTypes">Propertytypes to include or exclude.</param>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public override void DeepLoad(TList<ComputerNamesInDomain> entityCollection, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
        {
            SecurityContext.IsAuthorized("DeepLoad");
            TransactionManager transactionManager = null;
            try
            {
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(ComputerNamesInDomainServiceBase.noTranByDefault);
                // The whole collection is loaded within one call to the provider, filling each
                // item in place.
                ConnectionScope.Current.DataProvider.ComputerNamesInDomainProvider.DeepLoad(transactionManager, entityCollection, deep, deepLoadType, childTypes);
            }
            catch (Exception ex)
            {
                if (transactionManager != null && transactionManager.IsOpen)
                    transactionManager.Rollback();
                if (DomainUtil.HandleException(ex, ComputerNamesInDomainServiceBase.layerExceptionPolicy))
                    throw;
            }
        }
        #endregion
        
        #region DeepSave Methods

        /// <summary>
        /// Deep Save the entire object graph of the ComputerNamesInDomain object with criteria based
        /// on the DeepSaveType passed in.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Update)]
        public override bool DeepSave(ComputerNamesInDomain entity)
        {
            // The default deep save includes children with no type filter, in one transaction with
            // the parent.
            return DeepSave(entity, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
        }

        /// <summary>
        /// Deep Save the entire object graph of the ComputerNamesInDomain object which type
        /// is specified in the DeepSaveType.
        /// </summary>
        /// <param name="entity"><see cref="ComputerNamesInDomain"/></param>
        /// <param name="deepSaveType">Type that determines the operations that should be performed.</param>
        /// <param name="childTypes">Propertytypes to include or exclude.</param>
        [DataObjectMethod(DataObjectMethodType.Update)]
        public override bool DeepSave(ComputerNamesInDomain entity, DeepSaveType deepSaveType, params System.Type[] childTypes)
        {
            SecurityContext.IsAuthorized("DeepSave");

            // Unlike Save, this throws EntityNotValidException without the error text.
            if (!entity.IsValid)
            {
                throw new EntityNotValidException(entity,"DeepSave");
            }
            
            bool success = false;
            TransactionManager transactionManager = null;
            try
            {
                bool withinTran = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
                // Parent and child writes share this transaction, so a failing child rolls back
                // the parent when this call owns the transaction.
                success = ConnectionScope.Current.DataProvider.ComputerNamesInDomainProvider.DeepSave(transactionManager, entity, deepSaveType, childTypes);
				if (!withinTran && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
            }
            catch (Exception ex)
            {
                if (transactionManager != null && transactionManager.IsOpen)
                    transactionManager.Rollback();
                if (DomainUtil.HandleException(ex, ComputerNamesInDomainServiceBase.layerExceptionPolicy))
                    throw;
            }
            
            return success;
        }

        /// <summary>
        /// Deep Save the entire object graph of the ComputerNamesInDomain collection with criteria based
        /// on the DeepSaveType passed in.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Update)]
        public virtual bool DeepSave(TList<ComputerNamesInDomain> entityCollection)
        {
            return DeepSave(entityCollection, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
        }

        /// <summary>
        /// Deep Save the entire object graph of the ComputerNamesInDomain collection which type
        /// is specified in the DeepSaveType.
        /// </summary>
        /// <param name="entityCollection">TList&lt;ComputerNamesInDomain&gt;</param>
        /// <param name="deepSaveType">Type that determines the operations that should be performed.</param>
        /// <param name="childTypes">Propertytypes to include or exclude.</param>
        [DataObjectMethod(DataObjectMethodType.Update)]
        public override bool DeepSave(TList<ComputerNamesInDomain> entityCollection, DeepSaveType deepSaveType, params System.Type[] childTypes)
        {
            SecurityContext.IsAuthorized("DeepSave");

            if (!entityCollection.IsValid)
            {
                // A single invalid item rejects the whole collection before anything is written.
                throw new EntityNotValidException(entityCollection,"DeepSave");
            }
            
            bool success = false;
            TransactionManager transactionManager = null;
            try
            {
                bool withinTran = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
                // success comes from the provider. It stays false if the policy swallows a
                // failure.
                success = ConnectionScope.Current.DataProvider.ComputerNamesInDomainProvider.DeepSave(transactionManager, entityCollection, deepSaveType, childTypes);
				if (!withinTran && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
            }
            catch (Exception ex)
            {
                if (transactionManager != null && transactionManager.IsOpen)
                    transactionManager.Rollback();
                if (DomainUtil.HandleException(ex, ComputerNamesInDomainServiceBase.layerExceptionPolicy))
                    throw;
            }
            
            return success;
        }

        #endregion


        #endregion

        #region Members

        /// <summary>
        /// Name of the Enterprise Library exception policy used by every catch block here. Its
        /// configuration decides whether HandleException asks for a rethrow.
        /// </summary>
        private static readonly string layerExceptionPolicy = "NoneExceptionPolicy";

        /// <summary>
        /// Passed to ValidateOrCreateTransaction on reads and deep loads only. Writes always call
        /// the overload without it.
        /// </summary>
        private static readonly bool noTranByDefault = false;

        // Pageable members
        private static readonly int defaultMaxRecords = 10000;
        #endregion        
    }

}
