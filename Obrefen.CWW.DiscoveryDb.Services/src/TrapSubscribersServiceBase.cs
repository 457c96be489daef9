#region Using Directives

using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;
using Obrefen.GARDETRA.XDM.Utils;

using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Entities;


#endregion

namespace Obrefen.CWW.DiscoveryDb.Services 
{
	/// <summary>
	///	The base service implementation of the <see cref="Obrefen.CWW.DiscoveryDb.Services.TrapSubscribersService"/> class.
	/// </summary>
	[DataObject]
	[CLSCompliant(true)]
	public class TrapSubscribersServiceBase : ServiceBase<TrapSubscribers, TrapSubscribersKey>
    {		
		/// <summary>
		/// Gets a new instance of a <see cref="TrapSubscribers"/> class.
		/// </summary>
		/// <param name="discoveryDataID"></param>
		/// <param name="address"></param>
		/// <param name="portNumber"></param>
		/// <param name="protocolTypeEnumID"></param>
		/// <param name="community"></param>
		/// <param name="typeFlag"></param>
		public static TrapSubscribers CreateTrapSubscribers(int discoveryDataID, string address, int portNumber, int protocolTypeEnumID, string community, System.Nullable<int> typeFlag)
		{
			// The new entity is only built here and is not saved. TrapSubscribersID is not set, so
			// any primary key comes from the database or provider on insert.
			TrapSubscribers newInstance = new TrapSubscribers();
			newInstance.DiscoveryDataID = discoveryDataID;
			newInstance.Address = address;
			newInstance.PortNumber = portNumber;
			newInstance.ProtocolTypeEnumID = protocolTypeEnumID;
			newInstance.Community = community;
			// A null typeFlag is kept as null.
			newInstance.TypeFlag = typeFlag;
			return newInstance;
		}

		/// <summary>
		/// Gets the security context used to authorize the operations of the service.
		/// </summary>
		public static SecurityContext<TrapSubscribers> SecurityContext
		{
			// This is one shared static context for all instances of the service. Every public
			// operation asks it for authorization by operation name first.
			get{ return securityContext; }
		}

		/// <summary>
		/// 	Gets a collection of TrapSubscribers objects.
		/// </summary>
		/// <param name="discoveryDataID"> Discovery Data Id </param>
		/// <returns> A collection of TrapSubscribers objects. </returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<TrapSubscribers> GetByDiscoveryDataID(int discoveryDataID)
		{
			// The value is discarded; only the paged overload reports the total.
			int count = -1;
			// Convenience overloads read from row 0 with a page of defaultMaxRecords, so at most
			// 10000 rows come back even when more match. For example, 12000 matching rows return
			// the first 10000.
			return GetByDiscoveryDataID(discoveryDataID, 0,  defaultMaxRecords, out count);
		}
		
		/// <summary>
		/// 	Gets a collection of TrapSubscribers objects.
		/// 	Paged-data version.
		/// </summary>
		/// <param name="discoveryDataID"> Discovery Data Id </param> 
		/// <param name="start"> Row number at which to start reading. </param>
		/// <param name="pageLength"> Number of rows to return. </param>
		/// <param name="totalCount"> Total results. (out) </param>
		/// <returns> A collection of TrapSubscribers objects. </returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<TrapSubscribers> GetByDiscoveryDataID(int discoveryDataID, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByDiscoveryDataID");
			
			TList<TrapSubscribers> outList = null;
			// This is preset before the try so the out parameter has a value on every path. -1
			// marks that no count was obtained.
			totalCount = -1;
			
			Obrefen.CWW.DiscoveryDb.Data.TransactionManager transactionManager = null;
			try
			{
				// Reads pass noTranByDefault, which is false, instead of using the parameterless
				// overload that the write methods call. Read paths therefore follow a different
				// transaction rule from Insert, Update, Save and Delete.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				// The provider result is wrapped in a new TList before it is returned.
				outList = new TList<TrapSubscribers>( ConnectionScope.Current.DataProvider.TrapSubscribersProvider.GetByDiscoveryDataID(transactionManager, discoveryDataID, start, pageLength, out totalCount) );
				
			}
			catch(Exception exc)
			{
				// Reads roll back on failure as writes do, so a failed lookup inside a caller's
				// transaction also discards that caller's pending changes.
				if(transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				// When the policy swallows the exception, outList stays null and totalCount stays
				// -1. A null list together with -1 is how a handled failure shows up, as distinct
				// from an empty result.
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))
				{
					throw;
				}
			}
			
			return outList;
		}
		
		/// <summary>
		/// 	Gets a collection of TrapSubscribers objects.
		/// </summary>
		/// <param name="protocolTypeEnumID"> Protocol Type Enum Id </param>
		/// <returns> A collection of TrapSubscribers objects. </returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<TrapSubscribers> GetByProtocolTypeEnumID(int protocolTypeEnumID)
		{
			int count = -1;
			return GetByProtocolTypeEnumID(protocolTypeEnumID, 0,  defaultMaxRecords, out count);
		}
		
		/// <summary>
		/// 	Gets a collection of TrapSubscribers objects.
		/// 	Paged-data version.
		/// </summary>
		/// <param name="protocolTypeEnumID"> Protocol Type Enum Id </param> 
		/// <param name="start"> Row number at which to start reading. </param>
		/// <param name="pageLength"> Number of rows to return. </param>
		/// <param name="totalCount"> Total results. (out) </param>
		/// <returns> A collection of TrapSubscribers objects. </returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<TrapSubscribers> GetByProtocolTypeEnumID(int protocolTypeEnumID, int start, int pageLength, out int totalCount)
		{
			// This follows the same pattern as GetByDiscoveryDataID, with the protocol type as the
			// filter.
			SecurityContext.IsAuthorized("GetByProtocolTypeEnumID");
			
			TList<TrapSubscribers> outList = null;
			totalCount = -1;
			
			Obrefen.CWW.DiscoveryDb.Data.TransactionManager transactionManager = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				// The provider list is copied into a new TList before it is returned.
				outList = new TList<TrapSubscribers>( ConnectionScope.Current.DataProvider.TrapSubscribersProvider.GetByProtocolTypeEnumID(transactionManager, protocolTypeEnumID, start, pageLength, out totalCount) );
				
			}
			catch(Exception exc)
			{
				if(transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))
				{
					throw;
				}
			}
			
			return outList;
		}
        
		/// <summary>
		/// 	Returns an instance of <see cref="TrapSubscribers"/> based on the primary key 
		/// 	members passed to this method.
		/// </summary>
		/// <param name="key"> A <see cref="TrapSubscribersKey"/> instance that provides the primary key values as criteria. </param>		
		/// <returns> A valid instance of <see cref="TrapSubscribers"/> if primary key was found; otherwise, a null reference. </returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public override TrapSubscribers Get(TrapSubscribersKey key)
		{
			// The key must not be null, because TrapSubscribersID is read from it directly.
			return GetByTrapSubscribersID(key.TrapSubscribersID);
		}
		
		/// <summary>
		/// 	Returns an instance of <see cref="TrapSubscribers"/> based on the primary key 
		/// 	members passed to this method.
		/// </summary>
		/// <param name="trapSubscribersID"> Trap Subscribers Id </param>
		/// <returns> A valid instance of <see cref="TrapSubscribers"/> if primary key was found; otherwise, a null reference. </returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TrapSubscribers GetByTrapSubscribersID(int trapSubscribersID)
		{
			int count = -1;
			return GetByTrapSubscribersID(trapSubscribersID, 0,  defaultMaxRecords, out count);
		}

		/// <summary>
		/// 	Returns an instance of <see cref="TrapSubscribers"/> based on the primary key 
		/// 	members passed to this method.
		/// </summary>
		/// <param name="trapSubscribersID"> Trap Subscribers Id </param>
		/// <param name="start"> Row number at which to start reading. </param>
		/// <param name="pageLength"> Number of rows to return. </param>
		/// <param name="totalCount"> Total results. (out) </param>
		/// <returns>
		/// 	A valid instance of <see cref="TrapSubscribers"/> if primary key was found; 
		///		otherwise, a null reference.
		/// </returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TrapSubscribers GetByTrapSubscribersID(int trapSubscribersID, int start, int pageLength, out int totalCount)
        {
			SecurityContext.IsAuthorized("GetByTrapSubscribersID");
			// totalCount stays -1 if the provider call fails and the exception policy swallows the
			// exception.
			totalCount = -1;
			
			TrapSubscribers tmpEntity = null;
			Obrefen.CWW.DiscoveryDb.Data.TransactionManager transactionManager = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				// The ID is the primary key, so at most one entity comes back. If there is no
				// match or the exception policy swallows a failure, this returns null.
				tmpEntity = ConnectionScope.Current.DataProvider.TrapSubscribersProvider.GetByTrapSubscribersID(transactionManager, trapSubscribersID, start, pageLength, out totalCount);
			}
			catch(Exception exc)
			{
				if(transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))
				{
					throw;
				}
			}
			
			return tmpEntity;
		}

		#region GetAll
		/// <summary>
		/// 	Gets All TrapSubscribers objects.
		/// </summary>
		/// <returns> A collection of TrapSubscribers objects. </returns>
		public override TList<TrapSubscribers> GetAll()
		{
			int count = -1;
			return GetAll(0,  defaultMaxRecords, out count);
		}
		
		/// <summary>
		/// 	Gets All TrapSubscribers objects.
		/// 	Paged-data version.
		/// </summary>
		/// <param name="start"> Row number at which to start reading. </param>
		/// <param name="pageLength"> Number of rows to return. </param>
		/// <param name="totalCount"> Total results. (out) </param>
		/// <returns> A collection of TrapSubscribers objects. </returns>
		public virtual TList<TrapSubscribers> GetAll(int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetAll");
			
			TList<TrapSubscribers> outList = null;
			totalCount = -1;
			
			Obrefen.CWW.DiscoveryDb.Data.TransactionManager transactionManager = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				// The provider's list is returned as is and is not wrapped, unlike the foreign-key
				// lookups.
				outList = ConnectionScope.Current.DataProvider.TrapSubscribersProvider.GetAll(transactionManager, start, pageLength, out totalCount);
			}
			catch(Exception exc)
			{
				if(transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))
				{
					throw;
				}
			}
			
			return outList;
		}
		#endregion
		
		#region GetPaged
		/// <summary>
		/// 	Gets a collection of TrapSubscribers objects.
		/// </summary>
		/// <param name="totalCount"> total count. (out) </param>
		/// <returns> A collection of TrapSubscribers objects. </returns>
		public virtual TList<TrapSubscribers> GetPaged(out int totalCount)
		{
			// Null whereClause and orderBy mean no filter and no ordering from this layer. The
			// page is still capped at defaultMaxRecords.
			return GetPaged(null, null, 0,  defaultMaxRecords, out totalCount);
		}
		
		/// <summary>
		/// 	Gets a collection of TrapSubscribers objects.
		/// </summary>
		/// <param name="start"> Row number at which to start reading. </param>
		/// <param name="pageLength"> Number of rows to return. </param>
		/// <param name="totalCount"> total count. (out) </param>
		/// <returns> A collection of TrapSubscribers objects. </returns>
		public virtual TList<TrapSubscribers> GetPaged(int start, int pageLength, out int totalCount)
		{
			return GetPaged(null, null, start, pageLength, out totalCount);
		}
		
		/// <summary>
		/// 	Gets a collection of TrapSubscribers objects.
		/// 	Paged-data version.
		/// </summary>
		/// <param name="whereClause">A <see langword="string"/> representing the WHERE SQL-clause.</param>
		/// <param name="start"> Row number at which to start reading. </param>
		/// <param name="pageLength"> Number of rows to return. </param>
		/// <param name="totalCount"> total count. (out) </param>
		/// <returns> A collection of TrapSubscribers objects. </returns>
		public override TList<TrapSubscribers> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			// Every paged read checks authorization under its own operation name, and the names
			// GetPaged, Find and the others differ. Permissions must be granted for each name
			// separately.
			SecurityContext.IsAuthorized("GetPaged");
			
			TList<TrapSubscribers> outList = null;
			totalCount = -1;
			
			Obrefen.CWW.DiscoveryDb.Data.TransactionManager transactionManager = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				outList = ConnectionScope.Current.DataProvider.TrapSubscribersProvider.GetPaged(transactionManager, whereClause, orderBy, start, pageLength, out totalCount);
			}
			catch(Exception exc)
			{
				if(transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))
				{
					throw;
				}
			}
			
			return outList;
		}
        
        /// <summary>
		/// 	Gets the total number of items in the datasource that match the WHERE clause.
		/// </summary>
		/// <param name="whereClause"> Filter expression. </param>
		/// <param name="totalCount"> total count. (out) </param>
		/// <returns> An integer value. </returns>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// The page of up to 10000 rows is loaded and then discarded; only the count that
			// GetPaged sets is kept. The return value and the out parameter always carry the same
			// number, and both are -1 when a handled failure occurs.
			this.GetPaged(whereClause, null, 0, defaultMaxRecords, out totalCount);
			return totalCount;
		}
		
		#endregion

		#region Find

		/// <summary>
		/// Returns rows meeting the whereClause condition from TABLE.TrapSubscribers table.
		/// </summary>
		/// <param name="whereClause">A <see langword="string"/> representing the WHERE SQL-clause.</param>
		/// <returns> A collection of <see cref="TrapSubscribers"/> objects. </returns>
		public virtual TList<TrapSubscribers> Find(string whereClause)
		{
			int count = -1;
			return Find(whereClause, 0,  defaultMaxRecords, out count);
		}

		/// <summary>
		/// Returns rows meeting the whereClause condition from TABLE.TrapSubscribers table.
		/// </summary>
		/// <param name="whereClause">A <see langword="string"/> representing the WHERE SQL-clause.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">total count. (out)</param>
		/// <returns> A collection of <see cref="TrapSubscribers"/> objects. </returns>
		public override TList<TrapSubscribers> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			// This overload and the parameter-collection overload of Find share the "Find"
			// authorization name.
			SecurityContext.IsAuthorized("Find");
			
			TList<TrapSubscribers> outList = null;
			totalCount = -1;
			
			Obrefen.CWW.DiscoveryDb.Data.TransactionManager transactionManager = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
		
				// whereClause is passed unchanged to the provider. Its handling of null or empty
				// text decides what comes back.
				outList = ConnectionScope.Current.DataProvider.TrapSubscribersProvider.Find(transactionManager, whereClause, start, pageLength, out totalCount);
			}
			catch(Exception exc)
			{
				if(transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))
				{
					throw;
				}
			}
			
			return outList;
		}

		/// <summary>
		/// Returns rows meeting the whereClause condition from TABLE.TrapSubscribers table.
		/// </summary>
		/// <param name="parameters">SqlFilterParameters    object.</param>
		/// <returns> A collection of <see cref="TrapSubscribers"/> objects. </returns>
		public virtual TList<TrapSubscribers> Find(SqlFilterParameterCollection parameters)
		{
			return Find(parameters, null);
		}
		
		/// <summary>
		/// Returns rows meeting the whereClause condition from TABLE.TrapSubscribers table.
		/// </summary>
		/// <param name="parameters">SqlFilterParameters    object.</param>
		/// <param name="orderBy">Specifying the sorted order of records.</param>
		/// <returns> A collection of <see cref="TrapSubscribers"/> objects. </returns>
		public virtual TList<TrapSubscribers> Find(SqlFilterParameterCollection parameters, string orderBy)
		{
			// This starts at 0 rather than -1, but the called overload overwrites it before any
			// return.
			int count = 0;
			return Find(parameters, orderBy, 0, defaultMaxRecords, out count);
		}

		/// <summary>
		/// Returns rows meeting the whereClause condition from TABLE.TrapSubscribers table.
		/// </summary>
		/// <param name="parameters">SqlFilterParameters    object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="orderBy">Specifying the sorted order of records.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count"> total count. (out) </param>
		/// <returns> A collection of <see cref="TrapSubscribers"/> objects. </returns>
		public virtual TList<TrapSubscribers> Find(SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			// The filter parameters go to the provider as a collection rather than as raw WHERE
			// text.
			SecurityContext.IsAuthorized("Find");

			TransactionManager transactionManager = null;
			TList<TrapSubscribers> outList = null;
			// count is reset to -1 so that it has a value even when a handled exception skips the
			// provider call.
			count = -1;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				outList = ConnectionScope.Current.DataProvider.TrapSubscribersProvider.Find(transactionManager, parameters, orderBy, start, pageLength, out count);
			}
			catch(Exception exc)
			{
				if(transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
					
				// When the exception is not rethrown, the method returns null.
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			
			return outList;
		}

		#endregion

		#region Insert Methods

		/// <summary>
		/// 	Inserts a <see cref="TrapSubscribers"/> instance.
		/// </summary>
		/// <param name="entity">A <see cref="TrapSubscribers"/> instance.</param>
		/// <returns>Returns a boolean value of true if successful and throws an exception otherwise</returns>
		[DataObjectMethod(DataObjectMethodType.Insert)]
        public override bool Insert(TrapSubscribers entity)
        {
			// The authorization check runs before validation, so an unauthorized caller gets no
			// validation details about the entity.
			SecurityContext.IsAuthorized("Insert");
			
			// Validation fails before any transaction is opened, so no rollback is needed and no
			// transaction is left behind.
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Insert", entity.Error);

			Obrefen.CWW.DiscoveryDb.Data.TransactionManager transactionManager = null;
			bool outVal = false;
			
			try
            {
				// This flag is true when an outer transaction already exists on the connection
				// scope, so the commit below runs only when this call opened the transaction
				// itself. An outer caller keeps ownership of committing or rolling back its own
				// unit of work.
				bool isTransactionCreator = ConnectionScope.Current.HasTransaction;

				transactionManager = ConnectionScope.ValidateOrCreateTransaction();

                outVal = ConnectionScope.Current.DataProvider.TrapSubscribersProvider.Insert(transactionManager, entity);

				// Commit only when this call owns the transaction. Committing an outer transaction
				// here would end the caller's unit of work early and leave its later steps outside
				// any transaction.
				if(!isTransactionCreator && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch(Exception exc)
			{
				// Any failure, including a provider exception, rolls back whichever transaction is
				// still open, even one the caller opened. An outer unit of work is therefore
				// undone by a failure inside this call.
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
								
				// Rethrow only when the exception policy asks for it. When the policy handles the
				// exception, the method falls through and returns false, so callers must check the
				// return value as well as catching exceptions.
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			
			return outVal;
		}
		
		/// <summary>
		/// 	Inserts a collection of <see cref="TrapSubscribers"/> instances.
		/// </summary>
		/// <param name="entityCollection">A collection of <see cref="TrapSubscribers"/> instances.</param>
		/// <returns>Returns a collection of saved <see cref="TrapSubscribers"/> instances.</returns>		
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public virtual TList<TrapSubscribers> Insert(TList<TrapSubscribers> entityCollection)
		{
			SecurityContext.IsAuthorized("Insert");

			// The whole collection is validated up front. One invalid entity rejects the batch,
			// and nothing is inserted.
			if (!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList(entityCollection));
			
			Obrefen.CWW.DiscoveryDb.Data.TransactionManager transactionManager = null;
			try
			{
				bool isTransactionCreator = ConnectionScope.Current.HasTransaction;

				transactionManager = ConnectionScope.ValidateOrCreateTransaction();

                // The provider's boolean result is not kept. Success is reported only by the
                // absence of an exception, and the same collection instance is returned.
                ConnectionScope.Current.DataProvider.TrapSubscribersProvider.Insert(transactionManager, entityCollection);

				// All inserts in the batch share one transaction, so they commit together when
				// this call owns the transaction.
				if(!isTransactionCreator && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch(Exception exc)
			{
				// A failure part way through the batch rolls back the entities that were already
				// inserted in this transaction.
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
								
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			
			// The input collection is returned even when a handled exception was swallowed, so a
			// returned list does not prove that the rows were written.
			return entityCollection;
		}
		
		#endregion		
		
		#region Update Methods
		
		/// <summary>
		/// 	Saves changes to the given <see cref="TrapSubscribers"/> instance.
		/// </summary>
		/// <param name="entity">An instance of the <see cref="TrapSubscribers"/> class that has been modified.</param>
		/// <returns>Returns a boolean value of true if successful and throws an exception otherwise</returns>		
		[DataObjectMethod(DataObjectMethodType.Update)]
        public override bool Update(TrapSubscribers entity)
		{
			// Authorization runs before validation, which runs before any transaction is opened.
			SecurityContext.IsAuthorized("Update");

			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Update", entity.Error);
			
			Obrefen.CWW.DiscoveryDb.Data.TransactionManager transactionManager = null;
			bool outVal = false;
			
			try
			{
				bool isTransactionCreator = ConnectionScope.Current.HasTransaction;

                transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				
				// The provider's result is passed back unchanged. A false result without an
				// exception still commits when this call owns the transaction.
				outVal = ConnectionScope.Current.DataProvider.TrapSubscribersProvider.Update(transactionManager, entity);

				if(!isTransactionCreator && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch(Exception exc)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
								
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			
			return outVal;
		}
	
		/// <summary>
		/// 	Updates a collection of <see cref="TrapSubscribers"/> instances.
		/// </summary>
		/// <param name="entityCollection">A collection of updated <see cref="TrapSubscribers"/> instances.</param>
		/// <returns>Returns a collection of updated <see cref="TrapSubscribers"/> instances.</returns>		
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<TrapSubscribers> Update(TList<TrapSubscribers> entityCollection)
		{
			SecurityContext.IsAuthorized("Update");

			// Validation covers every entity before the shared transaction opens. An invalid
			// entity stops the whole update.
			if (!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList(entityCollection));

			Obrefen.CWW.DiscoveryDb.Data.TransactionManager transactionManager = null;
			try
			{
				bool isTransactionCreator = ConnectionScope.Current.HasTransaction;

                transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				
				ConnectionScope.Current.DataProvider.TrapSubscribersProvider.Update(transactionManager, entityCollection);

				if(!isTransactionCreator && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch(Exception exc)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
								
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			
			// The input collection is returned whether or not the update completed, when the
			// exception policy swallows a failure.
			return entityCollection;
		}
		#endregion

		#region Save Methods
		
		/// <summary>
		/// 	Saves changes to the given <see cref="TrapSubscribers"/> instance.
		/// </summary>
		/// <param name="entity">An instance of the <see cref="TrapSubscribers"/> class that has been modified.</param>
		/// <returns>Returns the saved <see cref="TrapSubscribers"/> instance.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
        public override TrapSubscribers Save(TrapSubscribers entity)
	    {			
			// Save uses its own authorization name, separate from Insert and Update, even though
			// it may insert or update.
			SecurityContext.IsAuthorized("Save");
        
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Save", entity.Error);
			
			Obrefen.CWW.DiscoveryDb.Data.TransactionManager transactionManager = null;

			// save the entity record		
			try
			{
				bool isTransactionCreator = ConnectionScope.Current.HasTransaction;

                transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				
				// The provider decides per entity whether to insert, update or delete. This layer
				// only supplies the transaction and the validation.
				ConnectionScope.Current.DataProvider.TrapSubscribersProvider.Save(transactionManager, entity);

				if(!isTransactionCreator && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch(Exception exc)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
								
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}

			// The same instance is returned, with any changes the provider made to it during the
			// save.
			return entity;
        }
        		
        /// <summary>
		///		Saves changes in the given collection of <see cref="TrapSubscribers"/> instances.
		/// </summary>
		/// <param name="entityCollection">A collection of <see cref="TrapSubscribers"/> instances that has been modified.</param>
		/// <returns>Returns the saved collection of <see cref="TrapSubscribers"/> instances.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<TrapSubscribers> Save(TList<TrapSubscribers> entityCollection)
		{						
			SecurityContext.IsAuthorized("Save");
			
			if (!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList(entityCollection));

			Obrefen.CWW.DiscoveryDb.Data.TransactionManager transactionManager = null;
			try
			{
				bool isTransactionCreator = ConnectionScope.Current.HasTransaction;

                transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				
				ConnectionScope.Current.DataProvider.TrapSubscribersProvider.Save(transactionManager, entityCollection);

				if(!isTransactionCreator && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch(Exception exc)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
								
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			
			// The collection is returned even if a handled failure rolled the batch back.
			return entityCollection;
		}
		#endregion
		
		#region Delete Methods
		
		/// <summary>
		///		Deletes the <see cref="TrapSubscribers"/> instance.
		/// </summary>
		/// <param name="entity"> instance of the <see cref="TrapSubscribers"/> class to delete.</param>
		/// <returns> true if successful.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete)]
        public override bool Delete(TrapSubscribers entity)
        {
			// Deleting an entity needs the same "Delete" permission as deleting by key.
			SecurityContext.IsAuthorized("Delete");

			// Even a delete requires the entity to pass validation. An entity with invalid field
			// values cannot be deleted through this overload, but it can be deleted through
			// Delete(int).
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Delete", entity.Error);
			
			Obrefen.CWW.DiscoveryDb.Data.TransactionManager transactionManager = null;
			bool outVal = false;
			
			try
			{
				bool isTransactionCreator = ConnectionScope.Current.HasTransaction;

                transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				
				// This returns the provider's result. A handled failure leaves it false.
				outVal = ConnectionScope.Current.DataProvider.TrapSubscribersProvider.Delete(transactionManager, entity);
				
				if(!isTransactionCreator && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch(Exception exc)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
								
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			
			return outVal;
		}
		
		/// <summary>
		///		Deletes a collection of <see cref="TrapSubscribers"/> instances.
		/// </summary>
		/// <param name="entityCollection"> Collection of <see cref="TrapSubscribers"/> instances to delete.</param>
		/// <returns> The deleted <see cref="TrapSubscribers"/> instance. </returns>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual TList<TrapSubscribers> Delete(TList<TrapSubscribers> entityCollection)
		{
			SecurityContext.IsAuthorized("Delete");
			
			if (!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList(entityCollection));

			Obrefen.CWW.DiscoveryDb.Data.TransactionManager transactionManager = null;
			try
			{
				bool isTransactionCreator = ConnectionScope.Current.HasTransaction;

                transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				
				// The deleted entities are returned so the caller can inspect them. The shared
				// transaction makes the batch all or nothing when this call owns it.
				ConnectionScope.Current.DataProvider.TrapSubscribersProvider.Delete(transactionManager, entityCollection);
				
				if(!isTransactionCreator && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch(Exception exc)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
								
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			
			return entityCollection;
		}
				
		/// <summary>
		///		Deletes a <see cref="TrapSubscribers"/> instance.
		/// </summary>
		/// <param name="key"> The unique, <see cref="TrapSubscribers"/> Primary Key to delete.</param>
		/// <returns> Returns true if operation suceeded.</returns>
		public bool Delete(TrapSubscribersKey key)
		{
			// The key must not be null. This skips entity validation and deletes by ID alone.
			return Delete(key.TrapSubscribersID);
		}
		
		/// <summary>
		///		Deletes a <see cref="TrapSubscribers"/> instance.
		/// </summary>
		/// <param name="trapSubscribersID"> Trap Subscribers Id. </param>
		/// <returns> Returns true if operation suceeded.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual bool Delete(int trapSubscribersID)
		{
			// No validation runs here because only an ID is given. A missing row is reported
			// through the provider's boolean result.
			SecurityContext.IsAuthorized("Delete");
			
			bool outVal = false;
			
			Obrefen.CWW.DiscoveryDb.Data.TransactionManager transactionManager = null;

			try
			{
				bool isTransactionCreator = ConnectionScope.Current.HasTransaction;

                transactionManager = ConnectionScope.ValidateOrCreateTransaction();

				outVal = ConnectionScope.Current.DataProvider.TrapSubscribersProvider.Delete(transactionManager, trapSubscribersID);

				if(!isTransactionCreator && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();
			}
			catch(Exception exc)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
								
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			
			return outVal;
		}		
		#endregion

		#region DeepLoad Methods
		
		/// <summary>
		/// Returns an instance of <see cref="TrapSubscribers"/> class that matches given primary key values.
		/// </summary>
		/// <param name="trapSubscribersID"> Trap Subscribers Id. </param>
		/// <param name="deep">If true, will execute a deep load.</param>
		/// <param name="deepLoadType">Indicates whether to deep load collection properties <see cref="Obrefen.CWW.DiscoveryDb.Data.DeepLoadType"/></param>
		/// <param name="childTypes">Types of child type members to deep load.</param>
		/// <returns><see cref="TrapSubscribers"/> object.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TrapSubscribers DeepLoadByTrapSubscribersID(int trapSubscribersID, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{	
			SecurityContext.IsAuthorized("DeepLoadByTrapSubscribersID");
			
#pragma warning disable
			// This value is read but never used.
			bool isTransactionCreator = ConnectionScope.Current.HasTransaction;
#pragma warning restore

			// GetByTrapSubscribersID runs its own authorization check and transaction handling, so
			// a deep load by ID is checked twice, once for each operation name.
			TrapSubscribers entity = GetByTrapSubscribersID(trapSubscribersID);			
			// When no row matches, null is returned and no deep load is attempted.
			if(entity != null)
			{
				DeepLoad(entity, deep, deepLoadType, childTypes);
			}
			
			return entity;
		}
		#endregion

		#region DeepLoad
		
		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		/// The default <see cref="DeepLoadType"/> is ExcludeChildren.
		/// All properties that implement <see cref="IEntityCollection"/> contained in the type collection are left untouched
		/// </remarks>
		/// <param name="entity"><see cref="TrapSubscribers"/> instance</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TrapSubscribers entity)
		{
			// With ExcludeChildren and an empty type list, the default excludes nothing, so every
			// child type is eligible. deep is false, which limits loading to one level.
			DeepLoad(entity, false, DeepLoadType.ExcludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		/// The default <see cref="DeepLoadType"/> is ExcludeChildren.
		/// All properties that implement <see cref="IEntityCollection"/> contained in the type collection are left untouched
		/// </remarks>
		/// <param name="entity"><see cref="TrapSubscribers"/> instance</param>
		/// <param name="deep">Boolean. True if you want to load the collection down to the last child level, otherwise false</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TrapSubscribers entity, bool deep)
		{
			DeepLoad(entity, deep, DeepLoadType.ExcludeChildren, System.Type.EmptyTypes);
		}
	
		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		/// The default <see cref="DeepLoadType"/> is ExcludeChildren.
		/// All properties that implement <see cref="IEntityCollection"/> contained in the type collection are left untouched
		/// </remarks>
		/// <param name="entity"><see cref="TrapSubscribers"/> instance</param>
		/// <param name="deep">Boolean. True if you want to load the collection down to the last child level, otherwise false</param>
		/// <param name="deepLoadType">DeepLoadType Enumeration which Indicates either exclusion or inclusion of the types collection when loading child properties.</param>
		/// <param name="childTypes">Type Array which Indicates either the only types of child property collections to Load or all except these when deep loading.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TrapSubscribers entity, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			// Deep loading is authorized separately from plain reads.
			SecurityContext.IsAuthorized("DeepLoad");
			
			Obrefen.CWW.DiscoveryDb.Data.TransactionManager transactionManager = null;
			
			try
			{
				// A deep load reads only, so it uses the read transaction rule and never commits.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				// The entity is filled in place, and nothing is returned. After a handled failure
				// it may be only partly loaded.
				ConnectionScope.Current.DataProvider.TrapSubscribersProvider.DeepLoad(transactionManager, entity, deep, deepLoadType, childTypes);
			}
			catch(Exception exc)
			{
				if(transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))
				{
					throw;
				}
			}
		}

		
		/// <summary>
		/// Deep Loads the <see cref="IList&lt;TrapSubscribers&gt;"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		/// The default <see cref="DeepLoadType"/> is ExcludeChildren.
		/// All properties that implement <see cref="IList&lt;TrapSubscribers&gt;"/> contained in the type collection are left untouched
		/// </remarks>
		/// <param name="entityCollection"><see cref="TrapSubscribers"/> collection</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<TrapSubscribers> entityCollection)
		{
			DeepLoad(entityCollection, false, DeepLoadType.ExcludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// Deep Loads the <see cref="IList&lt;TrapSubscribers&gt;"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		/// The default <see cref="DeepLoadType"/> is ExcludeChildren.
		/// All properties that implement <see cref="IList&lt;TrapSubscribers&gt;"/> contained in the type collection are left untouched
		/// </remarks>
		/// <param name="entityCollection"><see cref="TrapSubscribers"/> collection</param>
		/// <param name="deep">Boolean. True if you want to load the collection down to the last child level, otherwise false</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<TrapSubscribers> entityCollection, bool deep) 
		{
			DeepLoad(entityCollection, deep, DeepLoadType.ExcludeChildren, System.Type.EmptyTypes);
		}
	
		/// <summary>
		/// Deep Loads the <see cref="IList&lt;TrapSubscribers&gt;"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		/// The default <see cref="DeepLoadType"/> is ExcludeChildren.
		/// All properties that implement <see cref="IList&lt;TrapSubscribers&gt;"/> contained in the type collection are left untouched
		/// </remarks>
		/// <param name="entityCollection"><see cref="TrapSubscribers"/> collection</param>
		/// <param name="deep">Boolean. True if you want to load the collection down to the last child level, otherwise false</param>
		/// <param name="deepLoadType">DeepLoadType Enumeration which Indicates either exclusion or inclusion of the types collection when loading child properties.</param>
		/// <param name="childTypes">Type Array which Indicates either the only types of child property collections to Load or all except these when deep loading.</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<TrapSubscribers> entityCollection, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
			
			Obrefen.CWW.DiscoveryDb.Data.TransactionManager transactionManager = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				// Each entity in the collection is loaded in place within the same transaction.
				ConnectionScope.Current.DataProvider.TrapSubscribersProvider.DeepLoad(transactionManager, entityCollection, deep, deepLoadType, childTypes);
			}
			catch(Exception exc)
			{
				if(transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}				

				if(DomainUtil.HandleException(exc, layerExceptionPolicy))
				{
					throw;
				}
			}
		}
		#endregion

		#region DeepSave Methods
		/// <summary>
		/// Deep Save the <see cref="TrapSubscribers"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepSaveType"/>.
		/// </summary>
		/// <remarks>
		/// The default <see cref="DeepSaveType"/> is ExcludeChildren.
		/// All properties that implement <see cref="IList&lt;TrapSubscribers&gt;"/> contained in the type collection are left untouched
		/// </remarks>
		/// <param name="entity"><see cref="TrapSubscribers"/> instance</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
        public override bool DeepSave(TrapSubscribers entity)
		{
			// With ExcludeChildren and no types, every child collection is eligible to be saved.
			return DeepSave(entity, DeepSaveType.ExcludeChildren, System.Type.EmptyTypes);
		}
	
	
		/// <summary>
		/// Deep Save the <see cref="TrapSubscribers"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepSaveType"/>.
		/// </summary>
		/// <remarks>
		/// The default <see cref="DeepSaveType"/> is ExcludeChildren.
		/// All properties that implement <see cref="IList&lt;TrapSubscribers&gt;"/> contained in the type collection are left untouched
		/// </remarks>
		/// <param name="entity"><see cref="TrapSubscribers"/> instance</param>
		/// <param name="deepSaveType">DeepSaveType Enumeration which Indicates either exclusion or inclusion of the types collection when saving child properties.</param>
		/// <param name="childTypes">Type Array which Indicates either the only types of child property collections to Save or all except these when deep saving.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
        public override bool DeepSave(TrapSubscribers entity, DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
			// Deep saving has its own authorization name and does not go through the Save check.
			SecurityContext.IsAuthorized("DeepSave");
			
			// No error text is attached here, unlike the Insert and Update paths.
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "DeepSave");
			
			bool outVal = false;
			Obrefen.CWW.DiscoveryDb.Data.TransactionManager transactionManager = null;
			
			try
			{
				bool isTransactionCreator = ConnectionScope.Current.HasTransaction;

                transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				
				// The parent and its children are saved in one transaction. When this call owns
				// the transaction, they commit or roll back together.
				outVal = ConnectionScope.Current.DataProvider.TrapSubscribersProvider.DeepSave(transactionManager, entity, deepSaveType, childTypes);

				if(!isTransactionCreator && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception exc)
			{
				if(transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
								
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))
				{
					throw;
				}
			}
			
			return outVal;
		}
	
	
		/// <summary>
		/// Deep Save the <see cref="IList&lt;TrapSubscribers&gt;"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepSaveType"/>.
		/// </summary>
		/// <remarks>
		/// The default <see cref="DeepSaveType"/> is ExcludeChildren.
		/// All properties that implement <see cref="IList&lt;TrapSubscribers&gt;"/> contained in the type collection are left untouched
		/// </remarks>
		/// <param name="entityCollection"><see cref="TrapSubscribers"/> collection</param>
	    [DataObjectMethod(DataObjectMethodType.Update)]
	    public virtual bool DeepSave(TList<TrapSubscribers> entityCollection)
		{
			return DeepSave(entityCollection, DeepSaveType.ExcludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// Deep Save the <see cref="IList&lt;TrapSubscribers&gt;"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepSaveType"/>.
		/// </summary>
		/// <remarks>
		/// The default <see cref="DeepSaveType"/> is ExcludeChildren.
		/// All properties that implement <see cref="IList&lt;TrapSubscribers&gt;"/> contained in the type collection are left untouched
		/// </remarks>
		/// <param name="entityCollection"><see cref="TrapSubscribers"/> collection</param>
		/// <param name="deepSaveType">DeepSaveType Enumeration which Indicates either exclusion or inclusion of the types collection when saving child properties.</param>
		/// <param name="childTypes">Type Array which Indicates either the only types of child property collections to Save or all except these when deep saving.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
        public override bool DeepSave(TList<TrapSubscribers> entityCollection, DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			
			// The collection is validated as a whole before any entity or child is written.
			if (!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "DeepSave");
			
			bool outVal = false;
			Obrefen.CWW.DiscoveryDb.Data.TransactionManager transactionManager = null;
			
			try
			{
				bool isTransactionCreator = ConnectionScope.Current.HasTransaction;

                transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				
				// A single boolean covers the whole collection, and false is returned when a
				// handled exception occurs.
				outVal = ConnectionScope.Current.DataProvider.TrapSubscribersProvider.DeepSave(transactionManager, entityCollection, deepSaveType, childTypes);

				if(!isTransactionCreator && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception exc)
			{
				if(transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
								
				if(DomainUtil.HandleException(exc, layerExceptionPolicy))
				{
					throw;
				}
			}
			
			return outVal;
		}
		#endregion
		
		#region Private Members
		// The security context of the service.
		private static SecurityContext<TrapSubscribers> securityContext = new SecurityContext<TrapSubscribers>();
        
        // Policy name used in the Exception handling/Logging using the EntLib 2.0.
        private static readonly string layerExceptionPolicy = "NoneExceptionPolicy";
        /// <summary>
        /// Reads pass this value to ValidateOrCreateTransaction. The write paths call the
        /// parameterless overload.
        /// </summary>
        private static readonly bool noTranByDefault = false;
		/// <summary>
		/// This is the page size used by every overload that takes no paging arguments. Callers
		/// that need more rows must page explicitly.
		/// </summary>
		private static readonly int defaultMaxRecords = 10000;
		#endregion		
    }
}
