using System;
using System.ComponentModel;

using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
namespace Obrefen.CWW.DiscoveryDb.Services
{
	///<summary>
	/// This class is the base class for any <see cref="AddDeviceAsyncService"/> implementation.
	/// It exposes methods to retrieve and persist <see cref="AddDeviceAsync"/> objects to and from the database.
	///</summary>
	[DataObject, CLSCompliant(true)]
	public class AddDeviceAsyncServiceBase : ServiceBase<AddDeviceAsync, AddDeviceAsyncKey>
	{
		#region Factory Methods

		///<summary>
		/// Create a new <see cref="AddDeviceAsync"/> which maps to table dbo.AddDeviceAsync.
		///</summary>
		/// <param name="asyncType">Corresponds directly to the database column <see cref="AddDeviceAsync.AsyncType"/>.</param>
		/// <param name="ipAddressDecimal">Corresponds directly to the database column <see cref="AddDeviceAsync.IpAddressDecimal"/>.</param>
		/// <param name="subnetMask">Corresponds directly to the database column <see cref="AddDeviceAsync.SubnetMask"/>.</param>
		/// <param name="deviceIdentifier1">Corresponds directly to the database column <see cref="AddDeviceAsync.DeviceIdentifier1"/>.</param>
		/// <param name="deviceIdentifier2">Corresponds directly to the database column <see cref="AddDeviceAsync.DeviceIdentifier2"/>.</param>
		/// <param name="discoveryParam1">Corresponds directly to the database column <see cref="AddDeviceAsync.DiscoveryParam1"/>.</param>
		/// <param name="discoveryParam2">Corresponds directly to the database column <see cref="AddDeviceAsync.DiscoveryParam2"/>.</param>
		/// <param name="iPv6Prefix">Corresponds directly to the database column <see cref="AddDeviceAsync.IPv6Prefix"/>.</param>
		public static AddDeviceAsync CreateAddDeviceAsync(System.Int32 asyncType, System.String ipAddressDecimal, System.String subnetMask, System.String deviceIdentifier1, System.String deviceIdentifier2, System.String discoveryParam1, System.String discoveryParam2, System.Int32? iPv6Prefix)
		{
			// The primary key is not set here, so the returned entity has not yet been persisted
			// and has no key until it is inserted or saved.
			AddDeviceAsync entity = new AddDeviceAsync();
			entity.AsyncType = asyncType;
			entity.IpAddressDecimal = ipAddressDecimal;
			entity.SubnetMask = subnetMask;
			entity.DeviceIdentifier1 = deviceIdentifier1;
			entity.DeviceIdentifier2 = deviceIdentifier2;
			entity.DiscoveryParam1 = discoveryParam1;
			entity.DiscoveryParam2 = discoveryParam2;
			entity.IPv6Prefix = iPv6Prefix;
			return entity;		
		}

		#endregion Factory Methods

		#region Security Context
		
		/// <summary>
		/// SecurityContext which defines the SecurityProfile for this Service
		/// </summary>
		public static SecurityContext<AddDeviceAsync> SecurityContext
		{
			// Every operation in this class checks its own operation name against this context
			// before it does any database work.
			get
			{
				return securityContext;
			}
		}

		/// <summary>
		/// This context is static, so one security profile is shared by every instance of this
		/// service and of any subclass.
		/// </summary>
		private static SecurityContext<AddDeviceAsync> securityContext = new SecurityContext<AddDeviceAsync>();
		
		#endregion Security Context
		

		#region Get By Index Functions
		
		/// <summary>
		/// Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="key">The unique identifier of the row to retrieve.</param>
		/// <returns>Returns an instance of the <see cref="AddDeviceAsync"/> class.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public override AddDeviceAsync Get(AddDeviceAsyncKey key)
		{
			// The key object is dereferenced before the authorization check in the overload it
			// calls, so a null key fails here rather than at the security check.
			return GetByPrimKey(key.PrimKey);
		}
		
		/// <summary>
		/// Gets <see cref="Obrefen.CWW.DiscoveryDb.Entities.AddDeviceAsync"/> objects from the datasource by primKey index.
		/// </summary>
		/// <remarks>
		/// Return Type: <see cref="Obrefen.CWW.DiscoveryDb.Entities.AddDeviceAsync"/>
		/// </remarks>
		/// <param name="primKey">The primary key value.</param>
		/// <returns>An instance of the <see cref="Obrefen.CWW.DiscoveryDb.Entities.AddDeviceAsync"/> class.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual AddDeviceAsync GetByPrimKey(System.Int32 primKey)
		{
			// The count is discarded. The call reads the first page of at most defaultMaxRecords
			// rows starting at row 0.
			int count = -1;
			return GetByPrimKey(primKey, 0, defaultMaxRecords, out count);
		}
		
		/// <summary>
		/// Gets <see cref="Obrefen.CWW.DiscoveryDb.Entities.AddDeviceAsync"/> objects from the datasource by primKey index.
		/// </summary>
		/// <param name="primKey">The primary key value.</param>
		/// <param name="start">Skip the first n results</param>
		/// <param name="pageLength">Retrieve a total of n results</param>
		/// <param name="totalCount">Out. Retrieves total records matching criteria</param>
		/// <returns>A strongly typed <see cref="Obrefen.CWW.DiscoveryDb.Entities.AddDeviceAsync"/> object.</returns>
		/// <remarks>
		/// This method is just an overload to make it easier (just pass start and pageLength) to do paged datasource queries.
		/// </remarks>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual AddDeviceAsync GetByPrimKey(System.Int32 primKey, int start, int pageLength, out int totalCount)
		{
			// Authorization is checked before any connection or transaction is opened, so a
			// refused caller never reaches the data provider.
			SecurityContext.IsAuthorized("GetByPrimKey");
			
			// The out value is set before the try block, so it is still assigned if the exception
			// policy swallows an error. -1 then means no count was obtained.
			totalCount = -1;
			AddDeviceAsync retVal = null;
			TransactionManager transactionManager = null;

			try
			{
				// Read methods pass noTranByDefault and never commit. If this call created the
				// transaction, it stays open after a successful read.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				retVal = ConnectionScope.Current.DataProvider.AddDeviceAsyncProvider.GetByPrimKey(transactionManager, primKey, start, pageLength, out totalCount);
			}
			catch(System.Exception ex)
			{
				// Rollback runs only when a transaction object exists and is still open. A failure
				// inside ValidateOrCreateTransaction leaves it null, and nothing is rolled back.
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				// The policy decides whether the error propagates. When it returns true, the
				// original exception is rethrown with its stack trace. Otherwise the method falls
				// through and returns null.
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy) )
					throw;
			}
			
			// This is null when no row matched, or when an error was handled without rethrowing.
			return retVal;
		}
		
		#endregion
		
		#region Get All
		
		/// <summary>
		/// Retrieves all <see cref="Obrefen.CWW.DiscoveryDb.Entities.AddDeviceAsync"/> objects.
		/// </summary>
		/// <returns>Entity list.</returns>
		public override TList<AddDeviceAsync> GetAll()
		{
			// This returns at most defaultMaxRecords rows (10000 from offset 0). Larger tables
			// need the paged overload.
			int totalRows = -1;
			return GetAll(0, defaultMaxRecords, out totalRows);
		}
		
		/// <summary>
		/// Retrieves all <see cref="Obrefen.CWW.DiscoveryDb.Entities.AddDeviceAsync"/> objects.
		/// </summary>
		/// <param name="start">Retrieve from n record. Used to do paging.</param>
		/// <param name="pageLength">Retrieve n rows total. Used to do paging.</param>
		/// <param name="totalCount">Out. Retrieves total records.</param>
		/// <returns>Entity List</returns>
		/// <remarks>This method is just an overload of the main method to make it easier (just pass start and pageLength) to do paged datasource queries.</remarks>
		public virtual TList<AddDeviceAsync> GetAll(int start, int pageLength, out int totalCount)
		{
			// Each read names its own operation for authorization, so a profile can allow GetAll
			// while refusing Find or GetPaged.
			SecurityContext.IsAuthorized("GetAll");
			
			TList<AddDeviceAsync> retVal = null;
			totalCount = -1;
			TransactionManager transactionManager = null;

			try
			{
				// This is the same transaction handling as the other reads. The transaction is
				// created or joined, but never committed here.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				retVal = ConnectionScope.Current.DataProvider.AddDeviceAsyncProvider.GetAll(transactionManager, start, pageLength, out totalCount);
			}
			catch(System.Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				// If the policy swallows the error, the caller gets a null list and totalCount
				// stays at -1, not an empty list.
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy) )
					throw;
			}
			
			return retVal;
		}
		
		#endregion
		
		#region GetPaged

			/// <summary>
		///  Retrieves all <see cref="Obrefen.CWW.DiscoveryDb.Entities.AddDeviceAsync"/> objects by paging.
		/// </summary>
		/// <param name="totalCount">Out. Number of total rows in database table</param>
		/// <returns>Entity list.</returns>
		public virtual TList<AddDeviceAsync> GetPaged(out int totalCount)
		{
			// Null where and order clauses request an unfiltered, unsorted page of at most
			// defaultMaxRecords rows.
			return GetPaged(null, null, 0, defaultMaxRecords, out totalCount);
		}

		/// <summary>
		/// Retrieves a page of <see cref="Obrefen.CWW.DiscoveryDb.Entities.AddDeviceAsync"/> objects.
		/// </summary>
		/// <param name="start">Skip the first n results.</param>
		/// <param name="pageLength">Retrieve a total of n results.</param>
		/// <param name="totalCount">Out. Total rows in underlying database.</param>
		/// <returns>An TList&lt;AddDeviceAsync&gt; instance.</returns>
		public virtual TList<AddDeviceAsync> GetPaged(int start, int pageLength, out int totalCount)
		{
			return GetPaged(null, null, start, pageLength, out totalCount);
		}
	
		/// <summary>
		/// Gets a page of rows from this table.
		/// </summary>
		/// <param name="whereClause">The WHERE clause of the SQL statement to execute.</param>
		/// <param name="orderBy">The ORDER BY clause of the SQL statement to execute.</param>
		/// <param name="start">Skip the first n results.</param>
		/// <param name="pageLength">Retrieve a total of n results.</param>
		/// <param name="totalCount">Out. Total number of rows in database.</param>
		/// <returns>An TList&lt;AddDeviceAsync&gt; instance.</returns>
		public override TList<AddDeviceAsync> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			// All GetPaged overloads and GetTotalItems reach this check, so they all fall under
			// the single "GetPaged" permission.
			SecurityContext.IsAuthorized("GetPaged");

			TList<AddDeviceAsync> retVal = null;
			totalCount = -1;
			TransactionManager transactionManager = null;

			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				// The where and order strings are passed through unchanged to the provider.
				retVal = ConnectionScope.Current.DataProvider.AddDeviceAsyncProvider.GetPaged(transactionManager, whereClause, orderBy, start, pageLength, out totalCount);
			}
			catch(System.Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy) )
					throw;
			}

			return retVal;
		}


		/// <summary>
		/// Gets total row count from query.
		/// </summary>
		/// <param name="whereClause">The WHERE clause of the SQL statement to execute.</param>
		/// <param name="totalCount">Out. Retrives total rows from table.</param>
		/// <returns>Row count</returns>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// This reads up to defaultMaxRecords rows only to obtain the count. The rows
			// themselves are discarded.
			GetPaged(whereClause, null, 0, defaultMaxRecords, out totalCount);
			// This is the same value as the out parameter. It is -1 if the read failed and the
			// policy did not rethrow.
			return totalCount;
		}
		
		#endregion
		
		#region Find Methods
		/// <summary>
		/// Retrieves all <see cref="Obrefen.CWW.DiscoveryDb.Entities.AddDeviceAsync"/> objects.
		/// </summary>
		/// <param name="whereClause">The WHERE clause of the SQL statement to execute.</param>
		/// <returns>Entity list.</returns>
		public virtual TList<AddDeviceAsync> Find(string whereClause)
		{
			// This is limited to the first defaultMaxRecords matching rows.
			int totalRows = -1;
			return Find(whereClause, 0, defaultMaxRecords, out totalRows);
		}
		
		/// <summary>
		/// Retrieves a page of <see cref="Obrefen.CWW.DiscoveryDb.Entities.AddDeviceAsync"/> objects.
		/// </summary>
		/// <param name="whereClause">The WHERE clause of the SQL statement to execute.</param>
		/// <param name="start">Retrieve from n record. Used to do paging.</param>
		/// <param name="pageLength">Retrieve n rows total. Used to do paging.</param>
		/// <param name="totalCount">Out. Retrieves total records.</param>
		/// <returns>An <see cref="TList&lt;AddDeviceAsync&gt;"/> instance.</returns>
		public override TList<AddDeviceAsync> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			// The string-clause Find and the parameter-collection Find share the "Find" permission
			// name.
			SecurityContext.IsAuthorized("Find");

			TList<AddDeviceAsync> retVal = null;
			totalCount = -1;
			TransactionManager transactionManager = null;

			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				// The where clause goes to the provider as given.
				retVal = ConnectionScope.Current.DataProvider.AddDeviceAsyncProvider.Find(transactionManager, whereClause, start, pageLength, out totalCount);
			}
			catch(System.Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy) )
					throw;
			}
			
			return retVal;
		}
		
		/// <summary>
		/// Efficiently finds and reads a batch of <see cref="AddDeviceAsync"/> objects (combining paging and filtering).
		/// </summary>
		/// <param name="parameters">A collection of <see cref="SqlFilterParameter"/> objects.</param>
		/// <returns>A strongly typed <see cref="TList{AddDeviceAsync}"/> object.</returns>
		public virtual TList<AddDeviceAsync> Find(Obrefen.CWW.DiscoveryDb.Data.SqlFilterParameterCollection parameters)
		{
			// Passing a null orderBy leaves row order to the provider.
			return Find(parameters, null);
		}

		/// <summary>
		/// Efficiently finds and reads a batch of <see cref="AddDeviceAsync"/> objects (combining paging and filtering).
		/// </summary>
		/// <param name="parameters">A collection of <see cref="SqlFilterParameter"/> objects.</param>
		/// <param name="orderBy">Specifies the column names to sort with.</param>
		/// <returns>A strongly typed <see cref="TList{AddDeviceAsync}"/> object.</returns>
		public virtual TList<AddDeviceAsync> Find(Obrefen.CWW.DiscoveryDb.Data.SqlFilterParameterCollection parameters, string orderBy)
		{
			// The count is discarded. Only the first page of at most defaultMaxRecords rows is
			// returned.
			int count = -1;
			return Find(parameters, orderBy, 0, defaultMaxRecords, out count);
		}
		
		/// <summary>
		/// Efficiently finds and reads a batch of <see cref="AddDeviceAsync"/> objects (combining paging and filtering).
		/// </summary>
		/// <param name="parameters">A collection of <see cref="SqlFilterParameter"/> objects.</param>
		/// <param name="orderBy">Specifies the column names to sort with.</param>
		/// <param name="start">Retrieve from n record. Used to do paging.</param>
		/// <param name="pageLength">Retrieve n rows total. Used to do paging.</param>
		/// <param name="count">Out. Row count of SQL query.</param>
		/// <returns>A strongly typed <see cref="TList{AddDeviceAsync}"/> object.</returns>
		public virtual TList<AddDeviceAsync> Find(Obrefen.CWW.DiscoveryDb.Data.SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			// The count is initialized after this check, so a refused caller gets the exception
			// from IsAuthorized and no assigned count.
			SecurityContext.IsAuthorized("Find");

			TransactionManager transactionManager = null;
			TList<AddDeviceAsync> retVal = null;
			count = -1;

			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				// The filter parameters are handed to the provider, which builds the query from
				// them.
				retVal = ConnectionScope.Current.DataProvider.AddDeviceAsyncProvider.Find(transactionManager, parameters, orderBy, start, pageLength, out count);
			}
			catch(System.Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy) )
					throw;
			}

			return retVal;
		}
		#endregion
		
		#region Insert Methods
		/// <summary>
		/// Inserts a <see cref="Obrefen.CWW.DiscoveryDb.Entities.AddDeviceAsync"/> object into the datasource.
		/// </summary>
		/// <param name="entity"><see cref="Obrefen.CWW.DiscoveryDb.Entities.AddDeviceAsync"/> object.</param>
		/// <returns>true if this object exists in the database.</returns>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public override bool Insert(AddDeviceAsync entity)
		{
			// The order of checks is authorization first, then validation, then the transaction.
			// An unauthorized caller never learns whether the entity is valid.
			SecurityContext.IsAuthorized("Insert");

			// The validation exception is thrown outside the try block. It bypasses the rollback
			// and the exception policy, and always reaches the caller.
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Insert", entity.Error);
			}

			TransactionManager transactionManager = null;
			bool returnResult = false;
			try
			{
				// This must be read before ValidateOrCreateTransaction. Afterwards a transaction
				// always exists, and it could no longer be told whether the caller already owned
				// one.
				bool hasIdentity = ConnectionScope.Current.HasTransaction;
				// With no argument, this call creates the transaction if the caller has none, so
				// the insert always runs inside a transaction.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				
				returnResult = ConnectionScope.Current.DataProvider.AddDeviceAsyncProvider.Insert(transactionManager, entity);
				// The commit happens only when this method opened the transaction. An outer
				// transaction owned by the caller is left for the caller to commit or roll back.
				if (!hasIdentity && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}
			}
			catch(System.Exception ex)
			{
				// Rollback also undoes work in a caller-owned transaction, because the same
				// transaction manager is shared.
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				// If the policy swallows the error, false is returned and the entity is not in the
				// database.
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy) )
					throw;
			}
			
			// This is the provider's result. It is false on a swallowed error.
			return returnResult;
		}
		
		/// <summary>
		/// Inserts a collection of <see cref="AddDeviceAsync"/> objects into the datasource using a transaction.
		/// </summary>
		/// <param name="entityCollection"><see cref="AddDeviceAsync"/> collection.</param>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public virtual TList<AddDeviceAsync> Insert(TList<AddDeviceAsync> entityCollection)
		{
			// This is the same permission name as the single-entity insert.
			SecurityContext.IsAuthorized("Insert");

			// The whole collection is validated up front. One invalid entity rejects the batch
			// before anything is written.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList(entityCollection));
			}
			
			TransactionManager transactionManager = null;

			# region Insert Collection

			try
			{
				// This flag is captured before the transaction is created, so the method commits
				// only what it owns.
				bool hasIdentity = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				
				// All entities are inserted in one transaction, so a failure rolls back the whole
				// batch when this method owns the transaction.
				ConnectionScope.Current.DataProvider.AddDeviceAsyncProvider.Insert(transactionManager, entityCollection);
				
				if (!hasIdentity && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}
			}
			catch (System.Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy) )
					throw;
			}
			
			#endregion
			
			// The same collection instance is returned, whether or not the insert succeeded under
			// a swallowing policy.
			return entityCollection;
		}
		
		#endregion Insert Methods

		#region Update Methods
		/// <summary>
		/// Updates an existing <see cref="Obrefen.CWW.DiscoveryDb.Entities.AddDeviceAsync"/> object in the datasource.
		/// </summary>
		/// <param name="entity"><see cref="Obrefen.CWW.DiscoveryDb.Entities.AddDeviceAsync"/> object.</param>
		/// <returns>true if there are changes to persist</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool Update(AddDeviceAsync entity)
		{
			// Update follows the same order as Insert: authorization, then validation, then the
			// transaction.
			SecurityContext.IsAuthorized("Update");

			// This is thrown outside the try block, so it is never passed to the exception policy.
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Update", entity.Error);
			}

			TransactionManager transactionManager = null;
			bool returnResult = false;
			try
			{
				// This flag records whether the caller already had a transaction, so the commit
				// below applies only to one opened here.
				bool hasIdentity = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
			
				// The provider's return value is the result of this method. False on a swallowed
				// error.
				returnResult = ConnectionScope.Current.DataProvider.AddDeviceAsyncProvider.Update(transactionManager, entity);
				if (!hasIdentity && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}
			}
			catch(System.Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy) )
					throw;
			}

			return returnResult;
		}
		
		/// <summary>
		/// Updates an existing collection of <see cref="AddDeviceAsync"/> objects in the datasource using a transaction.
		/// </summary>
		/// <param name="entityCollection"><see cref="AddDeviceAsync"/> collection.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<AddDeviceAsync> Update(TList<AddDeviceAsync> entityCollection)
		{
			// The collection update uses the same "Update" permission as the single entity.
			SecurityContext.IsAuthorized("Update");

			if (!entityCollection.IsValid)
			{
				// The errors from all invalid entities are gathered into one exception.
				throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList(entityCollection));
			}
			
			TransactionManager transactionManager = null;

			#region Update Collection

			try
			{
				// This flag is read before the transaction is created, for the same ownership rule
				// as the other writes.
				bool hasIdentity = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				
				// The entities are updated as one unit inside a single transaction.
				ConnectionScope.Current.DataProvider.AddDeviceAsyncProvider.Update(transactionManager, entityCollection);
				
				if (!hasIdentity && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}
			}
			catch (System.Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy) )
					throw;
			}
			
			#endregion
			
			// The input collection is returned as is. Its contents reflect whatever the provider
			// changed on the entities.
			return entityCollection;
		}
		#endregion Update Methods

		#region Save Methods
		/// <summary>
		/// Smart Save method for the <see cref="AddDeviceAsync"/> object. Determines if an insert or update should occur.
		/// </summary>
		/// <param name="entity">The <see cref="AddDeviceAsync"/> object to persist.</param>
		/// <returns>The saved <see cref="AddDeviceAsync"/> object.</returns>		
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override AddDeviceAsync Save(AddDeviceAsync entity)
		{
			// Save has its own permission, separate from Insert and Update, even though it may do
			// either.
			SecurityContext.IsAuthorized("Save");

			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Save", entity.Error);
			}

			TransactionManager transactionManager = null;

			try
			{
				// The ownership flag is taken before the transaction is created, so only a
				// transaction opened here is committed.
				bool hasIdentity = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				
				// The provider chooses between insert and update for this entity.
				ConnectionScope.Current.DataProvider.AddDeviceAsyncProvider.Save(transactionManager, entity);
				
				if (!hasIdentity && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}
			}
			catch(System.Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy) )
					throw;
			}
			
			// The same entity instance is returned, including any values the provider set on it
			// during the save.
			return entity;
		}
		
		/// <summary>
		/// Save an collection of <see cref="AddDeviceAsync"/> objects in the datasource using a transaction.
		/// </summary>
		/// <param name="entityCollection"><see cref="AddDeviceAsync"/> collection.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<AddDeviceAsync> Save(TList<AddDeviceAsync> entityCollection)
		{
			// The collection save is governed by the "Save" permission.
			SecurityContext.IsAuthorized("Save");

			if (!entityCollection.IsValid)
			{
				// One invalid entity rejects the whole collection before any write.
				throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList(entityCollection));
			}
			
			TransactionManager transactionManager = null;

			# region Persist Collection

			try
			{
				// The ownership flag is taken before the transaction is created.
				bool hasIdentity = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				
				// Insert-or-update is decided per entity by the provider, all inside one
				// transaction.
				ConnectionScope.Current.DataProvider.AddDeviceAsyncProvider.Save(transactionManager, entityCollection);
				
				if (!hasIdentity && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}
			}
			catch (System.Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy) )
					throw;
			}

			#endregion
			
			return entityCollection;
		}
		#endregion Save Methods
	
		#region Delete Methods

		/// <summary>
		/// Deletes a <see cref="AddDeviceAsync"/> object from the datasource.
		/// </summary>
		/// <param name="entity">The <see cref="AddDeviceAsync"/> object to delete.</param>
		/// <returns>true if operation is successful.</returns>		
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public override bool Delete(AddDeviceAsync entity)
		{
			// Deleting by entity requires a valid entity. Deleting by key has no such check.
			SecurityContext.IsAuthorized("Delete");

			// An entity that fails validation cannot be deleted through this overload, even though
			// only its key should be needed.
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Delete", entity.Error);
			}

			TransactionManager transactionManager = null;
			bool returnResult = false;
			try
			{
				// The ownership flag is captured before the transaction is created, so a caller's
				// outer transaction is not committed here.
				bool hasIdentity = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				
				returnResult = ConnectionScope.Current.DataProvider.AddDeviceAsyncProvider.Delete(transactionManager, entity);
				if (!hasIdentity && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}
			}
			catch(System.Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy) )
					throw;
			}
			
			// This is false when the provider deleted nothing, or when an error was swallowed by
			// the policy.
			return returnResult;
		}
		
		/// <summary>
		/// Deletes a collection of <see cref="AddDeviceAsync"/> objects from the datasource using a transaction.
		/// </summary>
		/// <param name="entityCollection"><see cref="AddDeviceAsync"/> collection.</param>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual TList<AddDeviceAsync> Delete(TList<AddDeviceAsync> entityCollection)
		{
			// The collection delete uses the same permission as the single-entity and key-based
			// deletes.
			SecurityContext.IsAuthorized("Delete");

			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList(entityCollection));
			}
			
			TransactionManager transactionManager = null;
			
			# region Delete Collection
			
			try
			{
				// The ownership flag is taken first, so the whole batch commits only if this
				// method opened the transaction.
				bool hasIdentity = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				
				// Every delete in the batch shares one transaction.
				ConnectionScope.Current.DataProvider.AddDeviceAsyncProvider.Delete(transactionManager, entityCollection);
				
				if (!hasIdentity && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}
			}
			catch(System.Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy) )
					throw;
			}
			
			#endregion
			
			return entityCollection;
		}
		#endregion
		
		#region Delete By PrimaryKey

		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public bool Delete(AddDeviceAsyncKey key)
		{
			// A null key throws here, before the authorization check in the overload it calls.
			return Delete(key.PrimKey);
		}
		
		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="primKey">The primary key value of the row to delete.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual bool Delete(System.Int32 primKey)
		{
			// Deleting by key checks authorization but not entity validity, because there is no
			// entity to validate.
			SecurityContext.IsAuthorized("Delete");

			bool retVal = false;
			TransactionManager transactionManager = null;

			try
			{
				// The ownership flag is captured before ValidateOrCreateTransaction, for the same
				// commit rule as the other writes.
				bool hasIdentity = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				
				// The return value comes from the provider. A key with no matching row gives
				// whatever the provider reports for it.
				retVal = ConnectionScope.Current.DataProvider.AddDeviceAsyncProvider.Delete(transactionManager, primKey);

				if (!hasIdentity && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}
			}
			catch(System.Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy) )
					throw;
			}

			return retVal;
		}
		#endregion
		
		#region DeepLoad By PrimaryKey
		/// <summary>
		/// This method gets an entity from the DataSource based on the primary key.
		/// <para>A 'deep load' returns an object that along with it's properties, also loads it's child collections.</para>
		/// <para>This object gets the child collections based on the relationships defined in your database schema.</para>
		/// <para>The method accepts optional parameters to control recursive deep loading and also how child objects are fetched (if there are more than one relationships to a table).</para>		
		/// </summary>
		/// <param name="primKey">The primary key value of the row to retrieve.</param>
		/// <param name="deep">Optional. If set to <b>true</b> All child properties under the object are deeply loaded.  If not set, it is default to <b>false</b>.</param>
		/// <param name="deepLoadType">Optional. If set to <c>DeepLoadType.IncludeChildren</c> (default, it <b>includes</b> all properties specified in the second parameter (<c>Type[] innerTypes</c>), otherwise <b>excludes</b> them. If not set, it is default to <c>DeepLoadType.IncludeChildren</c>.</param>
		/// <param name="childTypes">Optional. A collection of 'Child' types - specify which child properties to include or exclude.</param>
		/// <returns>Returns an instance of <see cref="AddDeviceAsync"/> if found; otherwise, a null reference.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual AddDeviceAsync DeepLoadByPrimKey(System.Int32 primKey, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			// This method has its own "DeepLoadByPrimKey" check, and the calls below also check
			// "GetByPrimKey" and "DeepLoad". All three permissions are needed.
			SecurityContext.IsAuthorized("DeepLoadByPrimKey");

			bool transactionCreated = !ConnectionScope.Current.HasTransaction;
			// This reads at most the first page for the key, using the default limits.
			AddDeviceAsync entity = this.GetByPrimKey(primKey);
			// No deep load is attempted when the row is missing or the read was swallowed. Null is
			// returned.
			if (entity != null)
			{
				this.DeepLoad(entity, deep, deepLoadType, childTypes);
			}
			return entity;
		}
		#endregion
		
		#region DeepLoad Methods
		/// <summary>
		/// Deep Loads the <see cref="AddDeviceAsync"/> object.
		/// <para>A 'deep load' returns an object that along with it's properties, also loads it's child collections.</para>
		/// <para>This object gets the child collections based on the relationships defined in your database schema.</para>
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(AddDeviceAsync entity)
		{
			// No child types and deep set to false: only the default set of children is loaded,
			// not recursively.
			DeepLoad(entity, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Loads the <see cref="AddDeviceAsync"/> object with criteria based of the child
		/// Property collection pass-in parameter.
		/// <para>A 'deep load' returns an object that along with it's properties, also loads it's child collections.</para>
		/// <para>This object gets the child collections based on the relationships defined in your database schema.</para>
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(AddDeviceAsync entity, bool deep)
		{
			DeepLoad(entity, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Loads the <see cref="AddDeviceAsync"/> object with criteria based of the child
		/// Property collection pass-in parameter.
		/// <para>A 'deep load' returns an object that along with it's properties, also loads it's child collections.</para>
		/// <para>This object gets the child collections based on the relationships defined in your database schema.</para>
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(AddDeviceAsync entity, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			// The single-entity and collection deep loads share the "DeepLoad" permission.
			SecurityContext.IsAuthorized("DeepLoad");

			TransactionManager transactionManager = null;

			try
			{
				// Like the other reads, this never commits. Only errors trigger a rollback.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				// The entity passed in is filled in place. Nothing is returned.
				ConnectionScope.Current.DataProvider.AddDeviceAsyncProvider.DeepLoad(transactionManager, entity, deep, deepLoadType, childTypes);
			}
			catch(System.Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				// A swallowed error leaves the entity partly loaded or unchanged, with no signal
				// to the caller.
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy) )
					throw;
			}
		}
		
		/// <summary>
		/// Deep Loads the <see cref="AddDeviceAsync"/> collection.
		/// <para>A 'deep load' returns an object that along with it's properties, also loads it's child collections.</para>
		/// <para>This object gets the child collections based on the relationships defined in your database schema.</para>
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<AddDeviceAsync> entityCollection)
		{
			// This loads the default children for every entity, with no recursion.
			this.DeepLoad(entityCollection, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Loads the <see cref="AddDeviceAsync"/> collection.
		/// <para>A 'deep load' returns an object that along with it's properties, also loads it's child collections.</para>
		/// <para>This object gets the child collections based on the relationships defined in your database schema.</para>
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<AddDeviceAsync> entityCollection, bool deep)
		{
			this.DeepLoad(entityCollection, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Loads the <see cref="AddDeviceAsync"/> collection.
		/// <para>A 'deep load' returns an object that along with it's properties, also loads it's child collections.</para>
		/// <para>This object gets the child collections based on the relationships defined in your database schema.</para>
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<AddDeviceAsync> entityCollection, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			// Every entity in the collection is loaded under one authorization check and one
			// transaction.
			SecurityContext.IsAuthorized("DeepLoad");

			TransactionManager transactionManager = null;

			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				ConnectionScope.Current.DataProvider.AddDeviceAsyncProvider.DeepLoad(transactionManager, entityCollection, deep, deepLoadType, childTypes);
			}
			catch(System.Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy) )
					throw;
			}
		}
		#endregion

		#region DeepSave Methods

		/// <summary>
		/// Deep Save the <see cref="AddDeviceAsync"/> object.
		/// <para>A 'deep save' persists an object that along with it's properties, also saves it's child collections.</para>
		/// <para>This object saves the child collections based on the relationships defined in your database schema.</para>
		/// </summary>
		/// <param name="entity"><see cref="AddDeviceAsync"/> object to save.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(AddDeviceAsync entity)
		{
			// An empty child type list with IncludeChildren is passed to the full overload.
			return DeepSave(entity, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);			
		}
		
		/// <summary>
		/// Deep Save the <see cref="AddDeviceAsync"/> object.
		/// <para>A 'deep save' persists an object that along with it's properties, also saves it's child collections.</para>
		/// <para>This object saves the child collections based on the relationships defined in your database schema.</para>
		/// </summary>
		/// <param name="entity"><see cref="AddDeviceAsync"/> object to save.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(AddDeviceAsync entity, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			// A deep save needs "DeepSave" permission, not "Save".
			SecurityContext.IsAuthorized("DeepSave");

			// Unlike the other writes, this exception carries no error text from the entity.
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "DeepSave");
			}

			TransactionManager transactionManager = null;
			bool retVal = false;
			try
			{
				// The ownership flag is taken before the transaction is created. Children and
				// parent commit together only when this method owns the transaction.
				bool hasIdentity = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();

				// The parent and its selected children are written in the same transaction, so a
				// failure rolls all of them back.
				retVal = ConnectionScope.Current.DataProvider.AddDeviceAsyncProvider.DeepSave(transactionManager, entity, deepSaveType, childTypes);

				if (!hasIdentity && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}
			}
			catch(System.Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy) )
					throw;
			}
			// This is false when the save failed under a swallowing policy.
			return retVal;
		}
		
		/// <summary>
		/// Deep Save the <see cref="AddDeviceAsync"/> collection.
		/// <para>A 'deep save' persists an object that along with it's properties, also saves it's child collections.</para>
		/// <para>This object saves the child collections based on the relationships defined in your database schema.</para>
		/// </summary>
		/// <param name="entityCollection">Collection of <see cref="AddDeviceAsync"/> to save.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual bool DeepSave(TList<AddDeviceAsync> entityCollection)
		{
			// The whole collection is deep-saved with the default children.
			return DeepSave(entityCollection, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Save the <see cref="AddDeviceAsync"/> collection.
		/// <para>A 'deep save' persists an object that along with it's properties, also saves it's child collections.</para>
		/// <para>This object saves the child collections based on the relationships defined in your database schema.</para>
		/// </summary>
		/// <param name="entityCollection">Collection of <see cref="AddDeviceAsync"/> to save.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(TList<AddDeviceAsync> entityCollection, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");

			if (!entityCollection.IsValid)
			{
				// One invalid entity stops the batch. No per-entity errors are attached.
				throw new EntityNotValidException(entityCollection, "DeepSave");
			}

			TransactionManager transactionManager = null;
			bool retVal = false;
			try
			{
				// The ownership flag is captured first, so an outer transaction owned by the
				// caller is never committed here.
				bool hasIdentity = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();

				// All entities and their children are saved in one transaction.
				retVal = ConnectionScope.Current.DataProvider.AddDeviceAsyncProvider.DeepSave(transactionManager, entityCollection, deepSaveType, childTypes);

				if (!hasIdentity && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}
			}
			catch(System.Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy) )
					throw;
			}
			
			return retVal;
		}

		#endregion
		
		/// <summary>
		/// This policy name is passed to every error handler in this class. It decides whether each
		/// exception is rethrown or swallowed.
		/// </summary>
		private static readonly string  layerExceptionPolicy = "NoneExceptionPolicy";
		/// <summary>
		/// Read methods pass this to ValidateOrCreateTransaction. Write methods use the
		/// parameterless overload instead.
		/// </summary>
		private static readonly bool noTranByDefault = false;
		/// <summary>
		/// This is the page length used by every overload that takes no start or length: rows 0 to
		/// 9999 at most.
		/// </summary>
		private static readonly int defaultMaxRecords = 10000;
	}
}
