using System;
using System.ComponentModel;
using System.Data;
using System.Runtime.CompilerServices;
using System.Data.SqlTypes;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Entities.Validation;

namespace Obrefen.CWW.DiscoveryDb.Services
{
	/// <summary>
	///		This is the service layer used to control access to the <see cref="IANAPortInfo"/> entity.
	/// </summary>
	[DataObject, CLSCompliant(true)]
	public class IANAPortInfoServiceBase : ServiceBase<IANAPortInfo, IANAPortInfoKey>
	{

		#region Constants
		// The policy to apply for the service layer
		private static readonly String layerExceptionPolicy = "NoneExceptionPolicy";

		// By default results are never transacted
		private static readonly bool noTranByDefault = false;

		// The maximum number of records allowed returned in one (potential) query
		private static readonly int defaultMaxRecords = 10000;
		#endregion


		#region Constructor
		/// <summary>
		/// Creates a new <see cref="IANAPortInfoServiceBase"/> instance.
		/// </summary>
		public IANAPortInfoServiceBase() {}
		#endregion

		#region Factory method

		/// <summary>
		/// Creates a new <see cref="IANAPortInfo"/> instance.
		/// </summary>
		/// <returns>Returns the newly created instance of the <see cref="IANAPortInfo"/> class.</returns>
		public static IANAPortInfo CreateIANAPortInfo(int portNumber, string portDescription)
		{
			// The entity is only built in memory. Nothing is persisted until Insert, Save or
			// DeepSave is called with it.
			var entity = new IANAPortInfo();
			entity.PortNumber = portNumber;
			entity.PortDescription = portDescription;
			return entity;
		}

		#endregion

		#region Global SecurityContext property
		/// <summary>
		/// Gets the <see cref="SecurityContext"/> instance
		/// </summary>
		/// <remarks>
		/// Provides security checks on the middle service layer level based on roles and authorized users for Select/Insert/Update/Delete/Find methods of this <see cref="IANAPortInfo"/> class.
		/// </remarks>
		public static SecurityContext<IANAPortInfo> SecurityContext 
		{
			get {return securityContext;	}
		}
		/// <summary>
		/// This field is static, so one security context is shared by every instance of this
		/// service and by all threads that use it.
		/// </summary>
		private static SecurityContext<IANAPortInfo> securityContext = new SecurityContext<IANAPortInfo>();

		#endregion
		
		#region Get By Index Functions

		/// <summary>
		/// 	Gets <see cref="IANAPortInfo"/> object from the datasource by <see cref="PortNumber"/>. 
		/// </summary>
		/// <param name="portNumber"></param>
		/// <returns>An object of <see cref="IANAPortInfo"/> class.</returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override IANAPortInfo Get(IANAPortInfoKey key)
		{
			// Only the key's port number is used. A null key throws NullReferenceException before
			// the authorization check in the called method.
			return GetByPortNumber( key.PortNumber );
		}
		

		/// <summary>
		/// 	Gets <see cref="IANAPortInfo"/> object from the datasource by <c>PortNumber</c> in the unique index <c>PK_IANA-Port-Info</c>. 
		/// </summary>
		/// <param name="portNumber"></param>
		/// <returns>An object of <see cref="IANAPortInfo"/> class.</returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual IANAPortInfo GetByPortNumber(int portNumber)
		{
			int count = -1;
			// A single row is looked up through the paged overload, with start 0 and the default
			// cap of 10000 rows. The total count it produces is discarded.
			return GetByPortNumber(portNumber, 0 ,defaultMaxRecords, out count);
		}
		
		/// <summary>
		/// 	Gets <see cref="IANAPortInfo"/> object from the datasource by <c>PortNumber</c> in the unique index <c>PK_IANA-Port-Info</c>. 
		/// </summary>
		/// <param name="portNumber"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to read. Pass -1 to get all rows.</param>
		/// <param name="totalCount">Out. Number of total items satisfied the query (not only those returned by the paging).</param>
		/// <returns>An object of <see cref="IANAPortInfo"/> class.</returns>
		/// <remarks>The parameter accepting paging will throw a NotSupportedException if the underlying data source does not support this.</remarks>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual IANAPortInfo GetByPortNumber(int portNumber, int start, int pageLength, out int totalCount)
		{ 
			SecurityContext.IsAuthorized("GetByPortNumber");
			// The count is preset to -1 so that a swallowed exception leaves a recognizable
			// "unknown" value instead of a partial count.
			totalCount = -1;
			IANAPortInfo entity = null;
			TransactionManager tm = null;
			try 
			{
				// Read paths pass noTranByDefault (false) so a query does not demand a new
				// transaction of its own. Write paths below use the parameterless overload
				// instead.
				tm = ConnectionScope.ValidateOrCreateTransaction( noTranByDefault );
				entity = ConnectionScope.Current.DataProvider.IANAPortInfoProvider.GetByPortNumber(tm , portNumber, start, pageLength, out totalCount);

			}	
			catch (Exception ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				// When HandleException returns true the original exception is rethrown with its
				// stack intact. When it returns false the exception is swallowed and the method
				// returns whatever entity holds, which is null if the provider call never
				// completed.
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}

			return entity;
		}
		#endregion
		
		#region Get Paged Functions

		/// <summary>
		/// 	Gets all <see cref="IANAPortInfo"/> objects.
		/// </summary>
		/// <returns>A list of <see cref="IANAPortInfo"/> class.</returns>
		public override TList<IANAPortInfo> GetAll() 
		{
			int count = -1;
			// Without explicit paging the list is capped at defaultMaxRecords. A table with more
			// than 10000 rows returns only the first 10000 rows, while the discarded count would
			// hold the full total.
			return GetAll(0, defaultMaxRecords, out count);
		}

		
		/// <summary>
		/// 	Gets all <see cref="IANAPortInfo"/> objects.
		/// </summary>
		/// <returns>A list of <see cref="IANAPortInfo"/> class.</returns>
		public virtual TList<IANAPortInfo> GetAll(int start, int pageLength, out int totalCount)
		{ 
			SecurityContext.IsAuthorized("GetAll");
			TList<IANAPortInfo> ret = null;
			totalCount = -1;
			TransactionManager tm = null;
			
			try 
			{
				tm = ConnectionScope.ValidateOrCreateTransaction( noTranByDefault );
				ret = ConnectionScope.Current.DataProvider.IANAPortInfoProvider.GetAll(tm, start, pageLength, out totalCount);
			}	
			catch (Exception ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				// A swallowed exception makes GetAll return null rather than an empty list, and
				// totalCount stays -1.
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}


			return ret;	
		}
		
		/// <summary>
		/// 	Gets a page of <see cref="IANAPortInfo"/> objects.
		/// </summary>
		/// <returns>A list of <see cref="IANAPortInfo"/> class.</returns>
		public virtual TList<IANAPortInfo> GetPaged(out int totalCount)
		{
			// Null where and order clauses mean no filter and no explicit ordering. Only the first
			// 10000 rows are returned.
			return GetPaged(null, null, 0 ,defaultMaxRecords, out totalCount);
		}
		
		/// <summary>
		/// 	Gets a page of <see cref="IANAPortInfo"/> objects.
		/// </summary>
		/// <returns>A list of <see cref="IANAPortInfo"/> class.</returns>
		public virtual TList<IANAPortInfo> GetPaged(int start, int pageLength, out int totalCount)
		{
			return GetPaged(null, null, start, pageLength, out totalCount);
		}
				
		/// <summary>
		/// 	Gets a page of <see cref="IANAPortInfo"/> objects.
		/// </summary>
		/// <param name="whereClause">The specified WHERE clause for the stored procedure.</param> 
		/// <param name="orderBy">The specified ORDERBY clause for the stored procedure.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to read. Pass -1 to get all rows.</param>
		/// <param name="totalCount">Out. Number of total items satisfied the query (not only those returned by the paging).</param>
		/// <returns>A list of <see cref="IANAPortInfo"/> class.</returns>
		/// <remarks>The parameter accepting paging will throw a NotSupportedException if the underlying data source does not support this.</remarks>
		public override TList<IANAPortInfo> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetPaged");
			TList<IANAPortInfo> rows = null;
			totalCount = -1;
			TransactionManager tm = null;
			
			try 
			{
				tm = ConnectionScope.ValidateOrCreateTransaction( noTranByDefault );
				// The where and order clauses go to the provider unchanged. Their syntax must suit
				// the provider, and the docs require upper-case OR and AND.
				rows = ConnectionScope.Current.DataProvider.IANAPortInfoProvider.GetPaged(tm, whereClause, orderBy, start, pageLength, out totalCount);
			}	
			catch (Exception ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}

			return rows;			
		}
		
		/// <summary>
		/// 	Gets a count of <see cref="IANAPortInfo"/> objects.
		/// </summary>
		/// <param name="whereClause">The specified WHERE clause for the stored procedure.</param> 
		/// <param name="totalCount">Out. Number of total items satisfied the query.</param>
		/// <returns>A count of <see cref="IANAPortInfo"/> class.</returns>
		/// <remarks>Operators must be capitalized (OR, AND)</remarks>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// The count comes from running the full paged query with up to 10000 rows and then
			// discarding those rows. The return value and the out parameter always hold the same
			// number.
			GetPaged(whereClause, null, 0, defaultMaxRecords, out totalCount);
			return totalCount;
		}	
		#endregion
		
		#region Find Functions

		/// <summary>
		/// 	Finds rows in the datasource that satisfy the specified WHERE clause.
		/// </summary>
		/// <param name="whereClause">The specified WHERE clause for the stored procedure.</param> 
		/// <returns>An object of <see cref="IANAPortInfo"/> class.</returns>	
		/// <remarks>Operators must be capitalized (OR, AND)</remarks>
		public virtual TList<IANAPortInfo> Find(string whereClause)
		{			
			int count = -1;
			// The page is capped at defaultMaxRecords. For example, a filter matching 12000 rows
			// returns 10000 entities, while the internal count would be 12000.
			return Find(whereClause, 0, defaultMaxRecords, out count);

		}
		
		/// <summary>
		/// 	Finds rows in the datasource that satisfy the specified WHERE clause.
		/// </summary>
		/// <param name="whereClause">The specified WHERE clause for the stored procedure.</param> 
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to read. Pass -1 to get all rows.</param>
		/// <param name="totalCount">Out. Number of total items satisfied the query (not only those returned by the paging).</param>
		/// <returns>An object of <see cref="IANAPortInfo"/> class.</returns>	
		/// <remarks>Operators must be capitalized (OR, AND)</remarks>
		public override TList<IANAPortInfo> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("Find");
			TList<IANAPortInfo> rows = null;
			totalCount = -1;
			TransactionManager tm = null;
			
			try 
			{
				tm = ConnectionScope.ValidateOrCreateTransaction( noTranByDefault );
				rows = ConnectionScope.Current.DataProvider.IANAPortInfoProvider.Find(tm, whereClause, start, pageLength, out totalCount);
			}	
			catch (Exception ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}

			// rows is null, not empty, when the provider threw and the policy swallowed the
			// exception.
			return rows;
		}
		/// <summary>
		/// Finds rows in the datasource that satisfy the specified SQL filter
		/// </summary>
		/// <param name="parameters">The list of SqlFilterParameter to apply as the query's filter.</param>
		/// <returns>An object of <see cref="IANAPortInfo"/> class.</returns>
		public virtual TList<IANAPortInfo> Find(SqlFilterParameterCollection parameters)
		{
			// The cast to string picks the (parameters, orderBy) overload. A bare null would be
			// ambiguous between overloads that take a reference type in that position.
			return Find(parameters, (string)null);
		}

		/// <summary>
		/// Finds rows in the datasource that satisfy the specified SQL filter
		/// </summary>
		/// <param name="parameters">The list of SqlFilterParameter to apply as the query's filter.</param>
		/// <param name="orderBy">The specified SORT (ORDER BY) clause for the stored procedure.</param>
		/// <returns>An object of <see cref="IANAPortInfo"/> class.</returns>
		public virtual TList<IANAPortInfo> Find(SqlFilterParameterCollection parameters, string orderBy)
		{
			// The starting value does not matter, because the out parameter is always assigned by
			// the callee before use.
			int count = 0;
			return Find(parameters, orderBy, 0 ,defaultMaxRecords, out count);
		}

		/// <summary>
		/// Finds rows in the datasource that satisfy the specified SQL filter
		/// </summary>
		/// <param name="parameters">The list of SqlFilterParameter to apply as the query's filter.</param>
		/// <param name="orderBy">The specified SORT (ORDER BY) clause for the stored procedure.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to read. Pass -1 to get all rows.</param>
		/// <param name="count">Out. Number of total items satisfied the query (not only those returned by the paging).</param>
		/// <returns>An object of <see cref="IANAPortInfo"/> class.</returns>
		/// <remarks>The parameter accepting paging will throw a NotSupportedException if the underlying data source does not support this.</remarks>
		public virtual TList<IANAPortInfo> Find(SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SecurityContext.IsAuthorized("Find");
			TransactionManager tm = null;
			TList<IANAPortInfo> rows = null;
			// Preset to -1 so that a swallowed provider failure reports an unknown count rather
			// than zero.
			count = -1;
			
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction( noTranByDefault );
				rows = ConnectionScope.Current.DataProvider.IANAPortInfoProvider.Find(tm, parameters, orderBy, start, pageLength, out count);
			}
			catch (Exception ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}

			return rows;
		}
		#endregion
		
		#region Insert Methods

		/// <summary>
		/// 	Inserts a <see cref="IANAPortInfo"/> object.
		/// </summary>
		/// <param name="entity">An object of <see cref="IANAPortInfo"/> class.</param>
		/// <returns>A boolean value if <see cref="IANAPortInfo"/> entity is persisted.</returns>
		[DataObjectMethod(DataObjectMethodType.Insert, false)]
		public override bool Insert(IANAPortInfo entity) 
		{
			SecurityContext.IsAuthorized("Insert");
			
			// verify that input is valid
			if (!entity.IsValid)
			{
				// This throw sits outside the try block. It is never routed through the exception
				// policy and never triggers a rollback.
				throw new EntityNotValidException(entity, "Insert", entity.Error);
			}
			
			// Determine if we need to instantiate a TransactionManager instance
			TransactionManager tm = null;
			bool success = false;
 			
			try 
			{
				// This flag must be read before ValidateOrCreateTransaction runs. Afterwards a
				// transaction always exists on the scope, so a later read would never see "false"
				// and the commit below would never run. It records whether the caller already
				// owned a transaction when this method was entered.
				bool HasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();
				
				// Call the Provider to perform the Insert
				success = ConnectionScope.Current.DataProvider.IANAPortInfoProvider.Insert(tm, entity);


				// Commit transaction only if we're not participating in an outside transaction
				if (!HasTransaction && tm != null && tm.IsOpen) tm.Commit();
				
			}	
			catch (Exception ex)
			{
				// tm is still null if ValidateOrCreateTransaction itself threw, so the null check
				// guards against that. The IsOpen check skips a rollback once the transaction has
				// already been committed or closed.
				if (tm != null && tm.IsOpen) tm.Rollback();
				// If the policy swallows the exception, success keeps its initial false, so
				// callers see a failed insert rather than an exception.
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
				

			
			return success;
		}

		/// <summary>
		/// 	Inserts a list of <see cref="IANAPortInfo"/> objects, changes or deletes are not persisted.
		/// </summary>
		/// <param name="entityCollection">A collection of <see cref="IANAPortInfo"/> objects.</param>
		[DataObjectMethod(DataObjectMethodType.Insert, false)]
		public virtual TList<IANAPortInfo> Insert(TList<IANAPortInfo> entityCollection) 
		{
			SecurityContext.IsAuthorized("Insert");
			
			// verify that input is valid
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Insert", 
					DomainUtil.GetErrorsFromList<IANAPortInfo>(entityCollection));
			}
			
			// Determine if we need to instantiate a TransactionManager instance
			TransactionManager tm = null;

 			
			try 
			{
				bool HasTransaction = ConnectionScope.Current.HasTransaction;
				// The parameterless overload is used for writes so that a transaction exists for
				// the batch. All entities in the list are then committed or rolled back together
				// when this method owns the transaction.
				tm = ConnectionScope.ValidateOrCreateTransaction();
				
				// Call the Provider to perform the Insert
				ConnectionScope.Current.DataProvider.IANAPortInfoProvider.Insert(tm, entityCollection);


				// Commit transaction only if we're not participating in an outside transaction
				if (!HasTransaction && tm != null && tm.IsOpen) tm.Commit();
				
			}	
			catch (Exception ex)
			{
				// A failure partway through the list rolls back every row already written in this
				// transaction. If the transaction belongs to an outer caller, that caller's work
				// is rolled back too.
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
				

			
			// Return inserted or updated entities
			return entityCollection;
		}
		#endregion
		
		#region Update Methods

		/// <summary>
		///	Persist the <see cref="IANAPortInfo"/> object.
		/// </summary>
		/// <param name="entity">An object of <see cref="IANAPortInfo"/> class.</param>
		/// <returns>A boolean value if <see cref="IANAPortInfo"/> entity is persisted.</returns>
		[DataObjectMethod(DataObjectMethodType.Update, false)] 
		public override bool Update(IANAPortInfo entity) 
		{
			SecurityContext.IsAuthorized("Update");
			
			// verify that input is valid
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Update", entity.Error);
			}
			
			// Determine if we need to instantiate a TransactionManager instance
			TransactionManager tm = null;
			bool success = false;
 			
			try 
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();
				
				// Call the Provider to perform the update
				success = ConnectionScope.Current.DataProvider.IANAPortInfoProvider.Update(tm, entity);


				// Commit transaction only if we're not participating in an outside transaction
				if (!hasTransaction && tm != null && tm.IsOpen) tm.Commit();
				
			}	
			catch (Exception ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
				

			
			return success;
		}

		/// <summary>
		///	Updates a list of <see cref="IANAPortInfo"/> objects.
		/// </summary>
		/// <param name="entityCollection">A collection of <see cref="IANAPortInfo"/> objects.</param>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public virtual TList<IANAPortInfo> Update(TList<IANAPortInfo> entityCollection) 
		{
			SecurityContext.IsAuthorized("Update");
			
			// verify that input is valid
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Update", 
					DomainUtil.GetErrorsFromList<IANAPortInfo>(entityCollection));
			}
			
			// Determine if we need to instantiate a TransactionManager instance
			TransactionManager tm = null;

 			
			try 
			{
				bool HasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();
				
				// Call the Provider to perform the update
				ConnectionScope.Current.DataProvider.IANAPortInfoProvider.Update(tm, entityCollection);


				// Commit transaction only if we're not participating in an outside transaction
				if (!HasTransaction && tm != null && tm.IsOpen) tm.Commit();
				
			}	
			catch (Exception ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
				

			
			// Return updated entities
			return entityCollection;
		}
		#endregion
		
		#region Save Methods
		/// <summary>
		///	Save the <see cref="IANAPortInfo"/> object.
		/// </summary>
		/// <param name="entity">An object of <see cref="IANAPortInfo"/> class.</param>
		/// <returns>An object of <see cref="IANAPortInfo"/> class.</returns>
		[DataObjectMethod(DataObjectMethodType.Update, false)] 
		public override IANAPortInfo Save(IANAPortInfo entity) 
		{
			SecurityContext.IsAuthorized("Save");
			
			// verify that input is valid
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Save", entity.Error);
			}
			
			// Determine if we need to instantiate a TransactionManager instance
			TransactionManager tm = null;

 			
			try 
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();
				
				// Call the Provider to perform the update
				ConnectionScope.Current.DataProvider.IANAPortInfoProvider.Save(tm, entity);


				// Commit transaction only if we're not participating in an outside transaction
				if (!hasTransaction && tm != null && tm.IsOpen) tm.Commit();
				
			}	
			catch (Exception ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
				

			
			// The caller's own instance is returned, not a reloaded copy. Whatever the provider
			// changed on it during Save is what the caller sees.
			return entity;
		}

		/// <summary>
		///	Saves a list of <see cref="IANAPortInfo"/> objects.
		/// </summary>
		/// <param name="entityCollection">A collection of <see cref="IANAPortInfo"/> objects.</param>
		/// <returns>A collection of <see cref="IANAPortInfo"/> objects.</returns>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public virtual TList<IANAPortInfo> Save(TList<IANAPortInfo> entityCollection) 
		{
			SecurityContext.IsAuthorized("Save");
			
			// verify that input is valid
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Save", 
					DomainUtil.GetErrorsFromList<IANAPortInfo>(entityCollection));
			}
			
			// Determine if we need to instantiate a TransactionManager instance
			TransactionManager tm = null;

 			
			try 
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();
				
				// Call the Provider to perform the update
				ConnectionScope.Current.DataProvider.IANAPortInfoProvider.Save(tm, entityCollection);


				// Commit transaction only if we're not participating in an outside transaction
				if (!hasTransaction && tm != null && tm.IsOpen) tm.Commit();
				
			}	
			catch (Exception ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
				

			return entityCollection;
		}
		#endregion
		
		#region Delete Methods

		/// <summary>
		/// 	Deletes an <see cref="IANAPortInfo"/> object from the datasource.
		/// </summary>
		/// <param name="entity">An object of <see cref="IANAPortInfo"/> class.</param>
		/// <returns>A boolean value if <see cref="IANAPortInfo"/> entity is deleted.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete, false)] 
		public override bool Delete(IANAPortInfo entity) 
		{
			SecurityContext.IsAuthorized("Delete");
			
			// verify that input is valid
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Delete", entity.Error);
			}
			
			// Determine if we need to instantiate a TransactionManager instance
			TransactionManager tm = null;
			bool success = false;
 			
			try 
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();
				
				// Call the Provider to perform the delete
				success = ConnectionScope.Current.DataProvider.IANAPortInfoProvider.Delete(tm, entity);


				// Commit transaction only if we're not participating in an outside transaction
				if (!hasTransaction && tm != null && tm.IsOpen) tm.Commit();
				
			}	
			catch (Exception ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
				

			// false is returned both when the provider reports no deletion and when a failure was
			// swallowed.
			return success;
		}

		/// <summary>
		/// 	Deletes a list of <see cref="IANAPortInfo"/> objects.
		/// </summary>
		/// <param name="entityCollection">A collection of <see cref="IANAPortInfo"/> objects.</param>
		[DataObjectMethod(DataObjectMethodType.Delete, false)] 
		public virtual TList<IANAPortInfo> Delete(TList<IANAPortInfo> entityCollection) 
		{
			SecurityContext.IsAuthorized("Delete");
			
			// Verify that input is valid
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList<IANAPortInfo>(entityCollection));
			}

			// Determine if we need to instantiate a TransactionManager instance
			TransactionManager tm = null;
			
			try 
			{
				bool HasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();
				
				// Call the Provider to perform the delete
				ConnectionScope.Current.DataProvider.IANAPortInfoProvider.Delete(tm, entityCollection);


				// Commit transaction only if we're not participating in an outside transaction
				if (!HasTransaction && tm != null && tm.IsOpen) tm.Commit();
				
			}	
			catch (Exception ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
				

			
			// Return deleted entities
			return entityCollection;
		}
		#endregion

		#region Delete By Functions
		/// <summary>	
		/// 	Deletes a row from the datasource by <see cref="IANAPortInfo"/> object.
		/// </summary>
		/// <param name="portNumber"></param>
		/// <returns>Returns true if operation suceeded.</returns>	
		public bool Delete(IANAPortInfoKey key)
		{
			// Only the key's port number is used. A null key throws NullReferenceException before
			// any authorization check runs.
			return Delete(key.PortNumber);
		}
		
		
		/// <summary>
		/// 	Deletes a row from the datasource by <c>PortNumber</c> in the unique index <c>PK_IANA-Port-Info</c>.
		/// </summary>
		/// <param name="portNumber"></param>
		/// <returns>Returns true if operation suceeded.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete, false)]
		public virtual bool Delete(int portNumber)
		{
			// No entity is loaded or validated here. The row is removed by its primary key value
			// alone, and the provider's result says whether it succeeded.
			SecurityContext.IsAuthorized("Delete");
			bool success = false;
			TransactionManager tm = null;
			
			try 
			{
				bool HasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();
				
				// Call the Provider to perform the delete
				success = ConnectionScope.Current.DataProvider.IANAPortInfoProvider.Delete(tm, portNumber);


				// Commit transaction only if we're not participating in an outside transaction
				if (!HasTransaction && tm != null && tm.IsOpen) tm.Commit();
				
			}	
			catch (Exception ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
				

			// false is returned both when no row had this port number, as reported by the
			// provider, and when a failure was swallowed.
			return success;
		}
		#endregion
		
		#region DeepLoad By Functions
		/// <summary>
		/// Deep Loads the <see cref="IANAPortInfo"/> object.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual IANAPortInfo DeepLoadByPortNumber(int portNumber, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoadByPortNumber");
			bool hasTransaction = ConnectionScope.Current.HasTransaction;
			// GetByPortNumber runs its own authorization check, transaction handling and exception
			// policy. A swallowed failure there looks the same as "not found" here.
			IANAPortInfo entity = GetByPortNumber(portNumber);
			
			// A missing row returns null without calling DeepLoad, so DeepLoad is never handed a
			// null entity from this path.
			if (entity == null) return null;
			
			// The entity is first fetched and then deep-loaded, each in its own call. The two
			// calls are not joined by one transaction unless the caller already has one on the
			// scope.
			DeepLoad(entity, deep, deepLoadType, childTypes);
			
			return entity;
		}						
		#endregion	

		#region DeepLoad
		/// <summary>
		///  Deep Loads the <see cref="IANAPortInfo"/> object.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(IANAPortInfo entity)
		{
			// An empty type list together with IncludeChildren, and deep set to false, gives the
			// default single-level load.
			DeepLoad(entity, false, Obrefen.CWW.DiscoveryDb.Data.DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		/// <summary>
		///  Deep Loads the <see cref="IANAPortInfo"/> object.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(IANAPortInfo entity, bool deep)
		{
			// The same defaults as above, except that the caller chooses whether the load
			// recurses.
			DeepLoad(entity, deep, Obrefen.CWW.DiscoveryDb.Data.DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		/// <summary>
		/// Deep Loads the <see cref="IANAPortInfo"/> object with criteria based on the child Type property Collection Names in ListDictionary.
		/// </summary>
		/// <param name="entity"><see cref="IANAPortInfo"/> object to load.</param>
		/// <param name="deep">Select only the Type objects in the <paramref name="childTypes"/> collection.</param>
		/// <param name="deepLoadType">The <see cref="DeepLoadType.DeepLoad"/> method only loads the Type objects in the <paramref name="childTypes"/> collection.
		/// If <see cref="DeepLoadType.Excludeconfig.ChildConfig.configTypes"/> is true then those objects are excluded from the Load().</param>
		/// <param name="childTypes">A list of Types to include/exclude when deep loading.</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(IANAPortInfo entity, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{	
			SecurityContext.IsAuthorized("DeepLoad");	
			TransactionManager tm = null;
			
			try 
			{
				// Deep loading is treated as a read and does not force a new transaction. It still
				// joins one the caller already has.
				tm = ConnectionScope.ValidateOrCreateTransaction( noTranByDefault );
				ConnectionScope.Current.DataProvider.IANAPortInfoProvider.DeepLoad(tm, entity, deep, deepLoadType, childTypes);

			}	
			catch (Exception ex)
			{
				// If the transaction belongs to an outer caller and is open, a failed load rolls
				// back that caller's transaction as well.
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
		}
		#endregion
		
		#region DeepLoad Collection
		/// <summary>
		///  Deep Loads a <see cref="TList&lt;IANAPortInfo&gt;"/> collection.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad( TList<IANAPortInfo> entityCollection)
		{
			// The same defaults as the single-entity DeepLoad, applied to every entity in the
			// list.
			DeepLoad(entityCollection, false, Obrefen.CWW.DiscoveryDb.Data.DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		///  Deep Loads a <see cref="TList&lt;IANAPortInfo&gt;"/> collection.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad( TList<IANAPortInfo> entityCollection, bool deep)
		{
			DeepLoad(entityCollection, deep, Obrefen.CWW.DiscoveryDb.Data.DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}	
		#endregion

		#region DeepLoad Collection with Type[]
		/// <summary>
		/// Deep Loads the <see cref="IANAPortInfo"/> object with criteria based on the child Type property Collection Name.
		/// </summary>
		/// <param name="entityCollection"><see cref="IANAPortInfo"/> collection to load.</param>
		/// <param name="deep">Recursively loads all <see cref="IANAPortInfo"/> objects from the default Hierarchy.</param>
		/// <param name="deepLoadType">The <see cref="DeepLoadType.DeepLoad"/> method only loads the <see cref="IANAPortInfo"/> objects in the <paramref name="childTypes"/> collection.
		/// If <see cref="DeepLoadType.Excludeconfig.ChildConfig.configTypes"/> is true then those objects are excluded from the Load().</param>
		/// <param name="childTypes">A list of Types to include/exclude when deep loading.</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<IANAPortInfo> entityCollection, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
			TransactionManager tm = null;
			
			try 
			{
				tm = ConnectionScope.ValidateOrCreateTransaction( noTranByDefault );
				// The whole list is loaded in one provider call under a single transaction scope.
				ConnectionScope.Current.DataProvider.IANAPortInfoProvider.DeepLoad(tm, entityCollection, deep, deepLoadType, childTypes);
			}	
			catch (Exception ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
		}
		#endregion

		#region DeepSave
		/// <summary>
		/// 	Deep Save the entire object graph of the <see cref="IANAPortInfo"/> object with criteria based on the child 
		///		Type property Collection Names in ListDictionary and also persist the data in the database. 
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Update, false)] 
		public override bool DeepSave(IANAPortInfo entity)
		{
			// IncludeChildren with an empty type list is the default deep save for this entity.
			return DeepSave(entity, Obrefen.CWW.DiscoveryDb.Data.DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}
	
		/// <summary>
		/// 	Deep Save the entire object graph of the <see cref="IANAPortInfo"/> object with criteria based on the child 
		///		Type property Collection Names in ListDictionary and also persist the data in the database. 
		/// </summary>
		/// <param name="deepSaveType">The <see cref="DeepSaveType.DeepSave"/> method only saves the Types in the <paramref name="childTypes"/> collection.
		/// If <see cref="DeepSaveType.Excludeconfig.ChildConfig.configTypes"/> is true then those objects are excluded from the Save().</param>
		/// <param name="childTypes"> A list of Types to include/exclude in Deep Save operation</param>
		[DataObjectMethod(DataObjectMethodType.Update, false)] 
		public override bool DeepSave(IANAPortInfo entity, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
		
			// Unlike Insert, Update, Save and Delete, this throw passes no error text from the
			// entity to EntityNotValidException.
			if (!entity.IsValid)	
			{
				throw new EntityNotValidException(entity, "DeepSave");
			}
		
			// Determine if we need to instantiate a TransactionManager instance
			TransactionManager tm = null;
			bool success = false;
			
			try 
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				// hasTransaction is read before the transaction is created, for the same
				// commit-ownership reason as in Insert.
				tm = ConnectionScope.ValidateOrCreateTransaction();
				
				// Call the Provider to perform the deep save
				success = ConnectionScope.Current.DataProvider.IANAPortInfoProvider.DeepSave(tm, entity, deepSaveType, childTypes);


				// Commit only when not already participating in a transaction 
				if (!hasTransaction && tm != null && tm.IsOpen) tm.Commit();
			}	
			catch (Exception ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
        
			return success;
		}
		#endregion

		#region DeepSave Collection
		/// <summary>
		/// 	Deep Save the <see cref="IANAPortInfo"/> collection with criteria based on the child 
		///		Type property Collection Names in ListDictionary and also persist the data in the database.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public virtual bool DeepSave(TList<IANAPortInfo> entityCollection)
		{
			// Applies the default IncludeChildren and empty type list to every entity in the list.
			return DeepSave(entityCollection, Obrefen.CWW.DiscoveryDb.Data.DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		///		Deep Save the entire object graph of the <see cref="IANAPortInfo"/> object with criteria based on the child 
		///		Type property Collection Names in ListDictionary and also persist the data in the database.
		/// </summary>
		/// <param name="entityCollection"> A collection of objects.</param>
		/// <param name="deepSaveType">The <see cref="DeepSaveType.DeepSave"/> method only saves the Types in the <paramref name="childTypes"/> collection.
		/// If <see cref="DeepSaveType.Excludeconfig.ChildConfig.configTypes"/> is true then those objects are excluded from the Save().</param>
		/// <param name="childTypes"> A list of Types to include/exclude in Deep Save operation</param>
		[DataObjectMethod(DataObjectMethodType.Update, false)] 
		public override bool DeepSave(TList<IANAPortInfo> entityCollection, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			
			// verify that input is valid
			if (!entityCollection.IsValid)	
			{
				// As in the single-entity DeepSave, no error text is collected from the list here,
				// unlike the other collection methods, which use GetErrorsFromList.
				throw new EntityNotValidException(entityCollection, "DeepSave");
			}

			// Determine if we need to instantiate a TransactionManager instance
			TransactionManager tm = null;
			bool success = false;
			
			try 
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();
				
				// Call the Provider to perform the deep save
				success = ConnectionScope.Current.DataProvider.IANAPortInfoProvider.DeepSave(tm, entityCollection, deepSaveType, childTypes);


				// Commit only when not already participating in a transaction 
				if (!hasTransaction && tm != null && tm.IsOpen) tm.Commit();
			}	
			catch (Exception ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) throw;
			}
        
			return success;
		}
		#endregion
	}
} // end namespace
