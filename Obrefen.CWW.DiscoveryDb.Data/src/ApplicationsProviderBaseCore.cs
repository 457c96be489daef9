#region Using Directives
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using Microsoft.Practices.EnterpriseLibrary.Data;

using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="ApplicationsProviderBase"/> implementation.
	/// It exposes predefined Find methods based on selected indexes, both unique and non-unique
	/// and implements all interface methods.	
	///</summary>
	public abstract class ApplicationsProviderBaseCore : EntityProviderBase<Obrefen.CWW.DiscoveryDb.Entities.Applications, Obrefen.CWW.DiscoveryDb.Entities.ApplicationsKey>
	{		
		#region Get By Index Functions
		
		/// <summary>
		///    Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="primKey">Unique Identification number.</param>
		/// <param name="start">start.</param>
		/// <param name="pageLength">Number of rows Fetch.</param>
		/// <param name="count">out. The total number of rows</param>		
		/// <returns>Returns an instance of Applications class.</returns>
		public abstract Obrefen.CWW.DiscoveryDb.Entities.Applications GetByPrimKey(TransactionManager transactionManager, System.Int32 primKey, int start, int pageLength, out int count);
		
		/// <summary>
		///    Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="primKey">Unique Identification number.</param>		
		/// <returns>Returns an instance of Applications class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.Applications GetByPrimKey(TransactionManager transactionManager, System.Int32 primKey)
		{
			int count = -1;
			// Starting at row 0 with page length int.MaxValue reads every matching row. The total
			// count is discarded.
			return GetByPrimKey(transactionManager, primKey, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the ap_CompRowID foreign key.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
		/// <param name="ap_CompRowID">. Foreign Key to DiscoveryComputers.Co_CompRowID.</param>
		/// <param name="start">start.</param>
		/// <param name="pageLength">Number of rows Fetch.</param>
		/// <param name="count">out. The total number of rows</param>
		/// <returns>Returns a typed collection of Applications objects.</returns>
		public abstract Obrefen.CWW.DiscoveryDb.Entities.TList<Applications> GetByAp_CompRowID(TransactionManager transactionManager, System.Int32 ap_CompRowID, int start, int pageLength, out int count);
		
		/// <summary>
		/// 	Gets rows from the datasource based on the ap_CompRowID foreign key.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
		/// <param name="ap_CompRowID">. Foreign Key to DiscoveryComputers.Co_CompRowID.</param>		
		/// <returns>Returns a typed collection of Applications objects.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<Applications> GetByAp_CompRowID(TransactionManager transactionManager, System.Int32 ap_CompRowID)
		{
			int count = -1;
			// Returns all rows for this computer. The total count is discarded.
			return GetByAp_CompRowID(transactionManager, ap_CompRowID, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the ap_CompRowID foreign key.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
		/// <param name="ap_CompRowID"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of Applications objects.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<Applications> GetByAp_CompRowID(TransactionManager transactionManager, System.Int32 ap_CompRowID, int start, int pageLength)
		{
			int count =  -1;
			// Pages through one computer's rows. The total count is discarded.
			return GetByAp_CompRowID(transactionManager, ap_CompRowID, start, pageLength, out count);
		}
				
		
		#endregion

		#region Delete Methods

		/// <summary>
		///	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="primKey">Unique Identification number.</param>
		public abstract bool Delete(TransactionManager transactionManager, System.Int32 primKey);
		
		#endregion Delete Methods
		
		#region Helper Functions
		
		/// <summary>
		/// 	Fill the <see cref="TList&lt;Applications&gt;"/>
		/// 	with the values from the reader.
		/// </summary>
		/// <param name="reader">A <see cref="IDataReader"/> object.</param>
		/// <param name="rows">The collection to fill.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return. 0 Equal All Records. </param>
		public static Obrefen.CWW.DiscoveryDb.Entities.TList<Applications> Fill(IDataReader reader, Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.Applications> rows, int start, int pageLength)
    	{	
    	    // advance to the starting row
			for (int i = 0; i < start; i++)
    		{    		
				// The skipped rows are consumed, not returned. If the result has fewer rows than
				// start, the collection comes back unchanged.
				if (!reader.Read())
				{	    			
					return rows;	// not enough rows, just return
				} 
			}
		       
			// At most pageLength rows are added. With int.MaxValue the loop ends only when the
			// reader runs out.
			for (int i = 0; i < pageLength; i++)
			{
				if(!reader.Read())
	    			break; // we are done
	
				string key = null;
				Applications c = null;
						
				if (DataRepository.Provider.UseEntityFactory)
				{
					// The tracking key has the form "Applications|<PrimKey>", for example
					// "Applications|42". A null PrimKey column gives "Applications|0". Rows with
					// the same key resolve to the same cached instance.
					key = new System.Text.StringBuilder("Applications")
						.Append("|").Append((reader.IsDBNull(reader.GetOrdinal("PrimKey")))? 0 : (System.Int32)reader["PrimKey"]).ToString();			
					// LocateOrCreate may return an entity already held in the tracking cache
					// rather than a new one. That is why the state check below decides whether
					// reader values may overwrite it.
					c = Obrefen.CWW.DiscoveryDb.Entities.EntityManager.LocateOrCreate<Applications>(
					key.ToString(), // EntityTrackingKey
					"Applications",  //Creational Type
					DataRepository.Provider.EntityCreationalFactoryType, // Factory used to create entity
					DataRepository.Provider.EnableEntityTracking		// Track this entity?
					);
				}
				else
				{
					// Without the entity factory the key stays null, so EntityTrackingKey is set
					// to null for these rows.
					c = new Obrefen.CWW.DiscoveryDb.Entities.Applications();
				}
				
				// Rows are copied from the reader only if tracking is off, the entity is newly
				// Added, or the load policy allows it. Under PreserveChanges only Unchanged
				// entities are overwritten. Under DiscardChanges, Changed entities are overwritten
				// as well. Any other tracked entity is added to the list with its in-memory values
				// kept.
				if ( !DataRepository.Provider.EnableEntityTracking ||
					 c.EntityState == Obrefen.CWW.DiscoveryDb.Entities.EntityState.Added ||
					 (DataRepository.Provider.EnableEntityTracking &&
					  ((DataRepository.Provider.CurrentLoadPolicy == Obrefen.CWW.DiscoveryDb.Entities.LoadPolicy.PreserveChanges &&
						c.EntityState == Obrefen.CWW.DiscoveryDb.Entities.EntityState.Unchanged) ||
						(DataRepository.Provider.CurrentLoadPolicy == Obrefen.CWW.DiscoveryDb.Entities.LoadPolicy.DiscardChanges &&
						  (c.EntityState == Obrefen.CWW.DiscoveryDb.Entities.EntityState.Unchanged || 
						   c.EntityState == Obrefen.CWW.DiscoveryDb.Entities.EntityState.Changed)))))
				 {
					// Events are suppressed while the columns are copied, so listeners never see a
					// half-filled entity. They are turned back on after AcceptChanges.
					c.SuppressEntityEvents = true;
					// Each column is cast directly. The column names and types must match the
					// result set, or the cast throws.
					c.PrimKey = (System.Int32)reader["PrimKey"];
					c.Ap_CompRowID = (System.Int32)reader["ap_CompRowID"];
					c.Ap_Name = (System.String)reader["ap_Name"];
					c.Ap_Version = (System.String)reader["ap_Version"];
					c.Ap_Url = (System.String)reader["ap_Url"];
					c.Ap_TimeDetected = (System.DateTime)reader["ap_TimeDetected"];
					c.Ap_MethodOfDetection = (System.Int32)reader["ap_MethodOfDetection"];
					c.EntityTrackingKey = key;
					// AcceptChanges marks the freshly loaded values as the baseline, so the entity
					// reads as Unchanged rather than Changed.
					c.AcceptChanges();
					c.SuppressEntityEvents = false;

				}
				// The entity is added even when the policy check kept its in-memory values.
				rows.Add(c);
			} // for i
			
			return rows;
		}
		
		/// <summary>
		/// 	Refreshes the <see cref="DiscoveryDb.Entities.Applications"/> object from
		/// 	the <see cref="IDataReader"/> passed.
		/// </summary>
		/// <param name="reader">The <see cref="IDataReader"/> to use to get the values.</param>
		/// <param name="entity">The <see cref="DiscoveryDb.Entities.Applications"/> object to refresh.</param>
		public static void RefreshEntity(IDataReader reader, Obrefen.CWW.DiscoveryDb.Entities.Applications entity)
		{
			// This reads only the first row. An empty reader leaves the entity untouched, and no
			// error is raised.
			if (!reader.Read())
				return;
			
			entity.PrimKey = (System.Int32)reader["PrimKey"];
			entity.Ap_CompRowID = (System.Int32)reader["ap_CompRowID"];
			entity.Ap_Name = (System.String)reader["ap_Name"];
			entity.Ap_Version = (System.String)reader["ap_Version"];
			entity.Ap_Url = (System.String)reader["ap_Url"];
			entity.Ap_TimeDetected = (System.DateTime)reader["ap_TimeDetected"];
			entity.Ap_MethodOfDetection = (System.Int32)reader["ap_MethodOfDetection"];
			// Resets change tracking so the refreshed values count as unchanged.
			entity.AcceptChanges();
		}
		
		/// <summary>
		/// 	Refreshes the <see cref="DiscoveryDb.Entities.Applications"/> object from
		/// 	the <see cref="DataSet"/> passed.
		/// </summary>
		/// <param name="dataSet">The <see cref="DataSet"/> to use as the source.</param>
		/// <param name="entity">The <see cref="DiscoveryDb.Entities.Applications"/> object to refresh.</param>
		public static void RefreshEntity(DataSet dataSet, Obrefen.CWW.DiscoveryDb.Entities.Applications entity)
		{
			// Only the first row of the first table is used. An empty table throws instead of
			// returning.
			DataRow dataRow = dataSet.Tables[0].Rows[0];		
			
			entity.PrimKey = (System.Int32)dataRow["PrimKey"];
			entity.Ap_CompRowID = (System.Int32)dataRow["ap_CompRowID"];
			entity.Ap_Name = (System.String)dataRow["ap_Name"];
			entity.Ap_Version = (System.String)dataRow["ap_Version"];
			entity.Ap_Url = (System.String)dataRow["ap_Url"];
			entity.Ap_TimeDetected = (System.DateTime)dataRow["ap_TimeDetected"];
			entity.Ap_MethodOfDetection = (System.Int32)dataRow["ap_MethodOfDetection"];
			entity.AcceptChanges();
		}
		#endregion
		
        #region DeepLoad Methods
        
		/// <summary>
		/// Deep Loads the <see cref="Applications"/> object with criteria based of the child
		/// property collections only N Level Deep.
		/// </summary>
		/// <remarks>
		/// Use this method to load the child Collection's that are of interest
		/// for the current <see cref="Applications"/> object.
		/// <para>
		/// You must have set the properties to true for the collection properties in
		/// the <see cref="Applications"/> object that want to be loaded.
		/// </para>
		/// </remarks>
		/// <param name="transactionManager"><see cref="TransactionManager"/> instance</param>
		/// <param name="entity"><see cref="Applications"/> instance</param>
		/// <param name="deep">Boolean. True to deep load property nested objects.</param>
		/// <param name="deepLoadType">Type of DeepLoad (IncludeChildren or ExcludeChildren).</param>
		/// <param name="childTypes"><see cref="Type"/> Array.  The types to be included or excluded in deep load.</param>
		/// <param name="innerList"><see cref="DeepSession"/> Object.  Provides "transactional" support</param>		
		internal override void DeepLoad(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.Applications entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity is ignored rather than treated as an error.
			if (entity == null)
			{
				return;
			} 
			
			#region DiscoveryComputersCollection
			// The parent computer is loaded only when the deep-load rules allow this property and
			// the entity has no parent attached yet. An existing parent object is never replaced.
			if (CanDeepLoad(entity, "DiscoveryComputers|Ap_CompRowIDSource", deepLoadType, innerList) 
				&& entity.Ap_CompRowIDSource == null)
			{
				object[] pkItems = new object[1];
				pkItems[0] = entity.Ap_CompRowID;
				// The tracking cache is tried first, keyed by the foreign-key value. This avoids a
				// database round trip and keeps one instance per computer.
				Obrefen.CWW.DiscoveryDb.Entities.DiscoveryComputers tmpEntity = EntityManager.LocateEntity<Obrefen.CWW.DiscoveryDb.Entities.DiscoveryComputers>(EntityLocator.ConstructKeyFromPkItems(typeof(Obrefen.CWW.DiscoveryDb.Entities.DiscoveryComputers), pkItems), DataRepository.Provider.EnableEntityTracking);
				if (tmpEntity != null)
				{
					entity.Ap_CompRowIDSource = tmpEntity;
				}
				else
				{
					// The database is queried by Ap_CompRowID only on a cache miss. The call can
					// still return null if no computer matches.
					entity.Ap_CompRowIDSource = DataRepository.DiscoveryComputersProvider.GetByCo_CompRowID(transactionManager, entity.Ap_CompRowID);					
				}
				
				if (deep && entity.Ap_CompRowIDSource != null)
				{
					// SkipChildren is set only around the nested parent load, so that load does
					// not walk back into child collections. It must be reset afterwards, or later
					// loads in the same session would skip their children.
					innerList.SkipChildren = true ;
					DataRepository.DiscoveryComputersProvider.DeepLoad(transactionManager, entity.Ap_CompRowIDSource, deep, deepLoadType, childTypes, innerList);
					innerList.SkipChildren = false;
				}			
			}
			#endregion 
			
			Dictionary<string,KeyValuePair<Delegate, object>> delegateToCall = new Dictionary<string, KeyValuePair<Delegate, object>>();
			
			foreach(KeyValuePair<Delegate, object> pair in delegateToCall.Values)
				pair.Key.DynamicInvoke((object[])pair.Value);
		}


        /// <summary>
		/// Deep Save the entire object graph of the Applications object with criteria based of the child
		/// type property array.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> instance</param>
		/// <param name="entity"><see cref="Applications"/> instance</param>
		/// <param name="deepSaveType">One of the <see cref="DeepSaveType"/> enumeration.</param>
		/// <param name="childTypes"><see cref="Type"/> Array.  The types to be included or excluded in deep save.</param>
		/// <param name="innerList"><see cref="DeepSession"/> Object.  Provides "transactional" support</param>
        internal override bool DeepSave(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.Applications entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity returns false and saves nothing.
			if (entity == null)
			{
				return false;
			}

			#region DiscoveryComputersCollection
			// The parent computer is saved first, so its key exists before this row references it.
			if (CanDeepSave(entity, "DiscoveryComputers|Ap_CompRowIDSource", deepSaveType, innerList) 
				&& entity.Ap_CompRowIDSource != null)
			{
				// The parent is saved through its own provider within the same transaction
				// manager.
				DataRepository.DiscoveryComputersProvider.Save(transactionManager, entity.Ap_CompRowIDSource);
				// The foreign key is copied back from the saved parent. This keeps Ap_CompRowID
				// consistent even when the parent's key was assigned during its save.
				entity.Ap_CompRowID = entity.Ap_CompRowIDSource.Co_CompRowID;
			}
			#endregion
			
			// Save the entity object using the EntityProviderBase by passing it to the transaction
			Save(transactionManager, entity);

			Dictionary<System.Delegate, object> delegateToCall = new Dictionary<System.Delegate, object>();
			
			foreach(KeyValuePair<Delegate, object> pair in delegateToCall)
				pair.Key.DynamicInvoke((object[])pair.Value);
							
			return true;
		}		
		#endregion
		
		#region Custom Delete Methods
		
		/// <summary>
		/// 	Gets rows from the datasource based on the ap_CompRowID foreign key.
		/// </summary>
		/// <param name="ap_CompRowID"></param>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.Applications> GetByAp_CompRowID(System.Int32 ap_CompRowID)
		{	
			int count = -1;
			// A null transaction manager runs the query outside any caller transaction. All rows
			// are returned.
			return GetByAp_CompRowID(null, ap_CompRowID, 0, int.MaxValue,out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the ap_CompRowID foreign key.
		/// </summary>
		/// <param name="ap_CompRowID"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.Applications> GetByAp_CompRowID(System.Int32 ap_CompRowID, int start, int pageLength)
		{
			int count = -1;
			// Runs without a transaction manager. Only the requested page is returned.
			return GetByAp_CompRowID(null, ap_CompRowID, start, pageLength, out count);
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the ap_CompRowID foreign key.
		/// </summary>
		/// <param name="ap_CompRowID"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		public Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.Applications> GetByAp_CompRowID(System.Int32 ap_CompRowID, int start, int pageLength, out int count)
		{
			// Runs without a transaction manager but still reports the total row count through
			// count.
			return GetByAp_CompRowID(null, ap_CompRowID, start, pageLength, out count);
		}
						
		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="primKey">Unique Identification number.</param>
		public bool Delete(System.Int32 primKey)
		{
			// Deletes outside any caller transaction. The result reports whether the delete
			// succeeded.
			return Delete(null, primKey);
		}
	
		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique, primary key of the row to delete.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.ApplicationsKey key)
		{
			// Unwraps the composite key type to its single PrimKey column.
			return Delete(transactionManager, key.PrimKey);
		}
		
		#endregion		

		#region GetByPrimKey
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique, primary key of the row to get.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of Applications class.</returns>
		public override Obrefen.CWW.DiscoveryDb.Entities.Applications Get(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.ApplicationsKey key, int start, int pageLength)
		{
			// The key's PrimKey alone identifies the row. The paging arguments are passed through
			// unchanged.
			return GetByPrimKey(transactionManager, key.PrimKey, start, pageLength);
		}
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="primKey">Unique Identification number.</param>
		/// <returns>Returns an instance of Applications class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.Applications GetByPrimKey(System.Int32 primKey)
		{
			int count = -1;
			// Runs with no transaction manager and reads from the first row with no page limit.
			return GetByPrimKey(null,primKey, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="primKey">Unique Identification number.</param>
		/// <param name="start">start.</param>
		/// <param name="pageLength">Number of rows Fetch.</param>
		/// <returns>Returns an instance of Applications class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.Applications GetByPrimKey(System.Int32 primKey, int start, int pageLength)
		{
			int count = -1;
			// Runs without a transaction manager. The total count is discarded.
			return GetByPrimKey(null, primKey, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="primKey">Unique Identification number.</param>
		/// <param name="start">start.</param>
		/// <param name="pageLength">Number of rows Fetch.</param>
		/// <returns>Returns an instance of Applications class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.Applications GetByPrimKey(TransactionManager transactionManager, System.Int32 primKey, int start, int pageLength)
		{
			int count = -1;
			// Keeps the caller's transaction. The total count is discarded.
			return GetByPrimKey(transactionManager, primKey, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="primKey">Unique Identification number.</param>
		/// <param name="start">start.</param>
		/// <param name="pageLength">Number of rows Fetch.</param>
		/// <param name="count">out. The total number of rows</param>
		/// <returns>Returns an instance of Applications class.</returns>
		public Obrefen.CWW.DiscoveryDb.Entities.Applications GetByPrimKey(System.Int32 primKey, int start, int pageLength, out int count)
		{
			// Runs without a transaction manager and reports the total count.
			return GetByPrimKey(null, primKey, start, pageLength, out count);
		}
		#endregion GetByPrimKey
		
		
	} // end class
	
	#region ApplicationsFilterBuilder
	
	///<summary>
	///Strongly Typed FilterParameterCollection for the ApplicationsFilterBuilder class.
	///</summary>
	[CLSCompliant(true)]
	public class ApplicationsFilterBuilder : SqlFilterBuilder<ApplicationsColumn>
	{
		#region Constructors
		
		///<summary>
		/// Constructs a new instance of the <see cref="ApplicationsFilterBuilder"/> class.
		///</summary>
		public ApplicationsFilterBuilder() : base() { }
		
		///<summary>
		/// Constructs a new instance of the <see cref="ApplicationsFilterBuilder"/> class.
		///</summary>
		public ApplicationsFilterBuilder(bool ignoreCase) : base(ignoreCase) { }
		
		///<summary>
		/// Constructs a new instance of the <see cref="ApplicationsFilterBuilder"/> class.
		///</summary>
		/// <param name="useAnd">if set to <c>true</c> [use and].</param>
		public ApplicationsFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd){ }
		
		#endregion

	}
	
	#endregion

	#region ApplicationsParameterBuilder
	
	///<summary>
	///Strongly Typed ParameterCollection for the ApplicationsFilterBuilder class.
	///</summary>
	[CLSCompliant(true)]
	public class ApplicationsParameterBuilder : ParameterizedSqlFilterBuilder<ApplicationsColumn>
	{		
		#region Constructors

		///<summary>
		/// Constructs a new instance of the <see cref="ApplicationsParameterBuilder"/> class.
		///</summary>
		public ApplicationsParameterBuilder() : base() {}

		///<summary>
		/// Constructs a new instance of the <see cref="ApplicationsParameterBuilder"/> class.
		///</summary>
		public ApplicationsParameterBuilder(bool ignoreCase) : base(ignoreCase) {}

		///<summary>
		/// Constructs a new instance of the <see cref="ApplicationsParameterBuilder"/> class.
		///</summary>
		/// <param name="useAnd">if set to <c>true</c> [use and].</param>
		public ApplicationsParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd){ }

		#endregion
	}
	#endregion
} // end namespace
