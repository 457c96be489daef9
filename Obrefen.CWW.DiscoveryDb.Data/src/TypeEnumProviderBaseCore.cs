using System;
using System.Data;
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Data;

namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="TypeEnumProviderBase"/> implementation.
	/// </summary>
	public abstract class TypeEnumProviderBaseCore : EntityProviderBase<Obrefen.CWW.DiscoveryDb.Entities.TypeEnum, Obrefen.CWW.DiscoveryDb.Entities.TypeEnumKey>
	{
		#region Delete Methods

		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <remarks>
		/// This version does not enlist in a transaction context.
		/// Deletes based on primary key(s).</remarks>
		///<param name="typeEnumID">. Primary Key.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public bool Delete(System.Int32 typeEnumID)
		{
			// With a null transaction manager, the delete runs outside any transaction context and
			// goes through the abstract overload.
			return Delete(null, typeEnumID);
		}
		
		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.TypeEnumKey key)
		{
			// This unpacks the key object to its single integer TypeEnumID.
			return Delete(transactionManager, key.TypeEnumID);
		}
		
		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="typeEnumID">. Primary Key.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public abstract bool Delete(TransactionManager transactionManager, System.Int32 typeEnumID);
		#endregion Delete Methods
		
		#region Get Methods

		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to retrieve.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public override Obrefen.CWW.DiscoveryDb.Entities.TypeEnum Get(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.TypeEnumKey key, int start, int pageLength)
		{
			// The paging arguments apply to a single-key lookup, so a start above zero can skip
			// the only matching row.
			return GetByTypeEnumID(transactionManager, key.TypeEnumID, start, pageLength);
		}

		#endregion

		#region Get By Index Functions
			
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key.
		/// </summary>
		/// <param name="typeEnumID">. Primary Key.</param>
		/// <returns>Returns an instance of the <see cref="Obrefen.CWW.DiscoveryDb.Entities.TypeEnum"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TypeEnum GetByTypeEnumID(System.Int32 typeEnumID)
		{
			int count = -1;
			// Zero and int.MaxValue mean no paging. The -1 count is discarded after the call.
			return GetByTypeEnumID(null,typeEnumID, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key and paging parameters.
		/// </summary>
		/// <param name="typeEnumID">. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the <see cref="Obrefen.CWW.DiscoveryDb.Entities.TypeEnum"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TypeEnum GetByTypeEnumID(System.Int32 typeEnumID, int start, int pageLength)
		{
			int count = -1;
			return GetByTypeEnumID(null, typeEnumID, start, pageLength, out count);
		}
				
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key and paging parameters.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="typeEnumID">. Primary Key.</param>
		/// <returns>Returns an instance of the <see cref="Obrefen.CWW.DiscoveryDb.Entities.TypeEnum"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TypeEnum GetByTypeEnumID(TransactionManager transactionManager, System.Int32 typeEnumID)
		{
			int count = -1;
			return GetByTypeEnumID(transactionManager, typeEnumID, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key and paging parameters.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="typeEnumID">. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the <see cref="Obrefen.CWW.DiscoveryDb.Entities.TypeEnum"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TypeEnum GetByTypeEnumID(TransactionManager transactionManager, System.Int32 typeEnumID, int start, int pageLength)
		{
			int count =  -1;
			return GetByTypeEnumID(transactionManager, typeEnumID, start, pageLength, out count);
		}
				
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key and paging parameters.
		/// </summary>
		/// <param name="typeEnumID">. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns an instance of the <see cref="Obrefen.CWW.DiscoveryDb.Entities.TypeEnum"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TypeEnum GetByTypeEnumID(System.Int32 typeEnumID, int start, int pageLength, out int count)
		{
			// This is the only convenience overload that returns the total record count to the
			// caller.
			return GetByTypeEnumID(null, typeEnumID, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key and paging parameters.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="typeEnumID">. Primary Key.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns an instance of the <see cref="Obrefen.CWW.DiscoveryDb.Entities.TypeEnum"/> class.</returns>
		public abstract Obrefen.CWW.DiscoveryDb.Entities.TypeEnum GetByTypeEnumID(TransactionManager transactionManager, System.Int32 typeEnumID, int start, int pageLength, out int count);
		
		#endregion

		#region Fill Methods

		/// <summary>
		/// Fill's a TList&lt;TypeEnum&gt; From a Datareader
		/// </summary>
		/// <param name="reader">.NET framework SqlDataReader</param>
		/// <param name="rows">The results as an instance of TList&lt;TypeEnum&gt;</param>
		/// <param name="start">Row number at which to start reading</param>
		/// <param name="pageLength">Number of rows to return</param>
		/// <returns>A <see cref="TList&lt;TypeEnum&gt;"/> instance filled using the SqlDataReader</returns>
		/// <remarks>
		/// Use this method instead of the Load() methods if you will be populating a
		/// TList&lt;TypeEnum&gt; object with all the records from the corresponding table (i.e. no JOIN clause).
		/// And when you are not interested in paging information.
		/// </remarks>
		public static TList<TypeEnum> Fill(IDataReader reader, TList<TypeEnum> rows, int start, int pageLength)
		{
			// advance to the starting row
			for (int i = 0; i < start; i++)
			{
				// If fewer rows exist than start, the list is returned unchanged and nothing is
				// appended.
				if (!reader.Read())
					return rows;
			}

			// Appends up to pageLength rows. For example, start 0 and pageLength 3 read the first
			// three rows, or fewer if the reader ends.
			for (int i = 0; i < pageLength; i++)
			{
				if (!reader.Read())
					break;

				string key = null;
				Obrefen.CWW.DiscoveryDb.Entities.TypeEnum c = null;
				
				if (DataRepository.Provider.UseEntityFactory)
				{
					// The tracking key has the form "TypeEnum|" followed by the ID, for example
					// "TypeEnum|7". A null ID is written as 0. EntityManager returns the existing
					// instance for a key it already tracks.
					key = new System.Text.StringBuilder("TypeEnum")
					.Append("|").Append((reader.IsDBNull(reader.GetOrdinal("TypeEnumID")))?0:(System.Int32)reader["TypeEnumID"]).ToString();
					c = EntityManager.LocateOrCreate<TypeEnum>(key.ToString(), "TypeEnum", DataRepository.Provider.EntityCreationalFactoryType, DataRepository.Provider.EnableEntityTracking);
				}
				else
				{
					// Without the factory, there is no shared instance and the tracking key stays
					// null.
					c = new TypeEnum();
				}
				
				// Values are overwritten only if tracking is off, the entity is Added, or the load
				// policy permits it. PreserveChanges overwrites only Unchanged entities.
				// DiscardChanges also overwrites Changed ones. Otherwise the tracked instance
				// keeps its values but is still added.
				if (!DataRepository.Provider.EnableEntityTracking ||
					c.EntityState == Obrefen.CWW.DiscoveryDb.Entities.EntityState.Added ||
					(DataRepository.Provider.EnableEntityTracking && 
					(
						DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.PreserveChanges 
						&& c.EntityState == Obrefen.CWW.DiscoveryDb.Entities.EntityState.Unchanged
						||
						DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.DiscardChanges 
						&& (c.EntityState == Obrefen.CWW.DiscoveryDb.Entities.EntityState.Unchanged
						|| c.EntityState == Obrefen.CWW.DiscoveryDb.Entities.EntityState.Changed)
					)))
				{
					// suppressEntityEvents
					c.SuppressEntityEvents = true;

					c.TypeEnumID = (System.Int32)reader["TypeEnumID"];
					// Name is cast without a DBNull check, so a null Name in the data throws
					// InvalidCastException.
					c.Name = (System.String)reader["Name"];
					c.EntityTrackingKey = key;
					// AcceptChanges sets the loaded values as the baseline, so the entity is not
					// seen as modified. Events are re-enabled only after this.
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}
				rows.Add(c);
			}
			
			return rows;
		}
		
		/// <summary>
		/// Refreshes the <see cref="Obrefen.CWW.DiscoveryDb.Entities.TypeEnum"/> object from the <see cref="IDataReader"/>.
		/// </summary>
		/// <param name="reader">The <see cref="IDataReader"/> to read from.</param>
		/// <param name="entity">The <see cref="Obrefen.CWW.DiscoveryDb.Entities.TypeEnum"/> object to refresh.</param>
		public static void RefreshEntity(IDataReader reader, Obrefen.CWW.DiscoveryDb.Entities.TypeEnum entity)
		{
			// Only the first row is used. An empty reader leaves the entity unchanged without an
			// error.
			if (!reader.Read())
				return;
			
			entity.TypeEnumID = (System.Int32)reader["TypeEnumID"];
			entity.Name = (System.String)reader["Name"];
			entity.AcceptChanges();
		}
		
		/// <summary>
		/// Refreshes the <see cref="Obrefen.CWW.DiscoveryDb.Entities.TypeEnum"/> object from the <see cref="DataSet"/>.
		/// </summary>
		/// <param name="dataSet">The <see cref="DataSet"/> to read from.</param>
		/// <param name="entity">The <see cref="Obrefen.CWW.DiscoveryDb.Entities.TypeEnum"/> object.</param>
		public static void RefreshEntity(DataSet dataSet, Obrefen.CWW.DiscoveryDb.Entities.TypeEnum entity)
		{
			// This requires a first table with at least one row, otherwise it throws.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			entity.TypeEnumID = (System.Int32)dataRow["TypeEnumID"];
			// Both columns are cast directly, so DBNull in either one throws.
			entity.Name = (System.String)dataRow["Name"];
			entity.AcceptChanges();
		}
		#endregion 
		
		#region DeepLoad

		/// <summary>
		/// A null entity is ignored. Child loads are collected as handles and run only after every
		/// relation on this entity has been assigned.
		/// </summary>
		internal override void DeepLoad(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.TypeEnum entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			if (entity == null)
				return;

			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();

			#region List<ModelCapability>
			// RelationshipType.OneToMany
			if (CanDeepLoad(entity, "List<ModelCapability>|ModelCapabilityCollection", deepLoadType, innerList))
			{
				#region TypeEnumIDSource	
	  			
				// Load data by foreign key Property Obrefen.CWW.DiscoveryDb.Entities.ModelCapability.TypeEnumIDSource
				entity.ModelCapabilityCollection = DataRepository.ModelCapabilityProvider.GetByTypeEnumID(transactionManager, entity.TypeEnumID);

				// The collection is assigned even when it is empty. Recursion into the children is
				// queued only for deep loads that have at least one child.
				if (deep && entity.ModelCapabilityCollection.Count > 0)
				{
					// The dictionary key is the property name, so adding the same relation twice
					// would throw ArgumentException. The object array must match the DeepLoad
					// parameter order exactly, because DynamicInvoke binds the arguments by
					// position.
					deepHandles.Add("ModelCapabilityCollection",  new KeyValuePair<Delegate, object>((DeepLoadHandle<ModelCapability>) DataRepository.ModelCapabilityProvider.DeepLoad,
						new object[] { transactionManager, entity.ModelCapabilityCollection, deep, deepLoadType, childTypes, innerList }
					));
				}
				#endregion 
			}
			#endregion

			// execute the collected deep load handles
			foreach (KeyValuePair<Delegate, object> pair in deepHandles.Values)
			{
				// Deferred child loads run here, after the parent's own relations are set. The
				// DeepSession passed along is the one given to CanDeepLoad.
				pair.Key.DynamicInvoke((object[])pair.Value);
			}
			deepHandles = null;
		}
		#endregion

		#region DeepSave

		internal override bool DeepSave(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.TypeEnum entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			if (entity == null)
				return false;

			// The parent is saved first, so a newly inserted TypeEnum has its key before the
			// children copy it below.
			// A deleted parent is saved last instead, after its children.
			if (entity.EntityState != EntityState.Deleted)
				Save(transactionManager, entity);

			Dictionary<Delegate, object> deepHandles = new Dictionary<Delegate, object>();

			#region List<ModelCapability>
			// CanDeepSave receives the collection itself rather than the entity, and it decides
			// from the save type and session whether the children are processed.
			if (CanDeepSave(entity.ModelCapabilityCollection, "List<ModelCapability>|ModelCapabilityCollection", deepSaveType, innerList))
			{ 
				#region Update data
				
				// Each child's foreign key is brought into line before saving. An attached
				// TypeEnumIDSource takes precedence over this parent's ID.
				foreach (ModelCapability child in entity.ModelCapabilityCollection)
				{
					if(child.TypeEnumIDSource != null)
					{
						// This keeps a child pointing at the source entity it was explicitly
						// linked to, even if that is not this parent.
						child.TypeEnumID = child.TypeEnumIDSource.TypeEnumID;
					}
					else
					{
						// Without a source object, the child is bound to the parent whose ID was
						// just saved.
						child.TypeEnumID = entity.TypeEnumID;
					}
				}
				
				#endregion 
				
				#region Save Items
				
				// This saves when there are live items or pending deletions, so removing every
				// child still reaches the database.
				if (entity.ModelCapabilityCollection.Count > 0 || entity.ModelCapabilityCollection.DeletedItems.Count > 0)
				{
					// The children are saved here before their own deep save runs, so the
					// grandchildren see saved parent keys.
					DataRepository.ModelCapabilityProvider.Save(transactionManager, entity.ModelCapabilityCollection);
				
					// The argument array must match DeepSave's parameter order for DynamicInvoke.
					deepHandles.Add((DeepSaveHandle<ModelCapability>) DataRepository.ModelCapabilityProvider.DeepSave,
						new object[] { transactionManager, entity.ModelCapabilityCollection, deepSaveType, childTypes, innerList }
					);
				}
				#endregion 
			}
			#endregion	

			// execute the collected deep save handles
			foreach (KeyValuePair<Delegate, object> pair in deepHandles)
			{
				// Queued child deep saves run here. The method returns true once they finish. An
				// exception from any of them propagates, wrapped in TargetInvocationException by
				// DynamicInvoke.
				pair.Key.DynamicInvoke((object[])pair.Value);
			}
			deepHandles = null;
			if (entity.EntityState == EntityState.Deleted)
				Save(transactionManager, entity);

			return true;
		}
		#endregion	
	}
}
