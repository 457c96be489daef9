using System;
using System.Data;
using System.Data.Common;

using System.Collections.Generic;

using Microsoft.Practices.EnterpriseLibrary.Data;

using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{	
	///<summary>
	/// This class is abstract class that provide access to underlying database for ComputerDomainStatusStates.
	///</summary>
	public abstract class ComputerDomainStatusStatesProviderBaseCore : EntityProviderBase<Obrefen.CWW.DiscoveryDb.Entities.ComputerDomainStatusStates, Obrefen.CWW.DiscoveryDb.Entities.ComputerDomainStatusStatesKey>
	{
		#region Delete Methods	
		#region Custom Delete Methods
		
		/// <summary>
		/// Implemented by the concrete provider. Both the key-based Delete and the id-only Delete
		/// route here.
		/// </summary>
		public abstract bool Delete(TransactionManager transactionManager, int ds_DomStatusCode);
		#endregion Custom Delete Methods 
		
		#endregion Delete Methods	
		#region Get By Foreign Key Functions
		
		
		/// <summary>
		/// Every GetByDs_DomStatusCode overload ends up here. Paging is applied by start and
		/// pageLength, and the total count is returned through count.
		/// </summary>
		public abstract ComputerDomainStatusStates GetByDs_DomStatusCode(TransactionManager transactionManager, int ds_DomStatusCode, int start, int pageLength, out int count);
		#endregion Get By Foreign Key Functions
		#region Get By Unique Key Functions
		#endregion
		#region Get By Index Functions
		#endregion
		#region GetPaged Methods
		
 		#endregion " GetPaged Methods "
		#region Find Methods
		#endregion Find Methods
		#region Fill DataSet Methods
		#endregion		
		#region Fill DataTable Methods
		#endregion
		#region Fill Reader Methods
		#endregion
		#region Fill Page Methods
		#endregion
		
		#region Custom Get By Methods
		#endregion
		
		#region "Delete By Foreign Key"	
		/// <summary>
		/// The key holds only Ds_DomStatusCode, so deleting by key and deleting by code are the
		/// same operation.
		/// </summary>
		public override bool Delete(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.ComputerDomainStatusStatesKey key)
		{
			return Delete(transactionManager, key.Ds_DomStatusCode);
		}
		
		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="ds_DomStatusCode">Specifies unique id of the record to delete. </param>
		/// <returns>Returns true if operation suceeded.</returns>
		public bool Delete(System.Int32 ds_DomStatusCode)
		{
			// A null transaction manager lets the implementation run without a caller-supplied
			// transaction.
			return Delete(null, ds_DomStatusCode);
		}
		#endregion "Delete By Foreign Key"		
		#region Get By Foreign Key Functions
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to retrieve.</param>
		/// <param name="start">Specifies the starting index of the rows to return.</param>
		/// <param name="pageLength">Specifies number of rows to return.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public override Obrefen.CWW.DiscoveryDb.Entities.ComputerDomainStatusStates Get(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.ComputerDomainStatusStatesKey key, int start, int pageLength)
		{
			// Forwards the key's single column together with the caller's paging values.
			return GetByDs_DomStatusCode(transactionManager, key.Ds_DomStatusCode, start, pageLength);
		}
		
		/// <summary>
		/// 	Retrieves a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/>.</param>
		/// <param name="ds_DomStatusCode">Specifies unique id of the record to retrieve. </param>
		/// <returns>Returns an instance of <see cref="Obrefen.CWW.DiscoveryDb.Entities.ComputerDomainStatusStates"/>.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.ComputerDomainStatusStates GetByDs_DomStatusCode(TransactionManager transactionManager, System.Int32 ds_DomStatusCode)
		{
			int count = -1;
			// The count is discarded. Start 0 with int.MaxValue as page length asks for all
			// matching rows.
			return GetByDs_DomStatusCode(transactionManager, ds_DomStatusCode, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Retrieves a row from the DataSource.
		/// </summary>
		/// <param name="ds_DomStatusCode">Specifies unique id of the record to retrieve.</param>
		/// <returns>
		/// Returns an instance of <see cref="Obrefen.CWW.DiscoveryDb.Entities.ComputerDomainStatusStates"/>.
		/// </returns>
		public Obrefen.CWW.DiscoveryDb.Entities.ComputerDomainStatusStates GetByDs_DomStatusCode(System.Int32 ds_DomStatusCode)
		{
			int count = -1;
			// Same as the overload above but with no transaction manager.
			return GetByDs_DomStatusCode(null, ds_DomStatusCode, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Retrieves a row from the DataSource.
		/// </summary>
		/// <param name="ds_DomStatusCode">Specifies unique id of the record to retrieve.</param>
		/// <param name="start">Specifies the starting index of the rows to return.</param>
		/// <param name="pageLength">Specifies number of rows to return.</param>
		/// <returns>
		/// Returns an instance of <see cref="Obrefen.CWW.DiscoveryDb.Entities.ComputerDomainStatusStates"/>.
		/// </returns>
		public Obrefen.CWW.DiscoveryDb.Entities.ComputerDomainStatusStates GetByDs_DomStatusCode(System.Int32 ds_DomStatusCode, int start, int pageLength)
		{
			int count =  -1;
			return GetByDs_DomStatusCode(null, ds_DomStatusCode, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Retrieves a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="ds_DomStatusCode">Specifies unique id of the record to retrieve.</param>
		/// <param name="start">Specifies the starting index of the rows to return.</param>
		/// <param name="pageLength">Specifies number of rows to return.</param>
		/// <returns>
		/// Returns an instance of <see cref="Obrefen.CWW.DiscoveryDb.Entities.ComputerDomainStatusStates"/>.
		/// </returns>
		public Obrefen.CWW.DiscoveryDb.Entities.ComputerDomainStatusStates GetByDs_DomStatusCode(TransactionManager transactionManager, System.Int32 ds_DomStatusCode, int start, int pageLength)
		{
			int count =  -1;
			return GetByDs_DomStatusCode(transactionManager, ds_DomStatusCode, start, pageLength, out count);
		}
		
			
		/// <summary>
		/// 	Retrieves a row from the DataSource.
		/// </summary>
		/// <param name="ds_DomStatusCode">Specifies unique id of the record to retrieve.</param>
		/// <param name="start">Specifies the starting index of the rows to return.</param>
		/// <param name="pageLength">Specifies number of rows to return.</param>
		/// <param name="count">Out parameter to get total records for query</param>
		/// <returns>
		/// Returns an instance of <see cref="Obrefen.CWW.DiscoveryDb.Entities.ComputerDomainStatusStates"/>.
		/// </returns>
		public Obrefen.CWW.DiscoveryDb.Entities.ComputerDomainStatusStates GetByDs_DomStatusCode(System.Int32 ds_DomStatusCode, int start, int pageLength, out int count)
		{
			return GetByDs_DomStatusCode(null, ds_DomStatusCode, start, pageLength, out count);
		}

		#endregion "Get By Foreign Key"
		
		#region "Fill Collection"
		/// <summary>
		/// Fill the collection from the open DataReader.
		/// </summary>
		/// <param name="reader"> an open <see cref="System.Data.IDataReader"/>.</param>
		/// <param name="rows">The collection to fill.</param>
		/// <param name="start">the starting point </param>
		/// <param name="pageLength">the length of the page</param>
		/// <returns></returns>
		/// <exception cref="Exception"></exception>
		public static TList<ComputerDomainStatusStates> Fill(IDataReader reader, TList<ComputerDomainStatusStates> rows, int start, int pageLength)
		{
			// advance to the starting row
			for (int i = 0; i < start; i++)  
				if (!reader.Read()) 
					return rows;    // not enough rows, just return
				// Adds at most pageLength rows after skipping start rows. With start 0 and
				// pageLength 3 on a reader of 2 rows, both rows are added and the loop stops
				// early.
				for (int i = 0; i < pageLength; i++)
				{
					if (!reader.Read())
						break;	// we are done
					string key = null;
					ComputerDomainStatusStates c = null;
					if (DataRepository.Provider.UseEntityFactory)
					{
						// Example key: "ComputerDomainStatusStates|7". A NULL code maps to 0, so
						// all such rows share one tracking key.
						key = new System.Text.StringBuilder("ComputerDomainStatusStates")
						.Append("|").Append((reader.IsDBNull(reader.GetOrdinal("ds_DomStatusCode"))) ? 0 : (System.Int32)reader["ds_DomStatusCode"]).ToString();
						// May hand back an already tracked instance for this key instead of a new
						// object.
						c = EntityManager.LocateOrCreate<ComputerDomainStatusStates>(
						key.ToString(), // EntityTrackingKey
						"ComputerDomainStatusStates",	//Creational Type
						DataRepository.Provider.EntityCreationalFactoryType,  // Factory used to create entity
						DataRepository.Provider.EnableEntityTracking); // Track this entity?
					}
					else
					{
						c = new ComputerDomainStatusStates();
					}
					// The overwrite rules are the same as in the other providers. An entity
					// outside these cases keeps its current values but is still appended to rows.
					if (!DataRepository.Provider.EnableEntityTracking 
					|| c.EntityState == EntityState.Added
					|| (DataRepository.Provider.EnableEntityTracking
					&& DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.PreserveChanges
					&&  c.EntityState == EntityState.Unchanged)
					||  (DataRepository.Provider.EnableEntityTracking
					&&  DataRepository.Provider.CurrentLoadPolicy== LoadPolicy.DiscardChanges
					&&  (c.EntityState == EntityState.Unchanged || c.EntityState == EntityState.Changed)))
					{
						c.SuppressEntityEvents = true;
						c.Ds_DomStatusCode = (System.Int32)reader["ds_DomStatusCode"];
						// The loaded code is stored as the original value too, so the current and
						// original code agree right after the load.
						c.OriginalDs_DomStatusCode = c.Ds_DomStatusCode;
						c.Ds_DomStatusStr = (System.String)reader["ds_DomStatusStr"];
						// Stays null when the entity factory is not used, because no key is built
						// in that branch.
						c.EntityTrackingKey = key;
						// Fixes the loaded values as the unchanged state.
						c.AcceptChanges();
						c.SuppressEntityEvents = false;
					}
					rows.Add(c);
				}
			return rows;
		}
		#endregion
		
		#region Refresh
		/// <summary>
		/// Refreshes the <see cref="Obrefen.CWW.DiscoveryDb.Entities.ComputerDomainStatusStates"/> object from the <see cref="System.Data.IDataReader"/>.
		/// </summary>
		/// <param name="reader">An <see cref="System.Data.IDataReader"/> to read data from.</param>
		/// <param name="entity"><see cref="Obrefen.CWW.DiscoveryDb.Entities.ComputerDomainStatusStates"/> object.</param>
		public static void RefreshEntity(IDataReader reader, Obrefen.CWW.DiscoveryDb.Entities.ComputerDomainStatusStates entity)
		{
			// No row means the entity keeps its existing values.
			if (!reader.Read())
				return;
			
			entity.Ds_DomStatusCode = (System.Int32)reader["ds_DomStatusCode"];
			// The original code is reset with the current one so both reflect the stored row.
			entity.OriginalDs_DomStatusCode = (System.Int32)reader["ds_DomStatusCode"];
			entity.Ds_DomStatusStr = (System.String)reader["ds_DomStatusStr"];
			entity.AcceptChanges();
		}
		
		/// <summary>
		/// Refreshes the <see cref="Obrefen.CWW.DiscoveryDb.Entities.ComputerDomainStatusStates"/> object from the <see cref="DataSet"/>.
		/// </summary>
		/// <param name="dataSet">The <see cref="DataSet"/> instance to read data from.</param>
		/// <param name="entity"><see cref="Obrefen.CWW.DiscoveryDb.Entities.ComputerDomainStatusStates"/> object.</param>
		public static void RefreshEntity(DataSet dataSet, Obrefen.CWW.DiscoveryDb.Entities.ComputerDomainStatusStates entity)
		{
			// Reads only the first row of the first table. An empty result throws
			// IndexOutOfRangeException.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			entity.Ds_DomStatusCode = (System.Int32)dataRow["ds_DomStatusCode"];
			entity.OriginalDs_DomStatusCode = (System.Int32)dataRow["ds_DomStatusCode"];
			entity.Ds_DomStatusStr = (System.String)dataRow["ds_DomStatusStr"];
			entity.AcceptChanges();
		}

		#endregion
		
		#region DeepLoad
		internal override void DeepLoad(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.ComputerDomainStatusStates entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes,  DeepSession innerList)
		{
			if (entity == null)
				return;
			// When CanDeepLoad allows it, the ComputerDomains rows whose Do_DomStatusCode matches
			// this entity's code are attached. A recursive deep load is queued only when deep is
			// true and at least one child was found.
			Dictionary<string, KeyValuePair<Delegate, object>> props = new Dictionary<string, KeyValuePair<Delegate, object>>(); if (CanDeepLoad(entity, "List<ComputerDomains>|ComputerDomainsCollection", deepLoadType, innerList)) 	{ 				entity.ComputerDomainsCollection = DataRepository.ComputerDomainsProvider.GetByDo_DomStatusCode(transactionManager, entity.Ds_DomStatusCode); 				if (deep && entity.ComputerDomainsCollection.Count > 0) 				{					 					props.Add("ComputerDomainsCollection", new KeyValuePair<Delegate, object>((DeepLoadHandle<ComputerDomains>)DataRepository.ComputerDomainsProvider.DeepLoad, new object[] { transactionManager, entity.ComputerDomainsCollection, deep, deepLoadType, childTypes, innerList } )); 				} 			}			
			// Queued child loads run only after every collection on this entity has been assigned.
			foreach (KeyValuePair<Delegate, object> kvp in props.Values)
			    kvp.Key.DynamicInvoke((object[])kvp.Value);
			props = null;
		}		
		#endregion
		
		#region DeepSave
		internal override bool DeepSave(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.ComputerDomainStatusStates entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			if (entity == null)
			{
				return false;
			}
			// The parent is saved first so its Ds_DomStatusCode is persisted before the children
			// that point to it are saved, unless it is being deleted, in which case it is saved last.
			if (entity.EntityState != EntityState.Deleted)
				Save(transactionManager, entity);
			// Each child's Do_DomStatusCode comes from its Do_DomStatusCodeSource when that is
			// set, and otherwise from this entity's code. The collection is saved when it has
			// items or pending deletions, so removals are written even from an empty list. Its
			// deep save is then queued.
			Dictionary<Delegate, object> props = new Dictionary<Delegate, object>(); if (CanDeepSave(entity.ComputerDomainsCollection, "List<ComputerDomains>|ComputerDomainsCollection", deepSaveType, innerList)) 	{ 				foreach(Obrefen.CWW.DiscoveryDb.Entities.ComputerDomains child in entity.ComputerDomainsCollection)				{					if(child.Do_DomStatusCodeSource != null)					{						child.Do_DomStatusCode = child.Do_DomStatusCodeSource.Ds_DomStatusCode;					}					else					{						child.Do_DomStatusCode = entity.Ds_DomStatusCode;					}				} 				if (entity.ComputerDomainsCollection.Count > 0 || entity.ComputerDomainsCollection.DeletedItems.Count > 0) 				{					DataRepository.ComputerDomainsProvider.Save(transactionManager, entity.ComputerDomainsCollection);										props.Add(new DeepSaveHandle<ComputerDomains>(DataRepository.ComputerDomainsProvider.DeepSave), new object[] { transactionManager, entity.ComputerDomainsCollection, deepSaveType, childTypes, innerList }); 				} 			} 			
			// The queued child deep saves run after the direct collection saves above.
			foreach (KeyValuePair<Delegate, object> kvp in props)
			    kvp.Key.DynamicInvoke((object[])kvp.Value);
			props = null;
			if (entity.EntityState == EntityState.Deleted)
				Save(transactionManager, entity);
			// True only means a non-null entity went through the save steps.
			return true;
		}
		#endregion
	} // End class
} // end namespace
