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
	/// This class is the Base class for implementing entity provider for any <see cref="Obrefen.CWW.DiscoveryDb.Entities.BroadcastSettings"/> based class.
	///</summary>
	public abstract class BroadcastSettingsProviderBaseCore : EntityProviderBase<Obrefen.CWW.DiscoveryDb.Entities.BroadcastSettings, Obrefen.CWW.DiscoveryDb.Entities.BroadcastSettingsKey>
	{	
		#region Abstract methods

		#region Delete
		
		///<summary>
		/// Deletes a row from the DataSource.
		///</summary>
		/// <remarks>This method is generated based on Stored procedure technique.</remarks>
		/// <param name="transactionManager">A <see cref="Obrefen.CWW.DiscoveryDb.Entities.TransactionManager"/> object.</param>
		/// <returns>Returns true if operation is successful.</returns>
		/// <param name="primKey">. Primary Key.</param>
		public abstract bool Delete(TransactionManager transactionManager, System.Int32 primKey);

		#endregion Delete
		
		#region GetByMethodPK
		
		///<summary>
		///	Gets rows from the datasource based on the PK_MethodPK index.
		///</summary>
		///<remarks>
		/// This method is generated from a non-unique index.
		///</remarks>
		/// <param name="methodPK">. Method PK.</param>
		/// <param name="transactionManager">A <see cref="Obrefen.CWW.DiscoveryDb.Entities.TransactionManager"/> object.</param>
		/// <param name="start">Row number within the result set to start reading rows from. Pass 0 for the first row.</param>
		/// <param name="pageLength">Each 'page' contains this number of rows. Pass 0 to get all rows.</param>
		///<param name="count">Out. The total number of rows in the resultset, useful if you will use paging.</param>
		/// <returns>Returns a typed collection of <c>Obrefen.CWW.DiscoveryDb.Entities.BroadcastSettings</c> class.</returns>
		public abstract TList<BroadcastSettings> GetByMethodPK(TransactionManager transactionManager, System.Int32 methodPK, int start, int pageLength, out int count);
		
		#endregion "GetByMethodPK"

		#region GetByPrimKey
		
		///<summary>
		///	Gets rows from the datasource based on the unique index.
		///</summary>
		///<remarks>
		/// This method is generated from a unique index.
		///</remarks>
		/// <param name="primKey">. Primary Key.</param>
		/// <param name="transactionManager">A <see cref="Obrefen.CWW.DiscoveryDb.Entities.TransactionManager"/> object.</param>
		/// <param name="start">Row number within the result set to start reading rows from. Pass 0 for the first row.</param>
		/// <param name="pageLength">Each 'page' contains this number of rows. Pass 0 to get all rows.</param>
		///<param name="count">Out. The total number of rows in the resultset, useful if you will use paging.</param>
		/// <returns>Returns an instance of the <see cref="Entity"/> class.</returns>
		public abstract BroadcastSettings GetByPrimKey(TransactionManager transactionManager, System.Int32 primKey, int start, int pageLength, out int count);
		
		#endregion "GetByPrimKey"

		#endregion
		#region Delete Methods

		///<summary>
		/// Deletes a row from the DataSource.
		///</summary>
		/// <remarks>This method is generated based on Select by primary key</remarks>
		/// <returns><c>true</c> if the row was successfully deleted; otherwise<c>false</c> if the row was not found and no changes were made.</returns>
		/// <param name="key">The unique identifier of the row to delete.</param>
		public override bool Delete(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.BroadcastSettingsKey key)
		{
			// The key object only carries PrimKey, so deletion by key reduces to the primary-key
			// overload that each concrete provider implements.
			return Delete(transactionManager, key.PrimKey);
		}
		
		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <returns><c>true</c> if the row was successfully deleted; otherwise<c>false</c> if the row was not found and no changes were made.</returns>
		/// <remarks>This method is generated based on Select by primary key</remarks>
		/// <param name="primKey">. Primary Key.</param>
		public bool Delete(System.Int32 primKey)
		{
			// A null transaction manager means the delete runs outside any caller transaction, on
			// whatever connection the concrete provider opens.
			return Delete(null, primKey);
		}
		#endregion
		
		#region GetByMethodPK

		/// <summary>
		///	Gets rows from the datasource based on the PK_MethodPK index.
		/// This method is generated from a non-unique index.</summary>
		/// <param name="methodPK"></param>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.BroadcastSettings class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<BroadcastSettings> GetByMethodPK(System.Int32 methodPK)
		{
			// The count is discarded here; -1 only satisfies the out parameter's
			// definite-assignment rule.
			int count = -1;
			// Passing int.MaxValue as the page length asks for every row from the first, since
			// Fill stops at the end of the reader well before that limit.
			return GetByMethodPK(methodPK, 0, int.MaxValue, out count);
		}

		/// <summary>
		///	Gets rows from the datasource based on the PK_MethodPK index.
		/// This method is generated from a non-unique index.</summary>
		/// <param name="methodPK"></param>
		/// <param name="start">Row number within the result set to start reading rows from. Pass 0 for the first row.</param>
		/// <param name="pageLength">Each 'page' contains this number of rows. Pass 0 to get all rows.</param>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.BroadcastSettings class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<BroadcastSettings> GetByMethodPK(System.Int32 methodPK, int start, int pageLength)
		{
			int count = -1;
			// The total row count the provider reports is dropped; use the overload with an out
			// count when paging.
			return GetByMethodPK(null, methodPK, start, pageLength, out count);
		}
				
		/// <summary>
		///	Gets rows from the datasource based on the PK_MethodPK index.
		/// This method is generated from a non-unique index.</summary>
		/// <param name="methodPK"></param>
		/// <param name="start">Row number within the result set to start reading rows from. Pass 0 for the first row.</param>
		/// <param name="pageLength">Each 'page' contains this number of rows. Pass 0 to get all rows.</param>
		/// <param name="count">Out. The total number of rows in the resultset, useful if you will use paging.</param>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.BroadcastSettings class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<BroadcastSettings> GetByMethodPK(System.Int32 methodPK, int start, int pageLength, out int count)
		{
			return GetByMethodPK(null, methodPK, start, pageLength, out count);
		}

		/// <summary>
		///	Gets rows from the datasource based on the PK_MethodPK index.
		/// This method is generated from a non-unique index.</summary>
		/// <param name="transactionManager">A <see cref="Obrefen.CWW.DiscoveryDb.Entities.TransactionManager"/> object.</param>
		/// <param name="methodPK"></param>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.BroadcastSettings class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<BroadcastSettings> GetByMethodPK(TransactionManager transactionManager, System.Int32 methodPK)
		{
			int count = -1;
			// Same all-rows request as the overload without a transaction, but run under the
			// caller's transaction manager.
			return GetByMethodPK(transactionManager, methodPK, 0, int.MaxValue, out count);
		}

		/// <summary>
		///	Gets rows from the datasource based on the PK_MethodPK index.
		/// This method is generated from a non-unique index.</summary>
		/// <param name="transactionManager">A <see cref="Obrefen.CWW.DiscoveryDb.Entities.TransactionManager"/> object.</param>
		/// <param name="methodPK"></param>
		/// <param name="start">Row number within the result set to start reading rows from. Pass 0 for the first row.</param>
		/// <param name="pageLength">Each 'page' contains this number of rows. Pass 0 to get all rows.</param>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.BroadcastSettings class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<BroadcastSettings> GetByMethodPK(TransactionManager transactionManager, System.Int32 methodPK, int start, int pageLength)
		{
			int count = -1;
			return GetByMethodPK(transactionManager, methodPK, start, pageLength, out count);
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
		public override Obrefen.CWW.DiscoveryDb.Entities.BroadcastSettings Get(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.BroadcastSettingsKey key, int start, int pageLength)
		{
			// The start and pageLength arguments are forwarded unchanged, although a unique key
			// yields at most one row.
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
		public Obrefen.CWW.DiscoveryDb.Entities.BroadcastSettings GetByPrimKey(System.Int32 primKey)
		{
			int count = -1;
			// Start 0 with int.MaxValue rows means no paging is applied to the single-row lookup,
			// and the null transaction manager runs it outside a caller transaction.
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
		public Obrefen.CWW.DiscoveryDb.Entities.BroadcastSettings GetByPrimKey(System.Int32 primKey, int start, int pageLength)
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
		public Obrefen.CWW.DiscoveryDb.Entities.BroadcastSettings GetByPrimKey(System.Int32 primKey, int start, int pageLength, out int count)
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
		public Obrefen.CWW.DiscoveryDb.Entities.BroadcastSettings GetByPrimKey(TransactionManager transactionManager, System.Int32 primKey)
		{
			int count = -1;
			// Runs the unpaged primary-key lookup inside the supplied transaction so it sees that
			// transaction's uncommitted writes.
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
		public Obrefen.CWW.DiscoveryDb.Entities.BroadcastSettings GetByPrimKey(TransactionManager transactionManager, System.Int32 primKey, int start, int pageLength)
		{
			int count = -1;
			return GetByPrimKey(transactionManager, primKey, start, pageLength, out count);
		}
		
		#endregion
	
		#region Fill
		
		/// <summary>
		/// Fills a List of <see cref="Obrefen.CWW.DiscoveryDb.Entities.BroadcastSettings"/> class From the db using the supplied IDataReader.
		/// </summary>
		/// <param name="reader">A user-defined schema of the output data. It's usually an instance of SqlDataReader class.</param>
		/// <param name="rows">List of <c>Obrefen.CWW.DiscoveryDb.Entities.BroadcastSettings"/></c> object to fill.</param>
		/// <param name="start">Row number within the result set to start reading rows from. Pass 0 for the first row.</param>
		/// <param name="pageLength">Each 'page' contains this number of rows.</param>
		public static Obrefen.CWW.DiscoveryDb.Entities.TList<BroadcastSettings> Fill(IDataReader reader, Obrefen.CWW.DiscoveryDb.Entities.TList<BroadcastSettings> rows, int start, int pageLength)
		{
			#region Move to page
			// Skipping is done by reading and discarding rows on the client, so a large start
			// still pulls every skipped row across the connection. For example, start 40 reads and
			// drops rows 0 to 39.
			for (int i = 0; i < start; i++)
			{
				// When the result set has fewer rows than start, the list comes back with whatever
				// it held on entry and nothing is added.
				if (!reader.Read())
					return rows; // not enough rows, just return
			}
			#endregion

			#region breakout only paged records
			// The loop stops at pageLength rows or at the end of the reader, whichever comes
			// first. A pageLength of 0 adds no rows here, whatever the parameter comments say
			// about 0.
			for (int i = 0; i < pageLength; i++)
			{
				if (!reader.Read())
					break;
                string key = null;
                
				BroadcastSettings c = null;
				
                if(DataRepository.Provider.UseEntityFactory)
                {
                    // The tracking key has the form "BroadcastSettings|<PrimKey>", for example
                    // "BroadcastSettings|17". A NULL PrimKey maps to 0, so all such rows would
                    // share one tracked instance.
                    key = new System.Text.StringBuilder("BroadcastSettings")
                    .Append("|").Append((reader.IsDBNull(reader.GetOrdinal("PrimKey")))?(int)0:(System.Int32)reader["PrimKey"]).ToString();
                    // With entity tracking on, a row already loaded under the same key returns
                    // that existing instance instead of a new one.
                    c = EntityManager.LocateOrCreate<BroadcastSettings>(
					key.ToString(),
					"BroadcastSettings",
					DataRepository.Provider.EntityCreationalFactoryType,
					DataRepository.Provider.EnableEntityTracking);
                }
                else
                {
				    c = new BroadcastSettings();
                }
                
				// Columns are overwritten only when tracking is off, the instance is new, or the
				// load policy allows it. PreserveChanges keeps a tracked instance that has unsaved
				// edits; DiscardChanges overwrites Unchanged or Changed instances. In every case
				// the instance is still added to the result list.
				if (!DataRepository.Provider.EnableEntityTracking ||
                c.EntityState == EntityState.Added ||
                (DataRepository.Provider.EnableEntityTracking &&
                ((DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged) ||
                 (DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.DiscardChanges && (c.EntityState == EntityState.Unchanged || c.EntityState == EntityState.Changed)))))
				{
					// Events are suppressed so that loading the columns does not raise change
					// notifications or mark the entity as edited.
					c.SuppressEntityEvents = true;
					c.PrimKey = (System.Int32)reader["PrimKey"];
					c.MethodPK = (System.Int32)reader["MethodPK"];
					// None of these casts checks for DBNull, so a NULL in any of these columns
					// throws InvalidCastException.
					c.BCSubnetInt = (System.Int64)reader["BCSubnetInt"];
					c.BCSubnet = (System.String)reader["BCSubnet"];
					c.BCSubnetMask = (System.String)reader["BCSubnetMask"];
					c.BCComment = (System.String)reader["BCComment"];
					// When the entity factory is off, key is still null here, so the entity
					// carries no tracking key.
					c.EntityTrackingKey = key;
					// AcceptChanges marks the freshly loaded values as the saved baseline, so the
					// entity reads as Unchanged until it is edited again.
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
		/// Refreshes the <see cref="Obrefen.CWW.DiscoveryDb.Entities.BroadcastSettings"/> object from the DataSource.
		/// </summary>
		/// <remarks>
		/// The data will be loaded from the first row in <paramref name="reader"/>.
		/// </remarks>
		/// <param name="reader">IDataReader instance.</param>
		/// <param name="entity">Entity instance.</param>
		public static void RefreshEntity(IDataReader reader, Obrefen.CWW.DiscoveryDb.Entities.BroadcastSettings entity)
		{
			// An empty reader leaves the entity untouched and raises no error, so the caller
			// cannot tell from this call whether a row was found.
			if (!reader.Read())
				return;
			
			entity.PrimKey = (System.Int32)reader["PrimKey"];
			entity.MethodPK = (System.Int32)reader["MethodPK"];
			entity.BCSubnetInt = (System.Int64)reader["BCSubnetInt"];
			entity.BCSubnet = (System.String)reader["BCSubnet"];
			entity.BCSubnetMask = (System.String)reader["BCSubnetMask"];
			entity.BCComment = (System.String)reader["BCComment"];
			entity.AcceptChanges();
		}
		
		/// <summary>
		/// Refreshes the <see cref="Obrefen.CWW.DiscoveryDb.Entities.BroadcastSettings"/> object from the DataSource.
		/// </summary>
		/// <remarks>
		/// The data will be loaded from the first DataRow in the DataTable .
		/// </remarks>
		/// <param name="dataSet">DataRow instance.</param>
		/// <param name="entity">Entity instance.</param>
		public static void RefreshEntity(DataSet dataSet, Obrefen.CWW.DiscoveryDb.Entities.BroadcastSettings entity)
		{				
			// Only the first row of the first table is used. An empty table throws
			// IndexOutOfRangeException, unlike the reader overload, which simply returns.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			entity.PrimKey = (System.Int32)dataRow["PrimKey"];
			entity.MethodPK = (System.Int32)dataRow["MethodPK"];
			entity.BCSubnetInt = (System.Int64)dataRow["BCSubnetInt"];
			entity.BCSubnet = (System.String)dataRow["BCSubnet"];
			entity.BCSubnetMask = (System.String)dataRow["BCSubnetMask"];
			entity.BCComment = (System.String)dataRow["BCComment"];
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
		/// <seealso cref="DeepLoad(Obrefen.CWW.DiscoveryDb.Entities.TransactionManager, Obrefen.CWW.DiscoveryDb.Entities.BroadcastSettings)"/>
		/// </remarks>
		/// <param name="entity">
        /// <see cref="Obrefen.CWW.DiscoveryDb.Entities.BroadcastSettings"/> instance.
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
		internal override void DeepLoad(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.BroadcastSettings entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			if (entity == null)
			{
				return;
			}

		
			#region MethodPKSource
			// MethodPKSource is filled only when it is still null, so a parent the caller already
			// attached is kept and not reloaded.
			if (CanDeepLoad(entity, "MethodSettings|MethodPKSource", deepLoadType, innerList) 
				&& entity.MethodPKSource == null)
			{
				object[] pkItems = new object[1];
				pkItems[0] = entity.MethodPK;
				// The tracked-entity cache is checked first so that an already loaded
				// MethodSettings instance is shared rather than fetched again.
				MethodSettings tmpEntity = EntityManager.LocateEntity<MethodSettings>(EntityLocator.ConstructKeyFromPkItems(typeof(MethodSettings), pkItems), DataRepository.Provider.EnableEntityTracking);
				if (tmpEntity != null)
				{
					entity.MethodPKSource = tmpEntity;
				}
				else
				{
					// This can set MethodPKSource to null when no MethodSettings row has that key,
					// and in that case the nested deep load below is skipped.
					entity.MethodPKSource = DataRepository.MethodSettingsProvider.GetByPrimKey(transactionManager, entity.MethodPK);
				}

				//used for 1 : 1 relationships
				if (deep && entity.MethodPKSource != null)
				{
					// SkipChildren is set only around the nested call and then reset, so the
					// parent's child collections are not walked back from the referenced settings.
					// An exception inside DeepLoad would leave the flag set, because there is no
					// finally block.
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
		/// Deep Save the entire object graph of the Obrefen.CWW.DiscoveryDb.Entities.BroadcastSettings object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepSaveType"/>.
		/// </summary>
		/// <returns>Success</returns>
		/// <param name="transactionManager"><see cref="Obrefen.CWW.DiscoveryDb.Entities.TransactionManager"/> instance</param>
		/// <param name="entity">
        /// <see cref="Obrefen.CWW.DiscoveryDb.Entities.BroadcastSettings"/> instance.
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
		/// <remarks>Using this method will save the entire object graph of the Obrefen.CWW.DiscoveryDb.Entities.BroadcastSettings object N Levels Deep based on the <see cref="DeepSaveType"/>.</remarks> 
		internal override bool DeepSave(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.BroadcastSettings entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			if (entity == null)
			{
				return false;
			}

			
			#region MethodPKSource
			// The referenced MethodSettings is saved first so that its key exists before this row,
			// which points to it, is written.
			if (CanDeepSave(entity, "MethodSettings|MethodPKSource", deepSaveType, innerList) 
				&& entity.MethodPKSource != null)
			{
				DataRepository.MethodSettingsProvider.Save(transactionManager, entity.MethodPKSource);
				// The parent's PrimKey, which may have been assigned during the save above, is
				// copied into MethodPK so the foreign key matches before this entity is saved.
				entity.MethodPK = entity.MethodPKSource.PrimKey;
			}
			#endregion
			
			// The return value of Save is ignored, so this method returns true whenever the entity
			// is not null.
			Save(transactionManager, entity);
		
			return true;
		}
		#endregion DeepSave Methods

	}
}
