using System;
using System.Data;

using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;

using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Services
{
	///<summary>
	/// The _noSubClass_ service base class.
	///</summary>
	[System.CLSCompliant(true), System.ComponentModel.DataObject]
	public class MethodSettingsSweepSettingsServiceBase : ServiceBase< MethodSettingsSweepSettings, MethodSettingsSweepSettingsKey >
	{
		/// <summary>
		/// One instance shared by every service object and thread, because the field is static.
		/// Every public operation checks its own name against it (for example "GetByMethodPK",
		/// "Insert" or "DeepLoad") before it touches the data provider.
		/// </summary>
		static SecurityContext<MethodSettingsSweepSettings> securityContext = new SecurityContext<MethodSettingsSweepSettings>();
		/// <summary>
		/// Policy name handed to DomainUtil.HandleException in every catch block. When the handler
		/// returns true the original exception is rethrown. When it returns false the exception is
		/// swallowed and the method falls through to its default result.
		/// </summary>
		static readonly string layerExceptionPolicy = "NoneExceptionPolicy";
		/// <summary>
		/// Passed to ValidateOrCreateTransaction by the read and deep-load paths only. The write
		/// paths call the parameterless overload instead, so changing this value affects reads and
		/// never affects inserts, updates, saves or deletes.
		/// </summary>
		static readonly bool noTranByDefault = false;

		/// <summary>
		/// Page length used by every overload that takes no paging arguments. Those overloads
		/// return at most the first 10000 rows from offset 0. With 12000 matching rows, the list
		/// holds 10000 while the reported total can still be 12000.
		/// </summary>
		static readonly int defaultMaxRecords = 10000;

        #region Constructor
        /// <summary>
		/// Creates a new <see cref="MethodSettingsSweepSettingsServiceBase"/> instance.
		/// </summary>		
		public MethodSettingsSweepSettingsServiceBase()
		{
		}

        #endregion Constructor

        #region Static Methods

		/// <summary>
		/// Creates a new <see cref="MethodSettingsSweepSettings"/> instance.
		/// </summary>
		///<param name="methodPK"></param>
		///<param name="sweepSettingPK"></param>
		public static MethodSettingsSweepSettings CreateMethodSettingsSweepSettings(int methodPK, int sweepSettingPK)
		{
			// Builds the entity in memory only. Nothing is validated or written to the data source
			// until it is passed to Insert, Save or DeepSave.
			MethodSettingsSweepSettings newEntity = new MethodSettingsSweepSettings();
			 newEntity.MethodPK = methodPK; 
			 newEntity.SweepSettingPK = sweepSettingPK; 
			return newEntity;
		}
		#endregion Static Methods

		#region Properties	
		/// <summary>
		/// Provides direct access to the Security Context for the <see cref="MethodSettingsSweepSettingsSecurityContext"/>
		/// </summary>
		/// <value>An instance of the <see cref="SecurityContext&lt;MethodSettingsSweepSettings>"/></value>
		public static SecurityContext<MethodSettingsSweepSettings> SecurityContext
		{
			// Exposes the shared static context, so authorization rules set through it apply to
			// all instances of this service.
			get
			{
				return securityContext;
			}
		}
		#endregion Properties
		///<summary>
		/// Gets rows from the datasource based on the MethodPK index.
		///</summary>
		///<param name="_methodPK"></param>
		///<remarks></remarks>
		///<returns>A <see cref="TList&lt;MethodSettingsSweepSettings&gt;"/> instance.</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, false)]
		public virtual TList<MethodSettingsSweepSettings> GetByMethodPK(int methodPK)
		{
			// Placeholder for the required out argument; the total count is discarded by this
			// overload.
			int count = -1;
			return GetByMethodPK(methodPK, 0, defaultMaxRecords, out count);
		}
		
				
		///<summary>
		/// Gets rows from the datasource based on the MethodPK index.
		///</summary>
		///<param name="methodPK"></param>
		///<param name="count">out parameter to get total records for query</param>
		///<param name="start">skip the first '(start)' records.</param>
		///<param name="pageLength">retrieve '(pagelength)' rows starting from '(start)'.</param>
		///<remarks></remarks>
		///<returns>A <see cref="TList&lt;MethodSettingsSweepSettings&gt;"/> instance.</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, false)]
		public virtual TList<MethodSettingsSweepSettings> GetByMethodPK(int methodPK, int start, int pageLength, out int totalCount)
		{
			// Authorization runs before any transaction or connection work, so a call that is
			// rejected here never opens a transaction.
			SecurityContext.IsAuthorized("GetByMethodPK");

			TList<MethodSettingsSweepSettings> _list = null;
			// Set before the try block. If the exception policy swallows a failure, the caller
			// sees -1 rather than a stale or partial count.
			totalCount = -1;
			TransactionManager _transactionManager = null;

			try
			{
				// Reads join an ambient transaction when one exists. If the call fails, that
				// transaction is rolled back in the catch block, even though the caller owns it.
				_transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// The provider result is copied into a new TList. The caller therefore gets a list
				// object distinct from whatever the provider returned.
				_list = new TList<MethodSettingsSweepSettings>(ConnectionScope.Current.DataProvider.MethodSettingsSweepSettingsProvider.GetByMethodPK(_transactionManager, methodPK, start, pageLength, out totalCount));
					
			}
			catch(Exception ex)
			{
				// Rolls back only a manager that was obtained and is still open. A failure inside
				// ValidateOrCreateTransaction itself leaves _transactionManager null, so there is
				// nothing to undo.
				if (_transactionManager != null && _transactionManager.IsOpen) _transactionManager.Rollback();
				// The bare throw keeps the original stack trace. When the policy does not ask for
				// a rethrow, the method returns null.
				if (DomainUtil.HandleException(ex, layerExceptionPolicy ))  throw;
			}

			return _list;
		}
		
		///<summary>
		/// Gets rows from the datasource based on the SweepSettingPK index.
		///</summary>
		///<param name="_sweepSettingPK"></param>
		///<remarks></remarks>
		///<returns>A <see cref="TList&lt;MethodSettingsSweepSettings&gt;"/> instance.</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, false)]
		public virtual TList<MethodSettingsSweepSettings> GetBySweepSettingPK(int sweepSettingPK)
		{
			// Placeholder for the required out argument; the total count is discarded by this
			// overload.
			int count = -1;
			return GetBySweepSettingPK(sweepSettingPK, 0, defaultMaxRecords, out count);
		}
		
				
		///<summary>
		/// Gets rows from the datasource based on the SweepSettingPK index.
		///</summary>
		///<param name="sweepSettingPK"></param>
		///<param name="count">out parameter to get total records for query</param>
		///<param name="start">skip the first '(start)' records.</param>
		///<param name="pageLength">retrieve '(pagelength)' rows starting from '(start)'.</param>
		///<remarks></remarks>
		///<returns>A <see cref="TList&lt;MethodSettingsSweepSettings&gt;"/> instance.</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, false)]
		public virtual TList<MethodSettingsSweepSettings> GetBySweepSettingPK(int sweepSettingPK, int start, int pageLength, out int totalCount)
		{
			// Checked under its own operation name, so permissions for this lookup can differ from
			// those for GetByMethodPK.
			SecurityContext.IsAuthorized("GetBySweepSettingPK");

			TList<MethodSettingsSweepSettings> _list = null;
			// Set before the try block so a swallowed failure reports -1 as the total.
			totalCount = -1;
			TransactionManager _transactionManager = null;

			try
			{
				_transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// Result is wrapped in a new TList, the same as the MethodPK lookup.
				_list = new TList<MethodSettingsSweepSettings>(ConnectionScope.Current.DataProvider.MethodSettingsSweepSettingsProvider.GetBySweepSettingPK(_transactionManager, sweepSettingPK, start, pageLength, out totalCount));
					
			}
			catch(Exception ex)
			{
				// Rolls back any open transaction, whether this call created it or joined it,
				// before the exception policy decides what happens next.
				if (_transactionManager != null && _transactionManager.IsOpen) _transactionManager.Rollback();
				// Returns null when the exception policy swallows the failure.
				if (DomainUtil.HandleException(ex, layerExceptionPolicy ))  throw;
			}

			return _list;
		}
		
		
		///<summary>
		/// 	Gets a row from the datasource based on its primary key.
		///</summary>
		///<param name="_key">MethodSettingsSweepSettings key based on PrimKey.</param>
		///<returns>An instance of <see cref="MethodSettingsSweepSettings"/> class.</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, false)]
		public override MethodSettingsSweepSettings Get(MethodSettingsSweepSettingsKey key)
		{
			// Only the PrimKey part of the key is used. A null key throws NullReferenceException
			// here, before any authorization check runs.
			return GetByPrimKey(key.PrimKey);
		}
		
		///<summary>
		/// 	Gets rows from the datasource based on the PK_MethodSettingsSweepSettings index.
		///</summary>
		///<param name="_primKey"></param>
		///<remarks></remarks>
		///<returns>A <see cref="MethodSettingsSweepSettings"/> instance.</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, false)]
		public virtual MethodSettingsSweepSettings GetByPrimKey(int primKey)
		{
			// Placeholder for the required out argument; the count is dropped.
			int count = -1;
			// Start 0 and length 10000 are passed although the lookup is by primary key, to
			// satisfy the provider's paged signature.
			return GetByPrimKey(primKey, 0, defaultMaxRecords, out count);
		}
		
		///<summary>
		/// 	Gets rows from the datasource based on the PK_MethodSettingsSweepSettings index.
		///</summary>
		///<param name="primKey"></param>
		///<param name="start">skip the first '(start)' records.</param>
		///<param name="pageLength">retrieve '(pagelength)' rows starting from '(start)'.</param>
		///<param name="count">out parameter to get total records for query</param>
		///<remarks></remarks>
		///<returns>A <see cref="MethodSettingsSweepSettings"/> instance.</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, false)]
		public virtual MethodSettingsSweepSettings GetByPrimKey(int primKey, int start, int pageLength, out int totalCount)
		{
			// Authorization is checked again here, so Get and DeepLoadByPrimKey are both subject
			// to the "GetByPrimKey" rule.
			SecurityContext.IsAuthorized("GetByPrimKey");
			
			// Reported total stays at -1 if the provider call fails and the failure is swallowed.
			totalCount = -1;
			MethodSettingsSweepSettings _entity = null;
			TransactionManager _transactionManager = null;
			
			try
			{
				_transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// Returns the provider's entity as is. A missing row yields whatever the provider
				// returns for no match, which DeepLoadByPrimKey treats as null.
				_entity = ConnectionScope.Current.DataProvider.MethodSettingsSweepSettingsProvider.GetByPrimKey(_transactionManager, primKey, start, pageLength, out totalCount);
			}
			catch(Exception ex)
			{
				// Rolls back any open transaction before the exception policy runs.
				if (_transactionManager != null && _transactionManager.IsOpen) _transactionManager.Rollback();
				// A swallowed failure makes the method return null, which callers cannot tell
				// apart from a missing row.
				if (DomainUtil.HandleException(ex, layerExceptionPolicy ))  throw;
			}
			
			return _entity;
		}
		
		///<summary>
		/// Gets All rows from the datasource.
		///</summary>
		///<remarks></remarks>
        ///<returns>A<see cref="TList&lt;MethodSettingsSweepSettings&gt;"/> instance.</returns>
		public override TList<MethodSettingsSweepSettings> GetAll()
		{
			// Placeholder for the required out argument. GetAll() therefore returns at most 10000
			// rows and hides the real total.
			int count = -1;
			return GetAll(0, defaultMaxRecords, out count);
		}
		
		///<summary>
		/// Gets All rows from the datasource.
		///</summary>
		/// <param name="count">out parameter to get total records for query.</param>
		/// <param name="start">skip the first '(start)' records.</param>
		/// <param name="pageLength">retrieve '(pagelength)' rows starting from '(start)'.</param>
		///<remarks></remarks>
        ///<returns>A<see cref="TList&lt;MethodSettingsSweepSettings&gt;"/> instance.</returns>
		public virtual TList<MethodSettingsSweepSettings> GetAll(int start, int pageLength, out int totalCount)
		{
			// Checked as "GetAll" even when the call arrives through the parameterless overload.
			SecurityContext.IsAuthorized("GetAll");
			
			TList<MethodSettingsSweepSettings> _list = null;
			// Stays at -1 when a failure is swallowed.
			totalCount = -1;
			TransactionManager _transactionManager = null;
			try
			{
				_transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// Unlike the index lookups, the provider's list is returned without being copied
				// into a new TList.
				_list = ConnectionScope.Current.DataProvider.MethodSettingsSweepSettingsProvider.GetAll(_transactionManager, start, pageLength, out totalCount);
					
			}
			catch(Exception ex)
			{
				// Rolls back any open transaction before the exception policy runs.
				if (_transactionManager != null && _transactionManager.IsOpen) _transactionManager.Rollback();
				// Returns null when the policy swallows the exception.
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))  throw;
			}

			return _list;
		}
		
		///<summary>
		/// 	Gets paged rows from the datasource.
		///</summary>
		///<param name="totalCount">out parameter to get count of records in the query.</param>
		///<remarks>This methods uses the enterprise library ado.net helper class.</remarks>
		///<returns>A <see cref="TList&lt;MethodSettingsSweepSettings&gt;"/> instance.</returns>
		public virtual TList<MethodSettingsSweepSettings> GetPaged(out int totalCount)
		{
			// A null filter and null ordering are passed on to the provider. The page covers rows
			// 0 to 9999.
			return GetPaged(null, null, 0, defaultMaxRecords, out totalCount);
		}

		///<summary>
		/// 	Gets paged rows from the datasource.
		///</summary>
		///<param name="start">skip the first '(start)' records.</param>
		///<param name="pageLength">retrieve '(pagelength)' rows starting from '(start)'.</param>
		///<param name="count">out parameter to get count of records in the query.</param>
		///<remarks>This methods uses the enterprise library ado.net helper class.</remarks>
		///<returns>A <see cref="TList&lt;MethodSettingsSweepSettings&gt;"/> instance.</returns>
		public virtual TList<MethodSettingsSweepSettings> GetPaged(int start, int pageLength, out int totalCount)
		{
			// Pages over all rows with no filter and no ordering, so the order between pages is up
			// to the provider.
			return GetPaged(null, null, start, pageLength, out totalCount);
		}
		
		///<summary>
		/// Gets paged rows from the datasource.
		///</summary>
		///<param name="whereClause">SQL Where clause to filter the query.</param>
		///<param name="orderBy">SQL Order by expression without 'ORDER BY'.</param>
		///<param name="count">out parameter to get count of records in the query.</param>
		///<param name="start">skip the first '(start)' records.</param>
		///<param name="pageLength">retrieve '(pagelength)' rows starting from '(start)'.</param>
		///<remarks>This methods uses the enterprise library ado.net helper class.</remarks>
		///<returns>A <see cref="TList&lt;MethodSettingsSweepSettings&gt;"/> instance.</returns>
		public override TList<MethodSettingsSweepSettings> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			// GetTotalItems and both shorter GetPaged overloads all end up here and are authorized
			// as "GetPaged".
			SecurityContext.IsAuthorized("GetPaged");	

			TList<MethodSettingsSweepSettings> _list = null;
			// Stays at -1 when a failure is swallowed. GetTotalItems then returns -1.
			totalCount = -1;
			TransactionManager _transactionManager = null;
			
			try
			{
				_transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// whereClause and orderBy are passed through as given, with no checks in this
				// layer.
				_list = ConnectionScope.Current.DataProvider.MethodSettingsSweepSettingsProvider.GetPaged(_transactionManager, whereClause, orderBy, start, pageLength, out totalCount);
			}
			catch(Exception ex)
			{
				// Rolls back any open transaction before the exception policy runs.
				if (_transactionManager != null && _transactionManager.IsOpen) _transactionManager.Rollback();
				// The return null is reached only when the policy does not rethrow.
				if (DomainUtil.HandleException(ex, layerExceptionPolicy ))  throw; return null;
			}
			
			return _list;
		}
		
		/// <summary>
		/// Gets the total number of items in the source.
		/// </summary>
		/// <param name="whereClause">SQL Where clause of the query.</param>
		/// <returns></returns>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// The count comes from a full page query, so up to 10000 rows are fetched and then
			// discarded just to obtain totalCount.
			GetPaged(whereClause, null, 0, defaultMaxRecords, out totalCount);
			// The same value is written to the out parameter and returned, or -1 if the query
			// failed and the failure was swallowed.
			return totalCount;
		}
	
		///<summary>
		/// 	Finds rows from the datasource.
		///</summary>
		///<param name="whereClause">SQL Where clause to filter the query.</param>       
		///<remarks>This methods uses the enterprise library ado.net helper class.</remarks>
		///<returns>A <see cref="TList&lt;MethodSettingsSweepSettings&gt;"/> instance.</returns>
		public virtual TList<MethodSettingsSweepSettings> Find(string whereClause)
		{
			// Placeholder for the required out argument; the count is discarded.
			int count = -1;
			return Find(whereClause, 0, defaultMaxRecords, out count);
		}
		
		///<summary>
		/// Finds rows from the datasource.
		///</summary>
		///<param name="whereClause">SQL Where clause to filter the query.</param>
		///<param name="count">out parameter to get count of records in the query.</param>
		///<param name="start">skip the first '(start)' records.</param>
		///<param name="pageLength">retrieve '(pagelength)' rows starting from '(start)'.</param>
		///<remarks>This methods uses the enterprise library ado.net helper class.</remarks>
		///<returns>A <see cref="TList&lt;MethodSettingsSweepSettings&gt;"/> instance.</returns>
		public override TList<MethodSettingsSweepSettings> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			// Shares the "Find" permission name with the SqlFilterParameterCollection overloads.
			SecurityContext.IsAuthorized("Find");	

			TList<MethodSettingsSweepSettings> _list = null;
			// Stays at -1 when a failure is swallowed.
			totalCount = -1;
			TransactionManager _transactionManager = null;
			
			try
			{
				_transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// The raw where clause is handed to the provider unchanged.
				_list = ConnectionScope.Current.DataProvider.MethodSettingsSweepSettingsProvider.Find(_transactionManager, whereClause, start, pageLength, out totalCount);
			}
			catch(Exception ex)
			{
				// Rolls back any open transaction before the exception policy runs.
				if (_transactionManager != null && _transactionManager.IsOpen) _transactionManager.Rollback();
				// The return null is reached only when the policy swallows the exception.
				if (DomainUtil.HandleException(ex, layerExceptionPolicy ))  throw; return null;
			}

			return _list;
		}
		
		///<summary>
		/// Finds rows from the datasource.
		///</summary>
		///<param name="whereClause">SQL Where clause to filter the query.</param>
		///<param name="count">out parameter to get count of records in the query.</param>
		///<remarks>This methods uses the enterprise library ado.net helper class.</remarks>
		///<returns>A <see cref="TList&lt;MethodSettingsSweepSettings&gt;"/> instance.</returns>
		public virtual TList<MethodSettingsSweepSettings> Find(SqlFilterParameterCollection parameters) 
		{
			// A null orderBy leaves the row order to the provider.
			return Find(parameters, null);
		}
		
		///				
		///<summary>
		/// 	Finds rows from the datasource.
		///</summary>
		///<param name="whereClause">Sql Where Clause to filter the query.</param>
		///<param name="orderBy">Sql Order By Clause to sort the query.</param>
		///<param name="count">out parameter to get count of records in the query.</param>
		///<remarks>This methods uses the enterprise library ado.net helper class.</remarks>
		///<returns>A <see cref="TList&lt;MethodSettingsSweepSettings&gt;"/> instance.</returns>
		public virtual TList<MethodSettingsSweepSettings> Find(SqlFilterParameterCollection parameters, string orderBy)
		{
			// Initialized to 0 here, although the method it calls overwrites it with -1 before
			// querying.
			int count = 0;
			return Find(parameters, orderBy, 0, defaultMaxRecords, out count);
		}
	
		///<summary>
		/// 	Finds rows from the datasource.
		///</summary>
		///<param name="whereClause">Sql Where Clause to filter the query.</param>
		///<param name="orderBy">Sql Order By Clause to sort the query.</param>
		///<param name="start">Skip the first 'n' rows from the start of the query result set.</param>
		///<param name="pageLength">Get only the 'n' number of rows.</param>
		///<param name="count">out parameter to get count of records in the query.</param>
		///<remarks>This methods uses the enterprise library ado.net helper class.</remarks>
		///<returns>A <see cref="TList&lt;MethodSettingsSweepSettings&gt;"/> instance.</returns>
		public virtual TList<MethodSettingsSweepSettings> Find(SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			// Checked under the same "Find" name as the string-clause overload.
			SecurityContext.IsAuthorized("Find");
			
			TransactionManager _transactionManager = null;
			TList<MethodSettingsSweepSettings> _list = null;
			// Stays at -1 when a failure is swallowed.
			count = -1;
			try
			{
				_transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_list = ConnectionScope.Current.DataProvider.MethodSettingsSweepSettingsProvider.Find(_transactionManager, parameters, orderBy, start, pageLength, out count);
								
			}
			catch(Exception ex)
			{
				// Rolls back any open transaction before the exception policy runs.
				if (_transactionManager != null && _transactionManager.IsOpen) _transactionManager.Rollback();
				// The return null is reached only when the policy swallows the exception.
				if (DomainUtil.HandleException(ex, layerExceptionPolicy ))  throw; return null;
			}

			return _list;
		}
		
		#region Insert Methods
		
		///<summary>
		/// 	Creates a new <see cref="MethodSettingsSweepSettings"/> instance.
		///</summary>
		///<param name="_entity">MethodSettingsSweepSettings Entity.</param>
		///<remarks></remarks>		
		/// <returns>Returns true if operation is successful.</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Insert, false)]
		public override bool Insert(MethodSettingsSweepSettings entity)
		{
			// Authorization runs before validation, so an unauthorized caller is stopped before
			// entity.IsValid is evaluated.
			SecurityContext.IsAuthorized("Insert");
			
			// Validation happens outside the try block. An invalid entity throws
			// EntityNotValidException directly, opens no transaction and bypasses the exception
			// policy.
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Insert", entity.Error);
			}
			
			TransactionManager _transactionManager = null;
			bool retVal = false;
			
			try
			{
				// Must be read before ValidateOrCreateTransaction. Afterwards a transaction always
				// exists, and the method could no longer tell whether it owns the transaction or
				// joined the caller's.
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				// Write paths use the parameterless overload, so they always run inside a
				// transaction, either an existing one or one started here.
				_transactionManager = ConnectionScope.ValidateOrCreateTransaction();
			
				// The provider's result becomes the return value. It stays false if an exception
				// is thrown and then swallowed.
				retVal = ConnectionScope.Current.DataProvider.MethodSettingsSweepSettingsProvider.Insert(_transactionManager, entity);
				
				// commit the transaction if internal transaction management is set
				if( !hasTransaction && _transactionManager != null && _transactionManager.IsOpen)
					_transactionManager.Commit();
			}
			catch(Exception ex)
			{
				// Rolls back the whole transaction, including work the caller did earlier in an
				// ambient transaction it owns.
				if (_transactionManager != null && _transactionManager.IsOpen) _transactionManager.Rollback();
				// When swallowed, the method returns false with the transaction already rolled
				// back.
				if (DomainUtil.HandleException(ex, layerExceptionPolicy ))  throw;
			}
			// A true result means the provider reported success and, if this call owned the
			// transaction, it has been committed.
			return retVal;
		}
		
		
		///<summary>
		/// 	Creates a new <see cref="MethodSettingsSweepSettings"/> instance.
		///</summary>
		///<param name="_entityCollection">TList&lt;MethodSettingsSweepSettings&gt; Collection.</param>
		///<remarks></remarks>
		/// <returns>Returns the <see cref="TList&lt;MethodSettingsSweepSettings&gt;"/>.</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Insert, false)]
		public virtual TList<MethodSettingsSweepSettings> Insert(TList<MethodSettingsSweepSettings> entityCollection)
		{
			// Checked under the same "Insert" name as the single-entity overload.
			SecurityContext.IsAuthorized("Insert");
			
			// Validation covers the whole list. If any item is invalid nothing is inserted, and
			// the error text gathers the errors from every item.
			if(!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList(entityCollection));
			}
			
			TransactionManager _transactionManager = null;
			
			try
			{
				// Read before the transaction is obtained, so the commit below happens only when
				// this call started the transaction.
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				_transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				
				// The whole list goes in one provider call inside a single transaction, so a
				// failure rolls back every row inserted so far.
				ConnectionScope.Current.DataProvider.MethodSettingsSweepSettingsProvider.Insert(_transactionManager, entityCollection);
				
				
				// commit the transaction if internal transaction management is set
				if( !hasTransaction && _transactionManager != null && _transactionManager.IsOpen)
					_transactionManager.Commit();
			}
			catch(Exception ex)
			{
				// Rolls back any open transaction, including one the caller owns.
				if (_transactionManager != null && _transactionManager.IsOpen) _transactionManager.Rollback();
				// When swallowed, execution continues and the same collection is returned even
				// though nothing was stored.
				if (DomainUtil.HandleException(ex, layerExceptionPolicy ))  throw;
			}
			
			// Returns the collection that was passed in, not a new list, with whatever changes the
			// provider made to its items.
			return entityCollection;
		}
		#endregion
		
		#region Update Methods
		
		///<summary>
		/// 	Updates a row in the datasource.
		///</summary>
		///<param name="_entity">MethodSettingsSweepSettings Entity.</param>
		///<remarks></remarks>
		///<returns>Returns true if operation is successful.</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update, false)]
		public override bool Update(MethodSettingsSweepSettings entity)
		{
			// Authorization runs before validation.
			SecurityContext.IsAuthorized("Update");
			
			// Rejected outside the try block, so no transaction is opened and the exception policy
			// is not consulted.
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Update", entity.Error);
			}
			TransactionManager _transactionManager = null;
			bool retVal = false;
			
			try
			{
				// Read before the transaction is obtained, so ownership is known when deciding
				// whether to commit.
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				// Always runs inside a transaction, either the caller's or one started here.
				_transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				
			
				// Stays false if a failure is swallowed.
				retVal = ConnectionScope.Current.DataProvider.MethodSettingsSweepSettingsProvider.Update(_transactionManager, entity);
				
				// commit the transaction if internal transaction management is set
				if( !hasTransaction && _transactionManager != null && _transactionManager.IsOpen)
					_transactionManager.Commit();
			}
			catch(Exception ex)
			{
				// Rolls back any open transaction, including one the caller owns.
				if (_transactionManager != null && _transactionManager.IsOpen) _transactionManager.Rollback();
				// When swallowed, the method returns false after the rollback.
				if (DomainUtil.HandleException(ex, layerExceptionPolicy ))  throw;
			}
			return retVal;
		}
		
		
		///<summary>
		///	Updates a list of <see cref="MethodSettingsSweepSettings"/> instances.
		///</summary>
		///<param name="_entityCollection">TList&lt;MethodSettingsSweepSettings&gt; Collection.</param>
		///<remarks></remarks>
		/// <returns>Returns the <see cref="TList&lt;MethodSettingsSweepSettings&gt;"/>.</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update, false)]
		public virtual TList<MethodSettingsSweepSettings> Update(TList<MethodSettingsSweepSettings> entityCollection)
		{
			// Checked under the same "Update" name as the single-entity overload.
			SecurityContext.IsAuthorized("Update");
			
			// A single invalid item blocks the whole batch before any row is touched.
			if(!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList(entityCollection));
			}
			
			TransactionManager _transactionManager = null;
			
			try
			{
				// Ownership is captured before the transaction is obtained.
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				_transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				
				
					// Every item is updated inside one transaction and succeeds or rolls back as a
					// unit.
					ConnectionScope.Current.DataProvider.MethodSettingsSweepSettingsProvider.Update(_transactionManager, entityCollection);
				
				// commit the transaction if internal transaction management is set
				if( !hasTransaction && _transactionManager != null && _transactionManager.IsOpen)
					_transactionManager.Commit();
			}
			catch(Exception ex)
			{
				// Rolls back any open transaction, including one the caller owns.
				if (_transactionManager != null && _transactionManager.IsOpen) _transactionManager.Rollback();
				// When swallowed, the original collection is returned as if the call had
				// succeeded.
				if (DomainUtil.HandleException(ex, layerExceptionPolicy ))  throw;
			}
			
			// The same instance that was passed in is returned.
			return entityCollection;
		}
		
		#endregion
		
		#region Save methods
		///<summary>
		/// Persists an <see cref="MethodSettingsSweepSettings"/> instance to the database.
		///</summary>
		///<param name="_entity">MethodSettingsSweepSettings Entity.</param>
		///<remarks>Depending on the current state of the instance, this method will perform an <see cref="Insert(MethodSettingsSweepSettings entity)"/> or <see cref="Update(MethodSettingsSweepSettings entity)"/>.</remarks>
		/// <returns>The <see cref="MethodSettingsSweepSettings"/> instance.</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update, false)]
		public override MethodSettingsSweepSettings Save(MethodSettingsSweepSettings entity)
		{
			// Save has its own permission name, separate from "Insert" and "Update", even though
			// the provider may perform either one.
			SecurityContext.IsAuthorized("Save");
			
			// Rejected before any transaction is opened.
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Save", entity.Error);
			}
			TransactionManager _transactionManager = null;
			
			try
			{
				// Ownership is captured before the transaction is obtained.
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				_transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				
			
				// The provider's return value is ignored. The entity passed in is returned
				// whatever the outcome.
				ConnectionScope.Current.DataProvider.MethodSettingsSweepSettingsProvider.Save(_transactionManager, entity);
				
				// commit the transaction if internal transaction management is set
				if( !hasTransaction && _transactionManager != null && _transactionManager.IsOpen)
					_transactionManager.Commit();
			}
			catch(Exception ex)
			{
				// Rolls back any open transaction, including one the caller owns.
				if (_transactionManager != null && _transactionManager.IsOpen) _transactionManager.Rollback();
				// When swallowed, the entity is still returned, so callers cannot see from the
				// result that the save failed.
				if (DomainUtil.HandleException(ex, layerExceptionPolicy ))  throw;
			}
			// The same instance is returned, with any changes the provider made to it.
			return entity; 
		}
			
		///<summary>
		/// Persists an <see cref="MethodSettingsSweepSettings"/> instance to the database.
		///</summary>
		///<param name="_entityCollection">TList&lt;MethodSettingsSweepSettings&gt; Collection.</param>
		///<remarks>Depending on the current state of the instance, this method will perform an <see cref="Insert(MethodSettingsSweepSettings entity)"/> or <see cref="Update(MethodSettingsSweepSettings entity)"/>.</remarks>
		/// <returns>Returns the <see cref="TList&lt;MethodSettingsSweepSettings&gt;"/>.</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update, false)]
		public virtual TList<MethodSettingsSweepSettings> Save(TList<MethodSettingsSweepSettings> entityCollection)
		{
			// Checked under the same "Save" name as the single-entity overload.
			SecurityContext.IsAuthorized("Save");
			
			// One invalid item stops the whole batch.
			if(!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList(entityCollection));
			}
			
			TransactionManager _transactionManager = null;
			
			try
			{
				// Ownership is captured before the transaction is obtained.
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				_transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				
				// The whole list is saved in one transaction.
				ConnectionScope.Current.DataProvider.MethodSettingsSweepSettingsProvider.Save(_transactionManager, entityCollection);
				
				// commit the transaction if internal transaction management is set
				if( !hasTransaction && _transactionManager != null && _transactionManager.IsOpen)
					_transactionManager.Commit();
			}
			catch(Exception ex)
			{
				// Rolls back any open transaction, including one the caller owns.
				if (_transactionManager != null && _transactionManager.IsOpen) _transactionManager.Rollback();
				// When swallowed, the passed-in collection is returned unchanged.
				if (DomainUtil.HandleException(ex, layerExceptionPolicy ))  throw;
			}
			
			return entityCollection;
		}
		#endregion 
		
		#region Delete Methods
		
		///<summary>
		/// 	Deletes a row from the datasource.
		///</summary>
		///<param name="_entity">MethodSettingsSweepSettings Entity.</param>
		///<remarks></remarks>
		/// <returns>Returns true if operation is successful.</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Delete, false)]
		public override bool Delete(MethodSettingsSweepSettings entity)
		{
			// Authorization runs before validation.
			SecurityContext.IsAuthorized("Delete");
			
			// Unlike Delete by key, this overload requires the entity to pass validation before it
			// can be deleted.
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Delete", entity.Error);
			}
			
			TransactionManager _transactionManager = null;
			bool retVal = false;
			
			try
			{
				// Ownership is captured before the transaction is obtained.
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				_transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				
			
				// Stays false if a failure is swallowed.
				retVal = ConnectionScope.Current.DataProvider.MethodSettingsSweepSettingsProvider.Delete(_transactionManager, entity);
				
				// commit the transaction if internal transaction management is set
				if( !hasTransaction && _transactionManager != null && _transactionManager.IsOpen)
					_transactionManager.Commit();
			}
			catch(Exception ex)
			{
				// Rolls back any open transaction, including one the caller owns.
				if (_transactionManager != null && _transactionManager.IsOpen) _transactionManager.Rollback();
				// When swallowed, the method returns false after the rollback.
				if (DomainUtil.HandleException(ex, layerExceptionPolicy ))  throw;
			}
			return retVal;
		}
		
		
		///<summary>
		/// 	Deletes a list of <see cref="MethodSettingsSweepSettings"/> instances.
		///</summary>
		///<param name="_entityCollection">TList&lt;MethodSettingsSweepSettings&gt; Collection.</param>
		///<remarks></remarks>
		/// <returns>Returns the <see cref="TList&lt;MethodSettingsSweepSettings&gt;"/>.</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Delete, false)]
		public virtual TList<MethodSettingsSweepSettings> Delete(TList<MethodSettingsSweepSettings> entityCollection)
		{
			// Checked under the same "Delete" name as the other delete overloads.
			SecurityContext.IsAuthorized("Delete");
			
			// One invalid item blocks deleting any of them.
			if(!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList(entityCollection));
			}
			
			TransactionManager _transactionManager = null;
			
			try
			{
				// Ownership is captured before the transaction is obtained.
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				_transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				
					// Every item is deleted inside one transaction and succeeds or rolls back as a
					// unit.
					ConnectionScope.Current.DataProvider.MethodSettingsSweepSettingsProvider.Delete(_transactionManager, entityCollection);
				
				// commit the transaction if internal transaction management is set
				if( !hasTransaction && _transactionManager != null && _transactionManager.IsOpen)
					_transactionManager.Commit();
			}
			catch(Exception ex)
			{
				// Rolls back any open transaction, including one the caller owns.
				if (_transactionManager != null && _transactionManager.IsOpen) _transactionManager.Rollback();
				// When swallowed, the original collection is returned.
				if (DomainUtil.HandleException(ex, layerExceptionPolicy ))  throw;
			}
			
			return entityCollection;
		}
		
		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public bool Delete(MethodSettingsSweepSettingsKey key)
		{
			// Only PrimKey is used. A null key throws NullReferenceException before any
			// authorization check.
			return Delete(key.PrimKey);
		}
		
		
		///<summary>
		/// 	Deletes a row from the datasource.
		///</summary>
		///<param name="_primKey">Unique key for Methods.</param>
		///<returns>Returns true if operation is successful.</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Delete, false)]
		public virtual bool Delete(int primKey)
		{
			// No entity exists at this point, so no validation step applies; only authorization
			// guards the delete.
			SecurityContext.IsAuthorized("Delete");
			bool retVal = false;
			TransactionManager _transactionManager = null;
			
			try
			{
				// Ownership is captured before the transaction is obtained.
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				_transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				
				
				// Stays false if a failure is swallowed.
				retVal = ConnectionScope.Current.DataProvider.MethodSettingsSweepSettingsProvider.Delete(_transactionManager, primKey);
				
				// commit the transaction if internal transaction management is set
				if( !hasTransaction && _transactionManager != null && _transactionManager.IsOpen)
					_transactionManager.Commit();
			}
			catch(Exception ex)
			{
				// Rolls back any open transaction, including one the caller owns.
				if (_transactionManager != null && _transactionManager.IsOpen) _transactionManager.Rollback();
				// When swallowed, the method returns false.
				if (DomainUtil.HandleException(ex, layerExceptionPolicy ))  throw;
			}
			return retVal;
		}
		
		#endregion 
			
		#region DeepLoad Methods	
		///<summary>
		/// 	Gets an <see cref="MethodSettingsSweepSettings"/> instance from the datasource based on its primary key.
		///</summary>
		///<param name="_primKey">Unique key for Methods.</param>
		///<param name="deep">If set, loads <see cref="MethodSettingsSweepSettings"/> object deeply.</param>
		///<param name="deepLoadType">DeepLoad Type <see cref="DeepLoadType"/> to use in loading the object. </param>
		///<param name="childTypes">Child Types <see cref="System.Type"/> to load while loading the object. (Only valid if deepLoadType is set to  DeepLoadType.IncludeChildren. Otherwise, you can pass in null.)</param>
		///<returns />
        [System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, false)]
		public virtual MethodSettingsSweepSettings DeepLoadByPrimKey(int primKey, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			// The caller needs the "DeepLoadByPrimKey" permission, and the two calls below also
			// check "GetByPrimKey" and "DeepLoad".
			SecurityContext.IsAuthorized("DeepLoadByPrimKey");
			bool hasTransaction = ConnectionScope.Current.HasTransaction;
				
			// Limited to the first 10000 rows by the convenience overload. Each step obtains its
			// own transaction scope.
			MethodSettingsSweepSettings _entity = GetByPrimKey(primKey);
			// A null result skips the deep load, and null is returned.
			if (_entity != null)
				DeepLoad(_entity, deep, deepLoadType, childTypes);
				
			return _entity;
		}
				
		/// <summary>
		/// Deep Loads the Entities.
		/// </summary>
		/// <param name="entity">MethodSettingsSweepSettings Entity.</param>
		/// <remarks></remarks>
		///<returns />
        [System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(MethodSettingsSweepSettings entity)
		{
			// Loads one level only (deep is false), including children, with no child types named.
			DeepLoad(entity, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Loads the Entities.
		/// </summary>
		/// <param name="entity">MethodSettingsSweepSettings Entity.</param>
		/// <param name="deep">If set, loads <see cref="MethodSettingsSweepSettings"/> object deeply.</param>        
		///<returns />
        [System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(MethodSettingsSweepSettings entity, bool deep)
		{
			// Uses IncludeChildren with no child types named.
			DeepLoad(entity, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
			
		/// <summary>
		/// Deep Loads the Entities.
		/// </summary>
		/// <param name="entity">MethodSettingsSweepSettings Entity.</param>
		/// <param name="deep">If set, loads <see cref="MethodSettingsSweepSettings"/> object deeply.</param>
		/// <param name="deepLoadType">DeepLoad Type <see cref="DeepLoadType"/> to use in loading the object. </param>
		/// <param name="childTypes">Child Types <see cref="System.Type"/> to load while loading the object. (Only valid if deepLoadType is set to DeepLoadType.IncludeChildren. Otherwise, you can pass in null.)</param>
		///<returns />
        [System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(MethodSettingsSweepSettings entity, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			// Checked on every call, including calls made through DeepLoadByPrimKey.
			SecurityContext.IsAuthorized("DeepLoad");
			TransactionManager _transactionManager = null;
			try
			{
				// Uses the same non-default transaction flag as the read paths. Nothing here
				// commits.
				_transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				// The entity is filled in place, and nothing is returned.
				ConnectionScope.Current.DataProvider.MethodSettingsSweepSettingsProvider.DeepLoad(_transactionManager, entity, deep, deepLoadType, childTypes);
			}
			catch(Exception ex)
			{
				// Rolls back any open transaction before the exception policy runs.
				if (_transactionManager != null && _transactionManager.IsOpen) _transactionManager.Rollback();
				// When swallowed, the entity may be left partly loaded.
				if (DomainUtil.HandleException(ex, layerExceptionPolicy ))  throw;
			}
		}
		
		/// <summary>
		/// Deep Loads the Entities.
		/// </summary>
		/// <param name="entityCollection">TList<MethodSettingsSweepSettings> entityCollection.</param>
		/// <remarks></remarks>
		///<returns />
        [System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(TList<MethodSettingsSweepSettings> entityCollection)
		{
			// Loads one level only, including children, with no child types named.
			DeepLoad(entityCollection, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Loads the Entities.
		/// </summary>
		/// <param name="entityCollection">TList<MethodSettingsSweepSettings> entityCollection.</param>
		/// <param name="deep">If set, loads <see cref="MethodSettingsSweepSettings"/> object deeply.</param> 
		///<returns />
        [System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(TList<MethodSettingsSweepSettings> entityCollection, bool deep)
		{
			// Uses IncludeChildren with no child types named.
			DeepLoad(entityCollection, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
			
		/// <summary>
		/// Deep Loads the Entities.
		/// </summary>
		/// <param name="entityCollection">TList<MethodSettingsSweepSettings> entityCollection.</param>
		/// <param name="deep">If set, loads <see cref="MethodSettingsSweepSettings"/> object deeply.</param>
		/// <param name="deepLoadType">DeepLoad Type <see cref="DeepLoadType"/> to use in loading the object. </param>
		/// <param name="childTypes">Child Types <see cref="System.Type"/> to load while loading the object. (Only valid if deepLoadType is set to IncludeChildren. Otherwise, you can pass in null.)</param>
		///<returns />
        [System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<MethodSettingsSweepSettings> entityCollection, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			
			// Checked under the same "DeepLoad" name as the single-entity path.
			SecurityContext.IsAuthorized("DeepLoad");
			TransactionManager _transactionManager = null;
			try
			{
				// Uses the read-path flag. Nothing here commits.
				_transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				// Every entity in the collection is filled in place.
				ConnectionScope.Current.DataProvider.MethodSettingsSweepSettingsProvider.DeepLoad(_transactionManager, entityCollection, deep, deepLoadType, childTypes);

			}
			catch(Exception ex)
			{
				// Rolls back any open transaction before the exception policy runs.
				if (_transactionManager != null && _transactionManager.IsOpen) _transactionManager.Rollback();
				// When swallowed, the entities may be left partly loaded.
				if (DomainUtil.HandleException(ex, layerExceptionPolicy ))  throw;
			}
		}	
		#endregion
		
		#region DeepSave Methods
		
		///<summary>
		/// Deep Save <see cref="MethodSettingsSweepSettings"/> instance along with the property collections.
		/// The return bool indicates the success or failure of the operation.
		///</summary>
		///<param name="entity">MethodSettingsSweepSettings Entity.</param>
		///<remarks></remarks>
		///<returns>A bool value indicating the success of the operation.</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update, false)]
		public override bool DeepSave(MethodSettingsSweepSettings entity)
		{
			// Defaults to IncludeChildren with no child types named.
			return DeepSave(entity, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}

		///<summary>
		/// Deep Save <see cref="MethodSettingsSweepSettings"/> instance along with the property collections.
		/// The return bool indicates the success or failure of the operation.
		///</summary>
		///<param name="entity">MethodSettingsSweepSettings Entity.</param>
		///<param name="deepSaveType">Type of DeepSave<see cref="DeepSaveType"/> that defines how to save the entity.</param>
		///<param name="childTypes">Child Types <see cref="System.Type"/> which is needed if the DeepSaveType is defined to ExcludeChildren.</param>
		///<remarks></remarks>
		///<returns>A bool value indicating the success of the operation.</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update, false)]
		public override bool DeepSave(MethodSettingsSweepSettings entity, DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
			// Authorization runs before validation.
			SecurityContext.IsAuthorized("DeepSave");
			
			// Rejected before any transaction is opened. Unlike Save, no error text is passed to
			// the exception.
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "DeepSave");
			}	
			
			bool retVal = false;
			TransactionManager _transactionManager = null;
			
			try
			{
				// Ownership is captured before the transaction is obtained, so the entity and its
				// children commit together only when this call owns the transaction.
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				_transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				
				// The entity and its related collections are written inside one transaction.
				retVal = ConnectionScope.Current.DataProvider.MethodSettingsSweepSettingsProvider.DeepSave(_transactionManager, entity, deepSaveType, childTypes);
				
				// commit the transaction if internal transaction management is set
				if( !hasTransaction && _transactionManager != null && _transactionManager.IsOpen)
					_transactionManager.Commit();
			}
			catch(Exception ex)
			{
				// Rolls back everything in the transaction, including the caller's earlier work if
				// the transaction is ambient.
				if (_transactionManager != null && _transactionManager.IsOpen) _transactionManager.Rollback();
				// When swallowed, the method returns false.
				if (DomainUtil.HandleException(ex, layerExceptionPolicy ))  throw;
			}
			return retVal;
		}
		
		///<summary>
		/// Deep Saves a list of <see cref="MethodSettingsSweepSettings"/> instances along with the property collection.
		/// The return bool indicates the success or failure of the operation.
		///</summary>
		///<param name="entityCollection">TList&lt;MethodSettingsSweepSettings&gt; Collection.</param>
		///<remarks></remarks>
		///<returns>A bool value indicating the success of the operation.</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update, false)]
		public virtual bool DeepSave(TList<MethodSettingsSweepSettings> entityCollection)
		{
			// Defaults to IncludeChildren with no child types named.
			return DeepSave(entityCollection, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		///<summary>
		/// Deep Saves a list of <see cref="MethodSettingsSweepSettings"/> instances along with the property collection.
		/// The return bool indicates the success or failure of the operation.
		///</summary>
		///<param name="entityCollection">TList&lt;MethodSettingsSweepSettings&gt; Collection.</param>
		///<param name="deepSaveType">Type of DeepSave<see cref="DeepSaveType"/> that defines how to save the entity.</param>
		///<param name="childTypes">Child Types <see cref="System.Type"/> which is needed if the DeepSaveType is defined to ExcludeChildren.</param>
		///<remarks></remarks>
		///<returns>A bool value indicating the success of the operation.</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update, false)]
		public override bool DeepSave(TList<MethodSettingsSweepSettings> entityCollection, DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
			// Checked under the same "DeepSave" name as the single-entity overload.
			SecurityContext.IsAuthorized("DeepSave");
			
			// One invalid item blocks the whole batch, and no per-item errors are attached.
			if(!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "DeepSave");
			}
			
			bool retVal = false;
			TransactionManager _transactionManager = null;
			
			try
			{
				// Ownership is captured before the transaction is obtained.
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				_transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				
				// All entities and their children are written in one transaction.
				retVal = ConnectionScope.Current.DataProvider.MethodSettingsSweepSettingsProvider.DeepSave(_transactionManager, entityCollection, deepSaveType, childTypes);
				
				// commit the transaction if internal transaction management is set
				if( !hasTransaction && _transactionManager != null && _transactionManager.IsOpen)
					_transactionManager.Commit();
			}
			catch(Exception ex)
			{
				// Rolls back any open transaction, including one the caller owns.
				if (_transactionManager != null && _transactionManager.IsOpen) _transactionManager.Rollback();
				// When swallowed, the method returns false.
				if (DomainUtil.HandleException(ex, layerExceptionPolicy ))  throw; 
			}
			
			return retVal;
		}
		
		
		#endregion
	}
}
