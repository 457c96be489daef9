#region Using Directives
using System;
using System.Data;
using System.Data.Common;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Entities;
#endregion

namespace Obrefen.CWW.DiscoveryDb.Services
{	
	///<summary>
	/// The class which is used to implement business functionality related to the AppRequests object.
	///</summary>	
	[DataObject]
	[SuppressMessage("Microsoft.Naming", "Obrefen.CWW.DiscoveryDb.Services.ServiceMembersMustBeProperlyFormatted")]
	[CLSCompliant(true)]
	public class AppRequestsServiceBase : ServiceBase<AppRequests, AppRequestsKey>
	{					
		#region Constructors

		/// <summary>
		///  Creates a new <see cref="AppRequestsServiceBase"/> instance.
		/// </summary>		
		public AppRequestsServiceBase(){}

		#endregion Constructors
		
		/// <summary>
		///  Creates a new object.
		/// </summary>
	    public static AppRequests CreateAppRequests(System.Int32 methodPK, System.Int32 requestType, System.DateTime requestDate, System.String requestParam1, System.String requestParam2)
		{
			// Builds the entity in memory only. Nothing is validated or persisted until Insert,
			// Save or DeepSave is called.
			AppRequests newEntity = new AppRequests();
			newEntity.MethodPK = methodPK;
			newEntity.RequestType = requestType;
			newEntity.RequestDate = requestDate;
			newEntity.RequestParam1 = requestParam1;
			newEntity.RequestParam2 = requestParam2;
			return newEntity;
		}

		/// <summary>
		/// Gets whether the current user is allowed to perform a specific task.
		/// </summary>
		/// <value>The current <see cref="SecurityContext"/> for the service.</value>
		public static SecurityContext<AppRequests> SecurityContext
		{
		get
			{
				return securityContext;
			}
		}
		
		#region Select Methods

		/// <summary>
		///  Gets a <see cref="TList{AppRequests}"/> by the methodPK value.
		/// </summary>
		/// <returns>
		/// Returns a typed collection of <c>AppRequests</c> objects.
		/// </returns>
		[DataObjectMethod(DataObjectMethodType.Select)]	
		public virtual TList<AppRequests> GetByMethodPK(System.Int32 methodPK)
		{
			int count = -1;
			// Without paging arguments only rows 0 to 9999 are returned, because defaultMaxRecords
			// caps the page. With 25000 matching rows the list holds 10000 and the discarded count
			// would still report 25000.
			return GetByMethodPK(methodPK, 0, defaultMaxRecords, out count);
		}
			
		/// <summary>
		///  Gets a <see cref="TList{AppRequests}"/> by the methodPK value.
		/// </summary>
		/// <param name="methodPK">The methodPK id.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Out. The total number of rows in the DataSource.</param>
		/// <returns>
		/// Returns a typed collection of <c>AppRequests</c> objects.
		/// </returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<AppRequests> GetByMethodPK(System.Int32 methodPK, int start, int pageLength, out int totalCount)
		{
#region Precondition
                
            // Every public operation authorizes first, with its own task name. Renaming these
            // strings changes which permissions are checked.
            SecurityContext.IsAuthorized("GetByMethodPK");

#endregion
                    
            TList<AppRequests> results = null;
            // -1 marks "not counted", so a caller can tell a failed or swallowed read from an
            // empty table, which gives 0.
            totalCount = -1;
			TransactionManager transactionManager = null;			
			try
			{
				// Reads pass noTranByDefault, while writes use the parameterless overload. Keep
				// this distinction if the flag's value changes.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// The provider result is copied into a new TList, so the caller gets a list
				// separate from the provider's instance.
				results = new TList<AppRequests>(ConnectionScope.Current.DataProvider.AppRequestsProvider.GetByMethodPK(transactionManager, methodPK, start, pageLength, out totalCount));
			}
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen) {transactionManager.Rollback();}
				// When the policy swallows the error, results stays null and totalCount keeps
				// whatever the provider set before failing, -1 if nothing. Callers must handle a
				// null list.
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			
			return results;
		}
		#endregion
		
		
		#region GetByPrimKey
		
		/// <summary>
		/// Gets an <see cref="AppRequests"/> by its key.
		/// </summary>
		/// <param name="key"><see cref="AppRequests"/> key. This contains the list of 
		/// Primary Key properties for the object.</param>
		/// <returns>Returns an instance of <see cref="AppRequests"/>.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
        public override AppRequests Get(AppRequestsKey key)
		{
			// Reads only PrimKey from the key. A null key throws before any security check.
			return GetByPrimKey(key.PrimKey);
		}
		
		/// <summary>
		///  Gets rows from the datasource based on the PK_PrimKey index.
		/// </summary>
		/// <param name="primKey"></param>
		/// <returns>Returns an instance of <see cref="AppRequests"/> class.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]		
		public virtual AppRequests GetByPrimKey(System.Int64 primKey)
		{
			int count = -1;
			// A single entity is returned, so the paging arguments only pass through. totalCount
			// is discarded.
			return GetByPrimKey(primKey, 0, defaultMaxRecords, out count);
		}
		
		/// <summary>
		///  Gets rows from the datasource based on the PK_PrimKey index.
		/// </summary>
		/// <returns>Returns an instance of <see cref="AppRequests"/> class.</returns>
		/// <param name="primKey"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Out. The total number of rows in the DataSource.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]		
		public virtual AppRequests GetByPrimKey(System.Int64 primKey, int start, int pageLength, out int totalCount)
		{	
#region Precondition
                
            SecurityContext.IsAuthorized("GetByPrimKey");
            
			// Set after authorization, so -1 is what a caller sees when the read fails and the
			// policy swallows the error.
			totalCount = -1;
            AppRequests entity = null;

#endregion
                
            TransactionManager transactionManager = null;			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				entity = ConnectionScope.Current.DataProvider.AppRequestsProvider.GetByPrimKey(transactionManager, primKey, start, pageLength, out totalCount);
			}
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen) {transactionManager.Rollback();}
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}			
			
			return entity;
		}
		#endregion
		

		#region Get Paged/All Methods
		
		///<summary>
		/// Gets All rows from the datasource.
		///</summary>
		/// <returns>Returns a typed collection of AppRequests objects.</returns>		
		public override TList<AppRequests> GetAll()
		{
			int count = -1;
			return GetAll(0, defaultMaxRecords, out count);
		}
		
		/// <summary>
		///		Gets All rows from the datasource.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Out. The total number of rows in the DataSource.</param>
		/// <returns>Returns a typed collection of AppRequests objects.</returns>		
		public virtual TList<AppRequests> GetAll(int start, int pageLength, out int totalCount)
		{
			#region Precondition
			
			SecurityContext.IsAuthorized("GetAll");
			
			TList<AppRequests> results = null;
            totalCount = -1;			
			#endregion

			TransactionManager transactionManager = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// The provider's list is returned as is, not copied as in GetByMethodPK.
				results = ConnectionScope.Current.DataProvider.AppRequestsProvider.GetAll(transactionManager, start, pageLength, out totalCount);
			}
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen) {transactionManager.Rollback();}
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			
			return results;
		}

		/// <summary>
		///		Gets a page of rows from the datasource.
		/// </summary>
		/// <param name="totalCount">Out. The total number of rows in the DataSource.</param>
		/// <returns>An IList of AppRequests objects.</returns>		
		public virtual TList<AppRequests> GetPaged(out int totalCount)
		{
			return GetPaged(null, null, 0, defaultMaxRecords, out totalCount);
		}

		/// <summary>
		///		Gets a page of rows from the datasource.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Out. The total number of rows in the DataSource.</param>
		/// <returns>An IList of AppRequests objects.</returns>		
		public virtual TList<AppRequests> GetPaged(int start, int pageLength, out int totalCount)
		{
			return GetPaged(null, null, start, pageLength, out totalCount);
		}
			
		/// <summary>
		///   Retrieves an IList of AppRequests objects using the GetPaged method and the specified parameters.
		/// </summary>
		/// <param name="whereClause">Specifies the condition for the rows returned by a query (Name='John Doe', Name='John Doe' AND Id='1').</param>
		/// <param name="orderBy">A comma-separated list of column names to control the sort order (Name ASC, Name DESC).</param>		
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Out. The total number of rows in the DataSource.</param>
		/// <returns>An IList of AppRequests objects.</returns>
		public override TList<AppRequests> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			#region Precondition
			
			// Every GetPaged overload, and GetTotalItems, comes through here, so they all share
			// the "GetPaged" authorization check.
			SecurityContext.IsAuthorized("GetPaged");
			
			TList<AppRequests> results = null;
            totalCount = -1;
			#endregion

			TransactionManager transactionManager = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				results = ConnectionScope.Current.DataProvider.AppRequestsProvider.GetPaged(transactionManager, whereClause, orderBy, start, pageLength, out totalCount);
			}
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen) {transactionManager.Rollback();}
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			
			return results;
		}
		
		/// <summary>
		///		Gets the total number of items in the DataSource.
		/// </summary>
		/// <remarks>
		/// This method is useful for client-side paging.
		/// </remarks>
		/// <param name="whereClause">Specifies the condition for the rows returned by a query (Name='John Doe', Name='John Doe' AND Id='1').</param>
		/// <param name="totalCount">Outputs the number of rows returned by the specified criteria.</param>
		/// <returns>The total number of items in the query.</returns>
		public int GetTotalItems(string whereClause, out int totalCount)
		{					
			#region Precondition
			
			// The page itself is discarded and only the count is kept. The same number is both
			// returned and written to totalCount. Each call still reads up to 10000 rows.
			GetPaged(whereClause, null, 0, defaultMaxRecords, out totalCount);
			
			#endregion			
			return totalCount;
		}
		#endregion		
		#region Find Methods
		/// <summary>
		///	Finds rows in the datasource that satisfy the specified WHERE clause.
		/// </summary>
		/// <returns>Returns a typed collection of AppRequests objects.</returns>		
		/// <param name="whereClause">Specifies the condition for the rows returned by a query (Name='John Doe', Name='John Doe' AND Id='1').</param>
		public virtual TList<AppRequests> Find(string whereClause)
		{
			int count = -1;
			return Find(whereClause, 0, defaultMaxRecords, out count);
		}
			
		///<summary>
		///	Finds rows in the datasource that satisfy the specified WHERE clause.
		///</summary>
		///<returns>Returns a typed collection of AppRequests objects.</returns>
		///<param name="whereClause">Specifies the condition for the rows returned by a query (Name='John Doe', Name='John Doe' AND Id='1').</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Out. The total number of rows in the DataSource.</param>
		public override TList<AppRequests> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			#region Precondition
			
			SecurityContext.IsAuthorized("Find");
			
			TList<AppRequests> results = null;
			totalCount = -1;
			#endregion

			TransactionManager transactionManager = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				results = ConnectionScope.Current.DataProvider.AppRequestsProvider.Find(transactionManager, whereClause, start, pageLength, out totalCount);
			}
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen) {transactionManager.Rollback();}
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			
			return results;
		}
		
		/// <summary>
		///	Gets rows from the datasource with based on a set criteria.
		/// </summary>
		/// <param name="parameters">The SQL parameter collection.</param>
		/// <returns>Returns a typed collection of AppRequests objects.</returns>
		public virtual TList<AppRequests> Find(SqlFilterParameterCollection parameters)	
		{
			// The cast picks the string orderBy overload, so the call is not ambiguous with other
			// two-argument Find overloads.
			return Find(parameters, (string)null);
		}

		/// <summary>
		///	Gets rows from the datasource with based on a set criteria.
		/// </summary>
		/// <param name="parameters">The SQL parameter collection.</param>
		/// <param name="orderBy">An SQL ORDER BY clause (without "ORDER BY").</param>
		/// <returns>Returns a typed collection of AppRequests objects.</returns>
		public virtual TList<AppRequests> Find(SqlFilterParameterCollection parameters, string orderBy)
		{
			// Starts at 0 rather than -1 as in the other wrappers. The value is overwritten by the
			// callee, so it has no effect.
			int count = 0;
			return Find(parameters, orderBy, 0, defaultMaxRecords, out count);
		}

		/// <summary>
		///	Gets rows from the datasource with based on a set criteria.
		/// </summary>
		/// <param name="parameters">The SQL parameter collection.</param>
		/// <param name="orderBy">An SQL ORDER BY clause (without "ORDER BY").</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Out. The total number of rows in the DataSource.</param>
		/// <returns>Returns a typed collection of AppRequests objects.</returns>
		public virtual TList<AppRequests> Find(SqlFilterParameterCollection parameters,  string orderBy, int start, int pageLength, out int count)
		{
			#region Precondition
			
			SecurityContext.IsAuthorized("Find");
			
			TransactionManager transactionManager = null;
			count = -1;
			#endregion			
			
			TList<AppRequests> results = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// Uses the parameterized filter, while Find(string) passes a raw WHERE clause
				// through to the provider.
				results = ConnectionScope.Current.DataProvider.AppRequestsProvider.Find(transactionManager, parameters, orderBy, start, pageLength, out count);
			}
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen) {transactionManager.Rollback();}
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			
			return results;
		}
		#endregion Find Methods
		#region Insert Methods

		/// <summary>
		///		Inserts a <see cref="AppRequests"/> object in the datasource.
		/// </summary>
		/// <remarks>
		///		Insert a new record in the AppRequests table.
		/// </remarks>
		/// <param name="entity"><see cref="AppRequests"/> instance.</param>
		/// <exception cref="EntityNotValidException">AppRequests is not valid. </exception>
		/// <returns>
		/// Returns true if operation is successful.
		/// </returns>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public override bool Insert(AppRequests entity)
		{
#region Precondition

			SecurityContext.IsAuthorized("Insert");

			// Validation runs before any transaction is opened. An invalid entity throws
			// EntityNotValidException directly, without rollback and without the exception policy.
			if (! entity.IsValid)
			{
				// entity.Error carries the validation message into the exception. A null entity
				// fails earlier, when IsValid is read.
				throw new EntityNotValidException(entity, "Insert", entity.Error);
			}
#endregion
			TransactionManager transactionManager = null;
			bool success = false;
			
			try
			{
				// Read before ValidateOrCreateTransaction, because afterwards the scope always has
				// a transaction. This flag is how the method tells a transaction it created from
				// one it joined.
				bool wasInTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				success = ConnectionScope.Current.DataProvider.AppRequestsProvider.Insert(transactionManager, entity);
				// Only a transaction opened here is committed here. A joined transaction is left
				// open so the caller can still roll back this insert with its other work.
				if (!wasInTransaction &&  transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}
			}
			catch (Exception exc)
			{
				// Rollback is guarded by IsOpen because the failure may come after the commit or
				// before any transaction exists. A rollback here also undoes a caller's outer
				// transaction.
				if (transactionManager != null && transactionManager.IsOpen) {transactionManager.Rollback();}
				// HandleException decides by policy whether to rethrow. When it returns false the
				// error is swallowed and the method returns false, so callers cannot tell a
				// failure from an unsuccessful insert.
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}			
			
			return success;
		}
		
		/// <summary>
		///		Inserts a collection <see cref="AppRequests"/> objects in the datasource.
		/// </summary>
		/// <remarks>
		///		Insert new records in the AppRequests table.
		/// </remarks>
		/// <param name="entityCollection">A collection of <see cref="AppRequests"/> instances.</param>
		/// <exception cref="EntityNotValidException">Collection contains an entity that is not valid. </exception>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public virtual TList<AppRequests> Insert(TList<AppRequests> entityCollection)
		{
#region Precondition

			SecurityContext.IsAuthorized("Insert");

			// One invalid item rejects the whole collection before anything is written. The
			// message joins the errors of every item.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList(entityCollection));
			}
#endregion
#region Insert Logic

			TransactionManager transactionManager = null;
			
			try
			{
			    bool wasInTransaction = ConnectionScope.Current.HasTransaction;
                transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				ConnectionScope.Current.DataProvider.AppRequestsProvider.Insert(transactionManager, entityCollection);			
                if (!wasInTransaction &&  transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}
			}

			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen) {transactionManager.Rollback();}
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			// The same collection instance is returned. Any keys or state the provider sets on its
			// items are visible through the caller's reference.
			return entityCollection;
#endregion

		}
		#endregion
	    
	    #region Update Methods

			/// <summary>
			///		Updates an existing <see cref="AppRequests"/> object. 
			/// </summary>
			/// <param name="entity"><see cref="AppRequests"/> instance</param>
			/// <remarks>
			///		Updates a record in the AppRequests table.
			/// </remarks>
			/// <exception cref="EntityNotValidException">AppRequests is not valid. </exception>
			[DataObjectMethod(DataObjectMethodType.Update)]
			public override bool Update(AppRequests entity)
			{
#region Precondition

				SecurityContext.IsAuthorized("Update");

				// Update refuses invalid entities just as Insert does, before a transaction is
				// touched.
				if (!entity.IsValid)
				{
					throw new EntityNotValidException(entity, "Update", entity.Error);
				}
#endregion

				TransactionManager transactionManager = null;
				bool success = false;
			
                try
				{
				    // Captured before the transaction is created, for the same commit-ownership
				    // rule as Insert.
				    bool wasInTransaction = ConnectionScope.Current.HasTransaction;
                    transactionManager = ConnectionScope.ValidateOrCreateTransaction();
					success = ConnectionScope.Current.DataProvider.AppRequestsProvider.Update(transactionManager, entity);					
                    if (!wasInTransaction &&  transactionManager != null && transactionManager.IsOpen)
					{
						transactionManager.Commit();
					}
				}
				catch (Exception exc)
				{
					if (transactionManager != null && transactionManager.IsOpen) {transactionManager.Rollback();}
					if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
				}			
			
                return success;
			}
			
			/// <summary>
			///		Updates a collection of existing AppRequests objects.
			/// </summary>
			/// <param name="entityCollection">The collection of <see cref="AppRequests"/> instance to update.</param>
			/// <exception cref="EntityNotValidException">Collection contains an entity that is not valid. </exception>
			[DataObjectMethod(DataObjectMethodType.Update)]
			public virtual TList<AppRequests> Update(TList<AppRequests> entityCollection)
			{
#region Precondition
				
				SecurityContext.IsAuthorized("Update");

				if (!entityCollection.IsValid)
				{
					throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList(entityCollection));
				}
#endregion				
				
#region Update Logic

				TransactionManager transactionManager = null;
			
				try
				{
			        bool wasInTransaction = ConnectionScope.Current.HasTransaction;
                    transactionManager = ConnectionScope.ValidateOrCreateTransaction();
					// The collection is updated in one provider call within one transaction, so a
					// failure rolls back every item when this call owns the transaction.
					ConnectionScope.Current.DataProvider.AppRequestsProvider.Update(transactionManager, entityCollection);					
                    if (!wasInTransaction &&  transactionManager != null && transactionManager.IsOpen)
					{
						transactionManager.Commit();
					}
				}
			
				catch (Exception exc)
				{
					if (transactionManager != null && transactionManager.IsOpen) {transactionManager.Rollback();}
					if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
				}
				return entityCollection;				
#endregion
			}
			#endregion

        #region Save Methods

		/// <summary>
		///		Saves a <see cref="AppRequests"/> object in the datasource.
		/// </summary>
		/// <param name="entity"><see cref="AppRequests"/> instance</param>
		/// <exception cref="EntityNotValidException">AppRequests is not valid. </exception>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override AppRequests Save(AppRequests entity)
		{
#region Precondition

			SecurityContext.IsAuthorized("Save");
			
			// Save validates like Insert and Update. Whether it inserts or updates is left to the
			// provider.
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Save", entity.Error);
			}
#endregion

			TransactionManager transactionManager = null;
			
			try
			{
				bool wasInTransaction = ConnectionScope.Current.HasTransaction;
                transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				ConnectionScope.Current.DataProvider.AppRequestsProvider.Save(transactionManager, entity);				
                if (!wasInTransaction &&  transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}
			}

			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen) {transactionManager.Rollback();}
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}			
			// The passed entity is returned even when the error was swallowed, so a returned
			// entity does not prove it was saved.
			return entity;
		}
		
		/// <summary>
		///		Saves a collection of existing <see cref="AppRequests"/> object. 
		/// </summary>
		/// <param name="entityCollection">The collection of entities to Save.</param>
		/// <exception cref="EntityNotValidException">Collection contains an entity that is not valid. </exception>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<AppRequests> Save(TList<AppRequests> entityCollection)
		{
#region Precondition

			SecurityContext.IsAuthorized("Save");
			
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList(entityCollection));
			}
#endregion
			
#region Save Logic
            
			TransactionManager transactionManager = null;
			
			try
			{
				bool wasInTransaction = ConnectionScope.Current.HasTransaction;
                transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				// Items are saved together in one transaction. Commit happens only if no
				// transaction existed before the call.
				ConnectionScope.Current.DataProvider.AppRequestsProvider.Save(transactionManager, entityCollection);
                if (!wasInTransaction &&  transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}
			}
		
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen) {transactionManager.Rollback();}
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			return entityCollection;
#endregion
		}
		#endregion Save Method

		#region Delete Methods

		/// <summary>
		///		Deletes a <see cref="AppRequests"/> object from the datasource.
		/// </summary>
		/// <param name="entity"><see cref="AppRequests"/> instance.</param>
		/// <exception cref="EntityNotValidException">AppRequests is not valid. </exception>
		/// <returns>
		/// Returns true if operation is successful.
		/// </returns>
		[DataObjectMethod(DataObjectMethodType.Delete)]
        public override bool Delete(AppRequests entity)
		{					
#region Precondition

			SecurityContext.IsAuthorized("Delete");
			// Even a delete needs a valid entity. An entity failing validation cannot be deleted
			// through this overload, though it can be deleted by key.
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Delete", entity.Error);
			}

#endregion
			TransactionManager transactionManager = null;
			bool success = false;
			
			try
			{
				bool wasInTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				success = ConnectionScope.Current.DataProvider.AppRequestsProvider.Delete(transactionManager, entity);				
                if (!wasInTransaction &&  transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}
			}

			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen) {transactionManager.Rollback();}
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}			

			
			return success;
		}
		
		/// <summary>
		///		Deletes a collection of <see cref="AppRequests"/> objects.
		/// </summary>
		/// <param name="entityCollection">A collection of <see cref="AppRequests"/> object to delete.</param>
		/// <exception cref="EntityNotValidException">Collection contains an entity that is not valid. </exception>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual TList<AppRequests> Delete(TList<AppRequests> entityCollection)
		{
#region Precondition

			SecurityContext.IsAuthorized("Delete");

			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList(entityCollection));
			}
#endregion
			
#region Delete Logic			
			TransactionManager transactionManager = null;
			
			try
			{
			    bool wasInTransaction = ConnectionScope.Current.HasTransaction;
                transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				// A swallowed failure still returns the collection, so the returned list does not
				// show which items were deleted.
				ConnectionScope.Current.DataProvider.AppRequestsProvider.Delete(transactionManager, entityCollection);				
                if (!wasInTransaction &&  transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}
			}

			
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen) {transactionManager.Rollback();}
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			return entityCollection;
#endregion
		}
		
		/// <summary>
		/// Deletes a <see cref="AppRequests"/> object from the datasource based on its key.
		/// </summary>
		/// <param name="key"><see cref="AppRequestsKey"/> instance.</param>
		/// <returns>
		/// Returns true if operation is successful.
		/// </returns>
		public bool Delete(AppRequestsKey key)
		{					
			// A null key throws NullReferenceException here, before authorization is checked.
			return Delete(key.PrimKey);
		}
		
		/// <summary>
		///		Deletes a <see cref="AppRequests"/> object from the datasource based on its primary key.
		/// </summary>
		/// <param name="primKey"></param>
		/// <returns>
		/// Returns true if operation is successful.
		/// </returns>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual bool Delete(System.Int64 primKey)
		{
			// Deleting by key skips entity validation, because only the key value reaches the
			// provider.
			SecurityContext.IsAuthorized("Delete");
			
			bool success = false;
			TransactionManager transactionManager = null;
			
			try
			{
				bool wasInTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				// Returns the provider's result for the key. False is also returned when the
				// policy swallows an error.
				success = ConnectionScope.Current.DataProvider.AppRequestsProvider.Delete(transactionManager, primKey);				
                if (!wasInTransaction &&  transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}
			}
			
	
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen) {transactionManager.Rollback();}
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			
			return success;
		}
			#endregion

		#region Deep Load

		/// <summary>
		/// Deep Loads the <see cref="AppRequests"/> object based on its primary key.
		/// </summary>
		/// <param name="primKey"></param>
		/// <param name="deep">If true, page properties of the type will be loaded; otherwise each would be a null reference.</param>
		/// <param name="deepLoadType">A <see cref="DeepLoadType"/> Enumeration defining whether to exclude or include the specified types in the deep loading.</param>
		/// <param name="childTypes">A <see cref="AppRequests"/> array of child type to exclude or include (depending on above setting) while performing deep loading.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual AppRequests DeepLoadByPrimKey(System.Int64 primKey, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
#region Precondition
                
            SecurityContext.IsAuthorized("DeepLoadByPrimKey");

			bool wasInTransaction = ConnectionScope.Current.HasTransaction;

#endregion
			// Load and deep load are separate calls. Each runs its own authorization check and
			// obtains its own transaction through ValidateOrCreateTransaction.
			AppRequests retValue = GetByPrimKey(primKey);
			// A missing row returns null and skips the deep load. Callers get null, not an
			// exception.
			if (retValue != null)
			{				
				DeepLoad(retValue, deep, deepLoadType, childTypes);
			}
			return retValue;
		}		
        
		/// <summary>
		/// Deep Loads the child property references of an <see cref="AppRequests"/> entity.
		/// </summary>
		/// <param name="entity">The detached source entity instance.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(AppRequests entity)
		{
			// Defaults are one level only (deep false) with IncludeChildren and no types listed.
			// The provider decides what an empty include list loads.
			DeepLoad(entity, false, DeepLoadType.IncludeChildren, Type.EmptyTypes);
		}

		/// <summary>
		/// Deep Loads the child property references of an <see cref="AppRequests"/> entity conditionally.
		/// </summary>
		/// <param name="entity">The detached source entity instance.</param>
		/// <param name="deep">A flag indicating whether to recursively load all reference properties through the object graph</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(AppRequests entity, bool deep)
		{
			DeepLoad(entity, deep, DeepLoadType.IncludeChildren, Type.EmptyTypes);
		}

		 /// <summary>
		///Deep Load By AppRequestsKey key conditionally according to whether or not the type is in the <c>DeepLoadType.IncludeChildren</c> 
		///or <c>DeepLoadType.ExcludeChildren</c> of the Type Array.
		/// </summary>
		/// <param name="entity">The detached source entity instance.</param>
		/// <param name="deep">A flag indicating whether to recursively load all reference properties through the object graph</param>
		/// <param name="deepLoadType">DeepLoadType Enumeration to Include/Exclude object graph.</param>
		/// <param name="childTypes">Array of Types that defines child objects (1 n-depth) to Include/Exclude in the object graph when loading.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(AppRequests entity, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
#region Precondition

			SecurityContext.IsAuthorized("DeepLoad");

#endregion
			TransactionManager transactionManager = null;
			
			try
			{
				// Deep loads are reads, so they use noTranByDefault and never commit. On failure
				// the open transaction is rolled back.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				ConnectionScope.Current.DataProvider.AppRequestsProvider.DeepLoad(transactionManager, entity, deep, deepLoadType, childTypes);
			}
			
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen ) {	transactionManager.Rollback();}
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
		}
		
		/// <summary>
		/// Deep Loads collection of <see cref="AppRequests"/> object.
		/// </summary>
		/// <param name="entityCollection">The collection of detached entity instances that will recieve the deep loads.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<AppRequests> entityCollection)
		{
			DeepLoad(entityCollection, false, DeepLoadType.IncludeChildren, Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Loads collection of <see cref="AppRequests"/> object conditionally.
		/// </summary>
		/// <param name="entityCollection">The collection of detached entity instances that will recieve the deep loads.</param>
		/// <param name="deep">A flag indicating whether to recursively load all reference properties through the object graph.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]		
		public virtual void DeepLoad(TList<AppRequests> entityCollection, bool deep)
		{
			DeepLoad(entityCollection, deep, DeepLoadType.IncludeChildren, Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep loads the specify child types using <c>DeepLoadType.IncludeChildren</c>  or <c>DeepLoadType.ExcludeChildren</c> of the Type Array.
		/// </summary>
		/// <param name="entityCollection">The collection of detached entity instances that will recieve the deep loads.</param>
		/// <param name="deep">A flag indicating whether to recursively load all reference properties through the object graph.</param>
		/// <param name="deepLoadType">DeepLoadType Enumeration to Include/Exclude object graph.</param>
		/// <param name="childTypes">Array of Types that defines child objects (1 n-depth) to Include/Exclude in the object graph when loading.</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<AppRequests> entityCollection, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
#region Precondition
                
			SecurityContext.IsAuthorized("DeepLoad");
			
#endregion
			TransactionManager transactionManager = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// Loads all child references for the whole collection within one transaction
				// obtained from ConnectionScope.
				ConnectionScope.Current.DataProvider.AppRequestsProvider.DeepLoad(transactionManager, entityCollection, deep, deepLoadType, childTypes);
			}
			
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen ) {	transactionManager.Rollback();}
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
		}
		#endregion
		
		#region Deep Save
		/// <summary>
		/// Deep Save By Entity Object, including all child types.
		/// </summary>
		/// <param name="entity">The source entity instance from which the object graph is saved.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(AppRequests entity)
		{
			// IncludeChildren with an empty type array is the "all child types" default that the
			// summary describes.
			return DeepSave(entity, DeepSaveType.IncludeChildren, Type.EmptyTypes);
		}
							
		/// <summary>
		/// Deep Save By Entity Object conditionally.
		/// </summary>
		/// <param name="entity">The source entity instance from which the object graph is saved.</param>
		/// <param name="deepSaveType">A <see cref="DeepSaveType"/> to either Include or Exclude child types specified in childTypes array.</param>
		/// <param name="childTypes">A <see cref="AppRequests"/> array of child types used as a predicate to deep save child types.</param>					
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(AppRequests entity, DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
#region Precondition

			SecurityContext.IsAuthorized("DeepSave");

			// DeepSave throws without error text, unlike Save, so the exception does not carry
			// entity.Error.
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "DeepSave");
			}
			
#endregion

			bool retVal = false;
			
			TransactionManager transactionManager = null;
			
			
			try
			{
				bool wasInTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				retVal = ConnectionScope.Current.DataProvider.AppRequestsProvider.DeepSave(transactionManager, entity, deepSaveType, childTypes);
                // Commit only when this call started the transaction. Inside a caller's
                // transaction the deep save stays uncommitted until the caller commits or rolls
                // back.
                if (!wasInTransaction &&  transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}
			}
		
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen ) {	transactionManager.Rollback();}
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
						
			return retVal;
		}
		
		/// <summary>
		///		Deep Saves a collection of <see cref="AppRequests"/> object.
		/// </summary>
		/// <param name="entityCollection">The collection of entity instance to deep save, including all child types.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual bool DeepSave(TList<AppRequests> entityCollection)
		{
			return DeepSave(entityCollection, DeepSaveType.IncludeChildren, Type.EmptyTypes);
		}
		
		/// <summary>
		///		Deep Saves a collection of <see cref="AppRequests"/> object.
		/// </summary>
		/// <param name="entityCollection">The collection of entity instance to deep save.</param>
		/// <param name="deepSaveType">A <see cref="DeepSaveType"/> to either Include or Exclude child types specified in childTypes array.</param>
		/// <param name="childTypes">Array of Types that defines child objects (1 n-depth) to Include/Exclude in the object graph when performing deep saves.</param>		
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(TList<AppRequests> entityCollection, DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
						
#region Precondition

			SecurityContext.IsAuthorized("DeepSave");
			
			// The collection is validated as a whole. No item is deep-saved if any one is invalid.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "DeepSave");
			}
			
#endregion			

			bool retVal = false;

			TransactionManager transactionManager = null;
			
			try
			{
				bool wasInTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				retVal = ConnectionScope.Current.DataProvider.AppRequestsProvider.DeepSave(transactionManager, entityCollection, deepSaveType, childTypes);
                if (!wasInTransaction &&  transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}
			}
		
			catch (Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen ) {	transactionManager.Rollback();}
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}
			
			return retVal;
		}
		#endregion

		#region Security Context and Internal Members

			/// <summary>	
			/// Security Context
			/// </summary>				
			private static SecurityContext<AppRequests> securityContext = new SecurityContext<AppRequests>();

			/// <summary>	
			/// Layer under the Services Layer
			/// Use NoneExceptionPolicy as this is the GlobalServicesLayer
			/// </summary>							
			private static readonly string layerExceptionPolicy = "NoneExceptionPolicy";
			
			/// <summary>	
			/// NoTran Flag
			/// </summary>							
			private static readonly bool noTranByDefault = false;

			/// <summary>	
			/// DefaultMaxRecords Flag
			/// </summary>							
			private static readonly int defaultMaxRecords = 10000;

		#endregion			
	}
}
