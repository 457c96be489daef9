namespace Obrefen.CWW.DiscoveryDb.Services
{
	#region Using Directives

	using System;
	using System.Data;
	using System.Collections.Generic;
	
	using System.ComponentModel;
	
	using Obrefen.CWW.DiscoveryDb.Data;
	using Obrefen.CWW.DiscoveryDb.Entities;
	
	#endregion Using Directives

	/// <summary>
	/// This class is the base class for any <see cref="TypeEnumService"/> implementation.
	/// It exposes methods.
	/// </summary>
	[DataObject]
	[CLSCompliant(true)]
	public class TypeEnumServiceBase : ServiceBase<TypeEnum, TypeEnumKey>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="TypeEnumServiceBase"/> class.
		/// </summary>
		public TypeEnumServiceBase()
		{
		}


		/// <summary>
		/// Creates a new <see cref="TypeEnum"/> instance.
		/// </summary>
		/// <param name="name">Name of interface type e.g. Network, iib, file, usb, ...</param>		
		/// <returns>An instance of the <see cref="TypeEnum"/> class.</returns> 
		public static TypeEnum CreateTypeEnum(string name)
		{
			// Only builds the object in memory with Name set. Nothing is written until Insert,
			// Save or DeepSave is called.
			TypeEnum item = new TypeEnum();
			item.Name = name;
			return item;
		}		
		
		#region SecurityContext
		
		/// <summary>
		/// Gets the security context.
		/// </summary>
		public static SecurityContext<TypeEnum> SecurityContext
		{
			get
			{
				return securityContext;
			}
		}
		
		#endregion
		
		#region GetByTypeEnumID

		///<summary>
		/// Gets a <see cref="TypeEnum"/> object from the datasource based on its primary key (PK_TypeEnum_Id).
		///</summary>
		///<returns>an instance of the <see cref="TypeEnum"/> class.</returns>
		///<remarks>return null if it do not exists.</remarks>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public override TypeEnum Get(TypeEnumKey key)
		{
			// A null key fails here with NullReferenceException before the authorization check in
			// GetByTypeEnumID runs.
			return GetByTypeEnumID(key.TypeEnumID);		
		}

		///<summary>
		/// Gets a <see cref="TypeEnum"/> object from the datasource based on its primary key (PK_TypeEnum_Id).
		///</summary>
		///<returns>an instance of the <see cref="TypeEnum"/> class.</returns>
		///<remarks>return null if it do not exists.</remarks>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TypeEnum GetByTypeEnumID(int typeEnumID)
		{
			int count = -1;
			// The paging arguments do not change which row is returned, because the lookup is by
			// primary key; the count is discarded.
			return GetByTypeEnumID(typeEnumID, 0, defaultMaxRecords, out count);
		}
		///<summary>
		///	Gets a <see cref="TypeEnum"/> object from the datasource based on its primary key (PK_TypeEnum_Id).
		///</summary>
		///<param name="start">Row number at which to start reading.</param>
		///<param name="pageLength">Number of rows to be retrieved.</param>
		///<param name="totalCount">number of records that match the criteria in the underlying database.</param>
		///<returns>an instance of the <see cref="TypeEnum"/> class.</returns>
		///<remarks>return null if it do not exists.</remarks>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TypeEnum GetByTypeEnumID(int typeEnumID, int start, int pageLength, out int totalCount)
		{
			// Each read checks authorization under its own operation name, so a caller needs the
			// "GetByTypeEnumID" right here even when it came in through Get or
			// DeepLoadByTypeEnumID.
			SecurityContext.IsAuthorized("GetByTypeEnumID");
			// Stays -1 when the provider call fails and the handling policy does not rethrow, so
			// callers can tell a failed count from a real zero.
			totalCount = -1;
			TypeEnum _TypeEnum = null;
			TransactionManager transactionManager = null;
    
			try
			{
				// Reads pass noTranByDefault (false), so they do not ask for a new transaction of
				// their own and instead take part in whatever scope is current.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_TypeEnum = ConnectionScope.Current.DataProvider.TypeEnumProvider.GetByTypeEnumID(transactionManager, typeEnumID, start, pageLength, out totalCount);
			}
			catch(Exception exc)
			{
				// Rollback is attempted only on an open manager; if ValidateOrCreateTransaction
				// itself threw, transactionManager is still null and there is nothing to undo.
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				// HandleException returns true when the configured policy wants the exception
				// rethrown; "throw;" then keeps the original stack trace. Otherwise the method
				// falls through and returns null.
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
				{
					throw;
				}
			}
    
			return _TypeEnum;
		}
		#endregion
		
		#region GetAll
		
		/// <summary>
		/// Gets All TypeEnum objects.
		/// </summary>
		/// <returns>A list of TypeEnum objects.</returns>
		public override TList<TypeEnum> GetAll()
		{
			int totalCount = -1;
			// Returns at most defaultMaxRecords rows; use the paged overload to read beyond that
			// cap.
			return GetAll(0, defaultMaxRecords, out totalCount);
		}
		
		/// <summary>
		/// Gets all TypeEnum objects.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to be retrieved.</param>
		/// <param name="totalCount">out parameter to get total records for query</param>
		/// <returns>A list of TypeEnum objects.</returns>
		/// <remarks>This function should only be used for data-bounding as it retrieves all records in an optimized manner.</remarks>	
		public virtual TList<TypeEnum> GetAll(int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetAll");
			TList<TypeEnum> _TypeEnumCollection = null;
			totalCount = -1;
			TransactionManager transactionManager = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_TypeEnumCollection = ConnectionScope.Current.DataProvider.TypeEnumProvider.GetAll(transactionManager, start, pageLength, out totalCount);
			}
			catch(Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
				{
					throw;
				}
			}

			return _TypeEnumCollection;
		}
		#endregion
		
		#region GetPaged

		/// <summary>
		/// Gets page of TypeEnum objects.
		/// </summary>
		/// <remarks>
		/// Uses Microsoft Enterprise Library for data. 
		/// </remarks>
		public virtual TList<TypeEnum> GetPaged(out int totalCount)
		{
			// The null where clause and null order-by select every row in provider order, starting
			// at row 0 and capped at defaultMaxRecords.
			return GetPaged(null, null, 0, defaultMaxRecords, out totalCount);
		}

		/// <summary>
		/// Gets page of TypeEnum objects.
		/// </summary>
		/// <remarks>
		/// Uses Microsoft Enterprise Library for data. 
		/// </remarks>
		public virtual TList<TypeEnum> GetPaged(int start, int pageLength, out int totalCount)
		{
			return GetPaged(null, null, start, pageLength, out totalCount);
		}

		/// <summary>
		/// Gets page of TypeEnum objects.
		/// </summary>
		/// <remarks>
		/// Uses Microsoft Enterprise Library for data. 
		/// </remarks>
		public override TList<TypeEnum> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetPaged");
			TList<TypeEnum> _TypeEnumCollection = null;
			totalCount = -1;
			TransactionManager transactionManager = null;

			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_TypeEnumCollection = ConnectionScope.Current.DataProvider.TypeEnumProvider.GetPaged(transactionManager, whereClause, orderBy, start, pageLength, out totalCount);
			}
			catch(Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
				{
					throw;
				}
			}

			return _TypeEnumCollection;
		}
		
		/// <summary>
		///  Gets total count of TypeEnum objects
		/// </summary>
		public int GetTotalItems(string whereClause,out int totalCount)
		{
		    // The page itself is fetched and then thrown away, and only the count is kept. The
		    // count is limited by the where clause, not by defaultMaxRecords, and is -1 after a
		    // swallowed failure.
		    GetPaged(whereClause,null,0,defaultMaxRecords,out totalCount);
		    return totalCount;
		}
		#endregion
		
		#region Find

		/// <summary>
		/// Finds a collection of "TList<TypeEnum>" objects from the underlying database using the parameters specified in
		/// the SQL Filter string.
		/// </summary>
		/// <param name="whereClause">Specifies the criteria of records to return. Such as "Col1=Val1 And Col2=Val2". You can also use stored procedure params. 
		/// Such as "@stringVal Or @intVal".</param>
		/// <remarks>
		/// This method can be used instead of the Find(...SqlFilterParameter...) method if SqlFilterParameter objects are not being used.
		/// </remarks>
		/// <returns>Returns a typed collection of TypeEnum objects.</returns>
		public virtual TList<TypeEnum> Find(string whereClause)
		{
			int count = -1;
			return Find(whereClause, 0, defaultMaxRecords, out count);
		}

		/// <summary>
		/// Finds a collection of "TList<TypeEnum>" objects from the underlying database using the parameters specified in
		/// the SQL Filter string.
		/// </summary>
		/// <param name="whereClause">Specifies the criteria of records to return. Such as "Col1=Val1 And Col2=Val2". You can also use stored procedure params. 
		/// Such as "@stringVal Or @intVal".</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to be retrieved.</param>
		/// <param name="totalCount">Returns total records in the underlying database.</param>
		/// <returns>Returns a typed collection of TypeEnum objects.</returns>
		/// <remarks>
		/// This method can be used instead of the Find(...SqlFilterParameter...) method if SqlFilterParameter objects are not being used.
		/// </remarks>
		public override TList<TypeEnum> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("Find");
			TList<TypeEnum> _TypeEnumCollection = null;
			totalCount = -1;
			TransactionManager transactionManager = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_TypeEnumCollection = ConnectionScope.Current.DataProvider.TypeEnumProvider.Find(transactionManager, whereClause, start, pageLength, out totalCount);
			}
			catch(Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
				{
					throw;
				}
			}

			return _TypeEnumCollection;
		}

		/// <summary>
		/// Finds a collection of "TList<TypeEnum>" objects from the underlying database using the parameters specified in the SQL 
		/// Filter string.
		/// </summary>
		/// <param name="parameters">A collection of SqlFilterParameter objects with information on how to construct a Where clause. 
		/// The SqlFilterParameter class is used to insert filter conditions in a type-safe manner. If certain columns are missing 
		/// then this API is incapable of retrieving those results.</param>		
		/// <returns>Returns a typed collection of TypeEnum objects.</returns>
		/// <remarks>
		/// This method can be used instead of the Find(...string whereClause...) method since SqlFilterParameter objects are being used.
		/// </remarks>
		public virtual TList<TypeEnum> Find(SqlFilterParameterCollection parameters)
		{
			// The cast to string picks the (parameters, orderBy) overload, so this call resolves
			// to that overload and not another one.
			return Find(parameters, (string) null);
		}
		
		/// <summary>
		/// Finds a collection of "TList<TypeEnum>" objects from the underlying database using the parameters specified in the SQL 
		/// Filter string.
		/// </summary>
		/// <param name="parameters">A collection of SqlFilterParameter objects with information on how to construct a Where clause. 
		/// The SqlFilterParameter class is used to insert filter conditions in a type-safe manner. If certain columns are missing 
		/// then this API is incapable of retrieving those results.</param>
		/// <param name="orderBy">Specifies a sort expression to order the query results.</param>		
		/// <returns>Returns a typed collection of TypeEnum objects.</returns>
		/// <remarks>
		/// This method can be used instead of the Find(...string whereClause...) method since SqlFilterParameter objects are being used.
		/// </remarks>
		public virtual TList<TypeEnum> Find(SqlFilterParameterCollection parameters, string orderBy)
		{
			// Starts at 0, unlike the other wrappers that start at -1; the callee resets it to -1
			// before querying anyway.
			int count = 0;
			return Find(parameters, orderBy, 0, defaultMaxRecords, out count);
		}
		
		/// <summary>
		/// Finds a collection of "TList<TypeEnum>" objects from the underlying database using the parameters specified in the SQL Filter string.
		/// </summary>
		/// <param name="parameters">A collection of SqlFilterParameter objects with information on how to construct a Where clause. 
		/// The SqlFilterParameter class is used to insert filter conditions in a type-safe manner. If certain columns are missing 
		/// then this API is incapable of retrieving those results.</param>		
		/// <param name="orderBy">Specifies a sort expression to order the query results.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to be retrieved.</param>
		/// <param name="count">Used as an out parameter to returns total records in the underlying database (supercedes the count returned from ExecuteReader()) .</param>
		/// <returns>Returns a typed collection of TypeEnum objects.</returns>
		/// <remarks>
		/// This method can be used instead of the Find(...string whereClause...) method since SqlFilterParameter objects are being used.
		/// </remarks>
		public virtual TList<TypeEnum> Find(SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SecurityContext.IsAuthorized("Find");
			TransactionManager transactionManager = null;
			TList<TypeEnum> _TypeEnumCollection = null;
			count = -1;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_TypeEnumCollection = ConnectionScope.Current.DataProvider.TypeEnumProvider.Find(transactionManager, parameters, orderBy, start, pageLength, out count);
			}
			catch(Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
				{
					throw;
				}
			}
			return _TypeEnumCollection;
		}
		#endregion	
		#region Insert
		
		/// <summary>
		/// Inserts a TypeEnum object.
		/// </summary>
		/// <param name="entity">TypeEnum object to insert.</param>
		/// <returns>Returns true if operation is successful.</returns>
		[DataObjectMethod(DataObjectMethodType.Insert, false)]
		public override bool Insert(TypeEnum entity)
		{
			SecurityContext.IsAuthorized("Insert");
			
			// Validation runs before the try block, so an invalid entity throws
			// EntityNotValidException directly, without going through the handling policy or
			// touching any transaction.
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Insert", entity.Error);
			}
			
			TransactionManager transactionManager = null;
			bool retval = false;
			
			try
			{
				// This must be read before ValidateOrCreateTransaction runs. Read afterwards, it
				// would always be true and the commit below would never happen. True means an
				// outer caller owns the transaction and commits it; false means this call created
				// it and commits it itself.
				bool allowTransactedCall = ConnectionScope.Current.HasTransaction;
				// Writes use the overload without noTranByDefault, so an insert always runs inside
				// a transaction, either the caller's or a new one.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				retval = ConnectionScope.Current.DataProvider.TypeEnumProvider.Insert(transactionManager, entity);
				// Commits only the transaction this call opened. Inside a caller's transaction,
				// the insert stays pending until that caller commits or rolls back.
				if (!allowTransactedCall && transactionManager != null && transactionManager.IsOpen)
				{ 
					transactionManager.Commit();
				}
			}
			catch(Exception exc)
			{
				// Undoes the insert when this call owns the transaction. Inside a caller's
				// transaction, this rolls back the caller's earlier work as well.
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				// If the policy swallows the exception, retval stays false and the caller sees
				// only a failed insert.
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
				{
					throw;
				}
			}

			return retval;
		}
		
		/// <summary>
		/// Inserts a <see cref="TypeEnum"/> object.
		/// </summary>
		/// <param name="entityCollection">The list of <see cref="TypeEnum"/> objects.</param>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public virtual TList<TypeEnum> Insert(TList<TypeEnum> entityCollection)
		{
			SecurityContext.IsAuthorized("Insert");
			
			// validate the entity object
			if (!entityCollection.IsValid)
			{
				// The whole list is rejected if any entity is invalid, and the message gathers the
				// errors from every entity. Nothing is written in that case.
				throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList(entityCollection));
			}
			
			TransactionManager transactionManager = null;
			
			try
			{
				bool allowTransactedCall = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				ConnectionScope.Current.DataProvider.TypeEnumProvider.Insert(transactionManager, entityCollection);
				if (!allowTransactedCall && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}
			}
			catch(Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
				{
					throw;
				}
			}
			// Returns the same list instance that was passed in. Any values the provider sets on
			// its entities are visible through that reference.
			return entityCollection;
		}
		#endregion
		
		#region Update
		
		/// <summary>	
		/// Updates an existing TypeEnum object.
		/// </summary>
		/// <param name="entity">The TypeEnum object to update.</param>
		/// <returns>Returns true if operation is successful.</returns>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override bool Update(TypeEnum entity)
		{
			SecurityContext.IsAuthorized("Update");
			
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Update", entity.Error);
			}

			TransactionManager transactionManager = null;
			bool retval = false;

			try
			{
				bool allowTransactedCall = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				// A false result without an exception is returned as is; the transaction is still
				// committed when this call owns it.
				retval = ConnectionScope.Current.DataProvider.TypeEnumProvider.Update(transactionManager, entity);
				if (!allowTransactedCall && transactionManager != null && transactionManager.IsOpen)
				{ 
					transactionManager.Commit();
				}
			}
			catch(Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
				{
					throw;
				}
			}

			return retval;	
		}

		/// <summary>	
		/// Updates a list of TypeEnum objects.
		/// </summary>
		/// <param name="entityCollection">List of TypeEnum objects to update.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<TypeEnum> Update(TList<TypeEnum> entityCollection)
		{
			SecurityContext.IsAuthorized("Update");
			
			// validate the entity object
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection,  "Update", DomainUtil.GetErrorsFromList(entityCollection));
			}

			TransactionManager transactionManager = null;
			
			try
			{
				bool allowTransactedCall = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				ConnectionScope.Current.DataProvider.TypeEnumProvider.Update(transactionManager, entityCollection);
				if (!allowTransactedCall && transactionManager != null && transactionManager.IsOpen)
				{ 
					transactionManager.Commit();
				}
			}
			catch(Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
				{
					throw;
				}
			}
			return entityCollection;
		}

		#endregion

		#region Save	
		/// <summary>
		/// Saves the specified TypeEnum entity.
		/// </summary> 
		/// <param name="entity">TypeEnum object to Save</param>
		/// <returns></returns>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override TypeEnum Save(TypeEnum entity) 
		{ 
			SecurityContext.IsAuthorized("Save");
			
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Save", entity.Error);
			}

			TransactionManager transactionManager = null;
 
			try
			{
				bool allowTransactedCall = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				// The provider decides whether the entity is inserted or updated. The returned
				// reference is the same entity that was passed in.
				ConnectionScope.Current.DataProvider.TypeEnumProvider.Save(transactionManager, entity);
				if (!allowTransactedCall && transactionManager != null && transactionManager.IsOpen)
				{ 
					transactionManager.Commit();
				}
			}
			catch(Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
				{
					throw;
				}
			}
			return entity;
		}
		 
		/// <summary> 
		///  Save all changes in a the Collection. 
		/// </summary> 
		/// <param name="entityCollection">List of TypeEnum objects to save (insert or update).</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<TypeEnum> Save(TList<TypeEnum> entityCollection) 
		{ 
			SecurityContext.IsAuthorized("Save");
 
			// validate the entity object
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection,  "Save", DomainUtil.GetErrorsFromList(entityCollection));
			}
 
			TransactionManager transactionManager = null;
			
			try
			{ 
				bool allowTransactedCall = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				// Each entity is saved within one transaction, so the list is saved as a unit when
				// this call owns the transaction.
				ConnectionScope.Current.DataProvider.TypeEnumProvider.Save(transactionManager, entityCollection);
				if (!allowTransactedCall && transactionManager != null && transactionManager.IsOpen)
				{ 
					transactionManager.Commit();
				}
			}
			catch(Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
				{
					throw;
				}
			}
			return entityCollection; 
		} 

		#endregion
		
		#region Delete
		
		/// <summary>	
		/// Deletes a TypeEnum object.
		/// </summary>
		/// <param name="entity">TypeEnum object to delete.</param>
		/// <returns>Returns true if operation is successful.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete, false)]
		public override bool Delete(TypeEnum entity)
		{
			SecurityContext.IsAuthorized("Delete");
			
			// Even a delete requires the entity to pass validation, so an entity with invalid
			// fields cannot be deleted through this overload; Delete(int) has no such check.
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Delete", entity.Error);
			}

			TransactionManager transactionManager = null;
			bool retval = false;

			try
			{
				bool allowTransactedCall = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				// The transaction is committed even when the provider reports false, because only
				// an exception triggers the rollback.
				retval = ConnectionScope.Current.DataProvider.TypeEnumProvider.Delete(transactionManager, entity);
				if (!allowTransactedCall && transactionManager != null && transactionManager.IsOpen)
				{ 
					transactionManager.Commit();
				}
			}
			catch(Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
				{
					throw;
				}
			}

			return retval;	
		}

		/// <summary>	
		/// Deletes a list of TypeEnum objects.
		/// </summary>
		/// <param name="entityCollection">List of TypeEnum objects to delete.</param>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual TList<TypeEnum> Delete(TList<TypeEnum> entityCollection)
		{
			SecurityContext.IsAuthorized("Delete");
			
			// validate the entity object
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection,  "Delete", DomainUtil.GetErrorsFromList(entityCollection));
			}

			TransactionManager transactionManager = null;
			
			try
			{
				bool allowTransactedCall = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				ConnectionScope.Current.DataProvider.TypeEnumProvider.Delete(transactionManager, entityCollection);
				if (!allowTransactedCall && transactionManager != null && transactionManager.IsOpen)
				{ 
					transactionManager.Commit();
				}
			}
			catch(Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
				{
					throw;
				}
			}
			return entityCollection;
		}
			#region Delete Methods

		/// <summary>
		/// Deletes a <see cref="TypeEnum"/> object from the datasource.
		/// </summary>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public bool Delete(TypeEnumKey key)
		{
			// Reading key.TypeEnumID throws NullReferenceException for a null key before any
			// authorization check runs.
			return Delete(key.TypeEnumID);
		}
		
		/// <summary>
		/// Deletes a <see cref="TypeEnum"/> object from the datasource.
		/// </summary>
		/// <param name="typeEnumID">Unique Interface Type ID.. Primary Key.</param>
		/// <returns>Returns true if operation is successful.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete, false)]
		public virtual bool Delete(int typeEnumID)
		{
			SecurityContext.IsAuthorized("Delete");
			bool _result = false;
			TransactionManager transactionManager = null;
					
			try
			{
				bool allowTransactedCall = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				// False can come from the provider, for example when no row had that id, or from a
				// failure the policy swallowed; the two are not told apart here.
				_result = ConnectionScope.Current.DataProvider.TypeEnumProvider.Delete(transactionManager, typeEnumID);
				if (!allowTransactedCall && transactionManager != null && transactionManager.IsOpen)
				{ 
					transactionManager.Commit();
				}
			}
			catch(Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
				{
					throw;
				}
			}
   
			return _result;
		}
			#endregion
		#endregion
		
	#region DeepLoad
	
		#region DeepLoadByTypeEnumID

		/// <summary>
		/// Deep Loads the <see cref="TypeEnum"/> object.
		/// </summary>
		/// <param name="typeEnumID">Unique Interface Type ID.. Primary Key.</param>
		/// <param name="deep">Recursively loads all <see cref="IEntity"/> properties to the specified 
		/// <see cref="DeepLoadType"/>. If false uses the default IEntity Property values.</param>
		/// <param name="deepLoadType">A <see cref="DeepLoadType"/> that describes how to load the object.
		/// There are two options: Include the properties specified in the method signature; or
		/// Exclude the properties as specified in the method signature and include the rest.</param>
		/// <param name="childTypes">An Array of <see cref="Type"/> objects to include or exclude from 
		/// the load providing a <see cref="DeepLoadType"/> and a <see cref="boolean"/>.</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual TypeEnum DeepLoadByTypeEnumID(System.Int32 typeEnumID, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoadByTypeEnumID");
			
			// validate if in transaction mode
			bool allowTransactedCall = ConnectionScope.Current.HasTransaction;
			
			// The fetch and the deep load are separate calls, each with its own authorization
			// check. The caller therefore needs both the "GetByTypeEnumID" and the "DeepLoad"
			// rights.
			TypeEnum retValue = GetByTypeEnumID(typeEnumID);
			// An id with no row returns null without a deep-load attempt.
			if (retValue != null)
			{
				DeepLoad(retValue, deep, deepLoadType, childTypes);
			}
			 
			return retValue;
		}
		#endregion
		
		#region DeepLoad

		/// <summary>
		/// Deep Loads the <see cref="TypeEnum"/> object.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(TypeEnum entity)
		{
			// Defaults to deep = false with IncludeChildren and no child types, so only the
			// default entity properties are filled.
			this.DeepLoad(entity, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// Deep Loads the <see cref="TypeEnum"/> object.
		/// </summary>
		/// <param name="entity">The <see cref="TypeEnum"/> object to load.</param>
		/// <param name="deep">Recursively loads all <see cref="IEntity"/> properties to unlimited depth.</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(TypeEnum entity, bool deep)
		{
			this.DeepLoad(entity, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// Deep Loads the <see cref="TypeEnum"/> object.
		/// </summary>
		/// <param name="entity">The <see cref="TypeEnum"/> object to load.</param>
		/// <param name="deep">Recursively loads all <see cref="IEntity"/> properties to the specified 
		/// <see cref="DeepLoadType"/>. If false uses the default IEntity Property values.</param>
		/// <param name="deepLoadType">A <see cref="DeepLoadType"/> that describes how to load the object.
		/// There are two options: Include the properties specified in the method signature; or
		/// Exclude the properties as specified in the method signature and include the rest.</param>
		/// <param name="childTypes">An Array of Type objects to include or exclude from 
		/// the load providing a <see cref="DeepLoadType"/> and a <see cref="bool"/>.</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(TypeEnum entity, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
			TransactionManager transactionManager = null;
			
			try
			{
				// A deep load only reads, so it uses noTranByDefault like the other reads.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				ConnectionScope.Current.DataProvider.TypeEnumProvider.DeepLoad(transactionManager, entity, deep, deepLoadType, childTypes);
			}
			catch(Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
				{
					throw;
				}
			}
		}
		#endregion
		 
		#region DeepLoad Collection
		/// <summary>
		/// Deep Loads the <see cref="TList{TypeEnum}"/> object.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<TypeEnum> entityCollection)
		{
			// Defaults match the single-entity overload: not recursive, include mode, empty type
			// list.
			this.DeepLoad(entityCollection, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// Deep Loads the <see cref="TList{TypeEnum}"/> object.
		/// </summary>
		/// <param name="entityCollection">The <see cref="TList{TypeEnum}"/> object to load.</param>
		/// <param name="deep">Recursively loads all <see cref="IEntity"/> properties to unlimited depth.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<TypeEnum> entityCollection, bool deep)
		{
			this.DeepLoad(entityCollection, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// Deep Loads the <see cref="TList{TypeEnum}"/> object.
		/// </summary>
		/// <param name="entityCollection">The <see cref="TList{TypeEnum}"/> object to load.</param>
		/// <param name="deep">Recursively loads all <see cref="IEntity"/> properties to the specified 
		/// <see cref="DeepLoadType"/>. If false uses the default IEntity Property values.</param>
		/// <param name="deepLoadType">A <see cref="DeepLoadType"/> that describes how to load the object.
		/// There are two options: Include the properties specified in the method signature; or
		/// Exclude the properties as specified in the method signature and include the rest.</param>
		/// <param name="childTypes">An Array of Type objects to include or exclude from 
		/// the load providing a <see cref="DeepLoadType"/> and a <see cref="bool"/>.</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<TypeEnum> entityCollection, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
			TransactionManager transactionManager = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				ConnectionScope.Current.DataProvider.TypeEnumProvider.DeepLoad(transactionManager, entityCollection, deep, deepLoadType, childTypes);
			}
			catch(Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
				{
					throw;
				}
			}
		}
		#endregion
	#endregion
	
	#region DeepSave

		/// <summary>
		/// Deep Save the <see cref="TypeEnum"/> object.
		/// </summary>
		/// <param name="entity">The <see cref="TypeEnum"/> object to save.</param>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override bool DeepSave(TypeEnum entity)
		{
			// Defaults to IncludeChildren with no listed types.
			return DeepSave(entity, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);	
		}
		
		/// <summary>
		/// Deep Save the <see cref="TypeEnum"/> object.
		/// </summary>
		/// <param name="entity">The <see cref="TypeEnum"/> object to save.</param>
		/// <param name="deepSaveType">A <see cref="DeepSaveType"/>  that describes how to save the object.
		/// There are two options: Include the properties specified in the method signature; or
		/// Exclude the properties as specified in the method signature and include the rest.</param>
		/// <param name="childTypes">An Array of Type objects to include or exclude from 
		/// the Save providing a <see cref="DeepSaveType"/> and a <see cref="bool"/>.</param>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override bool DeepSave(TypeEnum entity, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			
			// validate the entity object
			if (!entity.IsValid)
			{
				// Unlike Insert, Update and Save, this exception carries no error text from the
				// entity.
				throw new EntityNotValidException(entity, "DeepSave");
			}
			
			bool retValue = false;
			TransactionManager transactionManager = null;
			
			try
			{
				bool allowTransactedCall = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				// Related objects are saved through the same transactionManager, so a failure
				// rolls back the parent and its children together when this call owns the
				// transaction.
				retValue = ConnectionScope.Current.DataProvider.TypeEnumProvider.DeepSave(transactionManager, entity, deepSaveType, childTypes);
				if (!allowTransactedCall && transactionManager != null && transactionManager.IsOpen)
				{ 
					transactionManager.Commit();
				}
			}
			catch(Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
				{
					throw;
				}
			}
			return retValue;
		}

		/// <summary>
		/// Deep Saves the <see cref="TList{TypeEnum}"/> object.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual bool DeepSave(TList<TypeEnum> entityCollection)
		{
			return DeepSave(entityCollection, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);	
		}
		
		/// <summary>
		/// Deep Saves the <see cref="TList{TypeEnum}"/> object.
		/// </summary>
		/// <param name="entityCollection">The <see cref="TList{TypeEnum}"/> object to save.</param>
		/// <param name="deepSaveType">A <see cref="DeepSaveType"/>  that describes how to save the object.
		/// There are two options: Include the properties specified in the method signature; or
		/// Exclude the properties as specified in the method signature and include the rest.</param>
		/// <param name="childTypes">An Array of Type objects to include or exclude from 
		/// the Save providing a <see cref="DeepSaveType"/> and a <see cref="bool"/>.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(TList<TypeEnum> entityCollection, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			
			// validate the entity object
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "DeepSave");
			}
			
			bool retValue = false;
			TransactionManager transactionManager = null;
			
			try
			{
				bool allowTransactedCall = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				// The whole collection and its children share one transaction, so a failure part
				// way through rolls back every entity saved before it, not just the one that
				// failed.
				retValue = ConnectionScope.Current.DataProvider.TypeEnumProvider.DeepSave(transactionManager, entityCollection, deepSaveType, childTypes);
				if (!allowTransactedCall && transactionManager != null && transactionManager.IsOpen)
				{ 
					transactionManager.Commit();
				}
			}
			catch(Exception exc)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
				{
					throw;
				}
			}
			return retValue;
		}
		#endregion
		#region Private Variables
		
		/// <summary>
		/// Static, so all service instances and threads share one security context for TypeEnum.
		/// </summary>
		private static SecurityContext<TypeEnum> securityContext = new SecurityContext<TypeEnum>();
			
		/// <summary>
		/// This is the name of the exception handling policy that is looked up in the Enterprise
		/// Library configuration. Whether a failure is rethrown or swallowed depends on how that
		/// policy is configured.
		/// </summary>
		private static readonly string layerExceptionPolicy = "NoneExceptionPolicy";
		/// <summary>
		/// Passed to ValidateOrCreateTransaction by reads and deep loads only; write methods use
		/// the overload without it.
		/// </summary>
		private static readonly bool noTranByDefault = false;
		/// <summary>
		/// This caps every overload that takes no paging arguments. For example, with 25,000
		/// matching rows, GetAll() returns the first 10,000 rows starting at row 0, and the count
		/// out parameter carries the total the provider reports.
		/// </summary>
		private static readonly int defaultMaxRecords = 10000;
		#endregion
	}//end class
}//end namespace
