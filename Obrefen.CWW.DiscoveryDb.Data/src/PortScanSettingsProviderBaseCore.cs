#region Using Directives

using System;
using System.Data;
using System.Data.Common;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;

#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="PortScanSettingsProviderBase"/> implementation. Do not edit this class.
	///</summary>
	public abstract class PortScanSettingsProviderBaseCore : EntityProviderBase<Obrefen.CWW.DiscoveryDb.Entities.PortScanSettings, Obrefen.CWW.DiscoveryDb.Entities.PortScanSettingsKey>
	{	
		#region Get From Many To Many Relationship Functions
		#endregion
		
		#region Delete Methods

		/// <summary>
		///  Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.PortScanSettingsKey key)
		{
			return Delete(transactionManager, key.Pss_PrimKey);
		}
		
		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="pss_PrimKey">.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public bool Delete(System.Int32 pss_PrimKey)
		{
			return Delete(null, pss_PrimKey);
		}
		
		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="pss_PrimKey">.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public abstract bool Delete(TransactionManager transactionManager, System.Int32 pss_PrimKey);
		
		#endregion Delete Methods
		
		#region Get By Foreign Key Functions
		
		#region GetByPss_MethodPk
		
		/// <summary>
		///	Gets a <see cref="TList{PortScanSettings}"/> instance based on the key fields.
		///</summary>
		/// <returns>Returns an instance of the Entity class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.PortScanSettings> GetByPss_MethodPk(System.Int32 pss_MethodPk)
		{
			int count =  -1;
			return GetByPss_MethodPk(pss_MethodPk, 0, Int32.MaxValue, out count);
		}


		/// <summary>
		///	Gets a <see cref="TList{PortScanSettings}"/> instance based on the key fields.
		///</summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.PortScanSettings> GetByPss_MethodPk(TransactionManager transactionManager, System.Int32 pss_MethodPk)
		{
			int count =  -1;
			return GetByPss_MethodPk(transactionManager, pss_MethodPk, 0, Int32.MaxValue, out count);
		}


		/// <summary>
		///	Gets a <see cref="TList{PortScanSettings}"/> instance based on the key fields.
		///</summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.PortScanSettings> GetByPss_MethodPk(TransactionManager transactionManager, System.Int32 pss_MethodPk, int start, int pageLength)
		{
			int count =  -1;
			return GetByPss_MethodPk(transactionManager, pss_MethodPk, start, pageLength,out count);
		}
		
		/// <summary>
		/// 	Gets a <see cref="TList{PortScanSettings}"/> instance based on the key fields.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.PortScanSettings> GetByPss_MethodPk(System.Int32 pss_MethodPk, int start, int pageLength)
		{
			int count =  -1;
			return GetByPss_MethodPk(null, pss_MethodPk, start, pageLength, out count);
		}

		/// <summary>
		/// 	Gets a <see cref="TList{PortScanSettings}"/> instance based on the key fields. 
		/// </summary>
		/// <param name="pss_MethodPk"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.PortScanSettings> GetByPss_MethodPk(System.Int32 pss_MethodPk, int start, int pageLength, out int count)
		{
			return GetByPss_MethodPk(null, pss_MethodPk, start, pageLength, out count);
		}

		/// <summary>
		/// 	Gets a <see cref="TList{PortScanSettings}"/> instance based on the key fields. 
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="pss_MethodPk"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public abstract Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.PortScanSettings> GetByPss_MethodPk(TransactionManager transactionManager, System.Int32 pss_MethodPk, int start, int pageLength, out int count);
						
		#endregion

		#endregion Get By Foreign Key Functions
		
		#region Get By Index Functions

		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to retrieve.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public override Obrefen.CWW.DiscoveryDb.Entities.PortScanSettings Get(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.PortScanSettingsKey key, int start, int pageLength)
		{
			return GetByPss_PrimKey(transactionManager, key.Pss_PrimKey, start, pageLength);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the PK__PortScan__D46A03AA55C947BB index.
		/// </summary>
		/// <param name="pss_PrimKey"></param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.PortScanSettings GetByPss_PrimKey(System.Int32 pss_PrimKey)
		{
			int start = -1;
			return GetByPss_PrimKey(null, pss_PrimKey, 0, Int32.MaxValue, out start);
		}
		
		#region GetByPss_PrimKey

		/// <summary>
		/// 	Gets rows from the datasource based on the PK__PortScan__D46A03AA55C947BB index.
		/// </summary>
		/// <param name="pss_PrimKey"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.PortScanSettings GetByPss_PrimKey(System.Int32 pss_PrimKey, int start, int pageLength)
		{
			int start2 = -1;
			return GetByPss_PrimKey(null, pss_PrimKey, start, pageLength, out start2);
		}
			
		/// <summary>
		/// 	Gets rows from the datasource based on the PK__PortScan__D46A03AA55C947BB index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="pss_PrimKey"></param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.PortScanSettings GetByPss_PrimKey(TransactionManager transactionManager, System.Int32 pss_PrimKey)
		{
			int start = -1;
			return GetByPss_PrimKey(transactionManager, pss_PrimKey, 0, Int32.MaxValue, out start);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the PK__PortScan__D46A03AA55C947BB index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="pss_PrimKey"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.PortScanSettings GetByPss_PrimKey(TransactionManager transactionManager, System.Int32 pss_PrimKey, int start, int pageLength)
		{
			int count = -1;
			return GetByPss_PrimKey(transactionManager, pss_PrimKey, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the PK__PortScan__D46A03AA55C947BB index.
		/// </summary>
		/// <param name="pss_PrimKey"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.PortScanSettings GetByPss_PrimKey(System.Int32 pss_PrimKey, int start, int pageLength, out int count)
		{
			return GetByPss_PrimKey(null, pss_PrimKey, start, pageLength, out count);
		} 

		/// <summary>
		/// 	Gets rows from the datasource based on the PK__PortScan__D46A03AA55C947BB index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="pss_PrimKey"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public abstract Obrefen.CWW.DiscoveryDb.Entities.PortScanSettings GetByPss_PrimKey(TransactionManager transactionManager, System.Int32 pss_PrimKey, int start, int pageLength, out int count);
		#endregion
		
		#endregion Get By Index Functions
		
		#region Custom Methods
		
		#endregion
		
		#region Fill

		/// <summary>
		/// Fills a <see cref="TList{PortScanSettings}"/> From a <see cref="IDataReader"/>.
		/// </summary>
		/// <param name="reader">The <see cref="IDataReader"/> to read from.</param>
		/// <param name="rows">The collection to fill.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to fetch.</param>
		/// <remarks>After fetching the rows, you should close the reader passed as a parameter.</remarks>
		public static TList<PortScanSettings> Fill(IDataReader reader, TList<PortScanSettings> rows, int start, int pageLength)
		{
			// advance to the starting row
			for (int i = 0; i < start; i++)
			{
				if (!reader.Read())
					return rows; // not enough rows, just return
			}
			for (int i = 0; i < pageLength; i++)
			{
				if (!reader.Read())
					break; // we are done
				
				string key = null;
				
				PortScanSettings c = null;
				if (DataRepository.Provider.UseEntityFactory)
				{
					key = new System.Text.StringBuilder("PortScanSettings")
					.Append("|").Append((reader.IsDBNull(reader.GetOrdinal("pss_PrimKey"))) ? 0 : (System.Int32)reader["pss_PrimKey"]).ToString();
					c = EntityManager.LocateOrCreate<PortScanSettings>(
					key.ToString(), //key
					"PortScanSettings", //dto name
					DataRepository.Provider.EntityCreationalFactoryType, //creation factory
					DataRepository.Provider.EnableEntityTracking); //tracking enabled
				}
				else 
					c = new PortScanSettings();
				if (!DataRepository.Provider.EnableEntityTracking ||
				c.EntityState == EntityState.Added ||
				(DataRepository.Provider.EnableEntityTracking && DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged) ||
				(DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.DiscardChanges && (c.EntityState == EntityState.Unchanged || c.EntityState == EntityState.Changed)))
				{
					c.SuppressEntityEvents = true;
					
					c.Pss_PrimKey = (System.Int32)reader["pss_PrimKey"];
					c.Pss_MethodPk = (System.Int32)reader["pss_MethodPk"];
					c.Pss_Start = (System.Int32)reader["pss_Start"];
					c.Pss_End = (System.Int32)reader["pss_End"];
					c.EntityTrackingKey = key;
					
					c.AcceptChanges();
					
					c.SuppressEntityEvents = false;
				}
				rows.Add(c);
				
			} // while
			return rows;
		} // Fill
		/// <summary>
		/// Refreshes the <see cref="PortScanSettings"/> object from the <see cref="IDataReader"/>.
		/// </summary>
		/// <param name="reader">The <see cref="IDataReader"/> to read from.</param>
		/// <param name="entity">The <see cref="PortScanSettings"/> object to refresh.</param>
		public static void RefreshEntity(IDataReader reader, PortScanSettings entity)
		{
			if (!reader.Read())
				return;
			
			entity.Pss_PrimKey = (System.Int32)reader["pss_PrimKey"];
			entity.Pss_MethodPk = (System.Int32)reader["pss_MethodPk"];
			entity.Pss_Start = (System.Int32)reader["pss_Start"];
			entity.Pss_End = (System.Int32)reader["pss_End"];
			entity.AcceptChanges();
		}
		
		/// <summary>
		/// Refreshes the <see cref="PortScanSettings"/> object from the <see cref="DataSet"/>.
		/// </summary>
		/// <param name="dataSet">The <see cref="DataSet"/> to read from.</param>
		/// <param name="entity">The <see cref="PortScanSettings"/> object.</param>
		public static void RefreshEntity(DataSet dataSet, PortScanSettings entity)
		{
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			entity.Pss_PrimKey = (System.Int32)dataRow["pss_PrimKey"];
			entity.Pss_MethodPk = (System.Int32)dataRow["pss_MethodPk"];
			entity.Pss_Start = (System.Int32)dataRow["pss_Start"];
			entity.Pss_End = (System.Int32)dataRow["pss_End"];
			entity.AcceptChanges();
		}
		
		#endregion

		#region DeepLoad Methods

		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method to load the child proeperties in this object, for deep loading nested (chiild of child) objects, 
		/// use the overload that takes a <see cref="SqlFilterParameterCollection"/>.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">The <see cref="PortScanSettings"/> object to load.</param>
		/// <param name="deep">Boolean value specifying if entity is deep loaded or shallow loaded</param>
		/// <param name="deepLoadType">Type of deepload method to use</param>
		/// <param name="childTypes"><see cref="Type"/> array of entities to load</param>
		/// <param name="innerList">A collection of child types for easy access.</param>
		internal override void DeepLoad(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.PortScanSettings entity, bool deep, DeepLoadType deepLoadType, Type[] childTypes, DeepSession innerList)
		{
			if (entity == null)
				return;
				
			#region Pss_MethodPkSource
			if (CanDeepLoad(entity, "MethodSettings|Pss_MethodPkSource", deepLoadType, innerList) && entity.Pss_MethodPkSource == null)
			{
				object[] pkItems = new object[1];
				pkItems[0] = entity.Pss_MethodPk;
				MethodSettings tmpEntity = EntityManager.LocateEntity<MethodSettings>(EntityLocator.ConstructKeyFromPkItems(typeof(MethodSettings), pkItems), DataRepository.Provider.EnableEntityTracking);
				
				// load it if not already loaded
				if  (tmpEntity == null)
				{
					tmpEntity = DataRepository.MethodSettingsProvider.GetByPrimKey(transactionManager, entity.Pss_MethodPk);
				}
				entity.Pss_MethodPkSource = tmpEntity;
				
				if (deep && entity.Pss_MethodPkSource != null)
				{
					innerList.SkipChildren = true;
					DataRepository.MethodSettingsProvider.DeepLoad(transactionManager, entity.Pss_MethodPkSource, deep, deepLoadType, childTypes, innerList);
					innerList.SkipChildren = false;
				}
			}
			#endregion Pss_MethodPkSource

			//used to hold DeepLoad method delegates and fire after all the local children have been loaded.
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();
			

			foreach( KeyValuePair<Delegate, object> pair in deepHandles.Values )
			{
				pair.Key.DynamicInvoke((object[])pair.Value);
			}
					
		}
	#endregion
		
		#region DeepSave Methods

		/// <summary>
		/// Deep Save the <see cref="IEntity"/> object N Levels Deep  all the children based on the <see cref="DeepSaveType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method to load the child proeperties in this object, for deep loading nested (chiild of child) objects, 
		/// use the overload that takes a <see cref="SqlFilterParameterCollection"/>.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">The <see cref="PortScanSettings"/> object to save.</param>
		/// <param name="deepSaveType">Type of deepsave method to use</param>
		/// <param name="childTypes"><see cref="Type"/> array of entities to save</param>
		/// <param name="innerList"><see cref="Hashtable"/> that must be passed to DeepSave methods.</param>
		internal override bool DeepSave(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.PortScanSettings entity, DeepSaveType deepSaveType, Type[] childTypes, DeepSession innerList)
		{
			if (entity == null)
				return false;
			
			#region Pss_MethodPkSource
			if (CanDeepSave(entity, "MethodSettings|Pss_MethodPkSource", deepSaveType, innerList) && entity.Pss_MethodPkSource != null)
			{
				DataRepository.MethodSettingsProvider.Save(transactionManager, entity.Pss_MethodPkSource);
				entity.Pss_MethodPk = entity.Pss_MethodPkSource.PrimKey;
			}
			#endregion Pss_MethodPkSource
			

			// Save Root Entity through Provider
			Save(transactionManager, entity);

			//used to hold DeepSave method delegates and fire after all the local children have been saved.
			Dictionary<Delegate, object> deepHandles = new Dictionary<Delegate, object>();
			

			foreach( KeyValuePair<Delegate, object> pair in deepHandles )
			{
				pair.Key.DynamicInvoke((object[])pair.Value);
			}

	
			return true;
		}
		#endregion
	} // end class
} // end namespace
