#region 

using System;
using System.Data;
using System.Collections.Generic;
using System.Web;
using Obrefen.CWW.DiscoveryDb;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
#endregion

namespace Obrefen.CWW.DiscoveryDb.Services
{
	/// <summary>
	///		The <see cref="EventsServiceBase "/> class defines the base implementation of a class
	///		that will add business logic to the methods defined in the inherited <see cref="EventsService"/> class.
	/// </summary>
	[System.ComponentModel.DataObject(),CLSCompliant(true)]
	public class EventsServiceBase : ServiceBase<Events, EventsKey>
	{				
		#region Static Factory Methods
	
		/// <summary>
		/// Method to create a new object.		
		/// This function is aware of columns have default values that are 
		///  passed to the save method.
		/// </summary>
		/// <returns>A new entity.</returns>
		public static Events CreateEvents(string ev_Method, string ev_Class, string ev_Interface, string ev_Assembly, string ev_Applicability, bool ev_Disabled, bool ev_LiveDevicesOnly)
		{
			Events entity = new Events();
			entity.Ev_Method = ev_Method;
			entity.Ev_Class = ev_Class;
			entity.Ev_Interface = ev_Interface;
			entity.Ev_Assembly = ev_Assembly;
			entity.Ev_Applicability = ev_Applicability;
			entity.Ev_Disabled = ev_Disabled;
			entity.Ev_LiveDevicesOnly = ev_LiveDevicesOnly;
			return entity;
		}				
		
		/// <summary>
		/// Gets the security context for this entity.
		/// </summary>
		/// <value>The security context for this entity.</value>
		public static SecurityContext<Obrefen.CWW.DiscoveryDb.Entities.Events> SecurityContext
		{
			get
			{
				return _securityContext;
			}
		}
		
		#endregion Static Factory Methods

		#region Strongly Typed Methods
		
		/// <summary>
		///		Gets an <see cref="Obrefen.CWW.DiscoveryDb.Entities.Events"/> object from the DataSource based on its primary key.
		/// </summary>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, false)]
		public override Events Get(EventsKey key)
		{
			return GetByEv_primKey(key.Ev_primKey);			
		}					
						
		/// <summary>
		///		Gets an <see cref="Events"/> object from the DataSource by Ev_primKey in an efficient manner.
		/// </summary> 
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, false)]
		public virtual Events GetByEv_primKey(int ev_primKey)
		{
			int count = -1;
			// The key lookup goes through the paged overload; the count it produces is not
			// returned to the caller.
			return GetByEv_primKey(ev_primKey, 0, defaultMaxRecords, out count);
		}
		
		/// <summary>
		///		Gets an <see cref="Events"/> object from the DataSource by Ev_primKey in an efficient manner.
		/// </summary> 
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, false)]
		public virtual Events GetByEv_primKey(int ev_primKey, int start, int pageLength, out int totalCount)
		{
			// Authorization runs before any connection is opened, so a refused caller never
			// reaches the data provider.
			SecurityContext.IsAuthorized("GetByEv_primKey");

			// totalCount stays -1 when the provider call fails and the exception policy does not
			// rethrow, which callers can use to tell a failure from an empty result.
			totalCount = -1;
			Events entity = null;
			TransactionManager tm = null;
			try
			{
				// open the connection
				tm = ConnectionScope.ValidateOrCreateTransaction(NO_TRAN_BY_DEFAULT);
				// pulls the entity from the database
				entity = ConnectionScope.Current.DataProvider.EventsProvider.GetByEv_primKey(tm, ev_primKey, start, pageLength, out totalCount);
			}
			catch (System.Exception exp)
			{
				// try to rollback the transaction
				// if there was error ROLLUP change
				if (tm != null && tm.IsOpen) tm.Rollback();
				// exception fix action
				// log this exception 
				// wrap it and rethrow
				if(DomainUtil.HandleException(exp, _layerExceptionPolicy))
					throw;
			}
			// Null either when no row matches the key or when a swallowed failure occurred.
			return entity;
		}
		
		/// <summary> 
		///		Gets a <see cref="Obrefen.CWW.DiscoveryDb.Entities.TList{Events}"/> object which contains all <see cref="Obrefen.CWW.DiscoveryDb.Entities.Events"/> objects. 
		/// </summary>
		/// <returns>A <see cref="Obrefen.CWW.DiscoveryDb.Entities.TList{Events}"/> object.</returns>
		public override TList<Events> GetAll()
		{
			int count = -1;
			// Reads from row 0 up to defaultMaxRecords rows; the total count is dropped.
			return GetAll(0, defaultMaxRecords, out count);
		}

		/// <summary> 
		///		Gets a <see cref="Obrefen.CWW.DiscoveryDb.Entities.TList{Events}"/> object which contains all rows in the DataSource up to the total count. 
		/// </summary>
		/// <returns>A <see cref="Obrefen.CWW.DiscoveryDb.Entities.TList{Events}"/> object.</returns>
		public virtual TList<Events> GetAll(int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetAll");

			TList<Events> entityList = null;
			totalCount = -1;
			TransactionManager tm = null;
			
			try
			{
				// open the connection
				tm = ConnectionScope.ValidateOrCreateTransaction(NO_TRAN_BY_DEFAULT);
				// pulls the entity from the database
				entityList = ConnectionScope.Current.DataProvider.EventsProvider.GetAll(tm, start, pageLength, out totalCount);				
			}
			catch (System.Exception exp)
			{
				// log this exception 
				// wrap it and rethrow
				// try to rollback the transaction
				// if there was error ROLLUP change
				if (tm != null && tm.IsOpen) tm.Rollback();
				// exception fix action
				if(DomainUtil.HandleException(exp, _layerExceptionPolicy))
					throw;
			}		
			
			return entityList;
		}
		

		/// <summary>
		///		Gets paged set of  <see cref="Obrefen.CWW.DiscoveryDb.Entities.TList{Events}"/> related records based on a filter and order by clauses with a count of records returned.
		/// </summary>
		/// <returns>Returns a paged collection of <see cref="Obrefen.CWW.DiscoveryDb.Entities.TList{Events}"/> class.</returns>
		/// <remarks>
		/// Records are returned in "chunks". It will rerieve the number of records based on the page length
		/// that start at the designated record. "totalCount" will return the total number of records in the database.
		/// Use <see cref="GetPaged(out int totalCount)"/> to get all records in table.
		/// </remarks>
		public virtual Obrefen.CWW.DiscoveryDb.Entities.TList<Events> GetPaged(int start, int pageLength, out int totalCount)
		{
			// Null filter and null ordering ask for every row, paged from start for pageLength
			// rows.
			return GetPaged(null, null, start, pageLength, out totalCount);
		}

		/// <summary>
		///		Gets paged set of <see cref="Obrefen.CWW.DiscoveryDb.Entities.TList{Events}"/> related records based on a filter and order by clauses with a count of records returned.
		/// </summary>
		/// <returns>Returns a paged collection of <see cref="Obrefen.CWW.DiscoveryDb.Entities.TList{Events}"/> class.</returns>
		/// <remarks>
		/// Records are returned in "chunks". It will retrieve the number of records based on the page length
		/// from the first record in the collection. "totalCount" will return the total number of records in the database.
		/// Use <see cref="GetPaged(out int totalCount)"/> to get all the records in table.
		/// </remarks>
		public virtual Obrefen.CWW.DiscoveryDb.Entities.TList<Events> GetPaged(out int totalCount)
		{
			// Starts at row 0 and is capped at defaultMaxRecords, so "all records" means at most
			// 10000.
			return GetPaged(null, null, 0, defaultMaxRecords, out totalCount);
		}

		/// <summary>
		///		Gets paged set of  <see cref="Obrefen.CWW.DiscoveryDb.Entities.TList{Events}"/> related records based on a filter and order by clauses with a count of records returned.
		/// </summary>
		/// <returns>Returns a paged collection of <see cref="Obrefen.CWW.DiscoveryDb.Entities.TList{Events}"/> class.</returns>
		/// <remarks>
		/// Records are returned in "chunks". It will rerieve the number of records based on the page length
		/// that start at the designated record. "totalCount" will return the total number of records in the database.
		/// This method uses a where clause that follows ADO.NET 2.0 convention, with @ meaning the parameter to be
		/// replaced in the connection configuraiton provider files.
		/// </remarks>
		public override TList<Events> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetPaged");

			TList<Events> entityList = null;
			totalCount = -1;
			TransactionManager tm = null;
			try
			{
				// open the connection
				tm = ConnectionScope.ValidateOrCreateTransaction(NO_TRAN_BY_DEFAULT);
				// pulls the entity from the database
				entityList = ConnectionScope.Current.DataProvider.EventsProvider.GetPaged(tm, whereClause, orderBy, start, pageLength, out totalCount);
			}
			catch (System.Exception exp)
			{
				// log this exception 
				// wrap it and rethrow
				// try to rollback the transaction
				// if there was error ROLLUP change
				if (tm != null && tm.IsOpen) tm.Rollback();
				// exception fix action
				if(DomainUtil.HandleException(exp, _layerExceptionPolicy))
					throw;
			}
			return entityList;
		} 
		
		/// <summary>
		///	Used for GetTotalItems
		/// </summary>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// The returned page is discarded; only the count filled in by GetPaged is used, and it
			// stays -1 if the exception policy swallows a failure.
			GetPaged(whereClause, null, 0, defaultMaxRecords, out totalCount);			
			return totalCount;
		}
		
		/// <summary>
		/// Find by DynamicParameters
		/// </summary>
		/// <param name="whereClause">A valid SQL filter that follows ADO.NET 2.0 format with named parameters.</param>
		/// <returns>A <see cref="Obrefen.CWW.DiscoveryDb.Entities.TList{EventsColumn}"/> instance that defines entity events</returns>
		public virtual TList<Events> Find(string whereClause)
		{
			int count = -1;
			// Filter-only search is capped at defaultMaxRecords rows starting from row 0.
			return Find(whereClause, 0, defaultMaxRecords, out count);
		}

		/// <summary>
		/// Finds by DynamicParameters
		/// </summary>
		/// <param name="whereClause">A valid SQL filter that follows ADO.NET 2.0 format with named parameters.</param>
		/// <returns>A <see cref="Obrefen.CWW.DiscoveryDb.Entities.TList{EventsColumn}"/> instance that defines entity events</returns>
		public override TList<Events> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("Find");
            
			TList<Events> entityList = null;
			TransactionManager tm = null;
			totalCount = -1;
			try
			{
				// open the connection
				tm = ConnectionScope.ValidateOrCreateTransaction(NO_TRAN_BY_DEFAULT);
				// pulls the entity from the database
				entityList = ConnectionScope.Current.DataProvider.EventsProvider.Find(tm, whereClause, start, pageLength, out totalCount);
			}
			catch (System.Exception exp)
			{
				// log this exception 
				// wrap it and rethrow
				// try to rollback the transaction
				// if there was error ROLLUP change
				if (tm != null && tm.IsOpen) tm.Rollback();
				// exception fix action
				if(DomainUtil.HandleException(exp, _layerExceptionPolicy))
					throw;
			}
			return entityList;
		}

		/// <summary>
		/// Find by DynamicParameters
		/// </summary>
		/// <param name="parameters">A valid SQL filter that follows ADO.NET 2.0 format with named parameters.</param>
		/// <returns>A <see cref="Obrefen.CWW.DiscoveryDb.Entities.TList{Events}"/> instance that defines entity events</returns>
		public virtual TList<Events> Find(SqlFilterParameterCollection parameters)
		{
			// The cast to string picks the overload that takes an ordering string rather than any
			// other two-argument Find.
			return Find(parameters, (string)null);			
		}
			
		/// <summary>
		/// Find by DynamicParameters and sort specified with <paramref name="orderBy"/>.
		/// </summary>		
		/// <param name="parameters">A valid SQL filter that follows ADO.NET 2.0 format with named parameters.</param>
		/// <param name="orderBy">
		/// A SQL ORDER BY statement which only contains the columns to order, 
		/// this method automatic appends a 'ORDER BY' literal.
		/// </param>
		public virtual TList<Events> Find(SqlFilterParameterCollection parameters, string orderBy)
		{
			int count;
			// No ordering-free row cap is applied; the search is capped at defaultMaxRecords rows
			// from row 0.
			return Find(parameters, orderBy, 0, defaultMaxRecords, out count);				
		}		
	
		/// <summary>
		/// Find by DynamicParameters, ordered by, paged, count of records returned.
		/// </summary>
		/// <param name="parameters">A valid SQL filter that follows ADO.NET 2.0 format with named parameters.</param>
		/// <param name="orderBy">
		/// A SQL ORDER BY statement which only contains the columns to order, since this method
		/// automatically appends a 'ORDER BY' literal.
		/// </param>
		/// <param name="start">The start index.</param>
		/// <param name="pageLength">The page length.</param>
		/// <param name="count">The total count of available records if paged.</param>
		/// <returns>A <see cref="Obrefen.CWW.DiscoveryDb.Entities.TList{Events}"/> instance that defines entity events</returns>
		public virtual TList<Events> Find(SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SecurityContext.IsAuthorized("Find");

			TransactionManager tm = null;
			TList<Events> entityList = null;
			// Left at -1 if the provider call fails and the exception is swallowed.
			count = -1;
			try
			{
				// open the connection
				tm = ConnectionScope.ValidateOrCreateTransaction(NO_TRAN_BY_DEFAULT);
				// pulls the entity from the database
				entityList = ConnectionScope.Current.DataProvider.EventsProvider.Find(tm, parameters, orderBy, start, pageLength, out count);		
			}
			catch (System.Exception exp)
			{
				// log this exception 
				// wrap it and rethrow
				// try to rollback the transaction
				// if there was error ROLLUP change
				if (tm != null && tm.IsOpen) tm.Rollback();
				// exception fix action
				if(DomainUtil.HandleException(exp, _layerExceptionPolicy))
					throw;
			}            
			return entityList;
		}
		
		/// <summary>
		///		Inserts a <see cref="Obrefen.CWW.DiscoveryDb.Entities.Events"/> object into the datasource.
		/// </summary>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Insert)]
		public override bool Insert(Events entity)
		{
			SecurityContext.IsAuthorized("Insert");
			
			// Validation happens before any transaction is opened, so an invalid entity throws
			// without touching the database and without going through the exception policy.
			if(!entity.IsValid)
				throw new Obrefen.CWW.DiscoveryDb.Entities.EntityNotValidException(entity, "Insert", entity.Error);				

			TransactionManager tm = null;
			bool returnResult = false;
			try
			{
				// Captured before ValidateOrCreateTransaction runs, so it records whether a caller
				// already owns a transaction; the commit below depends on this value and would
				// commit the caller's work if it were read afterwards.
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				// open the connection
				tm = ConnectionScope.ValidateOrCreateTransaction();
				// insert the entity
				returnResult = ConnectionScope.Current.DataProvider.EventsProvider.Insert(tm, entity);				
				// Only commit locally if this method created the transaction.
				if (!hasTransaction && (tm != null && tm.IsOpen)) tm.Commit();
			}
			catch (System.Exception exp)
			{
				// try to rollback the transaction
				// if there was error ROLLUP change
				if (tm != null && tm.IsOpen) tm.Rollback();
				// exception fix action
				// log this exception 
				// wrap it and rethrow
				if(DomainUtil.HandleException(exp, _layerExceptionPolicy))
					throw;
			}
			return returnResult;
		}

		/// <summary>
		///		Inserts using a <see cref="Obrefen.CWW.DiscoveryDb.Entities.TList{Events}"/> object.		
		/// </summary>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Insert)]
		public virtual TList<Events> Insert(TList<Events> entityCollection)
		{
			SecurityContext.IsAuthorized("Insert");
				
			// The whole collection is checked first; one invalid item rejects the batch before any
			// row is written.
			if(!entityCollection.IsValid)
				throw new Obrefen.CWW.DiscoveryDb.Entities.EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList(entityCollection));				
					
			TransactionManager tm = null;
			try
			{
				// Read before the transaction is validated or created, so the commit below only
				// happens when this call started the transaction.
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				// open the connection
				tm = ConnectionScope.ValidateOrCreateTransaction();
				// insert the entity
				ConnectionScope.Current.DataProvider.EventsProvider.Insert(tm, entityCollection);				
				// Only commit locally if this method created the transaction.
				if (!hasTransaction && (tm != null && tm.IsOpen)) tm.Commit();
			}
			catch (System.Exception exp)
			{
				// try to rollback the transaction
				// if there was error ROLLUP change
				if (tm != null && tm.IsOpen) tm.Rollback();
				// exception fix action
				// log this exception 
				// wrap it and rethrow
				if(DomainUtil.HandleException(exp, _layerExceptionPolicy))
					throw;
			}
			// The same collection instance is returned whether or not the write succeeded, so a
			// swallowed failure is not visible from the return value.
			return entityCollection;
		}
	
		/// <summary>
		///		Updates an existing <see cref="Obrefen.CWW.DiscoveryDb.Entities.Events"/> object from the DataSource.
		/// </summary>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update)]
		public override bool Update(Events entity)
		{
			SecurityContext.IsAuthorized("Update");
				
			// An invalid entity throws here, before a transaction exists, so nothing needs to be
			// rolled back.
			if(!entity.IsValid)
				throw new Obrefen.CWW.DiscoveryDb.Entities.EntityNotValidException(entity, "Update", entity.Error);				

			TransactionManager tm = null;
			bool returnResult = false;
			try
			{
				// Read before the transaction is validated or created, so an outer caller's
				// transaction is left for that caller to commit.
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				// open the connection
				tm = ConnectionScope.ValidateOrCreateTransaction();
				// update the entity
				returnResult = ConnectionScope.Current.DataProvider.EventsProvider.Update(tm, entity);				
				// Only commit locally if this method created the transaction.
				if (!hasTransaction && (tm != null && tm.IsOpen)) tm.Commit();				
			}
			catch (System.Exception exp)
			{
				// try to rollback the transaction
				// if there was error ROLLUP change
				if (tm != null && tm.IsOpen) tm.Rollback();
				// exception fix action
				// log this exception 
				// wrap it and rethrow
				if(DomainUtil.HandleException(exp, _layerExceptionPolicy))
					throw;
			}
			return returnResult;
		}
		
		/// <summary>
		///		Update using a <see cref="Obrefen.CWW.DiscoveryDb.Entities.TList{Events}"/> object.		
		/// </summary>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update)]
		public virtual TList<Events> Update(TList<Events> entityCollection)
		{
			SecurityContext.IsAuthorized("Update");
				
			// One invalid item stops the whole batch before any update is sent.
			if(!entityCollection.IsValid)
				throw new Obrefen.CWW.DiscoveryDb.Entities.EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList(entityCollection));				
					
			TransactionManager tm = null;
			try
			{
				// Read before the transaction is validated or created, so the whole collection is
				// committed here only when no outer transaction exists.
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				// open the connection
				tm = ConnectionScope.ValidateOrCreateTransaction();
				// update the entity
				ConnectionScope.Current.DataProvider.EventsProvider.Update(tm, entityCollection);				
				// Only commit locally if this method created the transaction.
				if (!hasTransaction && (tm != null && tm.IsOpen)) tm.Commit();
			}
			catch (System.Exception exp)
			{
				// try to rollback the transaction
				// if there was error ROLLUP change
				if (tm != null && tm.IsOpen) tm.Rollback();
				// exception fix action
				// log this exception 
				// wrap it and rethrow
				if(DomainUtil.HandleException(exp, _layerExceptionPolicy))
					throw;
			}
			return entityCollection;
		}

		/// <summary>
		///		Saves a <see cref="Obrefen.CWW.DiscoveryDb.Entities.Events"/> object into the datasource.
		/// </summary>
		/// <returns>Entity Object</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update)]
		public override Events Save(Events entity)
		{
			SecurityContext.IsAuthorized("Save");

			// Validation comes first, so an invalid entity is never inserted or updated.
			if(!entity.IsValid)
				throw new Obrefen.CWW.DiscoveryDb.Entities.EntityNotValidException(entity, "Save", entity.Error);				

			TransactionManager tm = null;
			try
			{
				// Read before the transaction is validated or created, so the save is committed
				// here only when this call opened the transaction.
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				// open the connection
				tm = ConnectionScope.ValidateOrCreateTransaction();
				// insert entity if not found
				ConnectionScope.Current.DataProvider.EventsProvider.Save(tm, entity);
				// Only commit locally if this method created the transaction.
				if (!hasTransaction && (tm != null && tm.IsOpen)) tm.Commit();
			}
			catch (System.Exception exp)
			{
				// try to rollback the transaction
				// if there was error ROLLUP change
				if (tm != null && tm.IsOpen) tm.Rollback();
				// exception fix action
				// log this exception 
				// wrap it and rethrow
				if(DomainUtil.HandleException(exp, _layerExceptionPolicy))
					throw;
			}
			// The entity passed in is returned, not a reloaded copy.
			return entity;
		}
		
		/// <summary>
		///		Saves a <see cref="Obrefen.CWW.DiscoveryDb.Entities.TList{Events}"/> object through the <see cref="Obrefen.CWW.DiscoveryDb.Data.Bases.EventsProviderBase"/> provider.
		/// </summary>
		/// <returns>The collection of <see cref="Obrefen.CWW.DiscoveryDb.Entities.TList{Events}"/></returns> 
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update)]
		public virtual TList<Events> Save(TList<Events> entityCollection)
		{
			SecurityContext.IsAuthorized("Save");

			if(!entityCollection.IsValid)
				throw new Obrefen.CWW.DiscoveryDb.Entities.EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList(entityCollection));				

			TransactionManager tm = null;
			try
			{
				// Read before the transaction is validated or created, so an enclosing transaction
				// keeps control of the commit.
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				// open the connection
				tm = ConnectionScope.ValidateOrCreateTransaction();
				// save the entity
				ConnectionScope.Current.DataProvider.EventsProvider.Save(tm, entityCollection);				
				// Only commit locally if this method created the transaction.
				if (!hasTransaction && (tm != null && tm.IsOpen)) tm.Commit();
			}
			catch (System.Exception exp)
			{
				// try to rollback the transaction
				// if there was error ROLLUP change
				if (tm != null && tm.IsOpen) tm.Rollback();
				// exception fix action
				// log this exception 
				// wrap it and rethrow 
				if(DomainUtil.HandleException(exp, _layerExceptionPolicy))
					throw;
			}
			return entityCollection;
		}		
		
		/// <summary>Deletes a <see cref="Obrefen.CWW.DiscoveryDb.Entities.Events"/> object from the DataSource.</summary>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Delete)]
		public override bool Delete(Events entity)
		{
			SecurityContext.IsAuthorized("Delete");
			
			// Even a delete requires the entity to pass validation; a key-only delete avoids that
			// check.
			if(!entity.IsValid)
				throw new Obrefen.CWW.DiscoveryDb.Entities.EntityNotValidException(entity, "Delete", entity.Error);				
			
			TransactionManager tm = null;
			bool returnResult = false;
			try
			{
				// Read before the transaction is validated or created, so the delete is committed
				// here only when this call opened the transaction.
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();
				returnResult = ConnectionScope.Current.DataProvider.EventsProvider.Delete(tm, entity);				
				// Only commit locally if this method created the transaction.
				if (!hasTransaction && (tm != null && tm.IsOpen)) tm.Commit();				
			}
			catch (System.Exception exp)
			{
				// try to rollback the transaction
				// if there was error ROLLUP change
				if (tm != null && tm.IsOpen) tm.Rollback();
				// exception fix action
				// log this exception 
				// wrap it and rethrow
				if(DomainUtil.HandleException(exp, _layerExceptionPolicy))
					throw;
			}
			return returnResult;
		}
		
		/// <summary>Deletes a <see cref="Obrefen.CWW.DiscoveryDb.Entities.TList{Events}"/> collection from the DataSource using a transaction.</summary>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Delete)]
		public virtual TList<Events> Delete(TList<Events> entityCollection)
		{
			SecurityContext.IsAuthorized("Delete");
			
			// One invalid item stops the whole batch delete before any row is removed.
			if(!entityCollection.IsValid)
				throw new Obrefen.CWW.DiscoveryDb.Entities.EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList(entityCollection));				

			TransactionManager tm = null;
			try
			{
				// Read before the transaction is validated or created, so deletes inside an outer
				// transaction stay uncommitted until that caller commits.
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();
				ConnectionScope.Current.DataProvider.EventsProvider.Delete(tm, entityCollection);				
				// Only commit locally if this method created the transaction.
				if (!hasTransaction && (tm != null && tm.IsOpen)) tm.Commit();				
			}
			catch (System.Exception exp)
			{
				// try to rollback the transaction
				// if there was error ROLLUP change
				if (tm != null && tm.IsOpen) tm.Rollback();
				// exception fix action
				// log this exception 
				// wrap it and rethrow
				if(DomainUtil.HandleException(exp, _layerExceptionPolicy))
					throw;
			}
			return entityCollection;
		}

		/// <summary>
		///		Deletes a <see cref="Obrefen.CWW.DiscoveryDb.Entities.Events"/> object from the DataSource based on its primary key.
		/// </summary>
		/// <returns>Returns true if operation suceeded.</returns>
		public bool Delete(EventsKey key)
		{
			// Forwards the key's integer so both delete paths share one authorization check and
			// transaction rule.
			return Delete(key.Ev_primKey);
		}
		
		/// <summary>
		///		Deletes a <see cref="Events"/> object from the DataSource based on its primary key.
		/// </summary>
		/// <returns>Returns true if operation suceeded.</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Delete)]
		public virtual bool Delete(int ev_primKey)
		{
			// This overload has no validity check because it works from a key alone.
			SecurityContext.IsAuthorized("Delete");

			bool returnResult = false;
			TransactionManager tm = null;
			try
			{
				// Read before the transaction is validated or created, so the key-based delete is
				// committed here only when this call opened the transaction.
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				// open the connection
				tm = ConnectionScope.ValidateOrCreateTransaction();
				// delete the entity
				returnResult = ConnectionScope.Current.DataProvider.EventsProvider.Delete(tm, ev_primKey);
				// Only commit locally if this method created the transaction.
				if (!hasTransaction && (tm != null && tm.IsOpen)) tm.Commit();	
			}
			catch (System.Exception exp)
			{
				// try to rollback the transaction
				// if there was error ROLLUP change
				if (tm != null && tm.IsOpen) tm.Rollback();
				// exception fix action
				// log this exception 
				// wrap it and rethrow
				if(DomainUtil.HandleException(exp, _layerExceptionPolicy))
					throw;
			}
			return returnResult;
		}
		#endregion
		
		#region Deep Strongly Typed Methods

		#region DeepLoad By Key

		/// <summary>
		/// Deep Loads by Primary Key.
		/// </summary>
		/// <param name="deep">Whether to do a deep load (selects foreign table linked records).</param>
		/// <param name="deepLoadType">Specify which type of deep load method to use.</param>
		/// <param name="childTypes">Optional <see cref="Type"/> list used when processing does a deep load. Enables you to specify which foreign tables should be deep loaded or left null.</param>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, false)]
		public virtual Events DeepLoadByEv_primKey(int ev_primKey, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoadByEv_primKey");

			// This value is computed but not passed on.
			bool isHydrating = ConnectionScope.Current.HasTransaction;
			// The lookup and the deep load below run as separate calls, each with its own
			// authorization check and connection handling.
			Events entity = GetByEv_primKey(ev_primKey);
						
			// A missing row returns null without attempting a deep load.
			if (entity != null)
			{
				DeepLoad(entity, deep, deepLoadType, childTypes);
			}
			return entity;
		}
		
		#endregion
		
		#region DeepLoad

		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(Events entity)
		{
			// Shallow load including children, with no restriction on child types.
			DeepLoad(entity, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <param name="deep">Whether to do a deep load (selects foreign table linked records).</param>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(Events entity, bool deep)
		{
			DeepLoad(entity, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <param name="deep">Whether to do a deep load (selects foreign table linked records).</param>
		/// <param name="deepLoadType">Specify which type of deep load method to use.</param>
		/// <param name="childTypes">Optional <see cref="Type"/> list used when processing does a deep load. Enables you to specify which foreign tables should be deep loaded.</param>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(Events entity, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");

			TransactionManager tm = null;
			try
			{				
				// open the connection
				tm = ConnectionScope.ValidateOrCreateTransaction(NO_TRAN_BY_DEFAULT);
				// deep load the entity
				ConnectionScope.Current.DataProvider.EventsProvider.DeepLoad(tm, entity, deep, deepLoadType, childTypes);
			}
			catch (System.Exception exp)
			{
				// try to rollback the transaction
				// if there was error ROLLUP change
				if (tm != null && tm.IsOpen) tm.Rollback();
				// exception fix action
				// log this exception 
				// wrap it and rethrow
				if(DomainUtil.HandleException(exp, _layerExceptionPolicy))
					throw;
			}
		}

		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(TList<Events> entityCollection)
		{
			// Goes through this class's four-argument overload below.
			DeepLoad(entityCollection, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <param name="deep">Whether to do a deep load (selects foreign table linked records).</param>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(TList<Events> entityCollection, bool deep)
		{
			DeepLoad(entityCollection, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <param name="deep">Whether to do a deep load (selects foreign table linked records).</param>
		/// <param name="deepLoadType">Indicates the type of deep load.</param>
		/// <param name="childTypes">Passing null will load all the children 1 Level deep.</param>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<Events> entityCollection, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");

			TransactionManager tm = null;
			try
			{
				// open the connection
				tm = ConnectionScope.ValidateOrCreateTransaction(NO_TRAN_BY_DEFAULT);
				// deep load the entity
				ConnectionScope.Current.DataProvider.EventsProvider.DeepLoad(tm, entityCollection, deep, deepLoadType, childTypes);
			}
			catch (System.Exception exp)
			{
				// try to rollback the transaction
				// if there was error ROLLUP change
				if (tm != null && tm.IsOpen) tm.Rollback();
				// exception fix action
				// log this exception 
				// wrap it and rethrow
				if(DomainUtil.HandleException(exp, _layerExceptionPolicy))
					throw;
			}
		}
		#endregion
				
		#region DeepSave Methods

		/// <summary>
		/// Deep Save the entire object graph of the Events object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepSaveType"/>.
		/// </summary>
		/// <param name="entity">Events instance</param>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update)]
		public override bool DeepSave(Events entity)
		{
			return DeepSave(entity, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);			
		}

		/// <summary>
		/// Deep Save the entire object graph of the Events object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepSaveType"/>.
		/// </summary>
		/// <param name="entity">Events instance</param>
		/// <param name="deepSaveType">Type of deep save method to use.</param>
		/// <param name="childTypes">List of types to include in the deep save.</param>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update)]
		public override bool DeepSave(Events entity, DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");

			// The whole graph is refused before any transaction opens if the root entity is
			// invalid; unlike Save, no error text is passed to the exception.
			if(!entity.IsValid)
				throw new Obrefen.CWW.DiscoveryDb.Entities.EntityNotValidException(entity, "DeepSave");				

			bool returnResult = false;
			TransactionManager tm = null;
			try
			{
				// Read before the transaction is validated or created, so the whole object graph
				// is committed in one step here only when no outer transaction exists.
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				// open the connection
				tm = ConnectionScope.ValidateOrCreateTransaction();
				// deep save the entity
				returnResult = ConnectionScope.Current.DataProvider.EventsProvider.DeepSave(tm, entity, deepSaveType, childTypes);
				// Only commit locally if this method created the transaction.
				if (!hasTransaction && (tm != null && tm.IsOpen)) tm.Commit();
			}
			catch (System.Exception exp)
			{
				// try to rollback the transaction
				// if there was error ROLLUP change
				if (tm != null && tm.IsOpen) tm.Rollback();
				// exception fix action
				// log this exception 
				// wrap it and rethrow
				if(DomainUtil.HandleException(exp, _layerExceptionPolicy))
					throw;
			}
			// False either when the provider reports failure or when a failure was swallowed by
			// the exception policy.
			return returnResult;
		}

		/// <summary>
		/// Deep Save the entire object graph of the Events object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepSaveType"/>. 
		/// </summary>
		/// <param name="entityCollection"><see cref="TList{Events}"/> instance</param>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update)]
		public virtual bool DeepSave(TList<Events> entityCollection)
		{
			return DeepSave(entityCollection, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// Deep Save the entire object graph of the Events object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepSaveType"/>.
		/// </summary>
		/// <param name="entityCollection">Events instance</param>
		/// <param name="deepSaveType">Type of deep save method to use.</param>
		/// <param name="childTypes">List of types to include in the deep save.</param>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update)]
		public override bool DeepSave(TList<Events> entityCollection, DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");

			// One invalid item refuses the whole collection before any transaction opens.
			if(!entityCollection.IsValid)
				throw new Obrefen.CWW.DiscoveryDb.Entities.EntityNotValidException(entityCollection, "DeepSave");				
						
			bool returnResult = false;
			TransactionManager tm = null;
			try
			{
				// Read before the transaction is validated or created, so every graph in the
				// collection shares one transaction and one commit.
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				// open the connection
				tm = ConnectionScope.ValidateOrCreateTransaction();				
				// deep save the entity
				returnResult = ConnectionScope.Current.DataProvider.EventsProvider.DeepSave (tm, entityCollection, deepSaveType, childTypes);
				// Only commit locally if this method created the transaction.
				if (!hasTransaction && (tm != null && tm.IsOpen)) tm.Commit();				
			}
			catch (System.Exception exp)
			{
				// try to rollback the transaction
				// if there was error ROLLUP change
				if (tm != null && tm.IsOpen) tm.Rollback();
				// exception fix action
				// log this exception 
				// wrap it and rethrow
				if(DomainUtil.HandleException(exp, _layerExceptionPolicy))
					throw;
			}
			return returnResult;
		}
		#endregion
		#endregion				

		#region Custom

		#region Objects/Properties
		
		/// <summary>
		/// One security context is shared by every instance and every caller, since it is static;
		/// each public operation names itself to it with a string before touching the data
		/// provider.
		/// </summary>
		static private SecurityContext<Obrefen.CWW.DiscoveryDb.Entities.Events> _securityContext = new SecurityContext<Obrefen.CWW.DiscoveryDb.Entities.Events>();

		/// <summary>
		/// Every catch block hands failures to this named exception policy, and only rethrows when
		/// the policy handling says the exception should propagate; otherwise the method falls
		/// through and returns its default value.
		/// </summary>
		static private readonly string _layerExceptionPolicy = "NoneExceptionPolicy";
		
		/// <summary>
		/// Passed to ValidateOrCreateTransaction by every read and deep-load method, so reads ask
		/// for no transaction of their own while writes use the overload without this flag.
		/// </summary>
		private static readonly bool NO_TRAN_BY_DEFAULT = false;
		
		/// <summary>
		/// Upper bound used by every overload that takes no paging arguments; a table with more
		/// rows than this returns only the first 10000, while totalCount still reports the full
		/// number.
		/// </summary>
		private static readonly int defaultMaxRecords = 10000;
		
		#endregion Objects/Properties

		#endregion Custom		
	} // end class
} // end namespace
