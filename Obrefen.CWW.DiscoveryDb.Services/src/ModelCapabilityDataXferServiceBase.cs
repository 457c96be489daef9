using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlTypes;
using Microsoft.Practices.EnterpriseLibrary.Security;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Services
{
	#region ModelCapabilityDataXferServiceBase

		/// <summary>
		/// This class is the base class for any <see cref="ModelCapabilityDataXferService"/> implementation.
		/// It exposes all public Data Access methods that is generated for the table.
		/// </summary>
	[DataObject, CLSCompliant(true)]
	public class ModelCapabilityDataXferServiceBase : ServiceBase<ModelCapabilityDataXfer, ModelCapabilityDataXferKey>
	{
		#region Fields

		/// <summary>
		/// One security context shared by all instances and threads, because the field is static.
		/// Each public operation checks it with its own operation name before touching the data
		/// provider.
		/// </summary>
		private static SecurityContext<ModelCapabilityDataXfer> _securityContext = new SecurityContext<ModelCapabilityDataXfer>();
		/// <summary>
		/// Name of the exception-handling policy applied to every error caught in this class. It is
		/// passed to DomainUtil.HandleException, whose result decides whether the error is
		/// rethrown.
		/// </summary>
		private static readonly string layerExceptionPolicy = "NoneExceptionPolicy";
		/// <summary>
		/// Passed to ValidateOrCreateTransaction by every read and deep-load method. Write methods
		/// use the parameterless overload instead.
		/// </summary>
		private static readonly bool _noTranByDefault = false;
		/// <summary>
		/// Cap used by every overload that takes no paging arguments. For example, GetAll() asks
		/// for rows 0 through 9999, so a table of 12,000 rows returns only the first 10,000, while
		/// totalCount still reports the full size.
		/// </summary>
		private static readonly int DefaultMaxRecords = 10000;

		#endregion

		#region CreateEntity Method
	
		/// <summary>
		/// Creates a new <see cref="ModelCapabilityDataXfer"/> instance.
		/// </summary>
		public static ModelCapabilityDataXfer CreateModelCapabilityDataXfer(Int32 modelCapabilityID, String operation, String sNMPOperation)
		{
			ModelCapabilityDataXfer _entity = new ModelCapabilityDataXfer();			
			_entity.ModelCapabilityID = modelCapabilityID;
			_entity.Operation = operation;
			_entity.SNMPOperation = sNMPOperation;
			return _entity;
		}
		#endregion
		
		public static SecurityContext<ModelCapabilityDataXfer> SecurityContext
		{
			get { return _securityContext; }
		}
		
		#region Custom Methods

		#region Custom DataSource Methods

				
		#region GetByModelCapabilityID

		/// <summary>
		/// Gets rows from the datasource by ModelCapabilityID.
		///		<para>
		/// You must not override the defaul implementation; provide
		///		your custom implementation in partial class that extends <see cref="ModelCapabilityDataXferService"/>.
		///		</para>
		/// </summary>
		/// <param name="modelCapabilityID"></param>
		/// <remarks>This method wraps the original method for preventing compile 
		/// errors in case of changed index key definitions.</remarks>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<ModelCapabilityDataXfer> GetByModelCapabilityID(System.Int32 modelCapabilityID)
		{
			// The count is discarded. Use the paged overload when the total number of matching
			// rows is needed.
			int count = -1;
			return GetByModelCapabilityID(modelCapabilityID, 0, DefaultMaxRecords, out count);
		}
		
		/// <summary>
		/// Gets rows from the datasource by ModelCapabilityID.
		///		<para>
		/// You must not override the defaul implementation; provide
		///		your custom implementation in partial class that extends <see cref="ModelCapabilityDataXferService"/>.
		///		</para>
		/// </summary>
		/// <remarks>This method wraps the original method for preventing compile 
		/// errors in case of changed index key definitions.</remarks>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<ModelCapabilityDataXfer> GetByModelCapabilityID(System.Int32 modelCapabilityID, int start, int pageLength, out int totalCount)
		{
			#region Precondition
			
			// Runs before any transaction is opened, so a rejected caller never touches the
			// connection scope.
			SecurityContext.IsAuthorized("GetByModelCapabilityID");
			
			#endregion

			TList<ModelCapabilityDataXfer> _entity = null;
			// -1 marks "no count obtained". It is what the caller sees if the provider call throws
			// and the policy swallows the error.
			totalCount = -1;
			
			TransactionManager _transactionManager = null;
			
			try
			{
				// Read methods pass _noTranByDefault, which is false, while write methods call the
				// parameterless overload. The transaction is left open on success so entities
				// loaded through it stay attached for tracking. Only the catch block ends it, by
				// rolling back.
				_transactionManager = ConnectionScope.ValidateOrCreateTransaction(_noTranByDefault);
				// The provider result is copied into a new TList before it is returned.
				_entity = new TList<ModelCapabilityDataXfer>(ConnectionScope.Current.DataProvider.ModelCapabilityDataXferProvider.GetByModelCapabilityID(_transactionManager, modelCapabilityID, start, pageLength, out totalCount));
				
				// Closing of Transaction has been intentionally removed to support entity tracking!
					
			}
			catch(Exception _ex)
			{
				// rollback transaction

				if (_transactionManager != null && _transactionManager.IsOpen) 
				{
					_transactionManager.Rollback();
				}
				// HandleException applies the configured policy. Only a true result rethrows.
				// Otherwise the error is swallowed and the method returns its default, here null
				// with totalCount still -1. Callers must therefore treat null as a possible
				// failure, not only as "no rows".
				if (DomainUtil.HandleException(_ex, layerExceptionPolicy))
					throw;
			}
			return _entity;
		}
		
		#endregion
				
				
		#endregion

		#region Custom Get Methods

		#region Get By Index Methods

		/// <summary>
		/// <para>
		/// You must not override the defaul implementation; provide
		///		your custom implementation in partial class that extends <see cref="ModelCapabilityDataXferService"/>.
		///		</para>
		/// <para>This implementation for <see cref="Get"/> method wraps 
		/// the GetByModelCapabilityDataXferID method in this class.</para>
		/// </summary>
		/// <remarks>This method maps to the default GetBy unique index method.</remarks>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public override ModelCapabilityDataXfer Get(ModelCapabilityDataXferKey key)
		{
		    // Only the primary-key part of the key is used.
		    return GetByModelCapabilityDataXferID(key.ModelCapabilityDataXferID);
		}

				
			
		#region GetByModelCapabilityDataXferID

		/// <summary>
		/// Gets a row from the datasource by its primary key.
		///		<para>
		/// You must not override the defaul implementation; provide
		///		your custom implementation in partial class that extends <see cref="ModelCapabilityDataXferService"/>.
		///		</para>
		/// </summary>
		/// <param name="modelCapabilityDataXferID"></param>
		/// <returns>Returns an instance of <see cref="ModelCapabilityDataXfer"/>.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual ModelCapabilityDataXfer GetByModelCapabilityDataXferID(System.Int32 modelCapabilityDataXferID)
		{
			int count = -1;
			// A primary-key lookup returns at most one entity. The paging arguments are passed
			// through only to match the provider signature.
			return GetByModelCapabilityDataXferID(modelCapabilityDataXferID, 0, DefaultMaxRecords, out count);
		}
	
		/// <summary>
		/// Gets a row from the datasource by its primary key.
		///		<para>
		/// You must not override the defaul implementation; provide
		///		your custom implementation in partial class that extends <see cref="ModelCapabilityDataXferService"/>.
		///		</para>
		/// </summary>
		/// <param name="modelCapabilityDataXferID"></param>
		/// <returns>Returns an instance of <see cref="ModelCapabilityDataXfer"/>.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual ModelCapabilityDataXfer GetByModelCapabilityDataXferID(System.Int32 modelCapabilityDataXferID, int start, int pageLength, out int totalCount)
		{
			#region Precondition
			
			SecurityContext.IsAuthorized("GetByModelCapabilityDataXferID");
	
			#endregion

			totalCount = -1;
			ModelCapabilityDataXfer _entity = null;
		
			TransactionManager _transactionManager = null;
				
			try
			{
				_transactionManager = ConnectionScope.ValidateOrCreateTransaction(_noTranByDefault);
				// Returns null when no row has this key. Callers such as
				// DeepLoadByModelCapabilityDataXferID check for that before going on.
				_entity = ConnectionScope.Current.DataProvider.ModelCapabilityDataXferProvider.GetByModelCapabilityDataXferID(_transactionManager, modelCapabilityDataXferID, start, pageLength, out totalCount);
				
				// Closing of Transaction has been intentionally removed to support entity tracking!

			}
			catch(Exception _ex)
			{
				// rollback transaction

				if (_transactionManager != null && _transactionManager.IsOpen) 
				{
					_transactionManager.Rollback();
				}

				if (DomainUtil.HandleException(_ex, layerExceptionPolicy))
					throw;
			}
			return _entity;
		}
			
		#endregion
		#endregion

		#endregion

				#endregion

		#region Base Method Get

		/// <summary>
		/// Gets All rows from the ModelCapabilityDataXfers table.
		///		<para>
		/// You must not override the defaul implementation; provide
		///		your custom implementation in partial class that extends <see cref="ModelCapabilityDataXferService"/>.
		///		</para>
		/// </summary>
		/// <returns>Returns a typed collection of <see cref="ModelCapabilityDataXfer"/> instances.</returns>
		public override TList<ModelCapabilityDataXfer> GetAll()
		{
			int count = -1;
			return GetAll(0, DefaultMaxRecords, out count);
		}

		/// <summary>
		/// Gets All rows from the ModelCapabilityDataXfers table.
		///		<para>
		/// You must not override the defaul implementation; provide
		///		your custom implementation in partial class that extends <see cref="ModelCapabilityDataXferService"/>.
		///		</para>
		/// </summary>
		/// <returns>Returns a typed collection of <see cref="ModelCapabilityDataXfer"/> instances.</returns>
		public virtual TList<ModelCapabilityDataXfer> GetAll(int start, int pageLength, out int totalCount)
		{
			#region Precondition

			SecurityContext.IsAuthorized("GetAll");

			#endregion
			
			TList<ModelCapabilityDataXfer> _entity = null;
			totalCount = -1;
			
			TransactionManager _transactionManager = null;
			try
			{
				_transactionManager = ConnectionScope.ValidateOrCreateTransaction(_noTranByDefault);
				_entity = ConnectionScope.Current.DataProvider.ModelCapabilityDataXferProvider.GetAll(_transactionManager, start, pageLength, out totalCount);
				
				// Closing of Transaction has been intentionally removed to support entity tracking!

			}
			catch(Exception _ex)
			{
				// rollback transaction

				if (_transactionManager != null && _transactionManager.IsOpen) 
				{
					_transactionManager.Rollback();
				}

				if (DomainUtil.HandleException(_ex, layerExceptionPolicy))
					throw;
			}
			return _entity;
		}		
		
		/// <summary>
		/// Gets a page of rows from the ModelCapabilityDataXfers table
		///		<para>
		/// You must not override the defaul implementation; provide
		///		your custom implementation in partial class that extends <see cref="ModelCapabilityDataXferService"/>.
		///		</para>
		/// </summary>
		/// <returns>Returns a typed collection of <see cref="ModelCapabilityDataXfer"/> instances.</returns>
		public virtual TList<ModelCapabilityDataXfer> GetPaged(out int totalCount)
		{
			// Passing null for the filter and for the ordering asks the provider for unfiltered
			// rows in its default order.
			return GetPaged(null, null, 0, DefaultMaxRecords, out totalCount);
		}

		/// <summary>
		/// Gets a page of rows from the ModelCapabilityDataXfers table
		///		<para>
		/// You must not override the defaul implementation; provide
		///		your custom implementation in partial class that extends <see cref="ModelCapabilityDataXferService"/>.
		///		</para>
		/// </summary>
		/// <returns>Returns a typed collection of <see cref="ModelCapabilityDataXfer"/> instances.</returns>
		public virtual TList<ModelCapabilityDataXfer> GetPaged(int start, int pageLength, out int totalCount)
		{
			return GetPaged(null, null, start, pageLength, out totalCount);
		}

		/// <summary>
		/// Gets a page of rows from the ModelCapabilityDataXfers table using the supplied filter.
		///		<para>
		/// You must not override the defaul implementation; provide
		///		your custom implementation in partial class that extends <see cref="ModelCapabilityDataXferService"/>.
		///		</para>
		/// </summary>
		/// <returns>Returns a typed collection of <see cref="ModelCapabilityDataXfer"/> instances.</returns>
		public override TList<ModelCapabilityDataXfer> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			#region Precondition

			SecurityContext.IsAuthorized("GetPaged");

			#endregion
			
            TList<ModelCapabilityDataXfer> _entity = null;
			totalCount = -1;
			
			TransactionManager _transactionManager = null;
			try
			{
				_transactionManager = ConnectionScope.ValidateOrCreateTransaction(_noTranByDefault);
				// whereClause and orderBy are handed to the provider as given. Any escaping or
				// parameterising is up to the provider and the caller.
				_entity = ConnectionScope.Current.DataProvider.ModelCapabilityDataXferProvider.GetPaged(_transactionManager, whereClause, orderBy, start, pageLength, out totalCount);

				// Closing of Transaction has been intentionally removed to support entity tracking!

			}
			catch(Exception _ex)
			{
				// rollback transaction

				if (_transactionManager != null && _transactionManager.IsOpen) 
				{
					_transactionManager.Rollback();
				}

				if (DomainUtil.HandleException(_ex, layerExceptionPolicy))
					throw;
			}
            return _entity;
		}

		/// <summary>
		/// Gets the number of rows in the ModelCapabilityDataXfers table that match the supplied filter.
		/// </summary>
		/// <returns>Returns the total number of matching rows.</returns>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// The page of rows is discarded; only the out count is kept. Because this goes through
			// GetPaged, the "GetPaged" authorisation applies, and the same exception policy can
			// leave the count at -1.
			GetPaged(whereClause, null, 0, DefaultMaxRecords, out totalCount);
			// Returns the same value as the out parameter, so a caller may use either one.
			return totalCount;
		}

		#region Find Methods

		/// <summary>
		/// Gets rows from the ModelCapabilityDataXfers table that match the supplied filter.
		/// </summary>
		/// <returns>Returns a typed collection of <see cref="ModelCapabilityDataXfer"/> instances.</returns>
		public virtual TList<ModelCapabilityDataXfer> Find(string whereClause)
		{
			int count = -1;
			return Find(whereClause, 0, DefaultMaxRecords, out count);
		}

		/// <summary>
		/// Gets a page of rows from the ModelCapabilityDataXfers table that match the supplied filter.
		/// </summary>
		/// <returns>Returns a typed collection of <see cref="ModelCapabilityDataXfer"/> instances.</returns>
		public override TList<ModelCapabilityDataXfer> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			#region Precondition

			SecurityContext.IsAuthorized("Find");

			#endregion

			TList<ModelCapabilityDataXfer> _entity = null;
			totalCount = -1;

			TransactionManager _transactionManager = null;
			try
			{
				_transactionManager = ConnectionScope.ValidateOrCreateTransaction(_noTranByDefault);
				// Same "Find" authorisation as the parameter-collection overload, so one
				// permission covers both filter styles.
				_entity = ConnectionScope.Current.DataProvider.ModelCapabilityDataXferProvider.Find(_transactionManager, whereClause, start, pageLength, out totalCount);

				// Closing of Transaction has been intentionally removed to support entity tracking!

			}
			catch(Exception _ex)
			{
				// rollback transaction

				if (_transactionManager != null && _transactionManager.IsOpen)
				{
					_transactionManager.Rollback();
				}

				if (DomainUtil.HandleException(_ex, layerExceptionPolicy))
					throw;
			}
			return _entity;
		}

		/// <summary>
		/// Gets rows from the ModelCapabilityDataXfers table that match the supplied filter parameters.
		/// </summary>
		/// <returns>Returns a typed collection of <see cref="ModelCapabilityDataXfer"/> instances.</returns>
		public virtual TList<ModelCapabilityDataXfer> Find(SqlFilterParameterCollection parameters)
		{
			return Find(parameters, null);
		}

		/// <summary>
		/// Gets rows from the ModelCapabilityDataXfers table that match the supplied filter parameters, in the given order.
		/// </summary>
		/// <returns>Returns a typed collection of <see cref="ModelCapabilityDataXfer"/> instances.</returns>
		public virtual TList<ModelCapabilityDataXfer> Find(SqlFilterParameterCollection parameters, string orderBy)
		{
			// Starts at 0 rather than -1, but the called overload resets it to -1 before querying.
			int count = 0;
			return Find(parameters, orderBy, 0, DefaultMaxRecords, out count);
		}

		/// <summary>
		/// Gets a page of rows from the ModelCapabilityDataXfers table that match the supplied filter parameters.
		/// </summary>
		/// <returns>Returns a typed collection of <see cref="ModelCapabilityDataXfer"/> instances.</returns>
		public virtual TList<ModelCapabilityDataXfer> Find(SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			#region Precondition

			SecurityContext.IsAuthorized("Find");

			#endregion

			TransactionManager _transactionManager = null;
			TList<ModelCapabilityDataXfer> _entity = null;
			count = -1;

			try
			{
				_transactionManager = ConnectionScope.ValidateOrCreateTransaction(_noTranByDefault);
				// The total match count comes back through count, not totalCount as in the other
				// paged methods.
				_entity = ConnectionScope.Current.DataProvider.ModelCapabilityDataXferProvider.Find(_transactionManager, parameters, orderBy, start, pageLength, out count);

				// Closing of Transaction has been intentionally removed to support entity tracking!

			}
			catch(Exception _ex)
			{
				// rollback transaction

				if (_transactionManager != null && _transactionManager.IsOpen)
				{
					_transactionManager.Rollback();
				}

				if (DomainUtil.HandleException(_ex, layerExceptionPolicy))
					throw;
			}
			return _entity;
		}

		#endregion

		#region Insert Methods

		/// <summary>
		/// Inserts a ModelCapabilityDataXfer object into the datasource.
		/// </summary>
		/// <param name="entity"><see cref="ModelCapabilityDataXfer"/> instance</param>
		/// <returns>Returns a boolean indicating success or failure.</returns>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public override bool Insert(ModelCapabilityDataXfer entity)
		{
			#region Precondition

			SecurityContext.IsAuthorized("Insert");

			// Validation runs before any transaction is opened. An invalid entity therefore throws
			// EntityNotValidException straight to the caller, without rollback or the exception
			// policy.
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Insert", entity.Error);
			}

			#endregion

			TransactionManager _transactionManager = null;
			// Stays false if the provider throws and the policy swallows the error, so false
			// covers both "not inserted" and "failed".
			bool _result = false;

			try
			{
				// Read before ValidateOrCreateTransaction, because afterwards a transaction always
				// exists and the check could no longer tell whether this call opened it. True
				// means this call owns the transaction and must commit it; false means an outer
				// caller owns it and commits or rolls back later.
				bool _noTransactionIsOpenWhenFinished = !ConnectionScope.Current.HasTransaction;
				_transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				_result = ConnectionScope.Current.DataProvider.ModelCapabilityDataXferProvider.Insert(_transactionManager, entity);

				// only commit transaction if the transaction was opened in the first place
				if (_noTransactionIsOpenWhenFinished && _transactionManager != null && _transactionManager.IsOpen)
				{
					_transactionManager.Commit();
				}
			}
			catch(Exception _ex)
			{
				// rollback transaction

				if (_transactionManager != null && _transactionManager.IsOpen)
				{
					_transactionManager.Rollback();
				}

				if (DomainUtil.HandleException(_ex, layerExceptionPolicy))
					throw;
			}
			return _result;
		}

		/// <summary>
		/// Inserts each ModelCapabilityDataXfer object of the TList into the datasource.
		/// </summary>
		/// <param name="entityCollection">A TList of <see cref="ModelCapabilityDataXfer"/> instances</param>
		/// <returns>Returns the inserted collection.</returns>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public virtual TList<ModelCapabilityDataXfer> Insert(TList<ModelCapabilityDataXfer> entityCollection)
		{
			#region Precondition

			SecurityContext.IsAuthorized("Insert");

			// The whole list is checked at once. A single invalid member rejects the batch before
			// any row is written, and the errors of all members are collected for the exception.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList<ModelCapabilityDataXfer>(entityCollection));
			}

			#endregion

			TransactionManager _transactionManager = null;

			try
			{
				bool _noTransactionIsOpenWhenFinished = !ConnectionScope.Current.HasTransaction;
				_transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				// All members are inserted under one transaction. When this call owns it, a
				// failure on any row rolls back the rows written before it.
				ConnectionScope.Current.DataProvider.ModelCapabilityDataXferProvider.Insert(_transactionManager, entityCollection);

				// only commit transaction if the transaction was opened in the first place
				if (_noTransactionIsOpenWhenFinished && _transactionManager != null && _transactionManager.IsOpen)
				{
					_transactionManager.Commit();
				}
			}
			catch(Exception _ex)
			{
				// rollback transaction

				if (_transactionManager != null && _transactionManager.IsOpen)
				{
					_transactionManager.Rollback();
				}

				if (DomainUtil.HandleException(_ex, layerExceptionPolicy))
					throw;
			}
			// The same list instance is returned, including after a swallowed failure. Callers
			// cannot tell success from this result.
			return entityCollection;
		}

		#endregion

		#region Update Methods

		/// <summary>
		/// Updates a ModelCapabilityDataXfer object in the datasource.
		/// </summary>
		/// <param name="entity"><see cref="ModelCapabilityDataXfer"/> instance</param>
		/// <returns>Returns a boolean indicating success or failure.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool Update(ModelCapabilityDataXfer entity)
		{
			#region Precondition

			SecurityContext.IsAuthorized("Update");

			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Update", entity.Error);
			}

			#endregion

			TransactionManager _transactionManager = null;
			bool _result = false;

			try
			{
				bool _noTransactionIsOpenWhenFinished = !ConnectionScope.Current.HasTransaction;
				_transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				// The provider's boolean result is passed straight back to the caller.
				_result = ConnectionScope.Current.DataProvider.ModelCapabilityDataXferProvider.Update(_transactionManager, entity);

				// only commit transaction if the transaction was opened in the first place
				if (_noTransactionIsOpenWhenFinished && _transactionManager != null && _transactionManager.IsOpen)
				{
					_transactionManager.Commit();
				}
			}
			catch(Exception _ex)
			{
				// rollback transaction

				if (_transactionManager != null && _transactionManager.IsOpen)
				{
					_transactionManager.Rollback();
				}

				if (DomainUtil.HandleException(_ex, layerExceptionPolicy))
					throw;
			}
			return _result;
		}

		/// <summary>
		/// Updates each ModelCapabilityDataXfer object of the TList in the datasource.
		/// </summary>
		/// <param name="entityCollection">A TList of <see cref="ModelCapabilityDataXfer"/> instances</param>
		/// <returns>Returns the updated collection.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<ModelCapabilityDataXfer> Update(TList<ModelCapabilityDataXfer> entityCollection)
		{
			#region Precondition

			SecurityContext.IsAuthorized("Update");

			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList<ModelCapabilityDataXfer>(entityCollection));
			}

			#endregion

			TransactionManager _transactionManager = null;

			try
			{
				bool _noTransactionIsOpenWhenFinished = !ConnectionScope.Current.HasTransaction;
				_transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				ConnectionScope.Current.DataProvider.ModelCapabilityDataXferProvider.Update(_transactionManager, entityCollection);

				// only commit transaction if the transaction was opened in the first place
				if (_noTransactionIsOpenWhenFinished && _transactionManager != null && _transactionManager.IsOpen)
				{
					_transactionManager.Commit();
				}
			}
			catch(Exception _ex)
			{
				// rollback transaction

				if (_transactionManager != null && _transactionManager.IsOpen)
				{
					_transactionManager.Rollback();
				}

				if (DomainUtil.HandleException(_ex, layerExceptionPolicy))
					throw;
			}
			// Returns the caller's list, whatever the outcome.
			return entityCollection;
		}

		#endregion

		#region Save Methods

		/// <summary>
		/// Saves a ModelCapabilityDataXfer object to the datasource.
		/// </summary>
		/// <param name="entity"><see cref="ModelCapabilityDataXfer"/> instance</param>
		/// <returns>Returns the saved entity.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override ModelCapabilityDataXfer Save(ModelCapabilityDataXfer entity)
		{
			#region Precondition

			SecurityContext.IsAuthorized("Save");

			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Save", entity.Error);
			}

			#endregion

			TransactionManager _transactionManager = null;

			try
			{
				bool _noTransactionIsOpenWhenFinished = !ConnectionScope.Current.HasTransaction;
				_transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				// The provider's result is not used. The entity passed in is returned in every
				// case, even after a swallowed failure.
				ConnectionScope.Current.DataProvider.ModelCapabilityDataXferProvider.Save(_transactionManager, entity);

				// only commit transaction if the transaction was opened in the first place
				if (_noTransactionIsOpenWhenFinished && _transactionManager != null && _transactionManager.IsOpen)
				{
					_transactionManager.Commit();
				}
			}
			catch(Exception _ex)
			{
				// rollback transaction

				if (_transactionManager != null && _transactionManager.IsOpen)
				{
					_transactionManager.Rollback();
				}

				if (DomainUtil.HandleException(_ex, layerExceptionPolicy))
					throw;
			}
			return entity;
		}

		/// <summary>
		/// Saves each ModelCapabilityDataXfer object of the TList to the datasource.
		/// </summary>
		/// <param name="entityCollection">A TList of <see cref="ModelCapabilityDataXfer"/> instances</param>
		/// <returns>Returns the saved collection.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<ModelCapabilityDataXfer> Save(TList<ModelCapabilityDataXfer> entityCollection)
		{
			#region Precondition

			SecurityContext.IsAuthorized("Save");

			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList<ModelCapabilityDataXfer>(entityCollection));
			}

			#endregion

			TransactionManager _transactionManager = null;

			try
			{
				bool _noTransactionIsOpenWhenFinished = !ConnectionScope.Current.HasTransaction;
				_transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				ConnectionScope.Current.DataProvider.ModelCapabilityDataXferProvider.Save(_transactionManager, entityCollection);

				// only commit transaction if the transaction was opened in the first place
				if (_noTransactionIsOpenWhenFinished && _transactionManager != null && _transactionManager.IsOpen)
				{
					_transactionManager.Commit();
				}
			}
			catch(Exception _ex)
			{
				// rollback transaction

				if (_transactionManager != null && _transactionManager.IsOpen)
				{
					_transactionManager.Rollback();
				}

				if (DomainUtil.HandleException(_ex, layerExceptionPolicy))
					throw;
			}
			return entityCollection;
		}

		#endregion

		#region Delete Methods

		/// <summary>
		/// Deletes a ModelCapabilityDataXfer object from the datasource.
		/// </summary>
		/// <param name="entity"><see cref="ModelCapabilityDataXfer"/> instance</param>
		/// <returns>Returns a boolean indicating success or failure.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public override bool Delete(ModelCapabilityDataXfer entity)
		{
			#region Precondition

			SecurityContext.IsAuthorized("Delete");

			// Deleting by entity requires the entity to pass the same validation as an insert.
			// Deleting by key or ID skips this check.
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Delete", entity.Error);
			}

			#endregion

			TransactionManager _transactionManager = null;
			bool _result = false;

			try
			{
				bool _noTransactionIsOpenWhenFinished = !ConnectionScope.Current.HasTransaction;
				_transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				_result = ConnectionScope.Current.DataProvider.ModelCapabilityDataXferProvider.Delete(_transactionManager, entity);

				// only commit transaction if the transaction was opened in the first place
				if (_noTransactionIsOpenWhenFinished && _transactionManager != null && _transactionManager.IsOpen)
				{
					_transactionManager.Commit();
				}
			}
			catch(Exception _ex)
			{
				// rollback transaction

				if (_transactionManager != null && _transactionManager.IsOpen)
				{
					_transactionManager.Rollback();
				}

				if (DomainUtil.HandleException(_ex, layerExceptionPolicy))
					throw;
			}
			return _result;
		}

		/// <summary>
		/// Deletes each ModelCapabilityDataXfer object of the TList from the datasource.
		/// </summary>
		/// <param name="entityCollection">A TList of <see cref="ModelCapabilityDataXfer"/> instances</param>
		/// <returns>Returns the deleted collection.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual TList<ModelCapabilityDataXfer> Delete(TList<ModelCapabilityDataXfer> entityCollection)
		{
			#region Precondition

			SecurityContext.IsAuthorized("Delete");

			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList<ModelCapabilityDataXfer>(entityCollection));
			}

			#endregion

			TransactionManager _transactionManager = null;

			try
			{
				bool _noTransactionIsOpenWhenFinished = !ConnectionScope.Current.HasTransaction;
				_transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				// The whole list is deleted in one transaction, so when this call owns it a
				// failure rolls back every row already removed.
				ConnectionScope.Current.DataProvider.ModelCapabilityDataXferProvider.Delete(_transactionManager, entityCollection);

				// only commit transaction if the transaction was opened in the first place
				if (_noTransactionIsOpenWhenFinished && _transactionManager != null && _transactionManager.IsOpen)
				{
					_transactionManager.Commit();
				}
			}
			catch(Exception _ex)
			{
				// rollback transaction

				if (_transactionManager != null && _transactionManager.IsOpen)
				{
					_transactionManager.Rollback();
				}

				if (DomainUtil.HandleException(_ex, layerExceptionPolicy))
					throw;
			}
			return entityCollection;
		}

		/// <summary>
		/// Deletes the ModelCapabilityDataXfer row identified by the given key.
		/// </summary>
		/// <returns>Returns a boolean indicating success or failure.</returns>
		public bool Delete(ModelCapabilityDataXferKey key)
		{
			// Delegates to the ID overload, so key-based deletes use the same "Delete"
			// authorisation and transaction rules.
			return Delete(key.ModelCapabilityDataXferID);
		}

		/// <summary>
		/// Deletes the ModelCapabilityDataXfer row with the given ModelCapabilityDataXferID.
		/// </summary>
		/// <param name="modelCapabilityDataXferID"></param>
		/// <returns>Returns a boolean indicating success or failure.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual bool Delete(System.Int32 modelCapabilityDataXferID)
		{
			#region Precondition

			// Only authorisation is checked here. There is no entity to validate.
			SecurityContext.IsAuthorized("Delete");

			#endregion

			bool _result = false;
			TransactionManager _transactionManager = null;

			try
			{
				bool _noTransactionIsOpenWhenFinished = !ConnectionScope.Current.HasTransaction;
				_transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				// The provider's result is returned as is. It stays false if the provider throws
				// and the error is swallowed.
				_result = ConnectionScope.Current.DataProvider.ModelCapabilityDataXferProvider.Delete(_transactionManager, modelCapabilityDataXferID);

				// only commit transaction if the transaction was opened in the first place
				if (_noTransactionIsOpenWhenFinished && _transactionManager != null && _transactionManager.IsOpen)
				{
					_transactionManager.Commit();
				}
			}
			catch(Exception _ex)
			{
				// rollback transaction

				if (_transactionManager != null && _transactionManager.IsOpen)
				{
					_transactionManager.Rollback();
				}

				if (DomainUtil.HandleException(_ex, layerExceptionPolicy))
					throw;
			}
			return _result;
		}

		#endregion

		/// <summary>
		/// Returns the ModelCapabilityDataXfer rows that are linked to the given model through ModelCapabilityXref.
		///		<para>
		/// You must not override the defaul implementation; provide
		///		your custom implementation in partial class that extends <see cref="ModelCapabilityDataXferService"/>.
		///		</para>
		/// </summary>
		/// <returns>Returns a typed collection of <see cref="ModelCapabilityDataXfer"/> instances.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<ModelCapabilityDataXfer> GetByModelIDFromModelCapabilityXref(int modelID)
		{
			int count = -1;
			// Rows are found through the ModelCapabilityXref link for the given model, capped at
			// DefaultMaxRecords.
			return GetByModelIDFromModelCapabilityXref(modelID, 0, DefaultMaxRecords, out count);
		}

		/// <summary>
		/// Returns the ModelCapabilityDataXfer rows that are linked to the given model through ModelCapabilityXref.
		///		<para>
		/// You must not override the defaul implementation; provide
		///		your custom implementation in partial class that extends <see cref="ModelCapabilityDataXferService"/>.
		///		</para>
		/// </summary>
		/// <returns>Returns a typed collection of <see cref="ModelCapabilityDataXfer"/> instances.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<ModelCapabilityDataXfer> GetByModelIDFromModelCapabilityXref(int modelID, int start, int pageLength, out int totalCount)
		{
			#region Precondition

			SecurityContext.IsAuthorized("GetByModelIDFromModelCapabilityXref");

			#endregion

			TList<ModelCapabilityDataXfer> _entity = null;
			TransactionManager _transactionManager = null;
			totalCount = -1;
			
			try
			{
				_transactionManager = ConnectionScope.ValidateOrCreateTransaction(_noTranByDefault);
				// Uses its own authorisation name, so a caller allowed plain reads may still be
				// refused this lookup.
				_entity = ConnectionScope.Current.DataProvider.ModelCapabilityDataXferProvider.GetByModelIDFromModelCapabilityXref(_transactionManager, modelID, start, pageLength, out totalCount);
				
				// Closing of Transaction has been intentionally removed to support entity tracking!

			}
			catch(Exception _ex)
			{
				// rollback transaction

				if (_transactionManager != null && _transactionManager.IsOpen) 
				{
					_transactionManager.Rollback();
				}
				if (DomainUtil.HandleException(_ex, layerExceptionPolicy))
					throw;
			}
			return _entity;
		}

		/// <summary>
		/// Deep Loads the ModelCapabilityDataXfer object by ModelCapabilityDataXferID.
		/// </summary>
		/// <param name="modelCapabilityDataXferID"></param>
		/// <returns>Returns an instance of <see cref="ModelCapabilityDataXfer"/>.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual ModelCapabilityDataXfer DeepLoadByModelCapabilityDataXferID(System.Int32 modelCapabilityDataXferID, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			#region Precondition

			SecurityContext.IsAuthorized("DeepLoadByModelCapabilityDataXferID");

			#endregion

			// This flag is read before the primary-key lookup and is not used further in this
			// method. The lookup and the deep load each obtain their transaction through their own
			// calls.
			bool _noTransactionIsOpenWhenFinished = !ConnectionScope.Current.HasTransaction;
			
			// Goes through the public lookup, so both "GetByModelCapabilityDataXferID" and
			// "DeepLoad" must be authorised for this call to fill children.
			ModelCapabilityDataXfer _entity = GetByModelCapabilityDataXferID(modelCapabilityDataXferID);			
			
			// No row, or a failed lookup swallowed by the policy, skips the deep load and returns
			// null.
			if (_entity != null)
				DeepLoad(_entity, deep, deepLoadType, childTypes);

			
			return _entity;
		}
			
		/// <summary>
		/// Deep Loads the given ModelCapabilityDataXfer object.
		/// </summary>
		/// <param name="entity"><see cref="ModelCapabilityDataXfer"/> instance</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(ModelCapabilityDataXfer entity)
		{
			// Loads only the direct children, because deep is false. An empty type list places no
			// type filter on the load.
			this.DeepLoad(entity, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// Deep Loads the given ModelCapabilityDataXfer object.
		/// </summary>
		/// <param name="entity"><see cref="ModelCapabilityDataXfer"/> instance</param>
		/// <param name="deep"></param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(ModelCapabilityDataXfer entity, bool deep)
		{
			this.DeepLoad(entity, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// Deep Loads the given ModelCapabilityDataXfer object.
		/// </summary>
		/// <param name="entity"><see cref="ModelCapabilityDataXfer"/> instance</param>
		/// <param name="deep"></param>
		/// <param name="deepLoadType"></param>
		/// <param name="childTypes"></param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(ModelCapabilityDataXfer entity, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			#region Precondition

			SecurityContext.IsAuthorized("DeepLoad");

			#endregion

			TransactionManager _transactionManager = null;
				
			try
			{
				_transactionManager = ConnectionScope.ValidateOrCreateTransaction(_noTranByDefault);
				// The entity is filled in place; nothing is returned. With the transaction left
				// open, the loaded children stay tied to it.
				ConnectionScope.Current.DataProvider.ModelCapabilityDataXferProvider.DeepLoad(_transactionManager, entity, deep, deepLoadType, childTypes);
	
				// Closing of Transaction has been intentionally removed to support entity tracking!

			}
			catch(Exception _ex)
			{
				// rollback transaction

				if (_transactionManager != null && _transactionManager.IsOpen) 
				{
					_transactionManager.Rollback();
				}

				if (DomainUtil.HandleException(_ex, layerExceptionPolicy))
					throw;
			}
		}
		
		/// <summary>
		/// Deep Loads each ModelCapabilityDataXfer object in the TList.
		/// </summary>
		/// <param name="entityCollection">A TList of <see cref="ModelCapabilityDataXfer"/> instances</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<ModelCapabilityDataXfer> entityCollection)
		{
			this.DeepLoad(entityCollection, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
			
		/// <summary>
		/// Deep Loads each ModelCapabilityDataXfer object in the TList.
		/// </summary>
		/// <param name="entityCollection">A TList of <see cref="ModelCapabilityDataXfer"/> instances</param>
		/// <param name="deep"></param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<ModelCapabilityDataXfer> entityCollection, bool deep)
		{
			this.DeepLoad(entityCollection, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// Deep Loads each ModelCapabilityDataXfer object in the TList.
		/// </summary>
		/// <param name="entityCollection">A TList of <see cref="ModelCapabilityDataXfer"/> instances</param>
		/// <param name="deep"></param>
		/// <param name="deepLoadType"></param>
		/// <param name="childTypes"></param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<ModelCapabilityDataXfer> entityCollection, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			#region Precondition

			SecurityContext.IsAuthorized("DeepLoad");

			#endregion

			TransactionManager _transactionManager = null;
				
			try
			{
				_transactionManager = ConnectionScope.ValidateOrCreateTransaction(_noTranByDefault);
				// The whole collection is loaded under one transaction. A failure rolls back
				// everything the call loaded and applies the exception policy.
				ConnectionScope.Current.DataProvider.ModelCapabilityDataXferProvider.DeepLoad(_transactionManager, entityCollection, deep, deepLoadType, childTypes);
				
				// Closing of Transaction has been intentionally removed to support entity tracking!

			}
			catch(Exception _ex)
			{
				// rollback transaction

				if (_transactionManager != null && _transactionManager.IsOpen) 
				{
					_transactionManager.Rollback();
				}

				if (DomainUtil.HandleException(_ex, layerExceptionPolicy))
					throw;
			}
		}

		#endregion Base Method Get

		#region DeepSave Methods

		/// <summary>
		/// Deep Save the entire object graph of the ModelCapabilityDataXfer object.
		/// </summary>
		/// <param name="entity"><see cref="ModelCapabilityDataXfer"/> instance</param>
		/// <returns>Returns a boolean indicating success or failure.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(ModelCapabilityDataXfer entity)
		{
			// By default the whole graph is saved, children included, with no restriction on child
			// types.
			return this.DeepSave(entity, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Save the entire object graph of the ModelCapabilityDataXfer object.
		/// </summary>
		/// <param name="entity"><see cref="ModelCapabilityDataXfer"/> instance</param>
		/// <param name="deepSaveType">A <see cref="DeepSaveType"/> instance</param>
		/// <returns>Returns a boolean indicating success or failure.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(ModelCapabilityDataXfer entity, DeepSaveType deepSaveType, params System.Type[] childTypes)
		{		
			#region Precondition

			SecurityContext.IsAuthorized("DeepSave");
			
			if (!entity.IsValid)
			{
				// Unlike the other validation checks, no error text is passed here. The exception
				// carries only the entity and the operation name.
				throw new EntityNotValidException(entity, "DeepSave");
			}
	
			#endregion

			#region Variable Declarations

			bool _result = false;
			TransactionManager _transactionManager = null;
			#endregion
				
			try
			{
				bool _noTransactionIsOpenWhenFinished = !ConnectionScope.Current.HasTransaction;
				_transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				
				// The entity and the children chosen by deepSaveType and childTypes are written in
				// one transaction, so they all commit or roll back together.
				_result = ConnectionScope.Current.DataProvider.ModelCapabilityDataXferProvider.DeepSave(_transactionManager, entity, deepSaveType, childTypes);

				// only commit transaction if the transaction was opened in the first place
				if (_noTransactionIsOpenWhenFinished && _transactionManager != null && _transactionManager.IsOpen) 
				{
					_transactionManager.Commit();
				}

				// Returning from inside the try means the result after the try block is reached
				// only when an error was swallowed. That result is then false.
				return _result;
			}
			catch(Exception _ex)
			{
				// rollback transaction

				if (_transactionManager != null && _transactionManager.IsOpen) 
				{
					_transactionManager.Rollback();
				}

				if (DomainUtil.HandleException(_ex, layerExceptionPolicy))
					throw;
			}

	        return _result;
	        
		}
		
		/// <summary>
		/// Deep Saves the entire graph of each ModelCapabilityDataXfer object in the TList.
		/// </summary>
		/// <param name="entityCollection">A TList of <see cref="ModelCapabilityDataXfer"/> instances</param>
		/// <returns>Returns a boolean indicating success or failure.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual bool DeepSave(TList<ModelCapabilityDataXfer> entityCollection)
		{
			return this.DeepSave(entityCollection, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// Deep Saves the entire graph of each ModelCapabilityDataXfer object in the TList.
		/// </summary>
		/// <param name="entityCollection">A TList of <see cref="ModelCapabilityDataXfer"/> instances</param>
		/// <param name="deepSaveType">A <see cref="DeepSaveType"/> instance</param>
		/// <returns>Returns a boolean indicating success or failure.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(TList<ModelCapabilityDataXfer> entityCollection, DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
			#region Precondition

			SecurityContext.IsAuthorized("DeepSave");
						
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "DeepSave");
			}

			#endregion

			#region Variable Declarations

			bool _result = false;
			
			TransactionManager _transactionManager = null;
			#endregion
				
			try
			{
				bool _noTransactionIsOpenWhenFinished = !ConnectionScope.Current.HasTransaction;
				_transactionManager = ConnectionScope.ValidateOrCreateTransaction();
					
				// Every graph in the list is written in one transaction. When this call owns it, a
				// failure on any entity rolls back the saves of all of them.
				_result = ConnectionScope.Current.DataProvider.ModelCapabilityDataXferProvider.DeepSave(_transactionManager, entityCollection, deepSaveType, childTypes);

				// only commit transaction if the transaction was opened in the first place
				if (_noTransactionIsOpenWhenFinished && _transactionManager != null && _transactionManager.IsOpen) 
				{
					_transactionManager.Commit();
				}

				return _result;
			}
			catch(Exception _ex)
			{
				// rollback transaction

				if (_transactionManager != null && _transactionManager.IsOpen) 
				{
					_transactionManager.Rollback();
				}

				if (DomainUtil.HandleException(_ex, layerExceptionPolicy))
					throw;
			}
	        
	        // Reached only after a swallowed failure, so the caller receives false.
	        return _result;
		}

		#endregion
		
	}
	
	#endregion
}
