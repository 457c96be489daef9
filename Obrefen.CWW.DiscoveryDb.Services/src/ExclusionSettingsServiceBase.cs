#region Using Directives
using System;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;

using Obrefen.CWW.Data;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Entities.Validation;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;

#endregion

namespace Obrefen.CWW.DiscoveryDb.Services
{
	#region ExclusionSettingsServiceBase
	
	/// <summary>
	/// The base class for ExclusionSettingsService.
	/// </summary>
	/// <remarks>
	/// This class should not be modified as it is the base implementation of the ExclusionSettingsService class. Modify the
	/// ExclusionSettingsService class instead.
	/// </remarks>
	[CLSCompliant(true)]
	[DataObject]
	public class ExclusionSettingsServiceBase : ServiceBase<ExclusionSettings, ExclusionSettingsKey>
	{	
		#region Layer Specifics Variable(s)
		// security variables
		private static SecurityContext<ExclusionSettings> securityContext = new SecurityContext<ExclusionSettings>();
		/// <summary>
		/// This names the exception-handling policy that every catch block here passes to
		/// DomainUtil.HandleException. Changing it changes whether failures reach callers or are
		/// swallowed.
		/// </summary>
		private static readonly string layerExceptionPolicy = "NoneExceptionPolicy";
		/// <summary>
		/// When this is false, read methods ask ValidateOrCreateTransaction(false) for a
		/// transaction manager without requiring one to be opened. Reads therefore join an existing
		/// transaction but do not force a new one.
		/// </summary>
		private static readonly bool noTranByDefault = false;
		/// <summary>
		/// This caps the number of rows returned by every overload that takes no paging arguments.
		/// GetAll(), Find(whereClause) and GetPaged(out count) return at most 10000 rows starting
		/// at row 0, even when more match.
		/// </summary>
		private static readonly int defaultMaxRecords = 10000;
		#endregion
		
		#region Constructors
		/// <summary>
		/// Creates a new <see cref="ExclusionSettingsServiceBase"/> instance.
		/// </summary>
		public ExclusionSettingsServiceBase(){}
		#endregion

		#region Security Context
		
		/// <summary>
		/// The Security Context that is enforced on each method.
		/// </summary>
		public static SecurityContext<ExclusionSettings> SecurityContext
		{
			get { return securityContext; }
		}
		#endregion

		#region Get By Primary Key Methods
		
		#region GetByPrimKey
		/// <summary>
		///  Gets an ExclusionSettings object from the <see cref="DataRepository"/> using the given key parameters. If not found, returns null.
		/// </summary>
		/// <param name="key">The entity key.</param>
		/// <remarks>
		/// This method calls the parameterized GetByPrimKey method with the key's PrimKey value.
		/// </remarks>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override ExclusionSettings Get(ExclusionSettingsKey key)
		{
			// key must not be null. Its PrimKey is read directly, and the lookup runs through the
			// paged overload with the default row cap.
			return GetByPrimKey(key.PrimKey);
		}
		
		/// <summary>
		/// Gets a ExclusionSettings object from the DataSource based on its primary key values.
		/// </summary>
		/// <remarks>
		/// In the case where this method takes all Primary Keys as parameters, this is equivalent to calling the Get(ExclusionSettingsKey key) method.
		/// </remarks>
		/// <param name="primKey">Prim Key.</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual ExclusionSettings GetByPrimKey(int primKey)
		{
			int count = -1;
			// The total count from the provider is discarded; only the single entity or null is
			// returned.
			return GetByPrimKey(primKey, 0, defaultMaxRecords, out count);
		}
		
		
		/// <summary>
		/// Gets a ExclusionSettings object from the DataSource based on its primary key values.
		/// </summary>
		/// <remarks>
		/// In the case where this method takes all Primary Keys as parameters, this is equivalent to calling the Get(ExclusionSettingsKey key) method.
		/// </remarks>
		/// <param name="primKey">Prim Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Total number of rows</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual ExclusionSettings GetByPrimKey(int primKey, int start, int pageLength, out int totalCount)
		{
			// The authorization check runs before any transaction is touched, so an unauthorized
			// call never opens a connection scope transaction.
			SecurityContext.IsAuthorized("GetByPrimKey");
			// totalCount is preset to -1 so that, when an exception is swallowed, the caller sees
			// -1 rather than a count. A value of -1 means the count is unknown, not that zero rows
			// matched.
			totalCount = -1;
			ExclusionSettings entity= null;
			TransactionManager transactionManager = null;
			try
			{
				// The transaction is never committed on the read paths. It is only rolled back
				// when a failure occurs, so a transaction opened here stays with the connection
				// scope.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				entity = ConnectionScope.Current.DataProvider.ExclusionSettingsProvider.GetByPrimKey(transactionManager, primKey, start, pageLength, out totalCount);
			}
			catch (Exception ex)
			{
				// Both checks are needed. transactionManager is still null if
				// ValidateOrCreateTransaction itself threw, and IsOpen guards against rolling back
				// a transaction that is already closed.
				if (transactionManager != null && transactionManager.IsOpen)
				    transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			// This returns null either when no row has the key or when an exception was swallowed
			// by the policy.
			return entity;
		}
		#endregion
		#endregion

		#region Find Methods
		#region GetAll
		
		/// <summary>
		/// Gets the entities.
		/// </summary>
		/// <returns>TList&lt;ExclusionSettings&gt;</returns>
		public override TList<ExclusionSettings> GetAll()
		{
			int count = -1;
			return GetAll(0, defaultMaxRecords, out count);
		}

		/// <summary>
		/// Gets a page of entities.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">number of rows.</param>
		/// <returns>TList&lt;ExclusionSettings&gt;</returns>
		public virtual TList<ExclusionSettings> GetAll(int start, int pageLength, out int totalCount)
		{
		    SecurityContext.IsAuthorized("GetAll");
		    TList<ExclusionSettings> ExclusionSettingsCollection = null;
			totalCount = -1;
			TransactionManager transactionManager = null;
		    try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				ExclusionSettingsCollection = ConnectionScope.Current.DataProvider.ExclusionSettingsProvider.GetAll(transactionManager, start, pageLength, out totalCount);
			}
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return ExclusionSettingsCollection;
		}
		#endregion
		
		#region GetPaged
		
		/// <summary>
		/// Gets the paged.
		/// </summary>
		/// <param name="totalCount">The total count.</param>
		/// <returns>TList&lt;ExclusionSettings&gt;</returns>
		public virtual TList<ExclusionSettings> GetPaged(out int totalCount)
		{
			// Passing null for both the where clause and the order by asks the provider for an
			// unfiltered, unsorted page. This is equivalent to GetAll capped at defaultMaxRecords.
			return GetPaged(null, null, 0, defaultMaxRecords, out totalCount);
		}
				
		/// <summary>
		/// Gets the paged.
		/// </summary>
		/// <param name="start">The _start.</param>
		/// <param name="pageLength">Length of the _page.</param>
		/// <param name="totalCount">The total count.</param>
		/// <returns>TList&lt;ExclusionSettings&gt;</returns>
		public virtual TList<ExclusionSettings> GetPaged(int start, int pageLength, out int totalCount)
		{
			return GetPaged(null, null, start, pageLength, out totalCount);
		}
		
	
		/// <summary>
		///Retrieves a page of entities that match a WHERE clause.
		/// </summary>
		/// <param name="whereClause">Contains the where clause.</param>
		/// <param name="orderBy">Contains the order by.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">number of rows.</param>
		/// <returns>A <see cref=" TList&lt;ExclusionSettings&gt;"/> instance.
		/// </returns>
		public override TList<ExclusionSettings> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetPaged");
			TList<ExclusionSettings> ExclusionSettingsCollection = null;
			totalCount = -1;
			TransactionManager transactionManager = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// whereClause and orderBy are passed through to the provider as text. Their syntax
				// is whatever the provider accepts.
				ExclusionSettingsCollection = ConnectionScope.Current.DataProvider.ExclusionSettingsProvider.GetPaged(transactionManager, whereClause, orderBy, start, pageLength, out totalCount);
			}
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				    transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return ExclusionSettingsCollection;
		}
		
		/// <summary>
		/// Gets the total number of items in the <see cref="ExclusionSettings"/> that match the Where clause.
		/// </summary>
		/// <param name="whereClause">Contains the where clause.</param>
		/// <param name="totalCount">Number of rows within the entire collection.</param>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			//total count is returned from  GetPaged
			GetPaged(whereClause, null, 0, defaultMaxRecords, out totalCount);
			// The count comes from a full GetPaged call whose rows are discarded, so this still
			// loads up to 10000 entities just to learn the total. The same value is returned and
			// also written to totalCount.
			return totalCount;
		}
		
		#endregion
		
		#region Find
		
		/// <summary>
		/// Returns all <see cref="ExclusionSettings"/> objects that matches the search criteria specified in the whereClause parameter.
		/// </summary>
		/// <param name="whereClause">For more information about the structure of a where clause, search MSDN for 'Where Clause' and 'SELECT expression'.</param>
		/// <returns>Returns a list of <see cref="ExclusionSettings"/> objects.</returns>
		public virtual TList<ExclusionSettings> Find(string whereClause)
		{
			int count = -1;
			return Find(whereClause, 0, defaultMaxRecords, out count);
		}
		
		/// <summary>
		///	Returns a page of <see cref="ExclusionSettings"/> objects that matches the search criteria (paged).
		/// </summary>
		/// <param name="whereClause">For more information about the structure of a where clause, search MSDN for 'Where Clause' and 'SELECT expression'.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Number of rows in the DataSource.</param>
		/// <remarks>
		/// Operators must be capitalized (OR, AND)
		/// Strings must be enclosed in single quotes
		/// </remarks>
		/// <returns>Returns a list of ExclusionSettings objects.</returns>
		public override TList<ExclusionSettings> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("Find");
			TList<ExclusionSettings> ExclusionSettingsCollection = null;
			totalCount = -1;
			TransactionManager transactionManager = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				ExclusionSettingsCollection = ConnectionScope.Current.DataProvider.ExclusionSettingsProvider.Find(transactionManager, whereClause, start, pageLength, out totalCount);
			}
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				    transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return ExclusionSettingsCollection;
		}
		
		
		
		
		///<summary>
		///  Returns all rows from the <i>ExclusionSettings</i> table that match the given parameters.
		///  Fill a collection of parameters (ExclusionSettingsFilterBuilder) instead the parametrized parameters.
		///  <seealso cref="Find(string)"/> 
		///</summary>
		///<param name="parameters"> Contains a collection of parameters (ExclusionSettingsFilterBuilder).</param>
		///<returns>A list of ExclusionSettings objects.</returns>
		public virtual TList<ExclusionSettings> Find(SqlFilterParameterCollection parameters)
		{
			// The cast selects the (parameters, string orderBy) overload; without it, the null
			// argument would be ambiguous between overloads.
			return Find(parameters,(string) null);
		}
		
		///<summary>
		///  Returns all rows from the <i>ExclusionSettings</i> table that match the given parameters.
		///  Fill a collection of parameters (ExclusionSettingsFilterBuilder) instead the parametrized parameters.
		///  <seealso cref="Find(string)"/> 
		///</summary>
		///<param name="parameters"> Contains a collection of parameters (ExclusionSettingsFilterBuilder).</param>
		///<param name="orderBy">Specifies the sort expression. In SQL this is the ORDER BY expression.</param>
		///<returns>A list of ExclusionSettings objects.</returns>
		public virtual TList<ExclusionSettings> Find(SqlFilterParameterCollection parameters, string orderBy)
		{
			// count starts at 0 here rather than -1, but it is always overwritten by the called
			// overload, which sets it to -1 before the query runs.
			int count = 0;
			return Find(parameters, orderBy, 0, defaultMaxRecords, out count);
		}
		
		
		
		
		///<summary>
		///  Returns rows from the <i>ExclusionSettings</i> table that match the given parameters.
		///  Fill a collection of parameters (ExclusionSettingsFilterBuilder) instead the parametrized parameters.
		///  <seealso cref="Find(string)"/> 
		///</summary>
		///<param name="parameters"> Contains a collection of parameters (ExclusionSettingsFilterBuilder).</param>
		///<param name="orderBy">Specifies the sort expression. In SQL this is the ORDER BY expression.</param>
		///<param name="start">Row number at which to start reading.</param>
		///<param name="pageLength">Number of rows to return.</param>
		///<param name="count">The total number of rows in the database.</param>
		///<returns>A list of ExclusionSettings objects.</returns>
		public virtual TList<ExclusionSettings> Find(SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SecurityContext.IsAuthorized("Find");
			TransactionManager transactionManager = null;
			TList<ExclusionSettings> entities = null;
			count = -1;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				entities = ConnectionScope.Current.DataProvider.ExclusionSettingsProvider.Find(transactionManager, parameters, orderBy, start, pageLength, out count);
			}
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				    transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return entities;
		}
		#endregion
		#endregion

		#region Insert
		
		/// <summary>
		/// Inserts a ExclusionSettings object into the DataSource.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Insert, false)]
		public override bool Insert(ExclusionSettings entity)
		{
			SecurityContext.IsAuthorized("Insert");
			// Validation runs before any transaction is opened, so an invalid entity throws
			// EntityNotValidException without touching the database. This exception is outside the
			// try block and is never passed to the exception policy.
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Insert", entity.Error);
			bool ret = false;
			TransactionManager transactionManager = null;
			try
			{
				// Captured before ValidateOrCreateTransaction runs, so it records whether a
				// transaction already existed on the current connection scope. True means the
				// transaction is shared with the caller, who then owns the commit; false means
				// this call is about to create one and must commit it itself.
				bool isConnectionScopeOwner = ConnectionScope.Current.HasTransaction;
				// Unlike the read paths, this overload is called without noTranByDefault, so a
				// write always runs inside a transaction, whether it is shared or newly created.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				ret = ConnectionScope.Current.DataProvider.ExclusionSettingsProvider.Insert(transactionManager, entity);
				// The commit happens only when this call created the transaction. A shared
				// transaction is left open so the caller can group several writes and commit or
				// roll them back together. Committing here would end the caller's unit of work
				// early.
				if (!isConnectionScopeOwner)
				{
					//we are not sharing transaction
					if (transactionManager != null && transactionManager.IsOpen)
						transactionManager.Commit();
				}
			}
			catch (Exception ex)
			{
				// On failure, any open transaction is rolled back, including a shared one. A
				// caller that shares a transaction should therefore expect it to be closed after
				// an exception here.
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				// HandleException decides, through the named policy, whether the exception
				// propagates. When it returns false, the exception is swallowed and the method
				// returns its default result: false, null, or the unchanged input collection.
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return ret;
		}

		/// <summary>
		/// Inserts a ExclusionSettings object into the DataSource using a collection.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Insert, false)]
		public virtual TList<ExclusionSettings> Insert(TList<ExclusionSettings> entityCollection)
		{
			SecurityContext.IsAuthorized("Insert");
			// The collection's IsValid covers all of its items, and the errors from every item are
			// gathered into a single exception. No row is inserted when any item is invalid.
			if (!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList(entityCollection));
			TransactionManager transactionManager = null;
			try
			{
				bool isConnectionScopeOwner = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				ConnectionScope.Current.DataProvider.ExclusionSettingsProvider.Insert(transactionManager, entityCollection);
				if (!isConnectionScopeOwner)
				{
					//we are not sharing transaction
					if (transactionManager != null && transactionManager.IsOpen)
						transactionManager.Commit();
				}
			}
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			// The same collection instance is returned. Any values the provider sets on the
			// entities, such as generated keys, are visible through it.
			return entityCollection;
		}
		#endregion
		
		#region Update
		
		/// <summary>
		/// Updates a ExclusionSettings object into the DataSource.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override bool Update(ExclusionSettings entity)
		{
			SecurityContext.IsAuthorized("Update");
			// Update validates the entity the same way as Insert, so an update that breaks the
			// entity's own rules never reaches the provider.
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Update", entity.Error);
				
			bool ret = false;
			TransactionManager transactionManager = null;
			try
			{
				bool isConnectionScopeOwner = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				ret = ConnectionScope.Current.DataProvider.ExclusionSettingsProvider.Update(transactionManager, entity);
				if (!isConnectionScopeOwner)
				{
					//we are not sharing transaction
					if (transactionManager != null && transactionManager.IsOpen)
						transactionManager.Commit();
				}
			}
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return ret;
		}

		/// <summary>
		/// Updates a ExclusionSettings object into the DataSource using a collection.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public virtual TList<ExclusionSettings> Update(TList<ExclusionSettings> entityCollection)
		{
			SecurityContext.IsAuthorized("Update");
			if (!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList(entityCollection));
			TransactionManager transactionManager = null;
			try
			{
				bool isConnectionScopeOwner = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				ConnectionScope.Current.DataProvider.ExclusionSettingsProvider.Update(transactionManager, entityCollection);
				if (!isConnectionScopeOwner)
				{
					//we are not sharing transaction
					if (transactionManager != null && transactionManager.IsOpen)
						transactionManager.Commit();
				}
			}
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return entityCollection;
		}
		#endregion
		
		#region Save methods
		
		/// <summary>
		/// Save a ExclusionSettings object into the DataSource.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override ExclusionSettings Save(ExclusionSettings entity)
		{
			SecurityContext.IsAuthorized("Save");
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Save", entity.Error);
			
			TransactionManager transactionManager = null;
			try
			{
				bool isConnectionScopeOwner = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				// Save leaves the choice between insert, update and delete to the provider, based
				// on the entity's own state. The provider's boolean result is not kept, and the
				// entity itself is returned.
				ConnectionScope.Current.DataProvider.ExclusionSettingsProvider.Save(transactionManager, entity);
				if (!isConnectionScopeOwner)
				{
					//we are not sharing transaction
					if (transactionManager != null && transactionManager.IsOpen)
						transactionManager.Commit();
				}
			}
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return entity;
		}

		/// <summary>
		/// Saves a ExclusionSettings object into the DataSource using a collection.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public virtual TList<ExclusionSettings> Save(TList<ExclusionSettings> entityCollection)
		{
			SecurityContext.IsAuthorized("Save");
			if (!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList(entityCollection));
			TransactionManager transactionManager = null;
			try
			{
				bool isConnectionScopeOwner = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				ConnectionScope.Current.DataProvider.ExclusionSettingsProvider.Save(transactionManager, entityCollection);
				if (!isConnectionScopeOwner)
				{
					//we are not sharing transaction
					if (transactionManager != null && transactionManager.IsOpen)
						transactionManager.Commit();
				}
			}
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return entityCollection;
		}
		#endregion
		
		#region Delete Methods
		
		/// <summary>
		/// Deletes a ExclusionSettings object from the DataSource.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Delete, false)]
		public override bool Delete(ExclusionSettings entity)
		{
			SecurityContext.IsAuthorized("Delete");
			// Delete also requires a valid entity, so an entity whose fields fail validation
			// cannot be deleted through this overload. Delete(int primKey) skips that check.
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Delete", entity.Error);
			bool ret = false;
			TransactionManager transactionManager = null;
			try
			{
				bool isConnectionScopeOwner = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				ret = ConnectionScope.Current.DataProvider.ExclusionSettingsProvider.Delete(transactionManager, entity);
				if (!isConnectionScopeOwner)
				{
					//we are not sharing transaction
					if (transactionManager != null && transactionManager.IsOpen)
						transactionManager.Commit();
				}
			}
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return ret;
		}
		
		

		/// <summary>
		/// Deletes a ExclusionSettings object from the DataSource using a collection.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Delete, false)]
		public virtual TList<ExclusionSettings> Delete(TList<ExclusionSettings> entityCollection)
		{
			SecurityContext.IsAuthorized("Delete");
			if (!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList(entityCollection));
			TransactionManager transactionManager = null;
			try
			{
				bool isConnectionScopeOwner = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				ConnectionScope.Current.DataProvider.ExclusionSettingsProvider.Delete(transactionManager, entityCollection);
				if (!isConnectionScopeOwner)
				{
					//we are not sharing transaction
					if (transactionManager != null && transactionManager.IsOpen)
						transactionManager.Commit();
				}
			}
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return entityCollection;
		}
		
		// Delete methods
		/// <summary>
		/// Deletes a ExclusionSettings object from the DataSource.
		/// </summary>
        /// <param name="key">The key of Entity to be deleted. This method will call Delete(primKey)</param>
		/// <returns>
		/// Returns true if operation suceeded.
		/// </returns>
		public bool Delete(ExclusionSettingsKey key)
		{
			// key must not be null. This delegates to the primary-key overload, which performs its
			// own authorization check.
			return Delete(key.PrimKey);
		}
		
		/// <summary>
		/// Deletes a ExclusionSettings object from the DataSource.
		/// </summary>
		/// <param name="primKey">Prim Key.</param>
		/// <returns>
		/// Returns true if operation suceeded.
		/// </returns>
		[DataObjectMethod(DataObjectMethodType.Delete, false)]
		public virtual bool Delete(int primKey)
		{
			SecurityContext.IsAuthorized("Delete");
			bool ret = false;
			TransactionManager transactionManager = null;
			try
			{
				bool isConnectionScopeOwner = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				// A return value of false from the provider is passed through unchanged. It can
				// mean that no row had this key.
				ret = ConnectionScope.Current.DataProvider.ExclusionSettingsProvider.Delete(transactionManager, primKey);
				if (!isConnectionScopeOwner)
				{
					//we are not sharing transaction
					if (transactionManager != null && transactionManager.IsOpen)
						transactionManager.Commit();
				}
			}
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return ret;
		}
		
		
		#endregion

		#region DeepLoad Methods
		/// <summary>
		/// Deep Loads the <see cref="ExclusionSettings"/> object.
		/// </summary>
        /// <remarks>This method should not be used as this entity does not contains any instance of child</remarks>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual ExclusionSettings DeepLoadByPrimKey(int primKey, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			// This check is in addition to the one inside GetByPrimKey, so the caller must be
			// authorized for both "DeepLoadByPrimKey" and "GetByPrimKey".
			SecurityContext.IsAuthorized("DeepLoadByPrimKey");
			bool isConnectionScopeOwner = ConnectionScope.Current.HasTransaction;
			// GetByPrimKey runs in its own step before DeepLoad, so the read and the deep load may
			// use separate transaction managers unless the caller already holds one.
			ExclusionSettings item = GetByPrimKey(primKey);
			// A missing row is returned as null without any deep load being attempted.
			if (item != null)
				DeepLoad(item, deep, deepLoadType, childTypes);
			return item;
		}
		
		/// <summary>
		/// Deep Loads the <see cref="ExclusionSettings"/> object.
		/// </summary>
        /// <remarks>This method should not be used as this entity does not contains any instance of child</remarks>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(ExclusionSettings entity)
		{
            // System.Type.EmptyTypes passes an empty child-type list rather than null, so the
            // params array the provider receives is never null.
            DeepLoad(entity, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		/// <summary>
		/// Deep Loads the <see cref="ExclusionSettings"/> object.
		/// </summary>
        /// <remarks>This method should not be used as this entity does not contains any instance of child</remarks>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(ExclusionSettings entity, bool deep)
		{
            DeepLoad(entity, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// Deep Loads the <see cref="ExclusionSettings"/> object.
		/// </summary>
        /// <remarks>This method should not be used as this entity does not contains any instance of child</remarks>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(ExclusionSettings entity, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
			TransactionManager transactionManager = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// As with the other reads, the deep load never commits. It only rolls back when a
				// failure occurs.
				ConnectionScope.Current.DataProvider.ExclusionSettingsProvider.DeepLoad(transactionManager, entity, deep, deepLoadType, childTypes);
			}
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
		}
		
		
		
		/// <summary>
		/// Deep Loads the <see cref="ExclusionSettings"/> object.
		/// </summary>
        /// <remarks>This method should not be used as this entity does not contains any instance of child</remarks>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(TList<ExclusionSettings> entityCollection)
		{
			DeepLoad(entityCollection, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		/// <summary>
		/// Deep Loads the <see cref="ExclusionSettings"/> object.
		/// </summary>
        /// <remarks>This method should not be used as this entity does not contains any instance of child</remarks>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(TList<ExclusionSettings> entityCollection, bool deep)
		{
			DeepLoad(entityCollection, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		/// <summary>
		/// Deep Loads the <see cref="ExclusionSettings"/> object.
		/// </summary>
        /// <remarks>This method should not be used as this entity does not contains any instance of child</remarks>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<ExclusionSettings> entityCollection, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
			TransactionManager transactionManager = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				ConnectionScope.Current.DataProvider.ExclusionSettingsProvider.DeepLoad(transactionManager, entityCollection, deep, deepLoadType, childTypes);
			}
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
		}
		
		#endregion

		#region DeepSave Methods
		/// <summary>
		/// Deep Save the <see cref="ExclusionSettings"/> object.
		/// </summary>
        /// <remarks>This method should not be used as this entity does not contains any instance of child</remarks>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override bool DeepSave(ExclusionSettings entity)
		{
		    return DeepSave(entity, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}
		/// <summary>
		/// Deep Save the <see cref="ExclusionSettings"/> object.
		/// </summary>
        /// <remarks>This method should not be used as this entity does not contains any instance of child</remarks>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override bool DeepSave(ExclusionSettings entity, DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "DeepSave");
			bool ret = false;
			TransactionManager transactionManager = null;
			try
			{
				bool isConnectionScopeOwner = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				// The provider's boolean result is returned as is. The transaction is committed
				// only when this call created it.
				ret = ConnectionScope.Current.DataProvider.ExclusionSettingsProvider.DeepSave(transactionManager, entity, deepSaveType, childTypes);
				if (!isConnectionScopeOwner)
				{
					//we are not sharing transaction
					if (transactionManager != null && transactionManager.IsOpen)
						transactionManager.Commit();
				}
			}
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return ret;
		}
		
		
		
		/// <summary>
		/// Deep Save the <see cref="ExclusionSettings"/> objects.
		/// </summary>
		/// <remarks>
		/// This method should not be used as this entity does not contains any instance of child
		/// </remarks>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public virtual bool DeepSave(TList<ExclusionSettings> entityCollection)
		{
		    return DeepSave(entityCollection, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Save the <see cref="ExclusionSettings"/> objects.
		/// </summary>
        /// <remarks>This method should not be used as this entity does not contains any instance of child</remarks>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override bool DeepSave(TList<ExclusionSettings> entityCollection, DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			if (!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "DeepSave");
			bool ret = false;
			TransactionManager transactionManager = null;
			try
			{
				bool isConnectionScopeOwner = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				ret = ConnectionScope.Current.DataProvider.ExclusionSettingsProvider.DeepSave(transactionManager, entityCollection, deepSaveType, childTypes);
				if (!isConnectionScopeOwner)
				{
					//we are not sharing transaction
					if (transactionManager != null && transactionManager.IsOpen)
						transactionManager.Commit();
				}
			}
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return ret;
		}
		#endregion


		#region Custom
		#region Create
		/// <summary>
		/// Gets a Instance of specialized object ExclusionSettings
		/// </summary>
		public static ExclusionSettings CreateExclusionSettings(int excludeType, byte[] startAddrInt, string startAddr, string endAddr, string mask, string dnsName, string comment, int iPv6Prefix)
		{
		    // This only builds the entity in memory, with no authorization check and no database
		    // access. Pass the result to Insert or Save to persist it.
		    ExclusionSettings entity = new ExclusionSettings();
			entity.ExcludeType = excludeType;
			// The byte array reference is assigned as given, so later changes to the caller's
			// array are visible through the entity.
			entity.StartAddrInt = startAddrInt;
			entity.StartAddr = startAddr;
			entity.EndAddr = endAddr;
			entity.Mask = mask;
			entity.DnsName = dnsName;
			entity.Comment = comment;
			entity.IPv6Prefix = iPv6Prefix;
			
			return entity;
		}
		#endregion
		#endregion
	} // end class
	#endregion
}
