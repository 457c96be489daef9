using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{
	#region SweepSettingsProviderBaseCore

	///<summary>
	/// This class is the base class for any <see cref="SweepSettingsProviderBase"/> implementation.
	/// It exposes predefined finder methods.
	/// </summary>
	public abstract class SweepSettingsProviderBaseCore : EntityProviderBase<Obrefen.CWW.DiscoveryDb.Entities.SweepSettings, Obrefen.CWW.DiscoveryDb.Entities.SweepSettingsKey>
	{	
		#region Delete Methods

		/// <summary>
		///		Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="Obrefen.CWW.DiscoveryDb.Entities.TransactionManager"/> object.</param>
		/// <param name="primKey">The primary key of the row to delete.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public abstract bool Delete(TransactionManager transactionManager, int primKey);

		/// <summary>
		///		Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="Obrefen.CWW.DiscoveryDb.Entities.TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.SweepSettingsKey key)
		{
			// Delegates to the integer overload so the SQL delete lives in a single abstract
			// method.
			return Delete(transactionManager, key.PrimKey);
		}

		/// <summary>
		///		Deletes a row from the DataSource.
		/// </summary>
		/// <param name="primKey">The primary key of the row to delete.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public bool Delete(int primKey)
		{
			// A null transaction manager lets the implementation run outside any caller
			// transaction.
			return Delete(null, primKey);
		}
		#endregion

		#region Get By Key Functions

		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="Obrefen.CWW.DiscoveryDb.Entities.TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to retrieve.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public override Obrefen.CWW.DiscoveryDb.Entities.SweepSettings Get(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.SweepSettingsKey key, int start, int pageLength)
		{
			// Key lookups go through GetByPrimKey so paging arguments are applied the same way.
			return GetByPrimKey(transactionManager, key.PrimKey, start, pageLength);
		}
		#endregion

		#region Get By Index Functions
		#region GetBySwpRanIPStartSwpRanIPEndSwpRanIPMaskSwpDnsName

		/// <summary>
		/// 	<para> Gets rows from the datasource based on the PK_SweepSetting index.</para>
		/// </summary>
		/// <param name="swpRanIPStart"></param>
		/// <param name="swpRanIPEnd"></param>
		/// <param name="swpRanIPMask"></param>
		/// <param name="swpDnsName"></param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.SweepSettings GetBySwpRanIPStartSwpRanIPEndSwpRanIPMaskSwpDnsName(System.String swpRanIPStart, System.String swpRanIPEnd, System.String swpRanIPMask, System.String swpDnsName)
		{
			// The count is discarded; the overloads without count exist only for convenience.
			int count = -1;
			// start 0 with int.MaxValue returns every matching row, with no paging.
			return GetBySwpRanIPStartSwpRanIPEndSwpRanIPMaskSwpDnsName(null,swpRanIPStart, swpRanIPEnd, swpRanIPMask, swpDnsName, 0, int.MaxValue, out count);
		}

		/// <summary>
		/// 	<para> Gets rows from the datasource based on the PK_SweepSetting index.</para>
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the Entity class.</returns>		
		public Obrefen.CWW.DiscoveryDb.Entities.SweepSettings GetBySwpRanIPStartSwpRanIPEndSwpRanIPMaskSwpDnsName(System.String swpRanIPStart, System.String swpRanIPEnd, System.String swpRanIPMask, System.String swpDnsName, int start, int pageLength)
		{
			int count = -1;
			return GetBySwpRanIPStartSwpRanIPEndSwpRanIPMaskSwpDnsName(null, swpRanIPStart, swpRanIPEnd, swpRanIPMask, swpDnsName, start, pageLength, out count);
		}

		/// <summary>
		/// 	<para> Gets rows from the datasource based on the PK_SweepSetting index.</para>
		/// </summary>
		/// <param name="transactionManager">A <see cref="Obrefen.CWW.DiscoveryDb.Entities.TransactionManager"/> object.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.SweepSettings GetBySwpRanIPStartSwpRanIPEndSwpRanIPMaskSwpDnsName(TransactionManager transactionManager, System.String swpRanIPStart, System.String swpRanIPEnd, System.String swpRanIPMask, System.String swpDnsName)
		{
			int count = -1;
			// Same full range as above, but it runs inside the caller's transaction.
			return GetBySwpRanIPStartSwpRanIPEndSwpRanIPMaskSwpDnsName(transactionManager, swpRanIPStart, swpRanIPEnd, swpRanIPMask, swpDnsName, 0, int.MaxValue, out count);
		}

		/// <summary>
		/// 	<para> Gets rows from the datasource based on the PK_SweepSetting index.</para>
		/// </summary>
		/// <param name="transactionManager">A <see cref="Obrefen.CWW.DiscoveryDb.Entities.TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the Entity class.</returns>		
		public Obrefen.CWW.DiscoveryDb.Entities.SweepSettings GetBySwpRanIPStartSwpRanIPEndSwpRanIPMaskSwpDnsName(TransactionManager transactionManager, System.String swpRanIPStart, System.String swpRanIPEnd, System.String swpRanIPMask, System.String swpDnsName, int start, int pageLength)
		{
			int count = -1;
			return GetBySwpRanIPStartSwpRanIPEndSwpRanIPMaskSwpDnsName(transactionManager, swpRanIPStart, swpRanIPEnd, swpRanIPMask, swpDnsName, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	<para> Gets rows from the datasource based on the PK_SweepSetting index.</para>
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.SweepSettings GetBySwpRanIPStartSwpRanIPEndSwpRanIPMaskSwpDnsName(System.String swpRanIPStart, System.String swpRanIPEnd, System.String swpRanIPMask, System.String swpDnsName, int start, int pageLength, out int count)
		{
			return GetBySwpRanIPStartSwpRanIPEndSwpRanIPMaskSwpDnsName(null, swpRanIPStart, swpRanIPEnd, swpRanIPMask, swpDnsName, start, pageLength, out count);
		}

		/// <summary>
		/// 	<para> Gets rows from the datasource based on the PK_SweepSetting index.</para>
		/// </summary>
		/// <param name="transactionManager">A <see cref="Obrefen.CWW.DiscoveryDb.Entities.TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public abstract Obrefen.CWW.DiscoveryDb.Entities.SweepSettings GetBySwpRanIPStartSwpRanIPEndSwpRanIPMaskSwpDnsName(TransactionManager transactionManager, System.String swpRanIPStart, System.String swpRanIPEnd, System.String swpRanIPMask, System.String swpDnsName, int start, int pageLength, out int count);
		#endregion
		
		#region GetByPrimKey

		/// <summary>
		/// 	<para> Gets rows from the datasource based on the PK__SweepSet__00CC7CEA3C162E80 index.</para>
		/// </summary>
		/// <param name="primKey"></param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.SweepSettings GetByPrimKey(System.Int32 primKey)
		{
			// The key is unique, so the full range yields at most one entity.
			int count = -1;
			return GetByPrimKey(null,primKey, 0, int.MaxValue, out count);
		}

		/// <summary>
		/// 	<para> Gets rows from the datasource based on the PK__SweepSet__00CC7CEA3C162E80 index.</para>
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the Entity class.</returns>		
		public Obrefen.CWW.DiscoveryDb.Entities.SweepSettings GetByPrimKey(System.Int32 primKey, int start, int pageLength)
		{
			int count = -1;
			return GetByPrimKey(null, primKey, start, pageLength, out count);
		}

		/// <summary>
		/// 	<para> Gets rows from the datasource based on the PK__SweepSet__00CC7CEA3C162E80 index.</para>
		/// </summary>
		/// <param name="transactionManager">A <see cref="Obrefen.CWW.DiscoveryDb.Entities.TransactionManager"/> object.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.SweepSettings GetByPrimKey(TransactionManager transactionManager, System.Int32 primKey)
		{
			int count = -1;
			return GetByPrimKey(transactionManager, primKey, 0, int.MaxValue, out count);
		}

		/// <summary>
		/// 	<para> Gets rows from the datasource based on the PK__SweepSet__00CC7CEA3C162E80 index.</para>
		/// </summary>
		/// <param name="transactionManager">A <see cref="Obrefen.CWW.DiscoveryDb.Entities.TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the Entity class.</returns>		
		public Obrefen.CWW.DiscoveryDb.Entities.SweepSettings GetByPrimKey(TransactionManager transactionManager, System.Int32 primKey, int start, int pageLength)
		{
			int count = -1;
			return GetByPrimKey(transactionManager, primKey, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	<para> Gets rows from the datasource based on the PK__SweepSet__00CC7CEA3C162E80 index.</para>
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.SweepSettings GetByPrimKey(System.Int32 primKey, int start, int pageLength, out int count)
		{
			// Passes no transaction manager, so the lookup is not enlisted in any caller
			// transaction.
			return GetByPrimKey(null, primKey, start, pageLength, out count);
		}

		/// <summary>
		/// 	<para> Gets rows from the datasource based on the PK__SweepSet__00CC7CEA3C162E80 index.</para>
		/// </summary>
		/// <param name="transactionManager">A <see cref="Obrefen.CWW.DiscoveryDb.Entities.TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public abstract Obrefen.CWW.DiscoveryDb.Entities.SweepSettings GetByPrimKey(TransactionManager transactionManager, System.Int32 primKey, int start, int pageLength, out int count);
		#endregion
		
		#endregion "Get By Index Functions"
		
		#region Fill Methods
		
		/// <summary>
		/// Refreshes the <see cref="Obrefen.CWW.DiscoveryDb.Entities.SweepSettings"/> object using the supplied <see cref="IDataReader"/>.
		/// </summary>
		/// <param name="reader">An <see cref="IDataReader"/> object that is placed at the item that needs to be read.</param>
		/// <param name="rows">A list of <see cref="Obrefen.CWW.DiscoveryDb.Entities.SweepSettings"/> objects to fill.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		public static TList<SweepSettings> Fill(IDataReader reader, TList<SweepSettings> rows, int start, int pageLength)
		{	
			// advance to the starting row
			for (int i = 0; i < start; i++)
			{	
				// If the reader holds fewer than start rows, the list is returned unchanged rather
				// than empty, so rows already in the supplied list survive.
				if (!reader.Read())
					return rows; // not enough rows, just return
			}

			// Paging is done on the client: rows before start are read and dropped, then at most
			// pageLength rows are materialized. Example: start 20, pageLength 10 reads 30 rows and
			// returns rows 21 to 30.
			for (int i = 0; i < pageLength; i++)
			{
				// Advance the cursor to a new row
				if (!reader.Read())
					break;

				// create the key
				string key = null;

				// The key stays null when the entity factory is off, and that null is what gets
				// written to EntityTrackingKey.
				SweepSettings entity = null;
				if (DataRepository.Provider.UseEntityFactory)
				{
					// The tracking key is the type name and the primary key joined by a bar, e.g.
					// "SweepSettings|42". A null PrimKey maps to 0, so all such rows share one
					// tracked entity.
					key = new System.Text.StringBuilder("SweepSettings")
						.Append("|").Append((reader.IsDBNull(reader.GetOrdinal("PrimKey")))? 0 : (System.Int32)reader["PrimKey"]).ToString();
					
					// With tracking enabled the same key returns the same cached instance, so two
					// reads of one row yield one object.
					entity = EntityManager.LocateOrCreate<Obrefen.CWW.DiscoveryDb.Entities.SweepSettings>(
					key.ToString(), // EntityTrackingKey
					"SweepSettings",  //Creational Type
					DataRepository.Provider.EntityCreationalFactoryType, // Factory used to create entity
					DataRepository.Provider.EnableEntityTracking);	 // Track this entity?
				}
				else
				{
					entity = new Obrefen.CWW.DiscoveryDb.Entities.SweepSettings();
				}
				
				// An entity is overwritten only when tracking is off, it is newly added, or the
				// load policy allows replacing its state: PreserveChanges refreshes only Unchanged
				// entities, DiscardChanges also overwrites Changed ones. Under
				// PreserveChanges a tracked entity with pending edits is left as is but is still
				// added to the result list.
				if (!DataRepository.Provider.EnableEntityTracking ||
					entity.EntityState == EntityState.Added || (
						DataRepository.Provider.EnableEntityTracking && 
						DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.PreserveChanges && 
						entity.EntityState == EntityState.Unchanged) ||
						(
						DataRepository.Provider.EnableEntityTracking && 
						DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.DiscardChanges && 
						(entity.EntityState == EntityState.Unchanged || entity.EntityState == EntityState.Changed)))
				{
					#region Set Property Values
					// Events are suppressed while the columns are copied so that each setter does
					// not raise change notifications for a load.
					entity.SuppressEntityEvents = true;
					
					// These casts require non-null columns; a DBNull value makes the cast throw
					// InvalidCastException.
					entity.PrimKey = (System.Int32)reader["PrimKey"];
					entity.SwpRanIPStartInt = (System.Byte[])reader["SwpRanIPStartInt"];
					entity.SwpRanIPStart = (System.String)reader["SwpRanIPStart"];
					entity.SwpRanIPEnd = (System.String)reader["SwpRanIPEnd"];
					entity.SwpRanIPMask = (System.String)reader["SwpRanIPMask"];
					entity.SwpDnsName = (System.String)reader["SwpDnsName"];
					entity.SwpComment = (System.String)reader["SwpComment"];
					entity.IPv6Prefix = (System.Int32)reader["IPv6Prefix"];
					entity.EntityTrackingKey = key;
					
					// Marks the freshly loaded values as the unchanged baseline, so a later save
					// sees no pending edits.
					entity.AcceptChanges();
					entity.SuppressEntityEvents = false;
					#endregion
				}
				// Untouched tracked entities are added too, so the list length reflects rows read,
				// not rows refreshed.
				rows.Add(entity);

			}
			
			return rows;
		}

		/// <summary>
		/// Refreshes the <see cref="Obrefen.CWW.DiscoveryDb.Entities.SweepSettings"/> object using the supplied <see cref="IDataReader"/>.
		/// </summary>
		/// <param name="reader">An <see cref="IDataReader"/> object that is placed at the item that needs to be read.</param>
		/// <param name="entity">A <see cref="Obrefen.CWW.DiscoveryDb.Entities.SweepSettings"/> object.</param>
		public static void RefreshEntity(IDataReader reader, SweepSettings entity)
		{	
			// With no row available the entity keeps its current values and no error is raised.
			if (!reader.Read())
				return;
			
			#region Set Property Values
			
			entity.PrimKey = (System.Int32)reader["PrimKey"];
			entity.SwpRanIPStartInt = (System.Byte[])reader["SwpRanIPStartInt"];
			entity.SwpRanIPStart = (System.String)reader["SwpRanIPStart"];
			entity.SwpRanIPEnd = (System.String)reader["SwpRanIPEnd"];
			entity.SwpRanIPMask = (System.String)reader["SwpRanIPMask"];
			entity.SwpDnsName = (System.String)reader["SwpDnsName"];
			entity.SwpComment = (System.String)reader["SwpComment"];
			entity.IPv6Prefix = (System.Int32)reader["IPv6Prefix"];
			// Accepting changes here resets the entity state, discarding any unsaved edits that
			// were overwritten above.
			entity.AcceptChanges();
			#endregion
		}

		/// <summary>
		/// Refreshes the <see cref="Obrefen.CWW.DiscoveryDb.Entities.SweepSettings"/> object using the supplied <see cref="DataSet"/>.
		/// </summary>
		/// <param name="dataSet">A <see cref="DataSet"/> object.</param>
		/// <param name="entity">A <see cref="Obrefen.CWW.DiscoveryDb.Entities.SweepSettings"/> object.</param>
		public static void RefreshEntity(DataSet dataSet, SweepSettings entity)
		{
			// Only the first row of the first table is read; an empty result set throws rather
			// than returning.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			#region Set Property Values
			entity.PrimKey = (System.Int32)dataRow["PrimKey"];
			entity.SwpRanIPStartInt = (System.Byte[])dataRow["SwpRanIPStartInt"];
			entity.SwpRanIPStart = (System.String)dataRow["SwpRanIPStart"];
			entity.SwpRanIPEnd = (System.String)dataRow["SwpRanIPEnd"];
			entity.SwpRanIPMask = (System.String)dataRow["SwpRanIPMask"];
			entity.SwpDnsName = (System.String)dataRow["SwpDnsName"];
			entity.SwpComment = (System.String)dataRow["SwpComment"];
			entity.IPv6Prefix = (System.Int32)dataRow["IPv6Prefix"];
			entity.AcceptChanges();
			#endregion
		}
		#endregion
		
		#region DeepLoad Methods

		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
		/// <param name="entity"><see cref="Obrefen.CWW.DiscoveryDb.Entities.SweepSettings"/> object.</param>
		/// <param name="deep">Boolean. True to deep load child property collections, False to lazy load.</param>
		/// <param name="deepLoadType">Introduces a paramter that indicates intention that Microsoft.Practices.EnterpriseLibrary.Data.Properties.Resources.IncludingChildren or Microsoft.Practices.EnterpriseLibrary.Data.Properties.Resources.ExcludingChildren</param>
		/// <param name="childTypes">A list of different types which will be loaded from this type based on a policy</param>
		internal override void DeepLoad(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.SweepSettings entity, bool deep, DeepLoadType deepLoadType, Type[] childTypes, DeepSession innerList)
		{
			// A null entity is ignored so callers can pass optional references.
			if (entity == null)
				return;

			#region Custom Input params for DeepLoad

			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();
			
			#region MethodSettingsSweepSettingsCollection
			// Children are fetched only when the policy allows this path and the collection is
			// still null, so an already populated collection is never reloaded.
			if (CanDeepLoad(entity, "List<MethodSettingsSweepSettings>|MethodSettingsSweepSettingsCollection", deepLoadType, innerList) 
				&& entity.MethodSettingsSweepSettingsCollection == null)
			{
				entity.MethodSettingsSweepSettingsCollection = DataRepository.MethodSettingsSweepSettingsProvider.GetBySweepSettingPK(transactionManager, entity.PrimKey);

				if (deep && entity.MethodSettingsSweepSettingsCollection != null)
				{
					// Recursive loads are queued and run after this level is done, so every child
					// collection at this level exists before deeper levels load.
					deepHandles.Add("MethodSettingsSweepSettingsCollection",
						new KeyValuePair<Delegate, object>((DeepLoadHandle< MethodSettingsSweepSettings>) DataRepository.MethodSettingsSweepSettingsProvider.DeepLoad,
						new object[] { transactionManager, entity.MethodSettingsSweepSettingsCollection, deep, deepLoadType, childTypes, innerList }
					));
				}
			}
			#endregion 

			#endregion "Custom Input params for DeepLoad "

			foreach(KeyValuePair<Delegate, object> pair in deepHandles.Values)
			{
				// Each queued handle is called with its argument array through DynamicInvoke; the
				// array must match the DeepLoad signature in order and count.
				pair.Key.DynamicInvoke(pair.Value as object[]);
			}

			deepHandles=null;
		}		
		
		/// <summary>
		/// Deep Save the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepSaveType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method with caution as it is possible to DeepSave your entire database with this method on a large database.
		/// </remarks> 
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
		/// <param name="entity"><see cref="Obrefen.CWW.DiscoveryDb.Entities.SweepSettings"/> object.</param>
		/// <param name="deepSaveType">Introduces a paramter that indicates intention that Microsoft.Practices.EnterpriseLibrary.Data.Properties.Resources.IncludingChildren or Microsoft.Practices.EnterpriseLibrary.Data.Properties.Resources.ExcludingChildren</param>
		/// <param name="childTypes">A list of different types which will be loaded from this type based on a policy</param>
		internal override bool DeepSave(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.SweepSettings entity, DeepSaveType deepSaveType, Type[] childTypes, DeepSession innerList)
		{
			// A null entity returns false and nothing is written.
			if (entity == null)
				return false;

			// The parent is saved first so that its PrimKey is assigned before the children copy
			// it as their foreign key.
			// A deleted parent is saved last instead, after its children.
			if (entity.EntityState != EntityState.Deleted)
				Save(transactionManager, entity);

			#region Custom Input params for DeepSave

			// Handles are keyed by delegate; adding the same delegate twice would throw
			// ArgumentException.
			Dictionary<Delegate, object> deepHandles = new Dictionary<Delegate, object>();
			

			#region List<MethodSettingsSweepSettings>
			if (CanDeepSave(entity.MethodSettingsSweepSettingsCollection, "List<MethodSettingsSweepSettings>|MethodSettingsSweepSettingsCollection", deepSaveType, innerList))
			{
			
				foreach (MethodSettingsSweepSettings tmpEntity in entity.MethodSettingsSweepSettingsCollection)
				{					
					// A child linked to a source object takes that object's key, otherwise it
					// takes this parent's key, so the link survives when the source was saved
					// separately.
					if (tmpEntity.SweepSettingPKSource != null)
					{
						tmpEntity.SweepSettingPK = tmpEntity.SweepSettingPKSource.PrimKey;
					}
					else
					{
						tmpEntity.SweepSettingPK = entity.PrimKey;
					}
				}
	
				// Saving is skipped only when the collection has neither items nor pending
				// deletions; a collection whose items were all removed is still saved so the
				// deletions reach the database.
				if (entity.MethodSettingsSweepSettingsCollection.Count > 0 || entity.MethodSettingsSweepSettingsCollection.DeletedItems.Count > 0)
				{
					DataRepository.MethodSettingsSweepSettingsProvider.Save(transactionManager, entity.MethodSettingsSweepSettingsCollection);
					
					deepHandles.Add((DeepSaveHandle< MethodSettingsSweepSettings >) DataRepository.MethodSettingsSweepSettingsProvider.DeepSave,
						new object[] { transactionManager, entity.MethodSettingsSweepSettingsCollection, deepSaveType, childTypes, innerList }
					);
				}
			}
			#endregion 

			#endregion "Custom Input params for DeepSave "

			// Deeper saves run only after this level's collection has been written.
			foreach(KeyValuePair<Delegate, object> pair in deepHandles)
			{
				pair.Key.DynamicInvoke(pair.Value as object[]);
			}

        	deepHandles=null;
			if (entity.EntityState == EntityState.Deleted)
				Save(transactionManager, entity);
			// True means only that the entity was not null; the result of Save is not checked.
			return true;
		}
		#endregion
	} // end class
	#endregion SweepSettingsProviderBaseCore

	#region SweepSettingsFilterBuilder
	
	/// <summary>
	/// Represents a strongly typed collection of <see cref="Obrefen.CWW.DiscoveryDb.Entities.SweepSettingsColumn"/> objects.
	/// </summary>
	[System.CLSCompliant(true)]
	public class SweepSettingsFilterBuilder : SqlFilterBuilder<SweepSettingsColumn>
	{		
		#region Constructors
		
		/// <summary>
		/// Initializes a new instance of the <c><see cref="" /></c> class
		/// using a non-parameterized filter.
		/// </summary>
		public SweepSettingsFilterBuilder() : base() { }
		
		/// <summary>
		/// Initializes a new instance of the <c><see cref="" /></c> class
		/// using a non-parameterized filter.
		/// </summary>
		/// <param name="ignoreCase">
		/// Specify <c>true</c> if case should be ignored when comparing string values. Default is <c>false</c>.
		/// </param>
		public SweepSettingsFilterBuilder(bool ignoreCase) : base(ignoreCase) { }
		
		/// <summary>
		/// Initializes a new instance of the <c><see cref="" /></c> class
		/// using a non-parameterized filter.
		/// </summary>
		/// <param name="ignoreCase">
		/// Specify <c>true</c> if case should be ignored when comparing string values. Default is <c>false</c>.
		/// </param>
		/// <param name="useAnd">
		/// Whether to use AND (<c>true</c>) or OR (<c>false</c>) in logical concatenations. The default
		/// value is <c>true</c>.
		/// </param>
		public SweepSettingsFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
		#endregion
		
	}
	#endregion SweepSettingsFilterBuilder

	#region SweepSettingsParameterBuilder
	
	/// <summary>
	/// Represents a strongly typed collection of <see cref="Obrefen.CWW.DiscoveryDb.Entities.SweepSettingsColumn"/> objects.
	/// </summary>
	[System.CLSCompliant(true)]
	public class SweepSettingsParameterBuilder : ParameterizedSqlFilterBuilder<SweepSettingsColumn>
	{		
		#region Constructors
		
		/// <summary>
		/// Initializes a new instance of the <c><see cref="" /></c> class
		/// using a parameterized filter.
		/// </summary>
		public SweepSettingsParameterBuilder() : base() { }
		
		/// <summary>
		/// Initializes a new instance of the <c><see cref="" /></c> class
		/// using a parameterized filter.
		/// </summary>
		/// <param name="ignoreCase">
		/// Specify <c>true</c> if case should be ignored when comparing string values. Default is <c>false</c>.
		/// </param>
		public SweepSettingsParameterBuilder(bool ignoreCase) : base(ignoreCase) { }
		
		/// <summary>
		/// Initializes a new instance of the <c><see cref="" /></c> class
		/// using a parameterized filter.
		/// </summary>
		/// <param name="ignoreCase">
		/// Specify <c>true</c> if case should be ignored when comparing string values. Default is <c>false</c>.
		/// </param>
		/// <param name="useAnd">
		/// Whether to use AND (<c>true</c>) or OR (<c>false</c>) in logical concatenations. The default
		/// value is <c>true</c>.
		/// </param>
		public SweepSettingsParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
		#endregion
		
	}
	#endregion SweepSettingsParameterBuilder
	
} // end namespace
