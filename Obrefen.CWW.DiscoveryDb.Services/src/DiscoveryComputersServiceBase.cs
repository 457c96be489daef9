namespace Obrefen.CWW.DiscoveryDb.Services
{
	using System;
	using System.Data;
	using System.Web;
	using System.ComponentModel;

	using Obrefen.CWW.DiscoveryDb.Entities;
	using Obrefen.CWW.DiscoveryDb.Data;
	using Obrefen.CWW.DiscoveryDb.Data.Bases;

	using System.Collections.Generic;

	/// <SUMMARY>
	///	This service class interact with the entity persistence provider.
	///	Handle transactions.
	/// </SUMMARY>
	[CLSCompliant(true), 
	DataObject()]
	public class DiscoveryComputersServiceBase : ServiceBase<DiscoveryComputers, DiscoveryComputersKey>
	{			

		/// <summary>
		/// The service holds no instance state. All shared state lives in the static fields at the
		/// end of the class.
		/// </summary>
		public DiscoveryComputersServiceBase()
		{
		}


		#region class factory helper

		/// <summary>
		/// This only builds an in-memory entity and never touches the data source. The row ID is
		/// not set here, so the result is suited to Insert rather than to key-based Update or
		/// Delete.
		/// </summary>
		public static DiscoveryComputers CreateDiscoveryComputers(string co_CompUID, int co_DomNameCurrent, string co_DomNamePrevious, string co_CompNameCurrent, string co_CompNamePrevious, string co_NameDNS, string co_NameActiveDirectory, bool co_HasBeenImported, int co_BasicDataStatusCode, Nullable<Int32> co_DetailDataStatusCode, Nullable<bool> co_InMasterBrowserList, Nullable<bool> co_ICMPPingState, string co_BestIPAddress, string co_BestMACAddress, int co_OSTypeID, string co_OSVersion, string co_OSBuildNumber, string co_OSComment, string co_OSManufacturer, string co_OSSerialNumber, string co_OSServicePackLevel, string co_OSOwnerName, string co_OSTimeZone, Nullable<Byte> co_CPUNumberOfProcessors, string co_CPUType, Nullable<Int32> co_CPUSpeedMhz, Nullable<Int32> co_CPULoadPercent, int co_DevType, string co_DevSerialNumber, string co_DevManufacturer, string co_DevModel, Nullable<Int32> co_DevChassisTypeBitField, string co_DevBIOSVersion, Nullable<Int32> co_PhysMemTotalMB, Nullable<Int32> co_PhysMemFreeMB, Nullable<Int32> co_HDiskTotalMB, Nullable<Int32> co_HDiskFreeMB, Nullable<Int32> co_HDiskSpoolerFreeMB, DateTime co_DiscoveryDate, Nullable<DateTime> co_BasicAttemptTime, Nullable<DateTime> co_BasicFetchTime, Nullable<DateTime> co_DetailAttemptTime, Nullable<DateTime> co_DetailFetchTime, string co_CwwVersion, string co_OSTypeString, string co_OSArchitectureType)
		{
			// Every column except the row ID is copied from its parameter. Nullable parameters may
			// carry null straight into the entity.
			DiscoveryComputers entity = new DiscoveryComputers();
			entity.Co_CompUID = co_CompUID;
			entity.Co_DomNameCurrent = co_DomNameCurrent;
			entity.Co_DomNamePrevious = co_DomNamePrevious;
			entity.Co_CompNameCurrent = co_CompNameCurrent;
			entity.Co_CompNamePrevious = co_CompNamePrevious;
			entity.Co_NameDNS = co_NameDNS;
			entity.Co_NameActiveDirectory = co_NameActiveDirectory;
			entity.Co_HasBeenImported = co_HasBeenImported;
			entity.Co_BasicDataStatusCode = co_BasicDataStatusCode;
			entity.Co_DetailDataStatusCode = co_DetailDataStatusCode;
			entity.Co_InMasterBrowserList = co_InMasterBrowserList;
			entity.Co_ICMPPingState = co_ICMPPingState;
			entity.Co_BestIPAddress = co_BestIPAddress;
			entity.Co_BestMACAddress = co_BestMACAddress;
			entity.Co_OSTypeID = co_OSTypeID;
			entity.Co_OSVersion = co_OSVersion;
			entity.Co_OSBuildNumber = co_OSBuildNumber;
			entity.Co_OSComment = co_OSComment;
			entity.Co_OSManufacturer = co_OSManufacturer;
			entity.Co_OSSerialNumber = co_OSSerialNumber;
			entity.Co_OSServicePackLevel = co_OSServicePackLevel;
			entity.Co_OSOwnerName = co_OSOwnerName;
			entity.Co_OSTimeZone = co_OSTimeZone;
			entity.Co_CPUNumberOfProcessors = co_CPUNumberOfProcessors;
			entity.Co_CPUType = co_CPUType;
			entity.Co_CPUSpeedMhz = co_CPUSpeedMhz;
			entity.Co_CPULoadPercent = co_CPULoadPercent;
			entity.Co_DevType = co_DevType;
			entity.Co_DevSerialNumber = co_DevSerialNumber;
			entity.Co_DevManufacturer = co_DevManufacturer;
			entity.Co_DevModel = co_DevModel;
			entity.Co_DevChassisTypeBitField = co_DevChassisTypeBitField;
			entity.Co_DevBIOSVersion = co_DevBIOSVersion;
			entity.Co_PhysMemTotalMB = co_PhysMemTotalMB;
			entity.Co_PhysMemFreeMB = co_PhysMemFreeMB;
			entity.Co_HDiskTotalMB = co_HDiskTotalMB;
			entity.Co_HDiskFreeMB = co_HDiskFreeMB;
			entity.Co_HDiskSpoolerFreeMB = co_HDiskSpoolerFreeMB;
			entity.Co_DiscoveryDate = co_DiscoveryDate;
			entity.Co_BasicAttemptTime = co_BasicAttemptTime;
			entity.Co_BasicFetchTime = co_BasicFetchTime;
			entity.Co_DetailAttemptTime = co_DetailAttemptTime;
			entity.Co_DetailFetchTime = co_DetailFetchTime;
			entity.Co_CwwVersion = co_CwwVersion;
			entity.Co_OSTypeString = co_OSTypeString;
			entity.Co_OSArchitectureType = co_OSArchitectureType;
			return entity;
		}
		#endregion 
		#region SecurityContext
		///<summary>
		/// Provides SecurityContext static property.
		/// </summary>
		public static SecurityContext<DiscoveryComputers> SecurityContext
		{
			get
			{
				// This returns the shared static instance, so all callers see the same
				// authorization state.
				return securityContext;
			}	
		}					
		#endregion 
		
		#region Custom Where Clause Methods
		///<summary>
		/// 	Gets DiscoveryComputers objects from the datasource by Co_DomNameCurrent index.
		/// </summary>
		/// <param name="co_DomNameCurrent"></param>
		/// <returns>Returns a TList&lt;DiscoveryComputers&gt;</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<DiscoveryComputers> GetByCo_DomNameCurrent(System.Int32 co_DomNameCurrent)
		{
			// The initial value is only there to satisfy the out argument. The paged overload
			// overwrites it.
			int count = -1;
			return GetByCo_DomNameCurrent(co_DomNameCurrent, 0, defaultMaxRecords, out count);
		}
		
		///<summary>
		/// 	Gets DiscoveryComputers objects from the datasource by Co_DomNameCurrent index.
		/// </summary>
		/// <param name="co_DomNameCurrent"></param>
		/// <returns>Returns a TList&lt;DiscoveryComputers&gt;</returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual TList<DiscoveryComputers> GetByCo_DomNameCurrent(System.Int32 co_DomNameCurrent, int start, int pageLength, out int totalCount)
		{		
			// The operation name passed here is the string the security context checks. It is
			// called before any connection or transaction is touched.
			SecurityContext.IsAuthorized("GetByCo_DomNameCurrent");
				
			TList<DiscoveryComputers> rows = null;
			// Preset to -1 so that a failure swallowed by the exception policy leaves a
			// recognisable count rather than an unassigned out value.
			totalCount = -1;
			TransactionManager tm = null;
			
			try
			{
				// Reads pass noTranByDefault to ValidateOrCreateTransaction. Write methods call
				// the parameterless overload instead, so reads and writes may differ in whether a
				// transaction is opened.
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// The provider result is wrapped in a new TList, so the caller receives a list
				// distinct from the one the provider built.
				rows = new TList<DiscoveryComputers>(ConnectionScope.Current.DataProvider.DiscoveryComputersProvider.GetByCo_DomNameCurrent(tm, co_DomNameCurrent, start, pageLength, out totalCount));
			}
			catch(Exception exp)
			{
				// The transaction is rolled back before the exception policy runs, so work done
				// under it is undone whether or not the exception is rethrown. If an outer caller
				// owns the transaction, this also rolls back that caller's work.
				if (tm != null && tm.IsOpen )
				{
					tm.Rollback();
				}
				
				// When the policy returns true, the original exception is rethrown with its stack
				// intact. When it returns false, the exception is swallowed and the method falls
				// through to return its default: null rows or entity, false, or the unchanged
				// input collection. Callers must treat that default as a possible failure result.
				if ( DomainUtil.HandleException(exp, layerExceptionPolicy) )
				{
					throw;
				}
			}
			
			return rows;
		}
		
		///<summary>
		/// 	Gets DiscoveryComputers objects from the datasource by Co_DevType index.
		/// </summary>
		/// <param name="co_DevType"></param>
		/// <returns>Returns a TList&lt;DiscoveryComputers&gt;</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<DiscoveryComputers> GetByCo_DevType(System.Int32 co_DevType)
		{
			int count = -1;
			return GetByCo_DevType(co_DevType, 0, defaultMaxRecords, out count);
		}
		
		///<summary>
		/// 	Gets DiscoveryComputers objects from the datasource by Co_DevType index.
		/// </summary>
		/// <param name="co_DevType"></param>
		/// <returns>Returns a TList&lt;DiscoveryComputers&gt;</returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual TList<DiscoveryComputers> GetByCo_DevType(System.Int32 co_DevType, int start, int pageLength, out int totalCount)
		{		
			SecurityContext.IsAuthorized("GetByCo_DevType");
				
			TList<DiscoveryComputers> rows = null;
			totalCount = -1;
			TransactionManager tm = null;
			
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				rows = new TList<DiscoveryComputers>(ConnectionScope.Current.DataProvider.DiscoveryComputersProvider.GetByCo_DevType(tm, co_DevType, start, pageLength, out totalCount));
			}
			catch(Exception exp)
			{
				if (tm != null && tm.IsOpen )
				{
					tm.Rollback();
				}
				
				if ( DomainUtil.HandleException(exp, layerExceptionPolicy) )
				{
					throw;
				}
			}
			
			return rows;
		}
		
		///<summary>
		/// 	Gets DiscoveryComputers objects from the datasource by Co_OSTypeID index.
		/// </summary>
		/// <param name="co_OSTypeID"></param>
		/// <returns>Returns a TList&lt;DiscoveryComputers&gt;</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual TList<DiscoveryComputers> GetByCo_OSTypeID(System.Int32 co_OSTypeID)
		{
			int count = -1;
			return GetByCo_OSTypeID(co_OSTypeID, 0, defaultMaxRecords, out count);
		}
		
		///<summary>
		/// 	Gets DiscoveryComputers objects from the datasource by Co_OSTypeID index.
		/// </summary>
		/// <param name="co_OSTypeID"></param>
		/// <returns>Returns a TList&lt;DiscoveryComputers&gt;</returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual TList<DiscoveryComputers> GetByCo_OSTypeID(System.Int32 co_OSTypeID, int start, int pageLength, out int totalCount)
		{		
			SecurityContext.IsAuthorized("GetByCo_OSTypeID");
				
			TList<DiscoveryComputers> rows = null;
			totalCount = -1;
			TransactionManager tm = null;
			
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				rows = new TList<DiscoveryComputers>(ConnectionScope.Current.DataProvider.DiscoveryComputersProvider.GetByCo_OSTypeID(tm, co_OSTypeID, start, pageLength, out totalCount));
			}
			catch(Exception exp)
			{
				if (tm != null && tm.IsOpen )
				{
					tm.Rollback();
				}
				
				if ( DomainUtil.HandleException(exp, layerExceptionPolicy) )
				{
					throw;
				}
			}
			
			return rows;
		}
		

		///<summary>
		/// 	Gets a row from the datasource based on its primary key.
		/// </summary>
		/// <param name="key">DiscoveryComputersKey key.</param>
		/// <returns>Returns an instance of DiscoveryComputers class.</returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override DiscoveryComputers Get(DiscoveryComputersKey key)
		{
			// A primary key lookup goes through the row ID overload, so it is subject to the
			// GetByCo_CompRowID authorization check rather than a separate Get check.
			return GetByCo_CompRowID(key.Co_CompRowID);
		}

		///<summary>
		/// 	Gets DiscoveryComputers objects from the datasource by Co_DomNameCurrent_Co_CompNameCurrent pair key.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select)]
		/// <param name="co_DomNameCurrent"></param>
		/// <param name="co_CompNameCurrent"></param>
		/// <returns>Returns an instance of <see cref="DiscoveryComputers"/> class.</returns>
		public virtual DiscoveryComputers GetByCo_DomNameCurrentCo_CompNameCurrent(System.Int32 co_DomNameCurrent, System.String co_CompNameCurrent)
		{
			int count = -1;
			// A single entity is returned even though paging arguments are passed. Start 0 with
			// defaultMaxRecords makes the paged overload return the first match.
			return GetByCo_DomNameCurrentCo_CompNameCurrent(co_DomNameCurrent, co_CompNameCurrent, 0, defaultMaxRecords, out count);
		}
		
		///<summary>
		/// 	Gets DiscoveryComputers objects from the datasource by Co_DomNameCurrent_Co_CompNameCurrent pair key.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		/// <param name="co_DomNameCurrent"></param>
		/// <param name="co_CompNameCurrent"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">(output) The total number of records in TList.</param>
		/// <returns>Returns an instance of <see cref="DiscoveryComputers"/> class.</returns>
		public virtual DiscoveryComputers GetByCo_DomNameCurrentCo_CompNameCurrent(System.Int32 co_DomNameCurrent, System.String co_CompNameCurrent, int start, int pageLength, out int totalCount)
		{		
			SecurityContext.IsAuthorized("GetByCo_DomNameCurrentCo_CompNameCurrent");
			
			DiscoveryComputers entity = null;
			totalCount = -1;
			TransactionManager tm = null;
						
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// The provider returns one entity here, not a list. totalCount still comes back
				// from the provider.
				entity = ConnectionScope.Current.DataProvider.DiscoveryComputersProvider.GetByCo_DomNameCurrentCo_CompNameCurrent(tm, co_DomNameCurrent, co_CompNameCurrent, start, pageLength, out totalCount);
			}
			catch(Exception exp)
			{
				if (tm != null && tm.IsOpen )
				{
					tm.Rollback();
				}
				
				if ( DomainUtil.HandleException(exp, layerExceptionPolicy) )
				{
					throw;
				}
			}

			return entity;
		}		
		
		///<summary>
		/// 	Gets DiscoveryComputers objects from the datasource by Co_CompUID index.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select)]
		/// <param name="co_CompUID"></param>
		/// <returns>Returns an instance of <see cref="DiscoveryComputers"/> class.</returns>
		public virtual DiscoveryComputers GetByCo_CompUID(System.String co_CompUID)
		{
			int count = -1;
			return GetByCo_CompUID(co_CompUID, 0, defaultMaxRecords, out count);
		}
		
		///<summary>
		/// 	Gets DiscoveryComputers objects from the datasource by Co_CompUID index.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		/// <param name="co_CompUID"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">(output) The total number of records in TList.</param>
		/// <returns>Returns an instance of <see cref="DiscoveryComputers"/> class.</returns>
		public virtual DiscoveryComputers GetByCo_CompUID(System.String co_CompUID, int start, int pageLength, out int totalCount)
		{		
			SecurityContext.IsAuthorized("GetByCo_CompUID");
			
			DiscoveryComputers entity = null;
			totalCount = -1;
			TransactionManager tm = null;
						
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				entity = ConnectionScope.Current.DataProvider.DiscoveryComputersProvider.GetByCo_CompUID(tm, co_CompUID, start, pageLength, out totalCount);
			}
			catch(Exception exp)
			{
				if (tm != null && tm.IsOpen )
				{
					tm.Rollback();
				}
				
				if ( DomainUtil.HandleException(exp, layerExceptionPolicy) )
				{
					throw;
				}
			}

			return entity;
		}		
		
		///<summary>
		/// 	Gets DiscoveryComputers objects from the datasource by Co_CompRowID index.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select)]
		/// <param name="co_CompRowID"></param>
		/// <returns>Returns an instance of <see cref="DiscoveryComputers"/> class.</returns>
		public virtual DiscoveryComputers GetByCo_CompRowID(System.Int32 co_CompRowID)
		{
			int count = -1;
			return GetByCo_CompRowID(co_CompRowID, 0, defaultMaxRecords, out count);
		}
		
		///<summary>
		/// 	Gets DiscoveryComputers objects from the datasource by Co_CompRowID index.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		/// <param name="co_CompRowID"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">(output) The total number of records in TList.</param>
		/// <returns>Returns an instance of <see cref="DiscoveryComputers"/> class.</returns>
		public virtual DiscoveryComputers GetByCo_CompRowID(System.Int32 co_CompRowID, int start, int pageLength, out int totalCount)
		{		
			SecurityContext.IsAuthorized("GetByCo_CompRowID");
			
			DiscoveryComputers entity = null;
			totalCount = -1;
			TransactionManager tm = null;
						
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				entity = ConnectionScope.Current.DataProvider.DiscoveryComputersProvider.GetByCo_CompRowID(tm, co_CompRowID, start, pageLength, out totalCount);
			}
			catch(Exception exp)
			{
				if (tm != null && tm.IsOpen )
				{
					tm.Rollback();
				}
				
				if ( DomainUtil.HandleException(exp, layerExceptionPolicy) )
				{
					throw;
				}
			}

			return entity;
		}		
		
		#endregion
		
				
		/// <summary>
		/// Gets all DiscoveryComputers objects.
		/// </summary>
		/// <returns>Returns a TList&lt;DiscoveryComputers&gt; class.</returns>
		public override TList<DiscoveryComputers> GetAll()
		{
			// Calls the paged overload starting at row 0 with at most defaultMaxRecords rows. The
			// total count is dropped.
			int count = -1;
			return GetAll(0, defaultMaxRecords, out count);
		}
	
		///<summary>
		/// Gets a page of all DiscoveryComputers objects.
		///</summary>
		///<param name="start">Row number at which to start reading.</param>		
		///<param name="pageLength">Number of rows to return.</param>
		///<param name="totalCount">(output) The total number of records in TList.</param>
		///<returns>Returns a TList&lt;DiscoveryComputers&gt; class.</returns>
		public virtual TList<DiscoveryComputers> GetAll(int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetAll");
			
			TList<DiscoveryComputers> rows = null;
			totalCount = -1;
			TransactionManager tm = null;
			
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// Here the provider's TList is returned as is, with no wrapping copy.
				rows = ConnectionScope.Current.DataProvider.DiscoveryComputersProvider.GetAll(tm, start, pageLength, out totalCount);
			}
			catch(Exception exp)
			{
				if (tm != null && tm.IsOpen )
				{
					tm.Rollback();
				}
				
				if ( DomainUtil.HandleException(exp, layerExceptionPolicy) )
				{
					throw;
				}
			}
			
			return rows;
		}
	
	
		/// <summary>
		/// 	Gets All DiscoveryComputers objects.
		/// </summary>
		/// <param name="totalCount">Total number of records in the data source.</param>
		/// <returns>Returns a collection of <see cref="DiscoveryComputers"/> class.</returns>
		public virtual TList<DiscoveryComputers> GetPaged(out int totalCount)
		{
			// Null filter and sort request the whole table, up to defaultMaxRecords rows.
			return GetPaged(null, null, 0, defaultMaxRecords, out totalCount);
		}
		
		/// <summary>
		/// 	Gets All DiscoveryComputers objects.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>		
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Total number of records in the data source.</param>
		/// <returns>Returns a collection of <see cref="DiscoveryComputers"/> class.</returns>
		public virtual TList<DiscoveryComputers> GetPaged(int start, int pageLength, out int totalCount)
		{
			return GetPaged(null, null, start, pageLength, out totalCount);		
		}
		
		/// <summary>
		/// 	Gets DiscoveryComputers objects using the given custom Where and Order By clause with paging.
		/// </summary>
		/// <param name="whereClause">Specifies a filter criteria for the rows to fetch.</param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the result set.</param>
		/// <param name="start">Row number at which to start reading.</param>		
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Number of rows in the DataSource.</param>
		/// <returns>Returns a typed collection of <see cref="DiscoveryComputers"/> class.</returns>
		public override TList<DiscoveryComputers> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{	
			SecurityContext.IsAuthorized("GetPaged");
			
			TList<DiscoveryComputers> rows = null;
			totalCount = -1;
			TransactionManager tm = null;
			
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// A null whereClause and null orderBy come from the GetPaged overloads above and
				// mean an unfiltered, unsorted page. The strings are handed to the provider
				// unchanged.
				rows = ConnectionScope.Current.DataProvider.DiscoveryComputersProvider.GetPaged(tm, whereClause, orderBy, start, pageLength, out totalCount);
			}
			catch(Exception exp)
			{
				if (tm != null && tm.IsOpen )
				{
					tm.Rollback();
				}
				
				if ( DomainUtil.HandleException(exp, layerExceptionPolicy) )
				{
					throw;
				}
			}
			
			return rows;
		}		
		
		/// <summary>
		/// 	Gets the total number of items.
		/// </summary>
		/// <param name="whereClause">Specifies a filter criteria for the rows to fetch.</param>
		/// <param name="totalCount">(output) The total number of records in TList.</param>
		/// <returns>Returns the total number of items.</returns>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// This reads a full page of up to defaultMaxRecords rows only to obtain totalCount.
			// The rows are discarded, and the same number is returned both through the out
			// parameter and as the result. If the exception policy swallows a failure, both are
			// -1.
			GetPaged(whereClause, null, 0, defaultMaxRecords, out totalCount);
			return totalCount;
		}

		/// <summary>
		/// 	Finds DiscoveryComputers objects using exact match of field names.
		/// </summary>
		/// <param name="whereClause">The varlist parameter contains the field name and its value for each field to be searched.</param>
		/// <returns>Returns a TList&lt;DiscoveryComputers&gt;"/> class.</returns>
		public virtual TList<DiscoveryComputers> Find(string whereClause)
		{
			int count = -1;
			return Find(whereClause, 0, defaultMaxRecords, out count);
		}
	
		/// <summary>
		/// 	Finds DiscoveryComputers objects using exact match of field names.
		/// </summary>
		/// <param name="whereClause">The varlist parameter contains the field name and its value for each field to be searched.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">(output) The total number of records in TList.</param>
		/// <returns>Returns a TList&lt;DiscoveryComputers&gt;"/> class.</returns>
		public override TList<DiscoveryComputers> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("Find");
			
			TList<DiscoveryComputers> rows = null;
			totalCount = -1;
			TransactionManager tm = null;
			
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// whereClause is passed straight through to the provider. Any field names or
				// values in it reach the provider exactly as the caller wrote them.
				rows = ConnectionScope.Current.DataProvider.DiscoveryComputersProvider.Find(tm, whereClause, start, pageLength, out totalCount);
			}
			catch(Exception exp)
			{
				if (tm != null && tm.IsOpen )
				{
					tm.Rollback();
				}
				
				if ( DomainUtil.HandleException(exp, layerExceptionPolicy) )
				{
					throw;
				}
			}
			
			return rows;
		}
		
		/// <summary>
		/// 	Finds DiscoveryComputers objects using exact match of field names.
		/// </summary>
		///	<param name="parameters">The parameters are added to Parameters collection of a SQL command object.</param>
		/// <returns>Returns a TList&lt;DiscoveryComputers&gt;"/> class.</returns>
		public virtual TList<DiscoveryComputers> Find(SqlFilterParameterCollection parameters)
		{
			// The cast selects the (parameters, orderBy) overload. A bare null would be ambiguous
			// among the Find overloads.
			return Find(parameters, (string)null);
		}

		/// <summary>
		/// 	Finds DiscoveryComputers objects using the specified sql filter and sort order.
		/// </summary>
		///	<param name="parameters">The parameters are added to Parameters collection of a SQL command object.</param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the result set.</param>
		/// <remarks> "Where" and "Order by" strings have to include parameters.
		/// Examples: 
		/// "Name LIKE @Name" - "Name" is the parameter and it is not quoted inside the query. 
		/// "Order By Name" - "Order By" keyword should be specified but the string "Name" is not a parameter.
		/// </remarks>
		/// <returns>Returns a TList&lt;DiscoveryComputers&gt;"/> class.</returns>
		public virtual TList<DiscoveryComputers> Find(SqlFilterParameterCollection parameters, string orderBy)
		{
			// The initial value is overwritten. The called overload resets count to -1 before any
			// work.
			int count=0;
			return Find(parameters, orderBy, 0, defaultMaxRecords, out count);	
		}
		
		/// <summary>
		/// 	Finds DiscoveryComputers objects using the specified sql filter and sort order.
		/// </summary>
		///	<param name="parameters">The parameters are added to Parameters collection of a SQL command object.</param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the result set.</param>
		/// <remarks> "Where" and "Order by" strings have to include parameters.
		/// Examples: 
		/// "Name LIKE @Name" - "Name" is the parameter and it is not quoted inside the query. 
		/// "Order By Name" - "Order By" keyword should be specified but the string "Name" is not a parameter.
		/// </remarks>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns a TList&lt;DiscoveryComputers&gt;"/> class.</returns>
		public virtual TList<DiscoveryComputers> Find(SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SecurityContext.IsAuthorized("Find");

			TransactionManager tm = null;
			TList<DiscoveryComputers> rows = null;
				
			// Default behavior
			count = -1;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// Parameter values travel in the collection, not inside the strings. The where and
				// order strings name parameters such as @Name, as the remarks above describe.
				rows = ConnectionScope.Current.DataProvider.DiscoveryComputersProvider.Find(tm, parameters, orderBy, start, pageLength, out count);
			}
			catch(Exception ex)
			{
				if (tm != null && tm.IsOpen )
				{
					tm.Rollback();
				}
				
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy) )
				{
					throw;
				}
			}
			
			return rows;

		}

		#region Deep Loads

		
		/// <summary>
		/// Deep Load Entire TList&lt;DiscoveryComputers&gt; object with all of its child property. 
		/// </summary>
		/// <param name="entityCollection">TList&lt;DiscoveryComputers&gt; collection to load dependent lists</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(TList<DiscoveryComputers> entityCollection)
		{			
			// Defaults are a single level (deep false) and ExcludeChildren with an empty type
			// list, which excludes nothing.
			this.DeepLoad(entityCollection, false, Obrefen.CWW.DiscoveryDb.Data.DeepLoadType.ExcludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Load Entire TList&lt;DiscoveryComputers&gt; object with all of its child property. 
		/// </summary>
		/// <param name="entityCollection">TList&lt;DiscoveryComputers&gt; collection to load dependent lists</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(TList<DiscoveryComputers> entityCollection, bool deep)
		{			
			this.DeepLoad(entityCollection, deep, Obrefen.CWW.DiscoveryDb.Data.DeepLoadType.ExcludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Load Entire TList&lt;DiscoveryComputers&gt; object with all of its child property.
		/// </summary>
		/// <param name="entityCollection">TList&lt;DiscoveryComputers&gt; collection to load dependent lists</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<DiscoveryComputers> entityCollection, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
			
			TransactionManager tm = null;
			
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// The caller's collection is filled in place. Nothing is returned, so a failure
				// swallowed by the exception policy leaves the entities partly or wholly unloaded
				// with no signal.
				ConnectionScope.Current.DataProvider.DiscoveryComputersProvider.DeepLoad(tm, entityCollection, deep, deepLoadType, childTypes);
			}
			catch(Exception exp)
			{
				if (tm != null && tm.IsOpen )
				{
					tm.Rollback();
				}
				
				if ( DomainUtil.HandleException(exp, layerExceptionPolicy) )
				{
					throw;
				}
			}
		}
				
		/// <summary>
		/// 	Deep Loads a DiscoveryComputers object with its child properties using the <see cref="DiscoveryComputersKey"/> key. 
		/// </summary>
		/// <param name="co_DomNameCurrent"></param>
		/// <param name="co_CompNameCurrent"></param>
		/// <param name="deep">When false, Deep Loads a single level; when true, Deep Loads recursively.</param>
		/// <param name="deepLoadType">Type of Deep Load (Exclude,include, etc)</param>
		/// <param name="childTypes">Child Types that are to be included or excluded in the Deep Load</param>
		/// <returns>Returns a <see cref="DiscoveryComputers"/> instance.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual DiscoveryComputers DeepLoadByCo_DomNameCurrentCo_CompNameCurrent(System.Int32 co_DomNameCurrent, System.String co_CompNameCurrent, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoadByCo_DomNameCurrentCo_CompNameCurrent");
			
			// useTx is read here but nothing below depends on it. The calls that follow each check
			// for a transaction themselves.
			bool useTx = ConnectionScope.Current.HasTransaction;
			
			// Lookup and deep load are two separate calls. Each one does its own authorization
			// check and its own transaction handling, so the lookup succeeding does not guarantee
			// the child load runs in the same transaction.
			DiscoveryComputers entity = GetByCo_DomNameCurrentCo_CompNameCurrent(co_DomNameCurrent, co_CompNameCurrent);
			
			// When no row matches, null is returned and no deep load is attempted. A lookup
			// failure swallowed by the exception policy also returns null, so the two cases look
			// the same to the caller.
			if (entity == null)
			{
				return null;
			}
			
			// load child items
			DeepLoad(entity, deep, deepLoadType, childTypes);
			
			return entity;
		}
				
		/// <summary>
		/// 	Deep Loads a DiscoveryComputers object with its child properties using the <see cref="DiscoveryComputersKey"/> key. 
		/// </summary>
		/// <param name="co_CompUID"></param>
		/// <param name="deep">When false, Deep Loads a single level; when true, Deep Loads recursively.</param>
		/// <param name="deepLoadType">Type of Deep Load (Exclude,include, etc)</param>
		/// <param name="childTypes">Child Types that are to be included or excluded in the Deep Load</param>
		/// <returns>Returns a <see cref="DiscoveryComputers"/> instance.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual DiscoveryComputers DeepLoadByCo_CompUID(System.String co_CompUID, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoadByCo_CompUID");
			
			bool useTx = ConnectionScope.Current.HasTransaction;
			
			// Same two-step pattern as the domain and name lookup. The result is null when no
			// computer has this unique ID.
			DiscoveryComputers entity = GetByCo_CompUID(co_CompUID);
			
			if (entity == null)
			{
				return null;
			}
			
			// load child items
			DeepLoad(entity, deep, deepLoadType, childTypes);
			
			return entity;
		}
				
		/// <summary>
		/// 	Deep Loads a DiscoveryComputers object with its child properties using the <see cref="DiscoveryComputersKey"/> key. 
		/// </summary>
		/// <param name="co_CompRowID"></param>
		/// <param name="deep">When false, Deep Loads a single level; when true, Deep Loads recursively.</param>
		/// <param name="deepLoadType">Type of Deep Load (Exclude,include, etc)</param>
		/// <param name="childTypes">Child Types that are to be included or excluded in the Deep Load</param>
		/// <returns>Returns a <see cref="DiscoveryComputers"/> instance.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual DiscoveryComputers DeepLoadByCo_CompRowID(System.Int32 co_CompRowID, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoadByCo_CompRowID");
			
			bool useTx = ConnectionScope.Current.HasTransaction;
			
			// Same two-step pattern. The result is null when no row has this ID.
			DiscoveryComputers entity = GetByCo_CompRowID(co_CompRowID);
			
			if (entity == null)
			{
				return null;
			}
			
			// load child items
			DeepLoad(entity, deep, deepLoadType, childTypes);
			
			return entity;
		}
				
		/// <summary>
		/// 	Deep Load the DiscoveryComputers object with all of its child property.
		/// </summary>
		///	<param name="entity"><see cref="DiscoveryComputers"/> instance to load dependent property.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(DiscoveryComputers entity)
		{
			// Same defaults as the collection overload: one level, with no child types excluded.
			this.DeepLoad(entity, false, Obrefen.CWW.DiscoveryDb.Data.DeepLoadType.ExcludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// 	Deep Load the <see cref="DiscoveryComputers"/> object with all of its child property.
		/// </summary>
		///	<param name="entity"><see cref="DiscoveryComputers"/> instance to load dependent property.</param>
		///	<param name="deep">When false, Deep Loads a single level; when true, Deep Loads recursively.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(DiscoveryComputers entity, bool deep)
		{
			this.DeepLoad(entity, deep, Obrefen.CWW.DiscoveryDb.Data.DeepLoadType.ExcludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// 	Deep Load the <see cref="DiscoveryComputers"/> object with all of its child property.
		/// </summary>
		///	<param name="entity"><see cref="DiscoveryComputers"/> instance to load dependent property.</param>
		///	<param name="deep">When false, Deep Loads a single level; when true, Deep Loads recursively.</param>
		/// <param name="deepLoadType">Flag that indicates the type of Deep Load (Inluding, Excluding)</param>
		/// <param name="childTypes">Type of Child Classes to Deep Load</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(DiscoveryComputers entity, bool deep, Obrefen.CWW.DiscoveryDb.Data.DeepLoadType deepLoadType, params System.Type[] childTypes)
		{						
			SecurityContext.IsAuthorized("DeepLoad");
		
			TransactionManager tm = null;
			
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// The entity passed in is loaded in place, and a swallowed failure is silent for
				// the same reason.
				ConnectionScope.Current.DataProvider.DiscoveryComputersProvider.DeepLoad(tm, entity, deep, deepLoadType, childTypes);
			}
			catch(Exception exp)
			{
				if (tm != null && tm.IsOpen )
				{
					tm.Rollback();
				}
				
				if ( DomainUtil.HandleException(exp, layerExceptionPolicy) )
				{
					throw;
				}
			}
			
		}
		#endregion 

		#region Deep Saves

		
		/// <summary>
		/// 	Deep Saves the entire TList&lt;DiscoveryComputers&gt; object with all of its child property.
		/// </summary>
		/// <param name="entityCollection">TList&lt;DiscoveryComputers&gt; collection to save.</param>		
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual bool DeepSave(TList<DiscoveryComputers> entityCollection)
		{
			// ExcludeChildren with no types means no child type is excluded from the save.
			return DeepSave(entityCollection, Obrefen.CWW.DiscoveryDb.Data.DeepSaveType.ExcludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// 	Deep Save the entire TList&lt;DiscoveryComputers&gt; object with all of its child property.
		/// </summary>
		/// <param name="entityCollection">TList&lt;DiscoveryComputers&gt; collection to save.</param>		
		/// <param name="deepSaveType">Flag that indicates the type of Deep Save (Inluding, Excluding)</param>
		/// <param name="childTypes">Type of Child Classes to Deep Save</param>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override bool DeepSave(TList<DiscoveryComputers> entityCollection, Obrefen.CWW.DiscoveryDb.Data.DeepSaveType deepSaveType, params System.Type[] childTypes )
		{
			SecurityContext.IsAuthorized("DeepSave");

			// Validation runs before the try block. An EntityNotValidException from here therefore
			// reaches the caller directly, is never passed to the exception policy, and no
			// transaction is opened or rolled back.
			if ( !entityCollection.IsValid )
			{
				// Unlike Insert, Update, Save and Delete, the DeepSave checks pass no error text
				// into the exception.
				throw new EntityNotValidException(entityCollection, "DeepSave");
			}
			
			bool rowsAffected = false;
			TransactionManager tm = null;
			
			try
			{
				// This must be captured before ValidateOrCreateTransaction below. After that call
				// a transaction always exists, and the later commit check would never fire.
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				
				tm = ConnectionScope.ValidateOrCreateTransaction();
				
				// The result reports whether rows were affected. It stays false if the exception
				// policy swallows a failure.
				rowsAffected = ConnectionScope.Current.DataProvider.DiscoveryComputersProvider.DeepSave(tm, entityCollection, deepSaveType, childTypes);
					
				// Commit only when this call opened the transaction. hasTransaction is read before
				// ValidateOrCreateTransaction, so it reflects whether an outer caller already had
				// one. An outer transaction is left open for its owner to commit or roll back
				// together with its other work. If the flag were read after the call, it would
				// always be true and nothing would be committed here.
				if (!hasTransaction && tm != null && tm.IsOpen )
				{
					tm.Commit();
				}
			}
			catch(Exception ex)
			{
				if (tm != null && tm.IsOpen )
				{
					tm.Rollback();
				}
				
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy) )
				{
					throw;
				}
			}

			return rowsAffected;
		}
			
		
		/// <summary>
		/// 	Deep Save the <see cref="DiscoveryComputers"/> object with all of its child property.
		/// </summary>
		/// <param name="entity"><see cref="DiscoveryComputers"/> instance to save under a transaction scope.</param>
		/// <returns>Returns <c>true</c> if successful; <c>false</c> otherwise.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(DiscoveryComputers entity)
		{
			// Same defaults as the collection DeepSave: no child types are excluded.
			return DeepSave(entity, Obrefen.CWW.DiscoveryDb.Data.DeepSaveType.ExcludeChildren, System.Type.EmptyTypes);
		}
		
		///<summary>
		/// Deep Saves a <see cref="DiscoveryComputers"/> instance using transaction.
		/// </summary>
		/// <param name="entity"><see cref="DiscoveryComputers"/> instance to save.</param>
		/// <param name="deepSaveType">Flag that indicates the type of Deep Save (Inluding, Excluding)</param>
		/// <param name="childTypes">The child class type for save if the DeepSaveType is include otherwise, the excluded object type</param>
		/// <returns>Returns <c>true</c> if successful; <c>false</c> otherwise.</returns>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override bool DeepSave(DiscoveryComputers entity, Obrefen.CWW.DiscoveryDb.Data.DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			
			// A single invalid entity is rejected before any database work. No transaction is
			// opened for it.
			if ( !entity.IsValid )
			{
				throw new EntityNotValidException(entity, "DeepSave");
			}
			
			bool retVal = false;
			TransactionManager tm = null;
			
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				
				tm = ConnectionScope.ValidateOrCreateTransaction();
				// The commit below covers the entity and all child rows saved in this call, as a
				// single unit.
				retVal = ConnectionScope.Current.DataProvider.DiscoveryComputersProvider.DeepSave(tm, entity, deepSaveType, childTypes);
					
				if (!hasTransaction && tm != null && tm.IsOpen )
				{
					tm.Commit();
				}
			}
			catch(Exception ex)
			{
				if (tm != null && tm.IsOpen )
				{
					tm.Rollback();
				}
				
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy) )
				{
					throw;
				}
			}
			
			return retVal;
			
		}

		#endregion
		
		#region Insert Methods

		///<summary>
		///  Inserts a DiscoveryComputers object into the datasource using a transaction.
		/// </summary>
		/// <returns>Returns true if operation is successful.</returns>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public override bool Insert(DiscoveryComputers entity)
		{
			SecurityContext.IsAuthorized("Insert");
			
			// entity.Error carries the validation messages into the exception. A null entity would
			// fail here before the try block, with no rollback and no exception policy.
			if ( !entity.IsValid )
			{
				throw new EntityNotValidException(entity, "Insert", entity.Error);
			}
			
			TransactionManager tm = null;
			
			bool retval = false;
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				
				tm = ConnectionScope.ValidateOrCreateTransaction();
				
				// The entity is passed to the provider by reference. Anything the provider sets on
				// it, such as the generated row ID, is visible to the caller.
				retval = ConnectionScope.Current.DataProvider.DiscoveryComputersProvider.Insert(tm, entity);
				
				if (!hasTransaction && tm != null && tm.IsOpen )
				{
					tm.Commit();
				}				
			}
			catch(Exception exp)
			{
				if (tm != null && tm.IsOpen )
				{
					tm.Rollback();
				}
				
				if ( DomainUtil.HandleException(exp, layerExceptionPolicy) )
				{
					throw;
				}
			}
			
			return retval;
		}

		/// <summary>
		/// 	Inserts a TList&lt;DiscoveryComputers&gt; collection using a transaction.
		/// </summary>
		/// <param name="entityCollection">The <c>DiscoveryComputers</c> collection to insert.</param>
		/// <exception cref="EntityNotValidException">Thrown if one or more object in the collection have validation error(s).</exception>
		/// <returns>Returns the inserted collection.</returns>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public virtual TList<DiscoveryComputers> Insert(TList<DiscoveryComputers> entityCollection)
		{
			SecurityContext.IsAuthorized("Insert");

			// The whole collection must be valid. One invalid item stops the insert of every item,
			// and the messages of all items are gathered by GetErrorsFromList.
			if ( !entityCollection.IsValid )
			{
				throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList(entityCollection));
			}
						
			TransactionManager tm = null;
			
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				
				tm = ConnectionScope.ValidateOrCreateTransaction();
				
				ConnectionScope.Current.DataProvider.DiscoveryComputersProvider.Insert(tm, entityCollection);
				
				if (!hasTransaction && tm != null && tm.IsOpen )
				{
					tm.Commit();
				}				
			}
			catch(Exception exp)
			{
				if (tm != null && tm.IsOpen )
				{
					tm.Rollback();
				}
				
				if ( DomainUtil.HandleException(exp, layerExceptionPolicy) )
				{
					throw;
				}
			}
			
			// The same collection instance passed in is returned. It is not a reloaded copy, and
			// the provider's return value is not used.
			return entityCollection;
		}
		
		#endregion
		#region Update Methods
		
		///<summary>
		/// 	Updates an existing DiscoveryComputers object on the datasource using a transaction.
		/// </summary>
		/// <exception cref="EntityNotValidException">Thrown in the object is not Valid and provide additional information about each of the validation error.</exception>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool Update(DiscoveryComputers entity)
		{
			SecurityContext.IsAuthorized("Update");
			
			if ( !entity.IsValid )
			{
				throw new EntityNotValidException(entity, "Update", entity.Error);
			}
			
			TransactionManager tm = null;
			bool retval = false;
			
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				
				tm = ConnectionScope.ValidateOrCreateTransaction();
				// A false result can mean that no row was updated, or that the exception policy
				// swallowed a failure.
				retval = ConnectionScope.Current.DataProvider.DiscoveryComputersProvider.Update(tm, entity);
				
				if (!hasTransaction && tm != null && tm.IsOpen )
				{
					tm.Commit();
				}		
			}
			catch(Exception exp)
			{
				if (tm != null && tm.IsOpen )
				{
					tm.Rollback();
				}
				
				if ( DomainUtil.HandleException(exp, layerExceptionPolicy) )
				{
					throw;
				}
			}
			return retval;
		}
		

		/// <summary>
		/// 	Updates a TList&lt;DiscoveryComputers&gt; collection using a transaction.
		/// </summary>
		/// <param name="entityCollection">The <c>DiscoveryComputers</c> collection to update.</param>
		/// <exception cref="EntityNotValidException">Thrown if one or more object in the collection have validation error(s).</exception>
		/// <returns>Returns the updated collection.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<DiscoveryComputers> Update(TList<DiscoveryComputers> entityCollection)
		{
			SecurityContext.IsAuthorized("Update");

			if ( !entityCollection.IsValid )
			{
				throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList(entityCollection));
			}
						
			TransactionManager tm = null;
			
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				
				tm = ConnectionScope.ValidateOrCreateTransaction();
				
				// The provider's result for the collection is not used. Callers only get their own
				// collection back.
				ConnectionScope.Current.DataProvider.DiscoveryComputersProvider.Update(tm, entityCollection);
				
				if (!hasTransaction && tm != null && tm.IsOpen )
				{
					tm.Commit();
				}				
			}
			catch(Exception exp)
			{
				if (tm != null && tm.IsOpen)
				{
					tm.Rollback();
				}
				
				if ( DomainUtil.HandleException(exp, layerExceptionPolicy) )
				{
					throw;
				}
			}
			
			return entityCollection;
		}
		#endregion

		#region Save Methods
		
		/// <summary>
		/// 	Save an existing DiscoveryComputers using transaction.
		/// </summary>
		/// <exception cref="EntityNotValidException">Thrown in the object is not Valid and provide additional information about each of the validation error.</exception>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override DiscoveryComputers Save(DiscoveryComputers entity)
		{
			SecurityContext.IsAuthorized("Save");
			
			if ( !entity.IsValid )
			{
				throw new EntityNotValidException(entity, "Save", entity.Error);
			}
			
			TransactionManager tm = null;
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				
				tm = ConnectionScope.ValidateOrCreateTransaction();
				// The provider decides whether this becomes an insert or an update. The same
				// entity instance is returned afterwards.
				ConnectionScope.Current.DataProvider.DiscoveryComputersProvider.Save(tm, entity);
				// The same rule as the other writes: only a transaction opened in this call is
				// committed here.
				if (!hasTransaction && tm != null && tm.IsOpen ) tm.Commit();
				
			}
			catch(Exception exp)
			{
				if (tm != null && tm.IsOpen )
				{
					tm.Rollback();
				}
				
				if ( DomainUtil.HandleException(exp, layerExceptionPolicy) )
				{
					throw;
				}
			}
			
			// The caller's instance is returned even when a failure was swallowed, so the return
			// value alone does not prove the save succeeded.
			return entity;
		}
		

		/// <summary>
		/// 	Save a TList&lt;DiscoveryComputers&gt; collection using a transaction.
		/// </summary>
		/// <param name="entityCollection">The <c>TList&lt;DiscoveryComputers&gt;</c> collection to save.</param>
		/// <exception cref="EntityNotValidException">Thrown if one or more object in the collection have validation error(s).</exception>
		/// <returns>Returns the saved collection.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<DiscoveryComputers> Save(TList<DiscoveryComputers> entityCollection)
		{
			SecurityContext.IsAuthorized("Save");

			if ( !entityCollection.IsValid )
			{
				throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList(entityCollection));
			}
						
			TransactionManager tm = null;
			
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				
				tm = ConnectionScope.ValidateOrCreateTransaction();
				
				ConnectionScope.Current.DataProvider.DiscoveryComputersProvider.Save(tm, entityCollection);
				
				if (!hasTransaction && tm != null && tm.IsOpen )
				{
					tm.Commit();
				}				
			}
			catch(Exception exp)
			{
				if (tm != null && tm.IsOpen)
				{
					tm.Rollback();
				}
				
				if ( DomainUtil.HandleException(exp, layerExceptionPolicy) )
				{
					throw;
				}
			}
			
			// The input collection is returned whether or not the save succeeded.
			return entityCollection;
		}
		#endregion
		
		#region Delete Methods
	  		
		/// <summary>
		/// 	Deletes a <see cref="DiscoveryComputers"/> object from the datasource.
		/// </summary>
		/// <param name="entity"><see cref="DiscoveryComputers"/> object to delete.</param>
		/// <returns>Returns <c>true</c> if operation is successful.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public override bool Delete(DiscoveryComputers entity)
		{
			SecurityContext.IsAuthorized("Delete");
			
			// Even a delete requires the entity to pass validation first, so an entity with
			// invalid field values cannot be deleted through this overload. Deleting by key or row
			// ID has no such check.
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Delete", entity.Error);
			}

			bool result = false;
			TransactionManager tm = null;
			
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
												
				tm = ConnectionScope.ValidateOrCreateTransaction();
				// The result is false when the provider deletes nothing or when a failure is
				// swallowed.
				result = ConnectionScope.Current.DataProvider.DiscoveryComputersProvider.Delete(tm, entity);
				
				if (!hasTransaction && tm != null && tm.IsOpen )				
				{
					tm.Commit();
				}
			}
			catch(Exception exp)
			{
				if (tm != null && tm.IsOpen )
				{
					tm.Rollback();
				}
				
				if ( DomainUtil.HandleException(exp, layerExceptionPolicy) )
				{
					throw;
				}
			}
						
			return result;
		}
		
		
		/// <summary>
		/// Deletes a list of <see cref="DiscoveryComputers"/> objects from the datasource. It uses a transaction.
		/// </summary>
		/// <param name="entityCollection">List of <see cref="DiscoveryComputers"/> objects to delete.</param>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual TList<DiscoveryComputers> Delete(TList<DiscoveryComputers> entityCollection)
		{
			SecurityContext.IsAuthorized("Delete");
			
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList(entityCollection));
			}

			TransactionManager tm = null;
			
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();
				// All deletes in the collection share one transaction. When this call opened it, a
				// failure on any item rolls back every item.
				ConnectionScope.Current.DataProvider.DiscoveryComputersProvider.Delete(tm, entityCollection);
				
				if (!hasTransaction && tm != null && tm.IsOpen)
				{
					tm.Commit();
				}
			}
			catch(Exception exp)
			{
				if (tm != null && tm.IsOpen)
				{
					tm.Rollback();
				}
				
				if ( DomainUtil.HandleException(exp, layerExceptionPolicy) )
				{
					throw;
				}
			}
			// The input collection is returned unchanged, whatever the outcome.
			return entityCollection;
		}
		
		
		/// <summary>
		/// 	Deletes a <see cref="DiscoveryComputers"/> object from the datasource based on its primary key.
		/// </summary>
		/// <param name="key"><c>DiscoveryComputersKey</c> key.</param>
		/// <returns>Returns <c>true</c> if operation is successful.</returns>
		public bool Delete(DiscoveryComputersKey key)
		{
			// Deleting by key reduces to deleting by the row ID, the only part of the key this
			// code reads.
			return Delete(key.Co_CompRowID);
		}
		
		///<summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="co_CompRowID">. Primary Key.</param>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <returns>Returns <c>true</c> if operation is successful otherwise, otherwise <c>false</c>.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete, false)]
		public virtual bool Delete(System.Int32 co_CompRowID)
		{
			SecurityContext.IsAuthorized("Delete");
			
			bool retVal = false;
			TransactionManager tm = null;
			
			try
			{
				// Captured before a transaction may be created, so that only a transaction opened
				// here is committed below.
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
												
				tm = ConnectionScope.ValidateOrCreateTransaction();
				// Deletes by primary key alone. No entity is loaded or validated first.
				retVal = ConnectionScope.Current.DataProvider.DiscoveryComputersProvider.Delete(tm, co_CompRowID);
				
				if (!hasTransaction && tm != null && tm.IsOpen )
				{
					tm.Commit();
				}
			}
			catch(Exception exp)
			{
				if (tm != null && tm.IsOpen )
				{
					tm.Rollback();
				}
				
				if ( DomainUtil.HandleException(exp, layerExceptionPolicy) )
				{
					throw;
				}
			}
						
			return retVal;
		}
			
		#endregion Delete Methods

		/// <summary>
		/// A single static instance is shared by every service instance and thread. It is created
		/// once, when the type is initialized.
		/// </summary>
		private static SecurityContext<DiscoveryComputers> securityContext = new SecurityContext<DiscoveryComputers>();
		/// <summary>
		/// This names the exception policy given to DomainUtil.HandleException. It decides whether
		/// each caught exception is rethrown or swallowed.
		/// </summary>
		private static readonly string layerExceptionPolicy = "NoneExceptionPolicy";
		/// <summary>
		/// Read methods pass this value to ValidateOrCreateTransaction. Write methods do not use
		/// it.
		/// </summary>
		private static readonly bool noTranByDefault = false;
		/// <summary>
		/// Upper bound on rows for every overload that takes no paging arguments. For example, with
		/// 25,000 matching rows GetAll() returns at most 10,000 of them, while totalCount can still
		/// report the full match count from the provider.
		/// </summary>
		private static readonly int defaultMaxRecords = 10000;
	} // end class
} // end namespace
