#region Using Directives

using System;
using System.ComponentModel;
using System.Collections.Generic;

using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Entities;

#endregion Using Directives

namespace Obrefen.CWW.DiscoveryDb.Services
{
	/// <summary>
	///		The base class for type safe service queries.
	/// </summary>
	[DataObject()]
	[CLSCompliant(true)]
	public class PrtAlertGroupServiceBase : ServiceBase< PrtAlertGroup, PrtAlertGroupKey >
	{	
		#region Fields

		/// <summary>
		/// One security context is shared by every instance of this service, so authorisation
		/// settings made through SecurityContext apply to all of them.
		/// </summary>
		private static SecurityContext<PrtAlertGroup> securityContext = new SecurityContext<PrtAlertGroup>();
		/// <summary>
		/// Every caught exception is passed to DomainUtil.HandleException under this policy name.
		/// It is rethrown only when the handler returns true. Otherwise the method returns its
		/// default result: null, false, or the collection passed in.
		/// </summary>
		private static readonly string layerExceptionPolicy = "NoneExceptionPolicy";
		/// <summary>
		/// Read and deep-load methods pass this value to ValidateOrCreateTransaction. Write methods
		/// call the overload without an argument instead.
		/// </summary>
		private static readonly bool noTranByDefault = false;
		/// <summary>
		/// Upper page length used by every overload that takes no paging arguments. Those overloads
		/// return at most rows 0 to 9999. A larger table is cut off there, while totalCount can
		/// still report the full number of matching rows.
		/// </summary>
		private static readonly int defaultMaxRecords = 10000;

		#endregion Fields

		#region Constructors
		/// <summary>
		///		Initializes a new instance of the PrtAlertGroupServiceBase class.
		/// </summary>
		public PrtAlertGroupServiceBase()
		{
		}

		#endregion Constructors
		
		
		#region Factory methods

		/// <summary>
		///		Creates a new <see cref="PrtAlertGroup"/> object.
		/// </summary>
		public static PrtAlertGroup CreatePrtAlertGroup(int prtAlertGroup, System.String prtAlertGroupType, System.String prtAlertGroupDesc)
		{
			// No validation happens here. IsValid is checked only when the entity reaches Insert,
			// Update, Save, Delete or DeepSave.
			PrtAlertGroup entity = new PrtAlertGroup();
			entity.PrtAlertGroup = prtAlertGroup;
			entity.PrtAlertGroupType = prtAlertGroupType;
			entity.PrtAlertGroupDesc = prtAlertGroupDesc;
			return entity;
		}			

		#endregion Factory methods
		

		#region SecurityContext
		
		/// <summary>
		///     Represents the Security Context for <see cref="PrtAlertGroupServiceBase"/>.
		/// </summary>
		public static SecurityContext<PrtAlertGroup> SecurityContext
		{
			get { return securityContext; }
		}

		#endregion
		
		
		#region Get By Index Functions
		
		/// <summary>
		/// 	Gets an instance of PrtAlertGroup base on its key.
		/// </summary>
		/// <param name="key">A primary key composed of 1 unique value used to locate the intended PrtAlertGroup instance.</param>
		/// <returns>An instance of PrtAlertGroup type.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public override PrtAlertGroup Get(PrtAlertGroupKey key)
		{
			// A null key throws here, before any try block, so the exception policy never sees it.
			return GetByPrtAlertGroup(key.PrtAlertGroup);
		}
		
		/// <summary>
		///	Get a PrtAlertGroup instance based on the PrtAlertGroup index.
		/// </summary> 
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual PrtAlertGroup GetByPrtAlertGroup(System.Int32 prtAlertGroup)
		{
			// The count is discarded. Callers who need the total must use the paged overload.
			int count = -1;
			return GetByPrtAlertGroup(prtAlertGroup, 0, defaultMaxRecords, out count);
		}

		/// <summary>
		///	Get a PrtAlertGroup instance based on the PrtAlertGroup index.
		/// </summary> 
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual PrtAlertGroup GetByPrtAlertGroup(System.Int32 prtAlertGroup, int start, int pageLength, out int totalCount)
		{
			// The result of IsAuthorized is not inspected here, so any refusal has to surface from
			// that call itself.
			SecurityContext.IsAuthorized("GetByPrtAlertGroup");
			
			// Preset so that a swallowed exception leaves -1, not an unassigned value, unless the
			// provider already wrote totalCount.
			totalCount = -1;
			PrtAlertGroup _entity = null;

            TransactionManager _tm = null;

			try
			{
                // This call is inside the try so that a failure to get a transaction also goes
                // through rollback and the exception policy.
                _tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				_entity = ConnectionScope.Current.DataProvider.PrtAlertGroupProvider.GetByPrtAlertGroup(_tm, prtAlertGroup, start, pageLength, out totalCount);
			}
			catch(Exception _ex)
			{
                // Rollback acts on whatever transaction tm refers to. That includes one the caller
                // opened before this call, because reads have no hasTransaction check.
                if (_tm != null && _tm.IsOpen) _tm.Rollback();
				if (DomainUtil.HandleException(_ex, layerExceptionPolicy))
					throw;
			}

			// Returns null when no row matches or when the policy swallowed an exception.
			return _entity;
		}
	
		#endregion Get By Index Functions
		
		#region GetAll
		
		/// <summary>
		/// 	Gets All PrtAlertGroup objects.
		/// </summary>
		public override TList<PrtAlertGroup> GetAll()
		{
			int count = -1;
			// Same default window as the keyed lookup: start 0, at most 10000 rows.
			return GetAll(0, defaultMaxRecords, out count);
		}
		
		/// <summary>
		/// 	Gets All PrtAlertGroup objects.
		/// </summary>
		public virtual TList<PrtAlertGroup> GetAll(int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetAll");
			
			TList<PrtAlertGroup> entityList = null;
			totalCount = -1;
            TransactionManager _tm = null;
		
			try
			{
                _tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
			
				entityList = ConnectionScope.Current.DataProvider.PrtAlertGroupProvider.GetAll(_tm, start, pageLength, out totalCount);			
			}
			catch(Exception _ex)
			{
                if (_tm != null && _tm.IsOpen) _tm.Rollback();
				if (DomainUtil.HandleException(_ex, layerExceptionPolicy))
					throw;
			}
			
			return entityList;
		}
		#endregion GetAll
		
		#region GetPaged

		/// <summary>
		/// 	Gets a page of PrtAlertGroup objects.
		/// </summary>
		/// <param name="totalCount">Output parameter, Count of total records that are available for paging.</param>		
		public virtual TList<PrtAlertGroup> GetPaged(out int totalCount)
		{
			// Null where and order clauses make this an unfiltered page, so the provider's default
			// order decides which rows fall inside the first 10000.
			return GetPaged(null, null, 0, defaultMaxRecords, out totalCount);
		}
		
		/// <summary>
		/// 	Gets a page of PrtAlertGroup objects.
		/// </summary>
		/// <param name="start">Opening offset of a page.</param>
		/// <param name="pageLength">Length of a page.</param>
		/// <param name="totalCount">Output parameter, Count of total records that are available for paging.</param>
		public virtual TList<PrtAlertGroup> GetPaged(int start, int pageLength, out int totalCount)
		{
			return GetPaged(null, null, start, pageLength, out totalCount);
		}

		/// <summary>
		/// 	Gets a page of PrtAlertGroup objects.
		/// </summary>
		/// <param name="whereClause">Query filter definition.</param>
		/// <param name="orderBy">Order by definition.</param>
		/// <param name="start">Opening offset of a page.</param>
		/// <param name="pageLength">Length of a page.</param>
		/// <param name="totalCount">Output parameter, Count of total records that are available for paging.</param>
		public override TList<PrtAlertGroup> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetPaged");

			TList<PrtAlertGroup> entityList = null;
			totalCount = -1;
			
            TransactionManager _tm = null;
		
			try
			{
                _tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
			
				// whereClause and orderBy are handed to the provider unchanged. Any escaping of
				// their text is left to the provider.
				entityList = ConnectionScope.Current.DataProvider.PrtAlertGroupProvider.GetPaged(_tm, whereClause, orderBy, start, pageLength, out totalCount);				
			}
			catch(Exception _ex)
			{
                if (_tm != null && _tm.IsOpen) _tm.Rollback();
				if (DomainUtil.HandleException(_ex, layerExceptionPolicy))
					throw;
			}
			
			return entityList;
		}

		/// <summary>
		/// 	Gets a count of PrtAlertGroup objects count w.r.t the whereclause.
		/// </summary>
		/// <param name="whereClause">Query filter definition.</param>
		/// <param name="totalCount">Total count.</param>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
		    // This fetches up to 10000 rows only to obtain the count. The rows themselves are
		    // thrown away. If the policy swallows an error, both the out value and the return are
		    // -1, unless the provider already set them.
		    GetPaged(whereClause, null, 0, defaultMaxRecords, out totalCount);
		    return totalCount;
		}
		#endregion GetPaged
		#region Find By Index Functions
	
		/// <summary>
		/// 	Finds PrtAlertGroup objects using a WHERE clause.
		/// </summary>
		/// <param name="whereClause">SQL WHERE clause used to limit the number of items returned.</param>
		public virtual TList<PrtAlertGroup> Find(string whereClause)
		{
			int count = -1;
			// Same default window as GetAll: start 0, at most 10000 rows.
			return Find(whereClause, 0, defaultMaxRecords, out count);
		}

		/// <summary>
		/// 	Finds PrtAlertGroup objects using a WHERE clause.
		/// </summary>
		/// <param name="whereClause">SQL WHERE clause used to limit the number of items returned.</param>
		/// <param name="start">The start index.</param>
		/// <param name="pageLength">Length of the page.</param>
		/// <param name="totalCount">The total count.</param>
		/// <returns>An IList of PrtAlertGroup objects matching a where criteria</returns>
		public override TList<PrtAlertGroup> Find(string whereClause, int start, int pageLength, out int totalCount)
		{		
			SecurityContext.IsAuthorized("Find");
			
			TList<PrtAlertGroup> entityList = null;
			totalCount = -1;

            TransactionManager _tm = null;
		
			try
			{
                _tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
			
				entityList = ConnectionScope.Current.DataProvider.PrtAlertGroupProvider.Find(_tm, whereClause, start, pageLength, out totalCount);				
			}
			catch(Exception _ex)
			{
                if (_tm != null && _tm.IsOpen) _tm.Rollback();
				if (DomainUtil.HandleException(_ex, layerExceptionPolicy))
					throw;
			}
			
			return entityList;
		}

		/// <summary>
		/// 	Finds PrtAlertGroup objects using an SqlFilterParameterCollection.
		/// </summary>
		/// <param name="parameters">SqlFilterParameterCollection used to limit the number of items returned.</param>
		public virtual TList<PrtAlertGroup> Find(SqlFilterParameterCollection parameters)
		{
			// The cast picks the (parameters, string orderBy) overload. A bare null could not
			// choose between that overload and others.
			return Find(parameters, (string) null);
		}
       
		/// <summary>
		/// 	Finds PrtAlertGroup objects using a WHERE clause.
		/// </summary>
		/// <param name="parameters">Object SqlFilterParameterCollection used to limit the items returned.</param>
		/// <param name="orderBy">SQL ORDER BY clause used to sort the results.</param>
		/// <returns>An IList of PrtAlertGroup objects matching a where criteria</returns>
		public virtual TList<PrtAlertGroup> Find(SqlFilterParameterCollection parameters, string orderBy)
		{
		    // This 0 is overwritten with -1 by the overload it calls, before any query runs.
		    int count = 0;
            return Find(parameters, orderBy, 0, defaultMaxRecords, out count);
		}


		/// <summary>
		/// 	Finds PrtAlertGroup objects with paging.
		/// </summary>
		/// <param name="parameters">Object SqlFilterParameterCollection used to limit the items returned.</param>
		/// <param name="orderBy">SQL ORDER BY clause used to sort the results.</param>
		/// <param name="start">The start index.</param>
		/// <param name="pageLength">Length of the page.</param>
		/// <param name="count">count of category items.</param>
		public virtual TList<PrtAlertGroup> Find(SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SecurityContext.IsAuthorized("Find");

            TransactionManager _tm = null;
            TList<PrtAlertGroup> list = null;

			// Like the other finders, count stays -1 when an exception is swallowed before the
			// provider assigns it.
			count = -1;
			
			try
			{
                _tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
			
				list = ConnectionScope.Current.DataProvider.PrtAlertGroupProvider.Find(_tm, parameters, orderBy, start, pageLength, out count);
			}
			catch(Exception _ex)
			{
                if (_tm != null && _tm.IsOpen) _tm.Rollback();
				if (DomainUtil.HandleException(_ex, layerExceptionPolicy))
    					throw;
			}

			return list;
		}

		#endregion Find By Index Functions

		#region Insert Methods
		
		/// <summary>
		///		Inserts a <see cref="PrtAlertGroup"/> instance in the database.
		/// </summary>
		/// <param name="entity">The <see cref="PrtAlertGroup"/> instance to insert.</param>
		/// <returns>True if operation is successful.</returns>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public override bool Insert(PrtAlertGroup entity)
		{
			SecurityContext.IsAuthorized("Insert");
			
			// An invalid entity throws at this point. No transaction has been opened yet, and the
			// exception policy is not applied.
			if(!entity.IsValid)
				throw new EntityNotValidException(entity, "Insert", entity.Error);
				
			TransactionManager tm = null;			
			bool result = false;
			
			try
			{
                // Read before ValidateOrCreateTransaction, because afterwards a transaction always
                // exists. It records whether a caller already owns one.
                bool hasTransaction = ConnectionScope.Current.HasTransaction;
			    tm = ConnectionScope.ValidateOrCreateTransaction();
                            
				result = ConnectionScope.Current.DataProvider.PrtAlertGroupProvider.Insert(tm, entity);
				
                // Commit only a transaction this call opened. An outer caller's transaction is
                // left open for that caller to commit. Insert then becomes part of the caller's
                // unit of work.
                if (!hasTransaction && tm != null && tm.IsOpen) tm.Commit();
			}
			catch(Exception _ex)
			{
                // Unlike the commit, the rollback does not check hasTransaction. A failure here
                // also rolls back a transaction the caller opened.
                if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(_ex, layerExceptionPolicy))
					throw;
			}
			
			return result;
		}

		/// <summary>
		///		Inserts a collection of <see cref="PrtAlertGroup"/> instances in the database.
		/// </summary>
		/// <param name="entityCollection">The <see cref="PrtAlertGroup"/> collection to insert.</param>
		/// <returns>The <see cref="PrtAlertGroup"/> collection.</returns>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public virtual TList<PrtAlertGroup> Insert(TList<PrtAlertGroup> entityCollection)
		{
			SecurityContext.IsAuthorized("Insert");
			
			// The whole collection is validated first. One invalid item rejects the batch before
			// anything is written, and the message gathers every item's errors.
			if(!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList<PrtAlertGroup>(entityCollection));
				
			TransactionManager tm = null;

			try
			{
                bool hasTransaction = ConnectionScope.Current.HasTransaction;
			    tm = ConnectionScope.ValidateOrCreateTransaction();
                            
				// The provider's result is ignored. Success is signalled only by the absence of an
				// exception.
				ConnectionScope.Current.DataProvider.PrtAlertGroupProvider.Insert(tm, entityCollection);
				
                if (!hasTransaction && tm != null && tm.IsOpen) tm.Commit();
			}
			catch(Exception _ex)
			{
                if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(_ex, layerExceptionPolicy))
					throw;
			}
			
			// The same collection instance comes back, including when the policy swallowed an
			// error. It is no proof that the rows were written.
			return entityCollection;
		}
	
		#endregion Insert Methods
		#region Update Methods
		
		/// <summary>
		///		Updates the <see cref="PrtAlertGroup"/> instance in the database.
		/// </summary>
		/// <param name="entity">The <see cref="PrtAlertGroup"/> instance to update.</param>
		/// <returns>True if operation is successful.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool Update(PrtAlertGroup entity)
		{
			SecurityContext.IsAuthorized("Update");
			
			if(!entity.IsValid)
				throw new EntityNotValidException(entity, "Update", entity.Error);
				
			TransactionManager tm = null;
			bool result = false;
			
			try
			{
                bool hasTransaction = ConnectionScope.Current.HasTransaction;
			    tm = ConnectionScope.ValidateOrCreateTransaction();
                            
				// result is false both when the provider reports no update and when an exception
				// was swallowed.
				result = ConnectionScope.Current.DataProvider.PrtAlertGroupProvider.Update(tm, entity);
				
                if (!hasTransaction && tm != null && tm.IsOpen) tm.Commit();
			}
			catch(Exception _ex)
			{
                if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(_ex, layerExceptionPolicy))
					throw;
			}
			
			return result;
		}

		/// <summary>
		///		Updates a collection of <see cref="PrtAlertGroup"/> instances in the database.
		/// </summary>
		/// <param name="entityCollection">The <see cref="PrtAlertGroup"/> collection to update.</param>
		/// <returns>The <see cref="PrtAlertGroup"/> collection.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<PrtAlertGroup> Update(TList<PrtAlertGroup> entityCollection)
		{
			SecurityContext.IsAuthorized("Update");
			
			if(!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList<PrtAlertGroup>(entityCollection));
				
			TransactionManager tm = null;
			
			try
			{
                bool hasTransaction = ConnectionScope.Current.HasTransaction;
			    tm = ConnectionScope.ValidateOrCreateTransaction();
                            
				// As with the collection insert, the outcome is known only from exceptions, not
				// from the return value.
				ConnectionScope.Current.DataProvider.PrtAlertGroupProvider.Update(tm, entityCollection);
				
                if (!hasTransaction && tm != null && tm.IsOpen) tm.Commit();
			}
			catch(Exception _ex)
			{
                if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(_ex, layerExceptionPolicy))
					throw;
			}
			
			return entityCollection;
		}
	
		#endregion Update Methods
		#region Save Methods
		
		/// <summary>
		///		Saves the <see cref="PrtAlertGroup"/> instance in the database.
		/// </summary>
		/// <param name="entity">The <see cref="PrtAlertGroup"/> instance to save.</param>
		/// <returns><see cref="PrtAlertGroup"/> instance.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override PrtAlertGroup Save(PrtAlertGroup entity)
		{
			SecurityContext.IsAuthorized("Save");
			
			if(!entity.IsValid)
				throw new EntityNotValidException(entity, "Save", entity.Error);
				
			TransactionManager tm = null;
			
			try
			{
                bool hasTransaction = ConnectionScope.Current.HasTransaction;
                tm = ConnectionScope.ValidateOrCreateTransaction();
                            
				// Save returns the same instance that was passed in. Any values the provider sets
				// on it, such as after an insert, are visible to the caller through that
				// reference.
				ConnectionScope.Current.DataProvider.PrtAlertGroupProvider.Save(tm, entity);
				
                if (!hasTransaction && tm != null && tm.IsOpen) tm.Commit();
			}
			catch(Exception _ex)
			{
                if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(_ex, layerExceptionPolicy))
					throw;
			}
			
			return entity;
		}

		/// <summary>
		///		Saves a collection of <see cref="PrtAlertGroup"/> instances in the database.
		/// </summary>
		/// <param name="entityCollection">The <see cref="PrtAlertGroup"/> collection to save.</param>
		/// <returns><see cref="PrtAlertGroup"/> collection.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<PrtAlertGroup> Save(TList<PrtAlertGroup> entityCollection)
		{
			SecurityContext.IsAuthorized("Save");
			
			if(!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList<PrtAlertGroup>(entityCollection));
				
			TransactionManager tm = null;
			
			try
			{
                bool hasTransaction = ConnectionScope.Current.HasTransaction;
                tm = ConnectionScope.ValidateOrCreateTransaction();
                            
				// All items are saved inside one transaction. When this call owns the transaction,
				// a failure on any item rolls back the items already saved.
				ConnectionScope.Current.DataProvider.PrtAlertGroupProvider.Save(tm, entityCollection);
				
                if (!hasTransaction && tm != null && tm.IsOpen) tm.Commit();
			}
			catch(Exception _ex)
			{
                if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(_ex, layerExceptionPolicy))
					throw;
			}
			
			return entityCollection;
		}
	
		#endregion Save Methods
		#region Delete Methods

		/// <summary>
		///		Deletes a <see cref="PrtAlertGroup"/> instance from the database using the entity instance as a lookup key.
		/// </summary>
		/// <param name="entity">The <see cref="PrtAlertGroup"/> instance to delete.</param>
		/// <returns>True if operation is successful.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public override bool Delete(PrtAlertGroup entity)
		{
			SecurityContext.IsAuthorized("Delete");
			
			// Delete by entity requires a valid entity, even though only its key is needed to find
			// the row. An entity that fails validation cannot be deleted this way.
			if(!entity.IsValid)
				throw new EntityNotValidException(entity, "Delete", entity.Error);
				
			TransactionManager tm = null;
			bool result = false;
			
			try
			{
                bool hasTransaction = ConnectionScope.Current.HasTransaction;
			    tm = ConnectionScope.ValidateOrCreateTransaction();
                            
				result = ConnectionScope.Current.DataProvider.PrtAlertGroupProvider.Delete(tm, entity);
				
                if (!hasTransaction && tm != null && tm.IsOpen) tm.Commit();
			}
			catch(Exception _ex)
			{
                if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(_ex, layerExceptionPolicy))
					throw;
			}
			
			return result;
		}

		/// <summary>
		///		Deletes a collection of <see cref="PrtAlertGroup"/> instances from the database.
		/// </summary>
		/// <param name="entityCollection">The <see cref="PrtAlertGroup"/> collection to delete.</param>
		/// <returns>The <see cref="PrtAlertGroup"/> collection.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual TList<PrtAlertGroup> Delete(TList<PrtAlertGroup> entityCollection)
		{
			SecurityContext.IsAuthorized("Delete");
			
			if(!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList<PrtAlertGroup>(entityCollection));
				
			TransactionManager tm = null;

			try
			{
                bool hasTransaction = ConnectionScope.Current.HasTransaction;
			    tm = ConnectionScope.ValidateOrCreateTransaction();
                            
				ConnectionScope.Current.DataProvider.PrtAlertGroupProvider.Delete(tm, entityCollection);
				
                if (!hasTransaction && tm != null && tm.IsOpen) tm.Commit();
			}
			catch(Exception _ex)
			{
                if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(_ex, layerExceptionPolicy))
					throw;
			}
			
			return entityCollection;
		}

		/// <summary>
		///		Deletes a <see cref="PrtAlertGroup"/> instance from the database using the key as a lookup key.
		/// </summary>
		/// <param name="key">The unique, <see cref="PrtAlertGroup"/> Key to use as a lookup key.</param>
		/// <returns>True if operation is successful.</returns>
		public bool Delete(PrtAlertGroupKey key)
		{
			// A null key throws here, outside the exception policy. This form skips the IsValid
			// check that Delete(entity) applies.
			return Delete(key.PrtAlertGroup);
		}

		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="prtAlertGroup">The PrtAlertGroup. This parameter is NOT nullable.</param>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual bool Delete(System.Int32 prtAlertGroup)
		{
			// No entity validation is done. Only the key value reaches the provider.
			SecurityContext.IsAuthorized("Delete");
			
			bool result = false;
			TransactionManager tm = null;

			try
			{
                bool hasTransaction = ConnectionScope.Current.HasTransaction;
			    tm = ConnectionScope.ValidateOrCreateTransaction();
                            
				result= ConnectionScope.Current.DataProvider.PrtAlertGroupProvider.Delete(tm, prtAlertGroup);
				
                if (!hasTransaction && tm != null && tm.IsOpen) tm.Commit();
			}
			catch(Exception _ex)
			{
                if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(_ex, layerExceptionPolicy))
					throw;
			}
			
			return result;
		}	

		#endregion Delete Methods

		#region DeepLoad Methods
		
		/// <summary>
		/// 	Deep Loads by Index.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual PrtAlertGroup DeepLoadByPrtAlertGroup(System.Int32 prtAlertGroup, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoadByPrtAlertGroup");
			// This flag is captured but has no effect on the steps below.
			bool hasTransaction = ConnectionScope.Current.HasTransaction;
			
			// The lookup and the deep load run as two separate service calls. Each one does its
			// own authorisation check and transaction handling.
			PrtAlertGroup tmpEntity = GetByPrtAlertGroup(prtAlertGroup);
			
			// Nothing is deep-loaded when the key is not found or the lookup error was swallowed.
			// The caller then receives null.
			if (tmpEntity != null)
				DeepLoad(tmpEntity, deep, deepLoadType, childTypes);

			return tmpEntity;
		}

		#region DeepLoad

		/// <summary>
		///		Deep Loads the <see cref="PrtAlertGroup"/> object.
		/// </summary>
		/// <param name="entity">The <see cref="PrtAlertGroup"/> instance.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(PrtAlertGroup entity)
		{
			// Empty childTypes together with IncludeChildren leaves the choice of related types to
			// the provider. deep false keeps the load to one level.
			DeepLoad(entity, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		///		Deep Loads the <see cref="PrtAlertGroup"/> object.
		/// </summary>
		/// <param name="entity">The <see cref="PrtAlertGroup"/> instance.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(PrtAlertGroup entity, bool deep)
		{
			DeepLoad(entity, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// 	Deep Load the entity.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(PrtAlertGroup entity, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
            TransactionManager _tm = null;

			try
			{
				// Deep loading never commits, even when this call created the transaction. Only
				// failures touch it, through rollback.
				_tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
			
				ConnectionScope.Current.DataProvider.PrtAlertGroupProvider.DeepLoad(_tm, entity, deep, deepLoadType, childTypes);
			}
			catch(Exception _ex)
			{
                if (_tm != null && _tm.IsOpen) _tm.Rollback();
				if (DomainUtil.HandleException(_ex, layerExceptionPolicy))
    					throw;
			}
		}

		/// <summary>
		///		Deep Loads the <see cref="PrtAlertGroup"/> object.
		/// </summary>
		/// <param name="entityCollection">The <see cref="PrtAlertGroup"/> collection.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<PrtAlertGroup> entityCollection)
		{
			DeepLoad(entityCollection, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		///		Deep Loads the <see cref="PrtAlertGroup"/> object.
		/// </summary>
		/// <param name="entityCollection">The <see cref="PrtAlertGroup"/> collection.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<PrtAlertGroup> entityCollection, bool deep)
		{
			DeepLoad(entityCollection, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		///		Deep Loads the <see cref="PrtAlertGroup"/> collection.
		/// </summary>
		/// <param name="entityCollection">The <see cref="PrtAlertGroup"/> collection.</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<PrtAlertGroup> entityCollection, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{	
			SecurityContext.IsAuthorized("DeepLoad");
			TransactionManager _tm = null;

			try
			{
				// The whole collection is loaded under one transaction manager. A failure part-way
				// rolls back and, if swallowed, leaves some entities loaded and others not.
				_tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
			
				ConnectionScope.Current.DataProvider.PrtAlertGroupProvider.DeepLoad(_tm, entityCollection, deep, deepLoadType, childTypes);
			}
			catch(Exception _ex)
			{
                if (_tm != null && _tm.IsOpen) _tm.Rollback();
				if (DomainUtil.HandleException(_ex, layerExceptionPolicy))
					throw;
			}
		}
		#endregion

		#endregion

		#region DeepSave Methods

		/// <summary>
		///		Deep Save the <see cref="PrtAlertGroup"/> object.
		/// </summary>
		/// <param name="entity">The <see cref="PrtAlertGroup"/> object to deep save.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(PrtAlertGroup entity)
		{
			// Saves the entity together with its children, with no restriction on child types.
			return DeepSave(entity, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		///		Deep Save the <see cref="PrtAlertGroup"/> object.
		/// </summary>
		/// <param name="entity">The <see cref="PrtAlertGroup"/> object to deep save.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(PrtAlertGroup entity, DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			
			// Unlike the other write methods, no error text is passed here, so the exception
			// carries only the entity and the operation name.
			if(!entity.IsValid)
				throw new EntityNotValidException(entity, "DeepSave");
				
            bool result = false;
			TransactionManager tm = null;
            
			try
			{
                bool hasTransaction = ConnectionScope.Current.HasTransaction;
			    tm = ConnectionScope.ValidateOrCreateTransaction();
                            
				// Parent and child saves share tm. When this call owns the transaction, they
				// commit or roll back together.
				result = ConnectionScope.Current.DataProvider.PrtAlertGroupProvider.DeepSave(tm, entity, deepSaveType, childTypes);
				
                if (!hasTransaction && tm != null && tm.IsOpen) tm.Commit();
			}
			catch(Exception _ex)
			{
                if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(_ex, layerExceptionPolicy))
					throw;
			}
			
			return result;
		}

		/// <summary>
		///		Deep Save the <see cref="PrtAlertGroup"/> collection.
		/// </summary>
		/// <param name="entityCollection">The <see cref="PrtAlertGroup"/> collection to deep save.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual bool DeepSave(TList<PrtAlertGroup> entityCollection)
		{
			return DeepSave(entityCollection, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		///		Deep Save the <see cref="PrtAlertGroup"/> collection.
		/// </summary>
		/// <param name="entityCollection">The <see cref="PrtAlertGroup"/> collection to deep save.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(TList<PrtAlertGroup> entityCollection, DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");

			// One invalid entity stops the whole deep save before a transaction is opened.
			if(!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "DeepSave");
				
            bool result = false;
			TransactionManager tm = null;
				
			try
			{
                bool hasTransaction = ConnectionScope.Current.HasTransaction;
			    tm = ConnectionScope.ValidateOrCreateTransaction();
                            
				// result is false when the provider reports failure and also when an exception was
				// swallowed, so the two cases cannot be told apart from the return value.
				result = ConnectionScope.Current.DataProvider.PrtAlertGroupProvider.DeepSave(tm, entityCollection, deepSaveType, childTypes);
				
                if (!hasTransaction && tm != null && tm.IsOpen) tm.Commit();
			}
			catch(Exception _ex)
			{
                if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(_ex, layerExceptionPolicy))
					throw;
			}
			
			return result;
		}

		#endregion
		
	}
	
} // end namespace
