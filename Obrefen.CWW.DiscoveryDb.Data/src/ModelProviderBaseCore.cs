#region Using Directives

using System;
using System.Collections.Generic;

using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Text;

using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;

#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="ModelProviderBase"/> implementation.
	/// </summary>
	public abstract class ModelProviderBaseCore : EntityProviderBase<Obrefen.CWW.DiscoveryDb.Entities.Model, Obrefen.CWW.DiscoveryDb.Entities.ModelKey>
	{		
		#region Get By ManyToMany Methods
		
		///<summary>
		/// Gets rows from the datasource based on the <see cref="ModelCapabilityXref"/> table.
		///</summary>
		///<remarks>
		/// The table <c>ModelCapabilityXref</c> has a foreign key to the source table.
		///</remarks>
		///<param name="modelCapabilityDataXferID">ModelCapabilityDataXfer.ModelCapabilityDataXferID: A model capability managed or supported by this printer.</param>
		///<returns>You must catch SQL exception in case of foreign key violation</returns>
		public TList<Model> GetByModelCapabilityDataXferIDFromModelCapabilityXref(int modelCapabilityDataXferID)
		{
			// Placeholder only; the out argument overwrites it. Passing start 0 and int.MaxValue
			// requests every matching row.
			int count = -1;
			return GetByModelCapabilityDataXferIDFromModelCapabilityXref(null,modelCapabilityDataXferID, 0, int.MaxValue, out count);
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the <see cref="ModelCapabilityXref"/> table.
		/// </summary>
		/// <param name="modelCapabilityDataXferID">ModelCapabilityDataXfer.ModelCapabilityDataXferID: A model capability managed or supported by this printer.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>A <see cref="TList<Model>"/> class.</returns>
		public TList<Model> GetByModelCapabilityDataXferIDFromModelCapabilityXref(int modelCapabilityDataXferID, int start, int pageLength)
		{
			int count = -1;
			return GetByModelCapabilityDataXferIDFromModelCapabilityXref(null, modelCapabilityDataXferID, start, pageLength,out count);
		}
		
		///<summary>
		/// Gets rows from the datasource based on the <see cref="ModelCapabilityXref"/> table.
		///</summary>
		///<param name="transactionManager"><see cref="TransactionManager"/> object.</param>
		///<param name="modelCapabilityDataXferID">ModelCapabilityDataXfer.ModelCapabilityDataXferID: A model capability managed or supported by this printer.</param>
		///<returns>You must catch SQL exception in case of foreign key violation</returns>
		public TList<Model> GetByModelCapabilityDataXferIDFromModelCapabilityXref(TransactionManager transactionManager, int modelCapabilityDataXferID)
		{
			int count = -1;
			return GetByModelCapabilityDataXferIDFromModelCapabilityXref(transactionManager, modelCapabilityDataXferID, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the <see cref="ModelCapabilityXref"/> table.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
		/// <param name="modelCapabilityDataXferID">ModelCapabilityDataXfer.ModelCapabilityDataXferID: A model capability managed or supported by this printer.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>A <see cref="TList<Model>"/> class.</returns>
		public TList<Model> GetByModelCapabilityDataXferIDFromModelCapabilityXref(TransactionManager transactionManager, int modelCapabilityDataXferID, int start, int pageLength)
		{
			int count = -1;
			return GetByModelCapabilityDataXferIDFromModelCapabilityXref(transactionManager, modelCapabilityDataXferID, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the <see cref="ModelCapabilityXref"/> table.
		/// </summary>
		/// <param name="modelCapabilityDataXferID">ModelCapabilityDataXfer.ModelCapabilityDataXferID: A model capability managed or supported by this printer.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>A <see cref="TList<Model>"/> class.</returns>
		public TList<Model> GetByModelCapabilityDataXferIDFromModelCapabilityXref(int modelCapabilityDataXferID, int start, int pageLength, out int count)
		{
			return GetByModelCapabilityDataXferIDFromModelCapabilityXref(null, modelCapabilityDataXferID, start, pageLength, out count);
		}				

		/// <summary>
		/// 	Gets rows from the datasource based on the <see cref="ModelCapabilityXref"/> table.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
		/// <param name="modelCapabilityDataXferID">ModelCapabilityDataXfer.ModelCapabilityDataXferID: A model capability managed or supported by this printer.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>A <see cref="TList<Model>"/> class.</returns>
		public abstract TList<Model> GetByModelCapabilityDataXferIDFromModelCapabilityXref(TransactionManager transactionManager, int modelCapabilityDataXferID, int start, int pageLength, out int count);
		
	
	
		#endregion
	
		#region Delete Methods
			
		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.ModelKey key)
		{
			// A ModelKey is reduced to its ModelID, so only the primary key decides which row is
			// deleted.
			return Delete(transactionManager, key.ModelID);
		}
		
		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="modelID">ModelID: The primary key value</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public bool Delete(System.Int32 modelID)
		{
			return Delete(null, modelID);
		}
		
		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
		/// <param name="modelID">ModelID: The primary key value</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public abstract bool Delete(TransactionManager transactionManager, System.Int32 modelID);
			
		#endregion Delete Methods
		

		#region Get Methods
		
	
		/// <summary>
		///	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to retrieve.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public override Obrefen.CWW.DiscoveryDb.Entities.Model Get(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.ModelKey key, int start, int pageLength)
		{
			// Lookup by key maps straight to the ModelID lookup, with the paging arguments passed
			// through unchanged.
			return GetByModelID(transactionManager, key.ModelID, start, pageLength);
		}
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="modelID">ModelID: The primary key value</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.Model GetByModelID(System.Int32 modelID)
		{
			int count = -1;
			return GetByModelID(null,modelID, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="modelID">ModelID: The primary key value</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.Model GetByModelID(System.Int32 modelID, int start, int pageLength)
		{
			int count = -1;
			return GetByModelID(null, modelID, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
		/// <param name="modelID">ModelID: The primary key value</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.Model GetByModelID(TransactionManager transactionManager, System.Int32 modelID)
		{
			int count = -1;
			return GetByModelID(transactionManager, modelID, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
		/// <param name="modelID">ModelID: The primary key value</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.Model GetByModelID(TransactionManager transactionManager, System.Int32 modelID, int start, int pageLength)
		{
			int count = -1;
			return GetByModelID(transactionManager, modelID, start, pageLength, out count);
		}
				
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="modelID">ModelID: The primary key value</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>An instance of the Entity class that corresponds to the specified primary key value.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.Model GetByModelID(System.Int32 modelID, int start, int pageLength, out int count)
		{
			return GetByModelID(null, modelID, start, pageLength, out count);
		}

		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
		/// <param name="modelID">ModelID: The primary key value</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>An instance of the Entity class that corresponds to the specified primary key value.</returns>
		public abstract Obrefen.CWW.DiscoveryDb.Entities.Model GetByModelID(TransactionManager transactionManager, System.Int32 modelID, int start, int pageLength, out int count);
						
		/// <summary>
		/// 	Gets rows from the datasource based on the UNIQUE <c>SysObjectID</c> index.
		/// </summary>
		/// <param name="sysObjectID">Value</param>
		/// <returns>Returns a <see cref="Obrefen.CWW.DiscoveryDb.Entities.Model"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.Model GetBySysObjectID(System.String sysObjectID)
		{
			int count = -1;
			// start 0 and pageLength int.MaxValue read all rows. The string is passed as given, so
			// it must match the stored SysObjectID form.
			return GetBySysObjectID(null,sysObjectID, 0, int.MaxValue, out count);
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the UNIQUE <c>SysObjectID</c> index.
		/// </summary>
		/// <param name="sysObjectID">Value</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a <see cref="Obrefen.CWW.DiscoveryDb.Entities.Model"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.Model GetBySysObjectID(System.String sysObjectID, int start, int pageLength)
		{
			int count = -1;
			return GetBySysObjectID(null, sysObjectID, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the UNIQUE <c>SysObjectID</c> index.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
		/// <param name="sysObjectID">Value</param>
		/// <returns>Returns a <see cref="Obrefen.CWW.DiscoveryDb.Entities.Model"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.Model GetBySysObjectID(TransactionManager transactionManager, System.String sysObjectID)
		{
			int count = -1;
			return GetBySysObjectID(transactionManager, sysObjectID, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the UNIQUE <c>SysObjectID</c> index.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
		/// <param name="sysObjectID">Value</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a <see cref="Obrefen.CWW.DiscoveryDb.Entities.Model"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.Model GetBySysObjectID(TransactionManager transactionManager, System.String sysObjectID, int start, int pageLength)
		{
			int count = -1;
			return GetBySysObjectID(transactionManager, sysObjectID, start, pageLength, out count);
		}
		
				
		/// <summary>
		/// 	Gets rows from the datasource based on the UNIQUE <c>SysObjectID</c> index.
		/// </summary>
		/// <param name="sysObjectID">Value</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>An instance of the Entity class that corresponds to the specified primary key value.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.Model GetBySysObjectID(System.String sysObjectID, int start, int pageLength, out int count)
		{
			return GetBySysObjectID(null, sysObjectID, start, pageLength, out count);
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the UNIQUE <c>SysObjectID</c> index.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
		/// <param name="sysObjectID">Value</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>An instance of the Entity class that corresponds to the specified primary key value.</returns>
		public abstract Obrefen.CWW.DiscoveryDb.Entities.Model GetBySysObjectID(TransactionManager transactionManager, System.String sysObjectID, int start, int pageLength, out int count);
						
		#endregion
		#region Custom Methods
		
		/// <summary>
		/// Fill a TList&lt;Model&gt; From a DataReader.
		/// </summary>
		/// <param name="reader">data reader to read from</param>
		/// <param name="rows">rows to fill</param>
		/// <param name="start">how far to seek down the result set before reading</param>
		/// <param name="pageLength">maximum rows to fill</param>
		/// <returns>a filled test collection</returns>
		public static TList<Obrefen.CWW.DiscoveryDb.Entities.Model> Fill(IDataReader reader, TList<Obrefen.CWW.DiscoveryDb.Entities.Model> rows, int start, int pageLength)
		{	
			// advance to the starting row
			for (int i = 0; i < start; i++)
			{
				// Skips the first start rows. If the reader runs out first, rows is returned
				// without additions, for example start 10 against 4 rows.
				if (!reader.Read())
					return rows; // not enough rows, just return
			}
			// Reads at most pageLength rows after the skipped ones. With start 20 and pageLength
			// 10 it reads rows 21 to 30, or fewer if the reader ends.
			for (int i = 0; i < pageLength; i++)
			{
				if (!reader.Read())
					break; // we are done
					
				// key stays null when the entity factory is off, so EntityTrackingKey is then set
				// to null.
				string key = null;
				
				Obrefen.CWW.DiscoveryDb.Entities.Model c = null;
				if (DataRepository.Provider.UseEntityFactory)
				{
					// Builds the tracking key as type name, a bar and the id, for example
					// "Model|42". A DBNull ModelID yields "Model|0".
					key = new System.Text.StringBuilder("Model")
					.Append("|").Append((reader.IsDBNull(reader.GetOrdinal("ModelID")))? 0 : (System.Int32)reader["ModelID"]).ToString();
					// The same key returns the same tracked instance, so two rows with one ModelID
					// share one object in rows.
					c = EntityManager.LocateOrCreate<Obrefen.CWW.DiscoveryDb.Entities.Model>(
					key.ToString(), // EntityTrackingKey
					"Model",  //Creational Type
					DataRepository.Provider.EntityCreationalFactoryType, // Factory used to create entity
					DataRepository.Provider.EnableEntityTracking); // Track this entity?
				}
				else
				{
					c = new Obrefen.CWW.DiscoveryDb.Entities.Model();
				}
				
				
				// Fields are overwritten only when tracking is off, when the locator created a new
				// instance, or when the load policy allows it. PreserveChanges overwrites only
				// Unchanged entities. DiscardChanges also overwrites Changed ones. In every other
				// case the tracked instance keeps its values.
				if (!DataRepository.Provider.EnableEntityTracking ||
					c.EntityState == EntityState.Added || // if it's a new Entity, then it means it wasn't found by the locator
					(DataRepository.Provider.EnableEntityTracking && 	
						((DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged)
					|| (DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.DiscardChanges && (c.EntityState == EntityState.Unchanged || EntityState.Changed == c.EntityState)))
					)
				)
				{
					// Events are suppressed while fields are copied, and AcceptChanges then makes
					// the read values the unchanged baseline.
					c.SuppressEntityEvents = true;
					// Direct casts throw InvalidCastException if ModelID or SysObjectID is DBNull.
					// Only Description accepts NULL and maps it to null.
					c.ModelID = (System.Int32)reader["ModelID"];
					c.SysObjectID = (System.String)reader["SysObjectID"];
					c.Description = (reader.IsDBNull(reader.GetOrdinal("Description")))?null:(System.String)reader["Description"];
					c.EntityTrackingKey = key;
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}
				
				
				// The entity is added even when its fields were not overwritten. The caller
				// therefore receives the tracked instance as it stands.
				rows.Add(c);
			}
			return rows;
		}
		
		
		/// <summary>
		/// Refreshes the <see cref="Obrefen.CWW.DiscoveryDb.Entities.Model"/> object from the <see cref="IDataReader"/>.
		/// </summary>
		/// <param name="reader"><see cref="IDataReader"/> to read from.</param>
		/// <param name="entity">The <see cref="Obrefen.CWW.DiscoveryDb.Entities.Model"/> object to refresh.</param>
		public static void RefreshEntity(IDataReader reader, Obrefen.CWW.DiscoveryDb.Entities.Model entity)
		{
			// Reads only the first row. An empty reader leaves the entity untouched and raises no
			// error.
			if (!reader.Read())
				return;
						
			// Values are copied as stored, without decryption, and without suppressing entity
			// events as Fill does.
			entity.ModelID = (System.Int32)reader["ModelID"];
			entity.SysObjectID = (System.String)reader["SysObjectID"];
			entity.Description = (reader.IsDBNull(reader.GetOrdinal("Description")))?null:(System.String)reader["Description"];
			entity.AcceptChanges();
		}
		
		/// <summary>
		/// Refreshes the <see cref="Obrefen.CWW.DiscoveryDb.Entities.Model"/> object from the <see cref="DataSet"/>.
		/// </summary>
		/// <param name="dataSet">The <see cref="DataSet"/> to read from.</param>
		/// <param name="entity">The <see cref="Obrefen.CWW.DiscoveryDb.Entities.Model"/> object.</param>
		public static void RefreshEntity(DataSet dataSet, Obrefen.CWW.DiscoveryDb.Entities.Model entity)
		{
			// Uses the first row of the first table. An empty DataSet or table throws instead of
			// returning.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			entity.ModelID = (System.Int32)dataRow["ModelID"];
			entity.SysObjectID = (System.String)dataRow["SysObjectID"];
			entity.Description = Convert.IsDBNull(dataRow["Description"]) ? null : (System.String)dataRow["Description"];
			entity.AcceptChanges();
		}
		#endregion Custom Methods
		
		#region DeepLoad Methods
		
		
		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method to load the child property collections in the <see cref="IEntity"/> object.
		/// <para>
		/// Deep load using this method is more efficient then deep loading using the original (obsolete) DeepLoad method. 
		/// It is the equivalent of the LoadAll Hierarchy in SubSonic. 
		/// </para>
		/// </remarks>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
		/// <param name="entity">The <see cref="Obrefen.CWW.DiscoveryDb.Entities.Model"/> object to load.</param>
		/// <param name="deep">Boolean flag used to load all child property collection 1 level down.</param>
		/// <param name="deepLoadType">Type that defins how to load the child property collections: <see cref="DeepLoadType"/>.</param>
		/// <param name="childTypes">Type Array to use for Exclude or Include operation.</param>
		/// <param name="innerList">A collection of child types for easy access.</param>
		/// <remarks> 
		/// When using the <c>DeepLoadType.IncludeChildren</c>
		/// Only the child Types that are passed in the array will be loaded.
		/// Example: DeepLoad(entity, false, DeepLoadType.IncludeChildren, typeof(Order))		
		/// When using the <c>DeepLoadType.ExcludeChildren</c>
		/// All Child types will be loaded, except for the ones passed in the array.
		/// <para>
		///  Note. The <paramref name="deep"/> parameter is only valid if the deepLoadType is set to ExcludeChildren 
		///  and you pass in <c>null</c> (nothing in VB.Net) as the <paramref name="childTypes">Type Array</paramref>. 
		///  This will ensure that all child property types are loaded, although not recursively. 
		///  Use the Hierarchical DeepLoad for a recursive deep loading of all child property types.
		/// </para>
		/// </remarks> 
		/// <example>
		/// See the <see cref="LoadType"/> topic for an example.
		/// </example>
		internal override void DeepLoad(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.Model entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{			
			// A null entity is ignored, so a collection can be deep-loaded without checking each
			// item.
			if(entity == null)
				return;

			// Child loads are queued here and recursed only after both collections are assigned,
			// so each level is fully loaded before descending. Keys are property names, and adding
			// one twice would throw ArgumentException.
			System.Collections.Generic.Dictionary<string, System.Collections.Generic.KeyValuePair<System.Delegate, object>> deepHandles = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.KeyValuePair<System.Delegate, object>>();
			// CanDeepLoad applies the include/exclude rules for childTypes and uses innerList to
			// stop repeated loads of the same property.
			if (CanDeepLoad(entity, "List<ModelCapabilityDataXfer>|ModelCapabilityDataXferCollection_From_ModelCapabilityXref", deepLoadType, innerList))
			{
				// Loads the capability records reached through the ModelCapabilityXref link table
				// for this ModelID.
				entity.ModelCapabilityDataXferCollection_From_ModelCapabilityXref = DataRepository.ModelCapabilityDataXferProvider.GetByModelIDFromModelCapabilityXref(transactionManager, entity.ModelID);

				if (deep && entity.ModelCapabilityDataXferCollection_From_ModelCapabilityXref != null)
				{ 
					// The arguments must match the DeepLoad signature in order, because
					// DynamicInvoke binds them by position.
					deepHandles.Add("ModelCapabilityDataXferCollection_From_ModelCapabilityXref",  new KeyValuePair<System.Delegate, object>((DeepLoadHandle< Obrefen.CWW.DiscoveryDb.Entities.ModelCapabilityDataXfer>) DataRepository.ModelCapabilityDataXferProvider.DeepLoad,
						new object[] { transactionManager, entity.ModelCapabilityDataXferCollection_From_ModelCapabilityXref, deep, deepLoadType, childTypes, innerList }
					));
				}
			}
			
			if (CanDeepLoad(entity, "List<ModelCapabilityXref>|ModelCapabilityXrefCollection", deepLoadType, innerList))
			{
				entity.ModelCapabilityXrefCollection = DataRepository.ModelCapabilityXrefProvider.GetByModelID(transactionManager, entity.ModelID);

				// Recursion is queued only when there are link rows, so an empty collection
				// triggers no further calls.
				if (deep && entity.ModelCapabilityXrefCollection.Count > 0)
				{ 
					deepHandles.Add("ModelCapabilityXrefCollection",  new KeyValuePair<System.Delegate, object>((DeepLoadHandle< Obrefen.CWW.DiscoveryDb.Entities.ModelCapabilityXref>) DataRepository.ModelCapabilityXrefProvider.DeepLoad,
						new object[] { transactionManager, entity.ModelCapabilityXrefCollection, deep, deepLoadType, childTypes, innerList }
					));
				}
			}

			// DynamicInvoke wraps any exception from a child load in TargetInvocationException.
			foreach(KeyValuePair<System.Delegate, object> pair in deepHandles.Values)
			{
				// Execute all delegates from list
				pair.Key.DynamicInvoke(pair.Value as object[]);
			}
			deepHandles = null;
		}
		#endregion 
		
		#region DeepSave Methods

		/// <summary>
		/// Deep Save the entire object graph of the Obrefen.CWW.DiscoveryDb.Entities.Model object with criteria based of the child
		/// property collections only N Levels Deep based on the <see cref="DeepSaveType"/>.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
		/// <param name="entity"><see cref="Obrefen.CWW.DiscoveryDb.Entities.Model"/> instance</param>
		/// <param name="deepSaveType">Type that defins how to load the child property collections <see cref="DeepLoadType"/></param>
		/// <param name="childTypes">Type Array to use for Exclude or Include operation</param>
		/// <param name="innerList">A collection of child types for easy access.</param>
		/// <returns>Returns true if save succeeded</returns>
		/// <remarks> 
		///  Use this method to Save the child property collections in the <see cref="Obrefen.CWW.DiscoveryDb.Entities.Model"/>object.
		/// <para>
		/// Deep save using this method is more efficient then deep save using the original (obsolete) DeepSave method. 
		/// It is the equivalent of the SaveAll Hierarchy in SubSonic. 
		/// </para>
		/// </remarks>
		internal override bool DeepSave(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.Model entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity is reported as a failed save. Otherwise the method always returns true
			// once it finishes.
			if(entity == null)
				return false;
			
			// Save Root Entity through Provider, styled as an If Not Exists in the case that the data has no primary key, prevents double saves.
			if (entity.EntityState != EntityState.Deleted)
				Save(transactionManager, entity);
			
			#region List<T> Properties
			
			// Keyed by delegate, so each provider's DeepSave is queued at most once. The root and
			// direct children are all saved before any recursive save runs.
			System.Collections.Generic.Dictionary<System.Delegate, object> deepHandles = new System.Collections.Generic.Dictionary<System.Delegate, object>();
			
				
			#region ModelCapabilityDataXferCollection_From_ModelCapabilityXref
			// CanDeepSave also filters by childTypes and innerList, just as loading does.
			if (CanDeepSave(entity.ModelCapabilityDataXferCollection_From_ModelCapabilityXref, "List<ModelCapabilityDataXfer>|ModelCapabilityDataXferCollection_From_ModelCapabilityXref", deepSaveType, innerList))
			{
				// DeletedItems counts rows removed from the collection. Checking it means removals
				// are saved even when the list is now empty.
				if (entity.ModelCapabilityDataXferCollection_From_ModelCapabilityXref.Count > 0 || entity.ModelCapabilityDataXferCollection_From_ModelCapabilityXref.DeletedItems.Count > 0)
				{
					DataRepository.ModelCapabilityDataXferProvider.Save(transactionManager, entity.ModelCapabilityDataXferCollection_From_ModelCapabilityXref);
					
					deepHandles.Add((DeepSaveHandle<Obrefen.CWW.DiscoveryDb.Entities.ModelCapabilityDataXfer>) DataRepository.ModelCapabilityDataXferProvider.DeepSave,
						new object[] { transactionManager, entity.ModelCapabilityDataXferCollection_From_ModelCapabilityXref, deepSaveType, childTypes, innerList }
					);

				}
			}
			#endregion
			
			#region ModelCapabilityXrefCollection
			if (CanDeepSave(entity.ModelCapabilityXrefCollection, "List<ModelCapabilityXref>|ModelCapabilityXrefCollection", deepSaveType, innerList))
			{
				// update each child parent id with the real parent id (mostly used on insert)
				foreach(Obrefen.CWW.DiscoveryDb.Entities.ModelCapabilityXref child in entity.ModelCapabilityXrefCollection)
				{
					// Foreign keys are refreshed after the root save, so a new root's generated
					// ModelID reaches its links. A source entity, when set, takes precedence over
					// the root.
					if(child.ModelIDSource != null)
					{
						child.ModelID = child.ModelIDSource.ModelID;
					}
					else
					{
						child.ModelID = entity.ModelID;
					}

					// The capability id is copied only from an attached source. Otherwise the
					// child keeps its existing ModelCapabilityDataXferID.
					if(child.ModelCapabilityDataXferIDSource != null)
					{
						child.ModelCapabilityDataXferID = child.ModelCapabilityDataXferIDSource.ModelCapabilityDataXferID;
					}

				}

				if (entity.ModelCapabilityXrefCollection.Count > 0 || entity.ModelCapabilityXrefCollection.DeletedItems.Count > 0)
				{
					// Link rows are saved after their foreign keys are set. Saving them before
					// that loop would write stale ids.
					DataRepository.ModelCapabilityXrefProvider.Save(transactionManager, entity.ModelCapabilityXrefCollection);
					
					deepHandles.Add((DeepSaveHandle<Obrefen.CWW.DiscoveryDb.Entities.ModelCapabilityXref>) DataRepository.ModelCapabilityXrefProvider.DeepSave,
						new object[] { transactionManager, entity.ModelCapabilityXrefCollection, deepSaveType, childTypes, innerList }
					);

				}
			}
			#endregion

			#endregion
			
			
			foreach(KeyValuePair<System.Delegate, object> pair in deepHandles)
			{
				// Execute all delegates from list
				pair.Key.DynamicInvoke(pair.Value as object[]);
					
			}
			deepHandles = null;
			if (entity.EntityState == EntityState.Deleted)
				Save(transactionManager, entity);
			return true;
			
		}
		#endregion
		protected ModelProviderBaseCore() : base()
		{
		}
	}
}
