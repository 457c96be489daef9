#region Using Directives

using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlTypes;
using System.Xml.Serialization;

using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Microsoft.Practices.EnterpriseLibrary.Security;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;

#endregion

namespace Obrefen.CWW.DiscoveryDb.Services
{
	/// <summary>
	///		Encapsulates access to the 'ProtocolTypeEnum' table
	/// </summary>
	/// <remarks>
	/// <para>Guidelines for use <see cref="Obrefen.CWW.DiscoveryDb.Services.ServiceBase{TEntity,TKey}"/> for a description of programming pattern to
	/// follow when changes are to be made to the methods on this object.</para>
	/// </remarks>
	[DataObject]
	[CLSCompliant(true)]
	public class ProtocolTypeEnumServiceBase : ServiceBase<ProtocolTypeEnum, ProtocolTypeEnumKey>
	{
		#region Data Members
		/// <summary>
		/// Shared by all instances; every public operation calls IsAuthorized on it with the
		/// operation name before touching the database.
		/// </summary>
		private static SecurityContext<ProtocolTypeEnum> securityContext = new SecurityContext<ProtocolTypeEnum>();
		/// <summary>
		/// Name of the Enterprise Library exception policy that every catch block in this class
		/// hands errors to; its configuration decides whether each error is rethrown.
		/// </summary>
		private static readonly string layerExceptionPolicy = "NoneExceptionPolicy";
		/// <summary>
		/// False means read methods ask ValidateOrCreateTransaction not to start a transaction when
		/// none exists.
		/// </summary>
		private static readonly bool noTranByDefault = false;
		/// <summary>
		/// Page size used by every overload that takes no paging arguments, so GetAll, Find and
		/// similar return at most 10000 rows; for example a table of 12000 rows yields only the
		/// first 10000 through GetAll().
		/// </summary>
		private static readonly int defaultMaxRecords = 10000;
		#endregion Data Members

		#region Constructors
		///<summary>
		/// Creates a new <see cref="ProtocolTypeEnumServiceBase"/> instance.
		///</summary>
		public ProtocolTypeEnumServiceBase() : base() { }
		#endregion Constructors

		#region CreateEntity method
		///<summary>
		/// Creates a new instance with the minimum number of parameters.
		///</summary>
		///<returns>Returns a typed class that implements the <see cref="ProtocolTypeEnum"/> interface.</returns>
		public static ProtocolTypeEnum CreateProtocolTypeEnum(string name)
		{
			// Only Name is set; every other field keeps the default given by the ProtocolTypeEnum
			// constructor.
			ProtocolTypeEnum item = new ProtocolTypeEnum();
			item.Name = name;
			return item;
		}
		#endregion CreateEntity method

		#region Abstract Methods

		#region IsAuthorized

		
		/// <summary>
		/// Gets the SecurityContext object that provides storage for the security settings that would be used by the
		/// security provider when the IsAuthorized() method is invoked.
		/// </summary>
		public static SecurityContext<ProtocolTypeEnum> SecurityContext 
		{
			get { return ProtocolTypeEnumServiceBase.securityContext; }
		}

		#endregion IsAuthorized

		#region Get

		/// <summary>
		///	Gets an <see cref="ProtocolTypeEnum"/> instance from the datasource by <see cref="ProtocolTypeEnumKey"/>.
		/// </summary>
		/// <param name="key">The unique identifier of the row to retrieve.</param>
		/// <returns>Returns an instance of the <see cref="ProtocolTypeEnum"/> class.</returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override Obrefen.CWW.DiscoveryDb.Entities.ProtocolTypeEnum Get(ProtocolTypeEnumKey key)
		{
			// A null key throws NullReferenceException here, before any authorization check runs.
			return GetByProtocolTypeEnumID(key.ProtocolTypeEnumID);
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the PK_PResTypeEnum index.
		/// </summary>
		/// <param name="protocolTypeEnumID"></param>
		/// <returns>An instance of the <see cref="ProtocolTypeEnum"/> class.</returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual ProtocolTypeEnum GetByProtocolTypeEnumID(int protocolTypeEnumID)
		{
			int count = -1;
			// Single-key reads still go through the paged overload with start 0 and a page of
			// defaultMaxRecords; the count is discarded.
			return GetByProtocolTypeEnumID(protocolTypeEnumID, 0, ProtocolTypeEnumServiceBase.defaultMaxRecords, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the PK_PResTypeEnum index.
		/// </summary>
		/// <param name="protocolTypeEnumID"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">
		///		Number of rows to return.
		/// <para>"0" equals all rows.</para>
		/// </param>
		/// <param name="totalCount">Number of rows in the DataSource.</param>
		/// <returns>An instance of the <see cref="ProtocolTypeEnum"/> class.</returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual ProtocolTypeEnum GetByProtocolTypeEnumID(int protocolTypeEnumID, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByProtocolTypeEnumID");
			// totalCount stays -1 when the provider call throws and the policy swallows the error,
			// which lets a caller tell a failed read from an empty result (0).
			totalCount = -1;
			Obrefen.CWW.DiscoveryDb.Entities.ProtocolTypeEnum _entity = null;
			TransactionManager tm = null;
			try
			{
				// Reads pass noTranByDefault (false), so unlike the write methods they do not open
				// a new transaction of their own; no commit is ever issued on this path.
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_entity = ConnectionScope.Current.DataProvider.ProtocolTypeEnumProvider.GetByProtocolTypeEnumID(tm, protocolTypeEnumID, start, pageLength, out totalCount);
			}
			catch (Exception ex)
			{
				if (tm != null && tm.IsOpen) { tm.Rollback(); }
				// If the policy swallows the error, the method returns null, the same as when no
				// row matches, so callers cannot tell a failure from a missing row.
				if (DomainUtil.HandleException(ex, ProtocolTypeEnumServiceBase.layerExceptionPolicy)) { throw; }
			}
			return _entity;
		}
		#endregion

		#region Find
		/// <summary>
		/// Returns a collection based on finding results
		/// </summary>
		/// <param name="whereClause">
		/// Applies a filter on the current query. The where clause is based on SQL syntax. If no filter is needed, this
		/// parameter should be <see langword="null"/>.
		/// </param>
		/// <returns>A collection that contains the results of the finding operation.</returns>
		public virtual TList<ProtocolTypeEnum> Find(string whereClause)
		{
			int count = -1;
			return Find(whereClause, 0, ProtocolTypeEnumServiceBase.defaultMaxRecords, out count);
		}

		/// <summary>
		/// Returns a collection based on finding results
		/// </summary>
		/// <param name="whereClause">
		/// Applies a filter on the current query. The where clause is based on SQL syntax. If no filter is needed, this
		/// parameter should be <see langword="null"/>.
		/// </param>
		/// <param name="start">Index of first matching row to retrieve.</param>
		/// <param name="pageLength">Approximate number of rows to retrieve.</param>
		/// <param name="totalCount">Out. Actual number of rows retrieved.</param>
		/// <returns>A collection that contains the results of the finding operation.</returns>
		public override TList<ProtocolTypeEnum> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("Find");
			// Create Instance of TList to store items
			TList<Obrefen.CWW.DiscoveryDb.Entities.ProtocolTypeEnum> _entityList = null;
			totalCount = -1;
			TransactionManager tm = null;
			
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_entityList = ConnectionScope.Current.DataProvider.ProtocolTypeEnumProvider.Find(tm, whereClause, start, pageLength, out totalCount);
			}
			catch (Exception ex)
			{
				if (tm != null && tm.IsOpen) { tm.Rollback(); }
				if (DomainUtil.HandleException(ex, ProtocolTypeEnumServiceBase.layerExceptionPolicy)) { throw; }
			}

			return _entityList;
		}

		/// <summary>
		/// Returns a collection based on finding results
		/// </summary>
		/// <param name="parameters">
		/// A <see cref="Obrefen.CWW.DiscoveryDb.Data.SqlFilterParameterCollection"/> that applies filters on the current query. If no filter
		/// is needed, this parameter should be set to <see langword="null"/>.
		/// </param>
		/// <returns>A collection that contains the results of the finding operation.</returns>
		public virtual TList<ProtocolTypeEnum> Find(SqlFilterParameterCollection parameters)
		{
			return Find(parameters, null);
		}

		/// <summary>
		/// Returns a collection based on finding results.
		/// </summary>
		/// <param name="parameters">
		/// A <see cref="Obrefen.CWW.DiscoveryDb.Data.SqlFilterParameterCollection"/> that applies filters on the current query. If no filter
		/// is needed, this parameter should be set to <see langword="null"/>.
		/// </param>
		/// <param name="orderBy">Specifies the sortable columns and the direction to sort by.</param>
		/// <returns>A collection that contains the results of the finding operation.</returns>
		public virtual TList<ProtocolTypeEnum> Find(SqlFilterParameterCollection parameters, string orderBy)
		{
			int count = 0;
			return Find(parameters, orderBy, 0, ProtocolTypeEnumServiceBase.defaultMaxRecords, out count);
		}

		/// <summary>
		/// Returns a collection based on finding results
		/// </summary>
		/// <param name="parameters">
		/// A <see cref="Obrefen.CWW.DiscoveryDb.Data.SqlFilterParameterCollection"/> that applies filters on the current query. If no filter
		/// is needed, this parameter should be set to <see langword="null"/>.
		/// </param>
		/// <param name="orderBy">Specifies the sortable columns and the direction to sort by.</param>
		/// <param name="start">Index of first matching row to retrieve.</param>
		/// <param name="pageLength">Approximate number of rows to retrieve.</param>
		/// <param name="count">Out. Actual number of rows retrieved.</param>
		/// <returns>A collection that contains the results of the finding operation.</returns>
		public virtual TList<ProtocolTypeEnum> Find(SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SecurityContext.IsAuthorized("Find");
			TransactionManager tm = null;
			TList<Obrefen.CWW.DiscoveryDb.Entities.ProtocolTypeEnum> returnValue = null;
			count = -1;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				returnValue = ConnectionScope.Current.DataProvider.ProtocolTypeEnumProvider.Find(tm, parameters, orderBy, start, pageLength, out count);
			}
			catch (Exception ex)
			{
				if (tm != null && tm.IsOpen) { tm.Rollback(); }
				if (DomainUtil.HandleException(ex, ProtocolTypeEnumServiceBase.layerExceptionPolicy)) { throw; }
			}

			return returnValue;
		}
		#endregion
		
		#region GetAll
		/// <summary>
		/// 	Gets All rows from the datasource.
		/// </summary>
		/// <returns>Returns a typed collection of ProtocolTypeEnum objects.</returns>
		public override Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.ProtocolTypeEnum> GetAll()
		{
			int count = -1;
			return GetAll(0, ProtocolTypeEnumServiceBase.defaultMaxRecords, out count);
		}
		
		/// <summary>
		/// 	Gets All rows from the datasource with paging.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">
		///		Number of rows to return.
		/// <para>"0" equals all rows.</para>
		/// </param>
		/// <param name="totalCount">out parameter to get total records for query</param>
		/// <remarks>Operators must be capitalized (OR, AND)</remarks>
		/// <returns>Returns a typed collection of ProtocolTypeEnum objects.</returns>
		public virtual Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.ProtocolTypeEnum> GetAll(int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetAll");
			Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.ProtocolTypeEnum> _entity = null;
			totalCount = -1;
			TransactionManager tm = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_entity = ConnectionScope.Current.DataProvider.ProtocolTypeEnumProvider.GetAll(tm, start, pageLength, out totalCount);
			}
			catch (Exception ex)
			{
				if (tm != null && tm.IsOpen) { tm.Rollback(); }
				if (DomainUtil.HandleException(ex, ProtocolTypeEnumServiceBase.layerExceptionPolicy)) { throw; }
			}
			
			return _entity;
		}
		#endregion

		#region GetPaged
		/// <summary>
		/// 	Gets a page of rows from the datasource.
		/// </summary>
		/// <param name="totalCount">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of ProtocolTypeEnum objects.</returns>
		public virtual Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.ProtocolTypeEnum> GetPaged(out int totalCount)
		{
			return GetPaged(null, null, 0, ProtocolTypeEnumServiceBase.defaultMaxRecords, out totalCount);
		} 
		
		/// <summary>
		///		Gets a page of rows from the datasource.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">
		///		Number of rows to return.
		/// <para>"0" equals all rows.</para>
		/// </param>
		/// <param name="totalCount">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of ProtocolTypeEnum objects.</returns>
		public virtual Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.ProtocolTypeEnum> GetPaged(int start, int pageLength, out int totalCount)
		{
			return GetPaged(null, null, start, pageLength, out totalCount);
		}

		/// <summary>
		///		Gets a page of rows from the datasource.
		/// </summary>
		/// <param name="whereClause">The WHERE clause of the SQL statement to execute.</param>
		/// <param name="orderBy">The ORDER BY clause of the SQL statement to execute.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">
		///		Number of rows to return.
		/// <para>"0" equals all rows.</para>
		/// </param>
		/// <param name="totalCount">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of ProtocolTypeEnum objects.</returns>
		public override Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.ProtocolTypeEnum> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetPaged");
			Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.ProtocolTypeEnum> _entity = null;
			totalCount = -1;
			TransactionManager tm = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				_entity = ConnectionScope.Current.DataProvider.ProtocolTypeEnumProvider.GetPaged(tm, whereClause, orderBy, start, pageLength, out totalCount);
			}
			catch (Exception ex)
			{
				if (tm != null && tm.IsOpen) { tm.Rollback(); }
				if (DomainUtil.HandleException(ex, ProtocolTypeEnumServiceBase.layerExceptionPolicy)) { throw; }
			}
			return _entity;
		}
		
		/// <summary>
		/// Get total items in a set
		/// </summary>
		/// <param name="whereClause">SQL filter</param>
		/// <param name="totalCount">Total items in the set</param>
		/// <returns>Total items in the set</returns>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// The rows fetched here are thrown away; only the out count is used, and it is -1 if
			// the query failed and the policy swallowed the error.
			GetPaged(whereClause, null, 0, ProtocolTypeEnumServiceBase.defaultMaxRecords, out totalCount);
			return totalCount;
		}
		#endregion
		#endregion

		#region Insert Methods

		#region Insert EntityCollection
		/// <summary>
		///	Inserts a <see cref="ProtocolTypeEnum"/> collection into the datasource inside a transaction.
		/// </summary>
		/// <param name="entityCollection">The <see cref="TList{ProtocolTypeEnum}"/> collection to insert.</param>
		/// <remarks>After inserting into the datasource, the <see cref="TList{ProtocolTypeEnum}"/> collection may
		/// retain the values from the original collection if the corresponding table in the database
		/// doesn't have an identity field. Otherwise, the collection will be refreshed from the database.</remarks>
		[DataObjectMethod(DataObjectMethodType.Insert, false)]
		public virtual TList<ProtocolTypeEnum> Insert(TList<ProtocolTypeEnum> entityCollection)
		{
			SecurityContext.IsAuthorized("Insert");
             // Validation runs before any transaction is opened, so an invalid collection throws
             // EntityNotValidException without touching the connection and is not passed to the
             // exception policy.
             if (!entityCollection.IsValid)
             {
                 throw new Obrefen.CWW.DiscoveryDb.Entities.EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList(entityCollection));
             }
			TransactionManager tm = null;
			try
			{
				// HasTransaction is read before ValidateOrCreateTransaction, because once that
				// call runs a transaction always exists; the flag records whether the caller
				// already owned one, and only in that case is the commit left to the caller.
				bool HasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();

				ConnectionScope.Current.DataProvider.ProtocolTypeEnumProvider.Insert(tm, entityCollection);

				//save the modified list to database
				if (!HasTransaction) { if(tm != null && tm.IsOpen) tm.Commit(); }
			}
			catch (Exception ex)
			{
				// Rollback runs before the exception policy so the connection is not left with an
				// open transaction whatever the policy decides; when an outer transaction was
				// joined, this also rolls back the caller's earlier work.
				if (tm != null && tm.IsOpen) { tm.Rollback(); }
				// When the policy returns true the original exception is rethrown with its stack;
				// when it returns false the error is swallowed and the method returns the input
				// collection as if it had succeeded.
				if (DomainUtil.HandleException(ex, ProtocolTypeEnumServiceBase.layerExceptionPolicy)) { throw; }
			}

			// The same collection instance is returned; any identity values the provider sets are
			// visible on the caller's objects.
			return entityCollection;
		}
		#endregion

		#region Insert Entity
		/// <summary>
		///	Inserts a <see cref="ProtocolTypeEnum"/> instance into the datasource inside a transaction.
		/// </summary>
		/// <param name="entity">The <see cref="ProtocolTypeEnum"/> instance to insert.</param>
		/// <returns>An instance of the <see cref="ProtocolTypeEnum"/> representing the inserted object.</returns>
		/// <remarks>After inserting into the datasource, this method checks if the <see cref="ProtocolTypeEnum"/>
		/// class has a publicly settable identity field. If a publicly settable identity field exists, the method
		/// refreshes the object with the value of the newly added row from the database.</remarks>
		[DataObjectMethod(DataObjectMethodType.Insert, false)]
		public override bool Insert(ProtocolTypeEnum entity)
		{
			SecurityContext.IsAuthorized("Insert");
			// A null entity throws NullReferenceException here, before the try block and so
			// outside the exception policy.
			if (!entity.IsValid)
			{
			    throw new Obrefen.CWW.DiscoveryDb.Entities.EntityNotValidException(entity, "Insert", entity.Error);
			}
			TransactionManager tm = null;
			
			bool result = false;
			try
			{
				bool HasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();

				result = ConnectionScope.Current.DataProvider.ProtocolTypeEnumProvider.Insert(tm, entity);


				// save the modified object to database
				if (!HasTransaction) { if(tm != null && tm.IsOpen) tm.Commit(); }
			}
			catch (Exception ex)
			{
				if (tm != null && tm.IsOpen) { tm.Rollback(); }
				if (DomainUtil.HandleException(ex, ProtocolTypeEnumServiceBase.layerExceptionPolicy)) { throw; }
			}
			
			// False is returned both when the provider reports no insert and when an error was
			// swallowed by the policy.
			return result;
		}

		#endregion

		#endregion

		#region Update Methods

		#region Update Entity
		///<summary>
		/// Updates an existing row in the datasource inside a transaction.
		///</summary>
		/// <param name="entity">The <see cref="ProtocolTypeEnum"/> instance to update.</param>
		///<returns>True if operation is successful.</returns>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override bool Update(ProtocolTypeEnum entity)
		{
			SecurityContext.IsAuthorized("Update");
			if (!entity.IsValid)
			{
				throw new Obrefen.CWW.DiscoveryDb.Entities.EntityNotValidException(entity, "Update", entity.Error);
			}
			TransactionManager tm = null;
			bool result = false;
			try
			{
				bool HasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();


				result = ConnectionScope.Current.DataProvider.ProtocolTypeEnumProvider.Update(tm, entity);

				// save the modified object to database
				if (!HasTransaction) { if(tm != null && tm.IsOpen) tm.Commit(); }
			}
			catch (Exception ex)
			{
				if (tm != null && tm.IsOpen) { tm.Rollback(); }
				if (DomainUtil.HandleException(ex, ProtocolTypeEnumServiceBase.layerExceptionPolicy)) { throw; }
			}
			
			return result;
		}
		#endregion

		#region Update EntityCollection
		///<summary>
		/// Updates an existing collection in the datasource inside a transaction.
		///</summary>
		/// <param name="entityCollection">The <see cref="TList{ProtocolTypeEnum}"/> collection to update.</param>
		///<returns>True if operation is successful.</returns>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public virtual TList<ProtocolTypeEnum> Update(TList<ProtocolTypeEnum> entityCollection)
		{
			SecurityContext.IsAuthorized("Update");
			if (!entityCollection.IsValid)
			{
				throw new Obrefen.CWW.DiscoveryDb.Entities.EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList(entityCollection));
			}
			TransactionManager tm = null;
			try
			{
				bool HasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();
				
				ConnectionScope.Current.DataProvider.ProtocolTypeEnumProvider.Update(tm, entityCollection);

				//save the modified list to database
				if (!HasTransaction) { if(tm != null && tm.IsOpen) tm.Commit(); }
			}
			catch (Exception ex)
			{
				if (tm != null && tm.IsOpen) { tm.Rollback(); }
				if (DomainUtil.HandleException(ex, ProtocolTypeEnumServiceBase.layerExceptionPolicy)) { throw; }
			}
			
			return entityCollection;
		}
		#endregion
		#endregion

		#region Save Methods

		#region Save Entity
		/// <summary>
		///	Saves a <see cref="ProtocolTypeEnum"/>
		/// </summary>
		/// <returns>A <see cref="ProtocolTypeEnum"/> object.</returns>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override ProtocolTypeEnum Save(ProtocolTypeEnum entity)
		{
			SecurityContext.IsAuthorized("Save");
			if (!entity.IsValid)
			{
				throw new Obrefen.CWW.DiscoveryDb.Entities.EntityNotValidException(entity, "Save", entity.Error);
			}
			TransactionManager tm = null;
			try
			{
				bool HasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();

				
				ConnectionScope.Current.DataProvider.ProtocolTypeEnumProvider.Save(tm, entity);

				if (!HasTransaction) { if(tm != null && tm.IsOpen) tm.Commit(); }
			}
			catch (Exception ex)
			{
				if (tm != null && tm.IsOpen) { tm.Rollback(); }
				if (DomainUtil.HandleException(ex, ProtocolTypeEnumServiceBase.layerExceptionPolicy)) { throw; }
			}

			return entity;
		}
		#endregion 

		#region Save EntityCollection
		/// <summary>
		///	Saves a <see cref="ProtocolTypeEnum"/> collection into the datasource inside a transaction.
		/// </summary>
		/// <returns>A collection of <see cref="ProtocolTypeEnum"/> class.</returns>
		/// <remarks>After inserting into the datasource, the <see cref="TList{ProtocolTypeEnum}"/> collection may
		/// retain the values from the original collection if the corresponding table in the database
		/// doesn't have an identity field. Otherwise, the collection will be refreshed from the database.</remarks>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public virtual TList<ProtocolTypeEnum> Save(TList<ProtocolTypeEnum> entityCollection)
		{
			SecurityContext.IsAuthorized("Save");
			if (!entityCollection.IsValid)
			{
				throw new Obrefen.CWW.DiscoveryDb.Entities.EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList(entityCollection));
			}
			
			TransactionManager tm = null;
			try
			{
				bool HasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();

				
				ConnectionScope.Current.DataProvider.ProtocolTypeEnumProvider.Save(tm, entityCollection);

				if (!HasTransaction) { if(tm != null && tm.IsOpen) tm.Commit(); }
			}
			catch (Exception ex)
			{
				if (tm != null && tm.IsOpen) { tm.Rollback(); }
				if (DomainUtil.HandleException(ex, ProtocolTypeEnumServiceBase.layerExceptionPolicy)) { throw; }
			}

			return entityCollection;
		}
		#endregion 
		#endregion

		#region Delete Methods

		#region Delete Entity
		/// <summary>
		///	Deletes a <see cref="ProtocolTypeEnum"/> instance from the datasource.
		/// </summary>
		/// <param name="entity">The <see cref="ProtocolTypeEnum"/> instance to delete.</param>
		/// <returns>True if operation is successful.</returns>
		/// <remarks>Deletes based on primary key(s).</remarks>
		[DataObjectMethod(DataObjectMethodType.Delete, false)]
		public override bool Delete(ProtocolTypeEnum entity)
		{
			SecurityContext.IsAuthorized("Delete");
			// Delete also requires the entity to pass validation, so an entity with invalid field
			// values cannot be deleted through this overload; Delete(int) has no such check.
			if (!entity.IsValid)
			{
			    throw new Obrefen.CWW.DiscoveryDb.Entities.EntityNotValidException(entity, "Delete", entity.Error);
			}
			TransactionManager tm = null;
			bool result = false;
			try
			{
				bool HasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();

				result = ConnectionScope.Current.DataProvider.ProtocolTypeEnumProvider.Delete(tm, entity);

				if (!HasTransaction) { if(tm != null && tm.IsOpen) tm.Commit(); }
			}
			catch (Exception ex)
			{
				if (tm != null && tm.IsOpen) { tm.Rollback(); }
				if (DomainUtil.HandleException(ex, ProtocolTypeEnumServiceBase.layerExceptionPolicy)) { throw; }
			}

			return result;
		}
		#endregion
		
		#region Delete EntityCollection
		///<summary>
		/// Deletes a collection of rows from the datasource.
		///</summary>
		/// <param name="entityCollection">The <see cref="TList{ProtocolTypeEnum}"/> collection to delete.</param>
		///<returns>True if operation is successful.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete, false)]
		public virtual TList<ProtocolTypeEnum> Delete(TList<ProtocolTypeEnum> entityCollection)
		{
			SecurityContext.IsAuthorized("Delete");
			if (!entityCollection.IsValid)
			{
				throw new Obrefen.CWW.DiscoveryDb.Entities.EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList(entityCollection));
			}
			TransactionManager tm = null;
			
			try
			{
				bool HasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();

				ConnectionScope.Current.DataProvider.ProtocolTypeEnumProvider.Delete(tm, entityCollection);
	
				//save the modified list to database
				if (!HasTransaction) { if(tm != null && tm.IsOpen) tm.Commit(); }
			}
			catch (Exception ex)
			{
				if (tm != null && tm.IsOpen) { tm.Rollback(); }
				if (DomainUtil.HandleException(ex, ProtocolTypeEnumServiceBase.layerExceptionPolicy)) { throw; }
			}

			return entityCollection;
		}
		#endregion
		
		#region DeleteByProtocolTypeEnumID

		///<summary>
		/// Deletes a row from the datasource.
		///</summary>
		///<param name="key"></param>
		///<returns>Returns true if operation is successful.</returns>
		public bool Delete(ProtocolTypeEnumKey key)
		{
			// A null key throws NullReferenceException here, before the authorization check in
			// Delete(int).
			return Delete(key.ProtocolTypeEnumID);
		}
		
		///<summary>
		/// Deletes a row from the datasource.
		///</summary>
		///<param name="protocolTypeEnumID"></param>
		///<returns>Returns true if operation is successful.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete, false)]
		public virtual bool Delete(int protocolTypeEnumID)
		{
			SecurityContext.IsAuthorized("Delete");
			bool _result = false;
			TransactionManager tm = null;
			try
			{
				bool HasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();

				_result = ConnectionScope.Current.DataProvider.ProtocolTypeEnumProvider.Delete(tm, protocolTypeEnumID);

				if (!HasTransaction) { if(tm != null && tm.IsOpen) tm.Commit(); }
			}
			catch (Exception ex)
			{
				if (tm != null && tm.IsOpen) { tm.Rollback(); }
				if (DomainUtil.HandleException(ex, ProtocolTypeEnumServiceBase.layerExceptionPolicy)) { throw; }
			}
			return _result;
		}
		#endregion
		#endregion

		#region DeepLoad & DeepSave Methods
		
		#region DeepLoadByProtocolTypeEnumID

		/// <summary>
		/// Gets an <see cref="ProtocolTypeEnum"/> instance from the datasource.
		/// </summary>
		/// <param name="deep">If true, loads the object graph underneath this object instance.</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual ProtocolTypeEnum DeepLoadByProtocolTypeEnumID(int protocolTypeEnumID, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoadByProtocolTypeEnumID");
			// This flag is read but not used; the transaction handling is left to
			// GetByProtocolTypeEnumID and DeepLoad, each of which scopes its own.
			bool TransactionIsNotNull = ConnectionScope.Current.HasTransaction;
			// The row is fetched and then deep-loaded in two separate calls, each with its own
			// authorization check, so the caller needs both GetByProtocolTypeEnumID and DeepLoad
			// rights.
			ProtocolTypeEnum entity = this.GetByProtocolTypeEnumID(protocolTypeEnumID);
			
			// A missing row, or a read error swallowed by the policy, returns null without
			// attempting the deep load.
			if (entity == null)
				return null;

			DeepLoad(entity, deep, deepLoadType, childTypes);

			return entity;
		}
		#endregion

		#region DeepLoad

		/// <summary>
		/// Deep Loads the <see cref="ProtocolTypeEnum"/> object.
		/// </summary>
		/// <param name="entity">The <see cref="ProtocolTypeEnum"/> instance to load.</param>
		/// <remarks>Uses DeepLoadType.IncludeChildren.</remarks>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(ProtocolTypeEnum entity)
		{
			// An empty childTypes array is passed rather than null so the provider always receives
			// an array.
			DeepLoad(entity, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Loads the <see cref="ProtocolTypeEnum"/> object.
		/// </summary>
		/// <param name="entity">The <see cref="ProtocolTypeEnum"/> instance to load.</param>
		/// <remarks>Uses DeepLoadType.IncludeChildren.</remarks>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(ProtocolTypeEnum entity, bool deep)
		{
			DeepLoad(entity, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Loads the <see cref="ProtocolTypeEnum"/> object.
		/// </summary>
		/// <param name="entity">The <see cref="ProtocolTypeEnum"/> instance to load.</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(ProtocolTypeEnum entity, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
			TransactionManager tm = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				ConnectionScope.Current.DataProvider.ProtocolTypeEnumProvider.DeepLoad(tm, entity, deep, deepLoadType, childTypes);
			}
			catch (Exception ex)
			{
				if (tm != null && tm.IsOpen) { tm.Rollback(); }
				if (DomainUtil.HandleException(ex, ProtocolTypeEnumServiceBase.layerExceptionPolicy)) { throw; }
			}			
		}
		
		/// <summary>
		/// Deep Loads the <see cref="ProtocolTypeEnum"/> object.
		/// </summary>
		/// <param name="entityCollection">The <see cref="TList{ProtocolTypeEnum}"/> in which to call DeepLoad.</param>
		/// <remarks>Uses DeepLoadType.IncludeChildren.</remarks>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(TList<ProtocolTypeEnum> entityCollection)
		{
			DeepLoad(entityCollection, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Loads the <see cref="ProtocolTypeEnum"/> object.
		/// </summary>
		/// <param name="entityCollection">The <see cref="TList{ProtocolTypeEnum}"/> in which to call DeepLoad.</param>
		/// <remarks>Uses DeepLoadType.IncludeChildren.</remarks>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(TList<ProtocolTypeEnum> entityCollection, bool deep)
		{
			DeepLoad(entityCollection, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Loads the <see cref="ProtocolTypeEnum"/> object.
		/// </summary>
		/// <param name="entityCollection">The <see cref="TList{ProtocolTypeEnum}"/> in which to call DeepLoad.</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<ProtocolTypeEnum> entityCollection, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
			TransactionManager tm = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				ConnectionScope.Current.DataProvider.ProtocolTypeEnumProvider.DeepLoad(tm, entityCollection, deep, deepLoadType, childTypes);
			}
			catch (Exception ex)
			{
				if (tm != null && tm.IsOpen) { tm.Rollback(); }
				if (DomainUtil.HandleException(ex, ProtocolTypeEnumServiceBase.layerExceptionPolicy)) { throw; }
			}
		}
		
		#endregion
		
		#region DeepSave

		/// <summary>
		/// Deep Saves the <see cref="ProtocolTypeEnum"/> object.
		/// </summary>
		/// <param name="entity">The <see cref="ProtocolTypeEnum"/> instance to save.</param>
		/// <remarks>Uses DeepSaveType.IncludeChildren.</remarks>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override bool DeepSave(ProtocolTypeEnum entity)
		{
			return DeepSave(entity, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Saves the <see cref="ProtocolTypeEnum"/> object.
		/// </summary>
		/// <param name="entity">The <see cref="ProtocolTypeEnum"/> instance to save.</param>
		/// <param name="deepSaveType">The <see cref="DeepSaveType"/> method used to save the <paramref name="entity"/>.</param>
		/// <param name="childTypes"></param>
		/// <exception cref="ArgumentException"><paramref name="childTypes"/> contains <see cref="Type"/> objects
		/// that are not in the object graph.</exception>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override bool DeepSave(ProtocolTypeEnum entity, DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			if (!entity.IsValid)
			{
			    // Unlike Save, no error text is passed to the exception, so the entity's Error
			    // message is not carried in it.
			    throw new Obrefen.CWW.DiscoveryDb.Entities.EntityNotValidException(entity, "DeepSave");
			}
			bool result = false;
			TransactionManager tm = null;
			try
			{
				bool HasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();

				// Related objects are written in the same transaction as the entity, so a failure
				// in any child rolls back the whole graph when this call owns the transaction.
				result = ConnectionScope.Current.DataProvider.ProtocolTypeEnumProvider.DeepSave(tm, entity, deepSaveType, childTypes);


				if (!HasTransaction) { if(tm != null && tm.IsOpen) tm.Commit(); }
			}
			catch (Exception ex)
			{
				if (tm != null && tm.IsOpen) { tm.Rollback(); }
				if (DomainUtil.HandleException(ex, ProtocolTypeEnumServiceBase.layerExceptionPolicy)) { throw; }
			}
			
			return result;
		}

		/// <summary>
		/// Deep Saves the <see cref="ProtocolTypeEnum"/> object.
		/// </summary>
		/// <param name="entityCollection">The <see cref="TList{ProtocolTypeEnum}"/> instance to save.</param>
		/// <remarks>Uses DeepSaveType.IncludeChildren.</remarks>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public virtual bool DeepSave(TList<ProtocolTypeEnum> entityCollection)
		{
			return DeepSave(entityCollection, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Saves the <see cref="ProtocolTypeEnum"/> object.
		/// </summary>
		/// <param name="entityCollection">The <see cref="TList{ProtocolTypeEnum}"/> instance to save.</param>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override bool DeepSave(TList<ProtocolTypeEnum> entityCollection, DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			if (!entityCollection.IsValid)
			{
				throw new Obrefen.CWW.DiscoveryDb.Entities.EntityNotValidException(entityCollection, "DeepSave");
			}
			bool result = false;
			TransactionManager tm = null;
			try
			{
				bool HasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();

				result = ConnectionScope.Current.DataProvider.ProtocolTypeEnumProvider.DeepSave(tm, entityCollection, deepSaveType, childTypes);
				// Commit follows only when this call opened the transaction; under an outer
				// transaction the graph stays pending.
				if (!HasTransaction) { if(tm != null && tm.IsOpen) tm.Commit(); }
			}
			catch (Exception ex)
			{
				if (tm != null && tm.IsOpen) { tm.Rollback(); }
				if (DomainUtil.HandleException(ex, ProtocolTypeEnumServiceBase.layerExceptionPolicy)) { throw; }
			}
			
			// False comes back both when the provider reports failure and when an error was
			// swallowed by the policy.
			return result;
		}
		#endregion
		#endregion
	} // end class
} // end namespace
