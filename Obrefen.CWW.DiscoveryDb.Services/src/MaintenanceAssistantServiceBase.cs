using System;
using System.Data;
using System.ComponentModel;
using System.Data.SqlClient;

using Microsoft.Practices.EnterpriseLibrary.Security;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Services
{
	///<summary>
	/// The base type for service class <see cref="Obrefen.CWW.DiscoveryDb.Services.MaintenanceAssistantService"/>.
	///</summary>
	[System.ComponentModel.DataObject]
	[CLSCompliant(true)]
	public class MaintenanceAssistantServiceBase : ServiceBase<MaintenanceAssistant, MaintenanceAssistantKey> 
	{

		#region Factory
		///<summary>
		/// Create a new entity with initial values set.
		///</summary>
		public static MaintenanceAssistant CreateMaintenanceAssistant(int discoveryDataFK, int maintAssistServiceEnabled, string faultLogURI, string usageLogURI)
		{
			// The factory only copies the four arguments onto a new entity and does not validate
			// them or touch the database. Insert or Save still has to run the entity's own
			// validation before anything is written.
			MaintenanceAssistant entity = new MaintenanceAssistant();
			entity.DiscoveryDataFK = discoveryDataFK;
			entity.MaintAssistServiceEnabled = maintAssistServiceEnabled;
			entity.FaultLogURI = faultLogURI;
			entity.UsageLogURI = usageLogURI;
			return entity;
		}
		#endregion Factory

		#region SecurityContext
		/// <summary>	
		/// Provides access to the security context for this service.
		/// </summary>	
		public static SecurityContext<MaintenanceAssistant> SecurityContext
		{
			// Every public operation calls IsAuthorized on this one static context, passing its
			// own operation name. All instances and all threads share it, because the backing
			// field is static.
			get { return securityContext; }
		}
		#endregion

		#region Get By Index Functions
		/// <summary>	
		/// Gets a row from the MaintenanceAssistant table using the specified 'TALRIRA_DISCOVERY_DATA_PK' index.
		/// </summary>
		/// <param name="key"></param>
		/// <returns>Returns an instance of <see cref="MaintenanceAssistant"/> class.</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
		public override MaintenanceAssistant Get(MaintenanceAssistantKey key)
		{
			// The key carries only DiscoveryDataFK, so a lookup by key and a lookup by that column
			// follow the same path. This includes the authorization check under the name
			// "GetByDiscoveryDataFK".
			return GetByDiscoveryDataFK(key.DiscoveryDataFK);
		}
		/// <summary>	
		/// Gets a row from the MaintenanceAssistant table using the specified 'TALRIRA_DISCOVERY_DATA_PK' index.
		/// </summary>
		/// <param name="discoveryDataFK"></param>
		/// <returns>Returns an instance of <see cref="MaintenanceAssistant"/> class.</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual MaintenanceAssistant GetByDiscoveryDataFK(int discoveryDataFK)
		{
			// This one-argument overload starts at row 0 with a page of defaultMaxRecords, which
			// is 10000. The count it gets back is discarded.
			int count = -1;
			return GetByDiscoveryDataFK(discoveryDataFK, 0, defaultMaxRecords, out count);
		}

		/// <summary>	
		/// Gets a row from the MaintenanceAssistant table using the specified 'TALRIRA_DISCOVERY_DATA_PK' index.	
		/// </summary>
		/// <param name="discoveryDataFK"></param>
		/// <param name="start">Start index.</param>
		/// <param name="pageLength">Maximum number of items to retrieve.</param>
		/// <param name="totalCount">Number of items in the returned collection.</param>
		/// <returns>Returns an instance of <see cref="MaintenanceAssistant"/> class.</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual MaintenanceAssistant GetByDiscoveryDataFK(int discoveryDataFK, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByDiscoveryDataFK");
			
			// The out parameter is set before the try block, so callers see -1 rather than an
			// unassigned value when the provider call fails and the policy swallows the error.
			totalCount = -1;
			MaintenanceAssistant returnItem = null;
			TransactionManager transactionManager = null;
			try
			{
				// Reads pass noTranByDefault, which is false, where writes call the overload with
				// no argument. Reads and writes can therefore get different transaction behaviour
				// from the connection scope.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				returnItem = ConnectionScope.Current.DataProvider.MaintenanceAssistantProvider.GetByDiscoveryDataFK(transactionManager, discoveryDataFK, start, pageLength, out totalCount);
			}
			catch (Exception exception)
			{
				// A rollback is attempted only on a manager that exists and is still open. If the
				// failure came before the manager was assigned, there is nothing to undo.
				if ((transactionManager != null && transactionManager.IsOpen))
					transactionManager.Rollback();
				// The exception policy decides whether the error propagates. When it returns false
				// the error is swallowed, and the method returns the default it set earlier, which
				// here is null with totalCount still -1.
				if(DomainUtil.HandleException(exception, layerExceptionPolicy))
					throw;
			}
			return returnItem;
		}
		#endregion
		
		
		#region GetAll
		/// <summary>	
		/// Gets All rows from the MaintenanceAssistant table.
		/// </summary>
		/// <returns>Returns a typed collection of MaintenanceAssistant objects.</returns>
		public override TList<MaintenanceAssistant> GetAll()
		{
			int count = -1;
			return GetAll(0, defaultMaxRecords, out count);
		}
		
		/// <summary>	
		/// Gets All rows from the MaintenanceAssistant table.
		/// </summary>
		/// <param name="start">Start index.</param>
		/// <param name="pageLength">Maximum number of items to retrieve.</param>
		/// <param name="totalCount">Number of items in the returned collection.</param>
		/// <returns>Returns a typed collection of MaintenanceAssistant objects.</returns>
		public virtual TList<MaintenanceAssistant> GetAll(int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetAll");
			
			TList<MaintenanceAssistant> returnItems = null;
			// The initial -1 marks a count the provider never filled in. It stays -1 if the read
			// fails and the error is swallowed.
			totalCount = -1;
			
			TransactionManager transactionManager = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				returnItems = ConnectionScope.Current.DataProvider.MaintenanceAssistantProvider.GetAll(transactionManager, start, pageLength, out totalCount);
			}
			catch (Exception exception)
			{
				if ((transactionManager != null && transactionManager.IsOpen))
					transactionManager.Rollback();
				if(DomainUtil.HandleException(exception, layerExceptionPolicy))
					throw;
			}
			return returnItems;
		}
		#endregion
		
		#region GetPaged
		/// <summary>	
		/// Gets The Current Page rows from the MaintenanceAssistant table.
		/// </summary>
		/// <param name="totalCount">number of items in the returned collection.</param>
		/// <returns>Returns a typed collection of MaintenanceAssistant objects.</returns>
		public virtual TList<MaintenanceAssistant> GetPaged(out int totalCount)
		{
			// Null where and order clauses ask for an unfiltered, unsorted page. They do not mean
			// an empty result.
			return GetPaged(null, null, 0, defaultMaxRecords, out totalCount);
		}

		/// <summary>	
		/// Gets The Current Page rows from the MaintenanceAssistant table.	
		/// </summary>
		/// <param name="start">Start index.</param>
		/// <param name="pageLength">Maximum number of items to retrieve.</param>
		/// <param name="totalCount">Number of items in the returned collection.</param>
		/// <returns>Returns a typed collection of MaintenanceAssistant objects.</returns>
		public virtual TList<MaintenanceAssistant> GetPaged(int start, int pageLength, out int totalCount)
		{
			return GetPaged(null, null, start, pageLength, out totalCount);
		}
		
		/// <summary>	
		/// Gets a page of rows from the MaintenanceAssistant table.
		/// </summary>
		/// <param name="whereClause">The where clause.</param>
		/// <param name="orderBy">The sort criteria.</param>
		/// <param name="start">Start index.</param>
		/// <param name="pageLength">Maximum number of items to retrieve.</param>
		/// <param name="totalCount">number of items in the returned collection.</param>
		/// <returns>Returns a typed collection of MaintenanceAssistant objects.</returns>
		public override TList<MaintenanceAssistant> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetPaged");
			
			TList<MaintenanceAssistant> returnItems = null;
			totalCount = -1;
			TransactionManager transactionManager = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				returnItems = ConnectionScope.Current.DataProvider.MaintenanceAssistantProvider.GetPaged(transactionManager, whereClause, orderBy, start, pageLength, out totalCount);
			}
			catch (Exception exception)
			{
				if ((transactionManager != null && transactionManager.IsOpen))
					transactionManager.Rollback();
				if(DomainUtil.HandleException(exception, layerExceptionPolicy))
					throw;
			}
			return returnItems;
		}
		
		///<summary>
		/// Search with paging support for the available number of objects found for the WHERE condition specified.
		///</summary>
		///<param name="whereClause">The WHERE clause of the WHERE condition (SqlWhereClauseCollection) to search up.</param>
		///<param name="totalCount">The greater amount of objects found in the database, independently of the retrieval limit range.	
		///</param>
		///<returns>The total number of objects found in the database for the WHERE condition specified, independently of the retrieval limit range.</returns>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// This runs a full paged query of up to 10000 rows just to obtain the count. The rows
			// are thrown away, so only totalCount is of use to the caller.
			this.GetPaged(whereClause, null, 0, defaultMaxRecords, out totalCount);
			// The same value is both returned and written to the out parameter. It is -1 when the
			// query failed and the policy swallowed the error.
			return totalCount;
		}
		#endregion
		
		#region Find
		/// <summary>
		/// Returns a collection of MaintenanceAssistant objects.
		/// </summary>
		/// <param name="whereClause">The where clause.</param>
		/// <returns>Returns a collection of MaintenanceAssistant objects.</returns>
		public virtual TList<MaintenanceAssistant> Find(string whereClause)
		{
			int count = -1;
			// With no paging arguments, a search returns at most defaultMaxRecords rows, 10000. If
			// more rows match, the rest are silently left out of the result.
			return Find(whereClause, 0, defaultMaxRecords, out count);
		}
		
		/// <summary>
		/// Returns a collection of MaintenanceAssistant objects.
		/// </summary>
		/// <param name="whereClause">The where clause.</param>
		/// <param name="start">Start index.</param>
		/// <param name="pageLength">Maximum number of items to retrieve.</param>
		/// <param name="totalCount">The actual count of items available (without applyin the start and pageLength)</param>
		/// <returns>Returns a collection of MaintenanceAssistant objects.</returns>
		public override TList<MaintenanceAssistant> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			// Both Find variants check authorization under the same name, "Find". A rule granted
			// for one also covers the other.
			SecurityContext.IsAuthorized("Find");
			
			TList<MaintenanceAssistant> returnItems = null;
			totalCount = -1;
			TransactionManager transactionManager = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				returnItems = ConnectionScope.Current.DataProvider.MaintenanceAssistantProvider.Find(transactionManager, whereClause, start, pageLength, out totalCount);
			}
			catch (Exception exception)
			{
				if ((transactionManager != null && transactionManager.IsOpen))
					transactionManager.Rollback();
				if(DomainUtil.HandleException(exception, layerExceptionPolicy))
					throw;
			}
			return returnItems;
		}
				
		/// <summary>
		/// Returns a collection of MaintenanceAssistant objects matching the paging criteria specified.
		/// </summary>
		/// <param name="parameters">A SqlFilterParameterCollection of parameters.</param>
		/// <returns>Returns a collection of MaintenanceAssistant objects.</returns>
		public virtual TList<MaintenanceAssistant> Find(SqlFilterParameterCollection parameters)
		{
			// The cast to string picks the overload that takes an order clause, where a bare null
			// would be ambiguous. Null here means no sort order.
			return Find(parameters, (string) null);
		}
		
		/// <summary>
		/// Returns a collection of MaintenanceAssistant objects matching the paging criteria specified.
		/// </summary>
		/// <param name="parameters">A SqlFilterParameterCollection of parameters.</param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the remote data source and therefore the rows in the collection.</param> 
		/// <returns>Returns a collection of MaintenanceAssistant objects.</returns>
		public virtual TList<MaintenanceAssistant> Find(SqlFilterParameterCollection parameters, string orderBy)
		{
			// This overload starts the count at 0 where the others use -1. The value is
			// overwritten by the called overload anyway and then discarded.
			int count = 0;
			return Find(parameters, orderBy, 0, defaultMaxRecords, out count);
		}
		
		 /// <summary>
		/// Returns a collection of MaintenanceAssistant objects.matching the paging criteria specified.
		/// </summary>
		/// <param name="parameters">A SqlFilterParameterCollection  of parameters.</param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the remote data source and therefore the rows in the collection.</param> 
		/// <param name="start">Start index.</param>
		/// <param name="pageLength">Maximum number of items to retrieve.</param>
		/// <param name="count">Number of items matching the criteria</param>
		/// <returns>Returns a collection of MaintenanceAssistant objects.</returns>
		public virtual TList<MaintenanceAssistant> Find(SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SecurityContext.IsAuthorized("Find");
			
			TList<MaintenanceAssistant> returnItems = null;
			count = -1;
			TransactionManager transactionManager = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// The filter-parameter overload reports its total through the out parameter named
				// count rather than totalCount. The meaning is the same: matches before paging.
				returnItems = ConnectionScope.Current.DataProvider.MaintenanceAssistantProvider.Find(transactionManager, parameters, orderBy, start, pageLength, out count);
			}
			catch (Exception exception)
			{
				if ((transactionManager != null && transactionManager.IsOpen))
					transactionManager.Rollback();
				if(DomainUtil.HandleException(exception, layerExceptionPolicy))
					throw;
			}
			return returnItems;
		}
	
		#endregion
		
		#region Insert
		/// <summary>
		/// Inserts a MaintenanceAssistant object in the database.
		/// </summary>
		/// <param name="entity">MaintenanceAssistant object to insert. The primary key(s) {DiscoveryDataFK} must be unique.</param>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Insert)]
		public override bool Insert(MaintenanceAssistant entity)
		{
			// Authorization is checked before validation, so an unauthorized caller learns nothing
			// about whether the entity is valid.
			SecurityContext.IsAuthorized("Insert");
						
			// Validate the entity object
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Insert", entity.Error);
				
			TransactionManager transactionManager = null;
			bool returnResult = false;
			try
			{
				// set the transactionmanager object 
				bool isTransacted = ConnectionScope.Current.HasTransaction;
				// Writes call the overload without noTranByDefault, so they run inside a
				// transaction that can be committed or rolled back as a unit.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				returnResult = ConnectionScope.Current.DataProvider.MaintenanceAssistantProvider.Insert(transactionManager, entity);
				// The commit runs only when this call opened the transaction itself. When the
				// caller already had one, as isTransacted records, committing is left to that
				// caller. The rows then stay uncommitted until the outer scope decides.
				if ((!isTransacted) && (transactionManager != null && transactionManager.IsOpen)) transactionManager.Commit();
			}
			catch (Exception exception)
			{
				if ((transactionManager != null && transactionManager.IsOpen))
					transactionManager.Rollback();
				if(DomainUtil.HandleException(exception, layerExceptionPolicy))
					throw;
			}
			// The result is false when the insert failed and the exception policy swallowed the
			// error, and also when the provider itself reported false.
			return returnResult;
		}
		
		/// <summary>
		/// Inserts a collection of MaintenanceAssistant objects in the database.
		/// </summary>
		/// <param name="entityCollection">The collection of MaintenanceAssistant objects to insert.</param>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Insert)]
		public virtual TList<MaintenanceAssistant> Insert(TList<MaintenanceAssistant> entityCollection)
		{
			SecurityContext.IsAuthorized("Insert");
			
			// Validate the entity object
			if (!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "Insert",  DomainUtil.GetErrorsFromList<MaintenanceAssistant>(entityCollection));
				
			// Insert all rows within a transaction context.
			TransactionManager transactionManager = null;
			try
			{
				// set the transactionmanager object 
				bool isTransacted = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				// All rows are inserted under one transaction manager. A failure part way through
				// rolls back the rows already written, unless an outer transaction owns the
				// commit.
				ConnectionScope.Current.DataProvider.MaintenanceAssistantProvider.Insert(transactionManager, entityCollection);
				if ((!isTransacted) && (transactionManager != null && transactionManager.IsOpen)) transactionManager.Commit();
			}
			catch (Exception exception)
			{
				if ((transactionManager != null && transactionManager.IsOpen))
					transactionManager.Rollback();
				if(DomainUtil.HandleException(exception, layerExceptionPolicy))
					throw;
			}
	     	// The same collection instance is returned, including when the insert failed and the
	     	// error was swallowed. Callers cannot use the return value to tell success from
	     	// failure.
	     	return entityCollection;
		}
		#endregion
		
		#region Update
		/// <summary>
		/// Updates an existing MaintenanceAssistant object in the database.
		/// </summary>
		/// <param name="entity">The MaintenanceAssistant object to update.</param>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update)]
		public override bool Update(MaintenanceAssistant entity)
		{
			SecurityContext.IsAuthorized("Update");
			
			// Validate the entity object
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Update", entity.Error);
			
			TransactionManager transactionManager = null;
			bool returnResult = false;
			try
			{
				// set the transactionmanager object 
				bool isTransacted = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				// The result is whatever the provider reports for the update, and false if the
				// update threw and the policy swallowed the error.
				returnResult = ConnectionScope.Current.DataProvider.MaintenanceAssistantProvider.Update(transactionManager, entity);
				if ((!isTransacted) && (transactionManager != null && transactionManager.IsOpen)) transactionManager.Commit();
			}
			catch (Exception exception)
			{
				if ((transactionManager != null && transactionManager.IsOpen))
					transactionManager.Rollback();
				if(DomainUtil.HandleException(exception, layerExceptionPolicy))
					throw;
			}
			return returnResult;
		}
		
		/// <summary>
		/// Updates a collection of MaintenanceAssistant objects in the database.
		/// </summary>
		/// <returns>A transaction is used during the process.</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update)]
		public virtual TList<MaintenanceAssistant> Update(TList<MaintenanceAssistant> entityCollection)
		{
			SecurityContext.IsAuthorized("Update");
			
			// Validate the entity object
			if (!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "Update",  DomainUtil.GetErrorsFromList<MaintenanceAssistant>(entityCollection));
			
			TransactionManager transactionManager = null;
			try
			{
				// set the transactionmanager object 
				bool isTransacted = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();				
				ConnectionScope.Current.DataProvider.MaintenanceAssistantProvider.Update(transactionManager, entityCollection);
				if ((!isTransacted) && (transactionManager != null && transactionManager.IsOpen)) transactionManager.Commit();
			}
			catch (Exception exception)
			{
				if ((transactionManager != null && transactionManager.IsOpen))
					transactionManager.Rollback();
				if(DomainUtil.HandleException(exception, layerExceptionPolicy))
					throw;
			}
			// The input collection is returned as is, whether or not the update succeeded.
			return entityCollection;
		}
		#endregion

		#region Save
		/// <summary>
		/// Saves a MaintenanceAssistant object in the database.
		/// </summary>
		/// <param name="entity">The MaintenanceAssistant object to save.</param>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update)]
		public override MaintenanceAssistant Save(MaintenanceAssistant entity)
		{
			SecurityContext.IsAuthorized("Save");
			
			// Validate the entity object
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Save", entity.Error);
			
			TransactionManager transactionManager = null;
			try
			{
				// set the transactionmanager object 
				bool isTransacted = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				// The provider's Save returns nothing used here. Success can only be seen through
				// exceptions or through changes the provider makes to the entity.
				ConnectionScope.Current.DataProvider.MaintenanceAssistantProvider.Save(transactionManager, entity);
				if ((!isTransacted) && (transactionManager != null && transactionManager.IsOpen)) transactionManager.Commit();
			}
			catch (Exception exception)
			{
				if ((transactionManager != null && transactionManager.IsOpen))
					transactionManager.Rollback();
				if(DomainUtil.HandleException(exception, layerExceptionPolicy))
					throw;
			}
			// The same entity instance passed in is returned, so changes made by the provider
			// during the save are visible to the caller through either reference.
			return entity;
		}
		
		/// <summary>
		/// Saves a collection of MaintenanceAssistant objects in the database.
		/// </summary>
		/// <returns>A transaction is used during the process.</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update)]
		public virtual TList<MaintenanceAssistant> Save(TList<MaintenanceAssistant> entityCollection)
		{
			SecurityContext.IsAuthorized("Save");
			
			// Validate the entity object
			if (!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "Save",  DomainUtil.GetErrorsFromList<MaintenanceAssistant>(entityCollection));
			
			TransactionManager transactionManager = null;
			try
			{
				// set the transactionmanager object 
				bool isTransacted = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();				
				// The whole collection is saved under one transaction, so a failing item undoes
				// the earlier ones when this call owns the transaction.
				ConnectionScope.Current.DataProvider.MaintenanceAssistantProvider.Save(transactionManager, entityCollection);
				if ((!isTransacted) && (transactionManager != null && transactionManager.IsOpen)) transactionManager.Commit();
			}
			catch (Exception exception)
			{
				if ((transactionManager != null && transactionManager.IsOpen))
					transactionManager.Rollback();
				if(DomainUtil.HandleException(exception, layerExceptionPolicy))
					throw;
			}
			return entityCollection;
		}
		#endregion

		#region Delete Methods

		#region Delete

		/// <summary>
		/// Deletes a MaintenanceAssistant object from the database.
		/// </summary>
		/// <param name="entity">The MaintenanceAssistant object to delete.</param>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Delete)]
		public override bool Delete(MaintenanceAssistant entity)
		{
			SecurityContext.IsAuthorized("Delete");
			
			// Validate the entity object
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Delete", entity.Error);
			
			TransactionManager transactionManager = null;
			bool returnResult = false;
			try
			{
				// set the transactionmanager object 
				bool isTransacted = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				// The result is the provider's success flag for the delete, and false when the
				// delete threw and the error was swallowed.
				returnResult = ConnectionScope.Current.DataProvider.MaintenanceAssistantProvider.Delete(transactionManager, entity);
				if ((!isTransacted) && (transactionManager != null && transactionManager.IsOpen)) transactionManager.Commit();
			}
			catch (Exception exception)
			{
				if ((transactionManager != null && transactionManager.IsOpen))
					transactionManager.Rollback();
				if(DomainUtil.HandleException(exception, layerExceptionPolicy))
					throw;
			}
			return returnResult;
		}
		
		/// <summary>
		/// Deletes a collection of MaintenanceAssistant objects from the database.
		/// </summary>
		/// <param name="entityCollection">The MaintenanceAssistant objects to delete.</param>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Delete)]
		public virtual TList<MaintenanceAssistant> Delete(TList<MaintenanceAssistant> entityCollection)
		{
			SecurityContext.IsAuthorized("Delete");
			
			// Validate the entity object
			if (!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "Delete",  DomainUtil.GetErrorsFromList<MaintenanceAssistant>(entityCollection));
			// Do the Action within a transaction
			TransactionManager transactionManager = null;
			try
			{
				// set the transactionmanager object 
				bool isTransacted = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();				
				// Every item is deleted in one transaction. The collection is then returned
				// unchanged, with no per-item result.
				ConnectionScope.Current.DataProvider.MaintenanceAssistantProvider.Delete(transactionManager, entityCollection);
				if ((!isTransacted) && (transactionManager != null && transactionManager.IsOpen)) transactionManager.Commit();
			}
			catch (Exception exception)
			{
				if ((transactionManager != null && transactionManager.IsOpen))
					transactionManager.Rollback();
				if(DomainUtil.HandleException(exception, layerExceptionPolicy))
					throw;
			}
			return entityCollection;
		}
		#endregion
		
		#region By Index Functions

		/// <summary>	
		/// Deletes a row from the MaintenanceAssistant table using the specified 'TALRIRA_DISCOVERY_DATA_PK' index.
		/// </summary>
		/// <param name="key"></param>
		/// <returns>Returns true if operation suceeded.</returns>
		public bool Delete(MaintenanceAssistantKey key)
		{
			// This overload forwards only the key's column, so it shares the key-based path and
			// its authorization check.
			return Delete(key.DiscoveryDataFK);
		}
		/// <summary>	
		/// Deletes a row from the MaintenanceAssistant table using the specified 'TALRIRA_DISCOVERY_DATA_PK' index.
		/// </summary>
		/// <param name="discoveryDataFK"></param>
		/// <returns>Returns true if operation suceeded.</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Delete)]
		public virtual bool Delete(int discoveryDataFK)
		{
			// Deleting by key performs no entity validation. Only authorization and the provider's
			// own checks apply.
			SecurityContext.IsAuthorized("Delete");
			
			bool returnResult = false;			
			TransactionManager transactionManager = null;
			try
			{
				// set the transactionmanager object 
				bool isTransacted = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				// The result is false when the provider reports failure or when an exception is
				// swallowed by the policy.
				returnResult = ConnectionScope.Current.DataProvider.MaintenanceAssistantProvider.Delete(transactionManager, discoveryDataFK);
				if ((!isTransacted) && (transactionManager != null && transactionManager.IsOpen)) transactionManager.Commit();
			}
			catch (Exception exception)
			{
				if ((transactionManager != null && transactionManager.IsOpen))
					transactionManager.Rollback();
				if(DomainUtil.HandleException(exception, layerExceptionPolicy))
					throw;
			}
			return returnResult;
		}
		
		#endregion

		#endregion
		
		#region Custom Methods

		#region DeepLoad By Index Functions

		/// <summary>	
		/// Gets a row from the MaintenanceAssistant table using the specified 'TALRIRA_DISCOVERY_DATA_PK' index.	
		/// </summary>
		/// <param name="discoveryDataFK"></param>
		/// <param name="deep">Specifies that child collections of the entity object should be loaded as well.</param>
		/// <param name="deepLoadType">Determines if each child collection should be loaded using a flat or hierarchical approach.</param>
		/// <param name="childTypes">Types that should be included/excluded doing a deep load.</param>
		/// <returns>Returns an instance of <see cref="MaintenanceAssistant"/> class.</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual MaintenanceAssistant DeepLoadByDiscoveryDataFK(int discoveryDataFK, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			// The authorization name here is separate from "GetByDiscoveryDataFK". The nested Get
			// call and the DeepLoad call then check their own names, so the caller needs all
			// three.
			SecurityContext.IsAuthorized("DeepLoadByDiscoveryDataFK");
			
			_ = ConnectionScope.Current.HasTransaction;
			// The base row is fetched first, through the paged overload with its page of 10000
			// rows. Child loading happens afterwards, in a separate call.
			MaintenanceAssistant returnItem = GetByDiscoveryDataFK(discoveryDataFK);
			// A missing row skips the deep load, and the method returns null rather than throwing.
			if (returnItem != null)
				DeepLoad(returnItem, deep, deepLoadType, childTypes);
			return returnItem;
		}
		#endregion

		#region Deep Load By Foreign Key Functions

		#endregion

		#region DeepLoad

		/// <summary>	
		/// Deep Loads the <see cref="IMaintenanceAssistant"/> object.	
		/// </summary>
		/// <param name="entity"><see cref="IMaintenanceAssistant"/> object for which to load its child collections.</param>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual void DeepLoad(MaintenanceAssistant entity)
		{
			// This is a shallow, flat load. With no child types given and deep set to false, the
			// provider decides which direct children it loads.
			DeepLoad(entity, false, DeepLoadType.Flat, System.Type.EmptyTypes);
		}
		
		/// <summary>	
		/// Deep Loads the <see cref="IMaintenanceAssistant"/> object.	
		/// </summary>
		/// <param name="entity"><see cref="IMaintenanceAssistant"/> object for which to load its child collections.</param>
		/// <param name="deep"><c>transactionManager</c> Specifies that child collections of the entity object should be loaded as well.</param>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual void DeepLoad(MaintenanceAssistant entity, bool deep)
		{
			DeepLoad(entity, deep, DeepLoadType.Flat, System.Type.EmptyTypes);
		}
		
		/// <summary>	
		/// Deep Loads the <see cref="IMaintenanceAssistant"/> object.	
		/// </summary>
		/// <param name="entity"><see cref="IMaintenanceAssistant"/> object for which to load its child collections.</param>
		/// <param name="deep"><c>transactionManager</c> Specifies that child collections of the entity object should be loaded as well.</param>
		/// <param name="deepLoadType">Specifies if each child collection should be loaded using a flat or hierarchical approach.</param>
		/// <param name="childTypes">Types that should be included/excluded doing a deep load.</param>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual void DeepLoad(MaintenanceAssistant entity, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			// This runs under the name "DeepLoad", separate from the read methods, so granting
			// reads does not grant deep loads.
			SecurityContext.IsAuthorized("DeepLoad");
			TransactionManager transactionManager = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// The entity is filled in place. The method returns nothing, and on a swallowed
				// error the entity keeps whatever the provider had loaded before it failed.
				ConnectionScope.Current.DataProvider.MaintenanceAssistantProvider.DeepLoad(transactionManager, entity, deep, deepLoadType, childTypes);
			}
			catch (Exception exception)
			{
				if ((transactionManager != null && transactionManager.IsOpen))
					transactionManager.Rollback();
				if(DomainUtil.HandleException(exception, layerExceptionPolicy))
					throw;
			}
		}
	
		/// <summary>	
		/// Deep Load the child properties of type <see cref="MaintenanceAssistant"/> objects using
		/// the <see cref="DeepLoadType.Flat"/> DeepLoadType.
		/// </summary>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<MaintenanceAssistant> entityCollection)
		{
			DeepLoad(entityCollection, false, DeepLoadType.Flat, System.Type.EmptyTypes);
		}

		/// <summary>	
		/// Deep Load the child properties of type <see cref="MaintenanceAssistant"/> objects using
		/// the <see cref="DeepLoadType.Flat"/> DeepLoadType.
		/// </summary>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<MaintenanceAssistant> entityCollection, bool deep)
		{
			DeepLoad(entityCollection, deep, DeepLoadType.Flat, System.Type.EmptyTypes);
		}
		
		/// <summary>	
		/// Deep Load the child properties of type <see cref="MaintenanceAssistant"/> objects using
		/// the specified DeepLoadType.
		/// </summary>
		/// <param name="entityCollection"><see cref="IMaintenanceAssistant"/> collection for which to load its child collections.</param>
		/// <param name="deep"><c>transactionManager</c> Specifies that child collections of the entity object should be loaded as well.</param>
		/// <param name="deepLoadType">Determines whether to use a flat or hierarchical approach when loading each child collection.</param>
		/// <param name="childTypes">Types that should be included/excluded doing a deep load.</param>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<MaintenanceAssistant> entityCollection, bool deep, Obrefen.CWW.DiscoveryDb.Data.DeepLoadType deepLoadType, params System.Type[] childTypes) 
		{
			SecurityContext.IsAuthorized("DeepLoad");
			TransactionManager transactionManager = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// The collection's items are filled in place by the provider, inside the same
				// transaction manager as any other work in the current scope.
				ConnectionScope.Current.DataProvider.MaintenanceAssistantProvider.DeepLoad(transactionManager, entityCollection, deep, deepLoadType, childTypes);
			}
			catch (Exception exception)
			{
				if ((transactionManager != null && transactionManager.IsOpen))
					transactionManager.Rollback();
				if(DomainUtil.HandleException(exception, layerExceptionPolicy))
					throw;
			}
		}
		#endregion
		
		#region DeepSave

		/// <summary>
		/// Saves the <see cref="MaintenanceAssistant"/> object and its descendants to the database.
		/// </summary>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update)]
		public override bool DeepSave(MaintenanceAssistant entity)
		{
			// The default deep save includes children with no type filter. This can touch more
			// tables than a plain Save.
			return DeepSave(entity, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Saves the MaintenanceAssistant object.
		/// </summary>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update)]
		public override bool DeepSave(MaintenanceAssistant entity, Obrefen.CWW.DiscoveryDb.Data.DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			
			// Validate the entity object
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "DeepSave");
			
			bool returnResult = false;
			TransactionManager transactionManager = null;
			try
			{
				// set the transactionmanager object 
				bool isTransacted = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				// The result is the provider's flag for the entire deep save, parents and children
				// together. A partial failure rolls everything back when this call owns the
				// transaction.
				returnResult = ConnectionScope.Current.DataProvider.MaintenanceAssistantProvider.DeepSave(transactionManager, entity, deepSaveType, childTypes);
				if ((!isTransacted) && (transactionManager != null && transactionManager.IsOpen)) transactionManager.Commit();
			}
			catch (Exception exception)
			{
				if ((transactionManager != null && transactionManager.IsOpen))
					transactionManager.Rollback();
				if(DomainUtil.HandleException(exception, layerExceptionPolicy))
					throw;
			}
			return returnResult;
		}

		/// <summary>
		/// Saves a collection of <see cref="MaintenanceAssistant"/> objects and their descendants to the database.
		/// </summary>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update)]
		public virtual bool DeepSave(TList<MaintenanceAssistant> entityCollection)
		{
			return this.DeepSave(entityCollection, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// Saves a collection of MaintenanceAssistant objects.
		/// </summary>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update)]
		public override bool DeepSave(TList<MaintenanceAssistant> entityCollection, Obrefen.CWW.DiscoveryDb.Data.DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			
			// Validate the entity object
			if (!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "DeepSave");
			
			// Insert all rows in a transaction.
			bool returnResult = false;
			TransactionManager transactionManager = null;
			try
			{
				// set the transactionmanager object 
				bool isTransacted = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				// Parents and children of every item are written under one transaction manager,
				// and the boolean result covers the whole collection.
				returnResult = ConnectionScope.Current.DataProvider.MaintenanceAssistantProvider.DeepSave(transactionManager, entityCollection, deepSaveType, childTypes);
				if ((!isTransacted) && (transactionManager != null && transactionManager.IsOpen)) transactionManager.Commit();
			}
			catch (Exception exception)
			{
				if ((transactionManager != null && transactionManager.IsOpen))
					transactionManager.Rollback();
				if(DomainUtil.HandleException(exception, layerExceptionPolicy))
					throw;
			}
			return returnResult;
		}
		#endregion
	
		#endregion
	
	
		private static SecurityContext<MaintenanceAssistant> securityContext = new SecurityContext<MaintenanceAssistant>();
		/// <summary>
		/// This policy name is passed to DomainUtil.HandleException for every error in this
		/// service. That call's return value decides whether each exception is rethrown or
		/// swallowed.
		/// </summary>
		private static readonly string layerExceptionPolicy = "NoneExceptionPolicy";
		/// <summary>
		/// False is passed to ValidateOrCreateTransaction by every read and deep-load method. The
		/// write methods use the overload without it.
		/// </summary>
		private static readonly bool noTranByDefault = false;
		/// <summary>
		/// This is the implicit page size for every overload that takes no paging arguments.
		/// Results larger than 10000 rows are cut off there without notice.
		/// </summary>
		private static readonly int defaultMaxRecords = 10000;
	}
	
} // end namespace
