using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;

using Microsoft.Practices.EnterpriseLibrary.Data;

using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;

namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="DiscoveredByProviderBase"/> implementation.
	/// It exposes public methods to get a single instance of a DiscoveredBy Entity
	/// 	- The table that is mapped to this entity is: DiscoveredBy
	/// </summary>
	public abstract class DiscoveredByProviderBaseCore : EntityProviderBase<Obrefen.CWW.DiscoveryDb.Entities.DiscoveredBy, Obrefen.CWW.DiscoveryDb.Entities.DiscoveredByKey>
	{		
		#region Delete Methods

		/// <summary>
		/// This method will remove the tuple (<see cref="Obrefen.CWW.DiscoveryDb.Entities.DiscoveredBy"/>) instance from the database based on primary key(s) specified as method parameters.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation is successful, otherwise false.</returns>
		public override bool Delete(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.DiscoveredByKey key)
		{
			// Only the key's PrimKey is used, so a key type with more fields would still delete by
			// this one value.
			return Delete(transactionManager, key.PrimKey);
		}
		
		/// <summary>
		/// This method will remove the tuple (<see cref="Obrefen.CWW.DiscoveryDb.Entities.DiscoveredBy"/>) instance from the database based on primary key(s) specified as method parameters.
		/// </summary>
		/// <param name="primKey">Primary Key, primary key of this table; null value not expected.</param>
		/// <returns>Returns true if operation is successful, otherwise false.</returns>
		public bool Delete(int primKey)
		{
			// A null transaction manager makes the implementation run outside any caller
			// transaction.
			return Delete(null, primKey);
		}
		
		/// <summary>
		/// This method will remove the tuple (<see cref="Obrefen.CWW.DiscoveryDb.Entities.DiscoveredBy"/>) instance from the database based on primary key(s) specified as method parameters.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="primKey">Primary Key, primary key of this table; null value not expected.</param>
		/// <returns>Returns true if operation is successful, otherwise false.</returns>
		public abstract bool Delete(TransactionManager transactionManager, int primKey);
		#endregion
		
		#region Get By Index Functions
		
		/// <summary>
		/// 	Gets rows from the datasource based on the IX_DiscoveredBy_DeviceDataPK index.
		/// </summary>
		/// <param name="deviceDataPK"></param>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.DiscoveredBy class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.DiscoveredBy> GetByDeviceDataPK(int deviceDataPK)
		{
			// The -1 is only an initial value; the out parameter of the overload overwrites it.
			int count = -1;
			// Start 0 with an int.MaxValue page length returns every matching row.
			return GetByDeviceDataPK(deviceDataPK, 0, int.MaxValue ,out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the IX_DiscoveredBy_DeviceDataPK index.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object for transaction support.</param>
		/// <param name="deviceDataPK"></param>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.DiscoveredBy class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.DiscoveredBy> GetByDeviceDataPK(TransactionManager transactionManager, int deviceDataPK)
		{
			int count = -1;
			return GetByDeviceDataPK(transactionManager, deviceDataPK, 0, int.MaxValue ,out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the IX_DiscoveredBy_DeviceDataPK index.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object for transaction support.</param>
		/// <param name="deviceDataPK"></param>
		/// <param name="start"></param>
		/// <param name="pageLength"></param>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.DiscoveredBy class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.DiscoveredBy> GetByDeviceDataPK(TransactionManager transactionManager, int deviceDataPK, int start, int pageLength)
		{
			int count = -1;
			return GetByDeviceDataPK(transactionManager, deviceDataPK, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the IX_DiscoveredBy_DeviceDataPK index.
		/// </summary>
		/// <param name="deviceDataPK"></param>
		/// <param name="start"></param>
		/// <param name="pageLength"></param>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.DiscoveredBy class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.DiscoveredBy> GetByDeviceDataPK(int deviceDataPK, int start, int pageLength)
		{
			int count = -1;
			return GetByDeviceDataPK(null, deviceDataPK, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the IX_DiscoveredBy_DeviceDataPK index.
		/// </summary>
		/// <param name="deviceDataPK"></param>
		/// <param name="start"></param>
		/// <param name="pageLength"></param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.DiscoveredBy class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.DiscoveredBy> GetByDeviceDataPK(int deviceDataPK, int start, int pageLength, out int count)
		{
			return GetByDeviceDataPK(null, deviceDataPK, start, pageLength, out count);
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the IX_DiscoveredBy_DeviceDataPK index.
		/// </summary>
		/// <remarks>Operation Conditions: 
		/// <para><c>Select on</c> DataSource.<see cref="DiscoveredByColumn.DeviceDataPK"/>.</para></remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="deviceDataPK"></param>
		/// <param name="start"></param>
		/// <param name="pageLength"></param>
		/// <param name="count">output parameter to get total records for query</param>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.DiscoveredBy class.</returns>
		public abstract Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.DiscoveredBy> GetByDeviceDataPK(TransactionManager transactionManager, int deviceDataPK, int start, int pageLength, out int count);
		
		/// <summary>
		/// 	Gets rows from the datasource based on the IX_DiscoveredBy_MethodPK index.
		/// </summary>
		/// <param name="methodPK"></param>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.DiscoveredBy class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.DiscoveredBy> GetByMethodPK(int methodPK)
		{
			int count = -1;
			return GetByMethodPK(methodPK, 0, int.MaxValue ,out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the IX_DiscoveredBy_MethodPK index.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object for transaction support.</param>
		/// <param name="methodPK"></param>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.DiscoveredBy class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.DiscoveredBy> GetByMethodPK(TransactionManager transactionManager, int methodPK)
		{
			int count = -1;
			return GetByMethodPK(transactionManager, methodPK, 0, int.MaxValue ,out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the IX_DiscoveredBy_MethodPK index.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object for transaction support.</param>
		/// <param name="methodPK"></param>
		/// <param name="start"></param>
		/// <param name="pageLength"></param>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.DiscoveredBy class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.DiscoveredBy> GetByMethodPK(TransactionManager transactionManager, int methodPK, int start, int pageLength)
		{
			int count = -1;
			return GetByMethodPK(transactionManager, methodPK, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the IX_DiscoveredBy_MethodPK index.
		/// </summary>
		/// <param name="methodPK"></param>
		/// <param name="start"></param>
		/// <param name="pageLength"></param>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.DiscoveredBy class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.DiscoveredBy> GetByMethodPK(int methodPK, int start, int pageLength)
		{
			int count = -1;
			return GetByMethodPK(null, methodPK, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the IX_DiscoveredBy_MethodPK index.
		/// </summary>
		/// <param name="methodPK"></param>
		/// <param name="start"></param>
		/// <param name="pageLength"></param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.DiscoveredBy class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.DiscoveredBy> GetByMethodPK(int methodPK, int start, int pageLength, out int count)
		{
			return GetByMethodPK(null, methodPK, start, pageLength, out count);
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the IX_DiscoveredBy_MethodPK index.
		/// </summary>
		/// <remarks>Operation Conditions: 
		/// <para><c>Select on</c> DataSource.<see cref="DiscoveredByColumn.MethodPK"/>.</para></remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="methodPK"></param>
		/// <param name="start"></param>
		/// <param name="pageLength"></param>
		/// <param name="count">output parameter to get total records for query</param>
		/// <returns>Returns a typed collection of Obrefen.CWW.DiscoveryDb.Entities.DiscoveredBy class.</returns>
		public abstract Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.DiscoveredBy> GetByMethodPK(TransactionManager transactionManager, int methodPK, int start, int pageLength, out int count);

		#endregion
		
		#region GetBy_PrimKey
		
		/// <summary>
		/// 	Gets the row from the datasource based on the primary key.
		/// </summary>
		/// <param name="primKey"></param>
		/// <returns>Returns an instance of the Entity class.</returns> 		
		public Obrefen.CWW.DiscoveryDb.Entities.DiscoveredBy GetByPrimKey(int primKey)
		{
			// With start 0 and an int.MaxValue page length, this returns the single entity for the
			// primary key.
			int count = -1;
			return GetByPrimKey(null, primKey, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets the row from the datasource based on the primary key.
		/// </summary>
		/// <param name="primKey"></param>
		/// <param name="start"></param>
		/// <param name="pageLength"></param>
		/// <returns>Returns an instance of the Entity class.</returns> 		
		public Obrefen.CWW.DiscoveryDb.Entities.DiscoveredBy GetByPrimKey(int primKey, int start, int pageLength)
		{
			int count = -1;
			return GetByPrimKey(null, primKey, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets the row from the datasource based on the primary key.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object for transaction support.</param>
		/// <param name="primKey"></param>
		/// <returns>Returns an instance of the Entity class.</returns> 		
		public Obrefen.CWW.DiscoveryDb.Entities.DiscoveredBy GetByPrimKey(TransactionManager transactionManager, int primKey)
		{
			int count = -1;
			return GetByPrimKey(transactionManager, primKey, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets the row from the datasource based on the primary key.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object for transaction support.</param>
		/// <param name="primKey"></param>
		/// <param name="start"></param>
		/// <param name="pageLength"></param>
		/// <returns>Returns an instance of the Entity class.</returns> 		
		public Obrefen.CWW.DiscoveryDb.Entities.DiscoveredBy GetByPrimKey(TransactionManager transactionManager, int primKey, int start, int pageLength)
		{
			int count = -1;
			return GetByPrimKey(transactionManager, primKey, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets the row from the datasource based on the primary key.
		/// </summary>
		/// <param name="primKey"></param>
		/// <param name="start"></param>
		/// <param name="pageLength"></param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns an instance of the Entity class.</returns> 		
		public Obrefen.CWW.DiscoveryDb.Entities.DiscoveredBy GetByPrimKey(int primKey, int start, int pageLength, out int count)
		{
			return GetByPrimKey(null, primKey, start, pageLength, out count);
		}

		/// <summary>
		/// 	Gets the row from the datasource based on the primary key.
		/// </summary>
		/// <remarks>Operation Conditions: <para><c>Select on</c> DataSource.<see cref="DiscoveredByColumn.PrimKey"/>.</para></remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="primKey"></param>
		/// <param name="start"></param>
		/// <param name="pageLength"></param>
		/// <param name="count">output parameter to get total records for query</param>
		/// <returns>Returns an instance of the Entity class.</returns> 		
		public abstract Obrefen.CWW.DiscoveryDb.Entities.DiscoveredBy GetByPrimKey(TransactionManager transactionManager, int primKey, int start, int pageLength, out int count);
		#endregion
		
		#region Get By Key
		/// <summary>
		/// 	Gets the row from the datasource based on the entity key.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object for transaction support.</param>
		/// <param name="key"></param>
		/// <param name="start"></param>
		/// <param name="pageLength"></param>
		/// <returns>Returns an instance of the Entity class.</returns> 
		public override Obrefen.CWW.DiscoveryDb.Entities.DiscoveredBy Get(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.DiscoveredByKey key, int start, int pageLength)
		{
			// This routes the generic key lookup to the primary-key lookup, keeping paging values
			// as given.
			return GetByPrimKey(transactionManager, key.PrimKey, start, pageLength);
		}
				
		#endregion
	
		#region Fill Page

		/// <summary>
		/// Fill a page of entities from the IDataReader.
		/// </summary>
		/// <param name="reader">Instance of IDataReader to get the values from</param>
		/// <param name="rows">List of <c>Obrefen.CWW.DiscoveryDb.Entities.DiscoveredBy</c> objects.</param>
		/// <param name="start">Row number from where to start the fill.</param>
		/// <param name="pageLength">Number of rows to copy from start row number.</param>
		public static TList<DiscoveredBy> Fill(IDataReader reader, TList<DiscoveredBy> rows, int start, int pageLength)
		{
			#region Fill Page Routine
			// skip the results that are not in the specified range
			for (int i = 0; i < start; ++i)
			{
			    if (!reader.Read())
				{
					return rows;
				}
			}
		
			// retrieve the specified number of rows
			for (int i = 0; i < pageLength; ++i)
			{
			    if (!reader.Read())
				{
					break;
				}
				
				// The key stays null when the entity factory is off, so EntityTrackingKey is then
				// set to null.
				string key=null;				
				
				DiscoveredBy c = null;
				if (DataRepository.Provider.UseEntityFactory)
				{
					// The tracking key is the type name and the primary key joined by a bar, so
					// PrimKey 42 gives "DiscoveredBy|42". A null PrimKey column yields
					// "DiscoveredBy|0". Rows that share a key resolve to the same tracked
					// instance.
					key = new System.Text.StringBuilder("DiscoveredBy")
									.Append("|").Append((reader.IsDBNull(reader.GetOrdinal("PrimKey"))) ? 0 : (System.Int32)reader["PrimKey"]).ToString();
					// With tracking on, a row whose key is already tracked reuses that instance
					// instead of creating a new one. This is why the state check below can see an
					// existing EntityState.
					c = EntityManager.LocateOrCreate<DiscoveredBy >(
					key.ToString(), // EntityTrackingKey
					"DiscoveredBy",  //Creational Type
					DataRepository.Provider.EntityCreationalFactoryType, // Factory used to create entity instance
					DataRepository.Provider.EnableEntityTracking); //Track this entity
				}
				else
					c = new DiscoveredBy();

				// A row's values are copied into the instance only when entity tracking is off,
				// when the instance is newly Added, when the policy is PreserveChanges and the
				// instance is Unchanged, or when the policy is DiscardChanges and the instance is
				// Unchanged or Changed. Otherwise a tracked instance is added to the page as it
				// is, and its in-memory values win over the database row.
				if (!DataRepository.Provider.EnableEntityTracking ||
					c.EntityState == EntityState.Added || 
					(DataRepository.Provider.EnableEntityTracking &&
						(DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.PreserveChanges &&
							c.EntityState == EntityState.Unchanged) ||
						(DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.DiscardChanges && 
							(c.EntityState == EntityState.Unchanged || c.EntityState == EntityState.Changed))))
				{
					// Events are suppressed so that filling the fields does not raise change
					// notifications. AcceptChanges then marks the loaded values as Unchanged, so
					// they are not treated as edits to save.
					c.SuppressEntityEvents = true;
					c.PrimKey = (System.Int32)reader["PrimKey"];
					c.MethodPK = (System.Int32)reader["MethodPK"];
					c.DeviceDataPK = (System.Int32)reader["DeviceDataPK"];
					c.CurrentFound = (System.Boolean)reader["CurrentFound"];
					// Only this column is nullable. The other casts throw if the column holds
					// DBNull.
					c.LastDateFoundByMethod = (reader.IsDBNull(reader.GetOrdinal("LastDateFoundByMethod")))?null:(System.Nullable<System.DateTime>)reader["LastDateFoundByMethod"];
					c.EntityTrackingKey = key;
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}
				// The instance is added even when its values were not copied from this row.
				rows.Add(c);
			}
			#endregion
			return rows;
		}
		#endregion

		#region RefreshEntity
		
		/// <summary>
		/// Refreshes the <see cref="DiscoveredByBase"/> object with the most current data from the DataSource.
		/// In case the entity is a new record or deleted from the datasource this method will be
		/// unsuccessful and the original values will be preserved.
		/// </summary>
		/// <remarks>
		/// 	<para>If the application has changed any of the values in the tuple and then calls the <see cref="RefreshEntity(IDataReader, DiscoveredBy)"/>
		/// 	method before saving, then the changes that you made will be replaced by the state of the row in the database.</para>
		/// </remarks>
		/// <param name="reader">Instance of IDataReader to get the values from</param>
		/// <param name="entity">Obrefen.CWW.DiscoveryDb.Entities.DiscoveredBy object.</param>
		public static void RefreshEntity(IDataReader reader, Obrefen.CWW.DiscoveryDb.Entities.DiscoveredBy entity)
		{
			// When the reader has no row, the entity keeps its current values and change state.
			if (!reader.Read()) 
				return;
			
			entity.PrimKey = (System.Int32)reader["PrimKey"];
			entity.MethodPK = (System.Int32)reader["MethodPK"];
			entity.DeviceDataPK = (System.Int32)reader["DeviceDataPK"];
			entity.CurrentFound = (System.Boolean)reader["CurrentFound"];
			entity.LastDateFoundByMethod = (reader.IsDBNull(reader.GetOrdinal("LastDateFoundByMethod")))?null:(System.Nullable<System.DateTime>)reader["LastDateFoundByMethod"];
			// AcceptChanges marks the refreshed values as the new baseline, discarding pending
			// edits.
			entity.AcceptChanges();
		}
		
		/// <summary>
		/// Refreshes the <see cref="DiscoveredBy"/> object with the most current data from the DataSource.
		/// </summary>
		/// <remarks>
		/// 	<para>If the application has changed any of the values in the tuple and then calls the <see cref="RefreshEntity(DataSet, DiscoveredBy)"/>
		/// 	method before saving, then the changes that you made will be replaced by the state of the row in the database.</para>
		/// </remarks>
		/// <param name="dataSet">DataSet whose first row of the first table holds the values.</param>
		/// <param name="entity">Obrefen.CWW.DiscoveryDb.Entities.DiscoveredBy object.</param>
		public static void RefreshEntity(DataSet dataSet, Obrefen.CWW.DiscoveryDb.Entities.DiscoveredBy entity)
		{
			// This requires at least one table with at least one row. An empty DataSet makes
			// indexing throw instead of leaving the entity unchanged.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			entity.PrimKey = (System.Int32)dataRow["PrimKey"];
			entity.MethodPK = (System.Int32)dataRow["MethodPK"];
			entity.DeviceDataPK = (System.Int32)dataRow["DeviceDataPK"];
			entity.CurrentFound = (System.Boolean)dataRow["CurrentFound"];
			// DBNull maps to null here. The other columns are cast directly, so a DBNull in them
			// throws an InvalidCastException.
			entity.LastDateFoundByMethod = Convert.IsDBNull(dataRow["LastDateFoundByMethod"]) ? null : (System.Nullable<System.DateTime>)dataRow["LastDateFoundByMethod"];
			entity.AcceptChanges();
		}
		#endregion
		
		#region DeepLoad Methods
		/// <summary>
		/// Deep Loads the <see cref="IDeep"/> object.
		/// </summary>
		/// <param name="entity"><see cref="Obrefen.CWW.DiscoveryDb.Entities.DiscoveredBy"/> object.</param>
		/// <param name="deep">Composite Properties are deep loaded if this parameter is true.</param>
		/// <param name="deepLoadType">Deep Load Type</param>
		/// <param name="childTypes">Type of child property to exclude or include while deep loading</param>
		/// <param name="innerList">Collection of all Nested Types to Deep Load</param>
		internal override void DeepLoad(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.DiscoveredBy entity, bool deep, DeepLoadType deepLoadType, Type[] childTypes, DeepSession innerList)
		{
			if (entity == null)
				return;
			
			#region DeviceDataPKSource
			// A source is loaded only when the property is still null, so an already attached
			// parent is never replaced.
			if (CanDeepLoad(entity, "DiscoveryData|DeviceDataPKSource", deepLoadType, innerList) 
				&& entity.DeviceDataPKSource == null)
			{
				object[] pkItems = new object[1];
				pkItems[0] = entity.DeviceDataPK;
				// An entity already tracked under the same key is reused before the database is
				// queried. This avoids a second round trip and keeps one instance per key.
				Obrefen.CWW.DiscoveryDb.Entities.DiscoveryData tmpEntity = EntityManager.LocateEntity<Obrefen.CWW.DiscoveryDb.Entities.DiscoveryData>(EntityLocator.ConstructKeyFromPkItems(typeof(Obrefen.CWW.DiscoveryDb.Entities.DiscoveryData), pkItems), DataRepository.Provider.EnableEntityTracking);
				if (tmpEntity != null)
				{
					entity.DeviceDataPKSource = tmpEntity;
				}
				else
				{
					// This can leave the property null when no row has that key. The deep load
					// below is then skipped.
					entity.DeviceDataPKSource = DataRepository.DiscoveryDataProvider.GetByPrimKey(transactionManager, entity.DeviceDataPK);
				}
                if (deep && entity.DeviceDataPKSource != null)
				{
					// SkipChildren is set only for the nested load and is reset afterwards,
					// because the same session object is passed on to the next source.
					innerList.SkipChildren = true;
					DataRepository.DiscoveryDataProvider.DeepLoad(transactionManager, entity.DeviceDataPKSource, deep, deepLoadType, childTypes, innerList);
					innerList.SkipChildren = false;
				}
			}
			#endregion 
			
			#region MethodPKSource
			if (CanDeepLoad(entity, "MethodSettings|MethodPKSource", deepLoadType, innerList) 
				&& entity.MethodPKSource == null)
			{
				object[] pkItems = new object[1];
				pkItems[0] = entity.MethodPK;
				Obrefen.CWW.DiscoveryDb.Entities.MethodSettings tmpEntity = EntityManager.LocateEntity<Obrefen.CWW.DiscoveryDb.Entities.MethodSettings>(EntityLocator.ConstructKeyFromPkItems(typeof(Obrefen.CWW.DiscoveryDb.Entities.MethodSettings), pkItems), DataRepository.Provider.EnableEntityTracking);
				if (tmpEntity != null)
				{
					entity.MethodPKSource = tmpEntity;
				}
				else
				{
					entity.MethodPKSource = DataRepository.MethodSettingsProvider.GetByPrimKey(transactionManager, entity.MethodPK);
				}
                if (deep && entity.MethodPKSource != null)
				{
					innerList.SkipChildren = true;
					DataRepository.MethodSettingsProvider.DeepLoad(transactionManager, entity.MethodPKSource, deep, deepLoadType, childTypes, innerList);
					innerList.SkipChildren = false;
				}
			}
			#endregion 
						
			//Fire deep load method
			Dictionary<string, KeyValuePair<Delegate, object>> delegateList = new Dictionary<string, KeyValuePair<Delegate, object>>();
			foreach(KeyValuePair<Delegate, object> pair in delegateList.Values)
				pair.Key.DynamicInvoke((object[])pair.Value);
		}
		#endregion

		#region DeepSave Methods

		/// <summary>
		/// Deep Save the entire object graph of the Obrefen.CWW.DiscoveryDb.Entities.DiscoveredBy object<br/>
		/// with an option to controll the deep save behaviour using <see cref="DeepSaveType">DeepSaveType</see> Enum
		/// </summary>
		/// <param name="entity">Obrefen.CWW.DiscoveryDb.Entities.DiscoveredBy object</param>
		/// <returns>Success Flag</returns>
		internal override bool DeepSave(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.DiscoveredBy entity, DeepSaveType deepSaveType, Type[] childTypes, DeepSession innerList)
		{
			// A null entity returns false without saving any parent.
			if (entity == null)
				return false;

			#region DeviceDataPKSource
			// Parent records are saved before the root so that their primary keys, which may be
			// assigned on save, are copied into this entity's foreign keys. Moving the root save
			// earlier would store stale DeviceDataPK or MethodPK values.
			if (CanDeepSave(entity, "DiscoveryData|DeviceDataPKSource", deepSaveType, innerList) 
				&& entity.DeviceDataPKSource != null)
			{
				DataRepository.DiscoveryDataProvider.Save(transactionManager, entity.DeviceDataPKSource);
				// Overwrites the foreign key with the saved parent's key. This keeps the link
				// consistent even if DeviceDataPK was changed directly.
				entity.DeviceDataPK = entity.DeviceDataPKSource.PrimKey;
			}
			#endregion 
			
			#region MethodPKSource
			if (CanDeepSave(entity, "MethodSettings|MethodPKSource", deepSaveType, innerList) 
				&& entity.MethodPKSource != null)
			{
				DataRepository.MethodSettingsProvider.Save(transactionManager, entity.MethodPKSource);
				entity.MethodPK = entity.MethodPKSource.PrimKey;
			}
			#endregion 
			
			#region Save Root Entity through Provider
			// The root is saved through this provider's own Save with the same transaction manager
			// as the parents, so all of them share one transaction when a manager is given.
			Save(transactionManager, entity);
			#endregion 
			
			//Fire Deep Save method
			Dictionary<Delegate, object> delegateList = new Dictionary<Delegate, object>();
			foreach(KeyValuePair<Delegate, object> pair in delegateList)
				pair.Key.DynamicInvoke((object[])pair.Value);
			// The method returns true once the saves have run. It does not report the results of
			// the Save calls.
			return true;
		}
		#endregion
	} // end class
} // end namespace
