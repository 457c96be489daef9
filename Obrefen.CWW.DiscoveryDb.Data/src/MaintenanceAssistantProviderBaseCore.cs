#region Using Directives

using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using Obrefen.CWW.DiscoveryDb.Entities;

#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{	
	///<summary>
	/// The base class for providers that work with <see cref="MaintenanceAssistant"/> objects.
	///</summary>
	public abstract class MaintenanceAssistantProviderBaseCore : EntityProviderBase<Obrefen.CWW.DiscoveryDb.Entities.MaintenanceAssistant, Obrefen.CWW.DiscoveryDb.Entities.MaintenanceAssistantKey>
	{
		#region Delete Methods

		///<summary>
		/// Deletes a row from the DataSource.
		///</summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="discoveryDataFK">Key field of the Maintenance Assistant table.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public abstract bool Delete(TransactionManager transactionManager, System.Int32 discoveryDataFK);
		
		///<summary>
		///	Deletes a row from the DataSource.
		///</summary>
		///<remarks>
		///	Deletes based on a composite primary key consisting of all columns in the structure.
		///</remarks>
		///<param name="key"><see cref="MaintenanceAssistantKey"/> key to be deleted. </param>
		public override bool Delete(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.MaintenanceAssistantKey key)
		{
			// The composite key holds only DiscoveryDataFK, so deleting by key is the same as
			// deleting by that single column.
			return Delete(transactionManager, key.DiscoveryDataFK);
		}

		///<summary>
		/// Deletes a row from the DataSource.
		///</summary>
		/// <param name="discoveryDataFK">Key field of the Maintenance Assistant table.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public bool Delete(System.Int32 discoveryDataFK)
		{
			// A null transaction manager is passed straight on to the abstract overload, which
			// decides how the delete runs without one.
			return Delete(null, discoveryDataFK);
		}

		#endregion
		
		#region Get By Foreign Key Functions

		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to retrieve.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the <see cref="MaintenanceAssistant"/> class.</returns>
		public override Obrefen.CWW.DiscoveryDb.Entities.MaintenanceAssistant Get(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.MaintenanceAssistantKey key, int start, int pageLength)
		{
			// The row is keyed by its foreign key to DiscoveryData, so a primary key lookup is a
			// lookup by DiscoveryDataFK.
			return GetByDiscoveryDataFK(transactionManager, key.DiscoveryDataFK, start, pageLength);
		}
		
		/// <summary>
		/// 	Gets a row from the datasource based on the DiscoveryDataFK key.
		/// </summary>
		/// <param name="discoveryDataFK"></param>
		/// <remarks></remarks>
		/// <returns>A <see cref="MaintenanceAssistant"/> class.</returns>
		public MaintenanceAssistant GetByDiscoveryDataFK(System.Int32 discoveryDataFK)
		{
			// The -1 is only a starting value; the out parameter of the full overload always
			// overwrites it, and this overload discards the total.
			int count = -1;
			// Start 0 with a page length of int.MaxValue asks for every matching row, not one
			// page.
			return GetByDiscoveryDataFK(null, discoveryDataFK, 0, int.MaxValue, out count);
		}

		/// <summary>
		/// 	Gets a row from the datasource based on the DiscoveryDataFK key.
		/// </summary>
		/// <param name="discoveryDataFK"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks></remarks>
		/// <returns>A <see cref="MaintenanceAssistant"/> class.</returns>
		public MaintenanceAssistant GetByDiscoveryDataFK(System.Int32 discoveryDataFK, int start, int pageLength)
		{
			int count = -1;
			return GetByDiscoveryDataFK(null, discoveryDataFK, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets a row from the datasource based on the DiscoveryDataFK key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="discoveryDataFK"></param>
		/// <remarks></remarks>
		/// <returns>A <see cref="MaintenanceAssistant"/> class.</returns>
		public MaintenanceAssistant GetByDiscoveryDataFK(TransactionManager transactionManager, System.Int32 discoveryDataFK)
		{
			int count = -1;
			return GetByDiscoveryDataFK(transactionManager, discoveryDataFK, 0, int.MaxValue, out count);
		}

		/// <summary>
		/// 	Gets a row from the datasource based on the DiscoveryDataFK key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="discoveryDataFK"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks></remarks>
		/// <returns>A <see cref="MaintenanceAssistant"/> class.</returns>
		public MaintenanceAssistant GetByDiscoveryDataFK(TransactionManager transactionManager, System.Int32 discoveryDataFK, int start, int pageLength)
		{
			int count = -1;
			return GetByDiscoveryDataFK(transactionManager, discoveryDataFK, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets a row from the datasource based on the DiscoveryDataFK key.
		/// </summary>
		/// <param name="discoveryDataFK"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <remarks></remarks>
		/// <returns>A <see cref="MaintenanceAssistant"/> class.</returns>
		public MaintenanceAssistant GetByDiscoveryDataFK(System.Int32 discoveryDataFK, int start, int pageLength, out int count)
		{
			return GetByDiscoveryDataFK(null, discoveryDataFK, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets a row from the datasource based on the DiscoveryDataFK key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="discoveryDataFK"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <remarks></remarks>
		/// <returns>A <see cref="MaintenanceAssistant"/> class.</returns>
		public abstract MaintenanceAssistant GetByDiscoveryDataFK(TransactionManager transactionManager, System.Int32 discoveryDataFK, int start, int pageLength, out int count);
		
		#endregion

		#region Get By Index Functions
		
		#endregion
		
		#region Get Paged Functions
		
		#endregion		
	
		#region Custom Methods

		/// <summary>
		/// 	Provides tracking of children items while loading collections.
		/// </summary>
		/// <param name="reader">Interface for reading a row from the database.</param>
		/// <param name="rows">Collection of objects to load.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks></remarks>
		public static TList<MaintenanceAssistant> Fill(IDataReader reader, TList<MaintenanceAssistant> rows, int start, int pageLength)
		{
			// advance to the starting row
			for (int i = 0; i < start; i++)
			{
				// Rows before start are read and thrown away. If the reader runs out first, the
				// list comes back unchanged rather than partly filled.
				if (!reader.Read())
					return rows;	// not enough rows, just return
			}

			// Stops after pageLength rows or at the end of the reader, whichever comes first. For
			// example, start 20 with pageLength 10 on 25 rows adds rows 21 to 25 only.
			for (int i = 0; i < pageLength; i++)
			{
				if (!reader.Read())
					break;	// we are done

				string key = null;
				MaintenanceAssistant c = null;
				if (DataRepository.Provider.UseEntityFactory)
				{
					// The tracking key is the type name and the key value joined by a bar, so
					// DiscoveryDataFK 42 gives "MaintenanceAssistant|42". A null DiscoveryDataFK
					// is keyed as 0.
					key = new System.Text.StringBuilder("MaintenanceAssistant").Append("|").Append((reader.IsDBNull(reader.GetOrdinal("DiscoveryDataFK")) ? 0 : (System.Int32)reader["DiscoveryDataFK"]).ToString()).ToString();
					// With entity tracking on, a row whose key was already loaded maps to the same
					// instance, so every load shares one object per key.
					c = EntityManager.LocateOrCreate<MaintenanceAssistant>(
					key.ToString(),
					"MaintenanceAssistant",
					DataRepository.Provider.EntityCreationalFactoryType,
					DataRepository.Provider.EnableEntityTracking);
				}
				else
				{
					// Without the factory no tracking key is built, and key stays null for the
					// assignment below.
					c = new MaintenanceAssistant();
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
					// Events are held back while the columns are copied, so loading a row is not
					// seen as an edit. They are turned back on once AcceptChanges has run.
					c.SuppressEntityEvents = true;
					c.DiscoveryDataFK = (System.Int32)reader["DiscoveryDataFK"];
					// The original key is set equal to the loaded key, so a later change to
					// DiscoveryDataFK can still find the stored row by the value it was read with.
					c.OriginalDiscoveryDataFK = c.DiscoveryDataFK;
					// These columns are cast directly with no DBNull check, unlike the nullable
					// IPX server columns.
					c.MaintAssistServiceEnabled = (System.Int32)reader["MaintAssistServiceEnabled"];
					c.FaultLogURI = (System.String)reader["FaultLogURI"];
					c.UsageLogURI = (System.String)reader["UsageLogURI"];
					c.EntityTrackingKey = key;
					// AcceptChanges marks the instance Unchanged, so values just read from the
					// database are not treated as pending edits.
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}
				// The instance is added whether or not its values were overwritten. A tracked
				// object kept as it was still appears in the result.
				rows.Add(c);
			} // for
			return rows;
		}
		
		/// <summary>
		/// 	Refreshes the <see cref="Entities.MaintenanceAssistant"/> object from the <see cref="IDataReader"/>.
		/// </summary>
		/// <param name="reader">IDataReader to load from.</param>
		/// <param name="entity"><see cref="MaintenanceAssistant"/> object to refind.</param>
		/// <remarks>After importing or copying data, the classes backed by identity columns may need their values refreshed due to triggers and defaults on the data provider. </remarks>
		public static void RefreshEntity(IDataReader reader, Obrefen.CWW.DiscoveryDb.Entities.MaintenanceAssistant entity)
		{
			// Only the next row is read. If there is none, the entity keeps its current values and
			// its change state is not reset.
			if (!reader.Read()) return;
			
		    entity.DiscoveryDataFK = (System.Int32)reader["DiscoveryDataFK"];
			// The original key is read from the same column, so the refreshed entity is keyed to
			// what is now stored.
			entity.OriginalDiscoveryDataFK = (System.Int32)reader["DiscoveryDataFK"];
		    entity.MaintAssistServiceEnabled = (System.Int32)reader["MaintAssistServiceEnabled"];
		    entity.FaultLogURI = (System.String)reader["FaultLogURI"];
		    entity.UsageLogURI = (System.String)reader["UsageLogURI"];
		    entity.AcceptChanges();
		}
		
		/// <summary>
		/// 	Refreshes the <see cref="Entities.MaintenanceAssistant"/> object from the DataSet.
		/// </summary>
		/// <param name="dataSet"><see cref="DataSet"/> instance to load from.</param>
		/// <param name="entity"><see cref="MaintenanceAssistant"/> object to refind.</param>
		/// <remarks>After importing or copying data, the classes backed by identity columns may need their values refreshed due to triggers and defaults on the data provider. </remarks>
		/// <remarks>The first row within the DataSet is used to refresh the entity.</remarks>
		public static void RefreshEntity(DataSet dataSet, Obrefen.CWW.DiscoveryDb.Entities.MaintenanceAssistant entity)
		{
			// Only the first row of the first table is used. An empty table or data set throws
			// here instead of leaving the entity as it was.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			entity.DiscoveryDataFK = (System.Int32)dataRow["DiscoveryDataFK"];
			entity.OriginalDiscoveryDataFK = (System.Int32)dataRow["DiscoveryDataFK"];
			entity.MaintAssistServiceEnabled = (System.Int32)dataRow["MaintAssistServiceEnabled"];
			entity.FaultLogURI = (System.String)dataRow["FaultLogURI"];
			entity.UsageLogURI = (System.String)dataRow["UsageLogURI"];
			// Accepting changes after the copy leaves the entity Unchanged and matching the data
			// source.
			entity.AcceptChanges();
		}
		#endregion

		#region DeepLoad Methods
		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method to load the child Property collections and their children of the given <see cref="IEntity"/> object.
		/// <see cref="DeepLoadType"/> enum will allow you to 
		/// Exclude - exclude the given Type array specified.
		/// Include - Load only the specified Type array provided.
		/// </remarks>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="entity">The <see cref="MaintenanceAssistant"/> object to load.</param>
		/// <param name="deep">Loads the complex property types N levels deep based on the type of Load being performed.  Otherwise it will just load all the Complex Property references.</param> 
		/// <param name="deepLoadType">The <see cref="DeepLoadType"/> Method used to load the object.</param>
		/// <param name="childTypes">Array of <see cref="Type"/> objects.</param>		
		/// <param name="innerList">Collection of objects already loaded in the current transaction to prevent infinite recursion. Pass DeepSession instance otherwise.</param>
		internal override void DeepLoad(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.MaintenanceAssistant entity,  bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity is ignored, so callers can pass an unloaded reference without checking
			// it first.
			if (entity == null) return;

					
			// -- DiscoveryData foreign key 
			if (CanDeepLoad(entity, "DiscoveryData|DiscoveryDataFKSource", deepLoadType, innerList) && entity.DiscoveryDataFKSource == null)
			{
				// The DiscoveryData key is built from DiscoveryDataFK alone, so it has one item
				// that matches the parent's primary key.
				object[] pkItems = new object[1];
				pkItems[0] = entity.DiscoveryDataFK;
				// The tracked instance is tried first, so a parent already in memory is reused
				// instead of being fetched again and duplicated.
				DiscoveryData tmpEntity = EntityManager.LocateEntity<DiscoveryData>(EntityLocator.ConstructKeyFromPkItems(typeof(DiscoveryData), pkItems), DataRepository.Provider.EnableEntityTracking);
				if (tmpEntity != null)
				{
					entity.DiscoveryDataFKSource = tmpEntity;
				}	
				else
				{
					// The parent is fetched only when it is not tracked. If no row matches,
					// DiscoveryDataFKSource stays null and the deep step below is skipped.
					entity.DiscoveryDataFKSource = DataRepository.DiscoveryDataProvider.GetByPrimKey(transactionManager, entity.DiscoveryDataFK);
				}
				
				if (deep && entity.DiscoveryDataFKSource != null)
				{
					// SkipChildren is set while the parent loads, so the parent does not walk back
					// into its child collections and loop. It is cleared afterwards for the rest
					// of this session.
					innerList.SkipChildren = true;
					DataRepository.DiscoveryDataProvider.DeepLoad(transactionManager, entity.DiscoveryDataFKSource, deep, deepLoadType, childTypes, innerList);
					innerList.SkipChildren = false;
				}
			}
			
		
			#region List<T> Properties
			
			#endregion
			
			
			//used to hold DeepLoad method delegates and fire after all the local children have been loaded.
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string,KeyValuePair<Delegate,object>>();
			
			
			foreach(KeyValuePair<Delegate, object> pair in deepHandles.Values)
			{
				pair.Key.DynamicInvoke((object[])pair.Value);
			}
		}
		
		#endregion
		
		#region DeepSave Methods
		
		/// <summary>
		/// Deep Save the <see cref="MaintenanceAssistant"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepSaveType"/>.
		/// </summary>
		/// <remarks>
		/// <see cref="DeepSaveType"/> enum will allow you to 
		/// Exclude - exclude the given Type array specified.
		/// Include - Save only the specified Type array provided.
		/// </remarks>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="entity"><see cref="MaintenanceAssistant"/> object</param>
		/// <param name="deepSaveType"><see cref="DeepSaveType"/> Which Branch Should be deep saved.</param>
		/// <param name="childTypes">Array of <see cref="Type"/> objects.</param>
		/// <param name="innerList">Collection of objects already Deep Saved in the current transaction to prevent infinite recursion. Pass DeepSession instance otherwise.</param>
		internal override bool DeepSave(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.MaintenanceAssistant entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			if (entity == null)
			{
				return false;
			}
			
			
			#region Composite Parent Properties

			// Save 'DiscoveryData' parent.
			if (CanDeepSave(entity, "DiscoveryData|DiscoveryDataFKSource", deepSaveType, innerList) && entity.DiscoveryDataFKSource != null)
			{
				// The parent is saved before the child, so its PrimKey exists before it is copied
				// into the foreign key.
				DataRepository.DiscoveryDataProvider.Save(transactionManager, entity.DiscoveryDataFKSource);
				// The key is copied back after the save, so a parent that was just inserted passes
				// its new key on to this row before the row itself is saved.
				entity.DiscoveryDataFK = entity.DiscoveryDataFKSource.PrimKey;
			}

			
			#endregion Composite Parent Properties
			
			
			// Save Root - Insert / Update for Non-Identity
			Save(transactionManager, entity);
			
		
			#region List<T> Properties
			
			#endregion List<T> Properties
		
		
			#region Source Of Parent Deep Save Properties
			
			
			//used to hold DeepSave method delegates and fire after all the local children have been saved.
			Dictionary<System.Delegate, object> deepHandles = new Dictionary<System.Delegate, object>();
			
	
			#endregion Source Of Parent Deep Save Properties
			
			
			foreach(KeyValuePair<System.Delegate, object> pair in deepHandles)
			{
				pair.Key.DynamicInvoke((object[])pair.Value);
			}
			return true;
		}		
		
		#endregion	
 	}
} // end namespace
