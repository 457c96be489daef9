using System;
using System.Collections;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;

namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="MethodSettingsSweepSettingsProviderBase"/> implementation.
	/// </summary>
	public abstract class MethodSettingsSweepSettingsProviderBaseCore : EntityProviderBase<Obrefen.CWW.DiscoveryDb.Entities.MethodSettingsSweepSettings, Obrefen.CWW.DiscoveryDb.Entities.MethodSettingsSweepSettingsKey>
	{		
		#region Abstract methods

		#region Delete

		/// <summary>
		///  Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="primKey">. Primary Key.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		/// <remarks>This method is generated from the stored procedure named MethodSettingsSweepSettings_Delete.</remarks>
		public abstract bool Delete(TransactionManager transactionManager, int primKey);

		#endregion Delete
		
		#region GetByMethodPK
		
		/// <summary>
		///	Gets a TList of rows from the DataSource based on the IX_MethodSettingsSweepSettings_MethodPK index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="methodPK"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">output - The number of rows in the DataSource. -1 if stored procedures are used. Cannot be null. </param>
		/// <returns>Returns a typed collection of <c>MethodSettingsSweepSettings"/> class.</returns>
		/// <remarks>It uses the index IX_MethodSettingsSweepSettings_MethodPK which is generrated by the stored procedure <c>MethodSettingsSweepSettings_GetByMethodPK</c>.</remarks>
		public abstract TList<MethodSettingsSweepSettings> GetByMethodPK(TransactionManager transactionManager, System.Int32 methodPK, int start, int pageLength, out int count);
			
		#endregion

		#region GetBySweepSettingPK
		
		/// <summary>
		///	Gets a TList of rows from the DataSource based on the FK_MethodSettingsSweepSettings_SweepSettings index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="sweepSettingPK"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">output - The number of rows in the DataSource. -1 if stored procedures are used. Cannot be null. </param>
		/// <returns>Returns a typed collection of <c>MethodSettingsSweepSettings"/> class.</returns>
		/// <remarks>It uses the index IX_MethodSettingsSweepSettings_SweepSettingPK which is generrated by the stored procedure <c>MethodSettingsSweepSettings_GetBySweepSettingPK</c>.</remarks>
		public abstract TList<MethodSettingsSweepSettings> GetBySweepSettingPK(TransactionManager transactionManager, System.Int32 sweepSettingPK, int start, int pageLength, out int count);
			
		#endregion
	
		#region GetByPrimKey
		
		/// <summary>
		///	Gets rows from the datasource based on the PK_MethodSettingsSweepSettings primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="primKey">. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">output - The number of rows in the DataSource. -1 if stored procedures are used. Cannot be null. </param>
		/// <returns>Returns a <see cref="MethodSettingsSweepSettings"/> class.</returns>
		/// <remarks>It uses the primary key PK_MethodSettingsSweepSettings which is generrated by the stored procedure <c>MethodSettingsSweepSettings_GetByPrimKey</c>.</remarks>
		public abstract MethodSettingsSweepSettings GetByPrimKey(TransactionManager transactionManager, System.Int32 primKey, int start, int pageLength, out int count);
		
		#endregion

		#endregion

		#region Delete Methods

		/// <summary>
		///	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.MethodSettingsSweepSettingsKey key)
		{
			// The composite key carries only PrimKey, so deleting by key is the same as deleting
			// by that integer; a null key throws here before any database call.
			return Delete(transactionManager, key.PrimKey);
		}

		/// <summary>
		///	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="primKey">. Primary Key.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public bool Delete(System.Int32 primKey)
		{
			// A null transaction manager is passed on to the abstract Delete, which decides how to
			// run without one.
			return Delete(null, primKey);
		}
		
		#endregion Delete Methods
		
		#region GetByMethodPK 
		
		/// <summary>
		///	Gets a TList of rows from the DataSource based on the IX_MethodSettingsSweepSettings_MethodPK index.
		/// </summary>
		/// <param name="methodPK"></param>
		/// <returns>Returns a typed collection of <c>MethodSettingsSweepSettings"/> class.</returns>
		public TList<MethodSettingsSweepSettings> GetByMethodPK(System.Int32 methodPK)
		{
			// The count is only there to satisfy the out parameter; its value is discarded.
			int count = -1;
			// Start 0 with int.MaxValue as page length asks for every matching row, so no paging
			// applies.
			return GetByMethodPK(methodPK, 0, int.MaxValue , out count);
		}
		
		/// <summary>
		///	Gets a TList of rows from the DataSource based on the IX_MethodSettingsSweepSettings_MethodPK index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="methodPK"></param>
		/// <returns>Returns a typed collection of <c>MethodSettingsSweepSettings"/> class.</returns>
		public TList<MethodSettingsSweepSettings> GetByMethodPK(TransactionManager transactionManager, System.Int32 methodPK)
		{
			int count = -1;
			// Same unpaged read as above, but inside the caller's transaction.
			return GetByMethodPK(transactionManager, methodPK, 0, int.MaxValue , out count);
		}
		
		/// <summary>
		///	Gets a TList of rows from the DataSource based on the IX_MethodSettingsSweepSettings_MethodPK index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="methodPK"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of <c>MethodSettingsSweepSettings"/> class.</returns>
		public TList<MethodSettingsSweepSettings> GetByMethodPK(TransactionManager transactionManager, System.Int32 methodPK, int start, int pageLength)
		{
			int count = -1;
			// The out count is dropped; use the overload with out count when the total is needed.
			return GetByMethodPK(transactionManager, methodPK, start, pageLength, out count);
		}
		
		/// <summary>
		///	Gets a TList of rows from the DataSource based on the IX_MethodSettingsSweepSettings_MethodPK index.
		/// </summary>
		/// <param name="methodPK"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of <c>MethodSettingsSweepSettings"/> class.</returns>
		public TList<MethodSettingsSweepSettings> GetByMethodPK(System.Int32 methodPK, int start, int pageLength)
		{
			int count =  -1;
			// Null transaction manager with the caller's paging; the count is discarded.
			return GetByMethodPK(null, methodPK, start, pageLength, out count);
		}
		
		/// <summary>
		///	Gets a TList of rows from the DataSource based on the IX_MethodSettingsSweepSettings_MethodPK index.
		/// </summary>
		/// <param name="methodPK"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">output - The number of rows in the DataSource. -1 if stored procedures are used. Cannot be null. </param>
		/// <returns>Returns a typed collection of <c>MethodSettingsSweepSettings"/> class.</returns>
		public TList<MethodSettingsSweepSettings> GetByMethodPK(System.Int32 methodPK, int start, int pageLength, out int count)
		{
			// Passes the out count straight through, so it holds whatever the abstract overload
			// reports, which may be -1.
			return GetByMethodPK(null, methodPK, start, pageLength, out count);
		}
			
		#endregion

		#region GetBySweepSettingPK 
		
		/// <summary>
		///	Gets a TList of rows from the DataSource based on the FK_MethodSettingsSweepSettings_SweepSettings index.
		/// </summary>
		/// <param name="sweepSettingPK"></param>
		/// <returns>Returns a typed collection of <c>MethodSettingsSweepSettings"/> class.</returns>
		public TList<MethodSettingsSweepSettings> GetBySweepSettingPK(System.Int32 sweepSettingPK)
		{
			int count = -1;
			// Start 0 with int.MaxValue reads every link for this sweep setting in one call.
			return GetBySweepSettingPK(sweepSettingPK, 0, int.MaxValue , out count);
		}
		
		/// <summary>
		///	Gets a TList of rows from the DataSource based on the FK_MethodSettingsSweepSettings_SweepSettings index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="sweepSettingPK"></param>
		/// <returns>Returns a typed collection of <c>MethodSettingsSweepSettings"/> class.</returns>
		public TList<MethodSettingsSweepSettings> GetBySweepSettingPK(TransactionManager transactionManager, System.Int32 sweepSettingPK)
		{
			int count = -1;
			// Unpaged read inside the caller's transaction; the count is discarded.
			return GetBySweepSettingPK(transactionManager, sweepSettingPK, 0, int.MaxValue , out count);
		}
		
		/// <summary>
		///	Gets a TList of rows from the DataSource based on the FK_MethodSettingsSweepSettings_SweepSettings index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="sweepSettingPK"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of <c>MethodSettingsSweepSettings"/> class.</returns>
		public TList<MethodSettingsSweepSettings> GetBySweepSettingPK(TransactionManager transactionManager, System.Int32 sweepSettingPK, int start, int pageLength)
		{
			int count = -1;
			// The out count is dropped here.
			return GetBySweepSettingPK(transactionManager, sweepSettingPK, start, pageLength, out count);
		}
		
		/// <summary>
		///	Gets a TList of rows from the DataSource based on the FK_MethodSettingsSweepSettings_SweepSettings index.
		/// </summary>
		/// <param name="sweepSettingPK"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of <c>MethodSettingsSweepSettings"/> class.</returns>
		public TList<MethodSettingsSweepSettings> GetBySweepSettingPK(System.Int32 sweepSettingPK, int start, int pageLength)
		{
			int count =  -1;
			// Null transaction manager with the caller's paging; the count is discarded.
			return GetBySweepSettingPK(null, sweepSettingPK, start, pageLength, out count);
		}
		
		/// <summary>
		///	Gets a TList of rows from the DataSource based on the FK_MethodSettingsSweepSettings_SweepSettings index.
		/// </summary>
		/// <param name="sweepSettingPK"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">output - The number of rows in the DataSource. -1 if stored procedures are used. Cannot be null. </param>
		/// <returns>Returns a typed collection of <c>MethodSettingsSweepSettings"/> class.</returns>
		public TList<MethodSettingsSweepSettings> GetBySweepSettingPK(System.Int32 sweepSettingPK, int start, int pageLength, out int count)
		{
			// The count is passed through unchanged from the abstract overload.
			return GetBySweepSettingPK(null, sweepSettingPK, start, pageLength, out count);
		}
			
		#endregion

		#region GetByPrimKey
		
		/// <summary>
		///	Gets rows from the datasource based on the PK_MethodSettingsSweepSettings primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to get.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a <see cref="MethodSettingsSweepSettings"/> class.</returns>
		public override MethodSettingsSweepSettings Get(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.MethodSettingsSweepSettingsKey key, int start, int pageLength)
		{
			// The key carries only PrimKey, so Get by key and GetByPrimKey return the same row.
			return GetByPrimKey(transactionManager, key.PrimKey, start, pageLength);
		}

		/// <summary>
		///	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="primKey">. Primary Key.</param>
		/// <returns>Returns a <see cref="MethodSettingsSweepSettings"/> class.</returns>
		public MethodSettingsSweepSettings GetByPrimKey(System.Int32 primKey)
		{
			int count = -1;
			// Paging over a primary key lookup still yields at most one entity; int.MaxValue just
			// removes the limit.
			return GetByPrimKey(null,primKey, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		///	Gets rows from the datasource based on the PK_MethodSettingsSweepSettings primary key.
		/// </summary>
		/// <param name="primKey">. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a <see cref="MethodSettingsSweepSettings"/> class.</returns>
		public MethodSettingsSweepSettings GetByPrimKey(System.Int32 primKey, int start, int pageLength)
		{
			int count = -1;
			// The out count is discarded.
			return GetByPrimKey(null, primKey, start, pageLength, out count);
		}
		
		/// <summary>
		///	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="primKey">. Primary Key.</param>
		/// <returns>Returns a <see cref="MethodSettingsSweepSettings"/> class.</returns>
		public MethodSettingsSweepSettings GetByPrimKey(TransactionManager transactionManager, System.Int32 primKey)
		{
			int count = -1;
			// Unpaged primary key lookup inside the caller's transaction.
			return GetByPrimKey(transactionManager, primKey, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		///	Gets rows from the datasource based on the PK_MethodSettingsSweepSettings primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="primKey">. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a <see cref="MethodSettingsSweepSettings"/> class.</returns>
		public MethodSettingsSweepSettings GetByPrimKey(TransactionManager transactionManager, System.Int32 primKey, int start, int pageLength)
		{
			int count = -1;
			// The out count is discarded.
			return GetByPrimKey(transactionManager, primKey, start, pageLength, out count);
		}
		
		/// <summary>
		///	Gets rows from the datasource based on the PK_MethodSettingsSweepSettings primary key.
		/// </summary>
		/// <param name="primKey">. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">output - The number of rows in the DataSource. -1 if stored procedures are used. Cannot be null. </param>
		/// <returns>Returns a <see cref="MethodSettingsSweepSettings"/> class.</returns>
		public MethodSettingsSweepSettings GetByPrimKey(System.Int32 primKey, int start, int pageLength, out int count)
		{
			// The count is passed through from the abstract overload.
			return GetByPrimKey(null, primKey, start, pageLength, out count);
		}
						
		#endregion
		
		#region Helper functions
		
		/// <summary>
		///		Fill a TList&lt;MethodSettingsSweepSettings&gt; From a DataReader
		/// </summary>
		/// <param name="reader">DataReader to read the rows from.</param>
		/// <param name="rows">TList to be filled</param>
		/// <param name="start">Row at which to start reading (0-based index)</param>
		/// <param name="pageLength">Number of Rows to read</param>
		/// <returns>TList of requested rows from the datareader.</returns>
		public static TList<MethodSettingsSweepSettings> Fill(IDataReader reader, TList<MethodSettingsSweepSettings> rows, int start, int pageLength)
		{
			{
				//pre-advance to the starting position
				for (int i=0; i < start; i++)
				{
					// Skipping rows on the client: with start 5, five rows are read and thrown
					// away. If the reader runs out first, rows comes back as it was passed in,
					// with nothing added.
					if (!reader.Read())
						return rows; // not enough rows, just return
				}
			}
			
			//finally, read in the rows and construct entity objects
			for (int i = 0; i < pageLength; i++)
			{
				// Stops early when the reader has fewer than pageLength rows left, so the list may
				// be shorter than requested.
				if (!reader.Read())
					break;
					
				// Stays null when the entity factory is off, so entities built that way carry a
				// null tracking key.
				string entityTrackingKey = null;
				MethodSettingsSweepSettings c = null;
				if (DataRepository.Provider.UseEntityFactory)
				{
				// The tracking key has the form "MethodSettingsSweepSettings|42". A null PrimKey
				// becomes 0, so every such row would share one key, although line 375 would then
				// fail on the cast.
				entityTrackingKey = new StringBuilder("MethodSettingsSweepSettings").Append("|").Append((reader.IsDBNull(reader.GetOrdinal("PrimKey")))?0:(System.Int32)reader["PrimKey"]).ToString();
				// With tracking on, this may return an instance already held in memory instead of
				// a new one, so two reads of the same row can return the same object.
				c = EntityManager.LocateOrCreate<MethodSettingsSweepSettings>(
				entityTrackingKey,
				"MethodSettingsSweepSettings",
				DataRepository.Provider.EntityCreationalFactoryType,
				DataRepository.Provider.EnableEntityTracking);
				}
				else
				{
				c = new MethodSettingsSweepSettings();
				}
				// Columns are copied only when tracking is off, the entity is new, or the load
				// policy allows it. Under PreserveChanges, a Changed or Deleted tracked entity
				// keeps its in-memory values and is still added to the list as it stands.
				if (!DataRepository.Provider.EnableEntityTracking 
					|| c.EntityState == EntityState.Added 
					|| (DataRepository.Provider.EnableEntityTracking 
						   && ((DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged)
								|| (DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.DiscardChanges && (c.EntityState == EntityState.Unchanged || c.EntityState == EntityState.Changed))
						  )))
				{
					// Events are turned off so the column assignments below raise no change
					// notifications.
					c.SuppressEntityEvents = true;
					// A direct cast; a DBNull in any of these columns throws InvalidCastException.
					c.PrimKey = (System.Int32)reader["PrimKey"];
					c.MethodPK = (System.Int32)reader["MethodPK"];
					c.SweepSettingPK = (System.Int32)reader["SweepSettingPK"];
					c.EntityTrackingKey = entityTrackingKey;
					// Marks the freshly loaded values as unchanged, so the entity does not count
					// as modified just from being read.
					c.AcceptChanges();
					
					// Switched back on only after AcceptChanges; an exception above leaves events
					// turned off on this instance.
					c.SuppressEntityEvents = false;

				}
				// Added even when the guard above skipped the copy, so the list holds what is in
				// memory, which may differ from the database row.
				rows.Add(c);
			} //for 
			
			// The same rows instance that was passed in is returned, with the new rows appended.
			return rows;
			
		} // end Fill
		
		#endregion 
		
		
		#region Refresh
		/// <summary>
		/// Refreshes the <see cref="MethodSettingsSweepSettings"/> object from the <see cref="IDataReader"/>.
		/// </summary>
		/// <param name="reader">DataReader to load the properties from.</param>
		/// <param name="entity">The entity object to load.</param>
		public static void RefreshEntity(IDataReader reader, Obrefen.CWW.DiscoveryDb.Entities.MethodSettingsSweepSettings entity)
		{
			// An empty reader leaves the entity untouched, and the caller is not told. Only the
			// first row is used.
			if (!reader.Read())
				return;
			
			// These casts throw if a column is DBNull.
			entity.PrimKey = (System.Int32)reader["PrimKey"];
			entity.MethodPK = (System.Int32)reader["MethodPK"];
			entity.SweepSettingPK = (System.Int32)reader["SweepSettingPK"];
			// After a refresh the entity counts as unchanged, and any edits made to it earlier are
			// overwritten.
			entity.AcceptChanges();
		}

	
		/// <summary>
		/// Refreshes the <see cref="MethodSettingsSweepSettings"/> object from the <see cref="DataSet"/>.
		/// </summary>
		/// <param name="dataSet">The <see cref="DataSet"/> instance to load the properties from.</param>
		/// <param name="entity">The entity object to load.</param>
		public static void RefreshEntity(DataSet dataSet, Obrefen.CWW.DiscoveryDb.Entities.MethodSettingsSweepSettings entity)
		{
			// Assumes at least one table and one row; an empty DataSet throws here instead of
			// returning quietly the way the reader overload does.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			entity.PrimKey = (System.Int32)dataRow["PrimKey"];
			entity.MethodPK = (System.Int32)dataRow["MethodPK"];
			entity.SweepSettingPK = (System.Int32)dataRow["SweepSettingPK"];
			entity.AcceptChanges();
		}

		#endregion
		

		#region DeepLoad Methods		
		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType" />.
		/// </summary>
		/// <remarks>
		/// Use this method to load the child Property collections one or more levels deep based on 
		/// the developers needs. You can load all first level child properties and 
		/// then continue to load down the tree one child at a time.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">The <see cref="MethodSettingsSweepSettings"/> object to load.</param>
		/// <param name="deep">Boolean. </param>
		/// <param name="deepLoadType">Type of the deep load.</param>
		/// <param name="childTypes">Array of <see cref="System.Type"/> objects.</param>
		/// <param name="innerList">Hashtable of child types that have already been loaded to prevent circular deep loading.</param>		
		internal override void DeepLoad(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.MethodSettingsSweepSettings entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList )
		{
			// Null entity is a no-op, so callers may pass the result of a failed lookup directly.
			if (entity == null)
				return;
				
			#region MethodPKSource
			// The "Type|Property" string identifies this relation for CanDeepLoad. Nothing is done
			// when the source is already loaded, which keeps the in-memory object and avoids a
			// second read.
			if (CanDeepLoad(entity, "MethodSettings|MethodPKSource", deepLoadType, innerList) 
				 && entity.MethodPKSource == null)
			{
				object[] pkItems = new object[1];
				pkItems[0] = entity.MethodPK;
				// The tracked-entity cache is checked first so that only one instance exists per
				// key and no query is needed.
				Obrefen.CWW.DiscoveryDb.Entities.MethodSettings tmpEntity = EntityManager.LocateEntity<MethodSettings>(EntityLocator.ConstructKeyFromPkItems(typeof(MethodSettings), pkItems), DataRepository.Provider.EnableEntityTracking);
 
				if (tmpEntity != null)
					entity.MethodPKSource = tmpEntity;
				else
					entity.MethodPKSource = DataRepository.MethodSettingsProvider.GetByPrimKey(transactionManager, entity.MethodPK);
				
				// The lookup may return null when no parent row exists, and in that case there is
				// nothing to descend into.
				if (deep && entity.MethodPKSource != null)
				{
					// SkipChildren is set around the parent's DeepLoad to limit how far it walks,
					// and cleared after. If that call throws, the flag stays set on the shared
					// session.
					innerList.SkipChildren = true;
					DataRepository.MethodSettingsProvider.DeepLoad(transactionManager, entity.MethodPKSource, deep, deepLoadType, childTypes, innerList);
					innerList.SkipChildren = false;
				}
			}
			#endregion 
			
			#region SweepSettingPKSource
			// This block mirrors the method block for the sweep setting side of the link.
			if (CanDeepLoad(entity, "SweepSettings|SweepSettingPKSource", deepLoadType, innerList) 
				 && entity.SweepSettingPKSource == null)
			{
				object[] pkItems = new object[1];
				pkItems[0] = entity.SweepSettingPK;
				Obrefen.CWW.DiscoveryDb.Entities.SweepSettings tmpEntity = EntityManager.LocateEntity<SweepSettings>(EntityLocator.ConstructKeyFromPkItems(typeof(SweepSettings), pkItems), DataRepository.Provider.EnableEntityTracking);
 
				if (tmpEntity != null)
					entity.SweepSettingPKSource = tmpEntity;
				else
					entity.SweepSettingPKSource = DataRepository.SweepSettingsProvider.GetByPrimKey(transactionManager, entity.SweepSettingPK);
				
				// Recursion happens only when deep is true and the lookup found a row.
				if (deep && entity.SweepSettingPKSource != null)
				{
					innerList.SkipChildren = true;
					DataRepository.SweepSettingsProvider.DeepLoad(transactionManager, entity.SweepSettingPKSource, deep, deepLoadType, childTypes, innerList);
					innerList.SkipChildren = false;
				}
			}
			#endregion 
		}
		#endregion
		
		#region DeepSave Methods

		/// <summary>
		/// Deep Save the entire object graph of the <see cref="MethodSettingsSweepSettings"/> object with criteria based of a child 
		/// property collection only N Levels Deep based on the <see cref="DeepSaveType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method to Save the child Property collections one or more levels deep based on 
		/// the developers needs. You can Save all first level child properties and 
		/// then continue to Save down the tree one child at a time.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">The <see cref="MethodSettingsSweepSettings"/> object to save.</param>
		/// <param name="deepSaveType">Type of the deep Save.</param>
		/// <param name="childTypes">Array of <see cref="Type"/> objects.</param>
		/// <param name="innerList">A hashtable of child types that have already been saved, this is to prevent circular updating.</param>		
		internal override bool DeepSave(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.MethodSettingsSweepSettings entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			// Returns false only for a null entity; every other path returns true.
			if (entity == null)
				return false;
			
			#region MethodPKSource
			// Parents are saved before the link row so that their keys exist before the foreign
			// keys are written.
			if (CanDeepSave(entity, "MethodSettings|MethodPKSource", deepSaveType, innerList) 
				&& entity.MethodPKSource != null)
			{
				DataRepository.MethodSettingsProvider.Save(transactionManager, entity.MethodPKSource);
				// Copies the parent key after saving, so a newly inserted parent's PrimKey reaches
				// this link's MethodPK.
				entity.MethodPK = entity.MethodPKSource.PrimKey;
			}
			#endregion 
			
			#region SweepSettingPKSource
			if (CanDeepSave(entity, "SweepSettings|SweepSettingPKSource", deepSaveType, innerList) 
				&& entity.SweepSettingPKSource != null)
			{
				DataRepository.SweepSettingsProvider.Save(transactionManager, entity.SweepSettingPKSource);
				// Same ordering rule for the sweep setting foreign key.
				entity.SweepSettingPK = entity.SweepSettingPKSource.PrimKey;
			}
			#endregion 
			
			#region Save Root Entity through Provider
			// The link row is saved last, after both foreign keys have been brought up to date.
			Save(transactionManager, entity);
			#endregion 
			
			// True means the calls ran; it does not mean that any row changed.
			return true;
		}
		#endregion	
	} // end class
	
	#region MethodSettingsSweepSettingsFilterBuilder
	
	/// <summary>
	/// Class MethodSettingsSweepSettingsFilterBuilder used to build filters for sqlfilters
	/// </summary>
	[CLSCompliant(true)]
	public class MethodSettingsSweepSettingsFilterBuilder : SqlFilterBuilder<MethodSettingsSweepSettingsColumn>
	{ 
	#region Constructors
		/// <summary>
		/// Initializes a new instance of the MethodSettingsSweepSettingsFilterBuilder class.
		/// </summary>
		public MethodSettingsSweepSettingsFilterBuilder() : base() { }
		
		/// <summary>
		/// Initializes a new instance of the MethodSettingsSweepSettingsFilterBuilder class.
		/// </summary>
		/// <param name="ignoreCase">if should be ignore case is needed one time for all parameters</param>
		public MethodSettingsSweepSettingsFilterBuilder(bool ignoreCase) : base(ignoreCase) { }
		
		/// <summary>
		/// Initializes a new instance of the MethodSettingsSweepSettingsFilterBuilder class.
		/// </summary>
		/// <param name="ignoreCase">Indicates, if should ignore case was needed one time for all parameters</param>
		/// <param name="useAnd">Indicates, if "AND Between" should be used for between filter, true indicates using "AND" and false indicates using "OR"</param>
		public MethodSettingsSweepSettingsFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
	#endregion Constructors
	} // End SqlFilterBuilder
	#endregion
	
	#region MethodSettingsSweepSettingsParameterBuilder
	
	/// <summary>
	/// Class MethodSettingsSweepSettingsParameterBuilder used to build parameters for sqlfilters
	/// </summary>
	[CLSCompliant(true)]
	public class MethodSettingsSweepSettingsParameterBuilder : ParameterizedSqlFilterBuilder<MethodSettingsSweepSettingsColumn>
	{ 
	#region Constructors
		/// <summary>
		/// Initializes a new instance of the MethodSettingsSweepSettingsParameterBuilder class
		/// </summary>
		public MethodSettingsSweepSettingsParameterBuilder() : base() { }
		
		/// <summary>
		/// Initializes a new instance of the MethodSettingsSweepSettingsParameterBuilder class
		/// </summary>
		/// <param name="ignoreCase">Indicates, if should ignore case was needed one time for all parameters</param>
		public MethodSettingsSweepSettingsParameterBuilder(bool ignoreCase) : base(ignoreCase) { }
		
		/// <summary>
		/// Initializes a new instance of the MethodSettingsSweepSettingsParameterBuilder class
		/// </summary>
		/// <param name="ignoreCase">Indicates, if should ignore case was needed one time for all parameters</param>
		/// <param name="useAnd">Indicates, if "AND Between" should be used for between filter, true indicates using "AND" and false indicates using "OR"</param>
		public MethodSettingsSweepSettingsParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
	#endregion Constructors
	} // End SqlFilterBuilder
	#endregion
} // end namespace
