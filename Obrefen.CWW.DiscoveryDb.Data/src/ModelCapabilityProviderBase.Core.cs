#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Xml.Serialization;

using Microsoft.Practices.EnterpriseLibrary.Data;

using MimeZo.Discovery.CommunicationProtocol.Entities;

using BusinessEntity = System.ComponentModel.Component;

using System.Data;
using System.Text;

using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="ModelCapabilityProviderBase"/> implementation.
	/// It exposes methods that any ModelCapability provider would require to implement when inheriting from
	/// EntityProviderBase.
	/// </summary>
	public abstract class ModelCapabilityProviderBaseCore : EntityProviderBase<DiscoveryDb.Entities.ModelCapability, DiscoveryDb.Entities.ModelCapabilityKey>
	{		
		#region Delete Methods
			
		/// <summary>
		///	Deletes a row from the DataSource.
		/// </summary>
		/// <returns>Returns true if operation is successful.</returns>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <param name="modelCapabilityID">. Primary Key.</param>
		/// <remarks>
		///		Delete Method using primary key(s) defined on the database table.
		/// </remarks>
		public bool Delete(int modelCapabilityID)
		{
			// A null transaction manager is passed, so the abstract overload decides how the
			// delete runs without an explicit transaction.
			return Delete(null, modelCapabilityID);
		}
		
		/// <summary>
		///	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="modelCapabilityID">. Primary Key.</param>
		/// <remarks>
		///		Delete Method using primary key(s) defined on the database table.
		/// </remarks>
		public abstract bool Delete(TransactionManager transactionManager, int modelCapabilityID);
		
		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Delete(TransactionManager transactionManager, ModelCapabilityKey key)
		{
			// The key object is reduced to its single column. The key must be non-null.
			return Delete(transactionManager, key.ModelCapabilityID);
		}
		#endregion

		#region Get By Index Functions
			
		/// <summary> 
		///		Retrieves a row from the DataSource using a composite key for the WHERE clause (belonging to an unique index).
		/// </summary>
		/// <returns>Returns an instance of TList&lt;Obrefen.CWW.DiscoveryDb.Entities.ModelCapability&gt;.</returns>
		public DiscoveryDb.Entities.TList<DiscoveryDb.Entities.ModelCapability> GetByTypeEnumID(int typeEnumID)
		{
			int count = -1;
			// Start 0 with length int.MaxValue asks for every matching row, and the total count is
			// discarded.
			return GetByTypeEnumID(null, typeEnumID, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Retrieves a row from the DataSource using a composite key (belonging to a unique index) and transaction support.
		/// </summary>
		/// <returns>Returns an instance of TList&lt;Obrefen.CWW.DiscoveryDb.Entities.ModelCapability&gt;.</returns>
		public DiscoveryDb.Entities.TList<DiscoveryDb.Entities.ModelCapability> GetByTypeEnumID(TransactionManager transactionManager, int typeEnumID)
		{
			int count = -1;
			return GetByTypeEnumID(transactionManager, typeEnumID, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Retrieves a page of rows from the DataSource using a composite key (belonging to an unique index) and transaction support.
		/// </summary>
		/// <returns>Returns an instance of TList&lt;Obrefen.CWW.DiscoveryDb.Entities.ModelCapability&gt;.</returns>
		public DiscoveryDb.Entities.TList<DiscoveryDb.Entities.ModelCapability> GetByTypeEnumID(TransactionManager transactionManager, int typeEnumID, int start, int pageLength)
		{
			int count = -1;
			return GetByTypeEnumID(transactionManager, typeEnumID, start, pageLength, out count);
		}
		
		/// <summary>
		///	Retrieves a page of rows from the DataSource using a composite key for the WHERE clause (belonging to an unique index).
		/// </summary>
		/// <returns>Returns an instance of TList&lt;Obrefen.CWW.DiscoveryDb.Entities.ModelCapability&gt;.</returns>
		public DiscoveryDb.Entities.TList<DiscoveryDb.Entities.ModelCapability> GetByTypeEnumID(int typeEnumID, int start, int pageLength)
		{
			int count = -1;
			return GetByTypeEnumID(null, typeEnumID, start, pageLength, out count);
		}
		
		/// <summary>
		///	Retrieves a page of rows from the DataSource using a composite key for the WHERE clause (belonging to an unique index).
		/// </summary>
		/// <returns>Returns an instance of TList&lt;Obrefen.CWW.DiscoveryDb.Entities.ModelCapability&gt;.</returns>
		public DiscoveryDb.Entities.TList<DiscoveryDb.Entities.ModelCapability> GetByTypeEnumID(int typeEnumID, int start, int pageLength, out int count)
		{
			return GetByTypeEnumID(null, typeEnumID, start, pageLength, out count);
		}
		
		/// <summary> 
		///		Retrieves a row from the DataSource using a composite key for the WHERE clause (belonging to an unique index.)
		/// </summary>
		/// <returns>Returns an instance of TList&lt;Obrefen.CWW.DiscoveryDb.Entities.ModelCapability&gt;.</returns>
		public abstract DiscoveryDb.Entities.TList<DiscoveryDb.Entities.ModelCapability> GetByTypeEnumID(TransactionManager transactionManager, int typeEnumID, int start, int pageLength, out int count);

		/// <summary> 
		///		Retrieves a row from the DataSource using the Entity Key.
		/// </summary>
		/// <param name="key"> The unique identifier of the row to retrieve.</param>
		/// <returns>Returns an instance of the entity.</returns>
		public override Obrefen.CWW.DiscoveryDb.Entities.ModelCapability Get(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.ModelCapabilityKey key, int start, int pageLength)
		{
			// The paging arguments are passed through unchanged, although the lookup targets a
			// single id.
			return GetByModelCapabilityID(transactionManager, key.ModelCapabilityID, start, pageLength);
		}
		
		/// <summary>
		/// 	Retrieves a row from the DataSource using a composite key (belonging to a unique index) and transaction support.
		/// </summary>
		/// <returns>Returns an instance of the Entity class.</returns>
		public DiscoveryDb.Entities.ModelCapability GetByModelCapabilityID(int modelCapabilityID)
		{
			int count = -1;
			// Paging is requested across all rows, and only the single entity that the abstract
			// overload returns comes back.
			return GetByModelCapabilityID(null, modelCapabilityID, 0, Int32.MaxValue, out count);
		}

		
		
		/// <summary>
		///	Retrieves a page of rows from the DataSource using a composite key for the WHERE clause (belonging to an unique index).
		/// </summary>
		/// <returns>Returns an instance of the Entity class.</returns>
		public DiscoveryDb.Entities.ModelCapability GetByModelCapabilityID(int modelCapabilityID, int start, int pageLength)
		{
			int count =  -1;
			return GetByModelCapabilityID(null, modelCapabilityID, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Retrieves a row from the DataSource using a composite key (belonging to a unique index) and transaction support.
		/// </summary>
		/// <returns>Returns an instance of the Entity class.</returns>
		public DiscoveryDb.Entities.ModelCapability GetByModelCapabilityID(TransactionManager transactionManager, int modelCapabilityID)
		{
			int count = -1;
			return GetByModelCapabilityID(transactionManager, modelCapabilityID, 0, Int32.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Retrieves a row from the DataSource using a composite key (belonging to a unique index) and transaction support.
		/// </summary>
		/// <returns>Returns an instance of the Entity class.</returns>
		public DiscoveryDb.Entities.ModelCapability GetByModelCapabilityID(TransactionManager transactionManager, int modelCapabilityID, int start, int pageLength)
		{
			int count = -1;
			return GetByModelCapabilityID(transactionManager, modelCapabilityID, start, pageLength, out count);
		}
		
		/// <summary>
		///	Retrieves a page of rows from the DataSource using a composite key for the WHERE clause (belonging to an unique index).
		/// </summary>
		/// <returns>Returns an instance of the Entity class.</returns>
		public DiscoveryDb.Entities.ModelCapability GetByModelCapabilityID(int modelCapabilityID, int start, int pageLength, out int count)
		{
			return GetByModelCapabilityID(null, modelCapabilityID, start, pageLength, out count);
		}
		
		/// <summary>
		///	Retrieves a page of rows from the DataSource using a composite key for the WHERE clause (belonging to an unique index) and transaction support.
		/// </summary>
		/// <returns>Returns an instance of the Entity class.</returns>
		public abstract DiscoveryDb.Entities.ModelCapability GetByModelCapabilityID(TransactionManager transactionManager, int modelCapabilityID, int start, int pageLength, out int count);
		
		/// <summary>
		///	Retrieves a page of rows from the DataSource using a composite key for the WHERE clause (belonging to an unique index).
		/// </summary>
		/// <returns>Returns an instance of the Entity class.</returns>
		public DiscoveryDb.Entities.ModelCapability GetByName(string name)
		{
			int count = -1;
			// The lookup is by name and uses no transaction. The whole row range is requested and
			// the count is discarded.
			return GetByName(null, name, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		///	Retrieves a page of rows from the DataSource using a composite key for the WHERE clause (belonging to an unique index).
		/// </summary>
		/// <returns>Returns an instance of the Entity class.</returns>
		public DiscoveryDb.Entities.ModelCapability GetByName(string name, int start, int pageLength)
		{
			int count =  -1;
			return GetByName(null, name, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Retrieves a row from the DataSource using a composite key (belonging to a unique index) and transaction support.
		/// </summary>
		/// <returns>Returns an instance of the Entity class.</returns>
		public DiscoveryDb.Entities.ModelCapability GetByName(TransactionManager transactionManager, string name)
		{
			int count = -1;
			return GetByName(transactionManager, name, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Retrieves a row from the DataSource using a composite key (belonging to a unique index) and transaction support.
		/// </summary>
		/// <returns>Returns an instance of the Entity class.</returns>
		public DiscoveryDb.Entities.ModelCapability GetByName(TransactionManager transactionManager, string name, int start, int pageLength)
		{
			int count = -1;
			return GetByName(transactionManager, name, start, pageLength, out count);
		}
		
		/// <summary>
		///	Retrieves a page of rows from the DataSource using a composite key for the WHERE clause (belonging to an unique index).
		/// </summary>
		/// <returns>Returns an instance of the Entity class.</returns>
		public DiscoveryDb.Entities.ModelCapability GetByName(string name, int start, int pageLength, out int count)
		{
			return GetByName(null, name, start, pageLength, out count);
		}
		
		/// <summary>
		///	Retrieves a page of rows from the DataSource using a composite key for the WHERE clause (belonging to an unique index) and transaction support.
		/// </summary>
		/// <returns>Returns an instance of the Entity class.</returns>
		public abstract DiscoveryDb.Entities.ModelCapability GetByName(TransactionManager transactionManager, string name, int start, int pageLength, out int count);

		#endregion
		
        #region Static Fill Methods
        /// <summary>
        ///		Fills a TList&lt;ModelCapability&gt; With the rows of a DataSet.
        /// </summary>
        /// <returns>A TList&lt;ModelCapability&gt; object.</returns>
        /// <param name="reader">A System.Data.IDataReader object.</param>
		/// <param name="rows">The results.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		public static DiscoveryDb.Entities.TList<DiscoveryDb.Entities.ModelCapability> Fill(IDataReader reader, Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.ModelCapability> rows, int start, int pageLength)
		{
			// advance to the starting row
			for (int i = 0; i < start; i++)
			{
				// Skipping rows this way means paging happens on the client: every row before
				// start is still read from the reader. If the reader runs out before start, the
				// list is returned with nothing added.
				if (!reader.Read())
					return rows; // not enough rows, just return
			}
			// The page length caps how many rows are added, not how many the query returns. The
			// convenience overloads pass int.MaxValue, which in effect reads every remaining row.
			for (int i = 0; i < pageLength; i++)
			{			
				// if there are no more records, stop looping
				if (!reader.Read())
					break;

				string entityKey  = null;

				// create the object
				Obrefen.CWW.DiscoveryDb.Entities.ModelCapability c = null;
				if (DataRepository.Provider.UseEntityFactory)
				{
					StringBuilder key = new StringBuilder();
					key.Append("ModelCapability" ).Append("|" );
					// The tracking key is the type name and the id joined by a pipe, so a row with
					// id 42 gives "ModelCapability|42". A null id is written as 0. Each id
					// therefore maps to one tracked instance.
					key.Append((reader.IsDBNull(reader.GetOrdinal("ModelCapabilityID")))?0:(System.Int32)reader["ModelCapabilityID"]).ToString();
					entityKey = key.ToString();

					// With tracking on, this may hand back an instance that already exists. The
					// load-policy check below decides whether the database values may overwrite
					// it.
					c = EntityManager.LocateOrCreate<Obrefen.CWW.DiscoveryDb.Entities.ModelCapability>(
					entityKey, // EntityTrackingKey
					"ModelCapability",  //Item2Type
					DataRepository.Provider.EntityCreationalFactoryType, //Factory used to create entity
					DataRepository.Provider.EnableEntityTracking); // Track this entity?
				}
				else
				{
					c = new Obrefen.CWW.DiscoveryDb.Entities.ModelCapability();

				}

				// Only populate objects that are new or may be overwritten under the current load policy.
				if (!DataRepository.Provider.EnableEntityTracking ||
					c.EntityState == EntityState.Added ||
					(DataRepository.Provider.EnableEntityTracking &&
						((DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged)
							|| (DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.DiscardChanges && (c.EntityState == EntityState.Unchanged || c.EntityState == EntityState.Changed)))))
				{
					// Entity events are suppressed while the columns are copied, so setting the
					// fields does not raise change notifications. The flag is restored after
					// AcceptChanges.
					c.SuppressEntityEvents = true;
					// These are direct casts, so a NULL in any of these columns throws
					// InvalidCastException. This differs from the key built above, which tolerates
					// a null id.
					c.ModelCapabilityID = (System.Int32)reader["ModelCapabilityID"];
					c.Name = (System.String)reader["Name"];
					c.TypeEnumID = (System.Int32)reader["TypeEnumID"];
					c.EntityTrackingKey = entityKey;

					// AcceptChanges marks the freshly loaded values as the unchanged baseline, so
					// the entity does not look modified to a later save.
					c.AcceptChanges();
					c.SuppressEntityEvents = false;

				} //if (!DataRepository.Provider.EnableEntityTracking ||...
				
				// The entity is added to the list even when the load policy left its fields
				// untouched. Callers may therefore get a tracked instance holding its own pending
				// edits rather than the database values.
				rows.Add(c);
			} //for
            return rows;
        }
		
		
		/// <summary>
		/// 	Refreshes the <see cref="Obrefen.CWW.DiscoveryDb.Entities.ModelCapability"/> object with data from the DataSource.
		///		This method is useful, for instance, if an Insert default values as part of an Insert or Update operation.
		/// </summary>
		/// <param name="reader">IDataReader to read data from.</param>
		/// <param name="entity"><see cref="Obrefen.CWW.DiscoveryDb.Entities.ModelCapability"/> object to be refreshed.</param>
		public static void RefreshEntity(IDataReader reader, Obrefen.CWW.DiscoveryDb.Entities.ModelCapability entity)
		{
			// Only the first row of the reader is used. With no row the entity is left exactly as
			// it was, and AcceptChanges is not called.
			if (!reader.Read())
				return;
            
			entity.ModelCapabilityID = (System.Int32)reader["ModelCapabilityID"];
			entity.Name = (System.String)reader["Name"];
			entity.TypeEnumID = (System.Int32)reader["TypeEnumID"];
			entity.AcceptChanges();
		}
		
		
		/// <summary>
		/// 	Refreshes the <see cref="Obrefen.CWW.DiscoveryDb.Entities.ModelCapability"/> object with data from the DataSource.
		///		This method is useful, for instance, if an Insert default values as part of an Insert or Update operation.		
		/// </summary>
		/// <param name="dataSet"><see cref="System.Data.DataSet"/> containing the data used to refresh the <see cref="Obrefen.CWW.DiscoveryDb.Entities.ModelCapability"/>.</param>
		/// <param name="entity"><see cref="Obrefen.CWW.DiscoveryDb.Entities.ModelCapability"/> object to refresh.</param>
		public static void RefreshEntity(DataSet dataSet, Obrefen.CWW.DiscoveryDb.Entities.ModelCapability entity)
		{
			// This overload expects at least one row in the first table. An empty result set
			// throws rather than returning quietly.
			DataRow row = dataSet.Tables[0].Rows[0];
			entity.ModelCapabilityID = (System.Int32)row["ModelCapabilityID"];
			entity.Name = (System.String)row["Name"];
			entity.TypeEnumID = (System.Int32)row["TypeEnumID"];
			entity.AcceptChanges();
		}
		#endregion Static Fill Methods
		
		#region DeepLoad Methods
		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// Property collection names in PropertyNameCollection.
		/// </summary>
		/// <remarks>
		/// Use this method with caution as it is possible to DeepLoad with Property Name strings
		/// that do not exist and will not throw an error.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
        /// <param name="entity">Obrefen.CWW.DiscoveryDb.Entities.ModelCapability object.</param>
        /// <param name="deep">Boolean. True = Deep.</param>
		/// <param name="deepLoadType">Obrefen.CWW.DiscoveryDb.Entities.DeepLoadType.</param>
		/// <param name="childTypes">Type Array. Type of items in the EntityCollection to Load.</param>
		/// <param name="innerList">Obrefen.CWW.DiscoveryDb.Entities.DeepSession. Contains a strongly typed collection of PropertyName strings</param>
		internal override void DeepLoad(TransactionManager transactionManager, DiscoveryDb.Entities.ModelCapability entity, bool deep, DeepLoadType deepLoadType, Type[] childTypes, DeepSession innerList)
		{
			if (entity == null)
			{
				return;
			}
			
			#region TypeEnum
			// The type enum is loaded only when it has not been loaded already. A TypeEnumIDSource
			// set earlier is kept as is and is not reloaded.
			if (CanDeepLoad(entity, "TypeEnum|TypeEnumIDSource", deepLoadType, innerList) && entity.TypeEnumIDSource == null)
			{
				object[] pkItems = new object[1];
				pkItems[0] = entity.TypeEnumID;
				// A tracked instance is tried first, which avoids a database round trip. The key
				// is built from the single primary-key value, TypeEnumID.
				DiscoveryDb.Entities.TypeEnum tmpEntity = EntityManager.LocateEntity<DiscoveryDb.Entities.TypeEnum>(EntityLocator.ConstructKeyFromPkItems(typeof(DiscoveryDb.Entities.TypeEnum), pkItems), DataRepository.Provider.EnableEntityTracking);
				if (tmpEntity != null)
				{
					entity.TypeEnumIDSource = tmpEntity;
				}
				else
				{
					entity.TypeEnumIDSource = DataRepository.TypeEnumProvider.GetByTypeEnumID(transactionManager, entity.TypeEnumID);
				}
				// Deep load the related type enum
				if (deep && entity.TypeEnumIDSource != null)
				{
					// SkipChildren is set around the nested call so that the parent's deep load
					// does not recurse back into its own child collections. It is reset afterwards
					// so the collection loads below still run.
					innerList.SkipChildren = true;
					DataRepository.TypeEnumProvider.DeepLoad(transactionManager, entity.TypeEnumIDSource, deep, deepLoadType, childTypes, innerList);
					innerList.SkipChildren = false;
				}
			}
			#endregion TypeEnum
			#region ModelCapabilityDataXferCollection
			// Child collections are queued here and deep-loaded only after every collection on
			// this entity has been assigned. The dictionary key is the property name, so each
			// collection is queued at most once.
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();
			if (CanDeepLoad(entity, "List<ModelCapabilityDataXfer>|ModelCapabilityDataXferCollection", deepLoadType, innerList)) 
			{
				// The collection is always replaced with a fresh query result. Any unsaved items
				// in the existing collection are discarded.
				entity.ModelCapabilityDataXferCollection = DataRepository.ModelCapabilityDataXferProvider.GetByModelCapabilityID(transactionManager, entity.ModelCapabilityID);

				// Empty collections are not queued, so no nested deep load runs for them.
				if (deep && entity.ModelCapabilityDataXferCollection.Count > 0)
				{
					deepHandles.Add("ModelCapabilityDataXferCollection",
						new KeyValuePair<Delegate, object>((DeepLoadHandle< ModelCapabilityDataXfer >) DataRepository.ModelCapabilityDataXferProvider.DeepLoad,
						new object[] { transactionManager, entity.ModelCapabilityDataXferCollection, deep, deepLoadType, childTypes, innerList }
					));
				}
			}			
			#endregion
			
			foreach (KeyValuePair<Delegate, object> pair in deepHandles.Values)
			{
				// Each handle is invoked late-bound with its stored argument array. That array
				// must match the DeepLoad signature in both order and types, or DynamicInvoke
				// throws at run time.
				pair.Key.DynamicInvoke(pair.Value as object[]);							
			}
			deepHandles = null;
		}
		#endregion 
		
		#region DeepSave Methods

		/// <summary>
		/// Deep Save the entire object graph of the Obrefen.CWW.DiscoveryDb.Entities.ModelCapability object with criteria based of the child 
		/// Property collection names in ModelCapabilityChildEntityTypes.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">Obrefen.CWW.DiscoveryDb.Entities.ModelCapability instance.</param>
		/// <param name="deepSaveType">Obrefen.CWW.DiscoveryDb.Entities.DeepSaveType Enumeration.</param>
		/// <param name="childTypes">Obrefen.CWW.DiscoveryDb.Entities.ModelCapabilityChildEntityTypes List.</param>
		/// <param name="innerList">Obrefen.CWW.DiscoveryDb.Entities.DeepSession for internal use</param>
		/// <returns>Success Flag</returns>
		internal override bool DeepSave(TransactionManager transactionManager, DiscoveryDb.Entities.ModelCapability entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity returns false and saves nothing. This differs from DeepLoad, which
			// returns silently without a result.
			if (entity == null)
			{
				return false;
			}
			
			#region TypeEnum
			if (CanDeepSave(entity, "TypeEnum|TypeEnumIDSource", deepSaveType, innerList))
			{
				if (entity.TypeEnumIDSource != null)
				{
					// The parent type enum is saved before the entity itself. Its key, which may
					// only be assigned by that save, can then be copied into TypeEnumID before the
					// entity row is written.
					DataRepository.TypeEnumProvider.Save(transactionManager, entity.TypeEnumIDSource);
					entity.TypeEnumID = entity.TypeEnumIDSource.TypeEnumID;
				}
			}			
			#endregion TypeEnum
	
			// Save primary entity
			if (entity.EntityState != EntityState.Deleted)
				Save(transactionManager, entity);

			Dictionary<Delegate, object> deepHandles = new Dictionary<Delegate, object>();

			#region ModelCapabilityDataXferCollection
			// The collection itself is passed to CanDeepSave, while DeepLoad passes the entity.
			// The check uses the same property-name string.
			if (CanDeepSave(entity.ModelCapabilityDataXferCollection, "List<ModelCapabilityDataXfer>|ModelCapabilityDataXferCollection", deepSaveType, innerList))
			{
				foreach (ModelCapabilityDataXfer child in entity.ModelCapabilityDataXferCollection)
				{
					// A child that points at its own source entity keeps that entity's id.
					// Otherwise it is reparented to the entity being saved.
					if (child.ModelCapabilityIDSource != null)
					{
						child.ModelCapabilityID = child.ModelCapabilityIDSource.ModelCapabilityID;
					}
					else
					{
						child.ModelCapabilityID = entity.ModelCapabilityID;
					}

				}
				// The save also runs when the collection is empty but items were deleted from it,
				// so that those deletions reach the database.
				if (entity.ModelCapabilityDataXferCollection.Count > 0 || entity.ModelCapabilityDataXferCollection.DeletedItems.Count > 0)
				{
					// The children are saved here before their queued deep save runs. Their own
					// keys are then in place for anything that deep save writes beneath them.
					DataRepository.ModelCapabilityDataXferProvider.Save(transactionManager, entity.ModelCapabilityDataXferCollection);
					deepHandles.Add(
						(DeepSaveHandle<ModelCapabilityDataXfer>) DataRepository.ModelCapabilityDataXferProvider.DeepSave,
						new object[] { transactionManager, entity.ModelCapabilityDataXferCollection, deepSaveType, childTypes, innerList }
					);
				}
			}
			#endregion 

			// Every DeepSave call runs after all the direct saves above. The DeepSaveHandle
			// argument array must match that signature, or DynamicInvoke throws.
			foreach (KeyValuePair<Delegate, object> pair in deepHandles)
			{
				pair.Key.DynamicInvoke(pair.Value as object[]);							
			}
			deepHandles = null;     
			if (entity.EntityState == EntityState.Deleted)
				Save(transactionManager, entity);
			
			// True is returned once the handles have run. The results of the Save calls and of the
			// queued deep saves are not inspected.
			return true;
		}
		#endregion
  
	}
} // end namespace
