#region Using Directives
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;

using Obrefen.CWW.DiscoveryDb.Entities;
#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{
	///<summary>
	/// This class is the base implementation for class for accessing entity <c cref="MethodSettings"/> data which complies with to stored procedures naming convention.
	///</summary>
	///<remarks>
	/// Data Access for the <c cref="MethodSettings"/> entity. This class is based upon stored procedure naming convention.
	///</remarks>
	public abstract class MethodSettingsProviderBaseCore : EntityProviderBase<Obrefen.CWW.DiscoveryDb.Entities.MethodSettings,Obrefen.CWW.DiscoveryDb.Entities.MethodSettingsKey>
	{		//*************** GetByMethodNameMethodType	***************
		
		/// <summary>
		/// 	Gets a Obrefen.CWW.DiscoveryDb.Entities.MethodSettings object by method name and method type.
		/// </summary>
		/// <param name="methodName"></param>
		/// <param name="methodType"></param>
		/// <remarks>
		///	<para>Parameter for each database field passed for selection predicate.</para>
		/// </remarks>
		public Obrefen.CWW.DiscoveryDb.Entities.MethodSettings GetByMethodNameMethodType(System.String methodName, System.Int32 methodType)
		{
			int count = -1;
			// A start of 0 with a page length of int.MaxValue reads every matching row, and the
			// total count from the core overload is thrown away. Passing null as the transaction
			// manager runs the query outside any caller transaction.
			return GetByMethodNameMethodType(null,methodName, methodType, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets a Obrefen.CWW.DiscoveryDb.Entities.MethodSettings object by method name and method type.
		/// </summary>		
		/// <remarks>
		///	<para>Parameter for each database field passed for selection predicate.</para>
		/// </remarks>
		/// <param name="methodName"></param>
		/// <param name="methodType"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		public Obrefen.CWW.DiscoveryDb.Entities.MethodSettings GetByMethodNameMethodType(System.String methodName, System.Int32 methodType, int start, int pageLength)
		{
			// Without a transaction manager, start and pageLength go straight to the core
			// overload. For example, start 20 with pageLength 10 asks for rows 21 to 30 of the
			// match.
			int count = -1;
			return GetByMethodNameMethodType(null, methodName, methodType, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets a Obrefen.CWW.DiscoveryDb.Entities.MethodSettings object by method name and method type.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>		
		/// <param name="methodName"></param>
		/// <param name="methodType"></param>
		/// <remarks>
		///	<para>Parameter for each database field passed for selection predicate.</para>
		/// </remarks>
		public Obrefen.CWW.DiscoveryDb.Entities.MethodSettings GetByMethodNameMethodType(TransactionManager transactionManager, System.String methodName, System.Int32 methodType)
		{
			// Runs inside the caller's transaction and returns all matching rows, keeping no
			// count.
			int count = -1;
			return GetByMethodNameMethodType(transactionManager,methodName, methodType, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets a Obrefen.CWW.DiscoveryDb.Entities.MethodSettings object by method name and method type.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>		
		/// <param name="methodName"></param>
		/// <param name="methodType"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks>
		///	<para>Parameter for each database field passed for selection predicate.</para>
		/// </remarks>
		public Obrefen.CWW.DiscoveryDb.Entities.MethodSettings GetByMethodNameMethodType(TransactionManager transactionManager, System.String methodName, System.Int32 methodType, int start, int pageLength)
		{
			// The initial -1 is always overwritten by the out argument of the core overload.
			int count =  -1;
			return GetByMethodNameMethodType(transactionManager, methodName, methodType, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets a Obrefen.CWW.DiscoveryDb.Entities.MethodSettings object by method name and method type.
		/// </summary>
		/// <param name="methodName"></param>
		/// <param name="methodType"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <remarks>
		///	<para>Parameter for each database field passed for selection predicate.</para>
		/// </remarks>
		public Obrefen.CWW.DiscoveryDb.Entities.MethodSettings GetByMethodNameMethodType(System.String methodName, System.Int32 methodType, int start, int pageLength, out int count)
		{
			// Passes the out count through so callers can page over the full match while still
			// getting a total.
			return GetByMethodNameMethodType(null, methodName, methodType, start, pageLength, out count);
		}
				
		//*************** GetByPrimKey	***************
		
		/// <summary>
		/// 	Gets a Obrefen.CWW.DiscoveryDb.Entities.MethodSettings object by its primary key.
		/// </summary>
		/// <param name="primKey"></param>
		/// <remarks>
		///	<para>Parameter for each database field passed for selection predicate.</para>
		/// </remarks>
		public Obrefen.CWW.DiscoveryDb.Entities.MethodSettings GetByPrimKey(System.Int32 primKey)
		{
			// Reads all rows for the key outside any transaction and discards the total count.
			int count = -1;
			return GetByPrimKey(null,primKey, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets a Obrefen.CWW.DiscoveryDb.Entities.MethodSettings object by its primary key.
		/// </summary>		
		/// <remarks>
		///	<para>Parameter for each database field passed for selection predicate.</para>
		/// </remarks>
		/// <param name="primKey"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		public Obrefen.CWW.DiscoveryDb.Entities.MethodSettings GetByPrimKey(System.Int32 primKey, int start, int pageLength)
		{
			// Paging arguments pass through unchanged; a start past the last row yields no entity
			// from the core overload.
			int count = -1;
			return GetByPrimKey(null, primKey, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets a Obrefen.CWW.DiscoveryDb.Entities.MethodSettings object by its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>		
		/// <param name="primKey"></param>
		/// <remarks>
		///	<para>Parameter for each database field passed for selection predicate.</para>
		/// </remarks>
		public Obrefen.CWW.DiscoveryDb.Entities.MethodSettings GetByPrimKey(TransactionManager transactionManager, System.Int32 primKey)
		{
			// Runs inside the caller's transaction so the read sees that transaction's uncommitted
			// rows.
			int count = -1;
			return GetByPrimKey(transactionManager,primKey, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets a Obrefen.CWW.DiscoveryDb.Entities.MethodSettings object by its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>		
		/// <param name="primKey"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks>
		///	<para>Parameter for each database field passed for selection predicate.</para>
		/// </remarks>
		public Obrefen.CWW.DiscoveryDb.Entities.MethodSettings GetByPrimKey(TransactionManager transactionManager, System.Int32 primKey, int start, int pageLength)
		{
			// The initial -1 is always replaced by the core overload's out count.
			int count =  -1;
			return GetByPrimKey(transactionManager, primKey, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets a Obrefen.CWW.DiscoveryDb.Entities.MethodSettings object by its primary key.
		/// </summary>
		/// <param name="primKey"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <remarks>
		///	<para>Parameter for each database field passed for selection predicate.</para>
		/// </remarks>
		public Obrefen.CWW.DiscoveryDb.Entities.MethodSettings GetByPrimKey(System.Int32 primKey, int start, int pageLength, out int count)
		{
			// Null selects no caller transaction; the core overload decides how to run the query
			// without one.
			return GetByPrimKey(null, primKey, start, pageLength, out count);
		}
				
		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="primKey">. Primary Key.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		/// <remarks>
		/// Deletes based on primary key(s).
		/// </remarks>
		public abstract bool Delete(TransactionManager transactionManager, int primKey);
		
		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>
		/// <remarks>
		/// Deletes based on primary key(s).
		/// </remarks>
		public bool Delete(System.Int32 primKey)
		{
			// Deletes outside any caller transaction, since null is passed as the transaction
			// manager.
			return Delete(null, primKey);
		}
				
		/// <summary>
		/// 	Deletes a row from the DataSource.
		/// </summary>		
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.MethodSettingsKey key)
		{
            // The key must not be null, because its PrimKey is read directly. Only the primary key
            // value takes part in the delete.
            return Delete(transactionManager, key.PrimKey);
		}
		
		/// <summary>
		/// Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <returns>Returns an instance of the Entity class.</returns>
		/// <remarks>Gets row from the datasource based on its primary key.</remarks>
        public override Obrefen.CWW.DiscoveryDb.Entities.MethodSettings Get(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.MethodSettingsKey key, int start, int pageLength)
        {
            // The key must not be null. The lookup goes through the paged GetByPrimKey, so start
            // and pageLength apply to the primary-key query.
            return GetByPrimKey(transactionManager, key.PrimKey, start, pageLength);
        }

		#region GetByMethodNameMethodTypeCore Methods
		
		/// <summary>
		/// 	Gets a Obrefen.CWW.DiscoveryDb.Entities.MethodSettings object by method name and method type.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>		
		/// <param name="methodName"></param>
		/// <param name="methodType"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <remarks>
		///	<para>Parameter for each database field passed for selection predicate.</para>
		/// </remarks>
		/// <remarks>This class is based upon stored procedure naming convention '[<c>prefix</c>]_GetBy_[<c>ColumnNameUsed_In_Predicate</c>]'</remarks>
		public abstract Obrefen.CWW.DiscoveryDb.Entities.MethodSettings GetByMethodNameMethodType(TransactionManager transactionManager, System.String methodName, System.Int32 methodType, int start, int pageLength,out int count);
		
		#endregion GetByMethodNameMethodTypeCore Methods

		#region GetByPrimKeyCore Methods
		
		/// <summary>
		/// 	Gets a Obrefen.CWW.DiscoveryDb.Entities.MethodSettings object by its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>		
		/// <param name="primKey"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <remarks>
		///	<para>Parameter for each database field passed for selection predicate.</para>
		/// </remarks>
		/// <remarks>This class is based upon stored procedure naming convention '[<c>prefix</c>]_GetBy_[<c>ColumnNameUsed_In_Predicate</c>]'</remarks>
		public abstract Obrefen.CWW.DiscoveryDb.Entities.MethodSettings GetByPrimKey(TransactionManager transactionManager, System.Int32 primKey, int start, int pageLength,out int count);
		
		#endregion GetByPrimKeyCore Methods
		
		#region DeepLoad type Methods
	
		/// <summary>
		/// Fill a TList&lt;MethodSettings&gt; From a SqlDataReader
		/// </summary>
		/// <remarks>This function is useful if you need to fill a TList&lt;&gt; from a custom query.</remarks>
		/// <param name="reader">The reader.</param>
		/// <param name="rows">The collection to fill.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of TList&lt;MethodSettings&gt;.</returns>
		public static TList<MethodSettings> Fill(IDataReader reader, TList<MethodSettings> rows, int start, int pageLength)
		{
			// advance to the starting row
			for (int i = 0; i < start; i++)
			{
				// Skips the first start rows. If the reader runs out first, the list comes back
				// with nothing added. For example, start 10 on a 7-row result adds no rows.
				if (!reader.Read())
					return rows; // not enough rows, just return
			}
			// With int.MaxValue as pageLength, this loop ends only when the reader has no more
			// rows.
			for (int i = 0; i < pageLength; i++)
			{
				if (!reader.Read())
					break; // we are done
					
				// The key stays null when the entity factory is off, so EntityTrackingKey is set
				// to null for such entities.
				string key = null;
				// Each row gets its own entity reference; with tracking on, two rows with the same
				// PrimKey resolve to the same instance.
				MethodSettings c = null;

				// With the factory on, the entity is looked up by a tracking key, so an instance
				// already in memory is reused instead of created.
				if (DataRepository.Provider.UseEntityFactory)
				{
					// The tracking key is the type name, a bar and the primary key. For example,
					// PrimKey 42 gives "MethodSettings|42". A null PrimKey would give
					// "MethodSettings|0".
					key = new System.Text.StringBuilder("MethodSettings")
					.Append("|").Append((reader.IsDBNull(reader.GetOrdinal("PrimKey")))?default(int):(int)reader["PrimKey"]).ToString();
					// The returned entity may be a live instance already held elsewhere, so
					// changes made below affect every holder of it.
					c = EntityManager.LocateOrCreate<MethodSettings>(
					key.ToString(), // EntityTrackingKey
					"MethodSettings",	//Creational Type
					DataRepository.Provider.EntityCreationalFactoryType, // Factory used to create entity
                    DataRepository.Provider.EnableEntityTracking // Track this entity?
                    );
				}
				else
				{
					// Without the factory a new entity is created for every row, so nothing is
					// shared between reads.
					c = new MethodSettings();
				}
				
				// Columns are copied only when tracking is off, the entity is newly added, or the
				// load policy allows overwriting its current state. PreserveChanges overwrites
				// only unchanged entities. DiscardChanges also overwrites changed ones. In every
				// other case the in-memory values are kept, yet the entity is still added to the
				// list.
				if (!DataRepository.Provider.EnableEntityTracking || 
					c.EntityState == EntityState.Added || 
					(DataRepository.Provider.EnableEntityTracking && DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged) || 
					(DataRepository.Provider.EnableEntityTracking && DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.DiscardChanges && (c.EntityState == EntityState.Unchanged || c.EntityState == EntityState.Changed))
				)
				{
					// Events are suppressed so that assigning each column does not raise
					// property-change notifications for data that only mirrors the database.
					c.SuppressEntityEvents = true;
					// Each column except ImportDate and AssociationID is cast directly, so a
					// DBNull in any other column throws InvalidCastException.
					c.PrimKey = (int)reader["PrimKey"];
					c.MethodName = (System.String)reader["MethodName"];
					c.MethodType = (int)reader["MethodType"];
					c.TypeName = (System.String)reader["TypeName"];
					c.Retry = (int)reader["Retry"];
					c.Timeout = (int)reader["Timeout"];
					c.HopCount = (int)reader["HopCount"];
					c.PrintersAndComputers = (int)reader["PrintersAndComputers"];
					c.DetailedCompProp = (bool)reader["DetailedCompProp"];
					c.RelyOnSnmpV1Only = (bool)reader["RelyOnSnmpV1Only"];
					c.RelyOnIcmpOnly = (bool)reader["RelyOnIcmpOnly"];
					c.QueryAllComputerAddr = (bool)reader["QueryAllComputerAddr"];
					c.AddAllComputers = (bool)reader["AddAllComputers"];
					c.RegistryScan = (bool)reader["RegistryScan"];
					c.PortScan = (bool)reader["PortScan"];
					c.IsDiscoveryReadOnly = (bool)reader["IsDiscoveryReadOnly"];
					c.Comment = (System.String)reader["Comment"];
					c.AutoImport = (bool)reader["AutoImport"];
					c.ImportUNC = (System.String)reader["ImportUNC"];
					// ImportDate may be NULL in the row and maps to a null DateTime.
					c.ImportDate = (reader.IsDBNull(reader.GetOrdinal("ImportDate")))?null:(System.DateTime?)reader["ImportDate"];
					c.ImportLinesRead = (int)reader["ImportLinesRead"];
					c.ImportErrorCode = (int)reader["ImportErrorCode"];
					c.ImportErrorString = (System.String)reader["ImportErrorString"];
					// AssociationID may be NULL in the row and maps to a null string.
					c.AssociationID = (reader.IsDBNull(reader.GetOrdinal("AssociationID")))?null:(System.String)reader["AssociationID"];
					c.SkipIcmpPing = (bool)reader["SkipIcmpPing"];
					// set the EntityTrackingKey to the c.EntityTrackingKey property
					c.EntityTrackingKey = key;
					// Marks the freshly loaded values as unchanged, so a later save does not write
					// them back. It must come after all assignments.
					c.AcceptChanges();
					// Events are turned back on only after AcceptChanges, so the state reset
					// itself is not reported as a change.
					c.SuppressEntityEvents = false;
				}	

				// Added even when the copy was skipped, so the list length always equals the
				// number of rows read in the page.
				rows.Add(c);
			} 
			
			// Returns the same list that was passed in, now with the rows of this page added after
			// any it already held.
			return rows;
        }
        
        /// <summary>
        /// Refreshes the <see cref="MethodSettings"/> object from the <see cref="IDataReader"/>.
        /// </summary>
        /// <param name="reader">The <see cref="IDataReader"/> to read from.</param>
        /// <param name="entity">The entity.</param>
        public static void RefreshEntity(IDataReader reader, MethodSettings entity)
		{
			// Consumes only one row. If there is none, the entity is left as it was and
			// AcceptChanges is not called.
			if (!reader.Read())
				return;
			
			// Unlike Fill, this ignores entity tracking and load policy and always overwrites
			// every field.
			entity.PrimKey = (int)reader["PrimKey"];
			entity.MethodName = (System.String)reader["MethodName"];
			entity.MethodType = (int)reader["MethodType"];
			entity.TypeName = (System.String)reader["TypeName"];
			entity.Retry = (int)reader["Retry"];
			entity.Timeout = (int)reader["Timeout"];
			entity.HopCount = (int)reader["HopCount"];
			entity.PrintersAndComputers = (int)reader["PrintersAndComputers"];
			entity.DetailedCompProp = (bool)reader["DetailedCompProp"];
			entity.RelyOnSnmpV1Only = (bool)reader["RelyOnSnmpV1Only"];
			entity.RelyOnIcmpOnly = (bool)reader["RelyOnIcmpOnly"];
			entity.QueryAllComputerAddr = (bool)reader["QueryAllComputerAddr"];
			entity.AddAllComputers = (bool)reader["AddAllComputers"];
			entity.RegistryScan = (bool)reader["RegistryScan"];
			entity.PortScan = (bool)reader["PortScan"];
			entity.IsDiscoveryReadOnly = (bool)reader["IsDiscoveryReadOnly"];
			entity.Comment = (System.String)reader["Comment"];
			entity.AutoImport = (bool)reader["AutoImport"];
			entity.ImportUNC = (System.String)reader["ImportUNC"];
			// Only ImportDate and AssociationID are allowed to be NULL; any other NULL column
			// throws on its cast.
			entity.ImportDate = (reader.IsDBNull(reader.GetOrdinal("ImportDate")))?null:(System.DateTime?)reader["ImportDate"];
			entity.ImportLinesRead = (int)reader["ImportLinesRead"];
			entity.ImportErrorCode = (int)reader["ImportErrorCode"];
			entity.ImportErrorString = (System.String)reader["ImportErrorString"];
			entity.AssociationID = (reader.IsDBNull(reader.GetOrdinal("AssociationID")))?null:(System.String)reader["AssociationID"];
			entity.SkipIcmpPing = (bool)reader["SkipIcmpPing"];
			// Marks the refreshed values as the saved state.
			entity.AcceptChanges();
		}
				
		/// <summary>
        /// Refreshes the <see cref="MethodSettings"/> object from the <see cref="DataSet"/>.
        /// </summary>
        /// <param name="dataSet">The <see cref="DataSet"/> instance to read from.</param>
        /// <param name="entity">The entity.</param>
		public static void RefreshEntity(DataSet dataSet, MethodSettings entity)
		{
			// Reads only the first row of the first table. An empty DataSet or table throws rather
			// than leaving the entity unchanged.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			entity.PrimKey = (int)dataRow["PrimKey"];
			entity.MethodName = (System.String)dataRow["MethodName"];
			entity.MethodType = (int)dataRow["MethodType"];
			entity.TypeName = (System.String)dataRow["TypeName"];
			entity.Retry = (int)dataRow["Retry"];
			entity.Timeout = (int)dataRow["Timeout"];
			entity.HopCount = (int)dataRow["HopCount"];
			entity.PrintersAndComputers = (int)dataRow["PrintersAndComputers"];
			entity.DetailedCompProp = (bool)dataRow["DetailedCompProp"];
			entity.RelyOnSnmpV1Only = (bool)dataRow["RelyOnSnmpV1Only"];
			entity.RelyOnIcmpOnly = (bool)dataRow["RelyOnIcmpOnly"];
			entity.QueryAllComputerAddr = (bool)dataRow["QueryAllComputerAddr"];
			entity.AddAllComputers = (bool)dataRow["AddAllComputers"];
			entity.RegistryScan = (bool)dataRow["RegistryScan"];
			entity.PortScan = (bool)dataRow["PortScan"];
			entity.IsDiscoveryReadOnly = (bool)dataRow["IsDiscoveryReadOnly"];
			entity.Comment = (System.String)dataRow["Comment"];
			entity.AutoImport = (bool)dataRow["AutoImport"];
			entity.ImportUNC = (System.String)dataRow["ImportUNC"];
			// Convert.IsDBNull is used here because a DataRow returns DBNull.Value for NULL
			// columns.
			entity.ImportDate = (System.Convert.IsDBNull(dataRow["ImportDate"]))?null:(System.DateTime?)dataRow["ImportDate"];
			entity.ImportLinesRead = (int)dataRow["ImportLinesRead"];
			entity.ImportErrorCode = (int)dataRow["ImportErrorCode"];
			entity.ImportErrorString = (System.String)dataRow["ImportErrorString"];
			entity.AssociationID = (System.Convert.IsDBNull(dataRow["AssociationID"]))?null:(System.String)dataRow["AssociationID"];
			entity.SkipIcmpPing = (bool)dataRow["SkipIcmpPing"];
			// Marks the refreshed values as the saved state.
			entity.AcceptChanges();
		}
		#endregion

		#region DeepLoad Methods
		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method to load the child property collections in this <see cref="IEntity"/> that are of the <see cref="Type"/> 
		/// specified.
		/// </remarks>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
		/// <param name="entity"><see cref="Obrefen.CWW.DiscoveryDb.Entities.MethodSettings"/> object.</param>
		/// <param name="deep">Boolean. True to enabled DeepLoad, False to Disable.</param>
		/// <param name="deepLoadType">Type of DeepLoad.</param>
		/// <param name="childTypes">Types that are of type <see cref="IEntityCollection"/>.</param>
		/// <param name="innerList">A collection of child types for easy access.</param>
		internal override void DeepLoad(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.MethodSettings entity, bool deep, DeepLoadType deepLoadType, Type[] childTypes, DeepSession innerList)
		{
			// A null entity loads nothing and raises no error.
			if (entity == null)
				return;
				
			// Keyed by collection name, so each child collection is queued for a recursive load at
			// most once per call.
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();
				
			#region BroadcastSettingsCollection
			// CanDeepLoad decides from the load type, child types and session whether this
			// collection is loaded. The "List<...>|Name" string is the identifier it checks
			// against.
			if (CanDeepLoad(entity, "List<BroadcastSettings>|BroadcastSettingsCollection", deepLoadType, innerList))
			{
				// This replaces the collection with a fresh query by the parent's PrimKey,
				// dropping any unsaved items held in the old collection.
				entity.BroadcastSettingsCollection = DataRepository.BroadcastSettingsProvider.GetByMethodPK(transactionManager, entity.PrimKey);
			
				// A recursive load is queued only when deep loading is requested and there are
				// children to walk.
				if (deep && entity.BroadcastSettingsCollection.Count > 0)
				{	
					deepHandles.Add("BroadcastSettingsCollection",
						new KeyValuePair<Delegate, object>((DeepLoadHandle< Obrefen.CWW.DiscoveryDb.Entities.BroadcastSettings >) DataRepository.BroadcastSettingsProvider.DeepLoad,
						new object[] { transactionManager, entity.BroadcastSettingsCollection, deep, deepLoadType, childTypes, innerList }
					));			
				}
			}	
			#endregion 
			
			#region DiscoveredByCollection
			if (CanDeepLoad(entity, "List<DiscoveredBy>|DiscoveredByCollection", deepLoadType, innerList))
			{
				entity.DiscoveredByCollection = DataRepository.DiscoveredByProvider.GetByMethodPK(transactionManager, entity.PrimKey);
			
				if (deep && entity.DiscoveredByCollection.Count > 0)
				{	
					deepHandles.Add("DiscoveredByCollection",
						new KeyValuePair<Delegate, object>((DeepLoadHandle< Obrefen.CWW.DiscoveryDb.Entities.DiscoveredBy >) DataRepository.DiscoveredByProvider.DeepLoad,
						new object[] { transactionManager, entity.DiscoveredByCollection, deep, deepLoadType, childTypes, innerList }
					));			
				}
			}	
			#endregion 
			
			#region PortScanSettingsCollection
			if (CanDeepLoad(entity, "List<PortScanSettings>|PortScanSettingsCollection", deepLoadType, innerList))
			{
				entity.PortScanSettingsCollection = DataRepository.PortScanSettingsProvider.GetByPss_MethodPk(transactionManager, entity.PrimKey);
			
				if (deep && entity.PortScanSettingsCollection.Count > 0)
				{	
					deepHandles.Add("PortScanSettingsCollection",
						new KeyValuePair<Delegate, object>((DeepLoadHandle< Obrefen.CWW.DiscoveryDb.Entities.PortScanSettings >) DataRepository.PortScanSettingsProvider.DeepLoad,
						new object[] { transactionManager, entity.PortScanSettingsCollection, deep, deepLoadType, childTypes, innerList }
					));			
				}
			}	
			#endregion 
			
			#region DiscoveryStatisticsCollection
			if (CanDeepLoad(entity, "List<DiscoveryStatistics>|DiscoveryStatisticsCollection", deepLoadType, innerList))
			{
				entity.DiscoveryStatisticsCollection = DataRepository.DiscoveryStatisticsProvider.GetByMethodPK(transactionManager, entity.PrimKey);
			
				if (deep && entity.DiscoveryStatisticsCollection.Count > 0)
				{	
					deepHandles.Add("DiscoveryStatisticsCollection",
						new KeyValuePair<Delegate, object>((DeepLoadHandle< Obrefen.CWW.DiscoveryDb.Entities.DiscoveryStatistics >) DataRepository.DiscoveryStatisticsProvider.DeepLoad,
						new object[] { transactionManager, entity.DiscoveryStatisticsCollection, deep, deepLoadType, childTypes, innerList }
					));			
				}
			}	
			#endregion 
			
			#region MethodSettingsSweepSettingsCollection
			if (CanDeepLoad(entity, "List<MethodSettingsSweepSettings>|MethodSettingsSweepSettingsCollection", deepLoadType, innerList))
			{
				entity.MethodSettingsSweepSettingsCollection = DataRepository.MethodSettingsSweepSettingsProvider.GetByMethodPK(transactionManager, entity.PrimKey);
			
				if (deep && entity.MethodSettingsSweepSettingsCollection.Count > 0)
				{	
					deepHandles.Add("MethodSettingsSweepSettingsCollection",
						new KeyValuePair<Delegate, object>((DeepLoadHandle< Obrefen.CWW.DiscoveryDb.Entities.MethodSettingsSweepSettings >) DataRepository.MethodSettingsSweepSettingsProvider.DeepLoad,
						new object[] { transactionManager, entity.MethodSettingsSweepSettingsCollection, deep, deepLoadType, childTypes, innerList }
					));			
				}
			}	
			#endregion 
			
			#region AppRequestsCollection
			if (CanDeepLoad(entity, "List<AppRequests>|AppRequestsCollection", deepLoadType, innerList))
			{
				entity.AppRequestsCollection = DataRepository.AppRequestsProvider.GetByMethodPK(transactionManager, entity.PrimKey);
			
				if (deep && entity.AppRequestsCollection.Count > 0)
				{	
					deepHandles.Add("AppRequestsCollection",
						new KeyValuePair<Delegate, object>((DeepLoadHandle< Obrefen.CWW.DiscoveryDb.Entities.AppRequests >) DataRepository.AppRequestsProvider.DeepLoad,
						new object[] { transactionManager, entity.AppRequestsCollection, deep, deepLoadType, childTypes, innerList }
					));			
				}
			}	
			#endregion 
			
			#region ComputerDiscoveredByCollection
			if (CanDeepLoad(entity, "List<ComputerDiscoveredBy>|ComputerDiscoveredByCollection", deepLoadType, innerList))
			{
				entity.ComputerDiscoveredByCollection = DataRepository.ComputerDiscoveredByProvider.GetByCdb_MethodPK(transactionManager, entity.PrimKey);
			
				if (deep && entity.ComputerDiscoveredByCollection.Count > 0)
				{	
					deepHandles.Add("ComputerDiscoveredByCollection",
						new KeyValuePair<Delegate, object>((DeepLoadHandle< Obrefen.CWW.DiscoveryDb.Entities.ComputerDiscoveredBy >) DataRepository.ComputerDiscoveredByProvider.DeepLoad,
						new object[] { transactionManager, entity.ComputerDiscoveredByCollection, deep, deepLoadType, childTypes, innerList }
					));			
				}
			}	
			#endregion 
			
			// Execute all DeepLoad handles one after another
			foreach (KeyValuePair<Delegate, object> pair in deepHandles.Values)
                pair.Key.DynamicInvoke((object[])pair.Value);
				
			// The recursive loads run only after every selected collection has been fetched, so
			// each child load sees its siblings already in place.
			deepHandles = null;
		}
		#endregion 
		
		#region DeepSave Methods
		/// <summary>
		/// Deep Save the entire object graph of the Obrefen.CWW.DiscoveryDb.Entities.MethodSettings object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepSaveType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method to Save the child property collections in this <see cref="IEntity"/> that are of the <see cref="Type"/> 
		/// specified. 
		/// </remarks>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
		/// <param name="entity"><see cref="Obrefen.CWW.DiscoveryDb.Entities.MethodSettings"/> object.</param>
		/// <param name="deepSaveType">Type of DeepSave.</param>
		/// <param name="childTypes"><see cref="IEntityCollection"/> Types that are part of the object graph.</param>
		/// <param name="innerList">A collection of child types for easy access.</param>
		internal override bool DeepSave(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.MethodSettings entity, DeepSaveType deepSaveType, Type[] childTypes, DeepSession innerList)
		{
			// A null entity saves nothing and returns false.
			if (entity == null)
				return false;
			
			// The parent is saved before any child. On insert this gives it the PrimKey that the
			// children copy below.
			// A deleted parent is saved last instead, after its children.
			if (entity.EntityState != EntityState.Deleted)
				Save(transactionManager, entity);
			
			// Keyed by the provider's DeepSave delegate, so each child provider runs one recursive
			// save per call.
			Dictionary<Delegate, object> deepHandles = new Dictionary<Delegate, object>();
					
            #region BroadcastSettingsCollection
			// CanDeepSave receives the collection itself, so the save-type, child-type and session
			// rules are applied to this child list.
			if (CanDeepSave(entity.BroadcastSettingsCollection, "List<BroadcastSettings>|BroadcastSettingsCollection", deepSaveType, innerList))
			{
				// update each child parent id with the real parent id (mostly used on insert)
				foreach (Obrefen.CWW.DiscoveryDb.Entities.BroadcastSettings child in entity.BroadcastSettingsCollection)
				{
					// A child linked to a parent object takes that object's current PrimKey.
					// Otherwise it takes this entity's PrimKey, which is set by the save above.
					if(child.MethodPKSource != null)
					{
						child.MethodPK = child.MethodPKSource.PrimKey;
					}
					else
					{
						child.MethodPK = entity.PrimKey;
					}
							
				}
				// The save runs even on an empty collection when it has deleted items, so removals
				// reach the database.
				if (entity.BroadcastSettingsCollection.Count > 0 || entity.BroadcastSettingsCollection.DeletedItems.Count > 0)
				{
                    // The flat save of the children comes before their recursive save is queued,
                    // so grandchildren can read keys the children received on insert.
                    DataRepository.BroadcastSettingsProvider.Save(transactionManager, entity.BroadcastSettingsCollection);
                    
                    deepHandles.Add((DeepSaveHandle< Obrefen.CWW.DiscoveryDb.Entities.BroadcastSettings >) DataRepository.BroadcastSettingsProvider.DeepSave,
                        new object[] { transactionManager, entity.BroadcastSettingsCollection, deepSaveType, childTypes, innerList }
                    );
				}
			}	
			#endregion	
				
            #region DiscoveredByCollection
			if (CanDeepSave(entity.DiscoveredByCollection, "List<DiscoveredBy>|DiscoveredByCollection", deepSaveType, innerList))
			{
				// update each child parent id with the real parent id (mostly used on insert)
				foreach (Obrefen.CWW.DiscoveryDb.Entities.DiscoveredBy child in entity.DiscoveredByCollection)
				{
					if(child.MethodPKSource != null)
					{
						child.MethodPK = child.MethodPKSource.PrimKey;
					}
					else
					{
						child.MethodPK = entity.PrimKey;
					}
							
				}
				if (entity.DiscoveredByCollection.Count > 0 || entity.DiscoveredByCollection.DeletedItems.Count > 0)
				{
                    DataRepository.DiscoveredByProvider.Save(transactionManager, entity.DiscoveredByCollection);
                    
                    deepHandles.Add((DeepSaveHandle< Obrefen.CWW.DiscoveryDb.Entities.DiscoveredBy >) DataRepository.DiscoveredByProvider.DeepSave,
                        new object[] { transactionManager, entity.DiscoveredByCollection, deepSaveType, childTypes, innerList }
                    );
				}
			}	
			#endregion	
				
            #region PortScanSettingsCollection
			if (CanDeepSave(entity.PortScanSettingsCollection, "List<PortScanSettings>|PortScanSettingsCollection", deepSaveType, innerList))
			{
				// update each child parent id with the real parent id (mostly used on insert)
				foreach (Obrefen.CWW.DiscoveryDb.Entities.PortScanSettings child in entity.PortScanSettingsCollection)
				{
					// Port-scan children hold the parent key in Pss_MethodPk rather than MethodPK.
					if(child.Pss_MethodPkSource != null)
					{
						child.Pss_MethodPk = child.Pss_MethodPkSource.PrimKey;
					}
					else
					{
						child.Pss_MethodPk = entity.PrimKey;
					}
							
				}
				// The save runs even on an empty collection when it has deleted items, so removals
				// reach the database.
				if (entity.PortScanSettingsCollection.Count > 0 || entity.PortScanSettingsCollection.DeletedItems.Count > 0)
				{
                    DataRepository.PortScanSettingsProvider.Save(transactionManager, entity.PortScanSettingsCollection);
                    
                    deepHandles.Add((DeepSaveHandle< Obrefen.CWW.DiscoveryDb.Entities.PortScanSettings >) DataRepository.PortScanSettingsProvider.DeepSave,
                        new object[] { transactionManager, entity.PortScanSettingsCollection, deepSaveType, childTypes, innerList }
                    );
				}
			}	
			#endregion	
				
            #region DiscoveryStatisticsCollection
			if (CanDeepSave(entity.DiscoveryStatisticsCollection, "List<DiscoveryStatistics>|DiscoveryStatisticsCollection", deepSaveType, innerList))
			{
				// update each child parent id with the real parent id (mostly used on insert)
				foreach (Obrefen.CWW.DiscoveryDb.Entities.DiscoveryStatistics child in entity.DiscoveryStatisticsCollection)
				{
					if(child.MethodPKSource != null)
					{
						child.MethodPK = child.MethodPKSource.PrimKey;
					}
					else
					{
						child.MethodPK = entity.PrimKey;
					}
							
				}
				if (entity.DiscoveryStatisticsCollection.Count > 0 || entity.DiscoveryStatisticsCollection.DeletedItems.Count > 0)
				{
                    DataRepository.DiscoveryStatisticsProvider.Save(transactionManager, entity.DiscoveryStatisticsCollection);
                    
                    deepHandles.Add((DeepSaveHandle< Obrefen.CWW.DiscoveryDb.Entities.DiscoveryStatistics >) DataRepository.DiscoveryStatisticsProvider.DeepSave,
                        new object[] { transactionManager, entity.DiscoveryStatisticsCollection, deepSaveType, childTypes, innerList }
                    );
				}
			}	
			#endregion	
				
            #region MethodSettingsSweepSettingsCollection
			if (CanDeepSave(entity.MethodSettingsSweepSettingsCollection, "List<MethodSettingsSweepSettings>|MethodSettingsSweepSettingsCollection", deepSaveType, innerList))
			{
				// update each child parent id with the real parent id (mostly used on insert)
				foreach (Obrefen.CWW.DiscoveryDb.Entities.MethodSettingsSweepSettings child in entity.MethodSettingsSweepSettingsCollection)
				{
					if(child.MethodPKSource != null)
					{
						child.MethodPK = child.MethodPKSource.PrimKey;
					}
					else
					{
						child.MethodPK = entity.PrimKey;
					}
							
				}
				if (entity.MethodSettingsSweepSettingsCollection.Count > 0 || entity.MethodSettingsSweepSettingsCollection.DeletedItems.Count > 0)
				{
                    DataRepository.MethodSettingsSweepSettingsProvider.Save(transactionManager, entity.MethodSettingsSweepSettingsCollection);
                    
                    deepHandles.Add((DeepSaveHandle< Obrefen.CWW.DiscoveryDb.Entities.MethodSettingsSweepSettings >) DataRepository.MethodSettingsSweepSettingsProvider.DeepSave,
                        new object[] { transactionManager, entity.MethodSettingsSweepSettingsCollection, deepSaveType, childTypes, innerList }
                    );
				}
			}	
			#endregion	
				
            #region AppRequestsCollection
			if (CanDeepSave(entity.AppRequestsCollection, "List<AppRequests>|AppRequestsCollection", deepSaveType, innerList))
			{
				// update each child parent id with the real parent id (mostly used on insert)
				foreach (Obrefen.CWW.DiscoveryDb.Entities.AppRequests child in entity.AppRequestsCollection)
				{
					if(child.MethodPKSource != null)
					{
						child.MethodPK = child.MethodPKSource.PrimKey;
					}
					else
					{
						child.MethodPK = entity.PrimKey;
					}
							
				}
				if (entity.AppRequestsCollection.Count > 0 || entity.AppRequestsCollection.DeletedItems.Count > 0)
				{
                    DataRepository.AppRequestsProvider.Save(transactionManager, entity.AppRequestsCollection);
                    
                    deepHandles.Add((DeepSaveHandle< Obrefen.CWW.DiscoveryDb.Entities.AppRequests >) DataRepository.AppRequestsProvider.DeepSave,
                        new object[] { transactionManager, entity.AppRequestsCollection, deepSaveType, childTypes, innerList }
                    );
				}
			}	
			#endregion	
				
            #region ComputerDiscoveredByCollection
			if (CanDeepSave(entity.ComputerDiscoveredByCollection, "List<ComputerDiscoveredBy>|ComputerDiscoveredByCollection", deepSaveType, innerList))
			{
				// update each child parent id with the real parent id (mostly used on insert)
				foreach (Obrefen.CWW.DiscoveryDb.Entities.ComputerDiscoveredBy child in entity.ComputerDiscoveredByCollection)
				{
					// Computer-discovered-by children hold the parent key in Cdb_MethodPK.
					if(child.Cdb_MethodPKSource != null)
					{
						child.Cdb_MethodPK = child.Cdb_MethodPKSource.PrimKey;
					}
					else
					{
						child.Cdb_MethodPK = entity.PrimKey;
					}
							
				}
				// The save runs even on an empty collection when it has deleted items, so removals
				// reach the database.
				if (entity.ComputerDiscoveredByCollection.Count > 0 || entity.ComputerDiscoveredByCollection.DeletedItems.Count > 0)
				{
                    DataRepository.ComputerDiscoveredByProvider.Save(transactionManager, entity.ComputerDiscoveredByCollection);
                    
                    deepHandles.Add((DeepSaveHandle< Obrefen.CWW.DiscoveryDb.Entities.ComputerDiscoveredBy >) DataRepository.ComputerDiscoveredByProvider.DeepSave,
                        new object[] { transactionManager, entity.ComputerDiscoveredByCollection, deepSaveType, childTypes, innerList }
                    );
				}
			}	
			#endregion	
				
			// Execute all DeepSave handles one after another
			foreach (KeyValuePair<Delegate, object> pair in deepHandles)
                pair.Key.DynamicInvoke((object[])pair.Value);
						
			// All recursive saves have run before this point.
			deepHandles = null;
			if (entity.EntityState == EntityState.Deleted)
				Save(transactionManager, entity);
			// True means this call ran to the end. It does not report whether any child collection
			// was written.
			return true;
		}
		#endregion 
	}
}
