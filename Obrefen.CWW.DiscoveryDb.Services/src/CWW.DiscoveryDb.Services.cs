using System;using System.ComponentModel;using System.Collections.Generic;using System.Collections;using System.Runtime.CompilerServices;using System.Security.Principal;using Obrefen.CWW.DiscoveryDb.Entities;using Obrefen.CWW.DiscoveryDb.Data;using Microsoft.Practices.EnterpriseLibrary.Logging; using Microsoft.Practices.EnterpriseLibrary.Security; using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;namespace Obrefen.CWW.DiscoveryDb.Services{
	/// <summary>
	///  Encapsulates access to data sources and  manages domain <see cref="XcmSvcMonServiceTable"/> objects.
	/// </summary>
	[CLSCompliant(true)]
	[DataObject]
	public partial class XcmSvcMonServiceTableServiceBase : ServiceBase<XcmSvcMonServiceTable, XcmSvcMonServiceTableKey>
	{		
		/// <summary>
		///  Creates a new <see cref="XcmSvcMonServiceTableServiceBase"/> instance.
		/// </summary>		
		public XcmSvcMonServiceTableServiceBase()
		{			
		}
		
		/// <summary>
		///  Creates a new <see cref="XcmSvcMonServiceTable"/> instance.
		/// </summary>
		/// <param name="discoveryDataFK">Initial <c>DiscoveryDataFK</c> value.</param>
		/// <param name="xcmSvcMonServiceIndex">Initial <c>XcmSvcMonServiceIndex</c> value.</param>
		/// <param name="xcmSvcMonServiceRowStatus">Initial <c>XcmSvcMonServiceRowStatus</c> value.</param>
		/// <param name="xcmSvcMonServiceName">Initial <c>XcmSvcMonServiceName</c> value.</param>
		/// <param name="xcmSvcMonServiceCurrentState">Initial <c>XcmSvcMonServiceCurrentState</c> value.</param>
		/// <param name="xcmSvcMonServicePreviousState">Initial <c>XcmSvcMonServicePreviousState</c> value.</param>
		/// <param name="xcmSvcMonServiceConditions">Initial <c>XcmSvcMonServiceConditions</c> value.</param>
		/// <param name="xcmSvcMonServiceAvailability">Initial <c>XcmSvcMonServiceAvailability</c> value.</param>
		/// <param name="xcmSvcMonServiceType">Initial <c>XcmSvcMonServiceType</c> value.</param>
		/// <param name="xcmSvcMonServiceStateDetail">Initial <c>XcmSvcMonServiceStateDetail</c> value.</param>
		/// <param name="serviceStatus">Initial <c>ServiceStatus</c> value.</param>
		/// <param name="retrievalDate">Initial <c>RetrievalDate</c> value.</param>
		/// <returns></returns>
		public static XcmSvcMonServiceTable CreateXcmSvcMonServiceTable(System.Int32 discoveryDataFK, System.Int32 xcmSvcMonServiceIndex, System.Int32 xcmSvcMonServiceRowStatus, System.String xcmSvcMonServiceName, System.Int32 xcmSvcMonServiceCurrentState, System.Int32 xcmSvcMonServicePreviousState, System.Int32 xcmSvcMonServiceConditions, System.Int32 xcmSvcMonServiceAvailability, System.Int32 xcmSvcMonServiceType, System.Nullable<System.Int64> xcmSvcMonServiceStateDetail, System.Int32 serviceStatus, System.Nullable<System.DateTime> retrievalDate)
		{
			// Only builds an object in memory. Nothing is validated or saved, and no authorization
			// check is made. Call Insert or Save to persist it.
			var instance = new XcmSvcMonServiceTable();
			
			instance.DiscoveryDataFK = discoveryDataFK;
			instance.XcmSvcMonServiceIndex = xcmSvcMonServiceIndex;
			instance.XcmSvcMonServiceRowStatus = xcmSvcMonServiceRowStatus;
			instance.XcmSvcMonServiceName = xcmSvcMonServiceName;
			instance.XcmSvcMonServiceCurrentState = xcmSvcMonServiceCurrentState;
			instance.XcmSvcMonServicePreviousState = xcmSvcMonServicePreviousState;
			instance.XcmSvcMonServiceConditions = xcmSvcMonServiceConditions;
			instance.XcmSvcMonServiceAvailability = xcmSvcMonServiceAvailability;
			instance.XcmSvcMonServiceType = xcmSvcMonServiceType;
			// StateDetail and RetrievalDate are the only nullable values. All the other values are
			// plain Int32 or String.
			instance.XcmSvcMonServiceStateDetail = xcmSvcMonServiceStateDetail;
			instance.ServiceStatus = serviceStatus;
			instance.RetrievalDate = retrievalDate;
			return instance;
		}
		
		/// <summary>
		///  Provides access to the security context (and metadata).
		/// </summary>
		public static new SecurityContext<XcmSvcMonServiceTable> SecurityContext
		{
			// Static, so a single security context is shared by every instance of this service.
			// The new modifier hides the base class member of the same name.
			get
			{
				return securityContext;
			}
		}
		
		#region Custom Methods

		///<summary>
		/// Gets a TList&lt;XcmSvcMonServiceTable&gt; class.
		///</summary> 
		/// <param name="discoveryDataFK"></param>
		[DataObjectMethod(DataObjectMethodType.Select)]		
		public virtual TList<XcmSvcMonServiceTable> GetByDiscoveryDataFK(System.Int32 discoveryDataFK)
		{
			// The convenience overloads ask for rows 0 to 9999 (defaultMaxRecords = 10000). If
			// 12000 rows match, only the first 10000 come back, while the count the provider
			// reports may be larger.
			int count = -1;
			return GetByDiscoveryDataFK(discoveryDataFK, 0, defaultMaxRecords, out count);
		}		
		
		///<summary>
		/// Gets a TList&lt;XcmSvcMonServiceTable&gt; class.
		///</summary> 
		/// <param name="discoveryDataFK"></param>
		/// <param name="start">Start index.</param>
		/// <param name="pageLength">Number of items to return.</param>
		/// <param name="totalCount">Total items in the datasource.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]		
		public virtual TList<XcmSvcMonServiceTable> GetByDiscoveryDataFK(System.Int32 discoveryDataFK, int start, int pageLength, out int totalCount)
		{			
			// The string passed to IsAuthorized is the operation name checked against security
			// rules. Renaming it changes which rule applies.
			SecurityContext.IsAuthorized("GetByDiscoveryDataFK");

			TList<XcmSvcMonServiceTable> tmp = null;
			// totalCount is assigned before the try block so the out parameter has a value even
			// when the policy swallows an exception. In that case the caller gets -1 and a null
			// list.
			totalCount = -1;
			TransactionManager transactionManager = null;

			try
			{
				// Reads pass noTranByDefault (false) to ValidateOrCreateTransaction, while writes
				// use the overload without arguments. Read methods never commit. They only roll
				// back on failure.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// The provider result is placed in a new TList before it is returned.
				tmp = new TList<XcmSvcMonServiceTable>(ConnectionScope.Current.DataProvider.XcmSvcMonServiceTableProvider.GetByDiscoveryDataFK(transactionManager, discoveryDataFK, start, pageLength, out totalCount));
			}
			catch (Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}

				// If the policy does not rethrow, the method returns null. Callers should check
				// for null rather than rely on an exception.
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}

		    return tmp;
		}
		
		#endregion
		#region Custom - Pk/Fk
		
		///<summary>
		/// Gets a <c>XcmSvcMonServiceTable</c> class.
		///</summary> 
		/// <param name="key">Primary Key for the data source.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public override XcmSvcMonServiceTable Get(XcmSvcMonServiceTableKey key)
		{
			// key is dereferenced before any authorization check, so a null key throws
			// NullReferenceException rather than going through the exception policy.
			return GetByPrimKey(key.PrimKey);
		}
		
		///<summary>
		/// Gets a <c>XcmSvcMonServiceTable</c> class.
		///</summary> 
		/// <param name="xcmSvcMonServiceIndex"></param>
		/// <param name="discoveryDataFK"></param>
		[DataObjectMethod(DataObjectMethodType.Select)]		
		public virtual XcmSvcMonServiceTable GetByXcmSvcMonServiceIndexDiscoveryDataFK(System.Int32 xcmSvcMonServiceIndex, System.Int32 discoveryDataFK)
		{
			int count = -1;
			return GetByXcmSvcMonServiceIndexDiscoveryDataFK(xcmSvcMonServiceIndex, discoveryDataFK, 0, defaultMaxRecords, out count);
		}		
		
		///<summary>
		/// Gets a <c>XcmSvcMonServiceTable</c> class.
		///</summary> 
		/// <param name="xcmSvcMonServiceIndex"></param>
		/// <param name="discoveryDataFK"></param>
		/// <param name="start">Start index.</param>
		/// <param name="pageLength">Number of items to return.</param>
		/// <param name="totalCount">Total items in the datasource.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]		
		public virtual XcmSvcMonServiceTable GetByXcmSvcMonServiceIndexDiscoveryDataFK(System.Int32 xcmSvcMonServiceIndex, System.Int32 discoveryDataFK, int start, int pageLength, out int totalCount)
		{			
			// This lookup returns a single entity, yet it still takes paging arguments and reports
			// a total count.
			SecurityContext.IsAuthorized("GetByXcmSvcMonServiceIndexDiscoveryDataFK");

			totalCount = -1;
			XcmSvcMonServiceTable entity = null;
			TransactionManager transactionManager = null;

			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				entity = ConnectionScope.Current.DataProvider.XcmSvcMonServiceTableProvider.GetByXcmSvcMonServiceIndexDiscoveryDataFK(transactionManager, xcmSvcMonServiceIndex, discoveryDataFK, start, pageLength, out totalCount);
			}
			catch (Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}

				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}

		    return entity;
		}
		
		///<summary>
		/// Gets a <c>XcmSvcMonServiceTable</c> class.
		///</summary> 
		/// <param name="primKey"></param>
		[DataObjectMethod(DataObjectMethodType.Select)]		
		public virtual XcmSvcMonServiceTable GetByPrimKey(System.Int32 primKey)
		{
			int count = -1;
			return GetByPrimKey(primKey, 0, defaultMaxRecords, out count);
		}		
		
		///<summary>
		/// Gets a <c>XcmSvcMonServiceTable</c> class.
		///</summary> 
		/// <param name="primKey"></param>
		/// <param name="start">Start index.</param>
		/// <param name="pageLength">Number of items to return.</param>
		/// <param name="totalCount">Total items in the datasource.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]		
		public virtual XcmSvcMonServiceTable GetByPrimKey(System.Int32 primKey, int start, int pageLength, out int totalCount)
		{			
			// When there is no matching row, the result is null.
			SecurityContext.IsAuthorized("GetByPrimKey");

			totalCount = -1;
			XcmSvcMonServiceTable entity = null;
			TransactionManager transactionManager = null;

			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				entity = ConnectionScope.Current.DataProvider.XcmSvcMonServiceTableProvider.GetByPrimKey(transactionManager, primKey, start, pageLength, out totalCount);
			}
			catch (Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}

				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}

		    return entity;
		}
		
		#endregion
		#region Static GetAll Method
				
		public override TList<XcmSvcMonServiceTable> GetAll()
		{
			int totalCount = -1;
			return GetAll(0, defaultMaxRecords, out totalCount);
		}		
		
		///<summary>
		/// Returns all rows from the <c>XcmSvcMonServiceTable</c> table.
		/// </summary>
		/// <param name="start">Start index.</param>
		/// <param name="pageLength">Number of items to return.</param>
		/// <param name="totalCount">Total items in the datasource.</param>
		public virtual TList<XcmSvcMonServiceTable> GetAll(int start, int pageLength, out int totalCount)
		{			
			// GetAll is paged like the other reads. The overload without arguments returns at most
			// 10000 rows.
			SecurityContext.IsAuthorized("GetAll");

			TList<XcmSvcMonServiceTable> tmp = null;
			totalCount = -1;
			TransactionManager transactionManager = null;

			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				tmp = ConnectionScope.Current.DataProvider.XcmSvcMonServiceTableProvider.GetAll(transactionManager, start, pageLength, out totalCount);
			}
			catch (Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}

				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}

			return tmp;
		}			

		#endregion Static GetAll Method

		#region Static Get Paged Methods

		///<summary>
		/// Gets a page of records from the <c>XcmSvcMonServiceTable</c> table.
		/// </summary>
		public virtual TList<XcmSvcMonServiceTable> GetPaged(out int totalCount)
		{
			// Passes null for both whereClause and orderBy, so the provider receives no filter and
			// no sort. The first 10000 rows are requested.
			return GetPaged(null, null, 0, defaultMaxRecords, out totalCount);
		}
		
		///<summary>
		/// Returns a page of rows from the <c>XcmSvcMonServiceTable</c> table.
		/// </summary>
		/// <returns>Returns a <see cref="TList&lt;XcmSvcMonServiceTable&gt;"/> instance.</returns>
		public virtual TList<XcmSvcMonServiceTable> GetPaged(int start, int pageLength, out int totalCount)
		{
			// Same as above but with caller-supplied paging. start and pageLength are passed to
			// the provider without checks here.
			return GetPaged(null, null, start, pageLength, out totalCount);
		}

		///<summary>
		/// Gets a page of records from the <c>XcmSvcMonServiceTable</c> table.
		/// </summary>
		/// <param name="whereClause"> Specifies the condition for the rows returned by a query. <see cref="Obrefen.CWW.DiscoveryDb.Entities.XcmSvcMonServiceTableColumn"/> class for the table columns.</param>
		public override TList<XcmSvcMonServiceTable> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{			
			SecurityContext.IsAuthorized("GetPaged");			
			
			TList<XcmSvcMonServiceTable> tmp = null;
			totalCount = -1;
			TransactionManager transactionManager = null;

			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// whereClause and orderBy are strings handed straight to the provider. This layer
				// does not inspect them.
				tmp = ConnectionScope.Current.DataProvider.XcmSvcMonServiceTableProvider.GetPaged(transactionManager, whereClause, orderBy, start, pageLength, out totalCount);
			}
			catch(Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			return tmp;

		}

		/// <summary>
		/// Gets the count by running a full GetPaged call for up to 10000 rows and discarding them.
		/// totalCount is -1 if the policy swallowed an error.
		/// </summary>
		public int GetTotalItems(string whereClause, out int totalCount)
		{			
			// orderBy is null here because only the count is used.
			GetPaged(whereClause, null, 0, defaultMaxRecords, out totalCount);
			return totalCount;
		}
		#endregion Static Get Paged Methods
	
		#region Find
		
		/// <summary>
		/// 	Returns rows meeting the whereClause condition from the <c>XcmSvcMonServiceTable</c> table.
		/// </summary>
		/// <param name="whereClause">The WHERE condition of the SQL SELECT statement. <see cref="Obrefen.CWW.DiscoveryDb.Entities.XcmSvcMonServiceTableColumn"/> class for the table columns.</param>
		/// <returns>A <see cref="TList&lt;XcmSvcMonServiceTable&gt;"/> instance.</returns>
		public virtual TList<XcmSvcMonServiceTable> Find(string whereClause)
		{
			int count = -1;
			return Find(whereClause, 0, defaultMaxRecords, out count);
		}
				
		/// <summary>
		///	Returns rows meeting the whereClause condition from the <c>XcmSvcMonServiceTable</c> table.
		/// </summary>
		/// <param name="whereClause">The WHERE condition of the SQL SELECT statement. <see cref="Obrefen.CWW.DiscoveryDb.Entities.XcmSvcMonServiceTableColumn"/> class for the table columns.</param>
		/// <param name="start">Start index.</param>
		/// <param name="pageLength">Number of items to return.</param>
		/// <param name="totalCount">Total items in the datasource.</param>
		/// <returns>A <see cref="TList&lt;XcmSvcMonServiceTable&gt;"/> instance.</returns>
		public override TList<XcmSvcMonServiceTable> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("Find");

			TList<XcmSvcMonServiceTable> tmp = null;
			totalCount = -1;
			TransactionManager transactionManager = null;

			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// The string-filter Find and both GetPaged overloads check different names ("Find"
				// and "GetPaged"), so a role may be allowed one and not the other.
				tmp = ConnectionScope.Current.DataProvider.XcmSvcMonServiceTableProvider.Find(transactionManager, whereClause, start, pageLength, out totalCount);
			}
			catch (Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}

			return tmp;
		}
		
		/// <summary>
		/// 	Returns rows meeting the whereClause condition from the <c>XcmSvcMonServiceTable</c> table.
		/// </summary>
		/// <param name="parameters">A collection of <see cref="SqlFilterParameter"/> objects.</param>
		/// <returns>A <see cref="TList&lt;XcmSvcMonServiceTable&gt;"/> instance.</returns>
		public virtual TList<XcmSvcMonServiceTable> Find(SqlFilterParameterCollection parameters)
		{			
			return Find(parameters, null);
		}
		
		/// <summary>
		/// 	Returns rows meeting the whereClause condition from the <c>XcmSvcMonServiceTable</c> table.
		/// </summary>
		/// <param name="parameters">A collection of <see cref="SqlFilterParameter"/> objects.</param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the result set.</param>
		/// <returns>A <see cref="TList&lt;XcmSvcMonServiceTable&gt;"/> instance.</returns>
		public virtual TList<XcmSvcMonServiceTable> Find(SqlFilterParameterCollection parameters, string orderBy)
		{
			// count starts at 0 here but is reset to -1 by the overload it calls before the
			// provider runs.
			int count = 0;
			return Find(parameters, orderBy, 0, defaultMaxRecords, out count);	
		}
				
		/// <summary>
		/// 	Returns rows meeting the whereClause condition from the <c>XcmSvcMonServiceTable</c> table.
		/// </summary>
		/// <param name="parameters">A collection of <see cref="SqlFilterParameter"/> objects.</param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the result set.</param>
		/// <param name="start">Start index.</param>
		/// <param name="pageLength">Number of items to return.</param>
		/// <param name="count">Out. Total items that could be returned.</param>
		/// <returns>A <see cref="TList&lt;XcmSvcMonServiceTable&gt;"/> instance.</returns>
		public virtual TList<XcmSvcMonServiceTable> Find(SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SecurityContext.IsAuthorized("Find");

			TransactionManager transactionManager = null;
			TList<XcmSvcMonServiceTable> tmp = null;
			count = -1;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				// Parameterized filters go to the provider as a SqlFilterParameterCollection
				// together with the orderBy string.
				tmp = ConnectionScope.Current.DataProvider.XcmSvcMonServiceTableProvider.Find(transactionManager, parameters, orderBy, start, pageLength, out count); 
			}
			catch (Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}

		    return tmp;
		}
		#endregion

		#region Insert
		
		/// <summary>
		///  Inserts a <see cref="XcmSvcMonServiceTable"/> instance.
		/// </summary>
		/// <param name="entity">A <see cref="XcmSvcMonServiceTable"/> instance.</param>
		/// <returns>True if operation is successful; otherwise false.</returns>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public override bool Insert(XcmSvcMonServiceTable entity)
		{		
			// Every write checks authorization first, before validation. An unauthorized caller
			// never reaches the entity checks.
			SecurityContext.IsAuthorized("Insert");
		
			#region Parameters Validation
			// Validation runs before the try block. An invalid entity throws
			// EntityNotValidException straight to the caller. No transaction is opened and the
			// exception policy is not applied.
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Insert", entity.Error);
			#endregion Parameters Validation
			
			TransactionManager transactionManager = null;
			bool success = false;
			
			try
			{
				// Read HasTransaction before ValidateOrCreateTransaction runs. Once that call
				// creates a transaction, HasTransaction no longer shows whether the caller already
				// had one. Reading it afterwards would stop this method from committing the
				// transaction it started itself.
				bool isLocalTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();

				success = ConnectionScope.Current.DataProvider.XcmSvcMonServiceTableProvider.Insert(transactionManager, entity); 

				// Commit only when no transaction existed on entry. If the caller opened one, the
				// caller owns it and commits or rolls it back, so several service calls can run as
				// one unit of work.
				if(!isLocalTransaction)
				{
					if(transactionManager != null && transactionManager.IsOpen)
					{
						transactionManager.Commit();
					}
				}
			}
			catch (Exception ex)
			{
				// On failure the transaction is rolled back even when it belongs to an outer
				// caller, so the caller's earlier work in it is lost too. transactionManager is
				// still null if ValidateOrCreateTransaction itself threw, which is why null is
				// checked first.
				if(transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				// When the policy says not to rethrow, the exception is swallowed and the method
				// returns its default result. Here that is false, so a caller cannot tell a
				// handled error from a provider that returned false.
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}

			return success;
		}
		
		/// <summary>
		///  Inserts a <see cref="TList&lt;XcmSvcMonServiceTable&gt;"/> instance.
		/// </summary>
		/// <param name="entityCollection">A TList&lt;XcmSvcMonServiceTable&gt; instance.</param>
		/// <returns>The inserted collection.</returns>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public virtual TList<XcmSvcMonServiceTable> Insert(TList<XcmSvcMonServiceTable> entityCollection)
		{		
			SecurityContext.IsAuthorized("Insert");
		
			#region Parameters Validation
			// The whole collection is validated up front. One invalid item rejects the entire
			// batch before anything is written, and the error text gathers every item's errors.
			if (!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList(entityCollection));
			#endregion Parameters Validation
			
			TransactionManager transactionManager = null;
			
			try
			{
				bool isLocalTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();

				// All items are written in one transaction. A failure on any item rolls back the
				// whole batch when this method created the transaction.
				ConnectionScope.Current.DataProvider.XcmSvcMonServiceTableProvider.Insert(transactionManager, entityCollection); 

				if(!isLocalTransaction)
				{
					if(transactionManager != null && transactionManager.IsOpen)
					{
						transactionManager.Commit();
					}
				}
			}
			catch (Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}

			// The same collection instance is returned whether or not the write succeeded,
			// including when the policy swallowed an exception. The return value does not indicate
			// success.
			return entityCollection;
		}
		
		#endregion Insert
		#region Update
		
		///	<summary>
		///	Updates an existing row in the <c>XcmSvcMonServiceTable</c> table.
		/// </summary>
		/// <param name="entity">A <see cref="XcmSvcMonServiceTable"/> instance.</param>
		/// <returns>True if operation is successful; otherwise false.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool Update(XcmSvcMonServiceTable entity)
		{
			// Same order as Insert: authorize, validate, then write in a transaction that is
			// committed only if this method created it.
			SecurityContext.IsAuthorized("Update");
			
			#region Parameters Validation
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Update", entity.Error);
			#endregion Parameters Validation
						
			TransactionManager transactionManager = null;
			bool success = false;
	
			try
			{
				bool isLocalTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();

				// success reflects only what the provider returned. It stays false if an exception
				// is swallowed.
				success = ConnectionScope.Current.DataProvider.XcmSvcMonServiceTableProvider.Update(transactionManager, entity);
				
				if(!isLocalTransaction)
				{
					if(transactionManager != null && transactionManager.IsOpen)
					{
						transactionManager.Commit();
					}
				}
			}
			catch (Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}

			return success;
		}
		
		///	<summary>
		///	Updates existing rows in the <c>XcmSvcMonServiceTable</c> table.
		/// </summary>
		/// <returns>The updated collection.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<XcmSvcMonServiceTable> Update(TList<XcmSvcMonServiceTable> entityCollection)
		{
			SecurityContext.IsAuthorized("Update");
			
			#region Parameters Validation
			if (!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList(entityCollection));
			#endregion Parameters Validation
			
			TransactionManager transactionManager = null;
			
			try
			{
				bool isLocalTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();

				ConnectionScope.Current.DataProvider.XcmSvcMonServiceTableProvider.Update(transactionManager, entityCollection);

				if(!isLocalTransaction)
				{
					if(transactionManager != null && transactionManager.IsOpen)
					{
						transactionManager.Commit();
					}
				}
			}
			catch (Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}				
				
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}

			// Returns the caller's collection whatever the outcome, as Insert does.
			return entityCollection;
		}

		#endregion Update
		
		#region Save

		/// <summary>
		///  Update if exists; Insert if not.
		/// </summary>
		/// <param name="entity">A <see cref="XcmSvcMonServiceTable"/> instance.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override XcmSvcMonServiceTable Save(XcmSvcMonServiceTable entity)
		{
		   	// Save checks its own operation name, separate from Insert and Update.
		   	SecurityContext.IsAuthorized("Save");
			
			#region Parameters Validation
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Save", entity.Error);
			#endregion Parameters Validation
			
			TransactionManager transactionManager = null;

			try
			{
				bool isLocalTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				
				// The provider's Save result is not captured. The method always returns the entity
				// passed in, so a swallowed failure looks like success to the caller.
				ConnectionScope.Current.DataProvider.XcmSvcMonServiceTableProvider.Save(transactionManager, entity);
				
				if(!isLocalTransaction)
				{
					if(transactionManager != null && transactionManager.IsOpen)
					{
						transactionManager.Commit();
					}
				}
			}
			catch (Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}

			// The entity that was passed in is returned. Any values the provider sets on it during
			// Save are visible through this reference.
			return entity;
		}
		
		/// <summary>
		///  Update if exists; Insert if not.
		/// </summary>
		/// <param name="entityCollection">A <see cref="TList&lt;XcmSvcMonServiceTable&gt;"/> instance.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<XcmSvcMonServiceTable> Save(TList<XcmSvcMonServiceTable> entityCollection)
		{
		   	SecurityContext.IsAuthorized("Save");
			
			#region Parameters Validation
			if (!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList(entityCollection));
			#endregion Parameters Validation
			
			TransactionManager transactionManager = null;

			try
			{
				bool isLocalTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				
				// Insert-or-update for every item runs in one transaction, so the batch commits or
				// rolls back together when this method owns the transaction.
				ConnectionScope.Current.DataProvider.XcmSvcMonServiceTableProvider.Save(transactionManager, entityCollection);

				if(!isLocalTransaction)
				{
					if(transactionManager != null && transactionManager.IsOpen)
					{
						transactionManager.Commit();
					}
				}
			}
			catch (Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}

			return entityCollection;
		}
		
		#endregion Save

		#region Delete Methods

		/// <summary>
		///  Deletes a <see cref="XcmSvcMonServiceTable"/> instance from the data source.
		/// </summary>
		/// <param name="entity">A <see cref="XcmSvcMonServiceTable"/> instance.</param>
		/// <returns>True if operation is successful; otherwise false.</returns>	
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public override bool Delete(XcmSvcMonServiceTable entity)
		{
			SecurityContext.IsAuthorized("Delete");
			
			#region Parameters Validation
			// Delete also requires the entity to pass validation, so an entity with validation
			// errors cannot be deleted through this overload. Deleting by key avoids that check.
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Delete", entity.Error);
			#endregion Parameters Validation
			
			TransactionManager transactionManager = null;
			bool success = false;
			
			try
			{
				bool isLocalTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();

				success = ConnectionScope.Current.DataProvider.XcmSvcMonServiceTableProvider.Delete(transactionManager, entity);
				
				if(!isLocalTransaction)
				{
					if(transactionManager != null && transactionManager.IsOpen)
					{
						transactionManager.Commit();
					}
				}
			}
			catch (Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}

			return success;
		}

		/// <summary>
		///  Deletes a <see cref="TList&lt;XcmSvcMonServiceTable&gt;"/> instance from the data source.
		/// </summary>
		/// <param name="entityCollection">A TList&lt;XcmSvcMonServiceTable&gt; instance.</param>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual TList<XcmSvcMonServiceTable> Delete(TList<XcmSvcMonServiceTable> entityCollection)
		{		
			SecurityContext.IsAuthorized("Delete");
			
			#region Parameters Validation
			if (!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList(entityCollection));
			#endregion Parameters Validation
			
			TransactionManager transactionManager = null;
			
			try
			{
				bool isLocalTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();

				// The whole collection is deleted in one transaction, after the same up-front
				// validation as Insert and Update.
				ConnectionScope.Current.DataProvider.XcmSvcMonServiceTableProvider.Delete(transactionManager, entityCollection);

				if(!isLocalTransaction)
				{
					if(transactionManager != null && transactionManager.IsOpen)
					{
						transactionManager.Commit();
					}
				}
			}
			catch (Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}

			return entityCollection;
		}

		/// <summary>
		///  Deletes a <see cref="XcmSvcMonServiceTable"/> instance from the data source.
		/// </summary>
		/// <param name="key">A <see cref="XcmSvcMonServiceTableKey"/> instance that points the entity to delete.</param>		
		/// <returns>True if operation is successful; otherwise false.</returns>	
		public bool Delete(XcmSvcMonServiceTableKey key)
		{
			// Forwards to the primary-key overload. A null key throws before authorization or any
			// transaction.
			return Delete(key.PrimKey);			
		}
        		
		/// <summary>
		///  Deletes a <see cref="XcmSvcMonServiceTable"/> instance from the data source.
		/// </summary>
		/// <param name="primKey">Primary Key.</param>		
		/// <returns>True if operation is successful; otherwise false.</returns>	
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual bool Delete(System.Int32 primKey)
		{
			// Deleting by primary key skips entity validation, because there is no entity.
			SecurityContext.IsAuthorized("Delete");

			bool ret = false;
			TransactionManager transactionManager = null;
			
			try
			{
				bool isLocalTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();

				// ret is whatever the provider reports. It stays false if the policy swallows an
				// exception.
				ret = ConnectionScope.Current.DataProvider.XcmSvcMonServiceTableProvider.Delete(transactionManager, primKey);
				
				if(!isLocalTransaction)
				{
					if(transactionManager != null && transactionManager.IsOpen)
					{
						transactionManager.Commit();
					}
				}
			}
			catch (Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}

			return ret;
		}	
		#endregion Delete Methods

		#region DeepLoad

		///<summary>
		/// Gets a <c>XcmSvcMonServiceTable</c> class.
		///</summary>
		/// <param name="xcmSvcMonServiceIndex"></param>
		/// <param name="discoveryDataFK"></param>
		/// <param name="deep">Recursively load child results.</param>
		/// <param name="deepLoadType">Deep load strategy.</param>
		/// <param name="childTypes">Child types to load.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual XcmSvcMonServiceTable DeepLoadByXcmSvcMonServiceIndexDiscoveryDataFK(System.Int32 xcmSvcMonServiceIndex, System.Int32 discoveryDataFK, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			// The nested GetByXcmSvcMonServiceIndexDiscoveryDataFK and DeepLoad calls make their
			// own authorization checks. The caller therefore needs all three names authorized, not
			// just this one.
			SecurityContext.IsAuthorized("DeepLoadByXcmSvcMonServiceIndexDiscoveryDataFK");
		
			bool hasTransaction = ConnectionScope.Current.HasTransaction;
		
			// Uses the convenience overload, so the lookup runs with paging 0 to 9999 and its own
			// transaction handling.
			XcmSvcMonServiceTable entity = GetByXcmSvcMonServiceIndexDiscoveryDataFK(xcmSvcMonServiceIndex, discoveryDataFK);

			// A missing row, or a lookup failure swallowed by the policy, returns null without
			// attempting a deep load.
			if (entity != null)
			{
				DeepLoad(entity, deep, deepLoadType, childTypes);
			}

			return entity;
		}
		
		///<summary>
		/// Gets a <c>XcmSvcMonServiceTable</c> class.
		///</summary>
		/// <param name="primKey"></param>
		/// <param name="deep">Recursively load child results.</param>
		/// <param name="deepLoadType">Deep load strategy.</param>
		/// <param name="childTypes">Child types to load.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual XcmSvcMonServiceTable DeepLoadByPrimKey(System.Int32 primKey, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			// As above, GetByPrimKey and DeepLoad each check their own names as well.
			SecurityContext.IsAuthorized("DeepLoadByPrimKey");
		
			bool hasTransaction = ConnectionScope.Current.HasTransaction;
		
			// Null means not found or a swallowed error. DeepLoad is skipped in both cases.
			XcmSvcMonServiceTable entity = GetByPrimKey(primKey);

			if (entity != null)
			{
				DeepLoad(entity, deep, deepLoadType, childTypes);
			}

			return entity;
		}
		
		///<summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// The <see cref="DeepLoadType"/> is defaulted to Included.
		///</summary>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(XcmSvcMonServiceTable entity)
		{
			// System.Type.EmptyTypes means no child types are listed, and deep = false means the
			// load is not recursive.
			DeepLoad(entity, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
				
		///<summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// The <see cref="DeepLoadType"/> is defaulted to Included.
		///</summary>
		/// <param name="entity"><see cref="XcmSvcMonServiceTable"/> instance</param>
		/// <param name="deep">Boolean. True means recursive</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(XcmSvcMonServiceTable entity, bool deep)
		{
			DeepLoad(entity, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
				
		///<summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		///</summary>
		/// <param name="entity"><see cref="XcmSvcMonServiceTable"/> instance</param>
		/// <param name="deep">Boolean. True means recursive</param>
		///<param name="deepLoadType"><see cref="DeepLoadType"/> Enumeration to Include / Exclude object graph.</param>
		///<param name="childTypes"><see cref="IEntity"/> Types that defines the object graph.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(XcmSvcMonServiceTable entity, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
			
			TransactionManager transactionManager = null;

			try
			{
				// DeepLoad uses the read-style transaction flag and never commits. Loading changes
				// only the in-memory entity.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				// entity is filled in place. Nothing is returned, so callers must keep their
				// reference.
				ConnectionScope.Current.DataProvider.XcmSvcMonServiceTableProvider.DeepLoad(transactionManager, entity, deep, deepLoadType, childTypes);				
			
			}
			catch (Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				// If the policy swallows the error, the entity is left partly loaded or not
				// loaded, with no signal to the caller.
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
		}
		
		///<summary>
		/// Deep Loads the <see cref="IList"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// The <see cref="DeepLoadType"/> is defaulted to Included.
		///</summary>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<XcmSvcMonServiceTable> entityCollection)
		{
			DeepLoad(entityCollection, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
				
		///<summary>
		/// Deep Loads the <see cref="IList"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// The <see cref="DeepLoadType"/> is defaulted to Included.
		///</summary>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<XcmSvcMonServiceTable> entityCollection, bool deep)
		{
			DeepLoad(entityCollection, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		///  Deep Load Entire Graph applicable to Bulk Load
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<XcmSvcMonServiceTable> entityCollection, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{	
			// The collection overload checks the same "DeepLoad" name as the single-entity
			// overload.
			SecurityContext.IsAuthorized("DeepLoad");
			
			TransactionManager transactionManager = null;

			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				// Children are loaded into the entities of the collection passed in.
				ConnectionScope.Current.DataProvider.XcmSvcMonServiceTableProvider.DeepLoad(transactionManager, entityCollection, deep, deepLoadType, childTypes);			
			}
			catch (Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
		}
		
		#endregion

		#region DeepSave

		///<summary>
		/// Deep Save the entire object graph of the <see cref="XcmSvcMonServiceTable"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepSaveType"/>.
		/// The <see cref="DeepSaveType"/> is defaulted to Included.
		///</summary>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(XcmSvcMonServiceTable entity)
		{
			// Defaults to IncludeChildren with an empty type list.
			return DeepSave(entity, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Saves the <see cref="XcmSvcMonServiceTable"/> object with criteria based of the child 
		/// property collections only N Levels Deep.
		/// </summary>
		/// <param name="entity"><see cref="XcmSvcMonServiceTable"/> instance</param>
		/// <param name="deepSaveType"><see cref="DeepSaveType"/> Enumeration to Include / Exclude object graph.</param>
		/// <param name="childTypes"><see cref="IEntity"/> Types that defines the object graph.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(XcmSvcMonServiceTable entity, DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
			// DeepSave checks its own operation name. It does not check Save, Insert or Update.
			SecurityContext.IsAuthorized("DeepSave");

			// Unlike Insert, Update and Save, this exception is built without the entity's error
			// text.
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "DeepSave");

			bool success = false;
			TransactionManager transactionManager = null;

			try
			{
				bool isLocalTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();

				// The parent and its included children are written in one transaction. When this
				// method created the transaction, a failure anywhere rolls all of them back.
				success = ConnectionScope.Current.DataProvider.XcmSvcMonServiceTableProvider.DeepSave(transactionManager, entity, deepSaveType, childTypes);
				
				if(!isLocalTransaction)
				{
					if(transactionManager != null && transactionManager.IsOpen)
					{
						transactionManager.Commit();
					}
				}
			}
			catch (Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}

			// false if the provider reported failure or the policy swallowed an exception.
			return success;
		}
		
		/// <summary>
		///  Saves the <see cref="TList&lt;XcmSvcMonServiceTable&gt;"/> object
		///  Only N Levels Deep based on the <see cref="DeepSaveType.IncludeChildren"/> options.
		///</summary>
		/// <param name="entityCollection">A <see cref="TList&lt;XcmSvcMonServiceTable&gt;"/> instance.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual bool DeepSave(TList<XcmSvcMonServiceTable> entityCollection)
		{
			return DeepSave(entityCollection, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Saves the <see cref="XcmSvcMonServiceTable"/> object
		/// Only N Levels Deep.
		///</summary>
		/// <param name="entityCollection">A <see cref="TList&lt;XcmSvcMonServiceTable&gt;"/> instance.</param>
		/// <param name="deepSaveType"><see cref="DeepSaveType"/> Enumeration to Include / Exclude object graph.</param>
		/// <param name="childTypes"><see cref="IEntity"/> Types that defines the object graph.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(TList<XcmSvcMonServiceTable> entityCollection, DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");

			// Validation covers the whole collection. The exception carries no per-item error
			// text.
			if (!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "DeepSave");
			
			bool success = false;
			TransactionManager transactionManager = null;

			try
			{
				bool isLocalTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();

				// Every entity in the collection and its included children are saved under one
				// transaction.
				success = ConnectionScope.Current.DataProvider.XcmSvcMonServiceTableProvider.DeepSave(transactionManager, entityCollection, deepSaveType, childTypes);
				
				if(!isLocalTransaction)
				{
					if(transactionManager != null && transactionManager.IsOpen)
					{
						transactionManager.Commit();
					}
				}
			}
			catch (Exception ex)
			{
				if(transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}

			return success;
		}		
		#endregion
	
		#region Private Members

		// to use security rules
		private static SecurityContext<XcmSvcMonServiceTable> securityContext = new SecurityContext<XcmSvcMonServiceTable>();
		/// <summary>
		/// Name of the Enterprise Library exception policy that every catch block passes to
		/// DomainUtil.HandleException. It must match a policy in configuration. Whether a failure
		/// is rethrown or swallowed depends on that policy's post-handling action, not on this
		/// class.
		/// </summary>
		private static readonly string layerExceptionPolicy = "NoneExceptionPolicy";
		/// <summary>
		/// Passed to ValidateOrCreateTransaction by read and DeepLoad methods only. Write methods
		/// use the overload without it.
		/// </summary>
		private static readonly bool noTranByDefault = false;
		/// <summary>
		/// Page length used by every overload that takes no paging arguments. For example,
		/// Find(whereClause) returns at most 10000 rows.
		/// </summary>
		private static readonly int defaultMaxRecords = 10000;

		#endregion
	
	} // End Class
} // End Namespace
