using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Data.SqlTypes;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
namespace Obrefen.CWW.DiscoveryDb.Services
{
	/// <summary>
	///		Service layer for the SystemDefaults table.
	///	</summary>
	[DataObject, CLSCompliant(true)]
	public class SystemDefaultsServiceBase : ServiceBase<SystemDefaults, SystemDefaultsKey>
	{
		#region Standard Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="SystemDefaultsServiceBase"/> class.
		/// </summary>
		public SystemDefaultsServiceBase() : base(){}

		#endregion Standard Constructors

		#region Factory Methods

		/// <summary>
		///	CreateSystemDefaults
		/// </summary>
		public static SystemDefaults CreateSystemDefaults(string sd_name, string sd_value, string sd_type)
		{
			// Only name, value and type are set; the id is left at its default, so the new entity
			// is treated as unsaved until Insert or Save assigns it.
			var _systemDefaults = new SystemDefaults();
			_systemDefaults.Sd_name  = sd_name;
			_systemDefaults.Sd_value  = sd_value;
			_systemDefaults.Sd_type  = sd_type;
			return _systemDefaults;
		}

		#endregion Factory Methods

		#region Security Context

		/// <summary>
		/// One security context is shared by all instances and threads, because it is static and
		/// set once when the class is first used.
		/// </summary>
		private static SecurityContext<SystemDefaults> securityContext = new SecurityContext<SystemDefaults>();

		/// <summary>
		/// Gets the security rule context for this instance.
		/// </summary>
		public static SecurityContext<SystemDefaults> SecurityContext
		{
			get{ return securityContext; }
		}
		#endregion Security Context

		#region Layer support

		/// <summary>
		/// Name of the exception-handling policy that every method in this class passes to
		/// DomainUtil.HandleException; that policy decides whether each caught exception is
		/// rethrown.
		/// </summary>
		private static readonly string layerExceptionPolicy = "NoneExceptionPolicy";

		/// <summary>
		/// Read methods pass this to ValidateOrCreateTransaction; false means reads do not start a
		/// transaction of their own.
		/// </summary>
		private static readonly Boolean noTranByDefault = false;

		/// <summary>
		/// Upper bound on rows returned by the overloads that take no paging arguments; with start
		/// 0, at most 10000 rows come back even when more match.
		/// </summary>
		private static readonly int defaultMaxRecords = 10000;

		#endregion Layer support

		#region Get By Index Methods
		
		#region GetBySd_id

		/// <summary>
		/// Gets an instance of SystemDefaults from the SystemDefaults table.
		///	</summary>
		/// <param name="key">The primary key of the row.</param>
		/// <returns>An instance of the SystemDefaults class if the primary key has
		/// corresponding data in the data store.  If the primary key
		/// does not represent a valid record then the method returns
		///	a <see langword="null"></see> reference.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public override SystemDefaults Get(SystemDefaultsKey key)
		{
			// Key-based lookup delegates to the id lookup, so it gets the same authorization name,
			// "GetBySd_id", and the same transaction handling.
			return GetBySd_id(key.Sd_id);
		}
		#endregion
		
		#region GetBySd_name

		/// <summary>
		/// Gets an instance of the SystemDefaults class from the SystemDefaults table.
		///	</summary>
		/// <param name="sd_name">Contains key to locate system default value by name.</param>
		/// <returns>An instance of the SystemDefaults class if the primary key has
		/// corresponding data in the data store.  If the primary key
		/// does not represent a valid record then the method returns
		///	a <see langword="null"></see> reference.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual SystemDefaults GetBySd_name(string sd_name)
		{
			Int32 count = -1;
			// A single lookup by name still goes through the paged overload, with start 0 and a
			// page of at most defaultMaxRecords; the count that comes back is discarded.
			return GetBySd_name(sd_name, 0, defaultMaxRecords, out count);
		}
		
		/// <summary>
		/// Gets an instance of the SystemDefaults class from the SystemDefaults table.
		///	</summary>
		/// <param name="sd_name">Contains key to locate system default value by name.</param>
		/// <param name="start">Start index.</param>
		/// <param name="pageLength">Number items to return.</param>
		/// <param name="totalCount">The total number of items in the datasource.</param>
		/// <returns>An instance of the SystemDefaults class if the primary key has
		/// corresponding data in the data store.  If the primary key
		/// does not represent a valid record then the method returns
		///	a <see langword="null"></see> reference.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual SystemDefaults GetBySd_name(string sd_name, int start, int pageLength, out int totalCount)
		{
			// Authorization is checked before any data access and outside the try block, so a
			// denial is never routed through the exception policy or swallowed by it.
			SecurityContext.IsAuthorized("GetBySd_name");
			// totalCount is set before the try so the out parameter is definitely assigned even
			// when the provider call fails and the exception is swallowed.
			totalCount = -1;
			SystemDefaults _systemDefaults = null;
			TransactionManager _transactionManager = null;
			try
			{
				// Reads pass noTranByDefault, which is false, so a lookup runs without its own
				// transaction unless one is already active on the connection scope.
				_transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_systemDefaults = ConnectionScope.Current.DataProvider.SystemDefaultsProvider.GetBySd_name(_transactionManager,  sd_name, start, pageLength, out totalCount);
			}
			catch (Exception exc)
			{
				// The IsOpen check keeps Rollback from being called on a transaction that was
				// never started or has already ended, for example when ValidateOrCreateTransaction
				// itself threw.
				if (_transactionManager != null && _transactionManager.IsOpen)
					_transactionManager.Rollback();
						
				// HandleException decides whether the exception propagates: when it returns true
				// the original is rethrown with its stack intact, otherwise the error is swallowed
				// and the method returns null with totalCount left at the value set before the
				// provider call failed.
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			return _systemDefaults;
		}
		#endregion
		
		#region GetBySd_id

		/// <summary>
		/// Gets an instance of the SystemDefaults class from the SystemDefaults table.
		///	</summary>
		/// <param name="sd_id">Primary key table column.</param>
		/// <returns>An instance of the SystemDefaults class if the primary key has
		/// corresponding data in the data store.  If the primary key
		/// does not represent a valid record then the method returns
		///	a <see langword="null"></see> reference.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual SystemDefaults GetBySd_id(int sd_id)
		{
			Int32 count = -1;
			return GetBySd_id(sd_id, 0, defaultMaxRecords, out count);
		}
		
		/// <summary>
		/// Gets an instance of the SystemDefaults class from the SystemDefaults table.
		///	</summary>
		/// <param name="sd_id">Primary key table column.</param>
		/// <param name="start">Start index.</param>
		/// <param name="pageLength">Number items to return.</param>
		/// <param name="totalCount">The total number of items in the datasource.</param>
		/// <returns>An instance of the SystemDefaults class if the primary key has
		/// corresponding data in the data store.  If the primary key
		/// does not represent a valid record then the method returns
		///	a <see langword="null"></see> reference.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual SystemDefaults GetBySd_id(int sd_id, int start, int pageLength, out int totalCount)
		{
			// The authorization check uses the method's own name as the rule key, so renaming the
			// string changes which rule applies.
			SecurityContext.IsAuthorized("GetBySd_id");
			totalCount = -1;
			SystemDefaults _systemDefaults = null;
			TransactionManager _transactionManager = null;
			try
			{
				// Same read pattern as the lookup by name: no new transaction is created unless
				// one already exists.
				_transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_systemDefaults = ConnectionScope.Current.DataProvider.SystemDefaultsProvider.GetBySd_id(_transactionManager,  sd_id, start, pageLength, out totalCount);
			}
			catch (Exception exc)
			{
				if (_transactionManager != null && _transactionManager.IsOpen)
					_transactionManager.Rollback();
						
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			return _systemDefaults;
		}
		#endregion
		
		#endregion Get By Index Methods
		
		#region Get Methods

		#region GetAll

        /// <summary>
		/// Gets all rows from the SystemDefaults table.
		/// </summary>
		/// <returns>A <see cref="TList"/> of SystemDefaults.</returns>
		public override TList<SystemDefaults> GetAll()
		{
			Int32 count = -1;
			return GetAll(0, defaultMaxRecords, out count);
			}
	
		/// <summary>
		/// Gets all rows from the SystemDefaults table.
		/// </summary>
		/// <param name="start">Start index.</param>
		/// <param name="pageLength">Number items to return.</param>
		/// <param name="totalCount">The total number of items in the datasource.</param>
		/// <returns>A <see cref="TList"/> of SystemDefaults.</returns>
		public virtual TList<SystemDefaults> GetAll(int start, int pageLength, out int totalCount)
		{
			// Authorized as "GetAll" even when called from the parameterless overload.
			SecurityContext.IsAuthorized("GetAll");
			TList<SystemDefaults> _systemDefaultsCollection = null;
			totalCount = -1;
			TransactionManager _transactionManager = null;
			
			try
			{
				_transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_systemDefaultsCollection = ConnectionScope.Current.DataProvider.SystemDefaultsProvider.GetAll(_transactionManager,  start, pageLength, out totalCount);
			}
			catch (Exception exc)
			{
				if (_transactionManager != null && _transactionManager.IsOpen)
					_transactionManager.Rollback();
						
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			return _systemDefaultsCollection;
		}

		#endregion

		#region GetPaged
		
		/// <summary>
		/// Gets All rows from the SystemDefaults table.
		/// </summary>
		/// <param name="totalCount">out parameter to get total records for query</param>
		/// <returns>A <see cref="TList"/> of SystemDefaults objects.</returns>
		public virtual TList<SystemDefaults> GetPaged(out int totalCount)
		{
			// Null filter and null order mean every row, limited to the first defaultMaxRecords.
			return GetPaged(null, null, 0, defaultMaxRecords, out totalCount);
		}
		
		/// <summary>
		/// Gets All rows from the SystemDefaults table.
		/// </summary>
		/// <param name="start">Start index.</param>
		/// <param name="totalCount">out parameter to get total records for query</param>
		/// <param name="pageLength">Number items to return.</param>
		/// <returns>A <see cref="TList"/> of SystemDefaults objects.</returns>
		public virtual TList<SystemDefaults> GetPaged(int start, int pageLength, out int totalCount)
		{
			return GetPaged(null, null, start, pageLength, out totalCount);
		}
				
		/// <summary>
		/// Retrieves a page of rows from the provider using the specified paging information and search conditions.
		/// </summary>
		/// <param name="whereClause">SqlFilter to be used</param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the result set (for example, "FirstName DESC, SalesYTD"). This parameter can be <see langword="null"/> .</param>
		/// <param name="start">Start index.</param>
		/// <param name="pageLength">Number items to return.</param>
		/// <param name="totalCount">out parameter to get total records for query</param>
		/// <returns>A <see cref="TList{SystemDefaults}"/> of SystemDefaults objects.</returns>
		public override TList<SystemDefaults> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			// Both whereClause and orderBy are passed to the provider unchanged; this layer does
			// not validate them.
			SecurityContext.IsAuthorized("GetPaged");
			TList<SystemDefaults> _systemDefaultsCollection = null;
			totalCount = -1;
			TransactionManager _transactionManager = null;
			
			try
			{
				_transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_systemDefaultsCollection = ConnectionScope.Current.DataProvider.SystemDefaultsProvider.GetPaged(_transactionManager,  whereClause, orderBy, start, pageLength, out totalCount);
			}
			catch (Exception exc)
			{
				if (_transactionManager != null && _transactionManager.IsOpen)
					_transactionManager.Rollback();
						
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			return _systemDefaultsCollection;
		}

		#endregion
		
		#region GetTotalItems
		/// <summary>
		/// Gets All rows from the SystemDefaults table.
		/// </summary>
		/// <param name="whereClause">Query expression</param>
		/// <param name="totalCount">out parameter to get total records for query</param>
		/// <returns>total records.</returns>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// A full page is fetched only to obtain the count, and the rows are thrown away; when
			// the exception policy swallows an error, the returned count is -1.
			GetPaged(whereClause, null, 0, defaultMaxRecords, out totalCount);
			return totalCount;
		}
		#endregion
	
		#region Find
		
		/// <summary>
		/// Finds rows from the SystemDefaults table.
		/// </summary>
		/// <param name="whereClause">SqlFilter to be used</param>
		/// <returns>A <see cref="TList"/> of SystemDefaults objects.</returns>
		public virtual TList<SystemDefaults> Find(string whereClause)
		{
			Int32 count = -1;
			// Uses the string-filter overload, which authorizes as "Find".
			return Find(whereClause, 0, defaultMaxRecords, out  count);
		}
			
		/// <summary>
		/// Finds rows from the SystemDefaults table.
		/// </summary>
		/// <param name="whereClause">SqlFilter to be used</param>
		/// <param name="start">Start index.</param>
		/// <param name="pageLength">Number items to return.</param>
		/// <param name="totalCount">out parameter to get total records for query</param>
		/// <returns>A <see cref="TList{SystemDefaults}"/> of SystemDefaults objects.</returns>
		public override TList<SystemDefaults> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("Find");
			TList<SystemDefaults> _systemDefaultsCollection = null;
			totalCount = -1;
			TransactionManager _transactionManager = null;
			
			try
			{
				_transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_systemDefaultsCollection = ConnectionScope.Current.DataProvider.SystemDefaultsProvider.Find(_transactionManager,  whereClause, start, pageLength, out totalCount);
			}
			catch (Exception exc)
			{
				if (_transactionManager != null && _transactionManager.IsOpen)
					_transactionManager.Rollback();
						
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			return _systemDefaultsCollection;
		}
		
		/// <summary>
		/// Finds rows from the SystemDefaults table.
		/// </summary>
		/// <param name="parameters">SqlFilterParameterCollection filter values to be used</param>
		/// <returns>A <see cref="TList{SystemDefaults}"/> of SystemDefaults objects.</returns>
		public virtual TList<SystemDefaults> Find(SqlFilterParameterCollection parameters)
		{
			return Find(parameters, null);
		}
		
		/// <summary>
		/// Finds rows from the SystemDefaults table.
		/// </summary>
		/// <param name="parameters">SqlFilterParameterCollection filter values to be used</param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the result set (for example, "FirstName DESC, SalesYTD"). This parameter can be <see langword="null"/> .</param>
		/// <returns>A <see cref="TList{SystemDefaults}"/> of SystemDefaults objects.</returns>
		public virtual TList<SystemDefaults> Find(SqlFilterParameterCollection parameters, string orderBy)
		{
			// Starts at 0 rather than -1 like the other wrappers, but the called overload
			// overwrites it anyway.
			Int32 count = 0;
			return Find(parameters, orderBy, 0, defaultMaxRecords, out count);
		}
	
		
		/// <summary>
		/// Finds rows from the SystemDefaults table.
		/// </summary>
		/// <param name="parameters">SqlFilterParameterCollection filter values to be used</param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the result set (for example, "FirstName DESC, SalesYTD"). This parameter can be <see langword="null"/> .</param>
		/// <param name="start">Start index.</param>
		/// <param name="pageLength">Number items to return.</param>
		/// <returns>A <see cref="TList{SystemDefaults}"/> of SystemDefaults objects.</returns>
		public virtual TList<SystemDefaults> Find(SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SecurityContext.IsAuthorized("Find");
			TransactionManager _transactionManager = null;
			TList<SystemDefaults> _systemDefaultsCollection = null;
			// count is reset to -1 before the provider call, so it stays -1 if the call fails and
			// the error is swallowed.
			count = -1;
			
			try
			{
				_transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_systemDefaultsCollection = ConnectionScope.Current.DataProvider.SystemDefaultsProvider.Find(_transactionManager,  parameters, orderBy, start, pageLength, out count);
			}
			catch (Exception exc)
			{
				if (_transactionManager != null && _transactionManager.IsOpen)
					_transactionManager.Rollback();
						
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			return _systemDefaultsCollection;
		}
		
		#endregion

		#endregion Get Methods
		
		#region Insert Methods

		/// <summary>
		///		Inserts a SystemDefaults record.
		/// </summary>
		/// <param name="entity">System.SystemDefaults object</param>
		/// <returns>True if operation is successful else false.</returns>
		/// <remarks>
		/// After inserting a row, if the table has identity column then this method updates that property in the 'entity' object.
		/// </remarks>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public override bool Insert(SystemDefaults entity)
		{
			SecurityContext.IsAuthorized("Insert");
			// Validation runs before any transaction is opened, so an invalid entity throws
			// EntityNotValidException directly and never reaches the exception policy.
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Insert", entity.Error);
			bool retval = false;
			TransactionManager _transactionManager = null;
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				// Asking for a transaction here, unlike the read methods, lets the write join an
				// ambient transaction if one exists or start its own.
				_transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				retval = ConnectionScope.Current.DataProvider.SystemDefaultsProvider.Insert(_transactionManager, entity);
				// Commit only when this call started the transaction; if the caller already had
				// one open, committing here would end the caller's unit of work early, so the
				// caller keeps ownership and commits or rolls back itself.
				if (!hasTransaction)
				{
					if (_transactionManager != null && _transactionManager.IsOpen)
						_transactionManager.Commit();
				}
			}
			catch (Exception exc)
			{
				// Rollback runs for both owned and joined transactions, so a failed insert inside
				// a caller's transaction also undoes the caller's earlier work in that
				// transaction.
				if (_transactionManager != null && _transactionManager.IsOpen)
					_transactionManager.Rollback();
				
				// When the policy swallows the exception, the method returns false rather than
				// throwing, so callers must check the result.
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			return retval;
		}
		
		/// <summary>
		/// 	Inserts multiple rows into the SystemDefaults table.
		/// </summary>
		/// <param name="entityCollection">Collection of <c>SystemDefaults</c>#.</param>
		/// <returns>A <see cref="TList"/> of inserted <c>SystemDefaults</c>#.</returns>
		/// <remarks>
		/// This method will not return true for identity columns.
		/// </remarks>
		[DataObjectMethod(DataObjectMethodType.Insert, false)]
		public virtual TList<SystemDefaults> Insert(TList<SystemDefaults> entityCollection)
		{
			SecurityContext.IsAuthorized("Insert");
			// The whole collection has to be valid; if one entity fails, nothing is inserted and
			// the errors are gathered from the list.
			if (!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList(entityCollection));
			TransactionManager _transactionManager = null;
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				_transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				ConnectionScope.Current.DataProvider.SystemDefaultsProvider.Insert(_transactionManager, entityCollection);
				if (!hasTransaction)
				{
					if (_transactionManager != null && _transactionManager.IsOpen)
						_transactionManager.Commit();
				}
			}
			catch (Exception exc)
			{
				if (_transactionManager != null && _transactionManager.IsOpen)
					_transactionManager.Rollback();
				
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			// The same collection instance is returned even when the exception policy swallowed a
			// failure, so the return value does not show whether the insert succeeded.
			return entityCollection;
		}
			
		#endregion Insert Methods
		
		#region Update Methods
		
		/// <summary>
		///	Updates the SystemDefaults.
		/// </summary>
		/// <param name="entity">System.SystemDefaults object</param>
		/// <returns>True if operation is successful else false.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool Update(SystemDefaults entity)
		{
			SecurityContext.IsAuthorized("Update");
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Update", entity.Error);
			bool retval = false;
			TransactionManager _transactionManager = null;
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				_transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				// The result is kept in retval; it stays false if the provider throws and the
				// policy swallows the exception.
				retval = ConnectionScope.Current.DataProvider.SystemDefaultsProvider.Update(_transactionManager, entity);
				
				if (!hasTransaction)
				{
					if (_transactionManager != null && _transactionManager.IsOpen)
						_transactionManager.Commit();
				}
			}
			catch (Exception exc)
			{
				if (_transactionManager != null && _transactionManager.IsOpen)
					_transactionManager.Rollback();
				
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			return retval;
		}
		
		/// <summary>
		/// 	Updates multiple rows in the database.
		/// </summary>
		/// <param name="entityCollection">Collection of <c>SystemDefaults</c>#.</param>
		/// <returns>A <see cref="TList"/> of updated <c>SystemDefaults</c>#.</returns>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public virtual TList<SystemDefaults> Update(TList<SystemDefaults> entityCollection)
		{
			SecurityContext.IsAuthorized("Update");
			if (!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList(entityCollection));
			TransactionManager _transactionManager = null;
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				_transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				// All rows are updated under one transaction, so when this call owns the
				// transaction a failure rolls back every row in the collection.
				ConnectionScope.Current.DataProvider.SystemDefaultsProvider.Update(_transactionManager, entityCollection);
				if (!hasTransaction)
				{
					if (_transactionManager != null && _transactionManager.IsOpen)
						_transactionManager.Commit();
				}
			}
			catch (Exception exc)
			{
				if (_transactionManager != null && _transactionManager.IsOpen)
					_transactionManager.Rollback();
				
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			return entityCollection;
		}
			
		#endregion Update Methods
		
		#region Save Methods
		
		/// <summary>
		/// Saves a System.SystemDefaults record.
		/// If the instance is provided with the primary key, then matching record will be updated, else a new record is created. 
		/// </summary>
		/// <param name="entity">The instance of System.SystemDefaults to persist.</param>
		/// <returns>The saved entity</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override SystemDefaults Save(SystemDefaults entity)
		{
			SecurityContext.IsAuthorized("Save");
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Save", entity.Error);
			TransactionManager _transactionManager = null;
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				_transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				// Whether Save inserts or updates is decided by the provider, per the summary
				// based on whether the primary key is set; the entity passed in is the one
				// returned.
				ConnectionScope.Current.DataProvider.SystemDefaultsProvider.Save(_transactionManager, entity);
				if (!hasTransaction)
				{
					if (_transactionManager != null && _transactionManager.IsOpen)
						_transactionManager.Commit();
				}
			}
			catch (Exception exc)
			{
				if (_transactionManager != null && _transactionManager.IsOpen)
					_transactionManager.Rollback();
				
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			// The entity is returned even after a swallowed failure, so callers cannot tell from
			// the result whether it was persisted.
			return entity;
		}
		
		/// <summary>
		/// 	Save all changes of multiple rows in the database.
		/// </summary>
		/// <param name="entityCollection">Collection of <c>SystemDefaults</c>#.</param>
		/// <returns>A <see cref="TList"/> of saved entities<c>SystemDefaults</c>#.</returns>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public virtual TList<SystemDefaults> Save(TList<SystemDefaults> entityCollection)
		{
			SecurityContext.IsAuthorized("Save");
			if (!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList(entityCollection));
			TransactionManager _transactionManager = null;
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				_transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				ConnectionScope.Current.DataProvider.SystemDefaultsProvider.Save(_transactionManager, entityCollection);
				if (!hasTransaction)
				{
					if (_transactionManager != null && _transactionManager.IsOpen)
						_transactionManager.Commit();
				}
			}
			catch (Exception exc)
			{
				if (_transactionManager != null && _transactionManager.IsOpen)
					_transactionManager.Rollback();
				
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			return entityCollection;
		}
			
		#endregion Save Methods
		
		#region Delete Methods
		/// <summary>
		///	Deletes a System.SystemDefaults record.
		///	</summary>
		///	<param name="entity">System.SystemDefaults object</param>
		///	<returns>True if operation is successful else false.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public override bool Delete(SystemDefaults entity)
		{
			SecurityContext.IsAuthorized("Delete");
			
			// Delete also requires a valid entity, so an entity that fails validation cannot be
			// deleted through this overload; deleting by id skips that check.
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Delete", entity.Error);
			
			bool retval = false;
			TransactionManager _transactionManager = null;
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				_transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				retval = ConnectionScope.Current.DataProvider.SystemDefaultsProvider.Delete(_transactionManager, entity);
				if (!hasTransaction)
				{
					if (_transactionManager != null && _transactionManager.IsOpen)
						_transactionManager.Commit();
				}
			}
			catch (Exception exc)
			{
				if (_transactionManager != null && _transactionManager.IsOpen)
					_transactionManager.Rollback();
				
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			return retval;
		}
		
		/// <summary>
		/// 	Deletes a list of <c>SystemDefaults</c>#.
		/// </summary>
		/// <param name="entityCollection">List of <c>SystemDefaults</c>#.</param>
		/// <returns>The list of deleted entities.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete, false)]
		public virtual TList<SystemDefaults> Delete(TList<SystemDefaults> entityCollection)
		{
			SecurityContext.IsAuthorized("Delete");
			if (!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList(entityCollection));
			TransactionManager _transactionManager = null;
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				_transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				ConnectionScope.Current.DataProvider.SystemDefaultsProvider.Delete(_transactionManager, entityCollection);
				if (!hasTransaction)
				{
					if (_transactionManager != null && _transactionManager.IsOpen)
						_transactionManager.Commit();
				}
			}
			catch (Exception exc)
			{
				if (_transactionManager != null && _transactionManager.IsOpen)
					_transactionManager.Rollback();
				
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			return entityCollection;
		}

		/// <summary>
		///	Deletes a System.SystemDefaults record.
		///	</summary>
		///	<param name="key">SystemDefaultsKey key.</param>
		///	<returns>Returns true if operation suceeded.</returns>
		public bool Delete(SystemDefaultsKey key)
		{
			// Routes through the id overload, which performs no entity validation.
			return Delete(key.Sd_id);
		}
		
		/// <summary>
		///	Deletes a System.SystemDefaults record.
		///	</summary>
		///	<param name="sd_id">Primary key column.</param>
		///	<returns>Returns true if operation suceeded.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete)]		
		public virtual bool Delete(int sd_id)
		{
			// Deleting by id performs no IsValid check; it relies only on the authorization rule
			// and the provider result.
			SecurityContext.IsAuthorized("Delete");
			bool retval = false;
			TransactionManager _transactionManager = null;
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				_transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				retval = ConnectionScope.Current.DataProvider.SystemDefaultsProvider.Delete(_transactionManager,  sd_id);
				if (!hasTransaction)
				{
					if (_transactionManager != null && _transactionManager.IsOpen)
						_transactionManager.Commit();
				}
			}
			catch (Exception exc)
			{
				if (_transactionManager != null && _transactionManager.IsOpen)
					_transactionManager.Rollback();
				
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			return retval;
		}
		
		#endregion Delete Methods

		#region DeepLoad Methods

		#region DeepLoadBySd_name

		/// <summary>
		/// Deep Loads an instance of the SystemDefaults class from the SystemDefaults table.
		///	Based upon the Deep Loading Factor, the corresponding Child Objects are loaded. 
		///	</summary>
		/// <param name="sd_name">Contains key to locate system default value by name.</param>
		/// <param name="deep">ascend table relations?</param>
		/// <param name="deepLoadType">Method used to load : Full, Table, Excluded, etc.</param>
		/// <param name="childTypes">System Type of children to Load.</param>
		/// <returns>An instance of the SystemDefaults class if the primary key has
		/// corresponding data in the data store.  If the primary key
		/// does not represent a valid record then the method returns
		///	a <see langword="null"></see> reference.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual SystemDefaults DeepLoadBySd_name(string sd_name, bool deep, Obrefen.CWW.DiscoveryDb.Data.DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoadBySd_name");
			// This value is never read; the lookup below handles its own transaction.
			var transactionManager = ConnectionScope.Current.HasTransaction;

			// The lookup authorizes as "GetBySd_name" as well, so the caller needs both that rule
			// and "DeepLoadBySd_name".
			var entity = GetBySd_name(sd_name);
			// A missing row returns null without deep loading, so no children are requested for a
			// nonexistent entity.
			if(entity != null)
                DeepLoad(entity, deep, deepLoadType, childTypes);
			return entity;
		}
		#endregion

		#region DeepLoadBySd_id

		/// <summary>
		/// Deep Loads an instance of the SystemDefaults class from the SystemDefaults table.
		///	Based upon the Deep Loading Factor, the corresponding Child Objects are loaded. 
		///	</summary>
		/// <param name="sd_id">Primary key table column.</param>
		/// <param name="deep">ascend table relations?</param>
		/// <param name="deepLoadType">Method used to load : Full, Table, Excluded, etc.</param>
		/// <param name="childTypes">System Type of children to Load.</param>
		/// <returns>An instance of the SystemDefaults class if the primary key has
		/// corresponding data in the data store.  If the primary key
		/// does not represent a valid record then the method returns
		///	a <see langword="null"></see> reference.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual SystemDefaults DeepLoadBySd_id(int sd_id, bool deep, Obrefen.CWW.DiscoveryDb.Data.DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoadBySd_id");
			var transactionManager = ConnectionScope.Current.HasTransaction;

			// Requires the "GetBySd_id" rule in addition to "DeepLoadBySd_id".
			var entity = GetBySd_id(sd_id);
			if(entity != null)
                DeepLoad(entity, deep, deepLoadType, childTypes);
			return entity;
		}
		#endregion

		#region DeepLoad

		/// <summary>
		/// Deep Loads an instance of <see cref="SystemDefaults"/> object.
		/// Based upon the Deep Loading Factor, the corresponding children Objects are loaded. 
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select)]		
		public virtual void DeepLoad(SystemDefaults entity)
		{
			// With deep set to false and no child types, the provider decides what IncludeChildren
			// loads.
			DeepLoad(entity, false, DeepLoadType.IncludeChildren, Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Loads an instance of <see cref="SystemDefaults"/> object.
		/// Based upon the Deep Loading Factor, the corresponding children Objects are loaded. 
		/// </summary>
		/// <param name="entity">Active business object.</param>
		/// <param name="deep">ascend table relations?</param>
		[DataObjectMethod(DataObjectMethodType.Select)]		
		public virtual void DeepLoad(SystemDefaults entity, bool deep)
		{
			DeepLoad(entity, deep, DeepLoadType.IncludeChildren, Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Loads an instance of <see cref="SystemDefaults"/> object.
		/// Based upon the Deep Loading Factor, the corresponding children Objects are loaded. 
		/// </summary>
		/// <param name="entity">The instance of System.SystemDefaults for which its children is to be loaded.<c>SystemDefaults</c></param>
		/// <param name="deep">ascend table relations?</param>
		/// <param name="deepLoadType">Type of deepload method to use (DeepLoad, ShallowLoad, etc.)</param>
		/// <param name="childTypes">System Type of children to Load.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]		
		public virtual void DeepLoad(SystemDefaults entity, bool deep, Obrefen.CWW.DiscoveryDb.Data.DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
			TransactionManager _transactionManager = null;
			try
			{
				// Deep loading is a read, so like the other reads it opens no transaction of its
				// own.
				_transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				ConnectionScope.Current.DataProvider.SystemDefaultsProvider.DeepLoad(_transactionManager, entity, deep, deepLoadType, childTypes);
			}
			catch (Exception exc)
			{
				if (_transactionManager != null && _transactionManager.IsOpen)
					_transactionManager.Rollback();
				
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
		}
		
		/// <summary>
		/// Deep Loads the <see cref="TList"/>.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<SystemDefaults> entityCollection)
		{
			DeepLoad(entityCollection,false, DeepLoadType.IncludeChildren, Type.EmptyTypes);
		}		
		
		/// <summary>
		/// Deep Loads the <see cref="TList"/>.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<SystemDefaults> entityCollection, bool deep)
		{
			DeepLoad(entityCollection,deep, DeepLoadType.IncludeChildren, Type.EmptyTypes);
		}

		/// <summary>
		/// Deep Loads the <see cref="TList"/>.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<SystemDefaults> entityCollection, bool deep, Obrefen.CWW.DiscoveryDb.Data.DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
			TransactionManager _transactionManager = null;
			try
			{
				_transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				ConnectionScope.Current.DataProvider.SystemDefaultsProvider.DeepLoad(_transactionManager, entityCollection, deep, deepLoadType, childTypes);
			}
			catch (Exception exc)
			{
				if (_transactionManager != null && _transactionManager.IsOpen)
					_transactionManager.Rollback();
				
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
		}
		
		#endregion
		#endregion

		#region DeepSave Methods
		/// <summary>
		/// Deep Save an instance of <see cref="SystemDefaults"/> object.
		/// </summary>
		/// <remarks>Using DeepSave will cause an entity to become Dirty if there are ANY changes or any child collections.
		/// If any child collections are dirty that could be a lot of child entities, you should take the best option to determine if you want
		/// to use this DeepSave method or not</remarks>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(SystemDefaults entity)
		{
			return DeepSave(entity, DeepSaveType.IncludeChildren, Type.EmptyTypes);
		}

		/// <summary>
		/// Deep Save an instance of <see cref="SystemDefaults"/> object.
		/// </summary>
		/// <param name="entity">Active business object.</param>
		/// <param name="deepSaveType">Type of the deep save.</param>
		/// <remarks>Using DeepSave will cause an entity to become Dirty if there are ANY changes or any child collections.
		/// If any child collections are dirty that could be a lot of child entities, you should take the best option to determine if you want
		/// to use this DeepSave method or not</remarks>
		/// <returns>true if the deepsave operation was successful</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(SystemDefaults entity, Obrefen.CWW.DiscoveryDb.Data.DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			// Unlike Insert, Update and Save, the entity's error text is not passed to the
			// exception here.
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "DeepSave");
			bool retval = false;
			TransactionManager _transactionManager = null;
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				_transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				// A deep save writes the entity and its children within one transaction, so when
				// this call owns the transaction a failure in any child rolls back the whole
				// graph.
				retval = ConnectionScope.Current.DataProvider.SystemDefaultsProvider.DeepSave(_transactionManager, entity, deepSaveType, childTypes);
				if (!hasTransaction)
				{
					if (_transactionManager != null && _transactionManager.IsOpen)
						_transactionManager.Commit();
				}
			}
			catch (Exception exc)
			{
				if (_transactionManager != null && _transactionManager.IsOpen)
					_transactionManager.Rollback();
				
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			return retval;
		}

		/// <summary>
		/// Deep Save a list of <see cref="SystemDefaults"/> objects.
		/// </summary>
		/// <param name="entityCollection">Collection of <c>SystemDefaults</c>#.</param>
		/// <returns>true if the deepsave operation was successful</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual bool DeepSave(TList<SystemDefaults> entityCollection)
		{
			return DeepSave(entityCollection, DeepSaveType.IncludeChildren, Type.EmptyTypes);
		}

		/// <summary>
		/// Deep Save a list of <see cref="SystemDefaults"/> objects.
		/// </summary>
		/// <param name="entityCollection">Collection of <c>SystemDefaults</c>#.</param>
		/// <param name="deepSaveType">Type of the deep save.</param>
		/// <param name="childTypes">System Type of children to Save.</param>
		/// <returns>true if the deepsave operation was successful</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(TList<SystemDefaults> entityCollection, Obrefen.CWW.DiscoveryDb.Data.DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			// The collection is validated as a whole before anything is written; individual error
			// messages are not included in the exception.
			if (!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "DeepSave");
			bool retval = false;
			TransactionManager _transactionManager = null;
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				_transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				// retval reports the provider result for the whole collection; it stays false if a
				// swallowed exception occurred.
				retval = ConnectionScope.Current.DataProvider.SystemDefaultsProvider.DeepSave(_transactionManager, entityCollection, deepSaveType, childTypes);
				if (!hasTransaction)
				{
					if (_transactionManager != null && _transactionManager.IsOpen)
						_transactionManager.Commit();
				}
			}
			catch (Exception exc)
			{
				if (_transactionManager != null && _transactionManager.IsOpen)
					_transactionManager.Rollback();
				
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			return retval;
		}
		#endregion
		
	} // end class
} // end namespace
