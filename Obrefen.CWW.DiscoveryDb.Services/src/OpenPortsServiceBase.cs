using System;
using System.Data;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Xml.Serialization;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;

namespace Obrefen.CWW.DiscoveryDb.Services
{
	///<summary>
	/// This class is the base class for any <see cref="OpenPortsService"/> implementation.
	/// It exposes methods that manage the life cycle of <see cref="OpenPorts"/> entity objects.
	/// It's a best practice to utilize this class instead of the actual service implementation.
	/// This class manages database transactions and any additional business rules.
	/// If you need to add more methods, please respect the parameters VS entites naming convention.
	/// <br/><br/>
	/// Master column names used for code generation:
	/// <c>DiscoveryDataID</c>, <c>PortNumber</c>, <c>PortTypeEnumID</c>
	///</summary>
    [System.ComponentModel.DataObject, CLSCompliant(true)]
	public class OpenPortsServiceBase : ServiceBase<OpenPorts, OpenPortsKey>
	{	
        
		#region Constructors

		///<summary>
		/// Creates a new <see cref="OpenPortsServiceBase"/> instance.
		///</summary>
		public OpenPortsServiceBase()
		{
		}
        
		/// <summary>
		/// Creates a new <see cref="OpenPorts"/> instance.
		/// </summary>
		/// <param name="discoveryDataID">Property <see cref="Obrefen.CWW.DiscoveryDb.Entities.OpenPorts.DiscoveryDataID"/>.</param>
		/// <param name="portNumber">Property <see cref="Obrefen.CWW.DiscoveryDb.Entities.OpenPorts.PortNumber"/>.</param>
		/// <param name="portTypeEnumID">Property <see cref="Obrefen.CWW.DiscoveryDb.Entities.OpenPorts.PortTypeEnumID"/>.</param>
		/// <remarks>Creates a new <see cref="OpenPorts"/> instance.</remarks>
		public static OpenPorts CreateOpenPorts(System.Int32 discoveryDataID, System.Int32 portNumber, System.Int32 portTypeEnumID)
		{
			OpenPorts newOpenPorts = new OpenPorts();
			newOpenPorts.DiscoveryDataID = discoveryDataID;
			newOpenPorts.PortNumber = portNumber;
			newOpenPorts.PortTypeEnumID = portTypeEnumID;
			return newOpenPorts;
		}
		#endregion Constructors
		
		#region Static Members

		/// <summary>
		/// Gets the <see cref="SecurityContext"/> in charge of evaluating that the operation being requested is authorized.
		/// </summary>
		public static SecurityContext<OpenPorts> SecurityContext
		{
			get{ return securityContext; }
		}
		
		#endregion Static Members

		#region Select by Index Methods

		/// <summary>
		/// Gets a <see cref="OpenPorts"/> instance from the persistence by calling the stored procedure that corresponds to the <see cref="Obrefen.CWW.DiscoveryDb.Entities.OpenPorts.DiscoveryDataID"/> index.
		/// </summary>
		/// <param name="discoveryDataID">Property <see cref="Obrefen.CWW.DiscoveryDb.Entities.OpenPorts.DiscoveryDataID"/>.</param>
		/// <remarks>Gets a <see cref="OpenPorts"/> instance from the persistence by calling the stored procedure that corresponds to the <see cref="Obrefen.CWW.DiscoveryDb.Entities.OpenPorts.DiscoveryDataID"/> index.</remarks>
        [System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual TList<OpenPorts> GetByDiscoveryDataID(System.Int32 discoveryDataID)
        {
            int count = -1;
            return GetByDiscoveryDataID(discoveryDataID, 0, defaultMaxRecords, out count);
        }
        
		/// <summary>
		/// Gets a <see cref="OpenPorts"/> instance from the persistence by calling the stored procedure that corresponds to the <see cref="Obrefen.CWW.DiscoveryDb.Entities.OpenPorts.DiscoveryDataID"/> index.
		/// </summary>
		/// <param name="discoveryDataID">Property <see cref="Obrefen.CWW.DiscoveryDb.Entities.OpenPorts.DiscoveryDataID"/>.</param>
		/// <param name="start">Item number to insert first. Use 0 for the first item.</param>
		/// <param name="pageLength">Number of items to include in this page of data.</param>
		///<param name="totalCount">Returns the number of items available.</param>
		/// <remarks>Gets a <see cref="OpenPorts"/> instance from the persistence by calling the stored procedure that corresponds to the <see cref="Obrefen.CWW.DiscoveryDb.Entities.OpenPorts.DiscoveryDataID"/> index.</remarks>
        [System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual TList<OpenPorts> GetByDiscoveryDataID(System.Int32 discoveryDataID, int start, int pageLength, out int totalCount)
        {
#if NETSERVER
            if(OpenPortsService.Runtime == RuntimeContext.Local)
            {
#endif
                SecurityContext.IsAuthorized("GetByDiscoveryDataID");
#if NETSERVER
            }
#endif
            
			TList<OpenPorts> retValue = null;
			totalCount = -1;
			
			TransactionManager transactionManager = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				retValue = new TList<OpenPorts>(ConnectionScope.Current.DataProvider.OpenPortsProvider.GetByDiscoveryDataID(transactionManager, discoveryDataID, start, pageLength, out totalCount));
			}
			catch(Exception err)
			{
				if(transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if(DomainUtil.HandleException(err, layerExceptionPolicy))
				{
					throw;
				}
			}
			return retValue;
        }
				
		/// <summary>
		/// Gets a <see cref="OpenPorts"/> instance from the persistence by calling the stored procedure that corresponds to the <see cref="Obrefen.CWW.DiscoveryDb.Entities.OpenPorts.PortTypeEnumID"/> index.
		/// </summary>
		/// <param name="portTypeEnumID">Property <see cref="Obrefen.CWW.DiscoveryDb.Entities.OpenPorts.PortTypeEnumID"/>.</param>
		/// <remarks>Gets a <see cref="OpenPorts"/> instance from the persistence by calling the stored procedure that corresponds to the <see cref="Obrefen.CWW.DiscoveryDb.Entities.OpenPorts.PortTypeEnumID"/> index.</remarks>
        [System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual TList<OpenPorts> GetByPortTypeEnumID(System.Int32 portTypeEnumID)
        {
            int count = -1;
            return GetByPortTypeEnumID(portTypeEnumID, 0, defaultMaxRecords, out count);
        }
        
		/// <summary>
		/// Gets a <see cref="OpenPorts"/> instance from the persistence by calling the stored procedure that corresponds to the <see cref="Obrefen.CWW.DiscoveryDb.Entities.OpenPorts.PortTypeEnumID"/> index.
		/// </summary>
		/// <param name="portTypeEnumID">Property <see cref="Obrefen.CWW.DiscoveryDb.Entities.OpenPorts.PortTypeEnumID"/>.</param>
		/// <param name="start">Item number to insert first. Use 0 for the first item.</param>
		/// <param name="pageLength">Number of items to include in this page of data.</param>
		///<param name="totalCount">Returns the number of items available.</param>
		/// <remarks>Gets a <see cref="OpenPorts"/> instance from the persistence by calling the stored procedure that corresponds to the <see cref="Obrefen.CWW.DiscoveryDb.Entities.OpenPorts.PortTypeEnumID"/> index.</remarks>
        [System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual TList<OpenPorts> GetByPortTypeEnumID(System.Int32 portTypeEnumID, int start, int pageLength, out int totalCount)
        {
#if NETSERVER
            if(OpenPortsService.Runtime == RuntimeContext.Local)
            {
#endif
                SecurityContext.IsAuthorized("GetByPortTypeEnumID");
#if NETSERVER
            }
#endif
            
			TList<OpenPorts> retValue = null;
			totalCount = -1;
			
			TransactionManager transactionManager = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				retValue = new TList<OpenPorts>(ConnectionScope.Current.DataProvider.OpenPortsProvider.GetByPortTypeEnumID(transactionManager, portTypeEnumID, start, pageLength, out totalCount));
			}
			catch(Exception err)
			{
				if(transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if(DomainUtil.HandleException(err, layerExceptionPolicy))
				{
					throw;
				}
			}
			return retValue;
        }
				
		#endregion
		
		#region Select by Primary Key(s) Methods

	    /// <summary>
	    /// Gets a <see cref="OpenPorts"/> instance from the persistence by calling the stored procedure that corresponds to the key.
	    /// </summary>
	    /// <param name="key">An instance that contains PK values used to load the entity.</param>
	    /// <returns>An instance that contains the PK values specified.</returns>
        [System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, false)]
		public override OpenPorts Get(OpenPortsKey key)
		{
			return GetByDiscoveryDataIDPortNumberPortTypeEnumID(key.DiscoveryDataID, key.PortNumber, key.PortTypeEnumID);
		}
		
		/// <summary>
		/// Gets a <see cref="OpenPorts"/> instance from the persistence by calling the stored procedure that corresponds to the specified Primary Key(s).
		/// </summary>
		/// <param name="discoveryDataID">Property <see cref="Obrefen.CWW.DiscoveryDb.Entities.OpenPorts.DiscoveryDataID"/>.</param>
		/// <param name="portNumber">Property <see cref="Obrefen.CWW.DiscoveryDb.Entities.OpenPorts.PortNumber"/>.</param>
		/// <param name="portTypeEnumID">Property <see cref="Obrefen.CWW.DiscoveryDb.Entities.OpenPorts.PortTypeEnumID"/>.</param>
		/// <remarks>Gets a <see cref="OpenPorts"/> instance from the persistence by calling the stored procedure that corresponds to the specified Primary Key(s).</remarks>
        [System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, false)]
		public virtual OpenPorts GetByDiscoveryDataIDPortNumberPortTypeEnumID(System.Int32 discoveryDataID, System.Int32 portNumber, System.Int32 portTypeEnumID)
		{
            int count = -1;
            return GetByDiscoveryDataIDPortNumberPortTypeEnumID(discoveryDataID, portNumber, portTypeEnumID, 0, defaultMaxRecords, out count);
		}
		
		/// <summary>
		/// Gets a <see cref="OpenPorts"/> instance from the persistence by calling the stored procedure that corresponds to the specified Primary Key(s).
		/// </summary>
		/// <param name="discoveryDataID">Property <see cref="Obrefen.CWW.DiscoveryDb.Entities.OpenPorts.DiscoveryDataID"/>.</param>
		/// <param name="portNumber">Property <see cref="Obrefen.CWW.DiscoveryDb.Entities.OpenPorts.PortNumber"/>.</param>
		/// <param name="portTypeEnumID">Property <see cref="Obrefen.CWW.DiscoveryDb.Entities.OpenPorts.PortTypeEnumID"/>.</param>
		/// <param name="start">Item number to insert first. Use 0 for the first item.</param>
		/// <param name="pageLength">Number of items to include in this page of data.</param>
		///<param name="totalCount">Returns the number of items available.</param>
		/// <remarks>Gets a <see cref="OpenPorts"/> instance from the persistence by calling the stored procedure that corresponds to the specified Primary Key(s).</remarks>
        [System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual OpenPorts GetByDiscoveryDataIDPortNumberPortTypeEnumID(System.Int32 discoveryDataID, System.Int32 portNumber, System.Int32 portTypeEnumID, int start, int pageLength, out int totalCount)
        {
#if NETSERVER
            if(OpenPortsService.Runtime == RuntimeContext.Local)
            {
#endif
                SecurityContext.IsAuthorized("GetByDiscoveryDataIDPortNumberPortTypeEnumID");
#if NETSERVER
            }
#endif
            
			totalCount = -1;
			OpenPorts retValue = null;
			
			TransactionManager transactionManager = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				retValue = ConnectionScope.Current.DataProvider.OpenPortsProvider.GetByDiscoveryDataIDPortNumberPortTypeEnumID(transactionManager, discoveryDataID, portNumber, portTypeEnumID, start, pageLength, out totalCount);
			}
			catch(Exception err)
			{
				if(transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if(DomainUtil.HandleException(err, layerExceptionPolicy))
				{
					throw;
				}
			}
			return retValue;
        }
				
		#endregion

		#region GetAll

        /// <summary>
        ///		Gets All rows from the OpenPorts table using the stored procedure that corresponds to the Primary Key.
        /// </summary>
        /// <returns>Returns a <see cref="TList"/> instance, a collection of <see cref="OpenPorts"/></returns>
        public override TList<OpenPorts> GetAll()
        {
            int count = -1;
            return GetAll(0, defaultMaxRecords, out count);
        }

		/// <summary>
		/// 	Gets All rows from the OpenPorts table using the stored procedure that corresponds to the Primary Key.
		/// </summary>
		/// <param name="start">Item number to insert first. Use 0 for the first item.</param>
		/// <param name="pageLength">Number of items to include in this page of data.</param>
		///<param name="totalCount">Returns the number of items available.</param>
		///<returns>A TList of OpenPorts objects.</returns>
        public virtual TList<OpenPorts> GetAll(int start, int pageLength, out int totalCount)
        {
#if NETSERVER
            if(OpenPortsService.Runtime == RuntimeContext.Local)
            {
#endif
                SecurityContext.IsAuthorized("GetAll");
#if NETSERVER
            }
#endif
		
			TList<OpenPorts> retValue = null;
			totalCount = -1;
			
			TransactionManager transactionManager = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				retValue = ConnectionScope.Current.DataProvider.OpenPortsProvider.GetAll(transactionManager, start, pageLength, out totalCount);
			}
			catch(Exception err)
			{
				if(transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if(DomainUtil.HandleException(err, layerExceptionPolicy))
				{
					throw;
				}
			}
			return retValue;
        }
						
		/// <summary>
		/// 	Gets All rows from the OpenPorts table using the stored procedure that corresponds to the Primary Key.
		/// </summary>
		///<param name="totalCount">Returns the number of items available.</param>
		///<returns>A TList of OpenPorts objects.</returns>
        public virtual TList<OpenPorts> GetPaged(out int totalCount)
        {
            return GetPaged(null, null, 0, defaultMaxRecords, out totalCount);
        }

		/// <summary>
		/// 	Gets All rows from the OpenPorts table using the stored procedure that corresponds to the Primary Key.
		/// </summary>
		/// <param name="start">Item number to insert first. Use 0 for the first item.</param>
		/// <param name="pageLength">Number of items to include in this page of data.</param>
		///<param name="totalCount">Returns the number of items available.</param>
		///<returns>A TList of OpenPorts objects.</returns>
        public virtual TList<OpenPorts> GetPaged(int start, int pageLength, out int totalCount)
        {
            return GetPaged(null, null, start, pageLength, out totalCount);
        }
        
		/// <summary>
		/// 	Gets All rows from the OpenPorts table using the stored procedure that corresponds to the Primary Key.
		/// </summary>
		/// <param name="whereClause">Specifies a filter criteria for the records to return.</param>
		/// <param name="orderBy">Specifies how to sort the records.</param>
		/// <param name="start">Item number to insert first. Use 0 for the first item.</param>
		/// <param name="pageLength">Number of items to include in this page of data.</param>
		///<param name="totalCount">Returns the number of items available.</param>
		///<returns>A TList of OpenPorts objects.</returns>
		public override TList<OpenPorts> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
#if NETSERVER
            if(OpenPortsService.Runtime == RuntimeContext.Local)
            {
#endif
                SecurityContext.IsAuthorized("GetPaged");
#if NETSERVER
            }
#endif
		
			TList<OpenPorts> retValue = null;
			totalCount = -1;
			
			TransactionManager transactionManager = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				retValue = ConnectionScope.Current.DataProvider.OpenPortsProvider.GetPaged(transactionManager, whereClause, orderBy, start, pageLength, out totalCount);
			}
			catch(Exception err)
			{
				if(transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if(DomainUtil.HandleException(err, layerExceptionPolicy))
				{
					throw;
				}
			}
			return retValue;
		}
						
		/// <summary>
		/// Retrieves the total number of rows from the OpenPorts table that match the specified criteria.
		/// </summary>
		/// <param name="whereClause">Specifies a filter criteria for the records to return.</param>
		///<param name="totalCount">Returns the number of items available.</param>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			this.GetPaged(whereClause, null, 0, defaultMaxRecords, out totalCount);
			return totalCount;
		}
		
		#endregion
		
		#region Find

        /// <summary>
        ///		Find rows from the OpenPorts table using a WHERE clause
        /// </summary>
        /// <returns>Returns a <see cref="TList"/> instance, a collection of <see cref="OpenPorts"/></returns>
		public virtual TList<OpenPorts> Find(string whereClause)
        {
            int count = -1;
            return Find(whereClause, 0, defaultMaxRecords, out count);
        }

		/// <summary>
		/// 	Gets the rows from the OpenPorts table that match the WHERE clause.
		/// </summary>
		/// <param name="whereClause">Specifies a filter criteria for the records to return.</param>
		/// <param name="start">Item number to insert first. Use 0 for the first item.</param>
		/// <param name="pageLength">Number of items to include in this page of data.</param>
		///<param name="totalCount">Returns the number of items available.</param>
		///<returns>A TList of OpenPorts objects.</returns>
		public override TList<OpenPorts> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
#if NETSERVER
            if(OpenPortsService.Runtime == RuntimeContext.Local)
            {
#endif
                SecurityContext.IsAuthorized("Find");
#if NETSERVER
            }
#endif
		
			TList<OpenPorts> _retval = null;
			totalCount = -1;
			
			TransactionManager transactionManager = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_retval = ConnectionScope.Current.DataProvider.OpenPortsProvider.Find(transactionManager, whereClause, start, pageLength, out totalCount);
			}
			catch(Exception err)
			{
				if(transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if(DomainUtil.HandleException(err, layerExceptionPolicy))
				{
					throw;
				}
			}
		
			return _retval;
		}
		
		/// <summary>
		/// 	Gets All rows from the OpenPorts table using a dynamically created where clause.
		/// </summary>
		/// <param name="parameters">A collection of <see cref="SqlFilterParameter"/> instances which are concatenated as an AND expression to retrieve the data.</param>
		///<returns>A TList of OpenPorts objects.</returns>
		public virtual TList<OpenPorts> Find(SqlFilterParameterCollection parameters)
		{
			return Find(parameters, (string) null);
		}
		
		/// <summary>
		/// 	Gets All rows from the OpenPorts table using a dynamically created where clause.
		/// </summary>
		/// <param name="parameters">A collection of <see cref="SqlFilterParameter"/> instances which are concatenated as an AND expression to retrieve the data.</param>
		/// <param name="orderBy">An expression used to sort the data being returned. For example: "Name ASC, Age DESC".</param>
		///<returns>A TList of OpenPorts objects.</returns>
		public virtual TList<OpenPorts> Find(SqlFilterParameterCollection parameters, string orderBy)
		{
			int count = 0;
			return Find(parameters, orderBy, 0, defaultMaxRecords, out count);
		}
	    
		/// <summary>
		/// 	Gets All rows from the OpenPorts table using a dynamically created where clause.
		/// </summary>
		/// <param name="parameters">A collection of <see cref="SqlFilterParameter"/> instances which are concatenated as an AND expression to retrieve the data.</param>
		/// <param name="orderBy">An expression used to sort the data being returned. For example: "Name ASC, Age DESC"</param>
		/// <param name="start">Item number to insert first. Use 0 for the first item.</param>
		/// <param name="pageLength">Number of items to include in this page of data.</param>
		///<param name="count">Returns the number of items available.</param>
		///<returns>A TList of OpenPorts objects.</returns>
		public virtual TList<OpenPorts> Find(SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
#if NETSERVER
            if(OpenPortsService.Runtime == RuntimeContext.Local)
            {
#endif
                SecurityContext.IsAuthorized("Find");
#if NETSERVER
            }
#endif
		
			TransactionManager transactionManager = null;
			TList<OpenPorts> _retval = null;
			
			count = -1;

			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_retval = ConnectionScope.Current.DataProvider.OpenPortsProvider.Find(transactionManager, parameters, orderBy, start, pageLength, out count);
			}
			catch(Exception err)
			{
				if(transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if(DomainUtil.HandleException(err, layerExceptionPolicy))
				{
					throw;
				}
			}
		
			return _retval;
		}
		#endregion

		#region InsertEntities

        /// <summary>
        ///		Inserts a <see cref="OpenPorts"/> object into the persistence.
        /// </summary>
        /// <remarks>
        ///		Inserts a <see cref="OpenPorts"/> object into the persistence.
        /// </remarks>
        [System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Insert, false)]
		public override bool Insert(OpenPorts entity)
		{
#if NETSERVER
            if(OpenPortsService.Runtime == RuntimeContext.Local)
            {
#endif
                SecurityContext.IsAuthorized("Insert");
#if NETSERVER
            }
#endif
            if(!entity.IsValid)
            {
                throw new EntityNotValidException(entity, "Insert", entity.Error);
            }
		
			TransactionManager transactionManager = null;
			bool retValue = false;

			try
			{
			    bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				retValue = ConnectionScope.Current.DataProvider.OpenPortsProvider.Insert(transactionManager, entity);
                //if this manager creates the transaction, commit it.
			    if(!hasTransaction && transactionManager != null && transactionManager.IsOpen)
			    {
			        transactionManager.Commit();
			    }
			}
			catch(Exception err)
			{
				if(transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if(DomainUtil.HandleException(err, layerExceptionPolicy))
				{
					throw;
				}
			}
			return retValue;
		}

        /// <summary>
        ///		Inserts a collection of <see cref="OpenPorts"/> objects into the persistence.
        /// </summary>
        /// <param name="entityCollection"><see cref="TList{OpenPorts}"/> instance.</param>
        /// <remarks>
        ///		Inserts a collection of <see cref="OpenPorts"/> objects into the persistence.
        /// </remarks>
        [System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Insert, false)]
		public virtual TList<OpenPorts> Insert(TList<OpenPorts> entityCollection)
		{
#if NETSERVER
            if(OpenPortsService.Runtime == RuntimeContext.Local)
            {
#endif
                SecurityContext.IsAuthorized("Insert");
#if NETSERVER
            }
#endif
            if(!entityCollection.IsValid)
            {
                throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList(entityCollection));
            }

			TransactionManager transactionManager = null;
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				ConnectionScope.Current.DataProvider.OpenPortsProvider.Insert(transactionManager, entityCollection);
			    //if this manager creates the transaction, commit it.
				if(!hasTransaction && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}
			}
			catch(Exception err)
			{
				if(transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if(DomainUtil.HandleException(err, layerExceptionPolicy))
				{
					throw;
				}
			}
			
			return entityCollection;
		}
		#endregion

		#region UpdateEntities

        /// <summary>
        ///		Updates an existing <see cref="OpenPorts"/> object.
        /// </summary>
        /// <remarks>
        ///		Updates a <see cref="OpenPorts"/> object into the persistence.
        /// </remarks>
        [System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update, false)]
		public override bool Update(OpenPorts entity)
		{
#if NETSERVER
            if(OpenPortsService.Runtime == RuntimeContext.Local)
            {
#endif
                SecurityContext.IsAuthorized("Update");
#if NETSERVER
            }
#endif
            if(!entity.IsValid)
            {
                throw new EntityNotValidException(entity, "Update", entity.Error);
            }

			TransactionManager transactionManager = null;
			bool retValue = false;

			try
			{
			    bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				retValue = ConnectionScope.Current.DataProvider.OpenPortsProvider.Update(transactionManager, entity);
                //if this manager creates the transaction, commit it.
			    if(!hasTransaction && transactionManager != null && transactionManager.IsOpen)
			    {
			        transactionManager.Commit();
			    }
			}
			catch(Exception err)
			{
				if(transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if(DomainUtil.HandleException(err, layerExceptionPolicy))
				{
					throw;
				}
			}
			return retValue;
		}
		
        /// <summary>
        ///		Updates a collection of <see cref="OpenPorts"/> objects in the persistence.
        /// </summary>
        /// <param name="entityCollection"><see cref="TList{OpenPorts}"/> instance.</param>
        /// <remarks>
        ///		Updates a collection of <see cref="OpenPorts"/> objects in the persistence.
        /// </remarks>
        [System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update, false)]
		public virtual TList<OpenPorts> Update(TList<OpenPorts> entityCollection)
		{
#if NETSERVER
            if(OpenPortsService.Runtime == RuntimeContext.Local)
            {
#endif
                SecurityContext.IsAuthorized("Update");
#if NETSERVER
            }
#endif
            if(!entityCollection.IsValid)
            {
                throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList(entityCollection));
            }

			TransactionManager transactionManager = null;
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				ConnectionScope.Current.DataProvider.OpenPortsProvider.Update(transactionManager, entityCollection);
			    //if this manager creates the transaction, commit it.
				if(!hasTransaction && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}
			}
			catch(Exception err)
			{
				if(transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if(DomainUtil.HandleException(err, layerExceptionPolicy))
				{
					throw;
				}
			}
		
			return entityCollection;
		}
		#endregion

		#region SaveEntities

        /// <summary>
        ///		Save an <see cref="OpenPorts"/> object in the persistence depending if it is a new object or not.
        /// </summary>
        /// <remarks>
        ///		Save a <see cref="OpenPorts"/> object in the persistence with <see cref="Insert(OpenPorts entity)"/> or <see cref="Update(OpenPorts entity)"/> operation depending on its primary key(s).
        /// </remarks>
        [System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update, false)]
		public override OpenPorts Save(OpenPorts entity)
		{
#if NETSERVER
            if(OpenPortsService.Runtime == RuntimeContext.Local)
            {
#endif
                SecurityContext.IsAuthorized("Save");
#if NETSERVER
            }
#endif
            if(!entity.IsValid)
            {
                throw new EntityNotValidException(entity, "Save", entity.Error);
            }
			
			TransactionManager transactionManager = null;
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				ConnectionScope.Current.DataProvider.OpenPortsProvider.Save(transactionManager, entity);
			    //if this manager creates the transaction, commit it.
				if(!hasTransaction && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}
			}
			catch(Exception err)
			{
				if(transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if(DomainUtil.HandleException(err, layerExceptionPolicy))
				{
					throw;
				}
			}
			return entity;
		}
		
        /// <summary>
        ///		Saves a collection of <see cref="OpenPorts"/> objects to the persistence, ie: it depends of each particular item state executes <see cref="Insert(OpenPorts entity)"/> or <see cref="Update(OpenPorts entity)"/> operation. 
        /// </summary>
        /// <param name="entityCollection"><see cref="TList{OpenPorts}"/> instance.</param>
        /// <remarks>
        ///		Saves a collection of <see cref="OpenPorts"/> objects to the persistence.
        /// </remarks>
        [System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update, false)]
		public virtual TList<OpenPorts> Save(TList<OpenPorts> entityCollection)
		{			
#if NETSERVER
            if(OpenPortsService.Runtime == RuntimeContext.Local)
            {
#endif
                SecurityContext.IsAuthorized("Save");
#if NETSERVER
            }
#endif
            if(!entityCollection.IsValid)
            {
                throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList(entityCollection));
            }
		
			TransactionManager transactionManager = null;
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				ConnectionScope.Current.DataProvider.OpenPortsProvider.Save(transactionManager, entityCollection);
			    //if this manager creates the transaction, commit it.
				if(!hasTransaction && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}
			}
			catch(Exception err)
			{
				if(transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if(DomainUtil.HandleException(err, layerExceptionPolicy))
				{
					throw;
				}
			}
			
			return entityCollection;
		}
		#endregion

		#region DeleteEntities

        /// <summary>
        ///		Deletes a <see cref="OpenPorts"/> object from the persistence.
        /// </summary>
        [System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Delete, false)]
		public override bool Delete(OpenPorts entity)
		{
#if NETSERVER
            if(OpenPortsService.Runtime == RuntimeContext.Local)
            {
#endif
                SecurityContext.IsAuthorized("Delete");
#if NETSERVER
            }
#endif
            if(!entity.IsValid)
            {
                throw new EntityNotValidException(entity, "Delete", entity.Error);
            }


			TransactionManager transactionManager = null;
			bool retValue = false;
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				retValue = ConnectionScope.Current.DataProvider.OpenPortsProvider.Delete(transactionManager, entity);
				//if this manager creates the transaction, commit it.
				if(!hasTransaction && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}
			}
			catch(Exception err)
			{
				if( transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if(DomainUtil.HandleException(err, layerExceptionPolicy))
				{
					throw;
				}
			}
			return retValue;
		}
		
        /// <summary>
        ///		Deletes a collection of <see cref="OpenPorts"/> objects from the persistence.
        /// </summary>
        /// <param name="entityCollection"><see cref="TList{OpenPorts}"/> instance.</param>
        [System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Delete, false)]
        public virtual TList<OpenPorts> Delete(TList<OpenPorts> entityCollection)
		{
#if NETSERVER
            if(OpenPortsService.Runtime == RuntimeContext.Local)
            {
#endif
                SecurityContext.IsAuthorized("Delete");
#if NETSERVER
            }
#endif
            if(!entityCollection.IsValid)
            {
                throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList(entityCollection));
            }


			TransactionManager transactionManager = null;
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				ConnectionScope.Current.DataProvider.OpenPortsProvider.Delete(transactionManager, entityCollection);
				//if this manager creates the transaction, commit it.
				if(!hasTransaction && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}
			}
			catch(Exception err)
			{
				if(transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if(DomainUtil.HandleException(err, layerExceptionPolicy))
				{
					throw;
				}
			}
			
			return entityCollection;
		}		
		
		/// <summary>
		/// Deletes a <see cref="OpenPorts"/> object from the DataSource by its Primary Key values.
		/// </summary>
		/// <param name="key">An instance that contains Primary Key values used to load the entity.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public bool Delete(OpenPortsKey key)
		{
			return Delete(key.DiscoveryDataID, key.PortNumber, key.PortTypeEnumID);
		}
		
		/// <summary>
		/// 	Deletes rows from the OpenPorts table through the delete stored procedure.
		/// </summary>
		/// <param name="discoveryDataID">
		///		Key field of the row to delete. 
		/// </param>
		/// <param name="portNumber">
		///		Key field of the row to delete. 
		/// </param>
		/// <param name="portTypeEnumID">
		///		Key field of the row to delete. 
		/// </param>
        [System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Delete, false)]
		public virtual bool Delete(System.Int32 discoveryDataID, System.Int32 portNumber, System.Int32 portTypeEnumID)
		{
#if NETSERVER
            if(OpenPortsService.Runtime == RuntimeContext.Local)
            {
#endif
                SecurityContext.IsAuthorized("Delete");
#if NETSERVER
            }
#endif		
			
            bool retValue = false;
			TransactionManager transactionManager = null;
			try
			{
			    bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				retValue = ConnectionScope.Current.DataProvider.OpenPortsProvider.Delete(transactionManager, discoveryDataID, portNumber, portTypeEnumID);
				//if this manager creates the transaction, commit it.
			    if(!hasTransaction && transactionManager != null && transactionManager.IsOpen)
			    {
			        transactionManager.Commit();
			    }
			}
			catch(Exception err)
			{
				if( transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if(DomainUtil.HandleException(err, layerExceptionPolicy))
				{
					throw;
				}
			}
			return retValue;
		}
		
		#endregion DeleteEntities

		#region DeepLoad

        /// <summary>
        /// Deep Loads the <see cref="OpenPorts"/> object.
        /// </summary>
	    /// <param name="discoveryDataID">Key field of the record to return.</param>
	    /// <param name="portNumber">Key field of the record to return.</param>
	    /// <param name="portTypeEnumID">Key field of the record to return.</param>
	    /// <param name="deep">Should the chid entities be loaded as well.</param>
		/// <param name="deepLoadType">Type of deepload method to use.</param>
		/// <param name="childTypes">Type of the child types to load. The rest will be lazy loaded.</param>
		/// <returns>An instance of the <see cref="OpenPorts"/> object.</returns>
        [System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, false)]
		public virtual OpenPorts DeepLoadByDiscoveryDataIDPortNumberPortTypeEnumID(int discoveryDataID, int portNumber, int portTypeEnumID, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
#if NETSERVER
            if(OpenPortsService.Runtime == RuntimeContext.Local)
            {
#endif
                SecurityContext.IsAuthorized("DeepLoadByDiscoveryDataIDPortNumberPortTypeEnumID");
#if NETSERVER
            }
#endif
			
			var transactionManager = ConnectionScope.Current.HasTransaction;

			OpenPorts entity = GetByDiscoveryDataIDPortNumberPortTypeEnumID(discoveryDataID, portNumber, portTypeEnumID);
			if (entity != null)
			{					
				DeepLoad(entity, deep, deepLoadType, childTypes);
			}
			return entity;
		}
		
		/// <summary>
		/// Deep Loads the <see cref="OpenPorts"/> object with criteria based of its Primary Key.
		/// </summary>
		/// <param name="entity"><see cref="OpenPorts"/> object.</param>
        [System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(OpenPorts entity)
		{
			DeepLoad(entity, false, DeepLoadType.IncludeChildren, Type.EmptyTypes);
		}
        
		/// <summary>
		/// Deep Loads the <see cref="OpenPorts"/> object with criteria based of its Primary Key.
		/// </summary>
		/// <param name="entity"><see cref="OpenPorts"/> object.</param>
        /// <param name="deep">Should the child entities be loaded as well.</param>
        [System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(OpenPorts entity, bool deep)
		{
			DeepLoad(entity, deep, DeepLoadType.IncludeChildren, Type.EmptyTypes);
		}

        /// <summary>
        /// Deep Loads the <see cref="OpenPorts"/> object with criteria based of its Primary Key.
        /// </summary>
        /// <param name="entity"><see cref="OpenPorts"/> object.</param>
        /// <param name="deep">Should the child entities be loaded as well</param>
		/// <param name="deepLoadType">Type of deepload method to use</param>
		/// <param name="childTypes">Type of the child types to load. The rest will be lazy loaded.</param>
        [System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual void DeepLoad(OpenPorts entity, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
#if NETSERVER
            if(OpenPortsService.Runtime == RuntimeContext.Local)
            {
#endif
                SecurityContext.IsAuthorized("DeepLoad");
#if NETSERVER
            }
#endif
			
			TransactionManager transactionManager = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				ConnectionScope.Current.DataProvider.OpenPortsProvider.DeepLoad(transactionManager, entity, deep, deepLoadType, childTypes);
			}
			catch(Exception err)
			{
				if(transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if(DomainUtil.HandleException(err, layerExceptionPolicy))
				{
					throw;
				}
			}
		}
		#endregion
		
		#region DeepLoad Collection Methods

        /// <summary>
        /// Deep Loads the <see cref="OpenPorts"/> collection.
        /// </summary>
        /// <param name="entityCollection"><see cref="TList{OpenPorts}"/> collection.</param>
        [System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(TList<OpenPorts> entityCollection)
		{
			DeepLoad(entityCollection, false, DeepLoadType.IncludeChildren, Type.EmptyTypes);
		}
		
        /// <summary>
        /// Deep Loads the <see cref="OpenPorts"/> collection.
        /// </summary>
        /// <param name="entityCollection"><see cref="TList{OpenPorts}"/> collection.</param>
        /// <param name="deep">Should the child entities be loaded as well</param>
        [System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(TList<OpenPorts> entityCollection, bool deep)
		{
			DeepLoad(entityCollection, deep, DeepLoadType.IncludeChildren, Type.EmptyTypes);
		}

        /// <summary>
        /// Deep Loads the <see cref="OpenPorts"/> collection.
        /// </summary>
        /// <param name="entityCollection"><see cref="TList{OpenPorts}"/> collection.</param>
        /// <param name="deep">Should the child entities be loaded as well</param>
        /// <param name="deepLoadType">Type of deepload method to use</param>
		/// <param name="childTypes">Type of the child types to load. The rest will be lazy loaded.</param>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, false)]
        public override void DeepLoad(TList<OpenPorts> entityCollection, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
#if NETSERVER
            if(OpenPortsService.Runtime == RuntimeContext.Local)
            {
#endif
                SecurityContext.IsAuthorized("DeepLoad");
#if NETSERVER
            }
#endif
			
			TransactionManager transactionManager = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				ConnectionScope.Current.DataProvider.OpenPortsProvider.DeepLoad(transactionManager, entityCollection, deep, deepLoadType, childTypes);
			}
			catch(Exception err)
			{
				if(transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if(DomainUtil.HandleException(err, layerExceptionPolicy))
				{
					throw;
				}
			}
		}
		#endregion
		
		#region DeepSave Methods

        /// <summary>
        /// Deep Save the <see cref="OpenPorts"/> object.
        /// </summary>
        /// <param name="entity"><see cref="OpenPorts"/> instance to be deep saved.</param>
        /// <returns>Returns true if operation suceeded.</returns>
        [System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update, false)]
        public override bool DeepSave(OpenPorts entity)
        {
            return DeepSave(entity, DeepSaveType.IncludeChildren, Type.EmptyTypes);
        }

        /// <summary>
        /// Deep Save the <see cref="OpenPorts"/> object.
        /// </summary>
        /// <param name="entity"><see cref="OpenPorts"/> instance to be deep saved.</param>
		/// <param name="deepSaveType">Type of deepsave method to use.</param>
		/// <param name="childTypes">Type of the child types to save. The rest will be lazy saved.</param>
        /// <returns>Returns true if operation suceeded.</returns>
        [System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update, false)]
        public override bool DeepSave(OpenPorts entity, DeepSaveType deepSaveType, params Type[] childTypes)
        {
#if NETSERVER
            if(OpenPortsService.Runtime == RuntimeContext.Local)
            {
#endif
                SecurityContext.IsAuthorized("DeepSave");
#if NETSERVER
            }
#endif
            if(!entity.IsValid)
            {
                throw new EntityNotValidException(entity, "DeepSave");
            }
		
			bool retValue = false;
			TransactionManager transactionManager = null;
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				retValue = ConnectionScope.Current.DataProvider.OpenPortsProvider.DeepSave(transactionManager, entity, deepSaveType, childTypes);
                //if this manager creates the transaction, commit it.
                if(!hasTransaction && transactionManager != null && transactionManager.IsOpen)
			    {
			        transactionManager.Commit();
			    }
			}
			catch(Exception err)
			{
				if(transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if(DomainUtil.HandleException(err, layerExceptionPolicy))
				{
					throw;
				}
			}
			return retValue;
		}
		
        /// <summary>
        /// Deep Saves the <see cref="OpenPorts"/> collection.
        /// </summary>
        /// <param name="entityCollection"><see cref="TList{OpenPorts}"/> instance to be deep saved.</param>
        /// <returns>Returns true if operation suceeded.</returns>
        [System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update, false)]
		public virtual bool DeepSave(TList<OpenPorts> entityCollection)
		{
			return DeepSave(entityCollection, DeepSaveType.IncludeChildren, Type.EmptyTypes);
		}
		
        /// <summary>
        /// Deep Save the <see cref="OpenPorts"/> collection.
        /// </summary>
        /// <param name="entityCollection"><see cref="OpenPorts"/> instance to be deep saved.</param>
		/// <param name="deepSaveType">Type of deepsave method to use.</param>
		/// <param name="childTypes">Type of the child types to save. The rest will be lazy saved.</param>
        /// <returns>Returns true if operation suceeded.</returns>
        [System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update, false)]
        public override bool DeepSave(TList<OpenPorts> entityCollection, DeepSaveType deepSaveType, params Type[] childTypes)
        {
#if NETSERVER
            if(OpenPortsService.Runtime == RuntimeContext.Local)
            {
#endif
                SecurityContext.IsAuthorized("DeepSave");
#if NETSERVER
            }
#endif
            if(!entityCollection.IsValid)
            {
                throw new EntityNotValidException(entityCollection, "DeepSave");
            }

			bool retValue = false;
			TransactionManager transactionManager = null;
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				retValue = ConnectionScope.Current.DataProvider.OpenPortsProvider.DeepSave(transactionManager, entityCollection, deepSaveType, childTypes);
                //if this manager creates the transaction, commit it.
                if(!hasTransaction && transactionManager != null && transactionManager.IsOpen)
			    {
			        transactionManager.Commit();
			    }
			}
			catch(Exception err)
			{
				if(transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if(DomainUtil.HandleException(err, layerExceptionPolicy))
				{
					throw;
				}
			}
			return retValue;
		}		
		#endregion

		#region Data Members

		private static SecurityContext<OpenPorts> securityContext = new SecurityContext<OpenPorts>();
		private static readonly string layerExceptionPolicy = "NoneExceptionPolicy";
		private static readonly bool noTranByDefault = false;
		private static readonly int defaultMaxRecords = 10000;

		#endregion Data Members
	}
}
