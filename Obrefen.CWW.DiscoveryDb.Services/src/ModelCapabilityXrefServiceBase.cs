using System;
using System.ComponentModel;
using System.Collections.Generic;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data.Bases;

using System.Data;
using System.Data.SqlTypes;


namespace Obrefen.CWW.DiscoveryDb.Services
{
	///<summary>
	/// This class is the base class for any service that works on a <see cref="Obrefen.CWW.DiscoveryDb.Entities.ModelCapabilityXref"/> object.
	///</summary>
	[DataObject]
	[CLSCompliant(true)]
	public class ModelCapabilityXrefServiceBase : ServiceBase<ModelCapabilityXref, ModelCapabilityXrefKey>
	{        
		#region Constructors
		/// <summary>
		/// Initializes a new instance of this class.
		/// </summary>
		public ModelCapabilityXrefServiceBase()
		{
		}
		#endregion

		#region Static Factory Constructors
		
		/// <summary>
		/// Creates a new <see cref="ModelCapabilityXref"/> instance.
		/// </summary>
		/// <param name="modelID">A <c>System.Int32</c> instance.</param>
		/// <param name="modelCapabilityDataXferID">A <c>System.Int32</c> instance.</param>
		public static ModelCapabilityXref CreateModelCapabilityXref(int modelID, int modelCapabilityDataXferID)
		{
			// Only the two key columns are set. Any other properties keep the defaults from
			// ModelCapabilityXref's constructor.
			ModelCapabilityXref  newInstance = new ModelCapabilityXref();
			newInstance.ModelID = modelID;
			newInstance.ModelCapabilityDataXferID = modelCapabilityDataXferID;
			return newInstance;
		}
		#endregion
		
		#region SecurityContext
		/// <summary>
		/// Gets the SecurityContext that is used to perform Authorization checks when invoking trusted methods.
		/// </summary>
		/// <value>The security context.</value>
		public static SecurityContext<ModelCapabilityXref> SecurityContext
		{
			get { return securityContext; }
		}
		
		#endregion

		#region "Helper Methods"
		
		#region GetByModelID
		
		/// <summary>
		///	This method wrap the '_modelCapabilityXref.GetByModelID' method.
		/// </summary>
		/// <param name="modelID"> A <c>System.Int32</c> instance.</param>
		/// <returns>A <see cref="TList{ModelCapabilityXref}"/> instance.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]	
		public virtual TList<ModelCapabilityXref> GetByModelID(int modelID)
		{
			int count = -1;
			// With no paging arguments, this reads from row 0 and returns at most
			// defaultMaxRecords rows, 10000. If more rows match, the rest are silently left out,
			// and the count is discarded.
			return GetByModelID(modelID, 0, defaultMaxRecords, out count);
		}
				
		/// <summary>
		///	This method wrap the '_modelCapabilityXref.GetByModelID' method.
		/// </summary>
		/// <param name="modelID"> A <c>System.Int32</c> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Number of rows in the DataSource for this Query.</param>
		/// <returns>A <see cref="TList{ModelCapabilityXref}"/> instance.</returns>		
		[DataObjectMethod(DataObjectMethodType.Select)]	
		public virtual TList<ModelCapabilityXref> GetByModelID(int modelID, int start, int pageLength, out int totalCount)
		{	
			// The authorization call comes first, before any transaction is opened, so a refused
			// caller never touches the connection scope. The same order holds in every public
			// operation below.
			SecurityContext.IsAuthorized("GetByModelID");
			TList<ModelCapabilityXref> returnValue = null;
			// The out value is set before the try block. If the provider throws and the exception
			// policy swallows the exception, the caller still gets -1 for the count and a null
			// list, not a partly filled result.
			totalCount = -1;
			TransactionManager transactionManager = null;		
			try
			{
				// Reads pass NoTranByDefault, which is false. This method never calls Commit, so
				// whatever the scope opens here is left for the scope to finish, or for an
				// enclosing caller that already owns a transaction.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(NoTranByDefault);
				
				// The provider result is copied into a new TList before it is returned, so the
				// caller gets a list owned by this layer. Paging is delegated: start is the first
				// row to read, and pageLength caps the rows read.
				returnValue = new TList<ModelCapabilityXref>(ConnectionScope.Current.DataProvider.ModelCapabilityXrefProvider.GetByModelID(transactionManager, modelID, start, pageLength,out totalCount));
			}
			catch(Exception ex)
			{
				// rollback transaction
				if ( transactionManager != null && transactionManager.IsOpen)
				{
					// Rollback runs only while the manager exists and is still open. If
					// ValidateOrCreateTransaction itself threw, transactionManager is still null
					// and this step is skipped.
					transactionManager.Rollback();
				}
				// HandleException applies the "NoneExceptionPolicy" policy. A true result means
				// the policy wants the exception rethrown. The bare throw keeps the original stack
				// trace. On false, execution falls through and the method returns its default
				// value, null here.
				if (DomainUtil.HandleException(ex, LayerExceptionPolicy))
				{
					// exception has to be rethrown because we dont know what it is or what it does
					throw;
				}	
			}
			
			return returnValue;
		} 
		
		#endregion

		#region GetByModelCapabilityDataXferID
		
		/// <summary>
		///	This method wrap the '_modelCapabilityXref.GetByModelCapabilityDataXferID' method.
		/// </summary>
		/// <param name="modelCapabilityDataXferID"> A <c>System.Int32</c> instance.</param>
		/// <returns>A <see cref="TList{ModelCapabilityXref}"/> instance.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]	
		public virtual TList<ModelCapabilityXref> GetByModelCapabilityDataXferID(int modelCapabilityDataXferID)
		{
			int count = -1;
			// Same cap as GetByModelID: rows from 0 up to 10000, with the total count thrown away.
			return GetByModelCapabilityDataXferID(modelCapabilityDataXferID, 0, defaultMaxRecords, out count);
		}
				
		/// <summary>
		///	This method wrap the '_modelCapabilityXref.GetByModelCapabilityDataXferID' method.
		/// </summary>
		/// <param name="modelCapabilityDataXferID"> A <c>System.Int32</c> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Number of rows in the DataSource for this Query.</param>
		/// <returns>A <see cref="TList{ModelCapabilityXref}"/> instance.</returns>		
		[DataObjectMethod(DataObjectMethodType.Select)]	
		public virtual TList<ModelCapabilityXref> GetByModelCapabilityDataXferID(int modelCapabilityDataXferID, int start, int pageLength, out int totalCount)
		{	
			SecurityContext.IsAuthorized("GetByModelCapabilityDataXferID");
			TList<ModelCapabilityXref> returnValue = null;
			totalCount = -1;
			TransactionManager transactionManager = null;		
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(NoTranByDefault);
				
				returnValue = new TList<ModelCapabilityXref>(ConnectionScope.Current.DataProvider.ModelCapabilityXrefProvider.GetByModelCapabilityDataXferID(transactionManager, modelCapabilityDataXferID, start, pageLength,out totalCount));
			}
			catch(Exception ex)
			{
				// rollback transaction
				if ( transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if (DomainUtil.HandleException(ex, LayerExceptionPolicy))
				{
					// exception has to be rethrown because we dont know what it is or what it does
					throw;
				}	
			}
			
			return returnValue;
		} 
		
		#endregion

		#region Get By Foreign Key Functions

		/// <summary>
		/// Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="key"> A <see cref="ModelCapabilityXrefKey"/> instance that contains the primary key.</param>
		/// <returns>A <see cref="ModelCapabilityXref"/> instance.</returns>	
		[DataObjectMethod(DataObjectMethodType.Select)]
		public override ModelCapabilityXref Get(ModelCapabilityXrefKey key)
		{
			// A null key throws NullReferenceException here, before any authorization check runs,
			// because the key is read first.
			return GetByModelIDModelCapabilityDataXferID(key.ModelID, key.ModelCapabilityDataXferID);		
		}

	
		
		#region GetByModelIDModelCapabilityDataXferID
		
		/// <summary>
		///	This method wrap the '_modelCapabilityXref.GetByModelIDModelCapabilityDataXferID' method.
		/// </summary>
		/// <param name="modelID"> A <c>System.Int32</c> instance.</param>
		/// <param name="modelCapabilityDataXferID"> A <c>System.Int32</c> instance.</param>
		/// <returns>A <see cref="ModelCapabilityXref"/> instance.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]	
		public virtual ModelCapabilityXref GetByModelIDModelCapabilityDataXferID(int modelID, int modelCapabilityDataXferID)
		{
			int count = -1;
			// Uses the same 0..10000 window as the list readers, even though only a single entity
			// is returned.
			return GetByModelIDModelCapabilityDataXferID(modelID, modelCapabilityDataXferID, 0, defaultMaxRecords, out count);
		}
		
		/// <summary>
		///	This method wrap the '_modelCapabilityXref.GetByModelIDModelCapabilityDataXferID' method.
		/// </summary>
		/// <param name="modelID"> A <c>System.Int32</c> instance.</param>
		/// <param name="modelCapabilityDataXferID"> A <c>System.Int32</c> instance.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Number of rows in the DataSource for this Query.</param>
		/// <returns>A <see cref="ModelCapabilityXref"/> instance.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]	
		public virtual ModelCapabilityXref GetByModelIDModelCapabilityDataXferID(int modelID, int modelCapabilityDataXferID, int start, int pageLength, out int totalCount)
		{	
			SecurityContext.IsAuthorized("GetByModelIDModelCapabilityDataXferID");
			totalCount = -1;
			
			ModelCapabilityXref returnValue = null;
			TransactionManager transactionManager = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(NoTranByDefault);
							
				// Unlike the list readers, the provider's entity is returned as is, with no copy.
				// The result is null when no row matches, or when the exception policy swallows a
				// failure. Callers must handle null in both cases.
				returnValue = ConnectionScope.Current.DataProvider.ModelCapabilityXrefProvider.GetByModelIDModelCapabilityDataXferID(transactionManager, modelID, modelCapabilityDataXferID, start, pageLength, out totalCount);
			}
			catch(Exception ex)
			{
				// rollback transaction
				if ( transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if (DomainUtil.HandleException(ex, LayerExceptionPolicy))
				{
					// exception has to be rethrown because we dont know what it is or what it does
					throw;
				}
			}
			
			return returnValue;
		} 
		
		#endregion				

		#endregion
		
		#region GetAll

		/// <summary>
		/// Gets all rows from the DataSource.
		/// </summary>
		/// <returns>A <see cref="TList{ModelCapabilityXref}"/> instance.</returns>
		public override TList<ModelCapabilityXref> GetAll()
		{
			int count = -1;
			// Returns at most the first 10000 rows. Use the paged overload to reach rows beyond
			// that.
			return GetAll(0, defaultMaxRecords, out count);
		}
		
		/// <summary>
		/// Gets all rows from the DataSource.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Number of rows in the DataSource.</param>
		/// <returns>A <see cref="TList{ModelCapabilityXref}"/> instance.</returns>
		public virtual TList<ModelCapabilityXref> GetAll(int start, int pageLength, out int totalCount)
		{		
			SecurityContext.IsAuthorized("GetAll");
			
			TList<ModelCapabilityXref> returnValue = null;
			totalCount = -1;
			TransactionManager transactionManager = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(NoTranByDefault);
				
				// The provider's list is returned directly here, with no wrapping in a new TList.
				returnValue = ConnectionScope.Current.DataProvider.ModelCapabilityXrefProvider.GetAll(transactionManager, start, pageLength, out totalCount);

			}
			catch(Exception ex)
			{
				// rollback transaction
				if ( transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if (DomainUtil.HandleException(ex, LayerExceptionPolicy))
				{
					// exception has to be rethrown because we dont know what it is or what it does
					throw;
				}
			}
			return returnValue;
		}

		#endregion
		
		#region GetPaged

		/// <summary>
		/// Gets all rows from the DataSource.
		/// </summary>
		/// <param name="totalCount">Number of rows in the DataSource.</param>
		/// <returns>A <see cref="TList{ModelCapabilityXref}"/> instance.</returns>
		public virtual TList<ModelCapabilityXref> GetPaged(out int totalCount)
		{
			// Null whereClause and orderBy mean no filter and no explicit ordering. The window is
			// rows 0 to 10000.
			return GetPaged(null, null, 0, defaultMaxRecords, out totalCount);
		}

		/// <summary>
		/// Gets all rows from the DataSource.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Number of rows in the DataSource.</param>
		/// <returns>A <see cref="TList{ModelCapabilityXref}"/> instance.</returns>
		public virtual TList<ModelCapabilityXref> GetPaged(int start, int pageLength, out int totalCount)
		{
			return GetPaged(null, null, start, pageLength, out totalCount);
		}
		
		/// <summary>
		/// Gets all rows from the DataSource.
		/// </summary>
		/// <param name="whereClause">The condition for the select statement.</param>
		/// <param name="orderBy">ORDER BY clause.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Number of rows in the DataSource.</param>
		/// <returns>A <see cref="TList{ModelCapabilityXref}"/> instance.</returns>
		public override TList<ModelCapabilityXref> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{		
			SecurityContext.IsAuthorized("GetPaged");
			
			TList<ModelCapabilityXref> returnValue = null;
			totalCount = -1;
			TransactionManager transactionManager = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(NoTranByDefault);
				
				// whereClause and orderBy are passed to the provider as raw text. This layer does
				// not inspect or change them.
				returnValue = ConnectionScope.Current.DataProvider.ModelCapabilityXrefProvider.GetPaged(transactionManager, whereClause, orderBy, start, pageLength, out totalCount);

			}
			catch(Exception ex)
			{
				// rollback transaction
				if ( transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if (DomainUtil.HandleException(ex, LayerExceptionPolicy))
				{
					// exception has to be rethrown because we dont know what it is or what it does
					throw;
				}
			}
			return returnValue;
		}
		
		/// <summary>
		/// Gets the total number of items in the DataSource.
		/// </summary>
		/// <param name="whereClause">The condition for the select statement.</param>
		/// <param name="totalCount">Total number of items in the DataSource.</param>
		/// <returns>The total number of items.</returns>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// The rows fetched here are discarded, and only the out count is used. The query still
			// reads up to 10000 rows to get that count. If the policy swallows a failure, the
			// returned count is -1.
			GetPaged(whereClause, null, 0, defaultMaxRecords, out totalCount);
			return totalCount;
		}
		#endregion 
		
		#region Find
			
		/// <summary>
		/// Returns rows meeting the whereclause condition from the DataSource.
		/// </summary>
		/// <param name="whereClause">Contains the WHERE clause without the WHERE.</param>
		/// <returns>A <see cref="TList{ModelCapabilityXref}"/> instance.</returns>
		public virtual TList<ModelCapabilityXref> Find(string whereClause)
		{
			int count = -1;
			// whereClause is given without the WHERE keyword. Results are capped at 10000 rows
			// from row 0.
			return Find(whereClause, 0, defaultMaxRecords, out count);
		}
        
		/// <summary>
		/// Returns rows meeting the whereclause condition from the DataSource.
		/// </summary>
		/// <param name="whereClause">Contains the WHERE clause without the WHERE.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Number of rows in the DataSource.</param>
		/// <returns>A <see cref="TList{ModelCapabilityXref}"/> instance.</returns>
		public override TList<ModelCapabilityXref> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("Find");
			
			TList<ModelCapabilityXref> returnValue = null;
			totalCount = -1;
			
			TransactionManager transactionManager = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(NoTranByDefault);
				
				returnValue = ConnectionScope.Current.DataProvider.ModelCapabilityXrefProvider.Find(transactionManager, whereClause, start, pageLength, out totalCount);
			}
			catch(Exception ex)
			{
				// rollback transaction
				if ( transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if (DomainUtil.HandleException(ex, LayerExceptionPolicy))
				{
					// exception has to be rethrown because we dont know what it is or what it does
					throw;
				}
			}
			
			return returnValue;
		}
		
		/// <summary>
		/// Returns rows meeting the whereclause condition from the DataSource.
		/// </summary>
		/// <param name="parameters"> A <see cref="SqlFilterParameterCollection"/> instance with the parameters to filter on.<remarks> Only columnNames in the collection will be filtered on.</remarks></param>
		/// <returns>A <see cref="TList{ModelCapabilityXref}"/> instance.</returns>
		public virtual TList<ModelCapabilityXref> Find(SqlFilterParameterCollection parameters)
		{
			// The cast to string picks the (parameters, orderBy) overload. A bare null would be
			// ambiguous between overloads at compile time.
			return Find(parameters, (string)null);
		}
		
		/// <summary>
		/// Returns rows meeting the whereclause condition from the DataSource.
		/// </summary>
		/// <param name="parameters"> A <see cref="SqlFilterParameterCollection"/> instance with the parameters to filter on. <remarks> Only columnNames in the collection will be filtered on.</remarks></param>
		/// <param name="orderBy">Contains the ORDER BY clause without the ORDER BY.</param>
		/// <returns>A <see cref="TList{ModelCapabilityXref}"/> instance.</returns>
		public virtual TList<ModelCapabilityXref> Find(SqlFilterParameterCollection parameters, string orderBy)
		{
			// set default count
			int count = 0;
			
			// call overloaded method
			return Find(parameters, orderBy, 0, defaultMaxRecords, out count);
		}
		
		/// <summary>
		/// Returns rows meeting the whereclause condition from the DataSource.
		/// </summary>
		/// <param name="parameters"> A <see cref="SqlFilterParameterCollection"/> instance with the parameters to filter on. <remarks> Only columnNames in the collection will be filtered on.</remarks></param>
		/// <param name="orderBy">Contains the ORDER BY clause without the ORDER BY.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">OUT variable that will be populated with totalCount value returned from DataProvider</param>
		/// <returns>A <see cref="TList{ModelCapabilityXref}"/> instance.</returns>
		public virtual TList<ModelCapabilityXref> Find(SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SecurityContext.IsAuthorized("Find");
			
			TList<ModelCapabilityXref> returnValue = null;
			// Both Find overloads check the same "Find" permission name, so a single grant covers
			// filtering by text and by parameter collection.
			count = -1;
			TransactionManager transactionManager = null;
			
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(NoTranByDefault);
				
				// Only the columns present in the parameter collection are filtered on. An empty
				// collection therefore adds no conditions.
				returnValue = ConnectionScope.Current.DataProvider.ModelCapabilityXrefProvider.Find(transactionManager, parameters, orderBy, start, pageLength, out count);
			}
			catch(Exception ex)
			{
				// rollback transaction
				if ( transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if (DomainUtil.HandleException(ex, LayerExceptionPolicy))
				{
					// exception has to be rethrown because we dont know what it is or what it does
					throw;
				}
			}
			
			return returnValue;
		}
		
		#endregion

		#region Insert
			
		/// <summary>
		/// Inserts a <see cref="ModelCapabilityXref"/> object into the database.
		/// </summary>
		/// <param name="entity">A <see cref="ModelCapabilityXref"/> object.</param>
		/// <returns>Returns true if operation is successful.</returns>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public override bool Insert(ModelCapabilityXref entity)
		{
			SecurityContext.IsAuthorized("Insert");
			
			// Validation happens outside the try block. An invalid entity throws
			// EntityNotValidException straight to the caller, carrying entity.Error, without
			// opening a transaction and without going through the exception policy.
			if(!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Insert", entity.Error);
			}

			bool result = false;
			
			TransactionManager transactionManager = null;			

			try
			{
				// This flag must be read before ValidateOrCreateTransaction, because that call may
				// create a transaction and HasTransaction would then read true. Only a transaction
				// begun by this call is committed here. A transaction the caller already holds is
				// left open for the caller to commit.
				bool mustCommit = ConnectionScope.Current.HasTransaction ? false : true;
				// This call has no argument, unlike the read methods that pass NoTranByDefault.
				// Writes always run inside a transaction.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				
				// The provider's boolean is returned as is. Any exception swallowed by the policy
				// leaves result false.
				result = ConnectionScope.Current.DataProvider.ModelCapabilityXrefProvider.Insert(transactionManager, entity);
				
				if ( mustCommit && transactionManager != null && transactionManager.IsOpen)
				{
					// Commit happens only after the provider call returns without throwing. A
					// failure in the provider jumps to the rollback below, so no half-written
					// insert is committed.
					transactionManager.Commit();
				}
			}
			catch(Exception ex)
			{
				// rollback transaction
				if ( transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				
				if (DomainUtil.HandleException(ex, LayerExceptionPolicy))
				{
					// exception has to be rethrown because we dont know what it is or what it does
					throw;
				}
			}

			return result;
		}
		
		/// <summary>
		/// Inserts a list of <see cref="ModelCapabilityXref"/> objects into the database.
		/// </summary>
		/// <param name="entityCollection">A <see cref="TList{ModelCapabilityXref}"/> instance.</param>
		/// <returns>A <see cref="TList{ModelCapabilityXref}"/> instance.</returns>
		[DataObjectMethod(DataObjectMethodType.Insert)]
		public virtual TList<ModelCapabilityXref> Insert(TList<ModelCapabilityXref> entityCollection)
		{
			SecurityContext.IsAuthorized("Insert");
			// The whole collection is validated before any row is written. One invalid entity
			// rejects the entire batch, and the errors are gathered from every entity in the list.
			if(!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList<ModelCapabilityXref>(entityCollection));
			}

			TransactionManager transactionManager = null;
			
			try
			{
				bool mustCommit = ConnectionScope.Current.HasTransaction ? false : true;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();			

				// Every entity in the list is written in the same transaction. A failure on any
				// one of them rolls back all the rows written so far by this call, as long as this
				// call owns the transaction.
				ConnectionScope.Current.DataProvider.ModelCapabilityXrefProvider.Insert(transactionManager, entityCollection);
				
				if ( mustCommit && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}
			}
			catch(Exception ex)
			{
				// rollback transaction
				if ( transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if (DomainUtil.HandleException(ex, LayerExceptionPolicy))
				{
					// exception has to be rethrown because we dont know what it is or what it does
					throw;
				}				
			}
			// Returns the same list instance that was passed in. It is returned even if the policy
			// swallowed a failure, so the returned list does not prove that the rows were stored.
			return entityCollection;
		}
		#endregion

		#region Update
			
		/// <summary>
		/// Updates an existing row in the DataSource.
		/// </summary>
		/// <param name="entity">A <see cref="ModelCapabilityXref"/> object.</param>
		/// <returns>Returns true if operation is successful.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public override bool Update(ModelCapabilityXref entity)
		{
			SecurityContext.IsAuthorized("Update");

			// Same rule as Insert: an invalid entity is rejected before any database work, and the
			// policy does not see the exception.
			if(!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Update", entity.Error);
			}
			
			bool result = false;

			TransactionManager transactionManager = null;			
			
			try
			{
				// Read before the transaction is created, for the same reason as in Insert. An
				// outer transaction is never committed by this method.
				bool mustCommit = ConnectionScope.Current.HasTransaction ? false : true;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				
				result = ConnectionScope.Current.DataProvider.ModelCapabilityXrefProvider.Update(transactionManager, entity);
				
				if ( mustCommit && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}
			}
			catch(Exception ex)
			{
				// rollback transaction
				if ( transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if (DomainUtil.HandleException(ex, LayerExceptionPolicy))
				{
					// exception has to be rethrown because we dont know what it is or what it does
					throw;
				}				
			}
			
			return result;
		}
		
		/// <summary>
		/// Updates a list of <see cref="ModelCapabilityXref"/> objects.
		/// </summary>
		/// <param name="entityCollection">A <see cref="TList{ModelCapabilityXref}"/> instance.</param>
		/// <returns>The updated <see cref="TList{ModelCapabilityXref}"/> instance.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<ModelCapabilityXref> Update(TList<ModelCapabilityXref> entityCollection)
		{
			SecurityContext.IsAuthorized("Update");
			
			if(!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList<ModelCapabilityXref>(entityCollection));
			}
			
			TransactionManager transactionManager = null;			
			
			try
			{
				bool mustCommit = ConnectionScope.Current.HasTransaction ? false : true;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				
				ConnectionScope.Current.DataProvider.ModelCapabilityXrefProvider.Update(transactionManager, entityCollection);
				
				if ( mustCommit && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}
			}
			catch(Exception ex)
			{
				// rollback transaction
				if ( transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if (DomainUtil.HandleException(ex, LayerExceptionPolicy))
				{
					// exception has to be rethrown because we dont know what it is or what it does
					throw;
				}
			}
			// The input list is returned whether the provider succeeded or the failure was
			// swallowed.
			return entityCollection;
		}
		#endregion

		#region Save

		/// <summary>
		/// Saves a row in the DataSource. The <c>ModelCapabilityXref</c> object can be either inserted or updated by the the save method.
		/// </summary>
		/// <param name="entity">A <see cref="ModelCapabilityXref"/> object.</param>
		/// <returns>The saved <see cref="ModelCapabilityXref"/> object.</returns>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override ModelCapabilityXref Save(ModelCapabilityXref entity)
		{	
			// Save may either insert or update. The insert-or-update choice is made by the
			// provider, not by this layer.
			SecurityContext.IsAuthorized("Save");
				
			if(!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Save", entity.Error);
			}

			TransactionManager transactionManager = null;					
			try
			{
				bool mustCommit = ConnectionScope.Current.HasTransaction ? false : true;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				
				// The provider's return value is ignored. The same entity instance is returned
				// afterwards, carrying whatever the provider changed on it.
				ConnectionScope.Current.DataProvider.ModelCapabilityXrefProvider.Save(transactionManager, entity); 
				if ( mustCommit && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}
			}
			catch(Exception ex)
			{
				// rollback transaction
				if ( transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if (DomainUtil.HandleException(ex, LayerExceptionPolicy))
				{
					// exception has to be rethrown because we dont know what it is or what it does
					throw;
				}
			}
			return entity;
		}

		/// <summary>
		/// Saves a list of  <see cref="ModelCapabilityXref"/> objects.
		/// </summary>
		/// <param name="entityCollection">A <see cref="TList{ModelCapabilityXref}"/> instance.</param>
		/// <returns>The saved <see cref="TList{ModelCapabilityXref}"/> instance.</returns>
		[DataObjectMethod(DataObjectMethodType.Update)]
		public virtual TList<ModelCapabilityXref> Save(TList<ModelCapabilityXref> entityCollection)
		{
			SecurityContext.IsAuthorized("Save");
			if(!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList<ModelCapabilityXref>(entityCollection));
			}
			
			TransactionManager transactionManager = null;						
			try
			{
				// Read before ValidateOrCreateTransaction, so that only a transaction started here
				// gets committed.
				bool mustCommit = ConnectionScope.Current.HasTransaction ? false : true;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				ConnectionScope.Current.DataProvider.ModelCapabilityXrefProvider.Save(transactionManager, entityCollection);
				
				if ( mustCommit && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}
			}
			catch(Exception ex)
			{
				// rollback transaction
				if ( transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if (DomainUtil.HandleException(ex, LayerExceptionPolicy))
				{
					// exception has to be rethrown because we dont know what it is or what it does
					throw;
				}
			}
			return entityCollection;
		}
		
		#endregion
		
		#region Delete

		#region Delete Methods
	
		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="entity">A <see cref="ModelCapabilityXref"/> object.</param>
		/// <returns>Returns true if operation is successful.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public override bool Delete(ModelCapabilityXref entity)
		{
			SecurityContext.IsAuthorized("Delete");
			// Delete also requires a valid entity, so an entity that fails validation cannot be
			// deleted through this overload. Delete(int, int) has no such check.
			if(!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "Delete", entity.Error);
			}
			
			bool result = false;
			
			TransactionManager transactionManager = null;			
			try
			{
				// Captured before the transaction may be created, so a caller's own transaction
				// stays uncommitted until that caller commits it.
				bool mustCommit = ConnectionScope.Current.HasTransaction ? false : true;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				
				result = ConnectionScope.Current.DataProvider.ModelCapabilityXrefProvider.Delete(transactionManager, entity);
				
				if ( mustCommit && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}
			}
			catch(Exception ex)
			{
				// rollback transaction
				if ( transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if (DomainUtil.HandleException(ex, LayerExceptionPolicy))
				{
					// exception has to be rethrown because we dont know what it is or what it does
					throw;
				}
			}
			return result;
		}
		
		/// <summary>
		/// Deletes a list of  <see cref="ModelCapabilityXref"/> objects.
		/// </summary>
		/// <param name="entityCollection">A <see cref="TList{ModelCapabilityXref}"/> instance.</param>
		/// <returns>The deleted <see cref="TList{ModelCapabilityXref}"/> instance.</returns>
		[DataObjectMethod(DataObjectMethodType.Delete)]
		public virtual TList<ModelCapabilityXref> Delete(TList<ModelCapabilityXref> entityCollection)
		{
			SecurityContext.IsAuthorized("Delete");
			
			// The whole list is validated before anything is deleted. A single invalid entity
			// stops the batch from starting.
			if(!entityCollection.IsValid)
			{
				throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList<ModelCapabilityXref>(entityCollection));
			}
			
			TransactionManager transactionManager = null;			
			try
			{
				bool mustCommit = ConnectionScope.Current.HasTransaction ? false : true;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
				
				// All deletes share one transaction. A failure part way through undoes the earlier
				// deletes from this call, when this call owns the transaction.
				ConnectionScope.Current.DataProvider.ModelCapabilityXrefProvider.Delete(transactionManager, entityCollection);
				
				if ( mustCommit && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}
			}
			catch(Exception ex)
			{
				// rollback transaction
				if ( transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if (DomainUtil.HandleException(ex, LayerExceptionPolicy))
				{
					// exception has to be rethrown because we dont know what it is or what it does
					throw;
				}
			}
			return entityCollection;
		}
		
		#endregion

		#region Delete By Foreign Key Functions	

		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="key"> A <see cref="ModelCapabilityXrefKey"/> instance that contains the primary key.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public bool Delete(ModelCapabilityXrefKey key)
		{
			// Maps the composite key onto its two columns. A null key throws
			// NullReferenceException before authorization is checked.
			return Delete(key.ModelID, key.ModelCapabilityDataXferID);
		}
		
		#region Delete Methods
		
		/// <summary>
		///	This method wrap the '_modelCapabilityXref.Delete' method.
		/// </summary>
		/// <param name="modelID"> A <c>System.Int32</c> instance.</param>
		/// <param name="modelCapabilityDataXferID"> A <c>System.Int32</c> instance.</param>
		[DataObjectMethod(DataObjectMethodType.Delete)]	
		public virtual bool Delete(int modelID, int modelCapabilityDataXferID)
		{
			// No validation step here, since there is no entity to validate. Only the two key
			// values reach the provider.
			SecurityContext.IsAuthorized("Delete");
			
			bool returnValue = false;
			TransactionManager transactionManager = null;
			try
			{
				bool mustCommit = ConnectionScope.Current.HasTransaction ? false : true;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();
			
				// The result comes from the provider for this key pair. It is false when the
				// policy swallows an exception.
				returnValue = ConnectionScope.Current.DataProvider.ModelCapabilityXrefProvider.Delete(transactionManager, modelID, modelCapabilityDataXferID);
				
				if ( mustCommit && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}
			}
			catch(Exception ex)
			{
				// rollback transaction
				if ( transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if (DomainUtil.HandleException(ex, LayerExceptionPolicy))
				{
					// exception has to be rethrown because we dont know what it is or what it does
					throw;
				}
			}
			
			return returnValue;
		}
		#endregion
		
		#endregion

		#endregion	
		
		#region Deep Load

		#region DeepLoadByModelIDModelCapabilityDataXferID

		/// <summary>
		/// Gets data from the DataSource based on its primary key.
		/// </summary>
		/// <param name="modelID">A <c>System.Int32</c> instance.</param>
		/// <param name="modelCapabilityDataXferID">A <c>System.Int32</c> instance.</param>
		/// <param name="deep">Gets all of the related collection objects if true else gets only child properties.</param>
		/// <param name="deepLoadType">A <see cref="Obrefen.CWW.DiscoveryDb.Data.DeepLoadType"/> instance that indicates the property type to deep load.</param>
		/// <param name="childTypes">
		/// <see cref="System.Type"/> Array of Types that indicates the child properties to deep load.
		/// For example to deep load the Employees property, it needs to be specified like this,
		/// DeepLoadByModelIDModelCapabilityDataXferID(entityKey, entityId, deep, deepLoadTypes, typeof(Employees))
		/// </param>
		/// <returns>A <see cref="ModelCapabilityXref"/> instance.</returns>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual ModelCapabilityXref DeepLoadByModelIDModelCapabilityDataXferID(int modelID, int modelCapabilityDataXferID, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			// The "DeepLoadByModelIDModelCapabilityDataXferID" permission is checked here. The
			// nested GetBy and DeepLoad calls then check their own permission names as well, so
			// the caller needs all three.
			SecurityContext.IsAuthorized("DeepLoadByModelIDModelCapabilityDataXferID");

			bool mustCommit = ConnectionScope.Current.HasTransaction ? false : true;
			
			// get the item from dataSource.
			ModelCapabilityXref entity = GetByModelIDModelCapabilityDataXferID(modelID, modelCapabilityDataXferID);
						
			// load child property collections
			if (entity != null)
			{
				// Related data is loaded only when the row exists. A missing row returns null
				// without any deep-load call. The read and the deep load each open their own
				// scope, so they are not guaranteed to share one transaction.
				DeepLoad(entity, deep, deepLoadType, childTypes);
			}
			return entity;
		}

		#endregion		

		#region DeepLoad by entity

		/// <summary>
		/// Deep Loads the <see cref="ModelCapabilityXref"/> object.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(ModelCapabilityXref entity)
		{
			// No child types are given. With deep false, only child properties are loaded, not
			// related collections.
			DeepLoad(entity, false, DeepLoadType.IncludeChildren, Type.EmptyTypes); 
		}
		
		/// <summary>
		/// Deep Loads the <see cref="ModelCapabilityXref"/> object.
		/// </summary>
		/// <param name="deep">Gets all of the related collection objects if true else gets only child properties.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(ModelCapabilityXref entity, bool deep)
		{
			DeepLoad(entity, deep, DeepLoadType.IncludeChildren, Type.EmptyTypes); 
		}
		
		/// <summary>
		/// Deep Loads the <see cref="ModelCapabilityXref"/> object.
		/// </summary>
		/// <param name="entity">The entity to load.</param>
		/// <param name="deep">Gets all of the related collection objects if true else gets only child properties.</param>
		/// <param name="deepLoadType">A <see cref="Obrefen.CWW.DiscoveryDb.Data.DeepLoadType"/> instance that indicates the property type to deep load.</param>
		/// <param name="childTypes">
		/// <see cref="System.Type"/> Array of Types that indicates the child properties to deep load.
		/// For example to deep load the Employees property, it needs to be specified like this,
		/// DeepLoad(entityKey, entityId, deep, deepLoadTypes, typeof(Employees))
		/// </param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(ModelCapabilityXref entity, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{		
			SecurityContext.IsAuthorized("DeepLoad");
						
			TransactionManager transactionManager = null;
			// get the items from dataSource
			try
			{
				// Deep loading is a read: nothing is committed here. Errors roll back only the
				// transaction handled in this call.
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(NoTranByDefault);
		
				// The entity passed in is filled in place. Nothing is returned, so a swallowed
				// failure leaves it partly loaded or unchanged, with no signal to the caller.
				ConnectionScope.Current.DataProvider.ModelCapabilityXrefProvider.DeepLoad(transactionManager, entity, deep, deepLoadType, childTypes);
			}
			catch(Exception ex)
			{
				// rollback transaction
				if ( transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if (DomainUtil.HandleException(ex, LayerExceptionPolicy))
				{
					// exception has to be rethrown because we dont know what it is or what it does
					throw;
				}			
			}
		}

		#endregion
		
		#region DeepLoad list enumerator items

		/// <summary>
		/// Deep Loads the <see cref="TList{ModelCapabilityXref}"/> object.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<ModelCapabilityXref> entityCollection)
		{
			// Uses the same defaults as the single-entity DeepLoad: deep false and no child types.
			DeepLoad(entityCollection, false, DeepLoadType.IncludeChildren, Type.EmptyTypes); 
		}
		
		/// <summary>
		/// Deep Loads the <see cref="TList{ModelCapabilityXref}"/> object.
		/// </summary>
		/// <param name="deep">Gets all of the related collection objects if true else gets only child properties.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<ModelCapabilityXref> entityCollection, bool deep)
		{
			DeepLoad(entityCollection, deep, DeepLoadType.IncludeChildren, Type.EmptyTypes); 
		}
		
		/// <summary>
		/// Deep Loads the <see cref="TList{ModelCapabilityXref}"/> object.
		/// </summary>
		/// <param name="entityCollection">The entity enumerator.</param>
		/// <param name="deep">Gets all of the related collection objects if true else gets only child properties.</param>
		/// <param name="deepLoadType">A <see cref="Obrefen.CWW.DiscoveryDb.Data.DeepLoadType"/> instance that indicates the property type to deep load.</param>
		/// <param name="childTypes">
		/// <see cref="System.Type"/> Array of Types that indicates the child properties to deep load.
		/// For example to deep load the Employees property, it needs to be specified like this,
		/// DeepLoad(entityKey, entityId, deep, deepLoadTypes, typeof(Employees))
		/// </param>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<ModelCapabilityXref> entityCollection, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{		
			SecurityContext.IsAuthorized("DeepLoad");
			
			TransactionManager transactionManager = null;
			// get the items from dataSource
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(NoTranByDefault);
		
				// Every entity in the list is loaded in place under one call to the provider.
				ConnectionScope.Current.DataProvider.ModelCapabilityXrefProvider.DeepLoad(transactionManager, entityCollection, deep, deepLoadType, childTypes);	
			}
			catch(Exception ex)
			{
				// rollback transaction
				if ( transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if (DomainUtil.HandleException(ex, LayerExceptionPolicy))
				{
					// exception has to be rethrown because we dont know what it is or what it does
					throw;
				}			
			}
		}

		#endregion
		
		
		#endregion

		#region DeepSave

		/// <summary>
		/// Deep Save the <see cref="ModelCapabilityXref"/> object.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override bool DeepSave(ModelCapabilityXref entity)
		{
			// Type.EmptyTypes means no child types are named. Which children are saved then
			// depends on IncludeChildren as the provider handles it.
			return DeepSave(entity, DeepSaveType.IncludeChildren, Type.EmptyTypes);
		}
				
		/// <summary>
		/// Deep Save the <see cref="ModelCapabilityXref"/> object.
		/// </summary>
		/// <param name="entity">The entity to save.</param>
		/// <param name="deepSaveType">A <see cref="Obrefen.CWW.DiscoveryDb.Data.DeepSaveType"/> instance that indicates the property type to deep save.</param>
		/// <param name="childTypes">
		/// <see cref="System.Type"/> Array of Types that indicates the child properties to deep save.
		/// For example to deep save the Account.EmployeeAccounts properties, it needs to be specified like this,
		/// DeepSave(entity, deepSaveTypes, deepLoadType, typeof(Account), typeof(EmployeeAccount))
		/// </param>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override bool DeepSave(ModelCapabilityXref entity, DeepSaveType deepSaveType, params Type[] childTypes)
		{	
			SecurityContext.IsAuthorized("DeepSave");
			// Unlike Save, the exception here carries no error text. Read entity.Error to see why
			// the entity was rejected.
			if(!entity.IsValid)
			{
				throw new EntityNotValidException(entity, "DeepSave");
			}
			bool returnValue = false;
			
			TransactionManager transactionManager = null;					
			try
			{
				// Read before the transaction may be created, so the parent and child writes done
				// by the provider commit together only when this call opened the transaction.
				bool mustCommit = ConnectionScope.Current.HasTransaction ? false : true;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();

				returnValue = ConnectionScope.Current.DataProvider.ModelCapabilityXrefProvider.DeepSave(transactionManager, entity, deepSaveType, childTypes);
				
				if ( mustCommit && transactionManager != null && transactionManager.IsOpen)
				{
					// Committing after DeepSave returns makes the parent row and its child rows
					// land together or not at all, when this call owns the transaction.
					transactionManager.Commit();
				}
			}
			catch(Exception ex)
			{
				// rollback transaction
				if ( transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if (DomainUtil.HandleException(ex, LayerExceptionPolicy))
				{
					// exception has to be rethrown because we dont know what it is or what it does
					throw;
				}
			}
		
			return returnValue;
		}

		/// <summary>
		/// Deep Saves the <see cref="TList{ModelCapabilityXref}"/> object.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public virtual bool DeepSave(TList<ModelCapabilityXref> entityCollection)
		{
			return DeepSave(entityCollection, DeepSaveType.IncludeChildren, Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Save the <see cref="TList{ModelCapabilityXref}"/> object.
		/// </summary>
		/// <param name="entityCollection">The entity enumerator.</param>
		/// <param name="deepSaveType">A <see cref="Obrefen.CWW.DiscoveryDb.Data.DeepSaveType"/> instance that indicates the property type to deep save.</param>
		/// <param name="childTypes">
		/// <see cref="System.Type"/> Array of Types that indicates the child properties to deep save.
		/// For example to deep save the Account.EmployeeAccounts properties, it needs to be specified like this,
		/// DeepSave(entity, deepSaveTypes, deepLoadType, typeof(Account), typeof(EmployeeAccount))
		/// </param>
		[DataObjectMethod(DataObjectMethodType.Update, false)]
		public override bool DeepSave(TList<ModelCapabilityXref> entityCollection, DeepSaveType deepSaveType, params Type[] childTypes)
		{	
			SecurityContext.IsAuthorized("DeepSave");
			if(!entityCollection.IsValid)
			{
				// The exception carries no per-entity errors here, unlike the other list
				// operations.
				throw new EntityNotValidException(entityCollection, "DeepSave");
			}
			bool returnValue = false;
			
			TransactionManager transactionManager = null;					
			try
			{
				bool mustCommit = ConnectionScope.Current.HasTransaction ? false : true;
				transactionManager = ConnectionScope.ValidateOrCreateTransaction();

				// The whole graph of every entity in the list is saved in one provider call and
				// one transaction.
				returnValue = ConnectionScope.Current.DataProvider.ModelCapabilityXrefProvider.DeepSave(transactionManager, entityCollection, deepSaveType, childTypes);
				
				if ( mustCommit && transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Commit();
				}
			}
			catch(Exception ex)
			{
				// rollback transaction
				if ( transactionManager != null && transactionManager.IsOpen)
				{
					transactionManager.Rollback();
				}
				if (DomainUtil.HandleException(ex, LayerExceptionPolicy))
				{
					// exception has to be rethrown because we dont know what it is or what it does
					throw;
				}
			}
		
			return returnValue;
		}
		#endregion
		
		#endregion
	
		#region Data Members
		/// <summary>
		/// This field is static, so one security context is shared by every service instance of
		/// this entity type.
		/// </summary>
		static SecurityContext<ModelCapabilityXref> securityContext = new SecurityContext<ModelCapabilityXref>();
		/// <summary>
		/// Every catch block hands exceptions to this named policy. The policy's result decides
		/// whether callers see an exception or a default return value.
		/// </summary>
		static readonly string LayerExceptionPolicy = "NoneExceptionPolicy";
		/// <summary>
		/// Passed to ValidateOrCreateTransaction by the read and deep-load methods. The write
		/// methods call the overload with no argument.
		/// </summary>
		static readonly bool NoTranByDefault = false;
		/// <summary>
		/// This is the row cap used by every overload that takes no paging arguments, so those
		/// overloads never return more than 10000 rows.
		/// </summary>
		static readonly int defaultMaxRecords = 10000;
		#endregion

	}//End class
} //End namespace
