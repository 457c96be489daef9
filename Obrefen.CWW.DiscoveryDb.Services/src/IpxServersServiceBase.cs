#region Using Directives

using System;
using System.ComponentModel;
using System.Data;

using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Entities;

#endregion Using Directives


namespace Obrefen.CWW.DiscoveryDb.Services
{	
	///<summary>
	/// An object representation of the 'ipx_servers' table. [No description found]<br/>
	/// </summary>
	[CLSCompliant(true)]
	[DataObject]
	public class IPXServersServiceBase : ServiceBase<IPXServers, IPXServersKey>
	{
		#region Variable Declarations
		/// <summary>
		/// A single static context is shared by every instance of this service and is exposed
		/// through the SecurityContext property below, which hides the one in ServiceBase.
		/// </summary>
		private static SecurityContext<IPXServers> securityContext = new SecurityContext<IPXServers>();
	
		/// <summary>
		/// Every catch block passes this policy name to DomainUtil.HandleException. Only when that
		/// call returns true is the exception rethrown; otherwise it is swallowed and the method
		/// returns its default value.
		/// </summary>
		static readonly string layerExceptionPolicy = "NoneExceptionPolicy";
		/// <summary>
		/// Read and deep-load paths pass this value to ValidateOrCreateTransaction. Write paths
		/// call the parameterless overload instead, so the two groups may differ in whether a
		/// transaction is opened.
		/// </summary>
		static readonly bool noTranByDefault = false;
		/// <summary>
		/// provides default number of records to be returned for any get all operation
		/// </summary>
		static readonly int defaultMaxRecords = 10000;
		#endregion Variable Declarations

		#region CreateEntity
		/// <summary>
		/// Creates a new instance of the <see cref="IPXServers"/> class
		/// and applies default values for each column as needed.
		/// </summary>
		/// <returns></returns>
		public static IPXServers CreateIPXServers(string serverName, string iPXNetwork, string iPXNetworkInternal, string iPXAddress, System.Nullable<System.Int32> hopCount, bool autoAdd, bool manualAdd, bool selectedSvr, bool selectedAdd)
		{
			// PrimKey is not assigned here, so the new entity carries no key until a save gives it
			// one.
			IPXServers newEntity = new IPXServers();
			newEntity.ServerName = serverName;
			newEntity.IPXNetwork = iPXNetwork;
			newEntity.IPXNetworkInternal = iPXNetworkInternal;
			newEntity.IPXAddress = iPXAddress;
			newEntity.HopCount = hopCount;
			newEntity.AutoAdd = autoAdd;
			newEntity.ManualAdd = manualAdd;
			newEntity.SelectedSvr = selectedSvr;
			newEntity.SelectedAdd = selectedAdd;
			return newEntity;
		}
		#endregion CreateEntity

			
		/// <summary>
		/// Exposes the <see cref="SecurityContext{T}"/> for this generated type.
		/// </summary>
		public new static SecurityContext<IPXServers> SecurityContext
		{
			get
			{
				return securityContext;
			}
		}

		#region GetByPrimaryKey Methods
		
		/// <summary>
		/// 	Gets a record from the Discovery.dbo.ipx_servers table by its Primary Key (overload method)
		/// </summary>
		/// <param name="key">The unique identifier of the record</param>
		/// <returns>Returns an IPXServers instance</returns>
		/// <remarks>
		/// 	This method wraps the GetByPrimKey method.
		///		This method fetches data from the underlying Discovery.dbo.ipx_servers table.
		///		If a Primary Key value is set, no paged or ordered data set should ever result in more than one record.<br/>
		///		Use this method if you would like to simply pass in the Primary Key of type System.Int32 
		/// </remarks>
		[ DataObjectMethod ( DataObjectMethodType.Select ) ]
		public override IPXServers Get(IPXServersKey key)
		{
			// If key is null this throws NullReferenceException before any authorization check
			// runs.
			return GetByPrimKey(key.PrimKey);
		}


		
		/// <summary>
		/// 	Gets a record from the Discovery.dbo.ipx_servers table by its Primary Key
		/// </summary>
		/// <param name="primKey">The unique identifier of the record</param>
		/// <returns>Returns an IPXServers instance</returns>
		/// <remarks>
		/// 	This method fetches data from the underlying Discovery.dbo.ipx_servers table.
		///		If a Primary Key value is set, no paged or ordered data set should ever result in more than one record.<br/>
		/// </remarks>
		[ DataObjectMethod ( DataObjectMethodType.Select ) ]
		public virtual IPXServers GetByPrimKey(int primKey)
		{
			// This value is overwritten by the out argument and then dropped. Only the entity is
			// returned.
			int count = -1;
			// The lookup is sent as a page starting at 0 with a length of defaultMaxRecords, which
			// allows the 10000-row ceiling. A primary key should match at most one row.
			return GetByPrimKey(primKey, 0,	defaultMaxRecords, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key (no paging) using a stored procedure
		/// </summary>
		/// <param name="primKey">key to lookup in the database</param>
		/// <param name="start">starting offset, zero-based offset</param>
		/// <param name="pageLength">Number of rows to return</param>
		/// <param name="totalCount">Out parameter, total row count in query</param>
		/// <remarks>
		///		This method fetches data from the underlying Discovery.dbo.ipx_servers table.
		/// </remarks>
		[ DataObjectMethod ( DataObjectMethodType.Select ) ]
		public virtual IPXServers GetByPrimKey(int primKey, int start, int pageLength, out int totalCount)
		{
			// Authorization is checked before any connection or transaction work starts.
			SecurityContext.IsAuthorized("GetByPrimKey");
			// This stays -1 if the provider throws and the exception is swallowed, so callers can
			// tell no count was produced.
			totalCount = -1;			
			IPXServers _ipxServers = null;

				// This is declared outside the try block so the catch can roll back whatever was
				// opened.
				TransactionManager tm = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				
			_ipxServers = 				ConnectionScope.Current.DataProvider
				.IPXServersProvider.GetByPrimKey(tm, primKey, start, pageLength, out totalCount);
			}
			catch (Exception exc)
			{
				// The rollback runs whenever the manager is still open, even if the transaction
				// came from an outer scope, so a failure here also undoes the caller's pending
				// work.
				if (tm != null && tm.IsOpen) { tm.Rollback(); }
				// When this returns false, execution falls through and the method returns null.
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			return _ipxServers;
		}
		#endregion
		
		#region Find methods

		/// <summary>
		/// 	Returns all rows from the Discovery.dbo.ipx_servers table
		/// </summary>
		/// <returns></returns>
		public override TList<IPXServers> GetAll()
		{
			// The count is discarded. Callers of this overload get at most defaultMaxRecords rows
			// and cannot tell whether more exist.
			int count = -1;
			// A table larger than 10000 rows is returned truncated to its first 10000.
			return GetAll(0, defaultMaxRecords, out count);
		}


		// provides a method without transaction/connection parameters
		/// <summary>
		/// 	Returns all rows from the Discovery.dbo.ipx_servers table
		/// </summary>
		/// <returns></returns>
		/// <param name="start">Row number at which to start reading</param>
		/// <param name="pageLength">Number of rows to return</param>
		/// <param name="totalCount">Out parameter, total row count in query</param>
		public virtual TList<IPXServers> GetAll(int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetAll");

			TList<IPXServers> _ipxServersCollection = null;
			// This stays -1 if the provider fails and the error is swallowed.
			totalCount = -1;

						TransactionManager tm = null;

			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				_ipxServersCollection =					ConnectionScope.Current.DataProvider.IPXServersProvider.GetAll(tm, start, pageLength, out totalCount);
			}
			catch (Exception exc)
			{
				// The outer transaction is rolled back too, as in the other catch blocks.
				if (tm != null && tm.IsOpen) { tm.Rollback(); }
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			// This is null when an exception was swallowed, not an empty list.
			return _ipxServersCollection;
		}

		
		/// <summary>
		/// 	Gets a page of data from the table
		/// </summary>
		/// <param name="totalCount">total number of rows in query</param>
		/// <returns>A TList of IPXServers instance</returns>
		/// <remarks>
		///		This method fetches data from the underlying Discovery.dbo.ipx_servers table using
		///		the supplied paging parameters.<br/>
		/// </remarks>
		public virtual TList<IPXServers> GetPaged(out int totalCount)
		{
			// Null filter and null ordering mean every row in provider order, capped at 10000.
			return GetPaged(null, null, 0, defaultMaxRecords, out totalCount);
		}
		
		/// <summary>
		/// 	Gets a page of data from the table
		/// </summary>
		/// <param name="start">Row number at which to start reading</param>
		/// <param name="pageLength">Number of rows to return</param>
		/// <param name="totalCount">total number of rows in query</param>
		/// <returns>A TList of IPXServers instance</returns>
		/// <remarks>
		///		This method fetches data from the underlying Discovery.dbo.ipx_servers table using
		///		the supplied paging parameters.<br/>
		/// </remarks>
		public virtual TList<IPXServers> GetPaged(int start, int pageLength, out int totalCount)
		{
			return GetPaged(null, null, start, pageLength, out totalCount); 
		}
		/// <summary>
		/// 	Gets a page of data from the table
		/// </summary>
		/// <param name="whereClause">the filter criteria</param>
		/// <param name="orderBy">the order by expression</param>
		/// <param name="start">Row number at which to start reading</param>
		/// <param name="pageLength">Number of rows to return</param>
		/// <param name="totalCount">total number of rows in query</param>
		/// <returns>A TList of IPXServers instance</returns>
		/// <remarks>
		///		This method fetches data from the underlying Discovery.dbo.ipx_servers table using
		///		the supplied filter/sort/page parameters.<br/>
		/// </remarks>
		public override TList<IPXServers> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetPaged");

			TList<IPXServers> _ipxServersCollection = null;
			// This stays -1 on a swallowed failure.
			totalCount = -1;			
			TransactionManager tm = null;

			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				// whereClause and orderBy are handed to the provider as raw strings.
				_ipxServersCollection =					ConnectionScope.Current.DataProvider.IPXServersProvider.GetPaged(tm, whereClause, orderBy, start, pageLength, out totalCount);
			}
			catch (Exception exc)
			{
				if (tm != null && tm.IsOpen) { tm.Rollback(); }
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			// This is null, not an empty list, after a swallowed failure.
			return _ipxServersCollection;
		}

		/// <summary>
		/// 	Gets total row count for whereClause
		/// </summary>
		/// <param name="whereClause">the filter criteria</param>
		/// <returns>total row count with given criteria</returns>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// To get the count, this fetches up to 10000 matching rows and then throws them away.
			// Only the out value is used.
			this.GetPaged(whereClause, null, 0, defaultMaxRecords, out totalCount);
			// The return value and the out parameter always hold the same number, and it is -1 if
			// the query failed silently.
			return totalCount;
		}

		/// <summary>
		/// 	Find records in the database based on the supplied Where Expression
		/// </summary>
		/// <param name="whereClause">the filter expression</param>
		/// <remarks> 
		///		This method fetches records from the underlying Discovery.dbo.ipx_servers table
		///		using a custom sql <see cref="whereClause"/> filter string.
		/// </remarks>
		/// <returns>IPXServers instances matching the custom sql filter will be returned.</returns> 
		public virtual TList<IPXServers> Find(string whereClause)
		{
			int totalCount = -1;
			// This is capped at 10000 rows, and the total count is not returned.
			return Find(whereClause, 0, defaultMaxRecords, out totalCount);
		}


		/// <summary>
		/// 	Find records in the database based on the supplied Where Expression
		/// </summary>
		/// <param name="whereClause">the filter expression</param>
		/// <param name="start">Row number at which to start reading</param>
		/// <param name="pageLength">Number of rows to return</param>
		/// <param name="totalCount">Out parameter, total count</param>
		/// <remarks> 
		///		This method fetches records from the underlying Discovery.dbo.ipx_servers table
		///		using a custom sql <see cref="whereClause"/> filter string.
		/// </remarks>
		/// <returns>IPXServers instances matching the custom sql filter will be returned.</returns> 
		public override TList<IPXServers> Find(string whereClause, int start, int pageLength, out int totalCount)
		{			
			SecurityContext.IsAuthorized("Find");
			
			TList<IPXServers> _ipxServersCollection = null;
			// This stays -1 if the provider fails and the error is swallowed.
			totalCount = -1;

			TransactionManager tm = null;

			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				// The filter string goes to the provider unchanged.
				_ipxServersCollection =					ConnectionScope.Current.DataProvider.IPXServersProvider.Find(tm, whereClause, start, pageLength, out totalCount);
			}
			catch (Exception exc)
			{
				if (tm != null && tm.IsOpen) { tm.Rollback(); }
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			// This is null after a swallowed failure.
			return _ipxServersCollection;
					
		}



		/// <summary>
		/// 	Find records in the database based on the supplied Where Expression
		/// </summary>
		/// <param name="parameters">Strogly typed parameters, specifically Discovery.dbo.ipx_servers record Columns</param>
		/// <remarks>
		/// 	Parameters are passed in using a strongly typed ParameterCollection.
		///		This method fetches records from the underlying Discovery.dbo.ipx_servers table.
		/// </remarks>
		/// <returns>IPXServers instances matching the filter</returns>
		public virtual TList<IPXServers> Find(SqlFilterParameterCollection parameters)
		{
			// The cast picks the (parameters, string orderBy) overload. A bare null would be
			// ambiguous between the overloads.
			return Find(parameters, (string)null);
		}


		
		/// <summary>
		/// 	Find records in the database based on the supplied Where Expression
		/// </summary>
		/// <param name="parameters">Strogly typed parameters, specifically Discovery.dbo.ipx_servers record Columns</param>
		/// <param name="orderBy">the custom sort expression.</param>
		/// <remarks>
		/// 	Parameters are passed in using a strongly typed ParameterCollection.
		///		This method fetches records from the underlying Discovery.dbo.ipx_servers table
		///		using the supplied sort expression.
		/// </remarks>
		/// <returns>IPXServers instances matching the filter and order by</returns>
		public virtual TList<IPXServers> Find(SqlFilterParameterCollection parameters, string orderBy)
		{
			// Despite its name, this variable only receives the out count, which is then
			// discarded. Paging always starts at row 0.
			int start = 0;
			return Find(parameters, orderBy,
				0, defaultMaxRecords, out start);
		}

			
		/// <summary>
		/// 	Find records in the database based on the supplied Where Expression
		/// </summary>
		/// <param name="parameters">Strogly typed parameters, specifically Discovery.dbo.ipx_servers record Columns</param>
		/// <param name="orderBy">the custom sort expression.</param>
		/// <param name="start">Row number at which to start reading</param>
		/// <param name="pageLength">Number of rows to return</param>
		/// <param name="count">Out parameter, total rows in query</param>
		/// <remarks>
		/// 	Parameters are passed in using a strongly typed ParameterCollection.
		///		This method fetches records from the underlying Discovery.dbo.ipx_servers table
		///		using the supplied sort expression.
		/// </remarks>
		/// <returns>IPXServers instances matching the filter and order by</returns>
		public virtual TList<IPXServers> Find(SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SecurityContext.IsAuthorized("Find");

			TransactionManager tm = null;
			TList<IPXServers> _ipxServersCollection = null;			
			// This stays -1 if the provider fails and the error is swallowed.
			count = -1;

			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				_ipxServersCollection =					ConnectionScope.Current.DataProvider.IPXServersProvider.Find(tm, parameters, orderBy, start, pageLength, out count);
			}
			catch (Exception exc)
			{
				if (tm != null && tm.IsOpen) { tm.Rollback(); }
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			// This is null after a swallowed failure.
			return _ipxServersCollection;
		}
		
		#endregion


	
		#region Insert methods

		/// <summary>
		///		Saves a record to the Discovery.dbo.ipx_servers table
		/// </summary>
		/// <param name="entity">Discovery.dbo.ipx_servers Record</param>
		/// <remarks>This method MUST be used to save only when the record does not exist (new record) 
		/// </remarks>
		/// <returns>Boolean indicating success or failure of operation</returns>
		[ DataObjectMethod ( DataObjectMethodType.Insert ) ]
		public override bool Insert(IPXServers entity)
		{
			// Authorization and validation both run before a transaction is opened. An invalid
			// entity throws EntityNotValidException directly and never reaches HandleException.
			SecurityContext.IsAuthorized("Insert");

			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Insert", entity.Error);
			

			TransactionManager tm = null;
			bool returnResult = false;
			try
			{
				// This must be read before ValidateOrCreateTransaction. It records whether a
				// caller already owns a transaction, and only when none existed does this method
				// commit.
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();
				
			returnResult = 				ConnectionScope.Current.DataProvider.IPXServersProvider.Insert(tm, entity);
            // If an outer scope owns the transaction, the insert stays uncommitted until that
            // owner commits.
            if(!hasTransaction && tm != null && tm.IsOpen) { tm.Commit(); }
			}
			catch (Exception exc)
			{
				// The rollback is not limited to transactions this method created, so an outer
				// transaction is undone as well.
				if (tm != null && tm.IsOpen) { tm.Rollback(); }
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			// This is false both when the provider reports failure and when an exception was
			// swallowed.
			return returnResult;
		
		}


		
		/// <summary>
		///		Saves a record to the Discovery.dbo.ipx_servers table
		/// </summary>
		/// <param name="entityCollection">Discovery.dbo.ipx_servers Record</param>
		/// <remarks>This method MUST be used to save only when the record does not exist (new record) 
		/// </remarks>
		/// <returns>IPXServers instances saved by the operation</returns>
		[ DataObjectMethod ( DataObjectMethodType.Insert ) ]
		public virtual TList<IPXServers> Insert(TList<IPXServers> entityCollection)
		{
			SecurityContext.IsAuthorized("Insert");

			// One invalid member rejects the whole collection, and its errors are gathered into
			// the exception message.
			if (!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList(entityCollection));


			TransactionManager tm = null;
			try
			{
				// This is read before a transaction may be created, so only a transaction created
				// here is committed here.
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();
				
			    // The provider's result is ignored. Success is shown only by the absence of an
			    // exception.
			    ConnectionScope.Current.DataProvider.IPXServersProvider.Insert(tm, entityCollection);
            // All rows are committed together in one transaction when this call created it.
            if(!hasTransaction && tm != null && tm.IsOpen) { tm.Commit(); }
			}
			catch (Exception exc)
			{
				if (tm != null && tm.IsOpen) { tm.Rollback(); }
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			// The same collection instance is returned whether or not the insert succeeded or an
			// error was swallowed.
			return entityCollection;
		
		}
		#endregion

		
		#region Update methods

		/// <summary>
		///		Updates a record in the Discovery.dbo.ipx_servers table
		/// </summary>
		/// <param name="entity">IPXServers instance</param>
		/// <remarks>This method MUST be used when only a single record needs to be saved. To save
		/// multiple records use the collection method.
		/// </remarks>
		/// <returns>Boolean indicating success or failure of operation</returns>
		[ DataObjectMethod (DataObjectMethodType.Update) ]
		public override bool Update(IPXServers entity)
		{
			SecurityContext.IsAuthorized("Update");
			// Validation runs outside the try block, so its exception bypasses the exception
			// policy.
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Update", entity.Error);
				
			TransactionManager tm = null;
			bool returnResult = false;
			try
			{
				// This is captured before creation, so commit ownership stays with whoever opened
				// the transaction.
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();
				
			returnResult =	ConnectionScope.Current.DataProvider.IPXServersProvider.Update(tm, entity);
            // This commits only a transaction this method created.
            if(!hasTransaction && tm != null && tm.IsOpen) { tm.Commit(); }
			}
			catch (Exception exc)
			{
				// An open outer transaction is rolled back as well.
				if (tm != null && tm.IsOpen) { tm.Rollback(); }
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			// This is false on provider failure or on a swallowed exception.
			return returnResult;
			
		}


		
		/// <summary>
		///		Updates a record in the Discovery.dbo.ipx_servers table
		/// </summary>
		/// <param name="entityCollection">IPXServers entityCollection</param>
		/// <remarks>This method MUST be used for update a collection of records.
		/// </remarks>
		/// <returns>TList of IPXServers instances updated by the operation</returns>
		[ DataObjectMethod (DataObjectMethodType.Update) ]
		public virtual TList<IPXServers> Update(TList<IPXServers> entityCollection)
		{
			SecurityContext.IsAuthorized("Update");
			// One invalid entity rejects the whole batch before any database work happens.
			if (!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList(entityCollection));

			TransactionManager tm = null;
			try
			{
				// This is captured before creation, so only a transaction created here gets
				// committed here.
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();
				
				// The provider's return value is ignored.
				ConnectionScope.Current.DataProvider.IPXServersProvider.Update(tm, entityCollection);
            if(!hasTransaction && tm != null && tm.IsOpen) { tm.Commit(); }
			}
			catch (Exception exc)
			{
				if (tm != null && tm.IsOpen) { tm.Rollback(); }
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			// The input collection is returned as it stands.
			return entityCollection;
			
		}
		#endregion
		
		#region Save methods
			
		/// <summary>
		///		Saves a record to the Discovery.dbo.ipx_servers table
		/// </summary>
		/// <param name="entity">IPXServers Instance</param>
		/// <remarks>	This method wraps the Insert() and Update() methods. <br/>
		/// </remarks>
		/// <returns>The saved IPXServers instance</returns>
		[ DataObjectMethod (DataObjectMethodType.Update) ]
		public override IPXServers Save(IPXServers entity)
		{
			SecurityContext.IsAuthorized("Save");
		
			// An invalid entity throws here, outside the exception policy.
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Save", entity.Error);
		
			TransactionManager tm = null;
			try
			{
				// This is read before ValidateOrCreateTransaction to decide ownership of the
				// commit.
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();
				
				// The provider decides between insert and update, and its return value is ignored.
				ConnectionScope.Current.DataProvider.IPXServersProvider.Save(tm, entity);
	            if(!hasTransaction && tm != null && tm.IsOpen) { tm.Commit(); }
			}
			catch (Exception exc)
			{
				if (tm != null && tm.IsOpen) { tm.Rollback(); }
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			// The passed-in instance is returned even if the save failed and the error was
			// swallowed.
			return entity;
		}
		
 
		/// <summary>
		///		Saves a record to the Discovery.dbo.ipx_servers table
		/// </summary>
		/// <param name="entityCollection">TList of IPXServers records</param>
		/// <remarks>	This method wraps the Insert() and Update() methods. <br/>
		/// </remarks>
		/// <returns>The saved TList of IPXServers records</returns>
		[ DataObjectMethod ( DataObjectMethodType.Update ) ]
		public virtual TList<IPXServers> Save(TList<IPXServers> entityCollection)
		{
			SecurityContext.IsAuthorized("Save");
			// Any invalid member rejects the whole collection.
			if (!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList(entityCollection));

			TransactionManager tm = null;
			try
			{
				// This is captured before creation so that a caller's transaction is not committed
				// here.
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();
				
				// Rows are saved together under tm, and the provider result is ignored.
				ConnectionScope.Current.DataProvider.IPXServersProvider.Save(tm, entityCollection);
				if(!hasTransaction && tm != null && tm.IsOpen) { tm.Commit(); }
			}
			catch (Exception exc)
			{
				if (tm != null && tm.IsOpen) { tm.Rollback(); }
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			// The input collection is returned unchanged in identity.
			return entityCollection;

		}
		#endregion

		#region Delete Methods

		/// <summary>
		///	Deletes a record from the Discovery.dbo.ipx_servers table.
		/// </summary>
		/// <param name="entity">Discovery.dbo.ipx_servers Record to be deleted in the DataSource</param>
		/// <returns>Returns true if operation suceeded</returns>
		[ DataObjectMethod ( DataObjectMethodType.Delete ) ]
		public override bool Delete(IPXServers entity)
		{
		SecurityContext.IsAuthorized("Delete");
			
			// The entity must pass validation even though it is only being deleted.
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "Delete", entity.Error);
			
			TransactionManager tm = null;
			bool returnResult = false;
			try
			{
				// This is captured before creation so an outer transaction is left for its owner
				// to commit.
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();
				
				// This is false if the provider reports no row was deleted.
				returnResult =				ConnectionScope.Current.DataProvider.IPXServersProvider.Delete(tm, entity);
	            if(!hasTransaction && tm != null && tm.IsOpen) { tm.Commit(); }
			}
			catch (Exception exc)
			{
				if (tm != null && tm.IsOpen) { tm.Rollback(); }
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			// This is also false when an exception was swallowed.
			return returnResult;
		}
		
		/// <summary>
		///	Deletes a record from the Discovery.dbo.ipx_servers table.
		/// </summary>
		/// <param name="entityCollection">TList of IPXServers Record to be deleted in the DataSource</param>
		/// <returns>Returns the TList of IPXServers records passed in</returns>
		[ DataObjectMethod ( DataObjectMethodType.Delete ) ]
		public virtual TList<IPXServers> Delete(TList<IPXServers> entityCollection)
		{
		SecurityContext.IsAuthorized("Delete");
			
			// One invalid member blocks the deletion of the whole collection.
			if (!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList(entityCollection));
			
			TransactionManager tm = null;
			try
			{
				// This decides commit ownership, as in the other write methods.
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();
				
				// The provider's result is ignored.
				ConnectionScope.Current.DataProvider.IPXServersProvider.Delete(tm, entityCollection);
				if(!hasTransaction && tm != null && tm.IsOpen) { tm.Commit(); }
			}
			catch (Exception exc)
			{
				if (tm != null && tm.IsOpen) { tm.Rollback(); }
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			// The collection is returned whether or not the rows were removed.
			return entityCollection;
		}
		
		
		/// <summary>
		///	Deletes a record from the Discovery.dbo.ipx_servers table
		/// </summary>
		/// <param name="key">The unique identifier of the record</param>
		/// <returns>Returns true if operation suceeded</returns>
		public bool Delete(IPXServersKey key)
		{
			// If key is null this throws NullReferenceException before any authorization check
			// runs.
			return Delete(key.PrimKey);
		}

		/// <summary>
		///	Deletes a record from the Discovery.dbo.ipx_servers table
		/// </summary>
		/// <param name="primKey">primKey. A <c>System.Int32</c> instance.</param>
		/// <returns>Returns true if operation suceeded</returns>
		[ DataObjectMethod ( DataObjectMethodType.Delete ) ]
		public virtual bool Delete(int primKey)
		{
			// Unlike the entity overloads, deleting by key runs no validation.
			SecurityContext.IsAuthorized("Delete");
			
			bool returnResult = false;
			TransactionManager tm = null;
			try
			{
				// This is read before a transaction may be created, so only a transaction created
				// here is committed.
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();
				
				// This is false when no row matched primKey.
				returnResult =				ConnectionScope.Current.DataProvider.IPXServersProvider.Delete(tm, primKey);
	            if(!hasTransaction && tm != null && tm.IsOpen) { tm.Commit(); }
			}
			catch (Exception exc)
			{
				if (tm != null && tm.IsOpen) { tm.Rollback(); }
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			// This is also false after a swallowed exception.
			return returnResult;
		}
		
		#endregion

		/// <summary>
		///  Gets an instance from the Discovery.dbo.ipx_servers 
		///		table by its Primary Key
		/// </summary>
		/// <param name="primKey">A <see cref="int"/> instance.</param>
		/// <param name="deep">
		///		Flag to indicate using the regular load method or the deep load method.
		///		False is using the regular load method, true is using the deep load method. 
		///</param>
		/// <param name="deepLoadType">Using method specified in DeepLoadType or using the DataSet. 
		///</param>
		/// <param name="childTypes">Type[] for the child 
		///		property objects to retrieve in a deep load operation.
		///</param>
		/// <remarks>
		///		This method provides access to both the regular load method
		///		and the Deep Load methods which will populate all composite 
		///		properties along with all nested child properties.
		///		In addition, this method allows you to specify the <seealso cref="DeepLoadType"/>
		/// </remarks>	
		/// <returns>
		///		Returns an instance of the <see cref="Entities.IPXServers"/> class.
		///</returns>
		[ DataObjectMethod ( DataObjectMethodType.Select ) ]
		public virtual IPXServers DeepLoadByPrimKey(int primKey, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
		
			// The lookup and the deep load below each check authorization and resolve a
			// transaction on their own.
			SecurityContext.IsAuthorized("DeepLoadByPrimKey");
			IPXServers ipx_servers;
			// This value is not used afterward.
			bool hasTransaction = ConnectionScope.Current.HasTransaction;
			
			// The lookup is capped at 10000 rows like the other reads, and it returns null when no
			// row matches or an error is swallowed.
			ipx_servers = GetByPrimKey(primKey);

			// A missing record skips the deep load, so null is returned without any further
			// database call.
			if (ipx_servers != null)
			{
				DeepLoad(ipx_servers, deep, deepLoadType, childTypes);
			}
			return ipx_servers;
		}
		
		#region DeepLoad

		///<summary>
		/// Deep Loads the <see cref="IDeepLoadable{IPXServers}"/> object.
		/// </summary>
		/// <param name="entity">The <see cref="Entities.IPXServers"/> object to load.</param>
		[ DataObjectMethod ( DataObjectMethodType.Select ) ]
		public virtual void DeepLoad(IPXServers entity)
		{
			// Passing deep = false with no child types asks the provider for the shallow form of
			// the load.
			DeepLoad(entity, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		///<summary>
		/// Deep Loads the <see cref="IDeepLoadable{IPXServers}"/> object.
		/// </summary>
		/// <param name="entity">The <see cref="Entities.IPXServers"/> object to load.</param>
		/// <param name="deep">Indicates deep or shallow loading</param>
		[ DataObjectMethod ( DataObjectMethodType.Select ) ]
		public virtual void DeepLoad(IPXServers entity, bool deep)
		{
			DeepLoad(entity, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		///<summary>
		/// Deep Loads the <see cref="IDeepLoadable{IPXServers}"/> object.
		/// </summary>
		/// <param name="entity">The <see cref="Entities.IPXServers"/> object to load.</param>
		/// <param name="deep">Indicates deep or shallow loading</param>
		/// <param name="deepLoadType">Specifies how a deep load is performed</param>
		/// <param name="childTypes">Specifies which child property types are deep loaded</param>
		[ DataObjectMethod ( DataObjectMethodType.Select ) ]
		public virtual void DeepLoad(IPXServers entity, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			// Authorization is checked before the transaction is resolved.
			SecurityContext.IsAuthorized("DeepLoad");
			TransactionManager tm = null;

			try
			{
				// This uses noTranByDefault like the plain reads. No commit follows, so nothing
				// here closes a transaction.
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				ConnectionScope.Current.DataProvider.IPXServersProvider.DeepLoad(tm, entity, deep, deepLoadType, childTypes);
			}
			catch(Exception exc)
			{
				// An open outer transaction is rolled back as well.
				if (tm != null && tm.IsOpen) { tm.Rollback(); }
				// A swallowed failure leaves the entity partly or not loaded, and the caller is
				// given no signal.
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
				// don't need to do anything when failing silently
			}
		}

		///<summary>
		/// Deep Loads the <see cref="IDeepLoadable{IPXServers}"/> object.
		/// </summary>
		/// <param name="entityCollection">The <see cref="TList{IPXServers}"/> object to load.</param>
		[ DataObjectMethod ( DataObjectMethodType.Select ) ]
		public virtual void DeepLoad(TList<IPXServers> entityCollection)
		{
			// Goes through this class's four-argument overload, so the collection is loaded under
			// the "DeepLoad" check made there.
			DeepLoad(entityCollection, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		///<summary>
		///Deep Loads the <see cref="IDeepLoadable{IPXServers}"/> object.
		/// </summary>
		/// <param name="entityCollection">The <see cref="TList{IPXServers}"/> object to load.</param>
		/// <param name="deep">Indicates deep or shallow loading</param>
		[ DataObjectMethod ( DataObjectMethodType.Select ) ]
		public virtual void DeepLoad(TList<IPXServers> entityCollection, bool deep)
		{
			// Like the overload above, this goes through the overload below.
			DeepLoad(entityCollection, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		///<summary>
		/// Deep Loads the <see cref="IDeepLoadable{IPXServers}"/> object.
		/// </summary>
		/// <param name="entityCollection">The <see cref="TList{IPXServers}"/> object to load.</param>
		/// <param name="deep">Indicates deep or shallow loading</param>
		/// <param name="deepLoadType">Specifies how a deep load is performed</param>
		/// <param name="childTypes">Specifies which child property types are deep loaded</param>
		[ DataObjectMethod ( DataObjectMethodType.Select, false ) ]
		public override void DeepLoad(TList<IPXServers> entityCollection, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			// Authorization is checked before the transaction is resolved.
			SecurityContext.IsAuthorized("DeepLoad");
			TransactionManager tm = null;

			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// The whole collection is loaded under one transaction manager.
				ConnectionScope.Current.DataProvider.IPXServersProvider.DeepLoad(tm, entityCollection, deep, deepLoadType, childTypes);
			}
			catch(Exception exc)
			{
				// An open outer transaction is rolled back as well.
				if (tm != null && tm.IsOpen) { tm.Rollback(); }
				// A swallowed failure leaves the collection partially loaded, and the caller is
				// given no signal.
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
				// don't need to do anything when failing silently
			}
		}
		#endregion
		
		#region DeepSave

		///	<summary>
		///	Deep Saves the <see cref="IDeepLoadable{IPXServers}"/> object.
		///	</summary>
		///	<remarks>Using this method will result in a call to the database for each call.
		///	<para>To save multiple records at one time, pass in a <see cref="TList{IPXServers}"/> collection.</para>
		///	</remarks>
		///	<param name="entity">The <see cref="Entities.IPXServers"/> object to save.</param>
		[ DataObjectMethod ( DataObjectMethodType.Update ) ]
		public override bool DeepSave(IPXServers entity)
		{
			// This includes children but names no child types, and the provider decides what that
			// covers.
			return this.DeepSave(entity, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);			
		}
		

		///	<summary>
		///	Deep Save the <see cref="IDeepLoadable{IPXServers}"/> object.
		///	</summary>
		///	<remarks>Using this method will result in a call to the database for each call.
		///	<para>To save multiple records at one time, pass in a <see cref="TList{IPXServers}"/> collection.</para>
		///	</remarks>
		///	<param name="entity">The <see cref="Entities.IPXServers"/> object to save.</param>
        ///	<param name="deepSaveType">Specifies how to do the deep save; through a dataset or individually.</param>
        ///	<param name="childTypes">The Type[] collection of child types to Deep Save.</param>
        /// <returns>Returns true if successful.</returns>
		[ DataObjectMethod ( DataObjectMethodType.Update ) ]
        public override bool DeepSave(IPXServers entity, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			
			// This exception carries no error text, unlike the Insert, Update and Save paths.
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "DeepSave");
				
			bool returnResult = false;
			TransactionManager tm = null;
			try
			{
				// This is read before ValidateOrCreateTransaction so that only a transaction
				// created here is committed.
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();
				
				
			// The entity and its children are saved under one transaction manager, so a commit or
			// rollback covers all of them.
			returnResult = 				ConnectionScope.Current.DataProvider.IPXServersProvider.DeepSave(tm, entity, deepSaveType, childTypes);
			    // This commits only when this call opened the transaction.
			    if(!hasTransaction && tm != null && tm.IsOpen) { tm.Commit(); }
			}
			catch (Exception exc)
			{
				// An open outer transaction is rolled back as well.
				if (tm != null && tm.IsOpen) { tm.Rollback(); }
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			// This is false on provider failure or on a swallowed exception.
			return returnResult;
		}
		
		///	<summary>
		///	Deep Saves the <see cref="IDeepLoadable{IPXServers}"/> object.
		///	</summary>
		///	<remarks>Using this method will result in a call to the database for each call.
		///	<para>To save multiple records at one time, pass in a <see cref="TList{IPXServers}"/> collection.</para>
		///	</remarks>
		///	<param name="entityCollection">The <see cref="Entities.IPXServers"/> object to save.</param>
		[ DataObjectMethod ( DataObjectMethodType.Update ) ]
		public virtual bool DeepSave(TList<IPXServers> entityCollection)
		{
			// This includes children but names no child types.
			return this.DeepSave(entityCollection, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);			
		}
		
		///	<summary>
		///	Deep Save the <see cref="IDeepLoadable{IPXServers}"/> object.
		///	</summary>
		///	<remarks>Using this method will result in a call to the database for each call.
		///	<para>To save multiple records at one time, pass in a <see cref="TList{IPXServers}"/> collection.</para>
		///	</remarks>
		///	<param name="entityCollection">The <see cref="Entities.IPXServers"/> object to save.</param>
        ///	<param name="deepSaveType">Specifies how to do the deep save; through a dataset or individually.</param>
        ///	<param name="childTypes">The Type[] collection of child types to Deep Save.</param>
        /// <returns>Returns true if successful.</returns>
		[ DataObjectMethod ( DataObjectMethodType.Update ) ]
        public override bool DeepSave(TList<IPXServers> entityCollection, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			
			// Any invalid member rejects the whole batch, and the exception carries no error text.
			if (!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "DeepSave");
				
			bool returnResult = false;
			TransactionManager tm = null;
			try
			{
				// This is read before creation to keep commit ownership with the caller.
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();
				
				
			// Every entity and its children share tm, so one failure rolls back the whole batch.
			returnResult = 				ConnectionScope.Current.DataProvider.IPXServersProvider.DeepSave(tm, entityCollection, deepSaveType, childTypes);
					// This commits only a transaction created by this call.
					if(!hasTransaction && tm != null && tm.IsOpen) { tm.Commit(); }
			}
			catch (Exception exc)
			{
				// An open outer transaction is rolled back as well.
				if (tm != null && tm.IsOpen) { tm.Rollback(); }
				if (DomainUtil.HandleException(exc, layerExceptionPolicy))
					throw;
			}
			return returnResult;
		}
		#endregion	
	}
}
