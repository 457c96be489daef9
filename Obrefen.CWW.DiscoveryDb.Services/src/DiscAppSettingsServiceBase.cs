using System;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;

namespace Obrefen.CWW.DiscoveryDb.Services
{
	/// <summary>
	/// The Data Service Layer Base for AppSettings Objects
	/// </summary>
	[System.ComponentModel.DataObject]
	[CLSCompliant(true)]
	public class DiscAppSettingsServiceBase : ServiceBase<DiscAppSettings, DiscAppSettingsKey>
	{
		/// <summary>
		/// One static context is shared by every instance and thread of this service. Every
		/// IsAuthorized check in this class goes through it.
		/// </summary>
		static private SecurityContext<DiscAppSettings> securityContext = new SecurityContext<DiscAppSettings>();
		/// <summary>
		/// This is the policy name handed to DomainUtil.HandleException in every catch block of
		/// this class. Renaming it changes how every failure here is handled.
		/// </summary>
		private static readonly string layerExceptionPolicy = "NoneExceptionPolicy";
		/// <summary>
		/// This value is only ever passed to ValidateOrCreateTransaction on the read and deep-load
		/// paths.
		/// </summary>
		private static readonly bool noTranByDefault = false;
		/// <summary>
		/// This is the row cap used by all overloads that take no paging arguments. With start 0
		/// and pageLength 10000, a table of 12000 rows yields only the first 10000 rows.
		/// </summary>
		private static readonly int defaultMaxRecords = 10000;

		#region Custom Methods
		/// <summary>
		/// Creates a new <see cref="DiscAppSettings"/> instance.
		/// </summary>
		public static DiscAppSettings CreateDiscAppSettings
			(
				System.String da_name,
				System.String da_value,
				System.String da_type
			)
		{
			// No validation happens here, and the primary key keeps its default value. The entity
			// is first checked when it is passed to Insert or Save.
			DiscAppSettings newDiscAppSettings = new DiscAppSettings();
			newDiscAppSettings.Da_name = da_name;
			newDiscAppSettings.Da_value = da_value;
			newDiscAppSettings.Da_type = da_type;
			return newDiscAppSettings;
		}	
		
		///<summary>
		/// SecurityContext
		///</summary>
		public static SecurityContext<DiscAppSettings> SecurityContext
		{
			get { return securityContext; }
		}
		#endregion


		/// <summary>
		///	Gets an <see cref="Obrefen.CWW.DiscoveryDb.Entities.DiscAppSettings"/> object from the database with the specified key. 
		/// </summary>
		/// <param name="key">The key that addresses the DiscAppSettings.</param>
		/// <returns>
		///	Returns an <see cref="Obrefen.CWW.DiscoveryDb.Entities.DiscAppSettings"/> object in the datastore that has a <see cref="Obrefen.CWW.DiscoveryDb.Entities.DiscAppSettings.PrimaryKey"/> value that equals the key parameter.
		/// </returns>
		/// <exception cref="DbNotFoundException">An object with the specifed key does not exist.</exception>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
		public override DiscAppSettings Get(DiscAppSettingsKey key)
		{
			// key must not be null, because it is dereferenced before any authorization or
			// exception handling.
			return GetByDa_primKey(key.Da_primKey);
		}

		/// <summary>
		///		Gets an <see cref="Obrefen.CWW.DiscoveryDb.Entities.DiscAppSettings"/> object from the persistent data store according to a unique/primary key combination.
		///		An <see cref="Obrefen.CWW.DiscoveryDb.Entities.DiscAppSettings"/> object is returned if the given key is found.
		///	</summary>
		///	<returns>
		///		<see cref="Obrefen.CWW.DiscoveryDb.Entities.DiscAppSettings"/> object corresponding to the given key, or null if no matches found. 
		///	</returns>
		/// <exception cref="DbNotFoundException">An object with the specifed key does not exist.</exception>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual DiscAppSettings GetByDa_primKey(System.Int32 da_primKey)
		{
			// The total count is discarded. Only the entity, or null, is returned.
			int count = -1;
			return GetByDa_primKey(da_primKey, 0, DiscAppSettingsServiceBase.defaultMaxRecords, out count);
		}
		
		/// <summary>
		///		Gets an <see cref="Obrefen.CWW.DiscoveryDb.Entities.DiscAppSettings"/> object from the persistent data store according to a unique/primary key combination.
		///		An <see cref="Obrefen.CWW.DiscoveryDb.Entities.DiscAppSettings"/> object is returned if the given key is found.
		///	</summary>
		/// <returns>
		///		<see cref="Obrefen.CWW.DiscoveryDb.Entities.DiscAppSettings"/> object corresponding to the given key, or null if no matches found. 
		///	</returns>
		/// <remarks>
		///		The data retrieval is boosted by a page size and previous result count.
		///	</remarks>
		/// <exception cref="DbNotFoundException">An object with the specifed key does not exist.</exception>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual DiscAppSettings GetByDa_primKey(System.Int32 da_primKey, int start, int pageLength, out int totalCount)
		{
			// The return value of IsAuthorized is ignored, so a denial only stops the call if it
			// is raised as an exception. Such an exception is raised before the try block, so it
			// skips the rollback and the layer exception policy and reaches the caller unchanged.
			SecurityContext.IsAuthorized("GetByDa_primKey");
			
			// totalCount starts at -1, so a caller can recognise a count that was never filled in.
			totalCount = -1;
			DiscAppSettings _discAppSettings = null;
			TransactionManager tm = null;
			try
			{
				// Reads and deep-loads pass the class-wide noTranByDefault flag, while every write
				// calls the parameterless overload. Changing the flag therefore affects only the
				// read paths in this class.
				tm = ConnectionScope.ValidateOrCreateTransaction(DiscAppSettingsServiceBase.noTranByDefault);
				_discAppSettings = ConnectionScope.Current.DataProvider.DiscAppSettingsProvider.GetByDa_primKey(tm, da_primKey, start, pageLength, out totalCount);
			}
			catch (System.Exception ex)
			{
				// tm stays null if ValidateOrCreateTransaction itself threw, so the null check is
				// needed before rolling back. The IsOpen check avoids rolling back a transaction
				// that has already ended.
				if ((tm != null) && (tm.IsOpen)) tm.Rollback();
				// If the policy returns true, the original exception is rethrown with its stack
				// trace kept. If it returns false, the exception is swallowed and the method
				// returns whatever it holds at that point, here null.
				if (DomainUtil.HandleException(ex, DiscAppSettingsServiceBase.layerExceptionPolicy))
					throw;
			}
			
			// Returns null when no row matches the key or when a failure was swallowed by the
			// policy.
			return _discAppSettings;
		} 
		
		#region GetAll Methods
		
		/// <summary>
		///		Gets an <see cref="Obrefen.CWW.DiscoveryDb.Entities.DiscAppSettings"/> object from the database.
		/// </summary>
		/// <returns>
		///	Returns an <see cref="Obrefen.CWW.DiscoveryDb.Entities.DiscAppSettings"/> object in the datastore that has have been retrieved from the database.
		/// </returns>
		/// <exception cref="DbNotFoundException">An object with the specifed key does not exist.</exception>
		public override TList<DiscAppSettings> GetAll()
		{
			int count = -1;
			// Returns at most defaultMaxRecords rows. To read past that cap, use the paged
			// overload with start and pageLength.
			return GetAll(0, DiscAppSettingsServiceBase.defaultMaxRecords, out count);
		}
		
		/// <summary>
		///		Gets DiscAppSettings objects from the database from total amount.
		/// </summary>
		/// <remarks>
		///		The data retrieval is boosted by a page size and previous result count.
		///		Its possible for <c>DiscAppSettings</c> objects to be added to the underlying datastore and therefore you could potentially
		///		enumerate through multiple sets of data.
		/// </remarks>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Number of rows in the DB.</param>
		/// <returns>Returns a typed collection of DiscAppSettings objects.</returns>
		public virtual TList<DiscAppSettings> GetAll(int start, int pageLength, out int totalCount)
		{
			SecurityContext.IsAuthorized("GetAll");
			
			TList<DiscAppSettings> _discAppSettingsCollection = null;
			// totalCount starts at -1, so a caller can recognise a count that was never filled in.
			totalCount = -1;
			TransactionManager tm = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(DiscAppSettingsServiceBase.noTranByDefault);
				_discAppSettingsCollection = ConnectionScope.Current.DataProvider.DiscAppSettingsProvider.GetAll(tm, start, pageLength, out totalCount);
			}
			catch (System.Exception ex)
			{
				if ((tm != null) && (tm.IsOpen)) tm.Rollback();
				if (DomainUtil.HandleException(ex, DiscAppSettingsServiceBase.layerExceptionPolicy))
					throw;
			}
			// Returns null rather than an empty list if a failure was swallowed by the policy.
			return _discAppSettingsCollection;
		}
		

		#endregion GetAll Methods
          
                   
		#region Paged Methods
		
		/// <summary>
		///		Returns all rows from the DiscAppSettings table that match the criteria ''.
		/// </summary>
		/// <param name="totalCount">Number of items in the collection.</param>
		/// <returns>A <see cref="Obrefen.CWW.DiscoveryDb.Entities.TList`1"/> class filled with the resulting records.</returns>
		/// <remarks>This function always performs a fresh new SELECT on the DataSource.</remarks>
		public virtual TList<DiscAppSettings> GetPaged(out int totalCount)
		{
			// Passing null for both the where clause and the order leaves the provider with no
			// filter and no ordering, capped at defaultMaxRecords rows.
			return GetPaged(null, null, 0, DiscAppSettingsServiceBase.defaultMaxRecords, out totalCount);
		}		

		/// <summary>
		///		Returns rows from the DiscAppSettings table that match the criteria ''.
		/// </summary>
		/// <param name="totalCount">Number of items in the collection.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>A <see cref="Obrefen.CWW.DiscoveryDb.Entities.TList`1"/> class filled with the resulting records.</returns>
		/// <remarks>This function always performs a fresh new SELECT on the DataSource.</remarks>
		public virtual TList<DiscAppSettings> GetPaged(int start, int pageLength, out int totalCount)
		{
			return GetPaged(null, null, start, pageLength, out totalCount);
		}
		
		/// <summary>
		///		Returns rows from the DiscAppSettings table that match the specified arbitrary SQL statement.
		/// </summary>
		/// <param name="whereClause">The form of this parameter is similar to a SQL <c>WHERE</c> expression, but with entity names instead of table or column names.</param>
		/// <param name="orderBy">Specifies the (entity property) properties to order the results by; if combining multiple fields, only use a comma separated list (no spaces), e.g. 'TitleOfCourtesy,LastName'.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="totalCount">Total number of items when all pages considered.</param>
		/// <returns>A <see cref="TList&lt;DiscAppSettings&gt;"/> class filled with the resulting records.</returns>
		/// <remarks>This function always performs a fresh new SELECT on the DataSource.</remarks>
		public override TList<DiscAppSettings> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			// This is checked under the name "GetPaged", so GetTotalItems and both shorter
			// overloads are also authorised as GetPaged.
			SecurityContext.IsAuthorized("GetPaged");
			
			TList<DiscAppSettings> _discAppSettingsCollection = null;
			totalCount = -1;
			TransactionManager tm = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(DiscAppSettingsServiceBase.noTranByDefault);
				_discAppSettingsCollection = ConnectionScope.Current.DataProvider.DiscAppSettingsProvider.GetPaged(tm, whereClause, orderBy, start, pageLength, out totalCount);
			}
			catch (System.Exception ex)
			{
				if ((tm != null) && (tm.IsOpen)) tm.Rollback();
				if (DomainUtil.HandleException(ex, DiscAppSettingsServiceBase.layerExceptionPolicy))
					throw;
			}
			
			return _discAppSettingsCollection;
		}
		
		/// <summary>
		///		Returns the number of items that match the specified arbitrary SQL statement.
		/// </summary>
		/// <param name="whereClause">The form of this parameter is similar to a SQL <c>WHERE</c> expression, but with entity names instead of table or column names.</param>
		/// <param name="totalCount">Total number of items when all pages considered.</param>
		/// <returns>An <see cref="System.Int32"/> which contains the number of items that match the criteria.</returns>
		public int GetTotalItems(string whereClause, out int totalCount)
		{
			// This fetches up to defaultMaxRecords rows only to obtain the count, and the rows
			// themselves are discarded. The return value and the out value are always the same
			// number.
			GetPaged(whereClause, null, 0, DiscAppSettingsServiceBase.defaultMaxRecords, out totalCount);
			return totalCount;
		}
		#endregion
		
		#region Find Methods
			
		/// <summary>
		///	Returns all <see cref="Obrefen.CWW.DiscoveryDb.Entities.DiscAppSettings"/> objects.
		/// </summary>
		/// <returns>Returns a <see cref="Obrefen.CWW.DiscoveryDb.Entities.TList`1"/> object.</returns>
		public virtual TList<DiscAppSettings> Find(string whereClause)
		{
			int count = -1;
			return Find(whereClause, 0, DiscAppSettingsServiceBase.defaultMaxRecords, out count);
		}

							
		/// <summary>
		///	Returns all rows from the DiscAppSettings table that match the specified WHERE expression.
		/// </summary>
		/// <returns>Returns a <see cref="Obrefen.CWW.DiscoveryDb.Entities.TList`1"/> object.</returns>
		public override TList<DiscAppSettings> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			// Both Find overloads check the same "Find" name. A permission on Find therefore
			// covers both raw where-clause searches and parameter-collection searches.
			SecurityContext.IsAuthorized("Find");

			TList<DiscAppSettings> _discAppSettingsCollection = null;
			totalCount = -1;
			TransactionManager tm = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(DiscAppSettingsServiceBase.noTranByDefault);
				_discAppSettingsCollection = ConnectionScope.Current.DataProvider.DiscAppSettingsProvider.Find(tm, whereClause, start, pageLength, out totalCount);
			}
			catch (System.Exception ex)
			{
				if ((tm != null) && (tm.IsOpen)) tm.Rollback();
				if (DomainUtil.HandleException(ex, DiscAppSettingsServiceBase.layerExceptionPolicy))
					throw;
			}
			
			return _discAppSettingsCollection;
		}
			
		/// <summary>
		///	Returns all rows from the DiscAppSettings table that match the specified WHERE expression.
		/// </summary>
		/// <returns>Returns a <see cref="Obrefen.CWW.DiscoveryDb.Entities.TList`1"/> object.</returns>
		public virtual TList<DiscAppSettings> Find(SqlFilterParameterCollection parameters)
		{
			return Find(parameters, null);
		}

		/// <summary>
		///	Returns all rows from the DiscAppSettings table that match the specified WHERE expression.
		/// </summary>
		/// <param name="orderBy">Specifies the (entity property) properties to order the results by; if combining multiple fields, only use a comma separated list (no spaces), e.g. 'TitleOfCourtesy,LastName'</param>
		/// <returns>Returns a <see cref="Obrefen.CWW.DiscoveryDb.Entities.TList`1"/> object.</returns>
		public virtual TList<DiscAppSettings> Find(SqlFilterParameterCollection parameters, string orderBy)
		{
			// This starts at 0 instead of -1, but the called overload resets it to -1 before use,
			// so the value has no effect.
			int count = 0;
			return Find(parameters, orderBy, 0, DiscAppSettingsServiceBase.defaultMaxRecords, out count);
		}

		/// <summary>
		///	Returns a page of <see cref="Obrefen.CWW.DiscoveryDb.Entities.TList&lt;DiscAppSettings&gt;"/> objects.
		/// </summary>
		/// <param name="orderBy">Specifies the (entity property) properties to order the results by; if combining multiple fields, only use a comma separated list (no spaces), e.g. 'TitleOfCourtesy,LastName'</param>
		/// <param name="start">Number of rows to skip over before returning results.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a <see cref="Obrefen.CWW.DiscoveryDb.Entities.TList&lt;DiscAppSettings&gt;"/> object.</returns>
		public virtual TList<DiscAppSettings> Find(SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count) 
		{
			SecurityContext.IsAuthorized("Find");
			
			TransactionManager tm = null;
			TList<DiscAppSettings> _discAppSettingsCollection = null;
			// count is reset here, so any value the caller passed in is never used.
			count = -1;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(DiscAppSettingsServiceBase.noTranByDefault);
				_discAppSettingsCollection = ConnectionScope.Current.DataProvider.DiscAppSettingsProvider.Find(tm, parameters, orderBy, start, pageLength, out count);
			}
			catch (System.Exception ex)
			{
				if ((tm != null) && (tm.IsOpen)) tm.Rollback();
				if (DomainUtil.HandleException(ex, DiscAppSettingsServiceBase.layerExceptionPolicy))
					throw;
			}

			return _discAppSettingsCollection;
		}
		#endregion Find Methods
		
#region Insert Methods
		
		/// <summary>
		///	Creates a new <see cref="Obrefen.CWW.DiscoveryDb.Entities.DiscAppSettings"/> object and inserts it into the data repository.
		/// </summary>
		/// <returns>
		///		<see langword="true"/> if the object is persisted successfully.
		///		A exception is thrown if an error occurred.
		/// </returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Insert)]
		public override bool Insert(DiscAppSettings entity)
		{
			SecurityContext.IsAuthorized("Insert");
			
			// Validation runs before any transaction is opened. An invalid entity never reaches
			// the provider, and the exception bypasses the layer policy.
			if(!entity.IsValid)
				throw new EntityNotValidException(entity, "Insert", entity.Error);
				
			TransactionManager tm = null;
			bool result = false;
			try
			{
				// This must be read before ValidateOrCreateTransaction runs. Read afterwards, it
				// would always report a transaction, and this method would then never commit one
				// it had opened itself.
				bool HasInnerTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();
				
				
				result = ConnectionScope.Current.DataProvider.DiscAppSettingsProvider.Insert(tm, entity);
				// Commit only when this call opened the transaction. If the caller already had a
				// transaction open, committing or rolling back is left to that caller, so several
				// service calls can share one unit of work.
				if ( (!HasInnerTransaction) && (tm != null) && (tm.IsOpen) ) tm.Commit();

			}
			catch (System.Exception ex)
			{
				if ((tm != null) && (tm.IsOpen)) tm.Rollback();
				if (DomainUtil.HandleException(ex, DiscAppSettingsServiceBase.layerExceptionPolicy))
					throw;
			}
			
			// This stays false if the provider call threw and the policy swallowed the exception.
			return result;
		}

		/// <summary>
		///	Creates new <see cref="Obrefen.CWW.DiscoveryDb.Entities.DiscAppSettings"/> objects and inserts them into the data repository.
		/// </summary>
		/// <remarks>
		/// If an exception occurs during the insert, processing will stop and an exception will be raised.
		/// All successful inserts up to this point will remain in the database and will not be removed.  Operation is not atomic.
		/// </remarks>
		/// <returns>
		///		<see langword="true"/> if the objects are persisted successfully.
		///		A exception is thrown if an error occurred.
		/// </returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Insert)]
		public virtual TList<DiscAppSettings> Insert(TList<DiscAppSettings> entityCollection)
		{
			SecurityContext.IsAuthorized("Insert");
			
			// The whole list is validated up front, so one invalid item rejects the entire batch
			// before any row is written.
			if (!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "Insert", DomainUtil.GetErrorsFromList(entityCollection));

			TransactionManager tm = null;
			try
			{
				bool HasInnerTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();
				
				{
					// Whether a failure part-way through leaves earlier rows in place depends on
					// the provider and on the rollback in the catch block. When the caller owns
					// the transaction, the outcome is the caller's to decide.
					ConnectionScope.Current.DataProvider.DiscAppSettingsProvider.Insert(tm, entityCollection);
					if ( (!HasInnerTransaction) && (tm != null) && (tm.IsOpen) ) tm.Commit();
				}
			}
			catch (System.Exception ex)
			{
				if ((tm != null) && (tm.IsOpen)) tm.Rollback();
				if (DomainUtil.HandleException(ex, DiscAppSettingsServiceBase.layerExceptionPolicy))
					throw;
			}

			// This returns the same collection instance that was passed in, including when a
			// failure was swallowed by the policy. The return value therefore does not signal
			// success.
			return entityCollection;
		}
				
		#endregion Insert Methods
		
		#region Update Methods
		
		/// <summary>
		///	Updates an existing <see cref="Obrefen.CWW.DiscoveryDb.Entities.DiscAppSettings"/> object in the database.
		/// </summary>
		/// <param name="entity">The <see cref="Obrefen.CWW.DiscoveryDb.Entities.DiscAppSettings"/> object to update.</param>
		/// <returns>
		///		<see langword="true"/> if the object is persisted successfully.
		///		A exception is thrown if an error occurred.
		/// </returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update)]
		public override bool Update(DiscAppSettings entity)
		{
			SecurityContext.IsAuthorized("Update");
			
			// Validation runs before any transaction is opened. An invalid entity never reaches
			// the provider, and the exception bypasses the layer policy.
			if(!entity.IsValid)
				throw new EntityNotValidException(entity, "Update", entity.Error);
				
			TransactionManager tm = null;
			bool result = false;
			try
			{
				bool HasInnerTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();
				
				
				result = ConnectionScope.Current.DataProvider.DiscAppSettingsProvider.Update(tm, entity);
				if ( (!HasInnerTransaction) && (tm != null) && (tm.IsOpen) ) tm.Commit();

			}
			catch (System.Exception ex)
			{
				if ((tm != null) && (tm.IsOpen)) tm.Rollback();
				if (DomainUtil.HandleException(ex, DiscAppSettingsServiceBase.layerExceptionPolicy))
					throw;
			}
			
			return result;
		}
		    
		/// <summary>
		///	Updates an existing list of <see cref="Obrefen.CWW.DiscoveryDb.Entities.DiscAppSettings"/> objects in the database.
		/// </summary>
		/// <remarks>
		/// If an exception occurs during the update, processing will stop and an exception will be raised.
		/// All successful updates up to this point will persist and will not revert to their original state.  Operation is not atomic.
		/// </remarks>
		/// <param name="entityCollection">The <see cref="Obrefen.CWW.DiscoveryDb.Entities.TList`1"/> object to update.</param>
		/// <returns>
		///		<see langword="true"/> if the update is successful.
		///		A exception is thrown if an error occurred.
		/// </returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update)]
		public virtual TList<DiscAppSettings> Update(TList<DiscAppSettings> entityCollection)
		{
			SecurityContext.IsAuthorized("Update");
			
			// One invalid item rejects the whole batch before any row is updated.
			if (!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "Update", DomainUtil.GetErrorsFromList(entityCollection));

			TransactionManager tm = null;
			try
			{
				bool HasInnerTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();
				
				{
					ConnectionScope.Current.DataProvider.DiscAppSettingsProvider.Update(tm, entityCollection);
					if ( (!HasInnerTransaction) && (tm != null) && (tm.IsOpen) ) tm.Commit();
				}
			}
			catch (System.Exception ex)
			{
				if ((tm != null) && (tm.IsOpen)) tm.Rollback();
				if (DomainUtil.HandleException(ex, DiscAppSettingsServiceBase.layerExceptionPolicy))
					throw;
			}

			// This returns the caller's own collection whether or not the update succeeded.
			return entityCollection;
			
		}
		#endregion Update Methods

		#region Save Methods
		
		/// <summary>
		///	Saves a <see cref="Obrefen.CWW.DiscoveryDb.Entities.DiscAppSettings"/> object to the persistent data store.
		/// </summary>
		/// <remarks>This method wraps the Insert() or Update() methods.</remarks>
		/// <param name="entity">The <see cref="Obrefen.CWW.DiscoveryDb.Entities.DiscAppSettings"/> instance to save.</param>
		/// <returns>
		///		<see langword="true"/> if the object is persisted successfully.
		/// A <see cref="System.Data.DbUpdateException"/> is thrown if the save operation does not affect any rows.
		/// A <see cref="System.InvalidOperationException" /> is thrown if the save operation cannot save the entity.
		///		A <c>Exception</c> is thrown if an unknown error occurred.
		/// </returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update)]
		public override DiscAppSettings Save(DiscAppSettings entity)
		{
			SecurityContext.IsAuthorized("Save");
			
			// Validation runs before any transaction is opened, so an invalid entity never reaches
			// the provider.
			if(!entity.IsValid)
				throw new EntityNotValidException(entity, "Save", entity.Error);
				
			TransactionManager tm = null;
			try
			{
				bool HasInnerTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();
				
				// The provider's return value is ignored. The outcome is only visible through
				// exceptions or through changes the provider makes to the entity.
				ConnectionScope.Current.DataProvider.DiscAppSettingsProvider.Save(tm, entity);
				if ( (!HasInnerTransaction) && (tm != null) && (tm.IsOpen) ) tm.Commit();
			}
			catch (System.Exception ex)
			{
				if ((tm != null) && (tm.IsOpen)) tm.Rollback();
				if (DomainUtil.HandleException(ex, DiscAppSettingsServiceBase.layerExceptionPolicy))
					throw;
			}
            	
			// This returns the instance that was passed in, not a reloaded copy.
			return entity;
		}
		
		/// <summary>
		///	Saves a list of <see cref="Obrefen.CWW.DiscoveryDb.Entities.DiscAppSettings"/> objects to the persistent data store.
		/// </summary>
		/// <remarks>This method wraps the Insert() or Update() methods.</remarks>
		/// <param name="entityCollection">The collection containing <see cref="Obrefen.CWW.DiscoveryDb.Entities.DiscAppSettings"/> objects that you want to save.</param>
		/// <returns>
		///		A <see cref="System.Data.DbUpdateException"/> is thrown if the save operation does not affect any rows.
		/// A <see cref="System.InvalidOperationException" /> is thrown if the save operation cannot save the entity.
		///		A <c>Exception</c> is thrown if an unknown error occurred.
		///	</returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update)]
		public virtual TList<DiscAppSettings> Save(TList<DiscAppSettings> entityCollection)
		{
			SecurityContext.IsAuthorized("Save");
			
			// One invalid item rejects the whole batch before any row is saved.
			if (!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "Save", DomainUtil.GetErrorsFromList(entityCollection));

			TransactionManager tm = null;
			try
			{
				bool HasInnerTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();
				
				ConnectionScope.Current.DataProvider.DiscAppSettingsProvider.Save(tm, entityCollection);
				if ( (!HasInnerTransaction) && (tm != null) && (tm.IsOpen) ) tm.Commit();
            }
			catch (System.Exception ex)
			{
				if ((tm != null) && (tm.IsOpen)) tm.Rollback();
				if (DomainUtil.HandleException(ex, DiscAppSettingsServiceBase.layerExceptionPolicy))
					throw;
			}

			// This returns the caller's own collection whether or not the save succeeded.
			return entityCollection;
		}
		#endregion Save Methods
		
		#region Delete Methods
		
		/// <summary>
		///	Deletes a <see cref="Obrefen.CWW.DiscoveryDb.Entities.DiscAppSettings"/> object from the database according to a unique/primary key combination.
		/// </summary>
		/// <param name="entity">The <see cref="Obrefen.CWW.DiscoveryDb.Entities.DiscAppSettings"/> object to delete.</param>
		/// <returns>
		///		<see langword="true"/> if the object is deleted successfully.
		///		A exception is thrown if an error occurred.
		/// </returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Delete)]
		public override bool Delete(DiscAppSettings entity)
		{
			SecurityContext.IsAuthorized("Delete");
			
			// Even a delete requires the entity to pass validation, so an entity whose data is
			// invalid cannot be deleted through this overload. Delete by key does not have this
			// check.
			if(!entity.IsValid)
				throw new EntityNotValidException(entity, "Delete", entity.Error);
				
			TransactionManager tm = null;
			bool result = false;
			try
			{
				bool HasInnerTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();
				

				// result is false if the provider reports nothing deleted, or if a failure was
				// swallowed by the policy.
				result = ConnectionScope.Current.DataProvider.DiscAppSettingsProvider.Delete(tm, entity);
				if ( (!HasInnerTransaction) && (tm != null) && (tm.IsOpen) ) tm.Commit();
			}
			catch (System.Exception ex)
			{
				if ((tm != null) && (tm.IsOpen)) tm.Rollback();
				if (DomainUtil.HandleException(ex, DiscAppSettingsServiceBase.layerExceptionPolicy))
					throw;
			}
			
			return result;
		}
		/// <summary>
		///	Deletes a list of <see cref="Obrefen.CWW.DiscoveryDb.Entities.DiscAppSettings"/> objects from the database.
		/// </summary>
		/// <remarks>
		/// If an exception occurs during the delete, processing will stop and an exception will be raised.
		/// All successful deletes up to this point will be affective and will not revert to their original state.  Operation is not atomic.
		/// </remarks>
		/// <returns>
		///		<see langword="true"/> if the items are deleted successfully.
		///		A exception is thrown if an error occurred.
		/// </returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Delete)]
		public virtual TList<DiscAppSettings> Delete(TList<DiscAppSettings> entityCollection)
		{
			SecurityContext.IsAuthorized("Delete");
			
			// One invalid item rejects the whole batch before any row is deleted.
			if (!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "Delete", DomainUtil.GetErrorsFromList(entityCollection));

			TransactionManager tm = null;
			try
			{
				bool HasInnerTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();
				
				{
					ConnectionScope.Current.DataProvider.DiscAppSettingsProvider.Delete(tm, entityCollection);
					if ( (!HasInnerTransaction) && (tm != null) && (tm.IsOpen) ) tm.Commit();
				}
			}
			catch (System.Exception ex)
			{
				if ((tm != null) && (tm.IsOpen)) tm.Rollback();
				if (DomainUtil.HandleException(ex, DiscAppSettingsServiceBase.layerExceptionPolicy))
					throw;
			}
			
			// This returns the caller's own collection whether or not the delete succeeded.
			return entityCollection;
		}
		
		/// <summary>
		///	Deletes a <see cref="Obrefen.CWW.DiscoveryDb.Entities.DiscAppSettings"/> object from the database according to a unique/primary key combination.
		/// </summary>
		/// <param name="key">The unique key identifier of the <see cref="Obrefen.CWW.DiscoveryDb.Entities.DiscAppSettings"/> object to delete.</param>
		///	<returns>
		///		<see langword="true"/> if the object is deleted successfully.
		///	A exception is thrown if an error occurred.
		///	</returns>
		/// <exception cref="System.ApplicationException">If there is any foreign key references made to the row the method will fail and raise a <c>ApplicationException</c> with the message 'Foreign Key Violation'.</exception>
		public bool Delete(DiscAppSettingsKey key)
		{
			// key must not be null, because it is dereferenced before authorization.
			return Delete(key.Da_primKey);
		}
		
		/// <summary>
		///	Deletes a <see cref="Obrefen.CWW.DiscoveryDb.Entities.DiscAppSettings"/> object from the database according to a unique/primary key combination.
		/// </summary>
		///	<returns>
		///		<see langword="true"/> if the object is deleted successfully.
		///	A exception is thrown if an error occurred.
		///	</returns>
		/// <exception cref="System.ApplicationException">If there is any foreign key references made to the row the method will fail and raise a <c>ApplicationException</c> with the message 'Foreign Key Violation'.</exception>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Delete)]
		public virtual bool Delete(System.Int32 da_primKey)
		{
			// Deleting by key runs no entity validation, unlike Delete(DiscAppSettings).
			SecurityContext.IsAuthorized("Delete");
			
			bool result = false;
			TransactionManager tm = null;
			try
			{
				bool HasInnerTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();
				
				result = ConnectionScope.Current.DataProvider.DiscAppSettingsProvider.Delete(tm, da_primKey);
				if ( (!HasInnerTransaction) && (tm != null) && (tm.IsOpen) ) tm.Commit();
			}
			catch (System.Exception ex)
			{
				if ((tm != null) && (tm.IsOpen)) tm.Rollback();
				if (DomainUtil.HandleException(ex, DiscAppSettingsServiceBase.layerExceptionPolicy))
					throw;
			}
			return result;
		}
		#endregion Delete Methods

		#region DeepLoad Methods
		/// <summary>
		///	Deep Loads the <see cref="Obrefen.CWW.DiscoveryDb.Entities.DiscAppSettings"/> object.
		/// </summary>
		/// <param name="da_primKey">Unique identifier.</param>
		/// <param name="deep">if set to <c>true</c> all the related entities (descendants) will also be loaded.</param>
		/// <param name="deepLoadType"><see cref="Obrefen.CWW.DiscoveryDb.Data.DeepLoadType"/>.</param>
		/// <param name="childTypes">Child <see cref="Obrefen.CWW.DiscoveryDb.Entities.EntityBaseCore"/> types which should be included when deep loading.</param>
		/// <returns><see cref="Obrefen.CWW.DiscoveryDb.Entities.DiscAppSettings"/>.</returns>
		/// <exception cref="DbNotFoundException">An object with the specifed key does not exist.</exception>
		/// <remarks>If <paramref name="deep"/> is false then none of the child objects will be loaded; that is, only the specified object will be loaded.</remarks>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual DiscAppSettings DeepLoadByDa_primKey(System.Int32 da_primKey, bool deep, Obrefen.CWW.DiscoveryDb.Data.DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			// This is checked under "DeepLoadByDa_primKey". GetByDa_primKey and DeepLoad then run
			// their own checks as well, so a caller needs all three permissions.
			SecurityContext.IsAuthorized("DeepLoadByDa_primKey");
			
			bool hasTransaction = ConnectionScope.Current.HasTransaction;
			// The fetch and the deep-load run as two separate service calls. Each call obtains its
			// own transaction unless the caller already has one.
			DiscAppSettings _discAppSettings = GetByDa_primKey(da_primKey);

			// The result is null when no row matches or when a failure was swallowed by the
			// policy, and in either case no deep-load is attempted.
			if (_discAppSettings != null)
			{
                DeepLoad(_discAppSettings, deep, deepLoadType, childTypes);
			}
			return _discAppSettings;
		}

		/// <summary>
		///	Deep Loads the <see cref="Obrefen.CWW.DiscoveryDb.Entities.DiscAppSettings"/> object.
		/// </summary>
		/// <remarks>No child objects will be loaded.</remarks>
		/// <param name="entity"><see cref="Obrefen.CWW.DiscoveryDb.Entities.DiscAppSettings"/> object.</param>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual void DeepLoad(DiscAppSettings entity)
		{
			// Because deep is false, only the entity itself is loaded and no children are loaded.
			DeepLoad(entity, false, Obrefen.CWW.DiscoveryDb.Data.DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		///	Deep Loads the <see cref="Obrefen.CWW.DiscoveryDb.Entities.DiscAppSettings"/> object.
		/// </summary>
		/// <param name="entity"><see cref="Obrefen.CWW.DiscoveryDb.Entities.DiscAppSettings"/> object.</param>
		/// <param name="deep">if set to <c>True</c> all the related entities (descendants) will also be saved.</param>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual void DeepLoad(DiscAppSettings entity, bool deep)
		{
			// Passing an empty child-type list means no particular child types are named.
			DeepLoad(entity, deep, Obrefen.CWW.DiscoveryDb.Data.DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		///	Deep Loads the <see cref="Obrefen.CWW.DiscoveryDb.Entities.DiscAppSettings"/> object.
		/// </summary>
		/// <param name="entity"><see cref="Obrefen.CWW.DiscoveryDb.Entities.DiscAppSettings"/> object.</param>
		/// <param name="deep">if set to <c>True</c> all the related entities (descendants) will also be saved.</param>
		/// <param name="deepLoadType"><see cref="Obrefen.CWW.DiscoveryDb.Data.DeepLoadType"/>.</param>
		/// <param name="childTypes">Child <see cref="Obrefen.CWW.DiscoveryDb.Entities.EntityBaseCore"/> types which should be included when deep loading.</param>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual void DeepLoad(DiscAppSettings entity, bool deep, Obrefen.CWW.DiscoveryDb.Data.DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");

			TransactionManager tm = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(DiscAppSettingsServiceBase.noTranByDefault);
				// The entity is filled in place. Nothing is returned, so a failure swallowed by
				// the policy shows up only as data that was not loaded.
				ConnectionScope.Current.DataProvider.DiscAppSettingsProvider.DeepLoad(tm, entity, deep, deepLoadType, childTypes);
			}
			catch (System.Exception ex)
			{
				if ((tm != null) && (tm.IsOpen)) tm.Rollback();
				if (DomainUtil.HandleException(ex, DiscAppSettingsServiceBase.layerExceptionPolicy))
					throw;
			}
		}
		
		/// <summary>
		///	Deep Loads the <see cref="Obrefen.CWW.DiscoveryDb.Entities.TList&lt;DiscAppSettings&gt;"/> object.
		/// </summary>
		/// <remarks>No child objects will be loaded.</remarks>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<DiscAppSettings> entityCollection)
		{
			// Because deep is false, no children are loaded for any item in the list.
			DeepLoad(entityCollection, false, Obrefen.CWW.DiscoveryDb.Data.DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		///	Deep Loads the <see cref="Obrefen.CWW.DiscoveryDb.Entities.TList&lt;DiscAppSettings&gt;"/> object.
		/// </summary>
		/// <param name="entityCollection"><see cref="Obrefen.CWW.DiscoveryDb.Entities.TList&lt;DiscAppSettings&gt;"/> object.</param>
		/// <param name="deep">if set to <c>True</c> all the related entities (descendants) will also be saved.</param>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
		public virtual void DeepLoad(TList<DiscAppSettings> entityCollection, bool deep)
		{
			DeepLoad(entityCollection, deep, Obrefen.CWW.DiscoveryDb.Data.DeepLoadType.IncludeChildren, System.Type.EmptyTypes);
		}

		/// <summary>
		///	Deep Loads the <see cref="Obrefen.CWW.DiscoveryDb.Entities.TList&lt;DiscAppSettings&gt;"/> object.
		/// </summary>
		/// <param name="entityCollection"><see cref="Obrefen.CWW.DiscoveryDb.Entities.TList&lt;DiscAppSettings&gt;"/> object.</param>
		/// <param name="deep">if set to <c>True</c> all the related entities (descendants) will also be saved.</param>
		/// <param name="deepLoadType"><see cref="Obrefen.CWW.DiscoveryDb.Data.DeepLoadType"/> instance.</param>
		/// <param name="childTypes">Child <see cref="Obrefen.CWW.DiscoveryDb.Entities.EntityBaseCore"/> types which should be included when deep saving.</param>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
		public override void DeepLoad(TList<DiscAppSettings> entityCollection, bool deep, Obrefen.CWW.DiscoveryDb.Data.DeepLoadType deepLoadType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepLoad");
			
			TransactionManager tm = null;
			try
			{
				tm = ConnectionScope.ValidateOrCreateTransaction(DiscAppSettingsServiceBase.noTranByDefault);
				// Every item in the collection is loaded within the same transaction.
				ConnectionScope.Current.DataProvider.DiscAppSettingsProvider.DeepLoad(tm, entityCollection, deep, deepLoadType, childTypes);
			}
			catch (System.Exception ex)
			{
				if ((tm != null) && (tm.IsOpen)) tm.Rollback();
				if (DomainUtil.HandleException(ex, DiscAppSettingsServiceBase.layerExceptionPolicy))
					throw;
			}
		}
		#endregion DeepLoad Methods

		#region DeepSave Methods
		/// <summary>
		/// Deep Save the entire object graph of the DiscAppSettings object with optional
		/// control over which child objects are saved (those not saved are
		/// left in an IsDirty=true state).
		/// </summary>
		/// <returns>
		///		<see langword="true"/> if the items are deep saved successfully.
		///		A exception is thrown if an error occurred.
		/// </returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update)]
		public override bool DeepSave(DiscAppSettings entity)
		{
			// This defaults to IncludeChildren with no named child types.
			return DeepSave(entity, Obrefen.CWW.DiscoveryDb.Data.DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}
		
		/// <summary>
		/// Deep Save the entire object graph of the DiscAppSettings object with optional
		/// control over which child objects are saved (those not saved are
		/// left in an IsDirty=true state).
		/// </summary>
		/// <param name="childTypes">An array of Types that is used to indicate which child
		/// objects should be saved.</param>
		/// <param name="deepSaveType"><see cref="Obrefen.CWW.DiscoveryDb.Data.DeepSaveType"/> instance.</param>
		/// <returns>
		///		<see langword="true"/> if the items are deep saved successfully.
		///		A exception is thrown if an error occurred.
		/// </returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update)]
		public override bool DeepSave(DiscAppSettings entity, Obrefen.CWW.DiscoveryDb.Data.DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			
			// Unlike the other write methods, this exception carries no error text from the
			// entity.
			if(!entity.IsValid)
				throw new EntityNotValidException(entity, "DeepSave");
				
			TransactionManager tm = null;
			bool result = false;
			try
			{
				bool HasInnerTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();
				
				// The whole graph is saved within one transaction. When this call owns that
				// transaction, a failure rolls back every part written so far.
				result = ConnectionScope.Current.DataProvider.DiscAppSettingsProvider.DeepSave(tm, entity, deepSaveType, childTypes);
				if ( (!HasInnerTransaction) && (tm != null) && (tm.IsOpen) ) tm.Commit();

			}
			catch (System.Exception ex)
			{
				if ((tm != null) && (tm.IsOpen)) tm.Rollback();
				if (DomainUtil.HandleException(ex, DiscAppSettingsServiceBase.layerExceptionPolicy))
					throw;
			}
						
			// This is false if the provider reported failure or if a failure was swallowed by the
			// policy.
			return result;
		}
		
		/// <summary>
		/// Deep Save the entire object graph of the DiscAppSettings object with optional
		/// control over which child objects are saved (those not saved are
		/// left in an IsDirty=true state).
		/// </summary>
		/// <remarks>This overload will save all child types.</remarks>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update)]
		public virtual bool DeepSave(TList<DiscAppSettings> entityCollection)
		{
			// This defaults to IncludeChildren with no named child types.
			return DeepSave(entityCollection, Obrefen.CWW.DiscoveryDb.Data.DeepSaveType.IncludeChildren, System.Type.EmptyTypes);
		}
				
		/// <summary>
		/// Deep Save the entire object graph of the DiscAppSettings object with optional
		/// control over which child objects are saved (those not saved are
		/// left in an IsDirty=true state).
		/// </summary>
		/// <param name="childTypes">An array of Types that is used to indicate which child
		/// objects should be saved.</param>
		/// <param name="deepSaveType"><see cref="Obrefen.CWW.DiscoveryDb.Data.DeepSaveType"/> instance.</param>
		/// <returns>
		///		<see langword="true"/> if the items are deep saved successfully.
		///		A exception is thrown if an error occurred.
		/// </returns>
		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update)]
		public override bool DeepSave(TList<DiscAppSettings> entityCollection, Obrefen.CWW.DiscoveryDb.Data.DeepSaveType deepSaveType, params System.Type[] childTypes)
		{
			SecurityContext.IsAuthorized("DeepSave");
			
			// One invalid item rejects the whole batch before anything is saved.
			if (!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "DeepSave");

			TransactionManager tm = null;
			bool result = false;
			try
			{
				bool HasInnerTransaction = ConnectionScope.Current.HasTransaction;
				tm = ConnectionScope.ValidateOrCreateTransaction();
				
				// The whole collection and its graphs are saved within one transaction. Committing
				// it follows the same rule as for a single entity.
				result = ConnectionScope.Current.DataProvider.DiscAppSettingsProvider.DeepSave(tm, entityCollection, deepSaveType, childTypes);
				if ( (!HasInnerTransaction) && (tm != null) && (tm.IsOpen) ) tm.Commit();

            }
			catch (System.Exception ex)
			{
				if ((tm != null) && (tm.IsOpen)) tm.Rollback();
				if (DomainUtil.HandleException(ex, DiscAppSettingsServiceBase.layerExceptionPolicy))
					throw;
			}
						
			return result;
		}
		#endregion DeepSave Methods

	}
}
