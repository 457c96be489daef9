#region Service using directives

using System;
using System.ComponentModel;
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using Microsoft.Practices.EnterpriseLibrary.Security;

using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;

#endregion

namespace Obrefen.CWW.DiscoveryDb.Services
{	
	///<summary>
	/// This class is the base for the TrapCurrentSettingsService service.
	///</summary>
	[DataObject]
	[CLSCompliant(true)]
	public class TrapCurrentSettingsServiceBase : ServiceBase<TrapCurrentSettings, TrapCurrentSettingsKey>
	{
		#region Security Context
		
		/// <summary>
		/// Static, so every instance of this service and of derived services shares one security
		/// context.
		/// </summary>
		private static SecurityContext<TrapCurrentSettings> securityContext = new SecurityContext<TrapCurrentSettings>();
		
		/// <summary>
		/// Name of the exception handling policy used by every catch block in this class;
		/// DomainUtil.HandleException decides from it whether to rethrow.
		/// </summary>
		private static readonly string layerExceptionPolicy = "NoneExceptionPolicy";
		/// <summary>
		/// False is passed to ValidateOrCreateTransaction by the read and deep load methods.
		/// </summary>
		private static readonly bool noTranByDefault = false;
		/// <summary>
		/// Row cap used by every overload that takes no paging arguments; for example, GetAll()
		/// returns at most 10000 rows even when the table holds more.
		/// </summary>
		private static readonly int defaultMaxRecords = 10000;
		
		///<summary>
		/// Gets the security context in which this service method is executing
		///</summary>
		public static SecurityContext<TrapCurrentSettings> SecurityContext
		{
			// Returns the shared static context that every method checks before touching the data
			// provider.
			get { return TrapCurrentSettingsServiceBase.securityContext; }
		}
		
		#endregion
		
		#region Constructors
		
		///<summary>
		/// Creates an instance of the <see cref="TrapCurrentSettingsServiceBase"/> class.
		///</summary>
		public TrapCurrentSettingsServiceBase()
		{}
		#endregion
		
		#region Factory Methods

		/// <summary>
		/// Creates a new <see cref="TrapCurrentSettings"/> instance with the given values.
		/// </summary>
		/// <param name="newTrapPort">Value for NewTrapPort.</param>
		/// <param name="trapPort">Value for TrapPort.</param>
		/// <param name="trapCommunity">Value for TrapCommunity.</param>
		/// <param name="trapIPAddress">Value for TrapIPAddress.</param>
		/// <param name="trapIPXAddress">Value for TrapIPXAddress.</param>
		public static TrapCurrentSettings CreateTrapCurrentSettings(int newTrapPort, int trapPort, string trapCommunity, string trapIPAddress, string trapIPXAddress)
		{
			// Only sets the five fields; nothing is written to the datasource until Insert or Save
			// is called.
			TrapCurrentSettings current = new TrapCurrentSettings();
			current.NewTrapPort = newTrapPort;			
			current.TrapPort = trapPort;			
			current.TrapCommunity = trapCommunity;			
			current.TrapIPAddress = trapIPAddress;			
			current.TrapIPXAddress = trapIPXAddress;			
			
			// The returned instance has not been validated; IsValid is checked later by Insert,
			// Update, Save and Delete.
			return current;
		}
		
		#endregion	
		
		#region Get/GetByPrimKey/GetAll/Paged/Find methods

        /// <summary>
		/// <para>Gets an entity from the datasource based on its primary key.</para>
		/// </summary>
		/// <param name="key">A <see cref="TrapCurrentSettingsKey"/> instance that points to the entity to get.</param>
		/// <returns>Returns an instance of <see cref="TrapCurrentSettings"/> class that represents the data row pointed by the key.</returns> 
		/// <remarks>Each column in the table that is not a BLOB is loaded.</remarks>
		[DataObjectMethodAttribute(DataObjectMethodType.Select)]
		public override TrapCurrentSettings Get(TrapCurrentSettingsKey key)
		{			
			// A null key throws NullReferenceException here, before any authorization check or
			// transaction.
			return GetByPrimKey(key.PrimKey);
		}
	
		/// <summary>
		/// <para> Gets a TrapCurrentSettings object from the datasource based on its primary key.</para>
		/// </summary>
		///<param name="primKey">The primary key value.</param>
		/// <returns>Returns an instance of <see cref="TrapCurrentSettings"/> class that represents the data row pointed by the key.</returns>
		/// <remarks>Each column in the table that is not a BLOB is loaded.</remarks>
		[DataObjectMethodAttribute(DataObjectMethodType.Select)]
		public virtual TrapCurrentSettings GetByPrimKey(int primKey)
		{
			// The initial -1 is overwritten by the paged overload; only the entity is returned.
			int count = -1;
			// Uses the paged overload with start 0 and a page of defaultMaxRecords (10000 rows).
			return GetByPrimKey(primKey, 0, defaultMaxRecords, out count);
		}

				/// <summary>
		/// Gets a TrapCurrentSettings object from the datasource based on its primary key.
		/// </summary>
		///<param name="primKey">The primary key value.</param>
			/// <param name="start">An <see cref="System.Int32"/> indicating the first row to start retrieving. Can be 0 if recordsets are not needed.</param>
		/// <param name="pageLength">An <see cref="System.Int32"/> indicating how many rows to retrieve.</param>
		/// <param name="totalCount">An <see cref="System.Int32" /> indicating the total number of records in the datasource.</param>
		///<returns>Returns an instance of <see cref="TrapCurrentSettings"/> class that represents the data row pointed by the key.</returns>
		/// <remarks>Each column in the table that is not a BLOB is loaded.</remarks>
		[DataObjectMethodAttribute(DataObjectMethodType.Select)]
		public virtual TrapCurrentSettings GetByPrimKey(int primKey, int start, int pageLength, out int totalCount)
		{	
			// The authorization check comes first, so no transaction is opened before it runs.
			SecurityContext.IsAuthorized("GetByPrimKey");
			// Set before the try so the out parameter is assigned even if the provider throws and
			// the exception is swallowed.
			totalCount = -1;
			TrapCurrentSettings entity = null;	
			TransactionManager transactionManager = null;
			try
			{
				// Reads pass noTranByDefault (false) and never commit, unlike the writes, which
				// call the parameterless overload and commit when they own the transaction.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				entity = ConnectionScope.Current.DataProvider.TrapCurrentSettingsProvider.GetByPrimKey(transactionManager, primKey, start, pageLength, out totalCount);				
			}
			catch(Exception _e)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				// When the policy swallows the exception, the method returns null and totalCount
				// stays -1, so callers cannot tell a failed read from a missing row by the return
				// value alone.
				if (DomainUtil.HandleException(_e, layerExceptionPolicy))
					throw;
			}
			
			return entity;
		}
		
        /// <summary>
		/// <para>Gets all rows from the datasource.</para>
		/// </summary>
		/// <returns>Returns all rows in the datasource.</returns> 
		/// <remarks>Each column in the table that is not a BLOB is loaded.</remarks>
		public override TList<TrapCurrentSettings> GetAll()
		{
			int count = -1;
			// The total count is discarded; use the paged overload to read it.
			return GetAll(0, defaultMaxRecords, out count);
		}
 
		/// <summary>
		/// Gets all rows from the datasource.
		/// </summary> 
		/// <param name="start">An <see cref="System.Int32"/> indicating the first row to start retrieving. Can be 0 if recordsets are not needed.</param>
		/// <param name="pageLength">An <see cref="System.Int32"/> indicating how many rows to retrieve.</param>
		/// <param name="totalCount">An <see cref="System.Int32" /> indicating the total number of records in the datasource.</param>
		/// <returns>Returns all rows in the datasource.</returns>
		/// <remarks>Each column in the table that is not a BLOB is loaded.</remarks>
		public virtual TList<TrapCurrentSettings> GetAll(int start, int pageLength, out int totalCount)
		{
			// Same flow as GetByPrimKey: authorize, then read in a non-default transaction, then
			// roll back and apply the policy on failure.
			SecurityContext.IsAuthorized("GetAll");			
			TList<TrapCurrentSettings> entityList = null;	
			totalCount = -1;
			TransactionManager transactionManager = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				entityList = ConnectionScope.Current.DataProvider.TrapCurrentSettingsProvider.GetAll(transactionManager, start, pageLength, out totalCount);				
			}
			catch(Exception _e)
			{
				// On a swallowed exception the result is null, not an empty list.
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(_e, layerExceptionPolicy))
					throw;
			}
			
			return entityList;
		}
		/// <summary>
		/// <para>Gets a page of rows from the datasource</para>
		/// </summary>
		/// <param name="totalCount">An <see name="System.Int32"/> indicating the total number of records.</param>
		/// <returns>Returns all rows for the specified page.</returns>
		/// <remarks>Each column in the table that is not a BLOB is loaded.</remarks>
		public virtual TList<TrapCurrentSettings> GetPaged(out int totalCount)
		{
			// Null where and order clauses mean an unfiltered, unsorted read of at most 10000
			// rows.
			return GetPaged(null, null, 0, defaultMaxRecords, out totalCount);
		}

		/// <summary>
		/// Gets a page of rows from the datasource
		/// </summary>
		/// <param name="pageLength">An <see cref="System.Int32"/> indicating how many rows to retrieve. Null or 0 to retrieve all items.</param>
		/// <param name="start">An <see cref="System.Int32"/> indicating the first row to start retrieving. Can be 0 if recordsets are not needed.</param>
		/// <param name="totalCount">An <see name="System.Int32"/> indicating the total number of records.</param>
		/// <returns>Returns all rows for the specified page.</returns>
		/// <remarks>Each column in the table that is not a BLOB is loaded.</remarks>
		public virtual TList<TrapCurrentSettings> GetPaged(int start, int pageLength, out int totalCount)
		{
			return GetPaged(null, null, start, pageLength, out totalCount);
		}

		/// <summary>
		/// Retrieves a page of rows from the datasource that matches the <i>WHERE</i> clause's criteria.
		/// </summary>
		/// <param name="whereClause">Specifies a condition to filter the records returned. Specify null of String.Empty to ignore this parameter.</param>
		/// <param name="orderBy">Specifies how to sort the records. Specify null of String.Empty to ignore this parameter.</param>
		/// <param name="start">An <see cref="System.Int32"/> indicating the first row to start retrieving. Can be 0 if recordsets are not needed.</param>
		/// <param name="pageLength">An <see cref="System.Int32"/> indicating how many rows to retrieve. Null or 0 to retrieve all items.</param>
		/// <param name="totalCount">An <see name="System.Int32"/> indicating the total number of records for the query.</param>
		/// <returns>Returns an array of rows.</returns>
		/// <remarks>Each column in the table that is not a BLOB is loaded.</remarks>
		public override TList<TrapCurrentSettings> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			// All GetPaged and GetTotalItems overloads end up in this method, so this is the
			// single authorization point for them.
			SecurityContext.IsAuthorized("GetPaged");			
			TList<TrapCurrentSettings> entityList = null;	
			totalCount = -1;
			TransactionManager transactionManager = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// whereClause and orderBy are passed to the provider as given.
				entityList = ConnectionScope.Current.DataProvider.TrapCurrentSettingsProvider.GetPaged(transactionManager, whereClause, orderBy, start, pageLength, out totalCount);
			}
			catch(Exception _e)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(_e, layerExceptionPolicy))
					throw;
			}
			
			return entityList;
		}
		
		/// <summary>
		/// Retrieves the total number of items without returning a list of TrapCurrentSettings objects based on a where clause.
		/// </summary>
		/// <param name="whereClause">The query's filter clause.</param>
		/// <param name="totalCount">An <see name="System.Int32"/> indicating the total number of items of the query.</param>
		/// <returns>The total number of items for this query.</returns>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// Fetches up to 10000 rows only to obtain the count; the list is dropped, and on a
			// swallowed exception the count stays -1.
			GetPaged(whereClause, null, 0, defaultMaxRecords, out totalCount);
			return totalCount;
		}		

		/// <summary>
		/// <para>Gets rows from the datasource based on a WHERE clause.</para>
		/// </summary>
		/// <param name="whereClause">Contains the WHERE clause to apply to this query.</param>
		/// <returns>Returns the correspondent instance of <see cref="TrapCurrentSettings"/> class.</returns>
		/// <remarks>Operators must be capitalized (OR, AND)</remarks>
		public virtual TList<TrapCurrentSettings> Find(string whereClause)
		{
			int count = -1;
			// Returns at most 10000 matching rows; the count is discarded.
			return Find(whereClause, 0, defaultMaxRecords, out count);
		}

		/// <summary>
		/// <para>Gets rows from the datasource based on a WHERE clause.</para>
		/// </summary>
		/// <param name="whereClause">Contains the WHERE clause to apply to this query.</param>
		/// <returns>Returns the correspondent instance of <see cref="TrapCurrentSettings"/> class.</returns>
		/// <remarks>Operators must be capitalized (OR, AND)</remarks>
		/// <param name="start">An <see cref="System.Int32"/> indicating the first row to start retrieving. Can be 0 if recordsets are not needed.</param>
		/// <param name="pageLength">An <see cref="System.Int32"/> indicating how many rows to retrieve. Null or 0 to retrieve all items.</param>
		/// <param name="totalCount">An <see name="System.Int32"/> indicating the total number of records for the query.</param>
		public override TList<TrapCurrentSettings> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("Find");			
			TList<TrapCurrentSettings> entityList = null;
			totalCount = -1;	
			TransactionManager transactionManager = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// The string where clause is passed to the provider as given; operators must be
				// capitalized as noted above.
				entityList = ConnectionScope.Current.DataProvider.TrapCurrentSettingsProvider.Find(transactionManager, whereClause, start, pageLength, out totalCount);
			}
			catch(Exception _e)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(_e, layerExceptionPolicy))
					throw;
			}
			
			return entityList;
		}
		
		/// <summary>
		/// <para>Gets rows from the datasource based on a parameterized filter.</para>
		/// </summary>
		/// <param name="parameters">Contains the parameters to filter by.</param>
		/// <returns>Returns the correspondent instance of <see cref="TrapCurrentSettings"/> class.</returns>
		public virtual TList<TrapCurrentSettings> Find(SqlFilterParameterCollection parameters)
		{
			return Find(parameters, null);
		}

		/// <summary>
		/// <para>Gets rows from the datasource based on a parameterized filter.</para>
		/// </summary>
		/// <param name="parameters">Contains the parameters to filter by.</param>
		/// <param name="orderBy">Contains the sort criteria.</param>
		/// <returns>Returns the correspondent instance of <see cref="TrapCurrentSettings"/> class.</returns>
		public virtual TList<TrapCurrentSettings> Find(SqlFilterParameterCollection parameters, string orderBy)
		{		
			// Overwritten with -1 by the called overload before any work is done.
			int count = 0;
			return Find(parameters, orderBy, 0, defaultMaxRecords, out count);
		}
		
		/// <summary>
		/// <para>Gets rows from the datasource based on a parameterized filter.</para>
		/// </summary>
		/// <param name="parameters">Contains the parameters to filter by.</param>
		/// <param name="orderBy">Contains the sort criteria.</param>
		/// <param name="start">An <see cref="System.Int32"/> indicating the first row to start retrieving. Can be 0 if recordsets are not needed.</param>
		/// <param name="pageLength">An <see cref="System.Int32"/> indicating how many rows to retrieve. Null or 0 to retrieve all items.</param>
		/// <param name="count">An <see name="System.Int32"/> indicating the total number of records for the query.</param>
		/// <returns>Returns the correspondent instance of <see cref="TrapCurrentSettings"/> class.</returns>
		public virtual TList<TrapCurrentSettings> Find(SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			// Authorized under the same "Find" name as the string filter overload, so one
			// permission covers both filter styles.
			SecurityContext.IsAuthorized("Find");			
			TransactionManager transactionManager = null;
			TList<TrapCurrentSettings> entityList = null;
			
			count = -1;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// Parameterized filtering goes through the provider's SqlFilterParameterCollection
				// overload instead of a raw where clause.
				entityList = ConnectionScope.Current.DataProvider.TrapCurrentSettingsProvider.Find(transactionManager, parameters, orderBy, start, pageLength, out count);
			}
			catch(Exception _e)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(_e, layerExceptionPolicy))
					throw;
			}
			
			return entityList;
		}
   		#endregion Get/GetByPrimKey/GetAll/Paged/Find methods

		#region Insert methods
        /// <summary>
		/// <para>Inserts a TrapCurrentSettings object into the datasource.</para>
		/// </summary>
		/// <param name="entity">A <see cref="TrapCurrentSettings"/>instance.</param>
		/// <returns>Returns a bool indicating if the operation succeeded or failed.</returns> 
		/// <remarks>After Inserting into the datasource, the <see cref="TrapCurrentSettings"/> object will be updated 
		/// in the cache by the dataprovider.</remarks>
		[DataObjectMethodAttribute(DataObjectMethodType.Insert)]
		public override bool Insert(TrapCurrentSettings entity)
		{
			// Authorization precedes validation, so an unauthorized caller is stopped before the
			// entity is inspected.
			SecurityContext.IsAuthorized("Insert");				
			// Validation runs before any transaction is opened, so an invalid entity throws
			// EntityNotValidException with its error text and nothing is written or rolled back.
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Insert", ((IEntity)entity).Error);
			
					bool exists = false;
			TransactionManager transactionManager = null;	
			
			try
			{
				// Captured before the transaction is validated or created, so this call commits
				// only a transaction it started itself; when the caller already holds one,
				// committing is left to the caller.
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();

				// The provider's result is returned as is; it stays false when the exception is
				// swallowed.
				exists = ConnectionScope.Current.DataProvider.TrapCurrentSettingsProvider.Insert(transactionManager, entity);

				// Commits only when this call opened the transaction and it is still open; inside
				// an ambient transaction the insert stays pending until the outer owner commits.
				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception _e)
			{
				// Rolls back whichever transaction is open, including one the caller started, so a
				// failure here also discards the caller's earlier work in that transaction.
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				// The exception is rethrown only when the policy handler asks for it; otherwise
				// the method returns normally with exists still false.
				if (DomainUtil.HandleException(_e, layerExceptionPolicy))
					throw;
			}
			return exists;			
		}
		
        /// <summary>
		/// <para>Inserts a collection of TrapCurrentSettings objects into the datasource within one transaction.</para>
		/// </summary>
		/// <param name="entityCollection">A collection of <see cref="TrapCurrentSettings"/>s.</param>
		/// <returns>The collection of inserted entities.</returns>
		/// <remarks>After Inserting into the datasource, the <see cref="TrapCurrentSettings"/> object will be updated 
		/// in the cache by the dataprovider.</remarks>
		[DataObjectMethodAttribute(DataObjectMethodType.Insert)]
		public virtual TList<TrapCurrentSettings> Insert(TList<TrapCurrentSettings> entityCollection)
		{			
			SecurityContext.IsAuthorized("Insert");				
			// The collection is validated as a whole; one invalid item rejects the entire batch,
			// and the errors from every item are gathered into the exception.
			if (!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "Insert", Obrefen.CWW.DiscoveryDb.Services.DomainUtil.GetErrorsFromList<TrapCurrentSettings>(entityCollection));
				
			TransactionManager transactionManager = null;
			
			try
			{
				// Checked before the transaction is created so the whole batch commits at once
				// only when this call owns the transaction.
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				
				ConnectionScope.Current.DataProvider.TrapCurrentSettingsProvider.Insert(transactionManager, entityCollection);
				
				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception _e)
			{			
				// A failure on any item rolls back every insert in the batch made in this
				// transaction.
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(_e, layerExceptionPolicy))
					throw;
			}
			
			// Returns the same collection that was passed in, even when the exception was
			// swallowed, so the return value does not signal success.
			return entityCollection;
		}

		#endregion
		
		#region Update methods
        /// <summary>
		/// <para>Updates the values of a TrapCurrentSettings object from the datasource.</para>
		/// </summary>
		/// <param name="entity">An instance of the class that inherits <see cref="TrapCurrentSettings"/>.</param>
		/// <returns>Returns a bool indicating if the operation succeeded or failed.</returns> 
		/// <remarks>After updating the datasource, the <see cref="TrapCurrentSettings"/> object will be updated 
		/// in the cache by the dataprovider.</remarks>
		[DataObjectMethodAttribute(DataObjectMethodType.Update)]
		public override bool Update(TrapCurrentSettings entity)
		{
			SecurityContext.IsAuthorized("Update");

			// Validation runs before the transaction is opened, as in Insert.
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Update", ((IEntity)entity).Error);
				
					bool exists = false;
			TransactionManager transactionManager = null;	
			
			try
			{
				// As with Insert, commit ownership depends on whether a transaction already
				// existed.
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();

				// The result is the provider's return value; false when the exception is
				// swallowed.
				exists = ConnectionScope.Current.DataProvider.TrapCurrentSettingsProvider.Update(transactionManager, entity);

				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception _e)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(_e, layerExceptionPolicy))
					throw;
			}
			return exists;
		}
		
        /// <summary>
		/// <para>Updates the values of a TrapCurrentSettings collection from the datasource within one transaction.</para>
		/// </summary>
		/// <param name="entityCollection">A collection of <see cref="TrapCurrentSettings"/>s.</param>
		/// <returns>Returns a bool indicating if the operation succeeded or failed.</returns> 
		/// <remarks>After updating the datasource, the <see cref="TrapCurrentSettings"/> object will be updated 
		/// in the cache by the dataprovider.</remarks>
		[DataObjectMethodAttribute(DataObjectMethodType.Update)]
		public virtual TList<TrapCurrentSettings> Update(TList<TrapCurrentSettings> entityCollection)
		{
			SecurityContext.IsAuthorized("Update");

			// One invalid entity rejects the whole collection before anything is written.
			if (!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "Update", Obrefen.CWW.DiscoveryDb.Services.DomainUtil.GetErrorsFromList<TrapCurrentSettings>(entityCollection));
				
			TransactionManager transactionManager = null;
			
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();

				ConnectionScope.Current.DataProvider.TrapCurrentSettingsProvider.Update(transactionManager, entityCollection);

				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception _e)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(_e, layerExceptionPolicy))
					throw;
			}
			
			// The input collection is returned whether or not the update succeeded.
			return entityCollection;
		}
   		#endregion

		#region Save methods
		/// <summary>
		/// <para>Saves a TrapCurrentSettings based on its modified status.</para>
		/// </summary>
		/// <param name="entity">A <see cref="TrapCurrentSettings"/> instance.</param>
		/// <returns>Returns the saved <see cref="TrapCurrentSettings"/> instance.</returns>
		/// <remarks>
		///	On update, after saving into the datasource, the <see cref="TrapCurrentSettings"/> object will be updated 
		/// in the cache by the Dataprovider.
		///	</remarks>
		[DataObjectMethodAttribute(DataObjectMethodType.Update)]
		public override TrapCurrentSettings Save(TrapCurrentSettings entity)
		{
			SecurityContext.IsAuthorized("Save");		
			// Validation precedes the transaction, so an invalid entity leaves the datasource
			// untouched.
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Save", ((IEntity)entity).Error);
			
			TransactionManager transactionManager = null;	
			
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				
				// The provider decides between insert, update or delete from the entity's modified
				// state.
				ConnectionScope.Current.DataProvider.TrapCurrentSettingsProvider.Save(transactionManager, entity);
				
				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception _e)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(_e, layerExceptionPolicy))
					throw;
			}
			
			// The same instance is returned whether or not the save succeeded; changes made by the
			// provider are visible through it.
			return entity;
		}
		
		/// <summary>
		/// <para>Saves all TrapCurrentSettings objects in the collection based on their modified status.</para>
		/// </summary>
		/// <param name="entityCollection">A collection of <see cref="TrapCurrentSettings"/> instances.</param>
		/// <returns>Returns the saved <see cref="TrapCurrentSettings"/> collection.</returns>
		/// <remarks>
		/// On update, after saving into the datasource, the <see cref="TrapCurrentSettings"/> object will be updated 
		/// in the cache by the Dataprovider.
		/// </remarks>
		[DataObjectMethodAttribute(DataObjectMethodType.Update)]
		public virtual TList<TrapCurrentSettings> Save(TList<TrapCurrentSettings> entityCollection)
		{
			SecurityContext.IsAuthorized("Save");
			// One invalid entity rejects the whole batch before any row is saved.
			if (!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "Save", Obrefen.CWW.DiscoveryDb.Services.DomainUtil.GetErrorsFromList<TrapCurrentSettings>(entityCollection));
				
			TransactionManager transactionManager = null;
			
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();

				// Every entity is saved in the same transaction, so a failure rolls back the
				// entire batch when this call owns it.
				ConnectionScope.Current.DataProvider.TrapCurrentSettingsProvider.Save(transactionManager, entityCollection);

				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch (Exception _e)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(_e, layerExceptionPolicy))
					throw;
			}
			// Returns the input collection even when the exception was swallowed.
			return entityCollection;
		}
		#endregion
		
		#region Delete methods
		
		/// <summary>
		/// <para>Deletes a row from the datasource.</para>
		/// </summary>
		/// <param name="entity">A <see cref="TrapCurrentSettings"/> instance.</param>
		/// <returns>Returns a bool indicating if the operation succeeded or failed.</returns> 
		/// <exception cref="DbException"/>
		/// <remarks>
		/// After deleting the data from the datasource, the <see cref="TrapCurrentSettings"/> object will be removed from the cache.
		/// </remarks>
		[DataObjectMethodAttribute(DataObjectMethodType.Delete)]
		public override bool Delete(TrapCurrentSettings entity)
		{
			SecurityContext.IsAuthorized("Delete");
			// The entity must pass validation even to be deleted; an invalid one throws before a
			// transaction opens.
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Delete", ((IEntity)entity).Error);
				
					bool exists = false;
			TransactionManager transactionManager = null;	
			
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();

				// The result is the provider's return value, false when the exception is
				// swallowed.
				exists = ConnectionScope.Current.DataProvider.TrapCurrentSettingsProvider.Delete(transactionManager, entity);

				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception _e)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(_e, layerExceptionPolicy))
					throw;
			}
			return exists;
		}
		
		/// <summary>
		/// <para>Deletes a list of <see cref="TrapCurrentSettings"/> objects from the datasource.</para>
		/// </summary>
		/// <param name="entityCollection">A collection of <see cref="TrapCurrentSettings"/>s.</param>
		/// <returns>Returns true or throws an Exception.</returns> 
		/// <exception cref="DbException"/>
		/// <remarks>
		///	After deleting the data from the datasource, the <see cref="TrapCurrentSettings"/> object will be removed from the cache.
		/// </remarks>
		[DataObjectMethodAttribute(DataObjectMethodType.Delete)]
		public virtual TList<TrapCurrentSettings> Delete(TList<TrapCurrentSettings> entityCollection)
		{
			SecurityContext.IsAuthorized("Delete");		
			// One invalid entity stops the whole delete before any row is removed.
			if (!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "Delete", Obrefen.CWW.DiscoveryDb.Services.DomainUtil.GetErrorsFromList<TrapCurrentSettings>(entityCollection));
			
			TransactionManager transactionManager = null;
			
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				
				// All rows are deleted inside one transaction, so a failure partway through rolls
				// back the earlier deletes when this call owns the transaction.
				ConnectionScope.Current.DataProvider.TrapCurrentSettingsProvider.Delete(transactionManager, entityCollection);
									
				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch (Exception _e)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(_e, layerExceptionPolicy))
					throw;
			}
			
			// The input collection is returned, not a success flag.
			return entityCollection;
		}

      /// <summary>
		/// <para>Deletes a row from the datasource by primary key.</para>
		/// </summary>
		/// <param name="key">A <see cref="TrapCurrentSettingsKey"/> instance that points to the entity to delete.</param>
		/// <returns>Returns true indicating if the operation succeeded or not, otherwise an Exception will be thrown.</returns> 
		/// <exception cref="DbException"/>
		/// <remarks>
		/// After deleting the data from the datasource, the <see cref="TrapCurrentSettings"/> object will be removed from the cache.
		/// </remarks>
		public bool Delete(TrapCurrentSettingsKey key)
		{
			// A null key throws NullReferenceException here, before authorization.
			return Delete(key.PrimKey);
		}
		
		/// <summary>
		/// <para>Deletes a row from the datasource by primary key.</para>
		/// </summary>
		/// <returns>Returns true indicating if the operation succeeded or not, otherwise an Exception will be thrown.</returns> 
		/// <exception cref="DbException"/>
		/// <remarks>
		/// After deleting the data from the datasource, the <see cref="TrapCurrentSettings"/> object will be removed from the cache.
		/// </remarks>
		[DataObjectMethodAttribute(DataObjectMethodType.Delete)]
		public virtual bool Delete(int primKey)
		{
			// Deleting by key does not load or validate the entity; only the key value is sent to
			// the provider.
			SecurityContext.IsAuthorized("Delete");
			
			bool retVal = false;
			TransactionManager transactionManager = null;	
			
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();

				// False when the provider reports nothing deleted or the exception is swallowed.
				retVal = ConnectionScope.Current.DataProvider.TrapCurrentSettingsProvider.Delete(transactionManager, primKey);

				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch(Exception _e)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(_e, layerExceptionPolicy))
					throw;
			}
			return retVal;
		}
		#endregion		
		
		#region DeepLoad methods
		
		/// <summary>
		/// <para>Deep loads the <see cref="TrapCurrentSettings"/> object with criteria based on the child 
		/// Property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.</para>
		/// </summary>
		/// <param name="primKey">The primary key value.</param>
		/// <param name="deep">If true if full load.</param>
		/// <param name="deepLoadType"><see cref="DeepLoadType"/> enumeration indicating the deep load type.</param>
		/// <param name = "childTypes">An array of types indicating which child Property collections to deep load.</param>
		/// <returns>Returns an instance of the <see cref="TrapCurrentSettings"/> object.</returns>
		/// <remarks>
		///	This method will deep load the Property collections of the Entity based on the deepLoadType:
		/// <see cref="DeepLoadType.IncludeChildren"/> or <see cref="DeepLoadType.ExcludeChildren"/>.
		///	If IncludeChildren, only included child property collections that match up to a 
		/// property name included in the Type array.
		///	If ExcludeChildren, only child property collections that do not match up to a 
		///	property name in the List[Type][] array will be loaded.
		/// </remarks>
		[DataObjectMethodAttribute(DataObjectMethodType.Select)]
		
		public virtual TrapCurrentSettings DeepLoadByPrimKey(int primKey, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			// Authorized as DeepLoadByPrimKey; the inner GetByPrimKey and DeepLoad calls also
			// check their own authorization names.
			SecurityContext.IsAuthorized("DeepLoadByPrimKey");
			bool isTransaction = ConnectionScope.Current.HasTransaction;
			
				// Loaded through the public GetByPrimKey, which uses its own transaction handling
				// and exception policy.
				TrapCurrentSettings entity = GetByPrimKey(primKey);
			
			// A missing row, or a read failure swallowed by the policy, returns null without a
			// deep load.
			if (entity != null)
			{
				// The deep load is a separate call with its own transaction and exception
				// handling, so a failure here can leave the entity loaded only shallowly.
				DeepLoad(entity, deep, deepLoadType, childTypes);
			}
			
			return entity;
		}


		/// <summary>
		/// <para>Deep Loads the <see cref="TrapCurrentSettings"/>object with criteria based on the child 
		/// Property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.</para>
		/// </summary>
		///	<param name="entity"><see cref="TrapCurrentSettings"/> instance.</param>
		[DataObjectMethodAttribute(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TrapCurrentSettings entity)
		{
			// ExcludeChildren with an empty type array excludes no child collections, so all are
			// considered, at one level only because deep is false.
			DeepLoad(entity, false, DeepLoadType.ExcludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// <para>Deep Loads the <see cref="TrapCurrentSettings"/>object with criteria based on the child 
		/// Property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.</para>
		/// </summary>
		/// <param name="entity"><see cref="TrapCurrentSettings"/> instance.</param>
		/// <param name="deep">If true if full load.</param>
		[DataObjectMethodAttribute(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TrapCurrentSettings entity, bool deep)
		{
			// Same defaults as above, but the caller chooses whether the load recurses.
			DeepLoad(entity, deep, DeepLoadType.ExcludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// <para>Deep Loads the <see cref="TrapCurrentSettings"/> object with criteria based on the child 
		/// Property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.</para>
		/// </summary>
		/// <param name="entity"><see cref="TrapCurrentSettings"/> instance.</param>
		/// <param name="deep">If true is full deepload.</param>
		/// <param name="deepLoadType"><see cref="DeepLoadType"/> enumeration indicating the deep load type.</param>
		/// <param name="childTypes">Type array of child propetries to deep load.</param>
		[DataObjectMethodAttribute(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TrapCurrentSettings entity, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			// Deep loads read in the same non-default transaction mode as the Get methods.
			SecurityContext.IsAuthorized("DeepLoad");
			TransactionManager transactionManager = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// The entity is filled in place; nothing is returned.
				ConnectionScope.Current.DataProvider.TrapCurrentSettingsProvider.DeepLoad(transactionManager, entity, deep, deepLoadType, childTypes);
			}
			catch (Exception _e)
			{
				// When the policy swallows the exception, the entity may be partly loaded.
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(_e, layerExceptionPolicy))
					throw;
			}

		}

		/// <summary>
		/// <para>Deep Loads the <see cref="TrapCurrentSettings"/> collection with criteria based on the child 
		/// Property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.</para>
		/// </summary>
		/// <param name="entityCollection">A collection of <see cref="TrapCurrentSettings"/> instances.</param>
		[DataObjectMethodAttribute(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<TrapCurrentSettings> entityCollection)
		{
			// Excludes no child collection types and loads one level, with deep set to false.
			DeepLoad(entityCollection, false, DeepLoadType.ExcludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// <para>Deep Loads the <see cref="TrapCurrentSettings"/> collection with criteria based on the child 
		/// Property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.</para>
		/// </summary>
		/// <param name="entityCollection">A collection of <see cref="TrapCurrentSettings"/> instances.</param>
		/// <param name="deep">If true if full load.</param>
		[DataObjectMethodAttribute(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<TrapCurrentSettings> entityCollection, bool deep)
		{
			// Same defaults; the caller picks whether to recurse.
			DeepLoad(entityCollection, deep, DeepLoadType.ExcludeChildren, System.Type.EmptyTypes);
		}
		

		/// <summary>
		/// <para>Deep Loads the <see cref="TrapCurrentSettings"/> object with criteria based on the child 
		/// Property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.</para>
		/// </summary>
		/// <param name="entityCollection"><see cref="TrapCurrentSettings"/> instance.</param>
		/// <param name="deep">If true is full deepload.</param>
		/// <param name="deepLoadType"><see cref="DeepLoadType"/> enumeration indicating the deep load type.</param>
		/// <param name="childTypes">Type array of child propetries to deep load.</param>
		[DataObjectMethodAttribute(DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<TrapCurrentSettings> entityCollection, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
			TransactionManager transactionManager = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// Every entity in the collection is filled in place within one transaction.
				ConnectionScope.Current.DataProvider.TrapCurrentSettingsProvider.DeepLoad(transactionManager, entityCollection, deep, deepLoadType, childTypes);
			}
			catch (Exception _e)
			{
				// A swallowed exception may leave some entities loaded and others not.
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(_e, layerExceptionPolicy))
					throw;
			}		
		}
				
		#endregion
				
		#region DeepSave Methods

		/// <summary>
		/// Deep Save the entire object graph of the TrapCurrentSettings object with criteria based on a passed
		/// property name.
		/// </summary>
		/// <param name="entity"><see cref="TrapCurrentSettings"/> instance.</param>
		[DataObjectMethodAttribute(DataObjectMethodType.Update)]
		public override bool DeepSave(TrapCurrentSettings entity)
		{
			// ExcludeChildren with no types means no child collection is excluded from the save.
			return DeepSave(entity, DeepSaveType.ExcludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// Deep Save the entire object graph of the TrapCurrentSettings object with criteria based on a passed
		/// property name.
		/// </summary>
		/// <param name="entity"><see cref="TrapCurrentSettings"/> instance.</param>
		/// <param name="deepSaveType"><see cref="DeepSaveType"/> instance.</param>
		/// <param name="childTypes">Type array of child propetries to deep load.</param>
		[DataObjectMethodAttribute(DataObjectMethodType.Update)]
		public override bool DeepSave(TrapCurrentSettings entity, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			// This validation error carries no error text, unlike the ones thrown by Save and
			// Insert.
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "DeepSave");
			
			bool acceptChanges = false;
			
			TransactionManager transactionManager = null;
			
			try
			{
				// Read before the transaction is created so only a transaction started here is
				// committed.
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				
				// The whole object graph is saved inside one transaction; a failure in any child
				// rolls back the parent as well.
				acceptChanges = ConnectionScope.Current.DataProvider.TrapCurrentSettingsProvider.DeepSave(transactionManager, entity, deepSaveType, childTypes);
				
				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			
			catch (Exception _e)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(_e, layerExceptionPolicy))
					throw;
			}
			// False when the provider reports no accepted changes or when the exception was
			// swallowed.
			return acceptChanges;
		}
		
		/// <summary>
		/// Deep Save the entire object graph of the TrapCurrentSettings object with criteria based on a passed
		/// property name.
		/// </summary>
		/// <param name="entityCollection"><see cref="TrapCurrentSettings"/> instance.</param>
		[DataObjectMethodAttribute(DataObjectMethodType.Update)]
		public virtual bool DeepSave(TList<TrapCurrentSettings> entityCollection)
		{
			// Defaults to no excluded child types, as in the single entity overload.
			return DeepSave(entityCollection, DeepSaveType.ExcludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// Deep Save the entire object graph of the  TrapCurrentSettings object with criteria based on a passed
		/// property name.
		/// </summary>
		/// <param name="entityCollection"><see cref="TrapCurrentSettings"/> instance.</param>
		/// <param name="deepSaveType"><see cref="DeepSaveType"/> instance.</param>
		/// <param name="childTypes">Type array of child propetries to deep load.</param>
		[DataObjectMethodAttribute(DataObjectMethodType.Update)]
		public override bool DeepSave(TList<TrapCurrentSettings> entityCollection, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			
			// One invalid entity rejects the whole collection before any graph is saved.
			if (!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "DeepSave");
			
			bool acceptChanges = false;
			TransactionManager transactionManager = null;

			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				
				// All graphs in the collection are saved in one transaction, so they commit or
				// roll back together when this call owns it.
				acceptChanges = ConnectionScope.Current.DataProvider.TrapCurrentSettingsProvider.DeepSave(transactionManager, entityCollection, deepSaveType, childTypes);

				if (!hasTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}

			catch (Exception _e)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(_e, layerExceptionPolicy))
					throw;
			}
			// A single flag for the whole collection; false also covers a swallowed exception.
			return acceptChanges;
		}
		#endregion
	} // end class
} // end namespace
