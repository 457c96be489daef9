using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Text;
using System.Timers;
using System.Xml.Serialization;

using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;

namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="ModelCapabilityDataXferProviderBase"/> implementation.
	/// It exposes predefined Data Access Methods for the <see cref="ModelCapabilityDataXfer"/> object.
	///</summary>
	public abstract class ModelCapabilityDataXferProviderBaseCore : EntityProviderBase<Obrefen.CWW.DiscoveryDb.Entities.ModelCapabilityDataXfer, Obrefen.CWW.DiscoveryDb.Entities.ModelCapabilityDataXferKey>
	{
		#region Custom Methods

		///<summary>
		///	Gets ModelCapabilityDataXfer objects from the datasource by MODELID in the ModelCapabilityXref table. 
		///</summary>
		/// <remarks>
		///		This will load a <see cref="TList`1"/> of type <see cref="ModelCapabilityDataXfer"/>. 
		/// </remarks>
		/// <param name="modelID"></param>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of ModelCapabilityDataXfer objects.</returns>
		public abstract Obrefen.CWW.DiscoveryDb.Entities.TList<ModelCapabilityDataXfer> GetByModelIDFromModelCapabilityXref(TransactionManager transactionManager, System.Int32 modelID, int start, int pageLength, out int count);
		 
		///<summary>
		///	Deletes a row from the DataSource.
		///</summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="modelCapabilityDataXferID">. Primary Key.</param>		
		/// <returns>Returns true if operation suceeded.</returns>
		public abstract bool Delete(TransactionManager transactionManager, System.Int32 modelCapabilityDataXferID);
		
		///<summary>
		///	Gets rows from the datasource based on the MODELCAPABILITYID index.
		///</summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="modelCapabilityID"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of ModelCapabilityDataXfer objects.</returns>
		public abstract Obrefen.CWW.DiscoveryDb.Entities.TList<ModelCapabilityDataXfer> GetByModelCapabilityID(TransactionManager transactionManager, System.Int32 modelCapabilityID, int start, int pageLength, out int count);
		
		///<summary>
		///	Gets a row from the DataSource based on its primary key.
		///</summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="modelCapabilityDataXferID">. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public abstract Obrefen.CWW.DiscoveryDb.Entities.ModelCapabilityDataXfer GetByModelCapabilityDataXferID(TransactionManager transactionManager, System.Int32 modelCapabilityDataXferID, int start, int pageLength, out int count);
		#endregion
		
		#region Helper Functions

		///<summary>
		///	Gets ModelCapabilityDataXfer objects from the datasource by MODELID in the ModelCapabilityXref table.
		///</summary>
		/// <param name="modelID"></param>
		/// <returns>Returns a typed collection of ModelCapabilityDataXfer objects.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<ModelCapabilityDataXfer> GetByModelIDFromModelCapabilityXref(System.Int32 modelID)
		{
			int count = -1;
			// Passing start 0 and a page length of int.MaxValue returns every matching row. A null
			// transaction manager means the call runs outside any transaction.
			return GetByModelIDFromModelCapabilityXref(null, modelID, 0, int.MaxValue, out count);
		}
		
		///<summary>
		///	Gets ModelCapabilityDataXfer objects from the datasource by MODELID in the ModelCapabilityXref table.
		///</summary>
		/// <param name="modelID"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of ModelCapabilityDataXfer objects.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<ModelCapabilityDataXfer> GetByModelIDFromModelCapabilityXref(System.Int32 modelID, int start, int pageLength)
		{
			int count = -1;
			return GetByModelIDFromModelCapabilityXref(null, modelID, start, pageLength, out count);
		}
		
		///<summary>
		///	Gets ModelCapabilityDataXfer objects from the datasource by MODELID in the ModelCapabilityXref table.
		///</summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="modelID"></param>
		/// <returns>Returns a typed collection of ModelCapabilityDataXfer objects.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<ModelCapabilityDataXfer> GetByModelIDFromModelCapabilityXref(TransactionManager transactionManager, System.Int32 modelID)
		{
			int count = -1;
			return GetByModelIDFromModelCapabilityXref(transactionManager, modelID, 0, int.MaxValue, out count);
		}
		
		///<summary>
		///	Gets ModelCapabilityDataXfer objects from the datasource by MODELID in the ModelCapabilityXref table.
		///</summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="modelID"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of ModelCapabilityDataXfer objects.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<ModelCapabilityDataXfer> GetByModelIDFromModelCapabilityXref(TransactionManager transactionManager, System.Int32 modelID, int start, int pageLength)
		{
			int count = -1;
			return GetByModelIDFromModelCapabilityXref(transactionManager, modelID, start, pageLength, out count);
		}

		///<summary>
		///	Gets ModelCapabilityDataXfer objects from the datasource by MODELID in the ModelCapabilityXref table.
		///</summary>
		/// <param name="modelID"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of ModelCapabilityDataXfer objects.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<ModelCapabilityDataXfer> GetByModelIDFromModelCapabilityXref(System.Int32 modelID, int start, int pageLength, out int count)
		{
			return GetByModelIDFromModelCapabilityXref(null, modelID, start, pageLength, out count);
		}

		
		///<summary>
		///	Deletes a row from the DataSource.
		///</summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.ModelCapabilityDataXferKey key)
		{
			// Deleting by key only forwards the key's single ID column.
			return Delete(transactionManager, key.ModelCapabilityDataXferID);
		}
		
		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <param name="modelCapabilityDataXferID">. Primary Key.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public bool Delete(System.Int32 modelCapabilityDataXferID)
		{
			return Delete(null, modelCapabilityDataXferID);
		}
		
		///<summary>
		///	Gets rows from the datasource based on the MODELCAPABILITYID index.
		///</summary>
		/// <param name="modelCapabilityID"></param>
		/// <returns>Returns a typed collection of ModelCapabilityDataXfer objects.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<ModelCapabilityDataXfer> GetByModelCapabilityID(System.Int32 modelCapabilityID)
		{
			int count = -1;
			return GetByModelCapabilityID(modelCapabilityID, 0, int.MaxValue, out count);
		}
		
		///<summary>
		///	Gets rows from the datasource based on the MODELCAPABILITYID index.
		///</summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="modelCapabilityID"></param>
		/// <returns>Returns a typed collection of ModelCapabilityDataXfer objects.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<ModelCapabilityDataXfer> GetByModelCapabilityID(TransactionManager transactionManager, System.Int32 modelCapabilityID)
		{
			int count = -1;
			return GetByModelCapabilityID(transactionManager, modelCapabilityID, 0, int.MaxValue, out count);
		}
		
		///<summary>
		///	Gets rows from the datasource based on the MODELCAPABILITYID index.
		///</summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="modelCapabilityID"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of ModelCapabilityDataXfer objects.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<ModelCapabilityDataXfer> GetByModelCapabilityID(TransactionManager transactionManager, System.Int32 modelCapabilityID, int start, int pageLength)
		{
			int count = -1;
			return GetByModelCapabilityID(transactionManager, modelCapabilityID, start, pageLength, out count);
		}

		///<summary>
		///	Gets rows from the datasource based on the MODELCAPABILITYID index.
		///</summary>
		/// <param name="modelCapabilityID"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of ModelCapabilityDataXfer objects.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<ModelCapabilityDataXfer> GetByModelCapabilityID(System.Int32 modelCapabilityID, int start, int pageLength)
		{
			int count =  -1;
			return GetByModelCapabilityID(null, modelCapabilityID, start, pageLength, out count);
		}
		
		///<summary>
		///	Gets rows from the datasource based on the MODELCAPABILITYID index. 
		///</summary>
		/// <remarks>
		///		This will return a <see cref="TList`1"/> of type <see cref="Entities.ModelCapabilityDataXfer"/> instances. 
		/// </remarks>
		/// <param name="modelCapabilityID"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of ModelCapabilityDataXfer objects.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<ModelCapabilityDataXfer> GetByModelCapabilityID(System.Int32 modelCapabilityID, int start, int pageLength, out int count)
		{
			return GetByModelCapabilityID(null, modelCapabilityID, start, pageLength, out count);
		}

        /// <summary>
        /// 	Gets a row from the DataSource based on its primary key.
        /// </summary>
        /// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
        /// <param name="key">The unique identifier of the row to retrieve.</param>
        /// <param name="start">Row number at which to start reading.</param>
        /// <param name="pageLength">Number of rows to return.</param>
        /// <returns>Returns an instance of the Entity class.</returns>
		public override ModelCapabilityDataXfer Get(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.ModelCapabilityDataXferKey key, int start, int pageLength)
		{
			// The count from the lookup by ID is discarded here.
			return GetByModelCapabilityDataXferID(transactionManager, key.ModelCapabilityDataXferID, start, pageLength);
		}
		
		///<summary>
		///	Gets a row from the DataSource based on its primary key.
		///</summary>
		/// <param name="modelCapabilityDataXferID">. Primary Key.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.ModelCapabilityDataXfer GetByModelCapabilityDataXferID(System.Int32 modelCapabilityDataXferID)
		{
			int count = -1;
			return GetByModelCapabilityDataXferID(null, modelCapabilityDataXferID, 0, int.MaxValue, out count);
		}
		
		///<summary>
		///	Gets a row from the DataSource based on its primary key.
		///</summary>
		/// <param name="modelCapabilityDataXferID">. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.ModelCapabilityDataXfer GetByModelCapabilityDataXferID(System.Int32 modelCapabilityDataXferID, int start, int pageLength)
		{
			int count = -1;
			return GetByModelCapabilityDataXferID(null, modelCapabilityDataXferID, start, pageLength, out count);
		}
		
		///<summary>
		///	Gets a row from the DataSource based on its primary key.
		///</summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="modelCapabilityDataXferID">. Primary Key.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.ModelCapabilityDataXfer GetByModelCapabilityDataXferID(TransactionManager transactionManager, System.Int32 modelCapabilityDataXferID)
		{
			int count = -1;
			return GetByModelCapabilityDataXferID(transactionManager, modelCapabilityDataXferID, 0, int.MaxValue, out count);
		}
		
		///<summary>
		///	Gets a row from the DataSource based on its primary key.
		///</summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="modelCapabilityDataXferID">. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.ModelCapabilityDataXfer GetByModelCapabilityDataXferID(TransactionManager transactionManager, System.Int32 modelCapabilityDataXferID, int start, int pageLength)
		{
			int count = -1;
			return GetByModelCapabilityDataXferID(transactionManager, modelCapabilityDataXferID, start, pageLength, out count);
		}

		///<summary>
		///	Gets a row from the DataSource based on its primary key.
		///</summary>
		/// <param name="modelCapabilityDataXferID">. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.ModelCapabilityDataXfer GetByModelCapabilityDataXferID(System.Int32 modelCapabilityDataXferID, int start, int pageLength, out int count)
		{
			return GetByModelCapabilityDataXferID(null, modelCapabilityDataXferID, start, pageLength, out count);
		}
		
		#endregion
		
		#region Fill Methods
		
		///<summary>
		/// Fill a TList&lt;ModelCapabilityDataXfer&gt; From a DataReader.
		///</summary>
		/// <param name="reader">DataReader to read from.</param>
		/// <param name="rows">The collection to fill.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns the filled collection.</returns>
		public static TList<ModelCapabilityDataXfer> Fill(IDataReader reader, TList<ModelCapabilityDataXfer> rows, int start, int pageLength)
		{
			// advance to the starting row
			for (int i = 0; i < start; i++)
			{
				// The reader has no seek, so skipping rows means reading them one by one. If there
				// are fewer than start rows, this returns the collection with nothing added.
				if (!reader.Read())
					return rows; // not enough rows, just return
			}
			// When pageLength is int.MaxValue, as the helpers pass, this reads until the reader
			// runs out.
			for (int i = 0; i < pageLength; i++)
			{
				if (!reader.Read())
					break; // we are done
				string key = null;
				
				ModelCapabilityDataXfer c = null;
				if (DataRepository.Provider.UseEntityFactory)
				{
					// The tracking key is the type name plus "|" plus the primary key. For
					// example, ID 42 gives "ModelCapabilityDataXfer|42". A DBNull ID maps to 0, so
					// every such row shares one tracked instance.
					key = new System.Text.StringBuilder("ModelCapabilityDataXfer")
					.Append("|").Append((reader.IsDBNull(reader.GetOrdinal("ModelCapabilityDataXferID")))? 0 : (System.Int32)reader["ModelCapabilityDataXferID"]).ToString();
					c = EntityManager.LocateOrCreate<ModelCapabilityDataXfer>(
					key.ToString(), // EntityTrackingKey
					"ModelCapabilityDataXfer",	//Creational Type
					DataRepository.Provider.EntityCreationalFactoryType,	// Factory used to create entity 
					DataRepository.Provider.EnableEntityTracking); 					
				}
				else
				{
					c = new ModelCapabilityDataXfer();
				}
				
				// Entity tracking can hand back an instance that is already in memory. Its fields
				// are overwritten here only when tracking is off, when the entity is new (Added),
				// or when the load policy allows it: PreserveChanges overwrites only Unchanged
				// entities, and DiscardChanges overwrites Unchanged or Changed ones. Any other
				// tracked entity is added to the result as it stands, so its edits in memory are
				// not lost.
				if (!DataRepository.Provider.EnableEntityTracking || c.EntityState == EntityState.Added || 
					DataRepository.Provider.EnableEntityTracking && (DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged ||
					DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.DiscardChanges && (c.EntityState == EntityState.Unchanged || c.EntityState == EntityState.Changed)))
				{
					// Entity events stay suppressed while the columns are copied in, so loading
					// does not raise change notifications. AcceptChanges then marks the entity
					// Unchanged, so the values just read are not treated as edits waiting to be
					// saved.
					c.SuppressEntityEvents = true;
					// The ID and ModelCapabilityID are cast without a DBNull check, so a null in
					// either column throws InvalidCastException. Operation and SNMPOperation allow
					// nulls.
					c.ModelCapabilityDataXferID = (System.Int32)reader["ModelCapabilityDataXferID"];
					c.ModelCapabilityID = (System.Int32)reader["ModelCapabilityID"];
					c.Operation = (reader.IsDBNull(reader.GetOrdinal("Operation")))?null:(System.String)reader["Operation"];
					c.SNMPOperation = (reader.IsDBNull(reader.GetOrdinal("SNMPOperation")))?null:(System.String)reader["SNMPOperation"];
					// When the entity factory is off, this is null, so entities built that way
					// carry no tracking key.
					c.EntityTrackingKey = key;
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}
				// Each entity is added even when the guard above skipped the refresh, so every row
				// read still yields one result.
				rows.Add(c);
			}
			return rows;
		}
		
		/// <summary>
		/// Refreshes the <see cref="Entities.ModelCapabilityDataXfer"/> object from the <see cref="IDataReader"/>.
		/// </summary>
		/// <param name="reader">The <see cref="IDataReader"/> to read from.</param>
		/// <param name="entity">The <see cref="Entities.ModelCapabilityDataXfer"/> object to refresh.</param>
		public static void RefreshEntity(IDataReader reader, Entities.ModelCapabilityDataXfer entity)
		{
			// Only the current next row is read. If the reader is empty, the entity is left
			// untouched.
			if (!reader.Read())
				return;
			
			entity.ModelCapabilityDataXferID = (System.Int32)reader["ModelCapabilityDataXferID"];
			entity.ModelCapabilityID = (System.Int32)reader["ModelCapabilityID"];
			entity.Operation = (reader.IsDBNull(reader.GetOrdinal("Operation")))?null:(System.String)reader["Operation"];
			entity.SNMPOperation = (reader.IsDBNull(reader.GetOrdinal("SNMPOperation")))?null:(System.String)reader["SNMPOperation"];
			entity.AcceptChanges();
		}
		
		/// <summary>
		/// Refreshes the <see cref="Entities.ModelCapabilityDataXfer"/> object from the <see cref="DataSet"/>.
		/// </summary>
		/// <param name="dataSet">The <see cref="DataSet"/> to read from.</param>
		/// <param name="entity">The <see cref="Entities.ModelCapabilityDataXfer"/> object.</param>
		public static void RefreshEntity(DataSet dataSet, Entities.ModelCapabilityDataXfer entity)
		{
			// Reads only the first row of the first table. An empty DataSet makes this throw
			// rather than return.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			entity.ModelCapabilityDataXferID = (System.Int32)dataRow["ModelCapabilityDataXferID"];
			entity.ModelCapabilityID = (System.Int32)dataRow["ModelCapabilityID"];
			entity.Operation = Convert.IsDBNull(dataRow["Operation"]) ? null : (System.String)dataRow["Operation"];
			entity.SNMPOperation = Convert.IsDBNull(dataRow["SNMPOperation"]) ? null : (System.String)dataRow["SNMPOperation"];
			entity.AcceptChanges();
		}
		#endregion 
		
		#region DeepLoad Methods
		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType" />.
		/// </summary>
		/// <remarks>
		/// Use this method to load the child properties in this object that are exposed by 
		/// public properties that are collections (i.e. TList&lt;type&gt; or VList&lt;type&gt;).
		/// </remarks>
		/// <param name="entity">The <see cref="ModelCapabilityDataXfer"/> object to load. <see cref="ModelCapabilityDataXfer"/> object must exist in the database.</param>
		/// <param name="deep">Boolean. True to DeepLoad nested objects 1 level deep.</param>
		/// <param name="deepLoadType">Type of deep load method to use.</param>
		/// <param name="childTypes">Type of child property to include when loading this object.
		/// Passing in an empty list will cause deep load to not include any child objects.</param>
		/// <param name="innerList">Collection of child types for type-based load.</param>
		internal override void DeepLoad(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.ModelCapabilityDataXfer entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{			
			// A null entity is ignored and nothing is loaded.
			if (entity == null)
				return;
				
			#region ModelCapabilityIDSource	
			// The parent capability is loaded only when it is not already set, so a source that
			// was assigned earlier is never replaced.
			if (CanDeepLoad(entity, "ModelCapability|ModelCapabilityIDSource", deepLoadType, innerList) 
				&& entity.ModelCapabilityIDSource == null)
			{
				object[] pkItems = new object[1];
				pkItems[0] = entity.ModelCapabilityID;
				// A tracked ModelCapability is reused before the database is asked, so both
				// references point to one instance.
				Obrefen.CWW.DiscoveryDb.Entities.ModelCapability tmpEntity = EntityManager.LocateEntity<ModelCapability>(EntityLocator.ConstructKeyFromPkItems(typeof(ModelCapability), pkItems), DataRepository.Provider.EnableEntityTracking);
				
				// Deep load child property
				// Only load if the property wasn't already loaded
				if (tmpEntity != null)
				{
					entity.ModelCapabilityIDSource = tmpEntity;
				}
				else
				{
					entity.ModelCapabilityIDSource = DataRepository.ModelCapabilityProvider.GetByModelCapabilityID(transactionManager, entity.ModelCapabilityID);
				}
				
				if (deep && entity.ModelCapabilityIDSource != null)
				{
					// SkipChildren is set only for the length of this nested call, which limits
					// how far the parent's deep load spreads. It is reset afterwards so that the
					// child collections below load normally.
					innerList.SkipChildren = true;
					DataRepository.ModelCapabilityProvider.DeepLoad(transactionManager, entity.ModelCapabilityIDSource, deep, deepLoadType, childTypes, innerList);
					innerList.SkipChildren = false;
				}
			}
			#endregion ModelCapabilityIDSource
			
			// Child deep loads are queued here and run only after all the collections have been
			// assigned, so each nested load sees the collections fully filled in.
			Dictionary<string, KeyValuePair<System.Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<System.Delegate, object>>();
			
			//Relationship Entities
			
			#region ModelCapabilityXrefCollection
			// RelationshipType.OneToMany
			if (CanDeepLoad(entity, "List<ModelCapabilityXref>|ModelCapabilityXrefCollection", deepLoadType, innerList))
			{
				entity.ModelCapabilityXrefCollection = DataRepository.ModelCapabilityXrefProvider.GetByModelCapabilityDataXferID(transactionManager, entity.ModelCapabilityDataXferID);

				// This assumes the provider never returns null, since Count is read directly.
				// Empty collections are not queued.
				if (deep && entity.ModelCapabilityXrefCollection.Count > 0)
				{
					deepHandles.Add("ModelCapabilityXrefCollection", new KeyValuePair<System.Delegate, object>((DeepLoadHandle< ModelCapabilityXref >) DataRepository.ModelCapabilityXrefProvider.DeepLoad,	new object[] { transactionManager, entity.ModelCapabilityXrefCollection, deep, deepLoadType, childTypes, innerList}));				
				}
			}
			#endregion 
			
			#region ModelCollection_From_ModelCapabilityXref
			// RelationshipType.ManyToMany
			if (CanDeepLoad(entity, "List<Model>|ModelCollection_From_ModelCapabilityXref", deepLoadType, innerList))
			{
				entity.ModelCollection_From_ModelCapabilityXref = DataRepository.ModelProvider.GetByModelCapabilityDataXferIDFromModelCapabilityXref(transactionManager, entity.ModelCapabilityDataXferID);

				// This branch tests for null instead of Count, so an empty model collection is
				// still queued for a deep load.
				if (deep && entity.ModelCollection_From_ModelCapabilityXref != null)
				{
					deepHandles.Add("ModelCollection_From_ModelCapabilityXref", new KeyValuePair<System.Delegate, object>((DeepLoadHandle< Model >) DataRepository.ModelProvider.DeepLoad,	new object[] { transactionManager, entity.ModelCollection_From_ModelCapabilityXref, deep, deepLoadType, childTypes, innerList }	));				
				}
			}
			#endregion 
			
			#region ModelCapabilityDataCollection
			// RelationshipType.OneToMany
			if (CanDeepLoad(entity, "List<ModelCapabilityData>|ModelCapabilityDataCollection", deepLoadType, innerList))
			{
				entity.ModelCapabilityDataCollection = DataRepository.ModelCapabilityDataProvider.GetByModelCapabilityDataXferID(transactionManager, entity.ModelCapabilityDataXferID);

				if (deep && entity.ModelCapabilityDataCollection.Count > 0)
				{
					deepHandles.Add("ModelCapabilityDataCollection", new KeyValuePair<System.Delegate, object>((DeepLoadHandle< ModelCapabilityData >) DataRepository.ModelCapabilityDataProvider.DeepLoad,	new object[] { transactionManager, entity.ModelCapabilityDataCollection, deep, deepLoadType, childTypes, innerList}));				
				}
			}
			#endregion 
			
			
			// call the deep load methods
			foreach (KeyValuePair<System.Delegate, object> pair in deepHandles.Values)
			{
				// Each queued argument array must match the delegate's parameter order exactly,
				// because DynamicInvoke binds by position.
				pair.Key.DynamicInvoke(pair.Value as object[]);		
			}
			deepHandles = null;
		}
		#endregion 
		
		#region DeepSave Methods

		/// <summary>
		/// Deep Save the <see cref="IEntity"/> object and all of its Entity  
		/// properties domain hierarchy N Levels Deep using a <see cref="DeepLoadType" />.
		/// </summary>
		/// <param name="entity">The <see cref="ModelCapabilityDataXfer"/> object to save.</param>
		/// <param name="deepSaveType">Type of deep load method to use.</param>
		/// <param name="childTypes">Type of properties to include when cascade saving.</param>
		/// <param name="innerList">Collection of child types for type-based save.</param>
		/// <returns>Returns true if successful.</returns>
		internal override bool DeepSave(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.ModelCapabilityDataXfer entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity yields false, and nothing is saved.
			if (entity == null)
				return false;

			#region ModelCapabilityIDSource
			// Save ModelCapabilityIDSource using cascading saves
			if(CanDeepSave(entity, "ModelCapability|ModelCapabilityIDSource", deepSaveType, innerList) 
				&& entity.ModelCapabilityIDSource != null)
			{
				// The parent is saved first, so that a newly inserted capability's generated ID
				// can be copied into the foreign key before the root row is written.
				DataRepository.ModelCapabilityProvider.Save(transactionManager, entity.ModelCapabilityIDSource);
				entity.ModelCapabilityID = entity.ModelCapabilityIDSource.ModelCapabilityID;
			}
			#endregion 
			
			// Save root entity through provider
			if (entity.EntityState != EntityState.Deleted)
				this.Save(transactionManager, entity);
			
			// handle call the deep save methods
			Dictionary<System.Delegate, object> deepHandlesLocal = new Dictionary<System.Delegate, object>();

			//  Relationship Entities
			
			#region ModelCollection_From_ModelCapabilityXref
			if (CanDeepSave(entity.ModelCollection_From_ModelCapabilityXref, "List<Model>|ModelCollection_From_ModelCapabilityXref", deepSaveType, innerList))
			{
				// Cascade Save 'Model: base.ModelCollection_From_ModelCapabilityXref'
				if(entity.ModelCollection_From_ModelCapabilityXref.Count > 0 || entity.ModelCollection_From_ModelCapabilityXref.DeletedItems.Count > 0)
				{
					DataRepository.ModelProvider.Save(transactionManager, entity.ModelCollection_From_ModelCapabilityXref);
				
					// Each delegate is used as a dictionary key, and every delegate is a new
					// instance, so adding one cannot collide. Nested deep saves run only after all
					// the direct collection saves have finished.
					deepHandlesLocal.Add(new DeepSaveHandle< Model >(DataRepository.ModelProvider.DeepSave),
												new object[] { transactionManager, entity.ModelCollection_From_ModelCapabilityXref, deepSaveType, childTypes, innerList });
				}
			}
			#endregion 

			#region ModelCapabilityXrefCollection
			if (CanDeepSave(entity.ModelCapabilityXrefCollection, "List<ModelCapabilityXref>|ModelCapabilityXrefCollection", deepSaveType, innerList))
			{
				// Update each child's foreign keys
				foreach (ModelCapabilityXref child in entity.ModelCapabilityXrefCollection)			
				{				
					// A child's own source reference wins over the root's ID. Otherwise the child
					// is linked to this root.
					if(child.ModelCapabilityDataXferIDSource != null)
					{
						child.ModelCapabilityDataXferID = child.ModelCapabilityDataXferIDSource.ModelCapabilityDataXferID;
					}
					else
					{
						child.ModelCapabilityDataXferID = entity.ModelCapabilityDataXferID;
					}
	
					// ModelID is only refreshed from its source object. If there is no source, the
					// value the child already holds is kept.
					if(child.ModelIDSource != null)
					{
						child.ModelID = child.ModelIDSource.ModelID;
					}
	
				}

				// A collection is saved when it has live items or pending deletions, so removals
				// still reach the database when the list is empty.
				if(entity.ModelCapabilityXrefCollection.Count > 0 || entity.ModelCapabilityXrefCollection.DeletedItems.Count > 0)
				{
				  DataRepository.ModelCapabilityXrefProvider.Save(transactionManager, entity.ModelCapabilityXrefCollection);
				  
				  deepHandlesLocal.Add(new DeepSaveHandle< ModelCapabilityXref >(DataRepository.ModelCapabilityXrefProvider.DeepSave),
					new object[] { transactionManager, entity.ModelCapabilityXrefCollection, deepSaveType, childTypes, innerList });
				}
			}    			
			#endregion 
	
			#region ModelCapabilityDataCollection
			if (CanDeepSave(entity.ModelCapabilityDataCollection, "List<ModelCapabilityData>|ModelCapabilityDataCollection", deepSaveType, innerList))
			{
				// Update each child's foreign keys
				foreach (ModelCapabilityData child in entity.ModelCapabilityDataCollection)			
				{				
					if(child.ModelCapabilityDataXferIDSource != null)
					{
						child.ModelCapabilityDataXferID = child.ModelCapabilityDataXferIDSource.ModelCapabilityDataXferID;
					}
					else
					{
						child.ModelCapabilityDataXferID = entity.ModelCapabilityDataXferID;
					}
				}
				if(entity.ModelCapabilityDataCollection.Count > 0 || entity.ModelCapabilityDataCollection.DeletedItems.Count > 0)
				{
				  DataRepository.ModelCapabilityDataProvider.Save(transactionManager, entity.ModelCapabilityDataCollection);
				  
				  deepHandlesLocal.Add(new DeepSaveHandle< ModelCapabilityData >(DataRepository.ModelCapabilityDataProvider.DeepSave),
					new object[] { transactionManager, entity.ModelCapabilityDataCollection, deepSaveType, childTypes, innerList });
				}
			}    			
			#endregion 

			// Call deep save method in all items placed in queue
			foreach (KeyValuePair<System.Delegate, object> pair in deepHandlesLocal)
			{
				// Nested deep saves run after every collection has been saved, so grandchildren
				// can take their keys from children that are already saved.
				pair.Key.DynamicInvoke(pair.Value as object[]);
			}
			
			deepHandlesLocal = null;
			if (entity.EntityState == EntityState.Deleted)
				this.Save(transactionManager, entity);
			// This returns true whenever the entity is not null. Failures show up as exceptions
			// from the providers, not as false.
			return true;
		}
		#endregion		
	} // end class
	
	#region ModelCapabilityDataXferFilterBuilder
	
	///<summary>
	///Class to aid in the creation of paramterized filters.
	///</summary>	
	[CLSCompliant(true)]
	public class ModelCapabilityDataXferFilterBuilder : SqlFilterBuilder<ModelCapabilityDataXferColumn>
	{
		#region Constructors
		///<summary>				
		///Create a new instance of the ModelCapabilityDataXferFilterBuilder class.
		///</summary>	
		public ModelCapabilityDataXferFilterBuilder() : base() { }

		///<summary>				
		///Create a new instance of the ModelCapabilityDataXferFilterBuilder class.
		///</summary>	
		///<param name="ignoreCase">Whether comparisons ignore case.</param>
		public ModelCapabilityDataXferFilterBuilder(bool ignoreCase) : base(ignoreCase) { }

		///<summary>				
		///Create a new instance of the ModelCapabilityDataXferFilterBuilder class.
		///</summary>	
		///<param name="ignoreCase">Whether comparisons ignore case.</param>
		///<param name="useAnd">Whether conditions are joined with AND.</param>
		public ModelCapabilityDataXferFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }

		#endregion Constructors
	}//End Class
	#endregion ModelCapabilityDataXferFilterBuilder

	#region ModelCapabilityDataXferParameterBuilder
	
	///<summary>
	///Class to aid in the creation of paramterized parameters.
	///</summary>	
	[CLSCompliant(true)]
	public class ModelCapabilityDataXferParameterBuilder : ParameterizedSqlFilterBuilder<ModelCapabilityDataXferColumn>
	{
		#region Constructors
		///<summary>				
		///Create a new instance of the ModelCapabilityDataXferParameterBuilder class.
		///</summary>	
		public ModelCapabilityDataXferParameterBuilder() : base() { }

		///<summary>				
		///Create a new instance of the ModelCapabilityDataXferParameterBuilder class.
		///</summary>	
		///<param name="ignoreCase">Whether comparisons ignore case.</param>
		public ModelCapabilityDataXferParameterBuilder(bool ignoreCase) : base(ignoreCase) { }

		///<summary>				
		///Create a new instance of the ModelCapabilityDataXferParameterBuilder class.
		///</summary>	
		///<param name="ignoreCase">Whether comparisons ignore case.</param>
		///<param name="useAnd">Whether conditions are joined with AND.</param>
		public ModelCapabilityDataXferParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }

		#endregion Constructors
	}//End Class
	#endregion ModelCapabilityDataXferParameterBuilder
	
} // end namespace
