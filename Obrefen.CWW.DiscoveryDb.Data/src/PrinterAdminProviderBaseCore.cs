#region Using Directives

using System;
using System.Data;
using System.Data.Common;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Web;
using System.Web.UI;
using System.Web.SessionState;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;

using Obrefen.CWW.Discovery;

#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="PrinterAdminProviderBase"/> implementation. Do not edit this class.
	///</summary>
	public abstract class PrinterAdminProviderBaseCore : EntityProviderBase<Obrefen.CWW.DiscoveryDb.Entities.PrinterAdmin, Obrefen.CWW.DiscoveryDb.Entities.PrinterAdminKey>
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
		public override bool Delete(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.PrinterAdminKey key)
		{
			return Delete(transactionManager, key.PrimaryKey);
		}
		
		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="primaryKey">.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public bool Delete(System.Int32 primaryKey)
		{
			return Delete(null, primaryKey);
		}
		
		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="primaryKey">.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public abstract bool Delete(TransactionManager transactionManager, System.Int32 primaryKey);
		
		#endregion Delete Methods
		
		#region Get By Foreign Key Functions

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
		public override Obrefen.CWW.DiscoveryDb.Entities.PrinterAdmin Get(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.PrinterAdminKey key, int start, int pageLength)
		{
			return GetByPrimaryKey(transactionManager, key.PrimaryKey, start, pageLength);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the PK_Printer_Admin index.
		/// </summary>
		/// <param name="primaryKey"></param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.PrinterAdmin GetByPrimaryKey(System.Int32 primaryKey)
		{
			int start = -1;
			return GetByPrimaryKey(null, primaryKey, 0, Int32.MaxValue, out start);
		}
		
		#region GetByPrimaryKey

		/// <summary>
		/// 	Gets rows from the datasource based on the PK_Printer_Admin index.
		/// </summary>
		/// <param name="primaryKey"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.PrinterAdmin GetByPrimaryKey(System.Int32 primaryKey, int start, int pageLength)
		{
			int start2 = -1;
			return GetByPrimaryKey(null, primaryKey, start, pageLength, out start2);
		}
			
		/// <summary>
		/// 	Gets rows from the datasource based on the PK_Printer_Admin index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="primaryKey"></param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.PrinterAdmin GetByPrimaryKey(TransactionManager transactionManager, System.Int32 primaryKey)
		{
			int start = -1;
			return GetByPrimaryKey(transactionManager, primaryKey, 0, Int32.MaxValue, out start);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the PK_Printer_Admin index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="primaryKey"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.PrinterAdmin GetByPrimaryKey(TransactionManager transactionManager, System.Int32 primaryKey, int start, int pageLength)
		{
			int count = -1;
			return GetByPrimaryKey(transactionManager, primaryKey, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the PK_Printer_Admin index.
		/// </summary>
		/// <param name="primaryKey"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.PrinterAdmin GetByPrimaryKey(System.Int32 primaryKey, int start, int pageLength, out int count)
		{
			return GetByPrimaryKey(null, primaryKey, start, pageLength, out count);
		} 

		/// <summary>
		/// 	Gets rows from the datasource based on the PK_Printer_Admin index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="primaryKey"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public abstract Obrefen.CWW.DiscoveryDb.Entities.PrinterAdmin GetByPrimaryKey(TransactionManager transactionManager, System.Int32 primaryKey, int start, int pageLength, out int count);
		#endregion
		
		#endregion Get By Index Functions

		#region Fill

		/// <summary>
		/// Fills a <see cref="TList{PrinterAdmin}"/> From a <see cref="IDataReader"/>.
		/// </summary>
		/// <param name="reader">The <see cref="IDataReader"/> to read from.</param>
		/// <param name="rows">The collection to fill.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to fetch.</param>
		/// <remarks>After fetching the rows, you should close the reader passed as a parameter.</remarks>
		public static TList<PrinterAdmin> Fill(IDataReader reader, TList<PrinterAdmin> rows, int start, int pageLength)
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
				
				PrinterAdmin c = null;
				if (DataRepository.Provider.UseEntityFactory)
				{
					key = new System.Text.StringBuilder("PrinterAdmin")
					.Append("|").Append((reader.IsDBNull(reader.GetOrdinal("primaryKey"))) ? 0 : (System.Int32)reader["primaryKey"]).ToString();
					c = EntityManager.LocateOrCreate<PrinterAdmin>(
					key.ToString(), //key
					"PrinterAdmin", //dto name
					DataRepository.Provider.EntityCreationalFactoryType, //creation factory
					DataRepository.Provider.EnableEntityTracking); //tracking enabled
				}
				else 
					c = new PrinterAdmin();
				if (!DataRepository.Provider.EnableEntityTracking ||
				c.EntityState == EntityState.Added ||
				(DataRepository.Provider.EnableEntityTracking && DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged) ||
				(DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.DiscardChanges && (c.EntityState == EntityState.Unchanged || c.EntityState == EntityState.Changed)))
				{
					c.SuppressEntityEvents = true;
					
					c.PrimaryKey = (System.Int32)reader["primaryKey"];
					c.OriginalPrimaryKey = c.PrimaryKey;
					c.AdminName = (string)reader["AdminName"];
					c.AdminPassword = DecryptPwd((string)reader["AdminPassword"]);
					c.EntityTrackingKey = key;
					
					c.AcceptChanges();
					
					c.SuppressEntityEvents = false;
				}
				rows.Add(c);
				
			} // while
			return rows;
		} // Fill
		/// <summary>
		/// Refreshes the <see cref="PrinterAdmin"/> object from the <see cref="IDataReader"/>.
		/// </summary>
		/// <param name="reader">The <see cref="IDataReader"/> to read from.</param>
		/// <param name="entity">The <see cref="PrinterAdmin"/> object to refresh.</param>
		public static void RefreshEntity(IDataReader reader, PrinterAdmin entity)
		{
			if (!reader.Read())
				return;
			
			entity.PrimaryKey = (System.Int32)reader["primaryKey"];
			entity.OriginalPrimaryKey = (System.Int32)reader["primaryKey"];
			entity.AdminName = (System.String)reader["AdminName"];
			entity.AdminPassword = DecryptPwd((System.String)reader["AdminPassword"]);
			entity.AcceptChanges();
		}
		
		/// <summary>
		/// Refreshes the <see cref="PrinterAdmin"/> object from the <see cref="DataSet"/>.
		/// </summary>
		/// <param name="dataSet">The <see cref="DataSet"/> to read from.</param>
		/// <param name="entity">The <see cref="PrinterAdmin"/> object.</param>
		public static void RefreshEntity(DataSet dataSet, PrinterAdmin entity)
		{
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			entity.PrimaryKey = (System.Int32)dataRow["primaryKey"];
			entity.OriginalPrimaryKey = (System.Int32)dataRow["primaryKey"];
			entity.AdminName = (System.String)dataRow["AdminName"];
			entity.AdminPassword = DecryptPwd((System.String)dataRow["AdminPassword"]);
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
		/// <param name="entity">The <see cref="PrinterAdmin"/> object to load.</param>
		/// <param name="deep">Boolean value specifying if entity is deep loaded or shallow loaded</param>
		/// <param name="deepLoadType">Type of deepload method to use</param>
		/// <param name="childTypes"><see cref="Type"/> array of entities to load</param>
		/// <param name="innerList">A collection of child types for easy access.</param>
		internal override void DeepLoad(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.PrinterAdmin entity, bool deep, DeepLoadType deepLoadType, Type[] childTypes, DeepSession innerList)
		{
			if (entity == null)
				return;
				
			#region PrimaryKeySource
			if (CanDeepLoad(entity, "DiscoveryData|PrimaryKeySource", deepLoadType, innerList) && entity.PrimaryKeySource == null)
			{
				object[] pkItems = new object[1];
				pkItems[0] = entity.PrimaryKey;
				DiscoveryData tmpEntity = EntityManager.LocateEntity<DiscoveryData>(EntityLocator.ConstructKeyFromPkItems(typeof(DiscoveryData), pkItems), DataRepository.Provider.EnableEntityTracking);
				
				// load it if not already loaded
				if  (tmpEntity == null)
				{
					tmpEntity = DataRepository.DiscoveryDataProvider.GetByPrimKey(transactionManager, entity.PrimaryKey);
				}
				entity.PrimaryKeySource = tmpEntity;
				
				if (deep && entity.PrimaryKeySource != null)
				{
					innerList.SkipChildren = true;
					DataRepository.DiscoveryDataProvider.DeepLoad(transactionManager, entity.PrimaryKeySource, deep, deepLoadType, childTypes, innerList);
					innerList.SkipChildren = false;
				}
			}
			#endregion PrimaryKeySource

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
		/// <param name="entity">The <see cref="PrinterAdmin"/> object to save.</param>
		/// <param name="deepSaveType">Type of deepsave method to use</param>
		/// <param name="childTypes"><see cref="Type"/> array of entities to save</param>
		/// <param name="innerList"><see cref="Hashtable"/> that must be passed to DeepSave methods.</param>
		internal override bool DeepSave(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.PrinterAdmin entity, DeepSaveType deepSaveType, Type[] childTypes, DeepSession innerList)
		{
			if (entity == null)
				return false;
			
			#region PrimaryKeySource
			if (CanDeepSave(entity, "DiscoveryData|PrimaryKeySource", deepSaveType, innerList) && entity.PrimaryKeySource != null)
			{
				DataRepository.DiscoveryDataProvider.Save(transactionManager, entity.PrimaryKeySource);
				entity.PrimaryKey = entity.PrimaryKeySource.PrimKey;
			}
			#endregion PrimaryKeySource
			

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

		/// <summary>
		/// 	Encrypt Password passed
		/// </summary>
		/// <param name="sPainText">Password</param>
		/// <returns>.</returns>
		public static String EncryptPwd(string sPainText)
		{
			if(sPainText.Length == 0) return sPainText;
			string sCipherText = Crypt.encryptString(sPainText);

			return sCipherText;
		}
		
		public static String DecryptPwd(string sEncryptText)
		{
			if(sEncryptText.Length == 0) return sEncryptText;
			string sPainText = Crypt.decryptString(sEncryptText);

			return sPainText;
		}

	} // end class
} // end namespace
