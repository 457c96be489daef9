using System;
using System.Data;
using System.ComponentModel;
using System.Data.SqlTypes;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using Microsoft.Practices.EnterpriseLibrary.Security;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Services
{
	/// <summary>
	/// Represents the service class for the <see cref="ProtocolSupportedSysObjectIDs"/> domain.
	/// </summary>
	/// <remarks>
	/// This is a concrete class and contains methods for both Services and Facade layers.
	/// Additional methods can be added to extend the functionalities.  You should take a different
	/// approach if you need to override existing method implementation because they are regenerated
	/// everytime the CodeSmith templates are compiled.
	/// </remarks>
	[DataObject, CLSCompliant(true)]
	public class ProtocolSupportedSysObjectIDsServiceBase : ServiceBase<Obrefen.CWW.DiscoveryDb.Entities.ProtocolSupportedSysObjectIDs, ProtocolSupportedSysObjectIDsKey>
	{
		/// <summary>
		/// Hold the SecurityContext of this service.
		/// </summary>
		private static readonly SecurityContext<ProtocolSupportedSysObjectIDs> securityContext = new SecurityContext<ProtocolSupportedSysObjectIDs>();

		/// <summary>
		/// The name of the exception handling policy of this layer.
		/// </summary>
		private static readonly string layerExceptionPolicy = "NoneExceptionPolicy";

		/// <summary>
		/// Whether read operations run in a transaction by default.
		/// </summary>
		private static readonly bool noTranByDefault = false;

		/// <summary>
		/// The default maximum number of records to return.
		/// </summary>
		private static readonly int defaultMaxRecords = 10000;

		#region Constructors...
		/// <summary>
		/// Constructs a new <see cref="ProtocolSupportedSysObjectIDsServiceBase"/> instance.
		/// </summary>
		public ProtocolSupportedSysObjectIDsServiceBase()
		{
		}
		#endregion Constructors...

		#region Factory Methods...
		/// <summary>
		/// Creates a new <see cref="ProtocolSupportedSysObjectIDs"/> instance with the given values.
		/// </summary>
		public static ProtocolSupportedSysObjectIDs CreateProtocolSupportedSysObjectIDs(string sysObjectID, string implementationType, int supported, string description, string sWVersion, int devAdminSupported, bool jBASupported, int jBAValidationServerAttributeSyntax, string imageFileURL, int phaserAccountingDataRetrieveMode, bool jBAOnBoxSupported, bool jBAOffBoxSupported, bool isEFIDevice, bool isDocuSPDevice, int? pCLCommand, int? postScriptCommand)
		{
			// The primary key is not set here and keeps the default from the entity constructor;
			// Save uses a 0 or null key to choose Insert.
			ProtocolSupportedSysObjectIDs newInstance = new ProtocolSupportedSysObjectIDs();
			newInstance.SysObjectID = sysObjectID;
			newInstance.ImplementationType = implementationType;
			newInstance.Supported = supported;
			newInstance.Description = description;
			newInstance.SWVersion = sWVersion;
			newInstance.DevAdminSupported = devAdminSupported;
			newInstance.JBASupported = jBASupported;
			newInstance.JBAValidationServerAttributeSyntax = jBAValidationServerAttributeSyntax;
			newInstance.ImageFileURL = imageFileURL;
			newInstance.PhaserAccountingDataRetrieveMode = phaserAccountingDataRetrieveMode;
			newInstance.JBAOnBoxSupported = jBAOnBoxSupported;
			newInstance.JBAOffBoxSupported = jBAOffBoxSupported;
			newInstance.IsEFIDevice = isEFIDevice;
			newInstance.IsDocuSPDevice = isDocuSPDevice;
			// Null for either command value means the entity has no value for it.
			newInstance.PCLCommand = pCLCommand;
			newInstance.PostScriptCommand = postScriptCommand;
			return newInstance;
		}
		#endregion Factory Methods...

		#region SecurityContext Property...
		/// <summary>
		/// This <see cref="ProtocolSupportedSysObjectIDsServiceBase"/> SecurityContext property allows you
		/// to check on a number of security attributes.
		/// </summary>
		/// <example>
		/// Example below illustrates how to check for a particular role access:
		/// <code>
		/// if (SecurityContext.Roles.Contains("Administrators"))
		/// {
		///     // Access to administrative folder
		/// }
		/// </code>
		/// Example below illustrates how to check for a particular user:
		/// <code>
		/// if (SecurityContext.Principal.Identity.Name == "Fred")
		/// {
		///     // Access to Fred's folder
		/// }
		/// </code>
		/// Example below illustrates how to check whether "Delete" operation is allowed:
		/// <code>
		/// if (SecurityContext.AllowOperation("Delete"))
		/// {
		///     // Perform deletion
		/// }
		/// </code>
		/// </example>
		public static new SecurityContext<ProtocolSupportedSysObjectIDs> SecurityContext
		{
			// A single static context serves every instance of this service; it is created once,
			// when the class is initialized.
			get {	return securityContext;	}
		}
		#endregion SecurityContext Property...

		#region Select Methods - By Index Methods...
		/// <summary>
		/// 	Select record from table by a unique key.
		/// </summary>
		/// <param name="key">
		/// 	Instance of ProtocolSupportedSysObjectIDsKey class that have all Key values.
		/// </param>
		/// <returns>Returns an instance of ProtocolSupportedSysObjectIDs class.</returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override ProtocolSupportedSysObjectIDs Get(ProtocolSupportedSysObjectIDsKey key)
		{
			// Only PrimKey is read from the key, so any other values the key carries have no
			// effect on the lookup; a null key throws before the authorization check runs.
			return GetByPrimKey(key.PrimKey);
		}
		
		
		/// <summary>
		/// 	Gets rows from the datasource based on the KEY_JBA_ProtocolSupportedID key. 
		/// </summary>
		/// <param name="sysObjectID"></param>
		/// <returns>Returns an instance of the <see cref="ProtocolSupportedSysObjectIDs"/> class.</returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual ProtocolSupportedSysObjectIDs GetBySysObjectID(System.String sysObjectID)
		{
			int count = -1;
			// The single-entity lookup asks for the first page, starting at row 0, of up to
			// defaultMaxRecords rows; the provider returns one entity, and the total count is
			// thrown away.
			return GetBySysObjectID(sysObjectID, 0, defaultMaxRecords, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the KEY_JBA_ProtocolSupportedID key. 
		/// </summary>
		/// <param name="sysObjectID"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Number of total items.</param>
		/// <returns>Returns an instance of the <see cref="ProtocolSupportedSysObjectIDs"/> class.</returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual ProtocolSupportedSysObjectIDs GetBySysObjectID(System.String sysObjectID, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetBySysObjectID");

			// -1 marks a count that was never filled in, so callers can tell a failed or swallowed
			// read from a genuine count of zero.
			totalCount = -1;
			ProtocolSupportedSysObjectIDs entity = null;
			TransactionManager transactionManager = null;
			try
			{
				// Read methods pass noTranByDefault, which is false, while write methods call
				// ValidateOrCreateTransaction with no argument; the two forms can decide
				// differently whether a new transaction is opened.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// Nothing here commits the transaction after a read, even when this call opened
				// it; it stays with the connection scope until something else ends it.
				entity = ConnectionScope.Current.DataProvider.ProtocolSupportedSysObjectIDsProvider.GetBySysObjectID(transactionManager, sysObjectID, start, pageLength, out totalCount);
			}
			catch (Exception exp)
			{
				// Rolling back also discards any uncommitted writes a caller made earlier in the
				// same transaction.
				if ((transactionManager != null) && (transactionManager.IsOpen))
				{
					transactionManager.Rollback();
				}

				// When the policy swallows the exception, the method returns null and totalCount
				// keeps whatever value it had, -1 if the provider never set it.
				if (DomainUtil.HandleException(exp, layerExceptionPolicy))
				{
					throw;
				}		 
			}
			return entity;
		}
		
		
		/// <summary>
		/// 	Gets rows from the datasource based on the PK__ProtocolSupportedSysObjectIDs__2382A8EF key using a unique row locator. 
		/// </summary>
		/// <param name="primKey"></param>
		/// <returns>Returns an instance of the <see cref="ProtocolSupportedSysObjectIDs"/> class.</returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual ProtocolSupportedSysObjectIDs GetByPrimKey(System.Int32 primKey)
		{
			int count = -1;
			// Uses the same first page of up to defaultMaxRecords rows as GetBySysObjectID; only
			// the entity is returned to the caller.
			return GetByPrimKey(primKey, 0, defaultMaxRecords, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the PK__ProtocolSupportedSysObjectIDs__2382A8EF key using a unique row locator. 
		/// </summary>
		/// <param name="primKey"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Number of total items.</param>
		/// <returns>Returns an instance of the <see cref="ProtocolSupportedSysObjectIDs"/> class.</returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual ProtocolSupportedSysObjectIDs GetByPrimKey(System.Int32 primKey, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByPrimKey");

			totalCount = -1;
			ProtocolSupportedSysObjectIDs entity = null;
			TransactionManager transactionManager = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				entity = ConnectionScope.Current.DataProvider.ProtocolSupportedSysObjectIDsProvider.GetByPrimKey(transactionManager, primKey, start, pageLength, out totalCount);
			}
			catch (Exception exp)
			{
				if ((transactionManager != null) && (transactionManager.IsOpen))
				{
					transactionManager.Rollback();
				}

				if (DomainUtil.HandleException(exp, layerExceptionPolicy))
				{
					throw;
				}		 
			}
			return entity;
		}
		
		#endregion Select Methods - By Index Methods...

		#region Select Methods - Get All / Get Paged...
		/// <summary>
		/// 	Gets All rows from the datasource.
		/// </summary>
		/// <returns>All <see cref="Obrefen.CWW.DiscoveryDb.Entities.ProtocolSupportedSysObjectIDs"/> items from the datasource.</returns>
		public override Obrefen.CWW.DiscoveryDb.Entities.TList<ProtocolSupportedSysObjectIDs> GetAll()
		{
			int count = -1;
			// With the default arguments, at most 10000 rows come back even when the table holds
			// more; use the paged overload and totalCount to read the rest.
			return GetAll(0, defaultMaxRecords, out count);
		}
		
		///	<summary>
		/// 	Gets All rows from the datasource.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Number of total items.</param>
		/// <returns>Returns a typed collection of <see cref="Obrefen.CWW.DiscoveryDb.Entities.ProtocolSupportedSysObjectIDs"/> class.</returns>
		public virtual TList<ProtocolSupportedSysObjectIDs> GetAll(int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetAll");

			TList<ProtocolSupportedSysObjectIDs> entityList = null;
			totalCount = -1;
			TransactionManager transactionManager = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				entityList = ConnectionScope.Current.DataProvider.ProtocolSupportedSysObjectIDsProvider.GetAll(transactionManager, start, pageLength, out totalCount);
			}
			catch (Exception exp)
			{
				if ((transactionManager != null) && (transactionManager.IsOpen))
				{
					transactionManager.Rollback();
				}

				if (DomainUtil.HandleException(exp, layerExceptionPolicy))
				{
					throw;
				}		 
			}
			return entityList;
		}
		
		
		/// <summary>
		/// Returns the items from the 'GetPaged' stored procedure.
		/// </summary>
		/// <param name="totalCount">Number of total items.</param>
		/// <returns>All <see cref="Obrefen.CWW.DiscoveryDb.Entities.ProtocolSupportedSysObjectIDs"/> items from the <c>Get_paged</c> stored procedure.</returns>
		/// <remarks>
		/// The <c>GetPaged</c> method uses the <c>GetPaged</c> stored procedure that had paging capability
		/// that returns subset of records from all the records found in a query. This method requires
		/// you to pass the page number and page size as parameters. The total items will be
		/// returned as output value.
		/// </remarks>
		public virtual TList<ProtocolSupportedSysObjectIDs> GetPaged(out int totalCount)
		{
			// Null where and order-by clauses read all rows without a filter or requested order,
			// capped at defaultMaxRecords rows, starting at row 0.
			return GetPaged(null, null, 0, defaultMaxRecords, out totalCount);
		}

		/// <summary>
		/// Returns the rows from the 'GetPaged' stored procedure.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Number of total items.</param>
		/// <returns>All <see cref="Obrefen.CWW.DiscoveryDb.Entities.ProtocolSupportedSysObjectIDs"/> items from the get paged stored procedure.</returns>
		/// <remarks>
		/// The <c>GetPaged</c> method uses the <c>GetPaged</c> stored procedure that had paging capability
		/// that returns subset of records from all the records found in a query. This method requires
		/// you to pass the page number and page size as parameters. The total items will be
		/// returned as output value.
		/// </remarks>
		public virtual TList<ProtocolSupportedSysObjectIDs> GetPaged(int start, int pageLength, out int totalCount)
		{
			return GetPaged(null, null, start, pageLength, out totalCount);
		}
		
		/// <summary>
		/// 	Gets a page of rows from the datasource.
		/// </summary>
		/// <param name="whereClause">The WHERE clause of the SELECT statement to execute.</param>
		/// <param name="orderBy">The ORDER BY clause of the SELECT statement to execute.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Number of total items.</param>
		/// <returns>A page of rows as <see cref="Obrefen.CWW.DiscoveryDb.Entities.ProtocolSupportedSysObjectIDs"/> items from the datasource.</returns>
		public override Obrefen.CWW.DiscoveryDb.Entities.TList<ProtocolSupportedSysObjectIDs> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetPaged");

			TList<ProtocolSupportedSysObjectIDs> entityList = null;
			totalCount = -1;
			TransactionManager transactionManager = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				entityList = ConnectionScope.Current.DataProvider.ProtocolSupportedSysObjectIDsProvider.GetPaged(transactionManager, whereClause, orderBy, start, pageLength, out totalCount);
			}
			catch (Exception exp)
			{
				if ((transactionManager != null) && (transactionManager.IsOpen))
				{
					transactionManager.Rollback();
				}

				if (DomainUtil.HandleException(exp, layerExceptionPolicy))
				{
					throw;
				}		 
			}

			return entityList;
		}

		/// <summary>
		/// Gets the Total Item Count.
		/// </summary>
		/// <param name="whereClause">Specifies the conditions of the rows to return.</param>
		/// <param name="totalCount">Number of total items.</param>
		/// <returns>Total Item Count.</returns>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// The total count comes from a full GetPaged call, so it also loads up to
			// defaultMaxRecords entities only to discard them. The out parameter and the return
			// value hold the same number, and both are -1 if the policy swallows an error.
			this.GetPaged(whereClause, null, 0, defaultMaxRecords, out totalCount);
			return totalCount;
		}
		#endregion

		#region Find Methods...
		
		/// <summary>
		/// 	Returns rows meeting the whereclause condition from the datasource.
		/// </summary>
		/// <param name="whereClause">Specifies the conditions of the rows to return.</param>
		/// <returns>A list of rows as <see cref="Obrefen.CWW.DiscoveryDb.Entities.ProtocolSupportedSysObjectIDs"/> items from the datasource.</returns>
		public virtual Obrefen.CWW.DiscoveryDb.Entities.TList<ProtocolSupportedSysObjectIDs> Find(string whereClause)
		{
			int count = -1;
			return Find(whereClause, 0, defaultMaxRecords, out count);
		}
		
		/// <summary>
		///  	Returns rows meeting the whereclause condition from the datasource.
		/// </summary>
		/// <param name="whereClause">Specifies the conditions of the rows to return.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Number of total items.</param>
		/// <returns>A list of rows as <see cref="Obrefen.CWW.DiscoveryDb.Entities.ProtocolSupportedSysObjectIDs"/> items from the datasource.</returns>
		/// <remarks>
		/// Operators must be capitalized (OR, AND)
		/// Finds rows that match the specified criteria
		/// </remarks>
		public override Obrefen.CWW.DiscoveryDb.Entities.TList<ProtocolSupportedSysObjectIDs> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("Find");

			TList<ProtocolSupportedSysObjectIDs> entityList = null;
			totalCount = -1;
			TransactionManager transactionManager = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// whereClause is passed as text straight to the provider, so how it is built
				// decides what SQL runs; the remarks require operators in capitals.
				entityList = ConnectionScope.Current.DataProvider.ProtocolSupportedSysObjectIDsProvider.Find(transactionManager, whereClause, start, pageLength, out totalCount);
			}
			catch (Exception exp)
			{
				if ((transactionManager != null) && (transactionManager.IsOpen))
				{
					transactionManager.Rollback();
				}

				if (DomainUtil.HandleException(exp, layerExceptionPolicy))
				{
					throw;
				}		 
			}
			return entityList;
		}
		
		
		/// <summary>
		/// Returns rows meeting the whereclause condition from the datasource.
		/// </summary>
		/// <param name="parameters">Items used to create a WHERE clause.</param>
		/// <returns>A list of rows as <see cref="Obrefen.CWW.DiscoveryDb.Entities.ProtocolSupportedSysObjectIDs"/> items from the datasource.</returns>
		/// <remarks>
		/// Operators must be capitalized (OR, AND)
		/// Finds rows that match the specified criteria
		/// </remarks>
		public virtual Obrefen.CWW.DiscoveryDb.Entities.TList<ProtocolSupportedSysObjectIDs> Find(Obrefen.CWW.DiscoveryDb.Data.SqlFilterParameterCollection parameters)
		{
			return Find(parameters, null);
		}

		///<summary>
		/// Returns rows meeting the whereclause condition from the datasource.
		/// </summary>
		/// <param name="parameters">Items used to create a WHERE clause.</param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the result set. Pass a <see langword="null"/> or empty string if you do not need sorting.</param>
		/// <returns>A list of rows as <see cref="Obrefen.CWW.DiscoveryDb.Entities.ProtocolSupportedSysObjectIDs"/> items from the datasource.</returns>
		public virtual Obrefen.CWW.DiscoveryDb.Entities.TList<ProtocolSupportedSysObjectIDs> Find(Obrefen.CWW.DiscoveryDb.Data.SqlFilterParameterCollection parameters, string orderBy)
		{
			// The count starts at 0 here but the overload sets it to -1 before the query, so the
			// start value has no effect.
			int count = 0;
			return Find(parameters, orderBy, 0, defaultMaxRecords, out count);
		}
		
		///<summary>
		/// Returns rows meeting the whereclause condition from the datasource.
		/// </summary>
		/// <param name="parameters">Items used to create a WHERE clause.</param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the result set. Pass a <see langword="null"/> or empty string if you do not need sorting.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of total items.</param>
		/// <returns>A <see cref="TList&lt;ProtocolSupportedSysObjectIDs&gt;"/> instance.</returns>
		public virtual Obrefen.CWW.DiscoveryDb.Entities.TList<ProtocolSupportedSysObjectIDs> Find(Obrefen.CWW.DiscoveryDb.Data.SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SecurityContext.IsAuthorized("Find");

			TList<ProtocolSupportedSysObjectIDs> entityList = null;
			count = -1;
			TransactionManager transactionManager = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				entityList = ConnectionScope.Current.DataProvider.ProtocolSupportedSysObjectIDsProvider.Find(transactionManager, parameters, orderBy, start, pageLength, out count);
			}
			catch (Exception exp)
			{
				if ((transactionManager != null) && (transactionManager.IsOpen))
				{
					transactionManager.Rollback();
				}

				if (DomainUtil.HandleException(exp, layerExceptionPolicy))
				{
					throw;
				}		 
			}
			return entityList;
		}
		
		#endregion Find Methods...

		#region Insert Methods...
		/// <summary>
		/// 	Inserts a ProtocolSupportedSysObjectIDs instance into the datasource.
		/// </summary>
		/// <param name="entity">
		/// 	Instance of ProtocolSupportedSysObjectIDs. 
		///		<para>
		///		Primary Key(s): 
		///			
		///					<br>ProtocolSupportedSysObjectIDs.PrimKey : int</br>
		///		
		///		</para>
		/// </param>
		/// <returns>
		/// 	The new primary key value is set the to entity bean.
		/// </returns>
		[DataObjectMethod(DataObjectMethodType.Insert, false)]
		public override bool Insert(Obrefen.CWW.DiscoveryDb.Entities.ProtocolSupportedSysObjectIDs entity)
		{
			SecurityContext.IsAuthorized("Insert");
			// Validation runs after the authorization check and before any transaction is opened,
			// so an invalid entity never reaches the database and nothing needs rolling back.
			if (!entity.IsValid)
			{
				// This throw is outside the try block, so it always propagates and is never passed
				// through the exception policy.
				throw new EntityNotValidException(entity, "Insert", entity.Error);
			}

			TransactionManager transactionManager = null;
			bool result = false;
			try
			{
				// HasTransaction is read before ValidateOrCreateTransaction, so it records whether
				// a caller's transaction already existed; only when it did not does this method
				// own the transaction and commit it below.
				bool localTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();

				result = ConnectionScope.Current.DataProvider.ProtocolSupportedSysObjectIDsProvider.Insert(transactionManager, entity);
					
				// A transaction that was already open before the call is left uncommitted here, so
				// the caller that opened it decides whether the work is kept.
				if (!localTransaction && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}
			}
			catch (System.Exception exp)
			{
				// The rollback runs whether or not the transaction belongs to this method, so a
				// failure here also undoes any earlier work a caller did in the same open
				// transaction.
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}

				// An exception propagates only when HandleException returns true for the layer
				// policy; otherwise it is swallowed and the method returns false, so callers must
				// check the result rather than rely on an exception.
				if (DomainUtil.HandleException(exp, layerExceptionPolicy))
				{
					throw;
				}		
			}
		
			// false can mean either that the provider reported no insert or that the exception
			// policy swallowed a failure.
			return result;
		}
		
		///<summary>
		/// 	Inserts a ProtocolSupportedSysObjectIDs instance into the datasource.
		/// </summary>
		/// <param name="entityCollection">
		/// 	The entityCollection to be added as a collection.
		/// </param>
		[DataObjectMethod(DataObjectMethodType.Insert, false)]
		public virtual Obrefen.CWW.DiscoveryDb.Entities.TList<ProtocolSupportedSysObjectIDs> Insert(Obrefen.CWW.DiscoveryDb.Entities.TList<ProtocolSupportedSysObjectIDs> entityCollection)
		{
			SecurityContext.IsAuthorized("Insert");

			// A single invalid item rejects the whole collection, and the error text gathers the
			// errors from every item.
			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList<ProtocolSupportedSysObjectIDs>(entityCollection));
			}

			TransactionManager transactionManager = null;
			try
			{
				bool localTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();

				ConnectionScope.Current.DataProvider.ProtocolSupportedSysObjectIDsProvider.Insert(transactionManager, entityCollection);
					
				if (!localTransaction && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}
			}
			catch (System.Exception exp)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}

				if (DomainUtil.HandleException(exp, layerExceptionPolicy))
				{
					throw;
				}		
			}
			// The same collection instance is returned even after a swallowed failure, so it does
			// not confirm that the rows were stored.
			return entityCollection;
		}
		#endregion
		
		#region Update Methods...
		/// <summary>
		/// 	Updates the values of an <see cref="Obrefen.CWW.DiscoveryDb.Entities.ProtocolSupportedSysObjectIDs"/> instance into the datasource.
		/// </summary>
		/// <param name="entity">
		/// 	Instance of ProtocolSupportedSysObjectIDs. 
		/// </param>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override bool Update(Obrefen.CWW.DiscoveryDb.Entities.ProtocolSupportedSysObjectIDs entity)
		{
			SecurityContext.IsAuthorized("Update");
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Update", entity.Error);
			}

			TransactionManager transactionManager = null;
			bool result = false;
			try
			{
				bool localTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();

				result = ConnectionScope.Current.DataProvider.ProtocolSupportedSysObjectIDsProvider.Update(transactionManager, entity);
										
				if (!localTransaction && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}
			}
			catch (System.Exception exp)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}

				if (DomainUtil.HandleException(exp, layerExceptionPolicy))
				{
					throw;
				}		
			}
			return result;
		}
		
		
		
		///<summary>
		/// 	Persists a list of <see cref="ProtocolSupportedSysObjectIDs"/> instances into the datasource.
		/// </summary>
		/// <param name="entityCollection">The entityCollection to be updated as a collection.</param>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public virtual Obrefen.CWW.DiscoveryDb.Entities.TList<ProtocolSupportedSysObjectIDs> Update(Obrefen.CWW.DiscoveryDb.Entities.TList<ProtocolSupportedSysObjectIDs> entityCollection)
		{
			SecurityContext.IsAuthorized("Update");

			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList<ProtocolSupportedSysObjectIDs>(entityCollection));
			}

			TransactionManager transactionManager = null;
			try
			{
				bool localTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();

				ConnectionScope.Current.DataProvider.ProtocolSupportedSysObjectIDsProvider.Update(transactionManager, entityCollection);

				if (!localTransaction && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}
			}
			catch (System.Exception exp)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}

				if (DomainUtil.HandleException(exp, layerExceptionPolicy))
				{
					throw;
				}		
			}
			// Returned unchanged even when the update failed and the error was swallowed.
			return entityCollection;
		}
		#endregion
		
		#region Save Methods...
		/// <summary>
		/// Saves the data (Insert, Update, or Delete) to persistent storage - the database.
		/// </summary>
		/// <param name="entity">An instance of type <see cref="ProtocolSupportedSysObjectIDs"/> to save.</param>
		/// <returns>Returns an instance of <see cref="ProtocolSupportedSysObjectIDs"/> with current data.</returns>
		/// <remarks>
		/// If the entity's primary key is <c>0</c> or <c>null</c> then it calls Insert; otherwise, it checks
		/// to see if it needs to Update or not.
		/// If it was originally loaded via Injection, then it no need to call an Update.  You should call <see cref="Obrefen.CWW.DiscoveryDb.Data.IEntity.AcceptChanges"/> (which
		/// is a member of <see cref="EntityBase"/> class) to replace Original Values with the Current values.
		/// This can be done explicitly or implicitly by marking the object with [Serializable] attribute.
		/// </remarks>		
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override Obrefen.CWW.DiscoveryDb.Entities.ProtocolSupportedSysObjectIDs Save(Obrefen.CWW.DiscoveryDb.Entities.ProtocolSupportedSysObjectIDs entity)
		{
			SecurityContext.IsAuthorized("Save");

			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Save", entity.Error);
			}

			TransactionManager transactionManager = null;
			try
			{
				bool localTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				
				// Whether Save inserts, updates or deletes is decided by the provider from the
				// entity's state, as the remarks describe.
				ConnectionScope.Current.DataProvider.ProtocolSupportedSysObjectIDsProvider.Save(transactionManager, entity);

				if (!localTransaction && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}
			}
			catch (System.Exception exp)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}

				if (DomainUtil.HandleException(exp, layerExceptionPolicy))
				{
					throw;
				}		
			}
			// The entity passed in is returned even when the save failed and the error was
			// swallowed, so its state may not match the database.
			return entity;
		}
		
		
		/// <summary>
		///  Persists a list of <see cref="Obrefen.CWW.DiscoveryDb.Entities.ProtocolSupportedSysObjectIDs"/> instances into the datasource.
		/// </summary>
		/// <param name="entityCollection">The entityCollection to be persisted.</param>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public virtual Obrefen.CWW.DiscoveryDb.Entities.TList<ProtocolSupportedSysObjectIDs> Save(Obrefen.CWW.DiscoveryDb.Entities.TList<ProtocolSupportedSysObjectIDs> entityCollection)
		{
			SecurityContext.IsAuthorized("Save");

			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList<ProtocolSupportedSysObjectIDs>(entityCollection));
			}

			TransactionManager transactionManager = null;
			try
			{
				bool localTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();

				ConnectionScope.Current.DataProvider.ProtocolSupportedSysObjectIDsProvider.Save(transactionManager, entityCollection);

				if (!localTransaction && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}
			}
			catch (System.Exception exp)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}

				if (DomainUtil.HandleException(exp, layerExceptionPolicy))
				{
					throw;
				}		
			}
			return entityCollection;
		}
		#endregion
		
		#region Delete Methods...
		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="entity">An instance of type ProtocolSupportedSysObjectIDs to delete.</param>
		/// <returns>Returns true if operation is successful.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete, false)]
		public override bool Delete(Obrefen.CWW.DiscoveryDb.Entities.ProtocolSupportedSysObjectIDs entity)
		{
			SecurityContext.IsAuthorized("Delete");
			// A delete is refused when the entity fails validation, even though only its identity
			// is needed to remove the row.
			if (!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Delete", entity.Error);
			}

			TransactionManager transactionManager = null;
			bool result = false;
			try
			{
				bool localTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				
				result = ConnectionScope.Current.DataProvider.ProtocolSupportedSysObjectIDsProvider.Delete(transactionManager, entity);

				if (!localTransaction && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}
			}
			catch (System.Exception exp)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}

				if (DomainUtil.HandleException(exp, layerExceptionPolicy))
				{
					throw;
				}		
			}
			return result;
		}
		
		/// <summary>
		/// 	Deletes a list of <see cref="Obrefen.CWW.DiscoveryDb.Entities.ProtocolSupportedSysObjectIDs"/> instances from the datasource.
		/// </summary>
		/// <param name="entityCollection">The entityCollection to deleted.</param>
		[DataObjectMethod(DataObjectMethodType.Delete, false)]
		public virtual Obrefen.CWW.DiscoveryDb.Entities.TList<ProtocolSupportedSysObjectIDs> Delete(Obrefen.CWW.DiscoveryDb.Entities.TList<ProtocolSupportedSysObjectIDs> entityCollection)
		{
			SecurityContext.IsAuthorized("Delete");

			if (!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList<ProtocolSupportedSysObjectIDs>(entityCollection));
			}

			TransactionManager transactionManager = null;
			try
			{
				bool localTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();

				ConnectionScope.Current.DataProvider.ProtocolSupportedSysObjectIDsProvider.Delete(transactionManager, entityCollection);

				if (!localTransaction && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}
			}
			catch (System.Exception exp)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}

				if (DomainUtil.HandleException(exp, layerExceptionPolicy))
				{
					throw;
				}		
			}
			return entityCollection;
		}

		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public bool Delete(ProtocolSupportedSysObjectIDsKey key)
		{
			// Only PrimKey is read from the key; a null key throws before the authorization check
			// in Delete(int) runs.
			return Delete(key.PrimKey);
		}
		
		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="primKey">Unique Primary Key to identify the record in the datasource to delete.</param>
		/// <returns>Returns true if operation is successful.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete, false)]
		public virtual bool Delete(System.Int32 primKey)
		{
			SecurityContext.IsAuthorized("Delete");

			bool result = false;
			TransactionManager transactionManager = null;
			try
			{
				bool localTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				
				// Deleting by key skips entity validation, so it works for rows whose loaded
				// values would fail IsValid.
				result = ConnectionScope.Current.DataProvider.ProtocolSupportedSysObjectIDsProvider.Delete(transactionManager, primKey);

				if (!localTransaction && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}
			}
			catch (Exception exp)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}

				if (DomainUtil.HandleException(exp, layerExceptionPolicy))
				{
					throw;
				}		
			}
			// false covers both a provider that deleted nothing and a failure the policy
			// swallowed.
			return result;
		}
		#endregion
		
		#region Custom Methods

		#region DeepLoadBy Methods...

		#region DeepLoadBySysObjectID		
		/// <summary>
		/// 	Gets rows from the datasource based on the KEY_JBA_ProtocolSupportedID key. 
		///		FK: NONE
		///		FK: DiscoveryResults.FK_DiscoveryResults_ProtocolSupportedSysObjectIDs
		///		FK: ProtocolSupportedSysObjectIDs.FK_ProtocolSupportedSysObjectIDs_DiscoveryDevices
		/// </summary>
		/// <param name="sysObjectID"></param>
		/// <param name="deep">
		/// 	<c>False</c> to load no properties (default)
		///		<c>True</c> to load <see cref="ProtocolSupportedSysObjectIDs"/> properties 
		/// </param>
		/// <param name="deepLoadType">flag specifying whether the items are to be included or excluded.</param>
		/// <param name="childTypes">an array of child <see cref="Type"/> objects that need their property values loaded.</param>
		/// <returns>Returns an instance of <see cref="Obrefen.CWW.DiscoveryDb.Entities.ProtocolSupportedSysObjectIDs"/>.</returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual ProtocolSupportedSysObjectIDs DeepLoadBySysObjectID(System.String sysObjectID, bool deep, Obrefen.CWW.DiscoveryDb.Data.DeepLoadType deepLoadType, params Type[] childTypes)
		{	
			SecurityContext.IsAuthorized("DeepLoadBySysObjectID");
			// This value is never read, and it does not change which transaction the calls below
			// use.
			bool tmpConnectionScopeHasTran = ConnectionScope.Current.HasTransaction;
			// Both this lookup and DeepLoad run their own authorization checks, so the caller also
			// needs the GetBySysObjectID and DeepLoad operations, not only DeepLoadBySysObjectID.
			ProtocolSupportedSysObjectIDs entity = GetBySysObjectID(sysObjectID);
			
			// A missing row, or a lookup failure swallowed by the policy, gives null, and the deep
			// load is skipped.
			if (entity != null)
			{
				DeepLoad(entity, deep, deepLoadType, childTypes);
			}

			return entity;
		}
		#endregion
		
		#region DeepLoadByPrimKey		
		/// <summary>
		/// 	Gets rows from the datasource based on the PK__ProtocolSupportedSysObjectIDs__2382A8EF key using a unique row locator. 
		///		FK: NONE
		///		FK: DiscoveryResults.FK_DiscoveryResults_ProtocolSupportedSysObjectIDs
		///		FK: ProtocolSupportedSysObjectIDs.FK_ProtocolSupportedSysObjectIDs_DiscoveryDevices
		/// </summary>
		/// <param name="primKey"></param>
		/// <param name="deep">
		/// 	<c>False</c> to load no properties (default)
		///		<c>True</c> to load <see cref="ProtocolSupportedSysObjectIDs"/> properties 
		/// </param>
		/// <param name="deepLoadType">flag specifying whether the items are to be included or excluded.</param>
		/// <param name="childTypes">an array of child <see cref="Type"/> objects that need their property values loaded.</param>
		/// <returns>Returns an instance of <see cref="Obrefen.CWW.DiscoveryDb.Entities.ProtocolSupportedSysObjectIDs"/>.</returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual ProtocolSupportedSysObjectIDs DeepLoadByPrimKey(System.Int32 primKey, bool deep, Obrefen.CWW.DiscoveryDb.Data.DeepLoadType deepLoadType, params Type[] childTypes)
		{	
			SecurityContext.IsAuthorized("DeepLoadByPrimKey");
			bool tmpConnectionScopeHasTran = ConnectionScope.Current.HasTransaction;
			// Both the lookup and DeepLoad check authorization again, so the caller also needs the
			// GetByPrimKey and DeepLoad operations.
			ProtocolSupportedSysObjectIDs entity = GetByPrimKey(primKey);
			
			// The deep load is skipped when no row matches the key.
			if (entity != null)
			{
				DeepLoad(entity, deep, deepLoadType, childTypes);
			}

			return entity;
		}
		#endregion
		
		#endregion DeepLoadBy Methods...

		#region DeepLoad Methods...
		/// <summary>
		/// Deep Loads the specified <see cref="ProtocolSupportedSysObjectIDs"/> entity.
		/// </summary>
		/// <param name="entity"><see cref="ProtocolSupportedSysObjectIDs"/> instance.</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(Obrefen.CWW.DiscoveryDb.Entities.ProtocolSupportedSysObjectIDs entity)
		{
			// deep is false and the child type list is empty, so only what the provider loads by
			// default for these arguments is filled in.
			DeepLoad(entity, false, DeepLoadType.IncludeChildren, Type.EmptyTypes);
		}

		///	<summary>
		/// Deep Loads the specified <see cref="ProtocolSupportedSysObjectIDs"/> entity.
		/// </summary>
		/// <param name="entity"><see cref="ProtocolSupportedSysObjectIDs"/> instance.</param>
		/// <param name="deep">
		/// 	<c>False</c> to load no properties (default)
		///		<c>True</c> to load <see cref="ProtocolSupportedSysObjectIDs"/> properties 
		/// </param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(Obrefen.CWW.DiscoveryDb.Entities.ProtocolSupportedSysObjectIDs entity, bool deep)
		{
			DeepLoad(entity, deep, DeepLoadType.IncludeChildren, Type.EmptyTypes);
		}
		
		
		///	<summary>
		/// Deep Loads the specified <see cref="Obrefen.CWW.DiscoveryDb.Entities.ProtocolSupportedSysObjectIDs"/> instance.
		/// </summary>
		/// <param name="entity"><see cref="Obrefen.CWW.DiscoveryDb.Entities.ProtocolSupportedSysObjectIDs"/> instance.</param>
		/// <param name="deep">
		/// 	<c>False</c> to load no properties (default)
		///		<c>True</c> to load <see cref="Obrefen.CWW.DiscoveryDb.Entities.ProtocolSupportedSysObjectIDs"/> properties 
		/// </param>
		/// <param name="deepLoadType">flag specifying whether the items are to be included or excluded.</param>
		/// <param name="childTypes">an array of child <see cref="Type"/> objects that need their property values loaded.</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(Obrefen.CWW.DiscoveryDb.Entities.ProtocolSupportedSysObjectIDs entity, bool deep, Obrefen.CWW.DiscoveryDb.Data.DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
			TransactionManager transactionManager = null;
			try
			{
				// A deep load only reads data, so it uses the read-style transaction call and
				// never commits.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// The entity is filled in place; the method returns nothing, so a failure
				// swallowed by the policy leaves the entity partly or not at all loaded, with no
				// sign of it.
				ConnectionScope.Current.DataProvider.ProtocolSupportedSysObjectIDsProvider.DeepLoad(transactionManager, entity, deep, deepLoadType, childTypes);
			}
			catch (System.Exception exp)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}

				if (DomainUtil.HandleException(exp, layerExceptionPolicy))
				{
					throw;
				}		
			}
		}
		
		/// <summary>
		/// Deep Loads the specified <see cref="ProtocolSupportedSysObjectIDs"/> instance.
		/// </summary>
		/// <param name="entityCollection"><see cref="Obrefen.CWW.DiscoveryDb.Entities.ProtocolSupportedSysObjectIDs"/> instance.</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(Obrefen.CWW.DiscoveryDb.Entities.TList<ProtocolSupportedSysObjectIDs> entityCollection)
		{
			DeepLoad(entityCollection, false, DeepLoadType.IncludeChildren, Type.EmptyTypes);
		}

		///	<summary>
		/// Deep Loads the specified <see cref="Obrefen.CWW.DiscoveryDb.Entities.ProtocolSupportedSysObjectIDs"/> instance.
		/// </summary>
		/// <param name="entityCollection"><see cref="Obrefen.CWW.DiscoveryDb.Entities.ProtocolSupportedSysObjectIDs"/> instance.</param>
		/// <param name="deep">
		/// 	<c>False</c> to load no properties (default)
		///		<c>True</c> to load <see cref="ProtocolSupportedSysObjectIDs"/> properties 
		/// </param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(Obrefen.CWW.DiscoveryDb.Entities.TList<ProtocolSupportedSysObjectIDs> entityCollection, bool deep)
		{
			DeepLoad(entityCollection, deep, DeepLoadType.IncludeChildren, Type.EmptyTypes);
		}

		///	<summary>
		/// Deep Loads the specified <see cref="Obrefen.CWW.DiscoveryDb.Entities.ProtocolSupportedSysObjectIDs"/> instance.
		/// </summary>
		/// <param name="entityCollection"><see cref="Obrefen.CWW.DiscoveryDb.Entities.ProtocolSupportedSysObjectIDs"/> instance.</param>
		/// <param name="deep">
		/// 	<c>False</c> to load no properties (default)
		///		<c>True</c> to load <see cref="ProtocolSupportedSysObjectIDs"/> properties 
		/// </param>
		/// <param name="deepLoadType">flag specifying whether the items are to be included or excluded.</param>
		/// <param name="childTypes">an array of child <see cref="Type"/> objects that need their property values loaded.</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override void DeepLoad(Obrefen.CWW.DiscoveryDb.Entities.TList<ProtocolSupportedSysObjectIDs> entityCollection, bool deep, Obrefen.CWW.DiscoveryDb.Data.DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
			TransactionManager transactionManager = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// Each item in the list is filled in place, under the same swallowed-failure rule
				// as the single-entity deep load.
				ConnectionScope.Current.DataProvider.ProtocolSupportedSysObjectIDsProvider.DeepLoad(transactionManager, entityCollection, deep, deepLoadType, childTypes);
			}
			catch (System.Exception exp)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}

				if (DomainUtil.HandleException(exp, layerExceptionPolicy))
				{
					throw;
				}		
			}
		}
		#endregion DeepLoad Methods...

		#region DeepSave Methods		
		/// <summary>
		/// Saves the data (Insert, Update, or Delete) to persistent storage - the database.
		/// </summary>
		/// <param name="entity">An instance of type <see cref="ProtocolSupportedSysObjectIDs"/> to save.</param>
		/// <returns>Returns true if operation is successful.</returns>
		/// <remarks>
		/// If the entity's primary key is <c>0</c> or <c>null</c> then it calls Insert; otherwise, it checks
		/// to see if it needs to Update or not.
		/// If it was originally loaded via Injection, then it no need to call an Update.  You should call <see cref="Obrefen.CWW.DiscoveryDb.Data.IEntity.AcceptChanges"/> (which
		/// is a member of <see cref="EntityBase"/> class) to replace Original Values with the Current values.
		/// This can be done explicitly or implicitly by marking the object with [Serializable] attribute.
		/// DeepSave Method will also save the current Collections/List(s) of all the property(s) of this
		/// object along with the rest of the other properties of this object (excluding all the collections/list).
		/// </remarks>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override bool DeepSave(Obrefen.CWW.DiscoveryDb.Entities.ProtocolSupportedSysObjectIDs entity)
		{
			// IncludeChildren with an empty type list is passed straight to the provider, which
			// decides which children are saved.
			return DeepSave(entity, DeepSaveType.IncludeChildren, Type.EmptyTypes);
		}

		///	<summary>
		///	Saves the data (Insert, Update, or Delete) to persistent storage - the database.
		/// </summary>
		/// <param name="entity">An instance of type <see cref="ProtocolSupportedSysObjectIDs"/> to save.</param>
		/// <param name="deepSaveType">Specifies whether to include or exclude the child types specified.</param>
		/// <param name="childTypes">Array of types that will be considered during a <see cref="DeepSave"/> operation.</param>
		/// <returns>Returns true if operation is successful.</returns>
		/// <remarks>
		/// If the entity's primary key is <c>0</c> or <c>null</c> then it calls Insert; otherwise, it checks
		/// to see if it needs to Update or not.
		/// If it was originally loaded via Injection, then it no need to call an Update.  You should call <see cref="Obrefen.CWW.DiscoveryDb.Data.IEntity.AcceptChanges"/> (which
		/// is a member of <see cref="EntityBase"/> class) to replace Original Values with the Current values.
		/// This can be done explicitly or implicitly by marking the object with [Serializable] attribute.
		/// DeepSave Method will also save the current Collections/List(s) of all the property(s) of this
		/// object along with the rest of the other properties of this object (excluding all the collections/list).
		/// </remarks>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override bool DeepSave(Obrefen.CWW.DiscoveryDb.Entities.ProtocolSupportedSysObjectIDs entity, DeepSaveType deepSaveType, params Type[] childTypes)
		{			
			SecurityContext.IsAuthorized("DeepSave");
			
			if (!entity.IsValid)
			{
				// Unlike Save, this exception carries no entity error text, so the reason for the
				// failed validation has to be read from the entity itself.
				throw new EntityNotValidException(entity, "DeepSave");
			}
			
			
			bool result = false;
			TransactionManager transactionManager = null;
			
			try
			{
				// The whole deep save, parent and children, runs in one transaction, and that
				// transaction is committed only when this method opened it.
				bool localTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				
				// A false result from the provider still leads to a commit, so any partial changes
				// it already made are kept.
				result = ConnectionScope.Current.DataProvider.ProtocolSupportedSysObjectIDsProvider.DeepSave(transactionManager, entity, deepSaveType, childTypes);

				if (!localTransaction && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}
			}
			catch (System.Exception exp)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}

				if (DomainUtil.HandleException(exp, layerExceptionPolicy))
				{
					throw;
				}		
			}
			return result;
		}
		
		///	<summary>
		/// 	Saves a <see cref="Obrefen.CWW.DiscoveryDb.Entities.ProtocolSupportedSysObjectIDs"/> list into the datasource.
		/// </summary>
		/// <param name="entityCollection">The entityCollection to be persisted.</param>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public virtual bool DeepSave(Obrefen.CWW.DiscoveryDb.Entities.TList<ProtocolSupportedSysObjectIDs> entityCollection)
		{
			return DeepSave(entityCollection, DeepSaveType.IncludeChildren, Type.EmptyTypes);
		}

		///	<summary>
		/// Saves a list of <see cref="ProtocolSupportedSysObjectIDs"/> instances into the datasource.
		/// </summary>
		/// <param name="entityCollection">The entityCollection to be persisted as a collection.</param>
		/// <param name="deepSaveType">Specifies whether to include or exclude the child types specified.</param>
		/// <param name="childTypes">Array of types that will be included/excluded during a <see cref="DeepSave"/> operation.</param>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override bool DeepSave(Obrefen.CWW.DiscoveryDb.Entities.TList<ProtocolSupportedSysObjectIDs> entityCollection, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");

			if (!entityCollection.IsValid)
			{
				// No error text is gathered from the items here, unlike the other collection
				// methods.
				throw new EntityNotValidException(entityCollection, "DeepSave");
			}

			bool result = false;
			TransactionManager transactionManager = null;
			try
			{
				bool localTransaction = ConnectionScope.Current.HasTransaction;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();

				// All items and their children are saved under one transaction, so a failure rolls
				// back every item, not only the one that failed.
				result = ConnectionScope.Current.DataProvider.ProtocolSupportedSysObjectIDsProvider.DeepSave(transactionManager, entityCollection, deepSaveType, childTypes);

				if (!localTransaction && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}
			}
			catch (System.Exception exp)
			{
				if (transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}

				if (DomainUtil.HandleException(exp, layerExceptionPolicy))
				{
					throw;
				}		
			}
			return result;
		}
		#endregion
		
		#endregion Custom Methods...
	} // End class
} // End namespace
