using System;
using System.ComponentModel;

using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Services
{	
	///<summary>
	/// This class is the base class for any <see cref="ModelCapabilityService"/> implementation.
	/// It exposes the methods associated with the Entity that are used among the different layers (UI, Service, Data ...)
	/// 
	/// Most of the time, the developer should work with this level of abstraction when developing applications. 
	///</summary>
	[DataObject, CLSCompliant(true)]
	public class ModelCapabilityServiceBase : ServiceBase<ModelCapability, ModelCapabilityKey>
	{
		#region Private members
		/// <summary>
		/// A single static context shared by every instance and thread; each public method checks
		/// it first by passing its own operation name.
		/// </summary>
		private static SecurityContext<ModelCapability> securityContext = new SecurityContext<ModelCapability>();

		/// <summary>
		/// Name of the exception-handling policy passed to DomainUtil.HandleException in every
		/// catch block; whether an error is rethrown or swallowed depends on how this policy is
		/// configured.
		/// </summary>
		private static readonly string layerExceptionPolicy = "NoneExceptionPolicy";	
		/// <summary>
		/// Passed to ValidateOrCreateTransaction by every read and deep-load method, while writes
		/// call the overload without it; changing the value changes how all reads take part in
		/// transactions.
		/// </summary>
		private static readonly bool noTranByDefault = false;
		/// <summary>
		/// Page length used by every overload that takes no paging arguments, so those overloads
		/// return at most 10000 rows even when more match.
		/// </summary>
		private static readonly int defaultMaxRecords = 10000;
		
		#endregion

		#region Construtor
///<summary>
/// Creates a new <see cref="ModelCapabilityServiceBase"/> instance.
///</summary>
		public ModelCapabilityServiceBase()
		{
		}
		#endregion
	
		#region CreateModelCapability		
		///<summary>
		/// Creates a new <see cref="ModelCapability"/> instance and returns it
		/// </summary>
		/// <returns>A new <see cref="ModelCapability"/> instance.</returns>
		public static ModelCapability CreateModelCapability(string name, System.Int32 typeEnumID)
		{
			ModelCapability newInstance = new ModelCapability();
			newInstance.Name = name;
			newInstance.TypeEnumID = typeEnumID;
			return newInstance;
		}
		#endregion
		
		#region SecurityContext
		/// <summary>
		///	Gets a security context
		/// </summary>
		public static SecurityContext<ModelCapability> SecurityContext
		{
            get { return securityContext; }
		}
	
        #endregion
		
		#region GetByTypeEnumID

		/// <summary>
		///		Gets a <see cref="TList&lt;ModelCapability&gt;"/> class instance according to the value of the <i>TypeEnumID</i> column.
		/// </summary>
		/// <returns>A <see cref="TList&lt;ModelCapability&gt;"/> containing the result</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual TList<ModelCapability> GetByTypeEnumID(System.Int32 typeEnumID)
		{
            // The count from the full overload is discarded; callers that need the total row count
            // must use the paged overload.
            int count = -1;
			return GetByTypeEnumID(typeEnumID, 0, ModelCapabilityServiceBase.defaultMaxRecords, out count);
		}
		
		/// <summary>
		///		Gets a <see cref="TList&lt;ModelCapability&gt;"/> class instance according to the value of the <i>TypeEnumID</i> column.
		/// </summary>
		/// <returns>A <see cref="TList&lt;ModelCapability&gt;"/> containing the result</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual TList<ModelCapability> GetByTypeEnumID(System.Int32 typeEnumID, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByTypeEnumID");
			// totalCount starts at -1 so that a failure swallowed by the exception policy leaves
			// it distinguishable from a real count of zero.
			TList<ModelCapability> tmp = null; totalCount = -1;
			TransactionManager tm = null;
			try {
				// Reads never commit, and on success they leave any transaction open as it is;
				// only the catch block below ends a transaction.
				tm = ConnectionScope.ValidateOrCreateTransaction(ModelCapabilityServiceBase.noTranByDefault);
				// The provider result is copied into a new TList, unlike GetAll and GetPaged,
				// which return the provider's list directly.
				tmp = new TList<ModelCapability>(ConnectionScope.Current.DataProvider.ModelCapabilityProvider.GetByTypeEnumID(tm, typeEnumID, start, pageLength, out totalCount));
			} catch (System.Exception e) { 
                if (tm != null && tm.IsOpen) { tm.Rollback(); }
                // When the policy swallows the error, tmp is still null and totalCount stays -1,
                // which a caller can check to detect a failure that was handled.
                if (DomainUtil.HandleException(e, ModelCapabilityServiceBase.layerExceptionPolicy)) { throw; }
			}
			return tmp;
		}
		
		#endregion
		
		#region Get By Index Functions

		/// <summary>
		/// 	Gets a ModelCapability object from the DataSource based on its primary key values.
		/// </summary>
		/// <remarks>
		///		Inherited from EntityServiceBase.
		/// </remarks>
		/// <param name="key">ModelCapability key.</param>
		/// <returns>Returns an instance of ModelCapability.</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select)]
		public override ModelCapability Get(ModelCapabilityKey key)
		{
			// Only ModelCapabilityID is read from the key, and key must not be null.
			return GetByModelCapabilityID(key.ModelCapabilityID);
		}
		/// <summary>
		///		Gets a <see cref="ModelCapability"/> class instance according to the value of the <i>ModelCapabilityID</i> column.
		/// </summary>
		/// <returns>A <see cref="ModelCapability"/> instance</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual ModelCapability GetByModelCapabilityID(System.Int32 modelCapabilityID)
		{
            int count = -1;
			// Runs through the paged overload, so it does the same authorization check and
			// transaction handling; the single entity returned is whatever the provider gives for
			// the first page.
			return GetByModelCapabilityID(modelCapabilityID, 0, ModelCapabilityServiceBase.defaultMaxRecords, out count);
		}
		
		/// <summary>
		///		Gets a <see cref="ModelCapability"/> class instance according to the value of the <i>ModelCapabilityID</i> column.
		/// </summary>
		/// <returns>A <see cref="ModelCapability"/> instance</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual ModelCapability GetByModelCapabilityID(System.Int32 modelCapabilityID, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByModelCapabilityID");
			// entity stays null both when no row matches and when the exception policy swallows an
			// error.
			totalCount = -1; ModelCapability entity = null;
			TransactionManager tm = null;
			try {
				tm = ConnectionScope.ValidateOrCreateTransaction(ModelCapabilityServiceBase.noTranByDefault);
				entity = ConnectionScope.Current.DataProvider.ModelCapabilityProvider.GetByModelCapabilityID(tm, modelCapabilityID, start, pageLength, out totalCount);
			} catch (System.Exception e) { 
                if (tm != null && tm.IsOpen) { tm.Rollback(); }
                if (DomainUtil.HandleException(e, ModelCapabilityServiceBase.layerExceptionPolicy)) { throw; }
			}
			return entity;
		}
		
		/// <summary>
		///		Gets a <see cref="ModelCapability"/> class instance according to the value of the <i>Name</i> column.
		/// </summary>
		/// <returns>A <see cref="ModelCapability"/> instance</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual ModelCapability GetByName(System.String name)
		{
            int count = -1;
			// name goes to the provider unchanged; what a null or empty name matches depends on
			// the provider.
			return GetByName(name, 0, ModelCapabilityServiceBase.defaultMaxRecords, out count);
		}
		
		/// <summary>
		///		Gets a <see cref="ModelCapability"/> class instance according to the value of the <i>Name</i> column.
		/// </summary>
		/// <returns>A <see cref="ModelCapability"/> instance</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual ModelCapability GetByName(System.String name, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByName");
			totalCount = -1; ModelCapability entity = null;
			TransactionManager tm = null;
			try {
				tm = ConnectionScope.ValidateOrCreateTransaction(ModelCapabilityServiceBase.noTranByDefault);
				entity = ConnectionScope.Current.DataProvider.ModelCapabilityProvider.GetByName(tm, name, start, pageLength, out totalCount);
			} catch (System.Exception e) { 
                if (tm != null && tm.IsOpen) { tm.Rollback(); }
                if (DomainUtil.HandleException(e, ModelCapabilityServiceBase.layerExceptionPolicy)) { throw; }
			}
			return entity;
		}
		
		#endregion
		
		#region GetAll

        ///<summary>
        /// Gets All rows from the datasource.
        ///</summary>
		///<returns> A <see cref="TList&lt;ModelCapability&gt;"/> class.</returns>
		public override TList<ModelCapability> GetAll()
		{
            int count = -1;
            return GetAll(0, ModelCapabilityServiceBase.defaultMaxRecords, out count);
		}

        ///<summary>
        /// Gets All rows from the datasource.
        ///</summary>
        ///<returns> A <see cref="TList&lt;ModelCapability&gt;"/> class.</returns>
		public virtual TList<ModelCapability> GetAll(int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetAll");
			TList<ModelCapability> tmp = null; totalCount = -1;
			TransactionManager tm = null;
			try {
				tm = ConnectionScope.ValidateOrCreateTransaction(ModelCapabilityServiceBase.noTranByDefault);
				tmp = ConnectionScope.Current.DataProvider.ModelCapabilityProvider.GetAll(tm, start, pageLength, out totalCount);
			} catch (System.Exception e) { 
                if (tm != null && tm.IsOpen) { tm.Rollback(); }
                if (DomainUtil.HandleException(e, ModelCapabilityServiceBase.layerExceptionPolicy)) { throw; }
			}
			return tmp;
		}

        ///<summary>
        /// Gets A <see cref="TList&lt;ModelCapability&gt;"/> class given a "where" clause.
        ///</summary>
		///<returns> A <see cref="TList&lt;ModelCapability&gt;"/> class.</returns>
		public virtual TList<ModelCapability> GetPaged(out int totalCount)
		{
			// A null where clause and null order by make this the same as reading every row,
			// limited to defaultMaxRecords.
			return GetPaged(null, null, 0, ModelCapabilityServiceBase.defaultMaxRecords, out totalCount);			
		}

        ///<summary>
        /// Gets A <see cref="TList&lt;ModelCapability&gt;"/> class given a "where" clause.
        ///</summary>
		///<returns> A <see cref="TList&lt;ModelCapability&gt;"/> class.</returns>
        public virtual TList<ModelCapability> GetPaged(int start, int pageLength, out int totalCount)
        {
            return GetPaged(null, null, start, pageLength, out totalCount);
        }		
    	
        ///<summary>
        /// Gets A <see cref="TList&lt;ModelCapability&gt;"/> class given a "where" clause.
        ///</summary>
		///<returns> A <see cref="TList&lt;ModelCapability&gt;"/> class.</returns>
        public override TList<ModelCapability> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
        {
			SecurityContext.IsAuthorized("GetPaged");
			TList<ModelCapability> tmp = null; totalCount = -1;
			TransactionManager tm = null;
			try {
				tm = ConnectionScope.ValidateOrCreateTransaction(ModelCapabilityServiceBase.noTranByDefault);
				// whereClause and orderBy go to the provider as given; they are not checked or
				// changed here.
				tmp = ConnectionScope.Current.DataProvider.ModelCapabilityProvider.GetPaged(tm, whereClause, orderBy, start, pageLength, out totalCount);
			} catch (System.Exception e) { 
                if (tm != null && tm.IsOpen) { tm.Rollback(); }
                if (DomainUtil.HandleException(e, ModelCapabilityServiceBase.layerExceptionPolicy)) { throw; }
			}
			return tmp;
        }			
				
		///<summary>
		///	Gets the total items count of a where clause.
		///</summary>
		///<returns>Integer value</returns>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// The returned list is thrown away and only the count is used, so up to
			// defaultMaxRecords rows are still fetched just to count them. If the exception policy
			// swallows an error, the result is -1.
			this.GetPaged(whereClause, null, 0, ModelCapabilityServiceBase.defaultMaxRecords, out totalCount);
			return totalCount;
		}

        ///<summary>
        /// Gets A <see cref="TList&lt;ModelCapability&gt;"/> class given an "operator" clause.
        ///</summary>
		///<returns> A <see cref="TList&lt;ModelCapability&gt;"/> class.</returns>
        public virtual TList<ModelCapability> Find(string whereClause)
        {
			int count = -1;
			return Find(whereClause, 0, ModelCapabilityServiceBase.defaultMaxRecords, out count);
        }

        ///<summary>
        /// Gets A <see cref="TList&lt;ModelCapability&gt;"/> class given an "operator(s)" clause.
        ///</summary>
		///<returns> A <see cref="TList&lt;ModelCapability&gt;"/> class.</returns>
        public override TList<ModelCapability> Find(string whereClause, int start, int pageLength, out int totalCount)
        {
			SecurityContext.IsAuthorized("Find");
			TList<ModelCapability> tmp = null; totalCount = -1;
			TransactionManager tm = null;
			try {
				tm = ConnectionScope.ValidateOrCreateTransaction(ModelCapabilityServiceBase.noTranByDefault);
				// The where-clause text is passed straight through; how its operators are parsed
				// is up to the provider.
				tmp = ConnectionScope.Current.DataProvider.ModelCapabilityProvider.Find(tm, whereClause, start, pageLength, out totalCount);							
   			} catch (System.Exception e) {
                if (tm != null && tm.IsOpen) { tm.Rollback(); }
                if (DomainUtil.HandleException(e, ModelCapabilityServiceBase.layerExceptionPolicy)) { throw; }
			}
			return tmp;
        }

		///<summary>
		/// Gets <see cref="TList&lt;ModelCapability&gt;"/> class given an "operator(s)" using a collection of <see cref="SqlFilterParameter"/>.
		///</summary>
		///<param name="parameters">A <see cref="SqlFilterParameter"/> collection.</param>
		///<returns> A <see cref="TList&lt;ModelCapability&gt;"/> class.</returns>
		public virtual TList<ModelCapability> Find(SqlFilterParameterCollection parameters)
		{
			// The cast to string picks the Find(parameters, string orderBy) overload, so the call
			// is not ambiguous.
			return Find(parameters, (string)null);
		}

		///<summary>
		/// Gets <see cref="TList&lt;ModelCapability&gt;"/> class given an "operator(s)" using a collection of <see cref="SqlFilterParameter"/>.
		///</summary>
		///<param name="parameters">A <see cref="SqlFilterParameter"/> collection.</param>
		///<param name="orderBy">An string used to represent an Order By clause to sort the resulting dataset.</param>
		///<returns> A <see cref="TList&lt;ModelCapability&gt;"/> class.</returns>
		public virtual TList<ModelCapability> Find(SqlFilterParameterCollection parameters, string orderBy)
		{
			// Starts at 0, while the other wrappers start at -1; either way the value is
			// overwritten by the out parameter.
			int count = 0;
			return Find(parameters, orderBy, 0, ModelCapabilityServiceBase.defaultMaxRecords, out count);
		}

		///<summary>
		/// Gets <see cref="TList&lt;ModelCapability&gt;"/> class given an "operator(s)" using a collection of <see cref="SqlFilterParameter"/>.
		///</summary>
		///<param name="parameters">A <see cref="SqlFilterParameter"/> collection.</param>
		///<param name="orderBy">An string used to represent an Order By clause to sort the resulting dataset.</param>
		///<returns> A <see cref="TList&lt;ModelCapability&gt;"/> class.</returns>
		public virtual TList<ModelCapability> Find(SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SecurityContext.IsAuthorized("Find");
            TransactionManager tm = null;
			TList<ModelCapability> entityCollection = null; count = -1;			
			try {
				tm = ConnectionScope.ValidateOrCreateTransaction(ModelCapabilityServiceBase.noTranByDefault);
				entityCollection = ConnectionScope.Current.DataProvider.ModelCapabilityProvider.Find(tm, parameters, orderBy, start, pageLength, out count);
			} catch (System.Exception e) { 
                if (tm != null && tm.IsOpen) { tm.Rollback(); }
                if (DomainUtil.HandleException(e, ModelCapabilityServiceBase.layerExceptionPolicy)) { throw; }
			}
			return entityCollection;
		}

#endregion
		
		#region Insert
		
///<summary>
/// Inserts a <see cref="ModelCapability"/> object. Returns True if operation is successful.
///</summary>
        /// <param name="entity">A <see cref="ModelCapability"/> instance.</param>
		/// <remarks><para>
		/// Inserts this <c>ModelCapability</c> instance. Returns True if operation is successful.
		/// </para></remarks>
		/// <returns>True if operation is successful.</returns>
	    [System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Insert)]
		public override bool Insert(ModelCapability entity)
		{
			SecurityContext.IsAuthorized("Insert");
			// The entity is checked before any transaction is opened, so an invalid entity throws
			// EntityNotValidException without going through the exception policy and without a
			// rollback. entity must not be null.
			if (!entity.IsValid) { throw(new EntityNotValidException(entity, "Insert", entity.Error)); }
			TransactionManager tm = null;
            bool tmp = false;
			try {
				// Captured before ValidateOrCreateTransaction so the commit below fires only when
				// this call opened the transaction; if the caller already had one, committing or
				// ending it stays the caller's job.
				bool iHasTransaction = ConnectionScope.Current.HasTransaction;
                tm = ConnectionScope.ValidateOrCreateTransaction();
				tmp = ConnectionScope.Current.DataProvider.ModelCapabilityProvider.Insert(tm, entity);
                // Commit happens only for a transaction this method started. When the caller
                // supplied one, the insert stays uncommitted until the caller commits, and a later
                // rollback by the caller undoes it.
                if (!iHasTransaction && tm != null && tm.IsOpen) { tm.Commit(); }
			} catch (System.Exception e) { 
                // Any failure rolls back the open transaction, including one the caller started,
                // so an enclosing unit of work loses all its earlier changes too.
                if (tm != null && tm.IsOpen) { tm.Rollback(); }
                // The exception is rethrown only when the policy handler asks for it. Otherwise
                // the method returns its initial value (false here), so a caller cannot tell a
                // swallowed failure from a provider that returned false.
                if (DomainUtil.HandleException(e, ModelCapabilityServiceBase.layerExceptionPolicy)) { throw; }
			}
            return tmp;
		}

	    /// <summary>
	    ///		Inserts a collection of <see cref="ModelCapability"/>.
	    /// </summary>
		/// <param name="entityCollection">A <see cref="TList&lt;ModelCapability&gt;"/> instance.</param>
		/// <returns>A <see cref="TList&lt;ModelCapability&gt;"/> instance.</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Insert)]
		public virtual TList<ModelCapability> Insert(TList<ModelCapability> entityCollection)
		{
			SecurityContext.IsAuthorized("Insert");
			// The whole collection is checked first, and the error text is built from every
			// invalid item; one invalid item rejects the whole batch before anything is written.
			if (!entityCollection.IsValid)
			{ throw(new EntityNotValidException(entityCollection, "Insert",
                                            DomainUtil.GetErrorsFromList<ModelCapability>(entityCollection))); }
			TransactionManager tm = null;
			try {                
				bool iHasTransaction = ConnectionScope.Current.HasTransaction;
                tm = ConnectionScope.ValidateOrCreateTransaction();
				ConnectionScope.Current.DataProvider.ModelCapabilityProvider.Insert(tm, entityCollection);
                if (!iHasTransaction && tm != null && tm.IsOpen) { tm.Commit(); }
			} catch (System.Exception e) { 
                if (tm != null && tm.IsOpen) { tm.Rollback(); }
                if (DomainUtil.HandleException(e, ModelCapabilityServiceBase.layerExceptionPolicy)) { throw; }
			}
            // The same collection instance is returned, even when the exception policy swallows a
            // failed insert, so getting the list back does not mean the insert succeeded.
            return entityCollection;
		}
		#endregion
		
		#region Update
		
		
        /// <summary>
        ///	Updates a <see cref="ModelCapability"/> object. Returns True if operation is successful.
        /// </summary>
        /// <param name="entity">A <see cref="ModelCapability"/> instance.</param>
        /// <remarks>
        /// Updates this <c>ModelCapability</c> instance. Returns True if operation is successful.
        /// </remarks>
        /// <returns>True if operation is successful.</returns>
        [System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update)]
		public override bool Update(ModelCapability entity)
		{
			SecurityContext.IsAuthorized("Update");
			// This is the same validity check as in Insert; an update is never sent to the
			// provider for an invalid entity.
			if (!entity.IsValid) { throw(new EntityNotValidException(entity, "Update", entity.Error)); }
			TransactionManager tm = null;
			bool tmp = false;
			try {
				bool iHasTransaction = ConnectionScope.Current.HasTransaction;
                tm = ConnectionScope.ValidateOrCreateTransaction();
				tmp = ConnectionScope.Current.DataProvider.ModelCapabilityProvider.Update(tm, entity);
                if (!iHasTransaction && tm != null && tm.IsOpen) { tm.Commit(); }
			} catch (System.Exception e) { 
                if (tm != null && tm.IsOpen) { tm.Rollback(); }
                if (DomainUtil.HandleException(e, ModelCapabilityServiceBase.layerExceptionPolicy)) { throw; }
			}
			return tmp;
		}

	    /// <summary>
	    ///		Updates a collection of <see cref="ModelCapability"/>.
	    /// </summary>
	    /// <param name="entityCollection">A <see cref="ModelCapability"/> entityCollection.</param>
		/// <returns>A <see cref="TList&lt;ModelCapability&gt;"/> instance.</returns>
	    [System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update)]
		public virtual TList<ModelCapability> Update(TList<ModelCapability> entityCollection)
		{
			SecurityContext.IsAuthorized("Update");
			if (!entityCollection.IsValid)
			{ throw(new EntityNotValidException(entityCollection, "Update",
                                                    DomainUtil.GetErrorsFromList<ModelCapability>(entityCollection))); }
			TransactionManager tm = null;
			try {
                bool iHasTransaction = ConnectionScope.Current.HasTransaction;
                tm = ConnectionScope.ValidateOrCreateTransaction();
				ConnectionScope.Current.DataProvider.ModelCapabilityProvider.Update(tm, entityCollection);
                if (!iHasTransaction && tm != null && tm.IsOpen) { tm.Commit(); }
			} catch (System.Exception e) { 
                if (tm != null && tm.IsOpen) { tm.Rollback(); }
                if (DomainUtil.HandleException(e, ModelCapabilityServiceBase.layerExceptionPolicy)) { throw; }
			}
			return entityCollection;
		}

        /// <summary>	
        ///	Saves a <see cref="ModelCapability"/> object.
        /// </summary>
        /// <param name="entity">A <see cref="ModelCapability"/> instance.</param>
        /// <returns>A <see cref="ModelCapability"/> instance.</returns>
        [System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update)]
		public override ModelCapability Save(ModelCapability entity)
		{
			SecurityContext.IsAuthorized("Save");
			if (!entity.IsValid) { throw(new EntityNotValidException(entity, "Save", entity.Error)); }			
			TransactionManager tm = null;
			try {
                bool iHasTransaction = ConnectionScope.Current.HasTransaction;
                tm = ConnectionScope.ValidateOrCreateTransaction();
				ConnectionScope.Current.DataProvider.ModelCapabilityProvider.Save(tm, entity);
				if (!iHasTransaction && tm != null && tm.IsOpen) { tm.Commit(); }
			} catch (System.Exception e) { 
                if (tm != null && tm.IsOpen) { tm.Rollback(); }
                if (DomainUtil.HandleException(e, ModelCapabilityServiceBase.layerExceptionPolicy)) { throw; }
			}
			// The entity is returned whether the save succeeded or the exception policy swallowed
			// an error.
			return entity;
		}

	    /// <summary>
	    ///		Saves a collection of <see cref="ModelCapability"/>.
	    /// </summary>
	    /// <param name="entityCollection">A <see cref="ModelCapability"/> entityCollection.</param>
		/// <remarks>
		/// Inserts, Updates and Deletes a collection of <see cref="ModelCapability"/>.
		/// </remarks>
		/// <returns>A <see cref="TList&lt;ModelCapability&gt;"/> instance.</returns>
	    [System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update)]
		public virtual TList<ModelCapability> Save(TList<ModelCapability> entityCollection)
		{
			SecurityContext.IsAuthorized("Save");
			// The batch is validated as a whole, so one invalid item blocks the inserts, updates
			// and deletes of every item.
			if (!entityCollection.IsValid) { throw(new EntityNotValidException(entityCollection, "Save",
                                                            DomainUtil.GetErrorsFromList<ModelCapability>(entityCollection))); }
			TransactionManager tm = null;
			try {
                bool iHasTransaction = ConnectionScope.Current.HasTransaction;
                tm = ConnectionScope.ValidateOrCreateTransaction();
				ConnectionScope.Current.DataProvider.ModelCapabilityProvider.Save(tm, entityCollection);
                if (!iHasTransaction && tm != null && tm.IsOpen) { tm.Commit(); }
			} catch (System.Exception e) { 
                if (tm != null && tm.IsOpen) { tm.Rollback(); }
                if (DomainUtil.HandleException(e, ModelCapabilityServiceBase.layerExceptionPolicy)) { throw; }
			}
			return entityCollection;
		}
				
		#endregion

		#region Delete Methods
		
        /// <summary>
        ///	Deletes a <see cref="ModelCapability"/> object. Returns True if operation is successful.
        /// </summary>
        /// <param name="entity">A <see cref="ModelCapability"/> instance.</param>
        /// <remarks>
        /// Deletes this <c>ModelCapability</c> instance. Returns True if operation is successful.
        /// </remarks>
        /// <returns>True if operation is successful.</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Delete)]
		public override bool Delete(ModelCapability entity)
		{
			SecurityContext.IsAuthorized("Delete");
			// Deleting also requires the entity to pass validation, so an invalid entity cannot be
			// deleted through this overload, while Delete(int) skips the check.
			if (!entity.IsValid) { throw(new EntityNotValidException(entity, "Delete", entity.Error)); }
			TransactionManager tm = null;
			bool tmp = false;
			try {
				bool iHasTransaction = ConnectionScope.Current.HasTransaction;
                tm = ConnectionScope.ValidateOrCreateTransaction();
                tmp = ConnectionScope.Current.DataProvider.ModelCapabilityProvider.Delete(tm, entity);
				if (!iHasTransaction && tm != null && tm.IsOpen) { tm.Commit(); }
			} catch (System.Exception e) { 
                if (tm != null && tm.IsOpen) { tm.Rollback(); }
                if (DomainUtil.HandleException(e, ModelCapabilityServiceBase.layerExceptionPolicy)) { throw; }
			}
			return tmp;
		}

        /// <summary>
        ///		Deletes a collection of <see cref="ModelCapability"/>.
        /// </summary>
        /// <param name="entityCollection">A <see cref="ModelCapability"/> entityCollection.</param>
        /// <returns>A <see cref="TList&lt;ModelCapability&gt;"/> instance.</returns>
        [System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Delete)]
		public virtual TList<ModelCapability> Delete(TList<ModelCapability> entityCollection)
		{
			SecurityContext.IsAuthorized("Delete");
			if (!entityCollection.IsValid) { throw(new EntityNotValidException(entityCollection, "Delete",
                                                        DomainUtil.GetErrorsFromList<ModelCapability>(entityCollection))); }

			TransactionManager tm = null;
			try {
				bool iHasTransaction = ConnectionScope.Current.HasTransaction;
                tm = ConnectionScope.ValidateOrCreateTransaction();
                ConnectionScope.Current.DataProvider.ModelCapabilityProvider.Delete(tm, entityCollection);
				if (!iHasTransaction && tm != null && tm.IsOpen) { tm.Commit(); }
			} catch (System.Exception e) { 
                if (tm != null && tm.IsOpen) { tm.Rollback(); }
                if (DomainUtil.HandleException(e, ModelCapabilityServiceBase.layerExceptionPolicy)) { throw; }
			}
			return entityCollection;
		}	
		
		/// <summary>
		/// 	Deletes a <see cref="ModelCapability"/> object from the DataSource.
		/// </summary>
		/// <param name="key">ModelCapability key.</param>
		/// <returns>True if operation is successful.</returns>
		public bool Delete(ModelCapabilityKey key)
		{
			// Deletes by ID alone, so no entity validation takes place; key must not be null.
			return Delete(key.ModelCapabilityID);
		}

        ///<summary>
        ///	Deletes a <see cref="ModelCapability"/> object from the datasource.
        ///</summary>
        /// <param name="modelCapabilityID">The 'ModelCapabilityID' parameter used to identify the <see cref="ModelCapability"/> instance.</param>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Delete)]
		public virtual bool Delete(System.Int32 modelCapabilityID)
		{
			SecurityContext.IsAuthorized("Delete");
			bool tmp = false;
			TransactionManager tm = null;
			try {
				bool iHasTransaction = ConnectionScope.Current.HasTransaction;
                tm = ConnectionScope.ValidateOrCreateTransaction();
				// Whether this returns false for an ID that does not exist depends on the
				// provider.
				tmp = ConnectionScope.Current.DataProvider.ModelCapabilityProvider.Delete(tm, modelCapabilityID);
                if (!iHasTransaction && tm != null && tm.IsOpen) { tm.Commit(); }
			} catch (System.Exception e) { 
                if (tm != null && tm.IsOpen) { tm.Rollback(); }
                if (DomainUtil.HandleException(e, ModelCapabilityServiceBase.layerExceptionPolicy)) { throw; }
			}
			return tmp;
		}
		#endregion
		
		#region DeepLoad
		
		/// <summary>
		///		Gets a <see cref="ModelCapability"/> class instance according to the value of the <i>ModelCapabilityID</i> column.
		///		Methods uses the PKeys to return the data and the deep relations
		///		based on the DeepLoadType supplied.
		/// </summary>		
		/// <returns>A <see cref="ModelCapability"/> instance</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual ModelCapability DeepLoadByModelCapabilityID(System.Int32 modelCapabilityID, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoadByModelCapabilityID");
			// iHasTransaction is not used here; transaction handling happens inside
			// GetByModelCapabilityID and DeepLoad.
			bool iHasTransaction = ConnectionScope.Current.HasTransaction;
			// The lookup and the deep load run as separate authorized calls, so the caller must
			// also be allowed GetByModelCapabilityID and DeepLoad, and the two steps may use
			// different transactions.
			ModelCapability entity = GetByModelCapabilityID(modelCapabilityID);
			// When nothing is found, or the policy swallows a lookup error, null is returned
			// without attempting a deep load.
			if(entity != null)
				this.DeepLoad(entity, deep, deepLoadType, childTypes);
			return entity;
		}
		
		/// <summary>
		///		Gets a <see cref="ModelCapability"/> class instance according to the value of the <i>Name</i> column.
		///		Methods uses the PKeys to return the data and the deep relations
		///		based on the DeepLoadType supplied.
		/// </summary>		
		/// <returns>A <see cref="ModelCapability"/> instance</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual ModelCapability DeepLoadByName(System.String name, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoadByName");
			bool iHasTransaction = ConnectionScope.Current.HasTransaction;
			// Same pattern as DeepLoadByModelCapabilityID, and it also needs GetByName
			// authorization.
			ModelCapability entity = GetByName(name);
			if(entity != null)
				this.DeepLoad(entity, deep, deepLoadType, childTypes);
			return entity;
		}
		
		/// <summary>
		///		Deep Loads the <see cref="ModelCapability"/> object.
		///		Loads the Children types as specified by the <see cref="DeepLoadType" />.
		/// </summary>
		/// <param name="entity">The <see cref="ModelCapability"/> for which to deep load the child collections.</param>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual void DeepLoad(ModelCapability entity)
		{
			// IncludeChildren together with an empty type list asks the provider to load children
			// without restricting them by type; deep false keeps the load to one level.
			this.DeepLoad(entity, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		///		Deep Loads the <see cref="ModelCapability"/> object.
		///		Loads the Children types as specified by the <see cref="DeepLoadType" />.
		/// </summary>
		/// <param name="entity">The <see cref="ModelCapability"/> for which to deep load the child collections.</param>
		/// <param name="deep">Whether the entity's children are to be recursively deep loaded. This can result in large collections being returned.</param>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual void DeepLoad(ModelCapability entity, bool deep)
		{
			this.DeepLoad(entity, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		///		Deep Loads the <see cref="ModelCapability"/> object.
		///		Loads the Children types as specified by the <see cref="DeepLoadType" />.
		/// </summary>
		/// <param name="entity">The <see cref="ModelCapability"/> for which to deep load the child collections.</param>
		/// <param name="deep">Whether the entity's children are to be recursively deep loaded. This can result in large collections being returned.</param>
		/// <param name="deepLoadType">
		///		<para>The <see cref="DeepLoadType" /> lets you define whether to <b>Exclude</b> or <b>Include</b> 
		///		the <see cref="Type"/> in the <see cref="childTypes"/> array.</para>
		///
		///		<para>When <c>INCLUDE</c>, the Deep Load <c>WILL</c> load the children of the <see cref="Type"/> in the array.</para>
		///		<para>When <c>EXCLUDE</c>, the Deep Load <c>WILL NOT</c> load the children of the <see cref="Type"/> in the array.</para>
		/// </param>
		/// <param name="childTypes">
		///		An array of <see cref="Type"/> objects which will be either Included or Excluded.
		///		This array is used in conjunction with the <see cref="DeepLoadType"/> enumeration.
		/// </param>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual void DeepLoad(ModelCapability entity, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
			TransactionManager tm = null;
			try {
				tm = ConnectionScope.ValidateOrCreateTransaction(ModelCapabilityServiceBase.noTranByDefault);
				// The entity is filled in place; if the policy swallows an error it can be left
				// partly loaded.
				ConnectionScope.Current.DataProvider.ModelCapabilityProvider.DeepLoad(tm, entity, deep, deepLoadType, childTypes);
			} catch (System.Exception e) { 
                if (tm != null && tm.IsOpen) { tm.Rollback(); }
                if (DomainUtil.HandleException(e, ModelCapabilityServiceBase.layerExceptionPolicy)) { throw; }
			}
		}	
		
		/// <summary>
		///	Deep Loads the <see cref="TList&lt;ModelCapability&gt;"/> collection
		/// </summary>
		/// <param name="entityCollection">The collection object</param>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<ModelCapability> entityCollection)
		{
			this.DeepLoad(entityCollection, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		///	Deep Loads the <see cref="TList&lt;ModelCapability&gt;"/> collection
		/// </summary>
		/// <param name="entityCollection">The collection object</param>
		/// <param name="deep">Whether the entity's children are to be recursively deep loaded. This can result in large collections being returned.</param>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<ModelCapability> entityCollection, bool deep)
		{
			this.DeepLoad(entityCollection, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		///	Deep Loads a <see cref="TList&lt;ModelCapability&gt;"/> instance
		/// </summary>
		/// <param name="entityCollection">The collection object</param>
		/// <param name="deep">Whether the entity's children are to be recursively deep loaded. This can result in large collections being returned.</param>
		/// <param name="deepLoadType">
		///		<para>The <see cref="DeepLoadType" /> lets you define whether to <b>Exclude</b> or <b>Include</b> 
		///		the <see cref="Type"/> in the <see cref="childTypes"/> array.</para>
		///
		///		<para>When <c>INCLUDE</c>, the Deep Load <c>WILL</c> load the children of the <see cref="Type"/> in the array.</para>
		///		<para>When <c>EXCLUDE</c>, the Deep Load <c>WILL NOT</c> load the children of the <see cref="Type"/> in the array.</para>
		/// </param>
		/// <param name="childTypes"><see cref="Type"/> objects which will be either Included or Excluded.
		///		This array is used in conjunction with the <see cref="DeepLoadType"/> enumeration.</param>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<ModelCapability> entityCollection, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
			TransactionManager tm = null;
			try {
				tm = ConnectionScope.ValidateOrCreateTransaction(ModelCapabilityServiceBase.noTranByDefault);
				// Every item is loaded in one provider call under one transaction context.
				ConnectionScope.Current.DataProvider.ModelCapabilityProvider.DeepLoad(tm, entityCollection, deep, deepLoadType, childTypes);
			} catch (System.Exception e) { 
                if (tm != null && tm.IsOpen) { tm.Rollback(); }
                if (DomainUtil.HandleException(e, ModelCapabilityServiceBase.layerExceptionPolicy)) { throw; }
			}
		}

		#endregion

		#region DeepSave

        /// <summary>
        ///	Deep Save <see cref="ModelCapability"/> object, this will save the object and all related child properties.
        /// </summary>
        /// <param name="entity">The <see cref="ModelCapability"/> object to save.</param>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update)]
		public override bool DeepSave(ModelCapability entity)
		{
			// IncludeChildren with no child types lets the provider decide which children to save.
			return DeepSave(entity, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// This method will save the entity, and based on the last argumet will do a deep save on all or a set of Child property.
		/// </summary>
		/// <param name="entity">The <see cref="ModelCapability"/> object to save.</param>
		/// <param name="childTypes">
		///		An array of <see cref="Type"/> objects which will be either Included or Excluded.
		///		This array is used in conjunction with the <see cref="DeepSaveType"/> enumeration.
		/// </param>
		/// <param name="deepSaveType">
		///		<para>The <see cref="DeepSaveType" /> lets you define whether to <b>Exclude</b> or <b>Include</b> 
		///		the <see cref="Type"/> in the <see cref="childTypes"/> array.</para>
		///
		///		<para>When <c>INCLUDE</c>, the Deep Save <c>WILL</c> save the children of the <see cref="Type"/> in the array.</para>
		///		<para>When <c>EXCLUDE</c>, the Deep Save <c>WILL NOT</c> save the children of the <see cref="Type"/> in the array.</para>
        ///	</param>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update)]
		public override bool DeepSave(ModelCapability entity, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			// Unlike Save, this throws without error details, so the exception carries no
			// validation message.
			if (!entity.IsValid)
			{ throw(new EntityNotValidException(entity, "DeepSave")); }
			bool tmp = false;
			TransactionManager tm = null;
			try {
				bool iHasTransaction = ConnectionScope.Current.HasTransaction;
                tm = ConnectionScope.ValidateOrCreateTransaction();
				// The parent and its children are written in one transaction, so a failure here
				// rolls back all of them when this call owns the transaction.
				tmp = ConnectionScope.Current.DataProvider.ModelCapabilityProvider.DeepSave(tm, entity, deepSaveType, childTypes);
                if (!iHasTransaction && tm != null && tm.IsOpen) { tm.Commit(); }
			} catch (System.Exception e) { 
                if (tm != null && tm.IsOpen) { tm.Rollback(); }
                if (DomainUtil.HandleException(e, ModelCapabilityServiceBase.layerExceptionPolicy)) { throw; }
			}
			return tmp;
		}
		
		/// <summary>
		///	Deep Save <see cref="TList&lt;ModelCapability&gt;"/> instance, this will save the object and all related child properties.
		/// </summary>
		/// <param name="entityCollection">The <see cref="TList&lt;ModelCapability&gt;"/> instance to save.</param>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update)]
		public virtual bool DeepSave(TList<ModelCapability> entityCollection)
		{
			return DeepSave(entityCollection, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		///	This method will save the collection, and based on the last argumet will do a deep save on all or a set of Child property.
		/// </summary>
		/// <param name="entityCollection">The <see cref="TList&lt;ModelCapability&gt;"/> instance to save.</param>
		/// <param name="childTypes">
		///		An array of <see cref="Type"/> objects which will be either Included or Excluded.
		///		This array is used in conjunction with the <see cref="DeepSaveType"/> enumeration.
		/// </param>
		/// <param name="deepSaveType">
		///		<para>The <see cref="DeepSaveType" /> lets you define whether to <b>Exclude</b> or <b>Include</b> 
		///		the <see cref="Type"/> in the <see cref="childTypes"/> array.</para>
		///
		///		<para>When <c>INCLUDE</c>, the Deep Save <c>WILL</c> save the children of the <see cref="Type"/> in the array.</para>
		///		<para>When <c>EXCLUDE</c>, the Deep Save <c>WILL NOT</c> save the children of the <see cref="Type"/> in the array.</para>
		/// </param>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update)]
		public override bool DeepSave(TList<ModelCapability> entityCollection, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			// The whole collection is checked first; one invalid item stops the deep save before
			// any writes.
			if (!entityCollection.IsValid)
			{ throw(new EntityNotValidException(entityCollection, "DeepSave")); }
			bool tmp = false;
			TransactionManager tm = null;
			try {
				bool iHasTransaction = ConnectionScope.Current.HasTransaction;
                tm = ConnectionScope.ValidateOrCreateTransaction();
				tmp = ConnectionScope.Current.DataProvider.ModelCapabilityProvider.DeepSave(tm, entityCollection, deepSaveType, childTypes);
                // Commits only a transaction this call opened; a caller's transaction stays open
                // for the caller to finish.
                if (!iHasTransaction && tm != null && tm.IsOpen) { tm.Commit(); }
			} catch (System.Exception e) { 
                if (tm != null && tm.IsOpen) { tm.Rollback(); }
                if (DomainUtil.HandleException(e, ModelCapabilityServiceBase.layerExceptionPolicy)) { throw; }
			}
			return tmp;
		}
		
		#endregion DeepSave

	}//End Class

} // End Namespace
