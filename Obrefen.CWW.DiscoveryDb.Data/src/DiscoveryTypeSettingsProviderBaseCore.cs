using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Collections;
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;

namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="DiscoveryTypeSettingsProviderBase"/> implementation. 
	/// It exposes predefined Data Methods (Select, Insert, Update and Delete), which insulate 
	/// the database specific code away from the upper layers of the application. 
	///</summary>
	/// <remarks>
	/// Do not use this class directly but derive from it instead.
	/// You can optionally use the <see cref="DiscoveryTypeSettingsProviderBase"/> class
	/// which has some additional overloads that might be useful in your specific scenario.
	/// </remarks>
	#region class DiscoveryTypeSettingsProviderBaseCore

	public abstract class DiscoveryTypeSettingsProviderBaseCore : EntityProviderBase<Obrefen.CWW.DiscoveryDb.Entities.DiscoveryTypeSettings, Obrefen.CWW.DiscoveryDb.Entities.DiscoveryTypeSettingsKey>
	{
		#region Delete Methods

		/// <summary>
		/// Deletes a row from the DataSource.		
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="dt_DiscoveryType">. Primary Key.</param>
		/// <remarks>Deletes based on the primary key(s).</remarks>
		/// <returns>Returns true if operation suceeded.</returns>	
		public abstract bool Delete(TransactionManager transactionManager, System.Int32 dt_DiscoveryType);
				
		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.DiscoveryTypeSettingsKey key)
		{
			// Unwraps the key object into its single dt_DiscoveryType column.
			return Delete(transactionManager, key.Dt_DiscoveryType);
		} 
		
		/// <summary>
		/// Deletes a row from the DataSource.				
		/// </summary>
		/// <param name="dt_DiscoveryType">. Primary Key.</param>
		/// <remarks>Deletes based on the primary key(s).</remarks>
		/// <returns>Returns true if operation suceeded.</returns>	
		public bool Delete(System.Int32 dt_DiscoveryType)
		{
			// A null transaction manager means the delete runs outside any caller transaction.
			return Delete(null, dt_DiscoveryType);
		}				
				
		#endregion
		
		#region Get By Foreign Key Functions
		
		#endregion
		
		#region Get By Index Functions
		
		#endregion
		
		#region Get Methods

		#region GetByDt_DiscoveryType

		/// <summary>
		/// Gets rows from the datasource based on the primary key(s) PK__dt_Disco__D38AFCC80059C6C0 index.		
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="dt_DiscoveryType">. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <remarks>Gets rows based on the primary key(s).</remarks>
		/// <returns>Returns an instance of the Entity class.</returns>	
		public abstract Obrefen.CWW.DiscoveryDb.Entities.DiscoveryTypeSettings GetByDt_DiscoveryType(TransactionManager transactionManager, System.Int32 dt_DiscoveryType, int start, int pageLength, out int count);
		
		/// <summary>
		/// Gets a row from the DataSource based on its <see cref="Obrefen.CWW.DiscoveryDb.Entities.DiscoveryTypeSettingsKey"/>.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to retrieve.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public override Obrefen.CWW.DiscoveryDb.Entities.DiscoveryTypeSettings Get(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.DiscoveryTypeSettingsKey key, int start, int pageLength)
		{
			// The paging arguments are forwarded unchanged.
			return GetByDt_DiscoveryType(transactionManager, key.Dt_DiscoveryType, start, pageLength);
		}			
		
		/// <summary>
		/// Gets rows from the datasource based on the primary key(s) PK__dt_Disco__D38AFCC80059C6C0 index.			
		/// </summary>
		/// <param name="dt_DiscoveryType">. Primary Key.</param>
		/// <remarks>Gets rows based on the primary key(s).</remarks>
		/// <returns>Returns an instance of the Entity class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.DiscoveryTypeSettings GetByDt_DiscoveryType(System.Int32 dt_DiscoveryType)
		{
			int count = -1;
			// Start 0 with int.MaxValue as page length means no paging limit. The count output is
			// discarded.
			return GetByDt_DiscoveryType(null,dt_DiscoveryType, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// Gets rows from the datasource based on the primary key(s) PK__dt_Disco__D38AFCC80059C6C0 index.
		/// </summary>
		/// <param name="dt_DiscoveryType">. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks>Gets rows based on the primary key(s).</remarks>
		/// <returns>Returns an instance of the Entity class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.DiscoveryTypeSettings GetByDt_DiscoveryType(System.Int32 dt_DiscoveryType, int start, int pageLength)
		{
			int count = -1;
			return GetByDt_DiscoveryType(null, dt_DiscoveryType, start, pageLength, out count);
		}
				
		/// <summary>
		/// Gets rows from the datasource based on the primary key(s) PK__dt_Disco__D38AFCC80059C6C0 index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="dt_DiscoveryType">. Primary Key.</param>
		/// <remarks>Gets rows based on the primary key(s).</remarks>
		/// <returns>Returns an instance of the Entity class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.DiscoveryTypeSettings GetByDt_DiscoveryType(TransactionManager transactionManager, System.Int32 dt_DiscoveryType)
		{
			int count = -1;
			// Runs inside the given transaction with no paging limit.
			return GetByDt_DiscoveryType(transactionManager, dt_DiscoveryType, 0, int.MaxValue, out count);
		}

		/// <summary>
		/// Gets rows from the datasource based on the primary key(s) PK__dt_Disco__D38AFCC80059C6C0 index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="dt_DiscoveryType">. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks>Gets rows based on the primary key(s).</remarks>
		/// <returns>Returns an instance of the Entity class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.DiscoveryTypeSettings GetByDt_DiscoveryType(TransactionManager transactionManager, System.Int32 dt_DiscoveryType, int start, int pageLength)
		{
			int count = -1;
			return GetByDt_DiscoveryType(transactionManager, dt_DiscoveryType, start, pageLength, out count);
		}
		
		/// <summary>
		/// Gets rows from the datasource based on the primary key(s) PK__dt_Disco__D38AFCC80059C6C0 index.
		/// </summary>
		/// <param name="dt_DiscoveryType">. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <remarks>Gets rows based on the primary key(s).</remarks>
		/// <returns>Returns an instance of the Entity class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.DiscoveryTypeSettings GetByDt_DiscoveryType(System.Int32 dt_DiscoveryType, int start, int pageLength, out int count)
		{
			return GetByDt_DiscoveryType(null, dt_DiscoveryType, start, pageLength, out count);
		}
		
		#endregion
		
		#endregion
		
		#region Find Methods
		
		#endregion
		
		#region Fill Methods
		
		/// <summary>
		/// Fill a TList&lt;DiscoveryTypeSettings&gt; From a pre-opened SqlDataReader
		/// </summary>
		/// <param name="reader">The <see cref="IDataReader"/> object to read from.</param>
		/// <param name="rows">TList instance to fill.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to read</param>
		/// <returns>A <see cref="TList&lt;DiscoveryTypeSettings&gt;"/> instance.</returns>
		public static TList<DiscoveryTypeSettings> Fill(IDataReader reader, TList<DiscoveryTypeSettings> rows, int start, int pageLength)
		{
			// advance to the starting row
			for (int i = 0; i < start; i++)
			{
				// Skipping consumes rows from the forward-only reader. If the result has fewer
				// than start rows, the list is returned unchanged. For example, start 5 on a 3-row
				// result adds nothing.
				if (!reader.Read())
				{
					return rows; // not enough rows, just return
				}
			}
			
			// Takes up to pageLength rows after the skipped ones. For example, start 5 and
			// pageLength 2 read rows 5 and 6 (zero-based) when they exist.
			for (int i = 0; i < pageLength; i++)
			{
				if (!reader.Read())
				{
					break; // we are done
				}
				
				string key = null;
				DiscoveryTypeSettings c = null;
				// With the entity factory, instances are shared through EntityManager under a key
				// such as "DiscoveryTypeSettings|3" for dt_DiscoveryType 3. Repeated rows with the
				// same key resolve to one object. A null key column produces the key
				// "DiscoveryTypeSettings|0".
				if (DataRepository.Provider.UseEntityFactory)
				{
					key = new System.Text.StringBuilder("DiscoveryTypeSettings")
					.Append("|").Append((reader.IsDBNull(reader.GetOrdinal("dt_DiscoveryType"))) ? 0 : (System.Int32)reader["dt_DiscoveryType"]).ToString();
					c = EntityManager.LocateOrCreate<DiscoveryTypeSettings>(
					key.ToString(), 
					"DiscoveryTypeSettings", 
					DataRepository.Provider.EntityCreationalFactoryType, 
					DataRepository.Provider.EnableEntityTracking);
				}
				else
				{
					// Without the factory, every row gets a fresh instance, and the tracking key
					// stays null.
					c = new DiscoveryTypeSettings();
				}
				
				// Columns are copied only when overwriting cannot lose pending edits. That covers
				// tracking off, a newly added entity, PreserveChanges on an unchanged entity, and
				// DiscardChanges on an unchanged or changed entity. Other states keep their
				// in-memory values.
				if (!DataRepository.Provider.EnableEntityTracking ||
					c.EntityState == EntityState.Added ||
					(DataRepository.Provider.EnableEntityTracking &&
					DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged) ||
					(DataRepository.Provider.EnableEntityTracking &&
					DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.DiscardChanges &&
					(c.EntityState == EntityState.Unchanged || c.EntityState == EntityState.Changed))
					)
				{
					// Events are suppressed during assignment, so loading raises no change
					// notifications. They are restored only after AcceptChanges.
					c.SuppressEntityEvents = true;
					// These casts require non-null columns of the matching types. DBNull throws
					// InvalidCastException.
					c.Dt_DiscoveryType = (System.Int32)reader["dt_DiscoveryType"];
					// The original key is set to the loaded key. An update can then locate the row
					// even if Dt_DiscoveryType is changed in memory later.
					c.OriginalDt_DiscoveryType = c.Dt_DiscoveryType;
					c.Dt_DiscoveryTypeName = (System.String)reader["dt_DiscoveryTypeName"];
					c.Dt_DiscoveryTypeMaxAvailable = (System.Int32)reader["dt_DiscoveryTypeMaxAvailable"];
					c.EntityTrackingKey = key;
					// The loaded values become the unchanged baseline, so the entity does not read
					// as modified.
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}
				// Added even when the state check skipped the copy, so a located entity keeps its
				// current values.
				rows.Add(c);
			}
			return rows;
		}
		
		/// <summary>
		/// Refreshes the <see cref="DiscoveryTypeSettings"/> object from the <see cref="IDataReader"/>.
		/// </summary>        
		/// <param name="reader">The <see cref="IDataReader"/> object to read from.</param>
		/// <param name="entity">The <see cref="DiscoveryTypeSettings"/> object to refresh.</param>
		public static void RefreshEntity(IDataReader reader, DiscoveryTypeSettings entity)
		{
			// Reads only the next row. With no row, the entity keeps its current values.
			if (!reader.Read()) return;
			
			entity.Dt_DiscoveryType = (System.Int32)reader["dt_DiscoveryType"];
			// The original key is refreshed together with the key, so both describe the stored
			// row.
			entity.OriginalDt_DiscoveryType = (System.Int32)reader["dt_DiscoveryType"];
			entity.Dt_DiscoveryTypeName = (System.String)reader["dt_DiscoveryTypeName"];
			entity.Dt_DiscoveryTypeMaxAvailable = (System.Int32)reader["dt_DiscoveryTypeMaxAvailable"];
			// Resets change tracking so the refreshed values count as unchanged.
			entity.AcceptChanges();
		}
		
		/// <summary>
		/// Refreshes the <see cref="DiscoveryTypeSettings"/> object from the <see cref="DataSet"/>.
		/// </summary>        
		/// <param name="dataSet">The <see cref="DataSet"/> instance to read from.</param>
		/// <param name="entity">The <see cref="DiscoveryTypeSettings"/> object to refresh.</param>
		public static void RefreshEntity(DataSet dataSet, DiscoveryTypeSettings entity)
		{
			// Only the first row of the first table is used. An empty DataSet or empty table
			// throws.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			entity.Dt_DiscoveryType = (System.Int32)dataRow["dt_DiscoveryType"];
			// The original key mirrors the stored key, as in the reader overload.
			entity.OriginalDt_DiscoveryType = (System.Int32)dataRow["dt_DiscoveryType"];
			entity.Dt_DiscoveryTypeName = (System.String)dataRow["dt_DiscoveryTypeName"];
			entity.Dt_DiscoveryTypeMaxAvailable = (System.Int32)dataRow["dt_DiscoveryTypeMaxAvailable"];
			entity.AcceptChanges();
		}
		#endregion
		
		#region DeepLoad Methods
		
		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method to load the child property collections and (with the <paramref name="deepLoadType"/> parameter)
		/// exclude or include certain child property collections, to refrain from possibly loading the entire object graph. 
		/// </remarks>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
		/// <param name="entity"><see cref="Obrefen.CWW.DiscoveryDb.Entities.DiscoveryTypeSettings"/> object.</param>
		/// <param name="deep">Boolean. True = Deep Load the object. False = Shallow load the object.</param>
		/// <param name="deepLoadType">The <see cref="DeepLoadType"/> method to use.</param>
		/// <param name="childTypes">
		/// <see cref="System.Type"/> Array of Property Types to either Excluded or Included.
		/// </param>
		/// <param name="innerList">
		/// A Hashtable of child Property Types that allows for correctly setting the DeepLoaded or DeepSaved properties.
		/// </param>
		internal override void DeepLoad(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.DiscoveryTypeSettings entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity is ignored.
			if (entity == null)
				return;

			System.Collections.Generic.Dictionary<string, KeyValuePair<System.Delegate, object>> innerList2 = new System.Collections.Generic.Dictionary<string, KeyValuePair<System.Delegate, object>>();
			
			foreach( KeyValuePair<System.Delegate, object> pair in innerList2.Values )
				pair.Key.DynamicInvoke(pair.Value);
		}
		
		#endregion 
		
		#region DeepSave Methods
		
		/// <summary>
		/// Deep Save the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepSaveType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method to Save the child property collections with the appropriate 
		/// <see cref="TransactionManager"/> object.
		/// </remarks>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
		/// <param name="entity"><see cref="Obrefen.CWW.DiscoveryDb.Entities.DiscoveryTypeSettings"/> object.</param>
		/// <param name="deepSaveType">The <see cref="DeepSaveType"/> method to use.</param>
		/// <param name="childTypes">
		/// <see cref="System.Type"/> Array of Property Types to either Excluded or Included.
		/// </param>
		/// <param name="innerList">
		/// A Hashtable of child Property Types that allows for correctly setting the DeepLoaded or DeepSaved properties.
		/// </param>
		internal override bool DeepSave(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.DiscoveryTypeSettings entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity returns false, and nothing is saved.
			if (entity == null)
				return false;
			
			// The entity is saved first, using the caller's transaction manager, before any child
			// actions run.
			Save(transactionManager, entity);

			System.Collections.Generic.Dictionary<string, KeyValuePair<System.Delegate, object>> innerList2 = new System.Collections.Generic.Dictionary<string, KeyValuePair<System.Delegate, object>>();
			
			foreach( KeyValuePair<System.Delegate, object> pair in innerList2.Values )
				pair.Key.DynamicInvoke(pair.Value);
			// True only means Save was reached for a non-null entity.
			return true;
		}
		#endregion
	} // End Class
	
	#endregion
} // End Namespace
