using System;
using System.Data;
using System.Data.Common;

using System.Collections.Generic;

using Microsoft.Practices.EnterpriseLibrary.Data;

using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{	
	///<summary>
	/// This class is abstract class that provide access to underlying database for DiscAppSettings.
	///</summary>
	public abstract class DiscAppSettingsProviderBaseCore : EntityProviderBase<Obrefen.CWW.DiscoveryDb.Entities.DiscAppSettings, Obrefen.CWW.DiscoveryDb.Entities.DiscAppSettingsKey>
	{
		#region Delete Methods	
		#region Custom Delete Methods
		
		/// <summary>
		/// Implemented by the concrete provider. The key-based Delete and the single-argument
		/// Delete both end up here.
		/// </summary>
		public abstract bool Delete(TransactionManager transactionManager, int da_primKey);
		#endregion Custom Delete Methods 
		
		#endregion Delete Methods	
		#region Get By Foreign Key Functions
		
		
		/// <summary>
		/// Every GetByDa_primKey overload ends up here. The start and pageLength values page the
		/// rows the query returns, and count is set by the implementation.
		/// </summary>
		public abstract DiscAppSettings GetByDa_primKey(TransactionManager transactionManager, int da_primKey, int start, int pageLength, out int count);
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
		/// Unwraps the composite key to its single integer column, so the entity key and the raw id
		/// delete the same row.
		/// </summary>
		public override bool Delete(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.DiscAppSettingsKey key)
		{
			return Delete(transactionManager, key.Da_primKey);
		}
		
		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="da_primKey">Specifies unique id of the record to delete. </param>
		/// <returns>Returns true if operation suceeded.</returns>
		public bool Delete(System.Int32 da_primKey)
		{
			// A null transaction manager is passed so the implementation decides how to run
			// without a caller-supplied transaction.
			return Delete(null, da_primKey);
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
		public override Obrefen.CWW.DiscoveryDb.Entities.DiscAppSettings Get(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.DiscAppSettingsKey key, int start, int pageLength)
		{
			// The key's only column is Da_primKey, so a lookup by key is the same as a lookup by
			// that id.
			return GetByDa_primKey(transactionManager, key.Da_primKey, start, pageLength);
		}
		
		/// <summary>
		/// 	Retrieves a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/>.</param>
		/// <param name="da_primKey">Specifies unique id of the record to retrieve. </param>
		/// <returns>Returns an instance of <see cref="Obrefen.CWW.DiscoveryDb.Entities.DiscAppSettings"/>.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.DiscAppSettings GetByDa_primKey(TransactionManager transactionManager, System.Int32 da_primKey)
		{
			// The out value is discarded. Start 0 with int.MaxValue as page length asks for every
			// matching row.
			int count = -1;
			return GetByDa_primKey(transactionManager, da_primKey, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Retrieves a row from the DataSource.
		/// </summary>
		/// <param name="da_primKey">Specifies unique id of the record to retrieve.</param>
		/// <returns>
		/// Returns an instance of <see cref="Obrefen.CWW.DiscoveryDb.Entities.DiscAppSettings"/>.
		/// </returns>
		public Obrefen.CWW.DiscoveryDb.Entities.DiscAppSettings GetByDa_primKey(System.Int32 da_primKey)
		{
			int count = -1;
			// Same as the overload above but with no transaction manager.
			return GetByDa_primKey(null, da_primKey, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Retrieves a row from the DataSource.
		/// </summary>
		/// <param name="da_primKey">Specifies unique id of the record to retrieve.</param>
		/// <param name="start">Specifies the starting index of the rows to return.</param>
		/// <param name="pageLength">Specifies number of rows to return.</param>
		/// <returns>
		/// Returns an instance of <see cref="Obrefen.CWW.DiscoveryDb.Entities.DiscAppSettings"/>.
		/// </returns>
		public Obrefen.CWW.DiscoveryDb.Entities.DiscAppSettings GetByDa_primKey(System.Int32 da_primKey, int start, int pageLength)
		{
			int count =  -1;
			return GetByDa_primKey(null, da_primKey, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Retrieves a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="da_primKey">Specifies unique id of the record to retrieve.</param>
		/// <param name="start">Specifies the starting index of the rows to return.</param>
		/// <param name="pageLength">Specifies number of rows to return.</param>
		/// <returns>
		/// Returns an instance of <see cref="Obrefen.CWW.DiscoveryDb.Entities.DiscAppSettings"/>.
		/// </returns>
		public Obrefen.CWW.DiscoveryDb.Entities.DiscAppSettings GetByDa_primKey(TransactionManager transactionManager, System.Int32 da_primKey, int start, int pageLength)
		{
			int count =  -1;
			return GetByDa_primKey(transactionManager, da_primKey, start, pageLength, out count);
		}
		
			
		/// <summary>
		/// 	Retrieves a row from the DataSource.
		/// </summary>
		/// <param name="da_primKey">Specifies unique id of the record to retrieve.</param>
		/// <param name="start">Specifies the starting index of the rows to return.</param>
		/// <param name="pageLength">Specifies number of rows to return.</param>
		/// <param name="count">Out parameter to get total records for query</param>
		/// <returns>
		/// Returns an instance of <see cref="Obrefen.CWW.DiscoveryDb.Entities.DiscAppSettings"/>.
		/// </returns>
		public Obrefen.CWW.DiscoveryDb.Entities.DiscAppSettings GetByDa_primKey(System.Int32 da_primKey, int start, int pageLength, out int count)
		{
			return GetByDa_primKey(null, da_primKey, start, pageLength, out count);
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
		public static TList<DiscAppSettings> Fill(IDataReader reader, TList<DiscAppSettings> rows, int start, int pageLength)
		{
			// advance to the starting row
			for (int i = 0; i < start; i++)  
				if (!reader.Read()) 
					return rows;    // not enough rows, just return
				// Reads at most pageLength rows after the skipped ones. For example, start 10 and
				// pageLength 5 skips rows 0 to 9 and adds rows 10 to 14, or fewer if the reader
				// runs out.
				for (int i = 0; i < pageLength; i++)
				{
					if (!reader.Read())
						break;	// we are done
					string key = null;
					DiscAppSettings c = null;
					if (DataRepository.Provider.UseEntityFactory)
					{
						// The tracking key is the type name and the primary key joined by a bar,
						// e.g. "DiscAppSettings|42". A NULL key column becomes 0, so every
						// NULL-key row shares "DiscAppSettings|0".
						key = new System.Text.StringBuilder("DiscAppSettings")
						.Append("|").Append((reader.IsDBNull(reader.GetOrdinal("da_primKey"))) ? 0 : (System.Int32)reader["da_primKey"]).ToString();
						// May return an instance already tracked under this key instead of a new
						// one, so the same row loaded twice can yield the same object.
						c = EntityManager.LocateOrCreate<DiscAppSettings>(
						key.ToString(), // EntityTrackingKey
						"DiscAppSettings",	//Creational Type
						DataRepository.Provider.EntityCreationalFactoryType,  // Factory used to create entity
						DataRepository.Provider.EnableEntityTracking); // Track this entity?
					}
					else
					{
						// Without the entity factory no tracking key is built, so
						// EntityTrackingKey is set to null below.
						c = new DiscAppSettings();
					}
					// Row values overwrite the entity only when tracking is off, the entity is
					// Added, or the load policy allows it. PreserveChanges overwrites only
					// Unchanged entities. DiscardChanges also overwrites Changed ones. In any
					// other case the tracked instance keeps its current values but is still added
					// to rows.
					if (!DataRepository.Provider.EnableEntityTracking 
					|| c.EntityState == EntityState.Added
					|| (DataRepository.Provider.EnableEntityTracking
					&& DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.PreserveChanges
					&&  c.EntityState == EntityState.Unchanged)
					||  (DataRepository.Provider.EnableEntityTracking
					&&  DataRepository.Provider.CurrentLoadPolicy== LoadPolicy.DiscardChanges
					&&  (c.EntityState == EntityState.Unchanged || c.EntityState == EntityState.Changed)))
					{
						// Events are suppressed so that setting columns from the reader does not
						// raise change notifications.
						c.SuppressEntityEvents = true;
						// Direct casts throw InvalidCastException if a column holds DBNull, so
						// these columns are read as non-nullable.
						c.Da_primKey = (System.Int32)reader["da_primKey"];
						c.Da_name = (System.String)reader["da_name"];
						c.Da_value = (System.String)reader["da_value"];
						c.Da_type = (System.String)reader["da_type"];
						c.EntityTrackingKey = key;
						// Marks the freshly loaded values as the unchanged baseline.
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
		/// Refreshes the <see cref="Obrefen.CWW.DiscoveryDb.Entities.DiscAppSettings"/> object from the <see cref="System.Data.IDataReader"/>.
		/// </summary>
		/// <param name="reader">An <see cref="System.Data.IDataReader"/> to read data from.</param>
		/// <param name="entity"><see cref="Obrefen.CWW.DiscoveryDb.Entities.DiscAppSettings"/> object.</param>
		public static void RefreshEntity(IDataReader reader, Obrefen.CWW.DiscoveryDb.Entities.DiscAppSettings entity)
		{
			// With no row to read, the entity is left untouched and no error is raised.
			if (!reader.Read())
				return;
			
			entity.Da_primKey = (System.Int32)reader["da_primKey"];
			entity.Da_name = (System.String)reader["da_name"];
			entity.Da_value = (System.String)reader["da_value"];
			entity.Da_type = (System.String)reader["da_type"];
			// After a refresh the entity reports no pending changes.
			entity.AcceptChanges();
		}
		
		/// <summary>
		/// Refreshes the <see cref="Obrefen.CWW.DiscoveryDb.Entities.DiscAppSettings"/> object from the <see cref="DataSet"/>.
		/// </summary>
		/// <param name="dataSet">The <see cref="DataSet"/> instance to read data from.</param>
		/// <param name="entity"><see cref="Obrefen.CWW.DiscoveryDb.Entities.DiscAppSettings"/> object.</param>
		public static void RefreshEntity(DataSet dataSet, Obrefen.CWW.DiscoveryDb.Entities.DiscAppSettings entity)
		{
			// Only the first row of the first table is used. An empty table throws
			// IndexOutOfRangeException.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			entity.Da_primKey = (System.Int32)dataRow["da_primKey"];
			entity.Da_name = (System.String)dataRow["da_name"];
			entity.Da_value = (System.String)dataRow["da_value"];
			entity.Da_type = (System.String)dataRow["da_type"];
			entity.AcceptChanges();
		}

		#endregion
		
		#region DeepLoad
		internal override void DeepLoad(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.DiscAppSettings entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes,  DeepSession innerList)
		{
			if (entity == null)
				return;
			// Nothing is added to props, so for this entity DeepLoad only returns early on null
			// and loads no children.
			Dictionary<string, KeyValuePair<Delegate, object>> props = new Dictionary<string, KeyValuePair<Delegate, object>>();
			foreach (KeyValuePair<Delegate, object> kvp in props.Values)
				kvp.Key.DynamicInvoke((object[])kvp.Value);
		}		
		#endregion
		
		#region DeepSave
		internal override bool DeepSave(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.DiscAppSettings entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			if (entity == null)
			{
				// A null entity saves nothing and reports false. Otherwise the result is always
				// true.
				return false;
			}
			// Persists this entity through the provider's Save, then runs any queued child saves.
			Save(transactionManager, entity);
			Dictionary<Delegate, object> props = new Dictionary<Delegate, object>();
			foreach (KeyValuePair<Delegate, object> kvp in props)
				kvp.Key.DynamicInvoke((object[])kvp.Value);
			return true;
		}
		#endregion
	} // End class
} // end namespace
