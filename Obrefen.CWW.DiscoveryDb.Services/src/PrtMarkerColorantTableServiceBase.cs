namespace Obrefen.CWW.DiscoveryDb.Services
{
	#region Using Directives
	using System;
	using System.Data.Common;
	using Obrefen.CWW.DiscoveryDb.Data;
	using Obrefen.CWW.DiscoveryDb.Entities;
	using System.ComponentModel;
	using Microsoft.Practices.EnterpriseLibrary.Security;
	using Microsoft.Practices.EnterpriseLibrary.Logging;
	using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
	#endregion
	
	/// <summary>
	/// This class is the base service class for the <see cref="PrtMarkerColorantTable"/> entity.
	/// </summary>
	[DataObject]
	[CLSCompliant(true)]
	public class PrtMarkerColorantTableServiceBase : ServiceBase<PrtMarkerColorantTable, PrtMarkerColorantTableKey>
	{
		#region Variable Declarations

		/// <summary>
		/// One security context is shared by every instance and every thread, because it is static.
		/// Each public operation passes its own name to IsAuthorized before touching the data.
		/// </summary>
		private static SecurityContext<PrtMarkerColorantTable> securityContext = new SecurityContext<PrtMarkerColorantTable>();
		/// <summary>
		/// Every catch block hands its exception to this named policy, and the policy's return
		/// value decides whether the exception is rethrown.
		/// </summary>
		private static readonly string layerExceptionPolicy = "NoneExceptionPolicy";
		/// <summary>
		/// Passed to ValidateOrCreateTransaction by the read and deep-load methods. Writes call the
		/// overload without arguments.
		/// </summary>
		private static readonly bool noTranByDefault = false;
		/// <summary>
		/// The row limit used by every overload that takes no paging arguments.
		/// </summary>
		private static readonly int defaultMaxRecords = 10000;
		
		#endregion
		
		#region Constructors

		/// <summary>
		/// Creates a new <see cref="PrtMarkerColorantTableServiceBase"/> instance.
		/// </summary>
		public PrtMarkerColorantTableServiceBase()
		{
		}
		#endregion Constructors

		#region Security related Operations

		/// <summary>
		///		Static method to create a new instance of <see cref="PrtMarkerColorantTable"/>. 
		/// </summary>
		public static PrtMarkerColorantTable CreatePrtMarkerColorantTable(int discoveryDataFK, int prtMarkerColorantIndex, string prtMarkerColorantValue)
		{
			// A plain factory: the entity is built from the given values only, with no validation
			// and no database access.
			PrtMarkerColorantTable newPrtMarkerColorantTable = new PrtMarkerColorantTable();
			newPrtMarkerColorantTable.DiscoveryDataFK = discoveryDataFK;
			newPrtMarkerColorantTable.PrtMarkerColorantIndex = prtMarkerColorantIndex;
			newPrtMarkerColorantTable.PrtMarkerColorantValue = prtMarkerColorantValue;
			return newPrtMarkerColorantTable;
		}
		
		public static SecurityContext<PrtMarkerColorantTable> SecurityContext
		{
			// Exposed so that callers and subclasses can query or configure the same shared
			// authorization context.
			get{ return securityContext; }
		}
		
		#endregion

		#region Custom Methods

		/// <summary>
		///		Gets rows from the DataSource based on the discovery data foreign key.
		/// </summary>
		/// <param name="discoveryDataFK"></param>
		/// <returns>A TList of PrtMarkerColorantTable instances.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<PrtMarkerColorantTable> GetByDiscoveryDataFK(int discoveryDataFK)
		{
			int count = -1;
			// The paging arguments (0, defaultMaxRecords) cap the result at 10000 rows. Rows
			// beyond that cap are not returned, and the discarded count may be larger than the
			// size of the list.
			return GetByDiscoveryDataFK(discoveryDataFK, 0, defaultMaxRecords, out count);
		}
		
		/// <summary>
		///		Gets rows from the DataSource based on the discovery data foreign key.
		/// </summary>
		/// <param name="start">Start page.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="discoveryDataFK"></param>
		/// <param name="totalCount">out parameter to get total records for query</param>
		/// <returns>A TList of PrtMarkerColorantTable instances.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
	    public virtual TList<PrtMarkerColorantTable> GetByDiscoveryDataFK(int discoveryDataFK, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByDiscoveryDataFK");
			TList<PrtMarkerColorantTable> returnValue = null;
			// totalCount must be assigned before the try block, because an out parameter has to be
			// set on every path, including the path where the exception is swallowed.
			totalCount = -1;
			TransactionManager tm = null;

			try
			{
				// noTranByDefault is false and is passed for reads, so whether a transaction is
				// opened depends on how ValidateOrCreateTransaction treats that flag. This read
				// never commits, so it relies on the outer scope or the transaction manager to
				// finish.
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// The provider result is copied into a new TList here, unlike GetAll and GetPaged,
				// which return the provider's list as it is.
				returnValue = new TList<PrtMarkerColorantTable>(ConnectionScope.Current.DataProvider.PrtMarkerColorantTableProvider.GetByDiscoveryDataFK(tm, discoveryDataFK, start, pageLength, out totalCount));
			}
			catch(Exception ex)
			{
				if((null != tm) && (tm.IsOpen))
					tm.Rollback();
				// The policy decides whether the exception propagates. When it does not,
				// returnValue stays null and totalCount stays -1. Callers must check for null, and
				// they cannot tell an error apart from an empty result by the list alone.
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return returnValue;
		}
		
		#endregion
		
		#region Get By Index Functions

		/// <summary>
		///		Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <returns>A row whose primary key is '(..,..,..,..)' else null.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public override PrtMarkerColorantTable Get(PrtMarkerColorantTableKey key)
		{
		
			// key must not be null, because PrimKey is read from it directly.
			return GetByPrimKey(key.PrimKey);

		}

		/// <summary>
		///		Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="primKey"></param>
		/// <returns>A PrtMarkerColorantTable instance.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual PrtMarkerColorantTable GetByPrimKey(int primKey)
		{
			int count = -1;
			
			// A primary-key lookup matches at most one row, so start and pageLength only pass
			// through to the provider.
			return GetByPrimKey(primKey, 0, defaultMaxRecords, out count);
		}

		/// <summary>
		///		Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="start">Start page.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="primKey"></param>
		/// <returns>A PrtMarkerColorantTable instance.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
	    public virtual PrtMarkerColorantTable GetByPrimKey(int primKey, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByPrimKey");
			totalCount = -1;
			PrtMarkerColorantTable returnValue = null;
			TransactionManager tm = null;

			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				returnValue = ConnectionScope.Current.DataProvider.PrtMarkerColorantTableProvider.GetByPrimKey(tm, primKey, start, pageLength, out totalCount);
			}
			catch(Exception ex)
			{
				if((null != tm) && (tm.IsOpen))
					tm.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return returnValue;
		}
		
		#endregion
		
		#region Find Methods

		/// <summary>
		///		Gets All rows from the DataSource.
		/// </summary>
		/// <returns>ADO.NET 2.0 - This sample returns a strongly typed TList of PrtMarkerColorantTable instances. </returns> 
		public override TList<PrtMarkerColorantTable> GetAll()
		{
			int count = -1;
			return GetAll(0, defaultMaxRecords, out count);
		}
		
		/// <summary>
		///		Gets All rows from the DataSource.
		/// </summary>
		/// <param name="start">Start page.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">out parameter to get total records for query</param>
		/// <returns>ADO.NET 2.0 - This sample returns a strongly typed TList of PrtMarkerColorantTable instances. </returns> 
		public virtual TList<PrtMarkerColorantTable> GetAll(int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetAll");
			
			TList<PrtMarkerColorantTable> returnValue = null;
			totalCount = -1;
			TransactionManager tm = null;

			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				returnValue = ConnectionScope.Current.DataProvider.PrtMarkerColorantTableProvider.GetAll(tm, start, pageLength, out totalCount);
			}
			catch(Exception ex)
			{
				if((null != tm) && (tm.IsOpen))
					tm.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return returnValue;
		}

		/// <summary>
		/// Gets the page.
		/// </summary>
		/// <returns>
		/// ADO.NET 2.0 - This sample returns a strongly typed TList of PrtMarkerColorantTable instances. </returns> 
		public virtual TList<PrtMarkerColorantTable> GetPaged(out int totalCount)
		{
			// Passing null for both the WHERE and ORDER BY clauses means no filter and no explicit
			// ordering are applied here.
			return GetPaged(null, null, 0, defaultMaxRecords, out totalCount);
		}
		
		/// <summary>
		/// Gets the page.
		/// </summary>
		/// <param name="start">Row number at which to start reading.	</param>
		/// <param name="pageLength">Number of rows to return.			</param>
		/// <param name="totalCount">out parameter to get total records for query</param>
		/// <returns>ADO.NET 2.0 - This sample returns a strongly typed TList of PrtMarkerColorantTable instances. </returns> 
		public virtual TList<PrtMarkerColorantTable> GetPaged(int start, int pageLength, out int totalCount)
		{
			return GetPaged(null, null, start, pageLength, out totalCount);
		}

		/// <summary>
		///		Gets rows from the datasource based on the current WHERE clause.
		/// </summary>
		/// <param name="start">Row number at which to start reading.	</param>
		/// <param name="pageLength">Number of rows to return.			</param>
		/// <param name="whereClause">Specifies the WHERE clause.</param>
		/// <param name="orderBy">Specifies the ORDER BY clause.</param>
		/// <param name="totalCount">out parameter to get total records for query</param>
		/// <returns>
		/// ADO.NET 2.0 - This sample returns a strongly typed TList of PrtMarkerColorantTable instances.
		/// </returns>
		public override TList<PrtMarkerColorantTable> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetPaged");
			
			TList<PrtMarkerColorantTable> returnValue = null;
			totalCount = -1;
			TransactionManager tm = null;
			
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				returnValue = ConnectionScope.Current.DataProvider.PrtMarkerColorantTableProvider.GetPaged(tm, whereClause, orderBy, start, pageLength, out totalCount);
			}
			catch(Exception ex)
			{
				if((null != tm) && (tm.IsOpen))
					tm.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return returnValue;
		}
		
		/// <summary>
		/// 	Gets the total count.
		/// </summary>
		/// <param name="whereClause">Specifies the WHERE clause.</param>
		/// <param name="totalCount">out parameter to get total records for query</param>
		/// <returns>
		/// ADO.NET 2.0 - This sample returns a int. </returns> 
	    public int GetTotalItems(string whereClause, out int totalCount)
		{
			// The rows are fetched and then discarded, only to obtain the count. If the exception
			// policy swallows an error, the value returned is -1.
			GetPaged(whereClause, null, 0, defaultMaxRecords, out totalCount);
			return totalCount;
		}

		/// <summary>
		///		Gets rows from the datasource based on the current WHERE clause.
		/// </summary>
		/// <param name="whereClause">Specifies the WHERE clause. In sprocs from VS2005 -	<c>NULL</c> or 
		///		<c>-1</c> to not filter on the criteria.</param>
		/// <returns>A strongly typed collection of <see cref="PrtMarkerColorantTable"/> instances.</returns>		
		public virtual TList<PrtMarkerColorantTable> Find(string whereClause)
		{
			int count = -1;
			return Find(whereClause, 0, defaultMaxRecords, out count);
		}

		/// <summary>
		///		Gets rows from the datasource based on the current WHERE clause.
		/// </summary>
		/// <param name="start">Row number at which to start reading.	</param>
		/// <param name="pageLength">Number of rows to return.			</param>
		/// <param name="whereClause">Specifies the WHERE clause.</param>
		/// <param name="totalCount">out parameter to get total records for query</param>
		/// <returns>
		/// ADO.NET 2.0 - This sample returns a strongly typed TList of PrtMarkerColorantTable instances.
		/// </returns>
		public override TList<PrtMarkerColorantTable> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("Find");
			
			TList<PrtMarkerColorantTable> returnValue = null;
			totalCount = -1;
			TransactionManager tm = null;

			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				returnValue = ConnectionScope.Current.DataProvider.PrtMarkerColorantTableProvider.Find(tm, whereClause, start, pageLength, out totalCount);
			}
			catch(Exception ex)
			{
				if((null != tm) && (tm.IsOpen))
					tm.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return returnValue;
		}
		
		/// <summary>
		///		Gets rows from the datasource based on the current WHERE clause.
		/// </summary>
		/// <param name="parameters">Parameters for Where Clause</param>
		/// <returns>
		/// ADO.NET 2.0 - This sample returns a strongly typed TList of PrtMarkerColorantTable instances.
		/// </returns>
		public virtual TList<PrtMarkerColorantTable> Find(SqlFilterParameterCollection parameters)
		{
			// The cast to string picks the overload that takes an orderBy, rather than another
			// overload that could also accept null.
			return Find(parameters, (string)null);
		}
		
		/// <summary>
		///		Gets rows from the datasource based on the current WHERE clause.
		/// </summary>
		/// <param name="parameters">Parameters for Where Clause</param>
		/// <param name="orderBy">Specifies the ORDER BY clause.</param>
		/// <returns>
		/// ADO.NET 2.0 - This sample returns a strongly typed TList of PrtMarkerColorantTable instances.
		/// </returns>
		public virtual TList<PrtMarkerColorantTable> Find(SqlFilterParameterCollection parameters, string orderBy)
		{
			// The initial value is overwritten by the callee, which sets count to -1 before doing
			// any work.
			int count = 0;
			return Find(parameters, orderBy, 0, defaultMaxRecords, out count);
		}

		/// <summary>
		///		Gets rows from the datasource based on the current WHERE clause.
		/// </summary>
		/// <param name="parameters">Parameters for Where Clause</param>
		/// <param name="start">Row number at which to start reading.	</param>
		/// <param name="pageLength">Number of rows to return.			</param>
		/// <param name="orderBy">Specifies the ORDER BY clause.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>
		/// ADO.NET 2.0 - This sample returns a strongly typed TList of PrtMarkerColorantTable instances.
		/// </returns>
		public virtual TList<PrtMarkerColorantTable> Find(SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
		 	SecurityContext.IsAuthorized("Find");
		 	
			TransactionManager tm = null;
			TList<PrtMarkerColorantTable> returnValue = null;
			count = -1;

			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				returnValue = ConnectionScope.Current.DataProvider.PrtMarkerColorantTableProvider.Find(tm, parameters, orderBy, start, pageLength, out count);
			}
			catch(Exception ex)
			{
				if((null != tm) && (tm.IsOpen))
					tm.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return returnValue;
		}
		
		#endregion
		
		#region Insert Methods

		/// <summary>
		///		Inserts a <see cref="PrtMarkerColorantTable"/> instance into the datasource.
		/// </summary>
		/// <param name="entity"><see cref="PrtMarkerColorantTable"/> instance.</param>
		/// <returns>Returns true if operation is successful.</returns>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public override bool Insert(PrtMarkerColorantTable entity)
		{
			SecurityContext.IsAuthorized("Insert");
			
			// Validation runs after authorization and before any transaction is opened. An invalid
			// entity therefore throws EntityNotValidException directly, without going through the
			// exception policy.
			if(!entity.IsValid)
				throw new Obrefen.CWW.DiscoveryDb.Entities.EntityNotValidException(entity, "Insert", entity.Error);
			
			bool returnValue = false;
			TransactionManager tm = null;
			
			try
			{
				// HasTransaction is read before ValidateOrCreateTransaction, because afterwards a
				// transaction always exists and the flag could no longer tell whether a caller had
				// already opened one. True here means an outer transaction was already running, so
				// this call only joins it.
				bool isTransactionOwner = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();
				returnValue = (ConnectionScope.Current.DataProvider.PrtMarkerColorantTableProvider.Insert(tm, entity));
				// Commit only when this call created the transaction, that is when no transaction
				// existed on entry. When a caller's transaction is joined, committing is left to
				// that caller, so several inserts can share one unit of work.
				if(!isTransactionOwner && (null != tm) && (tm.IsOpen))
					tm.Commit();
			}
			catch(Exception ex)
			{
				// Any open transaction is rolled back on failure, including one that was joined
				// from an outer caller, so a failure here also undoes the caller's earlier work in
				// that transaction.
				if((null != tm) && (tm.IsOpen))
					tm.Rollback();
				// The exception is rethrown only when the policy asks for it. Otherwise the method
				// returns false, so a false result can mean either that the provider reported no
				// insert or that an error was swallowed.
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return returnValue;
		}

		/// <summary>
		///		Inserts a <see cref="PrtMarkerColorantTable"/> instance into the datasource.
		/// </summary>
		/// <param name="entityCollection">Instance of entity that will be inserted.</param>
		/// <returns>Returns list of <see cref="PrtMarkerColorantTable"/> containing values generated when inserting.</returns>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public virtual TList<PrtMarkerColorantTable> Insert(TList<PrtMarkerColorantTable> entityCollection)
		{
			SecurityContext.IsAuthorized("Insert");
			
			// The whole collection is rejected if any single entity is invalid, and the error text
			// gathers the errors of every entity.
			if (!entityCollection.IsValid) 
				throw new Obrefen.CWW.DiscoveryDb.Entities.EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList(entityCollection));
			
			TransactionManager tm = null;
			
			try
			{
				bool isTransactionOwner = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();
				ConnectionScope.Current.DataProvider.PrtMarkerColorantTableProvider.Insert(tm, entityCollection);
				if(!isTransactionOwner && (null != tm) && (tm.IsOpen))
					tm.Commit();
			}
			catch(Exception ex)
			{
				if((null != tm) && (tm.IsOpen))
					tm.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			// The same collection instance is returned, so any values the provider sets during the
			// insert are visible through it. It is returned even when the policy swallowed an
			// error.
			return entityCollection;
		}

		#endregion
		
		#region Update Methods

		/// <summary>
		///		Updates a <see cref="PrtMarkerColorantTable"/> instance from the datasource.
		/// </summary>
		/// <param name="entity"><see cref="PrtMarkerColorantTable"/> instance.</param>
		/// <returns>Returns true if operation is successful.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool Update(PrtMarkerColorantTable entity)
		{
			SecurityContext.IsAuthorized("Update");
			
			if(!entity.IsValid)
				throw new Obrefen.CWW.DiscoveryDb.Entities.EntityNotValidException(entity, "Update", entity.Error);
				
			bool returnValue = false;
			TransactionManager tm = null;
			
			try
			{
				bool isTransactionOwner = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();
				returnValue = ConnectionScope.Current.DataProvider.PrtMarkerColorantTableProvider.Update(tm, entity);
				if(!isTransactionOwner && (null != tm) && (tm.IsOpen))
					tm.Commit();
			}
			catch(Exception ex)
			{
				if((null != tm) && (tm.IsOpen))
					tm.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return returnValue;
		}

		/// <summary>
		///		Updates a <see cref="PrtMarkerColorantTable"/> instance from the datasource.
		/// </summary>
		/// <param name="entityCollection">Instance of entity that will be updated.</param>
		/// <returns>Returns a typed collection of updated <see cref="PrtMarkerColorantTable"/> instances.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<PrtMarkerColorantTable> Update(TList<PrtMarkerColorantTable> entityCollection)
		{
			SecurityContext.IsAuthorized("Update");
			
			if (!entityCollection.IsValid) 
				throw new Obrefen.CWW.DiscoveryDb.Entities.EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList(entityCollection));
			TransactionManager tm = null;
			
			try
			{
				bool isTransactionOwner = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();
				ConnectionScope.Current.DataProvider.PrtMarkerColorantTableProvider.Update(tm, entityCollection);
				if(!isTransactionOwner && (null != tm) && (tm.IsOpen))
					tm.Commit();
			}
			catch(Exception ex)
			{
				if((null != tm) && (tm.IsOpen))
					tm.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			// The input collection is returned unchanged in identity, whether or not the update
			// succeeded after the policy handled an error.
			return entityCollection;
		}
		#endregion

		#region Save Methods

		/// <summary>
		///		Saves a <see cref="PrtMarkerColorantTable"/> instance from the datasource.
		/// </summary>
		/// <param name="entity"><see cref="PrtMarkerColorantTable"/> instance.</param>
		/// <returns>The generated <see cref="PrtMarkerColorantTable"/> instance.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override PrtMarkerColorantTable Save(PrtMarkerColorantTable entity)
		{
			SecurityContext.IsAuthorized("Save");
			
			if(!entity.IsValid)
				throw new Obrefen.CWW.DiscoveryDb.Entities.EntityNotValidException(entity, "Save", entity.Error);

			TransactionManager tm = null;

			try
			{
				bool isTransactionOwner = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();
				ConnectionScope.Current.DataProvider.PrtMarkerColorantTableProvider.Save(tm, entity);
				if(!isTransactionOwner && (null != tm) && (tm.IsOpen))
					tm.Commit();
			}
			catch(Exception ex)
			{
				if((null != tm) && (tm.IsOpen))
					tm.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			// The passed entity is returned after the provider has saved it. Callers cannot
			// distinguish a swallowed failure from a success by this return value.
			return entity;
		}

		/// <summary>
		///		Saves a <see cref="PrtMarkerColorantTable"/> instance from the datasource.
		/// </summary>
		/// <param name="entityCollection"><see cref="PrtMarkerColorantTable"/> instance.</param>
		/// <returns>TList of <see cref="PrtMarkerColorantTable"/> instances.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<PrtMarkerColorantTable> Save(TList<PrtMarkerColorantTable> entityCollection)
		{
			SecurityContext.IsAuthorized("Save");
			
			if (!entityCollection.IsValid) 
				throw new Obrefen.CWW.DiscoveryDb.Entities.EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList(entityCollection));
			TransactionManager tm = null;
			
			try
			{
				bool isTransactionOwner = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();
				ConnectionScope.Current.DataProvider.PrtMarkerColorantTableProvider.Save(tm, entityCollection);
				if(!isTransactionOwner && (null != tm) && (tm.IsOpen))
					tm.Commit();
			}
			catch(Exception ex)
			{
				if((null != tm) && (tm.IsOpen))
					tm.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}

			return entityCollection;
		}
		#endregion

		#region Delete Methods

		/// <summary>
		///		Deletes a <see cref="PrtMarkerColorantTable"/> instance from the datasource.
		/// </summary>
		/// <param name="entity"><see cref="PrtMarkerColorantTable"/> instance.</param>
		/// <returns>Returns true if operation is successful.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public override bool Delete(PrtMarkerColorantTable entity)
		{
			SecurityContext.IsAuthorized("Delete");
			
			// Even a delete requires the entity to pass validation first, so an entity with
			// invalid field values cannot be deleted through this overload. Use Delete(int)
			// instead.
			if(!entity.IsValid)
				throw new Obrefen.CWW.DiscoveryDb.Entities.EntityNotValidException(entity, "Delete", entity.Error);
				
			bool returnValue = false;
			TransactionManager tm = null;
			
			try
			{
			
				bool isTransactionOwner = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();
				returnValue = ConnectionScope.Current.DataProvider.PrtMarkerColorantTableProvider.Delete(tm, entity);
				if(!isTransactionOwner && (null != tm) && (tm.IsOpen))
					tm.Commit();
			}
			catch(Exception ex)
			{
				if((null != tm) && (tm.IsOpen))
					tm.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return returnValue;
		}

		/// <summary>
		///		Deletes a <see cref="PrtMarkerColorantTable"/> instance from the datasource.
		/// </summary>
		/// <param name="entityCollection"><see cref="PrtMarkerColorantTable"/> instance.</param>
		/// <returns>Returns the collection that was passed in.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual TList<PrtMarkerColorantTable> Delete(TList<PrtMarkerColorantTable> entityCollection)
		{
			SecurityContext.IsAuthorized("Delete");
			
			if (!entityCollection.IsValid) 
				throw new Obrefen.CWW.DiscoveryDb.Entities.EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList(entityCollection));
			
			TransactionManager tm = null;

			try
			{
				bool isTransactionOwner = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();
				ConnectionScope.Current.DataProvider.PrtMarkerColorantTableProvider.Delete(tm, entityCollection);
				if(!isTransactionOwner && (null != tm) && (tm.IsOpen))
					tm.Commit();
			}
			catch(Exception ex)
			{
				if((null != tm) && (tm.IsOpen))
					tm.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return entityCollection;
		}
		
		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public bool Delete(PrtMarkerColorantTableKey key)
		{
		
			// key must not be null. Deletion then goes through the primary-key overload, which
			// performs its own authorization check.
			return Delete(key.PrimKey);
		}

		/// <summary>
		///		Deletes a row from the DataSource.
		/// </summary>
		/// <returns> Returns true if operation suceeded.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual bool Delete(int primKey)
		{
			// This path skips entity validation, because only the key is known.
			SecurityContext.IsAuthorized("Delete");
			
			bool returnValue = false;
			TransactionManager tm = null;
			
			try
			{
			
				bool isTransactionOwner = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();
				returnValue = ConnectionScope.Current.DataProvider.PrtMarkerColorantTableProvider.Delete(tm, primKey);
				if(!isTransactionOwner && (null != tm) && (tm.IsOpen))
					tm.Commit();
			}
			catch(Exception ex)
			{
				if((null != tm) && (tm.IsOpen))
					tm.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return returnValue;
		}
		
		#endregion
		
		#region DeepLoad Methods

		#region DeepLoadByPrimKey

		/// <summary>
		///		Gets a row from the DataSource based on its primary key.
		///		DeepLoad the entire object graph.
		/// </summary>
		/// <param name="primKey"></param>
		/// <returns><see cref="PrtMarkerColorantTable"/> instance.</returns> 
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual PrtMarkerColorantTable DeepLoadByPrimKey(int primKey, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			PrtMarkerColorantTable entity = null;
			
			SecurityContext.IsAuthorized("DeepLoadByPrimKey");

			bool isTransactionOwner = ConnectionScope.Current.HasTransaction;

			// GetByPrimKey performs its own authorization and read. When no row matches, or when
			// an error is swallowed, null is returned and no deep load is attempted.
			entity = GetByPrimKey(primKey);
			if(null != entity)
				DeepLoad(entity, deep, deepLoadType, childTypes);
			return entity;
		}
		#endregion
		
 		#region DeepLoad

		/// <summary>
		/// Deep Loads the <see cref="PrtMarkerColorantTable"/> object.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(PrtMarkerColorantTable entity)
		{
			// An empty type array combined with IncludeChildren, and deep set to false, loads only
			// the directly related children.
			DeepLoad(entity, false, DeepLoadType.IncludeChildren, new Type[]{});
		}
		
		/// <summary>
		/// Deep Loads the <see cref="PrtMarkerColorantTable"/> object.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(PrtMarkerColorantTable entity, bool deep)
		{
			DeepLoad(entity, deep, DeepLoadType.IncludeChildren, new Type[]{});
		}
		
        /// <summary>
		/// Deep Loads the <see cref="PrtMarkerColorantTable"/> object.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(PrtMarkerColorantTable entity, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");

			TransactionManager tm = null;
			
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// Like the other reads, the deep load never commits. A failure rolls back the open
				// transaction, which may belong to the caller.
				ConnectionScope.Current.DataProvider.PrtMarkerColorantTableProvider.DeepLoad(tm, entity, deep, deepLoadType, childTypes);
			}
			catch(Exception ex)
			{
				if((null != tm) && (tm.IsOpen))
					tm.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
		}

		/// <summary>
		/// Deep Loads the <see cref="PrtMarkerColorantTable"/> object.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<PrtMarkerColorantTable> entityCollection)
		{			
			DeepLoad(entityCollection, false, DeepLoadType.IncludeChildren, new Type[]{});
		}
		
		/// <summary>
		/// Deep Loads the <see cref="PrtMarkerColorantTable"/> object.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<PrtMarkerColorantTable> entityCollection,  bool deep)
		{
			DeepLoad(entityCollection, deep, DeepLoadType.IncludeChildren, new Type[]{});
		}
		
		/// <summary>
		/// Deep Loads the <see cref="PrtMarkerColorantTable"/> object.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<PrtMarkerColorantTable> entityCollection,  bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");

			TransactionManager tm = null;
			
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				ConnectionScope.Current.DataProvider.PrtMarkerColorantTableProvider.DeepLoad(tm, entityCollection, deep, deepLoadType, childTypes);
			}
			catch(Exception ex)
			{
				if((null != tm) && (tm.IsOpen))
					tm.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
		}
		#endregion 
		
		#endregion
		
		#region DeepSave Methods

		/// <summary>
		/// Deep Save the entire object graph of the PrtMarkerColorantTable object with criteria based on the passed type array.
		/// </summary>
		/// <param name="entity"><see cref="PrtMarkerColorantTable"/> instance</param>
		/// <returns>Returns true if operation succeeded</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(PrtMarkerColorantTable entity)
		{
			return DeepSave(entity, DeepSaveType.IncludeChildren, new Type[]{});
		}
		
		/// <summary>
		/// Deep Save the entire object graph of the PrtMarkerColorantTable object with criteria based on the passed type array.
		/// </summary>
		/// <param name="entity"><see cref="PrtMarkerColorantTable"/> instance</param>
		/// <param name="childTypes">PrtMarkerColorantTable Array of Types that filter the child elements to be saved.</param>
		/// <param name="deepSaveType">An Enumeration that indicates whether the <c>childTypes</c> parameter will include or exclude types.</param>
		/// <returns>Returns true if operation succeeded</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(PrtMarkerColorantTable entity, DeepSaveType deepSaveType, params Type [] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			
			// This validation failure carries no error text, unlike the validation failures in
			// Save and Insert.
			if(!entity.IsValid)
				throw new Obrefen.CWW.DiscoveryDb.Entities.EntityNotValidException(entity, "DeepSave");
			
			bool returnValue = false;

			TransactionManager tm = null;
			try
			{
				bool isTransactionOwner = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();
				// The provider saves the entity together with the related children selected by
				// deepSaveType and childTypes, all inside one transaction, so a failure in any
				// child rolls back the whole graph when this call owns the transaction.
				returnValue = ConnectionScope.Current.DataProvider.PrtMarkerColorantTableProvider.DeepSave(tm, entity, deepSaveType, childTypes);
				if(!isTransactionOwner && (null != tm) && (tm.IsOpen))
					tm.Commit();
			}
			catch(Exception ex)
			{
				if((null != tm) && (tm.IsOpen))
					tm.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			// false is returned either when the provider reports that nothing was saved or when
			// the exception policy swallowed an error.
			return returnValue;
		}

		/// <summary>
		/// Deep Save the entire object graph of the PrtMarkerColorantTable object with criteria based on the passed type array.
		/// </summary>
		/// <param name="entityCollection"><see cref="PrtMarkerColorantTable"/> instance</param>
		/// <returns>Returns true if operation succeeded</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual bool DeepSave(TList<PrtMarkerColorantTable> entityCollection)
		{
			return DeepSave(entityCollection, DeepSaveType.IncludeChildren, new Type[]{});
		}
		
		/// <summary>
		/// Deep Save the entire object graph of the PrtMarkerColorantTable object with criteria based on the passed type array.
		/// </summary>
		/// <param name="entityCollection"><see cref="PrtMarkerColorantTable"/> instance</param>
		/// <param name="childTypes">PrtMarkerColorantTable Array of Types that filter the child elements to be saved.</param>
		/// <param name="deepSaveType">An Enumeration that indicates whether the <c>childTypes</c> parameter will include or exclude types.</param>
		/// <returns>Returns true if operation succeeded</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(TList<PrtMarkerColorantTable> entityCollection, DeepSaveType deepSaveType, params Type [] childTypes)
		{	
			SecurityContext.IsAuthorized("DeepSave");
			
			// The entire graph is rejected if any entity in the collection is invalid, and nothing
			// is saved.
			if(!entityCollection.IsValid)
				throw new Obrefen.CWW.DiscoveryDb.Entities.EntityNotValidException(entityCollection, "DeepSave");
			
			bool returnValue = false;

			TransactionManager tm = null;
			try
			{
				bool isTransactionOwner = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();
				// All entities in the collection and their selected children are saved in a single
				// transaction.
				returnValue = ConnectionScope.Current.DataProvider.PrtMarkerColorantTableProvider.DeepSave(tm, entityCollection, deepSaveType, childTypes);
				if(!isTransactionOwner && (null != tm) && (tm.IsOpen))
					tm.Commit();
			}
			catch(Exception ex)
			{
				if((null != tm) && (tm.IsOpen))
					tm.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return returnValue;
		}
		#endregion
	} // End Service Base
} // end namespace
