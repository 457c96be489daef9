namespace Obrefen.CWW.DiscoveryDb.Services
{
	#region Using Directives
	using System;
	using System.Collections.Generic;
	using System.ComponentModel; // DataObject, DataObjectMethodAttribute
	using System.Linq; // enum extension methods

	using Microsoft.Practices.EnterpriseLibrary.Security;
	using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;

	using Obrefen.CWW.DiscoveryDb.Entities;
	using Obrefen.CWW.DiscoveryDb.Data;
	#endregion

	/// <summary>
	/// This class is the base class for any <see cref="ComputerDomainStatusStatesService"/> implementation.
	/// It exposes methods to query and execute deep queries with the underlying <see cref="Obrefen.CWW.DiscoveryDb.Data.Bases.ComputerDomainStatusStatesProviderBase">ComputerDomainStatusStatesProviderBase class</see>
	/// </summary>
	[DataObject, CLSCompliant(true)]
	public class ComputerDomainStatusStatesServiceBase : ServiceBase<ComputerDomainStatusStates, ComputerDomainStatusStatesKey>
	{	
		#region Variable Declarations

		/// <summary>
		/// The static <see cref="SecurityContext" />
		/// </summary>
		private static SecurityContext<ComputerDomainStatusStates> securityContext = new SecurityContext<ComputerDomainStatusStates>();

		/// <summary>
		/// The layer exception Policy name
		/// </summary>
		private static readonly String layerExceptionPolicy = "NoneExceptionPolicy";

		/// <summary>
		/// The value which determine if there will be a transaction per service method call or not.
		/// </summary>
		private static readonly bool noTranByDefault = false;

		/// <summary>
		/// The maximum query result.
		/// </summary>
		private static readonly int defaultMaxRecords = 10000;
		#endregion
		
		#region Constructors
		/// <summary>
		/// Creates a new <see cref="ComputerDomainStatusStatesServiceBase"/> instance.
		/// </summary>
		public ComputerDomainStatusStatesServiceBase() : base() {}			
		#endregion

		#region Helper Methods

		/// <summary>
		/// A simple factory method to create an instance of the <see cref="ComputerDomainStatusStates" /> object.
		/// </summary>
		public static ComputerDomainStatusStates CreateComputerDomainStatusStates(int ds_DomStatusCode, string ds_DomStatusStr)
		{
			// Only the two code fields are set. Every other property keeps the default the
			// entity's own constructor gives it, so the result may still fail IsValid when later
			// passed to Insert or Save.
			ComputerDomainStatusStates entity = new ComputerDomainStatusStates();
			entity.Ds_DomStatusCode = ds_DomStatusCode;
			entity.Ds_DomStatusStr = ds_DomStatusStr;
			return entity;
		}

		/// <summary>
		/// Gets the security context.
		/// </summary>
		/// <value>The security context.</value>
		public static SecurityContext<ComputerDomainStatusStates> SecurityContext
        {
			// A single static context is shared by every instance of this service and by derived
			// classes. The authorization names checked below are the same for all callers.
			get { return ComputerDomainStatusStatesServiceBase.securityContext; }
		}
		#endregion
		
		#region Get By Methods
			
		/// <summary>
		/// Gets a <see cref="ComputerDomainStatusStates"/> instance from the persistent datastore based on the key provided.
		/// </summary>
		/// <remarks>This service method does not expose transaction management and does not invoke within a provider transaction.</remarks>
		/// <param name="key">A unique <see cref="ComputerDomainStatusStates"/> identifier instance </param>
		/// <returns>
		/// A <see cref="ComputerDomainStatusStates"/> instance that matches the key provided.
		/// </returns>
		[DataObjectMethodAttribute(DataObjectMethodType.Select)]
		public override ComputerDomainStatusStates Get(ComputerDomainStatusStatesKey key)
		{	
			// The key is dereferenced without a check, so a null key throws NullReferenceException
			// before any authorization or database work.
			return GetByDs_DomStatusCode(key.Ds_DomStatusCode);
		}
		
		/// <summary>
		/// Gets a <see cref="ComputerDomainStatusStates"/> instance from the persistent datastore based on the key provided.
		/// </summary>
		/// <remarks>This service method does not expose transaction management and does not invoke within a provider transaction.</remarks>
		/// <param name="ds_DomStatusCode">ds_DomStatusCode</param>
		/// <returns>
		/// A <see cref="ComputerDomainStatusStates"/> instance that matches the key provided.
		/// </returns>
		[DataObjectMethodAttribute(DataObjectMethodType.Select)]
		public virtual ComputerDomainStatusStates GetByDs_DomStatusCode(int ds_DomStatusCode)
		{
			int count = -1;
			// This overload reads at most defaultMaxRecords (10000) rows from start 0. The total
			// count the provider returns is thrown away.
			return GetByDs_DomStatusCode(ds_DomStatusCode, 0, ComputerDomainStatusStatesServiceBase.defaultMaxRecords, out count);
		}
		
		/// <summary>
		/// Gets a <see cref="ComputerDomainStatusStates"/> instance from the persistent datastore based on the key provided.
		/// </summary>
		/// <remarks>This service method does not expose transaction management and does not invoke within a provider transaction.</remarks>
		/// <param name="ds_DomStatusCode">ds_DomStatusCode</param>
		/// <param name="start">The starting item index of the query, used for paging purposes ( Default = 0 ).</param>
		/// <param name="pageLength">The number of query results that is returned, used for paging purposes ( Default = int.MaxValue ).</param>
		/// <param name="totalCount">See <see cref="MSDN"/> for explaination on how to use this.</param>
		/// <returns>
		/// A <see cref="ComputerDomainStatusStates"/> instance that matches the key provided.
		/// </returns>
		[DataObjectMethodAttribute(DataObjectMethodType.Select)]
		public virtual ComputerDomainStatusStates GetByDs_DomStatusCode(int ds_DomStatusCode, int start, int pageLength, out int totalCount)
		{
			// Authorization is checked under the name "GetByDs_DomStatusCode" before any
			// connection or transaction is touched.
			SecurityContext.IsAuthorized("GetByDs_DomStatusCode");
			// The count is preset to -1, so a caller can tell that no count was produced when the
			// provider throws and the handler swallows the exception.
			totalCount = -1;
			ComputerDomainStatusStates entity = null;
			TransactionManager transactionManager = null;
			try 
			{
				// Read methods pass noTranByDefault (false) here and never commit. Whatever
				// transaction this returns is left for its owner to finish.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(ComputerDomainStatusStatesServiceBase.noTranByDefault);
				entity = ConnectionScope.Current.DataProvider.ComputerDomainStatusStatesProvider.GetByDs_DomStatusCode(transactionManager, ds_DomStatusCode, start, pageLength, out totalCount);
			}
			catch(Exception exception)
			{
				// The rollback is not limited to a transaction this call opened. If the caller's
				// ambient transaction is open, it is rolled back as well.
				if(transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				// The exception is rethrown only when the policy handler returns true. Otherwise
				// the method falls through and returns null.
				if (DomainUtil.HandleException(exception, ComputerDomainStatusStatesServiceBase.layerExceptionPolicy))
				throw;
			}
			// Returns null when no row matches the code, and also when a handled exception was
			// swallowed.
			return entity;
		}
						
		#endregion	
		
		#region Get All Methods
		
		/// <summary>
		///  Gets All ComputerDomainStatusStates rows from the datasource. if the count is 0 then all rows are returned
		/// </summary>
		/// <remarks>This service method does not expose transaction management and does not invoke within a provider transaction.</remarks>
		/// <returns>A<see cref="ComputerDomainStatusStates"/> instance</returns>
		public override TList<ComputerDomainStatusStates> GetAll()
		{
			int totalCount = -1;
		    // Despite the summary, this returns at most 10000 rows (0 to defaultMaxRecords), not
		    // every row in the table.
		    return GetAll(0, ComputerDomainStatusStatesServiceBase.defaultMaxRecords, out totalCount);
		}

		/// <summary>
		///  Gets All ComputerDomainStatusStates rows from the datasource. if the count is 0 then all rows are returned
		/// </summary>
		/// <remarks>This service method does not expose transaction management and does not invoke within a provider transaction.</remarks>
		/// <returns>A<see cref="ComputerDomainStatusStates"/> instance</returns>
		public virtual TList<ComputerDomainStatusStates> GetAll(int start, int pageLength, out int totalCount)
		{
			// Authorization is checked under the name "GetAll". The same pattern below uses the
			// method's own name for each operation.
			SecurityContext.IsAuthorized("GetAll");
			TList<ComputerDomainStatusStates> entityCollection = null;
			totalCount = -1;
			TransactionManager transactionManager = null;
			try 
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(ComputerDomainStatusStatesServiceBase.noTranByDefault);
				// The provider fills totalCount with the full row count, which can exceed the page
				// size. For example, 25000 rows read with start 0 and pageLength 10000 give 10000
				// entities and a totalCount of 25000.
				entityCollection = ConnectionScope.Current.DataProvider.ComputerDomainStatusStatesProvider.GetAll(transactionManager, start, pageLength, out totalCount);
			}
			catch(Exception exception)
			{
				if(transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(exception, ComputerDomainStatusStatesServiceBase.layerExceptionPolicy))
				throw;
			}
			// Returns null rather than an empty list when a handled exception was swallowed.
			return entityCollection;
		}
		#endregion
		
		#region Paged Methods
		
		/// <summary>
		/// Gets paged ComputerDomainStatusStates rows of a given size from the datasource. 
		/// </summary>
		/// <remarks>This service method does not expose transaction management and does not invoke within a provider transaction.</remarks>
		/// <param name="totalCount">The total number of rows in the query</param>
		/// <returns>A paged TList&lt;ComputerDomainStatusStates&gt;ject. if you need a list of all objects TList&lt;ComputerDomainStatusStates&gt; then just use the method that does not take the count parameter</returns>
		public virtual TList<ComputerDomainStatusStates> GetPaged(out int totalCount)
		{
			// Passing null for both the where clause and the order selects all rows in the
			// provider's default order, capped at 10000.
			return GetPaged(null, null, 0, ComputerDomainStatusStatesServiceBase.defaultMaxRecords, out totalCount);
		}

		/// <summary>
		/// Gets paged ComputerDomainStatusStates rows of a given size from the datasource and restricts resultset with supplied <paramref name="start"/> index and <paramref name="pageLength"/>. 
		/// </summary>
		/// <remarks>This service method does not expose transaction management and does not invoke within a provider transaction.</remarks>
		/// <param name="start">The starting item index of the query, used for paging purposes ( Default = 0 ).</param>
		/// <param name="pageLength">The number of query results that is returned, used for paging purposes ( Default = int.MaxValue ).</param>
		/// <param name="totalCount">The total number of rows in the query</param>
		/// <returns>A paged TList&lt;ComputerDomainStatusStates&gt;ject. if you need a list of all objects TList&lt;ComputerDomainStatusStates&gt; then just use the method that does not take the count parameter</returns>
		public virtual TList<ComputerDomainStatusStates> GetPaged(int start, int pageLength, out int totalCount)
		{
			return GetPaged(null, null, start, pageLength, out totalCount);
		}
		
		/// <summary>
		///  Gets a page of ComputerDomainStatusStates rows from the datasource with a supplied where clause.
		/// </summary>
		/// <param name="whereClause"> </param>
		/// <param name="orderBy"> </param>
		/// <param name="start">The starting item index of the query, used for paging purposes ( Default = 0 ).</param>
		/// <param name="pageLength">The number of query results that is returned, used for paging purposes ( Default = int.MaxValue ).</param>
		/// <param name="totalCount">The total number of rows in the query</param>
		/// <remarks>This service method does not expose transaction management and does not invoke within a provider transaction.</remarks>
		/// <returns>A<see cref="ComputerDomainStatusStates"/> instance</returns>
		public override TList<ComputerDomainStatusStates> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetPaged");
			TList<ComputerDomainStatusStates> entityCollection = null;
			totalCount = -1;
			TransactionManager transactionManager = null;
			try 
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(ComputerDomainStatusStatesServiceBase.noTranByDefault);
				// The where and order strings go to the provider unchanged. Whatever checks apply
				// to them are made there, not in this layer.
				entityCollection = ConnectionScope.Current.DataProvider.ComputerDomainStatusStatesProvider.GetPaged(transactionManager, whereClause, orderBy, start, pageLength, out totalCount);
			}
			catch(Exception exception)
			{
				if(transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(exception, ComputerDomainStatusStatesServiceBase.layerExceptionPolicy))
				throw;
			}
			// Returns null when a handled exception was swallowed, and totalCount then stays -1.
			return entityCollection;
		}
		
		/// <summary>
		///  Gets total row count
		/// </summary>
		/// <param name="whereClause">Where clause</param>
		/// <param name="totalCount">The total number of records</param>
		/// <remarks>This service method does not expose transaction management and does not invoke within a provider transaction.</remarks>
		/// <returns></returns>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// A full page of up to 10000 entities is loaded only to read the count. The loaded
			// rows are discarded.
			this.GetPaged(whereClause, null, 0, ComputerDomainStatusStatesServiceBase.defaultMaxRecords, out totalCount);
			// The same number is returned through both the out parameter and the return value.
			return totalCount;
		}
		#endregion	
					
		#region Find Methods
		/// <summary>
		/// Finds rows in the datasource that satisfies the specified SQL-92 compliant <c>WHERE</c> clause.
		/// </summary>
		/// <remarks>This service method does not expose transaction management and does not invoke within a provider transaction.</remarks>
		/// <param name="whereClause">Specifies the condition for retrieving a record or set of records.</param>
		/// <returns>A list of ComputerDomainStatusStates objects.</returns>
		public virtual TList<ComputerDomainStatusStates> Find(string whereClause)
		{
			int count = -1;
			// The where clause is passed straight through to the provider, with start 0 and a cap
			// of 10000 rows.
			return Find(whereClause, 0, ComputerDomainStatusStatesServiceBase.defaultMaxRecords, out count);
		}

		/// <summary>
		/// Finds rows in the datasource that satisfies the specified SQL-92 compliant <c>WHERE</c> clause and restricts resultset with supplied <paramref name="start"/> index and <paramref name="pageLength"/>.
		/// </summary>
		/// <remarks>This service method does not expose transaction management and does not invoke within a provider transaction.</remarks>
		/// <remarks>Since we are using start and pageLength startRow will be zero. Hence this row will be ignored.</remarks>
		/// <param name="whereClause">Specifies the condition for retrieving a record or set of records.</param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the result set.</param>
		/// <param name="start">The starting item index of the query, used for paging purposes ( Default = 0 ).</param>
		/// <param name="pageLength">The number of query results that is returned, used for paging purposes ( Default = int.MaxValue ).</param>
		/// <param name="totalCount">The total number of rows in the query</param>
		/// <returns>A list of ComputerDomainStatusStates objects.</returns>
		public override TList<ComputerDomainStatusStates> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			// This string overload and the parameter-collection overload both check the single
			// name "Find", so one permission grants both.
			SecurityContext.IsAuthorized("Find");
			TList<ComputerDomainStatusStates> entityCollection = null;
			totalCount = -1;
			TransactionManager transactionManager = null;
			try 
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(ComputerDomainStatusStatesServiceBase.noTranByDefault);
				entityCollection = ConnectionScope.Current.DataProvider.ComputerDomainStatusStatesProvider.Find(transactionManager, whereClause, start, pageLength, out totalCount);
			}
			catch(Exception exception)
			{
				if(transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(exception, ComputerDomainStatusStatesServiceBase.layerExceptionPolicy))
				throw;
			}
			return entityCollection;
    	}
    	/// <summary>
		/// Gets rows from the datasource based on the specified WHERE clause.
		/// </summary>
		/// <param name="parameters"><see cref="Obrefen.CWW.DiscoveryDb.Data.SqlFilterParameters">SqlFilterParameters</see></param>
		/// <returns>Typed <see cref="TList&lt;ComputerDomainStatusStates&gt;"/>  instance.</returns>
		public virtual TList<ComputerDomainStatusStates> Find(SqlFilterParameterCollection parameters)
		{
			 // A null order leaves the sort to the provider.
			 return Find(parameters, null);
		}
		
    	/// <summary>
		/// Gets rows from the datasource based on the specified WHERE clause.
		/// </summary>
		/// <param name="parameters"><see cref="Obrefen.CWW.DiscoveryDb.Data.SqlFilterParameters">SqlFilterParameters</see></param>
		/// <param name="orderBy">Order specifications</param>
		/// <returns>Typed <see cref="TList&lt;ComputerDomainStatusStates&gt;"/>  instance.</returns>
		public virtual TList<ComputerDomainStatusStates> Find(SqlFilterParameterCollection parameters, string orderBy)
		{
			// The count starts at 0 here but is always overwritten, first with -1 and then by the
			// provider.
			int count = 0;
			return Find(parameters, orderBy, 0, ComputerDomainStatusStatesServiceBase.defaultMaxRecords, out count);
		}
		
    	/// <summary>
		/// Gets rows from the datasource based on the specified WHERE clause.
		/// </summary>
		/// <param name="parameters"><see cref="Obrefen.CWW.DiscoveryDb.Data.SqlFilterParameters">SqlFilterParameters</see></param>
		/// <param name="orderBy">Order specifications</param>
		/// <param name="start">The starting item index of the query, used for paging purposes ( Default = 0 ).</param>
		/// <param name="pageLength">The number of query results that is returned, used for paging purposes ( Default = int.MaxValue ).</param>
		/// <param name="count">out. The total number of rows in the query</param>
		/// <returns>Typed <see cref="TList&lt;ComputerDomainStatusStates&gt;"/>  instance.</returns>
		public virtual TList<ComputerDomainStatusStates> Find(SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SecurityContext.IsAuthorized("Find");
			TransactionManager transactionManager = null;
			TList<ComputerDomainStatusStates> entityCollection = null;
			count = -1;
			try 
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(ComputerDomainStatusStatesServiceBase.noTranByDefault);
				// The filter collection is handed to the provider, which builds the condition from
				// it.
				entityCollection = ConnectionScope.Current.DataProvider.ComputerDomainStatusStatesProvider.Find(transactionManager, parameters, orderBy, start, pageLength, out count);
			}
			catch(Exception exception)
			{
				if(transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(exception, ComputerDomainStatusStatesServiceBase.layerExceptionPolicy))
				throw;
			}
			// Returns null when a handled exception was swallowed.
			return entityCollection;
		}
		#endregion		
				
		#region Insert Methods

		/// <summary>
		/// Inserts a <see cref="ComputerDomainStatusStates"/> instance into the persistent datastore. Using a provider level transaction.
		/// </summary>
		/// <param name="entity">A <see cref="ComputerDomainStatusStates"/> instance</param>
		/// <returns>true is successful.</returns>
		[DataObjectMethodAttribute(DataObjectMethodType.Insert)]
		public override bool Insert(ComputerDomainStatusStates entity)
		{
			// Authorization is checked before validation, so an unauthorized caller never learns
			// whether the entity was valid.
			SecurityContext.IsAuthorized("Insert");
			// Validation runs before any transaction is opened, so invalid input leaves the
			// connection scope untouched. A null entity throws NullReferenceException here.
			if(!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Insert", entity.Error);
			}
			TransactionManager transactionManager = null;
			bool returnResult = false;
			try
			{
				// This must be read before ValidateOrCreateTransaction. Afterwards a transaction
				// always exists, and the call could no longer tell whether it owns the
				// transaction.
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				returnResult = ConnectionScope.Current.DataProvider.ComputerDomainStatusStatesProvider.Insert(transactionManager, entity);
				// The call commits only when it opened the transaction itself. Inside a caller's
				// transaction the insert stays pending until that caller commits.
				if(!hasTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception exception)
			{
				if(transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(exception, ComputerDomainStatusStatesServiceBase.layerExceptionPolicy))
				throw;
			}
			// This is false when a handled exception was swallowed, the same value a failed insert
			// returns.
			return returnResult;
		}
		
		/// <summary>
		/// Inserts a TList<ComputerDomainStatusStates> instance into the persistent datastore. Using a provider level transaction.
		/// </summary>
		/// <param name="entityCollection">A <see cref="ComputerDomainStatusStates"/> instance</param>
		/// <returns>true if successful.</returns>
		[DataObjectMethodAttribute(DataObjectMethodType.Insert)]
		public virtual TList<ComputerDomainStatusStates> Insert(TList<ComputerDomainStatusStates> entityCollection)
		{
			SecurityContext.IsAuthorized("Insert");
			// The whole collection must be valid, so one bad entity rejects the batch and the
			// errors of all invalid items are gathered into the exception.
			if(!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList(entityCollection));
			}
			TransactionManager transactionManager = null;
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				// The provider's own result is ignored. Success shows only as the absence of an
				// exception.
				ConnectionScope.Current.DataProvider.ComputerDomainStatusStatesProvider.Insert(transactionManager, entityCollection);
				// All rows are written in one transaction, so when this call owns it, a failure
				// rolls back the whole batch together.
				if(!hasTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception exception)
			{
				if(transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(exception, ComputerDomainStatusStatesServiceBase.layerExceptionPolicy))
				throw;
			}
			// The same list instance that was passed in is returned, carrying whatever state the
			// provider set on its items.
			return entityCollection;
		}
		#endregion
		
		#region Update Methods
		/// <summary>
		/// Updates an existing <see cref="ComputerDomainStatusStates"/> instance into the persistent datastore. Using a provider level transaction.
		/// </summary>
		/// <param name="entity">A <see cref="ComputerDomainStatusStates"/> instance</param>
		/// <returns>true is successful.</returns>
		[DataObjectMethodAttribute(DataObjectMethodType.Update)]
		public override bool Update(ComputerDomainStatusStates entity)
		{
			SecurityContext.IsAuthorized("Update");
			// Validation happens before the transaction and throws EntityNotValidException
			// carrying the entity's own error text.
			if(!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Update", entity.Error);
			}
			TransactionManager transactionManager = null;
			bool returnResult = false;
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				returnResult = ConnectionScope.Current.DataProvider.ComputerDomainStatusStatesProvider.Update(transactionManager, entity);
				// The call commits only if it opened the transaction itself. Otherwise the change
				// is committed or rolled back with the caller's transaction.
				if(!hasTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception exception)
			{
				if(transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(exception, ComputerDomainStatusStatesServiceBase.layerExceptionPolicy))
				throw;
			}
			return returnResult;
		}
				
		/// <summary>
		/// Updates a list of  <see cref="ComputerDomainStatusStates"/> instances into the persistent datastore.
		/// </summary>
		/// <param name="entityCollection">A  TList&lt;ComputerDomainStatusStates&gt; instance</param>
		/// <returns>true if successful.</returns>
		[DataObjectMethodAttribute(DataObjectMethodType.Update)]
		public virtual TList<ComputerDomainStatusStates> Update(TList<ComputerDomainStatusStates> entityCollection)
		{
			SecurityContext.IsAuthorized("Update");
			// One invalid item rejects the whole update, and nothing is sent to the provider.
			if(!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList(entityCollection));
			}
			TransactionManager transactionManager = null;
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				// The provider's return value is ignored, so callers must rely on exceptions to
				// detect a failure.
				ConnectionScope.Current.DataProvider.ComputerDomainStatusStatesProvider.Update(transactionManager, entityCollection);
				if(!hasTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception exception)
			{
				if(transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(exception, ComputerDomainStatusStatesServiceBase.layerExceptionPolicy))
				throw;
			}
			return entityCollection;
		}

		/// <summary>
		/// Saves a <see cref="ComputerDomainStatusStates"/> instance into the persistent datastore. using a provider level transaction.
		/// </summary>
		/// <param name="entity">A <see cref="ComputerDomainStatusStates"/> instance</param>
		/// <returns>true is successful.</returns>
		[DataObjectMethodAttribute(DataObjectMethodType.Update)]
		public override ComputerDomainStatusStates Save(ComputerDomainStatusStates entity)
		{
			SecurityContext.IsAuthorized("Save");
			// Save needs a valid entity just as Insert and Update do. Whether it inserts or
			// updates is left to the provider.
			if(!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Save", entity.Error);
			}
			TransactionManager transactionManager = null;
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				ConnectionScope.Current.DataProvider.ComputerDomainStatusStatesProvider.Save(transactionManager, entity);
				if(!hasTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception exception)
			{
				if(transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(exception, ComputerDomainStatusStatesServiceBase.layerExceptionPolicy))
				throw;
			}
			// The same entity instance is returned. It is returned even when a handled exception
			// was swallowed, so a returned entity does not prove the save succeeded.
			return entity;
		}

		/// <summary>
		/// Saves the specified entity collection.
		/// </summary>
		/// <param name="entityCollection">The entity collection.</param>
		/// <returns>true is successful.</returns>
		[DataObjectMethodAttribute(DataObjectMethodType.Update)]
		public virtual TList<ComputerDomainStatusStates> Save(TList<ComputerDomainStatusStates> entityCollection)
		{
			SecurityContext.IsAuthorized("Save");
			// The whole list is validated up front, so no item is saved if any item is invalid.
			if(!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList(entityCollection));
			}
			TransactionManager transactionManager = null;
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				ConnectionScope.Current.DataProvider.ComputerDomainStatusStatesProvider.Save(transactionManager, entityCollection);
				if(!hasTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception exception)
			{
				if(transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(exception, ComputerDomainStatusStatesServiceBase.layerExceptionPolicy))
				throw;
			}
			// The list passed in is returned, even when a handled exception was swallowed.
			return entityCollection;
		}

  		#endregion		
		
		#region Delete Methods
		
		/// <summary>
		/// Deletes a <see cref="ComputerDomainStatusStates"/> instance from the persistent datastore.
		/// </summary>
		/// <param name="entity">A <see cref="ComputerDomainStatusStates"/> instance</param>
 		/// <returns>Returns true if operation suceeded.</returns>
		[DataObjectMethodAttribute(DataObjectMethodType.Delete)]
		public override bool Delete(ComputerDomainStatusStates entity)
		{
			SecurityContext.IsAuthorized("Delete");
			// Deleting by entity requires the entity to pass validation. Deleting by code in
			// Delete(int) has no such check.
			if(!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Delete", entity.Error);
			}
			TransactionManager transactionManager = null;
			bool returnResult = false;
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				returnResult = ConnectionScope.Current.DataProvider.ComputerDomainStatusStatesProvider.Delete(transactionManager, entity);
				// The call commits only if it opened the transaction. Within a caller's
				// transaction the delete is undone if that caller rolls back.
				if(!hasTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception exception)
			{
				if(transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(exception, ComputerDomainStatusStatesServiceBase.layerExceptionPolicy))
				throw;
			}
			return returnResult;
		}

		/// <summary>
		/// Deletes a list of <see cref="ComputerDomainStatusStates"/> instances from the persistent datastore.
		/// </summary>
		/// <param name="entityCollection">A  <see cref="ComputerDomainStatusStates"/> instance</param>
		/// <returns>A <see cref="TList&lt;ComputerDomainStatusStates&gt;"/>  instance</returns>
		[DataObjectMethodAttribute(DataObjectMethodType.Delete)]
		public virtual TList<ComputerDomainStatusStates> Delete(TList<ComputerDomainStatusStates> entityCollection)
		{
			SecurityContext.IsAuthorized("Delete");
			// Every entity in the list must be valid before any delete is attempted.
			if(!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList(entityCollection));
			}
			TransactionManager transactionManager = null;
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				ConnectionScope.Current.DataProvider.ComputerDomainStatusStatesProvider.Delete(transactionManager, entityCollection);
				if(!hasTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception exception)
			{
				if(transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(exception, ComputerDomainStatusStatesServiceBase.layerExceptionPolicy))
				throw;
			}
			// The list itself is returned. Whether each row was actually removed is not reported.
			return entityCollection;
		}

				
		/// <summary>
		/// Deletes a <see cref="ComputerDomainStatusStates"/> instance from the persistent datastore.
		/// </summary>
		/// <param name="key">A unique <see cref="ComputerDomainStatusStates"/> identifier instance </param>
		/// <returns>Returns true if operation suceeded.</returns>
		public bool Delete(ComputerDomainStatusStatesKey key)
		{
			// A null key throws NullReferenceException here. Otherwise the call goes to
			// Delete(int), which checks authorization and skips validation.
			return Delete(key.Ds_DomStatusCode);
		}
		
		/// <summary>
		/// Deletes a <see cref="ComputerDomainStatusStates"/> instance from the persistent datastore.
		/// </summary>
		/// <param name="ds_DomStatusCode">ds_DomStatusCode</param>
		/// <returns>Returns true if operation suceeded.</returns>
		[DataObjectMethodAttribute(DataObjectMethodType.Delete)]
		public virtual bool Delete(int ds_DomStatusCode)
		{
			SecurityContext.IsAuthorized("Delete");
			bool returnResult = false;
			TransactionManager transactionManager = null;
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				// This returns whatever the provider reports for the code, for example when no row
				// has that code.
				returnResult = ConnectionScope.Current.DataProvider.ComputerDomainStatusStatesProvider.Delete(transactionManager, ds_DomStatusCode);
				if(!hasTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception exception)
			{
				if(transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(exception, ComputerDomainStatusStatesServiceBase.layerExceptionPolicy))
				throw;
			}
			return returnResult;
		}
				
		#endregion
		
		#region DeepLoad Methods
		/// <summary>
		/// Deep Loads a <see cref="ComputerDomainStatusStates"/> instance from the persistent datastore based on the key provided.
		/// </summary>
		/// <remarks>This service method does not expose transaction management and does not invoke within a provider transaction.</remarks>
		/// <param name="ds_DomStatusCode">ds_DomStatusCode</param>
		/// <param name="deep">Deprecated, please use <c>DeepLoadType.IncludeChildren</c> and pass it to the <c>deepLoadType</c> parameter instead</param>
		/// <param name="deepLoadType">The <see cref="Obrefen.CWW.DiscoveryDb.Data.DeepLoadType">type</see> of DeepLoad to invoke, </param>
		/// <param name="childTypes">Type[] collection object that describes what associated (composite) objects to load with the main entity</param>
		/// <returns>A <see cref="ComputerDomainStatusStates"/> instance that matches the key provided.</returns>
		[DataObjectMethodAttribute(DataObjectMethodType.Select)]
		public virtual ComputerDomainStatusStates DeepLoadByDs_DomStatusCode(int ds_DomStatusCode, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			// The caller needs "DeepLoadByDs_DomStatusCode" here, then "GetByDs_DomStatusCode"
			// inside the get, then "DeepLoad". All three names must be granted for the call to get
			// through.
			SecurityContext.IsAuthorized("DeepLoadByDs_DomStatusCode");
			bool hasTransaction = ConnectionScope.Current.HasTransaction;
			// The get runs without a transaction of its own. The deep load that follows opens or
			// joins one separately, so the two reads are not guaranteed to see one snapshot.
			var entity = this.GetByDs_DomStatusCode(ds_DomStatusCode);
			// If no row has that code, null is returned and no deep load is attempted.
			if (entity != null)
			{
				DeepLoad(entity, deep, deepLoadType, childTypes);
			}
			return entity;
		}
		
		/// <summary>
		/// Deep Loads the specified entity.
		/// </summary>
		/// <param name="entity">A <see cref="ComputerDomainStatusStates"/> instance that should load with the related entites.</param>
		[DataObjectMethodAttribute(DataObjectMethodType.Select)]
		public virtual void DeepLoad(ComputerDomainStatusStates entity)
		{
			// EmptyTypes with IncludeChildren leaves the choice of child types to the provider's
			// meaning of an empty list.
			this.DeepLoad(entity, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Loads the specified entity.
		/// </summary>
		/// <param name="entity">A <see cref="ComputerDomainStatusStates"/> instance that should load with the related entites.</param>
		/// <param name="deep">Deprecated, please use <c>DeepLoadType.IncludeChildren</c> and pass it to the <c>deepLoadType</c> parameter instead</param>
		[DataObjectMethodAttribute(DataObjectMethodType.Select)]
		public virtual void DeepLoad(ComputerDomainStatusStates entity, bool deep)
		{
			DeepLoad(entity, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);		
		}
		
		/// <summary>
		/// Deep Loads the specified entity.
		/// </summary>
		/// <param name="entity">A <see cref="ComputerDomainStatusStates"/> instance that should load with the related entites.</param>
		/// <param name="deep">Deprecated, please use <c>DeepLoadType.IncludeChildren</c> and pass it to the <c>deepLoadType</c> parameter instead</param>
		/// <param name="deepLoadType">The <see cref="Obrefen.CWW.DiscoveryDb.Data.DeepLoadType">type</see> of DeepLoad to invoke, </param>
		/// <param name="childTypes">Type[] collection object that describes what associated (composite) objects to load with the main entity</param>
		[DataObjectMethodAttribute(DataObjectMethodType.Select)]
		public virtual void DeepLoad(ComputerDomainStatusStates entity, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
			TransactionManager transactionManager = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(ComputerDomainStatusStatesServiceBase.noTranByDefault);
				// The related data is loaded into the entity that was passed in. Nothing is
				// returned, so the caller must keep its own reference.
				ConnectionScope.Current.DataProvider.ComputerDomainStatusStatesProvider.DeepLoad(transactionManager, entity, deep, deepLoadType, childTypes);
			}
			catch(Exception exception)
			{
				if(transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(exception, ComputerDomainStatusStatesServiceBase.layerExceptionPolicy))
				throw;
			}
		}
		
		/// <summary>
		/// Deep Loads the List of <see cref="ComputerDomainStatusStates"/> instances based on a supplied DataTable.
		/// </summary>
		/// <param name="entityCollection">A <see cref="TList&lt;ComputerDomainStatusStates&gt;"/> instance</param>
		[DataObjectMethodAttribute(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<ComputerDomainStatusStates> entityCollection)
		{
			// The same defaults as the single-entity overload are used: not deep, IncludeChildren,
			// and no explicit child types.
			this.DeepLoad(entityCollection, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);		
		}
		
		/// <summary>
		/// Deep Loads the List of <see cref="ComputerDomainStatusStates"/> instances based on a supplied DataTable.
		/// </summary>
		/// <param name="entityCollection">A <see cref="TList&lt;ComputerDomainStatusStates&gt;"/> instance</param>
		/// <param name="deep">Deprecated, please use <c>DeepLoadType.IncludeChildren</c> and pass it to the <c>deepLoadType</c> parameter instead</param>
		[DataObjectMethodAttribute(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<ComputerDomainStatusStates> entityCollection, bool deep)
		{
			DeepLoad(entityCollection, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);		
		}
		
		/// <summary>
		/// Deep Loads the List of <see cref="ComputerDomainStatusStates"/> instances based on a supplied DataTable.
		/// </summary>
		/// <param name="entityCollection">A <see cref="TList&lt;ComputerDomainStatusStates&gt;"/> instance</param>
		/// <param name="deep">Deprecated, please use <c>DeepLoadType.IncludeChildren</c> and pass it to the <c>deepLoadType</c> parameter instead</param>
		/// <param name="deepLoadType">The <see cref="Obrefen.CWW.DiscoveryDb.Data.DeepLoadType">type</see> of DeepLoad to invoke, </param>
		/// <param name="childTypes">Type[] collection object that describes what associated (composite) objects to load with the main entity</param>
		[DataObjectMethodAttribute(DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<ComputerDomainStatusStates> entityCollection, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
			TransactionManager transactionManager = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(ComputerDomainStatusStatesServiceBase.noTranByDefault);
				// Each entity in the list is filled with its related data in place. A swallowed
				// exception can leave some entities loaded and others not.
				ConnectionScope.Current.DataProvider.ComputerDomainStatusStatesProvider.DeepLoad(transactionManager, entityCollection, deep, deepLoadType, childTypes);
			}
			catch(Exception exception)
			{
				if(transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(exception, ComputerDomainStatusStatesServiceBase.layerExceptionPolicy))
				throw;
			}
		}
		#endregion
		
		#region DeepSave Methods
		/// <summary>
		/// Deep Save the <see cref="ComputerDomainStatusStates"/> instance based on the composite objects that you have configured using child types parameter.
		/// </summary>
		/// <param name="entity">A <see cref="ComputerDomainStatusStates"/> instance</param>
		/// <remarks>Using the variable argument childTypes parameter, you specifiy the child (composite objects) types to be saved in a single method call.
		/// Insert or update operations is transactional in nature - All actions will be either committed or rolled back.</remarks>
		/// <returns>Returns true if the operation is successful.</returns>
 		[DataObjectMethodAttribute(DataObjectMethodType.Update)]
		public override bool DeepSave(ComputerDomainStatusStates entity)
		{
			// This delegates with IncludeChildren and no explicit child types. What that
			// combination saves is decided by the provider.
			return DeepSave(entity, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);				
		}

		/// <summary>
		/// Deep Save the <see cref="ComputerDomainStatusStates"/> instance based on the type of Deepsave that you specify.
		/// </summary>
		/// <param name="entity">A <see cref="ComputerDomainStatusStates"/> instance</param>
		/// <param name="deepSaveType">The <see cref="Obrefen.CWW.DiscoveryDb.Data.DeepSaveType">type</see> of DeepSave to invoke, </param>
		/// <param name="childTypes">Type[] collection object that describes what associated (composite) objects to save with the parent entity</param>
		/// <returns>Returns true if the operation is successful.</returns>
 		[DataObjectMethodAttribute(DataObjectMethodType.Update)]
		public override bool DeepSave(ComputerDomainStatusStates entity, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			// Unlike the other write methods, this exception carries no error text, so the details
			// must be read from the entity itself.
			if(!entity.IsValid)
				throw new EntityNotValidException(entity, "DeepSave");
			bool returnResult = false;
			TransactionManager transactionManager = null;
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				// The parent and its children are saved in one transaction. When this call owns
				// it, a failure rolls back every one of their writes.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				returnResult = ConnectionScope.Current.DataProvider.ComputerDomainStatusStatesProvider.DeepSave(transactionManager, entity, deepSaveType, childTypes);
				// The call commits only if it opened the transaction. A caller's transaction keeps
				// the whole deep save pending until that caller commits.
				if(!hasTransaction && transactionManager != null && transactionManager.IsOpen)  transactionManager.Commit();
			}
			catch(Exception exception)
			{
				if(transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(exception, ComputerDomainStatusStatesServiceBase.layerExceptionPolicy))
				throw;
			}
			// This is false both when the provider reports failure and when a handled exception
			// was swallowed.
			return returnResult;
		}
		

		/// <summary>
		/// Deep Saves the <see cref="ComputerDomainStatusStates"/> collection.
		/// </summary>
		/// <param name="entityCollection">The <see cref="ComputerDomainStatusStates"/> collection to save changes to.</param>
		/// <remarks>Using the variable argument childTypes parameter, you specifiy the child (composite objects) types to be saved in a single method call.
		/// Insert or update operations is transactional in nature - All actions will be either committed or rolled back.</remarks>
		/// <returns>Returns true if the operation is successful.</returns>
 		[DataObjectMethodAttribute(DataObjectMethodType.Update)]
		public virtual bool DeepSave(TList<ComputerDomainStatusStates> entityCollection)
		{
			// This delegates with IncludeChildren and no explicit child types.
			return DeepSave(entityCollection, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);				
		}

		/// <summary>
		/// Deep Saves the <see cref="ComputerDomainStatusStates"/> collection based on the type of Deepsave that you specify.
		/// </summary>
		/// <param name="entityCollection">The <see cref="ComputerDomainStatusStates"/> collection to save changes to.</param>
		/// <param name="deepSaveType">The <see cref="Obrefen.CWW.DiscoveryDb.Data.DeepSaveType">type</see> of DeepSave to invoke, </param>
		/// <param name="childTypes">Type[] collection object that describes what associated (composite) objects to load with the main entity</param>
		/// <returns>Returns true if the operation is successful.</returns>
 		[DataObjectMethodAttribute(DataObjectMethodType.Update)]
		public override bool DeepSave(TList<ComputerDomainStatusStates> entityCollection, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			// One invalid entity rejects the whole deep save before a transaction is opened, and
			// the exception carries no error text.
			if(!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "DeepSave");
			bool returnResult = false;
			TransactionManager transactionManager = null;
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				// All entities and their children are written under the same transaction manager,
				// so the batch commits or rolls back as a unit when this call owns it.
				returnResult = ConnectionScope.Current.DataProvider.ComputerDomainStatusStatesProvider.DeepSave(transactionManager, entityCollection, deepSaveType, childTypes);
				if(!hasTransaction && transactionManager != null && transactionManager.IsOpen)  transactionManager.Commit();
			}
			catch(Exception exception)
			{
				if(transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(exception, ComputerDomainStatusStatesServiceBase.layerExceptionPolicy))
				throw;
			}
			// This is the provider's result for the whole collection, or false when a handled
			// exception was swallowed.
			return returnResult;
		}
		#endregion		
	} // end class
} // end namespace
