using System;
using System.Data;
using System.Data.SqlTypes;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Entities;

#region Using Directives

using System.ComponentModel;

#endregion Using Directives
namespace Obrefen.CWW.DiscoveryDb.Services
{
	/// <summary>
	///		The base class for <see cref="ComputerDomainsService"/> class.
	///	</summary>
	[DataObject]
	[CLSCompliant(true)]
	public class ComputerDomainsServiceBase : ServiceBase<ComputerDomains, ComputerDomainsKey>
	{
		#region Constructor
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ComputerDomainsServiceBase" /> class.
		/// </summary>	
		public ComputerDomainsServiceBase()
		{
		}

		#endregion Constructor

        #region CreateComputerDomains

        /// <summary>
        /// Creates a new <see cref="ComputerDomains"/> object.
        /// </summary>
        public static ComputerDomains CreateComputerDomains(string do_DomName, string do_FQDNSDomName, bool do_ManagedDom, bool do_NewManagedDom, bool do_TrueNetworkDom, int do_DomStatusCode, System.Nullable<System.DateTime> do_LastAttemptComm, System.Nullable<System.DateTime> do_LastComm, System.Nullable<bool> do_ActiveDirectory, System.Nullable<bool> do_Trusted, System.Nullable<bool> do_Trusting, System.Nullable<int> do_NewCompDiscovered, System.Nullable<int> do_CompChangedDom, System.Nullable<int> do_CompRemFromDom)
        {
            // Builds an unsaved entity in memory only. Do_DomRowID is not set here, and nothing is
            // written until Insert or Save is called.
            ComputerDomains entity = new ComputerDomains();
            entity.Do_DomName = do_DomName;
            entity.Do_FQDNSDomName = do_FQDNSDomName;
            entity.Do_ManagedDom = do_ManagedDom;
            entity.Do_NewManagedDom = do_NewManagedDom;
            entity.Do_TrueNetworkDom = do_TrueNetworkDom;
            entity.Do_DomStatusCode = do_DomStatusCode;
            entity.Do_LastAttemptComm = do_LastAttemptComm;
            entity.Do_LastComm = do_LastComm;
            entity.Do_ActiveDirectory = do_ActiveDirectory;
            entity.Do_Trusted = do_Trusted;
            entity.Do_Trusting = do_Trusting;
            entity.Do_NewCompDiscovered = do_NewCompDiscovered;
            entity.Do_CompChangedDom = do_CompChangedDom;
            entity.Do_CompRemFromDom = do_CompRemFromDom;
        
            return entity;
        }

        #endregion CreateComputerDomains

		#region Variables

        /// <summary>
        /// Name of the exception-handling policy that every catch block in this class passes to
        /// DomainUtil.HandleException. Changing it changes, for all methods at once, whether
        /// failures are rethrown or swallowed.
        /// </summary>
        private static readonly string layerExceptionPolicy = "NoneExceptionPolicy";
        /// <summary>
        /// Passed to ValidateOrCreateTransaction by the read and DeepLoad methods only. Inserts,
        /// updates, saves and deletes call the overload without it.
        /// </summary>
        private static readonly bool noTranByDefault = false;
        /// <summary>
        /// Page length used by every overload that takes no paging arguments. GetAll(), for
        /// example, reads rows from index 0 and returns at most 10000 of them.
        /// </summary>
        private static readonly int defaultMaxRecords = 10000;

		/// <summary>
		/// Variable for the security context.
		/// </summary>
		private static SecurityContext<ComputerDomains> securityContext = new SecurityContext<ComputerDomains>();

		#endregion Variables
		
		#region Properties

		/// <summary>
		/// The security context for a specific service instance.
		/// </summary>
		public static SecurityContext<ComputerDomains> SecurityContext
		{
			// The context is static, so every service instance and every thread shares the same
			// SecurityContext.
			get {return securityContext;}
		}
		#endregion Properties		
		
		#region Methods
			
		#region GetByDo_DomStatusCode

		/// <summary> 
		///		Gets a list of items using lookup parameters Do_DomStatusCode.
		/// </summary>
		/// <param name="do_DomStatusCode">The key Do_DomStatusCode to get the list of items for.</param>
		/// <returns>A <see cref="TList"/> instance.</returns>
		[DataObjectMethodAttribute(DataObjectMethodType.Select)]		
		public virtual TList<ComputerDomains> GetByDo_DomStatusCode(int do_DomStatusCode)
		{
			// The initial -1 is overwritten, because the callee assigns the out parameter on every
			// path.
			int count = -1;
			
			return GetByDo_DomStatusCode(do_DomStatusCode, 0, defaultMaxRecords, out count);
			
		}		
		
		/// <summary> 
		///		Gets a list of items using lookup parameters Do_DomStatusCode.
		/// </summary>
		/// <param name="do_DomStatusCode">The key Do_DomStatusCode to get the list of items for.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Number of available records. Pass -1 if the value is not neccessary.</param>
		/// <returns>A <see cref="TList"/> instance.</returns>
		[DataObjectMethodAttribute(DataObjectMethodType.Select)]	
		public virtual TList<ComputerDomains> GetByDo_DomStatusCode(int do_DomStatusCode, int start, int pageLength, out int totalCount)
		{	
			// The authorization check runs before the try block. Its failure is therefore not
			// routed through the exception policy and triggers no rollback.
			SecurityContext.IsAuthorized("GetByDo_DomStatusCode");
		
			TList<ComputerDomains> returnValue = null;
			// totalCount is set before the try block, because out parameters must be assigned on
			// every path, including the path where the exception is swallowed.
			totalCount = -1;
			TransactionManager transactionManager = null;
			
			try
			{					
				// Reads open or join a transaction but never commit it. There is no commit step in
				// this method.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// The provider's result is copied into a new TList. If the provider call throws,
				// returnValue stays null.
				returnValue = new TList<ComputerDomains>(ConnectionScope.Current.DataProvider.ComputerDomainsProvider.GetByDo_DomStatusCode(transactionManager, do_DomStatusCode, start, pageLength, out totalCount));				
			}
			catch (Exception exc)
			{
				// transactionManager is still null if ValidateOrCreateTransaction itself threw.
				// IsOpen guards against rolling back a transaction that has already ended.
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				// HandleException decides whether the exception is rethrown. A bare throw keeps
				// the original stack trace. If the policy swallows the exception, execution falls
				// through and the method returns null with totalCount still at -1. Callers must
				// handle a null list.
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
		
			return returnValue;
		}

		#endregion

		#region Get By Index Functions
		
		/// <summary> 
		///		Gets ComputerDomains record from ComputerDomains table.
		/// </summary>
		[DataObjectMethodAttribute(DataObjectMethodType.Select)]
		public override ComputerDomains Get(ComputerDomainsKey key)
		{
			// Only the Do_DomRowID field of the key is used for the lookup.
			return GetByDo_DomRowID(key.Do_DomRowID);
		}
		
		/// <summary> 
		///		Gets ComputerDomains record from ComputerDomains table.
		/// </summary>
		/// <returns>Returns an instance of the <see cref="Entities.ComputerDomains"/> class.</returns>
		[DataObjectMethodAttribute(DataObjectMethodType.Select)]
		public virtual ComputerDomains GetByDo_DomRowIDDo_DomName(int do_DomRowID, string do_DomName)
		{
			int count = -1;
			// A lookup by row ID and name goes through the paged provider call, with start 0 and
			// up to 10000 rows, yet returns a single entity.
			return GetByDo_DomRowIDDo_DomName(do_DomRowID, do_DomName, 0, defaultMaxRecords, out count);
		}
		
		/// <summary> 
		///		Gets ComputerDomains table record by Do_DomRowID and Do_DomName.
		/// </summary>
		/// <param name="do_DomRowID">Specifies the <c>Do_DomRowID</c> column value.</param>
		/// <param name="do_DomName">Specifies the <c>Do_DomName</c> column value.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Number of available records. Pass -1 if the value is not neccessary.</param>
		/// <returns>Returns an instance of the <see cref="Entities.ComputerDomains"/> class.</returns>
		[DataObjectMethodAttribute(DataObjectMethodType.Select)]
		public virtual ComputerDomains GetByDo_DomRowIDDo_DomName(int do_DomRowID, string do_DomName, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByDo_DomRowIDDo_DomName");
			
			totalCount = -1;
			ComputerDomains returnValue = null;
			
			TransactionManager transactionManager = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				returnValue = ConnectionScope.Current.DataProvider.ComputerDomainsProvider.GetByDo_DomRowIDDo_DomName(transactionManager, do_DomRowID, do_DomName, start, pageLength, out totalCount);
			}
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}

			return returnValue;
		}
		
		/// <summary> 
		///		Gets ComputerDomains record from ComputerDomains table.
		/// </summary>
		/// <returns>Returns an instance of the <see cref="Entities.ComputerDomains"/> class.</returns>
		[DataObjectMethodAttribute(DataObjectMethodType.Select)]
		public virtual ComputerDomains GetByDo_DomName(string do_DomName)
		{
			int count = -1;
			// A lookup by name uses the same paged path with the default limit. totalCount is
			// discarded.
			return GetByDo_DomName(do_DomName, 0, defaultMaxRecords, out count);
		}
		
		/// <summary> 
		///		Gets ComputerDomains table record by Do_DomName.
		/// </summary>
		/// <param name="do_DomName">Specifies the <c>Do_DomName</c> column value.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Number of available records. Pass -1 if the value is not neccessary.</param>
		/// <returns>Returns an instance of the <see cref="Entities.ComputerDomains"/> class.</returns>
		[DataObjectMethodAttribute(DataObjectMethodType.Select)]
		public virtual ComputerDomains GetByDo_DomName(string do_DomName, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByDo_DomName");
			
			totalCount = -1;
			ComputerDomains returnValue = null;
			
			TransactionManager transactionManager = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				returnValue = ConnectionScope.Current.DataProvider.ComputerDomainsProvider.GetByDo_DomName(transactionManager, do_DomName, start, pageLength, out totalCount);
			}
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}

			return returnValue;
		}
		
		/// <summary> 
		///		Gets ComputerDomains record from ComputerDomains table.
		/// </summary>
		/// <returns>Returns an instance of the <see cref="Entities.ComputerDomains"/> class.</returns>
		[DataObjectMethodAttribute(DataObjectMethodType.Select)]
		public virtual ComputerDomains GetByDo_DomRowID(int do_DomRowID)
		{
			int count = -1;
			// A primary-key lookup still passes paging arguments. Only the single entity is
			// returned.
			return GetByDo_DomRowID(do_DomRowID, 0, defaultMaxRecords, out count);
		}
		
		/// <summary> 
		///		Gets ComputerDomains table record by primary key.
		/// </summary>
		/// <param name="do_DomRowID">Specifies the <c>Do_DomRowID</c> column value.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Number of available records. Pass -1 if the value is not neccessary.</param>
		/// <returns>Returns an instance of the <see cref="Entities.ComputerDomains"/> class.</returns>
		[DataObjectMethodAttribute(DataObjectMethodType.Select)]
		public virtual ComputerDomains GetByDo_DomRowID(int do_DomRowID, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByDo_DomRowID");
			
			totalCount = -1;
			ComputerDomains returnValue = null;
			
			TransactionManager transactionManager = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				returnValue = ConnectionScope.Current.DataProvider.ComputerDomainsProvider.GetByDo_DomRowID(transactionManager, do_DomRowID, start, pageLength, out totalCount);
			}
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}

			return returnValue;
		}
		
		#endregion Get By Index Functions
		
		#region Get Paged Functions			
            
        /// <summary>
        /// Gets a All rows from the ComputerDomains table. 
        /// </summary>
	    /// <returns>A <see cref="TList{ComputerDomains}"/> instance.</returns>		
		public override TList<ComputerDomains> GetAll()
		{
			int count = -1;
			
			// Without arguments, results are capped at the first 10000 rows. Use the paged
			// overload to reach rows beyond that.
			return GetAll(0, defaultMaxRecords, out count);
		}
		
		/// <summary>
		/// Gets a All rows from the ComputerDomains table. 
		/// </summary>
		/// <param name="start">
		/// Start index.
		/// </param>
		/// <param name="pageLength">
		/// Number of row to return.
		/// </param>
		/// <param name="totalCount">
		/// Total number of items.
		/// </param>
		/// <returns>A <see cref="TList{ComputerDomains}"/> instance.</returns>
		public virtual TList<ComputerDomains> GetAll(int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetAll");
			
			TList<ComputerDomains> returnValue = null;
			totalCount = -1;
			TransactionManager transactionManager = null;
			
			try
			{	
			
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				returnValue = ConnectionScope.Current.DataProvider.ComputerDomainsProvider.GetAll(transactionManager, start, pageLength, out totalCount);
			}
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			
			return returnValue;
		}
        
        /// <summary>
        /// Gets a page full of rows from the ComputerDomains table.
        /// </summary>
        /// <returns>A <see cref="TList{ComputerDomains}"/> instance.</returns>
		public virtual TList<ComputerDomains> GetPaged(out int totalCount)
		{
			// A null where clause and a null order-by are passed through to the provider, so no
			// filter or sort is applied.
			return GetPaged(null, null, 0, defaultMaxRecords, out totalCount);
		}
		
		/// <summary>
		/// Gets a page full of rows from the ComputerDomains table.
		/// </summary>
		/// <param name="start">
		/// Start index.
		/// </param>
		/// <param name="pageLength">
		/// Number of row to return.
		/// </param>
		/// <param name="totalCount">
		/// Total number of items.
		/// </param>
		/// <returns>A <see cref="TList{ComputerDomains}"/> instance.</returns>
		public virtual TList<ComputerDomains> GetPaged(int start, int pageLength, out int totalCount)
		{
			return GetPaged(null, null, start, pageLength, out totalCount);
		}
				
		/// <summary>
		/// Gets a page full of rows from the ComputerDomains table.
		/// </summary>
		/// <param name="whereClause">
		/// Specifies the condition for the WHERE clause.
		/// </param>
		/// <param name="orderBy">
		/// Specifies the field to sort on.
		/// </param>
		/// <param name="start">
		/// Start index.
		/// </param>
		/// <param name="pageLength">
		/// Number of row to return.
		/// </param>
		/// <param name="totalCount">
		/// Total number of items.
		/// </param>
		/// <returns>A <see cref="TList{ComputerDomains}"/> instance.</returns>
		public override TList<ComputerDomains> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetPaged");
			
			TList<ComputerDomains> returnValue = null;
			totalCount = -1;
			TransactionManager transactionManager = null;
			
			try
			{	
			
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				returnValue = ConnectionScope.Current.DataProvider.ComputerDomainsProvider.GetPaged(transactionManager, whereClause, orderBy, start, pageLength, out totalCount);
			}
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			
			return returnValue;
		}
		
		/// <summary>
		/// This method wraps the GetPaged(whereClause, orderBy, start, pageLength, totalCount) method.  
		/// It does not actually fetch any records from the database but it returns the TotalItems that would be retrieved.  
		/// This is useful to rebuild the pager when some are no longer valid.
		/// This method will take the WhereClause, OrderBy, PageSize and TotalItems as its input.
		/// </summary>
        /// <param name="whereClause">Specifies the condition for the WHERE clause.</param>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// Counting runs a full page query of up to 10000 rows and discards the rows. Only the
			// out count is kept, so the cost matches a GetPaged call.
			GetPaged(whereClause, null, 0, defaultMaxRecords, out totalCount); 
			return totalCount;
		}
		#endregion Get Paged Functions
		
		#region Find Methods
		
		/// <summary>
		///	Gets rows from the datasource based on the specified WHERE clause.    
		/// </summary>
		/// <param name="whereClause">
		/// Specifies the condition for the WHERE clause.
		/// </param>
		/// <returns>
		/// Returns a typed collection of ComputerDomains objects.
		/// </returns>
		[DataObjectMethodAttribute(DataObjectMethodType.Select)]
		public virtual TList<ComputerDomains> Find(string whereClause)
		{
			int count = -1;
			// An unpaged Find is likewise capped at 10000 matching rows.
			return Find(whereClause, 0, defaultMaxRecords, out count);
		}

		/// <summary>
		///	Gets rows from the datasource based on the specified WHERE clause.
		/// </summary>
		/// <param name="whereClause">Specifies the condition for the WHERE clause.</param>
        /// <param name="start">Row number at which to start reading.</param>
        /// <param name="pageLength">Number of rows to return.</param>
        /// <param name="totalCount">Number of available records. Pass -1 if the value is not neccessary.</param>
		/// <returns>Returns a typed collection of ComputerDomains objects.</returns>
		[DataObjectMethodAttribute(DataObjectMethodType.Select, true)]
		public override TList<ComputerDomains> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("Find");
			
			TList<ComputerDomains> returnValue = null;
			totalCount = -1;
			TransactionManager transactionManager = null;
			
			try
			{	
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				returnValue = ConnectionScope.Current.DataProvider.ComputerDomainsProvider.Find(transactionManager, whereClause, start, pageLength, out totalCount);
			}
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			
			return returnValue;
		}
		
		/// <summary>
		/// Gets rows from the datasource based on the specified WHERE clause.
		/// </summary>
		/// <param name="parameters">The <see cref="SqlFilterParameter"/> list to filter on.</param>
		/// <returns>Returns a typed collection of ComputerDomains objects.</returns>
		public virtual TList<ComputerDomains> Find(SqlFilterParameterCollection parameters)
		{
			// The cast to string selects the (parameters, orderBy) overload rather than another
			// two-argument overload.
			return Find(parameters, (string)null);
		}
	
		/// <summary>
		/// Gets rows from the datasource based on the specified WHERE clause.
		/// </summary>
		/// <param name="parameters">The <see cref="SqlFilterParameter"/> list to filter on.</param>
		/// <param name="orderBy">Specifies the field to sort on.</param>
		/// <returns>Returns a typed collection of ComputerDomains objects.</returns>
		public virtual TList<ComputerDomains> Find(SqlFilterParameterCollection parameters, string orderBy)
		{
			// Starts at 0 rather than -1 like the other wrappers. The value is overwritten through
			// out either way.
			int count = 0;
			return Find(parameters, orderBy, 0, defaultMaxRecords, out count);
		}
		
		/// <summary>
		/// Gets rows from the datasource based on the specified WHERE clause.
		/// </summary>
		/// <param name="parameters">The <see cref="SqlFilterParameter"/> list to filter on.</param>
		/// <param name="orderBy">Specifies the field to sort on.</param>
		/// <param name="start">Row number at which to start reading.</param>
        /// <param name="pageLength">Number of rows to return.</param>
        /// <param name="count">Number of available records. Pass -1 if the value is not neccessary.</param>
		/// <returns>Returns a typed collection of ComputerDomains objects.</returns>
		public virtual TList<ComputerDomains> Find(SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			// Uses the same permission name as Find(string), so one grant covers both the
			// where-clause and the parameter-collection searches.
			SecurityContext.IsAuthorized("Find");
			
			TransactionManager transactionManager = null;
			TList<ComputerDomains> returnValue = null;
			count = -1;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				returnValue = ConnectionScope.Current.DataProvider.ComputerDomainsProvider.Find(transactionManager, parameters, orderBy, start, pageLength, out count);
			}
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			
			return returnValue;
		}
				
		#endregion Find Method
		
		#region Insert Methods
		
		/// <summary>
		/// Inserts a ComputerDomains record. 
		/// </summary>
		/// <param name="entity">ComputerDomains object to insert.</param>
		/// <remarks>
		/// Validation is performed on the object by the IsValid property.
		/// After success full insertion, IsNew property returns false. Insert is not performed if IsValid false or IsNew false.
		/// </remarks>	
        /// <returns>Returns <c>true</c> is successfully inserted.</returns>
		[DataObjectMethodAttribute(DataObjectMethodType.Insert)]
		public override bool Insert(ComputerDomains entity)
		{	
			SecurityContext.IsAuthorized("Insert");
			
			// Validation happens before any transaction is opened, so an invalid entity never
			// reaches the provider. This exception is thrown outside the try block and bypasses
			// the exception policy.
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Insert", entity.Error);
			}
						
			TransactionManager transactionManager = null;			
			bool returnResult = false;
			
			try
			{
				// Captured before ValidateOrCreateTransaction, so it records whether a caller
				// already had a transaction open. Only a call that started its own transaction
				// commits it. An outer transaction is left for its owner to commit.
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				returnResult = ConnectionScope.Current.DataProvider.ComputerDomainsProvider.Insert(transactionManager, entity);

				if (hasTransaction == false)
				{
                    if (transactionManager != null && transactionManager.IsOpen)
                    {
						// Commit is reached only when the provider call returns without throwing.
						transactionManager.Commit();
                    }
				}
			}
			catch (Exception exc)
			{
				// Rollback runs whether or not this call opened the transaction, so a failure here
				// also rolls back work done earlier in a caller's enclosing transaction.
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			
			return returnResult;
		}
		
		/// <summary>
		/// Inserts multiple rows into the ComputerDomains table.
		/// </summary>
		/// <remarks>
		/// After insertion, any element is invalid or dirty flags are reset.
		/// </remarks>
		[DataObjectMethodAttribute(DataObjectMethodType.Insert)]
		public virtual TList<ComputerDomains> Insert(TList<ComputerDomains> entityCollection)
		{
			SecurityContext.IsAuthorized("Insert");
			
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList(entityCollection));
			}
			
			
			TransactionManager transactionManager = null;
			
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				// All entities are inserted inside one transaction. If any insert throws, none of
				// them is committed.
				ConnectionScope.Current.DataProvider.ComputerDomainsProvider.Insert(transactionManager, entityCollection);
				if (hasTransaction == false)
				{
                    if (transactionManager != null && transactionManager.IsOpen)
                    {
					transactionManager.Commit();
                    }
				}
			}
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			
			// Returns the same collection instance that was passed in. It holds whatever state the
			// provider set on the entities.
			return entityCollection;
		}
		
		#endregion Insert Methods
		
		#region Update Methods
		
		/// <summary>
		/// Updates an existing ComputerDomains record.
		/// </summary>
		/// <param name="entity">ComputerDomains object to update.</param>
		/// <remarks>
		/// Validation is performed on the object by IsValid property.
		/// Update operation is not performed if IsValid false or IsDirty false.
		/// After successfull updation, IsDirty property returns false.
		/// </remarks>
		[DataObjectMethodAttribute(DataObjectMethodType.Update)]
		public override bool Update(ComputerDomains entity)
		{	
			SecurityContext.IsAuthorized("Update");
			
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Update", entity.Error);
			}
			
			TransactionManager transactionManager = null;
			bool returnResult = false;
			
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				returnResult = ConnectionScope.Current.DataProvider.ComputerDomainsProvider.Update(transactionManager, entity);
				
				if (hasTransaction == false)
				{
                    if (transactionManager != null && transactionManager.IsOpen)
                    {
						transactionManager.Commit();
                    }
				}
			}
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			
			return returnResult;
		}
		
		/// <summary>
		/// Updates multiple records in the ComputerDomains table.
		/// </summary>
		/// <param name="entityCollection">ComputerDomains collection.</param>
		/// <remarks>
		/// Validation is performed on entity properties, IsValid must be true for all entities.
		/// </remarks>
		[DataObjectMethodAttribute(DataObjectMethodType.Update)]
		public virtual TList<ComputerDomains> Update(TList<ComputerDomains> entityCollection)
		{
			SecurityContext.IsAuthorized("Update");
			
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList(entityCollection));
			}
			
			TransactionManager transactionManager = null;
			
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				// All updates share one transaction and are committed together or rolled back
				// together.
				ConnectionScope.Current.DataProvider.ComputerDomainsProvider.Update(transactionManager, entityCollection);
				
				if (hasTransaction == false)
				{
                    if (transactionManager != null && transactionManager.IsOpen)
                    {
						transactionManager.Commit();
                    }
				}
			}
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			
			return entityCollection;
		}

		#endregion Update Methods

		#region Save Methods

		/// <summary>
		/// Synchronizes the ComputerDomains record with the database. The record is inserted or updated automatically as required.
		/// </summary>
		/// <param name="entity">
		/// ComputerDomains object to save.
		/// </param>
		[DataObjectMethodAttribute(DataObjectMethodType.Update)]
		public override ComputerDomains Save(ComputerDomains entity)
		{
			SecurityContext.IsAuthorized("Save");
			
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Save", entity.Error);
			}
			
			TransactionManager transactionManager = null;
			
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				// The provider chooses between insert and update. The same entity instance is
				// returned.
				ConnectionScope.Current.DataProvider.ComputerDomainsProvider.Save(transactionManager, entity);
				if (hasTransaction == false)
				{
                    if (transactionManager != null && transactionManager.IsOpen)
                    {
						transactionManager.Commit();
                    }
				}
			}
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			
			return entity;
		}
		
		/// <summary>
		/// Synchronizes the ComputerDomains record with the database. The record is inserted or updated automatically as required.
		/// </summary>
		/// <param name="entityCollection">
		/// <see cref="TList{ComputerDomains}"/> object collection to save.
		/// </param>
		[DataObjectMethodAttribute(DataObjectMethodType.Update)]
		public virtual TList<ComputerDomains> Save(TList<ComputerDomains> entityCollection)
		{
			SecurityContext.IsAuthorized("Save");
			
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList(entityCollection));
			}
			
			TransactionManager transactionManager = null;
			
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				// The collection is saved as one unit inside a single transaction.
				ConnectionScope.Current.DataProvider.ComputerDomainsProvider.Save(transactionManager, entityCollection);
				
				if (hasTransaction == false)
				{
                    if (transactionManager != null && transactionManager.IsOpen)
                    {
						transactionManager.Commit();
                    }
				}
			}
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			
			return entityCollection;
		}
		
		
		#endregion Save Methods
		
		#region Delete Methods
		
		/// <summary>
		/// Deletes a ComputerDomains record. 
		/// </summary>
		/// <param name="entity">ComputerDomains object to delete.</param>
		[DataObjectMethodAttribute(DataObjectMethodType.Delete)]	
		public override bool Delete(ComputerDomains entity)
		{
			SecurityContext.IsAuthorized("Delete");
				
			// Even a delete requires the entity to pass IsValid.
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Delete", entity.Error);
			}
			
			TransactionManager transactionManager = null;	
			bool returnResult = false;
			
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				returnResult = ConnectionScope.Current.DataProvider.ComputerDomainsProvider.Delete(transactionManager, entity);
				
				if (hasTransaction == false)
				{
                    if (transactionManager != null && transactionManager.IsOpen)
                    {
						transactionManager.Commit();
                    }
				}			
			}
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}

			return returnResult;
		}
		
		/// <summary>
		/// Deletes multiple rows from the ComputerDomains collection.
		/// </summary>
		/// <param name="entityCollection">
		/// <see cref="TList{ComputerDomains}"/> collection to delete.
		/// </param>
		/// <remarks>
		/// Validation is performed on entity properties, IsValid must be true for all entities.
		/// </remarks>
		[DataObjectMethodAttribute(DataObjectMethodType.Delete)]
		public virtual TList<ComputerDomains> Delete(TList<ComputerDomains> entityCollection)
		{
			SecurityContext.IsAuthorized("Delete");
			
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList(entityCollection));
			}
			
			TransactionManager transactionManager = null;
			
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				// The collection is deleted as one unit. A failure part-way rolls back the rows
				// already deleted.
				ConnectionScope.Current.DataProvider.ComputerDomainsProvider.Delete(transactionManager, entityCollection);
				
				if (hasTransaction == false)
				{
                    if (transactionManager != null && transactionManager.IsOpen)
                    {
					transactionManager.Commit();
                    }
				}
			}
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
		
			return entityCollection;
		}
		
		/// <summary>
		/// Deletes a row from the ComputerDomains table by primary key.
		/// </summary>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public bool Delete(ComputerDomainsKey key)
		{
			// Forwards only Do_DomRowID. The authorization check and the transaction handling
			// happen in the int overload.
			return Delete(key.Do_DomRowID);
		}
		
		/// <summary>
		/// Deletes a row from the ComputerDomains table by primary key.
		/// </summary>
		/// <param name="do_DomRowID">Specifies the <c>Do_DomRowID</c> column value.</param>
		/// <returns>Returns true if operation is successful.</returns>		
		[DataObjectMethodAttribute(DataObjectMethodType.Delete)]		
		public virtual bool Delete(int do_DomRowID)
		{
			SecurityContext.IsAuthorized("Delete");
			bool returnValue = false;
			TransactionManager transactionManager = null;
			
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				// Deletes by key without loading the entity, so no IsValid check applies on this
				// path.
				returnValue = ConnectionScope.Current.DataProvider.ComputerDomainsProvider.Delete(transactionManager, do_DomRowID);
				if (hasTransaction == false)
				{
                    if (transactionManager != null && transactionManager.IsOpen)
                    {
						transactionManager.Commit();
                    }
				}
			}
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}

			return returnValue;
		}
		
		#region DeepLoad By Lookup Functions
		
		/// <summary>
		/// Gets a <see cref="ComputerDomains"/> key.
		/// </summary>
		/// <returns>Returns an instance of the <see cref="Entities.ComputerDomains"/> class.</returns>
		[DataObjectMethodAttribute(DataObjectMethodType.Select)]
		public virtual ComputerDomains DeepLoadByDo_DomRowIDDo_DomName(int do_DomRowID, string do_DomName, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoadByDo_DomRowIDDo_DomName");
			
			bool hasTransaction = ConnectionScope.Current.HasTransaction;
			// GetByDo_DomRowIDDo_DomName performs its own "GetByDo_DomRowIDDo_DomName"
			// authorization check. A caller therefore needs that permission as well as this
			// method's permission.
			ComputerDomains returnValue = GetByDo_DomRowIDDo_DomName(do_DomRowID, do_DomName);
			// The value is null both when no row matches and when the exception policy swallowed a
			// failure. In either case no deep load is attempted.
			if (returnValue != null)
			{
				// DeepLoad opens its own transaction scope and performs its own "DeepLoad"
				// authorization check. Loading a record this way passes three permission checks in
				// total.
				DeepLoad(returnValue, deep, deepLoadType, childTypes);
			}
        	
			return returnValue;
		}
		
		/// <summary>
		/// Gets a <see cref="ComputerDomains"/> key.
		/// </summary>
		/// <returns>Returns an instance of the <see cref="Entities.ComputerDomains"/> class.</returns>
		[DataObjectMethodAttribute(DataObjectMethodType.Select)]
		public virtual ComputerDomains DeepLoadByDo_DomName(string do_DomName, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoadByDo_DomName");
			
			bool hasTransaction = ConnectionScope.Current.HasTransaction;
			// Runs a separate "GetByDo_DomName" authorization check inside the lookup, in addition
			// to the check above.
			ComputerDomains returnValue = GetByDo_DomName(do_DomName);
			if (returnValue != null)
			{
				DeepLoad(returnValue, deep, deepLoadType, childTypes);
			}
        	
			return returnValue;
		}
		
		/// <summary>
		/// Gets a <see cref="ComputerDomains"/> key.
		/// </summary>
		/// <returns>Returns an instance of the <see cref="Entities.ComputerDomains"/> class.</returns>
		[DataObjectMethodAttribute(DataObjectMethodType.Select)]
		public virtual ComputerDomains DeepLoadByDo_DomRowID(int do_DomRowID, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoadByDo_DomRowID");
			
			bool hasTransaction = ConnectionScope.Current.HasTransaction;
			// Runs a separate "GetByDo_DomRowID" authorization check inside the lookup, in
			// addition to the check above.
			ComputerDomains returnValue = GetByDo_DomRowID(do_DomRowID);
			if (returnValue != null)
			{
				DeepLoad(returnValue, deep, deepLoadType, childTypes);
			}
        	
			return returnValue;
		}
		
		#endregion

		#region DeepLoad Methods For Entity
				
		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Level Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method to load the collection in the <see cref="IEntity"/> object.
		/// </remarks>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(ComputerDomains entity)
		{
			// With deep set to false, an empty type array and Include, the provider decides which
			// children a shallow load covers.
			DeepLoad(entity, false, DeepLoadType.Include, new Type[]{});
		} 
		
		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with hierarchical depth and type.
		/// </summary>
		/// <param name="deep">Flag for performing a deep load.</param>
		/// <remarks>
		/// Use this method to load the collection in the <see cref="IEntity"/> object.
		/// </remarks>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(ComputerDomains entity, bool deep)
		{
			// An empty child-type array with Include delegates the choice of children entirely to
			// deepLoadType and the provider.
			DeepLoad(entity, deep, DeepLoadType.Include, new Type[]{});
		} 
		
		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// Type property array and also Deep Loads the child property collections only N Level 
		/// Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <param name="deep">Flag for performing a deep load.</param>
		/// <param name="deepLoadType">The <see cref="DeepLoadType"/> method used to load the <see cref="IEntity"/> object.</param>
		/// <param name="childTypes">Child Type Array for DeepLoad.</param>
		/// <remarks>
		/// Use this method to load the collection in the <see cref="IEntity"/> object.
		/// </remarks>
		[DataObjectMethod(DataObjectMethodType.Select)]	
		public virtual void DeepLoad(ComputerDomains entity, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
			
			TransactionManager transactionManager = null;
			
			try
			{	
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// The entity is filled in place, so nothing is returned. On a swallowed failure
				// the entity may be left partly loaded.
				ConnectionScope.Current.DataProvider.ComputerDomainsProvider.DeepLoad(transactionManager, entity, deep, deepLoadType, childTypes);
			}
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
		}

		#endregion
		
		#region DeepLoad Property Collection Methods For Entity
		
		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Level Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method to load the collection in the <see cref="IEntity"/> object.
		/// </remarks>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<ComputerDomains> entityCollection)
		{
			// Same defaults as the single-entity overload, applied to each entity in the
			// collection.
			DeepLoad(entityCollection,  false, DeepLoadType.Include, new Type[]{});
		}
		
		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with hierarchical depth and type.
		/// </summary>
		/// <param name="deep">Flag for performing a deep load.</param>
		/// <remarks>
		/// Use this method to load the collection in the <see cref="IEntity"/> object.
		/// </remarks>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<ComputerDomains> entityCollection, bool deep)
		{
			DeepLoad(entityCollection, deep, DeepLoadType.Include, new Type[]{});
		}

        /// <summary>
        /// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
        /// Type property array and also Deep Loads the child property collections only N Level 
        /// Deep based on the <see cref="DeepLoadType"/>.
        /// </summary>
        /// <param name="entityCollection">The <see cref="TList{ComputerDomains}"/> to load the items into.</param>
        /// <param name="deep">Flag for performing a deep load.</param>
        /// <param name="deepLoadType">The <see cref="DeepLoadType"/> method used to load the <see cref="IEntity"/> object.</param>
        /// <param name="childTypes">Child Type Array for DeepLoad.</param>
        /// <remarks>
        /// Use this method to load the collection in the <see cref="IEntity"/> object.
        /// </remarks>
		[DataObjectMethod(DataObjectMethodType.Select, false)]	
		public override void DeepLoad(TList<ComputerDomains> entityCollection, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
			TransactionManager transactionManager = null;
			
			try
			{	
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// The entities in the collection are filled in place within one transaction scope.
				ConnectionScope.Current.DataProvider.ComputerDomainsProvider.DeepLoad(transactionManager, entityCollection, deep, deepLoadType, childTypes);
			}
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			
		}
		
		#endregion
		#endregion Delete Methods
		
		#region DeepSave Methods
		
		/// <summary>
		/// Deep Save the <see cref="IEntity"/>
		/// All immediate child collection type properties will also be saved
		/// </summary>		
		/// <param name="entity">The <see cref="ComputerDomains"/> instance to save.</param>
		[DataObjectMethodAttribute(DataObjectMethodType.Update)]
		public override bool DeepSave(ComputerDomains entity)
		{
			// Type.EmptyTypes together with IncludeChildren asks the provider to save children
			// without restricting them to particular types.
			return DeepSave(entity, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Save the <see cref="IEntity"/> using <see cref="DeepSaveType"/>
		/// </summary>
		/// <remarks>The <see cref="DeepSaveType"/> specifies what Children types to automatically Save.
		/// The operation will be done recursively through the entire object graph of the parent type</remarks>
        /// <param name="entity">The <see cref="ComputerDomains"/> instance to save.</param>
        /// <param name="deepSaveType">Specifies the <see cref="Obrefen.CWW.DiscoveryDb.Data.DeepSaveType"/> used for the DeepSave operation.</param>
        /// <param name="childTypes">The types of the child entities to save.</param>
        /// <returns>Returns <c>true</c> if successful.</returns> 
		[DataObjectMethodAttribute(DataObjectMethodType.Update)]
		public override bool DeepSave(ComputerDomains entity, DeepSaveType deepSaveType, params System.Type[] childTypes)
		{	
			SecurityContext.IsAuthorized("DeepSave");
			
			if (!entity.IsValid)
			{
				// Unlike Insert, Update and Save, no error text from entity.Error is passed to the
				// exception.
				throw new EntityNotValidException(entity, "DeepSave");
			}
			
			bool returnResult = false;
			TransactionManager transactionManager = null;
			
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				// The parent and its children are saved in one transaction. A failure rolls back
				// all of them.
				returnResult = ConnectionScope.Current.DataProvider.ComputerDomainsProvider.DeepSave(transactionManager, entity, deepSaveType, childTypes);
				
				if (hasTransaction == false)
				{
                    if (transactionManager != null && transactionManager.IsOpen)
                    {
						transactionManager.Commit();
                    }
				}
			}
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			
			return returnResult;
		}
		
		/// <summary>
		/// Deep Saves the <see cref="IEntity"/> collection with using <see cref="DeepSaveType"/>
		/// </summary>
		 [DataObjectMethodAttribute(DataObjectMethodType.Update)]
		public virtual bool DeepSave(TList<ComputerDomains> entityCollection)
		{
			return DeepSave(entityCollection, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Saves the <see cref="IEntity"/> collection with using <see cref="DeepSaveType"/>
		/// </summary>
        /// <param name="entityCollection">The <see cref="TList{ComputerDomains}"/> to save.</param>
        /// <param name="deepSaveType">Specifies the <see cref="DeepSaveType"/> used for the DeepSave operation.</param>
        /// <param name="childTypes">The types of the child entities to save.</param>
        /// <returns>Returns <c>true</c> if successful.</returns>
		[DataObjectMethodAttribute(DataObjectMethodType.Update)]
		public override bool DeepSave(TList<ComputerDomains> entityCollection, DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "DeepSave");
			}
			
			bool returnResult = false;
			TransactionManager transactionManager = null;
			
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				// The whole collection and its children are saved in one transaction, so a single
				// failure undoes every item.
				returnResult = ConnectionScope.Current.DataProvider.ComputerDomainsProvider.DeepSave(transactionManager, entityCollection, deepSaveType, childTypes);
				
				if (hasTransaction == false)
				{
                    if (transactionManager != null && transactionManager.IsOpen)
                    {
						transactionManager.Commit();
                    }
				}
			}
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			
			return returnResult;
		}

		#endregion DeepSave Methods
		#endregion Methods
	}
}
