#region Using Directives

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient; //-- for SqlDbType
using System.Web.UI;
using System.ComponentModel;

using Obrefen.CWW.Data;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Services;

#endregion

namespace Obrefen.CWW.DiscoveryDb.Services
{		
	/// <summary>
	///	The base service implementation of the <see cref="PrtAlertCodeService"/> class.
	///</summary>		
	///<remarks>
	/// The Service layer is a layer of abstraction on top of the ORM objects.
	/// If you change your back-end implementation and you don't want refactor your entire client-server
	/// code you can just keep this intact with the help of this layer.
	/// The service layer is the one responsible to get/set the data and their associated children 
	///	for a partiulcar Entity.	
	/// All insert/update/save transactions will be validated with all available Rules, that means
	/// if the object is invalid the execution will never go to the insert/update/save ORM methods to avoid
	/// invalid data to the db. 
	///</remarks> 
	[System.ComponentModel.DataObject]
	[CLSCompliant(true)]
	public class PrtAlertCodeServiceBase : ServiceBase<PrtAlertCode, PrtAlertCodeKey>	
	{
		#region Factory Methods

		/// <summary>
		///		Creates a new <see cref="PrtAlertCode"/> object.
		/// </summary>
		/// <param name="prtAlertCode"> A <c>int</c> instance.</param>		
		/// <param name="prtAlertCodeType"> A <c>string</c> instance.</param>		
		/// <param name="prtAlertCodeDesc"> A <c>string</c> instance.</param>				
		/// <returns>A new <see cref="PrtAlertCode"/> instance.</returns>		
		public static PrtAlertCode CreatePrtAlertCode(System.Int32 prtAlertCode, System.String prtAlertCodeType, System.String prtAlertCodeDesc)
		{
			// Only the three given fields are set. Everything else keeps the defaults of the
			// PrtAlertCode constructor, and nothing is saved.
			PrtAlertCode entity = new PrtAlertCode();
			entity.PrtAlertCode = prtAlertCode;
			entity.PrtAlertCodeType = prtAlertCodeType;
			entity.PrtAlertCodeDesc = prtAlertCodeDesc;
			return entity;
		}		

		#endregion Factory Methods
		
		#region Settings
		
		/// <summary>
		/// Name of the exception policy that every method hands to DomainUtil.HandleException.
		/// Whether a failure reaches the caller or is swallowed depends on how this policy is
		/// configured.
		/// </summary>
		private static readonly string layerExceptionPolicy = "NoneExceptionPolicy";
		/// <summary>
		/// Passed only by the read and deep-load methods when they open a transaction. The write
		/// methods use the parameterless overload instead.
		/// </summary>
		private static readonly bool noTranByDefault = false;
		/// <summary>
		/// Row cap used by every overload that takes no paging arguments. For example, GetAll() on
		/// a table of 12,000 codes returns only rows 0 to 9,999, while its count can report all
		/// 12,000.
		/// </summary>
		private static readonly int defaultMaxRecords = 10000;
		
		#endregion
		
		#region Security Context
		
		/// <summary>
		/// Static, so one security context is shared by every instance of this service and by all
		/// threads using it.
		/// </summary>
		private static SecurityContext<PrtAlertCode> securityContext = new SecurityContext<PrtAlertCode>();

		/// <summary>
		/// Gets the SecurityContext.
		/// </summary>
		/// <value>The security .</value>
		public static SecurityContext<PrtAlertCode> SecurityContext
		{
			get
			{
				return PrtAlertCodeServiceBase.securityContext;
			}
		}
		#endregion
		
		#region Get By Index Methods
		
		/// <summary>
		/// 	Gets an instance of <see cref="PrtAlertCode"/> from the persistence store using
		///		a unique key that is composed by the following properties:
		///		<list type="bullet">
		///			<item><description>prtAlertCode</description></item>
		///		</list>
		/// </summary>
		/// <param name="key">The unique identifier for the object.</param>	
		/// <returns>An instance of <see cref="PrtAlertCode"/>.</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
		public override PrtAlertCode Get(PrtAlertCodeKey key)
		{			
			// Reads the key's single field and delegates, so authorization and transaction
			// handling happen only in the paged overload.
			return GetByPrtAlertCode(key.PrtAlertCode);			
		}
		
		/// <summary>
		/// 	Gets an instance of <see cref="PrtAlertCode"/> from the persistence store.
		/// </summary>
		/// <param name="prtAlertCode">The unique identifier for the object.</param>
        /// <returns>An instance of <see cref="PrtAlertCode"/>.</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
		public virtual PrtAlertCode GetByPrtAlertCode(System.Int32 prtAlertCode)
		{
			int count = -1;
			// Starts at row 0 with the default cap, and the total count is discarded.
			return GetByPrtAlertCode(prtAlertCode, 0,PrtAlertCodeServiceBase.defaultMaxRecords, out count);
		}

		/// <summary>
		/// 	Gets an instance of <see cref="PrtAlertCode"/> from the persistence store.
		/// </summary>
		/// <param name="prtAlertCode">The unique identifier for the object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">total number of items in list.</param>
        /// <returns>An instance of <see cref="PrtAlertCode"/>.</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
		public virtual PrtAlertCode GetByPrtAlertCode(System.Int32 prtAlertCode, int start, int pageLength, out int totalCount)
		{
			//-- Check if the user has the appropriate authorization to this method
			PrtAlertCodeServiceBase.SecurityContext.IsAuthorized("GetByPrtAlertCode");
			
			// totalCount is set before the try so the out parameter has a value even when the
			// provider throws and the policy swallows the error. A result of -1 therefore means
			// the count was never filled in.
			totalCount = -1;
			// If the exception policy swallows a failure, the method returns this null. Callers
			// cannot tell a failed read from a row that was not found.
			PrtAlertCode entity = null;

			TransactionManager tx = null;

			try
			{
				// Reads pass noTranByDefault (false) to ValidateOrCreateTransaction, unlike the
				// write methods, which call it with no argument. No read method ever commits.
				tx = ConnectionScope.ValidateOrCreateTransaction(PrtAlertCodeServiceBase.noTranByDefault);
				entity = ConnectionScope.Current.DataProvider.PrtAlertCodeProvider.GetByPrtAlertCode(tx, prtAlertCode, start, pageLength, out totalCount);
			}
			catch(Exception exception)
			{
				// tx is still null if ValidateOrCreateTransaction itself threw, and it may already
				// be closed, so both are checked before rolling back.
				if(tx != null && tx.IsOpen)
					tx.Rollback();

				// HandleException decides by the configured policy whether the original exception
				// is rethrown. When it returns false, the method falls through and returns its
				// default result.
				if(DomainUtil.HandleException(exception, PrtAlertCodeServiceBase.layerExceptionPolicy))
					throw;
			}
			
			return entity;
			
		}
		#endregion
		
		#region GetAll Methods
			
		///<summary>
		///	Gets all rows from the data store.
		///</summary>
		/// <returns>Returns a Typed PrtAlertCode Entity List.</returns>
		public override TList<PrtAlertCode> GetAll()
		{
			int count = -1;
			// Unpaged form of GetAll, capped at defaultMaxRecords rows from row 0.
			return GetAll(0, PrtAlertCodeServiceBase.defaultMaxRecords, out count);
		}

		/// <summary>
		///	Gets all rows from the data store.
		/// </summary>		
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="totalCount">total number of items in list.</param>
		/// <returns>Returns a Typed PrtAlertCode Entity List.</returns>
		public virtual TList<PrtAlertCode> GetAll(int start, int pageLength, out int totalCount)
		{
			//-- Check if the user has the appropriate authorization to this method
			PrtAlertCodeServiceBase.SecurityContext.IsAuthorized("GetAll");
			
			TList<PrtAlertCode> list = null;
			totalCount = -1;
			
			TransactionManager tx = null;

			try
			{
				tx = ConnectionScope.ValidateOrCreateTransaction(PrtAlertCodeServiceBase.noTranByDefault);
				list = ConnectionScope.Current.DataProvider.PrtAlertCodeProvider.GetAll(tx, start, pageLength, out totalCount);
			}
			catch(Exception exception)
			{
				if(tx != null && tx.IsOpen)
					tx.Rollback();

				if(DomainUtil.HandleException(exception, PrtAlertCodeServiceBase.layerExceptionPolicy))
					throw;
			}
			
			return list;
		}
		
		#endregion
		
		#region Paged Methods
		/// <summary>
		/// 	Gets a page of rows from the data store.
		/// </summary>		
		/// <param name="totalCount">total number of items in list.</param>
		/// <returns>An <see cref="TList{PrtAlertCode}"/> instance.</returns>
		public virtual TList<PrtAlertCode> GetPaged(out int totalCount)
		{
			// Null where and order clauses ask for an unfiltered page in the provider's default
			// order, capped at defaultMaxRecords.
			return GetPaged(null, null, 0, PrtAlertCodeServiceBase.defaultMaxRecords, out totalCount);
		}
		
		/// <summary>
		/// Gets a page of rows from the data store .
		/// </summary>
		/// <param name="pageLength">The number of records to return per page.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="totalCount">total number of items in list.</param>
		/// <returns>A <see cref="TList{PrtAlertCode}"/> instance.</returns>
		public virtual TList<PrtAlertCode> GetPaged(int start, int pageLength, out int totalCount)
		{
			return GetPaged(null, null, start, pageLength, out totalCount);
		}
		#endregion
		
		#region Paged Methods - By Query
		/// <summary>
		/// 	Gets a page of rows from the data store.
		/// </summary>
		/// <param name="whereClause">The WHERE clause of the SQL statement to execute.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">total number of items in list.</param>
		/// <returns>A <see cref="TList{PrtAlertCode}"/> instance.</returns>
		public override TList<PrtAlertCode> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{	
			//-- Check if the user has the appropriate authorization to this method
			PrtAlertCodeServiceBase.SecurityContext.IsAuthorized("GetPaged");
			
			TList<PrtAlertCode> list = null;
			// -1 remains the count if the query fails and the exception is swallowed.
			totalCount = -1;

			TransactionManager tx = null;

			try
			{
				tx = ConnectionScope.ValidateOrCreateTransaction(PrtAlertCodeServiceBase.noTranByDefault);
				list = ConnectionScope.Current.DataProvider.PrtAlertCodeProvider.GetPaged(tx, whereClause, orderBy, start, pageLength, out totalCount);
			}
			catch(Exception exception)
			{
				if(tx != null && tx.IsOpen)
					tx.Rollback();

				if(DomainUtil.HandleException(exception, PrtAlertCodeServiceBase.layerExceptionPolicy))
					throw;
			}
			
			return list;
		}
		
		#endregion
		
		#region Total Methods
		/// <summary>
		/// Returns the total number of items for this query.
		/// </summary>
		/// <param name="whereClause">The WHERE clause of the SQL statement to execute.</param>
		/// <param name="totalCount">total number of items in list.</param>
		/// <returns>Returns the total number of items for this query.</returns>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// Loads a full capped page only to get the total count. The list that comes back is
			// thrown away, and the same value is returned both through the out parameter and as
			// the result.
			GetPaged(whereClause, null, 0, PrtAlertCodeServiceBase.defaultMaxRecords, out totalCount);
			// Returns -1 if GetPaged failed and the policy swallowed the error.
			return totalCount;
		}		
		#endregion
		
		#region Find Methods
				
		/// <summary>
		/// 	Returns a filtered list of <see cref="PrtAlertCode"/> objects.
		///		You can use ANY SQL syntax in the where clause
		/// </summary>
		/// <param name="whereClause">The WHERE clause of the SQL statement to execute.</param>
		/// <returns>A <see cref="TList{PrtAlertCode}"/> instance.</returns>
		public virtual TList<PrtAlertCode> Find(string whereClause)
		{		
			int count = -1;
			// The whereClause is passed through unchanged to the provider, with paging from row 0
			// up to defaultMaxRecords rows.
			return Find(whereClause, 0, PrtAlertCodeServiceBase.defaultMaxRecords, out count);
		}
		
		/// <summary>
		/// 	Returns a filtered list of <see cref="PrtAlertCode"/> objects.
		///		You can use ANY SQL syntax in the where clause
		/// </summary>
		/// <param name="whereClause">The WHERE clause of the SQL statement to execute.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">total number of items in list.</param>
		/// <returns>A <see cref="TList{PrtAlertCode}"/> instance.</returns>
		public override TList<PrtAlertCode> Find(string whereClause, int start, int pageLength, out int totalCount)
		{	
			//-- Check if the user has the appropriate authorization to this method
			PrtAlertCodeServiceBase.SecurityContext.IsAuthorized("Find");
			
			TList<PrtAlertCode> list = null;
			totalCount = -1;
			
			TransactionManager tx = null;

			try
			{
				tx = ConnectionScope.ValidateOrCreateTransaction(PrtAlertCodeServiceBase.noTranByDefault);
				list = ConnectionScope.Current.DataProvider.PrtAlertCodeProvider.Find(tx, whereClause, start, pageLength, out totalCount);
			}
			catch(Exception exception)
			{
				if(tx != null && tx.IsOpen)
					tx.Rollback();

				if(DomainUtil.HandleException(exception, PrtAlertCodeServiceBase.layerExceptionPolicy))
					throw;
			}
			
			return list;
		}
		
		/// <summary>
		/// 	Returns a filtered list of <see cref="PrtAlertCode"/> objects.
		///		You can use ANY SQL syntax in the where clause
		/// </summary>
		/// <param name="parameters">The <see cref="SqlFilterParameterCollection"/> instance containing the SQL parameters of the entity.</param>
		/// <returns>A <see cref="TList{PrtAlertCode}"/> instance.</returns>
		public virtual TList<PrtAlertCode> Find(SqlFilterParameterCollection parameters)
		{	
			// A null orderBy leaves the row order to the provider.
			return Find(parameters, null);
		}

		/// <summary>
		/// 	Returns a filtered list of <see cref="PrtAlertCode"/> objects using a named query.
		///		If you don't want paging, just pass 0 for <paramref name="start"/> and for <paramref name="pageLength"/> parameters.
		/// </summary>
		/// <param name="parameters">The <see cref="SqlFilterParameterCollection"/> instance containing the SQL parameters of the entity.</param>
		/// <param name="orderBy">The order of rows.</param>
		/// <returns>A <see cref="TList{PrtAlertCode}"/> instance.</returns>
		public virtual TList<PrtAlertCode> Find(SqlFilterParameterCollection parameters, string orderBy)
		{	
			int count = 0;
			// count starts at 0 here, but the called overload always assigns it -1 before
			// querying.
			return Find(parameters, orderBy, 0, PrtAlertCodeServiceBase.defaultMaxRecords, out count);
		}
		
		/// <summary>
		/// Returns a filtered list of <see cref="PrtAlertCode"/> objects using a named query.
		/// </summary>
		/// <param name="parameters">The <see cref="SqlFilterParameterCollection"/> instance containing the SQL parameters of the entity.</param>
		/// <param name="orderBy">The order of rows.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">total number of items in list.</param>
		/// <returns>A <see cref="TList{PrtAlertCode}"/> instance.</returns>
		public virtual TList<PrtAlertCode> Find(SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{		
			//-- Check if the user has the appropriate authorization to this method
			PrtAlertCodeServiceBase.SecurityContext.IsAuthorized("Find");
			
			TransactionManager tx = null;
			
			TList<PrtAlertCode> list = null;
			// -1 marks a count that was never filled, matching the other read methods.
			count = -1;
			
			try
			{
				tx = ConnectionScope.ValidateOrCreateTransaction(PrtAlertCodeServiceBase.noTranByDefault);
				list = ConnectionScope.Current.DataProvider.PrtAlertCodeProvider.Find(tx, parameters, orderBy, start, pageLength, out count);
			}
			catch(Exception exception)
			{
				if(tx != null && tx.IsOpen)
					tx.Rollback();

			
				if (DomainUtil.HandleException(exception, PrtAlertCodeServiceBase.layerExceptionPolicy)) 
					throw;
			}
			
			return list;
		}
		#endregion
		
		#region Insert Methods				

		/// <summary>
		/// 	Inserts a <see cref="PrtAlertCode"/> object in the data store.
		/// </summary>
		/// <param name="entity">The <see cref="PrtAlertCode"/> instance to insert.</param>		
		/// <exception cref="EntityNotValidException"> if any rule in the EntityRuleCollection() is broken.</exception>
		/// <returns>true if operation is successful.</returns>			
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Insert, false)]
		public override bool Insert(PrtAlertCode entity)
		{						
			//-- Check if the user has the appropriate authorization to this method
			PrtAlertCodeServiceBase.SecurityContext.IsAuthorized("Insert");

			// Validation runs before any transaction is opened, so an invalid entity throws
			// EntityNotValidException without touching the database or the connection scope. This
			// check is not passed through the exception policy.
			if(!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Insert", entity.Error);
			}
			
			TransactionManager tx = null;			

			bool retVal = false;
			
			try
			{
				//Validates if there is already a TransactionScope 
				//so it won't commit the trasaction, let the one who
				//started it do it.			
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				
				tx = ConnectionScope.ValidateOrCreateTransaction();
				
				retVal = ConnectionScope.Current.DataProvider.PrtAlertCodeProvider.Insert(tx, entity);				

				// Committing is left to whoever opened an outer transaction. Only a transaction
				// started by this call is committed here.
				if (!hasTransaction)
				{
					// Only if we are using the ThreadStatic transacion
					// we have to commit the transaction
					if(tx != null && tx.IsOpen)
						tx.Commit();
				}
			}
			catch(Exception exception)
			{
				// A failure rolls back any open transaction, including one the caller started, so
				// the caller's earlier work in that transaction is undone too.
				if(tx != null && tx.IsOpen)
					tx.Rollback();

				if(DomainUtil.HandleException(exception, PrtAlertCodeServiceBase.layerExceptionPolicy))
					throw;
			}
						
			// This is false both when the provider reports failure and when an exception was
			// swallowed by the policy.
			return retVal;
		}
		
		/// <summary>
		/// 	Inserts a list of <see cref="PrtAlertCode"/> objects in the data store.
		/// </summary>
		/// <param name="entityCollection">The <see cref="PrtAlertCode"/> List instance to insert.</param>		
		/// <exception cref="EntityNotValidException"> if any rule in the EntityRuleCollection() is broken.</exception>
		/// <returns>true if operation is successful.</returns>			
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Insert, false)]
		public virtual TList<PrtAlertCode> Insert(TList<PrtAlertCode> entityCollection)
		{								 						
			//-- Check if the user has the appropriate authorization to this method
			PrtAlertCodeServiceBase.SecurityContext.IsAuthorized("Insert");

			// The whole list is validated up front. One invalid entity rejects the entire batch,
			// and the messages from every invalid item are gathered into the exception.
			if(!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList(entityCollection));
			}

			TransactionManager tx = null;		

			try
			{
				//Validates if there is already a TransactionScope 
				//so it won't commit the trasaction, let the one who started it do it.
				//We only have to commit if the current transaction is a ThreadStatic one.
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				
				// Every item is inserted in this one transaction, so a failure partway through
				// rolls back the items already inserted when no outer transaction exists.
				tx = ConnectionScope.ValidateOrCreateTransaction();
				
				ConnectionScope.Current.DataProvider.PrtAlertCodeProvider.Insert(tx, entityCollection);				

				if (!hasTransaction)
				{
					if(tx != null && tx.IsOpen)
						tx.Commit();
				}
			}
			catch(Exception exception)
			{
				if(tx != null && tx.IsOpen)
					tx.Rollback();

				if(DomainUtil.HandleException(exception, PrtAlertCodeServiceBase.layerExceptionPolicy))
					throw;
			}

			// Returns the same list instance that was passed in, not a copy, whether or not the
			// insert succeeded.
			return entityCollection;
		}
		
		#endregion
		
		#region Update Methods
				
		/// <summary>
		/// 	Updates an existent <see cref="PrtAlertCode"/> object in the data store.
		/// </summary>
		/// <param name="entity">The <see cref="PrtAlertCode"/> instance to update.</param>		
		/// <exception cref="EntityNotValidException"> if any rule in the EntityRuleCollection() is broken.</exception>
		/// <returns>true if operation is successful.</returns>		
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update, false)]
		public override bool Update(PrtAlertCode entity)
		{								
			//-- Check if the user has the appropriate authorization to this method
			PrtAlertCodeServiceBase.SecurityContext.IsAuthorized("Update");

			// Invalid entities throw before any transaction is opened.
			if(!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Update", entity.Error);
			}
			
			TransactionManager tx = null;			

			bool retVal = false;
			
			try
			{
				// Captured before a transaction may be created, so that only a transaction this
				// call opens is committed below.
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				
				tx = ConnectionScope.ValidateOrCreateTransaction();
								
				retVal = ConnectionScope.Current.DataProvider.PrtAlertCodeProvider.Update(tx, entity);

				if (!hasTransaction)
				{
					if(tx != null && tx.IsOpen)
						tx.Commit();
				}
			}
			catch(Exception exception)
			{
				if(tx != null && tx.IsOpen)
					tx.Rollback();

				if(DomainUtil.HandleException(exception, PrtAlertCodeServiceBase.layerExceptionPolicy))
					throw;
			}

			// This is false on a swallowed exception, as well as when the provider reports no
			// update.
			return retVal;
		}
		
		/// <summary>
		/// 	Updates a list of <see cref="PrtAlertCode"/> objects in the data store.
		/// </summary>
		/// <param name="entityCollection">The <see cref="PrtAlertCode"/> List instance to update.</param>		
		/// <exception cref="EntityNotValidException"> if any rule in the EntityRuleCollection() is broken.</exception>
		/// <returns>true if operation is successful.</returns>		
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update, false)]
		public virtual TList<PrtAlertCode> Update(TList<PrtAlertCode> entityCollection)
		{								
			//-- Check if the user has the appropriate authorization to this method
			PrtAlertCodeServiceBase.SecurityContext.IsAuthorized("Update");

			// One invalid entity rejects the whole batch before the database is touched.
			if(!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList(entityCollection));
			}

			TransactionManager tx = null;		

			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				
				tx = ConnectionScope.ValidateOrCreateTransaction();
								
				ConnectionScope.Current.DataProvider.PrtAlertCodeProvider.Update(tx, entityCollection);		

				if (!hasTransaction)
				{
					if(tx != null && tx.IsOpen)
						tx.Commit();
				}
			}
			catch(Exception exception)
			{
				if(tx != null && tx.IsOpen)
					tx.Rollback();

				if(DomainUtil.HandleException(exception, PrtAlertCodeServiceBase.layerExceptionPolicy))
					throw;
			}

			// The caller's list is returned as passed, even after a swallowed failure.
			return entityCollection;
		}

		/// <summary>
		/// 	Saves an <see cref="PrtAlertCode"/> object in the data store.
		///		Note that this method constains internal logic to determine if either peform an <see cref="M:Insert(PrtAlertCode)"/>		
		///		or an <see cref="M:Update(PrtAlertCode)"/> of the <paramref name="entity"/> instance.
		///		It uses the Original and the updated <see cref="PrtAlertCode"/> instances to check if
		///		it was an insert or an update.
		/// </summary>
		/// <param name="entity">The <see cref="PrtAlertCode"/> instance to insert.</param>
		/// <exception cref="EntityNotValidException"> if any rule in the EntityRuleCollection() is broken.</exception>
		/// <returns>true if operation is successful.</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update, false)]
		public override PrtAlertCode Save(PrtAlertCode entity)
		{						
			//-- Check if the user has the appropriate authorization to this method
			PrtAlertCodeServiceBase.SecurityContext.IsAuthorized("Save");

			// Validation is done here, before the provider decides between insert and update.
			if(!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Save", entity.Error);
			}
			
			TransactionManager tx = null;			
			
			try
			{
				// Read before ValidateOrCreateTransaction for the same commit rule as Insert.
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				
				tx = ConnectionScope.ValidateOrCreateTransaction();
				
				ConnectionScope.Current.DataProvider.PrtAlertCodeProvider.Save(tx, entity);

				if (!hasTransaction)
				{
					if(tx != null && tx.IsOpen)
						tx.Commit();
				}
			}
			catch(Exception exception)
			{
				if(tx != null && tx.IsOpen)
					tx.Rollback();

				if(DomainUtil.HandleException(exception, PrtAlertCodeServiceBase.layerExceptionPolicy))
					throw;
			}

			// Returns the instance passed in. Any changes the provider makes to it are visible to
			// the caller through the same reference.
			return entity;
		}
		
		/// <summary>
		/// 	Save a list of <see cref="PrtAlertCode"/> objects in the data store.
		///		Note that this method constains internal logic to determine if either peform an <see cref="M:Insert(PrtAlertCode)"/>		
		///		or an <see cref="M:Update(PrtAlertCode)"/> of the <paramref name="entity"/> instance.
		///		It uses the Original and the updated <see cref="PrtAlertCode"/> instances to check if
		///		it was an insert or an update.
		/// </summary>
		/// <param name="entityCollection">The <see cref="PrtAlertCode"/> List instance to insert.</param>
		/// <exception cref="EntityNotValidException"> if any rule in the EntityRuleCollection() is broken.</exception>
		/// <returns>true if operation is successful.</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update, false)]
		public virtual TList<PrtAlertCode> Save(TList<PrtAlertCode> entityCollection)
		{								
			//-- Check if the user has the appropriate authorization to this method
			PrtAlertCodeServiceBase.SecurityContext.IsAuthorized("Save");

			// A single invalid item stops the save of the whole list.
			if(!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList(entityCollection));
			}

			TransactionManager tx = null;		

			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				
				tx = ConnectionScope.ValidateOrCreateTransaction();
								
				// The provider decides per item whether to insert or update, all within this
				// single transaction.
				ConnectionScope.Current.DataProvider.PrtAlertCodeProvider.Save(tx, entityCollection);		

				if (!hasTransaction)
				{
					if(tx != null && tx.IsOpen)
						tx.Commit();
				}
			}
			catch(Exception exception)
			{
				if(tx != null && tx.IsOpen)
					tx.Rollback();

				if(DomainUtil.HandleException(exception, PrtAlertCodeServiceBase.layerExceptionPolicy))
					throw;
			}

			// The returned list is the argument itself.
			return entityCollection;
		}
		
		#endregion
		
		#region Delete Methods
		
		/// <summary>
		/// Deletes an <see cref="PrtAlertCode"/> object from the data store.
		/// </summary>
		/// <param name="entity">The <see cref="PrtAlertCode"/> object to delete.</param>
		/// <returns>true if operation is successful.</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Delete, false)]
		public override bool Delete(PrtAlertCode entity)
		{					
			//-- Check if the user has the appropriate authorization to this method
			PrtAlertCodeServiceBase.SecurityContext.IsAuthorized("Delete");

			// The entity must pass validation even to be deleted, so an invalid entity cannot be
			// removed through this overload.
			if(!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Delete", entity.Error);
			}

			
			TransactionManager tx = null;			
			
			bool retVal = false;
						
			try
			{
				// Captured before a transaction may be opened, so the delete is only committed
				// here when no caller transaction exists.
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				
				tx = ConnectionScope.ValidateOrCreateTransaction();
				
				retVal = ConnectionScope.Current.DataProvider.PrtAlertCodeProvider.Delete(tx, entity);

				if (!hasTransaction)
				{
					if(tx != null && tx.IsOpen)
						tx.Commit();
				}
			}
			catch(Exception exception)
			{
				if(tx != null && tx.IsOpen)
					tx.Rollback();

				if(DomainUtil.HandleException(exception, PrtAlertCodeServiceBase.layerExceptionPolicy))
					throw;
			}

			return retVal;
		}
		
		/// <summary>
		/// Deletes an <see cref="PrtAlertCode"/> object from the data store.
		/// </summary>
		/// <param name="entityCollection">The <see cref="PrtAlertCode"/> list to delete.</param>
		/// <returns>true if operation is successful.</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Delete, false)]
		public virtual TList<PrtAlertCode> Delete(TList<PrtAlertCode> entityCollection)
		{					
			//-- Check if the user has the appropriate authorization to this method
			PrtAlertCodeServiceBase.SecurityContext.IsAuthorized("Delete");

			// Every item must be valid before any of them is deleted.
			if(!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList(entityCollection));
			}

			TransactionManager tx = null;		

			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				
				tx = ConnectionScope.ValidateOrCreateTransaction();
								
				// All deletes share one transaction, so they succeed or roll back together when
				// this call owns the transaction.
				ConnectionScope.Current.DataProvider.PrtAlertCodeProvider.Delete(tx, entityCollection);		

				if (!hasTransaction)
				{
					if(tx != null && tx.IsOpen)
						tx.Commit();
				}
			}
			catch(Exception exception)
			{
				if(tx != null && tx.IsOpen)
					tx.Rollback();

				if(DomainUtil.HandleException(exception, PrtAlertCodeServiceBase.layerExceptionPolicy))
					throw;
			}

			return entityCollection;
		}
		
		
		
		#endregion
		
		#region DeleteByPrimaryKey Methods
		
		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation suceeded.</returns>		
		public bool Delete(PrtAlertCodeKey key)
		{
			// Goes by the key's single field only, and skips the entity validation done by
			// Delete(PrtAlertCode).
			return Delete(key.PrtAlertCode);
		}



		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <param name="prtAlertCode">Record's unique id</param>
        /// <returns>Returns true if operation suceeded.</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Delete, false)]
		public virtual bool Delete(System.Int32 prtAlertCode)
		{												
			//-- Check if the user has the appropriate authorization to this method
			PrtAlertCodeServiceBase.SecurityContext.IsAuthorized("Delete");

			// This is false when nothing was deleted or when an exception was swallowed.
			bool retVal = false;
			
			TransactionManager tx = null;

			try
			{
				// Read before a transaction may be created, which keeps the caller's outer
				// transaction uncommitted here.
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				
				tx = ConnectionScope.ValidateOrCreateTransaction();

				retVal = ConnectionScope.Current.DataProvider.PrtAlertCodeProvider.Delete(tx, prtAlertCode);
				
				if (!hasTransaction)
				{
					if(tx != null && tx.IsOpen)
						tx.Commit();
				}
			}
			catch(Exception exception)
			{
				if(tx != null && tx.IsOpen)
					tx.Rollback();

				if(DomainUtil.HandleException(exception, PrtAlertCodeServiceBase.layerExceptionPolicy))
					throw;
			}

			return retVal;
		}
		#endregion
		
		#region DeepLoad Methods
		/// <summary>
		/// 	Deep Loads the <see cref="PrtAlertCode"/> object with criteria based of the child 
		///		Property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		///		All <b>Many to One</b> and <b>Hierchical</b> (self join to parent) are deep loaded.
		///		<c>One to Many</c> and <c>One to One</c> are not automatically loaded because they are
		///		one to many sets.
		/// </summary>
		/// <param name="prtAlertCode">Primary Key.</param>	
		/// <param name="deep">optional boolean if true deep load dual generics</param>		
		/// <param name="deepLoadType">Type of deep load method to use</param>
		/// <param name="childTypes"><see cref="Type"/> array of child types to exclude on load. Ex: 
		/// <code>PrtAlertCode entity;
		/// entity.DeepLoad(nPrtAlertCode, typeof(AccountAlertCdCfg));
		/// entity.DeepLoad(nPrtAlertCode, typeof(PrtAlertCdBlackFilterLang));
		/// entity.DeepLoad(nPrtAlertCode, typeof(PrinterAlert));
		/// entity.DeepLoad(nPrtAlertCode, typeof(PrtBrandAlertCdCfg));
		/// entity.DeepLoad(nPrtAlertCode, typeof(PrtAlertCdLang));</code></param>	
		/// <returns>Returns an instance of <see cref="PrtAlertCode"/> or null if not found.</returns>	
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
		public virtual PrtAlertCode DeepLoadByPrtAlertCode(System.Int32 prtAlertCode, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			//-- Check if the user has the appropriate authorization to this method
			PrtAlertCodeServiceBase.SecurityContext.IsAuthorized("DeepLoadByPrtAlertCode");

			bool hasTransaction = ConnectionScope.Current.HasTransaction; //is a transaction active

			// The plain read runs its own authorization check and transaction, separate from the
			// deep load below.
			PrtAlertCode entity = this.GetByPrtAlertCode(prtAlertCode);
			
			// When no row matches, the deep load is skipped and null is returned.
			if(entity != null)
				DeepLoad(entity, deep, deepLoadType, childTypes);
								
			return entity;
		} 
		
		#region DeepLoad By PrtAlertCode
		/// <summary>
		/// 	Deep Loads the <see cref="PrtAlertCode"/> object with criteria based of the child 
		///		Property collections only N Levels Deep based on the <see cref="DeepLoadType"/>
		///		using default value for DeepLoadType(PropertyCollection).
		///		All <b>Many to One</b> and <b>Hierchical</b> (self join to parent) are deep loaded.
		///		<c>One to Many</c> and <c>One to One</c> are not automatically loaded because they are
		///		one to many sets.
		/// </summary>
		/// <param name="entity"></param>
		/// <remarks>By default it only loads first level properties.</remarks>			
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]		
		public virtual void DeepLoad(PrtAlertCode entity)
		{
			// EmptyTypes excludes no child types, and deep is false, so dual generic collections
			// are not fully loaded.
			this.DeepLoad(entity, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
					
		}

		/// <summary>
		/// 	Deep Loads the <see cref="PrtAlertCode"/> object with criteria based of the child 
		///		Property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		///		<c>One to Many</c> and <c>One to One</c> are not automatically loaded because they are
		///		one to many sets.
		/// Use this method overload to specify deep load for a single property.
		/// </summary>
		/// <param name="entity"><see cref="PrtAlertCode"/> instance</param>
		/// <param name="deep">Optional, if true performs a full deep load on dual generic collections. Watch your hardware!</param>		
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]		
		public virtual void DeepLoad(PrtAlertCode entity, bool deep)
		{
			// Same as the one-argument form, except that the caller chooses whether to do a full
			// deep load.
			this.DeepLoad(entity, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);		
		}
		
		/// <summary>
		/// 	Deep Loads the <see cref="PrtAlertCode"/> object with criteria based of the child 
		///		Property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		///		<c>One to Many</c> and <c>One to One</c> are not automatically loaded because they are
		///		one to many sets.
		/// Use this method overload to specify deep load for a single property.
		/// </summary>
		/// <param name="entity"><see cref="PrtAlertCode"/> instance</param>
		/// <param name="deep">Optional, if true performs a full deep load on dual generic collections. Watch your hardware!</param>		
		/// <param name="deepLoadType">Type of deep load method to use</param>
		/// <param name="childTypes"><see cref="Type"/> array of child types to exclude on load.</param>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]		
		public virtual void DeepLoad(PrtAlertCode entity, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)		
		{
			//-- Check if the user has the appropriate authorization to this method
			PrtAlertCodeServiceBase.SecurityContext.IsAuthorized("DeepLoad");

			TransactionManager tx = null;			

			try
			{
				// Loading never commits. A transaction is only rolled back on failure.
				tx = ConnectionScope.ValidateOrCreateTransaction(PrtAlertCodeServiceBase.noTranByDefault);
				// Child data is loaded into the passed entity in place, and nothing is returned.
				ConnectionScope.Current.DataProvider.PrtAlertCodeProvider.DeepLoad(tx, entity, deep, deepLoadType, childTypes);
			}
			catch(Exception exception)
			{
				if(tx != null && tx.IsOpen)
					tx.Rollback();

				if(DomainUtil.HandleException(exception, PrtAlertCodeServiceBase.layerExceptionPolicy))
					throw;
			}
		}
								
		#endregion
		
		#region DeepLoad By TList<PrtAlertCode>
		/// <summary>
		/// 	Deep Loads the <see cref="PrtAlertCode"/> object with criteria based of the child 
		///		Property collections only N Levels Deep based on the <see cref="DeepLoadType"/>
		///		using default value for DeepLoadType(PropertyCollection).
		///		All <b>Many to One</b> and <b>Hierchical</b> (self join to parent) are deep loaded.
		///		<c>One to Many</c> and <c>One to One</c> are not automatically loaded because they are
		///		one to many sets.
		/// </summary>
		/// <param name="entityCollection"></param>
		/// <remarks>By default it only loads first level properties.</remarks>			
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]		
		public virtual void DeepLoad(TList<PrtAlertCode> entityCollection)
		{
			// Default deep load for a list: children are included, no types are excluded and deep
			// is false.
			DeepLoad(entityCollection, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
					
		}

		/// <summary>
		/// 	Deep Loads the <see cref="PrtAlertCode"/> object with criteria based of the child 
		///		Property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		///		<c>One to Many</c> and <c>One to One</c> are not automatically loaded because they are
		///		one to many sets.
		/// Use this method overload to specify deep load for a single property.
		/// </summary>
		/// <param name="entityCollection"><see cref="TList&lt;PrtAlertCode&gt;"/> instance</param>
		/// <param name="deep">Optional, if true performs a full deep load on dual generic collections. Watch your hardware!</param>		
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]		
		public virtual void DeepLoad(TList<PrtAlertCode> entityCollection, bool deep)
		{
			// Like the one-argument overload, except that the caller chooses whether to do a full
			// deep load.
			DeepLoad(entityCollection, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);		
		}

		/// <summary>
		/// 	Deep Loads the <see cref="PrtAlertCode"/> object with criteria based of the child 
		///		Property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		///		<c>One to Many</c> and <c>One to One</c> are not automatically loaded because they are
		///		one to many sets.
		/// Use this method overload to specify deep load for a single property.
		/// </summary>
		/// <param name="entityCollection"><see cref="TList&lt;PrtAlertCode&gt;"/> instance</param>
		/// <param name="deep">Optional, if true performs a full deep load on dual generic collections. Watch your hardware!</param>		
		/// <param name="deepLoadType">Type of deep load method to use</param>
		/// <param name="childTypes"><see cref="Type"/> array of child types to exclude on load.</param>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]		
		public override void DeepLoad(TList<PrtAlertCode> entityCollection, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)		
		{
			//-- Check if the user has the appropriate authorization to this method
			PrtAlertCodeServiceBase.SecurityContext.IsAuthorized("DeepLoad");

			TransactionManager tx = null;			

			try
			{
				tx = ConnectionScope.ValidateOrCreateTransaction(PrtAlertCodeServiceBase.noTranByDefault);
				// Fills the children of every entity in the list within the one transaction.
				ConnectionScope.Current.DataProvider.PrtAlertCodeProvider.DeepLoad(tx, entityCollection, deep, deepLoadType, childTypes);
			}
			catch(Exception exception)
			{
				if(tx != null && tx.IsOpen)
					tx.Rollback();

				if(DomainUtil.HandleException(exception, PrtAlertCodeServiceBase.layerExceptionPolicy))
					throw;
			}
		}
								
		#endregion
		#endregion
		
		#region DeepSave Methods
		/// <summary>
		///	Deep Save the entire object graph of the PrtAlertCode object with criteria based of the child 
		///		Property collections only N Levels Deep based on the <see cref="DeepLoadType"/>
		///		using default values for DeepSaveType(ExcludeChildren) .
		/// </summary>
		/// <param name="entity"><see cref="PrtAlertCode"/> Instance</param>
		/// <remarks>By default it saves only first level properties</remarks>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update, false)]		
		public override bool DeepSave(PrtAlertCode entity)
		{
			// ExcludeChildren with no type list is the default deep save.
			return DeepSave(entity, DeepSaveType.ExcludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		///	Deep Save the entire object graph of the PrtAlertCode object with criteria based of the child 
		///		Property collections only N Levels Deep based on the <see cref="DeepLoadType"/>
		///		using default value for DeepSaveType(ExcludeChildren) .
		/// </summary>
		/// <param name="entity"><see cref="PrtAlertCode"/> instance</param>
		/// <param name="deepSaveType">Type of deep save method to use</param>
		/// <param name="childTypes"><see cref="Type"/> array of child types to exclude on load.</param>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update, false)]		
		public override bool DeepSave(PrtAlertCode entity, DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
			//-- Check if the user has the appropriate authorization to this method
			PrtAlertCodeServiceBase.SecurityContext.IsAuthorized("DeepSave");

			if(!entity.IsValid)
			{
				// Unlike the other write methods, this exception carries no error text from
				// entity.Error.
				throw new EntityNotValidException(entity, "DeepSave");
			}

			bool retVal = false;
			
			TransactionManager tx = null;

			try
			{
				// Read before ValidateOrCreateTransaction so that the whole graph is committed
				// only by the transaction's owner.
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				
				tx = ConnectionScope.ValidateOrCreateTransaction();
				
				// The entity and its included children are saved in one transaction, so a failure
				// rolls back the parts already written when this call owns the transaction.
				retVal = ConnectionScope.Current.DataProvider.PrtAlertCodeProvider.DeepSave(tx, entity, deepSaveType, childTypes);

				if (!hasTransaction)
				{
					if(tx != null && tx.IsOpen)
						tx.Commit();
				}
			}
			catch(Exception exception)
			{
				if(tx != null && tx.IsOpen)
					tx.Rollback();

				if(DomainUtil.HandleException(exception, PrtAlertCodeServiceBase.layerExceptionPolicy))
					throw;
			}

			// This is false if the provider reports failure or if an exception was swallowed by
			// the policy.
			return retVal;
		}
		
		/// <summary>
		///	Deep Save the entire object graph of the <see cref="PrtAlertCode"/> collection with criteria based of 
		///		the child Property collections only N Levels Deep based on the <see cref="DeepLoadType"/>
		///		using default value for DeepSaveType(ExcludeChildren).
		/// </summary>
		/// <param name="entityCollection">List of PrtAlertCode</param>
		/// <remarks>By default it saves only first level properties</remarks>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update, false)]		
		public virtual bool DeepSave(TList<PrtAlertCode> entityCollection)
		{
			// Saves the list with default settings: ExcludeChildren and no excluded types.
			return DeepSave(entityCollection, DeepSaveType.ExcludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		///	Deep Save the entire object graph of the <see cref="PrtAlertCode"/> collection with criteria based of 
		///		the child Property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <param name="entityCollection"><see cref="TList&lt;PrtAlertCode&gt;"/> Instance</param>
		/// <param name="deepSaveType">Type of deep save method to use</param>
		/// <param name="childTypes"><see cref="Type"/> array of child types to exclude on load.</param>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update, false)]		
		public override bool DeepSave(TList<PrtAlertCode> entityCollection, DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
			//-- Check if the user has the appropriate authorization to this method
			PrtAlertCodeServiceBase.SecurityContext.IsAuthorized("DeepSave");

			if(!entityCollection.IsValid)
			{
				// The list is checked as a whole, and this exception carries no gathered error
				// messages.
				throw new EntityNotValidException(entityCollection, "DeepSave");
			}

			bool retVal = false;
			
			TransactionManager tx = null;

			try
			{
				// Captured before a transaction may be opened, so that a caller's outer
				// transaction is never committed here.
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				
				tx = ConnectionScope.ValidateOrCreateTransaction();
				
				// Every graph in the list is saved in one transaction, all or nothing when this
				// call owns it.
				retVal = ConnectionScope.Current.DataProvider.PrtAlertCodeProvider.DeepSave(tx, entityCollection, deepSaveType, childTypes);
				
				if (!hasTransaction)
				{
					if(tx != null && tx.IsOpen)
						tx.Commit();
				}
			}
			catch(Exception exception)
			{
				if(tx != null && tx.IsOpen)
					tx.Rollback();

				if(DomainUtil.HandleException(exception, PrtAlertCodeServiceBase.layerExceptionPolicy))
					throw;
			}

			return retVal;
		}
		
		#endregion		
	} // end class
} // end namespace
