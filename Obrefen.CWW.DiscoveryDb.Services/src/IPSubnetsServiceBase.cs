#region ""

// PLEASE DO NOT MODIFY THIS FILE. ALL CHANGES MAY BE LOST.

#endregion

#pragma warning disable 1591

#region

using System;
using System.ComponentModel;
using System.Collections.Generic;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Entities;

#endregion

namespace Obrefen.CWW.DiscoveryDb.Services
{
	#region IPSubnetsServiceBase

	/// <summary>
	/// This class is the base class for any <see cref="IPSubnetsService"/> implementation.
	/// It exposes methods to retrieve items from the <c>IPSubnetsProvider</c> based on 
	/// the various search criterias.
	/// </summary>
	[DataObject]
	[CLSCompliant(true)]
	public class IPSubnetsServiceBase : ServiceBase<IPSubnets, IPSubnetsKey>
	{
		#region Shared Fields
		
		/// <summary>
		/// One context is shared by every instance and thread using this service, because the field
		/// and its property are static.
		/// </summary>
		static SecurityContext<IPSubnets> securityContext = new SecurityContext<IPSubnets>();
        /// <summary>
        /// Name of the exception policy every catch block hands failures to. Changing it changes,
        /// for all methods, whether errors are rethrown or swallowed.
        /// </summary>
        private static readonly string layerExceptionPolicy = "NoneExceptionPolicy";
		/// <summary>
		/// Read and deep load methods pass this to ValidateOrCreateTransaction. Write methods do
		/// not use it.
		/// </summary>
		private static readonly bool noTranByDefault = false;
		/// <summary>
		/// Row cap used by every overload that takes no paging arguments. For example, GetAll()
		/// returns at most rows 0 to 9999, even when totalCount reports more.
		/// </summary>
		private static readonly int defaultMaxRecords = 10000;
		#endregion Shared Fields


		#region Static Helper methods

		/// <summary>
		/// Creates a new <see cref="IPSubnets"/> instance and 
		/// sets it properties based on the supplied parameters.
		/// </summary>
		/// <remarks>The new entity instance is marked as New</remarks>
		/// <param name="addressInt">Long value for the ipsubnets address</param>
		/// <param name="address">IP or MAC address for the ipsubnets</param>
		/// <param name="mask">mask of the ipsubnets</param>
		/// <param name="hopcount">hop count for this sever</param>
		/// <returns>Returns a <see cref="IPSubnets"/> instance</returns>
		public static IPSubnets CreateIPSubnets(long addressInt, string address, string mask, int hopcount)
		{
			// Builds the entity in memory only. Nothing is written until it is passed to Insert or
			// Save.
			IPSubnets entity = new IPSubnets();
			entity.AddressInt = addressInt;
			entity.Address = address;
			entity.Mask = mask;
			entity.Hopcount = hopcount;
			return entity;
		}

		#endregion

		#region Constructor

		/// <summary>
		///  Initializes a new instance.
		/// </summary>
		public IPSubnetsServiceBase()
		{
		}

		#endregion Constructor

		#region SecurityContext
		
		/// <summary>
		/// Gets the SecurityContext, which encapsulates the User, UserManagerProvider and ProfileProvider
		/// used by all the methods in the business logic where security context has been specified that it
		/// has to be used
		/// </summary>
		public static SecurityContext<IPSubnets> SecurityContext
		{
			get
			{
				return securityContext;
			}
		}
		#endregion
		
		#region Get By Index Functions
		
		/// <summary>
		/// 	Gets a record from the Discovery datasource using the supplied index key
		/// </summary>
		/// <param name="key">
		/// A <see cref="Obrefen.CWW.DiscoveryDb.Entities.IPSubnetsKey"/> containing the key for the record containing the primary key to search on</param>
		/// <returns>
		/// An instance of the <see cref="IPSubnets"/> class that contains the current set of Columns</returns>
		/// <remarks>Returns null if no records are found</remarks>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public override IPSubnets Get(IPSubnetsKey key)
		{
			// A null key throws NullReferenceException here, before any authorization check or
			// transaction is started.
			return GetByPrimKey(key.PrimKey);
		}
		
		/// <summary>
		/// 	Gets a record from the Discovery datasource using the supplied index key
		/// </summary>
		/// <param name="primKey">The primKey to search on</param>
		/// <returns>
		/// An instance of the <see cref="IPSubnets"/> class that contains the current set of Columns</returns>
		/// <remarks>Returns null if no records are found</remarks>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual IPSubnets GetByPrimKey(int primKey)
		{
			int totalCount = -1;
			// Reads from row 0 with the default cap. The total count is discarded.
			return GetByPrimKey(primKey, 0, defaultMaxRecords, out totalCount);
		}
		
		/// <summary>
		/// 	Gets records from the Discovery datasource using a set of filter parameters
		/// </summary>
		/// <param name="primKey">The PrimKey value</param>
		/// <param name="start">row number at which to start reading</param>
		/// <param name="pageLength">number of rows to return</param>
		/// <param name="totalCount">The out parameter that gives the total number records in the underlying storage.</param>
		/// <returns>An IPSubnets instance</returns>
		/// <remarks>Returns null if no records are found</remarks>
		/// <exception cref="SecurityException">Thrown when the current user is not allowed to use this method.</exception>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual IPSubnets GetByPrimKey(int primKey, int start, int pageLength, out int totalCount)
		{
			// Security Check
			SecurityContext.IsAuthorized("GetByPrimKey");
			
			// The out value is set to -1 before the try. If the provider fails and the policy
			// swallows the error, the caller still gets a defined count of -1 rather than an
			// unassigned value.
			totalCount = -1; 
			IPSubnets entity = null;
			TransactionManager transaction = null;
			
			try
			{
				// Reads pass noTranByDefault (false) here, while writes call the parameterless
				// overload. This read never commits, so any transaction it joins is left for its
				// owner to finish.
				transaction = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				entity = ConnectionScope.Current.DataProvider.IPSubnetsProvider.GetByPrimKey(transaction, primKey, start, pageLength, out totalCount);
			}
			catch(Exception exce)
			{
				// The transaction is null if ValidateOrCreateTransaction itself threw, and may
				// already be closed. Both cases are checked so Rollback is only called on a live
				// transaction. A caller's transaction is rolled back here too, not just one
				// created by this call.
				if(transaction != null && transaction.IsOpen)
				{
					transaction.Rollback();
				}

				// The policy decides whether the error is rethrown. When HandleException returns
				// false, execution falls through and the method returns whatever the result
				// variable held, here null.
				if (DomainUtil.HandleException(exce, layerExceptionPolicy))
				{
					// A bare throw keeps the original stack trace, unlike throw exce.
					throw;
				}
			}
			
			return entity;
		} // method
		
		#endregion Get By Index Functions
		
		#region GetAll

		/// <summary>
		/// 	Gets all records from the Discovery using paging.
		/// </summary>
		/// <returns>A TList of IPSubnets instances.</returns>
		public override TList<IPSubnets> GetAll()
		{
			// Placeholder for the out count. The value is discarded.
			int count = -1;
			return GetAll(0, defaultMaxRecords, out count);
		}
		
		
		/// <summary>
		/// 	Gets all records from the Discovery using paging.
		/// </summary>
		/// <param name="start">row number at which to start reading</param>
		/// <param name="pageLength">number of rows to return</param>
		/// <returns>A TList of IPSubnets instances.</returns>
		/// <param name="totalCount">The out parameter that gives the total number records in the underlying storage.</param>
		/// <exception cref="SecurityException">Thrown when the current user is not allowed to use this method.</exception>
		public virtual TList<IPSubnets> GetAll(int start, int pageLength, out int totalCount)
		{
			// Security Check
			SecurityContext.IsAuthorized("GetAll");
			
			TList<IPSubnets> entityList = null;
			totalCount = -1; 
			TransactionManager transaction = null;
			
			try
			{
				transaction = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				entityList = ConnectionScope.Current.DataProvider.IPSubnetsProvider.GetAll(transaction, start, pageLength, out totalCount);
			}
			catch(Exception exce)
			{
				if(transaction != null && transaction.IsOpen)
				{
					transaction.Rollback();
				}

				if (DomainUtil.HandleException(exce, layerExceptionPolicy))
				{
					throw;
				}
			}
			
			return entityList;
		} // method

        #endregion

        #region GetPaged

        /// <summary>
        /// 	Gets a page of records on the IPSubnets table.
        /// </summary>
        /// <param name="totalCount">
        /// The out parameter that gives the total number records in the underlying storage.
        /// </param>
        /// <returns>A TList of IPSubnets instances.</returns>
        public virtual TList<IPSubnets> GetPaged(out int totalCount)
        {
            // A null where clause and a null order pass no filter and no ordering to the provider.
            return GetPaged(null, null, 0, defaultMaxRecords, out totalCount);
        }

        /// <summary>
        /// 	Gets a page of records on the IPSubnets table.
        /// </summary>
        /// <param name="start">row number at which to start reading</param>
        /// <param name="pageLength">number of rows to return</param>
        /// <param name="totalCount">The out parameter that gives the total number records in the underlying storage.</param>
        /// <returns>A TList of IPSubnets instances.</returns>
        public virtual TList<IPSubnets> GetPaged(int start, int pageLength, out int totalCount)
        {
            return GetPaged(null, null, start, pageLength, out totalCount);
        }
        
        /// <summary>
		/// 	Gets records from the Discovery using a set of filter parameters
		/// </summary>
		/// <param name="whereClause">
		/// A <see cref="string"/> instance that contains the WHERE clause.</param>
		/// <param name="orderBy">
		/// A <see cref="string"/> instance that contains the Order By clause.</param>
		/// <param name="start">row number at which to start reading</param>
		/// <param name="pageLength">number of rows to return</param>
		/// <param name="totalCount">The out parameter that gives the total number records in the underlying storage.</param>
		/// <returns>A TList of IPSubnets instances.</returns>
		/// <exception cref="SecurityException">Thrown when the current user is not allowed to use this method.</exception>
		public override TList<IPSubnets> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			// Security Check
			SecurityContext.IsAuthorized("GetPaged");
			
			TList<IPSubnets> entityList = null;
			totalCount = -1; 
			TransactionManager transaction = null;
			
			try
			{
				transaction = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				entityList = ConnectionScope.Current.DataProvider.IPSubnetsProvider.GetPaged(transaction, whereClause, orderBy, start, pageLength, out totalCount);
			}
			catch(Exception exce)
			{
				if(transaction != null && transaction.IsOpen)
				{
					transaction.Rollback();
				}

				if (DomainUtil.HandleException(exce, layerExceptionPolicy))
				{
					throw;
				}
			}
			
			return entityList;
		} // method

        /// <summary>
        /// 	Returns the total number of items in the IPSubnetsProvider
        ///     based on the applied filter.
        /// </summary>
        /// <param name="whereClause">
        /// A <see cref="string"/> instance that contains the WHERE clause.</param>
        /// <param name="totalCount">
        /// The out parameter that gives the total number records in the underlying storage.
        /// </param>
        /// <returns>An int indicating the total number of rows</returns>
        public int GetTotalItems(string whereClause, out int totalCount)
        {
            // The page is fetched and thrown away. Only the out count is kept, and it comes from
            // the provider, not the page size. It stays -1 if the query failed and the policy
            // swallowed the error.
            GetPaged(whereClause, null, 0, defaultMaxRecords, out totalCount);
            // The same value is returned and also written to the out parameter.
            return totalCount;
        }

        #endregion
        
        #region Find Methods
        
		/// <summary>
		/// 	Finds records in the Discovery using a set of filter parameters
		/// </summary>
		/// <param name="whereClause">
		/// A <see cref="string"/> instance that contains the WHERE clause.</param>
		/// <returns>A TList of IPSubnets instances.</returns>
		public virtual TList<IPSubnets> Find(string whereClause)
		{
			int count = -1;
			return Find(whereClause, 0, defaultMaxRecords, out count);
		}
		
		/// <summary>
		/// 	Finds paginated records in the Discovery using a set of filter parameters
		/// </summary>
		/// <param name="whereClause">
		/// A <see cref="string"/> instance that contains the WHERE clause.</param>
		/// <param name="start">row number at which to start reading</param>
		/// <param name="pageLength">number of rows to return</param>
		/// <param name="totalCount">The out parameter that gives the total number records in the underlying storage.</param>
		/// <returns>A TList of IPSubnets instances.</returns>
		/// <exception cref="SecurityException">Thrown when the current user is not allowed to use this method.</exception>
		public override TList<IPSubnets> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			// Security Check
			SecurityContext.IsAuthorized("Find");
			
			TList<IPSubnets> entityList = null;
			totalCount = -1; 
			TransactionManager transaction = null;
			
			try
			{
				transaction = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				entityList = ConnectionScope.Current.DataProvider.IPSubnetsProvider.Find(transaction, whereClause, start, pageLength, out totalCount);
			}
			catch(Exception exce)
			{
				if(transaction != null && transaction.IsOpen)
				{
					transaction.Rollback();
				}

				if (DomainUtil.HandleException(exce, layerExceptionPolicy))
				{
					throw;
				}
			}
			
			return entityList;
		} // method

		/// <summary>
		/// 	Gets records from the Discovery using a collection supplied filter parameters
		/// </summary>
		/// <param name="parameters">A <see cref="SqlFilterParameterCollection">SqlFilterParameterCollection</see> instance that contains the parameters (and belonging values) for the WHERE clause.</param>
		/// <returns>A TList of IPSubnets instances.</returns>
		/// <exception cref="SecurityException">Thrown when the current user is not allowed to use this method.</exception>
		public virtual TList<IPSubnets> Find(SqlFilterParameterCollection parameters)
		{
			return Find(parameters, null);
		}
		
		/// <summary>
		/// 	Gets records from the Discovery using a set of filter parameters
		/// </summary>
		/// <param name="parameters">A <see cref="SqlFilterParameterCollection">SqlFilterParameterCollection</see> instance that contains the parameters (and belonging values) for the WHERE clause.</param>
		/// <param name="orderBy">
		/// A <see cref="string"/> instance that contains the Order By clause.</param>
		/// <returns>A TList of IPSubnets instances.</returns>
		/// <exception cref="SecurityException">Thrown when the current user is not allowed to use this method.</exception>
		public virtual TList<IPSubnets> Find(SqlFilterParameterCollection parameters, string orderBy)
		{
			// The initial 0 does not matter. The paged overload overwrites it with -1 before
			// querying.
			int count = 0;
			return Find(parameters, orderBy, 0, defaultMaxRecords, out count);
		}
		
		/// <summary>
		/// 	Gets records from the Discovery using a collection supplied filter parameters
		/// </summary>
		/// <param name="parameters">A <see cref="SqlFilterParameterCollection">SqlFilterParameterCollection</see> instance that contains the parameters (and belonging values) for the WHERE clause.</param>
		/// <param name="orderBy">A <see cref="string"/> instance that contains the Order By clause.</param>
		/// <param name="start">row number at which to start reading</param>
		/// <param name="pageLength">number of rows to return</param>
		/// <param name="count">The value of the totalcount parameter received from the previous call to the Find
		/// methods.</param>
		/// <returns>A TList of IPSubnets instances.</returns>
		/// <exception cref="SecurityException">Thrown when the current user is not allowed to use this method.</exception>
		public virtual TList<IPSubnets> Find(SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			// Security Check
			SecurityContext.IsAuthorized("Find");

			TransactionManager transaction = null;
			TList<IPSubnets> entityList = null;
			// Set before the try so the out value is defined even when the error is swallowed.
			count = -1;
		
			try
			{
				transaction = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				entityList = ConnectionScope.Current.DataProvider.IPSubnetsProvider.Find(transaction, parameters, orderBy, start, pageLength, out count);
			}
			catch(Exception exce)
			{
				if(transaction != null && transaction.IsOpen)
				{
					transaction.Rollback();
				}

				if (DomainUtil.HandleException(exce, layerExceptionPolicy))
				{
					throw;
				}
			}
			
			return entityList;
		} // Find Method

        #endregion
        
		#region CRUD Methods

		#region Insert Methods
		
		/// <summary>
		/// <para>Inserts a IPSubnets object.</para>
		/// </summary>
		/// <param name="entity">IPSubnets instance.</param>
		/// <returns>True if operation successful else False.</returns>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public override bool Insert(IPSubnets entity)
		{
			// Security Check
			SecurityContext.IsAuthorized("Insert");
			
			// Check if the Entity is in the Valid State
			if(!entity.IsValid)
			{
				// Validation happens outside the try. An invalid entity therefore throws directly
				// to the caller, without touching a transaction or the exception policy. A null
				// entity fails here with NullReferenceException.
				throw new EntityNotValidException(entity, "Insert", entity.Error);
			}

			TransactionManager transaction = null;
			bool hasRecord = false;
			
			try
			{
				// This must be captured before ValidateOrCreateTransaction runs, because that call
				// may create the transaction this flag tells apart from a caller's one.
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transaction = ConnectionScope.ValidateOrCreateTransaction();
				hasRecord = ConnectionScope.Current.DataProvider.IPSubnetsProvider.Insert(transaction, entity);
				
				// Commit only when no transaction existed before this call. If the caller already
				// had one open, that caller owns it and commits or rolls back itself, so several
				// service calls can run as one unit. HasTransaction is read on the line before
				// ValidateOrCreateTransaction. Reading it afterwards would always see a
				// transaction and nothing would ever commit.
				if (!hasTransaction && transaction != null && transaction.IsOpen)
				{
					transaction.Commit();
				}
			}
			catch(Exception exce)
			{
				if(transaction != null && transaction.IsOpen)
				{
					transaction.Rollback();
				}

				if (DomainUtil.HandleException(exce, layerExceptionPolicy))
				{
					throw;
				}
			}
			
			// False either when the provider reports no record or when a failure was swallowed by
			// the policy.
			return hasRecord;
		} // Insert Method
		
		/// <summary>
		/// <para>Inserts a <see cref="TList{IPSubnets}"/> object.</para>
		/// </summary>
		/// <param name="entityCollection">the <see cref="TList{IPSubnets}"/> instance.</param>
        /// <returns>The inserted TList.</returns>
        /// <exception cref="EntityNotValidException">If one of the entities in the <paramref name="entityCollection"/> are marked invalid.</exception>
        /// <exception cref="SecurityException">Thrown when the current user is not allowed to use this method.</exception>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public virtual TList<IPSubnets> Insert(TList<IPSubnets> entityCollection)
		{
			// Security Check
			SecurityContext.IsAuthorized("Insert");
			
			// Check if entityCollection is in the Valid State
			if(!entityCollection.IsValid)
			{
				// Validation covers the whole list. One invalid item rejects the batch before any
				// row is written, and the error text gathers every item's errors.
				throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList(entityCollection));
			}

			TransactionManager transaction = null;
			
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transaction = ConnectionScope.ValidateOrCreateTransaction();
				// The whole list goes through one transaction. A failure part way rolls back every
				// row already written in it.
				ConnectionScope.Current.DataProvider.IPSubnetsProvider.Insert(transaction, entityCollection);
				
				if (!hasTransaction && transaction != null && transaction.IsOpen)
				{
					transaction.Commit();
				}
			}
			catch(Exception exce)
			{
				if(transaction != null && transaction.IsOpen)
				{
					transaction.Rollback();
				}

				if (DomainUtil.HandleException(exce, layerExceptionPolicy))
				{
					throw;
				}
			}
			
			// The same list instance that was passed in is returned, not a copy. Any changes the
			// provider makes to its items are seen through it.
			return entityCollection;
		} // Insert Method

		#endregion
		
		#region Update Methods

		/// <summary>
		/// <para>Updates a <see cref="IPSubnets"/> object.</para>
		/// </summary>
		/// <param name="entity">IPSubnets instance.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool Update(IPSubnets entity)
		{
			// Security Check
			SecurityContext.IsAuthorized("Update");
			
			// Check if the Entity is in the Valid State
			if(!entity.IsValid)
			{
				// Same rule as Insert. The check runs before any transaction, so a rejected update
				// leaves the caller's transaction untouched.
				throw new EntityNotValidException(entity, "Update", entity.Error);
			}

			TransactionManager transaction = null;
			bool hasRecord = false;
			
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transaction = ConnectionScope.ValidateOrCreateTransaction();
				hasRecord = ConnectionScope.Current.DataProvider.IPSubnetsProvider.Update(transaction, entity);
				
				if (!hasTransaction && transaction != null && transaction.IsOpen)
				{
					transaction.Commit();
				}
			}
			catch(Exception exce)
			{
				if(transaction != null && transaction.IsOpen)
				{
					transaction.Rollback();
				}

				if (DomainUtil.HandleException(exce, layerExceptionPolicy))
				{
					throw;
				}
			}
			
			// False either when the provider reports no record or when a failure was swallowed by
			// the policy.
			return hasRecord;
		} // method Update
		
		/// <summary>
        /// <para>Updates a <see cref="TList{IPSubnets}"/> object.</para>
		/// </summary>
		/// <param name="entityCollection">the <see cref="TList{IPSubnets}"/> instance.</param>
        /// <returns>The updated TList.</returns>
        /// <exception cref="EntityNotValidException">If one of the entities in the <paramref name="entityCollection"/> are marked invalid.</exception>
        /// <exception cref="SecurityException">Thrown when the current user is not allowed to use this method.</exception>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<IPSubnets> Update(TList<IPSubnets> entityCollection)
		{
			// Security Check
			SecurityContext.IsAuthorized("Update");
			
			// Check if entityCollection is in the Valid State
			if(!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList(entityCollection));
			}

			TransactionManager transaction = null;
			
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transaction = ConnectionScope.ValidateOrCreateTransaction();
				ConnectionScope.Current.DataProvider.IPSubnetsProvider.Update(transaction, entityCollection);
				
				if (!hasTransaction && transaction != null && transaction.IsOpen)
				{
					transaction.Commit();
				}
			}
			catch(Exception exce)
			{
				if(transaction != null && transaction.IsOpen)
				{
					transaction.Rollback();
				}

				if (DomainUtil.HandleException(exce, layerExceptionPolicy))
				{
					throw;
				}
			}
			
			// The same instance that was passed in is returned.
			return entityCollection;
		} // Update Method

		#endregion
		
		#region Save Methods

		/// <summary>
		/// <para>Saves a <see cref="IPSubnets"/> object.</para>
		/// </summary>
		/// <param name="entity">IPSubnets instance.</param>
		/// <returns>The saved IPSubnets instance.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override IPSubnets Save(IPSubnets entity)
		{
			// Security Check
			SecurityContext.IsAuthorized("Save");
			
			// Check if the Entity is in the Valid State
			if(!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Save", entity.Error);
			}

			TransactionManager transaction = null;
			
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transaction = ConnectionScope.ValidateOrCreateTransaction();
				// The provider's result is not used. Callers get the entity back whether or not
				// anything was written, and also when a failure was swallowed.
				ConnectionScope.Current.DataProvider.IPSubnetsProvider.Save(transaction, entity);
				
				if (!hasTransaction && transaction != null && transaction.IsOpen)
				{
					transaction.Commit();
				}
			}
			catch(Exception exce)
			{
				if(transaction != null && transaction.IsOpen)
				{
					transaction.Rollback();
				}

				if (DomainUtil.HandleException(exce, layerExceptionPolicy))
				{
					throw;
				}
			}
			
			// The same instance that was passed in is returned.
			return entity;
		} // method Save

		/// <summary>
		/// <para>Saves a list of <see cref="IPSubnets"/> objects.</para>
		/// </summary>
		/// <param name="entityCollection">the <see cref="TList{IPSubnets}"/> instance.</param>
        /// <returns>The TList for the updated objects.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<IPSubnets> Save(TList<IPSubnets> entityCollection)
		{
			// Security Check
			SecurityContext.IsAuthorized("Save");
			
			// Check if entityCollection is in the Valid State
			if(!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList(entityCollection));
			}

			TransactionManager transaction = null;
			
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transaction = ConnectionScope.ValidateOrCreateTransaction();
				// The whole list is saved in one transaction, as with the list Insert.
				ConnectionScope.Current.DataProvider.IPSubnetsProvider.Save(transaction, entityCollection);
				
				if (!hasTransaction && transaction != null && transaction.IsOpen)
				{
					transaction.Commit();
				}
			}
			catch(Exception exce)
			{
				if(transaction != null && transaction.IsOpen)
				{
					transaction.Rollback();
				}

				if (DomainUtil.HandleException(exce, layerExceptionPolicy))
				{
					throw;
				}
			}
			
			return entityCollection;
		} // Save Method
				
		#endregion
		
		#region Delete Methods
		
		/// <summary>
		/// <para>Deletes a <see cref="IPSubnets"/> object.</para>
		/// </summary>
		/// <param name="entity">IPSubnets instance.</param>
		/// <returns>True if Operation successful else False.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public override bool Delete(IPSubnets entity)
		{
			// Security Check
			SecurityContext.IsAuthorized("Delete");
			
			// Check if the Entity is in the Valid State
			if(!entity.IsValid)
			{
				// Even a delete requires the entity to pass validation. Delete(int) has no such
				// check.
				throw new EntityNotValidException(entity, "Delete", entity.Error);
			}

			TransactionManager transaction = null;
			bool hasRecord = false;
			
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transaction = ConnectionScope.ValidateOrCreateTransaction();
				hasRecord = ConnectionScope.Current.DataProvider.IPSubnetsProvider.Delete(transaction, entity);
				
				if (!hasTransaction && transaction != null && transaction.IsOpen)
				{
					transaction.Commit();
				}
			}
			catch(Exception exce)
			{
				if(transaction != null && transaction.IsOpen)
				{
					transaction.Rollback();
				}

				if (DomainUtil.HandleException(exce, layerExceptionPolicy))
				{
					throw;
				}
			}
			
			return hasRecord;
		} // method

		/// <summary>
		/// <para>Deletes a list of <see cref="IPSubnets"/> objects.</para>
		/// </summary>
		/// <param name="entityCollection">the <see cref="TList{IPSubnets}"/> instance.</param>
        /// <returns>The TList for the deleted objects.</returns>
        /// <exception cref="EntityNotValidException">If one of the entities in the <paramref name="entityCollection"/> are marked invalid.</exception>
        /// <exception cref="SecurityException">Thrown when the current user is not allowed to use this method.</exception>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual TList<IPSubnets> Delete(TList<IPSubnets> entityCollection)
		{
			// Security Check
			SecurityContext.IsAuthorized("Delete");
			
			// Check if entityCollection is in the Valid State
			if(!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList(entityCollection));
			}

			TransactionManager transaction = null;
			
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transaction = ConnectionScope.ValidateOrCreateTransaction();
				// The whole list is deleted in one transaction, so a failure part way restores
				// every row already removed in it.
				ConnectionScope.Current.DataProvider.IPSubnetsProvider.Delete(transaction, entityCollection);
				
				if (!hasTransaction && transaction != null && transaction.IsOpen)
				{
					transaction.Commit();
				}
			}
			catch(Exception exce)
			{
				if(transaction != null && transaction.IsOpen)
				{
					transaction.Rollback();
				}

				if (DomainUtil.HandleException(exce, layerExceptionPolicy))
				{
					throw;
				}
			}
			
			return entityCollection;
		} // Delete Method

		/// <summary>
		/// <para>Deletes a <see cref="IPSubnets"/> object.</para>
		/// </summary>
		/// <param name="key">The unique identifier of the record to delete.</param>
		/// <returns>True if operation successful else False.</returns>
		public bool Delete(IPSubnetsKey key)
		{
			// A null key throws NullReferenceException before authorization. Otherwise this takes
			// the same path as Delete(int), including that method's authorization check.
			return Delete(key.PrimKey);
		}
		
		/// <summary>
		/// <para>Deletes a <see cref="IPSubnets"/> object.</para>
		/// </summary>
		/// <param name="primKey">The unique identifier of the record to delete.</param>
		/// <returns>True if operation successful else False.</returns>
		/// <exception cref="SecurityException">Thrown when the current user is not allowed to use this method.</exception>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual bool Delete(int primKey)
		{
			// Security Check
			SecurityContext.IsAuthorized("Delete");
			
			bool hasRecord = false;
			TransactionManager transaction = null;
			
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transaction = ConnectionScope.ValidateOrCreateTransaction();
				// Deleting by key needs no loaded entity, so no validation step is possible here.
				hasRecord = ConnectionScope.Current.DataProvider.IPSubnetsProvider.Delete(transaction, primKey);
				
				if (!hasTransaction && transaction != null && transaction.IsOpen)
				{
					transaction.Commit();
				}
			}
			catch(Exception exce)
			{
				if(transaction != null && transaction.IsOpen)
				{
					transaction.Rollback();
				}

				if (DomainUtil.HandleException(exce, layerExceptionPolicy))
				{
					throw;
				}
			}
			
			// False either when nothing was deleted or when a failure was swallowed by the policy.
			return hasRecord;
		} // method

		#endregion
		
		#endregion

		#region DeepLoad By Index Functions

		#region DeepLoadByPrimKey

		/// <summary>
		/// 	Gets a record from the Discovery datasource using the supplied 
		/// 	index key. 
		/// The returned record is deep loaded, meaning that all related 
		/// child objects ar fully loaded as well.
		/// The operation is recursive based on the given <see cref="DeepLoadType"/>.
		/// </summary>
		/// <param name="primKey">Gets record from the PrimKeys value.</param>
		/// <param name="deep">
		/// A boolean value to deep load all related childs.
		/// </param>
		/// <param name="deepLoadType">Type of the deep load.</param>
		/// <param name="childTypes">
		/// A Type array of child class types that should be loaded.
		/// </param>
		/// <returns>
		/// Returns the populated <see cref="IPSubnets"/> instance if found.</returns>
		/// <remarks>
		/// Returns null if no records are found</remarks>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual IPSubnets DeepLoadByPrimKey(int primKey, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			// Security Check
			SecurityContext.IsAuthorized("DeepLoadByPrimKey");
			
			bool hasTransaction = ConnectionScope.Current.HasTransaction;
			// GetByPrimKey runs its own authorization check under "GetByPrimKey". A caller
			// therefore needs that permission as well as "DeepLoadByPrimKey", and DeepLoad then
			// checks "DeepLoad" too. The load and the deep load run as separate calls.
			IPSubnets entity = GetByPrimKey(primKey);

			// When no row is found, the deep load is skipped and null is returned.
			if (entity != null)
			{				
				DeepLoad(entity, deep, deepLoadType, childTypes);
			}
		
			return entity;
		} // method

		#endregion

		#region DeepLoad based on Foreign keys

		#endregion

		#endregion

		#region DeepLoad Functions

		#region DeepLoad(Entity)

		/// <summary>
		/// Load all the available deep levels.
		/// </summary>
		/// <remarks>Recursivly deep loads all the child related objects.</remarks>
		/// <param name="entity">The entity instance to deep load.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(IPSubnets entity)
		{
			// Defaults: not recursive, IncludeChildren, and no child type filter.
			DeepLoad(entity, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// Deep load the entity by DeepLoadType value. <seealso cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		/// Recursively deep load all child objects.</remarks>
		/// <param name="deep">Boolean Flag indicating if hierary levels need to be loaded.</param>
		/// <param name="entity">Loaded instance.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(IPSubnets entity, bool deep)
		{
			// The depth comes from the caller, with IncludeChildren and no child type filter.
			DeepLoad(entity, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// Deep loads a record type having list of child tables and their respective deep load type.
		/// </summary>
		/// <remarks>
		/// This function can recursively load all the related child properties of the type, based on
		/// various <see cref="DeepLoadType"/> enum which specifies how the properties will
		/// be loaded and their depth. The deepload type also specifies whether a fresh copy
		/// of the entity should be fetched from the database regardless of whether an instance
		/// already exists in the current scope or not.
		/// If the deepLoadType is set to <c>Shallow</c> than none of the child properties
		/// are loaded. Alternatively if override load type is set to IncludeChildren, then
		/// the child properties will be loaded with the load type specified (either Shallow or IncludeChildren).
		/// Finally you can specify the parameter childTypes to individually specify child
		/// properties that should be loaded. In addition you may specify a LoadOperation which
		/// determines whether to load the child property or ignore it in the load operation.
		/// NOTE: This method will ignore deepLoadType if type is not IncludeChildren.</remarks>
		/// <param name="deep">Boolean Flag indicating if hierary levels need to be loaded.</param>
		/// <param name="entity">Loaded instance.</param>
		/// <param name="deepLoadType">Type of loading method to use.</param>
		/// <param name="childTypes">Array of child types to load.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(IPSubnets entity, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			// Security Check
			SecurityContext.IsAuthorized("DeepLoad");
			
			TransactionManager transaction = null;
			
			try
			{
				transaction = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// The entity is filled in place. Nothing is returned, and a swallowed failure
				// leaves it partly loaded or unchanged.
				ConnectionScope.Current.DataProvider.IPSubnetsProvider.DeepLoad(transaction, entity, deep, deepLoadType, childTypes);
			}
			catch(Exception exce)
			{
				if(transaction != null && transaction.IsOpen)
				{
					transaction.Rollback();
				}

				if (DomainUtil.HandleException(exce, layerExceptionPolicy))
				{
					throw;
				}
			}
		} // method

		#endregion
		
		#region DeepLoad(TList<IPSubnets>)

		/// <summary>
		/// Deep load the entire collection.
		/// </summary>
		/// <remarks>Recursiviley deep load all child objects.</remarks>
		/// <param name="entityCollection">List of items to deep load.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<IPSubnets> entityCollection)
		{
			// Defaults: not recursive, IncludeChildren, and no child type filter.
			this.DeepLoad(entityCollection, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// Deep loads the lazy loaded properties of the item<see cref="IPSubnets"/> in the <see cref="TList<IPSubnets>"/>.
		/// <seealso cref="DeepLoad(IPSubnets entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes)"/>
		/// </summary>
		/// <param name="entityCollection">TList{IPSubnets} instance.</param>
		/// <param name="deep">Boolean Flag indicating if hierary levels need to be loaded.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<IPSubnets> entityCollection, bool deep)
		{
			// The depth comes from the caller, with IncludeChildren and no child type filter.
			this.DeepLoad(entityCollection, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// Deep loads the lazy loaded properties of the item<see cref="IPSubnets"/> in the <see cref="TList<IPSubnets>"/>.
		/// <seealso cref="DeepLoad(IPSubnets entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes)"/>
		/// </summary>
		/// <param name="entityCollection">TList{IPSubnets} instance.</param>
		/// <param name="deep">Boolean Flag indicating if hierary levels need to be loaded.</param>
		/// <param name="deepLoadType">DeepLoadType Type of loading method to use.</param>
		/// <param name="childTypes">System.Type[] Array of child types to load.</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<IPSubnets> entityCollection, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			// Security Check
			SecurityContext.IsAuthorized("DeepLoad");
			
			TransactionManager transaction = null;
			
			try
			{
				transaction = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// Every item in the list is filled in place within the same transaction.
				ConnectionScope.Current.DataProvider.IPSubnetsProvider.DeepLoad(transaction, entityCollection, deep, deepLoadType, childTypes);
			}
			catch(Exception exce)
			{
				if(transaction != null && transaction.IsOpen)
				{
					transaction.Rollback();
				}

				if (DomainUtil.HandleException(exce, layerExceptionPolicy))
				{
					throw;
				}
			}
		} // method

		#endregion

		#endregion

		#region DeepSave Methods

		/// <summary>
		/// Deep Save <see cref="IPSubnets"/> object and all its underlying child objects.
		/// <seealso cref="Save(IPSubnets)"/>.
		/// </summary>
		/// <param name="entity">IPSubnets instance to save.</param>
		/// <returns>True if operation successful else False.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(IPSubnets entity)
		{
			// Saves the entity and its children with no child type filter.
			return DeepSave(entity, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// Deep Save <see cref="IPSubnets"/> object and all its underlying child objects.
		/// <seealso cref="Save(IPSubnets)"/>.
		/// </summary>
		/// <param name="entity">IPSubnets instance to save.</param>
		/// <param name="deepSaveType">Type of deep save to perform.</param>
		/// <param name="childTypes">Array of child types to save.</param>
		/// <returns>True if operation successful else False.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(IPSubnets entity, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			// Security Check
			SecurityContext.IsAuthorized("DeepSave");
			
			// Check if the Entity is in the Valid State
			if(!entity.IsValid)
			{
				// Unlike Save, this exception carries no error text from the entity.
				throw new EntityNotValidException(entity, "DeepSave");
			}

			bool hasRecord = false;
			TransactionManager transaction = null;
			
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transaction = ConnectionScope.ValidateOrCreateTransaction();
				// The entity and its children are written in one transaction, so a failure in a
				// child rolls back the parent's changes as well.
				hasRecord = ConnectionScope.Current.DataProvider.IPSubnetsProvider.DeepSave(transaction, entity, deepSaveType, childTypes);
				
				if (!hasTransaction && transaction != null && transaction.IsOpen)
				{
					transaction.Commit();
				}
			}
			catch(Exception exce)
			{
				if(transaction != null && transaction.IsOpen)
				{
					transaction.Rollback();
				}

				if (DomainUtil.HandleException(exce, layerExceptionPolicy))
				{
					throw;
				}
			}
			
			return hasRecord;
		} // DeepSave Method
		
		/// <summary>
		/// <para>Deep Saves a list of <see cref="IPSubnets"/> objects.</para>
		/// </summary>
		/// <param name="entityCollection">the <see cref="TList{IPSubnets}"/> instance.</param>
		/// <returns>True if operation successful else False</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual bool DeepSave(TList<IPSubnets> entityCollection)
		{
			// Saves every item and its children with no child type filter.
			return DeepSave(entityCollection, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// <para>Deep Saves a list of <see cref="IPSubnets"/> objects.</para>
		/// </summary>
		/// <param name="entityCollection">the <see cref="TList{IPSubnets}"/> instance.</param>
		/// <param name="deepSaveType">Type of deep save to perform.</param>
		/// <param name="childTypes">Array of child types to save.</param>
		/// <returns>True if operation successful else False</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(TList<IPSubnets> entityCollection, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			// Security Check
			SecurityContext.IsAuthorized("DeepSave");
			
			// Check if entityCollection is in the Valid State
			if(!entityCollection.IsValid)
			{
				// One invalid item rejects the whole list before any write. No error text is
				// attached.
				throw new EntityNotValidException(entityCollection, "DeepSave");
			}

			bool hasRecord = false;
			TransactionManager transaction = null;
			
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transaction = ConnectionScope.ValidateOrCreateTransaction();
				// Every item and its children are written in one transaction.
				hasRecord = ConnectionScope.Current.DataProvider.IPSubnetsProvider.DeepSave(transaction, entityCollection, deepSaveType, childTypes);
				
				if (!hasTransaction && transaction != null && transaction.IsOpen)
				{
					transaction.Commit();
				}
			}
			catch(Exception exce)
			{
				if(transaction != null && transaction.IsOpen)
				{
					transaction.Rollback();
				}

				if (DomainUtil.HandleException(exce, layerExceptionPolicy))
				{
					throw;
				}
			}
			
			// False either when the provider reports failure or when an error was swallowed by the
			// policy.
			return hasRecord;
		} // DeepSave Method

		#endregion
	} // End Class
	
	#endregion ServiceBase Class
} // End Namespace

#pragma warning restore 1591
