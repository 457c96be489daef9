#region Using Directives
using System;
using System.Data;
using System.ComponentModel;

using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Entities;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
#endregion


namespace Obrefen.CWW.DiscoveryDb.Services
{
	#region CommunityStringsServiceBase
	/// <summary>
	/// This class is the base class for any <see cref="CommunityStringsService"/> implementation.
	/// It exposes methods non overridables accessible publicly. This class MUST BE inherited.
	/// </summary>
	[DataObject]
    [CLSCompliant(true)]
	public class CommunityStringsServiceBase : ServiceBase<CommunityStrings, CommunityStringsKey>
	{		
		#region Fields
		/// <summary>
		/// Name of the Enterprise Library exception policy that every method in this class passes
		/// to DomainUtil.HandleException. The policy configuration decides whether a caught
		/// exception is rethrown or swallowed.
		/// </summary>
		private static readonly string layerExceptionPolicy = "NoneExceptionPolicy";
		/// <summary>
		/// Passed by all read and deep-load methods to ValidateOrCreateTransaction. Write methods
		/// call the parameterless overload instead.
		/// </summary>
		private static readonly bool noTranByDefault = false;
		/// <summary>
		/// Row cap used by every overload that takes no paging arguments. Rows beyond the first
		/// 10000 (start 0, page length 10000) are not returned by those overloads.
		/// </summary>
		private static readonly int defaultMaxRecords = 10000;
		#endregion

		#region Constructor
		/// <summary>
		/// Creates a new instance of the <see cref="CommunityStringsServiceBase"/> class.
		/// </summary>
		public CommunityStringsServiceBase() : base()
		{
		}
		#endregion	
		
		
		#region CreateCommunityStrings
		/// <summary>
		/// Create an 'Empty' (non tracking) instance of the <see cref="CommunityStrings"/> class.
		/// </summary>
		/// <returns></returns>
		public static CommunityStrings CreateCommunityStrings(int commStringType, string commString)
		{
			CommunityStrings newEntity = new CommunityStrings();

			newEntity.CommStringType = commStringType;
			newEntity.CommString = commString;
			return newEntity;
		}
		#endregion
		
		
		#region SecurityContext
		/// <summary>
		/// Static, so one security context is shared by every instance of this service and its
		/// subclasses.
		/// </summary>
		private static SecurityContext<CommunityStrings> securityContext = new SecurityContext<CommunityStrings>();
		
		/// <summary>
		/// This service SecurityContext.
		/// </summary>
		public static SecurityContext<CommunityStrings> SecurityContext
		{
			get {return securityContext;}
		}
		#endregion
		
		#region Get By Index Methods
		
		#region Get
		/// <summary>
		/// Gets a row from the datasource based on the primary key.
		/// </summary>
		/// <param name="key">Key: PrimKey_table_CommStrings</param>
		/// <returns>Returns an instance of the Entity class.</returns>
        [DataObjectMethod(DataObjectMethodType.Select)]
		public override CommunityStrings Get(CommunityStringsKey key)
		{
			// A null key throws NullReferenceException here, before any authorization check or
			// transaction.
			return GetByPrimKey(key.PrimKey);
		}
		#endregion
		
		#region GetByPrimKey
		/// <summary>
		/// Gets rows from the datasource based on the PrimKey index.
		/// </summary>
		/// <param name="primKey">Key: PrimKey_table_CommStrings</param>
		/// <returns>Returns an instance of the Entity class.</returns>
        [DataObjectMethod(DataObjectMethodType.Select)]
		public virtual CommunityStrings GetByPrimKey(int primKey)
		{
			// The total count is discarded. Only the single entity is returned.
			int count = -1;
			return GetByPrimKey(primKey, 0, defaultMaxRecords, out count);
		}
		#endregion

		#region GetByPrimKey
        /// <summary>
        /// Gets rows from the datasource based on the PrimKey index. 
        /// </summary>
        /// <param name="primKey">Key: PrimKey_table_CommStrings</param>
        /// <param name="start">Row number at which to start reading.</param>
        /// <param name="pageLength">Number of rows to fetch.</param>
        /// <param name="totalCount">Total number of rows in the DataSource.</param>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public virtual CommunityStrings GetByPrimKey(int primKey, int start, int pageLength, out int totalCount)
		{
			// Each public entry point checks authorization under its own operation name. Wrappers
			// such as DeepLoadByPrimKey therefore trigger several checks.
			SecurityContext.IsAuthorized("GetByPrimKey");
			// totalCount starts at -1 so that a failure swallowed by the exception policy leaves
			// -1, not a real count.
			totalCount = -1;
            CommunityStrings entity = null;
			TransactionManager transactionManager = null;

			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				entity = ConnectionScope.Current.DataProvider.CommunityStringsProvider.GetByPrimKey(transactionManager, primKey, start, pageLength, out totalCount);
			}
			catch (Exception ex)
			{
				// A rollback is attempted only on an open manager. A failure inside
				// ValidateOrCreateTransaction leaves the manager null, so nothing is rolled back.
				if (transactionManager != null)
				{
					if (transactionManager.IsOpen)
					{
						transactionManager.Rollback();
					}
				}
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
				{
					throw;
				}
			}
			// Null when no row matches or when the policy swallowed a failure. Callers cannot tell
			// the two apart from the return value alone.
			return entity;
		}
		#endregion

		
		#endregion
		
		#region Find methods


		#region GetAll
		/// <summary>
		/// Retrieves all <see cref="CommunityStrings"/> based on select index(es).
		/// </summary>
		public override TList<CommunityStrings> GetAll()
		{
			int count = -1;

			// Equivalent to a first page of 10000 rows.
			return GetAll(0, defaultMaxRecords, out count);
		}

		/// <summary>
		/// Gets All rows from the datasource.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to fetch.</param>
		/// <param name="totalCount">Total number of rows in the DataSource.</param>
		/// <returns>Returns a typed collection of CommunityStrings objects.</returns>
		public virtual TList<CommunityStrings> GetAll(int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetAll");
			TList<CommunityStrings> entityCollection = null;
			totalCount = -1;

			TransactionManager transactionManager = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				entityCollection = ConnectionScope.Current.DataProvider.CommunityStringsProvider.GetAll(transactionManager, start, pageLength, out  totalCount);
			}
			catch (Exception ex)
			{
				if (transactionManager != null)
				{
					if (transactionManager.IsOpen)
					{
						transactionManager.Rollback();
					}
				}
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
				{
					throw;
				}
			}
			// Null, with totalCount -1, if the policy swallowed a failure.
			return entityCollection;
		}		
		#endregion


		#region GetPaged
		/// <summary>
		/// Retrieves a page of <see cref="CommunityStrings"/> objects.
		/// </summary>
		/// <param name="totalCount">The total number of records matching the criteria criteria.</param>
		/// <returns>Returns a page of <see cref="TList"/>.</returns>
		public virtual TList<CommunityStrings> GetPaged(out int totalCount)
		{
			// Null filter and null sort return all rows in the provider's default order, up to
			// 10000 of them.
			return GetPaged(null, null,  0, defaultMaxRecords, out totalCount);
		}
		
		/// <summary>
		/// Retrieves a page of <see cref="CommunityStrings"/> objects.
		/// </summary>
		/// <param name="start">The zero-based index of the first record in the database table to retrieve, normally, you use 0.</param>
		/// <param name="totalCount">The total number of records matching the criteria criteria.</param>
		/// <returns>Returns a page of <see cref="TList"/>.</returns>
		public virtual TList<CommunityStrings> GetPaged(int start, int pageLength, out int totalCount)
		{
			return GetPaged(null, null, start, pageLength, out totalCount);
		}

		/// <summary>
		/// Retrieves a page of <see cref="CommunityStrings"/> objects.
		/// </summary>
		/// <param name="whereClause">Specifies the conditions that columns must meet to be included in the results. 
		///     You should not include the keyword 'WHERE' but simply start your list of parameters here, i.e. "FirstName = 47"</param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the result set. 
		///     You should not include the keywords "ORDER BY", but simply list the column names and their sort direction. 
		///     You can apply an ascending or descending sort direction by adding the keywords "ASC" or "DESC" after each column name. The sort direction is not case-sensitive.</param>
		/// <param name="start">The zero-based index of the first record in the database table to retrieve, normally, you use 0.</param>
		/// <param name="totalCount">The total number of records matching the criteria criteria.</param>
		/// <returns>Returns a page of <see cref="TList"/>.</returns>
		public override TList<CommunityStrings> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetPaged");
			TList<CommunityStrings> entities = null;
			totalCount = -1;

			TransactionManager transactionManager = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				// whereClause and orderBy are passed through unchanged to the provider. They are
				// fragments without the WHERE and ORDER BY keywords.
				entities = ConnectionScope.Current.DataProvider.CommunityStringsProvider.GetPaged(transactionManager, whereClause, orderBy, start, pageLength, out  totalCount);
			}
			catch (Exception ex)
			{
				if (transactionManager != null)
				{
					if (transactionManager.IsOpen)
					{
						transactionManager.Rollback();
					}
				}
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
				{
					throw;
				}
			}
			return entities;
		}

        /// <summary>
        /// Gets the total number of <see cref="CommunityStrings"/> based on select index(es).
        /// </summary>
        /// <param name="whereClause">A valid SQL WHERE statement not containing the 'WHERE'.</param>
        public int GetTotalItems(string whereClause, out int totalCount)
		{
			this.GetPaged(whereClause, null, 0, defaultMaxRecords, out totalCount);
			return totalCount;
		}
		#endregion
		
		/// <summary>
		/// Gets rows from the datasource based on the SqlFilter, orderby and 
		/// returns them as a TList.
		/// </summary>
		public virtual TList<CommunityStrings> Find(string whereClause)
		{
			int count = -1;
			// The count is discarded. At most 10000 matching rows are returned.
			return Find(whereClause, 0, defaultMaxRecords, out count);
		}
		
		/// <summary>
		/// Gets rows from the datasource based on the SqlFilter, orderby and 
		/// returns them as a TList.
		/// </summary>
		public override TList<CommunityStrings> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("Find");
			TList<CommunityStrings> entityCollection = null;
			totalCount = -1;
			TransactionManager transactionManager = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				entityCollection = ConnectionScope.Current.DataProvider.CommunityStringsProvider.Find(transactionManager,whereClause, start, pageLength, out totalCount);
			}
			catch (Exception ex)
			{
				if (transactionManager != null)
				{
					if (transactionManager.IsOpen)
					{
						transactionManager.Rollback();
					}
				}
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
				{
					throw;
				}
			}
			return entityCollection;
		}
		
			
		/// <summary>
		/// Gets rows from the datasource based on the SqlFilter, orderby and 
		/// returns them as a TList.
		/// </summary>
		public virtual TList<CommunityStrings> Find(SqlFilterParameterCollection parameters)
		{
			// The cast picks the overload that takes a string sort expression. A bare null would
			// be ambiguous.
			return Find(parameters, (string) null);
		}
	
		/// <summary>
		/// Gets rows from the datasource based on the SqlFilter, orderby and 
		/// returns them as a TList.
		/// </summary>
		public virtual TList<CommunityStrings> Find(SqlFilterParameterCollection parameters, string orderBy)
		{
			int count = -1;
			return Find(parameters, orderBy, 0, defaultMaxRecords, out count);
		}
		
		/// <summary>
		/// Gets rows from the datasource based on the SqlFilter, orderby and 
		/// returns them as a TList.
		/// </summary>
		public virtual TList<CommunityStrings> Find(SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SecurityContext.IsAuthorized("Find");
			TransactionManager transactionManager = null;
			TList<CommunityStrings> entityCollection = null;
			// This overload names its out parameter count but follows the same -1-on-failure rule
			// as totalCount elsewhere.
			count = -1;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				entityCollection = ConnectionScope.Current.DataProvider.CommunityStringsProvider.Find(transactionManager, parameters, orderBy, start, pageLength, out count);
			}
			catch (Exception ex)
			{
				if (transactionManager != null)
				{
					if (transactionManager.IsOpen)
					{
						transactionManager.Rollback();
					}
				}
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
				{
					throw;
				}
			}
			return entityCollection;

		}

		#endregion
		
		#region Insert methods
		
		/// <summary>
		/// Inserts a CommunityStrings object.
		/// </summary>
        [DataObjectMethod(DataObjectMethodType.Insert)]
		public override bool Insert(CommunityStrings entity)
		{
			SecurityContext.IsAuthorized("Insert");

			// Validation runs before any transaction is opened and outside the try block. An
			// invalid entity therefore always throws EntityNotValidException directly and never
			// goes through the exception policy.
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Insert", entity.Error);
			}			

			TransactionManager transactionManager = null;
			bool retval = false;
			try
			{
				// When the caller already holds a transaction in the current connection scope,
				// this method leaves the commit to that outer owner. It commits only a transaction
				// that it started itself, so nested service calls share one unit of work.
				bool mustCommit = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();

				// retval stays false if the provider throws and the policy swallows the exception.
				retval = ConnectionScope.Current.DataProvider.CommunityStringsProvider.Insert(transactionManager, entity);
				
				// The commit is skipped when the scope already had a transaction, when no manager
				// was returned, or when the manager is no longer open.
				if (!mustCommit && transactionManager != null)
				{
					if (transactionManager.IsOpen)
					{
						transactionManager.Commit();
					}
				}
			}
			catch (Exception ex)
			{
				// A failure rolls back whatever transaction is open, including one the caller
				// started. The outer owner therefore finds its work undone, not just this insert.
				if (transactionManager != null)
				{
					if (transactionManager.IsOpen)
					{
						transactionManager.Rollback();
					}
				}
				// HandleException applies the configured policy. When it returns true the original
				// exception is rethrown with its stack intact. When it returns false the exception
				// is swallowed and the method returns false.
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
				{
					throw;
				}
			}
			return retval;
		}

		[DataObjectMethod(DataObjectMethodType.Insert)]
		public virtual TList<CommunityStrings> Insert(TList<CommunityStrings> entityCollection)
		{
			SecurityContext.IsAuthorized("Insert");
			// The whole collection must be valid. A single invalid item rejects the batch before
			// any row is written, and the message combines the errors of all items.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList(entityCollection));
			}

			#region SqlTransaction
			TransactionManager transactionManager = null;

			try 
			{
				bool mustCommit = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				
					// The provider result is ignored. The input collection itself is returned,
					// whether the write succeeded or a failure was swallowed.
					ConnectionScope.Current.DataProvider.CommunityStringsProvider.Insert(transactionManager, entityCollection);
				
				
				if (!mustCommit && transactionManager != null)
				{
					if (transactionManager.IsOpen)
					{
						transactionManager.Commit();
					}
				}
				
			}
			catch (Exception ex)
			{
				if (transactionManager != null)
				{
					if (transactionManager.IsOpen)
					{
						transactionManager.Rollback();
					}
				}
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
				{
					throw;
				}
			}
			#endregion	
				
			// The same instance that was passed in is returned. Any changes the provider made to
			// the items are visible through it.
			return entityCollection;
		}
		#endregion
		
		#region Update

		/// <summary>
		/// Updates a CommunityStrings object.
		/// </summary>
        [DataObjectMethod(DataObjectMethodType.Update)]
		public override bool Update(CommunityStrings entity)
		{
			SecurityContext.IsAuthorized("Update");

			// Same pre-transaction validation rule as Insert. An invalid entity throws without
			// touching the data source.
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Update", entity.Error);
			}			

			TransactionManager transactionManager = null;
			bool retval = false;
			try
			{
				bool mustCommit = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();

				retval = ConnectionScope.Current.DataProvider.CommunityStringsProvider.Update(transactionManager, entity);
				
				if (!mustCommit && transactionManager != null)
				{
					if (transactionManager.IsOpen)
					{
						transactionManager.Commit();
					}
				}
			}
			catch (Exception ex)
			{
				if (transactionManager != null)
				{
					if (transactionManager.IsOpen)
					{
						transactionManager.Rollback();
					}
				}
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
				{
					throw;
				}
			}
			return retval;
		}

		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<CommunityStrings> Update(TList<CommunityStrings> entityCollection)
		{
			SecurityContext.IsAuthorized("Update");
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList(entityCollection));
			}

			#region SqlTransaction
			TransactionManager transactionManager = null;

			try 

			{
				bool mustCommit = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				
					// All items are written inside one transaction. A failure on any item rolls
					// back the items written before it, unless an outer transaction owns the
					// commit.
					ConnectionScope.Current.DataProvider.CommunityStringsProvider.Update(transactionManager, entityCollection);
				
				
				if (!mustCommit && transactionManager != null)
				{
					if (transactionManager.IsOpen)
					{
						transactionManager.Commit();
					}
				}
				
			}
			catch (Exception ex)
			{
				if (transactionManager != null)
				{
					if (transactionManager.IsOpen)
					{
						transactionManager.Rollback();
					}
				}
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
				{
					throw;
				}
			}
			#endregion	
				
			return entityCollection;
		}
		#endregion
		
		#region Save methods
		/// <summary>
		/// Saves a CommunityStrings object.
		/// </summary>
        [DataObjectMethod(DataObjectMethodType.Update)]
		public override CommunityStrings Save(CommunityStrings entity)
		{
			SecurityContext.IsAuthorized("Save");
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Save", entity.Error);
			}
			#region SqlTransaction
			TransactionManager transactionManager = null;

			try 

			{
				bool mustCommit = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();

				// Save leaves it to the provider to decide, per entity, whether the row is
				// inserted, updated or deleted. The service itself does not inspect the entity's
				// state.
				ConnectionScope.Current.DataProvider.CommunityStringsProvider.Save(transactionManager, entity);
								
				if (!mustCommit && transactionManager != null)
				{
					if (transactionManager.IsOpen)
					{
						transactionManager.Commit();
					}
				}
				
			}
			catch (Exception ex)
			{
				if (transactionManager != null)
				{
					if (transactionManager.IsOpen)
					{
						transactionManager.Rollback();
					}
				}
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
				{
					throw;
				}
			}
			#endregion	
				
			// The same instance is returned, so callers keep their reference.
			return entity;
		}
				
		#region SaveCollection
		/// <summary>
		/// Saves a TList&lt;&lt;see cref="CommunityStrings"/>&gt;.
		/// </summary>
        [DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<CommunityStrings> Save(TList<CommunityStrings> entityCollection)
		{
			SecurityContext.IsAuthorized("Save");
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList(entityCollection));
			}
			#region SqlTransaction
			TransactionManager transactionManager = null;

			try 

			{
				bool mustCommit = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();

					// One transaction covers the whole collection, as with the collection Update.
					ConnectionScope.Current.DataProvider.CommunityStringsProvider.Save(transactionManager, entityCollection);
								
				if (!mustCommit && transactionManager != null)
				{
					if (transactionManager.IsOpen)
					{
						transactionManager.Commit();
					}
				}
				
			}
			catch (Exception ex)
			{
				if (transactionManager != null)
				{
					if (transactionManager.IsOpen)
					{
						transactionManager.Rollback();
					}
				}
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
				{
					throw;
				}
			}
			#endregion
			return entityCollection;
		}
		
		#endregion

		#endregion

		#region Delete Methods
        		
		/// <summary>
		/// Deletes a <see cref="CommunityStrings"/> object passing an instance of itself.
		/// </summary>
        [DataObjectMethod(DataObjectMethodType.Delete)]
		public override bool Delete(CommunityStrings entity)
		{
			SecurityContext.IsAuthorized("Delete");

			// Delete by entity requires the entity to pass validation, unlike Delete by key, which
			// has no such check.
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Delete", entity.Error);
			}
			TransactionManager transactionManager = null;
			bool retval = false;
			try
			{
				bool mustCommit = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();

				// retval is false both when the provider reports no deletion and when a failure
				// was swallowed.
				retval = ConnectionScope.Current.DataProvider.CommunityStringsProvider.Delete(transactionManager, entity);
				
				if (!mustCommit && transactionManager != null)
				{
					if (transactionManager.IsOpen)
					{
						transactionManager.Commit();
					}
				}
			}
			catch (Exception ex)
			{
				if (transactionManager != null)
				{
					if (transactionManager.IsOpen)
					{
						transactionManager.Rollback();
					}
				}
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
				{
					throw;
				}
			}
			return retval;
		}

		/// <summary>
		/// Deletes a <see cref="CommunityStrings"/> object passing an instance of TList&lt;CommunityStrings>.
		/// </summary>
        [DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual TList<CommunityStrings> Delete(TList<CommunityStrings> entityCollection)
		{
			SecurityContext.IsAuthorized("Delete");

			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList(entityCollection));
			}
			#region SqlTransaction
			TransactionManager transactionManager = null;

			try 

			{
				bool mustCommit = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
			
					ConnectionScope.Current.DataProvider.CommunityStringsProvider.Delete(transactionManager, entityCollection);
				
				
				if (!mustCommit && transactionManager != null)
				{
					if (transactionManager.IsOpen)
					{
						transactionManager.Commit();
					}
				}
				
			}
			catch (Exception ex)
			{
				if (transactionManager != null)
				{
					if (transactionManager.IsOpen)
					{
						transactionManager.Rollback();
					}
				}
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
				{
					throw;
				}
			}
			#endregion

			return entityCollection;
		}
				
		
		#region DeleteByPrimKey
		/// <summary>
		/// Deletes a <see cref="CommunityStrings"/> object passing an instance of <see cref="CommunityStringsKey"/> object.
		/// </summary>
		public bool Delete(CommunityStringsKey key)
		{
			// A null key throws NullReferenceException here, before authorization.
			return Delete(key.PrimKey);
		}
	
		/// <summary>
		/// Deletes a <see cref="CommunityStrings"/> object by its primary key value.
		/// </summary>
        [DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual bool Delete(int primKey)
		{
			// No entity exists at this point, so only the key is passed on and no validation is
			// done.
			SecurityContext.IsAuthorized("Delete");

			bool retval = false;
			TransactionManager transactionManager = null;

			try
			{
				bool mustCommit = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();				
				retval = ConnectionScope.Current.DataProvider.CommunityStringsProvider.Delete(transactionManager, primKey);
				
				
				if (!mustCommit && transactionManager != null)
				{
					if (transactionManager.IsOpen)
					{
						transactionManager.Commit();
					}
				}
				

			}
			catch (Exception ex)
			{
				if (transactionManager != null)
				{
					if (transactionManager.IsOpen)
					{
						transactionManager.Rollback();
					}
				}
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
				{
					throw;
				}
			}
			return retval;
		}
		#endregion
		#endregion

		#region DeepLoad Methods

		#region DeepLoadByPrimKey
		/// <summary>
		/// Deep Loads the <see cref="IDeepLoadable"/> object to the specified level.
		/// </summary>
		/// <param name="primKey">Primary Key.</param>
		/// <param name="deep">Boolean. true will DeepCopy, false will ShallowCopy.</param>
        [DataObjectMethod(DataObjectMethodType.Select)]
		public virtual CommunityStrings DeepLoadByPrimKey(int primKey, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)		
		{
			// Authorization is checked here and again inside GetByPrimKey and DeepLoad, each under
			// its own name.
			SecurityContext.IsAuthorized("DeepLoadByPrimKey");

			bool mustCommit = ConnectionScope.Current.HasTransaction;

			// Reads go through the 10000-row default path. Any transaction already open in the
			// scope is used by the nested calls.
			CommunityStrings entity = this.GetByPrimKey(primKey);
			// A missing row, or a read failure swallowed by the policy, yields null. Deep loading
			// is then skipped and null is returned.
			if (entity != null)
			{
				DeepLoad(entity, deep, deepLoadType, childTypes);
			}
			
    		return entity;
		}
        
		
		#endregion
		#region DeepLoad
        /// <summary>
        /// Deep Loads the <see cref="IDeepLoadable"/> object to the specified level.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public virtual void DeepLoad(CommunityStrings entity)
		{
			// Defaults are a shallow load (deep = false), IncludeChildren and no explicit child
			// types.
			DeepLoad(entity, false, DeepLoadType.IncludeChildren, Type.EmptyTypes);			
		}

        /// <summary>
        /// Deep Loads the <see cref="IDeepLoadable"/> object to the specified level.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public virtual void DeepLoad(CommunityStrings entity, bool deep)
        {
			DeepLoad(entity, deep, DeepLoadType.IncludeChildren, Type.EmptyTypes);
        }

        /// <summary>
        /// Deep Loads the <see cref="IDeepLoadable"/> object to the specified level.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public virtual void DeepLoad(CommunityStrings entity, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)		
        {
			SecurityContext.IsAuthorized("DeepLoad");

			TransactionManager transactionManager = null;

			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
			    // The provider fills related objects on the passed entity in place. Nothing is
			    // returned, so a swallowed failure leaves the entity partly or not at all loaded.
			    ConnectionScope.Current.DataProvider.CommunityStringsProvider.DeepLoad(transactionManager, entity, deep, deepLoadType, childTypes);
			}
			catch (Exception ex)
			{
				if (transactionManager != null)
				{
					if (transactionManager.IsOpen)
					{
						transactionManager.Rollback();
					}
				}
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
				{
					throw;
				}
			}
        }
        
        #region DeepLoad By Collection
        /// <summary>
        /// Deep Loads the <see cref="IDeepLoadable"/> object to the specified level.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public virtual void DeepLoad(TList<CommunityStrings> entityCollection)
		{
			// Same defaults as the single-entity overload: shallow, IncludeChildren, no child
			// types.
			DeepLoad(entityCollection, false, DeepLoadType.IncludeChildren, Type.EmptyTypes);		
		}

        /// <summary>
        /// Deep Loads the <see cref="IDeepLoadable"/> object to the specified level.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public virtual void DeepLoad(TList<CommunityStrings> entityCollection, bool deep)
        {
			DeepLoad(entityCollection, deep, DeepLoadType.IncludeChildren, Type.EmptyTypes);
        }
        
		/// <summary>
        /// Deep Loads the <see cref="IDeepLoadable"/> object to the specified level.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public override void DeepLoad(TList<CommunityStrings> entityCollection, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)		
        {
			SecurityContext.IsAuthorized("DeepLoad");

			TransactionManager transactionManager = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
			    // Loads the related objects for every item in the collection in place, under one
			    // transaction manager.
			    ConnectionScope.Current.DataProvider.CommunityStringsProvider.DeepLoad(transactionManager, entityCollection, deep, deepLoadType, childTypes);
			}
			catch (Exception ex)
			{
				if (transactionManager != null)
				{
					if (transactionManager.IsOpen)
					{
						transactionManager.Rollback();
					}
				}
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
				{
					throw;
				}
			}
        }
        #endregion
		#endregion
		#endregion

		#region DeepSave Methods

		#region DeepSave

        /// <summary>
        /// Deep Save the <see cref="IDeepLoadable"/> object to the specified level.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Update)]
        public override bool DeepSave(CommunityStrings entity)
        {
			// Defaults to IncludeChildren with no explicit child types.
			return DeepSave(entity, DeepSaveType.IncludeChildren, Type.EmptyTypes);
        }

		/// <summary>
        /// Deep Save the <see cref="IDeepLoadable"/> object to the specified level.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Update)]
        public override bool DeepSave(CommunityStrings entity, DeepSaveType deepSaveType, params Type[] childTypes)
        {
						SecurityContext.IsAuthorized("DeepSave");
			// This check throws without passing the entity's error text, unlike the Save and
			// Insert checks.
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "DeepSave");
			}

			bool retval = false;
			TransactionManager transactionManager = null;

			try
			{
				bool mustCommit = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();				


				// The entity and its related objects are written through the same transaction
				// manager, so a failure part way rolls all of them back together.
				retval = ConnectionScope.Current.DataProvider.CommunityStringsProvider.DeepSave(
					transactionManager, 
					entity, 
					deepSaveType, 
					childTypes
					);
				
				// As in the other writes, the commit happens only when this call opened the
				// transaction.
				if (!mustCommit && transactionManager != null)
				{
					if (transactionManager.IsOpen)
					{
						transactionManager.Commit();
					}
				}
				
				
				
			}
			catch (Exception ex)
			{
				if (transactionManager != null)
				{
					if (transactionManager.IsOpen)
					{
						transactionManager.Rollback();
					}
				}
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
				{
					throw;
				}
			}
			// False when the provider reports failure or when the policy swallowed an exception.
			return retval;
        }
		#endregion

		#region DeepSaveCollection
        /// <summary>
        /// Deep Save the <see cref="IDeepLoadable"/> object to the specified level.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Update)]
        public virtual bool DeepSave(TList<CommunityStrings> entityCollection)
        {
			// Defaults to IncludeChildren with no explicit child types.
			return DeepSave(entityCollection, DeepSaveType.IncludeChildren, Type.EmptyTypes);
        }

		/// <summary>
        /// Deep Save the <see cref="IDeepLoadable"/> object to the specified level.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Update)]
        public override bool DeepSave(TList<CommunityStrings> entityCollection, DeepSaveType deepSaveType, params Type[] childTypes)
        {
			SecurityContext.IsAuthorized("DeepSave");
			// The whole collection must be valid. The exception carries no per-item error text
			// here.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "DeepSave");
			}
			
			bool retval = false;
			TransactionManager transactionManager = null;

			try
			{
				bool mustCommit = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();				


				// Every item and its related objects share one transaction, so the batch is saved
				// all or nothing unless an outer transaction owns the commit.
				retval = ConnectionScope.Current.DataProvider.CommunityStringsProvider.DeepSave(
					transactionManager, 
					entityCollection, 
					deepSaveType, 
					childTypes
					);
				
				if (!mustCommit && transactionManager != null)
				{
					if (transactionManager.IsOpen)
					{
						transactionManager.Commit();
					}
				}
			}
			catch (Exception ex)
			{
				if (transactionManager != null)
				{
					if (transactionManager.IsOpen)
					{
						transactionManager.Rollback();
					}
				}
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
				{
					throw;
				}
			}
			// A single flag for the whole collection, so it does not show which item failed.
			return retval;
        }
		#endregion
		
		#endregion
	}
	#endregion
}
