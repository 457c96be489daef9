#region Using Directives
using System;
using System.Data;
using System.Collections.Generic;

using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{
	#region EventsProviderBaseCore

	///<summary>
	/// This class is the base class for any <see cref="EventsProviderBase"/> implementation.
	/// It exposes predefined Data Access Methods ( CRUD ) for the <see cref="Obrefen.CWW.DiscoveryDb.Entities.Events"/> entity.
	/// Use this class only if you can ensure that no entity tracking features will be required,
	/// otherwise <see cref="EventsProviderBase : EventsProviderBaseCore"/>.
	/// </summary>
	public abstract class EventsProviderBaseCore : EntityProviderBase<Obrefen.CWW.DiscoveryDb.Entities.Events, Obrefen.CWW.DiscoveryDb.Entities.EventsKey>
	{
		#region Delete Methods
		
		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="ev_primKey">. Primary Key.</param>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <returns>Returns true if operation suceeded.</returns>
		public abstract bool Delete(TransactionManager transactionManager, System.Int32 ev_primKey);

		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.EventsKey key)
		{
			// The composite-key overload reduces to the single integer key. The abstract overload
			// above does the actual delete.
			return Delete(transactionManager, key.Ev_primKey);
		}

		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <param name="ev_primKey">. Primary Key.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public bool Delete(System.Int32 ev_primKey)
		{
			// A null TransactionManager is passed to the abstract overload, so the delete is not
			// enlisted in any caller transaction.
			return Delete(null, ev_primKey);
		}
		#endregion Delete Methods
		
		#region Get By Index Functions
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key parameters and on the strong typed params.
		///     CALLER IS RESPONSIBLE FOR NULL CHECKING IF SUPPLYING NULLABLE VALUES.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="ev_primKey">. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public abstract Obrefen.CWW.DiscoveryDb.Entities.Events GetByEv_primKey(TransactionManager transactionManager, System.Int32 ev_primKey, int start, int pageLength, out int count);

		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to retrieve.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public override Obrefen.CWW.DiscoveryDb.Entities.Events Get(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.EventsKey key, int start, int pageLength)
		{
			return GetByEv_primKey(transactionManager, key.Ev_primKey, start, pageLength );
		}


		
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key parameters and on the strong typed params.
		///     CALLER IS RESPONSIBLE FOR NULL CHECKING IF SUPPLYING NULLABLE VALUES.
		/// </summary>
		/// <returns>Returns an instance of the Entity class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.Events GetByEv_primKey(System.Int32 ev_primKey)
		{
			int count = -1;
			// Page 0 with length int.MaxValue requests every matching row. The total count is
			// discarded, and -1 is only its initial value.
			return GetByEv_primKey(null,ev_primKey, 0, int.MaxValue, out count);
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the primary key parameters and on the strong typed params.
		///     CALLER IS RESPONSIBLE FOR NULL CHECKING IF SUPPLYING NULLABLE VALUES.
		/// </summary>
		/// <param name="ev_primKey">. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.Events GetByEv_primKey(System.Int32 ev_primKey, int start, int pageLength)
		{
			int count = -1;
			return GetByEv_primKey(null, ev_primKey, start, pageLength, out count);
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the primary key parameters and on the strong typed params.
		///     CALLER IS RESPONSIBLE FOR NULL CHECKING IF SUPPLYING NULLABLE VALUES.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="ev_primKey">. Primary Key.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.Events GetByEv_primKey(TransactionManager transactionManager, System.Int32 ev_primKey)
		{
			int count = -1;
			return GetByEv_primKey(transactionManager, ev_primKey, 0, int.MaxValue, out count);
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the primary key parameters and on the strong typed params.
		///     CALLER IS RESPONSIBLE FOR NULL CHECKING IF SUPPLYING NULLABLE VALUES.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="ev_primKey">. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.Events GetByEv_primKey(TransactionManager transactionManager, System.Int32 ev_primKey, int start, int pageLength)
		{
			int count = -1;
			return GetByEv_primKey(transactionManager, ev_primKey, start, pageLength, out count);
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the primary key parameters and on the strong typed params.
		///     CALLER IS RESPONSIBLE FOR NULL CHECKING IF SUPPLYING NULLABLE VALUES.
		/// </summary>
		/// <param name="ev_primKey">. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.Events GetByEv_primKey(System.Int32 ev_primKey, int start, int pageLength, out int count)
		{
			return GetByEv_primKey(null, ev_primKey, start, pageLength, out count);
		}
		
		#endregion
		
		#region Fill Methods
		/// <summary>
		///		Fills a list of <see cref="EventsProviderBase"/> class from the DataSource.
		/// </summary>
		/// <param name="reader"><see cref="IDataReader"/> reader.</param>
		/// <param name="rows">A list of <c>Events</c> class.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns the filled list.</returns>
		public static Obrefen.CWW.DiscoveryDb.Entities.TList<Events> Fill(IDataReader reader, Obrefen.CWW.DiscoveryDb.Entities.TList<Events> rows, int start, int pageLength)
		{
			// advance to the starting row
			for (int i = 0; i < start; i++)
			{
				// Each skipped row consumes one Read, so start is a zero-based row offset. If the
				// result has fewer than start rows, the list is returned as passed in with nothing
				// added, and no error is raised.
				if (!reader.Read())
					return rows; // not enough rows, just return
			}
			// pageLength caps the rows taken after the skip. The key lookups pass int.MaxValue,
			// which means "read to the end". A pageLength of zero or less adds nothing.
			for (int i = 0; i < pageLength; i++)
			{
				if (!reader.Read())
					break; // we are done
					
				string key = null;
							
				Events c = null;
				if (DataRepository.Provider.UseEntityFactory)
				{
					// The tracking key is the entity name, a pipe and the primary key, for example
					// "Events|42". A null key column falls back to 0, giving "Events|0", so every
					// such row shares one tracked instance.
					key = new System.Text.StringBuilder("Events")
					.Append("|").Append((reader.IsDBNull(reader.GetOrdinal("ev_primKey"))? 0 : (System.Int32)reader["ev_primKey"])).ToString();
					// With tracking enabled, the same key yields the same instance across calls.
					// The list can then hold an object that other code already holds and may have
					// edited.
					c = EntityManager.LocateOrCreate<Events>(
					key.ToString(), // EntityTrackingKey
					"Events",	// Creational Type
					DataRepository.Provider.EntityCreationalFactoryType,	//Factory used to create entity
					DataRepository.Provider.EnableEntityTracking); // Track this entity?
				}
				else
					c = new Events();
					
				// The row values are copied only when this is true: tracking is off, or the entity
				// is newly added, or the load policy allows overwriting its current state.
				// PreserveChanges overwrites only Unchanged entities. DiscardChanges also
				// overwrites Changed ones. In any other case the entity keeps its in-memory values
				// but is still added to the list.
				if (!DataRepository.Provider.EnableEntityTracking ||
					(c.EntityState == EntityState.Added) ||
					(DataRepository.Provider.EnableEntityTracking &&
						(
							(DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged)
							||
							(DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.DiscardChanges && (c.EntityState == EntityState.Unchanged || c.EntityState == EntityState.Changed))
						)
					))
				{
					// Events are suppressed while the fields are assigned, so that listeners see
					// no change notifications during the load.
					c.SuppressEntityEvents = true;

					// These are direct casts, so a DBNull in any column throws
					// InvalidCastException. This happens even though the key built above tolerates
					// a null primary key.
					c.Ev_primKey = (System.Int32)reader["ev_primKey"];
					c.Ev_Method = (System.String)reader["ev_Method"];
					c.Ev_Class = (System.String)reader["ev_Class"];
					c.Ev_Interface = (System.String)reader["ev_Interface"];
					c.Ev_Assembly = (System.String)reader["ev_Assembly"];
					c.Ev_Applicability = (System.String)reader["ev_Applicability"];
					c.Ev_Disabled = (System.Boolean)reader["ev_Disabled"];
					c.Ev_LiveDevicesOnly = (System.Boolean)reader["ev_LiveDevicesOnly"];
					// When no entity factory is used, key is still null here. The entity is then
					// left with no tracking key.
					c.EntityTrackingKey = key;
					// AcceptChanges marks the freshly loaded values as the unchanged baseline. It
					// must come after all the assignments, or the entity would look Changed.
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}
				// The entity is added whether or not it was refreshed, so the list length reflects
				// rows read, not rows copied.
				rows.Add(c);
			}
			return rows;
		}

		/// <summary>
		///		Refreshes the <see cref="Obrefen.CWW.DiscoveryDb.Entities.Events"/> object from the <see cref="IDataReader"/>.
		/// </summary>
		/// <param name="reader">The <see cref="IDataReader"/> to read from.</param>
		/// <param name="entity">The <see cref="Obrefen.CWW.DiscoveryDb.Entities.Events"/> object.</param>
		public static void RefreshEntity(IDataReader reader, Obrefen.CWW.DiscoveryDb.Entities.Events entity)
		{
			// Only the first remaining row is read. An empty reader returns early and leaves the
			// entity untouched.
			if (!reader.Read())
				return;
			
			entity.Ev_primKey = (System.Int32)reader["ev_primKey"];
			entity.Ev_Method = (System.String)reader["ev_Method"];
			entity.Ev_Class = (System.String)reader["ev_Class"];
			entity.Ev_Interface = (System.String)reader["ev_Interface"];
			entity.Ev_Assembly = (System.String)reader["ev_Assembly"];
			entity.Ev_Applicability = (System.String)reader["ev_Applicability"];
			entity.Ev_Disabled = (System.Boolean)reader["ev_Disabled"];
			entity.Ev_LiveDevicesOnly = (System.Boolean)reader["ev_LiveDevicesOnly"];
			entity.AcceptChanges();
		}
		#endregion
		
		#region Refresh Methods
		
		/// <summary>
		///		Refreshes the <see cref="Obrefen.CWW.DiscoveryDb.Entities.Events"/> object from the <see cref="DataSet"/>.
		/// </summary>
		/// <param name="dataSet">The <see cref="DataSet"/> instance to read from.</param>
		/// <param name="entity">The <see cref="Obrefen.CWW.DiscoveryDb.Entities.Events"/> object.</param>
		public static void RefreshEntity(DataSet dataSet, Obrefen.CWW.DiscoveryDb.Entities.Events entity)
		{
			// Only the first row of the first table is used. An empty table throws rather than
			// returning.
			DataRow row = dataSet.Tables[0].Rows[0];
			
			entity.Ev_primKey = (System.Int32)row["ev_primKey"];
			entity.Ev_Method = (System.String)row["ev_Method"];
			entity.Ev_Class = (System.String)row["ev_Class"];
			entity.Ev_Interface = (System.String)row["ev_Interface"];
			entity.Ev_Assembly = (System.String)row["ev_Assembly"];
			entity.Ev_Applicability = (System.String)row["ev_Applicability"];
			entity.Ev_Disabled = (System.Boolean)row["ev_Disabled"];
			entity.Ev_LiveDevicesOnly = (System.Boolean)row["ev_LiveDevicesOnly"];
			// Unlike Fill, neither RefreshEntity overload sets SuppressEntityEvents or
			// EntityTrackingKey.
			entity.AcceptChanges();
		}
		#endregion
		
		#region DeepLoad Methods

		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType" />.
		/// </summary>
		/// <remarks>
		/// Use this method with caution as it is possible to DeepLoad with Recursion and traverse an entire object graph.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object</param>
		/// <param name="entity">The <see cref="Obrefen.CWW.DiscoveryDb.Entities.EventsBase"/> object to load.</param>
		/// <param name="deep">Boolean. True to deep load child properties; false to shallow load the specified entity.</param>
		/// <param name="deepLoadType">
		/// Type of <see cref="DeepLoadType"/> for loading this Entity.
		/// It can be either one the DeepLoad methods must be inclusive or exclusive.
		/// </param>
		/// <param name="childTypes">Since we are working with an abstract collection, we need to specify the types that are to be excluded or included.</param>
		/// <param name="innerList">
		/// A strongly typed <see cref="TList&lt;T&gt;"/> of <see cref="Obrefen.CWW.DiscoveryDb.Entities.IEntity"/> that is to be excluded from the DeepLoad. Necessary for N levels deep loading
		/// to implement Lazy Loading.
		/// </param>
		internal override void DeepLoad(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.Events entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{ 
		    if (entity == null)
				return;
			// The handle dictionary is created empty and nothing adds to it, so the loop runs zero
			// times. For this entity, DeepLoad only checks for null.
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();
			foreach(KeyValuePair<Delegate, object> pair in deepHandles.Values)
			{
				pair.Key.DynamicInvoke(pair.Value as object[]);
			}			
            
		}

		internal override bool DeepSave(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.Events entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			if (entity == null)
				return false;

			// The entity itself is saved first. The handle dictionary below stays empty, so no
			// child saves run and the result is true whenever the entity is not null.
			Save(transactionManager, entity);
			Dictionary<Delegate, object> deepHandles = new Dictionary<Delegate, object>();
			foreach(KeyValuePair<Delegate, object> pair in deepHandles)
			{
				pair.Key.DynamicInvoke(pair.Value as object[]);
			}			
			return true;
		}

		#endregion
	}



	#endregion EventsProviderBaseCore
	#region EventsFilterBuilder

	/// <summary>
	/// Class that represents a FilterBuilder object.
	///	This class may be derived from by custom code to modify the underlying execution of the DataRepository  methods.
	/// </summary>
	[System.CLSCompliant(true)]
	public class EventsFilterBuilder : SqlFilterBuilder<EventsColumn>
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="EventsFilterBuilder"/> class.
		/// </summary>
		public EventsFilterBuilder() : base() { }
		
		/// <summary>
		/// Initializes a new instance of the <see cref="EventsFilterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">if set to 'true', ignore case; otherwise, case-sensitive.</param>
		public EventsFilterBuilder(bool ignoreCase) : base(ignoreCase) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="EventsFilterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">if set to 'true', ignore case; otherwise, case-sensitive.</param>
		/// <param name="useAnd">if set to <c>true</c> [use and].</param>
		public EventsFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }

		#endregion Constructors
	} // End Class
	
	#endregion EventsFilterBuilder

	#region EventsParameterBuilder
	
	/// <summary>
	/// Represents a Parameter Builder object which helps build dynamic parameterize queries.
	/// </summary>
	[System.CLSCompliant(true)]
	public class EventsParameterBuilder : ParameterizedSqlFilterBuilder<EventsColumn>
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="EventsParameterBuilder"/> class.
		/// </summary>
		public EventsParameterBuilder() : base() { }

		/// <summary>
		/// Initializes a new instance of the <see cref="EventsParameterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> [ignore case].</param>
		public EventsParameterBuilder(bool ignoreCase) : base(ignoreCase) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="EventsParameterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c> [ignore case].</param>
		/// <param name="useAnd">if set to <c>true</c> [use and].</param>
		public EventsParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }

		#endregion
	} // End Class
	
	#endregion EventsParameterBuilder
} // end namespace
