using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

using Microsoft.Practices.EnterpriseLibrary.Data;

using Obrefen.CWW.DiscoveryDb.Entities;

#region DiscoveryDb.Data namespace
/// <summary>
/// This namespace holds all of the data classes designed for the purpose of working with
/// data inside of the SQL database. This design regulates that all calls to the database
/// should be made through a provider class (i.e. DataAccess). Each provider, such as DataAccess, should
/// implement  all of the necessary the methods for retrieving (Find and Get methods) and working 
/// (Insert, Update and Delete methods) data inside  of the database for each data class that 
///the provider has jurisdiction over.
/// </summary>
namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{
	#region ManufacturerProviderBase
	
	///<summary>
	/// This class is the base class for any <see cref="ManufacturerProviderBase"/> implementation.
	/// It exposes all (generated) data access methods: 
	/// Find methods based on unique indexes as well as Get, Insert, Update, and Delete methods.
	/// </summary>
	public abstract class ManufacturerProviderBase : ManufacturerProviderBaseCore
	{
		#region Constructors
	
		/// <summary>
		///  Initializes a new instance of the <see cref="ManufacturerProviderBase"/> class.
		/// </summary>
		protected ManufacturerProviderBase() : base()
		{
		}

		#endregion
	}
	
	#endregion
	
	#region ManufacturerProviderBaseCore
	
	///<summary>
	/// This class is the base class for any <see cref="ManufacturerProviderBaseCore"/> implementation.
	/// It exposes all (generated) data access methods: 
	/// Find methods based on unique indexes as well as Get, Insert, Update, and Delete methods.
	/// </summary>
	public abstract class ManufacturerProviderBaseCore : EntityProviderBase<Obrefen.CWW.DiscoveryDb.Entities.Manufacturer, Obrefen.CWW.DiscoveryDb.Entities.ManufacturerKey>
	{	
		#region Constructors
		/// <summary>
		///  Initializes a new instance of the <see cref="ManufacturerProviderBaseCore"/> class.
		/// </summary>
		protected ManufacturerProviderBaseCore()
		{
		
		}
		#endregion
		
		#region Delete Methods
		
		#region Pager - Convenience & Pageable
		
		///<summary>
		/// Deletes a row in <see cref="DiscoveryDb.Entities.Manufacturer"/> object using the primary key.
		///</summary>
		/// <param name="transactionManager">The <see cref="TransactionManager"/> object</param>
		/// <param name="key"><see cref="ManufacturerKey"/> key to delete</param>
		public override bool Delete(TransactionManager transactionManager, ManufacturerKey key)
		{
			// The composite key is reduced to its single ID column, so all key-based deletes share
			// one implementation.
			return Delete(transactionManager, key.M_manufacturerID);
		}
		
		///<summary>
		/// Deletes a row in <see cref="DiscoveryDb.Entities.Manufacturer"/> object using the primary key.
		///</summary>
		/// <param name="m_manufacturerID">Manufacturer identifier</param>
		public bool Delete(System.Int32 m_manufacturerID)
		{
			// A null transaction manager lets the concrete provider decide on its own connection.
			return Delete(null, m_manufacturerID);
		}
		
		/// <summary>
		/// Deletes a row in the <see cref="DiscoveryDb.Entities.Manufacturer"/> table using the primary key.
		/// </summary>
		/// <remarks>
		/// The <see cref="IManagedConnection"/> instance determines if the current <see cref="TransactionManager"/> is to be used.
		/// </remarks>
		/// <param name="transactionManager">The <see cref="TransactionManager"/> object</param>
		/// <param name="m_manufacturerID">Manufacturer identifier</param>
		public abstract bool Delete(TransactionManager transactionManager, System.Int32 m_manufacturerID);
		
		#endregion Pager
		
		#endregion Delete Methods

		#region Get Methods

		/// <summary>
		/// Gets a row from the <see cref="DiscoveryDb.Entities.Manufacturer"/> using its key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key"><see cref="ManufacturerKey"/> key of the row to get.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a <see cref="Manufacturer"/>.</returns>
		public override Obrefen.CWW.DiscoveryDb.Entities.Manufacturer Get(TransactionManager transactionManager, ManufacturerKey key, int start, int pageLength)
		{
			// Get by key is routed through the primary-key lookup, keeping the paging arguments.
			return GetByM_manufacturerID(transactionManager, key.M_manufacturerID, start, pageLength);
		}

		#endregion Get Methods
		
		#region Get By Index Methods
				
		#region Pager - Convenience & Pageable
	
		/// <summary>
		/// Gets a row from the <see cref="DiscoveryDb.Entities.Manufacturer"/> as it was created using the primary key.
		/// </summary>
		/// <param name="m_manufacturerID">Manufacturer identifier</param>
		/// <returns>Returns a <see cref="Manufacturer"/>.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.Manufacturer GetByM_manufacturerID(System.Int32 m_manufacturerID)
		{
			// The count is a required out argument that this overload discards. The -1 only
			// satisfies definite assignment, because the callee always overwrites it.
			int count = -1;
			// Start 0 with int.MaxValue as the page length means no paging, so every matching row
			// is considered.
			return GetByM_manufacturerID(null,m_manufacturerID, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// Gets a row from the <see cref="DiscoveryDb.Entities.Manufacturer"/> as it was created using the primary key.
		/// </summary>
		/// <param name="m_manufacturerID">Manufacturer identifier</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a <see cref="Manufacturer"/>.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.Manufacturer GetByM_manufacturerID(System.Int32 m_manufacturerID, int start, int pageLength)
		{
			int count =  -1;
			// The count is discarded, and -1 only satisfies the out argument.
			return GetByM_manufacturerID(null, m_manufacturerID, start, pageLength, out count);
		}
		
		/// <summary>
		/// Gets a row from the <see cref="DiscoveryDb.Entities.Manufacturer"/> as it was created using the primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="m_manufacturerID">Manufacturer identifier</param>
		/// <returns>Returns a <see cref="Manufacturer"/>.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.Manufacturer GetByM_manufacturerID(TransactionManager transactionManager, System.Int32 m_manufacturerID)
		{
			int count = -1;
			return GetByM_manufacturerID(transactionManager, m_manufacturerID, 0, int.MaxValue, out count);
		}
			
		/// <summary>
		/// Gets a row from the <see cref="DiscoveryDb.Entities.Manufacturer"/> as it was created using the primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="m_manufacturerID">Manufacturer identifier</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a <see cref="Manufacturer"/>.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.Manufacturer GetByM_manufacturerID(TransactionManager transactionManager, System.Int32 m_manufacturerID, int start, int pageLength)
		{
			int count =  -1;
			return GetByM_manufacturerID(transactionManager, m_manufacturerID, start, pageLength, out count);
		}
		
		/// <summary>
		/// Gets a row from the <see cref="DiscoveryDb.Entities.Manufacturer"/> as it was created using the primary key.
		/// </summary>
		/// <param name="m_manufacturerID">Manufacturer identifier</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows that match this query.</param>
		/// <returns>Returns a <see cref="Manufacturer"/>.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.Manufacturer GetByM_manufacturerID(System.Int32 m_manufacturerID, int start, int pageLength, out int count)
		{
			// This overload is the non-transactional form, passing null for the transaction
			// manager.
			return GetByM_manufacturerID(null, m_manufacturerID, start, pageLength, out count);
		}	
		
		/// <summary>
		/// Gets a row from the <see cref="DiscoveryDb.Entities.Manufacturer"/> class that is persisted in the datasource using the unique index columns.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="m_manufacturerID">Manufacturer identifier</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">The number of modeled rows if paging; -1 otherwise.</param>
		/// <returns>Returns a <see cref="Manufacturer"/> class..</returns>
		public abstract Obrefen.CWW.DiscoveryDb.Entities.Manufacturer GetByM_manufacturerID(TransactionManager transactionManager, System.Int32 m_manufacturerID, int start, int pageLength, out int count);
		#endregion
		
		#endregion Get By Index Methods
		
		#region Fill Methods
		
		/// <summary>
		/// Fill the <c>IList</c> with values from the supplied <see cref="IDataReader"/>. 
		/// It uses the where value to start filling at the offset and when acumulated number of records equals definned by
		/// the maxnumber variable it will stop the procedure.
		/// </summary>
		/// <param name="reader">The <see cref="IDataReader"/> to read data from.</param>
		/// <param name="rows">The collection to fill.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>A collection of <see cref="DiscoveryDb.Entities.Manufacturer"/> objects.</returns>
		public static TList<Manufacturer> Fill(IDataReader reader, TList<Manufacturer> rows, int start, int pageLength)
		{
			// advance to the starting row
			for (int i = 0; i < start; i++)
			{
				// if failed to advance, return the collection as it is
				if (!reader.Read())
					return rows;
			}
			
			// Paging skips start rows first, then reads at most pageLength rows. For start 20 and
			// pageLength 10, rows 21 to 30 are returned. A short reader simply yields fewer rows,
			// and the list passed in is returned in every case.
			for (int i = 0; i < pageLength; i++)
			{
				// if failed to advance, break
				if (!reader.Read())
					break;

				// The key stays null when the entity factory is off, so EntityTrackingKey is later
				// set to null for plainly constructed entities.
				string key = null;				
				
				Manufacturer c = null;
				if (DataRepository.Provider.UseEntityFactory)
				{
					// The tracking key is the type name and the primary key joined by a pipe, e.g.
					// ID 42 gives "Manufacturer|42". A NULL ID maps to 0, so every such row would
					// share the key "Manufacturer|0".
					key = new System.Text.StringBuilder("Manufacturer").Append("|").Append((reader.IsDBNull(reader.GetOrdinal("m_manufacturerID")))? 0 : (System.Int32)reader["m_manufacturerID"]).ToString();
					// With tracking enabled, LocateOrCreate can return an instance already held by
					// the entity manager. Two rows with the same ID then yield the same object,
					// and it is added to the list twice.
					c = EntityManager.LocateOrCreate<Manufacturer>(
					key.ToString(), // EntityTrackingKey
					"Manufacturer",  //Creational Type
					DataRepository.Provider.EntityCreationalFactoryType, // Factory used to create entity
					DataRepository.Provider.EnableEntityTracking); // Track this entity?								
				}
				else
				{
					c = new Manufacturer();
				}
				
				// Rows are overwritten only when tracking is off, the entity is newly created
				// (Added), or the load policy permits it. PreserveChanges refreshes only Unchanged
				// entities, so local edits survive. DiscardChanges also overwrites Changed
				// entities. A tracked entity in any other state is still added to the result as it
				// stands, without re-reading its columns.
				if (!DataRepository.Provider.EnableEntityTracking ||
					c.EntityState == EntityState.Added ||
					(DataRepository.Provider.EnableEntityTracking && 
					  ((DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged) ||
					  (DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.DiscardChanges && (c.EntityState == EntityState.Unchanged || c.EntityState == EntityState.Changed)))
					 )
				)
				{
					// Column notifications are suppressed while the reader values are copied in,
					// so that loading is not seen as user edits. They are turned back on only
					// after AcceptChanges has marked the entity clean.
					c.SuppressEntityEvents = true; // turn off column notifications	
					// The ID and name are cast without a NULL check, so a NULL in either column
					// throws InvalidCastException. Every other column maps NULL to null.
					c.M_manufacturerID = (System.Int32)reader["m_manufacturerID"];
					// Original and current IDs are set to the same value, so a later update
					// targets the row that was actually read.
					c.OriginalM_manufacturerID = c.M_manufacturerID;
					c.M_manufacturerName = (System.String)reader["m_manufacturerName"];
					c.M_ref1Name = (reader.IsDBNull(reader.GetOrdinal("m_ref1Name")))?null:(System.String)reader["m_ref1Name"];
					c.M_ref1URL = (reader.IsDBNull(reader.GetOrdinal("m_ref1URL")))?null:(System.String)reader["m_ref1URL"];
					c.M_ref1Desc = (reader.IsDBNull(reader.GetOrdinal("m_ref1Desc")))?null:(System.String)reader["m_ref1Desc"];
					c.M_ref2Name = (reader.IsDBNull(reader.GetOrdinal("m_ref2Name")))?null:(System.String)reader["m_ref2Name"];
					c.M_ref2URL = (reader.IsDBNull(reader.GetOrdinal("m_ref2URL")))?null:(System.String)reader["m_ref2URL"];
					c.M_ref2Desc = (reader.IsDBNull(reader.GetOrdinal("m_ref2Desc")))?null:(System.String)reader["m_ref2Desc"];
					c.M_ref3Name = (reader.IsDBNull(reader.GetOrdinal("m_ref3Name")))?null:(System.String)reader["m_ref3Name"];
					c.M_ref3URL = (reader.IsDBNull(reader.GetOrdinal("m_ref3URL")))?null:(System.String)reader["m_ref3URL"];
					c.M_ref3Desc = (reader.IsDBNull(reader.GetOrdinal("m_ref3Desc")))?null:(System.String)reader["m_ref3Desc"];
					c.M_ref4Name = (reader.IsDBNull(reader.GetOrdinal("m_ref4Name")))?null:(System.String)reader["m_ref4Name"];
					c.M_ref4URL = (reader.IsDBNull(reader.GetOrdinal("m_ref4URL")))?null:(System.String)reader["m_ref4URL"];
					c.M_ref4Desc = (reader.IsDBNull(reader.GetOrdinal("m_ref4Desc")))?null:(System.String)reader["m_ref4Desc"];
					c.M_ref5Name = (reader.IsDBNull(reader.GetOrdinal("m_ref5Name")))?null:(System.String)reader["m_ref5Name"];
					c.M_ref5URL = (reader.IsDBNull(reader.GetOrdinal("m_ref5URL")))?null:(System.String)reader["m_ref5URL"];
					c.M_ref5Desc = (reader.IsDBNull(reader.GetOrdinal("m_ref5Desc")))?null:(System.String)reader["m_ref5Desc"];
					c.M_siteURL = (reader.IsDBNull(reader.GetOrdinal("m_siteURL")))?null:(System.String)reader["m_siteURL"];
					c.EntityTrackingKey = key;
					// AcceptChanges must run after all assignments, otherwise the entity would be
					// left in a changed state and be saved again.
					c.AcceptChanges();
					c.SuppressEntityEvents = false;			
				}
				rows.Add(c);
			}
			return rows;
		} // Fill
		#endregion

		#region RefreshEntity
		
		/// <summary>
		/// Refreshes the <see cref="DiscoveryDb.Entities.Manufacturer"/> object from the supplied <see cref="IDataReader"/>. 
		/// </summary>
		/// <param name="reader">The <see cref="IDataReader"/> to read data from.</param>
		/// <param name="entity">The <see cref="DiscoveryDb.Entities.Manufacturer"/> object to fill.</param>
		public static void RefreshEntity(IDataReader reader, Obrefen.CWW.DiscoveryDb.Entities.Manufacturer entity)
		{
			// if we couldn't advance, leave the entity unchanged
			if (!reader.Read())
				return;
			
			// This overload reads the current row only, with no paging and no tracking-state
			// check. It always overwrites the entity when a row exists.
			entity.M_manufacturerID = (System.Int32)reader["m_manufacturerID"];
			entity.OriginalM_manufacturerID = (System.Int32)reader["m_manufacturerID"];
			entity.M_manufacturerName = (System.String)reader["m_manufacturerName"];
			entity.M_ref1Name = (reader.IsDBNull(reader.GetOrdinal("m_ref1Name")))?null:(System.String)reader["m_ref1Name"];
			entity.M_ref1URL = (reader.IsDBNull(reader.GetOrdinal("m_ref1URL")))?null:(System.String)reader["m_ref1URL"];
			entity.M_ref1Desc = (reader.IsDBNull(reader.GetOrdinal("m_ref1Desc")))?null:(System.String)reader["m_ref1Desc"];
			entity.M_ref2Name = (reader.IsDBNull(reader.GetOrdinal("m_ref2Name")))?null:(System.String)reader["m_ref2Name"];
			entity.M_ref2URL = (reader.IsDBNull(reader.GetOrdinal("m_ref2URL")))?null:(System.String)reader["m_ref2URL"];
			entity.M_ref2Desc = (reader.IsDBNull(reader.GetOrdinal("m_ref2Desc")))?null:(System.String)reader["m_ref2Desc"];
			entity.M_ref3Name = (reader.IsDBNull(reader.GetOrdinal("m_ref3Name")))?null:(System.String)reader["m_ref3Name"];
			entity.M_ref3URL = (reader.IsDBNull(reader.GetOrdinal("m_ref3URL")))?null:(System.String)reader["m_ref3URL"];
			entity.M_ref3Desc = (reader.IsDBNull(reader.GetOrdinal("m_ref3Desc")))?null:(System.String)reader["m_ref3Desc"];
			entity.M_ref4Name = (reader.IsDBNull(reader.GetOrdinal("m_ref4Name")))?null:(System.String)reader["m_ref4Name"];
			entity.M_ref4URL = (reader.IsDBNull(reader.GetOrdinal("m_ref4URL")))?null:(System.String)reader["m_ref4URL"];
			entity.M_ref4Desc = (reader.IsDBNull(reader.GetOrdinal("m_ref4Desc")))?null:(System.String)reader["m_ref4Desc"];
			entity.M_ref5Name = (reader.IsDBNull(reader.GetOrdinal("m_ref5Name")))?null:(System.String)reader["m_ref5Name"];
			entity.M_ref5URL = (reader.IsDBNull(reader.GetOrdinal("m_ref5URL")))?null:(System.String)reader["m_ref5URL"];
			entity.M_ref5Desc = (reader.IsDBNull(reader.GetOrdinal("m_ref5Desc")))?null:(System.String)reader["m_ref5Desc"];
			entity.M_siteURL = (reader.IsDBNull(reader.GetOrdinal("m_siteURL")))?null:(System.String)reader["m_siteURL"];
			// Accepting changes here marks the refreshed values as the clean baseline.
			entity.AcceptChanges();
		}
		
		/// <summary>
		/// Refreshes the <see cref="DiscoveryDb.Entities.Manufacturer"/> object from the supplied <see cref="DataSet"/>.
		/// </summary>
		/// <param name="dataSet">The <see cref="DataSet"/> to read data from.</param>
		/// <param name="entity">The <see cref="DiscoveryDb.Entities.Manufacturer"/> object to fill.</param>
		public static void RefreshEntity(DataSet dataSet, Obrefen.CWW.DiscoveryDb.Entities.Manufacturer entity)
		{
			// Only the first row of the first table is read. An empty DataSet or empty table
			// throws rather than leaving the entity unchanged, unlike the reader overload.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			entity.M_manufacturerID = (System.Int32)dataRow["m_manufacturerID"];
			entity.OriginalM_manufacturerID = (System.Int32)dataRow["m_manufacturerID"];
			entity.M_manufacturerName = (System.String)dataRow["m_manufacturerName"];
			entity.M_ref1Name = Convert.IsDBNull(dataRow["m_ref1Name"]) ? null : (System.String)dataRow["m_ref1Name"];
			entity.M_ref1URL = Convert.IsDBNull(dataRow["m_ref1URL"]) ? null : (System.String)dataRow["m_ref1URL"];
			entity.M_ref1Desc = Convert.IsDBNull(dataRow["m_ref1Desc"]) ? null : (System.String)dataRow["m_ref1Desc"];
			entity.M_ref2Name = Convert.IsDBNull(dataRow["m_ref2Name"]) ? null : (System.String)dataRow["m_ref2Name"];
			entity.M_ref2URL = Convert.IsDBNull(dataRow["m_ref2URL"]) ? null : (System.String)dataRow["m_ref2URL"];
			entity.M_ref2Desc = Convert.IsDBNull(dataRow["m_ref2Desc"]) ? null : (System.String)dataRow["m_ref2Desc"];
			entity.M_ref3Name = Convert.IsDBNull(dataRow["m_ref3Name"]) ? null : (System.String)dataRow["m_ref3Name"];
			entity.M_ref3URL = Convert.IsDBNull(dataRow["m_ref3URL"]) ? null : (System.String)dataRow["m_ref3URL"];
			entity.M_ref3Desc = Convert.IsDBNull(dataRow["m_ref3Desc"]) ? null : (System.String)dataRow["m_ref3Desc"];
			entity.M_ref4Name = Convert.IsDBNull(dataRow["m_ref4Name"]) ? null : (System.String)dataRow["m_ref4Name"];
			entity.M_ref4URL = Convert.IsDBNull(dataRow["m_ref4URL"]) ? null : (System.String)dataRow["m_ref4URL"];
			entity.M_ref4Desc = Convert.IsDBNull(dataRow["m_ref4Desc"]) ? null : (System.String)dataRow["m_ref4Desc"];
			entity.M_ref5Name = Convert.IsDBNull(dataRow["m_ref5Name"]) ? null : (System.String)dataRow["m_ref5Name"];
			entity.M_ref5URL = Convert.IsDBNull(dataRow["m_ref5URL"]) ? null : (System.String)dataRow["m_ref5URL"];
			entity.M_ref5Desc = Convert.IsDBNull(dataRow["m_ref5Desc"]) ? null : (System.String)dataRow["m_ref5Desc"];
			entity.M_siteURL = Convert.IsDBNull(dataRow["m_siteURL"]) ? null : (System.String)dataRow["m_siteURL"];
			entity.AcceptChanges();
		}
		#endregion 
		
		#region DeepLoad Methods
		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method to load the child items in the <see cref="IEntity"/> property collections. This overload takes
		/// in a list of strings specifying the Type property names to include when deep loading.
		/// </remarks>
		/// <param name="transactionManager">The <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">The <see cref="DiscoveryDb.Entities.Manufacturer"/> object to load.</param>
		/// <param name="deep">Boolean flag used for deep loading collections.</param>
		/// <param name="deepLoadType">Type of deep load method which is possible. Based on this parameter, loading of properties of <paramref name="type"/> entity type is determined.</param>
		/// <param name="childTypes"><see cref="Type"/> array - only property collections of these types will be loaded.</param>
		/// <param name="innerList">A Hashtable of child types that have already been loaded in the object graph. Prevents cycling in on an object which has already been deep loaded.</param>		
		internal override void DeepLoad(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.Manufacturer entity, bool deep, DeepLoadType deepLoadType, Type[] childTypes, DeepSession innerList)
		{
			// A null entity is ignored rather than rejected, so callers may pass unloaded
			// references.
			if (entity == null)
				return;
		
			#region Properties Load

		    Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();

			#region DiscoveryDataCollection
			
			// Deep load child collections  - Call GetByManufacturer function
			if (CanDeepLoad(entity, "List<DiscoveryData>|DiscoveryDataCollection", deepLoadType, innerList))
			{
				// The child collection is replaced wholesale with whatever GetByManufacturer
				// returns for this manufacturer's ID.
				entity.DiscoveryDataCollection = DataRepository.DiscoveryDataProvider.GetByManufacturer(transactionManager, entity.M_manufacturerID);

				// Deeper loading is deferred to the handle list and queued only when there are
				// children to recurse into.
				if (deep && entity.DiscoveryDataCollection.Count > 0)
				{
					// The key name is fixed, so adding a second entry with the same key would
					// throw.
					deepHandles.Add("DiscoveryDataCollection",
					new KeyValuePair<Delegate, object>((DeepLoadHandle<Obrefen.CWW.DiscoveryDb.Entities.DiscoveryData>) DataRepository.DiscoveryDataProvider.DeepLoad,
					new object[] { transactionManager, entity.DiscoveryDataCollection, deep, deepLoadType, childTypes, innerList }
					));
				}
			} 
			#endregion 
						
	        foreach(KeyValuePair<Delegate, object> pair in deepHandles.Values)
	        {
                // Deferred handles run after all direct collections are assigned. The shared
                // innerList lets the child provider skip entities already loaded in this graph.
                pair.Key.DynamicInvoke(pair.Value as object[]);
            }
	
			#endregion 
			
			
			deepHandles = null;
		}
		#endregion 
		
		#region DeepSave Methods
		
		/// <summary>
		/// Deep Save the entire object graph of the <see cref="DiscoveryDb.Entities.Manufacturer"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepSaveType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method to Save the child items in the <see cref="IEntity"/> property collections. This overload takes
		/// in a list of strings specifying the Type property names to include when deep Saveing.
		/// </remarks>
		/// <param name="transactionManager">The <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">The <see cref="DiscoveryDb.Entities.Manufacturer"/> object to save.</param>
		/// <param name="deepSaveType">Type of deep save method to use.</param>
		/// <param name="childTypes"><see cref="Type"/> array - only property collections of these types will be saved.</param>
		/// <param name="innerList">A Hashtable of child types that have already been saved in the object graph. Prevents cycling in on an object which has already been deep saved.</param>
		internal override bool DeepSave(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.Manufacturer entity, DeepSaveType deepSaveType, Type[] childTypes, DeepSession innerList)
		{
			// Unlike DeepLoad, a null entity reports failure by returning false.
			if (entity == null)
				return false;
				

			// save the object
			if (!entity.IsDeleted)
				Save(transactionManager, entity); // this will only save the top level object.


            // Dictionary for all deep saved objects.
	        Dictionary<Delegate, object> myHandles = new Dictionary<Delegate, object>();
	        

            #region DiscoveryDataCollection
			if (CanDeepSave(entity.DiscoveryDataCollection, "List<DiscoveryData>|DiscoveryDataCollection", deepSaveType, innerList))
			{
				foreach(DiscoveryData discoveryData in entity.DiscoveryDataCollection)
				{
					// A child linked to a source manufacturer object takes that object's ID.
					// Otherwise it is pointed at this manufacturer, which moves unattached
					// children under the parent being saved.
					if(discoveryData.ManufacturerSource != null)
					{
						discoveryData.Manufacturer = discoveryData.ManufacturerSource.M_manufacturerID;
					}
					else
					{
						discoveryData.Manufacturer = entity.M_manufacturerID;
					}
				}
				// The collection is saved when it has deletions even if it is now empty, so that
				// removed children are deleted from the database.
				if (entity.DiscoveryDataCollection.Count > 0 || entity.DiscoveryDataCollection.DeletedItems.Count > 0)
				{
					DataRepository.DiscoveryDataProvider.Save(transactionManager, entity.DiscoveryDataCollection);
					// Recursion into grandchildren is queued here and runs only for
					// IncludeChildren, after the root entity has been handled.
					myHandles.Add(new DeepSaveHandle<Obrefen.CWW.DiscoveryDb.Entities.DiscoveryData>(DataRepository.DiscoveryDataProvider.DeepSave), 
						new object[] { transactionManager, entity.DiscoveryDataCollection, deepSaveType, childTypes, innerList });
				}
			}	
			#endregion 
						
			// Save Root Entity through Provider, if not already saved in delta list
			if (entity.IsDeleted)
			{
				// A root marked deleted is deleted after its children are saved, so the children's
				// foreign keys have already been processed.
				this.Delete(transactionManager, entity);
			}
			else
			{
				// The root is saved a second time, which persists any state changed while its
				// children were being processed.
				this.Save(transactionManager, entity);
			}
                        
                        

            // call deep save method in Dictionary.
	        if (deepSaveType == DeepSaveType.IncludeChildren)
	        {
	            // The handle dictionary is keyed by delegate instance, and each Add creates a new
	            // delegate, so each collection gets its own entry.
	            foreach (KeyValuePair<Delegate, object> pair in myHandles)
	            {
	                pair.Key.DynamicInvoke(pair.Value as object[]);
	            }
	        }

            myHandles = null;

            // True is returned whenever the entity was not null. Failures inside Save or Delete
            // surface only as exceptions.
            return true;
		}

		#endregion 
		
	} // end class
	
	#endregion ManufacturerProviderBaseCore
  
} // end namespace
#endregion
