namespace Obrefen.CWW.DiscoveryDb.Services
{
	using System;
	using System.ComponentModel;
	using Obrefen.CWW.DiscoveryDb.Data;
	using Obrefen.CWW.DiscoveryDb.Entities;
	
	#region ModelCapabilityDataServiceBase
	
	/// <summary>
	/// This class is the base class for any <see cref="ModelCapabilityDataService"/> implementation.
	/// It exposes the methods to manage the items of ModelCapabilityData objects.
	/// </summary>
	[CLSCompliant(true)]
	[DataObject]
	public class ModelCapabilityDataServiceBase : ServiceBase<ModelCapabilityData, ModelCapabilityDataKey>
	{

		#region CreateModelCapabilityData
		/// <summary>
		/// Creates an <see cref="ModelCapabilityData"/>.
		/// </summary>
		/// <param name="modelCapabilityDataID"> A <see cref="System.Int32"/> instance.</param>
		/// <param name="modelCapabilityDataXferID"> A <see cref="System.Int32"/> instance.</param>
		/// <param name="value"> A <see cref="System.String"/> instance.</param>
		public static ModelCapabilityData CreateModelCapabilityData(Int32 modelCapabilityDataID, System.Nullable<Int32> modelCapabilityDataXferID, System.String value)
		{
			// This only builds the object in memory. Nothing is written until Insert or Save is
			// called.
			ModelCapabilityData entity = new ModelCapabilityData();
			entity.ModelCapabilityDataID = modelCapabilityDataID;
			entity.ModelCapabilityDataXferID = modelCapabilityDataXferID;
			entity.Value = value;
			return entity;
		}
		#endregion

		/// <summary>
		/// The context is static, so every instance of this service, and of its subclasses, shares
		/// one authorization context.
		/// </summary>
		static SecurityContext<ModelCapabilityData> securityContext = new SecurityContext<ModelCapabilityData>();

		#region SecurityContext
		/// <summary>
		/// Gets the current <see cref="ModelCapabilityDataService"/> instance security context.
		/// </summary>
		/// <value>The <see cref="SecurityContext"/> instance.</value>
		public static SecurityContext<ModelCapabilityData> SecurityContext
		{
			get { return securityContext; }
		}
		#endregion

		/// <summary>
		/// Every catch block passes errors to the policy with this name. HandleException returns
		/// true when the error must be rethrown. When it returns false the error is swallowed, and
		/// the method returns its default: null for an entity or list, false for a success flag,
		/// and -1 or the provider's last value for a count.
		/// </summary>
		private static readonly string layerExceptionPolicy = "NoneExceptionPolicy";
		/// <summary>
		/// Read and deep-load calls pass this flag to ValidateOrCreateTransaction, so they take no
		/// new transaction by default. They never commit. Write calls use the parameterless
		/// overload instead.
		/// </summary>
		private static readonly bool noTranByDefault = false;
		/// <summary>
		/// This caps the overloads that take no paging arguments. They read from record 0 with a
		/// page length of 10000, so a table of 12000 matching rows returns only the first 10000.
		/// The total count still reports 12000.
		/// </summary>
		private static readonly int defaultMaxRecords = 10000;

		#region GetByModelCapabilityDataXferID

		/// <summary>
		///		Gets a <see cref="TList{ModelCapabilityData}"/> instance.
		/// </summary>
		/// <param name="modelCapabilityDataXferID"> A <see cref="System.Int32"/> instance.</param>
		/// <returns>A <see cref="TList{ModelCapabilityData}"/> instance.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<ModelCapabilityData> GetByModelCapabilityDataXferID(System.Nullable<Int32> modelCapabilityDataXferID)
		{
			int totalCount = -1;
			return GetByModelCapabilityDataXferID(modelCapabilityDataXferID, 0, defaultMaxRecords, out totalCount); 
		}

		/// <summary>
		///		Gets a <see cref="TList{ModelCapabilityData}"/> instance.
		/// </summary>
		/// <param name="modelCapabilityDataXferID"> A <see cref="System.Int32"/> instance.</param>
		/// <returns>A <see cref="TList{ModelCapabilityData}"/> instance.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<ModelCapabilityData> GetByModelCapabilityDataXferID(System.Nullable<Int32> modelCapabilityDataXferID, int start, int pageLength, out int totalCount)
		{
			// The authorization check runs before any transaction is created, so a refused caller
			// opens no connection work.
			SecurityContext.IsAuthorized("GetByModelCapabilityDataXferID");
			TList<ModelCapabilityData> ModelCapabilityDataList = null;
			// This is set before the try block so that the out parameter is assigned on every
			// path, including a swallowed error.
			totalCount = -1;
			Obrefen.CWW.DiscoveryDb.Data.TransactionManager transactionManager = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// The provider result is wrapped in a new TList, so the caller receives a list
				// this method constructed.
				ModelCapabilityDataList = new TList<ModelCapabilityData>(ConnectionScope.Current.DataProvider.ModelCapabilityDataProvider.GetByModelCapabilityDataXferID(transactionManager, modelCapabilityDataXferID, start, pageLength, out totalCount));
				
			}
			catch(Exception ex)
			{
				// Reads never commit, but a failed read still rolls back an open transaction. A
				// caller's own transaction ends with it.
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				// When the policy swallows the error, the list stays null and null is returned.
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			return ModelCapabilityDataList;
		}
		#endregion
		
		#region Get By Index Functions
		
		/// <summary>
		/// 	Gets a record from the DiscoveryDb.ModelCapabilityData table through an unique index.
		/// </summary>
		/// <param name="key">The unique index key.</param>
		/// <returns>Returns an instance of <see cref="ModelCapabilityData"/> class.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public override ModelCapabilityData Get(ModelCapabilityDataKey key)
		{
			// Lookup by key uses only the ID, with the default paging of 0 and 10000.
			return GetByModelCapabilityDataID(key.ModelCapabilityDataID);
		}
		#endregion

		#region Custom Methods
		/// <summary>
		///		Gets an <see cref="ModelCapabilityData"/> instance.
		/// </summary>
		/// <param name="modelCapabilityDataID"> A <see cref="System.Int32"/> instance.</param>
		/// <returns>An <see cref="ModelCapabilityData"/> instance.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual ModelCapabilityData GetByModelCapabilityDataID(Int32 modelCapabilityDataID)
		{
			// The count is discarded. Callers that need it use the paged overload.
			int totalCount = -1;
			return GetByModelCapabilityDataID(modelCapabilityDataID, 0, defaultMaxRecords, out totalCount); 
		}

		/// <summary>
		///		Gets an <see cref="ModelCapabilityData"/> instance.
		/// </summary>
		/// <param name="modelCapabilityDataID"> A <see cref="System.Int32"/> instance.</param>
		/// <returns>An <see cref="ModelCapabilityData"/> instance.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual ModelCapabilityData GetByModelCapabilityDataID(Int32 modelCapabilityDataID, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByModelCapabilityDataID");
			totalCount = -1;
			ModelCapabilityData ModelCapabilityData = null;
			Obrefen.CWW.DiscoveryDb.Data.TransactionManager transactionManager = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// The result is null when the provider finds no record, or when an error was
				// swallowed.
				ModelCapabilityData = ConnectionScope.Current.DataProvider.ModelCapabilityDataProvider.GetByModelCapabilityDataID(transactionManager, modelCapabilityDataID, start, pageLength, out totalCount);
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			return ModelCapabilityData;
		}
		
		#endregion

		#region Get All Methods
		
		/// <summary>
		///		Gets all <see cref="ModelCapabilityData"/> instances.
		/// </summary>
		/// <returns>An <see cref="TList{ModelCapabilityData}"/> instance.</returns>
		public override TList<ModelCapabilityData> GetAll()
		{
			int totalCount = -1;
			// This returns at most 10000 rows. Larger tables need the paged overload.
			return GetAll(0, defaultMaxRecords, out totalCount); 
		}

		/// <summary>
		///		Gets all <see cref="ModelCapabilityData"/> instances.
		/// </summary>
		/// <returns>An <see cref="TList{ModelCapabilityData}"/> instance.</returns>
		public virtual TList<ModelCapabilityData> GetAll(int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetAll");
			TList<ModelCapabilityData> ModelCapabilityDataList = null;
			totalCount = -1;
			Obrefen.CWW.DiscoveryDb.Data.TransactionManager transactionManager = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				ModelCapabilityDataList = ConnectionScope.Current.DataProvider.ModelCapabilityDataProvider.GetAll(transactionManager, start, pageLength, out totalCount);
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			return ModelCapabilityDataList;
		}
		#endregion
		
		#region Paged Methods

		/// <summary>
		///		Gets a page of <see cref="ModelCapabilityData"/> instances.
		/// </summary>
		/// <param name="totalCount">Outputs the total items count, without applying the pagination.</param>
		/// <returns>An <see cref="TList{ModelCapabilityData}"/> instance.</returns>
		public virtual TList<ModelCapabilityData> GetPaged(out int totalCount)
		{
			// Null filter and null order mean every record, in the order the persistence layer
			// chooses, capped at the default page.
			return GetPaged(null, null, 0, defaultMaxRecords, out totalCount); 
		}

		/// <summary>
		///		Gets a page of <see cref="ModelCapabilityData"/> instances.
		/// </summary>
		/// <param name="start">The first record to be returned.</param>
		/// <param name="pageLength">The length of the data page.</param>
		/// <param name="totalCount">Outputs the total items count, without applying the pagination.</param>
		/// <returns>An <see cref="TList{ModelCapabilityData}"/> instance.</returns>
		public virtual TList<ModelCapabilityData> GetPaged(int start, int pageLength, out int totalCount)
		{
			return GetPaged(null, null, start, pageLength, out totalCount); 
		}

		/// <summary>
		/// 	Gets a page of ModelCapabilityData objects.
		/// </summary>
		/// <returns>An <see cref="TList{ModelCapabilityData}"/> instance.</returns>
		/// <param name="whereClause">Specifies the condition for the SELECT statement returned by this method. 
		///		If <c>null</c>, the full page is retrieved.</param>
		/// <param name="orderBy">Specifies the sort expression for the SELECT statement returned by this method. 
		///		If <c>null</c>, the order is according to the persistence layer implementation.</param>
		/// <param name="start">The first record to be returned.</param>
		/// <param name="pageLength">The length of the data page.</param>
		/// <param name="totalCount">Outputs the total items count, without applying the pagination.</param>
		/// <returns>An <see cref="TList{ModelCapabilityData}"/> instance.</returns>
		public override TList<ModelCapabilityData> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetPaged");
			TList<ModelCapabilityData> ModelCapabilityDataList = null;
			totalCount = -1;
			Obrefen.CWW.DiscoveryDb.Data.TransactionManager transactionManager = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// The whereClause and orderBy strings are passed to the provider unchanged.
				ModelCapabilityDataList = ConnectionScope.Current.DataProvider.ModelCapabilityDataProvider.GetPaged(transactionManager, whereClause, orderBy, start, pageLength, out totalCount);
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			return ModelCapabilityDataList;
		}
		
		/// <summary>
		///		Gets the total items count.
		/// </summary>
		/// <returns>An <see cref="int"/> instance.</returns>
		/// <param name="whereClause">Specifies the condition on which to count the items.
		///		If <c>null</c>, the total count of items is returned.</param>
		/// <param name="totalCount">Outputs the total items count.</param>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// Only the count is used. A page of up to 10000 rows is still fetched and then
			// dropped. A swallowed error leaves totalCount as the provider left it, or -1.
			GetPaged(whereClause, null, 0, defaultMaxRecords, out totalCount); 
			return totalCount;
		}
		#endregion

		#region Find Methods
		/// <summary>
		/// 	Find ModelCapabilityData objects using a single optional parameters.
		/// 	If no parameters are supplied, then a <see cref="TList`ModelCapabilityData"/> containing all ModelCapabilityData objects are returned.
		/// </summary>
		/// <param name="whereClause">A <see cref="string"/> instance specifying the filter to be applied.</param>
		/// <returns>An <see cref="TList{ModelCapabilityData}"/> instance.</returns>
		public virtual TList<ModelCapabilityData> Find(string whereClause)
		{
			int totalCount = -1;
			// A null filter returns all records, capped at 10000.
			return Find(whereClause, 0, defaultMaxRecords, out totalCount); 
		}

		/// <summary>
		/// 	Find ModelCapabilityData objects using a single optional parameters.
		/// 	If no parameters are supplied, then a <see cref="TList`ModelCapabilityData"/> containing all ModelCapabilityData objects are returned.
		/// </summary>
		/// <param name="whereClause">A <see cref="string"/> instance specifying the filter to be applied.</param>
		/// <param name="start">The first record to be returned.</param>
		/// <param name="pageLength">The length of the data page.</param>
		/// <param name="totalCount">Outputs the total items count, without applying the pagination.</param>
		/// <returns>An <see cref="TList{ModelCapabilityData}"/> instance.</returns>
		public override TList<ModelCapabilityData> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("Find");
			
			TList<ModelCapabilityData> ModelCapabilityDataList = null;
			totalCount = -1;
			Obrefen.CWW.DiscoveryDb.Data.TransactionManager transactionManager = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				ModelCapabilityDataList = ConnectionScope.Current.DataProvider.ModelCapabilityDataProvider.Find(transactionManager, whereClause, start, pageLength, out totalCount);
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			return ModelCapabilityDataList;
		}

		/// <summary>
		/// 	Find ModelCapabilityData objects using a SqlFilterParameterCollection optional parameters.
		/// 	If no parameters are supplied, then a <see cref="TList`ModelCapabilityData"/> containing all ModelCapabilityData objects are returned.
		/// </summary>
		/// <param name="parameters">A <see cref="Obrefen.CWW.DiscoveryDb.Data.SqlFilterParameterCollection"/> instance specifying the filter to be applied.</param>
		/// <returns>An <see cref="TList{ModelCapabilityData}"/> instance.</returns>
		public virtual TList<ModelCapabilityData> Find(Obrefen.CWW.DiscoveryDb.Data.SqlFilterParameterCollection parameters)
		{
			// The cast selects the overload that takes a string order, so the call is not
			// ambiguous.
			return Find(parameters, (string) null);
		}
		
		/// <summary>
		/// 	Find ModelCapabilityData objects using a SqlFilterParameterCollection optional parameters.
		/// 	If no parameters are supplied, then a <see cref="TList`ModelCapabilityData"/> containing all ModelCapabilityData objects are returned.
		/// </summary>
		/// <param name="parameters">A <see cref="Obrefen.CWW.DiscoveryDb.Data.SqlFilterParameterCollection"/> instance specifying the filter to be applied.</param>
		/// <param name="orderBy">An <see cref="string"/> instance specifying the order parameter to be applied.</param>
		/// <returns>An <see cref="TList{ModelCapabilityData}"/> instance.</returns>
		public virtual TList<ModelCapabilityData> Find(Obrefen.CWW.DiscoveryDb.Data.SqlFilterParameterCollection parameters, string orderBy)
		{
			// This starts at 0 to give it a value, but the paged Find resets it to -1 before the
			// query.
			int count = 0;
			return Find(parameters, orderBy, 0, defaultMaxRecords, out count);
		}	
	
		/// <summary>
		/// 	Find ModelCapabilityData objects using optional parameters.
		/// 	If no parameters are supplied, then a <see cref="TList`ModelCapabilityData"/> containing all ModelCapabilityData objects are returned.
		/// </summary>
		/// <param name="parameters">A <see cref="SqlFilterParameterCollection"/> instance specifying the filter to be applied.</param>
		/// <param name="orderBy">A <see cref="string"/> instance specifying the order parameter to be applied.</param>
		/// <param name="start">The first record to be returned.</param>
		/// <param name="pageLength">The length of the data page.</param>
		/// <param name="count">Outputs the whole search query count</param>
		/// <returns>An <see cref="TList{ModelCapabilityData}"/> instance.</returns>
		public virtual TList<ModelCapabilityData> Find(Obrefen.CWW.DiscoveryDb.Data.SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SecurityContext.IsAuthorized("Find");
			
			TransactionManager transactionManager = null;
			TList<ModelCapabilityData> ModelCapabilityDataList = null;
			// This is -1 until the provider assigns it. It stays -1 if the call fails before
			// assignment and the error is swallowed.
			count = -1;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				ModelCapabilityDataList = ConnectionScope.Current.DataProvider.ModelCapabilityDataProvider.Find(transactionManager, parameters, orderBy, start, pageLength, out count);
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			return ModelCapabilityDataList;
		}
		#endregion
		
		#region Insert Methods
		/// <summary>
		/// 	Inserts a ModelCapabilityData object.
		/// </summary>
		/// <param name="entity">ModelCapabilityData instance.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public override bool Insert(ModelCapabilityData entity)
		{
			SecurityContext.IsAuthorized("Insert");
			
			// Validation runs before any transaction is opened, so an invalid entity never reaches
			// the database. Its EntityNotValidException is thrown outside the try block, so the
			// exception policy never handles it and it always reaches the caller.
			if (!entity.IsValid)
				throw new Obrefen.CWW.DiscoveryDb.Entities.EntityNotValidException(entity, "Insert", entity.Error);
			
			TransactionManager transactionManager = null;
			bool success = false;
			
			try
			{
				// This must be read before ValidateOrCreateTransaction. After that call a
				// transaction always exists, so reading it later could not tell whether this call
				// created it.
				bool hasLocalTran = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				success = ConnectionScope.Current.DataProvider.ModelCapabilityDataProvider.Insert(transactionManager, entity);
				// Commit only when this call opened the transaction. If the caller already had one
				// (hasLocalTran is true), the caller owns the commit, and this insert joins that
				// unit of work.
				if (!hasLocalTran && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception ex)
			{
				// Rollback runs before the exception policy sees the error, so a swallowed error
				// still leaves no partial write. Any outer transaction the caller opened is rolled
				// back as well.
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return success;
		}

		/// <summary>
		/// 	Inserts a collection of ModelCapabilityData objects.
		/// </summary>
		/// <param name="entityCollection">ModelCapabilityData instance collection.</param>
/// <returns>Returns the entity collection.</returns>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public virtual TList<ModelCapabilityData> Insert(TList<ModelCapabilityData> entityCollection)
		{
			SecurityContext.IsAuthorized("Insert");
			
			// One invalid item rejects the whole collection before anything is written. The
			// exception carries the errors gathered from every item in the list.
			if (!entityCollection.IsValid)
				throw new Obrefen.CWW.DiscoveryDb.Entities.EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList<ModelCapabilityData>(entityCollection));
			
			TransactionManager transactionManager = null;
			try
			{
				bool hasLocalTran = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				ConnectionScope.Current.DataProvider.ModelCapabilityDataProvider.Insert(transactionManager, entityCollection);
				// Same ownership rule as the single insert: commit only when no transaction
				// existed before this call, so all items land or fail together.
				if (!hasLocalTran && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			// The same collection instance that was passed in is returned. Any changes the
			// provider makes while inserting are visible to the caller through it.
			return entityCollection;
		}

		/// <summary>
		/// 	Updates an existing ModelCapabilityData object.
		/// </summary>
		/// <param name="entity">The ModelCapabilityData instance.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool Update(ModelCapabilityData entity)
		{
			SecurityContext.IsAuthorized("Update");
			
			if (!entity.IsValid)
				throw new Obrefen.CWW.DiscoveryDb.Entities.EntityNotValidException(entity, "Update", entity.Error);
			
			TransactionManager transactionManager = null;
			bool success = false;
			
			try
			{
				bool hasLocalTran = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				success = ConnectionScope.Current.DataProvider.ModelCapabilityDataProvider.Update(transactionManager, entity);
				// Commit only when this call created the transaction. Inside a caller's
				// transaction the update stays pending until the caller commits.
				if (!hasLocalTran && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			// This is false both when the provider reports no update and when the exception policy
			// swallowed an error.
			return success;
		}
		
		/// <summary>
		/// 	Updates a collection of ModelCapabilityData objects.
		/// </summary>
		/// <param name="entityCollection">The ModelCapabilityData instance collection.</param>
/// <returns>Returns the entity collection.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<ModelCapabilityData> Update(TList<ModelCapabilityData> entityCollection)
		{
			SecurityContext.IsAuthorized("Update");
			
			if (!entityCollection.IsValid)
				throw new Obrefen.CWW.DiscoveryDb.Entities.EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList<ModelCapabilityData>(entityCollection));
			
			TransactionManager transactionManager = null;
			try
			{
				bool hasLocalTran = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				ConnectionScope.Current.DataProvider.ModelCapabilityDataProvider.Update(transactionManager, entityCollection);
				if (!hasLocalTran && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return entityCollection;
		}
		
		/// <summary>
		/// 	Saves the specified entity.
		/// </summary>
		/// <param name="entity">The entity instance to be saved.</param>
		/// <returns>Returns the <see cref="Obrefen.CWW.DiscoveryDb.Entities.EntityBase"/> instance.</returns>
		/// <remarks>If the ModelCapabilityDataID is set, an update will be executed, otherwise performs an insert.</remarks>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override ModelCapabilityData Save(ModelCapabilityData entity)
		{
			SecurityContext.IsAuthorized("Save");
			
			if (!entity.IsValid)
				throw new Obrefen.CWW.DiscoveryDb.Entities.EntityNotValidException(entity, "Save", entity.Error);
			
			TransactionManager transactionManager = null;
			
			try
			{
				bool hasLocalTran = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				// The provider decides between insert and update. The entity passed in is
				// returned, not a fresh copy.
				ConnectionScope.Current.DataProvider.ModelCapabilityDataProvider.Save(transactionManager, entity);
				if (!hasLocalTran && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			return entity;
		}
		
		/// <summary>
		/// 	Saves a collection of ModelCapabilityData entities.
		/// 	This method doesn't support optimistic concurrency - if an entity is new, it will be inserted, otherwise it will be updated.
		/// </summary>
		/// <param name="entityCollection">The <see cref="TList{ModelCapabilityData}"/> instance to be saved.</param>
		/// <returns>Returns the <see cref="TList`ModelCapabilityData"/> instance.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<ModelCapabilityData> Save(TList<ModelCapabilityData> entityCollection)
		{
			SecurityContext.IsAuthorized("Save");
			
			if (!entityCollection.IsValid)
				throw new Obrefen.CWW.DiscoveryDb.Entities.EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList<ModelCapabilityData>(entityCollection));
			
			TransactionManager transactionManager = null;
			
			try
			{
				bool hasLocalTran = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				ConnectionScope.Current.DataProvider.ModelCapabilityDataProvider.Save(transactionManager, entityCollection);
				// Commit only when no transaction existed before this call.
				if (!hasLocalTran && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			return entityCollection;
		}
		#endregion
		
		#region Delete Methods
		/// <summary>
		/// 	Deletes a <see cref="ModelCapabilityData"/> instance.
		/// </summary>
		/// <param name="entity">A <see cref="ModelCapabilityData"/> instance.</param>
		/// <remarks>After deletion, the <see cref="ModelCapabilityData"/> instance continues to have the previous property values.
		/// If you call <see cref="Save"/> instance then a new one will be inserted(without any relations to other entities). </remarks>
		/// <returns>Returns true if operation is successful.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public override bool Delete(ModelCapabilityData entity)
		{
			SecurityContext.IsAuthorized("Delete");
			
			// Delete also requires a valid entity, so an entity that fails validation cannot be
			// deleted through this overload. Delete by ID has no such check.
			if (!entity.IsValid)
				throw new Obrefen.CWW.DiscoveryDb.Entities.EntityNotValidException(entity, "Delete", entity.Error);
			
			TransactionManager transactionManager = null;
			bool success = false;
			
			try
			{
				bool hasLocalTran = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				success = ConnectionScope.Current.DataProvider.ModelCapabilityDataProvider.Delete(transactionManager, entity);
				// Commit only when this call opened the transaction.
				if (!hasLocalTran && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}

			return success;
		}

		/// <summary>
		/// 	Deletes a collection of ModelCapabilityData objects - proxy method for WebServices support.
		/// </summary>
		/// <param name="entityCollection">The ModelCapabilityData instance collection.</param>
		/// <returns>Returns the entity collection.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual TList<ModelCapabilityData> Delete(TList<ModelCapabilityData> entityCollection)
		{
			SecurityContext.IsAuthorized("Delete");
			
			if (!entityCollection.IsValid)
				throw new Obrefen.CWW.DiscoveryDb.Entities.EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList<ModelCapabilityData>(entityCollection));
			
			TransactionManager transactionManager = null;
			try
			{
				bool hasLocalTran = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				ConnectionScope.Current.DataProvider.ModelCapabilityDataProvider.Delete(transactionManager, entityCollection);
				if (!hasLocalTran && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return entityCollection;
		}
		
		/// <summary>
		/// 	Deletes a <see cref="ModelCapabilityData"/> instance.
		/// </summary>
		/// <param name="key">The unique ModelCapabilityData key.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public bool Delete(ModelCapabilityDataKey key)
		{
			// This forwards only the ID from the key. Authorization and the transaction are
			// handled by the ID overload.
			return Delete(key.ModelCapabilityDataID);
		}

		/// <summary>
		/// 	Deletes a <see cref="ModelCapabilityData"/> instance.
		/// </summary>
		/// <param name="modelCapabilityDataID">A <see cref="System.Int32"/> instance. </param>
/// <returns>Returns true if operation suceeded.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual bool Delete(Int32 modelCapabilityDataID)
		{
			SecurityContext.IsAuthorized("Delete");
			
			bool success = false;
			TransactionManager transactionManager = null;
			
			try
			{
				// Deleting by ID skips entity validation, because no entity instance is involved.
				bool hasLocalTran = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				success = ConnectionScope.Current.DataProvider.ModelCapabilityDataProvider.Delete(transactionManager, modelCapabilityDataID);
				// Commit only when this call opened the transaction.
				if (!hasLocalTran && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			return success;
		}
		
		#endregion

		#region DeepLoad Methods

		/// <summary>
		/// 	Gets a ModelCapabilityData instance from the DiscoveryDb.ModelCapabilityData table through an unique index.
		/// </summary>
		/// <param name="modelCapabilityDataID"> A <see cref="System.Int32"/> instance.</param>
		/// <param name="deep">If <see langword="true"/>, the relationships for the given entity would be loaded with the specific <see cref="DeepLoadType"/>.</param>
		/// <param name="deepLoadType">If <paramref name="deep"/> is <see langword="true"/>, the included property types inside <paramref name="childTypes"/> will be loaded with 
		///  the specified <see cref="DeepLoadType"/>.</param>
		/// <param name="childTypes">Only if <paramref name="deepLoadType"/> is <b>Exclude</b> the dependent entities here set for exclude from deep loading.</param>
		/// <returns>Returns an instance of <see cref="ModelCapabilityData"/> class.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual ModelCapabilityData DeepLoadByModelCapabilityDataID(Int32 modelCapabilityDataID, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{	
			SecurityContext.IsAuthorized("DeepLoadByModelCapabilityDataID");
			bool hasLocalTran = ConnectionScope.Current.HasTransaction;
			
			// The fetch and the deep load each check authorization and take their own transaction
			// scope, so the caller needs rights for both GetByModelCapabilityDataID and DeepLoad.
			ModelCapabilityData entity =  GetByModelCapabilityDataID(modelCapabilityDataID);
			// A missing record returns null, and no deep load is attempted.
			if (entity != null)
				DeepLoad(entity, deep, deepLoadType, childTypes);
			return entity;
		}
		
		/// <summary>
		/// 	Deep Loads the ModelCapabilityData object with criteria based of the child 
		///     Property collection only N Levels Deep based on the <see cref="DeepLoadType"/>.
		///		
		///		Deep Loads the <see cref="ModelCapabilityData"/> object.
		/// </summary>
		/// <remarks>Use this method with caution as this method will default to a LoadAll Depth and 
		///          load all nested child property collection N Levels Deep.
		/// </remarks>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(ModelCapabilityData entity)
		{		
			// deep is false here, so only the immediate properties are loaded, with
			// IncludeChildren and no child types.
			DeepLoad(entity, false, DeepLoadType.IncludeChildren);
		}
		
		/// <summary>
		/// 	Deep Loads the ModelCapabilityData object and criteria using a 
		///     boolean flag to signal a LoadAll or Shallow load only for the immediate Properties of 
		///     the requested ModelCapabilityData object.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(ModelCapabilityData entity, bool deep)
		{		
			DeepLoad(entity, deep, DeepLoadType.IncludeChildren);
		}
		
		#region DeepLoad by Dependent Types with exclusion
		/// <summary>
		/// 	Deep Loads the ModelCapabilityData object with criteria based of the child 
		///     Property collection only N Levels Deep.
		///		
		///		DeepLoads the object based on the child properties defined by the
		///     given <see cref="DeepLoadType"/>:
		///    
		///     	<c>DeepLoadType.IncludeChildren</c> - Include the deep load of the child collections in ChildTypes.
		///     	<c>DeepLoadType.ExcludeChildren</c> - Exclude the deep load of the child collections in ChildTypes.
		///    
		///		It iterates through the current object Property collection which are of the types listed in the types array,
		///     and loads the nested collections which may reside on those Property objects.
		/// </summary>
		/// <remarks>Remember that once the object has been successfully made deep, it can become shallow again by invoking the 
		/// <see cref="EntityBase.AcceptChanges()"/> method.  This method is safe to call from the DAL and BLL tiers.</remarks>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(ModelCapabilityData entity, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{		
			SecurityContext.IsAuthorized("DeepLoad");
			
			TransactionManager transactionManager = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// The deep load reads into the passed entity in place. Nothing is returned, so a
				// swallowed error leaves the entity partly or not at all loaded, and the caller is
				// not told.
				ConnectionScope.Current.DataProvider.ModelCapabilityDataProvider.DeepLoad(transactionManager, entity, deep, deepLoadType, childTypes);
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
		}
		
		/// <summary>
		/// 	Deep Loads the ModelCapabilityData object with criteria based of the child 
		///     Property collection only N Levels Deep.
		/// </summary>
		/// <remarks>Use this method with caution as this method will default to a LoadAll Depth and 
		///          load all nested child property collection N Levels Deep.
		/// </remarks>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<ModelCapabilityData> entityCollection)
		{		
			// Shallow load with IncludeChildren and no child types, applied to every item in the
			// collection.
			DeepLoad(entityCollection, false, DeepLoadType.IncludeChildren);
		}
		
		/// <summary>
		/// 	Deep Loads the ModelCapabilityData object with criteria based of the child 
		///     Property collection only N Levels Deep using the DeepLoadType method (defaults to <see cref="DeepLoadType.IncludeChildren"/>) If set to <c>true</c>.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<ModelCapabilityData> entityCollection, bool deep)
		{		
			DeepLoad(entityCollection, deep, DeepLoadType.IncludeChildren);
		}
		
		/// <summary>
		/// 	Deep Loads the ModelCapabilityData object with criteria based of the child 
		///     Property collection only N Levels Deep using the DeepLoadType method If set to <c>true</c>.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<ModelCapabilityData> entityCollection, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{				
			SecurityContext.IsAuthorized("DeepLoad");
			
			TransactionManager transactionManager = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// This fills the collection's items in place under one transaction scope.
				ConnectionScope.Current.DataProvider.ModelCapabilityDataProvider.DeepLoad(transactionManager, entityCollection, deep, deepLoadType, childTypes);
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
		}
		#endregion
		
		#endregion
		
		#region DeepSave Methods
		/// <summary>
		/// 	Deep Save the <see cref="ModelCapabilityData"/> object using the DeepSaveType.IncludeChildren method without DeepSave Collection Types.
		/// 	(defaults to <see cref="DeepSaveType.IncludeChildren"/>)
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(ModelCapabilityData entity)
		{
			// EmptyTypes names no child types, so the provider gets an empty array instead of
			// null.
			return DeepSave(entity, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// 	Deep Save the <see cref="ModelCapabilityData"/> object using the DeepSaveType.IncludeChildren method and DeepSave Collection Types.
		/// 	(defaults to <see cref="DeepSaveType.IncludeChildren"/>)
		/// </summary>
		/// <remarks>Deep Save the entity and any of the child types(without DeepSave Collection Type) if set to <c>true</c>.</remarks>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(ModelCapabilityData entity, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			
			// This overload builds the exception without validation error text, unlike Insert,
			// Update and Save.
			if (!entity.IsValid)
				throw new Obrefen.CWW.DiscoveryDb.Entities.EntityNotValidException(entity, "DeepSave");
			
			bool success = false;
			TransactionManager transactionManager = null;
			
			try
			{
				bool hasLocalTran = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				success = ConnectionScope.Current.DataProvider.ModelCapabilityDataProvider.DeepSave(transactionManager, entity, deepSaveType, childTypes);
				// Commit only when this call opened the transaction, so a caller's transaction can
				// group this deep save with other writes.
				if (!hasLocalTran && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			// This is false when the provider reports failure or the policy swallowed an error.
			return success;
		}
		
		/// <summary>
		/// 	Save the <see cref="ModelCapabilityData"/> collection using the DeepSaveType.IncludeChildren method
		/// 	without DeepSave Collection Types (defaults to <see cref="DeepSaveType.IncludeChildren"/>).
		/// </summary>
		/// <remarks>Deep Save the entity and any of the child types(without DeepSave Collection Type) if set to <c>true</c>.</remarks>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual bool DeepSave(TList<ModelCapabilityData> entityCollection)
		{
			// This uses IncludeChildren with an empty child type array.
			return DeepSave(entityCollection, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}			
		
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(TList<ModelCapabilityData> entityCollection, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			
			// A single invalid item stops the whole deep save before a transaction is opened.
			if (!entityCollection.IsValid)
				throw new Obrefen.CWW.DiscoveryDb.Entities.EntityNotValidException(entityCollection, "DeepSave");
			
			bool success = false;
			TransactionManager transactionManager = null;
			
			try
			{
				bool hasLocalTran = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				success = ConnectionScope.Current.DataProvider.ModelCapabilityDataProvider.DeepSave(transactionManager, entityCollection, deepSaveType, childTypes);
				// Commit only when no transaction existed before this call.
				if (!hasLocalTran && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			// This is false when the provider reports failure or the policy swallowed an error.
			return success;
		}
		#endregion
	
	}
	#endregion	
}
