using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Linq;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Services
{
	///<summary>
	/// This class is the base class for any <see cref="ManufacturerService"/> implementation.
	/// It exposes methods to retrieve and change data, and takes care of all the plumbing to make
	/// the Business Logic and Data Access Layers work together.
	/// All custom ManufacturerService classes should inherit from this class.
	///</summary>
	[System.ComponentModel.DataObject]
	[CLSCompliant(true)]
	public class ManufacturerServiceBase : ServiceBase< Manufacturer, ManufacturerKey >
	{   
		#region Constructors
		/// <summary>
		/// Creates a new <see cref="ManufacturerServiceBase"/> instance.
		/// </summary>
		public ManufacturerServiceBase()
		{
		}
		#endregion
		
		#region Factory
		///<summary>
		/// Creates a new <see cref="Manufacturer"/> instance.
		///</summary>
		///<returns>A new <see cref="Manufacturer"/> instance.</returns>
		public static Manufacturer CreateManufacturer(int m_manufacturerID, System.String m_manufacturerName, System.String m_ref1Name, System.String m_ref1URL, System.String m_ref1Desc, System.String m_ref2Name, System.String m_ref2URL, System.String m_ref2Desc, System.String m_ref3Name, System.String m_ref3URL, System.String m_ref3Desc, System.String m_ref4Name, System.String m_ref4URL, System.String m_ref4Desc, System.String m_ref5Name, System.String m_ref5URL, System.String m_ref5Desc, System.String m_siteURL) 
		{
			// This builds the entity in memory only. Nothing is stored until it is passed to
			// Insert or Save.
			Manufacturer _entity = new Manufacturer();
			_entity.M_manufacturerID = m_manufacturerID;
			_entity.M_manufacturerName = m_manufacturerName;
			_entity.M_ref1Name = m_ref1Name;
			_entity.M_ref1URL = m_ref1URL;
			_entity.M_ref1Desc = m_ref1Desc;
			_entity.M_ref2Name = m_ref2Name;
			_entity.M_ref2URL = m_ref2URL;
			_entity.M_ref2Desc = m_ref2Desc;
			_entity.M_ref3Name = m_ref3Name;
			_entity.M_ref3URL = m_ref3URL;
			_entity.M_ref3Desc = m_ref3Desc;
			_entity.M_ref4Name = m_ref4Name;
			_entity.M_ref4URL = m_ref4URL;
			_entity.M_ref4Desc = m_ref4Desc;
			_entity.M_ref5Name = m_ref5Name;
			_entity.M_ref5URL = m_ref5URL;
			_entity.M_ref5Desc = m_ref5Desc;
			_entity.M_siteURL = m_siteURL;
			return _entity;
		}
		#endregion
	
		#region Properties
		/// <summary>
		/// One SecurityContext is shared by every instance of this service and every thread using
		/// it, because the field is static. Anything it holds about the current user therefore
		/// applies to the whole process, not to one service object.
		/// </summary>
		private static SecurityContext<Manufacturer>  securityContext = new SecurityContext<Manufacturer>();
		
		/// <summary>
		/// Gets the <see cref="SecurityContext"/> type instance to manage the current logged on user credentials.
		/// </summary>        
		public static SecurityContext<Manufacturer> SecurityContext
		{
			get { return ManufacturerServiceBase.securityContext; }
		}
		#endregion
				
		#region Get
		
		///<summary>
		/// Gets an <see cref="Manufacturer"/> object from the datasource based on its primary key values.
		///</summary>
		/// <param name="key">The unique identifier of the entity to retrieve.</param>
		/// <returns>An <see cref="Manufacturer"/> object.</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select)]
		public override Manufacturer Get(ManufacturerKey key)
		{
			// The key is reduced to its single ID column, so any lookup by key follows the same
			// authorization and transaction path as GetByM_manufacturerID.
			return GetByM_manufacturerID(key.M_manufacturerID);
		}

		#endregion

		#region GetBy Functions

		/// <summary>	
		/// Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="m_manufacturerID"></param>
		/// <returns>An instance of <see cref="Manufacturer"/> class.</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual  Manufacturer GetByM_manufacturerID(int m_manufacturerID)
		{
			int count = -1;
			// This overload reads the first page of at most defaultMaxRecords rows, starting at
			// row 0. The primary key matches at most one row, so the page size does not limit the
			// result in practice.
			return GetByM_manufacturerID(m_manufacturerID, 0, ManufacturerServiceBase.defaultMaxRecords, out count);
		}
		
		/// <summary>
		///	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <remarks>
		/// Paging is supported using the built-in stored procedure,
		/// but it only returns the column identified in the IDataProvider.ManufacturerProvider.GetByM_manufacturerID method.
		///  To retrieve more columns, use an overload called GetAll(TransactionManager transactionManager, start, pageLength, out count, ...) or similar with the additionalColumns
		///  parameter to specify which additional columns to return.
		/// </remarks>
		/// <param name="m_manufacturerID"></param>
		/// <param name="start">Row number at which to start reading.
		///	The number is 0-based.</param>
		///	<param name="pageLength">Number of rows to return.</param>		
		/// <param name="count">Number of rows in the DataSource (out parameter).</param>
		/// <returns>An instance of <see cref="Manufacturer"/> class.</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual  Manufacturer GetByM_manufacturerID(int m_manufacturerID, int start, int pageLength, out int totalCount)
		{ 
		
			SecurityContext.IsAuthorized("GetByM_manufacturerID");
				
			// The value -1 is left in place whenever the provider call does not complete. It marks
			// a count that was never read, as distinct from a real count of zero.
			totalCount = -1;
			Manufacturer entity = null;		
			TransactionManager transactionManager = null;
			try
			{
				// Reads pass noTranByDefault, which is false, while writes call the parameterless
				// overload. This keeps a plain read from starting a transaction of its own,
				// although it still joins one the caller already has. Reads never commit, so
				// nothing opened here is committed by this method.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				entity = ConnectionScope.Current.DataProvider.ManufacturerProvider.GetByM_manufacturerID(transactionManager, m_manufacturerID, start, pageLength, out totalCount);
			}
			catch(Exception ex)
			{
				// This rollback also runs on read failures. If the read is enlisted in a caller's
				// transaction, the caller's pending writes are rolled back with it.
				if( transactionManager != null && transactionManager.IsOpen )
					transactionManager.Rollback();
				// If the policy swallows the exception, the method returns null and totalCount
				// stays at -1. A caller therefore sees a failed read as "not found".
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return entity;
		}
		#endregion


		#region GetAll

		
		/// <summary>
		/// Gets All rows from the DataSource.
		/// </summary>
		public override TList<Manufacturer> GetAll()
		{
			int count = -1;
			// This returns at most defaultMaxRecords rows, 10000, starting at row 0. For example,
			// with 12000 manufacturers, rows 10000 to 11999 are not in the list. Use the paged
			// overload to reach them.
			return GetAll(0, ManufacturerServiceBase.defaultMaxRecords, out count);
		}


		///<summary>
		/// Gets All rows from the DataSource.
		///</summary>
		/// <param name="start">Row number at which to start reading.
		///	The number is 0-based.</param>
		///	<param name="pageLength">Number of rows to return.</param>		
		/// <param name="count">Number of rows in the DataSource (out parameter).</param>
		/// <returns>Returns a typed collection of <see cref="Manufacturer"/> class.</returns>
		public virtual TList<Manufacturer> GetAll(int start, int pageLength, out int totalCount)
		{ 
		
			SecurityContext.IsAuthorized("GetAll");
							
			TList<Manufacturer> list = null;
			totalCount = -1;
			TransactionManager transactionManager = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				list = ConnectionScope.Current.DataProvider.ManufacturerProvider.GetAll(transactionManager, start, pageLength, out totalCount);										
			}
			catch(Exception ex)
			{
				if( transactionManager != null && transactionManager.IsOpen )
					transactionManager.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return list;
		}
		#endregion
		
		#region GetPaged
		
		/// <summary>
		/// Gets Paged rows from the DataSource.
		/// The code in this function has been provided to ensure the appropriate method 
		/// is delegated to return the data requested. Once the call is made from this function
		/// it additionally calls the "GetPaged(transactionManager, ......" version of the current
		/// function that corresponds to the "totalCount" with additional parameters 
		///  (Note : This will return only the required number of columns IF a SP is being used).
		/// </summary>
		/// <param name="totalCount">returns the total item counts</param>
		/// <returns>A <see cref="TList"/> instance.</returns>
		public virtual TList<Manufacturer> GetPaged(out int totalCount)
		{
			// Passing null for whereClause and orderBy means no filter and no caller-chosen order.
			// It also caps the result at 10000 rows, the same as GetAll.
			return GetPaged(null, null, 0, ManufacturerServiceBase.defaultMaxRecords, out totalCount);
		}
		
		/// <summary>
		/// Gets Paged rows from the DataSource.
		/// The code in this function has been provided to ensure the appropriate method 
		/// is delegated to return the data requested. Once the call is made from this function
		/// it additionally calls the "GetPaged(transactionManager, ......" version of the current
		/// function that corresponds to the "totalCount" with additional parameters 
		///  (Note : This will return only the required number of columns IF a SP is being used).
		/// </summary>
		/// <param name="start">Row number at which to start reading.<br>The number is 0-based.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">returns the total item counts</param>
		/// <returns>A <see cref="TList"/> instance.</returns>
		public virtual TList<Manufacturer> GetPaged(int start, int pageLength, out int totalCount)
		{	
			return GetPaged(null, null, start, pageLength, out totalCount);
		}


		///<summary>
		///	Gets a page of rows from the DataSource
		///</summary>
		/// <param name="whereClause">Specifies the condition for the SQL WHERE clause, without including the "WHERE" word.</param>
		/// <param name="orderBy">Specifies the sorting field(s) and order, separated by commas. </param>
		/// <param name="start">Row number at which to start reading.
		///	The number is 0-based.</param>
		///	<param name="pageLength">Number of rows to return.</param>		
		/// <param name="count">Number of rows in the DataSource (out parameter).</param>
		/// <returns>Returns a TList of <see cref="Manufacturer"/>.</returns>
		public override TList<Manufacturer> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{ 
		
			// Authorization runs before any connection or transaction is touched. A refused call
			// therefore leaves no transaction open.
			SecurityContext.IsAuthorized("GetPaged");
				
			TList<Manufacturer> list = null;
			totalCount = -1;
			TransactionManager transactionManager = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// whereClause and orderBy are passed through unchanged. Their text must be valid
				// for the provider's SQL, without the WHERE keyword and without a leading AND or
				// OR.
				list = ConnectionScope.Current.DataProvider.ManufacturerProvider.GetPaged(transactionManager, whereClause, orderBy, start, pageLength, out totalCount);
			}
			catch(Exception ex)
			{
				if( transactionManager != null && transactionManager.IsOpen )
					transactionManager.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return list;
		}
		
		/// <summary>
		/// Gets the total items.
		/// </summary>
		/// <param name="whereClause">The where clause.</param>
		/// <param name="totalCount">The total count.</param>
		/// <returns></returns>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// This reads a full page of up to 10000 rows only to obtain totalCount; the rows
			// themselves are discarded. If the read fails and the exception is swallowed, the
			// method returns -1.
			GetPaged(whereClause, null, 0, ManufacturerServiceBase.defaultMaxRecords, out totalCount);
			return totalCount;
		}

		#endregion

		#region Find
		
		/// <summary>
		/// Find rows from the datasource.
		/// </summary>
		/// <param name="whereClause">SQL WHERE clause </param>
		/// <remarks>You must not begin your SQL statement with "AND" or "OR".</remarks>
		public virtual TList<Manufacturer> Find(string whereClause)
		{
			int count = -1;
			// This calls the string-clause overload with a 10000-row cap starting at row 0.
			// Matches beyond the first 10000 are not returned.
			return Find(whereClause, 0, ManufacturerServiceBase.defaultMaxRecords, out count);
		}
		
		
		/// <summary>
		/// Find rows from the datasource.
		/// </summary>
		/// <param name="whereClause">SQL WHERE clause </param>
		/// <param name="start">Row number at which to start reading.
		///	The number is 0-based.</param>
		///	<param name="pageLength">Number of rows to return.</param>		
		/// <param name="count">Number of rows in the DataSource (out parameter).</param>
		/// <remarks>You must not begin your whereClause with "AND" or "OR".</remarks>
		/// /// <returns>Returns a TList of <see cref="Manufacturer"/>.</returns>
		public override TList<Manufacturer> Find(string whereClause, int start, int pageLength, out int totalCount)
		{ 
		
			SecurityContext.IsAuthorized("Find");
				
			TList<Manufacturer> list = null;
			totalCount = -1;
			TransactionManager transactionManager = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// The whereClause text goes to the provider as it stands. Building it from user
				// input places the burden of escaping on the caller.
				list = ConnectionScope.Current.DataProvider.ManufacturerProvider.Find(transactionManager, whereClause, start, pageLength, out totalCount);
			}
			catch(Exception ex)
			{
				if( transactionManager != null && transactionManager.IsOpen )
					transactionManager.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return list;
		}

		
		/// <summary>
		///	Find rows from the datasource.
		/// </summary>
		/// <param name="parameters">
		/// <remarks>A SqlFilterParameterCollection instance</remarks>
		/// </param>
		public virtual TList<Manufacturer> Find(SqlFilterParameterCollection parameters)
		{
			// A null orderBy leaves the row order to the provider.
			return Find(parameters, null);
		}

		/// <summary>
		///	Find rows from the datasource based on SQL WHERE clause and a custom sorting order.
		/// </summary>
		/// <param name="parameters">
		///<remarks>A SqlFilterParameterCollection instance</remarks>
		/// </param>
		///<remarks>The values specified in the orderBy string must contain valid database column names. The order has a syntax of and meaning like the SQL ORDER BY clause. 
		///For example, " OrderByColumn1 ASC | DESC  [ OrderByColumn2 ASC | DESC ]..." </remarks>
		public virtual TList<Manufacturer> Find(SqlFilterParameterCollection parameters, string orderBy)
		{
			// The local count is set to 0 here, but the called overload resets it to -1 before
			// reading. The value it ends with comes from the provider or stays -1 on failure.
			int totalCount = 0;
			return Find(parameters, orderBy, 0, ManufacturerServiceBase.defaultMaxRecords, out totalCount);
		}
		
		/// <summary>
		/// Find rows from the datasource.
		/// </summary>
		/// <param name="parameters">
		/// <remarks>A SqlFilterParameterCollection instance</remarks>
		/// </param>
		///<remarks>The values specified in the orderBy string must contain valid database column names. The order has a syntax of and meaning like the SQL ORDER BY clause. 
		///For example, " OrderByColumn1 ASC | DESC  [ OrderByColumn2 ASC | DESC ]..." </remarks>
		/// <param name="start">Row number at which to start reading.
		///	The number is 0-based.</param>
		///	<param name="pageLength">Number of rows to return.</param>		
		/// <param name="count">Number of rows in the DataSource (out parameter).</param>
		/// <returns>Returns a TList of <see cref="Manufacturer"/>.</returns>
		public virtual TList<Manufacturer> Find(SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{ 
		
			SecurityContext.IsAuthorized("Find");
			
			TransactionManager transactionManager = null;
			TList<Manufacturer> list = null;
			count = -1;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// The filter parameters travel separately from orderBy. orderBy is still raw text
				// and must name valid columns.
				list = ConnectionScope.Current.DataProvider.ManufacturerProvider.Find(transactionManager, parameters, orderBy, start, pageLength, out count);
			}
			catch(Exception ex)
			{
				if( transactionManager != null && transactionManager.IsOpen )
					transactionManager.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return list;
		}
		
		#endregion
		
		
		#region Insert
		
		/// <summary>
		/// Inserts a <see cref="Manufacturer"/> object.
		/// </summary>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Insert)]
		public override bool Insert(Manufacturer entity)
		{
			SecurityContext.IsAuthorized("Insert");
		
			// Validation runs before any transaction is opened. An invalid entity throws
			// EntityNotValidException carrying entity.Error and never reaches the database.
			if ( !entity.IsValid )
				throw new EntityNotValidException(entity, "Insert", entity.Error);
			
			TransactionManager transactionManager = null;
			bool result = false;
			try
			{
				// HasTransaction is read before ValidateOrCreateTransaction runs, so it shows
				// whether a transaction existed before this call. When it is true, the caller's
				// scope owns that transaction and commits it, and this method does not. When it is
				// false, the transaction was created here and must be committed below, or the
				// insert is never made durable.
				bool mustCommit = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				result = ConnectionScope.Current.DataProvider.ManufacturerProvider.Insert(transactionManager, entity);	
				// The commit happens only when the transaction was created by this call. If a
				// caller's transaction wraps this call, committing here would end it too early and
				// split the caller's unit of work.
				if( !mustCommit && transactionManager != null && transactionManager.IsOpen )
					transactionManager.Commit();
			}
			catch(Exception ex)
			{
				// Rollback is guarded because the exception may come from
				// ValidateOrCreateTransaction itself, before any transaction exists. It may also
				// come after the transaction has already closed. When the transaction belongs to
				// an enclosing scope, this rollback undoes the caller's earlier work as well, not
				// just this insert.
				if( transactionManager != null && transactionManager.IsOpen )
					transactionManager.Rollback();
				// HandleException applies the policy named in layerExceptionPolicy. When it
				// returns true, the bare throw rethrows the original exception with its stack
				// trace intact. When it returns false, the exception is swallowed and the method
				// returns its default result.
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			// This is false both when the provider reports no insert and when a handled exception
			// was swallowed. Callers cannot tell the two cases apart from the return value alone.
			return result;
		}
		
		/// <summary>
		/// Inserts a TList of <see cref="Manufacturer"/> instances.
		/// </summary>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Insert)]
		public virtual TList<Manufacturer> Insert(TList<Manufacturer> entityCollection)
		{
			SecurityContext.IsAuthorized("Insert");
		
			// One invalid entity fails the whole collection before anything is written. No partial
			// insert occurs at this stage.
			if (!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList(entityCollection));
			
			TransactionManager transactionManager = null;
			try
			{
				bool mustCommit = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				
				// All entities are inserted in the same transaction. Unless the exception policy
				// swallows the failure, one failure rolls back the whole collection.
				ConnectionScope.Current.DataProvider.ManufacturerProvider.Insert(transactionManager, entityCollection);	
				if( !mustCommit && transactionManager != null && transactionManager.IsOpen )
					transactionManager.Commit();
			}
			catch(Exception ex)
			{
				if( transactionManager != null && transactionManager.IsOpen )
					transactionManager.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			// This returns the same collection instance that was passed in, not a fresh read. On a
			// swallowed failure the collection is still returned, so a non-null result does not
			// prove the write succeeded.
			return entityCollection;
		}

		#endregion
		
		#region Update
		
	
		
		/// <summary>
		/// Updates an existing row in the datasource with the structure using the original supplied <see cref="Manufacturer"/> structure.
		/// </summary>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update)]
		public override bool Update(Manufacturer entity)
		{
			SecurityContext.IsAuthorized("Update");
		
			if ( !entity.IsValid )
				throw new EntityNotValidException(entity, "Update", entity.Error);
			
			TransactionManager transactionManager = null;
			bool result = false;
			try
			{
				bool mustCommit = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				// The result is whatever the provider reports for the update. It is also false
				// when a handled exception was swallowed.
				result = ConnectionScope.Current.DataProvider.ManufacturerProvider.Update(transactionManager, entity);
				if( !mustCommit && transactionManager != null && transactionManager.IsOpen )
					transactionManager.Commit();
			}
			catch(Exception ex)
			{
				if( transactionManager != null && transactionManager.IsOpen )
					transactionManager.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			return result;
		}

		
		
		/// <summary>
		/// Updates a list of <see cref="Manufacturer"/> instances.
		/// </summary>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update)]
		public virtual TList<Manufacturer> Update(TList<Manufacturer> entityCollection)
		{
			SecurityContext.IsAuthorized("Update");
		
			if (!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList(entityCollection));
			
			TransactionManager transactionManager = null;
			try
			{
				bool mustCommit = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();

				// The provider's per-entity results are discarded. Only an exception signals a
				// failed row.
				ConnectionScope.Current.DataProvider.ManufacturerProvider.Update(transactionManager, entityCollection);        

				if( !mustCommit && transactionManager != null && transactionManager.IsOpen )
					transactionManager.Commit();
			}
			catch(Exception ex)
			{
				if( transactionManager != null && transactionManager.IsOpen )
					transactionManager.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return entityCollection;
		}

		#endregion

		#region Save
		
		/// <summary>
		/// Save an instance of the <see cref="Manufacturer"/> class.
		/// </summary>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update)]
		public override Manufacturer Save(Manufacturer entity)
		{
			SecurityContext.IsAuthorized("Save");
		
			if ( !entity.IsValid )
				throw new EntityNotValidException(entity, "Save", entity.Error);
				
			TransactionManager transactionManager = null;
			try
			{
				bool mustCommit = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				
				// The provider decides whether this is an insert, update or delete. The same
				// instance is returned whether or not the save succeeded.
				ConnectionScope.Current.DataProvider.ManufacturerProvider.Save(transactionManager, entity);			
				if( !mustCommit && transactionManager != null && transactionManager.IsOpen )
					transactionManager.Commit();
			}
			catch(Exception ex)
			{
				if( transactionManager != null && transactionManager.IsOpen )
					transactionManager.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			return entity;
		}
		
		/// <summary>
		/// Saves a list of <see cref="Manufacturer"/> instances.
		/// </summary>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update)]
		public virtual TList<Manufacturer> Save(TList<Manufacturer> entityCollection)
		{
			SecurityContext.IsAuthorized("Save");    
			
			if (!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList(entityCollection));
			
			TransactionManager transactionManager = null;
			try
			{
				bool mustCommit = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				
				// The whole list is saved inside one transaction, so a failure rolls back every
				// entity in it unless the transaction belongs to the caller.
				ConnectionScope.Current.DataProvider.ManufacturerProvider.Save(transactionManager, entityCollection);
				
				if( !mustCommit && transactionManager != null && transactionManager.IsOpen )
					transactionManager.Commit();
			}
			catch(Exception ex)
			{
				if( transactionManager != null && transactionManager.IsOpen )
					transactionManager.Rollback();

				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			return entityCollection;
		}
		#endregion 
		
		#region Delete Methods
		
		
		/// <summary>
		/// Deletes an <see cref="Manufacturer"/> object from the database.
		/// </summary>
		/// <param name="entity">The <see cref="Manufacturer"/> instance to delete.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Delete)]
		public override bool Delete(Manufacturer entity)
		{
			SecurityContext.IsAuthorized("Delete");
		
			// Even a delete requires the entity to pass validation. An entity with field errors
			// throws here instead of being deleted. Use Delete(int) to delete by ID alone.
			if ( !entity.IsValid )
				throw new EntityNotValidException(entity, "Delete", entity.Error);
			
			TransactionManager transactionManager = null;
			bool result = false;
			try
			{
				bool mustCommit = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				result = ConnectionScope.Current.DataProvider.ManufacturerProvider.Delete(transactionManager, entity);				
				if( !mustCommit && transactionManager != null && transactionManager.IsOpen )
					transactionManager.Commit();
			}
			catch(Exception ex)
			{
				if( transactionManager != null && transactionManager.IsOpen )
					transactionManager.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			return result;
		}
			
		/// <summary>
		/// Deletes a list of <see cref="Manufacturer"/> instances.
		/// </summary>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Delete)]
		public virtual TList<Manufacturer> Delete(TList<Manufacturer> entityCollection)
		{			
			SecurityContext.IsAuthorized("Delete");
		
			if (!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList(entityCollection));
			
			TransactionManager transactionManager = null;
			try
			{
				bool mustCommit = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();

				ConnectionScope.Current.DataProvider.ManufacturerProvider.Delete(transactionManager, entityCollection);

				if( !mustCommit && transactionManager != null && transactionManager.IsOpen )
					transactionManager.Commit();
			}
			catch(Exception ex)
			{
				if( transactionManager != null && transactionManager.IsOpen )
					transactionManager.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			return entityCollection;
		}		
		
		
		/// <summary>
		/// Deletes an <see cref="Manufacturer"/> object from the database using its composite primary key.
		/// </summary>
		/// <param name="key"><see cref="ManufacturerKey"/> composite primary key</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public bool Delete(ManufacturerKey key)
		{
			// A delete by key skips entity validation, because only the ID is passed on.
			return Delete(key.M_manufacturerID);
		}
		
		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="m_manufacturerID"></param>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <returns>Returns true if operation suceeded.</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Delete)]
		public virtual bool Delete(int m_manufacturerID)
		{
			SecurityContext.IsAuthorized("Delete");
		
			bool result = false;
			TransactionManager transactionManager = null;
			try
			{
				bool mustCommit = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				
				// The result is the provider's report for this ID. It is false if no row matched
				// or a handled exception was swallowed.
				result = ConnectionScope.Current.DataProvider.ManufacturerProvider.Delete(transactionManager, m_manufacturerID);
				if( !mustCommit && transactionManager != null && transactionManager.IsOpen )
					transactionManager.Commit();
			}
			catch(Exception ex)
			{
				if( transactionManager != null && transactionManager.IsOpen )
					transactionManager.Rollback();

				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}

			return result;
		}
		
		#endregion Delete Methods
		
		#region DeepLoad
		
		/// <summary>
		///	Deep Loads the <see cref="Manufacturer"/> object with criteria based on the child 
		///	property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		///	Use this method to load a property collection of a certain type and have repopulated 
		///	property collections for all the children as well.
		///	The <see cref="DeepLoadType"/> enumeration lets you specify whether you want to 
		/// <see cref="DeepLoadType.IncludeChildren">include</see> or
		/// <see cref="DeepLoadType.ExcludeChildren">exclude</see> the types listed in the Type Array.
		/// </remarks>
		/// <param name="m_manufacturerID">Primary Key</param>
		/// <param name="deep">
		/// Boolean value. If true, will do a deepload (Load child and grandchild)
		/// Otherwise only the next level is loaded (child is loaded but not grandchild).
		/// </param>
		/// <param name="deepLoadType">
		/// The <see cref="DeepLoadType"/> method used for loading the object.
		/// </param> 
		/// <param name="childTypes">
		/// Array of <see cref="System.Type"/> specifying which child types should be excluded 
		/// or included in the deep loading operation.
		/// </param>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual Manufacturer DeepLoadByM_manufacturerID(int m_manufacturerID, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoadByM_manufacturerID");
			
			// This reads whether a transaction already exists, but the value is not used
			// afterwards. The loads below manage their own transaction handling.
			bool mustCommit = ConnectionScope.Current.HasTransaction;
		
			// The row is fetched through GetByM_manufacturerID. That call carries its own
			// authorization check and failure handling, so a swallowed error there gives null
			// here.
			Manufacturer entity = GetByM_manufacturerID(m_manufacturerID);

			// Children are loaded only when the row was found. A missing ID returns null without
			// calling DeepLoad.
			if ( entity != null)
				DeepLoad(entity, deep, deepLoadType, childTypes);
				
			return entity;
		}

		/// <summary>
		///	Deep Loads the <see cref="Manufacturer"/> object with criteria based on the child 
		///	property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		///	Use this method to load a property collection of a certain type and have repopulated 
		///	property collections for all the children as well.
		///	The <see cref="DeepLoadType"/> enumeration lets you specify whether you want to 
		///	<see cref="DeepLoadType.IncludeChildren">include</see> or
		/// <see cref="DeepLoadType.ExcludeChildren">exclude</see> the types listed in the Type Array.
		/// </remarks>
		/// <param name="entity">The instance of the <see cref="Manufacturer"/> class to deep load.</param>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual void DeepLoad(Manufacturer entity)
		{
			// The defaults are ExcludeChildren with an empty type list, so no child type is
			// excluded, and deep is false, so one level is loaded.
			DeepLoad(entity, false, DeepLoadType.ExcludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		///	Deep Loads the <see cref="Manufacturer"/> object with criteria based on the child 
		///	property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		///	Use this method to load a property collection of a certain type and have repopulated 
		///	property collections for all the children as well.
		///	The <see cref="DeepLoadType"/> enumeration lets you specify whether you want to 
		///	<see cref="DeepLoadType.IncludeChildren">include</see> or
		/// <see cref="DeepLoadType.ExcludeChildren">exclude</see> the types listed in the Type Array.
		/// </remarks>
		/// <param name="entity">The instance of the <see cref="Manufacturer"/> class to deep load.</param>
		/// <param name="deep">
		/// Boolean value. If true, will do a deepload (Load child and grandchild)
		/// Otherwise only the next level is loaded (child is loaded but not grandchild).
		/// </param>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual void DeepLoad(Manufacturer entity, bool deep)
		{
			DeepLoad(entity, deep, DeepLoadType.ExcludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		///	Deep Loads the <see cref="Manufacturer"/> object with criteria based on the child 
		///	property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		///	Use this method to load a property collection of a certain type and have repopulated 
		///	property collections for all the children as well.
		///	The <see cref="DeepLoadType"/> enumeration lets you specify whether you want to 
		///	<see cref="DeepLoadType.IncludeChildren">include</see> or
		/// <see cref="DeepLoadType.ExcludeChildren">exclude</see> the types listed in the Type Array.
		/// </remarks>
		/// <param name="entity">The instance of the <see cref="Manufacturer"/> class to deep load.</param>
		/// <param name="deep">
		/// Boolean value. If true, will do a deepload (Load child and grandchild)
		/// Otherwise only the next level is loaded (child is loaded but not grandchild).
		/// </param>
		/// <param name="deepLoadType">
		/// The <see cref="DeepLoadType"/> method used for loading the object.
		/// </param> 
		/// <param name="childTypes">
		/// Array of <see cref="System.Type"/> specifying which child types should be excluded 
		/// or included in the deep loading operation.
		/// </param>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual void DeepLoad(Manufacturer entity, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
        {
            SecurityContext.IsAuthorized("DeepLoad");
		
			TransactionManager transactionManager = null;
			
			try
			{
				// Deep loading is a read, so it uses noTranByDefault and never commits. Entities
				// are filled in place, and a swallowed failure can leave them partly loaded.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				ConnectionScope.Current.DataProvider.ManufacturerProvider.DeepLoad(transactionManager, entity, deep, deepLoadType, childTypes);
			}
			catch(Exception ex)
			{
				if( transactionManager != null && transactionManager.IsOpen )
					transactionManager.Rollback();

				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
		}
		
		/// <summary>
		///	Deep Loads the <see cref="Manufacturer"/> object with criteria based on the child 
		///	property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		///	Use this method to load a property collection of a certain type and have repopulated 
		///	property collections for all the children as well.
		///	The <see cref="DeepLoadType"/> enumeration lets you specify whether you want to 
		///	<see cref="DeepLoadType.IncludeChildren">include</see> or
		/// <see cref="DeepLoadType.ExcludeChildren">exclude</see> the types listed in the Type Array.
		/// </remarks>
		/// <param name="entityCollection">The <see cref="TList{Manufacturer}"/> collection of <c>Manufacturer</c> instances to deep load.</param>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<Manufacturer> entityCollection)
		{
			DeepLoad(entityCollection, false, DeepLoadType.ExcludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		///	Deep Loads the <see cref="Manufacturer"/> object with criteria based on the child 
		///	property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		///	Use this method to load a property collection of a certain type and have repopulated 
		///	property collections for all the children as well.
		///	The <see cref="DeepLoadType"/> enumeration lets you specify whether you want to 
		///	<see cref="DeepLoadType.IncludeChildren">include</see> or
		/// <see cref="DeepLoadType.ExcludeChildren">exclude</see> the types listed in the Type Array.
		/// </remarks>
		/// <param name="entityCollection">The <see cref="TList{Manufacturer}"/> collection of <c>Manufacturer</c> instances to deep load.</param>
		/// <param name="deep">
		///	Boolean value. If true, will do a deepload (Load child and grandchild)
		/// Otherwise only the next level is loaded (child is loaded but not grandchild).
		/// </param>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<Manufacturer> entityCollection, bool deep)
		{
			DeepLoad(entityCollection, deep, DeepLoadType.ExcludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		///	Deep Loads the <see cref="Manufacturer"/> object with criteria based on the child 
		///	property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		///	Use this method to load a property collection of a certain type and have repopulated 
		///	property collections for all the children as well.
		///	The <see cref="DeepLoadType"/> enumeration lets you specify whether you want to 
		///	<see cref="DeepLoadType.IncludeChildren">include</see> or
		/// <see cref="DeepLoadType.ExcludeChildren">exclude</see> the types listed in the Type Array.
		/// </remarks>
		/// <param name="entityCollection">The <see cref="TList{Manufacturer}"/> collection of <c>Manufacturer</c> instances to deep load.</param>
		/// <param name="deep">
		///	Boolean value. If true, will do a deepload (Load child and grandchild)
		/// Otherwise only the next level is loaded (child is loaded but not grandchild).
		/// </param>
		/// <param name="deepLoadType">
		/// The <see cref="DeepLoadType"/> method used for loading the object.
		/// </param> 
		/// <param name="childTypes">
		/// Array of <see cref="System.Type"/> specifying which child types should be excluded 
		/// or included in the deep loading operation.
		/// </param>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<Manufacturer> entityCollection, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
        {
            SecurityContext.IsAuthorized("DeepLoad");
		
			TransactionManager transactionManager = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// The collection is filled in place. No list is returned, so callers read the
				// results from the instances they passed in.
				ConnectionScope.Current.DataProvider.ManufacturerProvider.DeepLoad(transactionManager, entityCollection, deep, deepLoadType, childTypes);
			}
			catch(Exception ex)
			{
				if( transactionManager != null && transactionManager.IsOpen )
					transactionManager.Rollback();

				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
		}
		#endregion DeepLoad

		#region DeepSave
		/// <summary>
		///	Deep Save the entire object graph of the <see cref="Manufacturer"/> object with criteria based on the child 
		///	property collections only N Levels Deep based on the <see cref="DeepSaveType"/>.
		/// </summary>
		/// <param name="entity">The <see cref="Manufacturer"/> instance to deep Save.</param>
		/// <remarks>
		///	Use this method to Save a property collection of a certain type and have repopulated 
		///	property collections for all the children as well.
		///	The <see cref="DeepSaveType"/> enumeration lets you specify whether you want to 
		///	<see cref="DeepSaveType.IncludeChildren">include</see> or
		/// <see cref="DeepSaveType.ExcludeChildren">exclude</see> the types listed in the Type Array.
		/// </remarks>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update)]
		public override bool DeepSave(Manufacturer entity)
		{
			// ExcludeChildren with no types excludes nothing, so every child collection on the
			// entity graph is saved.
			return DeepSave(entity, DeepSaveType.ExcludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		///	Deep Save the entire object graph of the <see cref="Manufacturer"/> object with criteria based on the child 
		///	property collections only N Levels Deep based on the <see cref="DeepSaveType"/>.
		/// </summary>
		/// <param name="entity">The <see cref="Manufacturer"/> instance to deep save.</param>
		/// <param name="deepSaveType">
		/// The <see cref="DeepSaveType"/> method used for saving the object.
		/// </param> 
		/// <param name="childTypes">
		/// Array of <see cref="Type"/> specifying which child types should be excluded 
		/// or included in the deep loading operation.
		/// </param>
		/// <remarks>
		///	Use this method to Save a property collection of a certain type and have repopulated 
		///	property collections for all the children as well.
		///	The <see cref="DeepSaveType"/> enumeration lets you specify whether you want to 
		///	<see cref="DeepSaveType.IncludeChildren">include</see> or
		/// <see cref="DeepSaveType.ExcludeChildren">exclude</see> the types listed in the Type Array.
		/// </remarks>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update)]
		public override bool DeepSave(Manufacturer entity, DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			
			// Unlike Save, this exception carries no error text from the entity.
			if ( !entity.IsValid )
				throw new EntityNotValidException(entity, "DeepSave");
				
			bool result = false;
			TransactionManager transactionManager = null;
			
			try
			{
				bool mustCommit = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				
				// The whole object graph is written in a single transaction. If any part fails,
				// the rollback covers the parent and all children saved so far.
				result = ConnectionScope.Current.DataProvider.ManufacturerProvider.DeepSave(transactionManager, entity, deepSaveType, childTypes);
				if( !mustCommit && transactionManager != null && transactionManager.IsOpen )
					transactionManager.Commit();
			}
			catch(Exception ex)
			{
				if( transactionManager != null && transactionManager.IsOpen )
					transactionManager.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			return result;
		}
		
		/// <summary>
		///	Deep Save the entire object graph of the <see cref="Manufacturer"/> object with criteria based on the child 
		///	property collections only N Levels Deep based on the <see cref="DeepSaveType"/>.
		/// </summary>
		/// <param name="entityCollection">The collection of <see cref="Manufacturer"/> instances to deep save.</param>
		/// <remarks>
		///	Use this method to Save a property collection of a certain type and have repopulated 
		///	property collections for all the children as well.
		///	The <see cref="DeepSaveType"/> enumeration lets you specify whether you want to 
		///	<see cref="DeepSaveType.IncludeChildren">include</see> or
		/// <see cref="DeepSaveType.ExcludeChildren">exclude</see> the types listed in the Type Array.
		/// </remarks>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update)]
		public virtual bool DeepSave(TList<Manufacturer> entityCollection)
		{
			return DeepSave(entityCollection, DeepSaveType.ExcludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		///	Deep Save the entire object graph of the <see cref="Manufacturer"/> object with criteria based on the child 
		///	property collections only N Levels Deep based on the <see cref="DeepSaveType"/>.
		/// </summary>
		/// <param name="entityCollection">The collection of <see cref="Manufacturer"/> instances to deep save.</param>
		/// <param name="deepSaveType">
		/// The <see cref="DeepSaveType"/> method used for saving the object.
		/// </param> 
		/// <param name="childTypes">
		/// Array of <see cref="Type"/> specifying which child types should be excluded 
		/// or included in the deep loading operation.
		/// </param>
		/// <remarks>
		///	Use this method to Save a property collection of a certain type and have repopulated 
		///	property collections for all the children as well.
		///	The <see cref="DeepSaveType"/> enumeration lets you specify whether you want to 
		///	<see cref="DeepSaveType.IncludeChildren">include</see> or
		/// <see cref="DeepSaveType.ExcludeChildren">exclude</see> the types listed in the Type Array.
		/// </remarks>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update)]
		public override bool DeepSave(TList<Manufacturer> entityCollection, DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			
			if ( !entityCollection.IsValid )
				throw new EntityNotValidException(entityCollection, "DeepSave");
			
			
			bool result = false;
			TransactionManager transactionManager = null;
			
			try
			{
				bool mustCommit = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();

				// All entities and their children share one transaction, so one failure anywhere
				// rolls back the whole set unless the transaction belongs to the caller.
				result = ConnectionScope.Current.DataProvider.ManufacturerProvider.DeepSave(transactionManager, entityCollection, deepSaveType, childTypes);

				if( !mustCommit && transactionManager != null && transactionManager.IsOpen )
					transactionManager.Commit();

			}
			catch(Exception ex)
			{
				if( transactionManager != null && transactionManager.IsOpen )
					transactionManager.Rollback();
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;

			}
			
			return result;
		}
		#endregion DeepSave
		
		#region Exception Handling
		/// <summary>
		/// This policy name is looked up in the Enterprise Library configuration. Its rules decide
		/// whether each exception caught in this class is rethrown or swallowed.
		/// </summary>
		private static readonly string layerExceptionPolicy = "NoneExceptionPolicy";
		/// <summary>
		/// Setting this to true would change how every read in this class gets its transaction.
		/// </summary>
		private static readonly bool noTranByDefault = false;
		/// <summary>
		/// This is the row cap for every overload that takes no paging arguments. Raising it
		/// increases the memory and query cost of those calls, and of GetTotalItems too, even
		/// though GetTotalItems uses only the count.
		/// </summary>
		private static readonly int defaultMaxRecords = 10000;
		#endregion
		
	} // End class
	
}
