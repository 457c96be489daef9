#region Using Directives
using System;
using System.Data;
using System.Data.SqlTypes;
using System.Collections.Generic;
using System.Security;
using System.ComponentModel;

using Microsoft.Practices.EnterpriseLibrary.Security;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;

using Obrefen.CWW.Data;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
#endregion

namespace Obrefen.CWW.DiscoveryDb.Services
{
	/// <summary>
	///		This Service/Gateway class is used to interact with entity(s)
	///		across all defined data sources. This class inherits from the <see cref="ServiceBase{InvalidSerialNumbers, InvalidSerialNumbersKey}"/> class.
	/// </summary>
	[DataObject, CLSCompliant(true)]
	public class InvalidSerialNumbersServiceBase
		: ServiceBase<InvalidSerialNumbers, InvalidSerialNumbersKey>
	{
		#region generated 
		/// <summary>
		/// One SecurityContext is shared by every instance and thread in the process, so a
		/// principal or store set through the SecurityContext property applies to all callers of
		/// this type.
		/// </summary>
		private static SecurityContext<InvalidSerialNumbers> securityContext = new SecurityContext<InvalidSerialNumbers>();

		// exception policy used for this layer
		static readonly string layerExceptionPolicy = "NoneExceptionPolicy";

		// no transaction by default
		private static readonly bool noTranByDefault = false;

		// default page size... representing all
		private static readonly int defaultMaxRecords = 10000;
		#endregion
		
		#region Constructors
		/// <summary>
		///		Initializes a new instance of the <see cref="InvalidSerialNumbersServiceBase"/> class.
		/// </summary>
		public InvalidSerialNumbersServiceBase() { }
		#endregion
		
		#region Factory methods
		/// <summary>
		/// Creates a new <see cref="InvalidSerialNumbers"/> instance.
		/// </summary>
		///<param name="is_serialNumber"></param>
		/// <remarks>Note, this method does not insert to the database store, only call Insert() on the instances to save.</remarks>
		public static InvalidSerialNumbers CreateInvalidSerialNumbers(string is_serialNumber)
		{
			// Only the serial number is set here. The key and all other fields keep their defaults
			// until Insert or Save writes the row.
			InvalidSerialNumbers newInvalidSerialNumbers = new InvalidSerialNumbers();
			newInvalidSerialNumbers.Is_serialNumber = is_serialNumber;
			return newInvalidSerialNumbers;
		}
		#endregion

		#region SecurityContext
		/// <summary>
		/// This implementation supports the <see cref="IAuthorizableService{InvalidSerialNumbers}"/> infrastructure.
		/// </summary>
		/// <remarks>Use this property to set Principal and Stores for this specific domain type.</remarks>
		public static SecurityContext<InvalidSerialNumbers> SecurityContext
		{
			get { return securityContext; }
		}
		#endregion

		#region Get By Index Functions
		
		/// <summary>
		/// 	Gets a record from the CWOne.InvalidSerialNumbers table through an index
		/// </summary>
		/// <param name="key"><see cref="Obrefen.CWW.DiscoveryDb.Entities.InvalidSerialNumbersKey"/> instance that provides the mechanism to get a record based on PK(s).</param>
		/// <returns>Returns an instance of the <see cref="Obrefen.CWW.DiscoveryDb.Entities.InvalidSerialNumbers"/> class.</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select)]
		public override InvalidSerialNumbers Get(Obrefen.CWW.DiscoveryDb.Entities.InvalidSerialNumbersKey key)
		{
			// Key lookups are routed through the paged overload, so authorization and error
			// handling happen in one place.
			return GetByIs_primKey(key.Is_primKey);
		}
				
		/// <summary>
		/// Gets a record from the CWOne.InvalidSerialNumbers table through the PK_InvalidSerialNumbers index (index).
		/// </summary>
		/// <param name="is_primKey">A <see cref="System.Int32"/> instance.</param>
		/// <returns>Returns an instance of the <see cref="Obrefen.CWW.DiscoveryDb.Entities.InvalidSerialNumbers"/> class.</returns>
		/// <remarks>This function is based on an index.</remarks>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, false)]
		public virtual InvalidSerialNumbers GetByIs_primKey(System.Int32 is_primKey)
		{
			int count = -1;
			// Start 0 and defaultMaxRecords are passed only to reach the paged overload. A
			// primary-key lookup returns at most one entity.
			return GetByIs_primKey(is_primKey, 0, defaultMaxRecords, out count);
		}
		
		/// <summary>
		/// Gets a record from the CWOne.InvalidSerialNumbers table through the PK_InvalidSerialNumbers index (index).
		/// </summary>
		/// <param name="is_primKey">A <see cref="System.Int32"/> instance.</param>
		/// <param name = "start">Paging start index</param>
		/// <param name = "pageLength">Paging Size</param>
		/// <param name = "totalCount">The Total number of rows</param>
		/// <returns>Returns an instance of the <see cref="Obrefen.CWW.DiscoveryDb.Entities.InvalidSerialNumbers"/> class.</returns>
		/// <remarks>This function is based on an index.</remarks>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, false)]
		public virtual InvalidSerialNumbers GetByIs_primKey(System.Int32 is_primKey, int start, int pageLength, out int totalCount)
		{
			// Authorization runs before any connection or transaction work. The operation name
			// passed here has to match what the security store expects for this method.
			SecurityContext.IsAuthorized("GetByIs_primKey");
			
			// The -1 default stays visible to the caller if the provider throws before setting the
			// count and the exception policy swallows the error.
			totalCount = -1;
			InvalidSerialNumbers _invalidSerialNumbers = null;
			
			TransactionManager transactionManager = null;
			
			try
			{
				// Reads pass noTranByDefault, which is false, so a new transaction is not required
				// just to read. An ambient transaction that is already open is still used.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_invalidSerialNumbers = ConnectionScope.Current.DataProvider.InvalidSerialNumbersProvider.GetByIs_primKey(transactionManager, is_primKey, start, pageLength, out totalCount);
				
			}
			catch(Exception ex)
			{
				// The transaction is rolled back before the policy runs, so a swallowed exception
				// still leaves no partial work open. The null check covers a failure inside
				// ValidateOrCreateTransaction itself.
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				// log typed exception
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
				{
					throw;
				}
			}
			return _invalidSerialNumbers;
		}
		
		#endregion		
			
		#region Find and GetAll Methods
				
		/// <summary>
		/// Gets all records from the CWOne.InvalidSerialNumbers table. (read-only)
		/// </summary>
		/// <returns>Returns an instance of <see cref="TList{InvalidSerialNumbers}"/>.</returns>
		public override TList<InvalidSerialNumbers> GetAll()
		{
			int count = -1;
			// Returns at most defaultMaxRecords rows from index 0. Callers that need more rows
			// must use the paged overload.
			return GetAll(0,defaultMaxRecords,out count);
		}

		/// <summary>
		/// Gets all records from the CWOne.InvalidSerialNumbers table. (read-only)
		/// </summary>
		/// <param name="start">Paging start index</param>
		/// <param name="pageLength">Paging size</param>
		/// <param name="totalCount">The Total number of rows</param>
		/// <returns>Returns an instance of <see cref="TList{InvalidSerialNumbers}"/>.</returns>
		public virtual TList<InvalidSerialNumbers> GetAll(int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetAll");
			
			TList<InvalidSerialNumbers> _invalidSerialNumberss = null;
			totalCount = -1;
			TransactionManager transactionManager = null;
			
			try
			{	
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_invalidSerialNumberss = ConnectionScope.Current.DataProvider.InvalidSerialNumbersProvider.GetAll(transactionManager, start, pageLength, out totalCount);
			}			
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				// log typed exception
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
				{
					throw;
				}
			}
			return _invalidSerialNumberss;
		}		
		
		/// <summary>
		/// Gets records from the InvalidSerialNumbers table with paging
		/// </summary>
		/// <returns>Returns a 'paged' instance of <see cref="TList{InvalidSerialNumbers}"/>.</returns>
		public virtual TList<InvalidSerialNumbers> GetPaged(out int totalCount)
		{
			// A null whereClause and a null orderBy are passed straight to the provider. The rows
			// returned are then limited only by paging.
			return GetPaged(null, null, 0, defaultMaxRecords, out totalCount);
		}
		
		/// <summary>
		/// Gets records from the InvalidSerialNumbers table with paging
		/// </summary>
		/// <param name="start">Paging start index</param>
		/// <param name="pageLength">Paging size</param>
		/// <param name = "totalCount">The Total number of rows</param>
		/// <returns>Returns a 'paged' instance of <see cref="TList{InvalidSerialNumbers}"/>.</returns>
		public virtual TList<InvalidSerialNumbers> GetPaged(int start, int pageLength, out int totalCount)
		{
			return GetPaged(null, null, start, pageLength, out totalCount);
		}

		/// <summary>
		/// Gets records from the CWOne.InvalidSerialNumbers table with paging.
		/// </summary>
		/// <returns>Returns a 'paged' instance of <see cref="TList{InvalidSerialNumbers}"/>.</returns>
		/// <remarks>Operators must be capitalized (OR, AND, IN)
		/// Columns must match data table column names			
		/// Values containing single-tick delimited data must be pre-pended with "N"</remarks>
		/// <returns>Returns an instance of <see cref="TList{InvalidSerialNumbers}"/>.</returns>
		public override TList<InvalidSerialNumbers> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetPaged");
			
			TList<InvalidSerialNumbers> _invalidSerialNumberss = null;
			totalCount = -1;
			TransactionManager transactionManager = null;
			
			try
			{	
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				_invalidSerialNumberss = ConnectionScope.Current.DataProvider.InvalidSerialNumbersProvider.GetPaged(transactionManager, whereClause, orderBy, start, pageLength, out totalCount);
			}			
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				// log typed exception
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
				{
					throw;
				}
			}
			return _invalidSerialNumberss;
		}

		/// <summary>
		/// Gets a count of records from the CWOne.InvalidSerialNumbers table
		/// </summary>
		/// <returns>Record count.</returns>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// The returned list is discarded, and only the count produced by the provider is kept.
			// The page is still fetched, capped at defaultMaxRecords rows.
			GetPaged(whereClause, null, 0, defaultMaxRecords, out totalCount);
			// The out parameter and the return value hold the same number. On a swallowed failure
			// both are -1.
			return totalCount;
		}
				
		/// <summary>
		/// Returns rows meeting the whereclause condition from the InvalidSerialNumbers table.
		/// </summary>
		/// <param name="whereClause">Valid must be capitalized. Columns must match data table column names. Values containing single-tick delimited data must be pre-pended with "N".</param>
		/// <returns>Returns an instance of <see cref="TList{InvalidSerialNumbers}"/>.</returns>
		public virtual TList<InvalidSerialNumbers> Find(string whereClause)
		{
			int count = -1;
			return Find(whereClause, 0, defaultMaxRecords, out count);
		}
		
		/// <summary>
		/// Returns rows meeting the whereclause condition from the InvalidSerialNumbers table.
		/// </summary>
		/// <param name="whereClause">Valid SQL must be capitalized. Columns must match data table column names. Values containing single-tick delimited data must be pre-pended with "N".</param>
		/// <param name="start">Paging start index</param>
		/// <param name="pageLength">Paging size</param>
		/// <param name = "totalCount">The Total number of rows</param>
		/// <returns>Returns an instance of <see cref="TList{InvalidSerialNumbers}"/>.</returns>
		public override TList<InvalidSerialNumbers> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("Find");
			
			TList<InvalidSerialNumbers> _invalidSerialNumberss = null;
			totalCount = -1;
			TransactionManager transactionManager = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_invalidSerialNumberss = ConnectionScope.Current.DataProvider.InvalidSerialNumbersProvider.Find(transactionManager, whereClause, start, pageLength, out totalCount);
			}			
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				// log typed exception
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
				{
					throw;
				}
			}
			return _invalidSerialNumberss;	
		}
		
		/// <summary>
		/// 	Returns rows meeting the whereclause condition from the CWOne.InvalidSerialNumbers table.
		/// </summary>
		/// <param name="parameters">Valid SQL filter parameters which may include ', AND, OR'.</param>
		/// <returns>An instance of <see cref="TList{InvalidSerialNumbers}"/> class.</returns>
		public virtual TList<InvalidSerialNumbers> Find(SqlFilterParameterCollection parameters)
		{
			// The cast to string picks the orderBy overload, so the call does not bind
			// ambiguously.
			return Find(parameters, (string) null);
		}

		/// <summary>
		/// 	Returns rows meeting the whereclause condition from the CWOne.InvalidSerialNumbers table.
		/// </summary>
		/// <param name="parameters">Valid SQL filter parameters which may include ', AND, OR'.</param>
		/// <param name="orderBy">Sql order by clause</param>
		/// <returns>An instance of <see cref="TList{InvalidSerialNumbers}"/> class.</returns>
		public virtual TList<InvalidSerialNumbers> Find(SqlFilterParameterCollection parameters, string orderBy)
		{
			// This starts at 0 rather than -1 like the other wrappers. The value is overwritten
			// anyway, because the callee sets count to -1 before doing any work.
			int count = 0;
			return Find(parameters, orderBy, 0, defaultMaxRecords, out count);
		}
		
		/// <summary>
		///	Returns rows meeting the whereclause condition from the CWOne.InvalidSerialNumbers table.
		/// </summary>
		/// <param name="parameters">Valid SQL filter parameters which may include ', AND, OR'.</param>
		/// <param name="orderBy">Sql order by clause</param>
		/// <param name="start">Paging start index</param>
		/// <param name="pageLength">Paging size</param>
		/// <param name = "count">The Total number of rows</param>
		/// <returns>Returns an instance of <see cref="TList{InvalidSerialNumbers}"/>.</returns>
		public virtual TList<InvalidSerialNumbers> Find(SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SecurityContext.IsAuthorized("Find");
			
			TransactionManager transactionManager = null;
			TList<InvalidSerialNumbers> _InvalidSerialNumbers = null;
			count = -1;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				_InvalidSerialNumbers = ConnectionScope.Current.DataProvider.InvalidSerialNumbersProvider.Find(transactionManager, parameters, orderBy, start , pageLength, out count);
			}			
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				// log typed exception
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
				{
					throw;
				}
			}
			return _InvalidSerialNumbers;	
		}
		#endregion
		
		#region Insert Methods
		
		/// <summary>
		/// Inserts a <see cref="InvalidSerialNumbers"/> instance into the database.
		/// </summary>
		/// <param name="entity">An instance of <see cref="InvalidSerialNumbers"/> to insert. This instance has its <see cref="EntityBase.IsValid"/> method called which adds default invalid <see cref="Rule"/>(s) for time stamps that have been forgotten to set. Additionally you may assign/override <see cref="Rule"/>(s) to check the <see cref="EntityBase.GetRules"/>.<see cref="ITrackErrors.IsError"/> objects before inserting.</param>
		/// <returns>Returns a <c>Boolean</c> true/false.</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Insert)]
		public override bool Insert(InvalidSerialNumbers entity)
		{			
			SecurityContext.IsAuthorized("Insert");
			
			// Validation runs before a transaction is opened, so an invalid entity throws
			// EntityNotValidException without touching the database. That exception is not routed
			// through the exception policy.
			if(!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Insert", entity.Error);
			}
			
			TransactionManager transactionManager = null;
			bool returnResult = false;
			
			try
			{
				// This must be read before ValidateOrCreateTransaction. Once that call has run,
				// the scope always reports a transaction, so the check could no longer tell
				// whether this method created it.
				bool isAlreadyInTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				returnResult = ConnectionScope.Current.DataProvider.InvalidSerialNumbersProvider.Insert(transactionManager, entity);

				// Commit only when this call opened the transaction. If the caller already had
				// one, committing here would end the caller's unit of work early, so the caller
				// stays responsible for its commit or rollback.
				if (!isAlreadyInTransaction && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}
			}			
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				// log typed exception
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
				{
					throw;
				}
			}
			return returnResult;
		}
		
		/// <summary>
		/// Saves multiple records to the <see cref="InvalidSerialNumbers"/> table.
		/// </summary>
		/// <param name="entityCollection"><see cref="TList{InvalidSerialNumbers}"/> list of <see cref="InvalidSerialNumbers"/> instances.</param>
		/// <returns>Returns a boolean <c>true</c> against each object.</returns>
		/// <remarks>This method wraps the <c>Insert()</c> method.
		/// It is important that this method execute under a transaction. If one or more of the <see cref="InvalidSerialNumbers"/> 's failed to save, the transaction is roll-backed/aborted and the call returns false.</remarks>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Insert)]
		public virtual TList<InvalidSerialNumbers> Insert(TList<InvalidSerialNumbers> entityCollection)
		{	
			SecurityContext.IsAuthorized("Insert");
			
			// The collection is checked as a whole. If any entity is invalid, nothing is inserted
			// and the combined errors from DomainUtil.GetErrorsFromList go into the exception.
			if(!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList<InvalidSerialNumbers>(entityCollection));
			}
			
			TransactionManager transactionManager = null;
			try
			{
				bool isAlreadyInTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				// The provider's result is not checked. The same collection instance is returned
				// whether or not rows were written, and also when the policy swallows an
				// exception.
				ConnectionScope.Current.DataProvider.InvalidSerialNumbersProvider.Insert(transactionManager, entityCollection);

				if (!isAlreadyInTransaction && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}
			}			
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				// log typed exception
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
				{
					throw;
				}
			}
			// The returned list is the one passed in. Any changes the provider makes to the
			// entities, such as keys it sets, show through this reference.
			return entityCollection;
		}
		
		#endregion
		
		#region Update Methods
		
		/// <summary>
		///		Updates an existing <see cref="InvalidSerialNumbers"/> instance from the database.
		/// </summary>
		/// <param name="entity">An instance of <see cref="InvalidSerialNumbers"/> to update. This instance has its <see cref="EntityBase.IsValid"/> method called which adds default invalid <see cref="Rule"/>(s) for time stamps that have been forgotten to set. Additionally you may assign/override <see cref="Rule"/>(s) to check the <see cref="EntityBase.GetRules"/>.<see cref="ITrackErrors.IsError"/> objects before updating.</param>
		/// <returns>Returns a <c>Boolean</c> true/false.</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update)]
		public override bool Update(InvalidSerialNumbers entity)
		{
			SecurityContext.IsAuthorized("Update");
			
			if(!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Update", entity.Error);
			}
			
			TransactionManager transactionManager = null;
			bool returnResult = false;
			
			try
			{
				bool isAlreadyInTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				// The provider's boolean is returned unchanged. A false result without an
				// exception still commits the transaction when this method opened it.
				returnResult = ConnectionScope.Current.DataProvider.InvalidSerialNumbersProvider.Update(transactionManager, entity);

				if (!isAlreadyInTransaction && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}
			}			
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				// log typed exception
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
				{
					throw;
				}
			}
			return returnResult;
		}
		
		/// <summary>
		/// Updates multiple records to the <see cref="InvalidSerialNumbers"/> table.
		/// </summary>
		/// <param name="entityCollection"><see cref="TList{InvalidSerialNumbers}"/> list of <see cref="InvalidSerialNumbers"/> instances.</param>
		/// <returns>Returns the entity passed in.</returns>
		/// <remarks>This method wraps the <c>Update()</c> method.
		/// It is important that this method execute under a transaction. If one or more of the <see cref="InvalidSerialNumbers"/> 's failed to save, the transaction is roll-backed/aborted and the call returns false.</remarks>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update)]
		public virtual TList<InvalidSerialNumbers> Update(TList<InvalidSerialNumbers> entityCollection)
		{
			SecurityContext.IsAuthorized("Update");
			
			if(!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList<InvalidSerialNumbers>(entityCollection));
			}
			
			TransactionManager transactionManager = null;
			try
			{
				bool isAlreadyInTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				// All updates share one transaction. If the provider throws partway through, the
				// rollback undoes every update in the collection, but only when no outer
				// transaction exists or the rollback reaches it.
				ConnectionScope.Current.DataProvider.InvalidSerialNumbersProvider.Update(transactionManager, entityCollection);

				if (!isAlreadyInTransaction && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}
			}			
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				// log typed exception
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
				{
					throw;
				}
			}
			return entityCollection;
		}

		#endregion Update

		#region Save Methods

		/// <summary>
		/// Saves a <see cref="InvalidSerialNumbers"/> to the underlying data source, performing
		/// either a <c>Insert()</c> or <c>Update()</c> operation based on
		///	whether the  "IsNew" property evaluates to <c>true</c>.
		/// </summary>
		/// <param name="entity">An instance of InvalidSerialNumbers to save.</param>
		/// <returns>Returns a <c>Boolean</c> true/false.</returns>
		/// <remarks>This method resolves to calling <c>Insert()</c> or <c>Update()</c>.</remarks>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update, false)]
		public override InvalidSerialNumbers Save(InvalidSerialNumbers entity)
		{
			SecurityContext.IsAuthorized("Save");
			
			if(!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Save", entity.Error);
			}
			
			TransactionManager transactionManager = null;
			
			try
			{
				bool isAlreadyInTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				// The provider chooses between insert and update. This method returns the same
				// entity instance, not a result flag.
				ConnectionScope.Current.DataProvider.InvalidSerialNumbersProvider.Save(transactionManager, entity);

				if (!isAlreadyInTransaction && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}
			}			
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				// log typed exception
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
				{
					throw;
				}
			}
			return entity;
		}
		
		/// <summary>
		/// Updates multiple records to the <see cref="InvalidSerialNumbers"/> table.
		/// </summary>
		/// <param name="entityCollection"><see cref="TList{InvalidSerialNumbers}"/> list of <see cref="InvalidSerialNumbers"/> instances.</param>
		/// <returns>Returns a boolean <c>true</c> against each object.</returns>
		/// <remarks>This method wraps the <c>Save()</c> method. It is important that this method execute under a transaction. If one or more of the <see cref="InvalidSerialNumbers"/> 's failed to save, the transaction is roll-backed/aborted and the call returns false.</remarks>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update, false)]
		public virtual TList<InvalidSerialNumbers> Save(TList<InvalidSerialNumbers> entityCollection)
		{
			SecurityContext.IsAuthorized("Save");
			
			if(!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList<InvalidSerialNumbers>(entityCollection));
			}
			
			TransactionManager transactionManager = null;
			try
			{
				bool isAlreadyInTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				// All saves share one transaction, the same way the collection update does.
				ConnectionScope.Current.DataProvider.InvalidSerialNumbersProvider.Save(transactionManager, entityCollection);

				if (!isAlreadyInTransaction && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}
			}			
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				// log typed exception
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
				{
					throw;
				}
			}
			return entityCollection;
		}
		#endregion
		
		#region Delete Methods
		
		/// <summary>
		/// 	Deletes a <see cref="InvalidSerialNumbers"/> instance from the database using the entity's primary key.
		/// </summary>
		/// <param name="entity">An instance of <see cref="InvalidSerialNumbers"/>.</param>
		/// <returns>Returns a <c>Boolean</c> true/false.</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Delete)]
		public override bool Delete(InvalidSerialNumbers entity)
		{
			SecurityContext.IsAuthorized("Delete");
			
			// A delete still requires the entity to pass IsValid, so an entity that is invalid for
			// other reasons cannot be deleted through this overload. The key-based overload skips
			// that check.
			if(!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Delete", entity.Error);
			}
			
			TransactionManager transactionManager = null;
			bool returnResult = false;
			
			try
			{
				bool isAlreadyInTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				// The delete result comes from the provider. False without an exception is
				// returned to the caller as it is.
				returnResult = ConnectionScope.Current.DataProvider.InvalidSerialNumbersProvider.Delete(transactionManager, entity);

				if (!isAlreadyInTransaction && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}
			}			
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				// log typed exception
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
				{
					throw;
				}
			}
			return returnResult;
		}
		
		/// <summary>
		/// Delete multiple records from the <see cref="InvalidSerialNumbers"/> table.
		/// </summary>
		/// <param name="entityCollection"><see cref="TList{InvalidSerialNumbers}"/> list of <see cref="InvalidSerialNumbers"/> instances.</param>
		/// <returns>Returns all <see cref="InvalidSerialNumbers"/> deleted.</returns>
		/// <remarks>This method wraps the <c>Delete()</c> method.
		/// It is important that this method execute under a transaction. If one or more of the <see cref="InvalidSerialNumbers"/> 's failed to save, the transaction is roll-backed/aborted and the call returns false.</remarks>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Delete)]
		public virtual TList<InvalidSerialNumbers> Delete(TList<InvalidSerialNumbers> entityCollection)
		{
			SecurityContext.IsAuthorized("Delete");
			
			if(!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList<InvalidSerialNumbers>(entityCollection));
			}
			
			TransactionManager transactionManager = null;
			try
			{
				bool isAlreadyInTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				ConnectionScope.Current.DataProvider.InvalidSerialNumbersProvider.Delete(transactionManager, entityCollection);

				if (!isAlreadyInTransaction && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}
			}			
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				// log typed exception
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
				{
					throw;
				}
			}
			return entityCollection;
		}
		
		/// <summary>
		/// 	Deletes a <see cref="InvalidSerialNumbers"/> instance from the database using the entity's primary key.
		/// </summary>
		/// <param name="key"><see cref="Obrefen.CWW.DiscoveryDb.Entities.InvalidSerialNumbersKey"/> instance.</param>
		/// <returns>Returns a <c>Boolean</c> true/false.</returns>
		public bool Delete(InvalidSerialNumbersKey key)
		{
			// A null key throws NullReferenceException here, before authorization runs.
			return Delete(key.Is_primKey);
		}		
		
		/// <summary>
		/// Deletes a record from the CWOne.InvalidSerialNumbers table through an index
		/// </summary>
		/// <param name="is_primKey">A <see cref="System.Int32"/> instance.</param>
		/// <returns>A bool value if executed successfully.</returns>
		/// <remarks>This function is based on an index.</remarks>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Delete, false)]
		public virtual bool Delete(System.Int32 is_primKey)
		{
			// There is no entity validation on this path, and only the key value is sent to the
			// provider.
			SecurityContext.IsAuthorized("Delete");
			
			// db call
			bool returnResult = false;
			TransactionManager transactionManager = null;
			
			try
			{
				bool isAlreadyInTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				// A key that matches no row is reported through the provider's result, not through
				// an exception from this layer.
				returnResult = ConnectionScope.Current.DataProvider.InvalidSerialNumbersProvider.Delete(transactionManager, is_primKey);

				if (!isAlreadyInTransaction && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}
			}			
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				// log typed exception
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
				{
					throw;
				}
			}
			return returnResult;
		}
		
		#endregion
		#region Custom Methods
		/// <summary>
		///		This method is based on Deep Loading technique which is used for loading one or more child
		///		associations for a type. It uses a single stored procedure approach to return all of the
		///		data requested in one database round-trip.
		///		To accomplish this, the underlying stored procedure and classes generated are
		///		drastically altered. This method is best described as a 'debugging friendly' technique.
		///     This method is best used with <see cref="TList{InvalidSerialNumbers}"/> instead if possible.
		/// </summary>	
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, false)]
		public virtual InvalidSerialNumbers DeepLoadByIs_primKey(System.Int32 is_primKey, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			// Authorization is checked under this name. GetByIs_primKey and DeepLoad then check
			// their own names too, so the caller needs rights for all three.
			SecurityContext.IsAuthorized("DeepLoadByIs_primKey");
			bool isAlreadyInTransaction = ConnectionScope.Current.HasTransaction;
			// The lookup and the deep load run as separate calls. Each one validates or creates
			// its own transaction unless an outer transaction is already open.
			InvalidSerialNumbers entity = GetByIs_primKey(is_primKey);
			// When no row matches, null is returned and no child loading happens.
			if (entity != null)
			{
				DeepLoad(entity, deep, deepLoadType, childTypes);
			}
			return entity;
		}
		
		/// <summary>
		///		This method is based on Deep Loading technique which is used for loading one or more child
		///		associations for a type. It uses a single stored procedure approach to return all of the
		///		data requested in one database round-trip.
		///		To accomplish this, the underlying stored procedure and classes generated are
		///		drastically altered. This method is best described as a 'debugging friendly' technique.
		///     This method is best used with <see cref="TList{InvalidSerialNumbers}"/> instead if possible.
		/// </summary>	
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(InvalidSerialNumbers entity)
		{
			// Passing deep false and an empty type list selects the provider's default child
			// loading for IncludeChildren.
			DeepLoad(entity, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		///		This method is based on Deep Loading technique which is used for loading one or more child
		///		associations for a type. It uses a single stored procedure approach to return all of the
		///		data requested in one database round-trip.
		///		To accomplish this, the underlying stored procedure and classes generated are
		///		drastically altered. This method is best described as a 'debugging friendly' technique.
		///     This method is best used with <see cref="TList{InvalidSerialNumbers}"/> instead if possible.
		/// </summary>	
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(InvalidSerialNumbers entity, bool deep)
		{
			DeepLoad(entity, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		///		This method is based on Deep Loading technique which is used for loading one or more child
		///		associations for a type. It uses a single stored procedure approach to return all of the
		///		data requested in one database round-trip.
		///		To accomplish this, the underlying stored procedure and classes generated are
		///		drastically altered. This method is best described as a 'debugging friendly' technique.
		///     This method is best used with <see cref="TList{InvalidSerialNumbers}"/> instead if possible.
		/// </summary>	
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(InvalidSerialNumbers entity, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
		    SecurityContext.IsAuthorized("DeepLoad");
		    TransactionManager transactionManager = null;
		    
			try
			{
				// A deep load uses the read-side setting, so it neither requires nor commits a
				// transaction.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// The provider fills the child properties on the entity passed in. A swallowed
				// exception can leave that entity partly loaded.
				ConnectionScope.Current.DataProvider.InvalidSerialNumbersProvider.DeepLoad(transactionManager, entity, deep, deepLoadType, childTypes);
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				// log typed exception
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
				{
					throw;
				}
			}
		}
		
		/// <summary>
		///		This method is based on Deep Loading technique which is used for loading one or more child
		///		associations for a type. It uses a single stored procedure approach to return all of the
		///		data requested in one database round-trip.
		///		To accomplish this, the underlying stored procedure and classes generated are
		///		drastically altered. This method is best described as a 'debugging friendly' technique.
		///		This method is more optimal as it uses batch approach instead of calling <see cref="DeepLoad(InvalidSerialNumbers)"/> on each
		///		<see cref="InvalidSerialNumbers"/> instance.
		/// </summary>	
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(TList<InvalidSerialNumbers> entityCollection)
		{
			this.DeepLoad(entityCollection,false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		///		This method is based on Deep Loading technique which is used for loading one or more child
		///		associations for a type. It uses a single stored procedure approach to return all of the
		///		data requested in one database round-trip.
		///		To accomplish this, the underlying stored procedure and classes generated are
		///		drastically altered. This method is best described as a 'debugging friendly' technique.
		///		This method is more optimal as it uses batch approach instead of calling <see cref="DeepLoad(InvalidSerialNumbers)"/> on each
		///		<see cref="InvalidSerialNumbers"/> instance.
		/// </summary>	
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(TList<InvalidSerialNumbers> entityCollection, bool deep)
		{
			this.DeepLoad(entityCollection, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		///		This method is based on Deep Loading technique which is used for loading one or more child
		///		associations for a type. It uses a single stored procedure approach to return all of the
		///		data requested in one database round-trip.
		///		To accomplish this, the underlying stored procedure and classes generated are
		///		drastically altered. This method is best described as a 'debugging friendly' technique.
		///		This method is more optimal as it uses batch approach instead of calling <see cref="DeepLoad(InvalidSerialNumbers)"/> on each
		///		<see cref="InvalidSerialNumbers"/> instance.
		/// </summary>	
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<InvalidSerialNumbers> entityCollection, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
		    SecurityContext.IsAuthorized("DeepLoad");
		    TransactionManager transactionManager = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				// The whole collection is loaded in one provider call instead of one call per
				// entity.
				ConnectionScope.Current.DataProvider.InvalidSerialNumbersProvider.DeepLoad(transactionManager, entityCollection, deep, deepLoadType, childTypes);
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				// log typed exception
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
				{
					throw;
				}
			}
		}

		#endregion
		
		#region Custom DeepSave Methods
		///<summary>
		///	Deep Save aka hierarchical save property-graph.  This method should only be used on a parent detail <see cref="InvalidSerialNumbers"/> instances.
		///  This method starts a transaction if one was not previously opened.
		///</summary>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update)]
		public override bool DeepSave(InvalidSerialNumbers entity)
		{
			// The empty type list is passed to the full overload together with IncludeChildren.
			return DeepSave(entity, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		///<summary>
		///	Deep Save aka hierarchical save property-graph.  This method should only be used on a parent detail <see cref="InvalidSerialNumbers"/> instances.
		///  This method starts a transaction if one was not previously opened.
		///</summary>
		///<param name="deepSaveType">States what kind of graph save behavior to execute.
		/// <code>
		///		<see cref="DeepSaveType.AddNew"/> - Recursive Insert of each unsaved instance in the graph.
		///		<see cref="DeepSaveType.ExcludeChildren"/> - Save only the parent instance w/o any children.
		///		<see cref="DeepSaveType.IncludeChildren"/> - Save only the parent instance with all children.
		///		<see cref="DeepSaveType.Update"/> - Recursive Update.
		///</code>
		///</param>
		///<param name="childTypes">A object array that contains the list of children types to include.</param>
		///<returns>Returns <c>true</c> for success, <c>false</c> otherwise.</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update)]
		public override bool DeepSave(InvalidSerialNumbers entity, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			
			// This overload throws without error details, unlike Insert, Update and Save, which
			// include entity.Error.
			if(!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "DeepSave");
			}
			
			// db call
			bool returnResult = false;
			
			TransactionManager transactionManager = null;
			
			try
			{
				bool isAlreadyInTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				// The provider's result is returned as it is. On a swallowed exception the method
				// returns false after the rollback.
				returnResult = ConnectionScope.Current.DataProvider.InvalidSerialNumbersProvider.DeepSave(transactionManager, entity, deepSaveType, childTypes);

				if (!isAlreadyInTransaction && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				// log typed exception
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
				{
					throw;
				}
			}
			
			// The value is false unless the provider call completed and returned true.
			return returnResult;
		}
		
		
		#region TList<InvalidSerialNumbers> Batch-Insert Method
		
		/// <summary>
		///		Saves a collection of <see cref="InvalidSerialNumbers"/> type to the underlying data store
		///      and also performs a deep save of the hierarchical object graph specified
		///      by the  "IsNew" and "IsDirty" properties of each type.
		/// <remarks>
		///		This method uses a batch method to save a collection of <see cref="InvalidSerialNumbers"/> .
		/// </remarks>
		/// </summary>
		///<param name="entityCollection"><see cref="TList{InvalidSerialNumbers}"/>List of <see cref="InvalidSerialNumbers"/></param>
		///<returns>Returns a <c>Boolean</c> true/false.</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update)]
		public virtual bool DeepSave(TList<InvalidSerialNumbers> entityCollection)
		{
			return DeepSave(entityCollection, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		///<summary>
		///		Saves a collection of <see cref="InvalidSerialNumbers"/> type to the underlying data store
		///      and also performs a deep save of the hierarchical object graph specified
		///      by the  "IsNew" and "IsDirty" properties of each type.
		/// <remarks>
		///		This method uses a batch method to save a collection of <see cref="InvalidSerialNumbers"/> .
		/// </remarks>
		/// </summary>
		///<param name="entityCollection"><see cref="TList{InvalidSerialNumbers}"/>List of <see cref="InvalidSerialNumbers"/></param>
		///<param name="deepSaveType">Value that specifies how a save operation is accomplished on an object graph.</param>
		///<param name="childTypes">A object array that contains the list of child types to use in a 
		/// hierarchical save. No value specifies that all levels of the
		///	hierarchical object graph should be saved.</param>
		///<returns>Returns a <c>Boolean</c> true/false.</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update)]
		public override bool DeepSave(TList<InvalidSerialNumbers> entityCollection, DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			
			if(!entityCollection.IsValid)
			{
				// No error list is attached here, so the caller has to inspect each entity to find
				// the failures.
				throw new EntityNotValidException(entityCollection, "DeepSave");
			}
			
			// db call
			bool returnResult = false;
			
			TransactionManager transactionManager = null;
			
			try
			{
				bool isAlreadyInTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				// The whole object graph for every entity is saved in one transaction. If an
				// exception escapes from the provider, all of it is rolled back.
				returnResult = ConnectionScope.Current.DataProvider.InvalidSerialNumbersProvider.DeepSave(transactionManager, entityCollection, deepSaveType, childTypes);

				if (!isAlreadyInTransaction && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				// log typed exception
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
				{
					throw;
				}
			}
			return returnResult;
		}
		#endregion
		
		#endregion
				
	} // end class
} // end namespace
