#region Using Directives
using System;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;

using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Services;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
#endregion

namespace Obrefen.CWW.DiscoveryDb.Services
{
	#region DiscoveryStatisticsServiceBase Class
	/// <summary>
	/// The base class for <see cref="Obrefen.CWW.DiscoveryDb.Services.DiscoveryStatisticsService"/> that
	/// provides service methods to the <see cref="DiscoveryStatistics"/> entity.
	/// </summary>
	[DataObject, CLSCompliant(true)]
	public class DiscoveryStatisticsServiceBase : ServiceBase<DiscoveryStatistics, DiscoveryStatisticsKey>
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the DiscoveryStatisticsServiceBase class.
		/// </summary>
		public DiscoveryStatisticsServiceBase() : base() {}

		#endregion Constructors

		
		#region CreateDiscoveryStatistics

		/// <summary>
		/// Class Factory method.  Creates a new <see cref="DiscoveryStatistics"/> instance 
		/// and initializes any properties that define the type with the passed in values.
		/// </summary>
		/// <param name="methodPK">The value of the <see cref="Obrefen.CWW.DiscoveryDb.Entities.DiscoveryStatistics.MethodPK"/> property.</param>
		/// <param name="statisticsName">The value of the <see cref="Obrefen.CWW.DiscoveryDb.Entities.DiscoveryStatistics.StatisticsName"/> property.</param>
		/// <param name="isRunning">The value of the <see cref="Obrefen.CWW.DiscoveryDb.Entities.DiscoveryStatistics.IsRunning"/> property.</param>
		/// <param name="startDate">The value of the <see cref="Obrefen.CWW.DiscoveryDb.Entities.DiscoveryStatistics.StartDate"/> property.</param>
		/// <param name="endDate">The value of the <see cref="Obrefen.CWW.DiscoveryDb.Entities.DiscoveryStatistics.EndDate"/> property.When Null, <see cref="Obrefen.CWW.DiscoveryDb.Data.DbNull.Value"/>  is passed.</param>
		/// <param name="percentComplete">The value of the <see cref="Obrefen.CWW.DiscoveryDb.Entities.DiscoveryStatistics.PercentComplete"/> property.</param>
		/// <param name="statusCode">The value of the <see cref="Obrefen.CWW.DiscoveryDb.Entities.DiscoveryStatistics.StatusCode"/> property.</param>
		/// <param name="cntAttempted">The value of the <see cref="Obrefen.CWW.DiscoveryDb.Entities.DiscoveryStatistics.CntAttempted"/> property.</param>
		/// <param name="cntDevicesFound">The value of the <see cref="Obrefen.CWW.DiscoveryDb.Entities.DiscoveryStatistics.CntDevicesFound"/> property.</param>
		/// <param name="cntNewDevices">The value of the <see cref="Obrefen.CWW.DiscoveryDb.Entities.DiscoveryStatistics.CntNewDevices"/> property.</param>
		/// <param name="cntDevicesChanged">The value of the <see cref="Obrefen.CWW.DiscoveryDb.Entities.DiscoveryStatistics.CntDevicesChanged"/> property.</param>
		/// <param name="cntPrintersFound">The value of the <see cref="Obrefen.CWW.DiscoveryDb.Entities.DiscoveryStatistics.CntPrintersFound"/> property.</param>
		/// <param name="cntNewPrinters">The value of the <see cref="Obrefen.CWW.DiscoveryDb.Entities.DiscoveryStatistics.CntNewPrinters"/> property.</param>
		/// <param name="cntPrinterChanged">The value of the <see cref="Obrefen.CWW.DiscoveryDb.Entities.DiscoveryStatistics.CntPrinterChanged"/> property.</param>
		/// <param name="cntNewComputers">The value of the <see cref="Obrefen.CWW.DiscoveryDb.Entities.DiscoveryStatistics.CntNewComputers"/> property.</param>
		/// <param name="cntComputersFound">The value of the <see cref="Obrefen.CWW.DiscoveryDb.Entities.DiscoveryStatistics.CntComputersFound"/> property.</param>
		/// <param name="cntBasicComputerFetches">The value of the <see cref="Obrefen.CWW.DiscoveryDb.Entities.DiscoveryStatistics.CntBasicComputerFetches"/> property.</param>
		/// <param name="cntDetailedComputerFetches">The value of the <see cref="Obrefen.CWW.DiscoveryDb.Entities.DiscoveryStatistics.CntDetailedComputerFetches"/> property.</param>
		/// <param name="cntSubnetsFound">The value of the <see cref="Obrefen.CWW.DiscoveryDb.Entities.DiscoveryStatistics.CntSubnetsFound"/> property.</param>
		/// <param name="cntServersFound">The value of the <see cref="Obrefen.CWW.DiscoveryDb.Entities.DiscoveryStatistics.CntServersFound"/> property.</param>
		/// <param name="appRequestPrimKey">The value of the <see cref="Obrefen.CWW.DiscoveryDb.Entities.DiscoveryStatistics.AppRequestPrimKey"/> property.When Null, <see cref="Obrefen.CWW.DiscoveryDb.Data.DbNull.Value"/>  is passed.</param>
		/// <param name="hopCount">The value of the <see cref="Obrefen.CWW.DiscoveryDb.Entities.DiscoveryStatistics.HopCount"/> property.When Null, <see cref="Obrefen.CWW.DiscoveryDb.Data.DbNull.Value"/>  is passed.</param>
		/// <param name="cntMacChanges">The value of the <see cref="Obrefen.CWW.DiscoveryDb.Entities.DiscoveryStatistics.CntMacChanges"/> property.</param>
		/// <returns>A new <see cref="DiscoveryStatistics"/> instance.</returns>
		public static DiscoveryStatistics CreateDiscoveryStatistics(System.Int32 methodPK, System.String statisticsName, System.Boolean isRunning, System.DateTime? startDate, System.DateTime? endDate, System.Int32 percentComplete, System.Int32 statusCode, System.Int32 cntAttempted, System.Int32 cntDevicesFound, System.Int32 cntNewDevices, System.Int32 cntDevicesChanged, System.Int32 cntPrintersFound, System.Int32 cntNewPrinters, System.Int32 cntPrinterChanged, System.Int32 cntNewComputers, System.Int32 cntComputersFound, System.Int32 cntBasicComputerFetches, System.Int32 cntDetailedComputerFetches, System.Int32 cntSubnetsFound, System.Int32 cntServersFound, System.Int64? appRequestPrimKey, System.Int32? hopCount, System.Int32 cntMacChanges)
		{
			// Sets only the values supplied. Any other member keeps its default from the
			// DiscoveryStatistics constructor.
			DiscoveryStatistics newInstance = new DiscoveryStatistics();
			newInstance.MethodPK = methodPK;
			newInstance.StatisticsName = statisticsName;
			newInstance.IsRunning = isRunning;
			// startDate is nullable even though its documentation gives no null rule. endDate,
			// appRequestPrimKey and hopCount may also be null.
			newInstance.StartDate = startDate;
			newInstance.EndDate = endDate;
			newInstance.PercentComplete = percentComplete;
			newInstance.StatusCode = statusCode;
			newInstance.CntAttempted = cntAttempted;
			newInstance.CntDevicesFound = cntDevicesFound;
			newInstance.CntNewDevices = cntNewDevices;
			newInstance.CntDevicesChanged = cntDevicesChanged;
			newInstance.CntPrintersFound = cntPrintersFound;
			newInstance.CntNewPrinters = cntNewPrinters;
			newInstance.CntPrinterChanged = cntPrinterChanged;
			newInstance.CntNewComputers = cntNewComputers;
			newInstance.CntComputersFound = cntComputersFound;
			newInstance.CntBasicComputerFetches = cntBasicComputerFetches;
			newInstance.CntDetailedComputerFetches = cntDetailedComputerFetches;
			newInstance.CntSubnetsFound = cntSubnetsFound;
			newInstance.CntServersFound = cntServersFound;
			newInstance.AppRequestPrimKey = appRequestPrimKey;
			newInstance.HopCount = hopCount;
			newInstance.CntMacChanges = cntMacChanges;
			return newInstance;
		}
				
		#endregion CreateDiscoveryStatistics


		#region SecurityContext
		
		/// <summary>
		/// One static instance is shared by every service instance and thread in the process.
		/// </summary>
		private static SecurityContext<DiscoveryStatistics> securityContext = new SecurityContext<DiscoveryStatistics>();
		/// <summary>
		/// The SecurityContext for this service.
		/// </summary>
		public static SecurityContext<DiscoveryStatistics> SecurityContext
		{
			get { return securityContext; }
		}
				
		#endregion


		#region Append Methods

		///<summary>
		///	Gets a <see cref="TList&lt;DiscoveryStatistics&gt;"/> instance from unique key fields. 
		/// Data is loaded using primary keys in the table specified.
		///</summary>
		///<param name="methodPK">Id of the discovery protocol that was attemptedto find new devices on the network</param>
		///<returns>Returns a <see cref="TList&lt;DiscoveryStatistics&gt;"/></returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<DiscoveryStatistics> GetByMethodPK(System.Int32 methodPK)
		{
			// The count is discarded. Only the first defaultMaxRecords rows matching methodPK are
			// returned.
			int count = -1;
			return GetByMethodPK(methodPK, 0, DiscoveryStatisticsServiceBase.defaultMaxRecords, out count);
		}
		
		///<summary>
		///	Gets a <see cref="TList&lt;DiscoveryStatistics&gt;"/> instance from unique key fields. 
		/// Data is loaded into a collection using a forward-only cursor.
		///</summary>
		///<param name="methodPK">Id of the discovery protocol that was attemptedto find new devices on the network</param>
		///<param name="start">Row number at which to start reading.</param>
		///<param name="pageLength">Number of rows to return.</param>
		///<param name="totalCount">Number of rows in the DataSource.</param>
		///<returns>Returns a <see cref="TList&lt;DiscoveryStatistics&gt;"/> instance.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]  
		public virtual TList<DiscoveryStatistics> GetByMethodPK(System.Int32 methodPK, int start, int pageLength, out int totalCount)
		{
			// The authorisation check comes first, before any transaction is opened.
			SecurityContext.IsAuthorized("GetByMethodPK");
			TList<DiscoveryStatistics> tmp = null;
			// Set before the try block so that the out parameter is assigned on every path. It
			// stays -1 if the provider call throws and the exception is absorbed.
			totalCount = -1;
			TransactionManager transactionManager = null;

			try
			{
				// Read methods pass noTranByDefault (false) to ValidateOrCreateTransaction, while
				// write methods use the parameterless overload. Reads never commit. They only roll
				// back on failure.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(DiscoveryStatisticsServiceBase.noTranByDefault);

				// The provider result is wrapped in a new TList before it is returned.
				tmp = new TList<DiscoveryStatistics>(ConnectionScope.Current.DataProvider.DiscoveryStatisticsProvider.GetByMethodPK(transactionManager, methodPK, start, pageLength, out totalCount));
			}
			catch(Exception ex)
			{
				// A failure rolls back whatever transaction is open, including one the caller
				// opened, so the caller's earlier work in that transaction is undone too.
				if( transactionManager != null && transactionManager.IsOpen )
				{
					transactionManager.Rollback();
				}
				// Rethrows only when HandleException returns true under layerExceptionPolicy.
				// Otherwise the exception is absorbed and the method returns its initial value,
				// here null, with totalCount left at -1.
				if ( DomainUtil.HandleException(ex, DiscoveryStatisticsServiceBase.layerExceptionPolicy) )
					throw;
			}
			return tmp;
		}
		
		#region GetByPrimKey - using IDbTransaction

		/// <summary>
		///	Gets a <see cref="DiscoveryStatistics"/> instance from the database
		///  using primary keys.
		///</summary>
		///<param name="key">Unique <see cref="DiscoveryStatistics"/> instance key.</param>
		///<returns>Returns a <see cref="DiscoveryStatistics"/> instance.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public override DiscoveryStatistics Get(DiscoveryStatisticsKey key)
		{
			// Only key.PrimKey is used. A null key throws here, before authorisation is checked.
			return GetByPrimKey(key.PrimKey);
		}
		
		///<summary>
		///	Gets a <see cref="DiscoveryStatistics"/> instance from the database
		///  using primary keys.
		///</summary>
		///<param name="primKey">Autoincrementing counter of each row.</param>
		///<returns>Returns a <see cref="DiscoveryStatistics"/> instance.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual DiscoveryStatistics GetByPrimKey(System.Int32 primKey)
		{
			int totalCount = -1;
			// Paging arguments of 0 and defaultMaxRecords are passed. Lookup by primary key yields
			// at most one row.
			return GetByPrimKey(primKey, 0, DiscoveryStatisticsServiceBase.defaultMaxRecords, out totalCount);
		}

		///<summary>
		///	Gets a <see cref="DiscoveryStatistics"/> instance from the database
		///  using primary keys.
		///</summary>
		///<param name="primKey">Autoincrementing counter of each row.</param>
		/// <param name="start"> Row number to start reading. </param>
		/// <param name="pageLength"> Number of rows to return. </param>
		/// <param name="totalCount"> Number of rows in the DataSource.</param>
		///<returns>Returns a <see cref="DiscoveryStatistics"/> instance.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual DiscoveryStatistics GetByPrimKey(System.Int32 primKey, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByPrimKey");
			totalCount = -1;
			DiscoveryStatistics _DiscoveryStatistics = null;
			TransactionManager transactionManager = null;

			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(DiscoveryStatisticsServiceBase.noTranByDefault);

				// Returns null when no row has this primKey, or when an exception is absorbed.
				_DiscoveryStatistics = ConnectionScope.Current.DataProvider.DiscoveryStatisticsProvider.GetByPrimKey(transactionManager, primKey, start, pageLength, out totalCount);
			}
			catch(Exception ex)
			{
				if( transactionManager != null && transactionManager.IsOpen )
				{
					transactionManager.Rollback();
				}
				if ( DomainUtil.HandleException(ex, DiscoveryStatisticsServiceBase.layerExceptionPolicy) )
					throw;
			}
			return _DiscoveryStatistics;
		}
		#endregion
		
		#region GetAll

		/// <summary>
		///	Gets All <see cref="TList&lt;DiscoveryStatistics&gt;"/> instances.
		///</summary>
		///<returns>A list of <see cref="DiscoveryStatistics"/> instance.</returns>		
		public override TList<DiscoveryStatistics> GetAll()
		{
			int count = -1;
			return GetAll(0, DiscoveryStatisticsServiceBase.defaultMaxRecords, out count);
		}
		
		///<summary>
		///	Gets All <see cref="TList&lt;DiscoveryStatistics&gt;"/> instances using an optimized
		///	forward only cursor loop.
		///</summary>
		///<returns>A list of <see cref="DiscoveryStatistics"/> instance.</returns>
		public virtual TList<DiscoveryStatistics> GetAll(int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetAll");
			TList<DiscoveryStatistics> tmp = null;
			totalCount = -1;
			TransactionManager transactionManager = null;

			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(DiscoveryStatisticsServiceBase.noTranByDefault);

				tmp = ConnectionScope.Current.DataProvider.DiscoveryStatisticsProvider.GetAll(transactionManager, start, pageLength, out totalCount);
			}
			catch(Exception ex)
			{
				if( transactionManager != null && transactionManager.IsOpen )
				{
					transactionManager.Rollback();
				}
				if ( DomainUtil.HandleException(ex, DiscoveryStatisticsServiceBase.layerExceptionPolicy) )
					throw;
			}
			return tmp;
		}
	
		#endregion

		#region GetPaged
		
		///<summary>
		///	Returns the TList&lt;DiscoveryStatistics&gt; class with paging information.
		///</summary>
		public virtual TList<DiscoveryStatistics> GetPaged(out int totalCount)
		{
			// Null whereClause and orderBy are passed, so the whole table is paged from row 0.
			return GetPaged(null, null, 0, DiscoveryStatisticsServiceBase.defaultMaxRecords, out totalCount);
		}
		
		///<summary>
		///	Returns the TList&lt;DiscoveryStatistics&gt; class with paging information.
		///</summary>
		public virtual TList<DiscoveryStatistics> GetPaged(int start, int pageLength, out int totalCount)
		{
			return GetPaged(null, null, start, pageLength, out totalCount);
		}
		
		///<summary>
		///	Returns the TList&lt;DiscoveryStatistics&gt; class with paging information.
		///</summary>
		public override TList<DiscoveryStatistics> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetPaged");
			TList<DiscoveryStatistics> tmp = null;
			totalCount = -1;
			TransactionManager transactionManager = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(DiscoveryStatisticsServiceBase.noTranByDefault);
				
				// whereClause and orderBy are handed to the provider unchanged.
				tmp = ConnectionScope.Current.DataProvider.DiscoveryStatisticsProvider.GetPaged(transactionManager, whereClause, orderBy, start, pageLength, out totalCount);
			}
			catch(Exception ex)
			{
				if( transactionManager != null && transactionManager.IsOpen )
				{
					transactionManager.Rollback();
				}
				if ( DomainUtil.HandleException(ex, DiscoveryStatisticsServiceBase.layerExceptionPolicy) )
					throw;
			}
			return tmp;
		}

		///<summary>
		///	Returns the total number of DiscoveryStatistics rows matching the where clause.
		///</summary>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			int start = 0, pageLength = DiscoveryStatisticsServiceBase.defaultMaxRecords;
			// Fetches a page of up to defaultMaxRecords rows only to obtain totalCount. The rows
			// are discarded. If the query fails and the exception is absorbed, -1 is returned.
			GetPaged(whereClause, null, start, pageLength, out totalCount);
			
			return totalCount;
		}

		#endregion
		
		#region Find

		///<summary>
		///	Returns the TList&lt;DiscoveryStatistics&gt; class with paging information.
		///</summary>
		///<param name="whereClause">The WHERE clause of the SQL SELECT statement which is executed to retrieve data from the database</param>
		public virtual TList<DiscoveryStatistics> Find(string whereClause)
		{
			int count = -1;
			return Find(whereClause, 0, DiscoveryStatisticsServiceBase.defaultMaxRecords, out count);
		}
		
		/// <summary>
		///	Returns a collection of <see cref="DiscoveryStatistics"/> class.
		/// Data is loaded with a where clause and 
		/// limited by the start row and page length.
		///</summary>
		/// <param name="whereClause"> Filter of the data in the DataSource. Formatted as a SQL WHERE clause (without WHERE) </param>
		/// <param name="start"> Row number to start reading. </param>
		/// <param name="pageLength"> Number of rows to return. </param>
		/// <param name="totalCount"> Number of rows in the DataSource.</param>
		///<returns>Returns a <see cref="DiscoveryStatistics"/> instance.</returns>
		public override TList<DiscoveryStatistics> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("Find");
			TList<DiscoveryStatistics> tmp = null;
			totalCount = -1;
			TransactionManager transactionManager = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(DiscoveryStatisticsServiceBase.noTranByDefault);
				
				// whereClause is SQL text without the WHERE keyword and is passed to the provider
				// as given.
				tmp = ConnectionScope.Current.DataProvider.DiscoveryStatisticsProvider.Find(transactionManager, whereClause, start, pageLength, out totalCount);
			}
			catch(Exception ex)
			{
				if( transactionManager != null && transactionManager.IsOpen )
				{
					transactionManager.Rollback();
				}
				if ( DomainUtil.HandleException(ex, DiscoveryStatisticsServiceBase.layerExceptionPolicy) )
					throw;
			}
			return tmp;
		}
		
		/// <summary>
		///	Returns a collection of <see cref="DiscoveryStatistics"/> class.
		/// Data is loaded using a <see cref="SqlFilterParameter"/> array.
		///</summary>
		/// <param name="parameters"> A list of <see cref="SqlFilterParameter"/> instances. </param>
		///<returns>Returns a <see cref="DiscoveryStatistics"/> instance.</returns>
		public virtual TList<DiscoveryStatistics> Find(SqlFilterParameterCollection parameters)
		{
			return Find(parameters, null);
		}
		
		/// <summary>
		///	Returns a collection of <see cref="DiscoveryStatistics"/> class.
		/// Data is loaded using a <see cref="SqlFilterParameter"/> array.
		///</summary>
		///<returns>Returns a <see cref="DiscoveryStatistics"/> instance.</returns>
		public virtual TList<DiscoveryStatistics> Find(SqlFilterParameterCollection parameters, string orderBy)
		{
			// The count starts at 0 here, unlike the -1 used in other overloads, and is discarded.
			int count = 0;
			return Find(parameters, orderBy, 0, DiscoveryStatisticsServiceBase.defaultMaxRecords, out count);
		}

		/// <summary>
		///	Returns a collection of <see cref="DiscoveryStatistics"/> class.
		/// Data is loaded using a <see cref="SqlFilterParameter"/> array.
		/// Primarily used by the <see cref="EntityDataSource{EntityType}"/> class 
		/// at run-time when sorting is performed on-demand by the end-user during runtime. </summary>
		/// <param name="parameters"> A list of <see cref="SqlFilterParameter"/> instances. </param>
		/// <param name="orderBy"> Specifies an Order By SQL expression.</param>
		/// <param name="start"> Row number to start reading. </param>
		/// <param name="pageLength"> Number of rows to return. </param>
		/// <param name="count"> Number of rows in the database.</param>
		///<returns>Returns a <see cref="DiscoveryStatistics"/> instance.</returns>
		public virtual TList<DiscoveryStatistics> Find(SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SecurityContext.IsAuthorized("Find");
			TransactionManager transactionManager = null;
			TList<DiscoveryStatistics> list = null;
			// Stays -1 if the provider call throws and the exception is absorbed.
			count = -1;

			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(DiscoveryStatisticsServiceBase.noTranByDefault);
				
				list = ConnectionScope.Current.DataProvider.DiscoveryStatisticsProvider.Find(transactionManager, parameters, orderBy, start , pageLength, out count);
			}
			catch (Exception ex)
			{
				if( transactionManager != null && transactionManager.IsOpen )
				{
					transactionManager.Rollback();
				}
				if ( DomainUtil.HandleException(ex, DiscoveryStatisticsServiceBase.layerExceptionPolicy) )
					throw;
			}

			return list;
		}

		#endregion "Find"

		#endregion

		#region Insert Methods
	
		/// <summary>
		/// 	Inserts a DiscoveryStatistics instance
		/// using a transaction.
		///</summary>
		///<param name="entity">The <c>DiscoveryStatistics</c> instance to insert.</param>
		/// <returns>Returns <c>true</c> if insert is successful.</returns>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public override bool Insert(DiscoveryStatistics entity)
		{
			SecurityContext.IsAuthorized("Insert");
			// Validation runs before any transaction is opened, so an invalid entity throws
			// EntityNotValidException and touches no data.
			if ( !entity.IsValid )
			{
				throw new EntityNotValidException(entity, "Insert", entity.Error);
			}
			
			TransactionManager transactionManager = null;
			bool success = false;
			
			try
			{
				bool noTransaction = ConnectionScope.Current.HasTransaction;				
				
				// Opens a transaction when none is current, or joins the existing one.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				// success is false when the exception is absorbed. It comes from the provider only
				// when the call completes.
				success =  ConnectionScope.Current.DataProvider.DiscoveryStatisticsProvider.Insert(transactionManager, entity);

				// noTransaction holds HasTransaction, so it is true when a transaction was already
				// open before this call. In that case the commit is skipped and the caller that
				// opened the transaction owns the commit. It is read before
				// ValidateOrCreateTransaction because that call may open one itself.
				if ( !noTransaction && transactionManager != null && transactionManager.IsOpen)
				{
					// Committed only by the call that created the transaction.
					transactionManager.Commit();
				}				
			}
			catch(Exception ex)
			{
				if( transactionManager != null && transactionManager.IsOpen )
				{
					transactionManager.Rollback();
				}
				if ( DomainUtil.HandleException(ex, DiscoveryStatisticsServiceBase.layerExceptionPolicy) )
					throw;
			}
			return success;
		}
				
		/// <summary>
		/// 	Inserts a list of <c>DiscoveryStatistics</c> instances
		/// using a managed provider transaction.
		///</summary>
		///<param name="entityCollection">the <c>DiscoveryStatistics</c> instance list to insert.</param>
		///<returns>A <c>TList&lt;DiscoveryStatistics&gt;</c> instance with inserted items if success.</returns>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public virtual TList<DiscoveryStatistics> Insert(TList<DiscoveryStatistics> entityCollection)
		{
			SecurityContext.IsAuthorized("Insert");
			// The whole collection must be valid. A single invalid item rejects the batch, and the
			// errors of every item are gathered.
			if ( !entityCollection.IsValid )
			{
				throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList<DiscoveryStatistics>(entityCollection));
			}
			
			TransactionManager transactionManager = null;
			try
			{
				bool noTransaction = ConnectionScope.Current.HasTransaction;				
				
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				// The provider's return value is ignored. The same list instance passed in is
				// returned whether or not the insert succeeded.
				ConnectionScope.Current.DataProvider.DiscoveryStatisticsProvider.Insert(transactionManager, entityCollection);

				if ( !noTransaction && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}
			}
			catch(Exception ex)
			{
				if( transactionManager != null && transactionManager.IsOpen )
				{
					transactionManager.Rollback();
				}
				if ( DomainUtil.HandleException(ex, DiscoveryStatisticsServiceBase.layerExceptionPolicy) )
					throw;
			}
			// Returned even when an absorbed exception rolled the insert back, so a returned list
			// does not prove the rows were persisted.
			return entityCollection;
		}
		
		#endregion
		
		#region Update Methods
		
		/// <summary>
		/// 	Updates the specified entity and persists the changes in the database.
		/// 	The entity is saved within a shared transaction.
		///</summary>
		///<param name="entity">The <c>DiscoveryStatistics</c> instance to update.</param>
		/// <returns>Returns <c>true</c> if the item was successfully persisted.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool Update(DiscoveryStatistics entity)
		{
			SecurityContext.IsAuthorized("Update");
			// Update requires a valid entity, just as Insert does, before any database work
			// starts.
			if ( !entity.IsValid )
			{
				throw new EntityNotValidException(entity, "Update", entity.Error);
			}			
			
			TransactionManager transactionManager = null;
			bool success = false;

			try
			{
				bool noTransaction = ConnectionScope.Current.HasTransaction;				
				
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				success = ConnectionScope.Current.DataProvider.DiscoveryStatisticsProvider.Update(transactionManager, entity);

				if ( !noTransaction && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}
			}
			catch(Exception ex)
			{
				if( transactionManager != null && transactionManager.IsOpen )
				{
					transactionManager.Rollback();
				}
				if ( DomainUtil.HandleException(ex, DiscoveryStatisticsServiceBase.layerExceptionPolicy) )
					throw;
			}
			return success;
		}

		/// <summary>
		/// 	Updates a list of <c>DiscoveryStatistics</c> instances.
		///	Providers that don't support client-side transactions,
		/// apply the changes one at a time on the server.
		///</summary>
		///<param name="entityCollection">The <c>DiscoveryStatistics</c> instance list to update.</param>
		///<returns>A <c>TList&lt;DiscoveryStatistics&gt;</c> instance with updated items if success.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<DiscoveryStatistics> Update(TList<DiscoveryStatistics> entityCollection)
		{
			SecurityContext.IsAuthorized("Update");
			if ( !entityCollection.IsValid )
			{
				throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList<DiscoveryStatistics>(entityCollection));
			}
			
			TransactionManager transactionManager = null;
			try
			{
				bool noTransaction = ConnectionScope.Current.HasTransaction;				
				
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();

				// All items are updated within the one transaction, so on failure the rollback
				// undoes every item in the batch, not just the item that failed.
				ConnectionScope.Current.DataProvider.DiscoveryStatisticsProvider.Update(transactionManager, entityCollection);

				if ( !noTransaction && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}
			}
			catch(Exception ex)
			{
				if( transactionManager != null && transactionManager.IsOpen )
				{
					transactionManager.Rollback();
				}
				if ( DomainUtil.HandleException(ex, DiscoveryStatisticsServiceBase.layerExceptionPolicy) )
					throw;
			}
			return entityCollection;
		}
		
		#endregion
		
		#region Save Methods
		
		/// <summary>
		/// Save an <see cref="Obrefen.CWW.DiscoveryDb.Entities.DiscoveryStatistics"/> instance.
		/// </summary>
		/// <param name="entity">The <see cref="Obrefen.CWW.DiscoveryDb.Entities.DiscoveryStatistics"/> instance to save.</param>
		/// <returns>An instance that has been updated in the DataSource.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override DiscoveryStatistics Save(DiscoveryStatistics entity)
		{
			SecurityContext.IsAuthorized("Save");
			if ( !entity.IsValid )
			{
				throw new EntityNotValidException(entity, "Save", entity.Error);
			}

			TransactionManager transactionManager = null;
			try
			{
				bool noTransaction = ConnectionScope.Current.HasTransaction;				
				
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				// The provider decides between insert and update. The entity passed in is the one
				// returned.
				ConnectionScope.Current.DataProvider.DiscoveryStatisticsProvider.Save(transactionManager, entity);
				
				if ( !noTransaction && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}
			}
			catch(Exception ex)
			{
				if( transactionManager != null && transactionManager.IsOpen )
				{
					transactionManager.Rollback();
				}
				if ( DomainUtil.HandleException(ex, DiscoveryStatisticsServiceBase.layerExceptionPolicy) )
					throw;
			}
			// The caller's instance is returned, not a freshly loaded copy.
			return entity;
		}
		
		/// <summary>
		/// Save an <see cref="Obrefen.CWW.DiscoveryDb.Entities.DiscoveryStatistics"/> instance.
		/// </summary>
		/// <param name="entityCollection">The <see cref="Obrefen.CWW.DiscoveryDb.Entities.DiscoveryStatistics"/> instances to save.</param>
		/// <returns>An instance that has been updated in the DataSource.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<DiscoveryStatistics> Save(TList<DiscoveryStatistics> entityCollection)
		{
			SecurityContext.IsAuthorized("Save");
			if ( !entityCollection.IsValid )
			{
				throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList<DiscoveryStatistics>(entityCollection));
			}
			
			TransactionManager transactionManager = null;
			try
			{
				bool noTransaction = ConnectionScope.Current.HasTransaction;				
				
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();

				ConnectionScope.Current.DataProvider.DiscoveryStatisticsProvider.Save(transactionManager, entityCollection);

				if ( !noTransaction && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}
			}
			catch(Exception ex)
			{
				if( transactionManager != null && transactionManager.IsOpen )
				{
					transactionManager.Rollback();
				}
				if ( DomainUtil.HandleException(ex, DiscoveryStatisticsServiceBase.layerExceptionPolicy) )
					throw;
			}
			return entityCollection;
		}
		
		#endregion
		
		#region Delete Methods
		
		/// <summary>
		/// 	Deletes a <c>DiscoveryStatistics</c> instance
		/// using a managed provider transaction.
		///</summary>
		///<param name="entity">The <c>DiscoveryStatistics</c> instance to delete.</param>
		/// <returns>Returns <c>true</c> if operation is successful.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public override bool Delete(DiscoveryStatistics entity)
		{
			SecurityContext.IsAuthorized("Delete");
			// Delete also requires the entity to pass validation, so an invalid entity cannot be
			// deleted through this overload even though the row exists. Delete(int primKey) has no
			// such check.
			if ( !entity.IsValid )
			{
				throw new EntityNotValidException(entity, "Delete", entity.Error);
			}
			
			TransactionManager transactionManager = null;
			bool success = false;

            try
			{
				bool noTransaction = ConnectionScope.Current.HasTransaction;				
				
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				success = ConnectionScope.Current.DataProvider.DiscoveryStatisticsProvider.Delete(transactionManager, entity);

				if ( !noTransaction && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}
			}
			catch(Exception ex)
			{
				if( transactionManager != null && transactionManager.IsOpen )
				{
					transactionManager.Rollback();
				}
				if ( DomainUtil.HandleException(ex, DiscoveryStatisticsServiceBase.layerExceptionPolicy) )
					throw;
			}
			return success;
		}
		
		/// <summary>
		/// 	Deletes a list of <c>DiscoveryStatistics</c> instances
		/// using a managed provider transaction.
		///</summary>
		///<param name="entityCollection">The list of <c>DiscoveryStatistics</c> instances to delete.</param>
		///<returns>A list of <c>DiscoveryStatistics</c> instance.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual TList<DiscoveryStatistics> Delete(TList<DiscoveryStatistics> entityCollection)
		{
			SecurityContext.IsAuthorized("Delete");
			if ( !entityCollection.IsValid )
			{
				throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList<DiscoveryStatistics>(entityCollection));
			}
			
			TransactionManager transactionManager = null;
			try
			{
				bool noTransaction = ConnectionScope.Current.HasTransaction;				
				
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				// The batch deletes within one transaction. The list is returned unchanged in any
				// case.
				ConnectionScope.Current.DataProvider.DiscoveryStatisticsProvider.Delete(transactionManager, entityCollection);

				if ( !noTransaction && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}
			}
			catch(Exception ex)
			{
				if( transactionManager != null && transactionManager.IsOpen )
				{
					transactionManager.Rollback();
				}
				if ( DomainUtil.HandleException(ex, DiscoveryStatisticsServiceBase.layerExceptionPolicy) )
					throw;
			}
			return entityCollection;
		}
		
		///<summary>
		/// 	Deletes a DiscoveryStatistics instance using a transaction.
		///</summary>
		///<param name="key">The unique <c>DiscoveryStatistics</c> instance key to delete.</param>
		/// <returns>Returns <c>true</c> if operation is successful.</returns>
		public bool Delete(DiscoveryStatisticsKey key)
		{
			// Delegates to Delete(int), which skips entity validation.
			return Delete(key.PrimKey);
		}
		
		///<summary>
		///	Deletes a <see cref="DiscoveryStatistics"/> instance from the database using
		/// the primary key fields..
		///</summary>
		///<param name="primKey">Autoincrementing counter of each row.</param>
		/// <returns>Returns <c>true</c> if operation is successful.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual bool Delete(System.Int32 primKey)
		{
            // This overload has no validation step. Only primKey reaches the provider.
            SecurityContext.IsAuthorized("Delete");
			bool result = false;
			TransactionManager transactionManager = null;
			
			try
			{
				bool noTransaction = ConnectionScope.Current.HasTransaction;				
				
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				// result is false when no row was deleted, or when an exception is absorbed.
				result = ConnectionScope.Current.DataProvider.DiscoveryStatisticsProvider.Delete(transactionManager, primKey);
			
				if ( !noTransaction && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}										
			}
			catch(Exception ex)
			{
				if( transactionManager != null && transactionManager.IsOpen )
				{
					transactionManager.Rollback();
				}
				if ( DomainUtil.HandleException(ex, DiscoveryStatisticsServiceBase.layerExceptionPolicy) )
					throw;
			}
			return result;
		}
		
		#endregion Delete Methods

		#region DeepLoad Methods

		#region DeepLoadByPrimKey
		
		/// <summary>
		/// Deep Loads the <see cref="DiscoveryStatistics"/> object and its 
		/// child property instances using the overload that accepts
		/// a Types array to set the max depth for the recursive loading.
		/// </summary>
		/// <param name="primKey">Autoincrementing counter of each row.</param>
		/// <param name="deep">Specifies whether to recursively deep load child-properties.</param>
		/// <param name='deepLoadType'>Type of DeepLoad using <see cref="DeepLoadType"/> enumeration. E.g. Full, IncludeChildren, Excludechildren</param>
		/// <param name="childTypes"><see cref="Type"/> array specifying which child properties to omit.</param>
		/// <returns>The deep loaded <see cref="DiscoveryStatistics"/> object.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual DiscoveryStatistics DeepLoadByPrimKey(System.Int32 primKey, bool deep, DeepLoadType deepLoadType,  params Type[] childTypes)
		{
			// Authorisation is checked under "DeepLoadByPrimKey" here. GetByPrimKey and DeepLoad
			// then each check their own names again.
			SecurityContext.IsAuthorized("DeepLoadByPrimKey");
			bool noTransaction = ConnectionScope.Current.HasTransaction;
			// Uses the no-paging overload, so the lookup runs with defaultMaxRecords as the page
			// length.
			DiscoveryStatistics tmp = GetByPrimKey(primKey);
			// When no row exists, no deep load runs and null is returned.
			if (tmp != null)
			{
				DeepLoad(tmp, deep, deepLoadType, childTypes);
			}
			return tmp;
		}
		#endregion
		
		#region DeepLoad

		/// <summary>
		/// Deep Loads the <see cref="DiscoveryStatistics"/> object with an optimized
		/// algorithm for handling several children types.
		/// all properties of type "System.Boolean" (<see cref="DiscoveryStatistics"/> property types).
		/// </summary>
		/// <param name="entity"><see cref="DiscoveryStatistics"/> instance</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(DiscoveryStatistics entity)
		{
			// A false deep value with EmptyTypes loads only the immediate children, with no type
			// filter.
			DeepLoad(entity, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Loads the <see cref="DiscoveryStatistics"/> object with an optimized
		/// algorithm for handling several children types.
		/// all properties of type "System.Boolean".
		///</summary>
		/// <param name="entity"><see cref="DiscoveryStatistics"/> instance</param>
		/// <param name="deep">Specifies whether to recursively deep load child-properties</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(DiscoveryStatistics entity, bool deep)
		{
			DeepLoad(entity, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Loads the <see cref="DiscoveryStatistics"/> object.
		///</summary>
		/// <param name="entity"><see cref="DiscoveryStatistics"/> instance</param>
		/// <param name="deep">Specifies whether to recursively deep load child-properties </param>
		/// <param name='deepLoadType'>Type of deepload <see cref="DeepLoadType"/></param>
		/// <param name="childTypes">Type[] of child types to exclude or include in Deep Load <see cref="DeepLoadType"/></param>
		/// <remarks>
		/// <para>
		/// The <paramref name="childTypes"/> parameter is used to explicitly control which children types 
		/// get loaded when <paramref name="deep"/> is <c>true</c> and <paramref name="deepLoadType"/> is 
		/// <c>ExcludeChildren</c>.
		/// If a type is specified, by default all properties of that type are excluded from loading.
		/// </para>
		/// <para>
		/// The <paramref name="childTypes"/> parameter can also be used to explicitly control which children types 
		/// get loaded when <paramref name="deep"/> is <c>true</c> and <paramref name="deepLoadType"/> is 
		/// <c>IncludeChildren</c>.
		/// If a type is specified, by default all properties of that type are included for loading.
		/// </para>
		/// </remarks>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(DiscoveryStatistics entity, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
			
			TransactionManager transactionManager = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(DiscoveryStatisticsServiceBase.noTranByDefault);
	
				// Loads the children onto the entity passed in. Nothing is returned.
				ConnectionScope.Current.DataProvider.DiscoveryStatisticsProvider.DeepLoad(transactionManager, entity, deep, deepLoadType, childTypes);
			}
			catch(Exception ex)
			{
				if( transactionManager != null && transactionManager.IsOpen )
				{
					transactionManager.Rollback();
				}
				if ( DomainUtil.HandleException(ex, DiscoveryStatisticsServiceBase.layerExceptionPolicy) )
					throw;
			}		
		}
		#endregion
		
		#region DeepLoad Collection

		/// <summary>
		/// Deep Loads a <see cref="TList&lt;DiscoveryStatistics&gt;"/> collection.
		///</summary>
		/// <param name="entityCollection"><see cref="TList&lt;DiscoveryStatistics&gt;"/> instance</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<DiscoveryStatistics> entityCollection)
		{
			// Defaults to a shallow load that includes children.
			DeepLoad(entityCollection, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Loads a <see cref="TList&lt;DiscoveryStatistics&gt;"/> collection.
		///</summary>
		/// <param name="entityCollection"><see cref="TList&lt;DiscoveryStatistics&gt;"/> instance</param>
		/// <param name="deep">Specifies whether to recursively deep load child-properties </param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<DiscoveryStatistics> entityCollection, bool deep)
		{
			DeepLoad(entityCollection, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// Deep Loads the <see cref="TList&lt;DiscoveryStatistics&gt;"/> object.
		///</summary>
		/// <param name="entityCollection"><see cref="DiscoveryStatistics"/> collection</param>
		/// <param name="deep">Specifies whether to recursively deep load child-properties</param>
		/// <param name='deepLoadType'>Type of deepload <see cref="DeepLoadType"/></param>
		/// <param name="childTypes">Type[] of child types to exclude or include in Deep Load <see cref="DeepLoadType"/></param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<DiscoveryStatistics> entityCollection, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
			
			TransactionManager transactionManager = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(DiscoveryStatisticsServiceBase.noTranByDefault);
				
				// The whole collection loads within one call. On failure, children already
				// attached to earlier items remain set on those objects.
				ConnectionScope.Current.DataProvider.DiscoveryStatisticsProvider.DeepLoad(transactionManager, entityCollection, deep, deepLoadType, childTypes);
			}
			catch(Exception ex)
			{
				if( transactionManager != null && transactionManager.IsOpen )
				{
					transactionManager.Rollback();
				}
				if ( DomainUtil.HandleException(ex, DiscoveryStatisticsServiceBase.layerExceptionPolicy) )
					throw;
			}
		}
						
		#endregion
		#endregion
		
		#region DeepSave Methods

		/// <summary>
		/// Deep Save the <see cref="DiscoveryStatistics"/> object.
		/// </summary>
		/// <param name="entity"><see cref="DiscoveryStatistics"/> object to save.</param>
		/// <returns>Returns <c>true</c> if operation is successful.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(DiscoveryStatistics entity)
		{
			// Defaults to IncludeChildren with no child types.
			return DeepSave(entity, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Save the <see cref="DiscoveryStatistics"/> object using the overloaded
		/// <see cref="DeepSaveType"/> argument to determine how to save.
		/// </summary>
		/// <param name="entity"><see cref="DiscoveryStatistics"/> object to save.</param>
		/// <param name='deepSaveType'>Type of DeepSave using <see cref="DeepSaveType"/> enumeration. E.g. Full, IncludeChildren, Excludechildren</param>
		/// <param name="childTypes">Array of <see cref="System.Type"/> objects that specifies what properties to save.</param>
		/// <returns>Returns <c>true</c> if operation is successful.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(DiscoveryStatistics entity, DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			if ( !entity.IsValid )
			{
				// The validation errors are not passed here, unlike in Save and Insert.
				throw new EntityNotValidException(entity, "DeepSave");
			}
			
			bool success = false;
			TransactionManager transactionManager = null;
			try
			{				
				bool noTransaction = ConnectionScope.Current.HasTransaction;

				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				
				// Saves the entity and, depending on deepSaveType and childTypes, its children
				// within the same transaction, so a failure rolls back every part of the save.
				success = ConnectionScope.Current.DataProvider.DiscoveryStatisticsProvider.DeepSave(transactionManager, entity, deepSaveType, childTypes);
				
				if ( !noTransaction && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}
			}
			catch(Exception ex)
			{
				if( transactionManager != null && transactionManager.IsOpen )
				{
					transactionManager.Rollback();
				}
				if ( DomainUtil.HandleException(ex, DiscoveryStatisticsServiceBase.layerExceptionPolicy) )
					throw;
			}
			
			return success;
		}

		/// <summary>
		/// Deep Saves a <see cref="TList&lt;DiscoveryStatistics&gt;"/> collection.
		///</summary>
		/// <param name="entityCollection">The <c>TList&lt;DiscoveryStatistics&gt;</c> collection to save.</param>
		/// <returns>Returns <c>true</c> if operation is successful.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual bool DeepSave(TList<DiscoveryStatistics> entityCollection)
		{
			// Defaults to IncludeChildren with no types.
			return DeepSave(entityCollection, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Save the <see cref="TList&lt;DiscoveryStatistics&gt;"/> collection using the overloaded
		/// <see cref="DeepSaveType"/> argument to determine how to save.
		///</summary>
		/// <param name="entityCollection">The <c>TList&lt;DiscoveryStatistics&gt;</c> object to save.</param>
		/// <param name='deepSaveType'>Type of DeepSave using <see cref="DeepSaveType"/> enumeration. E.g. Full, IncludeChildren, Excludechildren</param>
		/// <param name="childTypes">Array of <see cref="System.Type"/> objects that specifies what properties to save.</param>
		/// <returns>Returns <c>true</c> if operation is successful.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(TList<DiscoveryStatistics> entityCollection, DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			if ( !entityCollection.IsValid )
			{
				throw new EntityNotValidException(entityCollection, "DeepSave");
			}
			
			bool success = false;
			TransactionManager transactionManager = null;
			try
			{				
				bool noTransaction = ConnectionScope.Current.HasTransaction;

				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				
				// success is returned as false when an exception is absorbed. Items saved before
				// the failure are rolled back with the transaction.
				success = ConnectionScope.Current.DataProvider.DiscoveryStatisticsProvider.DeepSave(transactionManager, entityCollection, deepSaveType, childTypes);
				
				if ( !noTransaction && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}
			}
			catch(Exception ex)
			{
				if( transactionManager != null && transactionManager.IsOpen )
				{
					transactionManager.Rollback();
				}

				if ( DomainUtil.HandleException(ex, DiscoveryStatisticsServiceBase.layerExceptionPolicy) )
					throw;
			}			
					
			return success;
		}
		
		#endregion	

		#region Exception policy constants
		/// <summary>
		/// Policy name handed to DomainUtil.HandleException by every method in this class. Whether
		/// a failure is rethrown or absorbed depends on how this policy is handled.
		/// </summary>
		private static readonly string layerExceptionPolicy = "NoneExceptionPolicy";
		
		/// <summary>
		/// false is passed to ValidateOrCreateTransaction by reads and deep loads.
		/// </summary>
		private static readonly bool noTranByDefault	= false;
		#endregion
		
		/// <summary>
		/// Row cap used by every overload that takes no paging arguments. GetAll() therefore
		/// returns at most 10000 rows even when totalCount reports more, for example 10000 rows
		/// returned with totalCount 12500.
		/// </summary>
		private static readonly int defaultMaxRecords = 10000;

	}
	#endregion
} // end namespace
