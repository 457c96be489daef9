using System;
using System.Web;
using System.Data;
using System.ComponentModel;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Services
{
	/// <summary>
	///		Provides a base service class for working with <see cref="MethodSettings"/> objects using a stateless methods paradigm.
	/// </summary>
	[DataObject]
	[CLSCompliant(true)]
	public class MethodSettingsServiceBase : ServiceBase<MethodSettings, MethodSettingsKey>
	{
		/// <summary>
		/// One instance is shared by every caller and thread in the process, so authorization rules
		/// set through SecurityContext apply to all service instances at once.
		/// </summary>
		static SecurityContext<MethodSettings> securityContext = new SecurityContext<MethodSettings>();
		/// <summary>
		/// Every catch block passes failures to this policy; whether an exception reaches the
		/// caller depends on the policy's answer, not on this class.
		/// </summary>
		static readonly string layerExceptionPolicy = "NoneExceptionPolicy";
		/// <summary>
		/// Read methods pass this value to ValidateOrCreateTransaction and never commit, so a read
		/// does not start a transaction that it would then have to close.
		/// </summary>
		static readonly bool noTranByDefault = false;
		/// <summary>
		/// The overloads without paging arguments read from row 0 with a page of this size, so they
		/// return at most the first 10000 matching rows.
		/// </summary>
		static readonly int defaultMaxRecords = 10000;

		#region CreateMethodSettings Methods

        /// <summary>
        ///		Creates a new <see cref="MethodSettings"/> instance using the parameters to set the properties values.
        /// </summary>
        /// <param name="methodName">Method Name</param>
        /// <param name="methodType">Method Type</param>
        /// <param name="typeName">Type Name</param>
        /// <param name="retry">Retry</param>
        /// <param name="timeout">Timeout</param>
        /// <param name="hopCount">Hop Count</param>
        /// <param name="printersAndComputers">Printers And Computers</param>
        /// <param name="detailedCompProp">Detailed Comp Prop</param>
        /// <param name="relyOnSnmpV1Only">Rely On Snmp V1 Only</param>
        /// <param name="relyOnIcmpOnly">Rely On Icmp Only</param>
        /// <param name="queryAllComputerAddr">Query All Computer Addr</param>
        /// <param name="addAllComputers">Add All Computers</param>
        /// <param name="registryScan">Registry Scan</param>
        /// <param name="portScan">Port Scan</param>
        /// <param name="isDiscoveryReadOnly">Is Discovery Read Only</param>
        /// <param name="comment">Comment</param>
        /// <param name="autoImport">Auto Import</param>
        /// <param name="importUNC">Import UNC</param>
        /// <param name="importDate">Import Date</param>
        /// <param name="importLinesRead">Import Lines Read</param>
        /// <param name="importErrorCode">Import Error Code</param>
        /// <param name="importErrorString">Import Error String</param>
        /// <param name="associationID">Association ID</param>
        /// <param name="skipIcmpPing">Skip Icmp Ping</param>
        /// <returns>A new <see cref="MethodSettings"/> instance.</returns>
        public static MethodSettings CreateMethodSettings(System.String methodName, System.Int32 methodType, System.String typeName, System.Int32 retry, System.Int32 timeout, System.Int32 hopCount, System.Int32 printersAndComputers, System.Boolean detailedCompProp, System.Boolean relyOnSnmpV1Only, System.Boolean relyOnIcmpOnly, System.Boolean queryAllComputerAddr, System.Boolean addAllComputers, System.Boolean registryScan, System.Boolean portScan, System.Boolean isDiscoveryReadOnly, System.String comment, System.Boolean autoImport, System.String importUNC, System.DateTime? importDate, System.Int32 importLinesRead, System.Int32 importErrorCode, System.String importErrorString, System.String associationID, System.Boolean skipIcmpPing)
		{
			// Only sets properties in memory. Nothing is validated or written here; call Insert or
			// Save to persist the entity.
			MethodSettings entity = new MethodSettings();
						entity.MethodName = methodName;
						entity.MethodType = methodType;
						entity.TypeName = typeName;
						entity.Retry = retry;
						entity.Timeout = timeout;
						entity.HopCount = hopCount;
						entity.PrintersAndComputers = printersAndComputers;
						entity.DetailedCompProp = detailedCompProp;
						entity.RelyOnSnmpV1Only = relyOnSnmpV1Only;
						entity.RelyOnIcmpOnly = relyOnIcmpOnly;
						entity.QueryAllComputerAddr = queryAllComputerAddr;
						entity.AddAllComputers = addAllComputers;
						entity.RegistryScan = registryScan;
						entity.PortScan = portScan;
						entity.IsDiscoveryReadOnly = isDiscoveryReadOnly;
						entity.Comment = comment;
						entity.AutoImport = autoImport;
						entity.ImportUNC = importUNC;
						entity.ImportDate = importDate;
						entity.ImportLinesRead = importLinesRead;
						entity.ImportErrorCode = importErrorCode;
						entity.ImportErrorString = importErrorString;
						entity.AssociationID = associationID;
						entity.SkipIcmpPing = skipIcmpPing;
			return entity;
		}
		
		#endregion
		
		#region All Select Methods

		/// <summary>
		///		Gets a <see cref="SecurityContext"/> for the <see cref="MethodSettings"/> entity.
		/// </summary>
		/// <remarks>
		///		Use this object to set user, role or group authorization rules.
		/// </remarks>
		/// <value>A <see cref="SecurityContext"/> for the entity.</value>
		public static SecurityContext<MethodSettings> SecurityContext
		{
			// Handed out by reference, so changes made through it affect the static shared
			// context.
			get { return securityContext; }
		}
		
		#endregion Select Methods
    
		#region Get By Index Methods
		
		/// <summary>
		///	Gets a record from the MethodSettings table by a unique key.
		/// </summary>
		/// <param name="key">The primary key used for getting a record from the the <see cref="MethodSettings"/> table.</param>
		/// <returns>An instance of the <see cref="MethodSettings"/> class that corresponds to the specified key.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public override MethodSettings Get(MethodSettingsKey key)
		{
			// Only PrimKey is used from the key. A null key throws NullReferenceException before
			// any authorization check runs.
			return GetByPrimKey(key.PrimKey);
		}

		#endregion
		
		#region Find By Methods

		/// <summary>
		///	Gets a record from the MethodSettings table by a unique key.
		///	Returns a null value if no record is found. 
		///	Throws an exception on error.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual MethodSettings GetByMethodNameMethodType(System.String methodName, System.Int32 methodType)
		{
			// Unused placeholder for the out argument. The overload overwrites it, and the total
			// is discarded.
			int count = -1;
			return GetByMethodNameMethodType(methodName, methodType, 0, defaultMaxRecords, out count);
		}

		/// <summary>
		///	Gets a record from the MethodSettings table by a unique key.
		///	Returns a null value if no record is found. Throws an exception on error.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual MethodSettings GetByMethodNameMethodType(System.String methodName, System.Int32 methodType, int start, int pageLength, out int totalCount)
		{
			// Runs before any database access, so an authorization failure here never opens a
			// transaction.
			SecurityContext.IsAuthorized("GetByMethodNameMethodType");
		
			// Stays -1 if the provider throws and the policy swallows the exception, so -1 tells
			// the caller that no count was read.
			totalCount = -1;
			MethodSettings entity = null;
			
			TransactionManager localTx = null;
			try
			{
				// Uses the current scope's transaction if there is one, otherwise creates one
				// according to noTranByDefault. Nothing is committed afterwards because this
				// method only reads.
				localTx = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				entity = ConnectionScope.Current.DataProvider.MethodSettingsProvider.GetByMethodNameMethodType( localTx , methodName, methodType, start, pageLength, out totalCount);
			}
			catch(Exception ex)
			{
				// Rolls back whatever transaction ValidateOrCreateTransaction returned, whether or
				// not this call opened it.
				if( localTx != null && localTx.IsOpen ) localTx.Rollback();
				// Rethrows only when the policy asks for it. Otherwise the method continues and
				// returns null with totalCount left at -1.
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy) ) throw;
			}
			
			return entity;
		}
		
		/// <summary>
		///	Gets a record from the MethodSettings table by a unique key.
		///	Returns a null value if no record is found. Throws an exception on error.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual MethodSettings GetByPrimKey(System.Int32 primKey)
		{
			int count = -1;
			return GetByPrimKey(primKey, 0, defaultMaxRecords, out count);
		}

		/// <summary>
		///	Gets a record from the MethodSettings table by a unique key.
		///	Returns a null value if no record is found. Throws an exception on error.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual MethodSettings GetByPrimKey(System.Int32 primKey, int start, int pageLength, out int totalCount)
		{
			// Runs before any database access, so an authorization failure here never opens a
			// transaction.
			SecurityContext.IsAuthorized("GetByPrimKey");
		
			// Stays -1 when a failure is swallowed, so a caller cannot mistake that case for an
			// empty result.
			totalCount = -1;
			MethodSettings entity = null;
			
			TransactionManager localTx = null;
			try
			{
				localTx = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				entity = ConnectionScope.Current.DataProvider.MethodSettingsProvider.GetByPrimKey( localTx , primKey, start, pageLength, out totalCount);
			}
			catch(Exception ex)
			{
				// Rolls back the transaction obtained above, whether or not this call opened it.
				if( localTx != null && localTx.IsOpen ) localTx.Rollback();
				// When the policy does not ask for a rethrow, the caller receives null, which
				// looks the same as "no record found".
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy) ) throw;
			}
			
			return entity;
		}
		#endregion Find By Methods
    
		#region Find By "Other" Methods

		/// <summary>
		///	Returns all rows from the MethodSettings table.
		/// </summary>
		public override TList<MethodSettings> GetAll()
		{
			// Capped at defaultMaxRecords. A table with more rows than that returns only the first
			// page.
			int count = -1;
			return GetAll(0, defaultMaxRecords, out count);
		}
		
		/// <summary>
		///	Returns all MethodSettings objects using a paging system.
		/// </summary>
		public virtual TList<MethodSettings> GetAll(int start, int pageLength, out int totalCount)
		{
			// Checked under the name "GetAll", separately from the GetPaged and Find permissions.
			SecurityContext.IsAuthorized("GetAll");
		
			TList<MethodSettings> entityList = null;
			totalCount = -1;
			TransactionManager localTx = null;
			try
			{
				localTx = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// totalCount comes from the provider and can exceed the number of entities
				// returned when pageLength is smaller than the table.
				entityList = ConnectionScope.Current.DataProvider.MethodSettingsProvider.GetAll(localTx, start, pageLength, out totalCount);
			}
			catch(Exception ex)
			{
				if( localTx != null && localTx.IsOpen ) localTx.Rollback();
				// If the exception is swallowed, the method returns null with totalCount at -1.
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy) ) throw;
			}
			
			return entityList;
		}
		
		/// <summary>
		/// Finds all rows on the table for the MethodSettings, whose values match the specified filter (if any).
		/// </summary>
		/// <param name="totalCount">When this method returns, contains the total number of rows on the table for the MethodSettings. This parameter is passed uninitialized.</param>
		/// <returns>Returns all <see cref="MethodSettings"/> instances that match the filter expression specified, if any. Returns all rows, if a filter is not specified. Returns null if no record is found.</returns>
		/// <remarks>
		///	Operators must be used delimited by spaces, like "Title = 'myTitle'" or 
		///	"Title = 'myTitle' AND Id = '10'".
		///	 
		///	Valid operators are: 
		///	=, <, >, <=, >=, <>, !=, !>, !<, LIKE, BETWEEN, IN, NOT IN.
		/// The filter may be empty string or null value in which case no filter is applied.
		/// </remarks>
		public virtual TList<MethodSettings> GetPaged(out int totalCount)
		{
			// A null filter and a null order mean no filtering, as documented above.
			return GetPaged(null, null, 0, defaultMaxRecords, out totalCount);
		}
		
		/// <summary>
		/// Finds all rows on the table for the MethodSettings, whose values match the specified filter (if any).
		/// </summary>
		/// <param name="totalCount">When this method returns, contains the total number of rows on the table for the MethodSettings. This parameter is passed uninitialized.</param>
		/// <returns>Returns all <see cref="MethodSettings"/> instances that match the filter expression specified, if any. Returns all rows, if a filter is not specified. Returns null if no record is found.</returns>
		/// <remarks>
		///	Operators must be used delimited by spaces, like "Title = 'myTitle'" or 
		///	"Title = 'myTitle' AND Id = '10'".
		///	 
		///	Valid operators are: 
		///	=, <, >, <=, >=, <>, !=, !>, !<, LIKE, BETWEEN, IN, NOT IN.
		/// The filter may be empty string or null value in which case no filter is applied.
		/// </remarks>
		public virtual TList<MethodSettings> GetPaged(int start, int pageLength, out int totalCount)
		{
			// Passes the caller's paging on unchanged with no filter or ordering. start and
			// pageLength are not range-checked here.
			return GetPaged(null, null, start, pageLength, out totalCount);
		}
		
		/// <summary>
		/// Finds all rows on the table for the MethodSettings, whose values match the specified filter (if any).
		/// </summary>
		/// <param name="whereClause">Specifies the values to look for in order to filter the values to include.</param>
		/// <param name="orderBy">Specifies the field name to order the no. of rows to find</param>
		/// <param name="totalCount">When this method returns, contains the total number of rows on the table for the MethodSettings. This parameter is passed uninitialized.</param>
		/// <returns>Returns all <see cref="MethodSettings"/> instances that match the filter expression specified, if any. Returns all rows, if a filter is not specified. Returns null if no record is found.</returns>
		/// <remarks>
		///	Operators must be used delimited by spaces, like "Title = 'myTitle'" or 
		///	"Title = 'myTitle' AND Id = '10'".
		///	 
		///	Valid operators are: 
		///	=, <, >, <=, >=, <>, !=, !>, !<, LIKE, BETWEEN, IN, NOT IN.
		/// The filter may be empty string or null value in which case no filter is applied.
		/// </remarks>
		public override TList<MethodSettings> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			// All GetPaged overloads and GetTotalItems end up here, so they all need the
			// "GetPaged" permission.
			SecurityContext.IsAuthorized("GetPaged");
		
			TList<MethodSettings> entityList = null;
			totalCount = -1;
			TransactionManager localTx = null;
			try
			{
				localTx = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// whereClause and orderBy are passed to the provider as given. Any checking of the
				// text happens only there.
				entityList = ConnectionScope.Current.DataProvider.MethodSettingsProvider.GetPaged(localTx, whereClause, orderBy, start, pageLength, out totalCount);
			}
			catch(Exception ex)
			{
				if( localTx != null && localTx.IsOpen ) localTx.Rollback();
				// If the exception is swallowed, the caller gets null and totalCount -1.
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy) ) throw;
			}
			
			return entityList;
		}
		
		/// <summary>
		/// Returns the number of rows that match the filter.
		/// </summary>
		/// <param name="whereClause">Specifies the values to look for in order to filter the values to include.</param>
		/// <param name="totalCount">When this method returns, contains the total number of rows on the table for the MethodSettings. This parameter is passed uninitialized.</param>
		/// <returns>The number of rows.</returns>
		/// <remarks>
		///	Operators must be used delimited by spaces, like "Title = 'myTitle'" or 
		///	"Title = 'myTitle' AND Id = '10'".
		///	 
		///	Valid operators are: 
		///	=, <, >, <=, >=, <>, !=, !>, !<, LIKE, BETWEEN, IN, NOT IN.
		/// The filter may be empty string or null value in which case no filter is applied.
		/// </remarks>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// The entity list is fetched and then thrown away. Only the out total is kept, and it
			// still costs a query for up to defaultMaxRecords rows.
			this.GetPaged(whereClause, null, 0, defaultMaxRecords, out totalCount);
			// Returns the same value written to totalCount, or -1 when a failure was swallowed
			// inside GetPaged.
			return totalCount;
		}
		
		/// <summary>
		/// Finds all rows on the table for the MethodSettings, whose values match the specified filter (if any).
		/// </summary>
		/// <returns>Returns all <see cref="MethodSettings"/> instances that match the filter expression specified, if any. Returns all rows, if a filter is not specified. Returns null if no record is found.</returns>
		/// <remarks>
		///	Operators must be used delimited by spaces, like "Title = 'myTitle'" or 
		///	"Title = 'myTitle' AND Id = '10'".
		///	 
		///	Valid operators are: 
		///	=, <, >, <=, >=, <>, !=, !>, !<, LIKE, BETWEEN, IN, NOT IN.
		/// The filter may be empty string or null value in which case no filter is applied.
		/// </remarks>
		public virtual TList<MethodSettings> Find(string whereClause)
		{
			// Capped at the first defaultMaxRecords matches starting from row 0.
			int count = -1;
			return Find(whereClause, 0, defaultMaxRecords, out count);
		}
		
		
		/// <summary>
		/// Finds all rows on the table for the MethodSettings, whose values match the specified filter (if any).
		/// </summary>
		/// <param name="whereClause">Specifies the values to look for in order to filter the values to include.</param>
		/// <param name="totalCount">When this method returns, contains the total number of rows on the table for the MethodSettings. This parameter is passed uninitialized.</param>
		/// <returns>Returns all <see cref="MethodSettings"/> instances that match the filter expression specified, if any. Returns all rows, if a filter is not specified. Returns null if no record is found.</returns>
		/// <remarks>
		///	Operators must be used delimited by spaces, like "Title = 'myTitle'" or 
		///	"Title = 'myTitle' AND Id = '10'".
		///	 
		///	Valid operators are: 
		///	=, <, >, <=, >=, <>, !=, !>, !<, LIKE, BETWEEN, IN, NOT IN.
		/// The filter may be empty string or null value in which case no filter is applied.
		/// </remarks>
		
		public override TList<MethodSettings> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			// Both Find overloads, the string one and the parameter-collection one, are authorized
			// under the same name "Find".
			SecurityContext.IsAuthorized("Find");
			
			TList<MethodSettings> entityList = null;
			totalCount = -1;
			TransactionManager localTx = null;
			try
			{
				localTx = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// The filter string goes to the provider unchanged.
				entityList = ConnectionScope.Current.DataProvider.MethodSettingsProvider.Find(localTx, whereClause, start, pageLength, out totalCount);
			}
			catch(Exception ex)
			{
				if( localTx != null && localTx.IsOpen ) localTx.Rollback();
				// If the exception is swallowed, the method returns null with totalCount -1.
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy) ) throw;
			}
			
			return entityList;
			
		}
		
		/// <summary>
		/// Finds all rows on the table for the MethodSettings, whose values match the specified filter (if any).
		/// </summary>
		/// <param name="parameters">Specifies the parameters to filter the result</param>
		/// <returns>Returns all <see cref="MethodSettings"/> instances that match the filter expression specified, if any. Returns all rows, if a filter is not specified. Returns null if no record is found.</returns>
		public virtual TList<MethodSettings> Find(SqlFilterParameterCollection parameters)
		{
			// No ordering is applied. The row order is whatever the provider returns.
			return this.Find(parameters, null);
		}
		
		/// <summary>
		/// Finds all rows on the table for the MethodSettings, whose values match the specified filter (if any).
		/// </summary>
		/// <param name="parameters">Specifies the parameters to filter the result</param>
		/// <param name="orderBy">Specifies the field name to order the no. of rows to find</param>
		/// <returns>Returns all <see cref="MethodSettings"/> instances that match the filter expression specified, if any. Returns all rows, if a filter is not specified. Returns null if no record is found.</returns>
		public virtual TList<MethodSettings> Find(SqlFilterParameterCollection parameters, string orderBy)
		{
			// This starts at 0 rather than -1, but the called overload overwrites it before use.
			int count = 0;
			return this.Find(parameters, orderBy, 0, defaultMaxRecords, out count);
		}
		
		/// <summary>
		/// Finds all rows on the table for the MethodSettings, whose values match the specified filter (if any).
		/// </summary>
		/// <param name="parameters">Specifies the parameters to filter the result</param>
		/// <param name="orderBy">Specifies the field name to order the no. of rows to find</param>
		/// <param name="start">Specifies the starting row index for the no. of row to find</param>
		/// <param name="pageLength">Specifies the number of rows to return</param>
		/// <param name="count">Number of data to display to UI</param>
		/// <returns>Returns all <see cref="MethodSettings"/> instances that match the filter expression specified, if any. Returns all rows, if a filter is not specified. Returns null if no record is found.</returns>
		
		public virtual TList<MethodSettings> Find(SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			// Uses the same "Find" permission as the string-filter overload.
			SecurityContext.IsAuthorized("Find");
			
			TransactionManager localTx = null;
			TList<MethodSettings> entityList = null;
			// Stays -1 only if the provider throws and the exception is swallowed.
			count = -1;
			try
			{
				localTx = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// Filtering is done through the parameter collection rather than raw text; it is
				// handed to the provider unchanged.
				entityList = ConnectionScope.Current.DataProvider.MethodSettingsProvider.Find(localTx, parameters, orderBy, start, pageLength, out count);
			}
			
			catch(Exception ex)
			{
				if( localTx != null && localTx.IsOpen ) localTx.Rollback();
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy) ) throw;
			}
			
			return entityList;
		}
		#endregion Find By Methods
    
		#region Insert Methods
		#region Save Methods

		/// <summary>
		///     Inserts an <see cref="MethodSettings"/> object into the database.
		/// </summary>
		/// <remarks>
		///     Inserts an <see cref="MethodSettings"/> object into the database.
		/// </remarks>
		/// <param name="entity">The <see cref="MethodSettings"/> instance to insert into the database.</param>
		/// <returns>True if operation suceeded, False if not.</returns>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public override bool Insert(MethodSettings entity)
		{
			// Authorization comes first, so an unauthorized caller learns nothing about whether
			// the entity is valid.
			SecurityContext.IsAuthorized("Insert");
		    
			// Validation happens outside the try block. An invalid entity throws
			// EntityNotValidException directly to the caller, skips the exception policy and never
			// opens a transaction.
			if(!entity.IsValid)
			{
			    throw new EntityNotValidException(entity, "Insert", entity.Error);
			}
			
			TransactionManager localTx = null;
			bool retVal = false;
			try
			{
				// Must be read before ValidateOrCreateTransaction. Afterwards a transaction always
				// exists, and this method could no longer tell whether it owns it.
				bool isNested = ConnectionScope.Current.HasTransaction;
			
				localTx = ConnectionScope.ValidateOrCreateTransaction();
				retVal = ConnectionScope.Current.DataProvider.MethodSettingsProvider.Insert(localTx, entity);
				
				// Commits only a transaction this call created. When nested, the enclosing code
				// owns the commit, and this insert stays pending until then.
				if (!isNested && localTx != null && localTx.IsOpen)
				{
					localTx.Commit();
				}
			}
			catch(Exception ex)
			{
				// On failure this rolls back even an enclosing transaction when that is the one in
				// use, discarding the outer caller's earlier work as well.
				if( localTx != null && localTx.IsOpen ) localTx.Rollback();
				// If the exception is swallowed, retVal is still false.
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy) ) throw;
			}
			
			
			return retVal;

		}

		/// <summary>
		///     Inserts a list of <see cref="MethodSettings"/> entities into the database.
		/// </summary>
		/// <remarks>
		///     Inserts a list of <see cref="MethodSettings"/> entities into the database.
		/// </remarks>
		/// <param name="entityCollection">The list of records to insert into the database.</param>
		/// <returns>A list of entities, some of which may be invalid.</returns>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public virtual TList<MethodSettings> Insert(TList<MethodSettings> entityCollection)
		{
			// One authorization check covers the whole list, not each entity.
			SecurityContext.IsAuthorized("Insert");
			
			// The whole list must be valid. A single invalid entity rejects all of them before any
			// row is written.
			if(!entityCollection.IsValid)
			{
			    throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList(entityCollection));
			}
			
			TransactionManager localTx = null;
			
			try
			{
				// Captured before the transaction is obtained so that the commit below is done
				// only by the owner.
				bool isNested = ConnectionScope.Current.HasTransaction;
				
				localTx = ConnectionScope.ValidateOrCreateTransaction();
				// The provider's return value is ignored. Success is signalled only by the absence
				// of an exception.
				ConnectionScope.Current.DataProvider.MethodSettingsProvider.Insert(localTx, entityCollection);
				
				// All rows go in under one transaction, so when this call owns it a failure part
				// way through leaves none of them inserted.
				if(!isNested && localTx != null && localTx.IsOpen)
				{
					localTx.Commit();
				}
			}
			catch(Exception ex)
			{
				if( localTx != null && localTx.IsOpen ) localTx.Rollback();
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy) ) throw;
			}
			// Returns the same list instance that was passed in, as the provider left it.
			return entityCollection;
		}

		#endregion Save Methods
		#endregion Insert Methods
		
		#region Update Methods
		#region Save Methods

		/// <summary>
		///     Updates an <see cref="MethodSettings"/> object in the database.
		/// </summary>
		/// <remarks>
		///     Updates an <see cref="MethodSettings"/> object in the database. Use it for loosely typed Save operations, when unsure of whether or not to Insert or Update the object in the database.
		/// </remarks>
		/// <param name="entity">The <see cref="MethodSettings"/> instance to save the database.</param>
		/// <returns>True if operation suceeded, False if not.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool Update(MethodSettings entity)
		{
			// Checked under "Update", which is a separate permission from "Save".
			SecurityContext.IsAuthorized("Update");
		    
			// Thrown outside the try block, so invalid input bypasses the exception policy and no
			// transaction is started.
			if(!entity.IsValid)
			{
			    throw new EntityNotValidException(entity, "Update", entity.Error);
			}
			
			TransactionManager localTx = null;
			bool retVal = false;
			try
			{
				// Read first so that only a transaction opened by this call is committed here.
				bool isNested = ConnectionScope.Current.HasTransaction;
			
				localTx = ConnectionScope.ValidateOrCreateTransaction();
				retVal = ConnectionScope.Current.DataProvider.MethodSettingsProvider.Update(localTx, entity);
				
				// When nested, the update is written but not committed until the enclosing owner
				// commits.
				if (!isNested && localTx != null && localTx.IsOpen)
				{
					localTx.Commit();
				}
			}
			catch(Exception ex)
			{
				// Rolls back the transaction in use, including an enclosing one.
				if( localTx != null && localTx.IsOpen ) localTx.Rollback();
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy) ) throw;
			}
			
			// Stays false when a failure was swallowed by the policy.
			return retVal;

		}
    
		/// <summary>
		///     Saves a list of <see cref="MethodSettings"/> entities to the database.
		/// </summary>
		/// <remarks>
		///     Saves a list of <see cref="MethodSettings"/> entities to the database.
		/// </remarks>
		/// <param name="entityCollection">The list of records to save to the database.</param>
		/// <returns>A list of entities, some of which may be invalid.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<MethodSettings> Update(TList<MethodSettings> entityCollection)
		{
			// One permission check covers the whole list.
			SecurityContext.IsAuthorized("Update");
			
			// Any invalid entity rejects the entire list with the collected errors, and nothing is
			// sent to the database.
			if (entityCollection.IsValid == false)
			{
			    throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList(entityCollection));
			}

			TransactionManager localTx = null;
			
			try
			{
				// Captured before the transaction exists; it decides who commits.
				bool isNested = ConnectionScope.Current.HasTransaction;
				
				localTx = ConnectionScope.ValidateOrCreateTransaction();
				// The provider's return value is discarded.
				ConnectionScope.Current.DataProvider.MethodSettingsProvider.Update(localTx, entityCollection);
				
				if (!isNested && localTx != null && localTx.IsOpen)
				{
					// Only the owning call commits, so every entity in the list is committed
					// together or not at all.
					localTx.Commit();
				}
			}
			catch(Exception ex)
			{
				if( localTx != null && localTx.IsOpen ) localTx.Rollback();
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy) ) throw;
			}
			// The caller's list instance is returned whether or not a swallowed failure occurred.
			return entityCollection;
		}

		#endregion Save Methods
    
		#region Update By Index
		
		/// <summary>
		///     Saves a record to the MethodSettings table.
		/// </summary>
		/// <remarks>
		///     Saves a record to the MethodSettings table. Use it for loosely typed Save operations, when unsure of whether or not to Insert or Update the object in the database.
		/// </remarks>
		/// <param name="entity">The <see cref="MethodSettings"/> instance to save the database.</param>
		/// <returns>The saved <see cref="MethodSettings"/> instance.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override MethodSettings Save(MethodSettings entity)
		{
			// Checked under "Save", separately from "Insert" and "Update", even though saving may
			// do either.
			SecurityContext.IsAuthorized("Save");
		    
			// Validation errors are thrown directly and never reach the exception policy.
			if(!entity.IsValid)
			{
			    throw new EntityNotValidException(entity, "Save", entity.Error);
			}
			
			TransactionManager localTx = null;
			
			try
			{
				// Must be read before ValidateOrCreateTransaction to know whether this call owns
				// the transaction.
				bool isNested = ConnectionScope.Current.HasTransaction;
			
				localTx = ConnectionScope.ValidateOrCreateTransaction();
				// The provider chooses between insert and update. The return value is not used,
				// and the same entity instance is returned below.
				ConnectionScope.Current.DataProvider.MethodSettingsProvider.Save(localTx, entity);
				
				if (!isNested && localTx != null && localTx.IsOpen)
				{
					// A nested save is left for the enclosing owner to commit.
					localTx.Commit();
				}
			}
			catch(Exception ex)
			{
				// Rolls back whichever transaction was in use, the enclosing one included.
				if( localTx != null && localTx.IsOpen ) localTx.Rollback();
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy) ) throw;
			}
			// Returned even when a failure was swallowed, so a returned entity does not by itself
			// prove it was stored.
			return entity;
		}
		
		/// <summary>
		///     Saves a list of <see cref="MethodSettings"/> entities to the MethodSettings table.
		/// </summary>
		/// <remarks>
		///     Use it for loosely typed Save operations, when unsure of whether or not to Insert or Update the objects in the database.
		/// </remarks>
		/// <param name="entityCollection">The list of records to save to the database.</param>
		/// <returns>A list of entities, some of which may be invalid.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<MethodSettings> Save(TList<MethodSettings> entityCollection)
		{
			// One authorization check covers all entities in the list.
			SecurityContext.IsAuthorized("Save");
			
			// The list is rejected as a whole if any entity is invalid.
			if(!entityCollection.IsValid)
			{
			    throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList(entityCollection));
			}
			
			TransactionManager localTx = null;
			
			try
			{
				bool isNested = ConnectionScope.Current.HasTransaction;
				
				localTx = ConnectionScope.ValidateOrCreateTransaction();
				// The provider decides insert or update per entity. Its result is not inspected.
				ConnectionScope.Current.DataProvider.MethodSettingsProvider.Save(localTx, entityCollection);
				
				if (!isNested && localTx != null && localTx.IsOpen)
				{
					// Commits only when this call opened the transaction.
					localTx.Commit();
				}
			}
			catch(Exception ex)
			{
				if( localTx != null && localTx.IsOpen ) localTx.Rollback();
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy) ) throw;
			}
			// The same list instance is handed back, including after a swallowed failure.
			return entityCollection;
		}
		#endregion
		#endregion Update Methods
    
		#region Delete Methods
		#region Delete By Key

		/// <summary>
		///     Deletes an <see cref="MethodSettings"/> object from the database.
		/// </summary>
		/// <remarks>
		///     Deletes an <see cref="MethodSettings"/> object from the database.
		/// </remarks>
		/// <param name="entity">The <see cref="MethodSettings"/> instance to delete from the database.</param>
		/// <returns>True if operation suceeded, False if not.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public override bool Delete(MethodSettings entity)
		{
			// Checked under the shared "Delete" permission, which also guards the key-based
			// overloads.
			SecurityContext.IsAuthorized("Delete");
		    
			// Unlike Delete by primary key, this overload refuses an entity that fails validation,
			// even though only its identity is needed to delete it.
			if(!entity.IsValid)
			{
			    throw new EntityNotValidException(entity, "Delete", entity.Error);
			}
			
			
			TransactionManager localTx = null;
			bool retVal = false;
			try
			{
				// Read before the transaction is obtained; it decides whether this call commits.
				bool isNested = ConnectionScope.Current.HasTransaction;
			
				localTx = ConnectionScope.ValidateOrCreateTransaction();
				// retVal is whatever the provider reports, and stays false if a failure is
				// swallowed.
				retVal = ConnectionScope.Current.DataProvider.MethodSettingsProvider.Delete(localTx, entity);
				
				if (!isNested && localTx != null && localTx.IsOpen)
				{
					// A nested delete is not committed here. The enclosing owner must commit it.
					localTx.Commit();
				}
			}
			catch(Exception ex)
			{
				// On error, rolls back the transaction in use, whether or not this call opened it.
				if( localTx != null && localTx.IsOpen ) localTx.Rollback();
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy) ) throw;
			}
			return retVal;

		}
		
		/// <summary>
		///     Deletes a list of <see cref="MethodSettings"/> entities from the database.
		/// </summary>
		/// <remarks>
		///     Deletes a list of <see cref="MethodSettings"/> entities from the database.
		/// </remarks>
		/// <param name="entityCollection">The list of records to delete from the database.</param>
		/// <returns>A list of entities, some of which may be invalid.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual TList<MethodSettings> Delete(TList<MethodSettings> entityCollection)
		{
			// One permission check covers deleting the whole list.
			SecurityContext.IsAuthorized("Delete");
			
			// One invalid entity blocks deletion of the entire list.
			if(!entityCollection.IsValid)
			{
			    throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList(entityCollection));
			}
			
			TransactionManager localTx = null;
			try
			{
				bool isNested = ConnectionScope.Current.HasTransaction;
				
				localTx = ConnectionScope.ValidateOrCreateTransaction();
				// The provider's return value is discarded.
				ConnectionScope.Current.DataProvider.MethodSettingsProvider.Delete(localTx, entityCollection);
				
				if (!isNested && localTx != null && localTx.IsOpen)
				{
					// When this call owns the transaction, every row is deleted in one commit.
					localTx.Commit();
				}
			}
			catch(Exception ex)
			{
				if( localTx != null && localTx.IsOpen ) localTx.Rollback();
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy) ) throw;
			}
			return entityCollection;
		}
		
		/// <summary>
		///	Deletes a record from the MethodSettings table by a unique key.
		///  </summary>
		///	<param name="key">The unique key for a record to delete from the <see cref="MethodSettings"/> table.</param>
		///	<returns>True if operation suceeded, False if not.</returns>
		public bool Delete(MethodSettingsKey key)
		{
			// Only PrimKey is read from the key. A null key throws before authorization.
			return Delete(key.PrimKey);
		}
		
		/// <summary>
		///	Deletes a record from the MethodSettings table by a unique key.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual bool Delete(System.Int32 primKey)
		{
			// This path does no entity validation, only the permission check.
			SecurityContext.IsAuthorized("Delete");
			bool retVal = false;
			TransactionManager localTx = null;
			
			try
			{
				// Captured before the transaction exists so that only the owner commits.
				bool isNested = ConnectionScope.Current.HasTransaction;
			
				localTx = ConnectionScope.ValidateOrCreateTransaction();
				// Returns false both when the provider reports nothing deleted and when a failure
				// is swallowed.
				retVal = ConnectionScope.Current.DataProvider.MethodSettingsProvider.Delete(localTx, primKey);
				
				if (!isNested && localTx != null && localTx.IsOpen)
				{
					// Committed only when this call created the transaction.
					localTx.Commit();
				}
			}
			catch(Exception ex)
			{
				if( localTx != null && localTx.IsOpen ) localTx.Rollback();
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy) ) throw;
			}
			return retVal;

		}
		
		#endregion Delete By Key
		#endregion Delete Methods
	    
		#region Deep Loads
		#region Deep Load Selects

		/// <summary>
		///	Gets a record from the MethodSettings table by a unique key.
		///	Returns a null value if no record is found.
		/// </summary>
		/// <param name="methodName">A <see cref="System.String"/> instance that is the lookup value of the record you are seeking (required).</param>
		/// <param name="methodType">A <see cref="System.Int32"/> instance that is the lookup value of the record you are seeking (required).</param>
		/// <param name="deep">Whether to recursively perform a deep load of every hierarchical property encountered or just first-level shallow relations.</param>
		/// <param name="deepLoadType">How to execute the deep load, true to use SQL joins; otherwise, false to sequentially querying each object type.</param>
		/// <param name="childTypes"><see cref="Type"/>bjects of property types to deep load.</param>
		/// <returns>An instance of the <see cref="MethodSettings"/> class.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual MethodSettings DeepLoadByMethodNameMethodType(System.String methodName, System.Int32 methodType, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			// The caller needs three permissions: this one, "GetByMethodNameMethodType" checked by
			// the lookup, and "DeepLoad" checked by DeepLoad.
			SecurityContext.IsAuthorized("DeepLoadByMethodNameMethodType");
			bool isNested = ConnectionScope.Current.HasTransaction;
			
			// Reads through the paged lookup, capped at defaultMaxRecords, in its own read
			// transaction.
			MethodSettings entity = GetByMethodNameMethodType(methodName, methodType);
			// Nothing to expand when no record matches, so null is returned without calling
			// DeepLoad.
			if (entity != null)
			{
				DeepLoad(entity, deep, deepLoadType, childTypes);
			}
			return entity;
		}
		
				/// <summary>
		///	Gets a record from the MethodSettings table by a unique key.
		///	Returns a null value if no record is found.
		/// </summary>
		/// <param name="primKey">A <see cref="System.Int32"/> instance that is the lookup value of the record you are seeking (required).</param>
		/// <param name="deep">Whether to recursively perform a deep load of every hierarchical property encountered or just first-level shallow relations.</param>
		/// <param name="deepLoadType">How to execute the deep load, true to use SQL joins; otherwise, false to sequentially querying each object type.</param>
		/// <param name="childTypes"><see cref="Type"/>bjects of property types to deep load.</param>
		/// <returns>An instance of the <see cref="MethodSettings"/> class.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual MethodSettings DeepLoadByPrimKey(System.Int32 primKey, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			// The caller needs this permission as well as "GetByPrimKey" and "DeepLoad", all of
			// which are checked along the way.
			SecurityContext.IsAuthorized("DeepLoadByPrimKey");
			bool isNested = ConnectionScope.Current.HasTransaction;
			
			// Returns null both for a missing key and for a failure swallowed by the policy.
			MethodSettings entity = GetByPrimKey(primKey);
			// DeepLoad is skipped for a null entity, so it is never called with null from here.
			if (entity != null)
			{
				DeepLoad(entity, deep, deepLoadType, childTypes);
			}
			return entity;
		}
		

		/// <summary>
		///		Gets an instance of <see cref="MethodSettings"/> class with all of its properties loaded.
		///		This method is useful when you want to deep load a single instance of <see cref="MethodSettings" />.
		/// </summary>
		/// <remarks>
		///	The the actual loading is performed by DeepLoad() methods.
		/// </remarks>
		/// <param name="entity">The <see cref="MethodSettings"/> instance to deep load.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(MethodSettings entity)
		{
			// Shallow load with DeepLoadType.Excludes and no types, so no child type is excluded.
			this.DeepLoad(entity, false, DeepLoadType.Excludes, Type.EmptyTypes );
		}

		/// <summary>
		///		Gets an instance of <see cref="MethodSettings"/> class with all of its properties loaded.
		///		This method is useful when you want to deep load a single instance of <see cref="MethodSettings" />.
		/// </summary>
		/// <remarks>
		///	The the actual loading is performed by DeepLoad() methods.
		/// </remarks>
		/// <param name="entity">The <see cref="MethodSettings"/> instance to deep load.</param>
		/// <param name="deep">Whether to recursively perform a deep load of every hierarchical property encountered or just first-level shallow relations.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(MethodSettings entity, bool deep)
		{
			// Keeps the caller's deep flag and excludes no child types.
			this.DeepLoad(entity, deep, DeepLoadType.Excludes, Type.EmptyTypes );
		}

		/// <summary>
		///		Gets an instance of <see cref="MethodSettings"/> class with all of its properties loaded.
		///		This method is useful when you want to deep load a single instance of <see cref="MethodSettings" />.
		/// </summary>
		/// <remarks>
		///	The the actual loading is performed by DeepLoad() methods.
		/// </remarks>
		/// <param name="entity">The <see cref="MethodSettings"/> instance to deep load.</param>
		/// <param name="deep">Whether to recursively perform a deep load of every hierarchical property encountered or just first-level shallow relations.</param>
		/// <param name="deepLoadType">How to execute the deep load, true to use SQL joins; otherwise, false to sequentially querying each object type.</param>
		/// <param name="childTypes"><see cref="Type"/>bjects of property types to deep load.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(MethodSettings entity, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			// Every deep-load path, including the lookup-based ones, ends up checked under
			// "DeepLoad".
			SecurityContext.IsAuthorized("DeepLoad");
			
			TransactionManager localTx = null;
			try
			{
				// A read-only path, so the transaction is never committed here.
				localTx = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// Fills in the passed entity in place. Nothing is returned.
				ConnectionScope.Current.DataProvider.MethodSettingsProvider.DeepLoad(localTx, entity, deep, deepLoadType, childTypes);
			}
			catch(Exception ex)
			{
				if( localTx != null && localTx.IsOpen ) localTx.Rollback();
				// If the exception is swallowed, the entity may be left partly loaded with no
				// signal to the caller.
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy) ) throw;
			}
		}
		
		/// <summary>
		///		Gets a TList&lt;MethodSettings&gt; instance with all of its properties loaded.
		///		This method is useful when you want to deep load a list of <see cref="MethodSettings" />.
		/// </summary>
		/// <remarks>
		///	The the actual loading is performed by DeepLoad() methods.
		/// </remarks>
		/// <param name="entityCollection">The TList&lt;MethodSettings&gt; instance to deep load.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<MethodSettings> entityCollection)
		{
			// Shallow load of every entity in the list, with no child types excluded.
			this.DeepLoad(entityCollection, false, DeepLoadType.Excludes, Type.EmptyTypes );
		}

		/// <summary>
		///		Gets a TList&lt;MethodSettings&gt; instance with all of its properties loaded.
		///		This method is useful when you want to deep load a list of <see cref="MethodSettings" />.
		/// </summary>
		/// <remarks>
		///	The the actual loading is performed by DeepLoad() methods.
		/// </remarks>
		/// <param name="entityCollection">The TList&lt;MethodSettings&gt; instance to deep load.</param>
		/// <param name="deep">Whether to recursively perform a deep load of every hierarchical property encountered or just first-level shallow relations.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<MethodSettings> entityCollection, bool deep)
		{
			// Uses the caller's deep flag and excludes no child types.
			this.DeepLoad(entityCollection, deep, DeepLoadType.Excludes, Type.EmptyTypes );
		}
		
		/// <summary>
		///		Gets a TList&lt;MethodSettings&gt; instance with all of its properties loaded.
		///		This method is useful when you want to deep load a list of <see cref="MethodSettings" />.
		/// </summary>
		/// <remarks>
		///	The the actual loading is performed by DeepLoad() methods.
		/// </remarks>
		/// <param name="entityCollection">The TList&lt;MethodSettings&gt; instance to deep load.</param>
		/// <param name="deep">Whether to recursively perform a deep load of every hierarchical property encountered or just first-level shallow relations.</param>
		/// <param name="deepLoadType">How to execute the deep load, true to use SQL joins; otherwise, false to sequentially querying each object type.</param>
		/// <param name="childTypes"><see cref="Type"/>bjects of property types to deep load.</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<MethodSettings> entityCollection, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			// One permission check covers the whole list.
			SecurityContext.IsAuthorized("DeepLoad");
			
			
			TransactionManager localTx = null;
			try
			{
				// Not committed afterwards, because this method only reads.
				localTx = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// Loads each entity in the list in place.
				ConnectionScope.Current.DataProvider.MethodSettingsProvider.DeepLoad(localTx, entityCollection, deep, deepLoadType, childTypes);
			}
			catch(Exception ex)
			{
				if( localTx != null && localTx.IsOpen ) localTx.Rollback();
				// If the exception is swallowed, some entities may be loaded and others not.
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy) ) throw;
			}
		}
		#endregion Deep Load Selects

		#region Deep Save Methods

		/// <summary>
		///		Deep saves the <see cref="MethodSettings"/> object.
		/// </summary>
		/// <remarks>
		///		Does not recursively insert or updates an instance.
		///		Compares the primary keys to determine if an operation is an update or an insert.
		/// </remarks>
		/// <param name="entity">The <see cref="MethodSettings"/> instance to save.</param>
		/// <returns>Returns true on success or false on failure.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(MethodSettings entity)
		{
			// Uses DeepSaveType.Excludes with an empty type list, so no child type is excluded.
			return this.DeepSave(entity, DeepSaveType.Excludes, Type.EmptyTypes);
		}
		/// <summary>
		///		Deep saves the <see cref="MethodSettings"/> object.
		/// </summary>
		/// <remarks>
		///		Does not recursively insert or updates an instance.
		///		Compares the primary keys to determine if an operation is an update or an insert.
		/// </remarks>
		/// <param name="entity">The <see cref="MethodSettings"/> instance to save.</param>
		/// <param name="deepSaveType">How to execute the deep save, true to use SQL joins; otherwise, false to sequentially querying each object type.</param>
		/// <param name="childTypes"><see cref="Type"/>bjects of property types to deep load.</param>
		/// <returns>Returns true on success or false on failure.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(MethodSettings entity, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			// Checked under "DeepSave", which is independent of the "Save" permission.
			SecurityContext.IsAuthorized("DeepSave");
			
			// Thrown without error text, unlike Save, and outside the try block, so the exception
			// policy never sees it.
			if(!entity.IsValid)
			{
			    throw new EntityNotValidException(entity, "DeepSave");
			}
			
			bool retVal = false;
			TransactionManager localTx = null;
			try
			{
				// Read before the transaction is obtained so that only the owner commits.
				bool isNested = ConnectionScope.Current.HasTransaction;
			
				localTx = ConnectionScope.ValidateOrCreateTransaction();
				// The entity and its selected children are written in one transaction.
				retVal = ConnectionScope.Current.DataProvider.MethodSettingsProvider.DeepSave(localTx, entity, deepSaveType, childTypes);
				
				if (!isNested && localTx != null && localTx.IsOpen)
				{
					// When nested, the whole deep save stays pending until the enclosing owner
					// commits.
					localTx.Commit();
				}
			}
			catch(Exception ex)
			{
				// Rolls back all parent and child writes made in this transaction, including an
				// enclosing one's work.
				if( localTx != null && localTx.IsOpen ) localTx.Rollback();
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy) ) throw;
			}
			// Stays false when a failure was swallowed.
			return retVal;

		}

		/// <summary>
		///		Deep Saves a <see cref="TList{MethodSettings}"/> instance.
		/// </summary>
		/// <param name="entityCollection">The <see cref="TList{MethodSettings}"/> to save.</param>
		/// <returns>Returns true on success or false on failure.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual bool DeepSave(TList<MethodSettings> entityCollection)
		{
			// Excludes no child types.
			return this.DeepSave(entityCollection, DeepSaveType.Excludes, Type.EmptyTypes);
		}
		/// <summary>
		///		Deep saves a <see cref="TList{MethodSettings}"/> instance.
		/// </summary>
		/// <param name="entityCollection">The <see cref="TList{MethodSettings}"/> to save.</param>
		/// <param name="deepSaveType">How to execute the deep save, true to use SQL joins; otherwise, false to sequentially querying each object type.</param>
		/// <param name="childTypes"><see cref="Type"/>bjects of property types to deep load.</param>
		/// <returns>Returns true on success or false on failure.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(TList<MethodSettings> entityCollection, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			// One permission check covers deep-saving the whole list.
			SecurityContext.IsAuthorized("DeepSave");
			
			// Any invalid entity rejects the whole list. No error details are attached.
			if(entityCollection.IsValid == false)
			{
			    throw new EntityNotValidException(entityCollection, "DeepSave");
			}
			
			bool retVal = false;
			TransactionManager localTx = null;
			try
			{
				// Captured before the transaction exists; it decides who commits.
				bool isNested = ConnectionScope.Current.HasTransaction;
			
				localTx = ConnectionScope.ValidateOrCreateTransaction();
				// Every entity and its children are saved under one transaction.
				retVal = ConnectionScope.Current.DataProvider.MethodSettingsProvider.DeepSave(localTx, entityCollection, deepSaveType, childTypes);
				
				if (!isNested && localTx != null && localTx.IsOpen)
				{
					// Only the owner commits, so the list is committed together or not at all.
					localTx.Commit();
				}
			}
			catch(Exception ex)
			{
				// On error, rolls back everything written in the transaction in use.
				if( localTx != null && localTx.IsOpen ) localTx.Rollback();
				if ( DomainUtil.HandleException(ex, layerExceptionPolicy) ) throw;
			}
			// Returns the provider's result, or false if a failure was swallowed.
			return retVal;
		}
		#endregion Deep Save Methods
		#endregion Deep Loads
  }
  
  
} // end namespace
