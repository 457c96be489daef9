#pragma warning disable 1591

using System;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;

namespace Obrefen.CWW.DiscoveryDb.Services
{
	
	///<summary>
	/// An component part of a software application.
	/// This class inherits from abstract base class <see cref='ServiceBase'/>
	///</summary>
	/// <remark>
	/// The data returned from a service does not contain it's related data (recursive deep loading). 
	/// If you want to get the related child entities, you need to use the DeepLoadByX method.	
	/// For example, if you use the GetByCustomerId() method, you need to call the overloaded
	/// version DeepLoadByCustomerId() with a DeepLoadBehaviorKey.DeepLoad DeepLoadKey to populate the data.
	/// How to use... <example>
	/// Type sample = new Type();
	/// sample.Name = "Assign Value";
	/// DataRepository.SampleProvider.DeepLoad(sample);
	/// </example> 
	/// How to api	<example>
	/// using System; 
	/// using System.Configuration;
	/// using System.Collections;
	/// using System.Web;
	/// using System.Web.Security;
	/// using System.Web.UI;
	/// using System.Web.UI.WebControls;
	/// using System.Web.UI.WebControls.WebParts;
	/// using System.Web.UI.HtmlControls;
	/// using Obrefen.CWW.DiscoveryDb.Services;
	/// using Obrefen.CWW.DiscoveryDb.Entities;
	/// </example>
	/// </remark>
	[System.ComponentModel.DataObject]
	[System.CLSCompliant(true)]
	public class XcmDevDetailTableServiceBase : ServiceBase<XcmDevDetailTable, XcmDevDetailTableKey>
	{
		#region Factory Methods
		/// <summary>
		/// Creates a new <see cref="XcmDevDetailTable"/> instance.
		/// </summary>
		/// <param name="discoveryDataFK"></param>
		/// <param name="xcmDevDetail_Desc"></param>
		/// <param name="xcmDevDetail_Max"></param>
		/// <param name="xcmDevDetail_Cur"></param>
		/// <param name="xcmDevDetail_Eol"></param>
		/// <param name="xcmDevDetail_PollTime"></param>
		/// <param name="xcmDevDetail_Unit"></param>
		/// <returns>An instance of <see cref="XcmDevDetailTable"/> <see cref="Entity"/>.</returns>
		public static XcmDevDetailTable CreateXcmDevDetailTable(System.Int32 discoveryDataFK, System.String xcmDevDetail_Desc, System.Nullable<System.Int64> xcmDevDetail_Max, System.Nullable<System.Int64> xcmDevDetail_Cur, System.Nullable<System.Int64> xcmDevDetail_Eol, System.Nullable<System.DateTime> xcmDevDetail_PollTime, System.Nullable<System.Int32> xcmDevDetail_Unit)
		{
			// Only the fields passed in are set here. XcmDevDetail_Id is left at its default, and
			// nothing is written to the database until Insert or Save is called.
			XcmDevDetailTable entity = new XcmDevDetailTable();
			entity.DiscoveryDataFK = discoveryDataFK;
			entity.XcmDevDetail_Desc = xcmDevDetail_Desc;
			entity.XcmDevDetail_Max = xcmDevDetail_Max;
			entity.XcmDevDetail_Cur = xcmDevDetail_Cur;
			entity.XcmDevDetail_Eol = xcmDevDetail_Eol;
			entity.XcmDevDetail_PollTime = xcmDevDetail_PollTime;
			entity.XcmDevDetail_Unit = xcmDevDetail_Unit;
			return entity;
		}
		#endregion Factory Methods

		#region Security Context
		
		/// <summary>
		/// This context is static, so every instance of this service and of its subclasses shares
		/// the same authorization context for XcmDevDetailTable.
		/// </summary>
		private static SecurityContext<XcmDevDetailTable> securityContext = new SecurityContext<XcmDevDetailTable>();
		
		public static SecurityContext<XcmDevDetailTable> SecurityContext
		{
			get { return securityContext; }
		}
		
		#endregion Security Context
		
		#region Custom Methods

		
		///<summary>
		///	Gets a list of items from the underlying datasource.
		/// </summary>
		/// <remarks>
		/// Use this method sparingly. Consider using one of the Find() methods 
		/// so that you can specify filtration and sort criteria is needed. 
		/// </remarks>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select)]
		virtual public TList<XcmDevDetailTable> GetByDiscoveryDataFK(System.Int32 discoveryDataFK)
		{
			// The -1 start value is overwritten by the out parameter. Callers of this overload
			// never see the total count.
			int count = -1;
			// This overload pages from row 0 with a cap of defaultMaxRecords (10000). If 12000
			// rows match the key, only the first 10000 come back through this overload.
			return GetByDiscoveryDataFK(discoveryDataFK, 0, defaultMaxRecords, out count);
		}

		///<summary>
		///	Gets a list of items from the underlying datasource.
		/// </summary>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select)]
		virtual public TList<XcmDevDetailTable> GetByDiscoveryDataFK(System.Int32 discoveryDataFK, int start, int pageLength,out int totalCount)
		{
			// Authorization is checked before any transaction is opened, so no connection work
			// happens ahead of this check.
			SecurityContext.IsAuthorized("GetByDiscoveryDataFK");

			TList<XcmDevDetailTable> rows = null;
			// Assigned before the try block so the out parameter always has a value. If the
			// provider call throws and the exception is not rethrown, the caller gets -1 and a
			// null list.
			totalCount = -1;
			TransactionManager transactionManager = null;
			try
			{
				// Reads pass noTranByDefault (false) here. Writes call the parameterless overload
				// instead. This read never commits, because no Commit call follows it.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// The provider result is copied into a new TList rather than returned as is.
				rows = new TList<XcmDevDetailTable>(ConnectionScope.Current.DataProvider.XcmDevDetailTableProvider.GetByDiscoveryDataFK(transactionManager, discoveryDataFK, start, pageLength, out totalCount));
			}
			catch (Exception ex)
			{
				// Rollback runs only on a transaction that is still open. It also runs when the
				// transaction belongs to an outer caller, so a failed read here undoes that
				// caller's pending work too.
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				// The named exception policy decides the outcome. When it returns true, the bare
				// throw rethrows the original exception with its stack intact. When it returns
				// false, the exception is swallowed and the method falls through with its default
				// results.
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
				{
					throw;
				}
			}
			// This is null when the provider call failed and the policy swallowed the exception.
			return rows;			
		}
		
		///<summary>
		///	Returns an <see cref="XcmDevDetailTable"/> instance based on the key.
		/// </summary>
		/// <remarks>
		/// DeepLoad will not be performed on any child properties. 
		/// </remarks>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select)]
		public  override XcmDevDetailTable Get(XcmDevDetailTableKey key)
		{
			// Only XcmDevDetail_Id is read from the key, so the key must not be null.
			return GetByXcmDevDetail_Id(key.XcmDevDetail_Id);
		}
			
		///<summary>
		///	Returns an <see cref="XcmDevDetailTable"/> instance based on the primary key <i>XcmDevDetail_Id</i>.
		/// </summary>
		/// <remarks>
		/// DeepLoad will not be performed on any child properties. 
		/// </remarks>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select)]
		virtual public XcmDevDetailTable GetByXcmDevDetail_Id(System.Int32 xcmDevDetail_Id)
		{
			int count = -1;
			// This goes through the paged overload with start 0 and the 10000-row cap. The total
			// count is discarded.
			return GetByXcmDevDetail_Id(xcmDevDetail_Id, 0, defaultMaxRecords, out count);
		}
			
		///<summary>
		///	Returns an <see cref="XcmDevDetailTable"/> instance based on the primary key <i>XcmDevDetail_Id</i>.
		/// </summary>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select)]
		virtual public XcmDevDetailTable GetByXcmDevDetail_Id(System.Int32 xcmDevDetail_Id, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByXcmDevDetail_Id");
						
			// The -1 and the null entity are what the caller sees when the lookup fails and the
			// exception is not rethrown.
			totalCount = -1;
			XcmDevDetailTable entity = null;
			TransactionManager transactionManager = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				entity = ConnectionScope.Current.DataProvider.XcmDevDetailTableProvider.GetByXcmDevDetail_Id(transactionManager, xcmDevDetail_Id, start, pageLength, out totalCount);
			}
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
				{
					throw;
				}
			}
			// This is null either when no row has this id or when an error was swallowed. Callers
			// cannot tell the two cases apart from this value.
			return entity;
		}
		#endregion
		#region Standard Method
		
		///<summary>
		///	Gets all items.
		/// </summary>
		public override TList<XcmDevDetailTable> GetAll()
		{
			int count = -1;
			// Despite the name, this returns at most defaultMaxRecords (10000) rows, starting at
			// row 0.
			return GetAll(0, defaultMaxRecords, out count);
		}
		
		///<summary>
		///	Gets all items.
		/// </summary>
		public virtual TList<XcmDevDetailTable> GetAll(int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetAll");

			TList<XcmDevDetailTable> rows = null;
			totalCount = -1;
			TransactionManager transactionManager = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// Unlike GetByDiscoveryDataFK, the provider's list is returned directly, without a
				// copy.
				rows = ConnectionScope.Current.DataProvider.XcmDevDetailTableProvider.GetAll(transactionManager, start, pageLength, out totalCount);
			}
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
				{
					throw;
				}
			}
			return rows;
		}

		///<summary>
		///	Gets paged items
		/// </summary>
		public virtual TList<XcmDevDetailTable> GetPaged(out int totalCount)
		{
			// Null filter and null order are passed through to the provider, which decides how
			// unfiltered and unordered pages are built.
			return GetPaged(null, null, 0, defaultMaxRecords, out totalCount);
		}

		///<summary>
		///	Gets paged items
		/// </summary>
		public virtual TList<XcmDevDetailTable> GetPaged(int start, int pageLength, out int totalCount)
		{
			// Same as the filtered overload, with no where clause and no order by.
			return GetPaged(null, null, start, pageLength, out totalCount);
		}

		///<summary>
		///	Gets a page of item
		///</summary>
		///<param name="whereClause">The methods filters data. </param>
		///<param name="orderBy">The methods orders the data.</param>
		///<param name="start">Identifies the first index of the item to return.</param>
		///<param name="pageLength">Number of items to return.</param>
		///<param name="totalCount">Out parameter that returns total number of items.</param> 
		/// <remarks>
		/// The data returned from a service does <b>not</b> contain it's related child data (recursive deep loading). 
		/// If you want to get the related child entities, you need to use one of the overloaded
		/// DeepLoad or DeepLoadAll methods.
		/// </remarks>
		public override TList<XcmDevDetailTable> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{		
			SecurityContext.IsAuthorized("GetPaged");
			
			TList<XcmDevDetailTable> results = null;
			totalCount = -1;
			TransactionManager transactionManager = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);				
				// whereClause and orderBy go to the provider as plain strings. Any value that
				// reaches them must already be in the form the provider expects.
				results = ConnectionScope.Current.DataProvider.XcmDevDetailTableProvider.GetPaged(transactionManager, whereClause, orderBy, start, pageLength, out totalCount);
			}
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
				{
					throw;
				}
			}
			return results;
		}

		///<summary>
		///	Retrieving total item count
		///</summary>
		///<param name="whereClause"></param>
		///<param name="totalCount"></param>
		///<remarks>
		/// The data returned from a service does <b>not</b> contain it's related child data (recursive deep loading). 
		/// If you want to get the related child entities, you need to use one of the overloaded
		/// DeepLoad or DeepLoadAll methods.
		///</remarks>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// This fetches a full page of up to 10000 rows just to obtain the count, and then
			// discards the rows. The count reflects the whole filter, not the page size.
			this.GetPaged(whereClause, null, 0, defaultMaxRecords,  out totalCount);
			// This is -1 when the fetch failed and the exception was swallowed.
			return totalCount;
		}

		///<summary>
		///	Finds items based on a filter. 
		/// </summary>
		/// <param name="whereClause">Specifies the filter used to retrieve the data.</param>
		/// <remarks>
		/// The data returned from a service does <b>not</b> contain it's related child data (recursive deep loading). 
		/// If you want to get the related child entities, you need to use one of the overloaded
		/// DeepLoad or DeepLoadAll methods.
		/// </remarks>
		virtual public TList<XcmDevDetailTable> Find(string whereClause)
		{
			int count = -1;
			// The string-filter overload starts at row 0 with the 10000-row cap. The total is
			// discarded.
			return Find(whereClause, 0, defaultMaxRecords, out count);
		}
		
		///<summary>
		///	Finds items based on a specified find filter condition and retrieves a specified number of items starting at the specified index. 
		/// </summary>
		/// <param name="whereClause">Specifies the find filter condition used to retrieve the data.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Out parameter to get total records for query</param>
		/// <remarks>
		/// The data returned from a service does <b>not</b> contain it's related child data (recursive deep loading). 
		/// If you want to get the related child entities, you need to use one of the overloaded
		/// DeepLoad or DeepLoadAll methods.
		/// Use this method sparingly. Consider using one of the Find() methods 
		/// so that you can specify filtration and sort criteria is needed. 
		/// </remarks>
		public override TList<XcmDevDetailTable> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("Find");
			
			TList<XcmDevDetailTable> results = null;
			totalCount = -1;
			TransactionManager transactionManager = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);				
				results = ConnectionScope.Current.DataProvider.XcmDevDetailTableProvider.Find(transactionManager, whereClause, start, pageLength, out totalCount);
			}
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
				{
					throw;
				}
			}
			return results;
		}
		
		///<summary>
		///	Finds items based on a specified find filter condition and sorting. 
		/// </summary>
		///<param name="parameters">An array of SqlFilterParameter objects that encapsulates information specifying the criteria filter.</param>
		/// <remarks>
		/// The data returned from a service does <b>not</b> contain it's related child data (recursive deep loading). 
		/// If you want to get the related child entities, you need to use one of the overloaded
		/// DeepLoad or DeepLoadAll methods.
		/// Use this method sparingly. Consider using one of the Find() methods 
		/// so that you can specify filtration and sort criteria is needed. 
		/// </remarks>
		virtual public TList<XcmDevDetailTable> Find(SqlFilterParameterCollection parameters)
		{
			// A null orderBy leaves the ordering to the provider.
			return Find(parameters, null);
		}
		
		///<summary>
		///	Finds items based on a specified find filter condition and sorting. 
		/// </summary>
		/// <param name="parameters">Specifies the find filter condition used to retrieve the data.</param>
		/// <param name="orderBy">Specifies the filter used to order by the data.</param>
		/// <remarks>
		/// The data returned from a service does <b>not</b> contain it's related child data (recursive deep loading). 
		/// If you want to get the related child entities, you need to use one of the overloaded
		/// DeepLoad or DeepLoadAll methods.
		/// Use this method sparingly. Consider using one of the Find() methods 
		/// so that you can specify filtration and sort criteria is needed. 
		/// </remarks>
		virtual public TList<XcmDevDetailTable> Find(SqlFilterParameterCollection parameters, string orderBy)
		{
			// This starts at 0 rather than -1, but the called overload overwrites it in every
			// path.
			int count = 0;
			return Find(parameters, orderBy, 0, defaultMaxRecords, out count);
		}

		///<summary>
		///	Finds items based on a specified find filter condition, sorting criteria, and paging
		/// </summary>
		///<param name="parameters">An array of SqlFilterParameter objects that encapsulates information specifying the criteria filter.</param>
		///<param name="orderBy">Specifies the filter used to order by the data.</param>
		///<param name="start">Started Row</param>
		///<param name="pageLength">Length of Page</param>
		///<param name="count">Total Records for Query</param>
		/// <remarks>
		/// The data returned from a service does <b>not</b> contain it's related child data (recursive deep loading). 
		/// If you want to get the related child entities, you need to use one of the overloaded
		/// DeepLoad or DeepLoadAll methods.
		/// Use this method sparingly. Consider using one of the Find() methods 
		/// so that you can specify filtration and sort criteria is needed. 
		/// </remarks>
		virtual public TList<XcmDevDetailTable> Find(SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SecurityContext.IsAuthorized("Find");
			
			TransactionManager transactionManager = null;
			TList<XcmDevDetailTable> results = null;
			// Here -1 marks a failed query when the exception is not rethrown.
			count = -1;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);				
				results = ConnectionScope.Current.DataProvider.XcmDevDetailTableProvider.Find(transactionManager, parameters, orderBy, start, pageLength, out count);
			}
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
				{
					throw;
				}
			}
			return results;
		}
		
		///<summary>
		///	Inserts a <see cref="XcmDevDetailTable"/> instance.
		/// </summary>
		/// <remarks>
		/// After the <see cref="SqlXcmDevDetailTableProvider.Insert(Obrefen.CWW.DiscoveryDb.Data.TransactionManager, Obrefen.CWW.DiscoveryDb.Entities.XcmDevDetailTable)"/> completes, it does an additional
		///	select to get any database default values. 
		/// </remarks>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Insert)]
		public override bool Insert(XcmDevDetailTable entity)
		{
			SecurityContext.IsAuthorized("Insert");
			
			// Validation happens before any transaction is opened, so an invalid entity causes no
			// database work. The exception carries the entity's own error text.
			if (!entity.IsValid) 
			{
				throw new EntityNotValidException(entity, "Insert", entity.Error);
			}
			
			TransactionManager transactionManager = null;
			bool retResult = false;			
			try
			{
				// Whether a transaction already existed is captured before
				// ValidateOrCreateTransaction runs. This method therefore commits only a
				// transaction that it opened itself. A caller's outer transaction is left for that
				// caller to commit. Moving this line below the next one would make every call look
				// nested, and nothing would ever be committed.
				bool isTransaction = ConnectionScope.Current.HasTransaction;

				// Writes use the overload without noTranByDefault, so they always run inside a
				// transaction.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				retResult = ConnectionScope.Current.DataProvider.XcmDevDetailTableProvider.Insert(transactionManager, entity);

				// This commit is skipped when an outer transaction is active. In that case the
				// insert becomes durable only when the outer owner commits.
				if (!isTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
				{
					throw;
				}
			}
			
			// This is false when the insert failed and the exception was swallowed by the policy.
			return retResult;			
		}		
		
		///<summary>
		///	Saves a collection of <see cref="XcmDevDetailTable"/> instance.
		/// </summary>
		/// <remarks>
		/// After the <see cref="SqlXcmDevDetailTableProvider.Insert(Obrefen.CWW.DiscoveryDb.Data.TransactionManager, Obrefen.CWW.DiscoveryDb.Entities.XcmDevDetailTable)"/> completes, it does an additional
		///	select to get any database default values. 
		/// </remarks>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Insert)]
		virtual public TList<XcmDevDetailTable> Insert(TList<XcmDevDetailTable> entityCollection)
		{
			SecurityContext.IsAuthorized("Insert");
			
			// The whole list is validated as one unit. A single invalid item rejects the entire
			// list before any row is written, and the error text is gathered from every item.
			if (!entityCollection.IsValid) 
			{
				throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList(entityCollection));
			}
			
			TransactionManager transactionManager = null;
			try
			{
				bool isTransaction = ConnectionScope.Current.HasTransaction;

				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				// The provider's return value is not used here. The items are inserted in the same
				// list the caller passed in.
				ConnectionScope.Current.DataProvider.XcmDevDetailTableProvider.Insert(transactionManager, entityCollection);

				// All rows in the list share one transaction. When this method owns the
				// transaction, they commit together or the catch block rolls them back together.
				if (!isTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
				{
					throw;
				}
			}
			// The same list instance is returned, even when the insert failed and the exception
			// was swallowed. Reaching this line does not prove the insert succeeded.
			return entityCollection;
		}
		
		///<summary>
		///	Updates an existing record. Updates all fields based on the supplied values in the Entity.
		/// </summary>
		/// <remarks>
		/// To update a subset of the fields, use the Find() method to get a subset
		/// of the fields using an SQL Where clause and then update and save changes.
		/// </remarks>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update)]
		public override bool Update(XcmDevDetailTable entity)
		{
			SecurityContext.IsAuthorized("Update");
			
			// Validation happens before any transaction is opened, so an invalid entity never
			// reaches the database.
			if (!entity.IsValid) 
			{
				throw new EntityNotValidException(entity, "Update", entity.Error);
			}
			
			TransactionManager transactionManager = null;
			bool retResult = false;			
			try
			{
				// This records whether a transaction existed before this call. The commit below
				// applies only to a transaction this method opened.
				bool isTransaction = ConnectionScope.Current.HasTransaction;

				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				// As the summary states, every field of the entity is written.
				retResult = ConnectionScope.Current.DataProvider.XcmDevDetailTableProvider.Update(transactionManager, entity);

				if (!isTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
				{
					throw;
				}
			}
			
			// This is false when the update failed or an error was swallowed.
			return retResult;			
		}
		
		///<summary>
		///	Updates a list of <see cref="XcmDevDetailTable"/>.
		/// </summary>
		/// <remarks>
		/// To update a subset of the fields, use the Find() method to get a subset
		/// of the fields using an SQL Where clause and then update and save changes.
		/// </remarks>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update)]
		virtual public TList<XcmDevDetailTable> Update(TList<XcmDevDetailTable> entityCollection)
		{
			SecurityContext.IsAuthorized("Update");
			
			// One invalid item rejects the whole list before any write.
			if (!entityCollection.IsValid) 
			{
				throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList(entityCollection));
			}
			
			TransactionManager transactionManager = null;
			try
			{
				bool isTransaction = ConnectionScope.Current.HasTransaction;

				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				// The provider's return value is ignored. The caller's list is returned as is.
				ConnectionScope.Current.DataProvider.XcmDevDetailTableProvider.Update(transactionManager, entityCollection);

				if (!isTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
				{
					throw;
				}
			}
			
			// The same list is returned whether or not the update succeeded, when exceptions are
			// swallowed.
			return entityCollection;
		}
		
		
		///<summary>
		///	Save changes to Database.
		/// </summary>
		/// <remarks>
		///	If the <i>entity.XcmDevDetail_Id</i> is 0 it will be inserted; otherwise it is updated.
		///	Using <i>Save</i> is not the recommended way to <i>Insert</i> and <i>Update</i> data from the Database.
		/// </remarks>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update)]	
		public override XcmDevDetailTable Save(XcmDevDetailTable entity)
		{		
			SecurityContext.IsAuthorized("Save");
						
			// The entity is checked before the provider chooses between insert and update.
			if (!entity.IsValid) 
			{
				throw new EntityNotValidException(entity, "Save", entity.Error);
			}
			
			TransactionManager transactionManager = null;
			try
			{
				bool isTransaction = ConnectionScope.Current.HasTransaction;

				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				// The provider decides between insert and update. The returned entity is the same
				// instance that was passed in.
				ConnectionScope.Current.DataProvider.XcmDevDetailTableProvider.Save(transactionManager, entity);
					
				// This commits only when this call opened the transaction.
				if (!isTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
				{
					throw;
				}
			}
			// This is the caller's own instance, returned even when the save failed and the error
			// was swallowed.
			return entity;		
		}

		///<summary>
		///	Save changes to Database.
		/// </summary>
		/// <remarks>
		///	All entities with <i>XcmDevDetail_Id</i> set to 0 will be inserted; otherwise it is updated.
		///	Using <i>Save</i> is not the recommended way to <i>Insert</i> and <i>Update</i> data from the Database.
		/// </remarks>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update)]										
		virtual public TList<XcmDevDetailTable> Save(TList<XcmDevDetailTable> entityCollection)
		{			
			SecurityContext.IsAuthorized("Save");

			// One invalid item blocks the save for the whole list.
			if (!entityCollection.IsValid) 
			{
				throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList(entityCollection));
			}
			
			TransactionManager transactionManager = null;
			try
			{
				bool isTransaction = ConnectionScope.Current.HasTransaction;

				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				// The list is saved in one transaction, so mixed inserts and updates succeed or
				// roll back together when this method owns the transaction.
				ConnectionScope.Current.DataProvider.XcmDevDetailTableProvider.Save(transactionManager, entityCollection);

				if (!isTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
				{
					throw;
				}
			}
			return entityCollection;		
		}
		
		///<summary>	
		///	Deletes a <see cref="XcmDevDetailTable"/> instance.
		///</summary>
		/// <param name="entity">A <see cref="XcmDevDetailTable"/> instance.</param>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Delete)]		
		public override bool Delete(XcmDevDetailTable entity)
		{
			SecurityContext.IsAuthorized("Delete");
			
			// Validation also runs before a delete. An entity that fails its rules cannot be
			// deleted through this overload. The id overload below does not validate.
			if (!entity.IsValid) 
			{
				throw new EntityNotValidException(entity, "Delete", entity.Error);
			}
			
			TransactionManager transactionManager = null;
			bool retResult = false;			
			try
			{
				bool isTransaction = ConnectionScope.Current.HasTransaction;

				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				// This is false when the delete failed and the error was swallowed.
				retResult = ConnectionScope.Current.DataProvider.XcmDevDetailTableProvider.Delete(transactionManager, entity);
				
				if (!isTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
				{
					throw;
				}
			}
			return retResult;			
		}	

		///<summary>
		///	Deletes a list of <see cref="XcmDevDetailTable"/> instances.
		///</summary>
		/// <param name="entityCollection">A list of <see cref="XcmDevDetailTable"/> instances to delete</param>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Delete)]		
		virtual public TList<XcmDevDetailTable> Delete(TList<XcmDevDetailTable> entityCollection)
		{
			SecurityContext.IsAuthorized("Delete");
			
			// One invalid item blocks deletion of the whole list.
			if (!entityCollection.IsValid) 
			{
				throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList(entityCollection));
			}
			
			TransactionManager transactionManager = null;
			try
			{
				bool isTransaction = ConnectionScope.Current.HasTransaction;

				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				ConnectionScope.Current.DataProvider.XcmDevDetailTableProvider.Delete(transactionManager, entityCollection);

				// All deletes share one transaction, so they commit or roll back together when
				// this method owns it.
				if (!isTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
				{
					throw;
				}
			}
			// The returned list is the caller's own list.
			return entityCollection;			
		}

		///<summary>
		///	Deletes a <see cref="XcmDevDetailTable"/> instance.
		///</summary>
		///<param name="key">The unique identifier of the row to delete.</param>
		public bool Delete(XcmDevDetailTableKey key)
		{
			// Only the key's id is used, and the key must not be null.
			return Delete(key.XcmDevDetail_Id);
		}

		///<summary>
		///	Deletes a row from the DataSource.
		///</summary>
		///<param name="xcmDevDetail_Id">. Primary Key.</param>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Delete)]
		virtual public bool Delete(System.Int32 xcmDevDetail_Id)
		{
			// No entity is available here, so no validation is done. Only the authorization check
			// guards this delete.
			SecurityContext.IsAuthorized("Delete");
			
			bool retResult = false;
			TransactionManager transactionManager = null;
			try
			{
				bool isTransaction = ConnectionScope.Current.HasTransaction;

				transactionManager = ConnectionScope.ValidateOrCreateTransaction();				
				// The result reflects what the provider reports for this id.
				retResult = ConnectionScope.Current.DataProvider.XcmDevDetailTableProvider.Delete(transactionManager, xcmDevDetail_Id);

				if (!isTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
				{
					throw;
				}
			}
			
			return retResult;			
		}
		
		#endregion
	
		#region DeepLoad Methods
		///<summary>
		///	Deep Loads the <see cref="XcmDevDetailTable"/> object.
		///</summary>
		///<param name="xcmDevDetail_Id">. Primary Key.</param>
		///<param name="deep">Load all nested child properties when set to 'true'.</param>
		///<param name="deepLoadType">The <see cref="Type">Type</see> of <see cref="DeepLoadType"/>.</param>
		///<param name="childTypes">Type array to exclude from deep loading</param>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select)]
		virtual public XcmDevDetailTable DeepLoadByXcmDevDetail_Id(int xcmDevDetail_Id, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoadByXcmDevDetail_Id");
			
			bool isTransaction = ConnectionScope.Current.HasTransaction;

			// find the entity
			XcmDevDetailTable entity = GetByXcmDevDetail_Id(xcmDevDetail_Id);
			// DeepLoad is skipped when no row matches the id or when the lookup error was
			// swallowed. In either case null is returned.
			if (entity != null)
			{
				// A second authorization check, "DeepLoad", runs inside this call in addition to
				// "DeepLoadByXcmDevDetail_Id".
				DeepLoad(entity, deep, deepLoadType, childTypes);
			}
			return entity;
		}

		///<summary>
		///	Deep Loads the <see cref="XcmDevDetailTable"/> object.
		///</summary>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select)]
		virtual public void DeepLoad(XcmDevDetailTable entity)
		{
			// With deep set to false and no child types listed, only the immediate related data is
			// requested.
			DeepLoad(entity, false, DeepLoadType.IncludeChildren, Type.EmptyTypes); 
		}

		///<summary>
		///	Deep Loads the <see cref="XcmDevDetailTable"/> object.
		///</summary>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select)]
		virtual public void DeepLoad(XcmDevDetailTable entity, bool deep)
		{
			DeepLoad(entity, deep, DeepLoadType.IncludeChildren, Type.EmptyTypes); 
		}

		///<summary>
		///	Deep Loads the <see cref="XcmDevDetailTable"/> object.
		///</summary>
		///<param name="entity">.<see cref="XcmDevDetailTable"/> instance.</param>
		///<param name="deep">Load all nested child properties when set to 'true'.</param>
		///<param name="deepLoadType">Method type of either exclusion or inclusion</param>
		///<param name="childTypes">Collection of child Entity <see cref="Type">Types</see> for load inclusion or exclusion</param>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select)]
		virtual public void DeepLoad(XcmDevDetailTable entity, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			// The entity is loaded in place. The method returns nothing, so callers read the
			// results from the entity they passed in.
			SecurityContext.IsAuthorized("DeepLoad");
			
			TransactionManager transactionManager = null;
			try
			{
				// This is a read transaction. No commit follows it, matching the other read
				// methods.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);				
				ConnectionScope.Current.DataProvider.XcmDevDetailTableProvider.DeepLoad(transactionManager, entity, deep, deepLoadType, childTypes);
			}
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
				{
					throw;
				}
			}
		}
		
		///<summary>
		///	Deep Loads a collection of <see cref="XcmDevDetailTable"/> objects.
		///</summary>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select)]
		virtual public void DeepLoad(TList<XcmDevDetailTable> entityCollection)
		{
			// This uses the defaults of a shallow load that includes children, with no child types
			// listed.
			DeepLoad(entityCollection, false, DeepLoadType.IncludeChildren, Type.EmptyTypes);
		}

		///<summary>
		///	Deep Loads a collection of <see cref="XcmDevDetailTable"/> objects.
		///</summary>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select)]
		virtual public void DeepLoad(TList<XcmDevDetailTable> entityCollection, bool deep)
		{
			DeepLoad(entityCollection, deep, DeepLoadType.IncludeChildren, Type.EmptyTypes);
		}

		///<summary>
		///	Deep Loads the <see cref="System.Collections.Generic.List{XcmDevDetailTable}"/> object with criteria based of the child 
		///	Type property collection.
		///</summary>
		///<param name="entityCollection"><see cref="TList{XcmDevDetailTable}"/> instance.</param>
		///<param name="deep">Load all nested child properties when set to 'true'.</param>
		///<param name="deepLoadType">Method type of either exclusion or inclusion</param>
		///<param name="childTypes">Collection of child Entity <see cref="Type">Types</see> for load inclusion or exclusion.</param>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, false)]
		override public void DeepLoad(TList<XcmDevDetailTable> entityCollection, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
			
			TransactionManager transactionManager = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);				
				// Every entity in the list is filled in place within a single transaction.
				ConnectionScope.Current.DataProvider.XcmDevDetailTableProvider.DeepLoad(transactionManager, entityCollection, deep, deepLoadType, childTypes);
			}
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
				{
					throw;
				}
			}
		}
		#endregion
		
		#region DeepSave Methods

		/// <summary>
		/// Deep Save the entire object graph of the <see cref="Obrefen.CWW.DiscoveryDb.Entities.XcmDevDetailTable"/> instance.
		/// </summary>			
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update)]
		public override bool DeepSave(Obrefen.CWW.DiscoveryDb.Entities.XcmDevDetailTable entity)
		{
			// DeepSave runs with IncludeChildren and an empty type list.
			return DeepSave(entity, DeepSaveType.IncludeChildren, Type.EmptyTypes);
		}	
	
		/// <summary>
		/// Deep Save the all of the <see cref="Obrefen.CWW.DiscoveryDb.Entities.XcmDevDetailTable"/> instance in the collection.
		/// </summary>			
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update)]
		public virtual bool DeepSave(TList<Obrefen.CWW.DiscoveryDb.Entities.XcmDevDetailTable> entityCollection)
		{
			return DeepSave(entityCollection, DeepSaveType.IncludeChildren, Type.EmptyTypes);
		}					
		
		/// <summary>
		/// Deep Save the <see cref="Obrefen.CWW.DiscoveryDb.Entities.XcmDevDetailTable"/> instance.
		/// </summary>
		/// <param name="entity">A <see cref="Obrefen.CWW.DiscoveryDb.Entities.XcmDevDetailTable"/> instance</param>
		/// <param name="deepSaveType">Specifies which embedded objects to save</param>
		/// <param name="childTypes">Collection of types that are children of <see cref="Obrefen.CWW.DiscoveryDb.Entities.XcmDevDetailTable"/></param>
		/// <returns>Returns true on success</returns>							
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update)]
		public override bool DeepSave(Obrefen.CWW.DiscoveryDb.Entities.XcmDevDetailTable entity, DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			
			// Unlike Insert and Save, the validation exception here carries no error text.
			if (!entity.IsValid) 
			{
				throw new EntityNotValidException(entity, "DeepSave");
			}
			
			bool retResult = false;
			TransactionManager transactionManager = null;
			try
			{
				// This is captured before the transaction is created, so only a transaction opened
				// here is committed below.
				bool isTransaction = ConnectionScope.Current.HasTransaction;

				transactionManager = ConnectionScope.ValidateOrCreateTransaction();				
				// The entity and the related objects chosen by deepSaveType and childTypes are
				// saved in one transaction. If any part fails, the catch block rolls back all of
				// them.
				retResult = ConnectionScope.Current.DataProvider.XcmDevDetailTableProvider.DeepSave(transactionManager, entity, deepSaveType, childTypes); 

				if (!isTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
				{
					throw;
				}
			}
			// This is false on failure when the policy swallows the exception.
			return retResult;
		}		

		/// <summary>
		/// Deep Save the <see cref="TList{XcmDevDetailTable}"/> instance.
		/// </summary>
		/// <param name="entityCollection">A <see cref="Obrefen.CWW.DiscoveryDb.Entities.TList{XcmDevDetailTable}"/> instance</param>
		/// <param name="deepSaveType">Specifies  which embedded objects to save</param>
		/// <param name="childTypes">Collection of types that are children of <see cref="Obrefen.CWW.DiscoveryDb.Entities.XcmDevDetailTable"/></param>
		/// <returns></returns>						
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update)]
		public override bool DeepSave(TList<XcmDevDetailTable> entityCollection, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			
			// One invalid item rejects the whole list, and no error text is attached.
			if (!entityCollection.IsValid) 
			{
				throw new EntityNotValidException(entityCollection, "DeepSave");
			}

			bool retResult = false;
			TransactionManager transactionManager = null;
			try
			{
				bool isTransaction = ConnectionScope.Current.HasTransaction;

				transactionManager = ConnectionScope.ValidateOrCreateTransaction();				
				// The whole graph of every item in the list is saved under one transaction.
				retResult = ConnectionScope.Current.DataProvider.XcmDevDetailTableProvider.DeepSave(transactionManager, entityCollection, deepSaveType, childTypes); 

				if (!isTransaction && transactionManager != null && transactionManager.IsOpen) transactionManager.Commit();
			}
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen) transactionManager.Rollback();
				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
				{
					throw;
				}
			}
			return retResult;
		}	
	
		#endregion
		
		#region Helper Functions
		
		/// <summary>
		/// This is the Enterprise Library exception-handling policy name passed with every caught
		/// exception. Its configuration decides whether errors are rethrown or swallowed.
		/// </summary>
		static private readonly string layerExceptionPolicy = "NoneExceptionPolicy";
		
		/// <summary>
		/// This is passed to ValidateOrCreateTransaction by all read methods. Writes do not use it.
		/// </summary>
		static private readonly bool noTranByDefault = false;
		
		/// <summary>
		/// This is the row cap for every overload that takes no paging arguments. Changing it
		/// changes how many rows GetAll, Find and GetTotalItems fetch.
		/// </summary>
		static private readonly int defaultMaxRecords = 10000;
		
		#endregion Helper Functions
			
	} // end class
} // end namespace
#pragma warning restore 1591
