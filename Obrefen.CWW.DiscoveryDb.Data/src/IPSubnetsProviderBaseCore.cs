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
	/// <summary>
	/// This class is the base class for any <see cref="IPSubnetsProviderBase"/> implementation.
	/// It exposes predefined Data Methods (Select, Insert, Update and Delete), which insulate 
	/// the database specific code away from the upper layers of the application. 
	/// </summary>
	/// <remarks>
	/// Do not use this class directly but derive from it instead.
	/// You can optionally use the <see cref="IPSubnetsProviderBase"/> class
	/// which has some additional overloads that might be useful in your specific scenario.
	/// </remarks>
	#region class IPSubnetsProviderBaseCore

	public abstract class IPSubnetsProviderBaseCore : EntityProviderBase<Obrefen.CWW.DiscoveryDb.Entities.IPSubnets, Obrefen.CWW.DiscoveryDb.Entities.IPSubnetsKey>
	{		
		#region Delete Methods

		/// <summary>
		/// Deletes a row from the DataSource.		
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="primKey">. Primary Key.</param>
		/// <remarks>Deletes based on the primary key(s).</remarks>
		/// <returns>Returns true if operation suceeded.</returns>	
		public abstract bool Delete(TransactionManager transactionManager, System.Int32 primKey);
				
		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.IPSubnetsKey key)
		{
			// Unwraps the key object into its single PrimKey column.
			return Delete(transactionManager, key.PrimKey);
		} 
		
		/// <summary>
		/// Deletes a row from the DataSource.				
		/// </summary>
		/// <param name="primKey">. Primary Key.</param>
		/// <remarks>Deletes based on the primary key(s).</remarks>
		/// <returns>Returns true if operation suceeded.</returns>	
		public bool Delete(System.Int32 primKey)
		{
			// A null transaction manager means the delete runs outside any caller transaction.
			return Delete(null, primKey);
		}				
				
		#endregion
		
		#region Get By Foreign Key Functions
		
		#endregion
		
		#region Get By Index Functions
		
		#endregion
		
		#region Get Methods

		#region GetByPrimKey

		/// <summary>
		/// Gets rows from the datasource based on the primary key(s) PK_tblIPSubnets index.		
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="primKey">. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <remarks>Gets rows based on the primary key(s).</remarks>
		/// <returns>Returns an instance of the Entity class.</returns>	
		public abstract Obrefen.CWW.DiscoveryDb.Entities.IPSubnets GetByPrimKey(TransactionManager transactionManager, System.Int32 primKey, int start, int pageLength, out int count);
		
		/// <summary>
		/// Gets a row from the DataSource based on its <see cref="Obrefen.CWW.DiscoveryDb.Entities.IPSubnetsKey"/>.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to retrieve.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public override Obrefen.CWW.DiscoveryDb.Entities.IPSubnets Get(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.IPSubnetsKey key, int start, int pageLength)
		{
			// The paging arguments are passed through unchanged.
			return GetByPrimKey(transactionManager, key.PrimKey, start, pageLength);
		}			
		
		/// <summary>
		/// Gets rows from the datasource based on the primary key(s) PK_tblIPSubnets index.			
		/// </summary>
		/// <param name="primKey">. Primary Key.</param>
		/// <remarks>Gets rows based on the primary key(s).</remarks>
		/// <returns>Returns an instance of the Entity class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.IPSubnets GetByPrimKey(System.Int32 primKey)
		{
			int count = -1;
			// Start 0 with int.MaxValue as page length means no paging limit. The row count is
			// discarded.
			return GetByPrimKey(null,primKey, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// Gets rows from the datasource based on the primary key(s) PK_tblIPSubnets index.
		/// </summary>
		/// <param name="primKey">. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks>Gets rows based on the primary key(s).</remarks>
		/// <returns>Returns an instance of the Entity class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.IPSubnets GetByPrimKey(System.Int32 primKey, int start, int pageLength)
		{
			int count = -1;
			// The total count is not returned through this overload.
			return GetByPrimKey(null, primKey, start, pageLength, out count);
		}
				
		/// <summary>
		/// Gets rows from the datasource based on the primary key(s) PK_tblIPSubnets index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="primKey">. Primary Key.</param>
		/// <remarks>Gets rows based on the primary key(s).</remarks>
		/// <returns>Returns an instance of the Entity class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.IPSubnets GetByPrimKey(TransactionManager transactionManager, System.Int32 primKey)
		{
			int count = -1;
			// Runs inside the given transaction, with no paging limit.
			return GetByPrimKey(transactionManager, primKey, 0, int.MaxValue, out count);
		}

		/// <summary>
		/// Gets rows from the datasource based on the primary key(s) PK_tblIPSubnets index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="primKey">. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks>Gets rows based on the primary key(s).</remarks>
		/// <returns>Returns an instance of the Entity class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.IPSubnets GetByPrimKey(TransactionManager transactionManager, System.Int32 primKey, int start, int pageLength)
		{
			int count = -1;
			return GetByPrimKey(transactionManager, primKey, start, pageLength, out count);
		}
		
		/// <summary>
		/// Gets rows from the datasource based on the primary key(s) PK_tblIPSubnets index.
		/// </summary>
		/// <param name="primKey">. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <remarks>Gets rows based on the primary key(s).</remarks>
		/// <returns>Returns an instance of the Entity class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.IPSubnets GetByPrimKey(System.Int32 primKey, int start, int pageLength, out int count)
		{
			return GetByPrimKey(null, primKey, start, pageLength, out count);
		}
		
		#endregion
		
		#endregion
		
		#region Find Methods
		
		#endregion
		
		#region Fill Methods
		
		/// <summary>
		/// Fill a TList&lt;IPSubnets&gt; From a pre-opened SqlDataReader
		/// </summary>
		/// <param name="reader">The <see cref="IDataReader"/> object to read from.</param>
		/// <param name="rows">TList instance to fill.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to read</param>
		/// <returns>A <see cref="TList&lt;IPSubnets&gt;"/> instance.</returns>
		public static TList<IPSubnets> Fill(IDataReader reader, TList<IPSubnets> rows, int start, int pageLength)
		{
			// advance to the starting row
			for (int i = 0; i < start; i++)
			{
				// Skipping consumes rows from the forward-only reader. If fewer than start rows
				// exist, the list is returned unchanged. For example, start 10 on a 7-row result
				// adds nothing.
				if (!reader.Read())
				{
					return rows; // not enough rows, just return
				}
			}
			
			// Reads at most pageLength rows after the skipped ones. For example, start 10 and
			// pageLength 5 take rows 10 to 14 (zero-based), or fewer if the reader runs out. A
			// pageLength of 0 adds nothing.
			for (int i = 0; i < pageLength; i++)
			{
				if (!reader.Read())
				{
					break; // we are done
				}
				
				string key = null;
				IPSubnets c = null;
				// With the entity factory, instances are shared through EntityManager under a key
				// such as "IPSubnets|42" for PrimKey 42. Rows with the same PrimKey resolve to the
				// same object. A null PrimKey column produces the key "IPSubnets|0".
				if (DataRepository.Provider.UseEntityFactory)
				{
					key = new System.Text.StringBuilder("IPSubnets")
					.Append("|").Append((reader.IsDBNull(reader.GetOrdinal("PrimKey"))) ? 0 : (System.Int32)reader["PrimKey"]).ToString();
					c = EntityManager.LocateOrCreate<IPSubnets>(
					key.ToString(), 
					"IPSubnets", 
					DataRepository.Provider.EntityCreationalFactoryType, 
					DataRepository.Provider.EnableEntityTracking);
				}
				else
				{
					// Without the factory, every row gets a fresh instance, and the tracking key
					// below stays null.
					c = new IPSubnets();
				}
				
				// Columns are copied only when overwriting cannot lose pending edits. That covers
				// tracking off, a newly added entity, PreserveChanges on an unchanged entity, and
				// DiscardChanges on an unchanged or changed entity. Any other state keeps its
				// in-memory values, but the instance is still added to rows.
				if (!DataRepository.Provider.EnableEntityTracking ||
					c.EntityState == EntityState.Added ||
					(DataRepository.Provider.EnableEntityTracking &&
					DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged) ||
					(DataRepository.Provider.EnableEntityTracking &&
					DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.DiscardChanges &&
					(c.EntityState == EntityState.Unchanged || c.EntityState == EntityState.Changed))
					)
				{
					// Events are suppressed while the columns are assigned, so the load does not
					// raise change notifications. They are switched back on only after
					// AcceptChanges.
					c.SuppressEntityEvents = true;
					// These direct casts require every listed column to be present and non-null
					// with the matching CLR type. A DBNull value throws InvalidCastException.
					c.PrimKey = (System.Int32)reader["PrimKey"];
					c.AddressInt = (System.Int64)reader["AddressInt"];
					c.Address = (System.String)reader["Address"];
					c.Mask = (System.String)reader["Mask"];
					c.Hopcount = (System.Int32)reader["Hopcount"];
					c.EntityTrackingKey = key;
					// Marks the freshly loaded values as the unchanged baseline, so the entity
					// does not look modified after a load.
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}
				// The instance is added even when the state check skipped the copy. A located
				// entity therefore appears with its existing values.
				rows.Add(c);
			}
			return rows;
		}
		
		/// <summary>
		/// Refreshes the <see cref="IPSubnets"/> object from the <see cref="IDataReader"/>.
		/// </summary>        
		/// <param name="reader">The <see cref="IDataReader"/> object to read from.</param>
		/// <param name="entity">The <see cref="IPSubnets"/> object to refresh.</param>
		public static void RefreshEntity(IDataReader reader, IPSubnets entity)
		{
			// Reads only the next row. If the reader has no row, the entity is left exactly as it
			// was.
			if (!reader.Read()) return;
			
			entity.PrimKey = (System.Int32)reader["PrimKey"];
			entity.AddressInt = (System.Int64)reader["AddressInt"];
			entity.Address = (System.String)reader["Address"];
			entity.Mask = (System.String)reader["Mask"];
			entity.Hopcount = (System.Int32)reader["Hopcount"];
			// The refreshed values become the unchanged baseline.
			entity.AcceptChanges();
		}
		
		/// <summary>
		/// Refreshes the <see cref="IPSubnets"/> object from the <see cref="DataSet"/>.
		/// </summary>        
		/// <param name="dataSet">The <see cref="DataSet"/> instance to read from.</param>
		/// <param name="entity">The <see cref="IPSubnets"/> object to refresh.</param>
		public static void RefreshEntity(DataSet dataSet, IPSubnets entity)
		{
			// Only the first row of the first table is used. An empty DataSet or empty table
			// throws instead of returning.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			entity.PrimKey = (System.Int32)dataRow["PrimKey"];
			entity.AddressInt = (System.Int64)dataRow["AddressInt"];
			entity.Address = (System.String)dataRow["Address"];
			entity.Mask = (System.String)dataRow["Mask"];
			entity.Hopcount = (System.Int32)dataRow["Hopcount"];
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
		/// <param name="entity"><see cref="Obrefen.CWW.DiscoveryDb.Entities.IPSubnets"/> object.</param>
		/// <param name="deep">Boolean. True = Deep Load the object. False = Shallow load the object.</param>
		/// <param name="deepLoadType">The <see cref="DeepLoadType"/> method to use.</param>
		/// <param name="childTypes">
		/// <see cref="System.Type"/> Array of Property Types to either Excluded or Included.
		/// </param>
		/// <param name="innerList">
		/// A Hashtable of child Property Types that allows for correctly setting the DeepLoaded or DeepSaved properties.
		/// </param>
		internal override void DeepLoad(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.IPSubnets entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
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
		/// <param name="entity"><see cref="Obrefen.CWW.DiscoveryDb.Entities.IPSubnets"/> object.</param>
		/// <param name="deepSaveType">The <see cref="DeepSaveType"/> method to use.</param>
		/// <param name="childTypes">
		/// <see cref="System.Type"/> Array of Property Types to either Excluded or Included.
		/// </param>
		/// <param name="innerList">
		/// A Hashtable of child Property Types that allows for correctly setting the DeepLoaded or DeepSaved properties.
		/// </param>
		internal override bool DeepSave(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.IPSubnets entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity reports false, and nothing is saved.
			if (entity == null)
				return false;
			
			// The entity itself is saved first, using the caller's transaction manager, before the
			// collected child actions run.
			Save(transactionManager, entity);

			System.Collections.Generic.Dictionary<string, KeyValuePair<System.Delegate, object>> innerList2 = new System.Collections.Generic.Dictionary<string, KeyValuePair<System.Delegate, object>>();
			
			foreach( KeyValuePair<System.Delegate, object> pair in innerList2.Values )
				pair.Key.DynamicInvoke(pair.Value);
			// True means the entity reached Save. It says nothing about how many rows Save
			// affected.
			return true;
		}
		#endregion
	} // End Class
	
	#endregion
} // End Namespace
