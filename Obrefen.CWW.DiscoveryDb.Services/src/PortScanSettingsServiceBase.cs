using System;
using System.ComponentModel;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;

using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Services
{	
	///<summary>
	/// This class is the base class for any <see cref="PortScanSettingsService"/> implementation.
	/// It exposes public methods to access the core data methods.
	/// <remarks>
	/// For transaction support use <see cref="ConnectionScope"/> class.
	/// </remarks>	
	///</summary>
	[DataObject, CLSCompliant(true)]
	public class PortScanSettingsServiceBase : ServiceBase<PortScanSettings, Obrefen.CWW.DiscoveryDb.Entities.PortScanSettingsKey>
	{
		#region Some common factory methods
		/// <summary>
		/// Creates a new <see cref="PortScanSettings"/> instance and returns it to the user.
		/// <remarks>
		///		Unlike the <see cref="EntityBase.AddNew"/> method the newly created object is not added
		///		to the correspondent <see cref="TList{T}&lt;PortScanSettings&gt;"/>. You must call the <see cref="EntityBaseCore.BeginEdit">BeginEdit</see>
		///		method to enable the entity tracking.
		///	</remarks>
		/// </summary>
		/// <param name="pss_MethodPk"></param>
		/// <param name="pss_Start"></param>
		/// <param name="pss_End"></param>
		/// <returns>An instance of <see cref="PortScanSettings"/></returns>
		public static PortScanSettings CreatePortScanSettings(System.Int32 pss_MethodPk, System.Int32 pss_Start, System.Int32 pss_End)
		{
			// The entity is returned unattached; the caller must call BeginEdit before changes are
			// tracked, as the summary says.
			var _enity = new PortScanSettings();

			_enity.Pss_MethodPk = pss_MethodPk;
			_enity.Pss_Start = pss_Start;
			_enity.Pss_End = pss_End;
			return _enity;
		}
		#endregion Some common factory methods
		
		#region Security
		/// <summary>
		/// Returns the security context.
		/// </summary>
		public static SecurityContext<PortScanSettings> SecurityContext {get { return securityContext; }}
		#endregion
	
		#region Get By Index Functions
		/// <summary>
		///		Gets instances of <see cref="PortScanSettings"/> instances that matches the specified parameters.
		/// </summary>
		/// <param name="pss_MethodPk">Parameter value</param>
		/// <returns>List of <see cref="PortScanSettings"/> instances that match the specified parameters.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<PortScanSettings> GetByPss_MethodPk(System.Int32 pss_MethodPk)
		{
			int count = -1;
			return GetByPss_MethodPk(pss_MethodPk, 0, defaultMaxRecords, out count);
		}
		
		/// <summary>
		/// 	Gets instances of <see cref="PortScanSettings"/> instances that matches the specified parameters.
		/// 	<br/>Paging supported.
		/// </summary>
		/// <param name="pss_MethodPk">Parameter value</param>
		/// <param name="start">Return items start at.</param>
		/// <param name="pageLength">Indicates current page size.</param>
		/// <param name="totalCount">Indicates total items present in database.</param>
		/// <returns>List of <see cref="PortScanSettings"/> instances that match the specified parameters.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<PortScanSettings> GetByPss_MethodPk(System.Int32 pss_MethodPk, int start, int pageLength, out int totalCount)
		{
			// Authorization is checked before any connection or transaction work, so a failing
			// check leaves the connection scope untouched.
			SecurityContext.IsAuthorized("GetByPss_MethodPk");
			TList<PortScanSettings> _core = null;
			// Stays -1 when the provider throws and the policy swallows the error, which tells
			// callers that no count was obtained, unlike a real count of 0.
			totalCount = -1;
				TransactionManager _transactionManager = null;
				
			try
			{
				_transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				// Wraps the provider result in a new TList.
				_core = new TList < PortScanSettings >(ConnectionScope.Current.DataProvider.PortScanSettingsProvider.GetByPss_MethodPk(_transactionManager, pss_MethodPk, start, pageLength, out totalCount));
			}
			catch (Exception error)
			{	
				// IsOpen guards against rolling back a transaction that was never started or has
				// already ended.
				if (_transactionManager != null && _transactionManager.IsOpen)
				{
					_transactionManager.Rollback();
				}
				// When this returns false the error is swallowed and the method returns null, so
				// callers must treat null as a possible failure result.
				if(DomainUtil.HandleException(error, layerExceptionPolicy))
					throw;
			}
			return _core;
		}

		#endregion
		
		#region Get By Primary Key Functions
		/// <summary>
		///		Gets a <see cref="PortScanSettings"/> instance which primary key(s) match the specified parameters.
		/// </summary>
		/// <param name="key">Primary Key</param>
		/// <returns>List of <see cref="PortScanSettings"/> instances that match the specified parameters.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public override PortScanSettings Get(PortScanSettingsKey key)
		{
			// Only the key's Pss_PrimKey is used; the call goes through the virtual overload, so a
			// subclass override of GetByPss_PrimKey also changes Get.
			return GetByPss_PrimKey(key.Pss_PrimKey);
		}
		
		/// <summary>
		///		Gets an <see cref="PortScanSettings"/> instance which primary key(s) match the specified parameters.
		/// </summary>
		/// <param name="pss_PrimKey">Parameter value</param>
		/// <returns>List of <see cref="PortScanSettings"/> instances that match the specified parameters.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual PortScanSettings GetByPss_PrimKey(System.Int32 pss_PrimKey)
		{
			int count = -1;
			// Goes through the paged overload so authorization and transaction handling live in
			// one place; the count is thrown away.
			return GetByPss_PrimKey(pss_PrimKey, 0, defaultMaxRecords, out count);
		}
		
		/// <summary>
		///		Gets rows from the datasource based on the primary key(s) match the specified parameters.
		///		<br/> Paging supported.
		/// </summary>
		/// <param name="pss_PrimKey">Parameter value</param>
		/// <param name="start">Return items start at.</param>
		/// <param name="pageLength">Indicates current page size.</param>
		/// <param name="totalCount">Indicates total items present in database.</param>
		/// <returns>List of <see cref="PortScanSettings"/> instances that match the specified parameters.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual PortScanSettings GetByPss_PrimKey(System.Int32 pss_PrimKey, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByPss_PrimKey");
			totalCount = -1;
			PortScanSettings _core = null;
				TransactionManager _transactionManager = null;
				
			try
			{
				_transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_core = ConnectionScope.Current.DataProvider.PortScanSettingsProvider.GetByPss_PrimKey(_transactionManager, pss_PrimKey, start, pageLength, out totalCount);
			}
			catch (Exception error)
			{	
				if (_transactionManager != null && _transactionManager.IsOpen)
				{
					_transactionManager.Rollback();
				}
				if(DomainUtil.HandleException(error, layerExceptionPolicy))
					throw;
			}
			return _core;
		}
		
		#endregion
		
		#region Get Methods

		/// <summary>
		/// 	Gets All <see cref="PortScanSettings"/> instances.
		/// </summary>
		/// <returns>List of <see cref="PortScanSettings"/> entity.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public override TList<PortScanSettings> GetAll()
		{
			int count = -1;
			return GetAll(0, defaultMaxRecords, out count);
		}
		
		/// <summary>
		///		Gets All <see cref="PortScanSettings"/> instances.
		/// </summary>
		/// <param name="start">Return items start at.</param>
		/// <param name="pageLength">Indicates current page size.</param>
		/// <param name="totalCount">Indicates total items present in database.</param>
		/// <returns>List of <see cref="PortScanSettings"/> entity.</returns>
		public virtual TList<PortScanSettings> GetAll(int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetAll");
			TList<PortScanSettings> _core = null;
			totalCount = -1;
				TransactionManager _transactionManager = null;
				
			try
			{
				_transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_core = ConnectionScope.Current.DataProvider.PortScanSettingsProvider.GetAll(_transactionManager, start, pageLength, out totalCount);
			}
			catch (Exception error)
			{	
				if (_transactionManager != null && _transactionManager.IsOpen)
				{
					_transactionManager.Rollback();
				}
				if(DomainUtil.HandleException(error, layerExceptionPolicy))
					throw;
			}
			return _core;
		}

		/// <summary>
		///		Gets All <see cref="PortScanSettings"/> instances.
		/// </summary>
		/// <returns>List of <see cref="PortScanSettings"/> entity.</returns>
		public virtual TList<PortScanSettings> GetPaged(out int totalCount)
		{
			// Null where and order clauses return every row, capped at defaultMaxRecords.
			return GetPaged(null, null, 0, defaultMaxRecords, out totalCount);
		}
		
		/// <summary>
		///		Gets All <see cref="PortScanSettings"/> instances.
		/// </summary>
		/// <param name="start">Return items start at.</param>
		/// <param name="pageLength">Indicates current page size.</param>
		/// <param name="totalCount">Indicates total items present in database.</param>
		/// <returns>List of <see cref="PortScanSettings"/> entity.</returns>
		public virtual TList<PortScanSettings> GetPaged(int start, int pageLength, out int totalCount)
		{
			return GetPaged(null, null, start, pageLength, out totalCount);
		}
		
		/// <summary>
		///		Gets a page of <see cref="PortScanSettings"/> instances.
		/// </summary>
		/// <param name="whereClause">Specify the WHERE clause to return the correct data.</param>
		/// <param name="orderBy">Specify the ORDER BY clause to indicate sort expression.</param>
		/// <param name="start">Return items start at.</param>
		/// <param name="pageLength">Indicates current page size.</param>
		/// <param name="totalCount">Indicates total items present in database.</param>
		/// <returns>List of <see cref="PortScanSettings"/> entity.</returns>
		public override TList<PortScanSettings> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetPaged");
			TList<PortScanSettings> _core = null;
			totalCount = -1;
				TransactionManager _transactionManager = null;
				
			try
			{
				_transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_core = ConnectionScope.Current.DataProvider.PortScanSettingsProvider.GetPaged(_transactionManager, whereClause, orderBy, start, pageLength, out totalCount);
			}
			catch (Exception error)
			{	
				if (_transactionManager != null && _transactionManager.IsOpen){
					_transactionManager.Rollback();
				}
				if(DomainUtil.HandleException(error, layerExceptionPolicy))
					throw;
			}
			return _core;
		}	
		
		/// <summary>
		///		Returns the number of rows that match the specified WHERE clause.
		/// </summary>
		/// <param name="whereClause">Specify the WHERE clause to return the correct data.</param>
		/// <param name="totalCount">Out total count.</param>
		/// <returns>Total Count</returns>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// Loads up to defaultMaxRecords rows only to read the total count, which comes back
			// both through the out parameter and as the return value.
			GetPaged(whereClause, null, 0, defaultMaxRecords, out totalCount);
			return totalCount;
		}

		#endregion

		#region Find Methods

		/// <summary>
		///	Finds rows in the datasource that satisfies the filter specified.
		///	<seealso cref="PortScanSettings"/> class for a list of searchable fields.
		/// </summary>
		/// <param name="whereClause">Specify the WHERE clause to return the correct data.</param>
		/// <returns>List of <see cref="PortScanSettings"/> entity.</returns>
		public virtual TList<PortScanSettings> Find(string whereClause)
		{
			int count = -1;
			return Find(whereClause, 0, defaultMaxRecords, out count);
		}
		
		/// <summary>
		///	Finds rows in the datasource that satisfies the filter specified.
		///	<seealso cref="PortScanSettings"/> class for a list of searchable fields.
		///	<br/>Paging supported
		/// </summary>
		/// <param name="whereClause">Specify the WHERE clause to return the correct data.</param>
		/// <param name="start">Return items start at.</param>
		/// <param name="pageLength">Indicates current page size.</param>
		/// <param name="totalCount">Indicates total items present in database.</param>
		/// <returns>List of <see cref="PortScanSettings"/> entity.</returns>
		public override TList<PortScanSettings> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("Find");
			TList<PortScanSettings> _core = null;
			totalCount = -1;
				TransactionManager _transactionManager = null;
				
			try
			{
				_transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_core = ConnectionScope.Current.DataProvider.PortScanSettingsProvider.Find(_transactionManager, whereClause, start, pageLength, out totalCount);

			}
			catch (Exception error)
			{	
				if (_transactionManager != null && _transactionManager.IsOpen)
				{
					_transactionManager.Rollback();
				}
				if(DomainUtil.HandleException(error, layerExceptionPolicy))
					throw;
			}
			return _core;
		}
		
		/// <summary>
		///	Finds rows in the datasource that satisfies the filter specified.
		///	<seealso cref="PortScanSettings"/> class for a list of searchable fields.
		/// </summary>
		/// <param name="parameters">A Collection of <see cref="SqlFilterParameter"/> objects used to create the WhereClause.</param>
		/// <returns>List of <see cref="PortScanSettings"/> entity.</returns>
		public virtual TList<PortScanSettings> Find(SqlFilterParameterCollection parameters)
		{
			// The cast picks the string orderBy overload; a bare null could also match other
			// overloads taking a reference type.
			return Find(parameters, (string)null);
		}
		
		/// <summary>
		///	Finds rows in the datasource that satisfies the filter specified.
		///	<seealso cref="PortScanSettings"/> class for a list of searchable fields.
		/// </summary>
		/// <param name="parameters">A Collection of <see cref="SqlFilterParameter"/> objects used to create the WhereClause.</param>
		/// <param name="orderBy">Specify the ORDER BY clause to indicate sort expression.</param>
		/// <returns>List of <see cref="PortScanSettings"/> entity.</returns>
		public virtual TList<PortScanSettings> Find(SqlFilterParameterCollection parameters, string orderBy)
		{
			// Starts at 0 instead of -1 as in the other overloads; the called method resets it to
			// -1 before querying.
			int count = 0;
			return Find(parameters, orderBy, 0, defaultMaxRecords, out count);
		}
		
		/// <summary>
		///	Finds rows in the datasource that satisfies the filter specified.
		///	<seealso cref="PortScanSettings"/> class for a list of searchable fields.
		///	<br/>Paging supported
		/// </summary>
		/// <param name="parameters">A Collection of <see cref="SqlFilterParameter"/> objects used to create the WhereClause.</param>
		/// <param name="orderBy">Specify the ORDER BY clause to indicate sort expression.</param>
		/// <param name="start">Return items start at.</param>
		/// <param name="pageLength">Indicates current page size.</param>
		/// <param name="count">Out parameter that represents the current row count.</param>
		/// <returns>List of <see cref="PortScanSettings"/> entity.</returns>
		public virtual TList<PortScanSettings> Find(SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SecurityContext.IsAuthorized("Find");
			TransactionManager _transactionManager = null;
			TList<PortScanSettings> _core = null;
			// The out parameter must be assigned before the try, because C# requires it to be
			// definitely assigned even on the path where the error is swallowed.
			count = -1;
			try
			{
				_transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_core = ConnectionScope.Current.DataProvider.PortScanSettingsProvider.Find(_transactionManager, parameters, orderBy, start, pageLength, out count);
			}
			catch (Exception error)
			{			
				if (_transactionManager != null && _transactionManager.IsOpen)
				{
					_transactionManager.Rollback();
				}
				if(DomainUtil.HandleException(error, layerExceptionPolicy))
					throw;
			}
			return _core;
		}
		#endregion
		
		#region Insert Methods
		
		/// <summary>
		/// 	Inserts a <see cref="PortScanSettings"/> instance.
		/// </summary>
		/// <param name="entity">The <see cref="PortScanSettings"/> instance to insert.</param>
		/// <remarks>After the insert, the <see cref="PortScanSettings"/> instance property will be updated if there is an auto increment column.</remarks>
		/// <returns>
		///		Returns <c>true</c> if operation is successful, otherwise <c>false</c>.
		/// </returns>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public override bool Insert(PortScanSettings entity)
		{
			SecurityContext.IsAuthorized("Insert");
			// Validation runs before any transaction exists, so an invalid entity throws
			// EntityNotValidException without the exception policy and without rolling back a
			// transaction the caller already holds.
			if(!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Insert", entity.Error);
			}
			bool result = false;
			TransactionManager _transactionManager = null;
				
			try
			{
				// set the already in transaction flag
				bool _alreadyInTransaction = ConnectionScope.Current.HasTransaction;
				
				_transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				result = ConnectionScope.Current.DataProvider.PortScanSettingsProvider.Insert(_transactionManager, entity);

				// Commit only a transaction this method opened; when the caller already had one,
				// committing here would end the caller's unit of work early, so it is left open
				// for the caller to commit.
				if(!_alreadyInTransaction && _transactionManager != null && _transactionManager.IsOpen)
				{
					_transactionManager.Commit();
				}
			}
			catch (Exception error)
			{	
				// Rollback runs even when the transaction belongs to the caller, so a failure here
				// undoes the caller's earlier work in the same transaction as well.
				if (_transactionManager != null && _transactionManager.IsOpen)
				{
					_transactionManager.Rollback();
				}
				// The bare throw keeps the original stack trace; if the policy returns false the
				// exception is swallowed and result stays false.
				if(DomainUtil.HandleException(error, layerExceptionPolicy))
					throw;
			}
			return result;
		}
		
		/// <summary>
		///		Inserts a collection of <see cref="PortScanSettings"/> instances.
		/// </summary>
		/// <param name="entityCollection">A collection of <c>PortScanSettings</c> instances that will be inserted.</param>
		/// <returns>
		///		Returns the input <paramref name="entityCollection"/> with their Primary Key property properly updated, if applicable.
		/// </returns>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public virtual TList<PortScanSettings> Insert(TList<PortScanSettings> entityCollection)
		{
			SecurityContext.IsAuthorized("Insert");
			// IsValid on the list covers every element; a single invalid item rejects the whole
			// batch before anything is written.
			if(!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList(entityCollection));
			}
				TransactionManager _transactionManager = null;
				
			try
			{
				// set the already in transaction flag
				bool _alreadyInTransaction = ConnectionScope.Current.HasTransaction;
				
				_transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				
				ConnectionScope.Current.DataProvider.PortScanSettingsProvider.Insert(_transactionManager, entityCollection);

				if(!_alreadyInTransaction && _transactionManager != null && _transactionManager.IsOpen)
				{
					_transactionManager.Commit();
				}
			}
			catch (Exception error)
			{	
				if (_transactionManager != null && _transactionManager.IsOpen)
				{
					_transactionManager.Rollback();
				}
				if(DomainUtil.HandleException(error, layerExceptionPolicy))
					throw;
			}
			// Returns the same list instance, so keys set by the provider after the insert are
			// visible through the caller's own reference too.
			return entityCollection;
		}
		
		#endregion

		#region Update Methods
		
		/// <summary>
		///		Updates the values of a <see cref="PortScanSettings"/> instance.
		/// </summary>
		/// <param name="entity">The <see cref="PortScanSettings"/> instance to update.</param>
		/// <returns>
		///		Returns <c>true</c> if operation is successful, otherwise <c>false</c>.
		///	</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool Update(PortScanSettings entity)
		{
			SecurityContext.IsAuthorized("Update");
			// The same IsValid gate as Insert: the provider is never called for an invalid entity.
			if(!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Update", entity.Error);
			}
			bool result = false;
			TransactionManager _transactionManager = null;
				
			try
			{
				// set the already in transaction flag
				bool _alreadyInTransaction = ConnectionScope.Current.HasTransaction;
				
				_transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				result = ConnectionScope.Current.DataProvider.PortScanSettingsProvider.Update(_transactionManager, entity);

				if(!_alreadyInTransaction && _transactionManager != null && _transactionManager.IsOpen)
				{
					_transactionManager.Commit();
				}
			}
			catch (Exception error)
			{	
				if (_transactionManager != null && _transactionManager.IsOpen)
				{
					_transactionManager.Rollback();
				}
				if(DomainUtil.HandleException(error, layerExceptionPolicy))
					throw;
			}
			return result;
		}
		
		/// <summary>
		///		Updates values from a collection of <see cref="PortScanSettings"/> instances.
		/// </summary>
		/// <param name="entityCollection">A collection of <c>PortScanSettings</c> instances that will be updated.</param>
		/// <returns>
		///		Returns the input <paramref name="entityCollection"/>.
		/// </returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<PortScanSettings> Update(TList<PortScanSettings> entityCollection)
		{
			SecurityContext.IsAuthorized("Update");
			if(!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList(entityCollection));
			}
				TransactionManager _transactionManager = null;
				
			try
			{
				// set the already in transaction flag
				bool _alreadyInTransaction = ConnectionScope.Current.HasTransaction;
				
				_transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				
				
				// The provider's result is ignored; success is shown only by the absence of an
				// exception.
				ConnectionScope.Current.DataProvider.PortScanSettingsProvider.Update(_transactionManager, entityCollection);

				if(!_alreadyInTransaction && _transactionManager != null && _transactionManager.IsOpen)
				{
					_transactionManager.Commit();
				}
			}
			catch (Exception error)
			{	
				if (_transactionManager != null && _transactionManager.IsOpen)
				{
					_transactionManager.Rollback();
				}
				if(DomainUtil.HandleException(error, layerExceptionPolicy))
					throw;
			}
			return entityCollection;
		}
			
		#endregion
		
		#region Save Methods
		
		/// <summary>
		///		Saves changes of the <see cref="PortScanSettings"/> instance.
		/// </summary>
		/// <param name="entity">The entity to save changes.</param>
		/// <returns>
		///		Returns the saved <paramref name="entity"/>.
		///	</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override PortScanSettings Save(PortScanSettings entity)
		{
			SecurityContext.IsAuthorized("Save");
			if(!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Save", entity.Error);
			}
				TransactionManager _transactionManager = null;
				
			try
			{
				// set the already in transaction flag
				bool _alreadyInTransaction = ConnectionScope.Current.HasTransaction;
				
				_transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				// The provider's result is discarded and the same entity instance is returned, so
				// any changes the provider makes are seen through it.
				ConnectionScope.Current.DataProvider.PortScanSettingsProvider.Save(_transactionManager, entity);

				if(!_alreadyInTransaction && _transactionManager != null && _transactionManager.IsOpen)
				{
					_transactionManager.Commit();
				}
			}
			catch (Exception error)
			{	
				if (_transactionManager != null && _transactionManager.IsOpen)
				{
					_transactionManager.Rollback();
				}
				if(DomainUtil.HandleException(error, layerExceptionPolicy))
					throw;
			}
			return entity;
		}
		
		/// <summary>
		///		Save changes values from a collection of <see cref="PortScanSettings"/> instances.
		/// </summary>
		/// <param name="entityCollection">A collection of <c>PortScanSettings</c> instances that will be inserted or updated.</param>
		/// <returns>
		///		Returns the input <paramref name="entityCollection"/> with their Primary Key property properly updated, if applicable.
		/// </returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<PortScanSettings> Save(TList<PortScanSettings> entityCollection)
		{
			SecurityContext.IsAuthorized("Save");
			if(!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList(entityCollection));
			}
				TransactionManager _transactionManager = null;
				
			try
			{
				// set the already in transaction flag
				bool _alreadyInTransaction = ConnectionScope.Current.HasTransaction;
				
				_transactionManager = ConnectionScope.ValidateOrCreateTransaction();

				ConnectionScope.Current.DataProvider.PortScanSettingsProvider.Save(_transactionManager, entityCollection);

				if(!_alreadyInTransaction && _transactionManager != null && _transactionManager.IsOpen)
				{
					_transactionManager.Commit();
				}
			}
			catch (Exception error)
			{	
				if (_transactionManager != null && _transactionManager.IsOpen)
				{
					_transactionManager.Rollback();
				}
				if(DomainUtil.HandleException(error, layerExceptionPolicy))
					throw;
			}
			return entityCollection;
		}
		
		#endregion
		
		#region Delete Methods

		/// <summary>
		/// 	Deletes a <see cref="PortScanSettings"/> instance.
		/// </summary>
		/// <param name="entity">The <see cref="PortScanSettings"/> instance to delete.</param>
		/// <returns>
		///		Returns <c>true</c> if operation is successful, otherwise <c>false</c>.
		/// </returns>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public override bool Delete(PortScanSettings entity)
		{
			SecurityContext.IsAuthorized("Delete");
			// The entity must pass validation even to be deleted; to delete by key without
			// validating, use the Delete overload that takes an Int32.
			if(!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Delete", entity.Error);
			}
			bool result = false;
				TransactionManager _transactionManager = null;
				
			try
			{
				// set the already in transaction flag
				bool _alreadyInTransaction = ConnectionScope.Current.HasTransaction;
				
				_transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				result = ConnectionScope.Current.DataProvider.PortScanSettingsProvider.Delete(_transactionManager, entity);

				if(!_alreadyInTransaction && _transactionManager != null && _transactionManager.IsOpen)
				{
					_transactionManager.Commit();
				}
			}
			catch (Exception error)
			{	
				if (_transactionManager != null && _transactionManager.IsOpen)
				{
					_transactionManager.Rollback();
				}
				if(DomainUtil.HandleException(error, layerExceptionPolicy))
					throw;
			}
			return result;
		}

		/// <summary>
		///		Deletes a collection of <see cref="PortScanSettings"/> instances.
		/// </summary>
		/// <param name="entityCollection">The <see cref="TList{T}&lt;PortScanSettings&gt;">TList</see> containing the instances to delete.</param>
		/// <returns>Returns the input <paramref name="entityCollection"/>.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual TList<PortScanSettings> Delete(TList<PortScanSettings> entityCollection)
		{
			SecurityContext.IsAuthorized("Delete");
			if(!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList(entityCollection));
			}
			TransactionManager _transactionManager = null;
				
			try
			{
				// set the already in transaction flag
				bool _alreadyInTransaction = ConnectionScope.Current.HasTransaction;
				
				_transactionManager = ConnectionScope.ValidateOrCreateTransaction();

				ConnectionScope.Current.DataProvider.PortScanSettingsProvider.Delete(_transactionManager, entityCollection);

				if(!_alreadyInTransaction && _transactionManager != null && _transactionManager.IsOpen)
				{
					_transactionManager.Commit();
				}
			}
			catch (Exception error)
			{	
				if (_transactionManager != null && _transactionManager.IsOpen)
				{
					_transactionManager.Rollback();
				}
				if(DomainUtil.HandleException(error, layerExceptionPolicy))
					throw;
			}
			return entityCollection;
		}
		
		/// <summary>
		/// 	Deletes a <see cref="PortScanSettings"/> instance.
		/// </summary>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>
		///		Returns <c>true</c> if operation is successful, otherwise <c>false</c>.
		/// </returns>
		public bool Delete(Obrefen.CWW.DiscoveryDb.Entities.PortScanSettingsKey key)
		{
			// Forwards to the virtual Int32 overload, so authorization and the transaction run
			// there.
			return Delete(key.Pss_PrimKey);
		}
		
		/// <summary>
		/// 	Deletes a <see cref="PortScanSettings"/> instance.
		/// </summary>
		/// <param name="pss_PrimKey">Primary Key.</param>
		/// <returns>
		///		Returns <c>true</c> if operation is successful, otherwise <c>false</c>.
		/// </returns>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual bool Delete(System.Int32 pss_PrimKey)
		{
			// There is no entity to validate here, so nothing is checked beyond authorization
			// before the provider call.
			SecurityContext.IsAuthorized("Delete");
			bool result = false;
				TransactionManager _transactionManager = null;
				
			try
			{
				// set the already in transaction flag
				bool _alreadyInTransaction = ConnectionScope.Current.HasTransaction;
				
				_transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				
				result = ConnectionScope.Current.DataProvider.PortScanSettingsProvider.Delete(_transactionManager, pss_PrimKey);

				if(!_alreadyInTransaction && _transactionManager != null && _transactionManager.IsOpen)
				{
					_transactionManager.Commit();
				}
			}
			catch (Exception error)
			{	
				if (_transactionManager != null && _transactionManager.IsOpen)
				{
					_transactionManager.Rollback();
				}
				if(DomainUtil.HandleException(error, layerExceptionPolicy))
					throw;
			}
			return result;
		}
		#endregion
		
		#region Deep Load Methods

		/// <summary>
		///		Returns a <see cref="PortScanSettings"/> instance based on current <paramref name="pss_PrimKey"/>.
		///		The return instance can be deep loaded based on the given <paramref name="deepLoadType">deepLoadType</paramref>.
		/// </summary>
		/// <param name="pss_PrimKey">Primary key.</param>
		/// <param name="deep">The deep.</param>
		/// <param name="deepLoadType">The deep load Type</param>
		/// <param name="childTypes">Child <c>Type</c> objects that can be deep loaded from the main entity.</param>
		/// <returns>Returns a <see cref="PortScanSettings"/> instance.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual PortScanSettings DeepLoadByPss_PrimKey(System.Int32 pss_PrimKey, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoadByPss_PrimKey");
			// set the already in transaction flag
			bool _alreadyInTransaction = ConnectionScope.Current.HasTransaction;
			
			// Not found comes back as null, and a swallowed error does too; in either case
			// DeepLoad is skipped and null is returned.
			PortScanSettings entity = GetByPss_PrimKey(pss_PrimKey);
			if (entity != null)
			{
				DeepLoad(entity, deep, deepLoadType, childTypes);
			}
			return entity;
		}
		
		/// <summary>
		/// Deep Loads the <see cref="PortScanSettings"/> instance.
		/// </summary>
		/// <param name="entity">The <see cref="PortScanSettings"/> instance to load.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(PortScanSettings entity)
		{
			// With deep false and no child types, the provider decides which children
			// IncludeChildren loads.
			DeepLoad(entity, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Loads the <see cref="PortScanSettings"/> instance.
		/// </summary>
		/// <param name="entity">The <see cref="PortScanSettings"/> instance to load.</param>
		/// <param name="deep">If true, the sub-child nested property implementing IEntityProperty interface are initialized.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(PortScanSettings entity, bool deep)
		{
			DeepLoad(entity, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		///		Deep loads the <see cref="PortScanSettings"/> instance using the given <c>DeepLoadType</c>.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(PortScanSettings entity, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
			TransactionManager _transactionManager = null;
				
			try
			{
				// Deep loading commits nothing; it uses a transaction only to read through the
				// current connection scope.
				_transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				ConnectionScope.Current.DataProvider.PortScanSettingsProvider.DeepLoad(_transactionManager, entity, deep, deepLoadType, childTypes);
			}
			catch (Exception error)
			{	
				if (_transactionManager != null && _transactionManager.IsOpen)
				{
					_transactionManager.Rollback();
				}
				if(DomainUtil.HandleException(error, layerExceptionPolicy))
					throw;
			}
		}
		
		/// <summary>
		/// Deep Loads the <see cref="PortScanSettings"/> object.
		/// </summary>
		/// <param name="entityCollection">The collection of entity instances to load.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<PortScanSettings> entityCollection)
		{
			DeepLoad(entityCollection, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Loads the <see cref="PortScanSettings"/> instance.
		/// </summary>
		/// <param name="entityCollection">The collection of entity instances to load.</param>
		/// <param name="deep">If true, the sub-child nested property implementing IEntityProperty interface are initialized.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<PortScanSettings> entityCollection, bool deep)
		{
			DeepLoad(entityCollection, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		///		Deep loads an entire <see cref="TList{T}"/> using the given <c>DeepLoadType</c>.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<PortScanSettings> entityCollection, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
			TransactionManager _transactionManager = null;
				
			try
			{
				_transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				ConnectionScope.Current.DataProvider.PortScanSettingsProvider.DeepLoad(_transactionManager, entityCollection, deep, deepLoadType, childTypes);
			}
			catch (Exception error)
			{	
				if (_transactionManager != null && _transactionManager.IsOpen)
				{
					_transactionManager.Rollback();
				}
				if(DomainUtil.HandleException(error, layerExceptionPolicy))
					throw;
			}
		}
		#endregion 
		
		#region DeepSave Methods

		/// <summary>
		/// Deep Save the entire object graph of the PortScanSettings object.
		/// </summary>
		/// <param name="entity">The Obrefen.CWW.DiscoveryDb.Entities.PortScanSettings object to save.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(PortScanSettings entity)
		{
			return DeepSave(entity, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// Deep Save the entire object graph of the PortScanSettings object with a specified <see cref="DeepSaveType"/>.
		/// </summary>
		/// <param name="entity">The Obrefen.CWW.DiscoveryDb.Entities.PortScanSettings object to save.</param>
		/// <param name="deepSaveType">A <see cref="DeepSaveType"/> instance that determines the child objects to save.</param>
		/// <param name="childTypes">An array of child <see cref="Type"/> objects to save from the main entity.</param>
		/// <returns><c>true</c> if deep save succeeded, <c>false</c> otherwise</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(PortScanSettings entity, DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			// Unlike Insert, the exception carries no error text, only the entity and the
			// operation name.
			if(!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "DeepSave");
			}
			bool result = false;
			TransactionManager _transactionManager = null;
				
			try
			{
				// set the already in transaction flag
				bool _alreadyInTransaction = ConnectionScope.Current.HasTransaction;
				
				_transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				
				// The whole graph is saved through one transaction manager, so if a child fails
				// and the transaction is rolled back, the parent's writes in it are undone too.
				result = ConnectionScope.Current.DataProvider.PortScanSettingsProvider.DeepSave(_transactionManager, entity, deepSaveType, childTypes);

				if(!_alreadyInTransaction && _transactionManager != null && _transactionManager.IsOpen)
				{
					_transactionManager.Commit();
				}
			}
			catch (Exception error)
			{	
				if (_transactionManager != null && _transactionManager.IsOpen)
				{
					_transactionManager.Rollback();
				}
				if(DomainUtil.HandleException(error, layerExceptionPolicy))
					throw;
			}
			return result;
		}
		
		/// <summary>
		/// Deep Save a collection of entities.
		/// </summary>
		/// <param name="entityCollection">A collection of entity instances to save.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual bool DeepSave(TList<PortScanSettings> entityCollection)
		{
			return DeepSave(entityCollection, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Save a collection of entities.
		/// </summary>
		/// <param name="entityCollection">A collection of entity instances to save.</param>
		/// <param name="deepSaveType">A <see cref="DeepSaveType"/> instance that determines the child objects to save.</param>
		/// <param name="childTypes">An array of child <see cref="Type"/> objects to save from the main entity.</param>
		/// <returns><c>true</c> if deep save succeeded, <c>false</c> otherwise</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(TList<PortScanSettings> entityCollection, DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			if(!entityCollection.IsValid)
			{
				// Any invalid entity in the collection stops the whole deep save before a
				// transaction is opened.
				throw new EntityNotValidException(entityCollection, "DeepSave");
			}
			bool result = false;
			TransactionManager _transactionManager = null;
				
			try
			{
				// set the already in transaction flag
				bool _alreadyInTransaction = ConnectionScope.Current.HasTransaction;
				
				_transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				
				result = ConnectionScope.Current.DataProvider.PortScanSettingsProvider.DeepSave(_transactionManager, entityCollection, deepSaveType, childTypes);

				if(!_alreadyInTransaction && _transactionManager != null && _transactionManager.IsOpen)
				{
					_transactionManager.Commit();
				}
			}
			catch (Exception error)
			{	
				if (_transactionManager != null && _transactionManager.IsOpen)
				{
					_transactionManager.Rollback();
				}
				if(DomainUtil.HandleException(error, layerExceptionPolicy))
					throw;
			}
			return result;
		}
		#endregion

		#region Private Members
		
		/// <summary>
		/// One shared instance serves every caller of this service type; each public method passes
		/// its own operation name to IsAuthorized before touching the data provider.
		/// </summary>
		private static SecurityContext<PortScanSettings> securityContext = new SecurityContext<PortScanSettings>();
		/// <summary>
		/// Name of the Enterprise Library exception policy applied to every caught error.
		/// HandleException returning true means the policy asks for a rethrow; returning false
		/// swallows the error and the method returns its default (null, false or the unchanged
		/// input).
		/// </summary>
		private static readonly string layerExceptionPolicy = "NoneExceptionPolicy";
		/// <summary>
		/// Passed to ValidateOrCreateTransaction by the read and deep-load methods only; write
		/// methods call the overload without it.
		/// </summary>
		private static readonly bool noTranByDefault = false;
		/// <summary>
		/// Row cap used by every overload that does not take a page length. With start 0 and this
		/// value, a query matching 25000 rows returns at most 10000 of them, while totalCount still
		/// reports the provider's full count.
		/// </summary>
		private static readonly int defaultMaxRecords = 10000;
		#endregion
	}
}
