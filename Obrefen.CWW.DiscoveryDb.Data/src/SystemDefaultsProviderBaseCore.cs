using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml.Schema;

using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;

namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="SystemDefaultsProviderBaseCore"/> implementation.
	/// It exposes methods to retrieve items from the SYSTEM_DEFAULTS table using
	/// strongly typed parameters.
	/// Success or failure of the operation is provided by the boolean return values. 
	///</summary>
	public abstract class SystemDefaultsProviderBaseCore : EntityProviderBase<Obrefen.CWW.DiscoveryDb.Entities.SystemDefaults, Obrefen.CWW.DiscoveryDb.Entities.SystemDefaultsKey>
	{	
		#region Get from Many To Many Relationship Functions
		#endregion
		
		#region Delete Methods

		///<summary>
		/// Deletes a row from the DataSource.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="sd_id">.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public abstract bool Delete(TransactionManager transactionManager, System.Int32 sd_id);
		
		///<summary>
		/// Deletes a row from the DataSource.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Delete(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.SystemDefaultsKey key)
		{
			// A null key throws a NullReferenceException. Only Sd_id identifies the row to delete.
			return Delete(transactionManager, key.Sd_id);
		}
		
		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="sd_id">.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public bool Delete(System.Int32 sd_id)
		{
			// A null transaction manager means the abstract Delete runs without a caller-supplied
			// transaction.
			return Delete(null, sd_id);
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
		public override Obrefen.CWW.DiscoveryDb.Entities.SystemDefaults Get(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.SystemDefaultsKey key, int start, int pageLength)
		{
			// The lookup goes through the primary key, Sd_id, and not through the name index.
			return GetBySd_id(transactionManager, key.Sd_id, start, pageLength);
		}
		
		#endregion
		
		#region Get By Index Functions
		
		/// <summary>
		/// 	Gets rows from the datasource based on the ui_SYSTEM_DEFAULTS_name index.
		/// </summary>
		/// <param name="sd_name">.</param>
		/// <returns>Returns an instance of Entity class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.SystemDefaults GetBySd_name(System.String sd_name)
		{
			// This value is only a placeholder, because the callee always reassigns the out
			// parameter.
			int count = -1;
			// Starting at 0 with int.MaxValue means every row matching the name is read.
			// ui_SYSTEM_DEFAULTS_name is named as a unique index, so at most one row is expected.
			return GetBySd_name(null,sd_name, 0, int.MaxValue, out count);
		}		
		
		/// <summary>
		/// 	Gets rows from the datasource based on the ui_SYSTEM_DEFAULTS_name index.
		/// </summary>
		/// <param name="sd_name">.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of Entity class.</returns>
		/// <remarks>Operators must be capitalized (OR, AND)</remarks>
		public Obrefen.CWW.DiscoveryDb.Entities.SystemDefaults GetBySd_name(System.String sd_name, int start, int pageLength)
		{
			// The count is discarded.
			int count = -1;
			// A null transaction manager means no caller-supplied transaction is used.
			return GetBySd_name(null, sd_name, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the ui_SYSTEM_DEFAULTS_name index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="sd_name">.</param>
		/// <returns>Returns an instance of Entity class.</returns>
		/// <remarks>Operators must be capitalized (OR, AND)</remarks>
		public Obrefen.CWW.DiscoveryDb.Entities.SystemDefaults GetBySd_name(TransactionManager transactionManager, System.String sd_name)
		{
			// The count is discarded. The lookup runs inside the caller's transaction.
			int count = -1;
			// With int.MaxValue as the page length, every row matching the name is read.
			return GetBySd_name(transactionManager, sd_name, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the ui_SYSTEM_DEFAULTS_name index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="sd_name">.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of Entity class.</returns>
		/// <remarks>Operators must be capitalized (OR, AND)</remarks>
		public Obrefen.CWW.DiscoveryDb.Entities.SystemDefaults GetBySd_name(TransactionManager transactionManager, System.String sd_name, int start, int pageLength)
		{
			// The count is discarded.
			int count = -1;
			return GetBySd_name(transactionManager, sd_name, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the ui_SYSTEM_DEFAULTS_name index.
		/// </summary>
		/// <param name="sd_name">.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows that match this query.</param>
		/// <returns>Returns an instance of Entity class.</returns>
		/// <remarks>Operators must be capitalized (OR, AND)</remarks>
		public Obrefen.CWW.DiscoveryDb.Entities.SystemDefaults GetBySd_name(System.String sd_name, int start, int pageLength, out int count)
		{
			// The count flows back to the caller through the out parameter.
			return GetBySd_name(null, sd_name, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the ui_SYSTEM_DEFAULTS_name
		/// index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="sd_name">.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of Entity class.</returns>
		public abstract Obrefen.CWW.DiscoveryDb.Entities.SystemDefaults GetBySd_name(TransactionManager transactionManager, System.String sd_name, int start, int pageLength, out int count);
		
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key index.
		/// </summary>
		/// <param name="sd_id">.</param>
		/// <returns>Returns an instance of Entity class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.SystemDefaults GetBySd_id(System.Int32 sd_id)
		{
			// This value is only a placeholder, because the callee always reassigns the out
			// parameter.
			int count = -1;
			// Starting at 0 with int.MaxValue means no paging limit applies to the key lookup.
			return GetBySd_id(null,sd_id, 0, int.MaxValue, out count);
		}		
		
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key index.
		/// </summary>
		/// <param name="sd_id">.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of Entity class.</returns>
		/// <remarks>Operators must be capitalized (OR, AND)</remarks>
		public Obrefen.CWW.DiscoveryDb.Entities.SystemDefaults GetBySd_id(System.Int32 sd_id, int start, int pageLength)
		{
			// The count is discarded.
			int count = -1;
			return GetBySd_id(null, sd_id, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="sd_id">.</param>
		/// <returns>Returns an instance of Entity class.</returns>
		/// <remarks>Operators must be capitalized (OR, AND)</remarks>
		public Obrefen.CWW.DiscoveryDb.Entities.SystemDefaults GetBySd_id(TransactionManager transactionManager, System.Int32 sd_id)
		{
			// The count is discarded. The lookup runs inside the caller's transaction.
			int count = -1;
			// With int.MaxValue as the page length, every matching row is read.
			return GetBySd_id(transactionManager, sd_id, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="sd_id">.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of Entity class.</returns>
		/// <remarks>Operators must be capitalized (OR, AND)</remarks>
		public Obrefen.CWW.DiscoveryDb.Entities.SystemDefaults GetBySd_id(TransactionManager transactionManager, System.Int32 sd_id, int start, int pageLength)
		{
			// The count is discarded.
			int count = -1;
			return GetBySd_id(transactionManager, sd_id, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key index.
		/// </summary>
		/// <param name="sd_id">.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows that match this query.</param>
		/// <returns>Returns an instance of Entity class.</returns>
		/// <remarks>Operators must be capitalized (OR, AND)</remarks>
		public Obrefen.CWW.DiscoveryDb.Entities.SystemDefaults GetBySd_id(System.Int32 sd_id, int start, int pageLength, out int count)
		{
			// A null transaction manager means no caller-supplied transaction is used.
			return GetBySd_id(null, sd_id, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key
		/// index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="sd_id">.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of Entity class.</returns>
		public abstract Obrefen.CWW.DiscoveryDb.Entities.SystemDefaults GetBySd_id(TransactionManager transactionManager, System.Int32 sd_id, int start, int pageLength, out int count);
		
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
		/// Fill a <see cref="TList{SystemDefaults}"/> From <see cref="IDataReader"/>
		/// </summary>
		/// <param name="reader"><see cref="IDataReader"/></param>
		/// <param name="rows"><see cref="TList{SystemDefaults}"/></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		public static TList<SystemDefaults> Fill(IDataReader reader, TList<SystemDefaults> rows, int start, int pageLength)
		{
			#region Load Fields From IDataReader by column name
			
			// advance to the starting row
			for (int i = 0; i < start; i++)
			{
				// Rows before the page are consumed by reading them. For example, start = 3 skips
				// rows 0, 1 and 2.
				if (!reader.Read())
				{
					// If the reader has fewer than start rows, the list is returned without any
					// change.
					return rows; // not enough rows, just return
				}
			}

			// At most pageLength rows are added. With start = 3 and pageLength = 2, only rows 3
			// and 4 become entities.
			for (int i = 0; i < pageLength; i++)
			{
				if (!reader.Read())
				{
					// Reaching the end of the reader partway through the page keeps whatever was
					// already added.
					break; // we are done
				}

				// The key stays null unless the entity factory is on, and that null is stored as
				// EntityTrackingKey.
				string key = null;
				
				SystemDefaults c = null;
				// With the factory on, an instance may be reused from EntityManager under its
				// tracking key, not built fresh.
				if (DataRepository.Provider.UseEntityFactory)
				{
					// This builds a key such as "SystemDefaults|7". A DBNull sd_id yields
					// "SystemDefaults|0", but the cast further down would throw for that row.
					key = new System.Text.StringBuilder("SystemDefaults")
					.Append("|").Append((reader.IsDBNull(reader.GetOrdinal("sd_id")))? 0 : (System.Int32)reader["sd_id"]).ToString();
					// Whether the located entity is tracked depends on the provider's
					// EnableEntityTracking flag.
					c = Obrefen.CWW.DiscoveryDb.Entities.EntityManager.LocateOrCreate<SystemDefaults>(
					key.ToString(), // EntityTrackingKey
					"SystemDefaults",	//Creational Type
					DataRepository.Provider.EntityCreationalFactoryType, // Factory used to create entity
					DataRepository.Provider.EnableEntityTracking); // Track this entity?
				}
				else
				{
					// Without the factory, each row gets its own new instance.
					c = new Obrefen.CWW.DiscoveryDb.Entities.SystemDefaults();
				}
				
				// Fields are overwritten only in these cases: tracking is off, the entity is
				// Added, PreserveChanges is in force and the entity is Unchanged, or
				// DiscardChanges is in force and the entity is Unchanged or Changed. Under
				// PreserveChanges, a tracked entity with local edits keeps them.
				if (!DataRepository.Provider.EnableEntityTracking ||
					c.EntityState == EntityState.Added ||
					(DataRepository.Provider.EnableEntityTracking &&
						(DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged ||
						 DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.DiscardChanges && (c.EntityState == EntityState.Unchanged || c.EntityState == EntityState.Changed))))
				{
					// Events are suppressed so the property setters do not fire events for each
					// loaded column.
					c.SuppressEntityEvents = true;
					// sd_id, sd_name and sd_type are cast with no DBNull check. A null in any of
					// them throws InvalidCastException.
					c.Sd_id = (System.Int32)reader["sd_id"];
					c.Sd_name = (System.String)reader["sd_name"];
					// sd_value is the only nullable column. DBNull becomes a null string.
					c.Sd_value = (reader.IsDBNull(reader.GetOrdinal("sd_value")))?null:(System.String)reader["sd_value"];
					c.Sd_type = (System.String)reader["sd_type"];
					// This is null when the entity factory is off.
					c.EntityTrackingKey = key;
					// AcceptChanges runs after all four fields are set, so the loaded values
					// become the accepted state together.
					c.AcceptChanges();
					// Events are re-enabled only after AcceptChanges. A cast failure above leaves
					// events suppressed on that entity.
					c.SuppressEntityEvents = false;
				}
				 
				// Every row read is appended, including tracked entities whose fields were not
				// overwritten.
				rows.Add(c);
			}
			#endregion
			
			// This returns the caller's own list, with the page appended.
			return rows;
		}

		/// <summary>
		/// Refreshes the <see cref="SystemDefaults"/> object from the <see cref="IDataReader"/>.
		/// </summary>
		/// <param name="reader">The <see cref="IDataReader"/> to read from.</param>
		/// <param name="entity">The <see cref="SystemDefaults"/> object to refresh.</param>
		public static void RefreshEntity(IDataReader reader, SystemDefaults entity)
		{
			// Only one row is read. If there is none, the entity is left as it was.
			if (!reader.Read()) return;
			
			// Unlike Fill, this sets no EntityTrackingKey and does not suppress events. DBNull in
			// sd_id, sd_name or sd_type throws on the cast.
			entity.Sd_id = (System.Int32)reader["sd_id"];
			entity.Sd_name = (System.String)reader["sd_name"];
			entity.Sd_value = (reader.IsDBNull(reader.GetOrdinal("sd_value")))?null:(System.String)reader["sd_value"];
			entity.Sd_type = (System.String)reader["sd_type"];
			// The refreshed values become the accepted state.
			entity.AcceptChanges();
		}
		

		/// <summary>
		/// Refreshes the <see cref="SystemDefaults"/> object from the <see cref="DataSet"/>.
		/// </summary>
		/// <param name="dataSet">The <see cref="DataSet"/> to read from.</param>
		/// <param name="entity">The <see cref="SystemDefaults"/> object.</param>
		public static void RefreshEntity(DataSet dataSet, SystemDefaults entity)
		{
			// Only the first row of the first table is used. Missing tables or rows throw here
			// before any field changes.
			DataRow dataRow = dataSet.Tables[0].Rows[0];

			// sd_id, sd_name and sd_type are cast without a DBNull check.
			entity.Sd_id = (System.Int32)dataRow["sd_id"];
			entity.Sd_name = (System.String)dataRow["sd_name"];
			// DataRow reports a null column as DBNull.Value, which maps to a null string here.
			entity.Sd_value = Convert.IsDBNull(dataRow["sd_value"]) ? null : (System.String)dataRow["sd_value"];
			entity.Sd_type = (System.String)dataRow["sd_type"];
			// AcceptChanges runs after all the fields are set, so the entity reads as unchanged
			// afterwards.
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
		/// <param name="entity"><see cref="SystemDefaults"/> object</param>
		/// <param name="deep">Boolean. True to deep load, false for shallow load. Must be sent in this case.</param>
		/// <param name="deepLoadType">Type of DeepLoad</param>
		/// <param name="childTypes">Types of child objects to include in the load. Defaults to all. Optional.</param>
		/// <param name="innerList">DeepSession of child types not to load. Optional.</param>
		internal override void DeepLoad(TransactionManager transactionManager, SystemDefaults entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList) 
		{
			// A null entity is ignored silently.
			if (entity == null)
			{
				return;
			}
			
			#region Composite Child Properties
			#endregion
			
			//used to hold DeepLoad method delegates and fire after all the local children have been loaded.
			Dictionary<string, KeyValuePair<Delegate,object>> deepHandles = new Dictionary<string,KeyValuePair<Delegate, object>>();
		
			// Stored delegates run only after the local children are loaded. A value that is not
			// an object[] becomes a null argument list.
			foreach( KeyValuePair<Delegate, object> pair in deepHandles.Values)
			{
				// An exception thrown by the delegate surfaces wrapped in a
				// TargetInvocationException.
				pair.Key.DynamicInvoke(pair.Value as object[]);
			}
		}

		#endregion
		
		#region DeepSave

		/// <summary>
		/// Deep Save the entire object graph of the SystemDefaults object with criteria based of the child 
		/// property collections only N Levels Deep based on <see cref="DeepSaveType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method with caution as it is possible to DeepSave with Recursion and traverse an entire object graph.
		/// </remarks>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="entity"><see cref="SystemDefaults"/> object</param>
		/// <param name="deepSaveType">Type of DeepSave</param>
		/// <param name="childTypes">Types of child objects to include in the load. Defaults to all. Optional.</param>
		/// <param name="innerList">DeepSession of Child Types not to Load. Optional.</param>
		internal override bool DeepSave(TransactionManager transactionManager, SystemDefaults entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList) 
		{
			// Null is the only input that makes this return false.
			if (entity == null)
			{
				return false;
			}
			// The parent is saved before any child delegate runs. The bool returned from Save is
			// not used.
			Save( transactionManager, entity);
			
			//used to hold DeepSave method delegates and fire after all the local children have been loaded.
			Dictionary<Delegate, object> deepHandles = new Dictionary<Delegate,object>();
		
			// Child delegates run after the parent save, with their values cast to object[].
			foreach( KeyValuePair<Delegate, object> pair in deepHandles)
			{
				pair.Key.DynamicInvoke(pair.Value as object[]);
			}
			// True means the entity was not null and Save was called. It does not report the
			// result of Save.
			return true;
		}
		#endregion

		#endregion
	} // end class
	
	#region SystemDefaultsFilterBuilder

	/// <summary>
	/// Supports building of Sql Where clause filters for Data Layer.
	/// </summary>
	[CLSCompliant(true)]
	public class SystemDefaultsFilterBuilder : SqlFilterBuilder<SystemDefaultsColumn>
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="SystemDefaultsFilterBuilder"/> class.
		/// </summary>
		public SystemDefaultsFilterBuilder() : base() { }

		/// <summary>
		/// Initializes a new instance of the <see cref="SystemDefaultsFilterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> ignore case.</param>		
		public SystemDefaultsFilterBuilder(bool ignoreCase) : base(ignoreCase) { }
		
		/// <summary>
		/// Initializes a new instance of the <see cref="SystemDefaultsFilterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> ignore case.</param>
		/// <param name="useAnd">if set to <c>true</c> uses And for the SQL clause, otherwise uses Or.</param>
		public SystemDefaultsFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
		
		#endregion
	}

	#endregion

	
	#region SystemDefaultsParameterBuilder

	/// <summary>
	/// Supports building of Sql Parameterized Where clause filters for Data Layer.
	/// </summary>
	[CLSCompliant(true)]
	public class SystemDefaultsParameterBuilder : ParameterizedSqlFilterBuilder<SystemDefaultsColumn>
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="SystemDefaultsParameterBuilder"/> class.
		/// </summary>
		public SystemDefaultsParameterBuilder() : base() { }

		/// <summary>
		/// Initializes a new instance of the <see cref="SystemDefaultsParameterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> ignore case.</param>		
		public SystemDefaultsParameterBuilder(bool ignoreCase) : base(ignoreCase) { }
		
		/// <summary>
		/// Initializes a new instance of the <see cref="SystemDefaultsParameterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> ignore case.</param>
		/// <param name="useAnd">if set to <c>true</c> uses And for the SQL clause, otherwise uses Or.</param>
		public SystemDefaultsParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
		
		#endregion
	}

	#endregion

	

} // end namespace
