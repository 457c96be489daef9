namespace Obrefen.CWW.DiscoveryDb.Services
{
	#region Using Directives

	using System;
	using System.ComponentModel;

	using Obrefen.CWW.DiscoveryDb.Entities;
	using Obrefen.CWW.DiscoveryDb.Data;

	#endregion

	/// <summary>
	/// Contains methods for transactional access to the DiscoveredBy object.
	///</summary>
	[DataObject, CLSCompliant(true)]
	public class DiscoveredByServiceBase : ServiceBase<DiscoveredBy, DiscoveredByKey>
	{
		#region Static Factory methods
		
		/// <summary>
		/// Creates a new <see cref="DiscoveredBy"/> instance and sets the default values. <br/>
		/// </summary>
		/// <returns>A new <see cref="DiscoveredBy"/> instance.</returns>
		public static DiscoveredBy CreateDiscoveredBy(int methodPK, int deviceDataPK, bool currentFound, System.Nullable<DateTime> lastDateFoundByMethod)
		{
			// Only the four supplied fields are set; PrimKey and anything else keep the entity's
			// own defaults, so the item is not saved until passed to Insert or Save.
			DiscoveredBy item = new DiscoveredBy();
			item.MethodPK = methodPK;
			item.DeviceDataPK = deviceDataPK;
			item.CurrentFound = currentFound;
			item.LastDateFoundByMethod = lastDateFoundByMethod;
			return item;
		}
		#endregion

		#region SecurityContext

		// Security Context Instance
		/// <summary>
		/// Gets the Security context for entity DiscoveredBy.
		/// </summary>
		public static SecurityContext<DiscoveredBy> SecurityContext
		{
			get { return DiscoveredByServiceBase.securityContext; }
		}
		/// <summary>
		/// One instance shared by all service instances and threads, since the field and its
		/// property are static.
		/// </summary>
		private static SecurityContext<DiscoveredBy> securityContext = new SecurityContext<DiscoveredBy>();

		#endregion

		#region Get By Index Functions

		/// <summary>
		///	Gets a record from dbo.DiscoveredBy together with with all it's childs.
		/// </summary>
		/// <param name="deviceDataPK">The key returned from datasource.</param>
		/// <returns>Returns a search results <see cref="TList{DiscoveredBy}"/> instance.</returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual TList<DiscoveredBy> GetByDeviceDataPK(int deviceDataPK)
		{	
			// The count is discarded; callers needing the total must use the paging overload.
			int count = -1;
			return GetByDeviceDataPK(deviceDataPK, 0, defaultMaxRecords, out count);
		}
	
		
		/// <summary>
		///	Gets a record from dbo.DiscoveredBy through an index together with with all it's childs.
		/// </summary>
		/// <param name="deviceDataPK">The key returned from datasource.</param>
		/// <param name="start">Skip the first n values.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Number of total rows.</param>
		/// <returns>Returns a search results <see cref="TList{DiscoveredBy}"/> instance.</returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual TList<DiscoveredBy> GetByDeviceDataPK(int deviceDataPK, int start, int pageLength, out int totalCount)
		{
			// Called before the try block and its result is not used, so any denial has to surface
			// as an exception from IsAuthorized itself and is never routed through the exception
			// policy or rollback.
			SecurityContext.IsAuthorized("GetByDeviceDataPK");
		
			TList<DiscoveredBy> entityList = null;
			// Stays -1 if the provider call fails and the exception is swallowed, which lets
			// callers distinguish a failed count from a real count of zero.
			totalCount = -1;
			TransactionManager transactionManager = null;
	
			try
			{
				// No commit follows in read methods; the transaction, if any, is left to the scope
				// that owns it.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// Wraps the provider result in a new TList; if the provider throws and the policy
				// swallows it, null is returned rather than an empty list.
				entityList = new TList<DiscoveredBy>(ConnectionScope.Current.DataProvider.DiscoveredByProvider.GetByDeviceDataPK(transactionManager, deviceDataPK, start, pageLength, out totalCount));
			}
			catch(Exception exception)
			{		
				if (transactionManager != null && transactionManager.IsOpen)
		        {
		            transactionManager.Rollback();
		        }
		        	
			  	if (DomainUtil.HandleException(exception, layerExceptionPolicy))
					throw;
			}
			return entityList;
		}
		
		/// <summary>
		///	Gets a record from dbo.DiscoveredBy together with with all it's childs.
		/// </summary>
		/// <param name="methodPK">The key returned from datasource.</param>
		/// <returns>Returns a search results <see cref="TList{DiscoveredBy}"/> instance.</returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual TList<DiscoveredBy> GetByMethodPK(int methodPK)
		{	
			int count = -1;
			return GetByMethodPK(methodPK, 0, defaultMaxRecords, out count);
		}
	
		
		/// <summary>
		///	Gets a record from dbo.DiscoveredBy through an index together with with all it's childs.
		/// </summary>
		/// <param name="methodPK">The key returned from datasource.</param>
		/// <param name="start">Skip the first n values.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Number of total rows.</param>
		/// <returns>Returns a search results <see cref="TList{DiscoveredBy}"/> instance.</returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual TList<DiscoveredBy> GetByMethodPK(int methodPK, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByMethodPK");
		
			TList<DiscoveredBy> entityList = null;
			totalCount = -1;
			TransactionManager transactionManager = null;
	
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				entityList = new TList<DiscoveredBy>(ConnectionScope.Current.DataProvider.DiscoveredByProvider.GetByMethodPK(transactionManager, methodPK, start, pageLength, out totalCount));
			}
			catch(Exception exception)
			{		
				if (transactionManager != null && transactionManager.IsOpen)
		        {
		            transactionManager.Rollback();
		        }
		        	
			  	if (DomainUtil.HandleException(exception, layerExceptionPolicy))
					throw;
			}
			return entityList;
		}
		

		#endregion

		#region Get methods T=DiscoveredBy

		/// <summary>
		/// 	Gets an instance of <see cref="DiscoveredBy"/> with
		///		<see cref="DiscoveredBy.PrimKey"/>
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override DiscoveredBy Get(DiscoveredByKey key)
		{
			// Only PrimKey from the key is used; other key fields are ignored.
			return GetByPrimKey(key.PrimKey );
		}

		/// <summary>
		/// 	Gets an instance of <see cref="DiscoveredBy"/> with
		///		PrimKey
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual DiscoveredBy GetByPrimKey(int primKey)
		{
			int count = -1;
			// Paging arguments are forwarded to a single-entity lookup; with start 0 the first
			// match is returned.
			return GetByPrimKey(primKey, 0, defaultMaxRecords, out count);
		}

		/// <summary>
		/// 	Gets an instance of <see cref="DiscoveredBy"/> with
		///		PrimKey
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual DiscoveredBy GetByPrimKey(int primKey, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByPrimKey");
			
			totalCount = -1;
			DiscoveredBy retDiscoveredBy = null;
			TransactionManager transactionManager = null;

			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// Null when no row has this key, and also when an exception was swallowed by the
				// policy.
				retDiscoveredBy = ConnectionScope.Current.DataProvider.DiscoveredByProvider.GetByPrimKey(transactionManager, primKey, start, pageLength, out totalCount);
			}
			catch(Exception exception)
			{		
				if (transactionManager != null && transactionManager.IsOpen)
		        {
		            transactionManager.Rollback();
		        }
		        	
			  	if (DomainUtil.HandleException(exception, layerExceptionPolicy))
					throw;
			}
			return retDiscoveredBy;
		}
	
		#endregion
		#region GetAll

		/// <summary>
		/// 	Gets all <see cref="TList{DiscoveredBy}"/> objects.
		/// </summary>
		/// <returns>Returns a typed collection of <see cref="DiscoveredBy"/> objects.</returns>
		/// <remarks>
		/// 	GetAll returns all the records. It is good practice to implement this function with paging support
		/// </remarks>
		public override TList<DiscoveredBy> GetAll()
		{
			int count = -1;
			return GetAll(0, defaultMaxRecords, out count);
		}

		/// <summary>
		/// Gets All rows from the datasource in pages.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Total number of avalable rows.</param>
		/// <returns>Returns all the records for DiscoveredBy objects.</returns>
		public virtual TList<DiscoveredBy> GetAll(int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetAll");
			TList<DiscoveredBy> entityList = null;
			
			totalCount = -1;
			TransactionManager transactionManager = null;
	
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				entityList = ConnectionScope.Current.DataProvider.DiscoveredByProvider.GetAll(transactionManager,start, pageLength, out totalCount);
			}
			catch(Exception exception)
			{						
				if (transactionManager != null && transactionManager.IsOpen)
		        {
		            transactionManager.Rollback();
		        }
		        	
			  	if (DomainUtil.HandleException(exception, layerExceptionPolicy))
					throw;
			}
			return entityList;
		}

		#endregion
		#region GetPaged
		
		/// <summary>
		/// 	Gets All rows from the datasource in pages. It also gets the TotalItems in paging service.
		/// </summary>
		/// <returns>Returns a typed collection of DiscoveredBy objects.</returns>
		public virtual TList<DiscoveredBy> GetPaged(out int totalCount)
		{
			// Null where and order clauses request all rows in the provider's default order,
			// capped at 10000.
			return GetPaged(null, null, 0, defaultMaxRecords, out totalCount);
		}
		
		/// <summary>
		/// 	Gets All rows from the datasource in pages. It also gets the TotalItems in paging service.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of DiscoveredBy objects.</returns>
		public virtual TList<DiscoveredBy> GetPaged(int start, int pageLength, out int totalCount)
		{
			return GetPaged(null, null, start, pageLength, out totalCount);
		}		
		
		/// <summary>
		/// 	Gets records from the datasource based on a <see cref="WhereClause"/> and <see cref="OrderBy"/> clause in pages. It also gets the TotalItems in paging service.
		/// </summary>
		/// <param name="whereClause">Specifies the condition for the rows returned by a query (Native SQL format).</param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the result set (Native SQL format). Examples: "CategoryName ASC, SupplierID DESC".</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of returns all DiscoveredBy objects.</returns>
		/// <remarks>Operators must be capitalized (AND, OR).</remarks>
		///	<remarks>String values must be enclosed between single quotes. Example: "CompanyName='Microsoft'".</remarks>
		public override TList<DiscoveredBy> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetPaged");
			TList<DiscoveredBy> entityList = null;
			totalCount = -1;
			TransactionManager transactionManager = null;

			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				entityList = ConnectionScope.Current.DataProvider.DiscoveredByProvider.GetPaged(transactionManager, whereClause, orderBy, start, pageLength, out totalCount);
			}
			catch(Exception exception)
			{		
				if (transactionManager != null && transactionManager.IsOpen)
		        {
		            transactionManager.Rollback();
		        }
		        	
			  	if (DomainUtil.HandleException(exception, layerExceptionPolicy))
					throw;
			}
			
			return entityList;
		}
		
		/// <summary>
		///  Gets Total number of items in this data source.
		/// </summary>
		///<remarks>It validates the total count by returning a small collection.</remarks>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// The rows are fetched and discarded only to obtain the count, so this costs a full
			// query of up to 10000 rows; the same value is returned and written to totalCount.
			GetPaged(whereClause, null, 0, defaultMaxRecords, out totalCount);
			return totalCount;
		}
		#endregion
		#region Find
		
		///<summary>
		///	Returns all rows from the <see cref="Obrefen.CWW.DiscoveryDb.Entities.DiscoveredBy"/> class that match a given where clause.
		///</summary>
		///<param name="whereClause">
		///	Specifies the condition for the rows returned by a query (Native SQL format).
		///<br>Operators must be capitalized (AND, OR).</br>
		///<br>String values must be enclosed between single quotes (e.g. CompanyName='Microsoft').</br>
		///</param>
		/// <returns>Returns a typed collection of DiscoveredBy objects.</returns>
		public virtual TList<DiscoveredBy> Find(string whereClause)
		{
			int count = -1;
			return Find(whereClause, 0, defaultMaxRecords, out count);
		}

				
		///<summary>
		///	Returns all rows from the <see cref="Obrefen.CWW.DiscoveryDb.Entities.DiscoveredBy"/> class that match a given where clause.
		///</summary>
		///<param name="whereClause">
		///	Specifies the condition for the rows returned by a query (Native SQL format).
		///<br>Operators must be capitalized (AND, OR).</br>
		///<br>String values must be enclosed between single quotes (e.g. CompanyName='Microsoft').</br>
		///</param>
		/// <returns>Returns a typed collection of DiscoveredBy objects.</returns>
		public override TList<DiscoveredBy> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("Find");
			TList<DiscoveredBy> entityList = null;
			
			totalCount = -1;
			TransactionManager transactionManager = null;

			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				// whereClause is passed on as raw SQL text to the provider, so its content is used
				// exactly as given.
				entityList = ConnectionScope.Current.DataProvider.DiscoveredByProvider.Find(transactionManager, whereClause, start, pageLength, out totalCount);
			}
			catch(Exception exception)
			{		
				if (transactionManager != null && transactionManager.IsOpen)
		        {
		            transactionManager.Rollback();
		        }
		        	
			  	if (DomainUtil.HandleException(exception, layerExceptionPolicy))
					throw;
			}
			
			return entityList;
		}

		//<summary>
		//	Returns rows meeting the whereclause condition from the DiscoveredBy class.
		//</summary>
		//<param name="parameters">
		//	Contains the list of paramter values pair to build the where clause.
		//</param>
		//<returns>Returns a typed collection of <see cref="DiscoveredBy"/> objects.</returns>
		public virtual TList<DiscoveredBy> Find(SqlFilterParameterCollection parameters)
		{
			// The cast to string picks the orderBy overload rather than another overload taking
			// null.
			return Find(parameters, (string)null);
		}

		//<summary>
		//	Returns all rows from the DiscoveredBy class that match a given where clause.
		//</summary>
		//<param name="parameters">
		//	Contains the list of paramter values pair to build the where clause.
		//</param>
		//<param name="orderBy">
		//	Specifies the sort criteria for the rows in the result set (Native SQL format). Examples: "CategoryName ASC, SupplierID DESC".
		//<br></br>Operators must be capitalized (AND, OR).
		//<br></br>String values must be enclosed between single quotes. Example: "CompanyName='Microsoft'".
		//</param>
		//<returns>Returns a typed collection of <see cref="DiscoveredBy"/> objects.</returns>
		public virtual TList<DiscoveredBy> Find(SqlFilterParameterCollection parameters, string orderBy)
		{
			// Starts at 0 rather than -1 as in the other overloads; the value is overwritten by
			// the called method either way.
			int count = 0;
			return Find(parameters, orderBy, 0 , defaultMaxRecords, out count);
		}

		//<summary>
		//	Returns all rows from the DiscoveredBy class that match a given where clause.
		//</summary>
		//<param name="parameters">
		//	Contains the list of paramter values pair to build the where clause.
		//</param>
		//<param name="orderBy">
		//	Specifies the sort criteria for the rows in the result set (Native SQL format). Examples: "CategoryName ASC, SupplierID DESC".
		//<br></br>Operators must be capitalized (AND, OR).
		//<br></br>String values must be enclosed between single quotes. Example: "CompanyName='Microsoft'".
		//</param>
		//<returns>Returns a typed collection of <see cref="DiscoveredBy"/> objects.</returns>
		public virtual TList<DiscoveredBy> Find(SqlFilterParameterCollection parameters, string orderBy , int start, int pageLength, out int count)
		{
			SecurityContext.IsAuthorized("Find");

			TransactionManager transactionManager = null;
			TList<DiscoveredBy> entityList = null;
			count = -1;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				entityList = ConnectionScope.Current.DataProvider.DiscoveredByProvider.Find(transactionManager, parameters, orderBy, start , pageLength, out count);
			}
			catch(Exception exception)
			{		
				if (transactionManager != null && transactionManager.IsOpen)
		        {
		            transactionManager.Rollback();
		        }
		        	
			  	if (DomainUtil.HandleException(exception, layerExceptionPolicy))
					throw;
			}
			
			return entityList;
		}
		
		#endregion
		#region Insert
		
		#region INSERT

		/// <summary>
		/// 	Inserts a <see cref="DiscoveredBy"/> object.
		/// </summary>
		/// <param name="entity">DiscoveredBy instance.</param>
		/// <returns>Returns true on success otherwise false.</returns>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public override bool Insert(DiscoveredBy entity)
		{
			SecurityContext.IsAuthorized("Insert");
			
			// Validation runs before any transaction is opened, so an invalid entity throws
			// EntityNotValidException without touching the database and without passing through
			// the exception policy.
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Insert", entity.Error);
			}
			
			TransactionManager transactionManager = null;
			
			bool result = false;
		
			try
			{
				// Captured before ValidateOrCreateTransaction so the method knows whether it
				// joined a caller's transaction; only a transaction it started itself is committed
				// here, leaving an outer transaction for its owner to commit.
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
                result = ConnectionScope.Current.DataProvider.DiscoveredByProvider.Insert(transactionManager, entity);
				// Commit happens only when no transaction existed on entry; inside an enclosing
				// transaction the insert stays uncommitted until the caller commits.
				if(!hasTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception exception)
			{				
				// The open check keeps Rollback from being called when ValidateOrCreateTransaction
				// itself threw (manager still null) or the transaction is already closed. Rollback
				// also runs when the transaction belonged to the caller, so a failure here undoes
				// the caller's earlier work too.
				if (transactionManager != null && transactionManager.IsOpen)
		        {
		            transactionManager.Rollback();
		        }
		        	
				// The exception is rethrown only when the policy handler returns true; otherwise
				// it is swallowed and result stays false.
				if (DomainUtil.HandleException(exception, layerExceptionPolicy))
					throw;
			}				
	
			// False either when the provider reported failure or when an exception was swallowed
			// by the policy; callers cannot tell these apart from the return value.
			return result;
		}

		/// <summary>
		///	Inserts multiple rows into the <see cref="Obrefen.CWW.DiscoveryDb.Entities.DiscoveredBy"/> class.
		/// </summary>
		/// <param name="entityCollection">List of <c>DiscoveredBy</c> instances.</param>
		/// <returns>Returns the collection.</returns>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public virtual TList<DiscoveredBy> Insert(TList<DiscoveredBy> entityCollection)
		{
			SecurityContext.IsAuthorized("Insert");
			
			if (!entityCollection.IsValid)
			{
				// All entity errors in the list are gathered into one message, and nothing in the
				// collection is inserted when any entity fails validation.
				throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList(entityCollection));
			}
			
			TransactionManager transactionManager = null;
			
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				ConnectionScope.Current.DataProvider.DiscoveredByProvider.Insert(transactionManager, entityCollection);
				if(!hasTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception exception)
			{				
				if (transactionManager != null && transactionManager.IsOpen)
		        {
		            transactionManager.Rollback();
		        }
		        	
				if (DomainUtil.HandleException(exception, layerExceptionPolicy))
					throw;
			}				
	
			// The same collection instance is returned even when the insert failed and the
			// exception was swallowed; this does not indicate success.
			return entityCollection;
		}
		#endregion

		#endregion
		#region Update
		
		#region UPDATE

		/// <summary>
		/// 	Updates an existing <see cref="DiscoveredBy"/> instance.
		/// </summary>
		/// <param name="entity">DiscoveredBy instance.</param>
		/// <returns>Returns true on success otherwise false.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool Update(DiscoveredBy entity)
		{
			SecurityContext.IsAuthorized("Update");

			if (!entity.IsValid)
			{
			// Same pre-transaction validation as Insert, so an invalid entity never reaches the
			// provider.
			throw new EntityNotValidException(entity, "Update", entity.Error);
			}

			TransactionManager transactionManager = null;

			bool result = false;
		
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				result = ConnectionScope.Current.DataProvider.DiscoveredByProvider.Update(transactionManager, entity);
				if(!hasTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception exception)
			{		
				if (transactionManager != null && transactionManager.IsOpen)
		        {
		            transactionManager.Rollback();
		        }
		        	
			  	if (DomainUtil.HandleException(exception, layerExceptionPolicy))
					throw;
			}
			return result;
		}

		/// <summary>
		/// Update for Deep Save Entity.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<DiscoveredBy> Update(TList<DiscoveredBy> entityCollection)
		{
			SecurityContext.IsAuthorized("Update");
			
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList(entityCollection));
			}
			
			TransactionManager transactionManager = null;
			
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				ConnectionScope.Current.DataProvider.DiscoveredByProvider.Update(transactionManager, entityCollection);
				if(!hasTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception exception)
			{				
				if (transactionManager != null && transactionManager.IsOpen)
		        {
		            transactionManager.Rollback();
		        }
		        	
				if (DomainUtil.HandleException(exception, layerExceptionPolicy))
					throw;
			}				
	
			return entityCollection;
		}

		#endregion

		#endregion
		#region Save
			
		#region SAVE

		/// <summary>
		/// 	Saves (Inserts/Updates) a <see cref="DiscoveredBy"/> instance.
		/// </summary>
		/// <param name="entity">DiscoveredBy instance</param>
		/// <returns>Returns the entity.</returns>
		/// <remarks>Based on the state of the entity, it will be persisted. <see cref="TList{DiscoveredBy}.Save"/> method on <seealso cref="TList"/> class</remarks>
        [DataObjectMethod(DataObjectMethodType.Update)]
        public override DiscoveredBy Save(DiscoveredBy entity)
		{
			SecurityContext.IsAuthorized("Save");
			
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Save", entity.Error);
			}
			
			TransactionManager transactionManager = null;
			
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				// Whether this inserts or updates is decided by the entity's state inside the
				// provider; the return value of the provider call is ignored and the input entity
				// is returned.
				ConnectionScope.Current.DataProvider.DiscoveredByProvider.Save(transactionManager, entity);
				if(!hasTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception exception)
			{		
                if (transactionManager != null && transactionManager.IsOpen)
                {
                    transactionManager.Rollback();
                }
		        	
			 	if (DomainUtil.HandleException(exception, layerExceptionPolicy))
					throw;
			}
			return entity;
		}

		/// <summary>
		/// Save for Deep Save Entity.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<DiscoveredBy> Save(TList<DiscoveredBy> entityCollection)
		{
			SecurityContext.IsAuthorized("Save");
			
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList(entityCollection));
			}
			
			TransactionManager transactionManager = null;
			
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				ConnectionScope.Current.DataProvider.DiscoveredByProvider.Save(transactionManager, entityCollection);
				if(!hasTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception exception)
			{				
				if (transactionManager != null && transactionManager.IsOpen)
		        {
		            transactionManager.Rollback();
		        }
		        	
				if (DomainUtil.HandleException(exception, layerExceptionPolicy))
					throw;
			}				
	
			return entityCollection;
		}
		#endregion

		#endregion

		#region Delete

		#region Delete

		/// <summary>
		/// 	Deletes a <see cref="DiscoveredBy"/> instance.
		/// </summary>
		/// <param name="entity">DiscoveredBy instance</param>
		/// <remarks>Deletes based on the <see cref="DiscoveredByKey"/> key instance.</remarks>
        [DataObjectMethod(DataObjectMethodType.Delete)]
        public override bool Delete(DiscoveredBy entity)
		{
			SecurityContext.IsAuthorized("Delete");
			
			// Delete also requires a valid entity, so an entity with invalid field values cannot
			// be deleted through this overload; Delete(int) skips this check.
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Delete", entity.Error);
			}
			
			TransactionManager transactionManager = null;
			bool result = false;
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				result = ConnectionScope.Current.DataProvider.DiscoveredByProvider.Delete(transactionManager, entity);
				if(!hasTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception exception)
			{		
                if (transactionManager != null && transactionManager.IsOpen)
                {
                    transactionManager.Rollback();
                }
		        	
			 	if (DomainUtil.HandleException(exception, layerExceptionPolicy))
					throw;
			}
			
			return result;
		}
		
		/// <summary>
		/// Delete for Deep Save Entity.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual TList<DiscoveredBy> Delete(TList<DiscoveredBy> entityCollection)
		{
			SecurityContext.IsAuthorized("Delete");
			
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList(entityCollection));
			}
			
			TransactionManager transactionManager = null;
			
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				ConnectionScope.Current.DataProvider.DiscoveredByProvider.Delete(transactionManager, entityCollection);
				if(!hasTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception exception)
			{				
				if (transactionManager != null && transactionManager.IsOpen)
		        {
		            transactionManager.Rollback();
		        }
		        	
				if (DomainUtil.HandleException(exception, layerExceptionPolicy))
					throw;
			}				
			
			return entityCollection;
		}
		#endregion Delete

		#region DeleteByPrimKey

		/// <summary>
		/// 	Deletes a <see cref="DiscoveredBy"/> instance.
		/// </summary>
		/// <param name="key">DiscoveredBy key instance</param>
		/// <remarks>Deletes based on the <see cref="DiscoveredByKey"/> key instance.</remarks>
		public bool Delete(DiscoveredByKey key)
		{
			// Only PrimKey is used to delete.
			return Delete(key.PrimKey);
		}

		/// <summary>
		/// 	Deletes a <see cref="DiscoveredBy"/> instance.
		/// </summary>
		/// <param name="primKey">Primary Key.</param>
		/// <returns>Returns true on success, false otherwise</returns>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual bool Delete(int primKey)
		{
			SecurityContext.IsAuthorized("Delete");
			bool result = false;	
			
			TransactionManager transactionManager = null;

			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				// False when nothing was deleted for this key or when an exception was swallowed.
				result = ConnectionScope.Current.DataProvider.DiscoveredByProvider.Delete(transactionManager, primKey);
				if(!hasTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception exception)
			{		
                if (transactionManager != null && transactionManager.IsOpen)
                {
                    transactionManager.Rollback();
                }
		        	
			 	if (DomainUtil.HandleException(exception, layerExceptionPolicy))
					throw;
			}
			return result;
		}

		#endregion DeleteByPrimKey
		
		#endregion
		
		
		#region Deep Load By Primary Key
		/// <summary>
		/// 	Deep Load By Primary Key
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual DiscoveredBy DeepLoadByPrimKey(int primKey, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoadByPrimKey");
			// This value is never used; transaction handling happens inside GetByPrimKey and
			// DeepLoad, each of which opens its own scope.
			bool hasTransaction = ConnectionScope.Current.HasTransaction;
			// Runs in a separate call from the deep load below, so the row and its children are
			// read under separate transaction scopes and could reflect different states.
			DiscoveredBy retDiscoveredBy =  GetByPrimKey(primKey);
			
			// A missing row returns null without attempting a deep load.
			if( retDiscoveredBy != null)
			{
				DeepLoad(retDiscoveredBy, deep, deepLoadType, childTypes);
			}
			
			return retDiscoveredBy;
		}
		
		#endregion
		
		#region Deep Load

		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child
		/// Property collections only N-Level down <see cref="DeepLoadType"/> enumeration
		/// </summary>
		/// <param name="entity">The <see cref="DiscoveredBy"/> instance.</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(DiscoveredBy entity)
		{
			// Shallow load with no type filter; deep is false, so only direct child properties are
			// loaded.
			this.DeepLoad(entity, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child
		/// Property collections only N-Level down <see cref="DeepLoadType"/> enumeration
		/// </summary>
		/// <param name="entity">The <see cref="DiscoveredBy"/> instance.</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(DiscoveredBy entity, bool deep)
		{
			this.DeepLoad(entity, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child
		/// Property collections N-Level down the Provided Types only 
		/// </summary>
		/// <param name="entity">The <see cref="DiscoveredBy"/> instance.</param>
		/// <param name="deep">using deep treatment (chids) or shallow (flat properties)</param>
		/// <param name="deepLoadType">Enumeration to include , Exclude or exclusively Load child property</param>
		/// <param name="childTypes">Types of property collection to Include, Exclude or Load exclusively</param>
		/// <example>DeepLoad(entity, false, DeepLoadType.Include, typeof(TList{Order}), typeof(Address))</example>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(DiscoveredBy entity, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
			
			TransactionManager transactionManager = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// The entity is filled in place; nothing is returned, so a swallowed failure
				// leaves it partly or not loaded with no signal.
				ConnectionScope.Current.DataProvider.DiscoveredByProvider.DeepLoad(transactionManager, entity, deep, deepLoadType, childTypes);
			}
			
			catch(Exception exception)
			{						
				if (transactionManager != null && transactionManager.IsOpen)
		        {
		            transactionManager.Rollback();
		        }
		        	
			  	if (DomainUtil.HandleException(exception, layerExceptionPolicy))
					throw;
			}
		}
		
		/// <summary>
		/// Deep Load the collection of Obrefen.CWW.DiscoveryDb.Entities.DiscoveredBy with specification of length of Composite Properties and Types
		/// </summary>
		/// <param name="entityCollection">The collection of <see cref="DiscoveredBy"/> instances.</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(TList<DiscoveredBy> entityCollection)
		{
			this.DeepLoad(entityCollection, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Load the collection of Obrefen.CWW.DiscoveryDb.Entities.DiscoveredBy with specification of length of Composite Properties and Types
		/// </summary>
		/// <param name="entityCollection">The collection of <see cref="DiscoveredBy"/> instances.</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(TList<DiscoveredBy> entityCollection, bool deep)
		{
			this.DeepLoad(entityCollection, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// Deep Load the collection of Obrefen.CWW.DiscoveryDb.Entities.DiscoveredBy with specification of length of Composite Properties and Types
		/// </summary>
		/// <param name="entityCollection">The collection of <see cref="DiscoveredBy"/> instances.</param>
		/// <param name="childTypes">Types of property collection to Include, Exclude or Load exclusively</param>
		/// <example>DeepLoad(entity, false, DeepLoadType.Include, typeof(TList{Order}), typeof(Address))</example>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<DiscoveredBy> entityCollection, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
			
			TransactionManager transactionManager = null;

			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				ConnectionScope.Current.DataProvider.DiscoveredByProvider.DeepLoad(transactionManager, entityCollection, deep, deepLoadType, childTypes);
			}

			catch(Exception exception)
			{						
				if (transactionManager != null && transactionManager.IsOpen)
		        {
		            transactionManager.Rollback();
		        }
		        	
			  	if (DomainUtil.HandleException(exception, layerExceptionPolicy))
					throw;
			}
		}		
		
		#endregion
		
		#region DeepSave Methods

		///<summary>
		/// Deep Saves the <see cref="DiscoveredBy"/> object into the database along its child objects.
		///</summary>
		///<param name="entity">The Entity. Cannot be null or empty.</param>
		///<returns>A value indicating if the operation succeeded.  True if successful.</returns>
		///<remarks>
		/// Except BinaryData, it takes into account FK constraint while persisting properties into the data store.
		/// It uses the DeepSaveType.IncludeChildren to save all the related property as well.
		/// </remarks>
		///<example>
		///bool result = ServiceBase<IEntity>.DeepSave(transactionmanager, entity);
		/// </example>
        [DataObjectMethod(DataObjectMethodType.Update)]
        public override bool DeepSave(DiscoveredBy entity)
		{
			return DeepSave(entity, Obrefen.CWW.DiscoveryDb.Data.DeepSaveType.IncludeChildren);
		}


		///<summary>
		/// Deep Saves the <see cref="DiscoveredBy"/> object into the database along its child objects.
		///</summary>
		///<param name="entity">The Entity. Cannot be null or empty.</param>
		///<exception cref="EntityNotValidException">If the <see cref="DiscoveredBy"/> is not valid.</exception>
		///<returns>A value indicating if the operation succeeded.  True if successful.</returns>
		///<example>
		///bool result = ServiceBase<IEntity>.DeepSave(transactionmanager, entity, DeepSaveType.IncludeChildren, typeof(Address), , typeof(Employee));
		///</example>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(DiscoveredBy entity, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			
			if (!entity.IsValid)
			{
				// Unlike Insert or Save, no error text is passed with this exception.
				throw new EntityNotValidException(entity, "DeepSave");
			}

			bool result = false;

			TransactionManager transactionManager = null;

			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				// A failure of any child save rolls back the whole deep save when this method
				// started the transaction, because all children share this one transaction.
				result = ConnectionScope.Current.DataProvider.DiscoveredByProvider.DeepSave(transactionManager, entity, deepSaveType, childTypes);
				if(!hasTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
				
			}
			catch(Exception exception)
			{		
                if (transactionManager != null && transactionManager.IsOpen)
                {
                    transactionManager.Rollback();
                }
		        	
			 	if (DomainUtil.HandleException(exception, layerExceptionPolicy))
					throw;
			}

			return result;
		}

		///<summary>
		/// Deep Saves the <see cref="DiscoveredBy"/> collection into the database along its child objects.
		///</summary>
		///<param name="entityCollection">The Collection. cannot be null or empty</param>
		///<example>
		///bool result = ServiceBase<IEntity>.DeepSave(transactionmanager, entityCollection);
		///</example>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual bool DeepSave(TList<DiscoveredBy> entityCollection)
		{
			return DeepSave(entityCollection, Obrefen.CWW.DiscoveryDb.Data.DeepSaveType.IncludeChildren);
		}
		
		///<summary>
		///	Deep Saves the collection of <see cref="DiscoveredBy"/> into the database along its child objects.
		///</summary>
		///<param name="entityCollection">The List. cannot be null or empty</param>
		///<exception cref="EntityNotValidException">If anyone of the  <see cref="DiscoveredBy"/> is not valid</exception>
		///<example>
		///bool result = ServiceBase<IEntity>.DeepSave(transactionmanager, entityCollection, DeepSaveType.IncludeChildren, typeof(Address), typeof(Employee));
		///</example>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(TList<DiscoveredBy> entityCollection, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			
			if (!entityCollection.IsValid)
			{
				// Any one invalid entity rejects the entire collection before saving begins.
				throw new EntityNotValidException(entityCollection, "DeepSave");
			}
			
			bool result = false;
			
			TransactionManager transactionManager = null;
			
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				// Parent and children for every entity in the collection are written in one
				// transaction, so either all are committed here or, on an exception, all are
				// rolled back.
				result = ConnectionScope.Current.DataProvider.DiscoveredByProvider.DeepSave(transactionManager, entityCollection, deepSaveType, childTypes);
				if(!hasTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			
			catch(Exception exception)
			{						
				if (transactionManager != null && transactionManager.IsOpen)
		        {
		            transactionManager.Rollback();
		        }
		        	
			  	if (DomainUtil.HandleException(exception, layerExceptionPolicy))
					throw;
			}
			
			return result;
		}
		#endregion DeepSave Methods
		#region Exception Policy Constants

		/// <summary>
		/// Policy name handed to DomainUtil.HandleException in every catch block; whether a caught
		/// exception is rethrown depends on what that call returns, so when it returns false the
		/// method falls through and returns its default (null, false, or the input collection)
		/// instead of throwing.
		/// </summary>
		private static readonly string layerExceptionPolicy = "NoneExceptionPolicy";
		/// <summary>
		/// Passed to ValidateOrCreateTransaction by every read and deep-load method, while every
		/// write method calls the parameterless overload; changing it alters how all reads in this
		/// class open their scope.
		/// </summary>
		private static readonly bool noTranByDefault = false;
		/// <summary>
		/// Page length used by every overload that takes no paging arguments, so GetAll, Find,
		/// GetByMethodPK and similar return at most 10000 rows; with 10001 matching rows the last
		/// one is not returned, though totalCount can still report 10001.
		/// </summary>
		private static readonly int defaultMaxRecords = 10000;
		#endregion
		
	}//End Class
} // End namespace
