using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Collections.Generic;
using System.Xml.Serialization;
using Obrefen.CWW.DiscoveryDb;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="InvalidSerialNumbersProviderBase"/> implementation.
	/// It exposes methods which can be overriden for performing
	/// custom functionality either before calling the base class' version of the method
	/// or immediately after control returns. 
	///</summary>
	public abstract class InvalidSerialNumbersProviderBaseCore : EntityProviderBase<Obrefen.CWW.DiscoveryDb.Entities.InvalidSerialNumbers, Obrefen.CWW.DiscoveryDb.Entities.InvalidSerialNumbersKey>
	{
		#region Delete Methods
		
		///<summary>
		/// Deletes a row from the DataSource.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="is_primKey">. Primary Key.</param>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <returns>Returns true if operation suceeded.</returns>
		public abstract bool Delete(TransactionManager transactionManager, System.Int32 is_primKey);
		
		///<summary>
		/// Deletes a row from the DataSource.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="key">The unique identifier of the row to delete.</param>
		///<returns>Returns true if operation suceeded.</returns>
		///<remarks>Deletes based on primary key(s).</remarks>
		public override bool Delete(TransactionManager transactionManager, InvalidSerialNumbersKey key)
		{	
			// The key maps to its single Is_primKey column; equal values delete the same row.
			return Delete(transactionManager, key.Is_primKey);
		}
		
		///<summary>
		/// Deletes a row from the DataSource.
		///</summary>
		///<param name="is_primKey">. Primary Key.</param>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <returns>Returns true if operation suceeded.</returns>
		public bool Delete(System.Int32 is_primKey)
		{
			// A null transaction manager runs the delete outside any caller transaction.
			return Delete(null, is_primKey);
		}
		#endregion "Delete Methods"
		
		#region Get By Index Functions
		
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager"> A <see cref="TransactionManager"/> instance to process the query.</param>
		/// <param name="key">The key identifying the primary key of an InvalidSerialNumbers object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks>Gets a row from the DataSource based on its primary key.</remarks>
		/// <returns>An instance of <see cref="Obrefen.CWW.DiscoveryDb.Entities.InvalidSerialNumbers"/> class.</returns>
		public override Obrefen.CWW.DiscoveryDb.Entities.InvalidSerialNumbers Get(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.InvalidSerialNumbersKey key, int start, int pageLength)
		{
			// Paging passes through; a primary-key lookup matches at most one row.
			return GetByIs_primKey(transactionManager, key.Is_primKey, start, pageLength);
		}
		

		/// <summary>
		/// 	Gets rows from the DataSource based on the unique index <c>PK_MPS_InvalidSerialNumbers</c>.
		/// </summary>
		/// <param name="is_primKey"></param>
		/// <remarks>Gets rows from the DataSource based on the unique index <c>PK_MPS_InvalidSerialNumbers</c>.</remarks>
		/// <returns>An instance of <see cref="Obrefen.CWW.DiscoveryDb.Entities.InvalidSerialNumbers"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.InvalidSerialNumbers GetByIs_primKey(System.Int32 is_primKey)
		{
			// The count is discarded; 0 and int.MaxValue ask for all matching rows.
			int count = -1;
			return GetByIs_primKey(null, is_primKey, 0, int.MaxValue, out count);
		}		
		
		/// <summary>
		/// 	Gets rows from the DataSource based on the unique index <c>PK_MPS_InvalidSerialNumbers</c>.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="is_primKey"></param>
		/// <remarks>Gets rows from the DataSource based on the unique index <c>PK_MPS_InvalidSerialNumbers</c>.</remarks>
		/// <returns>An instance of <see cref="Obrefen.CWW.DiscoveryDb.Entities.InvalidSerialNumbers"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.InvalidSerialNumbers GetByIs_primKey(System.Int32 is_primKey, int start, int pageLength)
		{
			// The total count is dropped; use the out-parameter overload to keep it.
			int count = -1;
			return GetByIs_primKey(null, is_primKey, start, pageLength, out count);
			
		}
		
		/// <summary>
		/// 	Gets rows from the DataSource based on the unique index <c>PK_MPS_InvalidSerialNumbers</c>.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="is_primKey"></param>
		/// <remarks>Gets rows from the DataSource based on the unique index <c>PK_MPS_InvalidSerialNumbers</c>.</remarks>
		/// <returns>An instance of <see cref="Obrefen.CWW.DiscoveryDb.Entities.InvalidSerialNumbers"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.InvalidSerialNumbers GetByIs_primKey(TransactionManager transactionManager, System.Int32 is_primKey)
		{
			// Runs inside the given transaction with no practical page limit.
			int count = -1;
			return GetByIs_primKey(transactionManager, is_primKey, 0, int.MaxValue, out count);
		}		
		
		/// <summary>
		/// 	Gets rows from the DataSource based on the unique index <c>PK_MPS_InvalidSerialNumbers</c>.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="is_primKey"></param>
		/// <remarks>Gets rows from the DataSource based on the unique index <c>PK_MPS_InvalidSerialNumbers</c>.</remarks>
		/// <returns>An instance of <see cref="Obrefen.CWW.DiscoveryDb.Entities.InvalidSerialNumbers"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.InvalidSerialNumbers GetByIs_primKey(TransactionManager transactionManager, System.Int32 is_primKey, int start, int pageLength)
		{
			// Count is set only for the out call and not returned.
			int count = -1;
			return GetByIs_primKey(transactionManager, is_primKey, start, pageLength, out count);
			
		}
		
		/// <summary>
		/// 	Gets rows from the DataSource based on the unique index <c>PK_MPS_InvalidSerialNumbers</c>.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="is_primKey"></param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <remarks>Gets rows from the DataSource based on the unique index <c>PK_MPS_InvalidSerialNumbers</c>.</remarks>
		/// <returns>An instance of <see cref="Obrefen.CWW.DiscoveryDb.Entities.InvalidSerialNumbers"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.InvalidSerialNumbers GetByIs_primKey(System.Int32 is_primKey, int start, int pageLength, out int count)
		{
			// Null transaction manager: the query runs without a caller's transaction.
			return GetByIs_primKey(null, is_primKey, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the DataSource based on the unique index <c>PK_MPS_InvalidSerialNumbers</c>.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="is_primKey"></param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <remarks>Gets rows from the DataSource based on the unique index <c>PK_MPS_InvalidSerialNumbers</c>.</remarks>
		/// <returns>An instance of <see cref="Obrefen.CWW.DiscoveryDb.Entities.InvalidSerialNumbers"/> class.</returns>
		public abstract Obrefen.CWW.DiscoveryDb.Entities.InvalidSerialNumbers GetByIs_primKey(TransactionManager transactionManager, System.Int32 is_primKey, int start, int pageLength, out int count);
		
		#endregion
		
		
		#region Custom Methods
		
		/// <summary>
		/// Fill a TList&lt;InvalidSerialNumbers&gt; From a Sql query
		/// </summary>
		/// <param name="reader">The IDataReader object to fill from</param>
		/// <param name="rows">A TList&lt;InvalidSerialNumbers&gt;</param>
		/// <param name="start">
		/// Row number at which to start reading.
		/// </param>
		/// <param name="pageLength">
		/// Number of rows to return.
		/// </param>
		/// <returns>A TList&lt;InvalidSerialNumbers&gt;</returns>
		new public static TList<InvalidSerialNumbers> Fill(IDataReader reader, TList<InvalidSerialNumbers> rows, int start, int pageLength)
		{
			#region skipping rows
			
			// skip the results that are before the requested page
			for(int i=0; i<start; ++i)
			{
				// Rows before start are read and dropped, so the reader is consumed up to start.
				if(!reader.Read())
				{
					// If the reader ends early the list is returned as passed in, with existing
					// rows kept.
					return rows;	// we are done, we didn't get any rows
				}
			}
			#endregion
			
			#region auto paging
			// retrieve the rows
			for(int i=0; i<pageLength; ++i)
			{
				// A short final page is normal and ends the loop.
				if(!reader.Read())
				{
					break;	// we are done
				}
				#region create new Entity
				// Stays null when the entity factory is off, leaving the entity without a tracking
				// key.
				string entityTrackingKey = null;
				InvalidSerialNumbers c = null;
				// With the factory on, one is_primKey value maps to one shared tracked instance.
				if (DataRepository.Provider.UseEntityFactory)
				{
					#region EntityTrackingKey
					// Create the EntityTrackingKey
					entityTrackingKey = new StringBuilder("InvalidSerialNumbers")
						.Append("|").Append((reader.IsDBNull(reader.GetOrdinal("is_primKey"))? 0 : (System.Int32)reader["is_primKey"])).ToString();
					#endregion
					
					#region Pk
					// Check for an existing Entity in the EntityManager
					c = EntityManager.LocateOrCreate<InvalidSerialNumbers>(
					entityTrackingKey,
					"InvalidSerialNumbers",
					DataRepository.Provider.EntityCreationalFactoryType,
					DataRepository.Provider.EnableEntityTracking);
					#endregion
				}
				else
				{
					// Without the factory each row makes a separate untracked object.
					c = new InvalidSerialNumbers();
				}
				#endregion
				
				#region init
				// Values are copied only when tracking is off, the entity is new, or the load
				// policy allows overwriting it: PreserveChanges only for Unchanged, DiscardChanges
				// for Unchanged or Changed. Otherwise local edits survive.
				if (!DataRepository.Provider.EnableEntityTracking ||
						c.EntityState == EntityState.Added ||
						(DataRepository.Provider.EnableEntityTracking &&
						((DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged)
						|| (DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.DiscardChanges && (c.EntityState == EntityState.Unchanged || c.EntityState == EntityState.Changed))))
						)
				{
					// Silences events so filling fields does not mark the entity changed.
					c.SuppressEntityEvents = true;
					// No null check here, while the tracking key maps a null is_primKey to 0.
					c.Is_primKey = (System.Int32)reader["is_primKey"];
					// Cast without a DBNull check, so a null serial number column throws an
					// InvalidCastException.
					c.Is_serialNumber = (System.String)reader["is_serialNumber"];
					// Null when the factory is off.
					c.EntityTrackingKey = entityTrackingKey;


					// Makes the loaded values the saved baseline.
					c.AcceptChanges();
					// Re-enabled only after the state reset so it raises no events.
					c.SuppressEntityEvents = false;
				}
				#endregion init
				
				// Added even when values were not copied, so the list can hold an entity with
				// unsaved local changes.
				rows.Add(c);
			}//for
			#endregion

			// The same list passed in is returned, with new rows appended.
			return rows;
		}
		
		/// <summary>
		/// Refreshes the <see cref="Obrefen.CWW.DiscoveryDb.Entities.InvalidSerialNumbers"/> object from the <see cref="System.Data.IDataReader"/>.
		/// </summary>
		/// <param name="reader">The <see cref="System.Data.IDataReader"/> to read from.</param>
		/// <param name="entity">The <see cref="Obrefen.CWW.DiscoveryDb.Entities.InvalidSerialNumbers"/> object to refresh.</param>
		public static void RefreshEntity(IDataReader reader, InvalidSerialNumbers entity)
		{
			// An empty reader leaves the entity as it was; only one row is read.
			if(!reader.Read()) return;
			
			entity.Is_primKey = (System.Int32)reader["is_primKey"];
			// No DBNull check; a null serial number throws on the cast.
			entity.Is_serialNumber = (System.String)reader["is_serialNumber"];
			// Refreshed values become the saved baseline.
			entity.AcceptChanges();
		}
		
		/// <summary>
		/// Refreshes the <see cref="Obrefen.CWW.DiscoveryDb.Entities.InvalidSerialNumbers"/> object from the <see cref="System.Data.DataSet"/>.
		/// </summary>
		/// <param name="dataSet">The <see cref="System.Data.DataSet"/> to read from.</param>
		/// <param name="entity">The <see cref="Obrefen.CWW.DiscoveryDb.Entities.InvalidSerialNumbers"/> object.</param>
		public static void RefreshEntity(DataSet dataSet, InvalidSerialNumbers entity)
		{
			// Only the first row of the first table is read; an empty table throws.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			entity.Is_primKey = (System.Int32)dataRow["is_primKey"];
			entity.Is_serialNumber = (System.String)dataRow["is_serialNumber"];
			// Clears change tracking after the refresh.
			entity.AcceptChanges();
		}
		

		#endregion
		
		#region DeepLoad Methods
		
		#region DeepLoad Override 
		/// <summary>
		/// This entity has no child collections, so nothing beyond it is loaded.
		/// </summary>
		internal override void DeepLoad(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.InvalidSerialNumbers entity, bool deep, DeepLoadType deepLoadType, Type[] childTypes, DeepSession innerList)
		{
			// A null entity is ignored.
			if (entity == null)
				return;
			
			// Deep load child collections
			// Return all non null references.
			Dictionary<String, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<String, KeyValuePair<Delegate, object>>();
			
			// The handle dictionary is always empty, so this never runs.
			foreach(KeyValuePair<Delegate, object> pair in deepHandles.Values)
			{
				pair.Key.DynamicInvoke(pair.Value as object[]);
			}
		}
		#endregion
		
		#endregion
		
		#region DeepSave Methods
		
		#region DeepSave Override 
		/// <summary>
		/// Only the entity itself is saved; there are no children.
		/// </summary>
		internal override bool DeepSave(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.InvalidSerialNumbers entity, DeepSaveType deepSaveType, Type[] childTypes, DeepSession innerList)
		{	
			// Returns false only for a null entity.
			if (entity == null)
				return false;
			
			// Save Root Entity through Provider
			Save(transactionManager, entity);


			// Deep save child collections
			Dictionary<String, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<String, KeyValuePair<Delegate, object>>();
			
			// No handles are ever registered, so no child saves occur.
			foreach(KeyValuePair<Delegate, object> pair in deepHandles.Values)
			{
				pair.Key.DynamicInvoke(pair.Value as object[]);
			}
			// True whenever the entity was not null, whatever Save did.
			return true;
		}
		#endregion
		
		#endregion
	} // End Class
	
	#region InvalidSerialNumbersFilterBuilder : SqlFilterBuilder<InvalidSerialNumbersColumn>
	
	/// <summary>
	/// Provides encapsulation of get/set, between, like and in operations, which can be nested. 
	/// </summary>  
	[CLSCompliant(true)]
	public class InvalidSerialNumbersFilterBuilder : SqlFilterBuilder<InvalidSerialNumbersColumn>
	{
		#region Constructors
		/// <summary>  
		/// Initializes a new instance of the <see cref="InvalidSerialNumbersFilterBuilder"/> class. 
		/// </summary>  
		public InvalidSerialNumbersFilterBuilder() : base() { }
		
		/// <summary>  
		/// Initializes a new instance of the <see cref="InvalidSerialNumbersFilterBuilder"/> class. 
		/// </summary>  
		public InvalidSerialNumbersFilterBuilder(bool ignoreCase) : base(ignoreCase) { } 
		
		/// <summary>  
		/// Initializes a new instance of the <see cref="InvalidSerialNumbersFilterBuilder"/> class. 
		/// </summary>  
		public InvalidSerialNumbersFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { } 
		#endregion Constructors
	}
	
	#endregion InvalidSerialNumbersFilterBuilder
	
	#region InvalidSerialNumbersParameterBuilder
	
	/// <summary>
	/// Class is used as parameter to the stored proceedure Find.
	/// Encapsulates parameter name and value.
	/// </summary>
	[CLSCompliant(true)]
	public class InvalidSerialNumbersParameterBuilder : ParameterizedSqlFilterBuilder<InvalidSerialNumbersColumn>
	{
		#region Constructors
		/// <summary>  
		/// Initializes a new instance of the <see cref="InvalidSerialNumbersParameterBuilder"/> class. 
		/// </summary>  
		public InvalidSerialNumbersParameterBuilder() : base() { }
		
		/// <summary>  
		/// Initializes a new instance of the <see cref="InvalidSerialNumbersParameterBuilder"/> class. 
		/// </summary>  
		public InvalidSerialNumbersParameterBuilder(bool ignoreCase) : base(ignoreCase) { }
		
		/// <summary>  
		/// Initializes a new instance of the <see cref="InvalidSerialNumbersParameterBuilder"/> class. 
		/// </summary>  
		public InvalidSerialNumbersParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
		#endregion Constructors
	}
	#endregion InvalidSerialNumbersParameterBuilder
} // namespace
