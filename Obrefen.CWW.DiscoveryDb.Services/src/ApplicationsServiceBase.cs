using System;
using System.Data;
using System.Configuration;
using System.Collections.Generic;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;

namespace Obrefen.CWW.DiscoveryDb.Services
{
	#region ApplicationsServiceBase
	/// <summary>
	/// 	The base implementation of the <see cref="Obrefen.CWW.DiscoveryDb.Services.ApplicationsService"/> class.
	/// 
	/// </summary>
	[System.ComponentModel.DataObject, CLSCompliant(true)]
	public class ApplicationsServiceBase : ServiceBase<Obrefen.CWW.DiscoveryDb.Entities.Applications, Obrefen.CWW.DiscoveryDb.Entities.ApplicationsKey>
	{	
		#region Constructors
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ApplicationsServiceBase"/> instance.
		/// </summary>
		public ApplicationsServiceBase() : base() {}

		/// <summary>
		/// Factory method that creates a new Applications instance. 
		/// </summary>
		public static Obrefen.CWW.DiscoveryDb.Entities.Applications CreateApplications(int ap_CompRowID, System.String ap_Name, System.String ap_Version, System.String ap_Url, System.DateTime ap_TimeDetected, System.Int32 ap_MethodOfDetection)
		{
			// Only these six fields are set. Every other property keeps its default until the
			// entity is inserted, and nothing is written to the database here.
			Obrefen.CWW.DiscoveryDb.Entities.Applications applications = new Obrefen.CWW.DiscoveryDb.Entities.Applications();
			applications.Ap_CompRowID = ap_CompRowID;
			applications.Ap_Name = ap_Name;
			applications.Ap_Version = ap_Version;
			applications.Ap_Url = ap_Url;
			applications.Ap_TimeDetected = ap_TimeDetected;
			applications.Ap_MethodOfDetection = ap_MethodOfDetection;
			return applications;
		}		

		#region SecurityContext
		
		/// <summary>
		/// One SecurityContext is shared by all instances of this service. Every public entry point
		/// passes it an operation name such as "Insert" or "GetAll".
		/// </summary>
		private static SecurityContext<Obrefen.CWW.DiscoveryDb.Entities.Applications> securityContext = new SecurityContext<Obrefen.CWW.DiscoveryDb.Entities.Applications>();
		
		/// <summary>
		/// Read methods pass this value to ValidateOrCreateTransaction. Write methods call the
		/// parameterless overload instead.
		/// </summary>
		private static readonly bool noTranByDefault = false;
		
		// LayerExceptionPolicy name
		private static readonly string layerExceptionPolicy = "NoneExceptionPolicy";
				
		// used as default truncate overload for GetAll method
		private static readonly int defaultMaxRecords = 10000;
		
		// expose SecurityContext to subclasses
		/// <summary>
		/// Gets the <see cref="SecurityContext"/> for the type <see cref="Obrefen.CWW.DiscoveryDb.Entities.Applications"/>. 
		/// </summary>
		public static SecurityContext<Obrefen.CWW.DiscoveryDb.Entities.Applications> SecurityContext
		{
			get
			{
				return securityContext;
			}
		}		
		#endregion SecurityContext	
				
		#region Custom Configuration Settings
		// There are no Service configuration settings		
		#endregion	


		#endregion
		
		#region Exposed Methods


		#region GetByAp_CompRowID
		/// <remarks>This method wraps the <c>Obrefen.CWW.DiscoveryDb.Data.Bases.ApplicationsProviderBaseCore.GetByAp_CompRowID</c> method, except that
		/// it returns a strongly typed list of type <see cref="Obrefen.CWW.DiscoveryDb.Entities.Applications"/></remarks>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
		public virtual Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.Applications> GetByAp_CompRowID(System.Int32 ap_CompRowID)
		{
			int count = -1;
			// This overload discards the total count. With more than 10,000 applications on one
			// computer, only the first 10,000 are returned.
			return GetByAp_CompRowID(ap_CompRowID, 0, defaultMaxRecords, out count);
		}
		
		/// <param name="start"> Row number at which to start reading, 0 =  first item in list. </param>
		/// <param name="pageLength"> Number of rows to return, <c>Int32.MaxValue</c> indicates no limit. Default value of defaultMaxRecords is 10000.</param>
		/// <param name="totalCount">Out. Total number of rows in query to backend Data Store.</param>
		/// <remarks>This method wraps the <c>Obrefen.CWW.DiscoveryDb.Data.Bases.ApplicationsProviderBaseCore.GetByAp_CompRowID</c> method, except that
		/// it returns a strongly typed list of type <see cref="Obrefen.CWW.DiscoveryDb.Entities.Applications"/></remarks>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
		public virtual Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.Applications> GetByAp_CompRowID(System.Int32 ap_CompRowID, int start, int pageLength, out int totalCount)
		{
			// The authorization check runs before anything else and outside the try block.
			// Whatever it raises is never routed through the exception policy.
			SecurityContext.IsAuthorized("GetByAp_CompRowID");
			Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.Applications> tmpEntityList = null;
			// totalCount is preset to -1 so a caller can tell "no count obtained" apart from a
			// real count of 0 when the exception policy swallows a failure.
			totalCount = -1;
			Obrefen.CWW.DiscoveryDb.Data.TransactionManager transactionManager = null;
			try
			{
				// noTranByDefault (false) is passed on read paths, and reads never commit. The
				// transaction is only touched here to roll it back on failure.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// The provider result is copied into a new TList so the method returns a strongly
				// typed list.
				tmpEntityList = new Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.Applications>(ConnectionScope.Current.DataProvider.ApplicationsProvider.GetByAp_CompRowID(transactionManager, ap_CompRowID, start, pageLength,out totalCount));
				
				
			}
			catch(Exception ex)
			{
				// The IsOpen check prevents rolling back a transaction that was never opened or
				// was already closed.
				if(transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
								
				// If the policy does not ask for a rethrow, tmpEntityList stays null, so callers
				// must handle a null list as well as an empty one.
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			return tmpEntityList;
		}
					
		#endregion

		#region Get By Index Functions
		
		/// <summary>
		/// Gets a row from the DataSource based on its primary key.
		/// </summary>		
		/// <param name="key"><see cref="Obrefen.CWW.DiscoveryDb.Entities.ApplicationsKey"/> key. <see cref="Obrefen.CWW.DiscoveryDb.Entities.Applications"/> key to retrieve</param>
		/// <returns>A <see cref="Obrefen.CWW.DiscoveryDb.Entities.Applications"/> entity instance that matches the id passed.</returns>
		/// <remarks>Returns null if the records were not found in the data source.</remarks>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
		public override Obrefen.CWW.DiscoveryDb.Entities.Applications Get(Obrefen.CWW.DiscoveryDb.Entities.ApplicationsKey key)
		{
			// The key wrapper is unpacked to its PrimKey. A null key throws NullReferenceException
			// here, before any authorization check.
			return GetByPrimKey(key.PrimKey);
		}
				
		/// <summary>
		/// Gets a row from the DataSource based on its primary key.
		/// </summary>		
		/// <param name="primKey">unique identifier for each record in Applications table </param>
		/// <returns>A <see cref="Obrefen.CWW.DiscoveryDb.Entities.Applications"/> entity instance that matches the id passed.</returns>
		/// <remarks>Returns null if the records were not found in the data source.</remarks>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
		public virtual Obrefen.CWW.DiscoveryDb.Entities.Applications GetByPrimKey(int primKey)
		{
			int count = -1;
			// The primary-key lookup still goes through the paged provider call, with the start at
			// 0 and the page length at defaultMaxRecords.
			return GetByPrimKey(primKey, 0,defaultMaxRecords, out count);
		}
				
		/// <summary>
		/// Gets a row from the DataSource based on its primary key.
		/// </summary>		
		/// <param name="primKey">unique identifier for each record in Applications table </param>
		/// <param name="start"> Row number at which to start reading, 0 =  first item in list. </param>
		/// <param name="pageLength"> Number of rows to return, <c>Int32.MaxValue</c> indicates no limit. Default value of defaultMaxRecords is 10000.</param>
		/// <param name="totalCount">Out. Total number of rows in query to backend Data Store.</param>
		/// <returns>A <see cref="Obrefen.CWW.DiscoveryDb.Entities.Applications"/> entity instance that matches the id passed.</returns>
		/// <remarks>Returns null if the records were not found in the data source.</remarks>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
		public virtual Obrefen.CWW.DiscoveryDb.Entities.Applications GetByPrimKey(int primKey, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByPrimKey");
			totalCount = -1;
			
			Obrefen.CWW.DiscoveryDb.Entities.Applications entity = null;
			Obrefen.CWW.DiscoveryDb.Data.TransactionManager transactionManager = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// The transaction manager is passed on so the lookup joins whatever transaction
				// the ConnectionScope currently holds.
				entity = ConnectionScope.Current.DataProvider.ApplicationsProvider.GetByPrimKey(transactionManager, primKey, start, pageLength, out totalCount);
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
			
			// Null is returned both when no row matches and when a failure was swallowed by the
			// exception policy.
			return entity;
		}



		#endregion Get By Index Functions

		#region GetAll

		/// <summary>
		/// Retrieves all rows from the Applications table.
		/// </summary>
		/// <remarks>This is a synonym method for the <c>GetAll()</c> method.</remarks>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.Applications objects.</returns>
		/// <remarks>GetAll returns rows up to the <c>defaultMaxRecords</c> value (default of 10,000 records). If more records are needed, the
		/// truncated method <c>GetAll(System.Int32 start, System.Int32 pageLength)</c> should be used with paging in order to get all records.</remarks>
		public override Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.Applications> GetAll()
		{
			int count = -1;
			// Returns at most defaultMaxRecords rows. With 12,000 rows in the table, rows 10,000
			// to 11,999 need GetAll(10000, 10000, out count).
			return GetAll(0, defaultMaxRecords, out count);
		}
		
		/// <summary>
		/// Retrieves all rows from the Applications table.
		/// </summary>
		/// <param name="start"> Row number at which to start reading, 0 =  first item in list. </param>
		/// <param name="pageLength"> Number of rows to return, <c>Int32.MaxValue</c> indicates no limit. Default value of defaultMaxRecords is 10000.</param>
		/// <param name="totalCount">Out. Total number of rows in query to backend Data Store.</param>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.Applications objects.</returns>
		public virtual Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.Applications> GetAll(int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetAll");
			Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.Applications> tmpEntityList = null;
			totalCount = -1;
			
			Obrefen.CWW.DiscoveryDb.Data.TransactionManager transactionManager = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				tmpEntityList = ConnectionScope.Current.DataProvider.ApplicationsProvider.GetAll(transactionManager, start, pageLength, out totalCount);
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
			
			return tmpEntityList;
		}
		
		#endregion
		
		#region GetPaged
		
		/// <summary>
		/// Retrieves all rows from the Applications table.
		/// </summary>
		/// <param name="totalCount">Out. Total number of rows in query to backend Data Store.</param>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.Applications objects.</returns>
		public virtual Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.Applications> GetPaged(out int totalCount)
		{
			// Null where and order clauses mean every row, truncated to defaultMaxRecords (10,000)
			// per call.
			return GetPaged(null, null, 0, defaultMaxRecords, out totalCount);
		}
		
		/// <summary>
		/// Retrieves all rows from the Applications table.
		/// Use the start and pageLength parameters to retrieve a page of results.
		/// </summary>
		/// <param name="start"> Row number at which to start reading, 0 =  first item in list. </param>
		/// <param name="pageLength"> Number of rows to return, <c>Int32.MaxValue</c> indicates no limit. Default value is defaultMaxRecords (10,000).</param>
		/// <param name="totalCount">Out. Total number of rows in query to backend Data Store.</param>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.Applications objects.</returns>
		public virtual Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.Applications> GetPaged(int start, int pageLength, out int totalCount)
		{
			return GetPaged(null, null, start, pageLength, out totalCount);
		}

		/// <summary>
		/// Retrieves a page of rows from the Applications table.
		/// </summary>
		/// <param name="whereClause">Specifies the conditions that columns must meet to be included in the results. Can be empty or null string.</param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the result set. Can be empty or null string.</param>
		/// <param name="start"> Row number at which to start reading, 0 =  first item in list. </param>
		/// <param name="pageLength"> Number of rows to return, <c>Int32.MaxValue</c> indicates no limit. Default value of defaultMaxRecords is 10000</param>
		/// <param name="totalCount">Out. Total number of rows in query to backend Data Store.</param>
		/// <remarks>GetPaged returns a page of rows based on the whereClause from the Applications table.</remarks>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.Applications objects.</returns>
		public override Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.Applications> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetPaged");
			Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.Applications> tmpEntityList = null;
			totalCount = -1;
			
			Obrefen.CWW.DiscoveryDb.Data.TransactionManager transactionManager = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				tmpEntityList = ConnectionScope.Current.DataProvider.ApplicationsProvider.GetPaged(transactionManager, whereClause, orderBy, start, pageLength, out totalCount);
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
			
			return tmpEntityList;
		}
		
		/// <summary>
		/// Retrieves number of rows from the Applications table matching the given criteria using the where clause.
		/// </summary>
		/// <param name="whereClause">Specifies the conditions that columns must meet to be included in the result set. Can be empty or null string.</param>
		/// <param name="totalCount">Out. Total number of rows in query to backend Data Store.</param>
		/// <remarks>Gets the Total row count from the Applications table.</remarks>
		/// <returns>Returns Number of records of type Obrefen.CWW.DiscoveryDb.Entities.Applications objects.</returns>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// The row count comes from a paged query with no ordering. For example, with 25,000
			// matching rows, up to 10,000 of them are fetched and discarded, and totalCount
			// reports 25,000.
			GetPaged(whereClause, null, 0, defaultMaxRecords, out totalCount);
			
			// The out parameter and the return value hold the same number. After a swallowed
			// failure both are -1.
			return totalCount;
		}
		
		#endregion
		
					
		#region Find

		/// <summary>
		/// Find rows from the strongly typed datasource using a filter parameters. 
		/// </summary>
		/// <param name="whereClause">Query to execute. Do not include WHERE keyword.</param>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.Applications objects.</returns>
		public virtual Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.Applications> Find(string whereClause)
		{
			int count = -1;
			return Find(whereClause, 0, defaultMaxRecords, out count);
		}

		/// <summary>
		/// Find rows from the strongly typed datasource using a filter parameters. 
		/// </summary>
		/// <param name="whereClause">
		/// 	Filter parameters.
		/// </param>
		/// <param name="start"> Row number at which to start reading, 0 =  first item in list. </param>
		/// <param name="pageLength"> Number of rows to return, <c>Int32.MaxValue</c> indicates no limit. Default value of defaultMaxRecords is 10000.</param>
		/// <param name="totalCount">Out. Total number of rows in query.</param>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.Applications objects.</returns>
		public override Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.Applications> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("Find");
			
			Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.Applications> tmpEntityList = null;
			totalCount = -1;
			
			Obrefen.CWW.DiscoveryDb.Data.TransactionManager transactionManager = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// whereClause is passed through unchanged to the provider. The documentation above
				// states it must not include the WHERE keyword.
				tmpEntityList = ConnectionScope.Current.DataProvider.ApplicationsProvider.Find(transactionManager, whereClause, start, pageLength, out totalCount);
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
			
			return tmpEntityList;
		}

		/// <summary>
		/// Find rows from the strongly typed datasource using a DAL.SqlClient.SqlFilterParameterCollection. 
		/// </summary>
		/// <param name="parameters">Query to execute.</param>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.Applications objects.</returns>
		public virtual Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.Applications> Find(Obrefen.CWW.DiscoveryDb.Data.SqlFilterParameterCollection parameters)
		{
			// The cast to string selects the orderBy overload. A bare null would be ambiguous
			// between overloads.
			return Find(parameters, (string)null);
		}

		/// <summary>
		/// Find rows from the strongly typed datasource using a DAL.SqlClient.SqlFilterParameterCollection. 
		/// </summary>
		/// <param name="parameters">Query to execute.</param>
		/// <param name="orderBy"> BookMark field name. </param>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.Applications objects.</returns>
		public virtual Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.Applications> Find(Obrefen.CWW.DiscoveryDb.Data.SqlFilterParameterCollection parameters, string orderBy)
		{
			// The initial value is irrelevant because the out parameter is always assigned by the
			// callee.
			int count = 0;
			return Find(parameters, orderBy, 0, defaultMaxRecords, out count);
		}

		/// <summary>
		/// Find rows from the strongly typed datasource using a DAL.SqlClient.SqlFilterParameterCollection. 
		/// </summary>
		/// <param name="orderBy"> BookMark field name. </param>
		/// <param name="parameters">Query to execute.</param>
		/// <param name="start"> Row number at which to start reading, 0 =  first item in list. </param>
		/// <param name="pageLength"> Number of rows to return, <c>Int32.MaxValue</c> indicates no limit. Default value of defaultMaxRecords is 10000.</param>
		/// <param name="count">Out. count.</param>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.Applications objects.</returns>
		public virtual Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.Applications> Find(Obrefen.CWW.DiscoveryDb.Data.SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SecurityContext.IsAuthorized("Find");
			
			Obrefen.CWW.DiscoveryDb.Data.TransactionManager transactionManager = null;
			Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.Applications> tmpEntityList = null;
			// As in the other readers, the count is reset to -1 before the query so a handled
			// failure leaves it at -1.
			count = -1;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				tmpEntityList = ConnectionScope.Current.DataProvider.ApplicationsProvider.Find(transactionManager, parameters, orderBy, start, pageLength, out count);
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
			
			return tmpEntityList;
		}

		#endregion Find

		#region Insert

		/// <summary>
		/// Creates a new <see cref="Obrefen.CWW.DiscoveryDb.Entities.Applications"/> object and inserts it into the datasource.
		/// </summary>
		/// <param name="entity">The <see cref="Obrefen.CWW.DiscoveryDb.Entities.Applications"/> object to insert.</param>
		/// <returns>true if the entity was inserted into the data store, false if it was not.</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Insert, false)]
		public override bool Insert(Obrefen.CWW.DiscoveryDb.Entities.Applications entity)
		{
			SecurityContext.IsAuthorized("Insert");
			
			// Ensure that data object values are valid.
			if ( !entity.IsValid )
			{
				throw new EntityNotValidException(entity, "Insert", entity.Error);
			}
			
			Obrefen.CWW.DiscoveryDb.Data.TransactionManager transactionManager = null;		
			bool retval = false;
			
			try
			{
				// Validate or create a transaction
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				retval = ConnectionScope.Current.DataProvider.ApplicationsProvider.Insert(transactionManager, entity);
				
				
				// Commit only when this call started the transaction. If the caller already had
				// one open, committing is left to that caller, so several service calls can be
				// grouped into one unit of work.
				if (!hasTransaction && (transactionManager != null && transactionManager.IsOpen))
				{
					transactionManager.Commit();
				}
			}
			catch(Exception ex)
			{
				// Any failure rolls back the open transaction, including one the caller started.
				// That discards the caller's earlier work in the same scope as well.
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				// HandleException applies the "NoneExceptionPolicy" policy and returns whether the
				// exception should be rethrown. When it returns false the exception is swallowed
				// and the method returns false.
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			// retval stays false if the provider call threw and the policy chose not to rethrow,
			// so false can mean either "not inserted" or "failed and handled".
			return retval;	
		}
		
		/// <summary>
		/// Inserts an entity collection <see cref="Obrefen.CWW.DiscoveryDb.Entities.Applications"/> object into the datasource.
		/// </summary>
		/// <param name="entityCollection">The <see cref="Obrefen.CWW.DiscoveryDb.Entities.Applications"/> object updates.</param>
		/// <returns>The entities that were insert was done on.</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Insert, false)]
		public virtual Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.Applications> Insert(Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.Applications> entityCollection)
		{
			SecurityContext.IsAuthorized("Insert");
			
			// Validate all the entities in the TList using each object's IValidateable.Validate implementation.
			// If any one of them fail validation, EntityNotValidException will be thrown.
			if ( !entityCollection.IsValid )
			{
				throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList(entityCollection));
			}
			
			
			Obrefen.CWW.DiscoveryDb.Data.TransactionManager transactionManager = null;
			try
			{
				// Validate or create a transaction
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				
				// The whole collection is written inside one transaction. If one row fails, the
				// rollback below undoes every row already written by this call.
				ConnectionScope.Current.DataProvider.ApplicationsProvider.Insert(transactionManager, entityCollection);
				
				if (!hasTransaction && (transactionManager != null && transactionManager.IsOpen))
				{
					transactionManager.Commit();
				}
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}

			// The same list instance passed in is returned. It comes back even when a failure was
			// swallowed, so the return value does not signal success.
			return entityCollection;
			
		}
		#endregion

		#region Update
		
		/// <summary>
		/// Updates an existing Applications object into the datasource.
		/// </summary>
		/// <param name="entity">The <see cref="Obrefen.CWW.DiscoveryDb.Entities.Applications"/> object updates.</param>
		/// <remarks>After updating the datasource, the <c>Obrefen.CWW.DiscoveryDb.Entities.Applications</c> object could be requeries to pull the values from data source.</remarks>
		/// <returns>true if entity was updated in the data store, false if it was not.</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update, false)]
		public override bool Update(Obrefen.CWW.DiscoveryDb.Entities.Applications entity)
		{
			SecurityContext.IsAuthorized("Update");
			
			// Ensure that data object values are valid.
			if ( !entity.IsValid )
			{
				throw new EntityNotValidException(entity, "Update", entity.Error);
			}
						
			Obrefen.CWW.DiscoveryDb.Data.TransactionManager transactionManager = null;
			bool retval = false;
		
			try
			{
				// Validate or create a transaction
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				// retval reports the provider's result. It stays false if the provider threw and
				// the policy did not rethrow.
				retval = ConnectionScope.Current.DataProvider.ApplicationsProvider.Update(transactionManager, entity);
				

				if (!hasTransaction && (transactionManager != null && transactionManager.IsOpen))
				{
					transactionManager.Commit();
				}
			}
			catch(Exception ex)
			{
				
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			return retval;	
		}
		
		/// <summary>
		/// Updates an entity collection <see cref="Obrefen.CWW.DiscoveryDb.Entities.Applications"/> object in the datasource.
		/// </summary>
		/// <param name="entityCollection">The <see cref="Obrefen.CWW.DiscoveryDb.Entities.Applications"/> object updates.</param>
		/// <returns>The entities that were updated.</returns>
		/// <remarks>
		/// 	For best performance update, ensure entity is long lived and not new (IsNew = false), no changes have occurred (IsDirty = false) .
		/// </remarks>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update, false)]
		public virtual Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.Applications> Update(Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.Applications> entityCollection)
		{
			SecurityContext.IsAuthorized("Update");
			// Validate all the entities in the TList using each object's IValidateable.Validate implementation.
			// If any one of them fail validation, EntityNotValidException will be thrown.
			if(!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList(entityCollection));
			}

			Obrefen.CWW.DiscoveryDb.Data.TransactionManager transactionManager = null;
			
			try
			{
				// Validate or create a transaction
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				
				ConnectionScope.Current.DataProvider.ApplicationsProvider.Update(transactionManager, entityCollection);
				
				if (!hasTransaction && (transactionManager != null && transactionManager.IsOpen))
				{
					transactionManager.Commit();
				}
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			// Like Insert, this returns the caller's own list regardless of outcome.
			return entityCollection;
		}

		#endregion
		#region Save

		/// <summary>
		/// 	Saves the <see cref="Obrefen.CWW.DiscoveryDb.Entities.Applications"/> instance.
		/// </summary>
		/// <param name="entity">The <see cref="Obrefen.CWW.DiscoveryDb.Entities.Applications"/> instance.</param>
		/// <remarks>Insert is called if the instance <c>IsNew</c> returns <c>true</c>. Otherwise, it calls the <see cref="Update(Obrefen.CWW.DiscoveryDb.Entities.Applications)"/> method.</remarks>
		/// <returns>true if entity was updated in the data store, false if it was not.</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update, false)]
		public override Obrefen.CWW.DiscoveryDb.Entities.Applications Save(Obrefen.CWW.DiscoveryDb.Entities.Applications entity)
		{
			SecurityContext.IsAuthorized("Save");

			// Ensure that data object values are valid.
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Save", entity.Error);
			}

		
			Obrefen.CWW.DiscoveryDb.Data.TransactionManager transactionManager = null;
			
			try
			{
				// Validate or create a transaction
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				// The provider's Save is called inside the transaction, and its result is not
				// inspected here. According to the remarks, it chooses between Insert and Update
				// from IsNew.
				ConnectionScope.Current.DataProvider.ApplicationsProvider.Save(transactionManager, entity);
				
				if (!hasTransaction && (transactionManager != null && transactionManager.IsOpen))
				{
					transactionManager.Commit();
				}
			}
			catch(Exception ex)
			{				
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			// The same entity instance is returned whether or not the save succeeded.
			return entity;
		}
		
		/// <summary>
		/// Save an entity collection <see cref="Obrefen.CWW.DiscoveryDb.Entities.Applications"/> objects in the datasource.
		/// </summary>
		/// <param name="entityCollection">The <see cref="Obrefen.CWW.DiscoveryDb.Entities.Applications"/> objects to be saved.</param>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update, false)]
		public virtual Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.Applications> Save(Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.Applications> entityCollection)
		{
			SecurityContext.IsAuthorized("Save");
			// Validate all the entities in the TList using each object's IValidateable.Validate implementation.
			// If any one of them fail validation, EntityNotValidException will be thrown.
			if(!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList(entityCollection));
			}


			Obrefen.CWW.DiscoveryDb.Data.TransactionManager transactionManager = null;
			
			try
			{
				// Validate or create a transaction
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				// All entities are saved under one transaction, so a failure part-way through
				// rolls back the earlier saves of this call.
				ConnectionScope.Current.DataProvider.ApplicationsProvider.Save(transactionManager, entityCollection);
				
				if (!hasTransaction && (transactionManager != null && transactionManager.IsOpen))
				{
					transactionManager.Commit();
				}
			}
			catch(Exception ex)
			{				
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			return entityCollection;
		}
		
		#endregion

		#region Delete

		/// <summary>
		/// 	Deletes an instance of the <see cref="Obrefen.CWW.DiscoveryDb.Entities.Applications"/> class.
		/// </summary>
		/// <param name="entity">The <see cref="Obrefen.CWW.DiscoveryDb.Entities.Applications"/> instance.</param>
		/// <returns>true, if delete succeeded, false otherwise.</returns>
		/// <remarks>Deletes based on primary key(s) in the entity object.</remarks>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Delete, false)]
		public override bool Delete(Obrefen.CWW.DiscoveryDb.Entities.Applications entity)
		{
			SecurityContext.IsAuthorized("Delete");
			// Ensure that data object values are valid.
			if ( !entity.IsValid )
			{
				throw new EntityNotValidException(entity, "Delete", entity.Error);
			}
						
			Obrefen.CWW.DiscoveryDb.Data.TransactionManager transactionManager = null;		
			bool retval = false;
			
			try
			{
				// Validate or create a transaction
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				// The delete is keyed on the entity's primary key, as the remarks state.
				retval = ConnectionScope.Current.DataProvider.ApplicationsProvider.Delete(transactionManager, entity);
				
				if (!hasTransaction && (transactionManager != null && transactionManager.IsOpen))
				{
					transactionManager.Commit();
				}
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			return retval;
		}

		/// <summary>
		/// Deletes an entity collection <see cref="Obrefen.CWW.DiscoveryDb.Entities.Applications"/> from the datasource.
		/// </summary>
		/// <param name="entityCollection">The <see cref="Obrefen.CWW.DiscoveryDb.Entities.Applications"/> objects to delete.</param>
		/// <returns>The entities that were deleted.</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Delete, false)]
		public virtual Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.Applications> Delete(Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.Applications> entityCollection)
		{
			SecurityContext.IsAuthorized("Delete");
			// Validate all the entities in the TList using each object's IValidateable.Validate implementation.
			// If any one of them fail validation, EntityNotValidException will be thrown.
			if(!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList(entityCollection));
			}

			Obrefen.CWW.DiscoveryDb.Data.TransactionManager transactionManager = null;
			
			try
			{
				// Validate or create a transaction
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				
				// Every entity is deleted in one transaction. One failure rolls back the whole
				// batch.
				ConnectionScope.Current.DataProvider.ApplicationsProvider.Delete(transactionManager, entityCollection);
				
				if (!hasTransaction && (transactionManager != null && transactionManager.IsOpen))
				{
					transactionManager.Commit();
				}
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			return entityCollection;
		}

		/// <summary>
		/// Deletes an <see cref="Obrefen.CWW.DiscoveryDb.Entities.Applications"/> instance based on a key.
		/// </summary>
		/// <param name="key">key of the record in Applications table</param>
		/// <returns>true, if delete succeeded, false otherwise.</returns>
		public bool Delete(Obrefen.CWW.DiscoveryDb.Entities.ApplicationsKey key)
		{
			// Forwards to the key-based delete, which does its own authorization check. A null key
			// throws NullReferenceException before that check.
			return Delete(key.PrimKey);
		}

		/// <summary>
		/// Deletes an <see cref="Obrefen.CWW.DiscoveryDb.Entities.Applications"/> instance based on a key.
		/// </summary>
		///<param name="primKey">unique identifier for each record in Applications table</param>
		/// <returns>true, if delete succeeded, false otherwise.</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Delete, false)]
		public virtual bool Delete(int primKey)
		{
			// No validation happens here because only a key is given. The authorization name is
			// the same "Delete" used by the entity overloads.
			SecurityContext.IsAuthorized("Delete");
			bool retval = false;
			Obrefen.CWW.DiscoveryDb.Data.TransactionManager transactionManager = null;
			
			try
			{
				// Validate or create a transaction
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				retval = ConnectionScope.Current.DataProvider.ApplicationsProvider.Delete(transactionManager, primKey);
				
				if (!hasTransaction && (transactionManager != null && transactionManager.IsOpen))
				{
					transactionManager.Commit();
				}
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
		
			// False means either that no row was deleted or that a failure was handled by the
			// policy without a rethrow.
			return retval;
		}

		#endregion

		#region DeepLoad Methods
		
		#region DeepLoadByPrimKey
		
		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		/// 	
		/// The <see cref="DeepLoad(Obrefen.CWW.DiscoveryDb.Entities.Applications, bool, Obrefen.CWW.DiscoveryDb.Data.DeepLoadType, System.Type[])"/> 
		/// method takes in an <see cref="Applications"/>
		/// instance.
		/// 
		/// If the type is <c>DeepLoadType.IncludeChildren</c>, child Property collections are initialized to a new <c>TList&lt;Type&gt;</c>, and then the collection is loaded
		/// using the <c>TList&lt;Type&gt;.LoadAll()</c> method. Separate connections are made to the database for each to load
		/// each property.
		/// 
		/// If the type is <c>DeepLoadType.ExcludeChildren</c>, all property collections, excluding the types specified, are initialized to a new value of TList&lt;Type&gt;
		/// and are then populated with a single connection to the database and then a bulk load of all the relevant data.
		/// 
		/// This method should be used in cases where you need to load all child property collections that have a 
		/// one-to-one or one-to-many relationship with the specified primary key.
		///
		/// </remarks>	
		/// <param name="primKey">unique identifier for each record in Applications table </param>
		/// <param name="deep">A boolean value that indicates if the DeepLoad should perform a deep 
		/// load (loads entity and child properties for a specified number of levels) or a shallow 
		/// load (loads the Applications object.</param>
		/// <param name="deepLoadType">Type of DeepLoad to perform (Include child types or exclude child types)</param>
		/// <param name="childTypes">ChildTypes to load or exclude depending on the <c>DeepLoadType</c></param>
		/// <returns>A <see cref="Obrefen.CWW.DiscoveryDb.Entities.Applications"/> instance.</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
		public virtual Obrefen.CWW.DiscoveryDb.Entities.Applications DeepLoadByPrimKey(int primKey, bool deep, Obrefen.CWW.DiscoveryDb.Data.DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			// Authorization is checked twice: here under "DeepLoadByPrimKey", then inside
			// GetByPrimKey and DeepLoad under their own names. The caller needs all three.
			SecurityContext.IsAuthorized("DeepLoadByPrimKey");
			bool hasTransaction = ConnectionScope.Current.HasTransaction;
			
			// The entity is fetched first. Deep loading is attempted only when a row was found, so
			// a missing key returns null without touching child data.
			Obrefen.CWW.DiscoveryDb.Entities.Applications entity = GetByPrimKey(primKey);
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
		/// <remarks>
		/// 	
		/// The <see cref="DeepLoad(Obrefen.CWW.DiscoveryDb.Entities.Applications,bool,Obrefen.CWW.DiscoveryDb.Data.DeepLoadType,System.Type[])"/> 
		/// method takes in an <see cref="Applications"/>
		/// instance.
		/// 
		/// If the type is <c>DeepLoadType.IncludeChildren</c>, child Property collections are initialized to a new <c>TList&lt;Type&gt;</c>, and then the collection is loaded
		/// using the <c>TList&lt;Type&gt;.LoadAll()</c> method. Separate connections are made to the database for each to load
		/// each property.
		/// 
		/// If the type is <c>DeepLoadType.ExcludeChildren</c>, all property collections, excluding the types specified, are initialized to a new value of TList&lt;Type&gt;
		/// and are then populated with a single connection to the database and then a bulk load of all the relevant data.
		/// 
		/// This method should be used in cases where you need to load all child property collections that have a 
		/// one-to-one or one-to-many relationship with the specified primary key.
		///
		/// </remarks>		
		/// <param name="entity">The <see cref="Obrefen.CWW.DiscoveryDb.Entities.Applications"/> object to load.</param>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(Obrefen.CWW.DiscoveryDb.Entities.Applications entity)
		{
			// Defaults to a shallow load with IncludeChildren and an empty type list.
			DeepLoad(entity, false, DeepLoadType.IncludeChildren, new System.Type[]{});
		}
		
		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		/// 	
		/// The <see cref="DeepLoad(Obrefen.CWW.DiscoveryDb.Entities.Applications,bool,Obrefen.CWW.DiscoveryDb.Data.DeepLoadType,System.Type[])"/> 
		/// method takes in an <see cref="Applications"/>
		/// instance.
		/// 
		/// If the type is <c>DeepLoadType.IncludeChildren</c>, child Property collections are initialized to a new <c>TList&lt;Type&gt;</c>, and then the collection is loaded
		/// using the <c>TList&lt;Type&gt;.LoadAll()</c> method. Separate connections are made to the database for each to load
		/// each property.
		/// 
		/// If the type is <c>DeepLoadType.ExcludeChildren</c>, all property collections, excluding the types specified, are initialized to a new value of TList&lt;Type&gt;
		/// and are then populated with a single connection to the database and then a bulk load of all the relevant data.
		/// 
		/// This method should be used in cases where you need to load all child property collections that have a 
		/// one-to-one or one-to-many relationship with the specified primary key.
		///
		/// </remarks>		
		/// <param name="entity">The <see cref="Obrefen.CWW.DiscoveryDb.Entities.Applications"/> object to load.</param>
		/// <param name="deep">A boolean value that indicates if the DeepLoad should perform a deep 
		/// load (loads entity and child properties for a specified number of levels) or a shallow 
		/// load (loads the Applications object.</param>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(Obrefen.CWW.DiscoveryDb.Entities.Applications entity, bool deep)
		{
			DeepLoad(entity, deep, DeepLoadType.IncludeChildren, new System.Type[]{});
		}
		

		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		/// 	
		/// The <see cref="DeepLoad(Obrefen.CWW.DiscoveryDb.Entities.Applications,bool,Obrefen.CWW.DiscoveryDb.Data.DeepLoadType,System.Type[])"/> 
		/// method takes in an <see cref="Applications"/>
		/// instance.
		/// 
		/// If the type is <c>DeepLoadType.IncludeChildren</c>, child Property collections are initialized to a new <c>TList&lt;Type&gt;</c>, and then the collection is loaded
		/// using the <c>TList&lt;Type&gt;.LoadAll()</c> method. Separate connections are made to the database for each to load
		/// each property.
		/// 
		/// If the type is <c>DeepLoadType.ExcludeChildren</c>, all property collections, excluding the types specified, are initialized to a new value of TList&lt;Type&gt;
		/// and are then populated with a single connection to the database and then a bulk load of all the relevant data.
		/// 
		/// This method should be used in cases where you need to load all child property collections that have a 
		/// one-to-one or one-to-many relationship with the specified primary key.
		///
		/// </remarks>
		/// <param name="entity">The <see cref="Obrefen.CWW.DiscoveryDb.Entities.Applications"/> object to load.</param>
		/// <param name="deep">A boolean value that indicates if the DeepLoad should perform a deep 
		/// load (loads entity and child properties for a specified number of levels) or a shallow 
		/// load (loads the Applications object.</param>
		/// <param name="deepLoadType">Type of DeepLoad to perform (Include child types or exclude child types)</param>
		/// <param name="childTypes">ChildTypes to load or exclude depending on the <c>DeepLoadType</c></param>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(Obrefen.CWW.DiscoveryDb.Entities.Applications entity, bool deep, Obrefen.CWW.DiscoveryDb.Data.DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
			
			Obrefen.CWW.DiscoveryDb.Data.TransactionManager transactionManager = null;
			try
			{
				// Validate or create a transaction
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				// Read-only path: the transaction is not committed here. On failure it is rolled
				// back, which also affects any transaction the caller had open.
				ConnectionScope.Current.DataProvider.ApplicationsProvider.DeepLoad(transactionManager, entity, deep, deepLoadType, childTypes);
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}				
				
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
		}		
		
		#region DeepLoad Overloads
		
		#region DeepLoad - List
		
		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		/// 	
		/// The <see cref="DeepLoad(TList&lt;Applications&gt;)"/> 
		/// method takes in a <see cref="TList&lt;Applications&gt;"/> of <c>Applications</c>
		/// instances.
		/// 
		/// If the type is <c>DeepLoadType.IncludeChildren</c>, child Property collections are initialized to a new <c>TList&lt;Type&gt;</c>, and then the collection is loaded
		/// using the <c>TList&lt;Type&gt;.LoadAll()</c> method. Separate connections are made to the database for each to load
		/// each property.
		/// 
		/// If the type is <c>DeepLoadType.ExcludeChildren</c>, all property collections, excluding the types specified, are initialized to a new value of TList&lt;Type&gt;
		/// and are then populated by a bulk load with a single connection to the database.
		/// 
		/// This method should be used in cases where you need to load all child property collections that have a 
		/// one-to-one or one-to-many relationship with the primary key.
		/// 
		/// </remarks>
		/// <param name="entityCollection">List of <c>Applications</c> to Load</param>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.Applications> entityCollection)
		{
			// Defaults to a shallow load with IncludeChildren and no child types.
			DeepLoad(entityCollection, false, DeepLoadType.IncludeChildren, new System.Type[]{});
		}
		
		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		/// 	
		/// The <see cref="DeepLoad(Obrefen.CWW.DiscoveryDb.Entities.TList{Obrefen.CWW.DiscoveryDb.Entities.Applications}, bool, Obrefen.CWW.DiscoveryDb.Data.DeepLoadType, System.Type[])"/> 
		/// method takes in a <see cref="TList&lt;Applications&gt;"/> of <c>Applications</c>
		/// instances.
		/// 
		/// If the type is <c>DeepLoadType.IncludeChildren</c>, child Property collections are initialized to a new <c>TList&lt;Type&gt;</c>, and then the collection is loaded
		/// using the <c>TList&lt;Type&gt;.LoadAll()</c> method. Separate connections are made to the database for each to load
		/// each property.
		/// 
		/// If the type is <c>DeepLoadType.ExcludeChildren</c>, all property collections, excluding the types specified, are initialized to a new value of TList&lt;Type&gt;
		/// and are then populated by a bulk load with a single connection to the database.
		/// 
		/// This method should be used in cases where you need to load all child property collections that have a 
		/// one-to-one or one-to-many relationship with the primary key.
		/// 
		/// </remarks>
		/// <param name="entityCollection">List of <c>Applications</c> to Load</param>
		/// <param name="deep">A boolean value that indicates if the DeepLoad should perform a deep 
		/// load (loads entity and child properties for a specified number of levels) or a shallow 
		/// load (loads the <c>Applications</c> object.</param>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.Applications> entityCollection, bool deep)
		{
			DeepLoad(entityCollection, deep, DeepLoadType.IncludeChildren, new System.Type[]{});
		}			
		
		
		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		/// 	
		/// This method takes in a <see cref="TList&lt;Applications&gt;"/> of <c>Applications</c>
		/// instances.
		/// 
		/// If the type is <c>DeepLoadType.IncludeChildren</c>, child Property collections are initialized to a new <c>TList&lt;Type&gt;</c>, and then the collection is loaded
		/// using the <c>TList&lt;Type&gt;.LoadAll()</c> method. Separate connections are made to the database for each to load
		/// each property.
		/// 
		/// If the type is <c>DeepLoadType.ExcludeChildren</c>, all property collections, excluding the types specified, are initialized to a new value of TList&lt;Type&gt;
		/// and are then populated by a bulk load with a single connection to the database.
		/// 
		/// This method should be used in cases where you need to load all child property collections that have a 
		/// one-to-one or one-to-many relationship with the primary key.
		/// 
		/// </remarks>
		/// <param name="entityCollection">List of <c>Applications</c> to Load</param>
		/// <param name="deep">A boolean value that indicates if the DeepLoad should perform a deep 
		/// load (loads entity and child properties for a specified number of levels) or a shallow 
		/// load (loads the <c>Applications</c> object.</param>
		/// <param name="deepLoadType">Type of DeepLoad to perform (Include child types or exclude child types)</param>
		/// <param name="childTypes">ChildTypes to load or exclude depending on the <c>DeepLoadType</c></param>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
		public override void DeepLoad(Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.Applications> entityCollection, bool deep, Obrefen.CWW.DiscoveryDb.Data.DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");

			Obrefen.CWW.DiscoveryDb.Data.TransactionManager transactionManager = null;
			try
			{
				// Validate or create a transaction
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				// The whole list is deep loaded through one provider call under the current
				// transaction.
				ConnectionScope.Current.DataProvider.ApplicationsProvider.DeepLoad(transactionManager, entityCollection, deep, deepLoadType, childTypes);
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}				
				
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
		}
		
		#endregion		
		
		
		#endregion DeepLoad Overloads
				
		#endregion
		
		#endregion
		#region DeepSave Methods
		
		#region DeepSave
		
		/// <summary>
		/// Deep Saves the <see cref="Obrefen.CWW.DiscoveryDb.Entities.Applications"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		/// 	
		/// The <see cref="DeepSave(Obrefen.CWW.DiscoveryDb.Entities.Applications,Obrefen.CWW.DiscoveryDb.Data.DeepSaveType,System.Type[])"/> 
		/// method takes in an <see cref="Obrefen.CWW.DiscoveryDb.Entities.Applications"/> instance.
		/// 
		/// If the property collection is null, the data store is queried for the data, otherwise the data in the property collection
		/// is called on. Separate connections are made for each child property and each object is then initialized to a new <c>TList&lt;Type&gt;</c>, and then the collection is loaded
		/// using the <c>TList&lt;Type&gt;.LoadAll()</c> method and iterated over.
		/// 
		/// This method should be used in cases where you need to save all child property collections that have a 
		/// one-to-one or one-to-many relationship with the specified primary key.
		/// </remarks>
		/// <param name="entity">The <see cref="Obrefen.CWW.DiscoveryDb.Entities.Applications"/> object to Save.</param>		
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update, false)]
		public override bool DeepSave(Obrefen.CWW.DiscoveryDb.Entities.Applications entity)
		{
			// Defaults to IncludeChildren with an empty child type list.
			return DeepSave(entity, DeepSaveType.IncludeChildren, new System.Type[]{});
		}							
		
		/// <summary>
		/// Deep Saves the <see cref="Obrefen.CWW.DiscoveryDb.Entities.Applications"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		/// 	
		/// This method takes in an <see cref="Obrefen.CWW.DiscoveryDb.Entities.Applications"/> instance.
		/// 
		/// If the property collection is null, the data store is queried for the data, otherwise the data in the property collection
		/// is called on. Separate connections are made for each child property and each object is then initialized to a new <c>TList&lt;Type&gt;</c>, and then the collection is loaded
		/// using the <c>TList&lt;Type&gt;.LoadAll()</c> method and iterated over.
		/// 
		/// This method should be used in cases where you need to save all child property collections that have a 
		/// one-to-one or one-to-many relationship with the specified primary key.
		/// </remarks>
		/// <param name="entity">The <see cref="Obrefen.CWW.DiscoveryDb.Entities.Applications"/> object to Save.</param>
		/// <param name="deepSaveType">A value from <see cref="Obrefen.CWW.DiscoveryDb.Data.DeepSaveType"/> that indicates 
		/// the DeepSave operation should either Include or Exclude the child types.</param> 
		/// <param name="childTypes">ChildTypes to save or exclude depending on the <c>DeepSaveType</c></param>					
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update, false)]		
		public override bool DeepSave(Obrefen.CWW.DiscoveryDb.Entities.Applications entity, Obrefen.CWW.DiscoveryDb.Data.DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			if(!entity.IsValid)
			{
				// Unlike Save and Update, this exception carries no error text, so callers get the
				// entity but no Error message from it.
				throw new EntityNotValidException(entity, "DeepSave");
			}
			
			bool retval = false;
			Obrefen.CWW.DiscoveryDb.Data.TransactionManager transactionManager = null;
			try
			{
				// Validate or create a transaction
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();				
				// Parent and child saves run under one transaction. The commit below happens only
				// if this call started it, so a caller-owned transaction sees the whole deep save
				// roll back on failure.
				retval = ConnectionScope.Current.DataProvider.ApplicationsProvider.DeepSave(transactionManager, entity
					, deepSaveType, childTypes);
				
				if (!hasTransaction && (transactionManager != null && transactionManager.IsOpen))
				{
					transactionManager.Commit();
				}
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
			
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}

			// False when the provider reports no save or when a failure was swallowed by the
			// policy.
			return retval;
		}
		
		#region DeepSave Overloads
		
		#region DeepSave - List
		
		/// <summary>
		/// Deep Save the <see cref="Obrefen.CWW.DiscoveryDb.Entities.TList&lt;Applications&gt;"/> collection with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		/// 	
		/// The <see cref="DeepSave(Obrefen.CWW.DiscoveryDb.Entities.Applications, Obrefen.CWW.DiscoveryDb.Data.DeepSaveType, System.Type[])"/> 
		/// method takes in an <see cref="Obrefen.CWW.DiscoveryDb.Entities.TList&lt;Applications&gt;"/> instance.
		/// 
		/// This method should be used in cases where you need to save all child property collections that have a 
		/// one-to-one or one-to-many relationship with the inital primary key.
		/// </remarks>
		/// <param name="entityCollection">The <see cref="Obrefen.CWW.DiscoveryDb.Entities.TList&lt;Applications&gt;"/> object to Save.</param>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update, false)]
		public virtual bool DeepSave(Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.Applications> entityCollection)
		{
			// Defaults to IncludeChildren with an empty child type list.
			return DeepSave(entityCollection, DeepSaveType.IncludeChildren, new System.Type[]{});
		}														
		
		/// <summary>
		/// Deep Save the <see cref="Obrefen.CWW.DiscoveryDb.Entities.TList&lt;Applications&gt;"/> collection with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		/// 	
		/// The <see cref="DeepSave(Obrefen.CWW.DiscoveryDb.Entities.Applications, Obrefen.CWW.DiscoveryDb.Data.DeepSaveType, System.Type[])"/> 
		/// method takes in an <see cref="Obrefen.CWW.DiscoveryDb.Entities.TList&lt;Applications&gt;"/> instance.
		/// 
		/// This method should be used in cases where you need to save all child property collections that have a 
		/// one-to-one or one-to-many relationship with the inital primary key.
		/// </remarks>
		/// <param name="entityCollection">The <see cref="Obrefen.CWW.DiscoveryDb.Entities.TList&lt;Applications&gt;"/> object to Save.</param>
		/// <param name="deepSaveType">A value from <see cref="Obrefen.CWW.DiscoveryDb.Data.DeepSaveType"/> that indicates 
		/// the DeepSave operation should either Include or Exclude the child types.</param> 
		/// <param name="childTypes">ChildTypes To Include or Exclude in the save.</param>					
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update, false)]		
		public override bool DeepSave(Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.Applications> entityCollection, Obrefen.CWW.DiscoveryDb.Data.DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			if(!entityCollection.IsValid)
			{
				// The whole collection must be valid before anything is saved. This exception
				// carries no error text either.
				throw new EntityNotValidException(entityCollection, "DeepSave");
			}
			
			bool retval = false;
			Obrefen.CWW.DiscoveryDb.Data.TransactionManager transactionManager = null;
			try
			{
				// Validate or create a transaction
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();

				// The entire collection and its children are saved within one transaction, so any
				// failure undoes all of it.
				retval = ConnectionScope.Current.DataProvider.ApplicationsProvider.DeepSave(transactionManager, entityCollection
					, deepSaveType, childTypes);
				
				if (!hasTransaction && (transactionManager != null && transactionManager.IsOpen))
				{
					transactionManager.Commit();
				}
			}
			catch(Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
			
				if(DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			
			return retval;
		}
		
		#endregion
		
		#endregion DeepSave Overloads

		
		#endregion
		
		#endregion
		#endregion
	} // end class
	#endregion ApplicationsServiceBase
} // end namespace
