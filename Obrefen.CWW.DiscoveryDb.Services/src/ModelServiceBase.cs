#region Using Directives

using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Entities;

#endregion

namespace Obrefen.CWW.DiscoveryDb.Services
{	
	/// <summary>
	///	The base class for the ModelService business service
	///</summary>
	[DataObject]
	[CLSCompliant(true)]
	public class ModelServiceBase : ServiceBase<Model, ModelKey>
	{
		#region Constructors

        /// <summary>
        /// The default constructor
        /// </summary>
        public ModelServiceBase() {  }

		#endregion Constructors

        #region Custom Methods

        /// <summary>
        /// The CreateModel method is used to create Model.
        /// </summary>
        /// <param name="sysObjectID">Name of the sys object.</param>
        /// <param name="description">The description.</param>
        /// <returns></returns>
        public static Model CreateModel(string sysObjectID, string description)
        {
            // Builds an object in memory only; nothing is written until Insert or Save is called
            // with it.
            Model entity = new Model();
            entity.SysObjectID = sysObjectID;
            entity.Description = description;
            return entity;
        }

        #endregion

        #region SecurityContext
		
		/// <summary>
		/// Static, so every instance and subclass of this service shares the same security context.
		/// </summary>
		private static SecurityContext<Model> securityContext = new SecurityContext<Model>();
		/// <summary>
		/// The SecurityContext property marks this service with a custom SecurityContext object.
		/// </summary>
        public static SecurityContext<Model> SecurityContext
		{
		    get { return securityContext; }
		}		

		#endregion SecurityContext

		#region Get from Key

		/// <summary>
		///	Gets a Model object by its primary key.
		/// </summary>
		/// <param name="key">The key of the Model object to retrieve.</param>
		/// <returns>Returns a single instance of <see cref="Obrefen.CWW.DiscoveryDb.Entities.Model"/> class</returns>
        [DataObjectMethod(DataObjectMethodType.Select)]
		public override Model Get(ModelKey key)
		{
			// Only the ModelID of the key is used.
			return GetByModelID(key.ModelID);
		}

		#endregion Get from Key
	
		#region GetByModelID

		///<summary>
		///	Gets a record from the Model table by its ModelID.
		/// If an item is not found, nothing is returned.
		///</summary>
		///<param name="modelID"></param>
		/// <returns>Returns a single instance of <see cref="Obrefen.CWW.DiscoveryDb.Entities.Model"/> class</returns>
        [DataObjectMethod(DataObjectMethodType.Select)]
		public virtual Model GetByModelID(int modelID)
		{
			int count = -1;
			// The count from the paged call is discarded; the first record of the page is
			// returned, or null if none matched.
			return GetByModelID(modelID, 0, ModelServiceBase.defaultMaxRecords, out count);
		}
		
		///<summary>
		///	Gets a record from the Model table by its ModelID
		///	using the specified filters.
		/// If an item is not found, nothing is returned.
		///</summary>
		///<param name="modelID"></param>
		///<param name="start">Record number at which to start the query.</param>
		///<param name="pageLength">The maximum number of records to retrieve.</param>
		///<param name="totalCount">The total number of records available.</param>
		/// <returns>Returns a single instance of <see cref="Obrefen.CWW.DiscoveryDb.Entities.Model"/> class</returns>
        [DataObjectMethod(DataObjectMethodType.Select)]
		public virtual Model GetByModelID(int modelID, int start, int pageLength, out int totalCount)
		{
			#region Security

			// Runs before any connection or transaction is touched. The string names the operation
			// being checked.
			SecurityContext.IsAuthorized("GetByModelID");

			#endregion

			// Set to -1 before the try so that a swallowed error leaves -1, which callers can tell
			// apart from a real count of 0.
			totalCount = -1;
            Model entity = null;
			TransactionManager tm = null;
			try
            {
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				entity = ConnectionScope.Current.DataProvider.ModelProvider.GetByModelID(tm, modelID, start, pageLength, out totalCount);
			}
			catch (Exception exc)
            {
			    // Reads never commit. They roll back only if a transaction is open when the
			    // provider fails.
			    if (tm != null && tm.IsOpen) { tm.Rollback(); }
				// If the policy does not ask for a rethrow, the error is swallowed and the method
				// returns null with totalCount still -1.
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}

			return entity;
		}
		#endregion GetByModelID

		#region GetBySysObjectID
		
		/// <summary>
		///	Gets a Model object by its SysObjectID.
		/// </summary>
		/// <param name="sysObjectID"></param>
		/// <returns>Returns a single instance of <see cref="Obrefen.CWW.DiscoveryDb.Entities.Model"/> class</returns>
        [DataObjectMethod(DataObjectMethodType.Select)]
		public virtual Model GetBySysObjectID(string sysObjectID)
		{
			int count = -1;
			// The same lookup with record 0 and the default page length; the count is discarded.
			return GetBySysObjectID(sysObjectID, 0, ModelServiceBase.defaultMaxRecords, out count);
		}
		
		/// <summary>
		///	Gets a Model object by its SysObjectID
		///	using the specified filters.
		/// </summary>
		/// <param name="sysObjectID"></param>
		/// <param name="start">Record number at which to start the query.</param>
		/// <param name="pageLength">The maximum number of records to retrieve.</param>
		/// <param name="totalCount">The total number of records available.</param>
		/// <returns>Returns a single instance of <see cref="Obrefen.CWW.DiscoveryDb.Entities.Model"/> class</returns>
        [DataObjectMethod(DataObjectMethodType.Select)]
		public virtual Model GetBySysObjectID(string sysObjectID, int start, int pageLength, out int totalCount)
		{
			#region Security

			SecurityContext.IsAuthorized("GetBySysObjectID");

			#endregion

			totalCount = -1;
            Model entity = null;
			TransactionManager tm = null;
			try
            {
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				entity = ConnectionScope.Current.DataProvider.ModelProvider.GetBySysObjectID(tm, sysObjectID, start, pageLength, out totalCount);
			}
			catch (Exception exc)
            {
			    if (tm != null && tm.IsOpen) { tm.Rollback(); }
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}

			return entity;
		}
		#endregion GetBySysObjectID
		
		#region GetAll

        /// <summary>
        ///	Gets all rows from the Model table.
        /// </summary>
        /// <returns>Returns an IList of Model objects.</returns>
        public override TList<Model> GetAll()
        {
            int count = -1;
            // Returns at most 10000 rows; use the paged overload to reach anything beyond that.
            return GetAll(0, ModelServiceBase.defaultMaxRecords, out count);
        }
		
		///<summary>
		///	Gets all rows from the Model table using the specified filters.
		///</summary>
		///<param name="start">Record number at which to start the query.</param>
		///<param name="pageLength">The maximum number of records to retrieve.</param>
		///<param name="totalCount">The total number of records available.</param>
		///<returns>Returns an IList of Model objects.</returns>
        public virtual TList<Model> GetAll(int start, int pageLength, out int totalCount)
        {
			#region Security

			SecurityContext.IsAuthorized("GetAll");

			#endregion

			TList<Model> entityList = null;
			totalCount = -1;
			TransactionManager tm = null;
			try
            {
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				entityList = ConnectionScope.Current.DataProvider.ModelProvider.GetAll(tm, start, pageLength, out totalCount);
			}
			catch (Exception exc)
            {
			    if (tm != null && tm.IsOpen) { tm.Rollback(); }
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}

			return entityList;
        }
        #endregion GetAll
        
		#region GetPaged

		/// <summary>
		///	Gets an IList of Model objects from the Model table using the given paging information.
		///</summary>
		/// <param name="totalCount">The total number of records available.</param>
		/// <returns>Returns an IList of Model objects.</returns>
		public virtual TList<Model> GetPaged(out int totalCount)
		{
		    // Null filter and order mean no filter and the provider's default order, starting at
		    // record 0.
		    return GetPaged(null, null, 0, ModelServiceBase.defaultMaxRecords, out totalCount);
		}

		/// <summary>
		///	Gets an IList of Model objects from the Model table using the given paging information and filters.
		/// </summary>
		/// <param name="start">Record number at which to start the query.</param>
		/// <param name="pageLength">The maximum number of records to retrieve.</param>
		/// <param name="totalCount">The total number of records available.</param>
		/// <returns>Returns an IList of Model objects.</returns>
		public virtual TList<Model> GetPaged(int start, int pageLength, out int totalCount)
		{
		    return GetPaged(null, null, start, pageLength, out totalCount);
		}

        /// <summary>
		///	Gets an IList of Model objects from the Model table using the given filter and paging information.
		/// </summary>
		/// <param name="whereClause">The SQL filter used to return a subset of available records.</param>
		/// <param name="orderBy">The SQL statement used to order records for paging.</param>
		/// <param name="start">Record number at which to start the query.</param>
		/// <param name="pageLength">The maximum number of records to retrieve.</param>
		/// <param name="totalCount">The total number of records available.</param>
		/// <returns>Returns an IList of Model objects.</returns>
        public override TList<Model> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
        {
			#region Security

			SecurityContext.IsAuthorized("GetPaged");

			#endregion

			TList<Model> entityList = null;
			totalCount = -1;
			TransactionManager tm = null;
			try
            {
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// The filter and order strings are passed on unchanged to the provider.
				entityList = ConnectionScope.Current.DataProvider.ModelProvider.GetPaged(tm, whereClause, orderBy, start, pageLength, out totalCount);
			}
			catch (Exception exc)
            {
			    if (tm != null && tm.IsOpen) { tm.Rollback(); }
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}

			return entityList;
        }

        /// <summary>
		///	Gets the total number of records from the Model table using the given filter.
		///</summary>
		/// <param name="whereClause">The SQL filter used to return a subset of available records.</param>
        /// <param name="totalCount">The total number of records available.</param>
        /// <returns>Returns the total number of records available.</returns>
        public int GetTotalItems(string whereClause, out int totalCount)
        {
            // The returned list is thrown away and only the count is kept, yet up to 10000 rows
            // are still fetched to get it.
            GetPaged(whereClause, null, 0, ModelServiceBase.defaultMaxRecords, out totalCount);

            // The same value is returned and written to the out parameter; it is -1 if the policy
            // swallowed an error.
            return totalCount;
        }
		#endregion GetPaged
		#region Find

		/// <summary>
		/// Gets an IList of Model objects.
		/// </summary>
		/// <param name="whereClause">The filter to extract the records.</param>
		/// <returns>Returns an Array of Model objects.</returns>
		public virtual TList<Model> Find(string whereClause)
		{
            int count = -1;
            return Find(whereClause, 0, ModelServiceBase.defaultMaxRecords, out count);
		}

		/// <summary>
		/// Gets an IList of Model objects.
		/// </summary>
		/// <param name="whereClause">The search filter.</param>
		/// <param name="start">Record number at which to start the query.</param>
		/// <param name="pageLength">The maximum number of records to retrieve.</param>
		/// <param name="totalCount">The total number of records available.</param>
		/// <returns>Returns an Array of Model objects.</returns>
        public override TList<Model> Find(string whereClause, int start, int pageLength, out int totalCount)
        {
			#region Security

			SecurityContext.IsAuthorized("Find");

			#endregion

			TList<Model> entityList = null;
			totalCount = -1;
            TransactionManager tm = null;
			try
            {
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				entityList = ConnectionScope.Current.DataProvider.ModelProvider.Find(tm, whereClause, start, pageLength, out totalCount);
			}
			catch (Exception exc)
            {
			    if (tm != null && tm.IsOpen) { tm.Rollback(); }
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}

			return entityList;
        }

		/// <summary>
		/// Gets an IList of Model objects.
		/// </summary>
		/// <param name="parameters">The search filter.</param>
		/// <returns>Returns an Array of Model objects.</returns>
		public virtual TList<Model> Find(SqlFilterParameterCollection parameters)
		{
		    // A null order leaves sorting to the provider.
		    return Find(parameters, null);
		}

		/// <summary>
		/// Gets an IList of Model objects.
		/// </summary>
		/// <param name="parameters">The search filter.</param>
		/// <param name="orderBy">The sort order.</param>
		/// <returns>Returns an Array of Model objects.</returns>
		public virtual TList<Model> Find(SqlFilterParameterCollection parameters, string orderBy)
		{
            int count = -1;
            return Find(parameters, orderBy, 0, ModelServiceBase.defaultMaxRecords, out count);
		}
		
		/// <summary>
		/// Gets an IList of Model objects.
		/// </summary>
		/// <param name="parameters">The search filter.</param>
        /// <param name="orderBy">The sort order.</param>
		/// <param name="start">Record number at which to start the query.</param>
		/// <param name="pageLength">The maximum number of records to retrieve.</param>
		/// <param name="count">The total number of records available.</param>
		/// <returns>Returns an Array of Model objects.</returns>
        public virtual TList<Model> Find(SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
        {
			#region Security

			SecurityContext.IsAuthorized("Find");

			#endregion

            TransactionManager tm = null;
			TList<Model> entityList = null;
			// Set to -1 up front, the same as totalCount in the other reads, so a swallowed error
			// leaves -1.
			count = -1;

			try
            {
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				entityList = ConnectionScope.Current.DataProvider.ModelProvider.Find(tm, parameters, orderBy, start, pageLength, out count);
			}
			catch (Exception exc)
            {
			    if (tm != null && tm.IsOpen) { tm.Rollback(); }
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}

			return entityList;
        }
		#endregion Find

		#region Insert

		/// <summary>
		///		Inserts a Model object.
		/// </summary>
		/// <param name="entity">Model object to insert.</param>
        /// <returns>Returns true if operation is successful otherwise false.</returns>
        [DataObjectMethod(DataObjectMethodType.Insert)]
        public override bool Insert(Model entity)
        {
			#region Security

			SecurityContext.IsAuthorized("Insert");

			#endregion Security

			#region Validation

			// Validation runs before a transaction is opened, so an invalid entity throws
			// EntityNotValidException directly and never reaches the exception policy.
			if (!entity.IsValid)
                throw new EntityNotValidException(entity, "Insert", entity.Error);

			#endregion Validation

			TransactionManager tm = null;
			bool retVal = false;

            try
            {
                // Must be read before ValidateOrCreateTransaction runs; afterwards a transaction
                // always exists and the commit below could never tell its own from the caller's.
                bool hasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();

				retVal = ConnectionScope.Current.DataProvider.ModelProvider.Insert(tm, entity);

                // The flag was read before ValidateOrCreateTransaction, so it records whether a
                // transaction already existed. Commit only when this call opened it; a caller's
                // transaction is left open for the caller to commit or roll back.
                if (!hasTransaction && tm != null && tm.IsOpen) { tm.Commit(); }
            }
            catch (Exception exc)
            {
                // Rolls back whichever transaction is open, including one the caller started, so a
                // failure here also undoes the caller's earlier work in that transaction.
                if (tm != null && tm.IsOpen)
                    tm.Rollback();

				// Rethrows only when the policy asks for it. Otherwise the exception is swallowed
				// and the method returns false.
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
            }

			// False either when the provider reported no insert or when the exception policy
			// swallowed an error.
			return retVal;
        }

		/// <summary>
		/// Bulk inserts a IList&lt;t&gt; object.
		/// </summary>
		/// <param name="entityCollection">IList&lt;Model&gt; object to insert.</param>
		/// <returns>Returns an IList&lt;Model&gt; object.</returns>
        [DataObjectMethod(DataObjectMethodType.Insert)]
        public virtual TList<Model> Insert(TList<Model> entityCollection)
        {
			#region Security

			SecurityContext.IsAuthorized("Insert");

			#endregion Security

			#region Validation

			// The whole list is checked as one. A single invalid item rejects the call before
			// anything is written, and the errors of all items are gathered into the exception.
			if (!entityCollection.IsValid)
                throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList(entityCollection));

			#endregion Validation

			TransactionManager tm = null;
            try
            {
                bool hasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();

				// The provider's return value is ignored; the caller gets back the same collection
				// instance it passed in.
				ConnectionScope.Current.DataProvider.ModelProvider.Insert(tm, entityCollection);
                
                if (!hasTransaction && tm != null && tm.IsOpen) { tm.Commit(); }
            }
            catch (Exception exc)
            {
                if (tm != null && tm.IsOpen)
                    tm.Rollback();

				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
            }

			// The same list instance that was passed in, which is also returned when the policy
			// swallowed an error.
			return entityCollection;
        }
		#endregion Insert
	 
		#region Update

		/// <summary>
		///		Updates an existing Model object.
		/// </summary>
		/// <param name="entity">The Model object to update.</param>
        /// <returns>Returns true if operation is successful otherwise false.</returns>
        [DataObjectMethod(DataObjectMethodType.Update)]
        public override bool Update(Model entity)
        {
			#region Security

			SecurityContext.IsAuthorized("Update");

			#endregion Security

			#region Validation

			if (!entity.IsValid)
                throw new EntityNotValidException(entity, "Update", entity.Error);

			#endregion Validation

			TransactionManager tm = null;
			bool retVal = false;
            
			try
            {
                bool hasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();

				retVal = ConnectionScope.Current.DataProvider.ModelProvider.Update(tm, entity);

                if (!hasTransaction && tm != null && tm.IsOpen) { tm.Commit(); }
            }
            catch (Exception exc)
            {
                if (tm != null && tm.IsOpen)
                    tm.Rollback();

				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
            }
			
			return retVal;
        }

		/// <summary>
		/// Bulk updates a IList&lt;Model&gt; object.
		/// </summary>
		/// <param name="entityCollection">IList&lt;Model&gt; object to update.</param>
		/// <returns>Returns an IList&lt;Model&gt; object.</returns>
        [DataObjectMethod(DataObjectMethodType.Update)]
        public virtual TList<Model> Update(TList<Model> entityCollection)
        {
			#region Security

			SecurityContext.IsAuthorized("Update");

			#endregion Security

			#region Validation

			if (!entityCollection.IsValid)
                throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList(entityCollection));

			#endregion Validation

			TransactionManager tm = null;
            try
            {
                bool hasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();

				ConnectionScope.Current.DataProvider.ModelProvider.Update(tm, entityCollection);
                
                if (!hasTransaction && tm != null && tm.IsOpen) { tm.Commit(); }
            }
            catch (Exception exc)
            {
                if (tm != null && tm.IsOpen)
                    tm.Rollback();

				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
            }
			
			return entityCollection;
        }
		#endregion Update
	 
		#region Save

		/// <summary>
		///		Saves an existing Model object.
		/// </summary>
		/// <param name="entity">The Model object to save.</param>
        /// <returns>The updated <see cref="Obrefen.CWW.DiscoveryDb.Entities.Model"/> object.</returns>
        [DataObjectMethod(DataObjectMethodType.Update)]
        public override Model Save(Model entity)
        {
			#region Security

			SecurityContext.IsAuthorized("Save");

			#endregion Security

			#region Validation

			if (!entity.IsValid)
                throw new EntityNotValidException(entity, "Save", entity.Error);

			#endregion Validation

			TransactionManager tm = null;
            try
            {
                bool hasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();

				// The provider works on the instance passed in, and that same reference is
				// returned below, even after a swallowed error.
				ConnectionScope.Current.DataProvider.ModelProvider.Save(tm, entity);

                if (!hasTransaction && tm != null && tm.IsOpen) { tm.Commit(); }
            }
            catch (Exception exc)
            {
                if (tm != null && tm.IsOpen)
                    tm.Rollback();

				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
            }
			
			// Never null when entity was not null; a swallowed failure still returns the unsaved
			// entity, so callers cannot use the result to detect failure.
			return entity;
        }

        /// <summary>
		/// Bulk saves an IList&lt;Model&gt; object.
		/// </summary>
		/// <param name="entityCollection">IList&lt;Model&gt; object to save.</param>
		/// <returns>Returns an IList&lt;Model&gt; object.</returns>
        [DataObjectMethod(DataObjectMethodType.Update)]
        public virtual TList<Model> Save(TList<Model> entityCollection)
        {
			#region Security

			SecurityContext.IsAuthorized("Save");

			#endregion Security

			#region Validation

			if (!entityCollection.IsValid)
                throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList(entityCollection));

			#endregion Validation

			TransactionManager tm = null;
            try
            {
                bool hasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();

				ConnectionScope.Current.DataProvider.ModelProvider.Save(tm, entityCollection);
                
                if (!hasTransaction && tm != null && tm.IsOpen) { tm.Commit(); }
            }
            catch (Exception exc)
            {
                if (tm != null && tm.IsOpen)
                    tm.Rollback();

				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
            }
			
			return entityCollection;
        }
		#endregion Save

		#region Delete

		/// <summary>
		/// Deletes an existing Model object using the primary key.
		/// </summary>
		/// <param name="entity">The Model object to delete.</param>
        /// <returns>Returns true if operation is successful otherwise false.</returns>
        [DataObjectMethod(DataObjectMethodType.Delete)]
		public override bool Delete(Model entity)
		{
			#region Security

			SecurityContext.IsAuthorized("Delete");

			#endregion Security

			#region Validation

			// A Delete by entity still needs a valid entity; Delete by key or by ID does no
			// validation.
			if (!entity.IsValid)
                throw new EntityNotValidException(entity, "Delete", entity.Error);

			#endregion Validation

			TransactionManager tm = null;
			bool retVal = false;
            
			try
            {
                bool hasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();

				retVal = ConnectionScope.Current.DataProvider.ModelProvider.Delete(tm, entity);

                if (!hasTransaction && tm != null && tm.IsOpen) { tm.Commit(); }
            }
            catch (Exception exc)
            {
                if (tm != null && tm.IsOpen)
                    tm.Rollback();

				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
            }
			
			return retVal;
		}

		/// <summary>
		/// Deletes a list of Model objects.
		/// </summary>
		/// <param name="entityCollection">The list of Model objects to delete.</param>
        /// <returns>Returns an IList&lt;Model&gt; object.</returns>
        [DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual TList<Model> Delete(TList<Model> entityCollection)
		{
			#region Security

			SecurityContext.IsAuthorized("Delete");

			#endregion Security

			#region Validation

			if (!entityCollection.IsValid)
                throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList(entityCollection));

			#endregion Validation

			TransactionManager tm = null;
			try
            {
                bool hasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();

				ConnectionScope.Current.DataProvider.ModelProvider.Delete(tm, entityCollection);
                
                if (!hasTransaction && tm != null && tm.IsOpen) { tm.Commit(); }
            }
            catch (Exception exc)
            {
                if (tm != null && tm.IsOpen)
                    tm.Rollback();

				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
            }
			
			return entityCollection;
		}
		
		/// <summary>
		/// Deletes an existing Model object using the primary key.
		/// </summary>
		/// <param name="key">The Model key object to delete.</param>
        /// <returns>Returns true if operation is successful otherwise false.</returns>
		public bool Delete(ModelKey key)
		{
            // Takes only the ID from the key, so it goes through the same permission check as
            // Delete(int).
            return Delete(key.ModelID);
		}

		/// <summary>
		/// Deletes an existing Model object using the primary key.
		/// </summary>
		/// <param name="modelID"></param>
        /// <returns>Returns true if operation is successful otherwise false.</returns>
        [DataObjectMethod(DataObjectMethodType.Delete)]
        public virtual bool Delete(int modelID)
		{
			#region Security

			// Delete by ID has no validation step; the permission check is the only gate before
			// the provider call.
			SecurityContext.IsAuthorized("Delete");

			#endregion

			bool retVal = false;
			TransactionManager tm = null;
            try
            {
                bool hasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();

				// True only if the provider reports a delete. An ID that matches no row is up to
				// the provider to report.
				retVal = ConnectionScope.Current.DataProvider.ModelProvider.Delete(tm, modelID);
                
                if (!hasTransaction && tm != null && tm.IsOpen) { tm.Commit(); }
            }
            catch (Exception exc)
            {
                if (tm != null && tm.IsOpen)
                    tm.Rollback();

				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
            }
			
			return retVal;
		}

		#endregion Delete
		#region _ModelCapabilityXref

		/// <summary>
		///	Gets records from the Model table through a foreign key.
		///</summary>
		///<param name="modelCapabilityDataXferID"></param>
		/// <returns>Returns an IList of <see cref="Obrefen.CWW.DiscoveryDb.Entities.Model"/> class</returns>
        [DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<Model> GetByModelCapabilityDataXferIDFromModelCapabilityXref(int modelCapabilityDataXferID)
		{
			int count = -1;
            return GetByModelCapabilityDataXferIDFromModelCapabilityXref(modelCapabilityDataXferID, 0, ModelServiceBase.defaultMaxRecords, out count);
		}
		
		/// <summary>
		///	Gets records from the Model table through a foreign key
		///	using the specified filters.
		///</summary>
		///<param name="modelCapabilityDataXferID"></param>
		///<param name="start">Record number at which to start the query.</param>
		///<param name="pageLength">The maximum number of records to retrieve.</param>
		///<param name="totalCount">The total number of records available.</param>
		/// <returns>Returns an IList of <see cref="Obrefen.CWW.DiscoveryDb.Entities.Model"/> class</returns>
        [DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<Model> GetByModelCapabilityDataXferIDFromModelCapabilityXref(int modelCapabilityDataXferID, int start, int pageLength, out int totalCount)
		{
			#region Security

			SecurityContext.IsAuthorized("GetByModelCapabilityDataXferIDFromModelCapabilityXref");

			#endregion

			TList<Model> entityList = null;
			TransactionManager tm = null;
			totalCount = -1;
			try
            {
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// The page and count cover Model rows reached through the ModelCapabilityXref link
				// for the given ID.
				entityList = ConnectionScope.Current.DataProvider.ModelProvider.GetByModelCapabilityDataXferIDFromModelCapabilityXref(tm, modelCapabilityDataXferID, start, pageLength, out totalCount);
			}
			catch (Exception exc)
            {
			    if (tm != null && tm.IsOpen) { tm.Rollback(); }
				if (DomainUtil.HandleException(exc, layerExceptionPolicy)) throw;
			}

			return entityList;
		}
		#endregion _ModelCapabilityXref

		
		#region DeepLoad

        /// <summary>
		/// Deep Loads the <see cref="Obrefen.CWW.DiscoveryDb.Entities.Model"/> object with the given ModelID.
		/// </summary>
		/// <param name="modelID"></param>
		/// <param name="deep">Flag that specifies if this method should recurse through child levels of enities.</param>
        /// <param name="deepLoadType">Type of the deep load.</param>
		/// <param name="childTypes">Types of the child.</param>
		/// <returns><see cref="Obrefen.CWW.DiscoveryDb.Entities.Model"/> instance.</returns>
        [DataObjectMethod(DataObjectMethodType.Select)]        
		public virtual Model DeepLoadByModelID(int modelID, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			#region Security

			// Checks "DeepLoadByModelID". GetByModelID and DeepLoad below then run their own
			// checks, so a caller needs all three permissions.
			SecurityContext.IsAuthorized("DeepLoadByModelID");

			#endregion

            if (ConnectionScope.Current.HasTransaction)
            {
            }

			//get the record
			Model entity = GetByModelID(modelID);
			//load the hierarchy
			if (entity != null)
				DeepLoad(entity, deep, deepLoadType, childTypes);

			return entity;
		}

        /// <summary>
		/// Deep Loads the <see cref="Obrefen.CWW.DiscoveryDb.Entities.Model"/> object with the given SysObjectID.
		/// </summary>
		/// <param name="sysObjectID"></param>
		/// <param name="deep">Flag that specifies if this method should recurse through child levels of enities.</param>
        /// <param name="deepLoadType">Type of the deep load.</param>
		/// <param name="childTypes">Types of the child.</param>
		/// <returns><see cref="Obrefen.CWW.DiscoveryDb.Entities.Model"/> instance.</returns>
        [DataObjectMethod(DataObjectMethodType.Select)]        
		public virtual Model DeepLoadBySysObjectID(string sysObjectID, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			#region Security

			SecurityContext.IsAuthorized("DeepLoadBySysObjectID");

			#endregion

            if (ConnectionScope.Current.HasTransaction)
            {
            }

			//get the record
			Model entity = GetBySysObjectID(sysObjectID);
			//load the hierarchy
			if (entity != null)
				DeepLoad(entity, deep, deepLoadType, childTypes);

			return entity;
		}
		
		/// <summary>
		/// Deep Loads the <see cref="Obrefen.CWW.DiscoveryDb.Entities.Model"/> object.
		/// </summary>
		/// <param name="entity">The entity to load.</param>
        [DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(Model entity)
		{
			// An empty child type list with IncludeChildren and deep false; how that set is read
			// is decided by the provider.
			DeepLoad(entity, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}

        /// <summary>
		/// Deep Loads the <see cref="Obrefen.CWW.DiscoveryDb.Entities.Model"/> object.
		/// </summary>
		/// <param name="entity">The entity to load.</param>
		/// <param name="deep">Flag that specifies if this method should recurse through top level of enities.</param>
        [DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(Model entity, bool deep)
		{
			DeepLoad(entity, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}

        /// <summary>
		/// Deep Loads the <see cref="Obrefen.CWW.DiscoveryDb.Entities.Model"/> object.
		/// </summary>
		/// <param name="entity">The entity to load.</param>
		/// <param name="deep">Flag that specifies if this method should recurse through top level of enities.</param>
        /// <param name="deepLoadType">Type of the deep load.</param>
		/// <param name="childTypes">The child types to load.</param>
        [DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(Model entity, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			#region Security

			SecurityContext.IsAuthorized("DeepLoad");

			#endregion

			TransactionManager tm = null;
            
            try
            {
                // The entity passed in is filled in place; there is no return value, so a
                // swallowed error leaves it partly loaded or unchanged with no sign to the caller.
                tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				ConnectionScope.Current.DataProvider.ModelProvider.DeepLoad(
                    tm,
                    entity,
                    deep,
                    deepLoadType,
                    childTypes);
            }
            catch (Exception exc)
            {
                if (tm != null && tm.IsOpen)
                    tm.Rollback();

				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
            }            
		}


		
        /// <summary>
		/// Deep Loads the IList&lt;Model&gt; object.
		/// </summary>
		/// <param name="entityCollection"><see cref="Obrefen.CWW.DiscoveryDb.Entities.Model"/> collection.</param>
        [DataObjectMethod(DataObjectMethodType.Select)]        
		public virtual void DeepLoad(TList<Model> entityCollection)
		{
			this.DeepLoad(entityCollection, false, Data.DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Loads the IList&lt;Model&gt; object.
		/// </summary>
		/// <param name="entityCollection"><see cref="Obrefen.CWW.DiscoveryDb.Entities.Model"/> collection.</param>
		/// <param name="deep">Flag that specifies if this method should recurse through top level of enities.</param>
        [DataObjectMethod(DataObjectMethodType.Select)]        
		public virtual void DeepLoad(TList<Model> entityCollection, bool deep)
		{
			this.DeepLoad(entityCollection, deep, Data.DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}

        /// <summary>
		/// Deep Loads the IList&lt;Model&gt; object.
        /// </summary>
		/// <param name="entityCollection"><see cref="Obrefen.CWW.DiscoveryDb.Entities.Model"/> collection.</param>
		/// <param name="deep">Flag that specifies if this method should recurse through top level of enities.</param>
        /// <param name="deepLoadType">Type of the deep load.</param>
		/// <param name="childTypes">The child types to load.</param>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<Model> entityCollection, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			#region Security

			SecurityContext.IsAuthorized("DeepLoad");

			#endregion
            			
			TransactionManager tm = null;
            try
            {
                tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
                // The whole list is loaded in one provider call on one transaction, not one call
                // per item.
                ConnectionScope.Current.DataProvider.ModelProvider.DeepLoad(
                    tm,
                    entityCollection,
                    deep,
                    deepLoadType,
                    childTypes);
            }
            catch (Exception exc)
            {
                if (tm != null && tm.IsOpen)
                    tm.Rollback();

				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
            }   		
		}
		#endregion
		
		#region DeepSave

        /// <summary>
		/// Deep Saves the <see cref="Obrefen.CWW.DiscoveryDb.Entities.Model"/> object.
		/// </summary>
		/// <param name="entity"><see cref="Obrefen.CWW.DiscoveryDb.Entities.Model"/> instance.</param>
		/// <returns>Returns true if operation is successful otherwise false.</returns>
        [DataObjectMethod(DataObjectMethodType.Update)]        
        public override bool DeepSave(Model entity)
		{
            return DeepSave(entity, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}

        /// <summary>
		/// Deep Saves the <see cref="Obrefen.CWW.DiscoveryDb.Entities.Model"/> object.
		/// </summary>
		/// <param name="entity"><see cref="Obrefen.CWW.DiscoveryDb.Entities.Model"/> instance.</param>
		/// <param name="deepSaveType">Type of the deep save.</param>
		/// <param name="childTypes">Types of the child.</param>
		/// <returns>Returns true if operation is successful otherwise false.</returns>
        [DataObjectMethod(DataObjectMethodType.Update)]  
        public override bool DeepSave(Model entity, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			#region Security

			SecurityContext.IsAuthorized("DeepSave");

			#endregion
            
			#region Validation

            // Unlike Insert, Update and Save, no error text is passed to the exception, so it
            // carries no validation message.
            if (!entity.IsValid)
                throw new EntityNotValidException(entity, "DeepSave");

			#endregion

			bool retVal = false;

			TransactionManager tm = null;
            try
            {
                bool hasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();
                
				retVal = ConnectionScope.Current.DataProvider.ModelProvider.DeepSave(
					tm,	
					entity,
					deepSaveType,
					childTypes);

                // Commits the parent and every child saved within this call together, but only
                // when this call opened the transaction.
                if (!hasTransaction && tm != null && tm.IsOpen)
                    tm.Commit();
            }
            catch (Exception exc)
            {
                if (tm != null && tm.IsOpen)
                    tm.Rollback();

				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
            }   

            // False either when the provider returns false or when the exception policy swallowed
            // a failure; in the latter case everything written in the transaction has been rolled
            // back.
            return retVal;                
		}

        /// <summary>
		/// Deep Saves the IList&lt;Model&gt; object.
		/// </summary>
		/// <param name="entityCollection"><see cref="Obrefen.CWW.DiscoveryDb.Entities.Model"/> collection.</param>
		/// <returns>Returns true if operation is successful otherwise false.</returns>
        [DataObjectMethod(DataObjectMethodType.Update)]        
		public virtual bool DeepSave(TList<Model> entityCollection)
		{
			return DeepSave(entityCollection, Data.DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}

        /// <summary>
		/// Deep Saves the IList&lt;Model&gt; object.
		/// </summary>
		/// <param name="entityCollection"><see cref="Obrefen.CWW.DiscoveryDb.Entities.Model"/> collection.</param>
		/// <param name="deepSaveType">Type of the deep save.</param>
		/// <param name="childTypes">The child types.</param>
		/// <returns>Returns true if operation is successful otherwise false.</returns>
        [DataObjectMethod(DataObjectMethodType.Update)]        
        public override bool DeepSave(TList<Model> entityCollection, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			#region Security

			SecurityContext.IsAuthorized("DeepSave");

			#endregion
						
			#region Validation

			// The list is checked as a whole with no error text attached, so one invalid item
			// stops the deep save before any write.
			if (!entityCollection.IsValid)
                throw new EntityNotValidException(entityCollection, "DeepSave");

			#endregion
    			
			TransactionManager tm = null;
            bool retVal = false;
            
            try
            {
                bool hasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();

				retVal = ConnectionScope.Current.DataProvider.ModelProvider.DeepSave(
					tm,	
					entityCollection,
					deepSaveType,					
					childTypes);
		            
                if (!hasTransaction && tm != null && tm.IsOpen) { tm.Commit(); }
            }
            catch (Exception exc)
            {
                if (tm != null && tm.IsOpen)
                    tm.Rollback();

				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
            }   

            return retVal;  
		}
		#endregion
		
		#region Common
		/// <summary>
		/// Policy name handed to DomainUtil.HandleException in every catch block; whether a caught
		/// exception is rethrown or swallowed depends on how this policy is configured.
		/// </summary>
		private static readonly string layerExceptionPolicy = "NoneExceptionPolicy";
		/// <summary>
		/// Passed to ValidateOrCreateTransaction by every read and deep-load method; write methods
		/// call the parameterless overload instead.
		/// </summary>
		private static readonly bool noTranByDefault = false;
		/// <summary>
		/// Page length used by every convenience overload, which always starts at record 0, so
		/// those overloads return at most 10000 rows.
		/// </summary>
		private static readonly int defaultMaxRecords = 10000;
		#endregion
	}
}
