using System;
using System.Collections.Generic;
using System.Data;
using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{
	/// <summary>
	/// This class is the base class for any <see cref="ProtocolSupportedSysObjectIDs"/> provider implementation.
	/// It exposes predefined Data Access methods (CRUD operations, List Methods, Paging selection).
	/// </summary>
	public abstract class ProtocolSupportedSysObjectIDsProviderBaseCore : EntityProviderBase<ProtocolSupportedSysObjectIDs, ProtocolSupportedSysObjectIDsKey>
	{		
	
	
		///<summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager"><see cref="ITransactionManager"/> object</param>
		/// <param name="primKey">Primary Key.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public abstract bool Delete(TransactionManager transactionManager, int primKey);

		///<summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager"><see cref="ITransactionManager"/> object</param>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, ProtocolSupportedSysObjectIDsKey key)
		{
			// Only the key's PrimKey reaches the delete; any other value the key holds plays no
			// part in picking the row.
			return Delete(transactionManager, key.PrimKey);
		}

		///<summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="primKey">Primary Key.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public bool Delete(int primKey)
		{
			// A null transaction manager lets the concrete provider run the delete outside any
			// caller-supplied transaction.
			return Delete(null, primKey);
		}

		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager"><see cref="ITransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to retrieve.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns><see cref="ProtocolSupportedSysObjectIDs"/> class object.</returns>
		public override ProtocolSupportedSysObjectIDs Get(TransactionManager transactionManager, ProtocolSupportedSysObjectIDsKey key, int start, int pageLength)
		{
			// The key is reduced to its PrimKey, so a Get by key and a GetByPrimKey with the same
			// number always return the same row.
			return GetByPrimKey(transactionManager, key.PrimKey, start, pageLength);
		}
		
		/// <summary>
		/// Returns a <see cref="ProtocolSupportedSysObjectIDs"/> object using the unique index SysObjectIDsKey
		/// </summary>
		/// <param name="sysObjectID">Ex: OID of HP6040 Device  '1.3.6.1.4.1.11.2.3.9.1.3150.3.4.1'</param>
		/// <remarks>This indexer uses a UNIQUE constraint in the database. This is not not necessary her in caching mode.</remarks>
		/// <returns><see cref="ProtocolSupportedSysObjectIDs"/> class object.</returns>
		public ProtocolSupportedSysObjectIDs GetBySysObjectID(string sysObjectID)
		{
			int count = -1;
			// Start 0 with int.MaxValue as page length reads every matching row; the count is
			// discarded, and -1 is only a placeholder until the out call sets it.
			return GetBySysObjectID(null, sysObjectID, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// Returns a <see cref="ProtocolSupportedSysObjectIDs"/> object using the unique index SysObjectIDsKey
		/// </summary>
		/// <param name="sysObjectID">Ex: OID of HP6040 Device  '1.3.6.1.4.1.11.2.3.9.1.3150.3.4.1'</param>
		/// <remarks>This indexer uses a UNIQUE constraint in the database. This is not not necessary her in caching mode.</remarks>
		/// <returns><see cref="ProtocolSupportedSysObjectIDs"/> class object.</returns>
		public ProtocolSupportedSysObjectIDs GetBySysObjectID(string sysObjectID, int start, int pageLength)
		{
			int count = -1;
			// Paging still applies to a lookup on a unique column, so a start of 1 or more skips
			// the single match and can yield no row.
			return GetBySysObjectID(null, sysObjectID, start, pageLength, out count);
		}
		
		/// <summary>
		/// Returns a <see cref="ProtocolSupportedSysObjectIDs"/> object using the unique index SysObjectIDsKey
		/// </summary>
		/// <param name="sysObjectID">Ex: OID of HP6040 Device  '1.3.6.1.4.1.11.2.3.9.1.3150.3.4.1'</param>
		/// <param name="transactionManager"><see cref="ITransactionManager"/> object</param>
		/// <remarks>This indexer uses a UNIQUE constraint in the database. This is not not necessary her in caching mode.</remarks>
		/// <returns><see cref="ProtocolSupportedSysObjectIDs"/> class object.</returns>
		public ProtocolSupportedSysObjectIDs GetBySysObjectID(TransactionManager transactionManager, string sysObjectID)
		{
			int count = -1;
			// Same as the no-transaction overload, but reads through the given transaction so
			// uncommitted changes in it are visible.
			return GetBySysObjectID(transactionManager, sysObjectID, 0, int.MaxValue, out count);		
		}
		
		/// <summary>
		/// Returns a <see cref="ProtocolSupportedSysObjectIDs"/> object using the unique index SysObjectIDsKey
		/// </summary>
		/// <param name="sysObjectID">Ex: OID of HP6040 Device  '1.3.6.1.4.1.11.2.3.9.1.3150.3.4.1'</param>
		/// <param name="transactionManager"><see cref="ITransactionManager"/> object</param>
		/// <remarks>This indexer uses a UNIQUE constraint in the database. This is not not necessary her in caching mode.</remarks>
		/// <returns><see cref="ProtocolSupportedSysObjectIDs"/> class object.</returns>
		public ProtocolSupportedSysObjectIDs GetBySysObjectID(TransactionManager transactionManager, string sysObjectID, int start, int pageLength)
		{
			int count = -1;
			// The count is thrown away here; call the overload with an out count to learn how many
			// rows matched.
			return GetBySysObjectID(transactionManager, sysObjectID, start, pageLength, out count);
		}
						
		/// <summary>
		/// Returns a <see cref="ProtocolSupportedSysObjectIDs"/> object using the unique index SysObjectIDsKey
		/// </summary>
		/// <param name="transactionManager"><see cref="ITransactionManager"/> object</param>
		/// <param name="sysObjectID">Ex: OID of HP6040 Device  '1.3.6.1.4.1.11.2.3.9.1.3150.3.4.1'</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <remarks>This method include paging parameters. That is important for large amount of rows does not
		/// fit in memory and when you want to page them.</remarks>
		/// <remarks>This indexer uses a UNIQUE constraint in the database. This is not not necessary her in caching mode.</remarks>
		/// <returns><see cref="ProtocolSupportedSysObjectIDs"/> class object.</returns>
		public abstract ProtocolSupportedSysObjectIDs GetBySysObjectID(TransactionManager transactionManager, string sysObjectID, int start, int pageLength, out int count);

		/// <summary>
		/// Returns a <see cref="ProtocolSupportedSysObjectIDs"/> object using the unique index SysObjectIDsKey
		/// </summary>
		/// <param name="sysObjectID">Ex: OID of HP6040 Device  '1.3.6.1.4.1.11.2.3.9.1.3150.3.4.1'</param>
		/// <remarks>This indexer uses a UNIQUE constraint in the database. This is not not necessary her in caching mode.</remarks>
		/// <returns><see cref="ProtocolSupportedSysObjectIDs"/> class object.</returns>
		public ProtocolSupportedSysObjectIDs GetBySysObjectID(string sysObjectID, int start, int pageLength, out int count)
		{
			// A null transaction manager makes the lookup run outside any caller transaction.
			return GetBySysObjectID(null, sysObjectID, start, pageLength, out count);
		}
		
		
		
		/// <summary>
		/// 	Gets rows from the datasource based on the unique key PrimaryKey index.
		/// </summary>
		/// <remarks>This indexer uses a API key constraint in the database. This is not not neccessary her in caching mode.</remarks>
		/// <param name="primKey">Primary Key.</param>
		/// <returns><see cref="ProtocolSupportedSysObjectIDs"/> class object.</returns>
		public ProtocolSupportedSysObjectIDs GetByPrimKey(int primKey)
		{
			int count = -1;
			// Reads the whole result with no paging and drops the row count.
			return GetByPrimKey(null,primKey, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the unique key PrimaryKey index.
		/// </summary>
		/// <remarks>This indexer uses a API key constraint in the database. This is not not neccessary her in caching mode.</remarks>
		/// <param name="primKey">Primary Key.</param>
		/// <returns><see cref="ProtocolSupportedSysObjectIDs"/> class object.</returns>
		public ProtocolSupportedSysObjectIDs GetByPrimKey(int primKey, int start, int pageLength)
		{
			int count = -1;
			// Paging on a primary key lookup matters only when start is 0; any later start skips
			// the single row.
			return GetByPrimKey(null, primKey, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the unique key PrimaryKey index.
		/// </summary>
		/// <remarks>This indexer uses a API key constraint in the database. This is not not neccessary her in caching mode.</remarks>
		/// <param name="transactionManager"><see cref="ITransactionManager"/> object.</param>
		/// <param name="primKey">Primary Key.</param>
		/// <returns><see cref="ProtocolSupportedSysObjectIDs"/> class object.</returns>
		public ProtocolSupportedSysObjectIDs GetByPrimKey(TransactionManager transactionManager, int primKey)
		{
			int count = -1;
			// Start 0 and page length int.MaxValue mean no paging limit within the caller's
			// transaction.
			return GetByPrimKey(transactionManager, primKey, 0, int.MaxValue, out count);		
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the unique key PrimaryKey index.
		/// </summary>
		/// <remarks>This indexer uses a API key constraint in the database. This is not not neccessary her in caching mode.</remarks>
		/// <param name="transactionManager"><see cref="ITransactionManager"/> object.</param>
		/// <param name="primKey">Primary Key.</param>
		/// <returns><see cref="ProtocolSupportedSysObjectIDs"/> class object.</returns>
		public ProtocolSupportedSysObjectIDs GetByPrimKey(TransactionManager transactionManager, int primKey, int start, int pageLength)
		{
			int count = -1;
			// The count out value is discarded; -1 is only an initial value.
			return GetByPrimKey(transactionManager, primKey, start, pageLength, out count);
		}
						
		/// <summary>
		/// 	Gets rows from the datasource based on the unique key PrimaryKey index.
		/// </summary>
		/// <param name="transactionManager"><see cref="ITransactionManager"/> object.</param>
		/// <param name="primKey">Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <remarks>This method include paging parameters. That is important for large amount of rows does not
		/// fit in memory and when you want to page them.</remarks>
		/// <remarks>This indexer uses a API key constraint in the database. This is not not neccessary her in caching mode.</remarks>
		/// <returns><see cref="ProtocolSupportedSysObjectIDs"/> class object.</returns>
		public abstract ProtocolSupportedSysObjectIDs GetByPrimKey(TransactionManager transactionManager, int primKey, int start, int pageLength, out int count);

		/// <summary>
		/// 	Gets rows from the datasource based on the unique key PrimaryKey index.
		/// </summary>
		/// <remarks>This indexer uses a API key constraint in the database. This is not not neccessary her in caching mode.</remarks>
		/// <param name="primKey">Primary Key.</param>
		/// <returns><see cref="ProtocolSupportedSysObjectIDs"/> class object.</returns>
		public ProtocolSupportedSysObjectIDs GetByPrimKey(int primKey, int start, int pageLength, out int count)
		{
			// Passes null for the transaction manager so the lookup runs without a caller
			// transaction.
			return GetByPrimKey(null, primKey, start, pageLength, out count);
		}

        #region Helper Functions
		
		/// <summary>
		/// Fill a TList&lt;ProtocolSupportedSysObjectIDs&gt; From a DataReader
		/// </summary>
		/// <param name="reader"><see cref="IDataReader"/> object.</param>
		/// <param name="rows">The results.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns><see cref="TList&lt;ProtocolSupportedSysObjectIDs&gt;"/> instance.</returns>
		public static TList<ProtocolSupportedSysObjectIDs> Fill(IDataReader reader, TList<ProtocolSupportedSysObjectIDs> rows, int start, int pageLength)
		{
			// advance to the starting row
			for (int i = 0; i < start; i++)
			{
				// Rows before start are read and discarded. If the reader runs out first, rows
				// comes back as it was passed in, with nothing added.
				if (!reader.Read())
					return rows; // not enough rows, just return
			}
			// At most pageLength rows are added, so a page length of 0 adds none. Rows is appended
			// to, not cleared, so existing entries stay.
			for (int i = 0; i < pageLength; i++)
			{
				if (!reader.Read())
					break; // we are done			
				// The key stays null when the entity factory is not used, and it is then stored as
				// the entity's tracking key.
				string key = null;

				ProtocolSupportedSysObjectIDs c = null;
				if (DataRepository.Provider.UseEntityFactory)
				{
					// Tracking key has the form "ProtocolSupportedSysObjectIDs|<PrimKey>", for
					// example "ProtocolSupportedSysObjectIDs|42". A null PrimKey becomes 0.
					key = new System.Text.StringBuilder("ProtocolSupportedSysObjectIDs")
						.Append("|")
						.Append((reader.IsDBNull(reader.GetOrdinal("PrimKey")))?0:(System.Int32)reader["PrimKey"]).ToString();
					// May return an instance already tracked under the same key, so two reads of
					// one row can share one object.
					c = EntityManager.LocateOrCreate<ProtocolSupportedSysObjectIDs>(
					key.ToString(), // EntityTrackingKey
					"ProtocolSupportedSysObjectIDs",	//Creational Type
					DataRepository.Provider.EntityCreationalFactoryType, // Factory used to create entity
					DataRepository.Provider.EnableEntityTracking); // Track this entity?
				}
				else
				{
					c = new ProtocolSupportedSysObjectIDs();
				}

				// Fields are overwritten only when tracking is off, the entity is new, or the load
				// policy allows it. PreserveChanges leaves a Changed entity's edits untouched and
				// still adds it to rows.
				if (!DataRepository.Provider.EnableEntityTracking ||
					c.EntityState == EntityState.Added || 
					(
						DataRepository.Provider.EnableEntityTracking && 
						(
							(
								DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.PreserveChanges &&
								c.EntityState == EntityState.Unchanged
							) ||
							(
								DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.DiscardChanges &&
								(c.EntityState == EntityState.Unchanged ||	c.EntityState == EntityState.Changed)
							)
						)
					))
				{
					// Entity events are suppressed while the fields are assigned.
					c.SuppressEntityEvents = true;
					// Casts without a null check assume these columns are never NULL; a NULL value
					// there throws InvalidCastException.
					c.PrimKey = (System.Int32)reader["PrimKey"];
					c.SysObjectID = (System.String)reader["SysObjectID"];
					c.ImplementationType = (System.String)reader["ImplementationType"];
					c.Supported = (System.Int32)reader["Supported"];
					c.Description = (reader.IsDBNull(reader.GetOrdinal("Description")))?null:(System.String)reader["Description"];
					c.SWVersion = (reader.IsDBNull(reader.GetOrdinal("SWVersion")))?null:(System.String)reader["SWVersion"];
					c.DevAdminSupported = (System.Int32)reader["DevAdminSupported"];
					c.JBASupported = (System.Boolean)reader["JBASupported"];
					c.JBAValidationServerAttributeSyntax = (System.Int32)reader["JBAValidationServerAttributeSyntax"];
					c.ImageFileURL = (reader.IsDBNull(reader.GetOrdinal("ImageFileURL")))?null:(System.String)reader["ImageFileURL"];
					c.PhaserAccountingDataRetrieveMode = (System.Int32)reader["PhaserAccountingDataRetrieveMode"];
					c.JBAOnBoxSupported = (System.Boolean)reader["JBAOnBoxSupported"];
					c.JBAOffBoxSupported = (System.Boolean)reader["JBAOffBoxSupported"];
					c.IsEFIDevice = (System.Boolean)reader["IsEFIDevice"];
					c.IsDocuSPDevice = (System.Boolean)reader["IsDocuSPDevice"];
					// Nullable int columns map DBNull to null; every other column is cast
					// directly.
					c.PCLCommand = (reader.IsDBNull(reader.GetOrdinal("PCLCommand")))?null:(System.Int32?)reader["PCLCommand"];
					c.PostScriptCommand = (reader.IsDBNull(reader.GetOrdinal("PostScriptCommand")))?null:(System.Int32?)reader["PostScriptCommand"];
					c.EntityTrackingKey = key;
					// Marks the freshly loaded values as the unchanged baseline, so a later Save
					// does not see them as edits.
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}

				// The entity is added even when the load policy skipped the refresh, so a tracked
				// instance keeps its in-memory values.
				rows.Add(c);
			}
			return rows;
		}
		
		/// <summary>
		/// Refreshes the <see cref="ProtocolSupportedSysObjectIDs"/> object from the <see cref="IDataReader"/>.
		/// </summary>
		/// <param name="reader"><see cref="IDataReader"/> object.</param>
		/// <param name="entity">The <see cref="ProtocolSupportedSysObjectIDs"/> object to refresh.</param>
		public static void RefreshEntity(IDataReader reader, ProtocolSupportedSysObjectIDs entity)
		{
			// An empty reader leaves the entity exactly as it was, with no error.
			if (!reader.Read())
				return;
			
			entity.PrimKey = (System.Int32)reader["PrimKey"];
			entity.SysObjectID = (System.String)reader["SysObjectID"];
			entity.ImplementationType = (System.String)reader["ImplementationType"];
			entity.Supported = (System.Int32)reader["Supported"];
			entity.Description = (reader.IsDBNull(reader.GetOrdinal("Description")))?null:(System.String)reader["Description"];
			entity.SWVersion = (reader.IsDBNull(reader.GetOrdinal("SWVersion")))?null:(System.String)reader["SWVersion"];
			entity.DevAdminSupported = (System.Int32)reader["DevAdminSupported"];
			entity.JBASupported = (System.Boolean)reader["JBASupported"];
			entity.JBAValidationServerAttributeSyntax = (System.Int32)reader["JBAValidationServerAttributeSyntax"];
			entity.ImageFileURL = (reader.IsDBNull(reader.GetOrdinal("ImageFileURL")))?null:(System.String)reader["ImageFileURL"];
			entity.PhaserAccountingDataRetrieveMode = (System.Int32)reader["PhaserAccountingDataRetrieveMode"];
			entity.JBAOnBoxSupported = (System.Boolean)reader["JBAOnBoxSupported"];
			entity.JBAOffBoxSupported = (System.Boolean)reader["JBAOffBoxSupported"];
			entity.IsEFIDevice = (System.Boolean)reader["IsEFIDevice"];
			entity.IsDocuSPDevice = (System.Boolean)reader["IsDocuSPDevice"];
			entity.PCLCommand = (reader.IsDBNull(reader.GetOrdinal("PCLCommand")))?null:(System.Int32?)reader["PCLCommand"];
			entity.PostScriptCommand = (reader.IsDBNull(reader.GetOrdinal("PostScriptCommand")))?null:(System.Int32?)reader["PostScriptCommand"];
			// Marks the refreshed state as unchanged so it is not seen as pending edits.
			entity.AcceptChanges();
		}
		
		/// <summary>
		/// Refreshes the <see cref="ProtocolSupportedSysObjectIDs"/> object from the <see cref="DataSet"/>.
		/// </summary>
		/// <param name="dataSet"><see cref="DataSet"/> instance</param>
		/// <param name="entity">The <see cref="ProtocolSupportedSysObjectIDs"/> object to refresh.</param>
		public static void RefreshEntity(DataSet dataSet, ProtocolSupportedSysObjectIDs entity)
		{
			// Only the first row of the first table is used. An empty table throws
			// IndexOutOfRangeException rather than returning.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			entity.PrimKey = (System.Int32)dataRow["PrimKey"];
			entity.SysObjectID = (System.String)dataRow["SysObjectID"];
			entity.ImplementationType = (System.String)dataRow["ImplementationType"];
			entity.Supported = (System.Int32)dataRow["Supported"];
			entity.Description = Convert.IsDBNull(dataRow["Description"]) ? null : (System.String)dataRow["Description"];
			entity.SWVersion = Convert.IsDBNull(dataRow["SWVersion"]) ? null : (System.String)dataRow["SWVersion"];
			entity.DevAdminSupported = (System.Int32)dataRow["DevAdminSupported"];
			entity.JBASupported = (System.Boolean)dataRow["JBASupported"];
			entity.JBAValidationServerAttributeSyntax = (System.Int32)dataRow["JBAValidationServerAttributeSyntax"];
			entity.ImageFileURL = Convert.IsDBNull(dataRow["ImageFileURL"]) ? null : (System.String)dataRow["ImageFileURL"];
			entity.PhaserAccountingDataRetrieveMode = (System.Int32)dataRow["PhaserAccountingDataRetrieveMode"];
			entity.JBAOnBoxSupported = (System.Boolean)dataRow["JBAOnBoxSupported"];
			entity.JBAOffBoxSupported = (System.Boolean)dataRow["JBAOffBoxSupported"];
			entity.IsEFIDevice = (System.Boolean)dataRow["IsEFIDevice"];
			entity.IsDocuSPDevice = (System.Boolean)dataRow["IsDocuSPDevice"];
			entity.PCLCommand = Convert.IsDBNull(dataRow["PCLCommand"]) ? null : (System.Int32?)dataRow["PCLCommand"];
			entity.PostScriptCommand = Convert.IsDBNull(dataRow["PostScriptCommand"]) ? null : (System.Int32?)dataRow["PostScriptCommand"];
			// Marks the refreshed state as unchanged so it is not seen as pending edits.
			entity.AcceptChanges();
		}		
		#endregion
		
		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method to load the child property collections in the <see cref="IEntity"/> that is not loaded by default.
		/// </remarks>
		/// <param name="entity"><see cref="ProtocolSupportedSysObjectIDs"/> object for which to get the property.</param>
		/// <param name="deep">Boolean value. If true, object will be loaded as DeepLoad. If false, object will be loaded as ShallowLoad.</param>
		/// <param name="deepLoadType">Type that defines the way nested property are loaded.</param>
		/// <param name="innerList">A collection of <see cref="Type"/> objects that is to be loaded on this operation.</param>
		/// <param name="transactionManager"><see cref="ITransactionManager"/> object.</param>
		internal override void DeepLoad(TransactionManager transactionManager, ProtocolSupportedSysObjectIDs entity, bool deep, DeepLoadType deepLoadType, Type[] childTypes, DeepSession innerList)
		{
			// A null entity is ignored without error.
			if (entity == null)
				return;

			// Deep load with TransactionManager
			Dictionary < string, KeyValuePair < Delegate, object >> deepHandles = new Dictionary < string, KeyValuePair < Delegate, object >> ();

			// The handle dictionary is filled by nothing, so no child collections are loaded by
			// this loop.
			foreach (KeyValuePair < Delegate, object > pair in deepHandles.Values)
			{
				pair.Key.DynamicInvoke((object[])pair.Value);
			}
		}
        
		/// <summary>
		/// Deep Save the entire object graph of the <see cref="ProtocolSupportedSysObjectIDs"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepSaveType"/>.
		///	</summary>
		///  <remarks>
		/// Use this method to Save the entire object graph that is not saved by default by the Save() method.
		/// </remarks>
		/// <param name="deepSaveType">Type that defines the way nested property are Saved.</param>
		/// <param name="innerList">A collection of <see cref="Type"/> objects that is to be Saved on this operation.</param>
		/// <param name="entity">The <see cref="ProtocolSupportedSysObjectIDs"/> instance.</param>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
		/// <returns>Returns a boolean value.</returns>
		internal override bool DeepSave(TransactionManager transactionManager, ProtocolSupportedSysObjectIDs entity, DeepSaveType deepSaveType, Type[] childTypes, DeepSession innerList)
		{
			if (entity == null)
			{
				// A null entity yields false and nothing is saved.
				return false;
			}

			// The entity itself is saved before any child handles would run.
			Save(transactionManager, entity);
			// Deep Save with TransactionManager
			Dictionary < Delegate, object > deepHandles = new Dictionary < Delegate, object > ();

			// The handle dictionary stays empty, so only the entity itself is saved.
			foreach (KeyValuePair < Delegate, object > pair in deepHandles)
			{
				pair.Key.DynamicInvoke((object[])pair.Value);
			}
			
			// Returns true once the entity is saved, whatever Save reported.
			return true;
		}
	}
}
