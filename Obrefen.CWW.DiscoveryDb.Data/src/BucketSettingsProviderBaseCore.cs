using System;
using System.Collections;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;

namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="BucketSettingsProviderBase"/> implementation.
	/// </summary>
	public abstract class BucketSettingsProviderBaseCore : EntityProviderBase<Obrefen.CWW.DiscoveryDb.Entities.BucketSettings, Obrefen.CWW.DiscoveryDb.Entities.BucketSettingsKey>
	{		
		#region Abstract methods

		#region Delete

		/// <summary>
		///  Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="name"></param>
		/// <returns>Returns true if operation suceeded.</returns>
		/// <remarks>This method is generated from the stored procedure named BucketSettings_Delete.</remarks>
		public abstract bool Delete(TransactionManager transactionManager, System.String name);

		#endregion Delete

		#region GetByName
		
		/// <summary>
		///	Gets rows from the datasource based on the PK_BucketSettings primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="name"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">output - The number of rows in the DataSource. -1 if stored procedures are used. Cannot be null. </param>
		/// <returns>Returns a <see cref="BucketSettings"/> class.</returns>
		/// <remarks>It uses the primary key PK_BucketSettings which is generrated by the stored procedure <c>BucketSettings_GetByName</c>.</remarks>
		public abstract BucketSettings GetByName(TransactionManager transactionManager, System.String name, int start, int pageLength, out int count);

		#endregion
		
		#endregion

		#region Delete Methods

		/// <summary>
		///	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.BucketSettingsKey key)
		{
			// BucketSettings is keyed by Name, a string, so the key reduces to that name.
			return Delete(transactionManager, key.Name);
		}

		/// <summary>
		///	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="name"></param>
		/// <returns>Returns true if operation suceeded.</returns>
		public bool Delete(System.String name)
		{
			// A null transaction manager is passed on to the abstract Delete.
			return Delete(null, name);
		}
		
		#endregion Delete Methods
		
		#region GetByName
		
		/// <summary>
		///	Gets rows from the datasource based on the PK_BucketSettings primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to get.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a <see cref="BucketSettings"/> class.</returns>
		public override BucketSettings Get(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.BucketSettingsKey key, int start, int pageLength)
		{
			// Get by key and GetByName return the same row.
			return GetByName(transactionManager, key.Name, start, pageLength);
		}

		/// <summary>
		///	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="name"></param>
		/// <returns>Returns a <see cref="BucketSettings"/> class.</returns>
		public BucketSettings GetByName(System.String name)
		{
			int count = -1;
			// Start 0 with int.MaxValue removes the paging limit on a lookup by primary key; the
			// count is discarded.
			return GetByName(null,name, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		///	Gets rows from the datasource based on the PK_BucketSettings primary key.
		/// </summary>
		/// <param name="name"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a <see cref="BucketSettings"/> class.</returns>
		public BucketSettings GetByName(System.String name, int start, int pageLength)
		{
			int count = -1;
			// The out count is discarded.
			return GetByName(null, name, start, pageLength, out count);
		}
		
		/// <summary>
		///	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="name"></param>
		/// <returns>Returns a <see cref="BucketSettings"/> class.</returns>
		public BucketSettings GetByName(TransactionManager transactionManager, System.String name)
		{
			int count = -1;
			// Unpaged lookup by name inside the caller's transaction.
			return GetByName(transactionManager, name, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		///	Gets rows from the datasource based on the PK_BucketSettings primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="name"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a <see cref="BucketSettings"/> class.</returns>
		public BucketSettings GetByName(TransactionManager transactionManager, System.String name, int start, int pageLength)
		{
			int count = -1;
			// The out count is discarded.
			return GetByName(transactionManager, name, start, pageLength, out count);
		}
		
		/// <summary>
		///	Gets rows from the datasource based on the PK_BucketSettings primary key.
		/// </summary>
		/// <param name="name"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">output - The number of rows in the DataSource. -1 if stored procedures are used. Cannot be null. </param>
		/// <returns>Returns a <see cref="BucketSettings"/> class.</returns>
		public BucketSettings GetByName(System.String name, int start, int pageLength, out int count)
		{
			// The count is passed through from the abstract overload.
			return GetByName(null, name, start, pageLength, out count);
		}
						
		#endregion
		
		#region Helper functions
		
		/// <summary>
		///		Fill a TList&lt;BucketSettings&gt; From a DataReader
		/// </summary>
		/// <param name="reader">DataReader to read the rows from.</param>
		/// <param name="rows">TList to be filled</param>
		/// <param name="start">Row at which to start reading (0-based index)</param>
		/// <param name="pageLength">Number of Rows to read</param>
		/// <returns>TList of requested rows from the datareader.</returns>
		public static TList<BucketSettings> Fill(IDataReader reader, TList<BucketSettings> rows, int start, int pageLength)
		{
			{
				//pre-advance to the starting position
				for (int i=0; i < start; i++)
				{
					// If start exceeds the available rows, rows comes back with nothing added.
					if (!reader.Read())
						return rows; // not enough rows, just return
				}
			}
			
			//finally, read in the rows and construct entity objects
			for (int i = 0; i < pageLength; i++)
			{
				if (!reader.Read())
					break;
					
				string entityTrackingKey = null;
				BucketSettings c = null;
				if (DataRepository.Provider.UseEntityFactory)
				{
				// A null Name becomes an empty string, giving the key "BucketSettings|". Line 811
				// would then fail on the cast anyway.
				entityTrackingKey = new StringBuilder("BucketSettings").Append("|").Append((reader.IsDBNull(reader.GetOrdinal("Name")))?string.Empty:(System.String)reader["Name"]).ToString();
				// With tracking on, the same bucket name can map to an instance already held in
				// memory.
				c = EntityManager.LocateOrCreate<BucketSettings>(
				entityTrackingKey,
				"BucketSettings",
				DataRepository.Provider.EntityCreationalFactoryType,
				DataRepository.Provider.EnableEntityTracking);
				}
				else
				{
				c = new BucketSettings();
				}
				// The same load-policy guard as elsewhere: under PreserveChanges, a tracked entity
				// with edits keeps its values.
				if (!DataRepository.Provider.EnableEntityTracking 
					|| c.EntityState == EntityState.Added 
					|| (DataRepository.Provider.EnableEntityTracking 
						   && ((DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged)
								|| (DataRepository.Provider.CurrentLoadPolicy == LoadPolicy.DiscardChanges && (c.EntityState == EntityState.Unchanged || c.EntityState == EntityState.Changed))
						  )))
				{
					c.SuppressEntityEvents = true;
					c.Name = (System.String)reader["Name"];
					// OriginalName records the stored key so that a later rename can still find
					// the existing row by its old name.
					c.OriginalName = c.Name;
					// Each integer limit is cast directly, so a DBNull throws. The min and max
					// pairs are not checked against each other here.
					c.MaxGlobalThreads = (System.Int32)reader["MaxGlobalThreads"];
					c.MaxDiscThreads = (System.Int32)reader["MaxDiscThreads"];
					c.MinDiscThreads = (System.Int32)reader["MinDiscThreads"];
					c.Weight = (System.Int32)reader["Weight"];
					c.MaxItemsPerThread = (System.Int32)reader["MaxItemsPerThread"];
					c.MaxGlobalItems = (System.Int32)reader["MaxGlobalItems"];
					c.MinItemsPerThread = (System.Int32)reader["MinItemsPerThread"];
					c.EntityTrackingKey = entityTrackingKey;
					// Resets the change state after loading, so OriginalName and Name count as the
					// baseline.
					c.AcceptChanges();
					
					// Not restored if a cast above throws.
					c.SuppressEntityEvents = false;

				}
				// Added whether or not the copy happened.
				rows.Add(c);
			} //for 
			
			return rows;
			
		} // end Fill
		
		#endregion 
		
		
		#region Refresh
		/// <summary>
		/// Refreshes the <see cref="BucketSettings"/> object from the <see cref="IDataReader"/>.
		/// </summary>
		/// <param name="reader">DataReader to load the properties from.</param>
		/// <param name="entity">The entity object to load.</param>
		public static void RefreshEntity(IDataReader reader, Obrefen.CWW.DiscoveryDb.Entities.BucketSettings entity)
		{
			// An empty reader leaves the entity as it was.
			if (!reader.Read())
				return;
			
			entity.Name = (System.String)reader["Name"];
			// Read from the column, not from entity.Name, but it ends up with the same value.
			entity.OriginalName = (System.String)reader["Name"];
			entity.MaxGlobalThreads = (System.Int32)reader["MaxGlobalThreads"];
			entity.MaxDiscThreads = (System.Int32)reader["MaxDiscThreads"];
			entity.MinDiscThreads = (System.Int32)reader["MinDiscThreads"];
			entity.Weight = (System.Int32)reader["Weight"];
			entity.MaxItemsPerThread = (System.Int32)reader["MaxItemsPerThread"];
			entity.MaxGlobalItems = (System.Int32)reader["MaxGlobalItems"];
			entity.MinItemsPerThread = (System.Int32)reader["MinItemsPerThread"];
			// Any earlier unsaved edits are overwritten and the entity is marked unchanged.
			entity.AcceptChanges();
		}

	
		/// <summary>
		/// Refreshes the <see cref="BucketSettings"/> object from the <see cref="DataSet"/>.
		/// </summary>
		/// <param name="dataSet">The <see cref="DataSet"/> instance to load the properties from.</param>
		/// <param name="entity">The entity object to load.</param>
		public static void RefreshEntity(DataSet dataSet, Obrefen.CWW.DiscoveryDb.Entities.BucketSettings entity)
		{
			// Throws on a DataSet with no tables or no rows, unlike the reader overload.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			entity.Name = (System.String)dataRow["Name"];
			// Keeps OriginalName in step with the key that was loaded.
			entity.OriginalName = (System.String)dataRow["Name"];
			entity.MaxGlobalThreads = (System.Int32)dataRow["MaxGlobalThreads"];
			entity.MaxDiscThreads = (System.Int32)dataRow["MaxDiscThreads"];
			entity.MinDiscThreads = (System.Int32)dataRow["MinDiscThreads"];
			entity.Weight = (System.Int32)dataRow["Weight"];
			entity.MaxItemsPerThread = (System.Int32)dataRow["MaxItemsPerThread"];
			entity.MaxGlobalItems = (System.Int32)dataRow["MaxGlobalItems"];
			entity.MinItemsPerThread = (System.Int32)dataRow["MinItemsPerThread"];
			entity.AcceptChanges();
		}

		#endregion
		

		#region DeepLoad Methods		
		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType" />.
		/// </summary>
		/// <remarks>
		/// Use this method to load the child Property collections one or more levels deep based on 
		/// the developers needs. You can load all first level child properties and 
		/// then continue to load down the tree one child at a time.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">The <see cref="BucketSettings"/> object to load.</param>
		/// <param name="deep">Boolean. </param>
		/// <param name="deepLoadType">Type of the deep load.</param>
		/// <param name="childTypes">Array of <see cref="System.Type"/> objects.</param>
		/// <param name="innerList">Hashtable of child types that have already been loaded to prevent circular deep loading.</param>		
		internal override void DeepLoad(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.BucketSettings entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList )
		{
			// BucketSettings has no related sources to load, so a null check is all this does.
			if (entity == null)
				return;
		}
		#endregion
		
		#region DeepSave Methods

		/// <summary>
		/// Deep Save the entire object graph of the <see cref="BucketSettings"/> object with criteria based of a child 
		/// property collection only N Levels Deep based on the <see cref="DeepSaveType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method to Save the child Property collections one or more levels deep based on 
		/// the developers needs. You can Save all first level child properties and 
		/// then continue to Save down the tree one child at a time.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">The <see cref="BucketSettings"/> object to save.</param>
		/// <param name="deepSaveType">Type of the deep Save.</param>
		/// <param name="childTypes">Array of <see cref="Type"/> objects.</param>
		/// <param name="innerList">A hashtable of child types that have already been saved, this is to prevent circular updating.</param>		
		internal override bool DeepSave(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.BucketSettings entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			// Returns false only for null; with no parents to save first, only the entity itself
			// is saved.
			if (entity == null)
				return false;
			
			#region Save Root Entity through Provider
			// The only write; the result is always true after it returns.
			Save(transactionManager, entity);
			#endregion 
			
			return true;
		}
		#endregion	
	} // end class
} // end namespace
