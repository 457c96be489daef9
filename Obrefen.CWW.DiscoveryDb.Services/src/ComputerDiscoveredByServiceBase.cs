#region Using Directives

using System;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;

#endregion

namespace Obrefen.CWW.DiscoveryDb.Services {	
	///<summary>
	/// This class is the base service class for the <see cref="ComputerDiscoveredBy"/> entity.
	///</summary>
	[System.ComponentModel.DataObject]
	[CLSCompliant(true)]
	public class ComputerDiscoveredByServiceBase : ServiceBase<ComputerDiscoveredBy, ComputerDiscoveredByKey>
	{
		#region Constructors
		///<summary>
		/// Constructs the <see cref="ComputerDiscoveredByServiceBase"/> instance.
		///</summary>
		public ComputerDiscoveredByServiceBase()
		{
		}
		#endregion Constructors
	
		#region CreateComputerDiscoveredBy
		
		/// <summary>
		/// Builds an unsaved entity in memory only. It does no authorization check and no database
		/// work, so call Insert or Save to persist it.
		/// </summary>
		public static ComputerDiscoveredBy CreateComputerDiscoveredBy(int cdb_MethodPK, int cdb_CompRowID, bool cdb_CurrentlyFound)
		{
			var entity = new ComputerDiscoveredBy();
			entity.Cdb_MethodPK = cdb_MethodPK;
			entity.Cdb_CompRowID = cdb_CompRowID;
			entity.Cdb_CurrentlyFound = cdb_CurrentlyFound;

			return entity;
		}
		
		#endregion CreateComputerDiscoveredBy
		#region Static members
		
		/// <summary>
		/// Gets the security context object.
		/// </summary>
		public static SecurityContext<ComputerDiscoveredBy> SecurityContext { get { return securityContext; } }

		#endregion
		
		///<summary>
		/// Gets a <see cref="TList&lt;ComputerDiscoveredBy&gt;"/> instance that belongs to the <see cref="Cdb_CompRowID"/> key.
		///</summary>
		///<param name="cdb_CompRowID"></param>
		///<returns><see cref="TList&lt;ComputerDiscoveredBy&gt;"/> instance</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual TList<ComputerDiscoveredBy> GetByCdb_CompRowID(int cdb_CompRowID)
		{
			// The count is discarded. The -1 only satisfies definite assignment before the out
			// call.
			int count = -1;
			// Starts at row 0 and caps the result at defaultMaxRecords (10000) rows. Rows beyond
			// that are not returned through this overload, so use the paged overload to reach
			// them.
			return GetByCdb_CompRowID(cdb_CompRowID, 0, ComputerDiscoveredByServiceBase.defaultMaxRecords, out count);
		}
		
		///<summary>
		/// Gets a <see cref="TList&lt;ComputerDiscoveredBy&gt;"/> instance that belongs to the <see cref="Cdb_CompRowID"/> key.
		///</summary>
		///<param name="cdb_CompRowID"></param>
		///<returns><see cref="TList&lt;ComputerDiscoveredBy&gt;"/> instance</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual TList<ComputerDiscoveredBy> GetByCdb_CompRowID(int cdb_CompRowID, int start, int pageLength, out int totalCount)
		{
			// The check runs before any connection or transaction is touched.
			SecurityContext.IsAuthorized("GetByCdb_CompRowID");

			TList<ComputerDiscoveredBy> rows = null;
			// totalCount stays -1 if the provider throws and the policy swallows the error.
			// Callers can tell that apart from a real zero count.
			totalCount = -1;
			TransactionManager tm = null;

			try
			{
				// With noTranByDefault false, a read joins the current transaction if one exists
				// and does not start its own. No read path here ever commits.
				tm = ConnectionScope.ValidateOrCreateTransaction(ComputerDiscoveredByServiceBase.noTranByDefault);

				// Wraps the provider result in a new TList. If the exception policy swallows a
				// failure, rows stays null and null is returned.
				rows = new TList<ComputerDiscoveredBy>(ConnectionScope.Current.DataProvider.ComputerDiscoveredByProvider.GetByCdb_CompRowID(tm, cdb_CompRowID, start, pageLength, out totalCount));
			}
			catch(Exception ex)
			{
				// Rolls back only a transaction that was obtained and is still open. A failure
				// inside ValidateOrCreateTransaction leaves tm null and skips the rollback.
				if(tm != null && tm.IsOpen) tm.Rollback();
				// The policy decides whether the exception propagates. When it returns false, the
				// method falls through and returns its default result.
				bool rethrow = DomainUtil.HandleException(ex, ComputerDiscoveredByServiceBase.layerExceptionPolicy);
				if(rethrow)
				{
					// Uses a bare throw so the original stack trace is kept.
					throw;
				}
			}

			return rows;
		}
		
		///<summary>
		/// Gets a <see cref="TList&lt;ComputerDiscoveredBy&gt;"/> instance that belongs to the <see cref="Cdb_MethodPK"/> key.
		///</summary>
		///<param name="cdb_MethodPK"></param>
		///<returns><see cref="TList&lt;ComputerDiscoveredBy&gt;"/> instance</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual TList<ComputerDiscoveredBy> GetByCdb_MethodPK(int cdb_MethodPK)
		{
			int count = -1;
			return GetByCdb_MethodPK(cdb_MethodPK, 0, ComputerDiscoveredByServiceBase.defaultMaxRecords, out count);
		}
		
		///<summary>
		/// Gets a <see cref="TList&lt;ComputerDiscoveredBy&gt;"/> instance that belongs to the <see cref="Cdb_MethodPK"/> key.
		///</summary>
		///<param name="cdb_MethodPK"></param>
		///<returns><see cref="TList&lt;ComputerDiscoveredBy&gt;"/> instance</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual TList<ComputerDiscoveredBy> GetByCdb_MethodPK(int cdb_MethodPK, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByCdb_MethodPK");

			TList<ComputerDiscoveredBy> rows = null;
			totalCount = -1;
			TransactionManager tm = null;

			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(ComputerDiscoveredByServiceBase.noTranByDefault);

				rows = new TList<ComputerDiscoveredBy>(ConnectionScope.Current.DataProvider.ComputerDiscoveredByProvider.GetByCdb_MethodPK(tm, cdb_MethodPK, start, pageLength, out totalCount));
			}
			catch(Exception ex)
			{
				if(tm != null && tm.IsOpen) tm.Rollback();
				bool rethrow = DomainUtil.HandleException(ex, ComputerDiscoveredByServiceBase.layerExceptionPolicy);
				if(rethrow)
				{
					throw;
				}
			}

			return rows;
		}
		
		#region Get By Index Functions
		
		///<summary>
		/// Gets an instance of the <see cref="ComputerDiscoveredBy"/> class that belongs to the <see cref="Cdb_primKey"/> index.
		///</summary>
		///<param name="cdb_primKey"></param>
		///<returns>An instance of <see cref="ComputerDiscoveredBy"/> class that belongs to the <see cref="Cdb_primKey"/> key.</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select)]
		public override ComputerDiscoveredBy Get(ComputerDiscoveredByKey key)
		{
			// The composite key is reduced to its single Cdb_primKey value. Get therefore carries
			// the same 10000-row cap and authorization check as GetByCdb_primKey.
			return GetByCdb_primKey(key.Cdb_primKey);
		}

		///<summary>
		/// Gets an instance of the <see cref="ComputerDiscoveredBy"/> class that belongs to the <see cref="Cdb_primKey"/> index.
		///</summary>
		///<param name="cdb_primKey"></param>
		///<returns>An instance of <see cref="ComputerDiscoveredBy"/> class that belongs to the <see cref="Cdb_primKey"/> key.</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual ComputerDiscoveredBy GetByCdb_primKey(int cdb_primKey)
		{
			int count = -1;
			// Paging arguments are passed even though a single entity is returned. They only
			// satisfy the provider signature.
			return GetByCdb_primKey(cdb_primKey, 0, ComputerDiscoveredByServiceBase.defaultMaxRecords, out count);
		}

		///<summary>
		/// Gets an instance of the <see cref="ComputerDiscoveredBy"/> class that belongs to the <see cref="Cdb_primKey"/> index.
		///</summary>
		///<param name="cdb_primKey"></param>
		///<returns>An instance of <see cref="ComputerDiscoveredBy"/> class that belongs to the <see cref="Cdb_primKey"/> key.</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual ComputerDiscoveredBy GetByCdb_primKey(int cdb_primKey, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetByCdb_primKey");

			totalCount = -1;
			ComputerDiscoveredBy rows = null;
			TransactionManager tm = null;

			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(ComputerDiscoveredByServiceBase.noTranByDefault);

				// Unlike the list lookups, this value is returned as the provider gives it. A
				// missing row or a swallowed error both yield null.
				rows = ConnectionScope.Current.DataProvider.ComputerDiscoveredByProvider.GetByCdb_primKey(tm, cdb_primKey, start, pageLength, out totalCount);
			}
			catch(Exception ex)
			{
				if(tm != null && tm.IsOpen) tm.Rollback();
				bool rethrow = DomainUtil.HandleException(ex, ComputerDiscoveredByServiceBase.layerExceptionPolicy);
				if(rethrow)
				{
					throw;
				}
			}

			return rows;
		}
		
		#endregion Get By Index Functions
	
		#region GetAll

		///<summary>
		/// Retrieves all rows from the corresponding table using the default max row count.		
		///</summary>
		///<returns>An instance of the <see cref="TList&lt;ComputerDiscoveredBy&gt;"/> class.</returns>
		public override TList<ComputerDiscoveredBy> GetAll()
		{
			int totalCount = -1;
			// Without paging, GetAll returns at most 10000 rows even if the table holds more.
			return GetAll(0, ComputerDiscoveredByServiceBase.defaultMaxRecords, out totalCount);
		}

		///<summary>
		/// Retrieves all rows from the corresponding table using the specified index and page length.		
		///</summary>
		///<returns>An instance of the <see cref="TList&lt;ComputerDiscoveredBy&gt;"/> class.</returns>
		public virtual TList<ComputerDiscoveredBy> GetAll(int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetAll");

			TList<ComputerDiscoveredBy> rows = null;
			totalCount = -1;
			TransactionManager tm = null;

			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(ComputerDiscoveredByServiceBase.noTranByDefault);

				// The provider list is returned directly, not copied into a new TList.
				rows = ConnectionScope.Current.DataProvider.ComputerDiscoveredByProvider.GetAll(tm, start, pageLength, out totalCount);
			}
			catch(Exception ex)
			{
				if(tm != null && tm.IsOpen) tm.Rollback();
				bool rethrow = DomainUtil.HandleException(ex, ComputerDiscoveredByServiceBase.layerExceptionPolicy);
				if(rethrow)
				{
					throw;
				}
			}

			return rows;
		}

        #endregion

		#region GetPaged
		
		///<summary>
		/// Gets a count of all the records, but only retrieves the records for the current page.
		///</summary>
		/// <param name="totalCount">out parameter to get total records for query</param>
		/// <returns>
		/// Returns a typed collection of <c>ComputerDiscoveredBy</c> class.
		/// </returns>
		public virtual TList<ComputerDiscoveredBy> GetPaged(out int totalCount)
		{
			// Null where and order clauses mean every row in provider order, capped at 10000.
			return GetPaged(null, null, 0, ComputerDiscoveredByServiceBase.defaultMaxRecords, out totalCount);
		}

		///<summary>
		/// Gets a count of all the records, but only retrieves the records for the current page.
		///</summary>
		/// <param name="start">skip the first 'n' rows of the original dataset.</param> 
		///	<param name="pageLength">number of rows to return</param> 
		/// <param name="totalCount">out parameter to get total records for query</param>
		/// <returns>
		/// Returns a typed collection of <c>ComputerDiscoveredBy</c> class.
		/// </returns>
		public virtual TList<ComputerDiscoveredBy> GetPaged(int start, int pageLength, out int totalCount)
		{
			// start is a count of rows to skip. For example, start 20 with pageLength 10 returns
			// rows 21 to 30.
			return GetPaged(null, null, start, pageLength, out totalCount);
		}
	
		/// <summary>
		/// Gets a page of <c>ComputerDiscoveredBy</c> records. The <c>paged</c> records are controlled via the start and pageLength parameters.
		/// </summary>
		///<param name="whereClause">Specifies the condition for the SELECT statement returned by this method. If specified, the resulting query string will include a 'WHERE' clause.</param>	
		///<param name="orderBy">Specifies the sort criteria for the rows in the remaining result set for a SELECT statement. If specified, the resulting query string will include a 'ORDER BY' clause.</param>
		/// <param name="start">
		/// Skips the specified records.
		/// </param>
		/// <param name="pageLength">
		/// Number of rows to return
		/// </param>
		/// <param name="totalCount">
		/// Out parameter to get total records for query
		/// </param>
		/// <remarks>This functions uses a paging algorithm. For example, if start = 0 and pageLength = 10, 
		/// the query will return the <c>first 10</c> records. If start is 10 and page length is 10, the query will retrieve records <c> from 11 to 20.</c>
		/// <para>Paging only works if the DataSource is a  SQL query. If specified, the resulting query string will include a 'ORDER BY' clause. If DataSource is a stored procedure or database table,
		/// the parameter will be ignored and the query will include the paging.
		/// </para>
		/// <para>See <see cref="Obrefen.CWW.DiscoveryDb.Data.IComputerDiscoveredByProvider.GetPaged"/> method in the Data Access Layer.</para>
		/// </remarks>
		/// <returns>
		/// Returns a typed collection of <c>ComputerDiscoveredBy</c> class.	
		/// </returns>
		public override TList<ComputerDiscoveredBy> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetPaged");

			TList<ComputerDiscoveredBy> rows = null;
			totalCount = -1;
			TransactionManager tm = null;

			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(ComputerDiscoveredByServiceBase.noTranByDefault);

				// whereClause and orderBy are passed through as given, so their text must be valid
				// for the provider's query.
				rows = ConnectionScope.Current.DataProvider.ComputerDiscoveredByProvider.GetPaged(tm, whereClause, orderBy, start, pageLength, out totalCount);
			}
			catch(Exception ex)
			{
				if(tm != null && tm.IsOpen) tm.Rollback();
				bool rethrow = DomainUtil.HandleException(ex, ComputerDiscoveredByServiceBase.layerExceptionPolicy);
				if(rethrow)
				{
					throw;
				}
			}

			return rows;
		}

        ///<summary>
		/// Gets a count of all the records.
		///</summary>
        ///<param name="whereClause">The WHERE portion of the SQL.</param> 
        /// <param name="totalCount">out parameter to get total records for query</param>
        ///  <returns>
		/// Returns a total count record.
		/// </returns>
        public int GetTotalItems(string whereClause, out int totalCount) 
        { 
			// A whole page of up to 10000 rows is fetched and thrown away just to obtain the
			// count. totalCount reflects the full match, not the page size.
			GetPaged(whereClause, null, 0, ComputerDiscoveredByServiceBase.defaultMaxRecords, out totalCount);

            // The out parameter and the return value always carry the same number, which is -1 if
            // the policy swallowed a failure.
            return totalCount;
        } 
        #endregion

		#region Find
		
		///<summary>
		/// Returns rows meeting the whereClause condition from the <c>ComputerDiscoveredBy</c> table.
		///</summary>
		///<param name="whereClause">Specifies the condition for the WHERE clause of the SQL.</param>	
		///<returns>Returns a <see cref="TList&lt;ComputerDiscoveredBy&gt;"/> object.</returns>
		public virtual TList<ComputerDiscoveredBy> Find(string whereClause)
		{
			int count = -1;
			// Capped at 10000 rows, like the other unpaged overloads.
			return Find(whereClause, 0, ComputerDiscoveredByServiceBase.defaultMaxRecords, out count);
		}
		
		///<summary>
		/// Returns rows meeting the whereClause condition from the <c>ComputerDiscoveredBy</c> table using the given count and criteria.
		///</summary>
		///<param name="whereClause">Specifies the condition for the WHERE clause of the SQL.</param>	
		///<param name="start">Specifies the number of rows to skip. If start is greater than the number of rows returned by the query, the result set will be empty.</param>
		///<param name="pageLength">PageLength is the number of rows to return.</param>
		/// <param name="totalCount">out parameter to get total records for query</param>
		///<returns>Returns a <see cref="TList&lt;ComputerDiscoveredBy&gt;"/> object.</returns>
		public override TList<ComputerDiscoveredBy> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("Find");

			TList<ComputerDiscoveredBy> rows = null;
			totalCount = -1;
			TransactionManager tm = null;

			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(ComputerDiscoveredByServiceBase.noTranByDefault);

				// The string overload passes whereClause through unchanged. The
				// SqlFilterParameterCollection overloads pass criteria as parameters instead.
				rows = ConnectionScope.Current.DataProvider.ComputerDiscoveredByProvider.Find(tm, whereClause, start, pageLength, out totalCount);
			}
			catch(Exception ex)
			{
				if(tm != null && tm.IsOpen) tm.Rollback();
				bool rethrow = DomainUtil.HandleException(ex, ComputerDiscoveredByServiceBase.layerExceptionPolicy);
				if(rethrow)
				{
					throw;
				}
			}

			return rows;
		}
		
		
		
		///<summary>
		/// Returns rows meeting the whereClause condition from the <c>ComputerDiscoveredBy"/> table.
		///</summary>
		///<param name="parameters">A <see cref="SqlFilterParameter"/> instance containing criteria for WHERE clause.</param>	
		///<returns>Returns a <see cref="TList&lt;ComputerDiscoveredBy&gt;"/> object.</returns>
		public virtual TList<ComputerDiscoveredBy> Find(SqlFilterParameterCollection parameters)
		{
			// A null orderBy leaves the ordering to the provider.
			return Find(parameters, null);
		}

		///<summary>
		/// Returns rows meeting the whereClause condition from the <c>ComputerDiscoveredBy"/> table.
		///</summary>
		///<param name="parameters">A <see cref="SqlFilterParameter"/> instance containing criteria for WHERE clause.</param>
		///<param name="orderBy">Specifies the sort criteria for the rows in the remaining result set for a SELECT statement. If specified, the resulting query string will include a 'ORDER BY' clause.</param>	
		///<returns>Returns a <see cref="TList&lt;ComputerDiscoveredBy&gt;"/> object.</returns>
		public virtual TList<ComputerDiscoveredBy> Find(SqlFilterParameterCollection parameters, string orderBy)
		{
			// This starts at 0 instead of -1 like the other overloads, but the value is
			// overwritten by the out call either way.
			int count = 0;
			return Find(parameters, orderBy, 0, ComputerDiscoveredByServiceBase.defaultMaxRecords, out count);
		}
		
		///<summary>
		/// Returns rows meeting the whereClause condition from the <c>ComputerDiscoveredBy"/> table.
		///</summary>
		///<param name="parameters">A <see cref="SqlFilterParameter"/> instance containing criteria for WHERE clause.</param>	
		///<param name="orderBy">Specifies the sort criteria for the rows in the remaining result set for a SELECT statement. If specified, the resulting query string will include a 'ORDER BY' clause.</param>
		///<param name="pageLength">PageLength is the number of rows to return.</param>
		///<param name="start">Specifies the number of rows to skip. If start is greater than the number of rows returned by the query, the result set will be empty.</param>
		/// <param name="count">out parameter to get total records for query</param>
		///<returns>Returns a <see cref="TList&lt;ComputerDiscoveredBy&gt;"/> object.</returns>
		public virtual TList<ComputerDiscoveredBy> Find(SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SecurityContext.IsAuthorized("Find");
			
			TransactionManager tm = null;
			TList<ComputerDiscoveredBy> rows = null;
			// count stays -1 when a failure is swallowed.
			count = -1;

			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(ComputerDiscoveredByServiceBase.noTranByDefault);
				// Both steps share one try, so a failure in either reaches the same rollback and
				// policy.
				rows = ConnectionScope.Current.DataProvider.ComputerDiscoveredByProvider.Find(tm, parameters, orderBy, start, pageLength, out count);
			}
			catch(Exception ex)
			{
				if(tm != null && tm.IsOpen) tm.Rollback();
				bool rethrow = DomainUtil.HandleException(ex, ComputerDiscoveredByServiceBase.layerExceptionPolicy);
				if(rethrow)
				{
					throw;
				}
			}

			return rows;
		}
		#endregion Find
		
		#region Insert

		///<summary>
		/// Inserts a <see cref="ComputerDiscoveredBy"/> instance into the database.
		///</summary>
		///<param name="entity">A <see cref="ComputerDiscoveredBy"/> instance to insert.</param>
		///<returns>Returns a <see cref="bool"/> instance.</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Insert)]
		public override bool Insert(ComputerDiscoveredBy entity)
		{	
			// Entity validation follows authorization. Both happen before any transaction exists,
			// so nothing needs rolling back if either throws.
			SecurityContext.IsAuthorized("Insert");
			
			// EntityNotValidException is thrown outside the try, so it is never routed through the
			// exception policy and always reaches the caller.
			if(!entity.IsValid)
				throw new EntityNotValidException(entity, "Insert", entity.Error);
				
			bool success = false;
			TransactionManager tm = null;

			try
			{
				// Whether a transaction already existed must be read before
				// ValidateOrCreateTransaction. After that call one always exists, and the method
				// could no longer tell whether it owns it.
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				// Writes call the overload without noTranByDefault, so a transaction is used even
				// when the caller supplied none.
				tm = ConnectionScope.ValidateOrCreateTransaction();

				success = ConnectionScope.Current.DataProvider.ComputerDiscoveredByProvider.Insert(tm, entity);
				// Commits only a transaction this method created. A caller's transaction is left
				// open for the caller to commit or roll back.
				if(!hasTransaction && tm != null && tm.IsOpen) tm.Commit();
			}
			catch(Exception ex)
			{
				if(tm != null && tm.IsOpen) tm.Rollback();
				bool rethrow = DomainUtil.HandleException(ex, ComputerDiscoveredByServiceBase.layerExceptionPolicy);
				if(rethrow)
				{
					throw;
				}
			}

			// This is false if the provider reported failure or if the policy swallowed an
			// exception.
			return success;
		}
		
		///<summary>
		/// Inserts a <see cref="ComputerDiscoveredBy"/> collection in the database.
		///</summary>
		///<param name="entityCollection">The collection to insert.</param>
		///<returns>Returns a <see cref="TList&lt;ComputerDiscoveredBy&gt;"/> object.</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Insert)]
		public virtual TList<ComputerDiscoveredBy> Insert(TList<ComputerDiscoveredBy> entityCollection)
		{
			SecurityContext.IsAuthorized("Insert");
			
			// The whole collection must be valid. One invalid entity rejects the batch before any
			// row is written, and the error text gathers errors from every entity.
			if(!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList<ComputerDiscoveredBy>(entityCollection));

			TransactionManager tm = null;

			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();
				// The rows go through one transaction, so a failure rolls back the whole batch
				// when this method owns the transaction.
				ConnectionScope.Current.DataProvider.ComputerDiscoveredByProvider.Insert(tm, entityCollection);
				if(!hasTransaction && tm != null && tm.IsOpen) tm.Commit();
			}
			catch(Exception ex)
			{
				if(tm != null && tm.IsOpen) tm.Rollback();
				bool rethrow = DomainUtil.HandleException(ex, ComputerDiscoveredByServiceBase.layerExceptionPolicy);
				if(rethrow)
				{
					throw;
				}
			}
		
			// The same collection instance is returned whether or not the insert succeeded. Its
			// return value does not signal a swallowed failure.
			return entityCollection;
		}

		#endregion Insert

		#region Update

		///<summary>
		/// Updates an existing row in the database.
		///</summary>
		///<param name="entity">A <see cref="ComputerDiscoveredBy"/> instance to update.</param>
		///<returns>Returns a <see cref="bool"/> instance.</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update)]
		public override bool Update(ComputerDiscoveredBy entity)
		{	
			SecurityContext.IsAuthorized("Update");
			
			if(!entity.IsValid)
				throw new EntityNotValidException(entity, "Update", entity.Error);

			bool success = false;
			TransactionManager tm = null;

			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();

				// The result of the provider update is passed straight through as the method's
				// result.
				success = ConnectionScope.Current.DataProvider.ComputerDiscoveredByProvider.Update(tm, entity);
				if(!hasTransaction && tm != null && tm.IsOpen) tm.Commit();
			}
			catch(Exception ex)
			{
				if(tm != null && tm.IsOpen) tm.Rollback();
				bool rethrow = DomainUtil.HandleException(ex, ComputerDiscoveredByServiceBase.layerExceptionPolicy);
				if(rethrow)
				{
					throw;
				}
			}

			return success;
		}
		
		///<summary>
		/// Updates an existing row in the database.
		///</summary>
		///<param name="entityCollection">The entity collection to update.</param>
		///<returns>Returns a <see cref="TList&lt;ComputerDiscoveredBy&gt;"/> object.</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update)]
		public virtual TList<ComputerDiscoveredBy> Update(TList<ComputerDiscoveredBy> entityCollection)
		{
			SecurityContext.IsAuthorized("Update");

			if(!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList<ComputerDiscoveredBy>(entityCollection));
			
			TransactionManager tm = null;

			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();
				// The provider's result is not captured here. Success is shown only by the absence
				// of an exception.
				ConnectionScope.Current.DataProvider.ComputerDiscoveredByProvider.Update(tm, entityCollection);
				if(!hasTransaction && tm != null && tm.IsOpen) tm.Commit();
			}
			catch(Exception ex)
			{
				if(tm != null && tm.IsOpen) tm.Rollback();
				bool rethrow = DomainUtil.HandleException(ex, ComputerDiscoveredByServiceBase.layerExceptionPolicy);
				if(rethrow)
				{
					throw;
				}
			}
			
			// The collection is returned even if a failure was swallowed.
			return entityCollection;
		}
	
		#endregion Update
		
		#region Save

		///<summary>
		/// Saves an instance of <see cref="ComputerDiscoveredBy"/> class to the database by either performing 
		/// an insert or an update.
		///</summary>
		///<param name="entity">A <see cref="ComputerDiscoveredBy"/> object to save.</param>
		///<returns>Returns the saved <see cref="ComputerDiscoveredBy"/> instance.</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update)]
		public override ComputerDiscoveredBy Save(ComputerDiscoveredBy entity)
		{	
			// The provider chooses between insert and update, so Save is authorized under its own
			// name and not as Insert or Update.
			SecurityContext.IsAuthorized("Save");
			
			if(!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Save", entity.Error);
			}
				TransactionManager tm = null;

				try
				{
					bool hasTransaction = ConnectionScope.Current.HasTransaction;
					tm = ConnectionScope.ValidateOrCreateTransaction();

					// The provider's result is discarded, and the entity passed in is returned
					// as-is.
					ConnectionScope.Current.DataProvider.ComputerDiscoveredByProvider.Save(tm, entity);
					if(!hasTransaction && tm != null && tm.IsOpen) tm.Commit();
				}
				catch(Exception ex)
				{
					if(tm != null && tm.IsOpen) tm.Rollback();
					bool rethrow = DomainUtil.HandleException(ex, ComputerDiscoveredByServiceBase.layerExceptionPolicy);
					if(rethrow)
					{
						throw;
					}
				}

			
			// This returns the caller's own instance, so any state the provider set on it is
			// visible to the caller.
			return entity;
		}
		
		///<summary>
		/// Saves a collection of <see cref="ComputerDiscoveredBy"/> objects to the database by
		/// performing an insert or update where appropriate, for each entity in the collection.
		///</summary>
		///<param name="entityCollection">The entity collection to save.</param>
		///<returns>Returns a <see cref="TList&lt;ComputerDiscoveredBy&gt;"/> object.</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update)]
		public virtual TList<ComputerDiscoveredBy> Save(TList<ComputerDiscoveredBy> entityCollection)
		{	
			SecurityContext.IsAuthorized("Save");

			if(!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList<ComputerDiscoveredBy>(entityCollection));
			
			TransactionManager tm = null;
			
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();
				// Each entity is inserted or updated individually, all within the one transaction.
				ConnectionScope.Current.DataProvider.ComputerDiscoveredByProvider.Save(tm, entityCollection);
				if(!hasTransaction && tm != null && tm.IsOpen) tm.Commit();
			}
			catch(Exception ex)
			{
				if(tm != null && tm.IsOpen) tm.Rollback();
				bool rethrow = DomainUtil.HandleException(ex, ComputerDiscoveredByServiceBase.layerExceptionPolicy);
				if(rethrow)
				{
					throw;
				}
			}
			
			return entityCollection;
		}
		
		#endregion Save
		
		#region Delete

		///<summary>
		/// Deletes an instance of the <see cref="ComputerDiscoveredBy"/> class from the database.
		///</summary>
		///<param name="entity">A <see cref="ComputerDiscoveredBy"/> instance to be deleted in the database.</param>
		///<returns>Returns a <see cref="bool"/> instance.</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Delete)]
		public override bool Delete(ComputerDiscoveredBy entity)
		{
			SecurityContext.IsAuthorized("Delete");

			// Even a delete requires the entity to pass validation first.
			if(!entity.IsValid)
				throw new EntityNotValidException(entity, "Delete", entity.Error);
			
			bool success = false;
			TransactionManager tm = null;

			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();

				// The provider gets the full entity, not just its key.
				success = ConnectionScope.Current.DataProvider.ComputerDiscoveredByProvider.Delete(tm, entity);
				if(!hasTransaction && tm != null && tm.IsOpen) tm.Commit();
			}
			catch(Exception ex)
			{
				if(tm != null && tm.IsOpen) tm.Rollback();
				bool rethrow = DomainUtil.HandleException(ex, ComputerDiscoveredByServiceBase.layerExceptionPolicy);
				if(rethrow)
				{
					throw;
				}
			}

			return success;
		}

		///<summary>
		/// Deletes a collection of <see cref="ComputerDiscoveredBy"/> objects from the database.
		///</summary>
		///<param name="entityCollection">The collection to be deleted in the database.</param>
		///<returns>Returns a <see cref="TList&lt;ComputerDiscoveredBy&gt;"/> object.</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Delete)]
		public virtual TList<ComputerDiscoveredBy> Delete(TList<ComputerDiscoveredBy> entityCollection)
		{
			SecurityContext.IsAuthorized("Delete");
			
			if(!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList<ComputerDiscoveredBy>(entityCollection));
			
			TransactionManager tm = null;

			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();
				ConnectionScope.Current.DataProvider.ComputerDiscoveredByProvider.Delete(tm, entityCollection);
				if(!hasTransaction && tm != null && tm.IsOpen) tm.Commit();
			}
			catch(Exception ex)
			{
				if(tm != null && tm.IsOpen) tm.Rollback();
				bool rethrow = DomainUtil.HandleException(ex, ComputerDiscoveredByServiceBase.layerExceptionPolicy);
				if(rethrow)
				{
					throw;
				}
			}
			
			return entityCollection;
		}

		///<summary>
		/// Deletes a row in the database using a <see cref="ComputerDiscoveredByKey"/> key.
		///</summary>
		///<param name="key">A <see cref="ComputerDiscoveredByKey"/> that represents the primary key to delete.</param>
		///<returns>Returns a <see cref="bool"/> instance.</returns>	
		public bool Delete(ComputerDiscoveredByKey key)
		{
			// Keyed deletes skip entity validation. Only the authorization check in the int
			// overload applies.
			return Delete(key.Cdb_primKey);
		}
		
		/// <summary>
		///	Deletes a row from the DataSource.
		/// </summary>
		/// <remarks>
		/// Deletes based on the primary key(s) of the <c>ComputerDiscoveredBy</c> object.
		/// </remarks>
		/// <returns><c>true</c> if delete succeeded; otherwise <c>false</c></returns>			
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Delete)]
		public virtual bool Delete(int cdb_primKey)
		{
			SecurityContext.IsAuthorized("Delete");

			bool success = false;
			TransactionManager tm = null;

			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();

				// A false result is possible without an exception, and is returned as-is.
				success = ConnectionScope.Current.DataProvider.ComputerDiscoveredByProvider.Delete(tm, cdb_primKey);
				if(!hasTransaction && tm != null && tm.IsOpen) tm.Commit();
			}
			catch(Exception ex)
			{
				if(tm != null && tm.IsOpen) tm.Rollback();
				bool rethrow = DomainUtil.HandleException(ex, ComputerDiscoveredByServiceBase.layerExceptionPolicy);
				if(rethrow)
				{
					throw;
				}
			}

			return success;
		}
		
		#endregion Delete

	
		#region DeepLoad
		
		
		/// <summary>
		/// Gets a <see cref="ComputerDiscoveredBy"/> instance from the <c>ComputerDiscoveredBy</c> table based on it's primary key(s).
		/// </summary>
		/// <param name="deep">
		/// If <c>true</c>, all <see cref="Obrefen.CWW.DiscoveryDb.Entities.ComputerDiscoveredBy">ComputerDiscoveredBy</see> that have foreign key references to rows in the records will be set based on the corresponding
		/// primary key value propert(ies).
		/// </param>
		/// <param name="deepLoadType">
		/// Determines which objects are deep-loaded.
		/// Can be <c>Includes</c> or <c>Excludes</c>.
		/// </param>
		/// <param name="childTypes">
		/// An array of types indicating which child objects to include/exclude
		/// </param>
		/// <param name="cdb_primKey"></param>
		/// <returns>
		/// Returns an instance of <see cref="ComputerDiscoveredBy"/>.
		/// </returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select)]	
		public virtual ComputerDiscoveredBy DeepLoadByCdb_primKey(int cdb_primKey, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		
		{
			// GetByCdb_primKey and DeepLoad each run their own authorization checks too, so all
			// three permissions are needed.
			SecurityContext.IsAuthorized("DeepLoadByCdb_primKey");

			bool hasTransaction = ConnectionScope.Current.HasTransaction;

			// The fetch and the later deep load each obtain a transaction independently. They are
			// not wrapped in one unit here.
			ComputerDiscoveredBy entity = GetByCdb_primKey(cdb_primKey);

			// A missing row, or a swallowed fetch error, returns null without attempting a deep
			// load.
			if(entity != null)
			{
				DeepLoad(entity, deep, deepLoadType, childTypes);
			}

			return entity;
		}
		
		/// <summary>
		/// Deep Loads the <see cref="ComputerDiscoveredBy"/> object with criteria based of the child
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <param name="entity"><see cref="Obrefen.CWW.DiscoveryDb.Entities.ComputerDiscoveredBy"/> instance</param>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(Obrefen.CWW.DiscoveryDb.Entities.ComputerDiscoveredBy entity)
		{
			// Not deep, and no child types listed.
			DeepLoad(entity, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Loads the <see cref="ComputerDiscoveredBy"/> object with criteria based of the child
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <param name="entity"><see cref="Obrefen.CWW.DiscoveryDb.Entities.ComputerDiscoveredBy"/> instance</param>
		/// <param name="deep">
		/// If <c>true</c>, all <see cref="Obrefen.CWW.DiscoveryDb.Entities.ComputerDiscoveredBy">ComputerDiscoveredBy</see> that have foreign key references to rows in the records will be set based on the corresponding
		/// primary key value propert(ies). 
		/// </param>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(Obrefen.CWW.DiscoveryDb.Entities.ComputerDiscoveredBy entity, bool deep)
		{
			// IncludeChildren with an empty type list leaves the provider to decide what loads.
			DeepLoad(entity, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// Deep Loads the <c>ComputerDiscoveredBy</c> object with criteria based of the child
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <param name="deep">
		/// If <c>true</c>, all <see cref="Obrefen.CWW.DiscoveryDb.Entities.ComputerDiscoveredBy">ComputerDiscoveredBy</see> that have foreign key references to rows in the records will be set based on the corresponding
		/// primary key value propert(ies). 
		/// </param>	
		/// <param name="deepLoadType">
		/// Type of deepload method to use (<see cref="DeepLoadType"/>).
		/// </param>
		/// <param name="childTypes">
		/// <see cref="System.Type"/> array of child types to deepload.		
		/// </param>	
		/// <param name="entity"><see cref="Obrefen.CWW.DiscoveryDb.Entities.ComputerDiscoveredBy"/> instance</param>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(Obrefen.CWW.DiscoveryDb.Entities.ComputerDiscoveredBy entity, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");

			TransactionManager tm = null;

			try
			{
				// Deep loading is a read, so it joins any existing transaction and never commits.
				tm = ConnectionScope.ValidateOrCreateTransaction(ComputerDiscoveredByServiceBase.noTranByDefault);
				// The entity is filled in place, and nothing is returned.
				ConnectionScope.Current.DataProvider.ComputerDiscoveredByProvider.DeepLoad(tm, entity, deep, deepLoadType, childTypes);
			}
			catch(Exception ex)
			{
				if(tm != null && tm.IsOpen) tm.Rollback();
				bool rethrow = DomainUtil.HandleException(ex, ComputerDiscoveredByServiceBase.layerExceptionPolicy);
				if(rethrow)
				{
					throw;
				}
			}

		}
		
		
		/// <summary>
		/// Deep Loads a collection of <see cref="ComputerDiscoveredBy"/> objects with criteria based of the child
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <param name="entityCollection"><see cref="Obrefen.CWW.DiscoveryDb.Entities.ComputerDiscoveredBy"/> collection</param>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(TList<ComputerDiscoveredBy> entityCollection)
		{
			// Calls this class's four-argument overload.
			DeepLoad(entityCollection, false, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Loads a collection of <see cref="ComputerDiscoveredBy"/> objects with criteria based of the child
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <param name="entityCollection"><see cref="Obrefen.CWW.DiscoveryDb.Entities.ComputerDiscoveredBy"/> collection</param>
		/// <param name="deep">
		/// If <c>true</c>, all <see cref="Obrefen.CWW.DiscoveryDb.Entities.ComputerDiscoveredBy">ComputerDiscoveredBy</see> that have foreign key references to rows in the records will be set based on the corresponding
		/// primary key value propert(ies). 
		/// </param>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
		public virtual void DeepLoad(TList<ComputerDiscoveredBy> entityCollection, bool deep)
		{
			// Calls this class's four-argument overload.
			DeepLoad(entityCollection, deep, DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// Deep Loads the <c>ComputerDiscoveredBy</c> object with criteria based of the child
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <param name="deep">
		/// If <c>true</c>, all <see cref="Obrefen.CWW.DiscoveryDb.Entities.ComputerDiscoveredBy">ComputerDiscoveredBy</see> that have foreign key references to rows in the records will be set based on the corresponding
		/// primary key value propert(ies). 
		/// </param>	
		/// <param name="deepLoadType">
		/// Type of deepload method to use (<see cref="DeepLoadType"/>).
		/// </param>
		/// <param name="childTypes">
		/// <see cref="System.Type"/> array of child types to deepload.		
		/// </param>	
		/// <param name="entityCollection"><see cref="Obrefen.CWW.DiscoveryDb.Entities.ComputerDiscoveredBy"/> collection</param>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<ComputerDiscoveredBy> entityCollection, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");

			TransactionManager tm = null;

			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(ComputerDiscoveredByServiceBase.noTranByDefault);
				// The collection's entities are filled in place.
				ConnectionScope.Current.DataProvider.ComputerDiscoveredByProvider.DeepLoad(tm, entityCollection, deep, deepLoadType, childTypes);
			}
			catch(Exception ex)
			{
				if(tm != null && tm.IsOpen) tm.Rollback();
				bool rethrow = DomainUtil.HandleException(ex, ComputerDiscoveredByServiceBase.layerExceptionPolicy);
				if(rethrow)
				{
					throw;
				}
			}
		}
		
		#endregion
		
		#region DeepSave

		/// <summary>
		/// Deep Save the entire object graph of the <see cref="ComputerDiscoveredBy"/> object with criteria based of the child
		/// property collections only N Levels Deep based on the <see cref="DeepSaveType"/>.
		/// </summary>
		/// <param name="entity"><see cref="Obrefen.CWW.DiscoveryDb.Entities.ComputerDiscoveredBy"/> instance</param>
		/// <returns>Returns true if successful.</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update)]
		public override bool DeepSave(Obrefen.CWW.DiscoveryDb.Entities.ComputerDiscoveredBy entity)
		{
			// Includes children with no type filter.
			return DeepSave(entity, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Save the entire object graph of the <see cref="ComputerDiscoveredBy"/> object with criteria based of the child
		/// property collections only N Levels Deep based on the <see cref="DeepSaveType"/>.
		/// </summary>
		/// <param name="entity"><see cref="Obrefen.CWW.DiscoveryDb.Entities.ComputerDiscoveredBy"/> instance</param>
		/// <param name="deepSaveType">
		/// Type of deepsave method to use (<see cref="DeepSaveType"/>).
		/// </param>
		/// <param name="childTypes">
		/// <see cref="System.Type"/> array of child types to deepsave.		
		/// </param>
		/// <returns>Returns true if successful.</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update)]
		public override bool DeepSave(Obrefen.CWW.DiscoveryDb.Entities.ComputerDiscoveredBy entity, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");

			if(!entity.IsValid)
			{
				// Unlike Save, this exception carries no entity error text.
				throw new EntityNotValidException(entity, "DeepSave");
			}

			bool success = false;
			TransactionManager tm = null;

			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				// Deep saves write the whole graph in one transaction, so a failure rolls back
				// every level when this method owns the transaction.
				tm = ConnectionScope.ValidateOrCreateTransaction();
				success = ConnectionScope.Current.DataProvider.ComputerDiscoveredByProvider.DeepSave(tm, entity, deepSaveType, childTypes);
				// The commit happens only after the whole graph is written.
				if(!hasTransaction && tm != null && tm.IsOpen) tm.Commit();
			}
			catch(Exception ex)
			{
				if(tm != null && tm.IsOpen) tm.Rollback();
				bool rethrow = DomainUtil.HandleException(ex, ComputerDiscoveredByServiceBase.layerExceptionPolicy);
				if(rethrow)
				{
					throw;
				}
			}

			return success;
		}

				
		/// <summary>
		/// Deep Save the entire object graph each of <see cref="ComputerDiscoveredBy"/> objects with criteria based of the child
		/// property collections only N Levels Deep based on the <see cref="DeepSaveType"/>.
		/// </summary>
		/// <param name="entityCollection"><see cref="Obrefen.CWW.DiscoveryDb.Entities.ComputerDiscoveredBy"/> collection</param>
		/// <returns>Returns true if successful.</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update)]
		public virtual bool DeepSave(TList<ComputerDiscoveredBy> entityCollection)
		{
			return DeepSave(entityCollection, DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		/// Deep Save the entire object graph each of <see cref="ComputerDiscoveredBy"/> objects with criteria based of the child
		/// property collections only N Levels Deep based on the <see cref="DeepSaveType"/>.
		/// </summary>
		/// <param name="entityCollection"><see cref="Obrefen.CWW.DiscoveryDb.Entities.ComputerDiscoveredBy"/> collection</param>
		/// <param name="deepSaveType">
		/// Type of deepsave method to use (<see cref="DeepSaveType"/>).
		/// </param>
		/// <param name="childTypes">
		/// <see cref="System.Type"/> array of child types to deepsave.		
		/// </param>
		/// <returns>Returns true if successful.</returns>
		[System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update)]
		public override bool DeepSave(TList<ComputerDiscoveredBy> entityCollection, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");

			if(!entityCollection.IsValid)
			{
				// No per-entity error text is collected here, unlike the collection Insert,
				// Update, Save and Delete methods.
				throw new EntityNotValidException(entityCollection, "DeepSave");
			}

			bool success = false;
			TransactionManager tm = null;

			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();
				success = ConnectionScope.Current.DataProvider.ComputerDiscoveredByProvider.DeepSave(tm, entityCollection, deepSaveType, childTypes);
				if(!hasTransaction && tm != null && tm.IsOpen) tm.Commit();
			}
			catch(Exception ex)
			{
				if(tm != null && tm.IsOpen) tm.Rollback();
				bool rethrow = DomainUtil.HandleException(ex, ComputerDiscoveredByServiceBase.layerExceptionPolicy);
				if(rethrow)
				{
					throw;
				}
			}

			// This is false when the provider reports failure or when the policy swallows an
			// exception.
			return success;
		}

        #endregion

		#region Private Members
			
		/// <summary>
		/// <c>SecurityContext</c> instance that is to be used by all the methods in this class
		/// </summary>
		private static SecurityContext<ComputerDiscoveredBy> securityContext = new SecurityContext<ComputerDiscoveredBy>();
		/// <summary>
		/// This is the policy name passed to DomainUtil.HandleException on every failure in this
		/// class. Its configuration decides whether errors are rethrown.
		/// </summary>
		private static readonly string layerExceptionPolicy = "NoneExceptionPolicy";
		/// <summary>
		/// False means a read joins the current transaction if one exists and does not create one.
		/// </summary>
		private static readonly bool noTranByDefault = false;
		/// <summary>
		/// This is the row cap for every overload that takes no paging arguments.
		/// </summary>
		private static readonly int defaultMaxRecords = 10000;
		#endregion Private Members		
	}	
}
