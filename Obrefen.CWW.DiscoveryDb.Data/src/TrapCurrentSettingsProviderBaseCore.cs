using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml.Schema;

using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{
	///<summary>
	/// This class is the base class for any <see cref="TrapCurrentSettingsProviderBaseCore"/> implementation.
	/// It exposes methods to retrieve items from the TRAP_CURRENT_SETTINGS table using
	/// strongly typed parameters.
	/// Success or failure of the operation is provided by the boolean return values. 
	///</summary>
	public abstract class TrapCurrentSettingsProviderBaseCore : EntityProviderBase<Obrefen.CWW.DiscoveryDb.Entities.TrapCurrentSettings, Obrefen.CWW.DiscoveryDb.Entities.TrapCurrentSettingsKey>
	{	
		#region Get from Many To Many Relationship Functions
		#endregion
		
		#region Delete Methods

		///<summary>
		/// Deletes a row from the DataSource.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="primKey">. Primary Key.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public abstract bool Delete(TransactionManager transactionManager, System.Int32 primKey);
		
		///<summary>
		/// Deletes a row from the DataSource.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Delete(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.TrapCurrentSettingsKey key)
		{
			// A null key throws a NullReferenceException here, before any data access. Only
			// PrimKey identifies the row.
			return Delete(transactionManager, key.PrimKey);
		}
		
		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="primKey">. Primary Key.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public bool Delete(System.Int32 primKey)
		{
			// A null transaction manager is passed, so the abstract Delete runs without a
			// caller-supplied transaction.
			return Delete(null, primKey);
		}			
		
		#endregion Delete Methods
		
		#region Get By Entity Key
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to retrieve.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public override Obrefen.CWW.DiscoveryDb.Entities.TrapCurrentSettings Get(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.TrapCurrentSettingsKey key, int start, int pageLength)
		{
			// The key's start and pageLength are passed through unchanged. The lookup is by
			// PrimKey alone.
			return GetByPrimKey(transactionManager, key.PrimKey, start, pageLength);
		}
		
		#endregion
		
		#region Get By Index Functions
		
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key index.
		/// </summary>
		/// <param name="primKey">. Primary Key.</param>
		/// <returns>Returns an instance of Entity class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TrapCurrentSettings GetByPrimKey(System.Int32 primKey)
		{
			// This value is only a placeholder, because the out parameter is always reassigned by
			// the callee. The total row count is thrown away.
			int count = -1;
			// Starting at 0 with int.MaxValue as the page length means no paging limit, so every
			// matching row is read.
			return GetByPrimKey(null,primKey, 0, int.MaxValue, out count);
		}		
		
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key index.
		/// </summary>
		/// <param name="primKey">. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of Entity class.</returns>
		/// <remarks>Operators must be capitalized (OR, AND)</remarks>
		public Obrefen.CWW.DiscoveryDb.Entities.TrapCurrentSettings GetByPrimKey(System.Int32 primKey, int start, int pageLength)
		{
			// The count from the call is discarded. Callers who need the total should use the
			// overload with the out parameter.
			int count = -1;
			return GetByPrimKey(null, primKey, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="primKey">. Primary Key.</param>
		/// <returns>Returns an instance of Entity class.</returns>
		/// <remarks>Operators must be capitalized (OR, AND)</remarks>
		public Obrefen.CWW.DiscoveryDb.Entities.TrapCurrentSettings GetByPrimKey(TransactionManager transactionManager, System.Int32 primKey)
		{
			// Same as the parameterless form, but inside the caller's transaction. With
			// int.MaxValue every row is read.
			int count = -1;
			return GetByPrimKey(transactionManager, primKey, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="primKey">. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of Entity class.</returns>
		/// <remarks>Operators must be capitalized (OR, AND)</remarks>
		public Obrefen.CWW.DiscoveryDb.Entities.TrapCurrentSettings GetByPrimKey(TransactionManager transactionManager, System.Int32 primKey, int start, int pageLength)
		{
			// The count is discarded. Only the entity is returned.
			int count = -1;
			return GetByPrimKey(transactionManager, primKey, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key index.
		/// </summary>
		/// <param name="primKey">. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows that match this query.</param>
		/// <returns>Returns an instance of Entity class.</returns>
		/// <remarks>Operators must be capitalized (OR, AND)</remarks>
		public Obrefen.CWW.DiscoveryDb.Entities.TrapCurrentSettings GetByPrimKey(System.Int32 primKey, int start, int pageLength, out int count)
		{
			// A null transaction manager means the abstract overload runs without a
			// caller-supplied transaction.
			return GetByPrimKey(null, primKey, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="primKey">. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of Entity class.</returns>
		public abstract Obrefen.CWW.DiscoveryDb.Entities.TrapCurrentSettings GetByPrimKey(TransactionManager transactionManager, System.Int32 primKey, int start, int pageLength, out int count);
		
		#endregion
		
		#region Get By Foreign Key Functions
		
		#endregion

		#region Fill By Many To Many Functions

		#endregion

		#region Fill By DeepLoad Methods
	
		#endregion

		#region Helper Functions
		
		#region Fill Collection

		/// <summary>
		/// Fill a <see cref="TList{TrapCurrentSettings}"/> From <see cref="IDataReader"/>
		/// </summary>
		/// <param name="reader"><see cref="IDataReader"/></param>
		/// <param name="rows"><see cref="TList{TrapCurrentSettings}"/></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		public static TList<TrapCurrentSettings> Fill(IDataReader reader, TList<TrapCurrentSettings> rows, int start, int pageLength)
		{
			#region Load Fields From IDataReader by column name
			
			// advance to the starting row
			for (int i = 0; i < start; i++)
			{
				// Rows before the page are skipped by reading them. For example, start = 10
				// consumes rows 0 to 9, so the first entity built comes from row 10.
				if (!reader.Read())
				{
					// If the reader runs out while skipping, the list comes back exactly as it was
					// passed in. A page past the end therefore adds nothing.
					return rows; // not enough rows, just return
				}
			}

			// At most pageLength rows are added. With start = 10 and pageLength = 5, rows 10 to 14
			// are read, or fewer if the reader ends first. A pageLength of 0 or less adds nothing.
			for (int i = 0; i < pageLength; i++)
			{
				if (!reader.Read())
				{
					// Running out of rows inside the page is normal. The rows read so far stay in
					// the list.
					break; // we are done
				}

				// The key stays null when the entity factory is off, and that null is later stored
				// as EntityTrackingKey.
				string key = null;
				
				TrapCurrentSettings c = null;
				// With the factory on, the entity comes from EntityManager by tracking key, so the
				// same row read twice can map to one shared instance.
				if (DataRepository.Provider.UseEntityFactory)
				{
					// This builds a tracking key such as "TrapCurrentSettings|42". A DBNull
					// PrimKey gives "TrapCurrentSettings|0" here, but the cast further down would
					// then throw for that row.
					key = new System.Text.StringBuilder("TrapCurrentSettings")
					.Append("|").Append((reader.IsDBNull(reader.GetOrdinal("PrimKey")))? 0 : (System.Int32)reader["PrimKey"]).ToString();
					// The factory type and the tracking flag both come from the provider settings.
					// With tracking on, an entity already held under this key can be returned in
					// place of a new one.
					c = Obrefen.CWW.DiscoveryDb.Entities.EntityManager.LocateOrCreate<TrapCurrentSettings>(
					key.ToString(), // EntityTrackingKey
					"TrapCurrentSettings",	//Creational Type
					DataRepository.Provider.EntityCreationalFactoryType, // Factory used to create entity
					DataRepository.Provider.EnableEntityTracking); // Track this entity?
				}
				else
				{
					// Without the factory, every row gets a fresh instance and is never shared.
					c = new Obrefen.CWW.DiscoveryDb.Entities.TrapCurrentSettings();
				}
				
				// Column values overwrite the entity only in these cases: tracking is off, the
				// entity is in the Added state, or the load policy allows it. PreserveChanges
				// overwrites only Unchanged entities, so a tracked entity in the Changed state
				// keeps its edits. DiscardChanges overwrites both Unchanged and Changed entities.
				// In every case the entity is still added to the list below.
				if (!DataRepository.Provider.EnableEntityTracking ||
					c.EntityState == EntityState.Added ||
					(DataRepository.Provider.EnableEntityTracking &&
						(DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged ||
						 DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.DiscardChanges && (c.EntityState == EntityState.Unchanged || c.EntityState == EntityState.Changed))))
				{
					// Events stay suppressed while the properties are assigned one by one, so the
					// setters' events do not fire for each loaded column.
					c.SuppressEntityEvents = true;
					// PrimKey, newTrapPort and trapPort are cast directly. A DBNull in any of them
					// throws InvalidCastException.
					c.PrimKey = (System.Int32)reader["PrimKey"];
					c.NewTrapPort = (System.Int32)reader["newTrapPort"];
					c.TrapPort = (System.Int32)reader["trapPort"];
					// These three string columns may be DBNull, and each maps to null on the
					// entity.
					c.TrapCommunity = (reader.IsDBNull(reader.GetOrdinal("trapCommunity")))?null:(System.String)reader["trapCommunity"];
					c.TrapIPAddress = (reader.IsDBNull(reader.GetOrdinal("trapIPAddress")))?null:(System.String)reader["trapIPAddress"];
					c.TrapIPXAddress = (reader.IsDBNull(reader.GetOrdinal("trapIPXAddress")))?null:(System.String)reader["trapIPXAddress"];
					// This is null when the entity factory is off.
					c.EntityTrackingKey = key;
					// AcceptChanges runs after every field is set, so the loaded values become the
					// accepted state in one step.
					c.AcceptChanges();
					// Events are re-enabled only after AcceptChanges. If a cast above throws, this
					// line is never reached and events stay suppressed on that entity.
					c.SuppressEntityEvents = false;
				}
				 
				// The entity is appended even when the condition above skipped the overwrite. The
				// list can then hold a tracked instance carrying unsaved edits.
				rows.Add(c);
			}
			#endregion
			
			// This returns the same list instance that was passed in, now with the page appended.
			return rows;
		}

		/// <summary>
		/// Refreshes the <see cref="TrapCurrentSettings"/> object from the <see cref="IDataReader"/>.
		/// </summary>
		/// <param name="reader">The <see cref="IDataReader"/> to read from.</param>
		/// <param name="entity">The <see cref="TrapCurrentSettings"/> object to refresh.</param>
		public static void RefreshEntity(IDataReader reader, TrapCurrentSettings entity)
		{
			// Only one row is read. If the reader has none, the entity is left untouched and no
			// exception is raised.
			if (!reader.Read()) return;
			
			// Unlike Fill, this does not suppress events or set EntityTrackingKey. DBNull in the
			// int columns throws on the cast.
			entity.PrimKey = (System.Int32)reader["PrimKey"];
			entity.NewTrapPort = (System.Int32)reader["newTrapPort"];
			entity.TrapPort = (System.Int32)reader["trapPort"];
			entity.TrapCommunity = (reader.IsDBNull(reader.GetOrdinal("trapCommunity")))?null:(System.String)reader["trapCommunity"];
			entity.TrapIPAddress = (reader.IsDBNull(reader.GetOrdinal("trapIPAddress")))?null:(System.String)reader["trapIPAddress"];
			entity.TrapIPXAddress = (reader.IsDBNull(reader.GetOrdinal("trapIPXAddress")))?null:(System.String)reader["trapIPXAddress"];
			// The refreshed values become the accepted state of the entity.
			entity.AcceptChanges();
		}
		

		/// <summary>
		/// Refreshes the <see cref="TrapCurrentSettings"/> object from the <see cref="DataSet"/>.
		/// </summary>
		/// <param name="dataSet">The <see cref="DataSet"/> to read from.</param>
		/// <param name="entity">The <see cref="TrapCurrentSettings"/> object.</param>
		public static void RefreshEntity(DataSet dataSet, TrapCurrentSettings entity)
		{
			// Only the first row of the first table is used. An empty DataSet, with no tables or
			// no rows, throws here before the entity is touched.
			DataRow dataRow = dataSet.Tables[0].Rows[0];

			// These int columns are cast without a DBNull check.
			entity.PrimKey = (System.Int32)dataRow["PrimKey"];
			entity.NewTrapPort = (System.Int32)dataRow["newTrapPort"];
			entity.TrapPort = (System.Int32)dataRow["trapPort"];
			// Convert.IsDBNull is used here because DataRow returns DBNull.Value for a null
			// column.
			entity.TrapCommunity = Convert.IsDBNull(dataRow["trapCommunity"]) ? null : (System.String)dataRow["trapCommunity"];
			entity.TrapIPAddress = Convert.IsDBNull(dataRow["trapIPAddress"]) ? null : (System.String)dataRow["trapIPAddress"];
			entity.TrapIPXAddress = Convert.IsDBNull(dataRow["trapIPXAddress"]) ? null : (System.String)dataRow["trapIPXAddress"];
			// AcceptChanges runs after all the fields are assigned, so the refreshed values count
			// as unchanged.
			entity.AcceptChanges();
		}
		#endregion 
		
		#region DeepLoad

		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method with caution as it is possible to DeepLoad with Recursion and traverse an entire object graph.
		/// </remarks>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="entity"><see cref="TrapCurrentSettings"/> object</param>
		/// <param name="deep">Boolean. True to deep load, false for shallow load. Must be sent in this case.</param>
		/// <param name="deepLoadType">Type of DeepLoad</param>
		/// <param name="childTypes">Types of child objects to include in the load. Defaults to all. Optional.</param>
		/// <param name="innerList">DeepSession of child types not to load. Optional.</param>
		internal override void DeepLoad(TransactionManager transactionManager, TrapCurrentSettings entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList) 
		{
			// A null entity is simply ignored, with no exception.
			if (entity == null)
			{
				return;
			}
			
			#region Composite Child Properties
			#endregion
			
			//used to hold DeepLoad method delegates and fire after all the local children have been loaded.
			Dictionary<string, KeyValuePair<Delegate,object>> deepHandles = new Dictionary<string,KeyValuePair<Delegate, object>>();
		
			// Delegates stored under a string key are invoked only after the local children are
			// loaded. Each value is cast to object[], so any value that is not an array is passed
			// as a null argument list.
			foreach( KeyValuePair<Delegate, object> pair in deepHandles.Values)
			{
				// DynamicInvoke wraps any exception the delegate throws in a
				// TargetInvocationException.
				pair.Key.DynamicInvoke(pair.Value as object[]);
			}
		}

		#endregion
		
		#region DeepSave

		/// <summary>
		/// Deep Save the entire object graph of the TrapCurrentSettings object with criteria based of the child 
		/// property collections only N Levels Deep based on <see cref="DeepSaveType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method with caution as it is possible to DeepSave with Recursion and traverse an entire object graph.
		/// </remarks>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="entity"><see cref="TrapCurrentSettings"/> object</param>
		/// <param name="deepSaveType">Type of DeepSave</param>
		/// <param name="childTypes">Types of child objects to include in the load. Defaults to all. Optional.</param>
		/// <param name="innerList">DeepSession of Child Types not to Load. Optional.</param>
		internal override bool DeepSave(TransactionManager transactionManager, TrapCurrentSettings entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList) 
		{
			// A null entity is the only case that returns false.
			if (entity == null)
			{
				return false;
			}
			// The entity itself is saved before any child delegates run, so children can rely on
			// the parent already having been saved. The bool returned from Save is not used.
			Save( transactionManager, entity);
			
			//used to hold DeepSave method delegates and fire after all the local children have been loaded.
			Dictionary<Delegate, object> deepHandles = new Dictionary<Delegate,object>();
		
			// Child-save delegates run after the parent save, each with its value cast to
			// object[].
			foreach( KeyValuePair<Delegate, object> pair in deepHandles)
			{
				pair.Key.DynamicInvoke(pair.Value as object[]);
			}
			// True here means only that the entity was not null and Save was called.
			return true;
		}
		#endregion

		#endregion
	} // end class
	
	#region TrapCurrentSettingsFilterBuilder

	/// <summary>
	/// Supports building of Sql Where clause filters for Data Layer.
	/// </summary>
	[CLSCompliant(true)]
	public class TrapCurrentSettingsFilterBuilder : SqlFilterBuilder<TrapCurrentSettingsColumn>
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="TrapCurrentSettingsFilterBuilder"/> class.
		/// </summary>
		public TrapCurrentSettingsFilterBuilder() : base() { }

		/// <summary>
		/// Initializes a new instance of the <see cref="TrapCurrentSettingsFilterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> ignore case.</param>		
		public TrapCurrentSettingsFilterBuilder(bool ignoreCase) : base(ignoreCase) { }
		
		/// <summary>
		/// Initializes a new instance of the <see cref="TrapCurrentSettingsFilterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> ignore case.</param>
		/// <param name="useAnd">if set to <c>true</c> uses And for the SQL clause, otherwise uses Or.</param>
		public TrapCurrentSettingsFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
		
		#endregion
	}

	#endregion

	
	#region TrapCurrentSettingsParameterBuilder

	/// <summary>
	/// Supports building of Sql Parameterized Where clause filters for Data Layer.
	/// </summary>
	[CLSCompliant(true)]
	public class TrapCurrentSettingsParameterBuilder : ParameterizedSqlFilterBuilder<TrapCurrentSettingsColumn>
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="TrapCurrentSettingsParameterBuilder"/> class.
		/// </summary>
		public TrapCurrentSettingsParameterBuilder() : base() { }

		/// <summary>
		/// Initializes a new instance of the <see cref="TrapCurrentSettingsParameterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> ignore case.</param>		
		public TrapCurrentSettingsParameterBuilder(bool ignoreCase) : base(ignoreCase) { }
		
		/// <summary>
		/// Initializes a new instance of the <see cref="TrapCurrentSettingsParameterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> ignore case.</param>
		/// <param name="useAnd">if set to <c>true</c> uses And for the SQL clause, otherwise uses Or.</param>
		public TrapCurrentSettingsParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
		
		#endregion
	}

	#endregion

	

} // end namespace
