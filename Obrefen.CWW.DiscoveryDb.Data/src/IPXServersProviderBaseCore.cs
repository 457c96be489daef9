namespace Obrefen.CWW.DiscoveryDb.Data.Bases {
    #region Using Directives

    using Obrefen.CWW.DiscoveryDb.Entities;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;

    #endregion

    /// <summary>
    /// The base class for providers that work with <see cref="IPXServers" /> objects.
    /// </summary>
    public abstract class IPXServersProviderBaseCore : EntityProviderBase<IPXServers, IPXServersKey> {
        #region Delete Methods

        /// <summary>
        /// Deletes a row from the DataSource.
        /// </summary>
        /// <param name="transactionManager"> A <see cref="TransactionManager" /> object.</param>
        /// <param name="primKey">Key field of the IPX Servers table.</param>
        /// <returns>Returns true if operation suceeded.</returns>
        public abstract bool Delete(TransactionManager transactionManager, int primKey);
        /// <summary>
        /// Deletes a row from the DataSource.
        /// </summary>
        /// <remarks>Deletes based on a composite primary key consisting of all columns in the structure.</remarks>
        /// <param name="key">
        /// <see cref="IPXServersKey" /> key to be deleted. 
        /// </param>
        public override bool Delete(TransactionManager transactionManager, IPXServersKey key) {
            // IPXServersKey holds only PrimKey, so deleting by key is the same as deleting by that
            // single column.
            return Delete(transactionManager, key.PrimKey);
        }

        /// <summary>
        /// Deletes a row from the DataSource.
        /// </summary>
        /// <param name="primKey">Key field of the IPX Servers table.</param>
        /// <returns>Returns true if operation suceeded.</returns>
        public bool Delete(int primKey) {
            // A null transaction manager is passed straight on to the abstract overload.
            return Delete(null, primKey);
        }

        #endregion
        #region Get By Foreign Key Functions

        #endregion
        #region Get By Index Functions

        #endregion
        #region Get Paged Functions

        #endregion

        #region Get By Primary Key Functions

        /// <summary>
        /// 	Gets a row from the DataSource based on its primary key.
        /// </summary>
        /// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
        /// <param name="key">The unique identifier of the row to retrieve.</param>
        /// <param name="start">Row number at which to start reading.</param>
        /// <param name="pageLength">Number of rows to return.</param>
        /// <returns>Returns an instance of the <see cref="IPXServers"/> class.</returns>
        public override IPXServers Get(TransactionManager transactionManager, IPXServersKey key, int start, int pageLength) {
            // Key lookups go to GetByPrimKey, keeping the same start and pageLength.
            return GetByPrimKey(transactionManager, key.PrimKey, start, pageLength);
        }

        /// <summary>
        /// 	Gets rows from the datasource based on the SQL Server IDENTITY based PK value(s) key.
        /// </summary>
        /// <param name="primKey"></param>
        /// <remarks></remarks>
        /// <returns>A <see cref="IPXServers"/> class.</returns>
        public IPXServers GetByPrimKey(int primKey) {
            // The -1 is replaced by the out parameter of the full overload, and the total is
            // discarded here.
            int count = -1;
            // Start 0 with a page length of int.MaxValue returns every matching row.
            return GetByPrimKey(null, primKey, 0, int.MaxValue, out count);
        }

        /// <summary>
        /// 	Gets rows from the datasource based on the SQL Server IDENTITY based PK value(s) key.
        /// </summary>
        /// <param name="start">Row number at which to start reading.</param>
        /// <param name="pageLength">Number of rows to return.</param>
        /// <param name="primKey"></param>
        /// <returns>A <see cref="IPXServers"/> class.</returns>
        public IPXServers GetByPrimKey(int primKey, int start, int pageLength) {
            // Paging is passed through, but the total row count is discarded.
            int count = -1;
            return GetByPrimKey(null, primKey, start, pageLength, out count);
        }

        /// <summary>
        /// 	Gets rows from the datasource based on the SQL Server IDENTITY based PK value(s) key.
        /// </summary>
        /// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
        /// <param name="primKey"></param>
        /// <remarks></remarks>
        /// <returns>A <see cref="IPXServers"/> class.</returns>
        public IPXServers GetByPrimKey(TransactionManager transactionManager, int primKey) {
            // This is the whole result within the caller's transaction, with no paging.
            int count = -1;
            return GetByPrimKey(transactionManager, primKey, 0, int.MaxValue, out count);
        }

        /// <summary>
        /// 	Gets rows from the datasource based on the SQL Server IDENTITY based PK value(s) key.
        /// </summary>
        /// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
        /// <param name="primKey"></param>
        /// <param name="start">Row number at which to start reading.</param>
        /// <param name="pageLength">Number of rows to return.</param>
        /// <remarks></remarks>
        /// <returns>A <see cref="IPXServers"/> class.</returns>
        public IPXServers GetByPrimKey(TransactionManager transactionManager, int primKey, int start, int pageLength) {
            // This is the paged form within a transaction. Callers that need the total use the
            // overload with out count.
            int count = -1;
            return GetByPrimKey(transactionManager, primKey, start, pageLength, out count);
        }

        /// <summary>
        /// 	Gets rows from the datasource based on the SQL Server IDENTITY based PK value(s) key.
        /// </summary>
        /// <param name="primKey"></param>
        /// <param name="start">Row number at which to start reading.</param>
        /// <param name="pageLength">Number of rows to return.</param>
        /// <param name="count">out parameter to get total records for query</param>
        /// <remarks></remarks>
        /// <returns>A <see cref="IPXServers"/> class.</returns>
        public IPXServers GetByPrimKey(int primKey, int start, int pageLength, out int count) {
            // A null transaction manager is passed to the abstract overload along with the paging
            // values.
            return GetByPrimKey(null, primKey, start, pageLength, out count);
        }

        /// <summary>
        /// 	Gets rows from the datasource based on the SQL Server IDENTITY based PK value(s) key.
        /// </summary>
        /// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
        /// <param name="primKey"></param>
        /// <param name="start">Row number at which to start reading.</param>
        /// <param name="pageLength">Number of rows to return.</param>
        /// <param name="count">out parameter to get total records for query</param>
        /// <remarks></remarks>
        /// <returns>A <see cref="IPXServers"/> class.</returns>
        public abstract IPXServers GetByPrimKey(TransactionManager transactionManager, int primKey, int start, int pageLength, out int count);

        /// <summary>
        /// 	Provides tracking of children items while loading collections.
        /// </summary>
        /// <param name="reader">Interface for reading a row from the database.</param>
        /// <param name="rows">Collection of objects to load.</param>
        /// <param name="start">Row number at which to start reading.</param>
        /// <param name="pageLength">Number of rows to return.</param>
        /// <remarks></remarks>
        public static TList<IPXServers> Fill(IDataReader reader, TList<IPXServers> rows, int start, int pageLength) {
            // advance to the starting row
            for (int i = 0; i < start; i++) {
                // Rows before start are skipped. A short reader returns the list as it was, with
                // nothing added.
                if (!reader.Read())
                    return rows;	// not enough rows, just return
            }

            // At most pageLength rows are added. The loop ends early when the reader is exhausted.
            for (int i = 0; i < pageLength; i++) {
                if (!reader.Read())
                    break;	// we are done
                
				string key = null;
				IPXServers c = null;
				if (DataRepository.Provider.UseEntityFactory)
				{
					// The tracking key is "IPXServers|" followed by PrimKey, for example
					// "IPXServers|7". A null PrimKey is keyed as 0.
					key = new System.Text.StringBuilder("IPXServers").Append("|").Append((reader.IsDBNull(reader.GetOrdinal("PrimKey")) ? 0 : (System.Int32)reader["PrimKey"]).ToString()).ToString();
					// With tracking on, repeated loads of one PrimKey return the same shared
					// instance.
					c = EntityManager.LocateOrCreate<IPXServers>(
					key.ToString(),
					"IPXServers",
					DataRepository.Provider.EntityCreationalFactoryType,
					DataRepository.Provider.EnableEntityTracking);
				}
				else
				{
					// Without the factory, each row gets a new instance and key stays null.
					c = new IPXServers();
				}
				
				// if the row already exists, don't reset
				if (!DataRepository.Provider.EnableEntityTracking ||
					c.EntityState == EntityState.Added ||
					(DataRepository.Provider.EnableEntityTracking && 
					DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.PreserveChanges && 
					c.EntityState == EntityState.Unchanged) ||
					(DataRepository.Provider.EnableEntityTracking &&
					DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.DiscardChanges &&
					(c.EntityState == EntityState.Unchanged || c.EntityState == EntityState.Changed))
					)
				{
					// Events stay suppressed while the columns are copied, so loading is not
					// reported as a change.
					c.SuppressEntityEvents = true;
					// Unlike MaintenanceAssistant, no original key is copied here.
					c.PrimKey = (System.Int32)reader["PrimKey"];
					// The string columns and HopCount may be DBNull in the database and are mapped
					// to null. Casting DBNull directly would throw.
					c.ServerName = (reader.IsDBNull(reader.GetOrdinal("ServerName")))?null:(System.String)reader["ServerName"];
					c.IPXNetwork = (reader.IsDBNull(reader.GetOrdinal("IPXNetwork")))?null:(System.String)reader["IPXNetwork"];
					c.IPXNetworkInternal = (reader.IsDBNull(reader.GetOrdinal("IPXNetworkInternal")))?null:(System.String)reader["IPXNetworkInternal"];
					c.IPXAddress = (reader.IsDBNull(reader.GetOrdinal("IPXAddress")))?null:(System.String)reader["IPXAddress"];
					// HopCount is read as a nullable Int32, so null means no value rather than 0
					// hops.
					c.HopCount = (reader.IsDBNull(reader.GetOrdinal("HopCount")))?null:(System.Int32?)reader["HopCount"];
					// The four flag columns are cast without a DBNull check, so they must hold a
					// value in every row.
					c.AutoAdd = (System.Boolean)reader["AutoAdd"];
					c.ManualAdd = (System.Boolean)reader["ManualAdd"];
					c.SelectedSvr = (System.Boolean)reader["SelectedSvr"];
					c.SelectedAdd = (System.Boolean)reader["SelectedAdd"];
					c.EntityTrackingKey = key;
					// AcceptChanges marks the freshly loaded instance Unchanged.
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}
				// A tracked instance is added even when its local values were kept rather than
				// overwritten.
				rows.Add(c);
			} // for
            return rows;
        }

        /// <summary>
        /// Refreshes the <see cref="IPXServers"/> object from the <see cref="IDataReader"/>.
        /// </summary>
        /// <param name="reader">IDataReader to load from.</param>
        /// <param name="entity">IPXServers object to refind.</param>
        /// <remarks>After importing or copying data, the classes backed by identity columns may need their values refreshed due to triggers and defaults on the data provider. </remarks>
        public static void RefreshEntity(IDataReader reader, IPXServers entity) {
            // Only one row is consumed. With no row the entity is left unchanged, including its
            // change state.
            if (!reader.Read())
                return;

            entity.PrimKey = (System.Int32)reader["PrimKey"];
            // Null columns are set to null here, so a refresh clears values that were removed in
            // the data source.
            entity.ServerName = (reader.IsDBNull(reader.GetOrdinal("ServerName")))?null:(System.String)reader["ServerName"];
            entity.IPXNetwork = (reader.IsDBNull(reader.GetOrdinal("IPXNetwork")))?null:(System.String)reader["IPXNetwork"];
            entity.IPXNetworkInternal = (reader.IsDBNull(reader.GetOrdinal("IPXNetworkInternal")))?null:(System.String)reader["IPXNetworkInternal"];
            entity.IPXAddress = (reader.IsDBNull(reader.GetOrdinal("IPXAddress")))?null:(System.String)reader["IPXAddress"];
            entity.HopCount = (reader.IsDBNull(reader.GetOrdinal("HopCount")))?null:(System.Int32?)reader["HopCount"];
            entity.AutoAdd = (System.Boolean)reader["AutoAdd"];
            entity.ManualAdd = (System.Boolean)reader["ManualAdd"];
            entity.SelectedSvr = (System.Boolean)reader["SelectedSvr"];
            entity.SelectedAdd = (System.Boolean)reader["SelectedAdd"];
            // After the refresh the entity is marked Unchanged.
            entity.AcceptChanges();
        }

        /// <summary>
        /// Refreshes the <see cref="IPXServers"/> object from the DataSet.
        /// </summary>
        /// <param name="dataSet"><see cref="DataSet"/> instance to load from.</param>
        /// <param name="entity">IPXServers object to refind.</param>
        /// <remarks>After importing or copying data, the classes backed by identity columns may need their values refreshed due to triggers and defaults on the data provider. </remarks>
        /// <remarks>The first row within the DataSet is used to refresh the entity.</remarks>
        public static void RefreshEntity(DataSet dataSet, IPXServers entity) {
            // Only the first row of the first table is used. An empty table throws.
            DataRow dataRow = dataSet.Tables[0].Rows[0];

            entity.PrimKey = (System.Int32)dataRow["PrimKey"];
            // A DataRow has no IsDBNull by column name, so the boxed value is checked with
            // Convert.IsDBNull instead.
            entity.ServerName = (Convert.IsDBNull(dataRow["ServerName"]))?null:(System.String)dataRow["ServerName"];
            entity.IPXNetwork = (Convert.IsDBNull(dataRow["IPXNetwork"]))?null:(System.String)dataRow["IPXNetwork"];
            entity.IPXNetworkInternal = (Convert.IsDBNull(dataRow["IPXNetworkInternal"]))?null:(System.String)dataRow["IPXNetworkInternal"];
            entity.IPXAddress = (Convert.IsDBNull(dataRow["IPXAddress"]))?null:(System.String)dataRow["IPXAddress"];
            // HopCount stays nullable, as it is when loading from a reader.
            entity.HopCount = (Convert.IsDBNull(dataRow["HopCount"]))?null:(System.Int32?)dataRow["HopCount"];
            entity.AutoAdd = (System.Boolean)dataRow["AutoAdd"];
            entity.ManualAdd = (System.Boolean)dataRow["ManualAdd"];
            entity.SelectedSvr = (System.Boolean)dataRow["SelectedSvr"];
            entity.SelectedAdd = (System.Boolean)dataRow["SelectedAdd"];
            // The entity is marked Unchanged once it matches the first row.
            entity.AcceptChanges();
        }
        #endregion

        #region DeepLoad Methods
        /// <summary>
        /// Deep Loads the <see cref="IPXServers" /> object with criteria based of the child 
        /// property collections only N Levels Deep based on the <see cref="DeepLoadType" />.
        /// </summary>
        /// <remarks>
        /// Use this method to load the child Property collections and their children of the given <see cref="IPXServers"/> object.
        /// <see cref="DeepLoadType"/> enum will allow you to 
        /// Exclude - exclude the given Type array specified.
        /// Include - Load only the specified Type array provided.
        /// </remarks>
        /// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
        /// <param name="entity">The <see cref="IPXServers" /> object to load.</param>
        /// <param name="deep">Load child objects.</param>
        /// <param name="deepLoadType">The <see cref="DeepLoadType"/> Method used to load the object.</param>
        /// <param name="childTypes">Array of <see cref="Type"/> objects.</param>
        /// <param name="innerList">Collection of objects already loaded in the current transaction to prevent infinite recursion. Pass DeepSession instance otherwise.</param>
        internal override void DeepLoad(TransactionManager transactionManager, IPXServers entity, bool deep, DeepLoadType deepLoadType, Type[] childTypes, DeepSession innerList) {
            // A null entity is skipped without error.
            if (entity == null) {
                return;
            }

            #region List<T> Properties

            #endregion

            //used to hold DeepLoad method delegates and fire after all the local children have been loaded.
            System.Collections.Generic.Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new System.Collections.Generic.Dictionary<string, KeyValuePair<Delegate, object>>();


            // Any queued child loads would run only after the entity's own properties are in
            // place.
            foreach (KeyValuePair<Delegate, object> pair in deepHandles.Values) {
                pair.Key.DynamicInvoke((object[])pair.Value);
            }
        }

        #endregion

        #region DeepSave Methods

        /// <summary>
        /// Deep Save the <see cref="IPXServers"/> object with criteria based of the child 
        /// property collections only N Levels Deep based on the <see cref="DeepSaveType"/>.
        /// </summary>
        /// <remarks>
        /// Use this method to Save the child Property collections with their parent(s).
        /// <see cref="DeepSaveType"/> enum will allow you to 
        /// Exclude - exclude the given Type array specified.
        /// Include - Load only the specified Type array provided.
        /// </remarks>
        /// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
        /// <param name="entity">IPXServers object</param>
        /// <param name="deepSaveType"><see cref="DeepSaveType" />Ieration Type.</param>
        /// <param name="childTypes">Array of <see cref="Type" /> objects.</param>
        /// <param name="innerList">Collection of objects already loaded in the current transaction to prevent infinite recursion. Pass DeepSession instance otherwise.</param>
        internal override bool DeepSave(TransactionManager transactionManager, IPXServers entity, DeepSaveType deepSaveType, Type[] childTypes, DeepSession innerList) {
            // A null entity saves nothing and reports false.
            if (entity == null) {
                return false;
            }

            // Save Root First - Insert / Update for Non-Identity
            this.Save(transactionManager, entity);

            #region List<T> Properties

            #endregion List<T> Properties

            //used to hold DeepSave method delegates and fire after all the local children have been saved.
            System.Collections.Generic.Dictionary<System.Delegate, object> deepHandles = new System.Collections.Generic.Dictionary<System.Delegate, object>();


            // Queued saves run after the root is saved, so they would see its assigned PrimKey.
            foreach (KeyValuePair<System.Delegate, object> pair in deepHandles) {
                pair.Key.DynamicInvoke((object[])pair.Value);
            }
            // True is returned once the root save has been issued. It does not show how many rows
            // changed.
            return true;
        }

        #endregion
    }
}
