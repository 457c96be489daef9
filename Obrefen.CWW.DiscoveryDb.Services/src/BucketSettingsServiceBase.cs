using System;
using System.Data;
using System.Data.Common;
using Entities=Obrefen.CWW.DiscoveryDb.Entities;
using Data=Obrefen.CWW.DiscoveryDb.Data;

namespace Obrefen.CWW.DiscoveryDb.Services
{	
	///<summary>
	/// This class is the base class for any service that works on a <see cref="Entities.BucketSettings"/> object.
	///</summary>
	[System.ComponentModel.DataObject]
	[CLSCompliant(true)]
	public class BucketSettingsServiceBase : ServiceBase<Entities.BucketSettings, Entities.BucketSettingsKey>
	{	
		#region Methods

		///<summary>
		/// Creates a new <see cref="Entities.BucketSettings"/> object.
		///</summary>
		public static Entities.BucketSettings CreateBucketSettings(String name, Int32 maxGlobalThreads, Int32 maxDiscThreads, Int32 minDiscThreads, Int32 weight, Int32 maxItemsPerThread, Int32 maxGlobalItems, Int32 minItemsPerThread)
		{
			// No range checks are made here. Minimum and maximum thread or item values are not
			// compared to each other, so consistency is left to IsValid at write time.
			Entities.BucketSettings newInstance = new Entities.BucketSettings();
			newInstance.Name = name;
			newInstance.MaxGlobalThreads = maxGlobalThreads;
			newInstance.MaxDiscThreads = maxDiscThreads;
			newInstance.MinDiscThreads = minDiscThreads;
			newInstance.Weight = weight;
			newInstance.MaxItemsPerThread = maxItemsPerThread;
			newInstance.MaxGlobalItems = maxGlobalItems;
			newInstance.MinItemsPerThread = minItemsPerThread;
			return newInstance;
		}

		#region Security
		
		/// <summary>
		/// This is static, so one context is shared by every instance of this service and its
		/// subclasses in the process.
		/// </summary>
		private static SecurityContext<Entities.BucketSettings> securityContext = new SecurityContext<Entities.BucketSettings>();
		/// <summary>
		/// Security Context attached to the service
		/// </summary>
		/// <value>The security context.</value>
		public static SecurityContext<Entities.BucketSettings> SecurityContext
		{
			get { return securityContext; }
		}
		
		#endregion

		#region Get By Function (s)

		/// <summary>
		///		Gets a <see cref="Entities.BucketSettings"/> object from the DataSource based on its primary key values.
		/// </summary>
		/// <param name="key">.</param>
		/// <returns>A <see cref="Entities.BucketSettings"/> object.</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
		public override Entities.BucketSettings Get(Entities.BucketSettingsKey key)
		{	
			// A null key throws NullReferenceException here, before any security check or
			// transaction.
			return GetByName(key.Name);
		}

		/// <summary>
		///		Gets a <see cref="Entities.BucketSettings"/> object from the DataSource based on its unique constraint.
		/// </summary>
		/// <param name="name">.</param>
		/// <returns>A <see cref="Entities.BucketSettings"/> object.</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
		public virtual Entities.BucketSettings GetByName(System.String name)
		{
			// The initial value is never read; the out argument is overwritten by the paged
			// overload.
			int start = -1;
			return GetByName(name, 0, defaultMaxRecords, out start);
		}
		
		/// <summary>
		/// 	Gets a <see cref="Entities.BucketSettings"/> object from the DataSource based on its unique constraint.
		/// </summary>
		/// <remarks>You can provide paging details that limit the range of the underlying data items that need to be pulled back from the database.</remarks>
		/// <param name="name">.</param>
		/// <param name="start">Indicates the row number within the query result set to start reading from.</param>
		/// <param name="pageLength">Gets the number of rows to return.</param>
		/// <returns>A <see cref="Entities.BucketSettings"/> object.</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
		public virtual Entities.BucketSettings GetByName(System.String name, int start, int pageLength, out int totalCount)
		{
			#region Security Checking
			
			// Every public data method calls IsAuthorized with its own operation name first.
			// Overloads that delegate inherit the check of the method they call.
			SecurityContext.IsAuthorized("GetByName");
			
			#endregion
			// This is set before the try block so the out parameter is definitely assigned even
			// when the provider throws and the handler swallows the exception.
			totalCount = -1;
			Entities.BucketSettings entity = null;
			Data.TransactionManager tm = null;
			try
			{
				// The read path passes noTranByDefault while every write path calls the
				// parameterless overload, so reads and writes may enlist differently in the
				// ambient scope. Keep this argument in line with the other read methods.
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				// The lookup is by the unique name, so at most one entity is expected. A page
				// start other than 0 may skip it.
				entity = ConnectionScope.Current.DataProvider.BucketSettingsProvider.GetByName(tm, name, start, pageLength, out totalCount);
			}
			catch(Exception _ex)
			{
				// If the exception is swallowed, the method returns null and totalCount stays at
				// -1. A caller cannot tell that outcome apart from "no such name" without checking
				// both values.
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(_ex, layerExceptionPolicy)) throw;
			}
			return entity;
		}
		#endregion

		#region Fill All Function (s)

		/// <summary>
		/// 	Gets all <see cref="Entities.BucketSettings"/> objects.
		/// </summary>
		/// <returns>A list of <see cref="Entities.BucketSettings"/> objects.</returns>
		public override Entities.TList<Entities.BucketSettings> GetAll()
		{
			int count = -1;
			return GetAll(0, defaultMaxRecords, out count);
		}
				
		/// <summary>
		/// 	Gets all rows from the datasource.
		/// </summary>
		/// <returns>A list of <see cref="Entities.BucketSettings"/> objects.</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
		public virtual Entities.TList<Entities.BucketSettings> GetAll(int start, int pageLength, out int totalCount)
		{
			#region Security Checking
			
			SecurityContext.IsAuthorized("GetAll");
			
			#endregion
			
			Entities.TList<Entities.BucketSettings> entityList = null;
			totalCount = -1;
			Data.TransactionManager tm = null;
			
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				entityList = ConnectionScope.Current.DataProvider.BucketSettingsProvider.GetAll(tm, start, pageLength, out totalCount);
			}
			catch(Exception _ex)
			{
				// On a swallowed failure this returns null rather than an empty list, and
				// totalCount stays at -1.
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(_ex, layerExceptionPolicy)) throw;
			}
			return entityList;
		}
		#endregion

		#region GetPaged Function (s)

		/// <summary>
		/// 	Gets rows from the datasource with paging.
		/// </summary>
		/// <param name="totalCount">Gives the total count of the data that is in the datasource (For Paging Support.)</param>
		/// <returns>A list of <see cref="Entities.BucketSettings"/> objects.</returns>
		public virtual Entities.TList<Entities.BucketSettings> GetPaged(out int totalCount)
		{
			// Null whereClause and orderBy leave filtering and ordering to the provider, and the
			// row cap defaults to defaultMaxRecords.
			return GetPaged(null, null, 0, defaultMaxRecords, out totalCount);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource with paging.
		/// </summary>
		/// <param name="start">First record to indicate where to start from.</param>
		/// <param name="pageLength">Total number of rows to return.</param>
		/// <param name="totalCount">Gives the total count of the data that is in the datasource (For Paging Support.)</param>
		/// <returns>A list of <see cref="Entities.BucketSettings"/> objects.</returns>
		public virtual Entities.TList<Entities.BucketSettings> GetPaged(int start, int pageLength, out int totalCount)
		{
			return GetPaged(null, null, start, pageLength, out totalCount);
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the current criteria and with paging.
		/// </summary>
		/// <remarks>You can provide paging details that limit the range of the underlying data items that need to be pulled back from the database.</remarks>
		/// <param name="whereClause">The criteria string that is to be applied. This should be like a regular SqlQuery WHERE clause and should <b>not</b> include the WHERE itself.</param>
		/// <param name="orderBy">The string that specifies the order by clause. This should be like a regular SqlQuery ORDER BY clause and should <b>not</b> include the ORDER BY itself.</param>
		/// <param name="start">Indicates the row number within the query result set to start reading from.</param>
		/// <param name="pageLength">Gets the number of rows to return.</param>
		/// <param name="totalCount">When this method returns, contains the total number of rows that the executed query would have returned, had the SQL query not included a TOP clause.</param>
		/// <returns>A list of <see cref="Entities.BucketSettings"/> objects.</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
		public override Entities.TList<Entities.BucketSettings> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			#region Security Checking
			
			// GetTotalItems reaches this check too, so counting requires "GetPaged" permission.
			SecurityContext.IsAuthorized("GetPaged");
			
			#endregion
			
			Entities.TList<Entities.BucketSettings> entityList = null;
			totalCount = -1;
			Data.TransactionManager tm = null;
			
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				entityList = ConnectionScope.Current.DataProvider.BucketSettingsProvider.GetPaged(tm, whereClause, orderBy, start, pageLength, out totalCount);
			}
			catch(Exception _ex)
			{
				// On a swallowed failure this returns null rather than an empty list.
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(_ex, layerExceptionPolicy)) throw;
			}
			return entityList;
		}

		/// <summary>
		/// Gets the total items.
		/// </summary>
		/// <param name="whereClause">The where clause.</param>
		/// <param name="totalCount">The total count.</param>
		/// <returns></returns>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// This runs a full paged query, up to defaultMaxRecords rows, only to obtain the
			// count; the rows are discarded. The return value and the out parameter always hold
			// the same number.
			GetPaged(whereClause, null, 0, defaultMaxRecords, out totalCount);
			return totalCount;
		}

		#endregion

		#region Find By Function (s)	

		/// <summary>
		/// 	Finds rows from the datasource.
		/// </summary>
		/// <remarks>This function allows you to specify an unparsed WHERE clause. Since the <see cref="Find(String)"/> method is subject to SQL Injection, use this at your own risk.</remarks>
		/// <param name="whereClause">The criteria string that is to be applied. This should be like a regular SqlQuery WHERE clause and should <b>not</b> include the WHERE itself.</param>
		/// <returns>A <see cref="Entities.TList&lt;BucketSettings&gt;"/> instance.</returns>
		public virtual Entities.TList<Entities.BucketSettings> Find(string whereClause)
		{
			int count = -1;
			return Find(whereClause, 0, defaultMaxRecords, out count);
		}
				
		/// <summary>
		/// 	Finds rows from the datasource.
		/// </summary>
		/// <remarks>This function allows you to specify an unparsed WHERE clause. Since the <see cref="Find(String)"/> method is subject to SQL Injection, use this at your own risk.</remarks>
		/// <remarks>You can provide paging details that limit the range of the underlying data items that need to be pulled back from the database.</remarks>
		/// <param name="whereClause">The criteria string that is to be applied. This should be like a regular SqlQuery WHERE clause and should <b>not</b> include the WHERE itself.</param>
		/// <param name="start">Indicates the row number within the query result set to start reading from.</param>
		/// <param name="pageLength">Gets the number of rows to return.</param>
		/// <returns>A <see cref="Entities.TList&lt;BucketSettings&gt;"/> instance.</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
		public override Entities.TList<Entities.BucketSettings> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			#region Security Checking
			
			SecurityContext.IsAuthorized("Find");
			
			#endregion
			
			Entities.TList<Entities.BucketSettings> entityList = null;
			totalCount = -1;
			Data.TransactionManager tm = null;
			
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				// whereClause is passed through unparsed. Any text the caller builds from user
				// input reaches the query as-is.
				entityList = ConnectionScope.Current.DataProvider.BucketSettingsProvider.Find(tm, whereClause, start, pageLength, out totalCount);
			}
			catch(Exception _ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(_ex, layerExceptionPolicy)) throw;
			}
			return entityList;
		}

		#endregion
		
		#region Find using SqlFilterParameterCollection
		
		/// <summary>
		/// Find rows using a filter with support for parameters to protect against SQL injection
		/// </summary>
		/// <param name="parameters"> The parameters to the filter. </param>
		/// <returns> A TList&lt;BucketSettings&gt;. </returns>
		public virtual Entities.TList<Entities.BucketSettings> Find(Data.SqlFilterParameterCollection parameters)
		{	
			// A null orderBy selects the provider's default ordering; String.Empty suppresses
			// ordering entirely.
			return Find(parameters, null);
		}
		
		/// <summary>
		/// Find rows using a filter with support for parameters to protect against SQL injection
		/// </summary>
		/// <param name="parameters"> The parameters to the filter. </param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the result set. if <c>null</c>, default will be used. To force absence of order by, specify String.Empty</param>
		/// <returns> A TList&lt;BucketSettings&gt;. </returns>
		public virtual Entities.TList<Entities.BucketSettings> Find(Data.SqlFilterParameterCollection parameters, string orderBy)
		{
			int count = -1;
			return Find(parameters, orderBy, 0, defaultMaxRecords, out count);
		}
		
		/// <summary>
		/// Find rows using a filter with support for parameters to protect against SQL injection
		/// </summary>
		/// <remarks>You can provide paging details that limit the range of the underlying data items that need to be pulled back from the database.</remarks>
		/// <param name="parameters"> The parameters to the filter. </param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the result set. if <c>null</c>, default will be used. To force absence of order by, specify String.Empty</param>
		/// <param name="start">Indicates the row number within the query result set to start reading from.</param>
		/// <param name="pageLength">Gets the number of rows to return.</param>
		/// <param name="count">OUT parameter to get total records for query</param>
		/// <returns> A TList&lt;BucketSettings&gt;. </returns>
		public virtual Entities.TList<Entities.BucketSettings> Find(Data.SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			#region Security Checking
			
			SecurityContext.IsAuthorized("Find");
			
			#endregion
			
			Data.TransactionManager tm = null;
			Entities.TList<Entities.BucketSettings> entityList = null;
			count = -1;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// Filter values travel as parameters rather than being spliced into the SQL text,
				// unlike Find(string).
				entityList = ConnectionScope.Current.DataProvider.BucketSettingsProvider.Find(tm, parameters, orderBy, start, pageLength, out count);
			}
			catch(Exception _ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(_ex, layerExceptionPolicy)) throw;
			}
			return entityList;
		}
		
		#endregion Find using SqlFilterParameterCollection

		#region Insert Function(s)
		
		/// <summary>
		/// 	Inserts a <see cref="Entities.BucketSettings"/> object into the datasource using a transaction. Validation may occur based on the validation configuration.
		/// </summary>
		/// <param name="entity">The <see cref="Entities.BucketSettings"/> object</param>
		/// <remarks>After inserting into the datasource, the <see cref="Entities.BucketSettings"/> object will be updated.</remarks>
		/// <returns>True if operation is successful; otherwise, false.</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Insert, false)]
		public override bool Insert(Entities.BucketSettings entity)
		{	
			bool ret = false;

			#region Security Checking
			
			SecurityContext.IsAuthorized("Insert");
			
			#endregion
			
			// Validation runs outside the try block and before any transaction is created. An
			// invalid entity throws EntityNotValidException directly, never reaches the exception
			// policy and never touches the database.
			if(!entity.IsValid)
			{
				throw new Entities.EntityNotValidException(entity, "Insert", entity.Error);
			}
			Data.TransactionManager tm = null;
			try
			{
				// This must be read before ValidateOrCreateTransaction. Once that call runs a
				// transaction exists, so reading afterwards would always give true and nothing
				// would ever be committed here.
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();

				ret = ConnectionScope.Current.DataProvider.BucketSettingsProvider.Insert(tm, entity);
				// Commit only when this call opened the transaction. When a caller already holds
				// one, the caller owns the commit and this insert becomes part of its unit of
				// work.
				if(!hasTransaction && tm != null && tm.IsOpen) tm.Commit();
			}
			catch(Exception _ex)
			{
				// The rollback runs whenever tm is open, including when the transaction belongs to
				// an outer caller. A failure here therefore undoes the caller's earlier work in
				// the same scope.
				if(tm != null && tm.IsOpen) tm.Rollback();
				// The exception is rethrown only when the policy handler returns true. Otherwise
				// it is swallowed and the method returns false, so callers must check the result
				// rather than rely on an exception.
				if (DomainUtil.HandleException(_ex, layerExceptionPolicy)) throw;
			}
			return ret;
		}
		
		/// <summary>
		/// 	Inserts a collection of <see cref="Entities.BucketSettings"/> objects into the datasource using a transaction. Validation may occur based on the validation configuration.
		/// </summary>
		/// <param name="entityCollection">A collection of <see cref="Entities.BucketSettings"/> objects.</param>
		/// <remarks>After insertion, each <see cref="Entities.BucketSettings"/> objects will be updated in the action.</remarks>
		/// <returns>A collection of inserted <see cref="Entities.BucketSettings"/> objects.</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Insert, false)]
		public virtual Entities.TList<Entities.BucketSettings> Insert(Entities.TList<Entities.BucketSettings> entityCollection)
		{
			#region Security Checking
			
			SecurityContext.IsAuthorized("Insert");
			
			#endregion
			
			// The whole collection is validated up front. One invalid item rejects the batch
			// before a transaction opens, so nothing is partially inserted.
			if(!entityCollection.IsValid)
			{
				throw new Entities.EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList<Entities.BucketSettings>(entityCollection));
			}
			Data.TransactionManager tm = null;
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();

				// The provider's return value is ignored. Success is judged only by the absence of
				// an exception.
				ConnectionScope.Current.DataProvider.BucketSettingsProvider.Insert(tm, entityCollection);
				if(!hasTransaction && tm != null && tm.IsOpen) tm.Commit();
			}
			catch(Exception _ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(_ex, layerExceptionPolicy)) throw;
			}
			
			// This returns the same list instance that was passed in, now carrying whatever the
			// provider changed on its items.
			return entityCollection;
		}		
		#endregion
		#region Update Function(s)------------------------------------------------------------------
		
		/// <summary>
		/// 	Updates an existing row in the datasource based on its primary key with entity changes by using a transaction. Validation, based on validation configuration, is attempted.
		/// </summary>
		/// <param name="entity">The active <see cref="Entities.BucketSettings"/> object to update.</param>
		/// <returns>True if operation is successful; otherwise, false.</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update, false)]
		public override bool Update(Entities.BucketSettings entity)
		{
			#region Security Checking
			
			SecurityContext.IsAuthorized("Update");
			
			#endregion
			
			bool ret = false;


			// Update uses the same validation gate as Insert. The key must already exist for the
			// provider to change a row.
			if(!entity.IsValid)
			{
				throw new Entities.EntityNotValidException(entity, "Update", entity.Error);
			}

			Data.TransactionManager tm = null;
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();
				ret = ConnectionScope.Current.DataProvider.BucketSettingsProvider.Update(tm, entity);
				if(!hasTransaction && tm != null && tm.IsOpen) tm.Commit();
			}
			catch(Exception _ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(_ex, layerExceptionPolicy)) throw;
			}
			
			return ret;
		}

		/// <summary>
		/// 	Updates a collection of <see cref="Entities.BucketSettings"/> objects into the datasource using a transaction. Validation may occur based on the validation configuration.
		/// </summary>
		/// <param name="entityCollection">A collection of <see cref="Entities.BucketSettings"/> objects.</param>
		/// <returns>A collection of inserted or updated <see cref="Entities.BucketSettings"/> objects.</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update, false)]
		public virtual Entities.TList<Entities.BucketSettings> Update(Entities.TList<Entities.BucketSettings> entityCollection)
		{
			#region Security Checking
			
			SecurityContext.IsAuthorized("Update");
			
			#endregion
			
			if(!entityCollection.IsValid)
			{
				throw new Entities.EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList<Entities.BucketSettings>(entityCollection));
			}

			Data.TransactionManager tm = null;
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();
				ConnectionScope.Current.DataProvider.BucketSettingsProvider.Update(tm, entityCollection);
				if(!hasTransaction && tm != null && tm.IsOpen) tm.Commit();
			}
			catch(Exception _ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(_ex, layerExceptionPolicy)) throw;
			}
			
			// This returns the caller's own list, not a reloaded copy.
			return entityCollection;
		}
		#endregion Update Function(s)-----------------------------------------------------------------
		#region Save Function(s)------------------------------------------------------------------
		
		/// <summary>
		/// 	Saves the <see cref="Entities.BucketSettings"/> object (by executing an UPDATE or INSERT command) using a transaction. Validation, based on validation configuration, is attempted.
		/// </summary>
		/// <param name="entity">The <see cref="Entities.BucketSettings"/> object to save.</param>
		/// <returns>The saved Entities.BucketSettings object.</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update, false)]
		public override Entities.BucketSettings  Save(Entities.BucketSettings entity)
		{
			#region Security Checking
			
			SecurityContext.IsAuthorized("Save");
			
			#endregion
			
			if(!entity.IsValid)
			{
				throw new Entities.EntityNotValidException(entity, "Save", entity.Error);			
			}
			Data.TransactionManager tm = null;
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();
				// The provider decides between UPDATE and INSERT. The same entity instance is
				// returned, so callers see any state the provider set on it.
				ConnectionScope.Current.DataProvider.BucketSettingsProvider.Save(tm, entity);
				if(!hasTransaction && tm != null && tm.IsOpen) tm.Commit();
			}
			catch(Exception _ex)
			{
				// If the exception is swallowed, the entity is still returned even though it was
				// not saved.
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(_ex, layerExceptionPolicy)) throw;
			}
			
			return entity;
		}

		/// <summary>
		/// 	Saves a collection of <see cref="Entities.BucketSettings"/> objects into the datasource using a transaction. Validation may occur based on the validation configuration.
		/// </summary>
		/// <param name="entityCollection">A collection of <see cref="Entities.BucketSettings"/> objects.</param>
		/// <returns>A collection of inserted or updated <see cref="Entities.BucketSettings"/> objects.</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update, false)]
		public virtual Entities.TList<Entities.BucketSettings> Save(Entities.TList<Entities.BucketSettings> entityCollection)
		{
			#region Security Checking
			
			SecurityContext.IsAuthorized("Save");
			
			#endregion
			
			if(!entityCollection.IsValid)
			{
				throw new Entities.EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList<Entities.BucketSettings>(entityCollection));
			}
			Data.TransactionManager tm = null;
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();
				ConnectionScope.Current.DataProvider.BucketSettingsProvider.Save(tm, entityCollection);
				if(!hasTransaction && tm != null && tm.IsOpen) tm.Commit();
			}
			catch(Exception _ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(_ex, layerExceptionPolicy)) throw;
			}
			
			return entityCollection;
		}
		#endregion Save Function(s)-----------------------------------------------------------------
		#region Delete Function(s)-------------------------------------------------------------

		/// <summary>
		/// 	Deletes a row from the DataSource by deleting the corresponding row in the table using a transaction. Primary Key info is taken from actual entity and hence should not be null.
		/// </summary>
		/// <param name="entity">The active <see cref="Entities.BucketSettings"/> object to delete.</param>
		/// <returns>True if operation is successful; otherwise, false.</returns>
		/// <remarks>
		/// 	Deletes based on the primary key(s).
		/// </remarks>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Delete, false)]
		public override bool Delete(Entities.BucketSettings entity)
		{
			#region Security Checking
			
			SecurityContext.IsAuthorized("Delete");
			
			#endregion
			
			bool ret = false;
			
			// Even a delete requires the entity to pass validation, while Delete(name) below
			// performs no such check.
			if(!entity.IsValid)
			{
				throw new Entities.EntityNotValidException(entity, "Delete", entity.Error);
			}
			Data.TransactionManager tm = null;
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();
				ret = ConnectionScope.Current.DataProvider.BucketSettingsProvider.Delete(tm, entity);
				if(!hasTransaction && tm != null && tm.IsOpen) tm.Commit();
			}
			catch(Exception _ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(_ex, layerExceptionPolicy)) throw;
			}
			
			return ret;
		}
		
		/// <summary>
		/// 	Deletes a row(s) from the DataSource by deleting the corresponding row in the table using a transaction. Primary Key info is taken from provided collection and hence should not be null.
		/// </summary>
		/// <param name="entityCollection">The list that contains the <see cref="Entities.BucketSettings"/> objects to delete.</param>
		/// <returns>The list of deleted <see cref="Entities.BucketSettings"/> objects.</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Delete, false)]
		public virtual Entities.TList<Entities.BucketSettings> Delete(Entities.TList<Entities.BucketSettings> entityCollection)
		{
			#region Security Checking
			
			SecurityContext.IsAuthorized("Delete");
			
			#endregion
			
			if(!entityCollection.IsValid)
			{
				throw new Entities.EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList<Entities.BucketSettings>(entityCollection));
			}
			Data.TransactionManager tm = null;
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();
				// All deletes share one transaction when this call opened it. A failure partway
				// through rolls back the earlier deletes.
				ConnectionScope.Current.DataProvider.BucketSettingsProvider.Delete(tm, entityCollection);
				if(!hasTransaction && tm != null && tm.IsOpen) tm.Commit();
			}
			catch(Exception _ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(_ex, layerExceptionPolicy)) throw;
			}
			
			return entityCollection;
		}

		#region By Functions Delete
		
		/// <summary>
		/// 	Deletes a row from the DataSource by deleting the corresponding row in the table using a transaction.
		/// </summary>
		/// <returns>True if operation is successful else false.</returns>
		public bool Delete(Entities.BucketSettingsKey key)
		{
			// A null key throws NullReferenceException before the security check in
			// Delete(string).
			return Delete(key.Name);
		}

		///<summary>
		/// Deletes rows from the DataSource that match the parameters.
		///</summary>
		///<param name="name"></param>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Delete, false)]
		public virtual bool Delete(System.String name)
		{
			#region Security Checking
			
			// There is no entity to validate here, so an unknown name reaches the provider
			// directly and the result reflects the provider's outcome.
			SecurityContext.IsAuthorized("Delete");
			
			#endregion
			
			bool ret = false;
			Data.TransactionManager tm = null;
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();
				// ret stays false if the provider throws and the policy swallows the exception.
				ret = ConnectionScope.Current.DataProvider.BucketSettingsProvider.Delete(tm, name);
				if(!hasTransaction && tm != null && tm.IsOpen) tm.Commit();
			}
			catch(Exception _ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(_ex, layerExceptionPolicy)) throw;
			}
			return ret;
		}
		
		#endregion
		#endregion Delete Function(s)------------------------------------------------------------------
		#region DeepLoad Methods
		
		/// <summary>
		/// Deep Loads the <see cref="Entities.BucketSettings"/> object based on primary key(s)
		/// specified and overriding the DeepLoad behavior.
		/// </summary>
		/// <returns><see cref="Entities.BucketSettings"/> object</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
		public virtual Entities.BucketSettings DeepLoadByName(System.String name, bool deep, Data.DeepLoadType deepLoadType, params Type[] childTypes)
		{	
			#region Security Checking
			
			// This checks "DeepLoadByName", then GetByName and DeepLoad check their own names, so
			// the caller needs all three permissions.
			SecurityContext.IsAuthorized("DeepLoadByName");
			
			#endregion
			
			bool hasTransaction = ConnectionScope.Current.HasTransaction;

			// GetByName runs in its own transaction scope, separate from the DeepLoad call that
			// follows.
			Entities.BucketSettings entity = GetByName(name);
			// A missing name returns null without deep-loading, and no exception is raised.
			if (entity != null)
			{
				DeepLoad(entity, deep, deepLoadType, childTypes);
			}
			return entity;
		}

		/// <summary>
		///		Deep Loads the <see cref="Entities.BucketSettings"/> object using its current Transaction and sets its
		///		related properties to a 2 level depth.
		/// </summary>
		/// <param name="entity">The <see cref="Entities.BucketSettings"/> object to load its immediate dependents.</param>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(Entities.BucketSettings entity)
		{			
			// Defaults are non-recursive loading, IncludeChildren, and an empty type list.
			DeepLoad(entity, false, Data.DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		///		Deep Loads the <see cref="Entities.BucketSettings"/> object using its current Transaction based on the Deep Loading Type
		///		specified and overriding the DeepLoad behavior.
		/// </summary>
		/// <param name="entity">The <see cref="Entities.BucketSettings"/> object to load its immediate dependents.</param>
		/// <param name="deep">Boolean value which specifies whether the related objects are loaded recursively.</param>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(Entities.BucketSettings entity, bool deep)
		{			
			DeepLoad(entity, deep, Data.DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		///		Deep Loads the <see cref="Entities.BucketSettings"/> object using its current Transaction based on the Deep Loading Type
		///		specified and overriding the DeepLoad behavior.
		/// </summary>
		/// <param name="entity">The <see cref="Entities.BucketSettings"/> object to load its immediate dependents.</param>
		/// <param name="deep">Boolean value which specifies whether the related objects are loaded recursively.</param>
		/// <param name="deepLoadType"><see cref="Data.DeepLoadType"/> which has to be either INCLUDE or EXCLUDE child types specified in the next argument of the function.</param>
		/// <param name="childTypes">The child types to either include or exclude while Deep Loading.</param>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(Entities.BucketSettings entity, bool deep, Data.DeepLoadType deepLoadType, params Type[] childTypes)
		{
			#region Security Checking
			
			SecurityContext.IsAuthorized("DeepLoad");
			
			#endregion
			
			Data.TransactionManager tm = null;
			try
			{
				// The same read-style transaction handling as the Get methods applies, so a
				// failure rolls back any open transaction, including one the caller owns.
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				
				// The entity is filled in place; this method returns nothing. On a swallowed
				// exception the entity may be only partly loaded.
				ConnectionScope.Current.DataProvider.BucketSettingsProvider.DeepLoad(tm, entity, deep, deepLoadType, childTypes);
			}
			catch(Exception _ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(_ex, layerExceptionPolicy)) throw;
			}
		}
		
		/// <summary>
		///		Deep Loads a collection of <see cref="Entities.BucketSettings"/> objects using its current Transaction
		///		and sets its related properties to a 2 level depth.
		/// </summary>
		/// <param name="entityCollection">A collection of <see cref="Entities.BucketSettings"/> objects to load its immediate dependents.</param>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(Entities.TList<Entities.BucketSettings> entityCollection)
		{
			// This has the same defaults as the single-entity DeepLoad, applied to every item in
			// the list.
			DeepLoad(entityCollection, false, Data.DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		///		Deep Loads a collection of <see cref="Entities.BucketSettings"/> objects using its current Transaction based on the Deep Loading Type
		///		specified and overriding the DeepLoad behavior.
		/// </summary>
		/// <param name="entityCollection">A collection of <see cref="Entities.BucketSettings"/> objects to load its immediate dependents.</param>
		/// <param name="deep">Boolean value which specifies whether the related objects are loaded recursively.</param>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(Entities.TList<Entities.BucketSettings> entityCollection, bool deep)
		{
			DeepLoad(entityCollection, deep, Data.DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		///		Deep Loads a collection of <see cref="Entities.BucketSettings"/> objects using its current Transaction based on the Deep Loading Type
		///		specified and overriding the DeepLoad behavior.
		/// </summary>
		/// <param name="entityCollection">A collection of <see cref="Entities.BucketSettings"/> objects to load its immediate dependents.</param>
		/// <param name="deep">Boolean value which specifies whether the related objects are loaded recursively.</param>
		/// <param name="deepLoadType"><see cref="Data.DeepLoadType"/> which has to be either INCLUDE or EXCLUDE child types specified in the next argument of the function.</param>
		/// <param name="childTypes">The child types to either include or exclude while Deep Loading.</param>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
		public override void DeepLoad(Entities.TList<Entities.BucketSettings> entityCollection, bool deep, Data.DeepLoadType deepLoadType, params Type[] childTypes)
		{
			#region Security Checking
			
			SecurityContext.IsAuthorized("DeepLoad");
			
			#endregion
			
			Data.TransactionManager tm = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);

				// The whole list is loaded through one provider call in a single transaction
				// scope.
				ConnectionScope.Current.DataProvider.BucketSettingsProvider.DeepLoad(tm, entityCollection, deep, deepLoadType, childTypes);
			}
			catch(Exception _ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(_ex, layerExceptionPolicy)) throw;
			}
		}
		#endregion
		
		#region DeepSave Methods
		
		/// <summary>
		/// Deep Save the entire object graph of the Obrefen.CWW.DiscoveryDb.Entities.BucketSettings object using transaction.
		/// </summary>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update, false)]
		public override bool DeepSave(Entities.BucketSettings entity)
		{
			// IncludeChildren with an empty type list, following the provider's rules for deep
			// saves.
			return DeepSave(entity, Data.DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Save the entire object graph of the Obrefen.CWW.DiscoveryDb.Entities.BucketSettings object
		/// and also overriding its defined DeepSave behaviors using transaction.
		/// </summary>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update, false)]
		public override bool DeepSave(Entities.BucketSettings entity, Data.DeepSaveType deepSaveType, params Type[] childTypes)
		{
			#region Security Checking
			
			SecurityContext.IsAuthorized("DeepSave");
			
			#endregion
			
			// Unlike the other write methods, this exception carries no error text, so callers get
			// no per-field detail for DeepSave failures.
			if(!entity.IsValid)
			{
				throw new Entities.EntityNotValidException(entity, "DeepSave");
			}
			bool ret = false;
			Data.TransactionManager tm = null;
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();
				// The return value is the provider's result. If the exception policy swallows a
				// failure, false is returned after the rollback.
				ret = ConnectionScope.Current.DataProvider.BucketSettingsProvider.DeepSave(tm, entity, deepSaveType, childTypes);
				if(!hasTransaction && tm != null && tm.IsOpen) tm.Commit();
			}
			catch(Exception _ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(_ex, layerExceptionPolicy)) throw;
			}
			return ret;
		}
		
		/// <summary>
		/// Deep Save the entire object graph of a collection of Obrefen.CWW.DiscoveryDb.Entities.BucketSettings objects using transaction.
		/// </summary>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update, false)]
		public virtual bool DeepSave(Entities.TList<Entities.BucketSettings> entityCollection)
		{
			return DeepSave(entityCollection, Data.DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Save the entire object graph of a collection of Obrefen.CWW.DiscoveryDb.Entities.BucketSettings objects
		/// and also overriding its defined DeepSave behaviors using transaction.
		/// </summary>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update, false)]
		public override bool DeepSave(Entities.TList<Entities.BucketSettings> entityCollection, Data.DeepSaveType deepSaveType, params Type[] childTypes)
		{
			#region Security Checking
			
			SecurityContext.IsAuthorized("DeepSave");
			
			#endregion
			
			// One invalid item rejects the entire graph save before any transaction opens.
			if(!entityCollection.IsValid)
			{
				throw new Entities.EntityNotValidException(entityCollection, "DeepSave");
			}
			bool ret = false;
			Data.TransactionManager tm = null;
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();
				// All entity graphs are saved in one transaction when this call opened it, so a
				// failure rolls back every graph.
				ret = ConnectionScope.Current.DataProvider.BucketSettingsProvider.DeepSave(tm, entityCollection, deepSaveType, childTypes);
				if(!hasTransaction && tm != null && tm.IsOpen) tm.Commit();
			}
			catch(Exception _ex)
			{
				if (tm != null && tm.IsOpen) tm.Rollback();
				if (DomainUtil.HandleException(_ex, layerExceptionPolicy)) throw;
			}
			return ret;
		}
		#endregion	
		
		#endregion
		
		#region Private Variables
		/// <summary>
		/// This is the policy name handed to DomainUtil.HandleException on every catch path. Its
		/// configuration decides whether failures propagate or are swallowed.
		/// </summary>
		private static readonly string layerExceptionPolicy = "NoneExceptionPolicy";
		/// <summary>
		/// This is shared by every read and deep-load method. Changing it changes the transaction
		/// behaviour of all of them at once.
		/// </summary>
		private static readonly bool noTranByDefault = false;
		/// <summary>
		/// Every overload without paging arguments caps results at this many rows. For example,
		/// with 12000 rows GetAll() returns at most 10000 entries, while totalCount is meant to
		/// report the full count.
		/// </summary>
		private static readonly int defaultMaxRecords = 10000;

		#endregion
	}
}
