#region Using Directives

using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Security.Cryptography;
using DateTime = System.DateTime;

using Obrefen.CWW.DiscoveryDb.Data.Bases;

using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;

#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="TrapSubscribersProviderBase"/> implementation.
	/// It exposes methods to retreive (select)/persist (deep save) <see cref="TList{TrapSubscribers}"/> data from the data source that
	/// depends on the implementation of the abstract methods <see cref="SelectCore"/> and <see cref="SaveCore"/>.
	///</summary>
	public abstract class TrapSubscribersProviderBaseCore : EntityProviderBase<Obrefen.CWW.DiscoveryDb.Entities.TrapSubscribers, Obrefen.CWW.DiscoveryDb.Entities.TrapSubscribersKey>
	{			
		#region Delete Methods

		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.TrapSubscribersKey key)
		{
			// The composite key is reduced to its single ID column.
			return Delete(transactionManager, key.TrapSubscribersID);
		}
		
		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="trapSubscribersID">Key passed to Delete. Nullable.</param> 
		/// <returns>Returns true if operation suceeded.</returns>
		public bool Delete(int trapSubscribersID)
		{
			return Delete(null, trapSubscribersID);
		}
		
		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="trapSubscribersID">Key passed to Delete. Nullable.</param> 
		/// <returns>Returns true if operation suceeded.</returns>
		public abstract bool Delete(TransactionManager transactionManager, int trapSubscribersID);

		#endregion
		
		#region Get By Index Functions
			
		#region GetByDiscoveryDataID
			
		/// <summary>
		/// 	Gets rows from the datasource based on the DiscoveryDataID column.
		/// </summary>
		/// <param name="discoveryDataID"></param>
		/// <returns>Returns zero (0) or more <see cref="Entities.TList&lt;TrapSubscribers&gt;"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.TrapSubscribers> GetByDiscoveryDataID(int discoveryDataID)
		{
			// The total count is not needed here. With start 0 and pageLength int.MaxValue, every
			// matching row is returned.
			int count = -1;
			return GetByDiscoveryDataID(discoveryDataID, 0, int.MaxValue, out count);
		}
			
		/// <summary>
		/// 	Gets rows from the datasource based on the DiscoveryDataID column.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="discoveryDataID"></param>
		/// <returns>Returns zero (0) or more <see cref="Entities.TList&lt;TrapSubscribers&gt;"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.TrapSubscribers> GetByDiscoveryDataID(TransactionManager transactionManager, int discoveryDataID)
		{
			int count = -1;
			return GetByDiscoveryDataID(transactionManager, discoveryDataID, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the DiscoveryDataID column.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="discoveryDataID"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns zero (0) or more <see cref="Entities.TList&lt;TrapSubscribers&gt;"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.TrapSubscribers> GetByDiscoveryDataID(TransactionManager transactionManager, int discoveryDataID, int start, int pageLength)
		{
			int count = -1;
			return GetByDiscoveryDataID(transactionManager, discoveryDataID, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the DiscoveryDataID column.
		/// </summary>
		/// <param name="discoveryDataID"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns zero (0) or more <see cref="Entities.TList&lt;TrapSubscribers&gt;"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.TrapSubscribers> GetByDiscoveryDataID(int discoveryDataID, int start, int pageLength)
		{
			int count = -1;
			return GetByDiscoveryDataID(null, discoveryDataID, start, pageLength, out count);
		}
				
		/// <summary>
		/// 	Gets rows from the datasource based on the DiscoveryDataID column.
		/// </summary>
		/// <param name="discoveryDataID"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns zero (0) or more <see cref="Entities.TList&lt;TrapSubscribers&gt;"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.TrapSubscribers> GetByDiscoveryDataID(int discoveryDataID, int start, int pageLength, out int count)
		{
			return GetByDiscoveryDataID(null, discoveryDataID, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the DiscoveryDataID column.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="discoveryDataID"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns zero (0) or more <see cref="Entities.TList&lt;TrapSubscribers&gt;"/> class.</returns>
		public abstract Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.TrapSubscribers> GetByDiscoveryDataID(TransactionManager transactionManager, int discoveryDataID, int start, int pageLength, out int count);
		
		#endregion
		
		#region GetByProtocolTypeEnumID
			
		/// <summary>
		/// 	Gets rows from the datasource based on the ProtocolTypeEnumID column.
		/// </summary>
		/// <param name="protocolTypeEnumID"></param>
		/// <returns>Returns zero (0) or more <see cref="Entities.TList&lt;TrapSubscribers&gt;"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.TrapSubscribers> GetByProtocolTypeEnumID(int protocolTypeEnumID)
		{
			int count = -1;
			return GetByProtocolTypeEnumID(protocolTypeEnumID, 0, int.MaxValue, out count);
		}
			
		/// <summary>
		/// 	Gets rows from the datasource based on the ProtocolTypeEnumID column.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="protocolTypeEnumID"></param>
		/// <returns>Returns zero (0) or more <see cref="Entities.TList&lt;TrapSubscribers&gt;"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.TrapSubscribers> GetByProtocolTypeEnumID(TransactionManager transactionManager, int protocolTypeEnumID)
		{
			int count = -1;
			return GetByProtocolTypeEnumID(transactionManager, protocolTypeEnumID, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the ProtocolTypeEnumID column.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="protocolTypeEnumID"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns zero (0) or more <see cref="Entities.TList&lt;TrapSubscribers&gt;"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.TrapSubscribers> GetByProtocolTypeEnumID(TransactionManager transactionManager, int protocolTypeEnumID, int start, int pageLength)
		{
			int count = -1;
			return GetByProtocolTypeEnumID(transactionManager, protocolTypeEnumID, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the ProtocolTypeEnumID column.
		/// </summary>
		/// <param name="protocolTypeEnumID"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns zero (0) or more <see cref="Entities.TList&lt;TrapSubscribers&gt;"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.TrapSubscribers> GetByProtocolTypeEnumID(int protocolTypeEnumID, int start, int pageLength)
		{
			int count = -1;
			return GetByProtocolTypeEnumID(null, protocolTypeEnumID, start, pageLength, out count);
		}
				
		/// <summary>
		/// 	Gets rows from the datasource based on the ProtocolTypeEnumID column.
		/// </summary>
		/// <param name="protocolTypeEnumID"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns zero (0) or more <see cref="Entities.TList&lt;TrapSubscribers&gt;"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.TrapSubscribers> GetByProtocolTypeEnumID(int protocolTypeEnumID, int start, int pageLength, out int count)
		{
			return GetByProtocolTypeEnumID(null, protocolTypeEnumID, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the ProtocolTypeEnumID column.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="protocolTypeEnumID"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns zero (0) or more <see cref="Entities.TList&lt;TrapSubscribers&gt;"/> class.</returns>
		public abstract Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.TrapSubscribers> GetByProtocolTypeEnumID(TransactionManager transactionManager, int protocolTypeEnumID, int start, int pageLength, out int count);
		
		#endregion
		
		#endregion
		
		#region Get By Foreign Key Functions
		#endregion
		
		#region Get By Index Functions
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to retrieve.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of <see cref="Entities.TrapSubscribers"/>.</returns>
		public override Obrefen.CWW.DiscoveryDb.Entities.TrapSubscribers Get(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.TrapSubscribersKey key, int start, int pageLength)
		{
			// The get-by-key call delegates to the primary-key lookup with the same paging values.
			return GetByTrapSubscribersID(transactionManager, key.TrapSubscribersID, start, pageLength);
		}
			
		#region GetByTrapSubscribersID
			
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="trapSubscribersID"></param>
		/// <returns>Returns an instance of <see cref="Entities.TrapSubscribers"/>.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TrapSubscribers GetByTrapSubscribersID(int trapSubscribersID)
		{
			// Passing a null transaction manager runs the query outside any caller transaction.
			int count = -1;
			return GetByTrapSubscribersID(null, trapSubscribersID, 0, int.MaxValue, out count);
		}

		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="trapSubscribersID"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of <see cref="Entities.TrapSubscribers"/>.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TrapSubscribers GetByTrapSubscribersID(int trapSubscribersID, int start, int pageLength)
		{
			int count = -1;
			return GetByTrapSubscribersID(null, trapSubscribersID, start, pageLength, out count);
		}

		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="trapSubscribersID"></param>
		/// <returns>Returns an instance of <see cref="Entities.TrapSubscribers"/>.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TrapSubscribers GetByTrapSubscribersID(TransactionManager transactionManager, int trapSubscribersID)
		{
			int count = -1;
			return GetByTrapSubscribersID(transactionManager, trapSubscribersID, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="trapSubscribersID"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of <see cref="Entities.TrapSubscribers"/>.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TrapSubscribers GetByTrapSubscribersID(TransactionManager transactionManager, int trapSubscribersID, int start, int pageLength)
		{
			int count = -1;
			return GetByTrapSubscribersID(transactionManager, trapSubscribersID, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="trapSubscribersID"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns an instance of <see cref="Entities.TrapSubscribers"/>.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TrapSubscribers GetByTrapSubscribersID(int trapSubscribersID, int start, int pageLength, out int count)
		{
			return GetByTrapSubscribersID(null, trapSubscribersID, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="trapSubscribersID"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns an instance of <see cref="Entities.TrapSubscribers"/>.</returns>
		public abstract Obrefen.CWW.DiscoveryDb.Entities.TrapSubscribers GetByTrapSubscribersID(TransactionManager transactionManager, int trapSubscribersID, int start, int pageLength, out int count);
		
		#endregion
		
		#endregion
		
		#region Get Paged
		#endregion	
		#region Get Many To Many Methods
		
		#endregion	
		
		#region Fill Methods
		
		/// <summary>
		/// Fill a TList&lt;TrapSubscribers&gt; From a src TList&lt;TrapSubscribers&gt; and reader
		/// </summary>
		/// <param name="reader"></param>
		/// <param name="rows"></param>
		/// <param name="start"></param>
		/// <param name="pageLength"></param>
		/// <returns></returns>
		public static TList<TrapSubscribers> Fill(IDataReader reader, TList<TrapSubscribers> rows, int start, int pageLength)
		{
			// skip the results that are before the start row
			for (int i = 0; i < start; i++)
			{
				// A result set shorter than start yields no rows at all, and the list is returned
				// unchanged.
				if (!reader.Read())
				{
					return rows;
				}
			}
			
			// retrieve only the needed rows
			for (int i = 0; i < pageLength; i++)
			{
				// Running out of rows before pageLength just ends the page early. pageLength of
				// int.MaxValue therefore means "read to the end".
				if (!reader.Read())
				{
					break;
				}

                // create the key
                string key = null;

// Only the entity factory path needs a tracking key, so with the factory off the key stays null
// and is copied onto the entity as null. The key is the type name, a pipe and the ID, so ID 42
// gives "TrapSubscribers|42".
if (DataRepository.Provider.UseEntityFactory)
{
        // Both branches build the same key. When TrapSubscribersID is null, the key falls back to
        // ID 0 and gives "TrapSubscribers|0".
        if (reader.IsDBNull(reader.GetOrdinal("TrapSubscribersID")))
            key = new System.Text.StringBuilder("TrapSubscribers").Append("|").Append((reader.IsDBNull(reader.GetOrdinal("TrapSubscribersID"))) ? (int)0 : (System.Int32)reader["TrapSubscribersID"]).ToString();
        else
            key = new System.Text.StringBuilder("TrapSubscribers").Append("|").Append((System.Int32)reader["TrapSubscribersID"]).ToString();
}

                TrapSubscribers c = null;
if (DataRepository.Provider.UseEntityFactory)
{
                 // With tracking on, this can return an entity already held in memory for the same
                 // key, so two reads of one row share one object.
                 c = EntityManager.LocateOrCreate<TrapSubscribers>(
                 key.ToString(), // EntityTrackingKey
                 "TrapSubscribers",  //Creational Type
                 DataRepository.Provider.EntityCreationalFactoryType, // Factory used to create entity
                 DataRepository.Provider.EnableEntityTracking); // Track this entity?
}
else
{
                 c = new TrapSubscribers();
}
                // Reader values are copied only when that will not overwrite local edits under the
                // current load policy. If tracking is off, or the entity is newly added, the
                // values are always copied. PreserveChanges copies only into an Unchanged entity.
                // DiscardChanges also copies into a Changed one. An entity that is skipped keeps
                // its in-memory values, but it is still added to the result.
                if (!DataRepository.Provider.EnableEntityTracking || 
                    c.EntityState == EntityState.Added || 
                    (DataRepository.Provider.EnableEntityTracking && 
                    ((DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged) ||
                    (DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.DiscardChanges && (c.EntityState == EntityState.Unchanged || c.EntityState == EntityState.Changed)))))
                {
					// Events are suppressed so that setting each property does not raise change
					// notifications while the row is loaded.
					c.SuppressEntityEvents = true;
					// The non-nullable columns are cast directly, so a DBNull there throws
					// InvalidCastException. Only Community and TypeFlag are checked for null.
					c.TrapSubscribersID = (System.Int32)reader["TrapSubscribersID"];
					c.DiscoveryDataID = (System.Int32)reader["DiscoveryDataID"];
					c.Address = (System.String)reader["Address"];
					c.PortNumber = (System.Int32)reader["PortNumber"];
					c.ProtocolTypeEnumID = (System.Int32)reader["ProtocolTypeEnumID"];
					c.Community = (reader.IsDBNull(reader.GetOrdinal("Community")))?null:(System.String)reader["Community"];
					c.TypeFlag = (reader.IsDBNull(reader.GetOrdinal("TypeFlag")))?null:(System.Int32?)reader["TypeFlag"];
					c.EntityTrackingKey = key;
					// AcceptChanges marks the freshly loaded values as the unchanged baseline, so
					// the entity does not look edited right after a read.
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
                }
				// Rows are appended to the caller's list, so any existing items in it are kept.
				rows.Add(c);
			}
			
			return rows;
		}				
		#endregion

		#region RefreshEntity

		/// <summary>
		/// Refreshes the <see cref="TrapSubscribers"/> object from a pre-existing IDataReader.
		/// </summary>
		/// <param name="reader">An <see cref="SqlDataReader"/> object that is positioned on the row corresponding to the <see cref="TrapSubscribers"/> object to refresh.</param>
		/// <param name="entity">The <see cref="TrapSubscribers"/> object to refresh.</param>
		public static void RefreshEntity(IDataReader reader, TrapSubscribers entity)
		{
			// The reader is advanced here, so the caller must pass it before its first row. If
			// there is no row, the entity is left untouched.
			if (!reader.Read()) return;

			entity.TrapSubscribersID = (System.Int32)reader["TrapSubscribersID"];
			entity.DiscoveryDataID = (System.Int32)reader["DiscoveryDataID"];
			entity.Address = (System.String)reader["Address"];
			entity.PortNumber = (System.Int32)reader["PortNumber"];
			entity.ProtocolTypeEnumID = (System.Int32)reader["ProtocolTypeEnumID"];
			entity.Community = (reader.IsDBNull(reader.GetOrdinal("Community")))?null:(System.String)reader["Community"];
			entity.TypeFlag = (reader.IsDBNull(reader.GetOrdinal("TypeFlag")))?null:(System.Int32?)reader["TypeFlag"];
			entity.AcceptChanges();
		}
		
		/// <summary>
		/// Refreshes the <see cref="TrapSubscribers"/> object from the <see cref="DataSet"/>.
		/// </summary>
		/// <param name="dataSet"> The <see cref="DataSet"/> object to refresh.</param>
		/// <param name="entity">The <see cref="TrapSubscribers"/> object.</param>
		public static void RefreshEntity(DataSet dataSet, TrapSubscribers entity)
		{
			// Only the first row of the first table is used. An empty table throws here instead of
			// leaving the entity as it was.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			entity.TrapSubscribersID = (System.Int32)dataRow["TrapSubscribersID"];
			entity.DiscoveryDataID = (System.Int32)dataRow["DiscoveryDataID"];
			entity.Address = (System.String)dataRow["Address"];
			entity.PortNumber = (System.Int32)dataRow["PortNumber"];
			entity.ProtocolTypeEnumID = (System.Int32)dataRow["ProtocolTypeEnumID"];
			// In a DataRow, nulls appear as DBNull.Value, so the nullable columns are checked with
			// Convert.IsDBNull.
			entity.Community = Convert.IsDBNull(dataRow["Community"]) ? null : (System.String)dataRow["Community"];
			entity.TypeFlag = Convert.IsDBNull(dataRow["TypeFlag"]) ? null : (System.Int32?)dataRow["TypeFlag"];
			entity.AcceptChanges();
		}
		#endregion
		
		#region DeepLoad Methods

		/// <summary>
		/// Deep Loads the <see cref="TrapSubscribers"/> object with criteria based on the child 
		/// Property collections only Load the properties marked as "Deep".
		/// This completely overwrites and reloads all property and collection values.
		/// </summary>
		/// <remarks>
		/// <para>
		/// Use this method to Load all the properties <see cref="TrapSubscribers"/> object and collections marked with "Deep"
		/// It will completely overwrite any property/collection values currently on this object.
		/// This is equivalent to calling the LoadProperties method on each of the deep properties in this <see cref="TrapSubscribers"/>
		/// object and the LoadCollection method on each of the deep collections.
		/// </para>
		/// <para>
		/// Multiple calls to Deep Load is not supported (i.e. Deep Loading a second time with a different Depth 
		/// or DeepLoadType. For that behavior you should use <see cref="EntityLocator"/>). 
		/// If a Property is null then it will be loaded regardless of the 
		/// DeepLoadType, however if the Property is not-null and the DeepLoadType is "ExcludeChildren"
		/// the Property will be disposed and set to a null value.</para>
		/// </remarks>
		/// <param name="transactionManager">The <see cref="TransactionManager"/> object for the request. May be null.</param>
		/// <param name="entity"><see cref="TrapSubscribers"/> object which will be deep loaded. If null, nothing is loaded.</param>
		/// <param name="deep">Optional boolean parameter. A value of true will dip down the graph of objects linked through the Property, a value of false
		/// will load only this object and its immediate hasOne and hasMany relationships. The default is set to false.</param>
		/// <exception cref="System.Exception">Sql error or timeout occurred.</exception>
		internal override void DeepLoad(TransactionManager transactionManager, TrapSubscribers entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
            if (entity == null)
                return;

			#region DiscoveryDataIDSource	
			// A reference that is already set is never reloaded here, even when it is stale. Only
			// a null reference is filled in.
			if (CanDeepLoad(entity, "DiscoveryData|DiscoveryDataIDSource", deepLoadType, innerList) 
				&& entity.DiscoveryDataIDSource == null)
			{
				object[] pkItems = new object[1];
				pkItems[0] = entity.DiscoveryDataID;
				// The entity cache is checked first, so an already-loaded DiscoveryData instance
				// is reused instead of being queried again.
				Obrefen.CWW.DiscoveryDb.Entities.DiscoveryData tmpEntity = EntityManager.LocateEntity<Obrefen.CWW.DiscoveryDb.Entities.DiscoveryData>(EntityLocator.ConstructKeyFromPkItems(typeof(Obrefen.CWW.DiscoveryDb.Entities.DiscoveryData), pkItems), DataRepository.Provider.EnableEntityTracking);
				if (tmpEntity != null)
				{
					entity.DiscoveryDataIDSource = tmpEntity;
				}
				else
				{
					// This may return null if no DiscoveryData row matches, and the deep load
					// below is then skipped.
					entity.DiscoveryDataIDSource = DataRepository.DiscoveryDataProvider.GetByPrimKey(transactionManager, entity.DiscoveryDataID);
				}
				
				#region DeepLoad
				
				if (deep && entity.DiscoveryDataIDSource != null)
				{
					// SkipChildren is set only for the nested call and reset afterwards. The reset
					// is not in a finally block, so an exception inside the nested call leaves it
					// set to true.
					innerList.SkipChildren = true;
					DataRepository.DiscoveryDataProvider.DeepLoad(transactionManager, entity.DiscoveryDataIDSource, deep, deepLoadType, childTypes, innerList);
					innerList.SkipChildren = false;
				}
				#endregion 
			}
			#endregion

			#region ProtocolTypeEnumIDSource	
			// This follows the same pattern as DiscoveryDataIDSource. The cache is tried first,
			// then the database, and an existing reference is never replaced.
			if (CanDeepLoad(entity, "ProtocolTypeEnum|ProtocolTypeEnumIDSource", deepLoadType, innerList) 
				&& entity.ProtocolTypeEnumIDSource == null)
			{
				object[] pkItems = new object[1];
				pkItems[0] = entity.ProtocolTypeEnumID;
				Obrefen.CWW.DiscoveryDb.Entities.ProtocolTypeEnum tmpEntity = EntityManager.LocateEntity<Obrefen.CWW.DiscoveryDb.Entities.ProtocolTypeEnum>(EntityLocator.ConstructKeyFromPkItems(typeof(Obrefen.CWW.DiscoveryDb.Entities.ProtocolTypeEnum), pkItems), DataRepository.Provider.EnableEntityTracking);
				if (tmpEntity != null)
				{
					entity.ProtocolTypeEnumIDSource = tmpEntity;
				}
				else
				{
					entity.ProtocolTypeEnumIDSource = DataRepository.ProtocolTypeEnumProvider.GetByProtocolTypeEnumID(transactionManager, entity.ProtocolTypeEnumID);
				}
				
				#region DeepLoad
				
				if (deep && entity.ProtocolTypeEnumIDSource != null)
				{
					innerList.SkipChildren = true;
					DataRepository.ProtocolTypeEnumProvider.DeepLoad(transactionManager, entity.ProtocolTypeEnumIDSource, deep, deepLoadType, childTypes, innerList);
					innerList.SkipChildren = false;
				}
				#endregion 
			}
			#endregion

			//Fire all DeepLoad Items
            Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();
			// The dictionary is created empty just above, so this loop never runs.
			foreach(KeyValuePair<Delegate, object> pair in deepHandles.Values)
			{
				pair.Key.DynamicInvoke((object[])pair.Value);
			}			
		}
		#endregion
		
		#region DeepSave Methods
		
		/// <summary>
		/// Deep Save the entire object graph of the Obrefen.CWW.DiscoveryDb.Entities.TrapSubscribers object with criteria based on the child 
		/// Property collections only Save the <see cref="Obrefen.CWW.DiscoveryDb.Entities.TList&lt;TrapSubscribers&gt;"/> objects marked with "Deep".
		/// </summary>
		/// <remarks>
		/// <para>
		/// Use this method to Save the TrapSubscribers object and all of the child
		/// object types that are specified by the "Deep" attribute in the .config file which will override
		/// any of the table relationships. 
		/// This is equivalent to calling the Save() methods on the nested TList types
		/// that are marked as "Deep". Please be aware that this might spawn a Save call to the database regardless of whether or not
		/// it is changed. A where clause is used in the Update query to determine if the record actually changed 
		/// when we persist back to the database. If it did not change then zero records are updated back.
		/// </para>
		/// </remarks>
		/// <param name="transactionManager">The transaction manager</param>
		/// <param name="entity"><see cref="Obrefen.CWW.DiscoveryDb.Entities.TrapSubscribers"/> instance</param>
		/// <param name="deepSaveType">None or Full both include nested TList types those that are typed as "Deep" will be recursed but those not typed as "Deep" are ignored. If a value is not supplied the value in the config file will be used.</param>
		/// <param name="childTypes">Type "Obrefen.CWW.DiscoveryDb.Entities.TList`1[[Obrefen.CWW.DiscoveryDb.Entities.TrapSubscribers, Obrefen.CWW.DiscoveryDb.Entities, Version=1.0.68.0, Culture=neutral, PublicKeyToken=null]]" to indicate the child objects (based on the "Deep" property)</param>
		/// <param name="innerList">A internal hashtable of objects already traversed</param>
		/// <returns>True if the save succeeded, otherwise an exception is raised.</returns>
		/// <exception cref="System.Exception">Sql Error or timeout has occurred.</exception>
		internal override bool DeepSave(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.TrapSubscribers entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
            if (entity == null)
                return false;

			#region DiscoveryDataIDSource
			// The parent records are saved before the root row, so that their keys exist before
			// the foreign-key columns are written.
			if (CanDeepSave(entity, "DiscoveryData|DiscoveryDataIDSource", deepSaveType, innerList) 
				&& entity.DiscoveryDataIDSource != null)
			{
				DataRepository.DiscoveryDataProvider.Save(transactionManager, entity.DiscoveryDataIDSource);
				// The foreign key is copied back after the save, so a newly inserted DiscoveryData
				// record passes its generated key to this row.
				entity.DiscoveryDataID = entity.DiscoveryDataIDSource.PrimKey;
			}
			#endregion
	
			#region ProtocolTypeEnumIDSource
			if (CanDeepSave(entity, "ProtocolTypeEnum|ProtocolTypeEnumIDSource", deepSaveType, innerList) 
				&& entity.ProtocolTypeEnumIDSource != null)
			{
				DataRepository.ProtocolTypeEnumProvider.Save(transactionManager, entity.ProtocolTypeEnumIDSource);
				// The same applies here: the saved ProtocolTypeEnum ID is copied onto this row
				// before the root save.
				entity.ProtocolTypeEnumID = entity.ProtocolTypeEnumIDSource.ProtocolTypeEnumID;
			}
			#endregion
	
			// Save Root Entity through Provider, if not already saved
			Save(transactionManager, entity);
			
			//Fire all DeepSave Items
            Dictionary<System.Delegate, object> deepHandles = new Dictionary<System.Delegate, object>();
			// This dictionary is also created empty just above, so no delegates are ever invoked.
			foreach(KeyValuePair<Delegate, object> pair in deepHandles)
			{
				pair.Key.DynamicInvoke((object[])pair.Value);
			}
			// This returns true whenever the entity is not null. Failures surface only as
			// exceptions from the Save calls.
			return true;
		}		
		
		#endregion
	} // end class
	
	#region TrapSubscribersFilterBuilder

	/// <summary>
	/// Class that creates a filter for sql queries.
	/// </summary>
	[CLSCompliant(true)]
	public class TrapSubscribersFilterBuilder : SqlFilterBuilder<TrapSubscribersColumn>
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="TrapSubscribersFilterBuilder"/> class.
		/// </summary>
		public TrapSubscribersFilterBuilder() : base() { }

		/// <summary>
		/// Initializes a new instance of the <see cref="TrapSubscribersFilterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">a value indicating if the like search is case Insensitive</param>
		public TrapSubscribersFilterBuilder(bool ignoreCase) : base(ignoreCase) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="TrapSubscribersFilterBuilder"/> class.
		/// </summary>
        /// <param name="ignoreCase">a value indicating if the like search is case Insensitive</param>
		/// <param name="useAnd">a value indicating if the builder should use AND sql condition (OR otherwise)</param>
        public TrapSubscribersFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
		#endregion
	} // end class
	#endregion

	#region TrapSubscribersParameterBuilder

	/// <summary>
	/// Represents the Query Paramater class that is used with the ExecuteFilter methods.
	/// </summary>
	[CLSCompliant(true)]
	public class TrapSubscribersParameterBuilder : ParameterizedSqlFilterBuilder<TrapSubscribersColumn>
	{

        #region Constructors

        /// <summary>
		/// Initializes a new instance of the <see cref="TrapSubscribersParameterBuilder"/> class.
		/// </summary>
		public TrapSubscribersParameterBuilder() : base() { }

		/// <summary>
		/// Initializes a new instance of the <see cref="TrapSubscribersParameterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">a value indicating if the like search is case Insensitive</param>
		public TrapSubscribersParameterBuilder(bool ignoreCase) : base(ignoreCase) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="TrapSubscribersParameterBuilder"/> class.
		/// </summary>
        /// <param name="ignoreCase">a value indicating if the like search is case Insensitive</param>
		/// <param name="useAnd">a value indicating if the builder should use AND sql condition (OR otherwise)</param>
        public TrapSubscribersParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
        #endregion

    } // end class
	#endregion
}
