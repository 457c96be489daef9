#region Using Directives
using System;
using System.Data;
using System.Data.SqlClient;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using System.Collections.Generic;
#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{	
	///<summary>
	/// This class is the Base class for implementing entity provider for any <see cref="Obrefen.CWW.DiscoveryDb.Entities.AppRequests"/> based class.
	///</summary>
	public abstract class AppRequestsProviderBaseCore : EntityProviderBase<Obrefen.CWW.DiscoveryDb.Entities.AppRequests, Obrefen.CWW.DiscoveryDb.Entities.AppRequestsKey>
	{	
		#region Abstract methods

		#region Delete
		
		///<summary>
		/// Deletes a row from the DataSource.
		///</summary>
		/// <remarks>This method is generated based on Stored procedure technique.</remarks>
		/// <param name="transactionManager">A <see cref="Obrefen.CWW.DiscoveryDb.Entities.TransactionManager"/> object.</param>
		/// <returns>Returns true if operation is successful.</returns>
		/// <param name="primKey">. Primary Key</param>
		public abstract bool Delete(TransactionManager transactionManager, System.Int64 primKey);

		#endregion Delete
		
		#region GetByMethodPK
		
		///<summary>
		///	Gets rows from the datasource based on the PK_MethodPK index.
		///</summary>
		///<remarks>
		/// This method is generated from a non-unique index.
		///</remarks>
		/// <param name="methodPK">. Method PK</param>
		/// <param name="transactionManager">A <see cref="Obrefen.CWW.DiscoveryDb.Entities.TransactionManager"/> object.</param>
		/// <param name="start">Row number within the result set to start reading rows from. Pass 0 for the first row.</param>
		/// <param name="pageLength">Each 'page' contains this number of rows. Pass 0 to get all rows.</param>
		///<param name="count">Out. The total number of rows in the resultset, useful if you will use paging.</param>
		/// <returns>Returns a typed collection of <c>Obrefen.CWW.DiscoveryDb.Entities.AppRequests</c> class.</returns>
		public abstract TList<AppRequests> GetByMethodPK(TransactionManager transactionManager, System.Int32 methodPK, int start, int pageLength, out int count);
		
		#endregion "GetByMethodPK"

		#region GetByPrimKey
		
		///<summary>
		///	Gets rows from the datasource based on the unique index.
		///</summary>
		///<remarks>
		/// This method is generated from a unique index.
		///</remarks>
		/// <param name="primKey">. Primary Key</param>
		/// <param name="transactionManager">A <see cref="Obrefen.CWW.DiscoveryDb.Entities.TransactionManager"/> object.</param>
		/// <param name="start">Row number within the result set to start reading rows from. Pass 0 for the first row.</param>
		/// <param name="pageLength">Each 'page' contains this number of rows. Pass 0 to get all rows.</param>
		///<param name="count">Out. The total number of rows in the resultset, useful if you will use paging.</param>
		/// <returns>Returns an instance of the <see cref="Entity"/> class.</returns>
		public abstract AppRequests GetByPrimKey(TransactionManager transactionManager, System.Int64 primKey, int start, int pageLength, out int count);
		
		#endregion "GetByPrimKey"

		#endregion
		#region Delete Methods

		///<summary>
		/// Deletes a row from the DataSource.
		///</summary>
		/// <remarks>This method is generated based on Select by primary key</remarks>
		/// <returns><c>true</c> if the row was successfully deleted; otherwise<c>false</c> if the row was not found and no changes were made.</returns>
		/// <param name="key">The unique identifier of the row to delete.</param>
		public override bool Delete(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.AppRequestsKey key)
		{
			// AppRequests keys are Int64, so this calls the long overload of Delete, not an int
			// one.
			return Delete(transactionManager, key.PrimKey);
		}
		
		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <returns><c>true</c> if the row was successfully deleted; otherwise<c>false</c> if the row was not found and no changes were made.</returns>
		/// <remarks>This method is generated based on Select by primary key</remarks>
		/// <param name="primKey">. Primary Key</param>
		public bool Delete(System.Int64 primKey)
		{
			// The transaction manager is null, so this delete runs outside any caller transaction.
			return Delete(null, primKey);
		}
		#endregion
		
		#region GetByMethodPK

		/// <summary>
		///	Gets rows from the datasource based on the PK_MethodPK index.
		/// This method is generated from a non-unique index.</summary>
		/// <param name="methodPK"></param>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.AppRequests class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<AppRequests> GetByMethodPK(System.Int32 methodPK)
		{
			int count = -1;
			// int.MaxValue with start 0 returns every matching row, and the -1 count only
			// satisfies the out parameter before it is discarded.
			return GetByMethodPK(methodPK, 0, int.MaxValue, out count);
		}

		/// <summary>
		///	Gets rows from the datasource based on the PK_MethodPK index.
		/// This method is generated from a non-unique index.</summary>
		/// <param name="transactionManager">A <see cref="Obrefen.CWW.DiscoveryDb.Entities.TransactionManager"/> object.</param>
		/// <param name="methodPK"></param>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.AppRequests class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<AppRequests> GetByMethodPK(TransactionManager transactionManager, System.Int32 methodPK)
		{
			int count = -1;
			// Returns all rows for this method under the given transaction; the total count is
			// dropped.
			return GetByMethodPK(transactionManager, methodPK, 0, int.MaxValue, out count);
		}

		/// <summary>
		///	Gets rows from the datasource based on the PK_MethodPK index.
		/// This method is generated from a non-unique index.</summary>
		/// <param name="transactionManager">A <see cref="Obrefen.CWW.DiscoveryDb.Entities.TransactionManager"/> object.</param>
		/// <param name="methodPK"></param>
		/// <param name="start">Row number within the result set to start reading rows from. Pass 0 for the first row.</param>
		/// <param name="pageLength">Each 'page' contains this number of rows. Pass 0 to get all rows.</param>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.AppRequests class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<AppRequests> GetByMethodPK(TransactionManager transactionManager, System.Int32 methodPK, int start, int pageLength)
		{
			int count = -1;
			return GetByMethodPK(transactionManager, methodPK, start, pageLength, out count);
		}
		
		/// <summary>
		///	Gets rows from the datasource based on the PK_MethodPK index.
		/// This method is generated from a non-unique index.</summary>
		/// <param name="methodPK"></param>
		/// <param name="start">Row number within the result set to start reading rows from. Pass 0 for the first row.</param>
		/// <param name="pageLength">Each 'page' contains this number of rows. Pass 0 to get all rows.</param>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.AppRequests class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<AppRequests> GetByMethodPK(System.Int32 methodPK, int start, int pageLength)
		{
			int count = -1;
			return GetByMethodPK(null, methodPK, start, pageLength, out count);
		}
				
		/// <summary>
		///	Gets rows from the datasource based on the PK_MethodPK index.
		/// This method is generated from a non-unique index.</summary>
		/// <param name="methodPK"></param>
		/// <param name="start">Row number within the result set to start reading rows from. Pass 0 for the first row.</param>
		/// <param name="pageLength">Each 'page' contains this number of rows. Pass 0 to get all rows.</param>
		/// <param name="count">Out. The total number of rows in the resultset, useful if you will use paging.</param>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.AppRequests class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<AppRequests> GetByMethodPK(System.Int32 methodPK, int start, int pageLength, out int count)
		{
			return GetByMethodPK(null, methodPK, start, pageLength, out count);
		}
		
		#endregion

		#region GetByPrimKey

		/// <summary>
		/// Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="Obrefen.CWW.DiscoveryDb.Entities.TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to retrieve.</param>
		/// <param name="start">Row number within the result set to start reading rows from. Pass 0 for the first row.</param>
		/// <param name="pageLength">Each 'page' contains this number of rows. Pass 0 to get all rows.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public override Obrefen.CWW.DiscoveryDb.Entities.AppRequests Get(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.AppRequestsKey key, int start, int pageLength)
		{
			// Paging arguments are passed through even though the lookup is on the unique primary
			// key.
			return GetByPrimKey(transactionManager, key.PrimKey, start, pageLength);
		}

		/// <summary>
		///	Gets rows from the datasource based on the Unique identifier.
		///
		/// This method is generated from a unique index.</summary>
		///<remarks>
		/// This method is generated from a unique index.
		///</remarks>
		/// <param name="primKey"></param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.AppRequests GetByPrimKey(System.Int64 primKey)
		{
			int count = -1;
			// Unpaged single-row lookup outside any caller transaction; the count is discarded.
			return GetByPrimKey(null, primKey, 0, int.MaxValue, out count);
		}

		/// <summary>
		///	Gets rows from the datasource based on the Unique identifier.
		///
		/// This method is generated from a unique index.</summary>
		/// <param name="primKey"></param>
		/// <param name="start">Row number within the result set to start reading rows from. Pass 0 for the first row.</param>
		/// <param name="pageLength">Each 'page' contains this number of rows. Pass 0 to get all rows.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.AppRequests GetByPrimKey(System.Int64 primKey, int start, int pageLength)
		{
			int count = -1;
			return GetByPrimKey(null, primKey, start, pageLength, out count);
		}
						
		/// <summary>
		///	Gets rows from the datasource based on the Unique identifier.
		///
		/// This method is generated from a unique index.</summary>
		/// <param name="primKey"></param>
		/// <param name="start">Row number within the result set to start reading rows from. Pass 0 for the first row.</param>
		/// <param name="pageLength">Each 'page' contains this number of rows. Pass 0 to get all rows.</param>
		/// <param name="count">Out. The total number of rows in the resultset, useful if you will use paging.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.AppRequests GetByPrimKey(System.Int64 primKey, int start, int pageLength, out int count)
		{
			return GetByPrimKey(null, primKey, start, pageLength, out count);
		}

		/// <summary>
		///	Gets rows from the datasource based on the Unique identifier.
		///
		/// This method is generated from a unique index.</summary>
		/// <param name="transactionManager">A <see cref="Obrefen.CWW.DiscoveryDb.Entities.TransactionManager"/> object.</param>
		/// <param name="primKey"></param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.AppRequests GetByPrimKey(TransactionManager transactionManager, System.Int64 primKey)
		{
			int count = -1;
			return GetByPrimKey(transactionManager, primKey, 0, int.MaxValue, out count);
		}

		/// <summary>
		///	Gets rows from the datasource based on the Unique identifier.
		///
		/// This method is generated from a unique index.</summary>
		/// <param name="transactionManager">A <see cref="Obrefen.CWW.DiscoveryDb.Entities.TransactionManager"/> object.</param>
		/// <param name="primKey"></param>
		/// <param name="start">Row number within the result set to start reading rows from. Pass 0 for the first row.</param>
		/// <param name="pageLength">Each 'page' contains this number of rows. Pass 0 to get all rows.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.AppRequests GetByPrimKey(TransactionManager transactionManager, System.Int64 primKey, int start, int pageLength)
		{
			int count = -1;
			return GetByPrimKey(transactionManager, primKey, start, pageLength, out count);
		}
		
		#endregion
	
		#region Fill
		
		/// <summary>
		/// Fills a List of <see cref="Obrefen.CWW.DiscoveryDb.Entities.AppRequests"/> class From the db using the supplied IDataReader.
		/// </summary>
		/// <param name="reader">A user-defined schema of the output data. It's usually an instance of SqlDataReader class.</param>
		/// <param name="rows">List of <c>Obrefen.CWW.DiscoveryDb.Entities.AppRequests"/></c> object to fill.</param>
		/// <param name="start">Row number within the result set to start reading rows from. Pass 0 for the first row.</param>
		/// <param name="pageLength">Each 'page' contains this number of rows.</param>
		public static Obrefen.CWW.DiscoveryDb.Entities.TList<AppRequests> Fill(IDataReader reader, Obrefen.CWW.DiscoveryDb.Entities.TList<AppRequests> rows, int start, int pageLength)
		{
			#region Move to page
			// Rows before start are read and thrown away on the client. For example, start 100
			// costs 100 reads before the first row is kept.
			for (int i = 0; i < start; i++)
			{
				// Too few rows to reach start returns the list unchanged.
				if (!reader.Read())
					return rows; // not enough rows, just return
			}
			#endregion

			#region breakout only paged records
			// This adds at most pageLength rows and ends early when the reader runs out; a
			// pageLength of 0 adds nothing.
			for (int i = 0; i < pageLength; i++)
			{
				if (!reader.Read())
					break;
                string key = null;
                
				AppRequests c = null;
				
                if(DataRepository.Provider.UseEntityFactory)
                {
                    // The tracking key has the form "AppRequests|<PrimKey>" using the 64-bit key,
                    // for example "AppRequests|5000000000". A NULL key becomes 0.
                    key = new System.Text.StringBuilder("AppRequests")
                    .Append("|").Append((reader.IsDBNull(reader.GetOrdinal("PrimKey")))?(long)0:(System.Int64)reader["PrimKey"]).ToString();
                    c = EntityManager.LocateOrCreate<AppRequests>(
					key.ToString(),
					"AppRequests",
					DataRepository.Provider.EntityCreationalFactoryType,
					DataRepository.Provider.EnableEntityTracking);
                }
                else
                {
				    c = new AppRequests();
                }
                
				// A tracked instance with unsaved edits is overwritten only under DiscardChanges,
				// and even when it is not overwritten it is still returned in the list.
				if (!DataRepository.Provider.EnableEntityTracking ||
                c.EntityState == EntityState.Added ||
                (DataRepository.Provider.EnableEntityTracking &&
                ((DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged) ||
                 (DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.DiscardChanges && (c.EntityState == EntityState.Unchanged || c.EntityState == EntityState.Changed)))))
				{
					c.SuppressEntityEvents = true;
					c.PrimKey = (System.Int64)reader["PrimKey"];
					c.MethodPK = (System.Int32)reader["MethodPK"];
					// RequestType, RequestDate and the keys are cast without a DBNull check, so
					// NULLs in those columns throw. Only the two parameter columns accept NULL.
					c.RequestType = (System.Int32)reader["RequestType"];
					c.RequestDate = (System.DateTime)reader["RequestDate"];
					// A NULL RequestParam1 becomes a null string and is not passed to the String
					// cast, which would throw on DBNull.
					c.RequestParam1 = (reader.IsDBNull(reader.GetOrdinal("RequestParam1")))?null:(System.String)reader["RequestParam1"];
					c.RequestParam2 = (reader.IsDBNull(reader.GetOrdinal("RequestParam2")))?null:(System.String)reader["RequestParam2"];
					c.EntityTrackingKey = key;
					// The loaded values become the Unchanged baseline, so nothing is queued for
					// saving just by reading.
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}
				rows.Add(c);
			}
			#endregion
			
			return rows;
		}
		#endregion
		
		#region RefreshEntity

		/// <summary>
		/// Refreshes the <see cref="Obrefen.CWW.DiscoveryDb.Entities.AppRequests"/> object from the DataSource.
		/// </summary>
		/// <remarks>
		/// The data will be loaded from the first row in <paramref name="reader"/>.
		/// </remarks>
		/// <param name="reader">IDataReader instance.</param>
		/// <param name="entity">Entity instance.</param>
		public static void RefreshEntity(IDataReader reader, Obrefen.CWW.DiscoveryDb.Entities.AppRequests entity)
		{
			// No row means the entity keeps its current values and no exception is raised.
			if (!reader.Read())
				return;
			
			entity.PrimKey = (System.Int64)reader["PrimKey"];
			entity.MethodPK = (System.Int32)reader["MethodPK"];
			entity.RequestType = (System.Int32)reader["RequestType"];
			entity.RequestDate = (System.DateTime)reader["RequestDate"];
			entity.RequestParam1 = (reader.IsDBNull(reader.GetOrdinal("RequestParam1")))?null:(System.String)reader["RequestParam1"];
			entity.RequestParam2 = (reader.IsDBNull(reader.GetOrdinal("RequestParam2")))?null:(System.String)reader["RequestParam2"];
			entity.AcceptChanges();
		}
		
		/// <summary>
		/// Refreshes the <see cref="Obrefen.CWW.DiscoveryDb.Entities.AppRequests"/> object from the DataSource.
		/// </summary>
		/// <remarks>
		/// The data will be loaded from the first DataRow in the DataTable .
		/// </remarks>
		/// <param name="dataSet">DataRow instance.</param>
		/// <param name="entity">Entity instance.</param>
		public static void RefreshEntity(DataSet dataSet, Obrefen.CWW.DiscoveryDb.Entities.AppRequests entity)
		{				
			// Reads Tables[0].Rows[0] directly, so an empty DataSet throws instead of returning
			// quietly.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			entity.PrimKey = (System.Int64)dataRow["PrimKey"];
			entity.MethodPK = (System.Int32)dataRow["MethodPK"];
			entity.RequestType = (System.Int32)dataRow["RequestType"];
			entity.RequestDate = (System.DateTime)dataRow["RequestDate"];
			// Convert.IsDBNull is used because a DataRow gives DBNull.Value, not a reader ordinal
			// check, for a NULL column.
			entity.RequestParam1 = Convert.IsDBNull(dataRow["RequestParam1"]) ? null : (System.String)dataRow["RequestParam1"];
			entity.RequestParam2 = Convert.IsDBNull(dataRow["RequestParam2"]) ? null : (System.String)dataRow["RequestParam2"];
			entity.AcceptChanges();
		}

		#endregion
		
		#region DeepLoad Methods
		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <param name="transactionManager"><see cref="Obrefen.CWW.DiscoveryDb.Entities.TransactionManager"/> instance</param>
		/// <remarks>
		/// Deep Loads the <see cref="IEntity"/> object N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// <seealso cref="DeepLoad(Obrefen.CWW.DiscoveryDb.Entities.TransactionManager, Obrefen.CWW.DiscoveryDb.Entities.AppRequests)"/>
		/// </remarks>
		/// <param name="entity">
        /// <see cref="Obrefen.CWW.DiscoveryDb.Entities.AppRequests"/> instance.
        /// </param>
		/// <param name="deep">
        /// Boolean. True if deep loading is turned on.
        /// </param>
		/// <param name="deepLoadType">
        /// <see cref="DeepLoadType"/>Which properties need to be deep loaded?
        /// </param>
		/// <param name="childTypes">
		/// Custom <see cref="System.Type"/> which enables you to Deep Load only those child properties whose type is specified
		/// </param>
		/// <param name="innerList">
		/// A collection of child types for easy access.
		/// </param>
		internal override void DeepLoad(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.AppRequests entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			if (entity == null)
			{
				return;
			}

		
			#region MethodPKSource
			// MethodPKSource is loaded only if it is not already set, which keeps any instance the
			// caller assigned.
			if (CanDeepLoad(entity, "MethodSettings|MethodPKSource", deepLoadType, innerList) 
				&& entity.MethodPKSource == null)
			{
				object[] pkItems = new object[1];
				pkItems[0] = entity.MethodPK;
				// A cached tracked MethodSettings is reused before the database is queried.
				MethodSettings tmpEntity = EntityManager.LocateEntity<MethodSettings>(EntityLocator.ConstructKeyFromPkItems(typeof(MethodSettings), pkItems), DataRepository.Provider.EnableEntityTracking);
				if (tmpEntity != null)
				{
					entity.MethodPKSource = tmpEntity;
				}
				else
				{
					// A missing MethodSettings row leaves MethodPKSource null, and the recursive
					// load below is then skipped.
					entity.MethodPKSource = DataRepository.MethodSettingsProvider.GetByPrimKey(transactionManager, entity.MethodPK);
				}

				//used for 1 : 1 relationships
				if (deep && entity.MethodPKSource != null)
				{
					// SkipChildren stops the nested load from walking back into child collections.
					// It is not reset if DeepLoad throws.
					innerList.SkipChildren = true;
					DataRepository.MethodSettingsProvider.DeepLoad(transactionManager, entity.MethodPKSource, deep, deepLoadType, childTypes, innerList);
					innerList.SkipChildren = false;
				}
			}
			#endregion
		}
		#endregion DeepLoad Methods
		
		#region DeepSave Methods
		/// <summary>
		/// Deep Save the entire object graph of the Obrefen.CWW.DiscoveryDb.Entities.AppRequests object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepSaveType"/>.
		/// </summary>
		/// <returns>Success</returns>
		/// <param name="transactionManager"><see cref="Obrefen.CWW.DiscoveryDb.Entities.TransactionManager"/> instance</param>
		/// <param name="entity">
        /// <see cref="Obrefen.CWW.DiscoveryDb.Entities.AppRequests"/> instance.
        /// </param>
		/// <param name="deepSaveType">
        /// <see cref="DeepSaveType"/>Which Items need to be Deep Saved?
        /// </param>
		/// <param name="childTypes">
		/// Custom <see cref="System.Type"/> which enables you to Deep Load only those child properties whose type is specified
		/// </param>
		/// <param name="innerList">
		/// A collection of child types for easy access.
		/// </param>
		/// <remarks>Using this method will save the entire object graph of the Obrefen.CWW.DiscoveryDb.Entities.AppRequests object N Levels Deep based on the <see cref="DeepSaveType"/>.</remarks> 
		internal override bool DeepSave(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.AppRequests entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			if (entity == null)
			{
				return false;
			}

			
			#region MethodPKSource
			// A null MethodPKSource skips the parent save, and MethodPK keeps its current value.
			if (CanDeepSave(entity, "MethodSettings|MethodPKSource", deepSaveType, innerList) 
				&& entity.MethodPKSource != null)
			{
				// The parent is saved before this row so that the foreign key refers to a row that
				// exists.
				DataRepository.MethodSettingsProvider.Save(transactionManager, entity.MethodPKSource);
				// The key the parent has after its save is copied into this row before this row is
				// written.
				entity.MethodPK = entity.MethodPKSource.PrimKey;
			}
			#endregion
			
			// The result of Save is not checked; the method reports true for any entity that is
			// not null.
			Save(transactionManager, entity);
		
			return true;
		}
		#endregion DeepSave Methods

	}
}
