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
    ///     Abstract base class for the ProtocolTypeEnum, represents the Data Access Logic Tier
    /// </summary>
    public abstract class ProtocolTypeEnumProviderBaseCore : EntityProviderBase<ProtocolTypeEnum, ProtocolTypeEnumKey>
    {
        #region Abstract Methods

        /// <summary>
        /// 	Deletes the row that matches the specified primary key
        /// </summary>
        /// <param name="transactionManager"> A <see cref="TransactionManager"/> object. </param>
        /// <param name="key">The unique identifier of the row to delete.</param>
        /// <returns>Returns true if operation successful otherwise false.</returns>
        public override bool Delete(TransactionManager transactionManager, ProtocolTypeEnumKey key)
        {
            // Passes the key's single identity column to the abstract delete.
            return Delete(transactionManager, key.ProtocolTypeEnumID);
        }

        /// <summary>
        /// 	Deletes the row that matches the specified primary key
        /// </summary>
        /// <param name="protocolTypeEnumID">Identity.</param>
        /// <remarks>Deletes based on primary key(s).</remarks>
        /// <returns>Returns true if operation successful otherwise false.</returns>
        public bool Delete(int protocolTypeEnumID)
        {
            // Null transaction manager; the concrete provider supplies its own connection.
            return Delete(null, protocolTypeEnumID);
        }

        /// <summary>
        /// 	Deletes the row that matches the specified primary key.
        /// </summary>
        /// <remarks>Deletes based on primary key(s).</remarks>
        /// <param name="transactionManager"> A <see cref="TransactionManager"/> object. </param>
        /// <param name="protocolTypeEnumID">Identity.</param>
        /// <returns>Returns true if operation successful otherwise false.</returns>
        public abstract bool Delete(TransactionManager transactionManager, int protocolTypeEnumID);

        /// <summary>
        /// 	Gets row from the datasource using the primary key provided.
        /// </summary>
        /// <param name="transactionManager"> A <see cref="TransactionManager"/> object. </param>
        /// <param name="key">The unique identifier of the row to retrieve.</param>
        /// <param name="start">Row number at which to start reading.</param>
        /// <param name="pageLength">Number of rows to return.</param>
        /// <returns>Returns an instance of the entity.</returns>
        public override ProtocolTypeEnum Get(TransactionManager transactionManager, ProtocolTypeEnumKey key, int start,
            int pageLength)
        {
            // The key's page window is forwarded to a single-entity lookup; a start above 0 can
            // skip the only match.
            return GetByProtocolTypeEnumID(transactionManager, key.ProtocolTypeEnumID, start, pageLength);
        }

        /// <summary>
        /// 	Gets rows from the datasource based on the ProtocolTypeEnumID index key.
        /// </summary>
        /// <param name="protocolTypeEnumID">Identity.</param>
        /// <returns>Returns an instance of the <see cref="ProtocolTypeEnum"/> class.</returns>
        public ProtocolTypeEnum GetByProtocolTypeEnumID(int protocolTypeEnumID)
        {
            int count = -1;
            // Reads without paging: start 0 and int.MaxValue. The count is discarded.
            return GetByProtocolTypeEnumID(null, protocolTypeEnumID, 0, int.MaxValue, out count);
        }

        /// <summary>
        /// 	Gets rows from the datasource based on the ProtocolTypeEnumID index key.
        /// </summary>
        /// <param name="protocolTypeEnumID">Identity.</param>
        /// <param name="start">Row number at which to start reading.</param>
        /// <param name="pageLength">Number of rows to return.</param>
        /// <returns>Returns an instance of the <see cref="ProtocolTypeEnum"/> class.</returns>
        public ProtocolTypeEnum GetByProtocolTypeEnumID(int protocolTypeEnumID, int start, int pageLength)
        {
            int count = -1;
            // Uses the caller's window with no outer transaction.
            return GetByProtocolTypeEnumID(null, protocolTypeEnumID, start, pageLength, out count);
        }

        /// <summary>
        /// 	Gets rows from the datasource based on the ProtocolTypeEnumID index key.
        /// </summary>
        /// <param name="transactionManager"> A <see cref="TransactionManager"/> object. </param>
        /// <param name="protocolTypeEnumID">Identity.</param>
        /// <returns>Returns an instance of the <see cref="ProtocolTypeEnum"/> class.</returns>
        public ProtocolTypeEnum GetByProtocolTypeEnumID(TransactionManager transactionManager, int protocolTypeEnumID)
        {
            int count = -1;
            // Unpaged read inside the caller's transaction.
            return GetByProtocolTypeEnumID(transactionManager, protocolTypeEnumID, 0, int.MaxValue, out count);
        }

        /// <summary>
        /// 	Gets rows from the datasource based on the ProtocolTypeEnumID index key.
        /// </summary>
        /// <param name="transactionManager"> A <see cref="TransactionManager"/> object. </param>
        /// <param name="protocolTypeEnumID">Identity.</param>
        /// <param name="start">Row number at which to start reading.</param>
        /// <param name="pageLength">Number of rows to return.</param>
        /// <returns>Returns an instance of the <see cref="ProtocolTypeEnum"/> class.</returns>
        public ProtocolTypeEnum GetByProtocolTypeEnumID(TransactionManager transactionManager, int protocolTypeEnumID,
            int start, int pageLength)
        {
            int count = -1;
            // The window and transaction are kept; only the count is dropped.
            return GetByProtocolTypeEnumID(transactionManager, protocolTypeEnumID, start, pageLength, out count);
        }

        /// <summary>
        /// 	Gets rows from the datasource based on the ProtocolTypeEnumID index key.
        /// </summary>
        /// <param name="protocolTypeEnumID">Identity.</param>
        /// <param name="start">Row number at which to start reading.</param>
        /// <param name="pageLength">Number of rows to return.</param>
        /// <param name="count">out parameter to get total records for query</param>
        /// <returns>Returns an instance of the <see cref="ProtocolTypeEnum"/> class.</returns>
        public ProtocolTypeEnum GetByProtocolTypeEnumID(int protocolTypeEnumID, int start, int pageLength,
            out int count)
        {
            // Returns the total count to the caller.
            return GetByProtocolTypeEnumID(null, protocolTypeEnumID, start, pageLength, out count);
        }

        /// <summary>
        /// 	Gets rows from the datasource based on the ProtocolTypeEnumID index key.
        /// </summary>
        /// <param name="transactionManager"> A <see cref="TransactionManager"/> object. </param>
        /// <param name="protocolTypeEnumID">Identity.</param>
        /// <param name="start">Row number at which to start reading.</param>
        /// <param name="pageLength">Number of rows to return.</param>
        /// <param name="count">out parameter to get total records for query</param>
        /// <returns>Returns an instance of the <see cref="ProtocolTypeEnum"/> class.</returns>
        public abstract ProtocolTypeEnum GetByProtocolTypeEnumID(TransactionManager transactionManager,
            int protocolTypeEnumID, int start, int pageLength, out int count);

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
        public static TList<ProtocolTypeEnum> Fill(IDataReader reader, TList<ProtocolTypeEnum> rows, int start,
            int pageLength)
        {
            // advance to the starting row
            for (int i = 0; i < start; i++)
            {
                // Rows before start are read and discarded; a short result returns the list
                // untouched.
                if (!reader.Read())
                    return rows; // not enough rows, just return
            }

            // Adds at most pageLength rows; zero or less adds none.
            for (var i = 0; i < pageLength; i++)
            {
                if (!reader.Read())
                    break; // we are done

                string key = null;

                ProtocolTypeEnum c = null;
                if (DataRepository.Provider.UseEntityFactory)
                {
                    // The key has the form "ProtocolTypeEnum|" plus the ID, e.g.
                    // "ProtocolTypeEnum|3". A null ID maps to 0.
                    key =
                        new StringBuilder("ProtocolTypeEnum").Append("|")
                            .Append(
                                (reader.IsDBNull(reader.GetOrdinal(@"ProtocolTypeEnumID"))
                                    ? 0
                                    : (int) reader[@"ProtocolTypeEnumID"])).ToString();
                    // May hand back an already-tracked instance shared with other reads.
                    c = EntityManager.LocateOrCreate<ProtocolTypeEnum>(
                        key.ToString(),
                        @"ProtocolTypeEnum",
                        DataRepository.Provider.EntityCreationalFactoryType,
                        DataRepository.Provider.EnableEntityTracking);
                }
                else
                {
                    c = new ProtocolTypeEnum();
                }


                // Overwrites only when tracking is off, the entity is Added, it is Unchanged under
                // PreserveChanges, or it is Unchanged or Changed under DiscardChanges. Otherwise
                // local edits are kept.
                if (!DataRepository.Provider.EnableEntityTracking ||
                    c.EntityState == EntityState.Added ||
                    (DataRepository.Provider.EnableEntityTracking &&
                     DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.PreserveChanges
                     && c.EntityState == EntityState.Unchanged) ||
                    (DataRepository.Provider.EnableEntityTracking &&
                     DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.DiscardChanges
                     && (c.EntityState == EntityState.Unchanged || c.EntityState == EntityState.Changed)))
                {
                    // Change events are muted so loading does not dirty the entity.
                    c.SuppressEntityEvents = true;
                    c.ProtocolTypeEnumID = (int) reader[@"ProtocolTypeEnumID"];
                    // A direct cast, so a DBNull Name throws here rather than becoming null.
                    c.Name = (string) reader[@"Name"];
                    // Null when the entity factory is off.
                    c.EntityTrackingKey = key;
                    // The loaded values become the baseline, and this happens before events
                    // resume.
                    c.AcceptChanges();
                    c.SuppressEntityEvents = false;
                }

                // The entity is added even when its fields were preserved.
                rows.Add(c);
            }

            return rows;
        }

        /// <summary>
        /// Refreshes the <see cref="ProtocolTypeEnum"/> object from the <see cref="IDataReader"/>.
        /// </summary>
        /// <param name="reader">The <see cref="IDataReader"/> to read from.</param>
        /// <param name="entity">The <see cref="ProtocolTypeEnum"/> object to refresh.</param>
        public static void RefreshEntity(IDataReader reader, ProtocolTypeEnum entity)
        {
            // Only the first row is read; with no rows the entity is left as it was.
            if (!reader.Read())
                return;

            entity.ProtocolTypeEnumID = (int) reader[@"ProtocolTypeEnumID"];
            // Throws on a DBNull Name, the same as Fill.
            entity.Name = (string) reader[@"Name"];
            entity.AcceptChanges();
        }

        /// <summary>
        /// Refreshes the <see cref="ProtocolTypeEnum"/> object from the <see cref="DataSet"/>.
        /// </summary>
        /// <param name="dataSet">The <see cref="DataSet"/> to read from.</param>
        /// <param name="entity">The <see cref="ProtocolTypeEnum"/> object.</param>
        public static void RefreshEntity(DataSet dataSet, ProtocolTypeEnum entity)
        {
            // Requires a first table with a first row; otherwise this throws.
            DataRow dataRow = dataSet.Tables[0].Rows[0];

            entity.ProtocolTypeEnumID = (int) dataRow[@"ProtocolTypeEnumID"];
            entity.Name = (string) dataRow[@"Name"];
            // Accepts the refreshed values as unchanged.
            entity.AcceptChanges();
        }

        #endregion

        #region DeepLoad Methods

        /// <summary>
        /// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
        /// property collections only N-Levels Deep based on the <see cref="DeepLoadType"/>.
        /// </summary>
        /// <remarks>
        /// Use this method to load the child property collections 1 level deeper for a list of <see cref="ProtocolTypeEnum"/>.
        /// This also loads each of the property collections for all the <see cref="ProtocolTypeEnum"/> objects one level deeper. 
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
        /// <param name="entity">ProtocolTypeEnum object for which to get the deep children.</param>
        /// <param name="deep">A <see cref="System.Boolean"/> to indicate whether to iterate deep or not through all child objects 
        /// and their child objects.</param>
        /// <param name="deepLoadType">See <see cref="DeepLoadType"/> for more details.</param>
        /// <param name="childTypes">Types of the child<!--Property Collections--> to load.</param>
        /// <param name="innerList">A collection of child types that cannot be Deep Saved.</param>
        internal override void DeepLoad(TransactionManager transactionManager, ProtocolTypeEnum entity, bool deep,
            DeepLoadType deepLoadType, Type[] childTypes, DeepSession innerList)
        {
            // A null entity is ignored.
            if (entity == null)
                return;

            //used to hold DeepLoad method delegates and fire after all the local children have been loaded.
            Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary
                <string, KeyValuePair<Delegate, object>>();

            #region List<TrapSubscribers>

            // Replaces the subscriber collection on every permitted load, unlike the parent
            // reference in ModelCapabilityData, which is loaded only when null.
            if (CanDeepLoad(entity, "List<TrapSubscribers>|TrapSubscribersCollection", deepLoadType, innerList))
            {
                entity.TrapSubscribersCollection = DataRepository.TrapSubscribersProvider.GetByProtocolTypeEnumID(
                    transactionManager, entity.ProtocolTypeEnumID);

                // Recursion is queued, not run, so all of this entity's direct children load
                // before any grandchildren.
                if (deep && entity.TrapSubscribersCollection.Count > 0)
                {
                    // Keyed by property name, so each collection is queued at most once per call;
                    // a duplicate key would throw.
                    deepHandles.Add("TrapSubscribersCollection",
                        new KeyValuePair<Delegate, object>(
                            (DeepLoadHandle<TrapSubscribers>)
                                DataRepository.TrapSubscribersProvider.DeepLoad,
                            new object[]
                            {
                                transactionManager, entity.TrapSubscribersCollection, deep, deepLoadType, childTypes,
                                innerList
                            }
                            ));
                }
            }

            #endregion

            // Queued child loads run only after every local collection has been assigned.
            foreach (KeyValuePair<Delegate, object> pair in deepHandles.Values)
            {
                // make the DeepLoad call
                pair.Key.DynamicInvoke((object[]) pair.Value);
            }

            // Only drops the local reference; it has no effect on the children already loaded.
            deepHandles = null;
        }

        #endregion

        #region DeepSave Methods

        /// <summary>
        /// Deep Save the <see cref="IEntity"/> object N-Levels Deep all it's children as well, with the 
        /// possibility of optmisticly overwriting any changes with revised changes from a different data source.
        /// The <see cref="DeepSaveType"/> controls the depth of utilization.
        /// </summary>
        /// <remarks>
        /// <para>Deep Save will recursively walk each child collection of <see cref="ProtocolTypeEnum"/> objects, calling Save on each one.
        /// which must also walk each child collection, so on and so fourth.</para>
        /// </remarks>
        /// <param name="transactionManager"> A <see cref="TransactionManager"/> object. </param>
        /// <param name="entity"><see cref="ProtocolTypeEnum"/> object to Save.</param>
        /// <param name="deepSaveType">See <see cref="DeepSaveType"/> for more details.</param>
        /// <param name="childTypes">Array of <see cref="Type"/> objects.</param>
        /// <param name="innerList">A collection of child types that cannot be Deep Saved.</param>
        /// <returns>Returns true if save successfully completed; otherwise false.</returns>
        internal override bool DeepSave(TransactionManager transactionManager, ProtocolTypeEnum entity,
            DeepSaveType deepSaveType, Type[] childTypes, DeepSession innerList)
        {
            // A null entity returns false.
            if (entity == null)
                return false;

            // Save Root Entity through Provider, added from outer loop
            if (entity.EntityState != EntityState.Deleted)
                Save(transactionManager, entity);

            // Save bits and pieces
            // Create new Dictionary to hold list of Type that cannot be saved via the Provider methods, to be done via an ORM independent Mechanism.
            // After save, initialize the Dictionary
            Dictionary<Delegate, object> deepHandles = new Dictionary<Delegate, object>();

            #region List<TrapSubscribers>

            // The root is saved first so that its ID, possibly newly assigned, is available to
            // stamp onto each child.
            if (CanDeepSave(entity.TrapSubscribersCollection, "List<TrapSubscribers>|TrapSubscribersCollection",
                deepSaveType, innerList))
            {
                foreach (TrapSubscribers child in entity.TrapSubscribersCollection)
                {
                    // A child that carries its own parent reference takes that parent's ID;
                    // otherwise it takes this entity's ID.
                    if (child.ProtocolTypeEnumIDSource != null)
                    {
                        child.ProtocolTypeEnumID = child.ProtocolTypeEnumIDSource.ProtocolTypeEnumID;
                    }
                    else
                    {
                        child.ProtocolTypeEnumID = entity.ProtocolTypeEnumID;
                    }
                }

                // The save also runs when the list is empty but has pending deletions, so removed
                // subscribers are still deleted.
                if (entity.TrapSubscribersCollection.Count > 0 || entity.TrapSubscribersCollection.DeletedItems.Count > 0)
                {
                    DataRepository.TrapSubscribersProvider.Save(transactionManager, entity.TrapSubscribersCollection);
                    // The children's own deep save is deferred until every collection of this
                    // entity has been saved.
                    deepHandles.Add((DeepSaveHandle<TrapSubscribers>) DataRepository.TrapSubscribersProvider.DeepSave,
                        new object[]
                        {
                            transactionManager, entity.TrapSubscribersCollection, deepSaveType, childTypes, innerList
                        }
                        );
                }
            }

            #endregion List<TrapSubscribers>

            // Runs the queued child deep saves after all direct saves.
            foreach (KeyValuePair<Delegate, object> pair in deepHandles)
            {
                // make the DeepSave call
                pair.Key.DynamicInvoke((object[]) pair.Value);
            }

            deepHandles = null;
            if (entity.EntityState == EntityState.Deleted)
                Save(transactionManager, entity);

            // Returns true whatever the individual saves reported.
            return true;
        }

        #endregion
    }
}
