#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Obrefen.CWW.DiscoveryDb.Entities;

#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{
    /// <summary>
    ///     Abstract base class for the ModelData, represents the Data Access Logic Tier
    /// </summary>
    public abstract class ModelCapabilityDataProviderBaseCore : EntityProviderBase<ModelCapabilityData,
        ModelCapabilityDataKey>
    {
        #region Abstract Methods

        /// <summary>
        /// 	Deletes the row that matches the specified primary key
        /// </summary>
        /// <param name="transactionManager"> A <see cref="TransactionManager"/> object. </param>
        /// <param name="key">The unique identifier of the row to delete.</param>
        /// <returns>Returns true if operation successful otherwise false.</returns>
        public override bool Delete(TransactionManager transactionManager, ModelCapabilityDataKey key)
        {
            // Unwraps the composite key to its single identity column and routes through the
            // abstract delete, so the key type and the int overload must stay in step.
            return Delete(transactionManager, key.ModelCapabilityDataID);
        }

        /// <summary>
        /// 	Deletes the row that matches the specified primary key
        /// </summary>
        /// <param name="modelCapabilityDataID">Identity.</param>
        /// <remarks>Deletes based on primary key(s).</remarks>
        /// <returns>Returns true if operation successful otherwise false.</returns>
        public bool Delete(int modelCapabilityDataID)
        {
            // A null transaction manager is passed so the concrete provider decides how to run the
            // delete without an outer transaction.
            return Delete(null, modelCapabilityDataID);
        }

        /// <summary>
        /// 	Deletes the row that matches the specified primary key.
        /// </summary>
        /// <remarks>Deletes based on primary key(s).</remarks>
        /// <param name="transactionManager"> A <see cref="TransactionManager"/> object. </param>
        /// <param name="modelCapabilityDataID">Identity.</param>
        /// <returns>Returns true if operation successful otherwise false.</returns>
        public abstract bool Delete(TransactionManager transactionManager, int modelCapabilityDataID);

        /// <summary>
        /// 	Gets rows from the datasource based on the ModelCapabilityDataXferID index key.
        /// </summary>
        /// <param name="modelCapabilityDataXferID">Identity.</param>
        /// <returns>Returns an instance of the <see cref="Entities.TList{ModelCapabilityData}"/> class.</returns>
        public TList<ModelCapabilityData> GetByModelCapabilityDataXferID(int? modelCapabilityDataXferID)
        {
            // The count result is discarded here; the initial -1 only satisfies definite
            // assignment before the out call overwrites it.
            int count = -1;
            // Start 0 with int.MaxValue as page length asks for every matching row, so callers of
            // this overload get no paging.
            return GetByModelCapabilityDataXferID(modelCapabilityDataXferID, 0, int.MaxValue, out count);
        }

        /// <summary>
        /// 	Gets rows from the datasource based on the ModelCapabilityDataXferID index key.
        /// </summary>
        /// <param name="transactionManager"> A <see cref="TransactionManager"/> object. </param>
        /// <param name="modelCapabilityDataXferID">Identity.</param>
        /// <returns>Returns an instance of the <see cref="Entities.TList{ModelCapabilityData}"/> class.</returns>
        public TList<ModelCapabilityData> GetByModelCapabilityDataXferID(TransactionManager transactionManager,
            int? modelCapabilityDataXferID)
        {
            int count = -1;
            // Same unpaged read as the overload without a transaction, but inside the caller's
            // transaction.
            return GetByModelCapabilityDataXferID(transactionManager, modelCapabilityDataXferID, 0, int.MaxValue,
                out count);
        }

        /// <summary>
        /// 	Gets rows from the datasource based on the ModelCapabilityDataXferID index key.
        /// </summary>
        /// <param name="transactionManager"> A <see cref="TransactionManager"/> object. </param>
        /// <param name="modelCapabilityDataXferID">Identity.</param>
        /// <param name="start">Row number at which to start reading.</param>
        /// <param name="pageLength">Number of rows to return.</param>
        /// <returns>Returns an instance of the <see cref="Entities.TList{ModelCapabilityData}"/> class.</returns>
        public TList<ModelCapabilityData> GetByModelCapabilityDataXferID(TransactionManager transactionManager,
            int? modelCapabilityDataXferID, int start, int pageLength)
        {
            int count = -1;
            // Forwards the page window unchanged; only the total count is dropped.
            return GetByModelCapabilityDataXferID(transactionManager, modelCapabilityDataXferID, start, pageLength,
                out count);
        }

        /// <summary>
        /// 	Gets rows from the datasource based on the ModelCapabilityDataXferID index key.
        /// </summary>
        /// <param name="modelCapabilityDataXferID">Identity.</param>
        /// <param name="start">Row number at which to start reading.</param>
        /// <param name="pageLength">Number of rows to return.</param>
        /// <returns>Returns an instance of the <see cref="Entities.TList{ModelCapabilityData}"/> class.</returns>
        public TList<ModelCapabilityData> GetByModelCapabilityDataXferID(int? modelCapabilityDataXferID, int start,
            int pageLength)
        {
            int count = -1;
            // Null transaction manager plus the caller's window; the total count is thrown away.
            return GetByModelCapabilityDataXferID(null, modelCapabilityDataXferID, start, pageLength, out count);
        }

        /// <summary>
        /// 	Gets rows from the datasource based on the ModelCapabilityDataXferID index key.
        /// </summary>
        /// <param name="modelCapabilityDataXferID">Identity.</param>
        /// <param name="start">Row number at which to start reading.</param>
        /// <param name="pageLength">Number of rows to return.</param>
        /// <param name="count">out parameter to get total records for query</param>
        /// <returns>Returns an instance of the <see cref="Entities.TList{ModelCapabilityData}"/> class.</returns>
        public TList<ModelCapabilityData> GetByModelCapabilityDataXferID(int? modelCapabilityDataXferID, int start,
            int pageLength, out int count)
        {
            // Keeps the total count for the caller, which is needed to work out how many pages
            // exist.
            return GetByModelCapabilityDataXferID(null, modelCapabilityDataXferID, start, pageLength, out count);
        }

        /// <summary>
        /// 	Gets rows from the datasource based on the ModelCapabilityDataXferID index key.
        /// </summary>
        /// <param name="transactionManager"> A <see cref="TransactionManager"/> object. </param>
        /// <param name="modelCapabilityDataXferID">Identity.</param>
        /// <param name="start">Row number at which to start reading.</param>
        /// <param name="pageLength">Number of rows to return.</param>
        /// <param name="count">out parameter to get total records for query</param>
        /// <returns>Returns an instance of the <see cref="Entities.TList{ModelCapabilityData}"/> class.</returns>
        public abstract TList<ModelCapabilityData> GetByModelCapabilityDataXferID(
            TransactionManager transactionManager, int? modelCapabilityDataXferID, int start, int pageLength,
            out int count);

        /// <summary>
        /// 	Gets row from the datasource using the primary key provided.
        /// </summary>
        /// <param name="transactionManager"> A <see cref="TransactionManager"/> object. </param>
        /// <param name="key">The unique identifier of the row to retrieve.</param>
        /// <param name="start">Row number at which to start reading.</param>
        /// <param name="pageLength">Number of rows to return.</param>
        /// <returns>Returns an instance of the entity.</returns>
        public override ModelCapabilityData Get(TransactionManager transactionManager, ModelCapabilityDataKey key,
            int start, int pageLength)
        {
            // The key's start and pageLength are passed through to a lookup that returns a single
            // entity, so for a unique ID anything other than start 0 can skip the only row.
            return GetByModelCapabilityDataID(transactionManager, key.ModelCapabilityDataID, start, pageLength);
        }

        /// <summary>
        /// 	Gets rows from the datasource based on the ModelCapabilityDataID index key.
        /// </summary>
        /// <param name="modelCapabilityDataID">Identity.</param>
        /// <returns>Returns an instance of the <see cref="ModelCapabilityData"/> class.</returns>
        public ModelCapabilityData GetByModelCapabilityDataID(int modelCapabilityDataID)
        {
            int count = -1;
            // Unpaged single-row lookup by identity with no outer transaction.
            return GetByModelCapabilityDataID(null, modelCapabilityDataID, 0, int.MaxValue, out count);
        }

        /// <summary>
        /// 	Gets rows from the datasource based on the ModelCapabilityDataID index key.
        /// </summary>
        /// <param name="modelCapabilityDataID">Identity.</param>
        /// <param name="start">Row number at which to start reading.</param>
        /// <param name="pageLength">Number of rows to return.</param>
        /// <returns>Returns an instance of the <see cref="ModelCapabilityData"/> class.</returns>
        public ModelCapabilityData GetByModelCapabilityDataID(int modelCapabilityDataID, int start, int pageLength)
        {
            int count = -1;
            // The window is honoured even though only one entity comes back; a start beyond 0 can
            // skip the matching row.
            return GetByModelCapabilityDataID(null, modelCapabilityDataID, start, pageLength, out count);
        }

        /// <summary>
        /// 	Gets rows from the datasource based on the ModelCapabilityDataID index key.
        /// </summary>
        /// <param name="transactionManager"> A <see cref="TransactionManager"/> object. </param>
        /// <param name="modelCapabilityDataID">Identity.</param>
        /// <returns>Returns an instance of the <see cref="ModelCapabilityData"/> class.</returns>
        public ModelCapabilityData GetByModelCapabilityDataID(TransactionManager transactionManager,
            int modelCapabilityDataID)
        {
            int count = -1;
            // Unpaged lookup within the caller's transaction.
            return GetByModelCapabilityDataID(transactionManager, modelCapabilityDataID, 0, int.MaxValue, out count);
        }

        /// <summary>
        /// 	Gets rows from the datasource based on the ModelCapabilityDataID index key.
        /// </summary>
        /// <param name="transactionManager"> A <see cref="TransactionManager"/> object. </param>
        /// <param name="modelCapabilityDataID">Identity.</param>
        /// <param name="start">Row number at which to start reading.</param>
        /// <param name="pageLength">Number of rows to return.</param>
        /// <returns>Returns an instance of the <see cref="ModelCapabilityData"/> class.</returns>
        public ModelCapabilityData GetByModelCapabilityDataID(TransactionManager transactionManager,
            int modelCapabilityDataID, int start, int pageLength)
        {
            int count = -1;
            // Drops the total count and keeps the caller's window and transaction.
            return GetByModelCapabilityDataID(transactionManager, modelCapabilityDataID, start, pageLength, out count);
        }

        /// <summary>
        /// 	Gets rows from the datasource based on the ModelCapabilityDataID index key.
        /// </summary>
        /// <param name="modelCapabilityDataID">Identity.</param>
        /// <param name="start">Row number at which to start reading.</param>
        /// <param name="pageLength">Number of rows to return.</param>
        /// <param name="count">out parameter to get total records for query</param>
        /// <returns>Returns an instance of the <see cref="ModelCapabilityData"/> class.</returns>
        public ModelCapabilityData GetByModelCapabilityDataID(int modelCapabilityDataID, int start, int pageLength,
            out int count)
        {
            // Null transaction manager; the count is handed back to the caller.
            return GetByModelCapabilityDataID(null, modelCapabilityDataID, start, pageLength, out count);
        }

        /// <summary>
        /// 	Gets rows from the datasource based on the ModelCapabilityDataID index key.
        /// </summary>
        /// <param name="transactionManager"> A <see cref="TransactionManager"/> object. </param>
        /// <param name="modelCapabilityDataID">Identity.</param>
        /// <param name="start">Row number at which to start reading.</param>
        /// <param name="pageLength">Number of rows to return.</param>
        /// <param name="count">out parameter to get total records for query</param>
        /// <returns>Returns an instance of the <see cref="ModelCapabilityData"/> class.</returns>
        public abstract ModelCapabilityData GetByModelCapabilityDataID(TransactionManager transactionManager,
            int modelCapabilityDataID, int start, int pageLength, out int count);

        #endregion

        #region Fill Methods

        /// <summary>
        /// 	Fill the IList
        /// </summary>
        /// <param name="reader">The reader.</param>
        /// <param name="rows">The list to fill.</param>
        /// <param name="start">Row number to start at.</param>
        /// <param name="pageLength">Number of rows.</param>
        /// <returns>Returns the TList</returns>
        public static TList<ModelCapabilityData> Fill(IDataReader reader, TList<ModelCapabilityData> rows, int start,
            int pageLength)
        {
            // advance to the starting row
            for (int i = 0; i < start; i++)
            {
                // Skipping is done by reading and discarding rows, so start is an offset into the
                // reader's result, e.g. start 20 with 25 rows leaves 5 to fill. If the reader runs
                // out first, the list comes back unchanged rather than empty, because rows may
                // already hold items from the caller.
                if (!reader.Read())
                    return rows; // not enough rows, just return
            }

            // At most pageLength rows are added; a zero or negative pageLength adds nothing.
            for (var i = 0; i < pageLength; i++)
            {
                if (!reader.Read())
                    break; // we are done

                // The key stays null when the entity factory is off, and that null is what gets
                // written to EntityTrackingKey below.
                string key = null;

                ModelCapabilityData c = null;
                // With the factory on, rows are resolved through the entity manager so the same
                // database row maps to one shared tracked instance.
                if (DataRepository.Provider.UseEntityFactory)
                {
                    // Builds the tracking key as type name, "|", and identity, e.g.
                    // "ModelCapabilityData|42". A null ID becomes 0, so any null-ID rows would
                    // share the key "ModelCapabilityData|0".
                    key =
                        new StringBuilder("ModelCapabilityData").Append("|")
                            .Append(
                                (reader.IsDBNull(reader.GetOrdinal(@"ModelCapabilityDataID"))
                                    ? 0
                                    : (int) reader[@"ModelCapabilityDataID"])).ToString();
                    // May return an existing tracked instance, in which case the state check below
                    // decides whether the row may overwrite it.
                    c = EntityManager.LocateOrCreate<ModelCapabilityData>(
                        key.ToString(),
                        @"ModelCapabilityData",
                        DataRepository.Provider.EntityCreationalFactoryType,
                        DataRepository.Provider.EnableEntityTracking);
                }
                else
                {
                    c = new ModelCapabilityData();
                }


                // Row values are copied only when this will not clobber local edits. This happens
                // when tracking is off or the entity is newly Added. Under PreserveChanges it also
                // happens for Unchanged instances, and under DiscardChanges for Unchanged or
                // Changed ones. Any other state keeps its in-memory values, but the instance is
                // still added to the list.
                if (!DataRepository.Provider.EnableEntityTracking ||
                    c.EntityState == EntityState.Added ||
                    (DataRepository.Provider.EnableEntityTracking &&
                     DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.PreserveChanges
                     && c.EntityState == EntityState.Unchanged) ||
                    (DataRepository.Provider.EnableEntityTracking &&
                     DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.DiscardChanges
                     && (c.EntityState == EntityState.Unchanged || c.EntityState == EntityState.Changed)))
                {
                    // Events are muted while fields are set so loading does not raise change
                    // notifications or mark the entity dirty.
                    c.SuppressEntityEvents = true;
                    // This cast throws if the column is DBNull, even though the tracking key above
                    // tolerated a null ID.
                    c.ModelCapabilityDataID = (int) reader[@"ModelCapabilityDataID"];
                    // Records the loaded ID as the original so later updates can find the row by
                    // the value it had in the database.
                    c.OriginalModelCapabilityDataID = c.ModelCapabilityDataID;
                    c.ModelCapabilityDataXferID = (reader.IsDBNull(reader.GetOrdinal(@"ModelCapabilityDataXferID")))
                        ? null
                        : (int?) reader[@"ModelCapabilityDataXferID"];
                    c.Value = (reader.IsDBNull(reader.GetOrdinal(@"Value")))
                        ? null
                        : (string) reader[@"Value"];
                    // Ties the instance to the key it was located under; this is null when the
                    // factory is off.
                    c.EntityTrackingKey = key;
                    // Marks the freshly loaded values as the baseline so the entity reads as
                    // Unchanged. This must come before events are re-enabled.
                    c.AcceptChanges();
                    c.SuppressEntityEvents = false;
                }

                // Added whether or not its fields were overwritten, so a preserved local instance
                // still appears in the result.
                rows.Add(c);
            }

            // The same list passed in is returned, appended to, not a new one.
            return rows;
        }

        /// <summary>
        /// Refreshes the <see cref="ModelCapabilityData"/> object from the <see cref="IDataReader"/>.
        /// </summary>
        /// <param name="reader">The <see cref="IDataReader"/> to read from.</param>
        /// <param name="entity">The <see cref="ModelCapabilityData"/> object to refresh.</param>
        public static void RefreshEntity(IDataReader reader, ModelCapabilityData entity)
        {
            // Only the first row is used; with no rows the entity is left exactly as it was.
            if (!reader.Read())
                return;

            // The ID and the original ID are both reset from the database, so a pending key change
            // is discarded.
            entity.ModelCapabilityDataID = (int) reader[@"ModelCapabilityDataID"];
            entity.OriginalModelCapabilityDataID = (int) reader[@"ModelCapabilityDataID"];
            entity.ModelCapabilityDataXferID = (reader.IsDBNull(reader.GetOrdinal(@"ModelCapabilityDataXferID")))
                ? null
                : (int?) reader[@"ModelCapabilityDataXferID"];
            entity.Value = (reader.IsDBNull(reader.GetOrdinal(@"Value")))
                ? null
                : (string) reader[@"Value"];
            // Unlike Fill, events are not suppressed here, so setters may raise notifications
            // before the state is accepted.
            entity.AcceptChanges();
        }

        /// <summary>
        /// Refreshes the <see cref="ModelCapabilityData"/> object from the <see cref="DataSet"/>.
        /// </summary>
        /// <param name="dataSet">The <see cref="DataSet"/> to read from.</param>
        /// <param name="entity">The <see cref="ModelCapabilityData"/> object.</param>
        public static void RefreshEntity(DataSet dataSet, ModelCapabilityData entity)
        {
            // Assumes at least one table with at least one row; an empty DataSet throws rather
            // than returning.
            DataRow dataRow = dataSet.Tables[0].Rows[0];

            entity.ModelCapabilityDataID = (int) dataRow[@"ModelCapabilityDataID"];
            entity.OriginalModelCapabilityDataID = (int) dataRow[@"ModelCapabilityDataID"];
            // DataRow holds nulls as DBNull.Value, hence Convert.IsDBNull rather than the reader's
            // ordinal check.
            entity.ModelCapabilityDataXferID = (Convert.IsDBNull(dataRow[@"ModelCapabilityDataXferID"]))
                ? null
                : (int?) dataRow[@"ModelCapabilityDataXferID"];
            entity.Value = (Convert.IsDBNull(dataRow[@"Value"]))
                ? null
                : (string) dataRow[@"Value"];
            // Resets the baseline to the values just read.
            entity.AcceptChanges();
        }

        #endregion

        #region DeepLoad Methods

        /// <summary>
        /// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
        /// property collections only N-Levels Deep based on the <see cref="DeepLoadType"/>.
        /// </summary>
        /// <remarks>
        /// Use this method to load the child property collections 1 level deeper for a list of <see cref="ModelCapabilityData"/>.
        /// This also loads each of the property collections for all the <see cref="ModelCapabilityData"/> objects one level deeper. 
        /// Which means if you load all the Order Details using the method, it also loads the set of child entities that
        /// it contains. 
        /// <para>Deep Loads only work one-level deep at a time, but with each Deep Loads of the children they themselves take on the 
        /// responsibility of loading their direct children one level deeper. Therefore the object graph can be loaded upto N-levels 
        /// deep by calling Deep Load successively on each of the property collection children.</para>
        /// 
        /// <para>
        /// The N-Levels are based on the <see cref="DeepLoadType"/> method that is passed into the 
        /// method. To specify specific child collection properties to deep load, pass
        /// DeepLoadType.IncludeChildren in which case the next parameter expects the Type[] array of specific child
        /// types you wish to include while loading. The Type Array can be of any length and must contain the 
        /// name of the property collections in the object you wish to load additionally.
        /// For  example if Order object has OrderLineItems property collection you wish to load then you pass 
        /// the Type[] { typeof(OrderLineItem) } as the next parameter.
        /// </para>
        /// <para>
        /// For each object it and it's children entities have been populated with, it's original state is set to match
        /// the loaded state from the database via <see cref="EntityBase.AcceptChanges"/>.
        /// </para>
        /// </remarks>
        /// <param name="transactionManager"> A <see cref="TransactionManager"/> object. </param>
        /// <param name="entity">ModelCapabilityData object for which to get the deep children.</param>
        /// <param name="deep">A <see cref="System.Boolean"/> to indicate whether to iterate deep or not through all child objects 
        /// and their child objects.</param>
        /// <param name="deepLoadType">See <see cref="DeepLoadType"/> for more details.</param>
        /// <param name="childTypes">Types of the child<!--Property Collections--> to load.</param>
        /// <param name="innerList">A collection of child types that cannot be Deep Saved.</param>
        internal override void DeepLoad(TransactionManager transactionManager, ModelCapabilityData entity, bool deep,
            DeepLoadType deepLoadType, Type[] childTypes, DeepSession innerList)
        {
            // A null entity is a no-op, which lets callers pass collections that may contain
            // nulls.
            if (entity == null)
                return;

            #region ModelCapabilityDataXferIDSource

            // Loads the parent only if this relation is allowed for the session and not already
            // populated, so an assigned parent is never replaced.
            if (CanDeepLoad(entity, "ModelCapabilityDataXfer|ModelCapabilityDataXferIDSource", deepLoadType, innerList)
                && entity.ModelCapabilityDataXferIDSource == null)
            {
                object[] pkItems = new object[1];
                // A null foreign key is looked up as ID 0.
                pkItems[0] = entity.ModelCapabilityDataXferID ?? 0;
                // The tracked cache is checked first so an already-loaded parent instance is
                // reused instead of fetched again.
                ModelCapabilityDataXfer tmpEntity =
                    EntityManager.LocateEntity<ModelCapabilityDataXfer>(
                        EntityLocator.ConstructKeyFromPkItems(typeof(ModelCapabilityDataXfer), pkItems),
                        DataRepository.Provider.EnableEntityTracking);
                // With no cached instance the parent is read from the database inside the same
                // transaction.
                if (tmpEntity != null)
                    entity.ModelCapabilityDataXferIDSource = tmpEntity;
                else
                    entity.ModelCapabilityDataXferIDSource =
                        DataRepository.ModelCapabilityDataXferProvider.GetByModelCapabilityDataXferID(transactionManager,
                            entity.ModelCapabilityDataXferID ?? 0);

                //Deep load child collections
                if (deep && entity.ModelCapabilityDataXferIDSource != null)
                {
                    // Children are flagged as skipped while the parent loads, so the recursion
                    // does not walk back down into this entity's siblings; the flag is then
                    // restored.
                    innerList.SkipChildren = true;
                    DataRepository.ModelCapabilityDataXferProvider.DeepLoad(transactionManager,
                        entity.ModelCapabilityDataXferIDSource, deep, deepLoadType, childTypes, innerList);
                    innerList.SkipChildren = false;
                }
            }

            #endregion ModelCapabilityDataXferIDSource

            //used to hold DeepLoad method delegates and fire after all the local children have been loaded.
            Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary
                <string, KeyValuePair<Delegate, object>>();

            // The dictionary is never filled here, so this loop does nothing for this type.
            foreach (KeyValuePair<Delegate, object> pair in deepHandles.Values)
            {
                // make the DeepLoad call
                pair.Key.DynamicInvoke((object[]) pair.Value);
            }
        }

        #endregion

        #region DeepSave Methods

        /// <summary>
        /// Deep Save the <see cref="IEntity"/> object N-Levels Deep all it's children as well, with the 
        /// possibility of optmisticly overwriting any changes with revised changes from a different data source.
        /// The <see cref="DeepSaveType"/> controls the depth of utilization.
        /// </summary>
        /// <remarks>
        /// <para>Deep Save will recursively walk each child collection of <see cref="ModelCapabilityData"/> objects, calling Save on each one.
        /// which must also walk each child collection, so on and so fourth.</para>
        /// </remarks>
        /// <param name="transactionManager"> A <see cref="TransactionManager"/> object. </param>
        /// <param name="entity"><see cref="ModelCapabilityData"/> object to Save.</param>
        /// <param name="deepSaveType">See <see cref="DeepSaveType"/> for more details.</param>
        /// <param name="childTypes">Array of <see cref="Type"/> objects.</param>
        /// <param name="innerList">A collection of child types that cannot be Deep Saved.</param>
        /// <returns>Returns true if save successfully completed; otherwise false.</returns>
        internal override bool DeepSave(TransactionManager transactionManager, ModelCapabilityData entity,
            DeepSaveType deepSaveType, Type[] childTypes, DeepSession innerList)
        {
            // A null entity returns false instead of throwing.
            if (entity == null)
                return false;

            #region ModelCapabilityDataXferIDSource

            // The parent is saved before the child so that a newly inserted parent's identity
            // exists to copy into the foreign key.
            if (CanDeepSave(entity, "ModelCapabilityDataXfer|ModelCapabilityDataXferIDSource", deepSaveType, innerList)
                && entity.ModelCapabilityDataXferIDSource != null)
            {
                DataRepository.ModelCapabilityDataXferProvider.Save(transactionManager,
                    entity.ModelCapabilityDataXferIDSource);
                // Copies back the parent's ID, which may have just been assigned by the insert.
                entity.ModelCapabilityDataXferID = entity.ModelCapabilityDataXferIDSource.ModelCapabilityDataXferID;
            }

            #endregion ModelCapabilityDataXferIDSource

            // Save Root Entity through Provider, added from outer loop
            Save(transactionManager, entity);

            // Save bits and pieces
            // Create new Dictionary to hold list of Type that cannot be saved via the Provider methods, to be done via an ORM independent Mechanism.
            // After save, initialize the Dictionary
            Dictionary<Delegate, object> deepHandles = new Dictionary<Delegate, object>();

            // No handles are added for this type, so nothing runs here.
            foreach (KeyValuePair<Delegate, object> pair in deepHandles)
            {
                // make the DeepSave call
                pair.Key.DynamicInvoke((object[]) pair.Value);
            }

            // Returns true whatever the individual saves reported.
            return true;
        }

        #endregion
    }
}
