#region Using Directives
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Xml.Serialization;

using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using System.Text;
#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{
	///<summary>
	/// This class is the base class for any <see cref="ComputerOSTypesProviderBase"/> implementation.
	/// It exposes methods to retrieve items using the 'Get' prefix, as well as specific extended methods (e.g. 'GetAll...', 'GetPaged...', 'Find...').
	///</summary>
	/// <remarks>
	/// It also overrides the base 'Load' method from the base entity provider class to easily allow to load 'deep' entities (e.g. load a customer with all orders at once).
	/// Deep entity loading is controlled by using the 'DeepLoad' parameter, along with an Enumeration indicating which child types should be loaded as well.
	/// </remarks>
	public abstract class ComputerOSTypesProviderBaseCore : EntityProviderBase<Obrefen.CWW.DiscoveryDb.Entities.ComputerOSTypes, Obrefen.CWW.DiscoveryDb.Entities.ComputerOSTypesKey>
	{
		#region Custom Methods
	
		/// <summary>
		///	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="os_OSTypeID">. Primary Key.</param>
		/// <returns>Returns true if operation is successful.</returns>
		/// <remarks>Deletes based on primary key(s).</remarks>
		public abstract bool Delete(TransactionManager transactionManager, System.Int32 os_OSTypeID);
		
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key PK_ComputerOSTypes index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> Object</param>
		/// <param name="os_OSTypeID">INPUT parameter for the ComputerOSTypes_GetByOs_OSTypeID stored procedure</param>
		/// <param name="start">Row number at which to start reading.
		/// <remarks>
		/// The first row is 0.
		/// </remarks>
		/// </param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns an instance of the <see cref="ComputerOSTypes"/> class.</returns>
		/// <remarks>GetByOs_OSTypeID</remarks>
		/// <remarks>This method always execute a 'SELECT' query in the DataSource.</remarks>
		public abstract ComputerOSTypes GetByOs_OSTypeID(TransactionManager transactionManager, System.Int32 os_OSTypeID, int start, int pageLength, out int count);
		
		/// <summary>
		///	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Delete(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.ComputerOSTypesKey key)
		{
			// Deleting by key simply unwraps the composite key into its single integer column, so
			// a key type with more columns would need this override to change as well.
			return Delete(transactionManager, key.Os_OSTypeID);
		}
		
		/// <summary>
		///	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="os_OSTypeID">. Primary Key.</param>
		/// <returns>Returns true if operation is successful.</returns>
		/// <remarks>Deletes based on primary key(s).</remarks>
		public bool Delete(System.Int32 os_OSTypeID)
		{
			// A null transaction manager lets the concrete provider run the delete outside any
			// caller transaction.
			return Delete(null, os_OSTypeID);
		}
		
		/// <summary>
		/// 	Returns an instance based on the <see cref="Obrefen.CWW.DiscoveryDb.Entities.ComputerOSTypesKey"/> key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> Object</param>
		/// <param name="key">The unique identifier of the row to retrieve.</param>
		/// <param name="start">Row number at which to start reading.
		/// <remarks>
		/// The first row is 0.
		/// </remarks>
		/// </param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public override Obrefen.CWW.DiscoveryDb.Entities.ComputerOSTypes Get(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.ComputerOSTypesKey key, int start, int pageLength)
		{
			// The key overload forwards to the non-count overload with the caller's paging, so
			// start and pageLength still reach the lookup even for a primary-key read.
			return GetByOs_OSTypeID(transactionManager, key.Os_OSTypeID, start, pageLength);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key PK_ComputerOSTypes index.
		/// </summary>
		/// <param name="os_OSTypeID">INPUT parameter for the ComputerOSTypes_GetByOs_OSTypeID stored procedure</param>
		/// <returns>Returns an instance of the <see cref="ComputerOSTypes"/> class.</returns>
		/// <remarks>This method always execute a 'SELECT' query in the DataSource.</remarks>
		public Obrefen.CWW.DiscoveryDb.Entities.ComputerOSTypes GetByOs_OSTypeID(System.Int32 os_OSTypeID)
		{
			int count = -1;
			// Start 0 with a page length of int.MaxValue means no paging limit, and the count it
			// returns is thrown away; -1 only satisfies definite assignment before the out call.
			return GetByOs_OSTypeID(null,os_OSTypeID, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key PK_ComputerOSTypes index.
		/// </summary>
		/// <param name="os_OSTypeID">INPUT parameter for the ComputerOSTypes_GetByOs_OSTypeID stored procedure</param>
		/// <param name="start">Row number at which to start reading.
		/// <remarks>
		/// The first row is 0.
		/// </remarks>
		/// </param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the <see cref="ComputerOSTypes"/> class.</returns>
		/// <remarks>This method always execute a 'SELECT' query in the DataSource.</remarks>
		public Obrefen.CWW.DiscoveryDb.Entities.ComputerOSTypes GetByOs_OSTypeID(System.Int32 os_OSTypeID, int start, int pageLength)
		{
			int count = -1;
			// The count is discarded here, so a caller who needs the total row count has to use
			// the overload that takes an out parameter.
			return GetByOs_OSTypeID(null, os_OSTypeID, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key PK_ComputerOSTypes index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> Object</param>
		/// <param name="os_OSTypeID">INPUT parameter for the ComputerOSTypes_GetByOs_OSTypeID stored procedure</param>
		/// <returns>Returns an instance of the <see cref="ComputerOSTypes"/> class.</returns>
		/// <remarks>This method always execute a 'SELECT' query in the DataSource.</remarks>
		public Obrefen.CWW.DiscoveryDb.Entities.ComputerOSTypes GetByOs_OSTypeID(TransactionManager transactionManager, System.Int32 os_OSTypeID)
		{
			int count = -1;
			// Same unbounded read as the overload without a transaction: start 0 and int.MaxValue
			// rows, inside the supplied transaction.
			return GetByOs_OSTypeID(transactionManager, os_OSTypeID, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key PK_ComputerOSTypes index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> Object</param>
		/// <param name="os_OSTypeID">INPUT parameter for the ComputerOSTypes_GetByOs_OSTypeID stored procedure</param>
		/// <param name="start">Row number at which to start reading.
		/// <remarks>
		/// The first row is 0.
		/// </remarks>
		/// </param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the <see cref="ComputerOSTypes"/> class.</returns>
		/// <remarks>This method always execute a 'SELECT' query in the DataSource.</remarks>
		public Obrefen.CWW.DiscoveryDb.Entities.ComputerOSTypes GetByOs_OSTypeID(TransactionManager transactionManager, System.Int32 os_OSTypeID, int start, int pageLength)
		{
			int count = -1;
			// This overload keeps the caller's paging but still throws away the total count.
			return GetByOs_OSTypeID(transactionManager, os_OSTypeID, start, pageLength, out count);
		}
						
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key PK_ComputerOSTypes index.
		/// </summary>
		/// <param name="os_OSTypeID">INPUT parameter for the ComputerOSTypes_GetByOs_OSTypeID stored procedure</param>
		/// <param name="start">Row number at which to start reading.
		/// 	<remarks>
		/// 	The first row is 0.
		/// 	</remarks>
		///		</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns an instance of the <see cref="ComputerOSTypes"/> class.</returns>
		/// <remarks>This method always execute a 'SELECT' query in the DataSource.</remarks>
		public Obrefen.CWW.DiscoveryDb.Entities.ComputerOSTypes GetByOs_OSTypeID(System.Int32 os_OSTypeID, int start, int pageLength, out int count)
		{
			// Null stands for no transaction; this is the only transactionless overload that
			// passes the count back out.
			return GetByOs_OSTypeID(null, os_OSTypeID, start, pageLength, out count);
		}
		
		#endregion
		
		#region Helper Functions
		/// <summary>
		/// 	Fill a TList&lt;ComputerOSTypes&gt; From a DataReader.
		/// </summary>
		/// <param name="reader">The reader to get data from.</param>
		/// <param name="rows">The collection where the data should stored.</param>
		/// <param name="start">The paging start index</param>
		/// <param name="pageLength">The paging page length</param> 
		public static TList<ComputerOSTypes> Fill(IDataReader reader, TList<ComputerOSTypes> rows, int start, int pageLength)
		{
			// Skipping rows consumes the reader itself. If the result has fewer rows than start,
			// the collection comes back unchanged, for example start 10 against 4 rows adds
			// nothing.
			for(int i = 0; i < start; i++)
			{
				if(!reader.Read())
				    return rows;//We are done reading data, return the collection
			}

			//Read the PageLength or until we are done reading data 
			//We will only enter the loop if there is still data to be read from the reader (e.g. assume Start is 0)
		    for(int i = 0; i < pageLength; i++)
            {
                // The page ends early when the reader runs dry. For example, start 2, pageLength 5
                // and 4 rows in total yields rows 3 and 4 only.
                if(!reader.Read())
                    break;//We are done reading data, exit the loop
				
                // The tracking key stays null when the entity factory is off, so entities built
                // directly get a null EntityTrackingKey below.
                string currentKey = null;
                ComputerOSTypes entity  = null;
				
				if(DataRepository.Provider.UseEntityFactory)
				{ 
					 // The tracking key is the type name, a pipe and the id, for example
					 // "ComputerOSTypes|7". A null id becomes 0, so every null-id row would share
					 // the key "ComputerOSTypes|0".
					 currentKey = new System.Text.StringBuilder("ComputerOSTypes")
					.Append("|").Append((reader.IsDBNull(reader.GetOrdinal("os_OSTypeID"))? 0 : (System.Int32)reader["os_OSTypeID"]).ToString()).ToString();
					 // With tracking enabled this may hand back an instance already in memory for
					 // the same key, so the same object can appear in several result lists.
					 entity = EntityManager.LocateOrCreate<ComputerOSTypes>(
					currentKey.ToString(),
					"ComputerOSTypes",
					DataRepository.Provider.EntityCreationalFactoryType,
					DataRepository.Provider.EnableEntityTracking);
				}
				else
				{
					entity = new ComputerOSTypes();
				}
                // Columns are overwritten when tracking is off, when the entity is newly added, or
                // when the load policy allows it. PreserveChanges overwrites only unchanged
                // entities, while DiscardChanges also overwrites changed ones. A located entity
                // that fails this test keeps its in-memory values but is still added to the list.
                if (!DataRepository.Provider.EnableEntityTracking || 
					entity.EntityState == EntityState.Added || 
					(DataRepository.Provider.EnableEntityTracking && (DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.PreserveChanges && entity.EntityState == EntityState.Unchanged || DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.DiscardChanges && (entity.EntityState == EntityState.Unchanged || entity.EntityState == EntityState.Changed))))
                {
					// Events are suppressed so that setting each column does not raise change
					// notifications while the row is copied in.
					entity.SuppressEntityEvents = true;
                    
                    // The cast has no null guard, unlike the key built above, so a DBNull in this
                    // column throws InvalidCastException.
                    entity.Os_OSTypeID = (System.Int32)reader["os_OSTypeID"];
					// The original id mirrors the loaded id so that later updates can find the row
					// even if Os_OSTypeID is changed in memory.
					entity.OriginalOs_OSTypeID = entity.Os_OSTypeID;
					entity.Os_OSTypeStr = (System.String)reader["os_OSTypeStr"];
                    
					entity.EntityTrackingKey = currentKey;
					// AcceptChanges marks the freshly loaded values as the unchanged baseline, so
					// the entity is not seen as modified straight after a load.
					entity.AcceptChanges();
					
					entity.SuppressEntityEvents = false;
				}
                // The entity is added whether or not its columns were overwritten.
                rows.Add(entity);
            }
			return rows;
        }
		
		/// <summary>
		/// Refreshes the <see cref="Obrefen.CWW.DiscoveryDb.Entities.ComputerOSTypes"/> object from the <see cref="System.Data.IDataReader"/>.
		/// </summary>
		/// <param name="reader">The <see cref="System.Data.IDataReader"/> to read from. </param>
		/// <param name="entity">The <see cref="Obrefen.CWW.DiscoveryDb.Entities.ComputerOSTypes"/> object to refresh.</param>
		public static void RefreshEntity(IDataReader reader, ComputerOSTypes entity)
		{
			// Only the first row is read. An empty reader leaves the entity untouched and raises
			// no error.
			if (!reader.Read()) return;
			
			entity.Os_OSTypeID = (System.Int32)reader["os_OSTypeID"];
			// The original id is taken from the reader again rather than from the property just
			// set; both hold the same value.
			entity.OriginalOs_OSTypeID = (System.Int32)reader["os_OSTypeID"];
			entity.Os_OSTypeStr = (System.String)reader["os_OSTypeStr"];
			
			entity.AcceptChanges();
		}
		
		/// <summary>
		/// Refreshes the <see cref="Obrefen.CWW.DiscoveryDb.Entities.ComputerOSTypes"/> object from the <see cref="System.Data.DataSet"/>.
		/// </summary>
		/// <param name="dataSet">The <see cref="System.Data.DataSet"/> to read from. </param>
		/// <param name="entity">The <see cref="Obrefen.CWW.DiscoveryDb.Entities.ComputerOSTypes"/> object.</param>
		public static void RefreshEntity(DataSet dataSet, ComputerOSTypes entity)
		{
			// Only the first row of the first table is used. An empty table throws
			// IndexOutOfRangeException rather than returning quietly.
			DataRow row = dataSet.Tables[0].Rows[0];
			
			entity.Os_OSTypeID = (System.Int32)row["os_OSTypeID"];
			entity.OriginalOs_OSTypeID = (System.Int32)row["os_OSTypeID"];
			entity.Os_OSTypeStr = (System.String)row["os_OSTypeStr"];
			
			entity.AcceptChanges();
		}

		#endregion
		
		#region DeepLoad Methods
		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method to load the child Property collections 
        /// one level deep or all child collections all the way down.
        /// This method should only be called by providers who are lazy loading, and 
        /// you should have to set <see cref="EntityProviderBase.DeepLoadType"/> before
        /// calling this method.
		/// </remarks>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="entity">The entity object to load.</param>
		/// <param name="deep">A flag to signal whether to deep load.</param>
		/// <param name="deepLoadType">The <see cref="DeepLoadType"/> method to use</param>
		/// <param name="childTypes">Array of <see cref="System.Type"/> objects</param>
		/// <param name="innerList">A collection of child types for easy access.</param>
		internal override void DeepLoad(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.ComputerOSTypes entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity is ignored, so callers can pass an unresolved reference without
			// checking it first.
			if (entity == null)
			{
				return;
			}
			
			// Recursive child loads are collected first and run only after every relation on this
			// entity has been assigned.
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();
			
			#region DiscoveryComputersCollection
			// The relation key "List<DiscoveryComputers>|DiscoveryComputersCollection" has to
			// match the name that CanDeepLoad and the DeepSession use to track which relations are
			// already loaded.
			if (CanDeepLoad(entity, "List<DiscoveryComputers>|DiscoveryComputersCollection", deepLoadType, innerList))
			{
				// retrieve all entities that relate to this entity
				entity.DiscoveryComputersCollection = DataRepository.DiscoveryComputersProvider.GetByCo_OSTypeID(transactionManager, entity.Os_OSTypeID);

				// Recursion happens only when deep is set and there are children to descend into;
				// an empty collection adds no handle.
				if (deep && entity.DiscoveryComputersCollection.Count > 0)
				{
					// The dictionary is keyed by relation name, so registering the same relation
					// twice would throw ArgumentException.
					deepHandles.Add("DiscoveryComputersCollection",
						new KeyValuePair<Delegate, object>((DeepLoadHandle<DiscoveryComputers>) DataRepository.DiscoveryComputersProvider.DeepLoad,
						new object[] { transactionManager, entity.DiscoveryComputersCollection, deep, deepLoadType, childTypes, innerList }
					));
				}
			}
			#endregion 
			
			// Each delegate is called with its stored argument array, which must match the
			// DeepLoadHandle signature in order and type or DynamicInvoke throws at run time.
			foreach(KeyValuePair<Delegate, object> kvp in deepHandles.Values)
				kvp.Key.DynamicInvoke((object[])kvp.Value);

			deepHandles = null;
		}
		#endregion 
		
		#region DeepSave Methods

		/// <summary>
		/// Deep Save the entire object graph of the Obrefen.CWW.DiscoveryDb.Entities.ComputerOSTypes object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepSaveType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method to Save all child properties in the hierarchy.</remarks>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="entity"><see cref="Obrefen.CWW.DiscoveryDb.Entities.ComputerOSTypes"/> instance</param>
		/// <param name="deepSaveType">Type of deep save method to use</param>
		/// <param name="childTypes">Array of <see cref="System.Type"/> objects</param>
		/// <param name="innerList">A hashtable of child types for easy access.</param>
		internal override bool DeepSave(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.ComputerOSTypes entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			if (entity == null)
			{
				return false;
			}
			#region Save Root Entity through Provider
			// The root entity is saved first so that its id is current before it is copied into
			// the children.
			// A deleted parent is saved last instead, after its children.
			if (entity.EntityState != EntityState.Deleted)
				Save(transactionManager, entity);
			#endregion 

			Dictionary<Delegate, object> deepMethodCalls = new Dictionary<Delegate, object>();
			#region List<DiscoveryComputers>
				// The collection is passed to CanDeepSave, so no null check on it appears here.
				if (CanDeepSave(entity.DiscoveryComputersCollection, "List<DiscoveryComputers>|DiscoveryComputersCollection", deepSaveType, innerList))
				{
					foreach (Obrefen.CWW.DiscoveryDb.Entities.DiscoveryComputers item in entity.DiscoveryComputersCollection)
					{
						// A child whose OS type source object is set takes its foreign key from
						// that object; otherwise it points back to this entity.
						if(item.Co_OSTypeIDSource != null)
						{
							item.Co_OSTypeID = item.Co_OSTypeIDSource.Os_OSTypeID;
						}
						else
						{
							item.Co_OSTypeID = entity.Os_OSTypeID;
						}
					}
				
					// Saving still runs when every item has been removed, so tracked deletions in
					// DeletedItems reach the database.
					if (entity.DiscoveryComputersCollection.Count > 0 || entity.DiscoveryComputersCollection.DeletedItems.Count > 0)
					{
						// The children are saved before their own deep save is queued, so their
						// ids exist before any grandchildren are written.
						DataRepository.DiscoveryComputersProvider.Save(transactionManager, entity.DiscoveryComputersCollection);
						
						deepMethodCalls.Add(
							(DeepSaveHandle<DiscoveryComputers>) DataRepository.DiscoveryComputersProvider.DeepSave,
							new object[] { transactionManager, entity.DiscoveryComputersCollection, deepSaveType, childTypes, innerList }
						);
					}
				}
			#endregion 
			
			// Queued child deep saves run only after every relation on this entity has been saved.
			if (deepMethodCalls.Count > 0)
			{
				foreach(KeyValuePair<Delegate, object> kvp in deepMethodCalls)
					kvp.Key.DynamicInvoke((object[])kvp.Value);
			}
			deepMethodCalls = null;
			if (entity.EntityState == EntityState.Deleted)
				Save(transactionManager, entity);
			return true;
		}
		#endregion 
	}
	
	#region ComputerOSTypesFilterBuilder
	
	/// <summary>
	/// Class that provides a strongly-typed 'Where parameter' clause builder.
	/// The <see cref="SqlFilterBuilder&lt;ComputerOSTypesColumn&gt;.Filter"/> property always returns a new instance of the filter builder.
	/// </summary>
	/// <remarks>
	/// ComputerOSTypesFilterBuilder class is derived from <see cref="SqlFilterBuilder&lt;ComputerOSTypesColumn&gt;"/>
	/// The <see cref="SqlFilterBuilder&lt;ComputerOSTypesColumn&gt;.Filter"/> property always returns a new instance of the filter builder.
	/// </remarks>
	/// <seealso cref="SqlFilterBuilder&lt;ComputerOSTypesColumn&gt;"/>
	/// <seealso cref="ParameterizedSqlFilterBuilder&lt;ComputerOSTypesColumn&gt;"/>
	/// <seealso cref="ComputerOSTypesSortBuilder"/>
	/// <seealso cref="ComputerOSTypesParameterBuilder"/>	
	[CLSCompliant(true)]
	public class ComputerOSTypesFilterBuilder : SqlFilterBuilder<ComputerOSTypesColumn>
	{
		#region Constructors
		
		/// <summary>
		/// Create a new <see cref="ComputerOSTypesFilterBuilder"/> class instance.
		/// </summary>
		public ComputerOSTypesFilterBuilder() : base() { }
		
		/// <summary>
		/// Create a new <see cref="ComputerOSTypesFilterBuilder"/> class instance.
		/// </summary>
		public ComputerOSTypesFilterBuilder(bool ignoreCase) : base(ignoreCase) { }
		
		/// <summary>
		/// Create a new <see cref="ComputerOSTypesFilterBuilder"/> class instance.
		/// </summary>
		public ComputerOSTypesFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
		#endregion Constructors
	}
	#endregion ComputerOSTypesFilterBuilder
	
	#region ComputerOSTypesParameterBuilder
	/// <summary>
	/// Represents the type-safe collection class to generate dynamic parameterize SQL for the <c>ComputerOSTypes</c> table.
	/// </summary>
	/// <seealso cref="SqlFilterBuilder&lt;ComputerOSTypesColumn&gt;"/>
	/// <seealso cref="ParameterizedSqlFilterBuilder&lt;ComputerOSTypesColumn&gt;"/>
	/// <seealso cref="ComputerOSTypesSortBuilder"/>
	/// <seealso cref="ComputerOSTypesFilterBuilder"/>
	[CLSCompliant(true)]
	public class ComputerOSTypesParameterBuilder : ParameterizedSqlFilterBuilder<ComputerOSTypesColumn>
	{
		#region Constructors
		/// <summary>
		/// Create a new <see cref="ComputerOSTypesParameterBuilder"/> class instance.
		/// </summary>
		public ComputerOSTypesParameterBuilder() : base() { }
		
		/// <summary>
		/// Create a new <see cref="ComputerOSTypesParameterBuilder"/> class instance.
		/// </summary>
		public ComputerOSTypesParameterBuilder(bool ignoreCase) : base(ignoreCase) { }
		
		/// <summary>
		/// Create a new <see cref="ComputerOSTypesParameterBuilder"/> class instance.
		/// </summary>
		public ComputerOSTypesParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }				
		#endregion
	}
	#endregion ComputerOSTypesParameterBuilder
}
