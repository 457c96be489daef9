namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{
	#region using directives
		
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Collections.Generic;

using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
		
	#endregion
	
	
	///<summary>
	/// This class is the base class for any <see cref="NonCompliantPrinterSysObjectIDsProviderBase"/> implementation.
	/// It exposes methods that manipulate data within the [dbo].[NonCompliantPrinterSysObjectIDs] table and is capable of CRUD and Find operations.
	/// The data returned is in the form of <see cref="NonCompliantPrinterSysObjectIDs"/> entity objects.
	/// Most of the methods allow starting row and page length to be specified for paging purposes.
	///</summary>
	public abstract class NonCompliantPrinterSysObjectIDsProviderBaseCore : EntityProviderBase<NonCompliantPrinterSysObjectIDs, NonCompliantPrinterSysObjectIDsKey>
	{	
		#region Get By Index Functions
		#region Delete
		
		///<summary>
		///	<para> Deletes a row in the <c>NonCompliantPrinterSysObjectIDs</c> table through a unique key, 
		///	specified by an instance of the <see cref="NonCompliantPrinterSysObjectIDsKey"/> class.
		///	</para>
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="key">The unique identifier of the row to delete.</param>
		///<returns>Returns true if operation is successful.</returns>
		public override bool Delete(TransactionManager transactionManager, NonCompliantPrinterSysObjectIDsKey key)
		{
			// This delete uses only the PrimKey part of the key.
			return Delete(transactionManager, key.PrimKey);
		}
		
		// Summary:
		//   Deletes a row from the datasource based on its primary key.
		public bool Delete(int primKey)
		{
			// A null transaction manager means that the delete runs outside any caller
			// transaction.
			return Delete(null, primKey);
		}
		
		// Summary:
		//   Deletes a row from the datasource based on its primary key.
		public abstract bool Delete(TransactionManager transactionManager, int primKey);
		#endregion Delete
		

		#region Find By PrimaryKey
		
		///<summary>
		///	<para> Gets a row from the datasource based on the <c>PK_NonCompliantPrinterSysObjectIDs</c> index. </para>
		///	<para> This method is not generated for nullable fields. </para>
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="key">The unique identifier of the row to get.</param>
		///<param name="start">Row number within the resultset to start returning rows from. Use for paging.</param>
		///<param name="pageLength">Number of rows to return.</param>
		///<returns>Returns an instance of the <see cref="NonCompliantPrinterSysObjectIDs"/> class.</returns>
		public override NonCompliantPrinterSysObjectIDs Get(TransactionManager transactionManager, NonCompliantPrinterSysObjectIDsKey key, int start, int pageLength)
		{
			// The start and page length are forwarded, although PrimKey identifies at most one
			// row.
			return GetByPrimKey(transactionManager, key.PrimKey, start, pageLength);
		}
			
		///<summary>
		///	<para> Gets rows from the datasource based on the <c>PK_NonCompliantPrinterSysObjectIDs</c> index. </para>
		///	</summary>
		///<returns>Returns an instance of the <see cref="NonCompliantPrinterSysObjectIDs"/> class.</returns>
		// Summary:
		//   Returns a single row from the datasource based on the PK_NonCompliantPrinterSysObjectIDs index.
		public NonCompliantPrinterSysObjectIDs GetByPrimKey(int primKey)
		{
			int count = -1;
			// PrimKey is unique, so a start of 0 and int.MaxValue return the one row, if it
			// exists. The count is discarded.
			return GetByPrimKey(null,primKey, 0, int.MaxValue, out count);
		}
		
		///<summary>
		///	<para> Gets rows from the datasource based on the <c>PK_NonCompliantPrinterSysObjectIDs</c> index. </para>
		///	</summary>
		///<returns>Returns an instance of the <see cref="NonCompliantPrinterSysObjectIDs"/> class.</returns>
		// Summary:
		//   Returns a single row from the datasource based on the PK_NonCompliantPrinterSysObjectIDs index.
		public NonCompliantPrinterSysObjectIDs GetByPrimKey(int primKey, int start, int pageLength)
		{
			int count = -1;
			// A start greater than 0 skips the single possible match.
			return GetByPrimKey(null, primKey, start, pageLength, out count);
		}				
				
		///<summary>
		///	<para> Gets rows from the datasource based on the <c>PK_NonCompliantPrinterSysObjectIDs</c> index. </para>
		///	</summary>
		///<returns>Returns an instance of the <see cref="NonCompliantPrinterSysObjectIDs"/> class.</returns>
		// Summary:
		//   Returns a single row from the datasource based on the PK_NonCompliantPrinterSysObjectIDs index.
		public NonCompliantPrinterSysObjectIDs GetByPrimKey(TransactionManager transactionManager, int primKey)
		{
			int count = -1;
			// This is the single-row lookup inside the caller's transaction.
			return GetByPrimKey(transactionManager, primKey, 0, int.MaxValue, out count);
		}
		
		///<summary>
		///	<para> Gets rows from the datasource based on the <c>PK_NonCompliantPrinterSysObjectIDs</c> index. </para>
		///	</summary>
		///<returns>Returns an instance of the <see cref="NonCompliantPrinterSysObjectIDs"/> class.</returns>
		// Summary:
		//   Returns a single row from the datasource based on the PK_NonCompliantPrinterSysObjectIDs index.
		public NonCompliantPrinterSysObjectIDs GetByPrimKey(TransactionManager transactionManager, int primKey, int start, int pageLength)
		{
			int count = -1;
			// This is the transactional lookup with caller-supplied paging. The count is
			// discarded.
			return GetByPrimKey(transactionManager, primKey, start, pageLength, out count);
		}					
		
		///<summary>
		///	<para> Gets rows from the datasource based on the <c>PK_NonCompliantPrinterSysObjectIDs</c> index. </para>
		///	</summary>
		///<returns>Returns an instance of the <see cref="NonCompliantPrinterSysObjectIDs"/> class.</returns>
		// Summary:
		//   Returns a single row from the datasource based on the PK_NonCompliantPrinterSysObjectIDs index.
		//   The count out variable is set to total number of rows that would be returned if paging was not used.
		public NonCompliantPrinterSysObjectIDs GetByPrimKey(int primKey, int start, int pageLength, out int count)
		{
			// Through count, this reports how many rows matched the key, which is 0 or 1.
			return GetByPrimKey(null, primKey, start, pageLength, out count);
		}
		
		// Summary:
		//   Returns a single row from the datasource based on the PK_NonCompliantPrinterSysObjectIDs index.
		//   The count out variable is set to total number of rows that would be returned if paging was not used.
		public abstract NonCompliantPrinterSysObjectIDs GetByPrimKey(TransactionManager transactionManager, int primKey, int start, int pageLength, out int count);
		#endregion Find By PrimaryKey
		
		#endregion Get By Index Functions
		
		#region Custom Methods
		/// <summary>
		///		Fill a TList&lt;NonCompliantPrinterSysObjectIDs&gt; From a pre-opened and initialized SqlDataReader
		///		Useful for Stored Procedures that return NonCompliantPrinterSysObjectIDs Rows, from which the Pk was not cleanly defined
		///		e.g. a LookupData SP - returning [ID], [Description]
		/// </summary>
		/// <param name="reader">pre-opened and initialized SqlDataReader</param>
		/// <param name="rows">TList&lt;NonCompliantPrinterSysObjectIDs&gt; to fill</param>
		/// <param name="start">row number within the resultset to start returning rows from.</param>
		/// <param name="pageLength">number of rows to return.</param>
		public static TList<NonCompliantPrinterSysObjectIDs> Fill(IDataReader reader, TList<NonCompliantPrinterSysObjectIDs> rows, int start, int pageLength)
		{
			// advance to the starting row
			for (int i = 0; i < start; i++)
				if (!reader.Read()) 
					return rows; // not enough rows, just return
			// At most pageLength rows are consumed after the skipped start rows.
			for (int i = 0; i < pageLength; i++)
			{
				// A short reader yields a shorter page and no error.
				if (!reader.Read())
					break; // we are done
					
					// The key stays null unless the entity factory is used, and the entity is then
					// untracked.
					string key = null;

							NonCompliantPrinterSysObjectIDs c = null;
							if( DataRepository.Provider.UseEntityFactory ) 
							{
								// The tracking key has the form
								// "NonCompliantPrinterSysObjectIDs|PrimKey", for example
								// "NonCompliantPrinterSysObjectIDs|7". A DBNull PrimKey becomes 0
								// only in this string.
								key = new System.Text.StringBuilder("NonCompliantPrinterSysObjectIDs")
									.Append("|").Append((reader.IsDBNull( reader.GetOrdinal("PrimKey")))?0:(int)reader["PrimKey"]).ToString();
								// A row whose key is already tracked resolves to the existing
								// instance rather than to a new one.
								c = EntityManager.LocateOrCreate<NonCompliantPrinterSysObjectIDs>(
								key.ToString(), // EntityTrackingKey
								"NonCompliantPrinterSysObjectIDs",
								DataRepository.Provider.EntityCreationalFactoryType, // Factory used to create entity
					DataRepository.Provider.EnableEntityTracking);
							}
							else
								c = new NonCompliantPrinterSysObjectIDs();
							
					// Fields are overwritten only when tracking is off, when the entity is Added,
					// or when the load policy allows it. PreserveChanges overwrites only Unchanged
					// entities. DiscardChanges overwrites Unchanged and Changed entities.
					if (!DataRepository.Provider.EnableEntityTracking ||
						c.EntityState == EntityState.Added || 
						(DataRepository.Provider.EnableEntityTracking &&
							  ((DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged) 
							  || (DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.DiscardChanges && (c.EntityState == EntityState.Unchanged || c.EntityState == EntityState.Changed))))
					)
					{
						// Events stay off until AcceptChanges, so that listeners never see partial
						// values.
						c.SuppressEntityEvents = true;
						c.PrimKey = (Int32)reader["PrimKey"];
			// The direct cast requires SysObjectID to be non-null in the row. A DBNull value
			// throws InvalidCastException.
			c.SysObjectID = (System.String)reader["SysObjectID"];
			c.EntityTrackingKey = key;
					// The loaded entity is marked Unchanged, so that an immediate Save writes
					// nothing.
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				
					}
					// Skipped entities are still added, together with their in-memory changes.
					rows.Add(c);
					}
			return rows;
		}
		
		/// <summary>
		/// Refreshes the <see cref="NonCompliantPrinterSysObjectIDs"/> object from the <see cref="IDataReader"/>.
		/// </summary>
		/// <param name="reader">The DataReader to reader data from.</param>
		/// <param name="entity">The <see cref="NonCompliantPrinterSysObjectIDs"/> object to refresh.</param>
		public static void RefreshEntity(IDataReader reader, NonCompliantPrinterSysObjectIDs entity)
		{
			// An empty reader leaves the entity unchanged. Only the first row is read.
			if (!reader.Read()) return;
			
			
			entity.PrimKey = (Int32)reader["PrimKey"];
			// A DBNull SysObjectID throws here.
			entity.SysObjectID = (System.String)reader["SysObjectID"];
			// Any pending edits are discarded by marking the entity Unchanged.
			entity.AcceptChanges();
		}
		
		/// <summary>
		/// Refreshes the <see cref="NonCompliantPrinterSysObjectIDs"/> object from the <see cref="DataSet"/>.
		/// </summary>
		/// <param name="dataSet">The <see cref="DataSet"/> instance to retrieve data from, using <i>DataRepository.NonCompliantPrinterSysObjectIDsProvider.GetSchemaTable</i> helper method.</param>
		/// <param name="entity">The <see cref="NonCompliantPrinterSysObjectIDs"/> object to refresh.</param>
		public static void RefreshEntity(DataSet dataSet, NonCompliantPrinterSysObjectIDs entity)
		{
			// This needs at least one table with one row. Otherwise the indexer throws.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			
			entity.PrimKey = (Int32)dataRow["PrimKey"];
			entity.SysObjectID = (System.String)dataRow["SysObjectID"];
			// The refreshed entity counts as persisted and Unchanged.
			entity.AcceptChanges();
		}
		#endregion
		
		#region DeepLoad Methods

		#region DeepLoad

		///<summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method with caution as it is possible to DeepLoad with Recursion and traverse an entire object graph.
		/// </remarks>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="entity"><see cref="NonCompliantPrinterSysObjectIDs"/> object</param>
		/// <param name="deep">Boolean. True to deep load, false to shallow load</param> 
		/// <param name="deepLoadType">Type of deep load method we will be using.</param>
		/// <param name="childTypes"><see cref="Type"/> array of Types not to load</param>
		/// <param name="innerList">A collection of child types for easy access.</param>
		internal override void DeepLoad(TransactionManager transactionManager, NonCompliantPrinterSysObjectIDs entity, bool deep, DeepLoadType deepLoadType, Type[] childTypes, DeepSession innerList)
		{
			// A null entity is a no-op. This type has no parent relations, so there is nothing
			// else to load.
			if (entity == null)
				return;
			   
			#region Reset inner list for circular references
			System.Collections.Generic.Dictionary<string, KeyValuePair<Delegate, object>> list = new System.Collections.Generic.Dictionary<string, KeyValuePair<Delegate, object>>();
			
			foreach (KeyValuePair<Delegate, object> kvp in list.Values)
			{
				kvp.Key.DynamicInvoke(kvp.Value as object[]);
			}
			#endregion
					
		}
		#endregion
		
		#endregion DeepLoad Methods
		
		#region DeepSave Methods

		#region DeepSave
		/// <summary>
		/// Deep Save the entire object graph of the 
		/// <see cref="NonCompliantPrinterSysObjectIDs"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepSaveType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method with caution as it is possible to DeepSave with Recursion and traverse an entire object graph.
		/// </remarks>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <param name="entity"><see cref="NonCompliantPrinterSysObjectIDsBase"/> object</param>
		/// <param name="deepSaveType">Type of deep save method we will be using.</param>
		/// <param name="childTypes"><see cref="Type"/> array of Types not to save</param>
		/// <param name="innerList">A collection of child types for easy access.</param>
		internal override bool DeepSave(TransactionManager transactionManager, NonCompliantPrinterSysObjectIDs entity, DeepSaveType deepSaveType, Type[] childTypes, DeepSession innerList)
		{
			// A null entity saves nothing and returns false.
			if (entity == null)
				return false;
			
			// Save Root Entity through Provider
			this.Save(transactionManager, entity);
			
			#region Reset inner list for circular references
			System.Collections.Generic.Dictionary<Delegate, object> list = new System.Collections.Generic.Dictionary<Delegate, object>();
			
			foreach (KeyValuePair<Delegate, object> kvp in list)
			{
				kvp.Key.DynamicInvoke(kvp.Value as object[]);
			}
			#endregion
			// True is returned for any non-null entity. The outcome of Save is not inspected.
			return true;
		}
		#endregion

	#endregion DeepSave Methods
	} // end class
} // end namespace
