#region Using Directives

using System;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;

using Obrefen.CWW.DiscoveryDb.Entities;

#endregion

namespace Obrefen.CWW.DiscoveryDb.Services
{
	#region SNMPv3SettingsServiceBase

	/// <summary>
	/// The data service base class for <see cref="SNMPv3Settings"/> objects.
	/// </summary>	
	[DataObject]
	[CLSCompliant(true)]
	public class SNMPv3SettingsServiceBase : ServiceBase<SNMPv3Settings, SNMPv3SettingsKey>
	{
		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="SNMPv3SettingsServiceBase"/> class.
		/// </summary>
		public SNMPv3SettingsServiceBase() {}

		#endregion

		/// <summary>
		/// Factory method to create a new entity object.
		/// </summary>
		public static SNMPv3Settings CreateSNMPv3Settings(int primaryKey, string contextName, string authenticationValue, string encryptionValue, string userName, Nullable<Int32> isPasswordBasedAccess, string encryptionProtocol, string encryptionPrivacyProtocol)
		{
			// Only assigns properties and never checks validity, so a returned instance can still
			// fail IsValid in Insert, Save or Update.
			var tItem = new SNMPv3Settings();
			tItem.PrimaryKey = primaryKey;
			tItem.ContextName = contextName;
			tItem.AuthenticationValue = authenticationValue;
			tItem.EncryptionValue = encryptionValue;
			tItem.UserName = userName;
			tItem.IsPasswordBasedAccess = isPasswordBasedAccess;
			tItem.EncryptionProtocol = encryptionProtocol;
			tItem.EncryptionPrivacyProtocol = encryptionPrivacyProtocol;
			return tItem;
		}

		#region SecurityContext

		/// <summary>
		/// Exposes the Security Context for the class.
		/// </summary>
		public static SecurityContext<SNMPv3Settings> SecurityContext
		{
			// Returns the shared static instance, so settings applied to it affect all callers.
			get {return _securityContext;}
		}

		#endregion
		
		#region Retrieval/Get Methods

		/// <summary>
		/// Gets an instance of the entity class that matches the specified EntityPrimaryKey object from the database.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override SNMPv3Settings Get(SNMPv3SettingsKey key)
		{
			// A null key throws NullReferenceException here, before any authorization check.
			return GetByPrimaryKey(key.PrimaryKey);
		}

		/// <summary>
		/// Gets an instance of the entity class based on the entity's primary key.
		/// </summary>
		/// <param name="primaryKey">Member of the primary key.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual SNMPv3Settings GetByPrimaryKey(int primaryKey)
		{
			int count = -1;
			// Passes paging arguments even for a single key because the provider method only takes
			// the paged form.
			return GetByPrimaryKey(primaryKey, 0, defaultMaxRecords, out count);
		}

		/// <summary>
		/// Gets an instance of the entity class based on the entity's primary key.
		/// </summary>
		/// <param name="primaryKey">Member of the primary key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Number of records in the table.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual SNMPv3Settings GetByPrimaryKey(int primaryKey, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByPrimaryKey");

			// -1 marks a count that was never filled in, which is what callers see after a failure
			// the policy does not rethrow.
			totalCount = -1;
			SNMPv3Settings entity = null;
			TransactionManager transactionManager = null;
			try
			{
				// Reads pass _noTranByDefault, which is false here; writes call the overload
				// without arguments.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(_noTranByDefault);
				entity = ConnectionScope.Current.DataProvider.SNMPv3SettingsProvider.GetByPrimaryKey(transactionManager, primaryKey, start, pageLength, out totalCount);
			}
			catch(Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				// If the policy says not to rethrow, the method returns null and totalCount stays
				// -1, the same as when no row matches.
				if(DomainUtil.HandleException(ex, _layerExceptionPolicy)) throw;
			}

			return entity;
		}

		/// <summary>
		/// Gets all rows from the datasource.
		/// </summary>
		public override Obrefen.CWW.DiscoveryDb.Entities.TList<SNMPv3Settings> GetAll()
		{
			int count = -1;
			// Capped at defaultMaxRecords, so with 12,000 rows only the first 10,000 come back,
			// while totalCount can still report 12,000.
			return GetAll(0, defaultMaxRecords, out count);
		}

		/// <summary>
		/// Gets all rows from the datasource.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Number of records in the table.</param>
		public virtual Obrefen.CWW.DiscoveryDb.Entities.TList<SNMPv3Settings> GetAll(int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetAll");

			Obrefen.CWW.DiscoveryDb.Entities.TList<SNMPv3Settings> entityList = null;
			totalCount = -1;

			TransactionManager transactionManager = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(_noTranByDefault);
				entityList = ConnectionScope.Current.DataProvider.SNMPv3SettingsProvider.GetAll(transactionManager, start, pageLength, out totalCount);
			}
			catch(Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				// When the policy does not rethrow, the result is null rather than an empty list,
				// so callers must check for null.
				if(DomainUtil.HandleException(ex, _layerExceptionPolicy)) throw;
			}

			return entityList;
		}

		/// <summary>
		/// Gets records from the datasource based on a WHERE clause.
		/// </summary>
		public virtual Obrefen.CWW.DiscoveryDb.Entities.TList<SNMPv3Settings> GetPaged(out int totalCount)
		{
			// Null where and order clauses ask the provider for every row, up to
			// defaultMaxRecords.
			return GetPaged(null, null, 0, defaultMaxRecords, out totalCount);
		}

		/// <summary>
		/// Gets records from the datasource based on a WHERE clause.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Number of records in the table.</param>
		public virtual Obrefen.CWW.DiscoveryDb.Entities.TList<SNMPv3Settings> GetPaged(int start, int pageLength, out int totalCount)
		{
			return GetPaged(null, null, start, pageLength, out totalCount);
		}

		/// <summary>
		/// Gets records from the database based on a WHERE clause.
		/// </summary>
		public override Obrefen.CWW.DiscoveryDb.Entities.TList<SNMPv3Settings> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetPaged");

			Obrefen.CWW.DiscoveryDb.Entities.TList<SNMPv3Settings> entityList = null;
			totalCount = -1;
			TransactionManager transactionManager = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(_noTranByDefault);
				entityList = ConnectionScope.Current.DataProvider.SNMPv3SettingsProvider.GetPaged(transactionManager, whereClause, orderBy, start, pageLength, out totalCount);
			}
			catch(Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if(DomainUtil.HandleException(ex, _layerExceptionPolicy)) throw;
			}

			return entityList;
		}

		/// <summary>
		/// Gets the total items in the source.
		/// </summary>
		/// <param name="whereClause">Whereclause to filter the reauest.</param>
		/// <param name="totalCount">Number of records in the table.</param>
		/// <returns></returns>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// The rows that are read are thrown away; only the count from the provider is kept,
			// and it is also returned through totalCount.
			this.GetPaged(whereClause, null, 0, defaultMaxRecords, out totalCount);
			return totalCount;
		}

		/// <summary>
		/// Finds records in the datasource based on a filter.
		/// </summary>
		/// <param name="whereClause">In memory filter. Does not contain the WHERE keyword.</param>
		public virtual Obrefen.CWW.DiscoveryDb.Entities.TList<SNMPv3Settings> Find(string whereClause)
		{
			int count = -1;
			return Find(whereClause, 0, defaultMaxRecords, out count);
		}

		/// <summary>
		/// Finds records in the datasource based on a filter.
		/// </summary>
		/// <param name="whereClause">In memory filter. Does not contain the WHERE keyword.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Number of records in the table.</param>
		public override Obrefen.CWW.DiscoveryDb.Entities.TList<SNMPv3Settings> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("Find");

			Obrefen.CWW.DiscoveryDb.Entities.TList<SNMPv3Settings> entityList = null;
			totalCount = -1;

			TransactionManager transactionManager = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(_noTranByDefault);
				entityList = ConnectionScope.Current.DataProvider.SNMPv3SettingsProvider.Find(transactionManager, whereClause, start, pageLength, out totalCount);
			}
			catch(Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if(DomainUtil.HandleException(ex, _layerExceptionPolicy)) throw;
			}

			return entityList;
		}

		/// <summary>
		/// Finds records in the datasource based on a filter.
		/// </summary>
		/// <param name="parameters">In memory filter. Does not contain the WHERE keyword.</param>
		public virtual Obrefen.CWW.DiscoveryDb.Entities.TList<SNMPv3Settings> Find(SqlFilterParameterCollection parameters)
		{
			return Find(parameters, (string)null);
		}

		/// <summary>
		/// Finds records in the datasource based on a filter.
		/// </summary>
		/// <param name="parameters">In memory filter. Does not contain the WHERE keyword.</param>
		/// <param name="orderBy">Sorting directive.</param>
		public virtual Obrefen.CWW.DiscoveryDb.Entities.TList<SNMPv3Settings> Find(SqlFilterParameterCollection parameters, string orderBy)
		{
			// The starting value is never read, because the paged overload sets count to -1 before
			// the query.
			int count = 0;
			return Find(parameters, orderBy, 0, defaultMaxRecords, out count);
		}

		/// <summary>
		/// Finds records in the datasource based on a filter.
		/// </summary>
		/// <param name="parameters">In memory filter. Does not contain the WHERE keyword.</param>
		/// <param name="orderBy">Sorting directive.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of records in the table.</param>
		public virtual Obrefen.CWW.DiscoveryDb.Entities.TList<SNMPv3Settings> Find(SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SecurityContext.IsAuthorized("Find");

			Obrefen.CWW.DiscoveryDb.Data.TransactionManager transactionManager = null;
			Obrefen.CWW.DiscoveryDb.Entities.TList<SNMPv3Settings> entityList = null;

			// Stays -1 if the provider throws and the policy does not rethrow.
			count = -1;

			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(_noTranByDefault);
				entityList = ConnectionScope.Current.DataProvider.SNMPv3SettingsProvider.Find(transactionManager, parameters, orderBy, start, pageLength, out count);
			}
			catch(Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if(DomainUtil.HandleException(ex, _layerExceptionPolicy)) throw;
			}

			return entityList;
		}

		#endregion
	
		#region Insert Methods

		/// <summary>
		/// Inserts an instance of <see cref="SNMPv3Settings"/> class into the database.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Insert, false)]
		public override bool Insert(SNMPv3Settings entity)
		{
			SecurityContext.IsAuthorized("Insert");

			// Validation runs before the try block, so an invalid entity throws
			// EntityNotValidException without opening a transaction and without passing through
			// the exception policy.
			if(!entity.IsValid)
				throw new EntityNotValidException(entity, "Insert", entity.Error);

			TransactionManager transactionManager = null;
			bool ret = false;
			try
			{
				// Read before ValidateOrCreateTransaction, because after that call a transaction
				// always exists and this check could no longer tell whether this method opened it.
				bool isLocal = !ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				ret = ConnectionScope.Current.DataProvider.SNMPv3SettingsProvider.Insert(transactionManager, entity);
				
				// Commits only when this call opened the transaction, so work inside a caller's
				// scope stays open until that caller commits.
				if(isLocal && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();

			}
			catch(Exception ex)
			{
				// Rollback runs whether or not the transaction was opened here, so a failure also
				// ends a transaction the caller opened.
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				// When the policy says not to rethrow, the error is dropped and the method returns
				// false.
				if(DomainUtil.HandleException(ex, _layerExceptionPolicy)) throw;
			}

			return ret;
		}

		/// <summary>
		/// Inserts an <see cref="Obrefen.CWW.DiscoveryDb.Entities.TList&lt;SNMPv3Settings&gt;"/> object into the database.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public virtual Obrefen.CWW.DiscoveryDb.Entities.TList<SNMPv3Settings> Insert(Obrefen.CWW.DiscoveryDb.Entities.TList<SNMPv3Settings> entityCollection)
		{
			// Authorization comes first, before validation and before any connection work.
			SecurityContext.IsAuthorized("Insert");

			// One invalid item rejects the whole collection, and nothing is written.
			if(!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList(entityCollection));

			TransactionManager transactionManager = null;
			try
			{
				bool isLocal = !ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				ConnectionScope.Current.DataProvider.SNMPv3SettingsProvider.Insert(transactionManager, entityCollection);
				
				if(isLocal && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();

			}
			catch(Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if(DomainUtil.HandleException(ex, _layerExceptionPolicy)) throw;
			}
			
			// Returns the instance that was passed in; after a failure the policy does not
			// rethrow, it comes back unchanged.
			return entityCollection;
		}

		#endregion
	
		#region Update Methods

		/// <summary>
		/// Updates an instance of <see cref="SNMPv3Settings"/> class into the database.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override bool Update(SNMPv3Settings entity)
		{
			SecurityContext.IsAuthorized("Update");

			if(!entity.IsValid)
				throw new EntityNotValidException(entity, "Update", entity.Error);

			TransactionManager transactionManager = null;
			bool ret = false;
			try
			{
				bool isLocal = !ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				ret = ConnectionScope.Current.DataProvider.SNMPv3SettingsProvider.Update(transactionManager, entity);
				
				if(isLocal && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();

			}
			catch(Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if(DomainUtil.HandleException(ex, _layerExceptionPolicy)) throw;
			}

			return ret;
		}

		/// <summary>
		/// Updates an <see cref="Obrefen.CWW.DiscoveryDb.Entities.TList&lt;SNMPv3Settings&gt;"/> object into the database.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual Obrefen.CWW.DiscoveryDb.Entities.TList<SNMPv3Settings> Update(Obrefen.CWW.DiscoveryDb.Entities.TList<SNMPv3Settings> entityCollection)
		{
			SecurityContext.IsAuthorized("Update");

			if(!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList(entityCollection));

			TransactionManager transactionManager = null;
			try
			{
				bool isLocal = !ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				ConnectionScope.Current.DataProvider.SNMPv3SettingsProvider.Update(transactionManager, entityCollection);
				
				if(isLocal && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();

			}
			catch(Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if(DomainUtil.HandleException(ex, _layerExceptionPolicy)) throw;
			}
			
			return entityCollection;
		}

		#endregion
	
		#region Save Methods

		/// <summary>
		/// Saves an instance of <see cref="SNMPv3Settings"/> class into the database.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override SNMPv3Settings Save(SNMPv3Settings entity)
		{
			SecurityContext.IsAuthorized("Save");

			if(!entity.IsValid)
				throw new EntityNotValidException(entity, "Save", entity.Error);

			TransactionManager transactionManager = null;

			try
			{
				bool isLocal = !ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				// The provider's result is not used; the entity that was passed in is returned
				// whatever Save did.
				ConnectionScope.Current.DataProvider.SNMPv3SettingsProvider.Save(transactionManager, entity);
				
				if(isLocal && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();

			}
			catch(Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if(DomainUtil.HandleException(ex, _layerExceptionPolicy)) throw;
			}

			return entity;
		}

		/// <summary>
		/// Updates an <see cref="Obrefen.CWW.DiscoveryDb.Entities.TList&lt;SNMPv3Settings&gt;"/> object into the database.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual Obrefen.CWW.DiscoveryDb.Entities.TList<SNMPv3Settings> Save(Obrefen.CWW.DiscoveryDb.Entities.TList<SNMPv3Settings> entityCollection)
		{
			SecurityContext.IsAuthorized("Save");

			if(!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList(entityCollection));

			TransactionManager transactionManager = null;
			try
			{
				bool isLocal = !ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				ConnectionScope.Current.DataProvider.SNMPv3SettingsProvider.Save(transactionManager, entityCollection);
				
				if(isLocal && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();

			}
			catch(Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if(DomainUtil.HandleException(ex, _layerExceptionPolicy)) throw;
			}

			return entityCollection;
		}

		#endregion
	
		#region Delete Methods
		
		/// <summary>
		/// Deletes an instance of <see cref="SNMPv3Settings"/> class from the database.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Delete, false)]
		public override bool Delete(SNMPv3Settings entity)
		{
			SecurityContext.IsAuthorized("Delete");

			// Even a delete requires the entity to pass validation, so an entity that fails
			// IsValid cannot be removed this way, although Delete(int) can remove the same row.
			if(!entity.IsValid)
				throw new EntityNotValidException(entity, "Delete", entity.Error);

			TransactionManager transactionManager = null;
			bool ret = false;
			try
			{
				bool isLocal = !ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				ret = ConnectionScope.Current.DataProvider.SNMPv3SettingsProvider.Delete(transactionManager, entity);
				
				if(isLocal && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();

			}
			catch(Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if(DomainUtil.HandleException(ex, _layerExceptionPolicy)) throw;
			}

			return ret;
		}

		/// <summary>
		/// Deletes an <see cref="Obrefen.CWW.DiscoveryDb.Entities.TList&lt;SNMPv3Settings&gt;"/> object from the database.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual Obrefen.CWW.DiscoveryDb.Entities.TList<SNMPv3Settings> Delete(Obrefen.CWW.DiscoveryDb.Entities.TList<SNMPv3Settings> entityCollection)
		{
			SecurityContext.IsAuthorized("Delete");
		
			if(!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList(entityCollection));

			TransactionManager transactionManager = null;
			try
			{
				bool isLocal = !ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				ConnectionScope.Current.DataProvider.SNMPv3SettingsProvider.Delete(transactionManager, entityCollection);
				
				if(isLocal && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();

			}
			catch(Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if(DomainUtil.HandleException(ex, _layerExceptionPolicy)) throw;
			}
			
			return entityCollection;
		}
		
		/// <summary>
		///	Deletes an instance of the <see cref="SNMPv3Settings"/> class based on the EntityPrimaryKey object passed.
		/// </summary>
		public bool Delete(SNMPv3SettingsKey key)
		{
			// A null key throws NullReferenceException here, before any authorization check.
			return Delete(key.PrimaryKey);
		}

		/// <summary>
		/// Deletes an instance of the <see cref="SNMPv3Settings"/> class based on the <see cref="SNMPv3SettingsKey"/> object passed.
		/// </summary>
		/// <param name="primaryKey">ID of the Entity to be removed.</param>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual bool Delete(int primaryKey)
		{
			// Deleting by key skips entity validation because only the key is sent to the
			// provider.
			SecurityContext.IsAuthorized("Delete");

			bool ret = false;
			TransactionManager transactionManager = null;
			try
			{
				bool isLocal = !ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				ret = ConnectionScope.Current.DataProvider.SNMPv3SettingsProvider.Delete(transactionManager, primaryKey);
				
				if(isLocal && transactionManager != null && transactionManager.IsOpen)
					transactionManager.Commit();

			}
			catch(Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if(DomainUtil.HandleException(ex, _layerExceptionPolicy)) throw;
			}

			return ret;
		}

		#endregion

		#region DeepLoad/DeepSave Methods
		// We're not in an inherited type so write the base DeepLoad methods

		
		#region DeepLoadByPrimaryKey
		
		/// <summary>
		/// Deep Loads the <see cref="SNMPv3Settings"/> object.
		/// </summary>
		/// <param name="primaryKey">ID of the SNMPv3 Settings ID to be loaded.</param>
		/// <param name="deep">A flag to indicate whether to recursively load all hierarchical child properties.</param>
		/// <param name="deepLoadType">Type of deepload method to use</param>
		/// <param name="childTypes">Entity types to exclude from DeepLoad</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual SNMPv3Settings DeepLoadByPrimaryKey(int primaryKey, bool deep, Obrefen.CWW.DiscoveryDb.Data.DeepLoadType deepLoadType, params Type[] childTypes)
		{
			// Checked as "DeepLoadByPrimaryKey", and then again as "GetByPrimaryKey" and
			// "DeepLoad" by the calls below, so the caller needs all three.
			SecurityContext.IsAuthorized("DeepLoadByPrimaryKey");
			
			bool useTran = ConnectionScope.Current.HasTransaction;
			// The row is read and the children are loaded in two separate provider calls, each
			// getting its own transaction from ValidateOrCreateTransaction.
			SNMPv3Settings entity = GetByPrimaryKey(primaryKey);
			// A missing row returns null without loading children.
			if(entity == null)
				return null;
			
			DeepLoad(entity, deep, deepLoadType, childTypes);

			return entity;
		}
		#endregion
		
		#region DeepLoad with children that fall only in the same database

		#region DeepLoad

		/// <summary>
		/// Deep Loads the <see cref="SNMPv3Settings"/> object.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(SNMPv3Settings entity)
		{
			// The empty type array means no child types are left out.
			this.DeepLoad(entity, false, Obrefen.CWW.DiscoveryDb.Data.DeepLoadType.IncludeChildren, new Type[]{});
		}
		
		/// <summary>
		/// Deep Loads the <see cref="SNMPv3Settings"/> object.
		/// </summary>
		/// <param name="deep">A flag to indicate whether to recursively load all hierarchical child properties.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(SNMPv3Settings entity, bool deep)
		{
			this.DeepLoad(entity, deep, Obrefen.CWW.DiscoveryDb.Data.DeepLoadType.IncludeChildren, new Type[]{});
		}
		
		/// <summary>
		/// Deep Loads the <see cref="SNMPv3Settings"/> object.
		/// </summary>
		/// <param name="deep">A flag to indicate whether to recursively load all hierarchical child properties.</param>
		/// <param name="deepLoadType">DeepLoadType for the Deep Load operation.</param>
		/// <param name="childTypes">Types of child objects that are to be omitted from loading.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(SNMPv3Settings entity, bool deep, Obrefen.CWW.DiscoveryDb.Data.DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");

			TransactionManager tm = null;

			try
			{
				// Loading only reads, so no commit is made; the transaction is only rolled back on
				// error.
				tm = ConnectionScope.ValidateOrCreateTransaction(_noTranByDefault);
				ConnectionScope.Current.DataProvider.SNMPv3SettingsProvider.DeepLoad(tm, entity, deep, deepLoadType, childTypes);
			}
			catch(Exception ex)
			{
				if(tm != null && tm.IsOpen)
					tm.Rollback();

				if(DomainUtil.HandleException(ex, _layerExceptionPolicy)) throw;
			}

		}
		#endregion

		#region DeepLoad Collection

		/// <summary>
		/// Deep Loads the <see cref="Obrefen.CWW.DiscoveryDb.Entities.TList&lt;SNMPv3Settings&gt;"/> object.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<SNMPv3Settings> entityCollection)
		{
			this.DeepLoad(entityCollection, false, Obrefen.CWW.DiscoveryDb.Data.DeepLoadType.IncludeChildren, new Type[]{});
		}
		
		/// <summary>
		/// Deep Loads the <see cref="Obrefen.CWW.DiscoveryDb.Entities.TList&lt;SNMPv3Settings&gt;"/> object.
		/// </summary>
		/// <param name="deep">A flag to indicate whether to recursively load all hierarchical child properties.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<SNMPv3Settings> entityCollection, bool deep)
		{
			this.DeepLoad(entityCollection, deep, Obrefen.CWW.DiscoveryDb.Data.DeepLoadType.IncludeChildren, new Type[]{});
		}
		
		/// <summary>
		/// Deep Loads the <see cref="Obrefen.CWW.DiscoveryDb.Entities.TList&lt;SNMPv3Settings&gt;"/> object.
		/// </summary>
		/// <param name="deep">A flag to indicate whether to recursively load all hierarchical child properties.</param>
		/// <param name="deepLoadType">DeepLoadType for the Deep Load operation.</param>
		/// <param name="childTypes">Types of child objects that are to be omitted from loading.</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<SNMPv3Settings> entityCollection, bool deep, Obrefen.CWW.DiscoveryDb.Data.DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");

			TransactionManager tm = null;

			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(_noTranByDefault);
				ConnectionScope.Current.DataProvider.SNMPv3SettingsProvider.DeepLoad(tm, entityCollection, deep, deepLoadType, childTypes);

			}
			catch(Exception ex)
			{
				if(tm != null && tm.IsOpen)
					tm.Rollback();

				if(DomainUtil.HandleException(ex, _layerExceptionPolicy)) throw;
			}

		}
		#endregion

		#endregion
        
		#region DeepSave

		/// <summary>
		/// Deep Save the <see cref="SNMPv3Settings"/> Entity.
		/// </summary>
		/// <param name="entity">The entity to save.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(SNMPv3Settings entity)
		{
			// IncludeChildren with no excluded types saves the whole graph.
			return DeepSave(entity, Obrefen.CWW.DiscoveryDb.Data.DeepSaveType.IncludeChildren, new Type[]{});
		}

		/// <summary>
		/// Deep Save the <see cref="SNMPv3Settings"/> Entity.
		/// </summary>
		/// <param name="deepSaveType">DeepSaveType for the Deep Save operation.</param>
		/// <param name="childTypes">Types of child objects that are to be omitted from loading.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(SNMPv3Settings entity, Obrefen.CWW.DiscoveryDb.Data.DeepSaveType deepSaveType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");

			// Unlike Save, no error text is passed, so the exception does not carry entity.Error.
			if(!entity.IsValid)
				throw new EntityNotValidException(entity, "DeepSave");

			bool ret = false;
			TransactionManager tm = null;

			try
			{
				bool isLocal = !ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();
				// The provider's result is returned; it stays false if a failure is not rethrown.
				ret = ConnectionScope.Current.DataProvider.SNMPv3SettingsProvider.DeepSave(tm, entity, deepSaveType, childTypes);
				
				if(isLocal && tm != null && tm.IsOpen)
					tm.Commit();

			}
			catch(Exception ex)
			{
				if(tm != null && tm.IsOpen)
					tm.Rollback();

				if(DomainUtil.HandleException(ex, _layerExceptionPolicy)) throw;
			}

			return ret;
		}

		/// <summary>
		/// Deep Save the <see cref="Obrefen.CWW.DiscoveryDb.Entities.TList&lt;SNMPv3Settings&gt;"/> collection.
		/// </summary>
		/// <param name="entityCollection">The collection to save.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual bool DeepSave(Obrefen.CWW.DiscoveryDb.Entities.TList<SNMPv3Settings> entityCollection)
		{
			return DeepSave(entityCollection, Obrefen.CWW.DiscoveryDb.Data.DeepSaveType.IncludeChildren, new Type[]{});
		}

		/// <summary>
		/// Deep Save the <see cref="Obrefen.CWW.DiscoveryDb.Entities.TList&lt;SNMPv3Settings&gt;"/> collection.
		/// </summary>
		/// <param name="deepSaveType">DeepSaveType for the Deep Save operation.</param>
		/// <param name="childTypes">Types of child objects that are to be omitted from loading.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(Obrefen.CWW.DiscoveryDb.Entities.TList<SNMPv3Settings> entityCollection, Obrefen.CWW.DiscoveryDb.Data.DeepSaveType deepSaveType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");

			// The collection is checked as a whole; any invalid item stops the deep save before a
			// transaction opens.
			if(!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "DeepSave");

			bool ret = false;
			TransactionManager tm = null;

			try
			{
				bool isLocal = !ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();
				// The whole collection is saved in one transaction, so a failure rolls back every
				// item saved so far.
				ret = ConnectionScope.Current.DataProvider.SNMPv3SettingsProvider.DeepSave(tm, entityCollection, deepSaveType, childTypes);
				
				if(isLocal && tm != null && tm.IsOpen)
					tm.Commit();
			}
			catch(Exception ex)
			{
				if(tm != null && tm.IsOpen)
					tm.Rollback();

				if(DomainUtil.HandleException(ex, _layerExceptionPolicy)) throw;
			}

			return ret;
		}
		#endregion
		#endregion
		
		#region Exception Policy Members

		/// <summary>
		/// Static, so every service instance and every thread shares one security context.
		/// </summary>
		private static SecurityContext<SNMPv3Settings> _securityContext = new SecurityContext<SNMPv3Settings>();
		/// <summary>
		/// The policy name is passed on every HandleException call; its return value alone decides
		/// whether an error is rethrown or dropped.
		/// </summary>
		private static readonly string _layerExceptionPolicy = "NoneExceptionPolicy";
		/// <summary>
		/// False is passed to ValidateOrCreateTransaction for every read in this class.
		/// </summary>
		private static readonly bool _noTranByDefault = false;

		#endregion	
			
		#region Data Members
		// Default max records
		private static readonly int defaultMaxRecords = 10000;
		#endregion
	} // end class

	#endregion
} // end namespace
