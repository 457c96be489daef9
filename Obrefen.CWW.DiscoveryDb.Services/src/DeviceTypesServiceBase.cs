using System;
using System.ComponentModel;
using System.Data;

using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;


using Obrefen.GARDETRA.XDM.Utils;
using Obrefen.Security;
using MimeZo.SecurityProvider;

namespace Obrefen.CWW.DiscoveryDb.Services
{
	///<summary>
	/// This class is the base class for any <see cref="DeviceTypesService"/> implementation.
	/// It exposes methods to query, and save the entities.
	///</summary>    
	[System.ComponentModel.DataObject]
	[System.CLSCompliant(true)]
	public class DeviceTypesServiceBase : ServiceBase<DeviceTypes, DeviceTypesKey>
	{ 
	#region Fields
		/// <summary>
		/// One static context is shared by every instance of this service and is exposed through
		/// the SecurityContext property.
		/// </summary>
		private static SecurityContext<DeviceTypes> securityContext = new SecurityContext<DeviceTypes>();
		/// <summary>
		/// Policy name passed to DomainUtil.HandleException on every failure path. Its return value
		/// decides whether the exception is rethrown or swallowed.
		/// </summary>
		private static readonly string layerExceptionPolicy = "NoneExceptionPolicy";
		/// <summary>
		/// Passed to ValidateOrCreateTransaction by every read and deep-load path. The insert,
		/// update, save and delete paths call the overload without it.
		/// </summary>
		private static readonly bool noTranByDefault = false;
		/// <summary>
		/// Upper bound on rows fetched by every overload that takes no paging arguments. For
		/// example, GetAll() asks for rows 0 to 9999, so a table with 12000 rows returns only the
		/// first 10000, while the out count reports the full total.
		/// </summary>
		private static readonly int defaultMaxRecords = 10000;
	#endregion

	#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="DeviceTypesServiceBase"/> class.
		/// </summary>        
		public DeviceTypesServiceBase()
		{
		}
	#endregion
	
	#region Methods	
		#region CreateEntity
		/// <summary>
		/// Creates a new <see cref="DeviceTypes"/> instance.
		/// </summary>
		/// <param name="dt_DevType"></param>
		/// <param name="dt_DevTypeStr"></param>
		/// <returns>A new <see cref="DeviceTypes"/> instance.</returns>
		public static DeviceTypes CreateDeviceTypes(int dt_DevType, System.String dt_DevTypeStr)
		{
			// Only the two columns are set here. The entity is not validated or saved; pass it to
			// Insert or Save to persist it.
			DeviceTypes newEntity = new DeviceTypes();
			newEntity.Dt_DevType = dt_DevType;
			newEntity.Dt_DevTypeStr = dt_DevTypeStr;
			return newEntity;
		}
		#endregion 

		#region Add, Update and Delete methods
		
		#region SecurityContext
		
		/// <summary>
		/// Gets the SecurityContext of this Service.
		/// </summary>
		public static SecurityContext<DeviceTypes> SecurityContext
		{
			get {return securityContext;}
		}
		#endregion
		
		#region Get By Index Functions
		/// <summary>
		///	Gets an instance of the <see cref="DeviceTypes"/> class by its key.
		/// </summary>
		/// <param name="key">The unique identifier of the record.</param>
		/// <returns>Returns an instance of the <see cref="DeviceTypes"/> class.</returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override DeviceTypes Get(DeviceTypesKey key)
		{
			// The key has a single column, so a lookup by key is the same as a lookup by
			// Dt_DevType and goes through the same authorization check.
			return GetByDt_DevType(key.Dt_DevType);
		}

		/// <summary>
		///	Gets an instance of the <see cref="DeviceTypes"/> class
		///	using 1 defined search parameter.
		/// </summary>
		/// <param name="dt_DevType"></param>
		/// <returns>Returns an instance of the <see cref="DeviceTypes"/> class.</returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual DeviceTypes GetByDt_DevType(System.Int32 dt_DevType)
		{
			// The total count from the paged call is discarded; only the single entity is
			// returned, or null if no row matches.
			int count = -1;
			return GetByDt_DevType(dt_DevType, 0,  DeviceTypesServiceBase.defaultMaxRecords, out count);
		}
		
		/// <summary>
		///	Gets an instance of the <see cref="DeviceTypes"/> class
		///	using 1 defined search parameter.
		/// </summary>
		/// <param name="dt_DevType"></param>
		/// <returns>Returns an instance of the <see cref="DeviceTypes"/> class.</returns>
		///	<remarks>Auto generated on 9/25/2006 2:37:11 PM</remarks>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual DeviceTypes GetByDt_DevType(System.Int32 dt_DevType, int start, int pageLength, out int totalCount)
		{
		    // Authorization is checked before any connection or transaction is touched, so a
		    // refused call opens nothing.
		    SecurityContext.IsAuthorized("GetByDt_DevType");

			// totalCount starts at -1, so a caller that sees -1 after a swallowed exception can
			// tell the query did not run to completion.
			totalCount = -1; DeviceTypes returnValue = null;
			TransactionManager tx = null;
			try 
			{
			// The read paths in this class only roll back on failure and never commit; they pass
			// noTranByDefault to the scope rather than using the parameterless overload that the
			// write paths use.
			tx = ConnectionScope.ValidateOrCreateTransaction(DeviceTypesServiceBase.noTranByDefault);
                returnValue = ConnectionScope.Current.DataProvider.DeviceTypesProvider.GetByDt_DevType(tx, dt_DevType, start, pageLength,  out totalCount);
	  			
			}
			catch (System.Exception ex)
			{
                if (tx != null && tx.IsOpen)
                    tx.Rollback();
				// When HandleException returns true the original exception is rethrown with its
				// stack trace intact. Otherwise it is swallowed and the method returns null, and
				// totalCount keeps the value the provider set or -1.
				if(DomainUtil.HandleException(ex, DeviceTypesServiceBase.layerExceptionPolicy))
				    throw;
			}
			
			return returnValue;
		}

		/// <summary>
		///	Gets a TList of all the records
		/// </summary>
		/// <returns>Returns a  TList<DeviceTypes></returns>
		///	<remarks>Auto generated on 9/25/2006 2:37:11 PM</remarks>
		public override TList<DeviceTypes> GetAll()
		{
			// Passes the class-wide row cap instead of an unbounded page.
			int count = -1;
			return GetAll(0, DeviceTypesServiceBase.defaultMaxRecords, out count);
		}
		
		/// <summary>
		///	Gets a TList of all the records
		/// </summary>
		/// <returns>Returns a  TList<DeviceTypes></returns>
		///	<remarks>Auto generated on 9/25/2006 2:37:11 PM</remarks>
		public virtual TList<DeviceTypes> GetAll(int start, int pageLength, out int totalCount)
		{
		    // GetAll checks its own permission name, separate from GetPaged and Find, even though
		    // all three return rows.
		    SecurityContext.IsAuthorized("GetAll");

			totalCount = -1;
			TList<DeviceTypes> returnValue = null;
			TransactionManager tx = null;
			try 
			{
			tx = ConnectionScope.ValidateOrCreateTransaction(DeviceTypesServiceBase.noTranByDefault);
                returnValue = ConnectionScope.Current.DataProvider.DeviceTypesProvider.GetAll(tx, start, pageLength, out totalCount);
	  			
			}
			catch (System.Exception ex)
			{
                if (tx != null && tx.IsOpen)
                    tx.Rollback();
				if(DomainUtil.HandleException(ex, DeviceTypesServiceBase.layerExceptionPolicy))
				    throw;
			}
			
			return returnValue;
		}
		
		#endregion
		
		#region Paged Get Functions
		
		#region GetPaged 1
		/// <summary>
		///	Gets a TList of paged DeviceTypes records
		///	Method not supported when connected to a data source that does not have Paging infrastructure defined.
		/// </summary>
		/// <returns>Returns a  TList<DeviceTypes> class</returns>
		///	<remarks>Auto generated on 9/25/2006 2:37:11 PM</remarks>
		public virtual TList<DeviceTypes> GetPaged(out int totalCount)
		{
			// A null where clause and a null order by mean no filter and no sort.
			return GetPaged(null, null, 0, DeviceTypesServiceBase.defaultMaxRecords, out totalCount);
		}
		
		/// <summary>
		///	Gets a TList of paged DeviceTypes records
		///	Method not supported when connected to a data source that does not have Paging infrastructure defined.
		/// </summary>
		/// <returns>Returns a  TList<DeviceTypes> class</returns>
		///	<remarks>Auto generated on 9/25/2006 2:37:11 PM</remarks>
		public virtual TList<DeviceTypes> GetPaged(int start, int pageLength, out int totalCount)
		{
			return GetPaged(null, null, start, pageLength, out totalCount);
		}
		#endregion

		#region GetPaged 2
		
		/// <summary>
		///	Gets a TList of paged DeviceTypes records using dynamic SQL. 
		///	Method not supported when connected to a data source that does not have Paging infrastructure defined.
		/// </summary>
        /// <param name="whereClause">Specifies the condition for the selection of rows. To remove the condition, specify null for this parameter.</param>
        /// <param name="orderBy">Specifies the sort criteria for the selected rows. To remove the sort condition, specify null for this parameter.</param>
		/// <returns>Returns a  TList<DeviceTypes> class</returns>
		///	<remarks>Auto generated on 9/25/2006 2:37:11 PM</remarks>
		public override TList<DeviceTypes> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			// Every GetPaged overload and GetTotalItems end up here, so they are all checked under
			// the "GetPaged" permission.
			SecurityContext.IsAuthorized("GetPaged");

			totalCount = -1;
			TList<DeviceTypes> returnValue = null;
			TransactionManager tx = null;
			try 
			{
			    tx = ConnectionScope.ValidateOrCreateTransaction(DeviceTypesServiceBase.noTranByDefault);
                returnValue = ConnectionScope.Current.DataProvider.DeviceTypesProvider.GetPaged(tx, whereClause, orderBy, start, pageLength, out totalCount);
	  			
			}
			catch (System.Exception ex)
			{
                if (tx != null && tx.IsOpen)
                    tx.Rollback();
				if(DomainUtil.HandleException(ex, DeviceTypesServiceBase.layerExceptionPolicy))
				    throw;
			}
			
			return returnValue;		
		}
		
		#endregion
		
		#region GetTotalItems
		/// <summary>
		/// 	Gets total number of records
		/// </summary>	
		/// <param name="whereClause">Specifies the condition for the selection of rows. To remove the condition, specify null for this parameter.</param>
		/// <returns>Total number of records</returns>
		public  int GetTotalItems(string whereClause, out int totalCount)
		{
			// Reads the count by fetching up to defaultMaxRecords rows and then discarding them.
			// The return value and the out parameter always hold the same number.
			GetPaged(whereClause, null, 0, DeviceTypesServiceBase.defaultMaxRecords, out totalCount);
			return totalCount;
		}
        #endregion GetTotalItems
		
		#endregion 
		
		#region Find
		/// <summary>
		///	Returns rows meeting the whereclause condition from the DeviceTypes table.
		/// </summary>
		/// <param name="whereClause">Specifies the condition for the selection of rows. To remove the condition, specify null for this parameter.</param>
		/// <returns>Returns a TList of DeviceTypes class.</returns>
		///	<remarks>Auto generated on 9/25/2006 2:37:11 PM</remarks>
		public virtual TList<DeviceTypes> Find(string whereClause)
		{
			// The where clause is passed through to the provider as given.
			int count = -1;
			return Find(whereClause, 0, DeviceTypesServiceBase.defaultMaxRecords, out count);
		}
		
		/// <summary>
		///	Returns rows meeting the whereclause condition from the DeviceTypes table.
		/// </summary>
        /// <param name="whereClause">Specifies the condition for the selection of rows. To remove the condition, specify null for this parameter.</param>
		/// <returns>Returns a TList of DeviceTypes class.</returns>
		///	<remarks>Auto generated on 9/25/2006 2:37:11 PM</remarks>
		public override TList<DeviceTypes> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
            SecurityContext.IsAuthorized("Find");

			totalCount = -1;
			TList<DeviceTypes> returnValue = null;
			TransactionManager tx = null;
			try 
			{
			tx = ConnectionScope.ValidateOrCreateTransaction(DeviceTypesServiceBase.noTranByDefault);
                returnValue = ConnectionScope.Current.DataProvider.DeviceTypesProvider.Find(tx, whereClause, start, pageLength,  out totalCount);
	  			
			}
			catch (System.Exception ex)
			{
                if (tx != null && tx.IsOpen)
                    tx.Rollback();
				if(DomainUtil.HandleException(ex, DeviceTypesServiceBase.layerExceptionPolicy))
				    throw;
			}
			
			return returnValue;
		}		
		
		/// <summary>
		///	Returns rows meeting the whereclause condition from the DeviceTypes table.
		/// </summary>
		/// <param name="parameters">Contains the parameters that define the filter to apply to the returning collection.</param>
		/// <returns>Returns a TList of DeviceTypes class.</returns>
		///	<remarks>Auto generated on 9/25/2006 2:37:11 PM</remarks>
		public virtual TList<DeviceTypes> Find(SqlFilterParameterCollection parameters)
		{
			// A null orderBy leaves the result unsorted.
			return Find(parameters, null);
		}
		
		/// <summary>
		///	Returns rows meeting the whereclause condition from the DeviceTypes table.
		/// </summary>
		/// <param name="parameters">Contains the parameters that define the filter to apply to the returning collection.</param>
        /// <param name="orderBy">Specifies the sort criteria for the selected rows. To remove the sort condition, specify null for this parameter.</param>
		/// <returns>Returns a TList of DeviceTypes class.</returns>
		///	<remarks>Auto generated on 9/25/2006 2:37:11 PM</remarks>
		public virtual TList<DeviceTypes> Find(SqlFilterParameterCollection parameters, string orderBy)
		{
			// This overload starts count at 0, while the others start at -1. The value is
			// overwritten by the call below in either case.
			int count = 0;
			return Find(parameters, orderBy, 0, DeviceTypesServiceBase.defaultMaxRecords, out count);
		}
		
		/// <summary>
		///	Returns rows meeting the whereclause condition from the DeviceTypes table.
		/// </summary>
        /// <param name="parameters">Contains the parameters that define the filter to apply to the returning collection.</param>        
        /// <param name="orderBy">Specifies the sort criteria for the selected rows. To remove the sort condition, specify null for this parameter.</param>
		/// <returns>Returns a TList of DeviceTypes class.</returns>
		///	<remarks>Auto generated on 9/25/2006 2:37:11 PM</remarks>
		public virtual TList<DeviceTypes> Find(SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
            // Both Find variants share the "Find" permission name, whether they take a raw where
            // clause or a parameter collection.
            SecurityContext.IsAuthorized("Find");

			TransactionManager tx = null;
			TList<DeviceTypes> returnValue = null;
			// count is set to -1 before the try block, so if the exception policy swallows an
			// error the caller receives -1 and a null list.
			count = -1;
			try 
			{
			    tx = ConnectionScope.ValidateOrCreateTransaction(DeviceTypesServiceBase.noTranByDefault);
                returnValue = ConnectionScope.Current.DataProvider.DeviceTypesProvider.Find(tx, parameters, orderBy, start, pageLength, out count);
	  			
			}
			catch (System.Exception ex)
			{
                if (tx != null && tx.IsOpen)
                    tx.Rollback();
				if(DomainUtil.HandleException(ex, DeviceTypesServiceBase.layerExceptionPolicy))
				    throw;
			}
			
			return returnValue;
		}

		#endregion Find
		
		#region Insert
		/// <summary>
		///	Inserts a DeviceTypes instance.
		/// </summary>
		/// <param name="entity">DeviceTypes instance.</param>
		/// <returns>Returns true if operation is successful.</returns>		
		[DataObjectMethod(DataObjectMethodType.Insert, false)]
		public override bool Insert(DeviceTypes entity)
		{
            SecurityContext.IsAuthorized("Insert");

            // Validation runs before a transaction is opened, so an invalid entity throws
            // EntityNotValidException without touching the database, and the exception policy is
            // not applied to it.
            if (!entity.IsValid)
            {
                throw new EntityNotValidException(entity, "Insert", entity.Error);
            }
			// Validate transaction
			TransactionManager tx = null;
			bool returnResult = false;
			
			try 
			{
                        // HasTransaction is read before ValidateOrCreateTransaction, so it is true
                        // only when a caller already opened a transaction on this scope. Reading
                        // it after the call would always see a transaction.
                        bool newTransaction = ConnectionScope.Current.HasTransaction;
            tx = ConnectionScope.ValidateOrCreateTransaction();
                returnResult = ConnectionScope.Current.DataProvider.DeviceTypesProvider.Insert(tx, entity);
                        // Commit only when this call started the transaction. If the caller owns
                        // an outer transaction, the insert stays part of it and the caller decides
                        // whether to commit or roll back.
                        if (!newTransaction && tx != null && tx.IsOpen)
                            tx.Commit();
			}
			catch (System.Exception ex)
			{
                // Rollback is guarded because tx is still null if creating the transaction failed,
                // and it may already be closed if the commit itself threw. This rolls back the
                // caller's outer transaction too, when there is one.
                if (tx != null && tx.IsOpen)
                    tx.Rollback();
				// If the policy swallows the exception, false is returned and nothing is
				// committed.
				if(DomainUtil.HandleException(ex, DeviceTypesServiceBase.layerExceptionPolicy))
				    throw;
			}
			
			return returnResult;
		}

		/// <summary>
		///	Inserts rows into DeviceTypes table.
		/// </summary>
		/// <param name="entityCollection">DeviceTypes records.</param>
		/// <returns>The rows collection.</returns>
		[DataObjectMethod(DataObjectMethodType.Insert, false)]
		public virtual TList<DeviceTypes> Insert(TList<DeviceTypes> entityCollection)
		{
            // A collection insert runs under the same "Insert" permission as a single insert.
            SecurityContext.IsAuthorized("Insert");

            // The collection is validated as a whole. One invalid item rejects the entire batch,
            // and the errors of all items are gathered into the exception.
            if (!entityCollection.IsValid)
            {
                throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList<DeviceTypes>(entityCollection));
            }
			// Validate transaction
			TransactionManager tx = null;
			
			try 
			{
			        // When no outer transaction exists, all rows in the batch are inserted under
			        // one transaction that this call commits, so the batch succeeds or fails as a
			        // unit.
			        bool newTransaction = ConnectionScope.Current.HasTransaction;
                tx = ConnectionScope.ValidateOrCreateTransaction();
                ConnectionScope.Current.DataProvider.DeviceTypesProvider.Insert(tx, entityCollection);
			        if (!newTransaction && tx != null && tx.IsOpen)
			            tx.Commit();
			}
			catch (System.Exception ex)
			{
                if (tx != null && tx.IsOpen)
                    tx.Rollback();
				if(DomainUtil.HandleException(ex, DeviceTypesServiceBase.layerExceptionPolicy))
				    throw;
			}
			
			// The same collection instance is returned whether or not the insert succeeded. If the
			// exception policy swallowed a failure, the caller cannot tell from the return value.
			return entityCollection;
		}
		#endregion

		#region Update

		#region Update Methods		
		/// <summary>
		///	Updates a DeviceTypes instance.
		/// </summary>
		/// <param name="entity">DeviceTypes instance.</param>
		/// <returns>Returns true if operation is successful.</returns>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override bool Update(DeviceTypes entity)
		{
            SecurityContext.IsAuthorized("Update");

            // Updates are validated with the same rule as inserts; an invalid entity never reaches
            // the provider.
            if (!entity.IsValid)
            {
                throw new EntityNotValidException(entity, "Update", entity.Error);
            }
			TransactionManager tx = null;
			bool returnResult = false;
			
			try 
			{
			        // Commit ownership follows the same rule as Insert: only a transaction started
			        // by this call is committed here.
			        bool newTransaction = ConnectionScope.Current.HasTransaction;
                tx = ConnectionScope.ValidateOrCreateTransaction();
                returnResult = ConnectionScope.Current.DataProvider.DeviceTypesProvider.Update(tx, entity);
			        if (!newTransaction && tx != null && tx.IsOpen)
			            tx.Commit();
			}
			catch (System.Exception ex)
			{
                if (tx != null && tx.IsOpen)
                    tx.Rollback();
				if(DomainUtil.HandleException(ex, DeviceTypesServiceBase.layerExceptionPolicy))
				    throw;
			}
			
			return returnResult;
		}



		/// <summary>
		///	Updates a list of DeviceTypes instances.
		/// </summary>
		/// <param name="entityCollection">DeviceTypes instance.</param>
		/// <returns>Returns the updated entityCollection.</returns>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public virtual TList<DeviceTypes> Update(TList<DeviceTypes> entityCollection)
		{
            SecurityContext.IsAuthorized("Update");

            // One invalid item rejects the whole batch before any row is updated.
            if (!entityCollection.IsValid)
            {
                throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList<DeviceTypes>(entityCollection));
            }
			TransactionManager tx = null;

			try 
			{
			        bool newTransaction = ConnectionScope.Current.HasTransaction;
            tx = ConnectionScope.ValidateOrCreateTransaction();
                ConnectionScope.Current.DataProvider.DeviceTypesProvider.Update(tx, entityCollection);
			        if (!newTransaction && tx != null && tx.IsOpen)
			            tx.Commit();
			}
			catch (System.Exception ex)
			{
                if (tx != null && tx.IsOpen)
                    tx.Rollback();
				if(DomainUtil.HandleException(ex, DeviceTypesServiceBase.layerExceptionPolicy))
				    throw;
			}
			// Returns the input collection itself, not a reloaded copy from the database.
			return entityCollection;		
		}
		#endregion Update Methods

    #region Save Methods
    /// <summary>
    ///	Saves a DeviceTypes instance.
    /// </summary>
    /// <param name="entity">DeviceTypes instance.</param>
    /// <returns>Returns the saved entity.</returns>
    [DataObjectMethod(DataObjectMethodType.Update, false)]
    public override DeviceTypes Save(DeviceTypes entity)
    {
      // Save has its own permission name, distinct from Insert and Update, even though it may
      // perform either.
      SecurityContext.IsAuthorized("Save");

      if (!entity.IsValid)
      {
        throw new EntityNotValidException(entity, "Save", entity.Error);
      }
      TransactionManager tx = null;

      try
      {
        // A transaction that already existed before this call is left open for its owner to
        // commit.
        bool newTransaction = ConnectionScope.Current.HasTransaction;
        tx = ConnectionScope.ValidateOrCreateTransaction();
        ConnectionScope.Current.DataProvider.DeviceTypesProvider.Save(tx, entity);
        if (!newTransaction && tx != null && tx.IsOpen)
          tx.Commit();
      }
      catch (System.Exception ex)
      {
        if (tx != null && tx.IsOpen)
          tx.Rollback();
        if (DomainUtil.HandleException(ex, DeviceTypesServiceBase.layerExceptionPolicy))
          throw;
      }

      // The provider receives the same instance, so the entity returned here is the one the caller
      // passed in.
      return entity;
    }



    /// <summary>
    ///	Saves a list of DeviceTypes instances.
    /// </summary>
    /// <param name="entityCollection">DeviceTypes instance.</param>
    /// <returns>Returns the updated entityCollection.</returns>
    [DataObjectMethod(DataObjectMethodType.Update, false)]
    public virtual TList<DeviceTypes> Save(TList<DeviceTypes> entityCollection)
    {
      // The batch save checks the same "Save" permission as the single save.
      SecurityContext.IsAuthorized("Save");

      // A single invalid item blocks the whole collection from being saved.
      if (!entityCollection.IsValid)
      {
        throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList<DeviceTypes>(entityCollection));
      }
      TransactionManager tx = null;

      try
      {
        bool newTransaction = ConnectionScope.Current.HasTransaction;
        tx = ConnectionScope.ValidateOrCreateTransaction();
        ConnectionScope.Current.DataProvider.DeviceTypesProvider.Save(tx, entityCollection);
        if (!newTransaction && tx != null && tx.IsOpen)
          tx.Commit();
      }
      catch (System.Exception ex)
      {
        if (tx != null && tx.IsOpen)
          tx.Rollback();
        if (DomainUtil.HandleException(ex, DeviceTypesServiceBase.layerExceptionPolicy))
          throw;
      }
      // Returned unchanged in identity even when a swallowed exception caused the save to roll
      // back.
      return entityCollection;
    }
    #endregion Save Methods
    #endregion Update

		#region Delete

		#region Delete Methods
		/// <summary>
		///	Deletes a DeviceTypes instance.
		/// </summary>
		/// <param name="entity">DeviceTypes instance.</param>
		/// <returns>Returns true if operation is successful.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete, false)]
		public override bool Delete(DeviceTypes entity)
		{
            SecurityContext.IsAuthorized("Delete");

            // Even a delete requires the entity to pass validation first, so an entity with
            // invalid field values cannot be deleted through this overload.
            if (!entity.IsValid)
            {
                throw new EntityNotValidException(entity, "Delete", entity.Error);
            }
            	// Validate transaction
			TransactionManager tx = null;
			bool returnResult = false;
			
			try 
			{
			        // The delete is committed here only when this call created the transaction.
			        bool newTransaction = ConnectionScope.Current.HasTransaction;
            tx = ConnectionScope.ValidateOrCreateTransaction();
                returnResult = ConnectionScope.Current.DataProvider.DeviceTypesProvider.Delete(tx, entity);
			        if (!newTransaction && tx != null && tx.IsOpen)
			            tx.Commit();
			}
			catch (System.Exception ex)
			{
                if (tx != null && tx.IsOpen)
                    tx.Rollback();
				if(DomainUtil.HandleException(ex, DeviceTypesServiceBase.layerExceptionPolicy))
				    throw;
			}
			
			return returnResult;
		}
		
		/// <summary>
		///	Deletes a list of DeviceTypes instances.
		/// </summary>
		/// <param name="entityCollection">DeviceTypes instance.</param>
		/// <returns>Returns the updated entityCollection.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete, false)]
		public virtual TList<DeviceTypes> Delete(TList<DeviceTypes> entityCollection)
		{
            SecurityContext.IsAuthorized("Delete");

            // Any invalid item blocks deletion of the whole collection.
            if (!entityCollection.IsValid)
            {
                throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList<DeviceTypes>(entityCollection));
            }
            	// Validate transaction
			TransactionManager tx = null;

			try 
			{
			        bool newTransaction = ConnectionScope.Current.HasTransaction;
            tx = ConnectionScope.ValidateOrCreateTransaction();
                ConnectionScope.Current.DataProvider.DeviceTypesProvider.Delete(tx, entityCollection);
			        if (!newTransaction && tx != null && tx.IsOpen)
			            tx.Commit();
			}
			catch (System.Exception ex)
			{
                if (tx != null && tx.IsOpen)
                    tx.Rollback();
				if(DomainUtil.HandleException(ex, DeviceTypesServiceBase.layerExceptionPolicy))
				    throw;
			}
			return entityCollection;		
		}
		
		/// <summary>
		///	Deletes a DeviceTypes instance.
		/// </summary>
		/// <param name="key">The unique identifier of the record to delete.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public bool Delete(DeviceTypesKey key)
		{
			// Deleting by key skips the IsValid check that the entity overload performs, because
			// only the id is used.
			return Delete(key.Dt_DevType);
		}
		
		/// <summary>
		///	Deletes a DeviceTypes instance.
		/// </summary>
		/// <param name="dt_DevType"></param>
		/// <returns>Returns true if operation is successful.</returns>
		///	<remarks>Auto generated on 9/25/2006 2:37:11 PM</remarks>
		[DataObjectMethod(DataObjectMethodType.Delete, false)]
		public virtual bool Delete(System.Int32 dt_DevType)
		{
            // This overload is authorized under "Delete" but performs no entity validation.
            SecurityContext.IsAuthorized("Delete");

			bool returnResult = false;
			TransactionManager tx = null;
			
			try 
			{
			        bool newTransaction = ConnectionScope.Current.HasTransaction;
				 tx = ConnectionScope.ValidateOrCreateTransaction();
                returnResult = ConnectionScope.Current.DataProvider.DeviceTypesProvider.Delete( tx , dt_DevType );
			    // On success with no outer transaction, the delete is committed immediately.
			    if (!newTransaction && tx != null && tx.IsOpen) tx.Commit();
			
			}
			catch (System.Exception ex)
			{
                if (tx != null && tx.IsOpen)
                    tx.Rollback();
				if(DomainUtil.HandleException(ex, DeviceTypesServiceBase.layerExceptionPolicy))
				    throw;
			}
			
			return returnResult;
		}
		
		#endregion
		#endregion Delete
		
		#region Deep Loading

		#region DeepLoadByDt_DevType
		/// <summary>
		///	Gets an instance of the <see cref="DeviceTypes"/> class
		///	using 1 defined search parameter.
		/// </summary>
		/// <param name="dt_DevType"></param>
		/// <param name="deep">Load nested objects in the graph.</param>
		/// <param name="deepLoadType">Exclude or include certain inner children object from the load.</param>
		/// <param name="childTypes">child types to deep load.</param>
		/// <returns>Returns an instance of the <see cref="DeviceTypes"/> class.</returns>
		///	<remarks>Auto generated on 9/25/2006 2:37:11 PM</remarks>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual DeviceTypes DeepLoadByDt_DevType(System.Int32 dt_DevType, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
            // The entity is fetched through GetByDt_DevType, so the caller must also hold the
            // "GetByDt_DevType" and "DeepLoad" permissions.
            SecurityContext.IsAuthorized("DeepLoadByDt_DevType");

			bool transactionOk = ConnectionScope.Current.HasTransaction;
		
			// The fetch and the deep load run as two separate service calls, each setting up its
			// own transaction scope.
			DeviceTypes entity = GetByDt_DevType(dt_DevType);
			// When no row matches, the deep load is skipped and null is returned.
			if (entity != null)
			{
			    this.DeepLoad(entity, deep, deepLoadType, childTypes);
			}
			
			return entity;
		}
		#endregion
		
		#region DeepLoad 1
		/// <summary>
		///	Deep load using System.Type array.
		///	Fills the properties of an <see cref="DeviceTypes"/> class
		///	making 1 call for the main entity and then a batch call per property.
		/// </summary>
		/// <param name="entity">DeviceTypes Object to fill properties.</param>
		///	<remarks>Auto generated on 9/25/2006 2:37:11 PM</remarks>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(DeviceTypes entity)
		{
		    // deep is false and the type list is empty, so children are loaded without descending
		    // further.
		    DeepLoad(entity, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		///	Deep load using System.Type array.
		///	Fills the properties of an <see cref="DeviceTypes"/> class
		///	making 1 call for the main entity and then a batch call per property.
		/// </summary>
		/// <param name="entity">DeviceTypes Object to fill properties.</param>
		/// <param name="deep">Load nested objects in the graph.</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(DeviceTypes entity, bool deep)
		{
		    DeepLoad(entity, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		///	Deep load using System.Type array.
		///	Fills the properties of an <see cref="DeviceTypes"/> class
		///	making 1 call for the main entity and then a batch call per property.
		/// </summary>
		/// <param name="entity"><see cref="DeviceTypes"/> object to fill properties.</param>
		/// <param name="deep">Load nested objects in the graph.</param>
		/// <param name="deepLoadType">Exclude or include certain inner children object from the load.</param>
		/// <param name="childTypes">child types to deep load.</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(DeviceTypes entity, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
            // The entity is filled in place; nothing is returned, and a swallowed failure leaves
            // it partly loaded.
            SecurityContext.IsAuthorized("DeepLoad");
			TransactionManager tx = null;
			try 
			{
			    tx = ConnectionScope.ValidateOrCreateTransaction(DeviceTypesServiceBase.noTranByDefault);
                ConnectionScope.Current.DataProvider.DeviceTypesProvider.DeepLoad(tx, entity, deep, deepLoadType, childTypes);
			}
			catch (System.Exception ex)
			{
                if (tx != null && tx.IsOpen)
                    tx.Rollback();
				if(DomainUtil.HandleException(ex, DeviceTypesServiceBase.layerExceptionPolicy))
				    throw;
			}
		}
		#endregion
		
		#region DeepLoad 2 (collections)
		/// <summary>
		///	Deep load a collection using System.Type array.
		///	Fills the properties of an <see cref="DeviceTypes"/> class
		///	making 1 call for the main entity and then a batch call per property.
		/// </summary>
		/// <param name="entityCollection">DeviceTypes collection to fill properties.</param>
		///	<remarks>Auto generated on 9/25/2006 2:37:11 PM</remarks>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(TList<DeviceTypes> entityCollection)
		{
		    // Calls this class's four-argument overload, so the collection is loaded under the
		    // "DeepLoad" check made there.
		    DeepLoad(entityCollection, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		///	Deep load a collection using System.Type array.
		///	Fills the properties of an <see cref="DeviceTypes"/> class
		///	making 1 call for the main entity and then a batch call per property.
		/// </summary>
		/// <param name="entityCollection">DeviceTypes collection to fill properties.</param>
		/// <param name="deep">Load nested objects in the graph.</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(TList<DeviceTypes> entityCollection, bool deep)
		{
		    // Like the overload above, this goes through this class's four-argument overload.
		    DeepLoad(entityCollection, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		///	Deep load using System.Type array.
		///	Fills the properties of an <see cref="DeviceTypes"/> class
		///	making 1 call for the main entity and then a batch call per property.
		/// </summary>
		/// <param name="entityCollection"><see cref="DeviceTypes"/> collection to fill properties.</param>
		/// <param name="deep">Load nested objects in the graph.</param>
		/// <param name="deepLoadType">Exclude or include certain inner children object from the load.</param>
		/// <param name="childTypes">child types to deep load.</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<DeviceTypes> entityCollection, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
            // Reached from the shorter collection overloads and from callers using this overload
            // directly.
            SecurityContext.IsAuthorized("DeepLoad");
			TransactionManager tx = null;
			try 
			{
			tx = ConnectionScope.ValidateOrCreateTransaction(DeviceTypesServiceBase.noTranByDefault);
                ConnectionScope.Current.DataProvider.DeviceTypesProvider.DeepLoad(tx, entityCollection, deep, deepLoadType, childTypes);
			}
			catch (System.Exception ex)
			{
                if (tx != null && tx.IsOpen)
                    tx.Rollback();
				if(DomainUtil.HandleException(ex, DeviceTypesServiceBase.layerExceptionPolicy))
				    throw;
			}
		}
		#endregion
				
		#region DeepSave

		/// <summary>
		///	Deep Save using simple Method (IncludeChildren).
		///	All properties are processed and children collections included.
		///	Simple call to save all records at once
		/// </summary>
		/// <param name="entity">The entity to save</param>
		/// <returns><c>true</c> if the operation succeeded; otherwise <c>false</c></returns>
        /// <exception cref="EntityNotValidException">If the entity is not valid</exception>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override bool DeepSave(DeviceTypes entity)
		{
		    // IncludeChildren with an empty type list saves the entity and all of its child
		    // collections.
		    return DeepSave(entity, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		///	Deep Save using child types array to limit the deep save of specific child types.
		/// </summary>
		/// <param name="entity">The entity to save</param>
		/// <param name="deepSaveType">Exclude or include certain inner children object from the save.</param>
		/// <param name="childTypes">child types to deep save.</param>
		/// <returns><c>true</c> if the operation succeeded; otherwise <c>false</c></returns>
        /// <exception cref="EntityNotValidException">If the entity is not valid</exception>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override bool DeepSave(DeviceTypes entity, DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
            SecurityContext.IsAuthorized("DeepSave");

            // This exception carries no error text, unlike the one thrown by Save, so the reasons
            // are available only from the entity itself.
            if (!entity.IsValid)
            {
                throw new EntityNotValidException(entity, "DeepSave");
            }
			bool returnResult = false; TransactionManager tx = null;
			
			try 
			{
			        // When no outer transaction exists, the entity and all children saved with it
			        // commit together or roll back together.
			        bool newTransaction = ConnectionScope.Current.HasTransaction;
	  		    tx = ConnectionScope.ValidateOrCreateTransaction();
                returnResult = ConnectionScope.Current.DataProvider.DeviceTypesProvider.DeepSave(tx, entity, deepSaveType, childTypes);
			        if (!newTransaction && tx != null && tx.IsOpen)
			            tx.Commit();
			}
			catch (System.Exception ex)
			{
                if (tx != null && tx.IsOpen)
                    tx.Rollback();
				if(DomainUtil.HandleException(ex, DeviceTypesServiceBase.layerExceptionPolicy))
				    throw;
			}
			
			// The result is false both when the provider reports failure and when the exception
			// policy swallows an error.
			return returnResult;
		}
		
		/// <summary>
		///	Deep Save using simple Method (IncludeChildren).
		///	All properties are processed and children collections included.
		///	Simple call to save all records at once
		/// </summary>
		/// <param name="entityCollection">The entity to save</param>
        /// <returns><c>true</c> if the operation succeeded; otherwise <c>false</c></returns>
        /// <exception cref="EntityNotValidException">If the entity is not valid</exception>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public virtual bool DeepSave(TList<DeviceTypes> entityCollection)
		{
			// Saves every entity in the collection along with all of its children.
			return DeepSave(entityCollection, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		///	Deep Save using child types array to limit the deep save of specific child types.
		/// </summary>
		/// <param name="entityCollection">The entity collection to save</param>
		/// <param name="deepSaveType">Exclude or include certain inner children object from the save.</param>
		/// <param name="childTypes">child types to deep save.</param>
		/// <returns><c>true</c> if the operation succeeded; otherwise <c>false</c></returns>
        /// <exception cref="EntityNotValidException">If the entity is not valid</exception>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override bool DeepSave(TList<DeviceTypes> entityCollection, DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
            SecurityContext.IsAuthorized("DeepSave");

            // The whole collection must be valid before any entity in the graph is saved.
            if (!entityCollection.IsValid)
            {
                throw new EntityNotValidException(entityCollection, "DeepSave");
            }
			bool returnResult = false; TransactionManager tx = null;
			
			try 
			{
			        // Only a transaction started by this call is committed, so an outer caller can
			        // combine several deep saves into one unit.
			        bool newTransaction = ConnectionScope.Current.HasTransaction;
                tx = ConnectionScope.ValidateOrCreateTransaction();
                returnResult = ConnectionScope.Current.DataProvider.DeviceTypesProvider.DeepSave(tx, entityCollection, deepSaveType, childTypes);
			        if (!newTransaction && tx != null && tx.IsOpen)
			            tx.Commit();
			}
			catch (System.Exception ex)
			{
                if (tx != null && tx.IsOpen)
                    tx.Rollback();
				if(DomainUtil.HandleException(ex, DeviceTypesServiceBase.layerExceptionPolicy))
				    throw;
			}
			return returnResult;
		}
		#endregion

		#region Alternate Batch Methods

		#endregion
		#endregion Deep Loading	
		#endregion
	#endregion
	}
} // end namespace
