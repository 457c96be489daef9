using System;
using System.Data;
using System.Transactions;
using TransactionManager = Obrefen.CWW.DiscoveryDb.Data.TransactionManager;
using System.ComponentModel;
using System.Data.SqlClient;

using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;

namespace Obrefen.CWW.DiscoveryDb.Services
{	
	///<summary>
	/// This class is the base class for any <see cref="BroadcastSettingsService"/> implementation.
	/// It exposes methods to manipulate the items of BroadcastSettings table.	
	///</summary>	
	[DataObject, CLSCompliant(true)]
	public class BroadcastSettingsServiceBase : ServiceBase<BroadcastSettings, BroadcastSettingsKey>
	{
	
		#region CreateBroadcastSettings

		///<summary>
		/// Creates a new <see cref="BroadcastSettings"/> object.
		///</summary>
		public static BroadcastSettings CreateBroadcastSettings(int methodPK, long bCSubnetInt, string bCSubnet, string bCSubnetMask, string bCComment)
		{
			BroadcastSettings entity = new BroadcastSettings();
			entity.MethodPK = methodPK;
			entity.BCSubnetInt = bCSubnetInt;
			entity.BCSubnet = bCSubnet;
			entity.BCSubnetMask = bCSubnetMask;
			entity.BCComment = bCComment;
			return entity;
		}

		#endregion	
	
		#region SecurityContext
		
		/// <summary>
		/// A single static instance is shared by every service instance and thread in the
		/// AppDomain.
		/// </summary>
		private static SecurityContext<BroadcastSettings> securityContext = new SecurityContext<BroadcastSettings>();
		
		///<summary>
		/// Another implementation can consume the Security Provider through the static <see cref="SecurityContext"/> object.
		///</summary>
		public static SecurityContext<BroadcastSettings> SecurityContext
		{
			get {return securityContext;}
		}
		
		#endregion

		#region Layer Exception Policy

		/// <summary>
		/// Every catch block in this class passes this policy name to DomainUtil.HandleException.
		/// Its return value decides whether the exception is rethrown.
		/// </summary>
		private static readonly string layerExceptionPolicy = "NoneExceptionPolicy";
		private static readonly bool noTranByDefault = false;
		/// <summary>
		/// Caps every overload that has no paging arguments. For example, GetAll() reads rows 0
		/// through 9999, so the 10001st row and beyond are never returned.
		/// </summary>
		private static readonly int defaultMaxRecords = 10000;
		#endregion
		
		#region Custom Methods

		#region GetByMethodPK

		///<summary>
		/// Gets a collection of <see cref="BroadcastSettings"/> objects by MethodPK.
		/// Unlimit records retrieved
		///</summary>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<BroadcastSettings> GetByMethodPK(int methodPK)
		{
			int count = -1;
			// count is discarded. Only the first 10000 matching rows come back.
			return GetByMethodPK(methodPK, 0, BroadcastSettingsServiceBase.defaultMaxRecords, out count);			
		}

		/// <summary>
		/// Gets a collection of <see cref="BroadcastSettings"/> objects by MethodPK.
		/// Paging supported
		///</summary>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<BroadcastSettings> GetByMethodPK(int methodPK, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByMethodPK");
			
			TList<BroadcastSettings> records =  null;
			// Set before the try so the out value is defined as -1 even when the exception policy
			// swallows a failure.
			totalCount = -1;		
			TransactionManager transactionManager = null;
			try
			{
				// Passing noTranByDefault (false) lets the scope supply a connection without
				// opening a new transaction for this read, so this method has nothing to commit.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				records = new TList<BroadcastSettings>(ConnectionScope.Current.DataProvider.BroadcastSettingsProvider.GetByMethodPK(transactionManager, methodPK, start, pageLength, out totalCount));
			}
			catch(Exception ex)
			{
				// Rollback runs whenever the transaction is still open, including one an outer
				// caller started, so a failed read also undoes that caller's pending work.
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				// HandleException decides under layerExceptionPolicy whether to rethrow. When it
				// returns false, the failure is swallowed and the method returns null with
				// totalCount -1.
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return records;
		}
		
		#endregion
				
		#region GetByPrimKey

		///<summary>
		/// Gets a <see cref="BroadcastSettings"/> object from BroadcastSettings table by PK.
		/// Retrieved record is unlimited
		///</summary>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public override BroadcastSettings Get(BroadcastSettingsKey key)
		{			
			// key must not be null. Only PrimKey is used for the lookup.
			return GetByPrimKey(key.PrimKey);
		}		
		
		///<summary>
		/// Gets a <see cref="BroadcastSettings"/> object from BroadcastSettings table by PK.
		/// Retrieved record is unlimited
		///</summary>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual BroadcastSettings GetByPrimKey(int primKey)
		{
			int count = -1;
			// The lookup reads at most defaultMaxRecords (10000) rows, starting at row 0.
			return GetByPrimKey(primKey, 0, BroadcastSettingsServiceBase.defaultMaxRecords, out count);			
		}

		/// <summary>
		/// Gets a <see cref="BroadcastSettings"/> object from BroadcastSettings table by PK.
		/// Paging supported
		///</summary>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual BroadcastSettings GetByPrimKey(int primKey, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByPrimKey");
			
			totalCount = -1;
			BroadcastSettings record =  null;		
			TransactionManager transactionManager = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// Returns null when no row matches. Callers such as DeepLoadByPrimKey test for
				// this.
				record = ConnectionScope.Current.DataProvider.BroadcastSettingsProvider.GetByPrimKey(transactionManager, primKey, start, pageLength, out totalCount);
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
                if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return record;
		}
	
		#endregion

		#endregion

		#region Standard Data Selection Methods

		#region GetAll
			
		///<summary>
		/// Gets a collection of <see cref="BroadcastSettings"/> objects from BroadcastSettings table.
		/// Unlimit records retrieved
		///</summary>
		public override TList<BroadcastSettings> GetAll()
		{
			int count = -1;
			return GetAll(0, BroadcastSettingsServiceBase.defaultMaxRecords, out count);
		}
		
		///<summary>
		/// Gets all rows from the BroadcastSettings table using no filtering and sorting criteria.
		/// Paging supported
		///</summary>
		public virtual TList<BroadcastSettings> GetAll(int start, int pageLength, out int totalCount)
		{	
			SecurityContext.IsAuthorized("GetAll");
			
			TList<BroadcastSettings> records =  null;
			totalCount = -1;		
			TransactionManager transactionManager = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				records = ConnectionScope.Current.DataProvider.BroadcastSettingsProvider.GetAll(transactionManager, start, pageLength, out totalCount);
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return records;
		}
	
		#endregion
		
		#region GetPaged

		///<summary>
		/// Gets page collection of <see cref="BroadcastSettings"/> objects from BroadcastSettings table.
		/// Unlimit records retrieved
		///</summary>
		public virtual TList<BroadcastSettings> GetPaged(out int totalCount)
		{
			// A null whereClause and orderBy mean no filter and no ordering.
			return GetPaged(null, null, 0, BroadcastSettingsServiceBase.defaultMaxRecords, out totalCount);
		}
		
		///<summary>
		/// Gets page collection of <see cref="BroadcastSettings"/> objects from BroadcastSettings table.
		/// Paging supported
		///</summary>
		public virtual TList<BroadcastSettings> GetPaged(int start, int pageLength, out int totalCount)
		{
			return GetPaged(null, null, start, pageLength, out totalCount);
		}
		
		///<summary>
		/// Gets a page collection of <see cref="BroadcastSettings"/> objects from BroadcastSettings table.
		/// Paging supported
		///</summary>
		public override TList<BroadcastSettings> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetPaged");
			
			TList<BroadcastSettings> records =  null;
			totalCount = -1;		
			TransactionManager transactionManager = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				records = ConnectionScope.Current.DataProvider.BroadcastSettingsProvider.GetPaged(transactionManager, whereClause, orderBy, start, pageLength, out totalCount);
			}
            catch (Exception ex)
            {
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
                if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return records;
		}
		
		///<summary>
		/// Gets the total item count of <see cref="BroadcastSettings"/> objects from BroadcastSettings table.
		///</summary>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// The rows of up to 10000 records are fetched and discarded, so that only totalCount,
			// the provider's total match count, is kept. If the exception policy swallows a
			// failure, -1 is returned.
			this.GetPaged(whereClause, null, 0, BroadcastSettingsServiceBase.defaultMaxRecords, out totalCount);
			return totalCount;
		}

		#endregion
		
		#region Find

		///<summary>
		/// Finds <see cref="BroadcastSettings"/> objects from BroadcastSettings table using custom filtering. 
		/// Unlimit records retrieved
		///</summary>
		public virtual TList<BroadcastSettings> Find(string whereClause)
		{
			int count = -1;
			return Find(whereClause, 0, BroadcastSettingsServiceBase.defaultMaxRecords, out count);
		}
		
		///<summary>
		/// Finds <see cref="BroadcastSettings"/> objects from BroadcastSettings table using custom filtering. 
		/// Paging supported
		///</summary>
		public override TList<BroadcastSettings> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("Find");
			
			TList<BroadcastSettings> records =  null;
			totalCount = -1;		
			TransactionManager transactionManager = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// whereClause is handed to the provider as given. Any escaping of its contents
				// depends on the provider.
				records = ConnectionScope.Current.DataProvider.BroadcastSettingsProvider.Find(transactionManager, whereClause, start, pageLength, out totalCount);
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return records;
		}
		
		///<summary>
		/// Finds <see cref="BroadcastSettings"/> objects from BroadcastSettings table using custom filter and custom sorting. 		
		/// Unlimit rows retrieved.
		///</summary>
		public virtual TList<BroadcastSettings> Find(SqlFilterParameterCollection parameters)
		{
			return Find(parameters, null);
		}
		
		///<summary>
		/// Finds <see cref="BroadcastSettings"/> objects from BroadcastSettings table using custom filter and custom sorting. 		
		/// Unlimit rows retrieved.
		///</summary>
		public virtual TList<BroadcastSettings> Find(SqlFilterParameterCollection parameters, string orderBy)
		{	
			int count = 0;
			return Find(parameters, orderBy, 0, BroadcastSettingsServiceBase.defaultMaxRecords, out count);
		}

		///<summary>
		/// Finds <see cref="BroadcastSettings"/> objects from BroadcastSettings table using custom filter and custom sorting. 		
		/// Paging supported
		///</summary>
		public virtual TList<BroadcastSettings> Find(SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SecurityContext.IsAuthorized("Find");
			
			TransactionManager transactionManager = null;
			TList<BroadcastSettings> records =  null;
			count = -1;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				// count becomes the provider's total match count, not the number of rows in this
				// page. It stays -1 if the exception policy swallows a failure.
				records = ConnectionScope.Current.DataProvider.BroadcastSettingsProvider.Find(transactionManager, parameters, orderBy, start, pageLength, out count);
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return records;
		}
		
		#endregion

		#endregion
		#region Insert Methods
			
		///<summary>
		/// Inserts a <see cref="BroadcastSettings"/> object.
		///</summary>
		///<returns>A boolean indicated whether the record is inserted or not.</returns>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public override bool Insert(BroadcastSettings entity)
		{
			SecurityContext.IsAuthorized("Insert");
				
			// Validation runs outside the try, so an invalid entity throws EntityNotValidException
			// directly, without rollback or the exception policy. No transaction has been opened
			// at this point.
			if (!entity.IsValid)
			{			
				throw new EntityNotValidException(entity, "Insert", entity.Error);
			}
			
		
			TransactionManager transactionManager = null;
			bool result = false;
			try
			{
				// Captured before ValidateOrCreateTransaction, because afterwards the scope always
				// has a transaction. False means this call created it, so this call must commit
				// it. True means an outer caller owns it, and the commit is left to that caller.
				bool hasTransactionCurrent = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
					result = ConnectionScope.Current.DataProvider.BroadcastSettingsProvider.Insert(transactionManager, entity);
				// Moving this check's input below ValidateOrCreateTransaction would make it always
				// true, and nothing would ever commit.
				if (!hasTransactionCurrent)
				{
					if (transactionManager != null && transactionManager.IsOpen)
						transactionManager.Commit();
				}					
			}
			catch(Exception ex)
			{
				// A failed write rolls back the open transaction even when an outer caller started
				// it, so the caller's earlier work in that transaction is lost too.
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				// If the policy swallows the exception, result stays false and the rollback above
				// has already happened.
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return result;
		}
		
		///<summary>
		/// Inserts a <see cref="BroadcastSettings"/> object collection.
		///</summary>
		/// <param name="entityCollection"><see cref="TList{BroadcastSettings}"/> instance.</param>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public virtual TList<BroadcastSettings> Insert(TList<BroadcastSettings> entityCollection)
		{
			SecurityContext.IsAuthorized("Insert");
			
			// A single invalid item rejects the whole collection before any row is written. The
			// errors from every item are gathered into one exception.
			if (!entityCollection.IsValid)
			{			
				throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList(entityCollection));
			}
			
			
			TransactionManager transactionManager = null;
			try
			{
				bool hasTransactionCurrent = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
					ConnectionScope.Current.DataProvider.BroadcastSettingsProvider.Insert(transactionManager, entityCollection);
				if (!hasTransactionCurrent)
				{
					if (transactionManager != null && transactionManager.IsOpen)
						transactionManager.Commit();
				}					
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			// Returns the same instance that was passed in, with any changes the provider made to
			// it. If the exception policy swallows a failure, the instance is still returned, but
			// nothing is committed.
			return entityCollection;
		}
		
		#endregion	
		#region Update Methods

		///<summary>
		/// Updates an existing <see cref="BroadcastSettings"/> object.
		///</summary>
		///<returns>A boolean indicated whether the record is updated or not.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool Update(BroadcastSettings entity)
		{
			SecurityContext.IsAuthorized("Update");
		
			if (!entity.IsValid)
			{			
				throw new EntityNotValidException(entity, "Update", entity.Error);
			}
			
		
			TransactionManager transactionManager = null;
			bool result = false;
			try
			{
				// Same ownership rule as Insert: commit only when this call started the
				// transaction.
				bool hasTransactionCurrent = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				result = ConnectionScope.Current.DataProvider.BroadcastSettingsProvider.Update(transactionManager, entity);
				if (!hasTransactionCurrent)
				{
					if (transactionManager != null && transactionManager.IsOpen)
						transactionManager.Commit();
				}
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return result;
		}

		///<summary>
		/// Updates an existing <see cref="BroadcastSettings"/> object collection.
		///</summary>
		/// <param name="entityCollection">TList&lt;BroadcastSettings&gt; instance.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<BroadcastSettings> Update(TList<BroadcastSettings> entityCollection)
		{
			SecurityContext.IsAuthorized("Update");
			
			if (!entityCollection.IsValid)
			{			
				throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList(entityCollection));
			}
			
			TransactionManager transactionManager = null;
			try
			{	
				bool hasTransactionCurrent = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
					ConnectionScope.Current.DataProvider.BroadcastSettingsProvider.Update(transactionManager, entityCollection);
				if (!hasTransactionCurrent)
				{
					if (transactionManager != null && transactionManager.IsOpen)
						transactionManager.Commit();
				}
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}																
			return entityCollection;
		}
		#endregion

		#region Save Methods

		///<summary>
		/// Save a <see cref="BroadcastSettings"/> object.
		///</summary>
		///<returns>The saved entity.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override BroadcastSettings Save(BroadcastSettings entity)
		{
			SecurityContext.IsAuthorized("Save");

			if (!entity.IsValid)
			{			
				throw new EntityNotValidException(entity, "Save", entity.Error);
			}
			
		
			TransactionManager transactionManager = null;
			try
			{
				bool hasTransactionCurrent = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
					// The provider's result is not returned. The method returns the same entity
					// instance, which the provider may have changed.
					ConnectionScope.Current.DataProvider.BroadcastSettingsProvider.Save(transactionManager, entity);
				if (!hasTransactionCurrent)
				{
					if (transactionManager != null && transactionManager.IsOpen)
						transactionManager.Commit();
				}					
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return entity;
		}
		
		///<summary>
		/// Saves a <see cref="BroadcastSettings"/> object collection.
		///</summary>
		/// <param name="entityCollection">TList&lt;BroadcastSettings&gt; instance.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<BroadcastSettings> Save(TList<BroadcastSettings> entityCollection)
		{
			SecurityContext.IsAuthorized("Save");
			
			if (!entityCollection.IsValid)
			{			
				throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList(entityCollection));
			}
			
			
			TransactionManager transactionManager = null;
			try
			{
				bool hasTransactionCurrent = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
					// The whole collection is saved within one transaction, so a failure rolls
					// back every item, not just the one that failed.
					ConnectionScope.Current.DataProvider.BroadcastSettingsProvider.Save(transactionManager, entityCollection);
				if (!hasTransactionCurrent)
				{
					if (transactionManager != null && transactionManager.IsOpen)
						transactionManager.Commit();
				}					
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}																
			return entityCollection;
		}
		
		#endregion		
		#region Delete Methods

		#region -- Delete using Entity --
		///<summary>
		/// Deletes a <see cref="BroadcastSettings"/> object.
		///</summary>
		///<returns>A boolean indicated whether the record is deleted or not.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public override bool Delete(BroadcastSettings entity)
		{
			SecurityContext.IsAuthorized("Delete");
					
			// Even a delete requires the entity to pass IsValid, so an entity that fails
			// validation cannot be deleted through this overload. Use Delete(int) instead.
			if (!entity.IsValid)
			{			
				throw new EntityNotValidException(entity, "Delete", entity.Error);
			}
			
		
			TransactionManager transactionManager = null;
			bool result = false;
			try
			{
				bool hasTransactionCurrent = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				result = ConnectionScope.Current.DataProvider.BroadcastSettingsProvider.Delete(transactionManager, entity);
				if (!hasTransactionCurrent)
				{
					if (transactionManager != null && transactionManager.IsOpen)
						transactionManager.Commit();
				}
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return result;
		}

		///<summary>
		/// Deletes a <see cref="BroadcastSettings"/> object collection.
		///</summary>
		/// <param name="entityCollection">TList&lt;BroadcastSettings&gt; instance.</param>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual TList<BroadcastSettings> Delete(TList<BroadcastSettings> entityCollection)
		{
			SecurityContext.IsAuthorized("Delete");
			
			if (!entityCollection.IsValid)
			{			
				throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList(entityCollection));
			}
			

			TransactionManager transactionManager = null;
			try
			{
				bool hasTransactionCurrent = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				// All deletes in the collection share one transaction and commit together.
				ConnectionScope.Current.DataProvider.BroadcastSettingsProvider.Delete(transactionManager, entityCollection);
				if (!hasTransactionCurrent)
				{
					if (transactionManager != null && transactionManager.IsOpen)
						transactionManager.Commit();
				}
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}																
			return entityCollection;
		}
		#endregion
		
		#region -- Delete using Key --
		///<summary>
		/// Deletes a <see cref="BroadcastSettings"/> object.
		///</summary>
		///<returns>A boolean indicated whether the record is deleted or not.</returns>
		public bool Delete(BroadcastSettingsKey key)
		{
			// A null key throws NullReferenceException here, before authorization or any
			// transaction.
			return Delete(key.PrimKey);
		}
		
		///<summary>
		/// Deletes a <see cref="BroadcastSettings"/> object.
		///</summary>
		///<returns>A boolean indicated whether the record is deleted or not.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual bool Delete(int primKey)
		{
			SecurityContext.IsAuthorized("Delete");
			
			bool result = false;		
			TransactionManager transactionManager = null;
			try
			{
				// Delete by key has no entity to validate, so authorization is the only check
				// before the provider call.
				bool hasTransactionCurrent = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				result = ConnectionScope.Current.DataProvider.BroadcastSettingsProvider.Delete(transactionManager, primKey);	
				if (!hasTransactionCurrent)
				{
					if (transactionManager != null && transactionManager.IsOpen)
						transactionManager.Commit();
				}
					
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return result;
		}
		#endregion
		#endregion
		
		#region Deep Loading Methods		

		#region DeepLoadByPrimKey

		///<summary>
		/// Deep Loads a <see cref="BroadcastSettings"/> object by PK.
		///</summary>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual BroadcastSettings DeepLoadByPrimKey(int primKey, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoadByPrimKey");
		
			// The value is read but never used. GetByPrimKey and DeepLoad below each open their
			// own transaction scope.
			bool hasTransactionCurrent = ConnectionScope.Current.HasTransaction;
			// Reads at most 10000 rows through GetByPrimKey. This is a separate authorization
			// check from the DeepLoad call below.
			BroadcastSettings entity = GetByPrimKey(primKey);
			// A missing row returns null without deep loading anything.
			if (entity != null)
			{
				DeepLoad(entity, deep, deepLoadType, childTypes);				
			}
			return entity;
		}
		#endregion
		
		#region DeepLoad by Entity
		
		#region DeepLoad by Entity
		///<summary>
		/// Deep Loads the <see cref="BroadcastSettings"/> object.
		/// (Automatic) DeepLoadType is IncludeChildren.
		///</summary>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(BroadcastSettings entity)
		{
			// deep is false, so only the entity's own children are loaded, not their descendants.
			DeepLoad(entity, false, DeepLoadType.IncludeChildren);
		}

		///<summary>
		/// Deep Loads the <see cref="BroadcastSettings"/> object.
		/// (Automatic) DeepLoadType is IncludeChildren.
		///</summary>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(BroadcastSettings entity, bool deep)
		{
			DeepLoad(entity, deep, DeepLoadType.IncludeChildren);
		}

		///<summary>
		/// Deep Loads the <see cref="BroadcastSettings"/> object with criteria based of the child 
		/// Type property array and DeepLoadType.
		///</summary>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(BroadcastSettings entity, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
						
			TransactionManager transactionManager = null;
			try
			{
				// Deep loading is a read, so it uses the no-transaction default and never commits.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// The entity is filled in place, so the caller sees the loaded children on the
				// instance it passed in. If the exception policy swallows a failure, the entity
				// may be only partly loaded.
				ConnectionScope.Current.DataProvider.BroadcastSettingsProvider.DeepLoad(transactionManager, entity, deep, deepLoadType, childTypes);
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
		}
		#endregion	
	
		#endregion		
		#region DeepLoad by EntityCollection

		#region DeepLoad by TList<BroadcastSettings>

		///<summary>
		/// Deep Loads the <see cref="BroadcastSettings"/> object.
		/// (Automatic) DeepLoadType is IncludeChildren.
		///</summary>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<BroadcastSettings> entityCollection)
		{
			DeepLoad(entityCollection, false, DeepLoadType.IncludeChildren);
		}
		
		///<summary>
		/// Deep Loads the <see cref="BroadcastSettings"/> object.
		/// (Automatic) DeepLoadType is IncludeChildren.
		///</summary>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<BroadcastSettings> entityCollection, bool deep)
		{
			DeepLoad(entityCollection, deep, DeepLoadType.IncludeChildren);
		}

		///<summary>
		/// Deep Loads a <see cref="BroadcastSettings"/> object using deep loading mechanism. Uses PK values to lookup for loading.
		///</summary>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<BroadcastSettings> entityCollection, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
			
				TransactionManager transactionManager = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// Children for every entity in the collection are loaded within a single scope.
				ConnectionScope.Current.DataProvider.BroadcastSettingsProvider.DeepLoad(transactionManager, entityCollection, deep, deepLoadType, childTypes);
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}																
		}
		#endregion		
		#endregion
		
		#endregion
		#region Deep Save Methods
		#region DeepSave by Entity method
		///<summary>
		/// Deep Save <see cref="BroadcastSettings"/> object using related property types that meet the 
		/// criteria (DEEP LOADED). Save design is one-on-one and creates a transaction.
		/// (Automatic) DeepSaveType = IncludeChildren.		
		///</summary>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(BroadcastSettings entity)
		{
			return DeepSave(entity, DeepSaveType.IncludeChildren);
		}

		///<summary>
		/// Deep Save <see cref="BroadcastSettings"/> object using related property types that meet the 
		/// criteria (DEEP LOADED). Save design is one-on-one and creates a transaction.
		/// DeepSaveType defined by caller.
		///</summary>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(BroadcastSettings entity, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			if (!entity.IsValid)
			{			
				// Unlike Save, this exception carries no error text. The entity itself is attached
				// for inspection.
				throw new EntityNotValidException(entity, "DeepSave");
			}
		
			bool result = false;
			TransactionManager transactionManager = null;			
			try
			{
				// Same ownership rule: commit only when no transaction existed before this call.
				// Then the entity and all saved children commit or roll back together.
				bool hasTransactionCurrent = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				// childTypes limits which related types are saved. deepSaveType decides how that
				// list is applied.
				result = ConnectionScope.Current.DataProvider.BroadcastSettingsProvider.DeepSave(
					transactionManager, 
					entity, 
					deepSaveType,
					childTypes
					);
				if (!hasTransactionCurrent)
				{
					if (transactionManager != null && transactionManager.IsOpen)
						transactionManager.Commit();
				}
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			// Returns false when the exception policy swallows a failure.
			return result;
		}
		#endregion
		
		
	
		#region DeepSave by EntityCollection method
		///<summary>
		/// Deep Save <see cref="BroadcastSettings"/> object collection.
		/// (Automatic) DeepSaveType = IncludeChildren.
		///</summary>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual bool DeepSave(TList<BroadcastSettings> entityCollection)
		{
			return DeepSave(entityCollection, DeepSaveType.IncludeChildren);
		}

		///<summary>
		/// Deep Save <see cref="BroadcastSettings"/> object collection.
		/// DeepSaveType defined by caller.
		///</summary>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(TList<BroadcastSettings> entityCollection, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			// Any invalid item rejects the whole collection before the transaction opens.
			if (!entityCollection.IsValid)
			{			
				throw new EntityNotValidException(entityCollection, "DeepSave");
			}
			
					
			bool result = false;		
			TransactionManager transactionManager = null;
			try
			{			
				bool hasTransactionCurrent = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				// The whole collection and its children are saved within one transaction.
				result = ConnectionScope.Current.DataProvider.BroadcastSettingsProvider.DeepSave(
					transactionManager,
					entityCollection, 
					deepSaveType,
					childTypes
					);
				if (!hasTransactionCurrent)
				{
					if (transactionManager != null && transactionManager.IsOpen)
						transactionManager.Commit();
				}
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return result;
		}

					
		#endregion	
#endregion
	}
}
