#region Using directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.Common;
using System.Xml.Serialization;

using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="AddDeviceAsyncProviderBase"/> implementation.
	/// It exposes methods to retrieve and persist entities.
	///</summary>	
	public abstract class AddDeviceAsyncProviderBaseCore : EntityProviderBase<Obrefen.CWW.DiscoveryDb.Entities.AddDeviceAsync, Obrefen.CWW.DiscoveryDb.Entities.AddDeviceAsyncKey>
	{		
		#region Abstract methods
		
			
		/// <summary>
		///	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="primKey">. Primary Key.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public abstract bool Delete(TransactionManager transactionManager, System.Int32 primKey);
		
		/// <summary>
		/// Returns a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="primKey">. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns an instance of the Entity class that corresponds to the specified data.</returns>
		public abstract Obrefen.CWW.DiscoveryDb.Entities.AddDeviceAsync GetByPrimKey(TransactionManager transactionManager, System.Int32 primKey, int start, int pageLength, out int count);
		#endregion
		
		#region Delete Methods
		/// <summary>
		///	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.AddDeviceAsyncKey key)
		{
			// Any key overload funnels into the primary-key overload, so a derived provider only
			// implements the int-keyed delete once.
			return Delete(transactionManager, key.PrimKey);
		}
		
		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="primKey">. Primary Key.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public bool Delete(System.Int32 primKey)
		{
			// Passing null for the transaction manager lets the derived provider decide how to run
			// without an explicit transaction.
			return Delete(null, primKey);
		}
		#endregion Delete Methods
		
		#region Get By Foreign Key Methods
		#endregion
		
		#region Get By Index Methods
		
		#endregion Get By Index Methods

		#region Get Methods
		/// <summary>
		/// Returns an <see cref="AddDeviceAsync"/> object for the row specified by the <see cref="AddDeviceAsyncKey"/>.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to retrieve.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the Entity class that corresponds to the specified data.</returns>
		public override Obrefen.CWW.DiscoveryDb.Entities.AddDeviceAsync Get(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.AddDeviceAsyncKey key, int start, int pageLength)
		{
			// The abstract overload takes an out count; this one discards it by going through the
			// four-argument wrapper.
			return GetByPrimKey(transactionManager, key.PrimKey, start, pageLength);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the WHERE criteria.
		/// </summary>
		/// <param name="primKey">. Primary Key.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.AddDeviceAsync GetByPrimKey(System.Int32 primKey)
		{
			// The initial value is overwritten by the out parameter; it only satisfies definite
			// assignment.
			int count = -1;
			// A start of 0 and a page length of int.MaxValue mean "read every matching row", so
			// the page limit never cuts the result.
			return GetByPrimKey(null,primKey, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the WHERE criteria.
		/// </summary>
		/// <param name="primKey">. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.AddDeviceAsync GetByPrimKey(System.Int32 primKey, int start, int pageLength)
		{
			int count = -1;
			return GetByPrimKey(null, primKey, start, pageLength, out count);
		}
				
		/// <summary>
		/// 	Gets rows from the datasource based on the WHERE criteria using the specified transaction.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="primKey">. Primary Key.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.AddDeviceAsync GetByPrimKey(TransactionManager transactionManager, System.Int32 primKey)
		{
			// Same full-range read as the parameterless overload, but inside the caller's
			// transaction.
			int count = -1;
			return GetByPrimKey(transactionManager, primKey, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the WHERE criteria using the specified transaction.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="primKey">. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.AddDeviceAsync GetByPrimKey(TransactionManager transactionManager, System.Int32 primKey, int start, int pageLength)
		{
			// The count is dropped; callers needing the total row count must use the overload with
			// the out parameter.
			int count = -1;
			return GetByPrimKey(transactionManager, primKey, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the WHERE criteria.
		/// </summary>
		/// <param name="primKey">. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.AddDeviceAsync GetByPrimKey(System.Int32 primKey, int start, int pageLength, out int count)
		{
			// Runs without a transaction, but still reports the total row count to the caller.
			return GetByPrimKey(null, primKey, start, pageLength, out count);
		}
		
		#endregion Find By Methods

		#region Helper Functions 
		/// <summary>
		/// 	Fill a TList&lt;AddDeviceAsync&gt; From a DataReader.
		/// </summary>		
		/// <param name="reader">An <see cref="System.Data.IDataReader"/> instance which contains the data.</param>
		/// <returns>A <see cref="TList&lt;AddDeviceAsync&gt;"/> instance.</returns>
		public static TList<AddDeviceAsync> Fill(IDataReader reader, TList<AddDeviceAsync> rows, int start, int pageLength)
		{
			//advance to the starting row
			for (int i = 0; i < start; i++)
			{
				// Skipped rows are consumed and discarded, so start counts rows from the reader's
				// current position, not from any key.
				if (!reader.Read())
				{
					// With fewer than start rows, the list comes back with nothing appended rather
					// than throwing.
					return rows; // not enough rows, just return
				}
			}
			
			// A pageLength of 0 or below appends nothing; int.MaxValue reads until the reader is
			// exhausted.
			for (int i = 0; i < pageLength; i++)
			{
				if (!reader.Read())
				break; // we are done
				
				// Key stays null when the entity factory is off, and that null is what
				// EntityTrackingKey receives below.
				string key = null;
				AddDeviceAsync c = null;
				
				if (DataRepository.Provider.UseEntityFactory)
				{	
					// The cache key is "AddDeviceAsync|" plus the primary key, e.g. key 42 gives
					// "AddDeviceAsync|42"; a null PrimKey falls back to 0.
					key = new System.Text.StringBuilder("AddDeviceAsync")
					.Append("|").Append(((reader.IsDBNull(reader.GetOrdinal(@"PrimKey")))?0:(System.Int32)reader[@"PrimKey"]).ToString()).ToString();
					// LocateOrCreate may return an instance already held by the entity manager, so
					// the same row read twice can yield the same object.
					c = EntityManager.LocateOrCreate<AddDeviceAsync>(
					key.ToString(),
					"AddDeviceAsync",
					DataRepository.Provider.EntityCreationalFactoryType,
					DataRepository.Provider.EnableEntityTracking);
				}
				else
				{
					// Without the factory every row gets a fresh, untracked instance, so the
					// overwrite test below always passes through its first clause.
					c = new AddDeviceAsync();
				}
				// A located instance is overwritten only when tracking is off, it is newly added,
				// or the load policy allows it: PreserveChanges refreshes only unchanged entities,
				// DiscardChanges also replaces pending edits. Otherwise the cached values are kept
				// as they are.
				if (!DataRepository.Provider.EnableEntityTracking || c.EntityState == EntityState.Added || (DataRepository.Provider.EnableEntityTracking && (DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged || DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.DiscardChanges && (c.EntityState == EntityState.Unchanged || c.EntityState == EntityState.Changed))))
				{
					// Events are muted so that assigning every column does not raise a change
					// notification per property.
					c.SuppressEntityEvents = true;
					// PrimKey and AsyncType are cast without a DBNull check, so a null in either
					// column throws InvalidCastException.
					c.PrimKey = (System.Int32)reader["PrimKey"];
					c.AsyncType = (System.Int32)reader["AsyncType"];
					// The column is read as "ipAddressDecimal" with a lower-case first letter;
					// lookups by name must keep that spelling.
					c.IpAddressDecimal = (reader.IsDBNull(reader.GetOrdinal("ipAddressDecimal")))?null:(System.String)reader["ipAddressDecimal"];
					c.SubnetMask = (reader.IsDBNull(reader.GetOrdinal("SubnetMask")))?null:(System.String)reader["SubnetMask"];
					c.DeviceIdentifier1 = (reader.IsDBNull(reader.GetOrdinal("DeviceIdentifier1")))?null:(System.String)reader["DeviceIdentifier1"];
					c.DeviceIdentifier2 = (reader.IsDBNull(reader.GetOrdinal("DeviceIdentifier2")))?null:(System.String)reader["DeviceIdentifier2"];
					c.DiscoveryParam1 = (reader.IsDBNull(reader.GetOrdinal("DiscoveryParam1")))?null:(System.String)reader["DiscoveryParam1"];
					c.DiscoveryParam2 = (reader.IsDBNull(reader.GetOrdinal("DiscoveryParam2")))?null:(System.String)reader["DiscoveryParam2"];
					// IPv6Prefix is the only nullable integer column; DBNull maps to null rather
					// than to 0.
					c.IPv6Prefix = (reader.IsDBNull(reader.GetOrdinal("IPv6Prefix")))?null:(System.Int32?)reader["IPv6Prefix"];
					// Tie the instance to its cache key so later loads of the same row find it.
					c.EntityTrackingKey = key;
					// Marks the freshly loaded values as the baseline, so the entity does not
					// report itself as changed.
					c.AcceptChanges();
					// Events are restored only after AcceptChanges, so listeners never see the
					// half-filled state.
					c.SuppressEntityEvents = false;
				}
				// The row is appended even when the overwrite test failed, in which case the list
				// holds the cached instance with its current values.
				rows.Add(c);
			}
			
			// The same list that was passed in is returned, with the new rows appended after any
			// it already held.
			return rows;
		}
		
		/// <summary>
		/// Refreshes the <see cref="AddDeviceAsync"/> object from the <see cref="IDataReader"/>.
		/// </summary>
		/// <param name="reader">A IDataReader object that contains the entity data.</param>
		public static void RefreshEntity(IDataReader reader, AddDeviceAsync entity)
		{
			// With no row to read the entity is left untouched, including its change state.
			if (!reader.Read())
			return;
			
				// Unlike Fill, this path neither suppresses entity events nor checks the load
				// policy; every column is overwritten.
				entity.PrimKey = (System.Int32)reader["PrimKey"];
				entity.AsyncType = (System.Int32)reader["AsyncType"];
				entity.IpAddressDecimal = (reader.IsDBNull(reader.GetOrdinal("ipAddressDecimal")))?null:(System.String)reader["ipAddressDecimal"];
				entity.SubnetMask = (reader.IsDBNull(reader.GetOrdinal("SubnetMask")))?null:(System.String)reader["SubnetMask"];
				entity.DeviceIdentifier1 = (reader.IsDBNull(reader.GetOrdinal("DeviceIdentifier1")))?null:(System.String)reader["DeviceIdentifier1"];
				entity.DeviceIdentifier2 = (reader.IsDBNull(reader.GetOrdinal("DeviceIdentifier2")))?null:(System.String)reader["DeviceIdentifier2"];
				entity.DiscoveryParam1 = (reader.IsDBNull(reader.GetOrdinal("DiscoveryParam1")))?null:(System.String)reader["DiscoveryParam1"];
				entity.DiscoveryParam2 = (reader.IsDBNull(reader.GetOrdinal("DiscoveryParam2")))?null:(System.String)reader["DiscoveryParam2"];
				entity.IPv6Prefix = (reader.IsDBNull(reader.GetOrdinal("IPv6Prefix")))?null:(System.Int32?)reader["IPv6Prefix"];
			// Clears the change state so the refreshed values count as persisted.
			entity.AcceptChanges();
		}
		
		/// <summary>
		/// Refreshes the <see cref="AddDeviceAsync"/> object from the <see cref="DataSet"/>.
		/// </summary>
		/// <param name="dataSet">A DataSet object that contains the entity data.</param>
		public static void RefreshEntity(DataSet dataSet, AddDeviceAsync entity)
		{
			// Only the first row of the first table is used; an empty set throws rather than
			// returning.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			// As in Fill, the two key columns have no DBNull guard.
			entity.PrimKey = (System.Int32)dataRow["PrimKey"];
			entity.AsyncType = (System.Int32)dataRow["AsyncType"];
			// Convert.IsDBNull is used here because a DataRow has no IsDBNull-by-ordinal as the
			// reader does.
			entity.IpAddressDecimal = Convert.IsDBNull(dataRow["ipAddressDecimal"]) ? null : (System.String)dataRow["ipAddressDecimal"];
			entity.SubnetMask = Convert.IsDBNull(dataRow["SubnetMask"]) ? null : (System.String)dataRow["SubnetMask"];
			entity.DeviceIdentifier1 = Convert.IsDBNull(dataRow["DeviceIdentifier1"]) ? null : (System.String)dataRow["DeviceIdentifier1"];
			entity.DeviceIdentifier2 = Convert.IsDBNull(dataRow["DeviceIdentifier2"]) ? null : (System.String)dataRow["DeviceIdentifier2"];
			entity.DiscoveryParam1 = Convert.IsDBNull(dataRow["DiscoveryParam1"]) ? null : (System.String)dataRow["DiscoveryParam1"];
			entity.DiscoveryParam2 = Convert.IsDBNull(dataRow["DiscoveryParam2"]) ? null : (System.String)dataRow["DiscoveryParam2"];
			// A DBNull prefix becomes null, matching the reader path.
			entity.IPv6Prefix = Convert.IsDBNull(dataRow["IPv6Prefix"]) ? null : (System.Int32?)dataRow["IPv6Prefix"];
			entity.AcceptChanges();
		}
		#endregion 
		
		#region DeepLoad Methods
		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Level Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method to load the child property collection in this <see cref="IEntity"/> instance only N Levels Deep.
		/// The entity will not be returned populated with it's child property collection members.
		/// You must persist the <see cref="IEntity"/> Object when finished.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">Obrefen.CWW.DiscoveryDb.Entities.AddDeviceAsync instance.</param>
		/// <param name="deep">
		/// The properties that should be loaded, set this to null to load all properties.
		/// Type of deep load method that will be used when we load the child property collection.
		/// </param>
		/// <param name="deepLoadType">Type of deep load method that will be used when we deep load the child property collection.</param>
		/// <param name="childTypes">
		/// <see cref="Type"/> Array of entity types that should be loaded, null will load all child property collections.
		/// Just passing the top level entity types will load only only the first level of the hierarchy graph.
		/// </param>
		/// <param name="innerList">
		/// A dictionary of all <see cref="IEntity"/> references and keys loaded already.
		/// The key is type + '|" + primarykey if the type is <see cref="IEntityKey"/> for the deep loaded entity.
		/// </param>
		internal override void DeepLoad(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.AddDeviceAsync entity, bool deep, DeepLoadType deepLoadType, Type[] childTypes, DeepSession innerList)
		{		
			// A null entity is a no-op, so callers may pass an optional result straight through.
			if ( entity == null )
			return;

			#region AddDeviceAsyncChild
			/*
			// RELATIONSHIP DETAILS
			Hierarchy 1 relationships
			-----------------------------------------------------
			AddDeviceAsync Entity is the Parent Table
			None
			-----------------------------------------------------
			*/

			#endregion AddDeviceAsyncChild
				
			#region List<Container>
			#endregion
			
			
			Dictionary<string, KeyValuePair<Delegate, object>> data = new Dictionary<string, KeyValuePair<Delegate, object>>();
			// The dictionary is created empty and never filled, so this loop does nothing; it
			// stays as the hook where related loads would be invoked.
			foreach (KeyValuePair<Delegate, object> pair in data.Values)
			{
				// Each delegate receives its stored value unpacked as the argument array.
				pair.Key.DynamicInvoke(pair.Value as object[]);
			}
		}
		#endregion
		
			
		#region DeepSave Methods

		/// <summary>
		/// Deep Save the entire object graph of the AddDeviceAsync object with criteria based of the child 
		/// property collections only N Level Deep based on DeepSaveType.
		/// </summary>
		/// <remarks>
		/// Use this method to Save the child property collection in this <see cref="IEntity"/> instance only N Levels Deep.
		/// When this method is called, one, now or none of the related entities in the hierarchy may be saved.
		/// It also saves  the ICollection <see cref="IEntity"/> objects (child property collections)
		/// loaded in this instance when any Save methods is called
		/// (including the Save, Update, Insert and Delete methods).
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">Obrefen.CWW.DiscoveryDb.Entities.AddDeviceAsync instance.</param>
		/// <param name="deepSaveType">Type of deep save method that will be used when we save the child property collection.</param>
		/// <param name="childTypes">
		/// <see cref="Type"/> Array of entity types that should be saved, null will save all modified child property collections.
		/// Just passing the top level entity types will load only only the first level of the hierarchy graph.
		/// </param>
		/// <param name="innerList">
		/// A dictionary of all <see cref="IEntity"/> references and keys loaded already.
		/// The key is type + '|" + primarykey if the type is <see cref="IEntityKey"/> for the deep loaded entity.
		/// </param>		
		internal override bool DeepSave(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.AddDeviceAsync entity, DeepSaveType deepSaveType, Type[] childTypes, DeepSession innerList)
		{
			// Returning false for a null entity is the only failure signal this method gives;
			// nothing is saved.
			if (entity == null)
			{
				// Reports that nothing was saved, without throwing.
				return false;
			}
			
			// The parent is saved first so that any back-references run below would see its
			// persisted key.
			Save(transactionManager, entity);
			
			#region AddDeviceAsyncChild
			/*	
			// RELATIONSHIP DETAILS
			Hierarchy 1 relationships
			-----------------------------------------------------
			AddDeviceAsync Entity is the Parent Table
			None
			-----------------------------------------------------
			*/

			#endregion AddDeviceAsyncChild
	
			
			#region List<Container>
			#endregion
			
			//Save Back References
			Dictionary<Delegate, object> data = new Dictionary<Delegate, object>();

			// The back-reference dictionary is empty, so only the entity itself is saved.
			foreach (KeyValuePair<Delegate, object> pair in data)
			{
				// Stored values are passed as the delegate's argument array.
				pair.Key.DynamicInvoke(pair.Value as object[]);
			}
		
			// True here means only that Save was called; the result of Save itself is not checked.
			return true;
		}
		#endregion	
	} // end class
	
	#region AddDeviceAsyncFilterBuilder
	
	/// <summary>
	/// Class that provides a simple interface to build query filters
	/// for a strongly typed version of this DAL.
	/// Also known as the Where Clause helper class.
	/// </summary>
	[CLSCompliant(true)]
	public class AddDeviceAsyncFilterBuilder : SqlFilterBuilder<AddDeviceAsyncColumn>
	{	
		#region Constructors
		
		/// <summary>
		/// Initializes a new instance of the <see cref="AddDeviceAsyncFilterBuilder"/> class.
		/// </summary>
		public AddDeviceAsyncFilterBuilder() : base() { }
		
		/// <summary>
		/// Initializes a new instance of the <see cref="AddDeviceAsyncFilterBuilder"/> class.
		///	using case insensitive comparision of filter value if true otherwise: case sensitive comparision.
		/// </summary>
		public AddDeviceAsyncFilterBuilder(bool ignoreCase): base(ignoreCase) { }
		
		/// <summary>
		/// Initializes a new instance of the <see cref="AddDeviceAsyncFilterBuilder"/> class.
		///	using case insensitive comparision of filter value if true otherwise: case sensitive comparision
		///	using And if true otherwise: Or.
		/// </summary>
		public AddDeviceAsyncFilterBuilder(bool ignoreCase, bool useAnd): base(ignoreCase, useAnd) { }
		
		#endregion Constructors
	}
	#endregion
	
	#region AddDeviceAsyncParameterBuilder

	/// <summary>
	/// Parameter Class that wraps parameters as IDataParameter Object
   	/// which is passed to the Dynamic Query Methods.
	/// </summary>
	[CLSCompliant(true)]
	public class AddDeviceAsyncParameterBuilder : ParameterizedSqlFilterBuilder<AddDeviceAsyncColumn>
	{
		#region Constructors
		
		/// <summary>
		/// Initializes a new instance of the <see cref="AddDeviceAsyncParameterBuilder"/> class.
		/// </summary>
		public AddDeviceAsyncParameterBuilder() : base() { }
		
		/// <summary>
		/// Initializes a new instance of the <see cref="AddDeviceAsyncParameterBuilder"/> class.
		///	using case insensitive comparision of filter value if true otherwise: case sensitive comparision.
		/// </summary>
		public AddDeviceAsyncParameterBuilder(bool ignoreCase): base(ignoreCase) { }
		
		/// <summary>
		/// Initializes a new instance of the <see cref="AddDeviceAsyncParameterBuilder"/> class.
		///	using case insensitive comparision of filter value if true otherwise: case sensitive comparision
		///	using And if true otherwise: Or.
		/// </summary>
		public AddDeviceAsyncParameterBuilder(bool ignoreCase, bool useAnd): base(ignoreCase, useAnd) { }
		
		#endregion Constructors
	} // end class

	#endregion
}
