using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;

using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;

namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="PortTypeEnumProviderBase"/> implementation.
	/// It exposes methods that returns one or more <c cref="PortTypeEnum"/> instances and also methods to persist an <c cref="PortTypeEnum"/> instance.
	///</summary>
	public abstract class PortTypeEnumProviderBaseCore : EntityProviderBase<Obrefen.CWW.DiscoveryDb.Entities.PortTypeEnum, Obrefen.CWW.DiscoveryDb.Entities.PortTypeEnumKey>
	{
		#region Delete methods

		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="Obrefen.CWW.DiscoveryDb.Data.TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.PortTypeEnumKey key)
		{
			// Composite key wrappers reduce to the single PortTypeID column, so this forwards to
			// the ID-based overload that derived providers implement.
			return Delete(transactionManager, key.PortTypeID);
		}
		
		/// <summary>
		/// 	Deletes rows from the DataSource.
		/// </summary>
		/// <remarks>
		///		Select records from the DataSource where key mathches parameter value then Deletes it.
		/// </remarks>
		/// <param name="portTypeID">. Primary Key.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public bool Delete(System.Int32 portTypeID)
		{
			// A null transaction manager lets the derived implementation run the delete outside
			// any caller transaction.
			return Delete(null, portTypeID);
		}

		/// <summary>
		/// 	Deletes rows from the DataSource.
		/// </summary>
		/// <remarks>
		///		Select records from the DataSource where key mathches parameter value then Deletes it.
		///		<br />
		///		Deletes a record that implements IPortTypeEnum from the datasource.
		/// </remarks>
		/// <param name="portTypeID">. Primary Key.</param>
		/// <param name="transactionManager"> A <see cref="Obrefen.CWW.DiscoveryDb.Data.TransactionManager"/> object.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public abstract bool Delete(TransactionManager transactionManager, System.Int32 portTypeID);
		
		#endregion Delete functions

		#region Get methods

		/// <summary>
		/// 	Gets rows from the datasource based on the key.
		/// </summary>
		/// <remarks>
		/// This methods return data from the current datasource as typed.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="Obrefen.CWW.DiscoveryDb.Data.TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to retrieve.</param>
		/// <returns>Returns an instance of <see cref="Obrefen.CWW.DiscoveryDb.Entities.PortTypeEnum"/> class.</returns>
		public override Obrefen.CWW.DiscoveryDb.Entities.PortTypeEnum Get(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.PortTypeEnumKey key, int start, int pageLength)
		{
			// Start and page length pass straight through, so a page that skips past the single
			// matching row yields whatever the ID overload returns for an empty read.
			return GetByPortTypeID(transactionManager, key.PortTypeID, start, pageLength);
		}
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary (composite) key.
		/// </summary>
		/// <param name="portTypeID">. Primary Key.</param>
		/// <returns>Returns an instance of Entity class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.PortTypeEnum GetByPortTypeID(System.Int32 portTypeID)
		{
			int count = -1;
			// Start 0 with int.MaxValue as page length means no paging; the total count is
			// discarded.
			return GetByPortTypeID(null,portTypeID, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary (composite) key.
		/// </summary>
		/// <param name="portTypeID">. Primary Key.</param>
		/// <returns>Returns an instance of Entity class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.PortTypeEnum GetByPortTypeID(System.Int32 portTypeID, int start, int pageLength)
		{
			int count = -1;
			return GetByPortTypeID(null, portTypeID, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary (composite) key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="Obrefen.CWW.DiscoveryDb.Data.TransactionManager"/> object.</param>
		/// <param name="portTypeID">. Primary Key.</param>
		/// <returns>Returns an instance of Entity class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.PortTypeEnum GetByPortTypeID(TransactionManager transactionManager, System.Int32 portTypeID)
		{
			int count = -1;
			// Same unpaged read as the keyless overload, but enlisted in the caller's transaction.
			return GetByPortTypeID(transactionManager, portTypeID, 0, int.MaxValue , out count);
		}
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary (composite) key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="Obrefen.CWW.DiscoveryDb.Data.TransactionManager"/> object.</param>
		/// <param name="portTypeID">. Primary Key.</param>
		/// <returns>Returns an instance of Entity class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.PortTypeEnum GetByPortTypeID(TransactionManager transactionManager, System.Int32 portTypeID, int start, int pageLength)
		{
			int count = -1;
			return GetByPortTypeID(transactionManager, portTypeID, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary (composite) key.
		/// 	Fill a TList&lt;PortTypeEnum&gt; if it is found in database.
		/// </summary>
		/// <param name="portTypeID">. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="total">out parameter to get total records for query</param>
		/// <returns>Returns an instance of Entity class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.PortTypeEnum GetByPortTypeID(System.Int32 portTypeID, int start, int pageLength, out int count)
		{
			return GetByPortTypeID(null, portTypeID, start, pageLength, out count);
		}
				
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary (composite) key.
		///		Fill a TList&lt;PortTypeEnum&gt; if it is found in database.
		/// </summary>
		/// <param name="transactionManager">A <see cref="Obrefen.CWW.DiscoveryDb.Data.TransactionManager"/> object.</param>
		/// <param name="portTypeID">. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns an instance of Entity class.</returns>
		public abstract Obrefen.CWW.DiscoveryDb.Entities.PortTypeEnum GetByPortTypeID(TransactionManager transactionManager, System.Int32 portTypeID, int start, int pageLength, out int count);
		
		#endregion Get methods

		#region Helper Functions
		
		/// <summary>
		/// 	Fill a TList&lt;PortTypeEnum&gt; From a DataReader
		/// </summary>
		/// <param name="reader">Record interface that exposes methods for reading and updating database records.</param>
		/// <param name="rows">The results as a <see cref="TList&lt;PortTypeEnum&gt;"/>."/>.</param>
		/// <param name="start">Row number at which to start reading.</param>
		///	<param name="pageLength">Number of rows to return.</param>
		public static TList<Obrefen.CWW.DiscoveryDb.Entities.PortTypeEnum> Fill(IDataReader reader, TList<Obrefen.CWW.DiscoveryDb.Entities.PortTypeEnum> rows, int start, int pageLength)
		{
			// advance to the starting row
			for (int i = 0; i < start; i++)
			{
				// Skipping rows consumes the reader; if it runs out before start, the list comes
				// back unchanged and nothing is added.
				if (!reader.Read())
				{
					return rows; // not enough rows, just return
				}
			}
			// At most pageLength rows are added; a page length of zero or less adds none.
			for (int i = 0; i < pageLength; i++)
			{
				if (!reader.Read())
				{
					break; // we are done
				}			

				string key = null;
				PortTypeEnum c = null;
				if (DataRepository.Provider.UseEntityFactory)
				{
					// The tracking key is "PortTypeEnum|" plus the ID, e.g. "PortTypeEnum|7"; a
					// null ID column becomes 0, giving "PortTypeEnum|0".
					key = new System.Text.StringBuilder("PortTypeEnum")
					.Append("|").Append((reader.IsDBNull(reader.GetOrdinal("PortTypeID")))?(int)0:(System.Int32)reader["PortTypeID"]).ToString();
					// With entity tracking on, a row already loaded under the same key returns the
					// same instance, so duplicates across reads share one object.
					c = EntityManager.LocateOrCreate<PortTypeEnum>(
					key.ToString(), // EntityTrackingKey
					"PortTypeEnum",  //Procedure Name
					DataRepository.Provider.EntityCreationalFactoryType, // Entity Creational Factory Type
					DataRepository.Provider.EnableEntityTracking); // Track Entities
				}
				else
				{
					// Without the factory the key stays null, and that null is written to
					// EntityTrackingKey below.
					c = new PortTypeEnum();
				}
				// Column values are copied only when the instance may be overwritten: tracking
				// off, a new instance, or an unchanged one. Under DiscardChanges a changed one is
				// overwritten too, so PreserveChanges keeps local edits. Because && binds tighter
				// than ||, the DiscardChanges branch is tested without the tracking check.
				if(!DataRepository.Provider.EnableEntityTracking || c.EntityState == EntityState.Added ||
					(DataRepository.Provider.EnableEntityTracking &&
					(DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.PreserveChanges && (c.EntityState == EntityState.Unchanged))
					|| (DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.DiscardChanges && (c.EntityState == EntityState.Unchanged || c.EntityState == EntityState.Changed))))
				{
					// Events stay suppressed during the copy so setting the fields does not fire
					// change notifications; AcceptChanges then marks the entity unchanged.
					c.SuppressEntityEvents = true;
					// These direct casts throw InvalidCastException if the column holds DBNull,
					// even though the key above allows a null ID.
					c.PortTypeID = (System.Int32)reader["PortTypeID"];
					c.Name = (System.String)reader["Name"];
					c.EntityTrackingKey = key;
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
					
				}
				// The entity is added even when its values were kept, so the caller gets the
				// tracked instance with local edits intact.
				rows.Add(c);
				
			}
			return rows;
		}
		
		/// <summary>
		/// Refreshes the <see cref="Obrefen.CWW.DiscoveryDb.Entities.PortTypeEnum"/> object from a records that implements <see cref="System.Data.IDataReader"/>.
		/// </summary>
		/// <param name="reader">A records that implements the <see cref="System.Data.IDataReader"/> interface.</param>
		/// <param name="entity">The peristent objects being refreshed.</param>
		public static void RefreshEntity(IDataReader reader, Obrefen.CWW.DiscoveryDb.Entities.PortTypeEnum entity)
		{
			//if row not avail, just return, preserving the current entity values
			if (!reader.Read())
			{
				// An empty reader leaves the entity unchanged, including its pending changes.
				return;
			}
			
			entity.PortTypeID = (System.Int32)reader["PortTypeID"];
			entity.Name = (System.String)reader["Name"];
			
			
			// After the refresh the database values count as the baseline, so the entity reports
			// no changes.
			entity.AcceptChanges();
				
		}
				
		/// <summary>
		/// Refreshes the <see cref="Obrefen.CWW.DiscoveryDb.Entities.PortTypeEnum"/> object from the <see cref="System.Data.DataSet"/>.
		/// </summary>
		/// <param name="dataSet">The <see cref="System.Data.DataSet"/> instance.</param>
		/// <param name="entity">The <see cref="Obrefen.CWW.DiscoveryDb.Entities.PortTypeEnum"/> object being refeshed.</param>
		public static void RefreshEntity(DataSet dataSet, Obrefen.CWW.DiscoveryDb.Entities.PortTypeEnum entity)
		{
			// Only the first row of the first table is read; an empty table throws
			// IndexOutOfRangeException rather than leaving the entity alone.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
            entity.PortTypeID = (System.Int32)dataRow["PortTypeID"];
            entity.Name = (System.String)dataRow["Name"];
	
			
			entity.AcceptChanges();
		}
		
		#endregion Helper Functions
		
		#region DeepLoad Methods
		
		/// <summary>
		/// Deep Loads the <see cref="IPortTypeEnum"/> object and child property using the <see cref="PortTypeEnumProviderBaseCore"/> class.
		/// </summary>
		/// <param name="transactionManager">A <see cref="Obrefen.CWW.DiscoveryDb.Data.TransactionManager"/> object.</param>
		/// <param name="entity">The <see cref="Obrefen.CWW.DiscoveryDb.Entities.PortTypeEnum"/> object to load.</param>
		/// <param name="deep">Loads the complete object hierarchy.</param>
		/// <param name="deepLoadType">Type of deep load operation.</param>
		/// <param name="childTypes">Array of <see cref="Type"/> objects.</param>
		/// <param name="innerList">A <see cref="DeepSession"/> that tracks the objects already loaded.</param>
		internal override void DeepLoad(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.PortTypeEnum entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			if (entity == null)
				return;
			
			// Nested loads are collected first and run only after this entity's own child
			// collections are assigned.
			Dictionary<string, KeyValuePair<System.Delegate, System.Object>> deepHandles = new Dictionary<string, KeyValuePair<System.Delegate, System.Object>>();
			
			#region OpenPortsCollection
			// CanDeepLoad decides from the load type, the child type list and the session whether
			// this collection is loaded, so the session keeps the graph from loading it again.
			if (CanDeepLoad(entity, "List<OpenPorts>|OpenPortsCollection", deepLoadType, innerList))
			{
				// The collection is replaced, not merged, with whatever the database holds for
				// this PortTypeID.
				entity.OpenPortsCollection = DataRepository.OpenPortsProvider.GetByPortTypeEnumID(transactionManager, entity.PortTypeID);

				// Recursion into the children happens only when deep is set and there is at least
				// one child.
				if (deep && entity.OpenPortsCollection.Count > 0)
				{
					deepHandles.Add("OpenPortsCollection", 
					new KeyValuePair<System.Delegate, System.Object>((DeepLoadHandle<Obrefen.CWW.DiscoveryDb.Entities.OpenPorts>) DataRepository.OpenPortsProvider.DeepLoad,
					new object[] { transactionManager, entity.OpenPortsCollection, deep, deepLoadType, childTypes, innerList }
					));
				}
			}
			#endregion 
		
			foreach(KeyValuePair<System.Delegate, System.Object> pair in deepHandles.Values)
			{
				// The arguments array must match the DeepLoadHandle signature in order, or
				// DynamicInvoke throws.
				pair.Key.DynamicInvoke(pair.Value as object[]);
			}
			deepHandles = null;
		}
		#endregion 
		
		#region DeepSave Methods

		/// <summary>
		/// Deep Save the entire object graph of the PortTypeEnum object with criteria based of the child 
		/// Type property array and DeepSaveType.
		/// </summary>
		/// <remarks>
		/// <see cref="Obrefen.CWW.DiscoveryDb.Entities.PortTypeEnum"/>
		/// <see cref="PortTypeEnumProviderBaseCore"/>
		/// </remarks>
		/// <param name="transactionManager">A <see cref="Obrefen.CWW.DiscoveryDb.Data.TransactionManager"/> object.</param>
		/// <param name="entity">The <see cref="Obrefen.CWW.DiscoveryDb.Entities.PortTypeEnum"/> object to save.</param>
		/// <param name="deepSaveType">Type of the deep save.</param>
		/// <param name="childTypes">Array of <see cref="Type"/> objects.</param>
		/// <param name="innerList">A <see cref="DeepSession"/> that tracks the objects already saved.</param>
		internal override bool DeepSave(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.PortTypeEnum entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			if (entity == null) 
			{
				// A null entity reports false; any non-null entity reaches true unless a save
				// throws.
				return false;
			}
			
			
			
			// The parent is saved before its children so a database-assigned PortTypeID is set
			// before it is copied into each child's foreign key.
			// A deleted parent is saved last instead, after its children.
			if (entity.EntityState != EntityState.Deleted)
				Save(transactionManager, entity);
			Dictionary<System.Delegate, System.Object> deepHandles = new Dictionary<System.Delegate, System.Object>();
			
			#region OpenPortsCollection
				// The check runs on the collection itself, so the session can stop the same
				// collection from being saved twice in one graph.
				if (CanDeepSave(entity.OpenPortsCollection, "List<OpenPorts>|OpenPortsCollection", deepSaveType, innerList)) 
				{
					foreach(OpenPorts child in entity.OpenPortsCollection)
					{
						// A child with an explicit source parent keeps that parent's ID; otherwise
						// it is tied to this entity.
						if(child.PortTypeEnumIDSource != null)
					    {
							child.PortTypeEnumID = child.PortTypeEnumIDSource.PortTypeID;
					    }
					    else
					    {
					        child.PortTypeEnumID = entity.PortTypeID;
					    }

					}

					// A save is still needed when every child was removed, so pending deletions
					// get written.
					if (entity.OpenPortsCollection.Count > 0 || entity.OpenPortsCollection.DeletedItems.Count > 0)
					{
						// Children are saved in one pass before recursing, so their own keys exist
						// when grandchildren are saved.
						DataRepository.OpenPortsProvider.Save(transactionManager, entity.OpenPortsCollection);
						
						deepHandles.Add(
						(DeepSaveHandle< Obrefen.CWW.DiscoveryDb.Entities.OpenPorts >) DataRepository.OpenPortsProvider.DeepSave,
						new object[] { transactionManager, entity.OpenPortsCollection, deepSaveType, childTypes, innerList }
						);
					}
				}
			#endregion 
	
			// Dictionary order is not guaranteed, which is harmless here with only one handle.
			foreach(KeyValuePair<System.Delegate, System.Object> pair in deepHandles)
			{
				pair.Key.DynamicInvoke(pair.Value as object[]);
			}
			deepHandles = null;
			if (entity.EntityState == EntityState.Deleted)
				Save(transactionManager, entity);
			
			return true;
		}
		#endregion 
	}
	
	#region PortTypeEnumFilterBuilder
	
	/// <summary>
	///	SqlFilterBuilder&lt;SqlParameter&gt; class is derived from QueryParameterBuilder&lt;TParameter&gt; class. 
	///	It supports special formatting of columns as per their type.	
	///	It is used to customize  the filter that creates filter query for columns of String type.
	/// </summary>
	[CLSCompliant(true)]
	public class PortTypeEnumFilterBuilder : SqlFilterBuilder<PortTypeEnumColumn>
	{
		/// <summary>
		///	Initializes a new instance of the PortTypeEnumFilterBuilder class.
		/// </summary>
		public PortTypeEnumFilterBuilder() : base() { }

		/// <summary>
		///	Initializes a new instance of the PortTypeEnumFilterBuilder class.
		/// </summary>
		/// <param name="ignoreCase">Boolean indicating if comparisons are case sensitive or not.</param>
		public PortTypeEnumFilterBuilder(bool ignoreCase) : base(ignoreCase) { }

		/// <summary>
		///	Initializes a new instance of the PortTypeEnumFilterBuilder class.
		/// </summary>
		/// <param name="ignoreCase">Boolean indicating if comparisons are case sensitive or not.</param>
		/// <param name="useAnd">AND and OR operators.</param>
		public PortTypeEnumFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
	}
	
	#endregion PortTypeEnumFilterBuilder
	
	#region PortTypeEnumParameterBuilder
	
	///<summary>
	///	ParameterizedSqlFilterBuilder&lt;SqlParameterCollection, SqlParameter&gt; class 
	///	is derived from ParameterizedQueryParameterBuilder&lt;TParameterCollection, TParameter&gt; class. 
	///	It supports special formatting of columns as per their type. It uses parameterized query format.
	///	It is used to customize  the filter that creates filter query for columns of String type.
	///</summary>
	[CLSCompliant(true)]
	public class PortTypeEnumParameterBuilder : ParameterizedSqlFilterBuilder<PortTypeEnumColumn>
	{
		/// <summary>
		///	Initializes a new instance of the PortTypeEnumParameterBuilder class.
		/// </summary>
		public PortTypeEnumParameterBuilder() : base() { }

		/// <summary>
		///	Initializes a new instance of the PortTypeEnumParameterBuilder class.
		/// </summary>
		/// <param name="ignoreCase">Boolean indicating if comparisons are case sensitive or not.</param>
		public PortTypeEnumParameterBuilder(bool ignoreCase) : base(ignoreCase) { }

		/// <summary>
		///	Initializes a new instance of the PortTypeEnumParameterBuilder class.
		/// </summary>
		/// <param name="ignoreCase">Boolean indicating if comparisons are case sensitive or not.</param>
		/// <param name="useAnd">AND and OR operators.</param>
		public PortTypeEnumParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
	}
	
	#endregion PortTypeEnumParameterBuilder
}
