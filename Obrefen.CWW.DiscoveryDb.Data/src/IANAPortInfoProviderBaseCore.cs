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
	/// This class is the base class for any <see cref="IANAPortInfoProviderBase"/> implementation.
	/// It exposes methods which can be overriden for performing
	/// custom functionality either before calling the base class' version of the method
	/// or immediately after control returns. 
	///</summary>
	public abstract class IANAPortInfoProviderBaseCore : EntityProviderBase<Obrefen.CWW.DiscoveryDb.Entities.IANAPortInfo, Obrefen.CWW.DiscoveryDb.Entities.IANAPortInfoKey>
	{
		#region Delete Methods
		
		///<summary>
		/// Deletes a row from the DataSource.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="portNumber">. Primary Key.</param>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <returns>Returns true if operation suceeded.</returns>
		public abstract bool Delete(TransactionManager transactionManager, System.Int32 portNumber);
		
		///<summary>
		/// Deletes a row from the DataSource.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="key">The unique identifier of the row to delete.</param>
		///<returns>Returns true if operation suceeded.</returns>
		///<remarks>Deletes based on primary key(s).</remarks>
		public override bool Delete(TransactionManager transactionManager, IANAPortInfoKey key)
		{	
			// The composite key is reduced to its single PortNumber column, so any key with the
			// same port number deletes the same row.
			return Delete(transactionManager, key.PortNumber);
		}
		
		///<summary>
		/// Deletes a row from the DataSource.
		///</summary>
		///<param name="portNumber">. Primary Key.</param>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <returns>Returns true if operation suceeded.</returns>
		public bool Delete(System.Int32 portNumber)
		{
			// A null transaction manager lets the concrete provider run the delete outside any
			// caller transaction.
			return Delete(null, portNumber);
		}
		#endregion "Delete Methods"
		
		#region Get By Index Functions
		
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager"> A <see cref="TransactionManager"/> instance to process the query.</param>
		/// <param name="key">The key identifying the primary key of an IANAPortInfo object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks>Gets a row from the DataSource based on its primary key.</remarks>
		/// <returns>An instance of <see cref="Obrefen.CWW.DiscoveryDb.Entities.IANAPortInfo"/> class.</returns>
		public override Obrefen.CWW.DiscoveryDb.Entities.IANAPortInfo Get(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.IANAPortInfoKey key, int start, int pageLength)
		{
			// Paging arguments pass straight through; for a primary-key lookup at most one row can
			// match, so start above zero yields no row.
			return GetByPortNumber(transactionManager, key.PortNumber, start, pageLength);
		}
		

		/// <summary>
		/// 	Gets rows from the DataSource based on the unique index <c>PK_IANAPortInfo</c>.
		/// </summary>
		/// <param name="portNumber"></param>
		/// <remarks>Gets rows from the DataSource based on the unique index <c>PK_IANAPortInfo</c>.</remarks>
		/// <returns>An instance of <see cref="Obrefen.CWW.DiscoveryDb.Entities.IANAPortInfo"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.IANAPortInfo GetByPortNumber(System.Int32 portNumber)
		{
			// The count is discarded; 0 and int.MaxValue ask for every matching row, which for the
			// primary key is at most one.
			int count = -1;
			return GetByPortNumber(null, portNumber, 0, int.MaxValue, out count);
		}		
		
		/// <summary>
		/// 	Gets rows from the DataSource based on the unique index <c>PK_IANAPortInfo</c>.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="portNumber"></param>
		/// <remarks>Gets rows from the DataSource based on the unique index <c>PK_IANAPortInfo</c>.</remarks>
		/// <returns>An instance of <see cref="Obrefen.CWW.DiscoveryDb.Entities.IANAPortInfo"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.IANAPortInfo GetByPortNumber(System.Int32 portNumber, int start, int pageLength)
		{
			// The total count is thrown away; callers needing it use the overload with an out
			// parameter.
			int count = -1;
			return GetByPortNumber(null, portNumber, start, pageLength, out count);
			
		}
		
		/// <summary>
		/// 	Gets rows from the DataSource based on the unique index <c>PK_IANAPortInfo</c>.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="portNumber"></param>
		/// <remarks>Gets rows from the DataSource based on the unique index <c>PK_IANAPortInfo</c>.</remarks>
		/// <returns>An instance of <see cref="Obrefen.CWW.DiscoveryDb.Entities.IANAPortInfo"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.IANAPortInfo GetByPortNumber(TransactionManager transactionManager, System.Int32 portNumber)
		{
			// Same as the parameterless lookup but runs inside the given transaction, with start 0
			// and no practical page limit.
			int count = -1;
			return GetByPortNumber(transactionManager, portNumber, 0, int.MaxValue, out count);
		}		
		
		/// <summary>
		/// 	Gets rows from the DataSource based on the unique index <c>PK_IANAPortInfo</c>.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="portNumber"></param>
		/// <remarks>Gets rows from the DataSource based on the unique index <c>PK_IANAPortInfo</c>.</remarks>
		/// <returns>An instance of <see cref="Obrefen.CWW.DiscoveryDb.Entities.IANAPortInfo"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.IANAPortInfo GetByPortNumber(TransactionManager transactionManager, System.Int32 portNumber, int start, int pageLength)
		{
			// Count is initialised only to satisfy the out call and is not returned.
			int count = -1;
			return GetByPortNumber(transactionManager, portNumber, start, pageLength, out count);
			
		}
		
		/// <summary>
		/// 	Gets rows from the DataSource based on the unique index <c>PK_IANAPortInfo</c>.
		/// </summary>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="portNumber"></param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <remarks>Gets rows from the DataSource based on the unique index <c>PK_IANAPortInfo</c>.</remarks>
		/// <returns>An instance of <see cref="Obrefen.CWW.DiscoveryDb.Entities.IANAPortInfo"/> class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.IANAPortInfo GetByPortNumber(System.Int32 portNumber, int start, int pageLength, out int count)
		{
			// Null transaction manager: the query runs on its own connection rather than a
			// caller's transaction.
			return GetByPortNumber(null, portNumber, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the DataSource based on the unique index <c>PK_IANAPortInfo</c>.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="portNumber"></param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <remarks>Gets rows from the DataSource based on the unique index <c>PK_IANAPortInfo</c>.</remarks>
		/// <returns>An instance of <see cref="Obrefen.CWW.DiscoveryDb.Entities.IANAPortInfo"/> class.</returns>
		public abstract Obrefen.CWW.DiscoveryDb.Entities.IANAPortInfo GetByPortNumber(TransactionManager transactionManager, System.Int32 portNumber, int start, int pageLength, out int count);
		
		#endregion
		
		
		#region Custom Methods
		
		/// <summary>
		/// Fill a TList&lt;IANAPortInfo&gt; From a Sql query
		/// </summary>
		/// <param name="reader">The IDataReader object to fill from</param>
		/// <param name="rows">A TList&lt;IANAPortInfo&gt;</param>
		/// <param name="start">
		/// Row number at which to start reading.
		/// </param>
		/// <param name="pageLength">
		/// Number of rows to return.
		/// </param>
		/// <returns>A TList&lt;IANAPortInfo&gt;</returns>
		new public static TList<IANAPortInfo> Fill(IDataReader reader, TList<IANAPortInfo> rows, int start, int pageLength)
		{
			#region skipping rows
			
			// skip the results that are before the requested page
			for(int i=0; i<start; ++i)
			{
				// Skipped rows are read and dropped, so paging costs a full read of every row
				// before start; start of 0 skips nothing.
				if(!reader.Read())
				{
					// If the reader ends before start, the list is returned unchanged, not
					// cleared, so rows already in it stay.
					return rows;	// we are done, we didn't get any rows
				}
			}
			#endregion
			
			#region auto paging
			// retrieve the rows
			for(int i=0; i<pageLength; ++i)
			{
				// Fewer rows than pageLength is normal; the loop ends early and keeps what it has.
				if(!reader.Read())
				{
					break;	// we are done
				}
				#region create new Entity
				// Stays null when the entity factory is off, so the entity is then stored with no
				// tracking key.
				string entityTrackingKey = null;
				IANAPortInfo c = null;
				// With the factory on, the same port number yields the same tracked instance
				// across reads instead of a fresh copy.
				if (DataRepository.Provider.UseEntityFactory)
				{
					#region EntityTrackingKey
					// Create the EntityTrackingKey
					entityTrackingKey = new StringBuilder("IANAPortInfo")
						.Append("|").Append((reader.IsDBNull(reader.GetOrdinal("portNumber"))? 0 : (System.Int32)reader["portNumber"])).ToString();
					#endregion
					
					#region Pk
					// Check for an existing Entity in the EntityManager
					c = EntityManager.LocateOrCreate<IANAPortInfo>(
					entityTrackingKey,
					"IANAPortInfo",
					DataRepository.Provider.EntityCreationalFactoryType,
					DataRepository.Provider.EnableEntityTracking);
					#endregion
				}
				else
				{
					// Without the factory every row gets a new, untracked object even for a
					// repeated port number.
					c = new IANAPortInfo();
				}
				#endregion
				
				#region init
				// Row values overwrite the entity only when tracking is off, the entity is new, or
				// the load policy allows it: PreserveChanges overwrites only Unchanged entities,
				// DiscardChanges overwrites Unchanged and Changed ones. Otherwise local edits are
				// kept and the stale instance is still added to the list.
				if (!DataRepository.Provider.EnableEntityTracking ||
						c.EntityState == EntityState.Added ||
						(DataRepository.Provider.EnableEntityTracking &&
						((DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged)
						|| (DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.DiscardChanges && (c.EntityState == EntityState.Unchanged || c.EntityState == EntityState.Changed))))
						)
				{
					// Events are silenced so filling fields does not raise change notifications or
					// mark the entity changed.
					c.SuppressEntityEvents = true;
					// portNumber is cast without a null check; it is treated as never null, unlike
					// the tracking key, which maps null to 0.
					c.PortNumber = (System.Int32)reader["portNumber"];
					// The original key is set equal to the loaded key so later updates locate this
					// row by its stored port number.
					c.OriginalPortNumber = c.PortNumber;
					// A database null description becomes a C# null rather than failing the string
					// cast.
					c.PortDescription = (reader.IsDBNull(reader.GetOrdinal("portDescription")))?null:(System.String)reader["portDescription"];
					c.EntityTrackingKey = entityTrackingKey;


					// Marks the freshly loaded values as the baseline so the entity reads as
					// Unchanged.
					c.AcceptChanges();
					// Re-enabled only after AcceptChanges so the state reset raises no events.
					c.SuppressEntityEvents = false;
				}
				#endregion init
				
				// Added even when the init block was skipped, so the list may hold a tracked
				// entity with locally changed values.
				rows.Add(c);
			}//for
			#endregion

			return rows;
		}
		
		/// <summary>
		/// Refreshes the <see cref="Obrefen.CWW.DiscoveryDb.Entities.IANAPortInfo"/> object from the <see cref="System.Data.IDataReader"/>.
		/// </summary>
		/// <param name="reader">The <see cref="System.Data.IDataReader"/> to read from.</param>
		/// <param name="entity">The <see cref="Obrefen.CWW.DiscoveryDb.Entities.IANAPortInfo"/> object to refresh.</param>
		public static void RefreshEntity(IDataReader reader, IANAPortInfo entity)
		{
			// An empty reader leaves the entity untouched; only the first row is read.
			if(!reader.Read()) return;
			
			// Both current and original key come from the same column so the entity keys the
			// refreshed row.
			entity.PortNumber = (System.Int32)reader["portNumber"];
			entity.OriginalPortNumber = (System.Int32)reader["portNumber"];
			entity.PortDescription = (reader.IsDBNull(reader.GetOrdinal("portDescription")))?null:(System.String)reader["portDescription"];
			// Clears change tracking so the refreshed values count as saved.
			entity.AcceptChanges();
		}
		
		/// <summary>
		/// Refreshes the <see cref="Obrefen.CWW.DiscoveryDb.Entities.IANAPortInfo"/> object from the <see cref="System.Data.DataSet"/>.
		/// </summary>
		/// <param name="dataSet">The <see cref="System.Data.DataSet"/> to read from.</param>
		/// <param name="entity">The <see cref="Obrefen.CWW.DiscoveryDb.Entities.IANAPortInfo"/> object.</param>
		public static void RefreshEntity(DataSet dataSet, IANAPortInfo entity)
		{
			// Only the first row of the first table is used; an empty table throws rather than
			// returning.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			entity.PortNumber = (System.Int32)dataRow["portNumber"];
			entity.OriginalPortNumber = (System.Int32)dataRow["portNumber"];
			// A DBNull description maps to null instead of throwing on the string cast.
			entity.PortDescription = Convert.IsDBNull(dataRow["portDescription"]) ? null : (System.String)dataRow["portDescription"];
			entity.AcceptChanges();
		}
		

		#endregion
		
		#region DeepLoad Methods
		
		#region DeepLoad Override 
		/// <summary>
		/// This entity has no child collections, so no handles are registered and nothing further
		/// is loaded.
		/// </summary>
		internal override void DeepLoad(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.IANAPortInfo entity, bool deep, DeepLoadType deepLoadType, Type[] childTypes, DeepSession innerList)
		{
			// A null entity is ignored rather than treated as an error.
			if (entity == null)
				return;
			
			// Deep load child collections
			// Return all non null references.
			Dictionary<String, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<String, KeyValuePair<Delegate, object>>();
			
			// The dictionary is always empty here, so this loop never runs.
			foreach(KeyValuePair<Delegate, object> pair in deepHandles.Values)
			{
				// Each handle would be a delegate plus its argument array; a value that is not an
				// object array passes null arguments.
				pair.Key.DynamicInvoke(pair.Value as object[]);
			}
		}
		#endregion
		
		#endregion
		
		#region DeepSave Methods
		
		#region DeepSave Override 
		/// <summary>
		/// Only the entity itself is saved, since this type has no child collections.
		/// </summary>
		internal override bool DeepSave(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.IANAPortInfo entity, DeepSaveType deepSaveType, Type[] childTypes, DeepSession innerList)
		{	
			// Returns false for a null entity, true after saving otherwise.
			if (entity == null)
				return false;
			
			// Save Root Entity through Provider
			Save(transactionManager, entity);


			// Deep save child collections
			Dictionary<String, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<String, KeyValuePair<Delegate, object>>();
			
			// The handle dictionary is always empty, so no child saves happen.
			foreach(KeyValuePair<Delegate, object> pair in deepHandles.Values)
			{
				pair.Key.DynamicInvoke(pair.Value as object[]);
			}
			// Reports true whenever the entity was not null; Save's own outcome is not checked
			// here.
			return true;
		}
		#endregion
		
		#endregion
	} // End Class
	
	#region IANAPortInfoFilterBuilder : SqlFilterBuilder<IANAPortInfoColumn>
	
	/// <summary>
	/// Provides encapsulation of get/set, between, like and in operations, which can be nested. 
	/// </summary>  
	[CLSCompliant(true)]
	public class IANAPortInfoFilterBuilder : SqlFilterBuilder<IANAPortInfoColumn>
	{
		#region Constructors
		/// <summary>  
		/// Initializes a new instance of the <see cref="IANAPortInfoFilterBuilder"/> class. 
		/// </summary>  
		public IANAPortInfoFilterBuilder() : base() { }
		
		/// <summary>  
		/// Initializes a new instance of the <see cref="IANAPortInfoFilterBuilder"/> class. 
		/// </summary>  
		public IANAPortInfoFilterBuilder(bool ignoreCase) : base(ignoreCase) { } 
		
		/// <summary>  
		/// Initializes a new instance of the <see cref="IANAPortInfoFilterBuilder"/> class. 
		/// </summary>  
		public IANAPortInfoFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { } 
		#endregion Constructors
	}
	
	#endregion IANAPortInfoFilterBuilder
	
	#region IANAPortInfoParameterBuilder
	
	/// <summary>
	/// Class is used as parameter to the stored proceedure Find.
	/// Encapsulates parameter name and value.
	/// </summary>
	[CLSCompliant(true)]
	public class IANAPortInfoParameterBuilder : ParameterizedSqlFilterBuilder<IANAPortInfoColumn>
	{
		#region Constructors
		/// <summary>  
		/// Initializes a new instance of the <see cref="IANAPortInfoParameterBuilder"/> class. 
		/// </summary>  
		public IANAPortInfoParameterBuilder() : base() { }
		
		/// <summary>  
		/// Initializes a new instance of the <see cref="IANAPortInfoParameterBuilder"/> class. 
		/// </summary>  
		public IANAPortInfoParameterBuilder(bool ignoreCase) : base(ignoreCase) { }
		
		/// <summary>  
		/// Initializes a new instance of the <see cref="IANAPortInfoParameterBuilder"/> class. 
		/// </summary>  
		public IANAPortInfoParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
		#endregion Constructors
	}
	#endregion IANAPortInfoParameterBuilder
} // namespace
