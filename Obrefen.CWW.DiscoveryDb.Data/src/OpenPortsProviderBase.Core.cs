namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{
	#region using directives
		
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Collections.Generic;

using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
		
	#endregion
	
	
	///<summary>
	/// This class is the base class for any <see cref="OpenPortsProviderBase"/> implementation.
	/// It exposes methods that manipulate data within the [dbo].[OpenPorts] table and is capable of CRUD and Find operations.
	/// The data returned is in the form of <see cref="OpenPorts"/> entity objects.
	/// Most of the methods allow starting row and page length to be specified for paging purposes.
	///</summary>
	public abstract class OpenPortsProviderBaseCore : EntityProviderBase<OpenPorts, OpenPortsKey>
	{	
		#region Get By Index Functions
		#region Delete
		
		///<summary>
		///	<para> Deletes a row in the <c>OpenPorts</c> table through a unique key, 
		///	specified by an instance of the <see cref="OpenPortsKey"/> class.
		///	</para>
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="key">The unique identifier of the row to delete.</param>
		///<returns>Returns true if operation is successful.</returns>
		public override bool Delete(TransactionManager transactionManager, OpenPortsKey key)
		{
			// The composite key is unpacked in the order DiscoveryDataID, PortNumber,
			// PortTypeEnumID. This must match the parameter order of the abstract Delete overload,
			// because all three are plain ints and a swap would still compile.
			return Delete(transactionManager, key.DiscoveryDataID, key.PortNumber, key.PortTypeEnumID);
		}
		
		// Summary:
		//   Deletes a row from the datasource based on its unique key.
		public bool Delete(int discoveryDataID, int portNumber, int portTypeEnumID)
		{
			// A null transaction manager is passed here, so the delete runs outside any caller
			// transaction. Whether it opens its own connection is left to the concrete provider.
			return Delete(null, discoveryDataID, portNumber, portTypeEnumID);
		}
		
		// Summary:
		//   Deletes a row from the datasource based on its unique key.
		public abstract bool Delete(TransactionManager transactionManager, int discoveryDataID, int portNumber, int portTypeEnumID);
		#endregion Delete
		

		#region Find By DiscoveryDataID
		// Summary:
		//   Gets rows from the datasource based on the DiscoveryDataID index.
		//   Records are returned from the start index.
		//   Result set is limited to the page length specified.
		//   The count out variable is set to total number of rows that would be returned if paging was not used.
		//   This method is not generated for nullable fields.
		public abstract TList<OpenPorts> GetByDiscoveryDataID(TransactionManager transactionManager, int discoveryDataID, int start, int pageLength, out int count);
		
		// Summary:
		//   Gets rows from the datasource based on the DiscoveryDataID index.
		public TList<OpenPorts> GetByDiscoveryDataID(int discoveryDataID)
		{
			// The count from the full fetch is thrown away. The value -1 only satisfies the out
			// parameter and is always overwritten by the callee.
			int count = -1;
			// A start of 0 with int.MaxValue as page length asks for every matching row. Fill
			// stops early when the reader runs out, so the large page length never allocates
			// anything by itself.
			return GetByDiscoveryDataID(null, discoveryDataID, 0, int.MaxValue, out count);
		}
				
		// Summary:
		//   Gets rows from the datasource based on the DiscoveryDataID index.
		public TList<OpenPorts> GetByDiscoveryDataID(TransactionManager transactionManager, int discoveryDataID)
		{
			int count = -1;
			// This is the same unpaged fetch as above, but run inside the caller's transaction
			// when one is given.
			return GetByDiscoveryDataID(transactionManager, discoveryDataID, 0, int.MaxValue, out count);
		}
		
		// Summary:
		//   Gets rows from the datasource based on the DiscoveryDataID index.
		public TList<OpenPorts> GetByDiscoveryDataID(TransactionManager transactionManager, int discoveryDataID, int start, int pageLength)
		{
			int count = -1;
			// Paging is kept, but the total row count is discarded. Use the overload with out
			// count when the caller needs the unpaged total.
			return GetByDiscoveryDataID(transactionManager, discoveryDataID, start, pageLength, out count);
		}
		
		// Summary:
		//   Gets rows from the datasource based on the DiscoveryDataID index.
		//   Records are returned from the start index.
		//   Result set is limited to the page length specified.
		public TList<OpenPorts> GetByDiscoveryDataID(int discoveryDataID, int start, int pageLength)
		{
			int count = -1;
			return GetByDiscoveryDataID(null, discoveryDataID, start, pageLength, out count);
		}
		
		// Summary:
		//   Gets rows from the datasource based on the DiscoveryDataID index.
		//   Records are returned from the start index.
		//   Result set is limited to the page length specified.
		//   The count out variable is set to total number of rows that would be returned if paging was not used.
		public TList<OpenPorts> GetByDiscoveryDataID(int discoveryDataID, int start, int pageLength, out int count)
		{
			// This is the only DiscoveryDataID overload without a transaction that still reports
			// the unpaged total through count.
			return GetByDiscoveryDataID(null, discoveryDataID, start, pageLength, out count);
		}
		
		#endregion Find By DiscoveryDataID
		
		#region Find By PortTypeEnumID
		// Summary:
		//   Gets rows from the datasource based on the PortTypeEnumID index.
		//   Records are returned from the start index.
		//   Result set is limited to the page length specified.
		//   The count out variable is set to total number of rows that would be returned if paging was not used.
		//   This method is not generated for nullable fields.
		public abstract TList<OpenPorts> GetByPortTypeEnumID(TransactionManager transactionManager, int portTypeEnumID, int start, int pageLength, out int count);
		
		// Summary:
		//   Gets rows from the datasource based on the PortTypeEnumID index.
		public TList<OpenPorts> GetByPortTypeEnumID(int portTypeEnumID)
		{
			int count = -1;
			// A start of 0 and int.MaxValue return every row for this port type. The count is
			// discarded.
			return GetByPortTypeEnumID(null, portTypeEnumID, 0, int.MaxValue, out count);
		}
				
		// Summary:
		//   Gets rows from the datasource based on the PortTypeEnumID index.
		public TList<OpenPorts> GetByPortTypeEnumID(TransactionManager transactionManager, int portTypeEnumID)
		{
			int count = -1;
			// This is the unpaged fetch by port type, inside the caller's transaction when one is
			// given.
			return GetByPortTypeEnumID(transactionManager, portTypeEnumID, 0, int.MaxValue, out count);
		}
		
		// Summary:
		//   Gets rows from the datasource based on the PortTypeEnumID index.
		public TList<OpenPorts> GetByPortTypeEnumID(TransactionManager transactionManager, int portTypeEnumID, int start, int pageLength)
		{
			int count = -1;
			// This fetch is paged, with the total count discarded.
			return GetByPortTypeEnumID(transactionManager, portTypeEnumID, start, pageLength, out count);
		}
		
		// Summary:
		//   Gets rows from the datasource based on the PortTypeEnumID index.
		//   Records are returned from the start index.
		//   Result set is limited to the page length specified.
		public TList<OpenPorts> GetByPortTypeEnumID(int portTypeEnumID, int start, int pageLength)
		{
			int count = -1;
			return GetByPortTypeEnumID(null, portTypeEnumID, start, pageLength, out count);
		}
		
		// Summary:
		//   Gets rows from the datasource based on the PortTypeEnumID index.
		//   Records are returned from the start index.
		//   Result set is limited to the page length specified.
		//   The count out variable is set to total number of rows that would be returned if paging was not used.
		public TList<OpenPorts> GetByPortTypeEnumID(int portTypeEnumID, int start, int pageLength, out int count)
		{
			// This is paged, with no transaction, and the unpaged total is reported through count.
			return GetByPortTypeEnumID(null, portTypeEnumID, start, pageLength, out count);
		}
		
		#endregion Find By PortTypeEnumID
		
		#region Find By DiscoveryDataID_PortNumber_PortTypeEnumID
		
		///<summary>
		///	<para> Gets a row from the datasource based on the <c>DiscoveryDataID_PortNumber_PortTypeEnumID</c> index. </para>
		///	<para> This method is not generated for nullable fields. </para>
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="key">The unique identifier of the row to get.</param>
		///<param name="start">Row number within the resultset to start returning rows from. Use for paging.</param>
		///<param name="pageLength">Number of rows to return.</param>
		///<returns>Returns an instance of the <see cref="OpenPorts"/> class.</returns>
		public override OpenPorts Get(TransactionManager transactionManager, OpenPortsKey key, int start, int pageLength)
		{
			// The key parts are passed positionally in the order DiscoveryDataID, PortNumber,
			// PortTypeEnumID. The start and page length are forwarded, even though the three
			// columns identify at most one row.
			return GetByDiscoveryDataIDPortNumberPortTypeEnumID(transactionManager, key.DiscoveryDataID, key.PortNumber, key.PortTypeEnumID, start, pageLength);
		}
			
		///<summary>
		///	<para> Gets rows from the datasource based on the <c>DiscoveryDataID_PortNumber_PortTypeEnumID</c> index. </para>
		///	</summary>
		///<returns>Returns an instance of the <see cref="OpenPorts"/> class.</returns>
		// Summary:
		//   Returns a single row from the datasource based on the DiscoveryDataID_PortNumber_PortTypeEnumID index.
		//   This method is not generated for nullable fields.
		public OpenPorts GetByDiscoveryDataIDPortNumberPortTypeEnumID(int discoveryDataID, int portNumber, int portTypeEnumID)
		{
			int count = -1;
			// The index covers all three key columns, so at most one row matches. A start of 0 and
			// int.MaxValue therefore only make sure that this row is not skipped.
			return GetByDiscoveryDataIDPortNumberPortTypeEnumID(null,discoveryDataID, portNumber, portTypeEnumID, 0, int.MaxValue, out count);
		}
		
		///<summary>
		///	<para> Gets rows from the datasource based on the <c>DiscoveryDataID_PortNumber_PortTypeEnumID</c> index. </para>
		///	</summary>
		///<returns>Returns an instance of the <see cref="OpenPorts"/> class.</returns>
		// Summary:
		//   Returns a single row from the datasource based on the DiscoveryDataID_PortNumber_PortTypeEnumID index.
		public OpenPorts GetByDiscoveryDataIDPortNumberPortTypeEnumID(int discoveryDataID, int portNumber, int portTypeEnumID, int start, int pageLength)
		{
			int count = -1;
			// A start greater than 0 skips the single matching row, so the result depends on the
			// concrete provider's handling of an empty page.
			return GetByDiscoveryDataIDPortNumberPortTypeEnumID(null, discoveryDataID, portNumber, portTypeEnumID, start, pageLength, out count);
		}				
				
		///<summary>
		///	<para> Gets rows from the datasource based on the <c>DiscoveryDataID_PortNumber_PortTypeEnumID</c> index. </para>
		///	</summary>
		///<returns>Returns an instance of the <see cref="OpenPorts"/> class.</returns>
		// Summary:
		//   Returns a single row from the datasource based on the DiscoveryDataID_PortNumber_PortTypeEnumID index.
		public OpenPorts GetByDiscoveryDataIDPortNumberPortTypeEnumID(TransactionManager transactionManager, int discoveryDataID, int portNumber, int portTypeEnumID)
		{
			int count = -1;
			// This is the single-row lookup inside the caller's transaction. The count is
			// discarded.
			return GetByDiscoveryDataIDPortNumberPortTypeEnumID(transactionManager, discoveryDataID, portNumber, portTypeEnumID, 0, int.MaxValue, out count);
		}
		
		///<summary>
		///	<para> Gets rows from the datasource based on the <c>DiscoveryDataID_PortNumber_PortTypeEnumID</c> index. </para>
		///	</summary>
		///<returns>Returns an instance of the <see cref="OpenPorts"/> class.</returns>
		// Summary:
		//   Returns a single row from the datasource based on the DiscoveryDataID_PortNumber_PortTypeEnumID index.
		public OpenPorts GetByDiscoveryDataIDPortNumberPortTypeEnumID(TransactionManager transactionManager, int discoveryDataID, int portNumber, int portTypeEnumID, int start, int pageLength)
		{
			int count = -1;
			// This is the transactional single-row lookup with caller-supplied paging. The count
			// is discarded.
			return GetByDiscoveryDataIDPortNumberPortTypeEnumID(transactionManager, discoveryDataID, portNumber, portTypeEnumID, start, pageLength, out count);
		}					
		
		///<summary>
		///	<para> Gets rows from the datasource based on the <c>DiscoveryDataID_PortNumber_PortTypeEnumID</c> index. </para>
		///	</summary>
		///<returns>Returns an instance of the <see cref="OpenPorts"/> class.</returns>
		// Summary:
		//   Returns a single row from the datasource based on the DiscoveryDataID_PortNumber_PortTypeEnumID index.
		//   The count out variable is set to total number of rows that would be returned if paging was not used.
		public OpenPorts GetByDiscoveryDataIDPortNumberPortTypeEnumID(int discoveryDataID, int portNumber, int portTypeEnumID, int start, int pageLength, out int count)
		{
			// This is a non-transactional lookup that still reports through count how many rows
			// matched, which is 0 or 1 for this unique index.
			return GetByDiscoveryDataIDPortNumberPortTypeEnumID(null, discoveryDataID, portNumber, portTypeEnumID, start, pageLength, out count);
		}
		
		// Summary:
		//   Returns a single row from the datasource based on the DiscoveryDataID_PortNumber_PortTypeEnumID index.
		//   The count out variable is set to total number of rows that would be returned if paging was not used.
		public abstract OpenPorts GetByDiscoveryDataIDPortNumberPortTypeEnumID(TransactionManager transactionManager, int discoveryDataID, int portNumber, int portTypeEnumID, int start, int pageLength, out int count);
		#endregion Find By DiscoveryDataID_PortNumber_PortTypeEnumID
		
		#endregion Get By Index Functions
		
		#region Custom Methods
		/// <summary>
		///		Fill a TList&lt;OpenPorts&gt; From a pre-opened and initialized SqlDataReader
		///		Useful for Stored Procedures that return OpenPorts Rows, from which the Pk was not cleanly defined
		///		e.g. a LookupData SP - returning [ID], [Description]
		/// </summary>
		/// <param name="reader">pre-opened and initialized SqlDataReader</param>
		/// <param name="rows">TList&lt;OpenPorts&gt; to fill</param>
		/// <param name="start">row number within the resultset to start returning rows from.</param>
		/// <param name="pageLength">number of rows to return.</param>
		public static TList<OpenPorts> Fill(IDataReader reader, TList<OpenPorts> rows, int start, int pageLength)
		{
			// advance to the starting row
			for (int i = 0; i < start; i++)
				if (!reader.Read()) 
					return rows; // not enough rows, just return
			// The reader is already positioned just before row number start. Each pass consumes
			// one row, so at most pageLength rows are added to the list.
			for (int i = 0; i < pageLength; i++)
			{
				// A reader with fewer rows than start plus pageLength simply yields a shorter
				// page. Running out of rows is never an error here.
				if (!reader.Read())
					break; // we are done
					
					// The key stays null when the entity factory is off. In that case the entity
					// is stored with a null EntityTrackingKey and is not shared through
					// EntityManager.
					string key = null;

							OpenPorts c = null;
							if( DataRepository.Provider.UseEntityFactory ) 
							{
								// The tracking key has the form
								// "OpenPorts|DiscoveryDataID|PortNumber|PortTypeEnumID", for
								// example "OpenPorts|12|443|2". A DBNull column becomes 0 only
								// inside this key string.
								key = new System.Text.StringBuilder("OpenPorts")
									.Append("|").Append((reader.IsDBNull( reader.GetOrdinal("DiscoveryDataID")))?0:(int)reader["DiscoveryDataID"])
						.Append("|").Append((reader.IsDBNull( reader.GetOrdinal("PortNumber")))?0:(int)reader["PortNumber"])
						.Append("|").Append((reader.IsDBNull( reader.GetOrdinal("PortTypeEnumID")))?0:(int)reader["PortTypeEnumID"]).ToString();
								// LocateOrCreate can return an instance that is already tracked
								// under this key. Later rows with the same three key values then
								// resolve to the same object, and the list can hold that object
								// more than once.
								c = EntityManager.LocateOrCreate<OpenPorts>(
								key.ToString(), // EntityTrackingKey
								"OpenPorts",
								DataRepository.Provider.EntityCreationalFactoryType, // Factory used to create entity
					DataRepository.Provider.EnableEntityTracking);
							}
							else
								c = new OpenPorts();
							
					// The row values are copied in only when tracking is off, when the entity is
					// new, or when the load policy allows it. PreserveChanges overwrites only
					// Unchanged entities. DiscardChanges also overwrites Changed entities. In
					// every other case the tracked copy keeps its in-memory edits and is added as
					// it is.
					if (!DataRepository.Provider.EnableEntityTracking ||
						c.EntityState == EntityState.Added || 
						(DataRepository.Provider.EnableEntityTracking &&
							  ((DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged) 
							  || (DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.DiscardChanges && (c.EntityState == EntityState.Unchanged || c.EntityState == EntityState.Changed))))
					)
					{
						// Events are suppressed while the fields are set, so that listeners do not
						// see a half-filled entity. They are turned back on only after
						// AcceptChanges.
						c.SuppressEntityEvents = true;
						// Each Original value is set from the value just read, so that a later
						// update or delete can find the row by the key it had in the database,
						// even if the key properties are edited afterwards.
						c.DiscoveryDataID = (Int32)reader["DiscoveryDataID"];
			c.OriginalDiscoveryDataID = c.DiscoveryDataID;
			c.PortNumber = (Int32)reader["PortNumber"];
			c.OriginalPortNumber = c.PortNumber;
			c.PortTypeEnumID = (Int32)reader["PortTypeEnumID"];
			c.OriginalPortTypeEnumID = c.PortTypeEnumID;
			// The null key from the non-factory path is stored as well.
			c.EntityTrackingKey = key;
					// AcceptChanges marks the freshly loaded entity as Unchanged, so that a Save
					// that follows issues no write.
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				
					}
					// The entity is added even when the load policy skipped the field copy. Such
					// an entry carries the tracked instance with its pending changes.
					rows.Add(c);
					}
			return rows;
		}
		
		/// <summary>
		/// Refreshes the <see cref="OpenPorts"/> object from the <see cref="IDataReader"/>.
		/// </summary>
		/// <param name="reader">The DataReader to reader data from.</param>
		/// <param name="entity">The <see cref="OpenPorts"/> object to refresh.</param>
		public static void RefreshEntity(IDataReader reader, OpenPorts entity)
		{
			// An empty reader leaves the entity untouched. Only the first row is read, and any
			// further rows are ignored.
			if (!reader.Read()) return;
			
			
			entity.DiscoveryDataID = (Int32)reader["DiscoveryDataID"];
			// The Original key fields are set from the database row, so that later updates target
			// the row as it is now stored.
			entity.OriginalDiscoveryDataID = (Int32)reader["DiscoveryDataID"];
			entity.PortNumber = (Int32)reader["PortNumber"];
			entity.OriginalPortNumber = (Int32)reader["PortNumber"];
			entity.PortTypeEnumID = (Int32)reader["PortTypeEnumID"];
			entity.OriginalPortTypeEnumID = (Int32)reader["PortTypeEnumID"];
			// The refreshed entity is marked Unchanged, which drops any pending edits on it.
			entity.AcceptChanges();
		}
		
		/// <summary>
		/// Refreshes the <see cref="OpenPorts"/> object from the <see cref="DataSet"/>.
		/// </summary>
		/// <param name="dataSet">The <see cref="DataSet"/> instance to retrieve data from, using <i>DataRepository.OpenPortsProvider.GetSchemaTable</i> helper method.</param>
		/// <param name="entity">The <see cref="OpenPorts"/> object to refresh.</param>
		public static void RefreshEntity(DataSet dataSet, OpenPorts entity)
		{
			// The DataSet must hold at least one table with at least one row. Otherwise this
			// indexer throws. Only the first row of the first table is used.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			
			entity.DiscoveryDataID = (Int32)dataRow["DiscoveryDataID"];
			entity.OriginalDiscoveryDataID = (Int32)dataRow["DiscoveryDataID"];
			entity.PortNumber = (Int32)dataRow["PortNumber"];
			entity.OriginalPortNumber = (Int32)dataRow["PortNumber"];
			entity.PortTypeEnumID = (Int32)dataRow["PortTypeEnumID"];
			entity.OriginalPortTypeEnumID = (Int32)dataRow["PortTypeEnumID"];
			// After the refresh, the entity counts as persisted and Unchanged.
			entity.AcceptChanges();
		}
		#endregion
		
		#region DeepLoad Methods

		#region DeepLoad

		///<summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method with caution as it is possible to DeepLoad with Recursion and traverse an entire object graph.
		/// </remarks>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="entity"><see cref="OpenPorts"/> object</param>
		/// <param name="deep">Boolean. True to deep load, false to shallow load</param> 
		/// <param name="deepLoadType">Type of deep load method we will be using.</param>
		/// <param name="childTypes"><see cref="Type"/> array of Types not to load</param>
		/// <param name="innerList">A collection of child types for easy access.</param>
		internal override void DeepLoad(TransactionManager transactionManager, OpenPorts entity, bool deep, DeepLoadType deepLoadType, Type[] childTypes, DeepSession innerList)
		{
			// A null entity is a no-op, so a caller can pass an optional reference without
			// checking it first.
			if (entity == null)
				return;
			   
			#region DiscoveryDataIDSource
			// The parent is loaded only when CanDeepLoad allows this relation and the property is
			// still empty. An already set DiscoveryDataIDSource is never replaced.
			if (CanDeepLoad(entity, "DiscoveryData|DiscoveryDataIDSource", deepLoadType, innerList) 
				&& entity.DiscoveryDataIDSource == null)
			{
				object[] pkItems = new object[1];
				pkItems[0] = entity.DiscoveryDataID;
				// An instance that is already tracked is reused before the database is queried, so
				// that one DiscoveryData row maps to one object in memory.
				DiscoveryData tmpEntity = EntityManager.LocateEntity<DiscoveryData>(EntityLocator.ConstructKeyFromPkItems(typeof(DiscoveryData), pkItems), DataRepository.Provider.EnableEntityTracking);
				
				if (tmpEntity != null)
					entity.DiscoveryDataIDSource = tmpEntity;
				else
					entity.DiscoveryDataIDSource = DataRepository.DiscoveryDataProvider.GetByPrimKey(transactionManager, entity.DiscoveryDataID);
				
				// The parent may still be null if no row exists for this ID, which is why
				// recursion is guarded.
				if (deep && entity.DiscoveryDataIDSource != null)
				{
					// SkipChildren is set while the parent is deep loaded and cleared afterwards.
					// The flag must be reset even though the call may recurse, otherwise loads of
					// sibling relations would be affected.
					innerList.SkipChildren = true;
					DataRepository.DiscoveryDataProvider.DeepLoad(transactionManager, entity.DiscoveryDataIDSource, deep, deepLoadType, childTypes, innerList);
					innerList.SkipChildren = false;
				}	
			}
			#endregion 
			
			#region PortTypeEnumIDSource
			// This follows the same rule as the DiscoveryData relation. An existing
			// PortTypeEnumIDSource is kept.
			if (CanDeepLoad(entity, "PortTypeEnum|PortTypeEnumIDSource", deepLoadType, innerList) 
				&& entity.PortTypeEnumIDSource == null)
			{
				object[] pkItems = new object[1];
				pkItems[0] = entity.PortTypeEnumID;
				// The lookup uses PortTypeEnumID as the single primary key item of PortTypeEnum.
				PortTypeEnum tmpEntity = EntityManager.LocateEntity<PortTypeEnum>(EntityLocator.ConstructKeyFromPkItems(typeof(PortTypeEnum), pkItems), DataRepository.Provider.EnableEntityTracking);
				
				if (tmpEntity != null)
					entity.PortTypeEnumIDSource = tmpEntity;
				else
					entity.PortTypeEnumIDSource = DataRepository.PortTypeEnumProvider.GetByPortTypeID(transactionManager, entity.PortTypeEnumID);
				
				if (deep && entity.PortTypeEnumIDSource != null)
				{
					// SkipChildren is set only for the duration of the parent's deep load.
					innerList.SkipChildren = true;
					DataRepository.PortTypeEnumProvider.DeepLoad(transactionManager, entity.PortTypeEnumIDSource, deep, deepLoadType, childTypes, innerList);
					innerList.SkipChildren = false;
				}	
			}
			#endregion 
			
			#region Reset inner list for circular references
			System.Collections.Generic.Dictionary<string, KeyValuePair<Delegate, object>> list = new System.Collections.Generic.Dictionary<string, KeyValuePair<Delegate, object>>();
			
			foreach (KeyValuePair<Delegate, object> kvp in list.Values)
			{
				kvp.Key.DynamicInvoke(kvp.Value as object[]);
			}
			#endregion
					
		}
		#endregion
		
		#endregion DeepLoad Methods
		
		#region DeepSave Methods

		#region DeepSave
		/// <summary>
		/// Deep Save the entire object graph of the 
		/// <see cref="OpenPorts"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepSaveType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method with caution as it is possible to DeepSave with Recursion and traverse an entire object graph.
		/// </remarks>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="entity"><see cref="OpenPortsBase"/> object</param>
		/// <param name="deepSaveType">Type of deep save method we will be using.</param>
		/// <param name="childTypes"><see cref="Type"/> array of Types not to save</param>
		/// <param name="innerList">A collection of child types for easy access.</param>
		internal override bool DeepSave(TransactionManager transactionManager, OpenPorts entity, DeepSaveType deepSaveType, Type[] childTypes, DeepSession innerList)
		{
			// A null entity saves nothing and reports false.
			if (entity == null)
				return false;
			
			#region DiscoveryDataIDSource
			// Parents are saved before the root row, so that their keys exist when the OpenPorts
			// row references them.
			if (CanDeepSave(entity, "DiscoveryData|DiscoveryDataIDSource", deepSaveType, innerList) 
			
				 && entity.DiscoveryDataIDSource != null)
			{
				DataRepository.DiscoveryDataProvider.Save(transactionManager, entity.DiscoveryDataIDSource);
				// The foreign key is copied back from the saved parent, so that a key assigned by
				// the database on insert reaches the OpenPorts row.
				entity.DiscoveryDataID = entity.DiscoveryDataIDSource.PrimKey;
			}
			#endregion 
			
			#region PortTypeEnumIDSource
			if (CanDeepSave(entity, "PortTypeEnum|PortTypeEnumIDSource", deepSaveType, innerList) 
			
				 && entity.PortTypeEnumIDSource != null)
			{
				DataRepository.PortTypeEnumProvider.Save(transactionManager, entity.PortTypeEnumIDSource);
				// PortTypeEnumID is synced from the saved parent's PortTypeID before the root
				// save.
				entity.PortTypeEnumID = entity.PortTypeEnumIDSource.PortTypeID;
			}
			#endregion 
			
			// Save Root Entity through Provider
			this.Save(transactionManager, entity);
			
			#region Reset inner list for circular references
			System.Collections.Generic.Dictionary<Delegate, object> list = new System.Collections.Generic.Dictionary<Delegate, object>();
			
			foreach (KeyValuePair<Delegate, object> kvp in list)
			{
				kvp.Key.DynamicInvoke(kvp.Value as object[]);
			}
			#endregion
			// True is returned whenever the entity was not null. The result of Save is not checked
			// here.
			return true;
		}
		#endregion

	#endregion DeepSave Methods
	} // end class
	
	#region OpenPortsFilterBuilder

	/// <summary>
	///	Class that is capable of doing Get, Count, Delete and Custom Select Operations with 
	///	an arbitrary number of AND or OR filter parameters.
	/// </summary>
	[CLSCompliant(true)]
	public class OpenPortsFilterBuilder : SqlFilterBuilder<OpenPortsColumn>
	{
		#region Constructors
		
		/// <summary>
		///  Initializes a new instance of the <see cref="OpenPortsFilterBuilder"/> class.
		/// </summary>
		public OpenPortsFilterBuilder() : base()
		{
		}

		/// <summary>
		///  Initializes a new instance of the <see cref="OpenPortsFilterBuilder"/> class.
		/// </summary>
		public OpenPortsFilterBuilder(bool ignoreCase) : base(ignoreCase)
		{
		}

		/// <summary>
		///  Initializes a new instance of the <see cref="OpenPortsFilterBuilder"/> class.
		/// </summary>
		public OpenPortsFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd)
		{
		}
		#endregion Constructors
	}
	
	#endregion OpenPortsFilterBuilder
	
	#region OpenPortsParameterBuilder
	
	/// <summary>
	///	Class that is capable of doing Get, Count, Delete and Custom Select Operations with 
	///	an arbitrary number of AND or OR filter parameters.
	/// </summary>
	[CLSCompliant(true)]
	public class OpenPortsParameterBuilder : ParameterizedSqlFilterBuilder<OpenPortsColumn>
	{
		#region Constructors
		
		/// <summary>
		///  Initializes a new instance of the <see cref="OpenPortsParameterBuilder"/> class.
		/// </summary>
		public OpenPortsParameterBuilder() : base()
		{
		}

		/// <summary>
		///  Initializes a new instance of the <see cref="OpenPortsParameterBuilder"/> class.
		/// </summary>
		public OpenPortsParameterBuilder(bool ignoreCase) : base(ignoreCase)
		{
		}

		/// <summary>
		///  Initializes a new instance of the <see cref="OpenPortsParameterBuilder"/> class.
		/// </summary>
		public OpenPortsParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd)
		{
		}
		#endregion Constructors
	}
	
	#endregion OpenPortsParameterBuilder
} // end namespace
