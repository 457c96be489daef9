using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlTypes;
using System.Web.Caching;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Services
{	
	/// <summary>
	///		The base class for <see cref="NonCompliantPrinterSysObjectIDsService"/> that 
	///		can be overridden and replaced by a custom class.
	/// </summary>
	[DataObject, CLSCompliant(true)]
	public class NonCompliantPrinterSysObjectIDsServiceBase : ServiceBase<NonCompliantPrinterSysObjectIDs, NonCompliantPrinterSysObjectIDsKey>
	{	
		#region Constructors

		# region NonCompliantPrinterSysObjectIDsServiceBase()

		/// <summary>
		///	Initializes a new instance of the <see cref="NonCompliantPrinterSysObjectIDsServiceBase"/> class.
		/// </summary>		
		public NonCompliantPrinterSysObjectIDsServiceBase() : base() { }

		#endregion
		
		#endregion Constructors

		#region Convenience Methods

		/// <summary>
		///  Create a new <see cref="NonCompliantPrinterSysObjectIDs"/> instance using mandatory fields
		/// </summary>
		/// <param name="sysObjectID"></param>
		public static NonCompliantPrinterSysObjectIDs CreateNonCompliantPrinterSysObjectIDs(System.String sysObjectID)
		{
			NonCompliantPrinterSysObjectIDs target = new NonCompliantPrinterSysObjectIDs();
			// Only SysObjectID is set here. Nothing is written to the database, and the key is
			// left as the entity type initializes it.
			target.SysObjectID = sysObjectID;
			return target;
		}
		#endregion Convenience Methods

		#region SecurityContext
		/// <summary>
		///		The <see cref="SecurityContext"/> for <see cref="NonCompliantPrinterSysObjectIDs"/>.
		/// </summary>
		/// <remarks>
		///		Calling the <see cref="SecurityContext.IsAuthorized"/> method of the 
		///		<see cref="SecurityContext"/> will ultimately call the same method in the
		///		<see cref="Obrefen.CWW.DiscoveryDb.Entities.ISecurityProvider"/> 
		///		instance registered in the <see cref="EntityManager"/> with the matching name for 
		///		the entity.
		///		
		///		If no provider was found, the default authorization (read/write) will be applied.
		///		
		///		<seealso cref="SecurityContext"/>
		/// </remarks>
		public static SecurityContext<NonCompliantPrinterSysObjectIDs> SecurityContext
		{
			// This exposes the same static instance that every operation in this class authorizes
			// against.
			get { return securityContext; }
		}
		#endregion
	
		#region Get

		/// <summary>
		///		Gets the <see cref="NonCompliantPrinterSysObjectIDs"/> instance with the
		///		specified <see cref="NonCompliantPrinterSysObjectIDs"/>.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public override Obrefen.CWW.DiscoveryDb.Entities.NonCompliantPrinterSysObjectIDs Get(Obrefen.CWW.DiscoveryDb.Entities.NonCompliantPrinterSysObjectIDsKey key)
		{
		
			// A null key throws NullReferenceException here, before any authorization check or
			// exception policy.
			return GetByPrimKey(key.PrimKey);
		}
		
		/// <summary>
		///		Gets the <see cref="NonCompliantPrinterSysObjectIDs"/> instance with the
		///		specified <see cref="NonCompliantPrinterSysObjectIDs"/>.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual NonCompliantPrinterSysObjectIDs GetByPrimKey(System.Int32 primKey)
		{
			// The value assigned here is discarded; the out parameter of the paged overload
			// overwrites it.
			int count = -1;
			// The read is capped at defaultMaxRecords rows starting from row 0.
			return GetByPrimKey(primKey, 0, defaultMaxRecords,out count);
			
		}
		
		/// <summary>
		///		Gets the <see cref="NonCompliantPrinterSysObjectIDs"/> instance with the
		///		specified <see cref="NonCompliantPrinterSysObjectIDs"/>.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual NonCompliantPrinterSysObjectIDs GetByPrimKey(System.Int32 primKey, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByPrimKey");
			// totalCount is set before the try block so the out parameter is always assigned. If
			// the provider call fails and the exception is swallowed, the caller sees -1 and a
			// null entity.
			totalCount = -1;					
			NonCompliantPrinterSysObjectIDs entity = null;
			TransactionManager transactionManager = null;
			try
			{
				// This is a read, so it asks for a transaction only per noTranByDefault. If a
				// transaction is already active on the ConnectionScope, the query runs inside it.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				entity = ConnectionScope.Current.DataProvider.NonCompliantPrinterSysObjectIDsProvider.GetByPrimKey(transactionManager, primKey, start, pageLength, out totalCount);
			}
			catch (Exception ex)
			{
				// This rolls back whatever transaction is open on the scope, including one begun
				// by the caller, before the exception policy decides whether to rethrow.
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				if (DomainUtil.HandleException(ex,layerExceptionPolicy))
					throw;
			}
			return entity;
			
		}
		
		#endregion
		#region GetAll

		/// <summary>
		///		Gets all <see cref="NonCompliantPrinterSysObjectIDs"/> objects.
		/// </summary>
		/// <remarks>
		///		We strongly suggest that you do NOT use this method for very large tables because
		///		returning the whole table will create a major performance impact on your application.
		/// </remarks>
		/// <returns>A <see cref="TList&lt;NonCompliantPrinterSysObjectIDs&gt;"/> instance.</returns>
		public override TList<NonCompliantPrinterSysObjectIDs> GetAll()
		{
			int count = -1;
			// The out count is ignored, and the result is capped at defaultMaxRecords rows.
			return GetAll(0, defaultMaxRecords,out count);		
			
		}
		
		/// <summary>
		///		Gets all <see cref="NonCompliantPrinterSysObjectIDs"/> objects.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Out. The total number of records for this query results.</param>
		/// <remarks>
		///		We strongly suggest that you do NOT use this method for very large tables because
		///		returning the whole table will create a major performance impact on your application.
		/// </remarks>
		/// <returns>A <see cref="TList&lt;NonCompliantPrinterSysObjectIDs&gt;"/> instance.</returns>
		public virtual TList<NonCompliantPrinterSysObjectIDs> GetAll(int start, int pageLength, out int totalCount)
		{
		    // Authorization runs before any connection or transaction work.
		    SecurityContext.IsAuthorized("GetAll");
		    TList<NonCompliantPrinterSysObjectIDs> entityList = null;
		    totalCount = -1;
			TransactionManager transactionManager = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				entityList = ConnectionScope.Current.DataProvider.NonCompliantPrinterSysObjectIDsProvider.GetAll(transactionManager, start, pageLength, out totalCount);
			}
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				if (DomainUtil.HandleException(ex,layerExceptionPolicy))
					throw;
			}
			return entityList;

		}

		#endregion
		#region GetPaged

        /// <summary>
        ///		Gets rows from the datasource.
        /// </summary>
        /// <param name="totalCount">Out. The total number of records for this query results.</param>
        /// <returns>A <see cref="TList&lt;NonCompliantPrinterSysObjectIDs&gt;"/> instance.</returns>
		public virtual TList<NonCompliantPrinterSysObjectIDs> GetPaged(out int totalCount)
		{
			// Null whereClause and orderBy are passed through to the provider, meaning no filter
			// and no explicit ordering.
			return GetPaged(null, null, 0, defaultMaxRecords, out totalCount);
		}

        /// <summary>
        ///     Gets rows from the datasource.
        /// </summary>
        /// <returns>A <see cref="TList&lt;NonCompliantPrinterSysObjectIDs&gt;"/> instance.</returns>
		public virtual TList<NonCompliantPrinterSysObjectIDs> GetPaged(int start, int pageLength, out int totalCount)
		{
			return GetPaged(null, null, start, pageLength, out totalCount);
		}

		/// <summary>
		///		Gets a page of rows from the table.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="whereClause">String. This is WHERE clause if the query.</param>
		/// <param name="orderBy">String. This is ORDER BY clause if the query.</param>
		/// <param name="totalCount">Out. The total number of records for this query results.</param>
		/// <returns>
		///		A <see cref="System.Data.DataSet"/> representing a page of records.
		///		The total count of records on the database is returne in totalCount.
		/// </returns>
		public override TList<NonCompliantPrinterSysObjectIDs> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetPaged");
			TransactionManager transactionManager = null;
			TList<NonCompliantPrinterSysObjectIDs> entityList=null;
			//Open a new transaction for this query only if there is no current transaction
			totalCount = -1;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// whereClause and orderBy go to the provider as given. Any filtering or escaping
				// of their text is left to the provider.
				entityList = ConnectionScope.Current.DataProvider.NonCompliantPrinterSysObjectIDsProvider.GetPaged(transactionManager, whereClause, orderBy, start, pageLength, out totalCount);
			}
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				if (DomainUtil.HandleException(ex,layerExceptionPolicy))
					throw;
			}
			return entityList;

		}
		
		#endregion

		#region GetTotalItems

		/// <summary>
		///		Returns the total rows count from the datasource.
		/// </summary>
		/// <returns>An <see cref="System.Int32"/> instance that represents the total row count based on the specify filter parameters.</returns>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// This runs the full paged query, capped at defaultMaxRecords rows, only to obtain the
			// out count. The fetched rows are discarded. The same value is returned and written to
			// totalCount. If the query fails and is swallowed, both are -1.
			GetPaged(whereClause, null, 0, defaultMaxRecords,out totalCount);
			return totalCount;
		}
		
		#endregion
		
		#region Find

	    /// <summary>
		///		Gets a collection of NonCompliantPrinterSysObjectIDss using a
		///		dynamically created where clause.
		/// </summary>
		/// <remarks>
		///		We strongly suggest that you do NOT use this method for very large tables because
		///		returning the whole table will create a major performance impact on your application.
		/// </remarks>
		/// <param name="whereClause">The values for the parameters that make up the WHERE clause.</param>
		/// <returns>Returns a typed collection of NonCompliantPrinterSysObjectIDss objects.</returns>
		public virtual TList<NonCompliantPrinterSysObjectIDs> Find(string whereClause)
		{	
		    int count = -1;
			return Find(whereClause, 0, defaultMaxRecords, out count);
		}

	    /// <summary>
		///		Gets a page of NonCompliantPrinterSysObjectIDss using a dynamically 
		///		created where clause.
		/// </summary>
		/// <param name="whereClause">The values for the parameters that make up the WHERE clause.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns></returns>
		public override TList<NonCompliantPrinterSysObjectIDs> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("Find");
			TransactionManager transactionManager = null;
			TList<NonCompliantPrinterSysObjectIDs> entityList=null;
			totalCount = -1;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// whereClause is passed to the provider unchanged. This overload and the
				// SqlFilterParameterCollection overload share the "Find" authorization name.
				entityList = ConnectionScope.Current.DataProvider.NonCompliantPrinterSysObjectIDsProvider.Find(transactionManager, whereClause, start, pageLength, out totalCount);
			}
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				if (DomainUtil.HandleException(ex,layerExceptionPolicy))
					throw;
			}
			return entityList;
			
		}

		#endregion
		
		#region Find By filters

		/// <summary>
		///		Gets NonCompliantPrinterSysObjectIDs rows using a dynamically created where clause.
		///		This method is a quick-start method using a WhereParameterCollection object as input.
		/// <remarks>
		///		We strongly suggest that you do NOT use this method for very large tables because
		///		returning the whole table will create a major performance impact on your application.
		/// </remarks>
		public virtual TList<NonCompliantPrinterSysObjectIDs> Find(SqlFilterParameterCollection parameters)
		{
			// A null orderBy leaves the row order to the provider.
			return Find(parameters, null);
		}

		/// <summary>
		///		Gets NonCompliantPrinterSysObjectIDs rows using a dynamically created where clause.
		///		This method is a quick-start method using a WhereParameterCollection object as input.
		/// <remarks>
		///		We strongly suggest that you do NOT use this method for very large tables because
		///		returning the whole table will create a major performance impact on your application.
		/// </remarks>
		public virtual TList<NonCompliantPrinterSysObjectIDs> Find(SqlFilterParameterCollection parameters, string orderBy)
		{	
			// The starting value here differs from the -1 used elsewhere but has no effect,
			// because the out parameter is assigned by the callee.
			int count = 0;
			return Find(parameters, orderBy, 0, defaultMaxRecords, out count);
		}

		/// <summary>
		///		Gets NonCompliantPrinterSysObjectIDs rows using a dynamically created where clause.
		///		This method is a quick-start method using a WhereParameterCollection object as input.
		/// <remarks>
		///		We strongly suggest that you do NOT use this method for very large tables because
		///		returning the whole table will create a major performance impact on your application.
		/// </remarks>
		public virtual TList<NonCompliantPrinterSysObjectIDs> Find(SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SecurityContext.IsAuthorized("Find");
			TransactionManager transactionManager = null;
			TList<NonCompliantPrinterSysObjectIDs> entityList = null; 
			// count is -1 until the provider returns, so a swallowed failure yields null with a
			// count of -1.
			count = -1;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				entityList = ConnectionScope.Current.DataProvider.NonCompliantPrinterSysObjectIDsProvider.Find(transactionManager, parameters, orderBy, start, pageLength, out count);
			}
			catch (Exception exception)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				if (DomainUtil.HandleException(exception, layerExceptionPolicy))
					throw;
			}
			
			return entityList;
		}

		#endregion
		
		#region Persistence Methods
		
		#region Insert Methods
		
		#region Insert
		/// <summary>
		///		Inserts a <see cref="NonCompliantPrinterSysObjectIDs"/> object into the datasource.
		/// </summary>
		/// <param name="entity">The <see cref="NonCompliantPrinterSysObjectIDs"/> object to insert.</param>
		/// <returns>True if operation is successful.</returns>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public override bool Insert(NonCompliantPrinterSysObjectIDs entity)
		{
			SecurityContext.IsAuthorized("Insert");
			
            // Validation happens before any transaction is opened. An invalid entity throws
            // EntityNotValidException directly, bypassing the rollback and the exception policy. A
            // null entity fails here with NullReferenceException, also outside the policy.
            if ( !entity.IsValid )
            {
				throw new EntityNotValidException(entity, "Insert", entity.Error);
            }		
				
			bool returnResult = false;
			TransactionManager transactionManager = null;
			
			try
			{
				// Validate the current transaction.
				bool currentHadTransaction = ConnectionScope.Current.HasTransaction;
				// HasTransaction is read before ValidateOrCreateTransaction on purpose. Reading it
				// afterwards would always see a transaction, so the commit below would never run.
				// Only a transaction this call created is committed here; an outer one is left for
				// its owner to commit.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				returnResult = ConnectionScope.Current.DataProvider.NonCompliantPrinterSysObjectIDsProvider.Insert(transactionManager, entity);

				// Commit transaction if one did't exist before.
				if (currentHadTransaction == false && transactionManager != null && transactionManager.IsOpen)
				   transactionManager.Commit();

			}
			catch (Exception exception)
			{
				// The rollback runs whenever the transaction is open, even when the caller owned
				// it. A failed insert inside an outer unit of work therefore undoes that whole
				// unit of work, not just this row.
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				// If the policy does not ask for a rethrow, control falls through and the method
				// returns false. Callers must check the result, because a failure may not surface
				// as an exception.
				if (DomainUtil.HandleException(exception, layerExceptionPolicy))
					throw;
			}
			return returnResult;
		}

		#endregion

		#region Insert TList<NonCompliantPrinterSysObjectIDs>
		/// <summary>
		///		Inserts a <see cref="TList&lt;NonCompliantPrinterSysObjectIDs&gt;"/> object into the datasource.
		/// </summary>
		/// <param name="entityCollection">The <see cref="TList&lt;NonCompliantPrinterSysObjectIDs&gt;"/> collection to insert.</param>
		/// <returns>True if operation is successful.</returns>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public virtual TList<NonCompliantPrinterSysObjectIDs> Insert(TList<NonCompliantPrinterSysObjectIDs> entityCollection)
		{
			SecurityContext.IsAuthorized("Insert");	
			//validate each item in the collection
			if ( !entityCollection.IsValid )
			{
				throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList(entityCollection));
			}		
		
			TransactionManager transactionManager = null;
			try
			{
				// Validate the current transaction.
				bool currentHadTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				// All rows go through one transaction. When this call created that transaction, a
				// failure on any row rolls back the rows already inserted.
				ConnectionScope.Current.DataProvider.NonCompliantPrinterSysObjectIDsProvider.Insert(transactionManager, entityCollection);

				// Commit transaction if one did't exist before.
				if (currentHadTransaction == false && transactionManager != null && transactionManager.IsOpen)
				   transactionManager.Commit();

			}
			catch (Exception exception)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				if (DomainUtil.HandleException(exception, layerExceptionPolicy))
					throw;
			}
			// The same collection instance is returned, whether or not the insert succeeded. Any
			// values the provider sets on its items are visible through it.
			return entityCollection;
		}
		#endregion
		#endregion Insert Methods

		#region Update Methods
		
		#region Update
		/// <summary>
		///		Updates the specified <see cref="NonCompliantPrinterSysObjectIDs"/> object.
		/// </summary>
		/// <param name="entity">The <see cref="NonCompliantPrinterSysObjectIDs"/> object to update.</param>
		/// <remarks>After updating the <see cref="NonCompliantPrinterSysObjectIDs"/> object, the timestamp property 
		///		will be updated in the data source.</remarks>
        /// <returns>True if operation is successful.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool Update(NonCompliantPrinterSysObjectIDs entity)
		{
			SecurityContext.IsAuthorized("Update");
			
            if ( !entity.IsValid )
            {
				throw new EntityNotValidException(entity, "Update", entity.Error);
            }	

			TransactionManager transactionManager = null;
			
		    bool returnResult = false;
			
			try
			{
				// Validate the current transaction.
				bool currentHadTransaction = ConnectionScope.Current.HasTransaction;
				// HasTransaction is captured before this call for the same reason as in Insert:
				// the commit below applies only to a transaction created here.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				returnResult = ConnectionScope.Current.DataProvider.NonCompliantPrinterSysObjectIDsProvider.Update(transactionManager, entity);

				// The provider's result is returned as is. A false from the provider still commits
				// the transaction when this call owns it.
				if (currentHadTransaction == false && transactionManager != null && transactionManager.IsOpen)
				   transactionManager.Commit();

			}
			catch (Exception exception)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				if (DomainUtil.HandleException(exception, layerExceptionPolicy))
					throw;
			}
			return returnResult;

		}
		
		#endregion

		#region Update TList<NonCompliantPrinterSysObjectIDs>
		/// <summary>
		///		Updates the specified <see cref="TList&lt;NonCompliantPrinterSysObjectIDs&gt;"/> object.
		/// </summary>
		/// <param name="entityCollection">The <see cref="TList&lt;NonCompliantPrinterSysObjectIDs&gt;"/> object to update.</param>
		/// <remarks>
		///		This method wont return a false if any row in the collection was not updated because optimistic locking,
		///		use a transaction object to ensure atomicity.
		/// </remarks>
		/// <returns>True if operation is successful.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<NonCompliantPrinterSysObjectIDs> Update(TList<NonCompliantPrinterSysObjectIDs> entityCollection)
		{
			SecurityContext.IsAuthorized("Update");
			
			//validate each item in the collection
			if ( !entityCollection.IsValid )
			{
				throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList(entityCollection));
			}		
		
			TransactionManager transactionManager = null;
			
			try
			{
				// Validate the current transaction.
				bool currentHadTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				// The provider's per-row results are not surfaced. The returned collection does
				// not show which rows, if any, failed to update.
				ConnectionScope.Current.DataProvider.NonCompliantPrinterSysObjectIDsProvider.Update(transactionManager, entityCollection);

				if (currentHadTransaction == false && transactionManager != null && transactionManager.IsOpen)
				   transactionManager.Commit();

			}
			catch (Exception exception)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				if (DomainUtil.HandleException(exception, layerExceptionPolicy))
					throw;
			}
			
			return entityCollection;

		}
		#endregion
		
		#region Save
		/// <summary>
		///		Check if the entity is null or not, then call Update or Insert
		///		then it will refresh to get the latest from the database.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override NonCompliantPrinterSysObjectIDs Save(NonCompliantPrinterSysObjectIDs entity)
		{
			SecurityContext.IsAuthorized("Save");
			
            if ( !entity.IsValid )
            {
				throw new EntityNotValidException(entity, "Save", entity.Error);
            }	

			TransactionManager transactionManager = null;
			
			try
			{
				// Validate the current transaction.
				bool currentHadTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				// The provider decides between insert and update for this entity. This method
				// returns the same instance it was given, not a freshly loaded one.
				ConnectionScope.Current.DataProvider.NonCompliantPrinterSysObjectIDsProvider.Save(transactionManager, entity);

				// Commit out transaction if one did't exist before.
				if (currentHadTransaction == false && transactionManager != null && transactionManager.IsOpen)
				   transactionManager.Commit();

			}
			catch (Exception exception)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				if (DomainUtil.HandleException(exception, layerExceptionPolicy))
					throw;
			}
			
			// On a swallowed failure the entity is still returned, so a non-null result does not
			// prove that the save happened.
			return entity;

		}
		#endregion
		
		#region Save TList<NonCompliantPrinterSysObjectIDs>
		/// <summary>
		///		Saves the specified <see cref="TList&lt;NonCompliantPrinterSysObjectIDs&gt;"/> object.
		/// </summary>
		/// <param name="entityCollection">The <see cref="TList&lt;NonCompliantPrinterSysObjectIDs&gt;"/> object to save.</param>
		/// <remarks>After updating the <see cref="TList&lt;NonCompliantPrinterSysObjectIDs&gt;"/> object, the timestamp property 
		///		will be updated in the data source for each row in the collection.</remarks>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<NonCompliantPrinterSysObjectIDs> Save(TList<NonCompliantPrinterSysObjectIDs> entityCollection)
		{
			SecurityContext.IsAuthorized("Save");
			
			//validate each item in the collection
			if ( !entityCollection.IsValid )
			{
				throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList(entityCollection));
			}	
			
			TransactionManager transactionManager = null;
			
			try
			{
				// Validate the current transaction.
				bool currentHadTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				// All saves in the collection share one transaction. When this call owns it, a
				// failure rolls back every row saved before it.
				ConnectionScope.Current.DataProvider.NonCompliantPrinterSysObjectIDsProvider.Save(transactionManager, entityCollection);

				// Commit out transaction if one did't exist before.
				if (currentHadTransaction == false && transactionManager != null && transactionManager.IsOpen)
				   transactionManager.Commit();

			}
			catch (Exception exception)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				if (DomainUtil.HandleException(exception, layerExceptionPolicy))
					throw;
			}
			
			return entityCollection;
		}
		
		#endregion
		#endregion
		
		#region Delete Methods
		
		/// <summary>
		///		Deletes a <see cref="NonCompliantPrinterSysObjectIDs"/> object from the datasource.
		/// </summary>
		/// <param name="entity">The <see cref="NonCompliantPrinterSysObjectIDs"/> object to delete.</param>
		/// <remarks>
		///		Delete based on the <see cref="NonCompliantPrinterSysObjectIDsKey"/> key property.
		/// </remarks>
		/// <returns>True if operation is successful.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public override bool Delete(NonCompliantPrinterSysObjectIDs entity)
		{
			SecurityContext.IsAuthorized("Delete");
			
            // Even a delete requires the entity to pass validation, so an entity with invalid
            // field values cannot be deleted through this overload. Delete(primKey) does not have
            // this requirement.
            if ( !entity.IsValid )
            {
				throw new EntityNotValidException(entity, "Delete", entity.Error);
            }	

			TransactionManager transactionManager = null;
			
		    bool returnResult = false;
			try
			{
				// Validate the current transaction.
				bool currentHadTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				// The provider deletes by the entity's key.
				returnResult = ConnectionScope.Current.DataProvider.NonCompliantPrinterSysObjectIDsProvider.Delete(transactionManager, entity);

				// Commit out transaction if one did't exist before.
				if (currentHadTransaction == false && transactionManager != null && transactionManager.IsOpen)
				   transactionManager.Commit();

			}
			catch (Exception exception)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				if (DomainUtil.HandleException(exception, layerExceptionPolicy))
					throw;
			}
			return returnResult;
		}

		#region Delete TList<NonCompliantPrinterSysObjectIDs>

		/// <summary>
		///		Deletes a <see cref="TList&lt;NonCompliantPrinterSysObjectIDs&gt;"/> object from the datasource.
		/// </summary>
		/// <param name="entityCollection">The <see cref="TList&lt;NonCompliantPrinterSysObjectIDs&gt;"/> object to Delete.</param>
		/// <returns>True if operation is successful.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual TList<NonCompliantPrinterSysObjectIDs> Delete(TList<NonCompliantPrinterSysObjectIDs> entityCollection)
		{
		    SecurityContext.IsAuthorized("Delete");
		    //validate each item in the collection
			if ( !entityCollection.IsValid )
			{
				// One invalid item blocks deletion of the whole collection.
				throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList(entityCollection));
			}	
			
			TransactionManager transactionManager = null;
			
			try
			{
				// Validate the current transaction.
				bool currentHadTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				// Delete Behavior
				ConnectionScope.Current.DataProvider.NonCompliantPrinterSysObjectIDsProvider.Delete(transactionManager, entityCollection);

				// Commit out transaction if one did't exist before.
				if (currentHadTransaction == false && transactionManager != null && transactionManager.IsOpen)
				   transactionManager.Commit();

			}
			catch (Exception exception)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				if (DomainUtil.HandleException(exception, layerExceptionPolicy))
					throw;
			}
			return entityCollection;
		}

		#endregion Delete TList<NonCompliantPrinterSysObjectIDs>

		#region Delete By Primary Key(s)

		/// <summary>
		///		Deletes a <see cref="NonCompliantPrinterSysObjectIDs"/> object from the datasource.
		/// </summary>
		/// <param name="key">The unique key for the <see cref="NonCompliantPrinterSysObjectIDs"/> object to delete.</param>
		/// <remarks>
		///		Delete based on the <see cref="NonCompliantPrinterSysObjectIDsKey"/> key property.
		/// </remarks>
		/// <returns>True if operation is successful.</returns>
		public bool Delete(Obrefen.CWW.DiscoveryDb.Entities.NonCompliantPrinterSysObjectIDsKey key)
		{
			// The key only supplies PrimKey; authorization and the transaction are handled by
			// Delete(int).
			return Delete(key.PrimKey);
		}

		/// <summary>
		///		Deletes a <see cref="NonCompliantPrinterSysObjectIDs"/> object from the datasource.
		/// </summary>
		/// <param name="primKey">The unique key for the <see cref="NonCompliantPrinterSysObjectIDs"/> object to delete.</param>
		/// <returns>True if operation is successful.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual bool Delete(System.Int32 primKey)
		{
		    SecurityContext.IsAuthorized("Delete");
		    bool returnResult = false;
			TransactionManager transactionManager = null;
			
			try
			{
				// Validate the current transaction.
				bool currentHadTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				// No entity validation takes place on this path; only the key is sent to the
				// provider.
				returnResult = ConnectionScope.Current.DataProvider.NonCompliantPrinterSysObjectIDsProvider.Delete(transactionManager, primKey);
				
				// Commit out transaction if one did't exist before.
				if (currentHadTransaction == false && transactionManager != null && transactionManager.IsOpen)
				   transactionManager.Commit();
			}
			catch (Exception exception)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				if (DomainUtil.HandleException(exception, layerExceptionPolicy))
					throw;
			}	
			return returnResult;
		}

		#endregion
		#endregion Delete Methods
		#endregion

		#region Custom Methods

		#region DeepLoad Overload for NonCompliantPrinterSysObjectIDs	
		
		#region DeepLoadByPrimKey
		/// <summary>
		///		Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		///		property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		///		Use this method to load a particular property in <see cref="IEntity"/> and not the entire <see cref="NonCompliantPrinterSysObjectIDs"/> object.
		/// </remarks>
		/// <param name="primKey">The primary key.</param>
		/// <param name="deep">
		///		<c>True</c> to deep load the <see cref="IEntity"/> child properties, <c>false</c> to not ensure a deep load.
		///	</param>
		/// <param name="deepLoadType">
		///		Type of deep load operation (Inclusive, Exclusive, TypeCollection).
		/// </param>
		/// <param name="childTypes">
		///		Only Used if deep=true, Collections to include or exclude from DeepLoad based on the deepLoadType.
		/// </param>
		/// <returns>
		///		The loaded entity, or null if none was found.
		///	</returns>		
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual NonCompliantPrinterSysObjectIDs DeepLoadByPrimKey(System.Int32 primKey, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
		    // Authorization is checked here under "DeepLoadByPrimKey", and again by GetByPrimKey
		    // and DeepLoad under their own names. A caller needs rights for all three.
		    SecurityContext.IsAuthorized("DeepLoadByPrimKey");
			
			//used to identify deep transaction when the layer manage its own transaction
			bool mineTrans = ConnectionScope.Current.HasTransaction;
			
			// The lookup and the deep load are separate calls, each with its own transaction
			// handling. Without an outer transaction, a row may change between the two.
			NonCompliantPrinterSysObjectIDs entity = GetByPrimKey(primKey);
				
			// When no row matches, the deep load is skipped and null is returned.
			if (entity != null)
			{
				DeepLoad(entity, deep, deepLoadType, childTypes);
			}			
			
			return entity;
		}
		#endregion 
		
		#region DeepLoad

		/// <summary>
		///		Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		///		property collections only N Levels Deep.
		/// </summary>
		/// <remarks>
		///		Use this method to load a particular property in <see cref="IEntity"/> and not the entire <see cref="NonCompliantPrinterSysObjectIDs"/> object.
		/// </remarks>
		/// <param name="entity">The <see cref="NonCompliantPrinterSysObjectIDs"/> object to load.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(NonCompliantPrinterSysObjectIDs entity)
		{
			// With deep false and no child types, this delegates and leaves the extent of loading
			// to the provider's defaults.
			DeepLoad(entity, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		///		Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		///		property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		///		Use this method to load a particular property in <see cref="IEntity"/> and not the entire <see cref="NonCompliantPrinterSysObjectIDs"/> object.
		/// </remarks>
		/// <param name="entity">The <see cref="NonCompliantPrinterSysObjectIDs"/> object to load.</param>
		/// <param name="deep">
		///		<c>True</c> to deep load the <see cref="IEntity"/> child properties, <c>false</c> to not ensure a deep load.
		/// </param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(NonCompliantPrinterSysObjectIDs entity, bool deep)
		{
			DeepLoad(entity, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		///		Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		///		property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		///		Use this method to load a particular property in <see cref="IEntity"/> and not the entire <see cref="NonCompliantPrinterSysObjectIDs"/> object.
		/// </remarks>
		/// <param name="entity">The <see cref="NonCompliantPrinterSysObjectIDs"/> object to load.</param>
		/// <param name="deep">
		///		<c>True</c> to deep load the <see cref="IEntity"/> child properties, <c>false</c> to not ensure a deep load.
		///	</param>
		/// <param name="deepLoadType">
		///		Type of deep load operation (Inclusive, Exclusive, TypeCollection).
		/// </param>
		/// <param name="childTypes">
		///		Only Used if deep=true, Collections to include or exclude from DeepLoad based on the deepLoadType.
		/// </param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(NonCompliantPrinterSysObjectIDs entity, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
			//used to identify deep transaction when the layer manage its own transaction
			TransactionManager transactionManager = null;

			try
			{
				// This is a read, so no commit follows. A transaction opened because of
				// noTranByDefault stays open on the scope.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);	
				// DeepLoad
				ConnectionScope.Current.DataProvider.NonCompliantPrinterSysObjectIDsProvider.DeepLoad(transactionManager, entity, deep, deepLoadType, childTypes);
			}
			catch (Exception exception)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				if (DomainUtil.HandleException(exception, layerExceptionPolicy))
					throw;
			}
		}
		#endregion 
		
		#region DeepLoad Using TList<NonCompliantPrinterSysObjectIDs>

		#region DeepLoad Overloads

		/// <summary>
		///		Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		///		property collections only N Levels Deep.
		/// </summary>
		/// <remarks>
		///		Use this method to load a particular property in <see cref="IEntity"/> and not the entire <see cref="NonCompliantPrinterSysObjectIDs"/> object.
		/// </remarks>
		/// <param name="entityCollection">The collection of <see cref="NonCompliantPrinterSysObjectIDs"/> instances to load.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<NonCompliantPrinterSysObjectIDs> entityCollection)
		{
			DeepLoad(entityCollection, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		///		Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		///		property collections only N Levels Deep.
		/// </summary>
		/// <remarks>
		///		Use this method to load a particular property in <see cref="IEntity"/> and not the entire <see cref="NonCompliantPrinterSysObjectIDs"/> object.
		/// </remarks>
		/// <param name="entityCollection">The collection of <see cref="NonCompliantPrinterSysObjectIDs"/> instances to load.</param>
		/// <param name="deep">
		///		<c>True</c> to deep load the <see cref="IEntity"/> child properties, <c>false</c> to not ensure a deep load.
		///	</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<NonCompliantPrinterSysObjectIDs> entityCollection, bool deep)
		{
			DeepLoad(entityCollection, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		#endregion
		
		/// <summary>
		///		Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		///		property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		///		Use this method to load a particular property in <see cref="IEntity"/> and not the entire <see cref="NonCompliantPrinterSysObjectIDs"/> object.
		/// </remarks>
		/// <param name="entityCollection">The collection of <see cref="NonCompliantPrinterSysObjectIDs"/> instances to load.</param>
		/// <param name="deep">
		///		<c>True</c> to deep load the <see cref="IEntity"/> child properties, <c>false</c> to not ensure a deep load.
		/// </param>
		/// <param name="deepLoadType">
		///		Type of deep load operation (Inclusive, Exclusive, TypeCollection).
		/// </param>
		/// <param name="childTypes">
		///		Only Used if deep=true, Collections to include or exclude from DeepLoad based on the deepLoadType.
		/// </param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<NonCompliantPrinterSysObjectIDs> entityCollection, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
			//used to identify deep transaction when the layer manage its own transaction
			TransactionManager transactionManager = null;
			
			try
			{
				// The whole collection is loaded under one call and one transaction scope. A
				// failure rolls back any open transaction, and the entities may then be only
				// partly loaded.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);	
                ConnectionScope.Current.DataProvider.NonCompliantPrinterSysObjectIDsProvider.DeepLoad(transactionManager, entityCollection, deep, deepLoadType, childTypes);
			}
			catch (Exception exception)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				if (DomainUtil.HandleException(exception, layerExceptionPolicy))
					throw;
			}
		}
		
		#endregion
		
		#endregion	
		
		#region DeepSave Methods

		#region DeepSave Using NonCompliantPrinterSysObjectIDs

		/// <summary>
		///		Deep Save the entire object graph of the <see cref="NonCompliantPrinterSysObjectIDs"/> object with criteria based of the child 
		///		property collections only N Levels Deep.
		/// </summary>
		/// <remarks>
		///		This Method will do a cascade insert, update or delete on all child object collections at a
		///		Full Depth, deep save works like this:
		///		If priamry key property(key property). Is null then insert, else update.
		/// </remarks>  
		///	<param name="entity">The <see cref="System.Object"/> instance to save.</param>
        /// <returns>
		///		Returns true if DeepSave succeeded, false if DeepLoad failed, no database 
		///		operation that is.
		///	</returns>		
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(NonCompliantPrinterSysObjectIDs entity)
		{		
			// IncludeChildren with an empty type list delegates the choice of which children to
			// save to the provider.
			return DeepSave(entity, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);	
		}
		
		/// <summary>
		///		Deep Save the entire object graph of the <see cref="NonCompliantPrinterSysObjectIDs"/> object with criteria based of the child 
		///		property collections only N Levels Deep <see cref="DeepSaveType"/>.
		/// </summary>
		/// <param name="deepSaveType">
		///		Type of deep load operation (Inclusive, Exclusive, TypeCollection)
		/// </param>
		/// <param name="childTypes">
		///		Only Used if deep=true, Collections to include or exclude from DeepSave based on the deepSaveType.
		/// </param>
        /// <returns>
		///		Returns true if DeepSave succeeded, false if DeepLoad failed, no database 
		///		operation that is.
		///	</returns>		
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(NonCompliantPrinterSysObjectIDs entity, Obrefen.CWW.DiscoveryDb.Data.DeepSaveType deepSaveType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");

			if ( !entity.IsValid )
			{
				// Unlike Save and Update, this exception carries no error text, only the entity
				// and the operation name.
				throw new EntityNotValidException(entity, "DeepSave");
			}
			
			bool returnResult = false;
			TransactionManager transactionManager = null;
			
			try
			{
				// Validate the current transaction.
				bool currentHadTransaction = ConnectionScope.Current.HasTransaction;
				// HasTransaction was read just before this call, so the commit below happens only
				// when this call created the transaction. The whole graph then commits or rolls
				// back as one unit.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();

				// The provider's result is returned. On a swallowed failure the result stays
				// false.
				returnResult = ConnectionScope.Current.DataProvider.NonCompliantPrinterSysObjectIDsProvider.DeepSave(transactionManager, entity, deepSaveType, childTypes);

				// Commit out transaction if one did't exist before.
				if (currentHadTransaction == false && transactionManager != null && transactionManager.IsOpen)
				   transactionManager.Commit();

			}
			catch (Exception exception)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				if (DomainUtil.HandleException(exception, layerExceptionPolicy))
					throw;
			}
			return returnResult;

		}
		#endregion

		#region DeepSave Using TList<NonCompliantPrinterSysObjectIDs>

		#region DeepSave Using TList<NonCompliantPrinterSysObjectIDs> Method Overloads

		/// <summary>
		///		Deep Save the entire object graph of the <see cref="NonCompliantPrinterSysObjectIDs"/> object with criteria based of the child 
		///		property collections only N Levels Deep.
		/// </summary>
		/// <remarks>
		///		This Method will do a cascade insert, update or delete on all child object collections at a
		///		Full Depth, deep save works like this:
		///		If priamry key property(key property). Is null then insert, else update.
		/// </remarks>
		///	<param name="entityCollection">The entityCollection instance to save.</param>
        /// <returns>
		///		Returns true if DeepSave succeeded, false if DeepLoad failed, no database 
		///		operation that is.
		///	</returns>		
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual bool DeepSave(TList<NonCompliantPrinterSysObjectIDs> entityCollection)
		{
			return DeepSave(entityCollection, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}

		#endregion

		/// <summary>
		///		Deep Save the entire object graph of the <see cref="NonCompliantPrinterSysObjectIDs"/> object with criteria based of the child 
		///		property collections only N Levels Deep based on the <see cref="DeepSaveType"/>.
		/// </summary>
		/// <remarks>
		///		This Method will do a cascade insert, update or delete on child collections in entityCollection, deep save works like this:
		///		If priamry key property (key property). Is null then insert, else update.
		/// </remarks>
		/// <param name="entityCollection">The entityCollection instance to save.</param>
		/// <param name="deepSaveType">
		///		Type of deep load operation (Inclusive, Exclusive, TypeCollection).
		/// </param>
		/// <param name="childTypes">
		///		Only Used if deep=true, Collections to include or exclude from DeepSave based on the deepSaveType.
		/// </param>
        /// <returns>
		///		Returns true if DeepSave succeeded, false if DeepLoad failed, no database 
		///		operation that is.
		///	</returns>		
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(TList<NonCompliantPrinterSysObjectIDs> entityCollection, Obrefen.CWW.DiscoveryDb.Data.DeepSaveType deepSaveType, params Type[] childTypes)
		{

			SecurityContext.IsAuthorized("DeepSave");

			// The whole collection must pass validation before any part of any graph is written.
			if ( !entityCollection.IsValid )
			{
				throw new EntityNotValidException(entityCollection, "DeepSave");
			}
			
			bool returnResult = false;
			TransactionManager transactionManager = null;
			
			try
			{
				// Validate the current transaction.
				bool currentHadTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				// Every graph in the collection is saved in the same transaction. When this call
				// owns that transaction, one failure undoes all of them.
				returnResult = ConnectionScope.Current.DataProvider.NonCompliantPrinterSysObjectIDsProvider.DeepSave(transactionManager, entityCollection, deepSaveType, childTypes);

				// Commit out transaction if one did't exist before.
				if (currentHadTransaction == false && transactionManager != null && transactionManager.IsOpen)
				   transactionManager.Commit();

			}
			catch (Exception exception)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				if (DomainUtil.HandleException(exception, layerExceptionPolicy))
					throw;
			}
			return returnResult;
		}
		#endregion
		#endregion 

		#endregion
		
		#region Private Members

		/// <summary>
		/// One SecurityContext instance is shared by every service instance and thread, because the
		/// field is static. Every public operation in this class calls IsAuthorized on it first,
		/// passing the operation's own name ("Get…", "Insert", "DeepLoad" and so on).
		/// </summary>
		private static SecurityContext<NonCompliantPrinterSysObjectIDs> securityContext = new SecurityContext<NonCompliantPrinterSysObjectIDs>();
		
		#region Used in NetTiers Architecture as default exception policy to use. (Do not remove)
      
		//Used in NetTiers architecture as default exception policy to use.
		static readonly string layerExceptionPolicy = "NoneExceptionPolicy";
      
      		#endregion
		
		/// <summary>
		/// Whether read operations open their own transaction by default.
		/// </summary>
		private static readonly bool noTranByDefault = false;

		/// <summary>
		/// This is the page length used by every overload that takes no start or pageLength. At
		/// most 10000 rows come back, and totalCount still reports the full match count. For
		/// example, with 12000 matching rows, GetAll() returns 10000 entities and totalCount is
		/// 12000.
		/// </summary>
		private static readonly int defaultMaxRecords = 10000;
		
		#endregion Private Members		
	} // End class
} // End namespace
