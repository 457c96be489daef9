namespace Obrefen.CWW.DiscoveryDb.Services
{
	#region Using Directives
	using System;
	using Obrefen.CWW.DiscoveryDb.Entities;
	using Obrefen.CWW.DiscoveryDb.Data;
	using Obrefen.CWW.DiscoveryDb.Data.Bases;
	using System.ComponentModel;
	#endregion
	
	/// <summary>
	/// The base class for <see cref="DiscoveryTypeSettingsService"/> that
	/// is responsible for implementing all the CRUD 'Get' Methods
	/// listed on <see cref="IEntityProviderBase{TEntity, TKey}"/>
	/// interface.
	/// </summary>
	[System.ComponentModel.DataObject]
	[System.CLSCompliant(true)]
	public class DiscoveryTypeSettingsServiceBase : ServiceBase<DiscoveryTypeSettings, DiscoveryTypeSettingsKey>
	{
		#region Constructors
	
		#endregion

		#region Factory Methods

		/// <summary>
		/// Creates a new <see cref="DiscoveryTypeSettings"/> instance and stores it in the temporary storage, local to the instance of this class.
		/// ** Does not persist the entity to the database. **
		/// </summary>
		/// <param name="dt_DiscoveryType"></param>
		/// <param name="dt_DiscoveryTypeName"></param>
		/// <param name="dt_DiscoveryTypeMaxAvailable"></param>
		/// <returns>A new <see cref="DiscoveryTypeSettings"/> instance that has been initialized with default values.</returns>
		public static DiscoveryTypeSettings CreateDiscoveryTypeSettings(int dt_DiscoveryType, string dt_DiscoveryTypeName, int dt_DiscoveryTypeMaxAvailable)
		{
			// The fields are only set on a new object. Nothing is validated or written to the
			// database, and IsValid is checked only later, when the entity is inserted or saved.
			DiscoveryTypeSettings item = new DiscoveryTypeSettings();

			item.Dt_DiscoveryType = dt_DiscoveryType;
			item.Dt_DiscoveryTypeName = dt_DiscoveryTypeName;
			item.Dt_DiscoveryTypeMaxAvailable = dt_DiscoveryTypeMaxAvailable;
			return item;
		}
		#endregion
	
		#region Security Context
		/// <summary>
		/// Gets the <see cref="SecurityContext{DiscoveryTypeSettings}"/> for 'this' instance of the class.
		/// </summary>
		/// <value>Provides read-only access to the protected SecurityContext on the service object.</value>
		/// <remarks>
		/// Used in each public method of this service to check permissions on all methods in this service group.
		/// </remarks>
		public static SecurityContext<DiscoveryTypeSettings> SecurityContext
		{
			// The property hands out the single static instance, so anything configured on it
			// applies to all callers.
			get { return securityContext; }
		}
		#endregion	

		#region Query Methods

		/// <summary>
		/// 	Returns <see cref="DiscoveryTypeSettings"/> instances in an ad-hoc fashion, given a valid key.
		/// </summary>
		/// <remarks>
		/// The <see cref="DiscoveryTypeSettingsService"/> service class inherits from this method.
		/// <para>
		/// <br>Other CRUD methods are found in the (base class) service.</br>
		/// </para>
		/// <para>
		/// Additional methods that are database dependent or require composite keys,
		/// will be encapsulated in service class that is generated with a (derived) service extension provider.
		/// </para>
		/// </remarks>
		/// <exception cref="ArgumentNullException"><paramref name="key"/> is <c>null</c>.</exception>
		/// <exception cref="ArgumentException"><paramref name="key.DiscoveryType"/> is <c>null</c>.</exception>
		/// <param name="key">The key object that holds information on how the method should retrieve the results.</param>
		/// <returns>
		/// <para>
		///		Returns an instance of type <see cref="DiscoveryTypeSettings"/>.
		///	</para>
		/// <para>
		/// <br>Methods in various services (i.e., the base service class) are responsible for</br>
		/// <br>returning an instance of a the <see cref="DiscoveryTypeSettings"/> -- typically in a <see cref="TList{DiscoveryTypeSettings}"/> --</br>
		/// <br>and form part of a service object's intended contract.</br>
		/// <br>This method, in particular, should be used only when the ID of the object is known beforehand and fastest (indexed) row retrieval is desired.</br>
		/// <br>Do not use this method if the requested entity does not exist in the system!</br> 
		/// </para> 
		/// </returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select)]
		public override DiscoveryTypeSettings Get(DiscoveryTypeSettingsKey key)
		{
			// A null key throws a NullReferenceException, because no argument check runs before
			// this dereference.
			return GetByDt_DiscoveryType(key.Dt_DiscoveryType);
		}
		
		/// <summary>	
		/// 	Gets rows from the datasource based on the PK_DiscoveryTypeSettings index.
		/// </summary>
		/// <param name="dt_DiscoveryType"></param>
		/// <returns>Returns an instance of <see cref="DiscoveryTypeSettings"/> class.</returns>
		/// <remarks>
		/// Calls the further overloaded GetByDt_DiscoveryType() method with <see cref="TransactionManager"/> instance
		/// that has been previously initialized and associated with the current <see cref="ConnectionScope"/> instance.
		/// <para>
		/// Other overloaded methods that take a <see cref="TransactionManager"/> instance also exists.
		/// <br>Unless you have need for advanced (procedural) transaction handling, you should call the </br>
		/// overload that handles transactions for you automatically.
		/// This will also ensure that any subsequent methods along the stack will automatically be included(scoped)
		/// in the same transaction.
		/// </para>
		/// </remarks>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select)]		
		public virtual DiscoveryTypeSettings GetByDt_DiscoveryType(int dt_DiscoveryType)
		{
			int count = -1;
			// The single-row lookup reuses the paged overload with the 0..defaultMaxRecords
			// window; the count it reports is discarded here.
			return GetByDt_DiscoveryType(dt_DiscoveryType, 0, defaultMaxRecords, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the PK_DiscoveryTypeSettings index.
		/// </summary>
		/// <param name="dt_DiscoveryType"></param>
		/// <param name="start"></param>
		/// <param name="pageLength"></param>
		/// <param name="totalCount"></param>
		/// <returns>Returns an instance of <see cref="DiscoveryTypeSettings"/> class.</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select)]		
		public virtual DiscoveryTypeSettings GetByDt_DiscoveryType(int dt_DiscoveryType, int start, int pageLength, out int totalCount)
		{
			// The permission check runs first, outside the try block, so an authorization failure
			// is never passed to HandleException and never triggers a rollback.
			SecurityContext.IsAuthorized("GetByDt_DiscoveryType");
												
				
			totalCount = -1;
		
			DiscoveryTypeSettings entity = null;
			
			TransactionManager transactionManager = null;
			
			try
			{
				// Reads pass noTranByDefault, which is false, while writes call the overload
				// without it. A read therefore joins an existing transaction but may not open a
				// new one.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
																
				// The provider's out value replaces the -1 only when this call returns normally;
				// after a swallowed exception the caller still sees -1.
				entity = ConnectionScope.Current.DataProvider.DiscoveryTypeSettingsProvider.GetByDt_DiscoveryType(transactionManager, dt_DiscoveryType, start, pageLength, out totalCount);
			}
			catch(System.Exception ex)
			{
				// A read never commits. Rollback runs only if the manager is still open, so a
				// manager that is already closed is not touched a second time.
				if (transactionManager != null && transactionManager.IsOpen) { transactionManager.Rollback(); }
				// When HandleException returns false the exception is swallowed, and the method
				// returns the null entity with totalCount left at -1.
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;			
			}
			
			return entity;
		}		
		
		/// <summary>
		///     Gets All <see cref="DiscoveryTypeSettings"/> objects.
		/// </summary>
		/// <returns>Returns a typed collection of <see cref="DiscoveryTypeSettings"/> objects.</returns>
		/// <remarks>
		/// The <see cref="DiscoveryTypeSettingsService"/> service class inherits from this method.
		/// <br />
		/// Calls the overloaded GetAll() with <see cref="TransactionManager"/> instance
		/// that has been previously initialized and associated with the current <see cref="ConnectionScope"/> instance.
		/// <para>
		/// <br>Transactions-aware methods in the service layer MUST always call an overload method</br>
		/// <br>that has a <see cref="TransactionManager"/> instance as its first parameter. This allows the service object</br>
		/// <br>methods to participate in transactions and scope themselves along the service methods stack.</br>
		/// </para>
		/// <para>Certain overloads of this method supports paging. <br></br>They are useful when in need for working on subsets of the resultset.</para>
		/// </remarks> 
		public override TList<DiscoveryTypeSettings> GetAll()
		{
			int count = -1;
			return GetAll(0, defaultMaxRecords, out count);
		}
		
		/// <summary>
		///     Returns a <see cref="TList{DiscoveryTypeSettings}"/> of objects.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">out. Number of rows in the DB.</param>
		/// <returns>Returns a typed collection of <see cref="DiscoveryTypeSettings"/> objects.</returns>
		public virtual TList<DiscoveryTypeSettings> GetAll(int start, int pageLength, out int totalCount)
		{
			// The authorization check runs before the try block, so a denial escapes directly
			// without going through the exception policy.
			SecurityContext.IsAuthorized("GetAll");
			 
			
			TList<DiscoveryTypeSettings> list = null;
			totalCount = -1;
			
			TransactionManager transactionManager = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
								
				list = ConnectionScope.Current.DataProvider.DiscoveryTypeSettingsProvider.GetAll(transactionManager, start, pageLength, out totalCount);
			}
			catch(System.Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) { transactionManager.Rollback(); }
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;			
			}
			
			return list;
		}
		
		/// <summary>
		/// 	Gets a page worth of <see cref="TList{DiscoveryTypeSettings}"/> objects.
		/// </summary>
		/// <param name="totalCount">Out. The number of total items.</param>
		/// <returns>Returns a <see cref="TList{DiscoveryTypeSettings}"/> class that contains a collection of objects.</returns>
		/// <remarks>
		/// The <see cref="DiscoveryTypeSettingsService"/> service class inherits from this method.
		/// </remarks>
		public virtual TList<DiscoveryTypeSettings> GetPaged(out int totalCount)
		{
			// Passing null for both the where clause and the order by clause leaves filtering and
			// sorting to the provider's defaults.
			return GetPaged(null, null, 0, defaultMaxRecords, out totalCount);
		}


		/// <summary>
		/// 	Returns a page worth of <see cref="TList{DiscoveryTypeSettings}"/> objects.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">out. Number of rows in the DB.</param>
		/// <returns>Returns a typed collection of <see cref="DiscoveryTypeSettings"/> objects.</returns>
		/// <remarks>
		/// The <see cref="DiscoveryTypeSettingsService"/> service class inherits from this method.
		/// </remarks>
		public virtual TList<DiscoveryTypeSettings> GetPaged(int start, int pageLength, out int totalCount)
		{			
			return GetPaged(null, null, start, pageLength, out totalCount);
		}
		

		/// <summary>
		///     Gets rows from the datasource based on the <see cref="TList{DiscoveryTypeSettings}"/> collection using the passed in parameters.
		///		Use this method when you want to extract a slice of the data, typically for paging purposes.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Out. The total number of items.</param>
		/// <param name="whereClause">The criteria used for filtering the results.</param>
		/// <param name="orderBy">The order by clause used for sorting the results.</param>
		/// <returns>Returns a typed collection of DiscoveryTypeSettings objects.</returns>
		public override TList<DiscoveryTypeSettings> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			// Every paging and count overload funnels into this method, so all of them are
			// authorized under the name "GetPaged".
			SecurityContext.IsAuthorized("GetPaged");
			 
			
			TList<DiscoveryTypeSettings> list = null;
			totalCount = -1;
			
			TransactionManager transactionManager = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
								
				list = ConnectionScope.Current.DataProvider.DiscoveryTypeSettingsProvider.GetPaged(transactionManager, whereClause, orderBy, start, pageLength, out totalCount);
			}
			catch(System.Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) { transactionManager.Rollback(); }
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;			
			}
			
			return list;
		}
		
		/// <summary>
		/// 	A simple method that specifically provides access to the TotalItems parameter.
		/// Returns the count of rows that exist in the database.
		/// </summary>
		/// <param name="whereClause">The SQL where clause used for filtering.</param>
		/// <param name="totalCount">Out. The number of items affected by the query.</param>
		/// <returns>An int representing the number of rows in the database matching the predicate.</returns>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// The rows fetched here are thrown away and only the count is kept. Even so, up to
			// defaultMaxRecords rows (10000) are read just to obtain it.
			GetPaged(whereClause, null, 0, defaultMaxRecords, out totalCount);
			// This returns the same value as the out parameter. It is -1 if the query failed and
			// the policy swallowed the error.
			return totalCount;
		}
												
		
		/// <summary>
		///     Returns a <see cref="TList{DiscoveryTypeSettings}"/> of objects.
		/// </summary>
		/// <param name="whereClause">The filter criteria.</param>
		/// <returns>Returns a typed collection of <see cref="DiscoveryTypeSettings"/> objects.</returns>
		/// <remarks>
		/// The <see cref="DiscoveryTypeSettingsService"/> service class inherits from this method.
		/// </remarks>
		public virtual TList<DiscoveryTypeSettings> Find(string whereClause)
		{			
			int count = -1;
			return Find(whereClause, 0, defaultMaxRecords, out count);			
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the supplied criteria and sorted by the specified orderby
		///		using the passed in parameters. Use this method when you want to extract a
		///		slice of the data, typically for paging purposes.
		/// </summary>
		/// <param name="whereClause">The filter criteria.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Total rows of the criteria.</param>
		/// <returns>Returns a typed collection of <see cref="DiscoveryTypeSettings"/> objects.</returns>
		public override TList<DiscoveryTypeSettings> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			// Both Find overloads check the same permission name, "Find".
			SecurityContext.IsAuthorized("Find");
												
				
			TList<DiscoveryTypeSettings> list = null;
			totalCount = -1;
			
			TransactionManager transactionManager = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
																
				list = ConnectionScope.Current.DataProvider.DiscoveryTypeSettingsProvider.Find(transactionManager, whereClause, start, pageLength, out totalCount);
			}
			catch(System.Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) { transactionManager.Rollback(); }
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;			
			}
			
			return list;
		}
		
		/// <summary>
		/// 	Returns a <see cref="TList{DiscoveryTypeSettings}"/> of objects.
		/// </summary>
		/// <param name="parameters">A collection of <see cref="SqlFilterParameter"/> objects that can be used to query on.</param>
		/// <returns>Returns a typed collection of <see cref="DiscoveryTypeSettings"/> objects.</returns>
		/// <remarks>
		/// The <see cref="DiscoveryTypeSettingsService"/> service class inherits from this method.
		/// </remarks>
		public virtual TList<DiscoveryTypeSettings> Find(SqlFilterParameterCollection parameters)
		{			
			// The cast to string picks the (parameters, orderBy) overload. A bare null would be
			// ambiguous with other two-argument overloads.
			return Find(parameters, (string)null);
		}
		
		/// <summary>
		/// 	Returns a <see cref="TList{DiscoveryTypeSettings}"/> of objects.
		/// </summary>
		/// <param name="parameters">A collection of <see cref="SqlFilterParameter"/> objects that can be used to query on.</param>
		/// <param name="orderBy">The order by clause used for sorting the results.</param>
		/// <returns>Returns a typed collection of <see cref="DiscoveryTypeSettings"/> objects.</returns>
		/// <remarks>
		/// The <see cref="DiscoveryTypeSettingsService"/> service class inherits from this method.
		/// </remarks>
		public virtual TList<DiscoveryTypeSettings> Find(SqlFilterParameterCollection parameters, string orderBy)
		{			
			// Here count starts at 0 rather than -1, but the called overload resets it to -1
			// before querying, so the starting value has no effect.
			int count = 0;
			return Find(parameters, orderBy, 0, defaultMaxRecords, out count);
		}		
		
		/// <summary>
		/// 	Returns a <see cref="TList{DiscoveryTypeSettings}"/> of objects.
		/// </summary>
		/// <param name="parameters">A collection of <see cref="SqlFilterParameter"/> objects that can be used to query on.</param>
		/// <param name="orderBy">The order by clause used for sorting the results.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DB that match the predicate.</param>
		/// <returns>Returns a typed collection of <see cref="DiscoveryTypeSettings"/> objects.</returns>
		public virtual TList<DiscoveryTypeSettings> Find(SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SecurityContext.IsAuthorized("Find");
												
				
			TransactionManager transactionManager = null;
			TList<DiscoveryTypeSettings> list = null;
			count = -1;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
																
				list = ConnectionScope.Current.DataProvider.DiscoveryTypeSettingsProvider.Find(transactionManager, parameters, orderBy, start, pageLength, out count);
			}
			catch(System.Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) { transactionManager.Rollback(); }
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;			
			}
			
			return list;
		}

				
		#endregion
		
		#region Insert Methods
		
		/// <summary>
		/// 	Inserts a DiscoveryTypeSettings object into the database.
		/// </summary>
		/// <param name="entity">DiscoveryTypeSettings object to insert.</param>
		/// <returns>
		/// 	<c>true</c> if record is inserted; otherwise <c>false</c>.
		///</returns>
		///<remarks>
		/// The <see cref="DiscoveryTypeSettingsService"/> service class inherits from this method.
		/// <br />
		/// Calls the overloaded Insert() with <see cref="TransactionManager"/> instance
		/// that has been previously initialized and associated with the current <see cref="ConnectionScope"/> instance.
		/// <para>
		/// <br>Transactions-aware methods in the service layer MUST always call an overload method</br>
		/// <br>that has a <see cref="TransactionManager"/> instance as its first parameter. This allows the service object</br>
		/// <br>methods to participate in transactions and scope themselves along the service methods stack.</br>
		/// </para>
		/// </remarks>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Insert)]
		public override bool Insert(DiscoveryTypeSettings entity)
		{
			SecurityContext.IsAuthorized("Insert");
			
			// Validation runs before any transaction is opened, so an invalid entity throws
			// without touching the database or the rollback path.
			if (!entity.IsValid) { throw new EntityNotValidException(entity, "Insert", entity.Error); }
			
			TransactionManager transactionManager = null;
			Boolean retval = false;
			
			try
			{
				
				// This is captured before ValidateOrCreateTransaction because afterwards the scope
				// always reports a transaction. It records whether this call owns the transaction
				// it is about to use.
				Boolean hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				
				//Insert is allowed at the topmost level.
				retval = ConnectionScope.Current.DataProvider.DiscoveryTypeSettingsProvider.Insert(transactionManager, entity);

	            // The commit happens only when this call opened the transaction. An outer caller's
	            // transaction is left open for that caller to commit or roll back.
	            if(!hasTransaction && transactionManager != null && transactionManager.IsOpen)
	            {
					transactionManager.Commit();
	            }
			}
			catch(System.Exception ex)
			{
				// A rollback here also undoes an outer caller's open transaction, because the same
				// manager is shared through ConnectionScope.
				if (transactionManager != null && transactionManager.IsOpen) { transactionManager.Rollback(); }
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;			
			}
			
			// If the exception was swallowed, false is returned even though the insert may have
			// begun before it failed.
			return retval;
		}

		
		/// <summary>
		/// 	Inserts multiple <see cref="DiscoveryTypeSettings"/> objects within a Transaction.
		/// </summary>
		/// <param name="entityCollection"><see cref="TList{DiscoveryTypeSettings}"/> object to insert.</param>
		/// <returns>Returns <c>true</c> if operation is successful, <c>false</c> otherwise.</returns>
		/// <remarks>
		/// The <see cref="DiscoveryTypeSettingsService"/> service class inherits from this method.
		/// <br />
		/// Calls the overloaded Insert() with <see cref="TransactionManager"/> instance
		/// that has been previously initialized and associated with the current <see cref="ConnectionScope"/> instance.
		/// <para>
		/// <br>Transactions-aware methods in the service layer MUST always call an overload method</br>
		/// <br>that has a <see cref="TransactionManager"/> instance as its first parameter. This allows the service object</br>
		/// <br>methods to participate in transactions and scope themselves along the service methods stack.</br>
		/// </para>
		/// </remarks>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Insert)]
		public virtual TList<DiscoveryTypeSettings> Insert(TList<DiscoveryTypeSettings> entityCollection)
		{
			SecurityContext.IsAuthorized("Insert");
			
			// The whole collection is checked at once, and one invalid item rejects every item.
			// The message gathers the errors from all the items.
			if (!entityCollection.IsValid) { throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList(entityCollection)); }
			
			TransactionManager transactionManager = null;
			
			try
			{
				
				Boolean hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				
				//Insert is allowed at the topmost level.
				ConnectionScope.Current.DataProvider.DiscoveryTypeSettingsProvider.Insert(transactionManager, entityCollection); 

			    if(!hasTransaction && transactionManager != null && transactionManager.IsOpen)
			    {
					transactionManager.Commit();
			    }
			}
			catch(System.Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) { transactionManager.Rollback(); }
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;			
			}
			
			// The same collection instance is returned whether or not the insert succeeded. When
			// the exception policy swallows an error, the caller gets no failure signal.
			return entityCollection;
		}		

		#endregion



		#region Update Methods
	
		
		/// <summary>
		/// 	Updates an existing <see cref="DiscoveryTypeSettings"/> object in the database.
		/// </summary>
		/// <param name="entity"><see cref="DiscoveryTypeSettings"/> object to Update.</param>
		/// <returns>
		/// 	<c>true</c> if record is updated; otherwise, <c>false</c>.
		/// </returns>
		/// <remarks>
		/// 	The <see cref="DiscoveryTypeSettings"/> object must be in a valid state: <see cref="EntityBase.IsValid"/>
		/// 	<para>
		/// 		The <see cref="DiscoveryTypeSettingsService"/> service class inherits from this method.
		/// 		<br />
		/// 		Calls the overloaded Update() with <see cref="TransactionManager"/> instance
		/// 		that has been previously initialized and associated with the current <see cref="ConnectionScope"/> instance.
		///		<para>
		///				<br>Transactions-aware methods in the service layer MUST always call an overload method</br>
		///				<br>that has a <see cref="TransactionManager"/> instance as its first parameter. This allows the service object</br>
		///				<br>methods to participate in transactions and scope themselves along the service methods stack.</br>
		///				</para>
		/// 	</para>
		/// </remarks>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update)]
		public override bool Update(DiscoveryTypeSettings entity)
		{
			SecurityContext.IsAuthorized("Update");
			
			if (!entity.IsValid) { throw new EntityNotValidException(entity, "Update", entity.Error); }
			
			TransactionManager transactionManager = null;
			Boolean retval = false;
			
			try
			{
				
				// This is captured before the transaction is created, so only the call that opened
				// it commits it.
				Boolean hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				
				//Update is allowed at the topmost level.
				retval = ConnectionScope.Current.DataProvider.DiscoveryTypeSettingsProvider.Update(transactionManager, entity);

	            if(!hasTransaction && transactionManager != null && transactionManager.IsOpen)
	            {
					transactionManager.Commit();
	            }
			}
			catch(System.Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) { transactionManager.Rollback(); }
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;			
			}
			
			return retval;
		}

		
		/// <summary>
		/// 	Updates a collection of <see cref="DiscoveryTypeSettings"/> objects within a Transaction.
		/// </summary>
		/// <param name="entityCollection"><see cref="TList{DiscoveryTypeSettings}"/> object to Update.</param>
		/// <returns>Returns <c>true</c> if operation is successful, <c>false</c> otherwise.</returns>
		/// <remarks>
		/// The <see cref="DiscoveryTypeSettingsService"/> service class inherits from this method.
		/// <br />
		/// Calls the overloaded Update() with <see cref="TransactionManager"/> instance
		/// that has been previously initialized and associated with the current <see cref="ConnectionScope"/> instance.
		/// 		<para>
		///		<br>Transactions-aware methods in the service layer MUST always call an overload method</br>
		///		<br>that has a <see cref="TransactionManager"/> instance as its first parameter. This allows the service object</br>
		///		<br>methods to participate in transactions and scope themselves along the service methods stack.</br>
		///		</para>
		/// </remarks>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update)]
		public virtual TList<DiscoveryTypeSettings> Update(TList<DiscoveryTypeSettings> entityCollection)
		{
			SecurityContext.IsAuthorized("Update");
			
			// A single invalid entity rejects the whole collection before any row is written.
			if (!entityCollection.IsValid) { throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList(entityCollection)); }
			
			TransactionManager transactionManager = null;
			
			try
			{
				
				Boolean hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				
				//Update is allowed at the topmost level.
				ConnectionScope.Current.DataProvider.DiscoveryTypeSettingsProvider.Update(transactionManager, entityCollection); 

			    if(!hasTransaction && transactionManager != null && transactionManager.IsOpen)
			    {
					transactionManager.Commit();
			    }
			}
			catch(System.Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) { transactionManager.Rollback(); }
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;			
			}
			
			// The input collection is returned even after a swallowed failure, with the
			// rolled-back work leaving no mark on the result.
			return entityCollection;
		}		
		
		#endregion		

		
		#region Save Methods
		/// <summary>
		/// 	Save an instance of <see cref="DiscoveryTypeSettings"/>. This method does not persist the entity to the database.
		/// 	Call the <see cref="AddNew(bool)"/> or <see cref="Update(bool)"/> methods after building and loading up the entity with data to peresist entity to the database.
		/// 	<para>
		/// 		<c>Save(T)</c> Method implements the basic <c>pattern</c> for inserting and updating entitites to the manually created instance of the <see cref="TList{DiscoveryTypeSettings}"/> class
		/// 		using the <see cref="TList{DiscoveryTypeSettings}.AddNew()"/> method without hitting the database first and finding out whether the domain object 
		/// 		already exists in the database of not. <c>Save(T)</c> will call the <see cref="DiscoveryTypeSettings.IsNew"/> property to determine the action it will take and
		///     will either change the state of the domain object to dirty( hence it will be updated in the database by the service ) or will call the <see cref="AddNew(bool)"/> method
		/// 		if the the entity is new (added via the <see cref="TList{DiscoveryTypeSettings}.AddNew()"/> method)
		/// 	</para>
		/// </summary>
		/// <remarks>	
		/// The <see cref="DiscoveryTypeSettingsService"/> service class inherits from this method.
		/// <br />
		/// Calls the overloaded Save() method with the current <see cref="ConnectionScope"/> object. </remarks>
		/// <param name="entity">
		/// 	<see cref="DiscoveryTypeSettings"/> instance to save.
		/// <para>
		/// Public properties will be inserted, updated or deleted depending on the state of the given entity. <see cref="EntityState" />
		///	</para>
		///	</param>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update)]
		public override DiscoveryTypeSettings Save(DiscoveryTypeSettings entity)
		{
			SecurityContext.IsAuthorized("Save");
			
			if (!entity.IsValid) { throw new EntityNotValidException(entity, "Save", entity.Error); }
			
			TransactionManager transactionManager = null;
			try
			{
				// The ownership flag is read before the transaction is created, so Save commits
				// only a transaction it opened itself.
				Boolean hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();

				//Save is allowed at the topmost level.
				ConnectionScope.Current.DataProvider.DiscoveryTypeSettingsProvider.Save(transactionManager, entity);

				if(!hasTransaction && transactionManager != null && transactionManager.IsOpen)
				{
				    transactionManager.Commit();
				}
			}
			catch(System.Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) { transactionManager.Rollback(); }
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;			
			}
			
			// The entity passed in is returned. Whatever the provider's Save changed on it is
			// visible to the caller, including after a swallowed failure.
			return entity;
		}
		
		/// <summary>
		/// 	Save a collection of type <see cref="TList{DiscoveryTypeSettings}"/> with one round trip to the database.
		/// </summary>
		/// <param name="entityCollection"><see cref="TList{DiscoveryTypeSettings}"/> instance to save.</param>
		/// <remarks>	
		/// The <see cref="DiscoveryTypeSettingsService"/> service class inherits from this method.
		/// </remarks>
		/// <remarks>
		/// <br />
		/// Calls the overloaded Save() method with the current <see cref="ConnectionScope"/> object.
		/// 		<para>
		///		<br>Transactions-aware methods in the service layer MUST always call an overload method</br>
		///		<br>that has a <see cref="TransactionManager"/> instance as its first parameter. This allows the service object</br>
		///		<br>methods to participate in transactions and scope themselves along the service methods stack.</br>
		///		</para>
		/// </remarks>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update)]
		public virtual TList<DiscoveryTypeSettings> Save(TList<DiscoveryTypeSettings> entityCollection)
		{
			SecurityContext.IsAuthorized("Save");
			
			if (!entityCollection.IsValid) { throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList(entityCollection)); }
			
			TransactionManager transactionManager = null;
			
			try
			{
				// As with single Save, a transaction is committed here only when no outer one
				// existed.
				Boolean hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();

				//Save is allowed at the topmost level.
				ConnectionScope.Current.DataProvider.DiscoveryTypeSettingsProvider.Save(transactionManager, entityCollection);

				if(!hasTransaction && transactionManager != null && transactionManager.IsOpen)
				{
				    transactionManager.Commit();
				}
			}
			catch(System.Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) { transactionManager.Rollback(); }
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;			
			}
			
			return entityCollection;
		}
		#endregion
		
		#region Delete Methods
		
		/// <summary>
		///	Deletes a <see cref="DiscoveryTypeSettings"/> object from the database.
		/// </summary>
		/// <param name="entity"><see cref="DiscoveryTypeSettings"/> object to delete.</param>
		/// <returns>
		/// 	<c>true</c> if record is deleted; otherwise, <c>false</c>.
		/// </returns>
		/// <remarks>
		/// The <see cref="DiscoveryTypeSettingsService"/> service class inherits from this method.
		/// <br />
		/// Calls the overloaded Delete() method with the current <see cref="TransactionManager"/> object.
		/// 		<para>
		///		<br>Transactions-aware methods in the service layer MUST always call an overload method</br>
		///		<br>that has a <see cref="TransactionManager"/> instance as its first parameter. This allows the service object</br>
		///		<br>methods to participate in transactions and scope themselves along the service methods stack.</br>
		///		</para>
		/// </remarks>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Delete)]
		public override bool Delete(DiscoveryTypeSettings entity)
		{
			SecurityContext.IsAuthorized("Delete");
			
			// A delete requires a valid entity, so a record that fails validation cannot be
			// deleted through this overload. Use the key overload for that case.
			if (!entity.IsValid) { throw new EntityNotValidException(entity, "Delete", entity.Error); }
			
			TransactionManager transactionManager = null;
			Boolean retval = false;

			try
			{				
				// This delete commits on its own only when it started the transaction.
				Boolean hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				//Delete is allowed at the topmost level.
				retval = ConnectionScope.Current.DataProvider.DiscoveryTypeSettingsProvider.Delete(transactionManager, entity);

	            if(!hasTransaction && transactionManager != null && transactionManager.IsOpen)
	            {
					transactionManager.Commit();
	            }
			}
			catch(System.Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) { transactionManager.Rollback(); }
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;			
			}
			
			return retval;	
		}
		
		/// <summary>
		/// 	Deletes a <see cref="TList{DiscoveryTypeSettings}"/> collection from the database.
		/// </summary>
		/// <param name="entityCollection"><see cref="TList{DiscoveryTypeSettings}"/> collection to delete.</param>
		/// <returns>Returns <c>true</c> if operation is successful, <c>false</c> otherwise.</returns>
		/// <remarks>
		/// The <see cref="DiscoveryTypeSettingsService"/> service class inherits from this method.
		/// <br />
		/// This method wraps its calls in a Single Transaction for the entire collection atomically.
		/// 		<para>
		///		<br>Transactions-aware methods in the service layer MUST always call an overload method</br>
		///		<br>that has a <see cref="TransactionManager"/> instance as its first parameter. This allows the service object</br>
		///		<br>methods to participate in transactions and scope themselves along the service methods stack.</br>
		///		</para>
		/// </remarks>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Delete)]
		public virtual TList<DiscoveryTypeSettings> Delete(TList<DiscoveryTypeSettings> entityCollection)
		{
			SecurityContext.IsAuthorized("Delete");
			
			if (!entityCollection.IsValid) { throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList(entityCollection)); }
			
			TransactionManager transactionManager = null;

			try
			{			
				Boolean hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				
				//Delete is allowed at the topmost level.
				ConnectionScope.Current.DataProvider.DiscoveryTypeSettingsProvider.Delete(transactionManager, entityCollection);

	            if(!hasTransaction && transactionManager != null && transactionManager.IsOpen)
	            {
					transactionManager.Commit();
	            }
			}
			catch(System.Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) { transactionManager.Rollback(); }
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;			
			}
			
			return entityCollection;
		}

		#region DeleteByKey


		/// <summary>
		/// 	Deletes a <see cref="DiscoveryTypeSettings"/> object from the database based on the passed in key.
		/// </summary>
		/// <param name="key"><see cref="DiscoveryTypeSettingsKey"/> class for 
		/// retrieving a the correct instance of <see cref="DiscoveryTypeSettings"/> to delete.</param>
		/// <returns>
		/// 	<c>true</c> if record is deleted; otherwise, <c>false</c>.
		/// </returns>
		/// <remarks>
		///<para>Calls the overloaded Delete() with <see cref="TransactionManager"/> instance.</para>
		///<para>
		///This method will Delete entites marked for deletion in the domain collection object.
		///		<br>Transactions-aware methods in the service layer MUST always call an overload method</br>
		///		<br>that has a <see cref="TransactionManager"/> instance as its first parameter. This allows the service object</br>
		///		<br>methods to participate in transactions and scope themselves along the service methods stack.</br>
		/// </para>
		/// </remarks>
		public bool Delete(DiscoveryTypeSettingsKey key)
		{
			// The key form skips the IsValid check and deletes by primary key alone. A null key
			// throws before any permission check runs.
			return Delete(key.Dt_DiscoveryType);
		}
		
		/// <summary>
		/// 	Deletes rows from the datasource based on the PK_DiscoveryTypeSettings index.
		/// 	<para>
		///		Calls the overloaded Delete() method with the current <see cref="TransactionManager"/> object.
		/// 	</para>
		/// <para>
		///		<br>Transactions-aware methods in the service layer MUST always call an overload method</br>
		///		<br>that has a <see cref="TransactionManager"/> instance as its first parameter. This allows the service object</br>
		///		<br>methods to participate in transactions and scope themselves along the service methods stack.</br>
		///		</para>
		/// </summary>
		/// <param name="dt_DiscoveryType"></param>
		/// <returns>Returns true if operation is successful.</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Delete)]		
		public virtual bool Delete(int dt_DiscoveryType)
		{			
			// There is no validation step here, because only the integer key is sent to the
			// provider.
			SecurityContext.IsAuthorized("Delete");
												
			Boolean retval = false;
				
			TransactionManager transactionManager = null;
			
			try
			{				
				// The flag is captured before the transaction exists, which decides ownership of
				// the commit below.
				Boolean hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
																				
				//Delete is allowed at the topmost level.
				retval = ConnectionScope.Current.DataProvider.DiscoveryTypeSettingsProvider.Delete(transactionManager, dt_DiscoveryType);

	            if(!hasTransaction && transactionManager != null && transactionManager.IsOpen)
	            {
					transactionManager.Commit();
	            }
			}
			catch(System.Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) { transactionManager.Rollback(); }
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;			
			}
			
			// The result is false when the provider reports no row deleted, or when an exception
			// was swallowed by the policy.
			return retval;
		}				
		#endregion DeleteByKey
		
		#endregion
		
		#region Deep Load Methods

		/// <summary>
		/// Uses the PK_DiscoveryTypeSettings index to return an instance of <see cref="DiscoveryTypeSettings"/> that is fully loaded with type(s) specifed.
		/// </summary>
		/// <param name="dt_DiscoveryType"></param>
		/// <param name="deep">
		/// 	Flag denoting whether to recursively load the rest of the domain object tree, depending whether it is <c>true</c> or <c>false</c>.
		/// </param>
		/// <param name="deepLoadType">
		/// 	Type of <see cref="DeepLoadType"/> used to load the <see cref="DiscoveryTypeSettings"/>: IncludeChildren or ExcludeChildren.
		/// </param>
		/// <param name="childTypes">Type <see cref="DiscoveryTypeSettings"/> property name collection of child types to include or exclude from the DeepLoad graph.</param>
		/// <returns>Returns an instance of <see cref="DiscoveryTypeSettings"/>. If not found, null is returned.</returns>
		/// <remarks>
		///		<br><see cref="DeepLoad(DiscoveryTypeSettings, bool, DeepLoadType, Type[])"/> for more information.</br>
		/// </remarks>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select)]		
		public virtual DiscoveryTypeSettings DeepLoadByDt_DiscoveryType(int dt_DiscoveryType, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoadByDt_DiscoveryType");
			
			// This value is never used. The nested calls each decide for themselves whether to
			// join or create a transaction.
			Boolean hasTransaction = ConnectionScope.Current.HasTransaction;
			

			// The lookup goes through GetByDt_DiscoveryType, so permission is checked for both
			// "DeepLoadByDt_DiscoveryType" and "GetByDt_DiscoveryType", and again for "DeepLoad".
			DiscoveryTypeSettings entity = GetByDt_DiscoveryType(dt_DiscoveryType);

			// A missing row yields null and skips the deep load, so the caller must handle a null
			// result.
			if (entity != null)
				DeepLoad(entity, deep, deepLoadType, childTypes);

			return entity;
		}

		/// <summary>
		/// 	Deep Loads the <see cref="DiscoveryTypeSettings"/> object without recursion, excluding no child types.
		/// </summary>
		/// <param name="entity"><see cref="DiscoveryTypeSettings"/> object to load.</param>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual void DeepLoad(DiscoveryTypeSettings entity)
		{
			// Passing ExcludeChildren with an empty type list excludes nothing, so every direct
			// child association is loaded without recursion.
			DeepLoad(entity, false, DeepLoadType.ExcludeChildren, Type.EmptyTypes);
		}
		
		/// <summary>
		/// 	Deep Loads the <see cref="DiscoveryTypeSettings"/> object, excluding no child types.
		/// </summary>
		/// <param name="entity"><see cref="DiscoveryTypeSettings"/> object to load.</param>
		/// <param name="deep">Flag indicating whether to perform a deep load.</param>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual void DeepLoad(DiscoveryTypeSettings entity, bool deep)
		{
			DeepLoad(entity, deep, DeepLoadType.ExcludeChildren, Type.EmptyTypes);
		}
		
		/// <summary>
		/// 	Deep Loads the <see cref="DiscoveryTypeSettings"/> object with criteria based of the child
		///		Property collection name specified.
		/// </summary>
		/// <param name="entity"><see cref="DiscoveryTypeSettings"/> object to load.</param>
		/// <param name="deep">
		/// 	Flag indicating whether to perform a deep load.
		/// 	<para>
		/// 		Deep Loading recursively loads all the child associations of type <see cref="DiscoveryTypeSettings"/> that exist on this entity.
		/// 		An input parameter of 0 does a shallow load and only loads the immediate direct child associations of <see cref="DiscoveryTypeSettings"/>.
		/// 	</para>
		/// </param>
		/// <param name="deepLoadType">
		/// 	Type of <see cref="DeepLoadType"/> this is either: IncludeChildren or ExcludeChildren.
		/// </param>
		/// <param name="childTypes">
		/// <see cref="DiscoveryTypeSettings"/> Type Property name collection of child types to include or exclude from the load graph.
		/// </param>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual void DeepLoad(DiscoveryTypeSettings entity, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
			
			TransactionManager transactionManager = null;
			
			try
			{
				// Like the other reads, DeepLoad joins an existing transaction but does not force
				// a new one, and it never commits.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				ConnectionScope.Current.DataProvider.DiscoveryTypeSettingsProvider.DeepLoad(transactionManager, entity, deep, deepLoadType, childTypes);
			}
			catch (System.Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) { transactionManager.Rollback(); }
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
		}
		
		
		/// <summary>
		/// Deep load an entire <see cref="TList{DiscoveryTypeSettings}"/> collection and its entire underlying object graph,
		/// including all 1:M related collections and 1:1 related object instances.
		/// 	<para>
		/// 		Deep Loading recursively loads all the child associations in each <see cref="DiscoveryTypeSettings"/> instance in the <see cref="TList{DiscoveryTypeSettings}"/>.
		/// 	</para>
		/// </summary>
		/// <param name="entityCollection">The <see cref="TList{DiscoveryTypeSettings}"/> collection to be deep loaded.</param>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<DiscoveryTypeSettings> entityCollection)
		{
			DeepLoad(entityCollection, false, DeepLoadType.ExcludeChildren, Type.EmptyTypes);
		}

		/// <summary>
		/// Deep load an entire <see cref="TList{DiscoveryTypeSettings}"/> collection and its entire underlying object graph,
		/// including all 1:M related collections and 1:1 related object instances.
		/// 	<para>
		/// 		Deep Loading recursively loads all the child associations in each <see cref="DiscoveryTypeSettings"/> instance in the <see cref="TList{DiscoveryTypeSettings}"/>.
		/// 	</para>
		/// </summary>
		/// <param name="entityCollection">The <see cref="TList{DiscoveryTypeSettings}"/> collection to be deep loaded.</param>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<DiscoveryTypeSettings> entityCollection, bool deep)
		{
			DeepLoad(entityCollection, deep, DeepLoadType.ExcludeChildren, Type.EmptyTypes);
		}
		
		/// <summary>
		/// 	Deep Loads the <see cref="TList{DiscoveryTypeSettings}"/> collection with criteria based of the child
		///		Property collection name specified.
		/// </summary>
		/// <param name="entityCollection"><see cref="TList{DiscoveryTypeSettings}"/> collection to load.</param>
		/// <param name="deep">
		/// 	Flag indicating whether to perform a deep load.
		/// 	<para>
		/// 		Deep Loading recursively loads all the child associations of type <see cref="DiscoveryTypeSettings"/> that exist on this entity.
		/// 		An input parameter of 0 does a shallow load and only loads the immediate direct child associations of <see cref="DiscoveryTypeSettings"/>.
		/// 	</para>
		/// </param>
		/// <param name="deepLoadType">
		/// 	Type of <see cref="DeepLoadType"/> this is either: IncludeChildren or ExcludeChildren.
		/// </param>
		/// <param name="childTypes">
		/// <see cref="DiscoveryTypeSettings"/> Type Property name collection of child types to include or exclude from the load graph.
		/// </param>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<DiscoveryTypeSettings> entityCollection, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
			
			TransactionManager transactionManager = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				ConnectionScope.Current.DataProvider.DiscoveryTypeSettingsProvider.DeepLoad(transactionManager, entityCollection, deep, deepLoadType, childTypes);
			}
			catch (System.Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) { transactionManager.Rollback(); }
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
		}
		

		#endregion Deep Load

		#region Iterative Save

		/// <summary>
		/// Deep saves the <see cref="DiscoveryTypeSettings"/> object.
		/// </summary>
		/// <param name="entity"></param>
		/// <returns>An instance of the <see cref="DiscoveryTypeSettings"/> class.</returns>
		/// <remarks>
		///		<br>Derived service methods in the BLL MUST always wrap their calls in a Transaction</br>
		///		<br>if Iterative saves must be done atomically.</br>
		///		<br>The reason for this is subtle, but HUGE. Unless the root entity has only changed,</br>
		///		<br>child entities should be saved fist to guarantee state, especially in the case</br>
		///		<br>of new entities being saved with incremental IDs such as IDENTITY column with SQL.</br>
		/// </remarks>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update)]
		public override bool DeepSave(DiscoveryTypeSettings entity)
		{
			// ExcludeChildren with no types excludes nothing, so all child collections are saved.
			return DeepSave(entity, DeepSaveType.ExcludeChildren, Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep save the <see cref="DiscoveryTypeSettings"/> instance.
		/// </summary>
		/// <param name="entity"><see cref="DiscoveryTypeSettings"/> instance to save.</param>
		/// <param name="deepSaveType">Flag that determines whether to include or exclude child objects.</param>		
		/// <param name="childTypes"><see cref="DiscoveryTypeSettings"/> type placeholder.</param>
		/// <returns>An instance of the <see cref="DiscoveryTypeSettings"/> Class.</returns>
		/// <remarks>
		/// 	Using this feature, you choose whether or not to deep save all child collections or only those collections that were specified.
		///		This method uses an automatic transaction which is rolled back if any exceptions occur.
		/// </remarks>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update)]
		public override bool DeepSave(DiscoveryTypeSettings entity, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			
			// Unlike Save, the exception here carries no error text from the entity.
			if (!entity.IsValid) { throw new EntityNotValidException(entity, "DeepSave"); }
			
			Boolean retval = false;
			TransactionManager transactionManager = null;

			try
			{				
				// The flag is read before the transaction is created. A deep save commits only
				// when it began the transaction itself, so children and root are committed
				// together.
				Boolean hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();

				// The provider walks the child graph inside this one transaction. A failure
				// partway through rolls back everything saved so far.
				retval = ConnectionScope.Current.DataProvider.DiscoveryTypeSettingsProvider.DeepSave(transactionManager, entity, deepSaveType, childTypes);

	            if(!hasTransaction && transactionManager != null && transactionManager.IsOpen)
	            {
					transactionManager.Commit();
	            }
			}
			catch(System.Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) { transactionManager.Rollback(); }
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;			
			}
			
			return retval;
		}
		
		/// <summary>
		/// Deep save the <see cref="TList{DiscoveryTypeSettings}"/> instance and all related data contained within it's underlying
		/// property collection.
		/// 	<para>
		/// 		Derived service methods in the BLL MUST always wrap their calls in a Transaction
		///			if Iterative saves must be done atomically.
		///	</para>
		/// </summary>
		/// <param name="entityCollection"><see cref="TList{DiscoveryTypeSettings}"/> instance to save.</param>
		/// <returns>Flag indicating success or failure of the insert.</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update)]
		public virtual bool DeepSave(TList<DiscoveryTypeSettings> entityCollection)
		{
			// The defaults here match the single-entity DeepSave: exclude nothing, which means
			// save every child collection.
			return DeepSave(entityCollection, DeepSaveType.ExcludeChildren, Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep saves the <see cref="TList{DiscoveryTypeSettings}"/> instance using the <see cref="DeepSaveType"/> flag and also using the
		///	<see cref="DiscoveryTypeSettings"/> child object <see cref="Type"/> array as a boolean filter to produce an
		///	object graph to traverse.
		/// 	<para>
		/// More simple: Derived service methods in the BLL MUST always wrap their calls in a Transaction
		///			if Iterative saves must be done atomically.
		///	</para>
		/// </summary>
		/// <param name="entityCollection"><see cref="TList{DiscoveryTypeSettings}"/> collection to save.</param>
		/// <param name="deepSaveType">Flag for whether to include or exclude child objects.</param>		
		/// <param name="childTypes"><see cref="DiscoveryTypeSettings"/> child Property type array.</param>
		/// <returns>Flag indicating success or failure of the insert.</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update)]
		public override bool DeepSave(TList<DiscoveryTypeSettings> entityCollection, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			
			// One invalid entity rejects the whole collection before any save begins.
			if (!entityCollection.IsValid) { throw new EntityNotValidException(entityCollection, "DeepSave"); }
			
			Boolean retval = false;
			TransactionManager transactionManager = null;

			try
			{				
				// Ownership is captured before ValidateOrCreateTransaction, so a nested call
				// leaves the commit to the outer transaction.
				Boolean hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				
				retval = ConnectionScope.Current.DataProvider.DiscoveryTypeSettingsProvider.DeepSave(transactionManager, entityCollection, deepSaveType, childTypes);

	            if(!hasTransaction && transactionManager != null && transactionManager.IsOpen)
	            {
					transactionManager.Commit();
	            }
			}
			catch(System.Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) { transactionManager.Rollback(); }
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;			
			}
			
			return retval;
		}
		
		#endregion	
		

		#region Private Members
	
		/// <summary>
		/// The context is static, so every instance of the service and all derived services share
		/// one set of permission checks.
		/// </summary>
		private static SecurityContext<DiscoveryTypeSettings> securityContext = new SecurityContext<DiscoveryTypeSettings>();

		/// <summary>
		/// The exception policy to be used - currently this is set to be the NoneExceptionPolicy.
		/// </summary>
		/// <remarks>
		///	A good scenario to change this is at the service layer boundary where you may
		///	want to leverage a different layer exception policy when exception occur at or around
		/// to your service methods. Data->Service->Facade->WCF->Presentation.
		///	</remarks>
		private static readonly string layerExceptionPolicy = "NoneExceptionPolicy";
		/// <summary>
		/// The value false is passed to ValidateOrCreateTransaction by every read path, and only by
		/// read paths. Changing it alters whether reads open their own transactions.
		/// </summary>
		private static readonly bool noTranByDefault = false;
		/// <summary>
		/// This cap applies to every overload that takes no paging arguments, including single-row
		/// lookups, Find, GetAll and GetTotalItems. Those calls return at most 10000 rows.
		/// </summary>
		private static readonly int defaultMaxRecords = 10000;
		#endregion Private Members
	}	
}
