#region Using Directives

using System;
using System.Data;
using System.Security.Permissions;
using System.ComponentModel;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;

#endregion

namespace Obrefen.CWW.DiscoveryDb.Services
{
	/// <summary>
	///  This class is the base class for any <see cref="PrinterAdminService"/> implementation.
	/// </summary>
	[CLSCompliant(true)]
	[DataObject]
	public class PrinterAdminServiceBase : ServiceBase<PrinterAdmin, PrinterAdminKey>
	{
		/// <summary>
		/// Creates a new <see cref="PrinterAdminService"/> instance.
		/// </summary>
		public PrinterAdminServiceBase()
		{
		}
		
		/// <summary>
		/// Creates a new <see cref="PrinterAdmin"/> instance.
		/// </summary>
		public static PrinterAdmin CreatePrinterAdmin(System.Int32 primaryKey, System.String adminName, System.String adminPassword)
		{
			// Builds the entity in memory only; nothing is stored until Insert or Save is called
			// with it.
			PrinterAdmin item = new PrinterAdmin();
			item.PrimaryKey = primaryKey;
			item.AdminName = adminName;
			item.AdminPassword = adminPassword;
			return item;
		}
		
		/// <summary>
		/// Gets the <see cref="SecurityContext"/> for this Service, which can be used to programtically control the security restrictions applied to it.
		/// </summary>
		public static SecurityContext<PrinterAdmin> SecurityContext 
		{
			// The context is static, so any restriction set on it applies to every instance of
			// this service in the process.
			get	{ return securityContext; }
		}
		
		[DataObjectMethod(DataObjectMethodType.Select)]
		public override PrinterAdmin Get(PrinterAdminKey key)
		{
			// A null key throws NullReferenceException before authorization is checked.
			return GetByPrimaryKey(key.PrimaryKey);
		}
		
		#region GetByPrimaryKey functions
	
		/// <summary>
		/// Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="primaryKey"> Column mapping to <c>PrimaryKey</c>. </param>
		/// <returns> A <see cref="PrinterAdmin"/> instance. </returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual PrinterAdmin GetByPrimaryKey(System.Int32 primaryKey)
		{
			int count = -1;
			// Paging from offset 0 with up to 10000 rows; the total count is discarded.
			return GetByPrimaryKey(primaryKey, 0, defaultMaxRecords, out count);
		}
		
		/// <summary>
		///	Gets rows from the datasource based on the primary Key using the paging settings.
		/// </summary>
		/// <param name="primaryKey"> Column mapping to <c>PrimaryKey</c>. </param>
		/// <param name="start"> The row offset. </param>
		/// <param name="pageLength"> Number of rows to fetch. </param>
		/// <param name="totalCount"> Number of totals rows in the datasource. </param>
		/// <returns> A <see cref="PrinterAdmin"/> instance. </returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual PrinterAdmin GetByPrimaryKey(System.Int32 primaryKey, int start, int pageLength, out int totalCount)
		{
			// Authorization is checked before any connection or transaction is touched, so a
			// refused caller never opens a transaction.
			securityContext.IsAuthorized("GetByPrimaryKey");
			// Stays -1 if the provider call fails and the exception policy swallows the error, so
			// callers can tell a failed lookup from a real count of zero.
			totalCount = -1;
			PrinterAdmin entity = null;
			TransactionManager tm = null;
			
			try
			{
				// Reads pass noTranByDefault (false) and are never committed here; the transaction
				// manager only serves to run the read inside the current connection scope.
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				entity = ConnectionScope.Current.DataProvider.PrinterAdminProvider.GetByPrimaryKey(tm, primaryKey, start, pageLength, out totalCount);
			}
			catch (Exception ex)
			{
				// The rollback runs even when the transaction belongs to an outer caller, so a
				// failed read here undoes the caller's earlier work too.
				if (tm != null && tm.IsOpen)
				{
					tm.Rollback();
				}
				// HandleException decides under the "NoneExceptionPolicy" policy whether to
				// rethrow; when it returns false the error is dropped and the method returns null.
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) { throw; }
			}

			// Null both when no row matches and when an error was swallowed by the exception
			// policy.
			return entity;
		}
		
		/// <summary>
		///	Gets a <see cref="PrinterAdmin"/> instance.
		/// </summary>
		public override TList<PrinterAdmin> GetAll() 
		{
			int count = -1;
			// Returns at most 10000 rows; with more rows in the table the rest are left out
			// silently.
			return GetAll(0, defaultMaxRecords, out count);
		}
		
		/// <summary>
		///	Gets a <see cref="PrinterAdmin"/> instance by passing the paging parameters.
		/// </summary>
		/// <param name="start"> The row offset. </param>
		/// <param name="pageLength"> Number of rows to fetch. </param>
		/// <param name="totalCount"> Number of totals rows in the datasource. </param>
		public virtual TList<PrinterAdmin> GetAll(int start, int pageLength, out int totalCount) 
		{
			securityContext.IsAuthorized("GetAll");
			TList<PrinterAdmin> entityList = null;
			totalCount = -1;
			
			TransactionManager tm = null;
			
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				entityList = ConnectionScope.Current.DataProvider.PrinterAdminProvider.GetAll(tm, start, pageLength, out totalCount);	
			}
			catch (Exception ex)
			{
				if (tm != null && tm.IsOpen)
				{
					tm.Rollback();
				}
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) { throw; }
			}

			return entityList;
		}
		
		#endregion GetByPrimaryKey functions

		#region GetPaged Functions
		
		/// <summary>
		///	Gets a row from the DataSource that matches the filter using the passing paging settings.
		/// </summary>
		/// <param name="start"> The row offset. </param>
		/// <param name="pageLength"> Number of rows to fetch. </param>
		/// <param name="totalCount"> Number of totals rows in the datasource. </param>
		public virtual TList<PrinterAdmin> GetPaged(out int totalCount)
		{
			// Null filter and null sort order fetch the first page of up to defaultMaxRecords
			// (10000) rows.
			return GetPaged(null, null, 0, defaultMaxRecords, out totalCount);
		}
		
		/// <summary>
		///	Gets a row from the DataSource that matches the filter using the passing paging settings.
		/// </summary>
		/// <param name="start"> The row offset. </param>
		/// <param name="pageLength"> Number of rows to fetch. </param>
		/// <param name="totalCount"> Number of totals rows in the datasource. </param>
		public virtual TList<PrinterAdmin> GetPaged(int start, int pageLength, out int totalCount)
		{
			return GetPaged(null, null, start, pageLength, out totalCount);
		}
		
		/// <summary>
		///	Gets an list of <see cref="PrinterAdmin"/> objects from the DataSource that matches the filter in the <c>start</c> and <c>pageLength</c> parameter. And get the total number of records in the datasource.
		/// </summary>
		/// <param name="where">SQL parameter list to filter on. This does not include the keyword WHERE.</param>
		/// <param name="orderBy">Sort expression which will be appended after the ORDER BY clause.</param>
		/// <param name="start"> The row offset. </param>
		/// <param name="pageLength"> Number of rows to fetch. </param>
		/// <param name="totalCount">The total count of records in the datasource.</param>
		/// <remarks>
		/// This methods gets the total count of records in the datasource.  The totalCount is an output parameter and can be obtained after the call of this method is complete.  This method is complementary to ADO.NET Typed DataSet concepts.</remarks>
		public override TList<PrinterAdmin> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount) 
		{
			securityContext.IsAuthorized("GetPaged");
			TList<PrinterAdmin> entityList = null;
			totalCount = -1;
			
			TransactionManager tm = null;
			
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				// The where and order-by strings are passed unchanged to the provider, which adds
				// the WHERE and ORDER BY keywords.
				entityList = ConnectionScope.Current.DataProvider.PrinterAdminProvider.GetPaged(tm, whereClause, orderBy, start, pageLength, out totalCount);	
			}
			catch (Exception ex)
			{
				if (tm != null && tm.IsOpen)
				{
					tm.Rollback();
				}
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) { throw; }
			}
			
			return entityList;
		}

		
		/// <summary>
		/// Get the total number of items in the datasource, given the filtering criteria.
		/// </summary>
		/// <param name="filterExpression"> SQL filter expression. This does not include the WHERE keyword.</param>
		/// <param name="totalCount">(out) The total number of items in the datasource.</param>
		/// <returns></returns> The total number of items in the datasource.
		/// <remarks>
		/// This is used for building a paging user interface without using the ObjectDataSource.
		/// </remarks>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// The rows are fetched only to obtain totalCount and then dropped; the read is capped
			// at 10000 rows, while the count covers every matching row.
			this.GetPaged(whereClause, null, 0, defaultMaxRecords, out totalCount);
			return totalCount;
		}
		
		#endregion GetPaged Functions

		#region Find Methods

		/// <summary>
		///	Gets an <see cref="PrinterAdmin"/> object from the DataSource that matches the filter in the <c>start</c> and <c>pageLength</c> parameter. And get the total number of records in the datasource.
		/// </summary>
		/// <param name="where">SQL parameter list to filter on. This does not include the keyword WHERE.</param>
		public virtual TList<PrinterAdmin> Find(string whereClause)
		{
			int count = -1;
			// Without paging arguments at most defaultMaxRecords (10000) rows are returned; with
			// more matching rows the list is cut off while the count reports the full total.
			return Find(whereClause, 0, defaultMaxRecords, out count);
		}
			
		/// <summary>
		/// Finds a list of <see cref="PrinterAdmin"/> entities given a filter.
		/// </summary>
		/// <param name="whereClause">SQL filter expression. This does not include the WHERE keyword.</param>
		/// <param name="start">The row offset.</param>
		/// <param name="pageLength">Number of rows to fetch.</param>
		/// <param name="totalCount">(out) Number of totals rows in the datasource.</param>
		/// <returns> A <see cref="PrinterAdmin"/> instance. </returns>
		public override TList<PrinterAdmin> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			securityContext.IsAuthorized("Find");
			TList<PrinterAdmin> entityList = null;
			totalCount = -1;
			TransactionManager tm = null;
			
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				entityList = ConnectionScope.Current.DataProvider.PrinterAdminProvider.Find(tm, whereClause, start, pageLength, out totalCount);	
			}
			catch (Exception ex)
			{
				if (tm != null && tm.IsOpen)
				{
					tm.Rollback();
				}
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) { throw; }
			}
			
			return entityList;
		}

		#endregion

		#region Find By DynamicParameters functions

		/// <summary>
		///	Gets an <see cref="PrinterAdmin"/> object from the DataSource that matches the filter in the <c>start</c> and <c>pageLength</c> parameter. And get the total number of records in the datasource.
		/// </summary>
		/// <param name="parameters">SQL parameters list to filter on. This does not include the keyword WHERE.</param>
		/// <returns> A <see cref="PrinterAdmin"/> instance. </returns>
		public virtual TList<PrinterAdmin> Find(SqlFilterParameterCollection parameters)
		{
			// The cast picks the (parameters, orderBy) overload, since a bare null would match
			// more than one overload.
			return Find(parameters, (string)null);
		}
		
		/// <summary>
		///	Gets an <see cref="PrinterAdmin"/> object from the DataSource that matches the filter in the <c>start</c> and <c>pageLength</c> parameter. And get the total number of records in the datasource.
		/// </summary>
		/// <param name="parameters">SQL parameters list to filter on. This does not include the keyword WHERE.</param>
		/// <param name="orderBy">Sort expression which will be appended after the ORDER BY clause.</param>
		public virtual TList<PrinterAdmin> Find(SqlFilterParameterCollection parameters, string orderBy)
		{
			int count = 0;
			return Find(parameters, orderBy, 0, defaultMaxRecords, out count);
		}
		
		/// <summary>
		/// Finds a list of <see cref="PrinterAdmin"/> entities given a filter.
		/// </summary>
		/// <param name="parameters">SQL parameters list to filter on. This does not include the keyword WHERE. </param>
		/// <param name="orderBy">Sort expression which will be appended after the ORDER BY clause. </param>
		/// <param name="start">The row offset.</param>
		/// <param name="pageLength">Number of rows to fetch.</param>
		/// <param name="count">(out) Number of totals rows in the datasource.</param>
		/// <returns> A <see cref="PrinterAdmin"/> instance. </returns>
		public virtual TList<PrinterAdmin> Find(SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count) 
		{
			securityContext.IsAuthorized("Find");
			TransactionManager tm = null;
			TList<PrinterAdmin> entityList = null;
			count = -1;
			
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				entityList = ConnectionScope.Current.DataProvider.PrinterAdminProvider.Find(tm, parameters, orderBy, start, pageLength, out count);	
			}
			catch (Exception ex)
			{
				if (tm != null && tm.IsOpen) 
				{
					tm.Rollback();
				}
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) { throw; }
			}
			return entityList;
		}
		
		#endregion Find By DynamicParameters functions
		
		#region Insert

		/// <summary>
		/// Inserts a <see cref="PrinterAdmin"/> instance.
		/// </summary>
		/// <param name="entity">A <see cref="PrinterAdmin"/> instance.</param>
		/// <returns>true if the item was successfully persisted to the datasource; otherwise false.</returns>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public override bool Insert(PrinterAdmin entity)
		{
			securityContext.IsAuthorized("Insert");
			// Validation runs before any transaction is opened, so an invalid entity throws
			// EntityNotValidException directly and is never passed through the exception policy.
			if (!entity.IsValid) { throw new EntityNotValidException(entity, "Insert", entity.Error); }
			bool retVal = false;
			TransactionManager tm = null;
			
			try
			{	
				// Read before ValidateOrCreateTransaction so the method knows whether it opened
				// the transaction itself; only a transaction it opened is committed below.
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				// With no argument a transaction is always requested, unlike the reads, so the
				// write and its commit or rollback share one unit of work.
				tm = ConnectionScope.ValidateOrCreateTransaction();			
				retVal = ConnectionScope.Current.DataProvider.PrinterAdminProvider.Insert(tm, entity);
				// A transaction that already existed is left open for its owner to commit, which
				// lets several service calls be grouped into one commit.
				if (!hasTransaction && tm != null && tm.IsOpen)
				{
					tm.Commit();
				}
			}
			catch(Exception ex)
			{
				// Rollback happens whether or not this call opened the transaction, so one failed
				// write cancels everything in an outer transaction.
				if (tm != null && tm.IsOpen) 
				{
					tm.Rollback();
				}
				// If the policy swallows the error, the method returns false even though the
				// insert may have partly run before the rollback.
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) { throw; }
			}
			
			return retVal;
		}

		/// <summary>
		/// Inserts a list of <see cref="PrinterAdmin"/> instances.
		/// </summary>
		/// <param name="entityCollection">A list of <see cref="PrinterAdmin"/> instances. The collection should be a strong typed collection.</param>
		/// <returns>A list of <see cref="PrinterAdmin"/> instances.</returns>
		/// <remarks>
		/// After insert, this method will update each <see cref="PrinterAdmin"/> instance that is within the list by setting its key fields if the PrinterAdmin instance supports IIdentifiable.
		/// <para>It is best to make sure that all instances are valid by calling IsValid() on all entities.</para>
		/// </remarks>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public virtual TList<PrinterAdmin> Insert(TList<PrinterAdmin> entityCollection)
		{
			securityContext.IsAuthorized("Insert");
			// The whole collection must be valid; one invalid entity rejects the batch before
			// anything is written, and the error text gathers the errors of every entity.
			if (!entityCollection.IsValid) { throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList(entityCollection)); }
			TransactionManager tm = null;
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();			
				// Insert, commit and rollback cover the whole list as one transaction, so either
				// all rows are written or, on failure, none are.
				ConnectionScope.Current.DataProvider.PrinterAdminProvider.Insert(tm, entityCollection);
				if (!hasTransaction && tm != null && tm.IsOpen)
				{
					tm.Commit();
				}
			}
			catch(Exception ex)
			{
				if (tm != null && tm.IsOpen) 
				{
					tm.Rollback();
				}
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) { throw; }
			}
			// The same collection instance is returned, with any changes the provider made to its
			// entities during the insert.
			return entityCollection;
		}
		#endregion Insert

		#region Update
		/// <summary>
		/// Update an existing row in the datasource with the values in this <see cref="PrinterAdmin"/> instance. 
		/// </summary>
		/// <param name="entity">A <see cref="PrinterAdmin"/> instance.</param> 
		///<returns>
		///<c>true</c> if the instance was succesfully updated; otherwise false.
		///</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool Update(PrinterAdmin entity)
		{
			securityContext.IsAuthorized("Update");
			if (!entity.IsValid) { throw new EntityNotValidException(entity, "Update", entity.Error); }
			bool retVal = false;
			TransactionManager tm = null;
			
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();			
				retVal = ConnectionScope.Current.DataProvider.PrinterAdminProvider.Update(tm, entity);
				if (!hasTransaction && tm != null && tm.IsOpen)
				{
					tm.Commit();
				}
			}
			catch(Exception ex)
			{
				if (tm != null && tm.IsOpen) 
				{
					tm.Rollback();
				}
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) { throw; }
			}
			return retVal;
		}
		
		/// <summary>
		/// Updates a list of <see cref="PrinterAdmin"/> instances.
		/// </summary>
		/// <param name="entityCollection">A list of <see cref="PrinterAdmin"/> instances.</param>
		/// <returns>A list of <see cref="PrinterAdmin"/> instances.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<PrinterAdmin> Update(TList<PrinterAdmin> entityCollection)
		{
			securityContext.IsAuthorized("Update");
			if (!entityCollection.IsValid) { throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList(entityCollection)); }
			TransactionManager tm = null;
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();			
				ConnectionScope.Current.DataProvider.PrinterAdminProvider.Update(tm, entityCollection);
				if (!hasTransaction && tm != null && tm.IsOpen)
				{
					tm.Commit();
				}
			}
			catch(Exception ex)
			{
				if (tm != null && tm.IsOpen) 
				{
					tm.Rollback();
				}
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) { throw; }
			}
			return entityCollection;
		}
		#endregion Update

		#region Save
		/// <summary>
		/// Saves the changes made to this <see cref="PrinterAdmin"/> instance.
		/// </summary> 
		///<returns>
		/// A <see cref="PrinterAdmin"/> instance having the updated values.
		/// </returns>
		/// <remarks>
		/// This method saves the calling object. If the primary key changed, then it will update the calling object, delete the old record and insert a new <see cref="PrinterAdmin"/> record. If only the other fields have changed then the record is updated in the DataSource.
		/// </remarks>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override PrinterAdmin Save(PrinterAdmin entity)
		{
			securityContext.IsAuthorized("Save");
			if (!entity.IsValid) { throw new EntityNotValidException(entity, "Save", entity.Error); }
			TransactionManager tm = null;
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();			
				// Save runs in one transaction, so when the provider deletes the old row and
				// inserts a new one on a key change, both steps commit or roll back together.
				ConnectionScope.Current.DataProvider.PrinterAdminProvider.Save(tm, entity);
				if (!hasTransaction && tm != null && tm.IsOpen)
				{
					tm.Commit();
				}
			}
			catch(Exception ex)
			{
				if (tm != null && tm.IsOpen) 
				{
					tm.Rollback();
				}
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) { throw; }
			}
			// The entity passed in is returned, not a fresh copy; if an error is swallowed it is
			// returned in whatever state the provider left it.
			return entity;
		}

		/// <summary>
		/// Updates a list of <see cref="PrinterAdmin"/> instances.
		/// </summary>
		/// <param name="entityCollection">A list of <see cref="PrinterAdmin"/> instances.</param>
		/// <returns>A list of <see cref="PrinterAdmin"/> instances.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<PrinterAdmin> Save(TList<PrinterAdmin> entityCollection)
		{
			securityContext.IsAuthorized("Save");
			if (!entityCollection.IsValid) { throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList(entityCollection)); }
			TransactionManager tm = null;
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();			
				ConnectionScope.Current.DataProvider.PrinterAdminProvider.Save(tm, entityCollection);
				if (!hasTransaction && tm != null && tm.IsOpen)
				{
					tm.Commit();
				}
			}
			catch(Exception ex)
			{
				if (tm != null && tm.IsOpen) 
				{
					tm.Rollback();
				}
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) { throw; }
			}
			return entityCollection;
		}
		#endregion Save

		#region Delete

		/// <summary>
		///	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="entity">A <see cref="PrinterAdmin"/> instance.</param>
		///<returns>
		///<c>true</c> if the instance was succesfully deleted; otherwise false.
		///</returns>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public override bool Delete(PrinterAdmin entity)
		{
			securityContext.IsAuthorized("Delete");
			// Deleting by entity still requires the entity to pass validation, while deleting by
			// key below skips that check.
			if (!entity.IsValid) { throw new EntityNotValidException(entity, "Delete", entity.Error); }
			bool retVal = false;
			TransactionManager tm = null;
			
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();			
				retVal = ConnectionScope.Current.DataProvider.PrinterAdminProvider.Delete(tm, entity);
				if (!hasTransaction && tm != null && tm.IsOpen)
				{
					tm.Commit();
				}
			}
			catch(Exception ex)
			{
				if (tm != null && tm.IsOpen) 
				{
					tm.Rollback();
				}
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) { throw; }
			}

			return retVal;
		}
		
		/// <summary>
		///	Deletes a list of <see cref="PrinterAdmin"/> instances.
		/// </summary>
		/// <param name="entityCollection">A list of <see cref="PrinterAdmin"/> instances.</param>
		///<returns>
		///<c>true</c> if the instances were succesfully deleted; otherwise false.
		///</returns>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual TList<PrinterAdmin> Delete(TList<PrinterAdmin> entityCollection)
		{
			securityContext.IsAuthorized("Delete");
			if (!entityCollection.IsValid) { throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList(entityCollection)); }
			TransactionManager tm = null;
			
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();			
				ConnectionScope.Current.DataProvider.PrinterAdminProvider.Delete(tm, entityCollection);
				if (!hasTransaction && tm != null && tm.IsOpen)
				{
					tm.Commit();
				}
			}
			catch(Exception ex)
			{
				if (tm != null && tm.IsOpen) 
				{
					tm.Rollback();
				}
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) { throw; }
			}

			return entityCollection;
		}
		
		/// <summary>
		///	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <remarks>It is best to delete by passing the composite key if there is one, as it does not need to do a SELECT first.</remarks>
		/// <returns>true if operation is successful.</returns>
		public bool Delete(PrinterAdminKey key)
		{
			// Passing a null key throws NullReferenceException here, before authorization is
			// checked.
			return Delete(key.PrimaryKey);
		}

		/// <summary>
		///	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="primaryKey">Column mapping to <c>PrimaryKey</c>. </param>
		/// <returns> A <see cref="PrinterAdmin"/> instance. </returns>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual bool Delete(System.Int32 primaryKey)
		{
			securityContext.IsAuthorized("Delete");
			bool retVal = false;
			
			TransactionManager tm = null;
			
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();
				retVal = ConnectionScope.Current.DataProvider.PrinterAdminProvider.Delete(tm, primaryKey);
				if (!hasTransaction && tm != null && tm.IsOpen)
				{
					tm.Commit();
				}
			}
			catch(Exception ex)
			{
				if (tm != null && tm.IsOpen) 
				{
					tm.Rollback();
				}
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) { throw; }
			}

			return retVal;
		}
		#endregion Delete

		#region DeepLoad

		/// <summary>
		/// Deep Loads the <see cref="IPrinterAdmin" /> object with criteria based of its primary key.
		/// </summary>
		/// <param name="primaryKey">Primary Key.</param>
		/// <param name="deep">Specifies if the structure should be deep or shallow.</param>
		/// <param name="deepLoadType">Type of the deep load.</param>
		/// <param name="childTypes"><see cref="System.Type" /> array of child types to deep load.</param>
		/// <returns>The loaded <see cref="IPrinterAdmin" />.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual PrinterAdmin DeepLoadByPrimaryKey(System.Int32 primaryKey, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			securityContext.IsAuthorized("DeepLoadByPrimaryKey");
			// This value is not used further; GetByPrimaryKey and DeepLoad each open or join the
			// transaction themselves.
			bool hasTransaction = ConnectionScope.Current.HasTransaction;
			// Runs its own authorization check as "GetByPrimaryKey", so the caller needs that
			// right as well as "DeepLoadByPrimaryKey" and "DeepLoad".
			PrinterAdmin entity = GetByPrimaryKey(primaryKey);
			// No matching row, or a swallowed read error, gives null, and then no deep load is
			// attempted.
			if (entity != null)
			{
				DeepLoad(entity, deep, deepLoadType, childTypes);
			}
			return entity;
		}

		/// <summary>
		/// Deep Load using the default parameters.
		/// </summary>
		/// <param name="entity">The entity.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(PrinterAdmin entity)
		{
			// Defaults: shallow load, include children, and an empty type list.
			DeepLoad(entity, false, DeepLoadType.IncludeChildren, Type.EmptyTypes);	
		}

		/// <summary>
		/// Deep Load the entity given a deep parameters.
		/// </summary>
		/// <param name="entity">The entity.</param>
		/// <param name="deep">Specifies if the structure should be Deep or Shallow.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(PrinterAdmin entity, bool deep)
		{
			DeepLoad(entity, deep, DeepLoadType.IncludeChildren, Type.EmptyTypes);	
		}
		
		/// <summary>
		///	Deep Loads the <see cref="PrinterAdmin"/> object.
		/// </summary>
		/// <param name="entity">The entity.</param>
		/// <param name="deep">Specifies if the structure should be Deep or Shallow.</param>
		/// <param name="deepLoadType">Type of the deep load.</param>
		/// <param name="childTypes"><see cref="System.Type" /> array of child types to deep load.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(PrinterAdmin entity, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			securityContext.IsAuthorized("DeepLoad");
			TransactionManager tm = null;
			
			try
			{
				// Deep loading is a read, so it follows the read pattern and never commits.
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				ConnectionScope.Current.DataProvider.PrinterAdminProvider.DeepLoad(tm, entity, deep, deepLoadType, childTypes);
			}
			catch (Exception ex)
			{
				if ( tm != null && tm.IsOpen )
				{
					tm.Rollback();
				}

				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) { throw; }
			}
		}

		/// <summary>
		/// Deep Loads a list of <see cref="PrinterAdmin"/> instances.
		/// </summary>
		/// <param name="entity">The entity.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<PrinterAdmin> entityCollection)
		{
			DeepLoad(entityCollection, false, DeepLoadType.IncludeChildren, Type.EmptyTypes);
		}
		
		/// <summary>
		///Deep Load the collection of <see cref="PrinterAdmin" />.
		/// </summary>
		/// <param name="entity">The entity.</param>
		/// <param name="deep">Specifies if the structure should be Deep or Shallow.</param>
		/// <param name="deepLoadType">Type of the deep load.</param>
		/// <param name="childTypes"><see cref="System.Type" /> array of child types to deep load.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<PrinterAdmin> entityCollection, bool deep)
		{
			DeepLoad(entityCollection, deep, DeepLoadType.IncludeChildren, Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Loads the <see cref="PrinterAdmin" /> object.
		/// </summary>
		/// <param name="entity">The entity.</param>
		/// <param name="deep">Specifies if the structure should be deep or shallow.</param>
		/// <param name="deepLoadType">Type of deep load method to use.</param>
		/// <param name="childTypes"><see cref="System.Type" /> array of child types to deep load.</param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<PrinterAdmin> entityCollection, bool deep, DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			securityContext.IsAuthorized("DeepLoad");
			TransactionManager tm = null;
			
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(noTranByDefault);
				ConnectionScope.Current.DataProvider.PrinterAdminProvider.DeepLoad(tm, entityCollection, deep, deepLoadType, childTypes);
			}
			catch (Exception ex)
			{
				if ( tm != null && tm.IsOpen )
				{
					tm.Rollback();
				}

				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) { throw; }
			}
		}
		#endregion DeepLoad
		
		#region DeepSave

		/// <summary>
		/// Deep Saves the <see cref="IPrinterAdmin"/> object.
		/// </summary>
		/// <param name="entity"> The <see cref="IPrinterAdmin"/> object to save.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(PrinterAdmin entity)
		{
			return DeepSave(entity, DeepSaveType.IncludeChildren, Type.EmptyTypes);
		}

		/// <summary>
		/// Deep Saves the <see cref="IPrinterAdmin"/> object.
		/// </summary>
		/// <param name="entity"> The <see cref="IPrinterAdmin"/> object to save.</param>
		/// <param name="deepSaveType">Type of the deep save.</param>
		/// <param name="childTypes"><see cref="System.Type" /> array of child types to deep save.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(PrinterAdmin entity, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			securityContext.IsAuthorized("DeepSave");
			// Unlike Insert and Save, the error text of the entity is not passed into the
			// exception.
			if (!entity.IsValid) { throw new EntityNotValidException(entity, "DeepSave"); }
			bool retVal = false;
			
			TransactionManager tm = null;
			
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();			
				// The parent and its children are saved in one transaction, so a failure in any
				// child rolls back the parent as well.
				retVal = ConnectionScope.Current.DataProvider.PrinterAdminProvider.DeepSave(tm, entity, deepSaveType, childTypes);
				if (!hasTransaction && tm != null && tm.IsOpen)
				{
					tm.Commit();
				}
			}
			catch(Exception ex)
			{
				if (tm != null && tm.IsOpen) 
				{
					tm.Rollback();
				}
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) { throw; }
			}

			return retVal;
		}
		
		/// <summary>
		/// Deep Saves a list of <see cref="PrinterAdmin"/> instances.
		/// </summary>
		/// <param name="entityCollection">A list of <see cref="PrinterAdmin"/> instances.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual bool DeepSave(TList<PrinterAdmin> entityCollection)
		{
			return DeepSave(entityCollection, DeepSaveType.IncludeChildren, Type.EmptyTypes);	
		}
		
		/// <summary>
		/// Deep Saves the <see cref="PrinterAdmin" /> object.
		/// </summary>
		/// <param name="entityCollection">A list of <see cref="PrinterAdmin"/> instances.</param>
		/// <param name="deepSaveType">Type of the deep save.</param>
		/// <param name="childTypes"><see cref="System.Type" /> array of child types to deep save.</param>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool DeepSave(TList<PrinterAdmin> entityCollection, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			securityContext.IsAuthorized("DeepSave");
			// The whole collection is validated up front; one invalid entity stops the deep save
			// before any row is written.
			if (!entityCollection.IsValid) { throw new EntityNotValidException(entityCollection, "DeepSave"); }
			bool retVal = false;
			
			TransactionManager tm = null;
			
			try
			{
				bool hasTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();			
				// Every entity of the list and its children share one transaction and one commit.
				retVal = ConnectionScope.Current.DataProvider.PrinterAdminProvider.DeepSave(tm, entityCollection, deepSaveType, childTypes);
				if (!hasTransaction && tm != null && tm.IsOpen)
				{
					tm.Commit();
				}
			}
			catch(Exception ex)
			{
				if (tm != null && tm.IsOpen) 
				{
					tm.Rollback();
				}
				if (DomainUtil.HandleException(ex, layerExceptionPolicy)) { throw; }
			}
			return retVal;
		}
		#endregion
		
		#region SecurityContext
        /// <summary>
		/// Current <see cref="SecurityContext" />.
		/// </summary>
		private static SecurityContext<PrinterAdmin> securityContext = new SecurityContext<PrinterAdmin>();
		#endregion
		
		#region Private members
		/// <summary>
		/// Name of the Enterprise Library exception policy that decides, for each caught error,
		/// whether it is rethrown.
		/// </summary>
		private static readonly string layerExceptionPolicy = "NoneExceptionPolicy";
		/// <summary>
		/// Passed to ValidateOrCreateTransaction for read operations; writes call the overload
		/// without it.
		/// </summary>
		private static readonly bool noTranByDefault = false;
		/// <summary>
		/// Row cap used by every overload that takes no paging arguments; for example GetAll on a
		/// table of 12000 rows returns 10000 of them.
		/// </summary>
		private static readonly int defaultMaxRecords = 10000;
		#endregion
	}
}
